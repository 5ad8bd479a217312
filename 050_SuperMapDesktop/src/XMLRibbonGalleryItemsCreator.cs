/*
 * Creates the children of a ribbon gallery: buttons, drop-down buttons, separators and gallery
 * item groups, each parented to the gallery given to the constructor. Defaults come from
 * DefaultValueCreator, which must be a RibbonGalleryItemsDefaultValueCreator because labels,
 * indexes and keys are requested per command type through that view of it. Failures are logged to
 * the application output, and the element built so far, or null, is returned.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 相册项（XMLRibbonGalleryItemGroup）创建器
    /// 可以在当前类中添加创建xml元素的方法。
    /// </summary>
    internal class XMLRibbonGalleryItemsCreator : IXMLCreator
    {
        private XMLRibbonGallery m_gallery;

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
        /// 转换成RibbonGalleryItemsDefaultValueCreator类型的对象
        /// </summary>
        public RibbonGalleryItemsDefaultValueCreator GalleryItemsDefaultValueCreator
        {
            get
            {
                // The as cast gives null when the assigned creator is of another type, and the
                // first label request then throws.
                return DefaultValueCreator as RibbonGalleryItemsDefaultValueCreator;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="gallery"></param>
        public XMLRibbonGalleryItemsCreator(XMLRibbonGallery gallery)
        {
            m_gallery = gallery;
        }

        public XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLCommandBase element = null;

            try
            {
                // Read from the field directly. If it is null, the exception comes before any
                // element exists, so null is returned.
                PluginInfo pluginInfo = m_defaultValueCreator.GetDefaultPluginInfo();

                // Only these four command types build anything; any other type returns null
                // without logging.
                if (commandType == XMLCommandType.Button)
                {
                    // Example: with a creator of the wrong type, the button is constructed and the
                    // label call throws. The catch logs it, and the button is returned with no
                    // label or index set.
                    element = new XMLRibbonButton(pluginInfo, m_gallery);

                    (element as XMLRibbonButton).Label = GalleryItemsDefaultValueCreator.GetDefaultLabel(commandType, "Button");
                    (element as XMLRibbonButton).Index = GalleryItemsDefaultValueCreator.GetDefaultIndex(commandType);
                }
                else if (commandType == XMLCommandType.ButtonDropdown)
                {
                    // Drop-downs and item groups also receive a generated key, set after label and
                    // index; buttons and separators get none.
                    element = new XMLRibbonButtonDropdown(pluginInfo, m_gallery);

                    (element as XMLRibbonButtonDropdown).Label = GalleryItemsDefaultValueCreator.GetDefaultLabel(commandType, "ButtonDropDown");
                    (element as XMLRibbonButtonDropdown).Index = GalleryItemsDefaultValueCreator.GetDefaultIndex(commandType);
                    (element as XMLRibbonButtonDropdown).Key = GalleryItemsDefaultValueCreator.GetDefaultKey(commandType, "ButtonDropDown");
                }
                else if (commandType == XMLCommandType.Separator)
                {
                    element = new XMLRibbonSeparator(pluginInfo, m_gallery);

                    (element as XMLRibbonSeparator).Label = GalleryItemsDefaultValueCreator.GetDefaultLabel(commandType, "Separator");
                    (element as XMLRibbonSeparator).Index = GalleryItemsDefaultValueCreator.GetDefaultIndex(commandType);

                }
                else if (commandType == XMLCommandType.GalleryItemGroup)
                {
                    element = new XMLRibbonGalleryItemGroup(pluginInfo, m_gallery);

                    (element as XMLRibbonGalleryItemGroup).Label = GalleryItemsDefaultValueCreator.GetDefaultLabel(commandType, "GalleryItemGroup");
                    (element as XMLRibbonGalleryItemGroup).Index = GalleryItemsDefaultValueCreator.GetDefaultIndex(commandType);
                    (element as XMLRibbonGalleryItemGroup).Key = GalleryItemsDefaultValueCreator.GetDefaultKey(commandType, "GalleryItemGroup");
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
