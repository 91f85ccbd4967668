/*
 * Builds a canvas with a text item and a QR item, reads the XML command template the canvas gives,
 * fills each Item's value with its name plus "!" and sets the printer name. It then feeds the XML
 * back through SetObjectValue. Each item must end up with its ObjectId plus "!", so the name
 * element carries the ObjectId.
 */
using System.Drawing;
using System.Xml;
using LabelFactories;
using VelveTo;
using Xunit;

// The command XML a host gets from the designer, filled in and handed back, sets the items' values.
public class CommandTemplateTests
{
    [Fact]
    public void FilledCommandTemplateSetsTheItemValues()
    {
        var canvas = new DrawItemListTests.Canvas();
        var text = LabelItemFactory.Instance.CreateTextLabel(new Point(10, 10));
        var qr = LabelItemFactory.Instance.CreateQuaternaryBarcode(new Point(10, 40));
        canvas.Items.Add(text);
        canvas.Items.Add(qr);

        var doc = new XmlDocument();
        doc.LoadXml(canvas.GetXmlCommandTemplateString());
        // One Item node per item on the canvas, two here.
        Assert.Equal(2, doc.SelectNodes("/Barcode/DataSource/Item").Count);
        foreach (XmlNode item in doc.SelectNodes("/Barcode/DataSource/Item"))
            item["value"].InnerText = item["name"].InnerText + "!";
        doc.SelectSingleNode("/Barcode/Settings/PrinterName").InnerText = "Shelf printer";
        // The host's own switch keeps SetObjectValue from printing.
        doc.SelectSingleNode("/Barcode/Settings").AppendChild(doc.CreateElement("ShowPrintWindows")).InnerText = "false";
        canvas.SetObjectValue(doc.OuterXml);

        Assert.Equal(text.ObjectId + "!", text.TextValue[0].TextValue);
        Assert.Equal(qr.ObjectId + "!", qr.TextValue[0].TextValue);
        // Settings in the XML reach the canvas's label config as well as the items.
        Assert.Equal("Shelf printer", canvas.LabelConfigInstance.PrinterName);
    }
}
