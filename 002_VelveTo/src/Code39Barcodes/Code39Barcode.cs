/*
 * Turns a text into a bar-pattern string. Each input character is expanded into one or more
 * symbols, each symbol's output pattern is looked up in the patterns table, and two weighted
 * modulo-47 check symbols are appended. The result is then placed between fixed leading and
 * trailing strings, and a final character shift is applied. The constructor fills two
 * NameValueCollections: charValues gives each symbol its numeric weight for the check sums, and
 * extendedMap gives multi-symbol replacements. EncodeBarcode only reads these tables and the
 * patterns array, so one instance can encode any number of texts.
 */
namespace Code39Barcodes
{
    using System;
    using System.Collections.Specialized;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Implements the library's IBarcode interface. Its public surface is EncodeBarcode plus four
    /// settable properties.
    /// </summary>
    internal class Code39Barcode : VelveTo.BarCode.IBarcode
    {
        private bool showCheckNum;
        /// <summary>
        /// Has 47 entries, indexed 0 to 46. The first character of each string is the symbol the
        /// entry stands for, and the rest is its output pattern. So Substring(1) or [1..] gives the
        /// pattern, and [0] or Substring(0, 1) gives the symbol. IndexOfPattern's loop bound and
        /// the modulo-47 check sums both depend on this count.
        /// </summary>
        private string[] patterns = new string[] { 
            Resources2.StringTable.GetString(0x58be), Resources2.StringTable.GetString(0x58d0), Resources2.StringTable.GetString(0x58e2), Resources2.StringTable.GetString(0x58f4), Resources2.StringTable.GetString(0x5906), Resources2.StringTable.GetString(0x5918), Resources2.StringTable.GetString(0x592a), Resources2.StringTable.GetString(0x593c), Resources2.StringTable.GetString(0x594e), Resources2.StringTable.GetString(0x5960), Resources2.StringTable.GetString(0x5972), Resources2.StringTable.GetString(0x5984), Resources2.StringTable.GetString(0x5996), Resources2.StringTable.GetString(0x59a8), Resources2.StringTable.GetString(0x59ba), Resources2.StringTable.GetString(0x59cc), Resources2.StringTable.GetString(0x59de), Resources2.StringTable.GetString(0x59f0), Resources2.StringTable.GetString(0x5a02), Resources2.StringTable.GetString(0x5a14), Resources2.StringTable.GetString(0x5a26), Resources2.StringTable.GetString(0x5a38), Resources2.StringTable.GetString(0x5a4a), Resources2.StringTable.GetString(0x5a5c), Resources2.StringTable.GetString(0x5a6e), Resources2.StringTable.GetString(0x5a80), Resources2.StringTable.GetString(0x5a92), Resources2.StringTable.GetString(0x5aa4), Resources2.StringTable.GetString(0x5ab6), Resources2.StringTable.GetString(0x5ac8), Resources2.StringTable.GetString(0x5ada), Resources2.StringTable.GetString(0x5aec), Resources2.StringTable.GetString(0x5afe), Resources2.StringTable.GetString(0x5b10), Resources2.StringTable.GetString(0x5b22), Resources2.StringTable.GetString(0x5b34), Resources2.StringTable.GetString(0x5b46), Resources2.StringTable.GetString(0x5b58), Resources2.StringTable.GetString(0x5b6a), Resources2.StringTable.GetString(0x5b7c), Resources2.StringTable.GetString(0x5b8e), Resources2.StringTable.GetString(0x5ba0), Resources2.StringTable.GetString(0x5bb2), Resources2.StringTable.GetString(0x5bc4), Resources2.StringTable.GetString(0x5bd6), Resources2.StringTable.GetString(0x5be8), Resources2.StringTable.GetString(0x5bfa)
         };
        /// <summary>
        /// Maps each symbol, keyed as a one-character string, to a string that int.Parse turns into
        /// the symbol's weight in the check sums. The capacity of 49 matches the number of entries
        /// the constructor adds.
        /// </summary>
        private NameValueCollection charValues = new NameValueCollection(0x31);
        /// <summary>
        /// Maps one input character, as a string, to the replacement symbols ExpandCharacter emits
        /// for it. Characters without a key pass through unchanged.
        /// </summary>
        private NameValueCollection extendedMap = new NameValueCollection(50);
        private string checkNumber = string.Empty;
        /// <summary>
        /// The default start and end codes are the same table string, which is also one of the
        /// charValues keys set in the constructor.
        /// </summary>
        private string startCode = Resources2.StringTable.GetString(0x14a4);
        private string endCode = Resources2.StringTable.GetString(0x14a4);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Code39Barcode()
        {
            // Only one-character keys can ever be found here, because GetCheckCharacters looks
            // keys up with char.ToString(). The first ten entries map a key to that same string,
            // and the rest map to separate strings.
            this.charValues[Resources2.StringTable.GetString(0x1468)] = Resources2.StringTable.GetString(0x1468);
            this.charValues[Resources2.StringTable.GetString(0x146e)] = Resources2.StringTable.GetString(0x146e);
            this.charValues[Resources2.StringTable.GetString(0x1474)] = Resources2.StringTable.GetString(0x1474);
            this.charValues[Resources2.StringTable.GetString(0x147a)] = Resources2.StringTable.GetString(0x147a);
            this.charValues[Resources2.StringTable.GetString(0x1480)] = Resources2.StringTable.GetString(0x1480);
            this.charValues[Resources2.StringTable.GetString(0x1486)] = Resources2.StringTable.GetString(0x1486);
            this.charValues[Resources2.StringTable.GetString(0x148c)] = Resources2.StringTable.GetString(0x148c);
            this.charValues[Resources2.StringTable.GetString(0x1492)] = Resources2.StringTable.GetString(0x1492);
            this.charValues[Resources2.StringTable.GetString(0x1498)] = Resources2.StringTable.GetString(0x1498);
            this.charValues[Resources2.StringTable.GetString(0x149e)] = Resources2.StringTable.GetString(0x149e);
            this.charValues[Resources2.StringTable.GetString(0x14a4)] = Resources2.StringTable.GetString(0x5c0c);
            this.charValues[Resources2.StringTable.GetString(0x14aa)] = Resources2.StringTable.GetString(0x48d0);
            this.charValues[Resources2.StringTable.GetString(0x14b0)] = Resources2.StringTable.GetString(0x5c14);
            this.charValues[Resources2.StringTable.GetString(0x14b6)] = Resources2.StringTable.GetString(0x5c1c);
            this.charValues[Resources2.StringTable.GetString(0x14bc)] = Resources2.StringTable.GetString(0x5c24);
            this.charValues[Resources2.StringTable.GetString(0x14c2)] = Resources2.StringTable.GetString(0x5c2c);
            this.charValues[Resources2.StringTable.GetString(0x12ba)] = Resources2.StringTable.GetString(0x5c34);
            this.charValues[Resources2.StringTable.GetString(0x326a)] = Resources2.StringTable.GetString(0x5c3c);
            this.charValues[Resources2.StringTable.GetString(0x3270)] = Resources2.StringTable.GetString(0x5c44);
            this.charValues[Resources2.StringTable.GetString(0x3276)] = Resources2.StringTable.GetString(0x5c4c);
            this.charValues[Resources2.StringTable.GetString(0x327c)] = Resources2.StringTable.GetString(0x5c54);
            this.charValues[Resources2.StringTable.GetString(0x3282)] = Resources2.StringTable.GetString(0x5c5c);
            this.charValues[Resources2.StringTable.GetString(0x3288)] = Resources2.StringTable.GetString(0x5c64);
            this.charValues[Resources2.StringTable.GetString(0x328e)] = Resources2.StringTable.GetString(0x5c6c);
            this.charValues[Resources2.StringTable.GetString(0x3294)] = Resources2.StringTable.GetString(0x5c74);
            this.charValues[Resources2.StringTable.GetString(0x329a)] = Resources2.StringTable.GetString(0x38e6);
            this.charValues[Resources2.StringTable.GetString(0x32a0)] = Resources2.StringTable.GetString(0x5c7c);
            this.charValues[Resources2.StringTable.GetString(0x32a6)] = Resources2.StringTable.GetString(0x5c84);
            this.charValues[Resources2.StringTable.GetString(0x32ac)] = Resources2.StringTable.GetString(0x5c8c);
            this.charValues[Resources2.StringTable.GetString(0x1e52)] = Resources2.StringTable.GetString(0x5c94);
            this.charValues[Resources2.StringTable.GetString(0x32b2)] = Resources2.StringTable.GetString(0x5c9c);
            this.charValues[Resources2.StringTable.GetString(0x32b8)] = Resources2.StringTable.GetString(0x5ca4);
            this.charValues[Resources2.StringTable.GetString(0x32be)] = Resources2.StringTable.GetString(0x5cac);
            this.charValues[Resources2.StringTable.GetString(0x1a08)] = Resources2.StringTable.GetString(0x5cb4);
            this.charValues[Resources2.StringTable.GetString(0x32c4)] = Resources2.StringTable.GetString(0x5cbc);
            this.charValues[Resources2.StringTable.GetString(0x32ca)] = Resources2.StringTable.GetString(0x5cc4);
            this.charValues[Resources2.StringTable.GetString(0x49fa)] = Resources2.StringTable.GetString(0x5ccc);
            this.charValues[Resources2.StringTable.GetString(0x4a0a)] = Resources2.StringTable.GetString(0x5cd4);
            this.charValues[Resources2.StringTable.GetString(0x4956)] = Resources2.StringTable.GetString(0x5cdc);
            this.charValues[Resources2.StringTable.GetString(0x498e)] = Resources2.StringTable.GetString(0x3924);
            this.charValues[Resources2.StringTable.GetString(0x4a1a)] = Resources2.StringTable.GetString(0x5ce4);
            this.charValues[Resources2.StringTable.GetString(0x074a)] = Resources2.StringTable.GetString(0x5cec);
            this.charValues[Resources2.StringTable.GetString(0x499e)] = Resources2.StringTable.GetString(0x5cf4);
            this.charValues[Resources2.StringTable.GetString(0x4bba)] = Resources2.StringTable.GetString(0x5cfc);
            this.charValues[Resources2.StringTable.GetString(0x4bd2)] = Resources2.StringTable.GetString(0x5d04);
            this.charValues[Resources2.StringTable.GetString(0x4d7a)] = Resources2.StringTable.GetString(0x5d0c);
            this.charValues[Resources2.StringTable.GetString(0x4d94)] = Resources2.StringTable.GetString(0x5d14);
            this.charValues[Resources2.StringTable.GetString(0x5d1c)] = Resources2.StringTable.GetString(0x5d2a);
            this.charValues[Resources2.StringTable.GetString(0x5d32)] = Resources2.StringTable.GetString(0x5d3e);
            // The default NameValueCollection comparer ignores case, and setting an existing key
            // through the indexer replaces its value. Lowercase letters never reach this map,
            // because ExpandCharacter handles a to z before the lookup. Several keys here also
            // appear as charValues keys.
            this.extendedMap[Resources2.StringTable.GetString(0x4966)] = Resources2.StringTable.GetString(0x5d46);
            this.extendedMap[Resources2.StringTable.GetString(0x497e)] = Resources2.StringTable.GetString(0x5d4e);
            this.extendedMap[Resources2.StringTable.GetString(0x0e96)] = Resources2.StringTable.GetString(0x5d56);
            this.extendedMap[Resources2.StringTable.GetString(0x0e48)] = Resources2.StringTable.GetString(0x5d5e);
            this.extendedMap[Resources2.StringTable.GetString(0x3400)] = Resources2.StringTable.GetString(0x5d66);
            this.extendedMap[Resources2.StringTable.GetString(0x0a70)] = Resources2.StringTable.GetString(0x5d6e);
            this.extendedMap[Resources2.StringTable.GetString(0x49cc)] = Resources2.StringTable.GetString(0x5d76);
            this.extendedMap[Resources2.StringTable.GetString(0x183e)] = Resources2.StringTable.GetString(0x5d7e);
            this.extendedMap[Resources2.StringTable.GetString(0x0e80)] = Resources2.StringTable.GetString(0x5d86);
            this.extendedMap[Resources2.StringTable.GetString(0)] = Resources2.StringTable.GetString(0x5d8e);
            this.extendedMap[Resources2.StringTable.GetString(0x4a84)] = Resources2.StringTable.GetString(0x5d96);
            this.extendedMap[Resources2.StringTable.GetString(0x0e5c)] = Resources2.StringTable.GetString(0x5d9e);
            this.extendedMap[Resources2.StringTable.GetString(0x4a9a)] = Resources2.StringTable.GetString(0x5da6);
            this.extendedMap[Resources2.StringTable.GetString(0x0e6e)] = Resources2.StringTable.GetString(0x5dae);
            this.extendedMap[Resources2.StringTable.GetString(0x1838)] = Resources2.StringTable.GetString(0x5db6);
            this.extendedMap[Resources2.StringTable.GetString(0x4bba)] = Resources2.StringTable.GetString(0x5dbe);
            this.extendedMap[Resources2.StringTable.GetString(0x3354)] = Resources2.StringTable.GetString(0x5dc6);
            this.extendedMap[Resources2.StringTable.GetString(0x4bd2)] = Resources2.StringTable.GetString(0x5dce);
            this.extendedMap[Resources2.StringTable.GetString(0x4be0)] = Resources2.StringTable.GetString(0x5dd6);
            this.extendedMap[Resources2.StringTable.GetString(0x4bf0)] = Resources2.StringTable.GetString(0x5dde);
            this.extendedMap[Resources2.StringTable.GetString(0x4d7a)] = Resources2.StringTable.GetString(0x5de6);
            this.extendedMap[Resources2.StringTable.GetString(0x1d36)] = Resources2.StringTable.GetString(0x5dee);
            this.extendedMap[Resources2.StringTable.GetString(0x4d94)] = Resources2.StringTable.GetString(0x5df6);
            this.extendedMap[Resources2.StringTable.GetString(0x4da4)] = Resources2.StringTable.GetString(0x5dfe);
            this.extendedMap[Resources2.StringTable.GetString(0x4abc)] = Resources2.StringTable.GetString(0x5e06);
            this.extendedMap[Resources2.StringTable.GetString(0x4bfe)] = Resources2.StringTable.GetString(0x5e0e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string EncodeBarcode(string text)
        {
            // The result starts with a fixed leading string. The data patterns, the check pair and
            // a fixed trailing string are appended after it, in that order.
            string result = Resources2.StringTable.GetString(0x5e16);
            int index = 0;
            string expanded = string.Empty;
            // First pass: replace each input character with its expansion, so a lowercase letter
            // or a mapped character may become several symbols. A null text throws on text.Length.
            // An empty text yields only the check pair between the fixed strings.
            for (int i = 0; i < text.Length; i++)
            {
                expanded = expanded + this.ExpandCharacter(text[i]);
            }
            // Second pass: append the pattern of each expanded symbol, dropping the leading symbol
            // character that only serves for lookup.
            for (int j = 0; j < expanded.Length; j++)
            {
                index = this.IndexOfPattern(expanded[j]);
                // Any symbol with no pattern ends the whole encoding and returns a fixed string
                // rather than a partial result.
                if (index < 0)
                {
                    return Resources2.StringTable.GetString(0x5e26);
                }
                result = result + this.patterns[index].Substring(1);
            }
            // The check pair is computed over the expanded symbols, not the original text, so the
            // weights follow the symbols actually drawn.
            result = result + this.GetCheckCharacters(expanded);
            result = result + Resources2.StringTable.GetString(0x5e36);
            return Code128Support.LicenseHelper.ShiftCharacters(result);
        }

        /// <summary>
        /// Linear search of all 47 patterns by their first character. It returns the first match,
        /// so a repeated symbol always resolves to the lower index, and it returns -1 when nothing
        /// matches. This comparison is exact and case-sensitive, unlike the collection lookups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int IndexOfPattern(char character)
        {
            for (int i = 0; i <= 0x2e; i++)
            {
                if (this.patterns[i][0] == character)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the symbols for one input character. A lowercase letter becomes the 0x4d94
        /// string followed by its uppercase form, because subtracting ' ' (32) moves 'a' to 'z'
        /// onto 'A' to 'Z'. For example, 'b' is 98, and 98 - 32 = 66 is 'B'. Other characters are
        /// looked up in extendedMap, whose indexer returns null for a missing key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ExpandCharacter(char character)
        {
            string str = string.Empty;
            if ((character >= 'a') && (character <= 'z'))
            {
                str = Resources2.StringTable.GetString(0x4d94) + ((char) (character - ' ')).ToString();
            }
            else
            {
                str = this.extendedMap[character.ToString()];
            }
            // Null or empty means no mapping, so the character is passed on as itself and left for
            // IndexOfPattern to accept or reject.
            if (string.IsNullOrEmpty(str))
            {
                str = character.ToString();
            }
            return str;
        }

        /// <summary>
        /// Computes the first check symbol as a weighted sum modulo 47 and returns its pattern
        /// followed by the second check pattern from GetSecondCheckCharacter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetCheckCharacters(string data)
        {
            int num = 0;
            int num2 = 0;
            int num3 = 1;
            // Walks the symbols from right to left with weights 1, 2, and so on up to 20, then
            // starts again at 1 for the 21st symbol from the right. Example: if three symbols have
            // values 1, 2, 3 from left to right, the sum is 3*1 + 2*2 + 1*3 = 10, and 10 % 47 = 10
            // selects patterns[10]. A symbol that has a pattern but no charValues key gives
            // int.Parse a null, which throws ArgumentNullException.
            for (int i = 0; i < data.Length; i++)
            {
                num += int.Parse(this.charValues[data[(data.Length - i) - 1].ToString()]) * num3;
                num3++;
                if (num3 > 20)
                {
                    num3 = 1;
                }
            }
            // The remainder is always 0 to 46, a valid patterns index. Empty data gives 0.
            num2 = num % 0x2f;
            return (this.patterns[num2].Substring(1) + this.GetSecondCheckCharacter(num2, data));
        }

        /// <summary>
        /// Uses the same weighted sum as the first check, but over the data with the first check
        /// symbol appended, and with weights wrapping after 15 instead of 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetSecondCheckCharacter(int firstCheck, string data)
        {
            int num = 0;
            int num2 = 0;
            int num3 = 1;
            // The appended check symbol is last, so it gets weight 1 and every data symbol's
            // weight rises by one. Continuing the example, if the first check symbol's value were
            // 10, the sum would be 10*1 + 3*2 + 2*3 + 1*4 = 26. Then 26 % 47 = 26 selects
            // patterns[26].
            data = data + this.patterns[firstCheck].Substring(0, 1);
            for (int i = 0; i < data.Length; i++)
            {
                num += int.Parse(this.charValues[data[(data.Length - i) - 1].ToString()]) * num3;
                Console.WriteLine(num3);
                Console.Write(data[(data.Length - i) - 1].ToString());
                num3++;
                // The 16th symbol from the right starts again at weight 1.
                if (num3 > 15)
                {
                    num3 = 1;
                }
            }
            // Only the pattern part is returned. The symbol character itself is never written to
            // the output.
            num2 = num % 0x2f;
            return this.patterns[num2].Substring(1);
        }

        /// <summary>
        /// Runs once, before the first instance is created, so it completes before the instance
        /// field initializers and the constructor call GetString.
        /// </summary>
        static Code39Barcode()
        {
            Resources2.StringTable.Initialize();
        }

        /// <summary>
        /// The value is stored as given, with no validation. It defaults to an empty string.
        /// </summary>
        public string CheckNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.checkNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.checkNumber = value;
            }
        }

        /// <summary>
        /// Defaults to the same table string as EndCode. Any value, including null, is stored as
        /// given.
        /// </summary>
        public string StartCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.startCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.startCode = value;
            }
        }

        /// <summary>
        /// Defaults to the same table string as StartCode. Any value, including null, is stored as
        /// given.
        /// </summary>
        public string EndCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.endCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.endCode = value;
            }
        }

        /// <summary>
        /// Backed by a bool field that starts as false until it is set.
        /// </summary>
        public bool ShowCheckNum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.showCheckNum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.showCheckNum = value;
            }
        }
    }
}
