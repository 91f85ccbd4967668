using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelveTo;
using VelveTo.Controls;

namespace E_Label
{
partial class E_Label
    {
        /// <summary>
        /// Managed components are released only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Minimum size keeps the workspace from collapsing; Shown is wired after Load so the file
        /// opens once the window is visible.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(E_Label));
            this.workSpace1 = new WorkSpace();
            base.SuspendLayout();
            this.workSpace1.BackColor = Color.FromArgb(235, 233, 237);
            this.workSpace1.Dock = DockStyle.Fill;
            this.workSpace1.IsAdd = true;
            this.workSpace1.Location = new Point(0, 0);
            this.workSpace1.Name = "workSpace1";
            this.workSpace1.Padding = new Padding(2, 1, 1, 1);
            this.workSpace1.ProgramDataSource = null;
            this.workSpace1.Size = new Size(792, 522);
            this.workSpace1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(792, 522);
            base.Controls.Add(this.workSpace1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MinimumSize = new Size(800, 300);
            base.Name = "E_Label";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "E-Label";
            this.Text = "E-Label 2019 - Make the barcode label prints easy! - http://www.label-vendor.example ";
            base.FormClosing += this.E_Label_FormClosing;
            base.Load += this.E_Label_Load;
            base.Shown += this.E_Label_Shown;
            base.ResumeLayout(false);
        }

        private IContainer components;
        private WorkSpace workSpace1;
    }
}
