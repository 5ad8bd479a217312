using System;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Diagnostics;
using SuperMap.Data;
using SuperMap.Desktop;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    /// <summary>
    /// SuperMap.Desktop.WorkEnvironment 类初始化新实例，用于表示控件插件集。
    /// </summary>
    public class WorkEnvironment
    {
        /// <summary>
        /// Search pattern for Directory.GetFiles; only the top folder of the environment is
        /// scanned.
        /// </summary>
        internal const string g_FileConfigExt = "*.config";
        private string m_name;
        private WorkEnvironmentManager m_manager;
        private bool m_actived;
        private bool m_loadded;
        private PluginInfoCollection m_pluginInfos;

        /// <summary>
        /// SuperMap.Desktop.WorkEnvironment实例的名称。
        /// </summary>
        public string Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }

        /// <summary>
        /// SuperMap.Desktop.WorkEnvironmentManager对象，该对象提供管理工作空间项目的管理。
        /// </summary>
        public WorkEnvironmentManager Manager
        {
            get
            {
                return this.m_manager;
            }
        }

        public bool Actived
        {
            get
            {
                return this.m_actived;
            }
        }

        internal bool IsLoadded
        {
            get
            {
                return this.m_loadded;
            }
        }

        /// <summary>
		/// 插件信息集合
		/// </summary>
        internal PluginInfoCollection PluginInfos
        {
            get
            {
                return this.m_pluginInfos;
            }
        }

        internal bool IsDesigning
        {
            get
            {
                return this.m_pluginInfos.IsDesigning;
            }
            set
            {
                this.m_pluginInfos.IsDesigning = value;
            }
        }

        /// <summary>
        /// This overload sets no manager and does not validate the name.
        /// </summary>
        internal WorkEnvironment(string name)
        {
            this.m_name = name;
            this.m_pluginInfos = new PluginInfoCollection();
            this.m_loadded = false;
        }

        /// <summary>
        /// Copies state and takes the source's entries in the same order, then merges UI elements
        /// so the combined UI matches this set.
        /// </summary>
        internal WorkEnvironment(WorkEnvironment workEnvironment)
        {
            this.m_actived = workEnvironment.Actived;
            this.m_loadded = workEnvironment.IsLoadded;
            this.m_name = workEnvironment.Name;
            this.m_manager = workEnvironment.Manager;

            m_pluginInfos = new PluginInfoCollection();
            for (int i = 0; i < workEnvironment.PluginInfos.Count; i++)
            {
                PluginInfo pluginInfo = workEnvironment.PluginInfos[i];
                m_pluginInfos.Add(pluginInfo);
            }
            m_pluginInfos.MergeUIElements();
        }

        /// <summary>
        /// The manager is assigned before the check, because the check needs it. A name it rejects
        /// throws ArgumentException.
        /// </summary>
        internal WorkEnvironment(WorkEnvironmentManager manager, string name)
        {
            this.m_manager = manager;
            if (!this.m_manager.IsWorkEnvironmentNameValid(name))
            {
                throw new ArgumentException();
            }
            this.m_pluginInfos = new PluginInfoCollection();
            this.m_name = name;
            this.m_loadded = false;
        }

		
		/// <summary>
		/// 初始化与工作环境相关的 XML 命令。
		/// </summary>
        internal void InitializeXMLCommands()
        {
            // Config files are read only when the collection is not yet loaded, so repeated calls
            // do not re-scan the folder.
            if (!this.m_pluginInfos.IsLoaded)
            {
                this.InitializePluginInfos();
            }
        }

		/// <summary>
		/// 加载与工作环境相关的 XML 命令。
		/// </summary>
        internal void LoadXMLCommands()
        {
            this.LoadWorkEnvironment();
        }

		/// <summary>
		/// 加载插件信息。
		/// </summary>
        public bool Load()
        {
            try
            {
                // Shared static value; the environment loaded last sets it.
                _XMLTag.g_strWorkEnvironment = this.Name;
                this.InitializeXMLCommands();
                this.LoadXMLCommands();
                // Set only when both steps finish. Exceptions are logged and not rethrown.
                this.m_loadded = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Reports whether any plugin info exists, not whether loading succeeded; a failed load
            // can still return true.
            return m_pluginInfos.Count > 0;
        }

		/// <summary>
		/// 初始化插件信息。遍历工作环境文件夹中后缀为 .config 的文件，解析每个文件的根结点生成插件信息，并按顺序排列。
		/// </summary>
        internal void InitializePluginInfos()
        {
            // Cleared first, so a re-scan does not add duplicates.
            this.m_pluginInfos.Clear();
            // The folder is a WorkEnvironment directory beside the base directory, named after
            // this environment. If it is missing, GetFiles throws out of this method; Load catches
            // it.
            string workEnvironmentPath = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../WorkEnvironment/" + this.Name);
            string[] files = Directory.GetFiles(workEnvironmentPath, g_FileConfigExt, SearchOption.TopDirectoryOnly);
            foreach (string file in files)
            {
                // Each file has its own try, so one bad config does not stop the others.
                try
                {
                    XmlNode node = CommonToolkit.XmlWrap.GetRootNode(file);
                    string pluginString = node.OuterXml;
                    PluginInfo pluginInfo = PluginInfo.FromConfig(pluginString);
                    // A config that FromConfig cannot turn into a plugin info is skipped without a
                    // log entry.
                    if (pluginInfo != null)
                    {
                        pluginInfo.ConfigLocation = file;
                        pluginInfo.ParseUI();
                        this.m_pluginInfos.Add(pluginInfo);
                        // The processes section, kept in the same UI definition, joins the workflow's nodes.
                        Application.ActiveApplication.ProcessManager.LoadProcesses(pluginInfo);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            //插件排序
            this.m_pluginInfos.Sort();
        }

        /// <summary>
        /// Clears the active flag and unloads every plugin through _ProcessPlugin. isSaveConfig
        /// decides whether config is written.
        /// </summary>
        internal void UnLoad(bool isSaveConfig)
        {
            this.m_actived = false;
            _ProcessPlugin.UnloadPlugins(isSaveConfig, true);
            this.m_loadded = false;
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Clears every plugin's five UI definitions, then lets the application-level collections
        /// save. A plugin keeps its place only if at least one define is set again.
        /// </summary>
        internal void SaveChange()
        {
            for (int i = 0; i < PluginInfos.Count; i++)
            {
                PluginInfos[i].RibbonDefine = null;
                PluginInfos[i].ContextMenuDefines = null;
                PluginInfos[i].DockBarDefines = null;
                PluginInfos[i].StartMenuDefines = null;
                PluginInfos[i].StatusBarDefines = null;
            }

            PluginInfos.ApplicationRibbon.Save();
            PluginInfos.ApplicationContextMenus.Save();
            PluginInfos.ApplicationDockBars.Save();
            PluginInfos.ApplicationStartMenu.Save();
            PluginInfos.ApplicationStatusBars.Save();
            // The loop runs backward so RemoveAt does not shift entries not yet visited.
            for (int i = PluginInfos.Count - 1; i >= 0; i--)
            {
                if (PluginInfos[i].RibbonDefine == null &&
                    PluginInfos[i].ContextMenuDefines == null &&
                    PluginInfos[i].DockBarDefines == null &&
                    PluginInfos[i].StartMenuDefines == null &&
                    PluginInfos[i].StatusBarDefines == null)
                {
                    PluginInfos.RemoveAt(i);
                }
            }
        }

        private void LoadWorkEnvironment()
        {
            try
            {
                // Plugins already loaded are unloaded first, without saving config, so the new set
                // does not stack on the old one.
                if (Application.ActiveApplication.PluginManager.Count > 0)
                {
                    this.UnLoad(false);
                }
                foreach (PluginInfo pluginInfo in PluginInfos.PluginInfos)
                {
                    if (pluginInfo.Enable)
                    {
                        Plugin plugin = this.CreatePluginFromInfo(pluginInfo);
                        if (plugin != null)
                        {
                            Application.ActiveApplication.PluginManager.Load(plugin, -1);
                            if (Application.ActiveApplication.Output != null)
                            {
                                Application.ActiveApplication.Output.Output(Path.GetFileName(pluginInfo.AssemblyName), InfoType.Information);
                            }
                        }
                        else
                        {
                            // An enabled info whose plugin cannot be created is dropped before the
                            // UI merge.
                            this.m_pluginInfos.Remove(pluginInfo);
                        }
                    }
                }
                // Merges only after every plugin has loaded, so the combined UI covers the whole
                // set.
                m_pluginInfos.MergeUIElements();
                //reload ui
                if (Application.ActiveApplication.MainForm != null)
                {
					//加载UI前先关闭所有窗口
					Application.ActiveApplication.MainForm.FormManager.CloseAll();
					// The reload event is sent only after all windows are closed, and the form is
					// redrawn after it.
					Application.ActiveApplication.WorkEnvironmentManager.SendReloadUIEvent();
                    (Application.ActiveApplication.MainForm as System.Windows.Forms.Form).Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

		/// <summary>
		/// 根据PluginInfo返回Plugin.
		/// </summary>
        private Plugin CreatePluginFromInfo(PluginInfo pluginInfo)
        {
            Plugin plugin = null;

            try
            {
                string assemblyName = CommonToolkit.PathWrap.GetFullPathName(pluginInfo.AssemblyName);
                Assembly assembly = null;

                //解决当多个插件使用同一程序集，程序集被重复添加的问题
                Assembly[] searchAssemblys = AppDomain.CurrentDomain.GetAssemblies();
                foreach (Assembly tmpAssembly in searchAssemblys)
                {
                    if (assemblyName.Length != 0 && tmpAssembly.FullName.ToLower().Equals(assemblyName.ToLower()))
                    {
                        assembly = tmpAssembly;
                        break;
                    }
                }

                // LoadFrom runs only when no loaded assembly matched.
                if (assembly == null)
                {
                    assembly = Assembly.LoadFrom(assemblyName);
                }

                // The class name is matched case-sensitively. Its constructor receives the
                // PluginInfo. A type that is not a Plugin yields null.
                plugin = assembly.CreateInstance(
                    pluginInfo.ClassName,
                    false,
                    BindingFlags.Default,
                    null,
                    new Object[] { pluginInfo },		// 构造函数的参数 
                    System.Globalization.CultureInfo.CurrentCulture,
                    null) as Plugin;
            }
            catch (Exception ex)
            {
                // Any failure returns null, which makes the caller drop the info.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                plugin = null;
            }

            return plugin;
        }

        private bool CopyFrom(WorkEnvironment data)
        {
            return false;
        }
    }
}
