/*
 * Toolbox entry that creates a 14x14 rotated round rectangle at the click point. While the left
 * button is held, it drags a handle of that rectangle to size it.
 */
using System.Windows.Forms;

namespace VelveTo.Controls
{
    /// <summary>
    /// 矩形
    /// </summary>
    [DrawToolBoxItem("Rectangle.png", Order = 10)]
    public class ToolRectangle : DrawToolBoxItemBase
    {
        /// <summary>
        /// Holds the last rectangle created, so that mouse moves can resize it.
        /// </summary>
        private ItemShapes.RotatedRoundRectangle rectangle;

        /// <summary>
        /// 矩形
        /// </summary>
        public ToolRectangle()
        {
            this.ToolCursor = GetCursor(Resources2.StringTable.gAxz2GG121(26684));
        }

        public override VelveTo.DrawItems.DrawItemBase GetNewObject(ToolBoxEventArgs e)
        {
            float width = 14;
            float height = 14;

            rectangle = new ItemShapes.RotatedRoundRectangle(e.X, e.Y, width, height);
            rectangle.NowSelected = true;
            return rectangle;
        }

        public override void OnMouseMove(Designer e, ToolBoxEventArgs o)
        {
            // Moves before any rectangle has been created do nothing.
            if (rectangle != null)
            {
                if (o.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // Handle number 8 follows the pointer, and the designer repaints after each
                    // move.
                    rectangle.MoveHandleTo(o.NewLocation, 8);
                    e.Refresh();
                }
            }
        }
    }
}
