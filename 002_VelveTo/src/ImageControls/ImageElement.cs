/*
 * Represents an image placed on a label design: it draws the image through a zoom and rotation
 * matrix, renders itself into a printer-resolution bitmap with optional dithering, and saves
 * itself through binary serialization and hand-built XML. GetBitmap sets m_IgnoreOffset and tzoom,
 * calls Draw to paint into a fresh white bitmap, restores both in a finally block, and then
 * applies the saved Effective to the result. Draw handles a drawing failure according to
 * ImageException, and m_isAsk carries the ask-once state from one Draw call to the next.
 * GetObjectData and GetXml write the same set of keys that the two restoring constructors read
 * back.
 */
using System;
using System.Text;
using VelveTo;
using System.Runtime.Serialization;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using VelveTo.Controls;
using ImageProcessing;
using System.Xml;
using App.DataConversion;
namespace ImageControls
{
    /// <summary>
    /// 图片产品类
    /// </summary>
    [Serializable]
    internal class ImageElement:ItemShapes.RotatedRoundRectangle, ISerializable
    {
        /// <summary>
        /// Used by both restoring constructors through : this(); unlike the sized constructor it
        /// leaves CanChangeSize alone, which they then read from the stored data.
        /// </summary>
        public ImageElement()
        {
            this.TypeName = ObjectType.Image;
            HitSelected = true;
        }
        public ImageElement(int BaseX, int BaseY, int Width, int Height)
            : base(BaseX, BaseY, Width, Height)
        {
            this.TypeName = ObjectType.Image;
            CanChangeSize = true;
            HitSelected = true;

        }
        private Image m_ImageObject;

        /// <summary>
        /// True only while GetBitmap runs; it makes Draw skip UpdateGeometry and shift the drawing
        /// so the outline starts one unit inside the bitmap.
        /// </summary>
        private bool m_IgnoreOffset;
        /// <summary>
        /// Extra scale that Draw multiplies into Zoom; 1 for screen drawing, printerXdpi/100 during
        /// GetBitmap, and reset to 1 in its finally block.
        /// </summary>
        private float tzoom = 1f;

        private ImageEffective m_Effective;
        /// <summary>
        /// 图片后处理方式
        /// </summary>
        public ImageEffective Effective
        {
            get { return m_Effective; }
            set { m_Effective = value; }
        }

        /// <summary>
        /// Holds the angle that ImageRotationAngle had before its last change.
        /// </summary>
        private RotationAngle m_barRation;
        [System.ComponentModel.Browsable(false)]
        public RotationAngle TempBarRation
        {
            get { return m_barRation; }
            set { m_barRation = value; }

        }


        private RotationAngle m_rAngle;
        [System.ComponentModel.DisplayName("旋转角度")]
        [System.ComponentModel.Description("当文本旋转后不可修改显示区域大小")]
        public RotationAngle ImageRotationAngle
        {
            get { return m_rAngle; }
            // When the angle changes, the old angle moves into m_barRation; when the same angle is
            // set again, both become that angle. For example, going from Rotation0 to Rotation90
            // leaves TempBarRation at Rotation0, and setting Rotation90 a second time makes both
            // Rotation90.
            set 
            {
                if (m_rAngle != value)
                {
                    this.m_barRation = m_rAngle;
                    m_rAngle = value;
                }
                else
                {
                    this.m_barRation = value;
                    m_rAngle = value;
                }
            }
        }


        [System.ComponentModel.Browsable(false)]
        public Rectangle ImageRectangle
        {
            get
            {
                // ItemRectangle holds floats; rounding gives the integer rectangle that Draw and
                // CreateBodyPath use.
                return Rectangle.Round(this.ItemRectangle);
            }
            set
            {
                this.ItemRectangle = value;
                // UpdateGeometry runs after every assignment, so the derived geometry follows the
                // new rectangle, including during deserialization.
                UpdateGeometry();
            }
        }

        private ExceptionOperation m_inputException;
        /// <summary>
        /// 图像错误时的处理方式
        /// </summary>
        [System.ComponentModel.DisplayName("异常处理")]
        [System.ComponentModel.Description("在打印时出错时的处理规则")]
        public ExceptionOperation ImageException
        {
            get { return m_inputException; }
            set { m_inputException = value; }
        }

