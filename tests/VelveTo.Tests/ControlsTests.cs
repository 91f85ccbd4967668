/*
 * Drives the numeric text box and the ribbon tab control through their protected key-press and
 * paint hooks, using small subclasses. The ribbon tests read the tab control's private button
 * rectangles by reflection to aim clicks at tabs, close glyphs and scroll arrows. Each test builds
 * its own control, so no state passes between tests.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VelveTo.Controls;
using Xunit;

public class NumbericTextBoxTests
{
    class Box : NumbericTextBox
    {
        /// <summary>
        /// Returns true when the box lets the character through, that is, when OnKeyPress leaves
        /// Handled false; a refused key is one the box marks handled.
        /// </summary>
        public bool Type(char c)
        {
            var e = new KeyPressEventArgs(c);
            OnKeyPress(e);
            return !e.Handled;
        }
    }

    [Fact]
    public void DigitsOnlyUnlessOneDotIsAllowed()
    {
        var box = new Box();
        Assert.True(box.Type('7'));
        // Without CanInputDot a dot is refused like a letter, while backspace still passes so
        // digits can be deleted.
        Assert.False(box.Type('.'));
        Assert.False(box.Type('a'));
        Assert.True(box.Type('\b'));
        box.CanInputDot = true;
        Assert.True(box.Type('.'));
        // With a dot already in the text a second one is refused; once the whole text is selected,
        // the typed dot would replace it, so it is accepted again.
        box.Text = "1.5";
        Assert.False(box.Type('.'));
        box.SelectAll();
        Assert.True(box.Type('.'));
    }

    [Fact]
    public void NumericLengthCapsTheDigits()
    {
        // Two digits already fill NumericLength 2, so a third typed at the end is refused; with
        // one digit selected, the new digit replaces it and the count stays at 2.
        var box = new Box { NumericLength = 2, Text = "12" };
        box.SelectionStart = 2;
        Assert.False(box.Type('3'));
        box.Select(0, 1);
        Assert.True(box.Type('3'));
    }
}

public class RibbonTabTests
{
    class PaintedTabs : RibbonTabControl
    {
        public void PaintTo(Graphics g) => OnPaint(new PaintEventArgs(g, ClientRectangle));
    }

    static PaintedTabs Tabs(int width, params string[] names)
    {
        var tabs = new PaintedTabs { Size = new Size(width, 200), CanCloseTab = true };
        foreach (string name in names)
            tabs.Controls.Add(new RibbonTabPage { Name = name, Text = name + " page" });
        return tabs;
    }

    static Rectangle Rect(RibbonTabControl tabs, string key)
    {
        // The rectangles live in the private field ribbonTabRectManage; GetRect gives
        // Rectangle.Empty for a key with no shown tab, which the other tests use to tell whether a
        // tab is visible.
        var buttons = (TabButtonManager)typeof(RibbonTabControl)
            .GetField("ribbonTabRectManage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tabs);
        return buttons.GetRect(key);
    }

    /// <summary>
    /// A point 4 pixels in from the tab's left edge at half height, far from the close glyph, which
    /// the close test hits 10 pixels in from the right edge.
    /// </summary>
    static Point Center(Rectangle r) => new Point(r.X + 4, r.Y + r.Height / 2);

    [Fact]
    public void ClickOnATabSelectsItsPageAndAMissDoesNothing()
    {
        var tabs = Tabs(600, "a", "b");
        tabs.ClickTabAt(Center(Rect(tabs, "b")));
        Assert.Equal("b", tabs.SelectedRibbonTabPage.Name);
        // Point (550, 10) lies past both tabs of a 600-wide control, so the click hits nothing and
        // b stays selected.
        tabs.ClickTabAt(new Point(550, 10));
        Assert.Equal("b", tabs.SelectedRibbonTabPage.Name);
        Assert.Equal(Rectangle.Empty, Rect(tabs, "nope"));
    }

    [Fact]
    public void ClickOnTheCloseGlyphClosesTheTabUnlessCancelled()
    {
        var tabs = Tabs(600, "a", "b");
        string closing = null;
        bool cancel = true;
        // The handler records which tab is closing and sets CancelClose from cancel, so the first
        // click is cancelled with both pages left and the second click closes b.
        tabs.OnRibbonTabClose += (s, e) => { closing = e.RibbonTabName; e.CancelClose = cancel; };
        Rectangle b = Rect(tabs, "b");
        var glyph = new Point(b.Right - 10, b.Height / 2);
        tabs.ClickTabAt(glyph);
        Assert.Equal("b", closing);
        Assert.Equal(2, tabs.Controls.Count);
        cancel = false;
        tabs.ClickTabAt(glyph);
        Assert.Equal("a", ((Control)Assert.Single(tabs.Controls)).Name);
    }

    [Fact]
    public void MoveArrowsScrollTheTabs()
    {
        // Six tabs in 260 pixels need scrolling: the arrow 9 pixels from the right edge moves the
        // tabs on so p0 scrolls out, and the one 23 pixels in brings it back.
        var tabs = Tabs(260, "p0", "p1", "p2", "p3", "p4", "p5");
        Assert.NotEqual(Rectangle.Empty, Rect(tabs, "p0"));
        tabs.ClickTabAt(new Point(tabs.Width - 9, 10));
        Assert.Equal(Rectangle.Empty, Rect(tabs, "p0"));
        tabs.ClickTabAt(new Point(tabs.Width - 23, 10));
        Assert.NotEqual(Rectangle.Empty, Rect(tabs, "p0"));
    }

    [Fact]
    public void TheSelectedTabIsPaintedInTheEndColor()
    {
        var tabs = Tabs(300, "a", "b");
        Rectangle a = Rect(tabs, "a");
        using (var bmp = new Bitmap(300, 200))
        using (var g = Graphics.FromImage(bmp))
        {
            tabs.PaintTo(g);
            // A pixel 3 in from the left and 4 above the bottom of the selected first tab must be
            // exactly TabButtonEndColor, so the fill ends in that colour at the tab's bottom.
            Assert.Equal(tabs.TabButtonEndColor.ToArgb(), bmp.GetPixel(a.X + 3, a.Bottom - 4).ToArgb());
        }
    }
}
