/*
 * Lets the user pick a date-time format for a label text item, either building a new DateTime
 * entity or rewriting the format of the selected one, depending on IsAdd. DateTimeList holds the
 * format strings and GlassDateTimeList shows each one rendered with the current time, index for
 * index, so a selected row maps straight back to its format. The constructor fills the presets and
 * Load renders them into the list box. The insert button adds a custom format from
 * frmDateTimeFormat at the top, and the OK button hands the chosen format on through
 * OnFireAddButtonClick.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VelveTo.Controls;
using VelveTo.DrawItems;
using LabelPrinting5;

#endregion

namespace VelveTo.Controls
{
    /// <summary>
    /// 현재시간 컨트롤 입니다.
    /// </summary>
    public class DateTimeSettings : BaseControl
    {
        private IContainer components;
        private GroupBox GroupDateTime;
        private GlassButton GlassOk;
        private System.Windows.Forms.ListBox GlassDateTimeList;
        private GlassButton GlassInsert;

        /// <summary>
        /// 날자 표시 리스트 입니다.
        /// </summary>
        private List<string> DateTimeList = new List<string>();

        /// <summary>
        /// 생성자
        /// </summary>
        public DateTimeSettings()
        {
            this.InitializeComponent();
            // The order here is the display order, because Load renders these in sequence; index 0
            // is the first preset until a custom format is inserted above it.
            this.DateTimeList.Add(@"yyyy-MM-dd HH:mm:ss");
            this.DateTimeList.Add(@"yyyy-MM-dd HH:mm");
            this.DateTimeList.Add(@"yyyy-MM-dd HH");
            this.DateTimeList.Add(@"yyyy-MM-dd tt hh");
            this.DateTimeList.Add(@"yyyy-MM-dd");
			this.DateTimeList.Add(@"yy-MM-dd tt HH");
            this.DateTimeList.Add(@"MM-dd HH:mm:ss");
            this.DateTimeList.Add(@"MM-dd HH:mm");
            this.DateTimeList.Add(@"MM-dd HH");
            this.DateTimeList.Add(@"MM-dd tt HH");
            this.DateTimeList.Add(@"MM-dd");
            this.LanguageName = @"VelveTo.Controls.DateTime.DateTimeSettings";

            // Replaces the caption set in InitializeComponent with one chosen from IsAdd at
            // construction time.
            this.GlassOk.Text = IsAdd ? StringTables.UiText.Add_Text : StringTables.UiText.Update_Text;
        }

        /// <summary>
        /// 날자 삽입하기
        /// </summary>
        private void DateTimeInsertAdd(object sender, EventArgs e)
        {
            // With a row selected, the dialog opens prefilled with the format string behind that
            // row, not its displayed text.
            frmDateTimeFormat child = new frmDateTimeFormat();
            if (this.GlassDateTimeList.SelectedIndex > -1)
            {
                child.FormatText = this.DateTimeList[this.GlassDateTimeList.SelectedIndex];
            }
            if (child.ShowDialog() == DialogResult.OK)
            {
                // Both lists are inserted at 0 together so their indices stay paired; with the 11
                // presets, a new format goes to index 0 and the presets move to 1 through 11. A
                // format already present is added again as another row.
                this.DateTimeList.Insert(0, child.FormatText);
                this.GlassDateTimeList.Items.Insert(0, DateTime.Now.ToString(child.FormatText));
                this.GlassDateTimeList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 추가시킨다.
        /// </summary>
        private void GlassOkClick(object sender, EventArgs e)
        {
            // With no row selected, the button is disabled and nothing is sent;
            // FormatSelectChanged enables it again once a row is picked.
            if (this.GlassDateTimeList.SelectedIndex < 0)
            {
                this.GlassOk.Enabled = false;
                return;
            }

            // Add mode passes a new entity carrying the format, while edit mode writes the format
            // into SelectedValueTextEntity in place and passes null.
            if (this.IsAdd)
            {
                ValueTextEntity entity = new ValueTextEntity();
                entity.TextType = ValueTextType.DateTime;
                entity.DateTimeFormat = this.DateTimeList[this.GlassDateTimeList.SelectedIndex];

                this.OnFireAddButtonClick(entity);
            }
            else
            {
                this.SelectedValueTextEntity.DateTimeFormat = this.DateTimeList[this.GlassDateTimeList.SelectedIndex];
                this.OnFireAddButtonClick(null);
            }
        }

        /// <summary>
        /// 로딩
        /// </summary>
        private void LoadEvent(object sender, EventArgs e)
        {
            foreach (string dateTimeFormat in this.DateTimeList)
            {
                this.GlassDateTimeList.Items.Add(DateTime.Now.ToString(dateTimeFormat));
            }

            // In edit mode, a format that is not among the presets is put on top and selected so
            // the current setting shows. Rows are rendered only here, so their times stay as they
            // were at load.
            if (!this.IsAdd && !this.DateTimeList.Contains(this.SelectedValueTextEntity.DateTimeFormat))
            {
                this.DateTimeList.Insert(0, this.SelectedValueTextEntity.DateTimeFormat);
                this.GlassDateTimeList.Items.Insert(0, DateTime.Now.ToString(this.SelectedValueTextEntity.DateTimeFormat));
                this.GlassDateTimeList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 포멧이 선택될때
        /// </summary>
        private void FormatSelectChanged(object sender, EventArgs e)
        {
            // Only enables the button; it starts disabled in InitializeComponent and is disabled
            // again in GlassOkClick.
            if (this.GlassDateTimeList.SelectedIndex >= 0)
            {
                this.GlassOk.Enabled = true;
            }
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
        /// 컨트롤 초기화
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DateTimeSettings));
            this.GroupDateTime = new GroupBox();
            this.GlassDateTimeList = new System.Windows.Forms.ListBox();
            this.GlassInsert = new GlassButton();
            this.GlassOk = new GlassButton();
            this.GroupDateTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupDateTime
            // 
            this.GroupDateTime.BackColor = Color.Transparent;
            this.GroupDateTime.Controls.Add(this.GlassDateTimeList);
            this.GroupDateTime.Controls.Add(this.GlassInsert);
            this.GroupDateTime.Controls.Add(this.GlassOk);
            this.GroupDateTime.Dock = DockStyle.Fill;
            this.GroupDateTime.Location = new Point(0, 0);
            this.GroupDateTime.Name = "GroupDateTime";
            this.GroupDateTime.Size = new Size(197, 168);
            this.GroupDateTime.TabIndex = 1;
            this.GroupDateTime.Text = "날자 형식";
            // 
            // GlassDateTimeList
            // 
            this.GlassDateTimeList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GlassDateTimeList.FormattingEnabled = true;
            this.GlassDateTimeList.ItemHeight = 12;
            this.GlassDateTimeList.Location = new Point(4, 27);
            this.GlassDateTimeList.Name = "GlassDateTimeList";
            this.GlassDateTimeList.Size = new Size(189, 88);
            this.GlassDateTimeList.TabIndex = 2;
            this.GlassDateTimeList.SelectedIndexChanged += new EventHandler(this.FormatSelectChanged);
            // 
            // GlassInsert
            // 
            this.GlassInsert.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.GlassInsert.BackColor = Color.Transparent;
            this.GlassInsert.BackImage = (Image)resources.GetObject("GlassInsert.BackImage");
            this.GlassInsert.Location = new Point(15, 129);
            this.GlassInsert.Name = "GlassInsert";
            this.GlassInsert.Size = new Size(99, 34);
            this.GlassInsert.TabIndex = 1;
            this.GlassInsert.Text = "날자 삽입";
            this.GlassInsert.UseVisualStyleBackColor = true;
            this.GlassInsert.Click += new EventHandler(this.DateTimeInsertAdd);
            // 
            // GlassOk
            // 
            this.GlassOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.GlassOk.BackColor = Color.Transparent;
            this.GlassOk.BackImage = (Image)resources.GetObject("GlassOk.BackImage");
            this.GlassOk.Enabled = false;
            this.GlassOk.Location = new Point(120, 129);
            this.GlassOk.Name = "GlassOk";
            this.GlassOk.Size = new Size(73, 34);
            this.GlassOk.TabIndex = 0;
            this.GlassOk.Text = "추가";
            this.GlassOk.UseVisualStyleBackColor = true;
            this.GlassOk.Click += new EventHandler(this.GlassOkClick);
            // 
            // DateTimeSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.GroupDateTime);
            this.Name = @"VelveTo.Controls.DateTime.DateTimeSettings";
            this.Size = new Size(197, 168);
            this.Load += new EventHandler(this.LoadEvent);
            this.GroupDateTime.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
