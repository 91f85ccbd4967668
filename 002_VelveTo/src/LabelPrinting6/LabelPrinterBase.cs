/*
 * Serves as the abstract base for label printer drivers, turning a label layout's draw items and a
 * bound data row into output for a spooled printer job. A caller gets a driver through Create,
 * sets the printer, data and layout properties, and calls PreparePrint. Derived code opens the job
 * with OpenPrinter, sends bytes with Print and closes it with AbortPrintJob, and all three share
 * printerHandle. LayoutLabel turns a label cell's row and column into a dot origin taken from
 * LabelConfig, then renders each item, mostly as bitmaps sized at LabelConfig.PrinterDPI, and
 * passes them to the abstract DrawBitmap and DrawBarcode that each driver implements. The pointX,
 * pointY and rowIndex fields carry the current cell origin and data row between these steps.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;

using VelveTo;
using VelveTo.BarCode;
using VelveTo.DrawItems;

namespace LabelPrinting6
{
    /// <summary>
    /// 打印模块的父类，仅供内部继承用
    /// </summary>
    abstract class LabelPrinterBase
    {
        #region 字段

        private string printerName = string.Empty;
        /// <summary>
        /// Starts as an empty table, so DataSource is not null before a caller assigns one;
        /// LayoutLabel binds items to LabelItems.DataSource, not to this table.
        /// </summary>
        private DataTable dataSource = new DataTable();
        /// <summary>
        /// Copys, LabelCount, LabelPages, StartNum and EndNum are only stored and returned by this
        /// class; nothing here reads them.
        /// </summary>
        private int copys = 1;
        private int labelCount = 0;
        private int labelPages = 0;
        private DrawItemList labelItems = new DrawItemList();
        private int startNum = -1;
        private int endNum = -1;
        /// <summary>
        /// Read only through PrinterPoint, never by the bitmap code, which uses
        /// LabelConfig.PrinterDPI instead; the default 300 gives (300 / 100) * 4 = 12 as the factor
        /// per millimetre in ToDeviceUnits.
        /// </summary>
        private int dpi = 300;
        /// <summary>
        /// Supplies the label size, margins, spacing and PrinterDPI that LayoutLabel and the
        /// drawing methods read on every call, so a replacement takes effect at the next layout.
        /// </summary>
        private LabelConfig labelConfig = new LabelConfig();
        /// <summary>
        /// Written by OpenPrinter through ref and then used by Print and AbortPrintJob; it is only
        /// meaningful between a successful OpenPrinter and the following AbortPrintJob.
        /// </summary>
        private IntPtr printerHandle;
        #endregion

        #region 分部方法

        /// <summary>
        /// 根据名称获取对应的打印模块
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static LabelPrinterBase Create(string name) {
            // The factory decides which derived driver matches the name; this method only provides
            // the static entry point.
            return PrinterDrivers.PrinterDriverFactory.ResolvePrinterDriver(name);
        }

        #endregion

        #region 对外事件

        /// <summary>
        /// 标签内容绘制完成后的事件
        /// </summary>
        private event EventHandler pageFinished;

        /// <summary>
        /// 关闭打印端口后的事件
        /// </summary>
        private event EventHandler printFailed;

        /// <summary>
        /// The two events are private, so subscribers attach and detach only through these Add and
        /// Remove methods; removing a handler that was never added leaves the invocation list
        /// unchanged.
        /// </summary>
        public void AddPageFinished(EventHandler handler)
        {
            pageFinished += handler;
        }

        public void RemovePageFinished(EventHandler handler)
        {
            pageFinished -= handler;
        }

        /// <summary>
        /// printFailed is raised every time AbortPrintJob runs, whether that happens from Print's
        /// exception path or from a direct call by a derived driver.
        /// </summary>
        public void AddPrintFailed(EventHandler handler)
        {
            printFailed += handler;
        }

        public void RemovePrintFailed(EventHandler handler)
        {
            printFailed -= handler;
        }

        #endregion

        #region 内部属性

        #region 公共属性

        /// <summary>
        /// 页面数量
        /// </summary>
        public int LabelPages
        {
            get { return labelPages; }
            set { labelPages = value; }
        }

        /// <summary>
        /// 标签属性
        /// </summary>
        public LabelConfig LabelConfig
        {
            get { return labelConfig; }
            set { labelConfig = value; }
        }

        /// <summary>
        /// 打印机的尺寸单位
        /// </summary>
        protected int PrinterPoint { get { return (dpi / 100) * 4; } }

        /// <summary>
        /// DPI
        /// </summary>
        public int Dpi
        {
            // Changing Dpi changes PrinterPoint, which is (dpi / 100) * 4 in integer arithmetic:
            // 300 gives 12, while 203 gives 2 * 4 = 8 and 250 also gives 8. Bitmap resolutions use
            // LabelConfig.PrinterDPI and do not follow this value.
            get { return dpi; }
            set { dpi = value; }
        }

        /// <summary>
        /// 打印机名
        /// </summary>
        public string PrinterName
        {
            get { return printerName; }
            set { printerName = value; }
        }
        
        /// <summary>
        /// DataTable型的数据源
        /// </summary>
        public DataTable DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }
        
        /// <summary>
        /// 打印项目
        /// </summary>
        public DrawItemList LabelItems
        {
            get { return labelItems; }
            set { labelItems = value; }
        }

        /// <summary>
        /// 打印的份数
        /// </summary>
        public int Copys
        {
            get { return copys; }
            set { copys = value; }
        }


        /// <summary>
        /// 打印的数量
        /// </summary>
        public int LabelCount
        {
            get { return labelCount; }
            set { labelCount = value; }
        }


        /// <summary>
        /// 打印开始的数据
        /// </summary>
        public int StartNum
        {
            get { return startNum; }
            set { startNum = value; }
        }

        /// <summary>
        /// 结束的序号
        /// </summary>
        public int EndNum
        {
            get { return endNum; }
            set { endNum = value; }
        }
        #endregion

        #endregion

        #region 抽象方法
        /// <summary>
        /// 根据数据进一步转换字体
        /// </summary>
        /// <param name="font"></param>
        /// <returns></returns>
        public virtual PrintFont ResolveFont(PrintFont font) {
            // The base ignores the requested font and returns a new default PrintFont; a driver
            // that maps fonts overrides this.
            return new PrintFont();
        }

        /// <summary>
        /// 页面完成
        /// </summary>
        protected void OnPageFinished()
        {
            // Handlers receive a null sender and null event args, so the arguments alone cannot
            // tell them which driver or cell raised the event.
            if (pageFinished != null)
            {
                pageFinished(null, null);
            }
            
        }
        
        /// <summary>
        /// 初始化
        /// </summary>
        public virtual void Initialize()
        { }
        /// <summary>
        /// 打印前
        /// </summary>
        protected virtual void OnBeforePrint()
        { }


        #endregion

        #region 公共方法

        protected void OpenPrinter()
        {
            // The doc info is built before the printer is opened; StartDocPrinter later receives
            // it by reference at level 1 with the strings "RAW" and "Label Printer".
            Interop.TextBuffers.DocInfo docInfo = new Interop.TextBuffers.DocInfo();
            docInfo.TertiaryPath = "RAW";
            docInfo.PrimaryPath = "Label Printer";
            // On success the native call stores the opened handle in the printerHandle field
            // through ref; a zero return means failure.
            long xPrinterHandle = RawPrinting.RawPrinterHelper.OpenPrinter(PrinterName, ref printerHandle, 0);
            // The last Win32 error is read straight after each native call, because any later call
            // can overwrite it; the same pattern repeats after StartDocPrinter and
            // StartPagePrinter.
            int ret = Marshal.GetLastWin32Error();
            if (xPrinterHandle == 0)
            {
                throw new System.ComponentModel.Win32Exception(ret);
            }
            long xStartDocPrinter = RawPrinting.RawPrinterHelper.StartDocPrinter(printerHandle, 1, ref docInfo);
            ret = Marshal.GetLastWin32Error();
            if (xStartDocPrinter == 0)
            {
                // Each failure path undoes only what already succeeded, in reverse order. A failed
                // document start closes the printer, and a failed page start ends the document and
                // then closes the printer, before the saved error code is thrown as a
                // Win32Exception.
                RawPrinting.RawPrinterHelper.ClosePrinter(printerHandle);
                throw new System.ComponentModel.Win32Exception(ret);
            }
            long xStartPagePrinter = RawPrinting.RawPrinterHelper.StartPagePrinter(printerHandle);
            ret = Marshal.GetLastWin32Error();
            if (xStartPagePrinter == 0)
            {
                RawPrinting.RawPrinterHelper.EndDocPrinter(printerHandle);
                RawPrinting.RawPrinterHelper.ClosePrinter(printerHandle);
                throw new System.ComponentModel.Win32Exception(ret);
            }
        }

        /// <summary>
        /// 打印脚本
        /// </summary>
        /// <param name="scriptContent"></param>
        protected void Print(byte[] scriptContent)
        {
            // Precondition: OpenPrinter has succeeded, because the bytes go to the shared
            // printerHandle. A null array throws NullReferenceException here, before any job
            // cleanup runs.
            int length = scriptContent.Length;
            int nBytsWrite = 0;
            try
            {
                // The whole buffer goes to the printer in a single WritePrinter call with its full
                // length.
                RawPrinting.RawPrinterHelper.WritePrinter(printerHandle, scriptContent, length, ref nBytsWrite);
            }
            catch (Exception e)
            {
                // An exception closes the page, document and printer and raises printFailed, and
                // only then is rethrown to the caller.
                AbortPrintJob();
                throw e;
            }
        }

        /// <summary>
        /// 打印结束时后调用，关闭打印端口
        /// </summary>
        protected void AbortPrintJob()
        {
            // Closes in the reverse of OpenPrinter's order: page, then document, then printer. The
            // native results are not inspected, so the event below is raised even if one of these
            // calls fails.
            RawPrinting.RawPrinterHelper.EndPagePrinter(printerHandle);
            RawPrinting.RawPrinterHelper.EndDocPrinter(printerHandle);
            RawPrinting.RawPrinterHelper.ClosePrinter(printerHandle);

            if (printFailed != null)
            {
                printFailed(null, null);
            }
        }

        public void PreparePrint() {
            // PreparePrint is the public way to run the protected OnBeforePrint hook, which does
            // nothing in this base class.
            OnBeforePrint();
        }
        #endregion

        #region 辅助方法

        /// <summary>
        /// The Code 128 code set A, indexed by symbol value: 0-63 are the characters space to '_',
        /// 64-95 the control characters NUL to US, then the special symbols.
        /// </summary>
        public static readonly string[] LookupStrings = BuildCodeSetA();

        /// <summary>
        /// Fills slots 0 to 95 arithmetically and slots 96 to 106 from the names below, so the
        /// table has exactly 107 entries.
        /// </summary>
        private static string[] BuildCodeSetA()
        {
            string[] table = new string[107];
            for (int value = 0; value < 96; value++)
                table[value] = ((char)(value < 64 ? value + 32 : value - 64)).ToString();
            string[] specials = { "FNC3", "FNC2", "SHIFT", "CODEC", "CODEB", "FNC4", "FNC1", "STARTA", "STARTB", "STARTC", "STOP" };
            // The 11 names land at indexes 96 to 106 in array order, so index 96 holds FNC3 and
            // index 106 holds STOP.
            specials.CopyTo(table, 96);
            return table;
        }

        /// <summary>
        /// 获取2进制颜色深度字节位长度
        /// </summary>
        /// <param name="bits">颜色深度</param>
        /// <returns>颜色深度占用字节长度</returns>
        public int GetAlignedBitLength(int bits) {
            int result = 0;
            // Rounds bits up to the next multiple of 8: 13 gives 13 + 8 - 5 = 16, while 16 stays
            // 16 and 0 stays 0.
            if (bits % 8 != 0)
            {
                result = bits + 8 - bits % 8;
            }
            else
            {
                result = bits;
            }
            return result;
        }

        /// <summary>
        /// 计算旋转90度产生的横坐标偏移
        /// </summary>
        /// <param name="degree"></param>
        /// <param name="bounds"></param>
        /// <returns></returns>
        public int GetRotatedX(int degree, Rectangle bounds) {
            int offset = 0;
            // degree / 90 is integer division, so 0-89 picks case 0, 90-179 case 1, 180-269 case 2
            // and 270-359 case 3. A value of 360 or more, or -90 or less, matches no case and
            // returns 0.
            switch (degree / 90)
            {
                case 0:
                case 3:
                    offset = bounds.X;
                    break;
                // Cases 1 and 2 move to the right edge. For bounds (10, 20, 30, 40) at 90 degrees
                // the result is 10 + 30 = 40, while 0 and 270 degrees keep 10.
                case 1:
                    offset = bounds.X + bounds.Width;
                    break;
                case 2:
                    offset = bounds.X + bounds.Width;
                    break;
            }
            return offset;
        }

        /// <summary>
        ///  计算旋转90度产生的纵坐标偏移
        /// </summary>
        /// <param name="degree"></param>
        /// <param name="bounds"></param>
        /// <returns></returns>
        public int GetRotatedY(int degree, Rectangle bounds)
        {
            int offset = 0;
            // Uses the same quarter-turn index as GetRotatedX, but here cases 2 and 3 move to the
            // bottom edge. For bounds (10, 20, 30, 40), 180 and 270 degrees give 20 + 40 = 60 and
            // 0 or 90 give 20, so the pair is (40, 20) at 90, (40, 60) at 180 and (10, 60) at 270.
            switch (degree / 90)
            {
                case 0:
                case 1:
                    offset = bounds.Y;
                    break;
                case 2:
                    offset = bounds.Y + bounds.Height;
                    break;
                case 3:
                    offset = bounds.Y + bounds.Height;
                    break;
            }
            return offset;
        }

        /// <summary>
        /// 换算为打印机点数并取整
        /// </summary>
        /// <param name="mm"></param>
        /// <returns></returns>
        protected int ToDeviceUnits(float mm) {
            // Multiplies by the integer PrinterPoint and rounds, so with Dpi 300, 2.5 mm becomes
            // 30. Math.Round rounds halves to even by default, so a product of 2.5 becomes 2 and
            // 3.5 becomes 4.
            return (int)Math.Round(mm * PrinterPoint);
        }


        /// <summary>
        /// 坐标转换统一处理cell为400WPI时的值
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        protected int MmToDeviceUnits(float cell)
        {
            // The value passes through Geometry.UnitConverter.Normalize before it is scaled, so
            // item coordinates reach ToDeviceUnits only after that conversion.
            return ToDeviceUnits(Geometry.UnitConverter.Normalize(cell));
        }

        /// <summary>
        /// 计算格子在打印机的开始点
        /// </summary>
        /// <param name="inputX"></param>
        /// <param name="inputY"></param>
        protected virtual void LayoutLabel(int inputX, int inputY)
        {
            // inputX and inputY act as zero-based column and row: each step adds one label width
            // or height, and cell (0, 0) is offset only by the margins.
            float x = Convert.ToSingle((inputX * LabelConfig.LabelSize.MMVlaue.Width) + LabelConfig.LeftMargin.MMVlaue);
            float y = Convert.ToSingle((inputY * LabelConfig.LabelSize.MMVlaue.Height) + LabelConfig.TopMargin.MMVlaue);
            // Spacing is added once for each preceding cell; at index 0 the product would be zero
            // anyway, and a negative index gets no spacing. Example: label width 50, left margin
            // 2, horizontal space 3 and column 2 give 2 * 50 + 2 + 3 * 2 = 108.
            if (inputY > 0)
            {
                y += LabelConfig.VerticalSpace.MMVlaue * inputY;
            }
            if (inputX > 0)
            {
                x += LabelConfig.HorizontalSpace.MMVlaue * inputX;
            }
            // The origin is stored in pointX and pointY rather than passed to the draw calls; with
            // Dpi 300 the 108 above becomes 108 * 12 = 1296.
            pointX = (int)Math.Round(x * PrinterPoint, 0);
            pointY = (int)Math.Round(y * PrinterPoint, 0);

            // Items are drawn in list order, and OnPageFinished fires once after the last one.
            // Data-bound kinds are cloned and the clone gets the list's DataSource and the current
            // rowIndex, so changes made while drawing, such as DrawBarcodeImage resetting
            // ItemRectangle, land on a copy and not on the layout item.
            for (int i = 0; i < LabelItems.Count; i++)
            {
                // TypeName picks the renderer; an item kind that matches no case is skipped
                // without error.
                switch (LabelItems[i].TypeName)
                {
                    // One-dimensional barcodes go to the abstract DrawBarcode, so each driver
                    // decides how they are produced.
                    case ObjectType.BarCode:
                        DrawBarcodes barcodes = LabelItems[i].Clone() as DrawBarcodes;
                        barcodes.DataSource = LabelItems.DataSource;
                        barcodes.RowIndex = rowIndex;
                        DrawBarcode(barcodes);
                        break;
                    // The ellipse is passed without cloning and without data binding; by default
                    // DrawEllipse renders it as a bitmap through DrawRotatedRectangle.
                    case ObjectType.Ellipse:
                        DrawEllipse(LabelItems[i] as Diagram.Shapes.EllipseShape);
                        break;
                    // Images, like the shape kinds, go through DrawRotatedRectangle, which asks
                    // the item for a bitmap at LabelConfig.PrinterDPI.
                    case ObjectType.Image:
                        ImageControls.ImageElement image = LabelItems[i].Clone() as ImageControls.ImageElement;
                        image.DataSource = LabelItems.DataSource;
                        image.RowIndex = rowIndex;
                        DrawRotatedRectangle(image);
                        break;
                    // Lines and rotated rectangles are cloned but not bound to data.
                    case ObjectType.Line:
                        DrawLine(LabelItems[i].Clone() as VelveTo.DrawItems.DrawLine);
                        break;
                    case ObjectType.RoateRectangle:
                        DrawRotateRectangle(LabelItems[i].Clone() as ItemShapes.RotatedRoundRectangle);
                        break;
                    case ObjectType.Text:
                        TextObjects.TextElement text = LabelItems[i].Clone() as TextObjects.TextElement;
                        text.DataSource = LabelItems.DataSource;
                        text.RowIndex = rowIndex;
                        DrawTextItem(text);
                        break;
                    // DataMatrix, QR code, PDF417 and Aztec items all go through DrawBarcodeImage
                    // after being bound to the data row.
                    case ObjectType.DataMatrix:
                        LabelModel.BarcodeItem dmatrix = LabelItems[i].Clone() as LabelModel.BarcodeItem;
                        dmatrix.DataSource = LabelItems.DataSource;
                        dmatrix.RowIndex = rowIndex;
                        DrawBarcodeImage(dmatrix);
                        break;
                    case ObjectType.QRCode:
                        Barcodes3.BarcodeItem qrcode = LabelItems[i].Clone() as Barcodes3.BarcodeItem;
                        qrcode.DataSource = LabelItems.DataSource;
                        qrcode.RowIndex = rowIndex;
                        DrawBarcodeImage(qrcode);
                        break;
                    case ObjectType.PDF417:
                        SMOEfiUhHawxtqbdfwn.BarcodeItem pdf = LabelItems[i].Clone() as SMOEfiUhHawxtqbdfwn.BarcodeItem;
                        pdf.DataSource = LabelItems.DataSource;
                        pdf.RowIndex = rowIndex;
                        DrawBarcodeImage(pdf);
                        break;
                    case ObjectType.Aztec:
                        BarcodeGeneration.AztecBarcode aztec = LabelItems[i].Clone() as BarcodeGeneration.AztecBarcode;
                        aztec.DataSource = LabelItems.DataSource;
                        aztec.RowIndex = rowIndex;
                        DrawBarcodeImage(aztec);
                        break;
                }
            }

            //绘制完成
            OnPageFinished();
        }

        /// <summary>
        /// 打印二位码等元素
        /// </summary>
        /// <param name="barcode"></param>
        protected void DrawBarcodeImage(VelveTo.BarCode.DrawBarcodeBase barcode)
        {

            // The value text is evaluated first, then the DPI is set, and only then is the pixel
            // size calculated; the bitmap is created at exactly that size.
            barcode.GetValueText();

            barcode.SetDPI(LabelConfig.PrinterDPI);

            Size size = barcode.CalculateSize();

            int width = size.Width;
            int height = size.Height;
            //图片的位置由项目矩形的坐标获得
            int point_x = MmToDeviceUnits(barcode.ItemRectangle.X);
            // Both positions are read from ItemRectangle before it is overwritten with (0, 0,
            // width, height) below; reading them after that reset would lose the item's layout
            // position.
            int point_y = MmToDeviceUnits(barcode.ItemRectangle.Y);
            // The 32-bit ARGB bitmap is cleared to opaque white, so any area the barcode does not
            // paint reaches DrawBitmap as white rather than transparent.
            Bitmap bmpbarcode = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            bmpbarcode.SetResolution(LabelConfig.PrinterDPI, LabelConfig.PrinterDPI);
            Graphics graphicsbarcode = Graphics.FromImage(bmpbarcode);
            graphicsbarcode.Clear(Color.White);
            //按Draw的算法重设ITEMRECTANGLE
            barcode.ItemRectangle=new Rectangle(0,0,width, height);
            // Draw paints into the clone's origin-based rectangle, so the barcode fills the bitmap
            // from its top-left corner.
            barcode.Draw(graphicsbarcode);

            // The bitmap is disposed right after DrawBitmap returns, so a driver must finish with
            // it inside that call.
            DrawBitmap(bmpbarcode, point_x, point_y);
            graphicsbarcode.Dispose();
            bmpbarcode.Dispose();
        }

        /// <summary>
        /// 打印条形码
        /// </summary>
        /// <param name="barcode"></param>
        protected void DrawBarcodeToImage(VelveTo.BarCode.DrawBarcodes barcode) {
            // The bitmap size scales the barcode rectangle by PrinterDPI / 100 and rounds up; with
            // a PrinterDPI of 300 the factor is 3, so a width of 50 gives 150 pixels.
            var v_width = GraphicsUtilities.GraphicsHelper.CeilingToInt(barcode.BarcodeRectangle.Width * (LabelConfig.PrinterDPI / 100));
            var v_height = GraphicsUtilities.GraphicsHelper.CeilingToInt(barcode.BarcodeRectangle.Height * (LabelConfig.PrinterDPI / 100));
            // The position uses the unscaled rectangle, converted the same way MmToDeviceUnits
            // does, and is read before BarcodeRectangle is replaced below.
            int point_x = ToDeviceUnits(Geometry.UnitConverter.Normalize(barcode.BarcodeRectangle.X));
            int point_y = ToDeviceUnits(Geometry.UnitConverter.Normalize(barcode.BarcodeRectangle.Y));

            Bitmap barcodeBarCodeBmp = new Bitmap(v_width, v_height, PixelFormat.Format32bppArgb);
            barcodeBarCodeBmp.SetResolution(LabelConfig.PrinterDPI, LabelConfig.PrinterDPI);
            Graphics barcodebarcoreBmpGraphics = Graphics.FromImage(barcodeBarCodeBmp);
            barcodebarcoreBmpGraphics.Clear(Color.White);
            // PageScale applies the same PrinterDPI / 100 factor to the Graphics, so drawing in
            // the barcode's own units fills the larger bitmap.
            barcodebarcoreBmpGraphics.PageScale = LabelConfig.PrinterDPI / 100;          //换算新的坐标系统

            // The rectangle, GraphicsDpi and IsDrawToImage are all set on the item before Draw
            // paints it into the white bitmap.
            barcode.BarcodeRectangle = new Rectangle(0, 0, v_width, v_height);
            barcode.GraphicsDpi = LabelConfig.PrinterDPI;
            barcode.IsDrawToImage=true;
            barcode.Draw(barcodebarcoreBmpGraphics);
            
            DrawBitmap(barcodeBarCodeBmp, point_x, point_y);

            barcodebarcoreBmpGraphics.Dispose();
            barcodeBarCodeBmp.Dispose();
        }

        /// <summary>
        /// 打印条形码的文字
        /// </summary>
        /// <param name="barcode"></param>
        protected virtual void DrawBarcodeText(DrawBarcodes barcode)
        {
            // Nothing is drawn when the barcode hides its text. Otherwise the method builds the
            // display string, places a rectangle around the barcode and hands both to
            // DrawTextBitmap.
            if (!barcode.ShowText)
                return;
            // The string is built in steps: the value text, then the check number when shown, then
            // the '*' wrapper, then formatting. Value "123" with check number 4 and
            // Code39ShowStart gives "*1234*".
            string value = barcode.ValueText;
            if (barcode.ShowCheckNum) value += barcode.CheckNumber;
            if (barcode.Code39ShowStart)
            {
                value = "*" + value + "*";
            }
            // Formatting runs last, so it sees the check number and any asterisks.
            if (barcode.TextFormat.FormatType != TextFormatType.None)
            {
                value = Code128Support.LicenseHelper.FormatTextEntry(value, barcode.TextFormat);
            }
            // This 100 x 100 bitmap at 100 dpi only supplies a Graphics for measuring the font
            // height and the string size, and it is disposed before the text is drawn.
            Bitmap bmp = new Bitmap(100, 100);
            bmp.SetResolution(100, 100);

            Graphics tmpG = Graphics.FromImage(bmp);

            RectangleF rec;
            // The starting rectangle sits above the barcode (top minus font height minus offset)
            // or below it (bottom plus offset) and is sized by MeasureString; its X comes from
            // TextRectangle and is replaced in most of the cases below.
            if (barcode.ShowTextOnTop)
            {
                rec = new RectangleF(new PointF(barcode.TextRectangle.Left, barcode.BarcodeRectangle.Top - barcode.TextFont.ShowFont.GetHeight(tmpG) - barcode.TextYoffset),
                                     tmpG.MeasureString(value, barcode.TextFont.ShowFont));
            }
            else
            {
                rec = new RectangleF(new PointF(barcode.TextRectangle.Left, barcode.BarcodeRectangle.Bottom + barcode.TextYoffset),
                                 tmpG.MeasureString(value, barcode.TextFont.ShowFont));
            }
            // Alignment and rotation together decide the final rectangle. At 90 and 270 degrees
            // the text runs along the barcode's height, so rec.Height serves as the horizontal
            // thickness and rec.Width as the span on the Y axis. At 180 degrees "on top" means
            // below the Bottom edge. At 270 the sides are swapped compared with 90, so
            // ShowTextOnTop puts the text on the left.
            switch (barcode.ValueTextAlign)
            {
                // Left alignment starts the text at the reading start of the rotated bar: the Left
                // edge at 0 degrees, Top at 90, Right minus width at 180, and Bottom minus width
                // at 270.
                case TextAlign.Left:
                    switch (barcode.BarRotation)
                    {
                        case RotationAngle.Rotation0:
                            rec = new RectangleF(barcode.BarcodeRectangle.Left, rec.Y, rec.Width, rec.Height);
                            break;
                        case RotationAngle.Rotation90:
                            if (barcode.ShowTextOnTop)
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Right + barcode.TextYoffset,
                                    barcode.BarcodeRectangle.Top,
                                    rec.Width,
                                    rec.Height);
                            }
                            else
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.X - barcode.TextYoffset - rec.Height,
                                    barcode.BarcodeRectangle.Top,
                                    rec.Width,
                                    rec.Height);
                            }
                            break;
                        case RotationAngle.Rotation180:
                            if (barcode.ShowTextOnTop)
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Right - rec.Width,
                                    barcode.BarcodeRectangle.Bottom + barcode.TextYoffset,
                                    rec.Width,
                                    rec.Height);


                            }
                            else
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Right - rec.Width,
                                    barcode.BarcodeRectangle.Top - rec.Height - barcode.TextYoffset,
                                    rec.Width,
                                    rec.Height);
                            }
                            break;
                        case RotationAngle.Rotation270:
                            if (!barcode.ShowTextOnTop)
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Right + barcode.TextYoffset,
                                    (barcode.BarcodeRectangle.Bottom - rec.Width),
                                    rec.Width,
                                    rec.Height);
                            }
                            else
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.X - barcode.TextYoffset - rec.Height,
                                    barcode.BarcodeRectangle.Bottom - rec.Width,
                                    rec.Width,
                                    rec.Height);
                            }
                            break;

                    }
                    break;
                // Center alignment centres the text on the midpoint of the barcode's length. At 0
                // degrees, X 10 and width 80 give cw 50, so text 30 wide starts at 50 - 15 = 35.
                case TextAlign.Center:
                    float cw = 0;
                    switch (barcode.BarRotation)
                    {
                        case RotationAngle.Rotation0:
                            cw = barcode.BarcodeRectangle.X + barcode.BarcodeRectangle.Width / 2;
                            rec = new RectangleF(cw - rec.Width / 2,
                                rec.Y,
                                rec.Width,
                                rec.Height);
                            break;
                        case RotationAngle.Rotation90:
                            cw = barcode.BarcodeRectangle.Y + barcode.BarcodeRectangle.Height / 2;
                            if (barcode.ShowTextOnTop)
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Right + barcode.TextYoffset,
                                    cw - rec.Width / 2,
                                    rec.Width, rec.Height);
                            }
                            else
                            {

                                rec = new RectangleF(barcode.BarcodeRectangle.X - barcode.TextYoffset - rec.Height,
                                    cw - rec.Width / 2,
                                    rec.Width, rec.Height);
                            }
                            break;
                        case RotationAngle.Rotation180:
                            cw = barcode.BarcodeRectangle.X + barcode.BarcodeRectangle.Width / 2;
                            if (barcode.ShowTextOnTop)
                            {
                                rec = new RectangleF(cw - rec.Width / 2,
                                    barcode.BarcodeRectangle.Bottom + barcode.TextYoffset,
                                    rec.Width, rec.Height);
                            }
                            else
                            {
                                rec = new RectangleF(cw - rec.Width / 2,
                                    barcode.BarcodeRectangle.Top - rec.Height - barcode.TextYoffset,
                                    rec.Width, rec.Height);
                            }
                            break;
                        case RotationAngle.Rotation270:
                            // Bottom - Height / 2 is the same vertical midpoint as the Top +
                            // Height / 2 used at 90 degrees.
                            cw = barcode.BarcodeRectangle.Bottom - barcode.BarcodeRectangle.Height / 2;
                            if (!barcode.ShowTextOnTop)
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Right + barcode.TextYoffset,
                                    cw - rec.Width / 2,
                                    rec.Width, rec.Height);
                            }
                            else
                            {

                                rec = new RectangleF(barcode.BarcodeRectangle.X - barcode.TextYoffset - rec.Height,
                                    cw - rec.Width / 2,
                                    rec.Width, rec.Height);
                            }
                            break;
                    }
                    break;
                // Right alignment mirrors the left case: Right minus width at 0 degrees, Bottom
                // minus width at 90, Left at 180 and Top at 270.
                case TextAlign.Right:
                    switch (barcode.BarRotation)
                    {
                        case RotationAngle.Rotation0:
                            rec = new RectangleF(barcode.BarcodeRectangle.Right - rec.Width, rec.Y, rec.Width, rec.Height);
                            break;
                        case RotationAngle.Rotation90:
                            if (barcode.ShowTextOnTop)
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Right + barcode.TextYoffset,
                                    barcode.BarcodeRectangle.Bottom - rec.Width,
                                    rec.Width, rec.Height);
                            }
                            else
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.X - barcode.TextYoffset - rec.Height,
                                    barcode.BarcodeRectangle.Bottom - rec.Width,
                                    rec.Width, rec.Height);
                            }
                            break;
                        case RotationAngle.Rotation180:
                            if (barcode.ShowTextOnTop)
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Left,
                                    barcode.BarcodeRectangle.Bottom + barcode.TextYoffset,
                                    rec.Width, rec.Height);
                            }
                            else
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Left,
                                    barcode.BarcodeRectangle.Top - rec.Height - barcode.TextYoffset,
                                    rec.Width, rec.Height);
                            }
                            break;
                        case RotationAngle.Rotation270:
                            if (!barcode.ShowTextOnTop)
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Right + barcode.TextYoffset,
                                    barcode.BarcodeRectangle.Top,
                                    rec.Width, rec.Height);
                            }
                            else
                            {

                                rec = new RectangleF(barcode.BarcodeRectangle.X - barcode.TextYoffset - rec.Height,
                                    barcode.BarcodeRectangle.Top,
                                    rec.Width, rec.Height);
                            }
                            break;
                    }
                    break;
                // Fill first widens the text rectangle to at least the barcode's length (Width at
                // 0 and 180, Height at 90 and 270) and never narrows it, then places it as the
                // left case does; the Fill alignment is also passed on to DrawTextBitmap.
                case TextAlign.Fill:
                    switch (barcode.BarRotation)
                    {
                        case RotationAngle.Rotation0:
                            if (rec.Width < barcode.BarcodeRectangle.Width)
                            {
                                rec = new RectangleF(rec.X, rec.Y, barcode.BarcodeRectangle.Width, rec.Height);
                            }
                            rec = new RectangleF(barcode.BarcodeRectangle.Left, rec.Y, rec.Width, rec.Height);
                            break;
                        case RotationAngle.Rotation90:
                            if (rec.Width < barcode.BarcodeRectangle.Height)
                            {
                                rec = new RectangleF(rec.X, rec.Y, barcode.BarcodeRectangle.Height, rec.Height);
                            }
                            if (barcode.ShowTextOnTop)
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Right + barcode.TextYoffset,
                                    barcode.BarcodeRectangle.Top, rec.Width, rec.Height);
                            }
                            else
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.X - barcode.TextYoffset - rec.Height,
                                    barcode.BarcodeRectangle.Top, rec.Width, rec.Height);
                            }
                            break;
                        case RotationAngle.Rotation180:
                            if (rec.Width < barcode.BarcodeRectangle.Width)
                            {
                                rec = new RectangleF(rec.X, rec.Y, barcode.BarcodeRectangle.Width, rec.Height);
                            }
                            if (barcode.ShowTextOnTop)
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Right - rec.Width,
                                    barcode.BarcodeRectangle.Bottom + barcode.TextYoffset,
                                    rec.Width, rec.Height);
                            }
                            else
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Right - rec.Width,
                                barcode.BarcodeRectangle.Top - rec.Height - barcode.TextYoffset,
                                rec.Width, rec.Height);
                            }
                            break;
                        case RotationAngle.Rotation270:
                            if (rec.Width < barcode.BarcodeRectangle.Height)
                            {
                                rec = new RectangleF(rec.X, rec.Y, barcode.BarcodeRectangle.Height, rec.Height);
                            }
                            if (!barcode.ShowTextOnTop)
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.Right + barcode.TextYoffset,
                                    barcode.BarcodeRectangle.Bottom - rec.Width,
                                    rec.Width, rec.Height);
                            }
                            else
                            {
                                rec = new RectangleF(barcode.BarcodeRectangle.X - barcode.TextYoffset - rec.Height,
                                    barcode.BarcodeRectangle.Bottom - rec.Width, rec.Width, rec.Height);
                            }
                            break;
                    }
                    break;
            }
            // The measuring objects are released before drawing. The final rectangle is rounded to
            // whole units, and DrawTextBitmap uses only its X and Y, for placement.
            tmpG.Dispose();                    
            bmp.Dispose();

            
            DrawTextBitmap(value, barcode.TextFont.ShowFont, Rectangle.Round(rec), barcode.IsReversal, barcode.BarRotation, barcode.ValueTextAlign);
        }

        /// <summary>
        /// 打印局部文字
        /// </summary>
        /// <param name="value"></param>
        /// <param name="font"></param>
        /// <param name="rect"></param>
        /// <param name="reversal"></param>
        /// <param name="rotation"></param>
        /// <param name="align"></param>
        private void DrawTextBitmap(string value, Font font, Rectangle rect, bool reversal, RotationAngle rotation, TextAlign align)
        {
            // Measures at PrinterDPI with DirectionVertical and a layout width of 100. The
            // vertical measure reports the run length of the text as Height and the line thickness
            // as Width.
            Bitmap bmp = new Bitmap(100, 100);
            bmp.SetResolution(LabelConfig.PrinterDPI, LabelConfig.PrinterDPI);
            Graphics tmpG = Graphics.FromImage(bmp);
            SizeF tmpsize;
            using (StringFormat stringFormat = new StringFormat())
            {
                //可以实现日文竖排效果
                stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;

                tmpsize = tmpG.MeasureString(value, font, 100, stringFormat);
            }
            int height;
            int width;
            // At 90 and 270 degrees the bitmap keeps the vertical measure, tall and thin. For
            // other rotations width and height are swapped, so a measure of 20 x 90 gives a 20 x
            // 90 bitmap at 90 degrees and 90 x 20 at 0.
            if (rotation == RotationAngle.Rotation90 || rotation == RotationAngle.Rotation270)
            {
                height = (int)tmpsize.Height;
                width = (int)tmpsize.Width;
            }
            else
            {
                height = (int)tmpsize.Width;
                width = (int)tmpsize.Height;
            }
            // The int casts truncate the sizes, so a measure of 89.7 becomes 89 pixels.
            Bitmap tBmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            tBmp.SetResolution(LabelConfig.PrinterDPI, LabelConfig.PrinterDPI);
            tmpG = Graphics.FromImage(tBmp);

            Brush txtBrush;
            // Reversal paints white text on black, otherwise black on white; the whole bitmap is
            // cleared, so the background covers the measured box of the text.
            if (reversal)
            {
                tmpG.Clear(Color.Black);
                txtBrush = Brushes.White;
            }
            else
            {
                tmpG.Clear(Color.White);
                txtBrush = Brushes.Black;
            }
            // Any rotation value above zero replaces tmpG with the Graphics that RotateGraphics
            // returns for the bitmap's full rectangle, and the text is then drawn in that space.
            if (rotation>0)
            {
                tmpG = GraphicsUtilities.GraphicsHelper.RotateGraphics(tmpG, new RectangleF(0, 0, width, height), rotation);
            }
            //是否填充打印
            switch (align)
            {
                // For Fill at 90 or 270 degrees, the rectangle passed to DrawSpacedText swaps
                // width and height so its width is the run length in the rotated coordinates.
                case TextAlign.Fill:
                    if (rotation == RotationAngle.Rotation90 || rotation == RotationAngle.Rotation270)
                    {
                        DrawSpacedText(tmpG, new RectangleF(0, 0, height, width), value, font, txtBrush);
                    }
                    else
                    {
                        DrawSpacedText(tmpG, new RectangleF(0, 0, width, height), value, font, txtBrush);
                    }
                    break;
                default:
                    // Other alignments draw the string once, from the origin of the bitmap's
                    // Graphics.
                    tmpG.DrawString(value, font, txtBrush, 0, 0);
                    break;
            }
            
            tmpG.Dispose();
            // Placement converts the rounded X and Y through Normalize and ToDeviceUnits, the same
            // path as MmToDeviceUnits, and the bitmap is disposed once DrawBitmap returns.
            DrawBitmap(tBmp, ToDeviceUnits(Geometry.UnitConverter.Normalize(rect.X)), ToDeviceUnits(Geometry.UnitConverter.Normalize(rect.Y)));
            tBmp.Dispose();
        }

        /// <summary>
        /// 调用在一个固定矩形内，按这个矩形长度打印指定的字符串
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="tx"></param>
        /// <param name="ft"></param>
        protected void DrawSpacedText(Graphics graph, RectangleF rect, string tx, Font ft, Brush brush)
        {
            // Each character gets an equal slice of the width and is centred in it: width 120 and
            // "ABCD" give slices of 30, and 'C' sits in the slice that starts at rect.X + 60. An
            // empty string makes this float division give infinity or NaN without an exception,
            // and the loop then draws nothing.
            float eachLength = rect.Width / tx.Length;
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                for (int i = 0; i < tx.Length; i++)
                {
                    //每个字符的占用平均长度
                    RectangleF rectCharacter = new RectangleF(rect.X + i * eachLength, rect.Y, eachLength, rect.Height);
                    graph.DrawString(tx[i].ToString(), ft, brush, rectCharacter, sf);
                }
            }
        }

        /// <summary>
        /// 打印图象
        /// </summary>
        /// <param name="item"></param>
        protected void DrawRotatedRectangle(ItemShapes.RotatedRoundRectangle item)
        {
            // Text, image, rotated rectangle and ellipse items all end up here by default. This
            // method places the item's own bitmap at its Bounds position and disposes the bitmap
            // after DrawBitmap returns.
            int x = MmToDeviceUnits(item.Bounds.X);
            int y = MmToDeviceUnits(item.Bounds.Y);

            Bitmap imgBMP = item.GetBitmap(LabelConfig.PrinterDPI);
            DrawBitmap(imgBMP, x, y);
            imgBMP.Dispose();
        }

        /// <summary>
        /// 打印文本
        /// </summary>
        /// <param name="item"></param>
        protected virtual void DrawTextItem(TextObjects.TextElement item)
        {
            // Same bitmap path as DrawRotatedRectangle, but kept separate and virtual so a driver
            // can override text handling alone.
            int x = MmToDeviceUnits(item.Bounds.X);
            int y = MmToDeviceUnits(item.Bounds.Y);

            Bitmap imgBMP = item.GetBitmap(LabelConfig.PrinterDPI);
            DrawBitmap(imgBMP, x, y);
            imgBMP.Dispose();
        }

        /// <summary>
        /// 打印四边形
        /// </summary>
        /// <param name="item"></param>
        protected virtual void DrawRotateRectangle(ItemShapes.RotatedRoundRectangle item)
        {
            // By default it uses the bitmap path through DrawRotatedRectangle.
            DrawRotatedRectangle(item);
        }

        /// <summary>
        /// 椭圆
        /// </summary>
        /// <param name="item"></param>
        protected virtual void DrawEllipse(Diagram.Shapes.EllipseShape item)
        {
            DrawRotatedRectangle(item);
        }

        /// <summary>
        /// 连线
        /// </summary>
        /// <param name="line"></param>
        protected virtual void DrawLine(VelveTo.DrawItems.DrawLine line)
        {
            PointF point1;
            PointF point2;
            PointF mpoint1 = line.MinPoint();
            PointF mpoint2 = line.MaxPoint();
            // Vertical and horizontal lines are reordered so the first point has the smaller
            // coordinate, then sent to DrawSolidLine, which does nothing in this base class. Every
            // other line is drawn as a bitmap.
            if (line.StartPoint.X == line.EndPoint.X )
            {
                // A zero-length line has equal X and equal Y, so it takes this branch with
                // EndPoint first, because the Y test is a strict less-than.
                if (line.StartPoint.Y < line.EndPoint.Y)
                {
                    point1 = line.StartPoint;
                    point2 = line.EndPoint;
                }
                else
                {
                    point1 = line.EndPoint;
                    point2 = line.StartPoint;
                }
                DrawSolidLine(point1, point2, line.LineWidth);
                return;
            }
            if (line.StartPoint.Y == line.EndPoint.Y)
            {
                if (line.StartPoint.X < line.EndPoint.X)
                {
                    point1 = line.StartPoint;
                    point2 = line.EndPoint;
                }
                else
                {
                    point1 = line.EndPoint;
                    point2 = line.StartPoint;
                }
                DrawSolidLine(point1, point2, line.LineWidth);
                return;
            }
            // A diagonal line's bitmap is placed at MinPoint minus the returned size, scaled by
            // PrinterDPI / 100 instead of ToDeviceUnits. MinPoint (40, 30), size (2, 2) and
            // PrinterDPI 300 give (114, 84).
            float num = LabelConfig.PrinterDPI / 100;
            Size size;
            Bitmap bmp = line.GetBitmap(LabelConfig.PrinterDPI, out size);
            DrawBitmap(bmp, (int)((mpoint1.X - size.Width) * num), (int)((mpoint1.Y - size.Height) * num));
            bmp.Dispose();
        }


        /// <summary>
        /// 普通水平或垂直线
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="width"></param>
        protected virtual void DrawSolidLine(PointF start, PointF end, float width)
        {
            
        }
        /// <summary>
        /// 转换位图为打印命令
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        protected abstract void DrawBitmap(System.Drawing.Bitmap bmp, int x, int y);

        /// <summary>
        /// 打印条形码
        /// </summary>
        /// <param name="barcode"></param>
        protected abstract void DrawBarcode(VelveTo.BarCode.DrawBarcodes barcode);
        #endregion
        /// <summary>
        /// Origin of the current label cell in device units, set by LayoutLabel from the margins,
        /// label size and spacing.
        /// </summary>
        protected int pointX = 0;
        protected int pointY = 0;
        /// <summary>
        /// Data row index copied onto every data-bound clone in LayoutLabel; it starts at 0 and is
        /// not changed by this class.
        /// </summary>
        protected int rowIndex = 0;
    }
}
