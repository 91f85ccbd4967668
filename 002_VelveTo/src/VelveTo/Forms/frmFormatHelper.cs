/*
 * Shows a fixed grid of bordered white labels under three bold headings (Cycle Info, Batch Info,
 * Enter Finished Date), with one OK button; every control and its text is set once in
 * InitializeComponent, and no code reads or changes the labels afterwards.
 */
namespace VelveTo.Forms
{
    using global::VelveTo.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class frmFormatHelper : BaseChildForm
    {
        /// <summary>
        /// Stays null because InitializeComponent never adds to it, so Dispose skips it and the
        /// controls are released through base.Dispose.
        /// </summary>
        private IContainer components = null;
        private Label EnterFinishedDate;
        private Label Bacteria;
        private Label Chemical;
        private Label TestNo;
        private Label StartDate;
        private Label RFIDTool;
        private Label Colony;
        private Label Energy;
        private Label Load;
        private Label CPS;
        private Label Cycle;
        private Label Dwell;
        private GlassButton OK;
        private Label SenseRange;
        private Label ShieldResistance;
        private Label Label1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmFormatHelper()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BBStyleLabel_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal touches components; finalizer-path calls go straight to the
            // base.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFormatHelper));
            this.EnterFinishedDate = new Label();
            this.Bacteria = new Label();
            this.Chemical = new Label();
            this.TestNo = new Label();
            this.StartDate = new Label();
            this.RFIDTool = new Label();
            this.Colony = new Label();
            this.Energy = new Label();
            this.Load = new Label();
            this.CPS = new Label();
            this.Cycle = new Label();
            this.Dwell = new Label();
            this.SenseRange = new Label();
            this.ShieldResistance = new Label();
            this.OK = new GlassButton();
            this.Label1 = new Label();
            this.SuspendLayout();
            this.EnterFinishedDate.AutoSize = true;
            this.EnterFinishedDate.BackColor = Color.Transparent;
            this.EnterFinishedDate.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.EnterFinishedDate.Location = new Point(0x113, 9);
            this.EnterFinishedDate.Name = "EnterFinishedDate";
            this.EnterFinishedDate.Size = new Size(110, 0x12);
            this.EnterFinishedDate.TabIndex = 10;
            this.EnterFinishedDate.Text = "Enter Finished Date";
            this.Bacteria.BackColor = Color.White;
            this.Bacteria.BorderStyle = BorderStyle.FixedSingle;
            this.Bacteria.Location = new Point(0x113, 0x60);
            this.Bacteria.Name = "Bacteria";
            this.Bacteria.Size = new Size(0x80, 0x12);
            this.Bacteria.TabIndex = 9;
            this.Bacteria.Text = "%Bacteria";
            this.Bacteria.TextAlign = ContentAlignment.MiddleLeft;
            this.Chemical.BackColor = Color.White;
            this.Chemical.BorderStyle = BorderStyle.FixedSingle;
            this.Chemical.Location = new Point(0x8e, 0x60);
            this.Chemical.Name = "Chemical";
            this.Chemical.Size = new Size(0x80, 0x12);
            this.Chemical.TabIndex = 8;
            this.Chemical.Text = "%Chemicals";
            this.Chemical.TextAlign = ContentAlignment.MiddleLeft;
            this.TestNo.BackColor = Color.White;
            this.TestNo.BorderStyle = BorderStyle.FixedSingle;
            this.TestNo.Location = new Point(0x113, 0x22);
            this.TestNo.Name = "TestNo";
            this.TestNo.Size = new Size(0x80, 0x12);
            this.TestNo.TabIndex = 13;
            this.TestNo.Text = "~";
            this.TestNo.TextAlign = ContentAlignment.MiddleLeft;
            this.StartDate.BackColor = Color.White;
            this.StartDate.BorderStyle = BorderStyle.FixedSingle;
            this.StartDate.Location = new Point(8, 0x60);
            this.StartDate.Name = "StartDate";
            this.StartDate.Size = new Size(0x80, 0x12);
            this.StartDate.TabIndex = 12;
            this.StartDate.Text = "RT";
            this.StartDate.TextAlign = ContentAlignment.MiddleLeft;
            this.RFIDTool.BackColor = Color.White;
            this.RFIDTool.BorderStyle = BorderStyle.FixedSingle;
            this.RFIDTool.Location = new Point(0x113, 0x41);
            this.RFIDTool.Name = "RFIDTool";
            this.RFIDTool.Size = new Size(0x80, 0x12);
            this.RFIDTool.TabIndex = 11;
            this.RFIDTool.Text = "SenseShield";
            this.RFIDTool.TextAlign = ContentAlignment.MiddleLeft;
            this.Colony.BackColor = Color.White;
            this.Colony.BorderStyle = BorderStyle.FixedSingle;
            this.Colony.Location = new Point(0x8e, 0x22);
            this.Colony.Name = "Colony";
            this.Colony.Size = new Size(0x80, 0x12);
            this.Colony.TabIndex = 4;
            this.Colony.Text = "#Colonies";
            this.Colony.TextAlign = ContentAlignment.MiddleLeft;
            this.Energy.BackColor = Color.White;
            this.Energy.BorderStyle = BorderStyle.FixedSingle;
            this.Energy.Location = new Point(0x8e, 0x41);
            this.Energy.Name = "Energy";
            this.Energy.Size = new Size(0x80, 0x12);
            this.Energy.TabIndex = 3;
            this.Energy.Text = "Lot ID";
            this.Energy.TextAlign = ContentAlignment.MiddleLeft;
            this.Load.BackColor = Color.White;
            this.Load.BorderStyle = BorderStyle.FixedSingle;
            this.Load.Location = new Point(8, 0x41);
            this.Load.Name = "Load";
            this.Load.Size = new Size(0x80, 0x12);
            this.Load.TabIndex = 2;
            this.Load.Text = "VPM";
            this.Load.TextAlign = ContentAlignment.MiddleLeft;
            this.CPS.BackColor = Color.White;
            this.CPS.BorderStyle = BorderStyle.FixedSingle;
            this.CPS.Location = new Point(8, 0x22);
            this.CPS.Name = "CPS";
            this.CPS.Size = new Size(0x80, 0x12);
            this.CPS.TabIndex = 7;
            this.CPS.Text = "Cycle #";
            this.CPS.TextAlign = ContentAlignment.MiddleLeft;
            this.Cycle.AutoSize = true;
            this.Cycle.BackColor = Color.Transparent;
            this.Cycle.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Cycle.Location = new Point(8, 9);
            this.Cycle.Name = "Cycle";
            this.Cycle.Size = new Size(0x4c, 0x12);
            this.Cycle.TabIndex = 6;
            this.Cycle.Text = "Cycle Info";
            this.Dwell.AutoSize = true;
            this.Dwell.BackColor = Color.Transparent;
            this.Dwell.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Dwell.Location = new Point(0x8e, 9);
            this.Dwell.Name = "Dwell";
            this.Dwell.Size = new Size(0x4c, 0x12);
            this.Dwell.TabIndex = 5;
            this.Dwell.Text = "Batch Info";
            this.SenseRange.BackColor = Color.White;
            this.SenseRange.BorderStyle = BorderStyle.FixedSingle;
            this.SenseRange.Location = new Point(8, 0x7e);
            this.SenseRange.Name = "SenseRange";
            this.SenseRange.Size = new Size(0x80, 0x12);
            this.SenseRange.TabIndex = 12;
            this.SenseRange.Text = "SenseRange";
            this.SenseRange.TextAlign = ContentAlignment.MiddleLeft;
            this.ShieldResistance.BackColor = Color.White;
            this.ShieldResistance.BorderStyle = BorderStyle.FixedSingle;
            this.ShieldResistance.Location = new Point(0x8e, 0x7e);
            this.ShieldResistance.Name = "ShieldResistance";
            this.ShieldResistance.Size = new Size(0x80, 0x12);
            this.ShieldResistance.TabIndex = 8;
            this.ShieldResistance.Text = "ShieldResistance";
            this.ShieldResistance.TextAlign = ContentAlignment.MiddleLeft;
            this.ShieldResistance.Click += new EventHandler(this.BBStyleLabel_Click);
            this.OK.BackColor = Color.Transparent;
            this.OK.BackImage = (Image) resources.GetObject("OK.BackImage");
            this.OK.CornerRadius = 0;
            this.OK.DialogResult = DialogResult.Cancel;
            this.OK.Location = new Point(0x14c, 0x97);
            this.OK.Name = "OK";
            this.OK.Size = new Size(0x47, 0x22);
            this.OK.TabIndex = 14;
            this.OK.Text = " OK";
            this.OK.UseVisualStyleBackColor = true;
            this.Label1.BackColor = Color.White;
            this.Label1.BorderStyle = BorderStyle.FixedSingle;
            this.Label1.Location = new Point(0x113, 0x7e);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(0x80, 0x12);
            this.Label1.TabIndex = 9;
            this.Label1.Text = "Lot Sensor";
            this.Label1.TextAlign = ContentAlignment.MiddleLeft;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(410, 0xc0);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.EnterFinishedDate);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Bacteria);
            this.Controls.Add(this.ShieldResistance);
            this.Controls.Add(this.Chemical);
            this.Controls.Add(this.TestNo);
            this.Controls.Add(this.SenseRange);
            this.Controls.Add(this.StartDate);
            this.Controls.Add(this.RFIDTool);
            this.Controls.Add(this.Colony);
            this.Controls.Add(this.Energy);
            this.Controls.Add(this.Load);
            this.Controls.Add(this.CPS);
            this.Controls.Add(this.Cycle);
            this.Controls.Add(this.Dwell);
            this.Name = "frmFormatHelper";
            this.Text = "Replace Text";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
