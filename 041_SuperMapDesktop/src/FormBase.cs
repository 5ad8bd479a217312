/*
 * Builds the application's main window around a Janus ribbon, a dock panel manager that hosts MDI
 * children as tabs or windows, and manager objects created once in InitializeFormBase. LoadUI
 * empties the ribbon, context menus, status bar, dock bars and processes, then reloads them from
 * the active work environment and raises Loading, BeforeLoaded, Loaded and LoadedUI. Key presses
 * go through FormBase_KeyDown into a per-form-type shortcut table that RegisterShortcut fills; F11
 * and Escape switch full screen, which saves window and dock-bar state into fields that
 * ExitFullScreen writes back. Ribbon, context-menu and status-bar items are walked recursively,
 * both to broadcast FormControlEvents and to refresh their enabled and check state. The ThemeStyle
 * setter and RefreshThemeStyle push one theme object to the dock panels, ribbon, tabs, title bar
 * and status bars.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using Janus.Windows.UI.Dock;
using SuperMap.UI.Controls;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using UIPanel = Janus.Windows.UI.Dock.UIPanel;


namespace SuperMap.Desktop
{
    /// <summary>
    /// <para>ChineseDescription:窗体基类。</para>
    /// <para>EnglishDescription:This class is a basis class for form. </para>
    /// </summary>
    /// <example/>
    /// <para>ChineseExample:暂无。</para>
    /// <para>EnglishExample:No.</para>
    public class FormBase : Form, IFormMain, IForm, IShortcut
    {
        #region 变量定义
        #region 变量定义

        /// <summary>
        /// SetWindowLong and GetWindowLong are user32 imports used as a pair in FormBase_Load to
        /// read a window style word, change it and write it back on the MDI client's handle. They
        /// are protected, so derived forms can call them as well.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        protected static extern int SetWindowLong(IntPtr hwnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll", EntryPoint = "GetWindowLong", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        protected static extern int GetWindowLong(IntPtr hwnd, int nIndex);
        /// <summary>
        /// Called at the end of LoadUI with this form's handle, so the main window is brought to
        /// the front after its interface has been rebuilt.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// These four fields hold the border style, window state, location and client size from
        /// just before SetFullScreen changed them. ExitFullScreen writes them back in a fixed
        /// order, so they only mean something while full screen is on.
        /// </summary>
        private FormBorderStyle m_beforeFormBorderStyle;
        private FormWindowState m_beforeFormWindowState;
        private Point m_beforeLocation;
        private Size m_beforeSize;
        /// <summary>
        /// One entry per dock bar, holding its Visible flag at the moment full screen began; index
        /// i matches DockBarManager[i]. It stays null until full screen is first entered.
        /// </summary>
        private bool[] m_dockbarVisibleStates;
        /// <summary>
        /// m_hasNegative is true while the window is in its low-height mode (height under 300
        /// pixels). m_beforeMinsize remembers whether the ribbon was minimized before that mode
        /// forced it. FormBase_SizeChanged uses the pair so that the mode is entered and left only
        /// once each time the height crosses the threshold.
        /// </summary>
        private bool m_beforeMinsize = false, m_hasNegative = false;

        /// <summary>
        /// 快捷键
        /// </summary>
        private Dictionary<Type, Dictionary<Keys, ICtrlAction>> m_formKeys;

        /// <summary>
        /// Ribbon窗体Tab集合映射关系缓存
        /// </summary>
        private List<_RibbonTab> m_ribbonTabs;

        /// <summary>
        /// 菜单项合并Tab集合映射关系缓存（key：命令Key；value：菜单项合并Tabs）
        /// </summary>
        private Dictionary<String, RibbonContextualTab> m_mergeContainers;

        /// <summary>
        /// Backing value of the internal DesignMode property. It is separate from IsDesigning,
        /// which FormBase_KeyDown checks and which this class always answers with false.
        /// </summary>
        private bool m_designMode;
        /// <summary>
        /// Rectangle that m_ribbon_Paint outlines in red on the ribbon whenever its width is
        /// positive. Switching ribbon tabs resets it to empty, which turns the outline off.
        /// </summary>
        private Rectangle m_drawRect;
        #endregion
        #region 内嵌管理类
        /// <summary>
        /// Manager objects created once in InitializeFormBase. Several of them wrap m_ribbon or
        /// m_dockManager, and the public properties further down hand them out through their
        /// interfaces.
        /// </summary>
        private _FormManager m_formManager;
        /// <summary>
        /// Starts as MdiTab, which matches TabbedMdi = true on the dock manager in
        /// InitializeComponent. After that, only SetMdiFormType changes it, and only once
        /// MdiFormTypeChanging has not been cancelled.
        /// </summary>
        private MdiFormType m_mdiFormType = MdiFormType.MdiTab;
        private _ContextMenuManager m_contextMenuManager;
        private _StartMenuManager m_startMenuManager;
        private _DockBarManager m_dockbarManager;
        private _StatusBarManager m_statusBarManager;
        /// <summary>
        /// Returned by the StatusBar property. ChangeStatusBarThemeStyle skips it while it is null.
        /// </summary>
        private _StatusBar m_statusBar;
        private _RecentFileManager m_recentFileManager;
        private _RibbonManager m_ribbonManager;
        private _MdiTabGroupManager m_mdiTabGroupManager;
        private _BindGroupManager m_bindGroupManager;
        #endregion

        private ColorScheme m_colorScheme;

        /// <summary>
        /// While true, FormBase_KeyDown does not run a matched shortcut, so a focused text box
        /// keeps its own key behaviour. Outside code sets it through IsInputText.
        /// </summary>
        private bool m_isInputText;
        /// <summary>
        /// Current theme. It is null until InitializeThemeStyle, or the White fallback in
        /// InitializeFormBase, assigns one; every Change...ThemeStyle method reads it.
        /// </summary>
        private ThemeStyle m_themeStyle;
        /// <summary>
        /// Full-screen flag for the tabbed and windowed MDI modes. In SDI mode the FullScreen
        /// property reads the active child's flag instead, and this one stays unchanged.
        /// </summary>
        private bool m_fullScreen;

        /// <summary>
        /// Dockbar自动收起的计时器
        /// </summary>
        private DockBarTimer m_dockBarTimer;

        /// <summary>
        /// Defaults to Custom; the RibbonControlBoxMode setter maps this value onto the Janus
        /// ribbon's own ControlBoxMode.
        /// </summary>
        private RibbonControlBoxMode m_RibbonControlBoxMode = RibbonControlBoxMode.Custom;
        #endregion

        #region 事件字段
        /// <summary>
        /// Raised by FormBase_KeyDown after the design-mode check and before F11 or shortcut
        /// handling, with the same KeyEventArgs the form received.
        /// </summary>
        internal event KeyEventHandler PreKeyDown;
        /// <summary>
        /// Private, so only this class can subscribe to it. FormBase_Layout raises it on every
        /// layout pass that happens while the window is minimized, which can be more than once per
        /// minimize.
        /// </summary>
        private event EventHandler Minimized;
        /// <summary>
        /// 标识主窗口使用加载插件
        /// 废弃事件
        /// 使用IMainFormUse接口处理加载
        /// </summary>
        [Obsolete]
        public static event EventHandler LoadedUI;
        /// <summary>
        /// 标识主窗口使用加载插件
        /// 废弃事件
        /// 使用IMainFormUse接口处理加载
        /// </summary>
        [Obsolete]
        public static event EventHandler LoadingUI;
        /// <summary>
        /// MDI窗口加载模式方式发生更改的时触发。
        /// </summary>
        public event MdiFormTypeChangingHandler MdiFormTypeChanging;

        /// <summary>
        /// MDI窗口加载模式发生更改。
        /// </summary>
        public event MdiFormTypeChangedHandler MdiFormTypeChanged;

        /// <summary>
        /// 切换皮肤前触发
        /// </summary>
        public event ThemeStyleChangingEventHandler ThemeStyleChanging;
        /// <summary>
        /// 切换皮肤后触发
        /// </summary>
        public event ThemeStyleChangedEventHandler ThemeStyleChanged;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormBase()
        {
            // All setup is shared with the internal constructor through InitializeFormBase.
            InitializeFormBase();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        internal FormBase(bool registerUI)
        {
            InitializeFormBase();
            // Only this constructor can subscribe to the work environment's ReloadUI. With
            // registerUI true, every reload signal rebuilds this window's interface through
            // ReloadUI and LoadUI; the public constructor never subscribes.
            if (registerUI)
            {
                Application.ActiveApplication.WorkEnvironmentManager.ReloadUI += new EventHandler(ReloadUI);
            }
        }

        /// <summary>
        /// Hooks up the ribbon, dock manager and form events, builds the managers and applies the
        /// saved theme. The whole body sits in one try block, so an exception part-way through
        /// leaves the later steps undone and only writes the stack trace to the application output.
        /// </summary>
        private void InitializeFormBase()
        {
            try
            {
                // Load is hooked before InitializeComponent runs, so FormBase_Load can adjust the
                // MDI client's style once window handles exist.
                Load += new EventHandler(FormBase_Load);
                InitializeComponent();
                UpdateRibbonBuildInTexts(); //Ribbon菜单栏修改默认文本值(例如：系统自带的Quick Access，修改为快速访问)
                UpdatePanelBuildInTexts();
                // InitializeComponent has already set IsMdiContainer, and this line sets it again.
                // The MdiClient control this creates is what FormBase_Load and the TabIndex loop
                // below look for.
                IsMdiContainer = true;
                // m_IsModified starts as true while m_bNeedSave stays false, because assigning the
                // field directly bypasses the IsModified setter, which would copy the value into
                // NeedSave.
                m_IsModified = true;
                // The managers are created after InitializeComponent because several of them take
                // m_ribbon or m_dockManager, which only exist once InitializeComponent has run.
                this.m_formManager = new _FormManager(this);
                this.m_dockbarManager = new _DockBarManager(this.m_dockManager);
                this.m_statusBarManager = new _StatusBarManager();                
                this.m_ribbonManager = new _RibbonManager(this.m_ribbon);
                this.m_recentFileManager = new _RecentFileManager();
                this.m_mdiTabGroupManager = new _MdiTabGroupManager(this.m_dockManager);
                this.m_contextMenuManager = new _ContextMenuManager();
                this.m_startMenuManager = new _StartMenuManager();
                this.m_bindGroupManager = new _BindGroupManager();

                // Caches read by AddRibbonTab, RemoveRibbonTab, GetRibbonTab and the child-form
                // contextual tab methods. They are created here, so those methods never see null.
                this.m_ribbonTabs = new List<_RibbonTab>();
                this.m_mergeContainers = new Dictionary<String, RibbonContextualTab>();

                // InitializeThemeStyle returns false when no theme name is saved or no theme can
                // be built from it. The built-in White theme is then assigned through the
                // ThemeStyle setter like any other theme, so the change events still fire.
                if (!InitializeThemeStyle())
                {
                    ThemeStyle = ThemeStyle.White;
                }
                this.m_ribbon.ControlBoxOpening += new System.ComponentModel.CancelEventHandler(m_ribbon_ControlBoxOpening);
                this.m_ribbon.Paint += new System.Windows.Forms.PaintEventHandler(this.m_ribbon_Paint);
                this.m_ribbon.SelectedTabChanged += new TabEventHandler(m_ribbon_SelectedTabChanged);
                // The quick-customize menu is hidden and its "more commands" text is emptied, so
                // the quick access toolbar offers no customization entry.
                this.m_ribbon.ShowQuickCustomizeMenu = false;
                // Ribbon菜单默认文本值-删除文本"+ Customize More commands..." 
                this.m_ribbon.BuiltInTexts[RibbonBuiltInText.CustomizeMoreCommands] = "";
                this.m_ribbon.ControlBoxMenu.RightPanelWidth = 300;
                this.m_ribbon.TabStripHeight = m_ribbon.TabStripHeight;
                // Every super tip passes through SuperTipComponent_ToolTipPopUp, which may cancel
                // it depending on GlobalParameters.ShowScreenTip.
                this.m_ribbon.SuperTipComponent.ToolTipPopUp += new Janus.Windows.Common.ToolTipPopUpEventHandler(SuperTipComponent_ToolTipPopUp);
                this.m_ribbon.VisualStyle = Janus.Windows.Ribbon.VisualStyle.Office2007;
                this.m_ribbon.BackstageMenu.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_File;

                // Tabbed MDI settings: tabs dock fully, groups start horizontal (the HortGroup and
                // VerzGroup menu items switch this), scroll buttons sit on the right, and tabs
                // show the child forms' icons.
                this.m_dockManager.TabbedMdiSettings.DockingStyleMode = DockingStyleMode.FullDocking;
                this.m_dockManager.TabbedMdiSettings.GroupOrientation = MdiGroupOrientation.Horizontal;
                this.m_dockManager.TabbedMdiSettings.ScrollButtons = TabScrollButtons.BothButtonsOnRight;
                this.m_dockManager.TabbedMdiSettings.UseFormIcons = true;



                // A mouse release on a document tab goes to m_dockManager_MdiTabMouseUp, which
                // handles middle and right clicks; a double-click closes the tab.
                this.m_dockManager.MdiTabMouseUp += new MdiTabMouseEventHandler(m_dockManager_MdiTabMouseUp);
                this.m_dockManager.MdiTabDoubleClick += new MdiTabEventHandler(m_dockManager_MdiTabDoubleClick);
                this.Layout += new LayoutEventHandler(FormBase_Layout);

                // Shortcut table: the outer key is a form type and the inner key a key
                // combination. RegisterShortcut fills it and FormBase_KeyDown reads it. KeyPreview
                // lets the form see each key before the focused control does.
                this.m_formKeys = new Dictionary<Type, Dictionary<Keys, ICtrlAction>>();
                this.KeyPreview = true;
                this.KeyDown += new KeyEventHandler(FormBase_KeyDown);
                this.SizeChanged += new EventHandler(FormBase_SizeChanged);
                this.FormClosed += new FormClosedEventHandler(FormBase_FormClosed);

                // _XMLTag.RibbonStyle records whether the ribbon is expanded. It is negated here
                // and written back negated in FormBase_FormClosed, so the ribbon reopens in the
                // state it was closed in.
                this.m_ribbon.Minimized = !_XMLTag.RibbonStyle;

                this.Icon = CoreResources.Icon_iDesktop;

                // The tab context menu texts come from CoreResources and replace the placeholder
                // texts that InitializeComponent set.
                this.m_toolStripMenuItemCloseCurrent.Text = CoreResources.String_CloseCurrentWindow;
                this.m_toolStripMenuItemCloseOther.Text = CoreResources.String_CloseOtherWindow;
                this.m_toolStripMenuItemCloseAll.Text = CoreResources.String_CloseAllWindows;
                this.m_toolStripMenuItemNewGroup.Text = CoreResources.String_NewGroup;
                this.m_toolStripMenuItemHortGroup.Text = CoreResources.String_HortGroup;
                this.m_toolStripMenuItemVerzGroup.Text = CoreResources.String_VerzGroup;

                // The MdiClient created by IsMdiContainer gets tab index 0, so it comes first in
                // keyboard tab order among the form's direct controls.
                foreach (Control c in this.Controls)
                {
                    if (c is MdiClient)
                    {
                        c.TabIndex = 0;
                    }
                }

                this.m_fullScreen = false;

            }
            catch (Exception ex)
            {
                // Only the stack trace is written, not the message, and nothing is rethrown, so
                // construction always completes.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs once on Load. The loop stops at the first MdiClient it finds and changes no other
        /// control.
        /// </summary>
        void FormBase_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (Control c in this.Controls)
                {
                    //解决MdiClient的滚动条问题
                    if (c is System.Windows.Forms.MdiClient)
                    {
                        System.Windows.Forms.MdiClient mdi = c as System.Windows.Forms.MdiClient;
                        // Reads the style word at index -16 of the MdiClient's window, clears the
                        // 0x800000 bit and writes the word back. Any failure here is swallowed by
                        // the empty catch.
                        int iStyle = GetWindowLong(mdi.Handle, -16);
                        iStyle &= ~0x800000;
                        SetWindowLong(mdi.Handle, -16, iStyle);
                        break;
                    }
                }
            }
            catch
            {
                // ignored
            }
        }
        #endregion

        /// <summary>
        /// 重新加载界面
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e"></param>
        private void ReloadUI(object sender, EventArgs e)
        {
            // Rebuilds the whole interface through LoadUI each time the work environment signals a
            // reload; LoadUI describes the order of steps.
            LoadUI();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Escape always leaves full screen before normal command-key processing. The key is
            // still passed to the base class, so controls and dialogs receive it as usual. When
            // full screen is already off, the FullScreen setter finds no difference and does
            // nothing.
            if (keyData == Keys.Escape)
            {
                this.FullScreen = false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FormBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On close, the ribbon's expanded state is saved first, then the application XML is
            // written, then user information is saved. The ribbon flag is therefore already set
            // when ToApplicationXml runs.
            _XMLTag.RibbonStyle = !Ribbon.Minimized;
            Application.ToApplicationXml();
            Application.ActiveApplication.UserInfoManage.SaveToXml();
        }

        #region 事件
        /// <summary>
        /// ToolTip弹出事件，当GlobalParameters.ShowScreenTip为false的，并且ToolTip里面不为文件路径的ToolTip不弹出
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e"></param>
        private void SuperTipComponent_ToolTipPopUp(object sender, Janus.Windows.Common.ToolTipPopUpEventArgs e)
        {
            // With screen tips turned off, a tip still appears if its text is the path of a file
            // that exists on disk; every other tip is cancelled. With ShowScreenTip on, nothing is
            // cancelled.
            if (!GlobalParameters.ShowScreenTip && !File.Exists(e.ToolTipSettings.Text))
            {
                e.Cancel = true;
            }
        }

        private void FormBase_Layout(object sender, LayoutEventArgs e)
        {
            // Layout can run several times while the window is minimized, and each run raises
            // Minimized again whenever there is a subscriber.
            if (this.WindowState == FormWindowState.Minimized && Minimized != null)
            {
                Minimized(this, new EventArgs());
            }
        }

        void m_dockManager_MdiTabDoubleClick(object sender, MdiTabEventArgs e)
        {
            try
            {
                // Double-clicking a tab closes its form. Any exception is swallowed here and
                // inside CloseTab.
                this.CloseTab(e.Tab);
            }
            catch
            {
            }
        }
        void m_dockManager_MdiTabMouseUp(object sender, MdiTabMouseEventArgs e)
        {
            // The button is tested as a flag with Middle first, so a release that reports both
            // middle and right closes the tab. A right-click stores the tab in the context menu's
            // Tag before showing the menu at the cursor; the Opening handler and the menu item
            // handlers read the tab back from there.
            if ((e.Button & MouseButtons.Middle) == MouseButtons.Middle)
            {
                this.CloseTab(e.Tab);
            }
            else if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                this.m_contextMenuStripMdiTab.Tag = e.Tab;
                this.m_contextMenuStripMdiTab.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Handles F11 and registered shortcuts for the whole window. Because KeyPreview is on,
        /// this runs for keys typed into any child control.
        /// </summary>
        private void FormBase_KeyDown(object sender, KeyEventArgs e)
        {
            //设计时，则不强制执行快捷键操作.
            if (IsDesigning)
            {
                // A form that reports IsDesigning ignores every key here, including F11, and does
                // not raise PreKeyDown.
                return;
            }

            if (PreKeyDown != null)
            {
                PreKeyDown(this, e);
            }
            Keys key = e.KeyData;

            try
            {
                // F11 toggles full screen before any shortcut lookup, so a shortcut registered for
                // F11 is never reached.
                if (key == Keys.F11)
                {
                    this.FullScreen = !this.FullScreen;
                }
                else
                {
                    // Picks the form type whose table is searched: the active child's runtime type
                    // if it has an entry for exactly this key, otherwise the main form's type.
                    // Example: Ctrl+C is registered for a map form type, and Ctrl+S only with a
                    // null FormClass, which puts it under the main form's type. With a map child
                    // active, Ctrl+C uses the map table and Ctrl+S falls back to the main form's
                    // table.
                    bool isActive = false;
                    IForm activeForm = Application.ActiveForm;
                    Type keyType = activeForm == null ? null : activeForm.GetType();
                    if (keyType != null && m_formKeys.ContainsKey(keyType) && m_formKeys[keyType].ContainsKey(key))
                    {
                        isActive = true;
                    }

                    if (!isActive)//ActiveForm未激活，则通过内存方式MainForm
                    {
                        activeForm = Application.ActiveApplication.MainForm;
                        keyType = Application.ActiveApplication.MainForm.GetType();
                    }
                    // The action only runs when the chosen form contains the keyboard focus, the
                    // action's Enable() returns true, and IsInputText is false. In the fallback
                    // case the chosen form is the main window, whose ContainsFocus is also true
                    // while focus is inside one of its MDI children.
                    if (m_formKeys != null && m_formKeys.Count > 0 && ((Form)activeForm).ContainsFocus && keyType != null)
                    {
                        Dictionary<Keys, ICtrlAction> ctrlActions = null;
                        m_formKeys.TryGetValue(keyType, out ctrlActions);

                        if (ctrlActions != null && ctrlActions.Count > 0)
                        {
                            ICtrlAction ctrlAction = null;
                            ctrlActions.TryGetValue(key, out ctrlAction);
                            //当获得焦点的控件属于文本输入框控件时，则不应该执行快捷键设置，保持与原控件快捷键功能一致性.
                            if (ctrlAction != null && ctrlAction.Enable() && !this.IsInputText)
                            {
                                ctrlAction.Run();
                            }
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Resetting DrawRect makes m_ribbon_Paint stop drawing the outline on the next paint. Only
        /// the groups of the newly selected tab receive Ribbon_SelectedTabChanged, and the
        /// arguments carry both the previous tab and the new one.
        /// </summary>
        private void m_ribbon_SelectedTabChanged(object sender, TabEventArgs e)
        {
            this.DrawRect = new Rectangle(0, 0, 0, 0);
            FormControlEvents.TabEventArgs sendArgs = new FormControlEvents.TabEventArgs(e.PreviousTab as IRibbonTab, e.Tab as IRibbonTab);

            if (m_ribbon.SelectedTab != null)
            {
                foreach (RibbonGroup group in m_ribbon.SelectedTab.Groups)
                {
                    SendFormControlEvent(group as IBaseItem, FormControlEvents.EventType.Ribbon_SelectedTabChanged, sender, sendArgs);
                    SendFormControlEvent(group.Commands, FormControlEvents.EventType.Ribbon_SelectedTabChanged, sender, sendArgs);
                }
            }
        }

        private void m_toolStripMenuItemCloseCurrent_Click(object sender, EventArgs e)
        {
            try
            {
                // The item's owner is m_contextMenuStripMdiTab, whose Tag was set to the
                // right-clicked tab in m_dockManager_MdiTabMouseUp.
                ToolStripItem item = sender as ToolStripItem;
                ToolStrip ts = item.Owner as ToolStrip;
                UIMdiChildTab tab = ts.Tag as UIMdiChildTab;
                this.CloseTab(tab);
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripMenuItemCloseOther_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem item = sender as ToolStripItem;
                ToolStrip ts = item.Owner as ToolStrip;
                UIMdiChildTab tab = ts.Tag as UIMdiChildTab;

                // The other tabs in the clicked tab's group are collected first and closed
                // afterwards, so the index loop over tab.Group has finished before any form is
                // closed.
                List<UIMdiChildTab> tabsList = new List<UIMdiChildTab>();
                for (int i = 0; i < tab.Group.TabCount; i++)
                {
                    if (tab.Group.MdiTabs[i] != tab)
                    {
                        tabsList.Add(tab.Group.MdiTabs[i]);
                    }
                }

                for (int i = 0; i < tabsList.Count; i++)
                {
                    this.CloseTab(tabsList[i]);
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripMenuItemNewGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // Each group command first reports its FunctionID to UserInfoManage.FunctionRun,
                // and passes the same FunctionID to Output together with any exception.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.WindowItemsCreateGroup);
                ToolStripItem item = sender as ToolStripItem;
                ToolStrip ts = item.Owner as ToolStrip;
                UIMdiChildTab tab = ts.Tag as UIMdiChildTab;
                // Moves the right-clicked tab out into a new tab group of its own.
                m_dockManager.NewMdiTabGroup(tab);
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee, InfoType.Exception, FunctionID.WindowItemsCreateGroup);
            }
        }

        private void m_toolStripMenuItemHortGroup_Click(object sender, EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.WindowItemsHZCompose);
                // The orientation applies to all tab groups through TabbedMdiSettings. The Opening
                // handler enables only the menu item that would actually change the current
                // orientation.
                m_dockManager.TabbedMdiSettings.GroupOrientation = MdiGroupOrientation.Horizontal;
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee, InfoType.Exception, FunctionID.WindowItemsHZCompose);
            }
        }

        private void m_toolStripMenuItemVerzGroup_Click(object sender, EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.WindowItemsVerzGroup);
                m_dockManager.TabbedMdiSettings.GroupOrientation = MdiGroupOrientation.Vertical;
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee, InfoType.Exception, FunctionID.WindowItemsVerzGroup);
            }
        }

        private void m_contextMenuStripMdiTab_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Example: with two tab groups laid out vertically, HortGroup is enabled and
                // VerzGroup is disabled; with a single group both are disabled. NewGroup and
                // CloseOther need at least two tabs in the clicked tab's group, while CloseCurrent
                // and CloseAll are always enabled.
                m_toolStripMenuItemHortGroup.Enabled = m_dockManager.MdiTabGroups.Length > 1 && m_dockManager.TabbedMdiSettings.GroupOrientation == MdiGroupOrientation.Vertical;
                m_toolStripMenuItemVerzGroup.Enabled = m_dockManager.MdiTabGroups.Length > 1 && m_dockManager.TabbedMdiSettings.GroupOrientation == MdiGroupOrientation.Horizontal;

                ContextMenuStrip menu = sender as ContextMenuStrip;
                UIMdiChildTab tab = menu.Tag as UIMdiChildTab;
                m_toolStripMenuItemNewGroup.Enabled = tab.Group.MdiTabs.Length > 1;
                m_toolStripMenuItemCloseCurrent.Enabled = true;
                m_toolStripMenuItemCloseOther.Enabled = tab.Group.MdiTabs.Length > 1;
                m_toolStripMenuItemCloseAll.Enabled = true;
            }
            catch
            {
            }
        }

        private void m_toolStripMenuItemCloseAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Close All does not use the clicked tab. It asks the main form's FormManager to
                // close every child, passing true.
                Application.ActiveApplication.MainForm.FormManager.CloseAll(true);
            }
            catch
            {
            }
        }

        private void FormBase_SizeChanged(object sender, EventArgs e)
        {
            // Nothing is adjusted while the window is minimized, so restoring from minimized is
            // handled like any other size change.
            if (this.WindowState != FormWindowState.Minimized)
            {
                // Entering low-height mode: below 300 pixels the ribbon is forced minimized and
                // every dock bar is switched to auto-hide, after saving the earlier states in
                // m_beforeMinsize and each bar's PreAutoHide. m_hasNegative stops this from
                // running again as the window keeps shrinking.
                if (this.Height < 300 && !m_hasNegative)
                {
                    m_beforeMinsize = this.Ribbon.Minimized;
                    this.Ribbon.Minimized = true;
                    m_hasNegative = true;
                    for (int i = 0; i < DockBarManager.Count; i++)
                    {
                        _DockBar dockbar = DockBarManager[i] as _DockBar;
                        UIPanel uiPanel = dockbar;
                        dockbar.PreAutoHide = uiPanel.AutoHide;
                        dockbar.IsSmallSize = true;
                        uiPanel.AutoHide = true;
                    }
                }
                else if (this.Height >= 300 && m_hasNegative)
                {
                    // Leaving low-height mode at 300 pixels or more: the saved ribbon and AutoHide
                    // states are put back, writing a value only where it differs, and IsSmallSize
                    // is cleared on every bar.
                    m_hasNegative = false;
                    if (this.Ribbon.Minimized != m_beforeMinsize)
                    {
                        this.Ribbon.Minimized = m_beforeMinsize;
                    }

                    for (int i = 0; i < DockBarManager.Count; i++)
                    {
                        _DockBar dockbar = DockBarManager[i] as _DockBar;
                        UIPanel uiPanel = dockbar;
                        if (uiPanel.AutoHide != dockbar.PreAutoHide)
                        {
                            uiPanel.AutoHide = dockbar.PreAutoHide;
                        }
                        dockbar.IsSmallSize = false;
                    }

                }


                // maxHeight caps docked top and bottom bars at the form height minus the ribbon
                // height minus 2. Example: form 700, ribbon 150 gives 548, so a 600-high bar is
                // cut to 548 and remembers PreHeight 600. At form 900 the cap is 748, so the bar
                // goes back to 600 and PreHeight becomes 0. At form 650 the cap is 498, so the bar
                // is set to 498 and keeps PreHeight.
                int maxHeight = this.Height - this.m_ribbon.Height - 2;
                for (int i = 0; i < this.DockBarManager.Count; i++)
                {
                    IDockBar iDockbar = this.DockBarManager[i];

                    // Only visible, docked bars whose DockStyle is Top or Bottom are considered;
                    // left, right, floating and hidden bars keep their heights.
                    if (iDockbar.Visible && (iDockbar as _DockBar).DockedState == PanelDockState.Docked)
                    {
                        if (iDockbar.DockStyle == DockStyle.Bottom || iDockbar.DockStyle == DockStyle.Top)
                        {
                            int height = ((UIPanelBase)(iDockbar as _DockBar)).Height;
                            // A PreHeight above 0 marks a bar that was shrunk earlier. It returns
                            // to that height, and forgets it, only once the cap allows; until then
                            // it is held at the cap.
                            if ((iDockbar as _DockBar).PreHeight>0 )
                            {
                                if ((iDockbar as _DockBar).PreHeight < maxHeight)
                                {
                                    ((UIPanelBase)(iDockbar as _DockBar)).Height = (iDockbar as _DockBar).PreHeight;
                                    (iDockbar as _DockBar).PreHeight = 0;
                                }
                                else
                                {
                                    ((UIPanelBase)(iDockbar as _DockBar)).Height = maxHeight;
                                }

                            }
                            else if (height > maxHeight)
                            {
                                (iDockbar as _DockBar).PreHeight = height;
                                ((UIPanelBase)(iDockbar as _DockBar)).Height = maxHeight;
                            }



                        }
                    }

                }

            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Refresh repaints the form and its child controls right away on every activation
            // change, and OnDeactivate does the same.
            this.Refresh();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            this.Refresh();
        }

        private void m_ribbon_ControlBoxOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before the control-box menu opens, each left-side command's Enabled is refreshed
            // from its action, so the menu reflects the current state.
            MenuConmandEnable(m_ribbon.ControlBoxMenu.LeftCommands);
        }

        private void m_ribbon_Paint(object sender, PaintEventArgs e)
        {
            if (this.m_drawRect.Width > 0)
            {
                Graphics g = e.Graphics;
                // Draws a one-pixel red outline around DrawRect in ribbon coordinates.
                g.DrawRectangle(new Pen(Color.Red), this.m_drawRect);
            }
        }

        private void WorkspaceTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes in the workspace tree are broadcast to ribbon, context-menu and
            // status-bar items through the internal SendFormControlEvent.
            this.SendFormControlEvent(FormControlEvents.EventType.WorkspaceTree_SelectionChanged, sender, e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Activate after the first showing gives the new window focus and brings it to the
            // front.
            this.Activate();
        }

        private void OnBeforeLoaded()
        {
            // OnBeforeLoaded and OnLoaded each raise their event with EventArgs.Empty. LoadUI
            // calls them one after the other, once all loading has finished.
            if (BeforeLoaded != null)
            {
                BeforeLoaded(this, EventArgs.Empty);
            }
        }

        private void OnLoaded()
        {
            if (Loaded != null)
            {
                Loaded(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Delivers one event to one item, and only if the item has a CtrlAction. The action is
        /// used as a FormControlEvents, whose RunEvent dispatches by EventType.
        /// </summary>
        private void SendFormControlEvent(IBaseItem item, FormControlEvents.EventType eventType, object sender, EventArgs e)
        {
            if (item != null && item.CtrlAction != null)
            {
                (item.CtrlAction as FormControlEvents).RunEvent(eventType, sender, e);
            }
        }

        /// <summary>
        /// Walks a ribbon command collection recursively. Box items pass the event only to their
        /// children. Drop-down buttons receive it themselves, then their children. For a gallery,
        /// its gallery items of the two handled kinds receive it and then its Commands are walked;
        /// the gallery itself is not sent the event. Any other command is treated as a plain item.
        /// An exception stops the rest of this collection but not the caller's loop.
        /// </summary>
        private void SendFormControlEvent(Janus.Windows.Ribbon.CommandCollection collection, FormControlEvents.EventType eventType, object sender, EventArgs e)
        {
            try
            {
                foreach (CommandBase command in collection)
                {
                    if (command is _BoxItem)
                    {
                        SendFormControlEvent((command as _BoxItem).Commands, eventType, sender, e);
                    }
                    else if (command is _ButtonDropdown)
                    {
                        SendFormControlEvent(command as IBaseItem, eventType, sender, e);
                        SendFormControlEvent((command as _ButtonDropdown).Commands, eventType, sender, e);
                    }
                    else if (command is _Gallery)
                    {
                        _Gallery gallery = command as _Gallery;
                        foreach (GalleryItem child in gallery.GalleryItems)
                        {
                            if (child is _ButtonGallery)
                            {
                                SendFormControlEvent(child as IBaseItem, eventType, sender, e);
                            }
                            else if (child is _GalleryItem)
                            {
                                SendFormControlEvent(child as IBaseItem, eventType, sender, e);
                            }
                        }
                        SendFormControlEvent(gallery.Commands, eventType, sender, e);
                    }
                    else
                    {
                        SendFormControlEvent(command as IBaseItem, eventType, sender, e);
                    }
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        private void SendFormControlEvent(IContextMenuItemCollection collection, FormControlEvents.EventType eventType, object sender, EventArgs e)
        {
            try
            {
                // In a context-menu collection, an item without children receives the event
                // itself, while an item with children passes it only to them.
                foreach (_ContextMenuItem item in collection)
                {
                    if (item.Items == null || item.Items.Count == 0)
                    {
                        SendFormControlEvent((IBaseItem)item, eventType, sender, e);
                    }
                    else if (item.Items != null && item.Items.Count > 0)
                    {
                        SendFormControlEvent(item.Items, eventType, sender, e);
                    }
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        private void Save(UIMdiChildTab tab)
        {
            try
            {
                // Raises Saving with the tab's form as sender so a handler can set Cancel, calls
                // FormBaseChild.Save only if nothing cancelled, then raises Saved. All exceptions
                // are swallowed.
                CancelEventArgs eCancel = new CancelEventArgs();
                if (Saving != null)
                {
                    Saving(tab.Form, eCancel);
                }
                if (!eCancel.Cancel)
                {
                    (tab.Form as FormBaseChild).Save();
                }

                if (Saved != null)
                {
                    Saved(tab.Form, new EventArgs());
                }
            }
            catch
            {
            }
        }

        private void CloseTab(UIMdiChildTab tab)
        {
            try
            {
                // Every tab-closing path in this class goes through here: middle click, double
                // click, and the Close and Close Other menu items.
                tab.Form.Close();
            }
            catch
            {
            }
        }

        private void LoadProcesses()
        {
            // Existing processes are cleared before loading, so calling this again does not
            // register them twice. Only enabled plugins contribute; their processes are read from
            // the work environment's plugin infos, as the ribbon and dock bars above are.
            ClearProcesses();
            foreach (PluginInfo pluginInfo in Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment.PluginInfos.PluginInfos)
            {
                if (pluginInfo.Enable)
                {
                    Application.ActiveApplication.ProcessManager.LoadProcesses(pluginInfo);
                }
            }
        }

        /// <summary>
        /// Clears the main status bar, then lets each enabled plugin add its entries for formClass,
        /// in PluginManager order.
        /// </summary>
        private void LoadStatusBar(string classNameId, IForm formClass)
        {
            try
            {
                (this.StatusBar as _StatusBar).ClearBaseItem();
                for (int i = 0; i < Application.ActiveApplication.PluginManager.Count; i++)
                {
                    Plugin plugIn = Application.ActiveApplication.PluginManager[i];
                    if (plugIn.PluginInfo.Enable)
                    {
                        _UILoad.LoadMainFormStatusBarInfo(plugIn.PluginInfo, formClass, this.StatusBar);
                    }
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeWorkspaceManager()
        {
            try
            {
                // Binds the tree of the shared workspace control to the application's workspace
                // and forwards its SelectionChanged event to the form-control event broadcast.
                // When no workspace control exists, nothing happens.
                SuperMap.UI.WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl != null)
                {
                    workspaceControl.WorkspaceTree.Workspace = Application.ActiveApplication.Workspace;
                    workspaceControl.WorkspaceTree.SelectionChanged += new SelectionChangedEventHandler(WorkspaceTree_SelectionChanged);
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Finds the first dock bar whose control implements IOutput and moves that bar's parent
        /// group to the last position in the panel collection. If no such bar exists, nothing
        /// moves.
        /// </summary>
        private void RelocateOutputDockBar()
        {
            try
            {
                UIPanelBase outputPanel = null;

                for (int i = 0; i < m_dockbarManager.Count; i++)
                {
                    IDockBar dockbar = m_dockbarManager[i];
                    if (dockbar.Control is IOutput)
                    {
                        UIPanelBase panel = dockbar as UIPanelBase;
                        outputPanel = panel.ParentGroup;
                        break;
                    }
                }

                if (outputPanel != null)
                {
                    m_dockbarManager.PanelManager.Panels.SetPanelIndex(outputPanel, m_dockbarManager.PanelManager.Panels.Count - 1);
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        private void SetMdiFormType(MdiFormType formType)
        {
            try
            {
                // MdiFormTypeChanging is raised only when the type really differs, with Cancel
                // starting false. A handler that sets Cancel leaves the mode, the forms and the
                // tab setting unchanged.
                MdiFormType oldFormType = this.m_mdiFormType;

                if (this.m_mdiFormType != formType)
                {
                    MdiFormTypeChangingEvenArgs eArgs = new MdiFormTypeChangingEvenArgs(oldFormType, formType, false);
                    if (MdiFormTypeChanging != null)
                    {
                        MdiFormTypeChanging(this, eArgs);
                    }
                    if (!eArgs.Cancel)
                    {
                        //缓存更改
                        this.m_mdiFormType = formType;
                        //更改加载形式
                        FormBase mainForm = Application.ActiveApplication.MainForm as FormBase;
                        // The open forms are copied into an array before any MdiParent is changed,
                        // and both loops below work on that copy.
                        FormCollection forms = System.Windows.Forms.Application.OpenForms;
                        Form[] subForms = new Form[forms.Count];//实际存在的窗口
                        for (int i = 0; i < forms.Count; i++)
                        {
                            subForms[i] = forms[i];
                        }

                        if (formType == MdiFormType.MdiTab)
                        {
                            mainForm.TabbedMdi = true;
                        }
                        else
                        {
                            mainForm.TabbedMdi = false;
                        }
                        // SDI: every IForm other than the main window is detached from it and
                        // becomes a top-level window.
                        if (formType == MdiFormType.SDI) //独立窗口
                        {
                            mainForm.TabbedMdi = false;
                            //除了主窗口其他的都独立
                            for (int i = 0; i < subForms.Length; i++)
                            {
                                Form form = subForms[i];
                                if (form is IForm && form != mainForm)
                                {
                                    SceneControl sceneControl = null;
                                    int index = -1;
                                    // A scene form's SceneControl is taken out before MdiParent
                                    // changes and put back at the same child index afterwards. For
                                    // example, index 2 stays 2, so the docking order among the
                                    // form's controls is kept.
                                    if (form is IFormScene)
                                    {
                                        IFormScene iFormScene = form as IFormScene;
                                        if (iFormScene != null)
                                        {
                                            sceneControl = iFormScene.SceneControl;
                                            index = (iFormScene as Form).Controls.IndexOf(sceneControl);
                                            (iFormScene as Form).Controls.Remove(sceneControl);
                                        }
                                    }

                                    form.MdiParent = null;
                                    //不论何种模式都保证Scene客户端能绘制
                                    if (sceneControl != null && index > -1)
                                    {
                                        form.Controls.Add(sceneControl);
                                        form.Controls.SetChildIndex(sceneControl, index);
                                    }

                                    // Each detached form is made TopMost and brought to the front;
                                    // the second loop then clears TopMost on every copied form,
                                    // leaving them in front without keeping them pinned. Each is
                                    // reset to 800 by 600, Normal state and a sizable border.
                                    form.TopMost = true;
                                    form.BringToFront();
                                    form.Size = new Size(800, 600);
                                    form.WindowState = FormWindowState.Normal;
                                    form.FormBorderStyle = FormBorderStyle.Sizable;
                                }
                            }
                            for (int i = 0; i < subForms.Length; i++)
                            {
                                Form form = subForms[i];
                                form.TopMost = false;
                            }
                        }
                        else //Mdi窗口
                        {
                            // MDI modes: each IForm other than the main window becomes its child
                            // again, with the same scene handling and size reset. The border is
                            // set to Sizable only in MdiWindows mode.
                            for (int i = 0; i < subForms.Length; i++)
                            {
                                Form form = subForms[i];
                                if (form is IForm && form != mainForm)
                                {
                                    SceneControl sceneControl = null;
                                    int index = -1;
                                    if (form is IFormScene)
                                    {
                                        IFormScene iFormScene = form as IFormScene;
                                        if (iFormScene != null)
                                        {
                                            sceneControl = iFormScene.SceneControl;
                                            index = (iFormScene as Form).Controls.IndexOf(sceneControl);
                                            (iFormScene as Form).Controls.Remove(sceneControl);
                                        }
                                    }

                                    form.MdiParent = (Form)mainForm;
                                    //不论何种模式都保证Scene客户端能绘制
                                    if (sceneControl != null && index > -1)
                                    {
                                        form.Controls.Add(sceneControl);
                                        form.Controls.SetChildIndex(sceneControl, index);
                                    }

                                    form.Size = new Size(800, 600);
                                    form.WindowState = FormWindowState.Normal;
                                    if (formType == MdiFormType.MdiWindows)
                                    {
                                        form.FormBorderStyle = FormBorderStyle.Sizable;
                                    }
                                }
                            }
                        }

                        // MdiFormTypeChanged carries the old and new type and is raised after
                        // every form has been moved.
                        if (MdiFormTypeChanged != null)
                        {
                            MdiFormTypeChanged(this, new MdiFormTypeChangedEvenArgs(oldFormType, formType));
                        }
                    }
                }

                // 切换前台mapControl.IsNeedPaint=true;后台mapContrl.IsNeedPaint=false.[新添]
                Form[] forms1 = (Application.ActiveApplication.MainForm as Form).MdiChildren;
                // This block runs on every call, even when the type did not change or the change
                // was cancelled. In MdiTab mode only the active map child keeps IsNeedPaint true;
                // in the other modes every map child paints.
                if (m_mdiFormType == MdiFormType.MdiTab)
                {
                    foreach (Form child in forms1)
                    {
                        if ((child is IFormMap))
                        {
                            (child as IFormMap).MapControl.IsNeedPaint = (child as IForm).Actived;
                        }
                    }
                }
                else
                {
                    foreach (Form child in forms1)
                    {
                        if ((child is IFormMap))
                        {
                            (child as IFormMap).MapControl.IsNeedPaint = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void EnableCheckItem(IBaseItem item)
        {
            // Items without an action, or whose action is a _CtrlActionDesigning, are left exactly
            // as they are.
            if (item != null && item.CtrlAction != null && !(item.CtrlAction is _CtrlActionDesigning))
            {
                bool isEnable = false;
                try
                {
                    // If Enable() throws, isEnable stays false and the assignment to item.Enabled
                    // is skipped, so the item keeps its previous Enabled value.
                    isEnable = item.CtrlAction.Enable();
                    item.Enabled = isEnable;
                }
                catch
                {
                }
                try
                {
                    // The type tests run in this order and the first match wins. Drop-down and
                    // gallery items take Check() only when enabled. Check boxes always take it and
                    // have their embedded box shown if the item is visible. Combo boxes only get
                    // their embedded box shown. Buttons take Check() when enabled.
                    if (item is IButtonDropDown && isEnable != false)
                    {
                        (item as IButtonDropDown).CheckState = item.CtrlAction.Check();
                    }
                    else if (item is IGalleryItem && isEnable != false)
                    {
                        (item as IGalleryItem).CheckState = item.CtrlAction.Check();
                    }
                    else if (item is ICheckBox)
                    {
                        if (item.Visible && !(item as _CheckBox).CheckBox.Visible)
                        {
                            (item as _CheckBox).CheckBox.Visible = true;
                        }
                        (item as ICheckBox).CheckState = item.CtrlAction.Check();
                    }
                    else if (item is IComboBox)
                    {
                        _ComboBox mcombo = item as _ComboBox;
                        if (item.Visible && mcombo != null && !mcombo.ComboBox.Visible)
                        {
                            (item as _ComboBox).ComboBox.Visible = true;
                        }
                    }
                    else if (item is IButton)
                    {
                        if (isEnable)
                        {
                            (item as IButton).CheckState = item.CtrlAction.Check();
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Uses the same traversal as the command-collection overload of SendFormControlEvent, but
        /// refreshes enabled and check state instead of sending events.
        /// </summary>
        private void EnableCheckItem(CommandCollection collection)
        {
            try
            {
                foreach (CommandBase command in collection)
                {
                    if (command is _BoxItem)
                    {
                        EnableCheckItem((command as _BoxItem).Commands);
                    }
                    else if (command is _ButtonDropdown)
                    {
                        EnableCheckItem(command as IBaseItem);
                        EnableCheckItem((command as _ButtonDropdown).Commands);
                    }
                    else if (command is _Gallery)
                    {
                        _Gallery gallery = command as _Gallery;
                        foreach (GalleryItem child in gallery.GalleryItems)
                        {
                            if (child is _ButtonGallery)
                            {
                                EnableCheckItem(child as IBaseItem);
                            }
                            else if (child is _GalleryItem)
                            {
                                EnableCheckItem(child as IBaseItem);
                            }
                        }
                        EnableCheckItem(gallery.Commands);
                    }
                    else
                    {
                        EnableCheckItem(command as IBaseItem);
                    }
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        private void UpdateRibbonBuildInTexts()
        {
            // Replaces the Janus ribbon's built-in strings with localized resources.
            // InitializeFormBase runs this right after InitializeComponent, and then empties
            // CustomizeMoreCommands again.
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.Minimize] = CoreResources.String_Ribbon_Minimize;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.Maximize] = CoreResources.String_Ribbon_Maximize;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.Close] = CoreResources.String_Ribbon_Close;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.Restore] = CoreResources.String_Ribbon_Restore;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.CustomizeQA] = CoreResources.String_Ribbon_CustomizeQA;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.RemoveFromQA] = CoreResources.String_Ribbon_RemoveFromQA;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.AddToQA] = CoreResources.String_Ribbon_AddToQA;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.ShowBelowRibbon] = CoreResources.String_Ribbon_ShowBelowRibbon;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.ShowAboveRibbon] = CoreResources.String_Ribbon_ShowAboveRibbon;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.MinimizeRibbon] = CoreResources.String_Ribbon_MinimizeRibbon;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.CustomizeMoreCommands] = CoreResources.String_Ribbon_CustomizeMoreCommands;
        }

        private void UpdatePanelBuildInTexts()
        {
            // Localized tooltips for the dock manager; the MDI close button reuses the
            // close-current-window text of the tab menu.
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.ClosePanelToolTip] = Resources.String_Button_Close;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.AutoHidePanelToolTip] = CoreResources.String_Panel_AutoHidePanelToolTip;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.TaskPaneSelectorToolTip] = CoreResources.String_Panel_TaskPaneSelectorToolTip;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.MdiCloseButtonToolTip] = CoreResources.String_CloseCurrentWindow;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.MdiScrollLeftButtonToolTip] = CoreResources.String_Panel_ScrollMdiLeftToolTip;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.MdiScrollRightButtonToolTip] = CoreResources.String_Panel_ScrollMdiRightToolTip;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.LayoutPanelsMoreButtons] = CoreResources.String_Panel_ShowMoreButtons;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.LayoutPanelsFewerButtons] = CoreResources.String_Panel_ShowFewerButtons;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.LayoutPanelsAddRemoveButtons] = CoreResources.String_Panel_AddOrRemoveButtons;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.ActiveFilesToolTip] = CoreResources.String_Panel_ActiveFilesToolTip;
        }

        private void MenuConmandEnable(CommandCollection commands)
        {
            try
            {
                // Refreshes Enabled for commands that implement IBaseItem and have an action,
                // recursing into drop-down buttons. Commands without an action keep their state,
                // and commands that are not IBaseItem are skipped together with their children.
                foreach (CommandBase command in commands)
                {
                    if (command is IBaseItem)
                    {
                        IBaseItem item = command as IBaseItem;
                        if (item.CtrlAction != null)
                        {
                            command.Enabled = item.CtrlAction.Enable();
                        }
                        if (command is _ButtonDropdown)
                        {
                            MenuConmandEnable((command as _ButtonDropdown).Commands);
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        private void SetFullScreen()
        {
            try
            {
                // Acts only outside SDI and only when not already in full screen. It hides the
                // ribbon, the dock bars and the auto-hide strips, and makes the window fill its
                // screen.
                if (Application.ActiveApplication.MainForm.MdiFormType != MdiFormType.SDI && !FullScreen)
                {
                    // The array is sized from the dock bar count on entry into full screen, and
                    // is sized again whenever that count has changed since the last entry.
                    if (m_dockbarVisibleStates == null || m_dockbarVisibleStates.Length != DockBarManager.Count)
                    {
                        m_dockbarVisibleStates = new bool[DockBarManager.Count];
                    }
                    if (ActiveMdiChild != null)
                    {
                        // The active child is maximized and its border removed so it fills the MDI
                        // area.
                        ActiveMdiChild.WindowState = FormWindowState.Maximized;
                        ActiveMdiChild.FormBorderStyle = FormBorderStyle.None;
                    }

                    this.Ribbon.Visible = false;
                    for (int i = 0; i < DockBarManager.Count; i++)
                    {
                        m_dockbarVisibleStates[i] = DockBarManager[i].Visible;
                        DockBarManager[i].Visible = false;
                    }

                    // Saved before the window state and border change. ClientSize is stored rather
                    // than Size, matching the ClientSize restore in ExitFullScreen.
                    this.m_beforeFormBorderStyle = this.FormBorderStyle;
                    this.m_beforeFormWindowState = this.WindowState;
                    this.m_beforeLocation = this.Location;
                    this.m_beforeSize = this.ClientSize;

                    m_dockManager.AutoHideBottomStrip.Visible = false;
                    m_dockManager.AutoHideLeftStrip.Visible = false;
                    m_dockManager.AutoHideRightStrip.Visible = false;
                    m_dockManager.AutoHideTopStrip.Visible = false;

                    // The border goes to Sizable and then None. Size and location are then set
                    // from Screen.GetBounds(this), and the state steps through Normal back to
                    // Maximized. Example: on a 1920 by 1080 screen placed at (1920, 0), Size
                    // becomes 1920 by 1080 and Location (1920, 0).
                    this.WindowState = FormWindowState.Maximized;
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                    this.FormBorderStyle = FormBorderStyle.None;

                    Rectangle rect = Screen.GetBounds(this);
                    this.Size = rect.Size;
                    this.Location = rect.Location;
                    this.WindowState = FormWindowState.Normal;
                    this.WindowState = FormWindowState.Maximized;

                    // The flag is set last, so if anything above throws, FullScreen keeps reading
                    // false and a later attempt starts over.
                    this.m_fullScreen = true;
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        private void ExitFullScreen()
        {
            try
            {
                if (this.FullScreen)
                {
                    // The loop stops at the shorter of the two lengths, so dock bars added while
                    // in full screen keep their current visibility and the saved array is never
                    // overrun.
                    for (int i = 0; i < DockBarManager.Count && i < m_dockbarVisibleStates.Length; i++)
                    {
                        DockBarManager[i].Visible = m_dockbarVisibleStates[i];
                    }

                    // All four auto-hide strips are made visible again, whatever their state was
                    // before.
                    m_dockManager.AutoHideBottomStrip.Visible = true;
                    m_dockManager.AutoHideLeftStrip.Visible = true;
                    m_dockManager.AutoHideRightStrip.Visible = true;
                    m_dockManager.AutoHideTopStrip.Visible = true;

                    m_ribbon.Visible = true;
                    // Only in MdiWindows mode does the active child get its sizable border back;
                    // in tabbed mode it stays borderless.
                    if (ActiveMdiChild != null && this.m_mdiFormType == MdiFormType.MdiWindows)
                    {
                        ActiveMdiChild.FormBorderStyle = FormBorderStyle.Sizable;
                    }

                    // When the saved state was Maximized, the form first drops to Normal. The
                    // saved border, state, location and client size are then applied in that
                    // order.
                    if (this.m_beforeFormWindowState == FormWindowState.Maximized)
                    {
                        this.WindowState = FormWindowState.Normal;
                    }

                    this.FormBorderStyle = this.m_beforeFormBorderStyle;
                    this.WindowState = this.m_beforeFormWindowState;
                    this.Location = this.m_beforeLocation;
                    this.ClientSize = this.m_beforeSize;

                    // Cleared last, so FullScreen reads true until the restore has finished, and
                    // stays true if a step above throws.
                    this.m_fullScreen = false;
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        #region internal成员
        #region internal 属性

        /// <summary>
        /// 表示窗体正在设计.
        /// </summary>
        internal bool DesignMode
        {
            get
            {
                return this.m_designMode;
            }
            set
            {
                this.m_designMode = value;
            }
        }


        /// <summary>
        /// 是否显示Tab模式
        /// </summary>
        internal bool TabbedMdi
        {
            get
            {
                // Passes straight through to the dock manager; SetMdiFormType sets it on the main
                // form when the mode changes.
                return this.m_dockManager.TabbedMdi;
            }
            set
            {
                this.m_dockManager.TabbedMdi = value;
            }
        }



        /// <summary>
        /// 绘制时用于Ribbon的矩形范围
        /// </summary>
        internal Rectangle DrawRect
        {
            get
            {
                return this.m_drawRect;
            }
            set
            {
                this.m_drawRect = value;
            }
        }
        #endregion
        #endregion

        #region 公共成员
        #region public 从接口获得实现
        /// <summary>
        /// 窗体管理接口.
        /// </summary>
        public IFormManager FormManager
        {
            get
            {
                return this.m_formManager;
            }
        }

        /// <summary>
        /// 窗口加载模式
        /// </summary>
        public MdiFormType MdiFormType
        {
            get
            {
                return m_mdiFormType;
            }
            set
            {
                // Goes through SetMdiFormType. A MdiFormTypeChanging handler can cancel the
                // change, in which case the getter keeps returning the old value.
                this.SetMdiFormType(value);
            }
        }

        /// <summary>
        /// 系统快捷菜单是否可用。
        /// </summary>
        public bool IsFileTabVisible
        {
            get
            {
                // The getter returns true for TextMenuAndSystemMenu, matching the setter.
                return this.m_ribbon.ControlBoxMode == ControlBoxMode.TextMenuAndSystemMenu;
            }
            set
            {
                // Showing the file tab selects TextMenuAndSystemMenu and shifts the first ribbon
                // tab 48 pixels; hiding it selects SystemMenuOnly with a 12-pixel offset. The
                // RibbonControlBoxMode setter writes the same two ControlBoxMode values without
                // touching the offset.
                if (value)
                {
                    this.m_ribbon.ControlBoxMode = ControlBoxMode.TextMenuAndSystemMenu;
                    this.m_ribbon.FirstTabOffset = 48;
                }
                else
                {
                    this.m_ribbon.ControlBoxMode = ControlBoxMode.SystemMenuOnly;
                    this.m_ribbon.FirstTabOffset = 12;
                }
            }
        }

        /// <summary>
        /// 上下文菜单管理接口
        /// </summary>
        public IContextMenuManager ContextMenuManager
        {
            get
            {
                return this.m_contextMenuManager;
            }
        }


        /// <summary>
        /// 应用程序开始菜单管理器
        /// </summary>
        internal _StartMenuManager StartMenuManager
        {
            get
            {
                return this.m_startMenuManager;
            }
        }

        /// <summary>
        /// dock管理接口
        /// </summary>
        public IDockBarManager DockBarManager
        {
            get
            {
                return this.m_dockbarManager;
            }
        }

        /// <summary>
        /// 状态栏管理接口
        /// </summary>
        public IStatusBarManager StatusBarManager
        {
            get
            {
                return this.m_statusBarManager;
            }
        }

        /// <summary>
        /// 获取主窗体的状态栏接口类
        /// </summary>
        public IStatusBar StatusBar
        {
            get
            {
                return this.m_statusBar;
            }
        }

        /// <summary>
        /// 导航菜单管理接口
        /// </summary>
        public IRecentFileManager RecentFileManager
        {
            get
            {
                return this.m_recentFileManager;
            }
        }

        /// <summary>
        /// Ribbon工具栏管理接口
        /// </summary>
        public IRibbonManager RibbonManager
        {
            get
            {
                return this.m_ribbonManager;
            }
        }

        /// <summary>
        /// Ribbon区域右上角系统按钮控制模式
        /// </summary>
        public RibbonControlBoxMode RibbonControlBoxMode
        {
            get
            {
                return this.m_RibbonControlBoxMode;
            }
            set
            {
                this.m_RibbonControlBoxMode = value;
                // Theme maps to SystemMenuOnly and Custom to TextMenuAndSystemMenu. Any other
                // value is stored without changing the ribbon.
                if (value == RibbonControlBoxMode.Theme)
                {
                    this.Ribbon.ControlBoxMode = Janus.Windows.Ribbon.ControlBoxMode.SystemMenuOnly;
                }
                else if (value == RibbonControlBoxMode.Custom)
                {
                    this.Ribbon.ControlBoxMode = Janus.Windows.Ribbon.ControlBoxMode.TextMenuAndSystemMenu;
                }
            }
        }

        /// <summary>
        /// 当前TabPageGroup中激活的TabPage的ID,可设置
        /// </summary>
        internal int SelectedTabIndex
        {
            get
            {
                // One index space covers the main tabs first, then the active child's tabs.
                // Example: with 5 main tabs and the child's second tab selected, the main ribbon
                // reports -1, so the result is 1 + 5 = 6. Setting 6 selects the child tab at 6 - 5
                // = 1.
                int index = Ribbon.Tabs.IndexOf(Ribbon.SelectedTab);
                if (index == -1) //如果不是主窗体的Tab范围，则计算子窗体的索引范围
                {
                    FormBaseChild formBaseChild = Application.ActiveForm as FormBaseChild;
                    index = formBaseChild.Tabs.IndexOf(formBaseChild.SelectedTab as IRibbonTab);
                    index = index + Ribbon.Tabs.Count;
                }
                return index;
            }
            set
            {
                if (value >= Ribbon.Tabs.Count)
                {//设置子窗体的Tab
                    (Application.ActiveForm as FormBaseChild).SelectedTab = (Application.ActiveForm as FormBaseChild).Tabs[value - Ribbon.Tabs.Count] as RibbonTab;
                }
                else //设置主窗体Tab
                {
                    Ribbon.SelectedTab = Ribbon.Tabs[value];
                }
            }
        }

        /// <summary> 
        /// 当前TabPage激活状态（如果为子窗体的TabPage，则返回为字窗体的TabPage为激活状态的Key值）
        /// </summary>
        internal string SelectedTabID
        {
            get
            {
                // Returns the key of the main ribbon's selected tab, or else the key of the active
                // child's selected tab. The setter looks the key up in the main ribbon first and
                // then in the active child; a key found in neither changes nothing.
                string strKey = "";
                //主窗体下的Ribbon控件有TabPage激活，则返回主窗体Ribbon的TabPage的ID
                if (Ribbon.SelectedTab != null)
                {
                    strKey = Ribbon.SelectedTab.Key;
                }
                else
                {//否则返回子窗体Ribbon的TabPage的ID
                    FormBaseChild frmBaseChild = Application.ActiveForm as FormBaseChild;
                    strKey = frmBaseChild.SelectedTab.Key;
                }
                return strKey;
            }
            set
            {
                //设置主窗体Tab的选中状态
                if (Ribbon.Tabs.Contains(value))
                {
                    Ribbon.SelectedTab = Ribbon.Tabs[value];
                }
                else //设置子窗体Tab的选中状态
                {
                    if ((Application.ActiveForm as FormBaseChild).Tabs.Contains(value))
                    {
                        (Application.ActiveForm as FormBaseChild).SelectedTab = (Application.ActiveForm as FormBaseChild).Tabs[value] as RibbonTab;
                    }
                }
            }
        }

        /// <summary>
        /// 窗体多tab窗口管理接口
        /// </summary>
        public IMdiTabGroupManager MdiTabGroupManager
        {
            get
            {
                return this.m_mdiTabGroupManager;
            }
        }

        /// <summary>
        /// 后台菜单控件
        /// </summary>
        internal Janus.Windows.Ribbon.BackstageMenu BackstageMenu
        {
            get
            {
                return this.m_ribbon.BackstageMenu;
            }
        }

        /// <summary>
        /// 窗口捆绑管理服务
        /// </summary>
        internal IBindGroupManager BindGroupManager
        {
            get
            {
                return m_bindGroupManager;
            }
        }
        #endregion

        /// <summary>
        /// 内部使用的皮肤
        /// </summary>
        internal ColorScheme ColorScheme
        {
            get
            {
                return this.m_colorScheme;
            }
            set
            {
                this.m_colorScheme = value;
            }
        }

        /// <summary>
        /// 获取或设置皮肤标识
        /// </summary>
        public ThemeStyle ThemeStyle
        {
            get
            {
                return m_themeStyle;
            }
            set
            {
                // A theme that is not Equals to the current one raises ThemeStyleChanging. Unless
                // that is cancelled, the theme is stored and applied to panels, ribbon, ribbon
                // tabs, title bar, status bars and window tabs. It is then published to
                // CommonToolkit and announced through ThemeStyleChanged with the old and new
                // theme.
                if (m_themeStyle == null || !m_themeStyle.Equals(value))
                {
                    //皮肤切换时触发事件。提供控件皮肤切换定制功能
                    ThemeStyleChangingEventArgs eArgs = new ThemeStyleChangingEventArgs(m_themeStyle, value);
                    if (ThemeStyleChanging != null)
                    {
                        ThemeStyleChanging(this, eArgs);
                    }
                    if (!eArgs.Cancel)
                    {
                        ThemeStyle oldThemeStyle = m_themeStyle;
                        m_themeStyle = value;

                        // The name is saved only when it is non-empty, so a theme without a name
                        // leaves the previously saved name in _XMLTag.
                        if (m_themeStyle.Name != null && m_themeStyle.Name.Length > 0) //保存皮肤标识
                        {
                            _XMLTag.g_strThemeStyle = m_themeStyle.Name;
                        }

                        //切换面板类的皮肤
                        ChangeDockPanelThemeStyle();
                        //切换Ribbon控的皮肤
                        ChangeRibbonThemeStyle();
                        //切换RibbonTab的皮肤
                        ChangeRibbonTabThemeStyle();

                        //切换TitleBar的皮肤
                        ChangeTitleBarThemeStyle();

                        //切换StatusBar的皮肤
                        ChangeStatusBarThemeStyle();

                        //窗口tab
                        ChangeWindowsTabStyles();

                        this.m_ribbon.BackstageMenu.BackColor = m_themeStyle.RibbonStyle.BackstageMenu.BackColor;

                        CommonToolkit.ThemeStyleWrap.CurrentThemeStyle = this.m_themeStyle;

                        if (ThemeStyleChanged != null)
                        {
                            ThemeStyleChanged(this, new ThemeStyleChangedEventArgs(oldThemeStyle, m_themeStyle));
                        }
                        // A full garbage collection runs after every theme change that is applied.
                        System.GC.Collect();
                    }
                }
                else if (object.ReferenceEquals(m_themeStyle, value))
                {
                    if (m_themeStyle.Name != null && m_themeStyle.Name.Length > 0) //保存皮肤标识
                    {
                        _XMLTag.g_strThemeStyle = m_themeStyle.Name;
                    }
                    RefreshThemeStyle();
                }
            }
        }
        #endregion

        #region internal 方法
        /// <summary>
        /// 设置当前输入状态
        /// </summary>
        internal bool IsInputText
        {
            get
            {
                return m_isInputText;
            }
            set
            {
                this.m_isInputText = value;
            }
        }

        /// <summary>
        /// 获取ribbon的引用
        /// </summary>
        internal Janus.Windows.Ribbon.Ribbon Ribbon
        {
            get
            {
                return this.m_ribbon;
            }
        }

        internal Color test
        {
            set
            {
                this.m_ribbon.BackstageMenu.BackColor = value;
            }
        }

        /// <summary>
        /// 是否设置为全屏（不包含Ribbon、Dockbar、状态栏、标题）
        /// </summary>
        public bool FullScreen
        {
            get
            {
                // In SDI mode the value is the active child's own FullScreen, or false when no
                // form is active; in the other modes it is m_fullScreen.
                bool isFullScreen = false;
                if (MdiFormType == MdiFormType.SDI)
                {
                    if (Application.ActiveForm != null)
                    {
                        isFullScreen = Application.ActiveForm.FullScreen;
                    }
                }
                else
                {
                    isFullScreen = this.m_fullScreen;
                }

                return isFullScreen;
            }
            set
            {
                // In SDI mode only the active child toggles, and only when its state differs from
                // value. In the other modes the active child is told first, and then the main
                // window enters or leaves full screen itself.
                if (MdiFormType == MdiFormType.SDI)
                {
                    if (Application.ActiveForm != null && value != Application.ActiveForm.FullScreen)
                    {
                        //此处因为全屏的事件执行的是childform对象的，但是该对象却在事件执行完毕后自动被更换（不知问什么），所以放到外边来处理
                        Application.ActiveForm.FullScreen = !Application.ActiveForm.FullScreen;
                    }
                }
                else if (value != this.m_fullScreen)
                {
                    //此处因为全屏的事件执行的是childform对象的，但是该对象却在事件执行完毕后自动被更换（不知问什么），所以放到外边来处理
                    if (Application.ActiveForm != null)
                    {
                        Application.ActiveForm.FullScreen = value;
                    }

                    if (value)
                    {
                        SetFullScreen();
                    }
                    else
                    {
                        ExitFullScreen();
                    }
                }
            }
        }

        /// <summary>
        /// 是否处于设计模式中
        /// </summary>
        internal virtual bool IsDesigning
        {
            get
            {
                // Always false here, so FormBase_KeyDown handles keys; a derived class can
                // override it to make the form ignore keys.
                return false;
            }
        }

        /// <summary>
        /// Docker自动隐藏的计时器
        /// </summary>
        internal DockBarTimer DockBarTimer
        {
            get
            {
                return m_dockBarTimer;
            }
            set
            {
                // Assigning a different timer disposes the current one first, so the form owns
                // whichever timer it holds. Assigning null disposes the current timer and clears
                // it; assigning the current instance does nothing.
                if (m_dockBarTimer != value)
                {
                    if (m_dockBarTimer != null)
                    {
                        m_dockBarTimer.Dispose();
                        m_dockBarTimer = null;
                    }
                    m_dockBarTimer = value;
                }
            }
        }
        #endregion

        #region 其他方法
        /// <summary>
        /// 发送子窗体事件
        /// </summary>
        internal void SendFormControlEvent(FormControlEvents.EventType eventType, object sender, EventArgs e)
        {
            #region 处理Ribbon菜单项事件
            // Broadcasts one event to every group and command on every main ribbon tab, not only
            // the selected one. It then covers the active child's own tabs, then every context
            // menu, then the active form's status bar items.
            if (m_ribbon != null)
            {
                foreach (RibbonTab tab in m_ribbon.Tabs)
                {
                    foreach (RibbonGroup group in tab.Groups)
                    {
                        SendFormControlEvent(group as IBaseItem, eventType, sender, e);
                        SendFormControlEvent(group.Commands, eventType, sender, e);
                    }
                }

                FormBaseChild frmBaseChild = Application.ActiveForm as FormBaseChild;

                if (frmBaseChild != null && frmBaseChild.Tabs != null)
                {
                    foreach (RibbonTab tab in frmBaseChild.Tabs)
                    {
                        foreach (RibbonGroup group in tab.Groups)
                        {
                            SendFormControlEvent(group as IBaseItem, eventType, sender, e);
                            SendFormControlEvent(group.Commands, eventType, sender, e);
                        }
                    }
                }

            }
            #endregion

            #region 处理ContextMenu菜单项事件
            for (int i = 0; i < Application.ActiveApplication.MainForm.ContextMenuManager.Count; i++)
            {
                _ContextMenu _contextmenu = Application.ActiveApplication.MainForm.ContextMenuManager[i] as _ContextMenu;
                foreach (IContextMenuItem _baseItem in _contextmenu.Items)
                {
                    if (_baseItem is _ContextMenuItem)
                    {
                        // A context-menu item is walked into when Items is non-null and
                        // DropDownItems is non-empty; otherwise the item receives the event
                        // itself. Entries that are not _ContextMenuItem are skipped.
                        if ((_baseItem as _ContextMenuItem).Items != null && (_baseItem as _ContextMenuItem).DropDownItems.Count > 0)
                        {
                            SendFormControlEvent((_baseItem as _ContextMenuItem).Items, eventType, sender, e);
                        }
                        else
                        {
                            SendFormControlEvent(_baseItem as IBaseItem, eventType, sender, e);
                        }
                    }
                }
            }
            #endregion

            #region 处理状态栏菜单项事件
            // Only the status bar of Application.ActiveForm is reached; when no form is active,
            // this part is skipped.
            if (Application.ActiveForm != null)
            {
                _StatusBar StatusBar = Application.ActiveForm.StatusBar as _StatusBar;
                if (StatusBar != null)
                {
                    foreach (IBaseItem baseItem in StatusBar.Items)
                    {
                        SendFormControlEvent(baseItem, eventType, sender, e);
                    }
                }
            }
            #endregion
        }

        internal void AddRibbonTab(_RibbonTab tab)
        {
            // Keys are compared ignoring case under the current culture, so "Map" and "MAP" count
            // as one tab. A tab whose key is already cached is ignored, and the first one stays.
            bool isExsits = false;
            foreach (_RibbonTab item in m_ribbonTabs)
            {
                if (item.Key.Equals(tab.Key, StringComparison.CurrentCultureIgnoreCase))
                {
                    isExsits = true;
                    break;
                }
            }
            if (!isExsits)
            {
                m_ribbonTabs.Add(tab);
            }
        }

        internal void RemoveRibbonTab(_RibbonTab tab)
        {
            // Removes the cached tab whose key matches, which need not be the same instance that
            // was passed in.
            _RibbonTab removeTab = null;
            foreach (_RibbonTab item in m_ribbonTabs)
            {
                if (item.Key.Equals(tab.Key, StringComparison.CurrentCultureIgnoreCase))
                {
                    removeTab = item;
                    break;
                }
            }
            if (removeTab != null)
            {
                m_ribbonTabs.Remove(removeTab);
            }
        }

        internal _RibbonTab GetRibbonTab(XMLRibbonTab xmlTab)
        {
            // Returns the cached tab whose key matches the XML tab's key, ignoring case, or null
            // when there is none.
            _RibbonTab tab = null;
            foreach (_RibbonTab item in m_ribbonTabs)
            {
                if (item.Key.Equals(xmlTab.Key, StringComparison.CurrentCultureIgnoreCase))
                {
                    tab = item;
                    break;
                }
            }
            return tab;
        }

        /// <summary>
        /// 获取指定命令所在子窗体激活时合并菜单项合并的Tabs；如果不存在，则返回null;
        /// 菜单项合并以命令为基础缓存；切换激活的子窗体时，合并以如下规则排序：
        /// （1）根据命令的相关性，取交集；
        /// （2）属性相同，始终在一个菜单选项卡中；
        /// （3）属性不同，范围升序排序，即属性范围小的菜单项排在属性范围大的菜单项前；
        /// （4）并且新添加的菜单项及子菜单项，合并顺序始终固定（避免按钮位置改变）。
        /// </summary>
        internal RibbonContextualTab GetChildFormRibbonContextualTab(IForm childForm)
        {
            RibbonContextualTab tabs = null;
            try
            {
                // The lookup key is the child form's full type name, so every open instance of one
                // child form class shares one contextual tab set. The method returns null when
                // nothing was stored for that type.
                this.m_mergeContainers.TryGetValue(childForm.GetType().FullName, out tabs);
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
            return tabs;
        }

        /// <summary>
        /// 设置指定命令所在子窗体激活时合并菜单项合并的Tabs
        /// </summary>
        internal void SetChildFormRibbonContextualTab(IForm childForm, RibbonContextualTab ribbonContextualTab)
        {
            try
            {
                // The indexer assignment replaces any earlier entry for the same form type instead
                // of throwing on a duplicate.
                this.m_mergeContainers[childForm.GetType().FullName] = ribbonContextualTab;
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 标识主窗口使用加载插件
        /// </summary>
        public void LoadUI()
        {
            try
            {
                // Loading and the static LoadingUI are raised before anything is cleared, so
                // handlers still see the old interface.
                if (Loading != null)
                {
                    Loading(this, new System.EventArgs());
                }
                if (LoadingUI != null)
                {
                    LoadingUI(this, new System.EventArgs());
                }
                //清空Ribbon
                this.ClearRibbonControl();
                //清空DockBar
                this.ClearDockBar();
                //清空ContextMenu
                this.ClearContextMenus();
                //清空状态栏
                this.ClearStatusBars();
                //清空过程
                this.ClearProcesses();

                // The ribbon, context menus, start menu, status bar and dock panels are all loaded
                // from this one work environment object, in that order.
                WorkEnvironment workEnvironment = Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment;
                //加载Ribbon
                m_ribbon.Load(workEnvironment, false);
                //加载contextmenu
                m_contextMenuManager.Load(workEnvironment);
                //加载startmenu
                m_startMenuManager.Load(workEnvironment);
                //加载StatusBar
                m_statusBarManager.Load(workEnvironment);
                //加载Panel
                m_dockbarManager.Load(workEnvironment);

                this.LoadProcesses();

                this.InitializeWorkspaceManager();

                // BeforeLoaded, Loaded and LoadedUI are raised only after all loading, in that
                // order, and then the window is brought to the foreground. An exception at any
                // step skips the remaining steps and is written to output.
                this.OnBeforeLoaded();
                this.OnLoaded();

                if (LoadedUI != null)
                {
                    LoadedUI(this, new System.EventArgs());
                }

                SetForegroundWindow(this.Handle);
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        internal void SetActiveForm(Form form)
        {
            // Activates the given MDI child through the protected ActivateMdiChild.
            ActivateMdiChild(form);
        }

        internal void SetSelectedTabByID(string id)
        {
            try
            {
                // Looks the tab up by key in the main ribbon; any exception from the lookup or the
                // selection is written to output.
                RibbonTab tab = Ribbon.Tabs[id];
                Ribbon.SelectedTab = tab;
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        internal void ClearRibbonControl()
        {
            try
            {
                // The application-wide FormsTabs and ControlContextMenus are cleared only when
                // this form is the application's main form.
                if (Application.ActiveApplication.MainForm == this)
                {
                    if (Application.ActiveApplication.FormsTabs != null)
                    {
                        Application.ActiveApplication.FormsTabs.Clear();
                    }
                    if (Application.ActiveApplication.ControlContextMenus != null)
                    {
                        Application.ActiveApplication.ControlContextMenus.Clear();
                    }
                }
                m_ribbon.ControlBoxMenu.LeftCommands.Clear();
                m_ribbon.ControlBoxMenu.BottomCommands.Clear();
                m_ribbon.BackstageMenu.Commands.Clear();
                m_ribbon.QuickAccessCommands.Clear();
                // Tabs are removed from index 0 until none remain. Each removed tab's XML
                // resources are released before the tab is disposed.
                while (m_ribbon.Tabs.Count > 0)
                {
                    _RibbonTab item = m_ribbon.Tabs[0] as _RibbonTab;
                    m_ribbon.Tabs.Remove(item);

                    if (item.XMLRibbonTab != null)
                    {
                        item.XMLRibbonTab.ClearResources();
                    }
                    item.Dispose();
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        private void ClearDockBar()
        {
            try
            {
                // Panels are removed from last to first so the remaining indices stay valid, and
                // each is disposed after removal. _UILoad.ClearDockBar then clears its own dock
                // bar records.
                int index = m_dockManager.Panels.Count - 1;
                for (int i = index; i >= 0; i--)
                {
                    UIPanelBase panel = m_dockManager.Panels[i];
                    m_dockManager.Panels.Remove(panel);
                    panel.Dispose();
                }
                _UILoad.ClearDockBar();
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        internal void ClearContextMenus()
        {
            try
            {
                // Null-checked removal of every context menu through the manager; failures are
                // written to output.
                if (m_contextMenuManager != null)
                {
                    this.m_contextMenuManager.RemoveAll();
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        internal void ClearStatusBars()
        {
            try
            {
                // Null-checked removal of every status bar through the manager; failures are
                // written to output.
                if (m_statusBarManager != null)
                {
                    this.m_statusBarManager.RemoveAll();
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        internal void ClearProcesses()
        {
            try
            {
                // Process nodes are removed from last to first and disposed one by one, so indices
                // stay valid while the list shrinks.
                int index = Application.ActiveApplication.ProcessManager.ProcessNodes.Count - 1;

                for (int i = index; i >= 0; i--)
                {
                    IProcess processNode = Application.ActiveApplication.ProcessManager.ProcessNodes[i];
                    Application.ActiveApplication.ProcessManager.ProcessNodes.Remove(processNode);
                    (processNode as IDisposable).Dispose();
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 为主窗体注册快捷键。
        /// </summary>
        /// <param name="key">快捷键</param>
        /// <param name="ctrlAction">按键操作</param>
        public void RegisterShortcut(Keys key, ICtrlAction ctrlAction)
        {
            try
            {
                // Null actions are ignored. An action without a FormClass is registered under the
                // main form's runtime type; one with a FormClass is registered under that object's
                // runtime type, matching the GetType lookup in FormBase_KeyDown. The first action
                // for a given type and key stays, and later registrations of the same pair are
                // dropped without notice.
                if (ctrlAction != null)
                {
                    if (ctrlAction.FormClass == null)
                    {
                        IFormMain mainForm = Application.ActiveApplication.MainForm;
                        Type formType = mainForm.GetType();
                        if (!m_formKeys.ContainsKey(formType))
                        {
                            //当前主窗口的子窗口窗口的快捷键不基于次主窗口，主窗口切换时，其快捷键失效
                            m_formKeys.Add(formType, new Dictionary<Keys, ICtrlAction>());
                        }

                        if (!m_formKeys[formType].ContainsKey(key))
                        {
                            m_formKeys[formType].Add(key, ctrlAction);
                        }
                    }
                    else
                    {
                        Type formType = ctrlAction.FormClass.GetType();
                        if (!m_formKeys.ContainsKey(formType))
                        {
                            m_formKeys.Add(formType, new Dictionary<Keys, ICtrlAction>());
                        }

                        if (!m_formKeys[formType].ContainsKey(key))
                        {
                            m_formKeys[formType].Add(key, ctrlAction);
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消子窗体快捷键。
        /// </summary>
        /// <param name="formChild">子窗体</param>
        public void UnregisterFormChildShortcut(IForm formChild)
        {
        }


        internal void CheckRibbonState()
        {
            try
            {
                // Refreshes enabled and check state for the groups of the selected tab only, then
                // the main status bar items while that bar is visible, then the active child's
                // status bar items while the child is visible.
                RibbonTab tab = m_ribbon.SelectedTab;
                if (tab != null)
                {
                    foreach (RibbonGroup group in tab.Groups)
                    {
                        EnableCheckItem(group as IBaseItem);
                        EnableCheckItem(group.Commands);
                    }
                }
                int i = 0;
                if (this.StatusBar != null && (this.StatusBar as IBaseItem).Visible)//判断主窗体状态栏上的子项
                {
                    for (i = 0; i < this.StatusBar.Count; i++)
                    {
                        EnableCheckItem(this.StatusBar[i] as IBaseItem);
                    }
                }

                FormBaseChild frmChild = Application.ActiveApplication.MainForm.FormManager.ActiveForm as FormBaseChild;

                if (frmChild != null && frmChild.Visible && frmChild.StatusBar != null)//判断子窗体状态栏上的子项
                {
                    for (i = 0; i < frmChild.StatusBar.Count; i++)
                    {
                        EnableCheckItem(frmChild.StatusBar[i] as IBaseItem);
                    }
                }

                // Each backstage command is cast to _BackstageTab; commands of other types become
                // null and EnableCheckItem skips them. Any exception in this method stops the
                // remaining steps silently.
                if ((m_ribbon.BackstageMenu as RibbonTab).Visible) // 判断backstage的组件的enable/check状态，否则初始有些会置灰
                {
                    for (i = 0; i < m_ribbon.BackstageMenu.Commands.Count; i++)
                    {
                        EnableCheckItem(m_ribbon.BackstageMenu.Commands[i] as _BackstageTab);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 派生类事件触发方法，子窗体被激活时触发
        /// </summary>
        internal void SendMdiChildActivateEvent()
        {
            // Lets other classes raise this form's MdiChildActivate event through the protected
            // OnMdiChildActivate.
            OnMdiChildActivate(new EventArgs());
        }
        #endregion

        #region 皮肤调整
        /// <summary>
        /// 刷新皮肤
        /// </summary>
        public void RefreshThemeStyle()
        {
            // Reapplies the current theme without raising ThemeStyleChanging. ThemeStyleChanged
            // reports null as the old theme. It needs a current theme, since m_themeStyle is
            // dereferenced for the backstage colour.
            CommonToolkit.ThemeStyleWrap.CurrentThemeStyle = m_themeStyle;

            //切换面板类的皮肤
            ChangeDockPanelThemeStyle();
            //切换Ribbon控的皮肤
            ChangeRibbonThemeStyle();

            ChangeRibbonTabThemeStyle();

            //切换TitleBar的皮肤
            ChangeTitleBarThemeStyle();

            //修改窗口页TAB的外观
            ChangeWindowsTabStyles();

            //修改状态栏的外观
            ChangeStatusBarThemeStyle();

            this.m_ribbon.BackstageMenu.BackColor = m_themeStyle.RibbonStyle.BackstageMenu.BackColor;

            if (ThemeStyleChanged != null)
            {
                ThemeStyleChanged(this, new ThemeStyleChangedEventArgs(null, m_themeStyle));
            }
            System.GC.Collect();
        }


        /// <summary>
        /// 初始皮肤风格
        /// </summary>
        /// <returns></returns>
        private bool InitializeThemeStyle()
        {
            // Resolves the saved theme name in order: a built-in theme, then a theme file, then an
            // HTML colour. It returns true only when a theme was built and assigned through the
            // setter. All exceptions are swallowed and leave result false.
            bool result = false;
            try
            {
                //初始化系统皮肤
                if (_XMLTag.g_strThemeStyle != null && _XMLTag.g_strThemeStyle.Length > 0)
                {
                    ThemeStyle themeStyle = this.GetDefaultThemeStyle(_XMLTag.g_strThemeStyle);
                    if (themeStyle == null)
                    {
                        // A name that is not a built-in theme is looked up as a file, e.g. "Ocean"
                        // becomes "../Templates/ThemeStyle/Ocean.xml" through CombinePath. If the
                        // file exists but FromXML returns false, the new ThemeStyle object is
                        // still used, just without a name.
                        string fileName = CommonToolkit.PathWrap.CombinePath("../Templates/ThemeStyle/", _XMLTag.g_strThemeStyle + ".xml");
                        if (File.Exists(fileName)) //如果自定义风格文件
                        {
                            themeStyle = new ThemeStyle();
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.Load(fileName);
                            if (themeStyle.FromXML(xmlDoc.OuterXml))
                            {
                                themeStyle.Name = Path.GetFileNameWithoutExtension(fileName);
                            }
                        }
                        else //如果皮肤默认配置文件
                        {
                            try
                            {
                                // Without a file, the name is parsed as an HTML colour such as
                                // "#2B579A" or "Red"; the theme is derived from that colour and
                                // keeps the original string as its name. A name that cannot be
                                // parsed leaves themeStyle null.
                                Color clr = ColorTranslator.FromHtml(_XMLTag.g_strThemeStyle);
                                themeStyle = new ThemeStyle();
                                themeStyle.FromColor(clr);
                                themeStyle.Name = _XMLTag.g_strThemeStyle;
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (themeStyle != null) //设置初始化皮肤
                    {
                        ThemeStyle = themeStyle;
                        result = true;
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 切换Ribbon控件皮肤
        /// </summary>
        protected void ChangeRibbonThemeStyle()
        {
            // Switches the ribbon to the Custom office scheme built from the theme's back colour,
            // and sets its font and three fore colours. Without a theme or a RibbonStyle the
            // ribbon stays as it is.
            if (this.Ribbon == null || this.m_themeStyle == null || this.m_themeStyle.RibbonStyle == null)
            {
                return;
            }
            this.Ribbon.OfficeColorScheme = OfficeColorScheme.Custom;
            this.Ribbon.OfficeCustomColor = this.m_themeStyle.RibbonStyle.BackColor;
            this.Ribbon.Font = this.m_themeStyle.RibbonStyle.Font;
            this.Ribbon.ForeColor = this.m_themeStyle.RibbonStyle.ForeColor;
            this.Ribbon.ForeColorDark = this.m_themeStyle.RibbonStyle.ForeColorDark;
            this.Ribbon.ForeColorLight = this.m_themeStyle.RibbonStyle.ForeColorLight;
        }

        /// <summary>
        /// 切换Ribbon选项卡皮肤
        /// </summary>
        protected void ChangeRibbonTabThemeStyle()
        {
            if (this.Ribbon == null || this.m_themeStyle == null || this.m_themeStyle.RibbonStyle.RibbonTabStyle == null)
            {
                return;
            }
            // The tab font flags and fore colour go to every main ribbon tab, then to the merged
            // contextual tabs cached for each FormBaseChild in FormManager.
            foreach (RibbonTab tabPage in this.Ribbon.Tabs)
            {
                tabPage.ForegroundStyle.FontBold = m_themeStyle.RibbonStyle.RibbonTabStyle.FontBold;
                tabPage.ForegroundStyle.FontItalic = m_themeStyle.RibbonStyle.RibbonTabStyle.FontItalic;
                tabPage.ForegroundStyle.FontStrikeout = m_themeStyle.RibbonStyle.RibbonTabStyle.FontStrikeout;
                tabPage.ForegroundStyle.FontUnderline = m_themeStyle.RibbonStyle.RibbonTabStyle.FontUnderline;
                tabPage.ForegroundStyle.ForeColor = m_themeStyle.RibbonStyle.RibbonTabStyle.ForeColor;
            }
            if (this.RibbonManager != null)
            {
                FormBaseChild childForm;
                RibbonTabCollection childTabs;
                RibbonTab childAddedTab;
                for (int i = 0; i < this.FormManager.Count; i++)
                {
                    childForm = this.FormManager[i] as FormBaseChild;
                    if (childForm != null)
                    {
                        RibbonContextualTab mergeRibbonContextualTab = this.GetChildFormRibbonContextualTab(childForm);
                        if (mergeRibbonContextualTab != null && mergeRibbonContextualTab.Tabs != null)
                        {
                            childTabs = mergeRibbonContextualTab.Tabs;
                            for (int j = 0; j < childTabs.Count; j++)
                            {
                                childAddedTab = childTabs[j];
                                if (childAddedTab != null)
                                {
                                    childAddedTab.ForegroundStyle.FontBold = m_themeStyle.RibbonStyle.RibbonTabStyle.FontBold;
                                    childAddedTab.ForegroundStyle.FontItalic = m_themeStyle.RibbonStyle.RibbonTabStyle.FontItalic;
                                    childAddedTab.ForegroundStyle.FontStrikeout = m_themeStyle.RibbonStyle.RibbonTabStyle.FontStrikeout;
                                    childAddedTab.ForegroundStyle.FontUnderline = m_themeStyle.RibbonStyle.RibbonTabStyle.FontUnderline;
                                    childAddedTab.ForegroundStyle.ForeColor = m_themeStyle.RibbonStyle.RibbonTabStyle.ForeColor;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 切换Dockbar面板皮肤
        /// </summary>
        protected void ChangeDockPanelThemeStyle()
        {
            try
            {
                if (this.m_dockbarManager == null || this.m_themeStyle == null || this.m_themeStyle.PanelStyle == null)
                {
                    return;
                }

                // The panel manager and the dock manager both switch to the Custom scheme with the
                // panel style's main colour.
                m_dockbarManager.PanelManager.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;
                this.m_dockManager.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;

                UIPanelThemeStyle uiPanelThemeStyle = this.m_themeStyle.PanelStyle;
                m_dockbarManager.PanelManager.OfficeCustomColor = uiPanelThemeStyle.MainColor;
                this.m_dockManager.OfficeCustomColor = uiPanelThemeStyle.MainColor;
                UIPanel panel = null;

                // Top-level panels are styled directly. Other top-level entries are treated as
                // groups, and their direct UIPanel children are styled, one level deep. Each entry
                // has its own try block, so one failure does not stop the rest.
                foreach (UIPanelBase uiPanel in this.m_dockbarManager.PanelManager.Panels)
                {
                    try
                    {
                        if (uiPanel is UIPanel)
                        {
                            panel = uiPanel as UIPanel;
                            if (panel != null)
                            {
                                CommonToolkit.ThemeStyleWrap.SetUIPanelInnerStyle(panel.InnerContainerFormatStyle, this.m_themeStyle.PanelStyle.InnerAreaStyle);
                                // ControlBox maps to ControlContainer; any other
                                // InnerAreaStyleType maps to UIBox.
                                panel.InnerAreaStyle = m_themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.ControlBox ? PanelInnerAreaStyle.ControlContainer : PanelInnerAreaStyle.UIBox;

                                //分析控件按钮依赖于panel.BackColor颜色
                                panel.BackColor = ThemeStyle.PanelStyle.ControlRenderer.ButtonColor1;

                                //属性/对象浏览器标题控剪切问题
                                panel.CaptionFormatStyle.ForeColor = ThemeStyle.PanelStyle.CaptionStyle.ForeColor;
                                panel.CaptionFormatStyle.Font = ThemeStyle.PanelStyle.CaptionStyle.Font as System.Drawing.Font;
                            }
                        }
                        else
                        {
                            UIPanelGroup uiPanelGroup = uiPanel as UIPanelGroup;
                            foreach (UIPanelBase childUIPanel in uiPanelGroup.Panels)
                            {
                                panel = childUIPanel as UIPanel;
                                if (panel != null)
                                {
                                    CommonToolkit.ThemeStyleWrap.SetUIPanelInnerStyle(panel.InnerContainerFormatStyle, this.m_themeStyle.PanelStyle.InnerAreaStyle);
                                    panel.InnerAreaStyle = m_themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.ControlBox ? PanelInnerAreaStyle.ControlContainer : PanelInnerAreaStyle.UIBox;

                                    //分析控件按钮依赖于panel.BackColor颜色
                                    panel.BackColor = ThemeStyle.PanelStyle.ControlRenderer.ButtonColor1;

                                    //属性/对象浏览器标题控剪切问题
                                    panel.CaptionFormatStyle.ForeColor = ThemeStyle.PanelStyle.CaptionStyle.ForeColor;
                                    panel.CaptionFormatStyle.Font = ThemeStyle.PanelStyle.CaptionStyle.Font as System.Drawing.Font;
                                }
                            }
                        }
                    }
                    catch (Exception ee)
                    {
                        Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
                    }
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 切换标题栏皮肤
        /// </summary>
        protected void ChangeTitleBarThemeStyle()
        {
            if (this.m_ribbon == null || this.m_themeStyle == null || this.m_themeStyle.RibbonStyle.TitleFont == null)
            {
                return;
            }
            // The title bar font is set only when the theme provides a TitleFont.
            this.Ribbon.TitleBarFont = this.m_themeStyle.RibbonStyle.TitleFont as System.Drawing.Font;
        }

        /// <summary>
        /// 修改窗口页TAB外观
        /// </summary>
        protected void ChangeWindowsTabStyles()
        {
            // Each of the four tab states gets its own format from the theme's TabStyle; without a
            // TabStyle the tabs keep their current look.
            if (this.ThemeStyle.PanelStyle.TabStyle != null)
            {
                Janus.Windows.UI.UIStateStyles tabStateStyles = this.m_dockManager.TabbedMdiSettings.TabStateStyles;
                CommonToolkit.ThemeStyleWrap.SetUIWindowTabStyle(tabStateStyles.FormatStyle, this.m_themeStyle.PanelStyle.TabStyle.Normal);
                CommonToolkit.ThemeStyleWrap.SetUIWindowTabStyle(tabStateStyles.HotFormatStyle, this.m_themeStyle.PanelStyle.TabStyle.Hot);
                CommonToolkit.ThemeStyleWrap.SetUIWindowTabStyle(tabStateStyles.PressedFormatStyle, this.m_themeStyle.PanelStyle.TabStyle.Pressed);
                CommonToolkit.ThemeStyleWrap.SetUIWindowTabStyle(tabStateStyles.SelectedFormatStyle, this.m_themeStyle.PanelStyle.TabStyle.Selected);
            }
        }

        /// <summary>
        /// 切换状态栏外观
        /// </summary>
        protected void ChangeStatusBarThemeStyle()
        {
            try
            {
                // Child status bars are themed first, then the main window's own bar.
                if (this.m_formManager != null)
                {
                    FormBaseChild formChild = null;
                    _StatusBar stbar = null;
                    for (int i = 0; i < this.m_formManager.Count; i++)
                    {
                        formChild = this.m_formManager[i] as FormBaseChild;
                        if (formChild != null)
                        {
                            stbar = formChild.StatusBar as _StatusBar;
                            if (stbar != null)
                            {
                                stbar.OnChangeThemeStyle(this.m_themeStyle);
                            }
                        }
                    }
                }
                //切换主界面状态栏皮肤
                if (this.m_statusBar != null)
                {
                    this.m_statusBar.OnChangeThemeStyle(this.m_themeStyle);
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取默认的皮肤
        /// </summary>
        /// <param name="name">皮肤名称</param>
        /// <returns>指定的皮肤名</returns>
        protected ThemeStyle GetDefaultThemeStyle(string name)
        {
            ThemeStyle themeStyle = null;
            try
            {
                // The name is compared case-insensitively with the four built-in themes, so
                // "black" returns ThemeStyle.Black. Any other name returns null, which
                // InitializeThemeStyle takes as the cue to try a file or a colour.
                if (ThemeStyle.Black.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    themeStyle = ThemeStyle.Black;
                }
                else if (ThemeStyle.White.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    themeStyle = ThemeStyle.White;
                }
                else if (ThemeStyle.Silver.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    themeStyle = ThemeStyle.Silver;
                }
                else if (ThemeStyle.DrakGrey.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    themeStyle = ThemeStyle.DrakGrey;
                }
            }
            catch
            {
            }
            return themeStyle;
        }
        #endregion

        #region IForm 成员

        private bool m_bNeedSave;

        /// <summary>
        /// 需要保存。打开新文件时提示。
        /// </summary>
        public virtual bool NeedSave
        {
            get
            {
                return this.m_bNeedSave;
            }
            set
            {
                this.m_bNeedSave = value;
            }
        }

        private bool m_IsModified;



        public bool IsModified
        {
            get
            {
                return this.m_IsModified;
            }
            // Setting IsModified also sets NeedSave, so marking the form modified makes it need
            // saving, and clearing the flag clears both.
            set
            {
                this.m_IsModified = value;
                this.m_bNeedSave = value;
            }
        }

        public bool CanSave
        {
            // The main window never saves itself: CanSave is false, the three Save overloads
            // return false, and Actived always reads true while its setter ignores the value.
            get
            {
                return false;
            }
        }

        public bool Actived
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public bool Save()
        {
            return false;
        }

        public bool SaveAs()
        {
            return false;
        }

        public bool Save(bool notify, bool newWindow)
        {
            return false;
        }

        /// <summary>
        /// 窗体加载后触发，此时加载Plugin方法已执行
        /// 在Plugin中加载Form会先加载MainFormForForm内容，然后加载ChildFormForForm内容，事件执行顺序不影响
        /// </summary>
        public event EventHandler Loaded;
        /// <summary>
        /// 窗体加载之前触发，此时加载Plugin方法已执行
        /// 用于在菜单项可见状态下，激活菜单项
        /// </summary>
        public event EventHandler Loading;

        /// <summary>
        /// 窗体保存成功后弹出。
        /// </summary>
        public event EventHandler Saved;

        /// <summary>
        /// 窗体保存之前弹出，通过e.Cancel判断是否保存成功。
        /// </summary>
        public event SavingEventHandler Saving;

        /// <summary>
        /// 窗体加载之前弹出，此时加载Plugin方法尚未执行
        /// 用于在菜单项可见状态下，激活菜单项
        /// </summary>
        public event EventHandler BeforeLoaded;
        #endregion

        #region 组件设计
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent. m_dockManager is also registered with components, so
        /// components.Dispose releases it in Dispose.
        /// </summary>
        private _Ribbon m_ribbon;
        private UIPanelManager m_dockManager;
        private Janus.Windows.UI.StatusBar.UIStatusBar m_uiStatusBar;
        /// <summary>
        /// Context menu for document tabs. m_dockManager_MdiTabMouseUp stores the clicked tab in
        /// its Tag before showing it.
        /// </summary>
        private ContextMenuStrip m_contextMenuStripMdiTab;
        private ToolStripMenuItem m_toolStripMenuItemCloseCurrent;
        private ToolStripMenuItem m_toolStripMenuItemCloseOther;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem m_toolStripMenuItemNewGroup;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem m_toolStripMenuItemHortGroup;
        private ToolStripMenuItem m_toolStripMenuItemVerzGroup;
        private ToolStripMenuItem m_toolStripMenuItemCloseAll;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The control-box menus are cleared before the ribbon is disposed, and the field is
            // set to null so a second Dispose skips it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_ribbon != null)
                {
                    if (m_ribbon.ControlBoxMenu != null)
                    {
                        m_ribbon.ControlBoxMenu.LeftCommands.Clear();
                        m_ribbon.ControlBoxMenu.BottomCommands.Clear();
                        m_ribbon.ControlBoxMenu.RightCommands.Clear();
                    }
                    m_ribbon.Dispose();
                    m_ribbon = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the ribbon, the dock manager, a hidden status bar and the document tab context
        /// menu, whose Opening and Click events go to the handlers above. The menu texts set here
        /// are placeholders that InitializeFormBase replaces with localized strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase));
            this.m_ribbon = new _Ribbon();
            this.m_dockManager = new UIPanelManager(this.components);
            this.m_uiStatusBar = new Janus.Windows.UI.StatusBar.UIStatusBar();
            this.m_contextMenuStripMdiTab = new ContextMenuStrip(this.components);
            this.m_toolStripMenuItemCloseCurrent = new ToolStripMenuItem();
            this.m_toolStripMenuItemCloseOther = new ToolStripMenuItem();
            this.m_toolStripMenuItemCloseAll = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.m_toolStripMenuItemNewGroup = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.m_toolStripMenuItemHortGroup = new ToolStripMenuItem();
            this.m_toolStripMenuItemVerzGroup = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dockManager)).BeginInit();
            this.m_contextMenuStripMdiTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ribbon
            // 
            this.m_ribbon.BackstageMenuData = "<?xml version=\"1.0\" encoding=\"utf-8\"?><BackstageMenu><ImageKey /><Key /><Text>File</Text></BackstageMenu>";
            this.m_ribbon.EnableGlassEffect = false;
            this.m_ribbon.HelpButton.Image = ((System.Drawing.Image)(resources.GetObject("m_ribbon.HelpButton.Image")));
            this.m_ribbon.HelpButton.Key = "HelpButton";
            this.m_ribbon.Location = new System.Drawing.Point(0, 0);
            this.m_ribbon.Name = "m_ribbon";
            this.m_ribbon.Size = new System.Drawing.Size(792, 55);
            this.m_ribbon.SuperTipComponent.AutoPopDelay = 2000;
            this.m_ribbon.SuperTipComponent.ImageList = null;
            this.m_ribbon.TabIndex = 3;
            this.m_ribbon.Text = "";
            // 
            // m_dockManager
            // 
            this.m_dockManager.ContainerControl = this;
            this.m_dockManager.TabbedMdi = true;
            this.m_dockManager.TabbedMdiSettings.ShowCloseButtonOnSelectedTab = true;
            this.m_dockManager.VisualStyle = PanelVisualStyle.Office2010;
            // 
            // m_uiStatusBar
            // 
            this.m_uiStatusBar.Location = new System.Drawing.Point(0, 502);
            this.m_uiStatusBar.Name = "m_uiStatusBar";
            this.m_uiStatusBar.Size = new System.Drawing.Size(792, 20);
            this.m_uiStatusBar.TabIndex = 4;
            this.m_uiStatusBar.Visible = false;
            // 
            // m_contextMenuStripMdiTab
            // 
            this.m_contextMenuStripMdiTab.Items.AddRange(new ToolStripItem[] {
            this.m_toolStripMenuItemCloseCurrent,
            this.m_toolStripMenuItemCloseOther,
            this.m_toolStripMenuItemCloseAll,
            this.toolStripSeparator1,
            this.m_toolStripMenuItemNewGroup,
            this.toolStripSeparator2,
            this.m_toolStripMenuItemHortGroup,
            this.m_toolStripMenuItemVerzGroup});
            this.m_contextMenuStripMdiTab.Name = "m_contextMenuStripMdiTab";
            this.m_contextMenuStripMdiTab.Size = new System.Drawing.Size(143, 148);
            this.m_contextMenuStripMdiTab.Opening += new System.ComponentModel.CancelEventHandler(this.m_contextMenuStripMdiTab_Opening);
            // 
            // m_toolStripMenuItemCloseCurrent
            // 
            this.m_toolStripMenuItemCloseCurrent.Name = "m_toolStripMenuItemCloseCurrent";
            this.m_toolStripMenuItemCloseCurrent.Size = new System.Drawing.Size(142, 22);
            this.m_toolStripMenuItemCloseCurrent.Text = "CloseCurrent";
            this.m_toolStripMenuItemCloseCurrent.Click += new System.EventHandler(this.m_toolStripMenuItemCloseCurrent_Click);
            // 
            // m_toolStripMenuItemCloseOther
            // 
            this.m_toolStripMenuItemCloseOther.Name = "m_toolStripMenuItemCloseOther";
            this.m_toolStripMenuItemCloseOther.Size = new System.Drawing.Size(142, 22);
            this.m_toolStripMenuItemCloseOther.Text = "CloseOther";
            this.m_toolStripMenuItemCloseOther.Click += new System.EventHandler(this.m_toolStripMenuItemCloseOther_Click);
            // 
            // m_toolStripMenuItemCloseAll
            // 
            this.m_toolStripMenuItemCloseAll.Name = "m_toolStripMenuItemCloseAll";
            this.m_toolStripMenuItemCloseAll.Size = new System.Drawing.Size(142, 22);
            this.m_toolStripMenuItemCloseAll.Text = "CloseAll";
            this.m_toolStripMenuItemCloseAll.Click += new System.EventHandler(this.m_toolStripMenuItemCloseAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
            // 
            // m_toolStripMenuItemNewGroup
            // 
            this.m_toolStripMenuItemNewGroup.Name = "m_toolStripMenuItemNewGroup";
            this.m_toolStripMenuItemNewGroup.Size = new System.Drawing.Size(142, 22);
            this.m_toolStripMenuItemNewGroup.Text = "NewGroup";
            this.m_toolStripMenuItemNewGroup.Click += new System.EventHandler(this.m_toolStripMenuItemNewGroup_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
            // 
            // m_toolStripMenuItemHortGroup
            // 
            this.m_toolStripMenuItemHortGroup.Name = "m_toolStripMenuItemHortGroup";
            this.m_toolStripMenuItemHortGroup.Size = new System.Drawing.Size(142, 22);
            this.m_toolStripMenuItemHortGroup.Text = "HortGroup";
            this.m_toolStripMenuItemHortGroup.Click += new System.EventHandler(this.m_toolStripMenuItemHortGroup_Click);
            // 
            // m_toolStripMenuItemVerzGroup
            // 
            this.m_toolStripMenuItemVerzGroup.Name = "m_toolStripMenuItemVerzGroup";
            this.m_toolStripMenuItemVerzGroup.Size = new System.Drawing.Size(142, 22);
            this.m_toolStripMenuItemVerzGroup.Text = "VerzGroup";
            this.m_toolStripMenuItemVerzGroup.Click += new System.EventHandler(this.m_toolStripMenuItemVerzGroup_Click);
            // 
            // FormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 522);
            this.Controls.Add(this.m_ribbon);
            this.Controls.Add(this.m_uiStatusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "FormBase";
            ((System.ComponentModel.ISupportInitialize)(this.m_ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dockManager)).EndInit();
            this.m_contextMenuStripMdiTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
