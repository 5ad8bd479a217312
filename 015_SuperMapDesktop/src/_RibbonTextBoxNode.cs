/*
 * Wraps one ribbon text box XML object as a customization-tree node. It gets the command context
 * menu and a text box property object. Lookup by XML object succeeds only for this node's own
 * instance, compared by reference.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _RibbonTextBoxNode : _CustomizeNodeBase
    {
        private XMLRibbonTextBox m_xmlRibbonTextBox;

        internal XMLRibbonTextBox XMLRibbonTextBox
        {
            get
            {
                return this.m_xmlRibbonTextBox;
            }
        }

        /// <summary>
        /// 节点的Index
        /// </summary>
        internal override int NodeIndex
        {
            get
            {
                // Reading or writing NodeIndex changes the XML text box's Index directly, so
                // AddNode orders siblings by the value saved in the XML.
                return m_xmlRibbonTextBox.Index;
            }
            set
            {
                m_xmlRibbonTextBox.Index = value;
            }
        }


        internal _RibbonTextBoxNode(XMLRibbonTextBox xmlRibbonTextBox)
            : base(CustomizeNodeType.TextBox, xmlRibbonTextBox.Key)
        {
            this.m_xmlRibbonTextBox = xmlRibbonTextBox;
            // An empty or null Label falls back to the Key, for example label "" and key "Find"
            // shows "Find".
            this.Text = this.GetRealText(xmlRibbonTextBox.Label, xmlRibbonTextBox.Key);
            this.ContextMenuStrip = new RibbonCommandContextMenu(this);
            this.PropertiesObject = new RibbonTextBoxProperty(this);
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
            if (this.m_xmlRibbonTextBox == xmlBase)
            {
                return this;
            }
            return null;
        }

        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlRibbonTextBox;
        }
    }
}
