/*
 * Converts between in-memory values and the text and XML forms used for the app's saved
 * configuration. It handles images as Base64 PNG, entity lists as XML fragments, XML nodes back
 * into entities, and geometry as comma-separated strings. Every method is static and shares no
 * state. The list writers join each item's GetXml output one per line, while the parsers hand each
 * child node to an entity constructor. Two file readers return -1 or null instead of throwing when
 * the value cannot be read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Xml;
using VelveTo;

namespace App.DataConversion
{
    internal class XmlValueConverter
    {
        public static string ImageToBase64(Image img)
        {
            if (img == null)
                return string.Empty;
            string ret = string.Empty;
            using (MemoryStream mStream = new MemoryStream())
            {
                // Encoding as PNG gives Base64ToImage a format that Bitmap can decode back.
                img.Save(mStream, ImageFormat.Png);
                Byte[] byteImgs = new Byte[mStream.Length];
                // Save leaves the position at the end of the stream, and Read starts from the
                // current position, so the stream must be rewound first.
                mStream.Position = 0;
                mStream.Read(byteImgs, 0, (int) mStream.Length);
                ret = Convert.ToBase64String(byteImgs);
            }
            return ret;
        }

        public static Image Base64ToImage(string imgStr)
        {
            Image ret = null;
            if (string.IsNullOrEmpty(imgStr))
                return ret;
            // Only null or empty input returns null; malformed Base64 throws FormatException.
            byte[] byteImgs = Convert.FromBase64String(imgStr);
            using (MemoryStream mStream = new MemoryStream(byteImgs))
            {
                // A Bitmap built from a stream needs that stream to stay open, so the image is
                // copied into a new Bitmap before the stream is disposed.
                using (Bitmap tmp = new Bitmap(mStream))
                    ret = new Bitmap(tmp);
            }
            return ret;
        }

        public static string ValueTextListToXml(List<ValueTextEntity> items)
        {
            StringBuilder sb = new StringBuilder();
            foreach (ValueTextEntity item in items)
            {
                sb.AppendLine(item.GetXml());
            }
            return sb.ToString();
        }

        public static string EntityListToXml<T>(List<T> items) where T : Configuration.ConfigurableBase
        {
            StringBuilder sb = new StringBuilder();
            foreach (T item in items)
            {
                sb.AppendLine(item.GetXml());
            }
            return sb.ToString();
        }

        public static string StringListToXml(List<string> items)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string item in items)
            {
                // Each string becomes its own Command element, with the cleaned text in the Name
                // attribute.
                sb.AppendLine(string.Format("<Command Name=\"{0}\"/>", ResourceHelpers.ResourceLoader.CleanText(item)));
            }
            return sb.ToString();
        }

        public static string SerialNoDictionaryToXml(Dictionary<string, SerialNoEntity> dic)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, SerialNoEntity> r in dic)
            {
                // Only the values' XML is written, not the keys, in dictionary enumeration order.
                sb.AppendLine(r.Value.GetXml());
            }
            return sb.ToString();
        }

        public static Dictionary<string, SerialNoEntity> ParseSerialNoDictionary(XmlNode xmlnode)
        {
            Dictionary<string, SerialNoEntity> ret = new Dictionary<string, SerialNoEntity>();

            foreach (XmlNode node in xmlnode.ChildNodes)
            {
                // A child with a non-empty name is keyed by that name and built from its
                // Serial_Template child; otherwise the Key child's text is the key. Because Add is
                // used, a repeated key throws ArgumentException.
                if (!string.IsNullOrEmpty(node.Name))
                    ret.Add(node.Name, new SerialNoEntity( node.SelectSingleNode("Serial_Template")));
                else
                    ret.Add(node.SelectSingleNode("Key").InnerText, new SerialNoEntity( node));
            }
            return ret;
        }

        public static List<string> ParseStringList(XmlNode node)
        {
            List<string> ret = new List<string>();
            // Every child node is taken, including any comment or whitespace nodes present.
            foreach (XmlNode item in node)
            {
                ret.Add(item.InnerText);
            }
            return ret;
        }


        public static List<ValueTextEntity> ParseValueTextList(XmlNode node)
        {
            List<ValueTextEntity> ret = new List<ValueTextEntity>();
            foreach (XmlNode item in node)
            {
                ret.Add(new ValueTextEntity(item));
            }
            return ret;
        }

        public static List<VelveTo.DrawItems.TableColEntity> ParseTableColList(XmlNode node)
        {
            List<VelveTo.DrawItems.TableColEntity> ret = new List<VelveTo.DrawItems.TableColEntity>();
            foreach (XmlNode item in node)
            {
                ret.Add(new VelveTo.DrawItems.TableColEntity(item));
            }
            return ret;
        }

        public static FormatEntity ParseFormatEntity(XmlNode node)
        {
            return new FormatEntity(node);
        }

        public static int ReadIntFromXmlFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                XmlDocument xDoc = new XmlDocument();
                // A null resolver stops the document from fetching external resources such as
                // DTDs.
                xDoc.XmlResolver = null;
                // Load sits outside the try, so malformed XML still throws.
                xDoc.Load(fileName);

                try
                {
                    // The path is relative to the document node, so it matches only when the root
                    // element is named PageCode. A missing node or non-integer text ends in the
                    // catch and gives -1.
                    return int.Parse(xDoc.SelectSingleNode("PageCode").InnerText);
                }
                catch
                {
                }
            }
            return -1;
        }

        public static Image ReadImageFromXmlFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(fileName);

                try
                {
                    // Only a root element named Style_P_Logo matches. Missing nodes, bad Base64 or
                    // undecodable image data all give null.
                    return Base64ToImage(xDoc.SelectSingleNode("Style_P_Logo").InnerText);
                }
                catch
                {
                }
            }
            return null;
        }

        /// <summary>
        /// 获取datasource节点后的所以节点信息
        /// </summary>
        public static VelveTo.DataSource.DataSourceConfig ParseDataSourceConfig(XmlNode node)
        {
            // The DataSource child is passed along, or null if the node has none.
            return new VelveTo.DataSource.DataSourceConfig(node.SelectSingleNode("DataSource"));
        }

        public static LabelConfig ParseLabelConfig(XmlNode node)
        {
            return new LabelConfig(node);
        }

        public static VelveTo.DrawItems.DrawItemList ParseDrawItemList(XmlNode node)
        {
            return new VelveTo.DrawItems.DrawItemList(node);
        }


        public static UnitTypeEntity<SizeF> ParseSizeFUnit(string str)
        {
            // The text is "mm|pixel", with each side in SizeFConverter's current-culture form.
            // Input with no '|' throws IndexOutOfRangeException.
            string[] tStr = str.Split('|');
            SizeFConverter s = new SizeFConverter();
            return new UnitTypeEntity<SizeF>()
            {
                MMVlaue = (SizeF)s.ConvertFromString(tStr[0]),
                PiexlVlaue = (SizeF)s.ConvertFromString(tStr[1])
            };
        }

        public static UnitTypeEntity<float> ParseFloatUnit(string str)
        {
            // For example, "2.5|9.45" gives MMVlaue 2.5 and PiexlVlaue 9.45, parsed with the
            // current culture.
            string[] tStr = str.Split('|');
            return new UnitTypeEntity<float>()
            {
                MMVlaue = float.Parse(tStr[0]),
                PiexlVlaue = float.Parse(tStr[1])
            };
        }

        public static string RectangleFToString(RectangleF r)
        {
            // For example, (1.5, 2, 3, 4) becomes "1.5,2,3,4". A round trip through
            // ParseRectangleF depends on the culture's decimal separator not being a comma.
            return string.Format("{0},{1},{2},{3}", r.X, r.Y, r.Width, r.Height);
        }

        public static RectangleF ParseRectangleF(string str)
        {
            string[] tStr = str.Split(',');

            // Exactly the first four comma parts are used; fewer than four throws.
            return new RectangleF(float.Parse(tStr[0]), float.Parse(tStr[1]), float.Parse(tStr[2]), float.Parse(tStr[3]));
        }

        public static string RectangleToString(Rectangle r)
        {
            return string.Format("{0},{1},{2},{3}", r.X, r.Y, r.Width, r.Height);
        }

        public static Rectangle ParseRectangle(string str)
        {
            string[] tStr = str.Split(',');

            // Each part must be an integer, so "1.5" throws FormatException.
            return new Rectangle(int.Parse(tStr[0]), int.Parse(tStr[1]), int.Parse(tStr[2]), int.Parse(tStr[3]));
        }

        public static PointF ParsePointF(string str)
        {
            string[] tStr = str.Split(',');
            // Both "3,4" and "X=3,Y=4" give PointF(3, 4), because the prefixes are stripped before
            // parsing.
            return new PointF(float.Parse(tStr[0].Replace("X=", "")), float.Parse(tStr[1].Replace("Y=", "")));
        }
        public static string PointFToString(PointF p)
        {
            // The output has no X= or Y= prefixes, which ParsePointF accepts.
            return string.Format("{0},{1}", p.X, p.Y);
        }
    }
}
