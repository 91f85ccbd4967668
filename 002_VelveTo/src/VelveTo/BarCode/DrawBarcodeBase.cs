    /*
     * Base class for barcode items drawn on a label canvas. It keeps the item's bounding rectangle
     * and its CenterPoint in step, and it handles eight resize handles, hit testing, handle
     * cursors and dragging with a minimum size and an optional locked aspect ratio. HitTest
     * returns a handle number, 0 for the body or -1 for a miss, and GetHandleCursor maps that
     * number to a cursor. MoveHandleTo then moves edges and writes the result through
     * SetRectangle(float…), which also recomputes the center. Move shifts the rectangle and
     * refreshes the center, and GetModuleSize reads the active label configuration to size one bar
     * module for subclasses.
     */
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.ComponentModel;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using VelveTo.Common;
    using VelveTo.DrawItems;
    using Code128Support;
    using Geometry;

    namespace VelveTo.BarCode
    {
        /// <summary>
        /// Shared geometry and editing behaviour for concrete barcode types, which override
        /// CalculateSize and SetDPI to supply their own sizing.
        /// </summary>
        public abstract class DrawBarcodeBase : DrawItemBase
        {
            private PointF _centerPoint;
            private bool _isGS1 = false;

            /// <summary>
            /// 条码中心点
            /// </summary>
            public PointF CenterPoint
            {
                get
                {
                    return _centerPoint;
                }
                set
                {
                    _centerPoint = value;
                }
            }


            /// <summary>
            /// 是否为GS1条码
            /// </summary>
            public bool IsGS1
            {
                get
                {
                    return _isGS1;
                }
                set
                {
                    _isGS1 = value;
                }
            }

            /// <summary>
            /// Protected flag that no code in this class reads or writes; subclasses can use it to
            /// record a GS1 validation problem.
            /// </summary>
            protected bool GS1HasError = false;

            private FormatEntity _textFormat = new FormatEntity();
            [Description("条码文本显示格式，查看详细信息请双击条码，打开属性窗口")]
            [DisplayName("文本格式")]
            public FormatEntity TextFormat
            {
                get
                {
                    return _textFormat;
                }
                set
                {
                    _textFormat = value;
                }
            }
            /// <summary>
            /// Re-declared with new and Browsable(false) so a PropertyGrid omits it; get and set
            /// forward to the base member, so both views share one value.
            /// </summary>
            [Browsable(false)]
            public new int ShowIndex
            {
                get
                {
                    return base.ShowIndex;
                }
                set
                {
                    base.ShowIndex = value;
                }
            }
            [Browsable(false)]
            public new bool IsUserInput
            {
                get
                {
                    return base.IsUserInput;
                }
                set
                {
                    base.IsUserInput = value;
                }
            }

            [Browsable(false)]
            public new string ObjectId
            {
                get
                {
                    return base.ObjectId;
                }
                set
                {
                    base.ObjectId = value;
                }
            }
            public GraphicsPath ObjectPath;

            private bool _limitSize = false;
            public bool LimitSize
            {
                get
                {
                    return _limitSize;
                }
                set
                {
                    _limitSize = value;
                }
            }
            private float _limitWidth = 0;
            public float LimitWidth
            {
                get
                {
                    return _limitWidth;
                }
                set
                {
                    _limitWidth = value;
                }
            }
            /// <summary>
            /// Height-to-width ratio, defaulting to 1; it is not read anywhere in this class.
            /// </summary>
            private float _HWRate = 1;

            [Browsable(false)]
            public float HWRate
            {
                get
                {
                    return _HWRate;
                }
                set
                {
                    _HWRate = value;
                }
            }

            /// <summary>
            /// Width-to-height ratio used by MoveHandleTo when LockWH is set: height = width /
            /// WHRate, so width 200 with WHRate 4 gives height 50. It must stay positive for that
            /// division to give a usable height.
            /// </summary>
            private float _WHRate = 1;
            [Browsable(false)]
            public float WHRate
            {
                get
                {
                    return _WHRate;
                }
                set
                {
                    _WHRate = value;
                }
            }

            /// <summary>
            /// Builds the icon from an embedded resource name through the base helper on every
            /// read; nothing is cached here.
            /// </summary>
            public override Image IconImage
            {
                get
                {
                    return base.GetIconImage("VelveTo.BarCode.Image.barcode.ico");
                }
            }
            private int _radius = 0;
            [DisplayName("圆角半径")]
            public virtual int Radius
            {
                get
                {
                    return _radius;
                }
                set
                {
                    _radius = value;
                }
            }
            /// <summary>
            /// Integer overload that writes the rectangle directly; unlike the float overload
            /// below, it does not refresh CenterPoint.
            /// </summary>
            protected void SetRectangle(int x, int y, int width, int height)
            {
                rectangle.X = (float)x;
                rectangle.Y = (float)y;
                rectangle.Width = (float)width;
                rectangle.Height = (float)height;
            }

            /// <summary>
            /// Minimum distance, in canvas units, that a dragged edge must keep from the opposite
            /// edge in MoveHandleTo, so a resize never collapses or flips the rectangle.
            /// </summary>
            int yOffset = 4;
            int xOffset = 4;

            Matrix transform = new Matrix();

            /// <summary>
            /// Defaults to 8, matching the numbered layout GetHandle understands; HitTest loops
            /// from 1 up to this count.
            /// </summary>
            private int _handleCount = 8;
            public override int HandleCount
            {
                get
                {
                    return _handleCount;
                }
                set
                {
                    _handleCount = value;
                }
            }
            /* 
           选择矩型边框点
                -------
                |1|2|3|
                |4| |5|
                |6|7|8|
                -------
           */
            public override PointF GetHandle(int handleNumber)
            {
                // Starts from the top-left corner (handle 1), and each case overrides only the
                // coordinates that differ. Any number outside 2–8 therefore also yields the
                // top-left. With ItemRectangle (10,20,100,40), handle 7 gives (60,60).
                float x, y;
                float centerX = ItemRectangle.Left + ItemRectangle.Width / 2;
                float centerY = ItemRectangle.Top + ItemRectangle.Height / 2;
                x = ItemRectangle.X;
                y = ItemRectangle.Y;
                switch (handleNumber)
                {
                    case 2:
                        x = centerX;
                        break;
                    case 3:
                        x = ItemRectangle.Right;
                        break;
                    case 4:
                        y = centerY;
                        break;
                    case 5:
                        x = ItemRectangle.Right;
                        y = centerY;
                        break;
                    case 6:
                        y = ItemRectangle.Bottom;
                        break;
                    case 7:
                        x = centerX;
                        y = ItemRectangle.Bottom;
                        break;
                    case 8:
                        x = ItemRectangle.Right;
                        y = ItemRectangle.Bottom;
                        break;
                }
                return new PointF(x, y);
            }

            /// <summary>
            /// Result of the last body test: -1 for a miss, 0 for inside the item. A handle hit is
            /// returned directly without being stored here, and Normalize resets the field to -1.
            /// </summary>
            private int _ctrlPointIndex = -1;
            /// <summary>
            /// 虚函数的实现，如果在手柄的范围内，则返回手柄的序号
            /// </summary>
            /// <param name="p">点坐标</param>
            /// <returns></returns>
            public override int HitTest(PointF p)
            {
                // Reset first so a miss never reports a stale body hit from an earlier call.
                _ctrlPointIndex = -1;
                if (this.Selected && this.CanChangeSize)
                {
                    RectangleF r = new RectangleF();
                    for (int num = 1; num <= HandleCount; num++)
                    {
                        // For the listed types, only the corner handles 1, 3, 6 and 8 are tested,
                        // passing false to GetHandleRectangle. All other types test every handle
                        // and pass true.
                        switch (this.TypeName)
                        {
                            case ObjectType.UPCA:
                            case ObjectType.UPCE:
                            case ObjectType.CTL28:
                            case ObjectType.IATA:
                            case ObjectType.Aztec:
                            case ObjectType.PDF417:
                            case ObjectType.Maxicode:
                                {
                                    if (num == 1 || num == 3 || num == 6 || num == 8)
                                    {
                                        r = this.GetHandleRectangle(num, false);
                                        if (r.Contains(p))
                                        {
                                            return num;
                                        }
                                    }
                                    break;
                                }
                            default:
                                {
                                    r = this.GetHandleRectangle(num, true);
                                    if (r.Contains(p))
                                    {
                                        return num;
                                    }
                                    break;
                                }
                        }
                    }
                }
                // Reached when the item is unselected, cannot be resized, or no handle contained
                // the point. Handles are checked first, so a handle that overlaps the body wins
                // over the body.
                if (this.PointInObject(p))
                {
                    _ctrlPointIndex = 0;
                }
                return _ctrlPointIndex;
            }

            /// <summary>
            /// Tests the raw rectangle field rather than ItemRectangle, which GetHandle and
            /// IntersectsWith use.
            /// </summary>
            protected override bool PointInObject(PointF point)
            {
                return rectangle.Contains(point);
            }
            public override void Normalize()
            {
                _ctrlPointIndex = -1;
            }


            /// <summary>
            /// Corner handles get diagonal cursors (1 and 8 NWSE, 3 and 6 NESW), 2 and 7 get
            /// vertical cursors and 4 and 5 horizontal ones. Any other number, including 0 for the
            /// body, gets the default cursor.
            /// </summary>
            public override Cursor GetHandleCursor(int handleNumber)
            {
                Cursor cursor = Cursors.Default;
                switch (handleNumber)
                {
                    case 1:
                        cursor = Cursors.SizeNWSE;
                        break;
                    case 2:
                        cursor = Cursors.SizeNS;
                        break;
                    case 3:
                        cursor = Cursors.SizeNESW;
                        break;
                    case 4:
                        cursor = Cursors.SizeWE;
                        break;
                    case 5:
                        cursor = Cursors.SizeWE;
                        break;
                    case 6:
                        cursor = Cursors.SizeNESW;
                        break;
                    case 7:
                        cursor = Cursors.SizeNS;
                        break;
                    case 8:
                        cursor = Cursors.SizeNWSE;
                        break;
                }
                return cursor;
            }
            /// <summary>
            /// Each handle moves only its own edges. An edge follows the pointer only while it
            /// stays more than xOffset or yOffset from the opposite edge, otherwise it keeps its
            /// old position. Example: with right = 100 and xOffset 4, dragging handle 1 to X = 97
            /// gives 100 - 97 = 3, which is not greater than 4, so left is unchanged.
            /// </summary>
            public override void MoveHandleTo(PointF point, int handleNumber)
            {
                float left = rectangle.Left;
                float right = rectangle.Right;
                float top = rectangle.Top;
                float bottom = rectangle.Bottom;
                // Original size kept as a fallback width when the locked-ratio branch finds the
                // new span too small.
                float Width = rectangle.Width;
                float Height = rectangle.Height;
                switch (handleNumber)
                {
                    case 1:
                        if (right - point.X > xOffset)
                        {
                            left = point.X;
                        }
                        if (bottom - point.Y > yOffset)
                        {
                            top = point.Y;
                        }
                        break;
                    case 2:
                        if (bottom - point.Y > yOffset)
                        {
                            top = point.Y;
                        }
                        break;
                    case 3:
                        if (point.X - left > xOffset)
                        {
                            right = point.X;
                        }
                        if (bottom - point.Y > yOffset)
                        {
                            top = point.Y;
                        }
                        break;
                    case 4:
                        if (right - point.X > xOffset)
                        {
                            left = point.X;
                        }
                        break;
                    case 5:
                        if (point.X - left > xOffset)
                        {
                            right = point.X;
                        }
                        break;
                    case 6:
                        if (right - point.X > xOffset)
                        {
                            left = point.X;
                        }
                        if (point.Y - top > yOffset)
                        {
                            bottom = point.Y;
                        }
                        break;
                    case 7:
                        if (point.Y - top > yOffset)
                        {
                            bottom = point.Y;
                        }
                        break;
                    case 8:
                        if (point.X - left > xOffset)
                        {
                            right = point.X;
                        }
                        if (point.Y - top > yOffset)
                        {
                            bottom = point.Y;
                        }
                        break;
                }
                float tempW = right - left;
                float tempH = bottom - top;

                // With LockWH set, the vertical drag is ignored and the height comes from the
                // horizontal span (right - left) divided by WHRate. For handles 1 and 3, top is
                // recomputed so the bottom edge stays fixed; for the other handles, top stays and
                // the bottom moves. Example: rectangle (0,0,200,50) with WHRate 4, dragging handle
                // 8 to X = 300 gives width 300 and height 75.
                if (LockWH)
                {
                    tempW = tempW > xOffset ? tempW : Width;
                    tempH = (right - left) / WHRate;
                    if (handleNumber == 1)
                    {
                        // Handle 1 anchors the bottom-right corner, so left and top are measured
                        // back from the old right and bottom edges.
                        left = rectangle.Right - tempW;
                        top = rectangle.Bottom - tempH;
                    }
                    if (handleNumber == 3)
                    {
                        top = rectangle.Bottom - tempH;
                    }
                    this.SetRectangle(left, top, tempW, tempH);
                }
                else
                {
                    this.SetRectangle(left, top, tempW, tempH);
                }
            }
            /// <summary>
            /// Every resize through this overload refreshes CenterPoint, keeping it equal to the
            /// rectangle's middle.
            /// </summary>
            protected void SetRectangle(float left, float top, float Width, float Height)
            {
                rectangle.X = left;
                rectangle.Y = top;
                rectangle.Width = Width;
                rectangle.Height = Height;
                SetBarcodeCenterPoint();
            }

            /// <summary>
            /// Returns true only when r fully contains the rounded item rectangle; partial overlap
            /// returns false.
            /// </summary>
            public override bool IntersectsWith(Rectangle r)
            {
                return r.Contains(Rectangle.Round(ItemRectangle));
            }

            /// <summary>
            /// The move is applied if the new top-left has no negative coordinate, or if both
            /// deltas are non-negative, so an item already at negative coordinates can still move
            /// right or down. Example: X = 2 with dx = -5 would give -3 and is refused. CenterPoint
            /// is recomputed whether or not the move happened.
            /// </summary>
            public override void Move(float dx, float dy)
            {
                //通过检测 dx dy 来控制控件在窗体外不会删除
                if (!IsOutSide(new PointF(rectangle.X + dx, rectangle.Y + dy)) || dy >= 0 && dx >= 0)
                {
                    rectangle.X += dx;
                    rectangle.Y += dy;
                }
                SetBarcodeCenterPoint();
            }
            public void SetBarcodeCenterPoint()
            {
                float x = rectangle.X + rectangle.Width / 2;
                float y = rectangle.Y + rectangle.Height / 2;
                CenterPoint = new PointF(x, y);
            }
            /// <summary>
            /// Checks only for negative X or Y; there is no check against the right or bottom edge
            /// of the canvas.
            /// </summary>
            private bool IsOutSide(PointF p)
            {
                bool ret = false;
                if (p.X < 0 || p.Y < 0)
                {
                    ret = true;
                }
                return ret;
            }
            /// <summary>
            /// Swaps coordinates so the result always has non-negative width and height. Example:
            /// (10,5) to (2,8) becomes X 2, Y 5, width 8, height 3.
            /// </summary>
            public static Rectangle GetNormalizedRectangle(int x1, int y1, int x2, int y2)
            {
                if (x2 < x1)
                {
                    int tmp = x2;
                    x2 = x1;
                    x1 = tmp;
                }
                if (y2 < y1)
                {
                    int tmp = y2;
                    y2 = y1;
                    y1 = tmp;
                }
                return new Rectangle(x1, y1, x2 - x1, y2 - y1);
            }
            public static Rectangle GetNormalizedRectangle(Point p1, Point p2)
            {
                return GetNormalizedRectangle(p1.X, p1.Y, p2.X, p2.Y);
            }
            /// <summary>
            /// Turns a rectangle with negative width or height into an equivalent one with a
            /// positive size.
            /// </summary>
            public static Rectangle GetNormalizedRectangle(Rectangle r)
            {
                return GetNormalizedRectangle(r.X, r.Y, r.X + r.Width, r.Y + r.Height);
            }


            /// <summary>
            /// Display text resolved from the TextValue segments; it changes only through
            /// GetValueText or a direct set, not when TextValue changes.
            /// </summary>
            private string _valueText;
            public virtual string ValueText
            {
                get
                {
                    return _valueText;
                }
                set
                {
                    _valueText = value;
                }
            }
            private List<ValueTextEntity> _textValue = new List<ValueTextEntity>();
            public override List<ValueTextEntity> TextValue
            {
                get
                {
                    return _textValue;
                }

                set
                {
                    this._textValue = value;
                }
            }
            /// <summary>
            /// Rebuilds ValueText from the TextValue segments, the active label configuration's
            /// serial numbers, the bound DataSource row at RowIndex and the DrawToPrinter flag.
            /// Call it after any of these inputs change.
            /// </summary>
            public void GetValueText()
            {
                this.ValueText = LicenseHelper.BuildLabelText(this.TextValue, SystemConfig.ActiveLabelConfig.SerialNos, this.DataSource, RowIndex, DrawToPrinter, false);
            }

            /// <summary>
            /// Index into the active label configuration's MinBarWidthList, used by GetModuleSize;
            /// it defaults to 4.
            /// </summary>
            private int _sizeIndex = 4;
            public int SizeIndex
            {
                get
                {
                    return _sizeIndex;
                }
                set
                {
                    _sizeIndex = value;
                }
            }
            /// <summary>
            /// 标准100%模块大小,以像素为单位
            /// </summary>
            /// <returns></returns>
            protected float GetModuleSize()
            {
                // Equivalent to GetModuleSize(100), the unscaled module size.
                return GetModuleSize(100);
            }
            /// <summary>
            /// 根据比例缩放模块大小
            /// </summary>
            /// <param name="rate">缩放比例</param>
            /// <returns></returns>
            protected float GetModuleSize(int rate)
            {
                // The list entry at SizeIndex is parsed as a float and multiplied by 0.0254 before
                // conversion. An entry of "10" passes 0.254 to MmToPixel together with 3 and the
                // rate. A non-numeric entry makes float.Parse throw, and an index past the list's
                // end throws as well.
                return UnitConverter.MmToPixel(float.Parse(SystemConfig.ActiveLabelConfig.MinBarWidthList[SizeIndex]) * 0.0254f, 3, rate);
            }

            /// <summary>
            /// Default returns an empty Size (0 by 0); concrete barcodes override this to report
            /// their real dimensions.
            /// </summary>
            public virtual Size CalculateSize()
            {
                return new Size();
            }
            public virtual Size CalculateSize(int sizeIndex)
            {
                return new Size();
            }
            /// <summary>
            /// No-op by default; subclasses that depend on output resolution override it.
            /// </summary>
            public virtual void SetDPI(int dpi)
            { }
        }
    }