        private Rectangle m_Rectangle;
        /// <summary>
        /// 真实打印画布区域
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Rectangle RectangleTemp
        {
            get { return m_Rectangle; }
            set { m_Rectangle = value; }
        }

        private ImageSizeType m_ImageSizeType = ImageSizeType.Fill;
        /// <summary>
        /// 图片显示方式
        /// </summary>
        [System.ComponentModel.DisplayName("显示方式")]
        [System.ComponentModel.Description("图片的缩放方式")]
        public ImageSizeType ImageSizeMode
        {
            get { return m_ImageSizeType; }
            set
            {
                // ImageSize resizes the rectangle to the image's pixel size. Width and height are
                // swapped at 90 and 270 degrees, so the rotation must be set before the size mode.
                if (value == ImageSizeType.ImageSize)
                {
                    // Because the ImageObject getter falls back to a placeholder, this branch
                    // resizes to the placeholder when no image is set. For example, a 200x100
                    // image at Rotation90 gives a rectangle 100 wide and 200 high.
                    if (this.ImageRotationAngle == RotationAngle.Rotation0 ||
                        this.ImageRotationAngle == RotationAngle.Rotation180)
                    {
                        this.ImageRectangle = new Rectangle(this.ImageRectangle.X,
                        this.ImageRectangle.Y,
                        this.ImageObject.Width,
                        this.ImageObject.Height);
                    }
                    else
                    {
                        this.ImageRectangle = new Rectangle(this.ImageRectangle.X,
                       this.ImageRectangle.Y,
                       this.ImageObject.Height,
                       this.ImageObject.Width);

                    }
                }
                // Other modes only store the value and leave the rectangle as it is.
                m_ImageSizeType = value;

            }
        }


        private string m_datasourceColumnName = "";
        [System.ComponentModel.Browsable(false)]
        public string DataSourceColumnName
        {
            get
            {
                return m_datasourceColumnName;
            }
            set
            {
                m_datasourceColumnName=value;
            }
        }
        private ImageSource m_ImageFrom;

        [System.ComponentModel.Browsable(false)]
        public ImageSource ImageFrom
        {
            get { return m_ImageFrom; }
            set { m_ImageFrom = value; }
        }


        private string m_FileName = string.Empty;
        //图片名称
        [System.ComponentModel.Browsable(false)]
        public string ImageFileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }
        private string m_FilePath = string.Empty;//图片文件的路径
        [System.ComponentModel.Browsable(false)]
        public string ImageFilePath
        {
            get { return m_FilePath; }
            set { m_FilePath = value; }
        }
        /// <summary>
        /// 图片对象
        /// </summary>
        [System.ComponentModel.DisplayName("图片")]
        [System.ComponentModel.Description("要显示的图片内容")]
        public Image ImageObject
        {
            get
            {
                // The placeholder is assigned into the field, so after the first read the getter
                // never returns null, and both serializers write the placeholder when no image was
                // given.
                if (m_ImageObject == null)
                {
                    ImageObject = VelveTo.Properties.Resources.image_none;
                }
                return m_ImageObject;
            }
            set { m_ImageObject = value; }
        }



        [System.ComponentModel.Browsable(false)]
        public override string Name
        {
            get
            {
                return LabelPrinting5.StringTables.UiText.Image_Text;
            }
        }


        [System.ComponentModel.Browsable(false)]
        public override Image IconImage
        {
            get { return GetIconImage("Image_16x16"); }
        }



        

