/*
 * Tree node for a ribbon combo box in the plugin tools tree, tied to one XMLRibbonComboBox.
 * Construction sets the node type to ComboBox, takes the text from label and key, and attaches a
 * RibbonComboBoxContextMenu and a RibbonComboBoxProperty. Its children are _RibbonComboBoxItemNode
 * objects, built from the XML items on load or made by CreateNode, which creates the XML element
 * before the tree node. Lookups by XML object descend through the children, and only combo box
 * items are accepted for pasting.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 插件工具树 ComboBox 节点类
    /// </summary>
    internal class _RibbonComboBoxNode : _CustomizeNodeBase
    {
        /// <summary>
        /// ComBoBox XML 的引用
        /// </summary>
        private XMLRibbonComboBox m_xmlRibbonComboBox;

        /// <summary>
        /// 获取 ComboBox 节点对应的 XmlRibbonComboBox 配置对象
        /// </summary>
        internal XMLRibbonComboBox XMLRibbonComboBox
        {
            get
            {
                return this.m_xmlRibbonComboBox;
            }
        }

        /// <summary>
        /// 节点的索引
        /// </summary>
        internal override int NodeIndex
        {
            get
            {
                // The node index has no storage of its own; it is the XML object's Index.
                return this.m_xmlRibbonComboBox.Index;
            }

            set
            {
                this.m_xmlRibbonComboBox.Index = value;
            }
        }

        /// <summary>
        /// _RibbonComboBoxNode 的构造函数
        /// </summary>
        /// <param name="xmlRibbonComboBox">
        /// 对应的 XmlRibbonComboBox 配置对象
        /// </param>
        internal _RibbonComboBoxNode(XMLRibbonComboBox xmlRibbonComboBox)
            : base(CustomizeNodeType.ComboBox, xmlRibbonComboBox.Key)
        {
            this.m_xmlRibbonComboBox = xmlRibbonComboBox;
            this.Text = GetRealText(xmlRibbonComboBox.Label, xmlRibbonComboBox.Key);
            // The menu and the property object both receive this node, so they act on the same XML
            // object.
            this.ContextMenuStrip = new RibbonComboBoxContextMenu(this);
            // RibbonComboBoxProperty reads and writes this node's XMLRibbonComboBox; its ID setter
            // also updates this node's Text.
            this.PropertiesObject = new RibbonComboBoxProperty(this);
        }

        /// <summary>
        /// 初始化自身节点的子树节点
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
            // For example, with three XML items, three child nodes are appended in index order 0,
            // 1, 2, and each is loaded right after it is added.
            for (int i = 0; i < this.m_xmlRibbonComboBox.Items.Count; i++)
            {
                XMLRibbonComboBoxItem comboItem = this.m_xmlRibbonComboBox.Items[i];
                _RibbonComboBoxItemNode node = new _RibbonComboBoxItemNode(comboItem);
                this.AddNode(node);
                node.LoadXMLRibbonElement();
            }
        }

        /// <summary>
        /// 根据指定的 XMLCommandBase 在节点树里查找节点
        /// </summary>
        /// <returns>查找的节点</returns>
        /// <param name="xmlBase">xmlBase</param>
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            _CustomizeNodeBase result = null;
            // This node is checked first; children are searched only if it does not match.
            if (this.m_xmlRibbonComboBox == xmlBase)
            {
                result = this;
            }
            else
            {
                for (int i = 0; i < this.Nodes.Count; i++)
                {
                    // The first child that returns a node ends the loop; if none does, null is
                    // returned.
                    result = (this.Nodes[i] as _CustomizeNodeBase).FindNodeByXMLBase(xmlBase);
                    if (result != null)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 返回节点的数据对象
        /// </summary>
        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlRibbonComboBox;
        }

        /// <summary>
        /// 根据指定的 XmlRibbonComboBoxITem 创建节点
        /// </summary>
        /// <param name="commandType">XmlRibbonComboBoxITem 的类型</param>
        /// <returns>创建的节点</returns>
        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase node = null;
            try
            {
                // If CreateElement throws, no node is added, the stack trace is logged, and null
                // is returned.
                XMLCommandBase commandBase = this.m_xmlRibbonComboBox.CreateElement(commandType);
                node = new _RibbonComboBoxItemNode(commandBase as XMLRibbonComboBoxItem);
                this.AddNode(node);
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return node;
        }

        /// <summary>
        /// 指定的节点是否可以粘贴到此节点
        /// </summary>
        /// <param name="sourceNode">指定的节点</param>
        /// <returns>布尔值</returns>
        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            bool result = false;
            try
            {
                // Any other node type gives false; a null source throws inside the try, is logged,
                // and also gives false.
                if (sourceNode.NodeType == CustomizeNodeType.ComboBoxItem)
                {
                    result = true;
                }
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
