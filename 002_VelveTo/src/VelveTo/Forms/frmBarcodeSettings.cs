/*
 * Edits the settings of one barcode print object in a modal dialog. On load, InitResourceLang
 * copies every value from BarcodeInstance into the controls, converting stored units to display
 * units with UnitConverter.Normalize. It records the starting X, Y, height and text offsets, calls
 * InitOthers to show the panel for the chosen barcode type, and only then sets IsInit, so
 * type-change events raised during loading are ignored. A change of type afterwards re-runs
 * InitOthers and resets the text format to per-type defaults. On OK, cmdOk_Click checks the object
 * ID and the value expression, writes the control values back with ConvertToUnits, recomputes the
 * center point and closes with DialogResult.OK. Change events from the value-text editor keep a
 * read-only preview of the formatted text up to date.
 */
using VelveTo.BarCode;
using VelveTo.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TextBoxControls;
using LabelPrinting5;
using GraphicsUtilities;
using ImageTypeSelector;
using Dialogs;
using Code128Support;
using Geometry;
namespace VelveTo.Forms
{
    /// <summary>
    /// 打印对象的条形码属性
    /// </summary>
    public class frmBarcodeSettings : BaseChildForm
    {
        /// <summary>
        /// 实例条码参数
        /// </summary>
        public DrawBarcodes BarcodeInstance
        {
            // Must be set before the form loads, because the Load handler, InitOthers and the
            // other handlers read it without a null check. cmdOk_Click writes the edited values
            // straight into this same object, while Cancel leaves it as it was.
            get;
            set;
        }
        /// <summary>
        /// Stays false until InitResourceLang has filled the controls. Until then
        /// cmbBarcodeType_SelectedIndexChanged ignores the SelectedIndexChanged events raised while
        /// the type combo is bound and its value selected, so loading does not reset the format or
        /// the bearer type.
        /// </summary>
        private bool IsInit = false;
        /// <summary>
        /// Start values in display units, recorded at load. cmdOk_Click compares each one with its
        /// control and converts back only those the user changed, so an untouched value keeps its
        /// stored units exactly.
        /// </summary>
        private decimal X0;
        private decimal Y0;
        private decimal Height0;
        /// <summary>
        /// TextXOffSet is paired with nudTextHozOffset and TextYOffSet with nudTextXOffset, both
        /// when loaded and when saved; keep that pairing if the controls are renamed.
        /// </summary>
        private decimal TextXOffSet;
        private decimal TextYOffSet;
        /// <summary>
        /// 保存当前编辑公式实体
        /// </summary>
        private ValueTextEntity editVTextEntity = new ValueTextEntity();
        /// <summary>
        /// 文本格式化
        /// </summary>
        private FormatEntity FormatEntity = new FormatEntity();
        /// <summary>
        /// Holds the last value text copied from the editor by the change handler. cmdFormat_Click
        /// formats this string for the preview, so it stays empty until the editor raises its first
        /// change.
        /// </summary>
        private string strvaluetext = String.Empty;
        /// <summary>
        /// construction
        /// </summary>
        public frmBarcodeSettings()
        {
            InitializeComponent();
        }
        private void frmBarcodeSettings_Load(object sender, EventArgs e)
        {
            // The working format starts from the instance's TextFormat through Clone. cmdOk_Click
            // assigns FormatEntity back to TextFormat, and a change of barcode type replaces it
            // with a fresh FormatEntity.
            FormatEntity = this.BarcodeInstance.TextFormat.Clone();
            this.InitResourceLang();
            this.txtBoxValue.CanZoom = false;
            // The font control takes the instance font here, and cmdOk_Click reads it back. The
            // editor handler below is attached before DataSource is assigned, so any change event
            // raised by that assignment already refreshes the preview.
            this.txtBoxValue.TextFont = this.BarcodeInstance.TextFont;

            //绑定文本改变值
            this.valueTextEditor1.OnValueTextChanged += new EventHandler(CommonEventTextChangegandler);
            //编辑当前条码的字串表达式
            this.valueTextEditor1.DataSource = this.BarcodeInstance.TextValue;
        }
        /// <summary>
        /// Fills all controls from BarcodeInstance, in display units, and ends by setting IsInit.
        /// The numeric controls take Increment and DecimalPlaces from SystemConfig, replacing the
        /// designer's 0.1 step and single decimal place. InitOthers is called near the end, after
        /// the common fields are set, so its per-type choices override them.
        /// </summary>
        private void InitResourceLang()
        {
            // 从开始条码类型列表中选择要显示的条码数据集
            this.cbbBarcodeType.DataSource = GraphicsHelper.BarcodeType.Tables[0];
            this.cbbBarcodeType.DisplayMember = "name";
            this.cbbBarcodeType.ValueMember = "id";
            // Selects by id, while InitOthers and the type-change handler cast SelectedIndex to
            // BarcodeType and cmdOk_Click parses SelectedValue. The two readings agree only when
            // each row's position equals its id.
            this.cbbBarcodeType.SelectedValue = (int)BarcodeInstance.BarcodeType;
            // 条码文本对齐方式
            this.cbbValueTextAlign.Items.Clear();
            // Replaces the designer items with the entries of a '|'-separated string, for example
            // "a|b|c" gives three entries. Their positions are the TextAlign values cast at load
            // and at save.
            this.cbbValueTextAlign.Items.AddRange(StringTables.UiText.BarcodeTextAlign.Split(new char[] { '|' }));
            // Every numeric position and size control uses the same configured step, so the up and
            // down arrows move X, Y, height, both offsets and character spacing by equal amounts.
            this.nudTextHozOffset.Increment = SystemConfig.Increment;
            this.nudTextXOffset.Increment = SystemConfig.Increment;
            this.nudX.Increment = SystemConfig.Increment;
            this.nudY.Increment = SystemConfig.Increment;
            this.nudHeight.Increment = SystemConfig.Increment;
            this.nudCharSpace.Increment = SystemConfig.Increment;
            this.nudTextHozOffset.DecimalPlaces = SystemConfig.NumericPrecision;
            this.nudTextXOffset.DecimalPlaces = SystemConfig.NumericPrecision;
            this.nudX.DecimalPlaces = SystemConfig.NumericPrecision;
            this.nudY.DecimalPlaces = SystemConfig.NumericPrecision;
            this.nudHeight.DecimalPlaces = SystemConfig.NumericPrecision;
            this.nudCharSpace.DecimalPlaces = SystemConfig.NumericPrecision;
            //
            this.X0 = this.nudX.Value = (decimal)UnitConverter.Normalize(this.BarcodeInstance.X);
            this.Y0 = this.nudY.Value = (decimal)UnitConverter.Normalize(this.BarcodeInstance.Y);
            this.TextYOffSet = this.nudTextXOffset.Value = (decimal)UnitConverter.Normalize(this.BarcodeInstance.TextYoffset);
            this.TextXOffSet = this.nudTextHozOffset.Value = (decimal)UnitConverter.Normalize(this.BarcodeInstance.TextXoffset);
            this.nudCharSpace.Value = (decimal)UnitConverter.Normalize(this.BarcodeInstance.CharacterSpace);
            switch (this.BarcodeInstance.BarcodeType)
            {
                case BarcodeType.Code_DUN14:
                case BarcodeType.Code_ITF14:
                case BarcodeType.Code_2_5_interleaved:
                case BarcodeType.CodeUPC_A:
                case BarcodeType.CodeUPC_E0:
                case BarcodeType.CodeUPC_E1:
                case BarcodeType.CodeEAN8:
                case BarcodeType.CodeEAN13:
                    // For these types the box shows the bar height without the text band: Height
                    // minus TextYoffset, rounded to one decimal place. For example, if Normalize
                    // leaves values unchanged, Height 30 and TextYoffset 5 show 25.0, and
                    // cmdOk_Click adds the offset back, 25 + 5 = 30.
                    this.Height0 = this.nudHeight.Value = (decimal)UnitConverter.NormalizeRound(BarcodeInstance.Height - BarcodeInstance.TextYoffset, 1);
                    // InitOthers, called later in this method, sets this again for each type and
                    // enables it for the interleaved 2 of 5 family.
                    this.nudTextHozOffset.Enabled = false;
                    break;
                default:
                    this.Height0 = this.nudHeight.Value = (decimal)UnitConverter.Normalize(this.BarcodeInstance.Height);
                    break;
            }

            // 绑定最小条宽列表
            this.cbbMinBarWidth.Items.Clear();
            // Items are added in the order of the list's keys. MinBarWidth is treated as a
            // position in this combo, here and in cmdOk_Click, and not as a key.
            foreach (int i in SystemConfig.ActiveLabelConfig.MinBarWidthList.Keys)
            {
                this.cbbMinBarWidth.Items.Add(SystemConfig.ActiveLabelConfig.MinBarWidthList[i]);
            }
            // ComboBox.SelectedIndex throws ArgumentOutOfRangeException for an index below -1 or
            // at or past the item count, so MinBarWidth must fall inside the configured list.
            this.cbbMinBarWidth.SelectedIndex = this.BarcodeInstance.MinBarWidth;
            //绑定窄宽比
            this.nudBarRatio.Value = (decimal)this.BarcodeInstance.BarRatio;
            // The copy-to-printer box shows the inverse of CopyToPrinter, and cmdOk_Click inverts
            // it back. Rotation is stored in degrees and shown as degrees / 90, for example 270
            // gives index 3, and cmdOk_Click multiplies by 90.
            this.cbbValueTextAlign.SelectedIndex = (int)this.BarcodeInstance.ValueTextAlign;
            //
            this.chkCopytoPrinter.Checked = !this.BarcodeInstance.CopyToPrinter;
            //旋转方向
            this.cbbBarRotation.SelectedIndex = (int)this.BarcodeInstance.BarRotation > 0 ? (int)this.BarcodeInstance.BarRotation / 90 : (int)this.BarcodeInstance.BarRotation;
            this.chkLocked.Checked = this.BarcodeInstance.Locked;
            this.chkShowText.Checked = this.BarcodeInstance.ShowText;
            this.chkXCenter.Checked = this.BarcodeInstance.XCenter;
            this.chkUserInput.Checked = this.BarcodeInstance.IsUserInput;
            // Hidden text leaves no position to choose. chkTextTop_EnabledChanged clears the check
            // whenever the box becomes disabled.
            if (!this.chkShowText.Checked)
            {
                this.chkTextTop.Enabled = false;
            }
            // Set after the Enabled change, so a disabled box can still show the stored value.
            // cmdOk_Click writes ShowTextOnTop back only while the box is enabled.
            this.chkTextTop.Checked = this.BarcodeInstance.ShowTextOnTop;
            // Starts at "None"; for UPC and EAN types InitOthers then picks the entry that matches
            // AddCodeLegth.
            this.cbbUPCEAddCode.SelectedIndex = 0;
            this.txtObjectID.Text = this.BarcodeInstance.ObjectId;
            // A negative ShowIndex is shown as 1, for example -1 becomes 1, so the control never
            // receives a value below its minimum of 0.
            this.nkdDbfIndex.Value = (decimal)(this.BarcodeInstance.ShowIndex < 0 ? 1 : this.BarcodeInstance.ShowIndex);
            //反色
            this.chkBarcodeInverse.Checked = this.BarcodeInstance.BarcodeInverse;
            //初始化
            InitOthers();
            //缩短数字
            this.chkShirnkDigital.Checked = this.BarcodeInstance.ShirnkDigital;
            //UPC-A/EAN 13条码隐藏校验码
            this.chkHideChkCode.Checked = this.BarcodeInstance.UPC_EAN_HideCheckCode;
            //条码线条颜色
            this.btnLinrColor.BackColor = this.BarcodeInstance.LineColor;
            //是否执行参数初始化
            this.IsInit = true;
        }
        /// <summary>
        /// 根据条码类型初始化界面控件
        /// </summary>
        private void InitOthers()
        {
            //隐藏Codabar面板
            this.gpCodaBar.Visible = false;
            // Tag 1 marks the text-top option as allowed for this type, and UPC/EAN types set it
            // to 0. chkShowText_CheckedChanged reads this mark before enabling the box again.
            this.chkTextTop.Tag = 1;
            //默认允许设置文本对齐和文本水平偏移
            this.cbbValueTextAlign.Enabled = true;
            this.nudTextHozOffset.Enabled = true;
            // Casts the combo position to the enum, so the per-type panels follow the position of
            // the row in the type list.
            switch ((BarcodeType)cbbBarcodeType.SelectedIndex)
            {
                case BarcodeType.Code39:
                case BarcodeType.Code39Extended:
                    //显示Code39面板
                    this.pnCode39.Visible = true;
                    this.chkCheckCode.Checked = this.BarcodeInstance.ShowCheckNum;
                    this.chkShowStartChar.Checked = this.BarcodeInstance.Code39ShowStart;
                    this.chkTextTop.Enabled = true;
                    this.chkShowText.Enabled = true;
                    this.cbbValueTextAlign.Enabled = true;
                    //隐藏ITF-14面板
                    this.gBoxBarTypeOtherSettings.Visible = false;
                    this.nudTextHozOffset.Enabled = true;
                    break;
                //----------------------------------------------
                case BarcodeType.CodeUPC_A:
                case BarcodeType.CodeUPC_E0:
                case BarcodeType.CodeUPC_E1:
                case BarcodeType.CodeEAN8:
                case BarcodeType.CodeEAN13:
                    this.chkTextTop.Enabled = false;
                    this.chkTextTop.Tag = 0;
                    this.cbbValueTextAlign.Enabled = false;
                    this.nudTextHozOffset.Enabled = false;
                    // Compares raw positions 13 and 14 of the type list instead of enum members;
                    // every other UPC/EAN type enables the digit-shrink option.
                    if (this.cbbBarcodeType.SelectedIndex == 14 || this.cbbBarcodeType.SelectedIndex == 13)//针对 UPCE_0,UPCE_1
                    {
                        this.chkShirnkDigital.Enabled = false;
                    }
                    else
                    {
                        this.chkShirnkDigital.Enabled = true;
                    }
                    // Maps add-on length to combo position: 0 → 0, 2 → 1, 5 → 2. Any other length
                    // leaves the "None" set at load. cmdOk_Click does the reverse mapping.
                    switch (this.BarcodeInstance.AddCodeLegth)
                    {
                        case 0:
                            this.cbbUPCEAddCode.SelectedIndex = 0;
                            break;
                        case 2:
                            this.cbbUPCEAddCode.SelectedIndex = 1;
                            break;
                        case 5:
                            this.cbbUPCEAddCode.SelectedIndex = 2;
                            break;
                    }
                    // An add-on type is selected only when one was stored (not -1) and a length is
                    // set, which mirrors cmdOk_Click storing -1 when no add-on is chosen.
                    if (this.BarcodeInstance.AddCodeType > -1 && this.BarcodeInstance.AddCodeLegth > 0)
                    {
                        this.cobtype.SelectedIndex = this.BarcodeInstance.AddCodeType;
                    }
                    this.cbbValueTextAlign.Enabled = false;
                    // Forces alignment position 3 for these types. Because the combo is disabled,
                    // cmdOk_Click saves this forced value as ValueTextAlign.
                    this.cbbValueTextAlign.SelectedIndex = 3;
                    this.nudTextHozOffset.Enabled = false;
                    //显示UPCA,EAN设置
                    this.gBoxUPCA.Visible = true;
                    //隐藏ITF-14面板
                    this.gBoxBarTypeOtherSettings.Visible = false;
                    //隐藏Code39面板
                    this.pnCode39.Visible = false;
                    break;

                case BarcodeType.Code_2_5_interleaved:
                case BarcodeType.Code_ITF14:
                case BarcodeType.Code_DUN14:
                    this.gBoxBarTypeOtherSettings.Visible = true;
                    this.chkCheckItfCode.Checked = this.BarcodeInstance.ShowCheckNum;
                    // Setting SelectedIndex raises cbbBarBearerType_SelectedIndexChanged, which
                    // may already enable the two combos below and reload them from the instance.
                    // The explicit code that follows gives the same result.
                    this.cbbBarBearerType.SelectedIndex = (int)this.BarcodeInstance.BearerType;
                    this.cbbLineWidth.SelectedIndex = this.BarcodeInstance.ThickNess;
                    this.cbbQuitLet.SelectedIndex = this.BarcodeInstance.QuietZone;
                    // Line width and quiet zone only apply when a bearer is drawn; position 0
                    // ("None") disables them.
                    if (this.cbbBarBearerType.SelectedIndex > 0)
                    {
                        this.cbbLineWidth.Enabled = true;
                        this.cbbQuitLet.Enabled = true;
                    }
                    else
                    {
                        this.cbbLineWidth.Enabled = false;
                        this.cbbQuitLet.Enabled = false;
                    }

                    //隐藏UPCA面板
                    this.gBoxUPCA.Visible = false;
                    //隐藏Code39面板
                    this.pnCode39.Visible = false;
                    //允许显示文本
                    this.chkTextTop.Enabled = true;
                    this.chkShowText.Enabled = true;
                    this.cbbValueTextAlign.Enabled = true;
                    this.nudTextHozOffset.Enabled = true;
                    break;

                case BarcodeType.CodeCodabar:
                    this.gpCodaBar.Visible = true;
                    //隐藏Code39面板
                    this.pnCode39.Visible = false;
                    // cmdOk_Click reads both selections with ToString, so each combo must hold an
                    // item whenever a Codabar barcode is saved.
                    this.cbbCodaStartChar.SelectedItem = this.BarcodeInstance.CodaStartCode;
                    this.cbbCodaEndChar.SelectedItem = this.BarcodeInstance.CodaEndCode;
                    //隐藏UPCA,EAN面板
                    this.gBoxUPCA.Visible = false;
                    this.chkTextTop.Enabled = true;
                    this.chkShowText.Enabled = true;
                    this.cbbValueTextAlign.Enabled = true;
                    this.gBoxBarTypeOtherSettings.Visible = false;
                    this.nudTextHozOffset.Enabled = true;
                    break;
                default:
                    this.pnCode39.Visible = false;
                    this.gBoxUPCA.Visible = false;
                    this.chkTextTop.Enabled = true;
                    this.chkShowText.Enabled = true;
                    this.cbbValueTextAlign.Enabled = true;
                    this.gBoxBarTypeOtherSettings.Visible = false;
                    this.nudTextHozOffset.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// Does nothing until loading has finished. After that it re-runs InitOthers for the new
        /// type, then drops any format the user chose and starts from an empty FormatEntity, so
        /// switching type and back does not keep the earlier format.
        /// </summary>
        private void cmbBarcodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.IsInit)
            {
                return;
            }
            this.InitOthers();
            this.cmdFormat.Enabled = true;
            //
            this.FormatEntity = new FormatEntity();
            switch ((BarcodeType)this.cbbBarcodeType.SelectedIndex)
            {
                case BarcodeType.Code_DUN14:
                    //数字类型采用扩充100
                    this.FormatEntity.FormatType = TextFormatType.Text;
                    // Uses this fixed text format for DUN-14 and refreshes the preview at once
                    // through FormatTextEntry with the current editor text.
                    this.FormatEntity.FormatString = "0100000000000000";
                    this.txtForeColor.Text = LicenseHelper.FormatTextEntry(this.valueTextEditor1.ValueText, this.FormatEntity);
                    this.chkCheckItfCode.Checked = true;
                    // DUN-14 starts with bearer position 0 and ITF-14 with position 1. Other
                    // non-UPC types reset to 0, and each assignment can run the bearer handler
                    // that enables or disables line width and quiet zone.
                    this.cbbBarBearerType.SelectedIndex = 0;//
                    break;
                case BarcodeType.Code_ITF14:
                    this.cbbBarBearerType.SelectedIndex = 1;
                    break;
                case BarcodeType.CodeUPC_A:
                case BarcodeType.CodeUPC_E0:
                case BarcodeType.CodeUPC_E1:
                case BarcodeType.CodeEAN8:
                case BarcodeType.CodeEAN13:
                    // UPC and EAN types offer no format dialog; the empty FormatEntity created
                    // above is what gets saved for them.
                    this.cmdFormat.Enabled = false;
                    break;
                default:
                    this.cbbBarBearerType.SelectedIndex = 0;
                    break;
            }
        }
        /// <summary>
        /// Runs the checks first and returns early, leaving the instance untouched and the dialog
        /// open, if any check fails. After that it writes the fields in order: geometry, common
        /// properties, per-type properties and finally the center point.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            //检查对象ID是否正确
            if (this.chkUserInput.Checked)
            {
                // The ID checks run only when user input is on; otherwise the ID is saved without
                // them.
                if (string.IsNullOrEmpty(this.txtObjectID.Text))
                {
                    MessageDialog.ShowInfo(StringTables.MessageText.Object_ID_IsNull);
                    this.txtObjectID.Focus();
                    return;
                }
                // The duplicate search is skipped when the trimmed text equals the current ID, so
                // an object keeping its own ID is not reported as already existing.
                if (!this.BarcodeInstance.ObjectId.Equals(this.txtObjectID.Text.Trim()) && SystemConfig.ActiveLabelConfig.DrawItems.ObjectIDIsExist(this.txtObjectID.Text.Trim()))
                {
                    MessageDialog.ShowInfo(StringTables.MessageText.Object_ID_Exist);
                    this.txtObjectID.Focus();
                    return;
                }
            }

