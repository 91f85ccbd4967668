/*
 * Drives a Designer subclass directly: mouse, key and drag input go through its protected
 * handlers, and what it paints is read back from its preview image. The item-list tests build 40
 * by 40 boxes and thick lines and select them by click, rubber band or select-all. They then check
 * order, position and counts after align, copy, paste, delete, undo and redo. Further tests bind
 * text items to a data table or a serial number, convert between user units, design units and
 * printer dots, and read and write the program's data files. Each new Canvas makes its own label
 * config the active one, so SystemConfig sees the last canvas built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Geometry;
using LabelFactories;
using TextObjects;
using VelveTo;
using VelveTo.Common.EventBroker;
using VelveTo.Controls;
using VelveTo.DataSource;
using VelveTo.DrawItems;
using ItemShapes;
using Xunit;

// The canvas's item list: the top item is drawn over the others and takes the click, the rubber
// band selects what it touches, copies are independent of their originals; align, paste at a
// point, undo/redo, and items added after a data source or on one serial.
public class DrawItemListTests
{
    /// <summary>
    /// Exposes the designer's protected input and paint handlers to the tests and counts refreshes;
    /// LabelFileTests builds its labels on this class as well.
    /// </summary>
    internal class Canvas : Designer
    {
        public Canvas()
        {
            // SystemConfig.ActiveLabelConfig is static, so constructing a canvas replaces the
            // active config with this one.
            SystemConfig.ActiveLabelConfig = LabelConfigInstance;
        }

        /// <summary>
        /// Counts every Refresh call so a test can tell that an edit asked for a repaint, as the
        /// AlignBottom check does.
        /// </summary>
        public int Refreshes;

        public override void Refresh()
        {
            Refreshes++;
            base.Refresh();
        }

        /// <summary>
        /// A click is a down and an up with the same arguments at one point; no move is sent
        /// between them.
        /// </summary>
        public void Press(int x, int y, MouseButtons button = MouseButtons.Left)
        {
            var e = new MouseEventArgs(button, 1, x, y, 0);
            OnMouseDown(e);
            OnMouseUp(e);
        }

        public void Key(Keys key)
        {
            OnKeyDown(new KeyEventArgs(key));
            OnKeyUp(new KeyEventArgs(key));
        }

        /// <summary>
        /// One move straight to the end point with a click count of 0, then the up there; dragging
        /// 100,100 to 160,140 draws a 60 by 40 rectangle.
        /// </summary>
        public void Drag(int x1, int y1, int x2, int y2)
        {
            OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
            OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
        }

        public Color Pixel(int x, int y)
        {
            // The bitmap from GetPreviewImage is disposed as soon as the single pixel is read.
            using (var bmp = (Bitmap)GetPreviewImage())
                return bmp.GetPixel(x, y);
        }
    }

    /// <summary>
    /// Width 6 keeps a line thick enough to show up in pixel checks.
    /// </summary>
    internal static DrawLine Line(int x1, int y1, int x2, int y2, Color color)
    {
        return new DrawLine(new PointF(x1, y1), new PointF(x2, y2)) { LineWidth = 6, LineColor = color };
    }

    /// <summary>
    /// A box at (10,10) covers 10 to 50 and one at (30,30) covers 30 to 70.
    /// </summary>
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
        // (40,40) lies in both boxes; blue was added last, so it is on top and also gets the
        // press.
        Assert.Equal(Color.Blue.ToArgb(), canvas.Pixel(40, 40).ToArgb());
        canvas.Press(40, 40);
        Assert.Same(blue, canvas.Items.NowSelectedItem);

        // SetToBack moves the selected blue box below red, so the shared pixel turns red and the
        // click now picks red alone.
        canvas.SetToBack();
        Assert.Equal(Color.Red.ToArgb(), canvas.Pixel(40, 40).ToArgb());
        canvas.Press(40, 40);
        Assert.Equal(new DrawItemBase[] { red }, canvas.Items.SelectedItems);

        // (60,60) is inside blue only, since red ends at 50, so this selects blue before
        // SetToFront raises it.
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
        // (5,70) is on no item, so the selector tool starts a rubber band instead of picking an
        // item.
        var press = new MouseEventArgs(MouseButtons.Left, 1, 5, 70, 0);
        var tool = new ToolSelector();
        tool.OnMouseDown(canvas, new ToolBoxEventArgs(press));
        // The band is set directly between down and up: x 55 to 105, y 5 to 105 touches b (60 to
        // 100) and c, but not a, which ends at x 50.
        canvas.SelectionRectangle = new Rectangle(55, 5, 50, 100);
        tool.OnMouseUp(canvas, new ToolBoxEventArgs(press));
        Assert.Equal(new DrawItemBase[] { c, b }, canvas.Items.SelectedItems);
        Assert.Same(c, canvas.Items.NowSelectedItem);

        canvas.Delete();
        Assert.Equal(new DrawItemBase[] { a }, canvas.Items);
    }

    [Fact]
    public void AnArrowKeyMovesTheSelectionOnceAfterTheHostsDesignerLoaded()
    {
        // Disposed at the end, so its subscriptions go with it.
        using (var canvas = new Canvas())
        {
            // A handle is created and DesignerLoaded is called as a host would; one Left press
            // then moves the box from X 30 to 28, a single step of 2 and not two.
            canvas.CreateControl();
            canvas.DesignerLoaded();
            RotatedRoundRectangle box = Box(30, 30, Color.Red);
            canvas.Items.Add(box);
            canvas.Press(40, 40);
            canvas.Key(Keys.Left);
            Assert.Equal(28, box.ItemRectangle.X);
        }
    }

    [Fact]
    public void PastedItemsAreCopiesOfWhatWasCopied()
    {
        var canvas = new Canvas();
        DrawLine line = Line(10, 20, 90, 20, Color.Black);
        canvas.Items.Add(line);
        // With nothing moved, the paste goes to index 0 on the original's start point (10,20).
        canvas.Copy();
        canvas.Paste();
        var first = (DrawLine)canvas.Items[0];
        Assert.NotSame(line, first);
        Assert.Equal(line.StartPoint, first.StartPoint);

        // Moving the paste by 5 and the original by 1 leaves the original at (11,21); the next
        // paste still lands at (20,30), 10 on from the copied (10,20).
        first.Move(5, 5);
        line.Move(1, 1);
        Assert.Equal(new PointF(11, 21), line.StartPoint);
        canvas.Paste();
        // The second paste is cascaded by 10 from the copy, not from the moved items.
        Assert.Equal(new PointF(20, 30), ((DrawLine)canvas.Items[0]).StartPoint);
    }

    [Fact]
    public void AlignPlacesTheOthersAgainstThePrimaryAfterSelectAllOrTheRubberBand()
    {
        var canvas = new Canvas();
        RotatedRoundRectangle wide = new RotatedRoundRectangle(10, 10, 80, 20), box = Box(150, 60, Color.Red);
        canvas.Items.Add(wide);
        canvas.Items.Add(box);
        // A press at (250,150) hits empty space, clearing any selection before SelectedAll.
        canvas.Press(250, 150);
        canvas.SelectedAll();
        // The box, added last, stays put: its centre is 150 + 20 = 170, so the 80-wide item's X
        // becomes 170 - 40 = 130.
        canvas.AlignHCenter();
        // Items take their new place in ItemRectangle; X and the others follow when they are drawn.
        Assert.Equal(130, wide.ItemRectangle.X);

        canvas.Items.SelectInRectangle(new Rectangle(0, 0, 300, 200));
        int refreshes = canvas.Refreshes;
        // The box's bottom is 60 + 40 = 100, so the wide item's bottom moves to 100, and the
        // refresh count must grow.
        canvas.AlignBottom();
        Assert.Equal(100, wide.ItemRectangle.Bottom);
        Assert.True(canvas.Refreshes > refreshes);
    }

    [Fact]
    public void PasteAtTheMenuPointKeepsTheCopiedItemsApart()
    {
        // The right press also loads the canvas, which subscribes it to the program's topics;
        // disposing it ends that subscription.
        using (var canvas = new Canvas())
        {
            canvas.Items.Add(Box(10, 10, Color.Red));
            canvas.Items.Add(Box(60, 30, Color.Blue));
            canvas.SelectedAll();
            canvas.Copy();
            // The right press records (100,50) as the point where Paste(canvas) places the copy.
            canvas.Press(100, 50, MouseButtons.Right);
            canvas.Paste(canvas);
            // The item added last, at (60,30), lands on the point; the other moves by the same
            // (40,20), from (10,10) to (50,30).
            Assert.Equal(new PointF(100, 50), canvas.Items[1].ItemRectangle.Location);
            Assert.Equal(new PointF(50, 30), canvas.Items[0].ItemRectangle.Location);

            // A line keeps its offset too, also when it is the first item copied.
            canvas.Items.Clear();
            canvas.Items.Add(Line(20, 50, 80, 50, Color.Black));
            canvas.Items.Add(Box(30, 10, Color.Red));
            canvas.SelectedAll();
            canvas.Copy();
            // The box added last lands on (100,50), an offset of (70,40), and the line's start
            // moves by the same amount from (20,50) to (90,90).
            canvas.Paste(canvas);
            DrawLine line = canvas.Items.Find(item => item is DrawLine) as DrawLine;
            Assert.Equal(new PointF(90, 90), line.StartPoint);
            Assert.Equal(new PointF(100, 50), canvas.Items.Find(item => !(item is DrawLine)).ItemRectangle.Location);
            canvas.Items.Clear();
            canvas.Items.Add(Box(30, 10, Color.Red));
            canvas.Items.Add(Line(20, 50, 80, 50, Color.Black));
            canvas.SelectedAll();
            canvas.Copy();
            // Now the line is added last, so its start lands on (100,50), an offset of (80,0), and
            // the box goes from (30,10) to (110,10).
            canvas.Paste(canvas);
            Assert.Equal(new PointF(100, 50), (canvas.Items.Find(item => item is DrawLine) as DrawLine).StartPoint);
            Assert.Equal(new PointF(110, 10), canvas.Items.Find(item => !(item is DrawLine)).ItemRectangle.Location);
        }
    }

    [Fact]
    public void UndoStepsBackOneEditAndRedoReturnsToTheLatest()
    {
        var canvas = new Canvas();
        canvas.Items.Add(Box(10, 10, Color.Red));
        canvas.Items.Add(Box(60, 30, Color.Blue));
        canvas.SelectedAll();
        canvas.AlignLeft();
        canvas.Copy();
        canvas.Paste();
        canvas.Delete();
        // The paste makes 4 items and Delete leaves 3; undo gives 4, a second undo returns to the
        // 2 before the paste, and two redos go back through 4 to 3.
        canvas.Undo();
        Assert.Equal(4, canvas.Items.Count);
        canvas.Undo();
        Assert.Equal(2, canvas.Items.Count);
        canvas.Redo();
        canvas.Redo();
        Assert.Equal(3, canvas.Items.Count);
    }

    [Fact]
    public void UndoReturnsToTheOpenedLabelAndTheDrawnSize()
    {
        var saved = new Canvas();
        saved.Items.Add(Box(10, 10, Color.Red));
        saved.Items.Add(Box(60, 30, Color.Blue));
        string file = Path.Combine(Path.GetTempPath(), "undo-test.yncx");
        saved.Save(file);
        var canvas = new Canvas();
        // The same file is opened on a plain canvas and in a WorkSpace tab; it is deleted once
        // both have read it.
        canvas.Open(file);
        using (var workSpace = new WorkSpace())
        {
            workSpace.Open(file);
            File.Delete(file);
            // The ActiveX control opens a label on its canvas, the designer window in its tab.
            // Undo stops at the label as opened, with the Undo button off.
            foreach (Designer opened in new Designer[] { canvas, workSpace.ActiveDesigner })
            {
                // Undo right after opening changes nothing and leaves the label unmarked.
                opened.Undo();
                Assert.Equal(2, opened.Items.Count);
                Assert.False(opened.ChangeFlage);
                opened.SelectedAll();
                opened.AlignLeft();
                // Undoing the align puts X back to 60 and 10 in list order.
                opened.Undo();
                Assert.Equal(new[] { 60f, 10f }, opened.Items.ConvertAll(item => item.ItemRectangle.X));
            }
            Assert.False(Modal.Get<ToolStripButton>(workSpace, "undoButton").Enabled);
        }

        // A new canvas undoes a drawn rectangle to the empty label, and redo returns its drawn size.
        var drawn = new Canvas { SnapScale = false };
        // With snapping off, the drag coordinates are used as given; the rectangle tool is picked
        // through the toolbox selection handler.
        drawn.OnSelectedDrawToolChanged(null, new EventArgs<DrawToolBoxItemBase>(new ToolRectangle()));
        drawn.Drag(100, 100, 160, 140);
        // Two undos are needed before the label is empty.
        drawn.Undo();
        drawn.Undo();
        Assert.Empty(drawn.Items);
        drawn.Redo();
        Assert.Equal(new SizeF(60, 40), drawn.Items[0].ItemRectangle.Size);
    }

    [Fact]
    public void AnItemAddedAfterTheDataSourceShowsThePickedRow()
    {
        var canvas = new Canvas();
        var table = new DataTable();
        table.Columns.Add("name");
        table.Rows.Add("first");
        table.Rows.Add("second");
        // The source is set before any item exists, so the items below join a list that already
        // has it.
        canvas.Items.DataSource = table;
        // A table whose columns name fields the source lacks still paints.
        var printTable = new PrintTables.PrintTable(0, 0, 200, 100);
        canvas.Items.Add(printTable);
        using (var bitmap = new Bitmap(300, 200))
        using (var g = Graphics.FromImage(bitmap))
            printTable.Draw(g);
        TextElement text = LabelItemFactory.Instance.CreateTextLabelWith(Point.Empty, new ValueTextEntity { TextType = ValueTextType.DataSource, DataSourceName = "name" });
        canvas.Items.Add(text);
        // Row index 1 is zero-based, so the text bound to "name" shows the second row.
        canvas.ChangeRowIndex(null, new EventArgs<int>(1));
        Assert.Equal("second", text.Text);
    }

    [Fact]
    public void TwoItemsOnOneSerialPrintOneNumberOnEachLabel()
    {
        var canvas = new Canvas();
        // The serial writes "LT" and the value padded to 5 digits, so NowValue 12 prints LT00012.
        canvas.LabelConfigInstance.SerialNos.Add("lot", new SerialNoEntity { Name = "lot", StartText = "LT", NumericLength = 5, NowValue = 12, EndValue = 13 });
        for (int i = 0; i < 2; i++)
            canvas.Items.Add(LabelItemFactory.Instance.CreateTextLabelWith(Point.Empty, new ValueTextEntity { TextType = ValueTextType.SerialNo, SerialNoName = "lot" }));
        // In printer mode each RowIndex is one label, so both items show LT00012 on row 0 and
        // LT00013 on row 1 instead of taking one number each.
        canvas.Items.IsDrawByPrinter = true;
        for (int row = 0; row < 2; row++)
        {
            canvas.Items.RowIndex = row;
            string number = "LT0001" + (2 + row);
            Assert.Equal(new[] { number, number }, canvas.Items.ConvertAll(item => ((TextElement)item).Text));
        }
    }
}

// Design units are hundredths of an inch; users enter mm, cm or inches as the system unit says.
public class UnitConverterTests
{
    [Fact]
    public void SystemUnitValuesRoundTripThroughDesignUnits()
    {
        // SystemUnitType is static, so it is put back in finally even when an assert fails.
        UnitType saved = SystemConfig.SystemUnitType;
        try
        {
            // Each pair is a unit and one inch in it; one inch is 100 design units in every unit.
            foreach (var (unit, inch) in new[] { (UnitType.MM, 25.4f), (UnitType.CM, 2.54f), (UnitType.Inch, 1f) })
            {
                SystemConfig.SystemUnitType = unit;
                Assert.Equal(100f, UnitConverter.ConvertToUnits(inch), 3);
                Assert.Equal(100f, UnitConverter.Convert(inch, 2, unit), 3);
                // Normalize turns design units back into the system unit, so 7.5 comes back as 7.5
                // to 4 places.
                Assert.Equal(7.5f, UnitConverter.Normalize(UnitConverter.ConvertToUnits(7.5f)), 4);
                // NormalizeRound of 100 design units gives one inch in the system unit: 25.4, 2.54
                // or 1.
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
        // 25.4 mm is one inch, giving 100 at 100 per inch; 50.8 mm is two inches, giving 406 at
        // 203.
        Assert.Equal(100f, UnitConverter.MmToPixel(25.4f, 2, 100));
        Assert.Equal(406f, UnitConverter.MmToPixel(50.8f, 0, 203));
        // 400 and 600 design units are 4 and 6 inches, returned as 101.6 and 152.4 mm.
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
        // The folder is removed first so the test shows that setting File creates it.
        string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
        // With AbsolutePath set, only the file name is kept, placed in the Data folder beside the
        // program; the expected path uses the Windows separator.
        var config = new DataSourceConfig { File = @"C:\old\labels.txt", AbsolutePath = true };
        Assert.Equal(folder + @"\labels.txt", config.File);
        Assert.True(Directory.Exists(folder));
    }

    [Fact]
    public void SavedProgramDictionaryIsReadBackAndAMissingFileGivesAnEmptyOne()
    {
        string file = SystemConfig.AppBaseFolder + @"\DataBaseConfig.xml";
        // A name need not be an XML name, and a value may hold markup characters.
        try
        {
            // WriteReportFile writes the dictionary to DataBaseConfig.xml; setting ProgramDic to
            // null makes the next read load it from that file again.
            DesignerIO.DesignFileIO.WriteReportFile(new Dictionary<string, string> { { "OPERATOR", "Alice" }, { "LINE NO", "<3 & 4>" } });
            SystemConfig.ProgramDic = null;
            Assert.Equal("Alice", SystemConfig.ProgramDic["OPERATOR"]);
            Assert.Equal("<3 & 4>", SystemConfig.ProgramDic["LINE NO"]);
            // Deleting every entry in the dictionary dialog empties the file as well.
            Modal.Answer<VelveTo.Forms.frmProDic>(() => new VelveTo.Forms.frmProDic().ShowDialog(), form =>
            {
                var grid = Modal.Get<DataGridView>(form, "lvProgDic");
                // Rows are removed one at a time until the grid is empty, then OK is clicked.
                while (grid.Rows.Count > 0)
                    grid.Rows.RemoveAt(0);
                Modal.Get<Button>(form, "btnOK").PerformClick();
            });
            SystemConfig.ProgramDic = null;
            Assert.Empty(SystemConfig.ProgramDic);
        }
        finally
        {
            File.Delete(file);
        }
        // The file is gone now, so a reload finds nothing and gives an empty dictionary rather
        // than null.
        SystemConfig.ProgramDic = null;
        Assert.Empty(SystemConfig.ProgramDic);
    }
}
