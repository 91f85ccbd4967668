/*
 * Modal dialog for entering a program dictionary column name and its description, which callers
 * read and set through Column and ColDesc. The OK button validates the input and only then sets
 * DialogResult to OK, which closes the form; on failure it shows a message and the dialog stays
 * open. The Cancel button closes the dialog with DialogResult.Cancel through its designer setting.
 * Setting IsUpdate to true before showing the form locks the name field and skips the
 * duplicate-name check, so an existing entry can be edited.
 */
#region

using System.Linq;
using System.Windows.Forms;
using VelveTo.Controls;
using Dialogs;
using TextBoxControls;

#endregion

namespace VelveTo.Controls
{
    public class frmAddProgamDic : Form
    {
        #region Method

        /// <summary>
        ///     构造函数
        /// </summary>
        public frmAddProgamDic()
        {
            InitializeComponent();

            // The dialog defaults to add mode, which runs the duplicate check.
            IsUpdate = false;
        }

        /// <summary>
        ///     属性修改窗口是否是修改
        /// </summary>
        public bool IsUpdate { get; set; }

        /// <summary>
        ///     列名
        /// </summary>
        public string Column
        {
            get { return TxColumn.Text; }
            set { TxColumn.Text = value; }
        }

        /// <summary>
        ///     列名描述
        /// </summary>
        public string ColDesc
        {
            get { return TxColDesc.Text; }
            set { TxColDesc.Text = value; }
        }

        #endregion

        #region Evt Process