            // The value expression is validated against this type, which is read from the combo
            // and not from the instance, so a type changed in this dialog is checked before it is
            // stored.
            BarcodeType barcodeType = (BarcodeType)int.Parse(cbbBarcodeType.SelectedValue.ToString());
            //检测公式合法性
            if (!LicenseHelper.ValidateBarcode(this.valueTextEditor1.ValueText, barcodeType))
            {
                return;
            }

            // Commits the editor's pending change before TempDataSource is read further down.
            this.valueTextEditor1.SaveChange();
            //
            if (this.X0 != this.nudX.Value)
            {
                // Converts from display units back to stored units, and only for a value changed
                // since load. Height follows the same rule; for the UPC/EAN and 2 of 5 families a
                // later step writes the height again.
                this.BarcodeInstance.SetItemRectangle(UnitConverter.ConvertToUnits((float)this.nudX.Value), RectangleValueType.X);
            }
            if (this.Y0 != this.nudY.Value)
            {
                this.BarcodeInstance.SetItemRectangle(UnitConverter.ConvertToUnits((float)this.nudY.Value), RectangleValueType.Y);
            }
            if (this.Height0 != this.nudHeight.Value)
            {
                BarcodeInstance.SetItemRectangle(UnitConverter.ConvertToUnits((float)this.nudHeight.Value), RectangleValueType.Height);
            }
            // The vertical text offset comes from nudTextXOffset, the control paired with
            // TextYOffSet at load.
            if (this.TextYOffSet != this.nudTextXOffset.Value)
            {
                BarcodeInstance.TextYoffset = UnitConverter.ConvertToUnits((float)this.nudTextXOffset.Value);
            }
            // Also requires the control to be enabled, so types that disable the horizontal offset
            // keep their stored value even if the box differs.
            if (this.TextXOffSet != this.nudTextHozOffset.Value && this.nudTextHozOffset.Enabled)
            {
                BarcodeInstance.TextXoffset = UnitConverter.ConvertToUnits((float)this.nudTextHozOffset.Value);
            }
            this.BarcodeInstance.ObjectId = this.txtObjectID.Text.Trim();
            BarcodeInstance.ShowIndex = (int)this.nkdDbfIndex.Value;
            this.BarcodeInstance.IsUserInput = this.chkUserInput.Checked;

