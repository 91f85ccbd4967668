/*
 * A dialog for editing one line drawing's start and end coordinates, width, colour, lock flag and
 * print flag. Load copies the line's values into the controls, passing the numbers through
 * UnitConverter.Normalize, and keeps a snapshot of each numeric value. OK writes back only the
 * numbers that differ from that snapshot, converted with ConvertToUnits. It always writes colour,
 * lock and print, then sets DialogResult. DrawLineInstance must be assigned before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using VelveTo.DrawItems;
using VelveTo.Controls;
using Microsoft.Win32;
using System.Web;
using System.Drawing.Imaging;
using Geometry;
using Resources2;
#pragma warning disable 1591

namespace VelveTo.Forms {
	public class frmLineSettings : BaseChildForm {
		/// <summary>
		/// Read in Load and written in btnOK_Click; if it is still null when the form loads, Load
		/// throws.
		/// </summary>
		DrawLine mDrawLineInstance;
		/// <summary>
		/// Values shown at load time; btnOK_Click compares against them so an untouched field is
		/// never passed back through ConvertToUnits.
		/// </summary>
		decimal nmXValueOriginal;
		decimal nmYValueOriginal;
		decimal nmX1ValueOriginal;
		decimal nmY1ValueOriginal;
		decimal nmLineWidthValueOriginal;

		private System.ComponentModel.IContainer m_essentialItems;
		private System.Windows.Forms.TableLayoutPanel tlpPosition;
		private System.Windows.Forms.NumericUpDown nmY1Value;
		private System.Windows.Forms.NumericUpDown nmX1Value;
		private System.Windows.Forms.NumericUpDown nmYValue;
		private System.Windows.Forms.NumericUpDown nmXValue;
		private VelveTo.Controls.GroupBox gbPosition;
		private VelveTo.Controls.CustomLabel lblXUnit;
		private VelveTo.Controls.CustomLabel lblYUnit;
		private VelveTo.Controls.CustomLabel lblY1Unit;
		private VelveTo.Controls.CustomLabel lblX1Unit;
		private VelveTo.Controls.GroupBox gbStyle;
		private System.Windows.Forms.TableLayoutPanel tlpStyle;
		private System.Windows.Forms.CheckBox chkLocked;
		private System.Windows.Forms.NumericUpDown nmLineWidth;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.CheckBox chkNotPrintable;
		private VelveTo.Controls.CustomLabel lblLineWidthUnit;
		private VelveTo.Controls.CustomLabel lblLineWidth;
		private VelveTo.Controls.CustomLabel lblColor;
		private VelveTo.Controls.GlassButton btnCancel;
		private VelveTo.Controls.GlassButton btnOK;
		private VelveTo.Controls.CustomLabel lblX1;
		private VelveTo.Controls.CustomLabel lblY1;
		private VelveTo.Controls.CustomLabel lblX;
		private VelveTo.Controls.CustomLabel lblY;

		public frmLineSettings() {
			InitializeComponent();
		}

		

		public DrawLine DrawLineInstance {
			get { return mDrawLineInstance; }
			set { mDrawLineInstance = value; }
		}

		private void frmLineSettings_Load(object sender, EventArgs e) {
			nmXValue.Increment = SystemConfig.Increment;
			nmYValue.Increment = SystemConfig.Increment;
			nmX1Value.Increment = SystemConfig.Increment;
			nmY1Value.Increment = SystemConfig.Increment;
			nmLineWidth.Increment = SystemConfig.Increment;

			nmXValue.DecimalPlaces = SystemConfig.NumericPrecision;
			nmYValue.DecimalPlaces = SystemConfig.NumericPrecision;
			nmX1Value.DecimalPlaces = SystemConfig.NumericPrecision;
			nmY1Value.DecimalPlaces = SystemConfig.NumericPrecision;
			nmLineWidth.DecimalPlaces = SystemConfig.NumericPrecision;

			// Setting Value outside the control's Minimum or Maximum throws, so a stored
			// coordinate beyond 10000 fails here.
			nmXValue.Value = (decimal)UnitConverter.Normalize(DrawLineInstance.StartPoint.X);
			nmXValueOriginal = nmXValue.Value;
			nmYValue.Value = (decimal)UnitConverter.Normalize(DrawLineInstance.StartPoint.Y);
			nmYValueOriginal = nmYValue.Value;
			nmX1Value.Value = (decimal)UnitConverter.Normalize(DrawLineInstance.EndPoint.X);
			nmX1ValueOriginal = nmX1Value.Value;
			nmY1Value.Value = (decimal)UnitConverter.Normalize(DrawLineInstance.EndPoint.Y);
			nmY1ValueOriginal = nmY1Value.Value;

			chkLocked.Checked = DrawLineInstance.Locked;
			// The checkbox holds the inverse of CopyToPrinter, and btnOK_Click inverts it back.
			chkNotPrintable.Checked = !DrawLineInstance.CopyToPrinter;

			btnColor.BackColor = DrawLineInstance.LineColor;
			// nmLineWidth has Minimum 0.01 (the decimal's scale bits give 2 decimal places) and
			// the NumericUpDown default Maximum of 100, so a normalized width outside that range
			// throws here.
			nmLineWidth.Value = (decimal)UnitConverter.Normalize(DrawLineInstance.LineWidth);
			nmLineWidthValueOriginal = nmLineWidth.Value;
		}

		/// <summary>
		/// If X loaded as 12.5 and the user leaves it, X is not assigned; if the user changes it to
		/// 13.0, X gets ConvertToUnits(13.0f). Setting DialogResult closes the modal dialog; btnOK
		/// has no DialogResult of its own, so only this handler closes it.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e) {
			if (nmXValueOriginal != nmXValue.Value)
				DrawLineInstance.X = UnitConverter.ConvertToUnits((float)nmXValue.Value);
			if (nmYValueOriginal != nmYValue.Value)
				DrawLineInstance.Y = UnitConverter.ConvertToUnits((float)nmYValue.Value);
			if (nmX1ValueOriginal != nmX1Value.Value)
				DrawLineInstance.X1 = UnitConverter.ConvertToUnits((float)nmX1Value.Value);
			if (nmY1ValueOriginal != nmY1Value.Value)
				DrawLineInstance.Y1 = UnitConverter.ConvertToUnits((float)nmY1Value.Value);
			if (nmLineWidthValueOriginal != nmLineWidth.Value)
				DrawLineInstance.LineWidth = UnitConverter.ConvertToUnits((float)nmLineWidth.Value);
			DrawLineInstance.LineColor = btnColor.BackColor;
			DrawLineInstance.Locked = chkLocked.Checked;
			DrawLineInstance.CopyToPrinter = !chkNotPrintable.Checked;
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The chosen colour is held only on btnColor.BackColor until OK. The picker is seeded from
		/// the line's stored colour, not the button, so a second pick before OK starts from the
		/// stored colour. A Transparent choice is stored as Black.
		/// </summary>
		private void btnColor_Click(object sender, EventArgs e) {
			ColorDialog cdColor = new ColorDialog();
			cdColor.Color = DrawLineInstance.LineColor;
			if (cdColor.ShowDialog() == DialogResult.OK) {
				if (cdColor.Color == Color.Transparent)
					cdColor.Color = Color.Black;
				btnColor.BackColor = cdColor.Color;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (m_essentialItems != null)) {
				m_essentialItems.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The BeginInit/SuspendLayout calls are paired with EndInit/ResumeLayout at the end, so
		/// range and value settings on each NumericUpDown apply together. btnCancel closes through
		/// its DialogResult.Cancel without a handler.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLineSettings));
			tlpPosition = new System.Windows.Forms.TableLayoutPanel();
			lblXUnit = new VelveTo.Controls.CustomLabel();
			nmY1Value = new System.Windows.Forms.NumericUpDown();
			nmX1Value = new System.Windows.Forms.NumericUpDown();
			nmYValue = new System.Windows.Forms.NumericUpDown();
			nmXValue = new System.Windows.Forms.NumericUpDown();
			lblYUnit = new VelveTo.Controls.CustomLabel();
			lblY1Unit = new VelveTo.Controls.CustomLabel();
			lblX1Unit = new VelveTo.Controls.CustomLabel();
			lblX1 = new VelveTo.Controls.CustomLabel();
			lblY1 = new VelveTo.Controls.CustomLabel();
			lblX = new VelveTo.Controls.CustomLabel();
			lblY = new VelveTo.Controls.CustomLabel();
			gbPosition = new VelveTo.Controls.GroupBox();
			gbStyle = new VelveTo.Controls.GroupBox();
			tlpStyle = new System.Windows.Forms.TableLayoutPanel();
			chkLocked = new System.Windows.Forms.CheckBox();
			nmLineWidth = new System.Windows.Forms.NumericUpDown();
			btnColor = new System.Windows.Forms.Button();
			chkNotPrintable = new System.Windows.Forms.CheckBox();
			lblLineWidthUnit = new VelveTo.Controls.CustomLabel();
			lblLineWidth = new VelveTo.Controls.CustomLabel();
			lblColor = new VelveTo.Controls.CustomLabel();
			btnCancel = new VelveTo.Controls.GlassButton();
			btnOK = new VelveTo.Controls.GlassButton();
			tlpPosition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)nmY1Value).BeginInit();
			((System.ComponentModel.ISupportInitialize)nmX1Value).BeginInit();
			((System.ComponentModel.ISupportInitialize)nmYValue).BeginInit();
			((System.ComponentModel.ISupportInitialize)nmXValue).BeginInit();
			gbPosition.SuspendLayout();
			gbStyle.SuspendLayout();
			tlpStyle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)nmLineWidth).BeginInit();
			SuspendLayout();
			// 
			// tlpPosition
			// 
			tlpPosition.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tlpPosition.BackColor = Color.Transparent;
			tlpPosition.ColumnCount = 7;
			tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 59F));
			tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66F));
			tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
			tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 44F));
			tlpPosition.ColumnStyles.Add(new ColumnStyle());
			tlpPosition.ColumnStyles.Add(new ColumnStyle());
			tlpPosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 47F));
			tlpPosition.Controls.Add(lblXUnit, 2, 1);
			tlpPosition.Controls.Add(nmY1Value, 4, 2);
			tlpPosition.Controls.Add(nmX1Value, 4, 1);
			tlpPosition.Controls.Add(nmYValue, 1, 2);
			tlpPosition.Controls.Add(nmXValue, 1, 1);
			tlpPosition.Controls.Add(lblYUnit, 2, 2);
			tlpPosition.Controls.Add(lblY1Unit, 6, 2);
			tlpPosition.Controls.Add(lblX1Unit, 6, 1);
			tlpPosition.Controls.Add(lblX1, 3, 1);
			tlpPosition.Controls.Add(lblY1, 3, 2);
			tlpPosition.Controls.Add(lblX, 0, 1);
			tlpPosition.Controls.Add(lblY, 0, 2);
			tlpPosition.Location = new Point(6, 28);
			tlpPosition.Name = StringTable.gAxz2GG121(9000);
			tlpPosition.RowCount = 4;
			tlpPosition.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			tlpPosition.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			tlpPosition.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			tlpPosition.RowStyles.Add(new RowStyle());
			tlpPosition.Size = new Size(329, 76);
			tlpPosition.TabIndex = 3;
			// 
			// lblXUnit
			// 
			lblXUnit.Anchor = AnchorStyles.Left;
			lblXUnit.AutoSize = true;
			lblXUnit.IsUnitLabel = true;
			lblXUnit.Location = new Point(128, 16);
			lblXUnit.Name = StringTable.gAxz2GG121(10014);
			lblXUnit.Size = new Size(31, 13);
			lblXUnit.TabIndex = 5;
			lblXUnit.Text = StringTable.gAxz2GG121(16718);
			// 
			// nmY1Value
			// 
			nmY1Value.Anchor = AnchorStyles.Left;
			nmY1Value.DecimalPlaces = 1;
			nmY1Value.Location = new Point(222, 42);
			nmY1Value.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			nmY1Value.Name = StringTable.gAxz2GG121(38960);
			nmY1Value.Size = new Size(57, 21);
			nmY1Value.TabIndex = 3;
			// 
			// nmX1Value
			// 
			nmX1Value.Anchor = AnchorStyles.Left;
			nmX1Value.DecimalPlaces = 1;
			nmX1Value.Location = new Point(222, 12);
			nmX1Value.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			nmX1Value.Name = StringTable.gAxz2GG121(38974);
			nmX1Value.Size = new Size(57, 21);
			nmX1Value.TabIndex = 2;
			// 
			// nmYValue
			// 
			nmYValue.Anchor = AnchorStyles.Left;
			nmYValue.DecimalPlaces = 1;
			nmYValue.Location = new Point(62, 42);
			nmYValue.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			nmYValue.Name = StringTable.gAxz2GG121(16774);
			nmYValue.Size = new Size(60, 21);
			nmYValue.TabIndex = 1;
			// 
			// nmXValue
			// 
			nmXValue.Anchor = AnchorStyles.Left;
			nmXValue.DecimalPlaces = 1;
			nmXValue.Location = new Point(62, 12);
			nmXValue.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			nmXValue.Name = StringTable.gAxz2GG121(16762);
			nmXValue.Size = new Size(60, 21);
			nmXValue.TabIndex = 0;
			// 
			// lblYUnit
			// 
			lblYUnit.Anchor = AnchorStyles.Left;
			lblYUnit.AutoSize = true;
			lblYUnit.IsUnitLabel = true;
			lblYUnit.Location = new Point(128, 46);
			lblYUnit.Name = StringTable.gAxz2GG121(9062);
			lblYUnit.Size = new Size(31, 13);
			lblYUnit.TabIndex = 5;
			lblYUnit.Text = StringTable.gAxz2GG121(16718);
			// 
			// lblY1Unit
			// 
			lblY1Unit.Anchor = AnchorStyles.Left;
			lblY1Unit.AutoSize = true;
			lblY1Unit.IsUnitLabel = true;
			lblY1Unit.Location = new Point(285, 46);
			lblY1Unit.Name = StringTable.gAxz2GG121(9098);
			lblY1Unit.Size = new Size(31, 13);
			lblY1Unit.TabIndex = 5;
			lblY1Unit.Text = StringTable.gAxz2GG121(16718);
			// 
			// lblX1Unit
			// 
			lblX1Unit.Anchor = AnchorStyles.Left;
			lblX1Unit.AutoSize = true;
			lblX1Unit.IsUnitLabel = true;
			lblX1Unit.Location = new Point(285, 16);
			lblX1Unit.Name = StringTable.gAxz2GG121(9134);
			lblX1Unit.Size = new Size(31, 13);
			lblX1Unit.TabIndex = 5;
			lblX1Unit.Text = StringTable.gAxz2GG121(16718);
			// 
			// lblX1
			// 
			lblX1.Anchor = AnchorStyles.Right;
			lblX1.AutoSize = true;
			lblX1.IgnoreLanguage = true;
			lblX1.Location = new Point(197, 16);
			lblX1.Name = StringTable.gAxz2GG121(9710);
			lblX1.Size = new Size(19, 13);
			lblX1.TabIndex = 5;
			lblX1.Text = StringTable.gAxz2GG121(5336);
			// 
			// lblY1
			// 
			lblY1.Anchor = AnchorStyles.Right;
			lblY1.AutoSize = true;
			lblY1.IgnoreLanguage = true;
			lblY1.Location = new Point(197, 46);
			lblY1.Name = StringTable.gAxz2GG121(9302);
			lblY1.Size = new Size(19, 13);
			lblY1.TabIndex = 5;
			lblY1.Text = StringTable.gAxz2GG121(38988);
			// 
			// lblX
			// 
			lblX.Anchor = AnchorStyles.Right;
			lblX.AutoSize = true;
			lblX.IgnoreLanguage = true;
			lblX.Location = new Point(37, 16);
			lblX.Name = StringTable.gAxz2GG121(9584);
			lblX.Size = new Size(19, 13);
			lblX.TabIndex = 5;
			lblX.Text = StringTable.gAxz2GG121(38996);
			// 
			// lblY
			// 
			lblY.Anchor = AnchorStyles.Right;
			lblY.AutoSize = true;
			lblY.IgnoreLanguage = true;
			lblY.Location = new Point(37, 46);
			lblY.Name = StringTable.gAxz2GG121(9762);
			lblY.Size = new Size(19, 13);
			lblY.TabIndex = 5;
			lblY.Text = StringTable.gAxz2GG121(39004);
			// 
			// gbPosition
			// 
			gbPosition.BackColor = Color.Transparent;
			gbPosition.Controls.Add(tlpPosition);
			gbPosition.Location = new Point(6, 6);
			gbPosition.Name = StringTable.gAxz2GG121(3158);
			gbPosition.Size = new Size(338, 107);
			gbPosition.StartPosition = 5;
			gbPosition.TabIndex = 2;
			gbPosition.Text = StringTable.gAxz2GG121(39012);
			// 
			// gbStyle
			// 
			gbStyle.BackColor = Color.Transparent;
			gbStyle.Controls.Add(tlpStyle);
			gbStyle.Location = new Point(6, 119);
			gbStyle.Name = StringTable.gAxz2GG121(16866);
			gbStyle.Size = new Size(338, 100);
			gbStyle.StartPosition = 5;
			gbStyle.TabIndex = 3;
			gbStyle.Text = StringTable.gAxz2GG121(39026);
			// 
			// tlpStyle
			// 
			tlpStyle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tlpStyle.BackColor = Color.Transparent;
			tlpStyle.ColumnCount = 4;
			tlpStyle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 86F));
			tlpStyle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 64F));
			tlpStyle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
			tlpStyle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 181F));
			tlpStyle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			tlpStyle.Controls.Add(chkLocked, 3, 2);
			tlpStyle.Controls.Add(nmLineWidth, 1, 2);
			tlpStyle.Controls.Add(btnColor, 1, 1);
			tlpStyle.Controls.Add(chkNotPrintable, 3, 1);
			tlpStyle.Controls.Add(lblLineWidthUnit, 2, 2);
			tlpStyle.Controls.Add(lblLineWidth, 0, 2);
			tlpStyle.Controls.Add(lblColor, 0, 1);
			tlpStyle.Location = new Point(6, 24);
			tlpStyle.Name = StringTable.gAxz2GG121(3212);
			tlpStyle.RowCount = 4;
			tlpStyle.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			tlpStyle.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			tlpStyle.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			tlpStyle.RowStyles.Add(new RowStyle());
			tlpStyle.Size = new Size(325, 73);
			tlpStyle.TabIndex = 4;
			// 
			// chkLocked
			// 
			chkLocked.Anchor = AnchorStyles.Left;
			chkLocked.AutoSize = true;
			chkLocked.Location = new Point(198, 44);
			chkLocked.Name = StringTable.gAxz2GG121(17720);
			chkLocked.Size = new Size(74, 17);
			chkLocked.TabIndex = 3;
			chkLocked.Text = StringTable.gAxz2GG121(17738);
			chkLocked.UseVisualStyleBackColor = true;
			// 
			// nmLineWidth
			// 
			nmLineWidth.Anchor = AnchorStyles.Left;
			nmLineWidth.DecimalPlaces = 2;
			nmLineWidth.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
			nmLineWidth.Location = new Point(89, 42);
			nmLineWidth.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
			nmLineWidth.Name = StringTable.gAxz2GG121(34250);
			nmLineWidth.Size = new Size(58, 21);
			nmLineWidth.TabIndex = 2;
			nmLineWidth.Value = new decimal(new int[] { 5, 0, 0, 65536 });
			// 
			// btnColor
			// 
			btnColor.Anchor = AnchorStyles.Left;
			btnColor.FlatStyle = FlatStyle.Flat;
			btnColor.Location = new Point(89, 11);
			btnColor.Name = StringTable.gAxz2GG121(39038);
			btnColor.Size = new Size(58, 24);
			btnColor.TabIndex = 0;
			btnColor.UseVisualStyleBackColor = true;
			btnColor.Click += new EventHandler(btnColor_Click);
			// 
			// chkNotPrintable
			// 
			chkNotPrintable.Anchor = AnchorStyles.Left;
			chkNotPrintable.AutoSize = true;
			chkNotPrintable.Location = new Point(198, 14);
			chkNotPrintable.Name = StringTable.gAxz2GG121(17750);
			chkNotPrintable.Size = new Size(98, 17);
			chkNotPrintable.TabIndex = 1;
			chkNotPrintable.Text = StringTable.gAxz2GG121(17770);
			chkNotPrintable.UseVisualStyleBackColor = true;
			// 
			// lblLineWidthUnit
			// 
			lblLineWidthUnit.Anchor = AnchorStyles.Left;
			lblLineWidthUnit.AutoSize = true;
			lblLineWidthUnit.IsUnitLabel = true;
			lblLineWidthUnit.Location = new Point(153, 46);
			lblLineWidthUnit.Name = StringTable.gAxz2GG121(9178);
			lblLineWidthUnit.Size = new Size(31, 13);
			lblLineWidthUnit.TabIndex = 5;
			lblLineWidthUnit.Text = StringTable.gAxz2GG121(16718);
			// 
			// lblLineWidth
			// 
			lblLineWidth.Anchor = AnchorStyles.Right;
			lblLineWidth.AutoSize = true;
			lblLineWidth.Location = new Point(52, 46);
			lblLineWidth.Name = StringTable.gAxz2GG121(9222);
			lblLineWidth.Size = new Size(31, 13);
			lblLineWidth.TabIndex = 5;
			lblLineWidth.Text = StringTable.gAxz2GG121(32936);
			// 
			// lblColor
			// 
			lblColor.Anchor = AnchorStyles.Right;
			lblColor.AutoSize = true;
			lblColor.Location = new Point(28, 16);
			lblColor.Name = StringTable.gAxz2GG121(9262);
			lblColor.Size = new Size(55, 13);
			lblColor.TabIndex = 5;
			lblColor.Text = StringTable.gAxz2GG121(39066);
			// 
			// btnCancel
			// 
			btnCancel.BackColor = Color.Transparent;
			btnCancel.BackImage = (Image)resources.GetObject(StringTable.gAxz2GG121(3100));
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(278, 224);
			btnCancel.Name = StringTable.gAxz2GG121(3064);
			btnCancel.Size = new Size(66, 37);
			btnCancel.TabIndex = 1;
			btnCancel.Text = StringTable.gAxz2GG121(3142);
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			btnOK.BackColor = Color.Transparent;
			btnOK.BackImage = (Image)resources.GetObject(StringTable.gAxz2GG121(17986));
			btnOK.Location = new Point(207, 224);
			btnOK.Name = StringTable.gAxz2GG121(18020);
			btnOK.Size = new Size(66, 37);
			btnOK.TabIndex = 0;
			btnOK.Text = StringTable.gAxz2GG121(3000);
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new EventHandler(btnOK_Click);
			// 
			// frmLineSettings
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(349, 266);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(gbStyle);
			Controls.Add(gbPosition);
			Name = StringTable.gAxz2GG121(39078);
			Text = StringTable.gAxz2GG121(39112);
			Load += new EventHandler(frmLineSettings_Load);
			tlpPosition.ResumeLayout(false);
			tlpPosition.PerformLayout();
			((System.ComponentModel.ISupportInitialize)nmY1Value).EndInit();
			((System.ComponentModel.ISupportInitialize)nmX1Value).EndInit();
			((System.ComponentModel.ISupportInitialize)nmYValue).EndInit();
			((System.ComponentModel.ISupportInitialize)nmXValue).EndInit();
			gbPosition.ResumeLayout(false);
			gbStyle.ResumeLayout(false);
			tlpStyle.ResumeLayout(false);
			tlpStyle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)nmLineWidth).EndInit();
			ResumeLayout(false);
		}
	}
}
#pragma warning restore 1591
