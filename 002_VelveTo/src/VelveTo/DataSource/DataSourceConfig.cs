/*
 * Holds the settings for one label data source and saves them to, and restores them from, an XML
 * fragment. GetXml writes each setting as a child element of a DataSource element, and the XmlNode
 * constructor reads the same element names back. The two must therefore change together when a
 * setting is added or renamed. When AbsolutePath is true, the File getter moves the stored file
 * name under SystemConfig.AppDataFilePath, keeping only its last path segment, and both GetXml and
 * the loader see that moved path. FirstRow is the only member left out of both serialization and
 * the XML.
 */
namespace VelveTo.DataSource
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Xml;
    using App.DataConversion;
    using Configuration;
    using ResourceHelpers;

    /// <summary>
    /// Binary serialization covers every field except FirstRow.
    /// </summary>
    [Serializable]
    public class DataSourceConfig : ConfigurableBase
    {
        private DataSourceType dataSourceType;

        private List<string> columns;

        private string querySql;

        private string connectionString;

        private string server;

        private string userName;

        private string passWord;

        private string defaultDataBase;

        private bool isFirstRowIsColumn;

        /// <summary>
        /// Only file starts as an empty string; the other string settings stay null until they are
        /// set or read from XML.
        /// </summary>
        private string file = string.Empty;

        private string splitChar;

        private string plugInName;

        private string instanceFullName;

        private bool absolutePath;

        /// <summary>
        /// FirstRow is marked NonSerialized and is not written by GetXml, so it is lost whenever
        /// the config is saved and restored.
        /// </summary>
        [NonSerialized]
        public DataRow FirstRow;

        /// <summary>
        /// A new config starts with type None, an empty column list and AbsolutePath false.
        /// </summary>
        public DataSourceConfig()
        {
            this.DataSourceType = DataSourceType.None;
            this.Columns = new List<string>();
            this.AbsolutePath = false;
        }

        public DataSourceType DataSourceType
        {
            get
            {
                return this.dataSourceType;
            }

            set
            {
                this.dataSourceType = value;
            }
        }

        public List<string> Columns
        {
            get
            {
                return this.columns;
            }

            set
            {
                this.columns = value;
            }
        }

        public string QuerySql
        {
            get
            {
                return this.querySql;
            }

            set
            {
                this.querySql = value;
            }
        }

        public string ConnectionString
        {
            get
            {
                return this.connectionString;
            }

            set
            {
                this.connectionString = value;
            }
        }

        public string Server
        {
            get
            {
                return this.server;
            }

            set
            {
                this.server = value;
            }
        }

        public string UserName
        {
            get
            {
                return this.userName;
            }

            set
            {
                this.userName = value;
            }
        }

        public string PassWord
        {
            get
            {
                return this.passWord;
            }

            set
            {
                this.passWord = value;
            }
        }

        public string DefaultDataBase
        {
            get
            {
                return this.defaultDataBase;
            }

            set
            {
                this.defaultDataBase = value;
            }
        }

        public bool IsFirstRowIsColumn
        {
            get
            {
                return this.isFirstRowIsColumn;
            }

            set
            {
                this.isFirstRowIsColumn = value;
            }
        }

        public string File
        {
            get
            {
                // Re-rooting needs a backslash in the stored path, because LastIndexOf returns -1
                // when there is none and Substring(-1) then throws.
                if (this.AbsolutePath)
                {
                    // The kept segment includes its leading backslash. For example,
                    // "C:\old\labels.txt" with AppDataFilePath "D:\data" gives
                    // "D:\data\labels.txt", which expects AppDataFilePath to have no trailing
                    // backslash.
                    return VelveTo.SystemConfig.AppDataFilePath + this.file.Substring(this.file.LastIndexOf('\\'));
                }
                else
                {
                    return this.file;
                }
            }

            set
            {
                this.file = value;
            }
        }

        public string SplitChar
        {
            get
            {
                return this.splitChar;
            }

            set
            {
                this.splitChar = value;
            }
        }

        public string PlugInName
        {
            get
            {
                return this.plugInName;
            }

            set
            {
                this.plugInName = value;
            }
        }

        public string InstanceFullName
        {
            get
            {
                return this.instanceFullName;
            }

            set
            {
                this.instanceFullName = value;
            }
        }

        public bool AbsolutePath
        {
            get
            {
                return this.absolutePath;
            }

            set
            {
                this.absolutePath = value;
            }
        }

        public string GetXml()
        {
            // Text values go through ResourceLoader.CleanText before they are placed between tags.
            // Enum and bool values are written in their ToString form, such as Text or True, which
            // Enum.Parse and bool.Parse in the XmlNode constructor read back.
            string format = "<{0}>{1}</{0}>";
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.AppendLine("<DataSource>");
            builder.AppendLine(string.Format(format, "DataSourceType", this.DataSourceType));
            builder.AppendLine(string.Format(format, "Columns", XmlValueConverter.StringListToXml(this.Columns)));
            builder.AppendLine(string.Format(format, "QuerySql", ResourceLoader.CleanText(this.QuerySql)));
            builder.AppendLine(string.Format(format, "ConnectionString", ResourceLoader.CleanText(this.ConnectionString)));
            builder.AppendLine(string.Format(format, "Server", ResourceLoader.CleanText(this.Server)));
            builder.AppendLine(string.Format(format, "UserName", ResourceLoader.CleanText(this.UserName)));
            builder.AppendLine(string.Format(format, "PassWord", ResourceLoader.CleanText(this.PassWord)));
            builder.AppendLine(string.Format(format, "DefaultDataBase", ResourceLoader.CleanText(this.DefaultDataBase)));
            builder.AppendLine(string.Format(format, "IsFirstRowIsColumn", this.IsFirstRowIsColumn));
            // File is read through its getter, so with AbsolutePath true the saved path is the one
            // already moved under AppDataFilePath.
            builder.AppendLine(string.Format(format, "File", ResourceLoader.CleanText(this.File)));
            builder.AppendLine(string.Format(format, "SplitChar", ResourceLoader.CleanText(this.SplitChar)));
            builder.AppendLine(string.Format(format, "PlugInName", ResourceLoader.CleanText(this.PlugInName)));
            builder.AppendLine(string.Format(format, "InstanceFullName", ResourceLoader.CleanText(this.InstanceFullName)));
            builder.AppendLine(string.Format(format, "AbsolutePath", this.AbsolutePath));
            builder.AppendLine("</DataSource>");
            return builder.ToString();
        }

        /// <summary>
        /// Every element except AbsolutePath must exist. A missing node makes SelectSingleNode
        /// return null and the InnerText access throw, and an unknown type name makes Enum.Parse
        /// throw.
        /// </summary>
        public DataSourceConfig(XmlNode root)
            : this()
        {
            this.DataSourceType = (DataSourceType)Enum.Parse(typeof(DataSourceType), root.SelectSingleNode("DataSourceType").InnerText);
            this.Columns = XmlValueConverter.ParseStringList(root.SelectSingleNode("Columns"));
            this.QuerySql = root.SelectSingleNode("QuerySql").InnerText;
            this.ConnectionString = root.SelectSingleNode("ConnectionString").InnerText;
            this.Server = root.SelectSingleNode("Server").InnerText;
            this.UserName = root.SelectSingleNode("UserName").InnerText;
            this.PassWord = root.SelectSingleNode("PassWord").InnerText;
            this.DefaultDataBase = root.SelectSingleNode("DefaultDataBase").InnerText;
            this.IsFirstRowIsColumn = bool.Parse(root.SelectSingleNode("IsFirstRowIsColumn").InnerText);
            this.File = root.SelectSingleNode("File").InnerText;
            this.SplitChar = root.SelectSingleNode("SplitChar").InnerText;
            this.PlugInName = root.SelectSingleNode("PlugInName").InnerText;
            this.InstanceFullName = root.SelectSingleNode("InstanceFullName").InnerText;
            // AbsolutePath is optional, so XML without it keeps the false value set by this().
            if (root.SelectSingleNode("AbsolutePath") != null)
            {
                this.AbsolutePath = bool.Parse(root.SelectSingleNode("AbsolutePath").InnerText);
            }

            // The getter has already moved the path, and it is moved again and stored in the
            // field. The result stays the same because only the last segment is kept:
            // "C:\old\labels.txt" becomes "D:\data\labels.txt" in the field, and the getter then
            // returns that same value.
            if (this.AbsolutePath)
            {
                this.File = VelveTo.SystemConfig.AppDataFilePath + this.File.Substring(this.File.LastIndexOf('\\'));
            }
        }
    }
}
