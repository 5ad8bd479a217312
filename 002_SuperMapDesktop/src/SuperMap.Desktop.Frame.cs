/*
 * Provides the main application window and several ribbon actions: a theme color button that
 * follows and sets the application theme, a switch to the default work environment, a normal MDI
 * layout toggle with a Ctrl+T cycling shortcut, and a layers dock bar toggle. The main form
 * subscribes to application, workspace, main form and dock bar events through weak handler
 * wrappers, each given a RemoveDelegateCode callback that detaches it. Its Loading step hooks
 * Application.Idle and prepares a one-second timer so ribbon state keeps being rechecked. It opens
 * dropped workspace tree nodes and files through _Toolkit.OpenWorkEnvironment. A window message
 * naming the current work environment leads to a prompt and a reload request on the next
 * activation.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Desktop.Controls._WorkEnvironment;
    using SuperMap.Desktop.Controls._WorkEnvironment.SaveLayout;
    using SuperMap.Desktop.Controls._WorkEnvironment.UI;
    using SuperMap.Desktop.Event;
    using SuperMap.Desktop.Lifecycle;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.Utilities;
    using SuperMap.Desktop.UI;
    using SuperMap.Desktop.UI.Controls;
    using SuperMap.Desktop.UI.Controls.DockBarManager;
    using SuperMap.Desktop.UI.Controls.Resource;
    using SuperMap.Desktop.UI.Events;
    using SuperMap.Mapping;
    using SuperMap.UI;
    using DesktopType = SuperMap.Desktop.CommonToolkit.DesktopType;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Ribbon action bound to a color button: the button's color tracks the current theme's panel
    /// main color, and running the action builds a new theme from the button's color.
    /// </summary>
    internal class _CtrlActionThemeStyleColor : CtrlAction
    {
        public _CtrlActionThemeStyleColor()
        {
        }

        /// <summary>
        /// Only when the caller is an IColorButton does the action subscribe to theme changes and
        /// sync the button once; any other caller gets no subscription.
        /// </summary>
        public _CtrlActionThemeStyleColor(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
            IColorButton button = caller as IColorButton;
            if (button != null)
            {
                CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(this.CommonToolkit_ThemeStyleChangedEvent);
                // The color is written only when it differs, and a null current theme leaves the
                // button untouched.
                if ((CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null) && (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.MainColor != button.Color))
                {
                    button.Color = CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.MainColor;
                }
            }
        }

        /// <summary>
        /// A null theme in the args or a caller that is not a color button is ignored; exceptions
        /// are written to the output window as a stack trace.
        /// </summary>
        private void CommonToolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
        {
            try
            {
                IColorButton caller = base.Caller as IColorButton;
                ThemeStyle themeStyle = args.ThemeStyle;
                if ((themeStyle != null) && (caller != null))
                {
                    if (caller.Color != themeStyle.PanelStyle.MainColor)
                    {
                        caller.Color = themeStyle.PanelStyle.MainColor;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The desktop type must include the Internet or the Office flag; otherwise a license error
        /// is shown and nothing changes.
        /// </summary>
        public override void Run()
        {
            try
            {
                // Each flag is tested by masking: a type holding Internet plus other bits still
                // passes, because the AND with Internet leaves exactly Internet.
                bool flag = (((DesktopType)CommonToolkit.ApplicationInfoWrap.DesktopType & DesktopType.Internet) == DesktopType.Internet) || (((DesktopType)CommonToolkit.ApplicationInfoWrap.DesktopType & DesktopType.Office) == DesktopType.Office);
                if (!flag)
                {
                    MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // FunctionRun is called even when the caller is not a color button, while
                    // FunctionStart and FunctionSuccess bracket only the theme change, so a throw
                    // between them leaves a start with no success and the exception is logged with
                    // this function ID.
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MODIFYTHEMESTYLE_THEMESTYLECOLOR);
                    IColorButton caller = base.Caller as IColorButton;
                    if (caller != null)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.MODIFYTHEMESTYLE_THEMESTYLECOLOR);
                        // The theme is derived from one color and named after it in HTML form,
                        // e.g. Color.Red gives "Red" while Color.FromArgb(255, 128, 0) gives
                        // "#FF8000".
                        ThemeStyle style = new ThemeStyle();
                        style.FromColor(caller.Color);
                        style.Name = ColorTranslator.ToHtml(caller.Color);
                        Application.ActiveApplication.MainForm.ThemeStyle = style;
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MODIFYTHEMESTYLE_THEMESTYLECOLOR);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.MODIFYTHEMESTYLE_THEMESTYLECOLOR);
            }
        }
    }

    /// <summary>
    /// Switches the active work environment to the one named "Default" by assigning that name to
    /// the work environment manager.
    /// </summary>
    internal class _CtrlActionSwitchDefaultMode : CtrlAction
    {
        public override void Run()
        {
            Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironmentName = "Default";
        }
    }

    /// <summary>
    /// Main window: sets its title and icon, wires load-time hooks, keeps ribbon state rechecked,
    /// opens dropped data, and reacts to the work environment change message.
    /// </summary>
    internal class _FormMain : FormBase
    {
        /// <summary>
        /// Ticks every 1000 ms after the idle handler first starts it; it is created in the Loading
        /// handler, so it is null before that.
        /// </summary>
        private Timer m_timer;
        /// <summary>
        /// Set when the change message names the current work environment; read and cleared in
        /// OnActivated.
        /// </summary>
        private bool m_isChangedByPluginManager;
        /// <summary>
        /// Each delegate handed to a weak wrapper is also stored in a field here, so this form
        /// holds a strong reference to it for its own lifetime.
        /// </summary>
        private EventHandler WeakInitializedDelegate;
        private EventHandler WeakLoadedDelegate;
        private EventHandler<CancelEventArgs> TWeakEventDelegate;
        /// <summary>
        /// If Load runs again while this is set, another Workspace_Opened delegate is combined into
        /// it rather than replacing it.
        /// </summary>
        private WorkspaceOpenedEventHandler WorkspaceOpendDelegate;
        /// <summary>
        /// Counts Loading events; only the first one sets IsMainFormFirstLoad to true.
        /// </summary>
        private int m_loadedCount;

        /// <summary>
        /// ChangeMainFormSetting runs after InitializeComponent, so the configured or default title
        /// and icon override the designer values; Initialized is then subscribed through a weak
        /// wrapper.
        /// </summary>
        public _FormMain() : base(true)
        {
            this.InitializeComponent();
            this.ChangeMainFormSetting();
            this.m_isChangedByPluginManager = false;
            this.WeakInitializedDelegate += new EventHandler(this.ActiveApplication_Initialized);
            WeakEventHandler weakInitializedHandler = new WeakEventHandler(this.WeakInitializedDelegate);
            // The wrapper is given the code that detaches a handler from
            // Application.ActiveApplication.Initialized; when it runs that code is up to the
            // wrapper.
            weakInitializedHandler.RemoveDelegateCode = delegate (EventHandler weakEventHandler)
            {
                Application.ActiveApplication.Initialized -= weakEventHandler;
            };
            Application.ActiveApplication.Initialized += (EventHandler) weakInitializedHandler;
            base.Loading += new EventHandler(this._FormMain_Loading);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        /// <summary>
        /// Runs on the base class's Loading event. Each run counts toward m_loadedCount, adds an
        /// Application.Idle subscription and replaces m_timer with a new timer. Application_Idle
        /// uses m_timer, and since Idle is raised from the message loop it cannot fire before this
        /// handler returns. Any exception is swallowed, leaving the remaining setup steps undone.
        /// </summary>
        private void _FormMain_Loading(object sender, EventArgs e)
        {
            try
            {
                this.SetMainFormLoadedCount();
                System.Windows.Forms.Application.Idle += new EventHandler(this.Application_Idle);
                this.m_timer = new Timer();
                // 0x3e8 is 1000 milliseconds.
                this.m_timer.Interval = 0x3e8;
                this.m_timer.Tick += new EventHandler(this.m_timer_Tick);
                // The main form's Loaded event is hooked through the same weak-wrapper pattern as
                // Initialized.
                this.WeakLoadedDelegate = new EventHandler(this.MainForm_Loaded);
                WeakEventHandler weakLoadedHandler = new WeakEventHandler(this.WeakLoadedDelegate);
                weakLoadedHandler.RemoveDelegateCode = delegate (EventHandler weakEventHandler)
                {
                    Application.ActiveApplication.MainForm.Loaded -= weakEventHandler;
                };
                Application.ActiveApplication.MainForm.Loaded += (EventHandler) weakLoadedHandler;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Once the main form has loaded, the symbol dialog is told to use its default size.
        /// </summary>
        private void MainForm_Loaded(object sender, EventArgs e)
        {
            try
            {
                SymbolDialog.UsingDefaultSize = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Attached in the constructor, but does nothing when Initialized fires.
        /// </summary>
        private void ActiveApplication_Initialized(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Exceptions are logged as a stack trace, and later idle passes still run.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            try
            {
                // The ribbon state is checked at once when idle and then once a second while the
                // message loop stays busy. The timer is started once: restarting it on each idle
                // pass woke the message loop again at once (under Mono), which then spun at full CPU.
                base.CheckRibbonState();
                if (!this.m_timer.Enabled)
                {
                    this.m_timer.Start();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// This class starts the timer but never stops it, so after the first idle pass ribbon
        /// state is rechecked every second for the life of the form, on top of the idle checks.
        /// </summary>
        private void m_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                base.CheckRibbonState();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Message 0x4a is intercepted before default processing: its LParam is marshalled into
        /// _XMLTag.DATASTRUCTCOPYSTRING, and if the text starts with "WorkEnvironmentChanged:" the
        /// message counts as handled and base.DefWndProc is skipped. Every other message, and a
        /// 0x4a message without that prefix, goes to the base.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            bool handled = false;
            if (m.Msg == 0x4a)
            {
                try
                {
                    // While a change is already pending, further messages are not parsed and fall
                    // through to base.DefWndProc.
                    if (!this.m_isChangedByPluginManager)
                    {
                        _XMLTag.DATASTRUCTCOPYSTRING datastructcopystring = new _XMLTag.DATASTRUCTCOPYSTRING();
                        // A failed marshal falls back to a default struct whose null lpData leaves
                        // the message unhandled.
                        try
                        {
                            datastructcopystring = (_XMLTag.DATASTRUCTCOPYSTRING) m.GetLParam(datastructcopystring.GetType());
                        }
                        catch
                        {
                            datastructcopystring = new _XMLTag.DATASTRUCTCOPYSTRING();
                        }
                        if (((datastructcopystring.lpData != null) && (datastructcopystring.lpData.Length > 0)) && datastructcopystring.lpData.StartsWith("WorkEnvironmentChanged:"))
                        {
                            handled = true;
                            // The text left after removing the prefix is compared without regard
                            // to case with the current work environment name, e.g.
                            // "WorkEnvironmentChanged:GIS" matches a current "gis". A different
                            // name is still handled but sets no flag.
                            string compareString = datastructcopystring.lpData.Replace("WorkEnvironmentChanged:", string.Empty);
                            if (((compareString != null) && (compareString.Length > 0)) && compareString.Equals(_XMLTag.g_strWorkEnvironment, StringComparison.OrdinalIgnoreCase))
                            {
                                // Only the flag is set here; the prompt and the reload request
                                // happen in OnActivated.
                                this.m_isChangedByPluginManager = true;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            if (!handled)
            {
                base.DefWndProc(ref m);
            }
        }

        /// <summary>
        /// When a change is pending, the flag is cleared before the message box appears, so
        /// reactivation after the box closes does not show it again. The current work environment
        /// name is then assigned back to the manager.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            try
            {
                if (this.m_isChangedByPluginManager)
                {
                    this.m_isChangedByPluginManager = false;
                    MessageBox.Show(FrameResources.String_NeedReloadWorkEnv, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK);
                    Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironmentName = _XMLTag.g_strWorkEnvironment;
                }
            }
            catch
            {
            }
            base.OnActivated(e);
        }

        /// <summary>
        /// Unless GetModifiedState returns the literal compared here, the user is read again from
        /// the user data file, stored in UserConfig and shown in the account control.
        /// </summary>
        private void SynchroUserInfo()
        {
            string modifiedState = User.GetModifiedState(UserConfig.UserDataPath);
            if (modifiedState != "Deskpro")
            {
                User user = User.SerializeFromFile(UserConfig.UserDataPath);
                UserConfig.User = user;
                _ControlUserAccount.RefreshUserInfo();
            }
        }

        /// <summary>
        /// An empty configured title falls back to a resource string. The icon is loaded from the
        /// configured path made full, and any failure to load it falls back to the built-in icon. A
        /// null DesktopTitle throws into the outer catch, leaving title and icon as they were.
        /// </summary>
        internal void ChangeMainFormSetting()
        {
            try
            {
                if (GlobalParameters.DesktopTitle.Length != 0)
                {
                    this.Text = GlobalParameters.DesktopTitle;
                }
                else
                {
                    this.Text = FrameResources.String_DesktopNoTitle;
                }
                Icon icon = null;
                if (_XMLTag.g_strDesktopIcon.Length != 0)
                {
                    try
                    {
                        string fullPathName = CommonToolkit.PathWrap.GetFullPathName(_XMLTag.g_strDesktopIcon);
                        icon = new Icon(fullPathName);
                    }
                    catch
                    {
                    }
                }
                if (icon != null)
                {
                    base.Icon = icon;
                }
                else
                {
                    base.Icon = CoreResources.Icon_iDesktop;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The first call makes m_loadedCount 1 and sets IsMainFormFirstLoad true; the second and
        /// every later call sets it false.
        /// </summary>
        private void SetMainFormLoadedCount()
        {
            try
            {
                this.m_loadedCount++;
                if (this.m_loadedCount > 1)
                {
                    CommonToolkit.ApplicationInfoWrap.IsMainFormFirstLoad = false;
                }
                else
                {
                    CommonToolkit.ApplicationInfoWrap.IsMainFormFirstLoad = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Designer-style setup: a 568 by 683 client size, centered start, maximized window and
        /// drop enabled, with Load, DragDrop and DragOver wired. The resource icon is assigned last
        /// here, until ChangeMainFormSetting replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(_FormMain));
            base.SuspendLayout();
            this.AllowDrop = true;
            base.Icon = CoreResources.Icon_iDesktop;
            base.ClientSize = new Size(0x238, 0x2ab);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "_FormMain";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this._FormMain_Load);
            this.DragDrop += new DragEventHandler(this._FormMain_DragDrop);
            this.DragOver += new DragEventHandler(this._FormMain_DragOver);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the drop effect from the dragged data by the same rules as _FormMain_DragOver.
        /// </summary>
        private void _FormMain_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                WorkspaceTreeDragData data = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                if ((data != null) && (((((long) data.DataType) & 0x1bf8L) != 0L) || (data.DataType == WorkspaceTreeNodeDataType.Scene) || (data.DataType == WorkspaceTreeNodeDataType.Map) || (data.DataType == WorkspaceTreeNodeDataType.Layout)))
                {
                    e.Effect = DragDropEffects.Move;
                }
                else if (data == null)
                {
                    object fileDropData = e.Data.GetData(DataFormats.FileDrop);
                    string[] paths = fileDropData as string[];
                    bool accepted = false;
                    if (paths != null)
                    {
                        for (int i = 0; i < paths.Length; i++)
                        {
                            string path = paths[i];
                            if (Directory.Exists(path) || CommonToolkit.UndefinedWrap.IsSuportedFileExt(Path.GetExtension(path)))
                            {
                                accepted = true;
                                break;
                            }
                        }
                    }
                    if (accepted)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Sets the drop effect while dragging over the form; _FormMain_DragDrop opens the data
        /// that this accepts.
        /// </summary>
        private void _FormMain_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                WorkspaceTreeDragData data = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                // Workspace tree data is a move when its type has any bit in the 0x1bf8 mask or is
                // Scene, Map or Layout; other tree data leaves e.Effect as it was.
                if ((data != null) && (((((long) data.DataType) & 0x1bf8L) != 0L) || (data.DataType == WorkspaceTreeNodeDataType.Scene) || (data.DataType == WorkspaceTreeNodeDataType.Map) || (data.DataType == WorkspaceTreeNodeDataType.Layout)))
                {
                    e.Effect = DragDropEffects.Move;
                }
                else if (data == null)
                {
                    // One acceptable path is enough: a directory, or a file whose extension
                    // IsSuportedFileExt accepts. Dropping an unsupported file together with an
                    // existing folder still gives Move.
                    object fileDropData = e.Data.GetData(DataFormats.FileDrop);
                    string[] paths = fileDropData as string[];
                    bool accepted = false;
                    if (paths != null)
                    {
                        for (int i = 0; i < paths.Length; i++)
                        {
                            string path = paths[i];
                            if (Directory.Exists(path) || CommonToolkit.UndefinedWrap.IsSuportedFileExt(Path.GetExtension(path)))
                            {
                                accepted = true;
                                break;
                            }
                        }
                    }
                    if (accepted)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else
                    {
                        // Data that is not a file list, or a list with no acceptable path, shows
                        // the no-drop cursor.
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The wait cursor covers the whole drop and is reset after the catch, so it is restored
        /// even when an exception is logged.
        /// </summary>
        internal void _FormMain_DragDrop(object sender, DragEventArgs e)
        {
            base.Cursor = Cursors.WaitCursor;
            try
            {
                object data = e.Data.GetData(DataFormats.FileDrop);
                WorkspaceTreeDragData treeDragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                // Accepted tree data opens only when the drop point, converted to the workspace
                // control's client coordinates, is not inside that control's Bounds.
                if ((treeDragData != null) && ((((treeDragData.DataType == WorkspaceTreeNodeDataType.Scene) || ((((long) treeDragData.DataType) & 0x1bf8L) != 0L)) || (treeDragData.DataType == WorkspaceTreeNodeDataType.Layout)) || (treeDragData.DataType == WorkspaceTreeNodeDataType.Map)))
                {
                    WorkspaceControl workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                    if (!workspaceManager.Bounds.Contains(workspaceManager.PointToClient(new Point(e.X, e.Y))))
                    {
                        UI.CommonToolkit.OpenWorkspaceTreeDragData(treeDragData);
                    }
                }
                else
                {
                    string[] paths = data as string[];
                    if (data != null)
                    {
                        // The first path alone decides the mode: with one of the four work
                        // environment extensions, only that file opens and the rest are ignored.
                        // The test uses the lowercased path, so ".SMWU" also matches.
                        if ((paths[0].ToLower().EndsWith(".sxw") || paths[0].ToLower().EndsWith(".smw")) || (paths[0].ToLower().EndsWith(".sxwu") || paths[0].ToLower().EndsWith(".smwu")))
                        {
                            _Toolkit.OpenWorkEnvironment(paths[0], string.Empty, false);
                        }
                        else
                        {
                            // excuteAllOperation and openReadOnly carry the user's answer from one
                            // file to the next, and box is reused across the whole drop.
                            bool excuteAllOperation = false;
                            bool openReadOnly = true;
                            FormOpenReadOnlyDatasourceMessageBox box = null;
                            foreach (string path in paths)
                            {
                                bool readOnly = false;
                                FileInfo info = new FileInfo(path);
                                // A .udb file counts as read-only when it or its .udd partner is
                                // read-only, e.g. "roads.udb" is paired with "roads.udd" in the
                                // same folder; without that partner it counts as writable. The
                                // comparison is case-sensitive, so ".UDB" takes the other branch
                                // and uses the file's own attribute.
                                if (info.Extension.Equals(".udb"))
                                {
                                    int length = path.LastIndexOf(".udb");
                                    string uddPath = path.Substring(0, length) + ".udd";
                                    if (File.Exists(uddPath))
                                    {
                                        FileInfo uddInfo = new FileInfo(uddPath);
                                        if (info.IsReadOnly || uddInfo.IsReadOnly)
                                        {
                                            readOnly = true;
                                        }
                                    }
                                }
                                else
                                {
                                    readOnly = info.IsReadOnly;
                                }
                                if (readOnly)
                                {
                                    // Once the user ticks "apply to all", no further dialog is
                                    // shown and the earlier choice in openReadOnly holds for every later
                                    // read-only file.
                                    if (!excuteAllOperation)
                                    {
                                        string message = string.Format(CoreResources.String_OpenReadOnlyDatasourceWarning, path);
                                        // The dialog is created on the first read-only file; later
                                        // files only update its message.
                                        if (box == null)
                                        {
                                            box = new FormOpenReadOnlyDatasourceMessageBox(message, paths.Length > 1);
                                        }
                                        else
                                        {
                                            box.Message = message;
                                        }
                                        DialogResult result = box.ShowDialog();
                                        // Yes opens the file read-only; any other result skips the
                                        // file and writes an open-failure message to the output.
                                        if (result == DialogResult.Yes)
                                        {
                                            readOnly = true;
                                            openReadOnly = true;
                                        }
                                        else
                                        {
                                            openReadOnly = false;
                                        }
                                        excuteAllOperation = box.AllDatasourcesExcuteThisOperation;
                                    }
                                    if (openReadOnly)
                                    {
                                        _Toolkit.OpenWorkEnvironment(path, string.Empty, readOnly);
                                    }
                                    else
                                    {
                                        string failedMessage = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_OpenDatasourceFailed, path);
                                        Application.ActiveApplication.Output.Output(failedMessage);
                                    }
                                }
                                else
                                {
                                    _Toolkit.OpenWorkEnvironment(path, string.Empty, false);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Hooks Workspace.Opened through a weak wrapper, opens each command-line argument in turn,
        /// then hooks the dock bar closing event.
        /// </summary>
        private void _FormMain_Load(object sender, EventArgs e)
        {
            // On a repeat Load the delegate is combined rather than replaced, and a new wrapper is
            // subscribed.
            if (this.WorkspaceOpendDelegate != null)
            {
                this.WorkspaceOpendDelegate += new WorkspaceOpenedEventHandler(this.Workspace_Opened);
            }
            else
            {
                this.WorkspaceOpendDelegate = new WorkspaceOpenedEventHandler(this.Workspace_Opened);
            }
            WeakWorkspaceOpenedEventHandler weakOpenedHandler = new WeakWorkspaceOpenedEventHandler(this.WorkspaceOpendDelegate);
            weakOpenedHandler.RemoveDelegateCode = delegate (WorkspaceOpenedEventHandler workspaceOpendEventHandler)
            {
                Application.ActiveApplication.Workspace.Opened -= workspaceOpendEventHandler;
            };
            Application.ActiveApplication.Workspace.Opened += (WorkspaceOpenedEventHandler) weakOpenedHandler;
            // Each argument opens as writable. There is no catch here, so an exception from one
            // argument skips the remaining arguments and the dock bar hook below.
            foreach (string arg in Application.ActiveApplication.Args)
            {
                _Toolkit.OpenWorkEnvironment(arg, string.Empty, false);
            }
            this.TWeakEventDelegate = new EventHandler<CancelEventArgs>(this.DockBarManager_DockBarClosingEvent);
            TWeakEventHandler<CancelEventArgs> weakClosingHandler = new TWeakEventHandler<CancelEventArgs>(this.TWeakEventDelegate);
            weakClosingHandler.RemoveDelegateCode = delegate (EventHandler<CancelEventArgs> tWeakEventHandler)
            {
                Application.ActiveApplication.MainForm.DockBarManager.DockBarClosingEvent -= tWeakEventHandler;
            };
            Application.ActiveApplication.MainForm.DockBarManager.DockBarClosingEvent += (EventHandler<CancelEventArgs>) weakClosingHandler;
        }

        /// <summary>
        /// Whenever a workspace opens, every open form in the main form's FormManager is closed;
        /// failures are ignored.
        /// </summary>
        private void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
        {
            try
            {
                Application.ActiveApplication.MainForm.FormManager.CloseAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The closing bar is mapped to a DockControlBarType, and SendDockControlBarClosingEvent
        /// decides e.Cancel. A PropertyControl bar passes PropertyControl with its LeftControl, a
        /// WorkspaceControl bar passes Layers with no control, and any other bar passes
        /// PropertyControl with a null control. A sender that is not an IDockBar throws and is
        /// swallowed, leaving e.Cancel unchanged.
        /// </summary>
        private void DockBarManager_DockBarClosingEvent(object sender, CancelEventArgs e)
        {
            try
            {
                DockControlBarType layers = DockControlBarType.PropertyControl;
                Control control = null;
                if ((sender as IDockBar).Control is PropertyControl)
                {
                    layers = DockControlBarType.PropertyControl;
                    control = ((sender as IDockBar).Control as PropertyControl).LeftControl;
                }
                else if ((sender as IDockBar).Control is WorkspaceControl)
                {
                    layers = DockControlBarType.Layers;
                }
                e.Cancel = UI.CommonToolkit.SendDockControlBarClosingEvent(layers, control);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Action that switches to the normal MDI layout and, when built with a caller, also listens
    /// for Ctrl+T on the main form.
    /// </summary>
    internal class _CtrlActionMdiFormTypeNormal : CtrlAction
    {
        private KeyEventHandler WeakKeyDelegate;

        public _CtrlActionMdiFormTypeNormal()
        {
        }

        /// <summary>
        /// mainForm is captured by the removal callback, so the wrapper detaches from the same form
        /// it was attached to. A main form that is not a FormBase makes mainForm null, and the
        /// subscription then throws.
        /// </summary>
        public _CtrlActionMdiFormTypeNormal(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
            FormBase mainForm = Application.ActiveApplication.MainForm as FormBase;
            this.WeakKeyDelegate = new KeyEventHandler(this.form_KeyUp);
            WeakKeyEventHandler weakKeyHandler = new WeakKeyEventHandler(this.WeakKeyDelegate);
            weakKeyHandler.RemoveDelegateCode = delegate (KeyEventHandler weakKeyEventHandler)
            {
                mainForm.KeyUp -= weakKeyEventHandler;
            };
            mainForm.KeyUp += (KeyEventHandler) weakKeyHandler;
        }

        /// <summary>
        /// Ctrl+T cycles the layout from TabbedDocument to Normal to SDI and back to
        /// TabbedDocument; any other current type also goes to TabbedDocument.
        /// </summary>
        private void form_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && (e.KeyCode == Keys.T))
                {
                    if (Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.TabbedDocument)
                    {
                        Application.ActiveApplication.MainForm.MdiFormType = MdiFormType.Normal;
                    }
                    else if (Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.Normal)
                    {
                        Application.ActiveApplication.MainForm.MdiFormType = MdiFormType.SDI;
                    }
                    else
                    {
                        Application.ActiveApplication.MainForm.MdiFormType = MdiFormType.TabbedDocument;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// After switching to Normal, only the first bind group, if there is one, is laid out
        /// again; with no bind groups or no FormBase main form, only the type changes.
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.MainForm.MdiFormType = MdiFormType.Normal;
                FormBase mainForm = Application.ActiveApplication.MainForm as FormBase;
                if ((mainForm != null) && (mainForm.BindGroupManager != null))
                {
                    if (mainForm.BindGroupManager.Count > 0)
                    {
                        _Toolkit.LayoutBindGroupForms(mainForm.BindGroupManager[0] as BindGroup, false, true);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            return true;
        }

        /// <summary>
        /// Checked exactly when the current type is Normal; an exception reads as unchecked.
        /// </summary>
        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                if (Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.Normal)
                {
                    return CheckState.Checked;
                }
            }
            catch
            {
            }
            return checkState;
        }
    }

    /// <summary>
    /// Toggles the visibility of the dock bar registered for LayersControlManager.
    /// </summary>
    internal class _CtrlActionLegendControl : CtrlAction
    {
        public _CtrlActionLegendControl()
        {
        }

        /// <summary>
        /// A missing bar throws on Visible and the exception is logged.
        /// </summary>
        public override void Run()
        {
            try
            {
                IFormMain mainForm = Application.ActiveApplication.MainForm;
                if (mainForm != null)
                {
                    IDockBar bar = mainForm.DockBarManager[typeof(LayersControlManager)];
                    if (bar.Visible)
                    {
                        bar.Visible = false;
                    }
                    else
                    {
                        bar.Visible = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enabled whenever the main form has a dock bar for LayersControlManager, whether or not
        /// that bar is visible.
        /// </summary>
        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                IFormMain mainForm = Application.ActiveApplication.MainForm;
                if (mainForm != null)
                {
                    IDockBar bar = mainForm.DockBarManager[typeof(LayersControlManager)];
                    if (bar != null)
                    {
                        enabled = true;
                    }
                }
            }
            catch
            {
            }
            return enabled;
        }

        /// <summary>
        /// Checked only while that bar exists and is visible; no main form, no bar or an exception
        /// gives Unchecked.
        /// </summary>
        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                IFormMain mainForm = Application.ActiveApplication.MainForm;
                if (mainForm != null)
                {
                    IDockBar bar = mainForm.DockBarManager[typeof(LayersControlManager)];
                    if ((bar != null) && bar.Visible)
                    {
                        return CheckState.Checked;
                    }
                    return CheckState.Unchecked;
                }
            }
            catch
            {
            }
            return checkState;
        }
    }
}
