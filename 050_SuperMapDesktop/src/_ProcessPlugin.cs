/*
 * Loads, unloads and saves plugin configuration. ProcessConfig reads the startup file to find the
 * default work environment, parses every *.config file under that environment's folder into a
 * PluginInfo and returns the list sorted. UnloadPlugins saves the active environment and then
 * unloads every loaded plugin, and CreatePluginFromConfigFile builds one plugin from a single
 * file. The two SaveToFile overloads turn a PluginInfo back into XML and write it to the file it
 * came from.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 提供从配置文件、manifest中获取插件信息的功能
    /// </summary>
    internal class _ProcessPlugin
    {
        /// <summary>
        /// 从SuperMap.Desktop.Startup配置文件中加载配置信息
        /// </summary>
        public static List<PluginInfo> ProcessConfig()
        {
            List<PluginInfo> pluginInfos = new List<PluginInfo>();
            try
            {
                string strConfigFileName = PathWrap.GetFullPathName("../Configuration/SuperMap.Desktop.Startup.xml");
                XmlNode xmlWorkEnvironmentNode = null;
                XmlNode xmlRootNode = XmlWrap.GetRootNode(strConfigFileName);
                // Only the first child named "workEnvironment" is used. If there is none, reading
                // its attribute below throws, and the outer catch returns the still-empty list.
                foreach (XmlNode xmlNode in xmlRootNode.ChildNodes)
                {
                    if (xmlNode.Name.Equals("workEnvironment"))
                    {
                        xmlWorkEnvironmentNode = xmlNode;
                        break;
                    }
                }

                string defaultEnvironmentName = xmlWorkEnvironmentNode.Attributes["default"].Value;
                // The environment folder is named by the "default" attribute and resolved relative
                // to the application's base directory.
                string strEnvironmentPath = PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../WorkEnvironment/" + defaultEnvironmentName);
                // The search is recursive, so config files in subfolders are loaded too.
                string[] strConfigFiles = Directory.GetFiles(strEnvironmentPath, "*.config", SearchOption.AllDirectories);
                foreach (string strConfigFile in strConfigFiles)
                {
                    // Each file has its own try block, so an unreadable or invalid file is logged
                    // and skipped without losing the others.
                    try
                    {
                        XmlNode xmlConfigNode = XmlWrap.GetRootNode(strConfigFile);
                        if (xmlConfigNode != null)
                        {
                            string strContent = xmlConfigNode.OuterXml;

                            PluginInfo pluginInfo = PluginInfo.FromConfig(strContent);
                            if (pluginInfo != null)
                            {
                                // Recording the source path lets SaveToFile later write changes
                                // back to the same file.
                                pluginInfo.ConfigLocation = strConfigFile;
                                pluginInfos.Add(pluginInfo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }
                }
                // The order comes from PluginInfo's own comparison.
                pluginInfos.Sort();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return pluginInfos;
        }
        /// <summary>
        /// 卸载全部插件
        /// </summary>
        /// <param name="isSaveConfig"></param>
        /// <param name="reloadDockBar"></param>
        public static void UnloadPlugins(bool isSaveConfig, bool reloadDockBar)
        {
            int index = -1;
            if (isSaveConfig)
            {
                // 合并上一个工作环境下的停靠区信息
                if (reloadDockBar)
                {
                    for (int i = 0; i < Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment.PluginInfos.Count; i++)
                    {
                        PluginInfo pluginInfo = Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment.PluginInfos[i];
                        pluginInfo.ReLoadDockBarInfo();
                    }
                }
            }
            // SaveChange runs whether or not isSaveConfig is set. The flags only decide whether
            // dock-bar info is reloaded first, and they are passed on to each Unload call.
            Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment.SaveChange();
            // Plugins are unloaded from the last to the first. The loop ends only if each Unload
            // call removes its plugin from PluginManager.
            while (Application.ActiveApplication.PluginManager.Count > 0)
            {
                index = Application.ActiveApplication.PluginManager.Count - 1;
                Plugin plugin = Application.ActiveApplication.PluginManager[index];
                Application.ActiveApplication.PluginManager.Unload(plugin, isSaveConfig, reloadDockBar);
            }
        }
        /// <summary>
        /// 从配置文件创建插件，使用完未释放（例如移除插件）时，引用计数会递增
        /// </summary>
        /// <param name="configFileName"></param>
        /// <returns></returns>
        public static Plugin CreatePluginFromConfigFile(string configFileName)
        {
            // Any failure while reading, parsing or creating is logged, and null is returned.
            Plugin plugin = null;
            try
            {
                XmlNode xmlConfigNode = XmlWrap.GetRootNode(configFileName);
                PluginInfo pluginInfo = PluginInfo.FromConfig(xmlConfigNode.OuterXml);
                plugin = Plugin.CreatePlugin(pluginInfo);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                plugin = null;
            }
            return plugin;
        }
        /// <summary>
        /// 保存插件配置
        /// </summary>
        /// <param name="pluginfo">插件信息</param>
        internal static void SaveToFile(PluginInfo pluginfo)
        {
            // Errors in this overload are swallowed without being logged, unlike in the other
            // methods.
            try
            {
                string strConfig = PluginInfo.ToConfig(pluginfo);
                // A null or empty config string means nothing is written.
                if (strConfig != null && strConfig != String.Empty)
                {
                    string strRoot = SuperMap.Desktop.Properties.CoreResources.String_XMLVersion;
                    strConfig = strRoot + strConfig;

                    XmlDocument doc = new XmlDocument();
                    // With no resolver set, loading does not fetch external DTDs or entities.
                    doc.XmlResolver = null;
                    doc.LoadXml(strConfig);

                    SaveToFile(pluginfo.ConfigLocation, doc);
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// 将XmlDocument对象存入文件
        /// </summary>
        /// <param name="doc"></param>
        internal static void SaveToFile(string path, XmlDocument doc)
        {
            try
            {
                // File.Create creates the file or replaces an existing one.
                using (FileStream stream = File.Create(path))
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    XmlWriter xmlWriter = XmlWriter.Create(stream, settings);
                    doc.WriteTo(xmlWriter);
                    // Closing the writer flushes the buffered XML into the stream before the
                    // stream itself closes.
                    xmlWriter.Close();
                    stream.Close();
                    stream.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }
}
