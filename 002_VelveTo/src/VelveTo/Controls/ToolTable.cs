using System.Windows.Forms;
using System.Drawing.Drawing2D;
using PrintTables;
using VelveTo.Common;
using VelveTo.DrawItems;

namespace VelveTo.Controls
{
	/// <summary>
	/// Toolbox item that draws a table.
	/// </summary>
	[DrawToolBoxItem("Table.png", Order = 50)]    
	public class ToolTable:DrawToolBoxItemBase
	{
		private PrintTable table;

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolTable"/> class.
		/// </summary>
		public ToolTable()
		{
			this.ToolCursor = base.GetCursor("TableCursor");
		}

		/// <summary>
		/// Gets the new object.
		/// </summary>
		/// <param name="e">ToolBoxEventArgs.</param>
		public override DrawItemBase GetNewObject(ToolBoxEventArgs e)
		{
			// The table starts at the press point with an initial size of 14 by 14, and is kept so
			// later mouse moves can resize it.
			table = new PrintTable((int)e.X, (int)e.Y, 14, 14);
			table.NowSelected = true;
			return table;
		}

		/// <summary>
		/// 鼠标移动后重画象形.
		/// </summary>
		/// <param name="c">Drawing.</param>
		/// <param name="e">ToolBoxEventArgs.</param>
		public override void OnMouseMove(Designer c, ToolBoxEventArgs e)
		{
			if (table != null && e.Button == MouseButtons.Left)
			{
				// Dragging with the left button moves resize handle 8 to the cursor, then redraws
				// the designer.
				table.MoveHandleTo(e.NewLocation, 8);
				c.Refresh();
			}
		}
	}
}
