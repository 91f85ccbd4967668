/*
 * Shows a borderless print-progress dialog that polls the shared counter
 * PrintProcess.NowPrintCount every 50 ms and mirrors it in a progress bar and three labels. Both
 * paths run through one Timer: Timer_Tick calls pb_Status to refresh the display. Once the count
 * equals the bar's MaxValue, Timer_Tick slows the timer to 2 seconds and adds Timer_Tick1, which
 * closes the form. The close label stops the timer and closes early.
 */
using System.Drawing;
using System.Windows.Forms;
using VelveTo.Common;

namespace VelveTo.Forms
{
    public class frmPrintInfo : BaseChildForm
    {
        private System.ComponentModel.IContainer components;
        private Label lb_Close;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbl_Total;
        private Label lbl_nums;
        private Label lbl_percent;
        private VelveTo.Controls.ProcessBar pb;
        private VelveTo.Controls.CustomLabel lblTotalCaption;
        private VelveTo.Controls.CustomLabel lblNumsCaption;
        private VelveTo.Controls.CustomLabel lblPercentCaption;
        private VelveTo.Controls.CustomLabel lblTitle;
        /// <summary>
        /// Created outside the components container, so Dispose releases it separately.
        /// </summary>
        private Timer timer = new Timer();

        public frmPrintInfo()
        {
            InitializeComponent();

            timer.Enabled = false;
            // Ticks arrive through the message loop, so the nums constructor sets MaxValue before
            // the first poll.
            timer.Interval = 50;
            timer.Tick += Timer_Tick;
            timer.Start();
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void Timer_Tick(object sender, System.EventArgs e)
        {
            pb_Status(PrintProcess.NowPrintCount);
            // Timer_Tick stays subscribed after the switch, so on the next 2-second tick both
            // handlers run and Timer_Tick1 closes the form.
            if (PrintProcess.NowPrintCount == pb.MaxValue)
            {                
                timer.Enabled = false;
                timer.Stop();
                timer.Interval = 2000;
                timer.Enabled = true;
                timer.Tick += Timer_Tick1;
                timer.Start();
            }

        }

        private void pb_Status(int i)
        {
            if (pb.MaxValue > i)
            {
                pb.Value = i;
                lbl_nums.Text = i.ToString();
                // With 3 of 8 pages done: 3/8*100 = 37.5, shown as "37.5%".
                lbl_percent.Text = (((float)i / (float)pb.MaxValue) * 100).ToString("##.#") + "%";
            }
            else
            {
                // A count at or above MaxValue is clamped to a full bar and "100%".
                pb.Value = pb.MaxValue;
                lbl_nums.Text = pb.MaxValue.ToString();
                lbl_percent.Text = "100%";
                timer.Enabled = true;
                timer.Start();
            }
        }

        /// <summary>
        /// With nums 0 and a count of 0, the first tick shows 100% and starts the 2-second close.
        /// </summary>
        public frmPrintInfo(int nums) : this()
        {
            pb.Value = 0;
            pb.MaxValue = nums;
            lbl_Total.Text = nums.ToString();
        }

        private void lb_Close_Click(object sender, System.EventArgs e)
        {
            timer.Stop();
            Close();
        }

        private void lb_Close_MouseUp(object sender, MouseEventArgs e)
        {
            lb_Close.ForeColor = Color.Green;
        }

        private void lb_Close_MouseEnter(object sender, System.EventArgs e)
        {
            lb_Close.ForeColor = Color.Green;
        }

        private void lb_Close_MouseLeave(object sender, System.EventArgs e)
        {
            lb_Close.ForeColor = Color.Gray;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lb_Close = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Total = new System.Windows.Forms.Label();
            this.lbl_nums = new System.Windows.Forms.Label();
            this.lbl_percent = new System.Windows.Forms.Label();
            this.pb = new VelveTo.Controls.ProcessBar();
            this.lblTotalCaption = new VelveTo.Controls.CustomLabel();
            this.lblNumsCaption = new VelveTo.Controls.CustomLabel();
            this.lblPercentCaption = new VelveTo.Controls.CustomLabel();
            this.lblTitle = new VelveTo.Controls.CustomLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_Close
            // 
            this.lb_Close.AutoSize = true;
            this.lb_Close.BackColor = System.Drawing.Color.Transparent;
            this.lb_Close.Font = new System.Drawing.Font(Resources2.StringTable.gAxz2GG121(37742), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lb_Close.ForeColor = System.Drawing.Color.Gray;
            this.lb_Close.Location = new System.Drawing.Point(289, 1);
            this.lb_Close.Name = Resources2.StringTable.gAxz2GG121(36402);
            this.lb_Close.Size = new System.Drawing.Size(26, 19);
            this.lb_Close.TabIndex = 3;
            this.lb_Close.Text = Resources2.StringTable.gAxz2GG121(19690);
            this.lb_Close.MouseLeave += new System.EventHandler(this.lb_Close_MouseLeave);
            this.lb_Close.Click += new System.EventHandler(this.lb_Close_Click);
            this.lb_Close.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lb_Close_MouseUp);
            this.lb_Close.MouseEnter += new System.EventHandler(this.lb_Close_MouseEnter);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.47514F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.52486F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_Total, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_nums, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_percent, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalCaption, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblNumsCaption, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPercentCaption, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(11, 56);
            this.tableLayoutPanel1.Name = Resources2.StringTable.gAxz2GG121(9000);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(293, 92);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // lbl_Total
            // 
            this.lbl_Total.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_Total.AutoSize = true;
            this.lbl_Total.Font = new System.Drawing.Font(Resources2.StringTable.gAxz2GG121(15806), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Total.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbl_Total.Location = new System.Drawing.Point(133, 6);
            this.lbl_Total.Name = Resources2.StringTable.gAxz2GG121(37762);
            this.lbl_Total.Size = new System.Drawing.Size(19, 18);
            this.lbl_Total.TabIndex = 1;
            this.lbl_Total.Text = Resources2.StringTable.gAxz2GG121(5224);
            // 
            // lbl_nums
            // 
            this.lbl_nums.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_nums.AutoSize = true;
            this.lbl_nums.Font = new System.Drawing.Font(Resources2.StringTable.gAxz2GG121(15806), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_nums.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbl_nums.Location = new System.Drawing.Point(133, 36);
            this.lbl_nums.Name = Resources2.StringTable.gAxz2GG121(37780);
            this.lbl_nums.Size = new System.Drawing.Size(19, 18);
            this.lbl_nums.TabIndex = 0;
            this.lbl_nums.Text = Resources2.StringTable.gAxz2GG121(5224);
            // 
            // lbl_percent
            // 
            this.lbl_percent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_percent.AutoSize = true;
            this.lbl_percent.Font = new System.Drawing.Font(Resources2.StringTable.gAxz2GG121(15806), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_percent.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbl_percent.Location = new System.Drawing.Point(133, 67);
            this.lbl_percent.Name = Resources2.StringTable.gAxz2GG121(37802);
            this.lbl_percent.Size = new System.Drawing.Size(39, 18);
            this.lbl_percent.TabIndex = 0;
            this.lbl_percent.Text = Resources2.StringTable.gAxz2GG121(37824);
            // 
            // pb
            // 
            this.pb.BackColor = System.Drawing.Color.Transparent;
            this.pb.Location = new System.Drawing.Point(10, 155);
            this.pb.MaxValue = 100;
            this.pb.Name = Resources2.StringTable.gAxz2GG121(37832);
            this.pb.Size = new System.Drawing.Size(294, 34);
            this.pb.TabIndex = 6;
            this.pb.Value = 50;
            // 
            // lblTotalCaption
            // 
            this.lblTotalCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTotalCaption.AutoSize = true;
            this.lblTotalCaption.Font = new System.Drawing.Font(Resources2.StringTable.gAxz2GG121(2832), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCaption.Location = new System.Drawing.Point(50, 5);
            this.lblTotalCaption.Name = Resources2.StringTable.gAxz2GG121(10014);
            this.lblTotalCaption.Size = new System.Drawing.Size(77, 19);
            this.lblTotalCaption.TabIndex = 2;
            this.lblTotalCaption.Text = Resources2.StringTable.gAxz2GG121(37286);
            // 
            // lblNumsCaption
            // 
            this.lblNumsCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNumsCaption.AutoSize = true;
            this.lblNumsCaption.Font = new System.Drawing.Font(Resources2.StringTable.gAxz2GG121(2832), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumsCaption.Location = new System.Drawing.Point(67, 35);
            this.lblNumsCaption.Name = Resources2.StringTable.gAxz2GG121(9062);
            this.lblNumsCaption.Size = new System.Drawing.Size(60, 19);
            this.lblNumsCaption.TabIndex = 2;
            this.lblNumsCaption.Text = Resources2.StringTable.gAxz2GG121(37858);
            // 
            // lblPercentCaption
            // 
            this.lblPercentCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPercentCaption.AutoSize = true;
            this.lblPercentCaption.Font = new System.Drawing.Font(Resources2.StringTable.gAxz2GG121(2832), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercentCaption.Location = new System.Drawing.Point(33, 66);
            this.lblPercentCaption.Name = Resources2.StringTable.gAxz2GG121(9098);
            this.lblPercentCaption.Size = new System.Drawing.Size(94, 19);
            this.lblPercentCaption.TabIndex = 2;
            this.lblPercentCaption.Text = Resources2.StringTable.gAxz2GG121(37868);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font(Resources2.StringTable.gAxz2GG121(2832), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(12, 2);
            this.lblTitle.Name = Resources2.StringTable.gAxz2GG121(9134);
            this.lblTitle.Size = new System.Drawing.Size(275, 43);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = Resources2.StringTable.gAxz2GG121(37882);
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmPrintInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = global::VelveTo.Properties.Resources.ReportBackground;
            this.ClientSize = new System.Drawing.Size(314, 200);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lb_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = Resources2.StringTable.gAxz2GG121(37898);
            this.Text = Resources2.StringTable.gAxz2GG121(37898);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// Runs 2 seconds after completion is reached.
        /// </summary>
        private void Timer_Tick1(object sender, System.EventArgs e)
        {
            timer.Stop();
            Close();
        }
    }
}
