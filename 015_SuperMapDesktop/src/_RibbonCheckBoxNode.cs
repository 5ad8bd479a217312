/*
 * Leaf tree node for a ribbon check box, built from one XMLRibbonCheckBox definition. It takes its
 * caption from the definition's label and key, uses the copy/cut/delete command menu and a
 * check-box property object, and keeps its position in the definition's Index. It loads no child
 * commands, and a lookup by definition matches only this node itself.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// CheckBox节点
    /// </summary>
    internal class _RibbonCheckBoxNode : _CustomizeNodeBase
    {
        /// <summary>
        /// 保存CheckBox节点对应的XMLRibbonCheckBox
        /// </summary>
        private XMLRibbonCheckBox m_xmlRibbonCheckBox;
        internal XMLRibbonCheckBox XMLRibbonCheckBox
        {
            get
            {
                return this.m_xmlRibbonCheckBox;
            }
        }

        /// <summary>
        /// Index is read from and written to the definition, so moving the node changes its saved
        /// position.
        /// </summary>
        internal override int NodeIndex
        {
            get
            {
                return this.m_xmlRibbonCheckBox.Index;
            }
            set
            {
                this.m_xmlRibbonCheckBox.Index = value;
            }
        }

        /// <summary>
        /// _RibbonCheckBoxNode构造函数
        /// </summary>
        /// <param name="xmlRibbonCheckBox"></param>
        internal _RibbonCheckBoxNode(XMLRibbonCheckBox xmlRibbonCheckBox)
            : base(CustomizeNodeType.CheckBox, xmlRibbonCheckBox.Key)
        {
            this.m_xmlRibbonCheckBox = xmlRibbonCheckBox;
            this.Text = GetRealText(xmlRibbonCheckBox.Label, xmlRibbonCheckBox.Key);

            this.ContextMenuStrip = new RibbonCommandContextMenu(this);
            this.PropertiesObject = new RibbonCheckBoxProperty(this);
        }

        /// <summary>
        /// 加载XmlRibbon元素
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            // Only the base loading runs; no child commands are loaded for a check box.
            base.LoadXMLRibbonElement();
        }

        /// <summary>
        /// 查找需要的节点
        /// </summary>
        /// <param name="xmlBase"></param>
        /// <returns></returns>
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            // There is no recursion: this node is returned for its own definition and null for any
            // other.
            if (this.m_xmlRibbonCheckBox == xmlBase)
            {
                return this;
            }
            return null;
        }

        /// <summary>
        /// 返回XMLBase
        /// </summary>
        /// <returns></returns>
        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlRibbonCheckBox;
        }
    }
}
