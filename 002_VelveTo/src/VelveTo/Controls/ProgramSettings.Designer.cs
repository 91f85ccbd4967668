namespace VelveTo.Controls
{
    partial class ProgramSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramSettings));
            this.btnAddDataBase = new GlassButton();
            this.textBox = new TextBoxControls.PlainTextBox();
            this._SettingsGroup = new GroupBox();
            this.cbProDic = new System.Windows.Forms.ComboBox();
            this.btnAddProDic = new GlassButton();
            this._SettingsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAddDataBase
            // 
            this.btnAddDataBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddDataBase.BackColor = System.Drawing.Color.Transparent;
            this.btnAddDataBase.BackImage = ((System.Drawing.Image)(resources.GetObject("btnAddDataBase.BackImage")));
            this.btnAddDataBase.ButtonMenu = null;
            this.btnAddDataBase.CornerRadius = 0;
            this.btnAddDataBase.Location = new System.Drawing.Point(199, 150);
            this.btnAddDataBase.Name = "btnAddDataBase";
            this.btnAddDataBase.Size = new System.Drawing.Size(73, 34);
            this.btnAddDataBase.TabIndex = 0;
            this.btnAddDataBase.Text = "Add";
            this.btnAddDataBase.UseVisualStyleBackColor = true;
            this.btnAddDataBase.Click += new System.EventHandler(this.btnAddDataBase_Click);
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.textBox.Location = new System.Drawing.Point(3, 34);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(268, 24);
            this.textBox.TabIndex = 1;
            this.textBox.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // _SettingsGroup
            // 
            this._SettingsGroup.BackColor = System.Drawing.Color.Transparent;
            this._SettingsGroup.Controls.Add(this.cbProDic);
            this._SettingsGroup.Controls.Add(this.btnAddProDic);
            this._SettingsGroup.Controls.Add(this.btnAddDataBase);
            this._SettingsGroup.Controls.Add(this.textBox);
            this._SettingsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this._SettingsGroup.Location = new System.Drawing.Point(0, 0);
            this._SettingsGroup.Name = "_SettingsGroup";
            this._SettingsGroup.Size = new System.Drawing.Size(276, 187);
            this._SettingsGroup.StartPosition = 5;
            this._SettingsGroup.TabIndex = 1;
            this._SettingsGroup.Text = "Program";
            this._SettingsGroup.Paint += new System.Windows.Forms.PaintEventHandler(this._SettingsGroup_Paint);
            // 
            // cbProDic
            // 
            this.cbProDic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbProDic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProDic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbProDic.FormattingEnabled = true;
            this.cbProDic.Location = new System.Drawing.Point(3, 34);
            this.cbProDic.Name = "cbProDic";
            this.cbProDic.Size = new System.Drawing.Size(270, 24);
            this.cbProDic.TabIndex = 2;
            this.cbProDic.SelectedIndexChanged += new System.EventHandler(this.cbProDic_SelectedIndexChanged);
            // 
            // btnAddProDic
            // 
            this.btnAddProDic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddProDic.BackColor = System.Drawing.Color.Transparent;
            this.btnAddProDic.BackImage = ((System.Drawing.Image)(resources.GetObject("btnAddProDic.BackImage")));
            this.btnAddProDic.ButtonMenu = null;
            this.btnAddProDic.CornerRadius = 0;
            this.btnAddProDic.Location = new System.Drawing.Point(4, 150);
            this.btnAddProDic.Name = "btnAddProDic";
            this.btnAddProDic.Size = new System.Drawing.Size(85, 34);
            this.btnAddProDic.TabIndex = 0;
            this.btnAddProDic.Text = "Add Program";
            this.btnAddProDic.UseVisualStyleBackColor = true;
            this.btnAddProDic.Visible = false;
            this.btnAddProDic.Click += new System.EventHandler(this.btnAddProDic_Click);
            // 
            // ProgramSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._SettingsGroup);
            this.Name = "ProgramSettings";
            this.Size = new System.Drawing.Size(276, 187);
            this.Load += new System.EventHandler(this.ProgramSettings_Load);
            this._SettingsGroup.ResumeLayout(false);
            this._SettingsGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        private GlassButton btnAddDataBase;
        private TextBoxControls.PlainTextBox textBox;
        private GroupBox _SettingsGroup;
        private System.Windows.Forms.ComboBox cbProDic;
        private GlassButton btnAddProDic;
    }
}
