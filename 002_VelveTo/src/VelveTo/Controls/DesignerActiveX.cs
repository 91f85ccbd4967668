/*
 * Hosts the Designer in a user control that carries a COM Guid, so a host can open templates,
 * apply XML designs and values, and read back an XML command. A license check runs on load, and
 * again before each Execute while the edition is Trial. The check takes the registration string
 * from Key, decrypts a URL from it, downloads the response and validates it. Any failure switches
 * the product to an expired trial, so Key must be set before the control loads.
 */
namespace VelveTo.Controls
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Dialogs;
    using DesignerIO;
    using Code128Support;
using LicenseManager = Licensing.LicenseManager;
using System.Net;

    [Guid("D8B54005-9DBB-4650-9A80-6E9E76D69453"), ToolboxItem(false)]
    public class DesignerActiveX : BaseControl, IObjectSafety
    {
        /// <summary>
        /// Registration string used by Check: the first 16 characters are a key and the rest is
        /// encrypted.
        /// </summary>
        private string key;

        public void GetInterfacceSafyOptions(int iid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            pdwSupportedOptions = 1;//INTERFACESAFE_FOR_UNTRUSTED_CALLER
            pdwEnabledOptions = 2;
        }

        public void SetInterfaceSafetyOptions(int iid, int dwOptionSetMask, int dwEnabledOptions)
        {

        }


        private IContainer components;
        private Designer designer;

        private bool lastView = true;
        private bool lastsetting = true;
        private bool isPro = true;

        public DesignerActiveX()
        {
            InitializeComponent();
        }

        private void Designer_Load(object sender, EventArgs e)
        {

        }

        private void DesignerActiveX_Load(object sender, EventArgs e)
        {
            // Check runs after this, so a failed check still leaves item selection off.
            designer.CanSelectItem = false;
            Check(Key);
        }

        public void LoadFile(string path)
        {
            // Paths without either template extension are ignored silently, and a null path throws
            // here, outside any try.
            if (path.EndsWith(Designer.TemplateFileExt)
                || path.EndsWith(Designer.CompleteTemplateFileExt))
            {
                designer.Open(path);
            }
        }

        public void LoadFile1()
        {
            FileDialog open = new OpenFileDialog();
            open.Filter = Designer.TemplateFileFilter;
            if (open.ShowDialog() == DialogResult.OK)
            {
                designer.Open(open.FileName);
            }
        }

        public void LoadContent(string xml)
        {
            try
            {
                DesignFileIO.ApplyXmlDesign(designer, xml);
                designer.Refresh();
            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog rather than rethrown, so the caller gets no failure
                // signal.
                MessageDialog.ShowException(ex);
            }
        }

        public void Execute(string xml)
        {
            try
            {
                // While running as Trial, each call reruns the remote check before applying
                // values.
                if ((LicenseManager.Edition == ProductEdition.Trial) && isPro)
                {
                    Check(Key);
                }
                designer.SetObjectValue(xml);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }
        public string GetXmlCommand()
        {
            return designer.GetXmlCommandTemplateString();
        }
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// A null string or one shorter than 16 characters makes Substring throw. That lands in the
        /// catch just as network or validation errors do.
        /// </summary>
        private void Check(string reg)
        {
            try
            {
                // This local hides the field of the same name.
                string key = reg.Substring(0, 16);
                // The last 8 characters of the 16-character key decrypt everything after it into
                // the URL fetched below.
                string path = LicenseHelper.DecryptWithKey(reg.Substring(16), key.Substring(8));
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(path);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
                {
                    LicenseHelper.ValidateLicense(key, sr.ReadToEnd());
                }
            }
            catch (Exception e)
            {
                LicenseManager.Edition = ProductEdition.Trial;
                LicenseManager.IsExpire = true;
                SystemConfig.Expire = true;
                MessageDialog.ShowException(e);
            }
        }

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
            this.designer = new Designer();
            base.SuspendLayout();
            this.designer.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.designer.Dock = DockStyle.Fill;
            this.designer.IsAdd = true;
            this.designer.Location = new System.Drawing.Point(0, 0);
            this.designer.Name = "designer";
            this.designer.Size = new System.Drawing.Size(0x1de, 0x188);
            this.designer.TabIndex = 0;
            this.designer.Load += new EventHandler(this.Designer_Load);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.designer);
            base.Name = "DesignerActiveX";
            base.Size = new System.Drawing.Size(0x1de, 0x188);
            base.Load += new EventHandler(this.DesignerActiveX_Load);
            base.ResumeLayout(false);
        }
    }
}
