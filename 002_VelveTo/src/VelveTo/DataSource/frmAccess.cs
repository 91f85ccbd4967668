/*
 * Lets the user pick an Access database file and type a SQL query, run the query into a preview
 * grid, and on OK write the file, connection string, query and column names into the config handed
 * in through DataSourceConfigInstance. The work happens in the private accessConfig: Load seeds it
 * with the saved columns, Run rebuilds its connection and columns, and OK copies them across. The
 * handed-in config therefore changes only when OK succeeds. Cancel and Escape close the dialog
 * without touching it.
 */
namespace VelveTo.DataSource
{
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
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Access source: a database file and a query, previewed through DataSourceLoader.ReadOleDb.
/// </summary>
public class frmAccess : DataSourceBaseForm
    {
        private IContainer components;
        private VelveTo.Controls.GroupBox grpFile;
        private CustomLabel lblAddress;
        private PlainTextBox txtAddress;
        private GlassButton btnExplorer;
        private VelveTo.Controls.GroupBox grpPreview;
        private SmartGrid gridList;
        private VelveTo.Controls.GroupBox grpSql;
        private System.Windows.Forms.TextBox txt_SQL;
        private GlassButton btnExt;
        private GlassButton btnCancel;
        private GlassButton btnPreview;
        private CustomLabel lblTip;
        /// <summary>
        /// Scratch config used for running queries. Its Columns list is what OK passes on; it holds
        /// the columns copied in by Load until Run replaces them.
        /// </summary>
        private DataSourceConfig accessConfig = new DataSourceConfig();

        public frmAccess()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// btnCancel also carries DialogResult.Cancel and is the form's CancelButton, so Escape
        /// ends the dialog the same way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                // The path box is read-only, so this dialog and Load are the only ways to set it;
                // the dialog opens on the current path.
                FileDialog file = new OpenFileDialog();
                file.Filter = StringTables.UiText.AccessFilter;
                file.FileName = txtAddress.Text;
                if (file.ShowDialog() == DialogResult.OK)
                {
                    txtAddress.Text = file.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// The provider follows frmExcel's choice: ACE in a 64-bit process, Jet otherwise.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                // For a 64-bit process and C:\d\a.mdb this yields
                // Provider=Microsoft.ACE.OLEDB.12.0;Data Source=C:\d\a.mdb, with the path used as
                // typed.
                string provider = Environment.Is64BitProcess ? "Microsoft.ACE.OLEDB.12.0" : "Microsoft.Jet.OLEDB.4.0";
                return string.Format("Provider={0};Data Source={1}", provider, this.txtAddress.Text);
            }
        }

