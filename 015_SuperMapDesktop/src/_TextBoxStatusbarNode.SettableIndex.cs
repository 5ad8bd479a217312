/*
 * Tree node for a text box on the status bar, wrapping one XMLRibbonTextBox. It has no children:
 * loading runs only the base step, and lookups compare against the wrapped object alone. The
 * general command context menu and a TextBoxStatusbarProperty for the grid are attached at
 * construction.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 状态栏 TextBox节点类
    /// </summary>
    internal class _TextBoxStatusbarNode : _CustomizeNodeBase
    {
        /// <summary>
        /// TextBox 的 xml 配置引用
        /// </summary>
        private XMLRibbonTextBox m_xmlRibbonTextBox;

        /// <summary>
        /// 获取节点对应的 XmlRibbonTextBox 对象的引用
        /// </summary>
        internal XMLRibbonTextBox XMLRibbonTextBox
        {
            get
            {
                return this.m_xmlRibbonTextBox;
            }
        }

        /// <summary>
        /// 获取或者设置节点的索引
        /// </summary>
        internal override int NodeIndex
        {
            get
            {
                // Both accessors go straight to the XML object's Index.
                return this.m_xmlRibbonTextBox.Index;
            }
            set
            {
                this.m_xmlRibbonTextBox.Index = value;
            }
        }

        /// <summary>
        /// TextBox 节点类的构造方法
        /// </summary>
        /// <param name="xmlRibbonTextBox">XmlRibbonTextBox对象</param>
        internal _TextBoxStatusbarNode(XMLRibbonTextBox xmlRibbonTextBox)
            : base(CustomizeNodeType.TextBoxStatusbar, xmlRibbonTextBox.Key)
        {
            // The base constructor has already read Key from the argument, so the argument must be
            // non-null.
            this.m_xmlRibbonTextBox = xmlRibbonTextBox;
            // The display text is derived from Label and Key by GetRealText.
            this.Text = GetRealText(xmlRibbonTextBox.Label, xmlRibbonTextBox.Key);
            this.ContextMenuStrip = new RibbonCommandContextMenu(this);
            this.PropertiesObject = new TextBoxStatusbarProperty(this);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            // Only the base load runs; a text box has no child elements to add.
            base.LoadXMLRibbonElement();
        }

        /// <summary>
        /// 根据指定的XMLCommandBase在节点树里查找节点
        /// </summary>
        /// <returns>查找的节点</returns>
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            _CustomizeNodeBase result = null;
            // Null is returned when xmlBase is not this node's object, and no further search is
            // made.
            if (this.m_xmlRibbonTextBox == xmlBase)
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
            return this.m_xmlRibbonTextBox;
        }
    }
}
