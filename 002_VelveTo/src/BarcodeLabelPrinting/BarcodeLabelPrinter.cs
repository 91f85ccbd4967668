/*
 * Drives a label printer by generating text commands. OnBeforePrint prints a blank page to a file
 * through the Windows print system and sends the lines before a marker line as a preamble. It then
 * walks the label grid and calls LayoutLabel once per label. The DrawBarcode and DrawBitmap
 * overrides append to three memory streams that OnBeforePrint creates before that loop:
 * graphicStream for bitmap definitions, commandStream for placement and barcode lines, and
 * cleanupStream for per-graphic text. After each pass over the grid the streams are sent in the
 * order graphics, commands, cleanup, and then replaced, so graphic names restart from zero in the
 * next pass.
 */
namespace BarcodeLabelPrinting
{
    using Code128Support;
    using VelveTo;
    using VelveTo.BarCode;
    using LabelPrinting6;
    using Geometry;
    using Resources2;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Holds per-job state: the streams and graphicNames live across draw calls within one pass of
    /// OnBeforePrint, while barWidths is fixed once construction finishes.
    /// </summary>
    internal class BarcodeLabelPrinter : LabelPrinterBase
    {
        /// <summary>
        /// Receives a header and packed pixel rows for each bitmap DrawBitmap handles; in each pass
        /// it is sent ahead of commandStream.
        /// </summary>
        private MemoryStream graphicStream;
        /// <summary>
        /// Width strings keyed 0 through 35 (36 entries); DrawBarcode looks up both its narrow and
        /// wide keys here, so a computed key outside that range throws KeyNotFoundException.
        /// </summary>
        private Dictionary<int, string> barWidths = new Dictionary<int, string>();
        /// <summary>
        /// Names handed out by NextGraphicName; the list length is the next numeric suffix, and
        /// OnBeforePrint replaces the list after any pass that produced graphics.
        /// </summary>
        private List<string> graphicNames = new List<string>();
        /// <summary>
        /// Collects, per bitmap, text naming that graphic; it is sent after commandStream and only
        /// in passes where graphicStream is non-empty.
        /// </summary>
        private MemoryStream cleanupStream;
        /// <summary>
        /// Scratch bytes shared by several methods; every use encodes into it and writes it out at
        /// once, so no value is carried between calls.
        /// </summary>
        private byte[] buffer;
        /// <summary>
        /// Placement and barcode command text from DrawBitmap and DrawBarcode, closed with quantity
        /// lines at the end of each pass and replaced every pass.
        /// </summary>
        private MemoryStream commandStream;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BarcodeLabelPrinter()
        {
            // Keys run 0 to 35 in order; keys 10, 11 and 12 use the same table entries that
            // BuildCode128Data puts in front of Code128A, B and C data.
            this.barWidths.Add(0, StringTable.GetString(0x1468));
            this.barWidths.Add(1, StringTable.GetString(0x146e));
            this.barWidths.Add(2, StringTable.GetString(0x1474));
            this.barWidths.Add(3, StringTable.GetString(0x147a));
            this.barWidths.Add(4, StringTable.GetString(0x1480));
            this.barWidths.Add(5, StringTable.GetString(0x1486));
            this.barWidths.Add(6, StringTable.GetString(0x148c));
            this.barWidths.Add(7, StringTable.GetString(0x1492));
            this.barWidths.Add(8, StringTable.GetString(0x1498));
            this.barWidths.Add(9, StringTable.GetString(0x149e));
            this.barWidths.Add(10, StringTable.GetString(0x14a4));
            this.barWidths.Add(11, StringTable.GetString(0x14aa));
            this.barWidths.Add(12, StringTable.GetString(0x14b0));
            this.barWidths.Add(13, StringTable.GetString(0x14b6));
            this.barWidths.Add(14, StringTable.GetString(0x14bc));
            this.barWidths.Add(15, StringTable.GetString(0x14c2));
            this.barWidths.Add(0x10, StringTable.GetString(0x12ba));
            this.barWidths.Add(0x11, StringTable.GetString(0x326a));
            this.barWidths.Add(0x12, StringTable.GetString(0x3270));
            this.barWidths.Add(0x13, StringTable.GetString(0x3276));
            this.barWidths.Add(20, StringTable.GetString(0x327c));
            this.barWidths.Add(0x15, StringTable.GetString(0x3282));
            this.barWidths.Add(0x16, StringTable.GetString(0x3288));
            this.barWidths.Add(0x17, StringTable.GetString(0x328e));
            this.barWidths.Add(0x18, StringTable.GetString(0x3294));
            this.barWidths.Add(0x19, StringTable.GetString(0x329a));
            this.barWidths.Add(0x1a, StringTable.GetString(0x32a0));
            this.barWidths.Add(0x1b, StringTable.GetString(0x32a6));
            this.barWidths.Add(0x1c, StringTable.GetString(0x32ac));
            this.barWidths.Add(0x1d, StringTable.GetString(0x1e52));
            this.barWidths.Add(30, StringTable.GetString(0x32b2));
            this.barWidths.Add(0x1f, StringTable.GetString(0x32b8));
            this.barWidths.Add(0x20, StringTable.GetString(0x32be));
            this.barWidths.Add(0x21, StringTable.GetString(0x1a08));
            this.barWidths.Add(0x22, StringTable.GetString(0x32c4));
            this.barWidths.Add(0x23, StringTable.GetString(0x32ca));
        }

