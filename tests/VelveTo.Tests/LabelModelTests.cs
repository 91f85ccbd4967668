using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Geometry;
using VelveTo;
using VelveTo.Controls;
using VelveTo.DataSource;
using VelveTo.DrawItems;
using ItemShapes;
using Xunit;

// The canvas's item list: the top item is drawn over the others and takes the click, the rubber
// band selects what it touches, copies are independent of their originals.
public class DrawItemListTests
{
    internal class Canvas : Designer
    {
        public Canvas()
        {
            SystemConfig.ActiveLabelConfig = LabelConfigInstance;
        }

        public void Press(int x, int y)
        {
            var e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            OnMouseDown(e);
            OnMouseUp(e);
        }

        public Color Pixel(int x, int y)
        {
            using (var bmp = (Bitmap)GetPreviewImage())
                return bmp.GetPixel(x, y);
        }
    }

    internal static DrawLine Line(int x1, int y1, int x2, int y2, Color color)
    {
        return new DrawLine(new PointF(x1, y1), new PointF(x2, y2)) { LineWidth = 6, LineColor = color };
    }

    static RotatedRoundRectangle Box(int x, int y, Color color)
    {
        return new RotatedRoundRectangle(x, y, 40, 40) { FillColor = color };
    }

    [Fact]
    public void TheTopItemIsDrawnOverTheOthersAndTakesTheClick()
    {
        var canvas = new Canvas();
        RotatedRoundRectangle red = Box(10, 10, Color.Red), blue = Box(30, 30, Color.Blue);
        canvas.Items.Add(red);
        canvas.Items.Add(blue);
        Assert.Equal(Color.Blue.ToArgb(), canvas.Pixel(40, 40).ToArgb());
        canvas.Press(40, 40);
        Assert.Same(blue, canvas.Items.NowSelectedItem);

        canvas.SetToBack();
        Assert.Equal(Color.Red.ToArgb(), canvas.Pixel(40, 40).ToArgb());
        canvas.Press(40, 40);
        Assert.Equal(new DrawItemBase[] { red }, canvas.Items.SelectedItems);

        canvas.Press(60, 60);
        canvas.SetToFront();
        Assert.Equal(Color.Blue.ToArgb(), canvas.Pixel(40, 40).ToArgb());
    }

    [Fact]
    public void TheRubberBandSelectsWhatItTouchesAndDeleteRemovesThose()
    {
        var canvas = new Canvas();
        RotatedRoundRectangle a = Box(10, 10, Color.Red), b = Box(60, 10, Color.Red), c = Box(60, 60, Color.Red);
        canvas.Items.Add(a);
        canvas.Items.Add(b);
        canvas.Items.Add(c);
        var press = new MouseEventArgs(MouseButtons.Left, 1, 5, 70, 0);
        var tool = new ToolSelector();
        tool.OnMouseDown(canvas, new ToolBoxEventArgs(press));
        canvas.SelectionRectangle = new Rectangle(55, 5, 50, 100);
        tool.OnMouseUp(canvas, new ToolBoxEventArgs(press));
        Assert.Equal(new DrawItemBase[] { c, b }, canvas.Items.SelectedItems);
        Assert.Same(c, canvas.Items.NowSelectedItem);

        canvas.Delete();
        Assert.Equal(new DrawItemBase[] { a }, canvas.Items);
    }

    [Fact]
    public void PastedItemsAreCopiesOfWhatWasCopied()
    {
        var canvas = new Canvas();
        DrawLine line = Line(10, 20, 90, 20, Color.Black);
        canvas.Items.Add(line);
        canvas.Copy();
        canvas.Paste();
        var first = (DrawLine)canvas.Items[0];
        Assert.NotSame(line, first);
        Assert.Equal(line.StartPoint, first.StartPoint);

        first.Move(5, 5);
        line.Move(1, 1);
        Assert.Equal(new PointF(11, 21), line.StartPoint);
        canvas.Paste();
        // The second paste is cascaded by 10 from the copy, not from the moved items.
        Assert.Equal(new PointF(20, 30), ((DrawLine)canvas.Items[0]).StartPoint);
    }
}

// Design units are hundredths of an inch; users enter mm, cm or inches as the system unit says.
public class UnitConverterTests
{
    [Fact]
    public void SystemUnitValuesRoundTripThroughDesignUnits()
    {
        UnitType saved = SystemConfig.SystemUnitType;
        try
        {
            foreach (var (unit, inch) in new[] { (UnitType.MM, 25.4f), (UnitType.CM, 2.54f), (UnitType.Inch, 1f) })
            {
                SystemConfig.SystemUnitType = unit;
                Assert.Equal(100f, UnitConverter.ConvertToUnits(inch), 3);
                Assert.Equal(100f, UnitConverter.Convert(inch, 2, unit), 3);
                Assert.Equal(7.5f, UnitConverter.Normalize(UnitConverter.ConvertToUnits(7.5f)), 4);
                Assert.Equal(inch, UnitConverter.NormalizeRound(100f, 2), 2);
            }
        }
        finally
        {
            SystemConfig.SystemUnitType = saved;
        }
    }

    [Fact]
    public void MillimetresGiveDesignUnitsOrPrinterDots()
    {
        Assert.Equal(100f, UnitConverter.MmToPixel(25.4f, 2, 100));
        Assert.Equal(406f, UnitConverter.MmToPixel(50.8f, 0, 203));
        SizeF paper = UnitConverter.ChangeWidthHeight(new SizeF(400, 600));
        Assert.Equal(101.6f, paper.Width, 3);
        Assert.Equal(152.4f, paper.Height, 3);
    }
}

public class SystemConfigTests
{
    [Fact]
    public void DataFilesAreKeptInTheDataFolderBesideTheProgram()
    {
        string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
        var config = new DataSourceConfig { File = @"C:\old\labels.txt", AbsolutePath = true };
        Assert.Equal(folder + @"\labels.txt", config.File);
        Assert.True(Directory.Exists(folder));
    }

    [Fact]
    public void SavedProgramDictionaryIsReadBackAndAMissingFileGivesAnEmptyOne()
    {
        string file = SystemConfig.AppBaseFolder + @"\DataBaseConfig.xml";
        DesignerIO.DesignFileIO.WriteReportFile(new Dictionary<string, string> { { "OPERATOR", "Alice" }, { "LINE", "Line3" } });
        SystemConfig.ProgramDic = null;
        Assert.Equal("Alice", SystemConfig.ProgramDic["OPERATOR"]);
        Assert.Equal("Line3", SystemConfig.ProgramDic["LINE"]);
        File.Delete(file);
        SystemConfig.ProgramDic = null;
        Assert.Empty(SystemConfig.ProgramDic);
    }
}
