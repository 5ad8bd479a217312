/*
 * Holds the plugin lists the manager works with and fills them from disk. ListManager scans the
 * desktop's plugin folders into a visible and a hidden installed list, reads the work-environment
 * folders, and marks each installed plugin enabled or disabled from that environment's config
 * files. TransportList keeps the pending downloads and uploads. It saves them as a length-prefixed
 * XML string and rebuilds them on the next start, matching them by plugin name against the local
 * and release lists. InitLocalPlugins, the CurrentWorkEnvironment setter, FromFile and
 * LoadUploadState reach the lists through the shared ManagerApp.ListManager, so that instance must
 * be assigned before any of them runs. The loading, saving and scanning methods log and swallow
 * their exceptions instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace PluginsManager
{
    /// <summary>
    /// 管理类
    /// </summary>
    public class ListManager
    {
        /// <summary>
        /// Tab list currently displayed. It is null until a caller assigns one, and it is compared
        /// by reference with LocalPlugins when the work environment changes.
        /// </summary>
        private ListBase m_currentList;//当前的列表（对应tab标签）
        /// <summary>
        /// Installed plugins kept out of the visible local list. InitLocalPlugins puts plugins with
        /// IDs from -99 to -1 here when the hide setting is on.
        /// </summary>
        private Plugins m_localHidePlugins;
        private Plugins m_localPlugins;//本地
        private Plugins m_hotPlugins;//热门
        private Plugins m_onlinePlugins;//在线
        private Plugins m_updatePlugins;//更新
        private Plugins m_releasePlugins;//已发布的内容
        /// <summary>
        /// Backing field for Transport, created lazily on first read.
        /// </summary>
        private TransportList m_transprot;
        private string m_keyWord = string.Empty;//查找关键字
        /// <summary>
        /// Names of the top-level folders under the work-environment directory, filled by
        /// LoadWorkEnvironments. The same list instance is exposed and is never replaced.
        /// </summary>
        private List<string> m_workEnvironments = new List<string>();//工作环境

        /// <summary>
        /// Starts empty, so the first assignment of any non-empty name always triggers a state
        /// refresh.
        /// </summary>
        private string m_currentWorkEnvironment = string.Empty;//当前工作环境

        public ListManager()
        {
        }

        #region 属性
        /// <summary>
        /// Created empty on first read and never replaced, because there is no setter.
        /// InitLocalPlugins clears it rather than reassigning it, so references held elsewhere stay
        /// valid.
        /// </summary>
        public Plugins LocalHidePlugins
        {
            get
            {
                if (m_localHidePlugins == null)
                {
                    m_localHidePlugins = new Plugins();
                }
                return m_localHidePlugins;
            }
        }
        /// <summary>
        /// Same lazy pattern with no setter. InitLocalPlugins clears and refills this list with the
        /// visible installed plugins, then sorts it.
        /// </summary>
        public Plugins LocalPlugins
        {
            get
            {
                if (m_localPlugins == null)
                {
                    m_localPlugins = new Plugins();
                }
                return m_localPlugins;
            }
        }
        /// <summary>
        /// The settable lists also create an empty list on read, so assigning null only resets
        /// them: the next read returns a fresh empty list rather than null.
        /// </summary>
        public Plugins HotPlugins
        {
            get
            {
                if (m_hotPlugins == null)
                {
                    m_hotPlugins = new Plugins();
                }
                return m_hotPlugins;
            }
            set
            {
                m_hotPlugins = value;
            }
        }
        public Plugins OnlinePlugins
        {
            get
            {
                if (m_onlinePlugins == null)
                {
                    m_onlinePlugins = new Plugins();
                }
                return m_onlinePlugins;
            }
            set
            {
                m_onlinePlugins = value;
            }
        }
        public Plugins UpdatePlugins
        {
            get
            {
                if (m_updatePlugins == null)
                {
                    m_updatePlugins = new Plugins();
                }
                return m_updatePlugins;
            }
            set
            {
                m_updatePlugins = value;
            }
        }
        public Plugins ReleasePlugins
        {
            get
            {
                if (m_releasePlugins == null)
                {
                    m_releasePlugins = new Plugins();
                }
                return m_releasePlugins;
            }
            set
            {
                m_releasePlugins = value;
            }
        }
        /// <summary>
        /// Lazily created, so reading Transport on a fresh ListManager yields a TransportList with
        /// empty download and upload lists.
        /// </summary>
        public TransportList Transport
        {
            get
            {
                if (m_transprot == null)
                {
                    m_transprot = new TransportList();
                }
                return m_transprot;
            }
            set
            {
                m_transprot = value;
            }
        }
        public ListBase CurrentList
        {
            get
            {
                return m_currentList;
            }
            set
            {
                m_currentList = value;
            }
        }
        public string KeyWord
        {
            get
            {
                return m_keyWord;
            }
            set
            {
                m_keyWord = value;
            }
        }
        public List<string> WorkEnvironments
        {
            get
            {
                return m_workEnvironments;
            }
        }
        public string CurrentWorkEnvironment
        {
            get
            {
                return m_currentWorkEnvironment;
            }
            set
            {
                // Only an actual change does any work; setting the same name again skips both the
                // recalculation and the refresh.
                if (m_currentWorkEnvironment != value)
                {
                    m_currentWorkEnvironment = value;
                    // Recomputes Enabled and ConfigFilePath for every installed plugin from the
                    // new environment's config files. It acts on ManagerApp.ListManager, not on
                    // this instance.
                    ManagerApp.ListManager.SetLocalPluginsState(value);
                    // Redraws the list box only when the visible list is the same object as
                    // LocalPlugins and holds at least one plugin; other tabs are left alone.
                    if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.LocalPlugins)
                    {
                        if (ManagerApp.ListManager.CurrentList.Count > 0)
                        {
                            ManagerApp.WindowMain.RefreshListBox(false);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 加载工作环境
        /// </summary>
        public void LoadWorkEnvironments()
        {
            try
            {
                // Cleared first, so calling this again replaces the names instead of appending
                // duplicates.
                m_workEnvironments.Clear();
                DirectoryInfo dirWorkEnv = new DirectoryInfo(_Toolkit.GetFullPath(_Config.cfg_WorkEnvDir));
                // Only immediate subfolders count, each folder name being one environment. For
                // example, folders Default and Custom give the list [Default, Custom].
                DirectoryInfo[] workEnvDirs = dirWorkEnv.GetDirectories("*", SearchOption.TopDirectoryOnly);
                foreach (DirectoryInfo di in workEnvDirs)
                {
                    m_workEnvironments.Add(di.Name);
                }
            }
            catch (Exception ex)
            {
                // If the directory is missing or unreadable, the exception is logged and the list
                // stays empty, because it was cleared before the scan.
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 获取当前工作环境
        /// </summary>
        public string GetWorkingEnvironment()
        {
            string workEnv = string.Empty;
            try
            {
                // The startup file is looked up in a Configuration folder beside the desktop
                // directory: the parent of the configured desktop path, then Configuration, then
                // the file name.
                string startupXmlFilePath = _Toolkit.CombinePath(new string[] { Directory.GetParent(_Toolkit.GetFullPath(_Config.cfg_DesktopPath)).FullName, 
                    "Configuration", "SuperMap.Desktop.Startup.xml" });
                XmlNode nodeRoot = _Toolkit.GetRootNode(startupXmlFilePath);
                // Only direct children of the root are searched. The first node named
                // workEnvironment wins and any later ones are ignored.
                foreach (XmlNode node in nodeRoot.ChildNodes)
                {
                    if (node.Name.Equals("workEnvironment"))
                    {
                        // If the default attribute is missing, Attributes["default"] is null, so
                        // this line throws and the method returns the empty string rather than the
                        // fallback below.
                        workEnv = node.Attributes["default"].Value;
                        break;
                    }
                }
                // An empty attribute, or no workEnvironment node at all, falls back to Default;
                // for example default="" yields "Default".
                if (workEnv.Length == 0)
                {
                    workEnv = "Default";
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file or bad XML, is logged and the empty string
                // is returned, because the fallback above sits inside the try.
                _Toolkit.OutputLog(ex);
            }
            return workEnv;
        }

        /// <summary>
        /// 初始化本地插件
        /// </summary>
        internal void InitLocalPlugins()
        {
            try
            {
                // The two lists are cleared rather than recreated, so every holder of them sees
                // the refreshed contents.
                ManagerApp.ListManager.LocalPlugins.Clear();
                ManagerApp.ListManager.LocalHidePlugins.Clear();
                // Installed plugins live in the Plugins subfolder of the configured desktop path,
                // and each subfolder there is treated as one plugin candidate.
                string pluginsDir = _Toolkit.GetFullPath(_Config.cfg_DesktopPath + Path.DirectorySeparatorChar + "Plugins");
                DirectoryInfo dirInfoPlugins = new DirectoryInfo(pluginsDir);
                Plugin plugin = null;
                Plugins basePlugins = new Plugins();
                // Built-in descriptions come from an embedded resource. They are looked up by
                // folder name when a plugin folder carries no info file of its own.
                basePlugins.FromXml(Properties.Resources.File_BasePluginList);//默认插件列表信息
                foreach (DirectoryInfo dirInfo in dirInfoPlugins.GetDirectories())
                {
                    // Folders without any .dll anywhere beneath them are skipped entirely and
                    // appear in no list.
                    if (ValidatePluginDirectory(dirInfo.FullName))
                    {
                        plugin = new Plugin();
                        // Starts as null; the check further down uses null to tell whether the
                        // info file was read.
                        plugin.PluginInfo = null;
                        // The stored path keeps a trailing separator. SetLocalPluginsState accepts
                        // only plugins whose LocalPath is non-empty.
                        plugin.LocalPath = dirInfo.FullName + Path.DirectorySeparatorChar;

                        string pluginInfoPath = _Toolkit.CombinePath(new string[] { dirInfo.FullName, _Config.cfg_FileName_PluginInfo });

                        if (File.Exists(pluginInfoPath))
                        {
                            // The first choice is the serialized info file in the plugin folder.
                            // If deserializing throws, the error is swallowed and PluginInfo stays
                            // null, so the fallbacks below take over.
                            try
                            {
                                plugin.PluginInfo = PluginInfo.SerializeFromFile(pluginInfoPath);
                                // A blank name is replaced by the folder name, because the lists
                                // and the config matching in SetLocalPluginsState look plugins up
                                // by name.
                                if (plugin.PluginInfo.Name.Length == 0)
                                {
                                    plugin.PluginInfo.Name = dirInfo.Name;
                                }
                            }
                            catch
                            {
                            }
                        }

                        // Fallback order: convert an old PluginInfo.xml, else copy the matching
                        // built-in entry, else build a placeholder from the folder name.
                        if (plugin.PluginInfo == null)
                        {
                            plugin.PluginInfo = new PluginInfo();
                            string pluginConfigInfoPath = dirInfo.FullName + Path.DirectorySeparatorChar + "PluginInfo.xml";
                            if (File.Exists(pluginConfigInfoPath))
                            {
                                string configInfo = File.ReadAllText(pluginConfigInfoPath);
                                plugin.PluginInfo.FromConfig(configInfo);
                                // The converted info is written in the new format before the old
                                // file is deleted, so the old file is removed only after the write
                                // succeeds. Later scans then take the first branch.
                                PluginInfo.SerializeToFile(plugin.PluginInfo, pluginInfoPath);
                                File.Delete(pluginConfigInfoPath);
                            }
                            else
                            {
                                // Indexing by name returns null when the built-in list has no such
                                // plugin, which selects the placeholder branch.
                                Plugin tempPlugin = basePlugins[dirInfo.Name];
                                if (tempPlugin != null)
                                {
                                    // Cloned so that changing the logo path does not alter the
                                    // shared built-in entry. The logo is a pack URI pointing at an
                                    // image compiled into the application's resources.
                                    plugin.PluginInfo = tempPlugin.PluginInfo.Clone();
                                    plugin.PluginInfo.LogoLocalPath = "pack://application:,,,/Resources/Img_DeskproPlugin.png";
                                }
                                else
                                {
                                    // The placeholder uses the folder name as both name and
                                    // caption, the generic description, and a score of 0.
                                    plugin.PluginInfo.Name = dirInfo.Name;
                                    plugin.PluginInfo.Caption = dirInfo.Name;
                                    plugin.PluginInfo.Description = Properties.Resources.String_Description;
                                    plugin.PluginInfo.Score = 0;
                                }
                            }
                        }
                        // Anything found on disk counts as installed, whichever branch supplied
                        // its info.
                        plugin.IsInstalled = true;
                        // Plugins are placed by ID. IDs -99 to -1 go to the hidden list when
                        // IsHideBasePlugins is set, and to the local list otherwise. IDs of 0 and
                        // above always go to the local list, and -100 and below go to neither. For
                        // example, ID -5 with hiding on lands only in LocalHidePlugins, while ID
                        // -150 is dropped.
                        if (plugin.PluginInfo.ID < 0 && plugin.PluginInfo.ID > -100)
                        {
                            if (_Config.Setting.IsHideBasePlugins)
                            {
                                ManagerApp.ListManager.LocalHidePlugins.Add(plugin);
                            }
                            else
                            {
                                ManagerApp.ListManager.LocalPlugins.Add(plugin);
                            }
                        }
                        else if (plugin.PluginInfo.ID >= 0)
                        {
                            ManagerApp.ListManager.LocalPlugins.Add(plugin);
                        }
                        // An ID of 0 is also recorded in ReleasePlugins, so such a plugin sits in
                        // both LocalPlugins and ReleasePlugins.
                        if (plugin.PluginInfo.ID == 0)
                        {
                            ManagerApp.ListManager.ReleasePlugins.Add(plugin);
                        }
                    }
                }
                // Re-sorted on the list's current sort field once all folders are added; Main
                // sorts again by name afterwards.
                ManagerApp.ListManager.LocalPlugins.Sort(ManagerApp.ListManager.LocalPlugins.CurrentSortField, false);
                basePlugins = null;
            }
            catch (Exception ex)
            {
                // A failure here, for example a missing Plugins folder, aborts the rest of the
                // scan and leaves the lists with whatever was added so far.
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 验证插件目录是否有效
        /// </summary>
        public bool ValidatePluginDirectory(string dirFullName)
        {
            bool valid = false;
            try
            {
                // Searches the whole folder tree, so a DLL in any nested subfolder is enough to
                // make the folder valid.
                string[] files = Directory.GetFiles(dirFullName, "*.dll", SearchOption.AllDirectories);
                if (files.Length > 0)
                {
                    valid = true;
                }
            }
            catch (Exception ex)
            {
                // Errors such as an unreadable or missing folder are logged and reported as
                // invalid.
                _Toolkit.OutputLog(ex);
            }
            return valid;
        }

        /// <summary>
        /// 设置插件的启用状态
        /// </summary>
        /// <param name="workEnvName"></param>
        public void SetLocalPluginsState(string workEnvName)
        {
            try
            {
                // 首先设置全部插件状态为禁用
                foreach (Plugin plugin in LocalPlugins)
                {
                    // Every installed plugin starts disabled with no config file. Only plugins
                    // that have a config file in the chosen environment are turned back on below.
                    plugin.Enabled = false;
                    plugin.ConfigFilePath = string.Empty;
                }
                foreach (Plugin plugin in LocalHidePlugins)
                {
                    plugin.Enabled = false;
                    plugin.ConfigFilePath = string.Empty;
                }

                // The environment folder path is made by plain concatenation, with no separator
                // inserted between the directory and the name.
                string configEnv = _Toolkit.GetFullPath(_Config.cfg_WorkEnvDir) + workEnvName;
                // Every .config file at any depth under the environment folder is considered. A
                // missing folder throws here and leaves all plugins disabled.
                string[] configEnvFiles = Directory.GetFiles(configEnv, "*.config", SearchOption.AllDirectories);
                foreach (string file in configEnvFiles)
                {
                    // Each file gets its own try, so a malformed config skips only that one file.
                    try
                    {
                        string name = _Toolkit.GetPluginName(file);
                        XmlNode nodeRoot = _Toolkit.GetRootNode(file);
                        XmlNode nodeRuntime = nodeRoot["runtime"];
                        // The visible list is searched first, then the hidden list, so a name
                        // present in both resolves to the visible entry.
                        Plugin plugin = LocalPlugins[name];
                        if (plugin == null)
                        {
                            plugin = LocalHidePlugins[name];
                        }
                        // Entries without a local folder path are ignored even if the name
                        // matches.
                        if (plugin != null && plugin.LocalPath != null && plugin.LocalPath.Length > 0)
                        {
                            // These are assigned before the runtime element is read. A file
                            // lacking runtime still sets ConfigFilePath and IsInstalled, then
                            // throws and leaves the plugin disabled.
                            plugin.ConfigFilePath = file;
                            plugin.IsInstalled = true;
                            // A missing enabled attribute means enabled. An unparsable value such
                            // as "yes" makes TryParse write false, so the plugin ends up disabled.
                            // "True" and "false" parse case-insensitively.
                            bool enabled = true;
                            XmlAttribute AttrEnable = nodeRuntime.Attributes["enabled"];
                            if (AttrEnable != null)
                            {
                                bool.TryParse(AttrEnable.Value, out enabled);
                            }
                            plugin.Enabled = enabled;
                        }
                    }
                    catch (Exception ex)
                    {
                        _Toolkit.OutputLog(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }
    }

    /// <summary>
    /// 上传下载管理器
    /// </summary>
    public class TransportList
    {
        /// <summary>
        /// Download and upload entries. Both are created in the constructor, so they are null only
        /// if a caller assigns null through the setters.
        /// </summary>
        private TransInfoList<DownloadInfo> m_downloadInfos;
        private TransInfoList<UploadInfo> m_uploadInfos;
        public TransportList()
        {
            m_downloadInfos = new TransInfoList<DownloadInfo>();
            m_uploadInfos = new TransInfoList<UploadInfo>();
        }

        public TransInfoList<DownloadInfo> DownloadInfos
        {
            get
            {
                return m_downloadInfos;
            }
            set
            {
                m_downloadInfos = value;
            }
        }
        public TransInfoList<UploadInfo> UploadInfos
        {
            get
            {
                return m_uploadInfos;
            }
            set
            {
                m_uploadInfos = value;
            }
        }



        /// <summary>
        /// Writes the pending transfers as a transport element with an upload and a download
        /// section; FromFile reads the same layout back.
        /// </summary>
        public void ToFile(string filePath)
        {
            try
            {
                filePath = _Toolkit.GetFullPath(filePath);
                XmlDocument xmlDoc = new XmlDocument();

                XmlNode rootNode = xmlDoc.AppendChild(xmlDoc.CreateElement("transport"));
                XmlNode uploadNode = rootNode.AppendChild(xmlDoc.CreateElement("upload"));
                foreach (UploadInfo uploadInfo in UploadInfos)
                {
                     // Finished uploads are left out of the saved file. The rest keep their plugin
                     // ID, name, started flag and upload data.
                     if (uploadInfo.CurrentState != TransInfoBase.State.Finish)
                    {
                        XmlElement nodeItem = xmlDoc.CreateElement("item");
                        nodeItem.SetAttribute("id", uploadInfo.Plugin.PluginInfo.ID.ToString());
                        nodeItem.SetAttribute("name", uploadInfo.Plugin.PluginInfo.Name);
                        nodeItem.SetAttribute("beginUpload", uploadInfo.IsBeginUpload.ToString());
                        XmlElement nodeUploadData = xmlDoc.CreateElement("uploadData");
                        nodeUploadData.InnerXml = uploadInfo.UploadData.ToXml();
                        nodeItem.AppendChild(nodeUploadData);
                        uploadNode.AppendChild(nodeItem);
                    }
                }

                XmlNode downloadNode = rootNode.AppendChild(xmlDoc.CreateElement("download"));
                // All downloads are written, finished or not. The finished flag lets FromFile
                // restore the Finish state only when the file is still there.
                foreach (DownloadInfo downloadInfo in DownloadInfos)
                {
                    XmlElement nodeItem = xmlDoc.CreateElement("item");
                    nodeItem.SetAttribute("finished", (downloadInfo.CurrentState == TransInfoBase.State.Finish).ToString());
                    XmlElement nodePluginInfo = xmlDoc.CreateElement("pluginInfo");
                    nodePluginInfo.InnerXml = downloadInfo.Plugin.PluginInfo.ToConfig();
                    nodeItem.AppendChild(nodePluginInfo);
                    downloadNode.AppendChild(nodeItem);
                }

                FileInfo fileInfo = new FileInfo(filePath);
                // Creates the target folder first, because File.Create fails when the directory is
                // missing.
                if (!Directory.Exists(fileInfo.Directory.FullName))
                {
                    Directory.CreateDirectory(fileInfo.Directory.FullName);
                }
                // BinaryWriter.Write(string) stores a length prefix followed by UTF-8 text, so the
                // file is not plain XML and must be read with BinaryReader.ReadString, as FromFile
                // does. File.Create overwrites any earlier file.
                BinaryWriter binaryWriter = new BinaryWriter(File.Create(filePath));
                binaryWriter.Write(xmlDoc.OuterXml);
                binaryWriter.Close();
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// Adds saved transfers to the current lists without clearing them first. Call it once at
        /// startup after InitLocalPlugins, because it matches entries against LocalPlugins and
        /// appends to ReleasePlugins.
        /// </summary>
        public void FromFile(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    BinaryReader br = new BinaryReader(File.OpenRead(filePath));
                    // Reads the single length-prefixed string that ToFile wrote.
                    string savedXml = br.ReadString();
                    br.Close();
                    if (savedXml.Length > 0)
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // With the resolver set to null, no external entities or DTDs are fetched
                        // while parsing.
                        xmlDoc.XmlResolver = null;
                        xmlDoc.InnerXml = savedXml;
                        // The first child is taken as the transport root. Both sections are found
                        // by tag name beneath it, and only the first of each is used.
                        XmlNode nodeRoot = xmlDoc.ChildNodes[0];

                        XmlNodeList downloadNodeList = (nodeRoot as XmlElement).GetElementsByTagName("download");
                        if (downloadNodeList != null && downloadNodeList.Count > 0)
                        {
                            XmlNodeList itemNodeList = (downloadNodeList[0] as XmlElement).GetElementsByTagName("item");
                            foreach (XmlNode itemNode in itemNodeList)
                            {
                                try
                                {
                                    // A missing or non-boolean finished attribute throws and skips
                                    // just this item.
                                    bool finished = bool.Parse(itemNode.Attributes["finished"].Value);

                                    Plugin plugin = new Plugin();

                                    string pluginInfo = itemNode["pluginInfo"].InnerXml;
                                    // The plugin's info is rebuilt from the saved config text.
                                    plugin.PluginInfo.FromConfig(pluginInfo);
                                    plugin.IsInstalled = false;
                                    Plugin pluginTemp = ManagerApp.ListManager.LocalPlugins[plugin.PluginInfo.Name];
                                    // A saved download is kept only when no installed plugin has
                                    // that name or the installed one is older. For example,
                                    // installed 1.0 with saved 1.2 keeps it, while installed 1.2
                                    // drops it.
                                    if (pluginTemp == null || pluginTemp.PluginInfo.Version < plugin.PluginInfo.Version)
                                    {
                                        DownloadInfo downloadInfo = new DownloadInfo(plugin);
                                        downloadInfo.InitializeDownload(false);
                                        // FileInfo.Length throws when the download file no longer
                                        // exists, so such an item is skipped through the catch
                                        // below and is not restored.
                                        FileInfo fileInfo = new FileInfo(downloadInfo.FileFullName);
                                        downloadInfo.CurrentSize = (uint)fileInfo.Length;
                                        // Finish is restored only if the saved flag was true and
                                        // the file is on disk; otherwise the entry keeps the state
                                        // DownloadInfo starts with.
                                        if (finished && File.Exists(downloadInfo.FileFullName))
                                        {
                                            downloadInfo.CurrentState = TransInfoBase.State.Finish;
                                        }
                                        DownloadInfos.Add(downloadInfo);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    _Toolkit.OutputLog(ex);
                                }
                            }
                        }

                        XmlNodeList uploadNodeList = (nodeRoot as XmlElement).GetElementsByTagName("upload");
                        if (uploadNodeList != null && uploadNodeList.Count > 0)
                        {
                            XmlNodeList itemNodeList = (uploadNodeList[0] as XmlElement).GetElementsByTagName("item");
                            if (uploadNodeList != null && uploadNodeList.Count > 0)
                            {
                                foreach (XmlNode itemNode in itemNodeList)
                                {
                                    try
                                    {
                                        // A missing id, name or beginUpload attribute, or a
                                        // non-numeric id, throws and skips only this item.
                                        int id = int.Parse(itemNode.Attributes["id"].Value);
                                        string name = itemNode.Attributes["name"].Value;
                                        bool beginUpload = bool.Parse(itemNode.Attributes["beginUpload"].Value);
                                        XmlNode nodeUploadData = itemNode["uploadData"];
                                        UploadData uploadData = new UploadData();
                                        // Upload data is read only when the node has text;
                                        // otherwise a default UploadData is used.
                                        if (nodeUploadData != null && nodeUploadData.InnerText.Length > 0)
                                        {
                                            uploadData.FromXml(nodeUploadData.InnerXml);
                                        }
                                        // The upload is restored when it has no file name, when
                                        // its file still exists, or when it had already begun.
                                        // Only an unbegun upload whose file has vanished is
                                        // dropped.
                                        if ((uploadData.FileName == null || uploadData.FileName.Length == 0) || File.Exists(uploadData.FileName) || beginUpload)
                                        {
                                            // An installed plugin of the same name is cloned, so
                                            // writing the saved ID below does not change the local
                                            // entry. Without a match, a placeholder is built from
                                            // the upload data.
                                            Plugin plugin = ManagerApp.ListManager.LocalPlugins[name];
                                            if (plugin == null)
                                            {
                                                plugin = new Plugin();
                                                plugin.PluginInfo.ID = 0;
                                                plugin.PluginInfo.Caption = uploadData.PluginCaption;
                                                plugin.PluginInfo.Name = uploadData.PluginName;
                                                plugin.PluginInfo.Description = uploadData.Description;
                                                plugin.IsInstalled = false;
                                            }
                                            else
                                            {
                                                plugin = plugin.Clone();
                                            }
                                            if (plugin != null)
                                            {
                                                // The saved ID always overrides, including the 0
                                                // given to a new placeholder.
                                                plugin.PluginInfo.ID = id;
                                                UploadInfo uploadInfo = new UploadInfo(plugin, uploadData);
                                                uploadInfo.IsBeginUpload = beginUpload;
                                                UploadInfos.Add(uploadInfo);
                                            }
                                            // Uploads carrying a file name also appear in
                                            // ReleasePlugins.
                                            if (uploadData.FileName != null && uploadData.FileName.Length > 0)
                                            {
                                                ManagerApp.ListManager.ReleasePlugins.Add(plugin);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        _Toolkit.OutputLog(ex);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 加载上传的状态
        /// </summary>
        public void LoadUploadState()
        {
            try
            {
                // Every restored upload is first set to Pause, so nothing resumes by itself.
                foreach (UploadInfo uploadInfo in ManagerApp.ListManager.Transport.UploadInfos)
                {
                    uploadInfo.CurrentState = TransInfoBase.State.Pause;
                }
                // The server list is fetched only when a cookie is present and the internet check
                // passes; otherwise the states stay paused.
                if (_Config.User.Cookie.Length > 0 && _Toolkit.CheckInternet())
                {
                    string jsonStr = _WebAPIs.GetUserUploadList(_Config.User.ID, false, false);
                    if (jsonStr.Length > 0)
                    {
                        Plugins plugins = new Plugins();

                        // The server response is parsed with Plugins.FromXml into a temporary
                        // list.
                        plugins.FromXml(jsonStr);
                        foreach (Plugin plugin in plugins)
                        {
                            Plugin pluginCon = ManagerApp.ListManager.ReleasePlugins[plugin.PluginInfo.Name];
                            // A server entry gets a finished upload only if a plugin of that name
                            // is in ReleasePlugins and no upload of that name is already listed,
                            // so repeated calls add no duplicates.
                            if (pluginCon != null && UploadInfos[plugin.PluginInfo.Name] == null)
                            {
                                // Cloned so that the server ID, caption and description replace
                                // the values only on the copy held by the upload.
                                pluginCon = pluginCon.Clone();
                                pluginCon.PluginInfo.ID = plugin.PluginInfo.ID;
                                pluginCon.PluginInfo.Caption = plugin.PluginInfo.Caption;
                                pluginCon.PluginInfo.Description = plugin.PluginInfo.Description;

                                UploadData uploadData = new UploadData();
                                uploadData.PluginName = plugin.PluginInfo.Name;
                                uploadData.PluginCaption = plugin.PluginInfo.Caption;
                                uploadData.Description = plugin.PluginInfo.Description;

                                UploadInfo uploadInfo = new UploadInfo(pluginCon, uploadData);
                                uploadInfo.IsBeginUpload = true;
                                // Marked as begun and finished, so TransportControl.SetState shows
                                // it as done with a disabled button.
                                uploadInfo.CurrentState = TransInfoBase.State.Finish;

                                UploadInfos.Add(uploadInfo);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 停止所有
        /// </summary>
        public void StopAll()
        {
            try
            {
                // Only running or paused transfers are stopped; finished, stopped and failed ones
                // are left untouched.
                foreach (DownloadInfo downloadInfo in DownloadInfos)
                {
                    if (downloadInfo.CurrentState == TransInfoBase.State.Pause || downloadInfo.CurrentState == TransInfoBase.State.Run)
                    {
                        downloadInfo.Stop();
                    }
                }
                foreach (UploadInfo uploadInfo in UploadInfos)
                {
                    if (uploadInfo.CurrentState == TransInfoBase.State.Pause || uploadInfo.CurrentState == TransInfoBase.State.Run)
                    {
                        uploadInfo.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }
    }
}
