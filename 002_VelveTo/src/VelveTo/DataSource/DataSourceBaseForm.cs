using System.Windows.Forms;

namespace VelveTo.DataSource
{
    /// <summary>
    /// The base of the data-source dialogs: each edits the config it is handed.
    /// </summary>
    public class DataSourceBaseForm : Form
    {
        public DataSourceConfig DataSourceConfigInstance { get; set; }
    }
}
