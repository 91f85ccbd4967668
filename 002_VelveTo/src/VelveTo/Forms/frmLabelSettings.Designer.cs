namespace VelveTo.Forms
{
    partial class frmLabelSettings
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLabelSettings));
            this.tabSettings = new VelveTo.Controls.RibbonTabControl();
            this.tabPagePrinter = new VelveTo.Controls.RibbonTabPage();
            this.grpZoom = new VelveTo.Controls.GroupBox();
            this.tlpZoom = new System.Windows.Forms.TableLayoutPanel();
            this.numericZoom = new System.Windows.Forms.NumericUpDown();
            this.lblZoom = new VelveTo.Controls.CustomLabel();
            this.grpDirection = new VelveTo.Controls.GroupBox();
            this.cbk180 = new System.Windows.Forms.CheckBox();
            this.picPortLand = new System.Windows.Forms.PictureBox();
            this.rbnPortrait = new System.Windows.Forms.RadioButton();
            this.rbnLandscape = new System.Windows.Forms.RadioButton();
            this.grpLabelParameter = new VelveTo.Controls.GroupBox();
            this.tlpPaper = new System.Windows.Forms.TableLayoutPanel();
            this.cbbPaperSize = new System.Windows.Forms.ComboBox();
            this.lblPaperSize = new VelveTo.Controls.CustomLabel();
            this.flpCustomerSize = new System.Windows.Forms.FlowLayoutPanel();
            this.cbxCustomerSize = new System.Windows.Forms.CheckBox();
            this.lblPaperWidth = new VelveTo.Controls.CustomLabel();
            this.floatLabelWidth = new VelveTo.Controls.NumbericTextBox();
            this.lblPaperWidthUnit = new VelveTo.Controls.CustomLabel();
            this.lblPaperHeight = new VelveTo.Controls.CustomLabel();
            this.floatLabelHIgth = new VelveTo.Controls.NumbericTextBox();
            this.lblPaperHeightUnit = new VelveTo.Controls.CustomLabel();
            this.grpPrinter = new VelveTo.Controls.GroupBox();
            this.tlpPrinter = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrinterProperty = new VelveTo.Controls.GlassButton();
            this.cbbPrinterName = new System.Windows.Forms.ComboBox();
            this.lblPrinter = new VelveTo.Controls.CustomLabel();
            this.tabPageLayout = new VelveTo.Controls.RibbonTabPage();
            this.grpSpace = new VelveTo.Controls.GroupBox();
            this.tlpSpace = new System.Windows.Forms.TableLayoutPanel();
            this.lblHSpace = new VelveTo.Controls.CustomLabel();
            this.lblWSpace = new VelveTo.Controls.CustomLabel();
            this.lblHSpaceUnit = new VelveTo.Controls.CustomLabel();
            this.lblWSpaceUnit = new VelveTo.Controls.CustomLabel();
            this.floatPageHspace = new VelveTo.Controls.NumbericTextBox();
            this.floatPageWspace = new VelveTo.Controls.NumbericTextBox();
            this.cbxSpace = new System.Windows.Forms.CheckBox();
            this.grpLabelSize = new VelveTo.Controls.GroupBox();
            this.tlpLabelSize = new System.Windows.Forms.TableLayoutPanel();
            this.lblLabelWidth = new VelveTo.Controls.CustomLabel();
            this.lblLabelHeight = new VelveTo.Controls.CustomLabel();
            this.lblLabelWidthUnit = new VelveTo.Controls.CustomLabel();
            this.lblLabelHeightUnit = new VelveTo.Controls.CustomLabel();
            this.floatLabelSizeWidth = new VelveTo.Controls.NumbericTextBox();
            this.floatLabelSizeHeight = new VelveTo.Controls.NumbericTextBox();
            this.cbxLabelSize = new System.Windows.Forms.CheckBox();
            this.grpMargin = new VelveTo.Controls.GroupBox();
            this.tlpMargin = new System.Windows.Forms.TableLayoutPanel();
            this.lblTopMargin = new VelveTo.Controls.CustomLabel();
            this.lblBottomMargin = new VelveTo.Controls.CustomLabel();
            this.lblTopMarginUnit = new VelveTo.Controls.CustomLabel();
            this.lblBottomMarginUnit = new VelveTo.Controls.CustomLabel();
            this.lblLeftMargin = new VelveTo.Controls.CustomLabel();
            this.lblRightMargin = new VelveTo.Controls.CustomLabel();
            this.lblLeftMarginUnit = new VelveTo.Controls.CustomLabel();
            this.lblRightMarginUnit = new VelveTo.Controls.CustomLabel();
            this.floatPageRMargin = new VelveTo.Controls.NumbericTextBox();
            this.floatPageLMargin = new VelveTo.Controls.NumbericTextBox();
            this.floatPageTMargin = new VelveTo.Controls.NumbericTextBox();
            this.floatPageBMargin = new VelveTo.Controls.NumbericTextBox();
            this.grpRowColumn = new VelveTo.Controls.GroupBox();
            this.tlpRowColumn = new System.Windows.Forms.TableLayoutPanel();
            this.lblRow = new VelveTo.Controls.CustomLabel();
            this.numLabelRow = new System.Windows.Forms.NumericUpDown();
            this.lblColumn = new VelveTo.Controls.CustomLabel();
            this.numLabelClo = new System.Windows.Forms.NumericUpDown();
            this.tabPageStyle = new VelveTo.Controls.RibbonTabPage();
            this.grpLabelStyle = new VelveTo.Controls.GroupBox();
            this.tlpLabelStyle = new System.Windows.Forms.TableLayoutPanel();
            this.picLabelStyle = new System.Windows.Forms.PictureBox();
            this.rbtnRect = new System.Windows.Forms.RadioButton();
            this.rbtnRoundRect = new System.Windows.Forms.RadioButton();
            this.rbtnCircle = new System.Windows.Forms.RadioButton();
            this.lblRadius = new VelveTo.Controls.CustomLabel();
            this.cbxShowBorder = new System.Windows.Forms.CheckBox();
            this.lblRadiusUnit = new VelveTo.Controls.CustomLabel();
            this.cbxHoleExist = new System.Windows.Forms.CheckBox();
            this.numericRadius = new VelveTo.Controls.NumbericTextBox();
            this.floatHoleWidth = new VelveTo.Controls.NumbericTextBox();
            this.lblHoleUnit = new VelveTo.Controls.CustomLabel();
            this.grpReferenceLine = new VelveTo.Controls.GroupBox();
            this.tlpReferenceLine = new System.Windows.Forms.TableLayoutPanel();
            this.floatReferenceBottom = new VelveTo.Controls.NumbericTextBox();
            this.floatReferenceTop = new VelveTo.Controls.NumbericTextBox();
            this.floatReferenceRight = new VelveTo.Controls.NumbericTextBox();
            this.floatReferenceLLeft = new VelveTo.Controls.NumbericTextBox();
            this.lblRefLeft = new System.Windows.Forms.Label();
            this.lblRefRight = new System.Windows.Forms.Label();
            this.lblRefTop = new System.Windows.Forms.Label();
            this.lblRefBottom = new System.Windows.Forms.Label();
            this.lblRefLeftUnit = new VelveTo.Controls.CustomLabel();
            this.lblRefRightUnit = new VelveTo.Controls.CustomLabel();
            this.lblRefTopUnit = new VelveTo.Controls.CustomLabel();
            this.lblRefBottomUnit = new VelveTo.Controls.CustomLabel();
            this.lblRefWidth = new System.Windows.Forms.Label();
            this.floatReferenceWidth = new VelveTo.Controls.NumbericTextBox();
            this.lblRefWidthUnit = new VelveTo.Controls.CustomLabel();
            this.grpPrintOrder = new VelveTo.Controls.GroupBox();
            this.tlpPrintOrder = new System.Windows.Forms.TableLayoutPanel();
            this.cbbLablePrintSquence = new System.Windows.Forms.ComboBox();
            this.cbbPrintOrder = new System.Windows.Forms.ComboBox();
            this.lblPrintStart = new System.Windows.Forms.Label();
            this.lblPrintSequence = new System.Windows.Forms.Label();
            this.tabPageBackground = new VelveTo.Controls.RibbonTabPage();
            this.grpBackground = new VelveTo.Controls.GroupBox();
            this.grpPreview = new VelveTo.Controls.GroupBox();
            this.labelPreview = new VelveTo.Controls.LabelPreView();
            this.tlpButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnAccept = new VelveTo.Controls.GlassButton();
            this.btnCancel = new VelveTo.Controls.GlassButton();
            this.btnOk = new VelveTo.Controls.GlassButton();
            this.tabSettings.SuspendLayout();
            this.tabPagePrinter.SuspendLayout();
            this.grpZoom.SuspendLayout();
            this.tlpZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericZoom)).BeginInit();
            this.grpDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPortLand)).BeginInit();
            this.grpLabelParameter.SuspendLayout();
            this.tlpPaper.SuspendLayout();
            this.flpCustomerSize.SuspendLayout();
            this.grpPrinter.SuspendLayout();
            this.tlpPrinter.SuspendLayout();
            this.tabPageLayout.SuspendLayout();
            this.grpSpace.SuspendLayout();
            this.tlpSpace.SuspendLayout();
            this.grpLabelSize.SuspendLayout();
            this.tlpLabelSize.SuspendLayout();
            this.grpMargin.SuspendLayout();
            this.tlpMargin.SuspendLayout();
            this.grpRowColumn.SuspendLayout();
            this.tlpRowColumn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelClo)).BeginInit();
            this.tabPageStyle.SuspendLayout();
            this.grpLabelStyle.SuspendLayout();
            this.tlpLabelStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLabelStyle)).BeginInit();
            this.grpReferenceLine.SuspendLayout();
            this.tlpReferenceLine.SuspendLayout();
            this.grpPrintOrder.SuspendLayout();
            this.tlpPrintOrder.SuspendLayout();
            this.tabPageBackground.SuspendLayout();
            this.grpPreview.SuspendLayout();
            this.tlpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.BackColor = System.Drawing.Color.Transparent;
            this.tabSettings.CanCloseTab = false;
            this.tabSettings.Controls.Add(this.tabPagePrinter);
            this.tabSettings.Controls.Add(this.tabPageLayout);
            this.tabSettings.Controls.Add(this.tabPageStyle);
            this.tabSettings.Controls.Add(this.tabPageBackground);
            this.tabSettings.DefaultButtonText = "tabSettings";
            this.tabSettings.ItemHeigth = 25;
            this.tabSettings.ItemWidth = 40;
            this.tabSettings.Location = new System.Drawing.Point(4, 5);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.ShowDefaultButton = true;
            this.tabSettings.Size = new System.Drawing.Size(449, 392);
            this.tabSettings.TabButtonEndColor = System.Drawing.Color.FromArgb(238, 245, 252);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.TabPageDockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            // 
            // tabPagePrinter
            // 
            this.tabPagePrinter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabPagePrinter.Controls.Add(this.grpZoom);
            this.tabPagePrinter.Controls.Add(this.grpDirection);
            this.tabPagePrinter.Controls.Add(this.grpLabelParameter);
            this.tabPagePrinter.Controls.Add(this.grpPrinter);
            this.tabPagePrinter.DockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.tabPagePrinter.Key = "tabPagePrinter";
            this.tabPagePrinter.Name = "tabPagePrinter";
            this.tabPagePrinter.ShowStart = false;
            this.tabPagePrinter.Size = new System.Drawing.Size(447, 365);
            this.tabPagePrinter.TabIndex = 0;
            this.tabPagePrinter.Text = "tabPagePrinter";
            // 
            // grpZoom
            // 
            this.grpZoom.BackColor = System.Drawing.Color.Transparent;
            this.grpZoom.Controls.Add(this.tlpZoom);
            this.grpZoom.Location = new System.Drawing.Point(5, 297);
            this.grpZoom.Name = "grpZoom";
            this.grpZoom.Size = new System.Drawing.Size(437, 63);
            this.grpZoom.StartPosition = 5;
            this.grpZoom.TabIndex = 3;
            this.grpZoom.Text = "grpZoom";
            // 
            // tlpZoom
            // 
            this.tlpZoom.ColumnCount = 2;
            this.tlpZoom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.62763F));
            this.tlpZoom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.37238F));
            this.tlpZoom.Controls.Add(this.numericZoom, 1, 0);
            this.tlpZoom.Controls.Add(this.lblZoom, 0, 0);
            this.tlpZoom.Location = new System.Drawing.Point(3, 29);
            this.tlpZoom.Name = "tlpZoom";
            this.tlpZoom.RowCount = 1;
            this.tlpZoom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpZoom.Size = new System.Drawing.Size(333, 33);
            this.tlpZoom.TabIndex = 0;
            // 
            // numericZoom
            // 
            this.numericZoom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericZoom.DecimalPlaces = 2;
            this.numericZoom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.numericZoom.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericZoom.Location = new System.Drawing.Point(94, 6);
            this.numericZoom.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericZoom.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericZoom.Name = "numericZoom";
            this.numericZoom.Size = new System.Drawing.Size(56, 21);
            this.numericZoom.TabIndex = 1;
            this.numericZoom.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblZoom
            // 
            this.lblZoom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblZoom.AutoSize = true;
            this.lblZoom.Location = new System.Drawing.Point(33, 10);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(55, 13);
            this.lblZoom.TabIndex = 0;
            this.lblZoom.Text = "lblZoom";
            // 
            // grpDirection
            // 
            this.grpDirection.BackColor = System.Drawing.Color.Transparent;
            this.grpDirection.Controls.Add(this.cbk180);
            this.grpDirection.Controls.Add(this.picPortLand);
            this.grpDirection.Controls.Add(this.rbnPortrait);
            this.grpDirection.Controls.Add(this.rbnLandscape);
            this.grpDirection.Location = new System.Drawing.Point(5, 193);
            this.grpDirection.Name = "grpDirection";
            this.grpDirection.Size = new System.Drawing.Size(437, 98);
            this.grpDirection.StartPosition = 5;
            this.grpDirection.TabIndex = 2;
            this.grpDirection.Text = "grpDirection";
            // 
            // cbk180
            // 
            this.cbk180.AutoSize = true;
            this.cbk180.Location = new System.Drawing.Point(270, 51);
            this.cbk180.Name = "cbk180";
            this.cbk180.Size = new System.Drawing.Size(112, 17);
            this.cbk180.TabIndex = 2;
            this.cbk180.Text = "cbk180";
            this.cbk180.UseVisualStyleBackColor = true;
            // 
            // picPortLand
            // 
            this.picPortLand.Image = ((System.Drawing.Image)(resources.GetObject("picPortLand.Image")));
            this.picPortLand.InitialImage = ((System.Drawing.Image)(resources.GetObject("picPortLand.InitialImage")));
            this.picPortLand.Location = new System.Drawing.Point(145, 38);
            this.picPortLand.Name = "picPortLand";
            this.picPortLand.Size = new System.Drawing.Size(49, 45);
            this.picPortLand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPortLand.TabIndex = 5;
            this.picPortLand.TabStop = false;
            // 
            // rbnPortrait
            // 
            this.rbnPortrait.AutoSize = true;
            this.rbnPortrait.Location = new System.Drawing.Point(38, 66);
            this.rbnPortrait.Name = "rbnPortrait";
            this.rbnPortrait.Size = new System.Drawing.Size(86, 17);
            this.rbnPortrait.TabIndex = 1;
            this.rbnPortrait.TabStop = true;
            this.rbnPortrait.Text = "rbnPortrait";
            this.rbnPortrait.UseVisualStyleBackColor = true;
            this.rbnPortrait.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // rbnLandscape
            // 
            this.rbnLandscape.AutoSize = true;
            this.rbnLandscape.Checked = true;
            this.rbnLandscape.Location = new System.Drawing.Point(38, 38);
            this.rbnLandscape.Name = "rbnLandscape";
            this.rbnLandscape.Size = new System.Drawing.Size(89, 17);
            this.rbnLandscape.TabIndex = 0;
            this.rbnLandscape.TabStop = true;
            this.rbnLandscape.Text = "rbnLandscape";
            this.rbnLandscape.UseVisualStyleBackColor = true;
            // 
            // grpLabelParameter
            // 
            this.grpLabelParameter.BackColor = System.Drawing.Color.Transparent;
            this.grpLabelParameter.Controls.Add(this.tlpPaper);
            this.grpLabelParameter.Enabled = false;
            this.grpLabelParameter.Location = new System.Drawing.Point(5, 85);
            this.grpLabelParameter.Name = "grpLabelParameter";
            this.grpLabelParameter.Size = new System.Drawing.Size(437, 102);
            this.grpLabelParameter.StartPosition = 5;
            this.grpLabelParameter.TabIndex = 1;
            this.grpLabelParameter.Text = "grpLabelParameter";
            // 
            // tlpPaper
            // 
            this.tlpPaper.AutoSize = true;
            this.tlpPaper.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpPaper.ColumnCount = 2;
            this.tlpPaper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpPaper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPaper.Controls.Add(this.cbbPaperSize, 1, 0);
            this.tlpPaper.Controls.Add(this.lblPaperSize, 0, 0);
            this.tlpPaper.Controls.Add(this.flpCustomerSize, 1, 1);
            this.tlpPaper.Location = new System.Drawing.Point(3, 33);
            this.tlpPaper.Name = "tlpPaper";
            this.tlpPaper.RowCount = 2;
            this.tlpPaper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPaper.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPaper.Size = new System.Drawing.Size(419, 61);
            this.tlpPaper.TabIndex = 0;
            // 
            // cbbPaperSize
            // 
            this.cbbPaperSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPaperSize.FormattingEnabled = true;
            this.cbbPaperSize.Location = new System.Drawing.Point(73, 3);
            this.cbbPaperSize.Name = "cbbPaperSize";
            this.cbbPaperSize.Size = new System.Drawing.Size(256, 21);
            this.cbbPaperSize.TabIndex = 0;
            this.cbbPaperSize.SelectedIndexChanged += new System.EventHandler(this.cbbPaperSize_SelectedIndexChanged);
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPaperSize.AutoSize = true;
            this.lblPaperSize.Location = new System.Drawing.Point(36, 7);
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.Size = new System.Drawing.Size(31, 13);
            this.lblPaperSize.TabIndex = 0;
            this.lblPaperSize.Text = "lblPaperSize";
            // 
            // flpCustomerSize
            // 
            this.flpCustomerSize.Controls.Add(this.cbxCustomerSize);
            this.flpCustomerSize.Controls.Add(this.lblPaperWidth);
            this.flpCustomerSize.Controls.Add(this.floatLabelWidth);
            this.flpCustomerSize.Controls.Add(this.lblPaperWidthUnit);
            this.flpCustomerSize.Controls.Add(this.lblPaperHeight);
            this.flpCustomerSize.Controls.Add(this.floatLabelHIgth);
            this.flpCustomerSize.Controls.Add(this.lblPaperHeightUnit);
            this.flpCustomerSize.Location = new System.Drawing.Point(70, 30);
            this.flpCustomerSize.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flpCustomerSize.Name = "flpCustomerSize";
            this.flpCustomerSize.Size = new System.Drawing.Size(349, 31);
            this.flpCustomerSize.TabIndex = 4;
            // 
            // cbxCustomerSize
            // 
            this.cbxCustomerSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbxCustomerSize.AutoSize = true;
            this.cbxCustomerSize.Location = new System.Drawing.Point(3, 6);
            this.cbxCustomerSize.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cbxCustomerSize.Name = "cbxCustomerSize";
            this.cbxCustomerSize.Size = new System.Drawing.Size(78, 17);
            this.cbxCustomerSize.TabIndex = 0;
            this.cbxCustomerSize.Text = "cbxCustomerSize";
            this.cbxCustomerSize.UseVisualStyleBackColor = true;
            this.cbxCustomerSize.CheckedChanged += new System.EventHandler(this.cbxCustomerSize_CheckedChanged);
            // 
            // lblPaperWidth
            // 
            this.lblPaperWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPaperWidth.AutoSize = true;
            this.lblPaperWidth.Location = new System.Drawing.Point(87, 7);
            this.lblPaperWidth.Name = "lblPaperWidth";
            this.lblPaperWidth.Size = new System.Drawing.Size(19, 13);
            this.lblPaperWidth.TabIndex = 1;
            this.lblPaperWidth.Text = "lblPaperWidth";
            // 
            // floatLabelWidth
            // 
            this.floatLabelWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.floatLabelWidth.CanInputDot = true;
            this.floatLabelWidth.Enabled = false;
            this.floatLabelWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatLabelWidth.Location = new System.Drawing.Point(112, 3);
            this.floatLabelWidth.Name = "floatLabelWidth";
            this.floatLabelWidth.Size = new System.Drawing.Size(56, 21);
            this.floatLabelWidth.TabIndex = 2;
            this.floatLabelWidth.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // lblPaperWidthUnit
            // 
            this.lblPaperWidthUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPaperWidthUnit.AutoSize = true;
            this.lblPaperWidthUnit.IsUnitLabel = true;
            this.lblPaperWidthUnit.Location = new System.Drawing.Point(174, 7);
            this.lblPaperWidthUnit.Name = "lblPaperWidthUnit";
            this.lblPaperWidthUnit.Size = new System.Drawing.Size(31, 13);
            this.lblPaperWidthUnit.TabIndex = 3;
            this.lblPaperWidthUnit.Text = "lblUnit";
            // 
            // lblPaperHeight
            // 
            this.lblPaperHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPaperHeight.AutoSize = true;
            this.lblPaperHeight.Location = new System.Drawing.Point(211, 7);
            this.lblPaperHeight.Name = "lblPaperHeight";
            this.lblPaperHeight.Size = new System.Drawing.Size(19, 13);
            this.lblPaperHeight.TabIndex = 4;
            this.lblPaperHeight.Text = "lblPaperHeight";
            // 
            // floatLabelHIgth
            // 
            this.floatLabelHIgth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.floatLabelHIgth.CanInputDot = true;
            this.floatLabelHIgth.Enabled = false;
            this.floatLabelHIgth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatLabelHIgth.Location = new System.Drawing.Point(236, 3);
            this.floatLabelHIgth.Name = "floatLabelHIgth";
            this.floatLabelHIgth.Size = new System.Drawing.Size(56, 21);
            this.floatLabelHIgth.TabIndex = 5;
            this.floatLabelHIgth.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // lblPaperHeightUnit
            // 
            this.lblPaperHeightUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPaperHeightUnit.AutoSize = true;
            this.lblPaperHeightUnit.IsUnitLabel = true;
            this.lblPaperHeightUnit.Location = new System.Drawing.Point(298, 7);
            this.lblPaperHeightUnit.Name = "lblPaperHeightUnit";
            this.lblPaperHeightUnit.Size = new System.Drawing.Size(31, 13);
            this.lblPaperHeightUnit.TabIndex = 6;
            this.lblPaperHeightUnit.Text = "lblUnit";
            // 
            // grpPrinter
            // 
            this.grpPrinter.BackColor = System.Drawing.Color.Transparent;
            this.grpPrinter.Controls.Add(this.tlpPrinter);
            this.grpPrinter.Location = new System.Drawing.Point(5, 3);
            this.grpPrinter.Name = "grpPrinter";
            this.grpPrinter.Size = new System.Drawing.Size(437, 76);
            this.grpPrinter.StartPosition = 5;
            this.grpPrinter.TabIndex = 0;
            this.grpPrinter.Text = "grpPrinter";
            // 
            // tlpPrinter
            // 
            this.tlpPrinter.AutoSize = true;
            this.tlpPrinter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpPrinter.ColumnCount = 3;
            this.tlpPrinter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpPrinter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPrinter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPrinter.Controls.Add(this.btnPrinterProperty, 2, 0);
            this.tlpPrinter.Controls.Add(this.cbbPrinterName, 1, 0);
            this.tlpPrinter.Controls.Add(this.lblPrinter, 0, 0);
            this.tlpPrinter.Location = new System.Drawing.Point(3, 31);
            this.tlpPrinter.Name = "tlpPrinter";
            this.tlpPrinter.RowCount = 1;
            this.tlpPrinter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrinter.Size = new System.Drawing.Size(430, 36);
            this.tlpPrinter.TabIndex = 0;
            // 
            // btnPrinterProperty
            // 
            this.btnPrinterProperty.BackColor = System.Drawing.Color.Transparent;
            this.btnPrinterProperty.BackImage = ((System.Drawing.Image)(resources.GetObject("btnPrinterProperty.BackImage")));
            this.btnPrinterProperty.CornerRadius = 0;
            this.btnPrinterProperty.Enabled = false;
            this.btnPrinterProperty.Location = new System.Drawing.Point(335, 3);
            this.btnPrinterProperty.Name = "btnPrinterProperty";
            this.btnPrinterProperty.Size = new System.Drawing.Size(92, 30);
            this.btnPrinterProperty.TabIndex = 1;
            this.btnPrinterProperty.Text = "btnPrinterProperty";
            this.btnPrinterProperty.UseVisualStyleBackColor = false;
            this.btnPrinterProperty.Click += new System.EventHandler(this.btnPrinterProperty_Click);
            // 
            // cbbPrinterName
            // 
            this.cbbPrinterName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbbPrinterName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPrinterName.FormattingEnabled = true;
            this.cbbPrinterName.Location = new System.Drawing.Point(73, 8);
            this.cbbPrinterName.Name = "cbbPrinterName";
            this.cbbPrinterName.Size = new System.Drawing.Size(256, 21);
            this.cbbPrinterName.TabIndex = 0;
            this.cbbPrinterName.SelectedIndexChanged += new System.EventHandler(this.cbbPrinterName_SelectedIndexChanged);
            // 
            // lblPrinter
            // 
            this.lblPrinter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(24, 11);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(43, 13);
            this.lblPrinter.TabIndex = 0;
            this.lblPrinter.Text = "grpPrinter";
            // 
            // tabPageLayout
            // 
            this.tabPageLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabPageLayout.Controls.Add(this.grpSpace);
            this.tabPageLayout.Controls.Add(this.grpLabelSize);
            this.tabPageLayout.Controls.Add(this.grpMargin);
            this.tabPageLayout.Controls.Add(this.grpRowColumn);
            this.tabPageLayout.DockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.tabPageLayout.Key = "tabPageLayout";
            this.tabPageLayout.Name = "tabPageLayout";
            this.tabPageLayout.ShowStart = false;
            this.tabPageLayout.Size = new System.Drawing.Size(447, 365);
            this.tabPageLayout.TabIndex = 1;
            this.tabPageLayout.Text = "tabPageLayout";
            // 
            // grpSpace
            // 
            this.grpSpace.BackColor = System.Drawing.Color.Transparent;
            this.grpSpace.Controls.Add(this.tlpSpace);
            this.grpSpace.Location = new System.Drawing.Point(5, 267);
            this.grpSpace.Name = "grpSpace";
            this.grpSpace.Size = new System.Drawing.Size(437, 92);
            this.grpSpace.StartPosition = 5;
            this.grpSpace.TabIndex = 4;
            this.grpSpace.Text = "grpSpace";
            // 
            // tlpSpace
            // 
            this.tlpSpace.ColumnCount = 4;
            this.tlpSpace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpSpace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpSpace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpSpace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 204F));
            this.tlpSpace.Controls.Add(this.lblHSpace, 0, 0);
            this.tlpSpace.Controls.Add(this.lblWSpace, 0, 1);
            this.tlpSpace.Controls.Add(this.lblHSpaceUnit, 2, 0);
            this.tlpSpace.Controls.Add(this.lblWSpaceUnit, 2, 1);
            this.tlpSpace.Controls.Add(this.floatPageHspace, 1, 0);
            this.tlpSpace.Controls.Add(this.floatPageWspace, 1, 1);
            this.tlpSpace.Controls.Add(this.cbxSpace, 3, 0);
            this.tlpSpace.Location = new System.Drawing.Point(3, 29);
            this.tlpSpace.Name = "tlpSpace";
            this.tlpSpace.RowCount = 2;
            this.tlpSpace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSpace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSpace.Size = new System.Drawing.Size(416, 56);
            this.tlpSpace.TabIndex = 0;
            // 
            // lblHSpace
            // 
            this.lblHSpace.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHSpace.AutoSize = true;
            this.lblHSpace.Location = new System.Drawing.Point(51, 7);
            this.lblHSpace.Name = "lblHSpace";
            this.lblHSpace.Size = new System.Drawing.Size(31, 13);
            this.lblHSpace.TabIndex = 0;
            this.lblHSpace.Text = "lblHSpace";
            // 
            // lblWSpace
            // 
            this.lblWSpace.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWSpace.AutoSize = true;
            this.lblWSpace.Location = new System.Drawing.Point(51, 35);
            this.lblWSpace.Name = "lblWSpace";
            this.lblWSpace.Size = new System.Drawing.Size(31, 13);
            this.lblWSpace.TabIndex = 0;
            this.lblWSpace.Text = "lblWSpace";
            // 
            // lblHSpaceUnit
            // 
            this.lblHSpaceUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHSpaceUnit.AutoSize = true;
            this.lblHSpaceUnit.IsUnitLabel = true;
            this.lblHSpaceUnit.Location = new System.Drawing.Point(153, 7);
            this.lblHSpaceUnit.Name = "lblHSpaceUnit";
            this.lblHSpaceUnit.Size = new System.Drawing.Size(31, 13);
            this.lblHSpaceUnit.TabIndex = 0;
            this.lblHSpaceUnit.Text = "lblUnit";
            // 
            // lblWSpaceUnit
            // 
            this.lblWSpaceUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWSpaceUnit.AutoSize = true;
            this.lblWSpaceUnit.IsUnitLabel = true;
            this.lblWSpaceUnit.Location = new System.Drawing.Point(153, 35);
            this.lblWSpaceUnit.Name = "lblWSpaceUnit";
            this.lblWSpaceUnit.Size = new System.Drawing.Size(31, 13);
            this.lblWSpaceUnit.TabIndex = 0;
            this.lblWSpaceUnit.Text = "lblUnit";
            // 
            // floatPageHspace
            // 
            this.floatPageHspace.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatPageHspace.CanInputDot = true;
            this.floatPageHspace.Enabled = false;
            this.floatPageHspace.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatPageHspace.Location = new System.Drawing.Point(88, 3);
            this.floatPageHspace.Name = "floatPageHspace";
            this.floatPageHspace.Size = new System.Drawing.Size(59, 21);
            this.floatPageHspace.TabIndex = 1;
            this.floatPageHspace.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // floatPageWspace
            // 
            this.floatPageWspace.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatPageWspace.CanInputDot = true;
            this.floatPageWspace.Enabled = false;
            this.floatPageWspace.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatPageWspace.Location = new System.Drawing.Point(88, 31);
            this.floatPageWspace.Name = "floatPageWspace";
            this.floatPageWspace.Size = new System.Drawing.Size(59, 21);
            this.floatPageWspace.TabIndex = 2;
            this.floatPageWspace.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // cbxSpace
            // 
            this.cbxSpace.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbxSpace.AutoSize = true;
            this.cbxSpace.Location = new System.Drawing.Point(215, 19);
            this.cbxSpace.Name = "cbxSpace";
            this.tlpSpace.SetRowSpan(this.cbxSpace, 2);
            this.cbxSpace.Size = new System.Drawing.Size(77, 17);
            this.cbxSpace.TabIndex = 0;
            this.cbxSpace.Text = "cbxSpace";
            this.cbxSpace.UseVisualStyleBackColor = true;
            this.cbxSpace.CheckedChanged += new System.EventHandler(this.cbxSpace_CheckedChanged);
            // 
            // grpLabelSize
            // 
            this.grpLabelSize.BackColor = System.Drawing.Color.Transparent;
            this.grpLabelSize.Controls.Add(this.tlpLabelSize);
            this.grpLabelSize.Location = new System.Drawing.Point(5, 170);
            this.grpLabelSize.Name = "grpLabelSize";
            this.grpLabelSize.Size = new System.Drawing.Size(437, 91);
            this.grpLabelSize.StartPosition = 5;
            this.grpLabelSize.TabIndex = 3;
            this.grpLabelSize.Text = "grpLabelSize";
            // 
            // tlpLabelSize
            // 
            this.tlpLabelSize.ColumnCount = 4;
            this.tlpLabelSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpLabelSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpLabelSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpLabelSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 204F));
            this.tlpLabelSize.Controls.Add(this.lblLabelWidth, 0, 0);
            this.tlpLabelSize.Controls.Add(this.lblLabelHeight, 0, 1);
            this.tlpLabelSize.Controls.Add(this.lblLabelWidthUnit, 2, 0);
            this.tlpLabelSize.Controls.Add(this.lblLabelHeightUnit, 2, 1);
            this.tlpLabelSize.Controls.Add(this.floatLabelSizeWidth, 1, 0);
            this.tlpLabelSize.Controls.Add(this.floatLabelSizeHeight, 1, 1);
            this.tlpLabelSize.Controls.Add(this.cbxLabelSize, 3, 0);
            this.tlpLabelSize.Location = new System.Drawing.Point(3, 29);
            this.tlpLabelSize.Name = "tlpLabelSize";
            this.tlpLabelSize.RowCount = 2;
            this.tlpLabelSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLabelSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLabelSize.Size = new System.Drawing.Size(416, 56);
            this.tlpLabelSize.TabIndex = 0;
            // 
            // lblLabelWidth
            // 
            this.lblLabelWidth.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLabelWidth.AutoSize = true;
            this.lblLabelWidth.Location = new System.Drawing.Point(39, 7);
            this.lblLabelWidth.Name = "lblLabelWidth";
            this.lblLabelWidth.Size = new System.Drawing.Size(43, 13);
            this.lblLabelWidth.TabIndex = 0;
            this.lblLabelWidth.Text = "lblLabelWidth";
            // 
            // lblLabelHeight
            // 
            this.lblLabelHeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLabelHeight.AutoSize = true;
            this.lblLabelHeight.Location = new System.Drawing.Point(39, 35);
            this.lblLabelHeight.Name = "lblLabelHeight";
            this.lblLabelHeight.Size = new System.Drawing.Size(43, 13);
            this.lblLabelHeight.TabIndex = 0;
            this.lblLabelHeight.Text = "lblLabelHeight";
            // 
            // lblLabelWidthUnit
            // 
            this.lblLabelWidthUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLabelWidthUnit.AutoSize = true;
            this.lblLabelWidthUnit.IsUnitLabel = true;
            this.lblLabelWidthUnit.Location = new System.Drawing.Point(153, 7);
            this.lblLabelWidthUnit.Name = "lblLabelWidthUnit";
            this.lblLabelWidthUnit.Size = new System.Drawing.Size(31, 13);
            this.lblLabelWidthUnit.TabIndex = 0;
            this.lblLabelWidthUnit.Text = "lblUnit";
            // 
            // lblLabelHeightUnit
            // 
            this.lblLabelHeightUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLabelHeightUnit.AutoSize = true;
            this.lblLabelHeightUnit.IsUnitLabel = true;
            this.lblLabelHeightUnit.Location = new System.Drawing.Point(153, 35);
            this.lblLabelHeightUnit.Name = "lblLabelHeightUnit";
            this.lblLabelHeightUnit.Size = new System.Drawing.Size(31, 13);
            this.lblLabelHeightUnit.TabIndex = 0;
            this.lblLabelHeightUnit.Text = "lblUnit";
            // 
            // floatLabelSizeWidth
            // 
            this.floatLabelSizeWidth.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatLabelSizeWidth.CanInputDot = true;
            this.floatLabelSizeWidth.Enabled = false;
            this.floatLabelSizeWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatLabelSizeWidth.Location = new System.Drawing.Point(88, 3);
            this.floatLabelSizeWidth.Name = "floatLabelSizeWidth";
            this.floatLabelSizeWidth.Size = new System.Drawing.Size(59, 21);
            this.floatLabelSizeWidth.TabIndex = 1;
            this.floatLabelSizeWidth.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // floatLabelSizeHeight
            // 
            this.floatLabelSizeHeight.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatLabelSizeHeight.CanInputDot = true;
            this.floatLabelSizeHeight.Enabled = false;
            this.floatLabelSizeHeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatLabelSizeHeight.Location = new System.Drawing.Point(88, 31);
            this.floatLabelSizeHeight.Name = "floatLabelSizeHeight";
            this.floatLabelSizeHeight.Size = new System.Drawing.Size(59, 21);
            this.floatLabelSizeHeight.TabIndex = 2;
            this.floatLabelSizeHeight.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // cbxLabelSize
            // 
            this.cbxLabelSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbxLabelSize.AutoSize = true;
            this.cbxLabelSize.Location = new System.Drawing.Point(215, 19);
            this.cbxLabelSize.Name = "cbxLabelSize";
            this.tlpLabelSize.SetRowSpan(this.cbxLabelSize, 2);
            this.cbxLabelSize.Size = new System.Drawing.Size(75, 17);
            this.cbxLabelSize.TabIndex = 0;
            this.cbxLabelSize.Text = "cbxLabelSize";
            this.cbxLabelSize.UseVisualStyleBackColor = true;
            this.cbxLabelSize.CheckedChanged += new System.EventHandler(this.cbxLabelSize_CheckedChanged);
            // 
            // grpMargin
            // 
            this.grpMargin.BackColor = System.Drawing.Color.Transparent;
            this.grpMargin.Controls.Add(this.tlpMargin);
            this.grpMargin.Location = new System.Drawing.Point(5, 73);
            this.grpMargin.Name = "grpMargin";
            this.grpMargin.Size = new System.Drawing.Size(437, 91);
            this.grpMargin.StartPosition = 5;
            this.grpMargin.TabIndex = 1;
            this.grpMargin.Text = "grpMargin";
            // 
            // tlpMargin
            // 
            this.tlpMargin.ColumnCount = 6;
            this.tlpMargin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpMargin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpMargin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpMargin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tlpMargin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpMargin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMargin.Controls.Add(this.lblTopMargin, 0, 0);
            this.tlpMargin.Controls.Add(this.lblBottomMargin, 0, 1);
            this.tlpMargin.Controls.Add(this.lblTopMarginUnit, 2, 0);
            this.tlpMargin.Controls.Add(this.lblBottomMarginUnit, 2, 1);
            this.tlpMargin.Controls.Add(this.lblLeftMargin, 3, 0);
            this.tlpMargin.Controls.Add(this.lblRightMargin, 3, 1);
            this.tlpMargin.Controls.Add(this.lblLeftMarginUnit, 5, 0);
            this.tlpMargin.Controls.Add(this.lblRightMarginUnit, 5, 1);
            this.tlpMargin.Controls.Add(this.floatPageRMargin, 4, 1);
            this.tlpMargin.Controls.Add(this.floatPageLMargin, 4, 0);
            this.tlpMargin.Controls.Add(this.floatPageTMargin, 1, 0);
            this.tlpMargin.Controls.Add(this.floatPageBMargin, 1, 1);
            this.tlpMargin.Location = new System.Drawing.Point(3, 29);
            this.tlpMargin.Name = "tlpMargin";
            this.tlpMargin.RowCount = 2;
            this.tlpMargin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMargin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMargin.Size = new System.Drawing.Size(416, 56);
            this.tlpMargin.TabIndex = 0;
            // 
            // lblTopMargin
            // 
            this.lblTopMargin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTopMargin.AutoSize = true;
            this.lblTopMargin.Location = new System.Drawing.Point(63, 7);
            this.lblTopMargin.Name = "lblTopMargin";
            this.lblTopMargin.Size = new System.Drawing.Size(19, 13);
            this.lblTopMargin.TabIndex = 0;
            this.lblTopMargin.Text = "lblTopMargin";
            // 
            // lblBottomMargin
            // 
            this.lblBottomMargin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBottomMargin.AutoSize = true;
            this.lblBottomMargin.Location = new System.Drawing.Point(63, 35);
            this.lblBottomMargin.Name = "lblBottomMargin";
            this.lblBottomMargin.Size = new System.Drawing.Size(19, 13);
            this.lblBottomMargin.TabIndex = 0;
            this.lblBottomMargin.Text = "lblBottomMargin";
            // 
            // lblTopMarginUnit
            // 
            this.lblTopMarginUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTopMarginUnit.AutoSize = true;
            this.lblTopMarginUnit.IsUnitLabel = true;
            this.lblTopMarginUnit.Location = new System.Drawing.Point(153, 7);
            this.lblTopMarginUnit.Name = "lblTopMarginUnit";
            this.lblTopMarginUnit.Size = new System.Drawing.Size(31, 13);
            this.lblTopMarginUnit.TabIndex = 0;
            this.lblTopMarginUnit.Text = "lblUnit";
            // 
            // lblBottomMarginUnit
            // 
            this.lblBottomMarginUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBottomMarginUnit.AutoSize = true;
            this.lblBottomMarginUnit.IsUnitLabel = true;
            this.lblBottomMarginUnit.Location = new System.Drawing.Point(153, 35);
            this.lblBottomMarginUnit.Name = "lblBottomMarginUnit";
            this.lblBottomMarginUnit.Size = new System.Drawing.Size(31, 13);
            this.lblBottomMarginUnit.TabIndex = 0;
            this.lblBottomMarginUnit.Text = "lblUnit";
            // 
            // lblLeftMargin
            // 
            this.lblLeftMargin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLeftMargin.AutoSize = true;
            this.lblLeftMargin.Location = new System.Drawing.Point(241, 7);
            this.lblLeftMargin.Name = "lblLeftMargin";
            this.lblLeftMargin.Size = new System.Drawing.Size(19, 13);
            this.lblLeftMargin.TabIndex = 0;
            this.lblLeftMargin.Text = "lblLeftMargin";
            // 
            // lblRightMargin
            // 
            this.lblRightMargin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRightMargin.AutoSize = true;
            this.lblRightMargin.Location = new System.Drawing.Point(241, 35);
            this.lblRightMargin.Name = "lblRightMargin";
            this.lblRightMargin.Size = new System.Drawing.Size(19, 13);
            this.lblRightMargin.TabIndex = 0;
            this.lblRightMargin.Text = "lblRightMargin";
            // 
            // lblLeftMarginUnit
            // 
            this.lblLeftMarginUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLeftMarginUnit.AutoSize = true;
            this.lblLeftMarginUnit.IsUnitLabel = true;
            this.lblLeftMarginUnit.Location = new System.Drawing.Point(331, 7);
            this.lblLeftMarginUnit.Name = "lblLeftMarginUnit";
            this.lblLeftMarginUnit.Size = new System.Drawing.Size(31, 13);
            this.lblLeftMarginUnit.TabIndex = 0;
            this.lblLeftMarginUnit.Text = "lblUnit";
            // 
            // lblRightMarginUnit
            // 
            this.lblRightMarginUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRightMarginUnit.AutoSize = true;
            this.lblRightMarginUnit.IsUnitLabel = true;
            this.lblRightMarginUnit.Location = new System.Drawing.Point(331, 35);
            this.lblRightMarginUnit.Name = "lblRightMarginUnit";
            this.lblRightMarginUnit.Size = new System.Drawing.Size(31, 13);
            this.lblRightMarginUnit.TabIndex = 0;
            this.lblRightMarginUnit.Text = "lblUnit";
            // 
            // floatPageRMargin
            // 
            this.floatPageRMargin.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatPageRMargin.CanInputDot = true;
            this.floatPageRMargin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatPageRMargin.Location = new System.Drawing.Point(266, 31);
            this.floatPageRMargin.Name = "floatPageRMargin";
            this.floatPageRMargin.Size = new System.Drawing.Size(59, 21);
            this.floatPageRMargin.TabIndex = 3;
            this.floatPageRMargin.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // floatPageLMargin
            // 
            this.floatPageLMargin.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatPageLMargin.CanInputDot = true;
            this.floatPageLMargin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatPageLMargin.Location = new System.Drawing.Point(266, 3);
            this.floatPageLMargin.Name = "floatPageLMargin";
            this.floatPageLMargin.Size = new System.Drawing.Size(59, 21);
            this.floatPageLMargin.TabIndex = 2;
            this.floatPageLMargin.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // floatPageTMargin
            // 
            this.floatPageTMargin.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatPageTMargin.CanInputDot = true;
            this.floatPageTMargin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatPageTMargin.Location = new System.Drawing.Point(88, 3);
            this.floatPageTMargin.Name = "floatPageTMargin";
            this.floatPageTMargin.Size = new System.Drawing.Size(59, 21);
            this.floatPageTMargin.TabIndex = 0;
            this.floatPageTMargin.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // floatPageBMargin
            // 
            this.floatPageBMargin.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatPageBMargin.CanInputDot = true;
            this.floatPageBMargin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatPageBMargin.Location = new System.Drawing.Point(88, 31);
            this.floatPageBMargin.Name = "floatPageBMargin";
            this.floatPageBMargin.Size = new System.Drawing.Size(59, 21);
            this.floatPageBMargin.TabIndex = 1;
            this.floatPageBMargin.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // grpRowColumn
            // 
            this.grpRowColumn.BackColor = System.Drawing.Color.Transparent;
            this.grpRowColumn.Controls.Add(this.tlpRowColumn);
            this.grpRowColumn.Location = new System.Drawing.Point(5, 3);
            this.grpRowColumn.Name = "grpRowColumn";
            this.grpRowColumn.Size = new System.Drawing.Size(437, 65);
            this.grpRowColumn.StartPosition = 5;
            this.grpRowColumn.TabIndex = 0;
            this.grpRowColumn.Text = "tabPageLayout";
            // 
            // tlpRowColumn
            // 
            this.tlpRowColumn.ColumnCount = 4;
            this.tlpRowColumn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpRowColumn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.84616F));
            this.tlpRowColumn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.13514F));
            this.tlpRowColumn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.27413F));
            this.tlpRowColumn.Controls.Add(this.lblRow, 0, 0);
            this.tlpRowColumn.Controls.Add(this.numLabelRow, 1, 0);
            this.tlpRowColumn.Controls.Add(this.lblColumn, 2, 0);
            this.tlpRowColumn.Controls.Add(this.numLabelClo, 3, 0);
            this.tlpRowColumn.Location = new System.Drawing.Point(3, 29);
            this.tlpRowColumn.Name = "tlpRowColumn";
            this.tlpRowColumn.RowCount = 1;
            this.tlpRowColumn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRowColumn.Size = new System.Drawing.Size(344, 32);
            this.tlpRowColumn.TabIndex = 0;
            // 
            // lblRow
            // 
            this.lblRow.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(51, 9);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(31, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "lblRow";
            // 
            // numLabelRow
            // 
            this.numLabelRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numLabelRow.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.numLabelRow.Location = new System.Drawing.Point(88, 5);
            this.numLabelRow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLabelRow.Name = "numLabelRow";
            this.numLabelRow.Size = new System.Drawing.Size(59, 21);
            this.numLabelRow.TabIndex = 0;
            this.numLabelRow.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLabelRow.ValueChanged += new System.EventHandler(this.numLabel_ValueChanged);
            // 
            // lblColumn
            // 
            this.lblColumn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(228, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(31, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "lblColumn";
            // 
            // numLabelClo
            // 
            this.numLabelClo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numLabelClo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.numLabelClo.Location = new System.Drawing.Point(265, 5);
            this.numLabelClo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLabelClo.Name = "numLabelClo";
            this.numLabelClo.Size = new System.Drawing.Size(57, 21);
            this.numLabelClo.TabIndex = 1;
            this.numLabelClo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLabelClo.ValueChanged += new System.EventHandler(this.numLabel_ValueChanged);
            // 
            // tabPageStyle
            // 
            this.tabPageStyle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabPageStyle.Controls.Add(this.grpLabelStyle);
            this.tabPageStyle.Controls.Add(this.grpReferenceLine);
            this.tabPageStyle.Controls.Add(this.grpPrintOrder);
            this.tabPageStyle.DockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.tabPageStyle.Key = "tabPageStyle";
            this.tabPageStyle.Name = "tabPageStyle";
            this.tabPageStyle.ShowStart = false;
            this.tabPageStyle.Size = new System.Drawing.Size(447, 365);
            this.tabPageStyle.TabIndex = 2;
            this.tabPageStyle.Text = "tabPageStyle";
            // 
            // grpLabelStyle
            // 
            this.grpLabelStyle.BackColor = System.Drawing.Color.Transparent;
            this.grpLabelStyle.Controls.Add(this.tlpLabelStyle);
            this.grpLabelStyle.Location = new System.Drawing.Point(5, 3);
            this.grpLabelStyle.Name = "grpLabelStyle";
            this.grpLabelStyle.Size = new System.Drawing.Size(437, 123);
            this.grpLabelStyle.StartPosition = 5;
            this.grpLabelStyle.TabIndex = 0;
            this.grpLabelStyle.Text = "grpLabelStyle";
            // 
            // tlpLabelStyle
            // 
            this.tlpLabelStyle.ColumnCount = 5;
            this.tlpLabelStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpLabelStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tlpLabelStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tlpLabelStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpLabelStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tlpLabelStyle.Controls.Add(this.picLabelStyle, 0, 0);
            this.tlpLabelStyle.Controls.Add(this.rbtnRect, 1, 0);
            this.tlpLabelStyle.Controls.Add(this.rbtnRoundRect, 1, 1);
            this.tlpLabelStyle.Controls.Add(this.rbtnCircle, 1, 2);
            this.tlpLabelStyle.Controls.Add(this.lblRadius, 2, 1);
            this.tlpLabelStyle.Controls.Add(this.cbxShowBorder, 2, 0);
            this.tlpLabelStyle.Controls.Add(this.lblRadiusUnit, 4, 1);
            this.tlpLabelStyle.Controls.Add(this.cbxHoleExist, 2, 2);
            this.tlpLabelStyle.Controls.Add(this.numericRadius, 3, 1);
            this.tlpLabelStyle.Controls.Add(this.floatHoleWidth, 3, 2);
            this.tlpLabelStyle.Controls.Add(this.lblHoleUnit, 4, 2);
            this.tlpLabelStyle.Location = new System.Drawing.Point(3, 29);
            this.tlpLabelStyle.Name = "tlpLabelStyle";
            this.tlpLabelStyle.RowCount = 3;
            this.tlpLabelStyle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpLabelStyle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpLabelStyle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpLabelStyle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLabelStyle.Size = new System.Drawing.Size(416, 88);
            this.tlpLabelStyle.TabIndex = 0;
            // 
            // picLabelStyle
            // 
            this.picLabelStyle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picLabelStyle.Image = ((System.Drawing.Image)(resources.GetObject("picLabelStyle.Image")));
            this.picLabelStyle.Location = new System.Drawing.Point(57, 0);
            this.picLabelStyle.Margin = new System.Windows.Forms.Padding(0);
            this.picLabelStyle.Name = "picLabelStyle";
            this.tlpLabelStyle.SetRowSpan(this.picLabelStyle, 3);
            this.picLabelStyle.Size = new System.Drawing.Size(28, 88);
            this.picLabelStyle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLabelStyle.TabIndex = 0;
            this.picLabelStyle.TabStop = false;
            // 
            // rbtnRect
            // 
            this.rbtnRect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbtnRect.AutoSize = true;
            this.rbtnRect.Checked = true;
            this.rbtnRect.Location = new System.Drawing.Point(88, 6);
            this.rbtnRect.Name = "rbtnRect";
            this.rbtnRect.Size = new System.Drawing.Size(64, 17);
            this.rbtnRect.TabIndex = 0;
            this.rbtnRect.TabStop = true;
            this.rbtnRect.Text = "rbtnRect";
            this.rbtnRect.UseVisualStyleBackColor = true;
            this.rbtnRect.CheckedChanged += new System.EventHandler(this.labelLayoutType_CheckedChanged);
            // 
            // rbtnRoundRect
            // 
            this.rbtnRoundRect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbtnRoundRect.AutoSize = true;
            this.rbtnRoundRect.Location = new System.Drawing.Point(88, 35);
            this.rbtnRoundRect.Name = "rbtnRoundRect";
            this.rbtnRoundRect.Size = new System.Drawing.Size(87, 17);
            this.rbtnRoundRect.TabIndex = 1;
            this.rbtnRoundRect.Text = "rbtnRoundRect";
            this.rbtnRoundRect.UseVisualStyleBackColor = true;
            this.rbtnRoundRect.CheckedChanged += new System.EventHandler(this.labelLayoutType_CheckedChanged);
            // 
            // rbtnCircle
            // 
            this.rbtnCircle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbtnCircle.AutoSize = true;
            this.rbtnCircle.Location = new System.Drawing.Point(88, 64);
            this.rbtnCircle.Name = "rbtnCircle";
            this.rbtnCircle.Size = new System.Drawing.Size(63, 17);
            this.rbtnCircle.TabIndex = 2;
            this.rbtnCircle.Text = "rbtnCircle";
            this.rbtnCircle.UseVisualStyleBackColor = true;
            this.rbtnCircle.CheckedChanged += new System.EventHandler(this.labelLayoutType_CheckedChanged);
            // 
            // lblRadius
            // 
            this.lblRadius.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRadius.AutoSize = true;
            this.lblRadius.Location = new System.Drawing.Point(235, 37);
            this.lblRadius.Name = "lblRadius";
            this.lblRadius.Size = new System.Drawing.Size(55, 13);
            this.lblRadius.TabIndex = 2;
            this.lblRadius.Text = "lblRadius";
            // 
            // cbxShowBorder
            // 
            this.cbxShowBorder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbxShowBorder.AutoSize = true;
            this.tlpLabelStyle.SetColumnSpan(this.cbxShowBorder, 2);
            this.cbxShowBorder.Location = new System.Drawing.Point(212, 6);
            this.cbxShowBorder.Name = "cbxShowBorder";
            this.cbxShowBorder.Size = new System.Drawing.Size(111, 17);
            this.cbxShowBorder.TabIndex = 3;
            this.cbxShowBorder.Text = "cbxShowBorder";
            this.cbxShowBorder.UseVisualStyleBackColor = true;
            this.cbxShowBorder.Visible = false;
            // 
            // lblRadiusUnit
            // 
            this.lblRadiusUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRadiusUnit.AutoSize = true;
            this.lblRadiusUnit.IsUnitLabel = true;
            this.lblRadiusUnit.Location = new System.Drawing.Point(356, 37);
            this.lblRadiusUnit.Name = "lblRadiusUnit";
            this.lblRadiusUnit.Size = new System.Drawing.Size(31, 13);
            this.lblRadiusUnit.TabIndex = 0;
            this.lblRadiusUnit.Text = "lblUnit";
            // 
            // cbxHoleExist
            // 
            this.cbxHoleExist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbxHoleExist.AutoSize = true;
            this.cbxHoleExist.Enabled = false;
            this.cbxHoleExist.Location = new System.Drawing.Point(228, 64);
            this.cbxHoleExist.Name = "cbxHoleExist";
            this.cbxHoleExist.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxHoleExist.Size = new System.Drawing.Size(62, 17);
            this.cbxHoleExist.TabIndex = 3;
            this.cbxHoleExist.Text = "cbxHoleExist";
            this.cbxHoleExist.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxHoleExist.UseVisualStyleBackColor = true;
            this.cbxHoleExist.CheckedChanged += new System.EventHandler(this.cbxHoleExist_CheckedChanged);
            // 
            // numericRadius
            // 
            this.numericRadius.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.numericRadius.CanInputDot = true;
            this.numericRadius.Enabled = false;
            this.numericRadius.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numericRadius.Location = new System.Drawing.Point(296, 33);
            this.numericRadius.Name = "numericRadius";
            this.numericRadius.Size = new System.Drawing.Size(54, 21);
            this.numericRadius.TabIndex = 4;
            this.numericRadius.TextChanged += new System.EventHandler(this.numericRadius_TextChanged);
            // 
            // floatHoleWidth
            // 
            this.floatHoleWidth.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatHoleWidth.CanInputDot = true;
            this.floatHoleWidth.Enabled = false;
            this.floatHoleWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatHoleWidth.Location = new System.Drawing.Point(296, 62);
            this.floatHoleWidth.Name = "floatHoleWidth";
            this.floatHoleWidth.Size = new System.Drawing.Size(54, 21);
            this.floatHoleWidth.TabIndex = 5;
            this.floatHoleWidth.TextChanged += new System.EventHandler(this.numericRadius_TextChanged);
            // 
            // lblHoleUnit
            // 
            this.lblHoleUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHoleUnit.AutoSize = true;
            this.lblHoleUnit.IsUnitLabel = true;
            this.lblHoleUnit.Location = new System.Drawing.Point(356, 66);
            this.lblHoleUnit.Name = "lblHoleUnit";
            this.lblHoleUnit.Size = new System.Drawing.Size(31, 13);
            this.lblHoleUnit.TabIndex = 0;
            this.lblHoleUnit.Text = "lblUnit";
            // 
            // grpReferenceLine
            // 
            this.grpReferenceLine.BackColor = System.Drawing.Color.Transparent;
            this.grpReferenceLine.Controls.Add(this.tlpReferenceLine);
            this.grpReferenceLine.Location = new System.Drawing.Point(7, 229);
            this.grpReferenceLine.Name = "grpReferenceLine";
            this.grpReferenceLine.Size = new System.Drawing.Size(437, 133);
            this.grpReferenceLine.StartPosition = 5;
            this.grpReferenceLine.TabIndex = 2;
            this.grpReferenceLine.Text = "grpReferenceLine";
            // 
            // tlpReferenceLine
            // 
            this.tlpReferenceLine.ColumnCount = 6;
            this.tlpReferenceLine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpReferenceLine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpReferenceLine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpReferenceLine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpReferenceLine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpReferenceLine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tlpReferenceLine.Controls.Add(this.floatReferenceBottom, 4, 1);
            this.tlpReferenceLine.Controls.Add(this.floatReferenceTop, 4, 0);
            this.tlpReferenceLine.Controls.Add(this.floatReferenceRight, 1, 1);
            this.tlpReferenceLine.Controls.Add(this.floatReferenceLLeft, 1, 0);
            this.tlpReferenceLine.Controls.Add(this.lblRefLeft, 0, 0);
            this.tlpReferenceLine.Controls.Add(this.lblRefRight, 0, 1);
            this.tlpReferenceLine.Controls.Add(this.lblRefTop, 3, 0);
            this.tlpReferenceLine.Controls.Add(this.lblRefBottom, 3, 1);
            this.tlpReferenceLine.Controls.Add(this.lblRefLeftUnit, 2, 0);
            this.tlpReferenceLine.Controls.Add(this.lblRefRightUnit, 2, 1);
            this.tlpReferenceLine.Controls.Add(this.lblRefTopUnit, 5, 0);
            this.tlpReferenceLine.Controls.Add(this.lblRefBottomUnit, 5, 1);
            this.tlpReferenceLine.Controls.Add(this.lblRefWidth, 0, 2);
            this.tlpReferenceLine.Controls.Add(this.floatReferenceWidth, 1, 2);
            this.tlpReferenceLine.Controls.Add(this.lblRefWidthUnit, 2, 2);
            this.tlpReferenceLine.Location = new System.Drawing.Point(3, 29);
            this.tlpReferenceLine.Name = "tlpReferenceLine";
            this.tlpReferenceLine.RowCount = 3;
            this.tlpReferenceLine.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpReferenceLine.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpReferenceLine.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReferenceLine.Size = new System.Drawing.Size(372, 88);
            this.tlpReferenceLine.TabIndex = 0;
            this.tlpReferenceLine.Paint += new System.Windows.Forms.PaintEventHandler(this.labelPreview1_Paint);
            // 
            // floatReferenceBottom
            // 
            this.floatReferenceBottom.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatReferenceBottom.CanInputDot = true;
            this.floatReferenceBottom.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatReferenceBottom.Location = new System.Drawing.Point(243, 33);
            this.floatReferenceBottom.Name = "floatReferenceBottom";
            this.floatReferenceBottom.Size = new System.Drawing.Size(43, 21);
            this.floatReferenceBottom.TabIndex = 3;
            // 
            // floatReferenceTop
            // 
            this.floatReferenceTop.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatReferenceTop.CanInputDot = true;
            this.floatReferenceTop.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatReferenceTop.Location = new System.Drawing.Point(243, 3);
            this.floatReferenceTop.Name = "floatReferenceTop";
            this.floatReferenceTop.Size = new System.Drawing.Size(43, 21);
            this.floatReferenceTop.TabIndex = 2;
            // 
            // floatReferenceRight
            // 
            this.floatReferenceRight.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatReferenceRight.CanInputDot = true;
            this.floatReferenceRight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatReferenceRight.Location = new System.Drawing.Point(103, 33);
            this.floatReferenceRight.Name = "floatReferenceRight";
            this.floatReferenceRight.Size = new System.Drawing.Size(44, 21);
            this.floatReferenceRight.TabIndex = 1;
            // 
            // floatReferenceLLeft
            // 
            this.floatReferenceLLeft.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatReferenceLLeft.CanInputDot = true;
            this.floatReferenceLLeft.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatReferenceLLeft.Location = new System.Drawing.Point(103, 3);
            this.floatReferenceLLeft.Name = "floatReferenceLLeft";
            this.floatReferenceLLeft.Size = new System.Drawing.Size(44, 21);
            this.floatReferenceLLeft.TabIndex = 0;
            // 
            // lblRefLeft
            // 
            this.lblRefLeft.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRefLeft.AutoSize = true;
            this.lblRefLeft.Location = new System.Drawing.Point(78, 7);
            this.lblRefLeft.Name = "lblRefLeft";
            this.lblRefLeft.Size = new System.Drawing.Size(19, 13);
            this.lblRefLeft.TabIndex = 17;
            this.lblRefLeft.Text = "lblLeftMargin";
            // 
            // lblRefRight
            // 
            this.lblRefRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRefRight.AutoSize = true;
            this.lblRefRight.Location = new System.Drawing.Point(78, 37);
            this.lblRefRight.Name = "lblRefRight";
            this.lblRefRight.Size = new System.Drawing.Size(19, 13);
            this.lblRefRight.TabIndex = 15;
            this.lblRefRight.Text = "lblRightMargin";
            // 
            // lblRefTop
            // 
            this.lblRefTop.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRefTop.AutoSize = true;
            this.lblRefTop.Location = new System.Drawing.Point(218, 7);
            this.lblRefTop.Name = "lblRefTop";
            this.lblRefTop.Size = new System.Drawing.Size(19, 13);
            this.lblRefTop.TabIndex = 17;
            this.lblRefTop.Text = "lblTopMargin";
            // 
            // lblRefBottom
            // 
            this.lblRefBottom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRefBottom.AutoSize = true;
            this.lblRefBottom.Location = new System.Drawing.Point(218, 37);
            this.lblRefBottom.Name = "lblRefBottom";
            this.lblRefBottom.Size = new System.Drawing.Size(19, 13);
            this.lblRefBottom.TabIndex = 15;
            this.lblRefBottom.Text = "lblBottomMargin";
            // 
            // lblRefLeftUnit
            // 
            this.lblRefLeftUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRefLeftUnit.AutoSize = true;
            this.lblRefLeftUnit.IsUnitLabel = true;
            this.lblRefLeftUnit.Location = new System.Drawing.Point(153, 7);
            this.lblRefLeftUnit.Name = "lblRefLeftUnit";
            this.lblRefLeftUnit.Size = new System.Drawing.Size(31, 13);
            this.lblRefLeftUnit.TabIndex = 0;
            this.lblRefLeftUnit.Text = "lblUnit";
            // 
            // lblRefRightUnit
            // 
            this.lblRefRightUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRefRightUnit.AutoSize = true;
            this.lblRefRightUnit.IsUnitLabel = true;
            this.lblRefRightUnit.Location = new System.Drawing.Point(153, 37);
            this.lblRefRightUnit.Name = "lblRefRightUnit";
            this.lblRefRightUnit.Size = new System.Drawing.Size(31, 13);
            this.lblRefRightUnit.TabIndex = 0;
            this.lblRefRightUnit.Text = "lblUnit";
            // 
            // lblRefTopUnit
            // 
            this.lblRefTopUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRefTopUnit.AutoSize = true;
            this.lblRefTopUnit.IsUnitLabel = true;
            this.lblRefTopUnit.Location = new System.Drawing.Point(292, 7);
            this.lblRefTopUnit.Name = "lblRefTopUnit";
            this.lblRefTopUnit.Size = new System.Drawing.Size(31, 13);
            this.lblRefTopUnit.TabIndex = 0;
            this.lblRefTopUnit.Text = "lblUnit";
            // 
            // lblRefBottomUnit
            // 
            this.lblRefBottomUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRefBottomUnit.AutoSize = true;
            this.lblRefBottomUnit.IsUnitLabel = true;
            this.lblRefBottomUnit.Location = new System.Drawing.Point(292, 37);
            this.lblRefBottomUnit.Name = "lblRefBottomUnit";
            this.lblRefBottomUnit.Size = new System.Drawing.Size(31, 13);
            this.lblRefBottomUnit.TabIndex = 0;
            this.lblRefBottomUnit.Text = "lblUnit";
            // 
            // lblRefWidth
            // 
            this.lblRefWidth.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRefWidth.AutoSize = true;
            this.lblRefWidth.Location = new System.Drawing.Point(66, 67);
            this.lblRefWidth.Name = "lblRefWidth";
            this.lblRefWidth.Size = new System.Drawing.Size(31, 13);
            this.lblRefWidth.TabIndex = 15;
            this.lblRefWidth.Text = "lblRefWidth";
            // 
            // floatReferenceWidth
            // 
            this.floatReferenceWidth.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.floatReferenceWidth.CanInputDot = true;
            this.floatReferenceWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.floatReferenceWidth.Location = new System.Drawing.Point(103, 63);
            this.floatReferenceWidth.Name = "floatReferenceWidth";
            this.floatReferenceWidth.Size = new System.Drawing.Size(44, 21);
            this.floatReferenceWidth.TabIndex = 1;
            // 
            // lblRefWidthUnit
            // 
            this.lblRefWidthUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRefWidthUnit.AutoSize = true;
            this.lblRefWidthUnit.IsUnitLabel = true;
            this.lblRefWidthUnit.Location = new System.Drawing.Point(153, 67);
            this.lblRefWidthUnit.Name = "lblRefWidthUnit";
            this.lblRefWidthUnit.Size = new System.Drawing.Size(31, 13);
            this.lblRefWidthUnit.TabIndex = 0;
            this.lblRefWidthUnit.Text = "lblUnit";
            // 
            // grpPrintOrder
            // 
            this.grpPrintOrder.BackColor = System.Drawing.Color.Transparent;
            this.grpPrintOrder.Controls.Add(this.tlpPrintOrder);
            this.grpPrintOrder.Location = new System.Drawing.Point(5, 131);
            this.grpPrintOrder.Name = "grpPrintOrder";
            this.grpPrintOrder.Size = new System.Drawing.Size(437, 92);
            this.grpPrintOrder.StartPosition = 5;
            this.grpPrintOrder.TabIndex = 1;
            this.grpPrintOrder.Text = "grpPrintOrder";
            // 
            // tlpPrintOrder
            // 
            this.tlpPrintOrder.ColumnCount = 2;
            this.tlpPrintOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpPrintOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrintOrder.Controls.Add(this.cbbLablePrintSquence, 1, 1);
            this.tlpPrintOrder.Controls.Add(this.cbbPrintOrder, 1, 0);
            this.tlpPrintOrder.Controls.Add(this.lblPrintStart, 0, 0);
            this.tlpPrintOrder.Controls.Add(this.lblPrintSequence, 0, 1);
            this.tlpPrintOrder.Location = new System.Drawing.Point(3, 29);
            this.tlpPrintOrder.Name = "tlpPrintOrder";
            this.tlpPrintOrder.RowCount = 2;
            this.tlpPrintOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpPrintOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpPrintOrder.Size = new System.Drawing.Size(350, 57);
            this.tlpPrintOrder.TabIndex = 6;
            // 
            // cbbLablePrintSquence
            // 
            this.cbbLablePrintSquence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLablePrintSquence.FormattingEnabled = true;
            this.cbbLablePrintSquence.Location = new System.Drawing.Point(103, 31);
            this.cbbLablePrintSquence.Name = "cbbLablePrintSquence";
            this.cbbLablePrintSquence.Size = new System.Drawing.Size(183, 21);
            this.cbbLablePrintSquence.TabIndex = 1;
            this.cbbLablePrintSquence.SelectedIndexChanged += new System.EventHandler(this.printOrder_SelectedIndexChanged);
            // 
            // cbbPrintOrder
            // 
            this.cbbPrintOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPrintOrder.FormattingEnabled = true;
            this.cbbPrintOrder.Location = new System.Drawing.Point(103, 3);
            this.cbbPrintOrder.Name = "cbbPrintOrder";
            this.cbbPrintOrder.Size = new System.Drawing.Size(183, 21);
            this.cbbPrintOrder.TabIndex = 0;
            this.cbbPrintOrder.SelectedIndexChanged += new System.EventHandler(this.printOrder_SelectedIndexChanged);
            // 
            // lblPrintStart
            // 
            this.lblPrintStart.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPrintStart.AutoSize = true;
            this.lblPrintStart.Location = new System.Drawing.Point(54, 7);
            this.lblPrintStart.Name = "lblPrintStart";
            this.lblPrintStart.Size = new System.Drawing.Size(43, 13);
            this.lblPrintStart.TabIndex = 17;
            this.lblPrintStart.Text = "lblPrintStart";
            // 
            // lblPrintSequence
            // 
            this.lblPrintSequence.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPrintSequence.AutoSize = true;
            this.lblPrintSequence.Location = new System.Drawing.Point(42, 37);
            this.lblPrintSequence.Name = "lblPrintSequence";
            this.lblPrintSequence.Size = new System.Drawing.Size(55, 13);
            this.lblPrintSequence.TabIndex = 15;
            this.lblPrintSequence.Text = "lblPrintSequence";
            // 
            // tabPageBackground
            // 
            this.tabPageBackground.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabPageBackground.Controls.Add(this.grpBackground);
            this.tabPageBackground.DockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.tabPageBackground.Enabled = false;
            this.tabPageBackground.Key = "tabPageBackground";
            this.tabPageBackground.Name = "tabPageBackground";
            this.tabPageBackground.ShowStart = false;
            this.tabPageBackground.Size = new System.Drawing.Size(447, 365);
            this.tabPageBackground.TabIndex = 3;
            this.tabPageBackground.Text = "tabPageBackground";
            // 
            // grpBackground
            // 
            this.grpBackground.BackColor = System.Drawing.Color.Transparent;
            this.grpBackground.Location = new System.Drawing.Point(5, 3);
            this.grpBackground.Name = "grpBackground";
            this.grpBackground.Size = new System.Drawing.Size(437, 223);
            this.grpBackground.StartPosition = 5;
            this.grpBackground.TabIndex = 0;
            this.grpBackground.Text = "tabPageBackground";
            // 
            // grpPreview
            // 
            this.grpPreview.BackColor = System.Drawing.Color.Transparent;
            this.grpPreview.Controls.Add(this.labelPreview);
            this.grpPreview.Location = new System.Drawing.Point(459, 5);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(351, 391);
            this.grpPreview.StartPosition = 5;
            this.grpPreview.TabIndex = 1;
            this.grpPreview.Text = "grpPreview";
            // 
            // labelPreview
            // 
            this.labelPreview.BackColor = System.Drawing.Color.Transparent;
            this.labelPreview.IsAdd = true;
            this.labelPreview.Location = new System.Drawing.Point(5, 28);
            this.labelPreview.Name = "labelPreview";
            this.labelPreview.Size = new System.Drawing.Size(341, 308);
            this.labelPreview.TabIndex = 0;
            // 
            // tlpButtons
            // 
            this.tlpButtons.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tlpButtons.AutoSize = true;
            this.tlpButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpButtons.ColumnCount = 3;
            this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpButtons.Controls.Add(this.btnAccept, 1, 0);
            this.tlpButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tlpButtons.Controls.Add(this.btnOk, 0, 0);
            this.tlpButtons.Location = new System.Drawing.Point(501, 400);
            this.tlpButtons.Name = "tlpButtons";
            this.tlpButtons.RowCount = 1;
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpButtons.Size = new System.Drawing.Size(309, 40);
            this.tlpButtons.TabIndex = 0;
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.Color.Transparent;
            this.btnAccept.BackImage = ((System.Drawing.Image)(resources.GetObject("btnAccept.BackImage")));
            this.btnAccept.CornerRadius = 0;
            this.btnAccept.Location = new System.Drawing.Point(106, 3);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(97, 34);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "btnAccept";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackImage")));
            this.btnCancel.CornerRadius = 0;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(209, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackImage")));
            this.btnOk.CornerRadius = 0;
            this.btnOk.Location = new System.Drawing.Point(3, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(97, 34);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmLabelSettings
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(815, 443);
            this.Controls.Add(this.tlpButtons);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.tabSettings);
            this.Name = "frmLabelSettings";
            this.Text = "frmLabelSettings";
            this.Load += new System.EventHandler(this.frmLabelSettings_Load);
            this.tabSettings.ResumeLayout(false);
            this.tabPagePrinter.ResumeLayout(false);
            this.grpZoom.ResumeLayout(false);
            this.tlpZoom.ResumeLayout(false);
            this.tlpZoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericZoom)).EndInit();
            this.grpDirection.ResumeLayout(false);
            this.grpDirection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPortLand)).EndInit();
            this.grpLabelParameter.ResumeLayout(false);
            this.grpLabelParameter.PerformLayout();
            this.tlpPaper.ResumeLayout(false);
            this.tlpPaper.PerformLayout();
            this.flpCustomerSize.ResumeLayout(false);
            this.flpCustomerSize.PerformLayout();
            this.grpPrinter.ResumeLayout(false);
            this.grpPrinter.PerformLayout();
            this.tlpPrinter.ResumeLayout(false);
            this.tlpPrinter.PerformLayout();
            this.tabPageLayout.ResumeLayout(false);
            this.grpSpace.ResumeLayout(false);
            this.tlpSpace.ResumeLayout(false);
            this.tlpSpace.PerformLayout();
            this.grpLabelSize.ResumeLayout(false);
            this.tlpLabelSize.ResumeLayout(false);
            this.tlpLabelSize.PerformLayout();
            this.grpMargin.ResumeLayout(false);
            this.tlpMargin.ResumeLayout(false);
            this.tlpMargin.PerformLayout();
            this.grpRowColumn.ResumeLayout(false);
            this.tlpRowColumn.ResumeLayout(false);
            this.tlpRowColumn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelClo)).EndInit();
            this.tabPageStyle.ResumeLayout(false);
            this.grpLabelStyle.ResumeLayout(false);
            this.tlpLabelStyle.ResumeLayout(false);
            this.tlpLabelStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLabelStyle)).EndInit();
            this.grpReferenceLine.ResumeLayout(false);
            this.tlpReferenceLine.ResumeLayout(false);
            this.tlpReferenceLine.PerformLayout();
            this.grpPrintOrder.ResumeLayout(false);
            this.tlpPrintOrder.ResumeLayout(false);
            this.tlpPrintOrder.PerformLayout();
            this.tabPageBackground.ResumeLayout(false);
            this.grpPreview.ResumeLayout(false);
            this.tlpButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private VelveTo.Controls.RibbonTabControl tabSettings;
        private VelveTo.Controls.RibbonTabPage tabPagePrinter;
        private VelveTo.Controls.RibbonTabPage tabPageLayout;
        private VelveTo.Controls.RibbonTabPage tabPageStyle;
        private VelveTo.Controls.GroupBox grpPreview;
        private VelveTo.Controls.GlassButton btnAccept;
        private VelveTo.Controls.GlassButton btnCancel;
        private VelveTo.Controls.GlassButton btnOk;
        private VelveTo.Controls.GroupBox grpDirection;
        private VelveTo.Controls.GroupBox grpLabelParameter;
        private VelveTo.Controls.GroupBox grpPrinter;
        private System.Windows.Forms.TableLayoutPanel tlpButtons;
        private System.Windows.Forms.TableLayoutPanel tlpPrinter;
        private VelveTo.Controls.GlassButton btnPrinterProperty;
        private System.Windows.Forms.ComboBox cbbPrinterName;
        private VelveTo.Controls.CustomLabel lblPrinter;
        private System.Windows.Forms.TableLayoutPanel tlpPaper;
        private System.Windows.Forms.ComboBox cbbPaperSize;
        private VelveTo.Controls.CustomLabel lblPaperSize;
        private System.Windows.Forms.FlowLayoutPanel flpCustomerSize;
        private System.Windows.Forms.CheckBox cbxCustomerSize;
        private VelveTo.Controls.CustomLabel lblPaperWidth;
        private VelveTo.Controls.NumbericTextBox floatLabelWidth;
        private VelveTo.Controls.CustomLabel lblPaperWidthUnit;
        private VelveTo.Controls.CustomLabel lblPaperHeight;
        private VelveTo.Controls.NumbericTextBox floatLabelHIgth;
        private VelveTo.Controls.CustomLabel lblPaperHeightUnit;
        private System.Windows.Forms.RadioButton rbnPortrait;
        private System.Windows.Forms.RadioButton rbnLandscape;
        private System.Windows.Forms.PictureBox picPortLand;
        private System.Windows.Forms.CheckBox cbk180;
        private VelveTo.Controls.GroupBox grpRowColumn;
        private System.Windows.Forms.TableLayoutPanel tlpRowColumn;
        private VelveTo.Controls.CustomLabel lblRow;
        private System.Windows.Forms.NumericUpDown numLabelRow;
        private VelveTo.Controls.CustomLabel lblColumn;
        private System.Windows.Forms.NumericUpDown numLabelClo;
        private VelveTo.Controls.GroupBox grpMargin;
        private System.Windows.Forms.TableLayoutPanel tlpMargin;
        private VelveTo.Controls.CustomLabel lblTopMargin;
        private VelveTo.Controls.CustomLabel lblBottomMargin;
        private VelveTo.Controls.CustomLabel lblTopMarginUnit;
        private VelveTo.Controls.CustomLabel lblBottomMarginUnit;
        private VelveTo.Controls.CustomLabel lblLeftMargin;
        private VelveTo.Controls.CustomLabel lblRightMargin;
        private VelveTo.Controls.CustomLabel lblLeftMarginUnit;
        private VelveTo.Controls.CustomLabel lblRightMarginUnit;
        private VelveTo.Controls.NumbericTextBox floatPageRMargin;
        private VelveTo.Controls.NumbericTextBox floatPageLMargin;
        private VelveTo.Controls.NumbericTextBox floatPageTMargin;
        private VelveTo.Controls.NumbericTextBox floatPageBMargin;
        private VelveTo.Controls.GroupBox grpSpace;
        private System.Windows.Forms.TableLayoutPanel tlpSpace;
        private VelveTo.Controls.CustomLabel lblHSpace;
        private VelveTo.Controls.CustomLabel lblWSpace;
        private VelveTo.Controls.CustomLabel lblHSpaceUnit;
        private VelveTo.Controls.CustomLabel lblWSpaceUnit;
        private VelveTo.Controls.NumbericTextBox floatPageHspace;
        private VelveTo.Controls.NumbericTextBox floatPageWspace;
        private VelveTo.Controls.GroupBox grpLabelSize;
        private System.Windows.Forms.TableLayoutPanel tlpLabelSize;
        private VelveTo.Controls.CustomLabel lblLabelWidth;
        private VelveTo.Controls.CustomLabel lblLabelHeight;
        private VelveTo.Controls.CustomLabel lblLabelWidthUnit;
        private VelveTo.Controls.CustomLabel lblLabelHeightUnit;
        private VelveTo.Controls.NumbericTextBox floatLabelSizeWidth;
        private VelveTo.Controls.NumbericTextBox floatLabelSizeHeight;
        private System.Windows.Forms.CheckBox cbxSpace;
        private System.Windows.Forms.CheckBox cbxLabelSize;
        private VelveTo.Controls.GroupBox grpLabelStyle;
        private System.Windows.Forms.TableLayoutPanel tlpLabelStyle;
        private VelveTo.Controls.GroupBox grpPrintOrder;
        private System.Windows.Forms.PictureBox picLabelStyle;
        private System.Windows.Forms.RadioButton rbtnRect;
        private System.Windows.Forms.RadioButton rbtnRoundRect;
        private System.Windows.Forms.RadioButton rbtnCircle;
        private VelveTo.Controls.CustomLabel lblRadius;
        private System.Windows.Forms.CheckBox cbxShowBorder;
        private VelveTo.Controls.CustomLabel lblRadiusUnit;
        private System.Windows.Forms.CheckBox cbxHoleExist;
        private VelveTo.Controls.NumbericTextBox numericRadius;
        private VelveTo.Controls.NumbericTextBox floatHoleWidth;
        private VelveTo.Controls.CustomLabel lblHoleUnit;
        private System.Windows.Forms.TableLayoutPanel tlpPrintOrder;
        private System.Windows.Forms.ComboBox cbbLablePrintSquence;
        private System.Windows.Forms.ComboBox cbbPrintOrder;
        private System.Windows.Forms.Label lblPrintStart;
        private System.Windows.Forms.Label lblPrintSequence;
        private VelveTo.Controls.LabelPreView labelPreview;
        private VelveTo.Controls.RibbonTabPage tabPageBackground;
        private VelveTo.Controls.GroupBox grpBackground;
        private VelveTo.Controls.GroupBox grpZoom;
        private System.Windows.Forms.TableLayoutPanel tlpZoom;
        private VelveTo.Controls.CustomLabel lblZoom;
        private System.Windows.Forms.NumericUpDown numericZoom;
        private VelveTo.Controls.GroupBox grpReferenceLine;
        private System.Windows.Forms.TableLayoutPanel tlpReferenceLine;
        private System.Windows.Forms.Label lblRefLeft;
        private System.Windows.Forms.Label lblRefRight;
        private VelveTo.Controls.NumbericTextBox floatReferenceLLeft;
        private VelveTo.Controls.NumbericTextBox floatReferenceBottom;
        private VelveTo.Controls.NumbericTextBox floatReferenceTop;
        private VelveTo.Controls.NumbericTextBox floatReferenceRight;
        private System.Windows.Forms.Label lblRefTop;
        private System.Windows.Forms.Label lblRefBottom;
        private VelveTo.Controls.CustomLabel lblRefLeftUnit;
        private VelveTo.Controls.CustomLabel lblRefRightUnit;
        private VelveTo.Controls.CustomLabel lblRefTopUnit;
        private VelveTo.Controls.CustomLabel lblRefBottomUnit;
        private System.Windows.Forms.Label lblRefWidth;
        private VelveTo.Controls.NumbericTextBox floatReferenceWidth;
        private VelveTo.Controls.CustomLabel lblRefWidthUnit;
    }
}
