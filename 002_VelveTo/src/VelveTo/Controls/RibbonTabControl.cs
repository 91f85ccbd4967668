/*
 * A Windows Forms user control that holds RibbonTabPage children and shows one of them at a time
 * under a strip of clickable tab buttons. That strip sits along the top edge, or runs as a column
 * on the left or right side. Changes to font, size, dock style, item size, the close flag, the
 * default-button settings, page text, and added or removed pages each call SetRibbonTabButtons.
 * That method clears the TabButtonManager and rebuilds button rectangles for the pages from
 * startIndex onward, plus an optional leading default button and two scroll arrows. Mouse handlers
 * pass positions to the manager for hover and hit testing. A hit on a page button goes through
 * SelectedKey to the SelectedRibbonTabPage setter, which swaps page visibility and raises the
 * selection events. The nested TabpageCollection is the control's Controls collection and refuses
 * any child that is not a RibbonTabPage.
 */
namespace VelveTo.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using RibbonTabControls;

    /// <summary>
    /// Defines a RibbonTab - based UI control
    /// </summary>
    [Designer(typeof(ParentControlDesigner))]
    [ToolboxItem(false)]
    [DefaultEvent("OnSelectIndexChanged")] //默认事件： 属性默认值
    public class RibbonTabControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Gradient end color copied onto each tab button when SetRibbonTabButtons builds it, so a
        /// change only shows after the next rebuild.
        /// </summary>
        private Color tabButtonEndColor = Color.FromArgb(238, 245, 252);

        // The hight of the pages tab
        private int tabHeigth = 25;

        /// <summary>
        /// 标签宽度（左右停靠时）
        /// </summary>
        private int tabWidth;

        /// <summary>
        /// 显示关闭按钮
        /// </summary>
        private bool canCloseTab;

        /// <summary>
        /// 当前选择的表页
        /// </summary>
        private RibbonTabPage selectedRibbonTabPage;

        /// <summary>
        /// Scratch rectangle reused during a rebuild: it first holds the default button's bounds,
        /// then each tab button's bounds in turn.
        /// </summary>
        private Rectangle defaultButtonRect;

        /// <summary>
        /// Measured text size of whichever button is currently being laid out; overwritten for
        /// every button in SetRibbonTabButtons.
        /// </summary>
        private Size defaultButtonSize;

        /// <summary>
        /// 绘制右侧新增按钮
        /// </summary>
        private bool showDefaultButton= true;

        /// <summary>
        /// 标题：新增按钮文字
        /// </summary>
        private string defaultButtonText = "标 题";

        /// <summary>
        /// With the default Bottom style the tab strip runs across the top of the control and pages
        /// sit below it; Left and Right put a column of tabs ItemWidth wide on that side.
        /// </summary>
        private RibbonTabPageDockStyle tabPageDockStyle = RibbonTabPageDockStyle.Bottom;

        protected static readonly Size ourDefaultSize = new Size(200, 100);

        /// <summary>
        /// Holds the button rectangles keyed by page Name, plus special keys for the default and
        /// arrow buttons, and answers hit tests, hover and click state and drawing; it is cleared
        /// and refilled on every SetRibbonTabButtons call.
        /// </summary>
        TabButtonManager ribbonTabRectManage = new TabButtonManager();

        /// <summary>
        /// 底部标签按钮左侧起始坐标
        /// </summary>
        private int nextXaxis = 2;

        public Color backColor = Color.SkyBlue;

        // 起始显示按钮的序号
        int startIndex = 0;
        #endregion

        #region Properties: 颜色

        /// <summary>
        /// The setter neither rebuilds nor invalidates, so existing buttons keep their old color
        /// until something else triggers SetRibbonTabButtons.
        /// </summary>
        public Color TabButtonEndColor { get => tabButtonEndColor; set => tabButtonEndColor = value; }


        #endregion

        #region Events
        /// <summary>
        /// Raised from HitTestTabs when a click lands on the default button, with this control as
        /// sender and null arguments.
        /// </summary>
        public event EventHandler OnDefaultButtonClick;

        /// <summary>
        /// 选择索引改变事件
        /// </summary>
        public event EventHandler OnSelectIndexChanged;

        /// <summary>
        /// Raised by the SelectedRibbonTabPage setter before the selection moves, with the outgoing
        /// page as sender and null arguments; it only fires when a page was already selected.
        /// </summary>
        public event EventHandler OnPerSelectIndexChanged;

        /// <summary>
        ///  关闭事件
        /// </summary>
        public event RibbonTabCloseHandler OnRibbonTabClose;

        #endregion

        #region Properties: 控制关闭，默认Flase

        /// <summary>
        /// 显示关闭按钮
        /// </summary>
        public bool CanCloseTab
        {
            get
            {
                return canCloseTab;
            }
            set
            {
                // A rebuild is needed because GetTabButtonSize adds 18 pixels for the close glyph
                // when this flag is set, so every button width changes.
                canCloseTab = value;
                SetRibbonTabButtons();
                Invalidate();
            }
        }
        #endregion

        #region Properties： ItemWidth TabPgeDockStyle 为Left / Right TabButtonWidth

        public int ItemWidth
        {
            // A zero width falls back to 40 pixels; this value sizes the tab column in Left and
            // Right modes and is also used by HitTestTabs, ApplyDockStyle and DrawSelectTab.
            get { return tabWidth != 0 ? tabWidth : 40; }
            set
            {
                tabWidth = value;
                // Each page is laid out again because its Location and Size in Left and Right
                // modes are computed from ItemWidth.
                foreach (Control con in Controls)
                {
                    RibbonTabPage rpage = (con as RibbonTabPage);
                    this.ApplyDockStyle(rpage);
                } 

                SetRibbonTabButtons();
                Invalidate();
            }
        }

        #endregion

        #region Property： ItemHeigth TabPgeDockStyle 为Buttom ;  TabButtonHeight
        /// <summary>
        /// 标签高度（按钮高度）
        /// </summary>
        public int ItemHeigth
        {
            get { return tabHeigth; }
            set
            {
                // In Bottom mode this height sets the page's top offset, the hit-test band, the
                // height of each tab button and the band repainted on hover.
                tabHeigth = value;
                // Pages are laid out again because in Bottom mode their Location and Size are
                // derived from tabHeigth.
                foreach (Control con in Controls)
                {
                    RibbonTabPage rpage = (con as RibbonTabPage);
                    this.ApplyDockStyle(rpage);
                }

                SetRibbonTabButtons();
                Invalidate();
            }
        }

        #endregion

        #region ： 绘制右侧新增按钮 变量名ShowDefaultButton

        /// <summary>
        /// 绘制右侧新增按钮
        /// </summary>
        public bool ShowDefaultButton 
        {
            get
            {
                return showDefaultButton;
            }

            set
            {
                // The default button is only built in Bottom mode, so in Left or Right mode this
                // flag only affects the close guard in OnClickTabPage.
                showDefaultButton = value;
                SetRibbonTabButtons();
                Invalidate();
            }
        }

        #endregion

        #region ： 标题：新增按钮文字

        /// <summary>
        /// 标题：新增按钮文字
        /// </summary>
        public string DefaultButtonText
        {
            get
            {
                return defaultButtonText;
            }

            set
            {
                // The default button's width is measured from this text, so the strip has to be
                // laid out again.
                defaultButtonText = value;
                SetRibbonTabButtons();
                Invalidate();
            }
        }

        #endregion

        #region : Selected: RibbonTabPage; RibbonTabPageDockStyle

        /// <summary>
        /// 元素选择器。显示选择的按钮
        /// </summary>
        [Browsable(true)]
        [Editor(typeof(TabPageEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RibbonTabPage SelectedRibbonTabPage
        {
            get
            {
                // Stays null until the first page is added in RibbonTabControl_ControlAdded.
                return selectedRibbonTabPage;
            }

            set
            {
                // Choosing a page with the same Name as the current one returns at once, so no
                // events fire and nothing is redrawn.
                if (selectedRibbonTabPage.Name == value.Name)
                {
                    return;
                }

                if (selectedRibbonTabPage != null)
                {
                    // The outgoing page is hidden before OnPerSelectIndexChanged is raised, so
                    // handlers see it already hidden.
                    selectedRibbonTabPage.Visible = false;
                }

                if (selectedRibbonTabPage != null && OnPerSelectIndexChanged != null)
                {
                    OnPerSelectIndexChanged.Invoke(selectedRibbonTabPage, null);
                }

                selectedRibbonTabPage = value;

                if (selectedRibbonTabPage != null)
                {
                    // Only the selected page is visible; every other page stays hidden so the
                    // pages, which share the same bounds, never overlap on screen.
                    selectedRibbonTabPage.Visible = true;
                }

                if (OnSelectIndexChanged != null)
                {
                    // Raised after the new page is visible, with this control as sender and null
                    // arguments.
                    OnSelectIndexChanged.Invoke(this, null);
                }

                // The rebuild ends with SetClickButtonByKey on the new key, so the new tab is
                // drawn as selected; Refresh then repaints synchronously.
                SetRibbonTabButtons();
                Refresh();
            }
        }

        /// <summary>
        /// SelectRibbonTabIndex
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectIndex
        {
            get
            {
                if (selectedRibbonTabPage != null)
                {
                    // The index is the page's position in Controls, which is also the order the
                    // tab buttons are laid out in.
                    return Controls.IndexOf(SelectedRibbonTabPage);
                }
                // No selection reports -1.
                return -1;
            }

            set
            {
                // An index below zero or equal to or above the page count is ignored and the
                // selection stays as it was.
                if (value >= 0 && Controls.Count > value)
                {
                    // For example, with three pages a value of 3 or -1 changes nothing, while 2
                    // selects the third page through the setter and raises its events.
                    SelectedRibbonTabPage = Controls[value] as RibbonTabPage;
                }
            }
        }

        /// <summary>
        /// Gets the Controls collection as a RibbonTabPage collection.
        /// </summary>
        public List<RibbonTabPage> RibbonTabs
        {
            get
            {
                // A new list is built on each call, so adding to or removing from it does not
                // change Controls.
                List<RibbonTabPage> list = new List<RibbonTabPage>();
                if (Controls.Count > 0)
                {
                    foreach (Control control in Controls)
                    {
                        // The as cast gives null for a non-page child, though
                        // TabpageCollection.Add refuses such children.
                        list.Add(control as RibbonTabPage);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Gets or sets the selected RibbonTabPage.
        /// </summary>
        internal string SelectedKey
        {
            get
            {
                if (selectedRibbonTabPage != null)
                {
                    // The page Name is the key shared by the button manager, GetRect,
                    // DrawSelectTab and Controls.RemoveByKey.
                    return SelectedRibbonTabPage.Name;
                }

                return string.Empty;
            }

            set
            {
                // A linear search by Name where the first match wins; a name with no matching page
                // leaves the selection unchanged.
                foreach (Control control in Controls)
                {
                    RibbonTabPage itemRibbonTabPage = control as RibbonTabPage;
                    if (itemRibbonTabPage.Name.Equals(value))
                    {
                        SelectedRibbonTabPage = itemRibbonTabPage;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// TabPageDockStyle
        /// </summary>
        public RibbonTabPageDockStyle TabPageDockStyle 
        {
            get
            {
                return tabPageDockStyle;
            }

            set
            {
                // Every page is laid out for the new style, then the buttons are rebuilt, because
                // button geometry, hit testing and the border path all switch on this value.
                tabPageDockStyle = value;
                foreach (Control control in Controls)
                {
                    RibbonTabPage itemRibbonTabPage = control as RibbonTabPage;
                    this.ApplyDockStyle(itemRibbonTabPage);
                }

                SetRibbonTabButtons();
                Invalidate();
            }
        }

        #endregion

        #region Constructor: 默认构造函数
        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonTabControl"/> class.
        /// </summary>
        public RibbonTabControl()
        {
            // Creates the components container and sets DPI-based scaling before the event
            // handlers are attached.
            InitializeComponent();
            // Adding and removing pages, resizing, and font changes all lead back to
            // SetRibbonTabButtons through these handlers.
            ControlAdded += new ControlEventHandler(RibbonTabControl_ControlAdded);
            ControlRemoved += new ControlEventHandler(RibbonTabControl_ControlRemoved);
            SizeChanged += new System.EventHandler(RibbonTabControl_SizeChanged);

            MouseMove += new MouseEventHandler(RibbonTabControl_MouseMove);
            MouseClick += new MouseEventHandler(RibbonTabControl_MouseClick);
            MouseLeave += new EventHandler(RibbonTabControl_MouseLeave);
            FontChanged += new EventHandler(RibbonTabControl_FontChanged);
            BackColor = Color.Transparent;
            // No child exists yet, so this has no effect; the first page added becomes selected in
            // RibbonTabControl_ControlAdded instead.
            SelectIndex = 0;
            // Double buffering lets the frequent hover invalidations repaint without flicker.
            DoubleBuffered = true;
        }

        /// <summary>
        /// 当此Font属性从更改时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RibbonTabControl_FontChanged(object sender, EventArgs e)
        {
            // Button sizes are measured with Font, so a font change requires a rebuild; no repaint
            // is requested here.
            SetRibbonTabButtons();
        }

        /// <summary>
        /// 当鼠标离开控件时发生。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RibbonTabControl_MouseLeave(object sender, EventArgs e)
        {
            // Hover state is cleared, then the band of height tabHeigth across the top is
            // repainted so the highlight disappears.
            ribbonTabRectManage.ClearEnterButton();
            Invalidate(new Rectangle(0, 0, Width, tabHeigth));
        }

        /// <summary>
        /// 当用户单击下面的按钮时发生。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RibbonTabControl_MouseClick(object sender, MouseEventArgs e)
        {
            // The click is hit tested, then Refresh repaints the whole control synchronously so
            // the new click and selection state shows at once.
            HitTestTabs(e.Location,false);
            this.Refresh();
        }

        /// <summary>
        /// 当鼠标指针移动且悬停。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RibbonTabControl_MouseMove(object sender, MouseEventArgs e)
        {
            bool change = false;
            // A true return or a change reported through the ref flag each lead to repainting the
            // top band.
            if (ribbonTabRectManage.SetEnterButton(e.Location,ref change))
            {
                Invalidate(new Rectangle(0, 0, Width, tabHeigth));
            }
            if (change)
            {
                Invalidate(new Rectangle(0, 0, Width, tabHeigth));
            }
        }

        /// <summary>
        /// RibbonTabControl_SizeChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RibbonTabControl_SizeChanged(object sender, EventArgs e)
        {
            // The arrow positions (Width - 29 and Width - 15) and the overflow limit (Width - 36)
            // depend on Width, so buttons are rebuilt; pages follow the resize through their
            // Anchor.
            SetRibbonTabButtons();
            Refresh();
        }

        /// <summary>
        /// 通过坐标系设置选择
        /// </summary>
        /// <param name="pos"></param>
        internal void ClickTabAt(Point pos)
        {
            // Internal entry point that hit tests a position without a real mouse event.
            HitTestTabs(pos, true);
        }
        /// <summary>
        /// 通过坐标系设置选择
        /// </summary>
        /// <param name="pos"></param>
        internal void HitTestTabs(Point pos, bool isHoverActive)
        {
            //判断是否符合条件
            bool isTopRect = false;
            // First checks that the point is inside the tab band for the current dock style. For
            // example, in Bottom mode with tabHeigth 25, a point at Y 30 returns at once. In Right
            // mode with Width 300 and ItemWidth 40, only X of 260 or more passes.
            switch (tabPageDockStyle)
            {
                case RibbonTabPageDockStyle.Bottom:
                    if (pos.Y <= tabHeigth)
                    {
                        isTopRect = true;
                    }
                    break;
                case RibbonTabPageDockStyle.Left:
                    if (pos.X <= ItemWidth)
                    {
                        isTopRect = true;
                    }
                    break;
                case RibbonTabPageDockStyle.Right:
                    if (pos.X >= this.Width- ItemWidth)
                    {
                        isTopRect = true;
                    }
                    break;
                default:
                    break;
            }
            if (!isTopRect)
            {
                return;
            }

            // The manager is told about the click before the filters below, so clicks on the
            // arrows, the default button or the current tab still reach it.
            string selkey = ribbonTabRectManage.GetButtonKey(pos);

            ribbonTabRectManage.SetClickButton(selkey, pos);

            //防止选择了同一个tabpage时重复触发事件
            if (SelectedKey == selkey || selkey.Equals(ribbonTabRectManage.DefaultMoveLeftKey) || selkey.Equals(ribbonTabRectManage.DefaultMoveRightKey))
            {
                // Clicking the current tab or an arrow never changes the selection, which keeps
                // the selection events from firing twice for the same page.
                return;
            }

            // An empty key means no button lies under the point, so nothing changes.
            if (!string.IsNullOrEmpty(selkey))
            {
                if (selkey.Equals(ribbonTabRectManage.DefaultButtonKey))
                {
                    if (OnDefaultButtonClick != null)
                    {
                        // The default button is not a page, so it raises its own event and returns
                        // without touching the selection.
                        OnDefaultButtonClick.Invoke(this, null);
                    }
                    this.Refresh();

                    return;
                }

                // Setting SelectedKey raises OnSelectIndexChanged through the
                // SelectedRibbonTabPage setter, so a click that changes the tab raises that event
                // once.
                SelectedKey = selkey;
            }
        }

        /// <summary>
        /// RibbonTabControl_ControlAdded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RibbonTabControl_ControlAdded(object sender, ControlEventArgs e)
        {
            // Only RibbonTabPage children are handled here.
            if (e.Control is RibbonTabPage)
            {
                RibbonTabPage rpage = (e.Control as RibbonTabPage);

                // The new page is positioned and anchored for the current dock style before it is
                // shown.
                this.ApplyDockStyle(rpage);

                // A page whose text changes has its button width measured again through
                // ResetButtons.
                rpage.OnTextChanged += new EventHandler(ResetButtons);

                // The first page becomes the selection by writing the field directly, so no
                // selection events fire for it; every later page starts hidden.
                if (selectedRibbonTabPage == null)
                {
                    rpage.Visible = true;
                    selectedRibbonTabPage = rpage;
                }
                else
                {
                    rpage.Visible = false;
                }

                // The strip is rebuilt so the new page gets a button, then the control is
                // repainted.
                SetRibbonTabButtons();
                Refresh();
            }
        }

        /// <summary>
        /// 改变文本重绘标签按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetButtons(object sender, EventArgs e)
        {
            // Runs when a page's text changes, because tab widths come from the measured text.
            SetRibbonTabButtons();
            Refresh();
        }

        /// <summary>
        /// RibbonTabControl_ControlRemoved
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RibbonTabControl_ControlRemoved(object sender, ControlEventArgs e)
        {
            // The selection is not changed here; OnClickTabPage picks the next page itself after a
            // close.
            SetRibbonTabButtons();
        }

        /// <summary>
        /// 给RibbonTabPage设置宽高等属性
        /// </summary>
        /// <param name="ribbonPage"></param>
        private void ApplyDockStyle(RibbonTabPage ribbonPage)
        {
            // Example for Bottom mode with ClientSize 200x100 and tabHeigth 25: the page goes at
            // (1,26) with size 198x73, leaving a 1-pixel border. For Left mode with Width 200,
            // Height 100 and ItemWidth 40: (40,0) with size 159x99. For Right mode: (1,0) with
            // size 158x99.
            switch (TabPageDockStyle)
            {
                case RibbonTabPageDockStyle.Bottom:
                    ribbonPage.Location = new Point(1, tabHeigth + 1);
                    ribbonPage.Size = new Size(ClientSize.Width - 2, ClientSize.Height - tabHeigth - 2);
                    // Anchoring on all four sides makes the page follow later resizes of the
                    // control without this method running again.
                    ribbonPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    break;
                case RibbonTabPageDockStyle.Left:
                    ribbonPage.Location = new Point(ItemWidth, 0);
                    ribbonPage.Size = new Size(Width - ItemWidth - 1, Height - 1);
                    ribbonPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right; 
                    break;
                case RibbonTabPageDockStyle.Right:
                    ribbonPage.Location = new Point(1, 0);
                    ribbonPage.Size = new Size(Width - ItemWidth - 2, Height - 1);
                    ribbonPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    break;
                default:
                    break;
            }
            // The page receives the same dock style and loses its own border, since DrawSelectTab
            // draws the border.
            ribbonPage.DockStyle = TabPageDockStyle;
            ribbonPage.BorderStyle = BorderStyle.None;
        }

        #endregion

        #region Methods

        #region Override Method OnPaint: 绘制背景和边框

        /// <summary>
        /// 绘制背景和边框
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Buttons are drawn first, then the border path on top of them.
            base.OnPaint(e);
            //绘制按钮
            ribbonTabRectManage.DrawButtons(e.Graphics);

            //绘制边框
            this.DrawSelectTab(e.Graphics);
        }

        /// <summary>
        /// 绘制选中区域
        /// </summary>
        /// <param name="g"></param>
        private void DrawSelectTab(Graphics g)
        {
            // The border is an open path that starts at one edge of the selected tab and runs
            // around the page area to the other edge. This leaves the tab joined to the page. In
            // Bottom mode with Width 200, Height 100, tabHeigth 25 and a tab spanning X 50 to 110,
            // it runs (50,25) to (0,25) to (0,99) to (199,99) to (199,25) to (110,25).
            Rectangle selectrect = ribbonTabRectManage.GetRect(SelectedKey);
            using (GraphicsPath boderPath = new GraphicsPath())
            {
                switch (TabPageDockStyle)
                {
                    case RibbonTabPageDockStyle.Bottom:
                        boderPath.AddLine(new Point(selectrect.X, tabHeigth), new Point(0, tabHeigth));
                        boderPath.AddLine(new Point(0, tabHeigth), new Point(0, Height - 1));
                        boderPath.AddLine(new Point(0, Height - 1), new Point(Width - 1, Height - 1));
                        boderPath.AddLine(new Point(Width - 1, Height - 1), new Point(Width - 1, tabHeigth));
                        boderPath.AddLine(new Point(Width - 1, tabHeigth), new Point(selectrect.Right, tabHeigth));
                        break;
                    case RibbonTabPageDockStyle.Left:
                        boderPath.AddLine(new Point(ItemWidth - 1, selectrect.Top), new Point(ItemWidth - 1, 0));
                        boderPath.AddLine(new Point(ItemWidth - 1, 0), new Point(Width - 1, 0));
                        boderPath.AddLine(new Point(Width - 1, 0), new Point(Width - 1, Height - 1));
                        boderPath.AddLine(new Point(Width - 1, Height - 1), new Point(ItemWidth - 1, Height - 1));
                        boderPath.AddLine(new Point(ItemWidth - 1, Height - 1), new Point(ItemWidth - 1, selectrect.Bottom));
                        break;
                    case RibbonTabPageDockStyle.Right:
                        boderPath.AddLine(new Point(Width - ItemWidth, selectrect.Top), new Point(Width - ItemWidth, 0));
                        boderPath.AddLine(new Point(Width - ItemWidth, 0), new Point(0, 0));
                        boderPath.AddLine(new Point(0, 0), new Point(0, Height - 1));
                        boderPath.AddLine(new Point(0, Height - 1), new Point(Width - ItemWidth - 1, Height - 1));
                        boderPath.AddLine(new Point(Width - ItemWidth - 1, Height - 1), new Point(Width - ItemWidth - 1, selectrect.Bottom));
                        break;
                    default:
                        break;
                }
               
                // Draws the whole path with a one-pixel pen in a fixed color.
                g.DrawPath(new Pen(Color.FromArgb(157, 183, 217), 1), boderPath);
            }
        }
        #endregion

        #region Method： Set TabPage Buttons

        /// <summary>
        /// Sets the Ribbon Tab buttons.
        /// </summary>
        public void SetRibbonTabButtons()
        {
            // The manager starts empty on each rebuild and measures and draws with the control's
            // current font.
            ribbonTabRectManage.Clear();
            ribbonTabRectManage.TextFont = Font;
            //添加左移按钮
            RibbonTabButton moveLeft = new RibbonTabButton(new Rectangle(Width - 29, 2, 12, 20));
            // Both arrows are fixed 12x20 boxes near the right edge; with Width 300 they sit at X
            // 271 and 285. They start disabled and are only added to the manager when the loop
            // below enables one of them.
            moveLeft.ID = ribbonTabRectManage.DefaultMoveLeftKey;
            moveLeft.TabButtonStyle = TabPageDockStyle;
            moveLeft.ShowCloseButton = false;
            moveLeft.ShowStart = false;
            moveLeft.Enable = false;
            moveLeft.IsSwitchButton = true;
            moveLeft.Text = "＜";
            // The arrow handlers change startIndex and rebuild, which scrolls the strip one page
            // at a time.
            moveLeft.AddClick(new EventHandler(OnMoveLeftClick));
            //添加右移按钮
            RibbonTabButton moveRight = new RibbonTabButton(new Rectangle(Width - 15, 2, 12, 20));
            moveRight.ID = ribbonTabRectManage.DefaultMoveRightKey;
            moveRight.TabButtonStyle = TabPageDockStyle;
            moveRight.ShowCloseButton = false;
            moveRight.ShowStart = false;
            moveRight.Enable = false;
            moveRight.IsSwitchButton = true;
            moveRight.Text = "＞";
            moveRight.AddClick(new EventHandler(OnMoveRightClick));

            //添加新增按钮
            if (showDefaultButton && TabPageDockStyle == RibbonTabPageDockStyle.Bottom)
            {
                // The default button is laid out first at nextXaxis. Its width is the text width
                // with a floor of 40, plus 6, and nextXaxis then advances by the floored width
                // plus 9. For a 30-pixel text the button is 46 wide and nextXaxis goes from 2 to
                // 51, leaving a 3-pixel gap.
                defaultButtonSize = GetTabButtonSize(DefaultButtonText);
                defaultButtonRect = new Rectangle(nextXaxis, 0, (defaultButtonSize.Width < 40 ? 40 : defaultButtonSize.Width) + 6, ItemHeigth);
                RibbonTabButton defaultButton = new RibbonTabButton(defaultButtonRect);
                defaultButton.IsTabButton = false;
                // Inside this branch ShowDefaultButton is true, so the button is always enabled.
                defaultButton.Enable = ShowDefaultButton;
                defaultButton.Text = defaultButtonText;
                nextXaxis += (defaultButtonSize.Width < 40 ? 40 : defaultButtonSize.Width) + 3 + 6;
                ribbonTabRectManage.Add(ribbonTabRectManage.DefaultButtonKey, defaultButton);
            }
             
            // 添加控件==添加标签按钮
            if (Controls.Count > 0)
            {
                for (int i = 0; i < Controls.Count; i++) //循环遍历添加控件
                {
                    // Pages before startIndex have been scrolled off and get no button, so they
                    // cannot be hit or drawn.
                    if (i >= startIndex)
                    {
                        RibbonTabPage tabpage = (Controls[i] as RibbonTabPage); //创建标签
                                                                 //添加显示开始编辑标识 *
                        string str = string.IsNullOrEmpty(tabpage.Text) ? tabpage.Name : tabpage.Text; 
                        // The star is added only for measuring, so the width leaves room for it;
                        // the button text below is set without it, and ShowStart is passed on
                        // separately.
                        if (tabpage.ShowStart)
                        {
                            str += "*";
                        }

                        defaultButtonSize = GetTabButtonSize(str);
                        switch (TabPageDockStyle)
                        {
                            // Horizontal layout: width is text width + 2, height ItemHeigth + 1,
                            // and the next button starts 5 pixels after this one. For example,
                            // nextXaxis 51 and text width 60 give a button at X 51, 62 wide, and
                            // the next one at 118.
                            case RibbonTabPageDockStyle.Bottom:
                                defaultButtonRect = new Rectangle(nextXaxis, 0, defaultButtonSize.Width + 2, ItemHeigth+1);
                                nextXaxis += defaultButtonRect.Width + 3 + 2; //循环累加  
                                break;
                            // Vertical layout reuses nextXaxis as the Y coordinate; each button is
                            // ItemWidth wide and text height + 10 tall. A 17-pixel text height
                            // gives 27 pixels, and Y then advances by 32.
                            case RibbonTabPageDockStyle.Left:
                                defaultButtonRect = new Rectangle(0, nextXaxis, ItemWidth, defaultButtonSize.Height + 10);
                                nextXaxis += defaultButtonRect.Height + 3 + 2; //循环累加  
                                break;
                            case RibbonTabPageDockStyle.Right:
                                // The right column starts at Width - ItemWidth - 1, one pixel left
                                // of the page's right edge.
                                defaultButtonRect = new Rectangle(Width - ItemWidth-1, nextXaxis, ItemWidth, defaultButtonSize.Height + 10);
                                nextXaxis += defaultButtonRect.Height + 3 + 2; //循环累加  
                                break;
                            default:
                                break;
                        }
                      
                     
                        //判断是否有标签超出，隐藏左移右移按钮
                        bool overflow = (TabPageDockStyle == RibbonTabPageDockStyle.Right ? defaultButtonRect.Width : defaultButtonRect.Right) > Width - 36;
                        // The button overflows when its right edge (or its width, in Right mode)
                        // passes Width - 36, which keeps it clear of the arrows. With Width 300
                        // the limit is 264, so a button ending at 270 overflows. Left and Right
                        // modes compare ItemWidth against that limit.
                        if (overflow || i == Controls.Count || startIndex > 0)
                        {
                            // The left arrow is enabled whenever pages have been scrolled off, and
                            // the right arrow whenever a button did not fit.
                            if (startIndex > 0)
                            {
                                moveLeft.Enable = true;
                            }
                            else
                            {
                                moveLeft.Enable = false;
                            }
                            if (overflow)
                            {
                                moveRight.Enable = true;
                            }
                            else
                            {
                                moveRight.Enable = false;
                            }

                            if (overflow)
                            {
                                // The button that does not fit is left out, and so is every page
                                // after it.
                                break;
                            }
                        }

                        // The button ID is the page Name, so clicks and selection lookups map back
                        // to the page through Controls by name.
                        RibbonTabButton submittedButton = new RibbonTabButton(defaultButtonRect);
                        submittedButton.ID = tabpage.Name;
                        submittedButton.TabButtonStyle = TabPageDockStyle;
                        submittedButton.Enable = tabpage.Enabled;
                        // The close glyph shows on every tab when CanCloseTab is set;
                        // GetTabButtonSize has already added room for it.
                        submittedButton.ShowCloseButton = canCloseTab;
                        submittedButton.ShowStart = tabpage.ShowStart;
                        submittedButton.gradientEndColor = TabButtonEndColor;
                        submittedButton.Text = string.IsNullOrEmpty(tabpage.Text) ? tabpage.Name : tabpage.Text;//添加Text属性控件
                        // Clicking the close glyph calls OnClickTabPage with this button as
                        // sender.
                        submittedButton.AddCloseClick(new EventHandler(OnClickTabPage));//添加关闭事件
                        ribbonTabRectManage.Add(tabpage.Name, submittedButton);
                    }
                }
            }


            // The arrows are added after the tab buttons, and only when at least one of them is
            // enabled.
            if (moveLeft.Enable || moveRight.Enable)
            {
                ribbonTabRectManage.Add(ribbonTabRectManage.DefaultMoveLeftKey, moveLeft);
                ribbonTabRectManage.Add(ribbonTabRectManage.DefaultMoveRightKey, moveRight);
            }

            // Clear dropped the click state, so it is set again for the current selection.
            ribbonTabRectManage.SetClickButtonByKey(SelectedKey);

            // nextXaxis is a shared running coordinate, so it goes back to the 2-pixel margin for
            // the next rebuild.
            nextXaxis = 2; //Reset counter 
        }

        /// <summary>
        /// 点击事件：点击之后左侧滚动查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMoveLeftClick(object sender, EventArgs e)
        {
            // Moves the first visible page back by one and rebuilds the strip.
            if((sender as RibbonTabButton).Enable)
            {
                startIndex -= 1;
                this.SetRibbonTabButtons();
                this.Invalidate();
            }
        }
         
        /// <summary>
        /// 点击事件：点击之后右侧滚动查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMoveRightClick(object sender, EventArgs e)
        {
            // Moves the first visible page forward by one, then rebuilds so the next page's button
            // fits inside the limit.
            startIndex += 1;
            this.SetRibbonTabButtons();
            this.Invalidate();
        }

        /// <summary>
        /// 点击标签移除按钮触发事件OnRibbonTabClose
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickTabPage(object sender, EventArgs e)
        {
          
            // The sender is the tab button whose close glyph was clicked.
            RibbonTabButton tabButton = sender as RibbonTabButton;
            if (tabButton != null)
            {
                //判断是否可以移除，最后一个按钮移除了改变页码
                if (showDefaultButton && TabPageDockStyle == RibbonTabPageDockStyle.Bottom)
                {
                    // In Bottom mode with the default button shown, the manager also holds that
                    // button. A count of 2 therefore means one tab is left, and closing is
                    // refused. Without the default button the limit is a count of 1.
                    if (ribbonTabRectManage.Count == 2)
                    {
                        return;
                    }
                }
                else
                {
                    if (ribbonTabRectManage.Count == 1)
                    {
                        return;
                    }
                }

                // Handlers may set CancelClose to true to keep the page.
                RibbonEventArgs ribbonTabClosingEventArgs = new RibbonEventArgs();
                ribbonTabClosingEventArgs.RibbonTabName = tabButton.ID;
                ribbonTabClosingEventArgs.CancelClose = false;

                if (OnRibbonTabClose != null)
                {
                    // The sender is the currently selected page, which need not be the one
                    // closing; the closing page's name is in RibbonTabName.
                    OnRibbonTabClose.Invoke(this.selectedRibbonTabPage, ribbonTabClosingEventArgs);
                }

                if (ribbonTabClosingEventArgs.CancelClose)
                {
                    return;
                }

                // The index is taken before removal, so the page that moves into that slot can be
                // selected. Closing index 1 of 3 selects the former third page at index 1. Closing
                // index 2 of 3 fails the test below and selects index 1.
                int removepage = Controls.IndexOfKey(tabButton.ID);

                // Removing the page raises ControlRemoved, which rebuilds the buttons before the
                // new selection is set.
                Controls.RemoveByKey(tabButton.ID);

                if (removepage < Controls.Count)
                {
                    SelectedRibbonTabPage = Controls[removepage] as RibbonTabPage;
                }
                else
                {
                    SelectedRibbonTabPage = Controls[removepage - 1] as RibbonTabPage;
                }
            }
        }
        /// <summary>
        /// 获取标签宽高
        /// </summary>
        /// <param name="text"></param>
        /// <returns>宽高</returns>
        private Size GetTabButtonSize(string text)
        {
            //标签宽度和高度必须动态获取。不然显示不完全
            Bitmap loadBitmap = new Bitmap(10, 10);
            // A small bitmap gives a Graphics surface for measuring text without drawing on the
            // control.
            Graphics g = Graphics.FromImage(loadBitmap);
            // Measures with the control's Font, the same font the manager is given for drawing.
            SizeF textSize = g.MeasureString(text, Font);
            if (canCloseTab)
            {
                // 18 extra pixels leave room for the close glyph.
                textSize = new SizeF(18 + textSize.Width, textSize.Height); //加18宽度 支持删除标签
            }
            // Rounds to the nearest pixel, so a measured 42.6 by 16.4 becomes 43 by 16.
            return Size.Round(textSize);
        }
        #endregion

        #region Create()
        /// <summary>
        /// 创建包含ribbonTabPages集合的控件实例
        /// </summary>
        /// <returns></returns>
        protected override ControlCollection CreateControlsInstance()
        {
            // Replaces the standard Controls collection with TabpageCollection, so only pages can
            // become children.
            return new TabpageCollection(this);

        }
        /// <summary>
        /// 销毁
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when the control is disposed explicitly,
            // not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }
        #endregion

        #endregion

        #region TabpageCollection track汇总集合类

        #region Nested type: TabpageCollection

        /// <summary>
        /// TabpageCollection
        /// </summary>
        [ComVisible(false)]
        public class TabpageCollection : Control.ControlCollection
        {
            #region Fields

            RibbonTabControl owner;
            #endregion

            #region Constructor

            /// <summary>
            /// Initializes a new instance of the <see cref="TabpageCollection"/> class.
            /// </summary>
            /// <param name="owner">ControlCollectionOwner</param>
            public TabpageCollection(RibbonTabControl owner): base(owner)
            {
                this.owner = owner;
            }
            #endregion

            #region Methods

            /// <summary>
            /// Add
            /// </summary>
            /// <param name="value">RibbonTabPage</param>
            public override void Add(Control value)
            {
                // Anything other than a RibbonTabPage throws before it is added, so ControlAdded
                // only ever sees pages.
                if (!(value is RibbonTabPage))
                {
                    throw new ArgumentException("RibbonTabPage is accepted only");
                }
                base.Add(value);
            }

            /// <summary>
            /// Remove
            /// </summary>
            /// <param name="value">RibbonTabPage</param>
            public override void Remove(Control value)
            {
                // Removal just passes through to the base class; the owner then reacts through its
                // ControlRemoved handler.
                base.Remove(value);
            }
            #endregion
        }

        #endregion

        #endregion
    }
}
