/*
 * Encodes a digit string as an eight-digit main symbol (seven data digits plus a computed check
 * digit) followed by an optional supplement, and returns the joined pattern string. BarcodeBase
 * does the arithmetic and supplies the tables: ComputeCheckDigit gives the check digit,
 * leftPatterns and rightPatterns give the digit patterns, and EncodeSupplement draws the trailing
 * digits. The check digit is also left in CheckNumber after each call.
 */
namespace Barcodes.Ean8
{
    internal class Ean8Barcode : Barcodes.Core.BarcodeBase, VelveTo.BarCode.IBarcode
    {
        private bool showCheckNum;

        private string checkNumber = string.Empty;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Ean8Barcode(int supplement)
        {
            // 2 or 5 adds a drawn supplement. Another positive value adds only the trailing frame
            // string, and 0 adds none.
            base.supplementLength = supplement;
        }

        public string CheckNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.checkNumber;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.checkNumber = value;
            }
        }

        public bool ShowCheckNum
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.showCheckNum;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.showCheckNum = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string EncodeBarcode(string code)
        {
            // Input is the main digits followed by the supplement digits, left-padded as a whole,
            // so short input puts its zeros in the main part. With supplement 2, "12" becomes
            // "000000012": main "0000000", supplement "12". Longer input is not cut, and the main
            // part is always the first seven characters.
            code = code.PadLeft(7, '0');
            if (this.supplementLength > 0)
            {
                code = code.PadLeft(7 + this.supplementLength, '0');
            }
            // Stored as a side effect, so CheckNumber reflects the most recent EncodeBarcode call.
            this.checkNumber = this.ComputeCheckDigit(code.Substring(0, 7));
            byte[] digits = System.Text.Encoding.ASCII.GetBytes(code.Substring(0, 7) + this.checkNumber);
            string result = Resources2.StringTable.gAxz2GG121(25254);
            // Digits 0 to 3 use left patterns, then a centre string, then the last three data
            // digits and the check digit use right patterns. The same table string frames both
            // ends.
            for (int i = 0; i < 4; i++)
            {
                result += this.leftPatterns[digits[i] - 48];
            }
            result += Resources2.StringTable.gAxz2GG121(25264);
            for (int i = 4; i < 8; i++)
            {
                result += this.rightPatterns[digits[i] - 48];
            }
            if (this.supplementLength > 0)
            {
                // The supplement is the last supplementLength characters, whatever precedes them.
                return result + Resources2.StringTable.gAxz2GG121(25254) + this.EncodeSupplement(code.Substring(code.Length - this.supplementLength));
            }
            return result + Resources2.StringTable.gAxz2GG121(25254);
        }

        static Ean8Barcode()
        {
            Resources2.StringTable.UpSzKsm6Wl();
        }
    }
}
