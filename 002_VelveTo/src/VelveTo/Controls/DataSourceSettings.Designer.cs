using System;
using System.Drawing;
using System.Windows.Forms;
namespace VelveTo.Controls
{
    partial class DataSourceSettings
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceSettings));
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.grbValue = new VelveTo.Controls.GroupBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.grbDataSourceSetting = new VelveTo.Controls.GroupBox();
            this.btnDataAdd = new VelveTo.Controls.GlassButton();
            this.pnlPropControl = new System.Windows.Forms.Panel();
            this.cbox_ValueTextType_SelectIndexChange = new System.Windows.Forms.ComboBox();
            this.grbDataSource = new VelveTo.Controls.GroupBox();
            this.btnDown = new VelveTo.Controls.GlassButton();
            this.btnUp = new VelveTo.Controls.GlassButton();
            this.btnUpdate = new VelveTo.Controls.GlassButton();
            this.btnDel = new VelveTo.Controls.GlassButton();
            this.lBox_DataIsEdit = new System.Windows.Forms.ListBox();
            this.tlp.SuspendLayout();
            this.grbValue.SuspendLayout();
            this.grbDataSourceSetting.SuspendLayout();
            this.grbDataSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.ColumnCount = 2;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 271F));
            this.tlp.Controls.Add(this.grbValue, 0, 1);
            this.tlp.Controls.Add(this.grbDataSourceSetting, 1, 0);
            this.tlp.Controls.Add(this.grbDataSource, 0, 0);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Location = new System.Drawing.Point(0, 0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 2;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlp.Size = new System.Drawing.Size(451, 305);
            this.tlp.TabIndex = 0;
            // 
            // grbValue
            // 
            this.grbValue.BackColor = System.Drawing.Color.Transparent;
            this.tlp.SetColumnSpan(this.grbValue, 2);
            this.grbValue.Controls.Add(this.txtValue);
            this.grbValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbValue.Location = new System.Drawing.Point(3, 228);
            this.grbValue.Name = "grbValue";
            this.grbValue.Size = new System.Drawing.Size(445, 74);
            this.grbValue.StartPosition = (int)VelveTo.Controls.GroupBox.StartPositions.BottomLeft;
            this.grbValue.TabIndex = 0;
            this.grbValue.Text = "值预览";
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValue.Location = new System.Drawing.Point(4, 28);
            this.txtValue.Multiline = true;
            this.txtValue.Name = "txtValue";
            this.txtValue.ReadOnly = true;
            this.txtValue.Size = new System.Drawing.Size(437, 43);
            this.txtValue.TabIndex = 0;
            // 
            // grbDataSourceSetting
            // 
            this.grbDataSourceSetting.BackColor = System.Drawing.Color.Transparent;
            this.grbDataSourceSetting.Controls.Add(this.btnDataAdd);
            this.grbDataSourceSetting.Controls.Add(this.pnlPropControl);
            this.grbDataSourceSetting.Controls.Add(this.cbox_ValueTextType_SelectIndexChange);
            this.grbDataSourceSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbDataSourceSetting.Location = new System.Drawing.Point(183, 3);
            this.grbDataSourceSetting.Name = "grbDataSourceSetting";
            this.grbDataSourceSetting.Size = new System.Drawing.Size(265, 219);
            this.grbDataSourceSetting.StartPosition = (int)VelveTo.Controls.GroupBox.StartPositions.BottomLeft;
            this.grbDataSourceSetting.TabIndex = 1;
            this.grbDataSourceSetting.Text = "值设置";
            // 
            // btnDataAdd
            // 
            this.btnDataAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnDataAdd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDataAdd.Location = new System.Drawing.Point(238, 26);
            this.btnDataAdd.Name = "btnDataAdd";
            this.btnDataAdd.Size = new System.Drawing.Size(25, 20);
            this.btnDataAdd.TabIndex = 2;
            this.btnDataAdd.Text = "增";
            this.btnDataAdd.UseVisualStyleBackColor = false;
            this.btnDataAdd.Visible = false;
            this.btnDataAdd.Click += new System.EventHandler(this.btnDataAdd_Click);
            // 
            // pnlPropControl
            // 
            this.pnlPropControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPropControl.Location = new System.Drawing.Point(7, 27);
            this.pnlPropControl.Name = "pnlPropControl";
            this.pnlPropControl.Size = new System.Drawing.Size(252, 189);
            this.pnlPropControl.TabIndex = 1;
            // 
            // cbox_ValueTextType_SelectIndexChange
            // 
            this.cbox_ValueTextType_SelectIndexChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_ValueTextType_SelectIndexChange.FormattingEnabled = true;
            this.cbox_ValueTextType_SelectIndexChange.Location = new System.Drawing.Point(103, 0);
            this.cbox_ValueTextType_SelectIndexChange.Name = "cbox_ValueTextType_SelectIndexChange";
            this.cbox_ValueTextType_SelectIndexChange.Size = new System.Drawing.Size(162, 20);
            this.cbox_ValueTextType_SelectIndexChange.TabIndex = 0;
            this.cbox_ValueTextType_SelectIndexChange.SelectedIndexChanged += new System.EventHandler(this.cbox_ValueTextType_SelectIndexChange_SelectedIndexChanged);
            // 
            // grbDataSource
            // 
            this.grbDataSource.BackColor = System.Drawing.Color.Transparent;
            this.grbDataSource.Controls.Add(this.btnDown);
            this.grbDataSource.Controls.Add(this.btnUp);
            this.grbDataSource.Controls.Add(this.btnUpdate);
            this.grbDataSource.Controls.Add(this.btnDel);
            this.grbDataSource.Controls.Add(this.lBox_DataIsEdit);
            this.grbDataSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbDataSource.Location = new System.Drawing.Point(3, 3);
            this.grbDataSource.Name = "grbDataSource";
            this.grbDataSource.Size = new System.Drawing.Size(174, 219);
            this.grbDataSource.StartPosition = (int)VelveTo.Controls.GroupBox.StartPositions.BottomLeft;
            this.grbDataSource.TabIndex = 0;
            this.grbDataSource.Text = "值列表";
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.BackImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackImage")));
            this.btnDown.Enabled = false;
            this.btnDown.ImageSize = new System.Drawing.Size(16, 16);
            this.btnDown.Location = new System.Drawing.Point(40, 183);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(31, 29);
            this.btnDown.TabIndex = 2;
            this.btnDown.Text = "下移";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.cbox_RightClickMenu_DownSelectedIndexChanged);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.BackImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackImage")));
            this.btnUp.Enabled = false;
            this.btnUp.ImageSize = new System.Drawing.Size(16, 16);
            this.btnUp.Location = new System.Drawing.Point(5, 183);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(31, 29);
            this.btnUp.TabIndex = 1;
            this.btnUp.Text = "上移";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.cbox_RightClickMenu_UpSelectedIndexChanged);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdate.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.BackImage = ((System.Drawing.Image)(resources.GetObject("btnUpdate.BackImage")));
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Image = global::VelveTo.Properties.Resources.update;
            this.btnUpdate.ImageSize = new System.Drawing.Size(16, 16);
            this.btnUpdate.Location = new System.Drawing.Point(75, 183);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(31, 29);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.lBox_DataIsEdit_SelectedIndexChanged);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.BackImage = ((System.Drawing.Image)(resources.GetObject("btnDel.BackImage")));
            this.btnDel.Enabled = false;
            this.btnDel.Image = global::VelveTo.Properties.Resources.delete;
            this.btnDel.ImageSize = new System.Drawing.Size(16, 16);
            this.btnDel.Location = new System.Drawing.Point(110, 183);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(31, 29);
            this.btnDel.TabIndex = 4;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.cbox_RightClickMenu_DelSelectedIndexChanged);
            // 
            // lBox_DataIsEdit
            // 
            this.lBox_DataIsEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lBox_DataIsEdit.FormattingEnabled = true;
            this.lBox_DataIsEdit.ItemHeight = 12;
            this.lBox_DataIsEdit.Location = new System.Drawing.Point(5, 30);
            this.lBox_DataIsEdit.Name = "lBox_DataIsEdit";
            this.lBox_DataIsEdit.Size = new System.Drawing.Size(164, 148);
            this.lBox_DataIsEdit.TabIndex = 0;
            this.lBox_DataIsEdit.SelectedIndexChanged += new System.EventHandler(this.cbox_RightClickMenu_DoubleSelectedIndexChanged);
            this.lBox_DataIsEdit.DoubleClick += new System.EventHandler(this.cbox_RightClickMenu_EditSelectedIndexChanged);
            // 
            // DataSourceSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp);
            this.Name = "DataSourceSettings";
            this.Size = new System.Drawing.Size(451, 305);
            this.Load += new System.EventHandler(this.FormCellDataSourceProp_Load);
            this.tlp.ResumeLayout(false);
            this.grbValue.ResumeLayout(false);
            this.grbValue.PerformLayout();
            this.grbDataSourceSetting.ResumeLayout(false);
            this.grbDataSource.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp;
        private GroupBox grbValue;
        private GroupBox grbDataSourceSetting;
        private GroupBox grbDataSource;
        private System.Windows.Forms.ListBox lBox_DataIsEdit;
        private GlassButton btnDel;
        private GlassButton btnUpdate;
        private GlassButton btnUp;
        private GlassButton btnDown;
        private TextBox txtValue;
        private ComboBox cbox_ValueTextType_SelectIndexChange;
        private Panel pnlPropControl;
        private GlassButton btnDataAdd;
    }
}
