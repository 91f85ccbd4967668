/*
 * Runs the designer and the label-print windows and extracts the text of what they print.
 * E_Label.exe is loaded by reflection and its form is built with a label file path. Pump runs the
 * message loop so that the forms load and the print jobs progress. PrintedPages waits for the
 * newest PDF in the PDF folder to stop growing, then reads it through PdfText, which runs
 * pdftotext. It splits the text into one string per page.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VelveTo.Controls;
using Xunit;

/// <summary>
/// The two programs' windows, run from the test folder, which holds what the programs hold beside
/// them (Label\Dome.yncx, the plug-ins).
/// </summary>
public class ProgramTests
{
    /// <summary>
    /// Calls DoEvents every 20 ms until the given time has passed, so queued window messages run
    /// without blocking the test thread.
    /// </summary>
    internal static void Pump(int milliseconds)
    {
        for (var watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < milliseconds; Thread.Sleep(20))
            Application.DoEvents();
    }

    [Fact]
    public void DesignerWindowOpensTheLabelItIsStartedWith()
    {
        string dome = Path.Combine(Application.StartupPath, "Label", "Dome.yncx");
        // The designer form type lives in the program's executable, so it is created through
        // reflection, passing the label path to its constructor.
        Type type = Assembly.LoadFrom(Path.Combine(Application.StartupPath, "E_Label.exe")).GetType("E_Label.E_Label");
        using (Form form = (Form)Activator.CreateInstance(type, dome))
        {
            form.Show();
            // 1.5 seconds of pumping lets the form finish loading the label before its state is
            // read.
            Pump(1500);
            Designer designer = Modal.Get<WorkSpace>(form, "workSpace1").ActiveDesigner;
            // The item ids are sorted, so the check does not depend on the order in which items
            // were loaded.
            Assert.Equal(new[] { "DATA1", "DATA2", "DATA3" }, designer.Items.Select(item => item.ObjectId).OrderBy(id => id));
            Assert.EndsWith(dome, form.Text);
            form.Close();
        }
    }

    [Fact]
    public void StatusBarShowsThePrinterAndTheSelectedItemsPlaceAndSize()
    {
        Type type = Assembly.LoadFrom(Path.Combine(Application.StartupPath, "E_Label.exe")).GetType("E_Label.E_Label");
        using (Form form = (Form)Activator.CreateInstance(type, Path.Combine(Application.StartupPath, "Label", "Dome.yncx")))
        {
            form.Show();
            Pump(1500);
            WorkSpace workSpace = Modal.Get<WorkSpace>(form, "workSpace1");
            // Selecting the first item fills commonStatusLabel with that item's position and size.
            Modal.Get<ListBox>(workSpace, "drawItemListBox").SelectedIndex = 0;
            string printer = workSpace.ActiveDesigner.LabelConfigInstance.PrinterName;
            // The printer label is expected in the form "Printer: name(dpi)", using the label's
            // own configuration.
            Assert.Equal("Printer: " + printer + "(" + workSpace.ActiveDesigner.LabelConfigInstance.PrinterDPI + ")", Modal.Get<ToolStripStatusLabel>(workSpace, "printerStatusLabel").Text);
            Assert.Matches("^Position X:[0-9.]+MM Y:[0-9.]+MM, size W:[0-9.]+MM H:[0-9.]+MM  Font: ", Modal.Get<ToolStripStatusLabel>(workSpace, "commonStatusLabel").Text);
            form.Close();
        }
    }

    [Fact]
    public void LabelPrintListsTemplatesAndPrintersAndPrintsTheTestValues()
    {
        using (var form = new E_label.LabelPrint())
        {
            form.Show();
            Pump(1500);
            Assert.Contains("Dome.yncx", Modal.Get<ComboBox>(form, "comboBox_files").Items.Cast<string>());
            ComboBox printers = Modal.Get<ComboBox>(form, "comboBox_printer");
            printers.SelectedItem = "PDF";
            // The pages are joined with form feeds, so each value can be found on any page.
            string text = string.Join("\f", PrintedPages(Modal.Get<Button>(form, "button_Print").PerformClick));
            Assert.Contains("11111", text);
            Assert.Contains("22222", text);
            Assert.Contains("33333", text);
            Assert.Contains("Test Mode", text);
            form.Close();
        }
    }

    // The pages of the PDF that the print writes into the PDF queue's folder, as text.
    internal static string[] PrintedPages(Action print)
    {
        string pdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        Directory.CreateDirectory(pdfFolder);
        // Only PDFs written after this moment count, so files left over from earlier prints are
        // ignored.
        DateTime start = DateTime.Now;
        print();
        string text = null;
        long length = -1;
        // Polls for up to 60 seconds. Each pass pumps for 500 ms, so the print can go on while the
        // loop waits.
        for (var watch = Stopwatch.StartNew(); text == null && watch.Elapsed.TotalSeconds < 60; Pump(500))
        {
            // Takes the most recently written PDF among those newer than start.
            FileInfo pdf = new DirectoryInfo(pdfFolder).GetFiles("*.pdf").Where(f => f.LastWriteTime > start).OrderBy(f => f.LastWriteTime).LastOrDefault();
            // The file is read once it has stopped growing.
            if (pdf != null && pdf.Length == length)
                text = PdfText(pdf.FullName);
            // Records the size, so the text is read only after two passes 500 ms apart see the
            // same length. A missing file resets the size to -1.
            length = pdf == null ? -1 : pdf.Length;
        }
        // Fails if no finished PDF was seen in time, or if pdftotext never succeeded on it.
        Assert.NotNull(text);
        // pdftotext ends each page with a form feed.
        return text.TrimEnd('\f').Split('\f');
    }

    static string PdfText(string file)
    {
        // The "-" argument sends the text to standard output. The path is quoted so that spaces in
        // it survive.
        var info = new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false };
        using (Process process = Process.Start(info))
        {
            // Output is read to the end before waiting, so the process cannot stall on a full
            // output pipe.
            string text = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            // A non-zero exit gives null, which leaves PrintedPages polling.
            return process.ExitCode == 0 ? text : null;
        }
    }
}
