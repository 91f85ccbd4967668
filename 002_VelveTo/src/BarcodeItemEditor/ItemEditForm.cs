/*
 * A modal dialog for editing the settings of one barcode item. The caller assigns SelectItem
 * before the form is shown. The Load handler copies the item's properties into the controls, and
 * the OK handler writes the control values back onto the same object and closes the form with
 * DialogResult.OK. The cancel button closes the form with DialogResult.Cancel, and this form's
 * code writes nothing to the item in that case. Positions are shown in display units through
 * UnitConverter.Normalize and are converted back with ConvertToUnits.
 */
using System;
using System.Windows.Forms;
using VelveTo;
using VelveTo.Controls;

namespace BarcodeItemEditor
{
	internal class ItemEditForm : BaseChildForm
	{
		/// <summary>
		/// Load reads this field without a null check, so it must be assigned before the form
		/// loads.
		/// </summary>
		private LabelModel.BarcodeItem selectItem;
		/// <summary>
		/// Holds the X value shown at Load so OK can tell whether the user edited it. With one
		/// decimal place, a Normalize and ConvertToUnits round trip could differ from the stored
		/// coordinate, so an unchanged field keeps the original X.
		/// </summary>
		private decimal initialX;
		private decimal initialY;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TableLayoutPanel basicLayoutPanel;

		private VelveTo.Controls.CustomLabel degreeLabel;

		private System.Windows.Forms.ComboBox sizeComboBox;

		private VelveTo.Controls.CustomLabel xLabel;

		private VelveTo.Controls.CustomLabel yLabel;

		private VelveTo.Controls.CustomLabel sizeLabel;

		private System.Windows.Forms.NumericUpDown xNumericUpDown;

		private System.Windows.Forms.NumericUpDown yNumericUpDown;

		private VelveTo.Controls.GroupBox styleGroupBox;

		private System.Windows.Forms.TableLayoutPanel styleLayoutPanel;

		private System.Windows.Forms.ComboBox formatComboBox;

		private VelveTo.Controls.CustomLabel orientationLabel;

		private System.Windows.Forms.ComboBox orientationComboBox;

		private VelveTo.Controls.CustomLabel formatLabel;

		private System.Windows.Forms.CheckBox lockedCheckBox;

		private System.Windows.Forms.CheckBox noCopyPrintCheckBox;

		private System.Windows.Forms.FlowLayoutPanel buttonPanel;

		private VelveTo.Controls.GlassButton okButton;

		private VelveTo.Controls.GlassButton cancelButton;

		private VelveTo.Controls.RibbonTabControl tabControl;

		private VelveTo.Controls.RibbonTabPage dataTabPage;

		private VelveTo.Controls.RibbonTabPage textTabPage;

		private VelveTo.Controls.DataSourceSettings dataSourceSettings;

		private VelveTo.Controls.GroupBox basicGroupBox;

		private VelveTo.Controls.CustomLabel xUnitLabel;

		private VelveTo.Controls.CustomLabel yUnitLabel;

		private VelveTo.Controls.CustomLabel encodingLabel;

		private System.Windows.Forms.ComboBox encodingComboBox;

		private System.Windows.Forms.FlowLayoutPanel shapePanel;

		private System.Windows.Forms.RadioButton rectangleRadioButton;

		private System.Windows.Forms.RadioButton ellipseRadioButton;

		private VelveTo.Controls.CustomLabel shapeLabel;

		private System.Windows.Forms.Button colorButton;

		private VelveTo.Controls.CustomLabel colorLabel;

		private System.Windows.Forms.CheckBox limitWidthCheckBox;

		private System.Windows.Forms.NumericUpDown limitWidthNumericUpDown;

		private VelveTo.Controls.CustomLabel limitWidthUnitLabel;

		private TextBoxControls.PlainTextBox objectIdTextBox;

		private VelveTo.Controls.CustomLabel objectIdLabel;

		private System.Windows.Forms.CheckBox gs1CheckBox;

		public ItemEditForm()
		{
			InitializeComponent();
		}

		public LabelModel.BarcodeItem SelectItem
		{
			get { return selectItem; }
			set { selectItem = value; }
		}

