/*
 * Toolbox entry that places a 102x102 image element at the click point, selected, and numbered
 * from the active label config.
 */
using System.Windows.Forms;

namespace VelveTo.Controls
{
	[DrawToolBoxItem("Image.png", Order = 25)]
    public class ToolImage : DrawToolBoxItemBase
    {
        private ImageControls.ImageElement imageElement;

        public ToolImage()
        {
            this.ToolCursor = Cursors.Cross;
        }

        public override VelveTo.DrawItems.DrawItemBase GetNewObject(ToolBoxEventArgs e)
        {
            imageElement = new ImageControls.ImageElement(e.Location.X, e.Location.Y, 102, 102);

            imageElement.NowSelected = true;
            // The id and display index both use the current ImageSeq before it advances. With
            // ImageSeq 3, this image gets 3 and the next one gets 4.
            imageElement.ObjectId = Resources2.StringTable.gAxz2GG121(50076) + SystemConfig.ActiveLabelConfig.ImageSeq.ToString();
            imageElement.ShowIndex = SystemConfig.ActiveLabelConfig.ImageSeq;
            SystemConfig.ActiveLabelConfig.ImageSeq++;
            return imageElement;
        }
    }
}
