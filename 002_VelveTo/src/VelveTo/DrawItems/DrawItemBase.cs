/*
 * Defines the abstract base for every item drawn on a label canvas. It keeps the item's bounds in
 * one RectangleF, plus selection, lock, zoom, rotation and print settings, and lets subclasses
 * supply drawing, hit testing and handle geometry. DrawTracker draws the selection outline and
 * resize handles; it relies on GetHandleRectangle, which relies on the subclass's GetHandle and
 * HandleCount. The Selected and NowSelected setters update each other. Clone makes deep copies by
 * running the whole object graph through BinaryFormatter. GetXml and SetValue write and read two
 * settings, GroupNo and IsBackgroundItem, using the same string-table keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;

namespace VelveTo.DrawItems
{
    /// <summary>
    /// Clone and Clone&lt;T&gt; copy items through BinaryFormatter. Every derived type, and every
    /// object reachable from its fields, must also be marked serializable, because the attribute is
    /// not inherited. Otherwise Serialize throws SerializationException.
    /// </summary>
    [Serializable()]
    public abstract class DrawItemBase : ICloneable, Configuration.ConfigurableBase
    {
        /// <summary>
        /// Paired with nowSelected: the Selected and NowSelected setters update each other, while
        /// DrawTracker reads both to choose between the outline alone, plain handles and green
        /// handles.
        /// </summary>
        private bool selected = false;
        private SmoothingMode drawSmoothingMode;
        private DataTable dataSource = null;
        private int rowIndex;
        private bool locked = false;
        /// <summary>
        /// The single store for position and size. X, Y, Width, Height, Right, Bottom,
        /// ItemRectangle and both SetItemRectangle overloads all read or write this same struct
        /// field.
        /// </summary>
        protected RectangleF rectangle;

        /// <summary>
        /// Handles are numbered from 1 up to HandleCount inclusive. DrawTracker asks
        /// GetHandleRectangle for each number in that range, so a subclass's GetHandle must accept
        /// every value from 1 to HandleCount.
        /// </summary>
        [Browsable(false)]
        public abstract int HandleCount
        {
            get;
            set;
        }
       
        public string GroupNo
        {
            get
            {
                return groupNo;
            }
            set
            {
                string newValue = value;
                groupNo = newValue;
            }
        }
        private bool outOfRange = false;
        private bool isUserInput = false;
        /// <summary>
        /// RevertRotationPoint reads this field directly, not the virtual RoateAngle property, so a
        /// subclass that overrides RoateAngle without setting the base value leaves the reverse
        /// rotation at the stored angle.
        /// </summary>
        private int roateAngle = 0;

        public bool IsBackgroundItem
        {
            get
            {
                return isBackgroundItem;
            }
            set
            {
                bool newValue = value;
                isBackgroundItem = newValue;
            }
        }
        
        /// <summary>
        /// 绕制自身旋转点旋转度数，为正代表顺时针旋转。
        /// </summary>
        public virtual int RoateAngle
        {
            get
            {
                return roateAngle;
            }
            set
            {
                int newValue = value;
                roateAngle = newValue;
            }
        }
        private PointF roatePoint;
        /// <summary>
        /// 绕制自身旋转点
        /// </summary>
        public virtual PointF RoatePoint
        {
            get
            {
                return roatePoint;
            }
            set
            {
                PointF newValue = value;
                roatePoint = newValue;
            }
        }
        
        
        /// <summary>
        /// "只在条形码和文本有效。在作为控件使用时，自动产生数输入文本框时的顺序"
        /// </summary>
        [DisplayName("显示序号")]
        [Description("只在条形码和文本有效。在作为控件使用时，自动产生数输入文本框时的顺序")]
        public int ShowIndex
        {
            get
            {
                return showIndex;
            }
            set
            {
                int newValue = value;
                showIndex = newValue;
            }
        }
        private bool isBackgroundItem = false;
        private bool isShowObjectID = false;
        private string key;
        private bool drawToPrinter = false;
        private ObjectType typeName;
        /// <summary>
        /// Starts null, and nothing in this class fills it, so callers must assign a list before
        /// reading entries from TextValue.
        /// </summary>
        private List<ValueTextEntity> textValue = null;

        [Browsable(false)]
        public bool CanDrawPositionLine
        {
            get
            {
                return canDrawPositionLine;
            }
            set
            {
                bool newValue = value;
                canDrawPositionLine = newValue;
            }
        }
        [Browsable(false)]
        public string Key
        {
            get
            {
                return key;
            }
            set
            {
                string newValue = value;
                key = newValue;
            }
        }
        PrintFont textFont = new PrintFont();
        public PrintFont TextFont
        {
            get
            {
                return textFont;
            }
            set
            {
                PrintFont newValue = value;
                textFont = newValue;
            }
        }
        public bool DrawToPrinter
        {
            get
            {
                return drawToPrinter;
            }
            set
            {
                bool newValue = value;
                drawToPrinter = newValue;
            }
        }
        /// <summary>
        /// "只在条形码和文本有效。在作为控件使用时，是否由用户输入"
        /// </summary>
        [Description("只在条形码和文本有效。在作为控件使用时，是否由用户输入")]
        [DisplayName("用户输入")]
        public bool IsUserInput
        {
            get
            {
                return isUserInput;
            }
            set
            {
                bool newValue = value;
                isUserInput = newValue;
            }
        }

        [Browsable(false)]
        public bool IsShowObjectID
        {
            get
            {
                return isShowObjectID;
            }
            set
            {
                bool newValue = value;
                isShowObjectID = newValue;
            }
        }
        [Browsable(false)]
        public bool OutOfRange
        {
            get
            {
                return outOfRange;
            }
            set
            {
                bool newValue = value;
                outOfRange = newValue;
            }
        }
        /// <summary>
        /// When true, DrawTracker switches to its LockWH branch. For types outside its shape list,
        /// that branch draws only handle 8.
        /// </summary>
        bool lockWH = false;
        bool isReversal = false;
        [Browsable(false)]
        public bool CanChangeSize
        {
            get
            {
                return canChangeSize;
            }
            set
            {
                bool newValue = value;
                canChangeSize = newValue;
            }
        }
        /// <summary>
        /// "只在条形码和文本有效。反白显示文本内容"
        ///
        /// </summary>
        [DisplayName("反白显示")]
        [Description("只在条形码和文本有效。反白显示文本内容")]
        public bool IsReversal
        {
            get
            {
                return isReversal;
            }
            set
            {
                bool newValue = value;
                isReversal = newValue;
            }
        }
        /// <summary>
        /// "只在条形码和文本有效。在作为控件使用时，自动产生数输入文本框时的标题提示"
        /// </summary>
        [Description("只在条形码和文本有效。在作为控件使用时，自动产生数输入文本框时的标题提示")]
        [DisplayName("显示名称")]
        public string ObjectId
        {
            get
            {
                return objectId;
            }
            // The value is upper-cased with the current culture before it is stored. A null value
            // throws NullReferenceException here rather than being stored.
            set
            {
                objectId = value.ToUpper();
            }
        }
        [Browsable(false)]
        public virtual ObjectType TypeName
        {
            get
            {
                return typeName;
            }
            set
            {
                ObjectType newValue = value;
                typeName = newValue;
            }
        }
        /// <summary>
        /// Setting this to true also sets the selected field. Setting Selected to false clears it
        /// again, so once NowSelected has been set true, Selected cannot be false while NowSelected
        /// stays true.
        /// </summary>
        [Browsable(false)]
        public bool NowSelected
        {
            get { return nowSelected; }
            set { nowSelected = value; if (value) { selected = true; } }
        }
        private bool nowSelected = true;
        /// <summary>
        /// Each new instance gets its own GUID string as its display name. A Clone copy is produced
        /// by deserialization, which runs no field initializers, so the copy keeps this same value
        /// and the same Key.
        /// </summary>
        private string objectId = Guid.NewGuid().ToString();
        private bool canChangeSize = true;
        private string groupNo = string.Empty;
        private int showIndex = 1;
        private bool copyToPrinter = true;
        private bool canDrawPositionLine = true;
        /// <summary>
        /// Overwrites a single component of the rectangle and leaves the other three alone. For
        /// example, fac 20 with RectangleValueType.Width changes only the width to 20. A value
        /// outside the four listed cases changes nothing.
        /// </summary>
        public virtual void SetItemRectangle(float fac, RectangleValueType rc)
        {

            switch (rc)
            {
                case RectangleValueType.X:
                    rectangle.X = fac;
                    break;
                case RectangleValueType.Y:
                    rectangle.Y = fac;
                    break;
                case RectangleValueType.Height:
                    rectangle.Height = fac;
                    break;
                case RectangleValueType.Width:
                    rectangle.Width = fac;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Replaces all four components at once. Unlike the X, Y, Width and Height properties, it
        /// writes the field directly without going through any overridden accessor.
        /// </summary>
        public virtual void SetItemRectangle(RectangleF rect)
        {
            this.rectangle = rect;
        }
        /// <summary>
        /// 矩形范围
        /// </summary>

        [Browsable(false)]
        public virtual RectangleF ItemRectangle
        {
            get
            {
                return rectangle;
            }
            set
            {
                RectangleF newValue = value;
                rectangle = newValue;
            }
        }

        /// <summary>
        /// 右下坐标
        /// </summary>
        /// <returns></returns>
        public virtual PointF MaxPoint()
        {
            // Goes through the virtual X, Y, Width and Height properties, so subclass overrides
            // apply here. For a rectangle of (10, 5, 30, 20), the result is (40, 25).
            return new PointF(X + Width, Y + Height);
        }

        /// <summary>
        /// 左上坐标
        /// </summary>
        /// <returns></returns>
        public virtual PointF MinPoint()
        {
            return new PointF(X, Y);
        }
        /// <summary>
        /// X坐标
        /// </summary>
        /// 
        public virtual float X
        {
            get
            {
                return rectangle.X;
            }
            set
            {
                float newValue = value;
                rectangle.X = newValue;
            }
        }
        /// <summary>
        /// Y坐标
        /// </summary>
        /// 
        public virtual float Y
        {
            get
            {
                return rectangle.Y;
            }
            set
            {
                float newValue = value;
                rectangle.Y = newValue;
            }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        public virtual float Width
        {
            set
            {
                float newValue = value;
                rectangle.Width = newValue;
            }
            get
            {
                return rectangle.Width;
            }
        }
        /// <summary>
        /// 高度
        /// </summary>
        public virtual float Height
        {
            set
            {
                float newValue = value;
                rectangle.Height = newValue;
            }
            get
            {
                return rectangle.Height;
            }
        }

        /// <summary>
        /// Reads the stored rectangle directly rather than the virtual X and Width, so it can
        /// differ from MaxPoint().X when a subclass overrides those properties.
        /// </summary>
        public virtual float Right
        {
            get
            {
                return rectangle.Right;
            }
        }

        public virtual float Bottom
        {
            get
            {
                return rectangle.Bottom;
            }
        }
        /// <summary>
        /// 当前Textbox要输出的值
        /// </summary>
        public virtual List<ValueTextEntity> TextValue
        {
            get
            {
                return textValue;
            }
            set
            {
                List<ValueTextEntity> newValue = value;
                textValue = newValue;
            }
        }
        string noticeString = "";
        [Browsable(false)]
        public string NoticeString
        {
            get { return noticeString; }
            set { noticeString = value; }
        }
        /// <summary>
        /// 当前条码对象要显示的缩放大小
        /// </summary>
        [Browsable(false)]
        public virtual float Zoom
        {
            get { return zoom; }
            set { zoom = value; }
        }
        /// <summary>
        /// Defaults to 1. DrawTracker and GetHandleRectangle divide their pen widths, dash lengths
        /// and handle sizes by this value.
        /// </summary>
        float zoom = 1f;


        [Browsable(false)]
        public bool LockWH
        {
            get
            {
                return lockWH;
            }
            set
            {
                bool newValue = value;
                lockWH = newValue;
            }
        }
        /// <summary>
        /// "是不是将对条码图片输出到打印机打印"
        /// </summary>
        [Description("是否将对输出到打印机进行打印")]
        [DisplayName("是否打印")]
        public bool CopyToPrinter
        {
            get
            {
                return copyToPrinter;
            }
            set
            {
                bool newValue = value;
                copyToPrinter = newValue;
            }
        }
        /// <summary>
        /// 当前条码对象被锁定位置.要修改位置，先解除锁定。
        /// </summary>
        [DisplayName("位置锁定")]
        public bool Locked
        {
            get { return locked; }
            set { locked = value; }
        }
        /// <summary>
        /// The result comes entirely from ResourceLoader.HasRows, applied to whatever table
        /// DataSource currently holds.
        /// </summary>
        public bool GetDataSourceIsNotNullOrEmpty
        {
            get
            {
                return ResourceHelpers.ResourceLoader.HasRows(dataSource);
            }
        }
        /// <summary>
        /// 条码文本数据源
        /// </summary>
        [Browsable(false)]
        public DataTable DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }
        /// <summary>
        /// 条码数据源的行
        /// </summary>
        [Browsable(false)]
        public int RowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                int newValue = value;
                rowIndex = newValue;
            }
        }
        /// <summary>
        /// 对像是否被选择
        /// </summary>
        [Browsable(false)]
        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                bool newValue = value;
                selected = newValue;
                // Clearing Selected also clears nowSelected, which keeps the two flags consistent.
                // Setting Selected to true leaves nowSelected unchanged.
                if (!newValue)
                {
                    nowSelected = newValue;
                }
            }
        }
        float lineWidth = 1.0f;
        /// <summary>
        /// 外线宽度
        /// </summary>
        [DisplayName("线条宽度")]
        [Description("设置对像外观线的宽度")]
        public virtual float LineWidth
        {
            get
            {
                return lineWidth;
            }
            set
            {
                float newValue = value;
                lineWidth = newValue;
            }
        }
        Color lineColor = Color.Black;
        /// <summary>
        /// 颜色
        /// </summary>
        [DisplayName("颜色")]
        [Description("设置对像颜色")]
        public virtual Color LineColor
        {
            get
            {
                return lineColor;
            }
            set
            {
                Color newValue = value;
                lineColor = newValue;
            }
        }
        Color fillColor = Color.Transparent;
        /// <summary>
        /// 填充颜色
        /// </summary>
        [DisplayName("填充颜色")]
        [Description("设置对像的填充颜色")]
        public virtual Color FillColor
        {
            get
            {
                return fillColor;
            }
            set
            {
                Color newValue = value;
                fillColor = newValue;
            }
        }

        /// <summary>
        /// 图片文字的条码项目的名称
        /// </summary>
        string itemName = string.Empty;

        /// <summary>
        /// 对象呈现质量
        ///原则上不应该指定反走样
        /// </summary>
        [Browsable(false)]
        [Description("设置对像的呈现质量,如果是条码则不受影响!")]
        [DisplayName("做图质量")]
        public virtual SmoothingMode DrawSmoothingMode
        {
            get
            {
                return drawSmoothingMode;
            }
            set
            {
                SmoothingMode newValue = value;

                // SmoothingMode.Invalid is silently ignored, so the previous mode stays. The field
                // starts at the enum's zero value, SmoothingMode.Default.
                if (newValue != SmoothingMode.Invalid)
                {
                    drawSmoothingMode = newValue;
                }
            }
        }

        Point mouseSelectedPoint;
        public Point MouseSelectedPoint
        {
            get
            {
                return mouseSelectedPoint;
            }
            set
            {
                Point newValue = value;
                mouseSelectedPoint = newValue;
            }
        }

        public virtual void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Resetting to Point.Empty on release means MouseSelectedPoint is non-empty only
            // between a mouse-down and the next mouse-up.
            MouseSelectedPoint = Point.Empty;
        }
        public virtual void OnMouseMove(object sender, MouseEventArgs e)
        {

        }
        public virtual void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Records where the press happened. Subclasses that override these handlers should
            // call the base method to keep that point up to date.
            MouseSelectedPoint = e.Location;
        }
        public virtual void OnMouseClick(object sender, MouseEventArgs e)
        {

        }
        public virtual void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        public virtual void Move(float dx, float dy)
        {
        }

        public virtual void MoveHandleTo(PointF Point, int handle)
        {
        }


        protected Image GetIconImage(string name)
        {
            Image image = ResourceHelpers.ResourceLoader.LoadExecutingImage(name);

            return image;
        }

        public virtual PointF GetHandle(int handle)
        {
            return new PointF(0, 0);
        }

        /// <summary>
        /// Builds the square drawn for one handle, centred on GetHandle(handleNumber) when no
        /// clamping applies. With the base GetHandle, every handle sits at (0, 0).
        /// </summary>
        public virtual RectangleF GetHandleRectangle(int handleNumber, bool Small = false)
        {
            PointF Point = this.GetHandle(handleNumber);

            if (Small)
            {
                // In the small variant the side is 8/Zoom but never below 4. At Zoom 4 the side
                // would be 2, so it is clamped to 4, while the corner is still offset by only 4/4
                // = 1. The square therefore runs from the point minus 1 to the point plus 3.
                float size = 8 / Zoom;
                if (size < 4)
                {
                    size = 4;
                }

                return new RectangleF(Point.X - 4 / Zoom, Point.Y - 4 / Zoom, size, size);
            }
            else
            {
                // The side is 8/Zoom, offset by half of it, so the handle point is the centre. At
                // Zoom 2 this gives a 4 by 4 square whose corner is 2 units up and left of the
                // point.
                return new RectangleF(Point.X - 4 / Zoom, Point.Y - 4 / Zoom, 8 / Zoom, 8 / Zoom);
            }
        }
        /// <summary>
        /// Draws, in order, a lock icon, the selection or out-of-range outline, and then the resize
        /// handles. It returns early when the item is locked or not selected, and it leaves the
        /// Graphics set to SmoothingMode.Default.
        /// </summary>
        public virtual void DrawTracker(Graphics g)
        {
            // A locked item other than a line gets a 16/Zoom white square centred on its
            // rectangle, with the lock image drawn over it. White is used as the colour key, so
            // white pixels in the image become transparent.
            if (Locked && TypeName != ObjectType.Line)
            {
                using (Image image = ResourceHelpers.ResourceLoader.LoadExecutingImage(Resources2.StringTable.GetString(42828)))
                {
                    g.FillRectangle(Brushes.White, Rectangle.Round(new RectangleF(this.ItemRectangle.X + this.ItemRectangle.Width / 2 - 8 / Zoom, this.ItemRectangle.Y + this.ItemRectangle.Height / 2 - 8 / Zoom, 16 / Zoom, 16 / Zoom)));
                    ResourceHelpers.ResourceLoader.DrawImageWithColorKey(g, image, Rectangle.Round(new RectangleF(this.ItemRectangle.X + this.ItemRectangle.Width / 2 - 8 / Zoom, this.ItemRectangle.Y + this.ItemRectangle.Height / 2 - 8 / Zoom, 16 / Zoom, 16 / Zoom)), Color.White);
                }
            }

            // Set after the lock icon and before any outline. It stays in force on the Graphics
            // after this method returns.
            g.SmoothingMode = SmoothingMode.Default;

            // An item that is only out of range still gets the outline, but the early return below
            // skips its handles. When neither flag is set, NoticeString keeps whatever value it
            // had before.
            if ((Selected) || OutOfRange)
            {
                using (Brush brush = new SolidBrush(Color.FromArgb(60, Color.SkyBlue)))
                {
                    Color color = Color.SkyBlue;
                    if (OutOfRange)
                    {
                        color = Color.Red;
                        // The red out-of-range state also stores a notice text. The sky-blue
                        // selected state clears it.
                        this.NoticeString = LabelPrinting5.StringTables.UiText.OutOfRange;
                    }
                    else
                    {
                        this.NoticeString = "";
                    }

                    using (Pen pen = new Pen(color, 1f / Zoom))
                    {
                        pen.DashStyle = DashStyle.Dash;
                        // The pen width and dash lengths are divided by Zoom. At Zoom 2 the pen is
                        // 0.5 wide and each dash and gap is 1.5 long.
                        pen.DashPattern = new float[] { 3f / Zoom, 3f / Zoom };

                        if (this.TypeName != ObjectType.Line)
                        {
                            g.DrawRectangles(pen, new RectangleF[] { ItemRectangle });
                            // The two position lines run from the top edge (y = 0) and the left
                            // edge (x = 0) of the drawing surface to the item's top-left corner.
                            // They show its offset from the origin.
                            if (this.NowSelected && this.CanDrawPositionLine)
                            {
                                g.DrawLine(pen, 0, ItemRectangle.Y, ItemRectangle.X, this.ItemRectangle.Y);
                                g.DrawLine(pen, ItemRectangle.X, 0, ItemRectangle.X, this.ItemRectangle.Y);
                            }
                        }
                    }
                }

                // Handles are drawn only for items that are selected and unlocked.
                if (Locked || !Selected)
                {
                    return;
                }
                using (Pen handlePen = new Pen(Color.DarkBlue, 1f / Zoom))
                {
                    for (int i = 1; i <= HandleCount; i++)
                    {
                        // Covers the listed shapes, text and barcode types. The LockWH and
                        // NowSelected branches below apply only to types outside this list.
                        if (TypeName == ObjectType.Circle || TypeName == ObjectType.Ellipse || TypeName == ObjectType.Rectangle || TypeName == ObjectType.RoundRectangle || TypeName == ObjectType.Text || TypeName == ObjectType.Code128 || TypeName == ObjectType.Code128_BC || TypeName == ObjectType.QRCode || TypeName == ObjectType.Qrcode_BC)
                        {
                            // The four handles 1, 3, 6 and 8 are drawn green when the item is the
                            // current selection. All other handles, and these four when it is not,
                            // fall through to the white square below.
                            if (i == 1 || i == 3 || i == 6 || i == 8)
                            {
                                if (this.NowSelected)
                                {
                                    RectangleF handleRect = this.GetHandleRectangle(i);
                                    g.FillRectangle(Brushes.Green, handleRect);
                                    g.DrawRectangle(handlePen, handleRect.X, handleRect.Y, handleRect.Width, handleRect.Height);
                                    continue;
                                }
                            }

                            // 画出来提示可以修改的点！~                       
                            {
                                RectangleF handleRect = this.GetHandleRectangle(i);                           
                                g.FillRectangle(Brushes.White, handleRect);
                                g.DrawRectangle(handlePen,  handleRect.X,
                                    handleRect.Y,
                                    handleRect.Width,
                                    handleRect.Height);
                            }
                        }
                        else if (this.LockWH)
                        {
                            // With LockWH set, types outside the list above get only handle 8
                            // drawn in green. Every other handle is skipped with nothing drawn.
                            if (this.TypeName == ObjectType.Text && this.CanChangeSize)
                            {
                                RectangleF handleRect = this.GetHandleRectangle(i);
                                g.FillRectangle(Brushes.Green, handleRect);
                                g.DrawRectangle(new Pen(Color.DarkBlue, 1f / Zoom), handleRect.X, handleRect.Y, handleRect.Width, handleRect.Height);
                                continue;
                            }
                            else if (this.TypeName != ObjectType.Text && i == 8)
                            {
                                RectangleF handleRect = this.GetHandleRectangle(i);
                                g.FillRectangle(Brushes.Green, handleRect);
                                g.DrawRectangle(new Pen(Color.DarkBlue, 1f / Zoom), handleRect.X, handleRect.Y, handleRect.Width, handleRect.Height);
                                continue;
                            }
                        }
                        else if (this.NowSelected && this.CanChangeSize)
                        {
                            // When the item is the current selection and resizable, every handle
                            // is drawn green.
                            RectangleF handleRect = this.GetHandleRectangle(i);
                            g.FillRectangle(Brushes.Green, handleRect);
                            g.DrawRectangle(new Pen(Color.DarkBlue, 1f / Zoom), handleRect.X, handleRect.Y, handleRect.Width, handleRect.Height);
                            continue;
                        }
                        else
                        {
                            // Otherwise each handle is drawn as a white square with the dark blue
                            // border.
                            RectangleF handleRect = this.GetHandleRectangle(i);                           
                            g.FillRectangle(Brushes.White, handleRect);
                            g.DrawRectangle(handlePen,  handleRect.X,
                                handleRect.Y,
                                handleRect.Width,
                                handleRect.Height);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 判断鼠标点击在某个句柄上
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public virtual int HitTest(PointF point)
        {
            // A return of -1 means no handle was hit. The base class reports -1 for every point,
            // so subclasses must override this to enable handle dragging.
            return -1;
        }

        protected virtual bool PointInObject(PointF Point)
        {
            return false;
        }

        public virtual bool IntersectsWith(Rectangle Rectangle)
        {
            return false;
        }

        /// <summary>
        /// 确保选择句柄时A点在B点的左上
        /// </summary>
        public virtual void Normalize()
        {

        }

        public virtual Cursor GetHandleCursor(int handleNumber)
        {
            return Cursors.Default;
        }

        public virtual Bitmap GetBitmap(float scale)
        {

            return null;
        }
        /// <summary>
        /// 对于某些操作是否按着shift键
        /// </summary>
        public bool IsPressShiftKey
        {
            get { return isPressShiftKey; }
            set { isPressShiftKey = value; }
        }
        bool isPressShiftKey = false;


        /// <summary>
        /// 对象名称
        /// </summary>
        [Browsable(false)]
        public virtual string Name
        {
            get
            {
                return System.Enum.GetName(typeof(BarcodeType), this.TypeName);
            }
        }
        /// <summary>
        /// 当前对象的图标
        /// </summary>
        [Browsable(false)]
        public virtual Image IconImage
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// 绘制图象
        /// </summary>
        /// <param name="g">绘图对像</param>
        public virtual void Draw(Graphics g)
        {
            
        }
        /// <summary>
        /// 使用原生绕制点，返回旋转前对应点！
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public Point RevertRotationPoint(PointF point)
        {            
            // Rotates the point by the negative of the stored angle around roatePoint. With an
            // angle of 90 and a centre of (0, 0), the point (10, 0) maps to (0, -10), which
            // rotated back by +90 gives (10, 0) again.
            Matrix matrix = new Matrix();
            matrix.RotateAt(-roateAngle, roatePoint);
            GraphicsPath path = new GraphicsPath();
            // The path holds a zero-length line, so the matrix can be applied to a single point
            // through GraphicsPath.Transform. The first path point is then read back and rounded
            // to whole pixels.
            path.AddLine(point, point);
            path.Transform(matrix);
            return Point.Round(path.PathPoints[0]);
        }


        #region ICloneable 成员
        /// <summary>
        /// Deep-copies the whole object graph, including DataSource, TextValue and TextFont, by
        /// serializing to memory and deserializing. Constructors and field initializers do not run
        /// on the copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual T Clone<T>() where T : class
        {
            T result = default(T);
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                //序列化成流
                formatter.Serialize(stream, this);
                //一定要记得把序列化的对象在内存中的指针返回到开始的地方。
                stream.Seek(0, SeekOrigin.Begin);
                //反序列化
                object copy = formatter.Deserialize(stream);

                stream.Close();

                // The as cast yields null instead of throwing when the copy is not a T. Callers
                // asking for the wrong type therefore receive null.
                result = copy as T;
            }
            return result;
        }
        /// <summary>
        /// Same round trip as Clone&lt;T&gt;, but untyped. Every reachable field must be
        /// serializable, or Serialize throws before any copy exists.
        /// </summary>
        public virtual object Clone()
        {
            object result = null;
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, this);
                stream.Seek(0, SeekOrigin.Begin);
                object copy = formatter.Deserialize(stream);
                result = copy;
                stream.Close();
            }
            return result;
        }
        #endregion
        /// <summary>
        /// 获出特定的序列化字符串
        /// </summary>
        /// <returns></returns>
        public virtual string GetXml()
        {
            // Builds the text with an opening entry, two nodes filled through nodeFormat with
            // GroupNo and IsBackgroundItem, and a closing entry. SetValue reads the same two keys,
            // 43768 and 43786, back.
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(Resources2.StringTable.GetString(43748));
            builder.AppendLine(string.Format(nodeFormat, Resources2.StringTable.GetString(43768), this.GroupNo));
            // The bool is formatted as True or False, which Boolean.Parse in SetValue accepts when
            // it reads the value back.
            builder.AppendLine(string.Format(nodeFormat, Resources2.StringTable.GetString(43786), this.IsBackgroundItem));
            builder.AppendLine(Resources2.StringTable.GetString(43822));

            return builder.ToString();
        }
        /// <summary>
        /// 使用特定的配置表配置！~
        /// </summary>
        /// <param name="xmlNode"></param>
        public virtual void SetValue(System.Xml.XmlNode xmlNode)
        {
            // A null node or a missing item node leaves both properties unchanged. Once the item
            // node is found, a missing child makes the InnerText access throw
            // NullReferenceException, and text that is not True or False makes Boolean.Parse throw
            // FormatException.
            if (xmlNode != null)
            {
                var itemNode = xmlNode.SelectSingleNode(Resources2.StringTable.GetString(43844));
                if (itemNode != null)
                {
                    // GroupNo is assigned before IsBackgroundItem is parsed, so a parse failure on
                    // the second value leaves GroupNo already updated.
                    this.GroupNo = itemNode.SelectSingleNode(Resources2.StringTable.GetString(43768)).InnerText;
                    this.IsBackgroundItem = Boolean.Parse(itemNode.SelectSingleNode(Resources2.StringTable.GetString(43786)).InnerText);
                }

            }
        }

        protected DrawItemBase()
        {
        }

        /// <summary>
        /// A format string loaded from the string table when each instance is constructed. GetXml
        /// fills it with a node key and a value, and Clone copies it along with the other fields.
        /// </summary>
        string nodeFormat = Resources2.StringTable.GetString(4800);
    }
}
