/*
 * Supplies default keys, indexes and plugin info for new context-menu groups by checking the
 * groups the root parent already holds. Key and index lookups apply only when the root parent is
 * an XMLContextMenu or an XMLContextMenuButtonDropdown. The public methods pick that parent's
 * Groups list and pass it to private helpers, which probe candidate values until one is unused.
 * Plugin info comes from the parent's PluginInfoList, with the application's plugin manager as a
 * fallback. Each public method catches exceptions, writes the stack trace to the application
 * output and returns its starting value.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    internal class ContextMenuGroupDefaultValueCreator : IDefaultValueCreator
    {
        /// <summary>
        /// The concrete type of this parent decides which Groups list is searched. Any other type
        /// leaves keys, key checks and indexes at their starting values.
        /// </summary>
        private XMLCommandBase m_rootParent;
         

        public ContextMenuGroupDefaultValueCreator(XMLCommandBase rootParent)
        {
            m_rootParent = rootParent;
            
        }



        #region IDefaultValueCreator 成员

        /// <summary>
        /// Labels are passed through unchanged.
        /// </summary>
        public string GetDefaultLabel(string text)
        {
            // 默认的文本不用此方法来获取
            return text;
        }

        /// <summary>
        /// Returns the requested key when it is free, otherwise the first free variant made by
        /// appending a counter. The unchanged key comes back for an unsupported parent type or on
        /// an exception.
        /// </summary>
        public string GetDefaultKey(string key)
        {
            string strKey = key;
            try
            {
                if (m_rootParent is XMLContextMenu)
                {
                    XMLContextMenu xmlContextMenu = m_rootParent as XMLContextMenu;
                    strKey = GetDefaultKey(xmlContextMenu.Groups, key);
                }
                else if (m_rootParent is XMLContextMenuButtonDropdown)
                {
                    XMLContextMenuButtonDropdown xmlContextMenuButtonDropDown = m_rootParent as XMLContextMenuButtonDropdown;
                    strKey = GetDefaultKey(xmlContextMenuButtonDropDown.Groups, key);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strKey;
        }

        /// <summary>
        /// Unsupported parent types always report the key as usable.
        /// </summary>
        public bool IsKeyEnabled(string key)
        {
            bool isKeyEnable = true;
            try
            {
                if (m_rootParent is XMLContextMenu)
                {
                    XMLContextMenu xmlContextMenu = m_rootParent as XMLContextMenu;
                    isKeyEnable = IsKeyEnabled(xmlContextMenu.Groups, key);
                }
                else if (m_rootParent is XMLContextMenuButtonDropdown)
                {
                    XMLContextMenuButtonDropdown xmlContextMenuButtonDropdown = m_rootParent as XMLContextMenuButtonDropdown;
                    isKeyEnable = IsKeyEnabled(xmlContextMenuButtonDropdown.Groups, key);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isKeyEnable;
        }

        /// <summary>
        /// The search starts at 0, so the result is the lowest index not used by any group, or 0
        /// for an unsupported parent type.
        /// </summary>
        public int GetDefaultIndex()
        {
            int defaultIndex = 0;
            try
            {
                if (m_rootParent is XMLContextMenu)
                {
                    XMLContextMenu xmlContextMenu = m_rootParent as XMLContextMenu;
                    defaultIndex = GetDefaultIndex(xmlContextMenu.Groups, 0);
                }
                else if (m_rootParent is XMLContextMenuButtonDropdown)
                {
                    XMLContextMenuButtonDropdown xmlContextMenuButtonDropdown = m_rootParent as XMLContextMenuButtonDropdown;
                    defaultIndex = GetDefaultIndex(xmlContextMenuButtonDropdown.Groups, 0);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return defaultIndex;
        }

        /// <summary>
        /// On an exception, such as a null root parent, this logs and returns null.
        /// </summary>
        public PluginInfo GetDefaultPluginInfo()
        {
            PluginInfo pluginInfo = null;
            try
            {
                pluginInfo = GetDefaultPluginInfo(m_rootParent.PluginInfoList);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return pluginInfo;
        }

        private PluginInfo GetDefaultPluginInfo(List<PluginInfo> pluginInfos)
        {
            PluginInfo pluginInfo = null;
            // With a null or empty list, the three-step search is skipped and only the
            // plugin-manager fallback below applies.
            if (pluginInfos != null && pluginInfos.Count > 0)
            {
                // 查找优先级：1.是否存在程序集，2.是否系统程序集，3.对象所在集合第一个，4.插件集合第一个
                for (int i = 0; i < pluginInfos.Count; i++)
                {
                    // 判断是否系统程序集
                    if (!CommonToolkit.AssemblyWrap.IsSuperMapAssembly(pluginInfos[i]))
                    {
                        pluginInfo = pluginInfos[i];
                        break;
                    }
                }

                // 如果所有程序集都是系统插件，则返回第一个非系统程序集的插件
                if (pluginInfo == null)
                {
                    // Reached only when every entry in the parent's list is a SuperMap assembly.
                    // The first non-SuperMap plugin loaded in the application is used instead.
                    Plugin plugin = null;
                    for (int i = 0; i < Application.ActiveApplication.PluginManager.Count; i++)
                    {
                        plugin = Application.ActiveApplication.PluginManager[i];
                        if (!CommonToolkit.AssemblyWrap.IsSuperMapAssembly(plugin.PluginInfo))
                        {
                            pluginInfo = plugin.PluginInfo;
                            break;
                        }
                    }
                }
                // 获取所有插件集合第一个插件
                if (pluginInfo == null && pluginInfos.Count > 0)
                {
                    pluginInfo = pluginInfos[0];
                }
            }


            // 如果插件列表判断得到的插件信息仍然为空，则直接取插件列表里的第一个插件元素
            if (pluginInfo == null)
            {
                // Indexes the plugin manager at 0 without a count check, so this fallback needs at
                // least one loaded plugin.
                pluginInfo = Application.ActiveApplication.PluginManager[0].PluginInfo;
            }
            return pluginInfo;
        }

      
        #endregion

        /// <summary>
        /// 通过父对象获取的大组集合获取默认序号
        /// </summary>
        /// <param name="groups"></param>
        /// <returns></returns>
        private int GetDefaultIndex(List<XMLContextMenuGroup> groups, int index)
        {
            // Probes upward from the given index. With existing group indexes 0, 1 and 3 and a
            // start of 0, the loop rejects 0 and 1 and returns 2.
            int defalutIndex = index;
            try
            {
                while (!IsIndexEnabled(groups, defalutIndex) )
                {
                    defalutIndex ++;   
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return defalutIndex;
        }

        /// <summary>
        /// An index counts as taken when any group carries it, whether or not that group is a
        /// container. A null list throws, the exception is caught, and the index is reported free.
        /// </summary>
        private bool IsIndexEnabled(List<XMLContextMenuGroup> groups, int index)
        {
            bool isIndexEnabled = true;
            try
            {
                for (int i = 0; i < groups.Count; i++)
                {
                    XMLContextMenuGroup group = groups[i];
                    if (group.Index == index)
                    {
                        isIndexEnabled = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isIndexEnabled;
        }

        /// <summary>
        /// 通过父对象获取的大组集合获取默认Key
        /// </summary>
        /// <param name="groups"></param>
        /// <returns></returns>
        private string GetDefaultKey(List<XMLContextMenuGroup> groups, string key)
        {
            // The counter is appended to the original key each time, not to the previous
            // candidate. For key "Group" with container groups "Group" and "group1", it tries
            // "Group", then "Group1" (taken, because matching ignores case), and returns "Group2".
            string defalutKey = key;
            try
            {
                int counter = 0;
                while (!IsKeyEnabled(groups, defalutKey))
                {
                    ++counter;
                    defalutKey = key + counter.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return defalutKey;
        }

        /// <summary>
        /// Only groups with IsContainer set reserve a key, and matching ignores case under the
        /// current culture. A null list, or a container group with a null Key, throws; the
        /// exception is caught and the key is reported free.
        /// </summary>
        private bool IsKeyEnabled(List<XMLContextMenuGroup> groups, string key)
        {
            bool isKeyEnable = true;
            try
            {
                for (int i = 0; i < groups.Count; i++)
                {
                    XMLContextMenuGroup group = groups[i];
                    if (group.IsContainer && group.Key.Equals(key, StringComparison.CurrentCultureIgnoreCase))
                    {
                        isKeyEnable = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isKeyEnable;
        }

    }
}
