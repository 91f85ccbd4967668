/*
 * Lets the user pick a delimited text file, set its delimiter and header flag, and preview it
 * before committing. The path box is read-only, so the path changes only through the browse
 * dialog. A new path, each delimiter edit and each header toggle call OpenText, which rereads the
 * file into the private textConfig and refreshes the grid. OK copies textConfig into the shared
 * DataSourceConfigInstance and marks it as Text; Cancel closes without touching it. On load, an
 * existing Text config is replayed into the controls and read.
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
/// Text/CSV source: a file, a delimiter and the header flag, previewed through
/// DataSourceLoader.ReadTextFile.
/// </summary>
public class frmTextSource : DataSourceBaseForm
    {
        private IContainer components;
        private VelveTo.Controls.GroupBox grpFile;
        private TableLayoutPanel tableLayoutPanel;
        private CustomLabel lblAddress;
        private PlainTextBox txtAddress;
        private GlassButton btnExplorer;
        private CustomLabel lblSplitChar;
        private PlainTextBox txtSplitChar;
        private System.Windows.Forms.CheckBox chkIsFirstRowIsColumn;
        private VelveTo.Controls.GroupBox grpPreview;
        private SmartGrid gridList;
        private GlassButton btnCancel;
        private GlassButton btnPreview;
        private CustomLabel lblTip;
        /// <summary>
        /// Working copy written by every read, including a failed one; nothing reaches
        /// DataSourceConfigInstance until OK.
        /// </summary>
        private DataSourceConfig textConfig = new DataSourceConfig();

        public frmTextSource()
        {
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                FileDialog file = new OpenFileDialog();
                file.Filter = StringTables.UiText.TextFilter;
                file.FileName = txtAddress.Text;
                if (file.ShowDialog() == DialogResult.OK)
                {
                    txtAddress.Text = file.FileName;
                    this.OpenText();
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Reads the file as DataSourceLoader will, fills the preview and the column list. A read
        /// error disables OK until a later read succeeds.
        /// </summary>
        private void OpenText()
        {
            // With no path there is nothing to read, so changing the delimiter or header flag
            // before a file is chosen leaves the grid and the OK button as they are.
            if (this.txtAddress.Text.Length == 0)
            {
                return;
            }
            try
            {
                this.textConfig.File = this.txtAddress.Text;
                this.textConfig.SplitChar = this.txtSplitChar.Text;
                this.textConfig.IsFirstRowIsColumn = this.chkIsFirstRowIsColumn.Checked;
                DataTable dt = DataSourceLoader.ReadTextFile(this.textConfig);
                this.gridList.DataSource = dt;
                // A fresh list, so column names from an earlier file or delimiter do not linger.
                this.textConfig.Columns = new List<string>();
                foreach (DataColumn dc in dt.Columns)
                {
                    this.textConfig.Columns.Add(dc.ColumnName);
                }
                btnPreview.Enabled = true;
            }
            catch (Exception ex)
            {
                // textConfig now holds the new path and delimiter, but its Columns still come from
                // the last good read, so disabling OK keeps that mix out of the shared config.
                btnPreview.Enabled = false;
                MessageDialog.ShowException(ex);
            }
        }

        private void frmTextSource_Load(object sender, EventArgs e)
        {
            if (this.DataSourceConfigInstance != null && this.DataSourceConfigInstance.DataSourceType == DataSourceType.Text && !string.IsNullOrEmpty(this.DataSourceConfigInstance.File))
            {
                // The path is restored first, so the delimiter and checkbox assignments below,
                // which fire Option_Changed, can already read the file; the explicit OpenText
                // still ensures a read when neither value changes.
                this.txtAddress.Text = this.DataSourceConfigInstance.File;
                this.txtSplitChar.Text = this.DataSourceConfigInstance.SplitChar;
                this.chkIsFirstRowIsColumn.Checked = this.DataSourceConfigInstance.IsFirstRowIsColumn;
                this.OpenText();
            }
        }

        /// <summary>
        /// Handles both the delimiter's TextChanged and the checkbox's CheckedChanged, so each
        /// keystroke in the delimiter box rereads the whole file.
        /// </summary>
        private void Option_Changed(object sender, EventArgs e)
        {
            this.OpenText();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (this.txtAddress.Text.Length > 0)
            {
                this.DataSourceConfigInstance.File = this.textConfig.File;
                this.DataSourceConfigInstance.SplitChar = this.textConfig.SplitChar;
                this.DataSourceConfigInstance.IsFirstRowIsColumn = this.textConfig.IsFirstRowIsColumn;
                this.DataSourceConfigInstance.Columns = this.textConfig.Columns;
                this.DataSourceConfigInstance.DataSourceType = DataSourceType.Text;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // An empty path closes the form as cancelled.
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
            this.tableLayoutPanel = new TableLayoutPanel();
            this.lblAddress = new CustomLabel();
            this.txtAddress = new PlainTextBox();
            this.btnExplorer = new GlassButton();
            this.lblSplitChar = new CustomLabel();
            this.txtSplitChar = new PlainTextBox();
            this.chkIsFirstRowIsColumn = new System.Windows.Forms.CheckBox();
            this.grpPreview = new VelveTo.Controls.GroupBox();
            this.gridList = new SmartGrid();
            this.btnCancel = new GlassButton();
            this.btnPreview = new GlassButton();
            this.lblTip = new CustomLabel();
            this.grpFile.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.grpPreview.SuspendLayout();
            ((ISupportInitialize)this.gridList).BeginInit();
            this.SuspendLayout();
            // grpFile
            this.grpFile.BackColor = Color.Transparent;
            this.grpFile.Controls.Add(this.tableLayoutPanel);
            this.grpFile.Location = new Point(3, 3);
            this.grpFile.Name = "grpFile";
            this.grpFile.Size = new Size(784, 98);
            this.grpFile.TabIndex = 0;
            this.grpFile.Text = StringTables.UiText.DataSourceType_Text;
            // tableLayoutPanel
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 351F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.lblAddress, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.txtAddress, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.btnExplorer, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.lblSplitChar, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.txtSplitChar, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.chkIsFirstRowIsColumn, 2, 1);
            this.tableLayoutPanel.SetColumnSpan(this.chkIsFirstRowIsColumn, 2);
            this.tableLayoutPanel.Location = new Point(3, 31);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new Size(776, 61);
            this.tableLayoutPanel.TabIndex = 0;
            // lblAddress
            this.lblAddress.Anchor = AnchorStyles.Right;
            this.lblAddress.AutoSize = true;
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "File Path:";
            // txtAddress
            this.txtAddress.Anchor = AnchorStyles.Left;
            this.txtAddress.BackColor = Color.White;
            this.txtAddress.BorderStyle = BorderStyle.FixedSingle;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new Size(339, 21);
            this.txtAddress.TabStop = false;
            // btnExplorer
            this.btnExplorer.BackColor = Color.Transparent;
            this.btnExplorer.Margin = new Padding(3, 1, 3, 1);
            this.btnExplorer.Name = "btnExplorer";
            this.btnExplorer.Size = new Size(74, 28);
            this.btnExplorer.TabIndex = 0;
            this.btnExplorer.Text = "Browse";
            this.btnExplorer.UseVisualStyleBackColor = true;
            this.btnExplorer.Click += new EventHandler(this.btnExplorer_Click);
            // lblSplitChar
            this.lblSplitChar.Anchor = AnchorStyles.Right;
            this.lblSplitChar.AutoSize = true;
            this.lblSplitChar.Name = "lblSplitChar";
            this.lblSplitChar.Text = "Delimiter:";
            // txtSplitChar
            this.txtSplitChar.Anchor = AnchorStyles.Left;
            this.txtSplitChar.BorderStyle = BorderStyle.FixedSingle;
            this.txtSplitChar.Name = "txtSplitChar";
            this.txtSplitChar.Size = new Size(40, 21);
            this.txtSplitChar.TabIndex = 1;
            this.txtSplitChar.Text = ",";
            this.txtSplitChar.TextChanged += new EventHandler(this.Option_Changed);
            // chkIsFirstRowIsColumn
            this.chkIsFirstRowIsColumn.Anchor = AnchorStyles.Left;
            this.chkIsFirstRowIsColumn.AutoSize = true;
            this.chkIsFirstRowIsColumn.Checked = true;
            this.chkIsFirstRowIsColumn.CheckState = CheckState.Checked;
            this.chkIsFirstRowIsColumn.Name = "chkIsFirstRowIsColumn";
            this.chkIsFirstRowIsColumn.TabIndex = 2;
            this.chkIsFirstRowIsColumn.Text = "First row is header";
            this.chkIsFirstRowIsColumn.UseVisualStyleBackColor = true;
            this.chkIsFirstRowIsColumn.CheckedChanged += new EventHandler(this.Option_Changed);
            // grpPreview
            this.grpPreview.BackColor = Color.Transparent;
            this.grpPreview.Controls.Add(this.gridList);
            this.grpPreview.Location = new Point(3, 107);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new Size(784, 336);
            this.grpPreview.TabIndex = 2;
            this.grpPreview.Text = StringTables.UiText.OpenFile_Preview;
            // gridList
            this.gridList.AllowUserToDeleteRows = false;
            this.gridList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridList.Location = new Point(6, 30);
            this.gridList.Name = "gridList";
            this.gridList.RowHeadersWidth = 28;
            this.gridList.Size = new Size(773, 301);
            this.gridList.TabIndex = 0;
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
            this.lblTip.Text = "Choose a file and its delimiter, then click OK.";
            this.lblTip.TextAlign = ContentAlignment.MiddleRight;
            // frmTextSource
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(792, 487);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.grpFile);
            this.Name = "frmTextSource";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTables.UiText.DataSourceType_Text;
            this.Load += new EventHandler(this.frmTextSource_Load);
            this.grpFile.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.grpPreview.ResumeLayout(false);
            ((ISupportInitialize)this.gridList).EndInit();
            this.ResumeLayout(false);
        }
    }
}
