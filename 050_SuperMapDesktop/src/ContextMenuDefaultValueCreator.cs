/*
 * Supplies default values for a context menu being added under one XMLContextMenus root. These are
 * a key that no other container menu of the same control class uses, the lowest index that class
 * has free, and a plugin to own the menu. Every lookup reads the root's ContextMenus or
 * PluginInfoList at call time, so the results follow what has been added so far. The key and index
 * searches keep calling a check method until it reports the candidate free. If a call throws, the
 * stack trace goes to the application output and the candidate reached so far is returned.
 */
using System;
using System.Collections.Generic;
using CommonToolkit = SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 右键菜单默认值创建器
    /// </summary>
    internal class ContextMenuDefaultValueCreator : IDefaultValueCreator
    {

        /// <summary>
        /// Root whose ContextMenus and PluginInfoList are read on each call; only the reference is
        /// stored, so later additions to the root change later results.
        /// </summary>
        XMLContextMenus m_rootParent;

        public ContextMenuDefaultValueCreator(XMLContextMenus rootParent)
        {
            this.m_rootParent = rootParent;
        }

        /// <summary>
        /// 获取默认的key（唯一性），如果已经存在该名字，则添加数字以区分
        /// </summary>
        public string GetDefaultKey(XMLContextMenu newContextMenu, string key)
        {
            return GetDefaultKey(newContextMenu, m_rootParent.ContextMenus, key);
        }

        public bool IsKeyEnabled(XMLContextMenu newContextMenu, string key)
        {
            return IsKeyEnabled(newContextMenu, m_rootParent.ContextMenus, key);
        }

        /// <summary>
        /// 获取可用的最小索引
        /// </summary>
        public int GetDefaultIndex(XMLContextMenu newContextMenu)
        {
            return GetDefaultIndex(newContextMenu, m_rootParent.ContextMenus, 0);
        }

        // Context menus take their key and index from the menu being added (the methods above); as a
        // plain IDefaultValueCreator they keep the label and key given and take the first free index.
        string IDefaultValueCreator.GetDefaultLabel(string text) { return text; }
        string IDefaultValueCreator.GetDefaultKey(string key) { return key; }
        int IDefaultValueCreator.GetDefaultIndex() { return GetDefaultIndex(null); }

        /// <summary>
        /// Wraps the list-based search below; if that search throws, the error is written to the
        /// output and null is returned instead of a plugin.
        /// </summary>
        public PluginInfo GetDefaultPluginInfo()
        {
            PluginInfo pInfo = null;
            try
            {
                pInfo = GetDefaultPluginInfo(m_rootParent.PluginInfoList);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return pInfo;
        }

        /// <summary>
        /// 获取默认的插件相关信息，规则如下（1、如果不是自带的插件，则使用该插件；2、如果第一点规则未找到，则使用已经加载的插件）
        /// </summary>
        private PluginInfo GetDefaultPluginInfo(List<PluginInfo> pluginInfos)
        {
            PluginInfo pInfo = null;
            if (pluginInfos != null && pluginInfos.Count > 0)
            {
                // 1、如果不是自带的插件，则使用该插件
                for (int i = 0; i < pluginInfos.Count; i++)
                {
                    // For a list such as [SuperMap core assembly, third-party plugin A, plugin B]
                    // this picks plugin A, and entries after it are not examined.
                    if (!CommonToolkit.AssemblyWrap.IsSuperMapAssembly(pluginInfos[i]))
                    {
                        pInfo = pluginInfos[i];
                        break;
                    }
                }

                // 2、如果第一点规则未找到，则使用已经加载的插件
                if (pInfo == null)
                {
                    Plugin plugin = null;
                    // Looks past the root's own list, at the plugins loaded in the application, in
                    // PluginManager order, stopping at the first one that is not a SuperMap
                    // assembly.
                    for (int i = 0; i < Application.ActiveApplication.PluginManager.Count; i++)
                    {
                        plugin = Application.ActiveApplication.PluginManager[i];
                        if (!CommonToolkit.AssemblyWrap.IsSuperMapAssembly(plugin.PluginInfo))
                        {
                            pInfo = plugin.PluginInfo;
                            break;
                        }
                    }
                }

                // 3、 如果第二点规则未找到，则随意返回一个存在的插件
                if (pInfo == null && pluginInfos.Count > 0)
                {
                    pInfo = pluginInfos[0];
                }
            }

            // Still null here only when the root's list is null or empty, because rule 3 otherwise
            // takes its first entry; the first loaded plugin is then used.
            if (pInfo == null)
            {
                pInfo = Application.ActiveApplication.PluginManager[0].PluginInfo;
            }

            return pInfo;
        }

        /// <summary>
        /// Probes upward from the given start. With indexes 0, 1 and 3 already used by menus of the
        /// same control class and a start of 0, the checks fail at 0 and 1 and succeed at 2, so 2
        /// is returned.
        /// </summary>
        private int GetDefaultIndex(XMLContextMenu newContextMenu, XMLContextMenuCollection contextMenus, int index)
        {
            int tempIndex = index;
            try
            {
                while (!IsIndexEnabled(newContextMenu, contextMenus, tempIndex))
                {
                    tempIndex++;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return tempIndex;
        }

        private bool IsIndexEnabled(XMLContextMenu newContextMenu, XMLContextMenuCollection contextMenus, int index)
        {
            bool isEnabled = true;
            try
            {
                for (int i = 0; i < contextMenus.Count; i++)
                {
                    XMLContextMenu contextMenu = contextMenus[i];

                    // Indexes only clash within one control class, compared case-insensitively in
                    // the current culture, so menus of different classes may share an index.
                    if (contextMenu.ControlClass.Equals(newContextMenu.ControlClass, StringComparison.CurrentCultureIgnoreCase)
                        && contextMenu.Index == index)
                    {
                        isEnabled = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isEnabled;
        }

        /// <summary>
        /// The counter is appended to the original key, never to the previous candidate. If "Map"
        /// and "Map1" are taken, the candidates are "Map", "Map1" and "Map2", and "Map2" is
        /// returned.
        /// </summary>
        private string GetDefaultKey(XMLContextMenu newContextMenu, XMLContextMenuCollection contextMenus, string key)
        {
            string tempKey = key;
            try
            {
                int index = 0;
                while (!IsKeyEnabled(newContextMenu, contextMenus, tempKey))
                {
                    index++;
                    tempKey = key + index.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return tempKey;
        }

        #region 合并定义差异文件
        /// <summary>
        /// A key clashes only with a menu that is a container, has the same control class and has
        /// the same key, with both strings compared case-insensitively in the current culture; an
        /// empty collection accepts any key.
        /// </summary>
        internal bool IsKeyEnabled(XMLContextMenu newContextMenu, XMLContextMenuCollection contextMenus, string key)
        {
            bool isEnabled = true;
            try
            {
                for (int i = 0; i < contextMenus.Count; i++)
                {
                    XMLContextMenu contextMenu = contextMenus[i];

                    // Non-container entries are skipped, so a plain menu item with the same key
                    // and class does not make the key unavailable.
                    if (contextMenu.IsContainer
                        && contextMenu.ControlClass.Equals(newContextMenu.ControlClass, StringComparison.CurrentCultureIgnoreCase)
                        && contextMenu.Key.Equals(key, StringComparison.CurrentCultureIgnoreCase))
                    {
                        isEnabled = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isEnabled;
        }

        #endregion
    }
}
