/*
 * Edits a PrintFont through a font-picking user control: text boxes, list boxes, check boxes, zoom
 * spinners and color buttons write into a private clone of the assigned PrintFont, and the sample
 * panel repaints after each change. Assign TextFont before the control loads, because the Load
 * handler reads it to fill every input, then read TextFont back for the edited result. Typing in a
 * text box selects the exactly matching list item, and picking a list item copies its text back
 * while that box isn't focused. The CanEvent flag stops change handlers from writing to TextFont
 * while Load fills the inputs.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace VelveTo.Controls
{
    /// <summary>
    /// 글자 설정 컨트롤입니다.
    /// </summary>
    public class FontSettings:BaseControl
    {
        private int[] FontStyles = { 0, 1, 2, 4, 8 };
        /// <summary>
        /// The settings being edited; the TextFont setter replaces it with a clone, and the getter
        /// hands out this same instance with the edits in it.
        /// </summary>
        private PrintFont textfont = new PrintFont();
        /// <summary>
        /// Font drawn in the sample panel; Load takes it from the assigned settings and FontChange
        /// rebuilds it from the inputs.
        /// </summary>
        private Font font = SystemConfig.SystemFont;
        /// <summary>
        /// Stays false until FontSettings_Load has filled every input, so the change events raised
        /// by that filling return before writing to TextFont.
        /// </summary>
        private bool CanEvent = false;
        private bool canzoom = true;

        /// <summary>
        /// 글자 설정 컨트롤을 생성합니다.
        /// </summary>
        public FontSettings()
        {
            InitializeComponent();
            LanguageName = "FontSettings";
        }

        /// <summary>
        /// 가로세로 확대/축소기능 사용 가능 여부를 가져오거나 설정합니다.
        /// </summary>
        public bool CanZoom { 
            get { return canzoom; }
            // Only toggles the two zoom spinners; the zoom values already in TextFont stay as they
            // are.
            set {
                canzoom = value;
                if (value)
                {
                    numX.Enabled = true;
                    numY.Enabled = true;
                }
                else
                {
                    numX.Enabled = false;
                    numY.Enabled = false;
                }
            }
        }

        #region 글자색, 바탕색

        private void lblBackColor_Click(object sender, System.EventArgs e)
        {
            // The chained assignment stores the picked color in both TextFont and the button; the
            // sample paint reads the button colors, not TextFont.
            lblBackColor.BackColor = TextFont.BackgroundColor = ChooseColor(lblBackColor.BackColor, false);
            lblSample.Invalidate();
        }

        private void lblForeColor_Click(object sender, System.EventArgs e)
        {
            lblForeColor.BackColor = TextFont.ForceColor = ChooseColor(lblForeColor.BackColor, false);
            lblSample.Invalidate();
        }

        /// <summary>
        /// Returns the dialog's color on OK and the passed color otherwise, so cancelling keeps the
        /// old color.
        /// </summary>
        private Color ChooseColor(Color p_color,bool p_value)
        {
            using (ColorDialog c = new ColorDialog())
            {
                c.Color = p_color;
                if (c.ShowDialog() == DialogResult.OK)
                {
                    return c.Color;
                }
                return p_color;
            }
        }
        #endregion

        #region 폼 초기화

        private void FontSettings_Load(object sender, System.EventArgs e)
        {
            // The lists must be filled before items are selected from the assigned font, and
            // CanEvent is set only at the end.
            foreach (FontFamily f in FontFamily.Families) lstFontName.Items.Add(f.GetName(0));
            lstFontStyle.Items.AddRange(LabelPrinting5.StringTables.UiText.Font_Style.Split('|'));
            lstFontSize.Items.AddRange("8|9|10|11|12|14|16|18|20|22|24|26|28|36|48|72".Split('|'));
            lstFontName.SelectedItem = TextFont.ShowFont.Name;
            lstFontStyle.SelectedIndex = GetFontStyleIndex(TextFont.ShowFont.Style);
            this.font = textfont.ShowFont;
            txtFontName.Text = lstFontName.Text;
            txtFontStyle.Text = lstFontStyle.Text;
            txtFontSize.Text = TextFont.ShowFont.Size.ToString();
            // NumericUpDown throws when Value is outside the 0.4 to 10 range set in
            // InitializeComponent, so the assigned zoom values must lie in that range.
            numX.Value = (decimal)TextFont.X_Zoom;
            numY.Value = (decimal)TextFont.Y_Zoom;
            chkReverseColor.Checked = TextFont.TextBackColorReverse;
            CanEvent = true;
        }


        /// <summary>
        /// Maps Bold and Italic to a style-list index (regular 0, bold 1, italic 2, both 3). For
        /// example, Bold|Underline (1|4 = 5) gives index 1 and checks the underline box.
        /// </summary>
        private int GetFontStyleIndex(FontStyle p_style)
        {
            bool b = (((int)FontStyle.Bold & (int)p_style) == (int)FontStyle.Bold),
                i = (((int)FontStyle.Italic & (int)p_style) == (int)FontStyle.Italic);
            // Strikeout and underline have no list entry, so they are carried by the check boxes
            // as a side effect here.
            chkFontLine.Checked = (((int)FontStyle.Strikeout & (int)p_style) == (int)FontStyle.Strikeout);
            chkFontUnderLine.Checked = (((int)FontStyle.Underline & (int)p_style) == (int)FontStyle.Underline);
            int i2 = 0;
            if (b && i) i2 = 3;
            else if (i) i2 = 2;
            else if (b) i2 = 1;
            return i2;
        }
        #endregion

        #region 폰트 변경시
        private void txtFontName_TextChanged(object sender, EventArgs e)
        {
            // An empty name selects the first font, so the name list always keeps a selection.
            if (string.IsNullOrEmpty(txtFontName.Text))
            {
                lstFontName.SetSelected(0, true);
                return;
            }
            // This handler leaves the font rebuild to the list's SelectedIndexChanged event, which
            // calls FontChange. A partial name such as "Ar" is not an exact match, so the
            // selection is cleared and the first font is selected.
            SelectChanges(txtFontName.Text, this.lstFontName);
            if (lstFontName.SelectedIndex < 0) lstFontName.SetSelected(0, true);
        }

        private void txtFontStyle_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFontStyle.Text))
            {
                lstFontStyle.SetSelected(0, true);
                return;
            }
            SelectChanges(txtFontStyle.Text, lstFontStyle);
            if (lstFontStyle.SelectedIndex < 0) lstFontStyle.SetSelected(0, true);
            // Called directly as well, so the font is rebuilt even when the list selection did not
            // change.
            FontChange(null, null);
        }

        private void txtFontSize_TextChanged(object sender, EventArgs e)
        {
            // A size that isn't in the list still applies; FontChange reads the text box, not the
            // list.
            SelectChanges(txtFontSize.Text, this.lstFontSize);
            FontChange(null, null);
        }
        /// <summary>
        /// 리스트 박스의 선택 항목을 변경합니다.
        /// </summary>
        /// <param name="p_txt">선택 항목 텍스트 입니다.</param>
        /// <param name="lst">리스트 박스입니다.</param>
        private void SelectChanges(string p_txt, ListBox lst)
        {
            if (p_txt != string.Empty)
            {
                // FindString finds the first item starting with the text, ignoring case. The
                // selection is kept only on an exact match, so "1" clears the selection instead of
                // keeping "10".
                int idx = lst.FindString(p_txt);
                if (idx != -1)
                {
                    lst.SetSelected(idx, true);
                    //선택한것과 같지 않으면 취소
                    if (!lst.Items[idx].ToString().Equals(p_txt)) lst.ClearSelected();
                }
            }
        }


        /// <summary>
        /// The style index is cast straight to FontStyle, which works because indexes 0 to 3 equal
        /// Regular, Bold, Italic and Bold|Italic. For example, index 3 with underline checked gives
        /// 3|4 = 7. A size that is empty or below 2 falls back to 8, so half-typed input still
        /// draws.
        /// </summary>
        private void FontChange(object sender, EventArgs e)
        {
            // An unparsable size or a failed Font construction lands in the catch and is shown in
            // a dialog.
            try
            {
                // The focus check keeps the list from overwriting text the user is still typing.
                if (sender == lstFontStyle && !txtFontStyle.Focused) txtFontStyle.Text = lstFontStyle.Text;
                if (sender == lstFontName && !txtFontName.Focused) txtFontName.Text = lstFontName.Text;
                //이벤트 처리 가능하지 않으면 바로 종료
                if (!CanEvent) return;

                //폰트 스타일
                FontStyle style = (FontStyle)lstFontStyle.SelectedIndex;
                //밑줄,취소선 삽입 확인
                if (chkFontLine.Checked) style |= FontStyle.Strikeout;
                if (chkFontUnderLine.Checked) style |= FontStyle.Underline;

                //글씨 크기가 2보다 작으면 텍스트 입력중 오류때문에 글씨 크기 8 적용되도록
                if (string.IsNullOrEmpty(txtFontSize.Text) || float.Parse(txtFontSize.Text) < 2)
                    font = new Font(lstFontName.Text, 8f, style);
                else
                    font = new Font(lstFontName.Text, float.Parse(txtFontSize.Text), style);

                TextFont.TextBackColorReverse = chkReverseColor.Checked;

                // ShowFont is replaced with the new Font rather than edited in place, and
                // lblSample repaints using the same object.
                TextFont.ShowFont = font;
                lblSample.Invalidate();
            }
            catch (Exception ex) { Dialogs.MessageDialog.ShowException(ex); }
        }
        private void chkReverseColor_CheckedChanged(object sender, EventArgs e)
        {
            if (!CanEvent) return;
            TextFont.TextBackColorReverse = chkReverseColor.Checked;
            lblSample.Invalidate();
        }

        private void numX_ValueChanged(object sender, EventArgs e)
        {
            if (!CanEvent) return;
            // Paint applies the zoom through TextFont, so updating TextFont and repainting is
            // enough.
            TextFont.X_Zoom = (float)numX.Value;
            lblSample.Invalidate();
        }
        private void numY_ValueChanged(object sender, EventArgs e)
        {
            if (!CanEvent) return;
            TextFont.Y_Zoom = (float)numY.Value;
            lblSample.Invalidate();
        }

        private void lstFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting the text raises txtFontSize_TextChanged and then FontChange. The focus check
            // stops the list from overwriting the size while the user types.
            if (lstFontSize.SelectedItems.Count > 0 && !txtFontSize.Focused && CanEvent)
                txtFontSize.Text = lstFontSize.Text;
        }
        #endregion

        /// <summary>
        /// 이 폰트의 설정을 가져오거나 지정합니다.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PrintFont TextFont
        {
            get { return textfont; }
            set
            {
                // Stores a clone, so later edits don't reach the caller's instance until it reads
                // TextFont; null is ignored.
                if (value != null) textfont = value.Clone();
            }
        }



        /// <summary>
        /// TextFont.ShowFont.을 이용하여 글자를 보여줍니다
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSample_Paint(object sender, PaintEventArgs e)
        {
            // Colors come from the color buttons; the reverse option swaps text and background.
            Color bt = lblBackColor.BackColor, ft = lblForeColor.BackColor;
            if (chkReverseColor.Checked)
            {
                Color tmp = bt;
                bt = ft;
                ft = tmp;
            }
            System.Drawing.Graphics g = e.Graphics;
            g.Clear(bt);
            // Scales all drawing; for example, X 2 and Y 0.5 draw the sample twice as wide and
            // half as tall.
            g.ScaleTransform(TextFont.X_Zoom, TextFont.Y_Zoom);
            using (Brush br = new SolidBrush(ft))
                using (StringFormat s = new StringFormat())
                {

                    s.Alignment = StringAlignment.Center;
                    s.LineAlignment = StringAlignment.Center;
                    // Drawn at the origin with the cached font field, which Load and FontChange
                    // keep up to date.
                    g.DrawString("Sample", this.font, br, 0, 0);

                }
        }

        /// <summary>
        /// 사용된 자원을 해제합니다.
        /// </summary>
        /// <param name="disposing">관리되는 자원을 해제하려면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 폼 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lstFontName = new System.Windows.Forms.ListBox();
            this.lstFontStyle = new System.Windows.Forms.ListBox();
            this.lblFontName = new VelveTo.Controls.CustomLabel();
            this.lblFontStyle = new VelveTo.Controls.CustomLabel();
            this.lblFontSize = new VelveTo.Controls.CustomLabel();
            this.txtFontName = new TextBoxControls.PlainTextBox();
            this.txtFontStyle = new TextBoxControls.PlainTextBox();
            this.lstFontSize = new System.Windows.Forms.ListBox();
            this.txtFontSize = new VelveTo.Controls.NumbericTextBox();
            this.gbEtc = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkFontLine = new System.Windows.Forms.CheckBox();
            this.chkFontUnderLine = new System.Windows.Forms.CheckBox();
            this.chkReverseColor = new System.Windows.Forms.CheckBox();
            this.gbZoom = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblZoomX = new VelveTo.Controls.CustomLabel();
            this.numX = new System.Windows.Forms.NumericUpDown();
            this.numY = new System.Windows.Forms.NumericUpDown();
            this.lblZoomY = new VelveTo.Controls.CustomLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblForeColor = new System.Windows.Forms.Button();
            this.lblColor1 = new VelveTo.Controls.CustomLabel();
            this.lblColor2 = new VelveTo.Controls.CustomLabel();
            this.lblBackColor = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblSample = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbEtc.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbZoom.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 193F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel1.Controls.Add(this.lstFontName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lstFontStyle, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblFontName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFontStyle, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFontSize, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtFontName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtFontStyle, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lstFontSize, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtFontSize, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(392, 149);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lstFontName
            // 
            this.lstFontName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstFontName.FormattingEnabled = true;
            this.lstFontName.ItemHeight = 12;
            this.lstFontName.Location = new System.Drawing.Point(3, 51);
            this.lstFontName.Name = "lstFontName";
            this.lstFontName.Size = new System.Drawing.Size(187, 88);
            this.lstFontName.TabIndex = 1;
            this.lstFontName.SelectedIndexChanged += new System.EventHandler(this.FontChange);
            // 
            // lstFontStyle
            // 
            this.lstFontStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstFontStyle.FormattingEnabled = true;
            this.lstFontStyle.ItemHeight = 12;
            this.lstFontStyle.Location = new System.Drawing.Point(196, 51);
            this.lstFontStyle.Name = "lstFontStyle";
            this.lstFontStyle.Size = new System.Drawing.Size(94, 88);
            this.lstFontStyle.TabIndex = 3;
            this.lstFontStyle.SelectedIndexChanged += new System.EventHandler(this.FontChange);
            // 
            // lblFontName
            // 
            this.lblFontName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFontName.AutoSize = true;
            this.lblFontName.Location = new System.Drawing.Point(3, 5);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.Size = new System.Drawing.Size(29, 12);
            this.lblFontName.TabIndex = 1;
            this.lblFontName.Text = "이름";
            // 
            // lblFontStyle
            // 
            this.lblFontStyle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFontStyle.AutoSize = true;
            this.lblFontStyle.Location = new System.Drawing.Point(196, 5);
            this.lblFontStyle.Name = "lblFontStyle";
            this.lblFontStyle.Size = new System.Drawing.Size(53, 12);
            this.lblFontStyle.TabIndex = 0;
            this.lblFontStyle.Text = "글꼴 스타일";
            // 
            // lblFontSize
            // 
            this.lblFontSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new System.Drawing.Point(296, 5);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(53, 12);
            this.lblFontSize.TabIndex = 2;
            this.lblFontSize.Text = "글자 크기";
            // 
            // txtFontName
            // 
            this.txtFontName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFontName.Location = new System.Drawing.Point(3, 26);
            this.txtFontName.Name = "txtFontName";
            this.txtFontName.Size = new System.Drawing.Size(187, 21);
            this.txtFontName.TabIndex = 0;
            this.txtFontName.TextChanged += new System.EventHandler(this.txtFontName_TextChanged);
            // 
            // txtFontStyle
            // 
            this.txtFontStyle.Location = new System.Drawing.Point(196, 26);
            this.txtFontStyle.Name = "txtFontStyle";
            this.txtFontStyle.Size = new System.Drawing.Size(94, 21);
            this.txtFontStyle.TabIndex = 2;
            this.txtFontStyle.TextChanged += new System.EventHandler(this.txtFontStyle_TextChanged);
            // 
            // lstFontSize
            // 
            this.lstFontSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstFontSize.FormattingEnabled = true;
            this.lstFontSize.ItemHeight = 12;
            this.lstFontSize.Location = new System.Drawing.Point(296, 51);
            this.lstFontSize.Name = "lstFontSize";
            this.lstFontSize.Size = new System.Drawing.Size(93, 88);
            this.lstFontSize.TabIndex = 5;
            this.lstFontSize.SelectedIndexChanged += new System.EventHandler(this.lstFontSize_SelectedIndexChanged);
            // 
            // txtFontSize
            // 
            this.txtFontSize.CanInputDot = true;
            this.txtFontSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFontSize.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFontSize.Location = new System.Drawing.Point(296, 26);
            this.txtFontSize.MaxLength = 5;
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Size = new System.Drawing.Size(93, 21);
            this.txtFontSize.TabIndex = 4;
            this.txtFontSize.Text = "";
            this.txtFontSize.TextChanged += new System.EventHandler(this.txtFontSize_TextChanged);
            // 
            // gbEtc
            // 
            this.gbEtc.Controls.Add(this.flowLayoutPanel1);
            this.gbEtc.Location = new System.Drawing.Point(4, 155);
            this.gbEtc.Name = "gbEtc";
            this.gbEtc.Size = new System.Drawing.Size(146, 96);
            this.gbEtc.TabIndex = 1;
            this.gbEtc.TabStop = false;
            this.gbEtc.Text = "기타";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.chkFontLine);
            this.flowLayoutPanel1.Controls.Add(this.chkFontUnderLine);
            this.flowLayoutPanel1.Controls.Add(this.chkReverseColor);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(140, 76);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // chkFontLine
            // 
            this.chkFontLine.AutoSize = true;
            this.chkFontLine.Location = new System.Drawing.Point(3, 3);
            this.chkFontLine.Name = "chkFontLine";
            this.chkFontLine.Size = new System.Drawing.Size(78, 16);
            this.chkFontLine.TabIndex = 0;
            this.chkFontLine.Text = "취소선(&S)";
            this.chkFontLine.UseVisualStyleBackColor = true;
            this.chkFontLine.CheckedChanged += new System.EventHandler(this.FontChange);
            // 
            // chkFontUnderLine
            // 
            this.chkFontUnderLine.AutoSize = true;
            this.chkFontUnderLine.Location = new System.Drawing.Point(3, 25);
            this.chkFontUnderLine.Name = "chkFontUnderLine";
            this.chkFontUnderLine.Size = new System.Drawing.Size(78, 16);
            this.chkFontUnderLine.TabIndex = 1;
            this.chkFontUnderLine.Text = "밑줄(&U)";
            this.chkFontUnderLine.UseVisualStyleBackColor = true;
            this.chkFontUnderLine.CheckedChanged += new System.EventHandler(this.FontChange);
            // 
            // chkReverseColor
            // 
            this.chkReverseColor.AutoSize = true;
            this.chkReverseColor.Location = new System.Drawing.Point(3, 47);
            this.chkReverseColor.Name = "chkReverseColor";
            this.chkReverseColor.Size = new System.Drawing.Size(90, 16);
            this.chkReverseColor.TabIndex = 2;
            this.chkReverseColor.Text = "색 반전(&R)";
            this.chkReverseColor.UseVisualStyleBackColor = true;
            this.chkReverseColor.Visible = false;
            this.chkReverseColor.CheckedChanged += new System.EventHandler(this.chkReverseColor_CheckedChanged);
            // 
            // gbZoom
            // 
            this.gbZoom.Controls.Add(this.tableLayoutPanel3);
            this.gbZoom.Location = new System.Drawing.Point(155, 155);
            this.gbZoom.Name = "gbZoom";
            this.gbZoom.Size = new System.Drawing.Size(87, 72);
            this.gbZoom.TabIndex = 2;
            this.gbZoom.TabStop = false;
            this.gbZoom.Text = "비율(&Z)";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.55556F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.44444F));
            this.tableLayoutPanel3.Controls.Add(this.lblZoomX, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.numX, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.numY, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblZoomY, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(81, 51);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // lblZoomX
            // 
            this.lblZoomX.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblZoomX.AutoSize = true;
            this.lblZoomX.IgnoreLanguage = true;
            this.lblZoomX.Location = new System.Drawing.Point(14, 6);
            this.lblZoomX.Name = "lblZoomX";
            this.lblZoomX.Size = new System.Drawing.Size(11, 12);
            this.lblZoomX.TabIndex = 1;
            this.lblZoomX.Text = "X";
            // 
            // numX
            // 
            this.numX.DecimalPlaces = 1;
            this.numX.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.numX.Location = new System.Drawing.Point(31, 3);
            this.numX.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numX.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.numX.Name = "numX";
            this.numX.Size = new System.Drawing.Size(47, 21);
            this.numX.TabIndex = 0;
            this.numX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX.ValueChanged += new System.EventHandler(this.numX_ValueChanged);
            // 
            // numY
            // 
            this.numY.DecimalPlaces = 1;
            this.numY.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.numY.Location = new System.Drawing.Point(31, 28);
            this.numY.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numY.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.numY.Name = "numY";
            this.numY.Size = new System.Drawing.Size(47, 21);
            this.numY.TabIndex = 1;
            this.numY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numY.ValueChanged += new System.EventHandler(this.numY_ValueChanged);
            // 
            // lblZoomY
            // 
            this.lblZoomY.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblZoomY.AutoSize = true;
            this.lblZoomY.IgnoreLanguage = true;
            this.lblZoomY.Location = new System.Drawing.Point(14, 32);
            this.lblZoomY.Name = "lblZoomY";
            this.lblZoomY.Size = new System.Drawing.Size(11, 12);
            this.lblZoomY.TabIndex = 1;
            this.lblZoomY.Text = "Y";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Location = new System.Drawing.Point(247, 155);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(141, 72);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "색상";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.14286F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.85714F));
            this.tableLayoutPanel2.Controls.Add(this.lblForeColor, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblColor1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblColor2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblBackColor, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(135, 51);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblForeColor
            // 
            this.lblForeColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblForeColor.BackColor = System.Drawing.Color.Black;
            this.lblForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblForeColor.Location = new System.Drawing.Point(80, 3);
            this.lblForeColor.Name = "lblForeColor";
            this.lblForeColor.Size = new System.Drawing.Size(49, 19);
            this.lblForeColor.TabIndex = 0;
            this.lblForeColor.UseVisualStyleBackColor = false;
            this.lblForeColor.Click += new System.EventHandler(this.lblForeColor_Click);
            // 
            // lblColor1
            // 
            this.lblColor1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblColor1.AutoSize = true;
            this.lblColor1.Location = new System.Drawing.Point(21, 6);
            this.lblColor1.Name = "lblColor1";
            this.lblColor1.Size = new System.Drawing.Size(53, 12);
            this.lblColor1.TabIndex = 1;
            this.lblColor1.Text = "글씨 색(&F)";
            // 
            // lblColor2
            // 
            this.lblColor2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblColor2.AutoSize = true;
            this.lblColor2.Location = new System.Drawing.Point(21, 32);
            this.lblColor2.Name = "lblColor2";
            this.lblColor2.Size = new System.Drawing.Size(53, 12);
            this.lblColor2.TabIndex = 1;
            this.lblColor2.Text = "바탕 색(&B)";
            // 
            // lblBackColor
            // 
            this.lblBackColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBackColor.BackColor = System.Drawing.Color.White;
            this.lblBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblBackColor.Location = new System.Drawing.Point(80, 28);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(49, 19);
            this.lblBackColor.TabIndex = 1;
            this.lblBackColor.UseVisualStyleBackColor = false;
            this.lblBackColor.Click += new System.EventHandler(this.lblBackColor_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.lblSample);
            this.groupBox2.Location = new System.Drawing.Point(155, 228);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(233, 72);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "예제";
            // 
            // lblSample
            // 
            this.lblSample.BackColor = System.Drawing.Color.White;
            this.lblSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSample.Location = new System.Drawing.Point(3, 17);
            this.lblSample.Name = "lblSample";
            this.lblSample.Size = new System.Drawing.Size(227, 52);
            this.lblSample.TabIndex = 0;
            this.lblSample.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSample_Paint);
            // 
            // FontSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbEtc);
            this.Controls.Add(this.gbZoom);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.groupBox1);
            this.Name = "FontSettings";
            this.Size = new System.Drawing.Size(392, 301);
            this.Load += new System.EventHandler(this.FontSettings_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbEtc.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.gbZoom.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region 폼 디자이너에서 생성한 코드

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Controls.CustomLabel lblFontName;
        private Controls.CustomLabel lblFontStyle;
        private Controls.CustomLabel lblFontSize;
        private TextBoxControls.PlainTextBox txtFontName;
        private TextBoxControls.PlainTextBox txtFontStyle;
        private System.Windows.Forms.ListBox lstFontName;
        private System.Windows.Forms.ListBox lstFontStyle;
        private System.Windows.Forms.ListBox lstFontSize;
        private System.Windows.Forms.GroupBox gbEtc;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox chkFontLine;
        private System.Windows.Forms.CheckBox chkFontUnderLine;
        private System.Windows.Forms.CheckBox chkReverseColor;
        private System.Windows.Forms.GroupBox gbZoom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Controls.CustomLabel lblZoomX;
        private Controls.CustomLabel lblZoomY;
        public System.Windows.Forms.NumericUpDown numX;
        public System.Windows.Forms.NumericUpDown numY;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Controls.CustomLabel lblColor1;
        private Controls.CustomLabel lblColor2;
        private System.Windows.Forms.Button lblForeColor;
        private System.Windows.Forms.Button lblBackColor;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel lblSample;
        private NumbericTextBox txtFontSize;

        #endregion
    }
}
