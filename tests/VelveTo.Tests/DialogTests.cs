/*
 * Opens the program's dialogs as the program opens them and answers them through Modal.Answer,
 * given the action that opens a dialog and a callback that acts on the shown form of that type.
 * Modal.Get finds a form's controls by name. Each test sets the state it needs, works the controls
 * as a user would, then checks what the dialog wrote back to an item, a format, a dictionary or
 * the saved settings. SystemConfig is static and shared by all tests, so the constructor resets
 * it, and tests that change saved settings put them back at the end.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppSettings;
using Dialogs;
using ItemShapes;
using LanguageCatalog;
using RectangleDialogs;
using VelveTo;
using VelveTo.Controls;
using VelveTo.DrawItems;
using VelveTo.Forms;
using Xunit;

// Dialogs opened as the program opens them, answered once they are shown.
public class DialogTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every one; a test that
    /// changed ThrowMessage or the active label must not leak it into the next.
    /// </summary>
    public DialogTests()
    {
        SystemConfig.ActiveLabelConfig = new LabelConfig();
        SystemConfig.ThrowMessage = false;
    }

    [Fact]
    public void AQuestionShowsItsTextAndIconAndReturnsTheButtonPressed()
    {
        DialogResult result = DialogResult.None;
        // ShowMessage does not return until the dialog closes, so the answer is given in the
        // callback; pressing btnCancel2 must come back as DialogResult.Cancel.
        Modal.Answer<frmMessage>(() => result = MessageDialog.ShowMessage("Save the label?", MessageType.Ask), form =>
        {
            Assert.Equal("Save the label?", Modal.Get<Label>(form, "lblMessage").Text);
            Assert.NotNull(Modal.Get<PictureBox>(form, "imgMessageIcon").Image);
            Modal.Get<Button>(form, "btnCancel2").PerformClick();
        });
        Assert.Equal(DialogResult.Cancel, result);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void RectangleDialogWritesSizeAndColourBackOnlyOnOk(bool ok)
    {
        // With millimetres, a width of 100 units shows as 25.4 and a typed 50.8 goes back as 50.8
        // × 100 / 25.4 = 200 units.
        SystemConfig.SystemUnitType = UnitType.MM;
        var item = new RotatedRoundRectangle(0, 0, 100, 50) { LineColor = Color.Black };
        Modal.Answer<RectangleSettingsForm>(() => item.OnMouseDoubleClick(null, null), form =>
        {
            var width = Modal.Get<NumericUpDown>(form, "nmWidth");
            // 100 design units are an inch.
            Assert.Equal(25.4m, width.Value);
            width.Value = 50.8m;
            Modal.Get<Button>(form, "btnLineColor").BackColor = Color.Red;
            Modal.Get<Button>(form, ok ? "btnOK" : "btnCancel").PerformClick();
        });
        // OK gives 200, Cancel keeps 100; the height was not touched, so it stays 50 either way.
        Assert.Equal(ok ? 200f : 100f, item.ItemRectangle.Width, 2);
        Assert.Equal(50f, item.ItemRectangle.Height, 2);
        Assert.Equal((ok ? Color.Red : Color.Black).ToArgb(), item.LineColor.ToArgb());
    }

    [Fact]
    public void RectangleDialogTakesNoZeroWidthOrHeightSoTheItemStillPaints()
    {
        SystemConfig.SystemUnitType = UnitType.MM;
        var item = new RotatedRoundRectangle(0, 0, 100, 50);
        Modal.Answer<RectangleSettingsForm>(() => item.OnMouseDoubleClick(null, null), form =>
        {
            // Text is set as typed input rather than through Value; after OK both sides only have
            // to stay above zero, and Draw must then run without throwing.
            Modal.Get<NumericUpDown>(form, "nmWidth").Text = "0";
            Modal.Get<NumericUpDown>(form, "nmHeight").Text = "0";
            Modal.Get<Button>(form, "btnOK").PerformClick();
        });
        Assert.True(item.ItemRectangle.Width > 0 && item.ItemRectangle.Height > 0);
        using (var bmp = new Bitmap(100, 100))
        using (var g = Graphics.FromImage(bmp))
            item.Draw(g);
    }

    [Fact]
    public void SystemSettingsListTheLanguagesAndSaveTheChosenOne()
    {
        SettingsManager settings = SettingsManager.SettingsInstance;
        using (var workSpace = new WorkSpace())
            Modal.Answer<frmSystemSetting>(workSpace.SystemSettings, form =>
            {
                var languages = Modal.Get<ComboBox>(form, "cmbLanguage");
                // Index 1 must save the Type of LanguageRegistry.Languages[1] into the shared
                // settings.
                Assert.Equal(3, languages.Items.Count);
                languages.SelectedIndex = 1;
                Modal.Get<Button>(form, "btnOK").PerformClick();
            });
        Assert.Equal(LanguageRegistry.Languages[1].Type, settings.Language);
        // The settings instance outlives this test, so the language is put back.
        settings.Language = "zh-CN";
    }

    [Fact]
    public void NewLabelSettingsOpenAtThePaperChosenForTheLastLabel()
    {
        SettingsManager settings = SettingsManager.SettingsInstance;
        // The first new-label dialog picks printer PDF, standard paper and A4; the second must
        // open already on A4 and still accept OK.
        Modal.Answer<frmLabelSettings>(() => new frmLabelSettings { LabelConfigInstance = new LabelConfig(), IsNewLabel = true }.ShowDialog(), form =>
        {
            Modal.Get<ComboBox>(form, "cbbPrinterName").SelectedItem = "PDF";
            Modal.Get<CheckBox>(form, "cbxCustomerSize").Checked = false;
            Modal.Get<ComboBox>(form, "cbbPaperSize").SelectedItem = "A4";
            Modal.Get<Button>(form, "btnOk").PerformClick();
        });
        Modal.Answer<frmLabelSettings>(() => new frmLabelSettings { LabelConfigInstance = new LabelConfig(), IsNewLabel = true }.ShowDialog(), form =>
        {
            Assert.Equal("A4", Modal.Get<ComboBox>(form, "cbbPaperSize").SelectedItem);
            Modal.Get<Button>(form, "btnOk").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
        });
        // Custom paper size and an empty default paper are put back for later tests.
        settings.SetValue("IsCustomerPaperSize", "true");
        settings.SetValue("DefaultPaperSize", "");
    }

    [Fact]
    public void LineDialogOpensForALineEndingFarOnTheLabel()
    {
        SystemConfig.SystemUnitType = UnitType.MM;
        // 5000 design units are 1270 mm.
        var line = new DrawLine(new PointF(0, 0), new PointF(5000, 10));
        // 5000 units are 50 inches, 50 × 25.4 = 1270 mm; the dialog must open and show that value
        // in nmX1Value.
        Modal.Answer<frmLineSettings>(() => line.OnMouseDoubleClick(null, null), form =>
            Assert.Equal(1270m, Modal.Get<NumericUpDown>(form, "nmX1Value").Value));
    }

    [Fact]
    public void NumberFormatGivesTheChosenDecimalPlaces()
    {
        var format = new FormatEntity { FormatType = TextFormatType.Numeric };
        Modal.Answer<frmTextFormat>(() => new frmTextFormat { SelectFormat = format }.ShowDialog(), form =>
        {
            // Two decimal places make "12.5" come out as "12.50" once OK has written the choice
            // into format.
            Modal.Get<NumericUpDown>(form, "nudDecimalLength").Value = 2;
            Modal.Get<Button>(form, "btnOK").PerformClick();
        });
        Assert.Equal("12.50", Code128Support.LicenseHelper.FormatTextEntry("12.5", format));
    }

    [Fact]
    public void SerialDialogTakesACountdownUnderItsTrimmedName()
    {
        // The dialog adds its entry to this dictionary, keyed by the trimmed name.
        var serials = new System.Collections.Generic.Dictionary<string, SerialNoEntity>();
        // A refused entry throws its message instead of showing it.
        SystemConfig.ThrowMessage = true;
        try
        {
            Modal.Answer<VelveTo.SerialNo.frmSerialNo>(() => new VelveTo.SerialNo.frmSerialNo { SerialNos = serials }.ShowDialog(), form =>
            {
                Modal.Get<TextBox>(form, "txt_name").Text = " DOWN ";
                Modal.Get<RadioButton>(form, "rb_down").Checked = true;
                // No prefix: the cleared box stays empty when the start value is typed.
                Modal.Get<TextBox>(form, "txt_prefixstr").Text = "";
                Modal.Get<TextBox>(form, "txt_start").Text = "100";
                Modal.Get<TextBox>(form, "txt_end").Text = "1";
                Modal.Get<Button>(form, "btn_confirm").PerformClick();
            });
        }
        finally
        {
            SystemConfig.ThrowMessage = false;
        }
        // " DOWN " is stored as "DOWN", rb_down gives IsUp false, and the empty prefix box gives
        // StartText "".
        Assert.Equal("DOWN", serials["DOWN"].Name);
        Assert.False(serials["DOWN"].IsUp);
        Assert.Equal("", serials["DOWN"].StartText);

        // Modify shows it as a countdown, and saving it unchanged keeps it one.
        Modal.Answer<VelveTo.SerialNo.frmSerialNo>(() => new VelveTo.SerialNo.frmSerialNo { SerialNos = serials }.ShowDialog(), form =>
        {
            Modal.Get<ToolStripMenuItem>(form, "tsmModi").PerformClick();
            Assert.True(Modal.Get<RadioButton>(form, "rb_down").Checked);
            Modal.Get<Button>(form, "btn_confirm").PerformClick();
        });
        Assert.False(serials["DOWN"].IsUp);
        // Saving unchanged through Modify keeps the range, a countdown from 100 to 1.
        Assert.Equal(100, serials["DOWN"].StartValue);
        Assert.Equal(1, serials["DOWN"].EndValue);
    }

    [Fact]
    public void DateFormatDialogOpensWithTheSelectedRowsFormat()
    {
        var settings = new DateTimeSettings();
        settings.CreateControl();
        // Insert must open the format dialog on the selected row's format, here yyyy-MM-dd, with
        // today's date shown in it.
        Modal.Get<ListBox>(settings, "GlassDateTimeList").SelectedIndex = 4;
        Modal.Answer<frmDateTimeFormat>(Modal.Get<Button>(settings, "GlassInsert").PerformClick, form =>
        {
            Assert.Equal("yyyy-MM-dd", Modal.Get<TextBox>(form, "dateTimeString").Text);
            Assert.Equal(System.DateTime.Now.ToString("yyyy-MM-dd"), Modal.Get<Label>(form, "DateTimeLabel").Text);
            // Typed key by key, "hh:mm" passes through "h", which alone is no format.
            var box = Modal.Get<TextBox>(form, "dateTimeString");
            box.Text = "";
            // Each appended key sets Text again, so the form sees "h", "hh", "hh:" and "hh:m" on
            // the way; the final text and FormatText must both be "hh:mm".
            foreach (char key in "hh:mm")
                box.Text += key;
            Assert.Equal("hh:mm", box.Text);
            Assert.Equal("hh:mm", form.FormatText);
        });
    }

    [Fact]
    public void FontSizeListOffersSizesAndAPickedOneSetsTheFont()
    {
        var settings = new FontSettings();
        settings.CreateControl();
        // Picking "12" in the size list must set the font to 12.
        Modal.Get<ListBox>(settings, "lstFontSize").SelectedItem = "12";
        Assert.Equal(12f, settings.TextFont.ShowFont.Size);
    }

    [Fact]
    public void ADialogWhoseMenuHoldsASeparatorOpens()
    {
        // The form must show with a MenuStrip that holds a ToolStripSeparator.
        using (var form = new BaseChildForm())
        {
            var menu = new MenuStrip();
            menu.Items.Add(new ToolStripMenuItem("File"));
            menu.Items.Add(new ToolStripSeparator());
            form.Controls.Add(menu);
            form.Show();
            Assert.True(form.Visible);
        }
    }

    [Fact]
    public void AboutShowsTheLibrarysVersion()
    {
        string version = typeof(SystemConfig).Assembly.GetName().Version.ToString();
        string shown = null;
        using (var workSpace = new WorkSpace())
            Modal.Answer<frmAbout>(workSpace.About, form =>
            {
                // The texts of all the About form's top-level controls are joined, and the
                // library's assembly version must appear among them.
                shown = string.Join("\n", form.Controls.Cast<Control>().Select(c => c.Text));
                // Pressing the accept button closes the dialog.
                form.AcceptButton.PerformClick();
            });
        Assert.Contains(version, shown);
    }
}
