using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using VelveTo;

namespace GraphicsUtilities
{
    /// <summary>
    /// Drawing helpers shared by the designer, the items and the printers.
    /// </summary>
    internal static class GraphicsHelper
    {
        private static DataSet barcodeType;

        /// <summary>
        /// True when the code runs in the program, false inside a forms designer.
        /// </summary>
        public static bool RuntimeMode
        {
            get { return System.ComponentModel.LicenseManager.UsageMode != LicenseUsageMode.Designtime; }
        }

        public static int CeilingToInt(float value)
        {
            return (int)Math.Ceiling(value);
        }

        public static void DrawRectangleF(Graphics g, Pen pen, RectangleF rect)
        {
            g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
        }

        /// <summary>
        /// Rotates the graphics by the angle about the centre of the rectangle and returns it.
        /// </summary>
        public static Graphics RotateGraphics(Graphics g, RectangleF rect, RotationAngle angle)
        {
            PointF center = new PointF(rect.X + rect.Width / 2f, rect.Y + rect.Height / 2f);
            g.TranslateTransform(center.X, center.Y);
            g.RotateTransform((int)angle);
            g.TranslateTransform(-center.X, -center.Y);
            return g;
        }

        /// <summary>
        /// The linear barcode types in enum order: table 0 with the columns id (the BarcodeType
        /// value) and name.
        /// </summary>
        public static DataSet BarcodeType
        {
            get
            {
                if (barcodeType == null)
                {
                    DataTable table = new DataTable();
                    table.Columns.Add("id", typeof(int));
                    table.Columns.Add("name", typeof(string));
                    foreach (VelveTo.BarcodeType type in Enum.GetValues(typeof(VelveTo.BarcodeType)))
                    {
                        if (type <= VelveTo.BarcodeType.Code_DUN14)
                            table.Rows.Add((int)type, type.ToString());
                    }
                    barcodeType = new DataSet();
                    barcodeType.Tables.Add(table);
                }
                return barcodeType;
            }
        }
    }
}
