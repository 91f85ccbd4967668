/*
 * Lets the user pick an Excel workbook, reads its sheet names through the INpoiExcel plug-in, and
 * previews the selected sheet in a grid. On OK it writes the file, both flags, the column names
 * and the sheet name into the handed-in config. Browse and Load call LoadSheets, which fills the
 * sheet list. Selecting a sheet or toggling the header box calls OpenSheet, which reads the sheet
 * and rebuilds the column list. The excel and columns fields carry that state to OK, and OK is
 * enabled only after a sheet has been read without error.
 */
namespace VelveTo.DataSource
{
using VelveTo.Controls;
using Dialogs;
using PlugInLoaders;
using LabelPrinting5;
using TextBoxControls;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Excel source read by the Excel plug-in: a workbook, one of its sheets and the header flag.
/// The sheet name is kept in SplitChar, which LoadDataTable hands to GetSheetData.
/// </summary>
public class frmNpoiExcel : DataSourceBaseForm
    {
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
        private GlassButton btnCancel;
        private GlassButton btnPreview;
        private CustomLabel lblTip;
        private FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.CheckBox chkIsRelPath;
        /// <summary>
        /// Plug-in instance opened on the current workbook. It stays null until LoadSheets finds
        /// the plug-in, and OpenSheet checks it before reading.
        /// </summary>
        private INpoiExcel excel;
        /// <summary>
        /// Column names of the sheet last read. The list is replaced, not cleared, on each read, so
        /// the list handed to the config on OK is not changed later.
        /// </summary>
        private List<string> columns = new List<string>();

