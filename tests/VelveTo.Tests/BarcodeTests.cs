using Barcodes.Interleaved2of5;
using VelveTo;
using Xunit;

public class BarcodeTests
{
    [Fact]
    public void Itf14EncodesDigitPairsBetweenStartAndStopGuards()
    {
        var itf = new Interleaved2of5Barcode(BarcodeType.Code_ITF14);
        string bars = itf.EncodeBarcode("1234567890123");
        // 13 digits get a leading zero: 7 pairs of 10 elements between the guards
        Assert.StartsWith("NNNN", bars);
        Assert.EndsWith("NWN", bars);
        Assert.Equal(4 + 7 * 10 + 3, bars.Length);
    }
}
