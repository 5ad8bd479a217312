/*
 * Produces default values for a new item inside one context-menu group: a label and a key made
 * unique by appending a counter, the lowest free sort index, and a plugin info to load the item
 * from. Every query scans the Items collection of the group given to the constructor, in a linear
 * pass, at the moment of the call. Nothing is reserved between calls, so two calls made before an
 * insert can return the same value. The plugin default looks first at the group's own
 * PluginInfoList and then falls back to the application's plugin manager.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 右键菜单组内元素默认值生成器
    /// </summary>
    internal class ContextMenuGroupItemDefaultValueCreator : IDefaultValueCreator
    {
        #region 公开方法
        /// <summary>
        /// Group whose Items feed every uniqueness check and whose PluginInfoList feeds the plugin
        /// default. Each public method dereferences it, so it must not be null.
        /// </summary>
        private XMLContextMenuGroup m_rootParent;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="rootParent">上下文菜单组元素</param>
        public ContextMenuGroupItemDefaultValueCreator(XMLContextMenuGroup rootParent)
        {
            m_rootParent = rootParent;
        }

        /// <summary>
        /// 获取默认的标签
        /// </summary>
        /// <param name="text">
        /// 用户原始的标签，如果此标签已存在，则返回文本+1</param>
        /// <returns>
        /// 返回默认的标签，如果用户的此标签存在，则+1，返回</returns>
        public string GetDefaultLabel(string text)
        {
            // Example: if container labels 'Edit' and 'edit1' exist, 'Edit' is tried first, then
            // 'Edit1', which is taken because case is ignored, then 'Edit2', which is returned.
            return GetDefaultLabel(m_rootParent.Items, text);
        }


        /// <summary>
        /// 获取默认ID
        /// </summary>
        /// <param name="key">元素的唯一标识</param>
        /// <returns>返回默认ID</returns>
        public string GetDefaultKey(string key)
        {
            // A null or empty key is returned as given with no check. Otherwise the first free
            // value of key, key1, key2, ... is returned.
            return GetDefaultKey(m_rootParent.Items, key);
        }

        /// <summary>
        /// 元素ID是否有效
        /// </summary>
        /// <returns>返回ID是否有效</returns>
        public bool IsKeyEnabled(string key)
        {
            // A null Items collection counts as having no items, so any key is free. The key must
            // be non-null whenever the group has items, because Equals is called on it.
            return IsKeyEnabled(m_rootParent.Items, key);
        }

        /// <summary>
        /// 获取默认排序
        /// </summary>
        /// <returns>返回排序</returns>
        public int GetDefaultIndex()
        {
            // The search starts at 0, so the lowest unused Index is returned and gaps are filled.
            // Example: with item indexes 0, 1 and 3 the result is 2.
            return GetDefaultIndex(m_rootParent.Items, 0);
        }

        /// <summary>
        /// 获取默认加载信息
        /// </summary>
        /// <returns>返回加载信息</returns>
        public PluginInfo GetDefaultPluginInfo()
        {
            PluginInfo pluginInfo = null;
            try
            {
                pluginInfo = GetDefaultPluginInfo(m_rootParent.PluginInfoList);
            }
            catch (Exception e)
            {
                // Any exception from the search is logged with its stack trace to the application
                // output, and null is returned.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return pluginInfo;
        }
        #endregion
        #region 辅助方法

        /// <summary>
        /// 获取加载信息
        /// </summary>
        /// <param name="pluginInfos">加载信息集合</param>
        /// <returns>加载信息</returns>
        private PluginInfo GetDefaultPluginInfo(List<PluginInfo> pluginInfos)
        {
            PluginInfo pluginInfo = null;
            // A null or empty list skips the three list-based steps and goes straight to the
            // plugin manager's first plugin. Example: for list [A, B], where the assembly check
            // returns true for A and false for B, the result is B. If the check returns true for
            // both, the loaded plugins are searched next, and A is returned if none of them
            // qualifies.
            if (pluginInfos != null && pluginInfos.Count > 0)
            {
                // First choice: the earliest list entry that AssemblyWrap's assembly check
                // rejects, meaning the check returns false for it.
                for (int i = 0; i < pluginInfos.Count; i++)
                {
                    if (!CommonToolkit.AssemblyWrap.IsSuperMapAssembly(pluginInfos[i]))
                    {
                        pluginInfo = pluginInfos[i];
                        break;
                    }
                }

                if (pluginInfo == null)
                {
                    Plugin plugin = null;
                    // Second choice, reached only when every list entry passed the check: the
                    // earliest loaded plugin whose info the same check rejects.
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

                // Third choice: the list's first entry. Count > 0 is already known inside this
                // block.
                if (pluginInfo == null && pluginInfos.Count > 0)
                {
                    pluginInfo = pluginInfos[0];
                }
            }
            if (pluginInfo == null)
            {
                // Reached when the list was null or empty, or when its first entry is itself null.
                // It needs at least one loaded plugin.
                pluginInfo = Application.ActiveApplication.PluginManager[0].PluginInfo;
            }
            return pluginInfo;
        }

        /// <summary>
        /// 迭代得到命令全集中的不重复的ID,如果元素ID不可用,最后加上数字.返回默认ID
        /// </summary>
        /// <param name="commands">元素集合</param>
        /// <param name="id">元素的唯一标识</param>
        /// <returns>可用的默认ID</returns>
        private string GetDefaultKey(XMLCommandCollection commands, string id)
        {
            string strID = id;
            if (!string.IsNullOrEmpty(strID))
            {
                int i = 0;
                while (!IsKeyEnabled(commands, strID))
                {
                    i++;
                    // Each candidate appends the counter to the original id rather than to the
                    // previous candidate, so candidates run 'id1', 'id2' and never 'id12'.
                    strID = id + i.ToString();
                }
            }
            return strID;
        }

        /// <summary>
        /// 遍历命令全集中的节点,查看元素ID是否可用
        /// </summary>
        /// <param name="commands">元素集合</param>
        /// <param name="id">元素的唯一标识</param>
        /// <returns>ID是否可用</returns>
        private bool IsKeyEnabled(XMLCommandCollection commands, string id)
        {
            bool isKeyEnabled = true;
            for (int i = 0; commands != null && i < commands.Count; i++)
            {
                XMLCommand command = commands[i];
                // The comparison uses the current culture and ignores case, so 'Open' collides
                // with 'OPEN'. Every item's key counts, whether or not the item is a container.
                if (id.Equals(command.Key, StringComparison.CurrentCultureIgnoreCase))
                {
                    isKeyEnabled = false;
                    break;
                }
            }
            return isKeyEnabled;
        }

        /// <summary>
        /// 获取可用的Index,如果IsIndexEnabled返回false,则递增,返回可用Index
        /// </summary>
        /// <param name="commands">元素集合</param>
        /// <param name="index">起始的Index</param>
        /// <returns>可用index</returns>
        private int GetDefaultIndex(XMLCommandCollection commands, int index)
        {
            int inReturn = index;
            // Counts upward from the given index until no item uses that Index.
            while (!IsIndexEnabled(commands, inReturn))
            {
                inReturn++;
            }
            return inReturn;
        }

        /// <summary>
        /// 遍历命令全集中的节点,查看该index是否可用
        /// </summary>
        /// <param name="commands">元素集合</param>
        /// <param name="index">排序的ID</param>
        /// <returns>index是否可用</returns>
        private bool IsIndexEnabled(XMLCommandCollection commands, int index)
        {
            bool isIndexEnabled = true;
            // commands must be non-null here, because Count is read without the null test that the
            // key and label checks have.
            for (int i = 0; i < commands.Count; i++)
            {
                XMLCommand command = commands[i];

                if (index == command.Index)
                {
                    isIndexEnabled = false;
                    break;
                }
            }
            return isIndexEnabled;
        }

        /// <summary>
        /// 获取可用的Label,如果IsTextEnabled返回false,则追加数字,返回可用的Label
        /// </summary>
        /// <param name="commands">元素集合</param>
        /// <param name="text">标签值</param>
        /// <returns>返回可用的Label，如果原Label已存在，返回添加数字的值</returns>
        private string GetDefaultLabel(XMLCommandCollection commands, string text)
        {
            string strText = text;
            int i = 0;
            // Unlike GetDefaultKey, an empty text is still checked and suffixed. A non-null text
            // is required whenever the group has container items, because Equals is called on it.
            while (!IsTextEnabled(commands, strText))
            {
                i++;
                strText = text + i.ToString();
            }
            return strText;
        }

        /// <summary>
        /// 遍历命令全集中的节点,查看label是否可用
        /// </summary>
        /// <param name="commands">元素集合</param>
        /// <param name="text">标签值</param>
        /// <returns>label是否可用</returns>
        private bool IsTextEnabled(XMLCommandCollection commands, string text)
        {
            bool isTextEnabled = true;
            for (int i = 0; commands != null && i < commands.Count; i++)
            {
                XMLCommand command = commands[i];

                // Only container items are compared, so the label of a plain command never blocks
                // a candidate.
                if (command.IsContainer && text.Equals(command.Label, StringComparison.CurrentCultureIgnoreCase))
                {
                    isTextEnabled = false;
                    break;
                }
            }
            return isTextEnabled;
        }
        #endregion
    }
}