        public frmNpoiExcel()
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
                file.Filter = StringTables.UiText.ExcelFilter2007;
                // With copying on, the dialog starts in the data folder, where earlier copies are
                // kept.
                if (chkIsRelPath.Checked)
                {
                    file.InitialDirectory = SystemConfig.AppDataFilePath;
                }
                file.FileName = txtAddress.Text;
                if (file.ShowDialog() == DialogResult.OK)
                {
                    txtAddress.Text = file.FileName;
                    this.LoadSheets();
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Opens the workbook through the plug-in and lists its sheets; selecting the first one
        /// previews it. A missing plug-in has already been reported by the loader.
        /// </summary>
        private void LoadSheets()
        {
            this.cboNames.Items.Clear();
            // OK stays off from here until OpenSheet reads a sheet, so a workbook with no sheets
            // or a missing plug-in cannot be confirmed.
            btnPreview.Enabled = false;
            this.excel = PlugInLoader.LoadNpoiExcel();
            if (this.excel == null)
            {
                return;
            }
            // The plug-in is always told the path is absolute, whatever chkIsRelPath says; the
            // text box holds the picked path or the stored File as is.
            this.excel.AbsolutePath = true;
            this.excel.InitExcel(this.txtAddress.Text);
            foreach (string sheet in this.excel.Sheets)
            {
                this.cboNames.Items.Add(sheet);
            }
            if (this.cboNames.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which previews the first sheet at
                // once.
                this.cboNames.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the preview and the column list from the selected sheet. A read error disables OK
        /// until a later read succeeds.
        /// </summary>
        private void OpenSheet()
        {
            if (this.excel == null || this.cboNames.SelectedItem == null)
            {
                return;
            }
            try
            {
                // The flag is set on each read, so toggling the header box and reading again picks
                // up the new setting.
                this.excel.IsFirstRowIsColumn = this.chkIsFirstRowIsColumn.Checked;
                DataTable dt = this.excel.GetSheetData(this.cboNames.SelectedItem.ToString());
                this.gridList.DataSource = dt;
                this.columns = new List<string>();
                foreach (DataColumn dc in dt.Columns)
                {
                    this.columns.Add(dc.ColumnName);
                }
                btnPreview.Enabled = true;
            }
            catch (Exception ex)
            {
                btnPreview.Enabled = false;
                MessageDialog.ShowException(ex);
            }
        }

        private void frmNpoiExcel_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.DataSourceConfigInstance != null && this.DataSourceConfigInstance.DataSourceType == DataSourceType.NPOIExcel && !string.IsNullOrEmpty(this.DataSourceConfigInstance.File))
                {
                    this.txtAddress.Text = this.DataSourceConfigInstance.File;
                    // Setting these boxes raises CheckedChanged, but excel is still null before
                    // LoadSheets, so OpenSheet returns early and no sheet is read until the list
                    // is filled.
                    this.chkIsFirstRowIsColumn.Checked = this.DataSourceConfigInstance.IsFirstRowIsColumn;
                    this.chkIsRelPath.Checked = this.DataSourceConfigInstance.AbsolutePath;
                    this.LoadSheets();
                    // The saved sheet name from SplitChar replaces the first sheet chosen by
                    // LoadSheets; a changed selection reads that sheet again.
                    this.cboNames.SelectedItem = this.DataSourceConfigInstance.SplitChar;
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        private void cboNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OpenSheet();
        }

        private void chkIsFirstRowIsColumn_CheckedChanged(object sender, EventArgs e)
        {
            this.OpenSheet();
        }

        /// <summary>
        /// OK button. With no file chosen the dialog closes as Cancel and the settings are left
        /// untouched. With "copy to data folder" the workbook is copied there and kept by name.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (this.txtAddress.Text.Length > 0)
            {
                if (this.chkIsRelPath.Checked)
                {
                    // For example, a data folder C:\App\Data and D:\x\book.xlsx give
                    // C:\App\Data\book.xlsx. A file already under the data folder is not copied
                    // onto itself, and an existing copy of the same name is overwritten.
                    string copy = SystemConfig.AppDataFilePath + "\\" + Path.GetFileName(this.txtAddress.Text);
                    if (!this.txtAddress.Text.StartsWith(SystemConfig.AppDataFilePath))
                    {
                        File.Copy(this.txtAddress.Text, copy, true);
                    }
                    this.DataSourceConfigInstance.File = copy;
                }
                else
                {
                    this.DataSourceConfigInstance.File = this.txtAddress.Text.Trim();
                }
                this.DataSourceConfigInstance.AbsolutePath = this.chkIsRelPath.Checked;
                this.DataSourceConfigInstance.IsFirstRowIsColumn = this.chkIsFirstRowIsColumn.Checked;
                this.DataSourceConfigInstance.Columns = this.columns;
                // OK is enabled only after OpenSheet has read a selected sheet, and clearing the
                // list in LoadSheets disables it again.
                this.DataSourceConfigInstance.SplitChar = this.cboNames.SelectedItem.ToString();
                this.DataSourceConfigInstance.DataSourceType = DataSourceType.NPOIExcel;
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
            this.btnCancel = new GlassButton();
            this.btnPreview = new GlassButton();
            this.lblTip = new CustomLabel();
            this.grpFile.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.grpPreview.SuspendLayout();
            ((ISupportInitialize)this.gridList).BeginInit();
            this.grpNames.SuspendLayout();
            this.SuspendLayout();
            // grpFile
            this.grpFile.BackColor = Color.Transparent;
            this.grpFile.Controls.Add(this.tableLayoutPanel);
            this.grpFile.Location = new Point(3, 3);
            this.grpFile.Name = "grpFile";
            this.grpFile.Size = new Size(524, 98);
            this.grpFile.TabIndex = 0;
            this.grpFile.Text = StringTables.UiText.DataSourceType_Excel;
            // tableLayoutPanel
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 351F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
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
            // flowLayoutPanel
            this.tableLayoutPanel.SetColumnSpan(this.flowLayoutPanel, 2);
            this.flowLayoutPanel.Controls.Add(this.chkIsFirstRowIsColumn);
            this.flowLayoutPanel.Controls.Add(this.chkIsRelPath);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new Size(425, 25);
            this.flowLayoutPanel.TabIndex = 4;
            // chkIsFirstRowIsColumn
            this.chkIsFirstRowIsColumn.Anchor = AnchorStyles.Left;
            this.chkIsFirstRowIsColumn.AutoSize = true;
            this.chkIsFirstRowIsColumn.Checked = true;
            this.chkIsFirstRowIsColumn.CheckState = CheckState.Checked;
            this.chkIsFirstRowIsColumn.Name = "chkIsFirstRowIsColumn";
            this.chkIsFirstRowIsColumn.TabIndex = 2;
            this.chkIsFirstRowIsColumn.Text = "First row is header";
            this.chkIsFirstRowIsColumn.UseVisualStyleBackColor = true;
            this.chkIsFirstRowIsColumn.CheckedChanged += new EventHandler(this.chkIsFirstRowIsColumn_CheckedChanged);
            // chkIsRelPath
            this.chkIsRelPath.Anchor = AnchorStyles.Left;
            this.chkIsRelPath.AutoSize = true;
            this.chkIsRelPath.Name = "chkIsRelPath";
            this.chkIsRelPath.TabIndex = 3;
            this.chkIsRelPath.Text = "Copy to data folder";
            this.chkIsRelPath.UseVisualStyleBackColor = true;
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
            // grpNames
            this.grpNames.BackColor = Color.Transparent;
            this.grpNames.Controls.Add(this.cboNames);
            this.grpNames.Location = new Point(533, 3);
            this.grpNames.Name = "grpNames";
            this.grpNames.Size = new Size(255, 440);
            this.grpNames.TabIndex = 1;
            this.grpNames.Text = "Sheets";
            // cboNames
            this.cboNames.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cboNames.FormattingEnabled = true;
            this.cboNames.Location = new Point(6, 30);
            this.cboNames.Name = "cboNames";
            this.cboNames.Size = new Size(244, 404);
            this.cboNames.TabIndex = 0;
            this.cboNames.SelectedIndexChanged += new EventHandler(this.cboNames_SelectedIndexChanged);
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
            this.lblTip.Text = "Select a sheet, then click OK.";
            this.lblTip.TextAlign = ContentAlignment.MiddleRight;
            // frmNpoiExcel
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(792, 487);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grpNames);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.grpFile);
            this.Name = "frmNpoiExcel";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTables.UiText.DataSourceType_Excel;
            this.Load += new EventHandler(this.frmNpoiExcel_Load);
            this.grpFile.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.grpPreview.ResumeLayout(false);
            ((ISupportInitialize)this.gridList).EndInit();
            this.grpNames.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
