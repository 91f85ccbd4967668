/*
 * Converts text into a barcode string by replacing each 7-bit character code with the entry from a
 * 128-slot lookup table and passing the joined result to Code39Barcode for the final encoding.
 * EncodeBarcode does all the work and holds no state between calls. The StartCode, EndCode,
 * CheckNumber and ShowCheckNum members only store values through the IBarcode contract, and the
 * encoding path shown here does not read them.
 */
using System.Text;
using Code39Barcodes;
using VelveTo.BarCode;
using Resources2;

namespace Barcode.Ascii
{
    class AsciiBarcode : IBarcode
    {
        /// <summary>
        /// Backing field for ShowCheckNum. It starts false and changes only through the bool
        /// constructor or the property setter.
        /// </summary>
        private bool showCheckNum_ = false;

        /// <summary>
        /// The table has 32 rows of 4 entries, so 128 slots, one for each byte value 0 through 127.
        /// EncodeBarcode uses the byte value directly as the index, so the order of entries must
        /// match character codes exactly. Reordering or removing an entry shifts every later
        /// character to the wrong substitution.
        /// </summary>
        private string[] encoding_ = new string[]
        {
            StringTable.gAxz2GG121(24136), StringTable.gAxz2GG121(24144), StringTable.gAxz2GG121(24152), StringTable.gAxz2GG121(24160)
            , StringTable.gAxz2GG121(24168), StringTable.gAxz2GG121(24176), StringTable.gAxz2GG121(24184), StringTable.gAxz2GG121(24192)
            , StringTable.gAxz2GG121(24200), StringTable.gAxz2GG121(24208), StringTable.gAxz2GG121(24216), StringTable.gAxz2GG121(24224)
            , StringTable.gAxz2GG121(24232), StringTable.gAxz2GG121(24240), StringTable.gAxz2GG121(24248), StringTable.gAxz2GG121(24256)
            , StringTable.gAxz2GG121(24264), StringTable.gAxz2GG121(24272), StringTable.gAxz2GG121(24280), StringTable.gAxz2GG121(24288)
            , StringTable.gAxz2GG121(24296), StringTable.gAxz2GG121(24304), StringTable.gAxz2GG121(24312), StringTable.gAxz2GG121(24320)
            , StringTable.gAxz2GG121(24328), StringTable.gAxz2GG121(24336), StringTable.gAxz2GG121(24344), StringTable.gAxz2GG121(24352)
            , StringTable.gAxz2GG121(24360), StringTable.gAxz2GG121(24368), StringTable.gAxz2GG121(24376), StringTable.gAxz2GG121(24384)
            , StringTable.gAxz2GG121(18774), StringTable.gAxz2GG121(23878), StringTable.gAxz2GG121(23894), StringTable.gAxz2GG121(23886)
            , StringTable.gAxz2GG121(24392), StringTable.gAxz2GG121(24400), StringTable.gAxz2GG121(23902), StringTable.gAxz2GG121(23910)
            , StringTable.gAxz2GG121(23918), StringTable.gAxz2GG121(23926), StringTable.gAxz2GG121(23934), StringTable.gAxz2GG121(24408)
            , StringTable.gAxz2GG121(23942), StringTable.gAxz2GG121(24416), StringTable.gAxz2GG121(24424), StringTable.gAxz2GG121(24432)
            , StringTable.gAxz2GG121(5224), StringTable.gAxz2GG121(5230), StringTable.gAxz2GG121(5236), StringTable.gAxz2GG121(5242)
            , StringTable.gAxz2GG121(5248), StringTable.gAxz2GG121(5254), StringTable.gAxz2GG121(5260), StringTable.gAxz2GG121(5266)
            , StringTable.gAxz2GG121(5272), StringTable.gAxz2GG121(5278), StringTable.gAxz2GG121(23950), StringTable.gAxz2GG121(23958)
            , StringTable.gAxz2GG121(23966), StringTable.gAxz2GG121(23974), StringTable.gAxz2GG121(23982), StringTable.gAxz2GG121(23990)
            , StringTable.gAxz2GG121(24070), StringTable.gAxz2GG121(5284), StringTable.gAxz2GG121(5290), StringTable.gAxz2GG121(5296)
            , StringTable.gAxz2GG121(5302), StringTable.gAxz2GG121(5308), StringTable.gAxz2GG121(5314), StringTable.gAxz2GG121(4794)
            , StringTable.gAxz2GG121(12906), StringTable.gAxz2GG121(12912), StringTable.gAxz2GG121(12918), StringTable.gAxz2GG121(12924)
            , StringTable.gAxz2GG121(12930), StringTable.gAxz2GG121(12936), StringTable.gAxz2GG121(12942), StringTable.gAxz2GG121(12948)
            , StringTable.gAxz2GG121(12954), StringTable.gAxz2GG121(12960), StringTable.gAxz2GG121(12966), StringTable.gAxz2GG121(12972)
            , StringTable.gAxz2GG121(7762), StringTable.gAxz2GG121(12978), StringTable.gAxz2GG121(12984), StringTable.gAxz2GG121(12990)
            , StringTable.gAxz2GG121(6664), StringTable.gAxz2GG121(12996), StringTable.gAxz2GG121(13002), StringTable.gAxz2GG121(23998)
            , StringTable.gAxz2GG121(24006), StringTable.gAxz2GG121(24014), StringTable.gAxz2GG121(24022), StringTable.gAxz2GG121(24030)
            , StringTable.gAxz2GG121(24078), StringTable.gAxz2GG121(24440), StringTable.gAxz2GG121(24448), StringTable.gAxz2GG121(24456)
            , StringTable.gAxz2GG121(24464), StringTable.gAxz2GG121(24472), StringTable.gAxz2GG121(24480), StringTable.gAxz2GG121(24488)
            , StringTable.gAxz2GG121(24496), StringTable.gAxz2GG121(24504), StringTable.gAxz2GG121(24512), StringTable.gAxz2GG121(24520)
            , StringTable.gAxz2GG121(24528), StringTable.gAxz2GG121(24536), StringTable.gAxz2GG121(24544), StringTable.gAxz2GG121(24552)
            , StringTable.gAxz2GG121(24560), StringTable.gAxz2GG121(24568), StringTable.gAxz2GG121(24576), StringTable.gAxz2GG121(24584)
            , StringTable.gAxz2GG121(24592), StringTable.gAxz2GG121(24600), StringTable.gAxz2GG121(24608), StringTable.gAxz2GG121(24616)
            , StringTable.gAxz2GG121(24624), StringTable.gAxz2GG121(24632), StringTable.gAxz2GG121(24640), StringTable.gAxz2GG121(24038)
            , StringTable.gAxz2GG121(24046), StringTable.gAxz2GG121(24054), StringTable.gAxz2GG121(24062), StringTable.gAxz2GG121(24648)
        };

