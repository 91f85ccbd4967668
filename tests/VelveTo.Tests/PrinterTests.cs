using System.Reflection;
using VelveTo;
using Xunit;

public class PrinterTests
{
    [Fact]
    public void Code128SetAIsSentAsSymbolValues()
    {
        // The driver's Code 128 A data: each character as its two-digit set A value.
        var driver = new LabelPrinting.LabelPrinter();
        MethodInfo toIndices = typeof(LabelPrinting.LabelPrinter).GetMethod("ToCodeIndices", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.Equal("00163358636473", toIndices.Invoke(driver, new object[] { " 0AZ_\0\t" }));
    }

    [Fact]
    public void TheCupsPdfQueueTakesDrawnPagesAndAMissingPrinterIsOffLine()
    {
        PrintComponent.PrinterName = "PDF";
        Assert.False(PrintComponent.IsOffLine);
        Assert.Null(PrintComponent.Provider);
        Assert.False(PrintComponent.CanUseScript("PDF"));
        Assert.True(PrintComponent.PrintDpi > 0);

        PrintComponent.PrinterName = "NoSuchQueue";
        Assert.True(PrintComponent.IsOffLine);
        Assert.Null(PrintComponent.ManufacterName);
    }
}
