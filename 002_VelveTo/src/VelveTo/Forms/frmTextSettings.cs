/*
 * Shows a modal editor for a single TextElement, which the caller assigns through DrawTextInstance
 * before the form loads. On load, LoadSettings copies the element's values into the controls on
 * three tabs: basic, font and data source. While the dialog is open, the controls and the
 * textFormat, valueText and originalX/Y fields hold the edits, and the element is left alone.
 * btnOk_Click checks the object ID, writes everything back, recomputes the element's rectangle for
 * single-line or multi-line mode, and sets DialogResult to OK. Cancel closes the form without
 * touching the element.
 */
#pragma warning disable
namespace VelveTo.Forms
{
    using VelveTo;
    using VelveTo.Controls;
    using TextObjects;
    using Dialogs;
    using Resources2;
    using Code128Support;
    using Geometry;
    using LabelPrinting5;
    using TextBoxControls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using GroupBox = VelveTo.Controls.GroupBox;

    public class frmTextSettings : BaseChildForm
    {
        /// <summary>
        /// The element being edited. LoadSettings and btnOk_Click dereference it without a null
        /// check, so it must be set before the form is shown.
        /// </summary>
        private TextElement drawTextInstance;
        /// <summary>
        /// The latest value text from dataSourceSettings. btnFormat_Click re-renders the preview
        /// from it with a newly chosen format.
        /// </summary>
        private string valueText = string.Empty;
        /// <summary>
        /// The element's normalized X at load time, possibly negative. On OK it is compared with
        /// the spinner so that X is only rewritten when the user moved it.
        /// </summary>
        private decimal originalX;
        /// <summary>
        /// A clone of the element's format, so edits stay off the element until OK assigns this
        /// object back.
        /// </summary>
        private FormatEntity textFormat = new FormatEntity();
        private decimal originalY;
        private IContainer components;
        private Button btnLineColor;
        private RibbonTabControl tabControl;
        private RibbonTabPage tabBasic;
        private RibbonTabPage tabFont;
        private RibbonTabPage tabDataSource;
        private GroupBox grpPosition;
        private GroupBox grpProperties;
        private TableLayoutPanel tlpPosition;
        private TableLayoutPanel tlpProperties;
        private CustomLabel lblY;
        private CustomLabel lblWidth;
        private CustomLabel lblX;
        private CustomLabel lblWidthUnit;
        private CustomLabel lblXUnit;
        private CustomLabel lblYUnit;
        private CustomLabel lblHeightUnit;
        private CustomLabel lblHeight;
        private NumericUpDown numPositionX;
        private NumericUpDown numPositionY;
        private NumbericTextBox txtHeight;
        private NumbericTextBox txtWidth;
        private CustomLabel lblLineMode;
        private FlowLayoutPanel flpLineMode;
        private RadioButton rbSingleLine;
        private RadioButton rbMultiLine;
        private CustomLabel lblAlign;
        private CustomLabel lblRotation;
        private CustomLabel lblObjectId;
        private CustomLabel lblShowIndex;
        private CustomLabel lblPreview;
        private PlainTextBox txtPreview;
        private GlassButton btnFormat;
        private NumericUpDown numRotation;
        private ComboBox cboAlign;
        private PlainTextBox txtObjectId;
        private NumericUpDown numShowIndex;
        private CheckBox chkAutoSize;
        private CheckBox chkReversal;
        private CheckBox chkLocked;
        private CheckBox chkNotPrint;
        private GlassButton btnCancel;
        private GlassButton btnOk;
        private FontDialog fontDialog;
        private FontSettings fontSettings;
        private DataSourceSettings dataSourceSettings;
        private CheckBox chkUserInput;
        private NumericUpDown numCharacterSpace;
        private CustomLabel lblSpaceUnit;
        private CustomLabel lblCharacterSpace;
        private CustomLabel lblLineColor;

