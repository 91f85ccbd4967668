/*
 * Hosts a single LabelPreView control on a plain Form, not BaseChildForm. The control's size and
 * position are fixed in InitializeComponent, and the form adds no behaviour of its own.
 */
namespace VelveTo.Forms
{
    using global::VelveTo.Controls;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class frmPreview : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Sized 622 by 505 and placed at (27, 34) inside a 752 by 631 client area.
        /// </summary>
        private LabelPreView LabelPreView1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmPreview()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.LabelPreView1 = new LabelPreView();
            base.SuspendLayout();
            this.LabelPreView1.BackColor = Color.Silver;
            this.LabelPreView1.Location = new Point(0x1b, 0x22);
            this.LabelPreView1.Name = "LabelPreView1";
            this.LabelPreView1.Size = new Size(0x26e, 0x1f9);
            this.LabelPreView1.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x2f0, 0x277);
            this.Controls.Add(this.LabelPreView1);
            this.Name = "frmPreview";
            this.Text = "frmPreview";
            base.ResumeLayout(false);
        }
    }
}
