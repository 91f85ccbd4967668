/*
 * Encodes a digit string as a twelve-digit main symbol (eleven data digits plus a computed check
 * digit), optionally followed by a supplement, and returns the joined pattern string. It uses
 * BarcodeBase's check-digit routine, its left and right pattern tables, and EncodeSupplement for
 * the trailing digits. CheckNumber keeps the check digit from the last call.
 */
namespace Barcodes.UpcA
{
    internal class UpcABarcode : Barcodes.Core.BarcodeBase, VelveTo.BarCode.IBarcode
    {
        private bool showCheckNum;

        private string checkNumber = string.Empty;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UpcABarcode(int supplement)
        {
            // 2 or 5 adds a drawn supplement. Another positive value adds only the frame string
            // before it, and 0 adds none.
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
            // The whole input is left-padded, main then supplement digits. With supplement 5,
            // "123" becomes "0000000000000123": main "00000000000", supplement "00123". The main
            // part is always the first eleven characters.
            code = code.PadLeft(11, '0');
            if (this.supplementLength > 0)
            {
                code = code.PadLeft(11 + this.supplementLength, '0');
            }
            // Saved in the field so CheckNumber reads the digit from this call.
            this.checkNumber = this.ComputeCheckDigit(code.Substring(0, 11));
            byte[] digits = System.Text.Encoding.ASCII.GetBytes(code.Substring(0, 11) + this.checkNumber);
            string result = Resources2.StringTable.gAxz2GG121(25254);
            // Six left patterns for digits 0 to 5, a centre string, then six right patterns for
            // digits 6 to 10 and the check digit.
            for (int i = 0; i < 6; i++)
            {
                result += this.leftPatterns[digits[i] - 48];
            }
            result += Resources2.StringTable.gAxz2GG121(25264);
            for (int i = 6; i < 12; i++)
            {
                result += this.rightPatterns[digits[i] - 48];
            }
            if (this.supplementLength > 0)
            {
                // The supplement is the last supplementLength characters of the padded code.
                return result + Resources2.StringTable.gAxz2GG121(25254) + this.EncodeSupplement(code.Substring(code.Length - this.supplementLength));
            }
            // Without a supplement the symbol closes with a different table string than the one
            // placed before a supplement.
            return result + Resources2.StringTable.gAxz2GG121(25868);
        }

        static UpcABarcode()
        {
            Resources2.StringTable.UpSzKsm6Wl();
        }
    }
}
