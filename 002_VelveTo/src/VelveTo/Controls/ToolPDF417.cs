/*
 * A cross-cursor toolbox entry (order 45). It creates its item through
 * LabelItemFactory.Instance.CreateSecondaryBarcode at the event location and inherits all other
 * behaviour from ToolBarcode.
 */
using System.Windows.Forms;
using VelveTo.DrawItems;
using LabelFactories;

namespace VelveTo.Controls
{
    [DrawToolBoxItem("PDF417.png", Order = 45, Enable = true)]
    public class ToolPDF417 : ToolBarcode
    {
        public ToolPDF417()
        {
            this.ToolCursor = Cursors.Cross;
        }

        public override DrawItemBase GetNewObject(ToolBoxEventArgs e)
        {
            return LabelItemFactory.Instance.CreateSecondaryBarcode(e.Location);
        }
    }
}
