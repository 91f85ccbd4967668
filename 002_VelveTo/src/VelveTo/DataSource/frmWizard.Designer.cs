namespace VelveTo.DataSource
{
    partial class frmWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWizard));
            this.gbDataSourceType = new VelveTo.Controls.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rbExcel = new System.Windows.Forms.RadioButton();
            this.rbAccess = new System.Windows.Forms.RadioButton();
            this.rbSqlServer = new System.Windows.Forms.RadioButton();
            this.customLabel9 = new VelveTo.Controls.CustomLabel();
            this.rbNpoiExcel = new System.Windows.Forms.RadioButton();
            this.rbOledb = new System.Windows.Forms.RadioButton();
            this.lblAccess = new VelveTo.Controls.CustomLabel();
            this.lblExcel = new VelveTo.Controls.CustomLabel();
            this.lblOledb = new VelveTo.Controls.CustomLabel();
            this.lblSqlServer = new VelveTo.Controls.CustomLabel();
            this.lblOracle = new VelveTo.Controls.CustomLabel();
            this.lblMySql = new VelveTo.Controls.CustomLabel();
            this.rbTextFile = new System.Windows.Forms.RadioButton();
            this.lblSqlite = new VelveTo.Controls.CustomLabel();
            this.lblText = new VelveTo.Controls.CustomLabel();
            this.rbAddIn = new System.Windows.Forms.RadioButton();
            this.pictureBerak = new System.Windows.Forms.PictureBox();
            this.rbSqlite = new System.Windows.Forms.RadioButton();
            this.customLabel10 = new VelveTo.Controls.CustomLabel();
            this.btnNext = new VelveTo.Controls.GlassButton();
            this.btnCancel = new VelveTo.Controls.GlassButton();
            this.gbDataSourceType.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBerak)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDataSourceType
            // 
            this.gbDataSourceType.BackColor = System.Drawing.Color.Transparent;
            this.gbDataSourceType.Controls.Add(this.tableLayoutPanel1);
            this.gbDataSourceType.Controls.Add(this.pictureBerak);
            this.gbDataSourceType.Controls.Add(this.rbSqlite);
            this.gbDataSourceType.Controls.Add(this.customLabel10);
            this.gbDataSourceType.Location = new System.Drawing.Point(6, 4);
            this.gbDataSourceType.Name = "gbDataSourceType";
            this.gbDataSourceType.Size = new System.Drawing.Size(484, 282);
            this.gbDataSourceType.StartPosition = (int)VelveTo.Controls.GroupBox.StartPositions.Top;
            this.gbDataSourceType.TabIndex = 0;
            this.gbDataSourceType.Text = "";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.rbExcel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rbAccess, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.rbSqlServer, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.customLabel9, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.rbNpoiExcel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.rbOledb, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblAccess, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblExcel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblOledb, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSqlServer, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblOracle, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblMySql, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.rbTextFile, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblSqlite, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblText, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.rbAddIn, 0, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(122, 56);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(338, 221);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // rbExcel
            // 
            this.rbExcel.AutoSize = true;
            this.rbExcel.Location = new System.Drawing.Point(3, 33);
            this.rbExcel.Name = "rbExcel";
            this.rbExcel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.rbExcel.Size = new System.Drawing.Size(97, 21);
            this.rbExcel.TabIndex = 0;
            this.rbExcel.TabStop = true;
            this.rbExcel.Text = "Microsoft Excel";
            this.rbExcel.UseVisualStyleBackColor = true;
            // 
            // rbAccess
            // 
            this.rbAccess.AutoSize = true;
            this.rbAccess.Location = new System.Drawing.Point(3, 60);
            this.rbAccess.Name = "rbAccess";
            this.rbAccess.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.rbAccess.Size = new System.Drawing.Size(105, 21);
            this.rbAccess.TabIndex = 0;
            this.rbAccess.TabStop = true;
            this.rbAccess.Text = "Microsoft Access";
            this.rbAccess.UseVisualStyleBackColor = true;
            // 
            // rbSqlServer
            // 
            this.rbSqlServer.AutoSize = true;
            this.rbSqlServer.Location = new System.Drawing.Point(3, 87);
            this.rbSqlServer.Name = "rbSqlServer";
            this.rbSqlServer.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.rbSqlServer.Size = new System.Drawing.Size(127, 21);
            this.rbSqlServer.TabIndex = 0;
            this.rbSqlServer.TabStop = true;
            this.rbSqlServer.Text = "Microsoft SQL Server";
            this.rbSqlServer.UseVisualStyleBackColor = true;
            // 
            // customLabel9
            // 
            this.customLabel9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.customLabel9.AutoSize = true;
            this.customLabel9.Location = new System.Drawing.Point(164, 200);
            this.customLabel9.Name = "customLabel9";
            this.customLabel9.Size = new System.Drawing.Size(31, 13);
            this.customLabel9.TabIndex = 1;
            this.customLabel9.Text = "XML";
            // 
            // rbNpoiExcel
            // 
            this.rbNpoiExcel.AutoSize = true;
            this.rbNpoiExcel.Location = new System.Drawing.Point(3, 168);
            this.rbNpoiExcel.Name = "rbNpoiExcel";
            this.rbNpoiExcel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.rbNpoiExcel.Size = new System.Drawing.Size(74, 21);
            this.rbNpoiExcel.TabIndex = 0;
            this.rbNpoiExcel.TabStop = true;
            this.rbNpoiExcel.Text = "NPOI Excel";
            this.rbNpoiExcel.UseVisualStyleBackColor = true;
            // 
            // rbOledb
            // 
            this.rbOledb.AutoSize = true;
            this.rbOledb.Location = new System.Drawing.Point(3, 114);
            this.rbOledb.Name = "rbOledb";
            this.rbOledb.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.rbOledb.Size = new System.Drawing.Size(56, 21);
            this.rbOledb.TabIndex = 0;
            this.rbOledb.TabStop = true;
            this.rbOledb.Text = "OleDB";
            this.rbOledb.UseVisualStyleBackColor = true;
            // 
            // lblAccess
            // 
            this.lblAccess.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAccess.AutoSize = true;
            this.lblAccess.Location = new System.Drawing.Point(164, 8);
            this.lblAccess.Name = "lblAccess";
            this.lblAccess.Size = new System.Drawing.Size(55, 13);
            this.lblAccess.TabIndex = 1;
            this.lblAccess.Text = "Improt db";
            // 
            // lblExcel
            // 
            this.lblExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExcel.AutoSize = true;
            this.lblExcel.Location = new System.Drawing.Point(3, 8);
            this.lblExcel.Name = "lblExcel";
            this.lblExcel.Size = new System.Drawing.Size(67, 13);
            this.lblExcel.TabIndex = 1;
            this.lblExcel.Text = "Improt excel";
            // 
            // lblOledb
            // 
            this.lblOledb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOledb.AutoSize = true;
            this.lblOledb.IgnoreLanguage = true;
            this.lblOledb.Location = new System.Drawing.Point(164, 37);
            this.lblOledb.Name = "lblOledb";
            this.lblOledb.Size = new System.Drawing.Size(42, 13);
            this.lblOledb.TabIndex = 1;
            this.lblOledb.Text = "Driver *";
            // 
            // lblSqlServer
            // 
            this.lblSqlServer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSqlServer.AutoSize = true;
            this.lblSqlServer.IgnoreLanguage = true;
            this.lblSqlServer.Location = new System.Drawing.Point(164, 64);
            this.lblSqlServer.Name = "lblSqlServer";
            this.lblSqlServer.Size = new System.Drawing.Size(42, 13);
            this.lblSqlServer.TabIndex = 1;
            this.lblSqlServer.Text = "Driver *";
            // 
            // lblOracle
            // 
            this.lblOracle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOracle.AutoSize = true;
            this.lblOracle.IgnoreLanguage = true;
            this.lblOracle.Location = new System.Drawing.Point(164, 91);
            this.lblOracle.Name = "lblOracle";
            this.lblOracle.Size = new System.Drawing.Size(42, 13);
            this.lblOracle.TabIndex = 1;
            this.lblOracle.Text = "Driver *";
            // 
            // lblMySql
            // 
            this.lblMySql.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMySql.AutoSize = true;
            this.lblMySql.IgnoreLanguage = true;
            this.lblMySql.Location = new System.Drawing.Point(164, 118);
            this.lblMySql.Name = "lblMySql";
            this.lblMySql.Size = new System.Drawing.Size(42, 13);
            this.lblMySql.TabIndex = 1;
            this.lblMySql.Text = "Driver *";
            // 
            // rbTextFile
            // 
            this.rbTextFile.AutoSize = true;
            this.rbTextFile.Location = new System.Drawing.Point(3, 141);
            this.rbTextFile.Name = "rbTextFile";
            this.rbTextFile.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.rbTextFile.Size = new System.Drawing.Size(87, 21);
            this.rbTextFile.TabIndex = 0;
            this.rbTextFile.TabStop = true;
            this.rbTextFile.Text = "Text or Csv";
            this.rbTextFile.UseVisualStyleBackColor = true;
            // 
            // lblSqlite
            // 
            this.lblSqlite.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSqlite.AutoSize = true;
            this.lblSqlite.Location = new System.Drawing.Point(164, 145);
            this.lblSqlite.Name = "lblSqlite";
            this.lblSqlite.Size = new System.Drawing.Size(31, 13);
            this.lblSqlite.TabIndex = 1;
            this.lblSqlite.Text = "XML";
            // 
            // lblText
            // 
            this.lblText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(164, 172);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(31, 13);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "XML";
            // 
            // rbAddIn
            // 
            this.rbAddIn.AutoSize = true;
            this.rbAddIn.Location = new System.Drawing.Point(3, 195);
            this.rbAddIn.Name = "rbAddIn";
            this.rbAddIn.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.rbAddIn.Size = new System.Drawing.Size(85, 21);
            this.rbAddIn.TabIndex = 0;
            this.rbAddIn.TabStop = true;
            this.rbAddIn.Text = "Excel AddIn";
            this.rbAddIn.UseVisualStyleBackColor = true;
            // 
            // pictureBerak
            // 
            this.pictureBerak.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBerak.Image = global::VelveTo.Properties.Resources.wizard;
            this.pictureBerak.Location = new System.Drawing.Point(0, 0);
            this.pictureBerak.Name = "pictureBerak";
            this.pictureBerak.Size = new System.Drawing.Size(484, 50);
            this.pictureBerak.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBerak.TabIndex = 3;
            this.pictureBerak.TabStop = false;
            // 
            // rbSqlite
            // 
            this.rbSqlite.AutoSize = true;
            this.rbSqlite.Location = new System.Drawing.Point(35, 201);
            this.rbSqlite.Name = "rbSqlite";
            this.rbSqlite.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.rbSqlite.Size = new System.Drawing.Size(56, 21);
            this.rbSqlite.TabIndex = 0;
            this.rbSqlite.TabStop = true;
            this.rbSqlite.Text = "Sqlite";
            this.rbSqlite.UseVisualStyleBackColor = true;
            this.rbSqlite.Visible = false;
            // 
            // customLabel10
            // 
            this.customLabel10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.customLabel10.AutoSize = true;
            this.customLabel10.IgnoreLanguage = true;
            this.customLabel10.Location = new System.Drawing.Point(32, 237);
            this.customLabel10.Name = "customLabel10";
            this.customLabel10.Size = new System.Drawing.Size(42, 13);
            this.customLabel10.TabIndex = 1;
            this.customLabel10.Text = "Driver *";
            this.customLabel10.Visible = false;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BackImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackImage")));
            this.btnNext.ButtonMenu = null;
            this.btnNext.CornerRadius = 0;
            this.btnNext.Location = new System.Drawing.Point(348, 292);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(68, 33);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.next);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackImage")));
            this.btnCancel.ButtonMenu = null;
            this.btnCancel.CornerRadius = 0;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(422, 292);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 33);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.cancel);
            // 
            // frmWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(496, 330);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.gbDataSourceType);
            this.Name = "frmWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create new data source";
            this.gbDataSourceType.ResumeLayout(false);
            this.gbDataSourceType.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBerak)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.GroupBox gbDataSourceType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton rbExcel;
        private System.Windows.Forms.RadioButton rbAccess;
        private System.Windows.Forms.RadioButton rbSqlServer;
        private VelveTo.Controls.CustomLabel customLabel9;
        private VelveTo.Controls.CustomLabel lblAccess;
        private VelveTo.Controls.CustomLabel lblExcel;
        private VelveTo.Controls.CustomLabel lblOledb;
        private VelveTo.Controls.CustomLabel lblSqlServer;
        private VelveTo.Controls.CustomLabel lblOracle;
        private VelveTo.Controls.CustomLabel lblMySql;
        private System.Windows.Forms.RadioButton rbSqlite;
        private VelveTo.Controls.CustomLabel customLabel10;
        private VelveTo.Controls.GlassButton btnNext;
        private VelveTo.Controls.GlassButton btnCancel;
        private System.Windows.Forms.PictureBox pictureBerak;
        private VelveTo.Controls.CustomLabel lblSqlite;
        private VelveTo.Controls.CustomLabel lblText;
        private System.Windows.Forms.RadioButton rbTextFile;
        private System.Windows.Forms.RadioButton rbOledb;
        private System.Windows.Forms.RadioButton rbNpoiExcel;
        private System.Windows.Forms.RadioButton rbAddIn;
    }
}
