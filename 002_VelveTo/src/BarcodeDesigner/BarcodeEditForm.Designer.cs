namespace BarcodeDesigner
{
    partial class BarcodeEditForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private VelveTo.Controls.GlassButton btnOk;
        private VelveTo.Controls.GlassButton glassButton2;
        private VelveTo.Controls.GroupBox lblColor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private TextBoxControls.PlainTextBox txtfuncValue;
        private VelveTo.Controls.CustomLabel lblmm;
        private System.Windows.Forms.NumericUpDown numMaxWidth;
        private System.Windows.Forms.Button btnbarColor;
        private VelveTo.Controls.CustomLabel customLabel10;
        private System.Windows.Forms.CheckBox chkSetWidth;
        private System.Windows.Forms.ComboBox cboOrientation;
        private VelveTo.Controls.CustomLabel customLabel6;
        private System.Windows.Forms.ComboBox cboErrorCorrecting;
        private System.Windows.Forms.ComboBox cboMask;
        private VelveTo.Controls.CustomLabel label5;
        private VelveTo.Controls.CustomLabel label7;
        private System.Windows.Forms.ComboBox cboEnCode;
        private VelveTo.Controls.CustomLabel lblforecolor;
        private VelveTo.Controls.CustomLabel customLabel3;
        private System.Windows.Forms.CheckBox chkRe;
        private System.Windows.Forms.CheckBox chkLock;
        private VelveTo.Controls.GroupBox lblLocation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private VelveTo.Controls.CustomLabel customLabel7;
        private VelveTo.Controls.CustomLabel customLabel1;
        private VelveTo.Controls.CustomLabel customLabel2;
        private System.Windows.Forms.NumericUpDown numX;
        private System.Windows.Forms.NumericUpDown numY;
        private VelveTo.Controls.CustomLabel customLabel5;
        private System.Windows.Forms.ComboBox cbobarsize;
        private VelveTo.Controls.CustomLabel customLabel4;
        private System.Windows.Forms.ComboBox cboQRSize;
        private VelveTo.Controls.CustomLabel label1;
        private VelveTo.Controls.RibbonTabControl ribbonTabControl1;
        private VelveTo.Controls.RibbonTabPage defaultPage;
        private VelveTo.Controls.RibbonTabPage dataTabPage;
        private VelveTo.Controls.DataSourceSettings dataSourceSettings1;
        private VelveTo.Controls.CustomLabel customLabel11;
        private System.Windows.Forms.CheckBox chkIsGS1;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager e = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeEditForm));
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOk = new VelveTo.Controls.GlassButton();
            this.glassButton2 = new VelveTo.Controls.GlassButton();
            this.lblColor = new VelveTo.Controls.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.txtfuncValue = new TextBoxControls.PlainTextBox();
            this.lblmm = new VelveTo.Controls.CustomLabel();
            this.numMaxWidth = new System.Windows.Forms.NumericUpDown();
            this.btnbarColor = new System.Windows.Forms.Button();
            this.customLabel10 = new VelveTo.Controls.CustomLabel();
            this.chkSetWidth = new System.Windows.Forms.CheckBox();
            this.cboOrientation = new System.Windows.Forms.ComboBox();
            this.customLabel6 = new VelveTo.Controls.CustomLabel();
            this.cboErrorCorrecting = new System.Windows.Forms.ComboBox();
            this.cboMask = new System.Windows.Forms.ComboBox();
            this.label5 = new VelveTo.Controls.CustomLabel();
            this.label7 = new VelveTo.Controls.CustomLabel();
            this.cboEnCode = new System.Windows.Forms.ComboBox();
            this.lblforecolor = new VelveTo.Controls.CustomLabel();
            this.customLabel3 = new VelveTo.Controls.CustomLabel();
            this.chkRe = new System.Windows.Forms.CheckBox();
            this.chkLock = new System.Windows.Forms.CheckBox();
            this.lblLocation = new VelveTo.Controls.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.customLabel7 = new VelveTo.Controls.CustomLabel();
            this.customLabel1 = new VelveTo.Controls.CustomLabel();
            this.customLabel2 = new VelveTo.Controls.CustomLabel();
            this.numX = new System.Windows.Forms.NumericUpDown();
            this.numY = new System.Windows.Forms.NumericUpDown();
            this.customLabel4 = new VelveTo.Controls.CustomLabel();
            this.cbobarsize = new System.Windows.Forms.ComboBox();
            this.customLabel5 = new VelveTo.Controls.CustomLabel();
            this.cboQRSize = new System.Windows.Forms.ComboBox();
            this.label1 = new VelveTo.Controls.CustomLabel();
            this.customLabel11 = new VelveTo.Controls.CustomLabel();
            this.ribbonTabControl1 = new VelveTo.Controls.RibbonTabControl();
            this.defaultPage = new VelveTo.Controls.RibbonTabPage();
            this.dataTabPage = new VelveTo.Controls.RibbonTabPage();
            this.dataSourceSettings1 = new VelveTo.Controls.DataSourceSettings();
            this.chkIsGS1 = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel2.SuspendLayout();
            this.lblColor.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxWidth)).BeginInit();
            this.lblLocation.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            this.ribbonTabControl1.SuspendLayout();
            this.defaultPage.SuspendLayout();
            this.dataTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.Controls.Add(this.btnOk);
            this.flowLayoutPanel2.Controls.Add(this.glassButton2);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(403, 392);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(144, 43);
            this.flowLayoutPanel2.TabIndex = 7;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackImage = ((System.Drawing.Image)(e.GetObject("btnOk.BackImage")));
            this.btnOk.ButtonMenu = null;
            this.btnOk.CornerRadius = 0;
            this.btnOk.Location = new System.Drawing.Point(3, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(66, 37);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler( this.Btnset_Click );
            // 
            // glassButton2
            // 
            this.glassButton2.BackColor = System.Drawing.Color.Transparent;
            this.glassButton2.BackImage = ((System.Drawing.Image)(e.GetObject("glassButton2.BackImage")));
            this.glassButton2.ButtonMenu = null;
            this.glassButton2.CornerRadius = 0;
            this.glassButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.glassButton2.Location = new System.Drawing.Point(75, 3);
            this.glassButton2.Name = "glassButton2";
            this.glassButton2.Size = new System.Drawing.Size(66, 37);
            this.glassButton2.TabIndex = 1;
            this.glassButton2.Text = "取消";
            this.glassButton2.UseVisualStyleBackColor = true;
            // 
            // lblColor
            // 
            this.lblColor.BackColor = System.Drawing.Color.Transparent;
            this.lblColor.Controls.Add(this.tableLayoutPanel6);
            this.lblColor.Location = new System.Drawing.Point(5, 119);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(529, 220);
            this.lblColor.StartPosition = 5;
            this.lblColor.TabIndex = 6;
            this.lblColor.Text = "条形码参数";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 5;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 100F ));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 88F ));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 85F ));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 84F ));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 20F ));
            this.tableLayoutPanel6.Controls.Add(this.chkIsGS1, 4, 5);
            this.tableLayoutPanel6.Controls.Add(this.txtfuncValue, 4, 3);
            this.tableLayoutPanel6.Controls.Add(this.lblmm, 2, 5);
            this.tableLayoutPanel6.Controls.Add(this.numMaxWidth, 1, 5);
            this.tableLayoutPanel6.Controls.Add(this.btnbarColor, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.customLabel10, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.chkSetWidth, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.cboOrientation, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.customLabel6, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.cboErrorCorrecting, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.cboMask, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.label7, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.cboEnCode, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.lblforecolor, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.customLabel3, 3, 3);
            this.tableLayoutPanel6.Controls.Add(this.chkRe, 4, 2);
            this.tableLayoutPanel6.Controls.Add(this.chkLock, 4, 1);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(5, 32);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 6;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 26F ));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 32F ));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 37F ));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(503, 181);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // txtfuncValue
            // 
            this.txtfuncValue.Location = new System.Drawing.Point(357, 88);
            this.txtfuncValue.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtfuncValue.MaxLength = 20;
            this.txtfuncValue.Name = "txtfuncValue";
            this.txtfuncValue.Size = new System.Drawing.Size(114, 21);
            this.txtfuncValue.TabIndex = 11;
            // 
            // lblmm
            // 
            this.lblmm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblmm.AutoSize = true;
            this.lblmm.IsUnitLabel = true;
            this.lblmm.Location = new System.Drawing.Point(188, 158);
            this.lblmm.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblmm.Name = "lblmm";
            this.lblmm.Size = new System.Drawing.Size(31, 13);
            this.lblmm.TabIndex = 10;
            this.lblmm.Text = "(mm)";
            // 
            // numMaxWidth
            // 
            this.numMaxWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numMaxWidth.DecimalPlaces = 1;
            this.numMaxWidth.Location = new System.Drawing.Point(103, 154);
            this.numMaxWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numMaxWidth.Name = "numMaxWidth";
            this.numMaxWidth.Size = new System.Drawing.Size(64, 21);
            this.numMaxWidth.TabIndex = 9;
            // 
            // btnbarColor
            // 
            this.btnbarColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnbarColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbarColor.Location = new System.Drawing.Point(103, 3);
            this.btnbarColor.Name = "btnbarColor";
            this.btnbarColor.Size = new System.Drawing.Size(50, 19);
            this.btnbarColor.TabIndex = 26;
            this.btnbarColor.UseVisualStyleBackColor = true;
            this.btnbarColor.Click += new System.EventHandler( this.btnbarColor_Click );
            // 
            // customLabel10
            // 
            this.customLabel10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.customLabel10.AutoSize = true;
            this.customLabel10.Location = new System.Drawing.Point(42, 35);
            this.customLabel10.Name = "customLabel10";
            this.customLabel10.Size = new System.Drawing.Size(55, 13);
            this.customLabel10.TabIndex = 11;
            this.customLabel10.Text = "传感器比例";
            // 
            // chkSetWidth
            // 
            this.chkSetWidth.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkSetWidth.AutoSize = true;
            this.chkSetWidth.Location = new System.Drawing.Point(23, 156);
            this.chkSetWidth.Name = "chkSetWidth";
            this.chkSetWidth.Size = new System.Drawing.Size(74, 17);
            this.chkSetWidth.TabIndex = 11;
            this.chkSetWidth.Text = "设置宽度:";
            this.chkSetWidth.UseVisualStyleBackColor = true;
            // 
            // cboOrientation
            // 
            this.cboOrientation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel6.SetColumnSpan(this.cboOrientation, 2);
            this.cboOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrientation.FormattingEnabled = true;
            this.cboOrientation.Items.AddRange(new object[] {
            "0(文本靠左，右边框留相应条码高度的空白)",
            "90(文本靠左)",
            "180(文本靠左)",
            "270(文本靠左)"});
            this.cboOrientation.Location = new System.Drawing.Point(103, 32);
            this.cboOrientation.Name = "cboOrientation";
            this.cboOrientation.Size = new System.Drawing.Size(88, 21);
            this.cboOrientation.TabIndex = 1;
            // 
            // customLabel6
            // 
            this.customLabel6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.customLabel6.AutoSize = true;
            this.customLabel6.Location = new System.Drawing.Point(66, 65);
            this.customLabel6.Name = "customLabel6";
            this.customLabel6.Size = new System.Drawing.Size(31, 13);
            this.customLabel6.TabIndex = 15;
            this.customLabel6.Text = "纠错:";
            // 
            // cboErrorCorrecting
            // 
            this.cboErrorCorrecting.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel6.SetColumnSpan(this.cboErrorCorrecting, 2);
            this.cboErrorCorrecting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboErrorCorrecting.FormattingEnabled = true;
            this.cboErrorCorrecting.Items.AddRange(new object[] {
            "7% 容错",
            "15%容错",
            "25%容错",
            "30%容错"});
            this.cboErrorCorrecting.Location = new System.Drawing.Point(103, 61);
            this.cboErrorCorrecting.Name = "cboErrorCorrecting";
            this.cboErrorCorrecting.Size = new System.Drawing.Size(88, 21);
            this.cboErrorCorrecting.TabIndex = 19;
            // 
            // cboMask
            // 
            this.cboMask.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel6.SetColumnSpan(this.cboMask, 2);
            this.cboMask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMask.FormattingEnabled = true;
            this.cboMask.Items.AddRange(new object[] {
            "掩模序号(0)",
            "掩模序号(1)",
            "掩模序号(2)",
            "掩模序号(3)",
            "掩模序号(4)",
            "掩模序号(5)",
            "掩模序号(6)",
            "掩模序号(7)",
            "掩模序号(8)"});
            this.cboMask.Location = new System.Drawing.Point(103, 88);
            this.cboMask.Name = "cboMask";
            this.cboMask.Size = new System.Drawing.Size(65, 21);
            this.cboMask.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(66, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "掩模:";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(66, 124);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "编码:";
            // 
            // cboEnCode
            // 
            this.cboEnCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel6.SetColumnSpan(this.cboEnCode, 4);
            this.cboEnCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnCode.FormattingEnabled = true;
            this.cboEnCode.Location = new System.Drawing.Point(103, 120);
            this.cboEnCode.Name = "cboEnCode";
            this.cboEnCode.Size = new System.Drawing.Size(163, 21);
            this.cboEnCode.TabIndex = 19;
            // 
            // lblforecolor
            // 
            this.lblforecolor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblforecolor.AutoSize = true;
            this.lblforecolor.Location = new System.Drawing.Point(66, 6);
            this.lblforecolor.Name = "lblforecolor";
            this.lblforecolor.Size = new System.Drawing.Size(31, 13);
            this.lblforecolor.TabIndex = 11;
            this.lblforecolor.Text = "颜色:";
            // 
            // customLabel3
            // 
            this.customLabel3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.customLabel3.AutoSize = true;
            this.customLabel3.Location = new System.Drawing.Point(299, 92);
            this.customLabel3.Name = "customLabel3";
            this.customLabel3.Size = new System.Drawing.Size(55, 13);
            this.customLabel3.TabIndex = 16;
            this.customLabel3.Text = "遥控功能:";
            // 
            // chkRe
            // 
            this.chkRe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRe.AutoSize = true;
            this.chkRe.Location = new System.Drawing.Point(360, 63);
            this.chkRe.Name = "chkRe";
            this.chkRe.Size = new System.Drawing.Size(98, 17);
            this.chkRe.TabIndex = 5;
            this.chkRe.Text = "镜像,负像打印";
            this.chkRe.UseVisualStyleBackColor = true;
            // 
            // chkLock
            // 
            this.chkLock.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkLock.AutoSize = true;
            this.chkLock.Location = new System.Drawing.Point(360, 33);
            this.chkLock.Name = "chkLock";
            this.chkLock.Size = new System.Drawing.Size(74, 17);
            this.chkLock.TabIndex = 4;
            this.chkLock.Text = "锁定元素";
            this.chkLock.UseVisualStyleBackColor = true;
            // 
            // lblLocation
            // 
            this.lblLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblLocation.Controls.Add(this.tableLayoutPanel1);
            this.lblLocation.Location = new System.Drawing.Point(5, 5);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(528, 108);
            this.lblLocation.StartPosition = 5;
            this.lblLocation.TabIndex = 5;
            this.lblLocation.Text = "位置";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 49.39759F ));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50.60241F ));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 50F ));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 122F ));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 76F ));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 60F ));
            this.tableLayoutPanel1.Controls.Add(this.customLabel7, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.customLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.customLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.numX, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.numY, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.customLabel4, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbobarsize, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.customLabel5, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboQRSize, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.customLabel11, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 31);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(427, 69);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // customLabel7
            // 
            this.customLabel7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.customLabel7.AutoSize = true;
            this.customLabel7.IsUnitLabel = true;
            this.customLabel7.Location = new System.Drawing.Point(118, 10);
            this.customLabel7.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.customLabel7.Name = "customLabel7";
            this.customLabel7.Size = new System.Drawing.Size(31, 13);
            this.customLabel7.TabIndex = 7;
            this.customLabel7.Text = "(mm)";
            // 
            // customLabel1
            // 
            this.customLabel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.customLabel1.AutoSize = true;
            this.customLabel1.IgnoreLanguage = true;
            this.customLabel1.Location = new System.Drawing.Point(42, 10);
            this.customLabel1.Name = "customLabel1";
            this.customLabel1.Size = new System.Drawing.Size(13, 13);
            this.customLabel1.TabIndex = 2;
            this.customLabel1.Text = "X:";
            // 
            // customLabel2
            // 
            this.customLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.customLabel2.AutoSize = true;
            this.customLabel2.IgnoreLanguage = true;
            this.customLabel2.Location = new System.Drawing.Point(42, 45);
            this.customLabel2.Name = "customLabel2";
            this.customLabel2.Size = new System.Drawing.Size(13, 13);
            this.customLabel2.TabIndex = 4;
            this.customLabel2.Text = "Y:";
            // 
            // numX
            // 
            this.numX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numX.DecimalPlaces = 1;
            this.numX.Location = new System.Drawing.Point(61, 6);
            this.numX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numX.Name = "numX";
            this.numX.Size = new System.Drawing.Size(54, 21);
            this.numX.TabIndex = 0;
            // 
            // numY
            // 
            this.numY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numY.DecimalPlaces = 1;
            this.numY.Location = new System.Drawing.Point(61, 41);
            this.numY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numY.Name = "numY";
            this.numY.Size = new System.Drawing.Size(54, 21);
            this.numY.TabIndex = 1;
            // 
            // customLabel4
            // 
            this.customLabel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.customLabel4.AutoSize = true;
            this.customLabel4.IgnoreLanguage = true;
            this.customLabel4.Location = new System.Drawing.Point(366, 10);
            this.customLabel4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.customLabel4.Name = "customLabel4";
            this.customLabel4.Size = new System.Drawing.Size(19, 13);
            this.customLabel4.TabIndex = 5;
            this.customLabel4.Text = "匀色";
            // 
            // cboBarMinWordWidth
            // 
            this.cbobarsize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbobarsize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbobarsize.FormattingEnabled = true;
            this.cbobarsize.Location = new System.Drawing.Point(293, 7);
            this.cbobarsize.Name = "cboBarMinWordWidth";
            this.cbobarsize.Size = new System.Drawing.Size(68, 21);
            this.cbobarsize.TabIndex = 3;
            // 
            // customLabel5
            // 
            this.customLabel5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.customLabel5.AutoSize = true;
            this.customLabel5.Location = new System.Drawing.Point(206, 10);
            this.customLabel5.Name = "customLabel5";
            this.customLabel5.Size = new System.Drawing.Size(81, 13);
            this.customLabel5.TabIndex = 10;
            this.customLabel5.Text = "最小字模宽度:";
            // 
            // cboBarWidth
            // 
            this.cboQRSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboQRSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQRSize.FormattingEnabled = true;
            this.cboQRSize.Items.AddRange(new object[] {
            "21x21   11m    1花  三维",
            "25x25   18m    2花  三维",
            "29x29   28m    3花  三维",
            "33x33   40m    5花  三维",
            "37x37   56m    7花  三维",
            "41x41   76m    10花 三维",
            "45x45   106m   13花 三维",
            "49x49   132m   16花 三维",
            "53x53   162m   不支持三维",
            "57x57   192m   不支持三维",
            "61x61   224m   不支持三维",
            "65x65   260m   不支持三维",
            "69x69   298m   不支持三维",
            "73x73   338m   不支持三维",
            "77x77   382m   不支持三维",
            "81x81   430m   不支持三维",
            "85x85   478m   不支持三维",
            "89x89   532m   不支持三维",
            "93x93   588m   不支持三维",
            "97x97   646m   不支持三维",
            "101x101 706m   不支持三维",
            "105x105 768m   不支持三维",
            "109x109 832m   不支持三维",
            "113x113 896m   不支持三维",
            "117x117 934m   不支持三维",
            "121x121 992m   不支持三维",
            "125x125 1066m  不支持三维",
            "129x129 1132m  不支持三维",
            "133x133 1210m  不支持三维",
            "137x137 1286m  不支持三维"});
            this.cboQRSize.Location = new System.Drawing.Point(293, 41);
            this.cboQRSize.Name = "cboBarWidth";
            this.cboQRSize.Size = new System.Drawing.Size(68, 21);
            this.cboQRSize.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(256, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "规格:";
            // 
            // customLabel11
            // 
            this.customLabel11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.customLabel11.AutoSize = true;
            this.customLabel11.IsUnitLabel = true;
            this.customLabel11.Location = new System.Drawing.Point(118, 45);
            this.customLabel11.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.customLabel11.Name = "customLabel11";
            this.customLabel11.Size = new System.Drawing.Size(31, 13);
            this.customLabel11.TabIndex = 7;
            this.customLabel11.Text = "(mm)";
            // 
            // ribbonTabControl1
            // 
            this.ribbonTabControl1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonTabControl1.CanCloseTab = false;
            this.ribbonTabControl1.Controls.Add(this.defaultPage);
            this.ribbonTabControl1.Controls.Add(this.dataTabPage);
            this.ribbonTabControl1.DefaultButtonText = "属性";
            this.ribbonTabControl1.ItemHeigth = 25;
            this.ribbonTabControl1.ItemWidth = 40;
            this.ribbonTabControl1.Location = new System.Drawing.Point(5, 5);
            this.ribbonTabControl1.Name = "ribbonTabControl1";
            this.ribbonTabControl1.ShowDefaultButton = true;
            this.ribbonTabControl1.Size = new System.Drawing.Size(539, 384);
            this.ribbonTabControl1.TabButtonEndColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 238 ) ) ) ), ( (int)( ( (byte)( 245 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ) );
            this.ribbonTabControl1.TabIndex = 8;
            this.ribbonTabControl1.TabPageDockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            // 
            // defaultPage
            // 
            this.defaultPage.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right ) ));
            this.defaultPage.Controls.Add(this.lblLocation);
            this.defaultPage.Controls.Add(this.lblColor);
            this.defaultPage.DockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.defaultPage.Key = "defaultPage";
            this.defaultPage.Name = "defaultPage";
            this.defaultPage.ShowStart = false;
            this.defaultPage.Size = new System.Drawing.Size(537, 357);
            this.defaultPage.TabIndex = 0;
            this.defaultPage.Text = "常规";
            // 
            // dataTabPage
            // 
            this.dataTabPage.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right ) ));
            this.dataTabPage.Controls.Add(this.dataSourceSettings1);
            this.dataTabPage.DockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.dataTabPage.Key = "dataTabPage";
            this.dataTabPage.Name = "dataTabPage";
            this.dataTabPage.ShowStart = false;
            this.dataTabPage.Size = new System.Drawing.Size(537, 357);
            this.dataTabPage.TabIndex = 1;
            this.dataTabPage.Text = "数据";
            // 
            // dataSourceSettings1
            // 
            this.dataSourceSettings1.BackColor = System.Drawing.Color.Transparent;
            this.dataSourceSettings1.Font = new System.Drawing.Font( "宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.dataSourceSettings1.IsAdd = true;
            this.dataSourceSettings1.Location = new System.Drawing.Point(1, 1);
            this.dataSourceSettings1.Name = "dataSourceSettings1";
            this.dataSourceSettings1.Size = new System.Drawing.Size(534, 357);
            this.dataSourceSettings1.TabIndex = 1;
            // 
            // chkIsGS1
            // 
            this.chkIsGS1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkIsGS1.AutoSize = true;
            this.chkIsGS1.Location = new System.Drawing.Point(360, 156);
            this.chkIsGS1.Name = "chkIsGS1";
            this.chkIsGS1.Size = new System.Drawing.Size(45, 17);
            this.chkIsGS1.TabIndex = 9;
            this.chkIsGS1.Text = "GS1";
            this.chkIsGS1.UseVisualStyleBackColor = true;
            // 
            // frmQRProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 436);
            this.Controls.Add(this.ribbonTabControl1);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Name = "frmQRProp";
            this.Text = "FrmQRProp";
            this.Load += new System.EventHandler( this.FrmQRProp_Load );
            this.flowLayoutPanel2.ResumeLayout(false);
            this.lblColor.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxWidth)).EndInit();
            this.lblLocation.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            this.ribbonTabControl1.ResumeLayout(false);
            this.defaultPage.ResumeLayout(false);
            this.dataTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
