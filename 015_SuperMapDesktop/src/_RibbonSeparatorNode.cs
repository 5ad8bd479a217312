/*
 * Tree node for a ribbon separator in the customization tree, wrapping an XMLRibbonSeparator. It
 * mirrors the gallery item node, with two differences. Its text gets
 * CustomizeResources.String_Ribbon_Separator as an extra GetRealText argument, and it carries a
 * DeleteContextMenu instead of a command menu. Index, lookup and GetXMLBase all forward to the
 * wrapped separator.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon 分隔符节点
    /// </summary>
    internal class _RibbonSeparatorNode : _CustomizeNodeBase
    {
        /// <summary>
        /// Ribbon 分隔符
        /// </summary>
        private XMLRibbonSeparator  m_xmlRibbonSeparator;

        /// <summary>
        /// 获取 _xmlRibbonSeparator 的值
        /// </summary>
        internal XMLRibbonSeparator XMLRibbonSeparator
        {
            get { return m_xmlRibbonSeparator; }
        }

        internal override int NodeIndex
        {
            // Reads and writes the separator's Index, so reordering the node updates the XML
            // model.
            get { return m_xmlRibbonSeparator.Index; }
            set { m_xmlRibbonSeparator.Index = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="_RibbonSeparatorNode"/> class.
        /// </summary>
        /// <param name="xmlRibbonSeparator">The XML ribbon separator.</param>
        internal _RibbonSeparatorNode(XMLRibbonSeparator xmlRibbonSeparator)
            : base(CustomizeNodeType.Separator, xmlRibbonSeparator.Key)
        {
            m_xmlRibbonSeparator = xmlRibbonSeparator;
            // Besides label and key, the separator resource string is passed as the third
            // GetRealText argument.
            Text = GetRealText(xmlRibbonSeparator.Label, xmlRibbonSeparator.Key, CustomizeResources.String_Ribbon_Separator);
            // Uses DeleteContextMenu, not the RibbonCommandContextMenu that gallery items get.
            ContextMenuStrip = new DeleteContextMenu(this);
            PropertiesObject = new RibbonSeparatorProperty(this);
        }

        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
        }

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            // Matches by reference only. A separator has no children, so any other item yields
            // null.
            if (m_xmlRibbonSeparator == xmlBase)
            {
                return this;
            }

            return null;
        }

        internal override XMLCommandBase GetXMLBase()
        {
            return m_xmlRibbonSeparator;
        }
    }
}
