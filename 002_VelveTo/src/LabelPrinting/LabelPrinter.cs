/*
 * Drives a label printer by sending it raw text commands instead of rendered pages, plus bitmaps
 * for anything the commands cannot express. OnBeforePrint first prints an empty document through
 * the Windows driver to a temporary file, rewrites that output into a setup block, and sends it.
 * Then, page by page, it lays out labels in grid order; the overridden Draw methods append
 * commands to three per-page streams that OnBeforePrint creates. Bitmaps are packed to hex and
 * run-length compressed, downloaded under names, placed on the page, and deleted after printing.
 * The Draw methods therefore work only inside OnBeforePrint's page loop.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Resources2;
using LabelPrinting6;
using VelveTo.BarCode;
using VelveTo.DrawItems;
using Geometry;
using Code128Support;
using Diagram.Shapes;
using ItemShapes;
using VelveTo;

namespace LabelPrinting
{
    /// <summary>
    /// Printer back end that turns each label item into command text. Only types that cannot be
    /// mapped, or fall outside the native limits checked below, are handed to the base class's
    /// image paths.
    /// </summary>
    internal class LabelPrinter : LabelPrinterBase
    {
        /// <summary>
        /// Scratch buffer reused for each ASCII-encoded command before it is written to a stream or
        /// sent.
        /// </summary>
        private byte[] commandBytes;
        /// <summary>
        /// Per-page stream of placement commands: barcodes, shapes and image references, closed by
        /// the print trailer. It is recreated for each page in OnBeforePrint.
        /// </summary>
        private MemoryStream textStream;
        /// <summary>
        /// Per-page stream of delete commands for the images downloaded on that page. It is sent
        /// only if the page had images.
        /// </summary>
        private MemoryStream clearImageStream;
        /// <summary>
        /// Per-page stream of image download commands, sent before textStream so that the names it
        /// refers to already exist.
        /// </summary>
        private MemoryStream imageStream;
        /// <summary>
        /// Maps a rotation in degrees (0, 90, 180, 270) to the command token for that direction;
        /// DrawBarcode indexes it with the cast of BarRotation.
        /// </summary>
        private Dictionary<int, string> rotationCodes;//选择的角度

        /// <summary>
        /// Image names handed out on the current page; its count supplies the next number, and it
        /// is cleared after each page that had images.
        /// </summary>
        private List<string> imageNames = new List<string>();
        /// <summary>
        /// Run-length alphabet pairs of (code character, count), filled by BuildRunLengthTable in
        /// ascending count order. EncodeCount depends on that order.
        /// </summary>
        private List<KeyValuePair<char, int>> runLengthCodes = new List<KeyValuePair<char, int>>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LabelPrinter()
        {
            // Exactly four keys are registered. Any other integer rotation passed to the indexer
            // in DrawBarcode throws KeyNotFoundException.
            rotationCodes = new Dictionary<int, string>();
            
            rotationCodes.Add(0, StringTable.Get(12942));
            rotationCodes.Add(90, StringTable.Get(12966));
            rotationCodes.Add(180, StringTable.Get(12912));
            rotationCodes.Add(270, StringTable.Get(5290));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnBeforePrint()
        {
            // With no items there is nothing to lay out, so not even the setup block is sent.
            if (LabelItems.Count < 1)
            { return; }

            // The driver's own output is captured in a file next to the executable. The page
            // handler draws nothing, so the file holds only the driver's job setup.
            string tempFile = AppDomain.CurrentDomain.BaseDirectory + StringTable.Get(15026);
            PrintDocument doc = new PrintDocument();
            doc.PrintPage += delegate (object sender, PrintPageEventArgs e) { };
            doc.DefaultPageSettings.PrinterSettings.PrinterName = PrinterName;
            // StandardPrintController suppresses the progress dialog that the default controller
            // would show.
            doc.PrintController = new System.Drawing.Printing.StandardPrintController();
            doc.DocumentName = StringTable.Get(10364);
            doc.PrinterSettings.PrintToFile = true;
            doc.PrinterSettings.PrintFileName = tempFile;
            doc.Print();
            
            // The printer is opened only after the driver has finished writing the capture file,
            // which the code reads next.
            OpenPrinter();

            StringBuilder pcCmd = new StringBuilder(); ;
            var fs = File.Open(tempFile, FileMode.Open);
            var sr = new StreamReader(fs);
            // The setup block always begins with this marker. Copies of it found in the captured
            // file are skipped below so it appears once.
            pcCmd.AppendLine(StringTable.Get(15046));

            // Reading stops at end of stream or at the first line with the end marker. The end
            // marker is appended again after the rotation line, so the rotation choice always
            // comes last.
            while (sr.Peek() > 0)
            {
                string eachLine = sr.ReadLine();
                if (eachLine.Contains(StringTable.Get(15056))) { break; }
                if (eachLine.Contains(StringTable.Get(15046))) { continue; }

                // These two markers carry the driver's rotation setting. Both are replaced by the
                // same token, and the chosen rotation is appended separately after the loop.
                if (eachLine.Contains(StringTable.Get(15066)))
                {
                    eachLine = eachLine.Replace(StringTable.Get(15066), StringTable.Get(88));
                    pcCmd.AppendLine(eachLine);
                }
                else if (eachLine.Contains(StringTable.Get(15078)))
                {
                    eachLine = eachLine.Replace(StringTable.Get(15078), StringTable.Get(88));
                    pcCmd.AppendLine(eachLine);
                }
                else if (eachLine.Contains(StringTable.Get(15090)))
                {
                    // The value starts two characters past the located token and runs to the next
                    // '^' or '~', or to the end of the line. Only that span is swapped for the
                    // printable width; both halves around it are kept.
                    int beginIdx = eachLine.IndexOf(StringTable.Get(15100)) + 2;
                    string part1Line = eachLine.Substring(0, beginIdx);
                    int endIdx = beginIdx;
                    for (; endIdx < eachLine.Length; endIdx++)
                    {
                        if (eachLine[endIdx].Equals('^'))
                        { break; }
                        if (eachLine[endIdx].Equals('~'))
                        { break; }
                    }
                    string part2Line = eachLine.Substring(endIdx);
                    // The printable width is the page width minus the left and right margins, in
                    // millimetres, then converted. For example, 100 mm with margins of 2 and 3
                    // gives 95 mm.
                    pcCmd.AppendLine(part1Line + ToDeviceUnits(LabelConfig.PageSize.MMVlaue.Width - LabelConfig.LeftMargin.MMVlaue - LabelConfig.RightMargin.MMVlaue) + part2Line);
                }
                else { pcCmd.AppendLine(eachLine); }
                
            }
            if (LabelConfig.IsRoate180)
            {
                pcCmd.AppendLine(StringTable.Get(15078));//轉180度
            }
            else
            {
                pcCmd.AppendLine(StringTable.Get(15066));//移動0度
            }
            pcCmd.AppendLine(StringTable.Get(15056));
            sr.Close();
            fs.Close();
            sr.Dispose();
            fs.Dispose();

            // rowIndex carries the serial number across every label and page, starting from
            // StartNum.
            rowIndex = StartNum;
            commandBytes = Encoding.ASCII.GetBytes(pcCmd.ToString());
            Print(commandBytes);
            commandBytes = null;
            // Each outer pass builds and prints one physical page; num counts labels across all
            // pages. The loop ends as soon as LabelCount labels are laid out, even in the middle
            // of a page.
            try
            {
                //依序放入各個打印項目
                int num = 0;
                while (num < LabelCount)
                {
                    textStream = new MemoryStream();
                    imageStream = new MemoryStream();
                    clearImageStream = new MemoryStream();

                    // Both the text and delete streams start with the same header command. The
                    // image stream gets none and is sent only if a bitmap wrote to it.
                    commandBytes = Encoding.ASCII.GetBytes(StringTable.Get(15108));
                    clearImageStream.Write(commandBytes, 0, commandBytes.Length);
                    commandBytes = Encoding.ASCII.GetBytes(StringTable.Get(15108));
                    textStream.Write(commandBytes, 0, commandBytes.Length);
                    if (LabelConfig.LabelSequence == PrintOrder.Vertical)//直印
                    {
                        for (int j = 0; j < LabelConfig.LabelRows; j++)
                        {
                            int k = j;
                            // Starting at either right corner reverses k, the index taken from
                            // LabelRows. For example, with 3 rows j = 0, 1, 2 gives k = 2, 1, 0.
                            if (LabelConfig.PrintStartLabelPosition == StartPosition.RightTop || LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom)
                            {
                                k = LabelConfig.LabelRows - 1 - j;
                            }
                            for (int i = 0; i < LabelConfig.LabelColumns; i++)
                            {
                                int l = i;
                                // Starting at either bottom corner reverses l, the index taken
                                // from LabelColumns. Both reversals apply for RightBottom.
                                if (LabelConfig.PrintStartLabelPosition == StartPosition.LeftBottom || LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom)
                                {
                                    l = LabelConfig.LabelColumns - 1 - i;
                                }
                                // The serial number is set before each label is laid out, so every
                                // cell on a multi-label page gets its own value.
                                LabelItems.RowIndex = rowIndex; //兩排時，會有別一排的序號
                                LayoutLabel(l, k);
                                rowIndex++;
                                num++;
                                // The inner break leaves the column loop. The check after it
                                // leaves the row loop, so a partial last page stops at the exact
                                // count.
                                if (num == LabelCount)
                                {
                                    break;
                                }
                            }
                            if (num == LabelCount)
                            {
                                break;
                            }
                        }
                    }
                    else//橫印
                    {
                        // Same mirroring as the vertical branch, but the loops are nested the
                        // other way round: columns outer, rows inner.
                        for (int i = 0; i < LabelConfig.LabelColumns; i++)
                        {
                            int l = i;
                            if (LabelConfig.PrintStartLabelPosition == StartPosition.LeftBottom || LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom)
                            {
                                l = LabelConfig.LabelColumns - 1 - i;
                            }
                            for (int j = 0; j < LabelConfig.LabelRows; j++)
                            {
                                int k = j;
                                if (LabelConfig.PrintStartLabelPosition == StartPosition.RightTop || LabelConfig.PrintStartLabelPosition == StartPosition.RightBottom)
                                {
                                    k = LabelConfig.LabelRows - 1 - j;
                                }
                                LabelItems.RowIndex = rowIndex; //兩排時，會有別一排的序號
                                LayoutLabel(l, k);
                                rowIndex++;
                                num++;
                                if (num == LabelCount)
                                {
                                    break;
                                }
                            }
                            if (num == LabelCount)
                            {
                                break;
                            }
                        }
                    }

                    //列印全部內容
                    pcCmd = new StringBuilder();
                    // The copy count fills both placeholders of the trailer format. The trailer
                    // goes on textStream only, after every label on the page has been written.
                    pcCmd.AppendLine(string.Format(StringTable.Get(15122), Copys, Copys));
                    pcCmd.AppendLine(StringTable.Get(15056));
                    commandBytes = Encoding.ASCII.GetBytes(pcCmd.ToString());
                    textStream.Write(commandBytes, 0, commandBytes.Length);

                    // Downloads are sent before the placement commands that refer to the images by
                    // name.
                    if (imageStream.Length > 0)
                    {
                        //影像列印命令
                        Print(imageStream.ToArray());
                    }
                    //文字列印命令
                    Print(textStream.ToArray());
                    // After printing, the accumulated delete commands plus a closing command
                    // remove this page's images. Resetting imageNames makes names on the next page
                    // start again from 0.
                    if (imageStream.Length > 0)
                    {
                        commandBytes = Encoding.ASCII.GetBytes(StringTable.Get(15154));
                        clearImageStream.Write(commandBytes, 0, commandBytes.Length);

                        Print(clearImageStream.ToArray());  //影像清空命令
                        imageNames.Clear(); //清空一页影像的序号
                    }

                }
            }
            catch (ELabelException ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block runs on success or on any exception, so the job is always
                // aborted and these streams closed after the last page. Streams from earlier pages
                // are replaced without being closed here.
                textStream.Close();
                imageStream.Close();  
                AbortPrintJob();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawBarcode(DrawBarcodes e)
        {
            // GetValueText is called first so that ValueText holds the resolved data before the
            // text and command are built.
            e.GetValueText();
            if (e.ShowText)
            {
                BarcodeType barCodeType = e.BarcodeType;
                // Subtracting 13 and casting to uint makes any value below 13 wrap to a large
                // number. The test is therefore true for every type whose numeric value lies
                // outside 13 to 17, and only those get a separate text drawing.
                if ((uint)(barCodeType - 13) > 4u)
                {
                   DrawBarcodeText(e);
                }
            }
            
            

            // Any barcode zoom other than 1 sends every type to the bitmap path, since native
            // commands here take only the module width and ratio.
            if (SystemConfig.ActiveLabelConfig.BarcodeZoom != 1)
            {
                DrawBarcodeToImage(e);
            }
            else
            {
                int x;
                int y;
                int rotation;
                BarcodeType barCodeType = e.BarcodeType;
                // The same unsigned trick selects values 12 to 17 and 18 to 19. Together with
                // Code39Extended, these types are always drawn as images.
                if (barCodeType == BarcodeType.Code39Extended || (uint)(barCodeType - 12) <= 5u || (uint)(barCodeType - 18) <= 1u)
                {
                    DrawBarcodeToImage(e);
                    return;
                }
                // The item rectangle is rotated to find the printer's origin corner, normalized,
                // converted to device units, then offset by the current label cell's pointX and
                // pointY.
                x = ToDeviceUnits(UnitConverter.Normalize(GetRotatedX((int)e.BarRotation, Rectangle.Round(e.BarcodeRectangle)))) + pointX;
                y = ToDeviceUnits(UnitConverter.Normalize(GetRotatedY((int)e.BarRotation, Rectangle.Round(e.BarcodeRectangle)))) + pointY;
                rotation = 0;
                // Despite its name, this variable holds the bar height in device units. The height
                // runs along the rectangle's height at 0 and 180 degrees and along its width at 90
                // and 270.
                switch (e.BarRotation)
                {
                    case RotationAngle.Rotation0:
                    case RotationAngle.Rotation180:
                        rotation = MmToDeviceUnits(e.BarcodeRectangle.Height);
                        break;
                    case RotationAngle.Rotation90:
                    case RotationAngle.Rotation270:
                        rotation = MmToDeviceUnits(e.BarcodeRectangle.Width);
                        break;
                }
                // The module width sent is MinBarWidth + 1. Values above 10 cannot be given
                // natively and fall back to the image path.
                var num = e.MinBarWidth + 1;
                if (num > 10)
                {
                    DrawBarcodeToImage(e);
                    return;
                }
                float barRatio = e.BarRatio;
                var text = rotationCodes[(int)e.BarRotation];
                var output = BuildBarcodeCommand(e, x, y, num, barRatio, text, rotation);
                // The line terminator is appended after the whole command block, which
                // BuildBarcodeCommand itself ends with its own terminator.
                var content = Encoding.ASCII.GetBytes(output + StringTable.Get(13040));
                textStream.Write(content, 0, content.Length);
            }

        }
        /// <summary>
        /// Builds the native barcode command: position, module width and ratio, a type-specific
        /// definition with direction and height, then the data. For a type with no case, only the
        /// first two lines are emitted, followed by an empty data part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string BuildBarcodeCommand(DrawBarcodes e, int x, int y,  int w, float wRatio,string sDirection,int h)
        {
            //Define Working Variables
            StringBuilder cmd = new StringBuilder();
            cmd.AppendLine(string.Format(StringTable.Get(15168), x, y));
            cmd.AppendLine(string.Format(StringTable.Get(15192), w, wRatio));

            string def = string.Empty;
            // The check-digit flag defaults to one table token and switches to another when
            // ShowCheckNum is set. Interleaved 2 of 5 and Code 39 use it; Code 128 and Code 93 do
            // not.
            string showCheckNum = StringTable.Get(12942);
            if(e.ShowCheckNum)
                showCheckNum = StringTable.Get(12996);
            string barPrint = string.Empty;
            switch (e.BarcodeType)
            {
                case BarcodeType.Code_2_5_interleaved:
                    def = StringTable.Get(15216);
                    // The placeholders differ in order between formats. Here the order is
                    // direction, height, check flag, while Code 39 below takes direction, check
                    // flag, height.
                    cmd.AppendLine(string.Format(def, sDirection, h,showCheckNum));
                    barPrint = string.Format(StringTable.Get(15256), e.ValueText);
                    break;
                case BarcodeType.Code128Auto:
                case BarcodeType.Code128A:
                case BarcodeType.Code128B:
                case BarcodeType.Code128C:
                case BarcodeType.CodeEAN128Auto:
                case BarcodeType.CodeEAN128A:
                case BarcodeType.CodeEAN128B:
                case BarcodeType.CodeEAN128C:
                    def = StringTable.Get(15272);
                    cmd.AppendLine(string.Format(def, sDirection, h));
                    // Code 128 data needs start and subset prefixes, so it is built separately
                    // instead of using the plain data format of the other types.
                    barPrint = BuildCode128Data(e.ValueText, e.BarcodeType);
                    break;
                case BarcodeType.Code39:
                    def = StringTable.Get(15304);
                    cmd.AppendLine(string.Format(def, sDirection, showCheckNum, h));
                    barPrint = string.Format(StringTable.Get(15256), e.ValueText);
                    break;
                case BarcodeType.Code93:
                    def = StringTable.Get(15344);
                    cmd.AppendLine(string.Format(def, sDirection, h));
                    barPrint = string.Format(StringTable.Get(15256), e.ValueText);
                    break;
                default:
                    break;
            }          
            cmd.Append(barPrint+ StringTable.Get(15380)); 
            return cmd.ToString();
        }
        /// <summary>
        /// Adds the Code 128 start or subset prefix to the data. Code set C packs two digits per
        /// symbol, so a segment qualifies for the numeric prefix only if it is all digits and of
        /// even length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string BuildCode128Data(string sValue, BarcodeType barCodeType)
        {
            StringBuilder stringBuilder = new StringBuilder();
            switch (barCodeType)
            {
                case BarcodeType.Code128Auto:
                case BarcodeType.CodeEAN128Auto:
                    {
                         // The value is split into segments by LicenseHelper.SplitByPattern. The
                         // first segment chooses the start prefix, and list[0] requires at least
                         // one segment to be returned.
                         List<string> list = LicenseHelper.SplitByPattern(sValue);
                        // For example, "1234" (four digits) takes the numeric start prefix, while
                        // "123" or "12A" takes the other start prefix. The EAN variants use their
                        // own tokens for each choice.
                        if (list[0].Length % 2 == 0 && (LicenseHelper.IsNumeric(list[0])))
                        { 
                            if (barCodeType == BarcodeType.CodeEAN128Auto)
                            {
                                stringBuilder.Append(string.Format(StringTable.Get(15256), StringTable.Get(15390) + list[0]));
                            }
                            else
                            {
                                stringBuilder.Append(string.Format(StringTable.Get(15256), StringTable.Get(15402) + list[0]));
                            }
                        }
                        else if (barCodeType == BarcodeType.CodeEAN128Auto)
                        {
                            stringBuilder.Append(string.Format(StringTable.Get(15256), StringTable.Get(15410) + list[0]));
                        }
                        else
                        {
                            stringBuilder.Append(string.Format(StringTable.Get(15256), StringTable.Get(15422) + list[0]));
                        }
                        // Each later segment is appended outside the data wrapper with a switch
                        // prefix, numeric or not, judged by the same even-length digit test.
                        for (int num = 1; num < list.Count; num++)
                        {
                            if (list[num].Length % 2 == 0 && (LicenseHelper.IsNumeric(list[num])))
                            {
                                stringBuilder.Append(StringTable.Get(15430) + list[num]);
                            }
                            else
                            {
                                stringBuilder.Append(StringTable.Get(15438) + list[num]);
                            }
                        }
                        break;
                    }
                case BarcodeType.Code128A:
                    // Subset A is given as two-digit symbol indices produced by ToCodeIndices, not
                    // as raw characters.
                    stringBuilder.Append(string.Format(StringTable.Get(15256), StringTable.Get(15446) + ToCodeIndices(sValue)));
                    break;
                case BarcodeType.Code128B:
                    // The fixed B and C types reuse the same start tokens that the Auto branch
                    // picks for non-numeric and numeric first segments. The EAN types follow the
                    // same pattern.
                    stringBuilder.Append(string.Format(StringTable.Get(15256), StringTable.Get(15422) + sValue));
                    break;
                case BarcodeType.Code128C:
                    stringBuilder.Append(string.Format(StringTable.Get(15256), StringTable.Get(15402) + sValue));
                    break;
                case BarcodeType.CodeEAN128A:
                    stringBuilder.Append(string.Format(StringTable.Get(15256), StringTable.Get(15454) + ToCodeIndices(sValue)));
                    break;
                case BarcodeType.CodeEAN128B:
                    stringBuilder.Append(string.Format(StringTable.Get(15256), StringTable.Get(15410) + sValue));
                    break;
                case BarcodeType.CodeEAN128C:
                    stringBuilder.Append(string.Format(StringTable.Get(15256), StringTable.Get(15390) + sValue));
                    break;
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Only an unrotated rectangle is drawn natively; any other angle goes to the base class's
        /// DrawRotatedRectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawRotateRectangle(RotatedRoundRectangle e)
        {
            if (e.RoateAngle == 0)
            {
                int startPositionX = MmToDeviceUnits(e.ItemRectangle.X) + pointX;
                int startPositionY = MmToDeviceUnits(e.ItemRectangle.Y) + pointY;
                int lineWidth = MmToDeviceUnits(e.LineWidth);
                // The size is grown by one line width and the origin moved back by it. For
                // example, a 200-unit-wide box with a 4-unit line starts 4 units further left and
                // is sent as 204 wide.
                int width = MmToDeviceUnits(e.ItemRectangle.Width) + lineWidth;
                int height = MmToDeviceUnits(e.ItemRectangle.Height) + lineWidth;
                int radius = MmToDeviceUnits(e.Radius);
                StringBuilder cmd = new StringBuilder();
                cmd.AppendLine(string.Format(StringTable.Get(15168), startPositionX - lineWidth, startPositionY - lineWidth));
                // A rounded corner takes priority over fill. A filled box with a radius is still
                // sent with the outline format and its radius.
                if (radius > 0)
                {
                    cmd.AppendLine(string.Format(StringTable.Get(15466), width, height, lineWidth, radius));
                }
                else if (e.FillColor == Color.Transparent || e.FillColor == Color.White || e.FillColor.ToArgb() == Color.Transparent.ToArgb())
                {

                    cmd.AppendLine(string.Format(StringTable.Get(15510), width, height, lineWidth));
                }
                else
                {
                    cmd.AppendLine(string.Format(StringTable.Get(15542), height, width));
                }
                cmd.AppendLine(StringTable.Get(15380));
                var content = Encoding.ASCII.GetBytes(cmd.ToString());
                textStream.Write(content, 0, content.Length);
            }
            else
            {
                DrawRotatedRectangle(e);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawEllipse(EllipseShape e)
        {
            int startPositionX = MmToDeviceUnits(e.ItemRectangle.X) + pointX;
            int startPositionY = MmToDeviceUnits(e.ItemRectangle.Y) + pointY;
            // Only an unfilled, unrotated ellipse is drawn natively. A fill colour or any rotation
            // uses DrawRotatedRectangle instead.
            if (e.FillColor == Color.Transparent && e.RoateAngle == 0)
            {
                int width = MmToDeviceUnits(e.ItemRectangle.Width);
                int height = MmToDeviceUnits(e.ItemRectangle.Height);
                int lineWidth = MmToDeviceUnits(e.LineWidth);

                StringBuilder cmd = new StringBuilder();

                cmd.AppendLine(string.Format(StringTable.Get(15168), startPositionX, startPositionY));
                // Equal width and height use the single-size format; otherwise both dimensions are
                // given.
                if (width == height)
                {
                    cmd.AppendLine(string.Format(StringTable.Get(15570), width, lineWidth));
                }
                else
                {
                    cmd.AppendLine(string.Format(StringTable.Get(15598), width, height, lineWidth));
                }
                cmd.AppendLine(StringTable.Get(15380));
                var content = Encoding.ASCII.GetBytes(cmd.ToString());
                textStream.Write(content, 0, content.Length);
            }
            else
            {
                DrawRotatedRectangle(e);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawLine(DrawLine e)
        {
            // The command starts at the minimum corner of the line's bounds and gives the extent
            // from there, so the end points' order does not matter for position.
            PointF minPoint = e.MinPoint();
            PointF maxPoint = e.MaxPoint();


            int lineWidth = MmToDeviceUnits(e.LineWidth);
            StringBuilder cmd = new StringBuilder();
            var width = MmToDeviceUnits(maxPoint.X - minPoint.X);
            var height = MmToDeviceUnits(maxPoint.Y - minPoint.Y);
            // A line with zero width or height is shifted back by half the stroke across its
            // length so that the stroke is centred on the line. For example, a 6-unit stroke on a
            // vertical line moves x left by 3.
            int shousu = (width == 0) ? (lineWidth / 2) : 0; //修整痕跡寬度
            int hengxiu = (height == 0) ? (lineWidth / 2) : 0; //修整痕跡寬度
            cmd.AppendLine(string.Format(StringTable.Get(15168), MmToDeviceUnits(minPoint.X) + pointX - shousu, MmToDeviceUnits(minPoint.Y) + pointY - hengxiu));
            string direct = StringTable.Get(12966);
            // The default direction token is replaced when either end point is the minimum corner,
            // that is when the line runs from top-left to bottom-right.
            if ((e.StartPoint.X == minPoint.X && e.StartPoint.Y == minPoint.Y) || (e.EndPoint.X == minPoint.X && e.EndPoint.Y == minPoint.Y))
            {
                direct = StringTable.Get(12930);
            }
            
            // Coordinates are truncated to integers for this test, so end points within the same
            // millimetre count as axis-aligned and use the box format, here with the direction in
            // the radius slot.
            if ((int)e.StartPoint.X == (int)e.EndPoint.X || (int)e.StartPoint.Y == (int)e.EndPoint.Y)
            {
                cmd.AppendLine(string.Format(StringTable.Get(15466), width, height, lineWidth, direct)); //水平線或垂直線
            }
            else
            {
                cmd.AppendLine(string.Format(StringTable.Get(15634), width, height, lineWidth, direct)); //錯行的線
            }
            cmd.AppendLine(StringTable.Get(15380));
            var content = Encoding.ASCII.GetBytes(cmd.ToString());
            textStream.Write(content, 0, content.Length);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string NextImageName()
        {
            // The name combines a prefix, the current count and a suffix, so names are unique
            // within a page: 0, 1, 2 and so on.
            imageNames.Add(StringTable.Get(5414) + imageNames.Count.ToString() + StringTable.Get(15678));
            return imageNames[imageNames.Count - 1]; 
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawBitmap(Bitmap e, int x, int y)
        {            
            int binaryBytePerLine = 0;
            int totalBytes = 0; 
            string command = StringTable.Get(15690);
            // EncodeBitmap fills totalBytes and binaryBytePerLine through ToHexRows, which the
            // download format needs together with the compressed data.
            var cmd = EncodeBitmap(e, ref totalBytes, ref binaryBytePerLine);
            var num = NextImageName();
            commandBytes = Encoding.ASCII.GetBytes(string.Format(command, num, totalBytes, binaryBytePerLine, cmd));

            imageStream.Write(commandBytes, 0, commandBytes.Length);
            // Exactly the first two bytes of the encoded terminator are written.
            imageStream.Write(Encoding.ASCII.GetBytes(StringTable.Get(13040)), 0, 2);

            //插入影像命令
            var pcCmdPart = string.Format(StringTable.Get(15734), x + pointX, y + pointY, num);
            commandBytes = Encoding.ASCII.GetBytes(pcCmdPart);
            textStream.Write(commandBytes, 0, commandBytes.Length);
            textStream.Write(Encoding.ASCII.GetBytes(StringTable.Get(13040)), 0, 2);

            //加入清影像命令
            commandBytes = Encoding.ASCII.GetBytes(StringTable.Get(15792) + num + StringTable.Get(13040));
            clearImageStream.Write(commandBytes, 0, commandBytes.Length);
        }
        /// <summary>
        /// The pipeline runs in order: pack pixels to hex rows, make sure the code table is filled,
        /// then run-length compress the hex string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string EncodeBitmap(Bitmap hex, ref int totalBytes, ref int bytesPerLine)
        {

            string hrCode = ToHexRows(hex, out totalBytes, out bytesPerLine);
            BuildRunLengthTable();
            return CompressRunLength(hrCode);
        }
        /// <summary>
        /// Rounds up to the next multiple of 8. For example, 13 gives 13 + (8 - 5) = 16, 16 stays
        /// 16, and 0 stays 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RoundUpToByte(int i)
        {
            int num = 0;
            if (i % 8 != 0)
            {
                num = i + (8 - i % 8);
            }
            else
            {
                num = i;
            }
            return num;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        string ToHexRows(Bitmap hrOrgImage, out int totalBytes, out int binaryBytePerLine)
        {
            int num = 0;
            int num2 = 0;
            // Both dimensions are padded to multiples of 8, so every packed row ends on a full
            // byte.
            num = RoundUpToByte(hrOrgImage.Width);
            num2 = RoundUpToByte(hrOrgImage.Height);

            // A new Bitmap(width, height) is Format32bppArgb, which is the only format the switch
            // below handles. The padding is cleared to white so it packs as zero bits.
            Bitmap hrImage = new Bitmap(num, num2);
            hrImage.SetResolution(hrOrgImage.VerticalResolution, hrOrgImage.HorizontalResolution);
            using (Graphics g = Graphics.FromImage(hrImage))
            {
                g.Clear(Color.White);
                g.DrawImage(hrOrgImage, new Point(0, 0));
            }
            int num3 = 0;
            int num4 = 0;
            BitmapData bmData = hrImage.LockBits(new Rectangle(0, 0, hrImage.Width, hrImage.Height),
                ImageLockMode.ReadOnly, hrImage.PixelFormat);
            byte[] pixels = new byte[bmData.Stride * bmData.Height];

            // Copy the RGB values into the array.
            Marshal.Copy(bmData.Scan0, pixels, 0, pixels.Length);
            // Bytes per row is the padded width divided by 8, with a floor of 2. For example, 13
            // pixels pad to 16, giving 2 bytes.
            num3 = bmData.Width / (8);
            if (bmData.Width % (8) != 0) { num3++; }
            if (num3 < 2) { num3 = 2; }
            num4 = bmData.Height;
            int number = 0;
            int number2 = 0;
            int number3 = 0;
            int number4 = 0;
            byte b = 0;
            List<string> list = new List<string>();
            // The multiply and divide by 8 cancel out, so this is the padded width times the
            // padded height divided by 8, using integer division.
            totalBytes = (bmData.Width) * (8) / (8) * (num4 / (8));
            binaryBytePerLine = num3;
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < bmData.Height; i++)
            {
                StringBuilder stringBuilder = new StringBuilder();
                number2 = i * num3;
                number3 = 0;
                number4 = 0;
                for (int j = 0; j < bmData.Width; j++)
                {
                    switch (bmData.PixelFormat)
                    {
                        case PixelFormat.Format32bppArgb:
                            {
                                b <<= 1;
                                number = (i * bmData.Stride) + (j * 4);
                                // In 32bpp memory the blue, green and red bytes come first. If
                                // their average is below 100, the pixel counts as dark and sets
                                // the new low bit.
                                if (((pixels[number + 2] + pixels[number + 1]) + pixels[number]) / 3 < 100)
                                {
                                    b = (byte)((uint)b | 1u);
                                }
                                else
                                {
                                    b = (byte)((uint)b | 0u);
                                }
                                number4++;
                                // A byte is emitted after 8 pixels or at the row's end; with
                                // padding, both conditions happen on the same pixel. The row bytes
                                // are concatenated with no separator.
                                if (number4 == 8 || j == bmData.Width - 1)
                                {
                                    stringBuilder.Append(b.ToString(StringTable.Get(5336)));
                                    number4 = 0;
                                    b = 0;
                                    number3++;
                                }
                                break;
                            }
                    }
                }
                result.Append(stringBuilder.ToString());
            }
            hrImage.UnlockBits(bmData);
            return result.ToString();
        }
        /// <summary>
        /// Adds 19 codes worth 1 to 19 (character codes 71 to 89) and 20 codes worth 20, 40 and so
        /// on up to 400 (codes 103 to 122). None of them falls in the ranges IsHexDigit accepts.
        /// Each call appends the entries again after any already present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void BuildRunLengthTable()
        {
            for (int i = 0; i < 19; i++)
            {
                var key = Convert.ToChar(50 + 21 + i);
                var value = (i + 1);
                runLengthCodes.Add(new KeyValuePair<char, int>(key, value));
            }
            for (int j = 0; j < 20; j++)
            {
                var key = Convert.ToChar(50 + 53 + j);
                var value = (j + 1) * 20;
                runLengthCodes.Add(new KeyValuePair<char, int>(key, value));
            }
        }
        /// <summary>
        /// Each run of equal characters becomes its count code followed by the character. The final
        /// run is written when i reaches the last index. For example, "FFF0" becomes EncodeCount(3)
        /// + "F" + "0".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string CompressRunLength(string g)
        {
            string str = string.Empty;
            char[] array = g.ToCharArray();
            int num = 1;
            for (int i = 1; i < g.Length; i++)
            {
                if (array[i - 1] == array[i])
                {
                    num++;
                }
                else
                {
                    // A run of one gets no count code, because EncodeCount returns an empty string
                    // for 1.
                    str = str + EncodeCount(num) + array[i - 1].ToString();
                    num = 1;
                }
                if (i == g.Length - 1)
                {
                    str = str + EncodeCount(num) + array[i].ToString();
                }
            }
            return str;
        }
        /// <summary>
        /// Reverses CompressRunLength: count codes are summed until a hex digit appears, and the
        /// digit is repeated that many times, or once if no count preceded it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string ExpandRunLength(string g)
        {
            string str = string.Empty;
            char[] array = g.ToCharArray();
            int num = 0;
            for (int i = 0; i < array.Length; i++)
            {
                if (IsHexDigit(array[i]))
                {
                    str += new string(array[i], (num == 0) ? 1 : num);
                    num = 0;
                }
                else
                {
                    int num2 = GetRunLength(array[i]);
                    num += num2;
                }
            }
            return str;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        int GetRunLength(char code)
        {
            int result = 0;
            // The loop does not stop at a match, so with repeated entries the last one wins. A
            // character not in the table adds 0.
            for (int i = 0; i < runLengthCodes.Count; i++)
            {
                if (code == runLengthCodes[i].Key)
                {
                    result = runLengthCodes[i].Value;
                }
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsHexDigit(char c)
        {
            // True for '0' to '9', 'A' to 'F' and 'a' to 'f', tested as exclusive character
            // ranges.
            return (c > '/' && c < ':') || (c > '@' && c < 'G') || (c > '`' && c < 'g');
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        string EncodeCount(int count)
        {
            string text = string.Empty;
            if (count > 1)
            {
                // Greedy decomposition: the largest table value not above the remaining count is
                // taken each time. For example, 45 gives the code for 40, then the code for 5.
                while (count > 0)
                {
                    for (int i = runLengthCodes.Count - 1; i >= 0; i--)
                    {
                        if (count >= runLengthCodes[i].Value)
                        {
                            text += runLengthCodes[i].Key.ToString();
                            count -= runLengthCodes[i].Value;
                            break;
                        }
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Replaces each character with the two-digit index of the first LookupStrings entry whose
        /// first character matches it. For example, an entry found at index 7 gives "07".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string ToCodeIndices(string sValue)
        {
            StringBuilder stringBuilder = new StringBuilder();
            int number = 0;
            for (int i = 0; i < sValue.Length; i++)
            {
                int j = 0;
                while (j < LabelPrinterBase.LookupStrings.Length)
                {
                    // If nothing matches, number keeps the previous character's index, or 0 for
                    // the first character. PadLeft only pads, so an index of 100 or more gives
                    // three digits.
                    if (sValue[i].ToString() == LabelPrinterBase.LookupStrings[j].Substring(0, 1))
                    {
                        number = j;
                        break;
                    }
                    j++;
                }
                stringBuilder.Append(number.ToString().PadLeft(2, '0'));
            }
            return stringBuilder.ToString();
        }
    }
}
