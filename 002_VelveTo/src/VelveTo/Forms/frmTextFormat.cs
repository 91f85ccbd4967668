/*
 * A modal dialog that edits the text format held in a FormatEntity, which the caller must assign
 * to SelectFormat before the form loads. Load copies the entity's values into the controls, and
 * choosing a type in the list shows either the custom-pattern panel or the number panel. Edits to
 * the decimal count, the checkbox, the prefix or the unit redraw a preview of 123456 through
 * UpdateLabelText. OK writes every control back into the same entity and derives
 * NumberFormatString, while Cancel leaves the entity untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelveTo.Controls;
using System.Xml.Serialization;

namespace VelveTo.Forms
{
    public class frmTextFormat : BaseChildForm
    {
        /// <summary>
        /// Container for designer components, released in Dispose when disposing managed resources.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private VelveTo.Controls.GroupBox grpFormat;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        /// <summary>
        /// The selected index is cast to and from TextFormatType, so the list position is the enum
        /// value.
        /// </summary>
        private System.Windows.Forms.ListBox lstFormatType;
        private System.Windows.Forms.TableLayoutPanel tlpRight;
        private System.Windows.Forms.Panel pnlCustom;
        private System.Windows.Forms.TextBox txtFormatString;
        private System.Windows.Forms.Label lblFormatString;
        private System.Windows.Forms.Panel pnlNumber;
        private System.Windows.Forms.TableLayoutPanel tlpNumber;
        private System.Windows.Forms.Label lblDecimalLength;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.NumericUpDown nudDecimalLength;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.CheckBox chkShowCommon;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.Label lblPreviewCaption;
        private VelveTo.Controls.GlassButton btnFormatHelper;
        private VelveTo.Controls.GlassButton btnCancel;
        private VelveTo.Controls.GlassButton btnOK;
        private System.Windows.Forms.TableLayoutPanel tlpCustom;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txtUnit;

        /// <summary>
        /// InitializeComponent builds the controls and wires every event handler, so it must run
        /// before anything else touches them.
        /// </summary>
        public frmTextFormat()
        {
            this.InitializeComponent(); 
        }

        /// <summary>
        /// 选择的文本格式数据
        /// </summary>
        public FormatEntity SelectFormat
        {
            get;
            set;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="e">参数</param>
        /// <param name="o">参数</param>
        private void frmTextFormat_Load(object e, EventArgs o)
        {
            // Clearing first keeps a repeated Load from appending a second copy of the type names.
            if (this.lstFormatType.Items.Count > 0)
            {
                this.lstFormatType.Items.Clear();
            }

            // Item order from the pipe-separated text must follow the TextFormatType order, or the
            // index casts below and in OK pick the wrong type.
            this.lstFormatType.Items.AddRange(LabelPrinting5.StringTables.UiText.TextFormatType.Split('|'));  

            // Setting the index fires the selection handler, which clears the prefix for type 2.
            // The prefix is therefore copied from the entity after this line so that it survives.
            this.lstFormatType.SelectedIndex = (int)this.SelectFormat.FormatType; 

            this.txtPrefix.Text = this.SelectFormat.Prefix;

            this.txtFormatString.Text = this.SelectFormat.FormatString;

            this.txtUnit.Text = this.SelectFormat.UnitString;

            this.chkShowCommon.Checked = this.SelectFormat.ShowCommon;

            this.nudDecimalLength.Value = this.SelectFormat.DecimalLength; 
        }

        /// <summary>
        /// 文本格式类型
        /// </summary>
        /// <param name="e">参数</param>
        /// <param name="o">参数</param>
        private void lstFormatType_SelectedIndexChanged(object e, EventArgs o)
        {
            // Index 0 hides both panels, index 1 shows the custom format-string panel, and index 2
            // shows the number panel. Any other index leaves the panels as they were.
            switch (this.lstFormatType.SelectedIndex)
            { 
                case 0:
                    this.pnlCustom.Visible = false;
                    this.pnlNumber.Visible = false;
                    break;

                case 1:
                    this.pnlCustom.Visible = true;
                    this.pnlNumber.Visible = false;
                    break;

                case 2:
                    this.pnlNumber.Visible = true;
                    this.pnlCustom.Visible = false;
                    // Picking the number type discards any typed prefix and makes the prefix box
                    // editable again.
                    this.txtPrefix.Text = "";
                    this.txtPrefix.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// 确定, 保存编辑结果, 返回
        /// </summary>
        /// <param name="e">参数</param>
        /// <param name="o">参数</param>
        private void btnOK_Click(object e, EventArgs o)
        {
            this.SelectFormat.FormatType = (TextFormatType)this.lstFormatType.SelectedIndex;

            this.SelectFormat.FormatString = this.txtFormatString.Text;

            this.SelectFormat.Prefix = this.txtPrefix.Text;

            this.SelectFormat.DecimalLength = (int)this.nudDecimalLength.Value;

            this.SelectFormat.ShowCommon = this.chkShowCommon.Checked;

            this.SelectFormat.UnitString = this.txtUnit.Text;

            // This builds the same pattern the preview uses, so what is stored matches what was
            // shown. The decimal count becomes that many zero placeholders, so 2 gives "0.00".
            if (this.chkShowCommon.Checked)
            {
                this.SelectFormat.NumberFormatString = "###0." + new string('0', (int)this.nudDecimalLength.Value);
            }
            else
            {
                this.SelectFormat.NumberFormatString = "0." + new string('0', (int)this.nudDecimalLength.Value);
            }

            // Setting DialogResult closes the modal form and reports OK. Cancel gets its result
            // from the designer, and the entity is only modified in this method.
            this.DialogResult = DialogResult.OK;
        }

        #region 辅助表达式

        /// <summary>
        /// 辅助表达式
        /// </summary>
        /// <param name="e">参数</param>
        /// <param name="o">参数</param>
        private void btnFormatHelper_Click(object e, EventArgs o)
        {
            //打开辅助表达式对话框
            frmFormatHelper frm = new frmFormatHelper();
            // The helper dialog blocks until closed, and this form reads nothing back from it.
            frm.ShowDialog();
        }

        /// <summary>
        /// 复选框值改变
        /// </summary>
        /// <param name="e">参数</param>
        /// <param name="o">参数</param>
        private void chkShowCommon_CheckedChanged(object e, EventArgs o)
        {
            this.UpdateLabelText();
        }

        /// <summary>
        /// 更改显示的值
        /// </summary>
        private void UpdateLabelText()
        {
            // Both branches take the same prefix and unit and differ only in the pattern. For
            // example, prefix "$", unit "kg" and 2 decimals format 123456 with "0.00", giving
            // "$123456.00kg".
            string prefix = string.Empty;

            if (this.chkShowCommon.Checked)
            {
                prefix = this.txtPrefix.Text;

                this.lblPreview.Text = prefix + 123456.ToString("###0." + new string('0', (int)this.nudDecimalLength.Value)) + this.txtUnit.Text;
            }
            else
            {
                prefix = this.txtPrefix.Text;

                this.lblPreview.Text = prefix + 123456.ToString("0." + new string('0', (int)this.nudDecimalLength.Value)) + this.txtUnit.Text;
            }

        }

        /// <summary>
        /// 前缀值改变
        /// </summary>
        /// <param name="e">参数</param>
        /// <param name="o">参数</param>
        private void txtPrefix_TextChanged(object e, EventArgs o)
        {
            // The unit box is wired to this handler as well, so unit edits also refresh the
            // preview.
            this.UpdateLabelText();
        }

        /// <summary>
        /// 值的小数点位置改变事件
        /// </summary>
        /// <param name="e">参数</param>
        /// <param name="o">参数</param>
        private void nudDecimalLength_ValueChanged(object e, EventArgs o)
        {
            this.UpdateLabelText();
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="e">参数</param>
        protected override void Dispose(bool e)
        {
            // 托管资源
            if (e && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(e);
        }

        /// <summary>
        /// The decimal spinner is capped at 8 here, so the patterns built in OK and in the preview
        /// have at most eight zero places. Layout is suspended until every control has been added
        /// to its table cell.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTextFormat));
            this.grpFormat = new VelveTo.Controls.GroupBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lstFormatType = new System.Windows.Forms.ListBox();
            this.tlpRight = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCustom = new System.Windows.Forms.Panel();
            this.tlpCustom = new System.Windows.Forms.TableLayoutPanel();
            this.btnFormatHelper = new VelveTo.Controls.GlassButton();
            this.lblFormatString = new System.Windows.Forms.Label();
            this.txtFormatString = new System.Windows.Forms.TextBox();
            this.pnlNumber = new System.Windows.Forms.Panel();
            this.tlpNumber = new System.Windows.Forms.TableLayoutPanel();
            this.lblDecimalLength = new System.Windows.Forms.Label();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.nudDecimalLength = new System.Windows.Forms.NumericUpDown();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.chkShowCommon = new System.Windows.Forms.CheckBox();
            this.lblPreview = new System.Windows.Forms.Label();
            this.lblPreviewCaption = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.btnCancel = new VelveTo.Controls.GlassButton();
            this.btnOK = new VelveTo.Controls.GlassButton();
            this.grpFormat.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpRight.SuspendLayout();
            this.pnlCustom.SuspendLayout();
            this.tlpCustom.SuspendLayout();
            this.pnlNumber.SuspendLayout();
            this.tlpNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimalLength)).BeginInit();
            this.SuspendLayout();
            // 
            // grpFormat
            // 
            this.grpFormat.BackColor = System.Drawing.Color.Transparent;
            this.grpFormat.Controls.Add(this.tlpMain);
            this.grpFormat.Location = new System.Drawing.Point(6, 7);
            this.grpFormat.Name = Resources2.StringTable.gAxz2GG121(3158);
            this.grpFormat.Size = new System.Drawing.Size(468, 182);
            this.grpFormat.StartPosition = 5;
            this.grpFormat.TabIndex = 2;
            this.grpFormat.Text = Resources2.StringTable.gAxz2GG121(39288);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.52252F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.47748F));
            this.tlpMain.Controls.Add(this.lstFormatType, 0, 0);
            this.tlpMain.Controls.Add(this.tlpRight, 1, 0);
            this.tlpMain.Location = new System.Drawing.Point(6, 29);
            this.tlpMain.Name = Resources2.StringTable.gAxz2GG121(9000);
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Size = new System.Drawing.Size(459, 153);
            this.tlpMain.TabIndex = 1;
            // 
            // lstFormatType
            // 
            this.lstFormatType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstFormatType.FormattingEnabled = true;
            this.lstFormatType.Location = new System.Drawing.Point(3, 3);
            this.lstFormatType.Name = Resources2.StringTable.gAxz2GG121(39300);
            this.lstFormatType.Size = new System.Drawing.Size(97, 132);
            this.lstFormatType.TabIndex = 0;
            this.lstFormatType.SelectedIndexChanged += new System.EventHandler(this.lstFormatType_SelectedIndexChanged);
            // 
            // tlpRight
            // 
            this.tlpRight.ColumnCount = 1;
            this.tlpRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight.Controls.Add(this.pnlCustom, 0, 0);
            this.tlpRight.Controls.Add(this.pnlNumber, 0, 1);
            this.tlpRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRight.Location = new System.Drawing.Point(103, 0);
            this.tlpRight.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRight.Name = Resources2.StringTable.gAxz2GG121(3212);
            this.tlpRight.RowCount = 2;
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight.Size = new System.Drawing.Size(356, 153);
            this.tlpRight.TabIndex = 1;
            // 
            // pnlCustom
            // 
            this.pnlCustom.Controls.Add(this.tlpCustom);
            this.pnlCustom.Location = new System.Drawing.Point(3, 3);
            this.pnlCustom.Name = Resources2.StringTable.gAxz2GG121(35654);
            this.pnlCustom.Size = new System.Drawing.Size(350, 28);
            this.pnlCustom.TabIndex = 1;
            // 
            // tlpCustom
            // 
            this.tlpCustom.ColumnCount = 3;
            this.tlpCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.07143F));
            this.tlpCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68.92857F));
            this.tlpCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpCustom.Controls.Add(this.btnFormatHelper, 2, 0);
            this.tlpCustom.Controls.Add(this.lblFormatString, 0, 0);
            this.tlpCustom.Controls.Add(this.txtFormatString, 1, 0);
            this.tlpCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCustom.Location = new System.Drawing.Point(0, 0);
            this.tlpCustom.Name = Resources2.StringTable.gAxz2GG121(31958);
            this.tlpCustom.RowCount = 1;
            this.tlpCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCustom.Size = new System.Drawing.Size(350, 28);
            this.tlpCustom.TabIndex = 0;
            // 
            // btnFormatHelper
            // 
            this.btnFormatHelper.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFormatHelper.BackColor = System.Drawing.Color.Transparent;
            this.btnFormatHelper.BackImage = ((System.Drawing.Image)(resources.GetObject(Resources2.StringTable.gAxz2GG121(36550))));
            this.btnFormatHelper.Location = new System.Drawing.Point(262, 3);
            this.btnFormatHelper.Name = Resources2.StringTable.gAxz2GG121(33990);
            this.btnFormatHelper.Size = new System.Drawing.Size(39, 22);
            this.btnFormatHelper.TabIndex = 1;
            this.btnFormatHelper.Text = Resources2.StringTable.gAxz2GG121(6200);
            this.btnFormatHelper.UseVisualStyleBackColor = true;
            this.btnFormatHelper.Click += new System.EventHandler(this.btnFormatHelper_Click);
            // 
            // lblFormatString
            // 
            this.lblFormatString.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFormatString.AutoSize = true;
            this.lblFormatString.Location = new System.Drawing.Point(22, 7);
            this.lblFormatString.Name = Resources2.StringTable.gAxz2GG121(36598);
            this.lblFormatString.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblFormatString.Size = new System.Drawing.Size(55, 13);
            this.lblFormatString.TabIndex = 11;
            this.lblFormatString.Text = Resources2.StringTable.gAxz2GG121(39320);
            this.lblFormatString.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFormatString
            // 
            this.txtFormatString.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtFormatString.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFormatString.Location = new System.Drawing.Point(80, 3);
            this.txtFormatString.Margin = new System.Windows.Forms.Padding(0);
            this.txtFormatString.MaxLength = 100;
            this.txtFormatString.Name = Resources2.StringTable.gAxz2GG121(39332);
            this.txtFormatString.Size = new System.Drawing.Size(179, 21);
            this.txtFormatString.TabIndex = 0;
            // 
            // pnlNumber
            // 
            this.pnlNumber.Controls.Add(this.tlpNumber);
            this.pnlNumber.Location = new System.Drawing.Point(0, 34);
            this.pnlNumber.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNumber.Name = Resources2.StringTable.gAxz2GG121(39354);
            this.pnlNumber.Size = new System.Drawing.Size(356, 119);
            this.pnlNumber.TabIndex = 2;
            // 
            // tlpNumber
            // 
            this.tlpNumber.ColumnCount = 3;
            this.tlpNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpNumber.Controls.Add(this.lblDecimalLength, 0, 0);
            this.tlpNumber.Controls.Add(this.lblPrefix, 0, 1);
            this.tlpNumber.Controls.Add(this.nudDecimalLength, 1, 0);
            this.tlpNumber.Controls.Add(this.txtPrefix, 1, 1);
            this.tlpNumber.Controls.Add(this.chkShowCommon, 2, 0);
            this.tlpNumber.Controls.Add(this.lblPreview, 1, 3);
            this.tlpNumber.Controls.Add(this.lblPreviewCaption, 0, 3);
            this.tlpNumber.Controls.Add(this.lblUnit, 0, 2);
            this.tlpNumber.Controls.Add(this.txtUnit, 1, 2);
            this.tlpNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNumber.Location = new System.Drawing.Point(0, 0);
            this.tlpNumber.Margin = new System.Windows.Forms.Padding(0);
            this.tlpNumber.Name = Resources2.StringTable.gAxz2GG121(30538);
            this.tlpNumber.RowCount = 5;
            this.tlpNumber.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNumber.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNumber.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNumber.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpNumber.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpNumber.Size = new System.Drawing.Size(356, 119);
            this.tlpNumber.TabIndex = 0;
            // 
            // lblDecimalLength
            // 
            this.lblDecimalLength.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDecimalLength.AutoSize = true;
            this.lblDecimalLength.Location = new System.Drawing.Point(32, 7);
            this.lblDecimalLength.Name = Resources2.StringTable.gAxz2GG121(17596);
            this.lblDecimalLength.Size = new System.Drawing.Size(55, 13);
            this.lblDecimalLength.TabIndex = 0;
            this.lblDecimalLength.Text = Resources2.StringTable.gAxz2GG121(39370);
            // 
            // lblPrefix
            // 
            this.lblPrefix.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Location = new System.Drawing.Point(32, 34);
            this.lblPrefix.Name = Resources2.StringTable.gAxz2GG121(18320);
            this.lblPrefix.Size = new System.Drawing.Size(55, 13);
            this.lblPrefix.TabIndex = 1;
            this.lblPrefix.Text = Resources2.StringTable.gAxz2GG121(39382);
            // 
            // nudDecimalLength
            // 
            this.nudDecimalLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudDecimalLength.Location = new System.Drawing.Point(93, 3);
            this.nudDecimalLength.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.nudDecimalLength.Name = Resources2.StringTable.gAxz2GG121(39394);
            this.nudDecimalLength.Size = new System.Drawing.Size(56, 21);
            this.nudDecimalLength.TabIndex = 0;
            this.nudDecimalLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudDecimalLength.ValueChanged += new System.EventHandler(this.nudDecimalLength_ValueChanged);
            // 
            // txtPrefix
            // 
            this.txtPrefix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrefix.Location = new System.Drawing.Point(93, 30);
            this.txtPrefix.MaxLength = 8;
            this.txtPrefix.Name = Resources2.StringTable.gAxz2GG121(39416);
            this.txtPrefix.Size = new System.Drawing.Size(76, 21);
            this.txtPrefix.TabIndex = 2;
            this.txtPrefix.TextChanged += new System.EventHandler(this.txtPrefix_TextChanged);
            // 
            // chkShowCommon
            // 
            this.chkShowCommon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkShowCommon.AutoSize = true;
            this.chkShowCommon.Location = new System.Drawing.Point(183, 5);
            this.chkShowCommon.Name = Resources2.StringTable.gAxz2GG121(39442);
            this.chkShowCommon.Size = new System.Drawing.Size(134, 17);
            this.chkShowCommon.TabIndex = 1;
            this.chkShowCommon.Text = Resources2.StringTable.gAxz2GG121(39462);
            this.chkShowCommon.UseVisualStyleBackColor = true;
            this.chkShowCommon.CheckedChanged += new System.EventHandler(this.chkShowCommon_CheckedChanged);
            // 
            // lblPreview
            // 
            this.lblPreview.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPreview.AutoSize = true;
            this.tlpNumber.SetColumnSpan(this.lblPreview, 2);
            this.lblPreview.Location = new System.Drawing.Point(93, 87);
            this.lblPreview.Name = Resources2.StringTable.gAxz2GG121(18288);
            this.lblPreview.Size = new System.Drawing.Size(43, 13);
            this.lblPreview.TabIndex = 3;
            this.lblPreview.Text = Resources2.StringTable.gAxz2GG121(5840);
            // 
            // lblPreviewCaption
            // 
            this.lblPreviewCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPreviewCaption.AutoSize = true;
            this.lblPreviewCaption.Location = new System.Drawing.Point(56, 87);
            this.lblPreviewCaption.Name = Resources2.StringTable.gAxz2GG121(18166);
            this.lblPreviewCaption.Size = new System.Drawing.Size(31, 13);
            this.lblPreviewCaption.TabIndex = 1;
            this.lblPreviewCaption.Text = Resources2.StringTable.gAxz2GG121(39488);
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(32, 61);
            this.lblUnit.Name = Resources2.StringTable.gAxz2GG121(32920);
            this.lblUnit.Size = new System.Drawing.Size(55, 13);
            this.lblUnit.TabIndex = 1;
            this.lblUnit.Text = Resources2.StringTable.gAxz2GG121(39496);
            // 
            // txtUnit
            // 
            this.txtUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnit.Location = new System.Drawing.Point(93, 57);
            this.txtUnit.MaxLength = 8;
            this.txtUnit.Name = Resources2.StringTable.gAxz2GG121(39508);
            this.txtUnit.Size = new System.Drawing.Size(76, 21);
            this.txtUnit.TabIndex = 2;
            this.txtUnit.TextChanged += new System.EventHandler(this.txtPrefix_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackImage = ((System.Drawing.Image)(resources.GetObject(Resources2.StringTable.gAxz2GG121(3100))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(408, 195);
            this.btnCancel.Name = Resources2.StringTable.gAxz2GG121(3064);
            this.btnCancel.Size = new System.Drawing.Size(66, 37);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = Resources2.StringTable.gAxz2GG121(3142);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackImage = ((System.Drawing.Image)(resources.GetObject(Resources2.StringTable.gAxz2GG121(17986))));
            this.btnOK.Location = new System.Drawing.Point(337, 195);
            this.btnOK.Name = Resources2.StringTable.gAxz2GG121(18020);
            this.btnOK.Size = new System.Drawing.Size(66, 37);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = Resources2.StringTable.gAxz2GG121(3000);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmTextFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 237);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpFormat);
            this.Name = Resources2.StringTable.gAxz2GG121(39526);
            this.Text = Resources2.StringTable.gAxz2GG121(39556);
            this.Load += new System.EventHandler(this.frmTextFormat_Load);
            this.grpFormat.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpRight.ResumeLayout(false);
            this.pnlCustom.ResumeLayout(false);
            this.tlpCustom.ResumeLayout(false);
            this.tlpCustom.PerformLayout();
            this.pnlNumber.ResumeLayout(false);
            this.tlpNumber.ResumeLayout(false);
            this.tlpNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimalLength)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
