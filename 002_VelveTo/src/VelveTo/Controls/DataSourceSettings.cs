/*
 * Edits an ordered list of label value parts (text, date-time, data-source field, serial number,
 * program) and previews the text they build together. The list box mirrors TempDataSource index
 * for index, and LoadConfig rebuilds both the list and the read-only preview from that list. Every
 * add, update, delete or move ends by calling LoadConfig. Choosing a type in the combo box, or an
 * existing part, clears the right-hand panel and hosts a type-specific editor, whose events append
 * to TempDataSource or refresh it. While an existing part is being edited, the list and combo box
 * stay disabled until the editor reports back or the reset button is clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

using System.Text.RegularExpressions;
using VelveTo.Common;
using VelveTo.Forms;
using VelveTo.Common.EventBroker;
using Dialogs;
using LabelPrinting5;
using DataSourceDialogs;
using Code128Support;

namespace VelveTo.Controls
{
    public partial class DataSourceSettings : BaseControl
    {
        /// <summary>
        /// How each kind of part is shown in the list; {0} is the part's value or name.
        /// </summary>
        private const string DataSourceSetting_TextValueTemplate = "[Text] {0}";
        private const string DataSourceSetting_DateTimeValueTemplate = "[DateTime] {0}";
        private const string DataSourceSetting_DataSourceValueTemplate = "[DataSource] {0}";
        private const string DataSourceSetting_SerialNoValueTemplate = "[SerialNo] {0}";
        private const string DataSourceSetting_ProgramValueTemplate = "[Program] {0}";

        #region 属性
        /// <summary>
        /// The working list of parts. The DataSource property returns this same instance, and the
        /// edit, delete and move handlers depend on list box rows sitting at the same indexes as
        /// its entries.
        /// </summary>
        public List<ValueTextEntity> TempDataSource = new List<ValueTextEntity>();

        /// <summary>
        /// Hidden stops the designer from writing the list into InitializeComponent, so it is
        /// filled only at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        /// <summary>
        /// 获取或设置绑定的数据源
        /// </summary>
        public List<ValueTextEntity> DataSource
        {
            get { return this.TempDataSource; }
            set
            {
                // A null assignment is ignored and leaves the current list as it is.
                if (value != null)
                {
                    // Appends the Clone of each given part rather than replacing the list, so a
                    // second assignment adds to the parts already held.
                    value.ForEach(p => TempDataSource.Add(p.Clone()));
                    // Reloads the type list and the part list so the assigned parts show at once.
                    RefreshValueTypes();
                }
            }
        }

        /// <summary>
        /// 值改变时触发
        /// </summary>
        public event EventHandler OnValueTextChanged;

        /// <summary>
        /// 获取值文本显示
        /// </summary>
        public string ValueText { get { return txtValue.Text; } }
        #endregion

        #region 私有字段
        /// <summary>
        /// When false, a combo box index change does not build an editor. The edit path clears it
        /// before setting the index, and SelectedIndexChange sets it back to true.
        /// </summary>
        private bool CbSelectedIndexChanged = true;
        #endregion

        #region 构造函数
        public DataSourceSettings()
        {
            // Must run before the DataSource assignment, because its setter reaches the combo box,
            // list box and preview through RefreshValueTypes.
            InitializeComponent();
            // The empty list adds nothing but still triggers RefreshValueTypes.
            this.DataSource = new List<ValueTextEntity>();
            LanguageName = "DataSourceSettings";

        }
        #endregion
        public LabelConfig LabelConfigInstance
        {
            get
            {
                // Read on every access, so each call uses whichever label configuration is active
                // at that moment.
                return SystemConfig.ActiveLabelConfig;
            }
        }

        private void FormCellDataSourceProp_Load(object sender, EventArgs e)
        {
            RefreshValueTypes();
        }

        internal void RefreshValueTypes()
        {
            cbox_ValueTextType_SelectIndexChange.Items.Clear();
            // Items come from one '|'-separated string. The selection handler casts the index to
            // ValueTextType, and editing sets the index from a part's type, so the pieces must
            // follow enum order.
            this.cbox_ValueTextType_SelectIndexChange.Items.AddRange(StringTables.UiText.ValueTextType.Split('|'));
            // Setting the index raises SelectedIndexChanged, which builds the editor for the type
            // with that value when the flag allows it.
            cbox_ValueTextType_SelectIndexChange.SelectedIndex = 5;
            LoadConfig();

        }
        protected override void LoadConfig()
        {
            // With no parts nothing is cleared or rebuilt, so the list box and preview keep
            // whatever they showed before.
            if (TempDataSource != null && TempDataSource.Count > 0)
            {
                lBox_DataIsEdit.Items.Clear();
                //循环显示数据
                foreach (ValueTextEntity valueTextConfig in TempDataSource)
                {
                    // DateTime rows show the current time in the part's format, so that row is a
                    // sample rather than a stored value. Every part needs one of these five types
                    // for rows to line up with TempDataSource indexes.
                    switch (valueTextConfig.TextType)
                    {
                        case ValueTextType.Text:
                            lBox_DataIsEdit.Items.Add(string.Format(DataSourceSetting_TextValueTemplate, valueTextConfig.TextValue));
                            break;
                        case ValueTextType.DateTime:
                            lBox_DataIsEdit.Items.Add(string.Format(DataSourceSetting_DateTimeValueTemplate, DateTime.Now.ToString(valueTextConfig.DateTimeFormat)));
                            break;
                        case ValueTextType.DataSource:
                            lBox_DataIsEdit.Items.Add(string.Format(DataSourceSetting_DataSourceValueTemplate, valueTextConfig.DataSourceName));
                            break;
                        case ValueTextType.SerialNo:
                            lBox_DataIsEdit.Items.Add(string.Format(DataSourceSetting_SerialNoValueTemplate, valueTextConfig.SerialNoName));
                            break;
                        case ValueTextType.Program:
                            lBox_DataIsEdit.Items.Add(string.Format(DataSourceSetting_ProgramValueTemplate, valueTextConfig.TextValue));
                            break;
                    }
                }
                // Selecting the first row raises SelectedIndexChanged, whose handler sets the
                // move, delete and update buttons for row 0.
                lBox_DataIsEdit.SelectedIndex = 0;
                // Supplies the table that BuildLabelText uses for the preview.
                DataTable dataSource = DataSourceLoader.LoadDataTable(this.LabelConfigInstance.DataSourceConfigure);
                // Removing before adding keeps exactly one subscription however often LoadConfig
                // runs. The handler is attached before the text is set, so the assignment below
                // raises OnValueTextChanged.
                txtValue.TextChanged -= txtValue_TextChanged;
                txtValue.TextChanged += txtValue_TextChanged;
                txtValue.Text = LicenseHelper.BuildLabelText(TempDataSource, this.LabelConfigInstance.SerialNos, dataSource, 0, false, false);
                // With a single part Delete stays off, so the Delete button can never empty the
                // list.
                if (lBox_DataIsEdit.Items.Count <= 1)
                {
                    btnDel.Enabled = false;
                }
            }
        }

        private void cbox_ValueTextType_SelectIndexChange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbSelectedIndexChanged)
            {
                // The selected index is cast straight to ValueTextType and opened as a new part.
                SelectedIndexChange(true, (ValueTextType)this.cbox_ValueTextType_SelectIndexChange.SelectedIndex);
            }
        }

        /// <summary>
        /// 选项改变
        /// </summary>
        /// <param name="isAdd"></param>
        /// <param name="valueType"></param>
        private void SelectedIndexChange(bool isAdd, ValueTextType valueType)
        {

            // Read-only by default; only the Program case below unlocks the preview box.
            txtValue.ReadOnly = true;
                CbSelectedIndexChanged = true;
                // Drops the previous editor; a new one is built on every call.
                pnlPropControl.Controls.Clear();
                if (valueType != ValueTextType.None)
                {
                    // Editing an existing part locks the combo box, so its type cannot change
                    // while it is edited.
                    if (!isAdd)
                    {
                        cbox_ValueTextType_SelectIndexChange.Enabled = false;
                    }
                    // The reset button appears whenever an editor is shown.
                    btnDataAdd.Visible = true;
                }
                else
                {
                    cbox_ValueTextType_SelectIndexChange.Enabled = true;
                    btnDataAdd.Visible = false;
                }
                switch (valueType)
                {
                    case ValueTextType.Text:
                        TextSettings textSettings = new TextSettings();
                        textSettings.Dock = DockStyle.Fill;
                        if (!isAdd)
                        {
                            // In edit mode the editor gets the entry at the selected row, which
                            // relies on rows matching TempDataSource one to one.
                            textSettings.SelectedValueTextEntity = TempDataSource[lBox_DataIsEdit.SelectedIndex];
                        }
                        textSettings.IsProgram = false;
                        textSettings.OnAddButtonClick += pcDataSourceUserControl_OnAddButtonClick;
                        textSettings.DataSourceConfigInstance = this.LabelConfigInstance.DataSourceConfigure;
                        pnlPropControl.Controls.Add(textSettings);
                        break;
                    case ValueTextType.SerialNo:
                        SerialNoSettings serialNoSettings = new SerialNoSettings();
                        serialNoSettings.Dock = DockStyle.Fill;
                        if (!isAdd)
                        {
                            serialNoSettings.SelectedValueTextEntity = TempDataSource[lBox_DataIsEdit.SelectedIndex];
                        }
                        serialNoSettings.OnAddButtonClick += pcDataSourceUserControl_OnAddButtonClick;
                        serialNoSettings.SerialNos = LabelConfigInstance.SerialNos;
                        pnlPropControl.Controls.Add(serialNoSettings);
                        break;
                    case ValueTextType.DataSource:
                        DataBaseSettings dabaSettingsUserControl = new DataBaseSettings();
                        dabaSettingsUserControl.Dock = DockStyle.Fill;
                        if (!isAdd)
                        {
                            dabaSettingsUserControl.SelectedValueTextEntity = TempDataSource[lBox_DataIsEdit.SelectedIndex];
                        }
                        dabaSettingsUserControl.OnAddButtonClick += pcDataSourceUserControl_OnAddButtonClick;
                        dabaSettingsUserControl.DataSourceConfigInstance = this.LabelConfigInstance.DataSourceConfigure;
                        pnlPropControl.Controls.Add(dabaSettingsUserControl);
                        break;
                    case ValueTextType.DateTime:
                        DateTimeSettings dateTimeSettings = new DateTimeSettings();
                        dateTimeSettings.Dock = DockStyle.Fill;
                        if (!isAdd)
                        {
                            dateTimeSettings.SelectedValueTextEntity = TempDataSource[lBox_DataIsEdit.SelectedIndex];
                        }

                        dateTimeSettings.OnAddButtonClick += pcDataSourceUserControl_OnAddButtonClick;
                        dateTimeSettings.DataSourceConfigInstance = this.LabelConfigInstance.DataSourceConfigure;
                        pnlPropControl.Controls.Add(dateTimeSettings);
                        break;
                    case ValueTextType.Program:
                        ProgramSettings programSettingsUserControl = new ProgramSettings();
                        // For Program parts the preview box doubles as an input for the text that
                        // follows ProgramSettings.ProgramStr in the stored value. It is cleared
                        // first so that a new part starts empty.
                        txtValue.Text = "";
                        programSettingsUserControl.Dock = DockStyle.Fill;

                        //修改
                        if (!isAdd)
                        {
                            programSettingsUserControl.SelectedValueTextEntity = TempDataSource[lBox_DataIsEdit.SelectedIndex];
                            // ProgramStr is used as a regular expression pattern, matched ignoring
                            // case. For a value 'A' + ProgramStr + 'B' the split gives ['A', 'B']
                            // and 'B' goes to the box; without the separator the box stays empty.
                            string[] programWindowInfos = Regex.Split(programSettingsUserControl.SelectedValueTextEntity.TextValue, ProgramSettings.ProgramStr, RegexOptions.IgnoreCase);
                            if (programWindowInfos.Length > 1)
                            {
                                txtValue.Text = programWindowInfos[1];
                            }
                        }
                            //添加
                        else
                        {
                            if (SystemConfig.ProgramDic != null && SystemConfig.ProgramDic.Count > 0)
                            {
                                // A new Program part defaults to the first program key when
                                // SystemConfig.ProgramDic has any.
                                programSettingsUserControl.SelectedValueTextEntity.TextValue = SystemConfig.ProgramDic.Keys.First();
                            }
                        }

                        programSettingsUserControl.OnAddButtonClick += pcDataSourceUserControl_OnAddButtonClick;
                        // Only the Program editor subscribes to an update event.
                        programSettingsUserControl.OnUpdateButtonClick += updateButton_OnUpdateButtonClick;
                        programSettingsUserControl.DataSourceConfigInstance = this.LabelConfigInstance.DataSourceConfigure;
                        pnlPropControl.Controls.Add(programSettingsUserControl);
                        // Unlocked last so the user can type the trailing text that the add and
                        // update handlers append.
                        txtValue.ReadOnly = false;
                        break;
            }

        }
        /// <summary>
        /// 更新(修改)
        /// </summary>
        void updateButton_OnUpdateButtonClick(object sender, EventArgs<ValueTextEntity> e)
        {

            if (e.Data != null)
            {
                if (e.Data.TextType == ValueTextType.Program)
                {
                    // The box text is read before the combo reset and LoadConfig below, both of
                    // which can rewrite the box. With TextValue 'A' and box text 'B' the result is
                    // 'A' + ProgramStr + 'B'; whitespace-only text appends nothing. This handler
                    // does not insert e.Data, it only changes its value.
                    if (txtValue.Text.Trim().Length > 0)
                    {
                        e.Data.TextValue = e.Data.TextValue + ProgramSettings.ProgramStr + txtValue.Text;
                    }
                }
            }
            // If the index actually changes, moving the combo box to its last item raises its
            // handler, which rebuilds the panel for that item's type as a new part.
            cbox_ValueTextType_SelectIndexChange.SelectedIndex = cbox_ValueTextType_SelectIndexChange.Items.Count - 1;
            LoadConfig();
            // Re-enables the list that was disabled when editing began.
            lBox_DataIsEdit.Enabled = true;
        }
        /// <summary>
        /// 文本框内容改变时，事件下发
        /// </summary>
        void txtValue_TextChanged(object sender, EventArgs e)
        {
            if (OnValueTextChanged != null)
            {
                // Raised with null sender and arguments, so subscribers learn the new text only
                // through ValueText.
                OnValueTextChanged(null, null);
            }
        }
        /// <summary>
        /// 添加数据时的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pcDataSourceUserControl_OnAddButtonClick(object sender, EventArgs<ValueTextEntity> e)
        {
            if (e.Data != null)
            {
                if (e.Data.TextType == ValueTextType.Program)
                {
                    if (txtValue.Text.Trim().Length > 0)
                    {
                        e.Data.TextValue = e.Data.TextValue + ProgramSettings.ProgramStr + txtValue.Text;
                    }
                }
                // New parts go to the end of the list.
                TempDataSource.Add(e.Data);
            }
            cbox_ValueTextType_SelectIndexChange.SelectedIndex = cbox_ValueTextType_SelectIndexChange.Items.Count - 1;
            LoadConfig();
            lBox_DataIsEdit.Enabled = true;

        }
        /// <summary>
        /// 修改数据时
        /// </summary>
        private void lBox_DataIsEdit_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Wired to the Update button's Click and called on double-click. It disables the list
            // and all four buttons until the edit finishes through an add or update event or the
            // reset button.
            lBox_DataIsEdit.Enabled = false;
            selectedIndex_MouseClick();
            if (lBox_DataIsEdit.SelectedIndex >= 0)
            {
                // Clearing the flag keeps the combo handler from opening the part as new.
                // SelectedIndexChange then opens it for editing and turns the flag back on.
                CbSelectedIndexChanged = false;
                cbox_ValueTextType_SelectIndexChange.SelectedIndex = (int)TempDataSource[lBox_DataIsEdit.SelectedIndex].TextType;
                SelectedIndexChange(false, TempDataSource[lBox_DataIsEdit.SelectedIndex].TextType);
            }
        }
        /// <summary>
        /// 选中某个列表，上移下移按钮
        /// </summary>
        private void cbox_RightClickMenu_DoubleSelectedIndexChanged(object sender, EventArgs e)
        {
            // Up is off on the first row, Down is off on the last, Delete needs more than one row,
            // and Update needs only a selection. For example, row 2 of 3 enables Up, Delete and
            // Update but not Down.
            if (lBox_DataIsEdit.SelectedItems.Count > 0)
            {
                if (lBox_DataIsEdit.SelectedIndex == 0)
                {
                    btnUp.Enabled = false;

                }
                else
                {
                    btnUp.Enabled = true;
                }
                if (lBox_DataIsEdit.SelectedIndex == lBox_DataIsEdit.Items.Count - 1)
                {
                    btnDown.Enabled = false;
                }
                else
                {
                    btnDown.Enabled = true;
                }
                if (lBox_DataIsEdit.Items.Count > 1)
                {
                    btnDel.Enabled = true;
                }
                btnUpdate.Enabled = true;
            }
            else
            {
                // With no selection every action button is turned off.
                selectedIndex_MouseClick();
            }
        }
        private void selectedIndex_MouseClick()
        {
            btnDel.Enabled = false;
            btnUpdate.Enabled = false;
            btnDown.Enabled = false;
            btnUp.Enabled = false;

        }
        /// <summary>
        /// 删除选定的值
        /// </summary>
        private void cbox_RightClickMenu_DelSelectedIndexChanged(object sender, EventArgs e)
        {

            // Removes only after the user confirms. Delete is enabled only with a selection and
            // more than one row, so the index is valid.
            if (MessageDialog.ShowMessage(StringTables.MessageText.Delete_SelectedItem, MessageType.Ask) == DialogResult.OK)
            {
                int selectIndex = lBox_DataIsEdit.SelectedIndex;
                TempDataSource.RemoveAt(selectIndex);
                // The reload reselects row 0.
                LoadConfig();
            }
        }
        /// <summary>
        /// 选定值上移一步
        /// </summary>
        private void cbox_RightClickMenu_UpSelectedIndexChanged(object sender, EventArgs e)
        {
            int selectIndex = lBox_DataIsEdit.SelectedIndex;
            // Removes the entry and inserts its Clone one place earlier; Up is off on row 0, so
            // the index stays in range. For example, moving row 2 of [a, b, c] gives [a, c, b].
            ValueTextEntity valueTextConfigTemp = TempDataSource[selectIndex].Clone();
            TempDataSource.RemoveAt(selectIndex);
            TempDataSource.Insert(selectIndex - 1, valueTextConfigTemp);
            LoadConfig();
            // LoadConfig selects row 0, so the moved row is selected again afterwards, which also
            // refreshes the button states.
            lBox_DataIsEdit.SelectedIndex = selectIndex - 1;
        }
        /// <summary>
        /// 选定值下移一步
        /// </summary>
        private void cbox_RightClickMenu_DownSelectedIndexChanged(object sender, EventArgs e)
        {
            int selectIndex = lBox_DataIsEdit.SelectedIndex;
            // Mirror of the move up: after the removal, inserting at index + 1 puts the entry one
            // place later. Down is off on the last row, so the index stays in range.
            ValueTextEntity valueTextConfigTemp = TempDataSource[selectIndex].Clone();
            TempDataSource.RemoveAt(selectIndex);
            TempDataSource.Insert(selectIndex + 1, valueTextConfigTemp);
            LoadConfig();
            lBox_DataIsEdit.SelectedIndex = selectIndex + 1;
        }
        /// <summary>
        /// 双击编辑选中的值
        /// </summary>
        private void cbox_RightClickMenu_EditSelectedIndexChanged(object sender, EventArgs e)
        {
            // Double-click follows the Update button's rule: nothing happens unless Update is
            // enabled and a row is selected.
            if (btnUpdate.Enabled && lBox_DataIsEdit.SelectedItems.Count > 0)
            {
                lBox_DataIsEdit_SelectedIndexChanged(null, null);
            }

        }
        /// <summary>
        /// 重置按钮，隐藏属性修改页面
        /// </summary>
        private void btnDataAdd_Click(object sender, EventArgs e)
        {
            // Abandons the current editor: the combo box goes back to its last item, and the list
            // and combo box are unlocked.
            btnDataAdd.Visible = false;
            cbox_ValueTextType_SelectIndexChange.SelectedIndex = cbox_ValueTextType_SelectIndexChange.Items.Count - 1;
            lBox_DataIsEdit.Enabled = true;
            cbox_ValueTextType_SelectIndexChange.Enabled = true;
        }

        /// <summary>
        /// 保存数据，比如解析 Program 等
        /// </summary>
        public void SaveChange()
        {
            // Only a Program editor is acted on, by running its add-button click handler directly;
            // any other editor is left as it is.
            if (pnlPropControl.Controls.Count > 0)
            {
                var programSettingsUserControl = pnlPropControl.Controls[0] as ProgramSettings;
                if (programSettingsUserControl != null)
                {
                    programSettingsUserControl.btnAddDataBase_Click(null, null);                
                }
            }
        }
    }
}
