using System.Data;
using System.IO;
using NPOI.XSSF.UserModel;
using VelveTo.DataSource;
using Xunit;

public class NpoiExcelTests
{
    [Fact]
    public void ExcelPlugInReadsTheNamedSheetWithOrWithoutHeaderRow()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
        var book = new XSSFWorkbook();
        book.CreateSheet("Other").CreateRow(0).CreateCell(0).SetCellValue("x");
        var sheet = book.CreateSheet("Items");
        var head = sheet.CreateRow(0);
        head.CreateCell(0).SetCellValue("Code");
        head.CreateCell(1).SetCellValue("Qty");
        var row = sheet.CreateRow(1);
        row.CreateCell(0).SetCellValue("A1");
        row.CreateCell(1).SetCellValue(12);
        sheet.CreateRow(3).CreateCell(1).SetCellFormula("B2*2");
        using (var stream = File.Create(file)) book.Write(stream);

        INpoiExcel excel = new VelveTo.NPOI.NpoiExcel { IsFirstRowIsColumn = true, AbsolutePath = true };
        excel.InitExcel(file);
        Assert.Equal(new[] { "Other", "Items" }, excel.Sheets);
        DataTable dt = excel.GetSheetData("Items");
        Assert.Equal(new[] { "Code", "Qty" }, new[] { dt.Columns[0].ColumnName, dt.Columns[1].ColumnName });
        Assert.Equal(2, dt.Rows.Count); // the missing row 3 is skipped
        Assert.Equal("12", dt.Rows[0]["Qty"]);
        Assert.Equal("24", dt.Rows[1]["Qty"]);
        Assert.Equal("", dt.Rows[1]["Code"]);

        excel.IsFirstRowIsColumn = false;
        dt = excel.GetSheetData("Items");
        Assert.Equal("Column1", dt.Columns[1].ColumnName);
        Assert.Equal("Qty", dt.Rows[0][1]);
        Assert.Equal(3, dt.Rows.Count);
        File.Delete(file);
    }
}
