/*
 * Edits a print table's position, size, border widths, header height, row count and column list in
 * a dialog, writing changes back only when OK is pressed. The Load handler copies the table's
 * columns into a working list and fills the numeric boxes. The list box and the edit panel are
 * kept in step through the selection-change handler, and the Apply handler writes the panel back
 * into the selected column. Column data sources come either from a combo bound to
 * SystemConfig.ProgramDic or from a free text box when that dictionary is empty. OK first applies
 * the pending column edit, then copies dimensions, rows and the working list onto TableInstance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelveTo;
using VelveTo.Common.EventBroker;
using VelveTo.Controls;
using VelveTo.DrawItems;
using DesignerIO;
using Dialogs;
using Geometry;
using LabelPrinting5;
using PrintTables;
using TextBoxControls;

namespace TableDesigner
{
    /// <summary>
    /// Modal settings dialog for one PrintTable; TableInstance must be assigned before the form is
    /// shown, because the Load handler reads it straight away.
    /// </summary>
    internal class TableSettingsForm : BaseChildForm
    {
        /// <summary>
        /// Designer container for components; it is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Working copy of the table's columns, in display order, so index i here is item i of
        /// columnListBox; it replaces TableInstance.Columns only in OkButton_Click.
        /// </summary>
        public List<TableColEntity> columns = new List<TableColEntity>();

        /// <summary>
        /// Values shown at load time, kept so OK can tell which boxes the user actually changed.
        /// </summary>
        private decimal originalX;
        private decimal originalY;
        private decimal originalWidth;
        private decimal originalHeight;
        private decimal originalBorderWidth;
        private decimal originalInnerBorderWidth;
        private decimal originalHeaderHeight;
        private decimal originalRows;

        public TableSettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The table being edited; nothing is written to it until OkButton_Click runs.
        /// </summary>
        PrintTable tableInstance;
        public PrintTable TableInstance
        {
            get { return tableInstance; }
            set { tableInstance = value; }
        }

        private void TableSettingsForm_Load(object sender, EventArgs e)
        {
            // Each column is cloned, so edits in this dialog do not reach the table if the user
            // cancels.
            if (TableInstance.Columns.Count > 0)
            {
                TableInstance.Columns.ForEach(delegate(TableColEntity entity)
                {
                    columns.Add(entity.Clone());
                });
            }
            // Both align combos get the first three parts of the same text; ApplyButton_Click and
            // the selection handler cast the combo index straight to and from TextAlign, so this
            // order must match the enum's first three values.
            string[] aligns = StringTables.UiText.BarcodeTextAlign.Split('|');
            comboCaptionAlign.Items.AddRange(new string[] { aligns[0], aligns[1], aligns[2] });
            comboCellAlign.Items.AddRange(new string[] { aligns[0], aligns[1], aligns[2] });
            comboCaptionAlign.SelectedIndex = 2;
            comboCellAlign.SelectedIndex = 2;

            InitProgramComb();
            LoadTreeView();

            // NumericUpDown.Value throws if a value falls outside the box's Minimum and Maximum
            // (for example numWidth allows up to 1000), so stored sizes must normalize into those
            // ranges.
            originalX = numXCoordinate.Value = (decimal)UnitConverter.Normalize(TableInstance.X);
            originalY = numYCoordinate.Value = (decimal)UnitConverter.Normalize(TableInstance.Y);
            originalWidth = numWidth.Value = (decimal)UnitConverter.Normalize(TableInstance.Width);
            originalHeight = numHeight.Value = (decimal)UnitConverter.Normalize(TableInstance.Height);
            originalBorderWidth = numBorderWidth.Value = (decimal)UnitConverter.Normalize(TableInstance.LineWidth);
            originalInnerBorderWidth = numInnerBorderWidth.Value = (decimal)UnitConverter.Normalize(TableInstance.InnerBorderWidth);
            originalHeaderHeight = numHeaderHeight.Value = (decimal)UnitConverter.Normalize(TableInstance.HeaderHeight);
            // Rows is shown as a count and gets no unit conversion.
            originalRows = numRows.Value = (decimal)TableInstance.Rows;
        }

        private void InitProgramComb()
        {
            // The combo is used only when ProgramDic has entries; otherwise the free text box
            // takes its place.
            if (SystemConfig.ProgramDic != null && SystemConfig.ProgramDic.Count > 0)
            {
                BindProgramComb();
                comboDataSource.Visible = true;
                textDataSource.Visible = false;
            }
            else
            {
                comboDataSource.Visible = false;
                textDataSource.Visible = true;
            }
        }

        private void BindProgramComb()
        {
            // Rebuilds the combo list: a blank entry keyed by the empty string first, then every
            // ProgramDic entry, then an entry keyed by string 4851 last, which
            // ComboDataSource_SelectedIndexChanged treats as the command to add a new value.
            // Dictionary.Add throws on a duplicate key, so ProgramDic must not contain either of
            // those two keys.
            Dictionary<string, string> dicTemp = new Dictionary<string, string>();
            dicTemp.Add("", Resources2.StringTable.GetString(4841));
            foreach (KeyValuePair<string, string> entity in SystemConfig.ProgramDic)
            {
                dicTemp.Add(entity.Key, entity.Value);
            }

            dicTemp.Add(Resources2.StringTable.GetString(4851), Resources2.StringTable.GetString(4867));
            BindingSource source = new BindingSource();
            source.DataSource = dicTemp;
            comboDataSource.DataSource = source;
            comboDataSource.DisplayMember = "Value";
            comboDataSource.ValueMember = "Key";
        }

        //添加程序内置值到字典
        void AddProgramValue(string value, string desc)
        {
            // Adds only when the value is not already a key, and rebinds the combo so the new
            // entry appears in the list.
            if (!SystemConfig.ProgramDic.Keys.Any(delegate(string key) { return key == value; }))
            {
                SystemConfig.ProgramDic.Add(value, desc);
                BindProgramComb();
            }
        }

        private void LoadTreeView()
        {
            // On an empty column list nothing is cleared or selected.
            if (columns.Count > 0)
            {
                columnListBox.Items.Clear();
                foreach (TableColEntity entity in columns)
                {
                    if (string.IsNullOrEmpty(entity.DataSource))
                    {
                        columnListBox.Items.Add(entity.Caption);
                    }
                    else
                    {
                        // A column with a data source is shown as its caption, the source and a
                        // suffix text.
                        columnListBox.Items.Add(entity.Caption + ":  " + entity.DataSource + Resources2.StringTable.GetString(4956));
                    }
                }
                // Setting the selection raises ColumnListBox_SelectedIndexChanged, which fills the
                // edit panel and sets the button states for the first column.
                columnListBox.SelectedIndex = 0;
                if (columnListBox.Items.Count <= 1)
                {
                    deleteButton.Enabled = false;
                }
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // The new column gets one more than the highest ColIndex, not the count; with ColIndex
            // values 1, 2 and 5 it gets 6 and its caption ends in "6". On an empty list it gets 1.
            int maxIndex = columns.Count > 0 ? columns.Max(b => b.ColIndex) : 0;
            TableColEntity entity = new TableColEntity("");
            entity.CaptionFont = new PrintFont();
            entity.CellFont = new PrintFont();
            entity.Caption = Resources2.StringTable.GetString(4987) + (maxIndex + 1).ToString();
            entity.ColIndex = maxIndex + 1;
            entity.DataSource = "";
            // Width is set directly in stored units, without ConvertToUnits, unlike widths typed
            // into numColumnWidth.
            entity.Width = 60;
            entity.CaptionAlign = TextAlign.Center;
            columns.Add(entity);
            columnListBox.Items.Add(entity.Caption);
            // Selecting the new item loads it into the edit panel through the selection-change
            // handler.
            columnListBox.SelectedIndex = columnListBox.Items.Count - 1;
            // The total table width follows the sum of the column widths.
            UpdateWidth();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Commits whatever is pending in the edit panel for the selected column before the
            // columns are handed back; the null sender and args are not used.
            ApplyButton_Click(null, null);
            // Each dimension is written back only when its box differs from the loaded value, so
            // an untouched value is not converted back from the box and keeps its exact stored
            // number.
            if (originalX != numXCoordinate.Value)
            {
                TableInstance.X = UnitConverter.ConvertToUnits((float)numXCoordinate.Value);
            }
            if (originalY != numYCoordinate.Value)
            {
                TableInstance.Y = UnitConverter.ConvertToUnits((float)numYCoordinate.Value);
            }
            if (originalWidth != numWidth.Value)
            {
                TableInstance.Width = UnitConverter.ConvertToUnits((float)numWidth.Value);
            }
            if (originalHeight != numHeight.Value)
            {
                TableInstance.Height = UnitConverter.ConvertToUnits((float)numHeight.Value);
            }
            if (originalBorderWidth != numBorderWidth.Value)
            {
                TableInstance.BorderWidth = UnitConverter.ConvertToUnits((float)numBorderWidth.Value);
            }
            if (originalInnerBorderWidth != numInnerBorderWidth.Value)
            {
                TableInstance.InnerBorderWidth = UnitConverter.ConvertToUnits((float)numInnerBorderWidth.Value);
            }
            if (originalHeaderHeight != numHeaderHeight.Value)
            {
                TableInstance.HeaderHeight = UnitConverter.ConvertToUnits((float)numHeaderHeight.Value);
            }
            // Rows and the column list are always written, changed or not.
            TableInstance.Rows = (int)numRows.Value;
            // The working list itself is handed over, so later edits to it would reach the table.
            TableInstance.Columns = columns;
            this.DialogResult = DialogResult.OK;
        }

        private void CaptionFontButton_Click(object sender, EventArgs e)
        {
            // The chosen font only updates the read-only text box; the column's font changes when
            // Apply copies textCaptionFont.Font into it.
            TableColEntity entity = columns[columnListBox.SelectedIndex];
            FontDialog fontDialog = new FontDialog();
            fontDialog.ShowColor = false;
            fontDialog.ShowApply = false;
            fontDialog.Font = entity.CaptionFont.ShowFont;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                textCaptionFont.Font = fontDialog.Font;
                textCaptionFont.Text = fontDialog.Font.Name + " " + fontDialog.Font.Size.ToString();
            }
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // With no selection there is nothing to apply, and the edit panel stays as it is.
            if (columnListBox.SelectedIndex >= 0)
            {
                TableColEntity entity = columns[columnListBox.SelectedIndex];
                entity.Caption = textCaption.Text;
                entity.CaptionFont.ShowFont = textCaptionFont.Font;
                entity.CaptionAlign = (TextAlign)comboCaptionAlign.SelectedIndex;
                entity.CellFont.ShowFont = textCellFont.Font;
                entity.CellAlign = (TextAlign)comboCellAlign.SelectedIndex;
                // Index 0 is the blank entry, so only a real choice takes the combo's key. In text
                // mode the typed text is used, and a visible combo left on the blank entry clears
                // the source.
                if (comboDataSource.SelectedIndex > 0)
                {
                    entity.DataSource = comboDataSource.SelectedValue.ToString();
                }
                else if (textDataSource.Visible)
                {
                    entity.DataSource = textDataSource.Text;
                }
                else
                {
                    entity.DataSource = "";
                }
                // The box shows normalized units, so it is converted back to stored units before
                // saving.
                entity.Width = UnitConverter.ConvertToUnits((float)numColumnWidth.Value);
                columns[columnListBox.SelectedIndex] = entity;
                UpdateWidth();
                // The panel is hidden until another selection change shows it again.
                EditPanel.Visible = false;
            }
        }

        void UpdateWidth()
        {
            // Sums stored widths and shows the total, normalized, in numWidth; for example widths
            // 60 and 40 give 100 before Normalize.
            float widthAll = columns.Sum(b => b.Width);
            numWidth.Value = (decimal)UnitConverter.Normalize(widthAll);
        }

        private void CellFontButton_Click(object sender, EventArgs e)
        {
            // Same flow as the caption font button, using the cell font box.
            TableColEntity entity = columns[columnListBox.SelectedIndex];
            FontDialog fontDialog = new FontDialog();
            fontDialog.ShowColor = false;
            fontDialog.ShowApply = false;
            fontDialog.Font = entity.CellFont.ShowFont;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                textCellFont.Font = fontDialog.Font;
                textCellFont.Text = fontDialog.Font.Name + " " + fontDialog.Font.Size.ToString();
            }
        }

        private void ColumnListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (columnListBox.SelectedItems.Count > 0)
            {
                // Move-up is disabled on the first item and move-down on the last, which keeps the
                // move handlers' index plus or minus one in range.
                if (columnListBox.SelectedIndex == 0)
                {
                    moveUpButton.Enabled = false;
                }
                else
                {
                    moveUpButton.Enabled = true;
                }

                if (columnListBox.SelectedIndex == columnListBox.Items.Count - 1)
                {
                    moveDownButton.Enabled = false;
                }
                else
                {
                    moveDownButton.Enabled = true;
                }

                // Delete is only enabled with two or more columns, so the list never becomes empty
                // through deletion.
                if (columnListBox.Items.Count > 1)
                {
                    deleteButton.Enabled = true;
                }
                updateButton.Enabled = true;

                TableColEntity entity = columns[columnListBox.SelectedIndex];
                // The text box is filled first, so in text mode it already shows the column's
                // source.
                string tempValue = textDataSource.Text = entity.DataSource;
                if (comboDataSource.Visible && SystemConfig.ProgramDic != null && SystemConfig.ProgramDic.Count > 0 && !string.IsNullOrEmpty(textDataSource.Text))
                {
                    // A source not yet in ProgramDic is added with itself as description, so
                    // selecting it by value in the combo can succeed.
                    AddProgramValue(textDataSource.Text, textDataSource.Text);
                    comboDataSource.SelectedValue = tempValue;
                }
                else if (comboDataSource.Items.Count > 0)
                {
                    // In text mode the combo was never bound and has no items, so this branch is
                    // skipped there.
                    comboDataSource.SelectedIndex = 0;
                }

                textCaption.Text = entity.Caption;
                textCaptionFont.Text = entity.CaptionFont.ShowFont.Name + " " + entity.CaptionFont.ShowFont.Size.ToString();
                textCaptionFont.Font = entity.CaptionFont.ShowFont;
                textCellFont.Text = entity.CellFont.ShowFont.Name + " " + entity.CellFont.ShowFont.Size.ToString();
                textCellFont.Font = entity.CellFont.ShowFont;
                comboCaptionAlign.SelectedIndex = (int)entity.CaptionAlign;
                comboCellAlign.SelectedIndex = (int)entity.CellAlign;
                numColumnWidth.Value = (decimal)UnitConverter.Normalize(entity.Width);
                EditPanel.Visible = true;
            }
            else
            {
                // Without a selection, every list button that needs a selected column is disabled.
                DisabledHeaderButton();
            }
        }

        private void DisabledHeaderButton()
        {
            deleteButton.Enabled = false;
            updateButton.Enabled = false;
            moveDownButton.Enabled = false;
            moveUpButton.Enabled = false;
        }

        private void ComboDataSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboDataSource.SelectedValue != null)
            {
                // Choosing the last entry opens the add dialog instead of taking a value.
                if (comboDataSource.SelectedValue.ToString() == Resources2.StringTable.GetString(4851))
                {
                    try
                    {
                        VelveTo.Controls.frmAddProgamDic frm = new VelveTo.Controls.frmAddProgamDic();
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // An empty description falls back to the value itself.
                            AddProgramValue(frm.Column, frm.ColDesc.Length == 0 ? frm.Column : frm.ColDesc);
                            // The entry before the trailing add entry is selected; setting
                            // SelectedIndex here raises this handler again, and that call takes
                            // the else branch and copies the key into textDataSource.
                            comboDataSource.SelectedIndex = comboDataSource.Items.Count - 2;
                        }
                        else
                        {
                            comboDataSource.SelectedIndex = 0;
                        }

                        // The dictionary is written to the report file and an event is fired
                        // whether the dialog was confirmed or cancelled.
                        DesignFileIO.WriteReportFile(SystemConfig.ProgramDic);
                        EventTopic.EventTopicInstance.Fire(Resources2.StringTable.GetString(5150));
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the dialog, the write or the event is shown as an error
                        // message rather than thrown.
                        MessageDialog.ShowMessage(Resources2.StringTable.GetString(5167) + ex.Message + Resources2.StringTable.GetString(5203), MessageType.Error);
                    }
                }
                else
                {
                    textDataSource.Text = comboDataSource.SelectedValue.ToString();
                }
            }
            else
            {
                // A null selection clears the text box.
                textDataSource.Text = "";
            }
        }

        //下移
        private void MoveDownButton_Click(object sender, EventArgs e)
        {
            int selectIndex = columnListBox.SelectedIndex;
            // The column is cloned, removed and reinserted one place lower; for [A, B, C] with B
            // selected this gives [A, C, B].
            TableColEntity entity = columns[selectIndex].Clone();
            columns.RemoveAt(selectIndex);
            columns.Insert(selectIndex + 1, entity);
            // LoadTreeView selects item 0, so the moved column is reselected afterwards.
            LoadTreeView();
            columnListBox.SelectedIndex = selectIndex + 1;
        }

        //上移
        private void MoveUpButton_Click(object sender, EventArgs e)
        {
            int selectIndex = columnListBox.SelectedIndex;
            TableColEntity entity = columns[selectIndex].Clone();
            columns.RemoveAt(selectIndex);
            // Mirror of move-down: for [A, B, C] with B selected this gives [B, A, C].
            columns.Insert(selectIndex - 1, entity);
            LoadTreeView();
            columnListBox.SelectedIndex = selectIndex - 1;
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // The column is removed only when the user confirms.
            if (MessageDialog.ShowMessage(StringTables.MessageText.Delete_SelectedItem, MessageType.Ask) == DialogResult.OK)
            {
                int index = columnListBox.SelectedIndex;
                columns.RemoveAt(index);
                // The list reloads and selects its first item.
                LoadTreeView();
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout; cancelButton carries DialogResult.Cancel, so closing with it leaves
        /// TableInstance untouched, while okButton has no DialogResult and relies on OkButton_Click
        /// to set it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableSettingsForm));
            this.BaseInfo = new VelveTo.Controls.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelXUnit = new VelveTo.Controls.CustomLabel();
            this.numBorderWidth = new System.Windows.Forms.NumericUpDown();
            this.labelBorderWidth = new VelveTo.Controls.CustomLabel();
            this.labelYUnit = new VelveTo.Controls.CustomLabel();
            this.labelBorderWidthUnit = new VelveTo.Controls.CustomLabel();
            this.labelHeightUnit = new VelveTo.Controls.CustomLabel();
            this.labelInnerBorderWidthUnit = new VelveTo.Controls.CustomLabel();
            this.labelX = new VelveTo.Controls.CustomLabel();
            this.numXCoordinate = new System.Windows.Forms.NumericUpDown();
            this.labelY = new VelveTo.Controls.CustomLabel();
            this.numYCoordinate = new System.Windows.Forms.NumericUpDown();
            this.labelWidth = new VelveTo.Controls.CustomLabel();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.labelHeight = new VelveTo.Controls.CustomLabel();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.labelWidthUnit = new VelveTo.Controls.CustomLabel();
            this.labelInnerBorderWidth = new VelveTo.Controls.CustomLabel();
            this.numInnerBorderWidth = new System.Windows.Forms.NumericUpDown();
            this.labelRows = new VelveTo.Controls.CustomLabel();
            this.numRows = new System.Windows.Forms.NumericUpDown();
            this.labelHeaderHeight = new VelveTo.Controls.CustomLabel();
            this.numHeaderHeight = new System.Windows.Forms.NumericUpDown();
            this.labelHeaderHeightUnit = new VelveTo.Controls.CustomLabel();
            this.groupBox2 = new VelveTo.Controls.GroupBox();
            this.moveDownButton = new VelveTo.Controls.GlassButton();
            this.moveUpButton = new VelveTo.Controls.GlassButton();
            this.addButton = new VelveTo.Controls.GlassButton();
            this.deleteButton = new VelveTo.Controls.GlassButton();
            this.columnListBox = new System.Windows.Forms.ListBox();
            this.updateButton = new VelveTo.Controls.GlassButton();
            this.groupBox1 = new VelveTo.Controls.GroupBox();
            this.EditPanel = new System.Windows.Forms.TableLayoutPanel();
            this.applyButton = new VelveTo.Controls.GlassButton();
            this.labelCaption = new VelveTo.Controls.CustomLabel();
            this.labelCaptionAlign = new VelveTo.Controls.CustomLabel();
            this.labelDataSource = new VelveTo.Controls.CustomLabel();
            this.textCaption = new System.Windows.Forms.TextBox();
            this.comboCaptionAlign = new System.Windows.Forms.ComboBox();
            this.labelCellAlign = new VelveTo.Controls.CustomLabel();
            this.comboCellAlign = new System.Windows.Forms.ComboBox();
            this.labelCaptionFont = new VelveTo.Controls.CustomLabel();
            this.textCaptionFont = new System.Windows.Forms.TextBox();
            this.labelCellFont = new VelveTo.Controls.CustomLabel();
            this.textCellFont = new System.Windows.Forms.TextBox();
            this.captionFontButton = new VelveTo.Controls.GlassButton();
            this.cellFontButton = new VelveTo.Controls.GlassButton();
            this.labelColumnWidth = new VelveTo.Controls.CustomLabel();
            this.numColumnWidth = new System.Windows.Forms.NumericUpDown();
            this.labelColumnWidthUnit = new VelveTo.Controls.CustomLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textDataSource = new TextBoxControls.PlainTextBox();
            this.comboDataSource = new System.Windows.Forms.ComboBox();
            this.cancelButton = new VelveTo.Controls.GlassButton();
            this.okButton = new VelveTo.Controls.GlassButton();
            this.BaseInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXCoordinate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYCoordinate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInnerBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeaderHeight)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.EditPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numColumnWidth)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BaseInfo
            // 
            this.BaseInfo.BackColor = System.Drawing.Color.Transparent;
            this.BaseInfo.Controls.Add(this.tableLayoutPanel1);
            this.BaseInfo.Location = new System.Drawing.Point(5, 6);
            this.BaseInfo.Name = "BaseInfo";
            this.BaseInfo.Size = new System.Drawing.Size(518, 152);
            this.BaseInfo.StartPosition = 5;
            this.BaseInfo.TabIndex = 0;
            this.BaseInfo.Text = "{CaptionTitle}";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.Controls.Add(this.labelXUnit, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.numBorderWidth, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelBorderWidth, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelYUnit, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelBorderWidthUnit, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelHeightUnit, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelInnerBorderWidthUnit, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelX, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.numXCoordinate, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelY, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.numYCoordinate, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelWidth, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.numWidth, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelHeight, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.numHeight, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelWidthUnit, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelInnerBorderWidth, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.numInnerBorderWidth, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelRows, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.numRows, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelHeaderHeight, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.numHeaderHeight, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelHeaderHeightUnit, 2, 4);
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 23);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(462, 124);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelXUnit
            // 
            this.labelXUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelXUnit.AutoSize = true;
            this.labelXUnit.IgnoreLanguage = true;
            this.labelXUnit.Location = new System.Drawing.Point(147, 16);
            this.labelXUnit.Name = "customLabel7";
            this.labelXUnit.Size = new System.Drawing.Size(31, 13);
            this.labelXUnit.TabIndex = 14;
            this.labelXUnit.Text = "{Unit}";
            // 
            // numBorderWidth
            // 
            this.numBorderWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numBorderWidth.DecimalPlaces = 1;
            this.numBorderWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numBorderWidth.Location = new System.Drawing.Point(82, 72);
            this.numBorderWidth.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numBorderWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numBorderWidth.Name = "numericUpDown4";
            this.numBorderWidth.Size = new System.Drawing.Size(59, 21);
            this.numBorderWidth.TabIndex = 4;
            this.numBorderWidth.Value = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            // 
            // labelBorderWidth
            // 
            this.labelBorderWidth.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelBorderWidth.AutoSize = true;
            this.labelBorderWidth.Location = new System.Drawing.Point(9, 76);
            this.labelBorderWidth.Name = "customLabel13";
            this.labelBorderWidth.Size = new System.Drawing.Size(67, 13);
            this.labelBorderWidth.TabIndex = 14;
            this.labelBorderWidth.Text = "{InnerBorder}";
            // 
            // labelYUnit
            // 
            this.labelYUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelYUnit.AutoSize = true;
            this.labelYUnit.IgnoreLanguage = true;
            this.labelYUnit.Location = new System.Drawing.Point(147, 46);
            this.labelYUnit.Name = "customLabel3";
            this.labelYUnit.Size = new System.Drawing.Size(31, 13);
            this.labelYUnit.TabIndex = 14;
            this.labelYUnit.Text = "{Unit}";
            // 
            // labelBorderWidthUnit
            // 
            this.labelBorderWidthUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBorderWidthUnit.AutoSize = true;
            this.labelBorderWidthUnit.IgnoreLanguage = true;
            this.labelBorderWidthUnit.Location = new System.Drawing.Point(147, 76);
            this.labelBorderWidthUnit.Name = "customLabel15";
            this.labelBorderWidthUnit.Size = new System.Drawing.Size(31, 13);
            this.labelBorderWidthUnit.TabIndex = 14;
            this.labelBorderWidthUnit.Text = "{Unit}";
            // 
            // labelHeightUnit
            // 
            this.labelHeightUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHeightUnit.AutoSize = true;
            this.labelHeightUnit.IgnoreLanguage = true;
            this.labelHeightUnit.Location = new System.Drawing.Point(355, 46);
            this.labelHeightUnit.Name = "customLabel19";
            this.labelHeightUnit.Size = new System.Drawing.Size(31, 13);
            this.labelHeightUnit.TabIndex = 14;
            this.labelHeightUnit.Text = "{Unit}";
            // 
            // labelInnerBorderWidthUnit
            // 
            this.labelInnerBorderWidthUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInnerBorderWidthUnit.AutoSize = true;
            this.labelInnerBorderWidthUnit.IgnoreLanguage = true;
            this.labelInnerBorderWidthUnit.Location = new System.Drawing.Point(355, 76);
            this.labelInnerBorderWidthUnit.Name = "customLabel17";
            this.labelInnerBorderWidthUnit.Size = new System.Drawing.Size(31, 13);
            this.labelInnerBorderWidthUnit.TabIndex = 14;
            this.labelInnerBorderWidthUnit.Text = "{Unit}";
            // 
            // labelX
            // 
            this.labelX.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelX.AutoSize = true;
            this.labelX.IgnoreLanguage = true;
            this.labelX.Location = new System.Drawing.Point(61, 16);
            this.labelX.Name = "customLabel1";
            this.labelX.Size = new System.Drawing.Size(15, 13);
            this.labelX.TabIndex = 14;
            this.labelX.Text = "X:";
            // 
            // numXCoordinate
            // 
            this.numXCoordinate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numXCoordinate.DecimalPlaces = 1;
            this.numXCoordinate.Location = new System.Drawing.Point(82, 12);
            this.numXCoordinate.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numXCoordinate.Name = "numXCoordinate";
            this.numXCoordinate.Size = new System.Drawing.Size(59, 21);
            this.numXCoordinate.TabIndex = 0;
            // 
            // labelY
            // 
            this.labelY.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelY.AutoSize = true;
            this.labelY.IgnoreLanguage = true;
            this.labelY.Location = new System.Drawing.Point(62, 46);
            this.labelY.Name = "customLabel2";
            this.labelY.Size = new System.Drawing.Size(14, 13);
            this.labelY.TabIndex = 14;
            this.labelY.Text = "Y:";
            // 
            // numYCoordinate
            // 
            this.numYCoordinate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numYCoordinate.DecimalPlaces = 1;
            this.numYCoordinate.Location = new System.Drawing.Point(82, 42);
            this.numYCoordinate.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numYCoordinate.Name = "numYCoordinate";
            this.numYCoordinate.Size = new System.Drawing.Size(59, 21);
            this.numYCoordinate.TabIndex = 2;
            // 
            // labelWidth
            // 
            this.labelWidth.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new System.Drawing.Point(250, 16);
            this.labelWidth.Name = "customLabel8";
            this.labelWidth.Size = new System.Drawing.Size(19, 13);
            this.labelWidth.TabIndex = 14;
            this.labelWidth.Text = "宽:";
            // 
            // numWidth
            // 
            this.numWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numWidth.DecimalPlaces = 1;
            this.numWidth.Location = new System.Drawing.Point(275, 12);
            this.numWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(56, 21);
            this.numWidth.TabIndex = 1;
            // 
            // labelHeight
            // 
            this.labelHeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(250, 46);
            this.labelHeight.Name = "customLabel4";
            this.labelHeight.Size = new System.Drawing.Size(19, 13);
            this.labelHeight.TabIndex = 14;
            this.labelHeight.Text = "高:";
            // 
            // numHeight
            // 
            this.numHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numHeight.DecimalPlaces = 1;
            this.numHeight.Location = new System.Drawing.Point(275, 42);
            this.numHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(56, 21);
            this.numHeight.TabIndex = 3;
            // 
            // labelWidthUnit
            // 
            this.labelWidthUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWidthUnit.AutoSize = true;
            this.labelWidthUnit.IgnoreLanguage = true;
            this.labelWidthUnit.Location = new System.Drawing.Point(355, 16);
            this.labelWidthUnit.Name = "customLabel10";
            this.labelWidthUnit.Size = new System.Drawing.Size(31, 13);
            this.labelWidthUnit.TabIndex = 14;
            this.labelWidthUnit.Text = "{Unit}";
            // 
            // labelInnerBorderWidth
            // 
            this.labelInnerBorderWidth.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelInnerBorderWidth.AutoSize = true;
            this.labelInnerBorderWidth.Location = new System.Drawing.Point(202, 76);
            this.labelInnerBorderWidth.Name = "customLabel12";
            this.labelInnerBorderWidth.Size = new System.Drawing.Size(67, 13);
            this.labelInnerBorderWidth.TabIndex = 14;
            this.labelInnerBorderWidth.Text = "{InnerWidth}:";
            // 
            // numInnerBorderWidth
            // 
            this.numInnerBorderWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numInnerBorderWidth.DecimalPlaces = 1;
            this.numInnerBorderWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numInnerBorderWidth.Location = new System.Drawing.Point(275, 72);
            this.numInnerBorderWidth.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numInnerBorderWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numInnerBorderWidth.Name = "numInnerBorderWidth";
            this.numInnerBorderWidth.Size = new System.Drawing.Size(56, 21);
            this.numInnerBorderWidth.TabIndex = 5;
            this.numInnerBorderWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // labelRows
            // 
            this.labelRows.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelRows.AutoSize = true;
            this.labelRows.Location = new System.Drawing.Point(250, 105);
            this.labelRows.Name = "customLabel6";
            this.labelRows.Size = new System.Drawing.Size(19, 13);
            this.labelRows.TabIndex = 14;
            this.labelRows.Text = "{行}:";
            // 
            // numRows
            // 
            this.numRows.Location = new System.Drawing.Point(275, 101);
            this.numRows.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRows.Name = "numRow";
            this.numRows.Size = new System.Drawing.Size(59, 21);
            this.numRows.TabIndex = 7;
            this.numRows.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // labelHeaderHeight
            // 
            this.labelHeaderHeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelHeaderHeight.AutoSize = true;
            this.labelHeaderHeight.Location = new System.Drawing.Point(21, 105);
            this.labelHeaderHeight.Name = "customLabel14";
            this.labelHeaderHeight.Size = new System.Drawing.Size(55, 13);
            this.labelHeaderHeight.TabIndex = 14;
            this.labelHeaderHeight.Text = "{HeaderH}:";
            // 
            // numHeaderHeight
            // 
            this.numHeaderHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numHeaderHeight.DecimalPlaces = 1;
            this.numHeaderHeight.Location = new System.Drawing.Point(82, 101);
            this.numHeaderHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numHeaderHeight.Name = "numHeaderHeight";
            this.numHeaderHeight.Size = new System.Drawing.Size(59, 21);
            this.numHeaderHeight.TabIndex = 6;
            this.numHeaderHeight.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // labelHeaderHeightUnit
            // 
            this.labelHeaderHeightUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHeaderHeightUnit.AutoSize = true;
            this.labelHeaderHeightUnit.IgnoreLanguage = true;
            this.labelHeaderHeightUnit.Location = new System.Drawing.Point(147, 105);
            this.labelHeaderHeightUnit.Name = "customLabel16";
            this.labelHeaderHeightUnit.Size = new System.Drawing.Size(31, 13);
            this.labelHeaderHeightUnit.TabIndex = 14;
            this.labelHeaderHeightUnit.Text = "{Unit}";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.moveDownButton);
            this.groupBox2.Controls.Add(this.moveUpButton);
            this.groupBox2.Controls.Add(this.addButton);
            this.groupBox2.Controls.Add(this.deleteButton);
            this.groupBox2.Controls.Add(this.columnListBox);
            this.groupBox2.Controls.Add(this.updateButton);
            this.groupBox2.Location = new System.Drawing.Point(5, 164);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(185, 317);
            this.groupBox2.StartPosition = 5;
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "{DrawColHeader}";
            // 
            // moveDownButton
            // 
            this.moveDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moveDownButton.BackColor = System.Drawing.Color.Transparent;
            this.moveDownButton.BackImage = ((System.Drawing.Image)(resources.GetObject("moveDownButton.BackImage")));
            this.moveDownButton.ButtonMenu = null;
            this.moveDownButton.CornerRadius = 0;
            this.moveDownButton.Enabled = false;
            this.moveDownButton.ImageSize = new System.Drawing.Size(16, 16);
            this.moveDownButton.Location = new System.Drawing.Point(40, 281);
            this.moveDownButton.Name = "okButton";
            this.moveDownButton.Size = new System.Drawing.Size(31, 29);
            this.moveDownButton.TabIndex = 2;
            this.moveDownButton.Text = "↓";
            this.moveDownButton.UseVisualStyleBackColor = true;
            this.moveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moveUpButton.BackColor = System.Drawing.Color.Transparent;
            this.moveUpButton.BackImage = ((System.Drawing.Image)(resources.GetObject("moveUpButton.BackImage")));
            this.moveUpButton.ButtonMenu = null;
            this.moveUpButton.CornerRadius = 0;
            this.moveUpButton.Enabled = false;
            this.moveUpButton.ImageSize = new System.Drawing.Size(16, 16);
            this.moveUpButton.Location = new System.Drawing.Point(5, 281);
            this.moveUpButton.Name = "upButton";
            this.moveUpButton.Size = new System.Drawing.Size(31, 29);
            this.moveUpButton.TabIndex = 1;
            this.moveUpButton.Text = "↑";
            this.moveUpButton.UseVisualStyleBackColor = true;
            this.moveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addButton.BackColor = System.Drawing.Color.Transparent;
            this.addButton.BackImage = ((System.Drawing.Image)(resources.GetObject("addButton.BackImage")));
            this.addButton.ButtonMenu = null;
            this.addButton.CornerRadius = 0;
            this.addButton.Image = global::VelveTo.Properties.Resources.add_16_blue;
            this.addButton.ImageSize = new System.Drawing.Size(16, 16);
            this.addButton.Location = new System.Drawing.Point(110, 281);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(31, 29);
            this.addButton.TabIndex = 4;
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deleteButton.BackColor = System.Drawing.Color.Transparent;
            this.deleteButton.BackImage = ((System.Drawing.Image)(resources.GetObject("deleteButton.BackImage")));
            this.deleteButton.ButtonMenu = null;
            this.deleteButton.CornerRadius = 0;
            this.deleteButton.Enabled = false;
            this.deleteButton.Image = global::VelveTo.Properties.Resources.delete;
            this.deleteButton.ImageSize = new System.Drawing.Size(16, 16);
            this.deleteButton.Location = new System.Drawing.Point(75, 281);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(31, 29);
            this.deleteButton.TabIndex = 4;
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // columnListBox
            // 
            this.columnListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.columnListBox.FormattingEnabled = true;
            this.columnListBox.Location = new System.Drawing.Point(5, 30);
            this.columnListBox.Name = "listBox1";
            this.columnListBox.Size = new System.Drawing.Size(175, 238);
            this.columnListBox.TabIndex = 0;
            this.columnListBox.SelectedIndexChanged += new System.EventHandler(this.ColumnListBox_SelectedIndexChanged);
            // 
            // updateButton
            // 
            this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.updateButton.BackColor = System.Drawing.Color.Transparent;
            this.updateButton.BackImage = ((System.Drawing.Image)(resources.GetObject("updateButton.BackImage")));
            this.updateButton.ButtonMenu = null;
            this.updateButton.CornerRadius = 0;
            this.updateButton.Enabled = false;
            this.updateButton.Image = global::VelveTo.Properties.Resources.update;
            this.updateButton.ImageSize = new System.Drawing.Size(16, 16);
            this.updateButton.Location = new System.Drawing.Point(75, 281);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(31, 29);
            this.updateButton.TabIndex = 3;
            this.updateButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.EditPanel);
            this.groupBox1.Location = new System.Drawing.Point(196, 164);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(327, 317);
            this.groupBox1.StartPosition = 5;
            this.groupBox1.TabIndex = 2;
            this.groupBox1.Text = "{Field}";
            // 
            // EditPanel
            // 
            this.EditPanel.BackColor = System.Drawing.Color.Transparent;
            this.EditPanel.ColumnCount = 4;
            this.EditPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.EditPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.EditPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.EditPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.EditPanel.Controls.Add(this.applyButton, 2, 7);
            this.EditPanel.Controls.Add(this.labelCaption, 0, 0);
            this.EditPanel.Controls.Add(this.labelCaptionAlign, 0, 2);
            this.EditPanel.Controls.Add(this.labelDataSource, 0, 5);
            this.EditPanel.Controls.Add(this.textCaption, 1, 0);
            this.EditPanel.Controls.Add(this.comboCaptionAlign, 1, 2);
            this.EditPanel.Controls.Add(this.labelCellAlign, 0, 4);
            this.EditPanel.Controls.Add(this.comboCellAlign, 1, 4);
            this.EditPanel.Controls.Add(this.labelCaptionFont, 0, 1);
            this.EditPanel.Controls.Add(this.textCaptionFont, 1, 1);
            this.EditPanel.Controls.Add(this.labelCellFont, 0, 3);
            this.EditPanel.Controls.Add(this.textCellFont, 1, 3);
            this.EditPanel.Controls.Add(this.captionFontButton, 3, 1);
            this.EditPanel.Controls.Add(this.cellFontButton, 3, 3);
            this.EditPanel.Controls.Add(this.labelColumnWidth, 0, 6);
            this.EditPanel.Controls.Add(this.numColumnWidth, 1, 6);
            this.EditPanel.Controls.Add(this.labelColumnWidthUnit, 2, 6);
            this.EditPanel.Controls.Add(this.panel1, 1, 5);
            this.EditPanel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditPanel.Location = new System.Drawing.Point(3, 30);
            this.EditPanel.Name = "panel2";
            this.EditPanel.RowCount = 8;
            this.EditPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.EditPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.EditPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.EditPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.EditPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.EditPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.EditPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.EditPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.EditPanel.Size = new System.Drawing.Size(318, 284);
            this.EditPanel.TabIndex = 2;
            // 
            // applyButton
            // 
            this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.applyButton.BackColor = System.Drawing.Color.Transparent;
            this.applyButton.BackImage = ((System.Drawing.Image)(resources.GetObject("applyButton.BackImage")));
            this.applyButton.ButtonMenu = null;
            this.EditPanel.SetColumnSpan(this.applyButton, 2);
            this.applyButton.CornerRadius = 0;
            this.applyButton.Location = new System.Drawing.Point(242, 252);
            this.applyButton.Name = "button2";
            this.applyButton.Size = new System.Drawing.Size(73, 29);
            this.applyButton.TabIndex = 6;
            this.applyButton.Text = "{ApplyDisplay}";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // labelCaption
            // 
            this.labelCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelCaption.AutoSize = true;
            this.labelCaption.Location = new System.Drawing.Point(60, 7);
            this.labelCaption.Name = "customLabel9";
            this.labelCaption.Size = new System.Drawing.Size(31, 13);
            this.labelCaption.TabIndex = 14;
            this.labelCaption.Text = "{Title}";
            // 
            // labelCaptionAlign
            // 
            this.labelCaptionAlign.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelCaptionAlign.AutoSize = true;
            this.labelCaptionAlign.Location = new System.Drawing.Point(12, 82);
            this.labelCaptionAlign.Name = "customLabel20";
            this.labelCaptionAlign.Size = new System.Drawing.Size(79, 13);
            this.labelCaptionAlign.TabIndex = 14;
            this.labelCaptionAlign.Text = "{TitleHAlign}:";
            // 
            // labelDataSource
            // 
            this.labelDataSource.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelDataSource.AutoSize = true;
            this.labelDataSource.Location = new System.Drawing.Point(48, 191);
            this.labelDataSource.Name = "customLabel5";
            this.labelDataSource.Size = new System.Drawing.Size(43, 13);
            this.labelDataSource.TabIndex = 14;
            this.labelDataSource.Text = "{Value}:";
            // 
            // textCaption
            // 
            this.textCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.EditPanel.SetColumnSpan(this.textCaption, 2);
            this.textCaption.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCaption.Location = new System.Drawing.Point(97, 3);
            this.textCaption.Name = "textBox4";
            this.textCaption.Size = new System.Drawing.Size(184, 22);
            this.textCaption.TabIndex = 0;
            // 
            // comboCaptionAlign
            // 
            this.EditPanel.SetColumnSpan(this.comboCaptionAlign, 2);
            this.comboCaptionAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCaptionAlign.FormattingEnabled = true;
            this.comboCaptionAlign.Location = new System.Drawing.Point(97, 78);
            this.comboCaptionAlign.Name = "comboBox1";
            this.comboCaptionAlign.Size = new System.Drawing.Size(127, 21);
            this.comboCaptionAlign.TabIndex = 2;
            // 
            // labelCellAlign
            // 
            this.labelCellAlign.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelCellAlign.AutoSize = true;
            this.labelCellAlign.Location = new System.Drawing.Point(12, 162);
            this.labelCellAlign.Name = "customLabel21";
            this.labelCellAlign.Size = new System.Drawing.Size(79, 13);
            this.labelCellAlign.TabIndex = 6;
            this.labelCellAlign.Text = "{ValueHAlign}:";
            // 
            // comboCellAlign
            // 
            this.EditPanel.SetColumnSpan(this.comboCellAlign, 2);
            this.comboCellAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCellAlign.FormattingEnabled = true;
            this.comboCellAlign.Location = new System.Drawing.Point(97, 157);
            this.comboCellAlign.Name = "comboBox2";
            this.comboCellAlign.Size = new System.Drawing.Size(127, 21);
            this.comboCellAlign.TabIndex = 4;
            // 
            // labelCaptionFont
            // 
            this.labelCaptionFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCaptionFont.AutoSize = true;
            this.labelCaptionFont.Location = new System.Drawing.Point(36, 36);
            this.labelCaptionFont.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.labelCaptionFont.Name = "customLabel11";
            this.labelCaptionFont.Size = new System.Drawing.Size(55, 13);
            this.labelCaptionFont.TabIndex = 14;
            this.labelCaptionFont.Text = "{FontName}:";
            // 
            // textCaptionFont
            // 
            this.textCaptionFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EditPanel.SetColumnSpan(this.textCaptionFont, 2);
            this.textCaptionFont.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCaptionFont.Location = new System.Drawing.Point(97, 31);
            this.textCaptionFont.Name = "textBox1";
            this.textCaptionFont.ReadOnly = true;
            this.textCaptionFont.Size = new System.Drawing.Size(184, 22);
            this.textCaptionFont.TabIndex = 15;
            // 
            // labelCellFont
            // 
            this.labelCellFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCellFont.AutoSize = true;
            this.labelCellFont.Location = new System.Drawing.Point(36, 111);
            this.labelCellFont.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.labelCellFont.Name = "customLabel12";
            this.labelCellFont.Size = new System.Drawing.Size(55, 13);
            this.labelCellFont.TabIndex = 6;
            this.labelCellFont.Text = "{FontName}:";
            // 
            // textCellFont
            // 
            this.textCellFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EditPanel.SetColumnSpan(this.textCellFont, 2);
            this.textCellFont.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCellFont.Location = new System.Drawing.Point(97, 106);
            this.textCellFont.Name = "textBox2";
            this.textCellFont.ReadOnly = true;
            this.textCellFont.Size = new System.Drawing.Size(184, 22);
            this.textCellFont.TabIndex = 15;
            // 
            // captionFontButton
            // 
            this.captionFontButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.captionFontButton.BackColor = System.Drawing.Color.Transparent;
            this.captionFontButton.BackImage = ((System.Drawing.Image)(resources.GetObject("captionFontButton.BackImage")));
            this.captionFontButton.ButtonMenu = null;
            this.captionFontButton.CornerRadius = 0;
            this.captionFontButton.ImageSize = new System.Drawing.Size(16, 16);
            this.captionFontButton.Location = new System.Drawing.Point(287, 31);
            this.captionFontButton.Name = "button7";
            this.captionFontButton.Size = new System.Drawing.Size(28, 22);
            this.captionFontButton.TabIndex = 1;
            this.captionFontButton.Text = "...";
            this.captionFontButton.UseVisualStyleBackColor = true;
            this.captionFontButton.Click += new System.EventHandler(this.CaptionFontButton_Click);
            // 
            // cellFontButton
            // 
            this.cellFontButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cellFontButton.BackColor = System.Drawing.Color.Transparent;
            this.cellFontButton.BackImage = ((System.Drawing.Image)(resources.GetObject("cellFontButton.BackImage")));
            this.cellFontButton.ButtonMenu = null;
            this.cellFontButton.CornerRadius = 0;
            this.cellFontButton.ImageSize = new System.Drawing.Size(16, 16);
            this.cellFontButton.Location = new System.Drawing.Point(287, 106);
            this.cellFontButton.Name = "button2";
            this.cellFontButton.Size = new System.Drawing.Size(28, 22);
            this.cellFontButton.TabIndex = 3;
            this.cellFontButton.Text = "...";
            this.cellFontButton.UseVisualStyleBackColor = true;
            this.cellFontButton.Click += new System.EventHandler(this.CellFontButton_Click);
            // 
            // labelColumnWidth
            // 
            this.labelColumnWidth.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelColumnWidth.AutoSize = true;
            this.labelColumnWidth.Location = new System.Drawing.Point(72, 223);
            this.labelColumnWidth.Name = "customLabel2";
            this.labelColumnWidth.Size = new System.Drawing.Size(19, 13);
            this.labelColumnWidth.TabIndex = 14;
            this.labelColumnWidth.Text = "宽:";
            // 
            // numColumnWidth
            // 
            this.numColumnWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numColumnWidth.DecimalPlaces = 1;
            this.numColumnWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numColumnWidth.Location = new System.Drawing.Point(97, 219);
            this.numColumnWidth.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numColumnWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numColumnWidth.Name = "numWidth1";
            this.numColumnWidth.Size = new System.Drawing.Size(55, 21);
            this.numColumnWidth.TabIndex = 5;
            this.numColumnWidth.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelColumnWidthUnit
            // 
            this.labelColumnWidthUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelColumnWidthUnit.AutoSize = true;
            this.labelColumnWidthUnit.IgnoreLanguage = true;
            this.labelColumnWidthUnit.Location = new System.Drawing.Point(158, 223);
            this.labelColumnWidthUnit.Name = "customLabel18";
            this.labelColumnWidthUnit.Size = new System.Drawing.Size(31, 13);
            this.labelColumnWidthUnit.TabIndex = 14;
            this.labelColumnWidthUnit.Text = "{Unit}";
            // 
            // panel1
            // 
            this.EditPanel.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.textDataSource);
            this.panel1.Controls.Add(this.comboDataSource);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(94, 183);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(224, 30);
            this.panel1.TabIndex = 16;
            // 
            // textDataSource
            // 
            this.textDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDataSource.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.textDataSource.Location = new System.Drawing.Point(4, 1);
            this.textDataSource.Name = "textDataSource";
            this.textDataSource.Size = new System.Drawing.Size(214, 24);
            this.textDataSource.TabIndex = 3;
            this.textDataSource.Visible = false;
            // 
            // comboDataSource
            // 
            this.comboDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDataSource.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboDataSource.FormattingEnabled = true;
            this.comboDataSource.Location = new System.Drawing.Point(3, 1);
            this.comboDataSource.Name = "comboBox1";
            this.comboDataSource.Size = new System.Drawing.Size(215, 24);
            this.comboDataSource.TabIndex = 0;
            this.comboDataSource.SelectedIndexChanged += new System.EventHandler(this.ComboDataSource_SelectedIndexChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.Transparent;
            this.cancelButton.BackImage = global::VelveTo.Properties.Resources.ButtonBackground;
            this.cancelButton.ButtonMenu = null;
            this.cancelButton.CornerRadius = 0;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(457, 487);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(66, 37);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "{BtnCancel}";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.Transparent;
            this.okButton.BackImage = global::VelveTo.Properties.Resources.ButtonBackground;
            this.okButton.ButtonMenu = null;
            this.okButton.CornerRadius = 0;
            this.okButton.Location = new System.Drawing.Point(380, 487);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(66, 37);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "{BtnOK}";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // TableSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 531);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.BaseInfo);
            this.Name = "DrawTableSettingForm";
            this.Text = "{CaptionTitle}";
            this.Load += new System.EventHandler(this.TableSettingsForm_Load);
            this.BaseInfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXCoordinate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYCoordinate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInnerBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeaderHeight)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numColumnWidth)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private VelveTo.Controls.GroupBox BaseInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private VelveTo.Controls.CustomLabel labelXUnit;
        private System.Windows.Forms.NumericUpDown numBorderWidth;
        private VelveTo.Controls.CustomLabel labelBorderWidth;
        private VelveTo.Controls.CustomLabel labelYUnit;
        private VelveTo.Controls.CustomLabel labelBorderWidthUnit;
        private VelveTo.Controls.CustomLabel labelHeightUnit;
        private VelveTo.Controls.CustomLabel labelInnerBorderWidthUnit;
        private VelveTo.Controls.CustomLabel labelX;
        private System.Windows.Forms.NumericUpDown numXCoordinate;
        private VelveTo.Controls.CustomLabel labelY;
        private System.Windows.Forms.NumericUpDown numYCoordinate;
        private VelveTo.Controls.CustomLabel labelWidth;
        private System.Windows.Forms.NumericUpDown numWidth;
        private VelveTo.Controls.CustomLabel labelHeight;
        private System.Windows.Forms.NumericUpDown numHeight;
        private VelveTo.Controls.CustomLabel labelWidthUnit;
        private VelveTo.Controls.CustomLabel labelInnerBorderWidth;
        private System.Windows.Forms.NumericUpDown numInnerBorderWidth;
        private VelveTo.Controls.GroupBox groupBox2;
        private VelveTo.Controls.GlassButton moveDownButton;
        private VelveTo.Controls.GlassButton moveUpButton;
        private VelveTo.Controls.GlassButton updateButton;
        private VelveTo.Controls.GlassButton deleteButton;
        /// <summary>
        /// Items mirror the columns list one to one, so SelectedIndex indexes columns directly.
        /// </summary>
        private System.Windows.Forms.ListBox columnListBox;
        private VelveTo.Controls.GroupBox groupBox1;
        /// <summary>
        /// Shown when a column is selected and hidden after Apply.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel EditPanel;
        private VelveTo.Controls.CustomLabel labelCaption;
        private VelveTo.Controls.CustomLabel labelColumnWidth;
        private System.Windows.Forms.TextBox textCaption;
        private System.Windows.Forms.NumericUpDown numColumnWidth;
        private VelveTo.Controls.CustomLabel labelColumnWidthUnit;
        private VelveTo.Controls.CustomLabel labelCellAlign;
        private VelveTo.Controls.CustomLabel labelCaptionAlign;
        private System.Windows.Forms.ComboBox comboCaptionAlign;
        private System.Windows.Forms.NumericUpDown numRows;
        private VelveTo.Controls.CustomLabel labelRows;
        private System.Windows.Forms.ComboBox comboCellAlign;
        private VelveTo.Controls.CustomLabel labelCaptionFont;
        private System.Windows.Forms.TextBox textCaptionFont;
        private VelveTo.Controls.CustomLabel labelCellFont;
        private System.Windows.Forms.TextBox textCellFont;
        private VelveTo.Controls.GlassButton captionFontButton;
        private VelveTo.Controls.GlassButton cellFontButton;
        private VelveTo.Controls.CustomLabel labelDataSource;
        /// <summary>
        /// Only one of comboDataSource and textDataSource is visible, as set by InitProgramComb;
        /// both share panel1.
        /// </summary>
        private System.Windows.Forms.ComboBox comboDataSource;
        private TextBoxControls.PlainTextBox textDataSource;
        private VelveTo.Controls.GlassButton applyButton;
        private VelveTo.Controls.GlassButton cancelButton;
        private VelveTo.Controls.GlassButton okButton;
        private VelveTo.Controls.CustomLabel labelHeaderHeight;
        private System.Windows.Forms.NumericUpDown numHeaderHeight;
        private VelveTo.Controls.CustomLabel labelHeaderHeightUnit;
        private VelveTo.Controls.GlassButton addButton;
        private System.Windows.Forms.Panel panel1;
    }
}
