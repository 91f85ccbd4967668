/*
 * Line-drawing tool: a press creates a selected line at the pointer and remembers it, and each
 * later left-button drag moves that line's handle 2 to the pointer and redraws the designer.
 */
using System.Drawing;
using System.Windows.Forms;
using VelveTo.DrawItems;

namespace VelveTo.Controls
{
    [DrawToolBoxItem("Line.png", Order = 5)]
	public class ToolLine : DrawToolBoxItemBase
    {
        DrawLine inst;
		public ToolLine() : base()
        {
            ToolCursor = this.GetCursor("VelveTo.Cursors.Line.cur");
        }
        public override DrawItemBase GetNewObject(Controls.ToolBoxEventArgs e)
        {           
            // The end point starts one pixel right of the start, so the new line is never
            // zero-length.
            inst = new DrawLine(new PointF(e.X,e.Y), new PointF(e.X+1,e.Y));
            inst.NowSelected = true;
            return inst;
        }

        public override void OnMouseMove(Designer e, Controls.ToolBoxEventArgs o)
        {
            
            // inst stays null until GetNewObject runs, so moves before the first press do nothing.
            if (inst!= null && o.Button ==  MouseButtons.Left)
            {
                inst.MoveHandleTo(o.NewLocation, 2);
                e.Refresh();
            }
        }
    }
}
