/*
 * Builds a new ribbon group for a tab, taking its plugin info, label, index and key from
 * DefaultValueCreator, which must be assigned before CreateElement is called.
 */
using System;

namespace SuperMap.Desktop
{
	internal class XMLRibbonTabItemsCreator : SuperMap.Desktop.IXMLCreator
	{
		private XMLRibbonTab m_ribbonTab;

		private SuperMap.Desktop.IDefaultValueCreator m_defaultValueCreator;

		public SuperMap.Desktop.IDefaultValueCreator DefaultValueCreator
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

		public XMLRibbonTabItemsCreator(XMLRibbonTab tab)
		{
			m_ribbonTab = tab;
		}

		/// <summary>
		/// The commandType argument is ignored; every call yields an XMLRibbonGroup whose label and
		/// key both start from "RibbonGroup".
		/// </summary>
		public SuperMap.Desktop.XMLCommandBase CreateElement(SuperMap.Desktop.XMLCommandType commandType)
		{
			SuperMap.Desktop.PluginInfo pluginInfo = DefaultValueCreator.GetDefaultPluginInfo();
			XMLRibbonGroup group = new XMLRibbonGroup(pluginInfo, m_ribbonTab);
			group.Label = DefaultValueCreator.GetDefaultLabel("RibbonGroup");
			group.Index = DefaultValueCreator.GetDefaultIndex();
			group.Key = DefaultValueCreator.GetDefaultKey("RibbonGroup");
			return group;
		}
	}
}
