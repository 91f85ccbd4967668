/*
 * Lets the user choose the display language and the unit, starting from the saved settings and
 * SystemConfig on Load, and applies only the values that changed when OK is clicked. Load stores
 * the starting language and unit in two fields. btnOK_Click compares the current choices against
 * them, writes any changes to SettingsManager, reloads the language and fires "OnLanguageChanged",
 * then returns DialogResult.OK. Cancel closes through its DialogResult without touching the
 * settings.
 */
using AppSettings;
using VelveTo.Common;
using VelveTo.Controls;
using LanguageCatalog;
using System;
using System.Windows.Forms;

namespace VelveTo.Forms
{

    public partial class frmSystemSetting : BaseChildForm
    {
        public frmSystemSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The language value selected at load; OK compares against it to decide whether to reload.
        /// </summary>
        private object selectedLanguage;
        /// <summary>
        /// The unit in effect at load, kept so OK writes the unit only when it differs.
        /// </summary>
        private UnitType systemUnitType;

        private void frmSystemSetting_Load(object sender, EventArgs e)
        {
            // DataSource, DisplayMember and ValueMember must be set before SelectedValue, so that
            // the saved language is matched against Type.
            this.cmbLanguage.DataSource = LanguageRegistry.Languages;
            this.cmbLanguage.DisplayMember = "Name";
            this.cmbLanguage.ValueMember = "Type";
            this.cmbLanguage.SelectedValue = SettingsManager.SettingsInstance.Language;
            if (SystemConfig.SystemUnitType == UnitType.Inch)
            {
                this.rdoInch.Checked = true;
            }
            else
            {
                this.rdoInch.Checked = false;
            }
            //暂存初始值
            selectedLanguage = this.cmbLanguage.SelectedValue;
            systemUnitType = SystemConfig.SystemUnitType;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //语言
            if ((selectedLanguage != this.cmbLanguage.SelectedValue))
            {
                SettingsManager.SettingsInstance.Language = this.cmbLanguage.SelectedValue.ToString();
                LanguageCatalog.LanguageManager.LanguageInstance.LoadLanguage(this.cmbLanguage.SelectedValue.ToString());
                //通知刷新的事件
                VelveTo.Common.EventBroker.EventTopic.EventTopicInstance.Fire("OnLanguageChanged");
            }

            //单位
            UnitType newUnitType = UnitType.MM;
            // An unchecked Inch button means MM, whatever the MM button's state.
            if (this.rdoInch.Checked)
            {
                newUnitType = UnitType.Inch;
            }
            // Both the saved settings and the live SystemConfig are updated, so later reads see
            // the new unit.
            if (systemUnitType != newUnitType)
            {
                SettingsManager.SettingsInstance.SystemUnitType = newUnitType;
                SystemConfig.SystemUnitType = newUnitType;
            }

            // Setting DialogResult closes a form shown with ShowDialog and reports OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }//end class
}//end namespace
