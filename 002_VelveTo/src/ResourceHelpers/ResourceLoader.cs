/*
 * Loads cursors, images, UTF-8 text and raw bytes that are embedded as manifest resources, and
 * adds small GDI+ and data helpers. Each resource loader builds the manifest name by formatting a
 * looked-up pattern with the assembly's simple name and the caller's resource name. Overloads
 * without an Assembly use the executing assembly and forward to the Assembly overloads. The image
 * loaders share one pattern, text and binary reads share another, and cursors use a third.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Resources2;

namespace ResourceHelpers
{
    internal class ResourceLoader
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Cursor GetCursor(string resName)
        {
            return ResourceLoader.LoadCursor(Assembly.GetExecutingAssembly(), resName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Cursor LoadCursor(Assembly asm, string resName)
        {
            // The stream is disposed as soon as the Cursor has been constructed from it.
            string name = string.Format(StringTable.gAxz2GG121(3516), asm.GetName().Name, resName);

            using (Stream manifestResourceStream = asm.GetManifestResourceStream(name))
            {
                return new Cursor(manifestResourceStream);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image LoadImage(Assembly asm, string resName)
        {
            string name = string.Format(StringTable.gAxz2GG121(3562), asm.GetName().Name, resName);
            // The stream is left open because GDI+ needs the source stream for the whole lifetime
            // of an Image created by FromStream.
            return Image.FromStream(asm.GetManifestResourceStream(name));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image LoadExecutingImage(string resName)
        {
            return ResourceLoader.LoadImage(Assembly.GetExecutingAssembly(), resName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image LoadCroppedImage(String resName, Rectangle srcRect, Rectangle dstRect)
        {
            return ResourceLoader.LoadCroppedImage(Assembly.GetExecutingAssembly(), resName, srcRect, dstRect);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image LoadCroppedImage(Assembly asm, string resName, Rectangle srcRect, Rectangle dstRect)
        {
            string name = string.Format(StringTable.gAxz2GG121(3562), asm.GetName().Name, resName);
            // The full source image is disposed on exit, and only the new bitmap is returned, so
            // the caller owns it.
            using (Image image = Image.FromStream(asm.GetManifestResourceStream(name)))
            {
                // The bitmap is sized from dstRect but drawn at dstRect's position, so a nonzero X
                // or Y shifts the picture and clips its far edge. For example, srcRect
                // (64,0,16,16) with dstRect (0,0,32,32) scales a 16-pixel tile up to fill a 32x32
                // bitmap.
                Bitmap bitmap = new Bitmap(dstRect.Width, dstRect.Height);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.DrawImage(image, dstRect, srcRect, GraphicsUnit.Pixel);
                }
                return bitmap;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReadTextResource(Assembly assembly, string resName)
        {
            string name = string.Format(StringTable.gAxz2GG121(3600), assembly.GetName().Name, resName);
            string result;
            // The whole resource is decoded as UTF-8 into one string.
            using (StreamReader streamReader = new StreamReader(assembly.GetManifestResourceStream(name), Encoding.UTF8))
            {
                result = streamReader.ReadToEnd();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ReadBinaryResource(string resName)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string name = string.Format(StringTable.gAxz2GG121(3600), executingAssembly.GetName().Name, resName);
            byte[] array;
            using (Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(name))
            {
                // The buffer is sized from the stream's full Length and filled by a single Read
                // call.
                array = new byte[manifestResourceStream.Length];
                manifestResourceStream.Read(array, 0, array.Length);
            }
            return array;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReadExecutingTextResource(string resName)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            return ResourceLoader.ReadTextResource(executingAssembly, resName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawImageWithColorKey(Graphics g, Image img, Rectangle rect, Color transparentColor)
        {
            // A null image draws nothing.
            if (img == null)
            {
                return;
            }
            ImageAttributes imageAttributes = new ImageAttributes();
            // Using the same color as both the low and high key makes only pixels of exactly that
            // color transparent.
            imageAttributes.SetColorKey(transparentColor, transparentColor);
            // The whole image, from (0,0) to its pixel width and height, is scaled into rect.
            g.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imageAttributes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasRows(DataTable table)
        {
            return table != null && table.Rows.Count != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasRows(DataSet dataSet)
        {
            // Only the first table is checked, so rows in later tables are ignored, and a DataSet
            // with no tables counts as empty.
            return dataSet != null && dataSet.Tables.Count != 0 && dataSet.Tables[0].Rows.Count != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GraphicsPath CreateRoundedRectPath(RectangleF rect, float cornerR)
        {
            // The radius is capped at half the shorter side so that opposite arcs cannot overlap.
            // For example, a 100x40 rect with cornerR 30 gives num 40 and cornerR 20, so each
            // arc's bounding box is 40x40.
            float num = (rect.Width > rect.Height) ? rect.Height : rect.Width;
            if (cornerR > num / 2f)
            {
                cornerR = num / 2f;
            }
            GraphicsPath graphicsPath = new GraphicsPath();
            if (cornerR > 0f)
            {
                // Arcs are added clockwise: top-left (180 to 270 degrees), then top-right,
                // bottom-right and bottom-left. GraphicsPath joins consecutive arcs with straight
                // edges, and CloseFigure adds the last side.
                graphicsPath.AddArc(rect.X, rect.Y, cornerR * 2f, cornerR * 2f, 180f, 90f);
                graphicsPath.AddArc(rect.X + rect.Width - cornerR * 2f, rect.Y, cornerR * 2f, cornerR * 2f, 270f, 90f);
                graphicsPath.AddArc(rect.X + rect.Width - cornerR * 2f, rect.Y + rect.Height - cornerR * 2f, cornerR * 2f, cornerR * 2f, 0f, 90f);
                graphicsPath.AddArc(rect.X, rect.Bottom - cornerR * 2f, cornerR * 2f, cornerR * 2f, 90f, 90f);
                graphicsPath.CloseFigure();
            }
            else
            {
                // A zero or negative radius yields a plain rectangle.
                graphicsPath.AddRectangle(rect);
            }
            return graphicsPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CleanText(string html)
        {
            // Null or empty input is returned unchanged.
            string result = html;
            if (!string.IsNullOrEmpty(html))
            {
                // The five replacements run in order on the running result, so text produced by
                // one step can be matched by a later one.
                result = result.Replace(StringTable.gAxz2GG121(3656), StringTable.gAxz2GG121(3662));
                result = result.Replace(StringTable.gAxz2GG121(3676), StringTable.gAxz2GG121(3682));
                result = result.Replace(StringTable.gAxz2GG121(3694), StringTable.gAxz2GG121(3700));
                result = result.Replace(StringTable.gAxz2GG121(3712), StringTable.gAxz2GG121(3718));
                result = result.Replace(StringTable.gAxz2GG121(3734), StringTable.gAxz2GG121(3740));
            }
            return result;
        }
    }
}
