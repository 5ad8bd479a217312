/*
 * Creates new ribbon tabs for one XMLRibbon. Each tab's plugin info, label, index and key come
 * from the DefaultValueCreator assigned to this creator.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 生成XML节点的辅助对象
    /// </summary>
    internal class XMLRibbonItemsCreator : IXMLCreator
    {
        /// <summary>
        /// 主要哪个对象创建子节点
        /// </summary>
        private XMLRibbon m_ribbon;
        /// <summary>
        /// 给XMLCommandBase对象赋默认值的对象接口
        /// </summary>
        private IDefaultValueCreator m_defaultValueCreator;

        /// <summary>
        /// 给XMLCommandBase对象赋默认值的对象接口
        /// </summary>
        public IDefaultValueCreator DefaultValueCreator
        {
            get
            {
                return this.m_defaultValueCreator;
            }
            set
            {
                this.m_defaultValueCreator = value;
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="ribbon"></param>
        public XMLRibbonItemsCreator(XMLRibbon ribbon)
        {
            this.m_ribbon = ribbon;
        }

        /// <summary>
        /// 创建XMLCommandBase对象的子项
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            // DefaultValueCreator must be assigned before this runs. commandType is ignored, and
            // the result is always an XMLRibbonTab whose label and key are both requested from the
            // base text "RibbonTab".
            PluginInfo pluginInfo = this.DefaultValueCreator.GetDefaultPluginInfo();
            return new XMLRibbonTab(pluginInfo, this.m_ribbon) { Label = this.DefaultValueCreator.GetDefaultLabel("RibbonTab"), Index = this.DefaultValueCreator.GetDefaultIndex(), Key = this.DefaultValueCreator.GetDefaultKey("RibbonTab") };
        }
    }
}
