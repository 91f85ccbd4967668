namespace Barcodes.Code39
{
    using VelveTo;
    using VelveTo.BarCode;

    /// <summary>
    /// Encodes text as Code 39, framed by '*' start and stop characters, with an optional modulo-43
    /// check character.
    /// </summary>
    internal class Code39Barcode : IBarcode
    {
        private bool showCheckNum;
        /// <summary>
        /// The first character of each pattern is the lookup key and is stripped when output. The
        /// Value field feeds the check sum, and more than one entry shares a value.
        /// </summary>
        private CharacterEntry[] characters = new CharacterEntry[] { new CharacterEntry("nNnnWwWnnNwnWNnnW", 0), new CharacterEntry("WnNnnWwnnNWnnnWNn", 1), new CharacterEntry("nnNnnWwnnNWnnnWNn", 2), new CharacterEntry("WNNnnWwnnnWnnnWNn", 3), new CharacterEntry("nnnNnWwnnNWnnnWNn", 4), new CharacterEntry("WnnNnWwnnNWnnnWNn", 5), new CharacterEntry("nNnNnWwnnNWnnnWNn", 6), new CharacterEntry("nnnNnWWnnNWnnnWNn", 7), new CharacterEntry("WnnNnnwnnWNnnnWNn", 8), new CharacterEntry("nNnNnnwnnWNnnnWNn", 9), new CharacterEntry("WnnnnNwnnWNnnnWNn", 10), new CharacterEntry("nNnnnNwnnWNnnnWNn", 11), new CharacterEntry("WNnnnNwnnnWnnnWNn", 12), new CharacterEntry("nnNnnNwnnWNnnnWNn", 13), new CharacterEntry("WnNnnNwnnWNnnnWNn", 14), new CharacterEntry("nNNnnNwnnWNnnnWNn", 15), new CharacterEntry("nnnnNNwnnWNnnnWNn", 16), new CharacterEntry("WnnnnNWnnNWnnnWNn", 17), new CharacterEntry("nNnnnNWnnNWnnnWNn", 18), new CharacterEntry("nnWnnNWnnNWnnnWNn", 19), new CharacterEntry("WnnWnnNnnNWnnnWNn", 20), new CharacterEntry("nNWnnWnnNnnNWnnnWNn", 21), new CharacterEntry("nnWnnWnnNnnNWnnnWNn", 22), new CharacterEntry("nnnnWWnnNnnNWnnnWNn", 23), new CharacterEntry("WnnnnWnnWNnnNnWNn", 24), new CharacterEntry("nNnnnWnnWNnnNnWNn", 25), new CharacterEntry("nnWnnWnnWNnnNnWNn", 26), new CharacterEntry("nnnnWWnnWNnnNnWNn", 27), new CharacterEntry("WnnnnnWWnNnnNnWNn", 28), new CharacterEntry("nNnnnnWWnNnnNnWNn", 29), new CharacterEntry("nnWnnnWWnNnnNnWNn", 30), new CharacterEntry("nnnnWnWWnNnnNnWNn", 31), new CharacterEntry("WnnnnnnWWNNnnNnWNn", 32), new CharacterEntry("nNnnnnnWWNNnnNnWNn", 33), new CharacterEntry("nnWnnnnWWNNnnNnWNn", 34), new CharacterEntry("nnnnWnnWWNNnnNnWNn", 35), new CharacterEntry("WWnnnnnnnNNNNNWNN", 36), new CharacterEntry("nWWnnnnnnNNNNNWNN", 37), new CharacterEntry("WWWnnnnnnNNNNNNNN", 38), new CharacterEntry("nnnWnnWNnNnnNnWNn", 0), new CharacterEntry("nWnWnnnNnNnnnNWNn", 39), new CharacterEntry("nWnnnWnNnNnnnNWNn", 40), new CharacterEntry("nnnWnWnNnNnnnNWNn", 41), new CharacterEntry("nWnnNnNnWNnnnNnWn", 42) };
        private string checkNumber = string.Empty;
        private string startCode = "1";
        private string endCode = "1";

        public Code39Barcode()
        {
        }

        public Code39Barcode(bool showCheckNum)
        {
            this.showCheckNum = showCheckNum;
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
            int sum = 0;
            int index = this.FindCharacter('*');
            // Every symbol, including start and stop, is followed by "0" as a separator.
            result = result + this.characters[index].Pattern.Substring(1) + "0";
            for (int i = 0; i < code.Length; i++)
            {
                index = this.FindCharacter(code[i]);
                if (index != -1)
                {
                    result = result + this.characters[index].Pattern.Substring(1) + "0";
                    sum += this.characters[index].Value;
                }
                else
                {
                    // An unsupported character aborts the whole encoding. This message is returned
                    // in place of a pattern, so callers must test for it before drawing.
                    return "code keyword Alert!";
                }
            }
            if (this.showCheckNum)
            {
                // 0x2b is 43. For example, a value sum of 50 gives 50 % 43 = 7, and the entry with
                // that Value becomes the check symbol.
                sum %= 0x2b;
                // Matches by Value without stopping at the first hit, so every entry carrying the
                // value is appended.
                for (int j = 0; j < this.characters.Length; j++)
                {
                    if (sum == this.characters[j].Value)
                    {
                        result = result + this.characters[j].Pattern.Substring(1) + "0";
                        // Stores the key character, not the pattern, so the check character can be
                        // shown as text.
                        this.checkNumber = this.characters[j].Pattern.Substring(0, 1);
                    }
                }
            }
            index = this.FindCharacter('*');
            return (result + this.characters[index].Pattern.Substring(1) + "0");
        }

        /// <summary>
        /// Returns the first entry whose key character equals the input, or -1. The comparison is
        /// case-sensitive.
        /// </summary>
        private int FindCharacter(char character)
        {
            for (int i = 0; i < this.characters.Length; i++)
            {
                if (this.characters[i].Pattern[0] == character)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Pairs a pattern string, whose first character is its key, with its check-sum value.
        /// </summary>
        private struct CharacterEntry
        {
            public string Pattern;
            public int Value;

            public CharacterEntry(string pattern, int value)
            {
                this.Pattern = pattern;
                this.Value = value;
            }
        }
    }
}
