/*
 * Base window for dialog-style child forms: fixed dialog border, no minimize or maximize buttons,
 * centered on its parent and kept off the taskbar. After designer setup the constructor applies
 * the shared background color and DPI scaling. On Load, a title found by the form's name replaces
 * the caption, and the top-level controls are handed to the language utility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelveTo
{
    public class BaseChildForm : Form
    {

        /// <summary>
        /// BackColor is set after InitializeComponent so that SystemConfig.FormBackColor replaces
        /// the designer's fixed color.
        /// </summary>
        public BaseChildForm()
        {
            this.ShowInTaskbar = false;
            InitializeComponent();
            this.BackColor = SystemConfig.FormBackColor;
            this.AutoScaleMode = AutoScaleMode.Dpi;
        }
        
        /// <summary>
        /// Runs on Load. A non-empty tooltip found under "/Controls/" plus the form name becomes
        /// the title. Controls holds only direct children, so only those are copied into the array
        /// that is passed on.
        /// </summary>
        private void Form_AfterLoad(object sender, EventArgs e)
        {
            if (LanguageCatalog.LanguageManager.LanguageInstance.GetTooltip(String.Format("/Controls/{0}", this.Name)).Length > 0)
                this.Text = LanguageCatalog.LanguageManager.LanguageInstance.GetTooltip(String.Format("/Controls/{0}", this.Name));
            Control[] occs = new Control[this.Controls.Count];
            this.Controls.CopyTo(occs, 0);
            LanguageUtility.Instance.ApplyLanuages(occs, true, this.Name, this.Text);
        }
        
        private System.ComponentModel.IContainer components;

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
        /// Required method for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(235, 233, 237);
            this.ClientSize = new Size(292, 266);
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseChildForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "BaseChildForm";
            this.Load += new EventHandler(Form_AfterLoad);
            this.ResumeLayout(false);

        }


#endregion
    }
}
