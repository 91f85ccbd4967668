/*
 * Represents a text item on a label canvas, built on a rotated round-rectangle shape: it measures,
 * lays out, draws and saves a block of text. The shown string comes from Text, which builds it
 * from the TextValue entities and then applies TextFormat. Draw and GetBitmap both go through
 * DrawContent and DrawText. DrawText measures with the shared measureGraphics, resizes
 * TextRectangle to fit the text and builds the zoom and rotation transform. It then draws either
 * one character at a time (single line without auto size) or with DrawString. State is written and
 * read back in two paired ways: GetObjectData with the serialization constructor, and GetXml with
 * the XmlNode constructor, each pair using the same keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using System.Drawing.Text;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using VelveTo;
using VelveTo.Controls;
using VelveTo.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using UiText = LabelPrinting5.StringTables.UiText;

namespace TextObjects
{
    [Serializable]
    class TextElement : ItemShapes.RotatedRoundRectangle, ISerializable
    {
        /// <summary>
        /// Extra gap added after each character by DrawCharacters, and counted (length - 1) times
        /// in single-line widths. GetBitmap scales it by dpiScale only while it draws.
        /// </summary>
        float characterSpacing;
        /// <summary>
        /// Set through TextRotationAngle; for 90 and 270 degrees ResizeToText swaps the box's width
        /// and height.
        /// </summary>
        RotationAngle rotationAngle;
        /// <summary>
        /// Holds the angle that was in place before the last change of TextRotationAngle;
        /// ResizeToText also overwrites it with the current angle.
        /// </summary>
        RotationAngle previousRotationAngle;
        TextAlign textAlign;
        /// <summary>
        /// Written by DrawText with the single-line size in unzoomed units: measured length plus
        /// spacing, by spaceSize height.
        /// </summary>
        SizeF textSize;
        List<ValueTextEntity> textValue = new List<ValueTextEntity>();
        FormatEntity textFormat = new FormatEntity();
        /// <summary>
        /// In the code shown it is only stored and returned through WHRate.
        /// </summary>
        float whRate;
        /// <summary>
        /// Graphics shared by the measuring and drawing steps. DrawContent points it at the target
        /// surface, while MeasureTextLength and MeasureWrappedSize point it at a Graphics built on
        /// measureBitmap, so whichever ran last decides what DrawText measures against.
        /// </summary>
        Graphics measureGraphics;
        /// <summary>
        /// One 100x100 bitmap shared by all instances and created in the static constructor; it is
        /// used only as a surface to measure on.
        /// </summary>
        static Bitmap measureBitmap;
        /// <summary>
        /// True only while GetBitmap is drawing; it makes DrawText skip UpdateGeometry and shift
        /// the drawing so the outline starts at the bitmap origin.
        /// </summary>
        bool isDrawingBitmap;
        /// <summary>
        /// Target DPI divided by 96 during GetBitmap (300 dpi gives 3.125), and 1 at all other
        /// times. A value other than 1 also makes DrawText shrink the font by 4%.
        /// </summary>
        float dpiScale = 1.0f;
        /// <summary>
        /// Font DrawText actually draws with. It restarts as TextFont.ShowFont on each call and may
        /// be swapped for a smaller font by auto size or by the 4% print reduction.
        /// </summary>
        Font currentFont;
        /// <summary>
        /// Sizes of each character from the latest MeasureCharacters call, in string order.
        /// DrawCharacters indexes it in step with its text, so it must describe the same string.
        /// </summary>
        List<SizeF> characterSizes = new List<SizeF>();
        /// <summary>
        /// Size of UiText.Text_Symbol1 from the latest MeasureCharacters call; it is used for each
        /// space character and as the single-line height.
        /// </summary>
        SizeF spaceSize;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextElement()
        {
            // Both constructors make the item hit-selectable and typed as Text. Resizing is turned
            // off when the font can use a printer font and turned on otherwise.
            this.HitSelected = true;
            TypeName = ObjectType.Text;
            if (this.TextFont.CanUsePrintFont)
            {
                CanChangeSize = false;
            }
            else
            {
                CanChangeSize = true;
            }
        }

        public override string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return UiText.Text_Text;
            }
        }

        public override Image IconImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetIconImage(UiText.Text_TextIcon);
            }
        }


        /// <summary>
        /// 字符间距
        /// </summary>
        public float CharacterSpace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return characterSpacing;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                characterSpacing = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextElement(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            // A box created with explicit bounds starts with auto size off, so DrawText sizes the
            // box from the text instead of shrinking the font.
            this.TextAutoSize = false;
            this.HitSelected = true;
            TypeName = ObjectType.Text;
            if (this.TextFont.CanUsePrintFont)
            {
                CanChangeSize = false;
            }
            else
            {
                CanChangeSize = true;
            }
        }

        /// <summary>
        /// 文本格式
        /// </summary>
        public FormatEntity TextFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textFormat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textFormat = value;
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

        [Browsable(false)]
        public SizeF TextSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textSize = value;
            }
        }

        /// <summary>
        /// 纵向缩放比例  
        /// </summary>
        [Browsable(false)]
        public float YZOOM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The zoom factors are stored on TextFont rather than on this element, so
                // assigning a different TextFont also replaces them. DrawText applies YZOOM to the
                // box height and through ScaleTransform.
                return this.TextFont.Y_Zoom;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.TextFont.Y_Zoom = value;
            }
        }

        /// <summary>
        /// 横向缩放比例
        /// </summary>
        [Browsable(false)]
        public float XZOOM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // XZOOM scales widths in the same way: the single-line box width, the auto-size
                // overflow check and the ScaleTransform in DrawText.
                return this.TextFont.X_Zoom;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.TextFont.X_Zoom = value;
            }
        }

        /// <summary>
        /// 显示文本的的对齐方式，对在多行模式下有效
        /// </summary>
        [Description("显示文本的的对齐方式，对在多行模式下有效")]
        [DisplayName("对齐方式")]
        public TextAlign TextAlignStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textAlign;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textAlign = value;
            }
        }

        /// <summary>
        /// 文本编辑器的区域
        /// </summary>
        [Description("文本编辑器的区域")]
        [Browsable(false)]
        public RectangleF TextRectangle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // ItemRectangle is the real storage for the text box.
                return ItemRectangle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ItemRectangle = value;
                // Each assignment refreshes the inherited geometry, so rotation, handles and
                // outline follow the new box.
                UpdateGeometry();
            }
        }

        [Browsable(false)]
        public override SmoothingMode DrawSmoothingMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.DrawSmoothingMode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.DrawSmoothingMode = value;
            }
        }

        

        [Browsable(false)]
        public int LineWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Text has no outline width here: the getter always reports 0 and the setter keeps
                // nothing.
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                int tempValue = value;
            }
        }

        [DisplayName("旋转角度")]
        [Description("当文本旋转后不可修改显示区域大小")]
        public RotationAngle TextRotationAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return rotationAngle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // When the angle changes, the old angle moves to previousRotationAngle; setting
                // the same angle again makes both fields equal. Example: 0 then 90 leaves previous
                // 0, current 90; setting 90 again makes both 90.
                if (rotationAngle != value)
                {
                    previousRotationAngle = rotationAngle;
                    rotationAngle = value;
                }
                else
                {
                    this.previousRotationAngle = value;
                    this.rotationAngle = value;
                }
            }
        }

        public override List<ValueTextEntity> TextValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textValue = value;
            }
        }

        /// <summary>
        /// 显示的文本
        /// </summary>
        [Browsable(false)]
        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Rebuilt on every read from the TextValue entities, the active label's serial
                // numbers, this item's data source row and the printer flag, then formatted with
                // TextFormat. DrawContent and GetBitmap each read it fresh.
                string labelText = Code128Support.LicenseHelper.BuildLabelText(TextValue, VelveTo.SystemConfig.ActiveLabelConfig.SerialNos, this.DataSource, this.RowIndex, this.DrawToPrinter, true);
                return Code128Support.LicenseHelper.FormatTextEntry(labelText, this.TextFormat);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResizeToText(int dpi)
        {
            // Only single-line items are fitted to their text; multi-line items keep their box.
            if (!IsMutliLine)
            {
                // Measures on a throwaway bitmap set to the requested dpi, so the sizes follow
                // that resolution.
                Bitmap bitmap = new Bitmap(100, 100);
                bitmap.SetResolution(dpi, dpi);
                Graphics graphics = Graphics.FromImage(bitmap);

                // Also replaces the shared measureGraphics, so later DrawText measurements use
                // this surface until DrawContent rebinds it.
                this.measureGraphics = graphics;
                float textHeight = graphics.MeasureString(Text, this.TextFont.ShowFont).Height;
                float textWidth = measureGraphics.MeasureString(Text, this.TextFont.ShowFont).Width;
                // At 90 or 270 degrees the measured width and height are swapped so the unrotated
                // box still covers the turned text. Example: text 120 wide and 20 high gives a box
                // 20 wide and 120 high.
                if (this.TextRotationAngle == RotationAngle.Rotation90 || this.TextRotationAngle == RotationAngle.Rotation270)
                {
                    previousRotationAngle = this.TextRotationAngle;
                    this.TextRectangle = Rectangle.Round(new RectangleF(this.TextRectangle.X, this.TextRectangle.Y, textHeight, textWidth));
                }
                else
                {
                    previousRotationAngle = this.TextRotationAngle;
                    // Unrotated boxes take the measured width as is. The height is multiplied by
                    // YZOOM and rounded up: height 18.4 with YZOOM 1.5 gives 27.6, which becomes
                    // 28.
                    this.TextRectangle = Rectangle.Round(new RectangleF(this.TextRectangle.X, this.TextRectangle.Y, textWidth, GraphicsUtilities.GraphicsHelper.CeilingToInt(textHeight * this.YZOOM)));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawContent(Graphics e)
        {
            // Points measureGraphics at the target so DrawText measures at the target's
            // resolution. The LineColor brush is disposed once drawing ends.
            measureGraphics = e;
            using (SolidBrush brush = new SolidBrush(LineColor))
            {
                this.DrawText(e, brush, this.Text);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Draw(Graphics e)
        {
            // DrawText replaces the whole transform, so the caller's state is saved here and
            // restored after drawing.
            System.Drawing.Drawing2D.GraphicsState state = e.Save();

            this.DrawContent(e);

            e.Restore(state);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float MeasureTextLength(string text, Font textFont, string direct)
        {

            // Rebinds the shared measureGraphics to the measuring bitmap as a side effect.
            this.measureGraphics = Graphics.FromImage(measureBitmap);
            float length = 0;
            // The direction is upper-cased before it is compared with UiText.Text_Transverse. A
            // match gives a typographic width that counts trailing spaces; any other value gives
            // the font's line height.
            if (direct.ToUpper().Equals(UiText.Text_Transverse))
            {
                using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
                {
                    format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
                    length = this.measureGraphics.MeasureString(Text, textFont, new Point(0, 0), format).Width;
                }

            }
            else
            {
                length = textFont.GetHeight(measureGraphics);
            }
            return length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SizeF MeasureCharacterBounds(string text, Font textFont)
        {
            Graphics graphics = Graphics.FromImage(measureBitmap);

            // A single range spanning the whole string, so the first region returned holds the
            // bounds of all of it, laid out in a 1000x1000 area with typographic spacing.
            CharacterRange[] ranges =
                    { new CharacterRange(0, text.Length)};

            Region[] regions = new Region[ranges.Length];
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            format.SetMeasurableCharacterRanges(ranges);
            regions = graphics.MeasureCharacterRanges(text, textFont, new Rectangle(0, 0, 1000, 1000), format);
            return regions[0].GetBounds(graphics).Size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SizeF MeasureWrappedSize(string text, Font textFont, float maxWidth)
        {
            // The Graphics built here is also stored in measureGraphics and is disposed when this
            // block ends.
            using (Graphics graphics = measureGraphics = Graphics.FromImage(measureBitmap))
            {
                // Lines are split on CRLF only; an empty string still yields one empty line.
                string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                //计算所控制内容的高度

                float width = maxWidth;
                float height = 0;
                if (lines.Length != 0)
                {
                    using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
                    {
                        for (int i = 0; i < lines.Length; i++)
                        {
                            #region
                            // Adds up the per-character widths and also refills characterSizes and
                            // spaceSize for this line.
                            float lineWidth = MeasureCharacters(this.measureGraphics, textFont, lines[i].Trim());
                            // Single-line mode: the returned width becomes the summed width of the
                            // last non-empty line, and each line adds its own measured height.
                            if (!base.IsMutliLine)
                            {
                                if (lines[i] != "")
                                {
                                    SizeF lineSize = this.measureGraphics.MeasureString(lines[i].Trim(), textFont, (int)lineWidth + 1, format);
                                    width = lineWidth;
                                    height += lineSize.Height;
                                }
                                else
                                {
                                    // An empty line still takes up one line of height, measured
                                    // from UiText.Text_WhiteCharact. Example: "A\r\n\r\nB" adds
                                    // two text heights and one blank height.
                                    SizeF blankSize = this.measureGraphics.MeasureString(UiText.Text_WhiteCharact, textFont, (int)maxWidth + 1, format);
                                    height += blankSize.Height;
                                }
                            }
                            else
                            {
                                // Multi-line mode keeps maxWidth as the width. Each line wraps
                                // inside maxWidth, centered with FitBlackBox, so a long line adds
                                // the height of every wrapped row.
                                if (lines[i] != "")
                                {
                                    format.Alignment = StringAlignment.Center;
                                    format.FormatFlags = StringFormatFlags.FitBlackBox;
                                    SizeF lineSize = this.measureGraphics.MeasureString(lines[i].Trim(), textFont, (int)maxWidth, format);
                                    height += lineSize.Height;
                                }
                                else
                                {
                                    SizeF blankSize = this.measureGraphics.MeasureString(UiText.Text_WhiteCharact, textFont, (int)maxWidth + 1, format);
                                    height += blankSize.Height;
                                }
                            }
                            #endregion
                        }
                    }
                }
                return new SizeF(width, height);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetAdjustedLength(string text, Font textFont, string direct)
        {
            // Starts from the raw measurement and then applies zoom and padding according to the
            // direction.
            float length = MeasureTextLength(text, textFont, direct);
            // Unlike MeasureTextLength, this comparison is exact and case-sensitive. Directions
            // matching neither constant return the raw measurement.
            if (direct == UiText.Text_Transverse)
            {
                length *= this.XZOOM;
                // Pads the zoomed width by 4 when it has a fraction and by 3 when whole: 50.2
                // becomes 54.2, 50.0 becomes 53.
                length = length - (int)length > 0 ? length + 4 : length + 3;
                if (!this.IsMutliLine)
                {
                    // Single-line text also gets one spacing gap between each pair of characters:
                    // 5 characters with spacing 2 add 8.
                    length += (text.Length - 1) * this.CharacterSpace;
                }
            }
            else if (direct == UiText.Text_Vertical)
            {
                length *= this.YZOOM;
                // Adds 1 only when the zoomed height has a fraction: 12.5 becomes 13.5, while 12
                // stays 12.
                length = length - (int)length > 0 ? length + 1 : length;
            }

            return length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Bitmap GetBitmap(float DpI)
        {
            // Set before drawing so DrawText skips UpdateGeometry and translates by the outline
            // bounds.
            this.isDrawingBitmap = true;
            
            UpdateGeometry();

            // Converts to a multiple of the 96-dpi screen unit; 203 dpi gives about 2.115.
            this.dpiScale = DpI / 96;

            Rectangle bounds = Bounds;
            float CharacterSpaceHei = 0;

            // Content size is measured in screen units on measureBitmap, wrapping at the current
            // box width.
            SizeF contentSize = this.MeasureWrappedSize(this.Text, this.TextFont.ShowFont, this.TextRectangle.Width);

            //获取字体字符合计占用宽度
            float savedCharacterSpace = CharacterSpace;
            // Spacing is scaled to the target resolution only for this draw; the saved value is
            // put back afterwards.
            CharacterSpace = CharacterSpace * dpiScale;
            CharacterSpaceHei = CharacterSpace * Text.Length - 1;

            // Bitmap size is the content size times the scale, rounded: 120 by 24 at 300 dpi gives
            // 375 by 75 pixels.
            Size BitMapSize = Size.Round(new SizeF((contentSize.Width) * dpiScale, dpiScale * contentSize.Height));

            Bitmap bitmap = new Bitmap(BitMapSize.Width, BitMapSize.Height);
            bitmap.SetResolution(DpI, DpI);
            Graphics graphics = Graphics.FromImage(bitmap);
            // Starts from a white background, since DrawText paints only the text or the reversed
            // box.
            graphics.Clear(Color.White);

            // DrawText rewrites TextRectangle while it draws, so the box is saved here and
            // restored with the other temporary fields below.
            RectangleF savedTextRectangle = this.TextRectangle;
            this.DrawContent(graphics);

            this.isDrawingBitmap = false;
            this.TextRectangle = savedTextRectangle;
            this.CharacterSpace = savedCharacterSpace;
            this.dpiScale = 1;

            // Only the drawing surface is disposed; the caller owns the returned bitmap.
            graphics.Dispose();

            return bitmap;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float MeasureCharacters(Graphics g, Font font, string text)
        {

            // The list is replaced on each call, so it always matches only the latest string
            // measured.
            characterSizes = new List<SizeF>();
            float width = 0;
            // Measured with the default format, unlike the other characters below.
            spaceSize = g.MeasureString(UiText.Text_Symbol1, font);

            using (StringFormat sf = StringFormat.GenericTypographic)
            {
                for (int i = 0; i < text.Length; i++)
                {
                    // With GenericTypographic and no MeasureTrailingSpaces, a lone space measures
                    // close to zero width, so spaces use spaceSize instead.
                    if (text[i] != ' ')
                    {
                        // Each character is measured alone with a layout width of 100. The total
                        // for "AB C" is width(A)+width(B)+spaceSize.Width+width(C).
                        SizeF sizef = g.MeasureString(text[i].ToString(), font, 100, sf);
                        characterSizes.Add(sizef);
                        width += sizef.Width;
                    }
                    else
                    {
                        characterSizes.Add(spaceSize);
                        width += spaceSize.Width;
                    }
                }
            }
            return width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawText(Graphics e, Brush brush, string text)
        {

            // Reset on every call so a font shrunk by an earlier auto-size or print pass does not
            // carry over.
            currentFont = this.TextFont.ShowFont;
            // Empty or null text draws nothing and leaves the box unchanged.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            float height = 0;
            float length = 0;
            float characterSpace = 0;
            Rectangle drawRect = new System.Drawing.Rectangle();

            using (StringFormat SF = new StringFormat(StringFormat.GenericTypographic))
            {
                #region
                if (!base.IsMutliLine)
                {
                    // Single-line mode drops line breaks and lays the characters out on one row.
                    // The height is that of spaceSize, and total spacing is (n - 1) gaps: 5
                    // characters with spacing 2 give 8.
                    text = text.Replace("\r\n", "");

                    length = this.MeasureCharacters(this.measureGraphics, this.currentFont, text);
                    height = spaceSize.Height;
                    characterSpace = this.CharacterSpace * (text.Length - 1);
                    if (TextAutoSize == true)//文本横向长度过长时缩放字体
                    {
                        // Auto size keeps the box width and shrinks the font when the zoomed text
                        // overflows it.
                        float scaledLength = length * XZOOM;
                        if (scaledLength > TextRectangle.Width)
                        {
                            // Tries sizes 1 pt apart, starting one below the current size, until
                            // the unzoomed measured width fits or the size reaches 2. Example: a
                            // 12 pt font tries 11, 10, 9 and so on.
                            for (float fontSize = TextFont.ShowFont.Size - 1; fontSize > 1; fontSize--)
                            {
                                this.currentFont = new Font(TextFont.ShowFont.FontFamily, fontSize, TextFont.ShowFont.Style);
                                length = this.MeasureCharacters(this.measureGraphics, this.currentFont, text);
                                if (length <= TextRectangle.Width)
                                {
                                    //足够显示 文本缩放结束
                                    break;
                                }
                            }
                        }
                        // With auto size, the box keeps its width. Otherwise the
                        // box below is sized from the text, scaled by XZOOM.
                        this.TextRectangle = new RectangleF(this.TextRectangle.X, this.TextRectangle.Y, this.TextRectangle.Width, height * YZOOM);
                    }
                    else
                    {

                        // Without auto size the box is fitted to the text: length 100, spacing 8
                        // and XZOOM 1.5 give a width of 162.
                        this.TextRectangle = new RectangleF(this.TextRectangle.X, this.TextRectangle.Y, (length + characterSpace) * XZOOM, height * YZOOM);
                    }

                    // drawRect and textSize stay in unzoomed units because ScaleTransform applies
                    // the zoom later.
                    length += characterSpace;
                    drawRect = Rectangle.Round(new RectangleF(0, 0, length, height));
                    this.textSize = new SizeF(length, height);
                }
                // Alignment values not listed keep the format's default, which is Near.
                switch (TextAlignStyle)
                {
                    case TextAlign.Left:
                        SF.Alignment = StringAlignment.Near;
                        break;
                    case TextAlign.Center:
                        SF.Alignment = StringAlignment.Center;
                        break;
                    case TextAlign.Right:
                        SF.Alignment = StringAlignment.Far;
                        break;
                    default:
                        break;
                }
                // Text is always centered vertically in its layout rectangle.
                SF.LineAlignment = StringAlignment.Center;

                if (!this.isDrawingBitmap)
                {
                    // On-screen draws refresh the geometry here, because the box may just have
                    // been resized above.
                    this.UpdateGeometry();
                }

                // The order matters: scale by the view Zoom, then for bitmaps move the outline to
                // the origin, then rotate by RoateAngle around RoatePoint.
                Matrix matrix = new Matrix();
                matrix.Scale(this.Zoom, this.Zoom);
                if (this.isDrawingBitmap)
                {
                    matrix.Translate(-this.GetOutlineBounds().X, -this.GetOutlineBounds().Y);
                }
                matrix.RotateAt(this.RoateAngle, this.RoatePoint);

                float _x = e.Transform.OffsetX;
                float _y = e.Transform.OffsetY;
                // The caller's existing offset is appended so that it is applied after the scale
                // and rotation.
                matrix.Translate(_x, _y, MatrixOrder.Append);

                // Replaces the caller's transform entirely; Draw restores it afterwards.
                e.Transform = matrix;
                // Moves the origin to the box corner and scales by the text zoom, so the drawing
                // below uses local, unzoomed coordinates.
                e.TranslateTransform(TextRectangle.X, TextRectangle.Y);
                //避免打印的时候字体非等比例放大   现在放大影响填充间距  减掉放大比例4%
                if (this.DrawToPrinter || this.dpiScale != 1)
                {
                    // For printer or bitmap output the font is made 4% smaller: 10 pt becomes 9.6
                    // pt.
                    this.currentFont = new Font(this.currentFont.FontFamily, this.currentFont.Size - (this.currentFont.Size * 0.04f), this.currentFont.Style);
                }
                e.ScaleTransform(XZOOM, YZOOM);

                // Single-line text without auto size is drawn one character at a time so that
                // CharacterSpace can be applied.
                if (!base.IsMutliLine && !TextAutoSize)//由DrawCharacters这个函数画的文本
                {
                    string reverseStr = string.Empty;
                    if (TextFont.TextReverse)
                    {
                        StringBuilder reversed = new StringBuilder();
                        for (int i = text.Length - 1; i >= 0; i--)
                        {
                            reversed.Append(text[i]);
                        }
                        reverseStr = reversed.ToString();
                        // The string and characterSizes are reversed together so each character
                        // keeps its own measured width.
                        characterSizes.Reverse();
                    }
                    else
                    {
                        reverseStr = text;
                    }
                    DrawCharacters(e, drawRect, reverseStr, false);
                }
                else
                {
                    #region
                    // Multi-line or auto-size text is drawn as a whole with DrawString.
                    SF.FormatFlags = StringFormatFlags.FitBlackBox;
                    // Measuring again rebinds measureGraphics to the shared bitmap.
                    SizeF wrappedSize = MeasureWrappedSize(text, TextFont.ShowFont, TextRectangle.Width);

                    // The box takes the wrapped height; both sides are multiplied by dpiScale,
                    // which is 1 except during GetBitmap.
                    TextRectangle = new RectangleF(TextRectangle.X, TextRectangle.Y, TextRectangle.Width * dpiScale, wrappedSize.Height * dpiScale);
                    if (this.IsReversal)
                    {
                        // Reversed text: a black box the height of the wrapped text, with the text
                        // drawn in white over it.
                        e.FillRectangle(Brushes.Black, new RectangleF(0, 0, TextRectangle.Width, wrappedSize.Height));
                        e.DrawString(text, this.currentFont, Brushes.White, new RectangleF(0, 0, TextRectangle.Width, wrappedSize.Height), SF);
                    }
                    else
                    {
                        e.DrawString(text, this.currentFont, brush, new RectangleF(0, 0, TextRectangle.Width, TextRectangle.Height), SF);
                    }
                    #endregion
                }
                #endregion
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawCharacters(Graphics graphics, RectangleF drawRect, string text, bool multiLine)
        {
            #region
            // With multiLine set, the font drops to half its size plus 1, and never below 4: 12 pt
            // gives 7, and 4 pt gives 3, raised to 4.
            Font drawFont = TextFont.ShowFont;
            float fontsize1 = 0;
            if (multiLine)
            {
                float halfSize = drawFont.Size / 2 + 1;
                fontsize1 = halfSize;
                if (halfSize < 4)
                {
                    halfSize = 4;
                }

                drawFont = new Font(drawFont.FontFamily, halfSize, drawFont.Style);
            }

            using (SolidBrush sb = new SolidBrush(LineColor))
            {
                if (IsReversal)
                {
                    // Reversal paints the draw rectangle black and switches the brush to white.
                    graphics.FillRectangle(Brushes.Black, drawRect);
                    sb.Color = Color.White;
                }

                float x = drawRect.X;

                for (int i = 0; i < text.Length; i++)
                {
                    // Each character is placed at x, which then moves on by that character's
                    // measured width plus CharacterSpace. characterSizes must have at least one
                    // entry per character, which holds when MeasureCharacters ran on the same
                    // text.
                    graphics.DrawString(text[i].ToString(), drawFont, sb, x, drawRect.Y, StringFormat.GenericTypographic);
                    x += this.characterSizes[i].Width + this.CharacterSpace;
                }
            }

            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override GraphicsPath CreateBodyPath(Matrix matrix)
        {
            // The body outline is just TextRectangle carried through the given matrix.
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(this.TextRectangle);
            path.Transform(matrix);
            return path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 点击测试.一个图形对象可能有多个控制点。通过点击测试，返回点击的控制点编号
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override int HitTest(PointF point)
        {
            // A selected multi-line item answers only through certain handles: 4 and 5 at 0 or 180
            // degrees, 2 and 7 at 90 or 270. Any other point falls back to the base test below.
            if (this.Selected)
            {
                if (base.IsMutliLine)
                {
                    int index = 1;
                    for (; index <= this.HandleCount; index++)
                    {
                        if (this.GetHandleRectangle(index, false).Contains(point))
                        {

                            if (this.TextRotationAngle == RotationAngle.Rotation0 || this.TextRotationAngle == RotationAngle.Rotation180)
                            {
                                if (index == 4 || index == 5)
                                {
                                    return index;
                                }
                            }
                            else
                            {
                                if (index == 2 || index == 7)
                                {
                                    return index;
                                }
                            }

                        }
                    }
                }
                else
                {
                    return base.HitTest(point);
                }
            }
            return base.HitTest(point);
        }

        /// <summary>
        /// 双击编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the settings dialog on this element. After OK from a Designer sender, a
            // history snapshot is recorded.
            frmTextSettings TextState = new frmTextSettings();
            TextState.DrawTextInstance = this;
            if (TextState.ShowDialog() == DialogResult.OK && sender != null)
            {
                Designer d = sender as Designer;
                if (d != null)
                {
                    d.SaveHistorySnapshot();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info,
            StreamingContext context)
        {
            // Each key written here is read back by the serialization constructor, so the two
            // lists must stay in step.
            info.AddValue(UiText.XMLTextFont, TextFont);
            info.AddValue(UiText.XmlParameterTextValue, TextValue);
            info.AddValue(UiText.XmlParameterTextRectangle, TextRectangle);
            info.AddValue(UiText.XmlParameterLineColor, LineColor);
            info.AddValue(UiText.XmlParameterIsReversal, IsReversal);
            info.AddValue(UiText.SerializeParameterCopyToPrinter, CopyToPrinter);
            info.AddValue(UiText.XmlParameterChangeSize, CanChangeSize);
            info.AddValue(UiText.XmlParameterMutliLine, IsMutliLine);
            info.AddValue(UiText.XmlParameterTextRotationAngle, TextRotationAngle);
            info.AddValue(UiText.XmlParameterLockWH, LockWH);
            info.AddValue(UiText.SerializeParameterTextAlignStyle, TextAlignStyle);
            info.AddValue(UiText.XmlParameterLocked, Locked);
            info.AddValue(UiText.XmlParameterIsYEqual, YZOOM);
            info.AddValue(UiText.XmlParameterIsXEqual, XZOOM);
            info.AddValue(UiText.XmlParameterObjectId, ObjectId);
            info.AddValue(UiText.XmlParameterIsNumber_Is, IsUserInput);
            info.AddValue(UiText.XmlParameterKey, Key);
            info.AddValue(UiText.XmlParameterIndex, ShowIndex);
            info.AddValue(UiText.XmlParameterRoateAngle, RoateAngle);
            info.AddValue(UiText.XmlParameterRoatePoint, RoatePoint);
            info.AddValue(UiText.XmlParameterDrawToPrinter, DrawToPrinter);
            info.AddValue(UiText.XmlParameterTextFormat, TextFormat);
            info.AddValue(UiText.XmlParameterAutoSize, this.TextAutoSize);
             info.AddValue(UiText.XmlParameterCharacterSpace, this.CharacterSpace);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextElement(
            SerializationInfo info, StreamingContext context) : this()
        {
            // this() runs first to set defaults. Any exception stops the remaining reads silently,
            // keeping the values read so far and the defaults for the rest.
            try
            {
                ObjectId = info.GetString(UiText.XmlParameterObjectId);
                IsUserInput = info.GetBoolean(UiText.XmlParameterIsNumber_Is);
                Key = info.GetString(UiText.XmlParameterKey);
                ShowIndex = info.GetInt32(UiText.XmlParameterIndex);
                XZOOM = info.GetSingle(UiText.XmlParameterIsXEqual);
                YZOOM = info.GetSingle(UiText.XmlParameterIsYEqual);
                TextFont = (PrintFont)info.GetValue(UiText.XMLTextFont, typeof(PrintFont));
                TextValue = (List<ValueTextEntity>)info.GetValue(UiText.XmlParameterTextValue, typeof(List<ValueTextEntity>));
                TextRectangle = (RectangleF)info.GetValue(UiText.XmlParameterTextRectangle, typeof(RectangleF));
                LineColor = (Color)info.GetValue(UiText.XmlParameterLineColor, typeof(Color));
                IsReversal = info.GetBoolean(UiText.XmlParameterIsReversal);
                CopyToPrinter = info.GetBoolean(UiText.SerializeParameterCopyToPrinter);
                LockWH = info.GetBoolean(UiText.XmlParameterLockWH);
                CanChangeSize = info.GetBoolean(UiText.XmlParameterChangeSize);
                IsMutliLine = info.GetBoolean(UiText.XmlParameterMutliLine);
                TextRotationAngle = (RotationAngle)info.GetValue(UiText.XmlParameterTextRotationAngle, typeof(RotationAngle));
                TextAlignStyle = (TextAlign)info.GetValue(UiText.SerializeParameterTextAlignStyle, typeof(TextAlign));
                Locked = info.GetBoolean(UiText.XmlParameterLocked);
                DrawToPrinter = info.GetBoolean(UiText.XmlParameterDrawToPrinter);
                RoateAngle = info.GetInt32(UiText.XmlParameterRoateAngle);
                RoatePoint = (PointF)info.GetValue(UiText.XmlParameterRoatePoint, typeof(PointF));
                TextFormat = (FormatEntity)info.GetValue(UiText.XmlParameterTextFormat, typeof(FormatEntity));
                TextAutoSize = info.GetBoolean(UiText.XmlParameterAutoSize);
                CharacterSpace = (Single)info.GetValue(UiText.XmlParameterCharacterSpace, typeof(Single));
            }
            catch
            {
            }
        }

        
        /// <summary>
        /// 获取XML字段
        /// 重载 - 改写输出参数时修改
        /// </summary>
        /// <returns>字符串型，XML语言</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetXml()
        {
            // Wraps each value in an element named by its key.
            string nodeFormat = "<{0}>{1}</{0}>";
            StringBuilder xmlBuilder = new StringBuilder();
            // Opening type tag, then the base shape's XML, then this element's own fields.
            xmlBuilder.AppendLine(string.Format(UiText.XmlParameterTypeName, TypeName));

            xmlBuilder.AppendLine(base.GetXml());
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XMLTextFont, TextFont.GetXml()));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterTextValue, App.DataConversion.XmlValueConverter.ValueTextListToXml(TextValue)));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterTextRectangle, App.DataConversion.XmlValueConverter.RectangleFToString(TextRectangle)));
            // The color is stored as a single ARGB integer, which Color.FromArgb reads back.
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterLineColor, LineColor.ToArgb()));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterIsReversal, IsReversal));

            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterCopyToPrinter, CopyToPrinter));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterChangeSize, CanChangeSize));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterMutliLine, IsMutliLine));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterTextRotationAngle, TextRotationAngle));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterLockWH, LockWH));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterTextAlignStyle, TextAlignStyle));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterLocked, Locked));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterIsYEqual, YZOOM));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterIsXEqual, XZOOM));
            // ObjectId and Key are free text, so XML special characters are escaped; the other
            // values are numbers, booleans and enum names.
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterObjectId, System.Security.SecurityElement.Escape(ObjectId)));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterIsNumber_Is, IsUserInput));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterKey, System.Security.SecurityElement.Escape(Key)));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterIndex, ShowIndex));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterRoateAngle, RoateAngle));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterRoatePoint, App.DataConversion.XmlValueConverter.PointFToString(RoatePoint)));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterDrawToPrinter, DrawToPrinter));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterTextFormat, TextFormat.GetXml()));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterAutoSize, this.TextAutoSize));
            xmlBuilder.AppendLine(string.Format(nodeFormat, UiText.XmlParameterCharacterSpace, this.CharacterSpace));// 可能有旧版本的文件没有向下兼容
            xmlBuilder.AppendLine(string.Format(UiText.XmlParameterTypeName_End, TypeName));
            return xmlBuilder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextElement(XmlNode xml) : this()
        {
             // Each node read before AutoSize must be present. A missing one makes InnerText
             // throw, and values that fail to parse throw from the Parse calls.
             TextFont = new PrintFont(xml.SelectSingleNode(UiText.XMLTextFont));
             TextValue = App.DataConversion.XmlValueConverter.ParseValueTextList(xml.SelectSingleNode(UiText.XmlParameterTextValue));
            TextRectangle = App.DataConversion.XmlValueConverter.ParseRectangleF(xml.SelectSingleNode(UiText.XmlParameterTextRectangle).InnerText);
            LineColor = Color.FromArgb(Int32.Parse(xml.SelectSingleNode(UiText.XmlParameterLineColor).InnerText));
            IsReversal = Boolean.Parse(xml.SelectSingleNode(UiText.XmlParameterIsReversal).InnerText);
            CopyToPrinter = Boolean.Parse(xml.SelectSingleNode(UiText.XmlParameterCopyToPrinter).InnerText);

            CanChangeSize = Boolean.Parse(xml.SelectSingleNode(UiText.XmlParameterChangeSize).InnerText);
            IsMutliLine = Boolean.Parse(xml.SelectSingleNode(UiText.XmlParameterMutliLine).InnerText);
            TextRotationAngle = (RotationAngle)Enum.Parse(typeof(RotationAngle), xml.SelectSingleNode(UiText.XmlParameterTextRotationAngle).InnerText);
            LockWH = Boolean.Parse(xml.SelectSingleNode(UiText.XmlParameterLockWH).InnerText);
            TextAlignStyle = (TextAlign)Enum.Parse(typeof(TextAlign), xml.SelectSingleNode(UiText.XmlParameterTextAlignStyle).InnerText);
            Locked = Boolean.Parse(xml.SelectSingleNode(UiText.XmlParameterLocked).InnerText);
            YZOOM = Single.Parse(xml.SelectSingleNode(UiText.XmlParameterIsYEqual).InnerText);
            XZOOM = Single.Parse(xml.SelectSingleNode(UiText.XmlParameterIsXEqual).InnerText);
            ObjectId = xml.SelectSingleNode(UiText.XmlParameterObjectId).InnerText;
            IsUserInput = Boolean.Parse(xml.SelectSingleNode(UiText.XmlParameterIsNumber_Is).InnerText);
            Key = xml.SelectSingleNode(UiText.XmlParameterKey).InnerText;
            ShowIndex = Int32.Parse(xml.SelectSingleNode(UiText.XmlParameterIndex).InnerText);
            RoateAngle = Int32.Parse(xml.SelectSingleNode(UiText.XmlParameterRoateAngle).InnerText);
            RoatePoint = App.DataConversion.XmlValueConverter.ParsePointF(xml.SelectSingleNode(UiText.XmlParameterRoatePoint).InnerText);
            DrawToPrinter = Boolean.Parse(xml.SelectSingleNode(UiText.XmlParameterDrawToPrinter).InnerText);
             TextFormat = new FormatEntity(xml.SelectSingleNode(UiText.XmlParameterTextFormat));
            // AutoSize and CharacterSpace are read only when present; otherwise the defaults from
            // this() are kept.
            if (xml.SelectSingleNode(UiText.XmlParameterAutoSize) != null)
            this.TextAutoSize = Boolean.Parse(xml.SelectSingleNode(UiText.XmlParameterAutoSize).InnerText);
            if (xml.SelectSingleNode(UiText.XmlParameterCharacterSpace) != null)
                this.CharacterSpace = Single.Parse(xml.SelectSingleNode(UiText.XmlParameterCharacterSpace).InnerText);
            // The base shape reads its own fields last, from the same node.
            base.SetValue(xml);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TextElement()
        {
            // Runs once before any instance is created, so the shared measuring bitmap always
            // exists when it is used.
            measureBitmap = new Bitmap(100, 100);
        }
    }
}
