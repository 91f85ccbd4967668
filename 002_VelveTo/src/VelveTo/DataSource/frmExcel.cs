/*
 * Lets the user pick an Excel workbook, lists its sheets through OLE DB, previews a query against
 * one sheet and, on OK, writes the result into DataSourceConfigInstance. Browsing or loading a
 * saved config fills txtAddress and calls pBox_TextChanged, which builds the connection string and
 * fills both the sheet list and the per-sheet query dictionary. Selecting a sheet or running
 * edited SQL sets excelConfig.QuerySql, and OpenCSV then fills the grid and column list. The OK
 * handler copies excelConfig and the control states into DataSourceConfigInstance.
 * pBox_TextChanged must run before any sheet lookup, because the dictionary is keyed by the sheet
 * names it reads.
 */
namespace VelveTo.DataSource
{
using Configuration;
using VelveTo.Controls;
using Dialogs;
using DataSourceDialogs;
using LabelPrinting5;
using ResourceHelpers;
using TextBoxControls;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

public class frmExcel : DataSourceBaseForm
    {
        private OleDbConnection con;
        private IContainer components;
        private VelveTo.Controls.GroupBox grpFile;
        private TableLayoutPanel tableLayoutPanel;
        private CustomLabel lblAddress;
        private PlainTextBox txtAddress;
        private GlassButton btnExplorer;
        private System.Windows.Forms.CheckBox chkIsFirstRowIsColumn;
        private VelveTo.Controls.GroupBox grpPreview;
        private SmartGrid gridList;
        private VelveTo.Controls.GroupBox grpNames;
        private System.Windows.Forms.ListBox cboNames;
        private VelveTo.Controls.GroupBox grpSql;
        private System.Windows.Forms.TextBox txt_SQL;
        private GlassButton btnCancel;
        private GlassButton btnPreview;
        private GlassButton btnExt;
        private CustomLabel lblTip;
        private FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.CheckBox chkIsRelPath;
        /// <summary>
        /// Working configuration that OpenCSV reads from. Its ConnectionString, QuerySql and
        /// Columns reach DataSourceConfigInstance only in btnPreview_Click, so closing with Cancel
        /// leaves the instance as it was.
        /// </summary>
        private DataSourceConfig excelConfig = new DataSourceConfig();
        /// <summary>
        /// Maps each sheet name to the query shown for it. It starts as SELECT * FROM [name] and is
        /// replaced when edited SQL is run, so reselecting the sheet brings the edit back. Every
        /// pBox_TextChanged rebuilds it, which drops those edits.
        /// </summary>
        private Dictionary<string, string> list = new Dictionary<string, string>();
        /// <summary>
        /// pBox_TextChanged overwrites this initial value before it is ever used.
        /// </summary>
        private string connectionFormat = "Microsoft.Jet.OLEDB.4.0";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmExcel()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                FileDialog file = new OpenFileDialog();
                file.Filter = StringTables.UiText.ExcelFilter;
                // The data folder is the starting directory only when the copy option is on.
                if (chkIsRelPath.Checked)
                {
                    file.InitialDirectory = SystemConfig.AppDataFilePath;
                }
                file.FileName = txtAddress.Text;
                if (file.ShowDialog() == DialogResult.OK)
                {
                    txtAddress.Text = file.FileName;
                    // This runs inside the try, so a workbook that fails to open is reported
                    // through MessageDialog.
                    pBox_TextChanged();
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenCSV()
        {
            try
            {
                // Runs excelConfig.QuerySql against excelConfig.ConnectionString. When no rows
                // come back, the previous grid and column list stay, yet OK is still enabled; only
                // an exception disables it.
                DataTable dt = DataSourceLoader.ReadOleDb(this.excelConfig);
                if (ResourceLoader.HasRows(dt))
                {
                    this.gridList.DataSource = dt;
                    this.excelConfig.Columns = new List<string>();
                    foreach (DataColumn dc in dt.Columns)
                    {
                        this.excelConfig.Columns.Add(dc.ColumnName);
                    }
                }
                btnPreview.Enabled = true;
            }
            catch (Exception ex)
            {
                btnPreview.Enabled = false;
                MessageDialog.ShowException(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pBox_TextChanged()
        {
            string strConn = string.Empty;
            // A 64-bit process uses the ACE 12.0 provider and a 32-bit process uses Jet 4.0 with
            // Excel 8.0. {0} takes the file path and {1} the HDR setting.
            if (Environment.Is64BitProcess)
            {
                this.connectionFormat = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties='Excel 12.0;{1}'";
            }
            else
            {
                this.connectionFormat = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0;{1}'";
            }
            if (chkIsFirstRowIsColumn.Checked)
            {
                // HDR=YES makes the provider take the first row as column names; HDR=NO reads that
                // row as data.
                strConn = string.Format(this.connectionFormat, this.txtAddress.Text, "HDR=YES");
            }
            else
            {
                strConn = string.Format(this.connectionFormat, this.txtAddress.Text, "HDR=NO");
            }
            list = new Dictionary<string, string>();
            this.excelConfig.ConnectionString = strConn;
            // The con field points at the same connection, and that connection is disposed when
            // the using block ends.
            using (OleDbConnection conn = this.con = new OleDbConnection(strConn))
            {
                this.con.Open();
                this.cboNames.Items.Clear();
                // In the OLE DB Tables schema rowset, column index 2 is TABLE_NAME. A sheet listed
                // as Sheet1$ gets the default query SELECT * FROM [Sheet1$].
                DataTable schemaTable = this.con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                for (int i = 0; i < schemaTable.Rows.Count; i++)
                {
                    this.cboNames.Items.Add(schemaTable.Rows[i][2]);
                    // Dictionary.Add throws if the schema returns the same name twice.
                    list.Add(schemaTable.Rows[i][2].ToString(), string.Format("SELECT * FROM [{0}]", schemaTable.Rows[i][2].ToString()));
                }
                this.con.Close();
            }

            if (this.cboNames.Items.Count > 0)
            {
                // After the Clear above, this selection raises SelectedIndexChanged, which runs
                // the first sheet's query through OpenCSV.
                this.cboNames.SelectedIndex = 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // A saved config is restored only when it names a file.
                if (this.DataSourceConfigInstance != null && !string.IsNullOrEmpty(this.DataSourceConfigInstance.File))
                {
                    this.txtAddress.Text = this.DataSourceConfigInstance.File;
                    this.chkIsFirstRowIsColumn.Checked = this.DataSourceConfigInstance.IsFirstRowIsColumn;
                    this.chkIsRelPath.Checked = this.DataSourceConfigInstance.AbsolutePath;
                    // The steps below must run in this order. This call rebuilds the list and
                    // previews the first sheet. Selecting the saved sheet (SplitChar holds its
                    // name) previews its default query. Only after that can the saved query
                    // overwrite the rebuilt dictionary entry, and OpenCSV then previews the saved
                    // query.
                    this.pBox_TextChanged();
                    this.cboNames.SelectedItem = this.DataSourceConfigInstance.SplitChar;
                    this.list[this.DataSourceConfigInstance.SplitChar] = this.DataSourceConfigInstance.QuerySql;
                    this.excelConfig.QuerySql = this.DataSourceConfigInstance.QuerySql;
                    this.txt_SQL.Text = this.DataSourceConfigInstance.QuerySql;
                    this.OpenCSV();
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cboNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards the moments when no sheet is selected, such as after the list is cleared.
            if (this.cboNames.SelectedItem == null)
            {
                return;
            }
            this.excelConfig.QuerySql = this.list[this.cboNames.SelectedItem.ToString()];
            this.txt_SQL.Text = this.excelConfig.QuerySql;
            this.OpenCSV();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty SQL is ignored, so the previous query stays in effect.
                if (this.txt_SQL.Text.Length > 0)
                {
                    this.excelConfig.QuerySql = this.txt_SQL.Text;
                    // Storing the edit under the current sheet keeps it when the user switches
                    // sheets and comes back, until the next reload.
                    this.list[this.cboNames.SelectedItem.ToString()] = this.txt_SQL.Text;
                    this.OpenCSV();
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkIsFirstRowIsColumn_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only once a workbook has been loaded. The reload applies the new HDR setting
            // but resets the view to the first sheet and its default query.
            if (this.cboNames.Items.Count > 0)
            {
                this.pBox_TextChanged();
                this.OpenCSV();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (this.txtAddress.Text.Length > 0)
            {
                if (this.chkIsRelPath.Checked)
                {
                    //copy to local
                    if (!this.txtAddress.Text.StartsWith(SystemConfig.AppDataFilePath))
                    {
                        // The file keeps its name and goes into the data folder, overwriting any
                        // existing copy. Substring keeps the last backslash, so C:\in\a.xls
                        // appends \a.xls to AppDataFilePath. No copy is made when the path already
                        // lies under that folder.
                        File.Copy(this.txtAddress.Text, SystemConfig.AppDataFilePath + this.txtAddress.Text.Substring(this.txtAddress.Text.LastIndexOf('\\')), true);
                    }
                    this.DataSourceConfigInstance.File = SystemConfig.AppDataFilePath + this.txtAddress.Text.Substring(this.txtAddress.Text.LastIndexOf('\\'));
                }
                else
                {
                    this.DataSourceConfigInstance.File = this.txtAddress.Text.Trim();
                }
                // AbsolutePath stores the state of the copy-to-data-folder box, and Form1_Load
                // reads it back into that same box.
                this.DataSourceConfigInstance.AbsolutePath = this.chkIsRelPath.Checked;
                this.DataSourceConfigInstance.ConnectionString = this.excelConfig.ConnectionString;
                this.DataSourceConfigInstance.IsFirstRowIsColumn = this.chkIsFirstRowIsColumn.Checked;
                this.DataSourceConfigInstance.QuerySql = this.excelConfig.QuerySql;
                this.DataSourceConfigInstance.Columns = this.excelConfig.Columns;
                // SplitChar carries the selected sheet name; Form1_Load uses it to reselect the
                // sheet.
                this.DataSourceConfigInstance.SplitChar = this.cboNames.SelectedItem.ToString();
                this.DataSourceConfigInstance.DataSourceType = DataSourceType.Excel;
                // Setting DialogResult closes the form when it is shown modally.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // With no file chosen, OK behaves like Cancel.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form and wires its handlers. The Run button's Click goes to
        /// btnExt_TextChanged. OK starts disabled until OpenCSV succeeds. txtAddress is read-only,
        /// so the path comes only from the file dialog or a saved config.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmExcel));
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.grpFile = new VelveTo.Controls.GroupBox();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.lblAddress = new CustomLabel();
            this.txtAddress = new PlainTextBox();
            this.btnExplorer = new GlassButton();
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.chkIsFirstRowIsColumn = new System.Windows.Forms.CheckBox();
            this.chkIsRelPath = new System.Windows.Forms.CheckBox();
            this.grpPreview = new VelveTo.Controls.GroupBox();
            this.gridList = new SmartGrid();
            this.grpNames = new VelveTo.Controls.GroupBox();
            this.cboNames = new System.Windows.Forms.ListBox();
            this.grpSql = new VelveTo.Controls.GroupBox();
            this.txt_SQL = new System.Windows.Forms.TextBox();
            this.btnExt = new GlassButton();
            this.btnCancel = new GlassButton();
            this.btnPreview = new GlassButton();
            this.lblTip = new CustomLabel();
            this.grpFile.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.grpPreview.SuspendLayout();
            ((ISupportInitialize)this.gridList).BeginInit();
            this.grpNames.SuspendLayout();
            this.grpSql.SuspendLayout();
            this.SuspendLayout();
            // grpFile
            this.grpFile.BackColor = Color.Transparent;
            this.grpFile.Controls.Add(this.tableLayoutPanel);
            this.grpFile.Location = new Point(3, 3);
            this.grpFile.Name = "grpFile";
            this.grpFile.Size = new Size(524, 98);
            this.grpFile.StartPosition = 5;
            this.grpFile.TabIndex = 0;
            this.grpFile.Text = "Excel File";
            // tableLayoutPanel
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 351F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel.Controls.Add(this.lblAddress, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.txtAddress, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.btnExplorer, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel, 1, 1);
            this.tableLayoutPanel.Location = new Point(3, 31);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new Size(516, 61);
            this.tableLayoutPanel.TabIndex = 0;
            // lblAddress
            this.lblAddress.Anchor = AnchorStyles.Right;
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new Point(24, 8);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(56, 13);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "File Path:";
            // txtAddress
            this.txtAddress.Anchor = AnchorStyles.Left;
            this.txtAddress.BackColor = Color.White;
            this.txtAddress.BorderStyle = BorderStyle.FixedSingle;
            this.txtAddress.Location = new Point(86, 4);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new Size(339, 21);
            this.txtAddress.TabIndex = 1;
            this.txtAddress.TabStop = false;
            // btnExplorer
            this.btnExplorer.BackColor = Color.Transparent;
            this.btnExplorer.BackImage = (Image)resources.GetObject("btnExplorer.BackImage");
            this.btnExplorer.ButtonMenu = null;
            this.btnExplorer.CornerRadius = 0;
            this.btnExplorer.Location = new Point(437, 1);
            this.btnExplorer.Margin = new Padding(3, 1, 3, 1);
            this.btnExplorer.Name = "btnExplorer";
            this.btnExplorer.Size = new Size(74, 28);
            this.btnExplorer.TabIndex = 0;
            this.btnExplorer.Text = "Browse";
            this.btnExplorer.UseVisualStyleBackColor = true;
            this.btnExplorer.Click += new EventHandler(this.btnExplorer_Click);
            // flowLayoutPanel
            this.tableLayoutPanel.SetColumnSpan(this.flowLayoutPanel, 2);
            this.flowLayoutPanel.Controls.Add(this.chkIsFirstRowIsColumn);
            this.flowLayoutPanel.Controls.Add(this.chkIsRelPath);
            this.flowLayoutPanel.Location = new Point(86, 33);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new Size(425, 25);
            this.flowLayoutPanel.TabIndex = 4;
            // chkIsFirstRowIsColumn
            this.chkIsFirstRowIsColumn.Anchor = AnchorStyles.Left;
            this.chkIsFirstRowIsColumn.AutoSize = true;
            this.chkIsFirstRowIsColumn.Checked = true;
            this.chkIsFirstRowIsColumn.CheckState = CheckState.Checked;
            this.chkIsFirstRowIsColumn.Location = new Point(3, 3);
            this.chkIsFirstRowIsColumn.Name = "chkIsFirstRowIsColumn";
            this.chkIsFirstRowIsColumn.Size = new Size(112, 17);
            this.chkIsFirstRowIsColumn.TabIndex = 2;
            this.chkIsFirstRowIsColumn.Text = "First row is header";
            this.chkIsFirstRowIsColumn.UseVisualStyleBackColor = true;
            this.chkIsFirstRowIsColumn.CheckedChanged += new EventHandler(this.chkIsFirstRowIsColumn_CheckedChanged);
            // chkIsRelPath
            this.chkIsRelPath.Anchor = AnchorStyles.Left;
            this.chkIsRelPath.AutoSize = true;
            this.chkIsRelPath.Location = new Point(121, 3);
            this.chkIsRelPath.Name = "chkIsRelPath";
            this.chkIsRelPath.Size = new Size(135, 17);
            this.chkIsRelPath.TabIndex = 2;
            this.chkIsRelPath.Text = "Copy to data folder";
            this.chkIsRelPath.UseVisualStyleBackColor = true;
            // grpPreview
            this.grpPreview.BackColor = Color.Transparent;
            this.grpPreview.Controls.Add(this.gridList);
            this.grpPreview.Location = new Point(3, 107);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new Size(524, 336);
            this.grpPreview.StartPosition = 5;
            this.grpPreview.TabIndex = 2;
            this.grpPreview.Text = "Preview";
            // gridList
            this.gridList.AllowUserToDeleteRows = false;
            alternatingStyle.BackColor = Color.FromArgb(238, 247, 255);
            this.gridList.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.gridList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridList.ColumnHeadersHeight = 18;
            this.gridList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridList.Location = new Point(6, 30);
            this.gridList.Name = "gridList";
            this.gridList.RowHeadersWidth = 28;
            this.gridList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.SelectionBackColor = Color.FromArgb(251, 250, 232);
            rowsStyle.SelectionForeColor = SystemColors.ControlText;
            this.gridList.RowsDefaultCellStyle = rowsStyle;
            this.gridList.RowTemplate.Height = 23;
            this.gridList.Size = new Size(513, 301);
            this.gridList.TabIndex = 0;
            // grpNames
            this.grpNames.BackColor = Color.Transparent;
            this.grpNames.Controls.Add(this.cboNames);
            this.grpNames.Location = new Point(533, 3);
            this.grpNames.Name = "grpNames";
            this.grpNames.Size = new Size(255, 144);
            this.grpNames.StartPosition = 5;
            this.grpNames.TabIndex = 1;
            this.grpNames.Text = "Sheets";
            // cboNames
            this.cboNames.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cboNames.FormattingEnabled = true;
            this.cboNames.Location = new Point(6, 30);
            this.cboNames.Name = "cboNames";
            this.cboNames.Size = new Size(244, 108);
            this.cboNames.TabIndex = 0;
            this.cboNames.SelectedIndexChanged += new EventHandler(this.cboNames_SelectedIndexChanged);
            // grpSql
            this.grpSql.BackColor = Color.Transparent;
            this.grpSql.Controls.Add(this.txt_SQL);
            this.grpSql.Controls.Add(this.btnExt);
            this.grpSql.Location = new Point(533, 153);
            this.grpSql.Name = "grpSql";
            this.grpSql.Size = new Size(254, 290);
            this.grpSql.StartPosition = 5;
            this.grpSql.TabIndex = 2;
            this.grpSql.Text = "SQL";
            // txt_SQL
            this.txt_SQL.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_SQL.BorderStyle = BorderStyle.FixedSingle;
            this.txt_SQL.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txt_SQL.Location = new Point(6, 30);
            this.txt_SQL.Multiline = true;
            this.txt_SQL.Name = "txt_SQL";
            this.txt_SQL.Size = new Size(242, 223);
            this.txt_SQL.TabIndex = 0;
            // btnExt
            this.btnExt.BackColor = Color.Transparent;
            this.btnExt.BackImage = (Image)resources.GetObject("btnExt.BackImage");
            this.btnExt.ButtonMenu = null;
            this.btnExt.CornerRadius = 0;
            this.btnExt.Location = new Point(173, 257);
            this.btnExt.Margin = new Padding(3, 1, 3, 1);
            this.btnExt.Name = "btnExt";
            this.btnExt.Size = new Size(74, 28);
            this.btnExt.TabIndex = 0;
            this.btnExt.Text = "Run";
            this.btnExt.UseVisualStyleBackColor = true;
            this.btnExt.Click += new EventHandler(this.btnExt_TextChanged);
            // btnCancel
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BackImage = (Image)resources.GetObject("btnCancel.BackImage");
            this.btnCancel.ButtonMenu = null;
            this.btnCancel.CornerRadius = 0;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(719, 449);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(68, 33);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // btnPreview
            this.btnPreview.BackColor = Color.Transparent;
            this.btnPreview.BackImage = (Image)resources.GetObject("btnPreview.BackImage");
            this.btnPreview.ButtonMenu = null;
            this.btnPreview.CornerRadius = 0;
            this.btnPreview.Enabled = false;
            this.btnPreview.Location = new Point(645, 449);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(68, 33);
            this.btnPreview.TabIndex = 3;
            this.btnPreview.Text = "OK";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // lblTip
            this.lblTip.BackColor = Color.Transparent;
            this.lblTip.Location = new Point(77, 455);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new Size(562, 20);
            this.lblTip.TabIndex = 10;
            this.lblTip.Text = "Select a sheet or edit the query, then click OK.";
            this.lblTip.TextAlign = ContentAlignment.MiddleRight;
            // frmExcel
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(792, 487);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grpSql);
            this.Controls.Add(this.grpNames);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.grpFile);
            this.Name = "frmExcel";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Excel Data Source";
            this.Load += new EventHandler(this.Form1_Load);
            this.grpFile.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.grpPreview.ResumeLayout(false);
            ((ISupportInitialize)this.gridList).EndInit();
            this.grpNames.ResumeLayout(false);
            this.grpSql.ResumeLayout(false);
            this.grpSql.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