        /// <summary>
        /// Runs StringTable.Initialize before any instance exists, because InitializeComponent
        /// resolves every control name and caption through StringTable.GetString.
        /// </summary>
        static frmTextSettings()
        {
            StringTable.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmTextSettings()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fires when the form first loads, after the constructor. The caller therefore has until
        /// ShowDialog to assign DrawTextInstance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmTextSettings_Load(object sender, EventArgs e)
        {
            this.LoadSettings();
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
        /// Builds the designer layout. The X and Y spinners range from 0 to 5000. Rotation ranges
        /// from 0 to 360 in steps of 15. Show index runs up to 10000 and starts disabled. Character
        /// space is built from decimal bits with the sign bit set, so its range is -20 to 20.
        /// chkUserInput starts hidden. Width and height are read-only text boxes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.tabControl = new RibbonTabControl();
            this.tabBasic = new RibbonTabPage();
            this.grpProperties = new GroupBox();
            this.tlpProperties = new TableLayoutPanel();
            this.btnLineColor = new Button();
            this.lblLineMode = new CustomLabel();
            this.flpLineMode = new FlowLayoutPanel();
            this.rbSingleLine = new RadioButton();
            this.rbMultiLine = new RadioButton();
            this.chkLocked = new CheckBox();
            this.chkReversal = new CheckBox();
            this.chkNotPrint = new CheckBox();
            this.chkAutoSize = new CheckBox();
            this.chkUserInput = new CheckBox();
            this.lblPreview = new CustomLabel();
            this.txtPreview = new PlainTextBox();
            this.btnFormat = new GlassButton();
            this.txtObjectId = new PlainTextBox();
            this.lblObjectId = new CustomLabel();
            this.lblShowIndex = new CustomLabel();
            this.numShowIndex = new NumericUpDown();
            this.lblAlign = new CustomLabel();
            this.cboAlign = new ComboBox();
            this.lblRotation = new CustomLabel();
            this.numRotation = new NumericUpDown();
            this.lblLineColor = new CustomLabel();
            this.grpPosition = new GroupBox();
            this.tlpPosition = new TableLayoutPanel();
            this.lblXUnit = new CustomLabel();
            this.lblYUnit = new CustomLabel();
            this.lblX = new CustomLabel();
            this.numCharacterSpace = new NumericUpDown();
            this.lblSpaceUnit = new CustomLabel();
            this.lblCharacterSpace = new CustomLabel();
            this.lblY = new CustomLabel();
            this.lblWidth = new CustomLabel();
            this.lblHeight = new CustomLabel();
            this.lblHeightUnit = new CustomLabel();
            this.lblWidthUnit = new CustomLabel();
            this.numPositionX = new NumericUpDown();
            this.numPositionY = new NumericUpDown();
            this.txtHeight = new NumbericTextBox();
            this.txtWidth = new NumbericTextBox();
            this.tabFont = new RibbonTabPage();
            this.fontSettings = new FontSettings();
            this.tabDataSource = new RibbonTabPage();
            this.dataSourceSettings = new DataSourceSettings();
            this.btnCancel = new GlassButton();
            this.btnOk = new GlassButton();
            this.fontDialog = new FontDialog();
            this.tabControl.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.grpProperties.SuspendLayout();
            this.tlpProperties.SuspendLayout();
            this.flpLineMode.SuspendLayout();
            this.numShowIndex.BeginInit();
            this.numRotation.BeginInit();
            this.grpPosition.SuspendLayout();
            this.tlpPosition.SuspendLayout();
            this.numCharacterSpace.BeginInit();
            this.numPositionX.BeginInit();
            this.numPositionY.BeginInit();
            this.tabFont.SuspendLayout();
            this.tabDataSource.SuspendLayout();
            base.SuspendLayout();
            this.tabControl.BackColor = Color.Transparent;
            this.tabControl.CanCloseTab = false;
            this.tabControl.Controls.Add(this.tabBasic);
            this.tabControl.Controls.Add(this.tabFont);
            this.tabControl.Controls.Add(this.tabDataSource);
            this.tabControl.DefaultButtonText = StringTable.GetString(0x408c);
            this.tabControl.ItemHeigth = 0x19;
            this.tabControl.ItemWidth = 40;
            this.tabControl.Location = new Point(5, 5);
            this.tabControl.Name = StringTable.GetString(0x4094);
            this.tabControl.ShowDefaultButton = true;
            this.tabControl.Size = new Size(500, 0x167);
            this.tabControl.TabButtonEndColor = Color.FromArgb(0xee, 0xf5, 0xfc);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPageDockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.tabBasic.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabBasic.Controls.Add(this.grpProperties);
            this.tabBasic.Controls.Add(this.grpPosition);
            this.tabBasic.DockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.tabBasic.Key = StringTable.GetString(0x9a98);
            this.tabBasic.Name = StringTable.GetString(0x4106);
            this.tabBasic.ShowStart = false;
            this.tabBasic.Size = new Size(0x1f2, 0x14c);
            this.tabBasic.TabIndex = 0;
            this.tabBasic.Text = StringTable.GetString(0x4126);
            this.grpProperties.BackColor = Color.Transparent;
            this.grpProperties.Controls.Add(this.tlpProperties);
            this.grpProperties.Location = new Point(6, 0x63);
            this.grpProperties.Name = StringTable.GetString(0x41e2);
            this.grpProperties.Size = new Size(0x1e6, 230);
            this.grpProperties.StartPosition = (int)GroupBox.StartPositions.Left;
            this.grpProperties.TabIndex = 1;
            this.grpProperties.Text = StringTable.GetString(0x9ae4);
            this.tlpProperties.ColumnCount = 3;
            this.tlpProperties.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90f));
            this.tlpProperties.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 236f));
            this.tlpProperties.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 146f));
            this.tlpProperties.Controls.Add(this.btnLineColor, 1, 1);
            this.tlpProperties.Controls.Add(this.lblLineMode, 0, 0);
            this.tlpProperties.Controls.Add(this.flpLineMode, 1, 0);
            this.tlpProperties.Controls.Add(this.chkLocked, 2, 0);
            this.tlpProperties.Controls.Add(this.chkReversal, 2, 1);
            this.tlpProperties.Controls.Add(this.chkNotPrint, 2, 2);
            this.tlpProperties.Controls.Add(this.chkAutoSize, 2, 3);
            this.tlpProperties.Controls.Add(this.chkUserInput, 2, 4);
            this.tlpProperties.Controls.Add(this.lblPreview, 0, 6);
            this.tlpProperties.Controls.Add(this.txtPreview, 1, 6);
            this.tlpProperties.Controls.Add(this.btnFormat, 2, 6);
            this.tlpProperties.Controls.Add(this.txtObjectId, 1, 5);
            this.tlpProperties.Controls.Add(this.lblObjectId, 0, 5);
            this.tlpProperties.Controls.Add(this.lblShowIndex, 0, 4);
            this.tlpProperties.Controls.Add(this.numShowIndex, 1, 4);
            this.tlpProperties.Controls.Add(this.lblAlign, 0, 3);
            this.tlpProperties.Controls.Add(this.cboAlign, 1, 3);
            this.tlpProperties.Controls.Add(this.lblRotation, 0, 2);
            this.tlpProperties.Controls.Add(this.numRotation, 1, 2);
            this.tlpProperties.Controls.Add(this.lblLineColor, 0, 1);
            this.tlpProperties.Location = new Point(7, 0x23);
            this.tlpProperties.Name = StringTable.GetString(0xc8c);
            this.tlpProperties.RowCount = 7;
            this.tlpProperties.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.tlpProperties.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));
            this.tlpProperties.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            this.tlpProperties.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            this.tlpProperties.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            this.tlpProperties.RowStyles.Add(new RowStyle(SizeType.Absolute, 29f));
            this.tlpProperties.RowStyles.Add(new RowStyle(SizeType.Absolute, 11f));
            this.tlpProperties.Size = new Size(0x1d8, 0xb7);
            this.tlpProperties.TabIndex = 0;
            this.btnLineColor.Anchor = AnchorStyles.Left;
            this.btnLineColor.FlatStyle = FlatStyle.Flat;
            this.btnLineColor.Location = new Point(0x5d, 0x1b);
            this.btnLineColor.Name = StringTable.GetString(0x4224);
            this.btnLineColor.Size = new Size(0x3a, 20);
            this.btnLineColor.TabIndex = 2;
            this.btnLineColor.UseVisualStyleBackColor = true;
            this.btnLineColor.Click += new EventHandler(this.btnLineColor_Click);
            this.lblLineMode.Anchor = AnchorStyles.Right;
            this.lblLineMode.AutoSize = true;
            this.lblLineMode.Location = new Point(0x20, 5);
            this.lblLineMode.Name = StringTable.GetString(0x9af0);
            this.lblLineMode.Size = new Size(0x37, 13);
            this.lblLineMode.TabIndex = 0;
            this.lblLineMode.Text = StringTable.GetString(0x9b08);
            this.flpLineMode.Controls.Add(this.rbSingleLine);
            this.flpLineMode.Controls.Add(this.rbMultiLine);
            this.flpLineMode.Dock = DockStyle.Fill;
            this.flpLineMode.Location = new Point(90, 0);
            this.flpLineMode.Margin = new Padding(0);
            this.flpLineMode.Name = StringTable.GetString(0x259a);
            this.flpLineMode.Size = new Size(0xec, 0x18);
            this.flpLineMode.TabIndex = 1;
            this.rbSingleLine.Anchor = AnchorStyles.Left;
            this.rbSingleLine.AutoSize = true;
            this.rbSingleLine.Location = new Point(3, 3);
            this.rbSingleLine.Name = StringTable.GetString(0x9b14);
            this.rbSingleLine.Size = new Size(0x31, 0x11);
            this.rbSingleLine.TabIndex = 0;
            this.rbSingleLine.TabStop = true;
            this.rbSingleLine.Text = StringTable.GetString(0x9b28);
            this.rbSingleLine.UseVisualStyleBackColor = true;
            this.rbMultiLine.Anchor = AnchorStyles.Left;
            this.rbMultiLine.AutoSize = true;
            this.rbMultiLine.Location = new Point(0x3a, 3);
            this.rbMultiLine.Name = StringTable.GetString(0x9b30);
            this.rbMultiLine.Size = new Size(0x31, 0x11);
            this.rbMultiLine.TabIndex = 1;
            this.rbMultiLine.TabStop = true;
            this.rbMultiLine.Text = StringTable.GetString(0x9b48);
            this.rbMultiLine.UseVisualStyleBackColor = true;
            this.chkLocked.Anchor = AnchorStyles.Left;
            this.chkLocked.AutoSize = true;
            this.chkLocked.Location = new Point(0x149, 3);
            this.chkLocked.Name = StringTable.GetString(0x4538);
            this.chkLocked.Size = new Size(0x4a, 0x11);
            this.chkLocked.TabIndex = 0;
            this.chkLocked.Text = StringTable.GetString(0x454a);
            this.chkLocked.UseVisualStyleBackColor = true;
            this.chkReversal.Anchor = AnchorStyles.Left;
            this.chkReversal.AutoSize = true;
            this.chkReversal.Location = new Point(0x149, 0x1c);
            this.chkReversal.Name = StringTable.GetString(0x9b50);
            this.chkReversal.Size = new Size(0x4a, 0x11);
            this.chkReversal.TabIndex = 2;
            this.chkReversal.Text = StringTable.GetString(0x9b6a);
            this.chkReversal.UseVisualStyleBackColor = true;
            this.chkNotPrint.Anchor = AnchorStyles.Left;
            this.chkNotPrint.AutoSize = true;
            this.chkNotPrint.Location = new Point(0x149, 0x36);
            this.chkNotPrint.Name = StringTable.GetString(0x9b76);
            this.chkNotPrint.Size = new Size(0x62, 0x11);
            this.chkNotPrint.TabIndex = 4;
            this.chkNotPrint.Text = StringTable.GetString(0x9b8e);
            this.chkNotPrint.UseVisualStyleBackColor = true;
            this.chkAutoSize.Anchor = AnchorStyles.Left;
            this.chkAutoSize.AutoSize = true;
            this.chkAutoSize.Location = new Point(0x149, 0x4f);
            this.chkAutoSize.Name = StringTable.GetString(0x9b9e);
            this.chkAutoSize.Size = new Size(0x56, 0x11);
            this.chkAutoSize.TabIndex = 6;
            this.chkAutoSize.Text = StringTable.GetString(0x9bb8);
            this.chkAutoSize.UseVisualStyleBackColor = true;
            this.chkAutoSize.CheckedChanged += new EventHandler(this.chkAutoSize_CheckedChanged);
            this.chkUserInput.Anchor = AnchorStyles.Left;
            this.chkUserInput.AutoSize = true;
            this.chkUserInput.Location = new Point(0x149, 0x68);
            this.chkUserInput.Name = StringTable.GetString(0x9bc6);
            this.chkUserInput.Size = new Size(0x4d, 0x11);
            this.chkUserInput.TabIndex = 6;
            this.chkUserInput.Text = StringTable.GetString(0x9be2);
            this.chkUserInput.UseVisualStyleBackColor = true;
            this.chkUserInput.Visible = false;
            this.chkUserInput.CheckedChanged += new EventHandler(this.chkUserInput_CheckedChanged);
            this.lblPreview.Anchor = AnchorStyles.Right;
            this.lblPreview.AutoSize = true;
            this.lblPreview.Location = new Point(0x20, 0xa2);
            this.lblPreview.Name = StringTable.GetString(0x242e);
            this.lblPreview.Size = new Size(0x37, 13);
            this.lblPreview.TabIndex = 0;
            this.lblPreview.Text = StringTable.GetString(0x9bf0);
            this.txtPreview.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtPreview.BackColor = Color.White;
            this.txtPreview.Location = new Point(0x5d, 0x9e);
            this.txtPreview.Name = StringTable.GetString(0x8b56);
            this.txtPreview.ReadOnly = true;
            this.txtPreview.Size = new Size(230, 0x15);
            this.txtPreview.TabIndex = 8;
            this.btnFormat.BackColor = Color.Transparent;
            this.btnFormat.ButtonMenu = null;
            this.btnFormat.CornerRadius = 0;
            this.btnFormat.Location = new Point(0x146, 0x9a);
            this.btnFormat.Margin = new Padding(0);
            this.btnFormat.Name = StringTable.GetString(0x9bfc);
            this.btnFormat.Size = new Size(0x4d, 0x1d);
            this.btnFormat.TabIndex = 9;
            this.btnFormat.Text = StringTable.GetString(0x9c12);
            this.btnFormat.UseVisualStyleBackColor = true;
            this.btnFormat.Click += new EventHandler(this.btnFormat_Click);
            this.txtObjectId.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtObjectId.Location = new Point(0x5d, 0x81);
            this.txtObjectId.MaxLength = 20;
            this.txtObjectId.Name = StringTable.GetString(0x9c22);
            this.txtObjectId.Size = new Size(230, 0x15);
            this.txtObjectId.TabIndex = 7;
            this.lblObjectId.Anchor = AnchorStyles.Right;
            this.lblObjectId.AutoSize = true;
            this.lblObjectId.Location = new Point(0x20, 0x85);
            this.lblObjectId.Name = StringTable.GetString(0x2456);
            this.lblObjectId.Size = new Size(0x37, 13);
            this.lblObjectId.TabIndex = 0;
            this.lblObjectId.Text = StringTable.GetString(0x4238);
            this.lblShowIndex.Anchor = AnchorStyles.Right;
            this.lblShowIndex.AutoSize = true;
            this.lblShowIndex.Location = new Point(0x20, 0x6a);
            this.lblShowIndex.Name = StringTable.GetString(0x25ee);
            this.lblShowIndex.Size = new Size(0x37, 13);
            this.lblShowIndex.TabIndex = 0;
            this.lblShowIndex.Text = StringTable.GetString(0x9c3c);
            this.numShowIndex.Enabled = false;
            this.numShowIndex.Location = new Point(0x5d, 0x67);
            this.numShowIndex.Maximum = new decimal(new int[] { 0x2710, 0, 0, 0 });
            this.numShowIndex.Name = StringTable.GetString(0x9c48);
            this.numShowIndex.Size = new Size(0x44, 0x15);
            this.numShowIndex.TabIndex = 5;
            this.lblAlign.Anchor = AnchorStyles.Right;
            this.lblAlign.AutoSize = true;
            this.lblAlign.Location = new Point(0x20, 0x51);
            this.lblAlign.Name = StringTable.GetString(0x271e);
            this.lblAlign.Size = new Size(0x37, 13);
            this.lblAlign.TabIndex = 0;
            this.lblAlign.Text = StringTable.GetString(0x9c64);
            this.cboAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAlign.FormattingEnabled = true;
            this.cboAlign.Location = new Point(0x5d, 0x4e);
            this.cboAlign.Name = StringTable.GetString(0x9c70);
            this.cboAlign.Size = new Size(0x7f, 0x15);
            this.cboAlign.TabIndex = 3;
            this.lblRotation.Anchor = AnchorStyles.Right;
            this.lblRotation.AutoSize = true;
            this.lblRotation.Location = new Point(0x20, 0x38);
            this.lblRotation.Name = StringTable.GetString(0x2366);
            this.lblRotation.Size = new Size(0x37, 13);
            this.lblRotation.TabIndex = 0;
            this.lblRotation.Text = StringTable.GetString(0x4254);
            this.numRotation.Increment = new decimal(new int[] { 15, 0, 0, 0 });
            this.numRotation.Location = new Point(0x5d, 0x35);
            this.numRotation.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.numRotation.Name = StringTable.GetString(0x967c);
            this.numRotation.Size = new Size(0x44, 0x15);
            this.numRotation.TabIndex = 1;
            this.lblLineColor.Anchor = AnchorStyles.Right;
            this.lblLineColor.AutoSize = true;
            this.lblLineColor.Location = new Point(0x20, 0x1e);
            this.lblLineColor.Name = StringTable.GetString(0x85e6);
            this.lblLineColor.Size = new Size(0x37, 13);
            this.lblLineColor.TabIndex = 0;
            this.lblLineColor.Text = StringTable.GetString(0x9c84);
            this.grpPosition.BackColor = Color.Transparent;
            this.grpPosition.Controls.Add(this.tlpPosition);
            this.grpPosition.Location = new Point(6, 6);
            this.grpPosition.Name = StringTable.GetString(0xc56);
            this.grpPosition.Size = new Size(0x1e6, 0x57);
            this.grpPosition.StartPosition = (int)GroupBox.StartPositions.Left;
            this.grpPosition.TabIndex = 0;
            this.grpPosition.Text = StringTable.GetString(0x9c90);
            this.tlpPosition.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpPosition.ColumnCount = 9;
            this.tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48f));
            this.tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 58f));
            this.tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 39f));
            this.tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 64f));
            this.tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 59f));
            this.tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 39f));
            this.tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69f));
            this.tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 56f));
            this.tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
            this.tlpPosition.Controls.Add(this.lblXUnit, 2, 0);
            this.tlpPosition.Controls.Add(this.lblYUnit, 2, 1);
            this.tlpPosition.Controls.Add(this.lblX, 0, 0);
            this.tlpPosition.Controls.Add(this.numCharacterSpace, 7, 0);
            this.tlpPosition.Controls.Add(this.lblSpaceUnit, 8, 0);
            this.tlpPosition.Controls.Add(this.lblCharacterSpace, 6, 0);
            this.tlpPosition.Controls.Add(this.lblY, 0, 1);
            this.tlpPosition.Controls.Add(this.lblWidth, 3, 1);
            this.tlpPosition.Controls.Add(this.lblHeight, 3, 0);
            this.tlpPosition.Controls.Add(this.lblHeightUnit, 5, 0);
            this.tlpPosition.Controls.Add(this.lblWidthUnit, 5, 1);
            this.tlpPosition.Controls.Add(this.numPositionX, 1, 0);
            this.tlpPosition.Controls.Add(this.numPositionY, 1, 1);
            this.tlpPosition.Controls.Add(this.txtHeight, 4, 0);
            this.tlpPosition.Controls.Add(this.txtWidth, 4, 1);
            this.tlpPosition.Location = new Point(7, 0x1d);
            this.tlpPosition.Name = StringTable.GetString(0x2328);
            this.tlpPosition.RowCount = 2;
            this.tlpPosition.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tlpPosition.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tlpPosition.Size = new Size(0x1d8, 0x35);
            this.tlpPosition.TabIndex = 0;
            this.lblXUnit.Anchor = AnchorStyles.Left;
            this.lblXUnit.AutoSize = true;
            this.lblXUnit.IsUnitLabel = true;
            this.lblXUnit.Location = new Point(0x6d, 6);
            this.lblXUnit.Name = StringTable.GetString(0x9c98);
            this.lblXUnit.Size = new Size(0x1f, 13);
            this.lblXUnit.TabIndex = 0;
            this.lblXUnit.Text = StringTable.GetString(0x414e);
            this.lblYUnit.Anchor = AnchorStyles.Left;
            this.lblYUnit.AutoSize = true;
            this.lblYUnit.IsUnitLabel = true;
            this.lblYUnit.Location = new Point(0x6d, 0x21);
            this.lblYUnit.Name = StringTable.GetString(0x9ca4);
            this.lblYUnit.Size = new Size(0x1f, 13);
            this.lblYUnit.TabIndex = 0;
            this.lblYUnit.Text = StringTable.GetString(0x414e);
            this.lblX.Anchor = AnchorStyles.Right;
            this.lblX.AutoSize = true;
            this.lblX.IgnoreLanguage = true;
            this.lblX.Location = new Point(0x20, 6);
            this.lblX.Name = StringTable.GetString(0x238a);
            this.lblX.Size = new Size(13, 13);
            this.lblX.TabIndex = 0;
            this.lblX.Text = StringTable.GetString(0x1a08);
            this.numCharacterSpace.Location = new Point(0x17b, 3);
            this.numCharacterSpace.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numCharacterSpace.Minimum = new decimal(new int[] { 20, 0, 0, -2147483648 });
            this.numCharacterSpace.Name = StringTable.GetString(0x9cb2);
            this.numCharacterSpace.Size = new Size(50, 0x15);
            this.numCharacterSpace.TabIndex = 1;
            this.lblSpaceUnit.Anchor = AnchorStyles.Left;
            this.lblSpaceUnit.AutoSize = true;
            this.lblSpaceUnit.IsUnitLabel = true;
            this.lblSpaceUnit.Location = new Point(0x1b3, 6);
            this.lblSpaceUnit.Name = StringTable.GetString(0x2622);
            this.lblSpaceUnit.Size = new Size(0x1f, 13);
            this.lblSpaceUnit.TabIndex = 0;
            this.lblSpaceUnit.Text = StringTable.GetString(0x414e);
            this.lblCharacterSpace.Anchor = AnchorStyles.Right;
            this.lblCharacterSpace.AutoSize = true;
            this.lblCharacterSpace.Location = new Point(0x13e, 6);
            this.lblCharacterSpace.Name = StringTable.GetString(0x2570);
            this.lblCharacterSpace.Size = new Size(0x37, 13);
            this.lblCharacterSpace.TabIndex = 0;
            this.lblCharacterSpace.Text = StringTable.GetString(0x9cce);
            this.lblY.Anchor = AnchorStyles.Right;
            this.lblY.AutoSize = true;
            this.lblY.IgnoreLanguage = true;
            this.lblY.Location = new Point(0x20, 0x21);
            this.lblY.Name = StringTable.GetString(0x23ae);
            this.lblY.Size = new Size(13, 13);
            this.lblY.TabIndex = 0;
            this.lblY.Text = StringTable.GetString(0x32c4);
            this.lblWidth.Anchor = AnchorStyles.Right;
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new Point(0xa3, 0x21);
            this.lblWidth.Name = StringTable.GetString(0x23da);
            this.lblWidth.Size = new Size(0x2b, 13);
            this.lblWidth.TabIndex = 0;
            this.lblWidth.Text = StringTable.GetString(0x9cda);
            this.lblHeight.Anchor = AnchorStyles.Right;
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new Point(0xa3, 6);
            this.lblHeight.Name = StringTable.GetString(0x2406);
            this.lblHeight.Size = new Size(0x2b, 13);
            this.lblHeight.TabIndex = 0;
            this.lblHeight.Text = StringTable.GetString(0x9ce4);
            this.lblHeightUnit.Anchor = AnchorStyles.Left;
            this.lblHeightUnit.AutoSize = true;
            this.lblHeightUnit.IsUnitLabel = true;
            this.lblHeightUnit.Location = new Point(0x10f, 6);
            this.lblHeightUnit.Name = StringTable.GetString(0x9cee);
            this.lblHeightUnit.Size = new Size(0x1f, 13);
            this.lblHeightUnit.TabIndex = 0;
            this.lblHeightUnit.Text = StringTable.GetString(0x414e);
            this.lblWidthUnit.Anchor = AnchorStyles.Left;
            this.lblWidthUnit.AutoSize = true;
            this.lblWidthUnit.IsUnitLabel = true;
            this.lblWidthUnit.Location = new Point(0x10f, 0x21);
            this.lblWidthUnit.Name = StringTable.GetString(0x9cfc);
            this.lblWidthUnit.Size = new Size(0x1f, 13);
            this.lblWidthUnit.TabIndex = 0;
            this.lblWidthUnit.Text = StringTable.GetString(0x414e);
            this.numPositionX.Location = new Point(0x33, 3);
            this.numPositionX.Maximum = new decimal(new int[] { 0x1388, 0, 0, 0 });
            this.numPositionX.Name = StringTable.GetString(0x417a);
            this.numPositionX.Size = new Size(0x34, 0x15);
            this.numPositionX.TabIndex = 0;
            this.numPositionY.Location = new Point(0x33, 0x1d);
            this.numPositionY.Maximum = new decimal(new int[] { 0x1388, 0, 0, 0 });
            this.numPositionY.Name = StringTable.GetString(0x4186);
            this.numPositionY.Size = new Size(0x34, 0x15);
            this.numPositionY.TabIndex = 1;
            this.txtHeight.CanInputDot = true;
            this.txtHeight.ImeMode = ImeMode.Disable;
            this.txtHeight.Location = new Point(0xd4, 3);
            this.txtHeight.Name = StringTable.GetString(0x9d0a);
            this.txtHeight.ReadOnly = true;
            this.txtHeight.Size = new Size(0x35, 0x15);
            this.txtHeight.TabIndex = 2;
            this.txtHeight.Text = "";
            this.txtWidth.CanInputDot = true;
            this.txtWidth.ImeMode = ImeMode.Disable;
            this.txtWidth.Location = new Point(0xd4, 0x1d);
            this.txtWidth.Name = StringTable.GetString(0x9d20);
            this.txtWidth.ReadOnly = true;
            this.txtWidth.Size = new Size(0x35, 0x15);
            this.txtWidth.TabIndex = 3;
            this.txtWidth.Text = "";
            this.tabFont.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabFont.Controls.Add(this.fontSettings);
            this.tabFont.DockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.tabFont.Key = StringTable.GetString(0x9d34);
            this.tabFont.Name = StringTable.GetString(0x45c6);
            this.tabFont.ShowStart = false;
            this.tabFont.Size = new Size(0x1f2, 0x14c);
            this.tabFont.TabIndex = 1;
            this.tabFont.Text = StringTable.GetString(0x9d80);
            this.fontSettings.BackColor = Color.Transparent;
            this.fontSettings.CanZoom = true;
            this.fontSettings.Font = new Font(StringTable.GetString(0xb10), 8.25f);
            this.fontSettings.IsAdd = true;
            this.fontSettings.Location = new Point(0x3f, 3);
            this.fontSettings.Name = StringTable.GetString(0x9d8c);
            this.fontSettings.Size = new Size(0x188, 0x126);
            this.fontSettings.TabIndex = 0;
            this.tabDataSource.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabDataSource.Controls.Add(this.dataSourceSettings);
            this.tabDataSource.DockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.tabDataSource.Key = StringTable.GetString(0x9daa);
            this.tabDataSource.Name = StringTable.GetString(0x7da0);
            this.tabDataSource.ShowStart = false;
            this.tabDataSource.Size = new Size(0x1f2, 0x14c);
            this.tabDataSource.TabIndex = 2;
            this.tabDataSource.Text = StringTable.GetString(0x45e6);
            this.dataSourceSettings.BackColor = Color.Transparent;
            this.dataSourceSettings.Font = new Font(StringTable.GetString(0xb10), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dataSourceSettings.IsAdd = true;
            this.dataSourceSettings.Location = new Point(1, 3);
            this.dataSourceSettings.Name = StringTable.GetString(0x45f4);
            this.dataSourceSettings.Size = new Size(0x1ee, 0x126);
            this.dataSourceSettings.TabIndex = 0;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BackImage = Properties.Resources.ButtonBackground;
            this.btnCancel.ButtonMenu = null;
            this.btnCancel.CornerRadius = 0;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x1b6, 370);
            this.btnCancel.Name = StringTable.GetString(0xbf8);
            this.btnCancel.Size = new Size(0x42, 0x25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = StringTable.GetString(0xc46);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.BackImage = Properties.Resources.ButtonBackground;
            this.btnOk.ButtonMenu = null;
            this.btnOk.CornerRadius = 0;
            this.btnOk.Location = new Point(0x169, 370);
            this.btnOk.Name = StringTable.GetString(0x4664);
            this.btnOk.Size = new Size(0x42, 0x25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = StringTable.GetString(0xbb8);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.fontDialog.Color = SystemColors.ControlText;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(510, 0x19d);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.tabControl);
            base.Name = StringTable.GetString(0x9df6);
            this.Text = StringTable.GetString(0x9e18);
            base.Load += new EventHandler(this.frmTextSettings_Load);
            this.tabControl.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.grpProperties.ResumeLayout(false);
            this.tlpProperties.ResumeLayout(false);
            this.tlpProperties.PerformLayout();
            this.flpLineMode.ResumeLayout(false);
            this.flpLineMode.PerformLayout();
            this.numShowIndex.EndInit();
            this.numRotation.EndInit();
            this.grpPosition.ResumeLayout(false);
            this.tlpPosition.ResumeLayout(false);
            this.tlpPosition.PerformLayout();
            this.numCharacterSpace.EndInit();
            this.numPositionX.EndInit();
            this.numPositionY.EndInit();
            this.tabFont.ResumeLayout(false);
            this.tabDataSource.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Seeds the color picker from the element's current line color. A chosen Transparent is
        /// replaced with Black. The result is kept only as the button's BackColor, and btnOk_Click
        /// copies it to the element, so cancelling the form discards it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnLineColor_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = this.DrawTextInstance.LineColor;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (dialog.Color == Color.Transparent)
                {
                    dialog.Color = Color.Black;
                }
                this.btnLineColor.BackColor = dialog.Color;
            }
        }

        /// <summary>
        /// When user input is on, an empty object ID is rejected. An ID that differs from the
        /// element's own trimmed ID is also rejected if another draw item already uses it. Either
        /// case focuses the box and returns without closing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.chkUserInput.Checked)
            {
                if (string.IsNullOrEmpty(this.txtObjectId.Text))
                {
                    MessageDialog.ShowInfo(StringTables.MessageText.Object_ID_IsNull);
                    this.txtObjectId.Focus();
                    return;
                }
                if (!this.DrawTextInstance.ObjectId.Equals(this.txtObjectId.Text.Trim()) && SystemConfig.ActiveLabelConfig.DrawItems.ObjectIDIsExist(this.txtObjectId.Text.Trim()))
                {
                    MessageDialog.ShowInfo(StringTables.MessageText.Object_ID_Exist);
                    this.txtObjectId.Focus();
                    return;
                }
            }
            // Commits the data source tab first, so the DataSource read below reflects its edits.
            this.dataSourceSettings.SaveChange();
            // Math.Max(originalX, 0) is the value the spinner showed at load. For example, an
            // original X of -3 displays as 0; if the user leaves 0, the values match and the
            // element keeps -3.
            if (Math.Max(this.originalX, 0M) != this.numPositionX.Value)
            {
                this.DrawTextInstance.SetItemRectangle(UnitConverter.ConvertToUnits((float)this.numPositionX.Value), RectangleValueType.X);
            }
            if (Math.Max(this.originalY, 0M) != this.numPositionY.Value)
            {
                this.DrawTextInstance.SetItemRectangle(UnitConverter.ConvertToUnits((float)this.numPositionY.Value), RectangleValueType.Y);
            }
            this.DrawTextInstance.ShowIndex = (int)this.numShowIndex.Value;
            this.DrawTextInstance.ObjectId = this.txtObjectId.Text.Trim();
            this.DrawTextInstance.TextValue = this.dataSourceSettings.DataSource;
            this.DrawTextInstance.TextFont = this.fontSettings.TextFont;
            this.DrawTextInstance.Locked = this.chkLocked.Checked;
            this.DrawTextInstance.IsUserInput = this.chkUserInput.Checked;
            this.DrawTextInstance.TextAlignStyle = (TextAlign)this.cboAlign.SelectedIndex;
            this.DrawTextInstance.RoateAngle = (int)this.numRotation.Value;
            this.DrawTextInstance.CopyToPrinter = !this.chkNotPrint.Checked;
            this.DrawTextInstance.TextFormat = this.textFormat;
            this.DrawTextInstance.TextAutoSize = this.chkAutoSize.Checked;
            this.DrawTextInstance.CharacterSpace = UnitConverter.ConvertToUnits((float)this.numCharacterSpace.Value);
            // In single-line mode, width is the preview text's measured width plus 19, and only
            // when auto-size is off. Height is always the font height times the element's YZOOM.
            if (this.rbSingleLine.Checked)
            {
                this.DrawTextInstance.IsMutliLine = false;
                Graphics graphics = Graphics.FromHwnd(this.Handle);
                if (!this.chkAutoSize.Checked)
                {
                    this.DrawTextInstance.SetItemRectangle(graphics.MeasureString(this.txtPreview.Text, this.DrawTextInstance.TextFont.ShowFont).Width + 19f, RectangleValueType.Width);
                }
                this.DrawTextInstance.SetItemRectangle(this.DrawTextInstance.TextFont.ShowFont.Height * this.DrawTextInstance.YZOOM, RectangleValueType.Height);
                graphics.Dispose();
            }
            else
            {
                // When switching from single to multi-line, num adds 2 to the wrap width and to
                // the stored width. For example, a width of 100 wraps at 102, and a measured width
                // of 98 is stored as 100.
                int num = 0;
                if (!this.DrawTextInstance.IsMutliLine)
                {
                    num = 2;
                    this.DrawTextInstance.IsMutliLine = true;
                }
                SizeF ef = this.DrawTextInstance.MeasureWrappedSize(this.txtPreview.Text, this.DrawTextInstance.TextFont.ShowFont, this.DrawTextInstance.TextRectangle.Width + num);
                this.DrawTextInstance.SetItemRectangle(ef.Height, RectangleValueType.Height);
                this.DrawTextInstance.SetItemRectangle(ef.Width + num, RectangleValueType.Width);
                // Multi-line layout resets the font's X and Y zoom to 1 after the rectangle is
                // resized.
                this.DrawTextInstance.TextFont.X_Zoom = 1f;
                this.DrawTextInstance.TextFont.Y_Zoom = 1f;
            }
            this.DrawTextInstance.LineColor = this.btnLineColor.BackColor;
            this.DrawTextInstance.IsReversal = this.chkReversal.Checked;
            // Setting DialogResult on a modal form closes it and reports OK to the caller.
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Opens the format dialog seeded with textFormat. On OK, the preview is redrawn from
        /// valueText using the dialog's SelectFormat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnFormat_Click(object sender, EventArgs e)
        {
            frmTextFormat format = new frmTextFormat();
            format.SelectFormat = this.textFormat;
            if (format.ShowDialog() == DialogResult.OK)
            {
                this.txtPreview.Text = LicenseHelper.FormatTextEntry(this.valueText, format.SelectFormat);
            }
        }

        /// <summary>
        /// Auto-size locks the font tab's X and Y zoom spinners at 1. Unchecking re-enables them
        /// and leaves their values as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkAutoSize_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAutoSize.Checked)
            {
                this.fontSettings.numX.Enabled = false;
                this.fontSettings.numX.Value = decimal.One;
                this.fontSettings.numY.Enabled = false;
                this.fontSettings.numY.Value = decimal.One;
            }
            else
            {
                this.fontSettings.numX.Enabled = true;
                this.fontSettings.numY.Enabled = true;
            }
        }

        /// <summary>
        /// The object ID box and show-index spinner are editable only while user input is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkUserInput_CheckedChanged(object sender, EventArgs e)
        {
            this.txtObjectId.Enabled = this.numShowIndex.Enabled = this.chkUserInput.Checked;
        }

        /// <summary>
        /// The order matters here. The handler is subscribed before DataSource is assigned, so any
        /// change event that assignment raises already updates valueText and the preview. Align
        /// items must exist before SelectedIndex is set. The check boxes are set after
        /// fontSettings.TextFont, so the auto-size handler overrides the loaded zoom.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSettings()
        {
            this.textFormat = this.DrawTextInstance.TextFormat.Clone();
            this.cboAlign.Items.Clear();
            this.fontSettings.TextFont = this.DrawTextInstance.TextFont;
            this.dataSourceSettings.OnValueTextChanged += new EventHandler(this.dataSourceSettings_ValueTextChanged);
            this.dataSourceSettings.DataSource = this.DrawTextInstance.TextValue;
            // The align labels come from one '|'-separated string and need at least three parts.
            // Their order must match the TextAlign values, because the index is cast to and from
            // that enum.
            string[] strArray = StringTables.UiText.BarcodeTextAlign.Split(new char[] { '|' });
            this.cboAlign.Items.AddRange(new object[] { strArray[0], strArray[1], strArray[2] });
            this.numPositionX.Increment = SystemConfig.Increment;
            this.numPositionY.Increment = SystemConfig.Increment;
            this.numCharacterSpace.Increment = SystemConfig.Increment;
            this.numPositionX.DecimalPlaces = SystemConfig.NumericPrecision;
            this.numPositionY.DecimalPlaces = SystemConfig.NumericPrecision;
            this.numCharacterSpace.DecimalPlaces = SystemConfig.NumericPrecision;
            // A negative show index is displayed as 1.
            this.numShowIndex.Value = this.DrawTextInstance.ShowIndex < 0 ? 1M : this.DrawTextInstance.ShowIndex;
            this.txtObjectId.Text = this.DrawTextInstance.ObjectId;
            this.originalX = (decimal)UnitConverter.Normalize(this.DrawTextInstance.X);
            // Negative positions are shown as 0, since the spinner's minimum is 0 and
            // NumericUpDown throws on values below its minimum.
            this.numPositionX.Value = (this.originalX < 0M) ? 0M : this.originalX;
            this.originalY = (decimal)UnitConverter.Normalize(this.DrawTextInstance.Y);
            this.numPositionY.Value = (this.originalY < 0M) ? 0M : this.originalY;
            // Width and height are display-only here. btnOk_Click recomputes them from the text
            // and font.
            this.txtHeight.Value = UnitConverter.Normalize(this.DrawTextInstance.Height);
            this.txtWidth.Value = UnitConverter.Normalize(this.DrawTextInstance.Width);
            this.numCharacterSpace.Value = (decimal)UnitConverter.Normalize(this.DrawTextInstance.CharacterSpace);
            if (this.DrawTextInstance.IsMutliLine)
            {
                this.rbMultiLine.Checked = true;
            }
            else
            {
                this.rbSingleLine.Checked = true;
            }
            this.cboAlign.SelectedIndex = (int)this.DrawTextInstance.TextAlignStyle;
            this.numRotation.Value = this.DrawTextInstance.RoateAngle;
            this.chkLocked.Checked = this.DrawTextInstance.Locked;
            this.chkNotPrint.Checked = !this.DrawTextInstance.CopyToPrinter;
            this.chkReversal.Checked = this.DrawTextInstance.IsReversal;
            // CheckedChanged fires only on an actual change. If the loaded value is false, the
            // handler does not run and the designer state stands: the ID box enabled and show
            // index disabled.
            this.chkUserInput.Checked = this.DrawTextInstance.IsUserInput;
            this.chkAutoSize.Checked = this.DrawTextInstance.TextAutoSize;
            this.btnLineColor.BackColor = this.DrawTextInstance.LineColor;
        }

        /// <summary>
        /// Caches the new value text and previews it with the element's stored TextFormat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dataSourceSettings_ValueTextChanged(object sender, EventArgs e)
        {
            this.valueText = this.dataSourceSettings.ValueText;
            this.txtPreview.Text = LicenseHelper.FormatTextEntry(this.dataSourceSettings.ValueText, this.DrawTextInstance.TextFormat);
        }

        internal TextElement DrawTextInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.drawTextInstance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.drawTextInstance = value;
            }
        }
    }
}
