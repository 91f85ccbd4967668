/*
 * A cross-cursor toolbox entry (order 40). Each new item comes from
 * LabelItemFactory.Instance.CreateQuaternaryBarcode at the event location, and the rest comes from
 * ToolBarcode.
 */
using System.Windows.Forms;
using VelveTo.DrawItems;
using LabelFactories;

namespace VelveTo.Controls
{
    [DrawToolBoxItem("QRCode.png", Order = 40, Enable = true)]
    public class ToolQRCode : ToolBarcode
    {
        public ToolQRCode()
        {
            this.ToolCursor = Cursors.Cross;
        }

        public override DrawItemBase GetNewObject(ToolBoxEventArgs e)
        {
            return LabelItemFactory.Instance.CreateQuaternaryBarcode(e.Location);
        }
    }
}
