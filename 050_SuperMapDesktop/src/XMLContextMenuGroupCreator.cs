/*
 * Creates new, empty context-menu groups under the parent that is fixed at construction.
 * CreateElement takes the plugin, key and index from DefaultValueCreator, which must be set
 * beforehand, and also copies the default key into the label. Any failure, including an unset
 * DefaultValueCreator, is logged and yields null.
 */
using System;

namespace SuperMap.Desktop
{
    internal class XMLContextMenuGroupCreator : IXMLCreator
    {
        private XMLCommandBase m_parent;
        private IDefaultValueCreator m_defaultValueCreator;

        #region IXMLCreator 成员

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

        #endregion

        public XMLContextMenuGroupCreator(XMLCommandBase parent)
        {
            m_parent = parent;
        }

        public XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLContextMenuGroup xmlContextMenuGroup = null;
            try
            {
                PluginInfo pluginInfo = DefaultValueCreator.GetDefaultPluginInfo();
                xmlContextMenuGroup = new XMLContextMenuGroup(pluginInfo, m_parent);
                // The default key is requested using the ContextMenuGroup type name.
                xmlContextMenuGroup.Key = DefaultValueCreator.GetDefaultKey(XMLCommandType.ContextMenuGroup.ToString());
                xmlContextMenuGroup.Text = xmlContextMenuGroup.Key;
                xmlContextMenuGroup.Index = DefaultValueCreator.GetDefaultIndex();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return xmlContextMenuGroup;
        }
    }
}
