/*
 * Tree node for a ribbon label. It wraps an XMLRibbonLabel, maps NodeIndex to that object's Index,
 * titles itself from the label or key, and attaches the shared command context menu and a
 * RibbonLabelProperty. GetXMLBase returns the wrapped object, and FindNodeByXMLBase matches only
 * that object.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 皇带标签节点
    /// </summary>
    internal class _RibbonLabelNode : _CustomizeNodeBase
    {
        private XMLRibbonLabel m_xmlRibbonLabel;

        /// <summary>
        /// 皇带标签节点
        /// </summary>
        internal XMLRibbonLabel XMLRibbonLabel
        {
            get
            {
                return m_xmlRibbonLabel;
            }
        }


        internal override int NodeIndex
        {
            get
            {
                return m_xmlRibbonLabel.Index;
            }
            set
            {
                m_xmlRibbonLabel.Index = value;
            }
        }

        internal _RibbonLabelNode(XMLRibbonLabel xmlRibbonLabel)
            : base(CustomizeNodeType.Label, xmlRibbonLabel.Key)
        {
            m_xmlRibbonLabel = xmlRibbonLabel;
            // GetRealText gets only the label and key here, with no fallback resource string like
            // the one the dialog box launcher node passes.
            this.Text = GetRealText(m_xmlRibbonLabel.Label, m_xmlRibbonLabel.Key);
            this.ContextMenuStrip = new RibbonCommandContextMenu(this);
            PropertiesObject = new RibbonLabelProperty(this);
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
            // A match returns this node; anything else returns null without asking any child node.
            if (m_xmlRibbonLabel == xmlBase)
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
            return m_xmlRibbonLabel;

        }

    }
}
