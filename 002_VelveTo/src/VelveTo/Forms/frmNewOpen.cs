/*
 * Asks whether to start a new MESS template or open a MESS file, and reports the choice only
 * through the form's DialogResult: Yes for the new template, OK for opening a file. The handler
 * names do not match their buttons, because RibbonButton2 calls RibbonButton3_Click and
 * RibbonButton3 calls RibbonButton4_Click.
 */
namespace VelveTo.Forms
{
    using global::VelveTo.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using GroupBox = global::VelveTo.Controls.GroupBox;

    public class frmNewOpen : BaseChildForm
    {
        private IContainer components = null;
        private GroupBox LEDIndicatorGroup;
        private RibbonButton RibbonButton2;
        private RibbonButton RibbonButton3;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmNewOpen()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RibbonButton3_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Yes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RibbonButton4_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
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
            this.LEDIndicatorGroup = new GroupBox();
            this.RibbonButton3 = new RibbonButton();
            this.RibbonButton2 = new RibbonButton();
            this.LEDIndicatorGroup.SuspendLayout();
            this.SuspendLayout();
            this.LEDIndicatorGroup.BackColor = Color.Transparent;
            this.LEDIndicatorGroup.Controls.Add(this.RibbonButton3);
            this.LEDIndicatorGroup.Controls.Add(this.RibbonButton2);
            this.LEDIndicatorGroup.Location = new Point(6, 6);
            this.LEDIndicatorGroup.Name = "LEDIndicatorGroup";
            this.LEDIndicatorGroup.Size = new Size(0x146, 0xb9);
            this.LEDIndicatorGroup.StartPosition = (int)GroupBox.StartPositions.BlueStart;
            this.LEDIndicatorGroup.TabIndex = 0;
            this.LEDIndicatorGroup.Text = "New or Open MESS";
            this.RibbonButton3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.RibbonButton3.Location = new Point(70, 0x67);
            this.RibbonButton3.Name = "RibbonButton3";
            this.RibbonButton3.Size = new Size(0xbb, 0x27);
            this.RibbonButton3.SmallFont = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.RibbonButton3.TabIndex = 1;
            this.RibbonButton3.Text = "Open MESS File";
            this.RibbonButton3.UseVisualStyleBackColor = true;
            this.RibbonButton3.Click += new EventHandler(this.RibbonButton4_Click);
            this.RibbonButton2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.RibbonButton2.Location = new Point(70, 0x2f);
            this.RibbonButton2.Name = "RibbonButton2";
            this.RibbonButton2.Size = new Size(0xbb, 0x27);
            this.RibbonButton2.SmallFont = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.RibbonButton2.TabIndex = 0;
            this.RibbonButton2.Text = "New MESS Template";
            this.RibbonButton2.UseVisualStyleBackColor = true;
            this.RibbonButton2.Click += new EventHandler(this.RibbonButton3_Click);
            base.AcceptButton = this.RibbonButton2;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x151, 0xc4);
            this.Controls.Add(this.LEDIndicatorGroup);
            this.Name = "frmNewOpen";
            this.Text = "New Open Settings";
            this.LEDIndicatorGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
