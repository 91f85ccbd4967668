namespace Barcodes.Interleaved2of5
{
    using VelveTo;
    using VelveTo.BarCode;
    using System.Text;

    /// <summary>
    /// Encodes digit strings as Interleaved 2 of 5: digits are taken in pairs, the first as bars
    /// and the second as the spaces woven between them.
    /// </summary>
    internal class Interleaved2of5Barcode : IBarcode
    {
        private BarcodeType barcodeType;
        private bool showCheckNum;
        /// <summary>
        /// Indexed by digit value: five elements each, 'w' wide and 'n' narrow.
        /// </summary>
        private string[] digitPatterns = new string[] { "nnwwn", "wnnnw", "nwnnw", "wwnnn", "nnwnw", "wnwnn", "nwwnn", "nnnww", "wnnwn", "nwnwn" };
        private string checkNumber = string.Empty;
        private string startCode = "1";
        private string endCode = "1";

        public Interleaved2of5Barcode(BarcodeType type)
        {
            this.barcodeType = type;
        }

        public string StartCode
        {
            get
            {
                return this.startCode;
            }
            set
            {
                this.startCode = value;
            }
        }

        public string EndCode
        {
            get
            {
                return this.endCode;
            }
            set
            {
                this.endCode = value;
            }
        }

        public string CheckNumber
        {
            get
            {
                return this.checkNumber;
            }
            set
            {
                this.checkNumber = value;
            }
        }

        public bool ShowCheckNum
        {
            get
            {
                return this.showCheckNum;
            }
            set
            {
                this.showCheckNum = value;
            }
        }

        public string EncodeBarcode(string code)
        {
            string result = string.Empty;
            BarcodeType type = this.barcodeType;
            // Pairs need an even count, check digit included, so ITF types get a leading zero.
            // For example, "123" becomes "0123", or "012" when a check digit follows. This does
            // not change the check digit, since a zero adds nothing to the sum.
            if (((type == BarcodeType.Code_2_5_interleaved) || (type == BarcodeType.Code_ITF14)) && (((code.Length + (this.ShowCheckNum ? 1 : 0)) % 2) != 0))
            {
                code = "0" + code;
            }
            result = this.EncodeInterleaved(code);
            return result;
        }

        private string EncodeInterleaved(string code)
        {
            if (this.ShowCheckNum)
            {
                // The check digit is appended: 13 DUN-14 digits become 14.
                this.checkNumber = this.ComputeCheckDigit(code);
                code = code + this.checkNumber;
            }
            // Each byte minus 0x30 gives the digit value, so the code is expected to hold ASCII
            // digits only.
            byte[] bytes = Encoding.ASCII.GetBytes(code);
            // Start guard: narrow bar, space, bar, space. The output is the drawer's modules:
            // '5'/'6' a narrow/wide bar, '0'/'1' a narrow/wide space.
            string pattern = "5050";
            // Integer division: with an odd length, the last character forms no pair.
            for (int pair = 0; pair < (bytes.Length / 2); pair++)
            {
                for (int element = 0; element < 5; element++)
                {
                    if (this.digitPatterns[bytes[pair * 2] - 0x30].Substring(element, 1) == "w")
                    {
                        pattern += "6";
                    }
                    else
                    {
                        pattern += "5";
                    }
                    if (this.digitPatterns[bytes[(pair * 2) + 1] - 0x30].Substring(element, 1) == "w")
                    {
                        pattern += "1";
                    }
                    else
                    {
                        pattern += "0";
                    }
                }
            }
            // Stop guard appended after all pairs: wide bar, narrow space, narrow bar.
            return (pattern + "605");
        }

        /// <summary>
        /// Weights digits from the right: the last digit is weighted 3, the one before it 1, and so
        /// on alternately. For "12": 1*1 + 2*3 = 7, so the check digit is 10 - 7 = 3.
        /// </summary>
        protected string ComputeCheckDigit(string code)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(code);
            int position = bytes.Length;
            int sum = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                if ((position % 2) == 0)
                {
                    sum += bytes[i] - 0x30;
                }
                else
                {
                    sum += (bytes[i] - 0x30) * 3;
                }
                position--;
            }
            int remainder = sum % 10;
            // Without this branch a remainder of 0 would yield "10", which is two characters.
            if (remainder == 0)
            {
                return "0";
            }
            remainder = 10 - remainder;
            return remainder.ToString();
        }
    }
}
