/*
 * Creates new dock bar or dock bar group elements with defaults from an assigned default value
 * creator, attached to the parent command.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// DockBar 的创建类
    /// </summary>
    internal class XMLDockBarBaseCreator:IXMLCreator 
    {
        private XMLCommandBase m_parent;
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
        public XMLDockBarBaseCreator(XMLCommandBase parent)
        {
            m_parent = parent;
        }

        #region IXMLCreator 成员

        /// <summary>
        /// A DockBarGroup receives a default key and index, and a DockBar receives an index and a
        /// label. Any other command type returns null. If the creator throws, the error is logged
        /// and the element may come back with only some defaults set.
        /// </summary>
        public XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLDockBarBase dockBar = null;
            try
            {
                PluginInfo pluginInfo = this.DefaultValueCreator.GetDefaultPluginInfo();
                if (commandType == XMLCommandType.DockBarGroup)
                {
                    dockBar = new XMLDockBarGroup(pluginInfo, m_parent);
                    (dockBar as XMLDockBarGroup).Key = this.DefaultValueCreator.GetDefaultKey("DockBarGroup");
                    (dockBar as XMLDockBarGroup).Index = this.DefaultValueCreator.GetDefaultIndex();
                }
                else if (commandType == XMLCommandType.DockBar)
                {
                    dockBar = new XMLDockBar(pluginInfo, m_parent);
                    (dockBar as XMLDockBar).Index = this.DefaultValueCreator.GetDefaultIndex();
                    (dockBar as XMLDockBar).Label = this.DefaultValueCreator.GetDefaultLabel("DockBar");
                }
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
            return dockBar;
        }

        #endregion
    }
}
