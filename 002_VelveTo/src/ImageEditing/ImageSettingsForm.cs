/*
 * Shows a dialog that edits one ImageElement's position, size, image source, effect, rotation and
 * flags. On Load it copies the element into the controls, converting lengths with
 * UnitConverter.Normalize, and records the starting size and its two aspect ratios. While the size
 * lock is checked, the width and height handlers keep that ratio, using the skip flags so each
 * programmatic update is not echoed back. The size-mode combo and the file button can replace the
 * size with the image's own. OK writes everything back to the element and closes with
 * DialogResult.OK; nothing reaches the element before then.
 */
using ImageEditing;
using LabelPrinting5;
using Geometry;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dialogs;
using ImageProcessing;
using ImageControls;
using VelveTo;
using VelveTo.Controls;
using VelveTo.Properties;

namespace ImageEditing
{
	internal class ImageSettingsForm : BaseChildForm
	{
		#region Field

		/// <summary>
		/// Both ratios are computed once in Load from the starting size and never recomputed, so
		/// the lock keeps that aspect even after a new file is chosen.
		/// </summary>
		private float heightWidthRatio;

		private float widthHeightRatio;

		private ImageElement imageInstance;

		/// <summary>
		/// Normalized values shown at load; OK compares against them to decide which lengths to
		/// write back.
		/// </summary>
		private decimal originalX;

		private decimal originalY;

		private decimal originalWidth;

		private decimal originalHeight;

		/// <summary>
		/// Image the dialog works on; it starts as the element's image and is stored back only on
		/// OK.
		/// </summary>
		private Image currentImage;

		/// <summary>
		/// The skip flags start false. Each one swallows exactly one ValueChanged event, so a change
		/// made by code in the partner box is not echoed back.
		/// </summary>
		private bool skipNextHeightChange = false;

		private bool skipNextWidthChange = false;
		
		private IContainer components;

		private VelveTo.Controls.GroupBox groupBox1;

		private CustomLabel labelCustom20;

		private CustomLabel labelCustom14;

		private CustomLabel labelCustom13;

		private CustomLabel labelCustom15;

		private NumericUpDown numericUpDownExLeft;

		private NumericUpDown numericUpDownExTop;

		private NumericUpDown numericUpDownExHeight;

		private NumericUpDown numericUpDownExWidth;

		private CustomLabel labelCustom17;

		private CustomLabel labelCustom12;

		private CustomLabel labelCustom8;

		private CustomLabel labelCustom11;

		private CustomLabel labelCustom18;

		private ComboBox comboBoxExAdjust;

		private PictureBox pictureBox1;

		private CheckBox checkBoxExPrint;

		private CheckBox checkBoxExLocked;

		private CheckBox checkBoxExLockWH;

		private CustomLabel labelCustom19;

		private TableLayoutPanel tableLayoutPanel1;

		private ComboBox comboBoxExEffective;

		private VelveTo.Controls.GroupBox groupBox2;

		private TableLayoutPanel tableLayoutPanel2;

		private CustomLabel labelCustom21;

		private CustomLabel labelCustom23;

		private CustomLabel labelCustom24;

		private CustomLabel labelCustom22;

		private NumericUpDown numericUpDownRotateAngle;

		private ComboBox comboBoxExEXOperation;

		private ComboBox comboBoxExFrom;

		private ComboBox comboBoxExChoiceColumn;

		private GlassButton buttonExSelectFile;

		private GlassButton buttonExCancel;

		private GlassButton buttonExOK;

		private VelveTo.Controls.GroupBox groupBox3;

		private TableLayoutPanel tableLayoutPanel3;

		private CustomLabel unusedAngleLabel;

		private NumericUpDown unusedAngleUpDown;

		private CustomLabel labelCustom25;

		private TextBox textBox2;

		#endregion

		#region Constructors

		public ImageSettingsForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Must be set before the form is shown, because Load dereferences it without a null check.
		/// </summary>
		public ImageElement ImageInstance
		{
			get
			{
				return imageInstance;
			}
			set
			{
				imageInstance = value;
			}
		}

		#endregion

		#region Event Handler

