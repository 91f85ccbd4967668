/*
 * Holds the value behind a label item's text and moves it to and from XML. The value is made up of
 * its kind, a serial-number name, a date-time format, literal text, a data-source name and a
 * plug-in name. GetXml writes each of these six as a child element of a TextEntity element. The
 * XmlNode constructor first runs the default constructor for starting values, then reads the same
 * six children back.
 */
using System;
using System.Text;
using VelveTo.Common;
using VelveTo.DrawItems;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Xml;
using VelveTo.Common.EventBroker;
using VelveTo;
using Configuration;
using ResourceHelpers;
namespace VelveTo
{
    [Serializable]
    public class ValueTextEntity : ConfigurableBase
    {
        private ValueTextType _textType;
        private string _serialNoName;
        private string _dateTimeFormat;
        private string _text;
        private string _dataSourceName;

        /// <summary>
        /// TextType keeps the enum's default value, while DataSourceName and PlugInName stay null
        /// until set.
        /// </summary>
        public ValueTextEntity()
        {
            this._serialNoName = string.Empty;
            this._dateTimeFormat = "yyyy-MM-dd HH:mm:ss";
            this._text = "Type here!";
        }

        /// <summary>
        /// MemberwiseClone copies each field; since all fields are strings or an enum, changing the
        /// copy leaves the original unchanged.
        /// </summary>
        public ValueTextEntity Clone()
        {
            return this.MemberwiseClone() as ValueTextEntity;
        }

        public ValueTextType TextType
        {
            get
            {
                return this._textType;
            }
            set
            {
                this._textType = value;
            }
        }

        public string SerialNoName
        {
            get
            {
                return this._serialNoName;
            }
            set
            {
                this._serialNoName = value;
            }
        }

        public string DateTimeFormat
        {
            get
            {
                return this._dateTimeFormat;
            }
            set
            {
                this._dateTimeFormat = value;
            }
        }

        public string TextValue
        {
            get
            {
                return this._text;
            }
            set
            {
                this._text = value;
            }
        }

        public string DataSourceName
        {
            get
            {
                return this._dataSourceName;
            }
            set
            {
                this._dataSourceName = value;
            }
        }

        public string PlugInName;

        public string GetXml()
        {
            // {0} is the element name, used in both the opening and the closing tag, and {1} is
            // the content.
            string itemTemp = "<{0}>{1}</{0}>";
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<TextEntity>");
            // The enum is written by its name, which is the form Enum.Parse in the XmlNode
            // constructor reads back.
            sb.AppendLine(string.Format(itemTemp, "TextType", this.TextType));
            sb.AppendLine(string.Format(itemTemp, "SerialNoName", ResourceLoader.CleanText(this.SerialNoName)));
            sb.AppendLine(string.Format(itemTemp, "DateTimeFormat", ResourceLoader.CleanText(this.DateTimeFormat)));
            sb.AppendLine(string.Format(itemTemp, "TextValue", ResourceLoader.CleanText(this.TextValue)));
            sb.AppendLine(string.Format(itemTemp, "DataSourceName", ResourceLoader.CleanText(this.DataSourceName)));
            sb.AppendLine(string.Format(itemTemp, "PlugInName", ResourceLoader.CleanText(this.PlugInName)));
            sb.AppendLine("</TextEntity>");
            return sb.ToString();
        }

        /// <summary>
        /// All six child elements must exist. A missing one makes SelectSingleNode return null, so
        /// reading InnerText throws NullReferenceException, and a TextType name outside the enum
        /// makes Enum.Parse throw ArgumentException.
        /// </summary>
        public ValueTextEntity(XmlNode node)
            : this()
        {
            this.TextType = (ValueTextType)Enum.Parse(typeof(ValueTextType), node.SelectSingleNode("TextType").InnerText);
            this.SerialNoName = node.SelectSingleNode("SerialNoName").InnerText;
            this.DateTimeFormat = node.SelectSingleNode("DateTimeFormat").InnerText;
            this.TextValue = node.SelectSingleNode("TextValue").InnerText;
            this.DataSourceName = node.SelectSingleNode("DataSourceName").InnerText;
            this.PlugInName = node.SelectSingleNode("PlugInName").InnerText;
        }
    }
}
