/*
 * Holds print font, colour, zoom and script-font settings and round-trips them through XML text.
 * Field initializers give the defaults from the system font and the string table. The XmlNode
 * constructor then overwrites every setting from child elements, and GetXml writes the same
 * element keys, so its output can be read back. ParseFont rebuilds a Font from the packed string
 * that GetXml writes for ShowFont.
 */
using System;
using Configuration;
using Resources2;

namespace VelveTo
{
    [Serializable]
    public class PrintFont : ConfigurableBase
    {
        private bool canUsePrintFont;

        private bool fontBold;

        private bool textReverse;

        /// <summary>
        /// Stays Text unless the ObjectType constructor, the XmlNode constructor or the OpenType
        /// setter replaces it.
        /// </summary>
        private ObjectType openType = ObjectType.Text;

        private System.Drawing.Font showFont = SystemConfig.SystemFont;

        private string fontFamilyName = SystemConfig.SystemFont.FontFamily.Name;

        /// <summary>
        /// Kept as text from the string table, not as a number; it is separate from showFont's own
        /// size.
        /// </summary>
        private string fontSize = StringTable.GetString(5278);

        private float xZoom = 1f;

        private float yZoom = 1f;

        private string scriptFontName = "";

        private string scriptFontSize = "";

        public System.Drawing.Color ForceColor = System.Drawing.Color.Black;

        public System.Drawing.Color BackgroundColor = System.Drawing.Color.White;

        public PrintFont()
        {
        }

        public PrintFont(ObjectType type)
        {
            openType = type;
        }

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so the clone and the original share the same
        /// ShowFont Font object while value fields such as colours and zooms are copied.
        /// </summary>
        public PrintFont Clone()
        {
            return MemberwiseClone() as PrintFont;
        }

        public string ScriptFontName
        {
            get
            {
                return scriptFontName;
            }
            set
            {
                scriptFontName = value;
            }
        }

        public string ScriptFontSize
        {
            get
            {
                return scriptFontSize;
            }
            set
            {
                scriptFontSize = value;
            }
        }

        public ObjectType OpenType
        {
            get
            {
                return openType;
            }
            set
            {
                openType = value;
            }
        }

        /// <summary>
        /// Reads and writes the same textReverse field as TextReverse, so setting either property
        /// changes both.
        /// </summary>
        public bool TextBackColorReverse
        {
            get
            {
                return textReverse;
            }
            set
            {
                textReverse = value;
            }
        }

        public bool TextReverse
        {
            get
            {
                return textReverse;
            }
            set
            {
                textReverse = value;
            }
        }

        public bool FontBlod
        {
            get
            {
                return fontBold;
            }
            set
            {
                fontBold = value;
            }
        }

        public bool CanUsePrintFont
        {
            get
            {
                return canUsePrintFont;
            }
            set
            {
                canUsePrintFont = value;
            }
        }

        public System.Drawing.Font ShowFont
        {
            get
            {
                return showFont;
            }
            set
            {
                showFont = value;
            }
        }

        public string FontSize
        {
            get
            {
                return fontSize;
            }
            set
            {
                fontSize = value;
            }
        }

        public float X_Zoom
        {
            get
            {
                return xZoom;
            }
            set
            {
                xZoom = value;
            }
        }

        public float Y_Zoom
        {
            get
            {
                return yZoom;
            }
            set
            {
                yZoom = value;
            }
        }

