/*
 * Base window for top-level forms, centered on screen. The designer setup is followed by the
 * shared background color and DPI scaling.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelveTo
{
    public class BaseForm:Form
    {

        public BaseForm()
        {
            // The color is applied after InitializeComponent so the designer's fixed color is
            // replaced.
            InitializeComponent();
            this.BackColor = SystemConfig.FormBackColor;
            this.AutoScaleMode = AutoScaleMode.Dpi;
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
            this.Name = "BaseForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "BaseForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
