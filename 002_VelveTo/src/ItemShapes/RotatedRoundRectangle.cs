/*
 * Models a rectangle with optional rounded corners that can be rotated about a point, and handles
 * its drawing, hit-testing, resizing by eight handles, binary serialization and XML persistence.
 * Geometry lives in the unrotated `rectangle` plus `RoateAngle` and `RoatePoint`; `UpdateGeometry`
 * turns these into the rotated body outline, the handle squares and the cached outline bounds.
 * `Draw`, the constructors and `SetRectangle` call `UpdateGeometry`, while `Move` only shifts the
 * rectangle and pivot and leaves the paths as they are until the next rebuild. `HitTest`,
 * `DrawTracker` and `GetHandleRectangle` all read the handle list from the most recent rebuild, so
 * they depend on it having run first.
 */
using App.DataConversion;
using VelveTo;
using VelveTo.Controls;
using VelveTo.DrawItems;
using LabelPrinting5;
using RectangleDialogs;
using ResourceHelpers;
using Resources2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ItemShapes
{
	
	[Serializable]
	internal class RotatedRoundRectangle : DrawItemBase, ISerializable
	{
		/// <summary>
		/// Rotated outline of the body, with rounded corners when Radius is nonzero; it is filled,
		/// stroked and hit-tested.
		/// </summary>
		private GraphicsPath bodyPath;

		/// <summary>
		/// Union of the eight rotated handle squares, filled and outlined by DrawTracker.
		/// </summary>
		private GraphicsPath handlePath;

		/// <summary>
		/// Eight rotated handle centres, each stored as a zero-length line; Move scans them for
		/// negative coordinates.
		/// </summary>
		private GraphicsPath handlePointsPath;

		private bool textAutoSize;

		/// <summary>
		/// Axis-aligned bounds of bodyPath cached at the last UpdateGeometry; the X, Y, Width and
		/// Height getters report it.
		/// </summary>
		private RectangleF outlineBounds;

		public bool TextAutoSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return textAutoSize;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				textAutoSize = value;
			}
		}

		/// <summary>
		/// Rotated handle squares in order: top-left, top-middle, top-right, middle-left,
		/// middle-right, bottom-left, bottom-middle, bottom-right; handle number n is at index n-1.
		/// </summary>
		private List<RectangleF> handleRectangles = new List<RectangleF>();

		/// <summary>
		/// Rotated handle centres in the same order as handleRectangles; UpdateGeometry reads
		/// entries 3 and 4 to find the rotated centre.
		/// </summary>
		private PointF[] handlePoints = new PointF[8];

		/// <summary>
		/// Rotated plain rectangle without rounding; Bounds measures this rather than the rounded
		/// body.
		/// </summary>
		private GraphicsPath framePath = new GraphicsPath();

		/// <summary>
		/// Height divided by width, set by SetRectangle.
		/// </summary>
		private float hwRate = 1f;

		/// <summary>
		/// Width divided by height, set by SetRectangle; a LockWH resize derives the new height
		/// from it.
		/// </summary>
		private float whRate = 1f;

		private float radius;

		private bool isMultiLine;

		private bool hitSelected = true;

		/// <summary>
		/// Smallest width and height that MoveHandleTo will let a drag produce.
		/// </summary>
		private int minWidth = 4;

		private int minHeight = 4;

		private int handleCount = 8;

		/// <summary>
		/// Result of the last HitTest: 0 for a body hit, -1 for a miss. Normalize resets it.
		/// </summary>
		private int hitResult = -1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Browsable(false)]
		public RotatedRoundRectangle()
		{
			TextAutoSize = false;
			// A 1×1 placeholder that the serialization constructors overwrite.
			ItemRectangle = new Rectangle(0, 0, 1, 1);
			ObjectId = Guid.NewGuid().ToString();
			TypeName = ObjectType.RoateRectangle;
		}

		[Browsable(false)]
		public bool HitSelected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hitSelected;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hitSelected = value;
			}
		}

		[Browsable(false)]
		public float HWRate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hwRate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hwRate = value;
			}
		}

		[Browsable(false)]
		public float WHRate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return whRate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				whRate = value;
			}
		}

		public override string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StringTables.UiText.Rectangle_Text;
			}
		}

		public override Image IconImage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetIconImage(StringTable.GetString(43026));
			}
		}

		[DisplayName("圆角半径")]
		public virtual float Radius
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return radius;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				radius = value;
			}
		}

		[Browsable(false)]
		[DefaultValue(false)]
		public virtual bool IsMutliLine
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isMultiLine;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				isMultiLine = value;
			}
		}

		public virtual Rectangle Bounds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				RectangleF rect = framePath.GetBounds();
				if (TypeName == ObjectType.RoateRectangle)
				{
					// Extra margin for the stroke, LineWidth/√2: a 4-unit line adds about 2.83 on
					// every side, so a line centred on the outline is not clipped.
					float num = (float)(Math.Sqrt(2f * (base.LineWidth * base.LineWidth)) / 2.0);
					rect.Inflate(num, num);
				}
				return Rectangle.Round(rect);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RotatedRoundRectangle(float X, float Y, float Width, float Height)
		{
			rectangle.X = X;
			rectangle.Y = Y;
			rectangle.Width = Width;
			rectangle.Height = Height;
			TypeName = ObjectType.RoateRectangle;
			RoatePoint = new PointF((float)rectangle.Width / 2f + rectangle.X, (float)rectangle.Height / 2f + rectangle.Y);
			UpdateGeometry();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void UpdateGeometry()
		{
			// Rotates by RoateAngle degrees about RoatePoint. The body and handle paths are built
			// from the unrotated rectangle and then transformed by this one matrix.
			Matrix matrix = new Matrix();
			matrix.RotateAt(RoateAngle, RoatePoint);
			bodyPath = CreateBodyPath(matrix);
			handlePath = CreateHandlePath(matrix);
			// Resets the pivot to the midpoint of the rotated middle-left and middle-right
			// handles, which is the rotated centre. The rectangle is then moved so its unrotated
			// centre sits on that pivot, keeping centre and pivot together for later rebuilds.
			RoatePoint = new PointF(handlePoints[3].X + (handlePoints[4].X - handlePoints[3].X) / 2f, handlePoints[3].Y + (handlePoints[4].Y - handlePoints[3].Y) / 2f);
			rectangle.X = RoatePoint.X - (float)rectangle.Width / 2f;
			rectangle.Y = RoatePoint.Y - (float)rectangle.Height / 2f;
			// Cached after the paths exist; the X/Y/Width/Height getters rely on this order.
			outlineBounds = bodyPath.GetBounds();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual GraphicsPath CreateBodyPath(Matrix M)
		{
			GraphicsPath graphicsPath = new GraphicsPath();
			if (radius == 0f)
			{
				graphicsPath.AddRectangle(rectangle);
			}
			else
			{
				// The radius is limited to half the shorter side: a 100×40 rectangle with Radius
				// 30 uses 20, so the corner arcs cannot overlap.
				float num = ((rectangle.Width <= rectangle.Height) ? rectangle.Width : rectangle.Height);
				if (radius > num / 2f)
				{
					graphicsPath.AddPath(ResourceLoader.CreateRoundedRectPath(rectangle, num / 2f), false);
				}
				else
				{
					graphicsPath.AddPath(ResourceLoader.CreateRoundedRectPath(rectangle, radius), false);
				}
			}
			graphicsPath.Transform(M);
			return graphicsPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual GraphicsPath CreateHandlePath(Matrix M)
		{
			// framePath is replaced here as a side effect, so Bounds reflects whichever geometry
			// was built last.
			framePath = new GraphicsPath();
			framePath.AddRectangle(rectangle);
			framePath.Transform(M);
			GraphicsPath graphicsPath = new GraphicsPath();
			handlePointsPath = new GraphicsPath();
			// Each handle is a zero-length line, so every handle adds two path points. The code
			// below takes every second entry, indices 0 to 14, one per handle, after the rotation.
			handlePointsPath.AddLine(rectangle.X, rectangle.Y, rectangle.X, rectangle.Y);
			handlePointsPath.AddLine(rectangle.X + rectangle.Width / 2f, rectangle.Y, rectangle.X + rectangle.Width / 2f, rectangle.Y);
			handlePointsPath.AddLine(rectangle.Right, rectangle.Y, rectangle.Right, rectangle.Y);
			handlePointsPath.AddLine(rectangle.X, rectangle.Y + rectangle.Height / 2f, rectangle.X, rectangle.Y + rectangle.Height / 2f);
			handlePointsPath.AddLine(rectangle.Right, rectangle.Y + rectangle.Height / 2f, rectangle.Right, rectangle.Y + rectangle.Height / 2f);
			handlePointsPath.AddLine(rectangle.X, rectangle.Bottom, rectangle.X, rectangle.Bottom);
			handlePointsPath.AddLine(rectangle.X + rectangle.Width / 2f, rectangle.Bottom, rectangle.X + rectangle.Width / 2f, rectangle.Bottom);
			handlePointsPath.AddLine(rectangle.Right, rectangle.Bottom, rectangle.Right, rectangle.Bottom);
			handlePointsPath.Transform(M);
			handleRectangles = new List<RectangleF>();
			handleRectangles.Add(CreateHandleRectangle(new PointF(handlePointsPath.PathPoints[0].X, handlePointsPath.PathPoints[0].Y)));
			handleRectangles.Add(CreateHandleRectangle(new PointF(handlePointsPath.PathPoints[2].X, handlePointsPath.PathPoints[2].Y)));
			handleRectangles.Add(CreateHandleRectangle(new PointF(handlePointsPath.PathPoints[4].X, handlePointsPath.PathPoints[4].Y)));
			handleRectangles.Add(CreateHandleRectangle(new PointF(handlePointsPath.PathPoints[6].X, handlePointsPath.PathPoints[6].Y)));
			handleRectangles.Add(CreateHandleRectangle(new PointF(handlePointsPath.PathPoints[8].X, handlePointsPath.PathPoints[8].Y)));
			handleRectangles.Add(CreateHandleRectangle(new PointF(handlePointsPath.PathPoints[10].X, handlePointsPath.PathPoints[10].Y)));
			handleRectangles.Add(CreateHandleRectangle(new PointF(handlePointsPath.PathPoints[12].X, handlePointsPath.PathPoints[12].Y)));
			handleRectangles.Add(CreateHandleRectangle(new PointF(handlePointsPath.PathPoints[14].X, handlePointsPath.PathPoints[14].Y)));
			handlePoints[0] = handlePointsPath.PathPoints[0];
			handlePoints[1] = handlePointsPath.PathPoints[2];
			handlePoints[2] = handlePointsPath.PathPoints[4];
			handlePoints[3] = handlePointsPath.PathPoints[6];
			handlePoints[4] = handlePointsPath.PathPoints[8];
			handlePoints[5] = handlePointsPath.PathPoints[10];
			handlePoints[6] = handlePointsPath.PathPoints[12];
			handlePoints[7] = handlePointsPath.PathPoints[14];
			// Exactly eight squares; the list and array above have fixed positions that
			// DrawTracker and HitTest index directly.
			for (int i = 0; i < 8; i++)
			{
				graphicsPath.AddRectangle(handleRectangles[i]);
			}
			// Winding fill makes overlapping squares fill as a union instead of cancelling where
			// they overlap.
			graphicsPath.FillMode = FillMode.Winding;
			return graphicsPath;
		}

		public override float X
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reports the rotated body's bounding box, not the unrotated rectangle; the setter
				// writes to the base item instead.
				return outlineBounds.X;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.X = value;
			}
		}

		public override float Y
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return outlineBounds.Y;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Y = value;
			}
		}

		public override float Width
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return outlineBounds.Width;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Width = value;
			}
		}

		public override float Height
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return outlineBounds.Height;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Height = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RectangleF GetOutlineBounds()
		{
			// Measures the live path rather than the cached outlineBounds, so it includes any
			// widening done by Draw since the last rebuild.
			return bodyPath.GetBounds();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Bitmap GetBitmap(float ImageResolution)
		{
			// The item is moved to the origin and its geometry rebuilt before rendering, so the
			// bitmap can be drawn relative to the body bounds; the stored position is restored
			// afterwards.
			RectangleF savedRectangle = rectangle;
			// The pivot is saved too, because UpdateGeometry rewrites RoatePoint from the rotated
			// handle midpoints.
			PointF savedRoatePoint = RoatePoint;
			rectangle = new RectangleF(0f, 0f, rectangle.Width, rectangle.Height);
			UpdateGeometry();
			// Scale from resolution: 300 dpi gives 3, so 50×20 bounds become a bitmap of 3·51 by
			// 3·21 = 153×63 pixels, the +1 giving a margin.
			float num = ImageResolution / 100f;
			RectangleF bounds = bodyPath.GetBounds();
			if (TypeName == ObjectType.RoateRectangle)
			{
				float num2 = (float)(Math.Sqrt(2f * (base.LineWidth * base.LineWidth)) / 2.0);
				bounds.Inflate(num2, num2);
			}
			else
			{
				bounds.Inflate(base.LineWidth / 2f, base.LineWidth / 2f);
			}
			Size size = Size.Round(new SizeF(num * (bounds.Width + 1f), num * (bounds.Height + 1f)));
			Bitmap bitmap = new Bitmap(size.Width, size.Height);
			bitmap.SetResolution(ImageResolution, ImageResolution);
			Graphics graphics = Graphics.FromImage(bitmap);
			graphics.Clear(Color.White);
			graphics.ScaleTransform(num, num);
			// After scaling, shifting by the negated bounds puts the body's top-left corner at the
			// bitmap origin.
			graphics.TranslateTransform(-bounds.X, -bounds.Y);
			if (base.FillColor != Color.Transparent)
			{
				using (SolidBrush brush = new SolidBrush(base.FillColor))
				{
					graphics.FillPath(brush, bodyPath);
				}
			}
			using (Pen pen = new Pen(base.LineColor, base.LineWidth))
			{
				graphics.DrawPath(pen, bodyPath);
			}
			// Restores position and pivot and rebuilds, so the handles and outline match the
			// canvas again.
			rectangle = savedRectangle;
			RoatePoint = savedRoatePoint;
			UpdateGeometry();
			return bitmap;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MoveRotatePoint(float DX, float DY)
		{
			RoatePoint = new PointF(RoatePoint.X + DX, RoatePoint.Y + DY);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RectangleF CreateHandleRectangle(PointF Center)
		{
			// An 8-unit square divided by Zoom and centred on the point: at Zoom 2 it is 4 units
			// wide, which offsets a zoomed drawing scale.
			return new RectangleF(Center.X - 4f / base.Zoom, Center.Y - 4f / base.Zoom, 8f / base.Zoom, 8f / base.Zoom);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Draw(Graphics g)
		{
			// Rebuilds every time it draws, so changes made by Move, the Radius setter or a
			// rotation show here.
			UpdateGeometry();
			if (base.FillColor != Color.Transparent)
			{
				using (SolidBrush brush = new SolidBrush(base.FillColor))
				{
					g.FillPath(brush, bodyPath);
				}
			}
			using (Pen pen = new Pen(base.LineColor, base.LineWidth))
			{
				g.DrawPath(pen, bodyPath);
				if (base.FillColor == Color.Transparent)
				{
					// Widen replaces bodyPath with the outline of a stroke at least 8 units wider,
					// so until the next rebuild HitTest finds an unfilled item by a band along its
					// border. This covers only the border, not the empty interior.
					bodyPath.Widen(new Pen(Color.White, (base.LineWidth < 8f) ? (base.LineWidth + 8f) : base.LineWidth));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawTracker(Graphics g)
		{
			using (Pen pen = new Pen(Color.SkyBlue, 1f / base.Zoom))
			{
				pen.DashStyle = DashStyle.Dash;
				pen.DashPattern = new float[2]
				{
					3f / base.Zoom,
					3f / base.Zoom
				};
				// The dashed frame plus two guide lines run from the canvas's top and left edges
				// to the item's top-left corner, showing its position.
				if (base.NowSelected && base.CanDrawPositionLine)
				{
					RectangleF rectangleF = Bounds;
					g.DrawRectangle(pen, rectangleF.X, rectangleF.Y, rectangleF.Width, rectangleF.Height);
					g.DrawLine(pen, 0f, rectangleF.Y, rectangleF.X, rectangleF.Y);
					g.DrawLine(pen, rectangleF.X, 0f, rectangleF.X, rectangleF.Y);
				}
			}
			if (base.Locked)
			{
				// A locked item shows a 16/Zoom lock image at the pivot in place of handles.
				Image image = ResourceLoader.LoadExecutingImage(StringTable.GetString(42828));
				g.FillRectangle(Brushes.White, Rectangle.Round(new RectangleF(RoatePoint.X - 8f / base.Zoom, RoatePoint.Y - 8f / base.Zoom, 16f / base.Zoom, 16f / base.Zoom)));
				ResourceLoader.DrawImageWithColorKey(g, image, Rectangle.Round(new RectangleF(RoatePoint.X - 8f / base.Zoom, RoatePoint.Y - 8f / base.Zoom, 16f / base.Zoom, 16f / base.Zoom)), Color.White);
			}
			else if (base.CanChangeSize)
			{
				Color color = Color.ForestGreen;
				if (!base.NowSelected)
				{
					color = Color.White;
				}
				using (Brush brush = new SolidBrush(color))
				{
					// Only the middle-left and middle-right handles are coloured for multi-line or
					// auto-size text; the others are painted white. This matches HitTest, which
					// accepts only handles 4 and 5 in this mode.
					if (IsMutliLine || TextAutoSize)
					{
						g.FillRectangles(brush, new RectangleF[2]
						{
							handleRectangles[3],
							handleRectangles[4]
						});
						g.FillRectangles(Brushes.White, new RectangleF[6]
						{
							handleRectangles[0],
							handleRectangles[1],
							handleRectangles[2],
							handleRectangles[5],
							handleRectangles[6],
							handleRectangles[7]
						});
					}
					else if (LockWH)
					{
						// With the aspect ratio locked, only the four corners (handles 1, 3, 6, 8)
						// are coloured, matching the corners HitTest accepts.
						g.FillRectangles(brush, new RectangleF[4]
						{
							handleRectangles[0],
							handleRectangles[2],
							handleRectangles[5],
							handleRectangles[7]
						});
						g.FillRectangles(Brushes.White, new RectangleF[4]
						{
							handleRectangles[1],
							handleRectangles[3],
							handleRectangles[4],
							handleRectangles[6]
						});
					}
					else
					{
						g.FillPath(brush, handlePath);
					}
				}
			}
			else
			{
				g.FillPath(Brushes.White, handlePath);
			}
			using (Pen pen2 = new Pen(Color.DarkBlue, 1f / base.Zoom))
			{
				if (!base.Locked)
				{
					g.DrawPath(pen2, handlePath);
					// Pivot marker: a cross 8 units across plus a 4-unit ring, drawn in unscaled
					// units.
					g.DrawLine(pen2, new PointF(RoatePoint.X - 4f, RoatePoint.Y), new PointF(RoatePoint.X + 4f, RoatePoint.Y));
					g.DrawLine(pen2, new PointF(RoatePoint.X, RoatePoint.Y - 4f), new PointF(RoatePoint.X, RoatePoint.Y + 4f));
					g.FillEllipse(Brushes.White, new RectangleF(RoatePoint.X - 2f, RoatePoint.Y - 2f, 4f, 4f));
					g.DrawEllipse(pen2, new RectangleF(RoatePoint.X - 2f, RoatePoint.Y - 2f, 4f, 4f));
				}
			}
			if (!base.OutOfRange)
			{
				return;
			}
			// The warning text is the item's index followed by an out-of-range message, drawn in a
			// box centred on the pivot with a font scaled by 1/Zoom.
			NoticeString = base.ShowIndex.ToString() + StringTable.GetString(18938) + StringTables.UiText.OutOfRange;
			PointF point;
			if (base.ItemRectangle.Y < new Font(StringTable.GetString(15806), 9f).Height)
			{
				point = new PointF(rectangle.X, rectangle.Y + rectangle.Height + 2f);
			}
			else
			{
				Font font = new Font(StringTable.GetString(15806), 9f);
				point = new PointF(rectangle.X + 2f - base.Zoom, (float)rectangle.Y - 2f - (float)font.Height / base.Zoom);
			}
			using (StringFormat stringFormat = new StringFormat())
			{
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.LineAlignment = StringAlignment.Center;
				SizeF sizeF = g.MeasureString(NoticeString, new Font(StringTable.GetString(15806), 9f / base.Zoom));
				RectangleF rectangleF2 = new RectangleF(RoatePoint.X - sizeF.Width / 2f, RoatePoint.Y - sizeF.Height / 2f, sizeF.Width, sizeF.Height);
				g.FillRectangle(Brushes.White, rectangleF2.X, rectangleF2.Y, rectangleF2.Width, rectangleF2.Height);
				g.DrawRectangle(new Pen(Brushes.Red, 1f / base.Zoom), rectangleF2.X, rectangleF2.Y, rectangleF2.Width, rectangleF2.Height);
				g.DrawString(NoticeString, new Font(StringTable.GetString(15806), 9f / base.Zoom), Brushes.Blue, rectangleF2, stringFormat);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SetRectangle(float X, float Y, float Width, float Height)
		{
			rectangle.X = X;
			rectangle.Y = Y;
			rectangle.Width = Width;
			rectangle.Height = Height;
			// Both ratios are updated on every resize. MoveHandleTo keeps sizes above minWidth and
			// minHeight, so neither divisor is zero from that path.
			WHRate = Width / Height;
			HWRate = Height / Width;
			UpdateGeometry();
		}

		public override int HandleCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return handleCount;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				handleCount = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override PointF GetHandle(int HandleNumber)
		{
			// Handle positions come from the unrotated rectangle rounded to integers, unlike
			// handleRectangles, which is rotated.
			Rectangle rectangle = Rectangle.Round(this.rectangle);
			int Cx = rectangle.Left + rectangle.Width / 2;
			int Cy = rectangle.Top + rectangle.Height / 2;
			int num = rectangle.X;
			int num2 = rectangle.Y;
			// Handle numbers run from 1 to 8; 1 and any unlisted number fall through to the
			// top-left corner.
			switch (HandleNumber)
			{
			case 2:
				num = Cx;
				break;
			case 3:
				num = rectangle.Right;
				break;
			case 4:
				num2 = Cy;
				break;
			case 5:
				num = rectangle.Right;
				num2 = Cy;
				break;
			case 6:
				num2 = rectangle.Bottom;
				break;
			case 7:
				num = Cx;
				num2 = rectangle.Bottom;
				break;
			case 8:
				num = rectangle.Right;
				num2 = rectangle.Bottom;
				break;
			}
			return new Point(num, num2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override RectangleF GetHandleRectangle(int HandleNumber, bool IsDrawing = false)
		{
			// HandleNumber is 1-based and indexes the rotated squares from the last rebuild; any
			// value outside 1 to 8 throws.
			return handleRectangles[HandleNumber - 1];
		}

		/// <summary>
		/// Returns the handle number from 1 to 8, 0 for a hit on the body, or -1 for a miss.
		/// Handles are tested first and only on a selected, resizable, unlocked item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int HitTest(PointF PT)
		{
			hitResult = -1;
			if (base.Selected && CanChangeSize && !Locked)
			{
				for (int i = 1; i <= HandleCount; i++)
				{
					if (IsMutliLine || TextAutoSize)
					{
						if ((i == 4 || i == 5) && GetHandleRectangle(i).Contains(PT))
						{
							return i;
						}
						continue;
					}
					if (LockWH)
					{
						switch (i)
						{
						case 1:
						case 3:
						case 6:
						case 8:
							if (GetHandleRectangle(i).Contains(PT))
							{
								return i;
							}
							break;
						}
					}
					else if (GetHandleRectangle(i).Contains(PT))
					{
						return i;
					}
				}
			}
			// Filled items, or those with hitSelected set, test the path interior. After Draw has
			// widened an unfilled body, this test only meets its border band.
			if (hitSelected || FillColor != Color.Transparent)
			{
				if (bodyPath.IsVisible(PT))
				{
					hitResult = 0;
				}
			}
			else
			{
				if (bodyPath == null)
				{
					return -1;
				}
				Region region = new Region(bodyPath);
				if (region.IsVisible(PT))
				{
					return 0;
				}
			}
			return hitResult;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool PointInObject(PointF point)
		{
			// Tests the unrotated rectangle, so a rotated item's corners can fall outside this
			// check.
			return rectangle.Contains(point);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Normalize()
		{
			hitResult = -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Cursor GetHandleCursor(int HandleNumber)
		{
			Cursor result = Cursors.Default;
			switch (HandleNumber)
			{
			case 1:
				result = Cursors.SizeNWSE;
				break;
			case 2:
				result = Cursors.SizeNS;
				break;
			case 3:
				result = Cursors.SizeNESW;
				break;
			case 4:
				result = Cursors.SizeWE;
				break;
			case 5:
				result = Cursors.SizeWE;
				break;
			case 6:
				result = Cursors.SizeNESW;
				break;
			case 7:
				result = Cursors.SizeNS;
				break;
			case 8:
				result = Cursors.SizeNWSE;
				break;
			}
			// Above 20 degrees the directional arrows no longer fit the rotated edges, so a cross
			// is used; negative angles keep the arrows.
			if (RoateAngle > 20)
			{
				result = Cursors.Cross;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void MoveHandleTo(PointF point, int HandleNumber)
		{
			float left = rectangle.Left;
			float right = rectangle.Right;
			float top = rectangle.Top;
			float bottom = rectangle.Bottom;
			float num = rectangle.Width;
			float num2 = rectangle.Height;
			// Each dragged edge moves only if the result stays wider or taller than the minimum.
			// With right at 100, dragging handle 1 to x=97 leaves 3, which is not more than 4, so
			// left stays put.
			switch (HandleNumber)
			{
			case 1:
				if ((float)minWidth < right - point.X)
				{
					left = point.X;
				}
				if ((float)minHeight < bottom - point.Y)
				{
					top = point.Y;
				}
				break;
			case 2:
				if ((float)minHeight < bottom - point.Y)
				{
					top = point.Y;
				}
				break;
			case 3:
				if ((float)minWidth < point.X - left)
				{
					right = point.X;
				}
				if ((float)minHeight < bottom - point.Y)
				{
					top = point.Y;
				}
				break;
			case 4:
				if ((float)minWidth < right - point.X)
				{
					left = point.X;
				}
				break;
			case 5:
				if ((float)minWidth < point.X - left)
				{
					right = point.X;
				}
				break;
			case 6:
				if ((float)minWidth < right - point.X)
				{
					left = point.X;
				}
				if ((float)minHeight < point.Y - top)
				{
					bottom = point.Y;
				}
				break;
			case 7:
				if ((float)minHeight < point.Y - top)
				{
					bottom = point.Y;
				}
				break;
			case 8:
				if ((float)minWidth < point.X - left)
				{
					right = point.X;
				}
				if ((float)minHeight < point.Y - top)
				{
					bottom = point.Y;
				}
				break;
			}
			float num3 = right - left;
			float num4 = bottom - top;
			// The aspect ratio is kept by deriving height from width. With WHRate 2 and new width
			// 60, height is 30, and handle 1 with right 100 and bottom 50 becomes left 40, top 20.
			// Handles 1 and 3 keep the bottom edge fixed.
			if (LockWH)
			{
				num3 = ((!((float)minWidth < num3)) ? num : num3);
				num4 = (right - left) / WHRate;
				if (HandleNumber == 1)
				{
					left = rectangle.Right - num3;
					top = rectangle.Bottom - num4;
				}
				if (HandleNumber == 3)
				{
					top = rectangle.Bottom - num4;
				}
				SetRectangle(left, top, num3, num4);
			}
			else
			{
				SetRectangle(left, top, num3, num4);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IntersectsWith(Rectangle rect)
		{
			// True only when rect fully contains the unrotated item rounded to integers; a partial
			// overlap returns false.
			return rect.Contains(Rectangle.Round(rectangle));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Move(float DX, float DY)
		{
			// Once any rotated handle lies left of or above the origin, only moves with both
			// deltas non-negative are allowed. The handle points are from the last rebuild, not
			// updated by this move.
			if (!HasNegativePoint() || (DY >= 0f && DX >= 0f))
			{
				rectangle.X += DX;
				rectangle.Y += DY;
				// Moving the pivot by the same delta keeps the rotation centre fixed relative to
				// the shape.
				MoveRotatePoint(DX, DY);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HasNegativePoint()
		{
			bool result = false;
			PointF[] pathPoints = handlePointsPath.PathPoints;
			foreach (PointF pointF in pathPoints)
			{
				if (pointF.X < 0f || pointF.Y < 0f)
				{
					result = true;
					break;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Rectangle NormalizeRectangle(int x0, int y0, int x1, int y1)
		{
			// Swaps coordinates so width and height come out non-negative: (10,5)-(2,8) becomes x
			// 2, y 5, width 8, height 3.
			if (x1 < x0)
			{
				int num = x1;
				x1 = x0;
				x0 = num;
			}
			if (y1 < y0)
			{
				int num = y1;
				y1 = y0;
				y0 = num;
			}
			return new Rectangle(x0, y0, x1 - x0, y1 - y0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Rectangle RectangleFromPoints(Point p0, Point p1)
		{
			return NormalizeRectangle(p0.X, p0.Y, p1.X, p1.Y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Rectangle NormalizeRect(Rectangle rect)
		{
			return NormalizeRectangle(rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnMouseDoubleClick(object Sender, MouseEventArgs e)
		{
			RectangleSettingsForm settingsForm = new RectangleSettingsForm();
			settingsForm.RectangleInstance = this;
			// A history snapshot is taken only when the dialog returns OK and the sender is a
			// Designer.
			if (settingsForm.ShowDialog() == DialogResult.OK && Sender != null)
			{
				Designer designer = Sender as Designer;
				if (designer != null)
				{
					designer.SaveHistorySnapshot();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Writes ten named values; the serialization constructor reads back the same names in
			// the same order.
			info.AddValue(StringTable.GetString(26684), rectangle);
			info.AddValue(StringTable.GetString(42892), base.LineWidth);
			info.AddValue(StringTable.GetString(27256), base.LineColor);
			info.AddValue(StringTable.GetString(42912), base.FillColor);
			info.AddValue(StringTable.GetString(43056), Radius);
			info.AddValue(StringTable.GetString(16048), base.CopyToPrinter);
			info.AddValue(StringTable.GetString(16074), base.Locked);
			info.AddValue(StringTable.GetString(43072), base.RoateAngle);
			info.AddValue(StringTable.GetString(43096), base.RoatePoint);
			info.AddValue(StringTable.GetString(43120), TextAutoSize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RotatedRoundRectangle(SerializationInfo info, StreamingContext context)
			: this()
		{
			// Chains to the default constructor first for a new ObjectId and default type, then
			// replaces the state and rebuilds the paths.
			rectangle = (RectangleF)info.GetValue(StringTable.GetString(26684), typeof(RectangleF));
			base.LineWidth = info.GetSingle(StringTable.GetString(42892));
			base.LineColor = (Color)info.GetValue(StringTable.GetString(27256), typeof(Color));
			base.FillColor = (Color)info.GetValue(StringTable.GetString(42912), typeof(Color));
			Radius = info.GetInt32(StringTable.GetString(43056));
			base.CopyToPrinter = info.GetBoolean(StringTable.GetString(16048));
			base.Locked = info.GetBoolean(StringTable.GetString(16074));
			base.RoateAngle = info.GetInt32(StringTable.GetString(43072));
			base.RoatePoint = (PointF)info.GetValue(StringTable.GetString(43096), typeof(PointF));
			TextAutoSize = info.GetBoolean(StringTable.GetString(43120));
			UpdateGeometry();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetXml()
		{
			// This template formats each property line below from a name and a value. The first
			// and last lines wrap the block with TypeName, and the base item's XML goes inside it.
			string text = StringTable.GetString(4800);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine(string.Format(StringTable.GetString(16464), TypeName));
			stringBuilder.AppendLine(base.GetXml());
			stringBuilder.AppendLine(string.Format(text, StringTable.GetString(43148), XmlValueConverter.RectangleFToString(rectangle)));
			stringBuilder.AppendLine(string.Format(text, StringTable.GetString(43004), base.LineWidth));
			// Colours are written as signed ARGB integers, which the XML constructor reads back
			// with int.Parse.
			stringBuilder.AppendLine(string.Format(text, StringTable.GetString(27256), base.LineColor.ToArgb()));
			stringBuilder.AppendLine(string.Format(text, StringTable.GetString(16478), base.CopyToPrinter));
			stringBuilder.AppendLine(string.Format(text, StringTable.GetString(42912), base.FillColor.ToArgb()));
			stringBuilder.AppendLine(string.Format(text, StringTable.GetString(16074), base.Locked));
			stringBuilder.AppendLine(string.Format(text, StringTable.GetString(43056), Radius));
			stringBuilder.AppendLine(string.Format(text, StringTable.GetString(43072), base.RoateAngle));
			stringBuilder.AppendLine(string.Format(text, StringTable.GetString(43096), XmlValueConverter.PointFToString(base.RoatePoint)));
			// The TextAutoSize element is written before the closing element; the XML constructor
			// treats it as optional and keeps the default of false when it is absent.
			stringBuilder.AppendLine(string.Format(text, StringTable.GetString(43120), TextAutoSize));
			stringBuilder.AppendLine(string.Format(StringTable.GetString(16508), TypeName));
			return stringBuilder.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RotatedRoundRectangle(XmlNode e)
			: this()
		{
			// Every element except TextAutoSize is required here; a missing one makes
			// SelectSingleNode return null, and reading InnerText then throws.
			rectangle = XmlValueConverter.ParseRectangleF(e.SelectSingleNode(StringTable.GetString(43148)).InnerText);
			base.LineWidth = float.Parse(e.SelectSingleNode(StringTable.GetString(43004)).InnerText);
			base.LineColor = Color.FromArgb(int.Parse(e.SelectSingleNode(StringTable.GetString(27256)).InnerText));
			base.CopyToPrinter = bool.Parse(e.SelectSingleNode(StringTable.GetString(16478)).InnerText);
			base.FillColor = Color.FromArgb(int.Parse(e.SelectSingleNode(StringTable.GetString(42912)).InnerText));
			// This value equals Color.Transparent.ToArgb(). Color.FromArgb gives a colour that
			// still compares unequal to the named Transparent, so it is replaced, and the `!=
			// Color.Transparent` checks in Draw and HitTest then treat it as unfilled.
			if (FillColor.ToArgb() == 16777215)
			{
				base.FillColor = Color.Transparent;
			}
			base.Locked = bool.Parse(e.SelectSingleNode(StringTable.GetString(16074)).InnerText);
			Radius = float.Parse(e.SelectSingleNode(StringTable.GetString(43056)).InnerText);
			base.RoateAngle = int.Parse(e.SelectSingleNode(StringTable.GetString(43072)).InnerText);
			base.RoatePoint = XmlValueConverter.ParsePointF(e.SelectSingleNode(StringTable.GetString(43096)).InnerText);
			if (e.SelectSingleNode(StringTable.GetString(43120)) != null)
			{
				TextAutoSize = bool.Parse(e.SelectSingleNode(StringTable.GetString(43120)).InnerText);
			}
			// SetValue receives the whole node last, after the properties above are set. Unlike
			// the binary constructor, this one does not call UpdateGeometry.
			SetValue(e);
		}
	}
}
