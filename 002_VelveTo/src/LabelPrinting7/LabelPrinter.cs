/*
 * Builds a raw command stream for a label printer and sends it in batches. OnBeforePrint prints an
 * empty page to a cache file through the Windows print system, rewrites a few lines of that output
 * to match the configured page size and rotation, and sends the result as a header. It then walks
 * the label grid in the configured order and calls LayoutLabel for each label. The Draw overrides
 * write ASCII commands or packed bitmap bytes into the shared commandStream. After each pass over
 * the grid a closing line is added, the stream is sent with Print, and a new stream is started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using VelveTo;

namespace LabelPrinting7
{

    /// <summary>
    /// Overrides the base printer's hooks so that shapes, lines, barcodes and bitmaps become
    /// printer commands instead of GDI drawing.
    /// </summary>
    class LabelPrinter : LabelPrinting6.LabelPrinterBase
    {

        /// <summary>
        /// Scratch buffer reused for the header, each batch terminator and bitmap command text; it
        /// only ever holds the most recently encoded bytes.
        /// </summary>
        byte[] commandBytes;
        /// <summary>
        /// Collects the commands for the current batch. The Draw methods write into it, so they
        /// depend on OnBeforePrint having created it before the layout loop.
        /// </summary>
        System.IO.MemoryStream commandStream;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnBeforePrint()
        {
            // With no label items the method returns before anything is spooled or the printer is
            // opened.
            if (LabelItems.Count < 1)
                return;
            string cacheFile = System.Windows.Forms.Application.StartupPath + "\\cache.txt";
            System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
            // The handler draws nothing, so the captured file holds only what the driver emits
            // around an empty page.
            printDocument.PrintPage += delegate{};
            printDocument.DefaultPageSettings.PrinterSettings.PrinterName = PrinterName;
            // StandardPrintController prints without the progress dialog that the default WinForms
            // controller shows.
            printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
            printDocument.DocumentName = Resources2.StringTable.gAxz2GG121(10364);
            // PrintToFile together with PrintFileName sends the spooled output to cacheFile
            // instead of the device, and the loop below parses that file.
            printDocument.PrinterSettings.PrintToFile = true;
            printDocument.PrinterSettings.PrintFileName = cacheFile;
            printDocument.Print();
            OpenPrinter();
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            System.IO.FileStream fileStream = System.IO.File.Open(cacheFile, System.IO.FileMode.Open);
            System.IO.StreamReader reader = new System.IO.StreamReader(fileStream);
            // Reads the captured driver output one line at a time into the header builder.
            while (reader.Peek() > 0)
            {
                string line = reader.ReadLine();

                // Lines equal to this table entry are left out of the header. The same entry is
                // appended at the end of every batch (see the builder reset after the grid loop),
                // so it is sent after the labels rather than before them.
                if (!line.Equals(Resources2.StringTable.gAxz2GG121(5308)))
                {
                    // Lines with one of three prefixes are replaced. The first two become lines
                    // formatted with the configured page height and width. The third is swapped
                    // for a fixed entry only when IsRoate180 is set; otherwise it is kept as it
                    // is.
                    if (line.StartsWith(Resources2.StringTable.gAxz2GG121(13628)))
                    {
                        builder.AppendLine(string.Format(Resources2.StringTable.gAxz2GG121(13636), LabelConfig.PageSize.MMVlaue.Height));
                    }
                    else if (line.StartsWith(Resources2.StringTable.gAxz2GG121(13654)))
                    {
                        builder.AppendLine(string.Format(Resources2.StringTable.gAxz2GG121(13662), LabelConfig.PageSize.MMVlaue.Width));
                    }
                    else if (line.StartsWith(Resources2.StringTable.gAxz2GG121(13676)))
                    {
                        if (LabelConfig.IsRoate180)
                            builder.AppendLine(Resources2.StringTable.gAxz2GG121(13684));
                        else
                            builder.AppendLine(line);


                    }
                    else
                    {
                        builder.AppendLine(line);
                    }
                }
            }
            // Closes both the reader and the file so the cache file is released before the next
            // print overwrites it.
            reader.Close();
            fileStream.Close();
            reader.Dispose();
            fileStream.Dispose();
            // The last header line is formatted with Copys.
            builder.AppendLine(string.Format(Resources2.StringTable.gAxz2GG121(13694), Copys));
            // rowIndex starts at StartNum and grows by one per label across all batches. For
            // example, StartNum 5 with three labels gives 5, 6, 7.
            rowIndex = StartNum;
            // Encoding.ASCII turns any non-ASCII character into '?'.
            commandBytes = System.Text.Encoding.ASCII.GetBytes(builder.ToString());
            // The header goes out as a separate Print call before any label batch.
            Print(commandBytes);
            try
            {
                commandStream = new System.IO.MemoryStream();
                // printedCount counts labels over all batches, and the outer loop runs until it
                // reaches LabelCount. Each outer pass lays out at most LabelRows × LabelColumns
                // labels. For example, 2 rows, 3 columns and LabelCount 8 give a batch of 6 and
                // then a batch of 2. A LabelCount of 0 or less sends no batch.
                int printedCount = 0;
                int rowPosition;
                while (printedCount < LabelCount)
                {
                    // Vertical order loops over rows outside and columns inside; any other order
                    // swaps the two loops.
                    if (LabelConfig.LabelSequence == PrintOrder.Vertical)
                    {
                        for (int row = 0; row < LabelConfig.LabelRows; row++)
                        {
                            rowPosition = row;
                            // A right-hand start position reverses the row index. With LabelRows
                            // 3, row 0 maps to 2, 1 to 1 and 2 to 0.
                            if (LabelConfig.PrintStartLabelPosition == StartPosition.RightTop || LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom)
                            {
                                rowPosition = LabelConfig.LabelRows - 1 - row;
                            }
                            for (int column = 0; column < LabelConfig.LabelColumns; column++)
                            {

                                int columnPosition = column;
                                // A bottom start position reverses the column index the same way:
                                // LabelColumns − 1 − column.
                                if (LabelConfig.PrintStartLabelPosition == StartPosition.LeftBottom || LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom)
                                {
                                    columnPosition = LabelConfig.LabelColumns - 1 - column;
                                }
                                // RowIndex is set before LayoutLabel so the layout of this label
                                // sees its own index.
                                LabelItems.RowIndex = rowIndex;
                                LayoutLabel(columnPosition, rowPosition);
                                rowIndex++;//20190612修改RowIndex赋值错误的问题
                                printedCount++;
                                // Both the inner and the outer break are needed to stop partway
                                // through the grid once the last label is laid out.
                                if (printedCount == LabelCount)
                                {
                                    break;
                                }
                            }
                            if (printedCount == LabelCount)
                                break;
                        }
                    }
                    else
                    {
                        for (int column = 0; column < LabelConfig.LabelColumns; column++)
                        {
                            int columnPosition = column;
                            if (LabelConfig.PrintStartLabelPosition == StartPosition.LeftBottom || LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom)
                            {
                                columnPosition = LabelConfig.LabelColumns - 1 - column;
                            }
                            for (int row = 0; row < LabelConfig.LabelRows; row++)
                            {
                                rowPosition = row;
                                if (LabelConfig.PrintStartLabelPosition == StartPosition.RightTop || LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom)
                                {
                                    rowPosition = LabelConfig.LabelRows - 1 - row;
                                }
                                LabelItems.RowIndex = rowIndex;
                                LayoutLabel(columnPosition, rowPosition);
                                rowIndex++;//20190612修改RowIndex赋值错误的问题
                                printedCount++;
                                if (printedCount == LabelCount)
                                {
                                    break;
                                }
                            }
                            if (printedCount == LabelCount)
                                break;

                        }

                    }
                    // A new builder holds only the entry that was removed from the header, and it
                    // is written after this batch's label commands.
                    builder = new System.Text.StringBuilder();
                    builder.AppendLine(Resources2.StringTable.gAxz2GG121(5308));
                    commandBytes = System.Text.Encoding.ASCII.GetBytes(builder.ToString());
                    commandStream.Write(commandBytes, 0, commandBytes.Length);

                    // The whole batch is sent at once. The new stream then makes sure the next
                    // batch starts empty.
                    Print(commandStream.ToArray());

                    commandStream = new System.IO.MemoryStream();
                }
            }
            catch (ELabelException ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block closes the current stream and calls AbortPrintJob whether the
                // loop finished or an ELabelException was thrown.
                commandStream.Flush();
                commandStream.Close();
                AbortPrintJob();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawBarcode(VelveTo.BarCode.DrawBarcodes e)
        {
            // Runs before e.ValueText is read in GetBarcodeData.
            e.GetValueText();
            // Text is drawn separately except for the EAN128 variants, EAN8 and EAN13. UPC, ITF14
            // and DUN14 are also rendered as images below but still get their text from
            // DrawBarcodeText.
            if (e.ShowText)
            {
                switch (e.BarcodeType)
                {
                    case VelveTo.BarcodeType.CodeEAN128A:
                    case VelveTo.BarcodeType.CodeEAN128B:
                    case VelveTo.BarcodeType.CodeEAN128C:
                    case VelveTo.BarcodeType.CodeEAN8:
                    case VelveTo.BarcodeType.CodeEAN13:
                        break;
                    default:
                        DrawBarcodeText(e);
                        break;
                }
            }
            // Types in this list are always rendered as a bitmap. Every other type becomes a
            // single barcode command line, unless its narrow bar is too wide.
            switch (e.BarcodeType)
            {
                case VelveTo.BarcodeType.CodeEAN128A:
                case VelveTo.BarcodeType.CodeEAN128B:
                case VelveTo.BarcodeType.CodeEAN128C:
                case VelveTo.BarcodeType.CodeUPC_A:
                case VelveTo.BarcodeType.CodeUPC_E0:
                case VelveTo.BarcodeType.CodeUPC_E1:
                case VelveTo.BarcodeType.CodeEAN8:
                case VelveTo.BarcodeType.CodeEAN13:
                case VelveTo.BarcodeType.Code_ITF14:
                case VelveTo.BarcodeType.Code_DUN14:
                    {
                        DrawBarcodeToImage(e);//ean 码采用图片方式输出
                        break;
                    }
                default:
                    {
                        // The position comes from the rounded barcode rectangle, chosen by
                        // rotation through GetRotatedX or GetRotatedY, normalised, converted to
                        // device units and shifted by the label origin pointX/pointY.
                        int x = ToDeviceUnits(Geometry.UnitConverter.Normalize(GetRotatedX((int)e.BarRotation, System.Drawing.Rectangle.Round(e.BarcodeRectangle)))) + pointX;
                        int y = ToDeviceUnits(Geometry.UnitConverter.Normalize(GetRotatedY((int)e.BarRotation, System.Drawing.Rectangle.Round(e.BarcodeRectangle)))) + pointY;
                        int barHeight = 0;
                        // Bar height is the rectangle's extent across the bars: its height at 0 or
                        // 180 degrees and its width at 90 or 270. Any other value leaves 0.
                        switch (e.BarRotation)
                        {
                            case VelveTo.RotationAngle.Rotation0:
                            case VelveTo.RotationAngle.Rotation180:
                                barHeight = MmToDeviceUnits(e.BarcodeRectangle.Height);
                                break;
                            case VelveTo.RotationAngle.Rotation90:
                            case VelveTo.RotationAngle.Rotation270:
                                barHeight = MmToDeviceUnits(e.BarcodeRectangle.Width);
                                break;
                            default:
                                break;
                        }
                        // The narrow bar is MinBarWidth + 1. A value above 10 falls back to the
                        // image path, so MinBarWidth 10 gives 11 and uses the image.
                        int narrowWidth = e.MinBarWidth + 1;
                        if (narrowWidth > 10)
                        {
                            DrawBarcodeToImage(e);
                            return;
                        }
                        string symbology = GetBarcodeSymbology(e);
                        // The enum's integer value is divided by 90 with truncation.
                        int rotation = (int)e.BarRotation / 90;
                        // Math.Round with zero digits rounds halves to even. For example, narrow 2
                        // with BarRatio 2.25 gives 4.5, which becomes 4, while BarRatio 2.5 gives
                        // 5.
                        int wideWidth = (int)System.Math.Round((double)((e.MinBarWidth + 1) * e.BarRatio), 0);
                        // The command takes nine arguments in this order; the eighth is always 0.
                        string command = string.Format(Resources2.StringTable.gAxz2GG121(13708), symbology, x,
                        y, narrowWidth, wideWidth, barHeight, rotation, 0, GetBarcodeData(e));
                        // This command gets "\r\n" appended here, whereas the other Draw methods
                        // write their formatted table strings unchanged.
                        byte[] bytes = System.Text.Encoding.ASCII.GetBytes(command + "\r\n");
                        commandStream.Write(bytes, 0, bytes.Length);
                        break;
                    }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetBarcodeSymbology(VelveTo.BarCode.DrawBarcodes e)
        {
            // Any type not listed below keeps this default symbology.
            string symbology = Resources2.StringTable.gAxz2GG121(5230);
            switch (e.BarcodeType)
            {
                case VelveTo.BarcodeType.Code_2_5_interleaved:
                    symbology = Resources2.StringTable.gAxz2GG121(12942);
                    break;
                case VelveTo.BarcodeType.Code128A:
                case VelveTo.BarcodeType.Code128B:
                // All six Code128 and EAN128 subsets share one symbology; the subset itself is
                // carried by the data prefix from GetBarcodeData.
                case VelveTo.BarcodeType.Code128C:
                case VelveTo.BarcodeType.CodeEAN128A:
                case VelveTo.BarcodeType.CodeEAN128B:
                case VelveTo.BarcodeType.CodeEAN128C:
                    symbology = Resources2.StringTable.gAxz2GG121(13788);
                    break;
                case VelveTo.BarcodeType.Code128Auto:
                    symbology = Resources2.StringTable.gAxz2GG121(12960);
                    break;
                case VelveTo.BarcodeType.CodeEAN128Auto:
                    symbology = Resources2.StringTable.gAxz2GG121(12978);
                    break;
                case VelveTo.BarcodeType.Code39:
                case VelveTo.BarcodeType.Code39Extended:
                    // The same table entry serves here as the Code39 symbology and in
                    // GetBarcodeData as the Code128A prefix.
                    symbology = Resources2.StringTable.gAxz2GG121(5284);
                    break;
                case VelveTo.BarcodeType.Code93:
                    symbology = Resources2.StringTable.gAxz2GG121(12954);
                    break;
                case VelveTo.BarcodeType.CodeCodabar:
                    symbology = Resources2.StringTable.gAxz2GG121(12948);
                    break;
            }
            return symbology;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetBarcodeData(VelveTo.BarCode.DrawBarcodes e)
        {
            string prefix = string.Empty;
            // Only the Code128 and EAN128 subsets get a prefix. Every other type sends ValueText
            // alone, and a null ValueText leaves just the prefix.
            switch (e.BarcodeType)
            {
                case VelveTo.BarcodeType.Code128A:
                    prefix = Resources2.StringTable.gAxz2GG121(5284);
                    break;
                case VelveTo.BarcodeType.Code128B:
                    prefix = Resources2.StringTable.gAxz2GG121(5290);
                    break;
                case VelveTo.BarcodeType.Code128C:
                    prefix = Resources2.StringTable.gAxz2GG121(5296);
                    break;
                case VelveTo.BarcodeType.CodeEAN128A:
                    prefix = Resources2.StringTable.gAxz2GG121(13796);
                    break;
                case VelveTo.BarcodeType.CodeEAN128B:
                    prefix = Resources2.StringTable.gAxz2GG121(13806);
                    break;
                case VelveTo.BarcodeType.CodeEAN128C:
                    prefix = Resources2.StringTable.gAxz2GG121(13816);
                    break;
                default:
                    break;
            }
            return prefix + e.ValueText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string EscapeText(string text)
        {
            // The two replacements run one after the other, so the second also sees any text that
            // the first one inserted.
            text = text.Replace(Resources2.StringTable.gAxz2GG121(13140), Resources2.StringTable.gAxz2GG121(13146));
            return text.Replace(Resources2.StringTable.gAxz2GG121(3734), Resources2.StringTable.gAxz2GG121(13154));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawRotateRectangle(ItemShapes.RotatedRoundRectangle rectangle)
        {
            int left, top, width, height, lineWidth;
            // Rectangle coordinates are converted from millimetres to device units and shifted by
            // the label origin.
            left = MmToDeviceUnits(rectangle.ItemRectangle.X) + pointX;
            top = MmToDeviceUnits(rectangle.ItemRectangle.Y) + pointY;
            width = MmToDeviceUnits(rectangle.ItemRectangle.Width);
            height = MmToDeviceUnits(rectangle.ItemRectangle.Height);
            lineWidth = MmToDeviceUnits(rectangle.LineWidth);
            // Rounded corners, or an angle that is not a multiple of 90 (for example 45), go to
            // DrawRotatedRectangle. A right-angle rectangle continues to the command path below.
            if (rectangle.Radius > 0f || (rectangle.RoateAngle > 0 && (rectangle.RoateAngle % 90) != 0))
            {
                DrawRotatedRectangle(rectangle);
                return;
            }
            // At 90 or 270 degrees the width and height are swapped while the top-left corner
            // stays at left/top.
            if (rectangle.RoateAngle == 90 || rectangle.RoateAngle == 270)
            {
                int swap = width;
                width = height;
                height = swap;
            }
            string command = string.Empty;
            // The fill counts as empty for Transparent, White, or an ARGB value of 16777215
            // (0x00FFFFFF, which is white with alpha 0). Color's == also compares how the colour
            // was created, so the ToArgb test catches a transparent white that is not the named
            // Transparent.
            if (rectangle.FillColor == System.Drawing.Color.Transparent ||
                rectangle.FillColor == System.Drawing.Color.White || rectangle.FillColor.ToArgb() == 16777215)
            {
                // An unfilled box gets both corners and the line width twice; the filled form
                // below gets only the corners.
                command = string.Format(Resources2.StringTable.gAxz2GG121(13826), left, top, left + width, top + height,
                    lineWidth, lineWidth);
            }
            else
            {
                command = string.Format(Resources2.StringTable.gAxz2GG121(13878), left, top, left + width, top + height);
            }
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(command);
            commandStream.Write(bytes, 0, bytes.Length);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawSolidLine(System.Drawing.PointF start, System.Drawing.PointF end, float lineWidth)
        {
            int x = MmToDeviceUnits(start.X) + pointX;
            int y = MmToDeviceUnits(start.Y) + pointY;
            int width = 0;
            int height = 0;
            // Any change in X is treated as a horizontal line whose length is the X difference and
            // whose thickness is lineWidth; otherwise the line is vertical. For example,
            // (10,5)→(30,5) gives a 20 mm width. The length is end minus start, so it is negative
            // when end lies left of or above start.
            if (end.X != start.X)
            {
                width = MmToDeviceUnits(end.X - start.X);
                height = MmToDeviceUnits(lineWidth);
            }
            else
            {
                width = MmToDeviceUnits(lineWidth);
                height = MmToDeviceUnits(end.Y - start.Y);
            }
            string command = Resources2.StringTable.gAxz2GG121(13916);
            command = string.Format(command, x, y, width, height);
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(command);
            commandStream.Write(bytes, 0, bytes.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawBitmap(System.Drawing.Bitmap bitmap, int x, int y)
        {
            // x and y arrive already in device units and only get the label origin added. The
            // header carries the bytes per row and the row count, followed by the packed pixels.
            string command = Resources2.StringTable.gAxz2GG121(13958);
            int bytesPerRow = 0;
            int rowCount = 0;
            byte[] imageData = ConvertBitmapToBytes(bitmap, ref bytesPerRow, ref rowCount);
            command = string.Format(command, x + pointX, y + pointY, bytesPerRow, rowCount);
            commandBytes = System.Text.Encoding.ASCII.GetBytes(command);
            commandStream.Write(commandBytes, 0, commandBytes.Length);
            commandStream.Write(imageData, 0, imageData.Length);
            // Only the first two bytes of this entry's ASCII encoding are written after the image
            // data.
            commandStream.Write(System.Text.Encoding.ASCII.GetBytes(Resources2.StringTable.gAxz2GG121(13040)), 0, 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] ConvertBitmapToBytes(Bitmap source, ref int bytesPerRow, ref int rowCount)
        {
            int width = 0;
            int height = 0;

            width = GetAlignedBitLength(source.Width);
            height = source.Height;

            // The canvas is widened by GetAlignedBitLength and cleared to white, so columns past the source
            // width come out as white bits.
            System.Drawing.Bitmap canvas = new System.Drawing.Bitmap(width, height);
            // Copies the source resolution onto the canvas before the source is drawn onto it.
            canvas.SetResolution(source.VerticalResolution, source.HorizontalResolution);
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(canvas))
            {
                //使用白色背景
                graphics.Clear(Color.White);
                graphics.DrawImage(source, new System.Drawing.Point(0, 0));
            }
            System.Drawing.Imaging.BitmapData bitmapData =
                canvas.LockBits(new System.Drawing.Rectangle(0, 0, canvas.Width, canvas.Height),
                System.Drawing.Imaging.ImageLockMode.ReadOnly, canvas.PixelFormat);
            // The copy includes any stride padding at the end of each row; offsets below index by
            // Stride.
            byte[] pixels = new byte[bitmapData.Stride * bitmapData.Height];
            System.Runtime.InteropServices.Marshal.Copy(bitmapData.Scan0, pixels, 0, pixels.Length);

            // One byte holds eight pixels, so a 200-pixel width gives 25 bytes per row. The
            // minimum is 2: an 8-pixel width is raised to 2 bytes, and the second byte of each row
            // stays 0.
            bytesPerRow = bitmapData.Width / 8;
            if (bytesPerRow < 2)
            {
                bytesPerRow = 2;
            }
            rowCount = bitmapData.Height;

            // New arrays are zero-filled, so a byte the loop never writes stays 0.
            byte[] result = new byte[bytesPerRow * rowCount];

            int pixelOffset = 0;
            int rowStart = 0;
            int byteIndex = 0;
            int bitCount = 0;
            // Each pixel shifts the byte left and ORs in its bit, so after eight pixels the
            // starting 1s are gone. In a short final byte the leftover 1s stay in the high bits.
            // For example, white, black, white gives 0xFF, then 0xFE, then 0xFD.
            byte currentByte = 0xFF;
            System.Text.StringBuilder hexBuilder = new System.Text.StringBuilder();
            for (int row = 0; row != bitmapData.Height; row++)
            {
                //每一行的开始地址  把Width除以8等于宽度对应的字节数
                rowStart = row * bytesPerRow;
                byteIndex = 0;   //点阵中每行第几个字节
                bitCount = 0;
                for (int column = 0; column != bitmapData.Width; column++)
                {
                    switch (bitmapData.PixelFormat)
                    {
                        // new Bitmap(width, height) defaults to Format32bppArgb, so the canvas
                        // always takes this branch.
                        case System.Drawing.Imaging.PixelFormat.Format32bppArgb:  //每A、R、G、B字节有 8 位
                            {
                                currentByte <<= 1;    //左移一位
                                // Each pixel is 4 bytes stored blue, green, red, alpha. Offsets
                                // +2, +1 and 0 average red, green and blue, and alpha is ignored.
                                // For example, R=G=B=100 averages below 128 and writes a 0 bit.
                                pixelOffset = row * bitmapData.Stride + (column * 4);
                                if ((pixels[pixelOffset + 2] + pixels[pixelOffset + 1]
                                    + pixels[pixelOffset]) / 3 < 128)
                                {
                                    currentByte |= 0;
                                }
                                else//>=128は白点、反対なら黒点となるので
                                {
                                    currentByte |= 1;
                                }
                                bitCount++;
                                // A byte is stored after eight bits or at the last column, so a
                                // partial byte at the end of a row is still written.
                                if (bitCount == 8 || column == bitmapData.Width - 1)
                                {
                                    result[rowStart + byteIndex] = currentByte;
                                    hexBuilder.Append(currentByte.ToString("X2"));
                                    bitCount = 0;
                                    currentByte = 0xFF;
                                    byteIndex++;
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            // The bits must be unlocked after copying; the returned array no longer depends on the
            // canvas.
            canvas.UnlockBits(bitmapData);
            return result;
        }
        List<string> commandLines = new List<string>();

    }
}
