using System.Collections.Generic;
using System.Drawing;
using Barcodes.Code39;
using VelveTo;
using VelveTo.BarCode;
using Xunit;
using ZXing;

// Linear items set up as the barcode settings dialog sets them, drawn at 203 dpi like a label
// image, and read back by an independent decoder.
public class LinearBarcodeTests
{
    static string DrawAndDecode(BarcodeType type, string value, bool check, BarcodeFormat format)
    {
        SystemConfig.ActiveLabelConfig = new LabelConfig { PrinterDPI = 203 };
        var item = new DrawBarcodes { BarcodeType = type };
        item.TextValue = new List<ValueTextEntity> { new ValueTextEntity { TextValue = value } };
        item.ShowCheckNum = check;
        item.ItemRectangle = new RectangleF(20, 10, 0, 60);
        using (var bitmap = new Bitmap(2600, 160))
        using (var g = Graphics.FromImage(bitmap))
        {
            g.Clear(Color.White);
            g.ScaleTransform(2.03f, 2.03f);
            item.Draw(g);
            var reader = new BarcodeReader { Options = { PossibleFormats = new[] { format }, AssumeCode39CheckDigit = check } };
            return reader.Decode(bitmap)?.Text;
        }
    }

    [Fact]
    public void Code39ItemDecodesWithItsMod43Check()
    {
        // The whole alphabet sums to 0 mod 43: the check character is '0' alone, not also '*'.
        const string all = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
        Assert.Equal(all, DrawAndDecode(BarcodeType.Code39, all, true, BarcodeFormat.CODE_39));
    }

    [Fact]
    public void Itf14AndDun14ItemsDecode()
    {
        Assert.Equal("15400141288763", DrawAndDecode(BarcodeType.Code_ITF14, "15400141288763", false, BarcodeFormat.ITF));
        // DUN-14 appends the GS1 check digit to its 13 digits, with no padding zeros before them.
        Assert.Equal("15400141288763", DrawAndDecode(BarcodeType.Code_DUN14, "1540014128876", true, BarcodeFormat.ITF));
    }

    [Fact]
    public void Code39RejectsACharacterOutsideItsAlphabet()
    {
        Assert.Equal("code keyword Alert!", new Code39Barcode().EncodeBarcode("AB;C"));
    }
}
