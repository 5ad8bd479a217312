/*
 * Tree node for an integer up-down on the status bar, wrapping one XMLRibbonIntegerUpDown. It is a
 * leaf: loading adds no children, and FindNodeByXMLBase checks only the wrapped object. The
 * general command context menu and an IntegerUpDownStatusbarProperty for the grid are attached at
 * construction.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 状态栏 NumbericUpDown 控件节点类
    /// </summary>
    internal class _IntegerUpDownStatusbarNode : _CustomizeNodeBase
    {
        /// <summary>
        /// IntegerUpDown 的 xml 配置引用
        /// </summary>
        private XMLRibbonIntegerUpDown m_xmlRibbonIntegerUpDown;

        /// <summary>
        /// 获取节点对应的 XmlRibbonIntegerUpDown 对象的引用
        /// </summary>
        internal XMLRibbonIntegerUpDown XMLRibbonIntegerUpDown
        {
            get
            {
                return this.m_xmlRibbonIntegerUpDown;
            }
        }

        /// <summary>
        /// 获取或者设置节点的索引
        /// </summary>
        internal override int NodeIndex
        {
            get
            {
                // The index is read from and written to the XML object; the node keeps no copy.
                return this.m_xmlRibbonIntegerUpDown.Index;
            }
            set
            {
                this.m_xmlRibbonIntegerUpDown.Index = value;
            }
        }

        /// <summary>
        /// IntegerUpDown 节点类的构造方法
        /// </summary>
        /// <param name="xmlRibbonIntegerUpDown">XmlRibbonIntegerUpDown对象</param>
        internal _IntegerUpDownStatusbarNode(XMLRibbonIntegerUpDown xmlRibbonIntegerUpDown)
            : base(CustomizeNodeType.IntegerUpDownStatusbar, xmlRibbonIntegerUpDown.Key)
        {
            // The base constructor has already read Key from the argument, so a null argument
            // throws before this line.
            this.m_xmlRibbonIntegerUpDown = xmlRibbonIntegerUpDown;
            // The display text comes from Label and Key through GetRealText.
            this.Text = GetRealText(xmlRibbonIntegerUpDown.Label, xmlRibbonIntegerUpDown.Key);
            this.ContextMenuStrip = new RibbonCommandContextMenu(this);
            this.PropertiesObject = new IntegerUpDownStatusbarProperty(this);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            // Only the base load runs; there are no child elements to add.
            base.LoadXMLRibbonElement();
        }

        /// <summary>
        /// 根据指定的XMLCommandBase在节点树里查找节点
        /// </summary>
        /// <returns>查找的节点</returns>
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            _CustomizeNodeBase result = null;
            // Returns this node on a match and null otherwise, because there is no subtree to
            // search.
            if (this.m_xmlRibbonIntegerUpDown == xmlBase)
            {
                result = this;
            }
            return result;
        }

        /// <summary>
        /// 返回节点的数据对象
        /// </summary>
        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlRibbonIntegerUpDown;
        }
    }
}
