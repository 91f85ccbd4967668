/*
 * Shared base of the matrix barcode items. Each subclass supplies the ZXing writer through
 * CreateWriter and the edit dialog through CreateEditor, and may also change the row height and
 * the module shape; this class does the rest. Encode turns the current value into a BitMatrix or
 * records why it failed. CalculateSize and Draw both encode and size the item as matrix dimensions
 * times a module size, taken from the label configuration's minimum bar width at SizeIndex and
 * scaled by rate. SetDPI changes rate from design units to printer dots, so the same drawing
 * serves screen and printer. Shared fields are saved by the ISerializable pair and by GetXmlFields
 * and ReadXml, which subclasses call before their own fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using App.DataConversion;
using Geometry;
using ZXing;
using ZXing.Common;

namespace VelveTo.BarCode
{
    /// <summary>
    /// What the QR code, DataMatrix and PDF417 items share: the symbol is encoded by ZXing into a
    /// module matrix and drawn module by module in the item's rectangle, turned by Orientation
    /// about its centre. A module is the label's minimum bar width at SizeIndex.
    /// </summary>
    [Serializable]
    internal abstract class MatrixBarcodeBase : DrawBarcodeBase, ISerializable
    {
        private enumOrientation orientation;
        private Color barColor = Color.Black;
        /// <summary>
        /// The encoding is UTF-8 unless it is set otherwise. It is stored as a code page number in
        /// both binary and XML form.
        /// </summary>
        private Encoding valueEncodeing = Encoding.UTF8;
        /// <summary>
        /// Module scale: 100 draws in design units, a printer's dpi in its dots (SetDPI).
        /// </summary>
        [NonSerialized]
        private int rate = 100;
        /// <summary>
        /// Holds the message of the last failed Encode. It is cleared at the start of every call
        /// and drawn by Draw in place of the symbol.
        /// </summary>
        [NonSerialized]
        private string encodeError;

        protected MatrixBarcodeBase()
        {
        }

        protected MatrixBarcodeBase(int x, int y)
        {
            // The size stays zero until CalculateSize or Draw fits it to the symbol.
            ItemRectangle = new RectangleF(x, y, 0, 0);
        }

        public enumOrientation Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }

        public Color BarColor
        {
            get { return barColor; }
            set { barColor = value; }
        }

        /// <summary>
        /// The character encoding the value is written in.
        /// </summary>
        public Encoding ValueEncodeing
        {
            get { return valueEncodeing; }
            set { valueEncodeing = value; }
        }

        public override string Name
        {
            get { return TypeName.ToString(); }
        }

        /// <summary>
        /// The ZXing writer and options for this symbology.
        /// </summary>
        protected abstract BarcodeWriterGeneric CreateWriter();

        /// <summary>
        /// How many module widths one matrix row is high.
        /// </summary>
        protected virtual float RowHeight
        {
            // A value of 1 draws square modules. PDF417 overrides this with its Y2XRatio.
            get { return 1f; }
        }

        /// <summary>
        /// The editor form of this item, holding the item.
        /// </summary>
        protected abstract Form CreateEditor();

        /// <summary>
        /// The symbol of the current value, one bit per module, or null when it can't be encoded.
        /// </summary>
        public BitMatrix Encode()
        {
            // Cleared first so the message always belongs to the latest attempt.
            encodeError = null;
            try
            {
                BarcodeWriterGeneric writer = CreateWriter();
                // A margin of 0 keeps the matrix to modules only, so the item's rectangle holds no
                // quiet zone.
                writer.Options.Margin = 0;
                writer.Options.GS1Format = IsGS1;
                // A null value is encoded as an empty string. Any exception, whether from building
                // the options or from encoding, yields null with its message kept.
                return writer.Encode(ValueText ?? string.Empty);
            }
            catch (Exception ex)
            {
                encodeError = ex.Message;
                return null;
            }
        }

        private float ModuleSize(int sizeIndex, int scale)
        {
            // The configured width is multiplied by 0.0254 to get millimetres, then MmToPixel
            // turns it into design units × scale / 100. For example, an entry of 10 gives 0.254
            // mm, which is 1 design unit at scale 100 and 3 dots at 300. sizeIndex must lie within
            // the list.
            return UnitConverter.MmToPixel(float.Parse(SystemConfig.ActiveLabelConfig.MinBarWidthList[sizeIndex]) * 0.0254f, 3, scale);
        }

        private SizeF SymbolSize(BitMatrix matrix, float module)
        {
            // A failed encode keeps the item's current size, so the error text keeps its box.
            if (matrix == null)
                return ItemRectangle.Size;
            // For example, a 21 × 21 matrix with a module of 3 gives 63 × 63. Ten PDF417 rows with
            // RowHeight 3 and a module of 2 give a height of 60.
            SizeF size = new SizeF(matrix.Width * module, matrix.Height * RowHeight * module);
            // A quarter turn swaps width and height; 0 and 180 degrees keep them.
            if (orientation == enumOrientation.OrRotation90 || orientation == enumOrientation.OrRotation270)
                size = new SizeF(size.Height, size.Width);
            return size;
        }

        /// <summary>
        /// Sizes the item to its symbol at the current module size.
        /// </summary>
        public override Size CalculateSize()
        {
            // GetValueText refreshes ValueText from the item's value entries before encoding.
            GetValueText();
            SizeF size = SymbolSize(Encode(), ModuleSize(SizeIndex, rate));
            // Only the size changes. X and Y stay put, so the item grows to the right and down.
            ItemRectangle = new RectangleF(ItemRectangle.X, ItemRectangle.Y, size.Width, size.Height);
            return Size.Round(size);
        }

        /// <summary>
        /// The size the symbol takes with the module size at that index.
        /// </summary>
        public override Size CalculateSize(int sizeIndex)
        {
            GetValueText();
            // Always uses scale 100, whatever rate holds, so the result is in design units.
            // ItemRectangle is left untouched.
            return Size.Round(SymbolSize(Encode(), ModuleSize(sizeIndex, 100)));
        }

        public override void SetDPI(int dpi)
        {
            // Every later ModuleSize call uses this value until it is set again.
            rate = dpi;
        }

        public override void Draw(Graphics g)
        {
            GetValueText();
            BitMatrix matrix = Encode();
            float module = ModuleSize(SizeIndex, rate);
            if (matrix == null)
            {
                // A new item still at zero size gets a 100 × 30 box, so the error text has room to
                // show.
                if (ItemRectangle.Width < 1 || ItemRectangle.Height < 1)
                    ItemRectangle = new RectangleF(ItemRectangle.Location, new SizeF(100, 30));
                g.DrawString(encodeError, SystemFonts.DefaultFont, Brushes.Red, ItemRectangle);
                return;
            }
            SizeF size = SymbolSize(matrix, module);
            // Draw refits the item every time, so a value change resizes it on the next paint.
            ItemRectangle = new RectangleF(ItemRectangle.X, ItemRectangle.Y, size.Width, size.Height);
            GraphicsState state = g.Save();
            // The origin moves to the rectangle's centre so the rotation turns the symbol about
            // its centre.
            g.TranslateTransform(ItemRectangle.X + size.Width / 2, ItemRectangle.Y + size.Height / 2);
            // Each orientation step is a quarter turn, so a value of 1 turns 90 degrees clockwise
            // on the y-down page.
            g.RotateTransform((int)orientation * 90);
            float rowHeight = module * RowHeight;
            // The matrix is laid out centred on the new origin. After rotation it fills the
            // possibly swapped rectangle exactly.
            float left = -matrix.Width * module / 2, top = -matrix.Height * rowHeight / 2;
            using (SolidBrush brush = new SolidBrush(barColor))
            {
                for (int y = 0; y < matrix.Height; y++)
                {
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        // Only set bits are painted, and the spaces between modules keep whatever
                        // lies beneath.
                        if (matrix[x, y])
                            FillModule(g, brush, new RectangleF(left + x * module, top + y * rowHeight, module, rowHeight));
                    }
                }
            }
            // Undoes the translate and rotate so later drawing on the same Graphics is unaffected.
            g.Restore(state);
        }

        protected virtual void FillModule(Graphics g, Brush brush, RectangleF module)
        {
            g.FillRectangle(brush, module);
        }

        /// <summary>
        /// Opens the item's editor; a confirmed edit is recorded for undo.
        /// </summary>
        public override void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The editor edits this item directly. A history snapshot is taken only on OK, and
            // only when the sender is a Designer.
            if (CreateEditor().ShowDialog() == DialogResult.OK)
            {
                Controls.Designer designer = sender as Controls.Designer;
                if (designer != null)
                    designer.SaveHistorySnapshot();
            }
        }

        protected MatrixBarcodeBase(SerializationInfo info, StreamingContext context)
        {
            // The keys must match those in GetObjectData. Subclasses read their own keys after
            // this constructor returns.
            TextValue = (List<ValueTextEntity>)info.GetValue("TextValue", typeof(List<ValueTextEntity>));
            orientation = (enumOrientation)info.GetValue("Orientation", typeof(enumOrientation));
            SizeIndex = info.GetInt32("SizeIndex");
            barColor = (Color)info.GetValue("BarColor", typeof(Color));
            // The encoding is rebuilt from its stored code page number, which must be one that
            // Encoding.GetEncoding knows.
            valueEncodeing = Encoding.GetEncoding(info.GetInt32("CodePage"));
            CopyToPrinter = info.GetBoolean("CopyToPrinter");
            Locked = info.GetBoolean("Locked");
            IsBackgroundItem = info.GetBoolean("IsBackgroundItem");
            IsGS1 = info.GetBoolean("IsGS1");
            LimitSize = info.GetBoolean("LimitSize");
            LimitWidth = info.GetSingle("LimitWidth");
            ItemRectangle = (RectangleF)info.GetValue("ItemRectangle", typeof(RectangleF));
            ObjectId = info.GetString("ObjectId");
            Key = info.GetString("Key");
            ShowIndex = info.GetInt32("ShowIndex");
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("TextValue", TextValue);
            info.AddValue("Orientation", orientation);
            info.AddValue("SizeIndex", SizeIndex);
            info.AddValue("BarColor", barColor);
            // Only the code page number is saved, not the Encoding object.
            info.AddValue("CodePage", valueEncodeing.CodePage);
            info.AddValue("CopyToPrinter", CopyToPrinter);
            info.AddValue("Locked", Locked);
            info.AddValue("IsBackgroundItem", IsBackgroundItem);
            info.AddValue("IsGS1", IsGS1);
            info.AddValue("LimitSize", LimitSize);
            info.AddValue("LimitWidth", LimitWidth);
            info.AddValue("ItemRectangle", ItemRectangle);
            info.AddValue("ObjectId", ObjectId);
            info.AddValue("Key", Key);
            info.AddValue("ShowIndex", ShowIndex);
        }

        /// <summary>
        /// The shared settings as XML elements, read back by ReadXml.
        /// </summary>
        protected string GetXmlFields()
        {
            string template = "<{0}>{1}</{0}>";
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format(template, "TextValue", XmlValueConverter.ValueTextListToXml(TextValue)));
            sb.AppendLine(string.Format(template, "Orientation", orientation));
            sb.AppendLine(string.Format(template, "SizeIndex", SizeIndex));
            // The colour is written as a signed ARGB integer and read back with
            // Color.FromArgb(int.Parse(...)).
            sb.AppendLine(string.Format(template, "BarColor", barColor.ToArgb()));
            sb.AppendLine(string.Format(template, "CodePage", valueEncodeing.CodePage));
            sb.AppendLine(string.Format(template, "CopyToPrinter", CopyToPrinter));
            sb.AppendLine(string.Format(template, "Locked", Locked));
            sb.AppendLine(string.Format(template, "IsBackgroundItem", IsBackgroundItem));
            sb.AppendLine(string.Format(template, "IsGS1", IsGS1));
            sb.AppendLine(string.Format(template, "LimitSize", LimitSize));
            sb.AppendLine(string.Format(template, "LimitWidth", LimitWidth));
            sb.AppendLine(string.Format(template, "ItemRectangle", XmlValueConverter.RectangleFToString(ItemRectangle)));
            // ObjectId and Key are free text, so they are escaped; InnerText unescapes them when
            // ReadXml reads them.
            sb.AppendLine(string.Format(template, "ObjectId", System.Security.SecurityElement.Escape(ObjectId)));
            sb.AppendLine(string.Format(template, "Key", System.Security.SecurityElement.Escape(Key)));
            sb.AppendLine(string.Format(template, "ShowIndex", ShowIndex));
            return sb.ToString();
        }

        protected void ReadXml(XmlNode node)
        {
            // Elements are found by name, so their order doesn't matter, but every one must be
            // present: a missing element makes SelectSingleNode return null and the InnerText read
            // throw.
            TextValue = XmlValueConverter.ParseValueTextList(node.SelectSingleNode("TextValue"));
            orientation = (enumOrientation)Enum.Parse(typeof(enumOrientation), node.SelectSingleNode("Orientation").InnerText);
            SizeIndex = int.Parse(node.SelectSingleNode("SizeIndex").InnerText);
            barColor = Color.FromArgb(int.Parse(node.SelectSingleNode("BarColor").InnerText));
            valueEncodeing = Encoding.GetEncoding(int.Parse(node.SelectSingleNode("CodePage").InnerText));
            CopyToPrinter = bool.Parse(node.SelectSingleNode("CopyToPrinter").InnerText);
            Locked = bool.Parse(node.SelectSingleNode("Locked").InnerText);
            IsBackgroundItem = bool.Parse(node.SelectSingleNode("IsBackgroundItem").InnerText);
            IsGS1 = bool.Parse(node.SelectSingleNode("IsGS1").InnerText);
            LimitSize = bool.Parse(node.SelectSingleNode("LimitSize").InnerText);
            LimitWidth = float.Parse(node.SelectSingleNode("LimitWidth").InnerText);
            ItemRectangle = XmlValueConverter.ParseRectangleF(node.SelectSingleNode("ItemRectangle").InnerText);
            ObjectId = node.SelectSingleNode("ObjectId").InnerText;
            Key = node.SelectSingleNode("Key").InnerText;
            ShowIndex = int.Parse(node.SelectSingleNode("ShowIndex").InnerText);
        }
    }
}
