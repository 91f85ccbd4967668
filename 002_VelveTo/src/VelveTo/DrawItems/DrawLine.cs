/*
 * Models a straight line item on a design surface: two end points, a pen width and colour, and
 * flags that are saved with it. The item can be persisted through binary serialization
 * (GetObjectData and the matching constructor) or as an XML fragment (GetXml and the XmlNode
 * constructor), and the key names must stay the same on both sides of each pair. Drawing, handle
 * dragging, moving and hit testing all read and write the same two points. Hit tests build a
 * widened GraphicsPath and Region on demand in CreatePath and then release them with
 * ReleaseTempObject, so that geometry is never kept between calls.
 */
namespace VelveTo.DrawItems
{
    using App.DataConversion;
    using VelveTo;
    using VelveTo.Controls;
    using VelveTo.Forms;
    using ResourceHelpers;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    [Serializable]
    public class DrawLine : DrawItemBase, ISerializable
    {
        /// <summary>
        /// The two end points of the line. X and Y map to the start point, and X1 and Y1 map to the
        /// end point.
        /// </summary>
        private PointF _startPoint;
        private PointF _endPoint;
        /// <summary>
        /// Cached hit-test geometry. It is excluded from serialization because CreatePath rebuilds
        /// it from the points whenever it is needed.
        /// </summary>
        [NonSerialized]
        private GraphicsPath path;
        [NonSerialized]
        private Region pointRegion;
        [NonSerialized]
        private Pen pen;
        /// <summary>
        /// The backing flag for DrawWithDataSource. Its setter also keeps currentKey in step with
        /// it.
        /// </summary>
        private bool drawWithDataSource;
        private string currentKey = string.Empty;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // The key names written here are the ones the serialization constructor reads back.
            // Renaming a key on one side only makes GetValue or GetBoolean throw when an item is
            // loaded.
            info.AddValue("StartPoint", this.StartPoint);
            info.AddValue("EndPoint", this.EndPoint);
            info.AddValue("LineWidth", this.LineWidth);
            info.AddValue("LineColor", this.LineColor);
            info.AddValue("FillColor", this.FillColor);
            info.AddValue("DrawWithDataSource", this.DrawWithDataSource);
            info.AddValue("CopyToPrinter", this.CopyToPrinter);
            info.AddValue("Locked", this.Locked);
            info.AddValue("CanChangeSize", this.CanChangeSize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DrawLine(SerializationInfo info, StreamingContext ctxt) : this()
        {
            this.StartPoint = (PointF) info.GetValue("StartPoint", typeof(PointF));
            this.EndPoint = (PointF) info.GetValue("EndPoint", typeof(PointF));
            this.LineWidth = info.GetSingle("LineWidth");
            this.LineColor = (Color) info.GetValue("LineColor", typeof(Color));
            this.FillColor = (Color) info.GetValue("FillColor", typeof(Color));
            this.DrawWithDataSource = info.GetBoolean("DrawWithDataSource");
            this.CopyToPrinter = info.GetBoolean("CopyToPrinter");
            this.Locked = info.GetBoolean("Locked");
            this.CanChangeSize = info.GetBoolean("CanChangeSize");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetXml()
        {
            // The template places the element name in both the open and close tags, so each value
            // is written as a single element named after its field.
            string str = "<{0}>{1}</{0}>";
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(string.Format("<{0} type=\"object\">", this.TypeName));
            // The base item's XML is nested inside this item's own element, ahead of the
            // line-specific values.
            builder.AppendLine(base.GetXml());
            builder.AppendLine(string.Format(str, "StartPoint", XmlValueConverter.PointFToString(this.StartPoint)));
            builder.AppendLine(string.Format(str, "EndPoint", XmlValueConverter.PointFToString(this.EndPoint)));
            builder.AppendLine(string.Format(str, "LineWidth", this.LineWidth));
            // The colour is stored as a single ARGB integer. The XmlNode constructor turns it back
            // into a Color with Color.FromArgb.
            builder.AppendLine(string.Format(str, "LineColor", this.LineColor.ToArgb()));
            builder.AppendLine(string.Format(str, "CopyToPrinter", this.CopyToPrinter));
            builder.AppendLine(string.Format(str, "DrawWithDataSource", this.DrawWithDataSource));
            builder.AppendLine(string.Format(str, "Locked", this.Locked));
            builder.AppendLine(string.Format("</{0}>", this.TypeName));
            return builder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DrawLine(XmlNode xmlNode) : this()
        {
            // Reads the element names that GetXml writes. If an element is missing,
            // SelectSingleNode returns null and reading InnerText throws.
            this.StartPoint = XmlValueConverter.ParsePointF(xmlNode.SelectSingleNode("StartPoint").InnerText);
            this.EndPoint = XmlValueConverter.ParsePointF(xmlNode.SelectSingleNode("EndPoint").InnerText);
            this.LineColor = Color.FromArgb(int.Parse(xmlNode.SelectSingleNode("LineColor").InnerText));
            this.LineWidth = float.Parse(xmlNode.SelectSingleNode("LineWidth").InnerText);
            this.CopyToPrinter = bool.Parse(xmlNode.SelectSingleNode("CopyToPrinter").InnerText);
            this.Locked = bool.Parse(xmlNode.SelectSingleNode("Locked").InnerText);
            this.DrawWithDataSource = bool.Parse(xmlNode.SelectSingleNode("DrawWithDataSource").InnerText);

            // Base properties are applied after the line fields, from the same node.
            base.SetValue(xmlNode);
        }

        #region 构造方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DrawLine()
        {
            this.TypeName = ObjectType.Line;
            this.IsPressShiftKey = false;
            // Each new instance gets its own GUID string. This includes instances built by the
            // deserializing constructors, which chain here.
            this.ObjectId = Guid.NewGuid().ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DrawLine(PointF startPoint, PointF endPoint) : this()
        {
            this._startPoint = startPoint;
            this._endPoint = endPoint;
        }
        #endregion

        #region 属性
        public override string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return LabelPrinting5.StringTables.UiText.Line_Text;
            }
        }

        public override float X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._startPoint.X;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._startPoint.X = value;
            }
        }

