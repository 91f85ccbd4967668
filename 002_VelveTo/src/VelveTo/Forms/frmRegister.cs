/*
 * Shows the licensed company and edition, then tries at once to register from an attached USB HID
 * key. The register button runs the same routine. That routine finds the device, checks an
 * identifier read from it against an expected value, and reads a profile block. It strips framing
 * from the block, splits it on '|' and gives the fields to the license store, then saves a key
 * built from the machine code. The offline button saves a trial license instead.
 */
using VelveTo.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace VelveTo.Forms
{
    public class frmRegister : BaseChildForm
    {
        #region " Private Fields "
        private bool m_IsOk = false;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private VelveTo.Controls.GroupBox groupBox1;
        private VelveTo.Controls.CustomLabel lblRegisterKeyCaption;
        private VelveTo.Controls.CustomLabel lblEditionCaption;
        private VelveTo.Controls.CustomLabel lblCompanyCaption;
        private TextBoxControls.PlainTextBox txtRegisterKey;
        private VelveTo.Controls.CustomLabel lblEdition;
        private VelveTo.Controls.CustomLabel lblCommpany;
        private VelveTo.Controls.GlassButton btnRegister;
        internal VelveTo.Controls.GlassButton OfflineButton;
        #endregion

        #region " Constructors "
        public frmRegister()
            : base()
        {
            InitializeComponent();
            this.Size = new System.Drawing.Size(0,0);

        }              

        #endregion

        #region " Private Events "

        /// <summary>
        /// Runs on Load, so registration is attempted before the user clicks anything. The labels
        /// are filled first, so they show the state from before that attempt.
        /// </summary>
        private void InitForm(object sender, EventArgs e)
        {
            lblCommpany.Text = Licensing.LicenseManager.Commpany;
            lblEdition.Text = Licensing.LicenseManager.EditionString;
            OnClick(null, null);
        }
        #endregion

        #region " Publics "

        /// <summary>
        /// Returns whatever is typed in the text box, which MaxLength limits to 16 characters. The
        /// registration routine never reads it.
        /// </summary>
        public string RegisterKey
        {
            get { return txtRegisterKey.Text; }
        }
        #endregion
        #region " events handler "
        /// <summary>
        /// Sets DialogResult to OK when the device is missing, on any exception, or after a
        /// successful apply. If the device is found but the identifier does not match, or the block
        /// read is empty, it returns without closing and the form stays open.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {
            try
            {
                string strOut = "";
                string p = string.Empty;
                
                // Number of bytes requested from the device memory block, read from offset 0.
                const ushort PROFILE_LEN = 100;
                
                HidInterop.HidDeviceNative api = new HidInterop.HidDeviceNative();

                // A return of 0 means the device was found, and p receives the device path that
                // every later call uses.
                int nRet = api.FindDevicePath(0, ref p);
                if (nRet == 0)
                {
                    int len;
                    string smdev;
                    string strСompNo = "";
                    smdev = Resources2.StringTable.GetString(37926);
                    len = HidInterop.HidDeviceNative.lstrlenA(smdev) + 1;
                    if (len < 8)len = 8;
                    nRet = api.ProcessBufferToHex(smdev, ref strСompNo, p);
                    if (nRet == 0 && strСompNo == Resources2.StringTable.GetString(37946))
                    {
                        api.ReadMemoryBlock(ref strOut, 0, PROFILE_LEN, Resources2.StringTable.GetString(37986), Resources2.StringTable.GetString(38006), p);
                        if (!string.IsNullOrEmpty(strOut))
                        {
                            if (strOut[0] < 48)
                            {
                                strOut = strOut.Substring(1);
                            }
                            // Cuts the text at the first marker character. A marker at index 0 is
                            // left in place, because IndexOf must be greater than 0.
                            if (strOut.IndexOf((char)63733) > 0)
                            {
                                strOut = strOut.Remove(strOut.IndexOf((char)63733));
                            }
                            // Removes a fixed substring, trims, then splits on '|', so "A|B|C"
                            // gives ApplyLicense three fields.
                            var myString = strOut.Replace(Resources2.StringTable.GetString(6200), "").Trim().Split('|');
                            LicenseStorage.LicenseKeyStore.ApplyLicense(myString);

                            // Stored only if ApplyLicense returns without throwing. A throw skips
                            // both this and the success message.
                            Code128Support.LicenseHelper.SaveLicenseKey(Licensing.LicenseManager.GenerateMachineCode());

                            Dialogs.MessageDialog.ShowInfo(string.Format(Resources2.StringTable.GetString(38026), LabelPrinting5.StringTables.MessageText.Register_Success, Licensing.LicenseManager.Commpany, Licensing.LicenseManager.EditionString));
                            m_IsOk = true;
                            this.DialogResult = DialogResult.OK;
                        }

                    }
                }
                else
                {
                    Dialogs.MessageDialog.ShowInfo(LabelPrinting5.StringTables.MessageText.USB_Key_NotFound);
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Dialogs.MessageDialog.ShowException(ex);
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Offline path: there is no device check. It records a trial license tied to the machine
        /// code and closes the form with OK.
        /// </summary>
        private void OnCancel(object sender, EventArgs e)
        {
            Code128Support.LicenseHelper.SaveTrialLicense(Licensing.LicenseManager.GenerateMachineCode());
            m_IsOk = true;
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegister));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblRegisterKeyCaption = new VelveTo.Controls.CustomLabel();
            this.lblEditionCaption = new VelveTo.Controls.CustomLabel();
            this.lblCompanyCaption = new VelveTo.Controls.CustomLabel();
            this.txtRegisterKey = new TextBoxControls.PlainTextBox();
            this.lblEdition = new VelveTo.Controls.CustomLabel();
            this.lblCommpany = new VelveTo.Controls.CustomLabel();
            this.groupBox1 = new VelveTo.Controls.GroupBox();
            this.btnRegister = new VelveTo.Controls.GlassButton();
            this.OfflineButton = new VelveTo.Controls.GlassButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.24859F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 71.75141F));
            this.tableLayoutPanel1.Controls.Add(this.lblRegisterKeyCaption, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblEditionCaption, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCompanyCaption, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtRegisterKey, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblEdition, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCommpany, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 35);
            this.tableLayoutPanel1.Name = Resources2.StringTable.GetString(9000);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(354, 92);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblRegisterKeyCaption
            // 
            this.lblRegisterKeyCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRegisterKeyCaption.AutoSize = true;
            this.lblRegisterKeyCaption.Location = new System.Drawing.Point(54, 8);
            this.lblRegisterKeyCaption.Name = Resources2.StringTable.GetString(10014);
            this.lblRegisterKeyCaption.Size = new System.Drawing.Size(43, 13);
            this.lblRegisterKeyCaption.TabIndex = 0;
            this.lblRegisterKeyCaption.Text = Resources2.StringTable.GetString(33720);
            // 
            // lblEditionCaption
            // 
            this.lblEditionCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEditionCaption.AutoSize = true;
            this.lblEditionCaption.Location = new System.Drawing.Point(66, 39);
            this.lblEditionCaption.Name = Resources2.StringTable.GetString(9062);
            this.lblEditionCaption.Size = new System.Drawing.Size(31, 13);
            this.lblEditionCaption.TabIndex = 0;
            this.lblEditionCaption.Text = Resources2.StringTable.GetString(33730);
            // 
            // lblCompanyCaption
            // 
            this.lblCompanyCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCompanyCaption.AutoSize = true;
            this.lblCompanyCaption.Location = new System.Drawing.Point(66, 70);
            this.lblCompanyCaption.Name = Resources2.StringTable.GetString(9098);
            this.lblCompanyCaption.Size = new System.Drawing.Size(31, 13);
            this.lblCompanyCaption.TabIndex = 0;
            this.lblCompanyCaption.Text = Resources2.StringTable.GetString(33844);
            // 
            // txtRegisterKey
            // 
            this.txtRegisterKey.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtRegisterKey.Location = new System.Drawing.Point(103, 4);
            this.txtRegisterKey.MaxLength = 16;
            this.txtRegisterKey.Name = Resources2.StringTable.GetString(33738);
            this.txtRegisterKey.Size = new System.Drawing.Size(227, 21);
            this.txtRegisterKey.TabIndex = 0;
            // 
            // lblEdition
            // 
            this.lblEdition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEdition.AutoSize = true;
            this.lblEdition.Location = new System.Drawing.Point(103, 39);
            this.lblEdition.Name = Resources2.StringTable.GetString(33754);
            this.lblEdition.Size = new System.Drawing.Size(43, 13);
            this.lblEdition.TabIndex = 0;
            this.lblEdition.Text = Resources2.StringTable.GetString(33776);
            // 
            // lblCommpany
            // 
            this.lblCommpany.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCommpany.AutoSize = true;
            this.lblCommpany.Location = new System.Drawing.Point(103, 70);
            this.lblCommpany.Name = Resources2.StringTable.GetString(33828);
            this.lblCommpany.Size = new System.Drawing.Size(0, 13);
            this.lblCommpany.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(6, 4);
            this.groupBox1.Name = Resources2.StringTable.GetString(33684);
            this.groupBox1.Size = new System.Drawing.Size(360, 150);
            this.groupBox1.StartPosition = 5;
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = Resources2.StringTable.GetString(33708);
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.BackImage = (System.Drawing.Image)resources.GetObject(Resources2.StringTable.GetString(33602));
            this.btnRegister.CornerRadius = 0;
            this.btnRegister.Location = new System.Drawing.Point(144, 158);
            this.btnRegister.Name = Resources2.StringTable.GetString(33638);
            this.btnRegister.Size = new System.Drawing.Size(110, 35);
            this.btnRegister.TabIndex = 1;
            this.btnRegister.Text = Resources2.StringTable.GetString(33654);
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.OnClick);
            // 
            // OfflineButton
            // 
            this.OfflineButton.BackColor = System.Drawing.Color.Transparent;
            this.OfflineButton.BackImage = (System.Drawing.Image)resources.GetObject(Resources2.StringTable.GetString(38052));
            this.OfflineButton.CornerRadius = 0;
            this.OfflineButton.Location = new System.Drawing.Point(260, 158);
            this.OfflineButton.Name = Resources2.StringTable.GetString(38088);
            this.OfflineButton.Size = new System.Drawing.Size(106, 35);
            this.OfflineButton.TabIndex = 2;
            this.OfflineButton.Text = Resources2.StringTable.GetString(38104);
            this.OfflineButton.UseVisualStyleBackColor = true;
            this.OfflineButton.Click += new System.EventHandler(this.OnCancel);
            // 
            // frmRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(371, 198);
            this.Controls.Add(this.OfflineButton);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.groupBox1);
            this.Name = Resources2.StringTable.GetString(38134);
            this.Text = Resources2.StringTable.GetString(38160);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.Load += new System.EventHandler(this.InitForm);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