        /// <summary>
        ///     确认按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Click(object sender, System.EventArgs e)
        {
            // Whitespace-only names are rejected, but Column still returns the untrimmed text.
            if (TxColumn.Text.Trim().Length == 0)
            {
                MessageDialog.ShowInfo("的名称不能为空");
                return;
            }
            //判断是否存在
            if (SystemConfig.ProgramDic.ContainsKey(TxColumn.Text.Trim()) && !IsUpdate)
            {
                MessageDialog.ShowInfo("列名已经存在");
                return;
            }

            // Parentheses are rejected in both the name and the description.
            if (TxColumn.Text.Contains('(') || TxColumn.Text.Contains(')') || TxColDesc.Text.Contains('(') ||
                TxColDesc.Text.Contains(')'))
            {
                MessageDialog.ShowInfo("列名和描述中不能包含(,)符号");
                return;
            }

            // On a modal form, assigning DialogResult closes it; callers then read Column and
            // ColDesc.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        ///     StatementEditor_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatementEditor_Load(object sender, System.EventArgs e)
        {
            // IsUpdate must be set before the form loads for this lock to take effect.
            if (IsUpdate)
            {
                //修改模式不能修改名称
                TxColumn.Enabled = false;
            }
        }
        #endregion

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private GroupBox GroupBoxMain;
        private TableLayoutPanel TableLayoutMain;
        private CustomLabel LblColumn;
        private CustomLabel LblColDesc;
        private PlainTextBox TxColumn;
        private PlainTextBox TxColDesc;
        private GlassButton BtnCancel;
        private GlassButton BtnOK;

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            GroupBoxMain = new GroupBox();
            TableLayoutMain = new TableLayoutPanel();
            TxColumn = new PlainTextBox();
            LblColumn = new CustomLabel();
            LblColDesc = new CustomLabel();
            TxColDesc = new PlainTextBox();
            BtnCancel = new GlassButton();
            BtnOK = new GlassButton();
            GroupBoxMain.SuspendLayout();
            TableLayoutMain.SuspendLayout();
            SuspendLayout();
            // 
            // GroupBoxMain
            // 
            GroupBoxMain.BackColor = System.Drawing.Color.Transparent;
            GroupBoxMain.Controls.Add(TableLayoutMain);
            GroupBoxMain.Location = new System.Drawing.Point(5, 7);
            GroupBoxMain.Name = "GroupBoxMain";
            GroupBoxMain.Size = new System.Drawing.Size(304, 126);
            GroupBoxMain.StartPosition = 5;
            GroupBoxMain.TabIndex = 0;
            GroupBoxMain.Text = "程序字典";
            // 
            // TableLayoutMain
            // 
            TableLayoutMain.ColumnCount = 2;
            TableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.69173F));
            TableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 73.30827F));
            TableLayoutMain.Controls.Add(TxColumn, 1, 0);
            TableLayoutMain.Controls.Add(LblColumn, 0, 0);
            TableLayoutMain.Controls.Add(LblColDesc, 0, 1);
            TableLayoutMain.Controls.Add(TxColDesc, 1, 1);
            TableLayoutMain.Location = new System.Drawing.Point(19, 40);
            TableLayoutMain.Name = "TableLayoutMain";
            TableLayoutMain.RowCount = 2;
            TableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            TableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            TableLayoutMain.Size = new System.Drawing.Size(266, 71);
            TableLayoutMain.TabIndex = 1;
            // 
            // TxColumn
            // 
            TxColumn.Anchor = AnchorStyles.Left;
            TxColumn.Location = new System.Drawing.Point(74, 5);
            TxColumn.MaxLength = 20;
            TxColumn.Name = "TxColumn";
            TxColumn.Size = new System.Drawing.Size(163, 25);
            TxColumn.TabIndex = 1;
            // 
            // LblColumn
            // 
            LblColumn.Anchor = AnchorStyles.Right;
            LblColumn.AutoSize = true;
            LblColumn.Location = new System.Drawing.Point(23, 9);
            LblColumn.Name = "LblColumn";
            LblColumn.Size = new System.Drawing.Size(45, 17);
            LblColumn.TabIndex = 1;
            LblColumn.Text = "列名";
            // 
            // LblColDesc
            // 
            LblColDesc.Anchor = AnchorStyles.Right;
            LblColDesc.AutoSize = true;
            LblColDesc.Location = new System.Drawing.Point(32, 44);
            LblColDesc.Name = "LblColDesc";
            LblColDesc.Size = new System.Drawing.Size(36, 17);
            LblColDesc.TabIndex = 1;
            LblColDesc.Text = "描述";
            // 
            // TxColDesc
            // 
            TxColDesc.Anchor = AnchorStyles.Left;
            TxColDesc.Location = new System.Drawing.Point(74, 40);
            TxColDesc.MaxLength = 40;
            TxColDesc.Name = "TxColDesc";
            TxColDesc.Size = new System.Drawing.Size(163, 25);
            TxColDesc.TabIndex = 1;
            // 
            // BtnCancel
            // 
            BtnCancel.BackColor = System.Drawing.Color.Transparent;
            BtnCancel.ButtonMenu = null;
            BtnCancel.CornerRadius = 0;
            BtnCancel.DialogResult = DialogResult.Cancel;
            BtnCancel.Location = new System.Drawing.Point(229, 139);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new System.Drawing.Size(80, 35);
            BtnCancel.TabIndex = 1;
            BtnCancel.Text = "取消";
            BtnCancel.UseVisualStyleBackColor = false;
            // 
            // BtnOK
            // 
            BtnOK.BackColor = System.Drawing.Color.Transparent;
            BtnOK.ButtonMenu = null;
            BtnOK.CornerRadius = 0;
            BtnOK.Location = new System.Drawing.Point(143, 139);
            BtnOK.Name = "BtnOK";
            BtnOK.Size = new System.Drawing.Size(80, 35);
            BtnOK.TabIndex = 1;
            BtnOK.Text = "确定";
            BtnOK.UseVisualStyleBackColor = false;
            BtnOK.Click += new System.EventHandler(BtnOK_Click);
            // 
            // frmAddProgamDic
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(314, 178);
            Controls.Add(BtnOK);
            Controls.Add(BtnCancel);
            Controls.Add(GroupBoxMain);
            Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddProgamDic";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "程序字典";
            Load += new System.EventHandler(StatementEditor_Load);
            GroupBoxMain.ResumeLayout(false);
            TableLayoutMain.ResumeLayout(false);
            TableLayoutMain.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
