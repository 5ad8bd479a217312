/*
 * Shows a ribbon combo box item node in a property grid, reading and writing its
 * XMLRibbonComboBoxItem model. Label writes both the model's Text and the tree node's Text, the
 * Image setter stores a relative path, CommandType is read-only and Node is hidden from the grid.
 */
using SuperMap.Desktop.Properties;
using System.ComponentModel;
using System.Drawing.Design;

namespace SuperMap.Desktop
{
    class RibbonComboBoxItemProperty : IProperty
    {
        /// <summary>
        /// The combo box item node whose XML model every property reads and writes; it is set once,
        /// by the constructor.
        /// </summary>
        private _RibbonComboBoxItemNode m_itemNode;

        [_CustomizeDisplayNameAttribute("String_DisplayName_CommandType"),
        _CustomizeDescriptionAttribute("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            // With no setter, the command type shows as read-only.
            get { return m_itemNode.XMLRibbonComboBoxItem.CommandType; }
        }

        /// <summary>
        /// 获取或设置显示的标签
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_Label"),
        _CustomizeDescriptionAttribute("String_Description_Label")]
        public string Label
        {
            // Label is backed by the model's Text rather than a separate label field, and the
            // setter also updates the tree node's Text so the tree caption matches.
            get { return m_itemNode.XMLRibbonComboBoxItem.Text; }
            set
            {
                m_itemNode.XMLRibbonComboBoxItem.Text = value;
                m_itemNode.Text = value;
            }
        }

        /// <summary>
        /// 得到或设置此的名称控件。
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Name"),
        _CustomizeDescriptionAttribute("String_Description_Name")]
        public string Name
        {
            // Name passes straight through to the XML item in both directions.
            get { return m_itemNode.XMLRibbonComboBoxItem.Name; }
            set { m_itemNode.XMLRibbonComboBoxItem.Name = value; }
        }
        /// <summary>
        /// 获取或设置图片路径
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Image"),
        _CustomizeDescriptionAttribute("String_Description_Image"),
        Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string Image
        {
            get { return m_itemNode.XMLRibbonComboBoxItem.ImageFile; }
            set
            {
                // The returned relative path is what gets stored.
                value = CommonToolkit.PathWrap.GetRelativePath(value);
                this.m_itemNode.XMLRibbonComboBoxItem.ImageFile = value;
            }
        }

        /// <summary>
        /// 自定义属性
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_CustomProperty"),
        _CustomizeDescriptionAttribute("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get { return m_itemNode.XMLRibbonComboBoxItem.CustomProperty; }
            set { m_itemNode.XMLRibbonComboBoxItem.CustomProperty = value; }
        }

        #region

        /// <summary>
        /// 该命令所在节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            // Hidden from the grid, but it gives callers the node behind this property object.
            get { return m_itemNode; }
        }
        #endregion

        #region 构造函数
        internal RibbonComboBoxItemProperty(_RibbonComboBoxItemNode itemNode)
        {
            // Stored without a null check, so a null node throws when any property is first read
            // or written.
            this.m_itemNode = itemNode;
        }
        #endregion
    }
}