		private void ItemEditForm_Load(object sender, EventArgs e)
		{
			// The combo binds to CodePage values. If the item's code page is not in EncodesTable,
			// SelectedIndex stays at -1 and the form falls back to UTF_8_CodePage.
			encodingComboBox.DataSource = SystemConfig.EncodesTable;
			encodingComboBox.DisplayMember = "Name";
			encodingComboBox.ValueMember = "CodePage";
			encodingComboBox.SelectedValue = SelectItem.ValueEncodeing.CodePage;
			if (encodingComboBox.SelectedIndex < 0)
			{
				encodingComboBox.SelectedValue = SystemConfig.UTF_8_CodePage;
			}
			// Items are added in key enumeration order. SizeIndex is a position in that order, not
			// a key.
			foreach (int key in SystemConfig.ActiveLabelConfig.MinBarWidthList.Keys)
			{
				sizeComboBox.Items.Add(SystemConfig.ActiveLabelConfig.MinBarWidthList[key]);
			}
			dataSourceSettings.DataSource = SelectItem.TextValue;
			// The enum value is used directly as a list index, so values must be 0 to 3 to match
			// the four orientation entries. Any other value makes the setter throw.
			orientationComboBox.SelectedIndex = (int)SelectItem.Orientation;
			// This must run after the loop above fills the list. Otherwise any index other than -1
			// is out of range and throws.
			sizeComboBox.SelectedIndex = SelectItem.SizeIndex;
			formatComboBox.SelectedIndex = (int)SelectItem.PreferredFormat;
			limitWidthCheckBox.Checked = SelectItem.LimitSize;
			// The width is loaded only when limiting is on. Otherwise the control keeps its
			// designer value, and OK still writes that value into LimitWidth.
			if (limitWidthCheckBox.Checked)
			{
				limitWidthNumericUpDown.Value = (decimal)SelectItem.LimitWidth;
			}
			decimal value;
			// Negative positions are shown as 0 because the control's minimum is 0 and a smaller
			// Value would throw. For example, a normalized X of -2.5 displays as 0, and initialX
			// becomes 0. If the user leaves the field alone, OK keeps the stored negative X.
			xNumericUpDown.Value = value = (decimal)(Geometry.UnitConverter.Normalize(SelectItem.ItemRectangle.X) < 0f ? 0f : Geometry.UnitConverter.Normalize(SelectItem.ItemRectangle.X));
			initialX = value;
			yNumericUpDown.Value = value = (decimal)(Geometry.UnitConverter.Normalize(SelectItem.ItemRectangle.Y) < 0f ? 0f : Geometry.UnitConverter.Normalize(SelectItem.ItemRectangle.Y));
			initialY = value;
			lockedCheckBox.Checked = SelectItem.Locked;
			objectIdTextBox.Text = SelectItem.ObjectId;
			// The checkbox shows the inverse of CopyToPrinter and is inverted again when saving.
			noCopyPrintCheckBox.Checked = !SelectItem.CopyToPrinter;
			gs1CheckBox.Checked = SelectItem.IsGS1;
			if (SelectItem.DataMatrixStyle == enumStyle.Ellipse)
			{
				ellipseRadioButton.Checked = true;
			}
			else
			{
				rectangleRadioButton.Checked = true;
			}
			colorButton.BackColor = SelectItem.BarColor;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			dataSourceSettings.SaveChange();
			SelectItem.ObjectId = objectIdTextBox.Text;
			SelectItem.Orientation = (enumOrientation)orientationComboBox.SelectedIndex;
			SelectItem.SizeIndex = sizeComboBox.SelectedIndex;
			if (rectangleRadioButton.Checked)
			{
				SelectItem.DataMatrixStyle = enumStyle.Rectangle;
			}
			else
			{
				SelectItem.DataMatrixStyle = enumStyle.Ellipse;
			}
			float x;
			// Only an edited value is converted back into item units.
			if (initialX != xNumericUpDown.Value)
			{
				x = Geometry.UnitConverter.ConvertToUnits((float)xNumericUpDown.Value);
			}
			else
			{
				x = SelectItem.ItemRectangle.X;
			}
			float y;
			if (initialY != yNumericUpDown.Value)
			{
				y = Geometry.UnitConverter.ConvertToUnits((float)yNumericUpDown.Value);
			}
			else
			{
				y = SelectItem.ItemRectangle.Y;
			}
			SelectItem.TextValue = dataSourceSettings.TempDataSource;
			// Only X and Y change; the existing width and height are reused.
			SelectItem.ItemRectangle = new System.Drawing.RectangleF(x, y, SelectItem.ItemRectangle.Width, SelectItem.ItemRectangle.Height);
			SelectItem.PreferredFormat = (enumPreferredFormat)formatComboBox.SelectedIndex;
			SelectItem.Locked = lockedCheckBox.Checked;
			SelectItem.CopyToPrinter = !noCopyPrintCheckBox.Checked;
			SelectItem.SizeIndex = sizeComboBox.SelectedIndex;
			// SelectedValue holds the bound CodePage, which is parsed and resolved to an Encoding.
			SelectItem.ValueEncodeing = System.Text.Encoding.GetEncoding(int.Parse(encodingComboBox.SelectedValue.ToString()));
			SelectItem.BarColor = colorButton.BackColor;
			SelectItem.LimitSize = limitWidthCheckBox.Checked;
			SelectItem.LimitWidth = decimal.ToSingle(limitWidthNumericUpDown.Value);
			SelectItem.IsGS1 = gs1CheckBox.Checked;
			// Setting DialogResult on a modal form closes it and returns OK to the ShowDialog
			// caller.
			DialogResult = DialogResult.OK;
		}

