/*
 * Creates the gallery items that go into one gallery item group; each takes its plugin info, label
 * and index from the assigned default-value creator.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 相册项组（XMLRibbonGalleryItemGroup）中的相册项（XMLRibbonGalleryItem）的创建器
    /// 可以在当前类中添加创建xml元素的方法。
    /// </summary>
    internal class XMLRibbonGalleryItemGroupItemCreator : IXMLCreator
    {
        private XMLRibbonGalleryItemGroup m_galleryItemGroup;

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
        /// <param name="galleryItemGroup"></param>
        public XMLRibbonGalleryItemGroupItemCreator(XMLRibbonGalleryItemGroup galleryItemGroup)
        {
            m_galleryItemGroup = galleryItemGroup;
        }

        /// <summary>
        /// The command type argument is never examined, so every call yields an
        /// XMLRibbonGalleryItem. There is no try/catch here, so an unset DefaultValueCreator throws
        /// straight to the caller.
        /// </summary>
        public XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            PluginInfo pluginInfo = DefaultValueCreator.GetDefaultPluginInfo();

            XMLRibbonGalleryItem gallryItem = new XMLRibbonGalleryItem(pluginInfo, m_galleryItemGroup);
            gallryItem.Label = DefaultValueCreator.GetDefaultLabel("GalleryItem");
            // Gallery items start with an empty key rather than a generated one.
            gallryItem.Key = string.Empty;
            gallryItem.Index = DefaultValueCreator.GetDefaultIndex();

            return gallryItem;
        }
    }
}
