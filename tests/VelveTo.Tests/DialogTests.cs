using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dialogs;
using ItemShapes;
using RectangleDialogs;
using VelveTo;
using VelveTo.Controls;
using VelveTo.Forms;
using Xunit;

// Dialogs opened as the program opens them, answered once they are shown.
public class DialogTests
{
    public DialogTests()
    {
        SystemConfig.ActiveLabelConfig = new LabelConfig();
        SystemConfig.ThrowMessage = false;
    }

    [Fact]
    public void AQuestionShowsItsTextAndIconAndReturnsTheButtonPressed()
    {
        DialogResult result = DialogResult.None;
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
        Assert.Equal(ok ? 200f : 100f, item.ItemRectangle.Width, 2);
        Assert.Equal(50f, item.ItemRectangle.Height, 2);
        Assert.Equal((ok ? Color.Red : Color.Black).ToArgb(), item.LineColor.ToArgb());
    }

    [Fact]
    public void AboutShowsTheLibrarysVersion()
    {
        string version = typeof(SystemConfig).Assembly.GetName().Version.ToString();
        string shown = null;
        using (var workSpace = new WorkSpace())
            Modal.Answer<frmAbout>(workSpace.About, form =>
            {
                shown = string.Join("\n", form.Controls.Cast<Control>().Select(c => c.Text));
                form.AcceptButton.PerformClick();
            });
        Assert.Contains(version, shown);
    }
}
