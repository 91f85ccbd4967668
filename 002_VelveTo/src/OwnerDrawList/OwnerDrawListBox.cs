/*
 * Shows FileItem entries in a ListBox that paints every row itself: an icon, a 1-based row number,
 * the item text and, when present, its key. Selected rows get a vertical gradient inside a
 * clipped-corner border whose color depends on focus, and LoadPaths replaces the whole list from
 * plain path strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FileListModel;

namespace OwnerDrawList {
	internal class OwnerDrawListBox : ListBox {
		public OwnerDrawListBox() {
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			// Rows are 20 pixels high so the 16-pixel icon, drawn 2 pixels below the row top, fits
			// inside.
			this.ItemHeight = 20;
		}

		public void AddItem(FileItem _AutoCompleteListItem) {
			this.Items.Add(_AutoCompleteListItem);
		}

		/// <summary>
		/// Returns the selected item's own text rather than its ToString form, and the base text
		/// when nothing is selected.
		/// </summary>
		public override string Text {
			get {
				if(this.SelectedItem != null) {
					return (this.SelectedItem as FileItem).Text;
				} else {
					return base.Text;
				}
			}
			set { base.Text = value; }
		}

		public void LoadPaths(List<string> lst) {
			// A null or empty list leaves the current items in place instead of clearing them.
			if((lst != null) && (lst.Count > 0)) {
				this.Items.Clear();
				foreach(string path in lst) {
					this.Items.Add(new FileItem(path));
				}
			}
		}

		protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e) {
			// Index -1 arrives when there is no item to draw; such calls draw nothing.
			if(this.Items.Count == 0 || e.Index < 0) {
				return;
			}

			Graphics g = e.Graphics;
			FileItem itemm = this.Items[e.Index] as FileItem;

			if(itemm == null) {
				return;
			}

			Rectangle rect = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
			if((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
				DrawSelectedBackground(g, rect);
			} else {
				g.FillRectangle(Brushes.White, e.Bounds);
			}

			g.DrawImage(itemm.ItemIcon, e.Bounds.X + 10, e.Bounds.Y + 2, 16, 16);
			// Row numbers start at 1: index 0 is drawn as "1", then a string-table separator, then
			// the text.
			string drawString = ((e.Index + 1).ToString()) + Resources2.StringTable.gAxz2GG121(18954) + itemm.Text;
			if(itemm.Key != null && itemm.Key.Length > 0) {
				drawString += Resources2.StringTable.gAxz2GG121(18938) + itemm.Key;
			}
			g.DrawString(drawString, Font, Brushes.Black, e.Bounds.X + 31, e.Bounds.Y + 3);
		}

		private void DrawSelectedBackground(Graphics g, Rectangle rect) {
			// Factors 0.2 and 1 share position 0.5, so the gradient jumps sharply at mid-height:
			// the top half stays near the pale start color and the bottom half near the darker end
			// color.
			float[] relativeIntensities = new float[] { 0f, 0.2f, 1f, 0.3f };
			float[] relativePositions = new float[] { 0f, 0.5f, 0.5f, 1f };
			Blend _blend = new Blend();
			_blend.Factors = relativeIntensities;
			_blend.Positions = relativePositions;
			System.Drawing.Color start_Color = System.Drawing.Color.FromArgb(255, 249, 218);
			System.Drawing.Color end_Color = System.Drawing.Color.FromArgb(237, 189, 62);
			LinearGradientBrush _brush = new LinearGradientBrush(rect, start_Color, end_Color, LinearGradientMode.Vertical);
			_brush.Blend = _blend;
			g.FillRectangle(_brush, rect);
			GraphicsPath _path = CreateBorderPath(rect, 1f);
			Color border_color = Color.FromArgb(237, 200, 87);
			if(this.Focused){
				border_color = Color.FromArgb(194, 151, 63);
			}
			g.DrawPath(new Pen(border_color, 1f), _path);
		}

		/// <summary>
		/// Builds an octagon: each corner of rect is cut by a diagonal of length slope, which with
		/// slope 1 softens the border by one pixel.
		/// </summary>
		private GraphicsPath CreateBorderPath(Rectangle rect, float slope) {
			GraphicsPath path = new GraphicsPath();
			path.AddLine(rect.Left + slope, rect.Top, rect.Right - slope, rect.Top);
			path.AddLine(rect.Right - slope, rect.Top, rect.Right, rect.Top + slope);
			path.AddLine(rect.Right, rect.Top + slope, rect.Right, rect.Bottom - slope);
			path.AddLine(rect.Right, rect.Bottom - slope, rect.Right - slope, rect.Bottom);
			path.AddLine(rect.Right - slope, rect.Bottom, rect.Left + slope, rect.Bottom);
			path.AddLine(rect.Left + slope, rect.Bottom, rect.Left, rect.Bottom - slope);
			path.AddLine(rect.Left, rect.Bottom - slope, rect.Left, rect.Top + slope);
			path.AddLine(rect.Left, rect.Top + slope, rect.Left + slope, rect.Top);
			return path;
		}
	}
}