        /// <summary>
        /// Puts a fixed table string in front of the value for Code128A, B and C. For the two auto
        /// types the value is split by LicenseHelper.SplitByPattern and each segment gets its own
        /// prefix. Any type not listed, including CodeEAN128A, B and C, yields an empty string,
        /// though DrawBarcode sends those three to image rendering before this is reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildCode128Data(string value, BarcodeType barcodeType)
        {
            StringBuilder builder = new StringBuilder();
            switch (barcodeType)
            {
                case BarcodeType.Code128A:
                    builder.Append(StringTable.GetString(0x14a4) + value);
                    break;

                case BarcodeType.Code128B:
                    builder.Append(StringTable.GetString(0x14aa) + value);
                    break;

                case BarcodeType.Code128C:
                    builder.Append(StringTable.GetString(0x14b0) + value);
                    break;

                case BarcodeType.CodeEAN128Auto:
                case BarcodeType.Code128Auto:
                {
                    List<string> list = LicenseHelper.SplitByPattern(value);
                    // A segment that is numeric with an even length takes the Code128C prefix, any
                    // other the Code128B prefix; for example "1234" takes C, while "123" is
                    // odd-length and takes B.
                    if ((list[0].Length % 2 == 0) && LicenseHelper.IsNumeric(list[0]))
                    {
                        builder.Append(StringTable.GetString(0x14b0) + list[0]);
                    }
                    else
                    {
                        builder.Append(StringTable.GetString(0x14aa) + list[0]);
                    }
                    // Later segments follow the same even-length numeric test but use a separate
                    // pair of table strings, so "1234" then "AB" becomes the C prefix + "1234"
                    // followed by the 0x334c string + "AB".
                    for (int i = 1; i < list.Count; i++)
                    {
                        if ((list[i].Length % 2 == 0) && LicenseHelper.IsNumeric(list[i]))
                        {
                            builder.Append(StringTable.GetString(0x3344) + list[i]);
                        }
                        else
                        {
                            builder.Append(StringTable.GetString(0x334c) + list[i]);
                        }
                    }
                    break;
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Appends the table prefix plus the current list count, so successive calls end in 0, 1,
        /// 2, and returns that new last entry; names repeat only after OnBeforePrint replaces the
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string NextGraphicName()
        {
            this.graphicNames.Add(StringTable.GetString(0x336a) + this.graphicNames.Count.ToString());
            return this.graphicNames[this.graphicNames.Count - 1];
        }

        /// <summary>
        /// Builds one barcode command line from a type code chosen per symbology, the value
        /// (rewritten for Code128 and Codabar), and the position, widths, height and rotation.
        /// Types with no case here leave the type code empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildBarcodeCommand(DrawBarcodes barcode, string x, string y, string narrowWidth, string wideWidth, int rotation, string height)
        {
            string valueText = barcode.ValueText;
            string str2 = string.Empty;
            switch (barcode.BarcodeType)
            {
                case BarcodeType.Code_2_5_interleaved:
                    // Interleaved 2 of 5 and Codabar map to the same table entry.
                    str2 = StringTable.GetString(0x32f8);
                    break;

                case BarcodeType.Code128A:
                case BarcodeType.Code128B:
                case BarcodeType.Code128C:
                case BarcodeType.Code128Auto:
                case BarcodeType.CodeEAN128A:
                case BarcodeType.CodeEAN128B:
                case BarcodeType.CodeEAN128C:
                case BarcodeType.CodeEAN128Auto:
                    // All eight Code128 and EAN128 variants share one type code; the A, B, C or
                    // auto choice is carried only by the prefixes BuildCode128Data adds to the
                    // data.
                    str2 = StringTable.GetString(0x32fe);
                    valueText = this.BuildCode128Data(barcode.ValueText, barcode.BarcodeType);
                    break;

                case BarcodeType.Code39:
                    str2 = StringTable.GetString(0x3304);
                    break;

                case BarcodeType.Code93:
                    str2 = StringTable.GetString(0x330a);
                    break;

                case BarcodeType.CodeCodabar:
                    str2 = StringTable.GetString(0x32f8);
                    // Codabar data is wrapped in the configured start and end codes before
                    // formatting.
                    valueText = barcode.CodaStartCode + barcode.ValueText + barcode.CodaEndCode;
                    break;
            }
            // Arguments go in as rotation, type code, wide, narrow, height, x, y, value; wideWidth
            // comes before narrowWidth here although the parameter list has narrowWidth first, so
            // swapping arguments at the call site swaps the bar widths.
            return string.Format(StringTable.GetString(0x3310), new object[] { rotation, str2, wideWidth, narrowWidth, height, x, y, valueText });
        }

        /// <summary>
        /// Converts a bitmap to one bit per pixel and appends it row by row to graphicStream, each
        /// row followed by byte 13. The source is first drawn onto a white canvas of the padded
        /// width, so padding pixels read as white; bytesPerRow and rows are handed back through the
        /// ref parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteBitmapData(Bitmap bitmap, ref int bytesPerRow, ref int rows)
        {
            int width = 0;
            int height = 0;
            width = this.GetAlignedBitLength(bitmap.Width);
            height = bitmap.Height;
            // new Bitmap(int, int) creates a Format32bppArgb image, so the pixel loop's format
            // test matches for this canvas.
            Bitmap image = new Bitmap(width, height);
            image.SetResolution(bitmap.VerticalResolution, bitmap.HorizontalResolution);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.White);
                graphics.DrawImage(bitmap, new Point(0, 0));
            }
            // The locked buffer is copied once; pixels are then read at row * Stride + column * 4,
            // with blue, green and red at byte offsets 0, 1 and 2.
            BitmapData bitmapdata = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, image.PixelFormat);
            byte[] destination = new byte[bitmapdata.Stride * bitmapdata.Height];
            Marshal.Copy(bitmapdata.Scan0, destination, 0, destination.Length);
            // One output byte holds eight pixels. Width is first padded by GetAlignedBitLength, and
            // each row gets at least 2 bytes. For example, a width of 64 gives 8 bytes per row.
            bytesPerRow = bitmapdata.Width / 8;
            if (bytesPerRow < 2)
            {
                bytesPerRow = 2;
            }
            rows = bitmapdata.Height;
            int num3 = 0;
            int num4 = 0;
            int num5 = 0;
            int num6 = 0;
            byte num7 = 0xff;
            for (int i = 0; i != bitmapdata.Height; i++)
            {
                try
                {
                    num5 = 0;
                    num6 = 0;
                    // Each row buffer has one extra last byte holding 13; data bytes not filled by
                    // the loop stay 0.
                    byte[] buffer2 = new byte[bytesPerRow + 1];
                    buffer2[bytesPerRow] = 13;
                    for (int j = 0; j != bitmapdata.Width; j++)
                    {
                        if (bitmapdata.PixelFormat == PixelFormat.Format32bppArgb)
                        {
                            // Each pixel shifts the byte left and sets the new low bit: 0 when the
                            // average of red, green and blue is below 128, 1 otherwise. Seeding
                            // with 0xff leaves 1s in the high bits of a byte flushed before eight
                            // pixels; eight pixels alternating dark and light, dark first, give
                            // 0x55.
                            num7 = (byte) (num7 << 1);
                            num3 = (i * bitmapdata.Stride) + (j * 4);
                            if (((destination[num3 + 2] + destination[num3 + 1]) + destination[num3]) / 3 < 0x80)
                            {
                                num7 = (byte) (num7 | 0);
                            }
                            else
                            {
                                num7 = (byte) (num7 | 1);
                            }
                            num6++;
                            // A byte is stored after eight pixels or at the row's last pixel, and
                            // the accumulator is reseeded with 0xff for the next group.
                            if ((num6 == 8) || (j == (bitmapdata.Width - 1)))
                            {
                                buffer2[num4 + num5] = num7;
                                num6 = 0;
                                num7 = 0xff;
                                num5++;
                            }
                        }
                    }
                    // Rows follow directly after the header DrawBitmap wrote, separated only by
                    // each row's trailing 13.
                    this.graphicStream.Write(buffer2, 0, buffer2.Length);
                }
                catch (Exception)
                {
                }
            }
            image.UnlockBits(bitmapdata);
        }

