/*
 * Finds work environments as subdirectories of a WorkEnvironment folder beside the application
 * base directory, keeps them in a collection, and controls which one is active. The constructor
 * runs Initialize once. Initialize keeps each subdirectory whose config files give exactly two
 * matching plugin assemblies, and marks the one matching the configured name as active without
 * loading it or raising events. Later switches go through the ActiveWorkEnvironment setter, which
 * raises a cancelable Changing event, unloads the old environment, loads the new one and raises
 * Changed. The two event-argument classes carry the old and new environments for those events.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 工作环境管理器
    /// </summary>
    public class WorkEnvironmentManager
    {
        #region 构造
        internal WorkEnvironmentManager()
        {
            // The collection is created before Initialize so that scanning has somewhere to add
            // environments; it receives this manager.
            m_workEnvironments = new WorkEnvironmentCollection(this);
            m_workEnvrionmentRootPath = string.Empty;
            m_activeWorkEnvironment = null;
           
            // Environments are scanned once per manager, here; the active one chosen during the
            // scan is not loaded.
            Initialize();
        }
        #endregion 构造

        /// <summary>
        /// 初始化工作环境
        /// </summary>
        internal bool Initialize()
        {
            // result is not assigned anywhere below, so Initialize returns false on every path,
            // including a successful scan.
            bool result = false;

            try
            {
                // 启动配置文件
                string startupFile = CommonToolkit.PathWrap.GetFullPathName(@"../Configuration/SuperMap.Desktop.Startup.xml");
                // The startup file's root node is read and discarded; any exception it raises
                // skips the whole scan and goes to the catch below.
                CommonToolkit.XmlWrap.GetRootNode(startupFile);
                // ***加载/工作环境***
                DirectoryInfo workEnvironmentRootPath = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + @"../WorkEnvironment");

                // Only direct subdirectories become candidates; a missing WorkEnvironment folder
                // throws here and ends in the catch with an empty collection.
                DirectoryInfo[] dirInfos = workEnvironmentRootPath.GetDirectories();
                for (int j = 0; j < dirInfos.Length; j++)
                {

                    DirectoryInfo curDir = dirInfos[j];

                    // Config files come from the whole subtree of each candidate, so plugins in
                    // nested folders count too.
                    string[] files = Directory.GetFiles(curDir.FullName, "*.config", SearchOption.AllDirectories);
                    List<string> assemblyNameList = new List<string>();

                    foreach (string configFile in files)
                    {
                        // A file that fails to read or parse is skipped silently, so one bad
                        // config does not stop the rest of the directory from being checked.
                        try
                        {
                            XmlNode rootpluginNode = CommonToolkit.XmlWrap.GetRootNode(configFile);

                            if (rootpluginNode != null)
                            {
                                string content = rootpluginNode.OuterXml;
                                PluginInfo plugin = PluginInfo.FromConfig(content);

                                if (plugin != null)
                                {
                                    // IndexOf here is a case-sensitive substring test, so any
                                    // assembly name that contains either text matches, including
                                    // longer names.
                                    if (plugin.AssemblyName.IndexOf("SuperMap.Desktop.Frame") != -1 ||
                                        plugin.AssemblyName.IndexOf("SuperMap.Desktop.DataView") != -1
                                       )
                                    {
                                        assemblyNameList.Add(plugin.AssemblyName);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    // This counts matching configs, not distinct names: Frame plus DataView gives
                    // 2 and the directory is kept, but two Frame configs also give 2, while Frame,
                    // DataView and a second Frame give 3 and the directory is skipped.
                    if (assemblyNameList.Count == 2)
                    {
                        WorkEnvironment wp = new WorkEnvironment(dirInfos[j].Name);
                        m_workEnvironments.Add(wp);

                        // The match ignores case; assigning the field rather than the property
                        // sends no Changing or Changed events and does not call Load.
                        if (wp.Name.ToLower().Equals(_XMLTag.g_strWorkEnvironment.ToLower()))
                        {
                            m_activeWorkEnvironment = wp;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written; directories added before the failure stay in
                // the collection.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        #region 通知外界发生了重载界面的动作
        internal event EventHandler ReloadUI;

        /// <summary>
        /// Raises ReloadUI with this manager as sender; with no subscribers it does nothing.
        /// </summary>
        internal void SendReloadUIEvent()
        {
            if (this.ReloadUI != null)
            {
                // 通知外界需要重新加载界面了
                this.ReloadUI(this, new EventArgs());
            }
        }
        #endregion

       /// <summary>
        /// 检查工作环境名称的有效性
        /// </summary>
        /// <param name="name">要检查的工作环境名称</param>
        /// <returns>true：名称有效；false：名称无效。</returns>
        internal bool IsWorkEnvironmentNameValid(string name)
        {
            bool result = true;
            List<char> validatedChars = new List<char>();
            // Only characters invalid in a path are rejected, so path separators such as '\' and
            // '/' pass this check.
            validatedChars.AddRange(Path.GetInvalidPathChars());
            // A null name throws here; an empty name passes this loop and depends only on the
            // lookup below.
            foreach(char validatedChar in name)
            {
                if (validatedChars.Contains(validatedChar))
                {
                    result = false;
                    break;
                }
            }

            // Duplicates are rejected through the same collection lookup the name setter uses, so
            // only environments already in the collection count.
            if (result && Items.FindEnvironment(name) != null)
            {
                result = false;
            }

            return result;
        }

        #region Enviroment Manager
        /// <summary>
        /// 当前激活的工作环境名称
        /// </summary>
        public string ActiveWorkEnvironmentName
        {
            get
            {
                // Returns an empty string, not null, when nothing is active.
                string result = string.Empty;
                if (m_activeWorkEnvironment != null)
                {
                    result = m_activeWorkEnvironment.Name;
                }

                return result;
            }

            set
            {
                // The lookup result is assigned through the property so the events fire; a null
                // result is ignored by that setter.
                WorkEnvironment wp = m_workEnvironments.FindEnvironment(value);
                this.ActiveWorkEnvironment = wp;
            }
        }

        /// <summary>
        /// 当前激活的工作环境对象
        /// </summary>
        public WorkEnvironment ActiveWorkEnvironment
        {
            set
            {
                // isCanceled holds true when the switch should go ahead: a null value stops it
                // here, and a Changing handler can turn it false by setting Cancel.
                bool isCanceled = value != null;
                if (isCanceled && this.ActiveWorkEnvironmentChanging != null)
                {
                    ActiveWorkEnvironmentChangingEventArgs ev = new ActiveWorkEnvironmentChangingEventArgs(value);
                    this.ActiveWorkEnvironmentChanging(this, ev);
                    isCanceled = !ev.Cancel;
                }

                if (isCanceled)
                {
                    // Captured before unloading so that Changed can report the previous
                    // environment.
                    WorkEnvironment orgEnvironment = this.m_activeWorkEnvironment;
                    if (m_activeWorkEnvironment != null && m_activeWorkEnvironment.IsLoadded == true)
                    {
                        // The argument is true when switching to an environment with a different
                        // name and false when re-activating one with the same name.
                        m_activeWorkEnvironment.UnLoad(m_activeWorkEnvironment.Name != value.Name);
                    }

                    // If the old environment still reports loaded after UnLoad, the new one is
                    // assigned without Load; otherwise, including when nothing was active, Load
                    // runs on the new one.
                    if (m_activeWorkEnvironment != null && m_activeWorkEnvironment.IsLoadded == true)
                    {
                        m_activeWorkEnvironment = value;
                    }
                    else
                    {
                        m_activeWorkEnvironment = value;
                        m_activeWorkEnvironment.Load();
                    }

                    if (this.ActiveWorkEnvironmentChanged != null)
                    {
                        // Sent after the new environment is assigned, with the environment
                        // captured before unloading as the old value.
                        ActiveWorkEnvironmentChangedEventArgs ev = new ActiveWorkEnvironmentChangedEventArgs(orgEnvironment, m_activeWorkEnvironment);
                        this.ActiveWorkEnvironmentChanged(this, ev);
                    }

                }
            }

            get
            {
                return m_activeWorkEnvironment;
            }
        }

        /// <summary>
        /// 获取当前工作环境列表
        /// </summary>
        /// <returns></returns>
        public WorkEnvironment[] GetAllWorkEnvironments()
        {
            return m_workEnvironments.ToArray();
        }

        /// <summary>
        /// 当前工作环境集合对象
        /// </summary>
        public WorkEnvironmentCollection Items
        {
            get
            {
                return m_workEnvironments;
            }
        }

        #endregion

        private WorkEnvironmentCollection m_workEnvironments;
        private WorkEnvironment m_activeWorkEnvironment;
        private string m_workEnvrionmentRootPath;

        /// <summary>
        /// 当前工作环境正在改变的事件
        /// </summary>
        public event ActiveWorkEnvironmentChangingEventHandler ActiveWorkEnvironmentChanging;

        /// <summary>
        /// 当前工作环境已经改变的事件
        /// </summary>
        public event ActiveWorkEnvironmentChangedEventHandler ActiveWorkEnvironmentChanged;
    }

    /// <summary>
    /// 当前工作环境正在改变的事件的参数类
    /// </summary>
    public class ActiveWorkEnvironmentChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        private WorkEnvironment m_newWorkEnvironment;
        /// <summary>
        /// 当前工作环境正在改变的事件的参数类的构造函数
        /// </summary>
        public ActiveWorkEnvironmentChangingEventArgs(WorkEnvironment newActiveWorkEnvironment): base(false)
        {
            // base(false) starts Cancel as false, so the switch goes ahead unless a handler sets
            // it.
            m_newWorkEnvironment = newActiveWorkEnvironment;
        }

        /// <summary>
        /// 原始（旧的）的当前工作环境
        /// </summary>
        public WorkEnvironment OldWorkEnvironment
        {
            get
            {
                // Read live from the application's manager rather than stored, so during Changing
                // it returns the still-current environment, but after the switch it returns the
                // new one.
                return Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment;
            }
        }

        /// <summary>
        /// 新的当前工作环境
        /// </summary>
        public WorkEnvironment NewWorkEnvironment
        {
            get
            {
                return m_newWorkEnvironment;
            }
        }
    }

    /// <summary>
    /// 当前工作环境已经改变的事件的参数类
    /// </summary>
    public class ActiveWorkEnvironmentChangedEventArgs : EventArgs
    {
        private WorkEnvironment m_oldWorkEnvironment;
        private WorkEnvironment m_newWorkEnvironment;
        /// <summary>
        /// 当前工作环境已经改变的事件的参数类的构造函数
        /// </summary>
        public ActiveWorkEnvironmentChangedEventArgs(WorkEnvironment oldActiveWorkEnvironment, WorkEnvironment newActiveWorkEnvironment )
        {
            // Both values are fixed at construction, so handlers see the environments as they were
            // when the switch finished.
            m_oldWorkEnvironment = oldActiveWorkEnvironment;
            m_newWorkEnvironment = newActiveWorkEnvironment;
        }

        /// <summary>
        /// 原始（旧的）的当前工作环境
        /// </summary>
        public WorkEnvironment OldWorkEnvironment
        {
            get
            {
                return m_oldWorkEnvironment;
            }
        }

        /// <summary>
        /// 新的当前工作环境
        /// </summary>
        public WorkEnvironment NewWorkEnvironment
        {
            get
            {
                return m_newWorkEnvironment;
            }
        }
    }
}
