/*
 * Defines the PDF417 item on MatrixBarcodeBase. Data columns, error correction level and the
 * compact flag become ZXing PDF417 options in CreateWriter. Y2XRatio is not sent to the encoder;
 * it comes back through RowHeight, which the base multiplies into each matrix row's drawn height
 * and into the item's size. CreateEditor supplies the double-click dialog. The four settings are
 * stored by binary serialization and in XML, after the base's shared fields.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using VelveTo;
using VelveTo.BarCode;
using ZXing;
using ZXing.PDF417;
using ZXing.PDF417.Internal;

namespace SMOEfiUhHawxtqbdfwn
{
    /// <summary>
    /// A PDF417 item: Columns data columns, rows Y2XRatio modules high, TruncateSymbol for the
    /// compact (truncated) form.
    /// </summary>
    [Serializable]
    internal class BarcodeItem : MatrixBarcodeBase
    {
        /// <summary>
        /// New items start with 3 data columns, level ecl_2 and rows 3 modules high.
        /// </summary>
        private int columns = 3;
        private enumECLevel errorCorrectionLevel = enumECLevel.ecl_2;
        private bool truncateSymbol;
        private int y2XRatio = 3;

        public BarcodeItem()
        {
            TypeName = ObjectType.PDF417;
        }

        public BarcodeItem(int x, int y)
            : base(x, y)
        {
            TypeName = ObjectType.PDF417;
        }

        public int Columns
        {
            get { return columns; }
            set { columns = value; }
        }

        public enumECLevel ErrorCorrectionLevel
        {
            get { return errorCorrectionLevel; }
            set { errorCorrectionLevel = value; }
        }

        public bool TruncateSymbol
        {
            get { return truncateSymbol; }
            set { truncateSymbol = value; }
        }

        /// <summary>
        /// The row height in module widths.
        /// </summary>
        public int Y2XRatio
        {
            get { return y2XRatio; }
            set { y2XRatio = value; }
        }

        /// <summary>
        /// The writer is asked for rows one module high, so a matrix row is Y2XRatio modules high.
        /// </summary>
        protected override float RowHeight
        {
            // For example, a matrix 20 rows high with a module of 2 units and a ratio of 3 is
            // drawn 20 × 3 × 2 = 120 units high.
            get { return y2XRatio; }
        }

        protected override BarcodeWriterGeneric CreateWriter()
        {
            PDF417EncodingOptions options = new PDF417EncodingOptions();
            options.CharacterSet = ValueEncodeing.WebName;
            // The enum's numeric value is passed straight through as the ZXing level, so both must
            // keep the same numbering.
            options.ErrorCorrection = (PDF417ErrorCorrectionLevel)(int)errorCorrectionLevel;
            options.Compact = truncateSymbol;
            // Kept at A1 so that RowHeight alone stretches the rows.
            options.AspectRatio = PDF417AspectRatio.A1;
            // A positive count fixes both the minimum and maximum columns to that count and lets
            // rows range from 3 to 90, so Columns 5 gives Dimensions(5, 5, 3, 90). Zero or less
            // leaves the layout to the encoder.
            if (columns > 0)
                options.Dimensions = new Dimensions(columns, columns, 3, 90);
            return new BarcodeWriterGeneric { Format = BarcodeFormat.PDF_417, Options = options };
        }

        protected override Form CreateEditor()
        {
            return new BarcodeDesigner2.BarcodeItemForm { SelectItem = this };
        }

        protected BarcodeItem(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            TypeName = ObjectType.PDF417;
            // This runs after the base constructor. The keys must match GetObjectData's.
            columns = info.GetInt32("Columns");
            errorCorrectionLevel = (enumECLevel)info.GetValue("ErrorCorrectionLevel", typeof(enumECLevel));
            truncateSymbol = info.GetBoolean("TruncateSymbol");
            y2XRatio = info.GetInt32("Y2XRatio");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Columns", columns);
            info.AddValue("ErrorCorrectionLevel", errorCorrectionLevel);
            info.AddValue("TruncateSymbol", truncateSymbol);
            info.AddValue("Y2XRatio", y2XRatio);
        }

        public override string GetXml()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("<{0}>", TypeName));
            sb.Append(GetXmlFields());
            sb.AppendLine(string.Format("<Columns>{0}</Columns>", columns));
            sb.AppendLine(string.Format("<ErrorCorrectionLevel>{0}</ErrorCorrectionLevel>", errorCorrectionLevel));
            // The flag is written as True or False, which bool.Parse reads back in the XmlNode
            // constructor.
            sb.AppendLine(string.Format("<TruncateSymbol>{0}</TruncateSymbol>", truncateSymbol));
            sb.AppendLine(string.Format("<Y2XRatio>{0}</Y2XRatio>", y2XRatio));
            sb.AppendLine(string.Format("</{0}>", TypeName));
            return sb.ToString();
        }

        public BarcodeItem(XmlNode node)
            : this()
        {
            ReadXml(node);
            // Columns and Y2XRatio are written as plain integers and parsed back with int.Parse.
            columns = int.Parse(node.SelectSingleNode("Columns").InnerText);
            errorCorrectionLevel = (enumECLevel)Enum.Parse(typeof(enumECLevel), node.SelectSingleNode("ErrorCorrectionLevel").InnerText);
            truncateSymbol = bool.Parse(node.SelectSingleNode("TruncateSymbol").InnerText);
            y2XRatio = int.Parse(node.SelectSingleNode("Y2XRatio").InnerText);
        }
    }
}