        /// <summary>
        /// Wired to the Run button: runs the query and fills the preview and the column list.
        /// </summary>
        private void btnExt_Click(object sender, EventArgs e)
        {
            try
            {
                this.accessConfig.ConnectionString = this.ConnectionString;
                this.accessConfig.QuerySql = this.txt_SQL.Text;
                DataTable dt = DataSourceLoader.ReadOleDb(this.accessConfig);
                this.gridList.DataSource = dt;
                // A fresh list is built only after the read succeeds, so a failing query leaves
                // the columns from the previous run or from Load in place.
                this.accessConfig.Columns = new List<string>();
                foreach (DataColumn dc in dt.Columns)
                {
                    this.accessConfig.Columns.Add(dc.ColumnName);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        private void frmAccess_Load(object sender, EventArgs e)
        {
            // A saved config of another source type is ignored, so the form opens blank rather
            // than showing an unrelated file or query.
            if (this.DataSourceConfigInstance != null && this.DataSourceConfigInstance.DataSourceType == DataSourceType.Access)
            {
                this.txtAddress.Text = this.DataSourceConfigInstance.File;
                this.txt_SQL.Text = this.DataSourceConfigInstance.QuerySql;
                this.accessConfig.Columns = this.DataSourceConfigInstance.Columns;
            }
        }

        /// <summary>
        /// OK button. With no file or no query the dialog closes as Cancel and the settings are
        /// left untouched; the columns are those of the last query run.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (this.txtAddress.Text.Length > 0 && this.txt_SQL.Text.Length > 0)
            {
                this.DataSourceConfigInstance.File = this.txtAddress.Text.Trim();
                this.DataSourceConfigInstance.ConnectionString = this.ConnectionString;
                this.DataSourceConfigInstance.QuerySql = this.txt_SQL.Text;
                // The list object itself is handed over; a later Run assigns a new list instead of
                // clearing this one.
                this.DataSourceConfigInstance.Columns = this.accessConfig.Columns;
                this.DataSourceConfigInstance.DataSourceType = DataSourceType.Access;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpFile = new VelveTo.Controls.GroupBox();
            this.lblAddress = new CustomLabel();
            this.txtAddress = new PlainTextBox();
            this.btnExplorer = new GlassButton();
            this.grpPreview = new VelveTo.Controls.GroupBox();
            this.gridList = new SmartGrid();
            this.grpSql = new VelveTo.Controls.GroupBox();
            this.txt_SQL = new System.Windows.Forms.TextBox();
            this.btnExt = new GlassButton();
            this.btnCancel = new GlassButton();
            this.btnPreview = new GlassButton();
            this.lblTip = new CustomLabel();
            this.grpFile.SuspendLayout();
            this.grpPreview.SuspendLayout();
            ((ISupportInitialize)this.gridList).BeginInit();
            this.grpSql.SuspendLayout();
            this.SuspendLayout();
            // grpFile
            this.grpFile.BackColor = Color.Transparent;
            this.grpFile.Controls.Add(this.lblAddress);
            this.grpFile.Controls.Add(this.txtAddress);
            this.grpFile.Controls.Add(this.btnExplorer);
            this.grpFile.Location = new Point(3, 3);
            this.grpFile.Name = "grpFile";
            this.grpFile.Size = new Size(524, 98);
            this.grpFile.TabIndex = 0;
            this.grpFile.Text = StringTables.UiText.DataSourceType_Access;
            // lblAddress
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new Point(24, 42);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "File Path:";
            // txtAddress
            this.txtAddress.BackColor = Color.White;
            this.txtAddress.BorderStyle = BorderStyle.FixedSingle;
            this.txtAddress.Location = new Point(89, 38);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new Size(339, 21);
            this.txtAddress.TabStop = false;
            // btnExplorer
            this.btnExplorer.BackColor = Color.Transparent;
            this.btnExplorer.Location = new Point(440, 35);
            this.btnExplorer.Name = "btnExplorer";
            this.btnExplorer.Size = new Size(74, 28);
            this.btnExplorer.TabIndex = 0;
            this.btnExplorer.Text = "Browse";
            this.btnExplorer.UseVisualStyleBackColor = true;
            this.btnExplorer.Click += new EventHandler(this.btnExplorer_Click);
            // grpPreview
            this.grpPreview.BackColor = Color.Transparent;
            this.grpPreview.Controls.Add(this.gridList);
            this.grpPreview.Location = new Point(3, 107);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new Size(524, 336);
            this.grpPreview.TabIndex = 2;
            this.grpPreview.Text = StringTables.UiText.OpenFile_Preview;
            // gridList
            this.gridList.AllowUserToDeleteRows = false;
            this.gridList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridList.Location = new Point(6, 30);
            this.gridList.Name = "gridList";
            this.gridList.RowHeadersWidth = 28;
            this.gridList.Size = new Size(513, 301);
            this.gridList.TabIndex = 0;
            // grpSql
            this.grpSql.BackColor = Color.Transparent;
            this.grpSql.Controls.Add(this.txt_SQL);
            this.grpSql.Controls.Add(this.btnExt);
            this.grpSql.Location = new Point(533, 3);
            this.grpSql.Name = "grpSql";
            this.grpSql.Size = new Size(254, 440);
            this.grpSql.TabIndex = 1;
            this.grpSql.Text = "SQL";
            // txt_SQL
            this.txt_SQL.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_SQL.BorderStyle = BorderStyle.FixedSingle;
            this.txt_SQL.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txt_SQL.Location = new Point(6, 30);
            this.txt_SQL.Multiline = true;
            this.txt_SQL.Name = "txt_SQL";
            this.txt_SQL.Size = new Size(242, 373);
            this.txt_SQL.TabIndex = 0;
            // btnExt
            this.btnExt.BackColor = Color.Transparent;
            this.btnExt.Location = new Point(173, 407);
            this.btnExt.Name = "btnExt";
            this.btnExt.Size = new Size(74, 28);
            this.btnExt.TabIndex = 1;
            this.btnExt.Text = "Run";
            this.btnExt.UseVisualStyleBackColor = true;
            this.btnExt.Click += new EventHandler(this.btnExt_Click);
            // btnCancel
            this.btnCancel.BackColor = Color.Transparent;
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
            this.lblTip.Text = "Choose a file and write the query, then click OK.";
            this.lblTip.TextAlign = ContentAlignment.MiddleRight;
            // frmAccess
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(792, 487);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grpSql);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.grpFile);
            this.Name = "frmAccess";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTables.UiText.DataSourceType_Access;
            this.Load += new EventHandler(this.frmAccess_Load);
            this.grpFile.ResumeLayout(false);
            this.grpFile.PerformLayout();
            this.grpPreview.ResumeLayout(false);
            ((ISupportInitialize)this.gridList).EndInit();
            this.grpSql.ResumeLayout(false);
            this.grpSql.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
