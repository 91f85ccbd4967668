/*
 * Encodes a six-digit body with no centre string. The check digit is computed but not drawn;
 * instead it chooses a parityTable row, and that row decides for each digit between a left pattern
 * and a reversed right pattern. The numberSystem given at construction sends encoding to one of
 * two methods. They differ in the prefix fed to the check digit and in which parity character
 * picks which pattern. Trailing supplement digits go through EncodeSupplement as in the other
 * encoders.
 */
namespace Barcodes.UpcE
{
    internal class UpcEBarcode : Barcodes.Core.BarcodeBase, VelveTo.BarCode.IBarcode
    {
        /// <summary>
        /// 0 selects EncodeNumberSystem0. Any other value, negatives included, selects
        /// EncodeNumberSystem1.
        /// </summary>
        private int numberSystem;

        private bool showCheckNum;

        private string checkNumber = string.Empty;

        /// <summary>
        /// These fields sit behind the overriding properties below, so setting StartCode or EndCode
        /// here leaves the base fields unchanged.
        /// </summary>
        private string startCode = Resources2.StringTable.gAxz2GG121(5284);

        private string endCode = Resources2.StringTable.gAxz2GG121(5284);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UpcEBarcode(int numberSystem, int supplement)
        {
            this.numberSystem = numberSystem;
            base.supplementLength = supplement;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UpcEBarcode()
        {
        }

        public override string StartCode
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

        public override string EndCode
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
            // Same whole-input padding as the other encoders. The body is always the first six
            // characters, and the supplement is the last supplementLength characters.
            code = code.PadLeft(6, '0');
            if (this.supplementLength > 0)
            {
                code = code.PadLeft(6 + this.supplementLength, '0');
            }
            if (this.numberSystem == 0)
            {
                return this.EncodeNumberSystem0(code);
            }
            return this.EncodeNumberSystem1(code);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string EncodeNumberSystem0(string code)
        {
            // The check digit covers only the six body digits. For "012345":
            // 0·1+1·3+2·1+3·3+4·1+5·3 = 33, so the digit is 7 and parityTable row 7 is used.
            this.checkNumber = this.ComputeCheckDigit(code.Substring(0, 6));
            byte[] digits = System.Text.Encoding.ASCII.GetBytes(code.Substring(0, 6) + this.checkNumber);
            // The supplement is cut from the end, so this prefix does not change which digits it
            // receives.
            code = Resources2.StringTable.gAxz2GG121(5224) + code;
            // The check digit picks the parity row. The loop stops at index 5, so the check digit
            // is never drawn.
            int parityIndex = digits[digits.Length - 1] - 48;
            string result = Resources2.StringTable.gAxz2GG121(25254);
            for (int i = 0; i < 6; i++)
            {
                // An 'E' digit gets its right pattern's first four characters in reverse order.
                // Any other character gives the plain left pattern.
                if (this.parityTable[parityIndex][i] == 'E')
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
            }
            if (this.supplementLength > 0)
            {
                // The same closing table string is used whether or not a supplement follows.
                return result + Resources2.StringTable.gAxz2GG121(25880) + this.EncodeSupplement(code.Substring(code.Length - this.supplementLength));
            }
            return result + Resources2.StringTable.gAxz2GG121(25880);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string EncodeNumberSystem1(string code)
        {
            // Unlike system 0, the check digit covers a fixed table prefix followed by the six
            // digits, so the same body can give a different check digit and parity row.
            this.checkNumber = this.ComputeCheckDigit(Resources2.StringTable.gAxz2GG121(5230) + code.Substring(0, 6));
            byte[] digits = System.Text.Encoding.ASCII.GetBytes(code.Substring(0, 6) + this.checkNumber);
            code = Resources2.StringTable.gAxz2GG121(5230) + code;
            int parityIndex = digits[digits.Length - 1] - 48;
            string result = Resources2.StringTable.gAxz2GG121(25254);
            for (int i = 0; i < 6; i++)
            {
                // The parity sense is inverted here: 'E' gives the left pattern and every other
                // character gives the reversed right pattern. The same row therefore makes the
                // opposite choice to system 0.
                if (this.parityTable[parityIndex][i] == 'E')
                {
                    result += this.leftPatterns[digits[i] - 48];
                }
                else
                {
                    for (int j = 0; j < 4; j++)
                    {
                        result += this.rightPatterns[digits[i] - 48][3 - j].ToString();
                    }
                }
            }
            if (this.supplementLength > 0)
            {
                return result + Resources2.StringTable.gAxz2GG121(25880) + this.EncodeSupplement(code.Substring(code.Length - this.supplementLength));
            }
            return result + Resources2.StringTable.gAxz2GG121(25880);
        }

        static UpcEBarcode()
        {
            Resources2.StringTable.UpSzKsm6Wl();
        }
    }
}