        public override float Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._startPoint.Y;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._startPoint.Y = value;
            }
        }

        public override Image IconImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.GetIconImage("DrawLine");
            }
        }

        /// <summary>
        /// 是否将根据数据绑定的实际行数来重复画直线
        /// </summary>
        [Description("是否和数据源中的行进行重复的画出来"), Browsable(false)]
        public bool DrawWithDataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.drawWithDataSource;
            }
            // Enabling the flag sets currentKey to "RowIndex", and disabling it sets currentKey to
            // an empty string. The key therefore always follows the flag.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value)
                {
                    this.currentKey = "RowIndex";
                }
                else
                {
                    this.currentKey = "";
                }
                this.drawWithDataSource = value;
            }
        }

        public float MaxY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the larger Y of the two end points, whichever end holds it. MinY below
                // returns the smaller Y in the same way.
                if (this._startPoint.Y <= this._endPoint.Y)
                {
                    return this._endPoint.Y;
                }
                return this._startPoint.Y;
            }
        }

        public float MinY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._startPoint.Y >= this._endPoint.Y)
                {
                    return this._endPoint.Y;
                }
                return this._startPoint.Y;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PointF MaxPoint()
        {
            // Takes the larger X and the larger Y separately, so the result can be a corner that
            // neither end point occupies. For start (10,40) and end (30,20), MaxPoint gives
            // (30,40) and MinPoint gives (10,20).
            float x = (this._startPoint.X > this._endPoint.X) ? this._startPoint.X : this._endPoint.X;
            float y = (this._startPoint.Y > this._endPoint.Y) ? this._startPoint.Y : this._endPoint.Y;
            return new PointF(x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PointF MinPoint()
        {
            float x = (this._startPoint.X < this._endPoint.X) ? this._startPoint.X : this._endPoint.X;
            float y = (this._startPoint.Y < this._endPoint.Y) ? this._startPoint.Y : this._endPoint.Y;
            return new PointF(x, y);
        }

        public float X1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._endPoint.X;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._endPoint.X = value;
            }
        }

        public float Y1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._endPoint.Y;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._endPoint.Y = value;
            }
        }

        [Description("直线的开始坐标"), Browsable(false)]
        public PointF StartPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._startPoint;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._startPoint = value;
            }
        }

        [Description("直线的结束坐标"), Browsable(false)]
        public PointF EndPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._endPoint;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._endPoint = value;
            }
        }

        public PointF CentrePoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Starts from the smaller coordinate on each axis and adds half the span. For X=10
                // and X1=30 the centre X is 10 + 20/2 = 20, whatever the direction of the line.
                float x = (this.X < this.X1) ? this.X : this.X1;
                float y = (this.Y < this.Y1) ? this.Y : this.Y1;
                return new PointF(x + (Math.Abs((float) (this.X - this.X1)) / 2f), y + (Math.Abs((float) (this.Y - this.Y1)) / 2f));
            }
        }

        /// <summary>
        /// A line always has exactly two handles, 1 for the start and 2 for the end. The setter
        /// ignores any value it is given.
        /// </summary>
        public override int HandleCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        #endregion

        #region 功能函数

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Draw(Graphics g)
        {
            this.DrawLineShape(g, this.StartPoint, this.EndPoint);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawLineShape(Graphics g, PointF startPoint, PointF endPoint)
        {
            // The item's own colour and width are used for the stroke. The SkyBlue or red pen is
            // used only for the selection guides.
            float m_LineWidth = this.LineWidth;

            Color lineColor = Color.SkyBlue;
            if (this.OutOfRange)
            {
                lineColor = Color.Red;
            }

            // The guide pen width and the dash lengths are divided by Zoom, so they scale
            // inversely with the zoom factor.
            using (Pen p = new Pen(lineColor, 1.0f / Zoom))
            {
                PointF ptPathBegin = startPoint;
                PointF ptPathEnd = endPoint;

                using (Pen pen2 = new Pen(this.LineColor, m_LineWidth))
                {
                    g.DrawLine(pen2, startPoint, endPoint);
                }

                if (this.Selected)
                {
                    p.DashStyle = DashStyle.Dash;
                    p.DashPattern = new float[] { 3 / this.Zoom, 3 / this.Zoom };

                    // When the item is selected, dashed guides run from each end point to the X
                    // axis and to the Y axis (x=0 and y=0). This shows where each end sits
                    // relative to the surface origin.
                    g.DrawLine(p, 0, ptPathBegin.Y, ptPathBegin.X, ptPathBegin.Y);
                    g.DrawLine(p, ptPathBegin.X, 0, ptPathBegin.X, ptPathBegin.Y);

                    g.DrawLine(p, 0, ptPathEnd.Y, ptPathEnd.X, ptPathEnd.Y);
                    g.DrawLine(p, ptPathEnd.X, 0, ptPathEnd.X, ptPathEnd.Y);


                    if (this.Locked)
                    {
                        // For a locked item, an image loaded by name is drawn over a white square
                        // at the centre point. The square's size is divided by Zoom, but its
                        // 8-unit offset is not.
                        using (Image image = ResourceLoader.LoadExecutingImage("StartLockedAll"))
                        {
                            g.FillRectangle(Brushes.White, Rectangle.Round(new RectangleF(this.CentrePoint.X - 8, this.CentrePoint.Y - 8, 16 / this.Zoom, 16 / this.Zoom)));
                            ResourceLoader.DrawImageWithColorKey(g, image, Rectangle.Round(new RectangleF(this.CentrePoint.X - 8, this.CentrePoint.Y - 8, 16 / this.Zoom, 16 / this.Zoom)), Color.White);
                        }
                    }
                }
            }
        }
        #endregion

        #region 引自父类的重写方法和属性

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void MoveHandleTo(PointF point, int handle)
        {
            // A target with a negative coordinate is ignored, and neither point changes.
            if (point.X < 0 || point.Y < 0)
            {
                return;
            }

            // Handle 2 moves the end point. Any other handle number moves the start point.
            if (handle == 2)
            {
                if (this.IsPressShiftKey)
                {
                    //线段结束点，计算沿水平或垂直方向过StartPoint的点
                    this._endPoint = GetSuitableNodePoint(this._startPoint, point);
                }
                else
                {
                    this._endPoint = point;
                }
            }
            else
            {
                //线段开始点，计算沿水平或垂直方向过EndPoint的点
                if (this.IsPressShiftKey)
                {
                    this._startPoint = this.GetSuitableNodePoint(this._endPoint, point);
                }
                else
                {
                    this._startPoint = point;
                }
            }

            // The cached geometry is discarded after the points change, so the next hit test
            // rebuilds it from the new coordinates.
            this.ReleaseTempObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private PointF GetSuitableNodePoint(PointF firPoint, PointF secPoint)
        {
            PointF returnPoint = default(PointF);
            // Snaps the second point onto the horizontal or vertical line through the first point,
            // keeping the axis with the larger change. For (0,0) and (50,10), |dx|=50 > |dy|=10,
            // which gives (50,0). When the changes are equal, the point snaps vertically.
            if (Math.Abs((float) (firPoint.X - secPoint.X)) > Math.Abs((float) (firPoint.Y - secPoint.Y)))
            {
                returnPoint = new PointF(secPoint.X, firPoint.Y);
            }
            else
            {
                returnPoint = new PointF(firPoint.X, secPoint.Y);
            }
            return returnPoint;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PointF GetHandle(int handleNumber)
        {
            // Handle 1 returns the start point, and any other number returns the end point,
            // rounded to whole coordinates.
            if (handleNumber == 1)
            {
                return Point.Round(this._startPoint);
            }
            return Point.Round(this._endPoint);
        }

        /// <summary>
        /// 是否鼠标指针位于直线句柄处或直线上;-1表示鼠标指针不在直线上，0表示鼠标指针在直线上，且不在直线的句柄上，1-2表示鼠标指针在直线的句柄上
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int HitTest(PointF testPoint)
        {
            // Handles are checked only while the item is selected, and before the line body. A
            // point that lies on both a handle and the line therefore reports the handle number.
            if (this.Selected)
            {
                for (int counter = 1; counter <= this.HandleCount; counter++)
                {
                    if (this.GetHandleRectangle(counter, false).Contains(testPoint))
                    {
                        return counter;
                    }
                }
            }
            //只有直线内部才允许移动，修改日期2010-05-27
            if (this.PointInObject(testPoint))
            {
                return 0;
            }


            return -1;

        }

        #region 改变以前对直线进行点击检测的方法

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool PointInObject(PointF testPoint)
        {
            bool flag;
            // CreatePath builds the widened region, and it is released straight after the test, so
            // every call rebuilds it.
            this.CreatePath();

            flag = this.pointRegion.IsVisible(testPoint);
            this.ReleaseTempObject();
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IntersectsWith(Rectangle rect)
        {
            bool flag;
            this.CreatePath();
            // True when any part of the rectangle overlaps the widened line region, not only when
            // the rectangle contains the whole line.
            flag = this.pointRegion.IsVisible(rect);
            this.ReleaseTempObject();
            return flag;
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Cursor GetHandleCursor(int handleNumber)
        {
            // Both end handles show the SizeAll cursor. Any other number gets the default cursor.
            switch (handleNumber)
            {
                case 1:
                case 2:
                    return Cursors.SizeAll;
            }
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Move(float deltaX, float deltaY)
        {
            // Shifts both ends by the same delta, so the length and angle stay the same. Unlike
            // MoveHandleTo, this method does not check for negative coordinates.
            this._startPoint.X += deltaX;
            this._startPoint.Y += deltaY;
            this._endPoint.X += deltaX;
            this._endPoint.Y += deltaY;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreatePath()
        {
            // Returns early while a path exists, so a second call before ReleaseTempObject reuses
            // the old geometry even if the points have since moved.
            if (this.path != null)
            {
                return;
            }
            // If both points coincide, the end point is moved by (1,1) so that the path has a
            // non-zero length to widen. This change to the point stays after the call.
            if ((this._startPoint.X == this._endPoint.X) && (this._startPoint.Y == this._endPoint.Y))
            {
                this._endPoint = new PointF(this._endPoint.X + 1f, this._endPoint.Y + 1f);
            }
            // Widening with LineWidth + 7 makes the hit region 7 units wider than the stroke,
            // which gives a pick tolerance of about 3.5 units on each side of a line.
            Pen pen = this.pen = new Pen(Color.Blue, this.LineWidth + 7f);
            try
            {
                this.path = new GraphicsPath();
                this.path.AddLine(this._startPoint, this._endPoint);
                this.path.Widen(this.pen);
                this.pointRegion = new Region(this.path);
            }
            finally
            {
                if (pen != null)
                {
                    ((IDisposable) pen).Dispose();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReleaseTempObject()
        {
            // Each object is disposed and set to null, so CreatePath builds fresh geometry next
            // time and calling this method again does nothing.
            if (this.path != null)
            {
                this.path.Dispose();
                this.path = null;
            }
            if (this.pointRegion != null)
            {
                this.pointRegion.Dispose();
                this.pointRegion = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap GetBitmap(float resolution, out Size offsetPoint)
        {
            SizeF offset = new SizeF(0f, 0f);
            PointF minPoint = MinPoint();
            PointF leftPoint = new PointF();
            PointF rightPoint = new PointF();
            // The points are ordered by X, so drawing always runs from the left end. When the X
            // values are equal, the end point counts as the left one.
            if (this.StartPoint.X < this.EndPoint.X)
            {
                leftPoint = this.StartPoint;
                rightPoint = this.EndPoint;
            }
            else
            {
                leftPoint = this.EndPoint;
                rightPoint = this.StartPoint;
            }
            // The resolution is taken relative to 100. A resolution of 300 gives a scale of 3.
            float scale = resolution / 100f;
            Rectangle rect = new Rectangle();
            if (leftPoint.X == rightPoint.X)
            {
                rect = Rectangle.Round(new RectangleF(0f, 0f, this.LineWidth, Math.Abs((float) (rightPoint.Y - leftPoint.Y))));
                offset = new SizeF(this.LineWidth / 2f, 0f);
            }
            else if (leftPoint.Y == rightPoint.Y)
            {
                rect = Rectangle.Round(new RectangleF(0f, 0f, Math.Abs((float) (rightPoint.X - leftPoint.X)), this.LineWidth));
                offset = new SizeF(0f, this.LineWidth / 2f);
            }
            else
            {
                rect = this.GetOffsetXY(out offset, leftPoint, rightPoint);
            }
            // The +1 before truncation gives an extra pixel so the scaled edge is not cut off.
            Bitmap image = new Bitmap((int) ((rect.Width * scale) + 1f), (int) ((rect.Height * scale) + 1f));
            image.SetResolution(resolution, resolution);
            // The caller receives the rounded padding offset, which lets it line the bitmap up
            // with the item's position.
            offsetPoint = Size.Round(offset);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.White);
            graphics.ScaleTransform(scale, scale);

            using (Pen pen = new Pen(this.LineColor, this.LineWidth))
            {
                // Coordinates are shifted so the bounding box's minimum corner becomes the origin,
                // plus the padding offset. The left end always lands at x equal to the offset
                // width.
                graphics.DrawLine(pen, new PointF(offset.Width, (leftPoint.Y - minPoint.Y) + offset.Height), new PointF((rightPoint.X - minPoint.X) + offset.Width, (rightPoint.Y - minPoint.Y) + offset.Height));
            }
            return image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Rectangle GetOffsetXY(out SizeF sizeF, PointF centerPoint, PointF maxPoint)
        {
            float halfWidth = this.LineWidth / 2f;
            float dx = Math.Abs((float) (centerPoint.X - maxPoint.X));
            float dy = Math.Abs((float) (centerPoint.Y - maxPoint.Y));
            // The angle comes from acos(dx/length). Multiplying by 57.295779513082323 converts it
            // to degrees, and the next line converts it straight back to radians.
            double length = Math.Sqrt((double) ((dx * dx) + (dy * dy)));
            double degrees = Math.Acos((double) (dx / length)) * 57.295779513082323;
            double radians = (3.1415926535897931 * degrees) / 180.0;
            // Projects the half-width onto each axis. For dx=3, dy=4 and width 10, the length is
            // 5, cos is 0.6 and sin is 0.8, so cosOffset is 3 and sinOffset is 4.
            double cosOffset = Math.Cos(radians) * halfWidth;
            double sinOffset = Math.Sin(radians) * halfWidth;
            // The padding is each projection truncated plus one. For the example above the offset
            // is (5,4), and the box is 3+8+2 = 13 wide by 4+6+2 = 12 high.
            sizeF = new SizeF((float) (((int) sinOffset) + 1), (float) (((int) cosOffset) + 1));
            return new Rectangle(0, 0, (int) ((dx + (sinOffset * 2.0)) + 2.0), (int) ((dy + (cosOffset * 2.0)) + 2.0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the settings dialog bound to this line instance. The designer is refreshed
            // only when the dialog returns OK and the sender is a Designer.
            frmLineSettings settings = new frmLineSettings();
            settings.DrawLineInstance = this;
            if (settings.ShowDialog() == DialogResult.OK)
            {
                Designer designer = sender as Designer;
                if (designer != null)
                {
                    designer.Refresh();
                }
            }
        }
        #endregion
    }
}
