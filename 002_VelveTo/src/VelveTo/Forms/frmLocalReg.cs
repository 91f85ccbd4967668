/*
 * Shows a registration identifier built from this machine's code and lets the user paste a
 * registration code, which is checked on every edit and saved to a file when accepted. The Load
 * handler fills the read-only identifier box. Each text change in the code box calls
 * LicenseHelper.ValidateLicense, then reads edition and company from LicenseManager. The OK button
 * is disabled until that reported edition is nonzero.
 */
using Code128Support;
using VelveTo.Controls;
using TextBoxControls;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VelveTo.Forms
{
    public class frmLocalReg : BaseChildForm
    {
        private IContainer components;
        private GlassButton cmdOK;
        private VelveTo.Controls.GroupBox fraRegCode;
        private TableLayoutPanel tlp;
        private CustomLabel Label1;
        private CustomLabel Label3;
        private CustomLabel Label2;
        private PlainTextBox txtRegCode;
        private CustomLabel lblEdition;
        private CustomLabel Label5;
        private CustomLabel lblUnit;
        private PlainTextBox txtCpuid;
        private CustomLabel lblCommpany;
        public frmLocalReg()
        {
            InitializeComponent();
        }
        private void frmLocalReg_Load(object sender, System.EventArgs e)
        {
            string machineCode = Licensing.LicenseManager.GenerateMachineCode();
            // The raw machine code is inserted at index 4 of its own hash, so the hash must be at
            // least four characters long or Insert throws.
            txtCpuid.Text = LicenseHelper.HashPassword(Licensing.LicenseManager.GenerateMachineCode()).Insert(4, machineCode);
        }
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            // Any existing file is removed first, and the trimmed code then becomes its whole
            // content.
            string regFile = SystemConfig.AppBaseFolder + Resources2.StringTable.gAxz2GG121(6136);
            if (File.Exists(regFile))
            {
                File.Delete(regFile);
            }
            using (FileStream stream = new FileStream(regFile, FileMode.Create))
            {
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    writer.Write(txtRegCode.Text.Trim());
                }
            }
            // Setting DialogResult closes the form when it is shown as a modal dialog.
            DialogResult = DialogResult.OK;
        }
        private void txtRegCode_TextChanged(object sender, System.EventArgs e)
        {
            // The return value is ignored, and the labels below read LicenseManager only after
            // this call.
            LicenseHelper.ValidateLicense(Licensing.LicenseManager.GenerateMachineCode(), txtRegCode.Text);
            lblEdition.Text = Licensing.LicenseManager.EditionString;
            lblCommpany.Text = Licensing.LicenseManager.Commpany;
            // Once the edition is nonzero, the code box locks and nothing here unlocks it.
            if (Licensing.LicenseManager.Edition != 0)
            {
                cmdOK.Enabled = true;
                txtRegCode.ReadOnly = true;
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
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLocalReg));
            cmdOK = new GlassButton();
            fraRegCode = new VelveTo.Controls.GroupBox();
            tlp = new TableLayoutPanel();
            Label1 = new CustomLabel();
            Label3 = new CustomLabel();
            txtRegCode = new PlainTextBox();
            lblEdition = new CustomLabel();
            Label2 = new CustomLabel();
            txtCpuid = new PlainTextBox();
            lblUnit = new CustomLabel();
            Label5 = new CustomLabel();
            lblCommpany = new CustomLabel();
            fraRegCode.SuspendLayout();
            tlp.SuspendLayout();
            SuspendLayout();
            cmdOK.BackColor = Color.Transparent;
            cmdOK.BackImage = (Image)resources.GetObject("cmdOK.BackImage");
            cmdOK.CornerRadius = 0;
            cmdOK.Enabled = false;
            cmdOK.Location = new Point(309, 244);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(110, 35);
            cmdOK.TabIndex = 3;
            cmdOK.Text = "完  成";
            cmdOK.UseVisualStyleBackColor = true;
            cmdOK.Click += new System.EventHandler(cmdOK_Click);
            fraRegCode.BackColor = Color.Transparent;
            fraRegCode.Controls.Add(tlp);
            fraRegCode.Location = new Point(6, 6);
            fraRegCode.Name = "fraRegCode";
            fraRegCode.Size = new Size(413, 232);
            fraRegCode.StartPosition = 5;
            fraRegCode.TabIndex = 2;
            fraRegCode.Text = "注册";
            tlp.ColumnCount = 2;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.62162f));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 78.37838f));
            tlp.Controls.Add(Label1, 0, 1);
            tlp.Controls.Add(Label3, 0, 2);
            tlp.Controls.Add(txtRegCode, 1, 1);
            tlp.Controls.Add(lblEdition, 1, 2);
            tlp.Controls.Add(Label2, 0, 0);
            tlp.Controls.Add(txtCpuid, 1, 0);
            tlp.Controls.Add(lblUnit, 1, 3);
            tlp.Controls.Add(Label5, 0, 3);
            tlp.Location = new Point(3, 35);
            tlp.Name = "tlp";
            tlp.RowCount = 4;
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 90f));
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 22f));
            tlp.Size = new Size(407, 185);
            tlp.TabIndex = 0;
            Label1.Anchor = AnchorStyles.Right;
            Label1.AutoSize = true;
            Label1.Location = new Point(41, 68);
            Label1.Name = "Label1";
            Label1.Size = new Size(43, 13);
            Label1.TabIndex = 0;
            Label1.Text = "序列号:";
            Label3.Anchor = AnchorStyles.Right;
            Label3.AutoSize = true;
            Label3.Location = new Point(53, 129);
            Label3.Name = "Label3";
            Label3.Size = new Size(31, 13);
            Label3.TabIndex = 0;
            Label3.Text = "版本:";
            txtRegCode.Anchor = AnchorStyles.Left;
            txtRegCode.Location = new Point(90, 33);
            txtRegCode.MaxLength = 200;
            txtRegCode.Multiline = true;
            txtRegCode.Name = "txtRegCode";
            txtRegCode.Size = new Size(287, 83);
            txtRegCode.TabIndex = 0;
            txtRegCode.TextChanged += new System.EventHandler(txtRegCode_TextChanged);
            lblEdition.Anchor = AnchorStyles.Left;
            lblEdition.AutoSize = true;
            lblEdition.Location = new Point(90, 129);
            lblEdition.Name = "lbl";
            lblEdition.Size = new Size(43, 13);
            lblEdition.TabIndex = 0;
            lblEdition.Text = "Label4";
            Label2.Anchor = AnchorStyles.Right;
            Label2.AutoSize = true;
            Label2.Location = new Point(17, 8);
            Label2.Name = "Label2";
            Label2.Size = new Size(67, 13);
            Label2.TabIndex = 0;
            Label2.Text = "注册识别码:";
            txtCpuid.Anchor = AnchorStyles.Left;
            txtCpuid.Location = new Point(90, 4);
            txtCpuid.MaxLength = 16;
            txtCpuid.Name = "txtCpuid";
            txtCpuid.ReadOnly = true;
            txtCpuid.Size = new Size(287, 21);
            txtCpuid.TabIndex = 0;
            lblUnit.Anchor = AnchorStyles.Left;
            lblUnit.AutoSize = true;
            lblUnit.Location = new Point(90, 162);
            lblUnit.Name = "lbl";
            lblUnit.Size = new Size(0, 13);
            lblUnit.TabIndex = 0;
            Label5.Anchor = AnchorStyles.Right;
            Label5.AutoSize = true;
            Label5.Location = new Point(53, 162);
            Label5.Name = "Label5";
            Label5.Size = new Size(31, 13);
            Label5.TabIndex = 0;
            Label5.Text = "单位:";
            lblCommpany.Anchor = AnchorStyles.Left;
            lblCommpany.AutoSize = true;
            lblCommpany.Location = new Point(99, 203);
            lblCommpany.Name = "lblCommpany";
            lblCommpany.Size = new Size(43, 13);
            lblCommpany.TabIndex = 0;
            lblCommpany.Text = "Label4";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(425, 286);
            Controls.Add(lblCommpany);
            Controls.Add(cmdOK);
            Controls.Add(fraRegCode);
            Name = "frmLocalReg";
            Text = "产品本地注册";
            Load += new System.EventHandler(frmLocalReg_Load);
            fraRegCode.ResumeLayout(false);
            tlp.ResumeLayout(false);
            tlp.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
