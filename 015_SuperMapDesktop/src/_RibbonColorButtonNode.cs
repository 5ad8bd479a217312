/*
 * Tree node for one ribbon color button. It wraps an XMLRibbonColorButton, titles itself from the
 * label or key, and attaches the shared command context menu and a RibbonColorButtonProperty for
 * the property grid. FindNodeByXMLBase compares only its own XML object, and LoadXMLRibbonElement
 * adds nothing beyond the base call.
 */
using System;
using System.Windows.Forms;

using Janus.Windows.Ribbon;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 皇带按钮面板节点
    /// </summary>
    internal class _RibbonColorButtonNode : _CustomizeNodeBase
    {
        private XMLRibbonColorButton m_xmlRibbonColorButton;

        /// <summary>
        /// 皇带按钮面板节点
        /// </summary>
        internal XMLRibbonColorButton XMLRibbonColorButton
        {
            get
            {
                return m_xmlRibbonColorButton;
            }
        }

        internal override int NodeIndex
        {
            get
            {
                // NodeIndex is stored on the XML command's Index, so an index change made through
                // the node is kept with the command data itself.
                return m_xmlRibbonColorButton.Index;
            }
            set
            {
                m_xmlRibbonColorButton.Index = value;
            }
        }
        internal _RibbonColorButtonNode(XMLRibbonColorButton xmlRibbonColorButton)
            : base(CustomizeNodeType.ColorButton, xmlRibbonColorButton.Key)
        {
            m_xmlRibbonColorButton = xmlRibbonColorButton;
            this.Text = GetRealText(m_xmlRibbonColorButton.Label, m_xmlRibbonColorButton.Key);
            // The context menu and the property object both receive this node, so they act on the
            // same wrapped button.
            this.ContextMenuStrip = new RibbonCommandContextMenu(this);
            PropertiesObject = new RibbonColorButtonProperty(this);
        }

        /// <summary>
        /// 添加节点到界面中
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
        }

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            if (m_xmlRibbonColorButton == xmlBase)
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取 节点对象相关联的XMLCommandBase 对象
        /// </summary>
        /// <returns></returns>
        internal override XMLCommandBase GetXMLBase()
        {
            return m_xmlRibbonColorButton;

        }
    }
}
