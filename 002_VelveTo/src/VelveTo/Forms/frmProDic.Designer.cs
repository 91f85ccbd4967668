using System;
namespace VelveTo.Forms
{
    partial class frmProDic
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new VelveTo.Controls.GroupBox();
            this.lvProgDic = new VelveTo.Controls.SmartGrid();
            this.ProgramDescrition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProgramConvert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editMenuitem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteMenuitem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOK = new VelveTo.Controls.GlassButton();
            this.btnCancel = new VelveTo.Controls.GlassButton();
            this.btnAddNew = new VelveTo.Controls.GlassButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvProgDic)).BeginInit();
            this.mnuContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.lvProgDic);
            this.groupBox1.Location = new System.Drawing.Point(7, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(356, 357);
            this.groupBox1.StartPosition = (int)VelveTo.Controls.GroupBox.StartPositions.None;
            this.groupBox1.TabIndex = 2;
            this.groupBox1.Text = "File مبدلات برنامه";
            // 
            // lvProgDic
            // 
            this.lvProgDic.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.lvProgDic.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.lvProgDic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvProgDic.ColumnHeadersHeight = 28;
            this.lvProgDic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProgramDescrition,
            this.ProgramConvert});
            this.lvProgDic.ContextMenuStrip = this.mnuContext;
            this.lvProgDic.Location = new System.Drawing.Point(6, 30);
            this.lvProgDic.Name = "lvProgDic";
            this.lvProgDic.RowHeadersWidth = 28;
            this.lvProgDic.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SkyBlue;
            dataGridViewCellStyle2.SelectionForeColor= System.Drawing.SystemColors.ControlText;
            this.lvProgDic.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.lvProgDic.Size = new System.Drawing.Size(345, 322);
            this.lvProgDic.TabIndex = 0;
            this.lvProgDic.DoubleClick += new System.EventHandler(this.lvProgDic_DoubleClick);
            // 
            // ProgramDescrition
            // 
            this.ProgramDescrition.DataPropertyName = "Colomn";
            this.ProgramDescrition.HeaderText = "ستون";
            this.ProgramDescrition.Name = "ProgramDescrition";
            this.ProgramDescrition.ReadOnly = true;
            this.ProgramDescrition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ProgramDescrition.Width = 120;
            // 
            // ProgramConvert
            // 
            this.ProgramConvert.DataPropertyName = "ColDesc";
            this.ProgramConvert.HeaderText = "توضیحات";
            this.ProgramConvert.Name = "ProgramConvert";
            this.ProgramConvert.ReadOnly = true;
            this.ProgramConvert.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ProgramConvert.Width = 180;
            // 
            // mnuContext
            // 
            this.mnuContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editMenuitem,
            this.toolStripSeparator1,
            this.deleteMenuitem});
            this.mnuContext.Name = "mnuContext";
            this.mnuContext.Size = new System.Drawing.Size(149, 54);
            // 
            // editMenuitem
            // 
            this.editMenuitem.Image = global::VelveTo.Properties.Resources.update;
            this.editMenuitem.Name = "editMenuitem";
            this.editMenuitem.Size = new System.Drawing.Size(148, 22);
            this.editMenuitem.Text = "ویرایش مبدل";
            this.editMenuitem.Click += new System.EventHandler(this.editMenuitem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // deleteMenuitem
            // 
            this.deleteMenuitem.BackColor = System.Drawing.SystemColors.Control;
            this.deleteMenuitem.Image = global::VelveTo.Properties.Resources.delete;
            this.deleteMenuitem.Name = "deleteMenuitem";
            this.deleteMenuitem.Size = new System.Drawing.Size(148, 22);
            this.deleteMenuitem.Text = "حذف مبدل";
            this.deleteMenuitem.Click += new System.EventHandler(this.deleteMenuitem_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonMenu = null;
            this.btnOK.CornerRadius = 0;
            this.btnOK.Location = new System.Drawing.Point(197, 369);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 35);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "تأیید";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonMenu = null;
            this.btnCancel.CornerRadius = 0;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(283, 369);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 35);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackColor = System.Drawing.Color.Transparent;
            this.btnAddNew.ButtonMenu = null;
            this.btnAddNew.CornerRadius = 0;
            this.btnAddNew.Location = new System.Drawing.Point(7, 369);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(80, 35);
            this.btnAddNew.TabIndex = 4;
            this.btnAddNew.Text = "افزودن";
            this.btnAddNew.UseVisualStyleBackColor = false;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // frmProDic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(368, 411);
            this.Controls.Add(this.btnAddNew);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProDic";
            this.ShowInTaskbar = false;
            this.Text = "مترجم برنامه";
            this.Load += new System.EventHandler(this.frmProDic_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvProgDic)).EndInit();
            this.mnuContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private VelveTo.Controls.GroupBox groupBox1;
        private VelveTo.Controls.SmartGrid lvProgDic;
        private System.Windows.Forms.ContextMenuStrip mnuContext;
        private System.Windows.Forms.ToolStripMenuItem editMenuitem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuitem;
        private VelveTo.Controls.GlassButton btnOK;
        private VelveTo.Controls.GlassButton btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProgramDescrition;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProgramConvert;
        private VelveTo.Controls.GlassButton btnAddNew;
    }
}
