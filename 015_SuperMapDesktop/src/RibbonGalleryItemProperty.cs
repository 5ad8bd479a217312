/*
 * Shows one ribbon gallery item node in a property grid, mapping each property onto the node's
 * XMLRibbonGalleryItem model so edits in the grid change the model directly. Setters for
 * DynamicCode, AssemblyName and OnAction write only while _PluginCustomize.ActionEditable is true
 * and otherwise show a message box, leaving the value unchanged. Label also updates the tree
 * node's Text so the tree caption matches. AssemblyName converts its input to a relative path,
 * while Image and ScreenTipImage store the value as given.
 */
using System;
using SuperMap.Desktop.Properties;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 一般命令的界面属性
    /// </summary>
    class RibbonGalleryItemProperty : IProperty
    {
        #region 字段
        /// <summary>
        /// 该属性对应的节点
        /// </summary>
        private _RibbonGalleryItemNode m_buttonNode;
        #endregion

        #region 属性
        /// <summary>
        /// 获取或设置命令类型，只读属性
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_CommandType"),
        _CustomizeDescriptionAttribute("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            // With no setter, the grid shows the command type as read-only.
            get { return m_buttonNode.XMLRibbonGalleryItem.CommandType; }
        }

        /// <summary>
        /// 获取或设置索引
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_Index"),
        _CustomizeDescriptionAttribute("String_Description_Index")]
        public int Index
        {
            // The index is read from the XML item and has no setter.
            get { return m_buttonNode.XMLRibbonGalleryItem.Index; }
        }

        /// <summary>
        /// 获取或设置Id
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Id"),
        _CustomizeDescriptionAttribute("String_Description_ID")]
        public string ID
        {
            // ID is backed by the model's Key and is written with no check for duplicates or empty
            // strings.
            get { return m_buttonNode.XMLRibbonGalleryItem.Key; }
            set { m_buttonNode.XMLRibbonGalleryItem.Key = value; }
        }

        /// <summary>
        /// 获取或设置显示的标签
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Label"),
        _CustomizeDescriptionAttribute("String_Description_Label")]
        public string Label
        {
            get { return m_buttonNode.XMLRibbonGalleryItem.Label; }
            set
            {
                // The model is written first and then the tree node's Text, so the customize tree
                // shows the same label that is stored.
                m_buttonNode.XMLRibbonGalleryItem.Label = value;
                m_buttonNode.Text = value;
            }
        }

        /// <summary>
        /// 获取或设置是否是动态可用的
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_DynamicCode"),
        _CustomizeDescriptionAttribute("String_Description_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            get
            {
                // The same static helper as for buttons works out the script type, here from the
                // gallery item model.
                return _CustomizeNodeBase.GetScriptCodeType(m_buttonNode.XMLRibbonGalleryItem);
            }
            set
            {
                // When ActionEditable is false, the CustomizeResources message is shown and the
                // script type isn't changed.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(m_buttonNode.XMLRibbonGalleryItem, value);
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// 获取或设置可见性
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_Visible"),
        _CustomizeDescriptionAttribute("String_Description_Visible")]
        public bool Visible
        {
            // Visibility passes straight through to the XML item.
            get { return m_buttonNode.XMLRibbonGalleryItem.Visible; }
            set { m_buttonNode.XMLRibbonGalleryItem.Visible = value; }
        }

        /// <summary>
        /// 获取或设置选中状态
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_CheckState"),
        _CustomizeDescriptionAttribute("String_Description_CheckState")]
        public bool CheckState
        {
            get
            {
                // Only Checked reads as true; Unchecked and Indeterminate both read as false.
                if (m_buttonNode.XMLRibbonGalleryItem.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // Only Checked or Unchecked can be written, so a model holding Indeterminate
                // becomes Unchecked once false is written.
                if (value)
                {
                    m_buttonNode.XMLRibbonGalleryItem.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    m_buttonNode.XMLRibbonGalleryItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// 获取或设置程序集
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_AssemblyName"),
        _CustomizeDescriptionAttribute("String_Description_AssemblyName"),
        Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        public string AssemblyName
        {
            // Returns the assembly file name as stored, which the setter keeps in relative form.
            get { return m_buttonNode.XMLRibbonGalleryItem.AssemblyFileName; }
            set
            {
                // Outside editable mode the message box is shown and the assembly file name keeps
                // its old value.
                if (_PluginCustomize.ActionEditable)
                {
                    // The value is stored as the relative path computed here.
                    value = CommonToolkit.PathWrap.GetRelativePath(value);
                    m_buttonNode.XMLRibbonGalleryItem.AssemblyFileName = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// 获取或设置插件信息
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_PluginInfo"),
        _CustomizeDescriptionAttribute("String_Description_PluginInfo"),
        Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            // The names shown come from the model's plugin info.
            get { return m_buttonNode.XMLRibbonGalleryItem.GetPluginInfosName(); }
            set
            {
                // Null or empty input is ignored, so the grid can't clear the plugin info; any
                // other value goes to ChangePluginInfo.
                if (!string.IsNullOrEmpty(value))
                {
                    m_buttonNode.XMLRibbonGalleryItem.ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// 动作触发
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_OnAction"),
        _CustomizeDescriptionAttribute("String_Description_OnAction"),
        Editor(typeof(_OnActionTypeEditor), typeof(UITypeEditor))]
        public string OnAction
        {
            // Backed by CtrlActionClass, and writable under the same ActionEditable rule as
            // AssemblyName.
            get { return m_buttonNode.XMLRibbonGalleryItem.CtrlActionClass; }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    m_buttonNode.XMLRibbonGalleryItem.CtrlActionClass = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// 获取或设置图片路径
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Image"),
        _CustomizeDescriptionAttribute("String_Description_Image"),
        Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string Image
        {
            get { return m_buttonNode.XMLRibbonGalleryItem.ImageFile; }
            // The path from the bitmap editor is stored exactly as given; this setter does no
            // relative-path conversion.
            set { m_buttonNode.XMLRibbonGalleryItem.ImageFile = value; }
        }

        /// <summary>
        /// 获取或设置工具提示
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTip"),
        _CustomizeDescriptionAttribute("String_Description_ScreenTip")]
        public string ScreenTip
        {
            get { return m_buttonNode.XMLRibbonGalleryItem.Tooltip; }
            set { m_buttonNode.XMLRibbonGalleryItem.Tooltip = value; }
        }

        /// <summary>
        /// 获取或设置工具提示图标路径
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTipImage"),
        _CustomizeDescriptionAttribute("String_Description_ScreenTipImage"),
        Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string ScreenTipImage
        {
            get { return m_buttonNode.XMLRibbonGalleryItem.TooltipImageFile; }
            // The tooltip image path is also stored exactly as the editor returns it.
            set { m_buttonNode.XMLRibbonGalleryItem.TooltipImageFile = value; }
        }

        /// <summary>
        /// 获取或设置帮助文档的URL
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_HelpURL"),
        _CustomizeDescriptionAttribute("String_Description_HelpURL"),
        Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
        public string HelpURL
        {
            // HelpURL and CustomProperty pass strings through to the XML item unchanged.
            get { return m_buttonNode.XMLRibbonGalleryItem.HelpURL; }
            set { m_buttonNode.XMLRibbonGalleryItem.HelpURL = value; }
        }

        /// <summary>
        /// 自定义属性
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_CustomProperty"),
        _CustomizeDescriptionAttribute("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get { return m_buttonNode.XMLRibbonGalleryItem.CustomProperty; }
            set { m_buttonNode.XMLRibbonGalleryItem.CustomProperty = value; }
        }

        /// <summary>
        /// 该命令所在节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            // Hidden from the grid, but it gives callers the node this object edits.
            get { return m_buttonNode; }
        }
        #endregion

        #region 构造函数
        internal RibbonGalleryItemProperty(_RibbonGalleryItemNode buttonNode)
        {
            // There is no null check, and every property dereferences the node each time it is
            // accessed.
            this.m_buttonNode = buttonNode;
        }
        #endregion
    }
}
