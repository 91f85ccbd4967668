/*
 * Holds the per-digit pattern tables, a weighted mod-10 check-digit routine and the two- and
 * five-digit supplement encoders that the derived barcode classes build on. A derived class sets
 * supplementLength in its constructor, gets its main check digit from ComputeCheckDigit, joins
 * table strings digit by digit, and passes any trailing digits to EncodeSupplement. Each encoder
 * turns a character into a table index by subtracting 48 from its ASCII code, so input must be '0'
 * to '9'. Any other character gives an index outside the ten-entry tables and the pattern lookup
 * throws. The tables are instance fields filled from StringTable when each object is built, and
 * nothing here changes them afterwards.
 */
namespace Barcodes.Core
{
    internal class BarcodeBase
    {
        /// <summary>
        /// Count of supplementary digits after the main code. Subclass constructors set it: 2 and 5
        /// select a supplement encoding, and 0 (the default) means none.
        /// </summary>
        protected int supplementLength;

        /// <summary>
        /// Ten entries indexed by digit value 0 to 9. When a digit is not given the reversed right
        /// form, the whole entry is appended for that digit.
        /// </summary>
        protected string[] leftPatterns = new string[]
        {
            Resources2.StringTable.gAxz2GG121(25278), Resources2.StringTable.gAxz2GG121(25290), Resources2.StringTable.gAxz2GG121(25302), Resources2.StringTable.gAxz2GG121(25314), Resources2.StringTable.gAxz2GG121(25326), Resources2.StringTable.gAxz2GG121(25338), Resources2.StringTable.gAxz2GG121(25350), Resources2.StringTable.gAxz2GG121(25362), Resources2.StringTable.gAxz2GG121(25374), Resources2.StringTable.gAxz2GG121(25386)
        };

        protected string[] guardPatterns = new string[]
        {
            Resources2.StringTable.gAxz2GG121(25398), Resources2.StringTable.gAxz2GG121(25410), Resources2.StringTable.gAxz2GG121(25422), Resources2.StringTable.gAxz2GG121(25434), Resources2.StringTable.gAxz2GG121(25446), Resources2.StringTable.gAxz2GG121(25458), Resources2.StringTable.gAxz2GG121(25470), Resources2.StringTable.gAxz2GG121(25482), Resources2.StringTable.gAxz2GG121(25494), Resources2.StringTable.gAxz2GG121(25506)
        };

        /// <summary>
        /// Ten entries indexed by digit. Besides being appended whole, entries are read one
        /// character at a time at indexes 3 down to 0, so each must be at least four characters
        /// long.
        /// </summary>
        protected string[] rightPatterns = new string[]
        {
            Resources2.StringTable.gAxz2GG121(25518), Resources2.StringTable.gAxz2GG121(25530), Resources2.StringTable.gAxz2GG121(25542), Resources2.StringTable.gAxz2GG121(25554), Resources2.StringTable.gAxz2GG121(25566), Resources2.StringTable.gAxz2GG121(25578), Resources2.StringTable.gAxz2GG121(25590), Resources2.StringTable.gAxz2GG121(25602), Resources2.StringTable.gAxz2GG121(25614), Resources2.StringTable.gAxz2GG121(25626)
        };

        /// <summary>
        /// Ten rows indexed by a check digit. Each character of a row is compared with 'E' to
        /// choose, per digit, between a left pattern and a reversed right pattern.
        /// EncodeSupplement5 reads characters 1 to 5, so rows need at least six characters.
        /// </summary>
        protected string[] parityTable = new string[]
        {
            Resources2.StringTable.gAxz2GG121(25638), Resources2.StringTable.gAxz2GG121(25654), Resources2.StringTable.gAxz2GG121(25670), Resources2.StringTable.gAxz2GG121(25686), Resources2.StringTable.gAxz2GG121(25702), Resources2.StringTable.gAxz2GG121(25718), Resources2.StringTable.gAxz2GG121(25734), Resources2.StringTable.gAxz2GG121(25750), Resources2.StringTable.gAxz2GG121(25766), Resources2.StringTable.gAxz2GG121(25782)
        };

        /// <summary>
        /// Start and end codes default to the same table string. UpcEBarcode overrides both
        /// properties with its own fields, so these values are not seen through its instances.
        /// </summary>
        private string startCode = Resources2.StringTable.gAxz2GG121(5284);

        private string endCode = Resources2.StringTable.gAxz2GG121(5284);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BarcodeBase()
        {
        }

