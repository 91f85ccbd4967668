/*
 * A toolbox tool with a cross cursor. It creates an ellipse at the press point and, while the left
 * button is held, drags one of its handles to resize it.
 */
using VelveTo.DrawItems;
using Diagram.Shapes;

namespace VelveTo.Controls
{
    [DrawToolBoxItem("Ellipse.png", Order = 20)]
    public class ToolEllipse : DrawToolBoxItemBase
    {
        private EllipseShape ellipse = null;

        public ToolEllipse()
        {
            this.ToolCursor = base.GetCursor("Cross.cur");
        }

        public override DrawItemBase GetNewObject(ToolBoxEventArgs e)
        {
            // The shape starts 14x14 at the press point and is kept in ellipse so that OnMouseMove
            // can keep reshaping it.
            this.ellipse = new EllipseShape(e.X, e.Y, 14, 14);
            this.ellipse.NowSelected = true;
            return this.ellipse;
        }

        public override void OnMouseMove(Designer sender, ToolBoxEventArgs e)
        {
            // Before the first GetNewObject, ellipse is null, so moves are ignored.
            if (this.ellipse != null && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.ellipse.MoveHandleTo(e.NewLocation, 8);
                sender.Refresh();
            }
        }
    }
}
