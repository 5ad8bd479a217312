/*
 * Builds new child commands for a context-menu group, filling each with a plugin info, label, key
 * and index taken from the assigned default-value creator. DefaultValueCreator must be set before
 * CreateElement is called. Any failure is logged to the application output and yields null or a
 * partly filled element.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 动态菜单组（XMLContextMenuGroup）中的子项（包括：ContextMenuButton、ContextMenuButtonDropDown）的创建器
    /// 可以在当前类中添加创建xml元素的方法。
    /// </summary>
    internal class XMLContextMenuGroupItemCreator : IXMLCreator
    {
        /// <summary>
        /// Passed as the parent of every element this creator builds.
        /// </summary>
        private XMLContextMenuGroup m_parent;

        private IDefaultValueCreator m_defaultValueCreator;

        public IDefaultValueCreator DefaultValueCreator
        {
            get
            {
                return m_defaultValueCreator;
            }
            set
            {
                m_defaultValueCreator = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent"></param>
        public XMLContextMenuGroupItemCreator(XMLContextMenuGroup parent)
        {
            m_parent = parent;
        }

        /// <summary>
        /// Only ContextMenuButton and ContextMenuButtonDropDown produce an element; any other
        /// command type returns null without logging.
        /// </summary>
        public XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLCommand element = null;

            try
            {
                PluginInfo pluginInfo = DefaultValueCreator.GetDefaultPluginInfo();

                if (commandType == XMLCommandType.ContextMenuButton)
                {
                    element = new XMLContextMenuButton(pluginInfo, m_parent);

                    (element as XMLContextMenuButton).Label = DefaultValueCreator.GetDefaultLabel("ContextMenuButton");
                    (element as XMLContextMenuButton).Index = DefaultValueCreator.GetDefaultIndex();
                }
                else if (commandType == XMLCommandType.ContextMenuButtonDropDown)
                {
                    // The drop-down takes a generated key and then reuses it as its label, so the
                    // two start out identical. A plain button gets a label but no generated key.
                    element = new XMLContextMenuButtonDropdown(pluginInfo, m_parent);

                    (element as XMLContextMenuButtonDropdown).Key = DefaultValueCreator.GetDefaultKey("ContextMenuButtonDropDown");
                    (element as XMLContextMenuButtonDropdown).Label = (element as XMLContextMenuButtonDropdown).Key;
                    (element as XMLContextMenuButtonDropdown).Index = DefaultValueCreator.GetDefaultIndex();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return element;
        }
    }
}
