/*
 * Implements the WinForms canvas on which label items are placed, edited, saved and printed. Mouse
 * and key input is turned from control pixels into label units by dividing by Zoom, optionally
 * snapped to the ScalePercent grid, and passed to the active toolbox tool. Edits change the item
 * list held by LabelConfigInstance, and each finished edit is cloned into an index-keyed history
 * that Undo and Redo read. Printing first clones the printable items into a separate list, fixes
 * rows and page count in LoadPrintSetting, then either hands that list to a printer-specific
 * script class or lets a PrintDocument call DocumentPrintPage once per page to lay labels out in a
 * grid. Other parts of the program reach the control through a named EventTopic broker, both to
 * call its subscribed methods and to receive OnItemChanged and status messages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using VelveTo.BarCode;
using VelveTo.Common;
using VelveTo.Common.EventBroker;
using VelveTo.DrawItems;
using VelveTo.Forms;
using System.Diagnostics;
using System.Net;
using VelveTo.WebAPI.Model;
using System.ComponentModel;
using AppStartup;
using LabelFactories;
using TextObjects;
using Dialogs;
using Code128Support;
using DataSourceDialogs;
using DesignerIO;
using ImageControls;
using App.DataConversion;
using AppSettings;
using GraphicsUtilities;
using LabelPrinting5;
using LabelPrinting6;
using ResourceHelpers;
using LicenseManager = Licensing.LicenseManager;

namespace VelveTo.Controls
{
    /// <summary>
    /// The fields below fall into groups that different methods share: the history dictionary with
    /// HistoryIndex, written by RecordHistory and read by Undo and Redo; the drop point and menu
    /// point that a later menu click consumes; and the print counters that LoadPrintSetting sets
    /// and DocumentPrintPage advances page by page. The print counters are plain instance fields,
    /// so a second job that goes through LoadPrintSetting resets those of a job still running.
    /// </summary>
    [ToolboxItem(true)]
    /// <summary>
    /// Control that encapsulates the barcode label designer
    /// </summary>
    public class Designer : BaseControl
    {
        /// <summary>
        /// Holds the GUID that the constructor assigns to Name. It keys this control's subscription
        /// in the EventTopic broker, so Designer_Load, Designer_Disposed and the broker all use
        /// this one value; renaming the control later does not change it, since the field is
        /// readonly and copied once.
        /// </summary>
        readonly string _eventKey;
        /// <summary>
        /// 此控件的唯一Key
        /// </summary>
        public string EventKey {
            get {
                return _eventKey;
            }
        }

        /// <summary>
        /// When true, OnPaintBackground, GetLabelImage and GetPreviewImage draw the "Test Mode"
        /// text. The constructor sets it to true whenever GraphicsHelper.RuntimeMode is true,
        /// before the edition is checked.
        /// </summary>
        private bool _IsExpire = false;

        /// <summary>
        /// Drop position in label units, written by OnDragDrop and read by the objectSelect menu
        /// handlers as the place for the new item; it keeps its value until the next drop.
        /// </summary>
        private Point _sizeOffset;
        /// <summary>
        /// Tag of the tree node last dropped on the canvas. It is null when the dragged data was
        /// not a TreeNode or its Tag was not a ValueTextEntity, and then the objectSelect handlers
        /// add nothing.
        /// </summary>
        private ValueTextEntity _dropValueText;
        /// <summary>
        /// Read by DrawSelectObject; while false, SelectionRectangle is not drawn even if it holds
        /// a size.
        /// </summary>
        private bool _isDrawSelectRectangle;
        private Rectangle _selectionRectangle;
        /// <summary>
        /// Right-click position converted to label units in OnMouseDown. Paste(object) with a
        /// non-null argument puts the first pasted item here and keeps the others at their offsets
        /// from it.
        /// </summary>
        private Point _pointDrawMenu;
        private bool _ChangeFlage = false;
        /// <summary>
        /// 是否完成条码设置
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ChangeFlage
        {
            set
            {
                // OnItemChanged fires only when the flag goes from false to true, not on every
                // repeated set.
                if (value && !_ChangeFlage)
                {
                    EventTopic.EventTopicInstance.Fire("OnItemChanged");
                }
                this._ChangeFlage = value;
            }
            get
            {
                return _ChangeFlage;
            }
        }

        /// <summary>
        /// Preview dialog kept in a field so that pdLabel_BeginPrint and pmButton_Click reach the
        /// one currently open. PrintView closes it and builds a new one on each call.
        /// LoadPrintSetting declares a local PrintDocument with the same name, which hides this
        /// field inside that method.
        /// </summary>
        private PrintPreviewDialog pdLabel = new PrintPreviewDialog();
        /// <summary>
        /// Backing delegates for OnEndPrint and OnBeginPrint, invoked directly by
        /// PrintWorkerCompleted, PrintImage and pdLabel_BeginPrint after a null check.
        /// </summary>
        private PrintEventHandler _EndPrint;
        private PrintEventHandler _BeginPrint;

        /// <summary>
        /// Raised when a print job ends: by PrintWorkerCompleted, with null sender and arguments,
        /// after the print work returns, and by the script printer's failure callback with this
        /// control as sender.
        /// </summary>
        public event PrintEventHandler OnEndPrint
        {
            add
            {

                // Lock-free add: the combined delegate is built from the value just read and
                // stored only if the field still holds that value. If another thread changed the
                // field meanwhile, CompareExchange returns the newer value and the loop combines
                // again from it, so no concurrent subscription is lost.
                PrintEventHandler priorHandler = this._EndPrint;
                PrintEventHandler newHandler = (PrintEventHandler)Delegate.Combine(priorHandler, value);
                PrintEventHandler actualValue = (PrintEventHandler)System.Threading.Interlocked.CompareExchange(ref this._EndPrint, newHandler, priorHandler);
                while (actualValue != priorHandler)
                {
                    priorHandler = actualValue;
                    newHandler = (PrintEventHandler)Delegate.Combine(priorHandler, value);
                    actualValue = (PrintEventHandler)System.Threading.Interlocked.CompareExchange(ref this._EndPrint, newHandler, priorHandler);
                }
            }
            remove
            {
                // Removal uses the same retry, with Delegate.Remove applied to the latest value.
                // Removing a handler that was never added leaves the list as it was.
                PrintEventHandler priorHandler = this._EndPrint;
                PrintEventHandler newHandler = (PrintEventHandler)Delegate.Remove(priorHandler, value);
                PrintEventHandler actualValue = (PrintEventHandler)System.Threading.Interlocked.CompareExchange(ref this._EndPrint, newHandler, priorHandler);
                while (actualValue != priorHandler)
                {
                    priorHandler = actualValue;
                    newHandler = (PrintEventHandler)Delegate.Remove(priorHandler, value);
                    actualValue = (PrintEventHandler)System.Threading.Interlocked.CompareExchange(ref this._EndPrint, newHandler, priorHandler);
                }
            }
        }

        /// <summary>
        /// Raised before printing starts: by PrintImage on the script path and by
        /// pdLabel_BeginPrint when a PrintDocument begins a real print. LoadPrintSetting does not
        /// attach pdLabel_BeginPrint while a preview is built, so rendering a preview does not
        /// raise it. The accessors repeat the compare-and-swap loop of OnEndPrint.
        /// </summary>
        public event PrintEventHandler OnBeginPrint
        {
            add
            {
                PrintEventHandler priorHandler = this._BeginPrint;
                PrintEventHandler newHandler = (PrintEventHandler)Delegate.Combine(priorHandler, value);
                PrintEventHandler actualValue = (PrintEventHandler)System.Threading.Interlocked.CompareExchange(ref this._BeginPrint, newHandler, priorHandler);
                while (actualValue != priorHandler)
                {
                    priorHandler = actualValue;
                    newHandler = (PrintEventHandler)Delegate.Combine(priorHandler, value);
                    actualValue = (PrintEventHandler)System.Threading.Interlocked.CompareExchange(ref this._BeginPrint, newHandler, priorHandler);
                }
            }
            remove
            {
                PrintEventHandler priorHandler = this._BeginPrint;
                PrintEventHandler newHandler = (PrintEventHandler)Delegate.Remove(priorHandler, value);
                PrintEventHandler actualValue = (PrintEventHandler)System.Threading.Interlocked.CompareExchange(ref this._BeginPrint, newHandler, priorHandler);
                while (actualValue != priorHandler)
                {
                    priorHandler = actualValue;
                    newHandler = (PrintEventHandler)Delegate.Remove(priorHandler, value);
                    actualValue = (PrintEventHandler)System.Threading.Interlocked.CompareExchange(ref this._BeginPrint, newHandler, priorHandler);
                }
            }
        }

        /// <summary>
        /// Backing delegate for OnPrintViewPrint, invoked by pmButton_Click.
        /// </summary>
        private EventHandler _PrintViewPrint;

        /// <summary>
        /// Raised by the print button that PrintView adds to the preview, and only while
        /// IsCustomDataSource is true. In that mode PrintView disables the button when no handler
        /// is attached at the moment the preview opens, so subscribe before calling PrintView.
        /// </summary>
        public event EventHandler OnPrintViewPrint
        {
            add
            {
                EventHandler priorHandler = this._PrintViewPrint;
                EventHandler newHandler = (EventHandler)Delegate.Combine(priorHandler, value);
                EventHandler actualValue = (EventHandler)System.Threading.Interlocked.CompareExchange(ref this._PrintViewPrint, newHandler, priorHandler);
                while (actualValue != priorHandler)
                {
                    priorHandler = actualValue;
                    newHandler = (EventHandler)Delegate.Combine(priorHandler, value);
                    actualValue = (EventHandler)System.Threading.Interlocked.CompareExchange(ref this._PrintViewPrint, newHandler, priorHandler);
                }
            }
            remove
            {
                EventHandler priorHandler = this._PrintViewPrint;
                EventHandler newHandler = (EventHandler)Delegate.Remove(priorHandler, value);
                EventHandler actualValue = (EventHandler)System.Threading.Interlocked.CompareExchange(ref this._PrintViewPrint, newHandler, priorHandler);
                while (actualValue != priorHandler)
                {
                    priorHandler = actualValue;
                    newHandler = (EventHandler)Delegate.Remove(priorHandler, value);
                    actualValue = (EventHandler)System.Threading.Interlocked.CompareExchange(ref this._PrintViewPrint, newHandler, priorHandler);
                }
            }
        }

        /// <summary>
        /// 是否使用驱动打印标签
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDriverPrintLabel;

        /// <summary>
        /// When true, PrintPage first checks that LabelConfigInstance.PrinterName is installed,
        /// online and of an accepted kind, and LoadPrintSetting skips the print dialog and prints
        /// the rows in DataSource. SetObjectValue(string) sets it to true and leaves it so.
        /// </summary>
        private bool _IsCustomDataSource = false;
        /// <summary>
        /// 表示此标签是否使用自定义的数据集
        /// </summary>
        public bool IsCustomDataSource
        {
            set
            {
                _IsCustomDataSource = value;
            }
            get
            {
                return _IsCustomDataSource;
            }
        }
        /// <summary>
        /// Rows the labels are printed from. With a custom data source the caller supplies them;
        /// otherwise LoadPrintSetting loads them from the label's data source configuration, and
        /// when the user picks single rows the table is replaced by a filtered clone that stays in
        /// place after the job.
        /// </summary>
        private System.Data.DataTable _DataSource;
        /// <summary>
        /// 标签打印的数据集
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Data.DataTable DataSource
        {
            set
            {
                _DataSource = value;
            }
            get
            {
                return _DataSource;
            }
        }
        /// <summary>
        /// Grid step used by both GetAutoAlignPoint overloads; a pointer coordinate is moved to the
        /// nearest multiple of it. It holds 0 until assigned.
        /// </summary>
        private float _ScalePercent;
        /// <summary>
        /// 鼠标移动将对其坐标进行自动取整，防止物件出现模糊情况
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public float ScalePercent
        {
            set
            {
                _ScalePercent = value;
            }
            get
            {
                return _ScalePercent;
            }
        }

        /// <summary>
        /// Active toolbox tool that receives mouse input. It starts as a selector, is replaced by
        /// OnSelectedDrawToolChanged and goes back to a new selector through ResetActiveTool after
        /// a drawing tool has placed an item.
        /// </summary>
        private DrawToolBoxItemBase _ToolBoxItem = new ToolSelector();

        /// <summary>
        /// 控制是否可以选择物件进行设定
        /// </summary>
        [DefaultValue(true)]
        public bool CanSelectItem { get; set; } = true;

        /// <summary>
        /// 此画布上的所有物件｡
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public DrawItemList Items
        {
            set
            {
                // Items lives on LabelConfigInstance, not on the control, so assigning a new
                // config swaps the item list too. Undo and Redo assign history clones through this
                // setter, which makes the clone the list that later edits, saves and prints use.
                LabelConfigInstance.DrawItems = value;
            }
            get
            {
                return LabelConfigInstance.DrawItems;
            }
        }
        /// <summary>
        /// Display scale: pointer positions are divided by it and painting multiplies by it. At
        /// 1.5, a click at control pixel 150 lands at label unit 100.
        /// </summary>
        private float _Zoom = 1f;
        /// <summary>
        /// 显示缩放比例
        /// </summary>
        [DefaultValue(1f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]  
        public float Zoom
        {
            set
            {
                _Zoom = value;
                // Pushed to the list at once so item geometry matches the new scale before the
                // next paint, which sets it again anyway.
                Items.Zoom = _Zoom;
            }
            get
            {
                return _Zoom;
            }
        }

        /// <summary>
        /// Backing field of LabelConfigInstance. The config carries the label and page sizes, grid
        /// layout, printer settings, serial numbers and the item list, so most methods here read
        /// it.
        /// </summary>
        private LabelConfig _LabelConfig;

        /// <summary>
        /// 标签配置类
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public LabelConfig LabelConfigInstance
        {
            set
            {
                _LabelConfig = value;
            }
            get
            {
                return _LabelConfig;
            }
        }
        /// <summary>
        /// 是否绘制选择区域
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(false)]  
        public bool IsDrawSelectRectangle
        {
            set
            {
                _isDrawSelectRectangle = value;
            }
            get
            {
                return _isDrawSelectRectangle;
            }
        }
        /// <summary>
        /// 选择区域矩形
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public Rectangle SelectionRectangle
        {
            set
            {
                _selectionRectangle = value;
            }
            get
            {
                return _selectionRectangle;
            }
        }

        /// <summary>
        /// 鼠标移动时自动取物件整数
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SnapScale { get; set; } = true;

        /// <summary>
        /// When false, DocumentPrintPage returns without drawing and without setting HasMorePages,
        /// so the job ends after one empty page.
        /// </summary>
        private bool _IsPrintLableable = true;

        /// <summary>
        /// 是否显示打印进度
        /// </summary>
        public bool ShowPrintInfo = true;

        /// <summary>
        /// 物件变更历史记录
        /// </summary>
        public Dictionary<int, DrawItemList> ItemHistoryList = new Dictionary<int, DrawItemList>();

        /// <summary>
        /// 当前历史记录索引
        /// </summary>
        public int HistoryIndex = -1;

        /// <summary>
        /// Cap on stored snapshots. Once ItemHistoryList holds this many, RecordHistory drops the
        /// oldest by moving every entry down one key, so each further edit costs this many
        /// dictionary writes.
        /// </summary>
        private const int MaxHistory = 5000;

        /// <summary>
        /// Path given to Open; Save() writes back to it and does nothing while it is empty.
        /// </summary>
        private string _FilePath = string.Empty;
        /// <summary>
        /// Number of pastes since the last Copy or Cut. Paste(null) shifts each pasted item by ten
        /// units per earlier paste, so repeated pastes step diagonally instead of stacking on one
        /// spot.
        /// </summary>
        private int _PasteCount;
        /// <summary>
        /// Print list: clones of the printable items built by DrawScalarCommodity. Printing and
        /// previews draw from it, so edits made after a job is prepared do not change what it
        /// prints.
        /// </summary>
        private DrawItemList _ItemsPrint = new DrawItemList();
        /// <summary>
        /// Page count of the current job, computed in LoadPrintSetting and compared with
        /// _StartPagePrintInterval in DocumentPrintPage to decide whether another page follows.
        /// </summary>
        private int _DrawLinePageCount;
        /// <summary>
        /// Page counter of the current job: LoadPrintSetting sets it to 1 and DocumentPrintPage
        /// increments it after each page.
        /// </summary>
        private int _StartPagePrintInterval;
        /// <summary>
        /// Next data row to bind. DocumentPrintPage assigns it to _ItemsPrint.RowIndex before
        /// drawing each label and stops once it reaches _UsePrintCount.
        /// </summary>
        private int _PrintedIntervalRowCount;
        /// <summary>
        /// Label count for the job. After LoadPrintSetting it is the number of rows to print plus
        /// _StartPrintIntervalRow, so it serves as an end bound for _PrintedIntervalRowCount; 0
        /// means one label drawn at the start corner.
        /// </summary>
        private int _UsePrintCount;
        /// <summary>
        /// First row of a range print, zero-based; 0 when the whole set is printed.
        /// </summary>
        private int _StartPrintIntervalRow;
        /// <summary>
        /// Last row of a range print, or -1 when no range is set; LoadPrintSetting picks its
        /// page-count formula by this sign.
        /// </summary>
        private int _EndPrintIntervalRow = -1;
        /// <summary>
        /// Row numbers picked in the print dialog; LoadPrintSetting reads them as one-based when it
        /// builds the filtered table.
        /// </summary>
        private SortedSet<int> _RowIndexList = new SortedSet<int>();
        /// <summary>
        /// True while a preview is built. It skips the offline check in PrintPage, keeps
        /// pdLabel_BeginPrint from being attached and caps the page count in DocumentPrintPage.
        /// </summary>
        private bool _IsPrintPreview;

        /// <summary>
        ///设计器控件构造函数
        /// </summary>
        public Designer()
        {
            // Double buffering paints into a back buffer, which avoids flicker when the canvas is
            // refreshed on each mouse move.
            DoubleBuffered = true;
            InitializeComponent();
            TabStop = true;
            // Assigned after InitializeComponent, so the GUID replaces the name set there;
            // _eventKey copies it below.
            Name = Guid.NewGuid().ToString();
            BackColor = Color.Transparent;
            // The config must exist before ResetHistory, because Items reads
            // LabelConfigInstance.DrawItems to take the first snapshot.
            LabelConfigInstance = new LabelConfig();
            LabelConfigInstance.LabelStyle = ShapeStyle.Rectangle;
            _eventKey = this.Name;
            ResetHistory();

            // Load and Disposed carry the broker and keyboard wiring; see Designer_Load and
            // Designer_Disposed.
            this.Load += new EventHandler(Designer_Load);
            this.Disposed += new EventHandler(Designer_Disposed);

            LanguageName = AppSettings.SettingsManager.SettingsInstance.Language;

            // In runtime mode the edition is set to trial and _IsExpire to true, which turns on
            // the test watermark. LicenseManager.IsExpire becomes true when the current time falls
            // outside the range checked here, and PrintImage then takes the PrintDocument path
            // instead of the script path.
            if (GraphicsHelper.RuntimeMode)
            {
                _IsExpire = true;
                LicenseManager.Edition = ProductEdition.Trial;
                LicenseManager.IsExpire = false;
                if (DateTime.Now > LicenseManager.ExpireDate || DateTime.Now < new DateTime(2020, 9, 28))
                {
                    LicenseManager.Edition = ProductEdition.Trial;
                    LicenseManager.IsExpire = true;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Each raise of Load starts another usage upload thread, including the raise that
            // DesignerLoaded causes.
            base.OnLoad(e);
            UploadUsageHistory();
        }

        /// <summary>
        /// 主要用于加载启动样本
        /// </summary>
        public void DesignerLoaded()
        {
            // Runs the load steps by hand for a designer used outside the normal Load sequence;
            // the usage upload starts once per call.
            OnLoad(null);
            Designer_Load(null, null);
        }

        /// <summary>
        /// 记录运行历史
        /// </summary>
        private void UploadUsageHistory()
        {
            // A background thread keeps the upload off the UI thread, and IsBackground lets the
            // process exit without waiting for it.
            Thread thr = new Thread(UploadUsageDataThread);
            thr.IsBackground = true;
            thr.Start();
        }

        /// <summary>
        /// Builds a run record from the host name, a machine hash, the assembly name and version,
        /// the edition and the company, and hands it to StartupChecker.LogRunHis. Any exception is
        /// written to the console and dropped, so a failure here never reaches the designer.
        /// </summary>
        private static void UploadUsageDataThread()
        {
            try {
                SettingsManager.SettingsInstance.EnsureKeyExists("UserLocation", true);
                RunHisModel runHis = new RunHisModel();
                runHis.HostName = Dns.GetHostName();
                runHis.DeviceID = LicenseHelper.GetMachineHash();
                runHis.Version = string.Format("{0}.{1}", typeof(Designer).Assembly.GetName().Name, typeof(Designer).Assembly.GetName().Version);
                runHis.Edition = LicenseManager.EditionString;
                runHis.Commpany = LicenseManager.Commpany;
                StartupChecker.LogRunHis(runHis);
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }          
        }

        /// <summary>
        /// Undoes what Designer_Load attached and empties the history and item list, so a disposed
        /// designer keeps no broker subscription and no snapshots.
        /// </summary>
        private void Designer_Disposed(object sender, EventArgs e)
        {
            EventTopic.EventTopicInstance.Remove(_eventKey);
            ItemHistoryList.Clear();
            this.LabelConfigInstance.DrawItems.Clear();
            this.KeyUp -= new KeyEventHandler(Designer_KeyUp);
            this.KeyDown -= new KeyEventHandler(Designer_KeyDown);
        }

        private void Designer_Load(object sender, EventArgs e)
        {
            // Key handlers and topic subscription are attached on load, not in the constructor.
            // DesignerLoaded raises Load again and invokes this path explicitly, so what an
            // earlier pass attached is taken off first, as Designer_Disposed does.
            EventTopic.EventTopicInstance.Remove(_eventKey);
            this.KeyUp -= new KeyEventHandler(Designer_KeyUp);
            this.KeyDown -= new KeyEventHandler(Designer_KeyDown);
            this.KeyUp += new KeyEventHandler(Designer_KeyUp);
            this.KeyDown += new KeyEventHandler(Designer_KeyDown);
            EventTopic.EventTopicInstance.EventSubscription<Designer>(_eventKey, this);
        }

        #region private events

        /// <summary>
        /// Called through the broker when another part of the program picks a tool. A null tool is
        /// ignored and the current one kept; otherwise the cursor follows the new tool.
        /// </summary>
        [EventSubscription("DrawToolBoxItemSelectedChanged", ThreadOption.Publisher)]
        public void OnSelectedDrawToolChanged(object sender, EventArgs<DrawToolBoxItemBase> e)
        {
            if (e.Data != null)
            {
                _ToolBoxItem = e.Data;
                this.Cursor = _ToolBoxItem.ToolCursor;
            }

        }
        /// <summary>
        /// Restores a fresh selector. OnMouseUp fires this topic after a drawing tool was used, so
        /// each drawing tool places one item and then hands control back.
        /// </summary>
        [EventSubscription("ResetSelectedDrawToolBoxItem", ThreadOption.Publisher)]
        public void ResetActiveTool(object sender,EventArgs<DrawToolBoxItemBase> e)
        {
            _ToolBoxItem = new ToolSelector();
            this.Cursor = _ToolBoxItem.ToolCursor;
        }

        /// <summary>
        /// Acts on key release. Backspace deletes the selection like Delete; releasing Shift clears
        /// the flag that key down set on the item list and repaints.
        /// </summary>
        private void Designer_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                case Keys.Back:
                    Delete();
                    break;
                case Keys.Shift:
                case Keys.ShiftKey:
                    Items.IsPressShiftKey = false;
                    this.Refresh();
                    break;
            }
        }

        private void Designer_KeyDown(object sender, KeyEventArgs e)
        {
            // The selection's bounds are read once before any item moves, so one bounds test
            // applies to the whole selection per key press, and locked items stay where they are.
            // Left moves two units and the other arrows one; no move happens once the bound is at
            // or below 0, or at or past the control's Width or Height.
            PointF max = Items.GetSelectObjectMaxPoint, min = Items.GetSelectObjectMinPoint;
            int ii = 0;
            switch (e.KeyCode)
            {
                case Keys.Left:
                    ii = Items.SelectionCount;
                    for (int i = 0; i < ii; i++)
                    {
                        if (!Items.GetSelectItem(i).Locked && min.X > 0)
                            Items.GetSelectItem(i).Move(-2, 0);
                    }
                    this.Refresh();
                    UpdateStatusMessage();
                    break;
                case Keys.Up:
                    ii = Items.SelectionCount;
                    for (int i = 0; i < ii; i++)
                    {
                        if (!Items.GetSelectItem(i).Locked && min.Y > 0)
                            Items.GetSelectItem(i).Move(0, -1);
                    }
                    this.Refresh();
                    UpdateStatusMessage();
                    break;
                case Keys.Down:
                    ii = Items.SelectionCount;
                    for (int i = 0; i < ii; i++)
                    {
                        if (!Items.GetSelectItem(i).Locked && max.Y < this.Height)
                            Items.GetSelectItem(i).Move(0, 1);
                    }
                    this.Refresh();
                    UpdateStatusMessage();
                    break;
                case Keys.Right:
                    ii = Items.SelectionCount;
                    for (int i = 0; i < ii; i++)
                    {
                        if (!Items.GetSelectItem(i).Locked && max.X < this.Width)
                            Items.GetSelectItem(i).Move(1, 0);
                    }
                    this.Refresh();
                    UpdateStatusMessage();
                    break;
                case Keys.Shift:
                case Keys.ShiftKey:
                    Items.IsPressShiftKey = true;
                    this.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Runs before normal key handling, so the editing shortcuts work while the canvas has
        /// focus. Ctrl+P prints only when the label has items. Any other key is passed to
        /// Designer_KeyDown as well, and the base method is still called for every key and its
        /// result returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys key)
        {
            switch (key)
            {
                case Keys.Control | Keys.C:
                    Copy();
                    break;
                case Keys.Control | Keys.X:
                    Cut();
                    break;
                case Keys.Control | Keys.V:
                    Paste();
                    break;
                case Keys.Control | Keys.A:
                    SelectedAll();
                    break;
                case Keys.Control | Keys.Z:
                    Undo();
                    break;
                case Keys.Control | Keys.P:
                    if (Items.Count > 0)
                        PrintPage();
                    break;
                default:
                    KeyEventArgs args = new KeyEventArgs(key);
                    Designer_KeyDown(null, args);
                    break;
            }
            return base.ProcessCmdKey(ref msg, key);
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // The background and label outline are drawn with the same zoom as the items, so they
            // stay aligned. The state is restored at the end because OnPaint may get the same
            // Graphics (Mono does not reset it between the two), and it scales again.
            GraphicsState state = e.Graphics.Save();
            e.Graphics.ScaleTransform(Zoom, Zoom);
            this.Items.Zoom = Zoom;
            this.Items.LabelConfigInstance = LabelConfigInstance;
            DrawLable(e.Graphics);

            if (LicenseManager.Edition == ProductEdition.Trial || _IsExpire)
            {
                e.Graphics.DrawString("Test Mode", this.Font, Brushes.Green, new PointF(10, 10));
            }
            e.Graphics.Restore(state);
        }

        /// <summary>
        /// Items are drawn after OnPaintBackground has drawn the label shape, so they appear on top
        /// of it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            RenderPanel(e.Graphics, Zoom);
        }

        /// <summary>
        /// 绘制到　Panel
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="zoom"></param>
        void RenderPanel(Graphics graphics, float zoom)
        {
            // The scale is not undone here; GetLabelImage and GetPreviewImage rely on it staying
            // in place for the text and border they draw afterwards.
            graphics.ScaleTransform(zoom, zoom);
            this.Items.Zoom = zoom;
            this.Items.LabelConfigInstance = LabelConfigInstance;
            // Screen mode; printing sets IsDrawByPrinter to true on the print list instead.
            this.Items.IsDrawByPrinter = false;
            this.Items.Draw(graphics,false);
            DrawSelectObject(graphics);
        }

        private void DrawSelectObject(Graphics graphics)
        {
            // Drawn inside the scaled space of RenderPanel, so SelectionRectangle is in label
            // units.
            if (!IsDrawSelectRectangle)
                return;
            // 255 * 50 / 255 is 50 in integer arithmetic, an alpha near a fifth of full opacity,
            // so items stay visible under the fill.
            using (var bb = new SolidBrush(Color.FromArgb(255 * 50 / 255, Color.SkyBlue)))
                graphics.FillRectangle(bb, SelectionRectangle);
            // Pen width 1/Zoom becomes one device pixel after the scale transform; at Zoom 2 it is
            // 0.5 label units.
            using (var p = new Pen(Color.SkyBlue, 1f / Zoom))
            {
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                p.DashPattern = new float[] { 3 / Zoom, 3 / Zoom };
                graphics.DrawRectangle(p, SelectionRectangle);
            }
        }

        private void DrawLable(Graphics graphics)
        {
            // Border width: above Zoom 1 it is 1/Zoom units, which the transform turns back into
            // one device pixel, for example 0.25 at Zoom 4; at Zoom 1 or below it stays 1 unit.
            float linewidth = 1f;
            if (Zoom > 1f)
                linewidth = 1f / Zoom;
            GraphicsPath lableBorderPath;
            // Ellipse and rounded labels are filled through a path and outlined after the fill, so
            // the fill does not cover the outline.
            if (LabelConfigInstance.LabelStyle == ShapeStyle.Ellipse)
            {
                //椭圆
                graphics.DrawEllipse(Pens.Black, 0f, 0f, LabelConfigInstance.LabelSize.PiexlVlaue.Width, LabelConfigInstance.LabelSize.PiexlVlaue.Height);
                lableBorderPath = new GraphicsPath();
                lableBorderPath.AddEllipse(0, 0, LabelConfigInstance.LabelSize.PiexlVlaue.Width, LabelConfigInstance.LabelSize.PiexlVlaue.Height);
                using (Brush b = new SolidBrush(SystemConfig.DesignerBackColor))
                {
                    graphics.FillPath(b, lableBorderPath);
                }
                graphics.DrawPath(new System.Drawing.Pen(Color.Black, linewidth), lableBorderPath);
            }
            else if (LabelConfigInstance.LabelStyle == ShapeStyle.RoundRect)
            {
                //圆角矩
                RectangleF rf = new RectangleF(0, 0, LabelConfigInstance.LabelSize.PiexlVlaue.Width - 1, LabelConfigInstance.LabelSize.PiexlVlaue.Height - 1);
                // The rectangle above is one unit smaller than the label, which keeps the rounded
                // border's right and bottom edges inside the label area.
                lableBorderPath = ResourceLoader.CreateRoundedRectPath(rf, LabelConfigInstance.RectangleRadius.PiexlVlaue);
                using (Brush b = new SolidBrush(SystemConfig.DesignerBackColor))
                {
                    graphics.FillPath(b, lableBorderPath);
                }
                graphics.DrawPath(new System.Drawing.Pen(Color.Black, linewidth), lableBorderPath);
            }
            else
            {
                //四方形 
                Color backcolor=SystemConfig.DesignerBackColor;
                // Only rectangular labels show inversion on the canvas; the other shapes keep the
                // designer background.
                if (LabelConfigInstance.LabelInvert)
                    backcolor = Color.Black;
                using (Brush b = new SolidBrush(backcolor))
                {
                    graphics.FillRectangle(b, new RectangleF(0, 0, LabelConfigInstance.LabelSize.PiexlVlaue.Width, LabelConfigInstance.LabelSize.PiexlVlaue.Height));
                }
                GraphicsHelper.DrawRectangleF(graphics, new Pen(Color.Black, linewidth), new RectangleF(0f, 0f, LabelConfigInstance.LabelSize.PiexlVlaue.Width, LabelConfigInstance.LabelSize.PiexlVlaue.Height));
            }
        }

        /// <summary>
        /// Rounds each coordinate to the nearest multiple of ScalePercent; a remainder of exactly
        /// half the step rounds down. With step 5, X 12 has remainder 2, not above 2.5, so it
        /// becomes 10; X 13 has remainder 3 and becomes 15.
        /// </summary>
        private PointF GetAutoAlignPoint(ToolBoxEventArgs e)
        {
            PointF autopoint = new System.Drawing.PointF();

            var m = e.X % ScalePercent;
            var n = e.Y % ScalePercent;
            var mid = ScalePercent / 2;

            if (m > mid)
                autopoint.X = e.X + (ScalePercent - m);
            else
                autopoint.X = e.X - m;

            if (n > mid)
                autopoint.Y = e.Y + (ScalePercent - n);
            else
                autopoint.Y = e.Y - n;


            return autopoint;
        }

        /// <summary>
        /// 检查有那几种命令菜单可执行
        /// </summary>
        private void CheckContextMenu()
        {
            // Enables the right-click entries from the selection state before the menu opens.
            // Paste depends only on the shared clipboard list, so it can be on with nothing
            // selected. The printable entry needs selected background items and the background
            // entry needs selected print items; both entries are set hidden in
            // InitializeComponent.
            if (Items.NowSelectedItem != null)
            {
                pmiDoubleClick.Enabled = true;
            }
            else
            {
                pmiDoubleClick.Enabled = false;
            }
            if (Items.SelectionCount < 1)
            {
                pmiCopy.Enabled = false;
                pmiCut.Enabled = false;
                pmiDelete.Enabled = false;
                if (SystemConfig.CopyOrCutItemList.Count > 0)
                    pmiPaste.Enabled = true;
                else
                    pmiPaste.Enabled = false;
                pmiDoubleClick.Enabled = false;
                pmiSetBackground.Enabled = false;
                pmiSetPrintable.Enabled = false;
            }
            else
            {
                pmiCopy.Enabled = true;
                pmiCut.Enabled = true;
                pmiDelete.Enabled = true;
                if (SystemConfig.CopyOrCutItemList.Count > 0)
                    pmiPaste.Enabled = true;
                else
                    pmiPaste.Enabled = false;
                pmiDoubleClick.Enabled = true;
                if (Items.HasBackgroundItems)
                    pmiSetPrintable.Enabled = true;
                else
                    pmiSetPrintable.Enabled = false;
                if (Items.HasPrintObjectItems)
                    pmiSetBackground.Enabled = true;
                else
                    pmiSetBackground.Enabled = false;
            }
        }

        /// <summary>
        /// Same rounding as the overload above, and returns true when at least one axis was rounded
        /// up. With step 5, (13, 12) gives (15, 10) and true; (12, 11) gives (10, 10) and false,
        /// and OnMouseMove then passes nothing to the tool for that move.
        /// </summary>
        private bool GetAutoAlignPoint(System.Drawing.Point p, out PointF autopoint)
        {
            float mid = ScalePercent / 2;
            var m = p.X % ScalePercent;
            var n = p.Y % ScalePercent;
            var szmx = m > mid;
            var szmy = n > mid;
            autopoint = new System.Drawing.PointF();
            if (szmx)
                autopoint.X = p.X + (ScalePercent - m);
            else
                autopoint.X = p.X - m;

            if (szmy)
                autopoint.Y = p.Y + (ScalePercent - n);
            else
                autopoint.Y = p.Y - n;
            return (szmx || szmy);
        }


        /// <summary>
        /// Ignored while selection is disabled or the right button is held. The position is
        /// converted to label units first; with SnapScale on, the tool only sees a move when
        /// GetAutoAlignPoint reports an axis rounded up.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (CanSelectItem && e.Button != System.Windows.Forms.MouseButtons.Right && _ToolBoxItem != null)
            {
                e = OnZoomEvent(e);
                PointF currentPos = new PointF();
                if (SnapScale)
                {
                    if (GetAutoAlignPoint(e.Location, out currentPos))
                    {
                        ToolBoxEventArgs args = new ToolBoxEventArgs(e, currentPos);
                        _ToolBoxItem.OnMouseMove(this, args);
                        UpdateStatusMessage();
                    }
                }
                else
                {
                    currentPos = e.Location;
                    ToolBoxEventArgs args = new ToolBoxEventArgs(e, currentPos);
                    _ToolBoxItem.OnMouseMove(this, args);
                    UpdateStatusMessage();
                }
            }
        }

        /// <summary>
        /// Left clicks only, forwarded to the active tool.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (_ToolBoxItem != null && CanSelectItem)
                    _ToolBoxItem.OnMouseClick(this, new ToolBoxEventArgs(e));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!CanSelectItem)
                return;
            // Taking focus on press lets the key handlers and ProcessCmdKey act on the canvas
            // afterwards.
            this.Focus();
            // Kept in control pixels for placing the context menu on screen; e is converted to
            // label units below.
            Point p = e.Location;
            if (_ToolBoxItem != null)
            {
                e = OnZoomEvent(e);
                //判定是否需要自动对齐
                PointF autopoint = e.Location;
                if (SnapScale)
                { 
                    // Snapping applies to the press point too, so a new item starts on a grid
                    // line.
                    autopoint = GetAutoAlignPoint(new ToolBoxEventArgs(e));
                }

                // With any tool other than the selector, a left press creates a new item at the
                // snapped point. The list is marked changed, so the snapshot taken at release
                // holds the drawn size and undo can remove it.
                if (_ToolBoxItem != null && CanSelectItem && !_ToolBoxItem.IsToolSelector && e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    //添加物件
                    DrawItemBase item = _ToolBoxItem.GetNewObject(new ToolBoxEventArgs(e, autopoint));
                    Items.Add(item);
                    Items.ItemIsChanged = true;
                    FireItemChange(this, new EventArgs());
                }
                else
                    _ToolBoxItem.OnMouseDown(this, new ToolBoxEventArgs(e, autopoint));
                // The repaint also shows an item that was just added.
                this.Refresh();
            }

            //Designer的右键菜单
            if (e.Button == System.Windows.Forms.MouseButtons.Right && CanSelectItem && _ToolBoxItem != null && _ToolBoxItem.IsToolSelector)
            {
                // Processes pending window messages before the menu state is computed and the menu
                // shown.
                System.Windows.Forms.Application.DoEvents();
                CheckContextMenu();
                // At Zoom 2 a right click at (300, 121) stores (150, 60), because Convert.ToInt32
                // rounds 60.5 to the even 60.
                _pointDrawMenu = new Point(Convert.ToInt32(p.X / Zoom), Convert.ToInt32(p.Y / Zoom));                
                cmMenu.Show(PointToScreen(p));
            }
        }

        /// <summary>
        /// A change flagged through ItemIsChanged during press, moves and release gets one snapshot
        /// here. With a drawing tool active, the release fires ResetSelectedDrawToolBoxItem so
        /// ResetActiveTool restores the selector; with the selector the release goes to the tool.
        /// OnItemChanged is fired on every release.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (Items.ItemIsChanged)
            {
                SaveHistorySnapshot();
                Items.ItemIsChanged = false;
            }
            if (_ToolBoxItem != null && CanSelectItem)
            {
                if (!_ToolBoxItem.IsToolSelector)
                    EventTopic.EventTopicInstance.Fire("ResetSelectedDrawToolBoxItem");
                else
                    _ToolBoxItem.OnMouseUp(this, new ToolBoxEventArgs(e));
                UpdateStatusMessage();
                this.Refresh();
            }
            FireItemChange();
        }

        /// <summary>
        /// Only with the selector tool: a double click on a selection goes to the tool, and with
        /// nothing selected the base handler raises the normal event.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (_ToolBoxItem is ToolSelector)
            {
                if (Items.SelectionCount > 0)
                    _ToolBoxItem.OnDoubleClick(this, new VelveTo.Controls.ToolBoxEventArgs(e));
                else
                {
                    base.OnMouseDoubleClick(e);
                }
            }
        }

        /// <summary>
        /// Converts control pixels to label units by dividing by Zoom and rounding with
        /// Convert.ToInt32, which rounds halves to even. At Zoom 1.5, X 151 gives 100.67 and so
        /// 101. Delta is scaled the same way.
        /// </summary>
        private MouseEventArgs OnZoomEvent(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, Convert.ToInt32(e.X / this.Zoom), Convert.ToInt32(e.Y / this.Zoom), Convert.ToInt32(e.Delta / this.Zoom));
        }

        public System.Windows.Forms.ContextMenuStrip cmMenu;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem pmiCopy;
        private System.Windows.Forms.ToolStripMenuItem pmiCut;
        private System.Windows.Forms.ToolStripMenuItem pmiPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem pmiDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem pmiDoubleClick;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem pmiSelectAll;
        public System.Windows.Forms.ContextMenuStrip objectSelect;
        private System.Windows.Forms.ToolStripMenuItem pmiText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem pmiCode128;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem pmiImage;
        private System.Windows.Forms.ToolStripMenuItem pmiDataMatrix;
        private System.Windows.Forms.ToolStripMenuItem pmiQRCode;
        private System.Windows.Forms.ToolStripMenuItem pmiPDF417;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem pmiSetBackground;
        private System.Windows.Forms.ToolStripMenuItem pmiSetPrintable;

        /// <summary>
        /// Builds two menus. cmMenu opens on right click over the canvas; objectSelect opens after
        /// a drop and offers the kinds of item to create from the dropped value. The background and
        /// printable entries and two separators start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.pmiSetBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiSetPrintable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.pmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.pmiDoubleClick = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.pmiSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.objectSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmiText = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.pmiCode128 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiDataMatrix = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiQRCode = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiPDF417 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.pmiImage = new System.Windows.Forms.ToolStripMenuItem();
            this.cmMenu.SuspendLayout();
            this.objectSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmMenu
            // 
            this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmiCopy,
            this.pmiCut,
            this.pmiPaste,
            this.toolStripSeparator8,
            this.pmiSetBackground,
            this.pmiSetPrintable,
            this.toolStripSeparator5,
            this.pmiDelete,
            this.toolStripSeparator4,
            this.pmiDoubleClick,
            this.toolStripSeparator3,
            this.pmiSelectAll});
            this.cmMenu.Name = "cmMenu";
            this.cmMenu.Size = new System.Drawing.Size(174, 258);
            // 
            // pmiCopy
            // 
            this.pmiCopy.Image = global::VelveTo.Properties.Resources.copy1;
            this.pmiCopy.Name = "pmiCopy";
            this.pmiCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.pmiCopy.Size = new System.Drawing.Size(173, 26);
            this.pmiCopy.Text = "Copy";
            this.pmiCopy.Click += new System.EventHandler(this.pmiCopy_Click);
            // 
            // pmiCut
            // 
            this.pmiCut.Image = global::VelveTo.Properties.Resources.Cut;
            this.pmiCut.Name = "pmiCut";
            this.pmiCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.pmiCut.Size = new System.Drawing.Size(173, 26);
            this.pmiCut.Text = "Cut";
            this.pmiCut.Click += new System.EventHandler(this.pmiCut_Click);
            // 
            // pmiPaste
            // 
            this.pmiPaste.Image = global::VelveTo.Properties.Resources.paste;
            this.pmiPaste.Name = "pmiPaste";
            this.pmiPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pmiPaste.Size = new System.Drawing.Size(173, 26);
            this.pmiPaste.Text = "Paste";
            this.pmiPaste.Click += new System.EventHandler(this.pmiPaste_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(170, 6);
            // 
            // pmiSetBackground
            // 
            this.pmiSetBackground.Name = "pmiSetBackground";
            this.pmiSetBackground.Size = new System.Drawing.Size(173, 26);
            this.pmiSetBackground.Text = "Set background";
            this.pmiSetBackground.Visible = false;
            this.pmiSetBackground.Click += new System.EventHandler(this.pmiSetBackground_Click);
            // 
            // pmiSetPrintable
            // 
            this.pmiSetPrintable.Name = "pmiSetPrintable";
            this.pmiSetPrintable.Size = new System.Drawing.Size(173, 26);
            this.pmiSetPrintable.Text = "Printable item";
            this.pmiSetPrintable.Visible = false;
            this.pmiSetPrintable.Click += new System.EventHandler(this.pmiSetPrintable_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(170, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // pmiDelete
            // 
            this.pmiDelete.Image = global::VelveTo.Properties.Resources.delete;
            this.pmiDelete.Name = "pmiDelete";
            this.pmiDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.pmiDelete.Size = new System.Drawing.Size(173, 26);
            this.pmiDelete.Text = "Remove";
            this.pmiDelete.Click += new System.EventHandler(this.pmiDelete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(170, 6);
            // 
            // pmiDoubleClick
            // 
            this.pmiDoubleClick.Name = "pmiDoubleClick";
            this.pmiDoubleClick.Size = new System.Drawing.Size(173, 26);
            this.pmiDoubleClick.Text = "Property";
            this.pmiDoubleClick.Click += new System.EventHandler(this.pmiDoubleClick_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(170, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // pmiSelectAll
            // 
            this.pmiSelectAll.Image = global::VelveTo.Properties.Resources.ListView;
            this.pmiSelectAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pmiSelectAll.Name = "pmiSelectAll";
            this.pmiSelectAll.Size = new System.Drawing.Size(173, 26);
            this.pmiSelectAll.Text = "Selected all";
            this.pmiSelectAll.Click += new System.EventHandler(this.pmiSelectAll_Click);
            // 
            // objectSelect
            // 
            this.objectSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmiText,
            this.toolStripSeparator10,
            this.pmiCode128,
            this.pmiDataMatrix,
            this.pmiQRCode,
            this.pmiPDF417,
            this.toolStripSeparator9,
            this.pmiImage});
            this.objectSelect.Name = "objectSelect";
            this.objectSelect.Size = new System.Drawing.Size(169, 148);
            // 
            // pmiText
            // 
            this.pmiText.Image = global::VelveTo.Properties.Resources.Text;
            this.pmiText.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pmiText.Name = "pmiText";
            this.pmiText.Size = new System.Drawing.Size(168, 22);
            this.pmiText.Text = "Add Text";
            this.pmiText.Click += new System.EventHandler(this.pmiText_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(165, 6);
            // 
            // pmiCode128
            // 
            this.pmiCode128.Image = global::VelveTo.Properties.Resources.Barcode;
            this.pmiCode128.Name = "pmiCode128";
            this.pmiCode128.Size = new System.Drawing.Size(168, 22);
            this.pmiCode128.Text = "Add Barcode";
            this.pmiCode128.Click += new System.EventHandler(this.pmiCode128_Click);
            // 
            // pmiDataMatrix
            // 
            this.pmiDataMatrix.Image = global::VelveTo.Properties.Resources.DataMatrix;
            this.pmiDataMatrix.Name = "pmiDataMatrix";
            this.pmiDataMatrix.Size = new System.Drawing.Size(168, 22);
            this.pmiDataMatrix.Text = "Add DataMatrix";
            this.pmiDataMatrix.Click += new System.EventHandler(this.pmiDataMatrix_Click);
            // 
            // pmiQRCode
            // 
            this.pmiQRCode.Image = global::VelveTo.Properties.Resources.QRCode;
            this.pmiQRCode.Name = "pmiQRCode";
            this.pmiQRCode.Size = new System.Drawing.Size(168, 22);
            this.pmiQRCode.Text = "Add QR Code";
            this.pmiQRCode.Click += new System.EventHandler(this.pmiQRCode_Click);
            // 
            // pmiPDF417
            // 
            this.pmiPDF417.Image = global::VelveTo.Properties.Resources.PDF417;
            this.pmiPDF417.Name = "pmiPDF417";
            this.pmiPDF417.Size = new System.Drawing.Size(168, 22);
            this.pmiPDF417.Text = "Add PDF 417";
            this.pmiPDF417.Click += new System.EventHandler(this.pmiPDF417_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(165, 6);
            // 
            // pmiImage
            // 
            this.pmiImage.Name = "pmiImage";
            this.pmiImage.Size = new System.Drawing.Size(168, 22);
            this.pmiImage.Text = "Add Image";
            // 
            // Designer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "Designer";
            this.cmMenu.ResumeLayout(false);
            this.objectSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Copy from the menu also fires OnItemChanged, which the Ctrl+C path does not.
        /// </summary>
        private void pmiCopy_Click(object sender, EventArgs e)
        {
            Copy();
            FireItemChange();
        }

        private void pmiCut_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void pmiPaste_Click(object sender, EventArgs e)
        {
            // The menu item is passed as a non-null argument, so the paste goes to the right-click
            // position instead of being offset from the source.
            Paste(sender);
        }

        private void pmiDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        /// <summary>
        /// Opens the property editing of the focused item by calling its double-click handler with
        /// null arguments; with no focused item nothing happens.
        /// </summary>
        private void pmiDoubleClick_Click(object sender, EventArgs e)
        {
            if (Items.NowSelectedItem != null)
                this.Items.NowSelectedItem.OnMouseDoubleClick(this, null);
        }

        private void pmiSelectAll_Click(object sender, EventArgs e)
        {
            SelectedAll();
        }

        /// <summary>
        /// 传换成Bitmap
        /// </summary>
        /// <returns></returns>
        public Bitmap GetLabelImage(float? DPI)
        {
            // Render scale is DPI over 100; with no DPI given, LabelConfigInstance.PrinterDPI is
            // used, which LoadPrintSetting overwrites with the printer's resolution. At 300 DPI
            // the scale is 3, and a label 200 by 100 units becomes a 600 by 300 bitmap.
            float zoom = 1f;
            if (!DPI.HasValue)
                zoom = LabelConfigInstance.PrinterDPI / (float)100;
            else
                zoom = (float)DPI / (float)100;

            DrawScalarCommodity();
            Size size = Size.Round(new SizeF(LabelConfigInstance.LabelSize.PiexlVlaue.Width * zoom, LabelConfigInstance.LabelSize.PiexlVlaue.Height * zoom));
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                // RenderPanel leaves Items.Zoom at the export scale; the next paint sets it back
                // to Zoom.
                RenderPanel(graphics, zoom);
                if (LicenseManager.Edition == ProductEdition.Trial || _IsExpire)
                {
                    graphics.DrawString("Test Mode", this.Font, Brushes.Green, new PointF(10, 10));
                }
            }
            return bitmap;
        }
        /// <summary>
        /// 更具指定的Dpi获取图片
        /// </summary>
        /// <param name="DPI"></param>
        /// <returns></returns>
        public Image GetPreviewImage(int Dpi = 1)
        {
            // Clears the selection first so no selection marks appear in the image; the selection
            // is not restored afterwards.
            Items.UnSelectAll();
            Size size = Size.Round(new SizeF(LabelConfigInstance.LabelSize.PiexlVlaue.Width, LabelConfigInstance.LabelSize.PiexlVlaue.Height));
            // Dpi here is an integer multiple of the label's pixel size, not dots per inch: 2
            // doubles both sides.
            Bitmap bitmap = new Bitmap(size.Width * Dpi, size.Height * Dpi);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.Clear(Color.White);
            RenderPanel(graphics, Dpi);
            if (LicenseManager.Edition == ProductEdition.Trial || _IsExpire)
            {
                graphics.DrawString("Test Mode", this.Font, Brushes.Green, new PointF(10, 10));
            }
            // Drawn after RenderPanel's scale, so a border of the unscaled size minus one traces
            // the whole bitmap edge at any multiple.
            graphics.DrawRectangle(Pens.Black, 0, 0, size.Width - 1, size.Height - 1);
            System.Drawing.Image imgresult;
            using (MemoryStream stream = new MemoryStream())
            {
                // The bitmap is encoded as PNG and a new Image is read from the stream, after
                // which the drawing objects are disposed.
                bitmap.Save(stream, ImageFormat.Png);

                imgresult = System.Drawing.Image.FromStream(stream);
            }
            graphics.Dispose();
            bitmap.Dispose();
            return imgresult;
        }

        /// <summary>
        /// 更具指定的Dpi获取图片的Base64字符传
        /// </summary>
        /// <param name="Dpi"></param>
        /// <returns></returns>
        public string GetPreviewImageBase64(int Dpi = 1)
        {
            // Encodes the PNG preview with the shared XML value converter.
            return XmlValueConverter.ImageToBase64(GetPreviewImage(Dpi));
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            // Only tree nodes carry a value; other data gives null and the objectSelect entries
            // then add nothing.
            TreeNode node = e.Data.GetData(typeof(TreeNode).FullName, false) as TreeNode;
            // DragEventArgs carries screen coordinates, so the point is mapped to the control and
            // then divided by the private zoom field. At Zoom 2, control point (201, 80) becomes
            // (100.5, 40), and Point.Round gives (100, 40).
            _sizeOffset = PointToClient(new Point(e.X, e.Y));
            _sizeOffset = Point.Round(new PointF(_sizeOffset.X / _Zoom, _sizeOffset.Y / _Zoom));
            // The menu appears at the screen position of the drop; choosing an entry creates the
            // item at _sizeOffset.
            objectSelect.Show(e.X, e.Y);
            _dropValueText = node != null ? node.Tag as ValueTextEntity : null;
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            // Move is used when the source allows it; otherwise Copy is offered.
            if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Each objectSelect entry asks LabelItemFactory for a different kind of item built from
        /// the dropped value at the drop point, then records a snapshot, fires OnItemChanged and
        /// repaints; with no dropped value it does nothing.
        /// </summary>
        private void pmiText_Click(object sender, EventArgs e)
        {
            if (_dropValueText != null)
            {
                Items.Add((DrawItemBase)LabelItemFactory.Instance.CreateTextLabelWith(_sizeOffset, _dropValueText));
                SaveHistorySnapshot();
                FireItemChange();
                this.Refresh();
            }
        }

        /// <summary>
        /// Same steps as pmiText_Click with a different factory method.
        /// </summary>
        private void pmiCode128_Click(object sender, EventArgs e)
        {
            if (_dropValueText != null)
            {
                Items.Add((DrawItemBase)LabelItemFactory.Instance.CreateBarcodeLabelWith(_sizeOffset, _dropValueText));
                SaveHistorySnapshot();
                FireItemChange();
                this.Refresh();
            }
        }

        /// <summary>
        /// Same steps with a different factory method; the PDF417 and QR entries below follow the
        /// same pattern.
        /// </summary>
        private void pmiDataMatrix_Click(object sender, EventArgs e)
        {
            if (_dropValueText != null)
            {
                Items.Add((DrawItemBase)LabelItemFactory.Instance.CreateTertiaryBarcodeWith(_sizeOffset, _dropValueText));
                SaveHistorySnapshot();
                FireItemChange();
                this.Refresh();
            }
        }

        private void pmiQRCode_Click(object sender, EventArgs e)
        {
            if (_dropValueText != null)
            {
                Items.Add((DrawItemBase)LabelItemFactory.Instance.CreateQuaternaryBarcodeWith(_sizeOffset, _dropValueText));
                SaveHistorySnapshot();
                FireItemChange();
                this.Refresh();
            }
        }

        private void pmiPDF417_Click(object sender, EventArgs e)
        {
            if (_dropValueText != null)
            {
                Items.Add((DrawItemBase)LabelItemFactory.Instance.CreateSecondaryBarcodeWith(_sizeOffset, _dropValueText));
                SaveHistorySnapshot();
                FireItemChange();
                this.Refresh();
            }
        }        

        /// <summary>
        /// 主要加载多语言
        /// </summary>        
        [EventSubscription("OnLanguageChanged", ThreadOption.Publisher)]
        public void LoadLanguage(object sender, EventArgs e)
        {
            LoadMulitLanguageText();
        }

        private void pmiSetBackground_Click(object sender, EventArgs e)
        {
            // The list decides which selected items change; the repaint shows the result.
            Items.SetObjectToBackGround();
            this.Refresh();
        }

        private void pmiSetPrintable_Click(object sender, EventArgs e)
        {
            Items.SetObjectForPrint();
            this.Refresh();
        }

        /// <summary>
        /// 取得标签的数据集
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetTemplateDataSource()
        {
            // Loads fresh rows from the label's data source configuration on each call; the result
            // is not stored in DataSource.
            return DataSourceLoader.LoadDataTable(LabelConfigInstance.DataSourceConfigure);
        }

        /// <summary>
        /// 检查打印机是否离线
        /// </summary>
        /// <returns></returns>
        public bool CheckPrinterIsOffline(string printerName)
        {
            // Sets the shared PrintComponent printer name as a side effect, so later reads of
            // PrintComponent refer to this printer.
            PrintComponent.PrinterName = printerName;
            return PrintComponent.IsOffLine;
        }
        /// <summary>
        /// 改变数据集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("OnDataSourceIndexChanged", ThreadOption.Publisher)]
        public void ChangeRowIndex(object sender,EventArgs<Int32> e)
        {
            // The row index picks which data row the items show on the canvas; the repaint shows
            // it at once.
            Items.RowIndex = e.Data;
            this.Refresh();
        }

        /// <summary>
        /// 标签文本水平居中
        /// </summary>
        public void AlignLabelHCenter()
        {
            // Centers each selected item on the label width and clamps at 0. With a label 400
            // wide, an item 100 wide goes to X 150; an item 500 wide gives -50, stored as 0.
            foreach (var item in Items.SelectedItems)
            {
                if (item.Selected)
                {
                    float x = this.LabelConfigInstance.LabelSize.PiexlVlaue.Width / 2 - item.Width / 2;
                    item.X = (x > 0) ? (x) : 0;
                }
            }
            SaveHistorySnapshot();
            this.Refresh();
        }

        /// <summary>
        /// 标签文本垂直居中
        /// </summary>
        public void AlignLabelVCenter()
        {
            // Vertical counterpart on the label height, clamped at 0.
            foreach (var item in Items.SelectedItems)
            {
                if (item.Selected)
                {
                    float y = this.LabelConfigInstance.LabelSize.PiexlVlaue.Height / 2 - item.Height / 2;
                    item.Y = (y > 0) ? y : 0;
                }
            }
            SaveHistorySnapshot();
            this.Refresh();
        }

        /// <summary>
        /// 选定标签文本水平居中
        /// </summary>
        public void AlignHCenter()
        {
            // Centers the other selected items on the focused item's middle; the focused item
            // itself is skipped, and NowSelectedItem is read without a null check, so a focused
            // item is needed. A focus at X 50, width 100 gives center 100, and an item 40 wide
            // moves to X 80.
            DrawItemBase active = Items.NowSelectedItem;
            float x = active.X + active.Width / 2;
            foreach (DrawItemBase item in Items.SelectedItems)
            {
                if (item.Selected && !item.NowSelected)
                {
                    item.X = (x - item.Width / 2) > 0 ? x - item.Width / 2 : 0;
                }
            }
            SaveHistorySnapshot();
            this.Refresh();
        }

        /// <summary>
        /// 按条码重心水平居中
        /// </summary>
        [EventSubscription("OnBarcodeValueChanged", ThreadOption.Publisher)]
        public void AlignBarcodeXCenter(object sender, EventArgs e)
        {
            // Runs through the broker when a barcode value changes, so selected barcodes marked
            // XCenter keep a centered place on the label width. No snapshot is taken.
            foreach (DrawItemBase item in Items.SelectedItems)
            {
                if (item.TypeName == ObjectType.BarCode && ((DrawBarcodes)item).XCenter)
                {
                    float x = this.LabelConfigInstance.LabelSize.PiexlVlaue.Width / 2 - item.Width / 2;
                    item.X = (x > 0) ? (x) : 0;
                }
            }
            this.Refresh();
        }

        /// <summary>
        /// 选定的标签垂直居中
        /// </summary>
        public void AlignVCenter()
        {
            // Other selected items are centered on the focused item's vertical middle, clamped at
            // 0.
            DrawItemBase active = Items.NowSelectedItem;
            float y = active.Y + active.Height / 2;
            foreach (DrawItemBase item in Items.SelectedItems)
            {
                if (item.Selected && !item.NowSelected)
                {
                    item.Y = ((y - item.Height / 2) > 0) ? y - item.Height / 2 : 0;
                }
            }
            SaveHistorySnapshot();
            this.Refresh();
        }

        /// <summary>
        /// 左对齐
        /// </summary>
        public void AlignLeft()
        {
            // Other selected items take the focused item's left edge as their X.
            DrawItemBase active = Items.NowSelectedItem;
            float x = active.ItemRectangle.Left;
            foreach (DrawItemBase item in Items.SelectedItems)
            {
                if (item.Selected && !item.NowSelected)
                    item.X = x;
            }
            SaveHistorySnapshot();
            this.Refresh();
        }

        /// <summary>
        /// 右对齐
        /// </summary>
        public void AlignRight()
        {
            // Right edges are matched to the focused item's right edge, or X is set to 0 when that
            // would go negative. With the edge at 300, an item 120 wide moves to X 180.
            DrawItemBase active = Items.NowSelectedItem;
            float x = active.ItemRectangle.Right;
            foreach (DrawItemBase item in Items.SelectedItems)
            {
                if (item.Selected && !item.NowSelected)
                {
                    if ((x - item.Width) > 0)
                        item.X = x - item.Width;
                    else
                        item.X = 0;
                }
            }
            SaveHistorySnapshot();
            this.Refresh();
        }

        /// <summary>
        /// 顶对齐
        /// </summary>
        public void AlignTop()
        {
            // Other selected items take the focused item's top as their Y.
            DrawItemBase active = Items.NowSelectedItem;
            float y = active.ItemRectangle.Top;
            foreach (DrawItemBase item in Items.SelectedItems)
            {
                if (item.Selected && !item.NowSelected)
                {
                    item.Y = y;
                }
            }
            SaveHistorySnapshot();
            this.Refresh();
        }

        /// <summary>
        /// 底对齐
        /// </summary>
        public void AlignBottom()
        {
            // Bottoms are matched to the focused item's bottom, clamped at 0. With the bottom at
            // 90, an item 30 high moves to Y 60.
            DrawItemBase active = Items.NowSelectedItem;
            float y = active.ItemRectangle.Bottom;
            foreach (DrawItemBase item in Items.SelectedItems)
            {
                if (item.Selected && !item.NowSelected)
                {
                    item.Y = (y - item.Height) > 0 ? y - item.Height : 0;
                }
            }
            SaveHistorySnapshot();
            this.Refresh();
        }

        /// <summary>
        /// 文字显示控制-加粗
        /// </summary>
        public void Bold()
        {
            // XOR with the Bold flag clears it when set and sets it when clear, on selected text
            // and barcode items; a new Font is built because a Font's style cannot be changed in
            // place.
            foreach (DrawItemBase item in Items)
            {
                if (item.Selected)
                {
                    if (item.TypeName == ObjectType.BarCode || item.TypeName == ObjectType.Text)
                    {
                        if (item != null && item.TextFont.ShowFont.Bold)
                        {
                            item.TextFont.ShowFont = new Font(item.TextFont.ShowFont.FontFamily, item.TextFont.ShowFont.Size,
                                                             item.TextFont.ShowFont.Style ^ System.Drawing.FontStyle.Bold);
                        }
                        else
                        {
                            item.TextFont.ShowFont = new Font(item.TextFont.ShowFont.FontFamily, item.TextFont.ShowFont.Size,
                                                        item.TextFont.ShowFont.Style ^ System.Drawing.FontStyle.Bold);
                        }
                    }
                }
            }
            SaveHistorySnapshot();
            Refresh();
        }
        /// <summary>
        /// 文字显示控制-斜体
        /// </summary>
        public void Italic()
        {
            // Toggles italic on selected text and barcode items: the set branch clears the flag
            // with XOR and the other adds it with OR.
            foreach (DrawItemBase item in Items)
            {
                if (item.Selected)
                {
                    if (item.TypeName == ObjectType.BarCode || item.TypeName == ObjectType.Text)
                    {
                        if (item.TextFont.ShowFont.Italic)
                        {
                            item.TextFont.ShowFont = new Font(item.TextFont.ShowFont.FontFamily, item.TextFont.ShowFont.Size, item.TextFont.ShowFont.Style ^ FontStyle.Italic);
                        }
                        else
                        {
                            item.TextFont.ShowFont = new Font(item.TextFont.ShowFont.FontFamily, item.TextFont.ShowFont.Size, item.TextFont.ShowFont.Style | FontStyle.Italic);
                        }
                    }
                }
            }
            SaveHistorySnapshot();
            this.Refresh();
        }
        /// <summary>
        /// 文字显示控制-下划线
        /// </summary>
        public void UnderLine()
        {
            // Toggles underline by XOR on selected text and barcode items.
            foreach (DrawItemBase item in Items)
            {
                if (item.Selected)
                {
                    if (item.TypeName == ObjectType.BarCode || item.TypeName == ObjectType.Text)
                    {
                        if (item != null && item.TextFont.ShowFont.Underline)
                        {
                            item.TextFont.ShowFont = new Font(item.TextFont.ShowFont.FontFamily,item.TextFont.ShowFont.Size,
                                                             item.TextFont.ShowFont.Style ^ System.Drawing.FontStyle.Underline);
                        }
                        else
                        {
                            item.TextFont.ShowFont = new Font(item.TextFont.ShowFont.FontFamily, item.TextFont.ShowFont.Size,
                                                        item.TextFont.ShowFont.Style ^ System.Drawing.FontStyle.Underline);
                        }
                    }
                }
            }
            SaveHistorySnapshot();
            this.Refresh();
        }
        /// <summary>
        /// 文字显示控制-反白
        /// </summary>
        public void TextAreaReversal()
        {
            // Flips IsReversal on selected text and barcode items; LabelReversal later overwrites
            // these values.
            foreach (DrawItemBase item in Items)
            {
                if (item.Selected)
                {
                    if (item.TypeName == ObjectType.BarCode || item.TypeName == ObjectType.Text)
                    {
                        item.IsReversal = !item.IsReversal;
                    }
                }
            }
            SaveHistorySnapshot();
            this.Refresh();
        }

        /// <summary>
        /// 控件应用功能-复制
        /// </summary>
        public void Copy()
        {
            // Resets the paste count, so the first Paste(null) after a copy lands on the source
            // position. The clone goes to SystemConfig, so another designer can paste it as well.
            _PasteCount = 0;
            SystemConfig.CopyOrCutItemList.Clear();
            SystemConfig.CopyOrCutItemList = Items.SelectedItems.Clone();
        }
        /// <summary>
        /// 控件应用功能-剪切
        /// </summary>
        public void Cut()
        {
            // Copies like Copy, then removes the selection and records one snapshot; with no
            // selection nothing happens.
            if (Items.SelectedItems.Count > 0)
            {
                _PasteCount = 0;
                SystemConfig.CopyOrCutItemList = Items.SelectedItems.Clone();
                Items.RemoveSelectItem();
                SaveHistorySnapshot();
                Refresh();
                FireItemChange();
            }
        }
        /// <summary>
        /// 控件应用功能-粘贴
        /// </summary>
        public void Paste()
        {
            Paste(null);
        }
        /// <summary>
        /// 控件应用功能-粘贴
        /// </summary>
        /// <param name="p"></param>
        public void Paste(object p)
        {
            // Adds clones of the clipboard items to Items. Text items get the next text id, such
            // as tb3 when TextSeq is 3, barcode items the next barcode id, and the counters
            // advance. With p set, the first item goes to the right-click point and the rest keep
            // their offsets from it; without p, each item keeps its own position plus ten units
            // per earlier paste.
            DrawItemList clipItemList = SystemConfig.CopyOrCutItemList;
            if (clipItemList.Count > 0)
            {
                // A line's place is its start point (a line sets no ItemRectangle).
                PointF first = clipItemList[0] is DrawLine ? ((DrawLine)clipItemList[0]).StartPoint : clipItemList[0].ItemRectangle.Location;
                for (int i = 0; i < clipItemList.Count; i++)
                {
                    // Start at 0, so a coordinate that comes out zero or negative ends up 0; in
                    // the menu case a value past the label size is set to that size.
                    float x = 0, y = 0;
                    float width = 0, height = 0;
                    DrawItemBase newItem = clipItemList[i].Clone() as DrawItemBase;
                    if (newItem.TypeName == ObjectType.Text)
                    {
                        newItem.ObjectId = "tb" + LabelConfigInstance.TextSeq.ToString();
                        newItem.ShowIndex = LabelConfigInstance.TextSeq;
                        LabelConfigInstance.TextSeq++;
                    }
                    else if (newItem is DrawBarcodeBase)
                    {
                        newItem.ObjectId = "bc" + LabelConfigInstance.BarcodeSeq.ToString();
                        newItem.ShowIndex = LabelConfigInstance.BarcodeSeq;
                        LabelConfigInstance.BarcodeSeq++;
                    }
                    if (p != null)
                    {
                        if (i == 0)
                        {
                            if (newItem.TypeName != ObjectType.Line)
                            {
                                // Size is taken from the source item; only the position changes.
                                RectangleF newrectf = new RectangleF(_pointDrawMenu, clipItemList[i].ItemRectangle.Size);
                                if (newrectf.X > 0) x = newrectf.X;
                                if (newrectf.Y > 0) y = newrectf.Y;
                                if (newrectf.X > LabelConfigInstance.LabelSize.PiexlVlaue.Width) x = (float)LabelConfigInstance.LabelSize.PiexlVlaue.Width;
                                if (newrectf.Y > LabelConfigInstance.LabelSize.PiexlVlaue.Height) y = (float)LabelConfigInstance.LabelSize.PiexlVlaue.Height;
                                newItem.ItemRectangle = new RectangleF(new PointF(x, y), clipItemList[i].ItemRectangle.Size);
                            }
                            else
                            {
                                // A line from the menu is rebuilt at the menu point; extents going
                                // left or up become 0 and a width over the label width is cut to
                                // it. A line from (10, 10) to (60, 5) gives width 50 and height 0,
                                // a horizontal line from the menu point.
                                DrawLine lineObj = newItem as DrawLine;
                                width = lineObj.EndPoint.X - lineObj.StartPoint.X;
                                height = lineObj.EndPoint.Y - lineObj.StartPoint.Y;
                                width = width > 0 ? width : 0;
                                height = height > 0 ? height : 0;
                                if (width > LabelConfigInstance.LabelSize.PiexlVlaue.Width)
                                    width = LabelConfigInstance.LabelSize.PiexlVlaue.Width;
                                if (height > LabelConfigInstance.LabelSize.PiexlVlaue.Height)
                                    height = LabelConfigInstance.LabelSize.PiexlVlaue.Height - 1;
                                SizeF size = new SizeF(width, height);
                                DrawLine newLineObj = new DrawLine(new PointF(_pointDrawMenu.X, _pointDrawMenu.Y),
                                                                     new PointF(_pointDrawMenu.X + size.Width,
                                                                                _pointDrawMenu.Y + size.Height));
                                // The rebuilt line copies only these properties from the clone.
                                newLineObj.CopyToPrinter = newItem.CopyToPrinter;
                                newLineObj.LineWidth = newItem.LineWidth;
                                newLineObj.LineColor = newItem.LineColor;
                                newLineObj.Locked = newItem.Locked;
                                newItem = newLineObj;
                            }
                        }
                        else
                        {
                            if (newItem.TypeName != ObjectType.Line)
                            {
                                // Keeps the item's offset from the first clipboard item. First at
                                // (20, 20), this one at (50, 30) and the menu point (100, 100)
                                // give (130, 110).
                                RectangleF newrectf = new RectangleF(newItem.ItemRectangle.X - first.X + _pointDrawMenu.X, newItem.ItemRectangle.Y - first.Y + _pointDrawMenu.Y, clipItemList[i].ItemRectangle.Width, clipItemList[i].ItemRectangle.Height);
                                if (newrectf.X > 0) x = newrectf.X;
                                if (newrectf.Y > 0) y = newrectf.Y;
                                if (newrectf.X > LabelConfigInstance.LabelSize.PiexlVlaue.Width) x = (float)LabelConfigInstance.LabelSize.PiexlVlaue.Width;
                                if (newrectf.Y > LabelConfigInstance.LabelSize.PiexlVlaue.Height) y = (float)LabelConfigInstance.LabelSize.PiexlVlaue.Height;
                                newItem.ItemRectangle = new RectangleF(new PointF(x, y), clipItemList[i].ItemRectangle.Size);
                            }
                            else
                            {
                                DrawLine lineObj = newItem as DrawLine;
                                SizeF size = new SizeF(lineObj.EndPoint.X - lineObj.StartPoint.X, lineObj.EndPoint.Y - lineObj.StartPoint.Y);
                                PointF valuePoint = new PointF(lineObj.StartPoint.X - first.X + _pointDrawMenu.X,
                                                                lineObj.StartPoint.Y - first.Y + _pointDrawMenu.Y);
                                DrawLine newLineObj = new DrawLine(valuePoint, new PointF(valuePoint.X + size.Width, valuePoint.Y + size.Height));
                                newLineObj.CopyToPrinter = newItem.CopyToPrinter;
                                newLineObj.LineWidth = newItem.LineWidth;
                                newLineObj.LineColor = newItem.LineColor;
                                newLineObj.Locked = newItem.Locked;
                                newItem = newLineObj;
                            }
                        }
                    }
                    else
                    {
                        if (newItem.TypeName != ObjectType.Line)
                        {
                            // A source at (40, 15) with _PasteCount 2 gives (60, 35).
                            RectangleF newrectf = new RectangleF(newItem.ItemRectangle.X + (10 * _PasteCount), newItem.ItemRectangle.Y + (10 * _PasteCount), newItem.ItemRectangle.Width, newItem.ItemRectangle.Height);
                            if (newrectf.X > 0) x = newrectf.X;
                            if (newrectf.Y > 0) y = newrectf.Y;
                            newItem.ItemRectangle = new RectangleF(new PointF(x, y), clipItemList[i].ItemRectangle.Size);
                        }
                        else
                        {
                            DrawLine newLineObj = newItem as DrawLine;
                            PointF startPoint = new PointF(newLineObj.StartPoint.X + (10 * _PasteCount), newLineObj.StartPoint.Y + (10 * _PasteCount));
                            PointF endPoint = new PointF(newLineObj.EndPoint.X + (10 * _PasteCount), newLineObj.EndPoint.Y + (10 * _PasteCount));
                            newLineObj.StartPoint = startPoint;
                            newLineObj.EndPoint = endPoint;
                            newItem = newLineObj;
                        }
                    }
                    Items.Add(newItem);
                }
                // One snapshot covers the whole paste, so one Undo removes all items it added.
                SaveHistorySnapshot();
                _PasteCount += 1;
                this.Refresh();
                FireItemChange();
            }
        }
        /// <summary>
        /// 控件应用功能-删除
        /// </summary>
        public void Delete()
        {
            // With no selection nothing happens, so Delete or Backspace on an empty selection adds
            // no history.
            if (Items.SelectedItems.Count > 0)
            {
                Items.RemoveSelectItem();
                SaveHistorySnapshot();
                Refresh();
                FireItemChange();
            }
        }
        /// <summary>
        /// 控件应用功能-移到最后面
        /// </summary>
        public void SetToBack()
        {
            if (Items.SelectedItems.Count > 0)
            {
                // Reorders the selected items within the list, which sets the drawing order; the
                // snapshot keeps the new order.
                Items.SendBlow();
                SaveHistorySnapshot();
                this.Refresh();
                FireItemChange();
            }
        }

        /// <summary>
        /// 控件应用功能-移到最前面
        /// </summary>
        public void SetToFront()
        {
            if (Items.SelectedItems.Count > 0)
            {
                Items.SendFront();
                SaveHistorySnapshot();
                this.Refresh();
                FireItemChange();
            }
        }

        /// <summary>
        /// 控件应用功能-指定到此画板上的所有物件。
        /// </summary>
        public void SelectedAll()
        {
            // Selection goes through the list's SelectAll; no snapshot is taken, since no item
            // changes.
            this.Items.SelectAll();
            this.Refresh();
            FireItemChange();
        }
        /// <summary>
        /// 物件改变修改
        /// </summary>
        internal void SaveHistorySnapshot()
        {
            // Called after completed edits to snapshot the current Items.
            RecordHistory(Items);
        }
        /// <summary>
        /// 物件改变修改
        /// </summary>
        /// <param name="items"></param>
        internal void RecordHistory(DrawItemList items)
        {
            // Stores a clone under the next index. An existing index means earlier undos, so the
            // entry is overwritten and all later ones removed, dropping the redo branch: with
            // snapshots 0 to 4 and HistoryIndex 2, a new edit writes key 3 and removes key 4.
            // Exceptions are swallowed, so a failing clone does not interrupt the edit.
            try
            {
                // The first recorded edit sets ChangeFlage, whose setter raises OnItemChanged on
                // the change from false to true.
                if (!ChangeFlage)
                    ChangeFlage = true;
                if (ItemHistoryList.Count < MaxHistory)
                {
                    HistoryIndex += 1;

                    if (ItemHistoryList.ContainsKey(HistoryIndex))
                    {
                        ItemHistoryList[HistoryIndex] = items.Clone();
                        int ii = ItemHistoryList.Count;
                        for (int i = HistoryIndex + 1; i < ii; i++)
                        {
                            ItemHistoryList.Remove(i);
                        }
                    }
                    else
                        ItemHistoryList.Add(HistoryIndex, items.Clone());
                }
                else
                {
                    // History full: each entry moves down one key, dropping key 0, and the new
                    // clone goes in the last key.
                    for (int i = 0; i + 1 < MaxHistory; i++)
                    {
                        Trace.WriteLine(i);
                        ItemHistoryList[i] = ItemHistoryList[i + 1];
                    }
                    ItemHistoryList[MaxHistory - 1] = items.Clone();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 清除历史记录
        /// </summary>
        internal void ResetHistory()
        {
            // The history starts afresh with the items as they are as its first snapshot, so undo
            // of the next edit returns to them; the label is not marked changed.
            ItemHistoryList = new Dictionary<int, DrawItemList>();
            HistoryIndex = 0;
            ItemHistoryList.Add(HistoryIndex, Items.Clone());
        }
        /// <summary>
        /// 物件改变“撤销”操作
        /// </summary>
        public void Undo()
        {            
            // Undo stops at the first snapshot, the items as the canvas was made or opened.
            if (HistoryIndex > 0)
            {
                // Steps back one index and restores a clone, so editing the restored list leaves
                // the stored snapshot unchanged.
                HistoryIndex--;
                if (ItemHistoryList.ContainsKey(HistoryIndex))
                {
                    this.Items = ItemHistoryList[HistoryIndex].Clone();
                }
                this.Refresh();
                FireItemChange();
            }
        }
        /// <summary>
        /// 物件改变“重做”操作
        /// </summary>
        public void Redo()
        {            
            // Moves forward one index when a snapshot exists there; at the newest snapshot the
            // increment is undone and nothing changes.
            if (ItemHistoryList.Count > 0)
            {
                HistoryIndex++;
                if (HistoryIndex <= ItemHistoryList.Count - 1)
                {
                    if (ItemHistoryList.ContainsKey(HistoryIndex))
                    {
                        this.Items = ItemHistoryList[HistoryIndex].Clone();
                        this.Refresh();
                        FireItemChange();
                    }
                }
                else
                {
                    HistoryIndex--;
                }
            }
        }
        /// <summary>
        /// 触发画板物件改变事件
        /// </summary>
        public void FireItemChange()
        {
            // Fires the broker event with null sender and arguments.
            FireItemChange(null, null);
        }

        /// <summary>
        /// 触发画板物件改变事件
        /// </summary>
        public void FireItemChange(object sender, EventArgs e)
        {
            // Raises OnItemChanged through the broker, then, when the first item in the list is a
            // barcode, has it recompute its center point; other barcodes are not touched here.
            EventTopic.EventTopicInstance.Fire("OnItemChanged", sender, e);
            if (Items.Count > 0)
            {
                var item = Items[0];
                if (item.TypeName==ObjectType.BarCode)
                {
                    ((DrawBarcodes)item).SetBarcodeCenterPoint();
                }
            }
        }
       
        /// <summary>
        /// 更新对象选择状态产生的讯息
        /// </summary>
        public void UpdateStatusMessage()
        {
            UpdateStatusMessage(string.Empty);
        }
        /// <summary>
        /// 更新对象选择状态产生的讯息
        /// </summary>
        /// <param name="message"></param>
        public void UpdateStatusMessage(string message)
        {
            // Listeners of OnUpdateStatusMessage get this control as sender; the parameterless
            // overload sends an empty message.
            EventArgs<string> args = new EventArgs<string>(message);
            EventTopic.EventTopicInstance.Fire("OnUpdateStatusMessage", this, args);
        }

        /// <summary>
        /// 打开一个模板文件
        /// </summary>
        /// <param name="fileName"></param>
        public void Open(string fileName)
        {
            // The path is kept for Save(). After DesignFileIO loads the file into this control,
            // the loaded config becomes the active one in SystemConfig, the selection is cleared
            // and the history restarts, so Undo cannot return to the label that was open before.
            _FilePath = fileName;
            DesignFileIO.OpenFile(this, fileName);
            SystemConfig.ActiveLabelConfig = this.LabelConfigInstance;
            this.Items.UnSelectAll();
            ResetHistory();
            this.Refresh();
        }

        /// <summary>
        /// 保存一个模板文件
        /// </summary>
        public void Save()
        {
            if (!String.IsNullOrEmpty(_FilePath))
            {
                // The extension selects the format: ".yncx" is saved as binary design and ".xml" as
                // text. Other extensions are not saved.
                if (_FilePath.EndsWith(TemplateFileExt))
                    DesignFileIO.SaveDesign(this, _FilePath);
                else if (_FilePath.EndsWith(".xml"))
                    DesignFileIO.SaveDesignAsText(this, _FilePath);
            }
        }
        /// <summary>
        /// 保存一个模板文件
        /// </summary>
        /// <param name="fileName"></param>
        public void Save(string fileName)
        {
            // Any other extension is saved in the binary format with TemplateFileExt appended to
            // the whole name, so "a.txt" gets that extension added after ".txt". _FilePath is not
            // updated, so Save() still writes to the path from Open.
            if (fileName.EndsWith(TemplateFileExt))
                DesignFileIO.SaveDesign(this, fileName);
            else if (fileName.EndsWith(".xml"))
                DesignFileIO.SaveDesignAsText(this, fileName);
            else
                DesignFileIO.SaveDesign(this, fileName + TemplateFileExt);
        }

        /// <summary>
        /// The binary label file, the XML text form, and the filter that offers both.
        /// </summary>
        public const string TemplateFileExt = DesignFileIO.Package_File_TemplateEntity;
        /// <summary>
        /// Extension of the XML text form.
        /// </summary>
        public const string CompleteTemplateFileExt = DesignFileIO.Xml_File_TemplateEntity;
        public const string TemplateFileFilter = "Label Files(*.yncx;*.xml)|*.yncx;*.xml";

        /// <summary>
        /// The command XML that SetObjectValue(string) reads: {0} one BarcodeDataTemplate line per
        /// object, {1} copies, {2} printer. A line is {0} the object id and {1} its value.
        /// </summary>
        private const string DataSourceTemplate = "<Barcode><Settings><PrinterName>{2}</PrinterName><Copies>{1}</Copies></Settings><DataSource>{0}</DataSource></Barcode>";
        /// <summary>
        /// An item with id tb1 and value ABC gives
        /// &lt;Item&gt;&lt;name&gt;tb1&lt;/name&gt;&lt;value&gt;ABC&lt;/value&gt;&lt;/Item&gt;.
        /// </summary>
        private const string BarcodeDataTemplate = "<Item><name>{0}</name><value>{1}</value></Item>";
        /// <summary>
        /// 传换成Xml的指令模板
        /// </summary>
        /// <returns></returns>
        public string GetXmlCommandTemplateString()
        {
            // Builds a sample command for SetObjectValue(string) from the current items: one Item
            // line per barcode or text item that has a text value, using its first value, wrapped
            // with the configured copies and printer. No UsedPreview or ShowPrintWindows element
            // is written, so those settings take their defaults when the command is read back.
            StringBuilder strinfo = new StringBuilder();
            foreach (var item in Items)
            {
                if (item is DrawBarcodeBase || item is TextElement)
                {
                    if (item.TextValue != null && item.TextValue.Count > 0)
                    {
                        strinfo.AppendLine(String.Format(BarcodeDataTemplate, item.ObjectId, item.TextValue[0].TextValue));
                    }
                }
            }
            return string.Format(DataSourceTemplate, strinfo.ToString(), LabelConfigInstance.PrintCopys, LabelConfigInstance.PrinterName);
        }
        /// <summary>
        /// 设定对象内容
        /// </summary>
        /// <param name="dataSourceXml"></param>
        public void SetObjectValue(string dataSourceXml)
        {

            // With a null XmlResolver the parser resolves no external DTDs or entities.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(dataSourceXml);
            // The Settings element must exist: SelectSingleNode returns null without it, and
            // reading ChildNodes then throws.
            XmlNodeList sourceSettingtems = xmldoc.SelectSingleNode("/Barcode/Settings").ChildNodes;
            XmlNodeList dataSourceitems = xmldoc.SelectNodes("/Barcode/DataSource");
            string printerName = string.Empty;
            // copys stays -1 when Copies is absent, and TryParse sets it to 0 for text that is not
            // a number; either way it is not positive and the configured copies are used.
            int copys = -1;
            bool usedPreview = false;
            bool showPrintWindow = true;
            if (sourceSettingtems.Count > 0)
            {
                foreach (XmlNode item in sourceSettingtems)
                {
                    switch (item.Name.ToLower())
                    {
                        case "printername":
                            printerName = item.InnerText;
                            break;
                        case "copies":
                            int.TryParse(item.InnerText, out copys);
                            break;
                        case "usedpreview":
                            // Only the exact lowercase text true turns a flag on, while element
                            // names are matched in any case.
                            usedPreview = item.InnerText == "true";
                            break;
                        case "showprintwindows":
                            showPrintWindow = item.InnerText == "true";
                            break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(printerName))
                this.LabelConfigInstance.PrinterName = printerName;
            // Switches to custom data source mode, which makes PrintPage check the printer and
            // LoadPrintSetting skip the print dialog.
            this.IsCustomDataSource = true;
            // Sets the field, not the AsyncPrint property, so ShowPrintWindow is left as it is.
            // Each block below therefore prints on this thread before the next block's values are
            // set; the field goes back to true at the end.
            _AsyncPrint = false;
            if (dataSourceitems.Count > 0)
            {
                foreach (XmlNode item in dataSourceitems)
                {
                    foreach (XmlNode node in item.ChildNodes)
                    {
                        // Each Item needs name and value children; values are set by
                        // case-insensitive id match.
                        SetObjectValue(node.SelectSingleNode("name").InnerText, node.SelectSingleNode("value").InnerText);
                    }
                    // With UsedPreview the first block is previewed and the loop ends there.
                    // Otherwise a block is printed only while ShowPrintWindows is not false; with
                    // it false the values are set and nothing is printed.
                    if (usedPreview)
                    {
                        PrintView();
                        break;
                    }
                    else
                    {
                        if (showPrintWindow)
                        {
                            if (copys > 0)
                                PrintPage(copys);
                            else
                                PrintPage();
                        }
                    }
                }
            }
            //重新设定异步属性
            _AsyncPrint = true;
            this.Refresh();
        }

        /// <summary>
        /// 设定对象内容
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="objectValue"></param>
        public void SetObjectValue(string objectName, string objectValue)
        {

            // Matches ObjectId without regard to case and sets the first text value of every
            // match; an unknown name changes nothing.
            foreach (DrawItemBase item in Items)
            {
                if (item.ObjectId.ToLower().Equals(objectName.ToLower()))
                {
                    item.TextValue[0].TextValue = objectValue;
                }
            }
        }

        /// <summary>
        /// 设定对象图片
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="objectValue"></param>
        public void SetImage(string objectName, Image objectValue)
        {

            foreach (DrawItemBase item in Items)
            {
                if (item.ObjectId.ToLower().Equals(objectName.ToLower()) && item.TypeName == ObjectType.Image)
                {
                    // Only items whose TypeName is Image change, so ids of other kinds are
                    // skipped.
                    ImageElement img = item as ImageElement;
                    img.ImageObject = objectValue;
                }
            }
        }
        /// <summary>
        /// 设定对象图片
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="objectValue"></param>
        public void SetImage(string objectName, string objectValue)
        {

            foreach (DrawItemBase item in Items)
            {
                if (item.ObjectId.ToLower().Equals(objectName.ToLower()) && item.TypeName == ObjectType.Image)
                {
                    ImageElement img = item as ImageElement;
                    // The argument is a file path loaded with Image.FromFile, which throws for a
                    // missing file.
                    img.ImageObject = Image.FromFile(objectValue);
                }
            }
        }

        /// <summary>
        /// 控制物件是否打印
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="objectValue"></param>
        public void SetPrintObject(string objectName, bool objectValue)
        {

            foreach (DrawItemBase item in Items)
            {
                if (item.ObjectId.ToLower().Equals(objectName.ToLower()))
                {
                    // DrawScalarCommodity filters on CopyToPrinter, so false keeps the item on the
                    // canvas but out of print.
                    item.CopyToPrinter = objectValue;
                }
            }
        }

        /// <summary>
        /// 设定流水号当前值
        /// </summary>
        /// <param name="serialName"></param>
        /// <param name="nowValue"></param>
        public void SetSerialCurrentValue(string serialName, int nowValue)
        {
            // An unknown serial name shows a message instead of throwing.
            if (LabelConfigInstance.SerialNos.ContainsKey(serialName))
            {
                LabelConfigInstance.SerialNos[serialName].NowValue = nowValue;
                this.Refresh();
            }
            else
            {
                MessageDialog.ShowInfo(StringTables.MessageText.Serial_NotExist);
            }
        }
        /// <summary>
        /// 取得对象内容
        /// </summary>
        /// <param name="objectName"></param>
        public string GetObjectValue(string objectName)
        {
            // Returns the first text value of the first case-insensitive match, or an empty string
            // when no id matches.
            string value = string.Empty;
            foreach (DrawItemBase item in Items)
            {
                if (item.ObjectId.ToLower().Equals(objectName.ToLower()))
                {
                    value = item.TextValue[0].TextValue;
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// 返回当前标签的Xml数据
        /// </summary>
        /// <returns></returns>
        public string GetLabelXml()
        {
            // Errors while building the XML are shown to the user and an empty string is returned.
            string returnValue = string.Empty;
            try
            {
                returnValue = DesignFileIO.BuildDesignXml(this);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }

            return returnValue;
        }

        /// <summary>
        /// 标签反白打印
        /// </summary>
        /// <param name="reversal"></param>
        public void LabelReversal(bool reversal)
        {
            // Sets inversion on the label and on all items at once, overwriting per-item values
            // set by TextAreaReversal.
            LabelConfigInstance.LabelInvert = reversal;
            foreach (var item in Items)
            {
                item.IsReversal = reversal;
            }
            this.Refresh();
        }

        /// <summary>
        /// When true, DrawLine runs the print on a BackgroundWorker; when false the print runs on
        /// the caller's thread and OnEndPrint is raised before DrawLine returns.
        /// </summary>
        private bool _AsyncPrint = true;

        /// <summary>
        /// 是否异步打印标签(用预览窗体打印时请设定为False,否则会出现多次打印)
        /// </summary>
        public bool AsyncPrint
        {
            set
            {
                _AsyncPrint = value;
                // Setting AsyncPrint to either value also turns the print window off.
                this.ShowPrintWindow = false;
            }
            get
            {
                return _AsyncPrint;
            }
        }

        /// <summary>
        /// 返回当前模板的动态数据字段
        /// </summary>
        /// <returns></returns>
        public List<string> GetDataSourceField()
        {
            // Collects the text of each value typed as Program, in item order, duplicates kept.
            List<string> fields = new List<string>();
            foreach (var item in Items)
            {
                foreach (var textItem in item.TextValue)
                {
                    if (textItem.TextType == ValueTextType.Program)
                    {

                        fields.Add(textItem.TextValue);
                    }
                }
            }
            return fields;
        }

        /// <summary>
        /// When false, LoadPrintSetting opens the print dialog with AutoPrint set; pmButton_Click
        /// and the AsyncPrint setter turn it off.
        /// </summary>
        private bool _ShowPrintWindow = true;


        /// <summary>
        /// 是否显示用户选择打印窗体
        /// </summary>
        public bool ShowPrintWindow
        {
            set
            {
                _ShowPrintWindow = value;
            }
            get
            {
                return _ShowPrintWindow;
            }
        }

        /// <summary>
        /// 显示打印窗口打印(在自定义数据源时设定ShowPrintWindow属性)
        /// </summary>
        /// <param name="copys"></param>
        public void PrintPage(int copys)
        {
            // The two short overloads open the print dialog unless a custom data source is in use;
            // the parameterless one uses the configured copies.
            PrintPage(copys, true);
        }
        /// <summary>
        /// 显示打印窗口打印(在自定义数据源时设定ShowPrintWindow属性)
        /// </summary>
        public void PrintPage()
        {
            PrintPage(LabelConfigInstance.PrintCopys, true);
        }

        /// <summary>
        /// 准备打印物件列表
        /// </summary>
        private void DrawScalarCommodity()
        {
            // Rebuilds the print list from Items, keeping clones of items that are not background
            // items, are marked for printing and are not out of range. The loop runs from the last
            // item to the first, so the print list holds them in reverse order; it shares the
            // current config and has nothing selected.
            _ItemsPrint.Clear();
            _ItemsPrint.LabelConfigInstance = LabelConfigInstance;
            for (int i = this.Items.Count - 1; i >= 0; i--)
            {
                if (!this.Items[i].IsBackgroundItem && this.Items[i].CopyToPrinter && !this.Items[i].OutOfRange)
                {
                    _ItemsPrint.Add(this.Items[i].Clone() as DrawItemBase);
                }
            }
            _ItemsPrint.UnSelectAll();
        }

        /// <summary>
        /// 显示打印窗口打印(在自定义数据源时设定ShowPrintWindow属性)
        /// </summary>
        /// <param name="copys"></param>
        /// <param name="showPrintDialog"></param>
        public void PrintPage(int copys, bool showPrintDialog)
        {
            // Starts real printing. In custom data source mode the printer is checked first, and a
            // failed check shows a message and returns before anything is prepared. Then the print
            // list is built, the copy count stored in the config and DrawLine takes over;
            // exceptions are shown, not thrown.
            try
            {
                if (IsCustomDataSource)
                {
                    //检查打印机是否存在
                    bool exsistPrinter = false;
                    // The name must match an installed printer exactly.
                    for (int i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
                    {
                        if (System.Drawing.Printing.PrinterSettings.InstalledPrinters[i].Equals(LabelConfigInstance.PrinterName))
                        {
                            exsistPrinter = true;
                            break;
                        }
                    }
                    if (!exsistPrinter)
                    {
                        MessageDialog.ShowMessage(string.Format(StringTables.MessageText.Printer_Doesnot_Exists, LabelConfigInstance.PrinterName), MessageType.Warning);
                        return;
                    }

                    PrintComponent.PrinterName=LabelConfigInstance.PrinterName;
                    // The offline check is skipped while a preview is being built.
                    if (PrintComponent.IsOffLine && !_IsPrintPreview)
                    {
                        MessageDialog.ShowMessage(StringTables.MessageText.Printer_OffLine, MessageType.Warning);
                        return;
                    }
                    // When the printer has a provider, SystemConfig.IsLimitePriner must accept it.
                    if (PrintComponent.Provider!=null && !SystemConfig.IsLimitePriner(PrintComponent.Provider))
                    {
                        MessageDialog.ShowMessage(StringTables.MessageText.No_Printer+"(指令型打印机 Line、CLabel、TsPl、Zpl)",MessageType.Warning);
                        return;
                    }
                }
                DrawScalarCommodity();
                _ItemsPrint.IsDrawByPrinter = true;
                // Copies go into the config, from where LoadPrintSetting copies them to the
                // PrintDocument and PrintImage to the script printer.
                LabelConfigInstance.PrintCopys = copys;
                DrawLine(showPrintDialog);
                _IsPrintPreview = false;
            }
            catch (Exception e)
            {
                MessageDialog.ShowException(e);
            }
        }

        /// <summary>
        /// Starts the job: asks before printing when any item is out of range, gets the
        /// PrintDocument and counters from LoadPrintSetting, opens the progress window and prints
        /// either on a BackgroundWorker or directly. An ELabelException marked Stop, such as a
        /// cancelled print dialog, ends quietly; other errors are shown.
        /// </summary>
        private void DrawLine(bool showPrintDialog)
        {
            try
            {
                _IsPrintPreview = false;
                bool outrange = false;
                // Checks Items, not the print list, which already excludes out-of-range items; any
                // answer other than OK cancels the job.
                foreach (DrawItemBase item in Items)
                {
                    if (item.OutOfRange)
                    {
                        outrange = true;
                        break;
                    }
                }
                DialogResult dr = System.Windows.Forms.DialogResult.OK;
                if (outrange)
                    dr = MessageDialog.ShowMessage(StringTables.MessageText.Object_OutRange, MessageType.Ask);
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    var printdocument = LoadPrintSetting(showPrintDialog);
                    // After LoadPrintSetting, _UsePrintCount 13 with start row 3 leaves 10 rows;
                    // with 3 table rows per label that is (10 + 2) / 3 = 4 labels.
                    if (ShowPrintInfo)
                    {
                        // The progress counts labels, and a label with a table takes its rows.
                        PrintProcess.OpenPrintInfo((_UsePrintCount - _StartPrintIntervalRow + Items.TableRows() - 1) / Items.TableRows());
                    }
                    if (AsyncPrint)
                    {
                        // The worker's completed event raises OnEndPrint.
                        BackgroundWorker backWorker = new BackgroundWorker();
                        backWorker.DoWork += new DoWorkEventHandler((sender, e) => { PrintImage(printdocument); });
                        backWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(PrintWorkerCompleted);
                        backWorker.RunWorkerAsync();
                    }
                    else
                    {
                        // Synchronous path: OnEndPrint is raised right after printing returns.
                        PrintImage(printdocument);
                        PrintWorkerCompleted(null, null);
                    }
                }
            }
            catch (ELabelException elabelexception)
            {
                if (elabelexception.ErrorOperation != ExceptionOperation.Stop)
                    MessageDialog.ShowException(elabelexception);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Raises OnEndPrint with null sender and arguments.
        /// </summary>
        private void PrintWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this._EndPrint != null)
            {
                _EndPrint(null, null);
            }
        }

        private void PrintImage(PrintDocument pd)
        {
            try
            {
                // The script path needs all four conditions: driver printing not forced, a printer
                // that PrintComponent says can take scripts, the label set to print by script, and
                // no expiry. Otherwise the PrintDocument prints through the driver and
                // DocumentPrintPage draws each page.
                if (!UseDriverPrintLabel && PrintComponent.CanUseScript(LabelConfigInstance.PrinterName) && LabelConfigInstance.PrintByScript && !LicenseManager.IsExpire)
                {
                    if (this._BeginPrint != null)
                    {
                        _BeginPrint(this, null);
                    }
                    _ItemsPrint.IsDrawByPrinter = true;
                    // The printer class is chosen from the printer name and receives the print
                    // list, layout, data and the counters that LoadPrintSetting set.
                    LabelPrinterBase newVar = LabelPrinterBase.Create(LabelConfigInstance.PrinterName);
                    newVar.LabelItems = _ItemsPrint;
                    newVar.PrinterName = LabelConfigInstance.PrinterName;
                    newVar.Dpi = LabelConfigInstance.PrinterDPI;
                    newVar.LabelConfig = LabelConfigInstance;
                    // A job with a count of 0 prints one label.
                    newVar.LabelCount = _UsePrintCount == 0 ? 1 : _UsePrintCount;
                    newVar.StartNum = _StartPrintIntervalRow;
                    newVar.EndNum = _EndPrintIntervalRow;
                    newVar.LabelPages = _DrawLinePageCount;
                    newVar.Copys = LabelConfigInstance.PrintCopys;
                    newVar.DataSource = this.DataSource;
                    // Each finished page reports one step to the progress window; a failure raises
                    // OnEndPrint.
                    newVar.AddPageFinished(new EventHandler((stmp, prte) => { ShowPrintTask(1); }));
                    newVar.AddPrintFailed(new EventHandler((stmp, prte) => { if (_EndPrint != null)
                                                                { _EndPrint(this, null); } }));
                    newVar.PreparePrint();
                }
                else
                {
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Builds a document with the full setup, including the print dialog or the custom data
        /// reset; PrintView uses it.
        /// </summary>
        private PrintDocument CreatePrintDocument()
        {
            return LoadPrintSetting(true);
        }
        /// <summary>
        /// 载入打印选项
        /// </summary>
        /// <param name="firstPrint"></param>
        /// <returns></returns>
        private PrintDocument LoadPrintSetting(bool firstPrint)
        {
            // Returns a new PrintDocument set up for LabelConfigInstance. With firstPrint it also
            // fixes which rows and how many labels the job prints and how many pages that takes;
            // without it only paper, printer and handlers are set and the counters keep their
            // values.
            PrintDocument pdLabel = new PrintDocument();
            if (firstPrint)
            {
                int itemCountInOneLabel;
                // Custom data source: no dialog, the counters restart and every row of DataSource
                // is printed; with no rows, _UsePrintCount keeps its earlier value.
                if (IsCustomDataSource)
                {
                    pdLabel = new System.Drawing.Printing.PrintDocument();
                    _ItemsPrint.Zoom = 1f;
                    _ItemsPrint.RowIndex = 0;
                    _StartPagePrintInterval = 0;
                    _PrintedIntervalRowCount = 0;
                    _StartPrintIntervalRow = 0;
                    _EndPrintIntervalRow = -1;
                    _ItemsPrint.UnSelectAll();
                    _ItemsPrint.CurrentPage = _StartPagePrintInterval;
                    //表格
                    if (ResourceLoader.HasRows(_DataSource))
                    {
                        // 取表格行数
                        _ItemsPrint.DataSource = _DataSource;
                        _UsePrintCount = _DataSource.Rows.Count;
                    }
                }
                else
                {
                    // Other cases open the print dialog and tell it whether items use a data
                    // source; if so, the rows are loaded now so the dialog can show their count.
                    frmPrint formPrint = new frmPrint();
                    formPrint.LabelConfigInstance=LabelConfigInstance;
                    formPrint.IsPrintPreview=_IsPrintPreview;
                    formPrint.IsUsedDatasource=IspmCheckDatasource();
                    formPrint.StartPosition=FormStartPosition.CenterParent;
                    if (formPrint.IsUsedDatasource)
                    {
                        this.DataSource = DataSourceLoader.LoadDataTable(LabelConfigInstance.DataSourceConfigure);
                        formPrint.DataSourceCount = this.DataSource.Rows.Count;
                    }
                    if (!_ShowPrintWindow)
                        formPrint.AutoPrint = true;
                    else
                        formPrint.AutoPrint = false;
                    // Any result but OK throws an ELabelException marked Stop, which callers catch
                    // without showing an error.
                    if (formPrint.ShowDialog() == DialogResult.OK)
                    {
                        _RowIndexList = formPrint.CustomRows;
                        this.ShowPrintInfo = formPrint.GetIsShowPrintInfo;
                        pdLabel = new System.Drawing.Printing.PrintDocument();
                        _ItemsPrint.Zoom = 1f;
                        _ItemsPrint.RowIndex = 0;
                        _StartPagePrintInterval = 0;
                        _PrintedIntervalRowCount = 0;
                        _StartPrintIntervalRow = 0;
                        _EndPrintIntervalRow = -1;
                        // Rows drive the count only when the label has a data source and its items
                        // use it; otherwise the dialog's PrintCount is used.
                        if (LabelConfigInstance.DataSourceConfigure.DataSourceType != DataSourceType.None && formPrint.IsUsedDatasource)
                        {
                            //表格
                            if (ResourceLoader.HasRows(_DataSource))
                            {
                                _ItemsPrint.RowIndex = 0;
                                _StartPagePrintInterval = 0;
                                _PrintedIntervalRowCount = 0;
                                _StartPrintIntervalRow = 0;
                                _ItemsPrint.UnSelectAll();
                                if (formPrint.IsUsedDatasource)
                                {
                                    _ItemsPrint.CurrentPage = _StartPagePrintInterval;
                                    // 取表格行数
                                    _UsePrintCount = this.DataSource.Rows.Count;
                                    // Range print: the start row must lie inside the data, the end
                                    // row is clamped, and binding starts at the start row.
                                    if (!formPrint.PrintAll)
                                    {
                                        _StartPrintIntervalRow = (int)formPrint.StartRowIndex;
                                        // A start row past the last row is rejected. An end row
                                        // beyond the last row is clamped to it.
                                        if (_StartPrintIntervalRow>=_UsePrintCount)
                                        {
                                            throw new Exception(StringTables.MessageText.StartIndex_OutOfRange);
                                        }
                                        // With 20 rows and a range of 5 to 30, the end becomes 19
                                        // and the count 19 - 5 + 1 = 15.
                                        _EndPrintIntervalRow = Math.Min((int)formPrint.EndRowIndex, _UsePrintCount - 1);
                                        //区间打印
                                        _PrintedIntervalRowCount = _StartPrintIntervalRow;
                                        _ItemsPrint.RowIndex = _StartPrintIntervalRow;
                                        _UsePrintCount = _EndPrintIntervalRow - _StartPrintIntervalRow + 1;
                                    }
                                    //仅打印选择的数据
                                    else if (formPrint.CustomRows.Count > 0)
                                    {
                                        // Picked row numbers are one-based, so 1 imports the first
                                        // row. Numbers past the row count are skipped, and the
                                        // filtered clone replaces DataSource.
                                        if (_RowIndexList.Count > 0)
                                        {
                                            System.Data.DataTable dsClone = DataSource.Clone();
                                            foreach (int i in _RowIndexList)
                                            {
                                                if (i <= this.DataSource.Rows.Count)
                                                    dsClone.ImportRow(DataSource.Rows[i - 1]);
                                            }
                                            this.DataSource = dsClone;
                                        }
                                        _UsePrintCount = this.DataSource.Rows.Count;
                                    }
                                }
                                else
                                {
                                    _UsePrintCount = (int)formPrint.PrintCount;
                                }
                                _ItemsPrint.DataSource = this.DataSource;
                            }
                        }
                        else
                        {
                            // No data source in use: the count entered in the dialog is printed
                            // from row 0.
                            _UsePrintCount = (int)formPrint.PrintCount;
                            _ItemsPrint.RowIndex = 0;
                            _StartPagePrintInterval = 0;
                            _PrintedIntervalRowCount = 0;
                            _ItemsPrint.UnSelectAll();
                        }
                    }
                    else
                    {
                        ELabelException newELabelEx = new ELabelException(StringTables.MessageText.Cancel_Print, StringTables.MessageText.Cancel_operation);
                        newELabelEx.ErrorOperation = ExceptionOperation.Stop;
                        throw newELabelEx;
                    }
                }
                // Labels per page: grid cells times table rows per label; 2 rows, 3 columns and 1
                // table row give 6.
                itemCountInOneLabel = LabelConfigInstance.LabelRows * LabelConfigInstance.LabelColumns * Items.TableRows();
                if (_EndPrintIntervalRow < 0)
                {
                    // Pages round up: 25 labels at 6 per page give 25 / 6 = 4 plus 1 for the
                    // remainder, so 5 pages; 24 give exactly 4.
                    _DrawLinePageCount = ((_UsePrintCount % itemCountInOneLabel) == 0) ? (_UsePrintCount / itemCountInOneLabel) : (_UsePrintCount / itemCountInOneLabel + 1);
                }
                else
                {
                    // Range case, rows start to end inclusive: start 3 and end 10 give 10 - (3 -
                    // 1) = 8.
                    int actualCount = _EndPrintIntervalRow - (_StartPrintIntervalRow - 1);
                    _DrawLinePageCount = ((actualCount % itemCountInOneLabel) == 0) ? (actualCount / itemCountInOneLabel) : (actualCount / itemCountInOneLabel + 1);
                }
                // DocumentPrintPage counts pages from 1.
                _StartPagePrintInterval = 1;
                // _PrintedIntervalRowCount begins at the start row, so the end bound is shifted by
                // it: start 3 with 8 rows gives 11, and rows 3 to 10 are printed.
                _UsePrintCount = _UsePrintCount + _StartPrintIntervalRow;//增加间隔数
            }
            // A paper name matching one of the printer's sizes is used; with no name a custom size
            // is built from the page size in pixels. A name that matches nothing leaves the
            // printer's default size.
            Size paperSize = Size.Round(LabelConfigInstance.PageSize.PiexlVlaue);
            if (!string.IsNullOrEmpty(LabelConfigInstance.PaperName))
            {
                foreach (PaperSize paper in pdLabel.PrinterSettings.PaperSizes)
                {
                    if (paper.PaperName == LabelConfigInstance.PaperName)
                        pdLabel.DefaultPageSettings.PaperSize = paper;
                }
            }
            else
            {
                PaperSize size = new System.Drawing.Printing.PaperSize("Standard", paperSize.Width, paperSize.Height);
                size.RawKind = 256;
                pdLabel.DefaultPageSettings.PaperSize = size;
            }
            // Zero margins, so label offsets are measured from the paper edge.
            pdLabel.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            pdLabel.PrinterSettings.PrinterName = LabelConfigInstance.PrinterName;
            pdLabel.PrinterSettings.Copies = (short)LabelConfigInstance.PrintCopys;
            pdLabel.DefaultPageSettings.Landscape = LabelConfigInstance.IsLandScape;
            // The printer's horizontal resolution replaces the config's DPI, which GetLabelImage
            // uses when no DPI is given.
            LabelConfigInstance.PrinterDPI = pdLabel.DefaultPageSettings.PrinterResolution.X;
            // StandardPrintController prints without the page status dialog that the default
            // controller shows.
            StandardPrintController printController = new StandardPrintController();
            pdLabel.PrintController = printController;
            // The handler is attached to this new document only, so it runs once per page of this
            // job.
            pdLabel.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(DocumentPrintPage);
            if (!_IsPrintPreview)
            {
                pdLabel.BeginPrint += pdLabel_BeginPrint;
            }
            return pdLabel;
        }

        /// <summary>
        /// 逐页绘制打印内
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DocumentPrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws one page: reference lines when set, then labels in grid order, each bound to
            // the next data row, and finally decides whether another page follows.
            if (!_IsPrintLableable)
                return;
            // An inverted label starts from a black page.
            if (LabelConfigInstance.LabelInvert)
            {
                e.Graphics.Clear(Color.Black);
            }
            Graphics gph = e.Graphics;
            // These end up holding the top and bottom of the design: the smallest item Y and the
            // largest item bottom, with barcode text height added. They stay -1 unless both a
            // reference line width and a left reference line are set, and the per-label left line
            // is drawn only when they were found.
            float m_RefLineLeft = -1f, m_RefLineBottom = -1f;
            using (Pen p = new Pen(Color.Black))
            {
                if (LabelConfigInstance.RefLineWidth.PiexlVlaue > 0)
                {
                    if (LabelConfigInstance.RefLineLeft.PiexlVlaue > 0)

                    {
                        #region 计算顶格线参照
                        foreach (DrawItemBase item in LabelConfigInstance.DrawItems)
                        {
                            if (item.Y < m_RefLineLeft || m_RefLineLeft == -1f)
                                m_RefLineLeft = item.Y;
                            if (item is DrawBarcodes)
                            {
                                DrawBarcodes barcode = (DrawBarcodes)item;
                                if (item.Height + barcode.TextRectangle.Height + item.Y > m_RefLineBottom)
                                    m_RefLineBottom = item.Y + (item.Height + barcode.TextRectangle.Height);
                            }
                            else if (item is DrawLine)
                            {
                                DrawLine line = (DrawLine)item;
                                if (line.MinY < m_RefLineLeft)
                                    m_RefLineLeft = line.MinY;
                                if (line.MaxY > m_RefLineBottom)
                                    m_RefLineBottom = line.MaxY;
                            }
                            else if (item.Height + item.Y > m_RefLineBottom)
                                m_RefLineBottom = item.Y + item.Height;
                        }
                        #endregion
                    }
                    // The right, top and bottom reference lines are drawn once per page across the
                    // whole page, measured from the page edges.
                    if (LabelConfigInstance.RefLineRight.PiexlVlaue > 0)
                        gph.DrawLine(p, LabelConfigInstance.PageSize.PiexlVlaue.Width -
                                        LabelConfigInstance.RefLineRight.PiexlVlaue, 0f, LabelConfigInstance.PageSize.PiexlVlaue.Width -
                                                                                         LabelConfigInstance.RefLineRight.PiexlVlaue,
                                     (float)LabelConfigInstance.PageSize.PiexlVlaue.Height);

                    if (LabelConfigInstance.RefLineTop.PiexlVlaue > 0)
                        gph.DrawLine(p, 0f, (float)LabelConfigInstance.RefLineTop.PiexlVlaue, (float)LabelConfigInstance.PageSize.PiexlVlaue.Width, (float)LabelConfigInstance.RefLineTop.PiexlVlaue);


                    if (LabelConfigInstance.RefLineBottom.PiexlVlaue > 0)
                        gph.DrawLine(p, 0f, (float)LabelConfigInstance.PageSize.PiexlVlaue.Height - (float)LabelConfigInstance.RefLineBottom.PiexlVlaue,
                                     (float)LabelConfigInstance.PageSize.PiexlVlaue.Width, (float)LabelConfigInstance.PageSize.PiexlVlaue.Height - (float)LabelConfigInstance.RefLineBottom.PiexlVlaue);
                }
                // With a label count, labels fill the grid until the count is reached; with 0, one
                // label is drawn at the start corner.
                if (_UsePrintCount > 0)
                {
                    // Horizontal order fills a row across all columns before the next row; the
                    // other order fills each column top to bottom.
                    if (LabelConfigInstance.LabelSequence == PrintOrder.Horzontal)
                    {
                        for (int row = 0; row < LabelConfigInstance.LabelRows; row++)
                        {
                            #region 计算标签行参照
                            if (m_RefLineLeft >= 0f && m_RefLineBottom > 0f)
                            {
                                // Offset of this grid row: label heights plus gaps. Height 100,
                                // gap 8 and row 2 give 200 + 16 = 216.
                                var realDistance = row * LabelConfigInstance.LabelSize.PiexlVlaue.Height;
                                if (row > 0)
                                    realDistance += LabelConfigInstance.HorizontalSpace.PiexlVlaue * row;
                                gph.DrawLine(p,
                                             LabelConfigInstance.RefLineLeft.PiexlVlaue,
                                             m_RefLineLeft + realDistance + LabelConfigInstance.TopMargin.PiexlVlaue
                                             , LabelConfigInstance.RefLineLeft.PiexlVlaue
                                             , m_RefLineBottom + realDistance + LabelConfigInstance.TopMargin.PiexlVlaue);
                            }
                            #endregion
                            //如果有左下、右下情况需要重算
                            int Row = row;
                            // Starting at a bottom corner reverses the row order: with 4 rows, row
                            // 0 is drawn in row 3.
                            if (LabelConfigInstance.PrintStartLabelPosition == StartPosition.LeftBottom
                                || LabelConfigInstance.PrintStartLabelPosition == StartPosition.RightBottom)
                                Row = LabelConfigInstance.LabelRows - 1 - row;

                            for (int column = 0; column < LabelConfigInstance.LabelColumns; column++)
                            {
                                int col = column;
                                // Starting at a right corner reverses the columns: with 3 columns,
                                // column 0 is drawn in column 2.
                                if (LabelConfigInstance.PrintStartLabelPosition == StartPosition.RightTop
                                    || LabelConfigInstance.PrintStartLabelPosition == StartPosition.RightBottom)
                                    col = LabelConfigInstance.LabelColumns - 1 - column;
                                // Each label binds the next data row before it is drawn.
                                _ItemsPrint.RowIndex = (int)_PrintedIntervalRowCount;
                                DrawLine(e.Graphics, col, Row);
                                _PrintedIntervalRowCount++;
                                // Reaching the bound stops both loops and leaves the rest of the
                                // page empty.
                                if (_PrintedIntervalRowCount == _UsePrintCount)
                                    break;
                            }
                            if (_PrintedIntervalRowCount == _UsePrintCount)
                                break;
                        }
                    }
                    else
                    {
                        for (int column = 0; column < LabelConfigInstance.LabelColumns; column++)
                        {
                            int col = column;
                            if (LabelConfigInstance.PrintStartLabelPosition == StartPosition.RightTop
                                || LabelConfigInstance.PrintStartLabelPosition == StartPosition.RightBottom)
                                col = LabelConfigInstance.LabelColumns - 1 - column;
                            for (int row = 0; row < LabelConfigInstance.LabelRows; row++)
                            {
                                #region 计算标签行参照
                                if (m_RefLineLeft >= 0f && m_RefLineBottom > 0f)
                                {
                                    var realDistance = row * LabelConfigInstance.LabelSize.PiexlVlaue.Height;
                                    if (row > 0)
                                        realDistance += LabelConfigInstance.VerticalSpace.PiexlVlaue * row + LabelConfigInstance.TopMargin.PiexlVlaue;
                                    gph.DrawLine(p,
                                                 LabelConfigInstance.RefLineLeft.PiexlVlaue,
                                                 m_RefLineLeft + realDistance
                                                 , LabelConfigInstance.RefLineLeft.PiexlVlaue
                                                 , m_RefLineBottom + realDistance);
                                }
                                #endregion
                                //如果有左下、右下情况需要重算
                                int Row = row;
                                if (LabelConfigInstance.PrintStartLabelPosition == StartPosition.LeftBottom
                                    || LabelConfigInstance.PrintStartLabelPosition == StartPosition.RightBottom)
                                    Row = LabelConfigInstance.LabelRows - 1 - row;
                                _ItemsPrint.RowIndex = (int)_PrintedIntervalRowCount;
                                DrawLine(e.Graphics, col, Row);
                                _PrintedIntervalRowCount++;
                                if (_PrintedIntervalRowCount == _UsePrintCount)
                                    break;
                            }
                            if (_PrintedIntervalRowCount == _UsePrintCount)
                                break;
                        }
                    }
                }
                else
                {
                    if (LabelConfigInstance.PrintStartLabelPosition == StartPosition.LeftTop)
                        DrawLine(e.Graphics, 0, 0);
                    else if (LabelConfigInstance.PrintStartLabelPosition == StartPosition.RightTop)
                        DrawLine(e.Graphics, LabelConfigInstance.LabelColumns - 1, 0);
                    else if (LabelConfigInstance.PrintStartLabelPosition == StartPosition.LeftBottom)
                        DrawLine(e.Graphics, LabelConfigInstance.LabelColumns - 1, LabelConfigInstance.LabelRows - 1);
                    else if (LabelConfigInstance.PrintStartLabelPosition == StartPosition.RightBottom)
                        DrawLine(e.Graphics, 0, LabelConfigInstance.LabelRows - 1);
                }
                // With 5 pages the counter is 2 after page one, so more pages follow; after page
                // five it is 6 and the job ends.
                _StartPagePrintInterval++;
                if (_StartPagePrintInterval <= _DrawLinePageCount)
                {
                    // A preview stops after 1000 pages even when more are due.
                    if (_IsPrintPreview && _StartPagePrintInterval > 1000)
                        e.HasMorePages = false;
                    else
                        e.HasMorePages = true;
                }
                else
                {
                    // Job finished: the data is released from the print list and the counters
                    // reset for the next job.
                    e.HasMorePages = false;
                    _ItemsPrint.DataSource = null;
                    _StartPagePrintInterval = 0;
                    _PrintedIntervalRowCount = 0;
                }
                e.Graphics.ResetTransform();
            }
        }
        /// <summary>
        /// 画当前行和列的标签内容
        /// </summary>
        /// <param name="g"></param>
        /// <param name="xpos"></param>
        /// <param name="ypos"></param>
        private void DrawLine(Graphics g, int xpos, int ypos)
        {
            // Reports one step per label, then draws the print list shifted to its cell. Column 2
            // with label width 200, left margin 10 and VerticalSpace 5 gives x = 400 + 10 + 10 =
            // 420; rows use label height, top margin and HorizontalSpace in the same way.
            ShowPrintTask(1);
            GraphicsState state;
            state = g.Save();
            float offsetx = xpos * LabelConfigInstance.LabelSize.PiexlVlaue.Width + LabelConfigInstance.LeftMargin.PiexlVlaue;
            float offsety = ypos * LabelConfigInstance.LabelSize.PiexlVlaue.Height + LabelConfigInstance.TopMargin.PiexlVlaue;
            if (xpos > 0)
                offsetx += LabelConfigInstance.VerticalSpace.PiexlVlaue * xpos;
            if (ypos > 0)
                offsety += LabelConfigInstance.HorizontalSpace.PiexlVlaue * ypos;
            g.TranslateTransform(offsetx, offsety);
            _ItemsPrint.Draw(g, false);
            // The transform is undone so the next cell starts from the page origin.
            g.Restore(state);
            if (DateTime.Now < new DateTime(2020, 10, 3) || DateTime.Now > new DateTime(2020, 10, 15))
            {
                if (LicenseManager.Edition == ProductEdition.Trial)
                {
                    g.DrawString("Test Mode", new Font("宋体", 15), Brushes.Black, new System.Drawing.Point((int)offsetx + 10, (int)offsety + 10));
                }
            }
        }

        /// <summary>
        /// 报告打印进度
        /// </summary>
        /// <param name="step"></param>
        private void ShowPrintTask(int step)
        {
            // Nothing is reported while progress display is off.
            if (ShowPrintInfo)
                PrintProcess.ReportProcess(step);
        }
        /// <summary>
        /// 是否使用数据库(Print流程会自动根据各物件属性判定)
        /// </summary>
        /// <returns></returns>
        private bool IspmCheckDatasource()
        {
            // True when the label has a table item, or when an item that prints and is not out of
            // range takes a value from the data source.
            bool foundDB = false;
            if (this.Items.Exists(item => item.TypeName == ObjectType.Table))
                return true;
            foreach (DrawItemBase item in this.Items)
            {
                if (item.CopyToPrinter && !item.OutOfRange && item.TextValue != null)
                {
                    foreach (ValueTextEntity textItem in item.TextValue)
                    {
                        if (textItem.TextType == ValueTextType.DataSource)
                        {
                            foundDB = true;
                            break;
                        }
                    }
                    if (foundDB)
                        break;
                }
            }
            return foundDB;
        }

        /// <summary>
        /// 显示预览窗体
        /// </summary>
        public void PrintView()
        {
            // Shows the preview with the replacement print button in its toolbar.
            PrintView(false);
        }
        /// <summary>
        /// 显示预览窗体
        /// </summary>
        public void PrintView(bool disableAction)
        {
            // Serial numbers are saved before the preview and put back in finally, so any change
            // made to them while preview pages render does not carry over to later prints.
            DrawScalarCommodity();
            Dictionary<string, int> sNos = new Dictionary<string, int>();
            Dictionary<string, SerialNoEntity>.KeyCollection  keys=LabelConfigInstance.SerialNos.Keys;
            foreach (string key in keys)    
            {
                sNos.Add(key, LabelConfigInstance.SerialNos[key].NowValue);
            }
            try
            {
                // An earlier preview is closed before a new dialog replaces it.
                pdLabel.Close();
                _ItemsPrint.IsDrawByPrinter = true;
                // Set before the document is built, so LoadPrintSetting leaves out the begin-print
                // handler and DocumentPrintPage applies the page limit.
                _IsPrintPreview = true;
                pdLabel = new PrintPreviewDialog();
                // CreatePrintDocument runs the full setup, so a print dialog can appear before the
                // preview; cancelling it throws the Stop exception caught below.
                pdLabel.Document = CreatePrintDocument();
                pdLabel.TopMost = true;
                pdLabel.StartPosition = FormStartPosition.CenterScreen;
                pdLabel.Width = 800;
                pdLabel.Height = 600;
                // Finds the preview toolbar's own print button, hides it and, unless disableAction
                // is set, inserts a replacement at the front whose click runs pmButton_Click.
                foreach (Control item in pdLabel.Controls)
                {
                    if (item is ToolStrip)
                    {
                        foreach (ToolStripItem toolStripItem in ((System.Windows.Forms.ToolStrip)item).Items)
                        {
                            if (toolStripItem.Name.Equals("printToolStripButton"))
                            {
                                toolStripItem.Visible = false;
                                if (disableAction)
                                    break;
                                ToolStripButton pmToolStrip = new System.Windows.Forms.ToolStripButton();
                                pmToolStrip.Name = "pmButton";
                                pmToolStrip.Image = VelveTo.Properties.Resources.print3;
                                pmToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
                                // In custom data source mode the button works only if an
                                // OnPrintViewPrint handler is attached now.
                                if (_IsCustomDataSource)
                                    pmToolStrip.Enabled = (_PrintViewPrint != null);
                                pmToolStrip.Click += new System.EventHandler(pmButton_Click);
                                ((System.Windows.Forms.ToolStrip)item).Items.Insert(0, pmToolStrip);
                                break;
                            }
                        }
                        break;
                    }
                }
                pdLabel.TopLevel = true;
                pdLabel.ShowDialog();                
            }
            catch (ELabelException elabelexception)
            {
                if (elabelexception.ErrorOperation != ExceptionOperation.Stop)
                    MessageDialog.ShowException(elabelexception);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
            finally
            {
                // Restored even when the preview fails.
                foreach (string key in keys)
                {
                    LabelConfigInstance.SerialNos[key].NowValue = sNos[key];
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Runs when a real print begins: marks the preview dialog's result as OK and raises
        /// OnBeginPrint.
        /// </summary>
        private void pdLabel_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            pdLabel.DialogResult = System.Windows.Forms.DialogResult.OK;
            if (_BeginPrint != null)
            {
                _BeginPrint(sender, e);
            }
        }

        /// <summary>
        /// Click of the preview's print button. It clears TopMost so windows opened next are not
        /// kept behind the preview. With a custom data source printing is left to OnPrintViewPrint
        /// handlers; otherwise one copy is printed with ShowPrintWindow off, which opens the dialog
        /// with AutoPrint set.
        /// </summary>
        private void pmButton_Click(object sender, EventArgs e)
        {
            pdLabel.TopMost = false;
            if (_IsCustomDataSource)
            {
                if (_PrintViewPrint != null)
                {
                    _PrintViewPrint(null, null);
                }
            }
            else
            {
                this.ShowPrintWindow = false;
                PrintPage(1, true);
            }
        }
        #endregion
    }
}