		private void ImageSettingsForm_Load(object sender, EventArgs e)
		{
			// Assigned first because setting comboBoxExAdjust.SelectedIndex below runs
			// ApplySizeMode, which reads currentImage.
			currentImage = ImageInstance.ImageObject;
			comboBoxExAdjust.Items.Clear();
			// Each list is rebuilt from a '|'-separated string, and the SelectedIndex lines below
			// map enum values to positions, so item order must match the enum order.
			comboBoxExAdjust.Items.AddRange(
                StringTables.UiText.ImageConfigure_Adjust
                    .Split('|'));
			comboBoxExFrom.Items.Clear();
			comboBoxExFrom.Items.AddRange(
                StringTables.UiText.ImageConfigure_ImageSource
                    .Split('|'));
			comboBoxExEXOperation.Items.Clear();
			comboBoxExEXOperation.Items.AddRange(
                StringTables.UiText.ImageConfigure_OP
                    .Split('|'));
			comboBoxExEffective.Items.Clear();
			comboBoxExEffective.Items.AddRange(
                StringTables.UiText.ImageConfigure_ImageEffect
                    .Split('|'));
			originalX = numericUpDownExTop.Value = (decimal)UnitConverter.Normalize(ImageInstance.X);
			originalY = numericUpDownExLeft.Value = (decimal)UnitConverter.Normalize(ImageInstance.Y);
			originalWidth = numericUpDownExWidth.Value = (decimal)UnitConverter.Normalize(ImageInstance.Width);
			originalHeight = numericUpDownExHeight.Value = (decimal)UnitConverter.Normalize(ImageInstance.Height);
			// Both controls have a minimum of 1, so this guard keeps the ratios from being divided
			// by zero.
			if (numericUpDownExHeight.Value > 0.0M && numericUpDownExWidth.Value > 0.0M)
			{
				widthHeightRatio = (float)(numericUpDownExWidth.Value/numericUpDownExHeight.Value);
				heightWidthRatio =(float)( numericUpDownExHeight.Value/numericUpDownExWidth.Value);
			}
			// If the mode is 0, this fires ApplySizeMode and overwrites the width and height just
			// loaded with the image's own size; OK then sees them as changed.
			comboBoxExAdjust.SelectedIndex =((int)ImageInstance.ImageSizeMode);
			comboBoxExFrom.SelectedIndex = ((int)ImageInstance.ImageFrom);
			comboBoxExEXOperation.SelectedIndex = ((int)ImageInstance.ImageException);
			UpdateControls();
			checkBoxExPrint.Checked = (!ImageInstance.CopyToPrinter);
			// Set after the sizes and size mode, so the lock handlers do not rescale anything
			// while the dialog loads.
			checkBoxExLockWH.Checked = (ImageInstance.LockWH);
			comboBoxExEffective.Enabled = true;
			pictureBox1.Visible = true;
			comboBoxExEffective.SelectedIndex = ((int)ImageInstance.Effective);
			numericUpDownRotateAngle.Value = ImageInstance.RoateAngle;
			checkBoxExLocked.Checked = ImageInstance.Locked;
			textBox2.Text = ImageInstance.ObjectId;
		}

		private void UpdateControls()
		{
			
		}