        /// <summary>
        /// Worked example: at 300 dpi tzoom is 3, and Bounds of 100x50 give a bitmap of 3*101 by
        /// 3*51, or 303x153 pixels. The extra unit in each dimension leaves room for the one-unit
        /// shift that Draw applies when m_IgnoreOffset is set.
        /// </summary>
        public override Bitmap GetBitmap(float printerXdpi)
        {
            ImageEffective temeffective = this.Effective;
            m_IgnoreOffset = true;
            // Geometry is refreshed here because Draw skips UpdateGeometry once m_IgnoreOffset is
            // true.
            UpdateGeometry();
            tzoom = printerXdpi / 100f;
            Size imgsize = Size.Round(new SizeF(tzoom * (Bounds.Width + 1), tzoom * (Bounds.Height + 1)));

            // The chosen effect is kept in temeffective, put back in the finally block, and
            // applied once to the whole rendered bitmap after drawing.
            this.Effective = ImageEffective.None;

            Bitmap tembmp = new Bitmap(imgsize.Width, imgsize.Height);//实际的打印图像
            tembmp.SetResolution(printerXdpi, printerXdpi);//提高分辨率res  
            #region

            Graphics tg = Graphics.FromImage(tembmp);
            // The background is white, so any area the image does not cover comes out white before
            // dithering.
            tg.Clear(Color.White);
            try
            {
                Draw(tg);
            }
            finally
            {
                m_IgnoreOffset = false;
                tzoom = 1f;
                this.Effective = temeffective;
            }

            #endregion
            // For Binary, Halfone and Ordered the returned bitmap is a new one made by
            // ImageDithering; for any other effect the bitmap returned is the one drawn above.
            tembmp = (Bitmap)ImageEffectGeneratorImage(temeffective, tembmp);

            return tembmp;

        }

        /// <summary>
        /// Each effect case passes a new Bitmap copy of the input to ImageDithering; any effect
        /// outside the switch returns the input image itself.
        /// </summary>
        private Image ImageEffectGeneratorImage(ImageEffective temeffective, Image tembmp)
        {
            Image tempbmm = tembmp;
            switch (temeffective)
            {
                case ImageEffective.Binary:
                    tempbmm = ImageDithering.ToBinaryImage(new Bitmap(tembmp));
                    break;
                case ImageEffective.Halfone:
                    tempbmm = ImageDithering.ConvertToIndexedWithDithering(new Bitmap(tembmp), System.Drawing.Imaging.PixelFormat.Format1bppIndexed, true);
                    break;
                case ImageEffective.Ordered:
                    tempbmm = ImageDithering.OrderedDither(new Bitmap(tembmp));
                    break;
            }
            return tempbmm;
        }


        /// <summary>
        /// Applies the effect to the stored source image rather than to a rendered bitmap, and
        /// reads the field directly instead of going through the placeholder getter.
        /// </summary>
        private Image ImageEffectGeneratorImage2(ImageEffective temeffective)
        {
            return ImageEffectGeneratorImage(temeffective, this.m_ImageObject);
        }


        /// <summary>
        /// The transforms compose in GDI+ Prepend order. A point is first rotated about RoatePoint,
        /// then shifted by the offset translate (bitmap rendering only), then scaled by Zoom*tzoom,
        /// and finally moved by the offset the Graphics already had.
        /// </summary>
        public override void Draw(Graphics g)
        {
            if (!m_IgnoreOffset)
                UpdateGeometry();
            GraphicsState state = g.Save();


            Matrix matrix = new Matrix();
            // Matrix calls default to MatrixOrder.Prepend, so this scale is applied after the
            // translate and rotate added below.
            matrix.Scale(Zoom * tzoom, Zoom * tzoom);//缩放            
            if (m_IgnoreOffset)
            {

                // The outline's top-left corner lands at (1,1) in element units, so the element is
                // drawn near the bitmap origin and not at its page position.
                matrix.Translate(-GetOutlineBounds().X + 1, -GetOutlineBounds().Y + 1);
            }
            matrix.RotateAt(RoateAngle, RoatePoint);//旋转

            // Only the offset of the incoming transform is kept; any scale or rotation already on
            // g is replaced when g.Transform is assigned.
            float x = g.Transform.OffsetX;
            float y = g.Transform.OffsetY;
            matrix.Translate(x, y, MatrixOrder.Append);//当前的偏移


            g.Transform = matrix;
            try
            {
                // NearestNeighbor scaling keeps pixel edges hard instead of blending them.
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                // File always draws the image. DataSource draws it only when RowIndex is -1 or
                // less, and draws nothing here once a row index is set. Any other source draws
                // nothing.
                switch (m_ImageFrom)
                {
                    case ImageSource.File:
                        g.DrawImage(this.ImageObject, ImageRectangle);
                        break;
                    case ImageSource.DataSource:
                        if (RowIndex > -1)
                            break;
                        else
                            g.DrawImage(this.ImageObject, ImageRectangle);
                        break;
                    default:
                        break;
                }

                // A successful draw clears the ask-once flag, so the next failure prompts again.
                m_isAsk = false;

            }
            catch (Exception err)
            {
                ELabelException error = new ELabelException("图像打印错误:", err.Message);
                switch (m_inputException)
                {
                    case ExceptionOperation.Stop:
                        error.ErrorOperation = ExceptionOperation.Stop;
                        // The message box is the image rectangle inset by 3 units on each side, in
                        // the element's transformed coordinates.
                        g.DrawString(err.Message, new Font("宋体", 10), Brushes.Red, new Rectangle(ImageRectangle.X + 3, ImageRectangle.Y + 3, ImageRectangle.Width - 6, ImageRectangle.Height - 6));
                        throw error;
                    case ExceptionOperation.Ask:
                        // The && short-circuits, so while m_isAsk is true no dialog appears and
                        // the failure falls through to m_isAsk = true.
                        if (!m_isAsk && Dialogs.MessageDialog.ShowMessage(LabelPrinting5.StringTables.MessageText.ImagePrintError_Ask, MessageType.Ask) == DialogResult.OK)
                        {

                            error = new ELabelException("图像打印错误:", "打印出错:" + err.Message);
                            error.ErrorOperation = ExceptionOperation.StopNoErrorInfo;
                            g.DrawString(error.Message, new Font("宋体", 10), Brushes.Red, new Rectangle(ImageRectangle.X + 3, ImageRectangle.Y + 3, ImageRectangle.Width - 6, ImageRectangle.Height - 6));
                            throw error;
                        }
                        m_isAsk = true;

                        break;
                    case ExceptionOperation.Ignore:
                        break;
                    default:
                        break;
                }
            }
            g.Restore(state);
        }

