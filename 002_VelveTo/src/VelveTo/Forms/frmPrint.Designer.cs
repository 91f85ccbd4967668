namespace VelveTo.Forms
{
    partial class frmPrint
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrint));
            this.ribbonTabControl = new VelveTo.Controls.RibbonTabControl();
            this.tabPagePrint = new VelveTo.Controls.RibbonTabPage();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tbCustomRows = new System.Windows.Forms.TextBox();
            this.cmpPrinters = new System.Windows.Forms.ComboBox();
            this.lblPrinter = new VelveTo.Controls.CustomLabel();
            this.lblCustomRowsExample = new VelveTo.Controls.CustomLabel();
            this.lblLabelCopies = new VelveTo.Controls.CustomLabel();
            this.rbCustomRow = new System.Windows.Forms.CheckBox();
            this.flpPrintTool = new System.Windows.Forms.FlowLayoutPanel();
            this.rbApiPrint = new System.Windows.Forms.RadioButton();
            this.rbScriptPrint = new System.Windows.Forms.RadioButton();
            this.cbPrintInfo = new System.Windows.Forms.CheckBox();
            this.lblPrintCount = new VelveTo.Controls.CustomLabel();
            this.lblStart = new VelveTo.Controls.CustomLabel();
            this.lblEnd = new VelveTo.Controls.CustomLabel();
            this.cbIsUsedDatasource = new System.Windows.Forms.CheckBox();
            this.numUpDown = new System.Windows.Forms.NumericUpDown();
            this.numprintCopys = new System.Windows.Forms.NumericUpDown();
            this.numStart = new System.Windows.Forms.NumericUpDown();
            this.numEnd = new System.Windows.Forms.NumericUpDown();
            this.cbAll = new System.Windows.Forms.CheckBox();
            this.btnOk = new VelveTo.Controls.GlassButton();
            this.btnCancel = new VelveTo.Controls.GlassButton();
            this.btnPrinter = new VelveTo.Controls.GlassButton();
            this.ribbonTabControl.SuspendLayout();
            this.tabPagePrint.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.flpPrintTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numprintCopys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonTabControl
            // 
            this.ribbonTabControl.BackColor = System.Drawing.Color.Transparent;
            this.ribbonTabControl.CanCloseTab = false;
            this.ribbonTabControl.Controls.Add(this.tabPagePrint);
            this.ribbonTabControl.DefaultButtonText = "Default";
            this.ribbonTabControl.ItemHeigth = 25;
            this.ribbonTabControl.ItemWidth = 40;
            this.ribbonTabControl.Location = new System.Drawing.Point(6, 6);
            this.ribbonTabControl.Name = "ribbonTabControl";
            this.ribbonTabControl.ShowDefaultButton = true;
            this.ribbonTabControl.Size = new System.Drawing.Size(553, 305);
            this.ribbonTabControl.TabButtonEndColor = System.Drawing.Color.FromArgb(238, 245, 252);
            this.ribbonTabControl.TabIndex = 0;
            this.ribbonTabControl.TabPageDockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            // 
            // tabPagePrint
            // 
            this.tabPagePrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPagePrint.Controls.Add(this.tableLayoutPanel);
            this.tabPagePrint.DockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.tabPagePrint.Key = "tabPagePrint";
            this.tabPagePrint.Name = "tabPagePrint";
            this.tabPagePrint.ShowStart = false;
            this.tabPagePrint.Size = new System.Drawing.Size(551, 278);
            this.tabPagePrint.TabIndex = 0;
            this.tabPagePrint.Text = "Print settings";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 151F));
            this.tableLayoutPanel.Controls.Add(this.tbCustomRows, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.cmpPrinters, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.lblPrinter, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.lblCustomRowsExample, 3, 6);
            this.tableLayoutPanel.Controls.Add(this.lblLabelCopies, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.rbCustomRow, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.flpPrintTool, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.lblPrintCount, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.lblStart, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.lblEnd, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.cbIsUsedDatasource, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.numUpDown, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.numprintCopys, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.numStart, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.numEnd, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.cbAll, 2, 5);
            this.tableLayoutPanel.Controls.Add(this.btnOk, 3, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(5, 10);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 8;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(545, 261);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // tbCustomRows
            // 
            this.tableLayoutPanel.SetColumnSpan(this.tbCustomRows, 2);
            this.tbCustomRows.Enabled = false;
            this.tbCustomRows.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCustomRows.Location = new System.Drawing.Point(141, 189);
            this.tbCustomRows.Name = "tbCustomRows";
            this.tbCustomRows.Size = new System.Drawing.Size(250, 27);
            this.tbCustomRows.TabIndex = 2;
            // 
            // cmpPrinters
            // 
            this.cmpPrinters.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel.SetColumnSpan(this.cmpPrinters, 2);
            this.cmpPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmpPrinters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmpPrinters.FormattingEnabled = true;
            this.cmpPrinters.Location = new System.Drawing.Point(141, 5);
            this.cmpPrinters.Name = "cmpPrinters";
            this.cmpPrinters.Size = new System.Drawing.Size(250, 22);
            this.cmpPrinters.TabIndex = 0;
            this.cmpPrinters.SelectedIndexChanged += new System.EventHandler(this.rb_RestoreConnection_CheckedChanged);
            // 
            // lblPrinter
            // 
            this.lblPrinter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrinter.Location = new System.Drawing.Point(94, 10);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(41, 12);
            this.lblPrinter.TabIndex = 0;
            this.lblPrinter.Text = "Printer:";
            // 
            // lblCustomRowsExample
            // 
            this.lblCustomRowsExample.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCustomRowsExample.AutoSize = true;
            this.lblCustomRowsExample.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustomRowsExample.Location = new System.Drawing.Point(397, 196);
            this.lblCustomRowsExample.Name = "lblCustomRowsExample";
            this.lblCustomRowsExample.Size = new System.Drawing.Size(59, 12);
            this.lblCustomRowsExample.TabIndex = 0;
            this.lblCustomRowsExample.Text = "e.g. 1-5,8";
            // 
            // lblLabelCopies
            // 
            this.lblLabelCopies.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLabelCopies.AutoSize = true;
            this.lblLabelCopies.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLabelCopies.Location = new System.Drawing.Point(34, 43);
            this.lblLabelCopies.Name = "lblLabelCopies";
            this.lblLabelCopies.Size = new System.Drawing.Size(101, 12);
            this.lblLabelCopies.TabIndex = 0;
            this.lblLabelCopies.Text = "Copies per label:";
            // 
            // rbCustomRow
            // 
            this.rbCustomRow.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rbCustomRow.AutoSize = true;
            this.rbCustomRow.Enabled = false;
            this.rbCustomRow.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbCustomRow.Location = new System.Drawing.Point(63, 194);
            this.rbCustomRow.Name = "rbCustomRow";
            this.rbCustomRow.Size = new System.Drawing.Size(72, 16);
            this.rbCustomRow.TabIndex = 7;
            this.rbCustomRow.Text = "Custom rows";
            this.rbCustomRow.UseVisualStyleBackColor = true;
            this.rbCustomRow.CheckedChanged += new System.EventHandler(this.cbCustomRow_CheckedChanged);
            // 
            // flpPrintTool
            // 
            this.flpPrintTool.AutoSize = true;
            this.flpPrintTool.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.SetColumnSpan(this.flpPrintTool, 3);
            this.flpPrintTool.Controls.Add(this.rbApiPrint);
            this.flpPrintTool.Controls.Add(this.rbScriptPrint);
            this.flpPrintTool.Controls.Add(this.cbPrintInfo);
            this.flpPrintTool.Location = new System.Drawing.Point(141, 222);
            this.flpPrintTool.Name = "flpPrintTool";
            this.flpPrintTool.Size = new System.Drawing.Size(256, 22);
            this.flpPrintTool.TabIndex = 4;
            // 
            // rbApiPrint
            // 
            this.rbApiPrint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbApiPrint.AutoSize = true;
            this.rbApiPrint.Checked = true;
            this.rbApiPrint.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbApiPrint.Location = new System.Drawing.Point(3, 3);
            this.rbApiPrint.Name = "rbApiPrint";
            this.rbApiPrint.Size = new System.Drawing.Size(71, 16);
            this.rbApiPrint.TabIndex = 0;
            this.rbApiPrint.TabStop = true;
            this.rbApiPrint.Text = "API print";
            this.rbApiPrint.UseVisualStyleBackColor = true;
            // 
            // rbScriptPrint
            // 
            this.rbScriptPrint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbScriptPrint.AutoSize = true;
            this.rbScriptPrint.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbScriptPrint.Location = new System.Drawing.Point(80, 3);
            this.rbScriptPrint.Name = "rbScriptPrint";
            this.rbScriptPrint.Size = new System.Drawing.Size(71, 16);
            this.rbScriptPrint.TabIndex = 1;
            this.rbScriptPrint.Text = "Script print";
            this.rbScriptPrint.UseVisualStyleBackColor = true;
            // 
            // cbPrintInfo
            // 
            this.cbPrintInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbPrintInfo.AutoSize = true;
            this.cbPrintInfo.Checked = true;
            this.cbPrintInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrintInfo.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPrintInfo.Location = new System.Drawing.Point(157, 3);
            this.cbPrintInfo.Name = "cbPrintInfo";
            this.cbPrintInfo.Size = new System.Drawing.Size(96, 16);
            this.cbPrintInfo.TabIndex = 2;
            this.cbPrintInfo.Text = "Show print info";
            this.cbPrintInfo.UseVisualStyleBackColor = true;
            // 
            // lblPrintCount
            // 
            this.lblPrintCount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPrintCount.AutoSize = true;
            this.lblPrintCount.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrintCount.Location = new System.Drawing.Point(82, 75);
            this.lblPrintCount.Name = "lblPrintCount";
            this.lblPrintCount.Size = new System.Drawing.Size(53, 12);
            this.lblPrintCount.TabIndex = 0;
            this.lblPrintCount.Text = "Print count:";
            // 
            // lblStart
            // 
            this.lblStart.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStart.AutoSize = true;
            this.lblStart.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStart.Location = new System.Drawing.Point(82, 135);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(53, 12);
            this.lblStart.TabIndex = 0;
            this.lblStart.Text = "Start row:";
            // 
            // lblEnd
            // 
            this.lblEnd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEnd.AutoSize = true;
            this.lblEnd.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEnd.Location = new System.Drawing.Point(82, 165);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(53, 12);
            this.lblEnd.TabIndex = 0;
            this.lblEnd.Text = "End row:";
            // 
            // cbIsUsedDatasource
            // 
            this.cbIsUsedDatasource.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbIsUsedDatasource.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.cbIsUsedDatasource, 2);
            this.cbIsUsedDatasource.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbIsUsedDatasource.Location = new System.Drawing.Point(141, 103);
            this.cbIsUsedDatasource.Name = "cbIsUsedDatasource";
            this.cbIsUsedDatasource.Size = new System.Drawing.Size(156, 16);
            this.cbIsUsedDatasource.TabIndex = 4;
            this.cbIsUsedDatasource.Text = "Print data source rows";
            this.cbIsUsedDatasource.UseVisualStyleBackColor = true;
            this.cbIsUsedDatasource.CheckedChanged += new System.EventHandler(this.cbIsUsedDatasource_CheckedChanged);
            // 
            // numUpDown
            // 
            this.numUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numUpDown.Location = new System.Drawing.Point(141, 36);
            this.numUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUpDown.Name = "numUpDown";
            this.numUpDown.Size = new System.Drawing.Size(70, 26);
            this.numUpDown.TabIndex = 2;
            this.numUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numprintCopys
            // 
            this.numprintCopys.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numprintCopys.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numprintCopys.Location = new System.Drawing.Point(141, 69);
            this.numprintCopys.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numprintCopys.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numprintCopys.Name = "numprintCopys";
            this.numprintCopys.Size = new System.Drawing.Size(70, 26);
            this.numprintCopys.TabIndex = 3;
            this.numprintCopys.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numStart
            // 
            this.numStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numStart.Enabled = false;
            this.numStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numStart.Location = new System.Drawing.Point(141, 129);
            this.numStart.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numStart.Name = "numStart";
            this.numStart.Size = new System.Drawing.Size(70, 26);
            this.numStart.TabIndex = 5;
            this.numStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numEnd
            // 
            this.numEnd.Enabled = false;
            this.numEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numEnd.Location = new System.Drawing.Point(141, 159);
            this.numEnd.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numEnd.Name = "numEnd";
            this.numEnd.Size = new System.Drawing.Size(70, 26);
            this.numEnd.TabIndex = 6;
            this.numEnd.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cbAll
            // 
            this.cbAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbAll.AutoSize = true;
            this.cbAll.Enabled = false;
            this.cbAll.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbAll.Location = new System.Drawing.Point(217, 163);
            this.cbAll.Name = "cbAll";
            this.cbAll.Size = new System.Drawing.Size(72, 16);
            this.cbAll.TabIndex = 7;
            this.cbAll.Text = "All rows";
            this.cbAll.UseVisualStyleBackColor = true;
            this.cbAll.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.AutoSize = true;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackImage")));
            this.btnOk.ButtonMenu = null;
            this.btnOk.CornerRadius = 0;
            this.btnOk.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Location = new System.Drawing.Point(397, 0);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(144, 33);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Reset printer";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.button_ResetPrinter_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackImage")));
            this.btnCancel.ButtonMenu = null;
            this.btnCancel.CornerRadius = 0;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(484, 316);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 35);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnPrinter
            // 
            this.btnPrinter.BackColor = System.Drawing.Color.Transparent;
            this.btnPrinter.BackImage = ((System.Drawing.Image)(resources.GetObject("btnPrinter.BackImage")));
            this.btnPrinter.ButtonMenu = null;
            this.btnPrinter.CornerRadius = 0;
            this.btnPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnPrinter.Location = new System.Drawing.Point(403, 316);
            this.btnPrinter.Name = "btnPrinter";
            this.btnPrinter.Size = new System.Drawing.Size(75, 35);
            this.btnPrinter.TabIndex = 0;
            this.btnPrinter.Text = "Print";
            this.btnPrinter.UseVisualStyleBackColor = true;
            this.btnPrinter.Click += new System.EventHandler(this.button_OkButton_Click);
            // 
            // frmPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(565, 355);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrinter);
            this.Controls.Add(this.ribbonTabControl);
            this.Name = "frmPrint";
            this.Text = "Print";
            this.Load += new System.EventHandler(this.frmPrint_Load);
            this.ribbonTabControl.ResumeLayout(false);
            this.tabPagePrint.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.flpPrintTool.ResumeLayout(false);
            this.flpPrintTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numprintCopys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd)).EndInit();
            this.ResumeLayout(false);

        }

        private VelveTo.Controls.RibbonTabControl ribbonTabControl;
        private VelveTo.Controls.RibbonTabPage tabPagePrint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private VelveTo.Controls.CustomLabel lblPrinter;
        private VelveTo.Controls.CustomLabel lblLabelCopies;
        private VelveTo.Controls.CustomLabel lblPrintCount;
        private VelveTo.Controls.CustomLabel lblStart;
        private VelveTo.Controls.CustomLabel lblEnd;
        private System.Windows.Forms.ComboBox cmpPrinters;
        private System.Windows.Forms.FlowLayoutPanel flpPrintTool;
        private System.Windows.Forms.RadioButton rbApiPrint;
        private System.Windows.Forms.RadioButton rbScriptPrint;
        private System.Windows.Forms.CheckBox cbPrintInfo;
        private System.Windows.Forms.CheckBox cbIsUsedDatasource;
        private System.Windows.Forms.NumericUpDown numUpDown;
        private System.Windows.Forms.NumericUpDown numprintCopys;
        private VelveTo.Controls.GlassButton btnOk;
        private System.Windows.Forms.NumericUpDown numStart;
        private System.Windows.Forms.NumericUpDown numEnd;
        private System.Windows.Forms.CheckBox cbAll;
        private VelveTo.Controls.GlassButton btnCancel;
        private VelveTo.Controls.GlassButton btnPrinter;
        private System.Windows.Forms.CheckBox rbCustomRow;
        private System.Windows.Forms.TextBox tbCustomRows;
        private VelveTo.Controls.CustomLabel lblCustomRowsExample;
    }
}
