/*
 * An editor panel for a Program value-text entity that takes a program name either from a free
 * text box or, when SystemConfig.ProgramDic has entries, from a drop-down bound to that
 * dictionary. Picking a drop-down item writes its value into the hidden text box, and the
 * Add/Update button reads only that box. On load, an existing entity's value is split and its
 * first part is shown; if that name is missing from the dictionary, it is added and selected.
 * Choosing the blank drop-down entry opens a dialog that adds an entry, saves the dictionary and
 * fires OnProgramDicUpdated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelveTo.Common.EventBroker;
using VelveTo.Common;
using System.Text.RegularExpressions;

namespace VelveTo.Controls
{
    public partial class ProgramSettings : BaseControl
    {
        /// <summary>
        /// Separates a program value's name from its argument.
        /// </summary>
        public const string ProgramStr = "@||";

        public ProgramSettings()
        {
            InitializeComponent();

            this.LanguageName = "ProgramSettings";
        }

        /// <summary>
        /// Text maps straight to the text box, so the value the button saves is whatever was typed
        /// or copied there from the combo selection.
        /// </summary>
        public override string Text
        {
            get
            {
                return textBox.Text;
            }
            set
            {
                textBox.Text = value;
            }
        }

        public void btnAddDataBase_Click(Object e, EventArgs o)
        {
            // Whitespace-only input is rejected here; the message key differs depending on whether
            // the free text box is showing.
            if (textBox.Text.Trim().Length == 0)
            {
                String msg = "NullProgram";
                if (textBox.Visible)
                    msg = "NullProgram2";

                Dialogs.MessageDialog.ShowMessage(msg, MessageType.Info);
                return;
            }

            // IsAdd chooses between raising an add event with a new Program entity and updating
            // the selected entity in place.
            if (this.IsAdd)
            {
                ValueTextEntity valueText = new ValueTextEntity();
                valueText.TextType = ValueTextType.Program;
                valueText.TextValue = this.Text;
                OnFireAddButtonClick(valueText);
            }
            else
            {
                this.SelectedValueTextEntity.TextValue = this.Text;
                OnFireUpdateButtonClick(this.SelectedValueTextEntity);
            }
        }
        private void txtName_TextChanged(Object e, EventArgs o)
        {
            // This check ignores whitespace, so an all-space name still enables the button and is
            // caught by the trim check on click.
            this.btnAddDataBase.Enabled = this.textBox.Text.Length > 0;
        }

        private void InitProgramDic()
        {
            Dictionary<string, string> dic = new Dictionary<string, string> ();
            foreach (var item in SystemConfig.ProgramDic)
            {
                dic.Add(item.Key, item.Value);
            }
            // The blank pair is the entry that opens the add dialog when selected. Dictionary.Add
            // throws if ProgramDic already holds an empty key.
            dic.Add("", "");
            BindingSource bindSource = new BindingSource();
            bindSource.DataSource = dic;
            // A new BindingSource is bound on each call, so entries added to ProgramDic appear
            // after AddItemOnDic rebinds.
            this.cbProDic.DataSource = bindSource;
            this.cbProDic.DisplayMember = "Key";
            this.cbProDic.ValueMember = "Value";
        }
        private void ProgramSettings_Load(Object e, EventArgs o)
        {
            if (SystemConfig.ProgramDic != null && SystemConfig.ProgramDic.Count > 0)
            {
                InitProgramDic();
                this.cbProDic.Visible = true;
                this.textBox.Visible = false;
            }
            else
            {
                this.cbProDic.Visible = false;
                this.textBox.Visible = true;
            }
            this.btnAddDataBase.Text = this.IsAdd ? LabelPrinting5.StringTables.UiText.Add_Text : LabelPrinting5.StringTables.UiText.Update_Text;

            if (this.SelectedValueTextEntity != null)
            {
                // Only the first element of the split is used as the program name.
                string[] nameArr = Regex.Split(this.SelectedValueTextEntity.TextValue, ProgramStr, RegexOptions.IgnoreCase);
                if (nameArr.Length > 0)
                {
                    this.textBox.Text = nameArr[0];

                    if (this.cbProDic.Visible && SystemConfig.ProgramDic != null && SystemConfig.ProgramDic.Count > 0
                        && !string.IsNullOrEmpty(this.textBox.Text))
                    {
                        // The stored name becomes both key and value, so it can be selected even
                        // if it is not in the configured dictionary; existing keys are left
                        // untouched.
                        AddItemOnDic(this.textBox.Text, this.textBox.Text);
                        this.cbProDic.SelectedValue = this.textBox.Text;
                    }
                }
            }
        }

        private void _SettingsGroup_Paint(object sender, PaintEventArgs e)
        {
        }

        private void cbProDic_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbProDic.SelectedValue != null)
            {
                // An empty value means the blank entry was chosen, which starts the add dialog
                // instead of copying text.
                if (this.cbProDic.SelectedValue.ToString() == "")
                {
                    btnAddProDic_Click(null, null);
                    return;
                }


                this.textBox.Text = this.cbProDic.SelectedValue.ToString();
            }
            else
            {
                this.textBox.Text = "";
            }
        }

        private void btnAddProDic_Click(object sender, EventArgs e)
        {
            try
            {
                frmAddProgamDic frmAddProgamDic = new frmAddProgamDic();

                if (frmAddProgamDic.ShowDialog() == DialogResult.OK)
                {
                    // The description falls back to the column name when it is empty.
                    AddItemOnDic(frmAddProgamDic.Column, frmAddProgamDic.ColDesc.Length == 0 ? frmAddProgamDic.Column : frmAddProgamDic.ColDesc);

                    // Count - 2 selects the item just before the last one.
                    this.cbProDic.SelectedIndex = this.cbProDic.Items.Count - 2;
                    DesignerIO.DesignFileIO.WriteReportFile(SystemConfig.ProgramDic);

                    VelveTo.Common.EventBroker.EventTopic.EventTopicInstance.Fire("OnProgramDicUpdated");
                }
                else
                {
                    // On cancel, selection moves to the first item so that the blank entry does
                    // not stay selected.
                    this.cbProDic.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            { Dialogs.MessageDialog.ShowMessage("加载派工单字段数据出错：\n" + ex.Message + "\n\n请关闭程序重试。", MessageType.Error); }
        }

        private void AddItemOnDic(string key, string value)
        {
            // A duplicate key is ignored silently and causes no rebind.
            bool bExist = SystemConfig.ProgramDic.Keys.Any(r => r == key);

            if (!bExist)
            {
                SystemConfig.ProgramDic.Add(key, value);

                InitProgramDic();
            }
        }
    }
}