        /// <summary>
        /// The body path, in element coordinates, is just the integer image rectangle transformed
        /// by the caller's matrix.
        /// </summary>
        protected override GraphicsPath CreateBodyPath(Matrix matrix)
        {
            GraphicsPath mypath = new GraphicsPath();
            mypath.AddRectangle(this.ImageRectangle);
            mypath.Transform(matrix);
            return mypath;
        }


        /// <summary>
        /// 选择图像设计窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The settings dialog edits this instance directly through ImageInstance.
            ImageEditing.ImageSettingsForm frmimg = new ImageEditing.ImageSettingsForm();
            frmimg.ImageInstance = this;
            if (frmimg.ShowDialog() == DialogResult.OK)
            {
                // A history snapshot is saved only when the dialog returns OK and the sender is a
                // Designer; otherwise the edits stay but are not recorded.
                if (sender != null)
                {
                    Designer de = sender as Designer;
                    if (de != null)
                        de.SaveHistorySnapshot();
                }
            }
        }

        #region ISerializable 成员
        /// <summary>
        /// The key names here must match the strings read by the SerializationInfo constructor.
        /// ImageObject goes through the getter, so a missing image is saved as the placeholder.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {

            info.AddValue("ImageObject", this.ImageObject);
            info.AddValue("ImageRotationAngle", this.ImageRotationAngle);
            info.AddValue("ImageRectangle", this.ImageRectangle);
            info.AddValue("ImageFrom", this.ImageFrom);
            info.AddValue("ImageFilePath", this.ImageFilePath);
            info.AddValue("ImageFileName", this.ImageFileName);
            info.AddValue("ImageSizeMode", (ImageSizeType)this.ImageSizeMode);
            info.AddValue("ImageException", this.ImageException);

            info.AddValue("WHRate", this.WHRate);
            info.AddValue("HWRate", this.HWRate);
            info.AddValue("LockWH", this.LockWH);
            info.AddValue("Locked", this.Locked);

            info.AddValue("CopyToPrinter", this.CopyToPrinter);
            info.AddValue("RoateAngle", RoateAngle);
            info.AddValue("RoatePoint", this.RoatePoint);
            info.AddValue("CanChangeSize", this.CanChangeSize);
            info.AddValue("DataSourceColumnName", this.DataSourceColumnName);
            info.AddValue("Effective", this.Effective);

           
            info.AddValue("xObjectId", this.ObjectId);
        }


        /// <summary>
        /// ImageRectangle is set before ImageSizeMode, so the ImageSize branch resizes from the
        /// restored position rather than from the default rectangle.
        /// </summary>
        public ImageElement(SerializationInfo info, StreamingContext context)
            : this()
        {
            // The image and the rotation angle are restored before ImageSizeMode, because ImageSize
            // reads both of them.
            this.ImageObject = info.GetValue("ImageObject", typeof(Bitmap)) == null ? null : (Bitmap)info.GetValue("ImageObject", typeof(Bitmap));
            // This passes through the angle setter, so TempBarRation ends up holding the restored
            // angle or the default one, depending on whether the value differs from the default.
            this.ImageRotationAngle = (RotationAngle)info.GetValue("ImageRotationAngle", typeof(RotationAngle));
            this.ImageRectangle = (Rectangle)info.GetValue("ImageRectangle", typeof(Rectangle));
            this.ImageFrom = (ImageSource)info.GetValue("ImageFrom", typeof(ImageSource));
            this.ImageFilePath = info.GetString("ImageFilePath");
            this.ImageFileName = info.GetString("ImageFileName");
            this.ImageSizeMode = (ImageSizeType)info.GetValue("ImageSizeMode", typeof(ImageSizeType));
            this.ImageException = (ExceptionOperation)info.GetValue("ImageException", typeof(ExceptionOperation));


            this.LockWH = info.GetBoolean("LockWH");
            this.WHRate = info.GetSingle("WHRate");
            this.HWRate = info.GetSingle("HWRate");

            this.CanChangeSize = info.GetBoolean("CanChangeSize");
            this.CopyToPrinter = info.GetBoolean("CopyToPrinter");
            this.Locked = info.GetBoolean("Locked");

            // RoateAngle is stored as an int, separate from the ImageRotationAngle enum, and both
            // are written and read back independently.
            this.RoateAngle = info.GetInt32("RoateAngle");
            this.RoatePoint = (PointF)info.GetValue("RoatePoint", typeof(PointF));
            this.DataSourceColumnName = info.GetString("DataSourceColumnName");
            this.Effective = (ImageEffective)info.GetValue("Effective", typeof(ImageEffective));


            // Restored last, after every other property has been set.
            this.ObjectId = info.GetString("xObjectId");

          
        }



        #endregion
        /// <summary>
        /// Set after the user declines the Ask prompt, and cleared after each successful draw.
        /// </summary>
        private bool m_isAsk = false;
        /// <summary>
        /// Writes one tab-indented element per property, with the same names as the binary keys and
        /// wrapped in a root tag named after TypeName. Strings are escaped with
        /// SecurityElement.Escape; enums and bools are written by ToString, which is the form that
        /// Enum.Parse and bool.Parse read back in the XmlNode constructor.
        /// </summary>
        public override string GetXml()
        {
            // {0} is the tag name and {1} the value; for example, Locked false produces a tab
            // followed by <Locked>False</Locked>.
            string nodestr = "\t<{0}>{1}</{0}>";
            StringBuilder str = new StringBuilder();
            str.AppendLine(string.Format("<{0}>", this.TypeName));
            str.AppendLine(string.Format(nodestr, "ImageObject", XmlValueConverter.ImageToBase64(this.ImageObject)));

            str.AppendLine(string.Format(nodestr, "ImageRotationAngle", this.ImageRotationAngle));
            str.AppendLine(string.Format(nodestr, "ImageRectangle", XmlValueConverter.RectangleToString(this.ImageRectangle)));
            str.AppendLine(string.Format(nodestr, "ImageFrom", this.ImageFrom));
            str.AppendLine(string.Format(nodestr, "ImageFilePath", System.Security.SecurityElement.Escape(this.ImageFilePath)));
            str.AppendLine(string.Format(nodestr, "ImageFileName", System.Security.SecurityElement.Escape(this.ImageFileName)));
            str.AppendLine(string.Format(nodestr, "ImageSizeMode", this.ImageSizeMode));
            str.AppendLine(string.Format(nodestr, "ImageException", this.ImageException));

            // string.Format writes floats in the current culture, and float.Parse in the XML
            // constructor reads them in the current culture, so a file must be read under a
            // culture that agrees with the one it was written in.
            str.AppendLine(string.Format(nodestr, "WHRate", this.WHRate));
            str.AppendLine(string.Format(nodestr, "HWRate", this.HWRate));
            str.AppendLine(string.Format(nodestr, "LockWH", this.LockWH));
            str.AppendLine(string.Format(nodestr, "Locked", this.Locked));

            str.AppendLine(string.Format(nodestr, "CopyToPrinter", this.CopyToPrinter));
            str.AppendLine(string.Format(nodestr, "RoateAngle", this.RoateAngle));
            str.AppendLine(string.Format(nodestr, "RoatePoint", XmlValueConverter.PointFToString(RoatePoint)));
            str.AppendLine(string.Format(nodestr, "CanChangeSize", this.CanChangeSize));
            str.AppendLine(string.Format(nodestr, "DataSourceColumnName", System.Security.SecurityElement.Escape(this.DataSourceColumnName)));
            str.AppendLine(string.Format(nodestr, "Effective", this.Effective));

            str.AppendLine(string.Format(nodestr, "xObjectId", System.Security.SecurityElement.Escape(this.ObjectId)));

            str.AppendLine(string.Format("</{0}>", this.TypeName));
            return str.ToString();
        }

        /// <summary>
        /// Every element except xObjectId and Effective must be present. A missing node makes
        /// SelectSingleNode return null, and reading InnerText then throws.
        /// </summary>
        public ImageElement(XmlNode info)
            : this()
        {
            // The image and the angle are read before ImageSizeMode, because its ImageSize branch
            // depends on both.
            this.ImageObject = XmlValueConverter.Base64ToImage(info.SelectSingleNode("ImageObject").InnerText);
            this.ImageRotationAngle = (RotationAngle)Enum.Parse(typeof(RotationAngle), info.SelectSingleNode("ImageRotationAngle").InnerText);
            this.ImageRectangle = XmlValueConverter.ParseRectangle(info.SelectSingleNode("ImageRectangle").InnerText);

            this.ImageFrom = (ImageSource)Enum.Parse(typeof(ImageSource), info.SelectSingleNode("ImageFrom").InnerText);
            this.ImageFilePath = info.SelectSingleNode("ImageFilePath").InnerText;
            this.ImageFileName = info.SelectSingleNode("ImageFileName").InnerText;
            this.ImageSizeMode = (ImageSizeType)Enum.Parse(typeof(ImageSizeType), info.SelectSingleNode("ImageSizeMode").InnerText);
            this.ImageException = (ExceptionOperation)Enum.Parse(typeof(ExceptionOperation), info.SelectSingleNode("ImageException").InnerText);


            this.WHRate = float.Parse(info.SelectSingleNode("WHRate").InnerText);
            this.HWRate = float.Parse(info.SelectSingleNode("HWRate").InnerText);
            this.LockWH = bool.Parse(info.SelectSingleNode("LockWH").InnerText);
            this.Locked = bool.Parse(info.SelectSingleNode("Locked").InnerText);
            // RoateAngle is written as a plain int, so int.Parse takes it directly.
            this.RoateAngle = int.Parse(info.SelectSingleNode("RoateAngle").InnerText);
            this.RoatePoint = XmlValueConverter.ParsePointF(info.SelectSingleNode("RoatePoint").InnerText);

            this.CopyToPrinter = bool.Parse(info.SelectSingleNode("CopyToPrinter").InnerText);
            this.CanChangeSize = bool.Parse(info.SelectSingleNode("CanChangeSize").InnerText);
            this.DataSourceColumnName = info.SelectSingleNode("DataSourceColumnName").InnerText;
            // Effective and xObjectId may be absent; when missing, Effective keeps its field
            // default and ObjectId keeps whatever the constructor chain gave it.
            if (info.SelectSingleNode("Effective") != null)
                this.Effective = (ImageEffective)Enum.Parse(typeof(ImageEffective), info.SelectSingleNode("Effective").InnerText);
            if (info.SelectSingleNode("xObjectId") != null)
                this.ObjectId = info.SelectSingleNode("xObjectId").InnerText;
            // The same node is passed to the base class last, after all of this class's properties
            // are set.
            base.SetValue(info);
        }
    }
}
