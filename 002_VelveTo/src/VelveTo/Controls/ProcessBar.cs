/*
 * Draws a horizontal progress bar whose filled width and color follow Value divided by MaxValue,
 * blending from a start color toward an end color as it fills. OnPaint layers the picture in a
 * fixed order: a white rounded base, a grey wash, edge shadows, the bar, shading bands, glassy top
 * and bottom strips, and finally the grey border on top. Every paint rebuilds its paths and
 * brushes, so the only state kept between paints is the two integers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VelveTo.Controls {
	public class ProcessBar : BaseControl {
		private System.ComponentModel.IContainer components;
		private int _maxValue = 100;
		private int _value = 50;


		public ProcessBar()
			: base() {
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			InitializeComponent();
			this.BackColor = Color.Transparent;
		}

		public int Value {
			get {
				return _value;
			}
			set {
				// Values above MaxValue and repeats of the current value are ignored; an accepted
				// value repaints the control.
				if(value != _value && value <= MaxValue) {
					_value = value;
					this.Invalidate();
				}
			}
		}
		public int MaxValue {
			get {
				return _maxValue;
			}
			// Changing the maximum does not repaint; the new ratio shows at the next paint.
			set {
				this._maxValue = value;
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;

			// The frame is inset by 1 pixel and shrunk to leave room for the pen: with Width 100
			// and Height 20 it becomes (1, 1, 97, 17).
			Rectangle rect = new Rectangle(0, 0, Width, Height);
			//draw background
			rect.X += 1;
			rect.Y += 1;
			rect.Width -= 3;
			rect.Height -= 3;
			GraphicsPath path = CreateRoundedPath(rect, 2f, 2f, 2f, 2f);
			g.FillPath(Brushes.White, path);
			LightenBackground(g, rect); //lighten rect
			DrawShadows(g); //shadow rects
			DrawBar(g); //draw control
			DrawHighlights(g);  // highlight

			DrawGlassyHighlight(g);  // draw glassy highlight

			g.DrawPath(Pens.Gray, path);
		}

		/// <summary>
		/// Each corner is a Bezier whose two control points sit on the rectangle's corner, giving a
		/// curve of that corner's radius; a radius of 0 gives a square corner.
		/// </summary>
		private GraphicsPath CreateRoundedPath(Rectangle rect, float topLeft, float topRight, float bottomRight, float bottomLeft) {
			float X = rect.X;
			float Y = rect.Y;
			float Width = rect.Width;
			float Height = rect.Height;

			GraphicsPath path = new GraphicsPath();
			path.AddBezier(X, Y + topLeft, X, Y, X + topLeft, Y, X + topLeft, Y);

			path.AddLine(X + topLeft, Y, X + Width - topRight, Y);
			path.AddBezier(X + Width - topRight, Y, X + Width, Y, X + Width, Y + topRight, X + Width, Y + topRight);

			path.AddLine(X + Width, Y + topRight, X + Width, Y + Height - bottomRight);
			path.AddBezier(X + Width, Y + Height - bottomRight, X + Width, Y + Height, X + Width - bottomRight, Y + Height, X + Width - bottomRight, Y + Height);

			path.AddLine(X + Width - bottomRight, Y + Height, X + bottomLeft, Y + Height);
			path.AddBezier(X + bottomLeft, Y + Height, X, Y + Height, X, Y + Height - bottomLeft, X, Y + Height - bottomLeft);

			path.AddLine(X, Y + Height - bottomLeft, X, Y + topLeft);
			return path;
		}

		private void DrawShadows(Graphics g) {

			// Two 10-pixel strips darken the inside of the left and right edges, each fading
			// toward the middle.
			Rectangle rect = new Rectangle(2, 2, 10, Height - 5);
			LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(30, Color.Black), Color.Transparent, LinearGradientMode.Horizontal);

			rect.X -= 1;
			g.FillRectangle(brush, rect);

			Rectangle rect2 = new Rectangle(Width - 12, 2, 10, Height - 5);
			LinearGradientBrush brush2 = new LinearGradientBrush(rect2, Color.Transparent, Color.FromArgb(20, Color.Black), LinearGradientMode.Horizontal);
			g.FillRectangle(brush2, rect2);

		}

		private void LightenBackground(Graphics g, Rectangle rect) {
			/*For lightening the bg color of processbar.
			 */
			rect.Width -= 1;
			rect.Height -= 1;
			GraphicsPath path = CreateRoundedPath(rect, 2f, 2f, 2f, 2f);

			g.FillPath(new SolidBrush(Color.FromArgb(100, 201, 201, 201)), path);
		}

		private void DrawBar(Graphics g) {
			Rectangle rect = new Rectangle(3, 3, Width - 4, Height - 6);

			// Fill width scales with Value/MaxValue over Width - 7 pixels: Value 50, MaxValue 100
			// and Width 107 give 50 pixels.
			rect.Width = (int)((((float)_value * 1) / (float)MaxValue) * (Width - 7));

			g.FillRectangle(new SolidBrush(GetBarColor()), rect);
		}

		private Color GetBarColor() {
			Color startColor = Color.FromArgb(255, 0, 163, 211);
			Color endColor = Color.FromArgb(255, 210, 202, 0);

			// The ratio moves each channel from start toward end: at 0.5, red is 0 - (0 - 210) *
			// 0.5 = 105, green 163 + 19.5 = 182 and blue 105 after truncation.
			float increaseRatio = this._value * 1f / this.MaxValue;

			int mA = startColor.A;
			int mR = startColor.R;
			int mG = startColor.G;
			int mB = startColor.B;

			int eA = endColor.A;
			int eR = endColor.R;
			int eG = endColor.G;
			int eB = endColor.B;


			int midA = (int)Math.Abs(mA + ((mA - eA) * increaseRatio));
			int midR = (int)Math.Abs(mR - ((mR - eR) * increaseRatio));
			int midG = (int)Math.Abs(mG - ((mG - eG) * increaseRatio));
			int midB = (int)Math.Abs(mB - ((mB - eB) * increaseRatio));

			// Clamps each channel to 255 so Color.FromArgb, which rejects larger values, does not
			// throw.
			if(midA > 255) {
				midA = 255;
			}
			if(midR > 255) {
				midR = 255;
			}
			if(midG > 255) {
				midG = 255;
			}
			if(midB > 255) {
				midB = 255;
			}


			return Color.FromArgb(midA, midR, midG, midB);
		}

		private void DrawHighlights(Graphics g) {
			Rectangle rect = new Rectangle(1, 2, 15, Width - 6);

			LinearGradientBrush highlightBrush = new LinearGradientBrush(rect, Color.White, Color.White, LinearGradientMode.Horizontal);

			ColorBlend blend = new ColorBlend(3);
			blend.Colors = new Color[] { Color.Transparent, Color.FromArgb(40, Color.Black), Color.Transparent };
			blend.Positions = new float[] { 0f, .2f, 1f };
			highlightBrush.InterpolationColors = blend;

			rect.X -= 1;
			g.FillRectangle(highlightBrush, rect);


			Rectangle rect2 = new Rectangle(Width - 6, 2, 15, Height - 6);
			// Places the 15-pixel band so it ends where the bar ends: Value 50, MaxValue 100 and
			// Width 103 give X = 36, spanning 36 to 51, while the bar covers 3 to 51.
			rect2.X = (int)((((float)_value * 1) / (float)MaxValue) * (Width - 3)) - 14;

			LinearGradientBrush highlightBrush2 = new LinearGradientBrush(rect2, Color.Black, Color.Black, LinearGradientMode.Horizontal);

			ColorBlend blend2 = new ColorBlend(3);
			blend2.Colors = new Color[] { Color.Transparent, Color.FromArgb(40, Color.Black), Color.Transparent };
			blend2.Positions = new float[] { 0f, .8f, 1f };
			highlightBrush2.InterpolationColors = blend2;

			g.FillRectangle(highlightBrush2, rect2);
		}

		private void DrawGlassyHighlight(Graphics g) {

			Rectangle topGlassyRect = new Rectangle(1, 1, Width - 3, 6);

			GraphicsPath topGlassyPath = CreateRoundedPath(topGlassyRect, 2, 2, 0, 0);
			// Clipping to the path keeps the gradient inside the rounded top edge; ResetClip
			// afterwards is needed, or the bottom strip and the border drawn later in OnPaint
			// would be cut off.
			g.SetClip(topGlassyPath);

			LinearGradientBrush topGlassyBrush = new LinearGradientBrush(topGlassyRect, Color.White, Color.FromArgb(128, Color.White), LinearGradientMode.Vertical);
			g.FillPath(topGlassyBrush, topGlassyPath);

			g.ResetClip();

			Rectangle bottomGlassyRect = new Rectangle(1, Height - 8, Width - 3, 6);

			GraphicsPath bottomGlassyPath = CreateRoundedPath(bottomGlassyRect, 0, 0, 2, 2);
			g.SetClip(bottomGlassyPath);

			LinearGradientBrush bottomGlassyBrush = new LinearGradientBrush(bottomGlassyRect, Color.Transparent, Color.FromArgb(100, Color.White), LinearGradientMode.Vertical);
			g.FillPath(bottomGlassyBrush, bottomGlassyPath);

			g.ResetClip();
		}

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

	}
}
