/*
 * Checks DataSourceLoader for each kind of source a label can use: delimited text files, Excel
 * workbooks through the plug-in, add-in DLLs and MySQL. It also checks how the Excel dialog's
 * button reacts to a failed load. Text and Excel files are written to the temp folder and deleted
 * at the end of each test. The MySQL test creates a table with a random name and drops it in a
 * finally block. Connection details come from environment variables, with local defaults.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using DataSourceDialogs;
using MySqlConnector;
using NPOI.XSSF.UserModel;
using VelveTo;
using VelveTo.DataSource;
using Xunit;

public class DataSourceTests
{
    /// <summary>
    /// Gives the environment variable, or fallback when it is unset, so the MySQL test uses a local
    /// server unless the ELABEL_MYSQL_ variables point elsewhere.
    /// </summary>
    static string Env(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;

    [Fact]
    public void ReadTextFileTakesNamesFromTheFirstLineWhenTheFlagIsSetAndFitsLinesToTheHeader()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "a;b;c\n1;2\n3;4;5;6\n");
        var config = new DataSourceConfig { File = file, SplitChar = ";", IsFirstRowIsColumn = true };
        DataTable dt = DataSourceLoader.ReadTextFile(config);
        Assert.Equal("a b c", dt.Columns[0] + " " + dt.Columns[1] + " " + dt.Columns[2]);
        Assert.Equal(2, dt.Rows.Count);
        Assert.Equal(DBNull.Value, dt.Rows[0]["c"]); // short line
        Assert.Equal("5", dt.Rows[1]["c"]);          // long line cut at the header's width

        // With the flag off, the header line becomes the first data row, the columns are named by
        // position up to Column2, and three rows result.
        config.IsFirstRowIsColumn = false;
        dt = DataSourceLoader.ReadTextFile(config);
        Assert.Equal("Column2", dt.Columns[2].ColumnName);
        Assert.Equal(3, dt.Rows.Count);
        Assert.Equal("a", dt.Rows[0][0]);
        File.Delete(file);
    }

    [Fact]
    public void LoadDataTableReadsTheTextExcelPlugInAndAddInSourcesByType()
    {
        string text = Path.GetTempFileName();
        File.WriteAllText(text, "Code,Qty\nA1,12\n");
        DataTable dt = DataSourceLoader.LoadDataTable(new DataSourceConfig { DataSourceType = DataSourceType.Text, File = text, SplitChar = ",", IsFirstRowIsColumn = true });
        Assert.Equal("12", dt.Rows[0]["Qty"]);

        string xlsx = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
        var book = new XSSFWorkbook();
        book.CreateSheet("Other");
        var sheet = book.CreateSheet("Items");
        sheet.CreateRow(0).CreateCell(0).SetCellValue("Code");
        sheet.CreateRow(1).CreateCell(0).SetCellValue("B7");
        using (var stream = File.Create(xlsx)) book.Write(stream);
        // For the Excel plug-in, SplitChar carries the sheet name; Items is the second sheet, so
        // the read has to select it by name rather than take the first sheet.
        dt = DataSourceLoader.LoadDataTable(new DataSourceConfig { DataSourceType = DataSourceType.NPOIExcel, File = xlsx, SplitChar = "Items", IsFirstRowIsColumn = true });
        Assert.Equal("B7", dt.Rows[0]["Code"]);

        // The example add-in that the build puts in the plugins folder reads its .csv there.
        dt = DataSourceLoader.LoadDataTable(new DataSourceConfig { DataSourceType = DataSourceType.PlugIn, File = "AddInDataSource.dll", InstanceFullName = "AddInDataSource.CsvDataSource" });
        Assert.Equal("Apple", dt.Rows[0]["Name"]);
        File.Delete(text);
        File.Delete(xlsx);
    }

    [Fact]
    public void ExcelPlugInDialogTurnsOkOffWhenAFileThatIsNoWorkbookClearsTheSheets()
    {
        // The two files differ only in their extension; the .csv holds text that is no workbook,
        // so loading it after the good .xlsx shows how the dialog resets.
        string xlsx = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx"), csv = Path.ChangeExtension(xlsx, ".csv");
        var book = new XSSFWorkbook();
        book.CreateSheet("Items").CreateRow(0).CreateCell(0).SetCellValue("Code");
        using (var stream = File.Create(xlsx)) book.Write(stream);
        File.WriteAllText(csv, "Code\nA1\n");
        // LoadSheets is private, so it is reached by reflection; an exception inside it comes out
        // wrapped in TargetInvocationException, which ThrowsAny accepts.
        MethodInfo loadSheets = typeof(frmNpoiExcel).GetMethod("LoadSheets", BindingFlags.NonPublic | BindingFlags.Instance);
        using (var form = new frmNpoiExcel())
        {
            // The button named btnPreview is enabled after a workbook's sheets load, and it is
            // disabled once a failed load empties cboNames.
            var ok = Modal.Get<System.Windows.Forms.Button>(form, "btnPreview");
            Modal.Get<System.Windows.Forms.TextBox>(form, "txtAddress").Text = xlsx;
            loadSheets.Invoke(form, null);
            Assert.True(ok.Enabled);
            Modal.Get<System.Windows.Forms.TextBox>(form, "txtAddress").Text = csv;
            Assert.ThrowsAny<Exception>(() => loadSheets.Invoke(form, null));
            Assert.Empty(Modal.Get<System.Windows.Forms.ListBox>(form, "cboNames").Items);
            Assert.False(ok.Enabled);
        }
        File.Delete(xlsx);
        File.Delete(csv);
    }

    [Fact]
    public void MySqlSourceRunsTheQueryOverTheConnectionStringTheDialogBuilds()
    {
        string db = Env("ELABEL_MYSQL_DB", "elabel_test"), user = Env("ELABEL_MYSQL_USER", "elabel"), pw = Env("ELABEL_MYSQL_PASSWORD", "elabel");
        // The dialog's format, filled in the order of its Test connection button: server, user,
        // password, database, port, encoding.
        string format = (string)typeof(frmDataBase).GetField("MysqlConnectionString", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new frmDataBase(DataSourceType.MySql));
        string connection = string.Format(format, Env("ELABEL_MYSQL_HOST", "127.0.0.1"), user, pw, db, Env("ELABEL_MYSQL_PORT", "3306"), "utf8mb4");
        // A fresh table name per run, from a GUID without dashes behind a leading letter, keeps
        // runs apart and is a valid unquoted MySQL identifier.
        string table = "t" + Guid.NewGuid().ToString("N");
        using (var conn = new MySqlConnection(connection))
        {
            conn.Open();
            new MySqlCommand("CREATE TABLE " + table + " (code VARCHAR(10), name VARCHAR(20))", conn).ExecuteNonQuery();
            var insert = new MySqlCommand("INSERT INTO " + table + " VALUES (@code, @name)", conn);
            insert.Parameters.AddWithValue("@code", "M1");
            // The Chinese name checks that the utf8mb4 encoding in the connection string carries
            // non-ASCII text into the table and back out through the loader.
            insert.Parameters.AddWithValue("@name", "标签");
            insert.ExecuteNonQuery();
        }
        // The table is dropped in finally so a failed assert leaves nothing behind; the drop opens
        // a new connection because the first one is already disposed.
        try
        {
            DataTable dt = DataSourceLoader.LoadDataTable(new DataSourceConfig { DataSourceType = DataSourceType.MySql, ConnectionString = connection, QuerySql = "SELECT code, name FROM " + table });
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("标签", dt.Rows[0]["name"]);
        }
        finally
        {
            using (var conn = new MySqlConnection(connection))
            {
                conn.Open();
                new MySqlCommand("DROP TABLE " + table, conn).ExecuteNonQuery();
            }
        }
    }
}
