/*
 * Turns text into a Code 39 module string for a drawer. EncodeBarcode puts the input between two
 * '*' patterns and finds each character with FindCharacter. For each one it appends that entry's
 * modules and a "0", and adds the entry's value to a sum. When showCheckNum is set, the sum modulo
 * 43 picks a check character, which goes in just before the closing '*'. Its key is stored in
 * checkNumber, so CheckNumber reports the last check character encoded. StartCode and EndCode are
 * stored, but the encoder does not read them.
 */
namespace Barcodes.Code39
{
    using VelveTo;
    using VelveTo.BarCode;

    internal class Code39Barcode : IBarcode
    {
        /// <summary>
        /// Read on each EncodeBarcode call to decide whether a check character is emitted; set by
        /// the constructor or by ShowCheckNum.
        /// </summary>
        private bool showCheckNum;
        /// <summary>
        /// The first character of each pattern is the lookup key and is stripped when output; the
        /// nine elements after it, bar first, are the drawer's modules ('5'/'6' narrow/wide bar,
        /// '0'/'1' narrow/wide space). The Value field feeds the check sum, and more than one entry
        /// shares a value.
        /// </summary>
        private CharacterEntry[] characters = new CharacterEntry[] { new CharacterEntry("0505160605", 0), new CharacterEntry("1605150506", 1), new CharacterEntry("2506150506", 2), new CharacterEntry("3606150505", 3), new CharacterEntry("4505160506", 4), new CharacterEntry("5605160505", 5), new CharacterEntry("6506160505", 6), new CharacterEntry("7505150606", 7), new CharacterEntry("8605150605", 8), new CharacterEntry("9506150605", 9), new CharacterEntry("A605051506", 10), new CharacterEntry("B506051506", 11), new CharacterEntry("C606051505", 12), new CharacterEntry("D505061506", 13), new CharacterEntry("E605061505", 14), new CharacterEntry("F506061505", 15), new CharacterEntry("G505051606", 16), new CharacterEntry("H605051605", 17), new CharacterEntry("I506051605", 18), new CharacterEntry("J505061605", 19), new CharacterEntry("K605050516", 20), new CharacterEntry("L506050516", 21), new CharacterEntry("M606050515", 22), new CharacterEntry("N505060516", 23), new CharacterEntry("O605060515", 24), new CharacterEntry("P506060515", 25), new CharacterEntry("Q505050616", 26), new CharacterEntry("R605050615", 27), new CharacterEntry("S506050615", 28), new CharacterEntry("T505060615", 29), new CharacterEntry("U615050506", 30), new CharacterEntry("V516050506", 31), new CharacterEntry("W616050505", 32), new CharacterEntry("X515060506", 33), new CharacterEntry("Y615060505", 34), new CharacterEntry("Z516060505", 35), new CharacterEntry("-515050606", 36), new CharacterEntry(".615050605", 37), new CharacterEntry(" 516050605", 38), new CharacterEntry("*515060605", 0), new CharacterEntry("$515151505", 39), new CharacterEntry("/515150515", 40), new CharacterEntry("+515051515", 41), new CharacterEntry("%505151515", 42) };
        /// <summary>
        /// Written only when a check character is emitted, so an encode without one leaves the
        /// earlier value in place.
        /// </summary>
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

        /// <summary>
        /// Lookup is case-sensitive, so a lowercase letter is not found and ends the encode. Empty
        /// input still yields both '*' patterns and, with the check on, the '0' pattern for sum 0.
        /// Example: "A" with the check on gives '*', 'A', 'A' again (sum 10) and '*', which is 40
        /// characters.
        /// </summary>
        public string EncodeBarcode(string code)
        {
            string result = string.Empty;
            int sum = 0;
            int index = this.FindCharacter('*');
            // Each character takes nine modules plus this "0", a narrow space between characters,
            // so it adds ten output characters.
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
                    // A character missing from the table ends the encode here. The modules built
                    // so far are dropped and this message is returned instead.
                    return "code keyword Alert!";
                }
            }
            if (this.showCheckNum)
            {
                // 0x2b is 43, which keeps the sum within 0 to 42, and every value in that range
                // has an entry. Example: "AB" sums 10 + 11 = 21, which selects 'L'.
                sum %= 0x2b;
                // Takes the first entry carrying the value: '*' shares 0 with '0' and comes later.
                for (int j = 0; j < this.characters.Length; j++)
                {
                    if (sum == this.characters[j].Value)
                    {
                        result = result + this.characters[j].Pattern.Substring(1) + "0";
                        this.checkNumber = this.characters[j].Pattern.Substring(0, 1);
                        break;
                    }
                }
            }
            index = this.FindCharacter('*');
            return (result + this.characters[index].Pattern.Substring(1) + "0");
        }

        /// <summary>
        /// Scans in table order and compares only the leading key character. Returns the first
        /// matching index, or -1 when no key matches.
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
        /// Pairs a pattern, whose first character is its key, with the value it adds to the check
        /// sum.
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
