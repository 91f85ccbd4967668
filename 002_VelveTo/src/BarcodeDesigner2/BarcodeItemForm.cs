/*
 * Edits one barcode item in a dialog. The Load handler copies the item's encoding, orientation,
 * size index, columns, error level, ratio, position, flags and colour into the controls, and the
 * OK handler writes them back and sets DialogResult.OK. SelectItem must be assigned before the
 * form loads, because Load reads it with no null check. The X and Y shown at load are kept, so OK
 * converts back only the coordinates the user changed. Cancel writes nothing to the item, and a
 * colour picked with the colour button stays on the button until OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VelveTo;
using VelveTo.Controls;
using GroupBox = VelveTo.Controls.GroupBox;

namespace BarcodeDesigner2
{
	internal class BarcodeItemForm : BaseChildForm
	{
		private SMOEfiUhHawxtqbdfwn.BarcodeItem selectItem;

		/// <summary>
		/// The X shown at load, after normalizing and clamping to zero. OK compares the control
		/// against it to tell whether X was edited.
		/// </summary>
		private decimal originalX;

		private decimal originalY = 0;

		private IContainer components;

		private ComboBox comboOrientation;

		private CheckBox checkLocked;

		private ComboBox comboMinBarWidth;

		private NumericUpDown numericY2XRatio;

		private CustomLabel labelMinBarWidth;

		private CustomLabel labelRatio;

		private NumericUpDown numericY;

		private CustomLabel labelMinBarWidthUnit;

		private NumericUpDown numericX;

		private CustomLabel labelY;

		private CustomLabel labelX;

		private CheckBox checkTruncate;

		private NumericUpDown numericErrorLevel;

		private CustomLabel labelErrorLevel;

		private NumericUpDown numericColumns;

		private CustomLabel labelColumns;

		private GroupBox groupBarcode;

		private TableLayoutPanel tableBarcode;

		private CustomLabel labelOrientation;

		private GroupBox groupPosition;

		private TableLayoutPanel tablePosition;

		private CustomLabel labelRatioUnit;

		private FlowLayoutPanel flowButtons;

		private GlassButton buttonOK;

		private GlassButton buttonCancel;

		private CheckBox checkNotPrint;

		private RibbonTabControl ribbonTabControl;

		private RibbonTabPage tabGeneral;

		private RibbonTabPage tabDataSource;

		private DataSourceSettings dataSourceSettings;

		private CustomLabel labelColumnsHint;

		private CustomLabel labelXUnit;

		private CustomLabel labelYUnit;

		private CustomLabel labelEncoding;

		private ComboBox comboEncoding;

		private Button buttonColor;

		private CustomLabel labelColor;

		private TextBoxControls.PlainTextBox textObjectId;

		private CustomLabel labelObjectId;

		internal SMOEfiUhHawxtqbdfwn.BarcodeItem SelectItem
		{
			get
			{
				return this.selectItem;
			}
			set
			{
				this.selectItem = value;
			}
		}

		public BarcodeItemForm()
		{
			InitializeComponent();
		}

		private void BarcodeItemForm_Load(object e, EventArgs o)
		{
			comboEncoding.DataSource = SystemConfig.EncodesTable;
			comboEncoding.DisplayMember = Resources2.StringTable.gAxz2GG121(4990);
			comboEncoding.ValueMember = Resources2.StringTable.gAxz2GG121(5556);
			comboEncoding.SelectedValue = SelectItem.ValueEncodeing.CodePage;
			// If the item's code page is not in EncodesTable, nothing is selected and the index
			// stays -1, so UTF-8 is chosen instead.
			if (comboEncoding.SelectedIndex < 0)
			{
				comboEncoding.SelectedValue = SystemConfig.UTF_8_CodePage;
			}
			// SizeIndex is an index into the combo's items in the order they are added here, not a
			// key of MinBarWidthList.
			foreach (int key in SystemConfig.ActiveLabelConfig.MinBarWidthList.Keys)
			{
				comboMinBarWidth.Items.Add(SystemConfig.ActiveLabelConfig.MinBarWidthList[key]);
			}
			dataSourceSettings.DataSource = SelectItem.TextValue;
			// The enum's integer value is used directly as an index into the four orientation
			// items.
			comboOrientation.SelectedIndex = (int)SelectItem.Orientation;
			comboMinBarWidth.SelectedIndex = SelectItem.SizeIndex;
			// These assignments throw if the item's value is outside the ranges set in
			// InitializeComponent: columns 0–30, error level 0–8, ratio 1–10.
			numericColumns.Value = SelectItem.Columns;
			numericErrorLevel.Value = (decimal)(int)SelectItem.ErrorCorrectionLevel;
			numericY2XRatio.Value = SelectItem.Y2XRatio;
			numericX.Increment = SystemConfig.Increment;
			numericX.DecimalPlaces = SystemConfig.NumericPrecision;
			numericY.Increment = SystemConfig.Increment;
			numericY.DecimalPlaces = SystemConfig.NumericPrecision;
			// Minimum is left at its default of 0, so a negative normalized X is shown as 0 rather
			// than assigned, which would throw.
			this.originalX = (numericX.Value = (decimal)((Geometry.UnitConverter.Normalize(SelectItem.ItemRectangle.X) < 0f) ? 0f : Geometry.UnitConverter.Normalize(SelectItem.ItemRectangle.X)));
			this.originalY = (numericY.Value = (decimal)((Geometry.UnitConverter.Normalize(SelectItem.ItemRectangle.Y) < 0f) ? 0f : Geometry.UnitConverter.Normalize(SelectItem.ItemRectangle.Y)));
			if (SelectItem.TruncateSymbol)
			{
				checkTruncate.Checked = true;
			}
			else
			{
				checkTruncate.Checked = false;
			}
			textObjectId.Text = SelectItem.ObjectId;
			checkLocked.Checked = SelectItem.Locked;
			// The checkbox means "do not print", so it is the inverse of CopyToPrinter.
			checkNotPrint.Checked = !SelectItem.CopyToPrinter;
			buttonColor.BackColor = SelectItem.BarColor;
		}

		private void buttonOK_Click(object e, EventArgs o)
		{
			// SaveChange runs first so the DataSource read below includes pending edits on the
			// data-source tab.
			dataSourceSettings.SaveChange();
			SelectItem.ObjectId = textObjectId.Text;
			SelectItem.TextValue = dataSourceSettings.DataSource;
			SelectItem.Orientation = (enumOrientation)comboOrientation.SelectedIndex;
			SelectItem.SizeIndex = comboMinBarWidth.SelectedIndex;
			SelectItem.Columns = (int)numericColumns.Value;
			SelectItem.Y2XRatio = (int)numericY2XRatio.Value;
			SelectItem.TruncateSymbol = checkTruncate.Checked;
			SelectItem.Locked = checkLocked.Checked;
			SelectItem.CopyToPrinter = !checkNotPrint.Checked;
			// Example: an item at X = -2 is shown as 0. If the field is untouched, OK keeps -2
			// instead of writing 0, and no unit round trip alters the stored value.
			float x = (!(originalX != numericX.Value)) ? SelectItem.ItemRectangle.X : Geometry.UnitConverter.ConvertToUnits((float)numericX.Value);
			float y = (!(originalY != numericY.Value)) ? SelectItem.ItemRectangle.Y : Geometry.UnitConverter.ConvertToUnits((float)numericY.Value);
			SelectItem.ItemRectangle = new RectangleF(x, y, SelectItem.ItemRectangle.Width, SelectItem.ItemRectangle.Height);
			SelectItem.ErrorCorrectionLevel = (enumECLevel)(int)numericErrorLevel.Value;
			SelectItem.SizeIndex = comboMinBarWidth.SelectedIndex;
			// SelectedValue comes from the code-page column of EncodesTable and is parsed to build
			// the Encoding.
			SelectItem.ValueEncodeing = Encoding.GetEncoding(int.Parse(comboEncoding.SelectedValue.ToString()));
			SelectItem.BarColor = buttonColor.BackColor;
			// Setting DialogResult closes the modal form.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Opens on the button's colour, and the chosen colour is saved to BarColor.
		/// </summary>
		private void buttonColor_Click(object e, EventArgs o)
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = buttonColor.BackColor;
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				// A Transparent pick is stored as Black.
				if (colorDialog.Color == Color.Transparent)
				{
					colorDialog.Color = Color.Black;
				}
				buttonColor.BackColor = colorDialog.Color;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets the numeric ranges that Load depends on. It wires Load, OK and colour clicks, and
		/// gives Cancel a DialogResult so it closes the form without a handler.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BarcodeItemForm));
			numericColumns = new NumericUpDown();
			numericErrorLevel = new NumericUpDown();
			labelColumns = new CustomLabel();
			labelErrorLevel = new CustomLabel();
			checkTruncate = new CheckBox();
			checkLocked = new CheckBox();
			comboOrientation = new ComboBox();
			comboMinBarWidth = new ComboBox();
			numericY2XRatio = new NumericUpDown();
			labelMinBarWidth = new CustomLabel();
			labelRatio = new CustomLabel();
			numericY = new NumericUpDown();
			labelMinBarWidthUnit = new CustomLabel();
			numericX = new NumericUpDown();
			labelY = new CustomLabel();
			labelX = new CustomLabel();
			groupBarcode = new GroupBox();
			tableBarcode = new TableLayoutPanel();
			comboEncoding = new ComboBox();
			labelOrientation = new CustomLabel();
			labelColumnsHint = new CustomLabel();
			checkNotPrint = new CheckBox();
			labelEncoding = new CustomLabel();
			buttonColor = new Button();
			labelColor = new CustomLabel();
			groupPosition = new GroupBox();
			tablePosition = new TableLayoutPanel();
			labelXUnit = new CustomLabel();
			labelRatioUnit = new CustomLabel();
			labelYUnit = new CustomLabel();
			flowButtons = new FlowLayoutPanel();
			buttonOK = new GlassButton();
			buttonCancel = new GlassButton();
			ribbonTabControl = new RibbonTabControl();
			tabGeneral = new RibbonTabPage();
			tabDataSource = new RibbonTabPage();
			dataSourceSettings = new DataSourceSettings();
			textObjectId = new TextBoxControls.PlainTextBox();
			labelObjectId = new CustomLabel();
			((ISupportInitialize)numericColumns).BeginInit();
			((ISupportInitialize)numericErrorLevel).BeginInit();
			((ISupportInitialize)numericY2XRatio).BeginInit();
			((ISupportInitialize)numericY).BeginInit();
			((ISupportInitialize)numericX).BeginInit();
			groupBarcode.SuspendLayout();
			tableBarcode.SuspendLayout();
			groupPosition.SuspendLayout();
			tablePosition.SuspendLayout();
			flowButtons.SuspendLayout();
			ribbonTabControl.SuspendLayout();
			tabGeneral.SuspendLayout();
			tabDataSource.SuspendLayout();
			SuspendLayout();
			numericColumns.Anchor = AnchorStyles.Left;
			numericColumns.Location = new Point(116, 57);
			numericColumns.Maximum = new decimal(new int[4]
			{
				30,
				0,
				0,
				0
			});
			numericColumns.Name = Resources2.StringTable.gAxz2GG121(18122);
			numericColumns.Size = new Size(43, 21);
			numericColumns.TabIndex = 3;
			numericColumns.Value = new decimal(new int[4]
			{
				3,
				0,
				0,
				0
			});
			numericErrorLevel.Anchor = AnchorStyles.Left;
			numericErrorLevel.Location = new Point(116, 30);
			numericErrorLevel.Maximum = new decimal(new int[4]
			{
				8,
				0,
				0,
				0
			});
			numericErrorLevel.Name = Resources2.StringTable.gAxz2GG121(18144);
			numericErrorLevel.Size = new Size(43, 21);
			numericErrorLevel.TabIndex = 2;
			numericErrorLevel.Value = new decimal(new int[4]
			{
				2,
				0,
				0,
				0
			});
			labelColumns.Anchor = AnchorStyles.Right;
			labelColumns.AutoSize = true;
			labelColumns.Location = new Point(79, 61);
			labelColumns.Name = Resources2.StringTable.gAxz2GG121(18166);
			labelColumns.Size = new Size(31, 13);
			labelColumns.TabIndex = 15;
			labelColumns.Text = Resources2.StringTable.gAxz2GG121(18182);
			labelErrorLevel.Anchor = AnchorStyles.Right;
			labelErrorLevel.AutoSize = true;
			labelErrorLevel.Location = new Point(55, 34);
			labelErrorLevel.Name = Resources2.StringTable.gAxz2GG121(17596);
			labelErrorLevel.Size = new Size(55, 13);
			labelErrorLevel.TabIndex = 15;
			labelErrorLevel.Text = Resources2.StringTable.gAxz2GG121(18190);
			checkTruncate.Anchor = AnchorStyles.Left;
			checkTruncate.AutoSize = true;
			checkTruncate.Location = new Point(342, 59);
			checkTruncate.Name = Resources2.StringTable.gAxz2GG121(18202);
			checkTruncate.Size = new Size(99, 17);
			checkTruncate.TabIndex = 6;
			checkTruncate.Text = Resources2.StringTable.gAxz2GG121(18218);
			checkTruncate.UseVisualStyleBackColor = true;
			checkLocked.Anchor = AnchorStyles.Left;
			checkLocked.AutoSize = true;
			checkLocked.Location = new Point(342, 5);
			checkLocked.Name = Resources2.StringTable.gAxz2GG121(17720);
			checkLocked.Size = new Size(74, 17);
			checkLocked.TabIndex = 4;
			checkLocked.Text = Resources2.StringTable.gAxz2GG121(17738);
			checkLocked.UseVisualStyleBackColor = true;
			tableBarcode.SetColumnSpan(comboOrientation, 2);
			comboOrientation.DropDownStyle = ComboBoxStyle.DropDownList;
			comboOrientation.FormattingEnabled = true;
			comboOrientation.Items.AddRange(new object[4]
			{
				Resources2.StringTable.gAxz2GG121(17020),
				Resources2.StringTable.gAxz2GG121(17028),
				Resources2.StringTable.gAxz2GG121(17038),
				Resources2.StringTable.gAxz2GG121(17050)
			});
			comboOrientation.Location = new Point(116, 3);
			comboOrientation.Name = Resources2.StringTable.gAxz2GG121(17062);
			comboOrientation.Size = new Size(119, 21);
			comboOrientation.TabIndex = 1;
			comboMinBarWidth.Anchor = AnchorStyles.Left;
			comboMinBarWidth.DropDownStyle = ComboBoxStyle.DropDownList;
			comboMinBarWidth.FormattingEnabled = true;
			comboMinBarWidth.Location = new Point(281, 41);
			comboMinBarWidth.Name = Resources2.StringTable.gAxz2GG121(16814);
			comboMinBarWidth.Size = new Size(63, 21);
			comboMinBarWidth.TabIndex = 3;
			numericY2XRatio.Anchor = AnchorStyles.Left;
			numericY2XRatio.Location = new Point(281, 6);
			numericY2XRatio.Maximum = new decimal(new int[4]
			{
				10,
				0,
				0,
				0
			});
			numericY2XRatio.Minimum = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			numericY2XRatio.Name = Resources2.StringTable.gAxz2GG121(18240);
			numericY2XRatio.Size = new Size(63, 21);
			numericY2XRatio.TabIndex = 2;
			numericY2XRatio.Value = new decimal(new int[4]
			{
				3,
				0,
				0,
				0
			});
			labelMinBarWidth.Anchor = AnchorStyles.Right;
			labelMinBarWidth.AutoSize = true;
			labelMinBarWidth.Location = new Point(194, 45);
			labelMinBarWidth.Name = Resources2.StringTable.gAxz2GG121(16830);
			labelMinBarWidth.Size = new Size(81, 13);
			labelMinBarWidth.TabIndex = 10;
			labelMinBarWidth.Text = Resources2.StringTable.gAxz2GG121(16846);
			labelRatio.Anchor = AnchorStyles.Right;
			labelRatio.AutoSize = true;
			labelRatio.Location = new Point(232, 10);
			labelRatio.Name = Resources2.StringTable.gAxz2GG121(18260);
			labelRatio.Size = new Size(43, 13);
			labelRatio.TabIndex = 10;
			labelRatio.Text = Resources2.StringTable.gAxz2GG121(18278);
			numericY.Anchor = AnchorStyles.Left;
			numericY.DecimalPlaces = 1;
			numericY.Location = new Point(51, 41);
			numericY.Maximum = new decimal(new int[4]
			{
				10000,
				0,
				0,
				0
			});
			numericY.Name = Resources2.StringTable.gAxz2GG121(16774);
			numericY.Size = new Size(49, 21);
			numericY.TabIndex = 1;
			labelMinBarWidthUnit.Anchor = AnchorStyles.Left;
			labelMinBarWidthUnit.AutoSize = true;
			labelMinBarWidthUnit.IgnoreLanguage = true;
			labelMinBarWidthUnit.Location = new Point(347, 45);
			labelMinBarWidthUnit.Margin = new Padding(0, 0, 3, 0);
			labelMinBarWidthUnit.Name = Resources2.StringTable.gAxz2GG121(16786);
			labelMinBarWidthUnit.Size = new Size(19, 13);
			labelMinBarWidthUnit.TabIndex = 5;
			labelMinBarWidthUnit.Text = Resources2.StringTable.gAxz2GG121(16804);
			numericX.Anchor = AnchorStyles.Left;
			numericX.DecimalPlaces = 1;
			numericX.Location = new Point(51, 6);
			numericX.Maximum = new decimal(new int[4]
			{
				10000,
				0,
				0,
				0
			});
			numericX.Name = Resources2.StringTable.gAxz2GG121(16762);
			numericX.Size = new Size(49, 21);
			numericX.TabIndex = 0;
			labelY.Anchor = AnchorStyles.Right;
			labelY.AutoSize = true;
			labelY.IgnoreLanguage = true;
			labelY.Location = new Point(32, 45);
			labelY.Name = Resources2.StringTable.gAxz2GG121(16744);
			labelY.Size = new Size(13, 13);
			labelY.TabIndex = 4;
			labelY.Text = Resources2.StringTable.gAxz2GG121(12996);
			labelX.Anchor = AnchorStyles.Right;
			labelX.AutoSize = true;
			labelX.IgnoreLanguage = true;
			labelX.Location = new Point(32, 10);
			labelX.Name = Resources2.StringTable.gAxz2GG121(16726);
			labelX.Size = new Size(13, 13);
			labelX.TabIndex = 2;
			labelX.Text = Resources2.StringTable.gAxz2GG121(6664);
			groupBarcode.BackColor = Color.Transparent;
			groupBarcode.Controls.Add(tableBarcode);
			groupBarcode.Location = new Point(3, 117);
			groupBarcode.Name = Resources2.StringTable.gAxz2GG121(16866);
			groupBarcode.Size = new Size(532, 191);
			groupBarcode.StartPosition = 5;
			groupBarcode.TabIndex = 2;
			groupBarcode.Text = Resources2.StringTable.gAxz2GG121(16888);
			tableBarcode.ColumnCount = 5;
			tableBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 113f));
			tableBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 61f));
			tableBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 92f));
			tableBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 73f));
			tableBarcode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableBarcode.Controls.Add(textObjectId, 4, 3);
			tableBarcode.Controls.Add(numericColumns, 1, 2);
			tableBarcode.Controls.Add(labelObjectId, 3, 3);
			tableBarcode.Controls.Add(comboEncoding, 1, 4);
			tableBarcode.Controls.Add(labelOrientation, 0, 0);
			tableBarcode.Controls.Add(labelColumns, 0, 2);
			tableBarcode.Controls.Add(numericErrorLevel, 1, 1);
			tableBarcode.Controls.Add(comboOrientation, 1, 0);
			tableBarcode.Controls.Add(labelErrorLevel, 0, 1);
			tableBarcode.Controls.Add(labelColumnsHint, 2, 2);
			tableBarcode.Controls.Add(labelEncoding, 0, 4);
			tableBarcode.Controls.Add(buttonColor, 1, 3);
			tableBarcode.Controls.Add(labelColor, 0, 3);
			tableBarcode.Controls.Add(checkLocked, 4, 0);
			tableBarcode.Controls.Add(checkNotPrint, 4, 1);
			tableBarcode.Controls.Add(checkTruncate, 4, 2);
			tableBarcode.Location = new Point(5, 31);
			tableBarcode.Name = Resources2.StringTable.gAxz2GG121(9000);
			tableBarcode.RowCount = 5;
			tableBarcode.RowStyles.Add(new RowStyle());
			tableBarcode.RowStyles.Add(new RowStyle());
			tableBarcode.RowStyles.Add(new RowStyle());
			tableBarcode.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
			tableBarcode.RowStyles.Add(new RowStyle(SizeType.Absolute, 12f));
			tableBarcode.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tableBarcode.Size = new Size(523, 138);
			tableBarcode.TabIndex = 0;
			comboEncoding.Anchor = AnchorStyles.Left;
			tableBarcode.SetColumnSpan(comboEncoding, 2);
			comboEncoding.DropDownStyle = ComboBoxStyle.DropDownList;
			comboEncoding.FormattingEnabled = true;
			comboEncoding.Location = new Point(116, 113);
			comboEncoding.Name = Resources2.StringTable.gAxz2GG121(17620);
			comboEncoding.Size = new Size(147, 21);
			comboEncoding.TabIndex = 20;
			labelOrientation.Anchor = AnchorStyles.Right;
			labelOrientation.AutoSize = true;
			labelOrientation.Location = new Point(55, 7);
			labelOrientation.Name = Resources2.StringTable.gAxz2GG121(16964);
			labelOrientation.Size = new Size(55, 13);
			labelOrientation.TabIndex = 11;
			labelOrientation.Text = Resources2.StringTable.gAxz2GG121(16980);
			labelColumnsHint.Anchor = AnchorStyles.Left;
			labelColumnsHint.AutoSize = true;
			labelColumnsHint.Location = new Point(177, 61);
			labelColumnsHint.Name = Resources2.StringTable.gAxz2GG121(18288);
			labelColumnsHint.Size = new Size(65, 13);
			labelColumnsHint.TabIndex = 15;
			labelColumnsHint.Text = Resources2.StringTable.gAxz2GG121(18304);
			checkNotPrint.Anchor = AnchorStyles.Left;
			checkNotPrint.AutoSize = true;
			checkNotPrint.Location = new Point(342, 32);
			checkNotPrint.Name = Resources2.StringTable.gAxz2GG121(17750);
			checkNotPrint.Size = new Size(98, 17);
			checkNotPrint.TabIndex = 5;
			checkNotPrint.Text = Resources2.StringTable.gAxz2GG121(17770);
			checkNotPrint.UseVisualStyleBackColor = true;
			labelEncoding.Anchor = AnchorStyles.Right;
			labelEncoding.AutoSize = true;
			labelEncoding.Location = new Point(79, 117);
			labelEncoding.Name = Resources2.StringTable.gAxz2GG121(9062);
			labelEncoding.Size = new Size(31, 13);
			labelEncoding.TabIndex = 15;
			labelEncoding.Text = Resources2.StringTable.gAxz2GG121(17140);
			buttonColor.Anchor = AnchorStyles.Left;
			buttonColor.FlatStyle = FlatStyle.Flat;
			buttonColor.Location = new Point(116, 85);
			buttonColor.Name = Resources2.StringTable.gAxz2GG121(16932);
			buttonColor.Size = new Size(50, 19);
			buttonColor.TabIndex = 25;
			buttonColor.UseVisualStyleBackColor = true;
			buttonColor.Click += buttonColor_Click;
			labelColor.Anchor = AnchorStyles.Right;
			labelColor.AutoSize = true;
			labelColor.Location = new Point(79, 88);
			labelColor.Name = Resources2.StringTable.gAxz2GG121(9098);
			labelColor.Size = new Size(31, 13);
			labelColor.TabIndex = 15;
			labelColor.Text = Resources2.StringTable.gAxz2GG121(17674);
			groupPosition.BackColor = Color.Transparent;
			groupPosition.Controls.Add(tablePosition);
			groupPosition.Location = new Point(3, 3);
			groupPosition.Name = Resources2.StringTable.gAxz2GG121(3158);
			groupPosition.Size = new Size(532, 108);
			groupPosition.StartPosition = 5;
			groupPosition.TabIndex = 1;
			groupPosition.Text = Resources2.StringTable.gAxz2GG121(16690);
			tablePosition.ColumnCount = 6;
			tablePosition.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 46.47887f));
			tablePosition.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 53.52113f));
			tablePosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 41f));
			tablePosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 134f));
			tablePosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69f));
			tablePosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 79f));
			tablePosition.Controls.Add(labelXUnit, 2, 0);
			tablePosition.Controls.Add(labelX, 0, 0);
			tablePosition.Controls.Add(labelY, 0, 1);
			tablePosition.Controls.Add(numericX, 1, 0);
			tablePosition.Controls.Add(numericY, 1, 1);
			tablePosition.Controls.Add(labelRatioUnit, 5, 0);
			tablePosition.Controls.Add(labelMinBarWidthUnit, 5, 1);
			tablePosition.Controls.Add(comboMinBarWidth, 4, 1);
			tablePosition.Controls.Add(numericY2XRatio, 4, 0);
			tablePosition.Controls.Add(labelRatio, 3, 0);
			tablePosition.Controls.Add(labelMinBarWidth, 3, 1);
			tablePosition.Controls.Add(labelYUnit, 2, 1);
			tablePosition.Location = new Point(5, 31);
			tablePosition.Name = Resources2.StringTable.gAxz2GG121(3212);
			tablePosition.RowCount = 2;
			tablePosition.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			tablePosition.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			tablePosition.Size = new Size(427, 69);
			tablePosition.TabIndex = 0;
			labelXUnit.Anchor = AnchorStyles.Left;
			labelXUnit.AutoSize = true;
			labelXUnit.IsUnitLabel = true;
			labelXUnit.Location = new Point(103, 10);
			labelXUnit.Margin = new Padding(0, 3, 0, 3);
			labelXUnit.Name = Resources2.StringTable.gAxz2GG121(9262);
			labelXUnit.Size = new Size(31, 13);
			labelXUnit.TabIndex = 3;
			labelXUnit.Text = Resources2.StringTable.gAxz2GG121(16718);
			labelRatioUnit.Anchor = AnchorStyles.Left;
			labelRatioUnit.AutoSize = true;
			labelRatioUnit.IgnoreLanguage = true;
			labelRatioUnit.Location = new Point(347, 10);
			labelRatioUnit.Margin = new Padding(0, 0, 3, 0);
			labelRatioUnit.Name = Resources2.StringTable.gAxz2GG121(18320);
			labelRatioUnit.Size = new Size(13, 13);
			labelRatioUnit.TabIndex = 5;
			labelRatioUnit.Text = Resources2.StringTable.gAxz2GG121(6664);
			labelYUnit.Anchor = AnchorStyles.Left;
			labelYUnit.AutoSize = true;
			labelYUnit.IsUnitLabel = true;
			labelYUnit.Location = new Point(103, 45);
			labelYUnit.Margin = new Padding(0, 3, 0, 3);
			labelYUnit.Name = Resources2.StringTable.gAxz2GG121(10014);
			labelYUnit.Size = new Size(31, 13);
			labelYUnit.TabIndex = 3;
			labelYUnit.Text = Resources2.StringTable.gAxz2GG121(16718);
			flowButtons.AutoSize = true;
			flowButtons.BackColor = Color.Transparent;
			flowButtons.Controls.Add(buttonOK);
			flowButtons.Controls.Add(buttonCancel);
			flowButtons.Location = new Point(402, 397);
			flowButtons.Name = Resources2.StringTable.gAxz2GG121(17950);
			flowButtons.Size = new Size(145, 43);
			flowButtons.TabIndex = 0;
			buttonOK.BackColor = Color.Transparent;
			buttonOK.BackImage = (Image)componentResourceManager.GetObject(Resources2.StringTable.gAxz2GG121(17986));
			buttonOK.CornerRadius = 0;
			buttonOK.Location = new Point(3, 3);
			buttonOK.Name = Resources2.StringTable.gAxz2GG121(18020);
			buttonOK.Size = new Size(66, 37);
			buttonOK.TabIndex = 0;
			buttonOK.Text = Resources2.StringTable.gAxz2GG121(3000);
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += buttonOK_Click;
			buttonCancel.BackColor = Color.Transparent;
			buttonCancel.BackImage = (Image)componentResourceManager.GetObject(Resources2.StringTable.gAxz2GG121(3100));
			buttonCancel.CornerRadius = 0;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(75, 3);
			buttonCancel.Name = Resources2.StringTable.gAxz2GG121(3064);
			buttonCancel.Size = new Size(66, 37);
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = Resources2.StringTable.gAxz2GG121(3142);
			buttonCancel.UseVisualStyleBackColor = true;
			ribbonTabControl.BackColor = Color.Transparent;
			ribbonTabControl.CanCloseTab = false;
			ribbonTabControl.Controls.Add(tabGeneral);
			ribbonTabControl.Controls.Add(tabDataSource);
			ribbonTabControl.DefaultButtonText = Resources2.StringTable.gAxz2GG121(16524);
			ribbonTabControl.ItemHeigth = 25;
			ribbonTabControl.ItemWidth = 40;
			ribbonTabControl.Location = new Point(5, 5);
			ribbonTabControl.Name = Resources2.StringTable.gAxz2GG121(16532);
			ribbonTabControl.ShowDefaultButton = true;
			ribbonTabControl.Size = new Size(539, 387);
			ribbonTabControl.TabButtonEndColor = Color.FromArgb(238, 245, 252);
			ribbonTabControl.TabIndex = 3;
			ribbonTabControl.TabPageDockStyle = RibbonTabPageDockStyle.Bottom;
			tabGeneral.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			tabGeneral.Controls.Add(groupPosition);
			tabGeneral.Controls.Add(groupBarcode);
			tabGeneral.DockStyle = RibbonTabPageDockStyle.Bottom;
			tabGeneral.Key = Resources2.StringTable.gAxz2GG121(18336);
			tabGeneral.Name = Resources2.StringTable.gAxz2GG121(16646);
			tabGeneral.ShowStart = false;
			tabGeneral.Size = new Size(537, 360);
			tabGeneral.TabIndex = 0;
			tabGeneral.Text = Resources2.StringTable.gAxz2GG121(16678);
			tabDataSource.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			tabDataSource.Controls.Add(dataSourceSettings);
			tabDataSource.DockStyle = RibbonTabPageDockStyle.Bottom;
			tabDataSource.Key = Resources2.StringTable.gAxz2GG121(18412);
			tabDataSource.Name = Resources2.StringTable.gAxz2GG121(17862);
			tabDataSource.ShowStart = false;
			tabDataSource.Size = new Size(537, 360);
			tabDataSource.TabIndex = 1;
			tabDataSource.Text = Resources2.StringTable.gAxz2GG121(17894);
			dataSourceSettings.BackColor = Color.Transparent;
			dataSourceSettings.Font = new Font(Resources2.StringTable.gAxz2GG121(2832), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataSourceSettings.IsAdd = true;
			dataSourceSettings.Location = new Point(2, 3);
			dataSourceSettings.Name = Resources2.StringTable.gAxz2GG121(17908);
			dataSourceSettings.Size = new Size(534, 357);
			dataSourceSettings.TabIndex = 0;
			textObjectId.Location = new Point(339, 84);
			textObjectId.Margin = new Padding(0, 3, 3, 3);
			textObjectId.MaxLength = 20;
			textObjectId.Name = Resources2.StringTable.gAxz2GG121(16904);
			textObjectId.Size = new Size(114, 21);
			textObjectId.TabIndex = 17;
			labelObjectId.Anchor = AnchorStyles.Right;
			labelObjectId.AutoSize = true;
			labelObjectId.Location = new Point(281, 88);
			labelObjectId.Name = Resources2.StringTable.gAxz2GG121(9178);
			labelObjectId.Size = new Size(55, 13);
			labelObjectId.TabIndex = 18;
			labelObjectId.Text = Resources2.StringTable.gAxz2GG121(16952);
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(549, 444);
			Controls.Add(ribbonTabControl);
			Controls.Add(flowButtons);
			Name = Resources2.StringTable.gAxz2GG121(18488);
			Text = Resources2.StringTable.gAxz2GG121(18504);
			Load += BarcodeItemForm_Load;
			((ISupportInitialize)numericColumns).EndInit();
			((ISupportInitialize)numericErrorLevel).EndInit();
			((ISupportInitialize)numericY2XRatio).EndInit();
			((ISupportInitialize)numericY).EndInit();
			((ISupportInitialize)numericX).EndInit();
			groupBarcode.ResumeLayout(false);
			tableBarcode.ResumeLayout(false);
			tableBarcode.PerformLayout();
			groupPosition.ResumeLayout(false);
			tablePosition.ResumeLayout(false);
			tablePosition.PerformLayout();
			flowButtons.ResumeLayout(false);
			ribbonTabControl.ResumeLayout(false);
			tabGeneral.ResumeLayout(false);
			tabDataSource.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
