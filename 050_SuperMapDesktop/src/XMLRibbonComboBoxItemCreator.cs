/*
 * Creates new combo box item commands for a single combo box, filling in plugin info and a default
 * label from the assigned default-value creator. That creator must be set before CreateElement is
 * called.
 */
using System;
namespace SuperMap.Desktop
{
    internal class XMLRibbonComboBoxItemCreator : IXMLCreator
    {
        private XMLRibbonComboBox m_parent = null;
        private IDefaultValueCreator m_defaultValueCreator = null;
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

        public XMLRibbonComboBoxItemCreator(XMLRibbonComboBox parent)
        {
            m_parent = parent;
        }

        #region IXMLCreator 成员

        /// <summary>
        /// Ignores the command type and always makes an item. Without a DefaultValueCreator the
        /// call fails, the error is logged and null is returned. If only the label lookup fails,
        /// the item comes back without text.
        /// </summary>
        public XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLRibbonComboBoxItem ComboBoxItem = null;
            try
            {
                PluginInfo pluginInfo = DefaultValueCreator.GetDefaultPluginInfo();
                ComboBoxItem = new XMLRibbonComboBoxItem(pluginInfo, m_parent);
                ComboBoxItem.Text = DefaultValueCreator.GetDefaultLabel("ComboBoxItem");
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return ComboBoxItem;
        }

        #endregion
    }
}
