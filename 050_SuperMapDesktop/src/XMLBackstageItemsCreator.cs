/*
 * Builds new backstage commands for the designer under the start menu given to the constructor.
 * For a command type it creates a dropdown button, a tab, a ribbon button or a separator, and
 * seeds key, label and index from DefaultValueCreator. DefaultValueCreator must be assigned before
 * CreateElement is called. Otherwise the exception is caught, its stack trace is written to the
 * application output, and null is returned.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 后台视图命令创建者类
    /// 设计视图右击选择Ribbon或Tab创建Element的处理类
    /// </summary>
    internal class XMLBackstageItemsCreator : IXMLCreator
    {
        /// <summary>
        /// The start menu that becomes the parent of every element created here.
        /// </summary>
        private XMLStartMenu m_parent;
        private IDefaultValueCreator m_defaultValueCreator;

        /// <summary>
        /// Ribbon命令初始化值的创建者。
        /// </summary>
        public IDefaultValueCreator DefaultValueCreator
        {
            get { return m_defaultValueCreator; }
            set { m_defaultValueCreator = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent">父级</param>
        public XMLBackstageItemsCreator(XMLStartMenu parent)
            : base()
        {
            m_parent = parent;
        }

        /// <summary>
        /// 创建ribbon组件
        /// </summary>
        /// <param name="commandType">命令类型</param>
        /// <returns>命令类的实例</returns>
        public XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLRibbonCommand xmlRibbonItem = null;
            try
            {
                // The default plugin info is fetched before the type check, so it is requested
                // even for types that produce no element.
                PluginInfo pluginInfo = this.DefaultValueCreator.GetDefaultPluginInfo();
                if (commandType == XMLCommandType.BackstageButtonDropDown)
                {
                    // Only the dropdown gets a Key, and its label is that same generated key; the
                    // other types get a generated label instead.
                    xmlRibbonItem = new XMLBackstageButtonDropdown(pluginInfo, m_parent);

                    (xmlRibbonItem as XMLBackstageButtonDropdown).Key = DefaultValueCreator.GetDefaultKey("BackstageButtonDropDown");
                    (xmlRibbonItem as XMLBackstageButtonDropdown).Label = (xmlRibbonItem as XMLBackstageButtonDropdown).Key;
                    (xmlRibbonItem as XMLBackstageButtonDropdown).Index = DefaultValueCreator.GetDefaultIndex();
                }
                else if (commandType == XMLCommandType.BackstageTab)
                {
                    xmlRibbonItem = new XMLBackstageTab(pluginInfo, m_parent);

                    (xmlRibbonItem as XMLBackstageTab).Label = DefaultValueCreator.GetDefaultLabel("BackstageTab");
                    (xmlRibbonItem as XMLBackstageTab).Index = DefaultValueCreator.GetDefaultIndex();
                }
                else if (commandType == XMLCommandType.Button)
                {
                    xmlRibbonItem = new XMLRibbonButton(pluginInfo, m_parent);

                    (xmlRibbonItem as XMLRibbonButton).Label = DefaultValueCreator.GetDefaultLabel("Button");
                    (xmlRibbonItem as XMLRibbonButton).Index = DefaultValueCreator.GetDefaultIndex();
                }
                else if (commandType == XMLCommandType.Separator)
                {
                    xmlRibbonItem = new XMLRibbonSeparator(pluginInfo, m_parent);

                    (xmlRibbonItem as XMLRibbonSeparator).Label = DefaultValueCreator.GetDefaultLabel("Separator");
                    (xmlRibbonItem as XMLRibbonSeparator).Index = DefaultValueCreator.GetDefaultIndex();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // Null is returned for any command type not handled above, and when creation threw.
            return xmlRibbonItem;
        }

    
    }
}
