/*
 * Represents a backstage drop-down button in the customization tree as a node that wraps an
 * XMLBackstageButtonDropdown. The constructor attaches the drop-down context menu and a property
 * object. LoadXMLRibbonElement then builds one child node per XML item: buttons become
 * _BackstageTabItemNode and separators become _RibbonSeparatorNode. CreateNode makes a new XML
 * element together with its matching child node. CanPasteFrom accepts only button and separator
 * nodes, matching the two child kinds the node can build.
 */
using System;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 下拉按钮节点
    /// </summary>
    internal class _BackstageButtonDropDownNode : _CustomizeNodeBase
    {

        /// <summary>
        /// 简要说明节点对应的XMLBase
        /// </summary>
        XMLBackstageButtonDropdown m_xmlBackstageButtonDropDown;
        internal XMLBackstageButtonDropdown XMLBackstageButtonDropDown
        {
            get
            {
                return m_xmlBackstageButtonDropDown;
            }
        }

        /// <summary>
        /// 返回/设置节点所对应XMLRibbonCommand在其父元素中的索引
        /// </summary>
        internal override int NodeIndex
        {
            get
            {
                // The index lives on the XML element, so reordering the node writes straight into
                // the XML order value.
                return this.m_xmlBackstageButtonDropDown.Index;
            }
            set
            {
                this.m_xmlBackstageButtonDropDown.Index = value;
            }
        }

        internal _BackstageButtonDropDownNode(XMLBackstageButtonDropdown xmlBackstageButtonDropDown)
            : base(CustomizeNodeType.BackstageButtonDropDown, xmlBackstageButtonDropDown.Key)
        {
            this.m_xmlBackstageButtonDropDown = xmlBackstageButtonDropDown;
            this.Text = xmlBackstageButtonDropDown.Label;
            this.ContextMenuStrip = new BackstageButtonDropDownContextMenu(this);
            this.PropertiesObject = new BackstageButtonDropDownProperty(this);
        }

        /// <summary>
        /// 通过此XMLRibbonbase查找对应的节点
        /// </summary>
        /// <param name="xmlBase"></param>
        /// <returns></returns>
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            _CustomizeNodeBase returnNode = null;
            // This is a reference comparison: the node matches only the exact XML object it wraps,
            // not an equal copy.
            if (this.m_xmlBackstageButtonDropDown == xmlBase)
            {
                returnNode = this;
            }
            else
            {
                // Searches children depth-first and stops at the first subtree that returns a
                // node. Returns null when nothing matches.
                for (int i = 0; i < this.Nodes.Count; i++)
                {
                    returnNode = (this.Nodes[i] as _CustomizeNodeBase).FindNodeByXMLBase(xmlBase);
                    if (returnNode != null)
                    {
                        break;
                    }
                }
            }
            return returnNode;
        }

        /// <summary>
        /// 从XML配置文件加载控件属性
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            // The base class loads first, and the child nodes are added after it.
            base.LoadXMLRibbonElement();
            try
            {
                for (int i = 0; i < this.m_xmlBackstageButtonDropDown.Items.Count; i++)
                {
                    _CustomizeNodeBase childNode = null;
                    XMLRibbonCommand xmlRibbonCommand = this.m_xmlBackstageButtonDropDown.Items[i];
                    if (xmlRibbonCommand is XMLRibbonButton)
                    {
                        childNode = new _BackstageTabItemNode(xmlRibbonCommand as XMLRibbonButton);
                    }
                    else if (xmlRibbonCommand is XMLRibbonSeparator)
                    {
                        childNode = new _RibbonSeparatorNode(xmlRibbonCommand as XMLRibbonSeparator);
                    }
                    // An item that is neither a button nor a separator leaves childNode null. The
                    // resulting exception is caught below, which ends the loop, so later items are
                    // not loaded.
                    childNode.LoadXMLRibbonElement();
                    this.AddNode(childNode);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase returnCustomNode = null;
            try
            {
                // The drop-down's CreateElement creates the XML element first; it is then wrapped
                // in the node type that matches commandType.
                XMLCommandBase xmlClone = this.m_xmlBackstageButtonDropDown.CreateElement(commandType);
                if (commandType == XMLCommandType.Button)
                {
                    returnCustomNode = new _BackstageTabItemNode(xmlClone as XMLRibbonButton);
                }
                else if (commandType == XMLCommandType.Separator)
                {
                    returnCustomNode = new _RibbonSeparatorNode(xmlClone as XMLRibbonSeparator);
                }
                this.AddNode(returnCustomNode);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Returns null if an exception was caught.
            return returnCustomNode;
        }

        internal override XMLCommandBase GetXMLBase()
        {
            return this.XMLBackstageButtonDropDown;
        }
        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            bool canPaste = false;
            try
            {
                // A null sourceNode throws here and is caught and logged, so the result is false.
                if (sourceNode.NodeType == CustomizeNodeType.Button ||
                    sourceNode.NodeType == CustomizeNodeType.Separator)
                {
                    canPaste = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return canPaste;
        }
    }
}
