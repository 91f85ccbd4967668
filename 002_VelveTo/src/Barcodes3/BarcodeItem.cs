/*
 * Defines the QR code item on top of MatrixBarcodeBase, which does the encoding, drawing, sizing
 * and shared storage; this class adds only the version, the error correction level and the mask.
 * CreateWriter turns those three settings into ZXing QR options each time the base encodes, and
 * CreateEditor supplies the dialog the base opens on double-click. The three values are stored in
 * two ways: through the binary serialization constructor and GetObjectData pair, and through
 * GetXml and the XmlNode constructor. Each of those calls the base for the shared fields before
 * handling its own.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using VelveTo;
using VelveTo.BarCode;
using ZXing;
using ZXing.QrCode;

namespace Barcodes3
{
    /// <summary>
    /// A QR code item. QRSize 0 picks the smallest version the value fits; Mask mkAuto lets the
    /// encoder choose the mask.
    /// </summary>
    [Serializable]
    internal class BarcodeItem : MatrixBarcodeBase
    {
        private enumVersion qrSize;
        private enumLevel errorLevel = enumLevel.lvM;
        private enumMask mask;

        public BarcodeItem()
        {
            TypeName = ObjectType.QRCode;
        }

        public BarcodeItem(int x, int y)
            : base(x, y)
        {
            TypeName = ObjectType.QRCode;
        }

        public enumVersion QRSize
        {
            get { return qrSize; }
            set { qrSize = value; }
        }

        public enumLevel ErrorLevel
        {
            get { return errorLevel; }
            set { errorLevel = value; }
        }

        public enumMask Mask
        {
            get { return mask; }
            set { mask = value; }
        }

        protected override BarcodeWriterGeneric CreateWriter()
        {
            QrCodeEncodingOptions options = new QrCodeEncodingOptions();
            options.CharacterSet = ValueEncodeing.WebName;
            // The level's numeric value indexes L, M, Q, H in that order, so a value of 2 gives Q.
            // An index outside 0 to 3 throws here, and Encode's catch turns that into an error
            // message drawn on the label.
            options.ErrorCorrection = new[] { ZXing.QrCode.Internal.ErrorCorrectionLevel.L, ZXing.QrCode.Internal.ErrorCorrectionLevel.M, ZXing.QrCode.Internal.ErrorCorrectionLevel.Q, ZXing.QrCode.Internal.ErrorCorrectionLevel.H }[(int)errorLevel];
            // A non-zero size is passed through as the version number itself, so a value of 5
            // requests version 5.
            if (qrSize > 0)
                options.QrVersion = (int)qrSize;
            // The mask's numeric value is one above ZXing's pattern number, so a value of 1
            // selects pattern 0.
            if (mask != enumMask.mkAuto)
                options.QrMaskPattern = (int)mask - 1;
            return new BarcodeWriterGeneric { Format = BarcodeFormat.QR_CODE, Options = options };
        }

        protected override Form CreateEditor()
        {
            return new BarcodeDesigner.BarcodeEditForm { SelectItem = this };
        }

        protected BarcodeItem(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            TypeName = ObjectType.QRCode;
            // This runs after the base constructor has restored the shared fields. The key names
            // must match the ones GetObjectData writes.
            qrSize = (enumVersion)info.GetValue("QRSize", typeof(enumVersion));
            errorLevel = (enumLevel)info.GetValue("ErrorLevel", typeof(enumLevel));
            mask = (enumMask)info.GetValue("Mask", typeof(enumMask));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("QRSize", qrSize);
            info.AddValue("ErrorLevel", errorLevel);
            info.AddValue("Mask", mask);
        }

        public override string GetXml()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("<{0}>", TypeName));
            sb.Append(GetXmlFields());
            // QRSize is written as a number and read back with int.Parse, while ErrorLevel and
            // Mask are written as enum names for Enum.Parse. Writer and reader must change
            // together.
            sb.AppendLine(string.Format("<QRSize>{0}</QRSize>", (int)qrSize));
            sb.AppendLine(string.Format("<ErrorLevel>{0}</ErrorLevel>", errorLevel));
            sb.AppendLine(string.Format("<Mask>{0}</Mask>", mask));
            sb.AppendLine(string.Format("</{0}>", TypeName));
            return sb.ToString();
        }

        public BarcodeItem(XmlNode node)
            : this()
        {
            // The shared base elements are restored first, then the three QR elements are read by
            // name.
            ReadXml(node);
            qrSize = (enumVersion)int.Parse(node.SelectSingleNode("QRSize").InnerText);
            errorLevel = (enumLevel)Enum.Parse(typeof(enumLevel), node.SelectSingleNode("ErrorLevel").InnerText);
            mask = (enumMask)Enum.Parse(typeof(enumMask), node.SelectSingleNode("Mask").InnerText);
        }
    }
}
