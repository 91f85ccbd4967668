/*
 * A modal dialog that shows one RotatedRoundRectangle's geometry and style and writes the edits
 * back. Load copies the item into the controls, converting lengths from design units into the
 * system unit with UnitConverter.Normalize. btnOK_Click converts them back with ConvertToUnits and
 * assigns every property. The two colour buttons keep the chosen colour in their own BackColor
 * until OK, so Cancel, which only closes the dialog, leaves the item unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Geometry;
using ItemShapes;
using Resources2;
using VelveTo;

namespace RectangleDialogs
{
	/// <summary>
	/// Dialog editing one rectangle or ellipse; RectangleInstance must be set before the form
	/// loads. Position and size are shown in the system unit; OK writes every value back, Cancel
	/// leaves the item as it was.
	/// </summary>
	internal class RectangleSettingsForm : BaseChildForm
	{
		private NumericUpDown nmX;
		private NumericUpDown nmY;
		private NumericUpDown nmWidth;
		private NumericUpDown nmHeight;
		private NumericUpDown nmLineWidth;
		private NumericUpDown nmRadius;
		private NumericUpDown nmAngle;
		private Button btnLineColor;
		private Button btnFillColor;
		private CheckBox chkFill;
		private CheckBox chkLocked;
		private CheckBox chkNotPrintable;
		private VelveTo.Controls.GlassButton btnOK;
		private VelveTo.Controls.GlassButton btnCancel;

		public RectangleSettingsForm()
		{
			InitializeComponent();
		}

		public RotatedRoundRectangle RectangleInstance { get; set; }

		private void RectangleSettingsForm_Load(object sender, EventArgs e)
		{
			// The angle box is left out here, so it keeps its default step and whole degrees,
			// which matches the int casts on load and on OK.
			foreach (NumericUpDown box in new[] { nmX, nmY, nmWidth, nmHeight, nmLineWidth, nmRadius })
			{
				box.Increment = SystemConfig.Increment;
				box.DecimalPlaces = SystemConfig.NumericPrecision;
			}
			if (RectangleInstance.TypeName == ObjectType.Ellipse)
				Text = LabelPrinting5.StringTables.UiText.Ellipse_Settings_Text;
			RectangleF rect = RectangleInstance.ItemRectangle;
			// In millimetres, an X of 100 design units shows as 100 / (100 / 25.4) = 25.4. Every
			// value must lie within the range its box was given in InitializeComponent, because
			// NumericUpDown.Value rejects anything outside Minimum and Maximum.
			nmX.Value = (decimal)UnitConverter.Normalize(rect.X);
			nmY.Value = (decimal)UnitConverter.Normalize(rect.Y);
			nmWidth.Value = (decimal)UnitConverter.Normalize(rect.Width);
			nmHeight.Value = (decimal)UnitConverter.Normalize(rect.Height);
			nmLineWidth.Value = (decimal)UnitConverter.Normalize(RectangleInstance.LineWidth);
			nmRadius.Value = (decimal)UnitConverter.Normalize(RectangleInstance.Radius);
			nmAngle.Value = RectangleInstance.RoateAngle;
			btnLineColor.BackColor = RectangleInstance.LineColor;
			// A transparent fill colour stands for no fill. In that case the fill button shows
			// white as the colour offered if Fill is ticked.
			chkFill.Checked = RectangleInstance.FillColor != Color.Transparent;
			btnFillColor.BackColor = chkFill.Checked ? RectangleInstance.FillColor : Color.White;
			chkLocked.Checked = RectangleInstance.Locked;
			// Checked means the item is left out of printing.
			chkNotPrintable.Checked = !RectangleInstance.CopyToPrinter;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// This is the reverse of Load: 25.4 entered in millimetres becomes 25.4 × 100 / 25.4 =
			// 100 design units.
			RectangleF rect = new RectangleF(UnitConverter.ConvertToUnits((float)nmX.Value), UnitConverter.ConvertToUnits((float)nmY.Value),
				UnitConverter.ConvertToUnits((float)nmWidth.Value), UnitConverter.ConvertToUnits((float)nmHeight.Value));
			RectangleInstance.ItemRectangle = rect;
			// The item turns about its centre, so the centre follows the new rectangle.
			RectangleInstance.RoatePoint = new PointF(rect.X + rect.Width / 2f, rect.Y + rect.Height / 2f);
			RectangleInstance.RoateAngle = (int)nmAngle.Value;
			RectangleInstance.LineWidth = UnitConverter.ConvertToUnits((float)nmLineWidth.Value);
			RectangleInstance.Radius = UnitConverter.ConvertToUnits((float)nmRadius.Value);
			RectangleInstance.LineColor = btnLineColor.BackColor;
			RectangleInstance.FillColor = chkFill.Checked ? btnFillColor.BackColor : Color.Transparent;
			RectangleInstance.Locked = chkLocked.Checked;
			RectangleInstance.CopyToPrinter = !chkNotPrintable.Checked;
			// Setting DialogResult closes the modal dialog and reports OK to whoever showed it.
			DialogResult = DialogResult.OK;
		}

		private void btnColor_Click(object sender, EventArgs e)
		{
			// Both colour buttons share this handler, and sender tells which one was clicked. The
			// button's BackColor is both the starting colour and where the choice is kept.
			Button button = (Button)sender;
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = button.BackColor;
			if (colorDialog.ShowDialog() == DialogResult.OK)
				button.BackColor = colorDialog.Color;
		}

		/// <summary>
		/// Puts the caption in the given column and the box in the next one, so each four-column
		/// row holds two caption and box pairs.
		/// </summary>
		private static NumericUpDown AddNumber(TableLayoutPanel panel, string caption, int column, int row, decimal minimum, decimal maximum)
		{
			panel.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Right }, column, row);
			NumericUpDown box = new NumericUpDown { Minimum = minimum, Maximum = maximum, Width = 70, Anchor = AnchorStyles.Left };
			panel.Controls.Add(box, column + 1, row);
			return box;
		}

		/// <summary>
		/// Width and height start at 0.01 so an item can't be set to zero size. Position allows
		/// negative values, and the angle box allows -360 to 360.
		/// </summary>
		private void InitializeComponent()
		{
			TableLayoutPanel panel = new TableLayoutPanel { Location = new Point(8, 8), Size = new Size(390, 190), ColumnCount = 4, RowCount = 6 };
			nmX = AddNumber(panel, StringTable.gAxz2GG121(38996), 0, 0, -10000, 10000);
			nmY = AddNumber(panel, StringTable.gAxz2GG121(39004), 2, 0, -10000, 10000);
			nmWidth = AddNumber(panel, "Width", 0, 1, 0.01m, 10000);
			nmHeight = AddNumber(panel, "Height", 2, 1, 0.01m, 10000);
			nmLineWidth = AddNumber(panel, StringTable.gAxz2GG121(32936), 0, 2, 0, 1000);
			nmRadius = AddNumber(panel, "Radius", 2, 2, 0, 10000);
			nmAngle = AddNumber(panel, "Angle", 0, 3, -360, 360);
			panel.Controls.Add(new Label { Text = StringTable.gAxz2GG121(39066), AutoSize = true, Anchor = AnchorStyles.Right }, 2, 3);
			btnLineColor = new Button { Width = 70, FlatStyle = FlatStyle.Flat };
			btnLineColor.Click += new EventHandler(btnColor_Click);
			panel.Controls.Add(btnLineColor, 3, 3);
			chkFill = new CheckBox { Text = "Fill", AutoSize = true, Anchor = AnchorStyles.Right };
			panel.Controls.Add(chkFill, 0, 4);
			btnFillColor = new Button { Width = 70, FlatStyle = FlatStyle.Flat };
			btnFillColor.Click += new EventHandler(btnColor_Click);
			panel.Controls.Add(btnFillColor, 1, 4);
			chkLocked = new CheckBox { Text = StringTable.gAxz2GG121(17738), AutoSize = true };
			panel.Controls.Add(chkLocked, 0, 5);
			chkNotPrintable = new CheckBox { Text = StringTable.gAxz2GG121(17770), AutoSize = true };
			panel.Controls.Add(chkNotPrintable, 2, 5);
			btnOK = new VelveTo.Controls.GlassButton { Text = StringTable.gAxz2GG121(3000), Location = new Point(260, 206), Size = new Size(66, 37) };
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel = new VelveTo.Controls.GlassButton { Text = StringTable.gAxz2GG121(3142), Location = new Point(332, 206), Size = new Size(66, 37), DialogResult = DialogResult.Cancel };
			Controls.Add(panel);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(406, 250);
			Name = "RectangleSettingsForm";
			Text = LabelPrinting5.StringTables.UiText.Rectangle_Text;
			Load += new EventHandler(RectangleSettingsForm_Load);
		}
	}
}
