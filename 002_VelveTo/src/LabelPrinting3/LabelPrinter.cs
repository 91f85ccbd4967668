/*
 * Turns a label job into a text command stream for a label printer. OnBeforePrint first prints an
 * empty document to a file through the installed printer driver. It rewrites the setup lines in
 * that file and sends them as a header. It then lays out each label on each page, and the Draw
 * overrides called during that layout append ASCII commands and raw pattern bytes to the shared
 * commandStream. After each page, a print command carrying the copy count is added and the whole
 * buffer is sent. Barcodes with a printer type name become native barcode commands; other barcode
 * types go to DrawBarcodeToImage.
 */
namespace LabelPrinting3
{

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using Geometry;
    using ItemShapes;
    using LabelPrinting6;
    using BarCode = VelveTo.BarCode;
    using BarcodeType = VelveTo.BarcodeType;
    using ELabelException = VelveTo.ELabelException;
    using PrintOrder = VelveTo.PrintOrder;
    using RotationAngle = VelveTo.RotationAngle;
    using StartPosition = VelveTo.StartPosition;

    /// <summary>
    /// Overrides the drawing hooks of LabelPrinterBase so each item becomes printer commands. Every
    /// Draw method writes to commandStream, so they assume OnBeforePrint has already created it.
    /// </summary>
    internal class LabelPrinter
    : LabelPrinterBase
    {
        private List<string> commandLines = new List<string>();

        /// <summary>
        /// Scratch ASCII buffer reused for the header, the per-page print command and the bitmap
        /// header; it only holds meaningful data right after it is assigned.
        /// </summary>
        private byte[] commandBytes;

        /// <summary>
        /// Holds the commands of one page. It is created before layout starts and replaced by a new
        /// stream after each page is sent.
        /// </summary>
        private MemoryStream commandStream;

        protected override void OnBeforePrint()
        {
            // test if there is no item
            if (LabelItems.Count < 1) return;

            string sFilePath = Application.StartupPath +
                               @"\" +
                               "LabelJob" +
                               ".lab";
            // The PrintPage handler draws nothing, so the file holds only what the driver writes
            // for the job and its page settings. That file is read back below as the command
            // header.
            PrintDocument printDocument = new PrintDocument();
            printDocument.PrintPage +=
                new PrintPageEventHandler(
                (sender0, ppageevent0) =>
                {
                }
                );
            printDocument
                .DefaultPageSettings
                .PrinterSettings
                .PrinterName = PrinterName;
            // StandardPrintController prints without showing the status dialog, and PrintToFile
            // sends the driver output to sFilePath instead of the device.
            printDocument.PrintController = new StandardPrintController();
            printDocument.DocumentName = "LabelJob";
            printDocument.PrinterSettings.PrintToFile = true;
            printDocument.PrinterSettings.PrintFileName = sFilePath;
            printDocument.Print();

            OpenPrinter();

            // read all command and convert to print command
            StringBuilder sbCommand = new StringBuilder();
            FileStream stream = File.Open(sFilePath, FileMode.Open);
            StreamReader reader = new StreamReader(stream);
            // Peek returns -1 at the end of the file, which ends the loop; a line beginning with a
            // NUL character would also stop it, since Peek returns 0 for that character.
            while (reader.Peek() > 0)
            {
                string sString = reader.ReadLine();
                var sChars = sString.ToCharArray();
                // Lines starting with this exact prefix are dropped from the header.
                if (sString.StartsWith("OPEN, XX,1,2"))
                {
                    continue;
                }
                else if (sString.StartsWith("STACOL"))
                {
                    sbCommand.AppendLine(
                        string.Format(
                            "SHF,{0},D",
                            (int)(PrinterPoint
                            * LabelConfig.PageSize.MMVlaue.Width)));
                }
                else if (sString.StartsWith("FORMAT"))
                {
                    sbCommand.AppendLine(
                        string.Format(
                            "RIB, {0},1",
                            sString.Substring(sString.IndexOf(','))));
                }
                else if (sString.StartsWith("QTY,")
                         && !sString.Equals("QTY,1,"))
                {
                    if (!LabelConfig.IsRoate180)
                    {
                        sbCommand.AppendLine("MADD,1,-1,Q1,1");
                    }
                    else
                    {
                        sbCommand.AppendLine("MADD,1,-1,Q1,-1");
                    }
                }
                else
                {
                    sbCommand.AppendLine(sString);
                }
            }
            reader.Close();
            stream.Close();
            reader.Dispose();
            stream.Dispose();

            // rowIndex starts at StartNum and grows by one per label across all pages, so each
            // label reads the next data row through LabelItems.RowIndex.
            rowIndex = StartNum;
            // Print
            commandBytes = Encoding.ASCII.GetBytes(sbCommand.ToString());

            // The header goes out as its own Print call, after OpenPrinter and before any page.
            Print(commandBytes);

            try
            {
                commandStream = new MemoryStream();
                // nPageIndex counts labels laid out, not pages. Both grid loops stop as soon as it
                // reaches LabelCount, so the last page may be partly filled. With 2 rows, 3
                // columns and LabelCount 8, the first page takes 6 labels and the second takes 2,
                // and each page gets its own print command and Print call.
                int nPageIndex = 0;
                while (nPageIndex < LabelCount)
                {
                    // In this order the row loop is outer, so a page fills every column of one row
                    // before moving to the next row.
                    if (LabelConfig.LabelSequence == PrintOrder.Vertical)
                    {
                        for (int nRowIndex = 0;
                             nRowIndex < LabelConfig.LabelRows;
                             nRowIndex++)
                        {
                            int nRow = nRowIndex;

                            // test redirect
                            if (LabelConfig.PrintStartLabelPosition
                                == StartPosition.RightTop
                                || LabelConfig.PrintStartLabelPosition
                                   == StartPosition.RightBottom)
                            {
                                nRow = LabelConfig.LabelRows - 1 - nRowIndex;
                            }
                            for (int nColIndex = 0;
                                 nColIndex
                                 < LabelConfig.LabelColumns;
                                 nColIndex++)
                            {
                                int nCol = nColIndex;

                                // test redirect
                                if (LabelConfig.PrintStartLabelPosition
                                    == StartPosition.LeftBottom
                                    || LabelConfig.PrintStartLabelPosition
                                       == StartPosition.RightBottom)
                                {
                                    nCol = LabelConfig.LabelColumns
                                           - 1
                                           - nColIndex;
                                }
                                // RowIndex is set before LayoutLabel so the items read this
                                // label's data row. LayoutLabel then lays out the label at the
                                // chosen grid cell, and the Draw overrides below write into
                                // commandStream.
                                LabelItems.RowIndex = rowIndex;
                                LayoutLabel(nCol, nRow);
                                rowIndex = rowIndex + 1;
                                nPageIndex = nPageIndex + 1;
                                if (nPageIndex == LabelCount)
                                {
                                    break;
                                }
                            }
                            if (nPageIndex == LabelCount)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Otherwise the column loop is outer, so a page fills every row of one
                        // column before moving on; the same reversal rules for start positions
                        // apply.
                        for (int nColIndex = 0;
                             nColIndex < LabelConfig.LabelColumns;
                             nColIndex++)
                        {
                            int nCol = nColIndex;

                            // test redirect
                            if (LabelConfig.PrintStartLabelPosition
                                == StartPosition.LeftBottom
                                || LabelConfig.PrintStartLabelPosition
                                   == StartPosition.RightBottom)
                            {
                                nCol = LabelConfig.LabelColumns
                                       - 1
                                       - nColIndex;
                            }
                            for (int nRowIndex = 0;
                                 nRowIndex < LabelConfig.LabelRows;
                                 nRowIndex++)
                            {
                                int nRow = nRowIndex;

                                // test redirect
                                if (LabelConfig.PrintStartLabelPosition
                                    == StartPosition.RightTop
                                    || LabelConfig.PrintStartLabelPosition
                                       == StartPosition.RightBottom)
                                {
                                    nRow = LabelConfig.LabelRows - 1
                                           - nRowIndex;
                                }
                                LabelItems.RowIndex = rowIndex;
                                LayoutLabel(nCol, nRow);
                                rowIndex = rowIndex + 1;
                                nPageIndex = nPageIndex + 1;
                                if (nPageIndex == LabelCount)
                                {
                                    break;
                                }
                            }
                            if (nPageIndex == LabelCount)
                            {
                                break;
                            }
                        }
                    }

                    // The print command carries the copy count, so a Copys of 2 gives
                    // PRIPRX,,,2,,,. It is appended after the page's drawing commands, and then
                    // the whole buffer is sent.
                    sbCommand = new StringBuilder();
                    sbCommand.AppendLine(
                        string.Format("PRIPRX,,,{0},,,", Copys));
                    commandBytes = Encoding.ASCII.GetBytes(
                        sbCommand.ToString());
                    commandStream.Write(
                        commandBytes,
                        0,
                        commandBytes.Length);
                    Print(commandStream.ToArray());

                    // A fresh stream starts the next page so the commands already sent are not
                    // sent again.
                    commandStream = new MemoryStream();
                }
            }
            catch (ELabelException ex)
            {
                throw ex;
            }
            finally
            {
                // This runs after a successful run and after a failure in layout or Print alike,
                // so AbortPrintJob is reached either way.
                commandStream.Flush();
                commandStream.Close();
                AbortPrintJob();
            }
        }

        protected override void DrawBarcode(
            BarCode.DrawBarcodes drawBarcodes)
        {
            // GetValueText runs first; GetDrawText later reads ValueText to build the data of the
            // native command.
            drawBarcodes.GetValueText();
            // Text under the bars is drawn separately, except for the EAN-8, EAN-13 and UPC types,
            // which skip it here.
            if (drawBarcodes.ShowText)
            {
                switch (drawBarcodes.BarcodeType)
                {
                    case BarcodeType.CodeEAN8:
                    case BarcodeType.CodeEAN13:
                    case BarcodeType.CodeUPC_A:
                    case BarcodeType.CodeUPC_E0:
                    case BarcodeType.CodeUPC_E1:
                        break;
                    default:
                        DrawBarcodeText(drawBarcodes);
                        break;
                }
            }
            // EAN-128 variants, EAN/UPC types, ITF-14 and DUN-14 go to DrawBarcodeToImage. Every
            // other type is sent as a native BCD command.
            switch (drawBarcodes.BarcodeType)
            {
                case BarcodeType.CodeEAN128A:
                case BarcodeType.CodeEAN128B:
                case BarcodeType.CodeEAN128C:
                case BarcodeType.CodeEAN8:
                case BarcodeType.CodeEAN13:
                case BarcodeType.CodeUPC_A:
                case BarcodeType.CodeUPC_E0:
                case BarcodeType.CodeUPC_E1:
                    DrawBarcodeToImage(drawBarcodes);
                    break;
                case BarcodeType.Code_ITF14:
                case BarcodeType.Code_DUN14:
                    DrawBarcodeToImage(drawBarcodes);
                    break;
                default:
                    // The corner comes from GetRotatedX and GetRotatedY for the rotation angle. It
                    // is normalized by UnitConverter, converted to device units and shifted by the
                    // label's pointX and pointY offset.
                    int zoneLeft = ToDeviceUnits(
                                       UnitConverter
                                       .Normalize(
                                           GetRotatedX(
                                               (int)
                                               drawBarcodes
                                               .BarRotation,
                                               Rectangle.Round(
                                                   drawBarcodes
                                                   .BarcodeRectangle))))
                                   + pointX;
                    int zoneTop = ToDeviceUnits(
                                      UnitConverter
                                      .Normalize(
                                          GetRotatedY(
                                              (int)
                                              drawBarcodes
                                              .BarRotation,
                                              Rectangle.Round(
                                                  drawBarcodes
                                                  .BarcodeRectangle))))
                                  + pointY;
                    // Bar height follows the rectangle's height at 0 and 180 degrees and its width
                    // at 90 and 270 degrees; any other angle leaves it 0.
                    int height = 0;
                    switch (drawBarcodes.BarRotation)
                    {
                        case RotationAngle.Rotation0:
                        case RotationAngle.Rotation180:
                            height = MmToDeviceUnits(
                                drawBarcodes
                                    .BarcodeRectangle.Height);
                            break;
                        case RotationAngle.Rotation90:
                        case RotationAngle.Rotation270:
                            height = MmToDeviceUnits(
                                drawBarcodes.BarcodeRectangle.Width);
                            break;
                    }

                    string sBarCodeType = GetBarcodeType(drawBarcodes);
                    // Direction is the enum's integer value divided by 90, so a value of 270 gives
                    // 3.
                    int nDirection = (int)drawBarcodes.BarRotation
                                     / 90;

                    // .NET: barwith:barspace; Zenronex: barspace:barwith
                    int barSpace = drawBarcodes.MinBarWidth + 1;
                    // With MinBarWidth 1 and BarRatio 3, barSpace is 2 and barWith is 2 × 3 = 6.
                    // Math.Round rounds halves to even, so a product of 7.5 becomes 8.
                    int barWith = (int)
                        System.Math.Round((drawBarcodes.MinBarWidth + 1)
                                          * drawBarcodes.BarRatio, 0);

                    // The data text is argument 7, but its placeholder sits right after the type
                    // name and before the space, width and height fields. The text passes through
                    // GetDrawText and then Replace.
                    string sCmd = string.Format(
                        "BCD,A,{0},{1},4,{2},0,1,5,{3},{7},1,{4},{5},{6},N,A,A",
                        zoneLeft,
                        zoneTop,
                        nDirection,
                        sBarCodeType,
                        barSpace,
                        barWith,
                        height,
                        Replace(
                            GetDrawText(drawBarcodes)));
                    byte[] drawCmd = Encoding.ASCII.GetBytes(
                        sCmd + "\r\n");
                    commandStream.Write(drawCmd, 0, drawCmd.Length);
                    break;
            }
        }

        /// <summary>
        /// Maps the symbology to the printer's type name. Types with no case, and Code128Auto, fall
        /// back to Code128C. The interleaved 2 of 5, Code39 and Code39Extended names gain a WITH
        /// DIGIT form when ShowCheckNum is set.
        /// </summary>
        private string GetBarcodeType(
            BarCode.DrawBarcodes drawBarcodes)
        {
            string sBarCodeType = "Code128C";
            switch (drawBarcodes.BarcodeType)
            {
                case BarcodeType.Code_2_5_interleaved:
                    if (drawBarcodes.ShowCheckNum)
                    {
                        sBarCodeType = "INT2OF5(WITH DIGIT)";
                    }
                    else
                    {
                        sBarCodeType = "INT2OF5";
                    }
                    break;
                case BarcodeType.Code128Auto:
                    sBarCodeType = "Code128C";
                    break;
                case BarcodeType.Code128A:
                    sBarCodeType = "Code128A";
                    break;
                case BarcodeType.Code128B:
                    sBarCodeType = "Code128B";
                    break;
                case BarcodeType.Code128C:
                    sBarCodeType = "Code128C";
                    break;
                case BarcodeType.CodeEAN128Auto:
                    sBarCodeType = "UCCEAN128/GS1-128";
                    break;
                case BarcodeType.Code39:
                    if (drawBarcodes.ShowCheckNum)
                    {
                        sBarCodeType = "Code39(WITH DIGIT)";
                    }
                    else
                    {
                        sBarCodeType = "Code39";
                    }
                    break;
                case BarcodeType.Code39Extended:
                    if (drawBarcodes.ShowCheckNum)
                    {
                        sBarCodeType = "Code39Extended(WITH DIGIT)";
                    }
                    else
                    {
                        sBarCodeType = "Code39Extended";
                    }
                    break;
                case BarcodeType.Code93:
                    sBarCodeType = "Code93";
                    break;
                case BarcodeType.CodeCodabar:
                    sBarCodeType = "NW-7";
                    break;
            }
            return sBarCodeType;
        }

        /// <summary>
        /// Builds the barcode data. Apostrophes are stripped for Code128Auto and Code128A, so A'B
        /// becomes AB. Codabar is wrapped in its start and end codes, and other types pass
        /// ValueText unchanged.
        /// </summary>
        private string GetDrawText(
            BarCode.DrawBarcodes drawBarcodes)
        {
            string sDrawText = string.Empty;
            switch (drawBarcodes.BarcodeType)
            {
                case BarcodeType.Code128Auto:
                case BarcodeType.Code128A:
                    sDrawText = drawBarcodes.ValueText.Replace("'", "");
                    break;
                case BarcodeType.CodeCodabar:
                    sDrawText = drawBarcodes.CodaStartCode
                                + drawBarcodes.ValueText
                                + drawBarcodes.CodaEndCode;
                    break;
                default:
                    sDrawText = drawBarcodes.ValueText;
                    break;
            }
            return sDrawText;
        }
        /// <summary>
        /// Rewrites characters before they enter the data field: &amp; becomes NUM and a double
        /// quote becomes INCH, so 5"&amp;A is sent as 5INCHNUMA.
        /// </summary>
        private string Replace(string sValue)
        {
            // Replace "&" -> NUM
            sValue = sValue.Replace("&", "NUM");
            return sValue.Replace("\"", "INCH");
        }

        protected override void DrawRotateRectangle(
            RotatedRoundRectangle graphicsLines)
        {
            // Unlike the barcode path, the corner is the item's unrotated X and Y converted from
            // millimetres, plus the label offset.
            int zoneLeft = MmToDeviceUnits(
                               graphicsLines.ItemRectangle.X)
                           + pointX;
            int zoneTop = MmToDeviceUnits(
                              graphicsLines.ItemRectangle.Y)
                          + pointY;
            int zoneWidth = MmToDeviceUnits(
                graphicsLines.ItemRectangle.Width);
            int zoneHeight = MmToDeviceUnits(
                graphicsLines.ItemRectangle.Height);
            int lineWidth = MmToDeviceUnits(
                graphicsLines.LineWidth);

            // && binds tighter than ||, so rounded corners, or any positive angle that is not a
            // multiple of 90, go to DrawRotatedRectangle. Square rectangles at 0, 90, 180 or 270
            // degrees become native commands.
            if (graphicsLines.Radius > 0
                || graphicsLines.RoateAngle > 0
                   && graphicsLines.RoateAngle % 90 != 0)
            {
                DrawRotatedRectangle(graphicsLines);
            }
            else
            {
                // At 90 or 270 degrees only the size is swapped, so a 30 × 10 item is sent 10 wide
                // and 30 high while its corner stays at the item's X and Y.
                if (graphicsLines.RoateAngle == 90
                    || graphicsLines.RoateAngle == 270)
                {
                    int nTemp = zoneWidth;
                    zoneWidth = zoneHeight;
                    zoneHeight = nTemp;
                }

                // A filled rectangle is sent as one solid block and returns early, so no outline
                // is drawn for it. Like the barcode command, these commands end with a trailing
                // CRLF.
                if (graphicsLines.FillColor != Color.Transparent)
                {
                    string sCmd = "LNE,A,{0},{1},0,5,{2},0,{3}";
                    sCmd = string.Format(
                        sCmd,
                        zoneLeft,
                        zoneTop,
                        zoneWidth,
                        zoneHeight);
                    byte[] drawCmd = Encoding.ASCII.GetBytes(
                        sCmd + "\r\n");
                    commandStream.Write(drawCmd, 0, drawCmd.Length);
                    return;
                }

                // An unfilled rectangle becomes an outline command with the line width and the
                // opposite corner, computed as left plus width and top plus height.
                string sCmd1 = "LND,A,{0},{1},0,3,{2},0,1,{3},{4}";
                sCmd1 = string.Format(
                    sCmd1,
                    zoneLeft,
                    zoneTop,
                    lineWidth,
                    zoneLeft + zoneWidth,
                    zoneTop + zoneHeight);
                byte[] drawCmd1 = Encoding.ASCII.GetBytes(sCmd1 + "\r\n");
                commandStream.Write(drawCmd1, 0, drawCmd1.Length);
            }
        }

        /// <summary>
        /// Draws only horizontal or vertical lines, each as one solid block. Any difference in X
        /// makes the line horizontal, and the end point's Y is then ignored; otherwise the line is
        /// vertical. The line width becomes the block's other side. The extent is end minus start,
        /// so a start to the right of or below its end yields a negative size.
        /// </summary>
        protected override void DrawSolidLine(
            PointF startPoint,
            PointF endPoint,
            float lineWidth)
        {
            int zoneLeft = MmToDeviceUnits(startPoint.X) + pointX;
            int zoneTop = MmToDeviceUnits(startPoint.Y) + pointY;
            int zoneWidth = 0;
            int zoneHeight = 0;

            if (endPoint.X != startPoint.X)
            {
                zoneWidth = MmToDeviceUnits(endPoint.X - startPoint.X);
                zoneHeight = MmToDeviceUnits(lineWidth);
            }
            else
            {
                zoneWidth = MmToDeviceUnits(lineWidth);
                zoneHeight = MmToDeviceUnits(endPoint.Y - startPoint.Y);
            }

            string sCmd = "LNE,A,{0},{1},0,5,{2},0,{3}";
            sCmd = string.Format(
                sCmd,
                zoneLeft,
                zoneTop,
                zoneWidth,
                zoneHeight);
            byte[] drawCmd = Encoding.ASCII.GetBytes(sCmd + "\r\n");
            commandStream.Write(drawCmd, 0, drawCmd.Length);
        }

        /// <summary>
        /// Unlike the other Draw methods, zoneLeft and zoneTop arrive already in device units; only
        /// the label offset is added here.
        /// </summary>
        protected override void DrawBitmap(
            Bitmap bitmap,
            int zoneLeft,
            int zoneTop)
        {
            // convert bitmap to byte[]
            string sCommand = "PIC,A,{0},{1},0,{2},{3}\r\n";
            int pictureWidth = 0;
            int pictureHeight = 0;
            // The header's size fields are the pattern's bytes per row and its row count. The raw
            // pattern bytes follow the header, then a closing CRLF.
            byte[] sutff = GetPicturePatten(
                bitmap,
                out pictureWidth,
                out pictureHeight);
            sCommand = string.Format(
                sCommand,
                zoneLeft + pointX,
                zoneTop + pointY,
                pictureWidth,
                pictureHeight);
            // Reuses the commandBytes field as scratch, which overwrites its earlier content.
            commandBytes = Encoding.ASCII.GetBytes(sCommand);
            commandStream.Write(
                commandBytes,
                0,
                commandBytes.Length);
            commandStream.Write(sutff, 0, sutff.Length);
            commandStream.Write(Encoding.ASCII.GetBytes("\r\n"), 0, 2);
        }

        /// <summary>
        /// Converts a bitmap to one bit per pixel, packed row by row. nByteCount returns the bytes
        /// per row and nLineCount the number of rows.
        /// </summary>
        private byte[] GetPicturePatten(
            Bitmap bitmap,
            out int nByteCount,
            out int nLineCount)
        {
            int nPixelWidth = 0;
            int nPixelHeight = 0;

            // The width is widened by GetAlignedBitLength. The copy is cleared to white before the
            // image is drawn at its origin, so the added columns read as light pixels.
            nPixelWidth = GetAlignedBitLength(bitmap.Width);
            nPixelHeight = bitmap.Height;
            // new Bitmap(width, height) creates a Format32bppArgb image, so the switch below
            // always matches that case.
            Bitmap newBitmap = new Bitmap(nPixelWidth, nPixelHeight);
            newBitmap.SetResolution(
                bitmap.VerticalResolution,
                bitmap.HorizontalResolution);
            using (Graphics g = Graphics.FromImage(newBitmap))
            {
                g.Clear(Color.White);
                g.DrawImage(bitmap, new Point(0, 0));
            }

            // LockBits followed by Marshal.Copy takes the whole buffer, stride included, so the
            // pixel at row i and column j starts at i × Stride + j × 4.
            BitmapData bitmapData = newBitmap.LockBits(
                new Rectangle(
                    0,
                    0,
                    newBitmap.Width,
                    newBitmap.Height),
                ImageLockMode.ReadOnly,
                newBitmap.PixelFormat);
            int nByte = bitmapData.Stride
                        * bitmapData.Height;
            byte[] nOriBytes = new byte[nByte];
            Marshal.Copy(
                bitmapData.Scan0,
                nOriBytes,
                0,
                nOriBytes.Length);

            // Bytes per row is the padded width divided by 8, rounded down, with a floor of two.
            int BytesCountPerRow =
                bitmapData.Width / 8;
            if (BytesCountPerRow < 2)
            {
                BytesCountPerRow = 2; // at least two bytes per row
            }
            int RowsCount = bitmapData.Height;
            nByteCount = BytesCountPerRow;
            nLineCount = RowsCount;
            var nPat = new byte[BytesCountPerRow * RowsCount];
            int ip = 0;
            int np = 0;
            int nj = 0;
            int ni = 0;
            // b starts at 0xff and is shifted left before each pixel bit is ORed in, so after
            // eight pixels all the original ones are gone. A row-end byte with fewer pixels keeps
            // them in its low bits with ones above them. Three pixels dark, light, dark give 0xFA.
            byte b = 0xff;
            for (int i = 0; i != bitmapData.Height; i++)
            {
                np = i * BytesCountPerRow;
                nj = 0;
                ni = 0;
                for (int j = 0;
                     j != bitmapData.Width;
                     j++)
                {
                    //取4个字节的数据用于判断
                    switch (bitmapData.PixelFormat)
                    {
                        // In memory a Format32bppArgb pixel is blue, green, red, alpha. The first
                        // three bytes are averaged and alpha is ignored. An average below 128
                        // gives a 0 bit, and anything else gives a 1.
                        case PixelFormat.Format32bppArgb:
                            b <<= 1;
                            ip = i * bitmapData.Stride
                                 + j * 4;
                            int nMax = (nOriBytes[ip + 2]
                                        + nOriBytes[ip + 1]
                                        + nOriBytes[ip]) / 3;
                            if (nMax < 128)
                            {
                                b |= 0;
                            }
                            else
                            {
                                b |= 1;
                            }
                            ni++;

                            if (ni == 8 || j == bitmapData.Width - 1)
                            {
                                nPat[np + nj] = b;
                                ni = 0;
                                b = 0xff;
                                nj++;
                            }
                            break;
                    }
                }
            }
            // The pattern has already been copied out, so the lock is released before returning.
            newBitmap.UnlockBits(bitmapData);
            return nPat;
        }
    }
}
