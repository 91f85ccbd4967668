using System;
using System.Linq;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace VelveTo
{
    /// <summary>
    /// What the designer needs to know of the printer it prints to: set PrinterName first, then
    /// read the others. The state comes from the CUPS queue the printer name stands for.
    /// </summary>
    internal static class PrintComponent
    {
        /// <summary>
        /// Command languages a printer's model name can show; a printer with one of them can be
        /// sent commands (script printing) instead of drawn pages.
        /// </summary>
        private static readonly string[] commandLanguages = { "ZPL", "TSPL", "EPL", "CPCL", "DPL" };

        public static string PrinterName { get; set; }

        /// <summary>
        /// True when the printer is unknown, stopped or does not accept jobs.
        /// </summary>
        public static bool IsOffLine
        {
            get
            {
                if (!PrinterSettings.InstalledPrinters.Cast<string>().Contains(PrinterName) || !new PrinterSettings { PrinterName = PrinterName }.IsValid)
                    return true;
                return GetOption(PrinterName, "printer-state") == "5" || GetOption(PrinterName, "printer-is-accepting-jobs") == "false";
            }
        }

        /// <summary>
        /// The printer's horizontal resolution, or 203 dpi when it reports none.
        /// </summary>
        public static int PrintDpi
        {
            get
            {
                PrinterResolution resolution = new PrinterSettings { PrinterName = PrinterName }.DefaultPageSettings.PrinterResolution;
                return resolution.X > 0 ? resolution.X : 203;
            }
        }

        /// <summary>
        /// The first word of the printer's make and model.
        /// </summary>
        public static string ManufacterName
        {
            get
            {
                string model = GetOption(PrinterName, "printer-make-and-model");
                return string.IsNullOrEmpty(model) ? null : model.Split(' ')[0];
            }
        }

        /// <summary>
        /// The command language the printer speaks, or null for a printer that takes drawn pages.
        /// </summary>
        public static string Provider
        {
            get { return GetCommandLanguage(PrinterName); }
        }

        public static bool CanUseScript(string printer)
        {
            return GetCommandLanguage(printer) != null;
        }

        private static string GetCommandLanguage(string printer)
        {
            string model = GetOption(printer, "printer-make-and-model");
            if (model == null)
                return null;
            return Array.Find(commandLanguages, language => model.IndexOf(language, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct CupsDest
        {
            public IntPtr Name;
            public IntPtr Instance;
            public int IsDefault;
            public int OptionCount;
            public IntPtr Options;
        }

        [DllImport("libcups")]
        private static extern int cupsGetDests(out IntPtr dests);

        [DllImport("libcups")]
        private static extern IntPtr cupsGetOption(string name, int optionCount, IntPtr options);

        [DllImport("libcups")]
        private static extern void cupsFreeDests(int count, IntPtr dests);

        /// <summary>
        /// An option of the CUPS queue of that name, or null when there is none.
        /// </summary>
        private static string GetOption(string printer, string option)
        {
            if (string.IsNullOrEmpty(printer))
                return null;
            try
            {
                IntPtr dests;
                int count = cupsGetDests(out dests);
                try
                {
                    int size = Marshal.SizeOf(typeof(CupsDest));
                    for (int i = 0; i < count; i++)
                    {
                        CupsDest dest = (CupsDest)Marshal.PtrToStructure(new IntPtr(dests.ToInt64() + i * size), typeof(CupsDest));
                        if (Marshal.PtrToStringAnsi(dest.Name) == printer)
                            return Marshal.PtrToStringAnsi(cupsGetOption(option, dest.OptionCount, dest.Options));
                    }
                }
                finally
                {
                    cupsFreeDests(count, dests);
                }
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            return null;
        }
    }
}
