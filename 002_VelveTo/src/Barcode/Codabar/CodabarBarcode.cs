/*
 * Builds a barcode string from a 20-entry table. Each entry starts with one symbol character and
 * continues with that symbol's pattern. EncodeBarcode writes the pattern for the first character
 * of StartCode, then one pattern per data character, then the pattern for the first character of
 * EndCode. Every pattern is followed by the same separator string. A data character missing from
 * the table makes the whole call return a fixed string instead.
 */
using VelveTo.BarCode;
using Resources2;

namespace Barcode.Codabar
{
    class CodabarBarcode : IBarcode
    {
        private bool showCheckNum_ = false;

        /// <summary>
        /// Only the first character of each entry is used for lookup, and Substring(1) supplies the
        /// pattern that is written out. If two entries share a first character, the earlier one
        /// wins.
        /// </summary>
        string[] encoding_ = new string[]
        {
            StringTable.gAxz2GG121(24656)
            , StringTable.gAxz2GG121(24676)
            , StringTable.gAxz2GG121(24696)
            , StringTable.gAxz2GG121(24716)
            , StringTable.gAxz2GG121(24736)
            , StringTable.gAxz2GG121(24756)
            , StringTable.gAxz2GG121(24776)
            , StringTable.gAxz2GG121(24796)
            , StringTable.gAxz2GG121(24816)
            , StringTable.gAxz2GG121(24836)
            , StringTable.gAxz2GG121(24856)
            , StringTable.gAxz2GG121(24876)
            , StringTable.gAxz2GG121(24896)
            , StringTable.gAxz2GG121(24916)
            , StringTable.gAxz2GG121(24936)
            , StringTable.gAxz2GG121(24956)
            , StringTable.gAxz2GG121(24976)
            , StringTable.gAxz2GG121(24996)
            , StringTable.gAxz2GG121(25016)
            , StringTable.gAxz2GG121(25036)
        };

        public CodabarBarcode()
        {
        }

        /// <summary>
        /// Only the first character of each argument is used later by EncodeBarcode.
        /// </summary>
        public CodabarBarcode(string startCode, string endCode)
        {
            StartCode = startCode;
            EndCode = endCode;
        }

        /// <summary>
        /// Does a linear search on the first character of each entry and returns the index of the
        /// first match, or -1 if none matches. The match is case-sensitive.
        /// </summary>
        private int getDataValue(char ch)
        {
            for (int i = 0; i < encoding_.Length; i++)
            {
                if (encoding_[i][0] == ch)
                {
                    return i;
                }
            }
            return -1;
        }

        #region IBarcode 成员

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
            // Looks up only StartCode[0], so any characters after the first are ignored.
            string baseString = encoding_[getDataValue(StartCode[0])].Substring(1) + StringTable.gAxz2GG121(5224);

            for (int i = 0; i < data.Length; i++)
            {
                int value = getDataValue(data[i]);
                // Returns the fixed error string as soon as one data character is unknown,
                // discarding any patterns already built.
                if (value == -1)
                {
                    return StringTable.gAxz2GG121(25056);
                }
                // For two-character data, the result holds four patterns in total (start, two
                // data, end), each followed by the separator.
                baseString += encoding_[value].Substring(1) + StringTable.gAxz2GG121(5224);
            }

            // The stop pattern is taken from EndCode[0] by the same lookup as the start.
            baseString += encoding_[getDataValue(EndCode[0])].Substring(1) + StringTable.gAxz2GG121(5224);
            return baseString;
        }

        public string CheckNumber { get; set; } = string.Empty;

        public string StartCode { get; set; } = StringTable.gAxz2GG121(5284);

        public string EndCode { get; set; } = StringTable.gAxz2GG121(5284);

        #endregion
    }
}
