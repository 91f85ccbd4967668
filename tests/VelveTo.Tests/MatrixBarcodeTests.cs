/*
 * Places QR code, DataMatrix and PDF417 items through LabelItemFactory, prints them as the printer
 * drivers do and decodes the result with ZXing. It then checks the QR editor dialog and a round
 * trip through the binary label file. The constructor gives each test a fresh ActiveLabelConfig,
 * whose PrinterDPI Print uses, and turns ThrowMessage on. Dispose turns it off again, so the
 * static setting does not leak into other test classes.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LabelFactories;
using VelveTo;
using VelveTo.BarCode;
using Xunit;
using ZXing;

// QR code, DataMatrix and PDF417 items: what they draw, their editor, and the label file.
public class MatrixBarcodeTests : System.IDisposable
{
    public MatrixBarcodeTests()
    {
        SystemConfig.ActiveLabelConfig = new LabelConfig();
        // A failure reported in a message box fails the test instead of waiting for a click.
        SystemConfig.ThrowMessage = true;
    }

    public void Dispose() => SystemConfig.ThrowMessage = false;

    /// <summary>
    /// QR maps to the quaternary factory method, DataMatrix to the tertiary one, and any other
    /// kind, PDF417 here, to the secondary one, each placed at (10, 10).
    /// </summary>
    static MatrixBarcodeBase Place(string kind)
    {
        var at = new Point(10, 10);
        switch (kind)
        {
            case "QR": return LabelItemFactory.Instance.CreateQuaternaryBarcode(at);
            case "DataMatrix": return LabelItemFactory.Instance.CreateTertiaryBarcode(at);
            default: return LabelItemFactory.Instance.CreateSecondaryBarcode(at);
        }
    }

    // Draws the item as the printer drivers do (into a white bitmap of the symbol's size, at the
    // printer's dots), places that on a white label and reads the label.
    static string Print(MatrixBarcodeBase item, BarcodeFormat format)
    {
        // The value text and DPI are set before CalculateSize, so the size is taken for this value
        // at the printer's resolution; the item rectangle is then set to exactly that size.
        item.GetValueText();
        item.SetDPI(SystemConfig.ActiveLabelConfig.PrinterDPI);
        Size size = item.CalculateSize();
        using (var symbol = new Bitmap(size.Width, size.Height))
        using (var label = new Bitmap(size.Width + 40, size.Height + 40))
        {
            using (var g = Graphics.FromImage(symbol))
            {
                g.Clear(Color.White);
                item.ItemRectangle = new RectangleF(0, 0, size.Width, size.Height);
                item.Draw(g);
            }
            using (var g = Graphics.FromImage(label))
            {
                // The 20-pixel white margin on every side gives the decoder a quiet zone round the
                // symbol.
                g.Clear(Color.White);
                g.DrawImageUnscaled(symbol, 20, 20);
            }
            // AutoRotate lets the reader find the symbol turned by the item's Orientation.
            var reader = new BarcodeReader { AutoRotate = true };
            reader.Options.PossibleFormats = new[] { format };
            return reader.Decode(label)?.Text;
        }
    }

    [Theory]
    [InlineData("QR", BarcodeFormat.QR_CODE, enumOrientation.OrRotation0)]
    [InlineData("DataMatrix", BarcodeFormat.DATA_MATRIX, enumOrientation.OrRotation180)]
    [InlineData("PDF417", BarcodeFormat.PDF_417, enumOrientation.OrRotation90)]
    public void EachSymbolReadsBackAsTheItemsValue(string kind, BarcodeFormat format, enumOrientation orientation)
    {
        MatrixBarcodeBase item = Place(kind);
        // Chinese text, a space, a slash and ß check that each symbology carries non-ASCII text
        // through the item's encoding; each kind is also drawn in a different orientation.
        item.TextValue[0].TextValue = "批次 42/Größe";
        item.Orientation = orientation;
        Assert.Equal("批次 42/Größe", Print(item, format));
    }

    [Fact]
    public void QrEditorWritesItsSettingsToTheItemOnOk()
    {
        var item = (Barcodes3.BarcodeItem)Place("QR");
        Modal.Answer<BarcodeDesigner.BarcodeEditForm>(() => item.OnMouseDoubleClick(null, null), form =>
        {
            // Index 4 of cboQRSize is version 5, index 3 of cboErrorCorrecting is level H and
            // index 1 of cboOrientation is 90 degrees, as the asserts below show; SelectedValue
            // 936 picks the encoding by its code page.
            Modal.Get<ComboBox>(form, "cboQRSize").SelectedIndex = 4;
            Modal.Get<ComboBox>(form, "cboErrorCorrecting").SelectedIndex = 3;
            Modal.Get<ComboBox>(form, "cboOrientation").SelectedIndex = 1;
            Modal.Get<ComboBox>(form, "cboEnCode").SelectedValue = 936;
            Modal.Get<Button>(form, "btnbarColor").BackColor = Color.Navy;
            Modal.Get<Button>(form, "btnOk").PerformClick();
        });
        Assert.Equal(enumLevel.lvH, item.ErrorLevel);
        Assert.Equal(enumOrientation.OrRotation90, item.Orientation);
        Assert.Equal(936, item.ValueEncodeing.CodePage);
        Assert.Equal(Color.Navy.ToArgb(), item.BarColor.ToArgb());
        // Version 5 is 37 modules a side.
        item.GetValueText();
        Assert.Equal(37, item.Encode().Width);
    }

    [Fact]
    public void ALabelSavedInTheBinaryFormReopensWithTheItemsSettings()
    {
        var designer = new VelveTo.Controls.Designer();
        // The items are placed while ActiveLabelConfig is this designer's config, the one saved
        // with the label.
        SystemConfig.ActiveLabelConfig = designer.LabelConfigInstance;
        var qr = (Barcodes3.BarcodeItem)Place("QR");
        // Every kind gets settings away from its defaults, so a reload that lost any of them would
        // change that item's XML.
        qr.ErrorLevel = enumLevel.lvQ;
        qr.Mask = enumMask.mk3;
        var dm = (LabelModel.BarcodeItem)Place("DataMatrix");
        dm.PreferredFormat = enumPreferredFormat.pf8X18;
        dm.DataMatrixStyle = enumStyle.Ellipse;
        var pdf = (SMOEfiUhHawxtqbdfwn.BarcodeItem)Place("PDF417");
        pdf.Columns = 5;
        pdf.Y2XRatio = 4;
        pdf.TruncateSymbol = true;
        pdf.BarColor = Color.Maroon;
        pdf.ValueEncodeing = System.Text.Encoding.GetEncoding(936);
        pdf.Orientation = enumOrientation.OrRotation270;
        foreach (var item in new MatrixBarcodeBase[] { qr, dm, pdf })
            designer.Items.Add(item);
        // A GUID file name keeps parallel runs apart, and the file is deleted in finally even when
        // an assert fails.
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".yncx");
        try
        {
            // Saving draws the preview image, which sizes the items; then their settings are taken.
            DesignerIO.DesignFileIO.SaveDesign(designer, path);
            string[] saved = designer.Items.Cast<VelveTo.DrawItems.DrawItemBase>().Select(i => i.GetXml()).ToArray();

            var reopened = new VelveTo.Controls.Designer();
            Assert.True(DesignerIO.DesignFileIO.OpenFile(reopened, path));
            // Each reopened item's GetXml must equal the saved one, in the same order, which
            // compares all the written settings at once.
            Assert.Equal(saved, reopened.Items.Cast<VelveTo.DrawItems.DrawItemBase>().Select(i => i.GetXml()));
        }
        finally
        {
            System.IO.File.Delete(path);
        }
    }
}
