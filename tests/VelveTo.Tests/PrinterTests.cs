/*
 * Drives the label library's printing from tests and checks what comes out. It covers the Code 128
 * set A conversion and the PDF queue's printer state. RowLabel builds a label whose text item
 * reads a temporary text file of numbered rows. Each print is run through
 * ProgramTests.PrintedPages, which returns the text of each PDF page. Where the print dialog
 * opens, Modal.Answer fills in its private fields and presses its print button. This shows which
 * data rows become pages.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LabelFactories;
using VelveTo;
using VelveTo.Controls;
using VelveTo.DataSource;
using VelveTo.Forms;
using Xunit;

public class PrinterTests
{
    [Fact]
    public void Code128SetAIsSentAsSymbolValues()
    {
        // The driver's Code 128 A data: each character as its two-digit set A value.
        var driver = new LabelPrinting.LabelPrinter();
        // The conversion is private, so it is reached through reflection.
        MethodInfo toIndices = typeof(LabelPrinting.LabelPrinter).GetMethod("ToCodeIndices", BindingFlags.NonPublic | BindingFlags.Instance);
        // Worked through set A: space 00, '0' 16, 'A' 33, 'Z' 58, '_' 63, NUL 64 and tab 73, run
        // together in input order.
        Assert.Equal("00163358636473", toIndices.Invoke(driver, new object[] { " 0AZ_\0\t" }));
    }

    [Fact]
    public void TheCupsPdfQueueTakesDrawnPagesAndAMissingPrinterIsOffLine()
    {
        // PrinterName is static, so this choice holds for every later read of IsOffLine, Provider
        // and PrintDpi, until it is set again.
        PrintComponent.PrinterName = "PDF";
        Assert.False(PrintComponent.IsOffLine);
        Assert.Null(PrintComponent.Provider);
        Assert.False(PrintComponent.CanUseScript("PDF"));
        Assert.True(PrintComponent.PrintDpi > 0);

        // A queue name that matches no printer must read as off-line and give no manufacturer
        // name.
        PrintComponent.PrinterName = "NoSuchQueue";
        Assert.True(PrintComponent.IsOffLine);
        Assert.Null(PrintComponent.ManufacterName);
    }

    // A label on the PDF queue whose text item shows the "code" column of a text file's rows
    // R01, R02 ...
    static DrawItemListTests.Canvas RowLabel(int rows)
    {
        string file = Path.GetTempFileName();
        // The header row names the column "code", and rows are padded to two digits. For example,
        // rows = 2 writes "code", "R01", "R02", and row 12 is "R12".
        File.WriteAllLines(file, new[] { "code" }.Concat(Enumerable.Range(1, rows).Select(row => "R" + row.ToString("00"))));
        var canvas = new DrawItemListTests.Canvas();
        canvas.LabelConfigInstance.PrinterName = "PDF";
        canvas.LabelConfigInstance.DataSourceConfigure = new DataSourceConfig { DataSourceType = DataSourceType.Text, File = file, SplitChar = ",", IsFirstRowIsColumn = true };
        // The item's text comes from the "code" column, so each printed page carries one row's
        // value.
        canvas.Items.Add(LabelItemFactory.Instance.CreateTextLabelWith(new Point(10, 10), new ValueTextEntity { TextType = ValueTextType.DataSource, DataSourceName = "code" }));
        return canvas;
    }

    [Fact]
    public void TemplatePrintWithoutTheDialogPrintsTheTemplateRows()
    {
        string file = Path.Combine(Path.GetTempPath(), "template-test.yncx");
        // The label goes through a saved file so that WorkSpace.Open loads it as a template.
        RowLabel(2).Save(file);
        using (var workSpace = new WorkSpace())
        {
            workSpace.Open(file);
            // The same template index and flag are passed here and to the print call below.
            workSpace.SetTemplateDataSource(1, false);
            string[] pages = ProgramTests.PrintedPages(() => workSpace.PrintWithTemplateDataSource(1, false));
            Assert.Equal(2, pages.Length);
            Assert.Contains("R01", pages[0]);
            Assert.Contains("R02", pages[1]);
        }
        File.Delete(file);
    }

    [Fact]
    public void PrintDialogRowsPrintOnlyTheRowsAskedForThatExist()
    {
        var canvas = RowLabel(12);
        // Clearing cbAll turns on the row range, and PerformClick on btnPrinter starts the print.
        // The dialog is answered as soon as it shows, so the test does not block.
        Func<int, int, string[]> range = (start, end) => ProgramTests.PrintedPages(() => Modal.Answer<frmPrint>(canvas.PrintPage, form =>
        {
            Modal.Get<CheckBox>(form, "cbAll").Checked = false;
            Modal.Get<NumericUpDown>(form, "numStart").Value = start;
            Modal.Get<NumericUpDown>(form, "numEnd").Value = end;
            Modal.Get<Button>(form, "btnPrinter").PerformClick();
        }));
        // The progress window closes once the last label is printed.
        Action progressCloses = () =>
        {
            // Waits at most 10 passes of 500 ms, 5 seconds in all, for every visible progress
            // window to close.
            for (int wait = 0; wait < 10 && Application.OpenForms.OfType<frmPrintInfo>().Any(form => form.Visible); wait++)
                ProgramTests.Pump(500);
            Assert.DoesNotContain(Application.OpenForms.OfType<frmPrintInfo>(), form => form.Visible);
        };
        // Rows 2 to 12 of 12 give 11 pages.
        Assert.Equal(11, range(2, 12).Length);
        progressCloses();

        // Asking for 11 to 15 of 12 rows prints only rows 11 and 12.
        string[] pages = range(11, 15);
        Assert.Equal(2, pages.Length);
        Assert.Contains("R12", pages[1]);
        // With ThrowMessage set, a start past the last row is expected to raise an exception. It
        // is reset in finally because the static flag would otherwise carry into later tests.
        SystemConfig.ThrowMessage = true;
        try
        {
            Assert.ThrowsAny<Exception>(() => range(13, 15));
        }
        finally
        {
            SystemConfig.ThrowMessage = false;
        }

        // CustomRows is read straight from the dialog, without showing it. DataSourceCount is the
        // row limit.
        var dialog = new frmPrint { DataSourceCount = 12 };
        Modal.Get<CheckBox>(dialog, "rbCustomRow").Checked = true;
        Modal.Get<TextBox>(dialog, "tbCustomRows").Text = "11-20";
        Assert.Equal(new[] { 11, 12 }, dialog.CustomRows);
        // The test expects a range beginning after row 12 to give just the last row, 12.
        Modal.Get<TextBox>(dialog, "tbCustomRows").Text = "13-20";
        Assert.Equal(new[] { 12 }, dialog.CustomRows);

        // A label with a 3-row table takes three rows, so 30 rows print on 10 labels.
        var tableLabel = RowLabel(30);
        tableLabel.Items.Add(new PrintTables.PrintTable(10, 40, 200, 60) { Rows = 3 });
        // The dialog is answered with its defaults, so all 30 rows print, 3 per label.
        Assert.Equal(10, ProgramTests.PrintedPages(() => Modal.Answer<frmPrint>(tableLabel.PrintPage, form => Modal.Get<Button>(form, "btnPrinter").PerformClick())).Length);
        progressCloses();
    }
}
