/*
 * Represents one status bar label as a leaf node in the customize tree, wrapping the
 * XMLRibbonLabel it was built from. Its key, text and index come from that object, and NodeIndex
 * writes straight through to the label's Index, so reordering the node changes the XML object. It
 * gets the generic command context menu and a LabelStatusbarProperty for the property grid. It
 * loads no children, so a lookup by XML object can match only itself.
 */
using SuperMap.Desktop.Properties;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon中的Label在UI框架中对应的树节点
    /// </summary>
    internal class _LabelStatusbarNode : _CustomizeNodeBase
    {
        /// <summary>
        /// Label所对应的XMLRibbonLabel对象
        /// </summary>
        private XMLRibbonLabel m_xmlRibbonLabel;

        /// <summary>
        /// Label所对应的XMLRibbonLabel对象
        /// </summary>
        internal XMLRibbonLabel XMLRibbonLabel
        {
            get
            {
                return this.m_xmlRibbonLabel;
            }
        }

        /// <summary>
        /// 节点在父节点下的索引
        /// </summary>
        internal override int NodeIndex
        {
            get
            {
                return this.m_xmlRibbonLabel.Index;
            }
            set
            {
                // The index is stored on the XML label with no range check here; any checking is
                // left to whoever sets it.
                this.m_xmlRibbonLabel.Index = value;
            }
        }

        /// <summary>
        /// Label构造函数
        /// </summary>
        /// <param name="xmlRibbonLabel">Label所对应的XMLRibbonLabel对象</param>
        internal _LabelStatusbarNode(XMLRibbonLabel xmlRibbonLabel)
            : base(CustomizeNodeType.LabelStatusbar, xmlRibbonLabel.Key)
        {
            // 获取UI树节点对应的XMLRibbonLabel
            this.m_xmlRibbonLabel = xmlRibbonLabel;

            // GetRealText receives both the label and the key; which of them is displayed is
            // decided there.
            this.Text = GetRealText(xmlRibbonLabel.Label, xmlRibbonLabel.Key);

            //设置上下文菜单
            this.ContextMenuStrip = new RibbonCommandContextMenu(this);
            this.PropertiesObject = new LabelStatusbarProperty(this);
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
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            // Reference comparison, so a separate but equal XML object does not match, and null
            // never matches.
            if (this.m_xmlRibbonLabel == xmlBase)
            {
                return this;
            }

            return null;
        }

        /// <summary>
        /// 获取XMLRibbonLabel指向的XMLCommandBase
        /// </summary>
        /// <returns>XMLRibbonLabel指向的XMLCommandBase</returns>
        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlRibbonLabel;
        }
    }
}