            // Stored before the per-type switch below, which branches on the instance's type and
            // therefore sees the new one.
            this.BarcodeInstance.BarcodeType = barcodeType;
            //文本源
            this.BarcodeInstance.TextValue = this.valueTextEditor1.TempDataSource;
            //窄宽比
            this.BarcodeInstance.BarRatio = (float)this.nudBarRatio.Value;
            this.BarcodeInstance.Locked = this.chkLocked.Checked;
            this.BarcodeInstance.ShowText = this.chkShowText.Checked;
            this.BarcodeInstance.XCenter = this.chkXCenter.Checked;
            this.BarcodeInstance.CharacterSpace = UnitConverter.ConvertToUnits((float)this.nudCharSpace.Value);

            // A disabled text-top box leaves ShowTextOnTop unchanged instead of writing its
            // cleared check.
            if (chkTextTop.Enabled)
            {
                this.BarcodeInstance.ShowTextOnTop = this.chkTextTop.Checked;
            }
            this.BarcodeInstance.ShirnkDigital = this.chkShirnkDigital.Checked;
            this.BarcodeInstance.UPC_EAN_HideCheckCode = this.chkHideChkCode.Checked;
            this.BarcodeInstance.MinBarWidth = cbbMinBarWidth.SelectedIndex;
            this.BarcodeInstance.ObjectId = this.txtObjectID.Text;
            // Combo position times 90 gives degrees, for example position 2 gives 180, which
            // matches the / 90 done at load.
            this.BarcodeInstance.BarRotation = (RotationAngle)(this.cbbBarRotation.SelectedIndex * 90);
            this.BarcodeInstance.ValueTextAlign = (TextAlign)this.cbbValueTextAlign.SelectedIndex;
            this.BarcodeInstance.TextFont = this.txtBoxValue.TextFont;
            this.BarcodeInstance.TextFormat = this.FormatEntity;
            //
            this.BarcodeInstance.CopyToPrinter = !this.chkCopytoPrinter.Checked;

            this.BarcodeInstance.TextFormat = this.FormatEntity;
            //反色
            this.BarcodeInstance.BarcodeInverse = this.chkBarcodeInverse.Checked;
            //设置线条颜色
            this.BarcodeInstance.LineColor = this.btnLinrColor.BackColor;
            //
            switch (this.BarcodeInstance.BarcodeType)
            {
                case BarcodeType.Code39:
                case BarcodeType.Code39Extended:
                    this.BarcodeInstance.Code39ShowStart = this.chkShowStartChar.Checked;
                    this.BarcodeInstance.ShowCheckNum = this.chkCheckCode.Checked;
                    break;
                case BarcodeType.CodeUPC_A:
                case BarcodeType.CodeUPC_E0:
                case BarcodeType.CodeUPC_E1:
                case BarcodeType.CodeEAN8:
                case BarcodeType.CodeEAN13:
                    // Reverses the load mapping: position 0 → 0, 1 → 2, 2 → 5 digits.
                    switch (cbbUPCEAddCode.SelectedIndex)
                    {
                        case 0:
                            this.BarcodeInstance.AddCodeLegth = 0;
                            break;
                        case 1:
                            this.BarcodeInstance.AddCodeLegth = 2;
                            break;
                        case 2:
                            this.BarcodeInstance.AddCodeLegth = 5;
                            break;
                    }
                    // -1 marks "no add-on type", which InitOthers relies on to leave the add-on
                    // type combo alone.
                    if (this.cbbUPCEAddCode.SelectedIndex > 0)
                    {
                        this.BarcodeInstance.AddCodeType = this.cobtype.SelectedIndex;
                    }
                    else
                    {
                        this.BarcodeInstance.AddCodeType = -1;
                    }
                    this.BarcodeInstance.BarcodeType = barcodeType;
                    // Always writes the full height as bar height plus text offset, reversing the
                    // subtraction done at load; for example 25 + 5 gives ConvertToUnits(30). This
                    // overrides any bar-only height written earlier.
                    this.BarcodeInstance.SetItemRectangle(UnitConverter.ConvertToUnits((float)(this.nudHeight.Value + this.nudTextXOffset.Value)), RectangleValueType.Height);
                    break;

                case BarcodeType.Code_2_5_interleaved:
                case BarcodeType.Code_ITF14:
                case BarcodeType.Code_DUN14:
                    this.BarcodeInstance.ShowCheckNum = this.chkCheckItfCode.Checked;
                    this.BarcodeInstance.BearerType = (BearerBarType)this.cbbBarBearerType.SelectedIndex;
                    this.BarcodeInstance.ThickNess = this.cbbLineWidth.SelectedIndex;
                    this.BarcodeInstance.QuietZone = this.cbbQuitLet.SelectedIndex;
                    // Writes the height again only when it changed, adding the text offset on top
                    // of the bar-only height written earlier in this method.
                    if (this.Height0 != this.nudHeight.Value)
                    {
                        this.BarcodeInstance.SetItemRectangle(UnitConverter.ConvertToUnits((float)(this.nudHeight.Value + this.nudTextXOffset.Value)), RectangleValueType.Height);
                    }
                    break;
                case BarcodeType.CodeCodabar:
                    this.BarcodeInstance.CodaEndCode = this.cbbCodaEndChar.SelectedItem.ToString();
                    this.BarcodeInstance.CodaStartCode = this.cbbCodaStartChar.SelectedItem.ToString();
                    break;
            }
            //设置条码的中心点位置
            this.BarcodeInstance.SetBarcodeCenterPoint();

