/*
 * Holds the program-wide state and lifecycle of the desktop application. Static lists track the
 * active datasources, datasets, dataset groups and objects; the first three setters raise static
 * change events, while the modeling lists are handed out live. The constructor first loads
 * SuperMap.Desktop.Startup.xml into GlobalParameters and _XMLTag static values, then creates the
 * managers. The host must set ActiveApplication before Initialize, which dereferences it, and must
 * set MainForm before Run. Run blocks in the Windows Forms message loop and disposes the instance
 * afterwards. ToApplicationXml writes those static values back into the same file.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Realspace;
using System.ComponentModel;using System.Drawing;using System.Runtime.CompilerServices;

namespace SuperMap.Desktop
{
    /// <summary>
    ///     控制 SuperMap.Desktop 的最高层运行。
    ///     使用该类进行应用程序级组件的实例化，如：IFormMain、IOutput、缺省工作空间等，进而操作这些组建的属性、方法、事件。
    /// </summary>
    public class Application : IDisposable
    {
        /// <summary>
        ///     当前激活的应用程序实例
        /// </summary>
        private static Application m_activeApplication = null;

        /// <summary>
        ///     表示当前激活的数据集分组已经发生了变化
        /// </summary>
        public static event EventHandler ActiveDatasetGroupsChanged;

        /// <summary>
        ///     表示当前激活的数据集已经发生了变化
        /// </summary>
        public static event EventHandler ActiveDatasetsChanged;

        /// <summary>
        ///     表示当前激活的数据源已经发生了变化
        /// </summary>
        public static event EventHandler ActiveDatasourcesChanged;

        /// <summary>
        /// Raised at the end of Initialize, after the work environment has loaded. It is not raised
        /// if any earlier step of Initialize throws.
        /// </summary>
        public event EventHandler Initialized;

        #region Events into Application.cs for Desiging

        /// <summary>
        ///     工作地图窗口中双击Ribbon命令引发的事件
        /// </summary>
        internal event RibbonItemRunningHandler DesigningRibbonCommandClicked;

        #endregion Events into Application.cs for Desiging

        /// <summary>
        /// FromApplicationXml runs first so that GlobalParameters already holds the configured
        /// antialias settings when they are pushed into SuperMap.Data.Environment below. MainForm,
        /// Script and the workspace are not created here: MainForm and Script stay null until
        /// assigned, and the workspace stays null until Initialize.
        /// </summary>
        public Application()
        {
            //读取配置文件
            FromApplicationXml();

            // Each engine setting is written only when it differs from the configured value, so an
            // unchanged setting is never reassigned.
            if (SuperMap.Data.Environment.IsSceneAntialias != GlobalParameters.UseSceneAntialias)
            {
                SuperMap.Data.Environment.IsSceneAntialias = GlobalParameters.UseSceneAntialias;
            }

            // Same compare-then-assign pattern as above, this time for the antialias level.
            if (SuperMap.Data.Environment.SceneAntialiasValue != GlobalParameters.SceneAntialias)
            {
                SuperMap.Data.Environment.SceneAntialiasValue = GlobalParameters.SceneAntialias;
            }

            // Splash form and startup output are the initial implementations; the SplashForm and
            // Output setters let the host replace them later.
            this.m_splashForm = new _SplashForm();
            this.m_output = new _StartupOutput();
            this.m_workEnvironmentManager = new WorkEnvironmentManager();
            this.m_pluginManager = new PluginManager();
            this.m_processManager = new ProcessManager();
            this.m_userInfoManage = new UserInfoManage();
            // The constructor only creates empty containers for FormsTabs and ControlContextMenus;
            // nothing in this class adds entries to them.
            this.m_formsTabs = new Dictionary<string, Dictionary<PluginInfo, XmlDocument>>();
            this.m_controlContextMenus = new Dictionary<string, XmlDocument>();
            this.m_args = new List<string>();
            this.m_helpManager = new HelpManager();
        }

        /// <summary>
        /// Runs once, before the first use of any static member. Setting
        /// CheckForIllegalCrossThreadCalls to false is process-wide, so Windows Forms controls
        /// accessed from a non-UI thread do not raise the cross-thread InvalidOperationException.
        /// Creating every static list here guarantees the static property getters and setters never
        /// see a null list.
        /// </summary>
        static Application()
        {
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            m_activeDatasets = new List<Dataset>();
            m_activeDatasources = new List<Datasource>();
            m_activeModelingDatasources = new List<Datasource>();
            m_activeModelingDatasets = new List<Dataset>();
            m_activeDatasetGroups = new List<DatasetGroup>();
            m_activeObjects = new List<object>();
        }

        /// <summary>
        /// Shared entry point used throughout this class, for example by Initialize, Login,
        /// LoadURLInfo and ToApplicationXml's error path. It is also the sender of the static
        /// change events, so it should be assigned right after construction.
        /// </summary>
        public static Application ActiveApplication
        {
            get { return m_activeApplication; }
            set { m_activeApplication = value; }
        }

        /// <summary>
        /// Initialize reads the active work environment through this manager, after the plugin
        /// configuration has been processed.
        /// </summary>
        public WorkEnvironmentManager WorkEnvironmentManager
        {
            get { return this.m_workEnvironmentManager; }
        }

        /// <summary>
        ///     获取当前活动的窗口
        /// </summary>
        public static SuperMap.Desktop.IForm ActiveForm
        {
            // Walks MainForm.FormManager in index order and returns the first form whose Actived
            // flag is set. It returns null when no form is active, and also when anything throws,
            // for example if ActiveApplication or MainForm is still null during startup.
            get
            {
                SuperMap.Desktop.IForm activeForm = null;

                try
                {
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        SuperMap.Desktop.IForm frm = Application.ActiveApplication.MainForm.FormManager[i];

                        if (frm.Actived)
                        {
                            activeForm = frm;
                            break;
                        }
                    }
                }
                catch
                {
                }

                return activeForm;
            }
        }

        /// <summary>
        ///     获取或设置应用程序主窗口对象实例
        /// </summary>
        public IFormMain MainForm
        {
            // Run throws NullReferenceException unless this has been set. The value must also be a
            // System.Windows.Forms.Form, because Run casts it with "as" before starting the
            // message loop.
            get { return m_mainForm; }
            set { m_mainForm = value; }
        }

        /// <summary>
        ///     获取或设置应用程序输出对象实例
        /// </summary>
        public IOutput Output
        {
            // Starts as a _StartupOutput. Login, LoadURLInfo and ToApplicationXml report messages
            // through whatever instance is assigned when they run.
            get { return m_output; }
            set { m_output = value; }
        }

        /// <summary>
        ///     应用程序的插件管理器
        /// </summary>
        public PluginManager PluginManager
        {
            get { return this.m_pluginManager; }
        }

        internal ProcessManager ProcessManager
        {
            get { return this.m_processManager; }
        }


        /// <summary>
        ///     用户信息管理器
        /// </summary>
        internal UserInfoManage UserInfoManage
        {
            get { return this.m_userInfoManage; }
        }

        /// <summary>
        ///     获取或设置应用程序启动界面对象实例
        /// </summary>
        public ISplashForm SplashForm
        {
            get { return m_splashForm; }
            set { m_splashForm = value; }
        }

        /// <summary>
        ///     获取工作空间实例对象
        /// </summary>
        public SuperMap.Data.Workspace Workspace
        {
            // Null until Initialize creates the workspace, and null again after Dispose.
            get { return m_workspace; }
        }

        /// <summary>
        ///     获取脚本功能的访问接口
        /// </summary>
        public IScript Script
        {
            // Nothing in this class assigns it, so it stays null until a caller uses the setter.
            get { return m_script; }
            set { m_script = value; }
        }

        /// <summary>
        ///     获取帮助管理器的访问接口
        /// </summary>
        internal HelpManager HelpManager
        {
            get { return this.m_helpManager; }
        }

        /// <summary>
        ///     获取或设置当前应用程序激活的对象数组，这些对象可能是数据集、数据集分组和对象集。
        /// </summary>
        internal static object[] ActiveObjects
        {
            // Returns a snapshot array, so changing the returned array does not change the stored
            // list. The setter replaces the whole list; null or an empty array simply clears it.
            // Unlike the other active-item setters, it raises no event.
            get { return m_activeObjects.ToArray(); }
            set
            {
                m_activeObjects.Clear();

                if (value != null && value.Length > 0)
                {
                    m_activeObjects.AddRange(value);
                }
            }
        }

        // internal
        /// <summary>
        ///     获取或设置当前应用程序激活的数据集分组数组
        /// </summary>
        internal static DatasetGroup[] ActiveDatasetGroups
        {
            // Getter returns a copy; the setter replaces the contents rather than merging, and any
            // exception, including one thrown by an event handler, is swallowed.
            get { return m_activeDatasetGroups.ToArray(); }
            set
            {
                try
                {
                    // The event fires if the list was non-empty before or is non-empty after. For
                    // example, 2 groups set to null gives countBefore 2 and countAfter 0, so the
                    // event fires; null set on an empty list gives 0 and 0, so it stays silent.
                    // Re-setting the same non-empty content still fires the event.
                    int countBefore = 0;
                    int countAfter = 0;

                    if (m_activeDatasetGroups != null)
                    {
                        countBefore = m_activeDatasetGroups.Count;
                    }
                    m_activeDatasetGroups.Clear();
                    if (value != null)
                    {
                        m_activeDatasetGroups.AddRange(value);
                        countAfter = value.Length;
                    }
                    if (Application.ActiveDatasetGroupsChanged != null)
                    {
                        if (countBefore != 0 || countAfter != 0)
                        {
                            // ActiveApplication is passed as sender and may be null if it has not
                            // been assigned yet. If a handler throws, the multicast call stops,
                            // later handlers are skipped, and the catch hides the exception.
                            Application.ActiveDatasetGroupsChanged(Application.ActiveApplication, new EventArgs());
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        ///     获取或设置当前应用程序激活的数据集，使用数据集数组指定。
        /// </summary>
        public static Dataset[] ActiveDatasets
        {
            // Same snapshot-and-replace rules as ActiveDatasetGroups. Reads return a copy, and
            // writes clear the list before adding the new items.
            get { return m_activeDatasets.ToArray(); }
            set
            {
                try
                {
                    int countBefore = 0;
                    int countAfter = 0;

                    if (m_activeDatasets != null)
                    {
                        countBefore = m_activeDatasets.Count;
                    }
                    m_activeDatasets.Clear();
                    if (value != null)
                    {
                        var bIsValidData = true;

                        if (bIsValidData)
                        {
                            m_activeDatasets.AddRange(value);
                            countAfter = value.Length;
                        }
                    }

                    // Same before/after rule: setting null when datasets are active fires the
                    // event once, while clearing an already empty list does not.
                    if (Application.ActiveDatasetsChanged != null)
                    {
                        if (countBefore != 0 || countAfter != 0)
                        {
                            Application.ActiveDatasetsChanged(Application.ActiveApplication, new EventArgs());
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        ///     获取或设置当前应用程序激活的数据源数组
        /// </summary>
        public static Datasource[] ActiveDatasources
        {
            // The null branch cannot be reached in practice, because the static constructor
            // creates the list and nothing else assigns the field. Callers therefore get an empty
            // array rather than null when no datasource is active.
            get
            {
                if (m_activeDatasources != null)
                {
                    return m_activeDatasources.ToArray();
                }
                return null;
            }
            set
            {
                try
                {
                    int countBefore = 0;
                    int countAfter = 0;

                    if (m_activeDatasources != null)
                    {
                        countBefore = m_activeDatasources.Count;
                    }
                    m_activeDatasources.Clear();
                    if (value != null)
                    {
                        m_activeDatasources.AddRange(value);
                        countAfter = value.Length;
                    }
                    if (Application.ActiveDatasourcesChanged != null)
                    {
                        // The event fires whenever either count is non-zero. For example,
                        // replacing one datasource with one other datasource gives 1 and 1, so it
                        // fires.
                        if (countBefore != 0 || countAfter != 0)
                        {
                            Application.ActiveDatasourcesChanged(Application.ActiveApplication, new EventArgs());
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        ///     获取当前应用程序建模的数据源数组
        /// </summary>
        internal static List<SuperMap.Data.Datasource> ActiveModelingDatasources
        {
            // Returns the live list, not a copy. Callers add and remove items on the shared static
            // state directly, and no change event is raised for these modeling lists.
            get { return m_activeModelingDatasources; }
        }

        /// <summary>
        /// Like ActiveModelingDatasources, this exposes the shared static list itself with no copy
        /// and no event.
        /// </summary>
        internal static List<SuperMap.Data.Dataset> ActiveModelingDatasets
        {
            get { return m_activeModelingDatasets; }
        }

        /// <summary>
        ///     获取或设置从运行应用程序的命令行传入的命令参数
        /// </summary>
        internal string[] Args
        {
            // Reads return a copy of the stored arguments. Assigning null clears them, and
            // assigning an array replaces the previous arguments.
            get { return m_args.ToArray(); }
            set
            {
                m_args.Clear();
                if (value != null)
                {
                    m_args.AddRange(value);
                }
            }
        }

        /// <summary>
        /// Exposes the live dictionary: the outer key is a string, and each value maps a PluginInfo
        /// to its XmlDocument.
        /// </summary>
        internal Dictionary<string, Dictionary<PluginInfo, XmlDocument>> FormsTabs
        {
            get { return this.m_formsTabs; }
        }

        /// <summary>
        /// Exposes the live string-to-XmlDocument dictionary, so callers share and mutate the same
        /// instance.
        /// </summary>
        internal Dictionary<string, XmlDocument> ControlContextMenus
        {
            get { return this.m_controlContextMenus; }
        }

        /// <summary>
        ///     应用程序的初始化
        /// </summary>
        public void Initialize()
        {
            // The steps run in a fixed order: toolkit setup, license check, workspace creation and
            // Closed subscription, keyboard hook, plugin configuration, work environment load, and
            // finally the Initialized event. A throw at any step skips every later step.
            try
            {
                // Runs before the license check, which goes through
                // CommonToolkit.ApplicationInfoWrap.
                CommonToolkit.InitCommonToolkit();

                //初始化
                if (!CommonToolkit.ApplicationInfoWrap.IsLicenseAvailable())
                {
                    // Thrown before the workspace exists and before the keyboard hook is
                    // installed, so after a license failure Workspace is still null.
                    throw new LicenseException(typeof(Application));
                }

                m_workspace = new SuperMap.Data.Workspace();

                // The handler is kept in a field so it stays reachable for as long as this
                // Application lives. The workspace subscribes a WeakWorkspaceClosedEventHandler
                // wrapping it, whose RemoveDelegateCode lambda detaches the given handler from
                // m_workspace.Closed.
                this.weakWorkspaceClosedDelegate = new WorkspaceClosedEventHandler(this.m_workspace_Closed);
                this.m_workspace.Closed += new WeakWorkspaceClosedEventHandler(this.weakWorkspaceClosedDelegate) { RemoveDelegateCode = workspaceClosedEventHandler => m_workspace.Closed -= workspaceClosedEventHandler };

                // Exit later removes this hook with UnhookWindowsHookEx.
                CommonToolkit.KeyboardWrap.HookWindowsHookEx();
                //处理插件配置文件
                _ProcessPlugin.ProcessConfig();

                //加载工作环境
                Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment.Load();

                // Raised only after every step above has completed without throwing.
                if (this.Initialized != null)
                {
                    this.Initialized(this, new EventArgs());
                }
            }
            catch (LicenseException ex)
            {
                // Only LicenseException is caught here, and it is rethrown at once. Other
                // exceptions leave Initialize uncaught as well, so callers see both kinds.
                throw ex;
            }
        }


        /// <summary>
        ///     开始应用程序
        /// </summary>
        public void Run()
        {
            // Run requires a main form; it fails before any message loop starts.
            if (this.MainForm == null)
            {
                throw new NullReferenceException("Application.ActiveApplication.MainForm is NULL.");
            }

            // Blocks the calling thread in the Windows Forms message loop until the loop ends,
            // normally when the main form closes.
            System.Windows.Forms.Application.Run(this.MainForm as System.Windows.Forms.Form);

            // Disposal happens automatically once the loop exits, so callers of Run must not use
            // Workspace afterwards.
            this.Dispose();
        }

        /// <summary>
        ///     退出应用程序
        /// </summary>
        public void Exit()
        {
            // Releases the hook installed by Initialize, unloads plugins (both flags true), then
            // closes the workspace. Closing the workspace raises Closed, which clears the active
            // lists. Exit does not dispose; Run does that after the loop.
            CommonToolkit.KeyboardWrap.UnhookWindowsHookEx();
            _ProcessPlugin.UnloadPlugins(true, true);

            // Workspace is null if Initialize failed before creating it, or after Dispose, so the
            // close is skipped in those cases.
            if (this.Workspace != null)
            {
                this.Workspace.Close();
            }
        }


        /// <summary>
        ///     Workspace 关闭时的事件处理，用于处理工作空间关闭之前需要作的各种清除工作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void m_workspace_Closed(object sender, WorkspaceClosedEventArgs args)
        {
            // Each setter fires its own change event only if its list was non-empty, so listeners
            // see at most three events, in this order: datasources, datasets, groups.
            Application.ActiveDatasources = null;
            Application.ActiveDatasets = null;
            Application.ActiveDatasetGroups = null;
        }

        /// <summary>
        ///     创建地图窗口
        /// </summary>
        /// <returns>新创建的地图窗口</returns>
        public IFormMap CreateMapWindow()
        {
            // The window is created by whatever handles the new-window event sent through
            // FormWrap. The result is null if that handler returns something that is not an
            // IFormMap, or if anything throws.
            IFormMap result = null;

            try
            {
                result = CommonToolkit.FormWrap.SendNewWindowEvent(NewWindowType.WindowType_Map) as IFormMap;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        ///     创建布局窗口
        /// </summary>
        /// <returns>新创建的布局窗口</returns>
        public IFormLayout CreateLayoutWindow()
        {
            // Same event-driven creation as CreateMapWindow, for the layout type. Errors are
            // swallowed and give null.
            IFormLayout result = null;

            try
            {
                result = CommonToolkit.FormWrap.SendNewWindowEvent(NewWindowType.WindowType_Layout) as IFormLayout;
            }
            catch
            {
            }

            return result;
        }


        /// <summary>
        ///     创建场景窗口
        /// </summary>
        /// <returns>新创建的场景窗口</returns>
        public IFormScene CreateSceneWindow()
        {

            // Sends a scene request without a scene type; the overload below passes one through
            // the event arguments.
            IFormScene result = null;

            try
            {
                result = CommonToolkit.FormWrap.SendNewWindowEvent(NewWindowType.WindowType_Scene) as IFormScene;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        ///     创建场景窗口
        /// </summary>
        /// <param name="sceneType">场景类型</param>
        /// <returns>新创建的场景窗口</returns>
        public IFormScene CreateSceneWindow(SceneType sceneType)
        {
            IFormScene result = null;


            try
            {
                // The arguments are built with a null second parameter, and the scene type is then
                // stored in Param for the handler of the new-window event to read.
                CommonToolkit.NewWindowEventArgs args = new CommonToolkit.NewWindowEventArgs(NewWindowType.WindowType_Scene, null);
                args.Param = sceneType;
                result = CommonToolkit.FormWrap.SendNewWindowEvent(args) as IFormScene;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        ///     创建属性表窗口
        /// </summary>
        /// <returns>新创建的属性表窗口</returns>
        public IFormSuperTabular CreateTabularWindow()
        {
            // Requests a tabular window. Both a failed cast and any exception give null.
            IFormSuperTabular result = null;

            try
            {
                result = CommonToolkit.FormWrap.SendNewWindowEvent(NewWindowType.WindowType_Tabular) as IFormSuperTabular;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        ///     启动工作环境
        /// </summary>
        /// <param name="workEnvironment">工作环境的名称</param>
        [Obsolete]
        public void LoadWorkEnvironment(string workEnvironment)
        {
            // Forwards only the name to the work-environment event. Failures are silent, so the
            // caller cannot tell whether anything loaded.
            try
            {
                CommonToolkit.WorkEnvironmentWrap.SendLoadWorkEnvironmentEvent(workEnvironment);
            }
            catch
            {
            }
        }

        /// <summary>  
        ///     加载URL站点
        /// </summary>
        internal void LoadURLInfo()
        {
            try
            {
                // CommonURL.Load runs on a separate thread and this method returns immediately.
                // The catch sees only failures in creating or starting the thread, not errors
                // raised inside Load.
                System.Threading.Thread th = CommonToolkit.ThreadWrap.CreateThread(new ThreadStart(CommonURL.Load));
                th.Start();
            }
            catch (Exception exc)
            {
                // Writes only the stack trace, not the message, tagged as an exception.
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
            
        }

        internal void LoginBackground()
        {
            // Same fire-and-forget thread pattern as LoadURLInfo; Login handles its own errors on
            // that thread.
            Thread th = CommonToolkit.ThreadWrap.CreateThread(new ThreadStart(Login));
            th.Start();
        }

        private void Login()
        {
            try
            {
                // A login is attempted only when auto-login is on and the stored user has a
                // non-empty name and password; otherwise the method does nothing.
                if (UserConfig.IsAutoLogin && UserConfig.User != null && UserConfig.User.Name.Length > 0 && UserConfig.User.PassWord.Length > 0)
                {
                    ResponseMessage result = UserConfig.User.Login();

                    if (!result.IsSuccess)
                    {
                        // Only the failure message is written; a successful login produces no
                        // output.
                        Application.ActiveApplication.Output.Output(result.Message);
                    }
                }
            }
            catch (WebException exc)
            {
                // After a network failure the stored cookie is dropped, so no session from a
                // failed attempt is kept.
                Application.ActiveApplication.Output.Output(exc.Message);

                UserConfig.User.Cookie = null;
            }
            catch (Exception exc)
            {
                // Other failures are reported by stack trace, and the cookie is cleared the same
                // way.
                Application.ActiveApplication.Output.Output(exc.StackTrace);

                UserConfig.User.Cookie = null;
            }
        }

        #region 解析/构造 Startip.xml 文件

        /// <summary>
        /// Each attribute is read in its own try, so a missing or bad attribute leaves the previous
        /// _XMLTag value unchanged and does not stop the others.
        /// </summary>
        internal static void SplashScriptFromXml(XmlNode nodeChild)
        {
            try
            {
                string value = nodeChild.Attributes["enabled"].Value;
                // The enabled check ignores case, so "TRUE" counts as true; any other text,
                // including "yes", gives false.
                if (value.Equals("true", StringComparison.CurrentCultureIgnoreCase))
                {
                    _XMLTag.g_valueScriptEnabled = true;
                }
                else
                {
                    _XMLTag.g_valueScriptEnabled = false;
                }
            }
            catch
            {
            }
            try
            {
                string value = nodeChild.Attributes["codeType"].Value;
                // The codeType match is case-sensitive and exact; an unknown value such as
                // "scriptcode" leaves the stored code type unchanged.
                if (value.Equals("CtrlAction"))
                {
                    _XMLTag.g_valueScriptCodeType = ScriptCodeType.CtrlAction;
                }
                else if (value.Equals("ScriptCode"))
                {
                    _XMLTag.g_valueScriptCodeType = ScriptCodeType.ScriptCode;
                    // The type is set to ScriptCode before the CDATA is read. If the first child
                    // is not a CDATA section, the cast throws and m_cDataValue keeps its old text
                    // while the type has already changed.
                    _XMLTag.m_cDataValue = ((XmlCDataSection)nodeChild.FirstChild).Data;
                }
                else if (value.Equals("CodeFile"))
                {
                    _XMLTag.g_valueScriptCodeType = ScriptCodeType.CodeFile;
                }
            }
            catch
            {
            }
            try
            {
                // A missing attribute makes the indexer return null; reading Value from null
                // throws, and the empty catch keeps the previous value.
                _XMLTag.g_valueScriptAssemblyName = nodeChild.Attributes["assemblyName"].Value;
            }
            catch
            {
            }
            try
            {
                _XMLTag.g_valueScriptOnAction = nodeChild.Attributes["onAction"].Value;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes a script element that SplashScriptFromXml can read back. The CDATA section is
        /// always written from m_cDataValue, whatever the code type is.
        /// </summary>
        internal static void SplashScriptToXml(XmlDocument xml, XmlNode node)
        {
            try
            {
                XmlElement splashElement = xml.CreateElement("script");
                XmlCDataSection cDataSect = splashElement.OwnerDocument.CreateCDataSection(_XMLTag.m_cDataValue);
                splashElement.AppendChild(cDataSect);
                // The element is attached before its attributes are set; setting attributes on an
                // already appended element still updates it in the document.
                node.AppendChild(splashElement);

                if (_XMLTag.g_valueScriptEnabled)
                {
                    splashElement.SetAttribute("enabled", "true");
                }
                else
                {
                    splashElement.SetAttribute("enabled", "false");
                }

                // ToString gives the enum member name, for example "ScriptCode", which is exactly
                // the case-sensitive text SplashScriptFromXml matches.
                splashElement.SetAttribute("codeType", _XMLTag.g_valueScriptCodeType.ToString());

                splashElement.SetAttribute("codeType", _XMLTag.g_valueScriptCodeType.ToString());

                splashElement.SetAttribute("assemblyName", _XMLTag.g_valueScriptAssemblyName);

                splashElement.SetAttribute("onAction", _XMLTag.g_valueScriptOnAction);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Child element names are compared case-insensitively. Texts and images are appended to
        /// the static lists without clearing them first, so parsing twice duplicates entries.
        /// </summary>
        internal static void SplashImageFromXml(XmlNode node)
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name.ToLower().Equals("backgroundimage".ToLower()))
                {
                    // This branch has no try, so a backgroundimage element without an image
                    // attribute throws out of the whole method, and any later children are not
                    // read.
                    GlobalParameters.SplashFilePath = childNode.Attributes["image"].Value;
                }
                else if (childNode.Name.ToLower().Equals("message".ToLower()))
                {
                    _XMLTag.ForeText ft = new _XMLTag.ForeText();
                    // Each message property first gets a default and is then overwritten only if
                    // its attribute parses. A missing attribute therefore keeps the default: empty
                    // text, WindowText colour, empty font name, size 0, regular style, location
                    // 0,0.
                    ft.m_Text = string.Empty;
                    try
                    {
                        ft.m_Text = childNode.Attributes["text"].Value;
                    }
                    catch
                    {
                    }
                    ft.m_Color = SystemColors.WindowText;
                    try
                    {
                        // The colour is expected as "R,G,B". For example, "255,0,0" gives opaque
                        // red through FromArgb. Fewer than three parts or a non-integer part
                        // leaves the default colour.
                        string[] colorStrings = childNode.Attributes["textColor"].Value.Split(new char[] { ',' });
                        ft.m_Color = Color.FromArgb(int.Parse(colorStrings[0]), int.Parse(colorStrings[1]), int.Parse(colorStrings[2]));
                    }
                    catch
                    {
                    }

                    string fontName = string.Empty;
                    try
                    {
                        fontName = childNode.Attributes["fontName"].Value;
                    }
                    catch
                    {
                    }
                    float fntSize = 0.0f;
                    try
                    {
                        // float.Parse uses the current culture, matching ToString in
                        // SplashImageToXml as long as both run under the same culture.
                        fntSize = float.Parse(childNode.Attributes["fontSize"].Value);
                    }
                    catch
                    {
                    }
                    bool isBold = false;
                    try
                    {
                        // Only "true", in any case, makes the font bold; every other value keeps
                        // it regular.
                        isBold = childNode.Attributes["bold"].Value.ToLower().Equals("true".ToLower());
                    }
                    catch
                    {
                    }
                    ft.m_Font = new Font(fontName, fntSize, isBold ? FontStyle.Bold : FontStyle.Regular);

                    ft.m_Location = new Point(0, 0);
                    try
                    {
                        string[] locations = childNode.Attributes["location"].Value.Split(new char[] { ',' });
                        // The location is "X,Y", for example "10,20" gives Point(10, 20); parsing
                        // takes only the first two parts.
                        ft.m_Location = new Point(int.Parse(locations[0]), int.Parse(locations[1]));
                    }
                    catch
                    {
                    }

                    _XMLTag.g_foreTexts.Add(ft);
                }
                else if (childNode.Name.ToLower().Equals("image".ToLower()))
                {
                    _XMLTag.ForeImage info = new _XMLTag.ForeImage();
                    try
                    {
                        // An image element without an image attribute is skipped entirely through
                        // continue and never added.
                        info.m_FilePath = childNode.Attributes["image"].Value;
                    }
                    catch
                    {
                        continue;
                    }

                    try
                    {
                        string[] colorStrings = childNode.Attributes["transparentColor"].Value.Split(new char[] { ',' });
                        info.m_TransparentColor = Color.FromArgb(int.Parse(colorStrings[0]), int.Parse(colorStrings[1]), int.Parse(colorStrings[2]));
                    }
                    catch
                    {
                    }

                    info.m_Location = new Point(0, 0);
                    try
                    {
                        string[] locations = childNode.Attributes["location"].Value.Split(new char[] { ',' });
                        info.m_Location = new Point(int.Parse(locations[0]), int.Parse(locations[1]));
                    }
                    catch
                    {
                    }

                    try
                    {
                        string[] sizes = childNode.Attributes["size"].Value.Split(new char[] { ',' });
                        // The size is "Width,Height". On a parse failure m_Size keeps whatever
                        // value the new ForeImage starts with.
                        info.m_Size = new Size(int.Parse(sizes[0]), int.Parse(sizes[1]));
                    }
                    catch
                    {
                    }

                    _XMLTag.g_foreImages.Add(info);
                }
            }
        }

        /// <summary>
        /// Writes a splashItems element using the same element and attribute names and the same
        /// comma-separated formats that SplashImageFromXml reads, so the saved splash settings can
        /// be read back in.
        /// </summary>
        internal static void SplashImageToXml(XmlDocument xml, XmlNode node)
        {
            try
            {
                XmlElement splashElement = xml.CreateElement("splashItems");
                node.AppendChild(splashElement);

                XmlElement backgroundImageElement = xml.CreateElement("backgroundimage");
                backgroundImageElement.SetAttribute("image", GlobalParameters.SplashFilePath);
                splashElement.AppendChild(backgroundImageElement);

                foreach (_XMLTag.ForeText foreText in _XMLTag.g_foreTexts)
                {
                    XmlElement messageElement = xml.CreateElement("message");
                    messageElement.SetAttribute("text", foreText.m_Text);
                    // Only R, G and B are written. Reading back uses FromArgb with three values,
                    // which gives full alpha, so any transparency in the stored colour is lost.
                    messageElement.SetAttribute("textColor", string.Format("{0},{1},{2}", foreText.m_Color.R, foreText.m_Color.G, foreText.m_Color.B));
                    messageElement.SetAttribute("fontName", foreText.m_Font.Name);
                    // The font size text follows the current culture, for example "10.5" under a
                    // culture that uses a decimal point.
                    messageElement.SetAttribute("fontSize", foreText.m_Font.Size.ToString());
                    if (foreText.m_Font.Bold)
                    {
                        messageElement.SetAttribute("bold", "true");
                    }
                    else
                    {
                        messageElement.SetAttribute("bold", "false");
                    }
                    messageElement.SetAttribute("location", string.Format("{0},{1}", foreText.m_Location.X, foreText.m_Location.Y));

                    splashElement.AppendChild(messageElement);
                }

                foreach (_XMLTag.ForeImage foreImage in _XMLTag.g_foreImages)
                {
                    XmlElement imageElement = xml.CreateElement("image");
                    imageElement.SetAttribute("image", foreImage.m_FilePath);
                    // The transparent colour also drops alpha, in the same "R,G,B" form as the
                    // message colour.
                    imageElement.SetAttribute("transparentColor", string.Format("{0},{1},{2}", foreImage.m_TransparentColor.R, foreImage.m_TransparentColor.G, foreImage.m_TransparentColor.B));
                    imageElement.SetAttribute("location", string.Format("{0},{1}", foreImage.m_Location.X, foreImage.m_Location.Y));
                    imageElement.SetAttribute("size", string.Format("{0},{1}", foreImage.m_Size.Width, foreImage.m_Size.Height));

                    splashElement.AppendChild(imageElement);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///     Startup.xml -> Static-Value
        /// </summary>
        internal static void FromApplicationXml()
        {
            // Reads Startup.xml into static settings. The outer try hides any failure, so a
            // missing or broken file leaves all defaults in place.
            try
            {
                // The relative configuration path is turned into a full path by
                // PathWrap.GetFullPathName before the root node is read.
                string strFileName = CommonToolkit.PathWrap.GetFullPathName("../Configuration/SuperMap.Desktop.Startup.xml");
                XmlNode node = CommonToolkit.XmlWrap.GetRootNode(strFileName);
                if (node == null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(GetDefaultStartupXMLString());
                    // Takes the second top-level node (index 1) of the default document, skipping
                    // the first.
                    node = doc.ChildNodes[1];
                    string xmlns = node.Attributes["xmlns"].Value;//版权检测 判断 startup.xml 文件最外层是否可以被替换
                    // If the namespace does not match, node becomes null. The foreach over its
                    // children then throws, and the outer catch swallows it, so no setting is
                    // loaded from the default text.
                    if (!xmlns.ToLower().Equals("http://www.supermap.com.cn/desktop"))
                    {
                        node = null;
                    }
                }
                string strValue = string.Empty;

                // Every child element is handled in its own try. A missing attribute stops only
                // the rest of that element's branch; values already assigned earlier in the same
                // branch stay set.
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    try
                    {
                        // The splash element is matched but nothing is read from it here, so
                        // splash settings do not come from this method.
                        if (childNode.Name.ToLower().Equals("splash".ToLower()))
                        {
                        }
                        else if (childNode.Name.ToLower().Equals("worksapce".ToLower()))
                        {
                            // Boolean attributes are compared in lower case, so "True" and "TRUE"
                            // count as true and anything else as false. If closenotify is present
                            // but visoncheck is missing, only ShowWorkspaceClosingInfo changes.
                            strValue = childNode.Attributes["closenotify"].Value;
                            GlobalParameters.ShowWorkspaceClosingInfo = strValue.ToLower().Equals("true".ToLower());

                            strValue = childNode.Attributes["visoncheck"].Value;
                            GlobalParameters.AutoCheckWorkspaceVersion = strValue.ToLower().Equals("true".ToLower());
                        }
                        else if (childNode.Name.ToLower().Equals("dataWindow".ToLower()))
                        {
                            strValue = childNode.Attributes["autoNewWindow"].Value;
                            GlobalParameters.AutoNewWindow = strValue.ToLower().Equals("true".ToLower());

                            // The value read here is not used, but reading it still matters: if
                            // autoRemoveEmptyLayer is missing, the branch stops before
                            // autoCloseEmptyWindow and showCloseInfoForm are read.
                            strValue = childNode.Attributes["autoRemoveEmptyLayer"].Value;
                            //目前写死true
                            _XMLTag.g_bAutoRemoveEmptyLayer = true;

                            strValue = childNode.Attributes["autoCloseEmptyWindow"].Value;
                            GlobalParameters.AutoCloseWindow = strValue.ToLower().Equals("true".ToLower());

                            strValue = childNode.Attributes["showCloseInfoForm"].Value;
                            GlobalParameters.ShowFormClosingInfo = strValue.ToLower().Equals("true".ToLower());
                        }
                        else if (childNode.Name.ToLower().Equals("output".ToLower()))
                        {
                            strValue = childNode.Attributes["autoPopUp"].Value;
                            GlobalParameters.AutoShowOutputPanel = strValue.ToLower().Equals("true".ToLower());
                        }
                        else if (childNode.Name.ToLower().Equals("showNavigationBar".ToLower()))
                        {
                            strValue = childNode.Attributes["enabled"].Value;
                            GlobalParameters.ShowNavigationBar = strValue.ToLower().Equals("true".ToLower());
                        }
                        else if (childNode.Name.ToLower().Equals("hideSysFields".ToLower()))
                        {
                            strValue = childNode.Attributes["enabled"].Value;
                            GlobalParameters.HideSysFields = strValue.ToLower().Equals("true".ToLower());
                        }
                        else if (childNode.Name.ToLower().Equals("PropertyBrowserSetting".ToLower()))
                        {
                            strValue = childNode.Attributes["showSysFields"].Value;
                            GlobalParameters.ShowSysFields = strValue.ToLower().Equals("true".ToLower());

                            strValue = childNode.Attributes["showDetails"].Value;
                            GlobalParameters.ShowDetails = strValue.ToLower().Equals("true".ToLower());
                        }
                        else if (childNode.Name.ToLower().Equals("launchUserExperiencePlan".ToLower()))
                        {
                            strValue = childNode.Attributes["enabled"].Value;
                            GlobalParameters.LaunchUserExperiencePlan = strValue.ToLower().Equals("true".ToLower());
                        }
                        else if (childNode.Name.ToLower().Equals("launchAutoUpdate".ToLower()))
                        {
                            strValue = childNode.Attributes["enabled"].Value;
                            GlobalParameters.LaunchAutoUpdate = strValue.ToLower().Equals("true".ToLower());
                        }
                        else if (childNode.Name.ToLower().Equals("addframedata".ToLower()))
                        {
                            strValue = childNode.Attributes["enabled"].Value;
                            GlobalParameters.AutoLoadFrameData = strValue.ToLower().Equals("true".ToLower());
                        }
                        else if (childNode.Name.ToLower().Equals("camera".ToLower()))
                        {
                            _XMLTag.g_Camera.AltitudeMode = (AltitudeMode)Enum.Parse(typeof(AltitudeMode), childNode.Attributes["altitudeMode"].Value, true);
                            _XMLTag.g_Camera.Altitude = Convert.ToDouble(childNode.Attributes["altitude"].Value);
                            _XMLTag.g_Camera.Longitude = Convert.ToDouble(childNode.Attributes["longitude"].Value);
                            _XMLTag.g_Camera.Latitude = Convert.ToDouble(childNode.Attributes["latitude"].Value);
                            _XMLTag.g_Camera.Heading = Convert.ToDouble(childNode.Attributes["heading"].Value);
                            _XMLTag.g_Camera.Tilt = Convert.ToDouble(childNode.Attributes["tilt"].Value);
                        }
                        else if (childNode.Name.ToLower().Equals("workEnvironment".ToLower()))
                        {
                            _XMLTag.g_strWorkEnvironment = childNode.Attributes["default"].Value;
                        }
                        else if (childNode.Name.ToLower().Equals("themeStyle".ToLower()))
                        {
                            _XMLTag.g_strThemeStyle = childNode.Attributes["default"].Value;
                        }
                        else if (childNode.Name.ToLower().Equals("mainForm".ToLower()))
                        {
                            // Both attributes are required; if text is missing, the icon is not
                            // read either.
                            GlobalParameters.DesktopTitle = childNode.Attributes["text"].Value;
                            _XMLTag.g_strDesktopIcon = childNode.Attributes["icon"].Value;
                        }
                        else if (childNode.Name.ToLower().Equals("culture".ToLower()))
                        {
                            strValue = childNode.Attributes["currentUICulture"].Value;
                            // An empty currentUICulture falls back to "zh-CN". The formatting
                            // culture is copied from the UI culture, so the currentCulture
                            // attribute is never read here.
                            _XMLTag.g_strCurrentUICulture = string.IsNullOrEmpty(strValue) ? "zh-CN" : strValue;
                            _XMLTag.g_strCurrentCulture = _XMLTag.g_strCurrentUICulture;
                            try
                            {
                                // This changes only the current thread; in the constructor that is
                                // the thread that created the Application.
                                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(_XMLTag.g_strCurrentCulture);
                                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(_XMLTag.g_strCurrentUICulture);
                            }
                            catch
                            {
                                // An unknown culture name makes GetCultureInfo throw, and both
                                // thread cultures then fall back to "zh-CN". The _XMLTag strings
                                // still keep the unknown name.
                                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("zh-CN");
                                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("zh-CN");
                            }
                        }
                        else if (childNode.Name.ToLower().Equals("log".ToLower()))
                        {
                            strValue = childNode.Attributes["outputToLog"].Value;
                            GlobalParameters.OutputToLog = strValue.ToLower().Equals("true".ToLower());

                            GlobalParameters.LogFolder = childNode.Attributes["logFolder"].Value;
                        }
                        else if ((childNode is XmlElement) && (childNode.Name.ToLower().Equals("help")))
                        {
                            strValue = childNode.Attributes["type"].Value;
                            // A non-numeric type throws FormatException, and the online address is
                            // then not read.
                            _XMLTag.g_nHelpType = Convert.ToInt32(strValue);
                            _XMLTag.OnlineHelpAddress = childNode.Attributes["onlineAddress"].Value;
                        }
                        else if (childNode.Name.ToLower().Equals("edit".ToLower()))
                        {
                            // These three values must be integers; the first one that fails to
                            // convert stops the branch, so later values in the edit element are
                            // not read.
                            strValue = childNode.Attributes["rebackitemcount"].Value;
                            GlobalParameters.RebackItemCount = Convert.ToInt32(strValue);

                            strValue = childNode.Attributes["rebacktimes"].Value;
                            GlobalParameters.RebackTimes = Convert.ToInt32(strValue);

                            strValue = childNode.Attributes["positiveselect"].Value;
                            GlobalParameters.PositiveSelect = Convert.ToInt32(strValue);

                            strValue = childNode.Attributes["parameteredit"].Value;
                            GlobalParameters.ParameterEdit = strValue.ToLower().Equals("true".ToLower());
                        }
                        else if (childNode.Name.ToLower().Equals("theme".ToLower()))
                        {
                            strValue = childNode.Attributes["refresh"].Value;
                            GlobalParameters.ThemeInstantRefresh = strValue.ToLower().Equals("true".ToLower());
                        }
                        else if (childNode.Name.ToLower().Equals("precision".ToLower()))
                        {
                            strValue = childNode.Attributes["DecimalPlaces"].Value;
                            GlobalParameters.DecimalPlaces = Convert.ToInt32(strValue);
                        }
                        else if (childNode.Name.ToLower().Equals("ribbon".ToLower()))
                        {
                            // ShowScreenTip is read first; if screenTipShow is missing,
                            // RibbonStyle is not touched.
                            strValue = childNode.Attributes["screenTipShow"].Value;
                            GlobalParameters.ShowScreenTip = strValue.ToLower().Equals("true".ToLower());

                            // RibbonStyle is set to true before panelShow is read, so a missing
                            // panelShow leaves it true. Only "false", in any case, turns it off:
                            // "FALSE" gives false, but "no" gives true.
                            _XMLTag.RibbonStyle = true;
                            strValue = childNode.Attributes["panelShow"].Value;
                            _XMLTag.RibbonStyle = !strValue.ToLower().Equals("false".ToLower());
                        }
                        else if (!childNode.Name.ToLower().Equals("SQLQueryFields".ToLower()) &&
                            !childNode.Name.ToLower().Equals("SQLQueryCondition".ToLower()) &&
                            !childNode.Name.ToLower().Equals("SQLQueryGroup".ToLower()) &&
                            !childNode.Name.ToLower().Equals("SQLOrderFields".ToLower()) &&
                            !childNode.Name.ToLower().Equals("SQLOrderType".ToLower()))
                        {
                            // Reached only for names outside the five SQL query and order names
                            // above, which are deliberately left to other readers.
                            if (childNode.Name.ToLower().Equals("maxVisibleVertex".ToLower()))
                            {
                                strValue = childNode.Attributes["maxCount"].Value;
                                GlobalParameters.MaxVisibleNodeCount = Convert.ToInt32(strValue);
                            }
                            else if (childNode.Name.ToLower().Equals("InfoType".ToLower()))
                            {
                                // Each flag becomes one bit, and the two bits are OR-ed:
                                // Information "true" and Exception "false" gives 1 | 0 = 1, and
                                // both "true" gives 1 | 2 = 3.
                                strValue = childNode.Attributes["Information"].Value;
                                int information = strValue.ToLower().Equals("true".ToLower()) ? 1 : 0;

                                strValue = childNode.Attributes["Exception"].Value;
                                int exception = strValue.ToLower().Equals("true".ToLower()) ? 2 : 0;

                                GlobalParameters.OutputInfoType = (InfoType)Convert.ToInt32(information | exception);
                            }
                        }
                    }
                    catch
                    {
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        ///     Static-Value → Startup.xml
        /// </summary>
        internal static void ToApplicationXml()
        {
            // Writes the static settings back into Startup.xml. Only attributes that already exist
            // are updated: elements or attributes missing from the file are not created, and a
            // missing attribute stops the rest of that element's branch.
            try
            {
                XmlDocument xml = new XmlDocument();
                string strFileName = CommonToolkit.PathWrap.GetFullPathName("../Configuration/SuperMap.Desktop.Startup.xml");
                try
                {
                    // If the file cannot be loaded, the embedded default is used instead, and
                    // saving later overwrites the file with that default plus the current values.
                    xml.Load(strFileName);
                }
                catch
                {
                    xml.LoadXml(GetDefaultStartupXMLString());
                }
                // Takes the second top-level node (index 1), the same node FromApplicationXml
                // reads.
                XmlNode node = xml.ChildNodes[1];
                string strValue = string.Empty;

                foreach (XmlNode childNode in node.ChildNodes)
                {
                    try
                    {
                        //配置文件的命名空间
                        if (childNode.Name.ToLower().Equals("startup".ToLower()))
                        {
                            // This is a plain if rather than part of the else-if chain; a startup
                            // element matches none of the branches below.
                            childNode.Attributes["xmlns"].Value = "http://www.supermap.com.cn/desktop";
                        }

                        if (childNode.Name.ToLower().Equals("splash".ToLower()))
                        {
                            // RemoveAll drops every attribute and child of the splash element. It
                            // is then rebuilt from scratch: enabled, the script element, and
                            // splashItems.
                            childNode.RemoveAll();
                            if (GlobalParameters.ShowSplash)
                            {
                                (childNode as XmlElement).SetAttribute("enabled", "true");
                            }
                            else
                            {
                                (childNode as XmlElement).SetAttribute("enabled", "false");
                            }

                            SplashScriptToXml(xml, childNode);
                            SplashImageToXml(xml, childNode);
                        }
                        else if (childNode.Name.ToLower().Equals("worksapce".ToLower()))
                        {
                            childNode.Attributes["xmlns"].Value = "http://www.supermap.com.cn/desktop";
                            // Booleans are written lower-cased, for example "true", matching the
                            // lower-case comparison used when reading.
                            childNode.Attributes["closenotify"].Value = GlobalParameters.ShowWorkspaceClosingInfo.ToString().ToLower();
                            childNode.Attributes["visoncheck"].Value = GlobalParameters.AutoCheckWorkspaceVersion.ToString().ToLower();
                        }
                        else if (childNode.Name.ToLower().Equals("dataWindow".ToLower()))
                        {
                            childNode.Attributes["autoNewWindow"].Value = GlobalParameters.AutoNewWindow.ToString().ToLower();
                            // Written back from _XMLTag, which FromApplicationXml always sets to
                            // true.
                            childNode.Attributes["autoRemoveEmptyLayer"].Value = _XMLTag.g_bAutoRemoveEmptyLayer.ToString().ToLower();
                            childNode.Attributes["autoCloseEmptyWindow"].Value = GlobalParameters.AutoCloseWindow.ToString().ToLower();
                            childNode.Attributes["showCloseInfoForm"].Value = GlobalParameters.ShowFormClosingInfo.ToString().ToLower();
                        }
                        else if (childNode.Name.ToLower().Equals("output".ToLower()))
                        {
                            childNode.Attributes["autoPopUp"].Value = GlobalParameters.AutoShowOutputPanel.ToString().ToLower();
                        }
                        else if (childNode.Name.ToLower().Equals("showNavigationBar".ToLower()))
                        {
                            childNode.Attributes["enabled"].Value = GlobalParameters.ShowNavigationBar.ToString().ToLower();
                        }
                        else if (childNode.Name.ToLower().Equals("hideSysFields".ToLower()))
                        {
                            childNode.Attributes["enabled"].Value = GlobalParameters.HideSysFields.ToString().ToLower();
                        }
                        else if (childNode.Name.ToLower().Equals("PropertyBrowserSetting".ToLower()))
                        {
                            childNode.Attributes["showSysFields"].Value = GlobalParameters.ShowSysFields.ToString().ToLower();
                            childNode.Attributes["showDetails"].Value = GlobalParameters.ShowDetails.ToString().ToLower();
                        }
                        else if (childNode.Name.ToLower().Equals("launchUserExperiencePlan".ToLower()))
                        {
                            childNode.Attributes["enabled"].Value = GlobalParameters.LaunchUserExperiencePlan.ToString().ToLower();
                        }
                        else if (childNode.Name.ToLower().Equals("launchAutoUpdate".ToLower()))
                        {
                            childNode.Attributes["enabled"].Value = GlobalParameters.LaunchAutoUpdate.ToString().ToLower();
                        }
                        else if (childNode.Name.ToLower().Equals("addframedata".ToLower()))
                        {
                            childNode.Attributes["enabled"].Value = GlobalParameters.AutoLoadFrameData.ToString().ToLower();
                        }
                        else if (childNode.Name.ToLower().Equals("camera".ToLower()))
                        {
                            // The mode name is lower-cased, which works because FromApplicationXml
                            // parses it with case ignored. The numbers use current-culture
                            // formatting.
                            childNode.Attributes["altitudeMode"].Value = _XMLTag.g_Camera.AltitudeMode.ToString().ToLower();
                            childNode.Attributes["altitude"].Value = _XMLTag.g_Camera.Altitude.ToString().ToLower();
                            childNode.Attributes["longitude"].Value = _XMLTag.g_Camera.Longitude.ToString().ToLower();
                            childNode.Attributes["latitude"].Value = _XMLTag.g_Camera.Latitude.ToString().ToLower();
                            childNode.Attributes["heading"].Value = _XMLTag.g_Camera.Heading.ToString().ToLower();
                            childNode.Attributes["tilt"].Value = _XMLTag.g_Camera.Tilt.ToString().ToLower();
                        }
                        else if (childNode.Name.ToLower().Equals("workEnvironment".ToLower()))
                        {
                            childNode.Attributes["default"].Value = _XMLTag.g_strWorkEnvironment;
                        }
                        else if (childNode.Name.ToLower().Equals("themeStyle".ToLower()))
                        {
                            childNode.Attributes["default"].Value = _XMLTag.g_strThemeStyle;
                        }

                        else if (childNode.Name.ToLower().Equals("mainForm".ToLower()))
                        {
                            childNode.Attributes["text"].Value = GlobalParameters.DesktopTitle;
                            childNode.Attributes["icon"].Value = _XMLTag.g_strDesktopIcon;
                        }
                        else if (childNode.Name.ToLower().Equals("culture".ToLower()))
                        {
                            // Both attributes are written, so the culture element needs both a
                            // currentCulture and a currentUICulture attribute for the update to
                            // finish.
                            childNode.Attributes["currentCulture"].Value = _XMLTag.g_strCurrentCulture;
                            childNode.Attributes["currentUICulture"].Value = _XMLTag.g_strCurrentUICulture;
                        }
                        else if (childNode.Name.ToLower().Equals("log".ToLower()))
                        {
                            childNode.Attributes["outputToLog"].Value = GlobalParameters.OutputToLog.ToString().ToLower();
                            childNode.Attributes["logFolder"].Value = GlobalParameters.LogFolder;
                        }
                        else if (childNode.Name.ToLower().Equals("InfoType".ToLower()))
                        {
                            // bool.ToString gives "True" or "False" and is not lower-cased here.
                            // The reader lowers the value before comparing, so it still reads back
                            // correctly.
                            childNode.Attributes["Information"].Value = ((GlobalParameters.OutputInfoType & InfoType.Information) == InfoType.Information).ToString();
                            childNode.Attributes["Exception"].Value = ((GlobalParameters.OutputInfoType & InfoType.Exception) == InfoType.Exception).ToString();
                        }
                        else if (childNode.Name.ToLower().Equals("help".ToLower()))
                        {
                            // Help type is written as a plain integer, matching the
                            // Convert.ToInt32 used on read.
                            childNode.Attributes["type"].Value = _XMLTag.g_nHelpType.ToString();
                            childNode.Attributes["onlineAddress"].Value = _XMLTag.OnlineHelpAddress;
                        }
                        else if (childNode.Name.ToLower().Equals("ribbon".ToLower()))
                        {
                            childNode.Attributes["screenTipShow"].Value = GlobalParameters.ShowScreenTip.ToString().ToLower();
                            childNode.Attributes["panelShow"].Value = _XMLTag.RibbonStyle.ToString().ToLower();
                        }
                        else if (childNode.Name.ToLower().Equals("edit".ToLower()))
                        {
                            childNode.Attributes["rebackitemcount"].Value = GlobalParameters.RebackItemCount.ToString();
                            childNode.Attributes["rebacktimes"].Value = GlobalParameters.RebackTimes.ToString();
                            childNode.Attributes["positiveselect"].Value = GlobalParameters.PositiveSelect.ToString();
                            childNode.Attributes["parameteredit"].Value = GlobalParameters.ParameterEdit.ToString().ToLower();
                        }
                        else if (childNode.Name.ToLower().Equals("theme".ToLower()))
                        {
                            childNode.Attributes["refresh"].Value = GlobalParameters.ThemeInstantRefresh.ToString().ToLower();
                        }
                        else if (childNode.Name.ToLower().Equals("maxVisibleVertex".ToLower()))
                        {
                            // Written in its own branch here, whereas the reader reaches
                            // maxVisibleVertex only after excluding the SQL names.
                            childNode.Attributes["maxCount"].Value = GlobalParameters.MaxVisibleNodeCount.ToString();
                        }
                        else if (childNode.Name.ToLower().Equals("precision".ToLower()))
                        {
                            childNode.Attributes["DecimalPlaces"].Value = GlobalParameters.DecimalPlaces.ToString();
                        }
                    }
                    catch
                    {
                    }
                }

                // Saves indented UTF-8 over the original path; the using block disposes the
                // writer, which closes the file even if Save throws.
                using (XmlTextWriter textWriter = new XmlTextWriter(strFileName, System.Text.Encoding.UTF8))
                {
                    textWriter.Formatting = Formatting.Indented;
                    xml.Save(textWriter);
                }
            }
            catch (Exception exc)
            {
                // Needs ActiveApplication and its Output to be set; otherwise reporting the error
                // itself throws out of this method.
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        /// <summary>
        ///     更新当前字符集，由当前区域性的简写决定
        /// </summary>
        private void UpdateCharset()
        {
            // Uses the IETF tag of the Windows Forms current culture, upper-cased so the
            // comparisons below do not depend on case.
            string ci = System.Windows.Forms.Application.CurrentCulture.IetfLanguageTag;
            ci = ci.ToUpper();
            SuperMap.Data.Charset charset = SuperMap.Data.Environment.CurrentCharset;

            // Only exact tags match. For example, "zh-TW" becomes "ZH-TW" and selects ChineseBIG5,
            // while "en-US" matches nothing and keeps the existing charset.
            if (ci.Equals("JA") || ci.Equals("JA-JP"))
            {
                charset = SuperMap.Data.Charset.ShiftJIS;
            }
            else if (ci.Equals("ZH-CN") || ci.Equals("ZH-HANS"))
            {
                charset = SuperMap.Data.Charset.GB2312;
            }
            else if (ci.Equals("ZH-SG") || ci.Equals("ZH-TW") || ci.Equals("ZH-HANT") || ci.Equals("ZH-MO") || ci.Equals("ZH-HK"))
            {
                charset = SuperMap.Data.Charset.ChineseBIG5;
            }

            // The value is always written back, even when no tag matched and it equals the current
            // charset.
            SuperMap.Data.Environment.CurrentCharset = charset;
        }

        /// <summary>
        /// Called by Run after the message loop ends. A second call only destroys cursors again,
        /// because the workspace field is already null.
        /// </summary>
        public void Dispose()
        {
            _CursorFactory.DestroyCursors();

            if (this.m_workspace != null)
            {
                this.m_workspace.Dispose();
                this.m_workspace = null;
            }
        }

        /// <summary>
        ///     处理闪烁窗口，甩出PluginInfo，然后利用PluginLoader加载Plugin后，显示闪烁窗口，关闭闪烁窗口，最后进入应用程序的就绪状态。
        /// </summary>
        internal void ProcessSplashForm()
        {
            try
            {
                // The script plugin configuration is looked up relative to the application base
                // directory and then resolved to a full path.
                string strFileName = AppDomain.CurrentDomain.BaseDirectory + "../WorkEnvironment/Default/SuperMap.Desktop.Script.config";
                strFileName = CommonToolkit.PathWrap.GetFullPathName(strFileName);
                XmlNode node = CommonToolkit.XmlWrap.GetRootNode(strFileName);
                // Builds a plugin from the root node's XML and initializes it. If the file is
                // missing, the node is null, or the plugin fails, the error is swallowed and the
                // splash is still shown.
                PluginInfo info = PluginInfo.FromConfig(node.OuterXml);
                Plugin plugin = Plugin.CreatePlugin(info);
                plugin.Initialize();
            }
            catch
            {
            }

            // Runs whether or not the script plugin loaded.
            _ProcessSplash.SplashFormShowing();
        }


        private static string GetDefaultStartupXMLString()
        {
            // Embedded default Startup.xml text, used by both FromApplicationXml and
            // ToApplicationXml when the file on disk cannot be used.
            return Properties.CoreResources.SuperMap_Desktop_Startup;
        }

        internal void OnDesigningRibbonCommandClicked(IChangeItemByXml caller)
        {
            // Raised only when a handler is attached; the caller is wrapped in
            // RibbonItemRunningEventArgs, and this Application is the sender.
            if (DesigningRibbonCommandClicked != null)
            {
                DesigningRibbonCommandClicked(this, new RibbonItemRunningEventArgs(caller));
            }
        }



        /// <summary>
        /// Holds the Closed handler that Initialize wraps, keeping it reachable while this instance
        /// exists.
        /// </summary>
        private SuperMap.Data.WorkspaceClosedEventHandler weakWorkspaceClosedDelegate;
        /// <summary>
        ///     工作环境管理器
        /// </summary>
        private WorkEnvironmentManager m_workEnvironmentManager;

        /// <summary>
        ///     应用程序主窗体的实例
        /// </summary>
        private IFormMain m_mainForm;

        /// <summary>
        ///     信息输出对话框的实例
        /// </summary>
        private IOutput m_output;

        /// <summary>
        ///     插件管理器的实例
        /// </summary>
        private PluginManager m_pluginManager;

        /// <summary>
        ///     项目管理器的实例
        /// </summary>
        private ProcessManager m_processManager;
        /// <summary>
        ///     用户信息管理器
        /// </summary>
        private UserInfoManage m_userInfoManage;

        /// <summary>
        ///     启动界面的实例
        /// </summary>
        private ISplashForm m_splashForm;

        /// <summary>
        ///     工作空间的实例
        /// </summary>
        private SuperMap.Data.Workspace m_workspace;

        /// <summary>
        ///     脚本功能的实例
        /// </summary>
        private IScript m_script;

        /// <summary>
        ///     帮助管理器的实例
        /// </summary>
        private HelpManager m_helpManager;

        /// <summary>
        ///     当前的活动数据集数组
        /// </summary>
        private static List<SuperMap.Data.Dataset> m_activeDatasets;

        /// <summary>
        ///     当前的活动数据源数组
        /// </summary>
        private static List<SuperMap.Data.Datasource> m_activeDatasources;

        /// <summary>
        ///     当前的活动数据源的数组
        /// </summary>
        private static List<SuperMap.Data.Datasource> m_activeModelingDatasources;
        /// <summary>
        ///     当前的活动数据集的数组
        /// </summary>
        private static List<SuperMap.Data.Dataset> m_activeModelingDatasets;

        /// <summary>
        ///     当前的活动数据集分组数组
        /// </summary>
        private static List<SuperMap.Data.DatasetGroup> m_activeDatasetGroups;

        /// <summary>
        ///     当前的活动对象集合
        /// </summary>
        private static List<object> m_activeObjects;

        /// <summary>
        ///     从命令行传入的命令参数集合
        /// </summary>
        private List<string> m_args;

        /// <summary>
        /// Backing store for FormsTabs: outer key string, inner map from PluginInfo to XmlDocument,
        /// created empty by the constructor.
        /// </summary>
        private Dictionary<string, Dictionary<PluginInfo, XmlDocument>> m_formsTabs;

        /// <summary>
        /// Backing store for ControlContextMenus, shared as-is with callers through the property.
        /// </summary>
        private Dictionary<string, XmlDocument> m_controlContextMenus;
    }
}
