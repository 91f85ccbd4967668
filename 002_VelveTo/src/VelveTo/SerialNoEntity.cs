/*
 * Holds the settings of one serial-number sequence in public fields and moves them to and from
 * XML. GetXml writes all twelve fields as child elements inside a SerialNo element, and the
 * XmlNode constructor reads the same twelve back. The field initializers are the defaults for the
 * parameterless constructor, such as 0 to 9999 in steps of 1 with width 4 padded with '0'. The XML
 * constructor overwrites every one of them.
 */
using System;
using System.Text;
using System.Xml;
using Configuration;
using ResourceHelpers;

namespace VelveTo
{
    /// <summary>
    /// 数字打印设置
    /// </summary>
    [Serializable]
    public class SerialNoEntity : ConfigurableBase
    {
        /// <summary>
        /// 初始化数字打印设置
        /// </summary>
        public SerialNoEntity()
        {
        }

        /// <summary>
        /// 序列号名称
        /// </summary>
        public string Name = string.Empty;

        #region 11.4版新增字段 用于 数字 序号或者批量修改等功能

        /// <summary>
        /// 定制字符
        /// </summary>
        public string StartText = string.Empty;

        /// <summary>
        /// 定制字符
        /// </summary>
        public string EndText = string.Empty;

        /// <summary>
        /// 起始值
        /// </summary>
        public int StartValue = 0;

        /// <summary>
        /// 结束值
        /// </summary>
        public int EndValue = 9999;

        /// <summary>
        /// 步增值
        /// </summary>
        public int StepValue = 1;

        /// <summary>
        /// 是否递增
        /// </summary>
        public bool IsUp = true;

        /// <summary>
        /// 序列号类型
        /// </summary>
        public NumericType SerialNoType;

        /// <summary>
        /// 当前批量值
        /// </summary>
        public int NowValue = 0;

        #endregion

        #region 原数字格式化字段
        /// <summary>
        /// 定制字符
        /// </summary>
        public string CustomString = string.Empty;
        /// <summary>
        /// 数值格式化，NumericLength=6,则序号为“000001”
        /// </summary>
        public int NumericLength = 4;
        /// <summary>
        /// 默认左侧补0
        /// </summary>
        public char PadChar = '0';
        #endregion

        #region XML转换
        /// <summary>
        /// 转换为XML
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            StringBuilder sb = new StringBuilder();
            // Unlike FormatEntity.GetXml, the output carries its own SerialNo wrapper, so the node
            // to pass back to the constructor is that SerialNo element itself.
            sb.AppendLine("<SerialNo>");
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "Name", ResourceLoader.CleanText(this.Name)));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "StartText", ResourceLoader.CleanText(this.StartText)));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "EndText", ResourceLoader.CleanText(this.EndText)));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "StartValue", this.StartValue));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "EndValue", this.EndValue));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "StepValue", this.StepValue));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "IsUp", this.IsUp));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "SerialNoType", this.SerialNoType));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "CustomString", ResourceLoader.CleanText(this.CustomString)));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "NumericLength", this.NumericLength));
            // PadChar is written as its numeric character code rather than as text, so a space or
            // a character such as < survives in the XML; the default '0' is written as 48 and the
            // constructor casts it back.
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "PadChar", (int)this.PadChar));
            sb.AppendLine(string.Format("<{0}>{1}</{0}>", "NowValue", this.NowValue));
            sb.AppendLine("</SerialNo>");
            return sb.ToString();
        }
        /// <summary>
        /// 打开格式
        /// </summary>
        /// <param name="vmNode"></param>
        public SerialNoEntity(XmlNode vmNode)
            : base()
        {
            // Every one of the twelve elements is required: a missing one makes SelectSingleNode
            // return null and the InnerText access throw NullReferenceException, and the int, bool
            // and enum parses throw on text they cannot read.
            this.Name = vmNode.SelectSingleNode("Name").InnerText;
            this.StartText = vmNode.SelectSingleNode("StartText").InnerText;
            this.EndText = vmNode.SelectSingleNode("EndText").InnerText;
            this.StartValue = int.Parse(vmNode.SelectSingleNode("StartValue").InnerText);
            this.EndValue = int.Parse(vmNode.SelectSingleNode("EndValue").InnerText);
            this.StepValue = int.Parse(vmNode.SelectSingleNode("StepValue").InnerText);
            this.IsUp = Boolean.Parse(vmNode.SelectSingleNode("IsUp").InnerText);
            // Enum.Parse expects the member name that GetXml wrote via ToString.
            this.SerialNoType = (NumericType)System.Enum.Parse(typeof(NumericType), vmNode.SelectSingleNode("SerialNoType").InnerText);
            this.CustomString = vmNode.SelectSingleNode("CustomString").InnerText;
            this.NumericLength = int.Parse(vmNode.SelectSingleNode("NumericLength").InnerText);
            this.PadChar = (char)int.Parse(vmNode.SelectSingleNode("PadChar").InnerText);
            this.NowValue = int.Parse(vmNode.SelectSingleNode("NowValue").InnerText);
        }
        #endregion
    }
}