		private void colorButton_Click(object sender, EventArgs e)
		{
			var dialog = new System.Windows.Forms.ColorDialog();
			dialog.Color = colorButton.BackColor;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// A transparent pick is replaced with black.
				if (dialog.Color == System.Drawing.Color.Transparent)
				{
					dialog.Color = System.Drawing.Color.Black;
				}
				colorButton.BackColor = dialog.Color;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the tab pages and layout tables, and wires the Load, OK and colour handlers.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemEditForm));
			tabControl = new VelveTo.Controls.RibbonTabControl();
			dataTabPage = new VelveTo.Controls.RibbonTabPage();
			basicGroupBox = new VelveTo.Controls.GroupBox();
			basicLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			xUnitLabel = new VelveTo.Controls.CustomLabel();
			xLabel = new VelveTo.Controls.CustomLabel();
			yLabel = new VelveTo.Controls.CustomLabel();
			xNumericUpDown = new System.Windows.Forms.NumericUpDown();
			yNumericUpDown = new System.Windows.Forms.NumericUpDown();
			degreeLabel = new VelveTo.Controls.CustomLabel();
			sizeComboBox = new System.Windows.Forms.ComboBox();
			sizeLabel = new VelveTo.Controls.CustomLabel();
			yUnitLabel = new VelveTo.Controls.CustomLabel();
			styleGroupBox = new VelveTo.Controls.GroupBox();
			styleLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			objectIdTextBox = new TextBoxControls.PlainTextBox();
			colorButton = new System.Windows.Forms.Button();
			objectIdLabel = new VelveTo.Controls.CustomLabel();
			orientationLabel = new VelveTo.Controls.CustomLabel();
			limitWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			orientationComboBox = new System.Windows.Forms.ComboBox();
			shapePanel = new System.Windows.Forms.FlowLayoutPanel();
			rectangleRadioButton = new System.Windows.Forms.RadioButton();
			ellipseRadioButton = new System.Windows.Forms.RadioButton();
			encodingLabel = new VelveTo.Controls.CustomLabel();
			limitWidthUnitLabel = new VelveTo.Controls.CustomLabel();
			formatComboBox = new System.Windows.Forms.ComboBox();
			formatLabel = new VelveTo.Controls.CustomLabel();
			encodingComboBox = new System.Windows.Forms.ComboBox();
			shapeLabel = new VelveTo.Controls.CustomLabel();
			colorLabel = new VelveTo.Controls.CustomLabel();
			limitWidthCheckBox = new System.Windows.Forms.CheckBox();
			lockedCheckBox = new System.Windows.Forms.CheckBox();
			noCopyPrintCheckBox = new System.Windows.Forms.CheckBox();
			textTabPage = new VelveTo.Controls.RibbonTabPage();
			dataSourceSettings = new VelveTo.Controls.DataSourceSettings();
			buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
			okButton = new VelveTo.Controls.GlassButton();
			cancelButton = new VelveTo.Controls.GlassButton();
			gs1CheckBox = new System.Windows.Forms.CheckBox();
			tabControl.SuspendLayout();
			dataTabPage.SuspendLayout();
			basicGroupBox.SuspendLayout();
			basicLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)xNumericUpDown).BeginInit();
			((System.ComponentModel.ISupportInitialize)yNumericUpDown).BeginInit();
			styleGroupBox.SuspendLayout();
			styleLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)limitWidthNumericUpDown).BeginInit();
			shapePanel.SuspendLayout();
			textTabPage.SuspendLayout();
			buttonPanel.SuspendLayout();
			SuspendLayout();
			tabControl.BackColor = System.Drawing.Color.Transparent;
			tabControl.CanCloseTab = false;
			tabControl.Controls.Add(dataTabPage);
			tabControl.Controls.Add(textTabPage);
			tabControl.Cursor = System.Windows.Forms.Cursors.Default;
			tabControl.DefaultButtonText = "矩阵条码(新)文字内容";
			tabControl.ItemHeigth = 25;
			tabControl.ItemWidth = 40;
			tabControl.Location = new System.Drawing.Point(5, 5);
			tabControl.Name = "TabControl";
			tabControl.ShowDefaultButton = true;
			tabControl.Size = new System.Drawing.Size(538, 385);
			tabControl.TabButtonEndColor = System.Drawing.Color.FromArgb(238, 245, 252);
			tabControl.TabIndex = 5;
			tabControl.TabPageDockStyle = RibbonTabPageDockStyle.Bottom;
			dataTabPage.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
			dataTabPage.Controls.Add(basicGroupBox);
			dataTabPage.Controls.Add(styleGroupBox);
			dataTabPage.DockStyle = RibbonTabPageDockStyle.Bottom;
			dataTabPage.Key = "Data";
			dataTabPage.Name = "数据设置";
			dataTabPage.ShowStart = false;
			dataTabPage.Size = new System.Drawing.Size(536, 358);
			dataTabPage.TabIndex = 0;
			dataTabPage.Text = "数据设置";
			basicGroupBox.BackColor = System.Drawing.Color.Transparent;
			basicGroupBox.Controls.Add(basicLayoutPanel);
			basicGroupBox.Location = new System.Drawing.Point(4, 3);
			basicGroupBox.Name = "groupBox1";
			basicGroupBox.Size = new System.Drawing.Size(529, 97);
			basicGroupBox.StartPosition = 5;
			basicGroupBox.TabIndex = 4;
			basicGroupBox.Text = "基本";
			basicLayoutPanel.ColumnCount = 6;
			basicLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.38095f));
			basicLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.61905f));
			basicLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50f));
			basicLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124f));
			basicLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
			basicLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65f));
			basicLayoutPanel.Controls.Add(xUnitLabel, 2, 0);
			basicLayoutPanel.Controls.Add(xLabel, 0, 0);
			basicLayoutPanel.Controls.Add(yLabel, 0, 1);
			basicLayoutPanel.Controls.Add(xNumericUpDown, 1, 0);
			basicLayoutPanel.Controls.Add(yNumericUpDown, 1, 1);
			basicLayoutPanel.Controls.Add(degreeLabel, 5, 0);
			basicLayoutPanel.Controls.Add(sizeComboBox, 4, 0);
			basicLayoutPanel.Controls.Add(sizeLabel, 3, 0);
			basicLayoutPanel.Controls.Add(yUnitLabel, 2, 1);
			basicLayoutPanel.Location = new System.Drawing.Point(3, 30);
			basicLayoutPanel.Name = "tableLayoutPanel3";
			basicLayoutPanel.RowCount = 2;
			basicLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.54099f));
			basicLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.45901f));
			basicLayoutPanel.Size = new System.Drawing.Size(440, 61);
			basicLayoutPanel.TabIndex = 0;
			xUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			xUnitLabel.AutoSize = true;
			xUnitLabel.IsUnitLabel = true;
			xUnitLabel.Location = new System.Drawing.Point(125, 8);
			xUnitLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			xUnitLabel.Name = "customLabel6";
			xUnitLabel.Size = new System.Drawing.Size(31, 13);
			xUnitLabel.TabIndex = 5;
			xUnitLabel.Text = "mm";
			xLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			xLabel.AutoSize = true;
			xLabel.IgnoreLanguage = true;
			xLabel.Location = new System.Drawing.Point(49, 8);
			xLabel.Name = "customLabel1";
			xLabel.Size = new System.Drawing.Size(13, 13);
			xLabel.TabIndex = 2;
			xLabel.Text = "X";
			yLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			yLabel.AutoSize = true;
			yLabel.IgnoreLanguage = true;
			yLabel.Location = new System.Drawing.Point(49, 38);
			yLabel.Name = "customLabel2";
			yLabel.Size = new System.Drawing.Size(13, 13);
			yLabel.TabIndex = 4;
			yLabel.Text = "Y";
			xNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			xNumericUpDown.DecimalPlaces = 1;
			xNumericUpDown.Location = new System.Drawing.Point(68, 4);
			xNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			xNumericUpDown.Name = "numericUpDown1";
			xNumericUpDown.Size = new System.Drawing.Size(54, 21);
			xNumericUpDown.TabIndex = 0;
			yNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			yNumericUpDown.DecimalPlaces = 1;
			yNumericUpDown.Location = new System.Drawing.Point(68, 34);
			yNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			yNumericUpDown.Name = "numericUpDown2";
			yNumericUpDown.Size = new System.Drawing.Size(54, 21);
			yNumericUpDown.TabIndex = 1;
			degreeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			degreeLabel.AutoSize = true;
			degreeLabel.IgnoreLanguage = true;
			degreeLabel.Location = new System.Drawing.Point(374, 8);
			degreeLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			degreeLabel.Name = "customLabel5";
			degreeLabel.Size = new System.Drawing.Size(19, 13);
			degreeLabel.TabIndex = 5;
			degreeLabel.Text = "°";
			sizeComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			sizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			sizeComboBox.FormattingEnabled = true;
			sizeComboBox.Location = new System.Drawing.Point(302, 4);
			sizeComboBox.Name = "comboBox2";
			sizeComboBox.Size = new System.Drawing.Size(69, 21);
			sizeComboBox.TabIndex = 3;
			sizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			sizeLabel.AutoSize = true;
			sizeLabel.Location = new System.Drawing.Point(215, 8);
			sizeLabel.Name = "customLabel15";
			sizeLabel.Size = new System.Drawing.Size(81, 13);
			sizeLabel.TabIndex = 10;
			sizeLabel.Text = "度级别(或起始)";
			yUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			yUnitLabel.AutoSize = true;
			yUnitLabel.IsUnitLabel = true;
			yUnitLabel.Location = new System.Drawing.Point(125, 38);
			yUnitLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			yUnitLabel.Name = "customLabel4";
			yUnitLabel.Size = new System.Drawing.Size(31, 13);
			yUnitLabel.TabIndex = 5;
			yUnitLabel.Text = "mm";
			styleGroupBox.BackColor = System.Drawing.Color.Transparent;
			styleGroupBox.Controls.Add(styleLayoutPanel);
			styleGroupBox.Location = new System.Drawing.Point(4, 106);
			styleGroupBox.Name = "groupBox2";
			styleGroupBox.Size = new System.Drawing.Size(529, 225);
			styleGroupBox.StartPosition = 5;
			styleGroupBox.TabIndex = 3;
			styleGroupBox.Text = "样式";
			styleLayoutPanel.ColumnCount = 5;
			styleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99f));
			styleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79f));
			styleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88f));
			styleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91f));
			styleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			styleLayoutPanel.Controls.Add(objectIdTextBox, 4, 3);
			styleLayoutPanel.Controls.Add(colorButton, 1, 5);
			styleLayoutPanel.Controls.Add(objectIdLabel, 3, 3);
			styleLayoutPanel.Controls.Add(orientationLabel, 0, 0);
			styleLayoutPanel.Controls.Add(limitWidthNumericUpDown, 1, 6);
			styleLayoutPanel.Controls.Add(orientationComboBox, 1, 0);
			styleLayoutPanel.Controls.Add(shapePanel, 1, 4);
			styleLayoutPanel.Controls.Add(encodingLabel, 0, 3);
			styleLayoutPanel.Controls.Add(limitWidthUnitLabel, 2, 6);
			styleLayoutPanel.Controls.Add(formatComboBox, 1, 2);
			styleLayoutPanel.Controls.Add(formatLabel, 0, 2);
			styleLayoutPanel.Controls.Add(encodingComboBox, 1, 3);
			styleLayoutPanel.Controls.Add(shapeLabel, 0, 4);
			styleLayoutPanel.Controls.Add(colorLabel, 0, 5);
			styleLayoutPanel.Controls.Add(limitWidthCheckBox, 0, 6);
			styleLayoutPanel.Controls.Add(lockedCheckBox, 4, 0);
			styleLayoutPanel.Controls.Add(noCopyPrintCheckBox, 4, 2);
			styleLayoutPanel.Controls.Add(gs1CheckBox, 4, 4);
			styleLayoutPanel.Location = new System.Drawing.Point(3, 34);
			styleLayoutPanel.Name = "tableLayoutPanel1";
			styleLayoutPanel.RowCount = 7;
			styleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29f));
			styleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			styleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			styleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27f));
			styleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
			styleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29f));
			styleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8f));
			styleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			styleLayoutPanel.Size = new System.Drawing.Size(500, 176);
			styleLayoutPanel.TabIndex = 0;
			objectIdTextBox.Location = new System.Drawing.Point(357, 59);
			objectIdTextBox.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			objectIdTextBox.MaxLength = 20;
			objectIdTextBox.Name = "textBox1";
			objectIdTextBox.Size = new System.Drawing.Size(114, 21);
			objectIdTextBox.TabIndex = 17;
			colorButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
			colorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			colorButton.Location = new System.Drawing.Point(102, 118);
			colorButton.Name = "button1";
			colorButton.Size = new System.Drawing.Size(58, 19);
			colorButton.TabIndex = 24;
			colorButton.UseVisualStyleBackColor = true;
			colorButton.Click += colorButton_Click;
			objectIdLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			objectIdLabel.AutoSize = true;
			objectIdLabel.Location = new System.Drawing.Point(299, 63);
			objectIdLabel.Name = "customLabel7";
			objectIdLabel.Size = new System.Drawing.Size(55, 13);
			objectIdLabel.TabIndex = 18;
			objectIdLabel.Text = "特征编码";
			orientationLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			orientationLabel.AutoSize = true;
			orientationLabel.Location = new System.Drawing.Point(41, 8);
			orientationLabel.Name = "customLabel13";
			orientationLabel.Size = new System.Drawing.Size(55, 13);
			orientationLabel.TabIndex = 11;
			orientationLabel.Text = "文本方向";
			limitWidthNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			limitWidthNumericUpDown.DecimalPlaces = 1;
			limitWidthNumericUpDown.Location = new System.Drawing.Point(102, 148);
			limitWidthNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			limitWidthNumericUpDown.Name = "numericUpDown3";
			limitWidthNumericUpDown.Size = new System.Drawing.Size(54, 21);
			limitWidthNumericUpDown.TabIndex = 1;
			orientationComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			styleLayoutPanel.SetColumnSpan(orientationComboBox, 2);
			orientationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			orientationComboBox.FormattingEnabled = true;
			orientationComboBox.Items.AddRange(new object[] {
            "向上",
            "向下",
            "向左",
            "向右"});
			orientationComboBox.Location = new System.Drawing.Point(102, 4);
			orientationComboBox.Name = "comboBox1";
			orientationComboBox.Size = new System.Drawing.Size(114, 21);
			orientationComboBox.TabIndex = 1;
			styleLayoutPanel.SetColumnSpan(shapePanel, 2);
			shapePanel.Controls.Add(rectangleRadioButton);
			shapePanel.Controls.Add(ellipseRadioButton);
			shapePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			shapePanel.Location = new System.Drawing.Point(102, 86);
			shapePanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			shapePanel.Name = "flowLayoutPanel1";
			shapePanel.Size = new System.Drawing.Size(161, 27);
			shapePanel.TabIndex = 22;
			rectangleRadioButton.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
			rectangleRadioButton.AutoSize = true;
			rectangleRadioButton.Location = new System.Drawing.Point(3, 3);
			rectangleRadioButton.Name = "radioButton1";
			rectangleRadioButton.Size = new System.Drawing.Size(49, 17);
			rectangleRadioButton.TabIndex = 0;
			rectangleRadioButton.TabStop = true;
			rectangleRadioButton.Text = "矩形";
			rectangleRadioButton.UseVisualStyleBackColor = true;
			ellipseRadioButton.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
			ellipseRadioButton.AutoSize = true;
			ellipseRadioButton.Location = new System.Drawing.Point(58, 3);
			ellipseRadioButton.Name = "radioButton2";
			ellipseRadioButton.Size = new System.Drawing.Size(49, 17);
			ellipseRadioButton.TabIndex = 0;
			ellipseRadioButton.TabStop = true;
			ellipseRadioButton.Text = "椭圆";
			ellipseRadioButton.UseVisualStyleBackColor = true;
			encodingLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			encodingLabel.AutoSize = true;
			encodingLabel.Location = new System.Drawing.Point(65, 63);
			encodingLabel.Name = "customLabel9";
			encodingLabel.Size = new System.Drawing.Size(31, 13);
			encodingLabel.TabIndex = 15;
			encodingLabel.Text = "颜色";
			limitWidthUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			limitWidthUnitLabel.AutoSize = true;
			limitWidthUnitLabel.IsUnitLabel = true;
			limitWidthUnitLabel.Location = new System.Drawing.Point(178, 152);
			limitWidthUnitLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			limitWidthUnitLabel.Name = "customLabel12";
			limitWidthUnitLabel.Size = new System.Drawing.Size(31, 13);
			limitWidthUnitLabel.TabIndex = 5;
			limitWidthUnitLabel.Text = "mm";
			formatComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			styleLayoutPanel.SetColumnSpan(formatComboBox, 2);
			formatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			formatComboBox.FormattingEnabled = true;
			formatComboBox.Items.AddRange(new object[] {
            "",
            "GB18347-2015",
            "GB18347-2015装饰",
            "GB18347-2015中药",
            "GB18347-2015食品",
            "GB18347-2015防伪",
            "GB18347-2015物流",
            "GB18347-2015 CBL",
            "GB18347-2015 ATP",
            "GB18347-2015 Application",
            "GB18347-2015 YYQX",
            "GB18347-2015 FWM",
            "GB18347-2015 YC",
            "gb_gm_jkzl",
            "gb_gm_rcsp",
            "gb_gm_wbdc",
            "gb_gm_wlzl",
            "gb_gm_tc",
            "gb_gm_cf",
            "gb_gm_jy_jc",
            "gb_gm_jy_ys",
            "gb_gm_wz_cp",
            "gb_gm_wz_wp",
            "gb_gm_wl_192"});
			formatComboBox.Location = new System.Drawing.Point(102, 32);
			formatComboBox.Name = "comboBox3";
			formatComboBox.Size = new System.Drawing.Size(88, 21);
			formatComboBox.TabIndex = 19;
			formatLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			formatLabel.AutoSize = true;
			formatLabel.Location = new System.Drawing.Point(65, 36);
			formatLabel.Name = "customLabel18";
			formatLabel.Size = new System.Drawing.Size(31, 13);
			formatLabel.TabIndex = 15;
			formatLabel.Text = "样式";
			encodingComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			styleLayoutPanel.SetColumnSpan(encodingComboBox, 2);
			encodingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			encodingComboBox.FormattingEnabled = true;
			encodingComboBox.Location = new System.Drawing.Point(102, 59);
			encodingComboBox.Name = "comboBox4";
			encodingComboBox.Size = new System.Drawing.Size(159, 21);
			encodingComboBox.TabIndex = 21;
			shapeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			shapeLabel.AutoSize = true;
			shapeLabel.Location = new System.Drawing.Point(41, 91);
			shapeLabel.Name = "customLabel3";
			shapeLabel.Size = new System.Drawing.Size(55, 13);
			shapeLabel.TabIndex = 15;
			shapeLabel.Text = "编码颜色";
			colorLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			colorLabel.AutoSize = true;
			colorLabel.Location = new System.Drawing.Point(65, 121);
			colorLabel.Name = "customLabel10";
			colorLabel.Size = new System.Drawing.Size(31, 13);
			colorLabel.TabIndex = 15;
			colorLabel.Text = "宽度";
			limitWidthCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
			limitWidthCheckBox.AutoSize = true;
			limitWidthCheckBox.Location = new System.Drawing.Point(22, 150);
			limitWidthCheckBox.Name = "checkBox1";
			limitWidthCheckBox.Size = new System.Drawing.Size(74, 17);
			limitWidthCheckBox.TabIndex = 5;
			limitWidthCheckBox.Text = "限制宽度";
			limitWidthCheckBox.UseVisualStyleBackColor = true;
			lockedCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lockedCheckBox.AutoSize = true;
			lockedCheckBox.Location = new System.Drawing.Point(360, 6);
			lockedCheckBox.Name = "lockedCheckBox";
			lockedCheckBox.Size = new System.Drawing.Size(74, 17);
			lockedCheckBox.TabIndex = 4;
			lockedCheckBox.Text = "锁定条码";
			lockedCheckBox.UseVisualStyleBackColor = true;
			noCopyPrintCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			noCopyPrintCheckBox.AutoSize = true;
			noCopyPrintCheckBox.Location = new System.Drawing.Point(360, 34);
			noCopyPrintCheckBox.Name = "checkBox3";
			noCopyPrintCheckBox.Size = new System.Drawing.Size(98, 17);
			noCopyPrintCheckBox.TabIndex = 5;
			noCopyPrintCheckBox.Text = "禁止复制打印";
			noCopyPrintCheckBox.UseVisualStyleBackColor = true;
			textTabPage.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
			textTabPage.Controls.Add(dataSourceSettings);
			textTabPage.DockStyle = RibbonTabPageDockStyle.Bottom;
			textTabPage.Key = "Other";
			textTabPage.Name = "其他设置";
			textTabPage.ShowStart = false;
			textTabPage.Size = new System.Drawing.Size(536, 358);
			textTabPage.TabIndex = 1;
			textTabPage.Text = "文字内容";
			dataSourceSettings.BackColor = System.Drawing.Color.Transparent;
			dataSourceSettings.Font = new System.Drawing.Font(" 微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataSourceSettings.IsAdd = true;
			dataSourceSettings.Location = new System.Drawing.Point(1, 2);
			dataSourceSettings.Name = "dataSourceSettings1";
			dataSourceSettings.Size = new System.Drawing.Size(534, 357);
			dataSourceSettings.TabIndex = 1;
			buttonPanel.AutoSize = true;
			buttonPanel.BackColor = System.Drawing.Color.Transparent;
			buttonPanel.Controls.Add(okButton);
			buttonPanel.Controls.Add(cancelButton);
			buttonPanel.Location = new System.Drawing.Point(401, 394);
			buttonPanel.Name = "flowLayoutPanel1";
			buttonPanel.Size = new System.Drawing.Size(144, 43);
			buttonPanel.TabIndex = 4;
			okButton.BackColor = System.Drawing.Color.Transparent;
			okButton.BackImage = ((System.Drawing.Image)resources.GetObject("okButton.BackImage"));
			okButton.ButtonMenu = null;
			okButton.CornerRadius = 0;
			okButton.Location = new System.Drawing.Point(3, 3);
			okButton.Name = "button1";
			okButton.Size = new System.Drawing.Size(66, 37);
			okButton.TabIndex = 0;
			okButton.Text = "确定";
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += okButton_Click;
			cancelButton.BackColor = System.Drawing.Color.Transparent;
			cancelButton.BackImage = ((System.Drawing.Image)resources.GetObject("cancelButton.BackImage"));
			cancelButton.ButtonMenu = null;
			cancelButton.CornerRadius = 0;
			cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cancelButton.Location = new System.Drawing.Point(75, 3);
			cancelButton.Name = "button2";
			cancelButton.Size = new System.Drawing.Size(66, 37);
			cancelButton.TabIndex = 1;
			cancelButton.Text = "取消";
			cancelButton.UseVisualStyleBackColor = true;
			gs1CheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			gs1CheckBox.AutoSize = true;
			gs1CheckBox.Location = new System.Drawing.Point(360, 89);
			gs1CheckBox.Name = "checkBox2";
			gs1CheckBox.Size = new System.Drawing.Size(45, 17);
			gs1CheckBox.TabIndex = 4;
			gs1CheckBox.Text = "GS1";
			gs1CheckBox.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			ClientSize = new System.Drawing.Size(547, 441);
			Controls.Add(tabControl);
			Controls.Add(buttonPanel);
			Name = "DataMatrixSettingForm";
			Text = "矩阵条码(新)设置";
			Load += ItemEditForm_Load;
			tabControl.ResumeLayout(false);
			dataTabPage.ResumeLayout(false);
			basicGroupBox.ResumeLayout(false);
			basicLayoutPanel.ResumeLayout(false);
			basicLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)xNumericUpDown).EndInit();
			((System.ComponentModel.ISupportInitialize)yNumericUpDown).EndInit();
			styleGroupBox.ResumeLayout(false);
			styleLayoutPanel.ResumeLayout(false);
			styleLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)limitWidthNumericUpDown).EndInit();
			shapePanel.ResumeLayout(false);
			shapePanel.PerformLayout();
			textTabPage.ResumeLayout(false);
			buttonPanel.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
