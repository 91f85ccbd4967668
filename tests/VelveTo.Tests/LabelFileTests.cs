using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Geometry;
using VelveTo;
using VelveTo.Controls;
using VelveTo.DrawItems;
using VelveTo.Forms;
using Xunit;

// A label saved by the designer and opened again keeps its sizes and its items in their order,
// in the binary label file and in the XML text form.
public class LabelFileTests
{
    static DrawItemListTests.Canvas Label(bool withItems)
    {
        var canvas = new DrawItemListTests.Canvas();
        canvas.LabelConfigInstance.LabelSize = new UnitTypeEntity<SizeF>(new SizeF(UnitConverter.ConvertToUnits(50), UnitConverter.ConvertToUnits(30)), new SizeF(50, 30));
        canvas.LabelConfigInstance.SetPageSize(100, 150);
        if (!withItems)
            return canvas;
        canvas.Items.Add(DrawItemListTests.Line(10, 20, 90, 20, Color.Black));
        canvas.Items.Add(DrawItemListTests.Line(10, 50, 90, 50, Color.Red));
        canvas.Items.Add(DrawItemListTests.Line(10, 80, 90, 80, Color.Blue));
        return canvas;
    }

    static DrawItemListTests.Canvas SavedAndOpenedAgain(string extension, bool withItems = true)
    {
        var saved = Label(withItems);
        string file = Path.Combine(Path.GetTempPath(), "label-test" + extension);
        saved.Save(file);
        var opened = new DrawItemListTests.Canvas();
        // A file that can't be read throws here instead of showing its message.
        SystemConfig.ThrowMessage = true;
        try
        {
            opened.Open(file);
        }
        finally
        {
            SystemConfig.ThrowMessage = false;
            File.Delete(file);
        }
        Assert.Equal(saved.LabelConfigInstance.LabelSize.MMVlaue, opened.LabelConfigInstance.LabelSize.MMVlaue);
        Assert.Equal(saved.LabelConfigInstance.LabelSize.PiexlVlaue.Width, opened.LabelConfigInstance.LabelSize.PiexlVlaue.Width, 3);
        Assert.Equal(saved.LabelConfigInstance.PageSize.MMVlaue, opened.LabelConfigInstance.PageSize.MMVlaue);
        Assert.Equal(saved.LabelConfigInstance.PageSize.PiexlVlaue.Height, opened.LabelConfigInstance.PageSize.PiexlVlaue.Height, 3);
        Assert.Equal(saved.Items.Cast<DrawLine>().Select(l => l.StartPoint), opened.Items.Cast<DrawLine>().Select(l => l.StartPoint));
        return opened;
    }

    [System.Serializable]
    class NotALabel
    {
        public static bool Made;

        [System.Runtime.Serialization.OnDeserialized]
        void Read(System.Runtime.Serialization.StreamingContext context) => Made = true;
    }

    [Fact]
    public void ALabelSavedAsYncxOpensAsItWas()
    {
        var opened = SavedAndOpenedAgain(".yncx");
        // The opened label's settings take OK.
        Modal.Answer<frmLabelSettings>(() => new frmLabelSettings { LabelConfigInstance = opened.LabelConfigInstance }.ShowDialog(), form =>
        {
            Modal.Get<Button>(form, "btnOk").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
        });

        // A file that holds another type is refused before that type is made; the label stays.
        string file = Path.Combine(Path.GetTempPath(), "not-a-label.yncx");
        using (var stream = File.Create(file))
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new NotALabel());
        LabelConfig config = opened.LabelConfigInstance;
        SystemConfig.ThrowMessage = true;
        try
        {
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => opened.Open(file));
        }
        finally
        {
            SystemConfig.ThrowMessage = false;
            File.Delete(file);
        }
        Assert.False(NotALabel.Made);
        Assert.Same(config, opened.LabelConfigInstance);
    }

    [Fact]
    public void ALabelSavedAsXmlOpensAsItWas()
    {
        SavedAndOpenedAgain(".xml");
        // A label with no items yet keeps its settings too.
        SavedAndOpenedAgain(".xml", false);
    }

    [Fact]
    public void ExitSavesTheChangedLabelsUntilASaveIsCancelled()
    {
        string file = Path.Combine(Path.GetTempPath(), "exit-test.yncx");
        Label(true).Save(file);
        using (var workSpace = new WorkSpace())
        {
            workSpace.Open(file);
            workSpace.ActiveDesigner.ChangeFlage = true;
            Modal.Answer<frmNewOpen>(() => Modal.Answer<frmLabelSettings>(workSpace.NewLabel, form => Modal.Get<Button>(form, "btnOk").PerformClick()), form => form.DialogResult = DialogResult.Yes);
            workSpace.ActiveDesigner.ChangeFlage = true;
            // OK saves the opened label, then the new label's Save As is cancelled: the window
            // stays, and only the new label is still marked as changed. Mono shows the Save As dialog
            // as a form of its own.
            bool exited = true;
            Modal.Answer<frmMessage>(() => Modal.Answer<Form>(() => exited = workSpace.Exit(), saveAs => saveAs.Close(), form => form.Modal && !(form is frmMessage)), form => Modal.Get<Button>(form, "btnYes").PerformClick());
            Assert.False(exited);
            Assert.Equal(new[] { false, true }, Modal.Get<RibbonTabControl>(workSpace, "ribbonTabControl").RibbonTabs.Select(tab => tab.ShowStart));
        }
        File.Delete(file);
    }
}
