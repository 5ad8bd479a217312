/*
 * Property-grid descriptor for a contextual-tab node. FormClass can be edited and renames the tree
 * node at the same time, while Label is hidden and only mirrors the node's current text.
 */
using System.ComponentModel;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 上下文选项卡属性
    /// </summary>
    internal class RibbonContextualTabProperty : IProperty
    {
        /// <summary>
        /// 关联的树节点
        /// </summary>
        private _RibbonContextualTabNode m_node;

        internal RibbonContextualTabProperty(_RibbonContextualTabNode node)
        {
            m_node = node;
        }

        /// <summary>
        /// 属性“描述器”关联的节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                return m_node;
            }
        }

        #region 属性、属性的“描述器”

        /// <summary>
        /// 窗口名称
        /// </summary>
        [_CustomizeDescriptionAttribute("String_Description_FormClass"),
        _CustomizeDisplayNameAttribute("String_DisplayName_FormClass")]
        public string FormClass
        {
            get
            {
                return m_node.FormClass;
            }
            set
            {
                // The node Text is replaced with the raw class name, so a friendly caption that
                // the node constructor chose from resources is lost once FormClass is edited.
                m_node.FormClass = value;
                // Only the node's field changes here; XML tabs already linked to the old class
                // name are not updated by this setter.
                m_node.Text = value;
            }
        }

        /// <summary>
        /// 窗口Label
        /// </summary>
        [_CustomizeDescriptionAttribute("String_Description_Label"),
        _CustomizeDisplayNameAttribute("String_DisplayName_Label"),
        global::System.ComponentModel.Browsable(false)]
        public string Label
        {
            get
            {
                // Read-only and hidden; it returns the tree caption, not a value from the XML
                // model.
                return m_node.Text;
            }
        }
        #endregion
    }
}
