/*
 * Represents one entry of a ribbon combo box as a leaf node in the customize tree, wrapping an
 * XMLRibbonComboBoxItem. The node is given an empty key and takes its text directly from the
 * item's Text. It adds no children when loading, and its lookup by XML object matches only its own
 * item, by reference. NodeIndex is not overridden, so index handling stays with the base class.
 */
using SuperMap.Desktop.Properties;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon中的ComboBoxItem在UI框架中对应的树节点
    /// </summary>
    internal class _RibbonComboBoxItemNode : _CustomizeNodeBase
    {
        /// <summary>
        /// RibbonComboBoxItem所对应的XMLRibbonComboBoxItem对象
        /// </summary>
        private XMLRibbonComboBoxItem m_xmlRibbonComboBoxItem;

        /// <summary>
        /// RibbonComboBoxItem所对应的XMLRibbonComboBoxItem对象
        /// </summary>
        internal XMLRibbonComboBoxItem XMLRibbonComboBoxItem
        {
            get
            {
                return this.m_xmlRibbonComboBoxItem;
            }
        }

        /// <summary>
        /// RibbonComboBoxItem构造函数
        /// </summary>
        /// <param name="xmlRibbonComboBoxItem">RibbonComboBoxItem所对应的XMLRibbonComboBoxItem对象</param>
        internal _RibbonComboBoxItemNode(XMLRibbonComboBoxItem xmlRibbonComboBoxItem)
            : base(CustomizeNodeType.ComboBoxItem, string.Empty)
        {
            // 获取UI树节点对应的XMLRibbonComboBoxItem
            this.m_xmlRibbonComboBoxItem = xmlRibbonComboBoxItem;
            // The item text is used as is, without the label-or-key resolution through GetRealText
            // that label and gallery group nodes use.
            this.Text = xmlRibbonComboBoxItem.Text;

            //设置上下文菜单
            this.ContextMenuStrip = new RibbonCommandContextMenu(this);
            // A new context menu and property object are created for each node, and each holds
            // this node.
            this.PropertiesObject = new RibbonComboBoxItemProperty(this);
        }

        /// <summary>
        /// 依据XMLRibbonElement创建整个Node树
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
        }

        /// <summary>
        /// 依据XMLBase查找对应的UI框架的树节点
        /// </summary>
        /// <param name="xmlBase">XML元素基类</param>
        /// <returns>找寻到的树节点</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:在公共方法中验证参数 'xmlBase' 是非 null 的", Justification = "<挂起>")]
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            // Reference comparison, so a null xmlBase, or a different object with the same
            // content, returns null.
            if (this.m_xmlRibbonComboBoxItem == xmlBase)
            {
                return this;
            }

            return null;
        }

        /// <summary>
        /// 获取XMLRibbonComboBoxItem指向的XMLCommandBase
        /// </summary>
        /// <returns>XMLRibbonComboBoxItem指向的XMLCommandBase</returns>
        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlRibbonComboBoxItem;
        }
    }
}
