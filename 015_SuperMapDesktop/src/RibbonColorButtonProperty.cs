/*
 * Exposes the XML definition of a ribbon color button to a property grid, reading and writing
 * every value through the node's XMLRibbonColorButton so that edits land directly in that
 * definition. Display names and descriptions are given as resource keys in the custom attributes,
 * and the editor attributes attach pickers for files, classes, plugin configuration and help
 * links. The setters for script type, assembly and action class first check
 * _PluginCustomize.ActionEditable; if it is false they show a licence message and keep the old
 * value. File paths are made relative before they are stored, and Label also renames the tree
 * node.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using Janus.Windows.Ribbon;
using System.Drawing;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 按钮戴色
    /// </summary>
    class RibbonColorButtonProperty : IProperty
    {
        /// <summary>
        /// The node being edited, set once by the constructor and never replaced; every accessor
        /// dereferences it, so a null node makes each of them throw NullReferenceException.
        /// </summary>
        _RibbonColorButtonNode m_buttonNode;

        internal RibbonColorButtonProperty(_RibbonColorButtonNode buttonNode)
        {
            this.m_buttonNode = buttonNode;
        }

        #region 显示在第一类别
        /// <summary>
        /// 命令类型
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CommandType")]
        [_CustomizeDescription("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            // There is no setter, so the grid shows the command type but cannot change it.
            get
            {
                return this.m_buttonNode.XMLRibbonColorButton.CommandType;
            }
        }

        /// <summary>
        /// 按钮在所在组合中的排列顺序
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Index")]
        [_CustomizeDescription("String_Description_Index")]
        public int Index
        {
            // Read-only as well; the button's position cannot be changed from the grid.
            get
            {
                return this.m_buttonNode.XMLRibbonColorButton.Index;
            }
        }

        /// <summary>
        /// 按钮名称
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Id")]
        [_CustomizeDescription("String_Description_ID")]
        public string ID
        {
            get
            {
                return this.m_buttonNode.XMLRibbonColorButton.Key;
            }
            set
            {
                // The key is stored as given, with no check here for empty or repeated values.
                this.m_buttonNode.XMLRibbonColorButton.Key = value;
            }
        }

        /// <summary>
        /// 按钮的显示标签
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Label")]
        [_CustomizeDescription("String_Description_Label")]
        public string Label
        {
            get
            {
                return this.m_buttonNode.XMLRibbonColorButton.Label;
            }
            set
            {
                // Both the definition and the tree node's caption are updated, so the tree shows
                // the new label at once; writing only the definition would leave the old text in
                // the tree.
                this.m_buttonNode.XMLRibbonColorButton.Label = value;
                m_buttonNode.Text = value;
            }
        }

        /// <summary>
        /// 按钮是否可见
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Visible")]
        [_CustomizeDescription("String_Description_Visible")]
        public bool Visible
        {
            get
            {
                return this.m_buttonNode.XMLRibbonColorButton.Visible;
            }
            set
            {
                this.m_buttonNode.XMLRibbonColorButton.Visible = value;
            }
        }

        /// <summary>
        /// 按钮的状态
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CheckState")]
        [_CustomizeDescription("String_Description_CheckState")]
        public bool CheckState
        {
            get
            {
                // Only Checked reads as true; Unchecked and Indeterminate both read as false.
                if (this.m_buttonNode.XMLRibbonColorButton.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // The setter can store only Checked or Unchecked, so Indeterminate is never
                // written from here.
                if (value)
                {
                    this.m_buttonNode.XMLRibbonColorButton.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    this.m_buttonNode.XMLRibbonColorButton.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// 脚本语言类型
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_DynamicCode")]
        [_CustomizeDescription("String_Description_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            get
            {
                // The script type is derived from the definition by a static helper on the node
                // base class rather than kept in a field of this class.
                return _CustomizeNodeBase.GetScriptCodeType(
                    m_buttonNode.XMLRibbonColorButton);
            }
            set
            {
                // When actions are not editable the new value is dropped and only the licence
                // message appears, so the getter still returns the stored type.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(m_buttonNode.XMLRibbonColorButton, value);
                }
                else
                {
                    // No exception is raised here; the edit simply has no effect on the
                    // definition.
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// 程序集名称
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_AssemblyName")]
        [_CustomizeDescription("String_Description_AssemblyName")]
        [Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        public string AssemblyName
        {
            get
            {
                return this.m_buttonNode.XMLRibbonColorButton.AssemblyFileName;
            }

            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    // The chosen path is made relative before storage, so a file picked in the
                    // assembly editor is kept in relative form.
                    string assemblyFile = CommonToolkit.PathWrap.GetRelativePath(value);
                    this.m_buttonNode.XMLRibbonColorButton.AssemblyFileName = assemblyFile;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// 执行动作类
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_OnAction")]
        [_CustomizeDescription("String_Description_OnAction")]
        [Editor(typeof(_OnActionTypeEditor), typeof(UITypeEditor))]
        public string OnAction
        {
            get
            {
                return this.m_buttonNode.XMLRibbonColorButton.CtrlActionClass;
            }
            set
            {
                // Same licence check as DynamicCode: without it the class name is not stored.
                if (_PluginCustomize.ActionEditable)
                {
                    this.m_buttonNode.XMLRibbonColorButton.CtrlActionClass = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// 按钮的大小
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Size")]
        [_CustomizeDescription("String_Description_ButtonSize")]
        public ControlSize Size
        {
            get
            {
                // Reading maps only Large to Large; every other size mode, Small included, shows
                // as Normal.
                ControlSize controlSize = ControlSize.Normal;
                if (this.m_buttonNode.XMLRibbonColorButton.SizeMode == CommandSizeMode.Large)
                {
                    controlSize = ControlSize.Large;
                }
                return controlSize;

            }
            set
            {
                // Writing maps Large to Large and any other value to Small, so choosing Normal
                // stores Small, which reads back as Normal.
                if (value == ControlSize.Large)
                {
                    this.m_buttonNode.XMLRibbonColorButton.SizeMode = CommandSizeMode.Large;
                }
                else
                {
                    this.m_buttonNode.XMLRibbonColorButton.SizeMode = CommandSizeMode.Small;
                }
            }
        }

        /// <summary>
        /// 按钮戴色的样式
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Style")]
        [_CustomizeDescription("String_Description_Style")]
        public PropertyDisplayStyle Style
        {
            get
            {
                // Text maps to Text and Image to Image; TextImage and any other style fall through
                // to the ImageAndText default.
                PropertyDisplayStyle dispalyStyle = PropertyDisplayStyle.ImageAndText;
                if (this.m_buttonNode.XMLRibbonColorButton.Style == CommandStyle.Text)
                {
                    dispalyStyle = PropertyDisplayStyle.Text;
                }
                else if (this.m_buttonNode.XMLRibbonColorButton.Style == CommandStyle.Image)
                {
                    dispalyStyle = PropertyDisplayStyle.Image;
                }
                return dispalyStyle;
            }
            set
            {
                // The reverse mapping stores any value other than Text or Image as TextImage, so
                // ImageAndText writes back as TextImage.
                if (value == PropertyDisplayStyle.Text)
                {
                    this.m_buttonNode.XMLRibbonColorButton.Style = CommandStyle.Text;
                }
                else if (value == PropertyDisplayStyle.Image)
                {
                    this.m_buttonNode.XMLRibbonColorButton.Style = CommandStyle.Image;
                }
                else
                {
                    this.m_buttonNode.XMLRibbonColorButton.Style = CommandStyle.TextImage;
                }
            }
        }
        #endregion

        #region 显示在第二类别
        /// <summary>
        /// 图标
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Image")]
        [_CustomizeDescription("String_Description_Image")]
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string Image
        {
            // Returns the stored path as it is, which is relative whenever it was written through
            // the setter below.
            get
            {
                return this.m_buttonNode.XMLRibbonColorButton.ImageFile;
            }
            set
            {
                // Unlike AssemblyName this is not gated by the licence check; the path is made
                // relative before it is stored.
                string imageFile = CommonToolkit.PathWrap.GetRelativePath(value);
                this.m_buttonNode.XMLRibbonColorButton.ImageFile = imageFile;
            }
        }

        /// <summary>
        /// 屏幕提示
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_ScreenTip")]
        [_CustomizeDescription("String_Description_ScreenTip")]
        public string ScreenTip
        {
            get
            {
                return this.m_buttonNode.XMLRibbonColorButton.Tooltip;
            }
            set
            {
                this.m_buttonNode.XMLRibbonColorButton.Tooltip = value;
            }
        }

        /// <summary>
        /// 屏幕提示图片
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_ScreenTipImage")]
        [_CustomizeDescription("String_Description_ScreenTipImage")]
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string ScreenTipImage
        {
            get
            {
                return this.m_buttonNode.XMLRibbonColorButton.TooltipImageFile;
            }
            set
            {
                // Same relative-path conversion as Image, applied to the tooltip picture.
                string imageFile = CommonToolkit.PathWrap.GetRelativePath(value);
                this.m_buttonNode.XMLRibbonColorButton.TooltipImageFile = imageFile;
            }
        }

        /// <summary>
        /// 插件信息
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [_CustomizeDescription("String_Description_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                // The grid shows the name returned by GetPluginInfosName, while the setter hands a
                // chosen value to ChangePluginInfo instead of storing the string.
                return this.m_buttonNode.XMLRibbonColorButton.GetPluginInfosName();
            }
            set
            {
                // Null or empty input is ignored, so clearing the field in the grid leaves the
                // current plugin info unchanged.
                if (!String.IsNullOrEmpty(value))
                {
                    this.m_buttonNode.XMLRibbonColorButton.ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// HelpUrl使得按F1可以显示相关的帮助内容
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_HelpURL")]
        [_CustomizeDescription("String_Description_HelpURL")]
        [Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
        public string HelpURL
        {
            get
            {
                return this.m_buttonNode.XMLRibbonColorButton.HelpURL;
            }
            set
            {
                this.m_buttonNode.XMLRibbonColorButton.HelpURL = value;
            }
        }

        /// <summary>
        /// 是否显示透明颜色块
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_IsShowTransparentColor")]
        [_CustomizeDescription("String_Description_IsShowTransparentColor")]
        [Browsable(false)]
        public bool IsShowTransparentColor
        {
            // Hidden from the grid by Browsable(false), but code can still read and set the flag
            // through this property.
            get
            {
                return this.m_buttonNode.XMLRibbonColorButton.ShowTransparentColor;
            }
            set
            {
                this.m_buttonNode.XMLRibbonColorButton.ShowTransparentColor = value;
            }
        }

        /// <summary>
        /// 用户自定义属性
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CustomProperty")]
        [_CustomizeDescription("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                return this.m_buttonNode.XMLRibbonColorButton.CustomProperty;
            }
            set
            {
                this.m_buttonNode.XMLRibbonColorButton.CustomProperty = value;
            }
        }
        #endregion

        #region 实现接口属性
        /// <summary>
        /// Required by IProperty and hidden from the grid; it hands back the same node given to the
        /// constructor.
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get 
            {
                return this.m_buttonNode;
            }
        }
        #endregion
    }
}
