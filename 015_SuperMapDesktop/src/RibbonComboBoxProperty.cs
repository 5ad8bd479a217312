/*
 * Exposes one ribbon combo box's XML settings to a property grid. Each public property reads or
 * writes straight through m_comboNode.XMLRibbonComboBox, with display name and description
 * attributes carrying resource-style keys and, for file, action, plugin and help values, a custom
 * UITypeEditor. Node is hidden from the grid, and CommandType and Index are read-only. Writes to
 * DynamicCode, AssemblyName and OnAction go through only when _PluginCustomize.ActionEditable is
 * true; otherwise a licence message box is shown and the value stays as it was. ID is checked
 * against the parent for duplicates before it is stored.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// RibbonComboBox 属性类
    /// </summary>
    internal class RibbonComboBoxProperty : IProperty
    {
        /// <summary>
        /// RibbonComboBox 的属性所在的节点
        /// </summary>
        private _RibbonComboBoxNode m_comboNode;


        /// <summary>
        /// RibbonComboBox 属性类的构造方法
        /// </summary>
        /// <param name="comboNode">ComboBox 的属性所在的ComboBox节点</param>
        internal RibbonComboBoxProperty(_RibbonComboBoxNode comboNode)
        {
            // comboNode must be non-null, because every member of this class dereferences it; it
            // is stored once and never replaced.
            this.m_comboNode = comboNode;
        }

        /// <summary>
        /// 属性所在的节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                // Browsable(false) keeps Node out of the grid; it returns the same node passed to
                // the constructor.
                return this.m_comboNode;
            }
        }

        /// <summary>
        /// 命令类型
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_CommandType")]
        [_CustomizeDescriptionAttribute("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            get
            {
                // No setter, so the command type cannot be changed from the grid.
                return this.m_comboNode.XMLRibbonComboBox.CommandType;
            }
        }

        /// <summary>
        /// 命令索引
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Index")]
        [_CustomizeDescriptionAttribute("String_Description_Index")]
        public int Index
        {
            get
            {
                // Read-only here; the position is changed through the node's NodeIndex, which
                // writes the same XML Index.
                return this.m_comboNode.XMLRibbonComboBox.Index;
            }
        }

        /// <summary>
        /// 命令ID
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Id")]
        [_CustomizeDescriptionAttribute("String_Description_ID")]
        public string ID
        {
            get
            {
                return this.m_comboNode.XMLRibbonComboBox.Key;
            }
            set
            {
                // When the XML object has no parent, the assignment is dropped with no message.
                if (this.m_comboNode.XMLRibbonComboBox.Parent != null)
                {
                    // GetEnabledKey returns a key based on value, and any result that differs from
                    // value is treated as a duplicate. For example, if a sibling already uses the
                    // typed ID, the returned key differs, the repeat-ID message appears, and Key
                    // and Text keep their old values.
                    string newValue = this.m_comboNode.XMLRibbonComboBox.Parent.GetEnabledKey(value);
                    if (newValue != value)
                    {
                        MessageBox.Show(SuperMap.Desktop.Properties.CustomizeResources.String_RepeatID);
                    }
                    else
                    {
                        // Key and the tree node's Text are changed together, so the tree label
                        // shows the new ID right away.
                        this.m_comboNode.XMLRibbonComboBox.Key = value;
                        this.m_comboNode.Text = value;
                    }
                }
            }
        }

        /// <summary>
        /// 动态编译
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_DynamicCode")]
        [_CustomizeDescriptionAttribute("String_Description_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            get
            {
                // The script code type is worked out from the XML object by a static helper on
                // _CustomizeNodeBase, rather than stored in this class.
                return _CustomizeNodeBase.GetScriptCodeType(this.m_comboNode.XMLRibbonComboBox);
            }
            set
            {
                // This is the same ActionEditable gate used by AssemblyName and OnAction.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(this.m_comboNode.XMLRibbonComboBox, value);
                }
                else
                {
                    MessageBox.Show(SuperMap.Desktop.Properties.CustomizeResources.String_LicsenceText, SuperMap.Desktop.Properties.CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// ComboBox宽度
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Width")]
        [_CustomizeDescriptionAttribute("String_Description_Width")]
        public int Width
        {
            get
            {
                // Width is passed through without range checking, so zero or negative values reach
                // the XML object unchanged.
                return this.m_comboNode.XMLRibbonComboBox.Width;
            }
            set
            {
                this.m_comboNode.XMLRibbonComboBox.Width = value;
            }
        }

        /// <summary>
        /// ComboBox可见属性
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Visible")]
        [_CustomizeDescriptionAttribute("String_Description_Visible")]
        public bool Visible
        {
            get
            {
                return this.m_comboNode.XMLRibbonComboBox.Visible;
            }
            set
            {
                this.m_comboNode.XMLRibbonComboBox.Visible = value;
            }
        }

        /// <summary>
        /// ComboBox命令所在的程序集名称
        /// </summary>
        [Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        [_CustomizeDisplayNameAttribute("String_DisplayName_AssemblyName")]
        [_CustomizeDescriptionAttribute("String_Description_AssemblyName")]
        public string AssemblyName
        {
            get
            {
                return this.m_comboNode.XMLRibbonComboBox.AssemblyFileName;
            }
            set
            {
                // Assembly selection is subject to the same licence gate as the other
                // action-related properties.
                if (_PluginCustomize.ActionEditable)
                {
                    string path = PathWrap.GetRelativePath(value);
                    this.m_comboNode.XMLRibbonComboBox.AssemblyFileName = value;
                }
                else
                {
                    MessageBox.Show(SuperMap.Desktop.Properties.CustomizeResources.String_LicsenceText, SuperMap.Desktop.Properties.CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// ComboBox命令所触发的OnAction
        /// </summary>
        [Editor(typeof(_OnActionTypeEditor), typeof(UITypeEditor))]
        [_CustomizeDisplayNameAttribute("String_DisplayName_OnAction")]
        [_CustomizeDescriptionAttribute("String_Description_OnAction")]
        public string OnAction
        {
            get
            {
                return this.m_comboNode.XMLRibbonComboBox.CtrlActionClass;
            }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    // CtrlActionClass holds the action class value chosen through
                    // _OnActionTypeEditor in the grid.
                    this.m_comboNode.XMLRibbonComboBox.CtrlActionClass = value;
                }
                else
                {
                    MessageBox.Show(SuperMap.Desktop.Properties.CustomizeResources.String_LicsenceText, SuperMap.Desktop.Properties.CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// ComboBox命令的用途说明
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTip")]
        [_CustomizeDescriptionAttribute("String_Description_ScreenTip")]
        public string ScreenTip
        {
            get
            {
                return this.m_comboNode.XMLRibbonComboBox.Tooltip;
            }
            set
            {
                // Tooltip text is written with no licence check, unlike the action-related
                // properties.
                this.m_comboNode.XMLRibbonComboBox.Tooltip = value;
            }
        }

        /// <summary>
        /// ComboBox命令的说明中用到的图片
        /// </summary>
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTipImage")]
        [_CustomizeDescriptionAttribute("String_Description_ScreenTipImage")]
        public string ScreenTipImage
        {
            get
            {
                return this.m_comboNode.XMLRibbonComboBox.TooltipImageFile;
            }
            set
            {
                string path = PathWrap.GetRelativePath(value);
                this.m_comboNode.XMLRibbonComboBox.TooltipImageFile = value;
            }
        }

        /// <summary>
        /// ComboBox命令所在配置环境
        /// </summary>
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        [_CustomizeDisplayNameAttribute("String_DisplayName_PluginInfo")]
        [_CustomizeDescriptionAttribute("String_Description_PluginInfo")]
        public string PluginInfo
        {
            get
            {
                // The getter shows the plugin info name reported by the XML object.
                return this.m_comboNode.XMLRibbonComboBox.GetPluginInfosName();
            }
            set
            {
                // Null or empty input is ignored, so the grid can switch the plugin info but
                // cannot clear it; any other string goes to ChangePluginInfo.
                if (!string.IsNullOrEmpty(value))
                {
                    this.m_comboNode.XMLRibbonComboBox.ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// ComboBox命令的帮助文件所在路径
        /// </summary>
        [Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
        [_CustomizeDisplayNameAttribute("String_DisplayName_HelpURL")]
        [_CustomizeDescriptionAttribute("String_Description_HelpURL")]
        public string HelpURL
        {
            get
            {
                return this.m_comboNode.XMLRibbonComboBox.HelpURL;
            }
            set
            {
                // The help path is stored exactly as the editor supplies it.
                this.m_comboNode.XMLRibbonComboBox.HelpURL = value;
            }
        }

        /// <summary>
        /// ComboBox下拉类型
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_DropDownStyle")]
        [_CustomizeDescriptionAttribute("String_Description_DropDownStyle")]
        public ComboBoxDropDownStyle DropDownStyle
        {
            get
            {
                return this.m_comboNode.XMLRibbonComboBox.DropDownStyle;
            }
            set
            {
                // The drop-down style is stored on the XML object unchanged.
                this.m_comboNode.XMLRibbonComboBox.DropDownStyle = value;
            }
        }

        /// <summary>
        /// ComboBox命令的标签
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Label")]
        [_CustomizeDescriptionAttribute("String_Description_Label")]
        public string Label
        {
            get
            {
                return this.m_comboNode.XMLRibbonComboBox.Label;
            }
            set
            {
                // This setter does not refresh the tree node's Text, even though the node
                // constructor builds that text from Label and Key through GetRealText.
                this.m_comboNode.XMLRibbonComboBox.Label = value;
            }
        }

        /// <summary>
        /// 用户自定义属性
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_CustomProperty")]
        [_CustomizeDescriptionAttribute("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                return this.m_comboNode.XMLRibbonComboBox.CustomProperty;
            }

            set
            {
                // A free-form string that is passed through unchanged.
                this.m_comboNode.XMLRibbonComboBox.CustomProperty = value;
            }
        }
    }
}
