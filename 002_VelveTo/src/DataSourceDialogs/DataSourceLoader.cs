/*
 * Opens the configuration dialog that matches a DataSourceConfig's type, and loads the configured
 * source into a DataTable. ShowConfigDialog picks a form by DataSourceType and hands it the
 * config. When the user confirms with OK, it fires "OnDataSourceUpdated". LoadDataTable switches
 * on the same type and sends the config to ReadTextFile, ReadOleDb or ReadMySql, or through
 * PlugInLoader for plug-in and NPOI Excel sources. Each path starts from a new empty DataTable, so
 * a missing file or a plug-in that fails to load leaves that empty table as the result.
 */
namespace DataSourceDialogs
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using VelveTo;
    using VelveTo.Common;
    using VelveTo.DataSource;
    using PlugInLoaders;
    using MySqlConnector;

    /// <summary>
    /// All members are static and stateless, and each one takes the config it works on as an
    /// argument.
    /// </summary>
    internal class DataSourceLoader
    {
        public static DialogResult ShowConfigDialog(DataSourceConfig dataSourceConfig)
        {
            // If DataSourceType matches no case, no dialog opens and None is returned, so the
            // event below does not fire.
            DialogResult fdialogResult = DialogResult.None;
            switch (dataSourceConfig.DataSourceType)
            {
                case DataSourceType.Text:
                    frmTextSource ftextSource = new frmTextSource();
                    ftextSource.DataSourceConfigInstance = dataSourceConfig;
                    fdialogResult = ftextSource.ShowDialog();
                    break;
                case DataSourceType.Excel:
                    frmExcel frmExcel = new frmExcel();
                    frmExcel.DataSourceConfigInstance = dataSourceConfig;
                    fdialogResult = frmExcel.ShowDialog();
                    break;
                case DataSourceType.Access:
                    frmAccess frmAccess = new frmAccess();
                    frmAccess.DataSourceConfigInstance = dataSourceConfig;
                    fdialogResult = frmAccess.ShowDialog();
                    break;
                case DataSourceType.MySql:
                    // MySql, SqlServer and Oracle share frmDataBase, which is told which kind of
                    // database it edits by its constructor argument.
                    frmDataBase fdataMySql = new frmDataBase(DataSourceType.MySql);
                    fdataMySql.DataSourceConfigInstance = dataSourceConfig;
                    fdialogResult = fdataMySql.ShowDialog();
                    break;
                case DataSourceType.SqlServer:
                    frmDataBase fSqldataBase = new frmDataBase(DataSourceType.SqlServer);
                    fSqldataBase.DataSourceConfigInstance = dataSourceConfig;
                    fdialogResult = fSqldataBase.ShowDialog();
                    break;
                case DataSourceType.Oracle:
                    frmDataBase fOracledataBase = new frmDataBase(DataSourceType.Oracle);
                    fOracledataBase.DataSourceConfigInstance = dataSourceConfig;
                    fdialogResult = fOracledataBase.ShowDialog();
                    break;
                case DataSourceType.NPOIExcel:
                    frmNpoiExcel npoiExcel = new frmNpoiExcel();
                    npoiExcel.DataSourceConfigInstance = dataSourceConfig;
                    fdialogResult = npoiExcel.ShowDialog();
                    break;
                case DataSourceType.PlugIn:
                    frmAddIn fAddIn = new frmAddIn();
                    fAddIn.DataSourceConfigInstance = dataSourceConfig;
                    fdialogResult = fAddIn.ShowDialog();
                    break;
                // A config that has no type yet, such as one from the parameterless constructor,
                // opens the wizard instead of a source-specific form.
                case DataSourceType.None:
                    frmWizard frmWizard = new frmWizard();
                    frmWizard.DataSourceConfigInstance = dataSourceConfig;
                    fdialogResult = frmWizard.ShowDialog();
                    break;
            }
            // Only OK notifies listeners, so Cancel or any other result returns without firing the
            // event.
            if (fdialogResult == DialogResult.OK)
            {
                VelveTo.Common.EventBroker.EventTopic.EventTopicInstance.Fire("OnDataSourceUpdated");
            }
            return fdialogResult;
        }

        public static DataTable LoadDataTable(DataSourceConfig dataSourceConfig)
        {
            DataTable dt = new DataTable();
            switch (dataSourceConfig.DataSourceType)
            {
                case DataSourceType.Text:
                    // A text file that does not exist gives an empty table with no columns instead
                    // of an exception.
                    if (File.Exists(dataSourceConfig.File))
                    {
                        dt = ReadTextFile(dataSourceConfig);
                    }

                    break;
                case DataSourceType.Excel:
                case DataSourceType.Access:
                    if (File.Exists(dataSourceConfig.File))
                        dt = ReadOleDb(dataSourceConfig);

                    break;
                // Server databases have no file to check, so the connection string and QuerySql go
                // straight to OleDb.
                case DataSourceType.SqlServer:
                case DataSourceType.Oracle:
                    dt = ReadOleDb(dataSourceConfig);
                    break;
                case DataSourceType.MySql:
                    dt = ReadMySql(dataSourceConfig);
                    break;
                case DataSourceType.PlugIn:
                    // Plug-in files are resolved in the plugins folder that frmAddIn lists, unlike
                    // File itself, which can be re-rooted under AppDataFilePath.
                    var iels = PlugInLoader.LoadPlugIn(dataSourceConfig.InstanceFullName, VelveTo.SystemConfig.AppBaseFolder + "\\plugins\\" + dataSourceConfig.File);
                    // LoadPlugIn has already shown an error message when it returns null, so this
                    // path only keeps the empty table.
                    if (iels != null)
                    {
                        // The plug-in result is cast with as, so anything other than a DataTable
                        // makes this method return null rather than the empty table.
                        dt = iels.GetDataSource() as DataTable;
                    }

                    break;
                case DataSourceType.NPOIExcel:
                    var npoiExcel = PlugInLoader.LoadNpoiExcel();
                    if (npoiExcel != null)
                    {
                        // The header and path options are copied onto the helper before InitExcel
                        // opens the file, and GetSheetData then reads the sheet with SplitChar.
                        npoiExcel.IsFirstRowIsColumn = dataSourceConfig.IsFirstRowIsColumn;
                        npoiExcel.AbsolutePath = dataSourceConfig.AbsolutePath;
                        npoiExcel.InitExcel(dataSourceConfig.File);
                        dt = npoiExcel.GetSheetData(dataSourceConfig.SplitChar);
                    }

                    break;
            }

            return dt;
        }

        public static DataTable ReadTextFile(DataSourceConfig dataSourceConfig)
        {
            string file = dataSourceConfig.File;
            string splitChar = dataSourceConfig.SplitChar;
            bool isFirstRowIsColumn = dataSourceConfig.IsFirstRowIsColumn;
            DataTable dt = new DataTable();
            // The file is read with Encoding.Default and with byte-order-mark detection turned
            // off.
            using (StreamReader sr = new StreamReader(file, System.Text.Encoding.Default, false))
            {
                string str = sr.ReadLine();
                // An empty file gives a table with no columns and no rows.
                if (str == null)
                {
                    return dt;
                }

                // With StringSplitOptions.None, empty fields are kept, so "a,,b" split on ","
                // gives three fields and therefore three columns.
                string[] strSplit = str.Split(new string[] { splitChar }, StringSplitOptions.None);
                if (strSplit.Length > 0)
                {
                    for (int i = 0; i < strSplit.Length; i++)
                    {
                        // Header text becomes the column names, and a repeated header name makes
                        // DataTable throw a DuplicateNameException.
                        if (isFirstRowIsColumn)
                            dt.Columns.Add(strSplit[i]);
                        else
                        {
                            // Without a header, the names are generated from each field's
                            // position, so a three-field first line gives Column0, Column1 and
                            // Column2.
                            dt.Columns.Add("Column" + i.ToString());
                        }
                    }

                    // Without a header, the first line is data, so it is stored as the first row
                    // instead of being used only for naming columns.
                    if (!isFirstRowIsColumn)
                    {
                        DataRow newRow = dt.NewRow();
                        for (int j = 0; j < strSplit.Length; j++)
                        {
                            newRow[j] = strSplit[j];
                        }

                        dt.Rows.Add(newRow);
                    }
                }

                // Peek returns -1 at the end of the stream, which ends the loop.
                while (sr.Peek() > 0)
                {
                    strSplit = sr.ReadLine().Split(new string[] { splitChar }, StringSplitOptions.None);
                    DataRow newRow = dt.NewRow();
                    int i = 0;
                    foreach (string s in strSplit)
                    {
                        // Rows are cut to the first line's width. With three columns, "a,b,c,d"
                        // drops d, while "a" leaves the other two cells as DBNull.
                        if (i >= dt.Columns.Count)
                            break;
                        newRow[i] = s;
                        i++;
                    }

                    dt.Rows.Add(newRow);
                }

                sr.Close();
            }

            return dt;
        }

        public static DataTable ReadOleDb(DataSourceConfig dataSourceConfig)
        {
            string file = dataSourceConfig.File;
            bool isFirstRowIsColumn = dataSourceConfig.IsFirstRowIsColumn;
            DataTable dt = new DataTable();
            // Failures from Open or Fill are not caught here and pass up to the caller, and the
            // using block closes the connection either way.
            using (System.Data.OleDb.OleDbConnection conn = new OleDbConnection(dataSourceConfig.ConnectionString))
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand(dataSourceConfig.QuerySql, conn);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                // Fill creates the table's columns from the query's result set, so the column
                // layout follows QuerySql and not the stored Columns list.
                da.Fill(dt);
                conn.Close();
            }

            return dt;
        }

        /// <summary>
        /// Runs QuerySql, as the user wrote it, over the MySQL connection string.
        /// </summary>
        public static DataTable ReadMySql(DataSourceConfig dataSourceConfig)
        {
            DataTable dt = new DataTable();
            using (MySqlConnection conn = new MySqlConnection(dataSourceConfig.ConnectionString))
            {
                // Failures from Open or Fill pass up to the caller, and the using block closes the
                // connection either way.
                conn.Open();
                MySqlDataAdapter da = new MySqlDataAdapter(new MySqlCommand(dataSourceConfig.QuerySql, conn));
                da.Fill(dt);
            }

            return dt;
        }
    }
}
