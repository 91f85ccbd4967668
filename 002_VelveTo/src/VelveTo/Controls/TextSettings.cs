/*
 * A user control for editing one text value: a multiline text box and a commit button inside a
 * group box. On load, the button caption reflects add or update mode, and any selected entity's
 * text is copied into the box. On commit in add mode, a new ValueTextEntity is built, typed by
 * IsProgram, and passed to OnFireAddButtonClick. In update mode, the selected entity is changed in
 * place and null is passed instead. The button is enabled only while the box holds text.
 */
using System;
using System.Windows.Forms;

namespace VelveTo.Controls
{
    public class TextSettings : BaseControl
    {
        /// <summary>
        /// Backing field for IsProgram; btnCommit_Click reads it to choose between the Program and
        /// Text types.
        /// </summary>
        private bool mIsProgram;

        public TextSettings()
        {
            InitializeComponent();
            grpValue.Text = LabelPrinting5.StringTables.UiText.gbText_Text_Text;
        }

        /// <summary>
        /// Overrides the control's Text so that getting or setting it goes to the text box rather
        /// than the control's own caption.
        /// </summary>
        public override string Text
        {
            get
            {
                return txtValueText.Text;
            }
            set
            {
                txtValueText.Text = value;
            }
        }

        public bool IsProgram
        {
            get
            {
                return mIsProgram;
            }
            set
            {
                // Each assignment also sets LanguageName to one of two string-table entries, one
                // for each mode.
                mIsProgram = value;
                if (value)
                {
                    LanguageName = Resources2.StringTable.gAxz2GG121(49304);
                }
                else
                {
                    LanguageName = Resources2.StringTable.gAxz2GG121(59802);
                }
            }
        }

        #region Event
        private void btnCommit_Click(object sender, EventArgs e)
        {
            // IsAdd picks the branch: a new entity is created here, or an existing one is
            // overwritten below.
            if (IsAdd)
            {
                var selectedValueText = new ValueTextEntity();
                if (IsProgram)
                {
                    selectedValueText.TextType = ValueTextType.Program;
                }
                else
                {
                    selectedValueText.TextType = ValueTextType.Text;
                }
                selectedValueText.TextValue = Text;
                OnFireAddButtonClick(selectedValueText);
            }
            else
            {
                // This needs SelectedValueTextEntity to be non-null in update mode.
                SelectedValueTextEntity.TextValue = Text;
                // Null here signals that no new entity was created, because the selected one was
                // updated directly.
                OnFireAddButtonClick(null);
            }
        }

        private void txtValueText_TextChanged(object sender, EventArgs e)
        {
            // Empty text disables the commit, so an empty value can never be committed; the
            // designer also starts the button disabled.
            btnCommit.Enabled = txtValueText.Text.Length > 0;
        }

        private void GroupControl_Load(object sender, EventArgs e)
        {
            // IsAdd is read only here at load time, so it must be set before the control loads.
            btnCommit.Text = IsAdd ? LabelPrinting5.StringTables.UiText.Add_Text : LabelPrinting5.StringTables.UiText.Update_Text;
            if (SelectedValueTextEntity != null)
            {
                // Assigning the text raises TextChanged, which enables the commit button when the
                // loaded value is non-empty.
                txtValueText.Text = SelectedValueTextEntity.TextValue;
            }
        }
        #endregion

        #region Override
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components;
        private VelveTo.Controls.GroupBox grpValue;
        private TextBoxControls.PlainTextBox txtValueText;
        private VelveTo.Controls.GlassButton btnCommit;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(TextSettings));
            this.grpValue = new VelveTo.Controls.GroupBox();
            this.btnCommit = new VelveTo.Controls.GlassButton();
            this.txtValueText = new TextBoxControls.PlainTextBox();
            this.grpValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpValue
            // 
            this.grpValue.BackColor = System.Drawing.Color.Transparent;
            this.grpValue.Controls.Add(this.btnCommit);
            this.grpValue.Controls.Add(this.txtValueText);
            this.grpValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpValue.Location = new System.Drawing.Point(0, 0);
            this.grpValue.Name = "grpValue";
            this.grpValue.Size = new System.Drawing.Size(259, 196);
            this.grpValue.StartPosition = 5;
            this.grpValue.TabIndex = 0;
            this.grpValue.Text = "grpValue";
            // 
            // btnCommit
            // 
            this.btnCommit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCommit.BackColor = System.Drawing.Color.Transparent;
            this.btnCommit.BackImage = ((System.Drawing.Image)(resources.GetObject("btnCommit.BackImage")));
            this.btnCommit.ButtonMenu = null;
            this.btnCommit.CornerRadius = 0;
            this.btnCommit.Enabled = false;
            this.btnCommit.Location = new System.Drawing.Point(182, 159);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(73, 34);
            this.btnCommit.TabIndex = 0;
            this.btnCommit.Text = "btnCommit";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // txtValueText
            // 
            this.txtValueText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.txtValueText.Location = new System.Drawing.Point(4, 27);
            this.txtValueText.Multiline = true;
            this.txtValueText.Name = "txtValueText";
            this.txtValueText.Size = new System.Drawing.Size(251, 126);
            this.txtValueText.TabIndex = 1;
            this.txtValueText.TextChanged += new System.EventHandler(this.txtValueText_TextChanged);
            // 
            // UCTextValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpValue);
            this.DoubleBuffered = true;
            this.Name = "UCTextValue";
            this.Size = new System.Drawing.Size(259, 196);
            this.Load += new System.EventHandler(this.GroupControl_Load);
            this.grpValue.ResumeLayout(false);
            this.grpValue.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
