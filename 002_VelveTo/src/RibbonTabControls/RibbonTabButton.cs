/*
 * Draws a ribbon-style tab button, hit-tests it and raises its clicks, for an owning control that
 * supplies pointer positions and a Graphics. The owner should call UpdateHover with the pointer
 * position before HandleMouseClick, because the click logic reads the hover flags that UpdateHover
 * leaves rather than testing a point itself. Paint clips to the bound and draws a tab whose
 * outline follows TabButtonStyle, a gradient plain button, or nothing, depending on IsTabButton
 * and the style. Clicks on the body and on the optional close glyph go to two separate handler
 * chains held in private delegate fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using VelveTo.Controls;
using Resources2;

namespace RibbonTabControls;

internal class RibbonTabButton
{
	/// <summary>
	/// The bound is fixed here: ButtonBound has no setter and buttonBound is not assigned anywhere
	/// else, so a moved or resized button needs a new instance.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public RibbonTabButton(Rectangle bound)
	{
		this.buttonBound = bound;
	}

	/// <summary>
	/// Adds without a lock: it combines the handler into the chain it last read and publishes the
	/// result only if the field still holds that chain. If another thread replaced the field first,
	/// CompareExchange returns the newer chain and the loop retries from it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void AddClick(EventHandler handler)
	{
		EventHandler eventHandler = clickHandler;
		EventHandler eventHandler2;
		while (true)
		{
			eventHandler2 = eventHandler;
			EventHandler value2 = (EventHandler)global::System.Delegate.Combine(eventHandler2, handler);
			eventHandler = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref clickHandler, value2, eventHandler2);
			if (eventHandler == eventHandler2)
			{
				break;
			}
		}
	}

	/// <summary>
	/// Same retry loop as AddClick, using Delegate.Remove, which drops the last matching entry.
	/// Removing a handler that is absent leaves the chain as it was, and removing the only handler
	/// sets the field to null, which HandleMouseClick checks before invoking.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RemoveClick(EventHandler handler)
	{
		EventHandler eventHandler = clickHandler;
		EventHandler eventHandler2;
		while (true)
		{
			eventHandler2 = eventHandler;
			EventHandler value2 = (EventHandler)global::System.Delegate.Remove(eventHandler2, handler);
			eventHandler = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref clickHandler, value2, eventHandler2);
			if (eventHandler == eventHandler2)
			{
				break;
			}
		}
	}

	/// <summary>
	/// Same pattern as AddClick, but on the close-glyph chain, which is kept separate from the
	/// body-click chain.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void AddCloseClick(EventHandler handler)
	{
		EventHandler eventHandler = closeClickHandler;
		EventHandler eventHandler2;
		while (true)
		{
			eventHandler2 = eventHandler;
			EventHandler value2 = (EventHandler)global::System.Delegate.Combine(eventHandler2, handler);
			eventHandler = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref closeClickHandler, value2, eventHandler2);
			if (eventHandler == eventHandler2)
			{
				break;
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RemoveCloseClick(EventHandler handler)
	{
		EventHandler eventHandler = closeClickHandler;
		EventHandler eventHandler2;
		while (true)
		{
			eventHandler2 = eventHandler;
			EventHandler value2 = (EventHandler)global::System.Delegate.Remove(eventHandler2, handler);
			eventHandler = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref closeClickHandler, value2, eventHandler2);
			if (eventHandler == eventHandler2)
			{
				break;
			}
		}
	}

	/// <summary>
	/// A switch button is never marked selected by a click, and PaintTabButton draws it as flat
	/// 9-point text, with a SkyBlue box only while it is enabled and hovered.
	/// </summary>
	public bool IsSwitchButton
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return isSwitchButton;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			isSwitchButton = value;
		}
	}

	/// <summary>
	/// Read only on the enabled, non-switch tab path of PaintTabButton, where it appends a
	/// string-table suffix to the caption.
	/// </summary>
	public bool ShowStart
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return showStart;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			showStart = value;
		}
	}

	/// <summary>
	/// The attribute only informs designers, and the real default comes from the field initializer.
	/// When false, the glyph is still drawn, in gray, but clicks on it raise nothing and no hover
	/// box is painted.
	/// </summary>
	[DefaultValue(true)]
	public bool CloseButtonEnable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return closeButtonEnable;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			closeButtonEnable = value;
		}
	}

	public string ID
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return id;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			id = value;
		}
	}

	/// <summary>
	/// UpdateHover normally writes this, and a value set from outside lasts only until the next
	/// UpdateHover call.
	/// </summary>
	public bool IsCloseHover
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return isCloseHover;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			isCloseHover = value;
		}
	}

	/// <summary>
	/// Controls three things: whether the glyph is drawn, whether the caption area shrinks by 17
	/// pixels, and whether CloseButtonBound returns a real rectangle.
	/// </summary>
	public bool ShowCloseButton
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return showCloseButton;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			showCloseButton = value;
		}
	}

	public bool IsTabButton
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return isTabButton;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			isTabButton = value;
		}
	}

	/// <summary>
	/// HandleMouseClick sets this to true for non-switch buttons, but nothing in this class clears
	/// it, so deselecting other buttons is left to callers.
	/// </summary>
	public bool IsSelected
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return isSelected;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			isSelected = value;
		}
	}

	public bool IsHover
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return isHover;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			isHover = value;
		}
	}

	/// <summary>
	/// Picks the outline in CreateTabPath and the gradient direction in PaintTabButton. For buttons
	/// with IsTabButton false, only Bottom gets painted at all.
	/// </summary>
	public RibbonTabPageDockStyle TabButtonStyle
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tabButtonStyle;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			tabButtonStyle = value;
		}
	}

	public string Text
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return text;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			text = value;
		}
	}

	/// <summary>
	/// The setter stores the caller's Font reference, so the button and the caller share the same
	/// object.
	/// </summary>
	public Font TextFont
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return textFont;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			textFont = value;
		}
	}

	public bool Enable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return enable;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			enable = value;
		}
	}

	public Rectangle ButtonBound
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return buttonBound;
		}
	}

	/// <summary>
	/// Returns an empty rectangle while the glyph is hidden, so hit tests against this property
	/// fail. UpdateHover calls GetCloseButtonRectangle directly, so IsCloseHover can be true even
	/// when the glyph is hidden, and HandleMouseClick therefore also checks showCloseButton.
	/// </summary>
	public Rectangle CloseButtonBound
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (showCloseButton)
			{
				return GetCloseButtonRectangle();
			}
			return default(Rectangle);
		}
	}

	/// <summary>
	/// Both flags are computed on their own, and the glyph lies inside the bound, so they are
	/// usually true together. Example: bound (0,0,100,30) and point (90,15) give isHover true and
	/// isCloseHover true, while point (50,15) gives only isHover.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void UpdateHover(Point point)
	{
		if (buttonBound.Contains(point))
		{
			isHover = true;
		}
		else
		{
			isHover = false;
		}
		if (GetCloseButtonRectangle().Contains(point))
		{
			isCloseHover = true;
			return;
		}
		isCloseHover = false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private Rectangle GetCloseButtonRectangle()
	{
		// The close glyph is a 14x14 square inset 3 pixels from the right edge and centred
		// vertically within the bound; with a bound of Y=0,
		// Height=30, Right=100 it spans X 83..97, Y 8..22.
		return new Rectangle(buttonBound.Right - 14 - 3, buttonBound.Y + buttonBound.Height / 2 - 7, 14, 14);
	}

	/// <summary>
	/// The result depends on the hover flags from the last UpdateHover call. A click on the glyph
	/// of an enabled button raises the body handler first and then the close handler, because
	/// isHover is also true there. Selection is set before the body handler runs, so the handler
	/// sees IsSelected as true. Both handlers receive null for the event args.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void HandleMouseClick(Point point)
	{
		if (isHover && enable)
		{
			if (!IsSwitchButton)
			{
				isSelected = true;
			}
			if (clickHandler != null)
			{
				clickHandler(this, null);
			}
		}
		if (showCloseButton && CloseButtonEnable && IsCloseHover && closeClickHandler != null)
		{
			closeClickHandler(this, null);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Paint(Graphics graphics)
	{
		// The clip is one pixel wider and taller than the bound because the path edges lie on
		// Right and Bottom, and the pen's pixels there would otherwise be clipped away.
		Rectangle rect = new Rectangle(buttonBound.X, buttonBound.Y, buttonBound.Width + 1, buttonBound.Height + 1);
		graphics.SetClip(rect);
		if (isTabButton)
		{
			PaintTabButton(graphics);
		}
		else if (tabButtonStyle == RibbonTabPageDockStyle.Bottom)
		{
			PaintPlainButton(graphics);
		}
		// ResetClip clears the clip completely; it does not restore any clip the caller had set
		// before Paint.
		graphics.ResetClip();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void PaintPlainButton(Graphics graphics)
	{
		// A four-stop vertical blend: a lighter top, a darker band from 20% to 80% of the height,
		// and a slightly lighter bottom. InterpolationColors replaces the Blue and Transparent
		// colors passed to the brush constructor.
		using (GraphicsPath path = CreateTabPath(buttonBound, 3))
		{
			ColorBlend colorBlend = new ColorBlend();
			Color[] colors = new Color[]
			{
				Color.FromArgb(67, 134, 228),
				Color.FromArgb(43, 98, 180),
				Color.FromArgb(43, 98, 180),
				Color.FromArgb(51, 124, 217)
			};
			float[] positions = new float[]
			{
				0f,
				0.2f,
				0.8f,
				1f
			};
			colorBlend.Colors = colors;
			colorBlend.Positions = positions;
			LinearGradientBrush brush = new LinearGradientBrush(buttonBound, Color.Blue, Color.Transparent, LinearGradientMode.Vertical)
			{
				InterpolationColors = colorBlend
			};
			graphics.FillPath(brush, path);
			if (isHover)
			{
				using (GraphicsPath graphicsPath = new GraphicsPath())
				{
					// The glow ellipse is centred low on the button and its X starts at -5 rather
					// than at buttonBound.X. With Width 100 and Height 30 it spans (-5,5) to
					// (106,46), and the clip keeps only the part inside the bound. Its colour
					// fades from opaque at the centre to transparent at the edge.
					graphicsPath.AddEllipse(-5, buttonBound.Height / 2 - 10, buttonBound.Width + 11, buttonBound.Height + 11);
					using (PathGradientBrush pathGradientBrush = new PathGradientBrush(graphicsPath))
					{
						pathGradientBrush.CenterColor = Color.FromArgb(255, 141, 189, 255);
						pathGradientBrush.SurroundColors = new Color[]
						{
							Color.FromArgb(0, 141, 189, 255)
						};
						graphics.FillPath(pathGradientBrush, graphicsPath);
					}
				}
			}
			using (Pen pen = new Pen(Color.DarkBlue))
			{
				graphics.DrawPath(pen, path);
			}
		}
		using (StringFormat stringFormat = new StringFormat())
		{
			stringFormat.LineAlignment = StringAlignment.Center;
			stringFormat.Alignment = StringAlignment.Center;
			graphics.DrawString(text, textFont, new SolidBrush(Color.White), new RectangleF((float)buttonBound.X, (float)buttonBound.Y, (float)buttonBound.Width, (float)buttonBound.Height), stringFormat);
		}
	}

	/// <summary>
	/// Has three branches: an enabled non-switch tab with a shaped fill, a switch button drawn as
	/// flat text, and a disabled non-switch tab drawn only as text in disabledTextColor.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void PaintTabButton(Graphics graphics)
	{
		if (enable && !isSwitchButton)
		{
			if (isSelected || isHover)
			{
				// Selection wins over hover: hoverColor is used only for a hovered tab that is not
				// selected.
				Color color = selectedColor;
				GraphicsPath graphicsPath = CreateTabPath(buttonBound, 3);
				if (!isSelected && isHover)
				{
					color = hoverColor;
				}
				float[] array2 = new float[]
				{
					0f,
					0.2f,
					0.4f,
					1f
				};
				Blend blend = new Blend(array2.Length);
				blend.Positions = array2;
				Color endColor = gradientEndColor;
				Color color2;
				if (TabButtonStyle == RibbonTabPageDockStyle.Bottom)
				{
					// The gradient rectangle begins 15 pixels above the bound, so the fill starts
					// partway into the blend. With Y=0 and Height=30 the brush covers Y from -15
					// to 30.
					LinearGradientBrush linearGradientBrush = new LinearGradientBrush(new Rectangle(buttonBound.X, buttonBound.Y - 15, buttonBound.Width, buttonBound.Height + 15), color, endColor, LinearGradientMode.Vertical);
					linearGradientBrush.Blend = blend;
					graphics.FillPath(linearGradientBrush, graphicsPath);
					// The SkyBlue hover box behind the close glyph is drawn only for the Bottom
					// style.
					if (showCloseButton && isCloseHover && CloseButtonEnable)
					{
						graphics.FillRectangle(Brushes.SkyBlue, CloseButtonBound);
						graphics.DrawRectangle(Pens.DarkBlue, CloseButtonBound);
					}
				}
				else if (TabButtonStyle == RibbonTabPageDockStyle.Left)
				{
					// For Left, the horizontal gradient starts 20 pixels left of the bound.
					LinearGradientBrush linearGradientBrush2 = new LinearGradientBrush(new Rectangle(buttonBound.X - 20, buttonBound.Y, buttonBound.Width + 20, buttonBound.Height), color, endColor, LinearGradientMode.Horizontal);
					linearGradientBrush2.Blend = blend;
					graphics.FillPath(linearGradientBrush2, graphicsPath);
				}
				else if (TabButtonStyle == RibbonTabPageDockStyle.Right)
				{
					// For Right, the blend positions and the start and end colors are reversed
					// compared with the other two styles.
					array2 = new float[]
					{
						1f,
						0.4f,
						0.2f,
						0f
					};
					blend.Positions = array2;
					LinearGradientBrush linearGradientBrush3 = new LinearGradientBrush(new Rectangle(buttonBound.X, buttonBound.Y - 15, buttonBound.Width + 30, buttonBound.Height), endColor, color, LinearGradientMode.Horizontal);
					linearGradientBrush3.Blend = blend;
					graphics.FillPath(linearGradientBrush3, graphicsPath);
				}
				// This colour is used for the one-pixel outline stroked along the tab path.
				color2 = Color.FromArgb(157, 183, 217);
				graphics.FillPath(new SolidBrush(endColor), graphicsPath);
				graphics.DrawPath(new Pen(color2, 1f), graphicsPath);
			}
			using (StringFormat stringFormat = new StringFormat())
			{
				stringFormat.LineAlignment = StringAlignment.Center;
				stringFormat.Alignment = StringAlignment.Center;
				string caption = text;
				if (showStart)
				{
					caption += StringTable.gAxz2GG121(6206);
				}
				if (showCloseButton)
				{
					// The caption area loses the glyph's 14 pixels plus its 3-pixel inset, so the
					// text centres to the left of the glyph. A width of 100 leaves 83.
					graphics.DrawString(caption, textFont, new SolidBrush(Color.DarkBlue), new Rectangle(buttonBound.X, buttonBound.Y, buttonBound.Width - 14 - 3, buttonBound.Height), stringFormat);
					// These settings stay on the caller's Graphics after Paint returns, because
					// Paint's ResetClip resets only the clip.
					graphics.SmoothingMode = SmoothingMode.AntiAlias;
					graphics.TextRenderingHint = global::System.Drawing.Text.TextRenderingHint.SystemDefault;
					if (CloseButtonEnable)
					{
						// The glyph text is drawn at the glyph rectangle's X and 2 pixels above
						// its Y, in dark blue when the close button is enabled and in gray
						// otherwise.
						graphics.DrawString(StringTable.gAxz2GG121(19690), new Font(StringTable.gAxz2GG121(37742), 8f, FontStyle.Regular), Brushes.DarkBlue, (float)CloseButtonBound.X, (float)(CloseButtonBound.Y - 2));
						return;
					}
					graphics.DrawString(StringTable.gAxz2GG121(19690), new Font(StringTable.gAxz2GG121(37742), 8f, FontStyle.Regular), Brushes.Gray, (float)CloseButtonBound.X, (float)(CloseButtonBound.Y - 2));
					return;
				}
				else
				{
					graphics.DrawString(caption, textFont, new SolidBrush(Color.DarkBlue), new Rectangle(buttonBound.X, buttonBound.Y, buttonBound.Width, buttonBound.Height), stringFormat);
				}
				return;
			}
		}
		// Reached for any switch button, and for a non-switch tab only when it is disabled.
		if (isSwitchButton)
		{
			using (StringFormat stringFormat2 = new StringFormat())
			{
				stringFormat2.Alignment = StringAlignment.Center;
				stringFormat2.LineAlignment = StringAlignment.Center;
				if (enable)
				{
					if (isHover)
					{
						graphics.FillRectangle(Brushes.SkyBlue, buttonBound);
						graphics.DrawRectangle(Pens.DarkBlue, buttonBound);
						graphics.DrawString(text, new Font(StringTable.gAxz2GG121(37742), 9f, FontStyle.Regular), Brushes.DarkBlue, buttonBound, stringFormat2);
						return;
					}
					graphics.DrawString(text, new Font(StringTable.gAxz2GG121(37742), 9f, FontStyle.Regular), Brushes.DarkBlue, buttonBound, stringFormat2);
					return;
				}
				graphics.DrawString(text, new Font(StringTable.gAxz2GG121(37742), 9f, FontStyle.Regular), Brushes.Gray, buttonBound, stringFormat2);
				return;
			}
		}
		// Reached only for a disabled non-switch tab, which gets centred text and no fill.
		using (StringFormat stringFormat3 = new StringFormat())
		{
			stringFormat3.LineAlignment = StringAlignment.Center;
			stringFormat3.Alignment = StringAlignment.Center;
			graphics.DrawString(text, textFont, new SolidBrush(disabledTextColor), new RectangleF((float)buttonBound.X, (float)buttonBound.Y, (float)buttonBound.Width, (float)buttonBound.Height), stringFormat3);
		}
	}

	/// <summary>
	/// Builds an open outline and leaves one side without an edge; FillPath closes it implicitly.
	/// num is the corner arc's diameter. PaintPlainButton disposes the returned path through its
	/// using block.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private GraphicsPath CreateTabPath(Rectangle bounds, int radius)
	{
		GraphicsPath graphicsPath = new GraphicsPath();
		int left = bounds.Left;
		int top = bounds.Top;
		int width = bounds.Width;
		int height = bounds.Height;
		int right = bounds.Right;
		int bottom = bounds.Bottom;
		int num = radius << 1;
		switch (TabButtonStyle)
		{
		// Goes up the left side, around two rounded top corners and down the right side, leaving
		// the bottom open. For bounds (10,0,80,30) and radius 3 the path runs from (10,30) to
		// (10,3), arcs in box (10,0,6,6), runs from (13,0) to (87,0), arcs in box (84,0,6,6), then
		// runs from (90,3) to (90,30).
		case RibbonTabPageDockStyle.Bottom:
			graphicsPath.AddLine(left, top + height, left, top + radius);
			graphicsPath.AddArc(left, top, num, num, 180f, 90f);
			graphicsPath.AddLine(left + radius, top, left + width - radius, top);
			graphicsPath.AddArc(left + width - num, top, num, num, 270f, 90f);
			graphicsPath.AddLine(left + width, top + radius, left + width, top + height);
			break;
		// Traces the top, left and bottom edges and leaves the right side open.
		case RibbonTabPageDockStyle.Left:
			graphicsPath.AddLine(right, top, radius, top);
			graphicsPath.AddArc(left, top, num, num, 90f, 0f);
			graphicsPath.AddLine(left, top + radius, left, bottom - radius - 1);
			graphicsPath.AddArc(left, bottom - radius, num, num, 90f, 0f);
			graphicsPath.AddLine(radius, bottom - 1, right, bottom - 1);
			break;
		// Traces the top edge, the rounded right corners and the bottom edge at bottom-1, leaving
		// the left side open.
		case RibbonTabPageDockStyle.Right:
			graphicsPath.AddLine(left, top, left + width - radius, top);
			graphicsPath.AddArc(left + width - num, top, num, num, 270f, 90f);
			graphicsPath.AddLine(left + width, top + radius, left + width, bottom - radius - 1);
			graphicsPath.AddArc(left + width - num, bottom - num - 1, num, num, 0f, 90f);
			graphicsPath.AddLine(left + width - radius, bottom - 1, left, bottom - 1);
			break;
		}
		return graphicsPath;
	}

	private bool isSwitchButton;

	private bool isHover;

	private bool isSelected;

	private Rectangle buttonBound;

	private bool showStart;

	private bool showCloseButton;

	private bool isCloseHover;

	/// <summary>
	/// Changed only through AddClick and RemoveClick, and invoked by HandleMouseClick when the body
	/// is hovered and enabled.
	/// </summary>
	private EventHandler clickHandler;

	private EventHandler closeClickHandler;

	private string id;

	/// <summary>
	/// The gradient's starting colour for a selected tab, with hoverColor used instead for a
	/// hovered tab that is not selected.
	/// </summary>
	private Color selectedColor = Color.FromArgb(245, 250, 255);

	private Color hoverColor = Color.FromArgb(209, 241, 225);

	/// <summary>
	/// Used only for the caption of a disabled non-switch tab.
	/// </summary>
	private Color disabledTextColor = Color.FromArgb(193, 193, 196);

	private bool enable = true;

	private Font textFont = new Font(StringTable.gAxz2GG121(15806), 10f);

	private string text = StringTable.gAxz2GG121(45372);

	private bool isTabButton = true;

	private bool closeButtonEnable = true;

	/// <summary>
	/// Unlike the other state this is a public field, and PaintTabButton reads it on each paint as
	/// the gradient's end colour.
	/// </summary>
	public Color gradientEndColor = Color.White;

	/// <summary>
	/// Bottom is the default, and it is the only style that PaintPlainButton's branch and the close
	/// hover box draw for.
	/// </summary>
	private RibbonTabPageDockStyle tabButtonStyle = RibbonTabPageDockStyle.Bottom;
}