        /// <summary>
        /// Registers a bitmap as a named graphic and places it. graphicStream gets the header and
        /// pixel rows, commandStream a placement line at left plus pointX and top plus pointY, and
        /// cleanupStream text naming the same graphic; the one name links all three entries within
        /// the pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawBitmap(Bitmap bitmap, int left, int top)
        {
            int num6 = 0;
            int num7 = 0;
            string format = StringTable.GetString(0x3374);
            string graphic = this.NextGraphicName();
            this.buffer = Encoding.ASCII.GetBytes(string.Format(format, graphic));
            this.graphicStream.Write(this.buffer, 0, this.buffer.Length);
            this.WriteBitmapData(bitmap, ref num6, ref num7);
            // Coordinates are zero-padded to four digits, e.g. left 12 with pointX 30 becomes
            // "0042"; PadLeft never truncates, so 10000 or more comes out five digits wide.
            string str3 = string.Format(StringTable.GetString(0x3386), new object[] { (left + this.pointX).ToString().PadLeft(4, '0'), (top + this.pointY).ToString().PadLeft(4, '0'), graphic });
            this.buffer = Encoding.ASCII.GetBytes(str3);
            this.commandStream.Write(this.buffer, 0, this.buffer.Length);
            // Exactly two bytes of this table string are written; DrawBarcode appends the same
            // string at the end of each barcode line.
            this.commandStream.Write(Encoding.ASCII.GetBytes(StringTable.GetString(0x32f0)), 0, 2);
            this.buffer = Encoding.ASCII.GetBytes(StringTable.GetString(0x33aa) + graphic + StringTable.GetString(0x33b6));
            this.cleanupStream.Write(this.buffer, 0, this.buffer.Length);
            this.buffer = Encoding.ASCII.GetBytes(StringTable.GetString(0x33bc));
            this.cleanupStream.Write(this.buffer, 0, this.buffer.Length);
        }

