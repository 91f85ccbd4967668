/*
 * Encodes a digit string as an EAN-13 barcode string built from pattern arrays inherited from
 * BarcodeBase. The input is left-padded, and a check digit is computed from the first twelve
 * digits. The leading digit is not drawn itself; it selects a parity row. That row decides which
 * pattern set is used for each of the next six digits, and the last six digits always use
 * rightPatterns. If the base supplementLength is positive, its trailing digits are encoded after
 * the main symbol through EncodeSupplement.
 */
using System.Text;
using Barcodes.Core;
using VelveTo.BarCode;
using Resources2;

namespace Barcode.Ean13
{
    class Ean13Barcode : BarcodeBase, IBarcode
    {
        private bool showCheckNum_ = false;

        /// <summary>
        /// Indexed by the leading digit. For digit i of the left half, character i of the row
        /// chooses the pattern array: 'A' selects leftPatterns, 'B' selects guardPatterns and 'C'
        /// selects rightPatterns. Any other character appends nothing.
        /// </summary>
        private string[] parity_ =
        {
            StringTable.gAxz2GG121(25094)    //0
            , StringTable.gAxz2GG121(25110)  //1
            , StringTable.gAxz2GG121(25126)  //2
            , StringTable.gAxz2GG121(25142)  //3
            , StringTable.gAxz2GG121(25158)  //4
            , StringTable.gAxz2GG121(25174)  //5
            , StringTable.gAxz2GG121(25190)  //6
            , StringTable.gAxz2GG121(25206)  //7
            , StringTable.gAxz2GG121(25222)  //8
            , StringTable.gAxz2GG121(25238)  //9
        };

        /// <summary>
        /// Set by every EncodeBarcode call, so CheckNumber reports the digit from the most recent
        /// encoding.
        /// </summary>
        private string checkNumber_string_ = string.Empty;

        /// <summary>
        /// Stores the supplement digit count in the base class field. Zero means no supplement is
        /// appended.
        /// </summary>
        public Ean13Barcode(int supplement)
        {
            supplementLength = supplement;
        }

        #region IBarcode 成员

        public string CheckNumber
        {
            get
            {
                return checkNumber_string_;
            }
            set
            {
                checkNumber_string_ = value;
            }
        }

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

        public string EncodeBarcode(string data)
        {
            // With supplementLength 0, "123" becomes "000000000123". With supplementLength 2,
            // "12345" becomes "00000000012345", giving the main part "000000000123" and the
            // supplement "45".
            data = data.PadLeft(12, '0');
            if (supplementLength > 0)
            {
                data = data.PadLeft(12 + supplementLength, '0');
            }
            // Only the first twelve characters feed the check digit, so supplement digits never
            // affect it.
            checkNumber_string_ = ComputeCheckDigit(data.Substring(0, 12));
            // int.Parse throws if the first character is not a digit. Its value then indexes
            // parity_.
            int firstDigit = int.Parse(data.Substring(0, 1));
            // Characters 1 through 11 plus the check digit give exactly twelve bytes. Bytes 0 to 5
            // form the left half and bytes 6 to 11 the right half.
            byte[] dataChar = Encoding.ASCII.GetBytes(data.Substring(1, 11) + checkNumber_string_);
            // This opening string is also appended at the end, and between the main symbol and any
            // supplement.
            string toEncode = StringTable.gAxz2GG121(25254);

            for (int i = 0; i < 6; i++)
            {
                switch (parity_[firstDigit][i])
                {
                    case 'A':
                        // Subtracting 48, the code of '0', turns an ASCII digit into its index 0
                        // through 9.
                        toEncode += leftPatterns[dataChar[i] - 48];
                        break;

                    case 'B':
                        toEncode += guardPatterns[dataChar[i] - 48];
                        break;

                    case 'C':
                        toEncode += rightPatterns[dataChar[i] - 48];
                        break;
                }
            }

            // The middle string separates the six left-half patterns from the six right-half
            // patterns.
            toEncode += StringTable.gAxz2GG121(25264);

            for (int i = 6; i < 12; i++)
            {
                // The right half ignores parity, so the check digit at byte 11 is always encoded
                // with rightPatterns.
                toEncode += rightPatterns[dataChar[i] - 48];
            }

            if (supplementLength > 0)
            {
                return toEncode + StringTable.gAxz2GG121(25254) + EncodeSupplement(data.Substring(data.Length - supplementLength));
            }

            return toEncode + StringTable.gAxz2GG121(25254);
        }

        #endregion
    }
}
