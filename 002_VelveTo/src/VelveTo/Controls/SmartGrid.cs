/*
 * Extends DataGridView into a read-only, full-row-select grid that paints its own column and row
 * headers. The constructor sets these defaults, and the `new` properties restate them with
 * DefaultValue attributes for the designer. Both OnCellPainting and SmartGridRow.PaintHeader
 * stretch slices of one shared header image over each header cell. Row headers take their width
 * from a static field that OnRowHeadersWidthChanged updates. The Go methods and Refresh move or
 * restore the selection through SelectedIndex, which ignores any row index it cannot use.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace VelveTo.Controls
{
	[ToolboxItem(false)]
	public class SmartGrid : DataGridView
	{
		/// <summary>
		/// Loaded once by the static constructor and shared by every grid and row; the painters cut
		/// slices from it within a 60 by 22 pixel source area.
		/// </summary>
		internal static Image GridHeadImage;

		static SmartGrid()
		{

			GridHeadImage = Properties.Resources.eGridHead;

		}

		public SmartGrid()
		{

			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			// New rows are created from this template, so each row paints its header through
			// SmartGridRow.PaintHeader.
			this.RowTemplate = new SmartGridRow();

			this.ColumnHeadersHeight = 20;
			this.RowHeadersWidth = 28;
			this.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

			this.AllowUserToAddRows = false;
			this.AllowUserToResizeRows = false;
			this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.ReadOnly = true;

			this.RowsDefaultCellStyle.SelectionBackColor = ControlCommon.GridSelectedColor;
			// Selected rows keep the grid's normal text color rather than the system highlight
			// text color.
			this.RowsDefaultCellStyle.SelectionForeColor = ForeColor;
			this.AlternatingRowsDefaultCellStyle.BackColor = ControlCommon.AlternatingRowsColor;



		}
		/// <summary>
		/// Static, so one value serves every SmartGrid: the last grid whose row header width
		/// changes sets the width that all SmartGridRow instances paint with.
		/// </summary>
		static int headWidth;
		protected static int HeadWidth
		{
			set { headWidth = value; }
			get { return headWidth; }
		}

		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{

			// RowIndex -1 is the column header row; ColumnIndex -1 within it is the top-left
			// corner cell, which gets only the background.
			if (e.RowIndex == -1)
			{
				// Three-slice stretch: source columns 0–10 and 50–60 are drawn 10 pixels wide at
				// each edge and source 10–50 fills the rest, so a 100-pixel cell gets 10 + 80 +
				// 10.
				e.Graphics.DrawImage(GridHeadImage, new Rectangle(e.CellBounds.X, e.CellBounds.Y, 10, e.CellBounds.Height), new Rectangle(0, 0, 10, 22), GraphicsUnit.Pixel);
				e.Graphics.DrawImage(GridHeadImage, new Rectangle(e.CellBounds.X + 10, e.CellBounds.Y, e.CellBounds.Width - 20, e.CellBounds.Height), new Rectangle(10, 0, 40, 22), GraphicsUnit.Pixel);
				e.Graphics.DrawImage(GridHeadImage, new Rectangle(e.CellBounds.X + e.CellBounds.Width - 10, e.CellBounds.Y, 10, e.CellBounds.Height), new Rectangle(50, 0, 10, 22), GraphicsUnit.Pixel);

				if (e.ColumnIndex > -1)
				{
					string text = Columns[e.ColumnIndex].HeaderText;
					StringFormat format = new StringFormat();
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					format.Trimming = StringTrimming.EllipsisCharacter;
					SolidBrush sb = new SolidBrush(Color.Black);
					e.Graphics.DrawString(text, Font, sb, e.CellBounds, format);
					sb.Dispose();
					// Sort arrows sit 15 pixels in from the right edge and 7 down; a column with
					// no sort order draws neither.
					if (Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
					{
						e.Graphics.DrawImage(Properties.Resources.Up, e.CellBounds.Right - 15, e.CellBounds.Y + 7);
                    }
					if (Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
					{
						e.Graphics.DrawImage(Properties.Resources.Down, e.CellBounds.Right - 15, e.CellBounds.Y + 7);

					}

				}
				// Marks the header as fully painted so the base grid does not draw its own header
				// over the image.
				e.Handled = true;
			}
		}

		protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
		{
			base.OnColumnWidthChanged(e);
			// Header slices are scaled to each column's width, so the whole grid is repainted
			// after a resize.
			Invalidate();
		}
		protected override void OnRowHeadersWidthChanged(EventArgs e)
		{
			base.OnRowHeadersWidthChanged(e);
			HeadWidth = RowHeadersWidth;
			Invalidate();
		}

		public int AddColumn(DataGridViewColumn column)
		{
			return Columns.Add(column);
		}
		/// <summary>
		/// Sets the caption and the bound data member before adding, and returns the index that
		/// Columns.Add assigns.
		/// </summary>
		public int AddColumn(DataGridViewColumn column, string label, string field)
		{
			column.HeaderText = label;
			column.DataPropertyName = field;
			return Columns.Add(column);
		}
		public int AddLabelColumn(string label, string field)
		{
			return AddColumn(new DataGridViewColumn(), label, field);
		}
		public int AddTextColumn(string label, string field)
		{
			return AddColumn(new DataGridViewTextBoxColumn(), label, field);
		}
		public int AddComboColumn(string label, string field)
		{
			return AddColumn(new DataGridViewComboBoxColumn(), label, field);
		}
		[DefaultValue(false)]
		new public bool AllowUserToAddRows
		{
			get { return base.AllowUserToAddRows; }
			set { base.AllowUserToAddRows = value; }
		}
		[DefaultValue(false)]
		new public bool AllowUserToResizeRows
		{
			get { return base.AllowUserToResizeRows; }
			set { base.AllowUserToResizeRows = value; }
		}
		[DefaultValue(DataGridViewSelectionMode.FullRowSelect)]
		new public DataGridViewSelectionMode SelectionMode
		{
			get { return base.SelectionMode; }
			set { base.SelectionMode = value; }
		}
		[DefaultValue(DataGridViewColumnHeadersHeightSizeMode.DisableResizing)]
		new public DataGridViewColumnHeadersHeightSizeMode ColumnHeadersHeightSizeMode
		{
			get { return base.ColumnHeadersHeightSizeMode; }
			set { base.ColumnHeadersHeightSizeMode = value; }

		}
		[DefaultValue(20)]
		new public int ColumnHeadersHeight
		{
			get { return base.ColumnHeadersHeight; }
			set { base.ColumnHeadersHeight = value; }
		}

		[DefaultValue(true)]
		new public bool ReadOnly
		{
			get { return base.ReadOnly; }
			set { base.ReadOnly = value; }
		}

		public void GoFirst()
		{
			SelectedIndex = 0;
		}
		public void GoPrev()
		{
			SelectedIndex--;
		}
		public void GoNext()
		{
			SelectedIndex++;
		}
		public void GoLast()
		{
			SelectedIndex = RowCount - 1;
		}
		/// <summary>
		/// Reads the current row's index, or -1 with no current row. Writes move the current cell
		/// to the same column in the target row and are ignored when the index is out of range, the
		/// row has no cells or there is no current cell. So GoPrev on row 0 asks for -1 and does
		/// nothing, as does GoLast on an empty grid.
		/// </summary>
		protected int SelectedIndex
		{
			get
			{
				if (CurrentRow != null) return CurrentRow.Index;
				else return -1;
			}
			set
			{
				if (value >= 0 && value < RowCount && Rows[value].Cells.Count > 0 && CurrentCell != null)
				{
					CurrentCell = Rows[value].Cells[CurrentCell.ColumnIndex];
				}
			}
		}
		public override void Refresh()
		{
			// The index is saved before the base refresh and reapplied after; if that row no
			// longer exists, the set is ignored.
			int selidx = SelectedIndex;
			base.Refresh();
			SelectedIndex = selidx;
		}
		public class SmartGridRow : DataGridViewRow
		{
			public SmartGridRow()
			{
			}
			protected override void PaintHeader(Graphics graphics, Rectangle clipBounds, Rectangle bounds, int rowIndex, DataGridViewElementStates state, bool isFirstDisplayedRow, bool isLastVisibleRow, DataGridViewPaintParts parts)
			{
                Rectangle gridrect = DataGridView.Bounds;
                // Uses narrower slices than the column headers: 5-pixel edges from source 0–5 and
                // 55–60, with source 5–15 stretched across HeaderWidth minus 10.
                graphics.DrawImage(GridHeadImage, new Rectangle(bounds.X, bounds.Y, 5, Height), new Rectangle(0, 0, 5, 22), GraphicsUnit.Pixel);
				graphics.DrawImage(GridHeadImage, new Rectangle(bounds.X + 5, bounds.Y, HeaderWidth - 10, Height), new Rectangle(5, 0, 10, 22), GraphicsUnit.Pixel);
				graphics.DrawImage(GridHeadImage, new Rectangle(HeaderWidth - 5, bounds.Y, 6, Height), new Rectangle(55, 0, 5, 22), GraphicsUnit.Pixel);

				// Rows are numbered from 1, so rowIndex 0 shows "1", centred in a box HeaderWidth
				// wide.
				string text = (rowIndex + 1).ToString();
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				SolidBrush sb = new SolidBrush(Color.Black);
				graphics.DrawString(text, DataGridView.Font, sb, new Rectangle(bounds.X, bounds.Y, HeaderWidth, Height), format);
                // For a selected row, a marker is drawn right-aligned in the same box as the
                // number.
                if ((state & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                {
                    format.Alignment = StringAlignment.Far;
                    graphics.DrawString("▶", DataGridView.Font, sb, new Rectangle(bounds.X, bounds.Y, HeaderWidth, Height), format);
                }
                sb.Dispose();

			}
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[DefaultValue(23)]
			public int HeaderWidth
			{
				// Returns the shared static width, not this row's own grid's RowHeadersWidth.
				get { return headWidth; }
			}

		}

	}
}
