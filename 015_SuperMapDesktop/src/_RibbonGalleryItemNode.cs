/*
 * Tree node for one gallery item in the ribbon customization tree, wrapping an
 * XMLRibbonGalleryItem. The constructor sets the text from the item's label and key and attaches a
 * RibbonCommandContextMenu and a RibbonGalleryItemProperty. The overrides forward the index, the
 * lookup and GetXMLBase to the wrapped XML item.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _RibbonGalleryItemNode:_CustomizeNodeBase
    {
        /// <summary>
        /// ribbon 库节点选项
        /// </summary>
        private XMLRibbonGalleryItem m_xmlRibbonGalleryItem;
        /// <summary>
        /// ribbon 库节点选项
        /// </summary>
        internal XMLRibbonGalleryItem XMLRibbonGalleryItem
        {
            get { return m_xmlRibbonGalleryItem; }
        }

        internal override int NodeIndex
        {
            // Reads and writes the XML item's Index, so a change of node position is stored in the
            // XML model.
            get { return m_xmlRibbonGalleryItem.Index; }
            set { m_xmlRibbonGalleryItem.Index = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="_RibbonGalleryItemNode"/> class.
        /// </summary>
        /// <param name="xmlRibbonGalleryItem">The XML ribbon gallery item.</param>
        internal _RibbonGalleryItemNode(XMLRibbonGalleryItem xmlRibbonGalleryItem)
            : base(CustomizeNodeType.GalleryItem, xmlRibbonGalleryItem.Key)
        {
            m_xmlRibbonGalleryItem = xmlRibbonGalleryItem;
            // The displayed text is derived from the item's label and key by GetRealText.
            Text = GetRealText(xmlRibbonGalleryItem.Label, xmlRibbonGalleryItem.Key);
            ContextMenuStrip = new RibbonCommandContextMenu(this);
            PropertiesObject = new RibbonGalleryItemProperty(this);
        }

        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
        }

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            // Matches by reference only. The node has no children to search, so any other item
            // yields null.
            if (m_xmlRibbonGalleryItem == xmlBase)
            {
                return this;
            }

            return null;
        }

        internal override XMLCommandBase GetXMLBase()
        {
            // Returns the same object that was given to the constructor.
            return m_xmlRibbonGalleryItem;
        }
    }
}
