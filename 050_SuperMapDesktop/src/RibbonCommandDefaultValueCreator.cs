/*
 * Produces default keys, labels, sort indexes and plugin info for a new element placed under a
 * ribbon-style parent, such as a group, box, dropdown, tab, combo box, ribbon, gallery group,
 * status bar, start menu or backstage dropdown. Each public method tests the parent's runtime type
 * in a fixed order and takes its child collection (Items, Tabs or BackstageItems). It then passes
 * that collection to a private overload, which the compiler picks from the collection's static
 * type. Keys and labels are made unique by appending a counter to the requested value, and indexes
 * start at the child count and rise past any index already in use. In the key, label and index
 * lookups an exception is logged, and the request or a neutral value is returned.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 选项卡内元素默认值生成器
    /// </summary>
    internal class RibbonCommandDefaultValueCreator : IDefaultValueCreator
    {
        #region 构造函数、变量和属性

        /// <summary>
        /// Parent whose children are checked; its runtime type decides which collection each public
        /// method uses. A null parent matches none of the type tests, so the key, label and index
        /// calls return their defaults, while GetDefaultPluginInfo dereferences it.
        /// </summary>
        private XMLCommandBase m_rootParent;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="rootParent">查子的根元素,一般是Ribbon</param>
        public RibbonCommandDefaultValueCreator(XMLCommandBase rootParent)
        {
            m_rootParent = rootParent;
        }

        #endregion
        
        #region 公开方法

        /// <summary>
        /// 获取默认ID
        /// </summary>
        /// <param name="id">用户欲添加的ID</param>
        /// <returns>在追加数字后的ID</returns>
        public string GetDefaultKey(string id)
        {
            string returnKey = id;
            try
            {
                // The is tests run in order and the first match wins, so if one listed type
                // derives from another, the earlier branch decides. This method handles seven
                // parent types; for any other parent, such as a combo box or a gallery group, the
                // id comes back unchanged.
                if (m_rootParent is XMLRibbonGroup)
                {
                    XMLRibbonGroup parent = m_rootParent as XMLRibbonGroup;
                    returnKey = GetDefaultKey(parent.Items, id);
                }
                else if (m_rootParent is XMLRibbonBox)
                {
                    XMLRibbonBox parent = m_rootParent as XMLRibbonBox;
                    returnKey = GetDefaultKey(parent.Items, id);
                }
                else if (m_rootParent is XMLRibbonButtonDropdown)
                {
                    XMLRibbonButtonDropdown parent = m_rootParent as XMLRibbonButtonDropdown;
                    returnKey = GetDefaultKey(parent.Items, id);
                }
                else if (m_rootParent is XMLRibbonTab)
                {
                    XMLRibbonTab parent = m_rootParent as XMLRibbonTab;
                    returnKey = GetDefaultKey(parent.Items, id);
                }
                else if (m_rootParent is XMLRibbon)
                {
                    XMLRibbon parent = m_rootParent as XMLRibbon;
                    // A ribbon's children are its tabs, so the Tabs collection is checked instead
                    // of Items.
                    returnKey = GetDefaultKey(parent.Tabs, id);
                }
                else if (m_rootParent is XMLStatusBar)
                {
                    XMLStatusBar parent = m_rootParent as XMLStatusBar;
                    returnKey = GetDefaultKey(parent.Items, id);
                }
                else if (m_rootParent is XMLStartMenu)
                {
                    XMLStartMenu parent = m_rootParent as XMLStartMenu;
                    // A start menu's children are checked through its BackstageItems collection.
                    returnKey = GetDefaultKey(parent.BackstageItems, id);
                }
            }
            catch (Exception e)
            {
                // On any exception the stack trace goes to the application output and the
                // unmodified id is returned.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return returnKey;
        }

        /// <summary>
        /// 该ID是否可用
        /// </summary>
        /// <param name="id">用户欲添加的ID</param>
        /// <returns>ID是否可用</returns>
        public bool IsKeyEnabled(string id)
        {
            // Starts as true, so a parent of an unlisted type, or an exception during the scan,
            // reports the id as free.
            bool isKeyEnabled = true;
            try
            {
                // Covers the same seven parent types, in the same order, as GetDefaultKey, so the
                // two methods agree on which collection is searched.
                if (m_rootParent is XMLRibbonGroup)
                {
                    XMLRibbonGroup parent = m_rootParent as XMLRibbonGroup;
                    isKeyEnabled = IsKeyEnabled(parent.Items, id);
                }
                else if (m_rootParent is XMLRibbonBox)
                {
                    XMLRibbonBox parent = m_rootParent as XMLRibbonBox;
                    isKeyEnabled = IsKeyEnabled(parent.Items, id);
                }
                else if (m_rootParent is XMLRibbonButtonDropdown)
                {
                    XMLRibbonButtonDropdown parent = m_rootParent as XMLRibbonButtonDropdown;
                    isKeyEnabled = IsKeyEnabled(parent.Items, id);
                }
                else if (m_rootParent is XMLRibbonTab)
                {
                    XMLRibbonTab parent = m_rootParent as XMLRibbonTab;
                    isKeyEnabled = IsKeyEnabled(parent.Items, id);
                }
                else if (m_rootParent is XMLRibbon)
                {
                    XMLRibbon parent = m_rootParent as XMLRibbon;
                    isKeyEnabled = IsKeyEnabled(parent.Tabs, id);
                }
                else if (m_rootParent is XMLStatusBar)
                {
                    XMLStatusBar parent = m_rootParent as XMLStatusBar;
                    isKeyEnabled = IsKeyEnabled(parent.Items, id);
                }
                else if (m_rootParent is XMLStartMenu)
                {
                    XMLStartMenu parent = m_rootParent as XMLStartMenu;
                    isKeyEnabled = IsKeyEnabled(parent.BackstageItems, id);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return isKeyEnabled;
        }

        /// <summary>
        /// 获取默认Label
        /// </summary>
        /// <param name="text">用户欲添加的Label</param>
        /// <returns>在追加数字后的Label</returns>
        public string GetDefaultLabel(string text)
        {
            // Label lookups cover ten parent types, including the combo box, gallery group and
            // backstage dropdown that the key methods skip. Any other parent returns the text
            // unchanged.
            string returnText = text;
            try
            {
                if (m_rootParent is XMLRibbonGroup)
                {
                    XMLRibbonGroup parent = m_rootParent as XMLRibbonGroup;
                    returnText = GetDefaultLabel(parent.Items, text);
                }
                else if (m_rootParent is XMLRibbonBox)
                {
                    XMLRibbonBox parent = m_rootParent as XMLRibbonBox;
                    returnText = GetDefaultLabel(parent.Items, text);
                }
                else if (m_rootParent is XMLRibbonButtonDropdown)
                {
                    XMLRibbonButtonDropdown parent = m_rootParent as XMLRibbonButtonDropdown;
                    returnText = GetDefaultLabel(parent.Items, text);
                }
                else if (m_rootParent is XMLRibbonTab)
                {
                    XMLRibbonTab parent = m_rootParent as XMLRibbonTab;
                    returnText = GetDefaultLabel(parent.Items, text);
                }
                else if (m_rootParent is XMLRibbonComboBox)
                {
                    XMLRibbonComboBox parent = m_rootParent as XMLRibbonComboBox;
                    // Whichever overload matches the static type of the combo box's Items
                    // collection decides which field is compared.
                    returnText = GetDefaultLabel(parent.Items, text);
                }
                else if (m_rootParent is XMLRibbon)
                {
                    XMLRibbon parent = m_rootParent as XMLRibbon;
                    returnText = GetDefaultLabel(parent.Tabs, text);
                }
                else if (m_rootParent is XMLRibbonGalleryItemGroup)
                {
                    XMLRibbonGalleryItemGroup parent = m_rootParent as XMLRibbonGalleryItemGroup;
                    returnText = GetDefaultLabel(parent.Items, text);
                }
                else if (m_rootParent is XMLStatusBar)
                {
                    XMLStatusBar parent = m_rootParent as XMLStatusBar;
                    returnText = GetDefaultLabel(parent.Items, text);
                }
                else if (m_rootParent is XMLStartMenu)
                {
                    XMLStartMenu parent = m_rootParent as XMLStartMenu;
                    returnText = GetDefaultLabel(parent.BackstageItems, text);
                }
                else if (m_rootParent is XMLBackstageButtonDropdown)
                {
                    XMLBackstageButtonDropdown parent = m_rootParent as XMLBackstageButtonDropdown;
                    returnText = GetDefaultLabel(parent.Items, text);
                }
            }
            catch (Exception e)
            {
                // A failure is logged and the caller receives the original text, which may then
                // duplicate an existing label.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return returnText;
        }

        /// <summary>
        /// 获取默认排序号
        /// </summary>
        /// <returns>默认排序号</returns>
        public int GetDefaultIndex()
        {
            // Defaults to 0 for a parent that matches none of the nine tests, which includes a
            // combo box, and for any exception during the scan.
            int returnIndex = 0;
            try
            {
                if (m_rootParent is XMLRibbonGroup)
                {
                    XMLRibbonGroup parent = m_rootParent as XMLRibbonGroup;
                    returnIndex = GetDefaultIndex(parent.Items);
                }
                else if (m_rootParent is XMLRibbonBox)
                {
                    XMLRibbonBox parent = m_rootParent as XMLRibbonBox;
                    returnIndex = GetDefaultIndex(parent.Items);
                }
                else if (m_rootParent is XMLRibbonButtonDropdown)
                {
                    XMLRibbonButtonDropdown parent = m_rootParent as XMLRibbonButtonDropdown;
                    returnIndex = GetDefaultIndex(parent.Items);
                }
                else if (m_rootParent is XMLRibbonTab)
                {
                    XMLRibbonTab parent = m_rootParent as XMLRibbonTab;
                    returnIndex = GetDefaultIndex(parent.Items);
                }
                else if (m_rootParent is XMLRibbon)
                {
                    XMLRibbon parent = m_rootParent as XMLRibbon;
                    // For a ribbon, the next index is sought among its tabs.
                    returnIndex = GetDefaultIndex(parent.Tabs);
                }
                else if (m_rootParent is XMLRibbonGalleryItemGroup)
                {
                    XMLRibbonGalleryItemGroup parent = m_rootParent as XMLRibbonGalleryItemGroup;
                    returnIndex = GetDefaultIndex(parent.Items);
                }
                else if (m_rootParent is XMLStatusBar)
                {
                    XMLStatusBar parent = m_rootParent as XMLStatusBar;
                    returnIndex = GetDefaultIndex(parent.Items);
                }
                else if (m_rootParent is XMLStartMenu)
                {
                    XMLStartMenu parent = m_rootParent as XMLStartMenu;
                    returnIndex = GetDefaultIndex(parent.BackstageItems);
                }
                else if (m_rootParent is XMLBackstageButtonDropdown)
                {
                    XMLBackstageButtonDropdown parent = m_rootParent as XMLBackstageButtonDropdown;
                    returnIndex = GetDefaultIndex(parent.Items);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return returnIndex;
        }

        /// <summary>
        /// 获取默认加载信息
        /// </summary>
        /// <returns>默认加载信息</returns>
        public PluginInfo GetDefaultPluginInfo()
        {
            // No exception handling here: a null parent or a failure in the lookup propagates to
            // the caller.
            return GetDefaultPluginInfo(m_rootParent.PluginInfoList);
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
            // A null or empty list skips straight to the plugin manager's first plugin, which then
            // must exist. Example: for list [A, B], where the assembly check returns true for A
            // and false for B, the result is B.
            if (pluginInfos != null && pluginInfos.Count > 0)
            {
                // First choice: the earliest list entry that AssemblyWrap's assembly check
                // rejects.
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
                    // earliest loaded plugin whose info the check rejects.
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

                // Third choice: the first list entry. For example, a list [A, B] whose entries
                // both pass the check, with no qualifying loaded plugin, gives A.
                if (pluginInfo == null && pluginInfos.Count > 0)
                {
                    pluginInfo = pluginInfos[0];
                }
            }
            if (pluginInfo == null)
            {
                // Reached only when the list was null or empty, or when its first entry is itself
                // null.
                pluginInfo = Application.ActiveApplication.PluginManager[0].PluginInfo;
            }
            return pluginInfo;
        }

        /// <summary>
        /// 获取默认ID
        /// </summary>
        /// <param name="commands">元素集合</param>
        /// <param name="id">用户欲添加的ID</param>
        /// <returns>在追加数字后的ID</returns>
        private string GetDefaultKey(XMLRibbonCommandCollection commands, string id)
        {
            string returnKey = id;
            // A null or empty id is returned as is. Otherwise the candidates are id, id1, id2,
            // ..., each built from the original id. Example: with container keys 'Tab' and 'tab1'
            // present, the result is 'Tab2'.
            if (!string.IsNullOrEmpty(returnKey))
            {
                int i = 0;
                while (!IsKeyEnabled(commands, returnKey))
                {
                    i++;
                    returnKey = id + i.ToString();
                }
            }
            return returnKey;
        }

        /// <summary>
        /// 该ID是否可用
        /// </summary>
        /// <param name="commands">元素集合</param>
        /// <param name="id">用户欲添加的ID</param>
        /// <returns>ID是否可用</returns>
        private bool IsKeyEnabled(XMLRibbonCommandCollection commands, string id)
        {
            bool isKeyEnabled = true;
            for (int i = 0; commands != null && i < commands.Count; i++)
            {
                XMLRibbonCommand command = commands[i];
                // Only children that report IsContainer take part, so a non-container such as a
                // separator never blocks a key, even an identical one. Case is ignored under the
                // current culture. id must be non-null whenever the collection holds containers.
                if (command.IsContainer && id.Equals(command.Key, StringComparison.CurrentCultureIgnoreCase))
                {
                    isKeyEnabled = false;
                    break;
                }
            }
            return isKeyEnabled;
        }

        /// <summary>
        /// 获取可用的排序号
        /// </summary>
        /// <param name="commands">元素集合</param>
        /// <returns>可用的排序号</returns>
        private int GetDefaultIndex(XMLRibbonCommandCollection commands)
        {
            // The search starts at the child count, not at 0, so earlier gaps are not reused.
            // Example: with three children at indexes 0, 1 and 3, the start value 3 is taken and 4
            // is returned; with indexes 0, 1 and 2, 3 is returned at once.
            int returnIndex = commands.Count;
            while (!IsIndexEnabled(commands, returnIndex))
            {
                returnIndex++;
            }
            return returnIndex;
        }

        /// <summary>
        /// 该排序号是否可用
        /// </summary>
        /// <param name="commands">元素集合</param>
        /// <param name="index">用户欲添加的排序号</param>
        /// <returns>排序号是否可用</returns>
        private bool IsIndexEnabled(XMLRibbonCommandCollection commands, int index)
        {
            bool isIndexEnabled = true;
            // commands must be non-null, since Count is read here with no null test.
            for (int i = 0; i < commands.Count; i++)
            {
                XMLRibbonCommand command = commands[i];
                if (index == command.Index)
                {
                    isIndexEnabled = false;
                    break;
                }
            }
            return isIndexEnabled;
        }

        /// <summary>
        /// 获取默认Label
        /// </summary>
        /// <param name="commands">元素集合</param>
        /// <param name="text">用户欲添加的Label</param>
        /// <returns>在追加数字后的Label</returns>
        private string GetDefaultLabel(XMLRibbonCommandCollection commands, string text)
        {
            string returnText = text;
            int i = 0;
            // Candidates are text, text1, text2, ..., each built from the original text. For
            // example, 'Group' with 'Group' and 'GROUP1' present yields 'Group2'. An empty text is
            // checked like any other.
            while (!IsTextEnabled(commands, returnText))
            {
                i++;
                returnText = text + i.ToString();
            }
            return returnText;
        }

        /// <summary>
        /// 该Label是否可用
        /// </summary>
        /// <param name="commands">元素集合</param>
        /// <param name="text">用户欲添加的Label</param>
        /// <returns>Label是否可用</returns>
        private bool IsTextEnabled(XMLRibbonCommandCollection commands, string text)
        {
            bool isTextEnabled = true;
            for (int i = 0; commands != null && i < commands.Count; i++)
            {
                // A child whose Label is null never matches, because string.Equals returns false
                // for a null argument.
                XMLRibbonCommand command = commands[i];
                //不用判断是否是容器
                if (text.Equals(command.Label, StringComparison.CurrentCultureIgnoreCase))
                {
                    isTextEnabled = false;
                    break;
                }
            }
            return isTextEnabled;
        }

        /// <summary>
        /// 获取默认ID
        /// </summary>
        /// <param name="groups">元素集合</param>
        /// <param name="id">用户欲添加的ID</param>
        /// <returns>在追加数字后的ID</returns>
        private string GetDefaultKey(XMLRibbonGroupCollection groups, string id)
        {
            string returnKey = id;
            // Same scheme as the command overload, applied to a group collection: a null or empty
            // id passes through unchanged, and any other id gets the first free numeric suffix.
            if (!string.IsNullOrEmpty(returnKey))
            {
                int i = 0;
                while (!IsKeyEnabled(groups, returnKey))
                {
                    i++;
                    returnKey = id + i.ToString();
                }
            }
            return returnKey;
        }

        /// <summary>
        /// 该ID是否可用
        /// </summary>
        /// <param name="groups">元素集合</param>
        /// <param name="id">用户欲添加的ID</param>
        /// <returns>ID是否可用</returns>
        private bool IsKeyEnabled(XMLRibbonGroupCollection groups, string id)
        {
            bool isKeyEnabled = true;
            for (int i = 0; groups != null && i < groups.Count; i++)
            {
                XMLRibbonGroup group = groups[i];
                // Only groups that report IsContainer can block a key, and case is ignored when
                // keys are compared.
                if (group.IsContainer && id.Equals(group.Key, StringComparison.CurrentCultureIgnoreCase))
                {
                    isKeyEnabled = false;
                    break;
                }
            }
            return isKeyEnabled;
        }

        /// <summary>
        /// 获取可用的排序号
        /// </summary>
        /// <param name="groups">元素集合</param>
        /// <returns>可用的排序号</returns>
        private int GetDefaultIndex(XMLRibbonGroupCollection groups)
        {
            // Starts from the number of groups and steps upward past any group already using that
            // Index. For example, groups at 0 and 2 give a start of 2, which is taken, so 3 is
            // returned.
            int returnIndex = groups.Count;
            while (!IsIndexEnabled(groups, returnIndex))
            {
                returnIndex++;
            }
            return returnIndex;
        }

        /// <summary>
        /// 该排序号是否可用
        /// </summary>
        /// <param name="groups">元素集合</param>
        /// <param name="index">用户欲添加的排序号</param>
        /// <returns>排序号是否可用</returns>
        private bool IsIndexEnabled(XMLRibbonGroupCollection groups, int index)
        {
            bool isIndexEnabled = true;
            // groups must be non-null here, because Count is read directly.
            for (int i = 0; i < groups.Count; i++)
            {
                XMLRibbonGroup group = groups[i];
                if (index == group.Index)
                {
                    isIndexEnabled = false;
                    break;
                }
            }
            return isIndexEnabled;
        }

        /// <summary>
        /// 获取默认Label
        /// </summary>
        /// <param name="groups">元素集合</param>
        /// <param name="text">用户欲添加的Label</param>
        /// <returns>在追加数字后的Label</returns>
        private string GetDefaultLabel(XMLRibbonGroupCollection groups, string text)
        {
            string returnText = text;
            int i = 0;
            // A null text is usable only when the collection is null or empty, since IsTextEnabled
            // calls Equals on it for each group.
            while (!IsTextEnabled(groups, returnText))
            {
                i++;
                returnText = text + i.ToString();
            }
            return returnText;
        }

        /// <summary>
        /// 该Label是否可用
        /// </summary>
        /// <param name="groups">元素集合</param>
        /// <param name="text">用户欲添加的Label</param>
        /// <returns>Label是否可用</returns>
        private bool IsTextEnabled(XMLRibbonGroupCollection groups, string text)
        {
            bool isTextEnabled = true;
            for (int i = 0; groups != null && i < groups.Count; i++)
            {
                // Labels of all groups are compared, ignoring case, and the first match ends the
                // scan.
                XMLRibbonGroup group = groups[i];
                //不用判断是否是容器
                if (text.Equals(group.Label, StringComparison.CurrentCultureIgnoreCase))
                {
                    isTextEnabled = false;
                    break;
                }
            }
            return isTextEnabled;
        }

        /// <summary>
        /// 获取默认Label
        /// </summary>
        /// <param name="comboBoxItems">元素集合</param>
        /// <param name="text">用户欲添加的Label</param>
        /// <returns>在追加数字后的Label</returns>
        private string GetDefaultLabel(XMLRibbonComboBoxItemCollection comboBoxItems, string text)
        {
            string returnText = text;
            int i = 0;
            // Same suffixing as the other label overloads, but checked against combo box item
            // texts.
            while (!IsTextEnabled(comboBoxItems, returnText))
            {
                i++;
                returnText = text + i.ToString();
            }
            return returnText;
        }

        /// <summary>
        /// 该Label是否可用
        /// </summary>
        /// <param name="comboBoxItems">元素集合</param>
        /// <param name="text">用户欲添加的Label</param>
        /// <returns>Label是否可用</returns>
        private bool IsTextEnabled(XMLRibbonComboBoxItemCollection comboBoxItems, string text)
        {
            bool isTextEnabled = true;
            for (int i = 0; comboBoxItems != null && i < comboBoxItems.Count; i++)
            {
                XMLRibbonComboBoxItem comboBoxItem = comboBoxItems[i];
                // Combo box items are compared by their Text property, which plays the role of the
                // label here.
                if (text.Equals(comboBoxItem.Text, StringComparison.CurrentCultureIgnoreCase))
                {
                    isTextEnabled = false;
                    break;
                }
            }
            return isTextEnabled;
        }

        /// <summary>
        /// 获取默认ID
        /// </summary>
        /// <param name="tabs">元素集合</param>
        /// <param name="id">用户欲添加的ID</param>
        /// <returns>在追加数字后的ID</returns>
        private string GetDefaultKey(XMLRibbonTabCollection tabs, string id)
        {
            string returnKey = id;
            // Tabs follow the same key scheme: a null or empty id is returned unchanged, and any
            // other id is suffixed until no container tab shares it.
            if (!string.IsNullOrEmpty(returnKey))
            {
                int i = 0;
                while (!IsKeyEnabled(tabs, returnKey))
                {
                    i++;
                    returnKey = id + i.ToString();
                }
            }
            return returnKey;
        }

        /// <summary>
        /// 该ID是否可用
        /// </summary>
        /// <param name="tabs">元素集合</param>
        /// <param name="id">用户欲添加的ID</param>
        /// <returns>ID是否可用</returns>
        private bool IsKeyEnabled(XMLRibbonTabCollection tabs, string id)
        {
            bool isKeyEnabled = true;
            for (int i = 0; tabs != null && i < tabs.Count; i++)
            {
                XMLRibbonTab tab = tabs[i];
                // Only tabs that report IsContainer can block a key.
                if (tab.IsContainer && id.Equals(tab.Key, StringComparison.CurrentCultureIgnoreCase))
                {
                    isKeyEnabled = false;
                    break;
                }
            }
            return isKeyEnabled;
        }

        /// <summary>
        /// 获取可用的排序号
        /// </summary>
        /// <param name="tabs">元素集合</param>
        /// <returns>可用的排序号</returns>
        private int GetDefaultIndex(XMLRibbonTabCollection tabs)
        {
            // With tabs at indexes 0, 1 and 2, the count 3 is free and returned. With tabs at 1, 2
            // and 3, 3 is taken and 4 is returned.
            int returnIndex = tabs.Count;
            while (!IsIndexEnabled(tabs, returnIndex))
            {
                returnIndex++;
            }
            return returnIndex;
        }

        /// <summary>
        /// 该排序号是否可用
        /// </summary>
        /// <param name="tabs">元素集合</param>
        /// <param name="index">用户欲添加的排序号</param>
        /// <returns>排序号是否可用</returns>
        private bool IsIndexEnabled(XMLRibbonTabCollection tabs, int index)
        {
            bool isIndexEnabled = true;
            for (int i = 0; i < tabs.Count; i++)
            {
                XMLRibbonTab tab = tabs[i];
                if (index == tab.Index)
                {
                    isIndexEnabled = false;
                    break;
                }
            }
            return isIndexEnabled;
        }

        /// <summary>
        /// 获取默认Label
        /// </summary>
        /// <param name="tabs">元素集合</param>
        /// <param name="text">用户欲添加的Label</param>
        /// <returns>在追加数字后的Label</returns>
        private string GetDefaultLabel(XMLRibbonTabCollection tabs, string text)
        {
            string returnText = text;
            int i = 0;
            // Suffixes the original text until no tab label matches it, ignoring case.
            while (!IsTextEnabled(tabs, returnText))
            {
                i++;
                returnText = text + i.ToString();
            }
            return returnText;
        }

        /// <summary>
        /// 该Label是否可用
        /// </summary>
        /// <param name="tabs">元素集合</param>
        /// <param name="text">用户欲添加的Label</param>
        /// <returns>Label是否可用</returns>
        private bool IsTextEnabled(XMLRibbonTabCollection tabs, string text)
        {
            bool isTextEnabled = true;
            for (int i = 0; tabs != null && i < tabs.Count; i++)
            {
                // Labels of every tab are compared, ignoring case under the current culture.
                XMLRibbonTab tab = tabs[i];
                //不用判断是否是容器
                if (text.Equals(tab.Label, StringComparison.CurrentCultureIgnoreCase))
                {
                    isTextEnabled = false;
                    break;
                }
            }
            return isTextEnabled;
        }

        /// <summary>
        /// 获取可用的排序号
        /// </summary>
        /// <param name="galleryItems">元素集合</param>
        /// <returns>可用的排序号</returns>
        private int GetDefaultIndex(XMLRibbonGalleryItemCollection galleryItems)
        {
            // Gallery items get their index the same way: starting from their count and moving
            // upward past any index in use.
            int returnIndex = galleryItems.Count;
            while (!IsIndexEnabled(galleryItems, returnIndex))
            {
                returnIndex++;
            }
            return returnIndex;
        }

        /// <summary>
        /// 该排序号是否可用
        /// </summary>
        /// <param name="galleryItems">元素集合</param>
        /// <param name="index">用户欲添加的排序号</param>
        /// <returns>排序号是否可用</returns>
        private bool IsIndexEnabled(XMLRibbonGalleryItemCollection galleryItems, int index)
        {
            bool isIndexEnabled = true;
            for (int i = 0; i < galleryItems.Count; i++)
            {
                // Each gallery item is read as an XMLRibbonCommand so that its Index can be
                // compared.
                XMLRibbonCommand galleryItem = galleryItems[i];
                if (index == galleryItem.Index)
                {
                    isIndexEnabled = false;
                    break;
                }
            }
            return isIndexEnabled;
        }

        /// <summary>
        /// 获取默认Label
        /// </summary>
        /// <param name="galleryItems">元素集合</param>
        /// <param name="text">用户欲添加的Label</param>
        /// <returns>在追加数字后的Label</returns>
        private string GetDefaultLabel(XMLRibbonGalleryItemCollection galleryItems, string text)
        {
            string returnText = text;
            int i = 0;
            // Labels of gallery items are made unique with the same numeric suffix scheme, always
            // built from the original text.
            while (!IsTextEnabled(galleryItems, returnText))
            {
                i++;
                returnText = text + i.ToString();
            }
            return returnText;
        }

        /// <summary>
        /// 该Label是否可用
        /// </summary>
        /// <param name="galleryItems">元素集合</param>
        /// <param name="text">用户欲添加的Label</param>
        /// <returns>Label是否可用</returns>
        private bool IsTextEnabled(XMLRibbonGalleryItemCollection galleryItems, string text)
        {
            bool isTextEnabled = true;
            for (int i = 0; galleryItems != null && i < galleryItems.Count; i++)
            {
                // The scan stops at the first item whose Label equals the candidate, ignoring
                // case.
                XMLRibbonCommand galleryItem = galleryItems[i];
                //不用判断是否是容器
                if (text.Equals(galleryItem.Label, StringComparison.CurrentCultureIgnoreCase))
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
