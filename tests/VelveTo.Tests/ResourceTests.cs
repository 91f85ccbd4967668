using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using AppSettings;
using ResourceHelpers;
using VelveTo;
using VelveTo.Controls;
using Xunit;

// The settings and language document, the placeholder art and the manifest files shipped in the
// VelveTo assembly, read through the code that uses them.
public class ResourceTests
{
    [Fact]
    public void SettingsComeFromTheDefaultFileWrittenBesideTheProgram()
    {
        SettingsManager settings = SettingsManager.SettingsInstance;
        Assert.Equal("zh-CN", settings.Language);
        Assert.Equal(UnitType.MM, settings.SystemUnitType);

        // A written setting lands in the file beside the program and is read back.
        settings.SetValue("dpi_PrintCountUserKeyIn", "3");
        var saved = new XmlDocument();
        saved.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "systemconfig.inii"));
        Assert.Equal("3", saved.SelectSingleNode(Resources2.StringTable.GetString(3474) + "dpi_PrintCountUserKeyIn").InnerText);
        Assert.Equal("3", settings.GetValue("dpi_PrintCountUserKeyIn"));
        settings.SetValue("dpi_PrintCountUserKeyIn", "1");
    }

    [Fact]
    public void ToolboxItemTakesItsIconAndLabelFromTheAssembly()
    {
        var item = new DrawToolBoxItemAttribute("Text.png");
        Assert.Equal(new Size(16, 16), item.IconImage.Size);
        // The label comes from the shipped language section, keyed by the encoded English text.
        Assert.Equal("Text", item.Description);
    }

    [Fact]
    public void ToolCursorLoadsFromTheAssembly()
    {
        Cursor cursor = ResourceLoader.GetCursor("VelveTo.Cursors.Line.cur");
        Assert.Equal(new Size(32, 32), cursor.Size);
    }

    [Fact]
    public void GridPaintsItsColumnHeaderFromTheHeaderImage()
    {
        using (var form = new Form())
        using (var grid = new SmartGrid { Dock = DockStyle.Fill })
        {
            grid.Columns.Add("c", "c");
            form.Controls.Add(grid);
            form.Show();
            using (var bmp = new Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, grid.Size));
                // Left cap of the first column header, just after the row-header column.
                Assert.Equal(Color.FromArgb(240, 240, 240).ToArgb(), bmp.GetPixel(grid.RowHeadersWidth + 3, 3).ToArgb());
            }
        }
    }
}
