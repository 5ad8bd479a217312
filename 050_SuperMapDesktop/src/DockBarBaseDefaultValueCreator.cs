/*
 * Supplies default values for a new dock bar created under an XMLDockBars or XMLDockBarGroup
 * parent: a label, a key, an index and the plugin that owns it. Each public method first reads the
 * parent's dock bar collection through GetDockBars. It then tries candidate values until one is
 * not taken: labels and keys get a growing number appended, and indexes count up from zero. Every
 * step catches exceptions, writes the stack trace to the application output and falls back to the
 * value it started with. The plugin info is chosen separately, from the parent's plugin list and
 * then the plugin manager, preferring entries that IsSuperMapAssembly reports false for.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// XMLDockBarBase对象属性默认值的创建者
    /// </summary>
    internal class DockBarBaseDefaultValueCreator : IDefaultValueCreator
    {
        /// <summary>
        /// 调用对象
        /// </summary>
        private XMLCommandBase m_rootParent;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="rootParent"></param>
        public DockBarBaseDefaultValueCreator(XMLCommandBase rootParent)
        {
            // The parent decides which collection is checked for clashes: GetDockBars finds one
            // only when it is an XMLDockBars or an XMLDockBarGroup.
            this.m_rootParent = rootParent;
        }

        #region IDefaultValueCreator 接口的成员

        /// <summary>
        /// 返回标签的默认值
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string GetDefaultLabel(string text)
        {
            // The label starts as the given text, so a failure anywhere below hands the caller's
            // text back unchanged.
            string label = text;
            try
            {
                XMLDockBarCollection dockBars = this.GetDockBars();
                // For example, if dock bars labelled "DockBar" and "DockBar1" exist, the
                // candidates tried are "DockBar", "DockBar1" and "DockBar2", and "DockBar2" is
                // returned.
                label = this.GetDefaultText(dockBars, text);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return label;
        }

        /// <summary>
        /// 返回Key的默认值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetDefaultKey(string key)
        {
            string strKey = key;
            try
            {
                XMLDockBarCollection dockBars = this.GetDockBars();
                // Keys clash only with container dock bars, compared without regard to case; see
                // the private IsKeyEnabled.
                strKey = this.GetDefaultKey(dockBars, key);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strKey;
        }

        /// <summary>
        /// 返回该Key值对应的标签容器是否允许创建
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool IsKeyEnabled(string key)
        {
            // Starting at true means a failed check reports the key as usable.
            bool retr = true;
            try
            {
                XMLDockBarCollection dockBars = this.GetDockBars();
                retr = this.IsKeyEnabled(dockBars, key);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retr;
        }

        /// <summary>
        /// 返回索引的默认值
        /// </summary>
        /// <returns></returns>
        public int GetDefaultIndex()
        {
            int index = 0;
            try
            {
                XMLDockBarCollection dockBars = this.GetDockBars();
                // The search starts at 0, so the lowest free index wins; with indexes 0, 1 and 3
                // in use the result is 2.
                index = this.GetDefaultIndex(dockBars, 0);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return index;
        }

        /// <summary>
        /// 按顺序返回对应的PluginInfo对象
        /// </summary>
        /// <returns></returns>
        public PluginInfo GetDefaultPluginInfo()
        {
            PluginInfo pluginInfo = null;
            try
            {
                pluginInfo = this.GetDefaultPluginInfo(this.m_rootParent.PluginInfoList);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return pluginInfo;
        }

        #endregion

        /// <summary>
        /// 获取默认的PluginInfo对象
        /// </summary>
        /// <param name="pluginInfos"></param>
        /// <returns></returns>
        private PluginInfo GetDefaultPluginInfo(List<PluginInfo> pluginInfos)
        {
            PluginInfo pluginInfo = null;
            if (pluginInfos != null && pluginInfos.Count > 0)
            {
                for (int nIndex = 0; nIndex < pluginInfos.Count; ++nIndex)
                {
                    // First choice: the first entry in the parent's own plugin list that is not a
                    // SuperMap assembly.
                    if (!CommonToolkit.AssemblyWrap.IsSuperMapAssembly(pluginInfos[nIndex]))
                    {
                        pluginInfo = pluginInfos[nIndex];
                        break;
                    }
                }
                if (pluginInfo == null)
                {
                    Plugin plugin = null;
                    // Second choice, when every entry in the parent's list is a SuperMap assembly:
                    // the first loaded plugin, in plugin manager order, that is not one.
                    for (int nIndex = 0; nIndex < Application.ActiveApplication.PluginManager.Count; ++nIndex)
                    {
                        plugin = Application.ActiveApplication.PluginManager[nIndex];
                        if (!CommonToolkit.AssemblyWrap.IsSuperMapAssembly(plugin.PluginInfo))
                        {
                            pluginInfo = plugin.PluginInfo;
                            break;
                        }
                    }
                }
                // Last choice inside this branch: the first entry of the parent's list, even if it
                // is a SuperMap assembly.
                if (pluginInfo == null && pluginInfos.Count > 0)
                {
                    pluginInfo = pluginInfos[0];
                }
            }
            if (pluginInfo == null)// 添加SuperMap的标签容器
            {
                // Reached only when the parent's list is null or empty; it takes the first plugin
                // in the manager, so the manager must hold at least one plugin.
                pluginInfo = Application.ActiveApplication.PluginManager[0].PluginInfo;
            }
            return pluginInfo;
        }

        /// <summary>
        /// 返回XMLDockBarCollection对象集合
        /// </summary>
        /// <returns></returns>
        private XMLDockBarCollection GetDockBars()
        {
            XMLDockBarCollection dockBars = null;
            try
            {
                // A parent of any other type leaves the collection null. The probes below then
                // fail inside their own try blocks and report every value as free.
                if (this.m_rootParent is XMLDockBars)
                {
                    dockBars = (this.m_rootParent as XMLDockBars).DockBars;
                }
                else if (this.m_rootParent is XMLDockBarGroup)
                {
                    dockBars = (this.m_rootParent as XMLDockBarGroup).DockBars;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dockBars;
        }

        /// <summary>
        /// 返回默认索引值
        /// </summary>
        /// <param name="dockBars"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private int GetDefaultIndex(XMLDockBarCollection dockBars, int index)
        {
            int retr = index;
            try
            {
                // Stops at the first free index. A failed check returns true, which also ends the
                // loop.
                while (!this.IsIndexEnabled(dockBars, retr))
                {
                    retr++;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retr;
        }

        /// <summary>
        /// 索引值是否允许存在
        /// </summary>
        /// <param name="dockBars"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool IsIndexEnabled(XMLDockBarCollection dockBars, int index)
        {
            bool reta = true;
            try
            {
                // Every item is compared here, containers or not, so all dock bars share one index
                // space.
                for (int nIndex = 0; nIndex < dockBars.Count; ++nIndex)
                {
                    XMLDockBarBase dockBar = dockBars[nIndex];
                    if (dockBar.Index == index)
                    {
                        reta = false;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return reta;
        }

        /// <summary>
        /// 返回默认的Key值
        /// </summary>
        /// <param name="dockBars"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetDefaultKey(XMLDockBarCollection dockBars, string key)
        {
            string retrVal = key;
            try
            {
                int nIndex = 0;
                // The number is appended to the original key, not to the last candidate: "Bar"
                // leads to "Bar1" and then "Bar2", never "Bar12".
                while (!this.IsKeyEnabled(dockBars, retrVal))
                {
                    nIndex++;
                    retrVal = key + nIndex;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retrVal;
        }

        /// <summary>
        /// Key值是否允许创建
        /// </summary>
        /// <param name="dockBars"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool IsKeyEnabled(XMLDockBarCollection dockBars, string key)
        {
            bool reta = true;
            try
            {
                for (int nIndex = 0; nIndex < dockBars.Count; ++nIndex)
                {
                    XMLDockBarBase dockBar = dockBars[nIndex];
                    // A non-container item with the same key does not block it; only containers
                    // reserve keys.
                    if (dockBar.IsContainer && dockBar.Key.Equals(key, StringComparison.CurrentCultureIgnoreCase))
                    {
                        reta = false;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return reta;
        }

        /// <summary>
        /// 返回默认的Text值
        /// </summary>
        /// <param name="dockBars"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private string GetDefaultText(XMLDockBarCollection dockBars, string text)
        {
            string retrVal = text;
            try
            {
                int nIndex = 0;
                // Works the same way as the key search, but checks labels through IsTextEnabled.
                while (!this.IsTextEnabled(dockBars, retrVal))
                {
                    nIndex++;
                    retrVal = text + nIndex;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retrVal;
        }

        /// <summary>
        /// Text值是否允许创建
        /// </summary>
        /// <param name="dockBars"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool IsTextEnabled(XMLDockBarCollection dockBars, string text)
        {
            bool reta = true;
            try
            {
                for (int nIndex = 0; nIndex < dockBars.Count; ++nIndex)
                {
                    // Only XMLDockBar items have a Label to compare; other XMLDockBarBase items
                    // are skipped by the as-cast.
                    XMLDockBar dockBar = dockBars[nIndex] as XMLDockBar;
                    if (dockBar != null && dockBar.Label.Equals(text, StringComparison.CurrentCultureIgnoreCase))
                    {
                        reta = false;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return reta;
        }
    }
}
