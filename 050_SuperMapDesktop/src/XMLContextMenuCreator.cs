/*
 * Builds a new context menu entry with default values, for the context-menu collection given as
 * parent. The default value creator must be assigned first, and it must be a
 * ContextMenuDefaultValueCreator, because the key and index come from that type.
 */
using System;

namespace SuperMap.Desktop
{
    internal class XMLContextMenuCreator : IXMLCreator 
    {
        private XMLContextMenus m_parent;
        private IDefaultValueCreator m_defaultValueCreator;

        /// <summary>
        /// 默认值的创建
        /// </summary>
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
        /// <param name="parent">父对象</param>
        public XMLContextMenuCreator(XMLContextMenus parent)
        {
            m_parent = parent;
        }

        /// <summary>
        /// 创建新的 ContextMenu
        /// </summary>
        /// <param name="commandType">命令类型</param>
        /// <returns>新建的 ContextMenu</returns>
        public XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            // The commandType argument is not consulted, so this always builds a context menu.
            XMLContextMenu menu = null;
            // If DefaultValueCreator is null or of another type, the exception is logged. The
            // method then returns null, or a menu whose later defaults were never set.
            try
            {
                PluginInfo pluginInfo = DefaultValueCreator.GetDefaultPluginInfo();
                menu = new XMLContextMenu(pluginInfo, m_parent);

                // 设置默认的 Key
                menu.Key = (DefaultValueCreator as ContextMenuDefaultValueCreator).GetDefaultKey(menu, "ContextMenu");

                // 设置默认的 Text 属性
                menu.Text = menu.Key.ToString();

                menu.Index = (DefaultValueCreator as ContextMenuDefaultValueCreator).GetDefaultIndex(menu);
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
            return menu;
        }
    }
}
