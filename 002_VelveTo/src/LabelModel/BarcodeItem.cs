/*
 * Defines the DataMatrix item on MatrixBarcodeBase, which encodes through CreateWriter, draws
 * module by module and stores the shared fields. Two settings are added. The preferred format
 * becomes ZXing's minimum symbol size and shape hint. The style is read by the FillModule
 * override, which draws each dark module as an ellipse instead of a square. CreateEditor gives the
 * base the dialog to open on double-click, and both settings are saved by binary serialization and
 * in XML, after the base's shared fields.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using VelveTo;
using VelveTo.BarCode;
using ZXing;
using ZXing.Datamatrix;
using ZXing.Datamatrix.Encoder;

namespace LabelModel
{
    /// <summary>
    /// A DataMatrix item. PreferredFormat is the smallest symbol size used (pf10X10, the
    /// smallest, leaves the choice to the encoder); the Ellipse style draws round modules.
    /// </summary>
    [Serializable]
    internal class BarcodeItem : MatrixBarcodeBase
    {
        private enumStyle dataMatrixStyle;
        private enumPreferredFormat preferredFormat;

        public BarcodeItem()
        {
            TypeName = ObjectType.DataMatrix;
        }

        public BarcodeItem(int x, int y)
            : base(x, y)
        {
            TypeName = ObjectType.DataMatrix;
        }

        public enumStyle DataMatrixStyle
        {
            get { return dataMatrixStyle; }
            set { dataMatrixStyle = value; }
        }

        public enumPreferredFormat PreferredFormat
        {
            get { return preferredFormat; }
            set { preferredFormat = value; }
        }

        protected override BarcodeWriterGeneric CreateWriter()
        {
            DatamatrixEncodingOptions options = new DatamatrixEncodingOptions();
            options.CharacterSet = ValueEncodeing.WebName;
            // With pf10X10 no MinSize or shape hint is set, so both are left to the encoder.
            if (preferredFormat != enumPreferredFormat.pf10X10)
            {
                // The names read rows X columns, e.g. pf8X18 is 8 rows of 18 modules.
                string[] size = preferredFormat.ToString().Substring(2).Split('X');
                int rows = int.Parse(size[0]), columns = int.Parse(size[1]);
                // ZXing's Dimension takes the width first, so columns come before rows here:
                // pf8X18 gives a minimum 18 modules wide and 8 high.
                options.MinSize = new ZXing.Dimension(columns, rows);
                // Equal sides force a square symbol and unequal sides a rectangular one, for
                // example pf12X12 gives FORCE_SQUARE. The encoder keeps that shape even when the
                // value needs a larger symbol than the minimum.
                options.SymbolShape = rows == columns ? SymbolShapeHint.FORCE_SQUARE : SymbolShapeHint.FORCE_RECTANGLE;
            }
            return new BarcodeWriterGeneric { Format = BarcodeFormat.DATA_MATRIX, Options = options };
        }

        protected override void FillModule(Graphics g, Brush brush, RectangleF module)
        {
            // The ellipse is inscribed in the module's cell, so round modules keep the same pitch
            // as square ones and leave gaps at the corners.
            if (dataMatrixStyle == enumStyle.Ellipse)
                g.FillEllipse(brush, module);
            else
                base.FillModule(g, brush, module);
        }

        protected override Form CreateEditor()
        {
            return new BarcodeItemEditor.ItemEditForm { SelectItem = this };
        }

        protected BarcodeItem(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            TypeName = ObjectType.DataMatrix;
            // This runs after the base has restored the shared fields. The keys must match those
            // in GetObjectData.
            dataMatrixStyle = (enumStyle)info.GetValue("DataMatrixStyle", typeof(enumStyle));
            preferredFormat = (enumPreferredFormat)info.GetValue("PreferredFormat", typeof(enumPreferredFormat));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("DataMatrixStyle", dataMatrixStyle);
            info.AddValue("PreferredFormat", preferredFormat);
        }

        public override string GetXml()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("<{0}>", TypeName));
            sb.Append(GetXmlFields());
            // Both settings are written as enum names and read back with Enum.Parse in the XmlNode
            // constructor.
            sb.AppendLine(string.Format("<DataMatrixStyle>{0}</DataMatrixStyle>", dataMatrixStyle));
            sb.AppendLine(string.Format("<PreferredFormat>{0}</PreferredFormat>", preferredFormat));
            sb.AppendLine(string.Format("</{0}>", TypeName));
            return sb.ToString();
        }

        public BarcodeItem(XmlNode node)
            : this()
        {
            // The base elements are read first, then the two DataMatrix elements by name.
            ReadXml(node);
            dataMatrixStyle = (enumStyle)Enum.Parse(typeof(enumStyle), node.SelectSingleNode("DataMatrixStyle").InnerText);
            preferredFormat = (enumPreferredFormat)Enum.Parse(typeof(enumPreferredFormat), node.SelectSingleNode("PreferredFormat").InnerText);
        }
    }
}
