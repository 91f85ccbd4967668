namespace VelveTo.DataSource
{
    partial class frmAddIn
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddIn));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpPlugin = new VelveTo.Controls.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFile = new VelveTo.Controls.CustomLabel();
            this.lblPlugIn = new VelveTo.Controls.CustomLabel();
            this.cmbPluginName = new System.Windows.Forms.ComboBox();
            this.btnRefreshColumns = new VelveTo.Controls.GlassButton();
            this.cmbPluginFile = new System.Windows.Forms.ComboBox();
            this.btnOpenPluginFile = new VelveTo.Controls.GlassButton();
            this.grpPreview = new VelveTo.Controls.GroupBox();
            this.gridColumns = new VelveTo.Controls.SmartGrid();
            this.btnClose = new VelveTo.Controls.GlassButton();
            this.btnOK = new VelveTo.Controls.GlassButton();
            this.grpPlugin.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPlugin
            // 
            this.grpPlugin.BackColor = System.Drawing.Color.Transparent;
            this.grpPlugin.Controls.Add(this.tableLayoutPanel1);
            this.grpPlugin.Location = new System.Drawing.Point(6, 3);
            this.grpPlugin.Name = "grpPlugin";
            this.grpPlugin.Size = new System.Drawing.Size(699, 117);
            this.grpPlugin.StartPosition = 5;
            this.grpPlugin.TabIndex = 0;
            this.grpPlugin.Text = "";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 289F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableLayoutPanel1.Controls.Add(this.lblFile, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPlugIn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbPluginName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnRefreshColumns, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbPluginFile, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOpenPluginFile, 3, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 35);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(679, 68);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblFile
            // 
            this.lblFile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(53, 10);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(55, 13);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "";
            // 
            // lblPlugIn
            // 
            this.lblPlugIn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPlugIn.AutoSize = true;
            this.lblPlugIn.Location = new System.Drawing.Point(53, 44);
            this.lblPlugIn.Name = "lblPlugIn";
            this.lblPlugIn.Size = new System.Drawing.Size(55, 13);
            this.lblPlugIn.TabIndex = 0;
            this.lblPlugIn.Text = "";
            // 
            // cmbPluginName
            // 
            this.cmbPluginName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbPluginName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPluginName.FormattingEnabled = true;
            this.cmbPluginName.Location = new System.Drawing.Point(114, 40);
            this.cmbPluginName.Name = "cmbPluginName";
            this.cmbPluginName.Size = new System.Drawing.Size(283, 21);
            this.cmbPluginName.TabIndex = 2;
            // 
            // btnRefreshColumns
            // 
            this.btnRefreshColumns.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRefreshColumns.BackColor = System.Drawing.Color.Transparent;
            this.btnRefreshColumns.BackImage = ((System.Drawing.Image)(resources.GetObject("btnRefreshColumns.BackImage")));
            this.btnRefreshColumns.Enabled = false;
            this.btnRefreshColumns.Location = new System.Drawing.Point(400, 35);
            this.btnRefreshColumns.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefreshColumns.Name = "btnRefreshColumns";
            this.btnRefreshColumns.Size = new System.Drawing.Size(96, 31);
            this.btnRefreshColumns.TabIndex = 3;
            this.btnRefreshColumns.Text = "";
            this.btnRefreshColumns.UseVisualStyleBackColor = true;
            this.btnRefreshColumns.Click += new System.EventHandler(this.btnRefreshColumns_Click);
            // 
            // cmbPluginFile
            // 
            this.cmbPluginFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.cmbPluginFile, 2);
            this.cmbPluginFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPluginFile.FormattingEnabled = true;
            this.cmbPluginFile.Location = new System.Drawing.Point(114, 6);
            this.cmbPluginFile.Name = "cmbPluginFile";
            this.cmbPluginFile.Size = new System.Drawing.Size(436, 21);
            this.cmbPluginFile.TabIndex = 2;
            this.cmbPluginFile.SelectedIndexChanged += new System.EventHandler(this.cmbPluginFile_SelectedIndexChanged);
            // 
            // btnOpenPluginFile
            // 
            this.btnOpenPluginFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOpenPluginFile.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenPluginFile.BackImage = ((System.Drawing.Image)(resources.GetObject("btnOpenPluginFile.BackImage")));
            this.btnOpenPluginFile.Location = new System.Drawing.Point(553, 1);
            this.btnOpenPluginFile.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpenPluginFile.Name = "btnOpenPluginFile";
            this.btnOpenPluginFile.Size = new System.Drawing.Size(96, 31);
            this.btnOpenPluginFile.TabIndex = 3;
            this.btnOpenPluginFile.Text = "";
            this.btnOpenPluginFile.UseVisualStyleBackColor = true;
            this.btnOpenPluginFile.Click += new System.EventHandler(this.btnOpenPluginFile_Click);
            // 
            // grpPreview
            // 
            this.grpPreview.BackColor = System.Drawing.Color.Transparent;
            this.grpPreview.Controls.Add(this.gridColumns);
            this.grpPreview.Location = new System.Drawing.Point(6, 126);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(699, 301);
            this.grpPreview.StartPosition = 5;
            this.grpPreview.TabIndex = 3;
            this.grpPreview.Text = "";
            // 
            // gridColumns
            // 
            this.gridColumns.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.gridColumns.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridColumns.ColumnHeadersHeight = 18;
            this.gridColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridColumns.Location = new System.Drawing.Point(6, 30);
            this.gridColumns.Name = "gridColumns";
            this.gridColumns.RowHeadersWidth = 28;
            this.gridColumns.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.gridColumns.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gridColumns.Size = new System.Drawing.Size(688, 266);
            this.gridColumns.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackImage")));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(637, 433);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(68, 33);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnOpenClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackImage")));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(563, 433);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 33);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmAddIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 471);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.grpPlugin);
            this.Name = "frmAddIn";
            this.Text = "";
            this.Load += new System.EventHandler(this.frmAddIn_Load);
            this.grpPlugin.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grpPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridColumns)).EndInit();
            this.ResumeLayout(false);
        }

        private VelveTo.Controls.GroupBox grpPlugin;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private VelveTo.Controls.CustomLabel lblFile;
        private VelveTo.Controls.CustomLabel lblPlugIn;
        private System.Windows.Forms.ComboBox cmbPluginName;
        private VelveTo.Controls.GlassButton btnRefreshColumns;
        private VelveTo.Controls.GroupBox grpPreview;
        private VelveTo.Controls.SmartGrid gridColumns;
        private VelveTo.Controls.GlassButton btnClose;
        private VelveTo.Controls.GlassButton btnOK;
        private System.Windows.Forms.ComboBox cmbPluginFile;
        private VelveTo.Controls.GlassButton btnOpenPluginFile;
    }
}
