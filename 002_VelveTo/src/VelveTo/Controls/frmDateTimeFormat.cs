/*
 * A dialog for typing a custom date-time format string while a label previews the current time in
 * that format. Each text change tries DateTime.Now.ToString and, only when that succeeds, copies
 * the text into the public FormatText field, which the caller reads after ShowDialog returns OK.
 * The caller may set FormatText before showing the dialog; Load copies it into the box, and the
 * preview then runs through TextChanged. The add button returns OK, and the cancel button returns
 * Cancel through its DialogResult property.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VelveTo.Controls;
using LabelPrinting5;
using TextBoxControls;

#endregion

namespace VelveTo.Controls
{
    /// <summary>
    /// 날자 포멧
    /// </summary>
    public class frmDateTimeFormat : BaseChildForm
    {
        private IContainer components;
        private GroupBox GroupFormat;
        private PlainTextBox dateTimeString;
        private CustomLabel DateTimeLabel;
        private GroupBox GroupHelp;
        private GlassButton GlassCancel;
        private GlassButton GlassAdd;

        /// <summary>
        /// 생성자
        /// </summary>
        public frmDateTimeFormat()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 값이 바뀌었을때
        /// </summary>
        private void TextChangedEvent(object sender, EventArgs e)
        {
            try
            {
                // Empty text leaves both the preview and FormatText unchanged, so clearing the box
                // and pressing add still returns the previous value.
                if (this.dateTimeString.Text.Length > 0)
                {
                    this.DateTimeLabel.Text = DateTime.Now.ToString(this.dateTimeString.Text);
                    // Reached only after formatting succeeded, so FormatText holds either the
                    // value handed in or the last text that formatted without error.
                    FormatText = this.dateTimeString.Text;
                }
            }
            catch
            {
                // The preview shows the error message built around the rejected string. The box
                // keeps it, so a format that is valid only once complete can be typed on.
                this.DateTimeLabel.Text = string.Format(StringTables.MessageText.Format_Error, string.Format(@"String.Format(""{0}"", DateTime.Now);", this.dateTimeString.Text));
            }
        }
        /// <summary>
        /// 결과값
        /// </summary>
        public string FormatText = string.Empty;

        /// <summary>
        /// Shows the format handed in, and its preview, when the dialog opens.
        /// </summary>
        private void LoadEvent(object sender, EventArgs e)
        {
            this.dateTimeString.Text = FormatText;
        }

        /// <summary>
        /// 추가
        /// </summary>
        private void EventAdd(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form; the text is not checked again here.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 리소스 해제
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
        /// 폼 초기화
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDateTimeFormat));
            this.GroupFormat = new GroupBox();
            this.DateTimeLabel = new CustomLabel();
            this.dateTimeString = new PlainTextBox();
            this.GroupHelp = new GroupBox();
            this.GlassCancel = new GlassButton();
            this.GlassAdd = new GlassButton();
            this.GroupFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupFormat
            // 
            this.GroupFormat.BackColor = Color.Transparent;
            this.GroupFormat.Controls.Add(this.DateTimeLabel);
            this.GroupFormat.Controls.Add(this.dateTimeString);
            this.GroupFormat.Location = new Point(5, 5);
            this.GroupFormat.Name = "GroupFormat";
            this.GroupFormat.Size = new Size(340, 101);
            this.GroupFormat.TabIndex = 2;
            this.GroupFormat.Text = "날자 포멧";
            // 
            // DateTimeLabel
            // 
            this.DateTimeLabel.Location = new Point(7, 68);
            this.DateTimeLabel.Name = "DateTimeLabel";
            this.DateTimeLabel.Size = new Size(325, 23);
            this.DateTimeLabel.TabIndex = 1;
            this.DateTimeLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dateTimeString
            // 
            this.dateTimeString.Location = new Point(7, 39);
            this.dateTimeString.Name = "dateTimeString";
            this.dateTimeString.Size = new Size(325, 21);
            this.dateTimeString.TabIndex = 0;
            this.dateTimeString.TextAlign = HorizontalAlignment.Center;
            this.dateTimeString.TextChanged += new EventHandler(this.TextChangedEvent);
            // 
            // GroupHelp
            // 
            this.GroupHelp.BackColor = Color.Transparent;
            this.GroupHelp.Location = new Point(5, 112);
            this.GroupHelp.Name = "GroupHelp";
            this.GroupHelp.Size = new Size(340, 133);
            this.GroupHelp.TabIndex = 1;
            this.GroupHelp.Text = "도움말";
            // 
            // GlassCancel
            // 
            this.GlassCancel.BackColor = Color.Transparent;
            this.GlassCancel.BackImage = (Image)resources.GetObject("GlassCancel.BackImage");
            this.GlassCancel.DialogResult = DialogResult.Cancel;
            this.GlassCancel.Location = new Point(257, 251);
            this.GlassCancel.Name = "GlassCancel";
            this.GlassCancel.Size = new Size(88, 34);
            this.GlassCancel.TabIndex = 1;
            this.GlassCancel.Text = "취소";
            this.GlassCancel.UseVisualStyleBackColor = true;
            // 
            // GlassAdd
            // 
            this.GlassAdd.BackColor = Color.Transparent;
            this.GlassAdd.BackImage = (Image)resources.GetObject("GlassAdd.BackImage");
            this.GlassAdd.Location = new Point(163, 251);
            this.GlassAdd.Name = "GlassAdd";
            this.GlassAdd.Size = new Size(88, 34);
            this.GlassAdd.TabIndex = 0;
            this.GlassAdd.Text = "추가";
            this.GlassAdd.UseVisualStyleBackColor = true;
            this.GlassAdd.Click += new EventHandler(this.EventAdd);
            // 
            // frmDateTimeFormat
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(349, 292);
            this.Controls.Add(this.GlassAdd);
            this.Controls.Add(this.GlassCancel);
            this.Controls.Add(this.GroupHelp);
            this.Controls.Add(this.GroupFormat);
            this.Name = "frmDateTimeFormat";
            this.Text = "날자 포멧";
            this.Load += new EventHandler(this.LoadEvent);
            this.GroupFormat.ResumeLayout(false);
            this.GroupFormat.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
