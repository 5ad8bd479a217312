/*
 * Property-grid descriptor for a ribbon group's corner (dialog-box launcher) button, backed by the
 * node's XMLRibbonGroupDBLauncher. It follows the check-box descriptor's pattern but has no label,
 * ID, index, width, check state, image or help URL properties, so those cannot be edited from
 * here. DynamicCode, AssemblyName and OnAction are written only when
 * _PluginCustomize.ActionEditable is true; otherwise a message box built from the licence-text
 * resources appears and the old value stays. The remaining setters write directly to the XML
 * element.
 */
using System.Drawing.Design;
using SuperMap.Desktop.Properties;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon 角按钮属性
    /// </summary>
    internal class RibbonDialogBoxLauncherProperty : IProperty
    {
        /// <summary>
        /// 关联的树节点
        /// </summary>
        private _DialogBoxLauncherNode m_buttonNode;

        /// <summary>
        /// All reads and writes go through this node's XMLRibbonGroupDBLauncher, so the node and
        /// that XML object must exist before the grid shows the descriptor.
        /// </summary>
        internal RibbonDialogBoxLauncherProperty(_DialogBoxLauncherNode buttonNode)
        {
            m_buttonNode = buttonNode;
        }

        /// <summary>
        /// 属性“描述器”关联的节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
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
            // No setter, so the command type is shown read-only.
            get
            {
                return m_buttonNode.XMLRibbonGroupDBLauncher.CommandType;
            }
        }

        /// <summary>
        /// 获取或设置动态显示禁用
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_DynamicCode"),
        _CustomizeDescriptionAttribute("String_Description_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            get
            {
                // The value is worked out from the XML element by the static helper on
                // _CustomizeNodeBase, not cached here.
                return _CustomizeNodeBase.GetScriptCodeType(m_buttonNode.XMLRibbonGroupDBLauncher);
            }
            set
            {
                // When ActionEditable is false the script code type in the XML is left unchanged.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(m_buttonNode.XMLRibbonGroupDBLauncher, value);
                }
                else
                {
                    MessageBox.Show(Properties.CustomizeResources.String_LicsenceText, Properties.CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// 获取或设置按钮是否可见
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Visible"),
        _CustomizeDescriptionAttribute("String_Description_Visible")]
        public bool Visible
        {
            get
            {
                return m_buttonNode.XMLRibbonGroupDBLauncher.Visible;
            }
            set
            {
                // Written straight to the XML element, with no ActionEditable gate.
                m_buttonNode.XMLRibbonGroupDBLauncher.Visible = value;
            }
        }

        /// <summary>
        /// 命令动作操作的程序集文件路径
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_AssemblyName"),
        _CustomizeDescriptionAttribute("String_Description_AssemblyName")]
        [global::System.ComponentModel.Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        public string AssemblyName
        {
            get
            {
                return m_buttonNode.XMLRibbonGroupDBLauncher.AssemblyFileName;
            }
            // The path is stored relative to the installation, as returned by GetRelativePath.
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    // Assigned only after conversion, so the XML never holds the absolute path the
                    // editor returned.
                    value = CommonToolkit.PathWrap.GetRelativePath(value);
                    m_buttonNode.XMLRibbonGroupDBLauncher.AssemblyFileName = value;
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
                return m_buttonNode.XMLRibbonGroupDBLauncher.GetPluginInfosName();
            }
            set
            {
                // Null or empty input is ignored, so the existing plugin info cannot be cleared
                // through the grid; there is no ActionEditable gate on this path.
                if (!string.IsNullOrEmpty(value))
                {
                    m_buttonNode.XMLRibbonGroupDBLauncher.ChangePluginInfo(value);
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
                return m_buttonNode.XMLRibbonGroupDBLauncher.CtrlActionClass;
            }
            set
            {
                // Gated like the other action settings: with ActionEditable false, the action
                // class stays as it was.
                if (_PluginCustomize.ActionEditable)
                {
                    m_buttonNode.XMLRibbonGroupDBLauncher.CtrlActionClass = value;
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
                return m_buttonNode.XMLRibbonGroupDBLauncher.Tooltip;
            }
            set
            {
                // Stored unchanged, with no ActionEditable check.
                m_buttonNode.XMLRibbonGroupDBLauncher.Tooltip = value;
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
                return m_buttonNode.XMLRibbonGroupDBLauncher.CustomProperty;
            }
            set
            {
                // Free-form text written through as given.
                m_buttonNode.XMLRibbonGroupDBLauncher.CustomProperty = value;
            }
        }
        #endregion
    }
}
