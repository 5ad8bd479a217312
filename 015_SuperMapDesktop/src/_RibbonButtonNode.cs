/*
 * Wraps one ribbon button XML object as a customization-tree node. The caption falls back to the
 * key when the label is empty, the sort index lives on the XML button, and lookup by XML object
 * matches only this node, by reference.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _RibbonButtonNode : _CustomizeNodeBase
    {
        private XMLRibbonButton m_xmlRibbonButton;

        internal XMLRibbonButton XMLRibbonButton
        {
            get
            {
                return this.m_xmlRibbonButton;
            }
        }

        /// <summary>
        /// 节点的Index
        /// </summary>
        internal override int NodeIndex
        {
            get
            {
                return m_xmlRibbonButton.Index;
            }
            set
            {
                m_xmlRibbonButton.Index = value;
            }
        }


        /// <summary>
        /// The base constructor reads Key before this body runs, so a null button throws there; the
        /// static factory catches that and returns null instead of a node.
        /// </summary>
        internal _RibbonButtonNode(XMLRibbonButton xmlRibbonButton)
            : base(CustomizeNodeType.Button, xmlRibbonButton.Key)
        {
            this.m_xmlRibbonButton = xmlRibbonButton;
            this.Text = this.GetRealText(xmlRibbonButton.Label, xmlRibbonButton.Key);
            this.ContextMenuStrip = new RibbonCommandContextMenu(this);
            this.PropertiesObject = new RibbonButtonProperty(this);
        }
        /// <summary>
        /// 加载相应的UI元素
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
        }

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            if (this.m_xmlRibbonButton == xmlBase)
            {
                return this;
            }
            return null;
        }

        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlRibbonButton;
        }
    }
}