        /// <summary>
        /// Emits one barcode. Readable text goes through DrawBarcodeText first unless ShowText is
        /// off or the type is one of the five 2-of-5, ITF-14 and DUN-14 types. Ten types are handed
        /// to DrawBarcodeToImage and write no command here; every other type becomes a command line
        /// in commandStream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawBarcode(DrawBarcodes barcode)
        {
            // Called before BuildBarcodeCommand reads ValueText.
            barcode.GetValueText();
            if (barcode.ShowText)
            {
                BarcodeType barcodeType = barcode.BarcodeType;
                if (((barcodeType != BarcodeType.Code2of5industrial) && (barcodeType != BarcodeType.Code2of5matrix)) && (((barcodeType != BarcodeType.Code_2_5_interleaved) && (barcodeType != BarcodeType.Code_ITF14)) && (barcodeType != BarcodeType.Code_DUN14)))
                {
                    this.DrawBarcodeText(barcode);
                }
            }
            switch (barcode.BarcodeType)
            {
                case BarcodeType.CodeUPC_A:
                case BarcodeType.CodeUPC_E0:
                case BarcodeType.CodeUPC_E1:
                case BarcodeType.CodeEAN8:
                case BarcodeType.CodeEAN13:
                case BarcodeType.CodeEAN128A:
                case BarcodeType.CodeEAN128B:
                case BarcodeType.CodeEAN128C:
                case BarcodeType.Code_ITF14:
                case BarcodeType.Code_DUN14:
                    this.DrawBarcodeToImage(barcode);
                    return;
            }
            // The position is the rotation-adjusted corner of the rounded barcode rectangle,
            // normalized, converted to device units, offset by pointX and pointY, and later padded
            // to four digits.
            int x = this.ToDeviceUnits(UnitConverter.Normalize(this.GetRotatedX((int) barcode.BarRotation, Rectangle.Round(barcode.BarcodeRectangle)))) + this.pointX;
            int y = this.ToDeviceUnits(UnitConverter.Normalize(this.GetRotatedY((int) barcode.BarRotation, Rectangle.Round(barcode.BarcodeRectangle)))) + this.pointY;
            int wide = 0;
            // The bar height follows the rotated axis: rectangle height for 0 and 180, width for
            // 90 and 270; any other rotation value leaves it 0.
            switch (barcode.BarRotation)
            {
                case RotationAngle.Rotation0:
                case RotationAngle.Rotation180:
                    wide = this.MmToDeviceUnits(barcode.BarcodeRectangle.Height);
                    break;

                case RotationAngle.Rotation90:
                case RotationAngle.Rotation270:
                    wide = this.MmToDeviceUnits(barcode.BarcodeRectangle.Width);
                    break;
            }
            // The rotation code is the enum's integer value divided by 90, so a value of 270 gives
            // 3.
            int num4 = ((int) barcode.BarRotation) / 90;
            // The narrow key is MinBarWidth + 1 and the wide key is that times BarRatio, rounded
            // by Math.Round's default to-even rule. MinBarWidth 1 with BarRatio 2.5 gives keys 2
            // and 5; with 2.25 the product 4.5 rounds to 4. Both keys must lie in 0 to 35.
            int key = barcode.MinBarWidth + 1;
            int num6 = (int) Math.Round((double) ((barcode.MinBarWidth + 1) * barcode.BarRatio), 0);
            string str = this.BuildBarcodeCommand(barcode, x.ToString().PadLeft(4, '0'), y.ToString().PadLeft(4, '0'), this.barWidths[key], this.barWidths[num6], num4, wide.ToString().PadLeft(3, '0')) + StringTable.GetString(0x32f0);
            byte[] bytes = Encoding.ASCII.GetBytes(str);
            this.commandStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Runs the whole job: captures a preamble from the Windows driver and sends it, then lays
        /// out LabelCount labels in passes of at most one grid, sending the streams after each
        /// pass. Returns at once when there are no label items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnBeforePrint()
        {
            if (base.LabelItems.Count < 1)
            {
                return;
            }
            string str = Application.StartupPath + StringTable.GetString(0x32d0);
            // An empty PrintPage handler with print-to-file yields one blank page of driver output
            // in a file under the startup folder; StandardPrintController prints without a status
            // dialog.
            PrintDocument document = new PrintDocument();
            document.PrintPage += (sender, args) => { };
            document.DefaultPageSettings.PrinterSettings.PrinterName = base.PrinterName;
            document.PrintController = new StandardPrintController();
            document.DocumentName = StringTable.GetString(0x287c);
            document.PrinterSettings.PrintToFile = true;
            document.PrinterSettings.PrintFileName = str;
            document.Print();
            // OpenPrinter is called after the driver output is on disk and before the first Print
            // call.
            this.OpenPrinter();
            StringBuilder builder = new StringBuilder();
            FileStream stream = File.Open(str, FileMode.Open);
            StreamReader reader = new StreamReader(stream);
            // Driver lines are copied up to, but not including, the first line equal to the marker
            // string; with no marker the whole file is kept.
            while (reader.Peek() > 0)
            {
                string str2 = reader.ReadLine();
                if (str2.Equals(StringTable.GetString(0x32e2)))
                {
                    break;
                }
                builder.AppendLine(str2);
            }
            reader.Close();
            stream.Close();
            reader.Dispose();
            stream.Dispose();
            // The row index starts at StartNum and advances once per label across all passes, so
            // StartNum 5 gives labels 5, 6, 7 and so on.
            this.rowIndex = base.StartNum;
            this.buffer = Encoding.ASCII.GetBytes(builder.ToString());
            this.Print(this.buffer);
            try
            {
                // The streams are created before any LayoutLabel call because DrawBitmap and
                // DrawBarcode write into them.
                this.cleanupStream = new MemoryStream();
                this.commandStream = new MemoryStream();
                this.graphicStream = new MemoryStream();
                int num15 = 0;
                // Each iteration is one pass over at most LabelRows times LabelColumns cells; the
                // inner loops stop once LabelCount labels are laid out, so LabelCount 7 on a 2 by
                // 3 grid gives a pass of 6 and then a pass of 1.
                while (num15 < base.LabelCount)
                {
                    // Vertical order walks LabelRows outside and LabelColumns inside; LayoutLabel
                    // receives the column-derived index first and the row-derived index second.
                    if (base.LabelConfig.LabelSequence == PrintOrder.Vertical)
                    {
                        for (int num17 = 0; num17 < base.LabelConfig.LabelRows; num17++)
                        {
                            int num19 = num17;
                            // RightTop and RightBottom reverse the LabelRows index, so 3 rows run
                            // 2, 1, 0; LeftBottom and RightBottom reverse the LabelColumns index.
                            if ((base.LabelConfig.PrintStartLabelPosition == StartPosition.RightTop) || (base.LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom))
                            {
                                num19 = base.LabelConfig.LabelRows - 1 - num17;
                            }
                            for (int num16 = 0; num16 < base.LabelConfig.LabelColumns; num16++)
                            {
                                int num21 = num16;
                                if ((base.LabelConfig.PrintStartLabelPosition == StartPosition.LeftBottom) || (base.LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom))
                                {
                                    num21 = base.LabelConfig.LabelColumns - 1 - num16;
                                }
                                // RowIndex is set before LayoutLabel so the label being laid out
                                // sees its own index.
                                base.LabelItems.RowIndex = this.rowIndex;
                                this.LayoutLabel(num21, num19);
                                this.rowIndex++;
                                num15++;
                                if (num15 == base.LabelCount)
                                {
                                    break;
                                }
                            }
                            if (num15 == base.LabelCount)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        // The other order swaps the loops, walking LabelColumns outside and
                        // LabelRows inside, with the same reversals and the same argument order to
                        // LayoutLabel.
                        for (int num22 = 0; num22 < base.LabelConfig.LabelColumns; num22++)
                        {
                            int num23 = num22;
                            if ((base.LabelConfig.PrintStartLabelPosition == StartPosition.LeftBottom) || (base.LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom))
                            {
                                num23 = base.LabelConfig.LabelColumns - 1 - num22;
                            }
                            for (int num24 = 0; num24 < base.LabelConfig.LabelRows; num24++)
                            {
                                int num20 = num24;
                                if ((base.LabelConfig.PrintStartLabelPosition == StartPosition.RightTop) || (base.LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom))
                                {
                                    num20 = base.LabelConfig.LabelRows - 1 - num24;
                                }
                                base.LabelItems.RowIndex = this.rowIndex;
                                this.LayoutLabel(num23, num20);
                                this.rowIndex++;
                                num15++;
                                if (num15 == base.LabelCount)
                                {
                                    break;
                                }
                            }
                            if (num15 == base.LabelCount)
                            {
                                break;
                            }
                        }
                    }
                    builder = new StringBuilder();
                    // Each pass ends with a line holding Copys padded to four digits and a closing
                    // table line, appended after all of the pass's commands.
                    builder.AppendLine(StringTable.GetString(0x32a0) + base.Copys.ToString().PadLeft(4, '0'));
                    builder.AppendLine(StringTable.GetString(0x14bc));
                    this.buffer = Encoding.ASCII.GetBytes(builder.ToString());
                    this.commandStream.Write(this.buffer, 0, this.buffer.Length);
                    // Per pass the send order is graphics, commands, cleanup; cleanup is sent and
                    // graphic state reset only when the pass produced graphics, which restarts
                    // graphic names at 0.
                    if (this.graphicStream.Length > 0L)
                    {
                        this.Print(this.graphicStream.ToArray());
                    }
                    this.Print(this.commandStream.ToArray());
                    if (this.graphicStream.Length > 0L)
                    {
                        this.Print(this.cleanupStream.ToArray());
                        this.graphicNames = new List<string>();
                        this.graphicStream = new MemoryStream();
                        this.cleanupStream = new MemoryStream();
                    }
                    // commandStream is replaced every pass, so no command is sent again in a later
                    // pass.
                    this.commandStream = new MemoryStream();
                }
            }
            catch (ELabelException exception)
            {
                throw exception;
            }
            finally
            {
                // Runs whether the loop completes or throws: the current command stream is closed
                // and AbortPrintJob is called in both cases.
                this.commandStream.Flush();
                this.commandStream.Close();
                this.AbortPrintJob();
            }
        }
    }
}
