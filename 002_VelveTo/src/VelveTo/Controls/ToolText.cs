/*
 * A cross-cursor toolbox entry (order 15). It creates text items through
 * LabelItemFactory.Instance.CreateTextLabel at the event location.
 */
using System.Windows.Forms;
using VelveTo.DrawItems;
using LabelFactories;

namespace VelveTo.Controls
{
    [DrawToolBoxItem("Text.png", Order = 15)]
    public class ToolText : DrawToolBoxItemBase
    {
        public ToolText()
        {
            this.ToolCursor = Cursors.Cross;
        }

        public override DrawItemBase GetNewObject(ToolBoxEventArgs e)
        {
            return LabelItemFactory.Instance.CreateTextLabel(e.Location);
        }
    }
}
