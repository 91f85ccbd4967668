using System.Drawing;
using System.Windows.Forms;
using VelveTo;
using VelveTo.Controls;
using Xunit;

// The rulers beside the canvas and the page preview of the label settings, painted into bitmaps.
public class RulerPreviewTests
{
    class PaintedRuler : Ruler
    {
        public Bitmap Paint()
        {
            var bmp = new Bitmap(Width, Height);
            using (var g = Graphics.FromImage(bmp))
                OnPaint(new PaintEventArgs(g, ClientRectangle));
            return bmp;
        }
    }

    class PaintedPreview : LabelPreView
    {
        public Bitmap Paint()
        {
            var bmp = new Bitmap(Width, Height);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                OnPaint(new PaintEventArgs(g, ClientRectangle));
            }
            return bmp;
        }
    }

    static PaintedRuler Ruler(UnitType unit, float zoom, int start) => new PaintedRuler
    {
        Size = new Size(400, 32), RulerOrientation = Orientation.Horizontal, RulerUnitType = unit, Zoom = zoom,
        StartValue = start, ScaleHeight = 18, BackColor = Color.White, ForeColor = Color.Black,
        RulerTextFont = new Font(FontFamily.GenericSansSerif, 7f),
    };

    static bool Dark(Color c) => c.GetBrightness() < 0.5f;

    // A minor tick is a millimetre (a tenth of an inch) at 100 design units an inch, times the zoom.
    [Theory]
    [InlineData(UnitType.Inch, 1f, 0, 10f)]
    [InlineData(UnitType.MM, 2.54f, 7, 10f)]
    public void TicksStartAtTheZeroMarkAndFollowTheUnitAndZoom(UnitType unit, float zoom, int start, float step)
    {
        using (Bitmap bmp = Ruler(unit, zoom, start).Paint())
        {
            for (int i = 0; i < 12; i++)
            {
                int x = (int)(start + i * step);
                // Every tick reaches the base line; only every tenth is long.
                Assert.True(Dark(bmp.GetPixel(x, 29)), "tick " + i);
                Assert.Equal(i % 10 == 0, Dark(bmp.GetPixel(x, 16)));
                Assert.False(Dark(bmp.GetPixel(x + (int)(step / 2), 29)), "between ticks " + i);
            }
        }
    }

    // Millimetre rulers count millimetres at every tenth tick; centimetre and inch rulers count
    // their own unit.
    [Theory]
    [InlineData(UnitType.MM, 2.54f, "10 20 30")]
    [InlineData(UnitType.CM, 2.54f, "1 2 3")]
    [InlineData(UnitType.Inch, 1f, "1 2 3")]
    public void NumbersCountTheRulersUnit(UnitType unit, float zoom, string numbers)
    {
        PaintedRuler ruler = Ruler(unit, zoom, 5);
        float step = ruler.ScalePercent * ruler.Zoom;
        using (Bitmap painted = ruler.Paint())
        using (var expected = new Bitmap(400, 32))
        {
            using (var g = Graphics.FromImage(expected))
            {
                g.Clear(Color.White);
                string[] texts = numbers.Split(' ');
                for (int n = 0; n < texts.Length; n++)
                    g.DrawString(texts[n], ruler.RulerTextFont, Brushes.Black, 5 + (n + 1) * 10 * step + 1, 0);
            }
            // Above the longest ticks only the numbers are drawn.
            for (int y = 0; y < 32 - 18; y++)
                for (int x = 0; x < 400; x++)
                    Assert.Equal(expected.GetPixel(x, y).ToArgb(), painted.GetPixel(x, y).ToArgb());
        }
    }

    // A 200 x 100 page drawn at scale 1 in a 220 x 220 preview: its corner is at (10, 60).
    static PaintedPreview Preview(FocusPosition focus)
    {
        var config = new LabelConfig
        {
            PageSize = new UnitTypeEntity<SizeF>(new SizeF(200, 100), SizeF.Empty),
            LabelSize = new UnitTypeEntity<SizeF>(new SizeF(50, 30), SizeF.Empty),
            LabelRows = 2, LabelColumns = 3, LabelStyle = ShapeStyle.Rectangle,
            LeftMargin = new UnitTypeEntity<float>(10, 0), TopMargin = new UnitTypeEntity<float>(15, 0),
            RightMargin = new UnitTypeEntity<float>(16, 0), BottomMargin = new UnitTypeEntity<float>(9, 0),
            VerticalSpace = new UnitTypeEntity<float>(12, 0), HorizontalSpace = new UnitTypeEntity<float>(8, 0),
        };
        return new PaintedPreview { Size = new Size(220, 220), LabelConfigInstance = config, FocusPosition = focus };
    }

    [Fact]
    public void PreviewDrawsRowsAndColumnsOfLabelsBetweenMarginsAndGaps()
    {
        using (Bitmap bmp = Preview(FocusPosition.N).Paint())
        {
            for (int row = 0; row < 2; row++)
                for (int column = 0; column < 3; column++)
                {
                    // Columns are 50 + 12 apart, rows 30 + 8.
                    int left = 10 + 10 + column * 62, top = 60 + 15 + row * 38;
                    Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(left, top + 15).ToArgb());
                    Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(left + 50, top + 15).ToArgb());
                    Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(left + 25, top + 30).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(left + 25, top + 15).ToArgb());
                }
            // Nothing beyond the third column or below the second row.
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(20 + 3 * 62 + 1, 75 + 15).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(20 + 25, 75 + 2 * 38 + 1).ToArgb());
        }
    }

    static bool Red(Color c) => c.R > 200 && c.G < 100 && c.B < 100;

    // A point on each mark: the gap between the first two columns (near its right end), between
    // the first two rows, the left and bottom margins beside the first label, the page height.
    [Theory]
    [InlineData(FocusPosition.V, 20 + 50 + 10, 75 + 15)]
    [InlineData(FocusPosition.H, 20 + 25, 75 + 30 + 4)]
    [InlineData(FocusPosition.L, 15, 75 + 15)]
    [InlineData(FocusPosition.B, 20 + 25, 160 - 4)]
    [InlineData(FocusPosition.PH, 10, 110)]
    public void PreviewMarksTheFocusedDimensionInRed(FocusPosition focus, int x, int y)
    {
        using (Bitmap unmarked = Preview(FocusPosition.N).Paint())
        using (Bitmap marked = Preview(focus).Paint())
        {
            Assert.False(Red(unmarked.GetPixel(x, y)));
            Assert.True(Red(marked.GetPixel(x, y)));
        }
    }

    [Fact]
    public void PreviewShowsTheMessageInsteadOfThePageOnError()
    {
        PaintedPreview preview = Preview(FocusPosition.N);
        preview.IsError = true;
        preview.Message = "Label too wide";
        using (Bitmap bmp = preview.Paint())
        {
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(20, 90).ToArgb());
            bool red = false;
            for (int x = 0; x < 100; x++)
                for (int y = 0; y < 20; y++)
                    red |= Red(bmp.GetPixel(x, y));
            Assert.True(red);
        }
    }
}