		private void numericUpDownExWidth_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (checkBoxExLockWH.Checked)
				{
					if (skipNextWidthChange)
					{
						skipNextWidthChange = false;
					}
					else
					{
						skipNextHeightChange = true;
                        // Example: loaded at 4 × 2 (ratio 2), typing width 6 sets height to 3. If
                        // the result exceeds the height maximum of 1000, NumericUpDown throws and
                        // the catch shows the exception.
                        numericUpDownExHeight.Value = numericUpDownExWidth.Value / (decimal)widthHeightRatio;
                    }
				}
			}
			catch (Exception er)
			{
				MessageDialog.ShowException(er);
			}
		}

		private void numericUpDownExHeight_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (checkBoxExLockWH.Checked)
				{
					if (skipNextHeightChange)
					{
						skipNextHeightChange = false;
					}
					else
					{
						skipNextWidthChange = true;
						// Mirror of the width handler: height 3 with heightWidthRatio 0.5 gives
						// width 6.
						numericUpDownExWidth.Value = numericUpDownExHeight.Value/(decimal)heightWidthRatio;
					}
				}
			}
			catch (Exception er)
			{
				MessageDialog.ShowException(er);
			}
		}

		private void comboBoxExEffective_SelectedIndexChanged(object sender, EventArgs e)
		{
			
			// The preview uses the bundled placeholder image, not the element's image. It is drawn
			// onto a white 32bpp ARGB copy so transparent areas become white before conversion.
			Bitmap bitmap = Resources.image_none;
			var newBitmap = new Bitmap(bitmap.Width, bitmap.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(newBitmap))
			{
				g.Clear(Color.White);
				g.DrawImage(bitmap, 0, 0);
			}
			if (comboBoxExEffective.SelectedIndex == 0)
			{
				// Index 0 shows the unmodified resource; any index other than 0–3 leaves the
				// preview as it was.
				pictureBox1.Image = bitmap;
			}
			else
			{
				if (comboBoxExEffective.SelectedIndex == 1)
				{
					pictureBox1.Image = ImageDithering.ToBinaryImage(newBitmap);
				}
				else
				{
					if (comboBoxExEffective.SelectedIndex == 2)
					{
						pictureBox1.Image = ImageDithering.ConvertToIndexedWithDithering(newBitmap, System.Drawing.Imaging.PixelFormat.Format1bppIndexed, true);
					}
					else
					{
						if (comboBoxExEffective.SelectedIndex == 3)
						{
							pictureBox1.Image = ImageDithering.ToGrayscale(newBitmap);
						}
					}
				}
			}
		}

		private void comboBoxExFrom_SelectedIndexChanged(object sender, EventArgs e)
		{
			ImageSource select = (ImageSource)comboBoxExFrom.SelectedIndex;
			switch (select)
			{
				// Only File and DataSource change the controls; any other source leaves both
				// enabled states unchanged.
				case ImageSource.File:
					buttonExSelectFile.Enabled=(true);
					comboBoxExChoiceColumn.Enabled= false;
					break;
				case ImageSource.DataSource:
					buttonExSelectFile.Enabled= false;
					comboBoxExChoiceColumn.Enabled=true;
					break;
			}
		}

		private void buttonExOK_Click(object sender, EventArgs e)
		{
			// A length is converted back only if it differs from its load value, so an untouched
			// field keeps the element's stored value rather than a round-tripped one.
			if (originalX != numericUpDownExTop.Value)
			{
                ImageInstance.X = UnitConverter.ConvertToUnits((float)numericUpDownExTop.Value);
			}
			if (originalY != numericUpDownExLeft.Value)
			{
                ImageInstance.Y = UnitConverter.ConvertToUnits((float)numericUpDownExLeft.Value);
            }
			if (originalWidth != numericUpDownExWidth.Value)
			{
                ImageInstance.Width = UnitConverter.ConvertToUnits((float)numericUpDownExWidth.Value);
            }
			if (originalHeight != numericUpDownExHeight.Value)
			{
                ImageInstance.Height = UnitConverter.ConvertToUnits((float)numericUpDownExHeight.Value);
            }
			ImageInstance.Effective = (ImageEffective)comboBoxExEffective.SelectedIndex;
			ImageInstance.RoateAngle = (int)numericUpDownRotateAngle.Value;
			ImageInstance.ImageSizeMode = (ImageSizeType)comboBoxExAdjust.SelectedIndex;
			ImageInstance.ImageFrom = (ImageSource)comboBoxExFrom.SelectedIndex;
			ImageInstance.ImageException = (ExceptionOperation)comboBoxExEXOperation.SelectedIndex;
			ImageInstance.ImageObject = currentImage;
			// With no column selected, the element's previous column name is kept.
			if (comboBoxExChoiceColumn.SelectedItem != null)
			{
				ImageInstance.DataSourceColumnName =(comboBoxExChoiceColumn.SelectedItem.ToString());
			}
			if (comboBoxExAdjust.SelectedIndex == 0)
			{
				ImageInstance.CanChangeSize = (false);
			}
			else
			{
				ImageInstance.CanChangeSize = (true);
			}
			// Recomputed from the final sizes; the 1.0 minimum keeps divisors nonzero. Example: 4
			// × 2 gives WHRate 2 and HWRate 0.5.
			ImageInstance.WHRate = (float)(numericUpDownExWidth.Value /numericUpDownExHeight.Value);
			ImageInstance.HWRate = (float)(numericUpDownExHeight.Value/numericUpDownExWidth.Value);
			ImageInstance.LockWH = (checkBoxExLockWH.Checked);
			ImageInstance.Locked = (checkBoxExLocked.Checked);
			ImageInstance.ObjectId = (textBox2.Text);
			ImageInstance.CopyToPrinter = (!checkBoxExPrint.Checked);
			// Setting DialogResult closes the modal dialog with OK.
			DialogResult = (DialogResult.OK);
		}

		private void comboBoxExAdjust_SelectedIndexChanged(object sender, EventArgs e)
		{
			ApplySizeMode(currentImage);
		}

		private void ApplySizeMode(Image image)
		{
			switch (comboBoxExAdjust.SelectedIndex)
			{
				case 0:
					// Mode 0 locks the size to the image's own dimensions, so the size boxes and
					// the lock box are disabled.
					checkBoxExLockWH.Enabled = false;
					checkBoxExLockWH.Enabled = false;
					numericUpDownExHeight.Enabled= false;
					numericUpDownExWidth.Enabled = false;
					// Both flags are set so that, if the lock is checked, each handler consumes
					// its own flag instead of rescaling the other box. They are cleared again
					// afterwards because, with the lock unchecked, the handlers never reset them.
					skipNextWidthChange = true;
					skipNextHeightChange = true;
                    numericUpDownExWidth.Value = (decimal)UnitConverter.Normalize(image.Width);
                    numericUpDownExHeight.Value = (decimal)UnitConverter.Normalize(image.Height);
					skipNextWidthChange = false;
					skipNextHeightChange = false;
					break;
				// Mode 1 allows manual sizing; other indices change nothing.
				case 1:
					checkBoxExLockWH.Enabled=true;
					numericUpDownExHeight.Enabled=true;
					numericUpDownExWidth.Enabled=true;
					break;
			}
		}

		private void buttonExSelectFile_Click(object sender, EventArgs e)
		{
			FileDialog fileDialog = new OpenFileDialog();
			fileDialog.Filter = (StringTables.UiText.ImageFilter);
			if (fileDialog.ShowDialog()== DialogResult.OK)
			{
				// Replaces only the working image; ApplySizeMode then refreshes the size boxes if
				// mode 0 is active.
				currentImage = Image.FromFile(fileDialog.FileName) as Bitmap;
				ApplySizeMode(currentImage);
			}
		}

		#endregion

		#region Control Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing&&components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. Width and height allow 1–1000 with one decimal, X and Y allow
		/// 0–10000, and rotation allows 0–360 in steps of 15. The handlers are wired here, with OK
		/// as AcceptButton and Cancel as CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			var fileResources=new System.ComponentModel.ComponentResourceManager(typeof(ImageSettingsForm));
			groupBox1 = new VelveTo.Controls.GroupBox();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			comboBoxExEffective = new System.Windows.Forms.ComboBox();
			numericUpDownExWidth = new System.Windows.Forms.NumericUpDown();
			checkBoxExPrint = new System.Windows.Forms.CheckBox();
			checkBoxExLocked = new System.Windows.Forms.CheckBox();
			labelCustom12 = new VelveTo.Controls.CustomLabel();
			labelCustom8 = new VelveTo.Controls.CustomLabel();
			labelCustom11 = new VelveTo.Controls.CustomLabel();
			numericUpDownExLeft = new System.Windows.Forms.NumericUpDown();
			numericUpDownExTop = new System.Windows.Forms.NumericUpDown();
			labelCustom15 = new VelveTo.Controls.CustomLabel();
			labelCustom14 = new VelveTo.Controls.CustomLabel();
			labelCustom13 = new VelveTo.Controls.CustomLabel();
			labelCustom20 = new VelveTo.Controls.CustomLabel();
			labelCustom17 = new VelveTo.Controls.CustomLabel();
			labelCustom18 = new VelveTo.Controls.CustomLabel();
			comboBoxExAdjust = new System.Windows.Forms.ComboBox();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			checkBoxExLockWH = new System.Windows.Forms.CheckBox();
			labelCustom19 = new VelveTo.Controls.CustomLabel();
			numericUpDownExHeight = new System.Windows.Forms.NumericUpDown();
			groupBox2 = new VelveTo.Controls.GroupBox();
			tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			numericUpDownRotateAngle = new System.Windows.Forms.NumericUpDown();
			labelCustom21 = new VelveTo.Controls.CustomLabel();
			labelCustom23 = new VelveTo.Controls.CustomLabel();
			comboBoxExEXOperation = new System.Windows.Forms.ComboBox();
			labelCustom22 = new VelveTo.Controls.CustomLabel();
			comboBoxExChoiceColumn = new System.Windows.Forms.ComboBox();
			comboBoxExFrom = new System.Windows.Forms.ComboBox();
			labelCustom24 = new VelveTo.Controls.CustomLabel();
			buttonExSelectFile = new VelveTo.Controls.GlassButton();
			labelCustom25 = new VelveTo.Controls.CustomLabel();
			textBox2 = new System.Windows.Forms.TextBox();
			buttonExCancel = new VelveTo.Controls.GlassButton();
			buttonExOK = new VelveTo.Controls.GlassButton();
			groupBox3 = new VelveTo.Controls.GroupBox();
			tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			unusedAngleUpDown = new System.Windows.Forms.NumericUpDown();
			unusedAngleLabel = new VelveTo.Controls.CustomLabel();
			groupBox1.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(numericUpDownExWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDownExLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDownExTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDownExHeight)).BeginInit();
			groupBox2.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(numericUpDownRotateAngle)).BeginInit();
			tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(unusedAngleUpDown)).BeginInit();
			SuspendLayout();
			
			groupBox1.BackColor = System.Drawing.Color.Transparent;
			groupBox1.Controls.Add(tableLayoutPanel1);
			groupBox1.Location = new System.Drawing.Point(6, 6);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(377, 221);
			groupBox1.StartPosition = (int)VelveTo.Controls.GroupBox.StartPositions.TopLeft;
			groupBox1.TabIndex = 2;
			groupBox1.Text = "";
			
			tableLayoutPanel1.ColumnCount = 4;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
			tableLayoutPanel1.Controls.Add(comboBoxExEffective, 1, 5);
			tableLayoutPanel1.Controls.Add(numericUpDownExWidth, 1, 3);
			tableLayoutPanel1.Controls.Add(checkBoxExPrint, 3, 2);
			tableLayoutPanel1.Controls.Add(checkBoxExLocked, 3, 1);
			tableLayoutPanel1.Controls.Add(labelCustom12, 2, 1);
			tableLayoutPanel1.Controls.Add(labelCustom8, 2, 2);
			tableLayoutPanel1.Controls.Add(labelCustom11, 2, 3);
			tableLayoutPanel1.Controls.Add(numericUpDownExLeft, 1, 2);
			tableLayoutPanel1.Controls.Add(numericUpDownExTop, 1, 1);
			tableLayoutPanel1.Controls.Add(labelCustom15, 0, 4);
			tableLayoutPanel1.Controls.Add(labelCustom14, 0, 3);
			tableLayoutPanel1.Controls.Add(labelCustom13, 0, 2);
			tableLayoutPanel1.Controls.Add(labelCustom20, 0, 1);
			tableLayoutPanel1.Controls.Add(labelCustom17, 2, 4);
			tableLayoutPanel1.Controls.Add(labelCustom18, 0, 0);
			tableLayoutPanel1.Controls.Add(comboBoxExAdjust, 1, 0);
			tableLayoutPanel1.Controls.Add(pictureBox1, 3, 3);
			tableLayoutPanel1.Controls.Add(checkBoxExLockWH, 3, 0);
			tableLayoutPanel1.Controls.Add(labelCustom19, 0, 5);
			tableLayoutPanel1.Controls.Add(numericUpDownExHeight, 1, 4);
			tableLayoutPanel1.Location = new System.Drawing.Point(5, 30);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 6;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.Size = new System.Drawing.Size(366, 188);
			tableLayoutPanel1.TabIndex = 0;
			
			tableLayoutPanel1.SetColumnSpan(comboBoxExEffective, 2);
			comboBoxExEffective.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxExEffective.FormattingEnabled = true;
			comboBoxExEffective.Items.AddRange(new object[] {
            "",
            "",
            ""});
			comboBoxExEffective.Location = new System.Drawing.Point(96, 133);
			comboBoxExEffective.Name = "comboBoxExEffective";
			comboBoxExEffective.Size = new System.Drawing.Size(111, 21);
			comboBoxExEffective.TabIndex = 8;
			comboBoxExEffective.SelectedIndexChanged += new System.EventHandler(comboBoxExEffective_SelectedIndexChanged);
			
			numericUpDownExWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
			numericUpDownExWidth.DecimalPlaces = 1;
			numericUpDownExWidth.Location = new System.Drawing.Point(96, 81);
			numericUpDownExWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			numericUpDownExWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			numericUpDownExWidth.Name = "numericUpDownExWidth";
			numericUpDownExWidth.Size = new System.Drawing.Size(59, 21);
			numericUpDownExWidth.TabIndex = 7;
			numericUpDownExWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			numericUpDownExWidth.ValueChanged += new System.EventHandler(numericUpDownExWidth_ValueChanged);
			
			checkBoxExPrint.Anchor = System.Windows.Forms.AnchorStyles.Left;
			checkBoxExPrint.AutoSize = true;
			checkBoxExPrint.Location = new System.Drawing.Point(213, 56);
			checkBoxExPrint.Name = "checkBoxExPrint";
			checkBoxExPrint.Size = new System.Drawing.Size(98, 17);
			checkBoxExPrint.TabIndex = 5;
			checkBoxExPrint.Text = "";
			checkBoxExPrint.UseVisualStyleBackColor = true;
			
			checkBoxExLocked.Anchor = System.Windows.Forms.AnchorStyles.Left;
			checkBoxExLocked.AutoSize = true;
			checkBoxExLocked.Location = new System.Drawing.Point(213, 30);
			checkBoxExLocked.Name = "checkBoxExLocked";
			checkBoxExLocked.Size = new System.Drawing.Size(74, 17);
			checkBoxExLocked.TabIndex = 3;
			checkBoxExLocked.Text = "";
			checkBoxExLocked.UseVisualStyleBackColor = true;
			
			labelCustom12.Anchor = System.Windows.Forms.AnchorStyles.Left;
			labelCustom12.AutoSize = true;
			labelCustom12.IsUnitLabel = true;
			labelCustom12.Location = new System.Drawing.Point(161, 32);
			labelCustom12.Name = "labelCustom12";
			labelCustom12.Size = new System.Drawing.Size(31, 13);
			labelCustom12.TabIndex = 1;
			labelCustom12.Text = "cm";
			
			labelCustom8.Anchor = System.Windows.Forms.AnchorStyles.Left;
			labelCustom8.AutoSize = true;
			labelCustom8.IsUnitLabel = true;
			labelCustom8.Location = new System.Drawing.Point(161, 58);
			labelCustom8.Name = "labelCustom8";
			labelCustom8.Size = new System.Drawing.Size(31, 13);
			labelCustom8.TabIndex = 1;
			labelCustom8.Text = "cm";
			
			labelCustom11.Anchor = System.Windows.Forms.AnchorStyles.Left;
			labelCustom11.AutoSize = true;
			labelCustom11.IsUnitLabel = true;
			labelCustom11.Location = new System.Drawing.Point(161, 84);
			labelCustom11.Name = "labelCustom11";
			labelCustom11.Size = new System.Drawing.Size(31, 13);
			labelCustom11.TabIndex = 1;
			labelCustom11.Text = "cm";
			
			numericUpDownExLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
			numericUpDownExLeft.DecimalPlaces = 1;
			numericUpDownExLeft.Location = new System.Drawing.Point(96, 55);
			numericUpDownExLeft.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			numericUpDownExLeft.Name = "numericUpDownExLeft";
			numericUpDownExLeft.Size = new System.Drawing.Size(59, 21);
			numericUpDownExLeft.TabIndex = 4;
			
			numericUpDownExTop.Anchor = System.Windows.Forms.AnchorStyles.Left;
			numericUpDownExTop.DecimalPlaces = 1;
			numericUpDownExTop.Location = new System.Drawing.Point(96, 29);
			numericUpDownExTop.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			numericUpDownExTop.Name = "numericUpDownExTop";
			numericUpDownExTop.Size = new System.Drawing.Size(59, 21);
			numericUpDownExTop.TabIndex = 2;
			
			labelCustom15.Anchor = System.Windows.Forms.AnchorStyles.Right;
			labelCustom15.AutoSize = true;
			labelCustom15.Location = new System.Drawing.Point(71, 110);
			labelCustom15.Name = "labelCustom15";
			labelCustom15.Size = new System.Drawing.Size(19, 13);
			labelCustom15.TabIndex = 1;
			labelCustom15.Text = "";
			
			labelCustom14.Anchor = System.Windows.Forms.AnchorStyles.Right;
			labelCustom14.AutoSize = true;
			labelCustom14.Location = new System.Drawing.Point(71, 84);
			labelCustom14.Name = "labelCustom14";
			labelCustom14.Size = new System.Drawing.Size(19, 13);
			labelCustom14.TabIndex = 1;
			labelCustom14.Text = "";
			
			labelCustom13.Anchor = System.Windows.Forms.AnchorStyles.Right;
			labelCustom13.AutoSize = true;
			labelCustom13.IgnoreLanguage = true;
			labelCustom13.Location = new System.Drawing.Point(77, 58);
			labelCustom13.Name = "labelCustom13";
			labelCustom13.Size = new System.Drawing.Size(13, 13);
			labelCustom13.TabIndex = 1;
			labelCustom13.Text = "Y";
			
			labelCustom20.Anchor = System.Windows.Forms.AnchorStyles.Right;
			labelCustom20.AutoSize = true;
			labelCustom20.IgnoreLanguage = true;
			labelCustom20.Location = new System.Drawing.Point(77, 32);
			labelCustom20.Name = "labelCustom20";
			labelCustom20.Size = new System.Drawing.Size(13, 13);
			labelCustom20.TabIndex = 1;
			labelCustom20.Text = "X";
			
			labelCustom17.Anchor = System.Windows.Forms.AnchorStyles.Left;
			labelCustom17.AutoSize = true;
			labelCustom17.IsUnitLabel = true;
			labelCustom17.Location = new System.Drawing.Point(161, 110);
			labelCustom17.Name = "labelCustom17";
			labelCustom17.Size = new System.Drawing.Size(31, 13);
			labelCustom17.TabIndex = 1;
			labelCustom17.Text = "cm";
			
			labelCustom18.Anchor = System.Windows.Forms.AnchorStyles.Right;
			labelCustom18.AutoSize = true;
			labelCustom18.Location = new System.Drawing.Point(35, 6);
			labelCustom18.Name = "labelCustom18";
			labelCustom18.Size = new System.Drawing.Size(55, 13);
			labelCustom18.TabIndex = 1;
			labelCustom18.Text = "";
			
			comboBoxExAdjust.Anchor = System.Windows.Forms.AnchorStyles.Left;
			tableLayoutPanel1.SetColumnSpan(comboBoxExAdjust, 2);
			comboBoxExAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxExAdjust.FormattingEnabled = true;
			comboBoxExAdjust.Items.AddRange(new object[] {
            "",
            ""});
			comboBoxExAdjust.Location = new System.Drawing.Point(96, 3);
			comboBoxExAdjust.Name = "comboBoxExAdjust";
			comboBoxExAdjust.Size = new System.Drawing.Size(111, 21);
			comboBoxExAdjust.TabIndex = 0;
			comboBoxExAdjust.SelectedIndexChanged += new System.EventHandler(comboBoxExAdjust_SelectedIndexChanged);
			
			pictureBox1.Image = global::VelveTo.Properties.Resources.image_none;
			pictureBox1.Location = new System.Drawing.Point(213, 81);
			pictureBox1.Name = "pictureBox1";
			tableLayoutPanel1.SetRowSpan(pictureBox1, 3);
			pictureBox1.Size = new System.Drawing.Size(104, 104);
			pictureBox1.TabIndex = 22;
			pictureBox1.TabStop = false;
			
			checkBoxExLockWH.Anchor = System.Windows.Forms.AnchorStyles.Left;
			checkBoxExLockWH.AutoSize = true;
			checkBoxExLockWH.Location = new System.Drawing.Point(213, 4);
			checkBoxExLockWH.Name = "checkBoxExLockWH";
			checkBoxExLockWH.Size = new System.Drawing.Size(86, 17);
			checkBoxExLockWH.TabIndex = 1;
			checkBoxExLockWH.Text = "";
			checkBoxExLockWH.UseVisualStyleBackColor = true;
			
			labelCustom19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			labelCustom19.AutoSize = true;
			labelCustom19.Location = new System.Drawing.Point(35, 133);
			labelCustom19.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			labelCustom19.Name = "labelCustom19";
			labelCustom19.Size = new System.Drawing.Size(55, 13);
			labelCustom19.TabIndex = 1;
			labelCustom19.Text = "";
			
			numericUpDownExHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
			numericUpDownExHeight.DecimalPlaces = 1;
			numericUpDownExHeight.Location = new System.Drawing.Point(96, 107);
			numericUpDownExHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			numericUpDownExHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			numericUpDownExHeight.Name = "numericUpDownExHeight";
			numericUpDownExHeight.Size = new System.Drawing.Size(59, 21);
			numericUpDownExHeight.TabIndex = 6;
			numericUpDownExHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			numericUpDownExHeight.ValueChanged += new System.EventHandler(numericUpDownExHeight_ValueChanged);
			
			groupBox2.BackColor = System.Drawing.Color.Transparent;
			groupBox2.Controls.Add(tableLayoutPanel2);
			groupBox2.Location = new System.Drawing.Point(6, 233);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(377, 169);
			groupBox2.StartPosition = (int)VelveTo.Controls.GroupBox.StartPositions.TopLeft;
			groupBox2.TabIndex = 3;
			groupBox2.Text = "";
			
			tableLayoutPanel2.ColumnCount = 3;
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 148F));
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
			tableLayoutPanel2.Controls.Add(numericUpDownRotateAngle, 1, 0);
			tableLayoutPanel2.Controls.Add(labelCustom21, 0, 0);
			tableLayoutPanel2.Controls.Add(labelCustom23, 0, 4);
			tableLayoutPanel2.Controls.Add(comboBoxExEXOperation, 1, 4);
			tableLayoutPanel2.Controls.Add(labelCustom22, 0, 3);
			tableLayoutPanel2.Controls.Add(comboBoxExChoiceColumn, 1, 3);
			tableLayoutPanel2.Controls.Add(comboBoxExFrom, 1, 2);
			tableLayoutPanel2.Controls.Add(labelCustom24, 0, 2);
			tableLayoutPanel2.Controls.Add(buttonExSelectFile, 2, 2);
			tableLayoutPanel2.Controls.Add(labelCustom25, 0, 1);
			tableLayoutPanel2.Controls.Add(textBox2, 1, 1);
			tableLayoutPanel2.Location = new System.Drawing.Point(5, 30);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 5;
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel2.Size = new System.Drawing.Size(353, 129);
			tableLayoutPanel2.TabIndex = 0;
			
			numericUpDownRotateAngle.Anchor = System.Windows.Forms.AnchorStyles.Left;
			numericUpDownRotateAngle.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
			numericUpDownRotateAngle.Location = new System.Drawing.Point(96, 3);
			numericUpDownRotateAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
			numericUpDownRotateAngle.Name = "numericUpDownRotateAngle";
			numericUpDownRotateAngle.Size = new System.Drawing.Size(64, 21);
			numericUpDownRotateAngle.TabIndex = 0;
			
			labelCustom21.Anchor = System.Windows.Forms.AnchorStyles.Right;
			labelCustom21.AutoSize = true;
			labelCustom21.Location = new System.Drawing.Point(35, 6);
			labelCustom21.Name = "labelCustom21";
			labelCustom21.Size = new System.Drawing.Size(55, 13);
			labelCustom21.TabIndex = 1;
			labelCustom21.Text = "";
			
			labelCustom23.Anchor = System.Windows.Forms.AnchorStyles.Right;
			labelCustom23.AutoSize = true;
			labelCustom23.Location = new System.Drawing.Point(23, 110);
			labelCustom23.Name = "labelCustom23";
			labelCustom23.Size = new System.Drawing.Size(67, 13);
			labelCustom23.TabIndex = 1;
			labelCustom23.Text = "";
			
			comboBoxExEXOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxExEXOperation.FormattingEnabled = true;
			comboBoxExEXOperation.Items.AddRange(new object[] {
            "",
            "",
            ""});
			comboBoxExEXOperation.Location = new System.Drawing.Point(96, 107);
			comboBoxExEXOperation.Name = "comboBoxExEXOperation";
			comboBoxExEXOperation.Size = new System.Drawing.Size(142, 21);
			comboBoxExEXOperation.TabIndex = 4;
			
			labelCustom22.Anchor = System.Windows.Forms.AnchorStyles.Right;
			labelCustom22.AutoSize = true;
			labelCustom22.Location = new System.Drawing.Point(47, 84);
			labelCustom22.Name = "labelCustom22";
			labelCustom22.Size = new System.Drawing.Size(43, 13);
			labelCustom22.TabIndex = 1;
			labelCustom22.Text = "";
			
			comboBoxExChoiceColumn.Anchor = System.Windows.Forms.AnchorStyles.Left;
			comboBoxExChoiceColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxExChoiceColumn.FormattingEnabled = true;
			comboBoxExChoiceColumn.Location = new System.Drawing.Point(96, 81);
			comboBoxExChoiceColumn.Name = "comboBoxExChoiceColumn";
			comboBoxExChoiceColumn.Size = new System.Drawing.Size(142, 21);
			comboBoxExChoiceColumn.TabIndex = 3;
			
			comboBoxExFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
			comboBoxExFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxExFrom.FormattingEnabled = true;
			comboBoxExFrom.Items.AddRange(new object[] {
            "",
            "",
            ""});
			comboBoxExFrom.Location = new System.Drawing.Point(96, 55);
			comboBoxExFrom.Name = "comboBoxExFrom";
			comboBoxExFrom.Size = new System.Drawing.Size(142, 21);
			comboBoxExFrom.TabIndex = 1;
			comboBoxExFrom.SelectedIndexChanged += new System.EventHandler(comboBoxExFrom_SelectedIndexChanged);
			
			labelCustom24.Anchor = System.Windows.Forms.AnchorStyles.Right;
			labelCustom24.AutoSize = true;
			labelCustom24.Location = new System.Drawing.Point(35, 58);
			labelCustom24.Name = "labelCustom24";
			labelCustom24.Size = new System.Drawing.Size(55, 13);
			labelCustom24.TabIndex = 1;
			labelCustom24.Text = "";
			
			buttonExSelectFile.BackColor = System.Drawing.Color.Transparent;
			buttonExSelectFile.BackImage = ((System.Drawing.Image)(fileResources.GetObject("buttonExSelectFile.BackImage")));
			buttonExSelectFile.CornerRadius = 0;
			buttonExSelectFile.Location = new System.Drawing.Point(244, 52);
			buttonExSelectFile.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			buttonExSelectFile.Name = "buttonExSelectFile";
			buttonExSelectFile.Size = new System.Drawing.Size(80, 26);
			buttonExSelectFile.TabIndex = 2;
			buttonExSelectFile.Text = "";
			buttonExSelectFile.UseVisualStyleBackColor = true;
			buttonExSelectFile.Click += new System.EventHandler(buttonExSelectFile_Click);
			
			labelCustom25.Anchor = System.Windows.Forms.AnchorStyles.Right;
			labelCustom25.AutoSize = true;
			labelCustom25.Location = new System.Drawing.Point(35, 32);
			labelCustom25.Name = "labelCustom25";
			labelCustom25.Size = new System.Drawing.Size(55, 13);
			labelCustom25.TabIndex = 1;
			labelCustom25.Text = "";
			
			textBox2.Location = new System.Drawing.Point(96, 29);
			textBox2.Name = "textBox2";
			textBox2.Size = new System.Drawing.Size(142, 21);
			textBox2.TabIndex = 5;
			
			buttonExCancel.BackColor = System.Drawing.Color.Transparent;
			buttonExCancel.BackImage = ((System.Drawing.Image)(fileResources.GetObject("buttonExCancel.BackImage")));
			buttonExCancel.CornerRadius = 0;
			buttonExCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonExCancel.Location = new System.Drawing.Point(317, 408);
			buttonExCancel.Name = "buttonExCancel";
			buttonExCancel.Size = new System.Drawing.Size(66, 37);
			buttonExCancel.TabIndex = 1;
			buttonExCancel.Text = "";
			buttonExCancel.UseVisualStyleBackColor = true;
			
			buttonExOK.BackColor = System.Drawing.Color.Transparent;
			buttonExOK.BackImage = ((System.Drawing.Image)(fileResources.GetObject("buttonExOK.BackImage")));
			buttonExOK.CornerRadius = 0;
			buttonExOK.Location = new System.Drawing.Point(246, 408);
			buttonExOK.Name = "buttonExOK";
			buttonExOK.Size = new System.Drawing.Size(66, 37);
			buttonExOK.TabIndex = 0;
			buttonExOK.Text = "";
			buttonExOK.UseVisualStyleBackColor = true;
			buttonExOK.Click += new System.EventHandler(buttonExOK_Click);
			
			groupBox3.BackColor = System.Drawing.Color.Transparent;
			groupBox3.Location = new System.Drawing.Point(0, 0);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(200, 100);
			groupBox3.StartPosition = (int)VelveTo.Controls.GroupBox.StartPositions.TopLeft;
			groupBox3.TabIndex = 0;
			
			tableLayoutPanel3.ColumnCount = 3;
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 148F));
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
			tableLayoutPanel3.Controls.Add(unusedAngleUpDown, 1, 0);
			tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			tableLayoutPanel3.RowCount = 1;
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel3.Size = new System.Drawing.Size(200, 100);
			tableLayoutPanel3.TabIndex = 0;
			
			unusedAngleUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
			unusedAngleUpDown.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			unusedAngleUpDown.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
			unusedAngleUpDown.Location = new System.Drawing.Point(96, 39);
			unusedAngleUpDown.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
			unusedAngleUpDown.Name = "numericUpDownRotateAngle";
			unusedAngleUpDown.Size = new System.Drawing.Size(64, 21);
			unusedAngleUpDown.TabIndex = 0;
			
			unusedAngleLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			unusedAngleLabel.AutoSize = true;
			unusedAngleLabel.Location = new System.Drawing.Point(35, 6);
			unusedAngleLabel.Name = "labelCustom21";
			unusedAngleLabel.Size = new System.Drawing.Size(55, 13);
			unusedAngleLabel.TabIndex = 1;
			unusedAngleLabel.Text = "";
			
			AcceptButton = buttonExOK;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = buttonExCancel;
			ClientSize = new System.Drawing.Size(389, 451);
			Controls.Add(buttonExCancel);
			Controls.Add(buttonExOK);
			Controls.Add(groupBox2);
			Controls.Add(groupBox1);
			Name = "RectEditorImageForm";
			Text = "";
			Load += new System.EventHandler(ImageSettingsForm_Load);
			groupBox1.ResumeLayout(false);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(numericUpDownExWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDownExLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDownExTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDownExHeight)).EndInit();
			groupBox2.ResumeLayout(false);
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(numericUpDownRotateAngle)).EndInit();
			tableLayoutPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(unusedAngleUpDown)).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
