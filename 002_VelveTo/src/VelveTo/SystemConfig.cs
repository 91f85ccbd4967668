using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using VelveTo.DrawItems;

namespace VelveTo
{
    /// <summary>
    /// Program-wide state and defaults shared by the designer, its dialogs and the printers.
    /// </summary>
    public static class SystemConfig
    {
        private static DataTable encodesTable;

        private static Dictionary<string, string> programDic;

        /// <summary>
        /// The label shown last.
        /// </summary>
        public static LabelConfig ActiveLabelConfig { get; set; }

        /// <summary>
        /// The program folder, with a trailing separator.
        /// </summary>
        public static string AppBaseFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// The folder that data files chosen for a label are copied to, without a trailing
        /// separator; it is created when missing.
        /// </summary>
        public static string AppDataFilePath
        {
            get
            {
                string path = Path.Combine(AppBaseFolder, "Data");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// The items copied or cut last.
        /// </summary>
        public static DrawItemList CopyOrCutItemList { get; set; } = new DrawItemList();

        public static int CurrentOpenFileVersion { get; set; }

        public static string Default_Text_String { get; set; } = "文本";

        public static string Default_Barcode_String { get; set; } = "000000000001";

        /// <summary>
        /// The colour of the label on the canvas.
        /// </summary>
        public static Color DesignerBackColor { get; set; } = Color.White;

        public static Color FormBackColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// The encodings a barcode value can be written in, with the columns Name and CodePage.
        /// </summary>
        public static DataTable EncodesTable
        {
            get
            {
                if (encodesTable == null)
                {
                    DataTable table = new DataTable();
                    table.Columns.Add("Name", typeof(string));
                    table.Columns.Add("CodePage", typeof(int));
                    foreach (EncodingInfo info in Encoding.GetEncodings())
                        table.Rows.Add(info.Name, info.CodePage);
                    encodesTable = table;
                }
                return encodesTable;
            }
        }

        public const int UTF_8_CodePage = 65001;

        /// <summary>
        /// Step and decimal places of the number boxes that take sizes and positions.
        /// </summary>
        public static decimal Increment { get; set; } = 0.1m;

        public static int NumericPrecision { get; set; } = 2;

        public static bool Expire { get; set; }

        /// <summary>
        /// The command languages whose printers the designer drives; printing to a printer that
        /// speaks another one is refused.
        /// </summary>
        private static readonly string[] limitedPrinters = { "Line", "CLabel", "TSPL", "ZPL" };

        public static bool IsLimitePriner(string provider)
        {
            return Array.Exists(limitedPrinters, p => string.Equals(p, provider, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The number of the next new label tab; the first tab is Label1.
        /// </summary>
        public static int LabelIndexSeqence { get; set; } = 2;

        /// <summary>
        /// The program values (name and description) that text can show; when none are set, those
        /// saved in DataBaseConfig.xml.
        /// </summary>
        public static Dictionary<string, string> ProgramDic
        {
            get { return programDic ?? (programDic = DesignerIO.DesignFileIO.ReadReportFile()); }
            set { programDic = value; }
        }

        public static Font SystemFont { get; set; } = new Font("宋体", 9f);

        public static UnitType SystemUnitType
        {
            get { return AppSettings.SettingsManager.SettingsInstance.SystemUnitType; }
            set { AppSettings.SettingsManager.SettingsInstance.SystemUnitType = value; }
        }

        /// <summary>
        /// When true, MessageDialog throws the message instead of showing it.
        /// </summary>
        public static bool ThrowMessage { get; set; }
    }
}