        /// <summary>
        /// Leaves ShowCheckNum at its default of false.
        /// </summary>
        public AsciiBarcode()
        {
        }

        /// <summary>
        /// Sets only the check-number display flag. The start and end codes keep their property
        /// initializer values.
        /// </summary>
        public AsciiBarcode(bool showCheckNum)
        {
            showCheckNum_ = showCheckNum;
        }

        #region IBarcode 成员

        /// <summary>
        /// The default is one table string, and EndCode starts with the same one. Callers may
        /// overwrite both through the setters.
        /// </summary>
        public string StartCode { get; set; } = StringTable.gAxz2GG121(5284);

        public string EndCode { get; set; } = StringTable.gAxz2GG121(5284);

        public string CheckNumber { get; set; } = string.Empty;

        public bool ShowCheckNum
        {
            get
            {
                return showCheckNum_;
            }
            set
            {
                showCheckNum_ = value;
            }
        }

        /// <summary>
        /// Builds the substituted text one byte at a time, then hands the whole string to a new
        /// Code39Barcode. An empty input therefore reaches Code39Barcode as an empty string.
        /// </summary>
        public string EncodeBarcode(string data)
        {
            // Encoding.ASCII produces one byte per character. By default it replaces any character
            // outside 0 to 127 with '?' instead of throwing, so such characters are encoded as
            // '?'.
            byte[] dataChar = Encoding.ASCII.GetBytes(data);
            // The string grows by concatenation on each byte, so the cost rises with the length of
            // the input.
            string toEncode = string.Empty;

            for (int i = 0; i < dataChar.Length; i++)
            {
                // Keeps the index inside the 128-slot table, so a byte value of 128 or more cannot
                // cause an out-of-range read.
                if (dataChar[i] < 128)
                {
                    // For example, 'A' is byte 65, so encoding_[65] is appended. For the input
                    // "AB", entries 65 and 66 are appended in that order.
                    toEncode += encoding_[dataChar[i]];
                }
            }

            // A fresh encoder is created on each call, and its output is returned without change.
            Code39Barcode code39 = new Code39Barcode();
            return code39.EncodeBarcode(toEncode);
        }

        #endregion
    }
}
