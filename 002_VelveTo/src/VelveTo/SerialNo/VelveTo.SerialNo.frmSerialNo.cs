/*
 * Edits a dictionary of serial number settings keyed by name, using a list grid and an edit panel.
 * Entries placed in SerialNos before Load are listed, and ShowDGV rebuilds a DataTable from the
 * dictionary and rebinds the grid after every change. Modify copies the selected entry into the
 * edit fields and sets isAdd and ObjValue, which btn_confirm_Click reads to decide between adding
 * a new entry and replacing the edited one. Confirming and deleting both fire the
 * OnSerialNoConfigChanged broker topic once the dictionary is updated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Code128Support;
using Dialogs;
using TextBoxControls;
using UiText = LabelPrinting5.StringTables.UiText;
using MessageText = LabelPrinting5.StringTables.MessageText;

namespace VelveTo.SerialNo
{
	public class frmSerialNo : BaseChildForm
	{
		private System.ComponentModel.IContainer components;
		private VelveTo.Controls.GroupBox grpEdit;
		private TableLayoutPanel tlpEdit;
		private VelveTo.Controls.CustomLabel lbl_name;
		private VelveTo.Controls.CustomLabel lbl_prefix;
		private VelveTo.Controls.CustomLabel lbl_postfix;
		private VelveTo.Controls.CustomLabel lbl_numeric_length;
		private VelveTo.Controls.CustomLabel lbl_padchar;
		private VelveTo.Controls.CustomLabel lbl_step;
		private VelveTo.Controls.CustomLabel lbl_end;
		private VelveTo.Controls.CustomLabel lbl_start;
		private PlainTextBox txt_name;
		private PlainTextBox txt_prefixstr;
		private PlainTextBox txt_postfixstr;
		private PlainTextBox txt_padchar;
		private VelveTo.Controls.NumbericTextBox txt_start;
		private VelveTo.Controls.NumbericTextBox txt_end;
		private VelveTo.Controls.NumbericTextBox txt_step;
		private NumericUpDown nud_numeric_length;
		private ComboBox cmb_numeric_type;
		private VelveTo.Controls.CustomLabel lbl_numeric_type;
		private VelveTo.Controls.CustomLabel lbl_direction;
		private FlowLayoutPanel flp_direction;
		private RadioButton rb_down;
		private RadioButton rb_up;
		private VelveTo.Controls.CustomLabel lbl_customer_serial;
		private PlainTextBox txt_customer_serial;
		private VelveTo.Controls.GroupBox grpList;
		private VelveTo.Controls.GlassButton btn_confirm;
		private VelveTo.Controls.GlassButton txt_remove;
		private VelveTo.Controls.GlassButton btn_Close;
		private VelveTo.Controls.CustomLabel lblControlCode;
		private VelveTo.Controls.SmartGrid dgvListView;
		private ContextMenuStrip cmsList;
		private ToolStripMenuItem tsmDel;
		private ToolStripSeparator tsmSeparator;
		private ToolStripMenuItem tsmModi;
		private DataGridViewTextBoxColumn col_key;
		private DataGridViewTextBoxColumn col_type;
		private DataGridViewTextBoxColumn col_prefix;
		private DataGridViewTextBoxColumn col_postfix;
		private DataGridViewTextBoxColumn col_start;
		private DataGridViewTextBoxColumn col_end;
		private DataGridViewTextBoxColumn col_step;
		private DataGridViewTextBoxColumn col_now;
		private VelveTo.Controls.CustomLabel lblListTip;

		/// <summary>
		/// The array index serves as the combo box index and as the int value of NumericType in
		/// ShowDGV and btn_confirm_Click, so the text has to list the types in enum order.
		/// </summary>
		private string[] NumericTypes = UiText.Numeric_Type.Split('|');
		/// <summary>
		/// True makes confirming create a new entry, and false makes it replace the entry keyed by
		/// ObjValue.
		/// </summary>
		bool isAdd = true;
		/// <summary>
		/// Dictionary key of the entry loaded by Modify. It keeps the old key while the name box
		/// changes, so a rename can remove that key.
		/// </summary>
		string ObjValue = string.Empty;
		public Dictionary<string, SerialNoEntity> SerialNos = new Dictionary<string, SerialNoEntity>();
		/// <summary>
		/// Reused across refreshes, so ShowDGV clears its rows but adds its columns only once.
		/// </summary>
		DataTable dt_Source = new DataTable();

		public frmSerialNo()
		{
			InitializeComponent();
		}

		void Txt_customer_serial_TextChanged(object sender, EventArgs e)
		{ }

		/// <summary>
		/// Setting SelectedIndex to 0 raises SelectedIndexChanged, which fills the character box
		/// with the digit set and locks it. Headers are translated from each column's Name.
		/// </summary>
		private void frmSerialNo_Load(object sender, EventArgs e)
		{
			this.cmb_numeric_type.Items.Clear();
			this.cmb_numeric_type.Items.AddRange(NumericTypes);
			this.cmb_numeric_type.SelectedIndex = 0;

			for (int i = 0; i < dgvListView.ColumnCount; i++)
			{
				dgvListView.Columns[i].HeaderText = UiText.Translate(dgvListView.Columns[i].Name);
			}

			if (SerialNos.Count > 0)
			{
				this.ShowDGV();
			}
		}

		/// <summary>
		/// The table's column names equal the grid columns' DataPropertyName, so binding matches
		/// them by name even though the type column is seventh here and second in the grid. Rows
		/// follow the dictionary's enumeration order.
		/// </summary>
		private void ShowDGV()
		{
			dt_Source.Clear();
			if (dt_Source.Columns.Count < 1)
			{
				dt_Source.Columns.Add("col_key");
				dt_Source.Columns.Add("col_prefix");
				dt_Source.Columns.Add("col_postfix");
				dt_Source.Columns.Add("col_start");
				dt_Source.Columns.Add("col_end");
				dt_Source.Columns.Add("col_step");
				dt_Source.Columns.Add("col_type");
				dt_Source.Columns.Add("col_now");
			}
			foreach (SerialNoEntity serialno in SerialNos.Values)
			{
				DataRow dr = dt_Source.NewRow();
				dr[0] = serialno.Name;
				dr[1] = serialno.StartText;
				dr[2] = serialno.EndText;
				dr[3] = serialno.StartValue;
				dr[4] = serialno.EndValue;
				dr[5] = serialno.StepValue;
				dr[6] = NumericTypes[(int)serialno.SerialNoType];
				dr[7] = serialno.NowValue;
				dt_Source.Rows.Add(dr);
			}

			dgvListView.DataSource = dt_Source;

			if (dgvListView.SelectedRows.Count > 0)
			{
				// Cells[0] is the name column, which equals the dictionary key, so the lookup
				// finds the selected entry and the label shows BuildSerialNo's result for it.
				this.lblControlCode.Text = LicenseHelper.BuildSerialNo(SerialNos[dgvListView.SelectedRows[0].Cells[0].Value.ToString()], false, 0);
			}
		}

		/// <summary>
		/// Edit mode and the Update caption are set even when no row is selected. The name box is
		/// locked, so the key stays ObjValue unless Rename unlocks it.
		/// </summary>
		private void modeMenuItem_Click(object sender, EventArgs e)
		{
			isAdd = false;
			btn_confirm.Text = UiText.Update_Text;

			if (dgvListView.SelectedRows.Count < 1)
			{
				return;
			}

			txt_name.Enabled = false;
			txt_remove.Enabled = true;

			ObjValue = dgvListView.SelectedRows[0].Cells[0].Value.ToString();
			txt_name.Text = ObjValue;

			SerialNoEntity seria = SerialNos[ObjValue];
			if (seria != null)
			{
				txt_prefixstr.Text = seria.StartText;
				txt_postfixstr.Text = seria.EndText;
				txt_start.Text = seria.StartValue.ToString();
				txt_end.Text = seria.EndValue.ToString();
				rb_up.Checked = seria.IsUp;
				rb_down.Checked = !seria.IsUp;
				// Changing the type runs cmb_numeric_type_SelectedIndexChanged, which rewrites the
				// character box, so CustomString must be copied after it. For index 4 that handler
				// empties the box first.
				cmb_numeric_type.SelectedIndex = (int)seria.SerialNoType;
				if (seria.SerialNoType == NumericType.Customer)
				{
					txt_customer_serial.Text = seria.CustomString;
				}
				// The value must fall within the up-down control's range. The designer sets none,
				// so the defaults of 0 to 100 apply.
				nud_numeric_length.Value = (decimal)seria.NumericLength;
				txt_step.Text = seria.StepValue.ToString();
				txt_padchar.Text = seria.PadChar.ToString();
			}
		}

		private void btn_remove_Click(object sender, EventArgs e)
		{
			// The confirmation comes before the selection check, so with no row selected the user
			// is asked and nothing is removed.
			if (MessageDialog.ShowMessage(MessageText.Delete_SelectedItem, MessageType.Ask) == DialogResult.OK)
			{
				if (dgvListView.SelectedRows.Count < 1)
				{
					return;
				}
				string key = dgvListView.SelectedRows[0].Cells[0].Value.ToString();
				SerialNos.Remove(key);
				ShowDGV();

				VelveTo.Common.EventBroker.EventTopic.EventTopicInstance.Fire("OnSerialNoConfigChanged");
			}
		}

		private void btn_confirm_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txt_name.Text))
			{
				MessageDialog.ShowInfo(string.Format(MessageText.Not_Empty, lbl_name.Text));
				return;
			}

			// This covers edit mode whose key has left the dictionary, such as an entry deleted
			// after Modify. That case falls back to adding.
			if (!isAdd && !SerialNos.ContainsKey(ObjValue))
			{
				isAdd = true;
				btn_confirm.Text = UiText.Add_Text;
				txt_name.Enabled = true;
			}
			// The duplicate check applies when adding or renaming. Edits reuse ObjValue and may keep
			// their own name.
			if ((isAdd || txt_name.Text.Trim() != ObjValue) && SerialNos.ContainsKey(txt_name.Text.Trim()))
			{
				MessageDialog.ShowInfo(MessageText.SerialNo_Name_Exist);
				return;
			}
			// Start and end must be strictly ordered. Up with start 1 and end 9999 passes, while
			// start 10 and end 10 fails in either direction.
			if (rb_up.Checked && txt_start.Value >= txt_end.Value)
			{
				MessageDialog.ShowInfo(MessageText.Start_End_Value);
				return;
			}

			if (rb_down.Checked && txt_start.Value <= txt_end.Value)
			{
				MessageDialog.ShowInfo(MessageText.End_Start_Value);
				return;
			}

			// Index 4 is the type whose characters the user types, so at least one character is
			// required.
			if (cmb_numeric_type.SelectedIndex == 4 && txt_customer_serial.Text.Length == 0)
			{
				MessageDialog.ShowInfo(MessageText.SerialNo_Customer_Serial);
				return;
			}
			SerialNoEntity entity;
			// An edit changes the existing entity object in place rather than creating a new one.
			if (!isAdd)
			{
				btn_confirm.Text = UiText.Add_Text;
				entity = SerialNos[ObjValue];

				txt_name.Enabled = true;
			}
			else
			{
				entity = new SerialNoEntity();
			}

			// A step below 1 is written back to the box as 1 before it is copied.
			if (txt_step.Value < 1)
			{
				txt_step.Value = 1;
			}

			entity.Name = txt_name.Text.Trim();
			entity.StartValue = (int)txt_start.Value;
			entity.EndValue = (int)txt_end.Value;

			entity.StartText = txt_prefixstr.Text;
			entity.EndText = txt_postfixstr.Text;

			entity.NumericLength = (int)nud_numeric_length.Value;
			entity.StepValue = (int)txt_step.Value;

			// Only the first character is kept, and an empty box gives a space.
			entity.PadChar = txt_padchar.Text.Length > 0 ? txt_padchar.Text[0] : ' ';
			// The current value restarts at the start value on every confirm, edits included.
			entity.NowValue = (int)txt_start.Value;

			entity.IsUp = rb_up.Checked;
			entity.SerialNoType = (NumericType)cmb_numeric_type.SelectedIndex;
			entity.CustomString = txt_customer_serial.Text;

			// Add cannot meet a duplicate because the earlier check rejects existing names. An
			// edit removes the old key and then stores the entity under the new name. Renaming
			// "Serial1" to "Lot" leaves only "Lot", and an unchanged name is removed and stored
			// again.
			if (isAdd)
			{
				SerialNos.Add(txt_name.Text.Trim(), entity);
			}
			else
			{
				isAdd = true;
				SerialNos.Remove(ObjValue);
				SerialNos[entity.Name] = entity;
			}

			txt_name.Text = string.Empty;
			this.ShowDGV();
			this.txt_remove.Enabled = false;

			VelveTo.Common.EventBroker.EventTopic.EventTopicInstance.Fire("OnSerialNoConfigChanged");
		}

		/// <summary>
		/// Indexes 0 to 3 load a fixed, locked set of 10 digits, 16 hex digits, 36 digits and
		/// letters, or 26 letters. Index 4 unlocks an empty box, and any other index leaves the box
		/// as it is.
		/// </summary>
		private void cmb_numeric_type_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (cmb_numeric_type.SelectedIndex)
			{
				case 0:
					txt_customer_serial.Text = "0123456789";
					txt_customer_serial.Enabled = false;
					break;

				case 1:
					txt_customer_serial.Text = "0123456789ABCDEF";
					txt_customer_serial.Enabled = false;
					break;

				case 2:
					txt_customer_serial.Text = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
					txt_customer_serial.Enabled = false;
					break;

				case 3:
					txt_customer_serial.Text = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
					txt_customer_serial.Enabled = false;
					break;

				case 4:
					txt_customer_serial.Enabled = true;
					txt_customer_serial.Text = "";
					break;
			}
		}

		/// <summary>
		/// A right-click enables the Modify and Delete items only when a row is selected. Any
		/// button refreshes the label for the selected row.
		/// </summary>
		private void lvwKeys_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (dgvListView.SelectedRows.Count < 1)
				{
					tsmDel.Enabled = false;
					tsmModi.Enabled = false;
				}
				else
				{
					tsmModi.Enabled = true;
					tsmDel.Enabled = true;
				}
			}
			if (dgvListView.SelectedRows.Count > 0)
			{
				this.lblControlCode.Text = LicenseHelper.BuildSerialNo(SerialNos[dgvListView.SelectedRows[0].Cells[0].Value.ToString()], false, 0);
			}
		}

		private void btn_Close_Click(object sender, EventArgs e)
		{
			// On a form shown with ShowDialog, setting DialogResult closes it.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// This runs from the Rename button's Click, not from the name box. It keeps edit mode and
		/// unlocks the name so the entry loaded by Modify can be saved under a new key.
		/// </summary>
		private void txt_name_TextChanged(object sender, EventArgs e)
		{
			isAdd = false;
			this.txt_name.Enabled = true;
		}

		private void txt_prefix_TextChanged(object sender, EventArgs e)
		{
		}

		private void txt_prefixstr_TextChanged(object sender, EventArgs e)
		{
			if (txt_prefixstr.Text.Length < 1)
			{
				txt_prefixstr.Text = "Q";
			}
		}

		/// <summary>
		/// An empty step box is reset to "1". That assignment raises TextChanged again, but the
		/// text is no longer empty, so it stops there.
		/// </summary>
		private void txt_step_textchanged(object sender, EventArgs e)
		{
			if (txt_step.Text.Length < 1 || txt_step.Text.Equals(""))
			{
				txt_step.Text = "1";
			}
		}

		private void txt_numchk(object sender, KeyPressEventArgs e)
		{
		}

		private void txt_numchk2(object sender, KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// components owns the context menu, so disposing the container releases it along with the
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout, this wires the Modify and Delete menu items, the grid's MouseDown, the
		/// Rename button, the step box and the type combo to their handlers. It also sets the
		/// defaults: name Serial1, end 9999, step 1, length 4, pad Q and direction Up.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSerialNo));
			DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
			this.grpEdit = new VelveTo.Controls.GroupBox();
			this.lblControlCode = new VelveTo.Controls.CustomLabel();
			this.btn_Close = new VelveTo.Controls.GlassButton();
			this.tlpEdit = new TableLayoutPanel();
			this.lbl_name = new VelveTo.Controls.CustomLabel();
			this.lbl_prefix = new VelveTo.Controls.CustomLabel();
			this.lbl_postfix = new VelveTo.Controls.CustomLabel();
			this.lbl_numeric_length = new VelveTo.Controls.CustomLabel();
			this.lbl_padchar = new VelveTo.Controls.CustomLabel();
			this.lbl_step = new VelveTo.Controls.CustomLabel();
			this.lbl_end = new VelveTo.Controls.CustomLabel();
			this.lbl_start = new VelveTo.Controls.CustomLabel();
			this.txt_prefixstr = new PlainTextBox();
			this.txt_postfixstr = new PlainTextBox();
			this.txt_padchar = new PlainTextBox();
			this.txt_start = new VelveTo.Controls.NumbericTextBox();
			this.txt_end = new VelveTo.Controls.NumbericTextBox();
			this.txt_step = new VelveTo.Controls.NumbericTextBox();
			this.nud_numeric_length = new NumericUpDown();
			this.txt_name = new PlainTextBox();
			this.lbl_direction = new VelveTo.Controls.CustomLabel();
			this.flp_direction = new FlowLayoutPanel();
			this.rb_up = new RadioButton();
			this.rb_down = new RadioButton();
			this.lbl_numeric_type = new VelveTo.Controls.CustomLabel();
			this.cmb_numeric_type = new ComboBox();
			this.lbl_customer_serial = new VelveTo.Controls.CustomLabel();
			this.txt_customer_serial = new PlainTextBox();
			this.txt_remove = new VelveTo.Controls.GlassButton();
			this.btn_confirm = new VelveTo.Controls.GlassButton();
			this.grpList = new VelveTo.Controls.GroupBox();
			this.lblListTip = new VelveTo.Controls.CustomLabel();
			this.dgvListView = new VelveTo.Controls.SmartGrid();
			this.col_key = new DataGridViewTextBoxColumn();
			this.col_type = new DataGridViewTextBoxColumn();
			this.col_prefix = new DataGridViewTextBoxColumn();
			this.col_postfix = new DataGridViewTextBoxColumn();
			this.col_start = new DataGridViewTextBoxColumn();
			this.col_end = new DataGridViewTextBoxColumn();
			this.col_step = new DataGridViewTextBoxColumn();
			this.col_now = new DataGridViewTextBoxColumn();
			this.cmsList = new ContextMenuStrip(this.components);
			this.tsmModi = new ToolStripMenuItem();
			this.tsmSeparator = new ToolStripSeparator();
			this.tsmDel = new ToolStripMenuItem();
			this.grpEdit.SuspendLayout();
			this.tlpEdit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nud_numeric_length).BeginInit();
			this.flp_direction.SuspendLayout();
			this.grpList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dgvListView).BeginInit();
			this.cmsList.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpEdit
			// 
			this.grpEdit.BackColor = Color.Transparent;
			this.grpEdit.Controls.Add(this.lblControlCode);
			this.grpEdit.Controls.Add(this.btn_Close);
			this.grpEdit.Controls.Add(this.tlpEdit);
			this.grpEdit.Controls.Add(this.txt_remove);
			this.grpEdit.Controls.Add(this.btn_confirm);
			this.grpEdit.Location = new Point(6, 172);
			this.grpEdit.Name = "grpEdit";
			this.grpEdit.Size = new Size(680, 170);
			this.grpEdit.StartPosition = 5;
			this.grpEdit.TabIndex = 0;
			this.grpEdit.Text = "Serial Number";
			// 
			// lblControlCode
			// 
			this.lblControlCode.Location = new Point(10, 138);
			this.lblControlCode.Name = "lblControlCode";
			this.lblControlCode.Size = new Size(397, 25);
			this.lblControlCode.TabIndex = 0;
			this.lblControlCode.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// btn_Close
			// 
			this.btn_Close.BackColor = Color.Transparent;
			this.btn_Close.BackImage = (Image)resources.GetObject("btn_Close.BackImage");
			this.btn_Close.ButtonMenu = null;
			this.btn_Close.CornerRadius = 0;
			this.btn_Close.Location = new Point(600, 134);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new Size(74, 32);
			this.btn_Close.TabIndex = 0;
			this.btn_Close.Text = "Close";
			this.btn_Close.UseVisualStyleBackColor = true;
			this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
			// 
			// tlpEdit
			// 
			this.tlpEdit.ColumnCount = 6;
			this.tlpEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 89F));
			this.tlpEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 104F));
			this.tlpEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
			this.tlpEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 104F));
			this.tlpEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 79F));
			this.tlpEdit.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 195F));
			this.tlpEdit.Controls.Add(this.lbl_name, 0, 0);
			this.tlpEdit.Controls.Add(this.lbl_prefix, 0, 1);
			this.tlpEdit.Controls.Add(this.lbl_postfix, 0, 2);
			this.tlpEdit.Controls.Add(this.lbl_numeric_length, 0, 3);
			this.tlpEdit.Controls.Add(this.lbl_padchar, 2, 3);
			this.tlpEdit.Controls.Add(this.lbl_step, 2, 2);
			this.tlpEdit.Controls.Add(this.lbl_end, 2, 1);
			this.tlpEdit.Controls.Add(this.lbl_start, 2, 0);
			this.tlpEdit.Controls.Add(this.txt_prefixstr, 1, 1);
			this.tlpEdit.Controls.Add(this.txt_postfixstr, 1, 2);
			this.tlpEdit.Controls.Add(this.txt_padchar, 3, 3);
			this.tlpEdit.Controls.Add(this.txt_start, 3, 0);
			this.tlpEdit.Controls.Add(this.txt_end, 3, 1);
			this.tlpEdit.Controls.Add(this.txt_step, 3, 2);
			this.tlpEdit.Controls.Add(this.nud_numeric_length, 1, 3);
			this.tlpEdit.Controls.Add(this.txt_name, 1, 0);
			this.tlpEdit.Controls.Add(this.lbl_direction, 4, 0);
			this.tlpEdit.Controls.Add(this.flp_direction, 5, 0);
			this.tlpEdit.Controls.Add(this.lbl_numeric_type, 4, 1);
			this.tlpEdit.Controls.Add(this.cmb_numeric_type, 5, 1);
			this.tlpEdit.Controls.Add(this.lbl_customer_serial, 4, 2);
			this.tlpEdit.Controls.Add(this.txt_customer_serial, 5, 2);
			this.tlpEdit.Location = new Point(7, 29);
			this.tlpEdit.Name = "tlpEdit";
			this.tlpEdit.RowCount = 4;
			this.tlpEdit.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			this.tlpEdit.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			this.tlpEdit.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			this.tlpEdit.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			this.tlpEdit.Size = new Size(666, 103);
			this.tlpEdit.TabIndex = 3;
			// 
			// lbl_name
			// 
			this.lbl_name.Anchor = AnchorStyles.Right;
			this.lbl_name.AutoSize = true;
			this.lbl_name.Location = new Point(55, 6);
			this.lbl_name.Name = "lbl_name";
			this.lbl_name.Size = new Size(31, 13);
			this.lbl_name.TabIndex = 0;
			this.lbl_name.Text = "Name";
			// 
			// lbl_prefix
			// 
			this.lbl_prefix.Anchor = AnchorStyles.Right;
			this.lbl_prefix.AutoSize = true;
			this.lbl_prefix.Location = new Point(55, 31);
			this.lbl_prefix.Name = "lbl_prefix";
			this.lbl_prefix.Size = new Size(31, 13);
			this.lbl_prefix.TabIndex = 0;
			this.lbl_prefix.Text = "Prefix";
			// 
			// lbl_postfix
			// 
			this.lbl_postfix.Anchor = AnchorStyles.Right;
			this.lbl_postfix.AutoSize = true;
			this.lbl_postfix.Location = new Point(55, 56);
			this.lbl_postfix.Name = "lbl_postfix";
			this.lbl_postfix.Size = new Size(31, 13);
			this.lbl_postfix.TabIndex = 0;
			this.lbl_postfix.Text = "Suffix";
			// 
			// lbl_numeric_length
			// 
			this.lbl_numeric_length.Anchor = AnchorStyles.Right;
			this.lbl_numeric_length.AutoSize = true;
			this.lbl_numeric_length.Location = new Point(7, 82);
			this.lbl_numeric_length.Name = "lbl_numeric_length";
			this.lbl_numeric_length.Size = new Size(79, 13);
			this.lbl_numeric_length.TabIndex = 0;
			this.lbl_numeric_length.Text = "Number Length";
			// 
			// lbl_padchar
			// 
			this.lbl_padchar.Anchor = AnchorStyles.Right;
			this.lbl_padchar.AutoSize = true;
			this.lbl_padchar.Location = new Point(206, 82);
			this.lbl_padchar.Name = "lbl_padchar";
			this.lbl_padchar.Size = new Size(79, 13);
			this.lbl_padchar.TabIndex = 0;
			this.lbl_padchar.Text = "Pad Character";
			// 
			// lbl_step
			// 
			this.lbl_step.Anchor = AnchorStyles.Right;
			this.lbl_step.AutoSize = true;
			this.lbl_step.Location = new Point(230, 56);
			this.lbl_step.Name = "lbl_step";
			this.lbl_step.Size = new Size(55, 13);
			this.lbl_step.TabIndex = 0;
			this.lbl_step.Text = "Step";
			// 
			// lbl_end
			// 
			this.lbl_end.Anchor = AnchorStyles.Right;
			this.lbl_end.AutoSize = true;
			this.lbl_end.Location = new Point(230, 31);
			this.lbl_end.Name = "lbl_end";
			this.lbl_end.Size = new Size(55, 13);
			this.lbl_end.TabIndex = 0;
			this.lbl_end.Text = "End Value";
			// 
			// lbl_start
			// 
			this.lbl_start.Anchor = AnchorStyles.Right;
			this.lbl_start.AutoSize = true;
			this.lbl_start.Location = new Point(230, 6);
			this.lbl_start.Name = "lbl_start";
			this.lbl_start.Size = new Size(55, 13);
			this.lbl_start.TabIndex = 0;
			this.lbl_start.Text = "Start Value";
			// 
			// txt_prefixstr
			// 
			this.txt_prefixstr.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.txt_prefixstr.Location = new Point(92, 28);
			this.txt_prefixstr.Name = "txt_prefixstr";
			this.txt_prefixstr.Size = new Size(98, 21);
			this.txt_prefixstr.TabIndex = 1;
			// 
			// txt_postfixstr
			// 
			this.txt_postfixstr.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.txt_postfixstr.Location = new Point(92, 53);
			this.txt_postfixstr.Name = "txt_postfixstr";
			this.txt_postfixstr.Size = new Size(98, 21);
			this.txt_postfixstr.TabIndex = 2;
			this.txt_postfixstr.TextChanged += new EventHandler(this.Txt_customer_serial_TextChanged);
			// 
			// txt_padchar
			// 
			this.txt_padchar.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.txt_padchar.Location = new Point(291, 78);
			this.txt_padchar.Name = "txt_padchar";
			this.txt_padchar.Size = new Size(98, 21);
			this.txt_padchar.TabIndex = 7;
			this.txt_padchar.Text = "Q";
			// 
			// txt_start
			// 
			this.txt_start.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.txt_start.CanInputDot = false;
			this.txt_start.ImeMode = ImeMode.Disable;
			this.txt_start.Location = new Point(291, 3);
			this.txt_start.Name = "txt_start";
			this.txt_start.NumericLength = 8;
			this.txt_start.Size = new Size(98, 21);
			this.txt_start.TabIndex = 4;
			this.txt_start.TextChanged += new EventHandler(this.txt_prefix_TextChanged);
			this.txt_start.KeyPress += new KeyPressEventHandler(this.txt_numchk);
			// 
			// txt_end
			// 
			this.txt_end.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.txt_end.CanInputDot = false;
			this.txt_end.ImeMode = ImeMode.Disable;
			this.txt_end.Location = new Point(291, 28);
			this.txt_end.Name = "txt_end";
			this.txt_end.NumericLength = 8;
			this.txt_end.Size = new Size(98, 21);
			this.txt_end.TabIndex = 5;
			this.txt_end.Text = "9999";
			this.txt_end.TextChanged += new EventHandler(this.txt_prefix_TextChanged);
			this.txt_end.KeyPress += new KeyPressEventHandler(this.txt_numchk2);
			// 
			// txt_step
			// 
			this.txt_step.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.txt_step.CanInputDot = false;
			this.txt_step.ImeMode = ImeMode.Disable;
			this.txt_step.Location = new Point(291, 53);
			this.txt_step.Name = "txt_step";
			this.txt_step.NumericLength = 8;
			this.txt_step.Size = new Size(98, 21);
			this.txt_step.TabIndex = 6;
			this.txt_step.Text = "1";
			this.txt_step.TextChanged += new EventHandler(this.txt_step_textchanged);
			// 
			// nud_numeric_length
			// 
			this.nud_numeric_length.Location = new Point(92, 78);
			this.nud_numeric_length.Name = "nud_numeric_length";
			this.nud_numeric_length.Size = new Size(83, 21);
			this.nud_numeric_length.TabIndex = 3;
			this.nud_numeric_length.Value = new decimal(new int[] { 4, 0, 0, 0 });
			// 
			// txt_name
			// 
			this.txt_name.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.txt_name.Location = new Point(92, 3);
			this.txt_name.Name = "txt_name";
			this.txt_name.Size = new Size(98, 21);
			this.txt_name.TabIndex = 0;
			this.txt_name.Text = "Serial1";
			// 
			// lbl_direction
			// 
			this.lbl_direction.Anchor = AnchorStyles.Right;
			this.lbl_direction.AutoSize = true;
			this.lbl_direction.Location = new Point(413, 6);
			this.lbl_direction.Name = "lbl_direction";
			this.lbl_direction.Size = new Size(55, 13);
			this.lbl_direction.TabIndex = 0;
			this.lbl_direction.Text = "Direction";
			// 
			// flp_direction
			// 
			this.flp_direction.Controls.Add(this.rb_up);
			this.flp_direction.Controls.Add(this.rb_down);
			this.flp_direction.Dock = DockStyle.Fill;
			this.flp_direction.Location = new Point(471, 0);
			this.flp_direction.Margin = new Padding(0);
			this.flp_direction.Name = "flp_direction";
			this.flp_direction.Size = new Size(195, 25);
			this.flp_direction.TabIndex = 8;
			// 
			// rb_up
			// 
			this.rb_up.AutoSize = true;
			this.rb_up.Checked = true;
			this.rb_up.Location = new Point(3, 3);
			this.rb_up.Margin = new Padding(3, 3, 0, 3);
			this.rb_up.Name = "rb_up";
			this.rb_up.Size = new Size(49, 17);
			this.rb_up.TabIndex = 1;
			this.rb_up.TabStop = true;
			this.rb_up.Text = "Up";
			this.rb_up.UseVisualStyleBackColor = true;
			// 
			// rb_down
			// 
			this.rb_down.AutoSize = true;
			this.rb_down.Location = new Point(55, 3);
			this.rb_down.Margin = new Padding(3, 3, 0, 3);
			this.rb_down.Name = "rb_down";
			this.rb_down.Size = new Size(49, 17);
			this.rb_down.TabIndex = 1;
			this.rb_down.TabStop = true;
			this.rb_down.Text = "Down";
			this.rb_down.UseVisualStyleBackColor = true;
			// 
			// lbl_numeric_type
			// 
			this.lbl_numeric_type.Anchor = AnchorStyles.Right;
			this.lbl_numeric_type.AutoSize = true;
			this.lbl_numeric_type.Location = new Point(437, 31);
			this.lbl_numeric_type.Name = "lbl_numeric_type";
			this.lbl_numeric_type.Size = new Size(31, 13);
			this.lbl_numeric_type.TabIndex = 0;
			this.lbl_numeric_type.Text = "Type";
			// 
			// cmb_numeric_type
			// 
			this.cmb_numeric_type.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_numeric_type.FormattingEnabled = true;
			this.cmb_numeric_type.Location = new Point(474, 28);
			this.cmb_numeric_type.Name = "cmb_numeric_type";
			this.cmb_numeric_type.Size = new Size(126, 21);
			this.cmb_numeric_type.TabIndex = 9;
			this.cmb_numeric_type.SelectedIndexChanged += new EventHandler(this.cmb_numeric_type_SelectedIndexChanged);
			// 
			// lbl_customer_serial
			// 
			this.lbl_customer_serial.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.lbl_customer_serial.AutoSize = true;
			this.lbl_customer_serial.Location = new Point(437, 55);
			this.lbl_customer_serial.Margin = new Padding(3, 5, 3, 3);
			this.lbl_customer_serial.Name = "lbl_customer_serial";
			this.lbl_customer_serial.Size = new Size(31, 13);
			this.lbl_customer_serial.TabIndex = 0;
			this.lbl_customer_serial.Text = "Chars";
			// 
			// txt_customer_serial
			// 
			this.txt_customer_serial.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txt_customer_serial.Location = new Point(474, 53);
			this.txt_customer_serial.Multiline = true;
			this.txt_customer_serial.Name = "txt_customer_serial";
			this.tlpEdit.SetRowSpan(this.txt_customer_serial, 2);
			this.txt_customer_serial.Size = new Size(189, 46);
			this.txt_customer_serial.TabIndex = 10;
			// 
			// txt_remove
			// 
			this.txt_remove.BackColor = Color.Transparent;
			this.txt_remove.BackImage = (Image)resources.GetObject("txt_remove.BackImage");
			this.txt_remove.ButtonMenu = null;
			this.txt_remove.CornerRadius = 0;
			this.txt_remove.Enabled = false;
			this.txt_remove.Location = new Point(440, 134);
			this.txt_remove.Name = "txt_remove";
			this.txt_remove.Size = new Size(74, 32);
			this.txt_remove.TabIndex = 2;
			this.txt_remove.Text = "Rename";
			this.txt_remove.UseVisualStyleBackColor = true;
			this.txt_remove.Click += new EventHandler(this.txt_name_TextChanged);
			// 
			// btn_confirm
			// 
			this.btn_confirm.BackColor = Color.Transparent;
			this.btn_confirm.BackImage = (Image)resources.GetObject("btn_confirm.BackImage");
			this.btn_confirm.ButtonMenu = null;
			this.btn_confirm.CornerRadius = 0;
			this.btn_confirm.Location = new Point(520, 134);
			this.btn_confirm.Name = "btn_confirm";
			this.btn_confirm.Size = new Size(74, 32);
			this.btn_confirm.TabIndex = 1;
			this.btn_confirm.Text = "Add";
			this.btn_confirm.UseVisualStyleBackColor = true;
			this.btn_confirm.Click += new EventHandler(this.btn_confirm_Click);
			// 
			// grpList
			// 
			this.grpList.BackColor = Color.Transparent;
			this.grpList.Controls.Add(this.lblListTip);
			this.grpList.Controls.Add(this.dgvListView);
			this.grpList.Location = new Point(5, 3);
			this.grpList.Name = "grpList";
			this.grpList.Size = new Size(680, 164);
			this.grpList.StartPosition = 5;
			this.grpList.TabIndex = 1;
			this.grpList.Text = "List";
			// 
			// lblListTip
			// 
			this.lblListTip.AutoSize = true;
			this.lblListTip.Location = new Point(87, 6);
			this.lblListTip.Name = "lblListTip";
			this.lblListTip.Size = new Size(239, 13);
			this.lblListTip.TabIndex = 1;
			this.lblListTip.Text = "Right-click a row to modify or delete it.";
			// 
			// dgvListView
			// 
			alternatingCellStyle.BackColor = Color.FromArgb(238, 247, 255);
			this.dgvListView.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
			this.dgvListView.ColumnHeadersHeight = 28;
			this.dgvListView.Columns.AddRange(new DataGridViewColumn[] {
				this.col_key,
				this.col_type,
				this.col_prefix,
				this.col_postfix,
				this.col_start,
				this.col_end,
				this.col_step,
				this.col_now});
			this.dgvListView.ContextMenuStrip = this.cmsList;
			this.dgvListView.Location = new Point(6, 30);
			this.dgvListView.Name = "dgvListView";
			this.dgvListView.RowHeadersWidth = 28;
			this.dgvListView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			rowsCellStyle.SelectionBackColor = Color.FromArgb(251, 250, 232);
			rowsCellStyle.SelectionForeColor = SystemColors.ControlText;
			this.dgvListView.RowsDefaultCellStyle = rowsCellStyle;
			this.dgvListView.Size = new Size(669, 128);
			this.dgvListView.TabIndex = 0;
			this.dgvListView.MouseDown += new MouseEventHandler(this.lvwKeys_MouseDown);
			// 
			// col_key
			// 
			this.col_key.DataPropertyName = "col_key";
			this.col_key.HeaderText = "Name";
			this.col_key.Name = "col_key";
			this.col_key.ReadOnly = true;
			this.col_key.Width = 90;
			// 
			// col_type
			// 
			this.col_type.DataPropertyName = "col_type";
			this.col_type.HeaderText = "Type";
			this.col_type.Name = "col_type";
			this.col_type.ReadOnly = true;
			this.col_type.Width = 80;
			// 
			// col_prefix
			// 
			this.col_prefix.DataPropertyName = "col_prefix";
			this.col_prefix.HeaderText = "Prefix";
			this.col_prefix.Name = "col_prefix";
			this.col_prefix.ReadOnly = true;
			this.col_prefix.Width = 80;
			// 
			// col_postfix
			// 
			this.col_postfix.DataPropertyName = "col_postfix";
			this.col_postfix.HeaderText = "Suffix";
			this.col_postfix.Name = "col_postfix";
			this.col_postfix.ReadOnly = true;
			this.col_postfix.Width = 80;
			// 
			// col_start
			// 
			this.col_start.DataPropertyName = "col_start";
			this.col_start.HeaderText = "Start";
			this.col_start.Name = "col_start";
			this.col_start.ReadOnly = true;
			this.col_start.Width = 85;
			// 
			// col_end
			// 
			this.col_end.DataPropertyName = "col_end";
			this.col_end.HeaderText = "End";
			this.col_end.Name = "col_end";
			this.col_end.ReadOnly = true;
			this.col_end.Width = 85;
			// 
			// col_step
			// 
			this.col_step.DataPropertyName = "col_step";
			this.col_step.HeaderText = "Step";
			this.col_step.Name = "col_step";
			this.col_step.ReadOnly = true;
			this.col_step.Width = 60;
			// 
			// col_now
			// 
			this.col_now.DataPropertyName = "col_now";
			this.col_now.HeaderText = "Current";
			this.col_now.Name = "col_now";
			this.col_now.ReadOnly = true;
			this.col_now.Width = 70;
			// 
			// cmsList
			// 
			this.cmsList.Items.AddRange(new ToolStripItem[] {
				this.tsmModi,
				this.tsmSeparator,
				this.tsmDel});
			this.cmsList.Name = "cmsList";
			this.cmsList.Size = new Size(137, 54);
			// 
			// tsmModi
			// 
			this.tsmModi.Image = VelveTo.Properties.Resources.update;
			this.tsmModi.Name = "tsmModi";
			this.tsmModi.Size = new Size(136, 22);
			this.tsmModi.Text = "Modify";
			this.tsmModi.Click += new EventHandler(this.modeMenuItem_Click);
			// 
			// tsmSeparator
			// 
			this.tsmSeparator.Name = "tsmSeparator";
			this.tsmSeparator.Size = new Size(133, 6);
			// 
			// tsmDel
			// 
			this.tsmDel.BackColor = SystemColors.Control;
			this.tsmDel.Image = VelveTo.Properties.Resources.delete;
			this.tsmDel.Name = "tsmDel";
			this.tsmDel.Size = new Size(136, 22);
			this.tsmDel.Text = "Delete";
			this.tsmDel.Click += new EventHandler(this.btn_remove_Click);
			// 
			// frmSerialNo
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(691, 346);
			this.Controls.Add(this.grpList);
			this.Controls.Add(this.grpEdit);
			this.Name = "frmSerialNo";
			this.Text = "Serial Number";
			this.Load += new EventHandler(this.frmSerialNo_Load);
			this.grpEdit.ResumeLayout(false);
			this.tlpEdit.ResumeLayout(false);
			this.tlpEdit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nud_numeric_length).EndInit();
			this.flp_direction.ResumeLayout(false);
			this.flp_direction.PerformLayout();
			this.grpList.ResumeLayout(false);
			this.grpList.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.dgvListView).EndInit();
			this.cmsList.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
