/*
 * Exposes a ribbon check-box tree node to a property grid, where each public property reads from
 * or writes to the node's XMLRibbonCheckBox, so an edit goes straight into the XML model. Display
 * names and descriptions come from resource keys through the _Customize attributes, and several
 * properties open custom UITypeEditors. The DynamicCode, AssemblyName and OnAction setters write
 * only when _PluginCustomize.ActionEditable is true; otherwise they drop the value and show a
 * message box. Label also updates the tree node's text, so the tree and the XML stay in step.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon CheckBox 属性”描述器“
    /// </summary>
    internal class RibbonCheckBoxProperty : IProperty
    {
        /// <summary>
        /// 关联的树节点
        /// </summary>
        private _RibbonCheckBoxNode m_buttonNode;

        /// <summary>
        /// Every property dereferences this node's XMLRibbonCheckBox, so a null node, or a node
        /// without that XML object, fails on the first read from the grid.
        /// </summary>
        internal RibbonCheckBoxProperty(_RibbonCheckBoxNode buttonNode)
        {
            m_buttonNode = buttonNode;
        }

        /// <summary>
        /// 属性“描述器”关联的节点
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public _CustomizeNodeBase Node
        {
            // Browsable(false) keeps this out of the grid; it is the IProperty member that leads
            // from the descriptor back to its tree node.
            get
            {
                return m_buttonNode;
            }
        }

        #region 属性、属性的“描述器”

        /// <summary>
        /// 获取命令类型
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_CommandType"),
        _CustomizeDescriptionAttribute("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            // There is no setter, so the grid shows the command type as read-only.
            get
            {
                return m_buttonNode.XMLRibbonCheckBox.CommandType;
            }
        }

        /// <summary>
        /// 一个记录此项在RIbbon控件最终显示的顺序，每一个Ribbon控件下所有元素的索引值不会存在一致的情况
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Index"),
        _CustomizeDescriptionAttribute("String_Description_Index")]
        public int Index
        {
            // Read-only here as well: the index can be viewed in the grid but is not changed
            // through this descriptor.
            get
            {
                return m_buttonNode.XMLRibbonCheckBox.Index;
            }
        }

        /// <summary>
        /// 此节点在一个ribbon元素中的Id,一个ribbon中不存在相同的ID.
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Id"),
        _CustomizeDescriptionAttribute("String_Description_ID")]
        public string ID
        {
            // The grid's ID is the XML Key.
            get
            {
                return m_buttonNode.XMLRibbonCheckBox.Key;
            }
            // Any string is written as given, including an empty one or one that another element
            // already uses.
            set
            {
                m_buttonNode.XMLRibbonCheckBox.Key = value;
            }
        }

        /// <summary>
        /// 这个节点的显示文字
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Label"),
        _CustomizeDescriptionAttribute("String_Description_Label")]
        public string Label
        {
            get
            {
                return m_buttonNode.XMLRibbonCheckBox.Label;
            }
            // Both the XML label and the tree node's Text are set; setting only the XML would
            // leave the tree showing the old caption.
            set
            {
                m_buttonNode.XMLRibbonCheckBox.Label = value;
                m_buttonNode.Text = value;
            }
        }

        /// <summary>
        /// 获取或设置菜单是否可见
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Visible"),
        _CustomizeDescriptionAttribute("String_Description_Visible")]
        public bool Visible
        {
            get
            {
                return m_buttonNode.XMLRibbonCheckBox.Visible;
            }
            set
            {
                m_buttonNode.XMLRibbonCheckBox.Visible = value;
            }
        }

        /// <summary>
        /// 获取或设置 CheckBox 的宽度
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Width"),
        _CustomizeDescriptionAttribute("String_Description_Width")]
        public int Width
        {
            get
            {
                return m_buttonNode.XMLRibbonCheckBox.Width;
            }
            set
            {
                m_buttonNode.XMLRibbonCheckBox.Width = value;
            }
        }

        /// <summary>
        /// 获取或设置CheckBox是否勾选
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_CheckState"),
        _CustomizeDescriptionAttribute("String_Description_CheckState")]
        public bool CheckState
        {
            // Only Checked reads as true, so both Unchecked and Indeterminate read as false.
            get
            {
                if (m_buttonNode.XMLRibbonCheckBox.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // True is stored as Checked and false as Unchecked; an Indeterminate state, shown as
            // false, is therefore saved as Unchecked once the grid writes the value back.
            set
            {
                if (value == true)
                {
                    m_buttonNode.XMLRibbonCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    m_buttonNode.XMLRibbonCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// 获取或设置动态显示禁用项
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_DynamicCode"),
        _CustomizeDescriptionAttribute("String_Description_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            // The script code type is derived from the XML element by the shared static helper on
            // _CustomizeNodeBase rather than kept in a field.
            get
            {
                return _CustomizeNodeBase.GetScriptCodeType(m_buttonNode.XMLRibbonCheckBox);
            }
            set
            {
                // When ActionEditable is false the XML keeps its old script code, and a message
                // box built from the String_LicsenceText and String_LicsenceTitle resources is
                // shown.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(m_buttonNode.XMLRibbonCheckBox, value);
                }
                else
                {
                    MessageBox.Show(Properties.CustomizeResources.String_LicsenceText, Properties.CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// 命令动作操作的程序集文件路径.
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_AssemblyName"),
        _CustomizeDescriptionAttribute("String_Description_AssemblyName")]
        [global::System.ComponentModel.Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        public string AssemblyName
        {
            get
            {
                // Returns the stored form, which is what GetRelativePath returned when the value
                // was set, not the path the user picked.
                return m_buttonNode.XMLRibbonCheckBox.AssemblyFileName;
            }
            // The stored path is the result of GetRelativePath.
            set
            {
                // Same ActionEditable gate as DynamicCode: when it is false the chosen path is
                // discarded and only the message box appears.
                if (_PluginCustomize.ActionEditable)
                {
                    value = CommonToolkit.PathWrap.GetRelativePath(value);
                    m_buttonNode.XMLRibbonCheckBox.AssemblyFileName = value;
                }
                else
                {
                    MessageBox.Show(Properties.CustomizeResources.String_LicsenceText, Properties.CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// 插件配置
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_PluginInfo"),
        _CustomizeDescriptionAttribute("String_Description_PluginInfo"),
        global::System.ComponentModel.Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                // The grid shows names from GetPluginInfosName, and a chosen value is passed back
                // to ChangePluginInfo.
                return m_buttonNode.XMLRibbonCheckBox.GetPluginInfosName();
            }
            set
            {
                // A null or empty value is ignored, so clearing the field leaves the plugin info
                // unchanged; this setter is not gated by ActionEditable.
                if (!string.IsNullOrEmpty(value))
                {
                    m_buttonNode.XMLRibbonCheckBox.ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// 按钮被点击时动作触发对应的类名称
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_OnAction"),
        _CustomizeDescriptionAttribute("String_Description_OnAction"),
        global::System.ComponentModel.Editor(typeof(_OnActionTypeEditor), typeof(UITypeEditor))]
        public string OnAction
        {
            get
            {
                return m_buttonNode.XMLRibbonCheckBox.CtrlActionClass;
            }
            set
            {
                // The class name is written only when ActionEditable is true; otherwise the old
                // value stays and the message box is shown.
                if (_PluginCustomize.ActionEditable)
                {
                    m_buttonNode.XMLRibbonCheckBox.CtrlActionClass = value;
                }
                else
                {
                    MessageBox.Show(Properties.CustomizeResources.String_LicsenceText, Properties.CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// 鼠标悬停时的提示文字
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTip"),
        _CustomizeDescriptionAttribute("String_Description_ScreenTip")]
        public string ScreenTip
        {
            get
            {
                return m_buttonNode.XMLRibbonCheckBox.Tooltip;
            }
            set
            {
                // Stored as given, with no check for null or empty text.
                m_buttonNode.XMLRibbonCheckBox.Tooltip = value;
            }
        }

        /// <summary>
        /// 鼠标悬停时的提示文字的图片
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTipImage"),
        _CustomizeDescriptionAttribute("String_Description_ScreenTipImage"),
        global::System.ComponentModel.Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string ScreenTipImage
        {
            get
            {
                return m_buttonNode.XMLRibbonCheckBox.TooltipImageFile;
            }
            // This path is not gated by the licence. The image path is stored as GetRelativePath
            // returns it.
            set
            {
                value = CommonToolkit.PathWrap.GetRelativePath(value);
                m_buttonNode.XMLRibbonCheckBox.TooltipImageFile = value;
            }
        }

        /// <summary>
        /// 获取或设置帮助URL地址
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_HelpURL"),
        _CustomizeDescriptionAttribute("String_Description_HelpURL"),
        global::System.ComponentModel.Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
        public string HelpURL
        {
            get
            {
                // Unlike the assembly and image paths, the help URL is stored exactly as entered,
                // with no relative-path conversion.
                return m_buttonNode.XMLRibbonCheckBox.HelpURL;
            }
            set
            {
                m_buttonNode.XMLRibbonCheckBox.HelpURL = value;
            }
        }

        /// <summary>
        /// 获取或设置自定义类型配置信息
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_CustomProperty"),
        _CustomizeDescriptionAttribute("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                return m_buttonNode.XMLRibbonCheckBox.CustomProperty;
            }
            set
            {
                // Free-form text passed straight through to the XML element.
                m_buttonNode.XMLRibbonCheckBox.CustomProperty = value;
            }
        }
        #endregion
    }
}
