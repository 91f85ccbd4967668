namespace VelveTo.Forms
{
    partial class frmSystemSetting
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystemSetting));
            this.grpLanguage = new VelveTo.Controls.GroupBox();
            this.tlpLanguage = new System.Windows.Forms.TableLayoutPanel();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new VelveTo.Controls.CustomLabel();
            this.grpUnit = new VelveTo.Controls.GroupBox();
            this.tlpUnit = new System.Windows.Forms.TableLayoutPanel();
            this.lblUnit = new VelveTo.Controls.CustomLabel();
            this.flpUnit = new System.Windows.Forms.FlowLayoutPanel();
            this.rdoMM = new System.Windows.Forms.RadioButton();
            this.rdoInch = new System.Windows.Forms.RadioButton();
            this.btnOK = new VelveTo.Controls.GlassButton();
            this.btnCancel = new VelveTo.Controls.GlassButton();
            this.grpLanguage.SuspendLayout();
            this.tlpLanguage.SuspendLayout();
            this.grpUnit.SuspendLayout();
            this.tlpUnit.SuspendLayout();
            this.flpUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLanguage
            // 
            this.grpLanguage.BackColor = System.Drawing.Color.Transparent;
            this.grpLanguage.Controls.Add(this.tlpLanguage);
            this.grpLanguage.Location = new System.Drawing.Point(5, 5);
            this.grpLanguage.Name = "grpLanguage";
            this.grpLanguage.Size = new System.Drawing.Size(300, 84);
            this.grpLanguage.StartPosition = 5;
            this.grpLanguage.TabIndex = 0;
            this.grpLanguage.Text = "Language";
            // 
            // tlpLanguage
            // 
            this.tlpLanguage.ColumnCount = 2;
            this.tlpLanguage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.16783F));
            this.tlpLanguage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.83217F));
            this.tlpLanguage.Controls.Add(this.cmbLanguage, 1, 0);
            this.tlpLanguage.Controls.Add(this.lblLanguage, 0, 0);
            this.tlpLanguage.Location = new System.Drawing.Point(7, 38);
            this.tlpLanguage.Name = "tlpLanguage";
            this.tlpLanguage.RowCount = 1;
            this.tlpLanguage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLanguage.Size = new System.Drawing.Size(286, 28);
            this.tlpLanguage.TabIndex = 0;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(94, 4);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(165, 21);
            this.cmbLanguage.TabIndex = 1;
            // 
            // lblLanguage
            // 
            this.lblLanguage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(57, 7);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(31, 13);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = "Language";
            // 
            // grpUnit
            // 
            this.grpUnit.BackColor = System.Drawing.Color.Transparent;
            this.grpUnit.Controls.Add(this.tlpUnit);
            this.grpUnit.Enabled = false;
            this.grpUnit.Location = new System.Drawing.Point(5, 95);
            this.grpUnit.Name = "grpUnit";
            this.grpUnit.Size = new System.Drawing.Size(300, 84);
            this.grpUnit.StartPosition = 5;
            this.grpUnit.TabIndex = 0;
            this.grpUnit.Text = "Unit";
            // 
            // tlpUnit
            // 
            this.tlpUnit.ColumnCount = 2;
            this.tlpUnit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.16783F));
            this.tlpUnit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.83217F));
            this.tlpUnit.Controls.Add(this.lblUnit, 0, 0);
            this.tlpUnit.Controls.Add(this.flpUnit, 1, 0);
            this.tlpUnit.Location = new System.Drawing.Point(7, 41);
            this.tlpUnit.Name = "tlpUnit";
            this.tlpUnit.RowCount = 1;
            this.tlpUnit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpUnit.Size = new System.Drawing.Size(286, 28);
            this.tlpUnit.TabIndex = 0;
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(33, 7);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(55, 13);
            this.lblUnit.TabIndex = 0;
            this.lblUnit.Text = "Unit";
            // 
            // flpUnit
            // 
            this.flpUnit.Controls.Add(this.rdoMM);
            this.flpUnit.Controls.Add(this.rdoInch);
            this.flpUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpUnit.Location = new System.Drawing.Point(94, 3);
            this.flpUnit.Name = "flpUnit";
            this.flpUnit.Size = new System.Drawing.Size(189, 22);
            this.flpUnit.TabIndex = 1;
            // 
            // rdoMM
            // 
            this.rdoMM.AutoSize = true;
            this.rdoMM.Enabled = false;
            this.rdoMM.Location = new System.Drawing.Point(3, 3);
            this.rdoMM.Name = "rdoMM";
            this.rdoMM.Size = new System.Drawing.Size(65, 17);
            this.rdoMM.TabIndex = 0;
            this.rdoMM.TabStop = true;
            this.rdoMM.Text = "MM";
            this.rdoMM.UseVisualStyleBackColor = true;
            // 
            // rdoInch
            // 
            this.rdoInch.AutoSize = true;
            this.rdoInch.Enabled = false;
            this.rdoInch.Location = new System.Drawing.Point(74, 3);
            this.rdoInch.Name = "rdoInch";
            this.rdoInch.Size = new System.Drawing.Size(61, 17);
            this.rdoInch.TabIndex = 0;
            this.rdoInch.TabStop = true;
            this.rdoInch.Text = "Inch";
            this.rdoInch.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackImage")));
            this.btnOK.CornerRadius = 0;
            this.btnOK.Location = new System.Drawing.Point(151, 185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(74, 32);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackImage")));
            this.btnCancel.CornerRadius = 0;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(231, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 32);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSystemSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 224);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpUnit);
            this.Controls.Add(this.grpLanguage);
            this.Name = "frmSystemSetting";
            this.Text = "System Setting";
            this.Load += new System.EventHandler(this.frmSystemSetting_Load);
            this.grpLanguage.ResumeLayout(false);
            this.tlpLanguage.ResumeLayout(false);
            this.tlpLanguage.PerformLayout();
            this.grpUnit.ResumeLayout(false);
            this.tlpUnit.ResumeLayout(false);
            this.tlpUnit.PerformLayout();
            this.flpUnit.ResumeLayout(false);
            this.flpUnit.PerformLayout();
            this.ResumeLayout(false);
        }

        private VelveTo.Controls.GroupBox grpLanguage;
        private VelveTo.Controls.GroupBox grpUnit;
        private VelveTo.Controls.CustomLabel lblUnit;
        private VelveTo.Controls.GlassButton btnOK;
        private VelveTo.Controls.GlassButton btnCancel;
        private System.Windows.Forms.TableLayoutPanel tlpLanguage;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private VelveTo.Controls.CustomLabel lblLanguage;
        private System.Windows.Forms.TableLayoutPanel tlpUnit;
        private System.Windows.Forms.FlowLayoutPanel flpUnit;
        private System.Windows.Forms.RadioButton rdoMM;
        private System.Windows.Forms.RadioButton rdoInch;
    }
}
