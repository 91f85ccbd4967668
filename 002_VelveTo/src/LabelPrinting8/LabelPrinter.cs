/*
 * Prints labels in sheets for a printer driven by a plain text command stream. OnBeforePrint opens
 * the printer and lays out each label through the base class. The base's drawing calls arrive here
 * as DrawBarcode and DrawBitmap, and both end as BITMAP commands written into commandStream. After
 * each sheet a PRINT command is appended, the buffered bytes are sent with Print, and a fresh
 * stream starts the next sheet.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using VelveTo;
using VelveTo.BarCode;

namespace LabelPrinting8
{
    /// <summary>
    /// Driver for one more printer maker, whose command language is not known here. It sends the
    /// plainest form the base class builds: every item as a bitmap at its dot position, one
    /// "BITMAP x,y,bytes-per-row,rows" command and packed rows (1 = white) per item, and "PRINT
    /// copies" after each sheet.
    /// </summary>
    class LabelPrinter : LabelPrinting6.LabelPrinterBase
    {
        private MemoryStream commandStream;

        protected override void OnBeforePrint()
        {
            if (LabelItems.Count < 1)
                return;
            OpenPrinter();
            commandStream = new MemoryStream();
            try
            {
                // A negative start number is clamped to 0. rowIndex picks the data row each label
                // is filled from and advances by one per label across all sheets.
                rowIndex = StartNum < 0 ? 0 : StartNum;
                // i counts labels, and a sheet holds LabelRows × LabelColumns of them. For
                // example, 2 rows of 3 with LabelCount 7 give one sheet of six labels and one
                // sheet of one label, each ending in its own PRINT.
                for (int i = 0; i < LabelCount; )
                {
                    for (int row = 0; row < LabelConfig.LabelRows && i < LabelCount; row++)
                    {
                        for (int col = 0; col < LabelConfig.LabelColumns && i < LabelCount; col++, i++, rowIndex++)
                        {
                            LabelItems.RowIndex = rowIndex;
                            LayoutLabel(col, row);
                        }
                    }
                    // Copys goes to the printer as the copy count of the sheet just laid out.
                    Write(Encoding.ASCII.GetBytes(string.Format("PRINT {0}\r\n", Copys)));
                    Print(commandStream.ToArray());
                    commandStream = new MemoryStream();
                }
            }
            finally
            {
                // This runs whether all sheets went out or an exception stopped the loop.
                commandStream.Close();
                AbortPrintJob();
            }
        }

        protected override void DrawBarcode(DrawBarcodes barcode)
        {
            DrawBarcodeToImage(barcode);
        }

        protected override void DrawBitmap(Bitmap bmp, int x, int y)
        {
            // Rows are packed at GetAlignedBitLength's width, and bytesPerRow is that bit count
            // divided by 8.
            int width = GetAlignedBitLength(bmp.Width);
            int bytesPerRow = width / 8;
            byte[] rows = new byte[bytesPerRow * bmp.Height];
            using (Bitmap canvas = new Bitmap(width, bmp.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(canvas))
                {
                    g.Clear(Color.White);
                    g.DrawImage(bmp, 0, 0, bmp.Width, bmp.Height);
                }
                for (int py = 0; py < canvas.Height; py++)
                {
                    for (int px = 0; px < width; px++)
                    {
                        // Bright pixels set a bit, and that includes the columns right of the
                        // bitmap's own width, which were cleared to white. Bits run from the top
                        // bit, so pixel 10 of a row sets 0x20 in that row's byte 1.
                        if (canvas.GetPixel(px, py).GetBrightness() >= 0.5f)
                            rows[py * bytesPerRow + px / 8] |= (byte)(0x80 >> (px % 8));
                    }
                }
            }
            // The position gains the pointX and pointY offsets before it is written.
            Write(Encoding.ASCII.GetBytes(string.Format("BITMAP {0},{1},{2},{3}\r\n", x + pointX, y + pointY, bytesPerRow, bmp.Height)));
            Write(rows);
            Write(Encoding.ASCII.GetBytes("\r\n"));
        }

        private void Write(byte[] bytes)
        {
            commandStream.Write(bytes, 0, bytes.Length);
        }
    }
}
