/*
 * Tree node for a combo box placed on the status bar, wrapping one XMLRibbonComboBox. The
 * constructor sets the node type, the display text, a combo box context menu and a
 * ComboBoxStatusbarProperty for the grid. LoadXMLRibbonElement builds one _RibbonComboBoxItemNode
 * child for each XML item, CreateNode adds a new item to both the XML object and the tree, and
 * FindNodeByXMLBase searches this node and then its children. Only ComboBoxItem nodes are accepted
 * for pasting.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 状态栏 ComoboBox  节点类
    /// </summary>
    internal class _ComboBoxStatusbarNode : _CustomizeNodeBase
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
                // The node keeps no index of its own; getting or setting NodeIndex reads or writes
                // the XML object's Index.
                return this.m_xmlRibbonComboBox.Index;
            }

            set
            {
                this.m_xmlRibbonComboBox.Index = value;
            }
        }

        /// <summary>
        /// _ComboBoxStatusbarNode 的构造函数
        /// </summary>
        /// <param name="xmlRibbonComboBox">
        /// 对应的 XmlRibbonComboBox 配置对象
        /// </param>
        internal _ComboBoxStatusbarNode(XMLRibbonComboBox xmlRibbonComboBox)
            : base(CustomizeNodeType.ComboBoxStatusbar, xmlRibbonComboBox.Key)
        {
            // The base constructor reads xmlRibbonComboBox.Key before this line runs, so a null
            // argument throws there.
            this.m_xmlRibbonComboBox = xmlRibbonComboBox;
            // The display text is built from Label and Key by GetRealText.
            this.Text = GetRealText(xmlRibbonComboBox.Label, xmlRibbonComboBox.Key);
            // The same combo box menu as the ribbon combo box is used, so both offer the same
            // commands.
            this.ContextMenuStrip = new RibbonComboBoxContextMenu(this);
            this.PropertiesObject = new ComboBoxStatusbarProperty(this);
        }

        /// <summary>
        /// 初始化自身节点的子树节点
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            // The base load runs first; then children are appended in XML item order, so item 0
            // becomes the first child.
            base.LoadXMLRibbonElement();
            for (int i = 0; i < this.m_xmlRibbonComboBox.Items.Count; i++)
            {
                XMLRibbonComboBoxItem comboItem = this.m_xmlRibbonComboBox.Items[i];
                _RibbonComboBoxItemNode node = new _RibbonComboBoxItemNode(comboItem);
                this.AddNode(node);
                // Each child is attached to the tree before its own load runs.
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
            // The match is tested with == against the stored XML object, not by key.
            if (this.m_xmlRibbonComboBox == xmlBase)
            {
                result = this;
            }
            else
            {
                // Children are searched depth-first in order, and the first non-null result ends
                // the loop; null means no node in this subtree wraps xmlBase.
                for (int i = 0; i < this.Nodes.Count; i++)
                {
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
                // The XML element is created first and the tree node built on it, so XML and tree
                // gain the item together.
                XMLCommandBase commandBase = this.m_xmlRibbonComboBox.CreateElement(commandType);
                node = new _RibbonComboBoxItemNode(commandBase as XMLRibbonComboBoxItem);
                this.AddNode(node);
            }
            catch (System.Exception e)
            {
                // On failure the stack trace is logged and the method returns null, so callers
                // must handle a null node.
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
                // A null sourceNode throws inside the try, is logged, and gives false, the same
                // result as any other node type.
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
