/*
 * Hosts a tabbed label designer: each tab page of ribbonTabControl holds one LabelEditorControl,
 * and every command resolves the editor of the currently selected tab afresh through FindWorkItem,
 * so actions always follow the visible tab. Both toolstrips route clicks into one switch keyed on
 * each item's Name, which forwards to the active Designer or to dialogs. Methods marked
 * EventSubscription are registered with the event broker in the constructor and keep toolbar
 * states, the object list, the print-info tree and the status bar in step with designer changes.
 * New and Open build a detached tab with NewTab(false), load into it, and attach it with
 * NewTab(true) only on success. A tab page's ShowStart flag marks unsaved edits: OnItemChanged
 * sets it, and Save, SaveAll and Exit clear it once saving succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VelveTo.BarCode;
using VelveTo.Common;
using VelveTo.Common.EventBroker;
using VelveTo.DataSource;
using VelveTo.DrawItems;
using VelveTo.Forms;
using VelveTo.SerialNo;
using AppSettings;
using Code128Support;
using DataSourceDialogs;
using DesignerIO;
using Dialogs;
using FileListModel;
using Geometry;
using GraphicsUtilities;
using LabelEditor;
using LabelPrinting5;
using Licensing;
using LanguageCatalog;
using OwnerDrawList;
using ResourceHelpers;
using TextObjects;

namespace VelveTo.Controls
{
    /// <summary>
    /// Fixes the COM class identifier of this control so registration and hosts see the same GUID
    /// every build.
    /// </summary>
    [Guid("E395359C-86F2-4D7B-A91A-5A64B9E3BA6C")]
    public class WorkSpace : BaseControl, IObjectSafety
    {
        /// <summary>
        /// Bit flag for the caller option of the IObjectSafety contract; value 1.
        /// </summary>
        private const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
        /// <summary>
        /// Bit flag for the data option of the IObjectSafety contract; value 2, so both together
        /// would be 3.
        /// </summary>
        private const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002;

        /// <summary>
        /// Whether the last clipboard action was a cut.
        /// </summary>
        private bool isCut;

        /// <summary>
        /// The label editor of the tab page being created.
        /// </summary>
        private LabelEditorControl _itemContainer;

        #region IObjectSafety Members

        /// <summary>
        /// GetInterfaces the safty wait options.
        /// </summary>
        /// <param name="iid">The iid.</param>
        /// <param name="pdwSupportedOptions">The PDW supported options.</param>
        /// <param name="pdwEnabledOptions">The PDW enabled options.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetInterfacceSafyOptions(int iid, out int pdwSupportedOptions, out int pdwEnabledOptions) 
        {
            // The iid is not consulted, so every interface gets the same answer: the caller flag
            // (1) as supported and the data flag (2) as enabled.
            pdwSupportedOptions =INTERFACESAFE_FOR_UNTRUSTED_CALLER ;
            pdwEnabledOptions = INTERFACESAFE_FOR_UNTRUSTED_DATA;

        }

        /// <summary>
        /// SetInterfaces the safety options.
        /// </summary>
        /// <param name="iid">The iid.</param>
        /// <param name="dwOptionSetMask">The dw option set mask.</param>
        /// <param name="dwEnabledOptions">The dw enabled options.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetInterfaceSafetyOptions(int iid, int dwOptionSetMask, int dwEnabledOptions) 
        {
        }

        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkSpace"/> class.
        /// </summary>
        /// <param name="executeKey">The execute key.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkSpace(string executeKey):this()
        {
            // this() runs first, so all controls, the renderer and the broker subscription exist
            // before the key is stored; LicenseManager is reached through its type, so the key is
            // shared by the whole process, the same as SetExecteKey.
            LicenseManager.ExecuteKey = executeKey;
        }
        /// <summary>
        /// The _is new label
        /// </summary>
        private bool _isNewLabel = true;

        /// <summary>
        /// The _is first initial
        /// </summary>
        private bool _isFirstInitial = true;

        /// <summary>
        /// The _new tab page
        /// </summary>
        private RibbonTabPage _newTabPage = new RibbonTabPage();

        /// <summary>
        /// The _show toolbar and statusbar
        /// </summary>
        private bool _showToolbarAndStatusbar = true;

        /// <summary>
        /// The data source preview
        /// </summary>
        private VelveTo.Forms.frmDataSourcePreview dataSourcePreview = new VelveTo.Forms.frmDataSourcePreview();

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkSpace"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkSpace()
        {
            // Any exception during construction is caught and only its stack trace is shown, so
            // the control can still be created half-initialised instead of failing the host form.
            try
            {
                // Set before InitializeComponent and used as the key prefix for tooltip lookups
                // below; because it is fixed here, keys always start with "zh-CN" whatever
                // language the settings hold.
                LanguageName = "zh-CN";
                // Creates every child control; each statement after it touches those fields and
                // would throw before this call.
                InitializeComponent();
                // Replaces the light blue end colour assigned in InitializeComponent with white.
                this.ribbonTabControl.TabButtonEndColor = Color.White;

                // Only a non-Chinese setting triggers catalog loading and relabelling; with
                // "zh-CN" the texts from InitializeComponent stay as they are.
                if (SettingsManager.SettingsInstance.Language != "zh-CN")
                {
                    LanguageManager.LanguageInstance.Initialize();
                    // The lookup key joins prefix and control Name, e.g. "zh-CN" and
                    // "saveAllMenuItem" give "zh-CN_saveAllMenuItem"; the result becomes both the
                    // caption and the tooltip.
                    this.saveAllMenuItem.Text = this.saveAllMenuItem.ToolTipText = LanguageManager.LanguageInstance.GetTooltip(string.Format("{0}_{1}", LanguageName, saveAllMenuItem.Name));
                    this.saveAsMenuItem.Text = this.saveAsMenuItem.ToolTipText = LanguageManager.LanguageInstance.GetTooltip(string.Format("{0}_{1}", LanguageName, saveAsMenuItem.Name));
                }
                // Everything in this block depends on RuntimeMode being true; when false, no
                // renderer is set, no broker subscription is made and the Load handler is not
                // attached.
                if (GraphicsHelper.RuntimeMode)
                {
                    // ToolStripManager.Renderer is application-wide, so every ToolStrip using
                    // ManagerRenderMode, including statusStrip, draws with this renderer.
                    ToolStripManager.Renderer = new Office2007Renderer();
                    // Builds the print-info tree before any broker event can arrive, so the root
                    // nodes exist when the handlers later rebuild or rename them.
                    UpdatePrintInfo();
                    // Registers this instance with the broker under a fresh GUID, so two WorkSpace
                    // instances never share a key; the EventSubscription attributes name the
                    // topics each handler receives.
                    EventTopic.EventTopicInstance.EventSubscription<WorkSpace>(Guid.NewGuid().ToString(), this);

                    // Reads ActiveDesigner, so the tab control must already have a selected page
                    // holding a LabelEditorControl at this point.
                    UpdateStatusInfo();
                    LicenseHelper.RegisterShellVerb();
                    // BackColor is applied on Load rather than here, so it uses
                    // SystemConfig.FormBackColor as it stands when the control is first shown.
                    this.Load += new EventHandler(WorkSpace_Load);
                    //试用版显示激活按钮
                    if (LicenseManager.Edition != ProductEdition.Trial)
                    {
                        registerButton.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is shown, not the message, and nothing is rethrown.
                MessageDialog.ShowInfo(ex.StackTrace);
            }
        }

        /// <summary>
        /// Checks the program dic.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckProgramDic()
        {
            // The name is appended with no separator, so AppBaseFolder must already end with one.
            string file = SystemConfig.AppBaseFolder + "ProgramDic.xrf";
            // Only a missing file is written; an existing one is never overwritten, so edits made
            // through the dictionary dialog survive restarts.
            if (!File.Exists(file))
            {
                    // FileMode.Create makes the file; the nested using blocks dispose the writer
                    // and then the stream, flushing the text before the handle closes.
                    using (FileStream fileStream = new FileStream(file, FileMode.Create))
                    {
                        using (StreamWriter sw = new StreamWriter(fileStream))
                        {
                            // The content comes from the text resource "ProgramDic.xrf" embedded
                            // in the executing assembly.
                            sw.Write(ResourceLoader.ReadTextResource(Assembly.GetExecutingAssembly(), "ProgramDic.xrf"));
                        }
                    }
                }
        }

        #region Designer
        /// <summary>
        /// Gets the active item.
        /// </summary>
        public Designer ActiveDesigner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Throws NullReferenceException when the selected tab holds no LabelEditorControl,
                // because FindWorkItem then returns null.
                return this.ActiveWorkItem.WorkDesigner;
            }
        }

        /// <summary>
        /// Gets the active tab.
        /// </summary>
        internal LabelEditorControl ActiveWorkItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Nothing is cached; each access scans the selected tab again, so after a tab
                // switch it returns the new tab's editor.
                return FindWorkItem();
            }
        }

        /// <summary>
        /// Finds the work item.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LabelEditorControl FindWorkItem()
        {
            // Stays null when no direct child is an editor; nested editors are not searched.
            LabelEditorControl item = null;
            // Requires SelectedRibbonTabPage to be non-null; only the page's direct Controls are
            // scanned.
            foreach (Control control in ribbonTabControl.SelectedRibbonTabPage.Controls)
            {
                if (control is LabelEditorControl)
                {
                    item = control as LabelEditorControl;
                    // Stops at the first editor found, so if a page held two, only the first would
                    // ever receive commands.
                    break;
                }
            }
            return item;
        }
        #endregion Designer

        #region Events
        /// <summary>
        /// Handles the OnDefaultButtonClick event of the RibbonTabControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ribbonTabControl_OnDefaultButtonClick(object sender, EventArgs e)
        {
            // The tab strip's default button, captioned "Settings" in InitializeComponent, opens
            // the same label settings as the "label" toolbar item.
            LabelSetting();
        }

        /// <summary>
        /// Handles the ItemClicked event of the tool strips.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ToolStripItemClickedEventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Names are lowercased before matching; items whose Name has no case here, such as
            // "save", "dataPreview" and "programDic", do nothing in this switch and rely on their
            // own Click or ButtonClick handlers.
            string btnName = e.ClickedItem.Name.ToLower();
            switch (btnName)
            {
                // Case strings are the Name values given in InitializeComponent, not the action:
                // "left" is labelHCenterButton, "top" labelVCenterButton, "undo" alignLeftButton,
                // "snap" alignHCenterButton, "cv" alignRightButton, "right" alignTopButton and
                // "center" alignVCenterButton; renaming a button silently disconnects it.
                case "left":
                    ActiveWorkItem.WorkDesigner.AlignLabelHCenter();
                    break;
                case "top":
                    ActiveWorkItem.WorkDesigner.AlignLabelVCenter();
                    break;
                // This "undo" belongs to alignLeftButton; the real undo button is named "undo1".
                case "undo":
                    ActiveWorkItem.WorkDesigner.AlignLeft();
                    break;
                case "snap":
                    ActiveWorkItem.WorkDesigner.AlignHCenter();
                    break;
                case "cv":
                    ActiveWorkItem.WorkDesigner.AlignRight();
                    break;
                case "right":
                    ActiveWorkItem.WorkDesigner.AlignTop();
                    break;
                case "center":
                    ActiveWorkItem.WorkDesigner.AlignVCenter();
                    break;
                case "bottom":
                    ActiveWorkItem.WorkDesigner.AlignBottom();
                    break;

                // The button is toggled before the designer call; ToolStripButton.Checked reads
                // true for Indeterminate too, so a bold item shown as Indeterminate flips to
                // unchecked on click.
                case "bold":
                    boldButton.Checked = !boldButton.Checked;
                    ActiveWorkItem.WorkDesigner.Bold();
                    break;
                case "italic":
                    italicButton.Checked = !italicButton.Checked;
                    ActiveWorkItem.WorkDesigner.Italic();
                    break;
                case "underline":
                    underlineButton.Checked = !underlineButton.Checked;
                    ActiveWorkItem.WorkDesigner.UnderLine();
                    break;
                case "tran":
                    reversalButton.Checked = !reversalButton.Checked;
                    ActiveWorkItem.WorkDesigner.TextAreaReversal();
                    break;

                // Clearing isCut keeps paste enabled after use, so copied items can be pasted
                // repeatedly.
                case "copy":
                    isCut = false;
                    ActiveWorkItem.WorkDesigner.Copy();
                    pasteButton.Enabled = true;
                    break;
                case "cut":
                    // Marks the clipboard content as cut so the next paste can disable the button.
                    isCut = true;
                    ActiveWorkItem.WorkDesigner.Cut();
                    pasteButton.Enabled = true;
                    break;
                case "paste":
                    // After a cut, the first paste disables the button; OnItemSelectedChanged can
                    // re-enable it while SystemConfig.CopyOrCutItemList is not empty.
                    if (isCut)
                    {
                        pasteButton.Enabled = false;
                    }
                    ActiveWorkItem.WorkDesigner.Paste();
                    break;

                case "ls":
                    DataSourceSetting();
                    break;

                case "about":
                    this.About();
                    break;
                case "exit":
                    // Exit returns false when the user cancels or a save fails, and the
                    // application keeps running; exitButton starts hidden in InitializeComponent.
                    if (this.Exit())
                    {
                        Application.DoEvents();
                        // ExitThread ends the message loop of the current thread after DoEvents
                        // has processed pending messages.
                        Application.ExitThread();
                    }
                    break;
                case "label":
                    LabelSetting();
                    break;
                case "help":
                    Help();
                    break;
                case "system":
                    this.SystemSettings();
                    break;
                case "new":
                    this.NewLabel();
                    break;
                case "open":
                    this.Open();
                    break;
                case "print":
                    this.Print();
                    break;
                case "preview":
                    this.PrintPreview();
                    break;

                case "delete":
                    ActiveWorkItem.WorkDesigner.Delete();
                    break;
                case "to_back":
                    ActiveWorkItem.WorkDesigner.SetToBack();
                    break;
                case "to_front":
                    ActiveWorkItem.WorkDesigner.SetToFront();
                    break;
                case "undo1":
                    ActiveWorkItem.WorkDesigner.Undo();
                    break;
                case "redo":
                    ActiveWorkItem.WorkDesigner.Redo();
                    break;
                // "fit1" is zoomInButton and "fit2" zoomOutButton; both clear fit mode in the
                // button and the editor before zooming.
                case "fit1":
                    fitWindowButton.Checked = false;
                    ActiveWorkItem.IsFitWindow = false;
                    ActiveWorkItem.ZoomIn();
                    break;
                case "fit2":
                    fitWindowButton.Checked = false;
                    ActiveWorkItem.IsFitWindow = false;
                    ActiveWorkItem.ZoomOut();
                    break;

                // "fit3" toggles fitWindowButton, copies the new state into IsFitWindow and then
                // applies it through SetFitWindow.
                case "fit3":
                    if (fitWindowButton.Checked)
                    {
                        fitWindowButton.Checked = false;
                        ActiveWorkItem.IsFitWindow = false;
                    }
                    else
                    {
                        fitWindowButton.Checked = true;
                        ActiveWorkItem.IsFitWindow = true;
                    }
                    ActiveWorkItem.IsFitWindow = fitWindowButton.Checked;
                    ActiveWorkItem.SetFitWindow(fitWindowButton.Checked);
                    break;
                // Toggles invertButton and passes the new state to LabelReversal; the button
                // starts hidden in InitializeComponent.
                case "invert1":
                    if (invertButton.Checked)
                    {
                        invertButton.Checked = false;
                    }
                    else
                    {
                        invertButton.Checked = true;
                    }
                    ActiveDesigner.LabelReversal(invertButton.Checked);
                    break;

                case "ruler":
                    // rulerButton starts Checked, so the first click turns snap-to-scale off.
                    rulerButton.Checked = !rulerButton.Checked;
                    ActiveWorkItem.SetSnapScale(rulerButton.Checked);
                    break;

                case "sn":
                    SerialNoSetting();
                    break;

                case "copyright":
                    VelveTo.Forms.frmLocalReg l = new VelveTo.Forms.frmLocalReg();
                    if (l.ShowDialog() == DialogResult.OK)
                    {
                        this.registerButton.Visible = false;
                        UpdateStatusInfo();
                        this.ActiveDesigner.Refresh();
                    }
                    break;

                case "refresh":
                    try
                    {
                        // Any exception from this call or from rebuilding the tree is reported
                        // with its message instead of the success notice.
                        LicenseHelper.DoNothing();

                        // Calls the subscribed handler directly with null arguments, which
                        // rebuilds the print-info tree from SystemConfig.ProgramDic.
                        OnProgramDicUpdated(null, null);
                        MessageDialog.ShowMessage("更新程序缓存字典成功！", MessageType.Info);

                    }
                    catch (Exception ex)
                    {
                        MessageDialog.ShowMessage("更新错误信息:" + ex.Message + "。", MessageType.Error);
                    }

                    break;
            }
        }

        /// <summary>
        /// Creates the new label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewLabel()
        {
            // Receives the result from whichever editor performed the creation; only NewSuccess
            // triggers the follow-up below.
            NewStatus result;
            // An empty active editor is reused in place; otherwise a detached tab is prepared so a
            // cancelled creation never leaves an empty tab behind.
            if (this.ActiveWorkItem.DesignerObjectIsEmpty)
            {
                result = this.ActiveWorkItem.CreateNewLabel();
            }
            else
            {
                // Builds the hidden page and editor in _itemContainer and _newTabPage without
                // attaching them.
                NewTab(false);
                result = _itemContainer.CreateNewLabel();
                if (result == NewStatus.NewSuccess)
                {
                    // Attaches and selects the new page, so ActiveWorkItem below resolves to the
                    // new editor.
                    NewTab(true);
                }
                else
                {
                    // Dropping both references discards the detached page; the label sequence
                    // number was not incremented, so the next new tab reuses it.
                    _itemContainer = null;
                    _newTabPage = null;
                }
            }

            if (result == NewStatus.NewSuccess)
            {
                // New labels always open in fit-window mode, with the button state kept in step.
                fitWindowButton.Checked = true;
                ActiveWorkItem.SetFitWindow(true);

                // Rebuilds the object list for the newly active label.
                LoadToolBoxItem();
                if (!string.IsNullOrEmpty(this.ActiveWorkItem.FileName))
                {
                    // The tab title is the text after the last backslash: "D:\\work\\box.yncx"
                    // gives "box.yncx"; with no backslash LastIndexOf returns -1, so Substring(0)
                    // keeps the whole name.
                    this.ribbonTabControl.SelectedRibbonTabPage.Text = this.ActiveWorkItem.FileName.Substring(this.ActiveWorkItem.FileName.LastIndexOf('\\') + 1);
                }
            }
            // Runs whether or not creation succeeded, so the printer and license text always
            // reflects the current active tab.
            UpdateStatusInfo();
        }

        /// <summary>
        /// 打开标签.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Open()
        {
            // An empty name makes Open(string) show the open dialog instead of loading a given
            // path.
            Open("");
        }

        /// <summary>
        /// 打开标签.
        /// </summary>
        /// <param name="labelXmlFileName">Name of the label XML file.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Open(string labelXmlFileName)
        {
            // Stays false unless the dialog or the load reports success; later steps run only on
            // true.
            bool isSuccess = false;
            // Same reuse rule as NewLabel: an empty active editor loads in place, otherwise a
            // detached tab is used.
            if (this.ActiveWorkItem.DesignerObjectIsEmpty)
            {
                if (string.IsNullOrEmpty(labelXmlFileName))
                {
                    // An empty or null name shows the open dialog; the dialog's result decides
                    // success.
                    isSuccess = this.ActiveWorkItem.ShowOpenDialog();
                }
                else
                {
                    isSuccess = this.ActiveWorkItem.LoadFile(labelXmlFileName);
                }
            }
            else
            {
                // Prepares a hidden page so a failed or cancelled load leaves the visible tabs
                // untouched.
                NewTab(false);
                if (string.IsNullOrEmpty(labelXmlFileName))
                {
                    isSuccess = _itemContainer.ShowOpenDialog();
                }
                else
                {
                    isSuccess = _itemContainer.LoadFile(labelXmlFileName);
                }
                if (isSuccess)
                {
                    // Only a successful load attaches the page and advances the label sequence
                    // number.
                    NewTab(true);
                }
                else
                {
                    // Discarding both references leaves the detached page unreferenced and never
                    // shown.
                    _itemContainer = null;
                    _newTabPage = null;
                }
            }
            if (isSuccess)
            {
                // Title derivation is the same as in NewLabel and is skipped when the editor
                // reports no file name.
                if (!string.IsNullOrEmpty(this.ActiveWorkItem.FileName))
                {
                    this.ribbonTabControl.SelectedRibbonTabPage.Text = this.ActiveWorkItem.FileName.Substring(this.ActiveWorkItem.FileName.LastIndexOf('\\') + 1);
                }

                fitWindowButton.Checked = true;
                ActiveWorkItem.SetFitWindow(true);

                // After a load the object list, status bar and print-info tree are all rebuilt for
                // the loaded label, in that order.
                LoadToolBoxItem();
                UpdateStatusInfo();
                UpdatePrintInfo();
                UpdateDataSource(null, null);
            }
        }

        /// <summary>
        /// 保存标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save()
        {
            // The unsaved flag is cleared only when the editor reports a successful save.
            if (this.ActiveWorkItem.Save(false)) { ribbonTabControl.SelectedRibbonTabPage.ShowStart = false; }
        }

        /// <summary>
        /// 另存为标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveAs()
        {
            // Save(true) is the save-as path; the tab title is refreshed from the new FileName
            // only on success, so FileName must be set whenever Save returns true.
            if (this.ActiveWorkItem.Save(true))
            {
                ribbonTabControl.SelectedRibbonTabPage.ShowStart = false;
                this.ribbonTabControl.SelectedRibbonTabPage.Text = this.ActiveWorkItem.FileName.Substring(this.ActiveWorkItem.FileName.LastIndexOf('\\') + 1);
            }
        }

        /// <summary>
        /// 保存所有标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveAll()
        {

            // Only tabs flagged as changed are saved; the flag is cleared only when their editors'
            // saves succeed.
            foreach (RibbonTabPage tabPage in ribbonTabControl.RibbonTabs)
            {
                // Only pages whose unsaved flag is set are visited.
                if (tabPage.ShowStart)
                {
                    bool saved = true;
                    foreach (object t in tabPage.Controls)
                    {
                        if (t is LabelEditorControl)
                        {
                            LabelEditorControl tab = t as LabelEditorControl;
                            if (tab != null)
                            {
                                // Save is evaluated before the && so every editor on the page is
                                // saved even after an earlier one fails; swapping the operands
                                // would skip the remaining saves.
                                saved = tab.Save(false) && saved;
                            }
                        }
                    }

                    if (saved) { tabPage.ShowStart = false; }
                }
            }
        }

        /// <summary>
        /// 打印标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Print()
        {
            // Prints the active tab's label only; other tabs are not touched.
            ActiveDesigner.PrintPage();
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrintPreview()
        {
            // Previews the active tab's label only.
            ActiveDesigner.PrintView();
        }

        /// <summary>
        /// 默认初始设置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SystemSettings()
        {
            // Shown modally; nothing on the workspace is refreshed when it closes.
            VelveTo.Forms.frmSystemSetting settingFrm = new VelveTo.Forms.frmSystemSetting();
            settingFrm.ShowDialog();
        }

        /// <summary>
        /// 标签设置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LabelSetting()
        {
            // Delegates to the active editor, so the settings apply to the selected tab only.
            ActiveWorkItem.EditLabelSettings();
        }

        /// <summary>
        /// 数据源设置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DataSourceSetting()
        {
            // The dialog receives the active label's data source configuration object.
            VelveTo.DataSource.frmDataSourceMain o = new VelveTo.DataSource.frmDataSourceMain();
            o.DataSourceConfigInstance = this.ActiveWorkItem.WorkDesigner.LabelConfigInstance.DataSourceConfigure;
            o.ShowDialog();
            // Redraws the designer whatever the dialog result was.
            this.ActiveDesigner.Refresh();
        }

        /// <summary>
        /// 序列化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SerialNoSetting()
        {
            // Hands the active label's serial number collection to the dialog; the tree picks up
            // changes through OnSerialNoConfigChanged.
            VelveTo.SerialNo.frmSerialNo s = new VelveTo.SerialNo.frmSerialNo();
            s.SerialNos = ActiveWorkItem.WorkDesigner.LabelConfigInstance.SerialNos;
            s.ShowDialog();
        }

        /// <summary>
        /// 帮助
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Help()
        {
            // The relative path is resolved against the process's current directory, not
            // necessarily the application folder.
            Process p = new Process();
            p.StartInfo.FileName = "help\\index.html";
            p.Start();
        }

        /// <summary>
        /// 关于
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void About()
        {
            VelveTo.Forms.frmAbout aboutFrm = new VelveTo.Forms.frmAbout();
            aboutFrm.ShowDialog();
            // Refreshed after the dialog closes, so license details changed inside it appear in
            // the status bar.
            UpdateStatusInfo();
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Exit()
        {
            // After any Hide* call the unsaved-changes prompt is skipped and exit is allowed
            // immediately.
            if (!_showToolbarAndStatusbar) { return true; }
            // With no tabs at all the loop never runs and false is returned.
            bool result = false;
            // Each tab still marked unsaved triggers a prompt until one answer saves all; tabs
            // that are clean set the result to true.
            foreach (RibbonTabPage item in ribbonTabControl.RibbonTabs)
            {
                if (item.ShowStart)
                {
                    // OK saves every unsaved tab, any answer other than OK or Cancel allows exit
                    // without saving, and Cancel blocks exit at once.
                    DialogResult ret = MessageDialog.ShowMessageWithNo(StringTables.MessageText.Exit_Message, MessageType.Ask, true);
                    if (ret == DialogResult.OK)
                    {
                        // On OK all unsaved tabs are saved in one pass, so later iterations find
                        // their flags cleared and do not prompt again.
                        foreach (RibbonTabPage tabPage in ribbonTabControl.RibbonTabs)
                        {
                            if (tabPage.ShowStart)
                            {
                                foreach (Control t in tabPage.Controls)
                                {
                                    if (t is LabelEditorControl)
                                    {
                                        LabelEditorControl tab = t as LabelEditorControl;
                                        if (tab != null && !tab.Save())
                                        {
                                            // The first failed save aborts exit at once; tabs not
                                            // yet reached keep their unsaved flag.
                                            return false;
                                        }
                                    }
                                }
                                // Cleared only after every editor on the page saved successfully.
                                tabPage.ShowStart = false;
                            }
                        }
                        result = true;
                    }
                    else if (ret != DialogResult.Cancel)
                    {
                        result = true;
                    }
                    else
                    {
                        // Cancel stops the loop, so the remaining tabs are neither prompted nor
                        // saved.
                        result = false;
                        break;
                    }
                }
                else
                {
                    result = true;
                }
            }
            // Two unsaved tabs answered with a non-Cancel, non-OK reply twice return true; the
            // same tabs with Cancel on the first prompt return false.
            return result;
        }

        /// <summary>
        /// Prepares or shows the new designer tab.
        /// </summary>
        /// <param name="isRightTab">if set to <c>true</c> [is right tab].</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NewTab(bool isRightTab)
        {
            // Called in pairs: false builds a detached page and editor, true attaches the page
            // built by the preceding false call; true without a prior false would use whatever
            // _newTabPage holds.
            if (!isRightTab)
            {
                _itemContainer = new LabelEditorControl();
                // Editors, pages and keys receive fresh GUIDs so names never collide with the
                // default tab or each other.
                _itemContainer.Name = Guid.NewGuid().ToString();
                _itemContainer.Dock = DockStyle.Fill;
                _itemContainer.IsFirstDesigner = false;
                _newTabPage = new RibbonTabPage();
                _newTabPage.Name = Guid.NewGuid().ToString();
                // For example, a sequence value of 3 gives the title "Label3.yncx".
                _newTabPage.Text = string.Format("Label{0}{1}", SystemConfig.LabelIndexSeqence, ".yncx");
                _newTabPage.Key = Guid.NewGuid().ToString();
                // The page starts hidden while the label is created or loaded into its editor.
                _newTabPage.Visible = false;
                _newTabPage.Controls.Add(_itemContainer);
            }
            else
            {
                // Attaching and selecting make the new page the active tab that ActiveWorkItem
                // resolves.
                ribbonTabControl.Controls.Add(_newTabPage);
                ribbonTabControl.SelectedRibbonTabPage = _newTabPage;
                // The sequence advances only here, so a cancelled new or open reuses the same
                // number for the next title.
                SystemConfig.LabelIndexSeqence++;
            }

        }

        /// <summary>
        /// Handles the OnSelectIndexChanged event of the RibbonTabControl control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ribbonTabControl_OnSelectIndexChanged(object sender, EventArgs e)
        {
            // Refreshes toolbar enablement first with a null EventArgs, which also syncs the
            // object list selection, then status, list, tree and focus for the newly selected tab.
            OnItemSelectedChanged(null, null);
            SetStatusText(string.Empty);
            UpdateStatusInfo();
            LoadToolBoxItem();
            UpdatePrintInfo();
            // Focus goes to the new designer so keyboard input reaches it after switching tabs.
            ActiveDesigner.Focus();
        }

        /// <summary>
        /// Handles the Load event of the WorkSpace control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WorkSpace_Load(object sender, EventArgs e)
        {
            // Uses the configured background colour at the moment the control loads.
            this.BackColor = SystemConfig.FormBackColor;
        }

        /// <summary>
        /// Updates the tool buttons when the selected item changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EventSubscription("OnItemChanged", ThreadOption.Publisher)]
        public void OnItemSelectedChanged(object sender, EventArgs e)
        {
            // Subscribed to the same "OnItemChanged" topic as OnItemChanged, and also called
            // directly with null arguments after tab and list changes.
            DrawItemList t = this.ActiveDesigner.Items;
            // Font-style buttons and layer buttons start disabled and unchecked; later checks
            // re-enable only what the current selection allows.
            boldButton.Enabled = false;
            italicButton.Enabled = false;
            underlineButton.Enabled = false;
            reversalButton.Enabled = false;

            boldButton.CheckState = CheckState.Unchecked;
            underlineButton.CheckState = CheckState.Unchecked;
            italicButton.CheckState = CheckState.Unchecked;
            reversalButton.CheckState = CheckState.Unchecked;

            deleteButton.Enabled = false;
            toBackButton.Enabled = false;
            toFrontButton.Enabled = false;


            // Save, print and preview are available only while the label contains at least one
            // item.
            if (t.Count > 0)
            {
                saveSplitButton.Enabled = true;
                printButton.Enabled = true;
                previewButton.Enabled = true;
            }
            else
            {
                saveSplitButton.Enabled = false;
                printButton.Enabled = false;
                previewButton.Enabled = false;
            }

            int selectedLength = t.SelectionCount;
            // A single selection enables layer order, copy, cut and centring on the label; more
            // than one enables the align-to-each-other buttons as well.
            if (selectedLength == 1)
            {
                toFrontButton.Enabled = true;
                toBackButton.Enabled = true;
                copyButton.Enabled = true;
                labelHCenterButton.Enabled = true;
                labelVCenterButton.Enabled = true;
                cutButton.Enabled = true;
            }
            else if (selectedLength > 1)
            {
                copyButton.Enabled = true;
                cutButton.Enabled = true;
                alignLeftButton.Enabled = true;
                alignRightButton.Enabled = true;
                alignHCenterButton.Enabled = true;
                alignBottomButton.Enabled = true;
                alignTopButton.Enabled = true;
                alignVCenterButton.Enabled = true;
                labelHCenterButton.Enabled = true;
                labelVCenterButton.Enabled = true;
            }
            else
            {
                // No selection disables every copy, cut and alignment button.
                copyButton.Enabled = false;
                cutButton.Enabled = false;
                alignLeftButton.Enabled = false;
                alignRightButton.Enabled = false;
                alignVCenterButton.Enabled = false;
                alignHCenterButton.Enabled = false;
                labelHCenterButton.Enabled = false;
                labelVCenterButton.Enabled = false;
                alignBottomButton.Enabled = false;
                alignTopButton.Enabled = false;
            }

            // Delete needs any selection; font styling additionally needs the current item to be
            // Text or CnText.
            if (t.SelectionCount > 0)
            {
                deleteButton.Enabled = true;
                DrawItemBase item = ActiveDesigner.Items.NowSelectedItem;
                if (item != null)
                {
                    if (item.TypeName == ObjectType.Text || item.TypeName == ObjectType.CnText)
                    {
                        this.boldButton.Enabled = true;
                        this.italicButton.Enabled = true;
                        this.underlineButton.Enabled = true;
                        this.reversalButton.Enabled = true;

                        // Active styles are shown as Indeterminate rather than Checked; Checked
                        // still reads true, which the click handlers rely on when toggling.
                        if (item.TextFont.ShowFont.Bold)
                        {
                            this.boldButton.CheckState = CheckState.Indeterminate;
                        }

                        if (item.TextFont.ShowFont.Underline)
                        {
                            this.underlineButton.CheckState = CheckState.Indeterminate;
                        }

                        if (item.TextFont.ShowFont.Italic)
                        {
                            this.italicButton.CheckState = CheckState.Indeterminate;
                        }
                        if (item.IsReversal)
                        {
                            this.reversalButton.CheckState = CheckState.Indeterminate;
                        }

                    }
                }

            }


            // The clipboard list lives in static SystemConfig, so items copied in one tab can be
            // pasted into another.
            if (SystemConfig.CopyOrCutItemList.Count > 0)
            {
                pasteButton.Enabled = true;
            }
            else
            {
                pasteButton.Enabled = false;
            }

            // Undo needs a snapshot before the current one, HistoryIndex > 0.
            if (ActiveDesigner.ItemHistoryList.Count > 0)
            {
                undoButton.Enabled = true;
                if (this.ActiveDesigner.HistoryIndex < 1)
                {
                    undoButton.Enabled = false;
                }
            }
            else
            {
                undoButton.Enabled = false;
            }
            // Redo needs a snapshot after the current one: with 5 snapshots and HistoryIndex 2
            // both undo and redo are enabled; at HistoryIndex 4 redo is disabled.
            if (this.ActiveDesigner.HistoryIndex < this.ActiveDesigner.ItemHistoryList.Count - 1)
            {
                redoButton.Enabled = true;
            }
            else
            {
                redoButton.Enabled = false;
            }
            // The list is synced from the designer only when e is null, which is how this class
            // calls it internally; broker calls with non-null arguments leave the list selection
            // alone.
            if (this.ActiveDesigner.Items.NowSelectedItem != null && e == null)
            {
                if (this.drawItemListBox.Items.Count > 0)
                {
                    int selectIndex = this.ActiveDesigner.Items.IndexOf(this.ActiveDesigner.Items.NowSelectedItem);
                    // An index past the end of the list clears the list selection with -1 instead
                    // of throwing.
                    this.drawItemListBox.SelectedIndex = this.drawItemListBox.Items.Count > selectIndex ? selectIndex : -1;
                }
            }
            // Passing an empty string makes SetStatusText describe the current selection.
            SetStatusText(string.Empty);
        }

        /// <summary>
        /// Designers the on item changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EventSubscription("OnItemChanged", ThreadOption.Publisher)]
        public void OnItemChanged(object sender, EventArgs e)
        {
            // Any item change marks the selected tab unsaved; Save, SaveAll and Exit are what
            // clear it.
            if (!this.ribbonTabControl.SelectedRibbonTabPage.ShowStart)
            {
                this.ribbonTabControl.SelectedRibbonTabPage.ShowStart = true;
            }
            // Item names or order may have changed, so the object list is rebuilt.
            LoadToolBoxItem();
        }

        /// <summary>
        /// Loads the tool box item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadToolBoxItem()
        {
            // The list is rebuilt from static SystemConfig.ActiveLabelConfig in DrawItems order,
            // so a list row index equals the item index used by the selection and double-click
            // handlers.
            drawItemListBox.Items.Clear();
            int i = 0;
            foreach (DrawItemBase item in SystemConfig.ActiveLabelConfig.DrawItems)
            {
                string tagText = string.Empty;
                // Only barcodes and text elements show their ObjectId as tag text; other items
                // show an empty tag.
                if (item is VelveTo.BarCode.DrawBarcodeBase || item is TextElement)
                {
                    tagText = item.ObjectId;
                }
                FileItem toolBoxItem = new FileItem(item.IconImage, item.Name, tagText);
                drawItemListBox.AddItem(toolBoxItem);
                if (item.NowSelected)
                {
                    // If several items are NowSelected, the last one in order ends up selected in
                    // the list.
                    drawItemListBox.SelectedIndex = i;
                }
                i++;
            }
        }

        /// <summary>
        /// 选择控件
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void drawItemListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index, such as after the list was cleared, is ignored.
            if (drawItemListBox.SelectedIndex >= 0)
            {
                if (ActiveDesigner.Items.SelectionCount > 0)
                {
                    // Clears the previously selected item before marking the one at the list
                    // index.
                    ActiveDesigner.Items.NowSelectedItem.Selected = false;
                }
                if (ActiveDesigner.Items.Count+1 >= drawItemListBox.SelectedIndex)
                {
                    // Marks the designer item at the same index as the clicked row, then refreshes
                    // toolbar state and redraws.
                    ActiveDesigner.Items[drawItemListBox.SelectedIndex].NowSelected = true;
                    OnItemSelectedChanged(null, null);
                    ActiveDesigner.Refresh();
                }
             
            }
        }

        /// <summary>
        /// 双击项目
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void drawItemListBox_DoubleClick(object sender, EventArgs e)
        {
            if (drawItemListBox.SelectedIndex >= 0)
            {
                // Forwards the double-click to the item with null sender and arguments, so the
                // item's handler must not rely on them.
                ActiveDesigner.Items[drawItemListBox.SelectedIndex].OnMouseDoubleClick(null, null);
            }
        }
        /// <summary>
        /// Called when the program data source is updated.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EventSubscription("OnProgramDicUpdated", ThreadOption.Publisher)]
        public void OnProgramDicUpdated(object sender, EventArgs e)
        {
            // The tree's program node is built from SystemConfig.ProgramDic, so rebuilding the
            // tree is all a dictionary update needs here.
            UpdatePrintInfo();
        }

        /// <summary>
        /// Called when the data source is updated.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EventSubscription("OnDataSourceUpdated", ThreadOption.Publisher)]
        public void OnDataSourceUpdated(object sender, EventArgs e)
        {
            try
            {
                // The table is reloaded from the configuration and then shared by the designer,
                // its item list and the preview form; if loading throws, none of them is changed
                // and the exception is shown.
                ActiveDesigner.DataSource = DataSourceLoader.LoadDataTable(ActiveDesigner.LabelConfigInstance.DataSourceConfigure);
                ActiveDesigner.Items.DataSource = ActiveDesigner.DataSource;
                dataSourcePreview.DataSource = ActiveDesigner.DataSource;
                // The preview is refreshed even when it is not open, because the field always
                // holds a form instance.
                dataSourcePreview.DataSourceRefresh();
                UpdatePrintInfo();
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Gets or sets the program data source.
        /// </summary>
        /// <value>The program data source.</value>
        public Dictionary<string, string> ProgramDataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads and writes static SystemConfig.ProgramDic, so every WorkSpace instance
                // sees the same dictionary.
                return SystemConfig.ProgramDic;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Setting the dictionary rebuilds the tree so its entries appear immediately.
                SystemConfig.ProgramDic = value;
                UpdatePrintInfo();
            }
        }

        /// <summary>
        /// 更新打印信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdatePrintInfo()
        {
            // Roots are rebuilt on every call: index 0 lists data source columns, index 1 serial
            // numbers, and index 2 the program dictionary, which exists only when the edition is
            // not Full.
            this.printInfoTreeView.Nodes.Clear();
            if (this.printInfoTreeView.Nodes.Count == 0)
            {
                this.printInfoTreeView.Nodes.Add(StringTables.UiText.DataSource_Text);
                this.printInfoTreeView.Nodes.Add(StringTables.UiText.SerialNo_Text);
                if (LicenseManager.Edition != ProductEdition.Full)
                {
                    TreeNode rootNode = new TreeNode();
                    rootNode.Text = StringTables.UiText.gbText_Program_Text;
                    this.printInfoTreeView.Nodes.Add(rootNode);
                }
            }
            // Without an active label config only the empty root nodes remain.
            if (SystemConfig.ActiveLabelConfig != null)
            {
                ValueTextEntity valueEntity;
                TreeNode node;
                int i = 0;
                foreach (string fi in SystemConfig.ActiveLabelConfig.DataSourceConfigure.Columns)
                {
                    valueEntity = new ValueTextEntity();
                    valueEntity.TextType = ValueTextType.DataSource;
                    valueEntity.DataSourceName = fi;
                    node = new TreeNode();
                    node.Text = fi;
                    // The Tag carries a ValueTextEntity describing the source; only tagged nodes
                    // can be dragged, so root nodes cannot.
                    node.Tag = valueEntity;
                    this.printInfoTreeView.Nodes[0].Nodes.Add(node);
                    i++;
                }
                i = 0;
                foreach (SerialNoEntity item in SystemConfig.ActiveLabelConfig.SerialNos.Values)
                {
                    valueEntity = new ValueTextEntity();
                    valueEntity.TextType = ValueTextType.SerialNo;
                    valueEntity.SerialNoName = item.Name;
                    node = new TreeNode();
                    node.Text = item.Name;
                    node.Tag = valueEntity;
                    this.printInfoTreeView.Nodes[1].Nodes.Add(node);
                    if (i > 20)
                    {
                        break;
                    }
                }
            }

            // Program entries need a third root and a non-empty dictionary; the node shows the
            // entry's Value while its entity stores the Key, e.g. {"K1", "Shown"} yields a node
            // "Shown" tagged with TextValue "K1".
            if (this.printInfoTreeView.Nodes.Count > 2 && ProgramDataSource != null && ProgramDataSource.Keys.Count > 0)
            {
                this.printInfoTreeView.Nodes[2].Nodes.Clear();
                foreach (KeyValuePair<string, string> item in ProgramDataSource)
                {
                    ValueTextEntity valueEntity = new ValueTextEntity();
                    valueEntity.TextType = ValueTextType.Program;
                    valueEntity.TextValue = item.Key;

                    TreeNode node = new TreeNode();
                    node.Text = item.Value;
                    node.Tag = valueEntity;
                    this.printInfoTreeView.Nodes[2].Nodes.Add(node);
                }

            }
            // Expands every root so all fields are visible after each rebuild.
            this.printInfoTreeView.ExpandAll();
        }

        /// <summary>
        /// Chnaged the serial no entity list.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EventSubscription("OnSerialNoConfigChanged", ThreadOption.Publisher)]
        public void OnSerialNoConfigChanged(object sender, EventArgs e)
        {
            // Serial number changes only affect root 1, but the whole tree is rebuilt.
            UpdatePrintInfo();
        }

        /// <summary>
        /// Handles the ItemDrag event of the print info tree view.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ItemDragEventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void printInfoTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Drags start only for tagged nodes; the TreeNode itself is the drag payload with a
            // Move effect, so drop targets read its Tag.
            if (e.Item is TreeNode && (e.Item as TreeNode).Tag != null)
            {
                this.DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Sets the status text.
        /// </summary>
        /// <param name="statusText">The status text.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetStatusText(string statusText)
        {
            // Non-empty text is shown as given; null or empty text is replaced by a description of
            // the currently selected item, or cleared when nothing is selected.
            if (string.IsNullOrEmpty(statusText))
            {
                VelveTo.DrawItems.DrawItemBase item = this.ActiveDesigner.Items.NowSelectedItem;
                if (item != null)
                {
                    // Lines use the line-width format for the base text, but the Line case below
                    // replaces the whole text anyway.
                    string widthAndHeightText = item.TypeName == VelveTo.ObjectType.Line ? StringTables.UiText.LineWidth_Status_Text : StringTables.UiText.Common_Status_Text;
                    float x, y, width, height;
                    // The unit suffix is the translated enum name of the system unit type.
                    string unitText = StringTables.UiText.Translate(Enum.GetName(typeof(UnitType), SystemConfig.SystemUnitType));

                    x = UnitConverter.Normalize(item.X);
                    y = UnitConverter.Normalize(item.Y);
                    width = UnitConverter.Normalize(item.Width);
                    height = UnitConverter.Normalize(item.Height);


                    // Each value gets a label and unit suffix, e.g. x = 10 with unit text "mm"
                    // gives "X:10mm".
                    statusText = string.Format(widthAndHeightText, "X:" + x + unitText, "Y:" + y + unitText, "W:" + width + unitText, "H:" + height + unitText);
                    switch (item.TypeName)
                    {
                        case ObjectType.BarCode:
                        case ObjectType.PDF417:
                        case ObjectType.DataMatrix:
                        case ObjectType.QRCode:
                            // Barcode types append their name and ObjectId after the position
                            // text.
                            statusText += "  " + string.Format(StringTables.UiText.Barcode_Status_Text, item.Name) + "  " + item.ObjectId;
                            break;
                        case ObjectType.Text:
                            string fontText = string.Empty;
                            // Print-font text shows ScriptFontName and ScriptFontSize, otherwise
                            // the screen font, e.g. "Arial(12)"; only ObjectType.Text reaches this
                            // branch, not CnText.
                            if (!item.TextFont.CanUsePrintFont)
                            {
                                fontText = string.Format(StringTables.UiText.Text_Status_Text, item.TextFont.ShowFont.Name + string.Format("({0})", item.TextFont.ShowFont.Size));
                            }
                            else
                            {
                                fontText = string.Format(StringTables.UiText.Text_Status_Text, item.TextFont.ScriptFontName + string.Format("({0})", item.TextFont.ScriptFontSize));
                            }
                            statusText += "  " + fontText + "  " + item.ObjectId;
                            break;
                        case ObjectType.Line:
                            DrawLine liner = item as DrawLine;
                            // Lines report start and end points instead of X, Y, W and H, followed
                            // by their converted line width.
                            x = UnitConverter.Normalize(liner.StartPoint.X);
                            y = UnitConverter.Normalize(liner.StartPoint.Y);
                            width = UnitConverter.Normalize(liner.EndPoint.X);
                            height = UnitConverter.Normalize(liner.EndPoint.Y);
                            statusText = string.Format(StringTables.UiText.Line_Common_Status_Text, "X1:" + x + unitText, "Y1:" + y + unitText, "X2:" + width + unitText, "x2:" + height + unitText);
                            statusText += "  " + string.Format(StringTables.UiText.LineWidth_Status_Text, UnitConverter.Normalize(liner.LineWidth) + unitText);
                            break;
                        case ObjectType.Ellipse:
                        case ObjectType.RoateRectangle:
                            // Ellipses and rotatable rectangles keep the position text and add
                            // their line width.
                            statusText += "  " + string.Format(StringTables.UiText.LineWidth_Status_Text, UnitConverter.Normalize(item.LineWidth) + unitText);
                            break;
                    }
                }
                else
                {
                    statusText = string.Empty;
                }
            }

            this.commonStatusLabel.Text = statusText;
        }

        /// <summary>
        /// Updates the printer and license status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateStatusInfo()
        {
            // A name gets its DPI appended, e.g. "P1" with 300 becomes "P1(300)"; an empty name
            // stays empty and gets no DPI.
            string printName = ActiveDesigner.LabelConfigInstance.PrinterName;
            if (!string.IsNullOrEmpty(printName))
            {
                printName += "(" + ActiveDesigner.LabelConfigInstance.PrinterDPI + ")";
            }

            printerStatusLabel.Text = string.Format(StringTables.UiText.Printer_Status_Text, printName);
            licenseStatusLabel.Text = string.Format(StringTables.UiText.License_User, LicenseManager.Commpany);
            // Trial editions append the expiry date in the culture's short date format ("d");
            // other editions show only the translated edition name.
            editionStatusLabel.Text = LicenseManager.Edition == ProductEdition.Trial ? StringTables.UiText.Translate(Enum.GetName(typeof(ProductEdition), LicenseManager.Edition)) + "(" + LicenseManager.ExpireDate.ToString("d") + ")" : StringTables.UiText.Translate(Enum.GetName(typeof(ProductEdition), LicenseManager.Edition));
        }
        /// <summary>
        /// Handles the ButtonClick event of the save split button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void saveSplitButton_ButtonClick(object sender, EventArgs e)
        {
            // The split button's main part saves the active tab; its dropdown items go through
            // separate handlers.
            Save();
        }

        /// <summary>
        /// Handles the Click event of the save all menu item.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void saveAllMenuItem_Click(object sender, EventArgs e)
        {
            SaveAll();
        }

        /// <summary>
        /// Handles the Click event of the save as menu item.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void saveAsMenuItem_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        /// <summary>
        /// Handles the OnUpdateCommonStatusMessage event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EventSubscription("OnUpdateCommonStatusMessage", ThreadOption.Publisher)]
        public void UpdateCommonStatus(object sender, EventArgs e)
        {
            // Refreshes printer and license text for the active tab.
            UpdateStatusInfo();
        }

        /// <summary>
        /// Handles the OnUpdateStatusMessage event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="VelveTo.Common.EventBroker.EventArgs{System.String}"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EventSubscription("OnUpdateStatusMessage", ThreadOption.Publisher)]
        public void UpdateStatus(object sender, EventArgs<string> e)
        {
            // A non-empty message from the broker is shown verbatim; an empty one recomputes the
            // selection description.
            SetStatusText(e.Data);
        }

        /// <summary>
        /// Handles the OnDataSourceUpdated event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EventSubscription("OnDataSourceUpdated", ThreadOption.Publisher)]
        public void UpdateDataSource(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the OnLanguageChanged event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EventSubscription("OnLanguageChanged", ThreadOption.Publisher)]
        public void LoadLanguage(object sender, EventArgs e)
        {
            // Assumes the tree already has at least two roots, as UpdatePrintInfo builds them in
            // the constructor; the third is renamed only when it exists.
            LoadMulitLanguageText();
            this.printInfoTreeView.Nodes[0].Text = StringTables.UiText.DataSource_Text;
            this.printInfoTreeView.Nodes[1].Text = StringTables.UiText.SerialNo_Text;
            if (this.printInfoTreeView.Nodes.Count == 3)
            {
                this.printInfoTreeView.Nodes[2].Text = StringTables.UiText.gbText_Program_Text;
            }
        }

        #endregion Events

        #region AddIn for App

        #region Execute
        /// <summary>
        /// Gets the label XML.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLabelXml()
        {
            // On failure the exception is shown and string.Empty is returned, so callers receive
            // an empty string rather than an exception.
            string result = string.Empty;
            try
            {
                // Serialises the active tab's designer only; other tabs are not included.
                result = DesignFileIO.BuildDesignXml(ActiveDesigner);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
            return result;
        }

        /// <summary>
        /// Loads the label XML.
        /// </summary>
        /// <param name="xml">The XML.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadLabelXml(string xml)
        {
            try
            {
                // The XML is applied to the active tab's designer; errors are shown to the user
                // and not passed to the caller.
                DesignFileIO.ApplyXmlDesign(ActiveDesigner, xml);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// 隐藏保存按钮
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideSave()
        {
            // Every Hide* method clears _showToolbarAndStatusbar, which makes Exit skip the
            // unsaved-changes prompt.
            _showToolbarAndStatusbar = false;
            saveSplitButton.Visible = false;
            newButton.Visible = false;
        }

        /// <summary>
        /// 隐藏新建和另存为按钮
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideOpenSave()
        {
            // Hides the save-as menu item and the new button.
            _showToolbarAndStatusbar = false;
            saveAsMenuItem.Visible = false;
            newButton.Visible = false;
        }

        /// <summary>
        /// 企业版本
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideForCS()
        {
            // Also hides the right panel, removing both the print-info tree and the object list
            // from view.
            _showToolbarAndStatusbar = false;
            openButton.Visible = false;
            saveSplitButton.Visible = false;
            rightLayoutPanel.Visible = false;
            newButton.Visible = false;
            refreshButton.Visible = false;
        }

        /// <summary>
        /// Sets the execte key.
        /// </summary>
        /// <param name="key">The key.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetExecteKey(string key)
        {
            // Same effect as the constructor overload, without creating a control.
            LicenseManager.ExecuteKey = key;
        }

        /// <summary>
        /// Gets the name of the license.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLicenseName()
        {
            return LicenseManager.Commpany;
        }

        /// <summary>
        /// Gets the edition.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetEdition()
        {
            return LicenseManager.EditionString;
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetVersion()
        {
            // Returns a fixed string; no assembly version is read.
            return "未知";
        }

        #region WithTemplatePrint
        /// <summary>
        /// 使用默认数据源临时打印
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrintWithTemplateDataSource(int printCopys, bool showPrintDialog)
        {
            // ShowPrintWindow stays set on the designer afterwards, so later prints use the same
            // choice.
            ActiveDesigner.ShowPrintWindow = showPrintDialog;
            ActiveDesigner.PrintPage(printCopys);
        }

        /// <summary>
        /// 使用输入数据源临时打印
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTemplateDataSource(int printCopys, bool showPrintDialog)
        {
            // Only configures the designer; nothing is printed here.
            DataTable dataSource = ActiveDesigner.GetTemplateDataSource();
            // The designer's data source is replaced only when the template table has rows;
            // custom-data mode is flagged only when no print dialog will be shown.
            if (ResourceLoader.HasRows(dataSource))
            {
                ActiveDesigner.DataSource = dataSource;
                if (!showPrintDialog) { ActiveDesigner.IsCustomDataSource = true; }
            }
            // The copy count is stored in the label configuration, so it persists for later prints
            // of this label.
            ActiveDesigner.LabelConfigInstance.PrintCopys = printCopys;
            // Turns off asynchronous printing and turns on driver printing before the print window
            // setting is applied.
            this.ActiveDesigner.AsyncPrint = false;
            this.ActiveDesigner.UseDriverPrintLabel = true;
            this.ActiveDesigner.ShowPrintWindow = showPrintDialog;
        }

        /// <summary>
        /// 使用输入数据源临时打印预览
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrintPreViewWithTemplateDataSource(int printCopys, bool showPrintDialog)
        {
            DataTable dataSource = ActiveDesigner.GetTemplateDataSource();
            // Copies are realised by repeating rows: 2 rows with 3 copies give 6 rows ordered A,
            // A, A, B, B, B; a count of 1 or less leaves the table as it is.
            if (printCopys > 1)
            {
                // Clone copies only the schema, and ImportRow then adds each row the requested
                // number of times.
                DataTable dataSource2 = dataSource.Clone();
                foreach (DataRow row in dataSource.Rows)
                {
                    for (int i = 0; i < printCopys; i++)
                    {
                        dataSource2.ImportRow(row);
                    }
                }
                dataSource = dataSource2;
            }
            // An empty result keeps the designer's existing data source for the preview.
            if (ResourceLoader.HasRows(dataSource))
            {
                ActiveDesigner.DataSource = dataSource;
                if (!showPrintDialog) { ActiveDesigner.IsCustomDataSource = true; }
            }
            this.ActiveDesigner.AsyncPrint = false;
            this.ActiveDesigner.UseDriverPrintLabel = true;
            this.ActiveDesigner.ShowPrintWindow = showPrintDialog;
            // The preview uses the flags set just above.
            ActiveDesigner.PrintView();
        }
        #endregion

        /// <summary>
        /// Designers the print page.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="printPageEventArgs">The <see cref="System.Drawing.Printing.PrintEventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabelDesignerPrint(object sender, PrintEventArgs printPageEventArgs)
        {
        }
        #endregion

        /// <summary>
        /// Buttons the data source click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dataPreviewButton_Click(object sender, EventArgs e)
        {
            // A new form is created on every click and replaces the field, so OnDataSourceUpdated
            // pushes data to the latest preview.
            dataSourcePreview = new frmDataSourcePreview();
            // The button stays disabled until the preview closes, so this button opens at most one
            // preview at a time.
            dataPreviewButton.Enabled = false;
            dataSourcePreview.DataSource = this.ActiveDesigner.DataSource;
            dataSourcePreview.ShowInTaskbar = false;
            // Passes the active designer's EventKey to the preview along with its current data
            // table.
            dataSourcePreview.DesignerKey = this.ActiveDesigner.EventKey;
            dataSourcePreview.TopMost = true;
            dataSourcePreview.FormClosed += new FormClosedEventHandler(dataSourcePreview_FormClosed);
            dataSourcePreview.Show();
        }

        /// <summary>
        /// Handles the FormClosed event of the dataSourcePreview control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void dataSourcePreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Re-enables the button disabled when the preview was opened.
            dataPreviewButton.Enabled = true;
        }

        /// <summary>
        /// Shows the program dictionary dialog.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void programDicButton_Click(object sender, EventArgs e)
        {
            VelveTo.Forms.frmProDic f = new VelveTo.Forms.frmProDic();
            // The tree is rebuilt only when the dialog returns OK.
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.UpdatePrintInfo();
            }
        }
        #endregion AddIn for App

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources for the <see cref="T:System.Windows.Forms.UserControl" />.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposes the instance returned by the static EventTopicInstance property, the one
            // the constructor subscribed to, before the child components.
            EventTopic.EventTopicInstance.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Lays out a four-row table (main toolstrip, edit toolstrip, a work area that takes the
        /// remaining height, status strip); the work area has a 32-pixel toolbox column, the tab
        /// control and a right panel split 50/50 between print info and objects. Both toolstrips
        /// share toolStrip_ItemClicked, so each item's Name is its command key; many buttons start
        /// disabled until OnItemSelectedChanged enables them, and about, exit and invert start
        /// hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkSpace));
            this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.printerStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSeparatorLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.licenseStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSeparatorLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.editionStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSeparatorLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.commonStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.newButton = new System.Windows.Forms.ToolStripButton();
            this.openButton = new System.Windows.Forms.ToolStripButton();
            this.saveSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.saveAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cutButton = new System.Windows.Forms.ToolStripButton();
            this.copyButton = new System.Windows.Forms.ToolStripButton();
            this.pasteButton = new System.Windows.Forms.ToolStripButton();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.undoButton = new System.Windows.Forms.ToolStripButton();
            this.redoButton = new System.Windows.Forms.ToolStripButton();
            this.separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.previewButton = new System.Windows.Forms.ToolStripButton();
            this.separator4 = new System.Windows.Forms.ToolStripSeparator();
            this.labelSettingButton = new System.Windows.Forms.ToolStripButton();
            this.aboutButton = new System.Windows.Forms.ToolStripButton();
            this.separator5 = new System.Windows.Forms.ToolStripSeparator();
            this.exitButton = new System.Windows.Forms.ToolStripButton();
            this.editToolStrip = new System.Windows.Forms.ToolStrip();
            this.alignLeftButton = new System.Windows.Forms.ToolStripButton();
            this.alignHCenterButton = new System.Windows.Forms.ToolStripButton();
            this.alignRightButton = new System.Windows.Forms.ToolStripButton();
            this.separator6 = new System.Windows.Forms.ToolStripSeparator();
            this.alignTopButton = new System.Windows.Forms.ToolStripButton();
            this.alignVCenterButton = new System.Windows.Forms.ToolStripButton();
            this.alignBottomButton = new System.Windows.Forms.ToolStripButton();
            this.separator7 = new System.Windows.Forms.ToolStripSeparator();
            this.labelVCenterButton = new System.Windows.Forms.ToolStripButton();
            this.labelHCenterButton = new System.Windows.Forms.ToolStripButton();
            this.separator8 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomOutButton = new System.Windows.Forms.ToolStripButton();
            this.zoomInButton = new System.Windows.Forms.ToolStripButton();
            this.fitWindowButton = new System.Windows.Forms.ToolStripButton();
            this.rulerButton = new System.Windows.Forms.ToolStripButton();
            this.separator9 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.toFrontButton = new System.Windows.Forms.ToolStripButton();
            this.toBackButton = new System.Windows.Forms.ToolStripButton();
            this.separator10 = new System.Windows.Forms.ToolStripSeparator();
            this.boldButton = new System.Windows.Forms.ToolStripButton();
            this.italicButton = new System.Windows.Forms.ToolStripButton();
            this.underlineButton = new System.Windows.Forms.ToolStripButton();
            this.reversalButton = new System.Windows.Forms.ToolStripButton();
            this.separator11 = new System.Windows.Forms.ToolStripSeparator();
            this.dataSourceButton = new System.Windows.Forms.ToolStripButton();
            this.invertButton = new System.Windows.Forms.ToolStripButton();
            this.serialNoButton = new System.Windows.Forms.ToolStripButton();
            this.refreshButton = new System.Windows.Forms.ToolStripButton();
            this.separator12 = new System.Windows.Forms.ToolStripSeparator();
            this.dataPreviewButton = new System.Windows.Forms.ToolStripButton();
            this.separator13 = new System.Windows.Forms.ToolStripSeparator();
            this.registerButton = new System.Windows.Forms.ToolStripButton();
            this.helpButton = new System.Windows.Forms.ToolStripButton();
            this.workLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.drawItemToolBox = new DrawItemToolBox();
            this.ribbonTabControl = new RibbonTabControl();
            this.defaultTabPage = new RibbonTabPage();
            this.defaultLabelEditor = new LabelEditorControl();
            this.rightLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.printInfoGroupBox = new GroupBox();
            this.printInfoTreeView = new System.Windows.Forms.TreeView();
            this.itemListGroupBox = new GroupBox();
            this.drawItemListBox = new OwnerDrawListBox();
            this.programDicButton = new System.Windows.Forms.ToolStripButton();
            this.mainLayoutPanel.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.editToolStrip.SuspendLayout();
            this.workLayoutPanel.SuspendLayout();
            this.ribbonTabControl.SuspendLayout();
            this.defaultTabPage.SuspendLayout();
            this.rightLayoutPanel.SuspendLayout();
            this.printInfoGroupBox.SuspendLayout();
            this.itemListGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainLayoutPanel
            // 
            this.mainLayoutPanel.ColumnCount = 1;
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.Controls.Add(this.statusStrip, 0, 3);
            this.mainLayoutPanel.Controls.Add(this.mainToolStrip, 0, 0);
            this.mainLayoutPanel.Controls.Add(this.editToolStrip, 0, 1);
            this.mainLayoutPanel.Controls.Add(this.workLayoutPanel, 0, 2);
            this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutPanel.Name = "mainLayoutPanel";
            this.mainLayoutPanel.RowCount = 4;
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.Size = new System.Drawing.Size(909, 549);
            this.mainLayoutPanel.TabIndex = 0;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printerStatusLabel,
            this.statusSeparatorLabel1,
            this.licenseStatusLabel,
            this.statusSeparatorLabel2,
            this.editionStatusLabel,
            this.statusSeparatorLabel3,
            this.commonStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 527);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.Size = new System.Drawing.Size(909, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip";
            // 
            // printerStatusLabel
            // 
            this.printerStatusLabel.AutoToolTip = true;
            this.printerStatusLabel.Margin = new System.Windows.Forms.Padding(2, 3, 0, 2);
            this.printerStatusLabel.Name = "printerStatusLabel";
            this.printerStatusLabel.Size = new System.Drawing.Size(37, 17);
            this.printerStatusLabel.Text = "Printer";
            // 
            // statusSeparatorLabel1
            // 
            this.statusSeparatorLabel1.Name = "statusSeparatorLabel1";
            this.statusSeparatorLabel1.Size = new System.Drawing.Size(11, 17);
            this.statusSeparatorLabel1.Text = "|";
            // 
            // licenseStatusLabel
            // 
            this.licenseStatusLabel.Name = "licenseStatusLabel";
            this.licenseStatusLabel.Size = new System.Drawing.Size(38, 17);
            this.licenseStatusLabel.Text = "User";
            // 
            // statusSeparatorLabel2
            // 
            this.statusSeparatorLabel2.Name = "statusSeparatorLabel2";
            this.statusSeparatorLabel2.Size = new System.Drawing.Size(11, 17);
            this.statusSeparatorLabel2.Text = "|";
            // 
            // editionStatusLabel
            // 
            this.editionStatusLabel.Name = "editionStatusLabel";
            this.editionStatusLabel.Size = new System.Drawing.Size(55, 17);
            this.editionStatusLabel.Text = "Edition";
            // 
            // statusSeparatorLabel3
            // 
            this.statusSeparatorLabel3.Name = "statusSeparatorLabel3";
            this.statusSeparatorLabel3.Size = new System.Drawing.Size(11, 17);
            this.statusSeparatorLabel3.Text = "|";
            // 
            // commonStatusLabel
            // 
            this.commonStatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.commonStatusLabel.Name = "commonStatusLabel";
            this.commonStatusLabel.Size = new System.Drawing.Size(729, 17);
            this.commonStatusLabel.Spring = true;
            this.commonStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainToolStrip.AutoSize = false;
            this.mainToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.mainToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newButton,
            this.openButton,
            this.saveSplitButton,
            this.separator1,
            this.cutButton,
            this.copyButton,
            this.pasteButton,
            this.separator2,
            this.undoButton,
            this.redoButton,
            this.separator3,
            this.printButton,
            this.previewButton,
            this.separator4,
            this.labelSettingButton,
            this.aboutButton,
            this.separator5,
            this.exitButton,
            this.programDicButton});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Size = new System.Drawing.Size(909, 30);
            this.mainToolStrip.TabIndex = 0;
            this.mainToolStrip.Text = "mainToolStrip";
            this.mainToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            // 
            // newButton
            // 
            this.newButton.Image = VelveTo.Properties.Resources.New;
            this.newButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newButton.Name = "new";
            this.newButton.Size = new System.Drawing.Size(52, 27);
            this.newButton.Text = "New";
            // 
            // openButton
            // 
            this.openButton.Image = VelveTo.Properties.Resources.Open;
            this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openButton.Name = "open";
            this.openButton.Size = new System.Drawing.Size(52, 27);
            this.openButton.Text = "Open";
            // 
            // saveSplitButton
            // 
            this.saveSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAllMenuItem,
            this.saveAsMenuItem});
            this.saveSplitButton.Enabled = false;
            this.saveSplitButton.Image = VelveTo.Properties.Resources.Save;
            this.saveSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveSplitButton.Name = "save";
            this.saveSplitButton.Size = new System.Drawing.Size(64, 27);
            this.saveSplitButton.Text = "Save";
            this.saveSplitButton.ButtonClick += new System.EventHandler(this.saveSplitButton_ButtonClick);
            // 
            // saveAllMenuItem
            // 
            this.saveAllMenuItem.Image = VelveTo.Properties.Resources.saveall;
            this.saveAllMenuItem.Name = "saveAllMenuItem";
            this.saveAllMenuItem.Size = new System.Drawing.Size(124, 22);
            this.saveAllMenuItem.Text = "Save All";
            this.saveAllMenuItem.Click += new System.EventHandler(this.saveAllMenuItem_Click);
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Image = VelveTo.Properties.Resources.save_as;
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            this.saveAsMenuItem.Size = new System.Drawing.Size(124, 22);
            this.saveAsMenuItem.Text = "Save As";
            this.saveAsMenuItem.Click += new System.EventHandler(this.saveAsMenuItem_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(6, 30);
            // 
            // cutButton
            // 
            this.cutButton.Enabled = false;
            this.cutButton.Image = VelveTo.Properties.Resources.Cut;
            this.cutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutButton.Name = "cut";
            this.cutButton.Size = new System.Drawing.Size(52, 27);
            this.cutButton.Text = "Cut";
            // 
            // copyButton
            // 
            this.copyButton.Enabled = false;
            this.copyButton.Image = VelveTo.Properties.Resources.copy1;
            this.copyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyButton.Name = "copy";
            this.copyButton.Size = new System.Drawing.Size(52, 27);
            this.copyButton.Text = "Copy";
            // 
            // pasteButton
            // 
            this.pasteButton.Enabled = false;
            this.pasteButton.Image = VelveTo.Properties.Resources.paste;
            this.pasteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteButton.Name = "paste";
            this.pasteButton.Size = new System.Drawing.Size(52, 27);
            this.pasteButton.Text = "Paste";
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(6, 30);
            // 
            // undoButton
            // 
            this.undoButton.Enabled = false;
            this.undoButton.Image = VelveTo.Properties.Resources.Undo;
            this.undoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.undoButton.Name = "undo1";
            this.undoButton.Size = new System.Drawing.Size(52, 27);
            this.undoButton.Text = "Undo";
            // 
            // redoButton
            // 
            this.redoButton.Enabled = false;
            this.redoButton.Image = VelveTo.Properties.Resources.Redo;
            this.redoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.redoButton.Name = "redo";
            this.redoButton.Size = new System.Drawing.Size(52, 27);
            this.redoButton.Text = "Redo";
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            this.separator3.Size = new System.Drawing.Size(6, 30);
            // 
            // printButton
            // 
            this.printButton.Enabled = false;
            this.printButton.Image = VelveTo.Properties.Resources.print3;
            this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printButton.Name = "print";
            this.printButton.Size = new System.Drawing.Size(52, 27);
            this.printButton.Text = "Print";
            // 
            // previewButton
            // 
            this.previewButton.Enabled = false;
            this.previewButton.Image = VelveTo.Properties.Resources.preview;
            this.previewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton.Name = "preview";
            this.previewButton.Size = new System.Drawing.Size(52, 27);
            this.previewButton.Text = "Preview";
            // 
            // separator4
            // 
            this.separator4.Name = "separator4";
            this.separator4.Size = new System.Drawing.Size(6, 30);
            // 
            // labelSettingButton
            // 
            this.labelSettingButton.Image = VelveTo.Properties.Resources.Setting;
            this.labelSettingButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.labelSettingButton.Name = "label";
            this.labelSettingButton.Size = new System.Drawing.Size(52, 27);
            this.labelSettingButton.Text = "Settings";
            // 
            // aboutButton
            // 
            this.aboutButton.Image = VelveTo.Properties.Resources.about;
            this.aboutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.aboutButton.Name = "about";
            this.aboutButton.Size = new System.Drawing.Size(52, 27);
            this.aboutButton.Text = "About";
            this.aboutButton.Visible = false;
            // 
            // separator5
            // 
            this.separator5.Name = "separator5";
            this.separator5.Size = new System.Drawing.Size(6, 30);
            // 
            // exitButton
            // 
            this.exitButton.Image = VelveTo.Properties.Resources.Exit;
            this.exitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exitButton.Name = "exit";
            this.exitButton.Size = new System.Drawing.Size(52, 27);
            this.exitButton.Text = "Exit";
            this.exitButton.Visible = false;
            // 
            // editToolStrip
            // 
            this.editToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editToolStrip.AutoSize = false;
            this.editToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.editToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.editToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.editToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alignLeftButton,
            this.alignHCenterButton,
            this.alignRightButton,
            this.separator6,
            this.alignTopButton,
            this.alignVCenterButton,
            this.alignBottomButton,
            this.separator7,
            this.labelVCenterButton,
            this.labelHCenterButton,
            this.separator8,
            this.zoomOutButton,
            this.zoomInButton,
            this.fitWindowButton,
            this.rulerButton,
            this.separator9,
            this.deleteButton,
            this.toFrontButton,
            this.toBackButton,
            this.separator10,
            this.boldButton,
            this.italicButton,
            this.underlineButton,
            this.reversalButton,
            this.separator11,
            this.dataSourceButton,
            this.invertButton,
            this.serialNoButton,
            this.refreshButton,
            this.separator12,
            this.dataPreviewButton,
            this.separator13,
            this.registerButton,
            this.helpButton});
            this.editToolStrip.Location = new System.Drawing.Point(0, 30);
            this.editToolStrip.Name = "editToolStrip";
            this.editToolStrip.Size = new System.Drawing.Size(909, 30);
            this.editToolStrip.TabIndex = 1;
            this.editToolStrip.Text = "editToolStrip";
            this.editToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            // 
            // alignLeftButton
            // 
            this.alignLeftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.alignLeftButton.Enabled = false;
            this.alignLeftButton.Image = VelveTo.Properties.Resources.align_l;
            this.alignLeftButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.alignLeftButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.alignLeftButton.Name = "undo";
            this.alignLeftButton.Size = new System.Drawing.Size(26, 27);
            this.alignLeftButton.Text = "Align Left";
            // 
            // alignHCenterButton
            // 
            this.alignHCenterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.alignHCenterButton.Enabled = false;
            this.alignHCenterButton.Image = VelveTo.Properties.Resources.align_ch;
            this.alignHCenterButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.alignHCenterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.alignHCenterButton.Name = "snap";
            this.alignHCenterButton.Size = new System.Drawing.Size(26, 27);
            this.alignHCenterButton.Text = "Align Center";
            // 
            // alignRightButton
            // 
            this.alignRightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.alignRightButton.Enabled = false;
            this.alignRightButton.Image = VelveTo.Properties.Resources.align_r;
            this.alignRightButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.alignRightButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.alignRightButton.Name = "cv";
            this.alignRightButton.Size = new System.Drawing.Size(26, 27);
            this.alignRightButton.Text = "Align Right";
            // 
            // separator6
            // 
            this.separator6.Name = "separator6";
            this.separator6.Size = new System.Drawing.Size(6, 30);
            // 
            // alignTopButton
            // 
            this.alignTopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.alignTopButton.Enabled = false;
            this.alignTopButton.Image = VelveTo.Properties.Resources.aligen_t;
            this.alignTopButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.alignTopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.alignTopButton.Name = "right";
            this.alignTopButton.Size = new System.Drawing.Size(26, 27);
            this.alignTopButton.Text = "Align Top";
            // 
            // alignVCenterButton
            // 
            this.alignVCenterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.alignVCenterButton.Enabled = false;
            this.alignVCenterButton.Image = VelveTo.Properties.Resources.align_cv;
            this.alignVCenterButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.alignVCenterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.alignVCenterButton.Name = "center";
            this.alignVCenterButton.Size = new System.Drawing.Size(26, 27);
            this.alignVCenterButton.Text = "Align Middle";
            // 
            // alignBottomButton
            // 
            this.alignBottomButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.alignBottomButton.Enabled = false;
            this.alignBottomButton.Image = VelveTo.Properties.Resources.align_t;
            this.alignBottomButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.alignBottomButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.alignBottomButton.Name = "bottom";
            this.alignBottomButton.Size = new System.Drawing.Size(26, 27);
            this.alignBottomButton.Text = "Align Bottom";
            // 
            // separator7
            // 
            this.separator7.Name = "separator7";
            this.separator7.Size = new System.Drawing.Size(6, 30);
            // 
            // labelVCenterButton
            // 
            this.labelVCenterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.labelVCenterButton.Enabled = false;
            this.labelVCenterButton.Image = VelveTo.Properties.Resources.align_v;
            this.labelVCenterButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.labelVCenterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.labelVCenterButton.Name = "top";
            this.labelVCenterButton.Size = new System.Drawing.Size(26, 27);
            this.labelVCenterButton.Text = "Center Vertically on Label";
            // 
            // labelHCenterButton
            // 
            this.labelHCenterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.labelHCenterButton.Enabled = false;
            this.labelHCenterButton.Image = VelveTo.Properties.Resources.align_h;
            this.labelHCenterButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.labelHCenterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.labelHCenterButton.Name = "left";
            this.labelHCenterButton.Size = new System.Drawing.Size(26, 27);
            this.labelHCenterButton.Text = "Center Horizontally on Label";
            // 
            // separator8
            // 
            this.separator8.Name = "separator8";
            this.separator8.Size = new System.Drawing.Size(6, 30);
            // 
            // zoomOutButton
            // 
            this.zoomOutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutButton.Image = VelveTo.Properties.Resources.zoom_out;
            this.zoomOutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutButton.Name = "fit2";
            this.zoomOutButton.Size = new System.Drawing.Size(23, 27);
            this.zoomOutButton.Text = "Zoom Out";
            // 
            // zoomInButton
            // 
            this.zoomInButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInButton.Image = VelveTo.Properties.Resources.zoom_in;
            this.zoomInButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInButton.Name = "fit1";
            this.zoomInButton.Size = new System.Drawing.Size(23, 27);
            this.zoomInButton.Text = "Zoom In";
            // 
            // fitWindowButton
            // 
            this.fitWindowButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitWindowButton.Image = ((System.Drawing.Image)(resources.GetObject("fitWindowButton.Image")));
            this.fitWindowButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fitWindowButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fitWindowButton.Name = "fit3";
            this.fitWindowButton.Size = new System.Drawing.Size(23, 27);
            this.fitWindowButton.Text = "Fit Window";
            // 
            // rulerButton
            // 
            this.rulerButton.Checked = true;
            this.rulerButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rulerButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rulerButton.Image = VelveTo.Properties.Resources.align_ruler;
            this.rulerButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.rulerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rulerButton.Name = "ruler";
            this.rulerButton.Size = new System.Drawing.Size(26, 27);
            this.rulerButton.Text = "Snap to Scale";
            // 
            // separator9
            // 
            this.separator9.Name = "separator9";
            this.separator9.Size = new System.Drawing.Size(6, 30);
            // 
            // deleteButton
            // 
            this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteButton.Enabled = false;
            this.deleteButton.Image = VelveTo.Properties.Resources.delete;
            this.deleteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = "delete";
            this.deleteButton.Size = new System.Drawing.Size(23, 27);
            this.deleteButton.Text = "Delete";
            // 
            // toFrontButton
            // 
            this.toFrontButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toFrontButton.Enabled = false;
            this.toFrontButton.Image = VelveTo.Properties.Resources.layer_to_front;
            this.toFrontButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toFrontButton.Name = "to_front";
            this.toFrontButton.Size = new System.Drawing.Size(23, 27);
            this.toFrontButton.Text = "Bring to Front";
            // 
            // toBackButton
            // 
            this.toBackButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toBackButton.Enabled = false;
            this.toBackButton.Image = VelveTo.Properties.Resources.layer_to_back;
            this.toBackButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toBackButton.Name = "to_back";
            this.toBackButton.Size = new System.Drawing.Size(23, 27);
            this.toBackButton.Text = "Send to Back";
            // 
            // separator10
            // 
            this.separator10.Name = "separator10";
            this.separator10.Size = new System.Drawing.Size(6, 30);
            // 
            // boldButton
            // 
            this.boldButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.boldButton.Enabled = false;
            this.boldButton.Image = VelveTo.Properties.Resources.bolder;
            this.boldButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.boldButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.boldButton.Name = "bold";
            this.boldButton.Size = new System.Drawing.Size(26, 27);
            this.boldButton.Text = "Bold";
            // 
            // italicButton
            // 
            this.italicButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.italicButton.Enabled = false;
            this.italicButton.Image = VelveTo.Properties.Resources.italic;
            this.italicButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.italicButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.italicButton.Name = "italic";
            this.italicButton.Size = new System.Drawing.Size(26, 27);
            this.italicButton.Text = "Italic";
            // 
            // underlineButton
            // 
            this.underlineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.underlineButton.Enabled = false;
            this.underlineButton.Image = VelveTo.Properties.Resources.underline;
            this.underlineButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.underlineButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.underlineButton.Name = "underline";
            this.underlineButton.Size = new System.Drawing.Size(26, 27);
            this.underlineButton.Text = "Underline";
            // 
            // reversalButton
            // 
            this.reversalButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.reversalButton.Enabled = false;
            this.reversalButton.Image = VelveTo.Properties.Resources.Transparent;
            this.reversalButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reversalButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.reversalButton.Name = "tran";
            this.reversalButton.Size = new System.Drawing.Size(26, 27);
            this.reversalButton.Text = "Reverse Text Area";
            // 
            // separator11
            // 
            this.separator11.Name = "separator11";
            this.separator11.Size = new System.Drawing.Size(6, 30);
            // 
            // dataSourceButton
            // 
            this.dataSourceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dataSourceButton.Image = VelveTo.Properties.Resources.ListView;
            this.dataSourceButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dataSourceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dataSourceButton.Name = "ls";
            this.dataSourceButton.Size = new System.Drawing.Size(24, 27);
            this.dataSourceButton.Text = "Data Source";
            // 
            // invertButton
            // 
            this.invertButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.invertButton.Image = VelveTo.Properties.Resources.invert1;
            this.invertButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.invertButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.invertButton.Name = "invert1";
            this.invertButton.Size = new System.Drawing.Size(24, 27);
            this.invertButton.Text = "Invert Label";
            this.invertButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.invertButton.Visible = false;
            // 
            // serialNoButton
            // 
            this.serialNoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.serialNoButton.Image = VelveTo.Properties.Resources.Sn;
            this.serialNoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.serialNoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.serialNoButton.Name = "sn";
            this.serialNoButton.Size = new System.Drawing.Size(23, 27);
            this.serialNoButton.Text = "Serial Number";
            // 
            // refreshButton
            // 
            this.refreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshButton.Image = VelveTo.Properties.Resources.datasouce;
            this.refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshButton.Name = "refresh";
            this.refreshButton.Size = new System.Drawing.Size(23, 27);
            this.refreshButton.Text = "Refresh";
            // 
            // separator12
            // 
            this.separator12.Name = "separator12";
            this.separator12.Size = new System.Drawing.Size(6, 30);
            // 
            // dataPreviewButton
            // 
            this.dataPreviewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dataPreviewButton.Image = VelveTo.Properties.Resources.database_table;
            this.dataPreviewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dataPreviewButton.Name = "dataPreview";
            this.dataPreviewButton.Size = new System.Drawing.Size(23, 27);
            this.dataPreviewButton.Text = "Data Preview";
            this.dataPreviewButton.Click += new System.EventHandler(this.dataPreviewButton_Click);
            // 
            // separator13
            // 
            this.separator13.Name = "separator13";
            this.separator13.Size = new System.Drawing.Size(6, 30);
            // 
            // registerButton
            // 
            this.registerButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.registerButton.Image = VelveTo.Properties.Resources.Key;
            this.registerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.registerButton.Name = "copyright";
            this.registerButton.Size = new System.Drawing.Size(23, 27);
            this.registerButton.Text = "Register";
            // 
            // helpButton
            // 
            this.helpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpButton.Image = VelveTo.Properties.Resources.Help;
            this.helpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpButton.Name = "help";
            this.helpButton.Size = new System.Drawing.Size(23, 27);
            this.helpButton.Text = "Help";
            // 
            // workLayoutPanel
            // 
            this.workLayoutPanel.ColumnCount = 3;
            this.workLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.workLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.workLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.workLayoutPanel.Controls.Add(this.drawItemToolBox, 0, 0);
            this.workLayoutPanel.Controls.Add(this.ribbonTabControl, 1, 0);
            this.workLayoutPanel.Controls.Add(this.rightLayoutPanel, 2, 0);
            this.workLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workLayoutPanel.Location = new System.Drawing.Point(0, 60);
            this.workLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.workLayoutPanel.Name = "workLayoutPanel";
            this.workLayoutPanel.RowCount = 1;
            this.workLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.workLayoutPanel.Size = new System.Drawing.Size(909, 467);
            this.workLayoutPanel.TabIndex = 2;
            // 
            // drawItemToolBox
            // 
            this.drawItemToolBox.BackColor = System.Drawing.Color.Transparent;
            this.drawItemToolBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawItemToolBox.GripMargin = new System.Windows.Forms.Padding(20, 20, 2, 2);
            this.drawItemToolBox.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.drawItemToolBox.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.drawItemToolBox.Location = new System.Drawing.Point(0, 3);
            this.drawItemToolBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.drawItemToolBox.MinimumSize = new System.Drawing.Size(32, 100);
            this.drawItemToolBox.Name = "drawItemToolBox";
            this.drawItemToolBox.Size = new System.Drawing.Size(32, 461);
            this.drawItemToolBox.TabIndex = 0;
            this.drawItemToolBox.Text = "drawItemToolBox";
            // 
            // ribbonTabControl
            // 
            this.ribbonTabControl.BackColor = System.Drawing.Color.Transparent;
            this.ribbonTabControl.CanCloseTab = true;
            this.ribbonTabControl.Controls.Add(this.defaultTabPage);
            this.ribbonTabControl.DefaultButtonText = "Settings";
            this.ribbonTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonTabControl.ItemHeigth = 25;
            this.ribbonTabControl.ItemWidth = 40;
            this.ribbonTabControl.Location = new System.Drawing.Point(35, 3);
            this.ribbonTabControl.Name = "ribbonTabControl";
            this.ribbonTabControl.ShowDefaultButton = true;
            this.ribbonTabControl.Size = new System.Drawing.Size(631, 461);
            this.ribbonTabControl.TabButtonEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(245)))), ((int)(((byte)(252)))));
            this.ribbonTabControl.TabIndex = 1;
            this.ribbonTabControl.TabPageDockStyle = RibbonTabPageDockStyle.Bottom;
            this.ribbonTabControl.OnDefaultButtonClick += new System.EventHandler(this.ribbonTabControl_OnDefaultButtonClick);
            this.ribbonTabControl.OnSelectIndexChanged += new System.EventHandler(this.ribbonTabControl_OnSelectIndexChanged);
            // 
            // defaultTabPage
            // 
            this.defaultTabPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultTabPage.Controls.Add(this.defaultLabelEditor);
            this.defaultTabPage.DockStyle = RibbonTabPageDockStyle.Bottom;
            this.defaultTabPage.Key = "defaultTabPage";
            this.defaultTabPage.Name = "defaultTabPage";
            this.defaultTabPage.Padding = new System.Windows.Forms.Padding(1, 0, 2, 2);
            this.defaultTabPage.ShowStart = false;
            this.defaultTabPage.Size = new System.Drawing.Size(629, 434);
            this.defaultTabPage.TabIndex = 0;
            this.defaultTabPage.Text = "Label1.yncx";
            // 
            // defaultLabelEditor
            // 
            this.defaultLabelEditor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.defaultLabelEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.defaultLabelEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.defaultLabelEditor.IsAdd = true;
            this.defaultLabelEditor.Location = new System.Drawing.Point(1, 0);
            this.defaultLabelEditor.Name = "defaultLabelEditor";
            this.defaultLabelEditor.Size = new System.Drawing.Size(626, 432);
            this.defaultLabelEditor.TabIndex = 0;
            // 
            // rightLayoutPanel
            // 
            this.rightLayoutPanel.ColumnCount = 1;
            this.rightLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rightLayoutPanel.Controls.Add(this.printInfoGroupBox, 0, 0);
            this.rightLayoutPanel.Controls.Add(this.itemListGroupBox, 0, 1);
            this.rightLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightLayoutPanel.Location = new System.Drawing.Point(669, 0);
            this.rightLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rightLayoutPanel.Name = "rightLayoutPanel";
            this.rightLayoutPanel.RowCount = 2;
            this.rightLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.rightLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.rightLayoutPanel.Size = new System.Drawing.Size(240, 467);
            this.rightLayoutPanel.TabIndex = 2;
            // 
            // printInfoGroupBox
            // 
            this.printInfoGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.printInfoGroupBox.Controls.Add(this.printInfoTreeView);
            this.printInfoGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printInfoGroupBox.Location = new System.Drawing.Point(3, 3);
            this.printInfoGroupBox.Name = "printInfoGroupBox";
            this.printInfoGroupBox.Size = new System.Drawing.Size(234, 227);
            this.printInfoGroupBox.StartPosition = 5;
            this.printInfoGroupBox.TabIndex = 0;
            this.printInfoGroupBox.Text = "Print Information";
            // 
            // printInfoTreeView
            // 
            this.printInfoTreeView.AllowDrop = true;
            this.printInfoTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.printInfoTreeView.Location = new System.Drawing.Point(4, 27);
            this.printInfoTreeView.Name = "printInfoTreeView";
            this.printInfoTreeView.Size = new System.Drawing.Size(226, 196);
            this.printInfoTreeView.TabIndex = 0;
            this.printInfoTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.printInfoTreeView_ItemDrag);
            // 
            // itemListGroupBox
            // 
            this.itemListGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.itemListGroupBox.Controls.Add(this.drawItemListBox);
            this.itemListGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemListGroupBox.Location = new System.Drawing.Point(3, 236);
            this.itemListGroupBox.Name = "itemListGroupBox";
            this.itemListGroupBox.Size = new System.Drawing.Size(234, 228);
            this.itemListGroupBox.StartPosition = 5;
            this.itemListGroupBox.TabIndex = 1;
            this.itemListGroupBox.Text = "Objects";
            // 
            // drawItemListBox
            // 
            this.drawItemListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.drawItemListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.drawItemListBox.FormattingEnabled = true;
            this.drawItemListBox.ItemHeight = 20;
            this.drawItemListBox.Location = new System.Drawing.Point(4, 27);
            this.drawItemListBox.Name = "drawItemListBox";
            this.drawItemListBox.Size = new System.Drawing.Size(226, 198);
            this.drawItemListBox.TabIndex = 0;
            this.drawItemListBox.SelectedIndexChanged += new System.EventHandler(this.drawItemListBox_SelectedIndexChanged);
            this.drawItemListBox.DoubleClick += new System.EventHandler(this.drawItemListBox_DoubleClick);
            // 
            // programDicButton
            // 
            this.programDicButton.Image = ((System.Drawing.Image)(resources.GetObject("programDicButton.Image")));
            this.programDicButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.programDicButton.Name = "programDic";
            this.programDicButton.Size = new System.Drawing.Size(52, 27);
            this.programDicButton.Text = "Dictionary";
            this.programDicButton.ToolTipText = "Program Dictionary";
            this.programDicButton.Click += new System.EventHandler(this.programDicButton_Click);
            // 
            // WorkSpace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayoutPanel);
            this.Name = "WorkSpace";
            this.Size = new System.Drawing.Size(909, 549);
            this.mainLayoutPanel.ResumeLayout(false);
            this.mainLayoutPanel.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.editToolStrip.ResumeLayout(false);
            this.editToolStrip.PerformLayout();
            this.workLayoutPanel.ResumeLayout(false);
            this.workLayoutPanel.PerformLayout();
            this.ribbonTabControl.ResumeLayout(false);
            this.defaultTabPage.ResumeLayout(false);
            this.rightLayoutPanel.ResumeLayout(false);
            this.printInfoGroupBox.ResumeLayout(false);
            this.itemListGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container disposed in Dispose together with the components it tracks.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel mainLayoutPanel;
        private System.Windows.Forms.StatusStrip statusStrip;
        /// <summary>
        /// Hosts file, clipboard, history, print and settings commands; its ItemClicked shares the
        /// switch with editToolStrip.
        /// </summary>
        private System.Windows.Forms.ToolStrip mainToolStrip;
        /// <summary>
        /// Hosts alignment, zoom, layer, font style, data source and help commands routed through
        /// the same switch.
        /// </summary>
        private System.Windows.Forms.ToolStrip editToolStrip;
        private System.Windows.Forms.TableLayoutPanel workLayoutPanel;
        /// <summary>
        /// Fixed 32-pixel column on the left of the work area.
        /// </summary>
        private DrawItemToolBox drawItemToolBox;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripButton newButton;
        private System.Windows.Forms.ToolStripButton openButton;
        private System.Windows.Forms.ToolStripButton copyButton;
        /// <summary>
        /// Enabled after copy or cut, disabled after the first paste following a cut, and otherwise
        /// tracks SystemConfig.CopyOrCutItemList.
        /// </summary>
        private System.Windows.Forms.ToolStripButton pasteButton;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripButton previewButton;
        private System.Windows.Forms.ToolStripSeparator separator4;
        private System.Windows.Forms.ToolStripButton labelSettingButton;
        private System.Windows.Forms.ToolStripButton aboutButton;
        /// <summary>
        /// Starts disabled; enabled only while the active label has items.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton saveSplitButton;
        private System.Windows.Forms.ToolStripMenuItem saveAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.ToolStripButton cutButton;
        private System.Windows.Forms.ToolStripSeparator separator3;
        private System.Windows.Forms.ToolStripSeparator separator5;
        private System.Windows.Forms.ToolStripButton exitButton;
        /// <summary>
        /// Named "undo", so its clicks run the align-left case, not history undo.
        /// </summary>
        private System.Windows.Forms.ToolStripButton alignLeftButton;
        private System.Windows.Forms.ToolStripButton alignHCenterButton;
        private System.Windows.Forms.ToolStripButton alignRightButton;
        private System.Windows.Forms.ToolStripButton alignTopButton;
        private System.Windows.Forms.ToolStripButton alignVCenterButton;
        private System.Windows.Forms.ToolStripButton alignBottomButton;
        private System.Windows.Forms.ToolStripSeparator separator6;
        private System.Windows.Forms.ToolStripSeparator separator7;
        private System.Windows.Forms.ToolStripButton labelVCenterButton;
        private System.Windows.Forms.ToolStripButton labelHCenterButton;
        private System.Windows.Forms.ToolStripSeparator separator8;
        private System.Windows.Forms.ToolStripButton zoomOutButton;
        private System.Windows.Forms.ToolStripButton zoomInButton;
        /// <summary>
        /// Named "fit3"; NewLabel and Open turn it on for every newly loaded label.
        /// </summary>
        private System.Windows.Forms.ToolStripButton fitWindowButton;
        private System.Windows.Forms.ToolStripSeparator separator10;
        /// <summary>
        /// Enabled only for Text and CnText selections; Indeterminate marks a style already
        /// applied.
        /// </summary>
        private System.Windows.Forms.ToolStripButton boldButton;
        private System.Windows.Forms.ToolStripButton italicButton;
        private System.Windows.Forms.ToolStripButton underlineButton;
        private System.Windows.Forms.ToolStripButton reversalButton;
        private System.Windows.Forms.ToolStripSeparator separator11;
        private System.Windows.Forms.ToolStripButton dataSourceButton;
        /// <summary>
        /// Named "refresh"; reloads the program dictionary view and is hidden by HideForCS.
        /// </summary>
        private System.Windows.Forms.ToolStripButton refreshButton;
        private System.Windows.Forms.ToolStripSeparator separator9;
        private System.Windows.Forms.ToolStripButton toFrontButton;
        private System.Windows.Forms.ToolStripButton toBackButton;
        private System.Windows.Forms.ToolStripSeparator separator2;
        /// <summary>
        /// Named "undo1"; enabled only while HistoryIndex is at least 1.
        /// </summary>
        private System.Windows.Forms.ToolStripButton undoButton;
        private System.Windows.Forms.ToolStripButton redoButton;
        private System.Windows.Forms.ToolStripButton deleteButton;
        /// <summary>
        /// Starts checked, so snap-to-scale is on by default.
        /// </summary>
        private System.Windows.Forms.ToolStripButton rulerButton;
        /// <summary>
        /// Holds one page per open label; its selected page determines ActiveWorkItem.
        /// </summary>
        private RibbonTabControl ribbonTabControl;
        /// <summary>
        /// Initial page titled "Label1.yncx" holding defaultLabelEditor; NewLabel and Open reuse
        /// its editor while it is empty.
        /// </summary>
        private RibbonTabPage defaultTabPage;
        private System.Windows.Forms.ToolStripStatusLabel printerStatusLabel;
        private LabelEditorControl defaultLabelEditor;
        private System.Windows.Forms.ToolStripButton helpButton;
        private System.Windows.Forms.ToolStripSeparator separator12;
        /// <summary>
        /// Springs to fill the remaining status bar width and shows the selection or broker message
        /// text.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel commonStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel licenseStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel statusSeparatorLabel1;
        private System.Windows.Forms.ToolStripStatusLabel statusSeparatorLabel2;
        private System.Windows.Forms.ToolStripStatusLabel editionStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel statusSeparatorLabel3;
        /// <summary>
        /// Holds print info and the object list; HideForCS hides the whole panel.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel rightLayoutPanel;
        private GroupBox printInfoGroupBox;
        private GroupBox itemListGroupBox;
        /// <summary>
        /// Rows mirror SystemConfig.ActiveLabelConfig.DrawItems by index.
        /// </summary>
        private OwnerDrawListBox drawItemListBox;
        /// <summary>
        /// Drag source for data source columns, serial numbers and program entries; roots are
        /// rebuilt by UpdatePrintInfo.
        /// </summary>
        private System.Windows.Forms.TreeView printInfoTreeView;
        private System.Windows.Forms.ToolStripButton serialNoButton;
        private System.Windows.Forms.ToolStripButton invertButton;
        private System.Windows.Forms.ToolStripButton dataPreviewButton;
        private System.Windows.Forms.ToolStripSeparator separator13;
        private System.Windows.Forms.ToolStripButton registerButton;
        /// <summary>
        /// Added to mainToolStrip last; its Name "programDic" has no switch case, so only its Click
        /// handler runs.
        /// </summary>
        private System.Windows.Forms.ToolStripButton programDicButton;
    }
}