            // Called after every geometry write so the center point reflects the final rectangle.
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }
        private void cbbValueTextAlign_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Also wired to the invert, copy-to-printer and X-center boxes. It reads only chkShowText,
        /// so toggling those applies the same rule again.
        /// </summary>
        private void chkShowText_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkShowText.Checked)
            {
                // A null Tag or a Tag of 1 allows the text-top option. A Tag of 0 (UPC/EAN) keeps
                // it disabled even when text is shown.
                if (chkTextTop.Tag == null || (int)chkTextTop.Tag == 1)
                {
                    this.chkTextTop.Enabled = true;
                    return;
                }
            }
            // Disabling raises chkTextTop_EnabledChanged, which clears the check.
            this.chkTextTop.Enabled = false;
        }
        /// <summary>
        /// The object ID box and the index box are usable only in user-input mode, matching
        /// cmdOk_Click, which checks the ID only then.
        /// </summary>
        private void chkUserInput_CheckedChanged(object sender, EventArgs e)
        {
            this.txtObjectID.Enabled = this.nkdDbfIndex.Enabled = this.chkUserInput.Checked;
        }
        /// <summary>
        /// Selecting a bearer reloads line width and quiet zone from the stored instance values,
        /// not from any earlier choice in this dialog. "None" only disables the two combos and
        /// keeps their selections.
        /// </summary>
        private void cbbBarBearerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbBarBearerType.SelectedIndex > 0)
            {
                this.cbbLineWidth.Enabled = true; this.cbbQuitLet.Enabled = true;
                this.cbbLineWidth.SelectedIndex = this.BarcodeInstance.ThickNess;
                this.cbbQuitLet.SelectedIndex = this.BarcodeInstance.QuietZone;
            }
            else
            {
                this.cbbLineWidth.Enabled = false; this.cbbQuitLet.Enabled = false;
            }
        }
        /// <summary>
        /// The add-on type matters only when an add-on length other than "None" is chosen.
        /// </summary>
        private void cmdUPCAType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbbUPCEAddCode.SelectedIndex > 0)
            {
                cobtype.Enabled = true;
            }
            else
            {
                cobtype.Enabled = false;
            }
        }
        /// <summary>
        /// Only the preview is updated here, using the dialog's SelectFormat and the last editor
        /// text. What cmdOk_Click saves is whatever FormatEntity holds at that time.
        /// </summary>
        private void cmdFormat_Click(object sender, EventArgs e)
        {
            frmTextFormat frmTxtFormat = new frmTextFormat();
            frmTxtFormat.SelectFormat = this.FormatEntity;
            //
            if (frmTxtFormat.ShowDialog() == DialogResult.OK)
            {
                this.txtForeColor.Text = LicenseHelper.FormatTextEntry(strvaluetext, frmTxtFormat.SelectFormat);
            }
        }
        /// <summary>
        /// Keeps a disabled text-top box unchecked, so its state cannot suggest top placement when
        /// the option does not apply.
        /// </summary>
        private void chkTextTop_EnabledChanged(object sender, EventArgs e)
        {
            if (!this.chkTextTop.Enabled)
            {
                this.chkTextTop.Checked = false;
            }
        }
        /// <summary>
        /// The dialog opens on the stored line color, not on the color last picked here. A
        /// transparent pick is replaced by black, and Cancel keeps the button color, which
        /// cmdOk_Click saves as LineColor.
        /// </summary>
        private void btnLinrColor_Click(object sender, EventArgs e)
        {
            ColorDialog color = new ColorDialog();
            color.Color = this.BarcodeInstance.LineColor;
            if (color.ShowDialog() == DialogResult.OK)
            {
                if (color.Color == Color.Transparent)
                {
                    color.Color = Color.Black;
                }
                this.btnLinrColor.BackColor = color.Color;
            }
        }
        /// <summary>
        /// Disposes the designer's component container, when one was created, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))

            {

                components.Dispose();

            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and lays out all controls and attaches the event handlers that the methods above
        /// depend on, including Load, the type combo, bearer type, add-on length, the check boxes,
        /// and the format, color and OK buttons. Cancel is set as both the cancel button and a
        /// DialogResult.Cancel button, so it closes the form without touching the instance.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbonTabControl1 = new VelveTo.Controls.RibbonTabControl();
            this.ribbonTabPage1 = new VelveTo.Controls.RibbonTabPage();
            this.groupBox3 = new VelveTo.Controls.GroupBox();
            this.pnCode39 = new System.Windows.Forms.Panel();
            this.chkCheckCode = new System.Windows.Forms.CheckBox();
            this.chkShowStartChar = new System.Windows.Forms.CheckBox();
            this.gpCodaBar = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cbbCodaEndChar = new System.Windows.Forms.ComboBox();
            this.cbbCodaStartChar = new System.Windows.Forms.ComboBox();
            this.clabel16 = new VelveTo.Controls.CustomLabel();
            this.clabel17 = new VelveTo.Controls.CustomLabel();
            this.gBoxBarTypeOtherSettings = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkCheckItfCode = new System.Windows.Forms.CheckBox();
            this.cbbQuitLet = new System.Windows.Forms.ComboBox();
            this.cbbBarBearerType = new System.Windows.Forms.ComboBox();
            this.cbbLineWidth = new System.Windows.Forms.ComboBox();
            this.clabel20 = new VelveTo.Controls.CustomLabel();
            this.clabel19 = new VelveTo.Controls.CustomLabel();
            this.clabel18 = new VelveTo.Controls.CustomLabel();
            this.gBoxUPCA = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.chkHideChkCode = new System.Windows.Forms.CheckBox();
            this.chkShirnkDigital = new System.Windows.Forms.CheckBox();
            this.cbbUPCEAddCode = new System.Windows.Forms.ComboBox();
            this.clabel21 = new VelveTo.Controls.CustomLabel();
            this.cobtype = new ImageTypeSelector.ImageTypeComboBox();
            this.clabel22 = new VelveTo.Controls.CustomLabel();
            this.groupBox2 = new VelveTo.Controls.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cmdFormat = new VelveTo.Controls.GlassButton();
            this.cbbBarRotation = new System.Windows.Forms.ComboBox();
            this.chkBarcodeInverse = new System.Windows.Forms.CheckBox();
            this.cbbValueTextAlign = new System.Windows.Forms.ComboBox();
            this.cbbMinBarWidthcboMiniWidth = new System.Windows.Forms.FlowLayoutPanel();
            this.cbbMinBarWidth = new System.Windows.Forms.ComboBox();
            this.clabel13 = new VelveTo.Controls.CustomLabel();
            this.nudBarRatio = new System.Windows.Forms.NumericUpDown();
            this.cbbBarcodeType = new System.Windows.Forms.ComboBox();
            this.clabel2 = new VelveTo.Controls.CustomLabel();
            this.clabel5 = new VelveTo.Controls.CustomLabel();
            this.clabel7 = new VelveTo.Controls.CustomLabel();
            this.nudBarRatioCaption = new VelveTo.Controls.CustomLabel();
            this.cbbBarRotationCaption = new VelveTo.Controls.CustomLabel();
            this.chkLocked = new System.Windows.Forms.CheckBox();
            this.chkShowText = new System.Windows.Forms.CheckBox();
            this.chkTextTop = new System.Windows.Forms.CheckBox();
            this.chkCopytoPrinter = new System.Windows.Forms.CheckBox();
            this.nkdDbfCaption = new VelveTo.Controls.CustomLabel();
            this.nkdDbfIndex = new System.Windows.Forms.NumericUpDown();
            this.chkUserInput = new System.Windows.Forms.CheckBox();
            this.clabel11 = new VelveTo.Controls.CustomLabel();
            this.txtForeColor = new TextBoxControls.PlainTextBox();
            this.txtObjectID = new TextBoxControls.PlainTextBox();
            this.clabelObjectID = new VelveTo.Controls.CustomLabel();
            this.clabel15 = new VelveTo.Controls.CustomLabel();
            this.btnLinrColor = new System.Windows.Forms.Button();
            this.chkXCenter = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new VelveTo.Controls.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.nudCharSpace = new System.Windows.Forms.NumericUpDown();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.nudTextHozOffset = new System.Windows.Forms.NumericUpDown();
            this.xdclabel14 = new VelveTo.Controls.CustomLabel();
            this.nudX = new System.Windows.Forms.NumericUpDown();
            this.clabel95470 = new VelveTo.Controls.CustomLabel();
            this.clabel16625 = new VelveTo.Controls.CustomLabel();
            this.clabel10 = new VelveTo.Controls.CustomLabel();
            this.clabel1677 = new VelveTo.Controls.CustomLabel();
            this.clabelHeightUnit = new VelveTo.Controls.CustomLabel();
            this.clabelXUnit = new VelveTo.Controls.CustomLabel();
            this.clabelTextHozUnit = new VelveTo.Controls.CustomLabel();
            this.clabelBarHeightUnit = new VelveTo.Controls.CustomLabel();
            this.clabelY = new VelveTo.Controls.CustomLabel();
            this.nudY = new System.Windows.Forms.NumericUpDown();
            this.nudTextXOffset = new System.Windows.Forms.NumericUpDown();
            this.cbbValueTextAlignClabel9628 = new VelveTo.Controls.CustomLabel();
            this.clabelCharSpaceUnit = new VelveTo.Controls.CustomLabel();
            this.tabPageProperty = new VelveTo.Controls.RibbonTabPage();
            this.txtBoxValue = new VelveTo.Controls.FontSettings();
            this.tabPageSetting = new VelveTo.Controls.RibbonTabPage();
            this.valueTextEditor1 = new VelveTo.Controls.DataSourceSettings();
            this.btnOK = new VelveTo.Controls.GlassButton();
            this.cmdCancel = new VelveTo.Controls.GlassButton();
            this.ribbonTabControl1.SuspendLayout();
            this.ribbonTabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnCode39.SuspendLayout();
            this.gpCodaBar.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gBoxBarTypeOtherSettings.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gBoxUPCA.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.cbbMinBarWidthcboMiniWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBarRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nkdDbfIndex)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCharSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTextHozOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTextXOffset)).BeginInit();
            this.tabPageProperty.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonTabControl1
            // 
            this.ribbonTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonTabControl1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonTabControl1.CanCloseTab = false;
            this.ribbonTabControl1.Controls.Add(this.ribbonTabPage1);
            this.ribbonTabControl1.Controls.Add(this.tabPageProperty);
            this.ribbonTabControl1.Controls.Add(this.tabPageSetting);
            this.ribbonTabControl1.DefaultButtonText = "bar_tab_cascade";
            this.ribbonTabControl1.ItemHeigth = 25;
            this.ribbonTabControl1.ItemWidth = 40;
            this.ribbonTabControl1.Location = new System.Drawing.Point(5, 5);
            this.ribbonTabControl1.Name = "ribbonTabControl1";
            this.ribbonTabControl1.ShowDefaultButton = true;
            this.ribbonTabControl1.Size = new System.Drawing.Size(540, 448);
            this.ribbonTabControl1.TabButtonEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(245)))), ((int)(((byte)(252)))));
            this.ribbonTabControl1.TabIndex = 2;
            this.ribbonTabControl1.TabPageDockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            // 
            // ribbonTabPage1
            // 
            this.ribbonTabPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonTabPage1.Controls.Add(this.groupBox3);
            this.ribbonTabPage1.Controls.Add(this.groupBox2);
            this.ribbonTabPage1.Controls.Add(this.groupBox4);
            this.ribbonTabPage1.DockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.ribbonTabPage1.Key = "output_data_page";
            this.ribbonTabPage1.Name = "ribbonTabPage1";
            this.ribbonTabPage1.ShowStart = false;
            this.ribbonTabPage1.Size = new System.Drawing.Size(538, 421);
            this.ribbonTabPage1.TabIndex = 0;
            this.ribbonTabPage1.Text = "output_data";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.pnCode39);
            this.groupBox3.Controls.Add(this.gpCodaBar);
            this.groupBox3.Controls.Add(this.gBoxBarTypeOtherSettings);
            this.groupBox3.Controls.Add(this.gBoxUPCA);
            this.groupBox3.Location = new System.Drawing.Point(5, 309);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(531, 100);
            this.groupBox3.StartPosition = 5;
            this.groupBox3.TabIndex = 3;
            this.groupBox3.Text = "barcode_SpecialProperty";
            // 
            // pnCode39
            // 
            this.pnCode39.BackColor = System.Drawing.Color.Transparent;
            this.pnCode39.Controls.Add(this.chkCheckCode);
            this.pnCode39.Controls.Add(this.chkShowStartChar);
            this.pnCode39.Location = new System.Drawing.Point(146, 31);
            this.pnCode39.Name = "pnCode39";
            this.pnCode39.Size = new System.Drawing.Size(211, 61);
            this.pnCode39.TabIndex = 6;
            this.pnCode39.Visible = false;
            // 
            // chkCheckCode
            // 
            this.chkCheckCode.AutoSize = true;
            this.chkCheckCode.BackColor = System.Drawing.Color.Transparent;
            this.chkCheckCode.Location = new System.Drawing.Point(69, 11);
            this.chkCheckCode.Name = "chkCheckCode";
            this.chkCheckCode.Size = new System.Drawing.Size(86, 17);
            this.chkCheckCode.TabIndex = 3;
            this.chkCheckCode.Text = "check_code";
            this.chkCheckCode.UseVisualStyleBackColor = false;
            // 
            // chkShowStartChar
            // 
            this.chkShowStartChar.AutoSize = true;
            this.chkShowStartChar.BackColor = System.Drawing.Color.Transparent;
            this.chkShowStartChar.Location = new System.Drawing.Point(69, 35);
            this.chkShowStartChar.Name = "chkShowStartChar";
            this.chkShowStartChar.Size = new System.Drawing.Size(73, 17);
            this.chkShowStartChar.TabIndex = 2;
            this.chkShowStartChar.Text = "show_code";
            this.chkShowStartChar.UseVisualStyleBackColor = false;
            // 
            // gpCodaBar
            // 
            this.gpCodaBar.BackColor = System.Drawing.Color.Transparent;
            this.gpCodaBar.Controls.Add(this.tableLayoutPanel3);
            this.gpCodaBar.Location = new System.Drawing.Point(8, 32);
            this.gpCodaBar.Name = "gpCodaBar";
            this.gpCodaBar.Size = new System.Drawing.Size(344, 60);
            this.gpCodaBar.TabIndex = 5;
            this.gpCodaBar.Visible = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.32558F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.67442F));
            this.tableLayoutPanel3.Controls.Add(this.cbbCodaEndChar, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.cbbCodaStartChar, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.clabel16, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.clabel17, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(344, 60);
            this.tableLayoutPanel3.TabIndex = 16;
            // 
            // cbbCodaEndChar
            // 
            this.cbbCodaEndChar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbbCodaEndChar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCodaEndChar.FormattingEnabled = true;
            this.cbbCodaEndChar.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D"});
            this.cbbCodaEndChar.Location = new System.Drawing.Point(96, 34);
            this.cbbCodaEndChar.Name = "cbbCodaEndChar";
            this.cbbCodaEndChar.Size = new System.Drawing.Size(86, 21);
            this.cbbCodaEndChar.TabIndex = 1;
            // 
            // cbbCodaStartChar
            // 
            this.cbbCodaStartChar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbbCodaStartChar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCodaStartChar.FormattingEnabled = true;
            this.cbbCodaStartChar.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D"});
            this.cbbCodaStartChar.Location = new System.Drawing.Point(96, 4);
            this.cbbCodaStartChar.Name = "cbbCodaStartChar";
            this.cbbCodaStartChar.Size = new System.Drawing.Size(86, 21);
            this.cbbCodaStartChar.TabIndex = 0;
            // 
            // clabel16
            // 
            this.clabel16.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel16.AutoSize = true;
            this.clabel16.Location = new System.Drawing.Point(35, 8);
            this.clabel16.Name = "clabel16";
            this.clabel16.Size = new System.Drawing.Size(55, 13);
            this.clabel16.TabIndex = 1;
            this.clabel16.Text = "barcode_endstartcode";
            // 
            // clabel17
            // 
            this.clabel17.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel17.AutoSize = true;
            this.clabel17.Location = new System.Drawing.Point(35, 38);
            this.clabel17.Name = "clabel17";
            this.clabel17.Size = new System.Drawing.Size(55, 13);
            this.clabel17.TabIndex = 1;
            this.clabel17.Text = "barcode_startcode";
            // 
            // gBoxBarTypeOtherSettings
            // 
            this.gBoxBarTypeOtherSettings.Controls.Add(this.tableLayoutPanel2);
            this.gBoxBarTypeOtherSettings.Location = new System.Drawing.Point(13, 32);
            this.gBoxBarTypeOtherSettings.Name = "gBoxBarTypeOtherSettings";
            this.gBoxBarTypeOtherSettings.Size = new System.Drawing.Size(385, 60);
            this.gBoxBarTypeOtherSettings.TabIndex = 20;
            this.gBoxBarTypeOtherSettings.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.chkCheckItfCode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbbQuitLet, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbbBarBearerType, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbbLineWidth, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.clabel20, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.clabel19, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.clabel18, 2, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(385, 60);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // chkCheckItfCode
            // 
            this.chkCheckItfCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCheckItfCode.AutoSize = true;
            this.chkCheckItfCode.Location = new System.Drawing.Point(100, 6);
            this.chkCheckItfCode.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.chkCheckItfCode.Name = "chkCheckItfCode";
            this.chkCheckItfCode.Size = new System.Drawing.Size(86, 17);
            this.chkCheckItfCode.TabIndex = 9;
            this.chkCheckItfCode.Text = "check_code";
            this.chkCheckItfCode.UseVisualStyleBackColor = false;
            // 
            // cbbQuitLet
            // 
            this.cbbQuitLet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbbQuitLet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbQuitLet.FormattingEnabled = true;
            this.cbbQuitLet.Items.AddRange(new object[] {
            "1 PX",
            "2 PX",
            "3 PX",
            "4 PX",
            "5 PX",
            "6 PX",
            "7 PX",
            "8 PX",
            "9 PX",
            "10 PX",
            "11 PX",
            "12 PX",
            "13 PX",
            "14 PX",
            "15 PX"});
            this.cbbQuitLet.Location = new System.Drawing.Point(93, 34);
            this.cbbQuitLet.Name = "cbbQuitLet";
            this.cbbQuitLet.Size = new System.Drawing.Size(69, 21);
            this.cbbQuitLet.TabIndex = 10;
            // 
            // cbbBarBearerType
            // 
            this.cbbBarBearerType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbbBarBearerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBarBearerType.FormattingEnabled = true;
            this.cbbBarBearerType.Items.AddRange(new object[] {
            "None",
            "Underline",
            "Box"});
            this.cbbBarBearerType.Location = new System.Drawing.Point(262, 4);
            this.cbbBarBearerType.Name = "cbbBarBearerType";
            this.cbbBarBearerType.Size = new System.Drawing.Size(90, 21);
            this.cbbBarBearerType.TabIndex = 10;
            this.cbbBarBearerType.SelectedIndexChanged += new System.EventHandler(this.cbbBarBearerType_SelectedIndexChanged);
            // 
            // cbbLineWidth
            // 
            this.cbbLineWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbbLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLineWidth.FormattingEnabled = true;
            this.cbbLineWidth.Items.AddRange(new object[] {
            "1 PX",
            "2 PX",
            "3 PX",
            "4 PX",
            "5 PX",
            "6 PX",
            "7 PX",
            "8 PX",
            "9 PX",
            "10 PX",
            "11 PX",
            "12 PX",
            "13 PX",
            "14 PX",
            "15 PX"});
            this.cbbLineWidth.Location = new System.Drawing.Point(262, 34);
            this.cbbLineWidth.Name = "cbbLineWidth";
            this.cbbLineWidth.Size = new System.Drawing.Size(90, 21);
            this.cbbLineWidth.TabIndex = 10;
            // 
            // clabel20
            // 
            this.clabel20.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel20.AutoSize = true;
            this.clabel20.Location = new System.Drawing.Point(20, 38);
            this.clabel20.Name = "clabel20";
            this.clabel20.Size = new System.Drawing.Size(67, 13);
            this.clabel20.TabIndex = 1;
            this.clabel20.Text = "barcode_quiteLet";
            // 
            // clabel19
            // 
            this.clabel19.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel19.AutoSize = true;
            this.clabel19.Location = new System.Drawing.Point(189, 8);
            this.clabel19.Name = "clabel19";
            this.clabel19.Size = new System.Drawing.Size(67, 13);
            this.clabel19.TabIndex = 1;
            this.clabel19.Text = "barcode_bearerType";
            // 
            // clabel18
            // 
            this.clabel18.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel18.AutoSize = true;
            this.clabel18.Location = new System.Drawing.Point(225, 38);
            this.clabel18.Name = "clabel18";
            this.clabel18.Size = new System.Drawing.Size(31, 13);
            this.clabel18.TabIndex = 1;
            this.clabel18.Text = "line_width";
            // 
            // gBoxUPCA
            // 
            this.gBoxUPCA.BackColor = System.Drawing.Color.Transparent;
            this.gBoxUPCA.Controls.Add(this.tableLayoutPanel4);
            this.gBoxUPCA.Location = new System.Drawing.Point(15, 28);
            this.gBoxUPCA.Name = "gBoxUPCA";
            this.gBoxUPCA.Size = new System.Drawing.Size(340, 69);
            this.gBoxUPCA.TabIndex = 21;
            this.gBoxUPCA.Visible = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            this.tableLayoutPanel4.Controls.Add(this.chkHideChkCode, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.chkShirnkDigital, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.cbbUPCEAddCode, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.clabel21, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cobtype, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.clabel22, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(340, 69);
            this.tableLayoutPanel4.TabIndex = 22;
            // 
            // chkHideChkCode
            // 
            this.chkHideChkCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkHideChkCode.AutoSize = true;
            this.chkHideChkCode.Location = new System.Drawing.Point(196, 4);
            this.chkHideChkCode.Name = "chkHideChkCode";
            this.chkHideChkCode.Size = new System.Drawing.Size(86, 17);
            this.chkHideChkCode.TabIndex = 5;
            this.chkHideChkCode.Text = "check_all_code";
            this.chkHideChkCode.UseVisualStyleBackColor = true;
            // 
            // chkShirnkDigital
            // 
            this.chkShirnkDigital.AutoSize = true;
            this.chkShirnkDigital.Location = new System.Drawing.Point(196, 31);
            this.chkShirnkDigital.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.chkShirnkDigital.Name = "chkShirnkDigital";
            this.chkShirnkDigital.Size = new System.Drawing.Size(98, 17);
            this.chkShirnkDigital.TabIndex = 5;
            this.chkShirnkDigital.Text = "chkShirnk";
            this.chkShirnkDigital.UseVisualStyleBackColor = true;
            // 
            // cbbUPCEAddCode
            // 
            this.cbbUPCEAddCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbUPCEAddCode.FormattingEnabled = true;
            this.cbbUPCEAddCode.Items.AddRange(new object[] {
            "None",
            "2 digital",
            "5 digital"});
            this.cbbUPCEAddCode.Location = new System.Drawing.Point(91, 3);
            this.cbbUPCEAddCode.Name = "cbbUPCEAddCode";
            this.cbbUPCEAddCode.Size = new System.Drawing.Size(99, 21);
            this.cbbUPCEAddCode.TabIndex = 0;
            this.cbbUPCEAddCode.SelectedIndexChanged += new System.EventHandler(this.cmdUPCAType_SelectedIndexChanged);
            // 
            // clabel21
            // 
            this.clabel21.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel21.AutoSize = true;
            this.clabel21.Location = new System.Drawing.Point(18, 6);
            this.clabel21.Name = "clabel21";
            this.clabel21.Size = new System.Drawing.Size(67, 13);
            this.clabel21.TabIndex = 1;
            this.clabel21.Text = "add_barcode";
            // 
            // cobtype
            // 
            this.cobtype.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cobtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobtype.FormattingEnabled = true;
            this.cobtype.ItemHeight = 30;
            this.cobtype.Location = new System.Drawing.Point(91, 28);
            this.cobtype.Name = "cobtype";
            this.cobtype.Size = new System.Drawing.Size(99, 36);
            this.cobtype.TabIndex = 6;
            // 
            // clabel22
            // 
            this.clabel22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clabel22.AutoSize = true;
            this.clabel22.Location = new System.Drawing.Point(18, 28);
            this.clabel22.Margin = new System.Windows.Forms.Padding(3);
            this.clabel22.Name = "clabel22";
            this.clabel22.Size = new System.Drawing.Size(67, 13);
            this.clabel22.TabIndex = 1;
            this.clabel22.Text = "add_barcode";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Location = new System.Drawing.Point(4, 95);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(530, 208);
            this.groupBox2.StartPosition = 5;
            this.groupBox2.TabIndex = 2;
            this.groupBox2.Text = "viewProperty";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 142F));
            this.tableLayoutPanel1.Controls.Add(this.cmdFormat, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbbBarRotation, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkBarcodeInverse, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbbValueTextAlign, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbbMinBarWidthcboMiniWidth, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.nudBarRatio, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbbBarcodeType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.clabel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.clabel5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.clabel7, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.nudBarRatioCaption, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbbBarRotationCaption, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkLocked, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkShowText, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkTextTop, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkCopytoPrinter, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.nkdDbfCaption, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.nkdDbfIndex, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkUserInput, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.clabel11, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtForeColor, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtObjectID, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.clabelObjectID, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.clabel15, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnLinrColor, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkXCenter, 4, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 29);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(528, 160);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cmdFormat
            // 
            this.cmdFormat.BackColor = System.Drawing.Color.Transparent;
            this.cmdFormat.ButtonMenu = null;
            this.cmdFormat.CornerRadius = 0;
            this.cmdFormat.Location = new System.Drawing.Point(314, 100);
            this.cmdFormat.Margin = new System.Windows.Forms.Padding(0);
            this.cmdFormat.Name = "cmdFormat";
            this.cmdFormat.Size = new System.Drawing.Size(66, 28);
            this.cmdFormat.TabIndex = 22;
            this.cmdFormat.Text = "cmdFormat";
            this.cmdFormat.UseVisualStyleBackColor = true;
            this.cmdFormat.Click += new System.EventHandler(this.cmdFormat_Click);
            // 
            // cbbBarRotation
            // 
            this.cbbBarRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbbBarRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBarRotation.FormattingEnabled = true;
            this.cbbBarRotation.Items.AddRange(new object[] {
            "0 $uC201$uBDDD ",
            "90 $uC2DC$uCC0B$uBC29$uD5A5",
            "180 $uC2DC$uCC0B$uBC29$uD5A5",
            "270 $uC2DC$uCC0B$uBC29$uD5A5"});
            this.cbbBarRotation.Location = new System.Drawing.Point(314, 52);
            this.cbbBarRotation.Margin = new System.Windows.Forms.Padding(0);
            this.cbbBarRotation.Name = "cbbBarRotation";
            this.cbbBarRotation.Size = new System.Drawing.Size(66, 21);
            this.cbbBarRotation.TabIndex = 5;
            // 
            // chkBarcodeInverse
            // 
            this.chkBarcodeInverse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkBarcodeInverse.AutoSize = true;
            this.chkBarcodeInverse.Location = new System.Drawing.Point(389, 105);
            this.chkBarcodeInverse.Name = "chkBarcodeInverse";
            this.chkBarcodeInverse.Size = new System.Drawing.Size(74, 17);
            this.chkBarcodeInverse.TabIndex = 9;
            this.chkBarcodeInverse.Text = "barInverse";
            this.chkBarcodeInverse.UseVisualStyleBackColor = true;
            this.chkBarcodeInverse.CheckedChanged += new System.EventHandler(this.chkShowText_CheckedChanged);
            // 
            // cbbValueTextAlign
            // 
            this.cbbValueTextAlign.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbbValueTextAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbValueTextAlign.FormattingEnabled = true;
            this.cbbValueTextAlign.Items.AddRange(new object[] {
            "barAlign_top_left",
            "barAlign_top_center",
            "barAlign_top_right",
            "barAlign_bottom_left"});
            this.cbbValueTextAlign.Location = new System.Drawing.Point(101, 52);
            this.cbbValueTextAlign.Margin = new System.Windows.Forms.Padding(0);
            this.cbbValueTextAlign.Name = "cbbValueTextAlign";
            this.cbbValueTextAlign.Size = new System.Drawing.Size(117, 21);
            this.cbbValueTextAlign.TabIndex = 4;
            this.cbbValueTextAlign.SelectedIndexChanged += new System.EventHandler(this.cbbValueTextAlign_SelectedIndexChanged);
            // 
            // cbbMinBarWidthcboMiniWidth
            // 
            this.cbbMinBarWidthcboMiniWidth.Controls.Add(this.cbbMinBarWidth);
            this.cbbMinBarWidthcboMiniWidth.Controls.Add(this.clabel13);
            this.cbbMinBarWidthcboMiniWidth.Location = new System.Drawing.Point(101, 25);
            this.cbbMinBarWidthcboMiniWidth.Margin = new System.Windows.Forms.Padding(0);
            this.cbbMinBarWidthcboMiniWidth.Name = "cbbMinBarWidthcboMiniWidth";
            this.cbbMinBarWidthcboMiniWidth.Size = new System.Drawing.Size(117, 25);
            this.cbbMinBarWidthcboMiniWidth.TabIndex = 20;
            // 
            // cbbMinBarWidth
            // 
            this.cbbMinBarWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbbMinBarWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMinBarWidth.FormattingEnabled = true;
            this.cbbMinBarWidth.Location = new System.Drawing.Point(0, 2);
            this.cbbMinBarWidth.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cbbMinBarWidth.Name = "cbbMinBarWidth";
            this.cbbMinBarWidth.Size = new System.Drawing.Size(66, 21);
            this.cbbMinBarWidth.TabIndex = 0;
            // 
            // clabel13
            // 
            this.clabel13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.clabel13.AutoSize = true;
            this.clabel13.IgnoreLanguage = true;
            this.clabel13.Location = new System.Drawing.Point(69, 5);
            this.clabel13.Name = "clabel13";
            this.clabel13.Size = new System.Drawing.Size(19, 13);
            this.clabel13.TabIndex = 5;
            this.clabel13.Text = "00";
            // 
            // nudBarRatio
            // 
            this.nudBarRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudBarRatio.DecimalPlaces = 1;
            this.nudBarRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudBarRatio.Location = new System.Drawing.Point(314, 28);
            this.nudBarRatio.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.nudBarRatio.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudBarRatio.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudBarRatio.Name = "nudBarRatio";
            this.nudBarRatio.Size = new System.Drawing.Size(66, 21);
            this.nudBarRatio.TabIndex = 2;
            this.nudBarRatio.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // cbbBarcodeType
            // 
            this.cbbBarcodeType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.cbbBarcodeType, 2);
            this.cbbBarcodeType.DropDownHeight = 306;
            this.cbbBarcodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBarcodeType.FormattingEnabled = true;
            this.cbbBarcodeType.IntegralHeight = false;
            this.cbbBarcodeType.Items.AddRange(new object[] {
            "$uC8FC$u6728,39($uC885$uC9C0$uB110$uC2B5$uB2C8$uB2E4)",
            "$uC8FC$u6728,39+($uC621$u54E8$uB9C8$ufbc5",
            "UCC/EAN 128",
            "EAN128$uC790$u52A8$ucc63$u0120$u0031",
            "Codabar",
            "Code 93",
            "MSI",
            "Inter 2 of 5",
            "Industrial 2 of 5",
            "Standard 2 of 5",
            "Pharma 2 of 5",
            "PDF417",
            "QR$u0020$u6761$u6587",
            "DataMatrix",
            "EAN-8",
            "EAN-13",
            "UPC-A",
            "UPC-E0",
            "UPC-E1"});
            this.cbbBarcodeType.Location = new System.Drawing.Point(101, 2);
            this.cbbBarcodeType.Margin = new System.Windows.Forms.Padding(0);
            this.cbbBarcodeType.Name = "cbbBarcodeType";
            this.cbbBarcodeType.Size = new System.Drawing.Size(178, 21);
            this.cbbBarcodeType.TabIndex = 0;
            this.cbbBarcodeType.SelectedIndexChanged += new System.EventHandler(this.cmbBarcodeType_SelectedIndexChanged);
            // 
            // clabel2
            // 
            this.clabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel2.AutoSize = true;
            this.clabel2.Location = new System.Drawing.Point(43, 6);
            this.clabel2.Name = "clabel2";
            this.clabel2.Size = new System.Drawing.Size(55, 13);
            this.clabel2.TabIndex = 1;
            this.clabel2.Text = "barcode_TypeCaption";
            // 
            // clabel5
            // 
            this.clabel5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel5.AutoSize = true;
            this.clabel5.Location = new System.Drawing.Point(17, 31);
            this.clabel5.Name = "clabel5";
            this.clabel5.Size = new System.Drawing.Size(81, 13);
            this.clabel5.TabIndex = 1;
            this.clabel5.Text = "barcode_minWidthCaption";
            // 
            // clabel7
            // 
            this.clabel7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel7.AutoSize = true;
            this.clabel7.Location = new System.Drawing.Point(19, 56);
            this.clabel7.Name = "clabel7";
            this.clabel7.Size = new System.Drawing.Size(79, 13);
            this.clabel7.TabIndex = 1;
            this.clabel7.Text = "$uBC94$u0020$u20AC$u753B$090$ub3c4";
            // 
            // nudBarRatioCaption
            // 
            this.nudBarRatioCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.nudBarRatioCaption.AutoSize = true;
            this.nudBarRatioCaption.Location = new System.Drawing.Point(244, 31);
            this.nudBarRatioCaption.Name = "nudBarRatioCaption";
            this.nudBarRatioCaption.Size = new System.Drawing.Size(67, 13);
            this.nudBarRatioCaption.TabIndex = 1;
            this.nudBarRatioCaption.Text = "barcode_Ratio";
            // 
            // cbbBarRotationCaption
            // 
            this.cbbBarRotationCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbbBarRotationCaption.AutoSize = true;
            this.cbbBarRotationCaption.Location = new System.Drawing.Point(256, 56);
            this.cbbBarRotationCaption.Name = "cbbBarRotationCaption";
            this.cbbBarRotationCaption.Size = new System.Drawing.Size(55, 13);
            this.cbbBarRotationCaption.TabIndex = 1;
            this.cbbBarRotationCaption.Text = "$uBC29$uD5A5";
            // 
            // chkLocked
            // 
            this.chkLocked.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkLocked.AutoSize = true;
            this.chkLocked.Location = new System.Drawing.Point(389, 4);
            this.chkLocked.Name = "chkLocked";
            this.chkLocked.Size = new System.Drawing.Size(74, 17);
            this.chkLocked.TabIndex = 1;
            this.chkLocked.Text = "undo_lock";
            this.chkLocked.UseVisualStyleBackColor = true;
            // 
            // chkShowText
            // 
            this.chkShowText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkShowText.AutoSize = true;
            this.chkShowText.Location = new System.Drawing.Point(389, 29);
            this.chkShowText.Name = "chkShowText";
            this.chkShowText.Size = new System.Drawing.Size(74, 17);
            this.chkShowText.TabIndex = 3;
            this.chkShowText.Text = "show_text";
            this.chkShowText.UseVisualStyleBackColor = true;
            this.chkShowText.CheckedChanged += new System.EventHandler(this.chkShowText_CheckedChanged);
            // 
            // chkTextTop
            // 
            this.chkTextTop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTextTop.AutoSize = true;
            this.chkTextTop.Enabled = false;
            this.chkTextTop.Location = new System.Drawing.Point(389, 54);
            this.chkTextTop.Name = "chkTextTop";
            this.chkTextTop.Size = new System.Drawing.Size(98, 17);
            this.chkTextTop.TabIndex = 6;
            this.chkTextTop.Text = "chkTextPosition";
            this.chkTextTop.UseVisualStyleBackColor = true;
            this.chkTextTop.EnabledChanged += new System.EventHandler(this.chkTextTop_EnabledChanged);
            // 
            // chkCopytoPrinter
            // 
            this.chkCopytoPrinter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCopytoPrinter.AutoSize = true;
            this.chkCopytoPrinter.Location = new System.Drawing.Point(389, 79);
            this.chkCopytoPrinter.Name = "chkCopytoPrinter";
            this.chkCopytoPrinter.Size = new System.Drawing.Size(98, 17);
            this.chkCopytoPrinter.TabIndex = 9;
            this.chkCopytoPrinter.Text = "chkCopytoPrinter";
            this.chkCopytoPrinter.UseVisualStyleBackColor = true;
            this.chkCopytoPrinter.CheckedChanged += new System.EventHandler(this.chkShowText_CheckedChanged);
            // 
            // nkdDbfCaption
            // 
            this.nkdDbfCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.nkdDbfCaption.AutoSize = true;
            this.nkdDbfCaption.Location = new System.Drawing.Point(256, 81);
            this.nkdDbfCaption.Name = "nkdDbfCaption";
            this.nkdDbfCaption.Size = new System.Drawing.Size(55, 13);
            this.nkdDbfCaption.TabIndex = 1;
            this.nkdDbfCaption.Text = "barcode_index";
            // 
            // nkdDbfIndex
            // 
            this.nkdDbfIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nkdDbfIndex.Enabled = false;
            this.nkdDbfIndex.Location = new System.Drawing.Point(314, 77);
            this.nkdDbfIndex.Margin = new System.Windows.Forms.Padding(0);
            this.nkdDbfIndex.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nkdDbfIndex.Name = "nkdDbfIndex";
            this.nkdDbfIndex.Size = new System.Drawing.Size(66, 21);
            this.nkdDbfIndex.TabIndex = 11;
            this.nkdDbfIndex.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // chkUserInput
            // 
            this.chkUserInput.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkUserInput.AutoSize = true;
            this.chkUserInput.Location = new System.Drawing.Point(317, 4);
            this.chkUserInput.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chkUserInput.Name = "chkUserInput";
            this.chkUserInput.Size = new System.Drawing.Size(69, 17);
            this.chkUserInput.TabIndex = 12;
            this.chkUserInput.Text = "chkUserCaption";
            this.chkUserInput.UseVisualStyleBackColor = false;
            this.chkUserInput.Visible = false;
            this.chkUserInput.CheckedChanged += new System.EventHandler(this.chkUserInput_CheckedChanged);
            // 
            // clabel11
            // 
            this.clabel11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel11.AutoSize = true;
            this.clabel11.Location = new System.Drawing.Point(19, 137);
            this.clabel11.Name = "clabel11";
            this.clabel11.Size = new System.Drawing.Size(79, 13);
            this.clabel11.TabIndex = 1;
            this.clabel11.Text = "barcode_text";
            // 
            // txtForeColor
            // 
            this.txtForeColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtForeColor.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.txtForeColor, 2);
            this.txtForeColor.Location = new System.Drawing.Point(101, 133);
            this.txtForeColor.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtForeColor.Name = "txtForeColor";
            this.txtForeColor.ReadOnly = true;
            this.txtForeColor.Size = new System.Drawing.Size(210, 21);
            this.txtForeColor.TabIndex = 7;
            // 
            // txtObjectID
            // 
            this.txtObjectID.Location = new System.Drawing.Point(101, 103);
            this.txtObjectID.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtObjectID.MaxLength = 20;
            this.txtObjectID.Name = "txtObjectID";
            this.txtObjectID.Size = new System.Drawing.Size(114, 21);
            this.txtObjectID.TabIndex = 10;
            // 
            // clabelObjectID
            // 
            this.clabelObjectID.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabelObjectID.AutoSize = true;
            this.clabelObjectID.Location = new System.Drawing.Point(43, 107);
            this.clabelObjectID.Name = "clabelObjectID";
            this.clabelObjectID.Size = new System.Drawing.Size(55, 13);
            this.clabelObjectID.TabIndex = 1;
            this.clabelObjectID.Text = "ID";
            // 
            // clabel15
            // 
            this.clabel15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel15.AutoSize = true;
            this.clabel15.Location = new System.Drawing.Point(67, 81);
            this.clabel15.Name = "clabel15";
            this.clabel15.Size = new System.Drawing.Size(31, 13);
            this.clabel15.TabIndex = 1;
            this.clabel15.Text = "Color";
            // 
            // btnLinrColor
            // 
            this.btnLinrColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLinrColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLinrColor.Location = new System.Drawing.Point(104, 78);
            this.btnLinrColor.Name = "btnLinrColor";
            this.btnLinrColor.Size = new System.Drawing.Size(58, 19);
            this.btnLinrColor.TabIndex = 23;
            this.btnLinrColor.UseVisualStyleBackColor = true;
            this.btnLinrColor.Click += new System.EventHandler(this.btnLinrColor_Click);
            // 
            // chkXCenter
            // 
            this.chkXCenter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkXCenter.AutoSize = true;
            this.chkXCenter.Location = new System.Drawing.Point(389, 135);
            this.chkXCenter.Name = "chkXCenter";
            this.chkXCenter.Size = new System.Drawing.Size(74, 17);
            this.chkXCenter.TabIndex = 9;
            this.chkXCenter.Text = "X$uCE58$uC6B0";
            this.chkXCenter.UseVisualStyleBackColor = true;
            this.chkXCenter.CheckedChanged += new System.EventHandler(this.chkShowText_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.tableLayoutPanel5);
            this.groupBox4.Location = new System.Drawing.Point(4, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(530, 88);
            this.groupBox4.StartPosition = 5;
            this.groupBox4.TabIndex = 1;
            this.groupBox4.Text = "output_Property";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel5.ColumnCount = 9;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel5.Controls.Add(this.nudCharSpace, 7, 1);
            this.tableLayoutPanel5.Controls.Add(this.nudHeight, 7, 0);
            this.tableLayoutPanel5.Controls.Add(this.nudTextHozOffset, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.xdclabel14, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.nudX, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.clabel95470, 6, 1);
            this.tableLayoutPanel5.Controls.Add(this.clabel16625, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.clabel10, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.clabel1677, 6, 0);
            this.tableLayoutPanel5.Controls.Add(this.clabelHeightUnit, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.clabelXUnit, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.clabelTextHozUnit, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.clabelBarHeightUnit, 8, 0);
            this.tableLayoutPanel5.Controls.Add(this.clabelY, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.nudY, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.nudTextXOffset, 4, 1);
            this.tableLayoutPanel5.Controls.Add(this.cbbValueTextAlignClabel9628, 5, 1);
            this.tableLayoutPanel5.Controls.Add(this.clabelCharSpaceUnit, 8, 1);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(1, 29);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(529, 54);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // nudCharSpace
            // 
            this.nudCharSpace.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudCharSpace.DecimalPlaces = 1;
            this.nudCharSpace.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudCharSpace.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCharSpace.Location = new System.Drawing.Point(411, 30);
            this.nudCharSpace.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudCharSpace.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.nudCharSpace.Name = "nudCharSpace";
            this.nudCharSpace.Size = new System.Drawing.Size(61, 21);
            this.nudCharSpace.TabIndex = 3;
            // 
            // nudHeight
            // 
            this.nudHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudHeight.DecimalPlaces = 1;
            this.nudHeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudHeight.Location = new System.Drawing.Point(411, 3);
            this.nudHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(61, 21);
            this.nudHeight.TabIndex = 3;
            // 
            // nudTextHozOffset
            // 
            this.nudTextHozOffset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudTextHozOffset.DecimalPlaces = 1;
            this.nudTextHozOffset.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudTextHozOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudTextHozOffset.Location = new System.Drawing.Point(244, 3);
            this.nudTextHozOffset.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nudTextHozOffset.Name = "nudTextHozOffset";
            this.nudTextHozOffset.Size = new System.Drawing.Size(61, 21);
            this.nudTextHozOffset.TabIndex = 1;
            // 
            // xdclabel14
            // 
            this.xdclabel14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.xdclabel14.AutoSize = true;
            this.xdclabel14.Location = new System.Drawing.Point(159, 34);
            this.xdclabel14.Name = "xdclabel14";
            this.xdclabel14.Size = new System.Drawing.Size(79, 13);
            this.xdclabel14.TabIndex = 1;
            this.xdclabel14.Text = "barcode_height";
            // 
            // nudX
            // 
            this.nudX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudX.DecimalPlaces = 1;
            this.nudX.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudX.Location = new System.Drawing.Point(58, 3);
            this.nudX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudX.Name = "nudX";
            this.nudX.Size = new System.Drawing.Size(61, 21);
            this.nudX.TabIndex = 0;
            // 
            // clabel95470
            // 
            this.clabel95470.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel95470.AutoSize = true;
            this.clabel95470.Location = new System.Drawing.Point(350, 34);
            this.clabel95470.Name = "clabel95470";
            this.clabel95470.Size = new System.Drawing.Size(55, 13);
            this.clabel95470.TabIndex = 1;
            this.clabel95470.Text = "barcode_dis";
            // 
            // clabel16625
            // 
            this.clabel16625.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel16625.AutoSize = true;
            this.clabel16625.IgnoreLanguage = true;
            this.clabel16625.Location = new System.Drawing.Point(39, 7);
            this.clabel16625.Name = "clabel16625";
            this.clabel16625.Size = new System.Drawing.Size(13, 13);
            this.clabel16625.TabIndex = 1;
            this.clabel16625.Text = "X";
            // 
            // clabel10
            // 
            this.clabel10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel10.AutoSize = true;
            this.clabel10.Location = new System.Drawing.Point(159, 7);
            this.clabel10.Name = "clabel10";
            this.clabel10.Size = new System.Drawing.Size(79, 13);
            this.clabel10.TabIndex = 1;
            this.clabel10.Text = "barcode_width";
            // 
            // clabel1677
            // 
            this.clabel1677.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabel1677.AutoSize = true;
            this.clabel1677.Location = new System.Drawing.Point(362, 7);
            this.clabel1677.Name = "clabel1677";
            this.clabel1677.Size = new System.Drawing.Size(43, 13);
            this.clabel1677.TabIndex = 1;
            this.clabel1677.Text = "textHPs";
            // 
            // clabelHeightUnit
            // 
            this.clabelHeightUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.clabelHeightUnit.AutoSize = true;
            this.clabelHeightUnit.IsUnitLabel = true;
            this.clabelHeightUnit.Location = new System.Drawing.Point(122, 34);
            this.clabelHeightUnit.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.clabelHeightUnit.Name = "clabelHeightUnit";
            this.clabelHeightUnit.Size = new System.Drawing.Size(31, 13);
            this.clabelHeightUnit.TabIndex = 1;
            this.clabelHeightUnit.Text = "mm";
            // 
            // clabelXUnit
            // 
            this.clabelXUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.clabelXUnit.AutoSize = true;
            this.clabelXUnit.IsUnitLabel = true;
            this.clabelXUnit.Location = new System.Drawing.Point(122, 7);
            this.clabelXUnit.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.clabelXUnit.Name = "clabelXUnit";
            this.clabelXUnit.Size = new System.Drawing.Size(31, 13);
            this.clabelXUnit.TabIndex = 1;
            this.clabelXUnit.Text = "mm";
            // 
            // clabelTextHozUnit
            // 
            this.clabelTextHozUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.clabelTextHozUnit.AutoSize = true;
            this.clabelTextHozUnit.IsUnitLabel = true;
            this.clabelTextHozUnit.Location = new System.Drawing.Point(308, 7);
            this.clabelTextHozUnit.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.clabelTextHozUnit.Name = "clabelTextHozUnit";
            this.clabelTextHozUnit.Size = new System.Drawing.Size(31, 13);
            this.clabelTextHozUnit.TabIndex = 1;
            this.clabelTextHozUnit.Text = "mm";
            // 
            // clabelBarHeightUnit
            // 
            this.clabelBarHeightUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.clabelBarHeightUnit.AutoSize = true;
            this.clabelBarHeightUnit.IsUnitLabel = true;
            this.clabelBarHeightUnit.Location = new System.Drawing.Point(479, 7);
            this.clabelBarHeightUnit.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.clabelBarHeightUnit.Name = "clabelBarHeightUnit";
            this.clabelBarHeightUnit.Size = new System.Drawing.Size(31, 13);
            this.clabelBarHeightUnit.TabIndex = 1;
            this.clabelBarHeightUnit.Text = "mm";
            // 
            // clabelY
            // 
            this.clabelY.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clabelY.AutoSize = true;
            this.clabelY.IgnoreLanguage = true;
            this.clabelY.Location = new System.Drawing.Point(39, 34);
            this.clabelY.Name = "clabelY";
            this.clabelY.Size = new System.Drawing.Size(13, 13);
            this.clabelY.TabIndex = 1;
            this.clabelY.Text = "Y";
            // 
            // nudY
            // 
            this.nudY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudY.DecimalPlaces = 1;
            this.nudY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudY.Location = new System.Drawing.Point(58, 30);
            this.nudY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudY.Name = "nudY";
            this.nudY.Size = new System.Drawing.Size(61, 21);
            this.nudY.TabIndex = 2;
            // 
            // nudTextXOffset
            // 
            this.nudTextXOffset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudTextXOffset.DecimalPlaces = 1;
            this.nudTextXOffset.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudTextXOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudTextXOffset.Location = new System.Drawing.Point(244, 30);
            this.nudTextXOffset.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nudTextXOffset.Name = "nudTextXOffset";
            this.nudTextXOffset.Size = new System.Drawing.Size(61, 21);
            this.nudTextXOffset.TabIndex = 4;
            // 
            // cbbValueTextAlignClabel9628
            // 
            this.cbbValueTextAlignClabel9628.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbbValueTextAlignClabel9628.AutoSize = true;
            this.cbbValueTextAlignClabel9628.IsUnitLabel = true;
            this.cbbValueTextAlignClabel9628.Location = new System.Drawing.Point(308, 34);
            this.cbbValueTextAlignClabel9628.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.cbbValueTextAlignClabel9628.Name = "cbbValueTextAlignClabel9628";
            this.cbbValueTextAlignClabel9628.Size = new System.Drawing.Size(31, 13);
            this.cbbValueTextAlignClabel9628.TabIndex = 1;
            this.cbbValueTextAlignClabel9628.Text = "mm";
            // 
            // clabelCharSpaceUnit
            // 
            this.clabelCharSpaceUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.clabelCharSpaceUnit.AutoSize = true;
            this.clabelCharSpaceUnit.IsUnitLabel = true;
            this.clabelCharSpaceUnit.Location = new System.Drawing.Point(479, 34);
            this.clabelCharSpaceUnit.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.clabelCharSpaceUnit.Name = "clabelCharSpaceUnit";
            this.clabelCharSpaceUnit.Size = new System.Drawing.Size(31, 13);
            this.clabelCharSpaceUnit.TabIndex = 1;
            this.clabelCharSpaceUnit.Text = "mm";
            // 
            // tabPageProperty
            // 
            this.tabPageProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPageProperty.Controls.Add(this.txtBoxValue);
            this.tabPageProperty.DockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.tabPageProperty.Key = "barcode_TypeCaption";
            this.tabPageProperty.Name = "tabPageProperty";
            this.tabPageProperty.ShowStart = false;
            this.tabPageProperty.Size = new System.Drawing.Size(538, 421);
            this.tabPageProperty.TabIndex = 1;
            this.tabPageProperty.Text = "txtBoxProperty";
            // 
            // txtBoxValue
            // 
            this.txtBoxValue.BackColor = System.Drawing.Color.Transparent;
            this.txtBoxValue.CanZoom = true;
            this.txtBoxValue.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F);
            this.txtBoxValue.IsAdd = true;
            this.txtBoxValue.Location = new System.Drawing.Point(65, 3);
            this.txtBoxValue.Name = "txtBoxValue";
            this.txtBoxValue.Size = new System.Drawing.Size(392, 325);
            this.txtBoxValue.TabIndex = 0;
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPageSetting.Controls.Add(this.valueTextEditor1);
            this.tabPageSetting.DockStyle = VelveTo.Controls.RibbonTabPageDockStyle.Bottom;
            this.tabPageSetting.Key = "ValueEditor";
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.ShowStart = false;
            this.tabPageSetting.Size = new System.Drawing.Size(538, 421);
            this.tabPageSetting.TabIndex = 2;
            this.tabPageSetting.Text = "output_SetValue";
            // 
            // valueTextEditor1
            // 
            this.valueTextEditor1.BackColor = System.Drawing.Color.Transparent;
            this.valueTextEditor1.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueTextEditor1.IsAdd = true;
            this.valueTextEditor1.Location = new System.Drawing.Point(3, 3);
            this.valueTextEditor1.Name = "valueTextEditor1";
            this.valueTextEditor1.Size = new System.Drawing.Size(534, 364);
            this.valueTextEditor1.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonMenu = null;
            this.btnOK.CornerRadius = 0;
            this.btnOK.Location = new System.Drawing.Point(408, 459);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(66, 37);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "undo_ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.Transparent;
            this.cmdCancel.ButtonMenu = null;
            this.cmdCancel.CornerRadius = 0;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(479, 459);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(66, 37);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "cmdCancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // frmBarcodeSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(550, 502);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ribbonTabControl1);
            this.Name = "frmBarcodeSettings";
            this.Text = "data_editbar";
            this.Load += new System.EventHandler(this.frmBarcodeSettings_Load);
            this.ribbonTabControl1.ResumeLayout(false);
            this.ribbonTabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.pnCode39.ResumeLayout(false);
            this.pnCode39.PerformLayout();
            this.gpCodaBar.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gBoxBarTypeOtherSettings.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gBoxUPCA.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.cbbMinBarWidthcboMiniWidth.ResumeLayout(false);
            this.cbbMinBarWidthcboMiniWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBarRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nkdDbfIndex)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCharSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTextHozOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTextXOffset)).EndInit();
            this.tabPageProperty.ResumeLayout(false);
            this.tabPageSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Runs on each change from the value-text editor. It stores the new text for
        /// cmdFormat_Click and refreshes the preview using the instance's saved TextFormat, not the
        /// working FormatEntity.
        /// </summary>
        void CommonEventTextChangegandler(object sender, EventArgs e)
        {
            strvaluetext = this.valueTextEditor1.ValueText;
            this.txtForeColor.Text = LicenseHelper.FormatTextEntry(this.valueTextEditor1.ValueText, this.BarcodeInstance.TextFormat);
        }

        /// <summary>
        /// Stays null unless the designer adds components to it; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private VelveTo.Controls.RibbonTabControl ribbonTabControl1;
        private VelveTo.Controls.RibbonTabPage ribbonTabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private VelveTo.Controls.CustomLabel clabel16625;
        private VelveTo.Controls.CustomLabel clabel10;
        private VelveTo.Controls.CustomLabel clabelY;
        private VelveTo.Controls.CustomLabel xdclabel14;
        private VelveTo.Controls.CustomLabel clabel1677;
        private System.Windows.Forms.NumericUpDown nudX;
        private System.Windows.Forms.NumericUpDown nudTextXOffset;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.NumericUpDown nudTextHozOffset;
        private System.Windows.Forms.NumericUpDown nudY;
        private VelveTo.Controls.CustomLabel clabelHeightUnit;
        private VelveTo.Controls.CustomLabel clabelXUnit;
        private VelveTo.Controls.CustomLabel clabelTextHozUnit;
        private VelveTo.Controls.CustomLabel clabelBarHeightUnit;
        private VelveTo.Controls.CustomLabel cbbValueTextAlignClabel9628;
        private VelveTo.Controls.GroupBox groupBox4;
        private VelveTo.Controls.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private VelveTo.Controls.CustomLabel clabel2;
        private VelveTo.Controls.CustomLabel clabel5;
        private VelveTo.Controls.CustomLabel clabel7;
        private VelveTo.Controls.CustomLabel clabel11;
        private System.Windows.Forms.ComboBox cbbBarcodeType;
        private VelveTo.Controls.CustomLabel nudBarRatioCaption;
        private VelveTo.Controls.CustomLabel cbbBarRotationCaption;
        private System.Windows.Forms.NumericUpDown nudBarRatio;
        private System.Windows.Forms.FlowLayoutPanel cbbMinBarWidthcboMiniWidth;
        private System.Windows.Forms.ComboBox cbbMinBarWidth;
        private VelveTo.Controls.CustomLabel clabel13;
        private System.Windows.Forms.ComboBox cbbBarRotation;
        private System.Windows.Forms.ComboBox cbbValueTextAlign;
        private TextBoxControls.PlainTextBox txtForeColor;
        private System.Windows.Forms.CheckBox chkLocked;
        private System.Windows.Forms.CheckBox chkUserInput;
        private System.Windows.Forms.CheckBox chkShowText;
        private System.Windows.Forms.CheckBox chkTextTop;
        private VelveTo.Controls.CustomLabel clabelObjectID;
        private VelveTo.Controls.CustomLabel nkdDbfCaption;
        private TextBoxControls.PlainTextBox txtObjectID;
        private System.Windows.Forms.NumericUpDown nkdDbfIndex;
        private VelveTo.Controls.GroupBox groupBox3;
        private System.Windows.Forms.Panel gpCodaBar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.ComboBox cbbCodaEndChar;
        private System.Windows.Forms.ComboBox cbbCodaStartChar;
        private VelveTo.Controls.CustomLabel clabel16;
        private VelveTo.Controls.CustomLabel clabel17;
        private System.Windows.Forms.Panel pnCode39;
        private System.Windows.Forms.CheckBox chkCheckCode;
        private System.Windows.Forms.CheckBox chkShowStartChar;
        private System.Windows.Forms.Panel gBoxBarTypeOtherSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox chkCheckItfCode;
        private System.Windows.Forms.ComboBox cbbQuitLet;
        private System.Windows.Forms.ComboBox cbbBarBearerType;
        private System.Windows.Forms.ComboBox cbbLineWidth;
        private System.Windows.Forms.Panel gBoxUPCA;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.CheckBox chkHideChkCode;
        private System.Windows.Forms.CheckBox chkShirnkDigital;
        private System.Windows.Forms.ComboBox cbbUPCEAddCode;
        private ImageTypeSelector.ImageTypeComboBox cobtype;
        private VelveTo.Controls.CustomLabel clabel20;
        private VelveTo.Controls.CustomLabel clabel19;
        private VelveTo.Controls.CustomLabel clabel18;
        private VelveTo.Controls.CustomLabel clabel21;
        private VelveTo.Controls.CustomLabel clabel22;
        private VelveTo.Controls.GlassButton btnOK;
        private VelveTo.Controls.GlassButton cmdCancel;
        private VelveTo.Controls.RibbonTabPage tabPageProperty;
        private VelveTo.Controls.RibbonTabPage tabPageSetting;
        private System.Windows.Forms.CheckBox chkCopytoPrinter;
        private VelveTo.Controls.FontSettings txtBoxValue;
        private VelveTo.Controls.DataSourceSettings valueTextEditor1;
        private VelveTo.Controls.GlassButton cmdFormat;
        private System.Windows.Forms.NumericUpDown nudCharSpace;
        private VelveTo.Controls.CustomLabel clabel95470;
        private VelveTo.Controls.CustomLabel clabelCharSpaceUnit;
        private System.Windows.Forms.CheckBox chkBarcodeInverse;
        private VelveTo.Controls.CustomLabel clabel15;
        private System.Windows.Forms.Button btnLinrColor;
        private System.Windows.Forms.CheckBox chkXCenter;
    }
}
