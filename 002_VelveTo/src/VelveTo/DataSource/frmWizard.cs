/*
 * Lets the user pick a data source type with radio buttons, then on Next opens the matching setup
 * dialog modally and hands it this wizard's configuration; if that dialog returns OK, the wizard
 * ends with OK too.
 */
using System;
using System.Windows.Forms;

namespace VelveTo.DataSource
{
    public partial class frmWizard : DataSourceBaseForm
    {
        public frmWizard()
        {
            InitializeComponent();
        }

        private void next(object sender, EventArgs e)
        {
            // When no radio button is checked, this plain base form is shown instead of a specific
            // setup dialog.
            DataSourceBaseForm frmNext = new DataSourceBaseForm();
            if (this.rbExcel.Checked)
            {
                frmNext = new frmExcel();
            }
            else if (this.rbAccess.Checked)
            {
                frmNext = new frmAccess();
            }
            else if (this.rbSqlServer.Checked)
            {
                frmNext = new frmDataBase(DataSourceType.SqlServer);
            }
            else if (this.rbOledb.Checked)
            {
                frmNext = new frmDataBase(DataSourceType.Oracle);
            }
            else if (this.rbSqlite.Checked)
            {
                frmNext = new frmDataBase(DataSourceType.MySql);
            }
            else if (this.rbTextFile.Checked)
            {
                frmNext = new frmTextSource();
            }
            else if (this.rbNpoiExcel.Checked)
            {
                frmNext = new frmNpoiExcel();
            }
            else if (this.rbAddIn.Checked)
            {
                frmNext = new frmAddIn();
            }
          
            // The configuration is assigned before ShowDialog so the chosen dialog works on the
            // wizard's configuration.
            frmNext.DataSourceConfigInstance = DataSourceConfigInstance;
            if (frmNext.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // When the wizard is shown modally, setting DialogResult closes it. Any other
                // result from the child leaves the wizard open for another choice.
                DialogResult = DialogResult.OK;
            }
        }

        private void cancel(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
