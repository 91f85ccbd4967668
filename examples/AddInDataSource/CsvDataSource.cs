// Example add-in data source: the table is read from the comma-separated file beside this DLL,
// of the same name with the extension .csv; its first line names the columns.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using VelveTo.DataSource;

namespace AddInDataSource
{
    public class CsvDataSource : IELabelDataSource
    {
        private readonly string[] lines = File.ReadAllLines(Path.ChangeExtension(typeof(CsvDataSource).Assembly.Location, ".csv"));

        public CsvDataSource()
        {
            Columns = lines.Take(1).SelectMany(line => line.Split(',')).ToList();
        }

        public string Name => "CSV example";

        public List<string> Columns { get; set; }

        public object GetDataSource()
        {
            DataTable dt = new DataTable(Name);
            foreach (string column in lines.Take(1).SelectMany(line => line.Split(',')))
            {
                dt.Columns.Add(column);
            }

            foreach (string line in lines.Skip(1))
            {
                dt.Rows.Add(line.Split(','));
            }

            return dt;
        }
    }
}
