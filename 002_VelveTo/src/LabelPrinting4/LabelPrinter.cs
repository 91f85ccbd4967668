/*
 * Turns a label layout into a printer command stream and sends it one sheet at a time.
 * OnBeforePrint first prints a blank Windows job to a file, rewrites that file's setup lines with
 * the label size and rotation, and sends the result. It then lays out labels in grid order. The
 * drawing overrides for barcodes, rectangles, lines and bitmaps append ASCII commands to the
 * shared printStream for the current sheet. After each sheet a closing line with the copy count is
 * added, the stream is sent with Print, and a new stream is started.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using ItemShapes;
using Geometry;
using Resources2;
using VelveTo;
using VelveTo.BarCode;
using System.Windows.Forms;
using System.IO;
using System.Management;

namespace LabelPrinting4
{
    class LabelPrinter : LabelPrinting6.LabelPrinterBase
    {
        /// <summary>
        /// Scratch buffer reused for each encoded chunk (the template, closing lines, bitmap
        /// headers) before it is sent or written.
        /// </summary>
        private byte[] printBytes;
        /// <summary>
        /// Collects every command for the sheet being built; the draw methods write into it, so it
        /// must exist before any label is laid out.
        /// </summary>
        private MemoryStream printStream;
        private List<string> textLines = new List<string>();

        /// <summary>
        /// 開始列印處理
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnBeforePrint()
        {

            // With no label items nothing is sent and the printer is never opened.
            if (LabelItems.Count < 1)
                return;

            // 列印Default內容
            string printFile = Application.StartupPath + StringTable.GetString(13256);


            // The empty PrintPage handler yields a blank page, and with PrintToFile set the driver
            // writes its job setup into printFile rather than to the device; that file is the
            // template read below. StandardPrintController prints without a progress dialog.
            PrintDocument myDoc = new PrintDocument();
            myDoc.PrintPage += delegate(object sender, PrintPageEventArgs e) { };
            myDoc.DefaultPageSettings.PrinterSettings.PrinterName = PrinterName;
            myDoc.PrintController = new StandardPrintController();//列印無UI介面
            myDoc.DocumentName = StringTable.GetString(10364);//列印文件名稱
            myDoc.PrinterSettings.PrintToFile = true;//列印輸出到FILE
            myDoc.PrinterSettings.PrintFileName = printFile;
            myDoc.Print();
            OpenPrinter();

            StringBuilder myPrintString = new StringBuilder();
            FileStream myFile = System.IO.File.Open(printFile, FileMode.Open);
            StreamReader fileReader = new StreamReader(myFile);
            // Peek returns -1 at end of file, which ends the loop; the loop also stops after
            // copying the first line starting with the 12942 prefix, so any lines after it are
            // dropped.
            while (fileReader.Peek() > 0)
            {
                string readLine = fileReader.ReadLine();
                if (readLine.StartsWith(StringTable.GetString(12942)))
                {
                    myPrintString.AppendLine(readLine);
                    break;
                }

                if (readLine.StartsWith(StringTable.GetString(13276)))
                {
                    // The whole width line is replaced by PrinterPoint times the page width in mm,
                    // truncated to int; e.g. 8 units per mm and a 100 mm page give 800.
                    readLine = string.Format(StringTable.GetString(13282),
                        (int)(PrinterPoint * LabelConfig.PageSize.MMVlaue.Width));
                    myPrintString.AppendLine(readLine);
                }
                else if (readLine.StartsWith(StringTable.GetString(12960)))
                {

                    int labelHeight = (int)(PrinterPoint * LabelConfig.PageSize.MMVlaue.Height);
                    // Only the value before the 13312 marker is replaced and the rest of the
                    // original line is kept; if the marker is missing, IndexOf returns -1 and
                    // Substring throws.
                    readLine = string.Format(StringTable.GetString(13294), labelHeight, readLine.Substring(readLine.IndexOf(StringTable.GetString(13312))));
                    myPrintString.AppendLine(readLine);
                }
                else if (readLine.StartsWith(StringTable.GetString(13002)))
                {
                    // The matching line is replaced by one of two fixed lines, chosen by whether
                    // the label is rotated 180 degrees.
                    if (LabelConfig.IsRoate180 == false)
                        myPrintString.AppendLine(StringTable.GetString(13318));
                    else
                        myPrintString.AppendLine(StringTable.GetString(13326));

                }
                else
                    myPrintString.AppendLine(readLine);


            }
            // Reader and file are closed before the template is sent, so printFile is not held
            // open while printing continues.
            fileReader.Close();
            myFile.Close();
            fileReader.Dispose();
            myFile.Dispose();

            //列印設定
            rowIndex = StartNum;
            // The rewritten template goes out as its own job before any label; Encoding.ASCII
            // turns any non-ASCII character into '?'.
            printBytes = Encoding.ASCII.GetBytes(myPrintString.ToString());
            Print(printBytes);

            //標籤
            try
            {

                printStream = new MemoryStream();
                // Each pass of this loop fills at most one sheet of LabelRows × LabelColumns
                // labels. i counts labels across sheets, and the inner breaks stop exactly at
                // LabelCount, so the last sheet may be partial. E.g. a 2×3 grid with LabelCount 8
                // gives 6 labels, then 2.
                for (int i = 0; i < LabelCount; )
                {
                    // Vertical order runs rows in the outer loop and columns in the inner loop.
                    // RightTop and RightBottom reverse the row index, and LeftBottom and
                    // RightBottom reverse the column index; with 3 columns and LeftBottom, col 0
                    // becomes colum 2.
                    if (LabelConfig.LabelSequence == PrintOrder.Vertical)//垂直
                    {
                        for (int row = 0; row < LabelConfig.LabelRows; row++)
                        {
                            int rownum = row;
                            if (LabelConfig.PrintStartLabelPosition == StartPosition.RightTop ||
                                LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom) rownum = LabelConfig.LabelRows - 1 - row;
                            for (int col = 0; col < LabelConfig.LabelColumns; col++)
                            {
                                int colum = col;
                                if (LabelConfig.PrintStartLabelPosition == StartPosition.LeftBottom ||
                                    LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom) colum = LabelConfig.LabelColumns - 1 - col;
                                // rowIndex starts at StartNum and rises by one per label across
                                // all sheets, so the nth label laid out gets StartNum + n as its
                                // RowIndex.
                                LabelItems.RowIndex = rowIndex;
                                LayoutLabel(colum, rownum);
                                rowIndex++;
                                i++;
                                if (i == LabelCount) break;
                            }
                            if (i == LabelCount) break;
                        }
                    }
                    else
                    {
                        //水平
                        for (int col = 0; col < LabelConfig.LabelColumns; col++)
                        {
                            // Horizontal order puts columns in the outer loop and rows in the
                            // inner loop, with the same reversal rules as the vertical branch.
                            int colum = col;
                            if (LabelConfig.PrintStartLabelPosition == StartPosition.LeftBottom ||
                                LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom) colum = LabelConfig.LabelColumns - 1 - col;
                            for (int row = 0; row < LabelConfig.LabelRows; row++)
                            {
                                int rownum = row;
                                if (LabelConfig.PrintStartLabelPosition == StartPosition.RightTop ||
                                    LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom) rownum = LabelConfig.LabelRows - 1 - row;
                                LabelItems.RowIndex = rowIndex;
                                LayoutLabel(colum, rownum);
                                rowIndex++;
                                i++;
                                if (i == LabelCount) break;
                            }
                            if (i == LabelCount) break;
                        }
                    }


                    //列印
                    myPrintString = new StringBuilder();
                    // The sheet ends with one line formatted with Copys, placed after all label
                    // commands already in printStream.
                    myPrintString.AppendLine(string.Format(StringTable.GetString(13334), Copys));

                    printBytes = Encoding.ASCII.GetBytes(myPrintString.ToString());
                    printStream.Write(printBytes, 0, printBytes.Length);
                    // The whole sheet is sent at once, and then a fresh stream replaces it so the
                    // next sheet starts empty.
                    Print(printStream.ToArray());
                    printStream = new MemoryStream();


                }

            }
            catch (ELabelException elabelex)
            {
                throw elabelex;
            }
            finally
            {
                // Runs after success and after an exception, so AbortPrintJob is called either
                // way.
                printStream.Flush();
                printStream.Close();
                AbortPrintJob();
            }


        }

        /// <summary>
        /// 繪製條碼
        /// </summary>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawBarcode(DrawBarcodes e)
        {
            e.GetValueText();

            if (e.ShowText == true)
            {
                // When ShowText is set, EAN-8, EAN-13 and UPC types skip the separate text
                // drawing, and every other type draws its text before the bars.
                switch (e.BarcodeType)
                {
                    case BarcodeType.CodeEAN8:
                    case BarcodeType.CodeEAN13:
                    case BarcodeType.CodeUPC_A:
                    case BarcodeType.CodeUPC_E0:
                    case BarcodeType.CodeUPC_E1:
                        break;
                    default:
                        DrawBarcodeText(e);
                        break;
                }
            }

            switch (e.BarcodeType)
            {
                // These types, plus ITF-14 and DUN-14 below, are always rendered through
                // DrawBarcodeToImage instead of a native barcode command.
                case BarcodeType.Code39Extended:
                case BarcodeType.CodeEAN128A:
                case BarcodeType.CodeEAN128B:
                case BarcodeType.CodeEAN128C:
                case BarcodeType.CodeEAN8:
                case BarcodeType.CodeEAN13:
                case BarcodeType.CodeUPC_A:
                case BarcodeType.CodeUPC_E0:
                case BarcodeType.CodeUPC_E1:
                    DrawBarcodeToImage(e);
                    break;
                case BarcodeType.Code_ITF14:
                case BarcodeType.Code_DUN14:
                    DrawBarcodeToImage(e);
                    break;
                default:
                    // The origin comes from the rotated barcode rectangle, converted to device
                    // units, plus the pointX/pointY offset, which is also added by every other
                    // draw method here.
                    int x = ToDeviceUnits(UnitConverter.Normalize(GetRotatedX((int)e.BarRotation, Rectangle.Round(e.BarcodeRectangle)))) + pointX;
                    int y = ToDeviceUnits(UnitConverter.Normalize(GetRotatedY((int)e.BarRotation, Rectangle.Round(e.BarcodeRectangle)))) + pointY;
                    int height = 0;
                    // Bar height follows the drawn orientation: the rectangle height at 0 and 180
                    // degrees, and its width at 90 and 270.
                    switch (e.BarRotation)
                    {
                        case RotationAngle.Rotation0:
                        case RotationAngle.Rotation180:
                            height = MmToDeviceUnits(e.BarcodeRectangle.Height);
                            break;
                        case RotationAngle.Rotation90:
                        case RotationAngle.Rotation270:
                            height = MmToDeviceUnits(e.BarcodeRectangle.Width);
                            break;
                    }

                    string barType = GetBarcodeType(e);
                    // The rotation's integer value divided by 90; an underlying value of 270 gives
                    // 3.
                    int barRotation = (int)e.BarRotation / 90;
                    int narrowBarWidth = e.MinBarWidth + 1;
                    // Math.Round with 0 digits rounds halves to even. MinBarWidth 1 and BarRatio
                    // 2.5 give narrow 2 and wide 5, while MinBarWidth 1 and ratio 2.25 give 4.5,
                    // which rounds to 4.
                    int wideBarWidth = (int)Math.Round((e.MinBarWidth + 1) * e.BarRatio, 0);
                    // A wide bar of 10 or more is drawn as an image instead; e.g. MinBarWidth 3
                    // and ratio 3 give 12.
                    if (wideBarWidth < 10)
                    {
                        string ret = string.Format(StringTable.GetString(13350), x, y, barRotation, barType, narrowBarWidth, wideBarWidth, height, ConvertToAscii(GetBarcodeValue(e)));
                        // The command and the 13040 terminator are written into the current
                        // sheet's stream, not sent immediately.
                        byte[] buf1 = Encoding.ASCII.GetBytes(ret + StringTable.GetString(13040));
                        printStream.Write(buf1, 0, buf1.Length);
                    }
                    else
                        DrawBarcodeToImage(e);
                    break;
            }
        }

        /// <summary>
        /// 回傳CODE格式
        /// </summary>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetBarcodeType(DrawBarcodes e)
        {
            // This default also covers every type not listed below, as well as Code128Auto.
            string barType = StringTable.GetString(5230);
            switch (e.BarcodeType)
            {
                case BarcodeType.Code_2_5_interleaved:
                    // Interleaved 2 of 5 and Code 39 pick one of two codes depending on
                    // ShowCheckNum.
                    if (e.ShowCheckNum == true)
                        barType = StringTable.GetString(13426);
                    else
                        barType = StringTable.GetString(5236);
                    break;
                case BarcodeType.Code128Auto:
                    barType = StringTable.GetString(5230);
                    break;
                case BarcodeType.Code128A:
                    barType = StringTable.GetString(13434);
                    break;
                case BarcodeType.Code128B:
                    barType = StringTable.GetString(13442);
                    break;
                case BarcodeType.Code128C:
                    barType = StringTable.GetString(13450);
                    break;
                case BarcodeType.CodeEAN128Auto:
                    barType = StringTable.GetString(13458);
                    break;
                case BarcodeType.Code39:
                    if (e.ShowCheckNum == true)
                        barType = StringTable.GetString(13466);
                    else
                        barType = StringTable.GetString(5242);
                    break;
                case BarcodeType.Code93:
                    barType = StringTable.GetString(5278);
                    break;
                case BarcodeType.CodeCodabar:
                    barType = StringTable.GetString(12924);
                    break;
            }
            return barType;
        }

        /// <summary>
        /// 取得值Text
        /// </summary>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetBarcodeValue(DrawBarcodes e)
        {
            string ValueText = string.Empty;
            switch (e.BarcodeType)
            {
                case BarcodeType.Code128A:
                case BarcodeType.Code128B:
                    // For Code 128 A and B, every occurrence of the 6206 string is removed from
                    // the value.
                    ValueText = e.ValueText.Replace(StringTable.GetString(6206), "");
                    break;
                case BarcodeType.CodeCodabar:
                    // Codabar values are wrapped in their start and end codes before they are
                    // sent.
                    ValueText = e.CodaStartCode + e.ValueText + e.CodaEndCode;
                    break;
                default:
                    ValueText = e.ValueText;
                    break;
            }
            return ValueText;
        }

        /// <summary>
        /// Edsl轉ASCII
        /// </summary>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ConvertToAscii(string e)
        {
            // The replacements run in order, so text produced by the first is also scanned by the
            // second.
            e = e.Replace(StringTable.GetString(13140), StringTable.GetString(13146));
            return e.Replace(StringTable.GetString(3734), StringTable.GetString(13154));
        }

        /// <summary>
        /// 開始繪製矩形
        /// </summary>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawRotateRectangle(RotatedRoundRectangle e)
        {
            // The position is converted from millimetres and shifted by the offset; the size is
            // converted but not shifted.
            int x = MmToDeviceUnits(e.ItemRectangle.X) + pointX;
            int y = MmToDeviceUnits(e.ItemRectangle.Y) + pointY;
            int width = MmToDeviceUnits(e.ItemRectangle.Width);
            int height = MmToDeviceUnits(e.ItemRectangle.Height);

            int lineWidth = MmToDeviceUnits(e.LineWidth);
            // Rounded corners, or a positive angle that is not a multiple of 90, go to
            // DrawRotatedRectangle instead; 180 passes here unchanged.
            if (e.Radius > 0 || (e.RoateAngle > 0 && e.RoateAngle % 90 != 0))
            {
                DrawRotatedRectangle(e);
                return;
            }

            // A quarter turn swaps the width and the height, keeping the same top-left origin.
            if (e.RoateAngle == 90 || e.RoateAngle == 270)
            {
                int tempWidth = width;
                width = height;
                height = tempWidth;
            }

            if (e.FillColor != Color.Transparent)
            {
                // A filled rectangle uses the 13474 command with origin and size, the same format
                // DrawSolidLine uses; the fill colour itself is not passed.
                string ret = StringTable.GetString(13474);
                ret = string.Format(ret, x, y, width, height);

                byte[] buf = Encoding.ASCII.GetBytes(ret);
                printStream.Write(buf, 0, buf.Length);

            }
            else
            {
                string ret = StringTable.GetString(13516);
                // An outline takes the top-left corner, the line width and the opposite corner, so
                // width and height are added to x and y here.
                ret = string.Format(ret, x, y, lineWidth, x + width, y + height);

                byte[] buf = Encoding.ASCII.GetBytes(ret);
                printStream.Write(buf, 0, buf.Length);
                return;
            }
        }

        /// <summary>
        /// 開始繪製線段
        /// </summary>
        /// <param name="startPoint">線段起點</param>
        /// <param name="endPoint">線段終點</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawSolidLine(PointF startPoint, PointF endPoint, float lineWidth)
        {
            int x = MmToDeviceUnits(startPoint.X) + pointX;
            int y = MmToDeviceUnits(startPoint.Y) + pointY;

            int width = 0;
            int height = 0;

            // Only X is compared: any change in X draws a horizontal bar, using the X span as its
            // width and the line width as its thickness. Otherwise the bar is vertical, e.g. from
            // (10,5) to (10,25) with width 0.5 mm it is MmToDeviceUnits(0.5) wide and
            // MmToDeviceUnits(20) tall.
            if (endPoint.X != startPoint.X)
            {
                width = MmToDeviceUnits(endPoint.X - startPoint.X);
                height = MmToDeviceUnits(lineWidth);
            }
            else
            {
                width = MmToDeviceUnits(lineWidth);
                height = MmToDeviceUnits(endPoint.Y - startPoint.Y);
            }

            // The line is sent as a filled box, using the same 13474 command as filled rectangles.
            string ret = StringTable.GetString(13474);
            ret = string.Format(ret, x, y, width, height);
            byte[] buf = Encoding.ASCII.GetBytes(ret);
            printStream.Write(buf, 0, buf.Length);
        }

        /// <summary>
        /// DrawImage轉Znt封包
        /// </summary>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawBitmap(Bitmap e, int X, int Y)
        {
            // The command is a header with position, bytes per row and row count, followed by the
            // raw packed bits and then a terminator.
            string sblter = StringTable.GetString(13564);
            int length = 0;
            int height = 0;
            byte[] tvvByte = BitmapToBytes(e, ref length, ref height);
            sblter = string.Format(sblter, X + pointX, Y + pointY, length,
            height);

            printBytes = Encoding.ASCII.GetBytes(sblter);
            printStream.Write(printBytes, 0, printBytes.Length);
            printStream.Write(tvvByte, 0, tvvByte.Length);
            // Exactly two bytes of the 13040 string's ASCII encoding are written as the
            // terminator.
            printStream.Write(Encoding.ASCII.GetBytes(StringTable.GetString(13040)), 0, 2);
        }

        /// <summary>
        /// 將檔案轉成byte[]
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private byte[] BitmapToBytes(Bitmap image, ref int length, ref int height)
        {
            int lineLength = 0;
            int lineHeight = 0;
            // The source is redrawn onto a white canvas of the aligned width, so the padding
            // columns read as white.
            lineLength = GetAlignedBitLength(image.Width);
            lineHeight = image.Height;
            // new Bitmap(width, height) creates a Format32bppArgb image, which is the only pixel
            // format the packing switch below handles.
            Bitmap bitmap = new Bitmap(lineLength, lineHeight);
            bitmap.SetResolution(image.VerticalResolution, image.HorizontalResolution);
            using (Graphics gr = Graphics.FromImage(bitmap))
            {
                gr.Clear(Color.White);
                gr.DrawImage(image, new Point(0, 0));
            }

            BitmapData bmpData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, bitmap.PixelFormat);
            byte[] buffer = new byte[bmpData.Stride * bmpData.Height];
            // The locked pixels are copied into a managed buffer; rows are Stride bytes apart,
            // which can exceed Width × 4.
            System.Runtime.InteropServices.Marshal.Copy(bmpData.Scan0, buffer, 0, buffer.Length);
            // Packs 8 pixels per byte, with at least 2 bytes per row. The row width is already
            // padded by GetAlignedBitLength, so for an aligned width of 64 px each row is 8 bytes, and
            // a 40×10 image padded to 64 gives 80 bytes.
            length = bmpData.Width / 8;
            if (length < 2) length = 2;
            height = bmpData.Height;
            byte[] buf = new byte[length * height];
            int j = 0;          //MST
            int q = 0;          //LST
            int q1 = 0;
            int p = 0;
            byte bit = 0xff;
            // Each row starts at y × length in the output, whatever the source stride is.
            for (int y = 0; y != bmpData.Height; y++)
            {
                q = y * length;
                q1 = 0;
                p = 0;
                for (int x = 0; x != bmpData.Width; x++)
                {
                    switch (bmpData.PixelFormat)
                    {
                        case PixelFormat.Format32bppArgb:
                            // Pixels shift in from the right, so the leftmost pixel of each group
                            // of 8 ends up in the highest bit.
                            bit <<= 1;
                            j = y * bmpData.Stride + x * 4;
                            // In 32bpp ARGB memory the bytes are B, G, R, A, so the first three
                            // are averaged. An average below 128 gives bit 0, e.g. (0,0,0), and
                            // 128 or more gives 1, e.g. (200,200,200).
                            if (((buffer[j + 2] + buffer[j + 1] + buffer[j]) / 3) < 128)
                                bit |= 0;
                            else
                                bit |= 1;

                            p++;
                            // A byte is stored after 8 pixels or at the row end. In a short final
                            // group the bits left over from the 0xff seed stay 1 above the pixel
                            // bits.
                            if (p == 8 || x == bmpData.Width - 1)
                            {
                                buf[q + q1] = bit;
                                p = 0;
                                // Resets the seed so the next byte again starts as 0xff.
                                bit = 0xff;
                                q1++;
                            }
                            break;
                    }
                }
            }
            bitmap.UnlockBits(bmpData);
            return buf;
        }

    }
}
