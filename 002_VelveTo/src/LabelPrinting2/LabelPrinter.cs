/*
 * Sends a sheet-based label job to a printer as text commands. First a blank document is printed
 * to a file through the selected printer's driver, and that file is read back into a template that
 * is sent ahead of the labels. Then, sheet by sheet, each grid cell is passed to LayoutLabel in
 * the configured order and direction. The drawing overrides here append barcode, bar, rectangle
 * and bitmap commands to the shared printStream, which is sent with a page trailer and replaced
 * after every sheet. Bitmaps are reduced to one bit per pixel, eight pixels per byte, before being
 * embedded. The drawing methods need printStream to exist, and it is first created inside
 * OnBeforePrint's try block, after the template has been sent.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using LabelPrinting6;

using VelveTo.BarCode;
using VelveTo.DrawItems;
using VelveTo;

namespace LabelPrinting2
{
    /// <summary>
    /// Supplies the whole job flow and the item-drawing overrides of LabelPrinterBase; the two
    /// fields below are shared between OnBeforePrint and those overrides.
    /// </summary>
    internal class LabelPrinter : LabelPrinting6.LabelPrinterBase
    {
        /// <summary>
        /// Scratch array reused for the template, every sheet trailer and every bitmap prefix, so
        /// it only ever holds the last thing encoded.
        /// </summary>
        byte[] buffer;
        /// <summary>
        /// Collects the commands of the current sheet; it is sent as a whole and then replaced with
        /// a new stream, so commands never carry over between sheets.
        /// </summary>
        MemoryStream printStream;

        protected override void OnBeforePrint()
        {
            // With no label items the method returns before any file is written or printer is
            // opened.
            if (LabelItems.Count < 1) { return; }

            //获取打印文件路经
            var printFileName = Application.StartupPath + "\\barcodePrintXXX.rtf";

            // The PrintPage handler does nothing, so the job spools one blank page, and
            // PrintToFile sends the driver's output to printFileName instead of paper.
            PrintDocument document = new PrintDocument();

            document.PrintPage += delegate { };


            document.DefaultPageSettings.PrinterSettings.PrinterName = PrinterName;
            // StandardPrintController prints without the progress dialog that Windows Forms shows
            // by default.
            document.PrintController = new StandardPrintController();
            document.DocumentName = "123";
            document.PrinterSettings.PrintToFile = true;
            document.PrinterSettings.PrintFileName = printFileName;
            document.Print();
            // The printer is opened only after the spool file has been written, and before any
            // Print call below.
            OpenPrinter();
            //读打印文件构造标签外观模板

            StringBuilder builder = new StringBuilder();
            // Doubled braces come out of string.Format as single braces, while {0} and {1} take
            // the page width and height; each line ends with a carriage return only.
            var header =
                "% !PS-Adobe-3.0 EPSF-3.0\r" +
                "%%BoundingBox: 0 0 {0} {1}" + "\r" +
                "gsave" + "\r" +
                "2362.204725 8.6042753 dtransform truncate idtransform setlinewidth pop" + "\r" +
                "[] 0 setdash" + "\r" +
                "1 setlinecap" + "\r" +
                "1 setlinejoin" + "\r" +
                "10 setmiterlimit" + "\r" +  
                "0 setgray" + "\r" +
                "1 setgray" + "\r" +
                "0 setgray" + "\r" +
                "1 0 0.0002681 0 0 1 5080 4337.6039094" + "\r" + 
                "/DJ0Lbxqi2N {{ 39.6875 -39.372063 moveto   0 78.744127 rlineto   79.374146 0 rlineto   0 -78.744127 rlineto   -79.374146 0 rlineto  closepath }} def" + "\r" +
                "16 dict begin DJ0Lbxqi2N clip newpath" + "\r" +
                "1 1 scale" + "\r";
            // For a 100 by 50 page the second line becomes "%%BoundingBox: 0 0 100 50".
            header = string.Format(header, LabelConfig.PageSize.MMVlaue.Width, LabelConfig.PageSize.MMVlaue.Height);
            builder.AppendLine(header);
            if (LabelConfig.IsRoate180)
            {
                builder.AppendLine(string.Empty);
            }
            else
            {
                builder.AppendLine(string.Empty);
            }

            var fileStream = System.IO.File.Open(printFileName, FileMode.Open);
            var reader = new StreamReader(fileStream);
            int lineIndex = 0;
            // Peek returns -1 at end of file, which ends the loop.
            while (reader.Peek() > 0)
            {
                string line = reader.ReadLine();
                if (line.Contains("barcodePrintXXX.eps") == false && lineIndex > 0)
                {
                    builder.AppendLine(line);//backgroud
                }
                if (line.Equals("restore"))//最后一行
                {
                    break;
                }
                lineIndex++;
            }
            // The spool file itself is left on disk at printFileName.
            reader.Close();
            fileStream.Close();
            reader.Dispose();
            fileStream.Dispose();

            //打印标签
            rowIndex = StartNum;

            //打印背景模板
            buffer = Encoding.ASCII.GetBytes(builder.ToString());
            // The template goes out as one ASCII buffer before any label; characters outside ASCII
            // are encoded as '?'.
            Print(buffer);

            try
            {
                // Each pass of the while loop fills one sheet. printedCount and rowIndex carry
                // over between sheets, so the final sheet may be only partly filled.
                printStream = new MemoryStream();
                int printedCount = 0;
                while (printedCount < LabelCount)
                {
                    //打印一张标签
                    if (LabelConfig.LabelSequence == PrintOrder.Vertical)//纵向排序
                    {
                        // Vertical order walks rows in the outer loop and columns in the inner
                        // one, so with 2 rows and 3 columns from LeftTop the cells go (column,row)
                        // (0,0), (1,0), (2,0), (0,1).
                        for (int i = 0; i < LabelConfig.LabelRows; i++)//行
                        {

                            int trueRow = i;
                            // RightTop and RightBottom mirror the row index; with 4 rows, i = 0
                            // gives trueRow 3.
                            if (LabelConfig.PrintStartLabelPosition == StartPosition.RightTop ||
                                LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom)
                            {
                                trueRow = LabelConfig.LabelRows - 1 - i;
                            }

                            for (int j = 0; j < LabelConfig.LabelColumns; j++)//列
                            {
                                int trueColumn = j;
                                // LeftBottom and RightBottom mirror the column index, so
                                // RightBottom mirrors both axes.
                                if (LabelConfig.PrintStartLabelPosition == StartPosition.LeftBottom ||
                                    LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom)
                                {
                                    trueColumn = LabelConfig.LabelColumns - 1 - j;
                                }

                                // The counter is set before each layout, so consecutive cells get
                                // consecutive values starting at StartNum.
                                LabelItems.RowIndex = rowIndex;
                                LayoutLabel(trueColumn, trueRow);
                                rowIndex++;
                                printedCount++;
                                // Stopping on the exact count ends the sheet early; the check
                                // after the inner loop carries the break out of the outer loop
                                // too.
                                if (printedCount == LabelCount)
                                {
                                    break;
                                }
                            }
                            if (printedCount == LabelCount)
                            {
                                break;
                            }
                        }
                    }
                    else//横向走
                    {
                        // Horizontal order swaps the nesting, columns outside and rows inside,
                        // with the same mirroring rules.
                        for (int i = 0; i < LabelConfig.LabelColumns; i++)
                        {
                            int trueColumn = i;
                            if (LabelConfig.PrintStartLabelPosition == StartPosition.LeftBottom ||
                                LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom)
                            {
                                trueColumn = LabelConfig.LabelColumns - 1 - i;
                            }

                            for (int j = 0; j < LabelConfig.LabelRows; j++)
                            {
                                int trueRow = j;
                                if (LabelConfig.PrintStartLabelPosition == StartPosition.RightTop ||
                                    LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom)
                                {
                                    trueRow = LabelConfig.LabelRows - 1 - j;
                                }

                                LabelItems.RowIndex = rowIndex;
                                LayoutLabel(trueColumn, trueRow);
                                rowIndex++;
                                printedCount++;
                                if (printedCount == LabelCount)
                                {
                                    break;
                                }
                            }
                            if (printedCount == LabelCount)
                            {
                                break;
                            }
                        }
                    }
                    // The trailer follows the label commands already in printStream, so it is
                    // always last in the bytes sent for the sheet.
                    builder = new StringBuilder();
                    builder.AppendLine("showpage copies=" + Copys);
                    builder.AppendLine("restore");
                    buffer = Encoding.ASCII.GetBytes(builder.ToString());
                    printStream.Write(buffer, 0, buffer.Length);

                    //直接发送打印
                    Print(printStream.ToArray());

                    // ToArray does not empty the stream, so without a new one the next sheet would
                    // resend this sheet's commands.
                    printStream = new MemoryStream();
                }
            }
            catch (ELabelException E)
            {
                throw E;
            }
            finally
            {
                // Runs whether printing finished or threw: the current stream is closed and
                // AbortPrintJob is called either way.
                printStream.Flush();
                printStream.Close();
                AbortPrintJob();
            }
        }

        /// <summary>
        /// EAN and UPC types and the two 2D types are drawn as images; every other type becomes one
        /// text line "X,Y,context,height,0,rotation,narrow,wide,value)". Human-readable text is
        /// drawn separately for all types except EAN and UPC.
        /// </summary>
        protected override void DrawBarcode(DrawBarcodes barEpsDatas)
        {
            // Called before ShowText is checked and before GetBarcodeValue reads ValueText.
            barEpsDatas.GetValueText();
            if (barEpsDatas.ShowText)
            {
                switch (barEpsDatas.BarcodeType)
                {
                    case BarcodeType.CodeEAN13:
                    case BarcodeType.CodeEAN8:
                    case BarcodeType.CodeUPC_A:
                    case BarcodeType.CodeUPC_E0:
                    case BarcodeType.CodeUPC_E1:
                        break;
                    default:
                        DrawBarcodeText(barEpsDatas);
                        break;
                }
            }

            switch (barEpsDatas.BarcodeType)
            {
                case BarcodeType.CodeEAN13:
                case BarcodeType.CodeEAN8:
                case BarcodeType.CodeUPC_A:
                case BarcodeType.CodeUPC_E0:
                case BarcodeType.CodeUPC_E1:
                    DrawBarcodeToImage(barEpsDatas);
                    return;
                //二维条码
                case BarcodeType.CodeQRCode:
                case BarcodeType.CodeDataMatrix:
                    DrawBarcodeToImage(barEpsDatas);
                    return;
            }

            //1、获取坐标
            int X = ToDeviceUnits(Geometry.UnitConverter.Normalize(GetRotatedX((int)barEpsDatas.BarRotation, Rectangle.Round(barEpsDatas.BarcodeRectangle)))) + pointX;
            int Y = ToDeviceUnits(Geometry.UnitConverter.Normalize(GetRotatedY((int)barEpsDatas.BarRotation, Rectangle.Round(barEpsDatas.BarcodeRectangle)))) + pointY;

            int height = 0;
            // Height is the bar length, so at 90 and 270 degrees the rectangle's width is used;
            // any other rotation value leaves it 0.
            switch (barEpsDatas.BarRotation)
            {
                case RotationAngle.Rotation0:
                case RotationAngle.Rotation180:
                    height = MmToDeviceUnits(barEpsDatas.BarcodeRectangle.Height);
                    break;
                case RotationAngle.Rotation90:
                case RotationAngle.Rotation270:
                    height = MmToDeviceUnits(barEpsDatas.BarcodeRectangle.Width);
                    break;
            }

            //2、绘制条码
            string strContext = GetBarcodeContext(barEpsDatas);
            int rotation = (int)barEpsDatas.BarRotation;
            // Narrow is MinBarWidth plus one and wide is narrow times BarRatio, rounded half to
            // even; MinBarWidth 0 with BarRatio 2.5 gives narrow 1 and wide 2.
            int narrow = barEpsDatas.MinBarWidth + 1;
            int wide = (int)Math.Round((double)((barEpsDatas.MinBarWidth + 1) * barEpsDatas.BarRatio), 0);

            string result = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}",
                X, Y, strContext, height, 0, rotation, narrow, wide,
                EscapeBarcodeValue(GetBarcodeValue(barEpsDatas)));

            // Each barcode command ends with ")" and CRLF.
            byte[] bytes = Encoding.ASCII.GetBytes(result + ")\r\n");
            printStream.Write(bytes, 0, bytes.Length);
        }

        //条码显示文字
        private string GetBarcodeContext(DrawBarcodes barEpsDatas)
        {
            // Types not listed keep "(0", the same as Code128A-C and EAN128A-C. Interleaved 2 of 5
            // and Code39 map ShowCheckNum to opposite digits, and for EAN and UPC a nonzero add-on
            // length follows a "1", so length 5 gives "15".
            string strContext = "(" + "0";
            switch (barEpsDatas.BarcodeType)
            {
                case BarcodeType.Code_2_5_interleaved:
                    if (barEpsDatas.ShowCheckNum)
                    {
                        strContext = "0";
                    }
                    else
                    {
                        strContext = "1";
                    }
                    break;
                case BarcodeType.Code128Auto:
                    strContext = "0";
                    break;
                case BarcodeType.Code128A:
                case BarcodeType.Code128B:
                case BarcodeType.Code128C:
                    strContext = "(" + "0";
                    break;
                case BarcodeType.CodeEAN128Auto:
                    strContext = "0";
                    break;
                case BarcodeType.CodeEAN128A:
                case BarcodeType.CodeEAN128B:
                case BarcodeType.CodeEAN128C:
                    strContext = "(" + "0";
                    break;
                case BarcodeType.Code39:
                case BarcodeType.Code39Extended:
                    if (barEpsDatas.ShowCheckNum)
                    {
                        strContext = "1";
                    }
                    else
                    {
                        strContext = "0";
                    }
                    break;
                case BarcodeType.Code93:
                    strContext = "0";
                    break;
                case BarcodeType.CodeCodabar:
                    strContext = "0";
                    break;
                case BarcodeType.CodeEAN13:
                    if (barEpsDatas.AddCodeLegth > 0)
                    {
                        strContext = "1" + barEpsDatas.AddCodeLegth.ToString();
                    }
                    else
                    {
                        strContext = "0";
                    }
                    break;
                case BarcodeType.CodeEAN8:
                    if (barEpsDatas.AddCodeLegth > 0)
                    {
                        strContext = "1" + barEpsDatas.AddCodeLegth.ToString();
                    }
                    else
                    {
                        strContext = "0";
                    }

                    break;
                case BarcodeType.CodeUPC_A:
                    if (barEpsDatas.AddCodeLegth == 0)
                    {
                        strContext = "0";
                    }
                    else
                    {
                        strContext = "1" + barEpsDatas.AddCodeLegth.ToString();
                    }
                    break;
                case BarcodeType.CodeUPC_E0:
                case BarcodeType.CodeUPC_E1:
                    if (barEpsDatas.AddCodeLegth == 0)
                    {
                        strContext = "0";
                    }
                    else
                    {
                        strContext = "1" + barEpsDatas.AddCodeLegth.ToString();
                    }

                    break;
            }
            return strContext;
        }

        //获取条码值
        private string GetBarcodeValue(DrawBarcodes barEpsDatas)
        {
            // Code128 and EAN128 subsets get one fixed leading character each, Code39 drops every
            // '*' so "*ABC*" becomes "ABC", and Codabar is wrapped in its start and end codes.
            string strCodeValue = string.Empty;
            switch (barEpsDatas.BarcodeType)
            {
                case BarcodeType.Code128A:
                    strCodeValue = "\f" + barEpsDatas.ValueText;
                    break;
                case BarcodeType.Code128B:
                    strCodeValue = "\b" + barEpsDatas.ValueText;
                    break;
                case BarcodeType.Code128C:
                    strCodeValue = "\t" + barEpsDatas.ValueText;
                    break;
                case BarcodeType.CodeEAN128A:
                    strCodeValue = "@" + barEpsDatas.ValueText;
                    break;
                case BarcodeType.CodeEAN128B:
                    strCodeValue = "c" + barEpsDatas.ValueText;
                    break;
                case BarcodeType.CodeEAN128C:
                    strCodeValue = "a" + barEpsDatas.ValueText;
                    break;
                case BarcodeType.Code39:
                case BarcodeType.Code39Extended:
                    strCodeValue = barEpsDatas.ValueText.Replace("*", "");
                    break;
                case BarcodeType.CodeCodabar:
                    strCodeValue = barEpsDatas.CodaStartCode + barEpsDatas.ValueText + barEpsDatas.CodaEndCode;
                    break;
                default:
                    strCodeValue = barEpsDatas.ValueText;
                    break;
            }
            return strCodeValue;
        }

        private string EscapeBarcodeValue(string value)
        {
            // Doubles each backslash, so A\B becomes A\\B; every other character passes unchanged.
            return value.Replace("\\", "\\\\");
        }

        //画长方形 
        protected override void DrawRotateRectangle(ItemShapes.RotatedRoundRectangle e)
        {
            // Only 0, 90, 180 and 270 degree rectangles without rounded corners are drawn here;
            // e.g. a 45 degree angle or any radius goes to DrawRotatedRectangle.
            int x = MmToDeviceUnits(e.ItemRectangle.X) + pointX;
            int y = MmToDeviceUnits(e.ItemRectangle.Y) + pointY;

            //获取长宽
            int width = MmToDeviceUnits(e.ItemRectangle.Width);
            int height = MmToDeviceUnits(e.ItemRectangle.Height);


            int lineWidth = MmToDeviceUnits(e.LineWidth);

            if (e.Radius > 0 || (e.RoateAngle > 0 && (e.RoateAngle % 90) != 0))
            {
                DrawRotatedRectangle(e);
                return;
            }

            //90度 270度 交换长宽
            if (e.RoateAngle == 90 || e.RoateAngle == 270)
            {
                int temp = width;
                width = height;
                height = temp;
            }

            // Any fill other than Color.Transparent, white included, gives a solid BAR; otherwise
            // an outline is written.
            if (e.FillColor != Color.Transparent)
            {
                string TsplStr = "BAR {0},{1},{2},{3}\r";
                TsplStr = string.Format(TsplStr, x, y, width, height);

                byte[] btBuf = Encoding.ASCII.GetBytes(TsplStr);
                printStream.Write(btBuf, 0, btBuf.Length);

            }
            else
            {
                string TsplStr = "rectangle {0},{1},{0}+{2},{1}+{3},{4},{4},0,non,non\r";
                TsplStr = string.Format(TsplStr, x, y, width, height, lineWidth);

                byte[] btBuf = Encoding.ASCII.GetBytes(TsplStr);
                printStream.Write(btBuf, 0, btBuf.Length);

            }
        }

        protected override void DrawLine(DrawLine e)
        {
            PointF p1, p2;
            PointF _p1 = e.MinPoint();
            PointF _p2 = e.MaxPoint();

            // Vertical and horizontal lines are ordered so p1 holds the smaller coordinate and are
            // drawn as a BAR; a zero-length line takes the vertical branch.
            if (e.StartPoint.X == e.EndPoint.X) //竖
            {
                if (e.StartPoint.Y < e.EndPoint.Y)
                {
                    p1 = e.StartPoint;
                    p2 = e.EndPoint;
                }
                else
                {
                    p1 = e.EndPoint;
                    p2 = e.StartPoint;
                }

                DrawSolidLine(p1, p2, e.LineWidth);
                return;
            }
            else if (e.StartPoint.Y == e.EndPoint.Y)//横
            {
                if (e.StartPoint.X < e.EndPoint.X)
                {
                    p1 = e.StartPoint;
                    p2 = e.EndPoint;
                }
                else
                {
                    p1 = e.EndPoint;
                    p2 = e.StartPoint;
                }

                DrawSolidLine(p1, p2, e.LineWidth);
                return;
            }

            // Any other line is rendered to a bitmap at the printer DPI and placed at the minimum
            // point less the returned size, scaled by the DPI over 100.
            float scaleX = LabelConfig.PrinterDPI / 100;
            Size size;

            Bitmap lineBitmap = e.GetBitmap(LabelConfig.PrinterDPI, out size);

            DrawBitmap(lineBitmap, (int)((_p1.X - size.Width) * scaleX), (int)((_p1.Y - size.Height) * scaleX));
            // Disposed only after DrawBitmap has copied its pixels into printStream.
            lineBitmap.Dispose();
        }

        protected override void DrawSolidLine(PointF start, PointF end, float width)
        {
            // A line counts as horizontal whenever the X values differ; callers pass the smaller
            // end as start so the length is positive.
            int x = MmToDeviceUnits(start.X) + pointX;
            int y = MmToDeviceUnits(start.Y) + pointY;

            int widthExpand = 0;
            int heightExpand = 0;

            if (end.X != start.X)//横线
            {
                // For start (5,10), end (25,10) and width 0.5, the bar is 20 mm long and 0.5 mm
                // thick, both in device units.
                widthExpand = MmToDeviceUnits(end.X - start.X);
                heightExpand = MmToDeviceUnits(width);
            }
            else//竖线
            {
                widthExpand = MmToDeviceUnits(width);
                heightExpand = MmToDeviceUnits(end.Y - start.Y);
            }

            string TSPLStr = "BAR {0},{1},{2},{3}\r";

            TSPLStr = string.Format(TSPLStr, x, y, widthExpand, heightExpand);
            byte[] btBuf = Encoding.ASCII.GetBytes(TSPLStr);
            printStream.Write(btBuf, 0, btBuf.Length);
        }

        protected override void DrawBitmap(Bitmap img, int x, int y)
        {
            // The prefix carries position, row width in bytes and height, followed directly by the
            // raw packed bytes.
            string contentFormat = "BITMAP({0},{1},{2},{3},0,";
            int width = 0;
            int height = 0;
            // Width and height come back through ref; width counts bytes per row, not pixels.
            byte[] imageByte = ConvertToMonochrome(img, ref width, ref height);
            contentFormat = string.Format(contentFormat, x + pointX, y + pointY, width, height);

            buffer = Encoding.ASCII.GetBytes(contentFormat);
            printStream.Write(buffer, 0, buffer.Length);

            printStream.Write(imageByte, 0, imageByte.Length);
            printStream.Write(Encoding.ASCII.GetBytes(")\r\n"), 0, 2);
        }

        /// <summary>
        /// Pads the width, draws the image onto a white canvas so transparent areas count as light,
        /// then packs each row into bytes.
        /// </summary>
        private byte[] ConvertToMonochrome(Bitmap bmp, ref int width, ref int height)
        {
            int bufsize;
            int resizeWidth;
            int resizeHeight;
            resizeWidth = GetAlignedBitLength(bmp.Width);
            resizeHeight = bmp.Height;

            // A new Bitmap of this constructor is Format32bppArgb, the only pixel format the loop
            // below converts.
            Bitmap newbmp = new Bitmap(resizeWidth, resizeHeight);
            newbmp.SetResolution(bmp.VerticalResolution, bmp.HorizontalResolution);
            using (Graphics g = Graphics.FromImage(newbmp))
            {
                g.Clear(Color.White);
                g.DrawImage(bmp, new Point(0, 0));
            }

            var locked = newbmp.LockBits(new Rectangle(0, 0, newbmp.Width, newbmp.Height),
                ImageLockMode.ReadOnly, newbmp.PixelFormat);
            //将BMP数据UPDATE到字节数组中
            byte[] rgbValues = new byte[locked.Stride * locked.Height];
            // The copy includes stride padding; pos_b uses Stride, so padding bytes are never
            // read.
            System.Runtime.InteropServices.Marshal.Copy(locked.Scan0, rgbValues, 0, rgbValues.Length);

            //获取自定义数据的大小
            width = locked.Width / 8;
            // Rows are at least 2 bytes; a 40-pixel width gives 5.
            if (width < 2) width = 2;
            height = locked.Height;
            bufsize = width * height;
            byte[] bmpdata = new byte[bufsize];
            int pos_a;
            int pos_b;
            int col_index = 0;
            int i_fix = 0;
            byte col_fix = 255;
            //16进制字符串输出，debug时调试方便
            var strHex = new StringBuilder();
            //扫描处理数据
            for (int i = 0; i != locked.Height; i++)
            {
                pos_a = i * width;
                col_index = 0;
                i_fix = 0;
                for (int j = 0; j != locked.Width; j++)
                {
                    switch (locked.PixelFormat)
                    {
                        //对32bit bmp处理
                        //bit:32bit/af->00000000/r->8bit/g->8bit/b->8bit
                        case PixelFormat.Format32bppArgb:
                            // A pixel whose average of the B, G and R bytes is below 128 becomes
                            // bit 0, otherwise bit 1, shifted in from the right. Eight pixels
                            // dark, light, dark, dark, light, light, light, light give 0x4F.
                            col_fix <<= 1;
                            pos_b = i * locked.Stride + j * 4;
                            if ((rgbValues[pos_b + 2] + rgbValues[pos_b + 1] + rgbValues[pos_b + 0]) / 3 < 128)
                            {
                                col_fix |= 0;
                            }
                            else
                            {
                                col_fix |= 1;
                            }
                            i_fix++;
                            // A byte is stored after 8 pixels or at row end; since col_fix starts
                            // at 255, a group cut short keeps 1s in its unused high bits.
                            if (i_fix == 8 || j == locked.Width - 1)
                            {
                                bmpdata[pos_a + col_index] = col_fix;
                                strHex.Append(col_fix.ToString("X2"));
                                i_fix = 0;
                                col_fix = 255;
                                col_index++;
                            }
                            break;
                        //不处理
                        default:
                            break;
                    }
                }
            }

            // The bits are already copied, so the locked buffer is released before returning.
            newbmp.UnlockBits(locked);
            return bmpdata;
        }
    }
}
