/*
 * Renders one barcode item on a label. A symbology encoder turns the value text into a pattern
 * string of width and colour codes, DrawBarcode paints that pattern as filled rectangles, and
 * DrawStringEan128Text with DrawString0 lays out the readable digits under or over the bars.
 * Setting BarcodeType replaces the encoder and resets ValueText to a default for that type, and
 * setting ValueText pads or trims the value, re-encodes it into sBarcodeString and copies the
 * check digit, so the type has to be set before the value. Draw saves the Graphics state, rotates
 * it for BarRotation, paints, restores it and, when the item is selected, outlines TextRectangle.
 * Painting also resizes ItemRectangle to the computed bar width and fills shared buffers (dGetX
 * module positions, vStringSize character widths) that the text pass reads afterwards, and both
 * the ISerializable and the XML forms restore properties in an order that respects these setter
 * side effects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Xml;
using System.Text;
using App.DataConversion;
using Barcode.Codabar;
using Barcode.Ean13;
using BarcodeEncoder = Barcode.Ascii.AsciiBarcode;
using Barcodes;
using Barcodes.Ean8;
using Barcodes.Interleaved2of5;
using Barcodes.UpcA;
using Barcodes.UpcE;
using Code128Support;
using Geometry;
using GraphicsUtilities;
using VelveTo.Forms;
using VelveTo.Controls;
using LabelPrinting5;
using ResourceHelpers;

namespace VelveTo.BarCode {
    /// <summary>
    /// Because the class is marked Serializable and implements ISerializable, binary serialization
    /// goes through GetObjectData and the (SerializationInfo, StreamingContext) constructor below
    /// instead of copying fields one by one, so any new field that must survive a save has to be
    /// added to both by hand.
    /// </summary>
    [Serializable]
    public class DrawBarcodes : DrawBarcodeBase, ISerializable {
        #region 变量
        /// <summary>
        /// Encoder for the current symbology, which produces sBarcodeString and CheckNumber from
        /// the value text. The parameterless constructor leaves it null. The (x, y) constructor,
        /// the BarcodeType setter and, for the Code 39 types, the ShowCheckNum setter each replace
        /// it, and Draw returns without painting while it is null.
        /// </summary>
        private IBarcode barcode;
        protected BarcodeType eBarcodeType = BarcodeType.Code128Auto;
        protected TextAlign eTextAlign = TextAlign.Center;
        /// <summary>
        /// Backing field of BarRotation. Draw rotates the Graphics only when this differs from
        /// default(RotationAngle), and BarcodeRectangle compares it with mTempBarRatio to decide
        /// whether width and height must be swapped.
        /// </summary>
        protected RotationAngle eBaroceRotation;
        protected bool bShowValueText = true;
        protected bool bShowValueTextOnTop = false;
        /// <summary>
        /// Value text after normalization. It is only written through the ValueText setter, which
        /// pads or trims it for the current type before encoding, so it never holds an empty
        /// string.
        /// </summary>
        protected string sValueText = "000000000001";
        protected Font fValueTextFont = new Font("Arial Unicode MS", 8);
        protected int nBarcodeHeight = 32;
        /// <summary>
        /// Width of the narrowest element in scale units. getS writes it into slot 0 of
        /// fWidthScaleArray and multiplies it by mBarRatio for the wider slots.
        /// </summary>
        private float DefalutValue = 1.0f;
        /// <summary>
        /// Four relative element widths rebuilt by getS before every layout or width measurement.
        /// Pattern characters pick a slot: '0','5','A','E','F' use slot 0, '1','6','B' slot 1,
        /// '2','7','C' slot 2 and '3','8','D' slot 3.
        /// </summary>
        private float[] fWidthScaleArray = new float[4];
        protected bool showCheckNum = false;
        /// <summary>
        /// Ratio between wide and narrow elements. getS overwrites it for the Code 128, EAN and UPC
        /// families and clamps it for Code 39 and Codabar, so a value set here survives unchanged
        /// only for the other types.
        /// </summary>
        private float mBarRatio = 3f;
        /// <summary>
        /// Encoded pattern produced by barcode.EncodeBarcode. Each character encodes one element's
        /// width, fill and height, as mapped in DrawBarcode and GetBarCodeWidth. Draw treats a
        /// pattern starting with "E1" as an encoding failure and prints a message instead of bars.
        /// </summary>
        private string sBarcodeString = string.Empty;
        /// <summary>
        /// Entries exposed through TextValue and written to both serialized forms. They are not
        /// read by the drawing code shown in this class.
        /// </summary>
        private List<ValueTextEntity> mValueText = new List<ValueTextEntity>();
        protected Rectangle barcodeRect = new Rectangle();
        /// <summary>
        /// Check digit copied from the encoder after each re-encode. It is appended to the readable
        /// text for Code 39 and the interleaved types when showCheckNum is set.
        /// </summary>
        private string mCheckNum = string.Empty;
        /// <summary>
        /// Index into SystemConfig.ActiveLabelConfig.MinBarWidthList. DrawBarcode and
        /// GetBarCodeWidth parse that entry to get the width of one narrow element, so the index
        /// must stay inside the list.
        /// </summary>
        private int mMinBarWidth = 2;
        /// <summary>
        /// Resolution given to the scratch bitmap in GetBarCodeWidth. Because of it the text widths
        /// added to the bar width depend on this value and not on the Graphics that is finally
        /// drawn to.
        /// </summary>
        private int mGraphicsDpi = 100;
        /// <summary>
        /// When true, DrawBarcode leaves ItemRectangle as it is instead of resizing it to the
        /// computed barcode width.
        /// </summary>
        private bool mIsDrawToImage;
        private int mHandleCount = 8;
        /// <summary>
        /// Number of add-on digits for EAN and UPC. It is passed to those encoders, widens the zero
        /// padding of ValueText, and switches on the alternate bar heights and the add-on text once
        /// the module counter passes a type-specific index.
        /// </summary>
        private int mAddCodeLegth;
        private string mCodaStartCode = "0";
        private string mCodaEndCode = "0";
        /// <summary>
        /// Running module counter for the EAN and UPC types. DrawBarcode resets it at the first
        /// pattern character and uses it as the key under which each module's x position is stored
        /// in dGetX.
        /// </summary>
        private int mAddCodeValue = 0;
        private int mAddCodeType = -1;//加码类别 -1.没有 0 上面  1.下面 2.右边
        private int mThickNess = 2;
        /// <summary>
        /// For the interleaved types with a non-zero BearerType, QuietZone + 1 extra '0' elements
        /// are added on each side of the pattern, so the default 9 adds ten narrow elements per
        /// side.
        /// </summary>
        private int mQuietZone = 9;
        private BearerBarType mBearerBarType;
        private SmoothingMode mSmoothingMode;
        private Color mFillColor;
        private Color mLineColor;
        /// <summary>
        /// Rotation that was in effect before the last change to BarRotation. BarcodeRectangle
        /// compares it with the current rotation to decide when to swap the width and height of
        /// ItemRectangle.
        /// </summary>
        private RotationAngle mTempBarRatio;
        /// <summary>
        /// Gap between the bars and the readable text. DrawBarcode multiplies it by Zoom when
        /// shortening the bars and uses it unscaled when placing the text rectangle.
        /// </summary>
        private float mTextYoffset = 0.0f;
        private float mTextXoffset = 0.0f;
        /// <summary>
        /// Maps each EAN/UPC module index, stored as a float key, to the x coordinate of that
        /// module's left edge. It is filled while the bars are painted and read straight afterwards
        /// by DrawStringEan128Text to place the digit groups between chosen modules.
        /// </summary>
        private Dictionary<float, float> dGetX = new Dictionary<float, float>();
        /// <summary>
        /// Rectangle around the readable text. DrawStringEan128Text computes it for the non-EAN/UPC
        /// types, Draw outlines it while the item is selected, and it is saved in both serialized
        /// forms.
        /// </summary>
        private Rectangle mTextRectangle = new Rectangle();
        /// <summary>
        /// Right edge of every element painted in the last DrawBarcode pass, appended in pattern
        /// order.
        /// </summary>
        private List<float> lResult = new List<float>();
        private bool bCode39ShowStart = false;
        private bool bShirnkDigital = false;
        private bool bBarcodeInverse = false;
        private bool bUPC_EAN_HideCheckCode = false;
        private bool bXCenter = false;
        /// <summary>
        /// Per-character sizes from the latest MeasureString call. The left-to-right path of
        /// DrawString0 reads entry i for character i, so the string it draws must be no longer than
        /// the last string measured.
        /// </summary>
        private List<SizeF> vStringSize = new List<SizeF>();
        /// <summary>
        /// Size of one space in the current font, measured without the typographic format.
        /// MeasureString uses it for space characters and for the height it returns.
        /// </summary>
        private SizeF vSpaceSize = new SizeF();
        /// <summary>
        /// Extra gap added after each character in DrawString0 and, times (length − 1), added to
        /// the text rectangle width in DrawStringEan128Text.
        /// </summary>
        private float mCharacterSpace = 0f;

        #endregion

        /// <summary>
        /// Shared setup for every constructor. It sets the type tag, a default font, black bars and
        /// a zero centre point, but creates no encoder, so callers must set BarcodeType, or use the
        /// (x, y) overload, before ValueText or the Coda codes are assigned.
        /// </summary>
        public DrawBarcodes() {
            this.TypeName = ObjectType.BarCode;
            this.TextFont = new PrintFont();
            this.LineColor = Color.Black;
            this.CenterPoint =new Point{X=0,Y=0};
        }

        /// <summary>
        /// Creates an item placed at (x, y) with a 98 × 28 rectangle, a Code 128 Auto encoder and
        /// the default value already encoded, so it can be drawn immediately.
        /// </summary>
        public DrawBarcodes(int x, int y)
            : this() {
            this.ItemRectangle = new Rectangle(x, y, 98, 28);
            this.barcode = new Code128Barcode(BarcodeType.Code128Auto);
            sBarcodeString = this.barcode.EncodeBarcode(this.sValueText);
        }
        #region 属性
        public override string Name {
            // Display name built from the localized barcode label followed by the enum member name
            // of the current type, for example the label text then "Code128Auto Barcode".
            get { return StringTables.UiText.Barcode_Text + Enum.GetName(typeof(BarcodeType), eBarcodeType) + " Barcode"; }
        }
        public override Image IconImage {
            get {
                return GetIconImage("DrawBarcodes.bmp");
            }
        }
        /// <summary>
        /// Only used in Draw: when this and DrawToPrinter are both true, the item is repositioned
        /// so that its computed width is centred on CenterPoint.
        /// </summary>
        public bool XCenter {
            get { return this.bXCenter; }
            set { this.bXCenter = value; }
        }
        /// <summary>
        /// Number of resize handles reported to the designer, eight unless a caller changes it.
        /// </summary>
        public override int HandleCount {
            get { return mHandleCount; }
            set { mHandleCount = value; }
        }
        public float TextXoffset {
            get { return this.mTextXoffset; }
            set { this.mTextXoffset = value; }
        }
        public bool BarcodeInverse {
            get { return this.bBarcodeInverse; }
            set { this.bBarcodeInverse = value; }
        }
        /// <summary>
        /// Redeclared with new so that the Browsable(true) attribute shows these base members in
        /// the property grid; the getters and setters only pass through to the base class.
        /// </summary>
        [Browsable(true)]
        public new bool IsUserInput {
            get { return base.IsUserInput; }
            set { base.IsUserInput = value; }
        }
        [Browsable(true)]
        public new int ShowIndex {
            get { return base.ShowIndex; }
            set { base.ShowIndex = value; }
        }
        [Browsable(true)]
        public new string ObjectId {
            get { return base.ObjectId; }
            set { base.ObjectId = value; }
        }
        /// <summary>
        /// Extra spacing between characters of the readable text, used both for layout width and
        /// for the advance between drawn characters.
        /// </summary>
        public float CharacterSpace {
            get { return mCharacterSpace; }
            set { mCharacterSpace = value; }
        }
        [Browsable(false)]
        public int GraphicsDpi {
            get { return this.mGraphicsDpi; }
            set { this.mGraphicsDpi = value; }
        }
        [Browsable(false)]
        public bool IsDrawToImage {
            get { return this.mIsDrawToImage; }
            set { this.mIsDrawToImage = value; }
        }
        [Browsable(false)]
        public string CodaStartCode {
            get { return mCodaStartCode; }
            // Stores the value and pushes it straight into the current encoder, so barcode must
            // already exist; the deserializing constructors therefore set these codes only after
            // BarcodeType has created the encoder.
            set {
                mCodaStartCode = value;
                this.barcode.StartCode = value;
            }
        }
        [Browsable(false)]
        public string CodaEndCode {
            get { return mCodaEndCode; }
            set {
                mCodaEndCode = value;
                this.barcode.EndCode = value;
            }
        }
        /// <summary>
        /// 条形码的大小
        /// </summary>
        [DisplayName("条码尺寸")]
        [Description("条码大小")]
        public int MinBarWidth {
            // Values above the last index of MinBarWidthList are clamped to Count − 1, for example
            // 9 becomes 4 with a five-entry list; only this upper bound is applied here. The list
            // is read from the active label configuration at the moment of the call.
            get { return this.mMinBarWidth; }
            set {
                if (SystemConfig.ActiveLabelConfig.MinBarWidthList.Count - 1 < value) {
                    this.mMinBarWidth = SystemConfig.ActiveLabelConfig.MinBarWidthList.Count - 1;
                }
                else {
                    this.mMinBarWidth = value;
                }
            }
        }
        [Browsable(false)]
        public bool Code39ShowStart {
            get { return bCode39ShowStart; }
            set { bCode39ShowStart = value; }
        }

        /// <summary>
        /// 设置UPC磅数字是否与条码高度保持一致
        /// </summary>
        public bool ShirnkDigital {
            // Passed as the shrink flag to DrawString0 for the outer digits of UPC-A and the
            // leading digit of UPC-E, which draws those digits with a smaller font lowered inside
            // their box.
            get { return this.bShirnkDigital; }
            set { this.bShirnkDigital = value; }
        }

        /// <summary>
        /// When true, EAN and UPC text omits the encoder's check digit; for UPC-A and UPC-E a
        /// single space is drawn in its slot instead.
        /// </summary>
        public bool UPC_EAN_HideCheckCode {
            get { return this.bUPC_EAN_HideCheckCode; }
            set { this.bUPC_EAN_HideCheckCode = value; }
        }
        [Browsable(false)]
        public int AddCodeLegth {
            get { return this.mAddCodeLegth; }
            set { this.mAddCodeLegth = (int)value; }
        }
        [Browsable(false)]
        public int AddCodeType {
            get { return this.mAddCodeType; }
            set { this.mAddCodeType = (int)value; }
        }
        /// <summary>
        /// For the interleaved types any non-zero value adds quiet-zone elements around the
        /// pattern; TopBottomLine and Rectangle also draw bearer bars over the finished bars.
        /// </summary>
        public BearerBarType BearerType {
            get { return mBearerBarType; }
            set { mBearerBarType = value; }
        }
        /// <summary>
        /// Bearer bar pen width is zoomWidth × (ThickNess + 1), so the default 2 gives three
        /// narrow-element widths.
        /// </summary>
        public int ThickNess {
            get { return mThickNess; }
            set { mThickNess = value; }
        }
        public int QuietZone {
            get { return mQuietZone; }
            set { mQuietZone = value; }
        }
        [Browsable(false)]
        public SmoothingMode DrawSmoothingMode {
            get { return mSmoothingMode; }
            set { mSmoothingMode = value; }
        }
        [Browsable(false)]
        public Color FillColor {
            get { return this.mFillColor; }
            set { this.mFillColor = value; }
        }

        [Browsable(false)]
        public Color LineColor {
            get { return this.mLineColor; }
            set { this.mLineColor = value; }
        }

        [Browsable(false)]
        public new float LineWidth {
            get { return base.LineWidth; }
            set { base.LineWidth = value; }
        }
        [DisplayName("文本偏移")]
        [Description("文本与条码的偏移值")]
        public float TextYoffset {
            // See the backing field for how this offset is applied to the bars and the text.
            get { return this.mTextYoffset; }
            set { this.mTextYoffset = value; }
        }
        [Browsable(false)]
        [DefaultValue(false)]
        public bool ShowCheckNum {
            get { return this.showCheckNum; }
            // Only a true value triggers work: Code 39 and Code 39 Extended get a new encoder
            // built with the flag, and the interleaved types set the flag on the existing encoder;
            // each then re-encodes the current value. A false value only clears the field and
            // leaves the encoder and pattern as they were.
            set {
                this.showCheckNum = value;
                if (value) {
                    switch (BarcodeType) {
                        case BarcodeType.Code39:
                            barcode = new Barcodes.Code39.Code39Barcode(value);
                            sBarcodeString = barcode.EncodeBarcode(this.sValueText);
                            break;
                        case BarcodeType.Code39Extended:
                            barcode = new BarcodeEncoder(value);
                            sBarcodeString = barcode.EncodeBarcode(this.sValueText);
                            break;
                        case BarcodeType.Code_2_5_interleaved:
                        case BarcodeType.Code_ITF14:
                        case BarcodeType.Code_DUN14:
                            barcode.ShowCheckNum = value;
                            sBarcodeString = barcode.EncodeBarcode(this.sValueText);
                            break;
                    }
                    // Runs for every type whenever the flag is set to true, so the stored check
                    // digit always matches the encoder, even for types that the switch left
                    // untouched.
                    CheckNumber = barcode.CheckNumber;
                }
            }
        }
        [Browsable(false)]
        public float BarRatio {
            get { return this.mBarRatio; }
            set { this.mBarRatio = value; }
        }

        /// <summary>
        /// 校验码位
        /// </summary>
        [Browsable(false)]
        public string CheckNumber {
            get { return mCheckNum; }
            set { mCheckNum = value; }
        }
        [Browsable(false)]
        public RotationAngle TempBarRation {
            get { return mTempBarRatio; }
            set { mTempBarRatio = value; }
        }
        //设置旋转角度
        [DisplayName("旋转角度")]
        [Description("设置条码的旋转角度")]
        public RotationAngle BarRotation {
            get { return eBaroceRotation; }
            // Records the old rotation only when the value really changes, so that
            // BarcodeRectangle can tell that a swap between landscape and portrait is still
            // pending.
            set {
                if (eBaroceRotation != value) {
                    mTempBarRatio = eBaroceRotation;
                }
                eBaroceRotation = value;
            }
        }
        [Browsable(false)]
        public RectangleF BarcodeRectangle {
            // Swaps ItemRectangle's width and height when the rotation moved between the 0/180
            // group and the 90/270 group, then records the current rotation so the swap happens
            // only once. Example: a 98 × 28 item turned from 0 to 90 reads back as 28 × 98 on the
            // first get and stays so on later gets; reading this property therefore can change
            // ItemRectangle.
            get {
                switch (BarRotation) {
                    case RotationAngle.Rotation0:
                    case RotationAngle.Rotation180:
                        if (mTempBarRatio == RotationAngle.Rotation0 || mTempBarRatio == RotationAngle.Rotation180) { }
                        else {
                            ItemRectangle = new RectangleF(ItemRectangle.X, ItemRectangle.Y, ItemRectangle.Height, ItemRectangle.Width);
                            mTempBarRatio = BarRotation;
                        }
                        break;
                    case RotationAngle.Rotation90:
                    case RotationAngle.Rotation270:
                        if (mTempBarRatio == RotationAngle.Rotation0 || mTempBarRatio == RotationAngle.Rotation180) {
                            ItemRectangle = new RectangleF(ItemRectangle.X, ItemRectangle.Y, ItemRectangle.Height, ItemRectangle.Width);
                            mTempBarRatio = BarRotation;
                        }
                        else { }
                        break;
                }
                return ItemRectangle;
            }
            set {
                // Stores the rectangle directly without any swap or rotation bookkeeping.
                ItemRectangle = value;
            }
        }

        [Browsable(false)]
        public Rectangle TextRectangle {
            // The setter is private because only the text-layout pass and the deserializing
            // constructors may assign it.
            get { return mTextRectangle; }
            private set { mTextRectangle = value; }
        }
        /// <summary>
        /// 设置条码类别
        /// </summary>
        [Description("设置条码类别(code39,code128,EAN-13,UPC-A)")]
        [DisplayName("条码类别")]
        public BarcodeType BarcodeType {
            // Assigning a type rebuilds the encoder for that symbology and then assigns a default
            // sample through ValueText, so any value set before the type is lost; callers must set
            // the value after the type.
            get { return eBarcodeType; }
            set {
                eBarcodeType = value;
                string sValueTemp = string.Empty;
                // Every type change clears the text format, and only Code_DUN14 sets a new one
                // afterwards.
                TextFormat.FormatType = TextFormatType.None;
                TextFormat.FormatString = "";
                switch (value) {
                    case BarcodeType.Code_2_5_interleaved:
                        this.barcode = new Interleaved2of5Barcode( BarcodeType.Code_2_5_interleaved);
                        this.ValueText = "000000000001";
                        break;
                    case BarcodeType.Code39:
                        this.barcode = new Barcodes.Code39.Code39Barcode();
                        this.ValueText = "000000000001";
                        break;
                    case BarcodeType.Code39Extended:
                        this.barcode = new BarcodeEncoder();
                        this.ValueText = "000000000001";
                        break;
                    case BarcodeType.Code128Auto:
                        this.barcode = new Code128Barcode( BarcodeType.Code128Auto);
                        this.ValueText = "000000000001";
                        break;
                    case BarcodeType.Code128A:
                        this.barcode = new Code128Barcode( BarcodeType.Code128A);
                        this.ValueText = "000000000001";
                        break;
                    case BarcodeType.Code128B:
                        this.barcode = new Code128Barcode(BarcodeType.Code128B);
                        this.ValueText = "000000000001";
                        break;
                    case BarcodeType.Code128C:
                        this.barcode = new Code128Barcode( BarcodeType.Code128C);
                        this.ValueText = "000000000001";
                        break;
                    case BarcodeType.CodeEAN128Auto:
                        this.barcode = new Code128Barcode(BarcodeType.CodeEAN128Auto);
                        this.ValueText = "000000000001";
                        break;
                    case BarcodeType.CodeEAN128A:
                        this.barcode = new Code128Barcode( BarcodeType.CodeEAN128A);
                        this.ValueText = "000000000001";
                        break;
                    case BarcodeType.CodeEAN128B:
                        this.barcode = new Code128Barcode( BarcodeType.CodeEAN128B);
                        this.ValueText = "000000000001";
                        break;
                    case BarcodeType.CodeEAN128C:
                        this.barcode = new Code128Barcode( BarcodeType.CodeEAN128C);
                        this.ValueText = "000000000001";
                        break;
                    case BarcodeType.Code93:
                        this.barcode = new Code39Barcodes.Code39Barcode();
                        this.ValueText = "000000000001";
                        break;
                    case BarcodeType.CodeCodabar:
                        this.barcode = new CodabarBarcode();
                        this.ValueText = "0012345678";
                        break;
                    case BarcodeType.CodeEAN8:
                        // The EAN, UPC-A and UPC-E encoders receive the add-on length at
                        // construction, so changing AddCodeLegth later has no effect until
                        // BarcodeType is assigned again.
                        this.barcode = new Ean8Barcode( AddCodeLegth);
                        sValueTemp = "0012345678";
                        if (AddCodeLegth > 0) {
                            // PadLeft only lengthens, so the ten-character sample stays as is
                            // unless 7 + AddCodeLegth exceeds ten; the ValueText setter pads again
                            // to the same length.
                            sValueTemp = sValueTemp.PadLeft(7 + AddCodeLegth, '0');
                        }
                        this.ValueText = sValueTemp;
                        break;
                    case BarcodeType.CodeEAN13:
                        this.barcode = new Ean13Barcode( AddCodeLegth);
                        sValueTemp = "020000045607";
                        if (AddCodeLegth > 0) {
                            sValueTemp = sValueTemp.PadLeft(12 + AddCodeLegth, '0');
                        }
                        this.ValueText = sValueTemp;
                        break;
                    case BarcodeType.CodeUPC_A:
                        this.barcode = new UpcABarcode( AddCodeLegth);
                        sValueTemp = "072857404077";
                        if (AddCodeLegth > 0) {
                            sValueTemp = sValueTemp.PadLeft(11 + AddCodeLegth, '0');
                        }
                        this.ValueText = sValueTemp;
                        break;
                    case BarcodeType.CodeUPC_E0:
                        this.barcode = new UpcEBarcode( 0, AddCodeLegth);
                        sValueTemp = "000000000001";
                        if (AddCodeLegth > 0) {
                            sValueTemp = sValueTemp.PadLeft(6 + AddCodeLegth, '0');
                        }
                        this.ValueText = sValueTemp;
                        break;
                    case BarcodeType.CodeUPC_E1:
                        this.barcode = new UpcEBarcode( 1, AddCodeLegth);
                        sValueTemp = "000000000001";
                        if (AddCodeLegth > 0) {
                            sValueTemp = sValueTemp.PadLeft(6 + AddCodeLegth, '0');
                        }
                        this.ValueText = sValueTemp;
                        break;
                    case BarcodeType.Code_DUN14:
                        // DUN-14 shares the ITF-14 encoder setting; ValueText is assigned before
                        // showCheckNum is forced true, so the sample is normalized to 13 or 14
                        // digits according to the flag's previous value.
                        this.barcode = new Interleaved2of5Barcode(BarcodeType.Code_ITF14);
                        this.ValueText = "1234567890123";
                        TextFormat.FormatType = TextFormatType.Text;
                        TextFormat.FormatString = "[@] [001]";
                        // Sets the field directly, bypassing the ShowCheckNum setter, so the
                        // encoder's own check-digit flag is not changed here.
                        this.showCheckNum = true;
                        break;
                    case BarcodeType.Code_ITF14:
                        this.barcode = new Interleaved2of5Barcode( BarcodeType.Code_ITF14);
                        this.ValueText = "41234567890124";
                        break;
                }
            }
        }
        [DisplayName("对齐方式")]
        [Description("设置条码上字符对齐式")]
        public TextAlign ValueTextAlign {
            // Drives both the horizontal placement of the text rectangle and, for Fill, the even
            // spreading of characters in DrawString0.
            get { return eTextAlign; }
            set { eTextAlign = value; }
        }
        [Description("设置条码上字符是否显示(true:显示 false:不显示")]
        [DisplayName("显示文本")]
        public bool ShowText {
            // Controls whether bar height is shortened by the font height and whether any readable
            // text or selection outline is drawn.
            get { return bShowValueText; }
            set { bShowValueText = value; }
        }
        [DisplayName("上方显示文本")]
        [Description("设置条码上字符是否显示在条码的上方(true:显示 false:不显示")]
        public bool ShowTextOnTop {
            // Moves the text rectangle above the bars, or to the other side of them for rotated
            // items, in DrawStringEan128Text.
            get { return bShowValueTextOnTop; }
            set { bShowValueTextOnTop = value; }
        }
        [Browsable(false)]
        [DisplayName("条码文本")]
        [Description("设置条码的值")]
        public override string ValueText {
            get { return sValueText; }
            set {
                // An empty string becomes "0000" before type rules apply, while a null value
                // throws at value.Length. Type-specific padding and trimming follow, then the
                // result is encoded and the encoder's check digit is copied.
                sValueText = value.Length==0?  "0000":value;
                switch (BarcodeType) {
                    // These types encode digits in pairs: an odd-length input gets one leading
                    // zero, for example "123" becomes "0123".
                    case BarcodeType.Code_2_5_interleaved:
                    case BarcodeType.Code128C:
                    case BarcodeType.CodeEAN128C:
                        if (value.Length % 2 != 0)
                            sValueText = "0" + sValueText;
                        break;
                    case BarcodeType.CodeEAN8:
                        // Pads only: "123" with AddCodeLegth 2 becomes "000000123" (nine
                        // characters); longer inputs are kept whole.
                        sValueText = sValueText.PadLeft(7 + AddCodeLegth, '0');
                        break;
                    case BarcodeType.CodeEAN13:
                        sValueText = sValueText.PadLeft(12 + AddCodeLegth, '0');
                        break;
                    case BarcodeType.CodeUPC_A:
                        sValueText = sValueText.PadLeft(11 + AddCodeLegth, '0');
                        break;
                    case BarcodeType.CodeUPC_E1:
                    case BarcodeType.CodeUPC_E0:
                        sValueText = sValueText.PadLeft(6 + AddCodeLegth, '0');
                        break;
                    case BarcodeType.Code_DUN14:
                        // With the check digit shown the encoder appends it, so the value is held
                        // at 13 digits; otherwise at 14. Longer input is cut from the right and
                        // shorter input is zero-padded on the left.
                        if (showCheckNum) {
                            sValueText = sValueText.Length > 13
                                ? sValueText.Substring(0, 13)
                                : sValueText.PadLeft(13, '0');
                        }
                        else {
                            sValueText = sValueText.Length > 14
                                ? sValueText.Substring(0, 14)
                                : sValueText.PadLeft(14, '0');
                        }
                        break;
                    case BarcodeType.Code_ITF14:
                        // ITF-14 always keeps exactly 14 characters, truncating longer input and
                        // zero-padding shorter input.
                        sValueText = sValueText.Length > 14
                                ? sValueText.Substring(0, 14)
                                : sValueText.PadLeft(14, '0');
                        break;
                }
                // Requires barcode to be non-null, so this setter cannot be used on an instance
                // built with the parameterless constructor until BarcodeType has been set.
                sBarcodeString = barcode.EncodeBarcode(this.sValueText);
                CheckNumber = barcode.CheckNumber;
            }
        }
        /// <summary>
        /// Passes the list straight through without copying it.
        /// </summary>
        public override List<ValueTextEntity> TextValue {
            get { return this.mValueText; }
            set { this.mValueText = value; }
        }
        #endregion
        public override void Draw(Graphics g) {
            // Without an encoder there is no pattern to paint, so nothing is drawn.
            if (barcode == null)
                return;
            // Runs before the empty check so that any value refreshed by the base class is the one
            // tested and drawn.
            GetValueText();
            if (String.IsNullOrEmpty(ValueText)) return;
            // The encoder signals failure with an "E1" prefix; the message and the raw value are
            // drawn at the item's corner instead of bars.
            if (sBarcodeString.StartsWith("E1")) {
                g.DrawString("无法生成此条码\r\n" + ValueText, TextFont.ShowFont, Brushes.Black, BarcodeRectangle.X,
                          BarcodeRectangle.Y);
                return;
            }
            // Centres the computed width on CenterPoint when printing. Example: CenterPoint.X 200
            // and width 151 give x = 200 − 75 = 125 through integer division; negative results are
            // clamped to 0. The 90 and 270 cases centre along Y instead.
            if (XCenter&&DrawToPrinter) {
                int width = GetBarCodeWidth();
                float x=0;
                float y=0;
                switch (BarRotation) {
                    case RotationAngle.Rotation180:
                        x = (CenterPoint.X - width / 2);
                        X = x > 0 ? x : 0;
                        Width = width;
                        break;
                    case RotationAngle.Rotation90:
                        y = (CenterPoint.Y - width / 2);
                        Y = y > 0 ? y : 0;
                        break;
                    case RotationAngle.Rotation270:
                         y = (CenterPoint.Y - width / 2);
                        Y = y > 0 ? y : 0;
                        Height = width;
                        break;
                    default:
                        x = (CenterPoint.X - width / 2);
                        X = x > 0 ? x : 0;
                        break;
                }
            }
            // The state is saved before rotating so that the outline drawn below uses the
            // unrotated Graphics after Restore.
            GraphicsState TempGraphicsState = g.Save();
            g.InterpolationMode = InterpolationMode.High;
            if (BarRotation != default(RotationAngle)) {
                // The helper returns the Graphics to draw on, and DrawBarcode receives the rotated
                // one, so the bars themselves are laid out as if unrotated.
                g = GraphicsHelper.RotateGraphics(g, BarcodeRectangle, BarRotation);
            }
            // Besides painting, this call resizes ItemRectangle, fills dGetX and vStringSize, and
            // updates TextRectangle for the non-EAN/UPC types.
            DrawBarcode(g, BarcodeRectangle);
            g.Restore(TempGraphicsState);
            //是否显示文本
            if (Selected && ShowText) {
                switch (BarcodeType) {
                    case BarcodeType.Code_2_5_interleaved:
                    case BarcodeType.Code39:
                    case BarcodeType.Code39Extended:
                    case BarcodeType.Code128Auto:
                    case BarcodeType.Code128A:
                    case BarcodeType.Code128B:
                    case BarcodeType.Code128C:
                    case BarcodeType.CodeEAN128Auto:
                    case BarcodeType.CodeEAN128A:
                    case BarcodeType.CodeEAN128B:
                    case BarcodeType.CodeEAN128C:
                    case BarcodeType.Code_ITF14:
                    case BarcodeType.Code_DUN14:
                    case BarcodeType.Code93:
                    case BarcodeType.CodeCodabar:
                        Color BorderColor = Color.SkyBlue;
                        if (OutOfRange) {
                            BorderColor = Color.Red;
                        }
                        // Pen width and dash lengths are divided by Zoom; at Zoom 2 the pen is 0.5
                        // wide with 1.5-unit dashes and gaps.
                        using (Pen pen = new Pen(BorderColor, 1f / Zoom)) {
                            pen.DashStyle = DashStyle.Custom;
                            pen.DashPattern = new[] { 3f / Zoom, 3f / Zoom };
                            g.DrawRectangle(pen, TextRectangle);
                        }
                        break;
                }
            }
        }
        private void getS() {
            //根据不同条码类型设置默认barRatio
            switch (BarcodeType) {
                case BarcodeType.Code128Auto:
                case BarcodeType.Code128A:
                case BarcodeType.Code128B:
                case BarcodeType.Code128C:
                case BarcodeType.CodeEAN128Auto:
                case BarcodeType.CodeEAN128A:
                case BarcodeType.CodeEAN128B:
                case BarcodeType.CodeEAN128C:
                    mBarRatio = 2f;
                    break;
                case BarcodeType.Code39:
                case BarcodeType.Code39Extended:
                case BarcodeType.CodeCodabar:
                    if (mBarRatio < 2f)
                        mBarRatio = 2f;
                    if (mBarRatio > 3f)
                        mBarRatio = 3f;
                    break;
                case BarcodeType.CodeEAN8:
                case BarcodeType.CodeEAN13:
                case BarcodeType.CodeUPC_A:
                case BarcodeType.CodeUPC_E0:
                case BarcodeType.CodeUPC_E1:
                    mBarRatio = 2;
                    break;
            }
            // The four slots become 1, ratio, ratio × 1.5 and ratio × 2, each rounded to three
            // decimals through a string round trip; a ratio of 2.5 gives 1, 2.5, 3.75 and 5.
            fWidthScaleArray[0] = DefalutValue;
            fWidthScaleArray[1] = float.Parse((DefalutValue * mBarRatio).ToString("0.000"));
            fWidthScaleArray[2] = float.Parse((fWidthScaleArray[1] * 3 / 2).ToString("0.000"));
            fWidthScaleArray[3] = float.Parse((fWidthScaleArray[1] * 2).ToString("0.000"));
        }

        private void DrawBarcode(Graphics g, RectangleF DrawRect) {
            // Paints the current pattern inside DrawRect and then the readable text. It leaves
            // element right edges in lResult, EAN/UPC module positions in dGetX and character
            // widths in vStringSize for the text pass.
            if (lResult.Count > 0) {
                lResult.Clear();
            }
            // Must run before GetBarCodeWidth below and the element loop, since both read
            // fWidthScaleArray.
            getS();
            // In designer drawing the item rectangle is resized so that its long side equals the
            // computed barcode width, so resizing by hand along that axis does not stick.
            if (!IsDrawToImage) {
                if (BarRotation == RotationAngle.Rotation0 || BarRotation == RotationAngle.Rotation180) {
                    int xx = (int)ItemRectangle.X;
                    // The left edge is truncated to an integer and moved to the next even value,
                    // so 13.6 becomes 14 and 12.9 becomes 12.
                    if (xx % 2 != 0) xx = xx + 1;
                    ItemRectangle = new RectangleF(xx, ItemRectangle.Y, GetBarCodeWidth(), ItemRectangle.Height);
                    DrawRect = new RectangleF(xx, DrawRect.Y, ItemRectangle.Width, DrawRect.Height);
                }
                else {
                    // For rotated items the computed width goes into the height, because the bars
                    // run along the vertical axis of the item.
                    ItemRectangle = new RectangleF(ItemRectangle.X, ItemRectangle.Y, ItemRectangle.Width, GetBarCodeWidth(mMinBarWidth));
                    DrawRect = new RectangleF(DrawRect.X, DrawRect.Y, DrawRect.Width, ItemRectangle.Height);
                }
            }
            var r = DrawRect;
            float h = 0;
            if (ShowText) {
                h = TextFont.ShowFont.GetHeight(g);
            }
            // The Graphics is already rotated, so the rectangle is transposed so that the loop
            // below can always lay elements along r's width.
            if (BarRotation == RotationAngle.Rotation90 || BarRotation == RotationAngle.Rotation270) {
                r = new RectangleF(r.X, r.Y, r.Height, r.Width);
            }
            string sValue = sBarcodeString;

            //处理带有闭区的条码
            switch (BarcodeType) {
                case BarcodeType.Code_2_5_interleaved:
                case BarcodeType.Code_ITF14:
                case BarcodeType.Code_DUN14:
                    //处理ITF要不要闭区的问题，要11,无法处理ITF-XX格式
                    if (BearerType != 0) {
                        string s = "0";
                        s = s.PadLeft(QuietZone + 1, '0');
                        sValue = string.Format("{0}{1}{2}", s, sValue, s);
                    }
                    break;
            }

            {
                var w = 0f;
                var ww = 0f;
                var www = 0f;
                // Bar height leaves room for one text line and the zoomed text offset; for example
                // r.Height 60, h 12 and an offset of 2 at Zoom 1 give 46.
                var barY = r.Height - h - TextYoffset * Zoom;
                var hh = 0f;
                // For EAN and UPC, hh is half a text line: normal bars stop hh short of barY and
                // bars drawn with ww + hh reach barY, so the taller bars extend into the text
                // band.
                switch (BarcodeType) {
                    case BarcodeType.CodeEAN8:
                        hh = h / 2;
                        break;
                    case BarcodeType.CodeEAN13:
                    case BarcodeType.CodeUPC_A:
                    case BarcodeType.CodeUPC_E0:
                    case BarcodeType.CodeUPC_E1:
                        hh = h / 2;
                        SizeF sizetemp =
                            g.MeasureString
                                (ValueText.Substring(0, 1), TextFont.ShowFont);
                        // The width of the first digit moves the first element right, leaving room
                        // for the leading digit drawn before the bars; EAN-8 has no leading digit
                        // and starts at r.Left.
                        www = sizetemp.Width;
                        break;
                }
                {
                    var zoomWidth = 1f / 36f / 100 * 1.60f;
                    var xx = r.Left + www;
                    // Width of one narrow element, taken from the selected entry of
                    // MinBarWidthList and passed through UnitConverter; each element's scale is
                    // multiplied by it.
                    zoomWidth = UnitConverter.Convert(float.Parse(SystemConfig.ActiveLabelConfig.MinBarWidthList[this.mMinBarWidth]) * 0.0254f, 4, UnitType.MM);
                    using (SolidBrush brush = new SolidBrush(Color.Transparent)) {
                        SolidBrush brush1 = brush;
                        Color InsideColor = Color.Black;
                        // Inverse mode makes background elements ('0'–'3', 'E') paint black
                        // instead of staying transparent.
                        if (BarcodeInverse) {
                            brush.Color = Color.Black;
                            InsideColor = Color.White;
                        }
                        using (SolidBrush brush2 = new SolidBrush(mLineColor)) {
                            for (int i = 0; i < sValue.Length; i++) {
                                //遍历符号，并按码的样式进行处理
                                if (i == 0) {
                                    switch (BarcodeType) {
                                        case BarcodeType.CodeEAN8:
                                        case BarcodeType.CodeEAN13:
                                        case BarcodeType.CodeUPC_A:
                                        case BarcodeType.CodeUPC_E0:
                                        case BarcodeType.CodeUPC_E1:
                                            dGetX.Clear();
                                            mAddCodeValue = 0;
                                            break;
                                    }
                                }
                                // Each character selects a width slot, a brush and a bar height:
                                // '0'–'3' and 'E' use the background brush, '5'–'8', 'A'–'D' and
                                // 'F' use the line colour, 'A'–'D' are two fifths of barY high,
                                // 'E' and 'F' reach barY, and the rest stop at barY − hh.
                                switch (sValue[i]) {//转换编码样式
                                    case '0':
                                        w = fWidthScaleArray[0];
                                        brush1 = brush;
                                        ww = barY - hh;
                                        break;
                                    case '1':
                                        w = fWidthScaleArray[1];
                                        brush1 = brush;
                                        ww = barY - hh;
                                        break;
                                    case '2':
                                        w = fWidthScaleArray[2];
                                        brush1 = brush;
                                        ww = barY - hh;
                                        break;
                                    case '3':
                                        w = fWidthScaleArray[3];
                                        brush1 = brush;
                                        ww = barY - hh;
                                        break;
                                    case '5':
                                        w = fWidthScaleArray[0];
                                        brush1 = brush2;
                                        ww = barY - hh;
                                        break;
                                    case '6':
                                        w = fWidthScaleArray[1];
                                        brush1 = brush2;
                                        ww = barY - hh;
                                        break;
                                    case '7':
                                        w = fWidthScaleArray[2];
                                        brush1 = brush2;
                                        ww = barY - hh;
                                        break;
                                    case '8':
                                        w = fWidthScaleArray[3];
                                        brush1 = brush2;
                                        ww = barY - hh;
                                        break;
                                    case 'A':
                                        w = fWidthScaleArray[0];
                                        brush1 = brush2;
                                        ww = barY * 2 / 5;
                                        break;
                                    case 'B':
                                        w = fWidthScaleArray[1];
                                        brush1 = brush2;
                                        ww = barY * 2 / 5;
                                        break;
                                    case 'C':
                                        w = fWidthScaleArray[2];
                                        brush1 = brush2;
                                        ww = barY * 2 / 5;
                                        break;
                                    case 'D':
                                        w = fWidthScaleArray[3];
                                        brush1 = brush2;
                                        ww = barY * 2 / 5;
                                        break;
                                    case 'E':
                                        w = fWidthScaleArray[0];
                                        brush1 = brush;
                                        ww = barY;
                                        break;
                                    case 'F':
                                        w = fWidthScaleArray[0];
                                        brush1 = brush2;
                                        ww = barY;
                                        break;
                                }
                                // Converts the relative scale to drawing units; with slot 1 equal
                                // to 2 and a zoomWidth of 0.3 the element is 0.6 wide.
                                w *= zoomWidth;
                                switch (BarcodeType) {
                                    case BarcodeType.CodeEAN8:
                                        // Once the module index passes 43 with an add-on present,
                                        // modules are painted according to AddCodeType: 0 starts
                                        // one text line lower and ends at barY, 1 starts one text
                                        // line lower and is ww high, 2 keeps the normal top and
                                        // height.
                                        if (mAddCodeLegth > 0 && mAddCodeValue > 43) {
                                            switch (mAddCodeType) {
                                                case 0:
                                                    g.FillRectangle
                                                        (brush1, xx, r.Top + h, w, ww + hh - h);
                                                    break;
                                                case 1:
                                                    g.FillRectangle
                                                        (brush1, xx, r.Top + h, w, ww);
                                                    break;
                                                case 2:
                                                    g.FillRectangle
                                                        (brush1, xx, r.Top, w, ww + hh);
                                                    break;
                                            }
                                        }
                                        else {
                                            g.FillRectangle
                                                (brush1, xx, r.Top, w, ww + hh);
                                        }
                                        // Every EAN-8 module, drawn or not, records its left x so
                                        // the text pass can align digit groups to fixed module
                                        // indices.
                                        dGetX.Add(mAddCodeValue, xx);
                                        mAddCodeValue++;
                                        break;
                                    case BarcodeType.CodeEAN13:
                                        if (mAddCodeLegth > 0 && mAddCodeValue > 59) {
                                            switch (mAddCodeType) {
                                                case 0:
                                                    g.FillRectangle
                                                        (brush1, xx, r.Top + h, w, ww + hh - h);
                                                    break;
                                                case 1:
                                                    g.FillRectangle
                                                        (brush1, xx, r.Top + h, w, ww);
                                                    break;
                                                case 2:
                                                    g.FillRectangle
                                                        (brush1, xx, r.Top, w, ww + hh);
                                                    break;

                                            }
                                        }
                                        else {
                                            g.FillRectangle
                                                (brush1, xx, r.Top, w, ww + hh);
                                        }
                                        dGetX.Add(mAddCodeValue, xx);
                                        mAddCodeValue++;
                                        break;
                                    case BarcodeType.CodeUPC_A:
                                        // Modules 3–6 and 52–55 get ww + 2·hh, extending a further
                                        // half line below the other bars.
                                        if ((mAddCodeValue > 2 && mAddCodeValue < 7) ||
                                            (mAddCodeValue > 51 && mAddCodeValue < 56)) {
                                            g.FillRectangle
                                                (brush1, xx, r.Top, w, ww + hh * 2);
                                            dGetX.Add(mAddCodeValue, xx);
                                            mAddCodeValue++;
                                        }
                                        else {
                                            if (mAddCodeLegth > 0 && mAddCodeValue > 60) {
                                                switch (mAddCodeType) {
                                                    case 0:
                                                        g.FillRectangle
                                                            (brush1, xx, r.Top + h, w, ww + hh - h);
                                                        break;
                                                    case 1:
                                                        g.FillRectangle
                                                            (brush1, xx, r.Top + h, w, ww);
                                                        break;
                                                    case 2:
                                                        g.FillRectangle
                                                            (brush1, xx, r.Top, w, ww + hh);
                                                        break;
                                                }
                                            }
                                            else {
                                                g.FillRectangle
                                                    (brush1, xx, r.Top, w, ww + hh);
                                            }
                                            dGetX.Add(mAddCodeValue, xx);
                                            mAddCodeValue++;
                                        }
                                        break;
                                    case BarcodeType.CodeUPC_E1:
                                    case BarcodeType.CodeUPC_E0:
                                        if (mAddCodeLegth > 0 && mAddCodeValue > 41) {
                                            switch (mAddCodeType) {
                                                case 0:
                                                    g.FillRectangle
                                                        (brush1, xx, r.Top + h, w, ww + hh - h);
                                                    break;
                                                case 1:
                                                    g.FillRectangle
                                                        (brush1, xx, r.Top + h, w, ww);
                                                    break;
                                                case 2:
                                                    g.FillRectangle
                                                        (brush1, xx, r.Top, w, ww + hh);
                                                    break;
                                            }
                                        }
                                        else {
                                            g.FillRectangle
                                                (brush1, xx, r.Top, w, ww + hh);
                                        }
                                        dGetX.Add(mAddCodeValue, xx);
                                        mAddCodeValue++;
                                        break;
                                    default:
                                        // Other symbologies skip fully transparent elements and
                                        // paint the rest over the full height of r, so ww has no
                                        // effect for them.
                                        if (brush1.Color != Color.Transparent) {
                                            g.FillRectangle(brush1, xx, r.Y, w, r.Height);
                                        }
                                        break;
                                }
                                // The next element starts at the right edge of this one; the right
                                // edges are collected in lResult in pattern order.
                                xx += w;//移动坐标
                                lResult.Add(xx);
                            }
                        }
                        StringBuilder sb3 = new StringBuilder();
                        foreach (float f in lResult) {
                            sb3.AppendLine(f.ToString());
                        }
                        {
                            switch (this.BarcodeType) {
                                case BarcodeType.Code_2_5_interleaved:
                                case BarcodeType.Code_ITF14:
                                case BarcodeType.Code_DUN14:
                                    // Example: ThickNess 2 and zoomWidth 0.3 give a 0.9-wide pen;
                                    // lines and rectangle are inset by half the pen width so the
                                    // stroke stays inside r.
                                    float thickness = zoomWidth * (ThickNess + 1);
                                    if (BearerType == BearerBarType.TopBottomLine) {
                                        g.DrawLine(new Pen(Color.Black, thickness), r.X, r.Y + thickness / 2, r.Right,
                                            r.Y + thickness / 2);
                                        g.DrawLine(new Pen(Color.Black, thickness), r.X, r.Bottom - thickness / 2,
                                            r.Right,
                                            r.Bottom - thickness / 2);
                                    }
                                    else if (BearerType == BearerBarType.Rectangle) {
                                        g.DrawRectangle(new Pen(Color.Black, thickness), r.X + thickness / 2,
                                            r.Y + thickness / 2,
                                            r.Width - thickness, r.Height - thickness);
                                    }
                                    break;
                            }
                            if (ShowText) {
                                // Builds the string measured for the text box. For ITF and 2-of-5
                                // with the check digit shown, a leading "0" is added in front of
                                // the value and check digit; DUN-14 only appends the check digit.
                                string sString = string.Empty;
                                switch (BarcodeType) {
                                    case BarcodeType.Code_2_5_interleaved:
                                    case BarcodeType.Code_ITF14:
                                        if (showCheckNum)
                                            sString = "0" + sValueText + mCheckNum;
                                        else
                                            sString = sValueText;
                                        break;
                                    case BarcodeType.Code_DUN14:
                                        if (showCheckNum)
                                            sString = sValueText + mCheckNum;
                                        else
                                            sString = sValueText;
                                        break;
                                    case BarcodeType.Code39:
                                    case BarcodeType.Code39Extended:
                                        if (Code39ShowStart) {
                                            if (ShowCheckNum) {
                                                sString = "*" + sValueText + mCheckNum + "*";
                                            }
                                            else {
                                                sString = "*" + sValueText + "*";
                                            }
                                        }
                                        else {
                                            if (showCheckNum)
                                                sString = sValueText + mCheckNum;
                                            else
                                                sString = sValueText;
                                        }
                                        break;
                                    default:
                                        sString = sValueText;
                                        break;
                                }
                                // Measuring also fills vStringSize, which DrawString0 later
                                // indexes per character; the call must come before any text is
                                // drawn.
                                SizeF size = MeasureString(g, TextFont.ShowFont, sString);

                                RectangleF result;
                                // Text on top sits one text line plus the offset above r;
                                // otherwise a one-line box along the bottom of r with the computed
                                // barcode width.
                                if (ShowTextOnTop) {
                                    result = new RectangleF(new PointF(r.Left, r.Top - h - TextYoffset), size);
                                }
                                else {
                                    result = new RectangleF(r.Left, r.Bottom - h,
                                          GetBarCodeWidth(), h);
                                }
                                switch (BarcodeType) {
                                    case BarcodeType.CodeEAN8:
                                    case BarcodeType.CodeEAN13:
                                    case BarcodeType.CodeUPC_A:
                                    case BarcodeType.CodeUPC_E0:
                                    case BarcodeType.CodeUPC_E1:
                                        // EAN and UPC text is laid out by module positions in
                                        // dGetX, so these types use r and the bottom of result
                                        // only.
                                        DrawStringEan128Text(g, result, r);
                                        break;
                                    default:
                                        // The formatted string is measured again so that both the
                                        // box width and vStringSize match the text that is
                                        // actually drawn.
                                        sString = LicenseHelper.FormatTextEntry(sString, TextFormat);
                                        size = MeasureString(g, TextFont.ShowFont, sString);
                                        result = new RectangleF(new PointF(r.Left, r.Bottom + TextYoffset),
                                            new SizeF(size.Width,
                                            TextFont.ShowFont.GetHeight(g)));
                                        // The bar rectangle passed on is narrowed to the computed
                                        // barcode width so that alignment is relative to the bars
                                        // rather than to the whole item.
                                        DrawStringEan128Text(g, result, new RectangleF(r.X, r.Y, GetBarCodeWidth(), r.Height));
                                        break;
                                }
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Sums per-character widths measured with the typographic format and a 100-unit layout
        /// width, using the plain space width for spaces, and returns that total with the space
        /// height. It replaces vStringSize with one entry per character; an empty string yields
        /// zero width.
        /// </summary>
        private SizeF MeasureString(Graphics g, Font f, string s) {
            vStringSize = new List<SizeF>();
            float w = 0;
            vSpaceSize = g.MeasureString(" ", f);
            using (StringFormat stf = StringFormat.GenericTypographic) {
                for (int i = 0; i < s.Length; i++) {
                    if (s[i] != ' ') {
                        SizeF size = g.MeasureString(s[i].ToString(), f, 100, stf);
                        vStringSize.Add(size);
                        w += size.Width;
                    }
                    else {
                        vStringSize.Add(vSpaceSize);
                        w += vSpaceSize.Width;
                    }
                }
            }
            return new SizeF(w, vSpaceSize.Height);
        }

        /// <summary>
        /// Uses the configured narrow-element index.
        /// </summary>
        public int GetBarCodeWidth() {
            return GetBarCodeWidth(mMinBarWidth);
        }
        public int GetBarCodeWidth(int i) {
            // Computes the pattern width for the narrow-element entry at index i: each element's
            // scale times the element width is rounded to three decimals and summed, then text
            // space for EAN and UPC leading digits is added. An index outside MinBarWidthList
            // throws.
            getS();
            string sValue = sBarcodeString;
            string s = "0";
            switch (BarcodeType) {
                case BarcodeType.Code_2_5_interleaved:
                case BarcodeType.Code_ITF14:
                case BarcodeType.Code_DUN14:
                    //处理ITF要不要闭区的问题，要11,无法处理ITF-XX格式
                    if (BearerType != 0) {
                        sValue = string.Format("{0}{1}{2}", s.PadLeft(QuietZone + 1, '0'), sValue,
                            s.PadLeft(QuietZone + 1, '0'));
                    }
                    break;
            }
            float width = 0f;
            float zoomWidth = 0f;
            float scale = 0f;
            zoomWidth = float.Parse(SystemConfig.ActiveLabelConfig.MinBarWidthList[i]) * 0.0254f;
            zoomWidth = UnitConverter.Convert(zoomWidth, 3, UnitType.MM);
            // Each element adds its own rounded width; for '0','1','0' with slots 1 and 2 and an
            // element width of 0.5, the total is 0.5 + 1 + 0.5 = 2.
            for (int j = 0; j < sValue.Length; j++) {
                switch (sValue[j]) {//转换编码样式
                    case '0':
                    case '5':
                    case 'A':
                    case 'E':
                    case 'F':
                        scale = fWidthScaleArray[0];
                        break;
                    case '1':
                    case '6':
                    case 'B':
                        scale = fWidthScaleArray[1];
                        break;
                    case '2':
                    case '7':
                    case 'C':
                        scale = fWidthScaleArray[2];
                        break;
                    case '3':
                    case '8':
                    case 'D':
                        scale = fWidthScaleArray[3];
                        break;
                }
                width += float.Parse((scale * zoomWidth).ToString("0.000"));
            }
            // A 10 × 10 scratch bitmap at mGraphicsDpi supplies a Graphics for font measurement,
            // so the result does not depend on any Graphics the caller holds.
            using (Bitmap bitmap=new Bitmap(10,10)) {
                bitmap.SetResolution(this.mGraphicsDpi, this.mGraphicsDpi);
                using (Graphics g = Graphics.FromImage(bitmap)) {
                    float PinPrev = 0;
                    switch (BarcodeType) {
                        case BarcodeType.CodeEAN13:
                            PinPrev = g.MeasureString("0", this.TextFont.ShowFont).Width;
                            break;
                        case BarcodeType.CodeUPC_E0:
                        case BarcodeType.CodeUPC_E1:
                        case BarcodeType.CodeUPC_A:
                            PinPrev = g.MeasureString("0", this.TextFont.ShowFont).Width;
                            //处理无增补码，前面的"0"占了一个UPCA的长度
                            if (mAddCodeLegth == 0) {
                                PinPrev = PinPrev + PinPrev;
                            }
                            break;
                    }
                    // Convert.ToInt32 rounds to the nearest integer with ties to even, so 150.5
                    // gives 150 and 151.5 gives 152.
                    return Convert.ToInt32(width + PinPrev);
                }
            }

        }
        private void DrawStringEan128Text(Graphics g, RectangleF result, RectangleF r) {
            // Lays out and draws the readable text. For the non-EAN/UPC types it first positions
            // result relative to r and recomputes TextRectangle for the current rotation; then it
            // draws the text, for EAN/UPC in groups placed between fixed dGetX module positions.
            var sValueTemp = LicenseHelper.FormatTextEntry(sValueText, TextFormat);
            // The box is widened by one CharacterSpace per gap, so seven characters with a spacing
            // of 2 add 12 units.
            var fintervalWith = (sValueTemp.Length - 1) * CharacterSpace;

            result = new RectangleF(result.X,
                result.Y,
                result.Width + fintervalWith, result.Height);
            using (var sf = new StringFormat()) {
                switch (BarcodeType) {
                    case BarcodeType.Code_2_5_interleaved:
                    case BarcodeType.Code_ITF14:
                    case BarcodeType.Code_DUN14:
                    case BarcodeType.Code93:
                    case BarcodeType.Code128Auto:
                    case BarcodeType.Code128A:
                    case BarcodeType.Code128B:
                    case BarcodeType.Code128C:
                    case BarcodeType.CodeEAN128Auto:
                    case BarcodeType.CodeEAN128A:
                    case BarcodeType.CodeEAN128B:
                    case BarcodeType.CodeEAN128C:
                    case BarcodeType.Code39Extended:
                    case BarcodeType.Code39:
                    case BarcodeType.CodeCodabar:
                        // Left starts at r.X minus the X offset, Right ends at r.Right plus it,
                        // and Center puts the box's middle at r's middle minus the offset: r.X 10,
                        // r.Width 100 and a box 40 wide give x = 40.
                        switch (ValueTextAlign) {
                            case TextAlign.Left:
                                result = new RectangleF(r.X - mTextXoffset, result.Y, result.Width, result.Height);
                                break;
                            case TextAlign.Center:
                                var xx = r.X - mTextXoffset + r.Width / 2;
                                result = new RectangleF(xx - result.Width / 2, result.Y, result.Width, result.Height);
                                break;
                            case TextAlign.Right:
                                var zz = r.Right;
                                result = new RectangleF(zz - result.Width + mTextXoffset, result.Y, result.Width, result.Height);
                                break;
                            case TextAlign.Fill:
                                // Fill stretches the box to the bar width only when the text fits;
                                // wider text keeps the position it had on entry.
                                if (result.Width <= r.Width) {
                                    result = new RectangleF(r.X, result.Y, r.Width, result.Height);
                                }
                                break;
                        }
                        // Moves the box above the bars, one box height plus the Y offset above
                        // r.Y.
                        if (ShowTextOnTop)
                            result = new RectangleF(result.X,
                                r.Y - result.Height - TextYoffset, result.Width, result.Height);
                        // TextRectangle is recomputed per rotation so the selection outline in
                        // Draw surrounds the text as the rotated item shows it; for 90 and 270 its
                        // width and height are swapped.
                        switch (BarRotation) {
                            case default(RotationAngle):
                                TextRectangle = Rectangle.Round(result);
                                if (ShowTextOnTop) {
                                    TextRectangle = new Rectangle(TextRectangle.X, (int)(r.Y - TextRectangle.Height - TextYoffset),
                                TextRectangle.Width, TextRectangle.Height);
                                }
                                break;
                            // With 90° the text sits left of r by the offset and the font height;
                            // a Fill layout updates the rectangle only when the text exactly
                            // matches the bar width, otherwise it keeps its previous value.
                            case RotationAngle.Rotation90:
                                switch (ValueTextAlign) {
                                    case TextAlign.Left:
                                        TextRectangle = Rectangle.Round(new RectangleF(r.X - mTextYoffset - TextFont.ShowFont.Height, r.Y - mTextXoffset, result.Height,
                                           result.Width));
                                        break;
                                    case TextAlign.Center:
                                        float yy = r.Y + r.Width / 2;
                                        TextRectangle = Rectangle.Round(new RectangleF(r.X - mTextYoffset - TextFont.ShowFont.Height, yy - result.Width / 2 - mTextXoffset, result.Height,
                                            result.Width));
                                        break;
                                    case TextAlign.Right:
                                        float aa = r.Y + r.Width;
                                        TextRectangle = Rectangle.Round(new RectangleF(r.X - mTextYoffset - TextFont.ShowFont.Height, aa - result.Width + mTextXoffset, result.Height,
                                        result.Width));
                                        break;
                                    case TextAlign.Fill:
                                        if (result.Width == r.Width)
                                            TextRectangle = Rectangle.Round(new RectangleF(r.X - mTextYoffset - TextFont.ShowFont.Height, r.Y, result.Height,
                                           result.Width));
                                        break;
                                }
                                if (ShowTextOnTop) {
                                    TextRectangle = Rectangle.Round(new RectangleF(r.X + r.Height + mTextYoffset, TextRectangle.Y, TextRectangle.Width,
                                        TextRectangle.Height));
                                }
                                break;
                            // With 180° the alignment mirrors the unrotated case: Left is measured
                            // from r.Right and Right from r.Left.
                            case RotationAngle.Rotation180:
                                switch (ValueTextAlign) {
                                    case TextAlign.Left:
                                        TextRectangle = Rectangle.Round(new RectangleF(r.Right - result.Width + mTextXoffset,
                                       r.Y - mTextYoffset - result.Height, result.Width,
                                       result.Height));
                                        break;
                                    case TextAlign.Center:
                                        TextRectangle = Rectangle.Round(new RectangleF(result.X + mTextXoffset * 2, r.Y - mTextYoffset - result.Height,
                                        result.Width,
                                       result.Height));
                                        break;
                                    case TextAlign.Fill:
                                        TextRectangle = Rectangle.Round(new RectangleF(result.X, r.Y - mTextYoffset - result.Height,
                                           result.Width,
                                       result.Height));
                                        break;
                                    case TextAlign.Right:
                                        TextRectangle = Rectangle.Round(new RectangleF(r.Left - mTextXoffset,
                                        r.Y - mTextYoffset - result.Height, result.Width,
                                       result.Height));
                                        break;
                                }
                                if (ShowTextOnTop) {
                                    TextRectangle = Rectangle.Round(new RectangleF(TextRectangle.X,
                                        r.Y + r.Height + mTextYoffset, result.Width, result.Height));
                                }
                                break;
                            // With 270° the text sits right of r, past its height plus the Y
                            // offset, and ShowTextOnTop moves it to the left side.
                            case RotationAngle.Rotation270:
                                switch (ValueTextAlign) {
                                    case TextAlign.Left:
                                        TextRectangle = Rectangle.Round(new RectangleF(r.X + r.Height + mTextYoffset, r.Y + r.Width - result.Width + mTextXoffset,
                                        result.Height,
                                       result.Width));
                                        break;
                                    case TextAlign.Center:
                                        float yy = r.Y + r.Width / 2;
                                        TextRectangle = Rectangle.Round(new RectangleF(r.X + r.Height + mTextYoffset, yy - result.Width / 2 + mTextXoffset, result.Height,
                                           result.Width));
                                        break;
                                    case TextAlign.Right:
                                        float aa = r.Y + r.Width;
                                        TextRectangle = Rectangle.Round(new RectangleF(r.X + r.Height + mTextYoffset, r.Y - mTextXoffset, result.Height,
                                            result.Width));
                                        break;
                                    case TextAlign.Fill:
                                        if (result.Width == r.Width)
                                            TextRectangle = Rectangle.Round(new RectangleF(r.X + r.Height + mTextYoffset, r.Y, result.Height,
                                            result.Width));
                                        break;
                                }
                                if (ShowTextOnTop) {
                                    TextRectangle = Rectangle.Round(new RectangleF(r.X - mTextYoffset - TextFont.ShowFont.Height, TextRectangle.Y,
                                       TextRectangle.Width, TextRectangle.Height));
                                }
                                break;
                        }
                        break;
                }
                float FirstText = 0;
                float WidthText = 0;
                float w = 0f;
                float PinPrev = 0f;

                sf.Alignment = StringAlignment.Center;
                switch (BarcodeType) {
                    case BarcodeType.Code_2_5_interleaved:
                    case BarcodeType.Code_ITF14:
                    case BarcodeType.Code_DUN14:
                        // For ITF and 2-of-5 the drawn text is rebuilt from the raw value,
                        // replacing the formatted value from the method's first line, and is
                        // formatted again only when a format type is set.
                        switch (this.BarcodeType) {
                            case BarcodeType.Code_2_5_interleaved:
                            case BarcodeType.Code_ITF14:
                                if (showCheckNum)
                                    sValueTemp = "0" + sValueText + mCheckNum;
                                else
                                    sValueTemp = sValueText;
                                break;
                            case BarcodeType.Code_DUN14:
                                if (showCheckNum)
                                    sValueTemp = sValueText + mCheckNum;
                                else
                                    sValueTemp = sValueText;
                                break;
                        }
                        if (TextFormat.FormatType != TextFormatType.None) {
                            sValueTemp = LicenseHelper.FormatTextEntry(sValueTemp, TextFormat);
                        }
                        if (ValueTextAlign == TextAlign.Fill) {
                            DrawString(g, result, sValueTemp);
                        }
                        else {
                            if (IsReversal) {
                                DrawString(g, result, sValueTemp);
                            }
                            else {
                                DrawString(g, result, sValueTemp);
                            }
                        }
                        break;
                    // Same text rules as the measuring pass in DrawBarcode, so the drawn string
                    // matches the width in vStringSize.
                    case BarcodeType.Code39:
                    case BarcodeType.Code39Extended:
                        if (Code39ShowStart) {
                            if (ShowCheckNum) {
                                sValueTemp = "*" + sValueText + mCheckNum + "*";
                            }
                            else {
                                sValueTemp = "*" + sValueText + "*";
                            }
                        }
                        else {
                            if (showCheckNum)
                                sValueTemp = sValueText + mCheckNum;
                            else
                                sValueTemp = sValueText;
                        }
                        if (TextFormat.FormatType != TextFormatType.None) {
                            sValueTemp = LicenseHelper.FormatTextEntry(sValueTemp, TextFormat);
                        }
                        if (ValueTextAlign == TextAlign.Fill) {
                            DrawString(g, result, sValueTemp);
                        }
                        else {
                            if (IsReversal) {
                                DrawString(g, result, sValueTemp);
                            }
                            else {
                                DrawString(g, result, sValueTemp);
                            }
                        }
                        break;
                    case BarcodeType.Code128Auto:
                    case BarcodeType.Code128A:
                    case BarcodeType.Code128B:
                    case BarcodeType.Code128C:
                    case BarcodeType.CodeEAN128Auto:
                    case BarcodeType.CodeEAN128A:
                    case BarcodeType.CodeEAN128B:
                    case BarcodeType.CodeEAN128C:
                    case BarcodeType.Code93:
                    case BarcodeType.CodeCodabar:
                        // The raw value formatted at the top of this method is drawn as is.
                        if (ValueTextAlign == TextAlign.Fill) {
                            DrawString(g, result, sValueTemp);
                        }
                        else {
                            if (IsReversal) {
                                g.FillRectangle(Brushes.Black, result);
                                DrawString(g, result, sValueTemp);
                            }
                            else {
                                DrawString(g, result, sValueTemp);
                            }
                        }
                        break;
                    // EAN-13 draws the first digit left of the first module, digits 1–6 between
                    // modules 3 and 27, and digits 7–11 plus the optional check digit between
                    // modules 31 and 55. sValueText is at least 12 characters after the ValueText
                    // padding, so the substrings below stay in range.
                    case BarcodeType.CodeEAN13:
                        PinPrev = TextFont.ShowFont.GetHeight(g);
                        WidthText = g.MeasureString(sValueText.Substring(0, 1),
                        TextFont.ShowFont).Width;
                        sValueTemp = sValueText.Substring(0, 1);
                        // The leading digit box spans from the left of r to the first module's x,
                        // which the www offset in DrawBarcode reserved.
                        DrawString(g, new RectangleF(result.Left, result.Bottom - PinPrev, dGetX[0] - r.Left - 0, result.Height),
                                    sValueTemp);
                        sValueTemp = sValueText.Substring(1, 6);
                        FirstText = dGetX[3];
                        w = dGetX[27] - dGetX[3];
                        DrawString(g, new RectangleF(FirstText, result.Bottom - PinPrev,
                            w, PinPrev), sValueTemp);
                        sValueTemp = sValueText.Substring(7, 5);
                        if (!UPC_EAN_HideCheckCode) {
                            sValueTemp = sValueTemp + barcode.CheckNumber;
                        }
                        FirstText = dGetX[31];
                        w = dGetX[55] - dGetX[31];
                        DrawString(g, new RectangleF(FirstText, result.Bottom - PinPrev,
                     w, PinPrev), sValueTemp);
                        // Add-on digits are the last AddCodeLegth characters of the value, drawn
                        // from module 67 to the item's right edge, at the top for types 0 and 1
                        // and at the bottom for type 2.
                        if (mAddCodeLegth > 0) {
                            sValueTemp = sValueText.Substring(sValueText.Length - mAddCodeLegth);
                            FirstText = dGetX[67];
                            w = ItemRectangle.Right - FirstText;
                            switch (mAddCodeType) {
                                case 0:
                                case 1:
                                    DrawString(g, new RectangleF(FirstText, ItemRectangle.Top, w,
                                      PinPrev), sValueTemp);
                                    break;
                                case 2:
                                    DrawString(g, new RectangleF(FirstText, result.Bottom - PinPrev, w,
                                   PinPrev), sValueTemp);
                                    break;
                            }
                        }
                        break;
                    // EAN-8 has no leading digit: digits 0–3 go between modules 3 and 19, digits
                    // 4–6 plus the check digit between modules 23 and 39, and add-on digits start
                    // at module 51.
                    case BarcodeType.CodeEAN8:
                        PinPrev = TextFont.ShowFont.GetHeight(g);
                        sValueTemp = sValueText.Substring(0, 4);
                        FirstText = dGetX[3];
                        w = dGetX[19] - dGetX[3];
                        DrawString(g, new RectangleF(FirstText, result.Bottom - PinPrev,
                             w, PinPrev), sValueTemp);
                        sValueTemp = sValueText.Substring(4, 3);
                        if (!UPC_EAN_HideCheckCode) {
                            sValueTemp = sValueTemp + barcode.CheckNumber;
                        }
                        FirstText = dGetX[23];
                        w = dGetX[39] - dGetX[23];
                        DrawString(g, new RectangleF(FirstText, result.Bottom - PinPrev,
                             w, PinPrev), sValueTemp);
                        if (mAddCodeLegth > 0) {
                            sValueTemp = sValueText.Substring(sValueText.Length - mAddCodeLegth);
                            FirstText = dGetX[51];
                            w = ItemRectangle.Right - FirstText;
                            switch (mAddCodeType) {
                                case 0:
                                case 1:
                                    DrawString(g, new RectangleF(FirstText, ItemRectangle.Top, w,
                                        PinPrev), sValueTemp);
                                    break;
                                case 2:
                                    DrawString(g, new RectangleF(FirstText, result.Bottom - PinPrev, w,
                                   PinPrev), sValueTemp);
                                    break;
                            }
                        }
                        break;
                    // UPC-A draws its first digit before the bars and the check digit after them
                    // with the shrink option, and the two five-digit groups between modules 6–28
                    // and 30–52, each nudged 2 units to the right.
                    case BarcodeType.CodeUPC_A:
                        PinPrev = TextFont.ShowFont.GetHeight(g);
                        WidthText = g.MeasureString(sValueText.Substring(0, 1),
                        TextFont.ShowFont).Width;
                        sValueTemp = sValueText.Substring(0, 1);
                        DrawString0(g,
                            new RectangleF(result.Left, result.Bottom - PinPrev, dGetX[0] - result.X, result.Height),
                            sValueTemp, bShirnkDigital);
                        sValueTemp = sValueText.Substring(1, 5);
                        FirstText = dGetX[6];
                        w = dGetX[28] - FirstText;
                        DrawString(g, new RectangleF(FirstText + 2, result.Bottom - PinPrev,
                             w, PinPrev), sValueTemp);
                        sValueTemp = sValueText.Substring(6, 5);
                        FirstText = dGetX[30];
                        w = dGetX[52] - FirstText;
                        DrawString(g, new RectangleF(FirstText + 2, result.Bottom - PinPrev,
                             w - 2, PinPrev), sValueTemp);
                        FirstText = dGetX[59];
                        if (!UPC_EAN_HideCheckCode) {
                            sValueTemp = barcode.CheckNumber;
                        }
                        else {
                            sValueTemp = " ";
                        }
                        // A hidden check digit is replaced by a single space, so this test is
                        // always true and a box is still measured and drawn at module 59.
                        if (sValueTemp.Length > 0) {
                            WidthText = g.MeasureString(sValueTemp, TextFont.ShowFont).Width;
                            DrawString0(g,
                            new RectangleF(FirstText, result.Bottom - PinPrev, WidthText, PinPrev), sValueTemp,
                                bShirnkDigital);
                        }
                        if (mAddCodeLegth > 0) {
                            sValueTemp = sValueText.Substring(sValueText.Length - mAddCodeLegth);
                            FirstText = dGetX[67];
                            w = ItemRectangle.Right - FirstText;
                            switch (mAddCodeType) {
                                case 0:
                                case 1:
                                    DrawString(g, new RectangleF(FirstText, ItemRectangle.Top, w,
                                       PinPrev), sValueTemp);
                                    break;
                                case 2:
                                    DrawString(g, new RectangleF(FirstText, ItemRectangle.Bottom - PinPrev, w,
                                 PinPrev), sValueTemp);
                                    break;
                            }
                        }
                        break;
                    // UPC-E draws "0" or "1" before the bars according to the type, not a digit of
                    // the value, in a box as wide as the font size; the six value digits go
                    // between modules 3 and 27, the check digit at module 33 and any add-on from
                    // module 41.
                    case BarcodeType.CodeUPC_E0:
                    case BarcodeType.CodeUPC_E1:
                        PinPrev = TextFont.ShowFont.GetHeight(g);
                        WidthText = g.MeasureString(sValueText.Substring(0, 1),
                        TextFont.ShowFont).Width;
                        sValueTemp = this.BarcodeType == BarcodeType.CodeUPC_E0 ? "0" : "1";
                        DrawString0(g, new RectangleF(result.Left, result.Bottom - PinPrev,
                         TextFont.ShowFont.Size, result.Height), sValueTemp, bShirnkDigital);
                        sValueTemp = sValueText.Substring(0, 6);
                        FirstText = dGetX[3];
                        w = dGetX[27] - dGetX[3];
                        DrawString(g, new RectangleF(FirstText, result.Bottom - PinPrev,
                            w, PinPrev), sValueTemp);
                        FirstText = dGetX[33];
                        if (!UPC_EAN_HideCheckCode) {
                            sValueTemp = barcode.CheckNumber;
                        }
                        else {
                            sValueTemp = " ";
                        }
                        WidthText = g.MeasureString(sValueTemp, TextFont.ShowFont).Width;
                        DrawString(g, new RectangleF(FirstText, result.Bottom - PinPrev,
                            WidthText, PinPrev), sValueTemp);
                        if (mAddCodeLegth > 0) {
                            sValueTemp = sValueText.Substring(sValueText.Length - mAddCodeLegth);
                            FirstText = dGetX[41];
                            w = ItemRectangle.Right - FirstText;
                            switch (mAddCodeType) {
                                case 0:
                                case 1:
                                    DrawString(g, new RectangleF(FirstText, ItemRectangle.Top, w,
                                        PinPrev), sValueTemp);
                                    break;
                                case 2:
                                    DrawString(g, new RectangleF(FirstText, result.Bottom - PinPrev, w,
                                  PinPrev), sValueTemp);
                                    break;
                            }
                        }
                        break;
                }

            }

        }

        /// <summary>
        /// Plain text drawing without the shrink option.
        /// </summary>
        private void DrawString(Graphics g, RectangleF result, string value) {
            DrawString0(g, result, value, false);
        }

        private void DrawString0(Graphics g, RectangleF r, string sValue, bool isShirnk) {
            // Draws each character separately: with Fill it spreads them over equal slots of r,
            // otherwise it steps through vStringSize widths plus CharacterSpace from r.X.
            // IsReversal paints a black box and draws the text in white.
            Font lOnesFont = this.TextFont.ShowFont;
            float tempi = 0;
            // Shrunk text uses half the font size plus one, at least 4, and is lowered by the
            // unclamped size: size 10 gives a 6-point font shifted down 6 units, and size 4 gives
            // 3, drawn at 4 and shifted 3.
            if (isShirnk) {
                float lsmallsize = (lOnesFont.Size / 2f) + 1;
                tempi = lsmallsize;
                if (lsmallsize < 4) {
                    lsmallsize = 4;
                }
                lOnesFont = new Font(lOnesFont.FontFamily, lsmallsize, lOnesFont.Style);
            }
            using (SolidBrush fb = new SolidBrush(mLineColor)) {
                //反转
                if (IsReversal) {
                    g.FillRectangle(Brushes.Black, r);
                    fb.Color = Color.White;
                }

                // Each character is centred in a slot r.Width / length wide; eight characters in
                // an 80-unit box get 10-unit slots.
                if (ValueTextAlign == TextAlign.Fill) {
                    float fNewWidth = r.Width / sValue.Length;
                    using (var f1 = new StringFormat()) {
                        f1.Alignment = StringAlignment.Center;
                        f1.LineAlignment = StringAlignment.Near;
                        for (int i = 0; i < sValue.Length; i++) {
                            RectangleF rec1 = new RectangleF(r.X + (i * fNewWidth), r.Y + tempi, fNewWidth, r.Height);
                            g.DrawString(sValue[i].ToString(), lOnesFont, fb, rec1, f1);
                        }
                    }
                }
                else {
                    // Advances by the measured width of the character at the same index, so
                    // vStringSize must hold at least as many entries as sValue has characters.
                    var temp2 = r.X;//保存x坐标
                    for (int i = 0; i < sValue.Length; i++) {
                        g.DrawString(sValue[i].ToString(), lOnesFont, fb, temp2, r.Y, StringFormat.GenericTypographic);
                        temp2 = temp2 + vStringSize[i].Width + CharacterSpace;//进位坐标temp2 
                    }
                }
            }
        }
        #region 操作
        /// <summary>
        /// 鼠标双击事件处理
        /// </summary>
        public override void OnMouseDoubleClick(object sender, MouseEventArgs e) {
            // Opens the settings dialog modally on this instance; only when it closes with OK and
            // the sender is a Designer is a history snapshot saved, so changes made in the dialog
            // become one undo step.
            frmBarcodeSettings settingsForm = new frmBarcodeSettings();
            settingsForm.BarcodeInstance = this;
            if (settingsForm.ShowDialog() == DialogResult.OK) {
                if (sender != null) {
                    Designer designer = sender as Designer;
                    if (designer != null) {
                        designer.SaveHistorySnapshot();
                    }
                }
            }
        }
        public override void OnMouseDown(object sender, MouseEventArgs e) {
            base.OnMouseDown(sender, e);
        }
        #endregion
        #region 序列化

        public DrawBarcodes(SerializationInfo info, StreamingContext ctxt)
            : this() {
            // Restores the item from binary data in dependency order: AddCodeLegth before
            // BarcodeType so the encoder gets the right add-on length, BarcodeType before
            // ValueText because the type setter overwrites the value, and the Coda codes and
            // ShowCheckNum after the encoder exists.
            this.Zoom = info.GetSingle("Zoom");
            this.MinBarWidth = info.GetInt32("MinBarWidth");
            this.BarRatio = info.GetSingle("BarRatio");
            this.AddCodeType = info.GetInt32("AddCodeType");
            this.AddCodeLegth = info.GetInt32("AddCodeLegth");
            this.Code39ShowStart = info.GetBoolean("Code39ShowStart");
            BarRotation = (RotationAngle)info.GetValue("BarRotation", typeof(RotationAngle));
            // Creates the encoder and assigns a sample value, which the saved value below
            // replaces.
            this.BarcodeType = (BarcodeType)info.GetValue("BarcodeType", typeof(BarcodeType));
            ValueTextAlign = (TextAlign)info.GetValue("ValueTextAlign", typeof(TextAlign));
            ShowText = info.GetBoolean("ShowText");
            ShowTextOnTop = info.GetBoolean("ShowTextOnTop");
            Locked = info.GetBoolean("Locked");
            // Re-pads and re-encodes the saved value with the restored type and add-on length,
            // which also refreshes CheckNumber.
            this.ValueText = info.GetString("ValueText");
            this.TextFont = (PrintFont)info.GetValue("TextFont", typeof(PrintFont));
            // BarcodeRectangle is assigned and then ItemRectangle, so the saved item rectangle is
            // the one that remains.
            BarcodeRectangle = (RectangleF)info.GetValue("BarcodeRectangle", typeof(RectangleF));
            ItemRectangle = (RectangleF)info.GetValue("ItemRectangle", typeof(RectangleF));
            TextValue = (List<ValueTextEntity>)info.GetValue("mValueText", typeof(List<ValueTextEntity>));
            mTempBarRatio = (RotationAngle)info.GetValue("TempBarRation", typeof(RotationAngle));
            this.mTextYoffset = info.GetInt32("mTextyoffset");
            this.TextFormat = (FormatEntity)info.GetValue("TextFormat", typeof(FormatEntity));
            this.IsReversal = info.GetBoolean("IsReversal");
            CopyToPrinter = info.GetBoolean("CopyToPrinter");
            CodaStartCode = info.GetString("CodaStartCode");
            CodaEndCode = info.GetString("CodaEndCode");
            ObjectId = info.GetString("ObjectId");
            IsUserInput = info.GetBoolean("IsUserInput");
            this.Key = info.GetString("Key");
            this.ShowIndex = info.GetInt32("ShowIndex");
            this.DrawToPrinter = info.GetBoolean("DrawToPrinter");
            this.BearerType = (BearerBarType)info.GetValue("BearerType", typeof(BearerBarType));
            this.ThickNess = info.GetInt32("ThickNess");
            this.QuietZone = info.GetInt32("QuietZone");
            // Read after BarcodeType and ValueText so that, when true, the setter rebuilds or
            // reconfigures the encoder for the restored type and re-encodes the restored value.
            this.ShowCheckNum = (System.Boolean)info.GetValue("ShowCheckNum", typeof(System.Boolean));
            this.ShirnkDigital = info.GetBoolean("ShirnkDigital");
            this.UPC_EAN_HideCheckCode = info.GetBoolean("UPC_EAN_HideCheckCode");
            this.TextRectangle = (Rectangle)info.GetValue("TextRectangle", typeof(Rectangle));
            this.TextXoffset = info.GetInt32("TextXOffset");
            this.CharacterSpace = (float)info.GetValue("CharacterSpace", typeof(float));
            this.BarcodeInverse = info.GetBoolean("BarcodeInverse");
            this.LineColor = (Color)info.GetValue("LineColor", typeof(Color));
            this.XCenter = info.GetBoolean("XCenter");
            this.CenterPoint = (PointF)info.GetValue("CenterPoint", typeof(PointF));
        }
        /// <summary>
        /// Writes every persisted property under a fixed key; the key spelling, including
        /// "mTextyoffset" and "TempBarRation", must match the names the deserializing constructor
        /// reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt) {
            info.AddValue("Zoom", Zoom);
            info.AddValue("MinBarWidth", MinBarWidth);
            info.AddValue("BarRatio", BarRatio);
            info.AddValue("ShowCheckNum", ShowCheckNum);
            info.AddValue("CheckNumber", CheckNumber);
            info.AddValue("AddCodeType", AddCodeType);
            info.AddValue("AddCodeLegth", AddCodeLegth);
            info.AddValue("Code39ShowStart", Code39ShowStart);
            info.AddValue("BarRotation", BarRotation);
            info.AddValue("BarcodeType", this.BarcodeType);
            info.AddValue("ValueTextAlign", ValueTextAlign);
            info.AddValue("ShowText", ShowText);
            info.AddValue("ShowTextOnTop", ShowTextOnTop);
            info.AddValue("Locked", Locked);
            info.AddValue("ValueText", ValueText);
            info.AddValue("TextFont", TextFont);
            info.AddValue("BarcodeRectangle", BarcodeRectangle);
            info.AddValue("ItemRectangle", ItemRectangle);
            info.AddValue("mValueText", TextValue);
            info.AddValue("TempBarRation", mTempBarRatio);
            info.AddValue("TextFormat", TextFormat);
            info.AddValue("mTextyoffset", mTextYoffset);
            info.AddValue("IsReversal", IsReversal);
            info.AddValue("CopyToPrinter", CopyToPrinter);
            info.AddValue("CodaStartCode", CodaStartCode);
            info.AddValue("CodaEndCode", CodaEndCode);
            info.AddValue("ObjectId", ObjectId);
            info.AddValue("IsUserInput", IsUserInput);
            info.AddValue("Key", Key);
            info.AddValue("ShowIndex", ShowIndex);
            info.AddValue("DrawToPrinter", DrawToPrinter);
            info.AddValue("BearerType", BearerType);
            info.AddValue("ThickNess", ThickNess);
            info.AddValue("QuietZone", QuietZone);
            info.AddValue("ShirnkDigital", ShirnkDigital);
            info.AddValue("UPC_EAN_HideCheckCode", UPC_EAN_HideCheckCode);
            info.AddValue("TextRectangle", TextRectangle);
            info.AddValue("TextXOffset", mTextXoffset);
            info.AddValue("CharacterSpace", mCharacterSpace);
            info.AddValue("BarcodeInverse", bBarcodeInverse);
            info.AddValue("LineColor", mLineColor);
            info.AddValue("XCenter", XCenter);
            info.AddValue("CenterPoint",CenterPoint);

        }
        public DrawBarcodes(XmlNode node)
            : this() {
            // Restores the item from its XML element using the same order as the binary
            // constructor. Required elements are read without null checks, so a missing one
            // throws; only CharacterSpace, BarcodeInverse, LineColor, XCenter and CenterPoint are
            // optional, and base.SetValue runs last.
            Zoom = float.Parse(node.SelectSingleNode("Zoom").InnerText);
            MinBarWidth = int.Parse(node.SelectSingleNode("MinBarWidth").InnerText);
            BarRatio = float.Parse(node.SelectSingleNode("BarRatio").InnerText);
            CheckNumber = node.SelectSingleNode("CheckNumber").InnerText;
            AddCodeType = int.Parse(node.SelectSingleNode("AddCodeType").InnerText);
            AddCodeLegth = int.Parse(node.SelectSingleNode("AddCodeLegth").InnerText);
            Code39ShowStart = bool.Parse(node.SelectSingleNode("Code39ShowStart").InnerText);
            BarRotation = (RotationAngle)Enum.Parse(typeof(RotationAngle), node.SelectSingleNode("BarRotation").InnerText);
            // Parses the enum from the member name written by GetXml, then builds the encoder and
            // a sample value that the ValueText line below replaces.
            this.BarcodeType = (BarcodeType)Enum.Parse(typeof(BarcodeType), node.SelectSingleNode("BarcodeType").InnerText);
            ValueTextAlign = (TextAlign)Enum.Parse(typeof(TextAlign), node.SelectSingleNode("ValueTextAlign").InnerText);
            ShowText = bool.Parse(node.SelectSingleNode("ShowText").InnerText);
            ShowTextOnTop = bool.Parse(node.SelectSingleNode("ShowTextOnTop").InnerText);
            Locked = bool.Parse(node.SelectSingleNode("Locked").InnerText);
            this.ValueText = node.SelectSingleNode("ValueText").InnerText;
            this.TextFont = new PrintFont(node.SelectSingleNode("TextFont"));
            BarcodeRectangle = XmlValueConverter.ParseRectangleF(node.SelectSingleNode("BarcodeRectangle").InnerText);
            ItemRectangle = XmlValueConverter.ParseRectangleF(node.SelectSingleNode("ItemRectangle").InnerText);
            TextValue = XmlValueConverter.ParseValueTextList(node.SelectSingleNode("mValueText"));
            mTempBarRatio = (RotationAngle)Enum.Parse(typeof(RotationAngle), node.SelectSingleNode("TempBarRation").InnerText);
            TextFormat = XmlValueConverter.ParseFormatEntity(node.SelectSingleNode("TextFormat"));
            this.mTextYoffset = float.Parse(node.SelectSingleNode("mTextyoffset").InnerText);
            this.IsReversal = bool.Parse(node.SelectSingleNode("IsReversal").InnerText);
            CopyToPrinter = bool.Parse(node.SelectSingleNode("CopyToPrinter").InnerText);
            this.CodaStartCode = node.SelectSingleNode("CodaStartCode").InnerText;
            this.CodaEndCode = node.SelectSingleNode("CodaEndCode").InnerText;
            this.ObjectId = node.SelectSingleNode("ObjectId").InnerText;
            this.Key = node.SelectSingleNode("Key").InnerText;
            this.ShowIndex = int.Parse(node.SelectSingleNode("ShowIndex").InnerText);
            this.DrawToPrinter = bool.Parse(node.SelectSingleNode("DrawToPrinter").InnerText);
            this.BearerType = (BearerBarType)Enum.Parse(typeof(BearerBarType), node.SelectSingleNode("BearerType").InnerText);
            this.ThickNess = int.Parse(node.SelectSingleNode("ThickNess").InnerText);
            this.QuietZone = int.Parse(node.SelectSingleNode("QuietZone").InnerText);
            this.ShirnkDigital = bool.Parse(node.SelectSingleNode("ShirnkDigital").InnerText);
            this.UPC_EAN_HideCheckCode = bool.Parse(node.SelectSingleNode("UPC_EAN_HideCheckCode").InnerText);
            this.TextRectangle = XmlValueConverter.ParseRectangle(node.SelectSingleNode("TextRectangle").InnerText);
            this.TextXoffset = float.Parse(node.SelectSingleNode("TextXoffset").InnerText);
            this.ShowCheckNum = bool.Parse(node.SelectSingleNode("ShowCheckNum").InnerText);
            if (node.SelectSingleNode("CharacterSpace") != null) {
                this.CharacterSpace = float.Parse(node.SelectSingleNode("CharacterSpace").InnerText);
            }
            if (node.SelectSingleNode("BarcodeInverse") != null) {
                this.BarcodeInverse = bool.Parse(node.SelectSingleNode("BarcodeInverse").InnerText);
            }
            if (node.SelectSingleNode("LineColor") != null) {
                // The colour is stored as the signed 32-bit ARGB integer written by GetXml.
                this.LineColor=Color.FromArgb(int.Parse(node.SelectSingleNode("LineColor").InnerText));
            }
            if (node.SelectSingleNode("XCenter") != null) {
                this.XCenter=bool.Parse(node.SelectSingleNode("XCenter").InnerText);
            }
            if (node.SelectSingleNode("CenterPoint") != null) {
                this.CenterPoint = XmlValueConverter.ParsePointF(node.SelectSingleNode("CenterPoint").InnerText);
            }
            // The base class reads its own values last, after all barcode-specific properties are
            // in place.
            base.SetValue(node);
        }

        public override string GetXml() {
            // Builds the element by formatting each value into "<name>value</name>"; numbers,
            // booleans and enums use their default ToString, which float.Parse, bool.Parse and
            // Enum.Parse in the XML constructor read back.
            string template = "<{0}>{1}</{0}>";
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("<{0}>", TypeName));
            // The base class XML is placed first inside the element, and the XML constructor hands
            // the same node to base.SetValue.
            sb.AppendLine(base.GetXml());
            sb.AppendLine(string.Format(template, "Zoom", Zoom));
            sb.AppendLine(string.Format(template, "MinBarWidth", MinBarWidth));
            sb.AppendLine(string.Format(template, "BarRatio", BarRatio));
            sb.AppendLine(string.Format(template, "ShowCheckNum", ShowCheckNum));
            sb.AppendLine(string.Format(template, "CheckNumber", CheckNumber));
            sb.AppendLine(string.Format(template, "AddCodeType", AddCodeType));
            sb.AppendLine(string.Format(template, "AddCodeLegth", AddCodeLegth));
            sb.AppendLine(string.Format(template, "Code39ShowStart", Code39ShowStart));
            sb.AppendLine(string.Format(template, "BarRotation", BarRotation));
            sb.AppendLine(string.Format(template, "BarcodeType", BarcodeType));
            sb.AppendLine(string.Format(template, "ValueTextAlign", ValueTextAlign));
            sb.AppendLine(string.Format(template, "ShowText", ShowText));
            sb.AppendLine(string.Format(template, "ShowTextOnTop", ShowTextOnTop));
            sb.AppendLine(string.Format(template, "Locked", Locked));
            // Only ValueText, ObjectId and Key go through a cleaning or escaping call; the other
            // values are written unescaped.
            sb.AppendLine(string.Format(template, "ValueText", ResourceLoader.CleanText(ValueText)));
            sb.AppendLine(string.Format(template, "TextFont", TextFont.GetXml()));
            sb.AppendLine(string.Format(template, "BarcodeRectangle", XmlValueConverter.RectangleFToString(BarcodeRectangle)));
            sb.AppendLine(string.Format(template, "ItemRectangle", XmlValueConverter.RectangleFToString(ItemRectangle)));
            sb.AppendLine(string.Format(template, "mValueText", XmlValueConverter.ValueTextListToXml(TextValue)));
            sb.AppendLine(string.Format(template, "TempBarRation", TempBarRation));
            sb.AppendLine(string.Format(template, "TextFormat", TextFormat.GetXml()));
            sb.AppendLine(string.Format(template, "mTextyoffset", mTextYoffset));
            sb.AppendLine(string.Format(template, "IsReversal", IsReversal));
            sb.AppendLine(string.Format(template, "CopyToPrinter", CopyToPrinter));
            sb.AppendLine(string.Format(template, "CodaStartCode", CodaStartCode));
            sb.AppendLine(string.Format(template, "CodaEndCode", CodaEndCode));
            // SecurityElement.Escape replaces the XML special characters (&, <, >, quotes and
            // apostrophe) with entities so the identifiers cannot break the markup.
            sb.AppendLine(string.Format(template, "ObjectId", System.Security.SecurityElement.Escape(ObjectId)));
            sb.AppendLine(string.Format(template, "Key", System.Security.SecurityElement.Escape(Key)));
            sb.AppendLine(string.Format(template, "ShowIndex", ShowIndex));
            sb.AppendLine(string.Format(template, "DrawToPrinter", DrawToPrinter));
            sb.AppendLine(string.Format(template, "BearerType", BearerType));
            sb.AppendLine(string.Format(template, "ThickNess", ThickNess));
            sb.AppendLine(string.Format(template, "QuietZone", QuietZone));
            sb.AppendLine(string.Format(template, "ShirnkDigital", ShirnkDigital));
            sb.AppendLine(string.Format(template, "UPC_EAN_HideCheckCode", UPC_EAN_HideCheckCode));
            sb.AppendLine(string.Format(template, "TextRectangle", XmlValueConverter.RectangleToString(TextRectangle)));
            sb.AppendLine(string.Format(template, "TextXoffset", TextXoffset));
            sb.AppendLine(string.Format(template, "CharacterSpace", CharacterSpace));
            sb.AppendLine(string.Format(template, "BarcodeInverse", BarcodeInverse));
            // Written as the ARGB integer so the optional LineColor element can be rebuilt with
            // Color.FromArgb.
            sb.AppendLine(string.Format(template, "LineColor", LineColor.ToArgb()));
            sb.AppendLine(string.Format(template, "XCenter", XCenter));
            sb.AppendLine(string.Format(template, "CenterPoint", XmlValueConverter.PointFToString(CenterPoint)));
            sb.AppendLine(string.Format("</{0}>", TypeName));
            return sb.ToString();
        }
        #endregion
    }
}
