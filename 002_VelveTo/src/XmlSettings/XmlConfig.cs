/*
 * Wraps one XmlDocument filled from a file, from an embedded text resource read through
 * ResourceLoader, or from a string, and answers XPath queries built by prepending fixed prefixes
 * to caller paths. The file path is kept only when the file constructor finds an existing file,
 * and SetValue writes only in that case. FormatXml re-serializes any XML text with tab
 * indentation.
 */
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using Resources2;
using ResourceHelpers;

namespace XmlSettings
{
    internal class XmlConfig
    {
        private XmlDocument document = new XmlDocument();

        /// <summary>
        /// This stays empty unless the document came from an existing file, and SetValue checks it
        /// before writing.
        /// </summary>
        private string filePath = string.Empty;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XmlConfig()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XmlConfig(string xmlConfigPath)
        {
            // A missing file leaves an empty document, so later queries find no nodes.
            if (File.Exists(xmlConfigPath))
            {
                this.filePath = xmlConfigPath;
                this.document.Load(xmlConfigPath);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XmlConfig(Assembly assembly, string resName)
        {
            LoadXml(ResourceLoader.ReadTextResource(assembly, resName));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadXml(string xmlStr)
        {
            // Null or empty text leaves the current document unchanged.
            if (!string.IsNullOrEmpty(xmlStr))
            {
                this.document.LoadXml(xmlStr);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetValue(string path)
        {
            // If no node matches, SelectSingleNode returns null and reading InnerText throws
            // NullReferenceException. This prefix differs from the one used by SetValue and
            // HasNode.
            return this.document.SelectSingleNode(StringTable.gAxz2GG121(3454) + path).InnerText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetValueInSection(string path, string groupName)
        {
            // groupName and path are spliced into the XPath text as given, between fixed prefix,
            // middle and closing pieces.
            return this.document.SelectSingleNode(StringTable.gAxz2GG121(3474) + groupName + StringTable.gAxz2GG121(3492) + path + StringTable.gAxz2GG121(3508)).InnerText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(string path, string value)
        {
            if (!string.IsNullOrEmpty(this.filePath))
            {
                this.document.SelectSingleNode(StringTable.gAxz2GG121(3474) + path).InnerText = value;
                // Each call saves the whole document to the original file immediately.
                this.document.Save(this.filePath);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasNode(string path)
        {
            // Unlike GetValue, this returns false instead of throwing when no node matches.
            return this.document.SelectNodes(StringTable.gAxz2GG121(3474) + path).Count > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatXml(string XML)
        {
            XmlDocument xmlDocument = new XmlDocument();
            // Malformed input throws XmlException here, before any writer is created.
            xmlDocument.LoadXml(XML);
            StringBuilder stringBuilder = new StringBuilder();
            StringWriter w = new StringWriter(stringBuilder);
            XmlTextWriter xmlTextWriter = null;
            try
            {
                xmlTextWriter = new XmlTextWriter(w);
                xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
                // Each nesting level is indented by one tab.
                xmlTextWriter.Indentation = 1;
                xmlTextWriter.IndentChar = '\t';
                xmlDocument.WriteTo(xmlTextWriter);
            }
            finally
            {
                if (xmlTextWriter != null)
                {
                    // Closing flushes the writer into stringBuilder before ToString reads it.
                    xmlTextWriter.Close();
                }
            }
            return stringBuilder.ToString();
        }
    }
}
