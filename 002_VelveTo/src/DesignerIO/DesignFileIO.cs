/*
 * Saves and loads label designs in two forms, chosen by the path's ending: a BinaryFormatter
 * package of the whole LabelConfig, or UTF-8 XML text holding the configuration and the drawn
 * items. Saving first refreshes the designer's preview image, so either form carries a current
 * thumbnail. Loading sets the designer's LabelConfigInstance and SystemConfig.ActiveLabelConfig to
 * the same new object, then reads the printer's DPI. The XML path also reloads the data source,
 * fires ChangeDocument and recenters barcodes. Binary reads go through LabelFileBinder, which
 * limits the types that may be created, and a small key-value settings file is kept in the
 * application folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Drawing;
using VelveTo;
using VelveTo.Common;
using VelveTo.DrawItems;
using VelveTo.BarCode;
using System.Data;
using System.Drawing.Design;
using VelveTo.Common.EventBroker;
using VelveTo.Controls;
using System.Security;
using XmlSettings;
using App.DataConversion;
using Dialogs;
using DataSourceDialogs;

namespace DesignerIO
{
    internal partial class DesignFileIO
    {
        /// <summary>
        /// The label file forms: the binary package, the programs' own files, and the XML text.
        /// </summary>
        internal const string Package_File_TemplateEntity = ".yncx";
        /// <summary>
        /// Only OpenAndGetPreviewImage tests for the .xml ending; SaveDesign and OpenFile test for
        /// the package ending and treat every other path as XML text.
        /// </summary>
        internal const string Xml_File_TemplateEntity = ".xml";

        #region Save

        public static void SaveDesign(Designer dr, string savePath)
        {
            if (savePath.EndsWith(Package_File_TemplateEntity))
            {
                using (FileStream fs = new FileStream(savePath, FileMode.Create))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // Simple style writes assembly names without version details, so a package can
                    // still be read after the library's version changes.
                    formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                    // The preview is stored inside LabelConfig before serializing, so
                    // OpenAndGetPreviewImage can later show it without loading the design.
                    dr.LabelConfigInstance.PreviewImage = dr.GetPreviewImage(1);
                    formatter.Serialize(fs, dr.LabelConfigInstance);
                    fs.Close();
                    formatter = null;
                }
            }
            else
            {
                dr.LabelConfigInstance.PreviewImage = dr.GetPreviewImage(1);
                SaveDesignAsText(dr, savePath);
            }
        }

        public static void SaveDesignAsText(Designer dr, string xmlFilePath)
        {
            // FileMode.Create overwrites an existing file, so a failed write can leave it
            // truncated.
            using (FileStream fs = new FileStream(xmlFilePath, FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write(BuildDesignXml(dr));
                }
            }
        }

        /// <summary>
        /// A null designer yields an empty string, which is still passed to FormatXml.
        /// </summary>
        internal static string BuildDesignXml(Designer dr)
        {
            StringBuilder sb = new StringBuilder();
            if (dr != null)
            {
                sb.AppendLine("<LabelContent>");
                //创建LabelConfigure项
                sb.AppendLine(dr.LabelConfigInstance.GetXml());
                //创建DrawItems项
                sb.AppendLine("<DrawItems Name=\"Draws\">");
                // Items are written from the last index down, so with three items the XML lists
                // item 2, then 1, then 0.
                for (int i = dr.Items.Count - 1; i >= 0; i--)
                {
                    sb.AppendLine(dr.Items[i].GetXml());
                }

                sb.AppendLine("</DrawItems>");
                sb.AppendLine("</LabelContent>");
            }

            return XmlConfig.FormatXml(sb.ToString());
        }

        #endregion

        #region Open

        /// <summary>
        /// Any error while reading the preview, including a missing PreviewImage node or a package
        /// that is not a LabelConfig, returns the built-in message_ask image. Opening the file sits
        /// outside the try, so a missing file still throws to the caller.
        /// </summary>
        public static Image OpenAndGetPreviewImage(string openFilePath)
        {
            Image img = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            formatter.Binder = new LabelFileBinder();
            using (FileStream fs = System.IO.File.OpenRead(openFilePath))
            {
                try
                {
                    if (openFilePath.EndsWith(Xml_File_TemplateEntity))
                    {
                        using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                        {
                            XmlDocument doc = new XmlDocument();
                            // With no resolver, DTDs and external entities in the file are not
                            // fetched.
                            doc.XmlResolver = null;
                            doc.LoadXml(sr.ReadToEnd());
                            img = XmlValueConverter.Base64ToImage(doc.SelectSingleNode("/LabelContent/LabelConfigure/PreviewImage").InnerText);
                        }
                    }
                    else
                    {
                        // If the package holds another type, the as cast gives null and the next
                        // line throws, which the catch turns into the fallback image.
                        var configure = formatter.Deserialize(fs) as LabelConfig;
                        img = configure.PreviewImage;
                    }
                }
                catch
                {
                    img = VelveTo.Properties.Resources.message_ask;
                }
            }
            return img;
        }

        public static bool OpenFile(Designer dr, string openFilePath)
        {
            if (openFilePath.EndsWith(Package_File_TemplateEntity))
            {
                return LoadBinaryDesign(dr, openFilePath, false);
            }
            else
            {
                return LoadXmlDesign(dr, openFilePath, false);
            }
        }

        /// <summary>
        /// Errors, including a type rejected by LabelFileBinder, are shown through MessageDialog
        /// and reported as false rather than thrown. The designer's configuration is replaced
        /// before the DPI lookup, so it already points at the new object if a later step fails.
        /// </summary>
        public static bool LoadBinaryDesign(Designer dr, string openFilePath, bool isPackage)
        {
            bool success = false;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            formatter.Binder = new LabelFileBinder();
            LabelConfig configure;
            using (FileStream fs = System.IO.File.OpenRead(openFilePath))
            {
                try
                {
                    configure = formatter.Deserialize(fs) as LabelConfig;
                    SystemConfig.ActiveLabelConfig = dr.LabelConfigInstance = configure;
                    using (System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument())
                    {
                        // Naming the printer makes DefaultPageSettings describe that printer; if
                        // it is unknown or the query throws, the inner catch sets DPI to 300.
                        doc.PrinterSettings.PrinterName = configure.PrinterName;
                        try
                        {
                            dr.LabelConfigInstance.PrinterDPI = doc.DefaultPageSettings.PrinterResolution.X;
                        }
                        catch
                        {
                            dr.LabelConfigInstance.PrinterDPI = 300;
                        }
                    }
                    success = true;
                }
                catch (Exception exp)
                {
                    MessageDialog.ShowException(exp);
                }
            }
            formatter = null;
            return success;
        }

        /// <summary>
        /// The whole file is read as UTF-8 and handed to ApplyXmlDesign. Only after that succeeds
        /// does ChangeDocument fire, followed by barcode recentering, so listeners see the new
        /// document before barcode positions are adjusted.
        /// </summary>
        public static bool LoadXmlDesign(Designer dr, string openFilePath, bool isPackage)
        {
            bool success = false;
            using (FileStream fs = System.IO.File.OpenRead(openFilePath))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                    {
                        string xml = sr.ReadToEnd();
                        ApplyXmlDesign(dr, xml);
                        success = true;
                    }
                }
                catch (Exception exp)
                {
                    MessageDialog.ShowException(exp);
                }
            }

            if (success)
            {
                EventTopic.EventTopicInstance.Fire("ChangeDocument", null, null);
                foreach (var item in dr.Items)
                {
                    // TypeName is checked first so the cast to DrawBarcodes applies only to
                    // barcode items.
                    if (item.TypeName == ObjectType.BarCode)
                    {
                        (item as VelveTo.BarCode.DrawBarcodes).SetBarcodeCenterPoint();
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Throws on malformed XML or missing nodes; the caller catches it. The active
        /// configuration is set before the items are parsed, so a failure while parsing leaves the
        /// designer pointing at the new, partly filled configuration.
        /// </summary>
        internal static void ApplyXmlDesign(Designer dr, string xmlContent)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlContent);
            LabelConfig configure = XmlValueConverter.ParseLabelConfig(doc.SelectSingleNode("/LabelContent/LabelConfigure"));
            SystemConfig.ActiveLabelConfig = dr.LabelConfigInstance = configure;
            configure.DrawItems = XmlValueConverter.ParseDrawItemList(doc.SelectSingleNode("/LabelContent/DrawItems"));
            // LoadDataTable is called once for the item list and again for the designer, each with
            // the same DataSourceConfigure.
            configure.DrawItems.DataSource = DataSourceLoader.LoadDataTable(configure.DataSourceConfigure);
            dr.DataSource = DataSourceLoader.LoadDataTable(configure.DataSourceConfigure);
            // The saved column list is replaced only when a table with columns loads. A table with
            // columns Name and Code gives Columns = [Name, Code]; an empty or null table keeps the
            // list read from the file.
            if (dr.DataSource != null && dr.DataSource.Columns.Count > 0)
            {
                configure.DataSourceConfigure.Columns = new List<string>();
                foreach (DataColumn col in dr.DataSource.Columns)
                {
                    configure.DataSourceConfigure.Columns.Add(col.ColumnName);
                }
            }
            using (System.Drawing.Printing.PrintDocument doc1 = new System.Drawing.Printing.PrintDocument())
            {
                doc1.PrinterSettings.PrinterName = configure.PrinterName;
                try
                {
                    dr.LabelConfigInstance.PrinterDPI = doc1.DefaultPageSettings.PrinterResolution.X;
                }
                catch
                {
                    dr.LabelConfigInstance.PrinterDPI = 300;
                }
            }

            // Clears any selection on the designer's items once loading is done.
            dr.Items.UnSelectAll();
        }
        #endregion

        /// <summary>
        /// Writes each pair as one element under SystemConfig in DataBaseConfig.xml, overwriting
        /// the file. A null dictionary writes nothing; an empty one writes only the root element.
        /// </summary>
        internal static void WriteReportFile(Dictionary<string, string> dic)
        {
            string dirTemp = @"<?xml version=""1.0"" encoding=""utf-8""?>
                            <SystemConfig>
                                {0}
                            </SystemConfig>";
            string keyValueTemp = "<{0}>{1}</{0}>";
            if (dic != null)
            {
                StringBuilder sb = new StringBuilder();
                foreach (var item in dic)
                {
                    // EncodeLocalName makes any key a legal element name, for example "My Key"
                    // becomes My_x0020_Key. SecurityElement.Escape turns characters such as & and
                    // < in values into entities.
                    sb.AppendLine(string.Format(keyValueTemp, XmlConvert.EncodeLocalName(item.Key), SecurityElement.Escape(item.Value)));
                }
                string temp = string.Format(dirTemp, sb.ToString());
                string filePath = SystemConfig.AppBaseFolder + @"\DataBaseConfig.xml";
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                    {
                        sw.Write(XmlConfig.FormatXml(temp));
                        sw.Flush();
                        fs.Flush();
                        sw.Close();
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// The entries that WriteReportFile saved; empty when the file is absent.
        /// </summary>
        internal static Dictionary<string, string> ReadReportFile()
        {
            // Returns an empty dictionary when the file is absent, never null.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            string filePath = SystemConfig.AppBaseFolder + @"\DataBaseConfig.xml";
            if (File.Exists(filePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filePath);
                // DecodeName reverses the key encoding, and InnerText undoes the value escaping.
                // Two elements with the same name make Add throw.
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                    dic.Add(XmlConvert.DecodeName(node.Name), node.InnerText);
            }
            return dic;
        }

        /// <summary>
        /// A label file comes from anyone, so reading it creates only the types a label holds: the
        /// library's own, enums, primitives, the framework types below, and arrays and generics
        /// made of these. Any other type stops the read before it is created.
        /// </summary>
        private sealed class LabelFileBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Entries are full names compared with Type.FullName, so generic types are listed by
            /// their open definition with the arity suffix, such as List`1.
            /// </summary>
            private static readonly string[] FrameworkTypes = { "System.String", "System.Decimal", "System.Version",
                "System.Collections.Generic.List`1", "System.Collections.Generic.Dictionary`2",
                "System.Collections.Generic.KeyValuePair`2", "System.Collections.Generic.GenericEqualityComparer`1",
                "System.Drawing.Bitmap", "System.Drawing.Color", "System.Drawing.Font", "System.Drawing.Point",
                "System.Drawing.PointF", "System.Drawing.Rectangle", "System.Drawing.RectangleF",
                "System.Drawing.SizeF", "System.Data.DataTable" };

            /// <summary>
            /// An unresolvable or disallowed type throws SerializationException with the type name,
            /// which stops Deserialize. OpenAndGetPreviewImage turns this into its fallback image,
            /// and LoadBinaryDesign shows it in a dialog.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsLabelType(type))
                    throw new System.Runtime.Serialization.SerializationException(typeName);
                return type;
            }

            /// <summary>
            /// A closed generic's FullName includes its arguments and so never matches the list, so
            /// its definition and every argument are checked separately. For example,
            /// List&lt;Point&gt; passes because List`1 and Point are listed, while a dictionary
            /// whose value type is Uri fails because Uri is not listed.
            /// </summary>
            private static bool IsLabelType(Type type)
            {
                if (type.IsArray)
                    return IsLabelType(type.GetElementType());
                if (type.IsGenericType && !type.IsGenericTypeDefinition)
                    return IsLabelType(type.GetGenericTypeDefinition()) && Array.TrueForAll(type.GetGenericArguments(), IsLabelType);
                // Any type in the assembly that defines LabelConfig is accepted, as are all
                // primitives and enums from any assembly.
                return type.Assembly == typeof(LabelConfig).Assembly || type.IsPrimitive || type.IsEnum
                    || Array.IndexOf(FrameworkTypes, type.FullName) >= 0;
            }
        }
    }
}
