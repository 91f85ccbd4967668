/*
 * Paints a preview of a LabelConfig. OnPaint fits the page into the control with a 10-pixel border
 * and then draws in the config's pixel units; DrawFocus reuses that same transform. Setting
 * FocusPosition repaints at once. Changes to LabelConfigInstance, IsError or Message appear only
 * on the next repaint, for example after LabelPreviewRefresh.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VelveTo.Controls
{
    /// <summary>
    /// Draws the page of the label settings: its rows and columns of labels with the margins and
    /// gaps, scaled to fit. The dimension named by FocusPosition is marked in red; with IsError
    /// set, Message is shown instead of the page.
    /// </summary>
    public class LabelPreView : Control
    {
        /// <summary>
        /// N matches no case in DrawFocus, so by default no red line is drawn.
        /// </summary>
        private FocusPosition focusPosition = FocusPosition.N;

        public LabelPreView()
        {
            // The control paints everything itself in OnPaint and is double-buffered, so it has no
            // separate background erase.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// The label shown; a fresh one until the settings form hands in its own.
        /// </summary>
        public LabelConfig LabelConfigInstance { get; set; } = new LabelConfig();

        public FocusPosition FocusPosition
        {
            get { return focusPosition; }
            set
            {
                focusPosition = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Setting this does not invalidate; call LabelPreviewRefresh to show the change.
        /// </summary>
        public bool IsError { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Whether the preview belongs to a new label.
        /// </summary>
        public bool IsAdd { get; set; }

        public void LabelPreviewRefresh()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // In error mode the page is skipped, and the message wraps inside the client
            // rectangle.
            if (IsError)
            {
                g.DrawString(Message, Font, Brushes.Red, ClientRectangle);
                return;
            }
            LabelConfig config = LabelConfigInstance;
            // All geometry below is in these pixel units; the transform then maps them to the
            // control.
            SizeF page = config.PageSize.PiexlVlaue;
            // The smaller ratio makes the whole page fit. For example, a 400x200 page in a 220x170
            // control gives min(200/400, 150/200) = 0.5.
            float scale = Math.Min((Width - 20) / page.Width, (Height - 20) / page.Height);
            // This centres the scaled page: with the numbers above the offsets are (220-200)/2 =
            // 10 and (170-100)/2 = 35.
            g.TranslateTransform((Width - page.Width * scale) / 2, (Height - page.Height * scale) / 2);
            g.ScaleTransform(scale, scale);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // A width of 1/scale cancels the scaling, so the outlines stay about one device pixel
            // wide.
            using (Pen pen = new Pen(Color.Gray, 1 / scale))
            {
                g.FillRectangle(Brushes.White, 0, 0, page.Width, page.Height);
                g.DrawRectangle(pen, 0, 0, page.Width, page.Height);
                SizeF label = config.LabelSize.PiexlVlaue;
                for (int row = 0; row < config.LabelRows; row++)
                {
                    // For example, with LeftMargin 10, label width 50 and VerticalSpace 5, column
                    // 2 starts at 10 + 2*55 = 120.
                    for (int column = 0; column < config.LabelColumns; column++)
                    {
                        // As printing lays them out: VerticalSpace between columns, HorizontalSpace between rows.
                        RectangleF cell = new RectangleF(config.LeftMargin.PiexlVlaue + column * (label.Width + config.VerticalSpace.PiexlVlaue),
                            config.TopMargin.PiexlVlaue + row * (label.Height + config.HorizontalSpace.PiexlVlaue), label.Width, label.Height);
                        // Any LabelStyle other than Ellipse or RoundRect is drawn as a plain
                        // rectangle.
                        if (config.LabelStyle == ShapeStyle.Ellipse)
                            g.DrawEllipse(pen, cell);
                        else if (config.LabelStyle == ShapeStyle.RoundRect)
                            g.DrawPath(pen, ResourceHelpers.ResourceLoader.CreateRoundedRectPath(cell, config.RectangleRadius.PiexlVlaue));
                        else
                            g.DrawRectangle(pen, cell.X, cell.Y, cell.Width, cell.Height);
                    }
                }
                // Drawn last and under the same transform, so the red mark lies over the outlines.
                DrawFocus(g, config, page, label, scale);
            }
        }

        /// <summary>
        /// Marks the focused dimension of the first label, or of the page, with a red line.
        /// </summary>
        private void DrawFocus(Graphics g, LabelConfig config, SizeF page, SizeF label, float scale)
        {
            // Every label line is measured on the first label (row 0, column 0), whose corner sits
            // at the left and top margins.
            float left = config.LeftMargin.PiexlVlaue, top = config.TopMargin.PiexlVlaue;
            PointF from, to;
            switch (focusPosition)
            {
                // PW and PH run along the page's top and left edges.
                case FocusPosition.PW: from = new PointF(0, 0); to = new PointF(page.Width, 0); break;
                case FocusPosition.PH: from = new PointF(0, 0); to = new PointF(0, page.Height); break;
                case FocusPosition.LW: from = new PointF(left, top + label.Height / 2); to = new PointF(left + label.Width, top + label.Height / 2); break;
                case FocusPosition.LH: from = new PointF(left + label.Width / 2, top); to = new PointF(left + label.Width / 2, top + label.Height); break;
                // L and T cross the margin from the page edge to the first label, through the
                // middle of that label.
                case FocusPosition.L: from = new PointF(0, top + label.Height / 2); to = new PointF(left, top + label.Height / 2); break;
                case FocusPosition.T: from = new PointF(left + label.Width / 2, 0); to = new PointF(left + label.Width / 2, top); break;
                // R and B are measured back from the right or bottom page edge, so they do not
                // depend on where the grid ends.
                case FocusPosition.R: from = new PointF(page.Width - config.RightMargin.PiexlVlaue, top + label.Height / 2); to = new PointF(page.Width, top + label.Height / 2); break;
                case FocusPosition.B: from = new PointF(left + label.Width / 2, page.Height - config.BottomMargin.PiexlVlaue); to = new PointF(left + label.Width / 2, page.Height); break;
                // V spans the gap right of the first label, and H spans the gap below it.
                case FocusPosition.V: from = new PointF(left + label.Width, top + label.Height / 2); to = new PointF(left + label.Width + config.VerticalSpace.PiexlVlaue, top + label.Height / 2); break;
                case FocusPosition.H: from = new PointF(left + label.Width / 2, top + label.Height); to = new PointF(left + label.Width / 2, top + label.Height + config.HorizontalSpace.PiexlVlaue); break;
                // Any other value, including N, draws nothing.
                default: return;
            }
            // 3/scale gives a line about three device pixels wide at any zoom.
            using (Pen pen = new Pen(Color.Red, 3 / scale))
                g.DrawLine(pen, from, to);
        }
    }
}
