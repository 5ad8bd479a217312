/*
 * Exposes a status bar button node's settings to a property grid. Each property reads from and
 * writes to the node's XMLRibbonButton, so edits change the XML command model directly. Display
 * names and descriptions are resource keys given through the _CustomizeDisplayName and
 * _CustomizeDescription attributes. Custom UITypeEditors supply pickers for the assembly, action
 * class, images, plugin config and help URL. The action-related setters for DynamicCode,
 * AssemblyName and OnAction apply only when _PluginCustomize.ActionEditable is true; otherwise
 * they show a licence message and leave the value unchanged. Properties marked Browsable(false)
 * are hidden from the grid but stay usable from code.
 */
using System;
using System.ComponentModel;
using Janus.Windows.Ribbon;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 描述状态栏按钮的属性
    /// </summary>
    internal class ButtonStatusbarProperty : IProperty
    {
        /// <summary>
        /// This is the wrapped node, and every property goes through its XMLRibbonButton. The node
        /// and its button must therefore be non-null before any property is read.
        /// </summary>
        private _ButtonStatusbarNode m_buttonNode;
        internal ButtonStatusbarProperty(_ButtonStatusbarNode buttonNode)
        {
            this.m_buttonNode = buttonNode;
        }

        #region 公共属性

        /// <summary>
        /// 控件类型
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CommandType")]
        [_CustomizeDescription("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            get
            {
                return m_buttonNode.XMLRibbonButton.CommandType;
            }
        }

        /// <summary>
        /// 菜单对应的类型
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Type")]
        [_CustomizeDescription("String_Description_Type")]
        public string Type
        {
            get
            {
                // Returns the runtime class name of the node object, not the XML command type
                // shown by CommandType.
                return m_buttonNode.GetType().ToString();
            }
        }

        /// <summary>
        /// 按钮的索引值
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Index")]
        [_CustomizeDescription("String_Description_Index")]
        public int Index
        {
            get
            {
                // Read-only here, so the button's position cannot be changed from the grid.
                return m_buttonNode.XMLRibbonButton.Index;
            }
        }

        /// <summary>
        /// 菜单或按钮的文本
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Label")]
        [_CustomizeDescription("String_Description_Label")]
        public string Label
        {
            get
            {
                return m_buttonNode.XMLRibbonButton.Label;
            }
            set
            {
                m_buttonNode.XMLRibbonButton.Label = value;
                // The tree node text is updated as well so the tree shows the new label at once;
                // setting only the XML would leave the tree showing the old text.
                m_buttonNode.Text = value;
            }
        }

        /// <summary>
        /// 是否可见
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Visible")]
        [_CustomizeDescription("String_Description_Visible")]
        public bool Visible
        {
            get
            {
                return m_buttonNode.XMLRibbonButton.Visible;
            }
            set
            {
                m_buttonNode.XMLRibbonButton.Visible = value;
            }
        }

        /// <summary>
        /// 是否是动态控件
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_DynamicCode")]
        [_CustomizeDescription("String_Description_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            get
            {
                // The script code type is not stored in this object; a static helper on
                // _CustomizeNodeBase derives it from the XML button each time.
                return _CustomizeNodeBase.GetScriptCodeType(m_buttonNode.XMLRibbonButton);
            }
            set
            {
                // When action editing is not allowed, the incoming value is dropped and only the
                // message is shown, so the grid keeps the previous value on refresh.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(m_buttonNode.XMLRibbonButton, value);
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
                
            }
        }
        
        /// <summary>
        /// 按钮的选中状态
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CheckState")]
        [_CustomizeDescription("String_Description_CheckState")]
        public bool CheckState
        {
            get
            {
                // Only Checked reads as true, so Unchecked and Indeterminate both read as false.
                // The setter only ever writes Checked or Unchecked.
                if (m_buttonNode.XMLRibbonButton.CheckState == System.Windows.Forms.CheckState.Checked) return true;
                else return false;
            }
            set
            {
                if (value)
                {
                    m_buttonNode.XMLRibbonButton.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    m_buttonNode.XMLRibbonButton.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// 动作对应的程序集名
        /// </summary>
        [_CustomizeDescription("String_Description_AssemblyName")]
        [_CustomizeDisplayName("String_DisplayName_AssemblyName")]
        [Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        public string AssemblyName
        {
            get { return m_buttonNode.XMLRibbonButton.AssemblyFileName; }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    // The picked path is stored in relative form through PathWrap.GetRelativePath
                    // rather than as entered.
                    string afn = PathWrap.GetRelativePath(value);
                    m_buttonNode.XMLRibbonButton.AssemblyFileName = afn;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
                
            }
        }

        /// <summary>
        /// 动作对应的类名
        /// </summary>
        [_CustomizeDescription("String_Description_OnAction")]
        [_CustomizeDisplayName("String_DisplayName_OnAction")]
        [Editor(typeof(_OnActionTypeEditor), typeof(UITypeEditor))]
        public string OnAction
        {
            get { return m_buttonNode.XMLRibbonButton.CtrlActionClass; }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    // The class name is stored exactly as given, with no path conversion, unlike
                    // AssemblyName.
                    m_buttonNode.XMLRibbonButton.CtrlActionClass = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
                
            }
        }

        /// <summary>
        /// 返回按钮的大小
        /// </summary>
        [_CustomizeDescription("String_Description_ButtonSize")]
        [_CustomizeDisplayName("String_DisplayName_Size")]
        [Browsable(false)]
        public ControlSize Size
        {
            get
            {
                ControlSize returnSize = ControlSize.Normal;
                if (this.m_buttonNode.XMLRibbonButton.SizeMode == CommandSizeMode.Capsule)
                {
                    returnSize = ControlSize.Large;
                }
                return returnSize;
            }
            set
            {
                if (value == ControlSize.Normal)
                {
                    this.m_buttonNode.XMLRibbonButton.SizeMode = CommandSizeMode.Capsule;
                }
                else
                {
                    this.m_buttonNode.XMLRibbonButton.SizeMode = CommandSizeMode.Popup;
                }
            }
        }

        /// <summary>
        /// 对应的快捷键
        /// </summary>
        [_CustomizeDescription("String_Description_Shortcut")]
        [_CustomizeDisplayName("String_DisplayName_Shortcut")]
        [Browsable(false)]
        [Editor(typeof(ShortcutKeysEditor), typeof(UITypeEditor))]
        public Keys Shortcut
        {
            get
            {
                // ShortCutKeys holds the XML form, which XMLCommand.Getkeys converts to a Keys
                // value. The setter hands a Keys value back to SetShortcutKeys for the reverse
                // conversion.
                return XMLCommand.Getkeys(this.m_buttonNode.XMLRibbonButton.ShortCutKeys);
            }
            set
            {
                this.m_buttonNode.XMLRibbonButton.SetShortcutKeys(value);
            }
        }

        /// <summary>
        /// 按钮的显示风格：只有文本，只有图片，既有图片又有文本
        /// </summary>
        [_CustomizeDescription("String_Description_Style")]
        [_CustomizeDisplayName("String_DisplayName_Style")]
        public PropertyDisplayStyle Style
        {
            get
            {
                // The default is ImageAndText, so any CommandStyle other than Text or Image reads
                // as both. The setter likewise maps every value other than Text or Image to
                // ImageAndText.
                PropertyDisplayStyle returnItem = PropertyDisplayStyle.ImageAndText;
                if (this.m_buttonNode.XMLRibbonButton.Style == CommandStyle.Text)
                {
                    returnItem = PropertyDisplayStyle.Text;
                }
                else if (this.m_buttonNode.XMLRibbonButton.Style == CommandStyle.Image)
                {
                    returnItem = PropertyDisplayStyle.Image;
                }
                return returnItem;
            }
            set
            {
                if (value == PropertyDisplayStyle.Text)
                {
                    this.m_buttonNode.XMLRibbonButton.Style = CommandStyle.Text;
                }
                else if (value == PropertyDisplayStyle.Image)
                {
                    this.m_buttonNode.XMLRibbonButton.Style = CommandStyle.Image;
                }
                else
                {
                    this.m_buttonNode.XMLRibbonButton.Style = CommandStyle.ImageAndText;
                }
            }
        }

        /// <summary>
        /// 按钮上显示的图片
        /// </summary>
        [_CustomizeDescription("String_Description_Image")]
        [_CustomizeDisplayName("String_DisplayName_Image")]
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string Image
        {
            get { return m_buttonNode.XMLRibbonButton.ImageFile; }
            set
            {
                // Stored as a relative path, the same way as AssemblyName.
                string imageName = PathWrap.GetRelativePath(value);
                m_buttonNode.XMLRibbonButton.ImageFile = imageName;
            }
        }

        /// <summary>
        /// 对应的插件名
        /// </summary>
        [_CustomizeDescription("String_Description_PluginInfo")]
        [_CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                return this.m_buttonNode.XMLRibbonButton.GetPluginInfosName();
            }
            set
            {
                // Null or empty input is ignored, so the plugin info cannot be cleared through
                // this property.
                if (!string.IsNullOrEmpty(value))
                {
                    this.m_buttonNode.XMLRibbonButton.ChangePluginInfo(value);
                }
            }
        }



        /// <summary>
        /// 获取或设置屏幕提示
        /// </summary>
        [Browsable(false)]
        [_CustomizeDescription("String_Description_ScreenTip")]
        [_CustomizeDisplayName("String_DisplayName_ScreenTip")]
        public string ScreenTip
        {
            get { return m_buttonNode.XMLRibbonButton.Tooltip; }
            set { m_buttonNode.XMLRibbonButton.Tooltip = value; }
        }

        /// <summary>
        /// 屏幕提示上的图片
        /// </summary>
        [_CustomizeDescription("String_Description_ScreenTipImage")]
        [_CustomizeDisplayName("String_DisplayName_ScreenTipImage")]
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        [Browsable(false)]
        public string ScreenTipImage
        {
            get { return m_buttonNode.XMLRibbonButton.TooltipImageFile; }
            set
            {
                string imageName = PathWrap.GetRelativePath(value);
                // Stored as a relative path, like Image.
                m_buttonNode.XMLRibbonButton.TooltipImageFile = imageName;
            }
        }

        /// <summary>
        /// 帮助URL
        /// </summary>
        [_CustomizeDescription("String_Description_HelpURL")]
        [_CustomizeDisplayName("String_DisplayName_HelpURL")]
        [Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
        [Browsable(false)]
        public string HelpURL
        {
            get { return m_buttonNode.XMLRibbonButton.HelpURL; }
            set { m_buttonNode.XMLRibbonButton.HelpURL = value; }
        }

        /// <summary>
        /// 控件说明的文字
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Description")]
        [_CustomizeDescription("String_Description_Description")]
        public string Description
        {
            get
            {
                return m_buttonNode.XMLRibbonButton.Description;
            }
            set
            {
                m_buttonNode.XMLRibbonButton.Description = value;
            }
        }

        /// <summary>
        /// 自定义属性
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CustomProperty")]
        [_CustomizeDescription("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                return m_buttonNode.XMLRibbonButton.CustomProperty;
            }
            set
            {
                m_buttonNode.XMLRibbonButton.CustomProperty = value;
            }
        }

        /// <summary>
        /// 与控件绑定的节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                // Lets the grid host get from this property object back to its tree node.
                return m_buttonNode;
            }
        }
        #endregion
    }
}