        public virtual string StartCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.startCode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.startCode = value;
            }
        }

        public virtual string EndCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.endCode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.endCode = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected string ComputeCheckDigit(string data)
        {
            byte[] digits = System.Text.Encoding.ASCII.GetBytes(data);
            int position = digits.Length;
            int sum = 0;
            int remainder;
            for (int i = 0; i < digits.Length; i++)
            {
                if (position % 2 == 0)
                {
                    sum += digits[i] - 48;
                }
                else
                {
                    sum += (digits[i] - 48) * 3;
                }
                position--;
            }
            remainder = sum % 10;
            // A zero remainder returns a fixed table string here, because falling through would
            // give 10 - 0 and the two-character "10".
            if (remainder == 0)
            {
                return Resources2.StringTable.gAxz2GG121(5224);
            }
            remainder = 10 - remainder;
            return remainder.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected string EncodeSupplement(string supplement)
        {
            if (this.supplementLength == 2)
            {
                return Resources2.StringTable.gAxz2GG121(25798) + this.EncodeSupplement2(supplement);
            }
            if (this.supplementLength == 5)
            {
                return Resources2.StringTable.gAxz2GG121(25798) + this.EncodeSupplement5(supplement);
            }
            return "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected string EncodeSupplement2(string supplement)
        {
            string padded = supplement.PadLeft(2, '0');
            int value = int.Parse(padded);
            string parity = Resources2.StringTable.gAxz2GG121(25818);
            string checksum;
            byte[] digits;
            string result;
            int mod = value % 4;
            switch (mod)
            {
                case 0:
                    parity = Resources2.StringTable.gAxz2GG121(25818);
                    break;
                case 1:
                    parity = Resources2.StringTable.gAxz2GG121(25826);
                    break;
                case 2:
                    parity = Resources2.StringTable.gAxz2GG121(25834);
                    break;
                case 3:
                    parity = Resources2.StringTable.gAxz2GG121(25842);
                    break;
            }
            checksum = this.ComputeSupplementChecksum(padded);
            digits = System.Text.Encoding.ASCII.GetBytes(padded + checksum);
            result = Resources2.StringTable.gAxz2GG121(25850);
            for (int i = 0; i < 2; i++)
            {
                // An 'E' digit uses only the first four characters of its right pattern, written
                // backwards from index 3 to 0. Every other digit uses its left pattern unchanged.
                if (parity[i] == 'E')
                {
                    for (int j = 0; j < 4; j++)
                    {
                        result += this.rightPatterns[digits[i] - 48][3 - j].ToString();
                    }
                }
                else
                {
                    result += this.leftPatterns[digits[i] - 48];
                }
                if (i < 1)
                {
                    result += Resources2.StringTable.gAxz2GG121(25860);
                }
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected string EncodeSupplement5(string supplement)
        {
            string padded = supplement.PadLeft(5, '0');
            string checksum = this.ComputeSupplementChecksum(padded);
            byte[] digits = System.Text.Encoding.ASCII.GetBytes(padded + checksum);
            // The checksum is the last byte of padded + checksum, index 5, and it is never drawn
            // itself.
            int parityIndex = digits[digits.Length - 1] - 48;
            string result = Resources2.StringTable.gAxz2GG121(25850);
            for (int i = 0; i < 5; i++)
            {
                if (this.parityTable[parityIndex][i + 1] == 'E')
                {
                    for (int j = 0; j < 4; j++)
                    {
                        result += this.rightPatterns[digits[i] - 48][3 - j].ToString();
                    }
                }
                else
                {
                    result += this.leftPatterns[digits[i] - 48];
                }
                if (i < 4)
                {
                    result += Resources2.StringTable.gAxz2GG121(25860);
                }
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ComputeSupplementChecksum(string data)
        {
            int sum = 0;
            byte[] digits = System.Text.Encoding.ASCII.GetBytes(data);
            int position = digits.Length;
            for (int i = 0; i < digits.Length; i++)
            {
                if (position % 2 == 0)
                {
                    sum += (digits[i] - 48) * 9;
                }
                else
                {
                    sum += (digits[i] - 48) * 3;
                }
                position--;
            }
            sum = sum % 10 % 10 % 10;
            return sum.ToString();
        }

        /// <summary>
        /// Runs once before the first instance is built or a static member is used, so this
        /// StringTable call comes before the lookups in the instance field initializers.
        /// </summary>
        static BarcodeBase()
        {
            Resources2.StringTable.UpSzKsm6Wl();
        }
    }
}