        /// <summary>
        /// Every child element must exist: SelectSingleNode returns null for a missing one and
        /// reading InnerText then throws. Text that does not parse as int, bool, float or an
        /// ObjectType name throws from the Parse call.
        /// </summary>
        public PrintFont(System.Xml.XmlNode node)
        {
            // Colours are stored as signed ARGB integers, for example opaque black as -16777216
            // and white as -1, matching ToArgb in GetXml.
            ForceColor = System.Drawing.Color.FromArgb(int.Parse(node.SelectSingleNode(StringTable.GetString(8440)).InnerText));
            BackgroundColor = System.Drawing.Color.FromArgb(int.Parse(node.SelectSingleNode(StringTable.GetString(8464)).InnerText));
            ScriptFontSize = node.SelectSingleNode(StringTable.GetString(8498)).InnerText;
            OpenType = (ObjectType)Enum.Parse(typeof(ObjectType), node.SelectSingleNode(StringTable.GetString(8530)).InnerText);
            TextBackColorReverse = bool.Parse(node.SelectSingleNode(StringTable.GetString(8550)).InnerText);
            // Both reverse elements set the one textReverse field, and this line runs second, so
            // its element decides the final value.
            TextReverse = bool.Parse(node.SelectSingleNode(StringTable.GetString(8594)).InnerText);
            FontBlod = bool.Parse(node.SelectSingleNode(StringTable.GetString(8620)).InnerText);
            CanUsePrintFont = bool.Parse(node.SelectSingleNode(StringTable.GetString(8640)).InnerText);
            ShowFont = ParseFont(node.SelectSingleNode(StringTable.GetString(8674)).InnerText);
            ScriptFontName = node.SelectSingleNode(StringTable.GetString(8694)).InnerText;
            FontSize = node.SelectSingleNode(StringTable.GetString(8726)).InnerText;
            X_Zoom = float.Parse(node.SelectSingleNode(StringTable.GetString(8746)).InnerText);
            Y_Zoom = float.Parse(node.SelectSingleNode(StringTable.GetString(8762)).InnerText);
        }

        /// <summary>
        /// Expects at least six '|'-separated parts, in order: family name, size, underline, bold,
        /// italic, strikeout; fewer parts throw an index error. For example
        /// "X|9|False|True|True|False" gives a 9-point Bold and Italic font of family X.
        /// </summary>
        private System.Drawing.Font ParseFont(string text)
        {
            string[] parts = text.Split('|');
            // Starts from Regular (no flags) and ORs in one flag for each part that parses as
            // true.
            System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
            if (bool.Parse(parts[2]))
            {
                style |= System.Drawing.FontStyle.Underline;
            }
            if (bool.Parse(parts[3]))
            {
                style |= System.Drawing.FontStyle.Bold;
            }
            if (bool.Parse(parts[4]))
            {
                style |= System.Drawing.FontStyle.Italic;
            }
            if (bool.Parse(parts[5]))
            {
                style |= System.Drawing.FontStyle.Strikeout;
            }
            // Parts after the sixth are ignored.
            return new System.Drawing.Font(parts[0], float.Parse(parts[1]), style);
        }

        /// <summary>
        /// Emits one line per setting, each built from the string-table format with an element key
        /// and the value's default ToString, such as True/False for bools and the enum name for
        /// OpenType.
        /// </summary>
        public string GetXml()
        {
            string format = StringTable.GetString(4800);
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.AppendLine(string.Format(format, StringTable.GetString(8440), ForceColor.ToArgb()));
            builder.AppendLine(string.Format(format, StringTable.GetString(8464), BackgroundColor.ToArgb()));
            builder.AppendLine(string.Format(format, StringTable.GetString(8498), ScriptFontSize));
            builder.AppendLine(string.Format(format, StringTable.GetString(8530), OpenType));
            builder.AppendLine(string.Format(format, StringTable.GetString(8550), TextBackColorReverse));
            builder.AppendLine(string.Format(format, StringTable.GetString(8594), TextReverse));
            builder.AppendLine(string.Format(format, StringTable.GetString(8620), FontBlod));
            builder.AppendLine(string.Format(format, StringTable.GetString(8640), CanUsePrintFont));
            // Packs the font as six values in the order ParseFont reads them: name, size,
            // underline, bold, italic, strikeout. They are joined by a string-table separator, and
            // ParseFont splits on '|'.
            builder.AppendLine(string.Format(format, StringTable.GetString(8674), ShowFont.Name + StringTable.GetString(7478) + ShowFont.Size + StringTable.GetString(7478) + ShowFont.Underline + StringTable.GetString(7478) + ShowFont.Bold + StringTable.GetString(7478) + ShowFont.Italic + StringTable.GetString(7478) + ShowFont.Strikeout));
            builder.AppendLine(string.Format(format, StringTable.GetString(8726), FontSize));
            builder.AppendLine(string.Format(format, StringTable.GetString(8694), ScriptFontName));
            builder.AppendLine(string.Format(format, StringTable.GetString(8746), X_Zoom));
            builder.AppendLine(string.Format(format, StringTable.GetString(8762), Y_Zoom));
            return builder.ToString();
        }
    }
}
