/*
 * Holds the text-format settings of one item and moves them to and from XML. GetXml writes each
 * setting as a child element with no enclosing element, and the XmlNode constructor reads the same
 * element names back from the node it is given. The caller must therefore wrap the output in a
 * parent element and pass that parent when loading. Clone copies the object field by field.
 */
using System;
using System.Text;
using Configuration;
using ResourceHelpers;
using System.Xml;

namespace VelveTo
{
    /// <summary>
    /// 格式设置
    /// </summary>
    [Serializable]
    public class FormatEntity : ConfigurableBase
    {
        /// <summary>
        /// 格式类型
        /// </summary>
        private TextFormatType formatType;
        /// <summary>
        /// 前缀
        /// </summary>
        private string prefix = string.Empty;
        /// <summary>
        /// 格式字串
        /// </summary>
        private string formatString = string.Empty;
        /// <summary>
        /// 是否显示公共选项
        /// </summary>
        private bool showCommon = false;
        /// <summary>
        /// 小数分位数
        /// </summary>
        private int decimalLength = 0;
        /// <summary>
        /// 数值格式字串
        /// </summary>
        private string numberFormatString = string.Empty;

        /// <summary>
        /// 单位
        /// </summary>
        private string unitString = string.Empty;

        /// <summary>
        /// 初始化格式设置
        /// </summary>
        public FormatEntity()
        {
        }

        /// <summary>
        /// 单位
        /// </summary>
        public string UnitString
        {
            get { return unitString; }
            set { unitString = value; }
        }

        /// <summary>
        /// 格式类型
        /// </summary>
        public TextFormatType FormatType
        {
            get { return formatType; }
            set { formatType = value; }
        }

        /// <summary>
        /// 前缀
        /// </summary>
        public string Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }

        /// <summary>
        /// 格式字串
        /// </summary>
        public string FormatString
        {
            get { return formatString; }
            set { formatString = value; }
        }

        /// <summary>
        /// 是否显示公共选项
        /// </summary>
        public bool ShowCommon
        {
            get { return showCommon; }
            set { showCommon = value; }
        }

        /// <summary>
        /// 小数分位数
        /// </summary>
        public int DecimalLength
        {
            get { return decimalLength; }
            set { decimalLength = value; }
        }

        /// <summary>
        /// 数值格式字串
        /// </summary>
        public string NumberFormatString
        {
            get { return numberFormatString; }
            set { numberFormatString = value; }
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public FormatEntity Clone()
        {
            // MemberwiseClone makes a shallow copy; the fields declared here are an enum, strings,
            // a bool and an int, and strings cannot be changed in place, so changing a setting on
            // the copy leaves the original's unchanged.
            return this.MemberwiseClone() as FormatEntity;
        }

        /// <summary>
        /// 转为xml
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            // Each setting becomes one element on its own line, in the order the constructor reads
            // them; the enum, bool and int are written with ToString, e.g. ShowCommon true gives
            // <ShowCommon>True</ShowCommon>.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "FormatType", FormatType));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "Prefix", ResourceLoader.CleanText(this.Prefix)));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "FormatString", ResourceLoader.CleanText(this.FormatString)));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "ShowCommon", ShowCommon));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "DecimalLength", DecimalLength));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "NumberFormatString", ResourceLoader.CleanText(this.NumberFormatString)));
            // UnitString is escaped, so that & and < stay valid XML.
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "UnitString", System.Security.SecurityElement.Escape(this.UnitString)));
            return sb.ToString();
        }

        /// <summary>
        /// 打开格式
        /// </summary>
        /// <param name="vmNode"></param>
        public FormatEntity(XmlNode vmNode)
            : base()
        {
            // SelectSingleNode treats these names as paths relative to vmNode, so vmNode must be
            // their parent; every element except UnitString is required, since a missing one makes
            // SelectSingleNode return null and the InnerText access throw NullReferenceException.
            // Enum.Parse expects the member name written by GetXml and throws on an unknown one.
            FormatType = (TextFormatType)System.Enum.Parse(typeof(TextFormatType), vmNode.SelectSingleNode("FormatType").InnerText);
            Prefix = vmNode.SelectSingleNode("Prefix").InnerText;
            FormatString = vmNode.SelectSingleNode("FormatString").InnerText;
            // Boolean.Parse accepts the True or False text written by GetXml, ignoring case.
            ShowCommon = Boolean.Parse(vmNode.SelectSingleNode("ShowCommon").InnerText);
            DecimalLength = int.Parse(vmNode.SelectSingleNode("DecimalLength").InnerText);
            NumberFormatString = vmNode.SelectSingleNode("NumberFormatString").InnerText;
            // A node without UnitString still loads, with an empty unit; InnerText undoes the
            // escaping from GetXml, so a unit written as a&amp;b reads back as a&b.
            UnitString = vmNode.SelectSingleNode("UnitString") == null ? "" : vmNode.SelectSingleNode("UnitString").InnerText;
        }

    }
}
