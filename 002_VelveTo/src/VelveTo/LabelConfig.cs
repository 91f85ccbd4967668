/*
 * Holds one label layout: page and label size, grid, margins, spacing, printer choice, shape,
 * hole, reference lines, data source and serial counters. The parameterless constructor sets
 * defaults. The XmlNode constructor runs it first, then overwrites the fields from a
 * LabelConfigure element of the form GetXml writes. Setting PrinterName pushes the name to
 * PrintComponent and, while that printer is online, pulls its DPI into PrinterDPI. MinBarWidthList
 * builds a 50-entry bar-width table from PrinterDPI and BarcodeZoom and caches it per DPI; setting
 * BarcodeZoom drops the cached table for the current DPI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Printing;

using VelveTo;
using VelveTo.DataSource;
using VelveTo.DrawItems;

using App.DataConversion;
using AppSettings;
using Configuration;
using Geometry;
using ResourceHelpers;
using System.Management;

namespace VelveTo
{        
    /// <summary>
    /// The class is marked serializable, but its two bar-width dictionaries are not. After runtime
    /// deserialization those fields hold no value until rebuilt, which is why MinBarWidthList and
    /// the BarcodeZoom setter test the cache for null before using it.
    /// </summary>
    [Serializable()]
    public class LabelConfig : ConfigurableBase 
    {   
        
        /// <summary>
        /// GetXml writes this image as base64, but the XmlNode constructor does not read it back,
        /// so a loaded configuration starts with the null preview set by the parameterless
        /// constructor.
        /// </summary>
        private Image _previewImage;
        /// <summary>
        /// Filled only by the XmlNode constructor. GetXml does not write this field; it writes a
        /// fixed version number.
        /// </summary>
        private int _VersionNo;

        private bool _IsCustomerPaperSize;
        private string _PaperName;
        /// <summary>
        /// Each size here and each UnitTypeEntity below pairs a value run through
        /// UnitConverter.ConvertToUnits with the raw input it came from.
        /// </summary>
        private UnitTypeEntity<SizeF> _PageSize;

        private bool _IsCustomerLabelSize;
        private UnitTypeEntity<SizeF> _LabelSize;
        private int _LabelRows;
        private int _LabelColumns;
        private UnitTypeEntity<float> _LeftMargin;
        private UnitTypeEntity<float> _RightMargin;
        private UnitTypeEntity<float> _TopMargin;
        private UnitTypeEntity<float> _BottomMargin;
        private bool _IsCustomerSpace;
        private UnitTypeEntity<float> _HorizontalSpace;
        private UnitTypeEntity<float> _VerticalSpace;

        private bool _IsRoate180;
        /// <summary>
        /// Starts as an empty string rather than null because the PrinterName setter calls Equals
        /// on this field before assigning it.
        /// </summary>
        private string _PrinterName = String.Empty;
        /// <summary>
        /// Besides giving the printer resolution, this is the divisor in InitMinBar and the cache
        /// key for _MinBarWidthListTemp.
        /// </summary>
        private int _PrinterDPI;
        private bool _PrintByScript;
        private int _PrintCopys;

        private StartPosition _PrintStartLabelPosition;
        private PrintOrder _LabelSequence;
        private ShapeStyle _labelStyle;
        private UnitTypeEntity<float> _rectangleRadius;
        private bool _isLandScape;

        /// <summary>
        /// The parameterless constructor links this list back to its owner through
        /// LabelConfigInstance. The DrawItems setter does not set that link, so a list assigned
        /// later keeps whatever owner it already had.
        /// </summary>
        private DrawItemList _DrawItem;

        private bool _HasHole;
        private UnitTypeEntity<float> _HoleDiameter;
        private bool _IsPrintLaberBorders;

        private DataSourceConfig _DataSourceConfigure;

        private int _BarcodeSeq;
        private int _TextSeq; 
        private int _ImageSeq;

        /// <summary>
        /// Keyed by string; the XmlNode constructor rebuilds it with ParseSerialNoDictionary and
        /// GetXml writes it with SerialNoDictionaryToXml.
        /// </summary>
        private Dictionary<String, SerialNoEntity> _SerialNos;

        private Image _BackgroundImage;
        private bool _BackgroundImageAutoFit;

        /// <summary>
        /// Defaults to 1, so an XML file without a BarcodeZoom element loads with unscaled bar
        /// widths.
        /// </summary>
        private decimal _BarcodeZoom =1;

        /// <summary>
        /// Holds the table most recently built by the MinBarWidthList getter. That same dictionary
        /// instance is also stored in the cache, so changing one changes the other.
        /// </summary>
        [NonSerialized()] private Dictionary<int,string> _MinBarWidthList = new Dictionary<int,string>();
        /// <summary>
        /// Maps a printer DPI to its bar-width table, so that switching PrinterDPI back and forth
        /// reuses tables already built instead of recomputing them.
        /// </summary>
        [NonSerialized()] private Dictionary<int, Dictionary<int, string>> _MinBarWidthListTemp = new Dictionary<int, Dictionary<int, string>>();

        private bool _LabelInvert;
        /// <summary>
        /// The five reference-line fields stay null unless the XmlNode constructor finds their
        /// optional elements or a caller sets them. GetXml reads ValueToString on each of them.
        /// </summary>
        private UnitTypeEntity<float> _RefLineLeft;
        private UnitTypeEntity<float> _RefLineRight;
        private UnitTypeEntity<float> _RefLineTop;
        private UnitTypeEntity<float> _RefLineBottom;
        private UnitTypeEntity<float> _RefLineWidth;

        [NonSerialized]
        public bool NeedChangeMinBar = true;

        /// <summary>
        /// Sets defaults only. The margins, the spacing, RectangleRadius, HoleDiameter and the
        /// reference lines are left null here and must be assigned before GetXml runs.
        /// </summary>
        public LabelConfig()
            : base()
        {

            LabelStyle = ShapeStyle.Rectangle;

            this.HasHole = false;
            // The label and the page both start at 80 by 60 raw units, each side also converted
            // with ConvertToUnits.
            this.LabelSize = new UnitTypeEntity<SizeF>(new SizeF(UnitConverter.ConvertToUnits(80f), UnitConverter.ConvertToUnits(60f)), new SizeF(80f, 60f));
            this.PageSize = new UnitTypeEntity<SizeF>(new SizeF(UnitConverter.ConvertToUnits(80f), UnitConverter.ConvertToUnits(60f)), new SizeF(80f, 60f));
            this.PaperName = string.Empty;

            this.LabelColumns = 1;
            this.LabelRows = 1;

            this.PrintStartLabelPosition = StartPosition.LeftTop;
            this.LabelSequence = PrintOrder.Horzontal;
            this.LabelStyle = ShapeStyle.Rectangle;
            this.IsCustomerPaperSize = true;

            this.IsPrintLaberBorders = false;
            this.IsLandScape = false;

            this.PreviewImage = null;

            this.DataSourceConfigure = new DataSourceConfig();

            // 203 is only the starting value. The PrinterName assignment at the end of this
            // constructor replaces it when the settings printer name is new and that printer is
            // online.
            this.PrinterDPI = 203;

            this.PrintCopys = 1;

            this.DrawItems = new DrawItemList();
            // Gives the draw-item list a reference back to this configuration.
            this.DrawItems.LabelConfigInstance = this;

            this.TextSeq = 0;
            this.BarcodeSeq = 0;           
            this._MinBarWidthListTemp = new Dictionary<int, Dictionary<int, string>>();
            this.SerialNos = new Dictionary<string, SerialNoEntity>();
            // Runs last, so the printer DPI it may read overwrites the 203 set above. A null or
            // empty settings name leaves PrinterName as the empty string.
            this.PrinterName = SettingsManager.SettingsInstance.PrinterName;
            this.LabelInvert = false;
        }


        /// <summary>
        /// 读取XML文件构造实例
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        public LabelConfig(XmlNode e)
            : this()
        {
            // Each element from here down to SerialNos is required. SelectSingleNode returns null
            // for a missing child, and reading InnerText on null throws. The parsed version also
            // goes into SystemConfig.CurrentOpenFileVersion, which is visible beyond this object.
            SystemConfig.CurrentOpenFileVersion = this.VersionNo = int.Parse(e.SelectSingleNode("VersionNo").InnerText);
            this.IsCustomerPaperSize = bool.Parse(e.SelectSingleNode("IsCustomerPaperSize").InnerText);
            this.PaperName = e.SelectSingleNode("PaperName").InnerText;
            // Strings written by ValueToString in GetXml are parsed back with XmlValueConverter,
            // so those two formats must stay in step.
            this.PageSize = XmlValueConverter.ParseSizeFUnit(e.SelectSingleNode("PageSize").InnerText);
            this.IsCustomerLabelSize = bool.Parse(e.SelectSingleNode("IsCustomerLabelSize").InnerText);
            this.LabelSize = XmlValueConverter.ParseSizeFUnit(e.SelectSingleNode("LabelSize").InnerText);
            this.LabelRows = int.Parse(e.SelectSingleNode("LabelRows").InnerText);
            this.LabelColumns = int.Parse(e.SelectSingleNode("LabelColumns").InnerText);
            this.LeftMargin = XmlValueConverter.ParseFloatUnit(e.SelectSingleNode("LeftMargin").InnerText);
            this.RightMargin = XmlValueConverter.ParseFloatUnit(e.SelectSingleNode("RightMargin").InnerText);
            this.TopMargin = XmlValueConverter.ParseFloatUnit(e.SelectSingleNode("TopMargin").InnerText);
            this.BottomMargin = XmlValueConverter.ParseFloatUnit(e.SelectSingleNode("BottomMargin").InnerText);
            this.IsCustomerSpace = bool.Parse(e.SelectSingleNode("IsCustomerSpace").InnerText);
            this.HorizontalSpace = XmlValueConverter.ParseFloatUnit(e.SelectSingleNode("HorizontalSpace").InnerText);
            this.VerticalSpace = XmlValueConverter.ParseFloatUnit(e.SelectSingleNode("VerticalSpace").InnerText);
            this.IsRoate180 = bool.Parse(e.SelectSingleNode("IsRoate180").InnerText);
            // Read before PrinterDPI so that the DPI stored in the file wins over any DPI the
            // PrinterName setter fetched from the live printer.
            this.PrinterName = e.SelectSingleNode("PrinterName").InnerText;
            this.PrinterDPI = int.Parse(e.SelectSingleNode("PrinterDPI").InnerText);

            // Enum.Parse accepts the member names that GetXml writes, and also numeric strings. An
            // unknown name throws ArgumentException.
            this.PrintStartLabelPosition = (StartPosition)Enum.Parse(typeof(StartPosition), e.SelectSingleNode("PrintStartLabelPosition").InnerText);
            this.LabelSequence = (PrintOrder)Enum.Parse(typeof(PrintOrder), e.SelectSingleNode("LabelSequence").InnerText);
            this.LabelStyle = (ShapeStyle)Enum.Parse(typeof(ShapeStyle), e.SelectSingleNode("LabelStyle").InnerText);
            this.RectangleRadius = XmlValueConverter.ParseFloatUnit(e.SelectSingleNode("RectangleRadius").InnerText);
            this.IsLandScape = bool.Parse(e.SelectSingleNode("IsLandScape").InnerText);

            this.HasHole = bool.Parse(e.SelectSingleNode("HasHole").InnerText);
            this.HoleDiameter = XmlValueConverter.ParseFloatUnit(e.SelectSingleNode("HoleDiameter").InnerText);
            this.IsPrintLaberBorders = bool.Parse(e.SelectSingleNode("IsPrintLaberBorders").InnerText);

            // ImageSeq, PrintCopys, PrintByScript and the background image are not read here; they
            // keep their constructor defaults or stay unset.
            this.BarcodeSeq = int.Parse(e.SelectSingleNode("BarcodeSeq").InnerText);
            this.TextSeq = int.Parse(e.SelectSingleNode("TextSeq").InnerText);

            // DataSourceConfigure and SerialNos are parsed from the child node itself, not from
            // its InnerText. GetXml nests them as child markup.
            this.DataSourceConfigure = XmlValueConverter.ParseDataSourceConfig(e.SelectSingleNode("DataSourceConfigure"));

            this.SerialNos = XmlValueConverter.ParseSerialNoDictionary(e.SelectSingleNode("SerialNos"));

            // This element and the ones after it are optional, so older files without them still
            // load; a missing element keeps the constructor default.
            if (e.SelectSingleNode("BarcodeZoom") != null)
            {
                // decimal.Parse uses the current culture, and so does the string.Format that
                // GetXml uses to write this value.
                this.BarcodeZoom = decimal.Parse(e.SelectSingleNode("BarcodeZoom").InnerText);
            }

            if (e.SelectSingleNode("LabelInvert") != null)
            {
                this.LabelInvert = bool.Parse(e.SelectSingleNode("LabelInvert").InnerText);
            }
            // If this element is absent, RefLineLeft stays null, and a later GetXml call would
            // read ValueToString on null. The same holds for the other four reference lines.
            if (e.SelectSingleNode("RefLineLeft") != null)
            {
                this.RefLineLeft = XmlValueConverter.ParseFloatUnit(e.SelectSingleNode("RefLineLeft").InnerText);
            }

            if (e.SelectSingleNode("RefLineRight") != null)
            {
                this.RefLineRight = XmlValueConverter.ParseFloatUnit(e.SelectSingleNode("RefLineRight").InnerText);
            }
            if (e.SelectSingleNode("RefLineTop") != null)
            {
                this.RefLineTop = XmlValueConverter.ParseFloatUnit(e.SelectSingleNode("RefLineTop").InnerText);
            }
            if (e.SelectSingleNode("RefLineBottom") != null)
            {
                this.RefLineBottom = XmlValueConverter.ParseFloatUnit(e.SelectSingleNode("RefLineBottom").InnerText);
            }
            if (e.SelectSingleNode("RefLineWidth") != null)
            {
                this.RefLineWidth = XmlValueConverter.ParseFloatUnit(e.SelectSingleNode("RefLineWidth").InnerText);
            }


        
        }


        #region 属性

        public Image PreviewImage
        {
            get { return _previewImage; }
            set { _previewImage = value; }
        }


        public int VersionNo
        {
            get { return _VersionNo; }
            set { _VersionNo = value; }
        }



        /// <summary>
        /// 是否使用自定义纸张大小
        /// 还是纸张列表中预先定义好的大小
        /// </summary>
        public bool IsCustomerPaperSize
        {
            get { return _IsCustomerPaperSize; }
            set { _IsCustomerPaperSize = value; }
        }

        /// <summary>
        /// 纸张名称
        /// </summary>
        public string PaperName
        {
            get { return _PaperName; }
            set { _PaperName = value; }
        }

        /// <summary>
        /// 纸张大小
        /// </summary>
        public UnitTypeEntity<SizeF> PageSize
        {
            get { return _PageSize; }
            set { _PageSize = value; }
        }

        /// <summary>
        /// 是否使用自定义标签大小
        /// 还是标签图纸中预先定义好的大小
        /// </summary>
        public bool IsCustomerLabelSize
        {
            get { return _IsCustomerLabelSize; }
            set { _IsCustomerLabelSize = value; }
        }

        /// <summary>
        /// 标签大小
        /// </summary>
        public UnitTypeEntity<SizeF> LabelSize
        {
            get { return _LabelSize; }
            set { _LabelSize = value; }
        }
        /// <summary>
        /// 标签行数
        /// </summary>
        public int LabelRows
        {
            get { return _LabelRows; }
            set { _LabelRows = value; }
        }

        /// <summary>
        /// 标签列数
        /// </summary>
        public int LabelColumns
        {
            get { return _LabelColumns; }
            set { _LabelColumns = value; }
        }

        /// <summary>
        /// 左间距
        /// </summary>
        public UnitTypeEntity<float> LeftMargin
        {
            get { return _LeftMargin; }
            set { _LeftMargin = value; }
        }

        /// <summary>
        /// 右间距
        /// </summary>
        public UnitTypeEntity<float> RightMargin
        {
            get { return _RightMargin; }
            set { _RightMargin = value; }
        }

        /// <summary>
        /// 上间距
        /// </summary>
        public UnitTypeEntity<float> TopMargin
        {
            get { return _TopMargin; }
            set { _TopMargin = value; }
        }

        /// <summary>
        /// 下间距
        /// </summary>
        public UnitTypeEntity<float> BottomMargin
        {
            get { return _BottomMargin; }
            set { _BottomMargin = value; }
        }

        /// <summary>
        /// 左右间距不相同
        /// true表示不同
        /// false表示相同
        /// </summary>
        public bool IsCustomerSpace
        {
            get { return _IsCustomerSpace; }
            set { _IsCustomerSpace = value; }
        }

        /// <summary>
        /// 标签横向间距
        /// </summary>
        public UnitTypeEntity<float> HorizontalSpace
        {
            get { return _HorizontalSpace; }
            set { _HorizontalSpace = value; }
        }

        /// <summary>
        /// 标签纵向间距
        /// </summary>
        public UnitTypeEntity<float> VerticalSpace
        {
            get { return _VerticalSpace; }
            set { _VerticalSpace = value; }
        }

        /// <summary>
        /// 标签纸张旋转180度
        /// </summary>
        public bool IsRoate180
        {
            get { return _IsRoate180; }
            set { _IsRoate180 = value; }
        }

        /// <summary>
        /// 当前选择的打印机名称
        /// </summary>
        public String PrinterName
        {
            get { return _PrinterName; }
            set
            {
                // An unchanged, null or empty name is ignored, so the last valid printer name
                // stays in place.
                if (!_PrinterName.Equals(value) && !string.IsNullOrEmpty(value))
                {
                    _PrinterName = value;
                    // Pushes the new name into PrintComponent so that the IsOffLine and PrintDpi
                    // reads below refer to this printer.
                    PrintComponent.PrinterName = value;
                    // When the printer reports offline, PrinterDPI keeps its previous value.
                    if (!PrintComponent.IsOffLine) { this.PrinterDPI = PrintComponent.PrintDpi; }
                }
            }
        }


        /// <summary>
        /// 当前选择的打印机DPI
        /// </summary>
        public int PrinterDPI
        {
            get { return _PrinterDPI; }
            set { _PrinterDPI = value; }
        }

        /// <summary>
        /// 客户端是否通过脚本进行打印
        /// </summary>
        public bool PrintByScript
        {
            get
            {
                return this._PrintByScript;
            }
            set
            {
                this._PrintByScript = value;
            }
        }

        /// <summary>
        /// 打印份数
        /// </summary>
        public int PrintCopys
        {
            get { return _PrintCopys; }
            set { _PrintCopys = value; }
        }

        /// <summary>
        /// 打印起始标签的位置
        /// </summary>
        public StartPosition PrintStartLabelPosition
        {
            get { return _PrintStartLabelPosition; }
            set { _PrintStartLabelPosition = value; }
        }

        /// <summary>
        /// 打印时的标签排列方式
        /// </summary>
        public PrintOrder LabelSequence
        {
            get { return _LabelSequence; }
            set { _LabelSequence = value; }
        }

        /// <summary>
        /// 图式的样式
        /// </summary>
        public ShapeStyle LabelStyle
        {
            get { return _labelStyle; }
            set { _labelStyle = value; }
        }


        /// <summary>
        /// 矩形圆角半径
        /// </summary>
        public UnitTypeEntity<float> RectangleRadius
        {
            get { return _rectangleRadius; }
            set { _rectangleRadius = value; }
        }

        /// <summary>
        /// 标签是否旋转90度
        /// 即打印的方向是横向还是纵向
        /// </summary>
        public bool IsLandScape
        {
            get { return _isLandScape; }
            set { _isLandScape = value; }
        }


        /// <summary>
        /// 标签上需要打印的元素
        /// </summary>
        public DrawItemList DrawItems
        {
            get { return _DrawItem; }
            set { _DrawItem = value; }
        }


        /// <summary>
        /// 标签是否有孔
        /// </summary>
        public bool HasHole
        {
            get { return _HasHole; }
            set { _HasHole = value; }
        }

        /// <summary>
        /// 标签孔径大小
        /// </summary>
        public UnitTypeEntity<float> HoleDiameter
        {
            get { return _HoleDiameter; }
            set { _HoleDiameter = value; }
        }


        /// <summary>
        /// 是否打印标签边框
        /// </summary>
        public bool IsPrintLaberBorders
        {
            get { return _IsPrintLaberBorders; }
            set { _IsPrintLaberBorders = value; }
        }

        /// <summary>
        /// 数据源配置
        /// </summary>
        public DataSourceConfig DataSourceConfigure
        {
            get { return _DataSourceConfigure; }
            set { _DataSourceConfigure = value; }
        }

        /// <summary>
        /// 条码自增个数
        /// </summary>
        public int BarcodeSeq
        {
            get { return _BarcodeSeq; }
            set { _BarcodeSeq = value; }
        }

        /// <summary>
        /// 文本自增个数
        /// </summary>
        public int TextSeq
        {
            get { return _TextSeq; }
            set { _TextSeq = value; }
        }

        /// <summary>
        /// 图像自增个数
        /// </summary>
        public int ImageSeq
        {
            get { return _ImageSeq; }
            set { _ImageSeq = value; }
        }

        /// <summary>
        /// 指定自增变量控制信息
        /// </summary>
        public Dictionary<String, SerialNoEntity> SerialNos
        {
            get { return _SerialNos; }
            set { _SerialNos = value; }
        }


        public Image BackgroundImage
        {
            get { return _BackgroundImage; }
            set { _BackgroundImage = value; }
        }

        public bool BackgroundImageAutoFit
        {
            get { return this._BackgroundImageAutoFit; }
            set { this._BackgroundImageAutoFit = value; }
        }

        public decimal BarcodeZoom
        {
            get
            {
                return this._BarcodeZoom;
            }
            set
            {
                this._BarcodeZoom = value;
                // Only the table cached under the current PrinterDPI is removed, so the next
                // MinBarWidthList read rebuilds it with the new zoom. Tables cached under other
                // DPI values keep the zoom they were built with.
                if (this._MinBarWidthListTemp != null && this._MinBarWidthListTemp.ContainsKey(this.PrinterDPI))
                {
                    this._MinBarWidthListTemp.Remove(this.PrinterDPI);
                }
            }
        }

        /// <summary>
        /// 设置是否反转打印
        /// </summary>
        public bool LabelInvert
        {
            get
            {
                return this._LabelInvert;
            }
            set
            {
                this._LabelInvert = value;
            }
        }

        /// <summary>
        /// 设置封签标线的位置-左
        /// </summary>
        public UnitTypeEntity<float> RefLineLeft
        {
            get
            {
                return _RefLineLeft;
            }
            set
            {
                _RefLineLeft = value;
            }
        }

        /// <summary>
        /// 设置封签标线的位置-右
        /// </summary>
        public UnitTypeEntity<float> RefLineRight
        {
            get
            {
                return _RefLineRight;
            }
            set
            {
                _RefLineRight = value;
            }
        }

        /// <summary>
        /// 设置封签标线的位置-顶部
        /// </summary>
        public UnitTypeEntity<float> RefLineTop
        {
            get
            {
                return _RefLineTop;
            }
            set
            {
                _RefLineTop = value;
            }
        }

        public UnitTypeEntity<float> RefLineBottom
        {
            get
            {
                return _RefLineBottom;
            }
            set
            {
                _RefLineBottom = value;
            }
        }
        /// <summary>
        /// 设置封签标线的位置-宽度
        /// </summary>
        public UnitTypeEntity<float> RefLineWidth
        {
            get
            {
                return _RefLineWidth;
            }
            set
            {
                _RefLineWidth = value;
            }
        }

        /// <summary>
        /// Returns the cached table for the current PrinterDPI. Otherwise it builds a fresh one
        /// with InitMinBar(1), caches it under that DPI and returns it. For example, after
        /// PrinterDPI changes from 203 to 300, the first read builds and caches the 300 table;
        /// switching back to 203 then returns the table cached earlier.
        /// </summary>
        public Dictionary<int, string> MinBarWidthList
        {
            get {

                if (this._MinBarWidthListTemp != null && this._MinBarWidthListTemp.ContainsKey(this.PrinterDPI))
                {
                    return this._MinBarWidthListTemp[this.PrinterDPI];
                }
                else
                {
                    this._MinBarWidthList = new Dictionary<int,string>();
                    InitMinBar(1);

                    // Covers the case where the cache field has no value, as after
                    // deserialization.
                    if (this._MinBarWidthListTemp == null)
                    {
                        this._MinBarWidthListTemp = new Dictionary<int, Dictionary<int, string>>();
                    }
                    // Reached only when the key is absent, so Add cannot meet a duplicate DPI
                    // here.
                    this._MinBarWidthListTemp.Add(this.PrinterDPI, this._MinBarWidthList);

                    return this._MinBarWidthList;
                }

            }           
            
        }

        #endregion

        #region 方法




        /// <summary>
        /// 设置纸张大小
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <remarks></remarks>
        public void SetPageSize(float width, float height)
        {
            // The raw width and height are kept alongside their ConvertToUnits versions, as the
            // constructor does for the default 80 by 60 size.
            this.PageSize = new UnitTypeEntity<SizeF>(new SizeF(UnitConverter.ConvertToUnits(width), UnitConverter.ConvertToUnits(height)), new SizeF(width, height));
        }


        /// <summary>
        /// 设置纸张的间隔
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="right"></param>
        /// <param name="bottom"></param>
        /// <remarks></remarks>
        public void SetMargin(float left, float top, float right, float bottom)
        {
            // A negative argument leaves that side unchanged. For example, SetMargin(2, -1, 2, -1)
            // sets only the left and right margins, while zero is accepted and stored.
            if (left >= 0) {
                this.LeftMargin = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(left), left);
            }

            if (top >= 0) {
                this.TopMargin = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(top), top);
            }

            if (right >= 0) {
                this.RightMargin = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(right), right);
            }

            if (bottom >= 0) {
                this.BottomMargin = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(bottom), bottom);
            }
        }

        /// <summary>
        /// Adds one entry per call and recurses until the table holds 50, giving keys 0 to 49 for e
        /// from 1 to 50. It appends to whatever _MinBarWidthList already holds, so the getter hands
        /// it an empty dictionary first.
        /// </summary>
        private void InitMinBar(int e)
        {
            if (this._MinBarWidthList.Count < 50)
            {
                // The value is e printer dots expressed in thousandths of an inch at PrinterDPI,
                // times BarcodeZoom, rounded to two places and stored as text in the current
                // culture. At 203 DPI and zoom 1, key 0 gives 1000 / 203 = 4.926, rounded to 4.93.
                // Key 1 gives 2000 / 203 = 9.852, rounded to 9.85. A PrinterDPI of zero throws
                // DivideByZeroException in this decimal division.
                this._MinBarWidthList.Add(e - 1, Math.Round((decimal)1000 *(decimal)e  / (decimal)PrinterDPI * this.BarcodeZoom, 2).ToString());
                e = e + 1;
                InitMinBar(e);
            }
        }

        /// <summary>
        /// 取得XML格式字符串
        /// </summary>
        /// <returns>XML格式字符串</returns>
        /// <remarks></remarks>
        public string GetXml()
        {
            // Every element is built from this template. Values are inserted as text, and only
            // PaperName and PrinterName first pass through ResourceLoader.CleanText.
            string _strTempXml = "<{0}>{1}</{0}>";
            StringBuilder _strBuilderXml = new StringBuilder();
            // The element names written below must match the child names the XmlNode constructor
            // selects, which expects to be given this LabelConfigure element.
            _strBuilderXml.AppendLine("<LabelConfigure>");

            // The written version is always 9, whatever VersionNo holds, and it shares a line with
            // PreviewImage. Whitespace between elements does not matter to the node-based reader.
            _strBuilderXml.AppendFormat(_strTempXml, "VersionNo", 9);
            _strBuilderXml.AppendLine(string.Format(_strTempXml, "PreviewImage", XmlValueConverter.ImageToBase64(this.PreviewImage)));
            _strBuilderXml.AppendLine();


            _strBuilderXml.AppendFormat(_strTempXml, "IsCustomerPaperSize", this.IsCustomerPaperSize);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "PaperName", ResourceLoader.CleanText(this.PaperName));
            _strBuilderXml.AppendLine();
            // ValueToString is read on each UnitTypeEntity property, so every one of them must be
            // non-null by this point.
            _strBuilderXml.AppendFormat(_strTempXml, "PageSize", this.PageSize.ValueToString);
            _strBuilderXml.AppendLine();

            _strBuilderXml.AppendFormat(_strTempXml, "IsCustomerLabelSize", this.IsCustomerLabelSize);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "LabelSize", this.LabelSize.ValueToString);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "LabelRows", this.LabelRows);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "LabelColumns", this.LabelColumns);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "LeftMargin", this.LeftMargin.ValueToString);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "RightMargin", this.RightMargin.ValueToString);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "TopMargin", this.TopMargin.ValueToString);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "BottomMargin", this.BottomMargin.ValueToString);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "IsCustomerSpace", this.IsCustomerSpace);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "HorizontalSpace", this.HorizontalSpace.ValueToString);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "VerticalSpace", this.VerticalSpace.ValueToString);
            _strBuilderXml.AppendLine();
            // Booleans format as True or False, which bool.Parse in the constructor accepts.
            _strBuilderXml.AppendFormat(_strTempXml, "IsRoate180", this.IsRoate180);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "PrinterName", ResourceLoader.CleanText(this.PrinterName));
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "PrinterDPI", this.PrinterDPI);
            _strBuilderXml.AppendLine();
            // Enums format as their member names, which Enum.Parse in the constructor reads back.
            _strBuilderXml.AppendFormat(_strTempXml, "PrintStartLabelPosition", this.PrintStartLabelPosition);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "LabelSequence", this.LabelSequence);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "LabelStyle", this.LabelStyle);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "RectangleRadius", this.RectangleRadius.ValueToString);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "IsLandScape", this.IsLandScape);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "HasHole", this.HasHole);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "HoleDiameter", this.HoleDiameter.ValueToString);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "IsPrintLaberBorders", this.IsPrintLaberBorders);
            _strBuilderXml.AppendLine();

            // ImageSeq is not written alongside BarcodeSeq and TextSeq, matching the constructor,
            // which does not read it either.
            _strBuilderXml.AppendFormat(_strTempXml, "BarcodeSeq", this.BarcodeSeq);
            _strBuilderXml.AppendLine();
            _strBuilderXml.AppendFormat(_strTempXml, "TextSeq", this.TextSeq);
            _strBuilderXml.AppendLine();

            // Inserts the data source's own XML as child markup inside this element. That is why
            // the constructor passes the node, not its text, to ParseDataSourceConfig.
            _strBuilderXml.AppendLine(string.Format(_strTempXml, "DataSourceConfigure", this.DataSourceConfigure.GetXml()));
            _strBuilderXml.AppendLine(string.Format(_strTempXml, "SerialNos", XmlValueConverter.SerialNoDictionaryToXml(this.SerialNos)));

            // These last elements are the ones the constructor treats as optional. They are
            // written with AppendLine(string.Format), which gives the same element-per-line output
            // as AppendFormat followed by AppendLine.
            _strBuilderXml.AppendLine(string.Format(_strTempXml, "BarcodeZoom", this.BarcodeZoom));
            _strBuilderXml.AppendLine(string.Format(_strTempXml, "LabelInvert", this.LabelInvert));
            _strBuilderXml.AppendLine(string.Format(_strTempXml, "RefLineLeft", this.RefLineLeft.ValueToString));
            _strBuilderXml.AppendLine(string.Format(_strTempXml, "RefLineRight", this.RefLineRight.ValueToString));
            _strBuilderXml.AppendLine(string.Format(_strTempXml, "RefLineTop", this.RefLineTop.ValueToString));
            _strBuilderXml.AppendLine(string.Format(_strTempXml, "RefLineBottom", this.RefLineBottom.ValueToString));
            _strBuilderXml.AppendLine(string.Format(_strTempXml, "RefLineWidth", this.RefLineWidth.ValueToString));

            _strBuilderXml.AppendLine("</LabelConfigure>");
            return _strBuilderXml.ToString();
        }

        #endregion

    }
}
