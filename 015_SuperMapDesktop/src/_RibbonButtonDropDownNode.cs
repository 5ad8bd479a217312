/*
 * Tree node for a ribbon drop-down button that owns an XML definition and child commands.
 * Construction sets the caption, right-click menu and property-grid object. LoadXMLRibbonElement
 * then builds child nodes from the definition's Items. CreateNode adds a new element to the
 * definition and its matching tree node together. FindNodeByXMLBase checks this node, then its
 * children depth-first, and CanPasteFrom limits pasting to plain ribbon command types.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// ButtonDropDown节点
    /// </summary>
    internal class _RibbonButtonDropDownNode : _RibbonCommandsNodeBase
    {
        /// <summary>
        /// 保存ButtonDropDown对应的XMLRibbonButtonDropdown
        /// </summary>
        private XMLRibbonButtonDropdown m_xmlRibbonButtonDropDown;
        /// <summary>
        /// Read-only access to the definition this node was built from.
        /// </summary>
        internal XMLRibbonButtonDropdown XMLRibbonButtonDropDown
        {
            get
            {
                return this.m_xmlRibbonButtonDropDown;
            }
        }

        /// <summary>
        /// The node's position is the definition's Index, so a reorder through NodeIndex changes
        /// the saved order directly.
        /// </summary>
        internal override int NodeIndex
        {
            get
            {
                return this.m_xmlRibbonButtonDropDown.Index;
            }
            set
            {
                this.m_xmlRibbonButtonDropDown.Index = value;
            }
        }

        /// <summary>
        /// _RibbonButtonDropDownNode构造函数
        /// </summary>
        /// <param name="xmlRibbonButtonDropDown"></param>
        internal _RibbonButtonDropDownNode(XMLRibbonButtonDropdown xmlRibbonButtonDropDown)
            : base(CustomizeNodeType.ButtonDropDown, xmlRibbonButtonDropDown.Key)
        {
            this.m_xmlRibbonButtonDropDown = xmlRibbonButtonDropDown;
            this.Text = GetRealText(xmlRibbonButtonDropDown.Label, xmlRibbonButtonDropDown.Key);
            
            this.ContextMenuStrip = new RibbonButtonDropDownContextMenu(this);
            this.PropertiesObject = new RibbonDropDownProperty(this);
        }

        /// <summary>
        /// 加载XmlRibbon元素
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            // Base loading runs first, then each entry in the drop-down's own Items becomes a
            // child node.
            base.LoadXMLRibbonElement();
            this.LoadRibbonCommands(this.m_xmlRibbonButtonDropDown.Items);
        }

        /// <summary>
        /// 查找需要的节点
        /// </summary>
        /// <param name="xmlBase"></param>
        /// <returns></returns>
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            _CustomizeNodeBase nodeFinded = null;
            // This node is checked first, then each child in order, and the first match found is
            // returned. The result is null when nothing in this subtree matches.
            if (this.m_xmlRibbonButtonDropDown == xmlBase)
            {
                nodeFinded = this;
            }
            else
            {
                for (int i = 0; i < this.Nodes.Count; i++)
                {
                    nodeFinded = (this.Nodes[i] as _CustomizeNodeBase).FindNodeByXMLBase(xmlBase);
                    if (nodeFinded != null)
                    {
                        break;
                    }
                }
            }
            return nodeFinded;
        }

        /// <summary>
        /// 返回XMLBase
        /// </summary>
        /// <returns></returns>
        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlRibbonButtonDropDown;
        }

        /// <summary>
        /// 创建指定类型的结点
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase nodeCreated = null;
            try
            {
                // The element is created in the definition first and the tree node is built from
                // it, so tree and XML stay paired. If CreateElement or the node factory throws,
                // null is returned; if AddNode throws, the created node is still returned.
                XMLCommandBase newCommand = this.m_xmlRibbonButtonDropDown.CreateElement(commandType);
                nodeCreated = _CustomizeNodeBase.CreateNode(newCommand);

                this.AddNode(nodeCreated);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return nodeCreated;
        }

        /// <summary>
        /// 指定节点是否能够粘贴
        /// </summary>
        /// <param name="sourceNode">要粘贴的节点</param>
        /// <returns></returns>
        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            bool result = false;
            try
            {
                // Ten source types are accepted, from Button through TextBox. Any other type, for
                // example GalleryItem or PluginInfo, returns false. A null source throws inside
                // the try, is logged, and also returns false.
                switch (sourceNode.NodeType)
                {
                    case CustomizeNodeType.Button:
                    case CustomizeNodeType.ButtonDropDown:
                    case CustomizeNodeType.CheckBox:
                    case CustomizeNodeType.ColorButton:
                    case CustomizeNodeType.ComboBox:
                    case CustomizeNodeType.Gallery:
                    case CustomizeNodeType.IntegerUpDown:
                    case CustomizeNodeType.Label:
                    case CustomizeNodeType.Separator:
                    case CustomizeNodeType.TextBox:
                        result = true;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
