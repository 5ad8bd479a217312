/*
 * Shows one ribbon button node in a property grid. Each public property reads from or writes to
 * the node's XMLRibbonButton, so an edit in the grid changes the button's XML model directly. Grid
 * captions and descriptions come from the resource keys in the custom attributes, and file pickers
 * are attached through Editor attributes. Setters for DynamicCode, AssemblyName and OnAction write
 * only while _PluginCustomize.ActionEditable is true; otherwise they show a message box and keep
 * the old value. Label is the only setter that also changes the tree node's Text, and CommandType,
 * Type and Index have no setter.
 */
using System;
using SuperMap.Desktop.Properties;
using System.ComponentModel;
using System.Drawing.Design;
using Janus.Windows.Ribbon;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 一般命令的界面属性
    /// </summary>
    class RibbonButtonProperty : IProperty
    {
        #region 字段
        /// <summary>
        /// 该属性对应的节点
        /// </summary>
        private _RibbonButtonNode m_buttonNode;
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
            get { return m_buttonNode.XMLRibbonButton.CommandType; }
        }

        /// <summary>
        /// 获取或设置类型
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Type"),
        _CustomizeDescriptionAttribute("String_Description_Type")]
        public string Type
        {
            // Gives the runtime class of the tree node object, fully qualified with its namespace,
            // rather than a value stored in the XML button. It has no setter.
            get { return m_buttonNode.GetType().ToString(); }
        }

        /// <summary>
        /// 获取或设置索引
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_Index"),
        _CustomizeDescriptionAttribute("String_Description_Index")]
        public int Index
        {
            // The index is read from the XML button and can't be changed here, since the property
            // has no setter.
            get { return m_buttonNode.XMLRibbonButton.Index; }
        }

        /// <summary>
        /// 获取或设置Id
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Id"),
        _CustomizeDescriptionAttribute("String_Description_ID")]
        public string ID
        {
            // ID is backed by the XML button's Key, and the value is written as given, with no
            // check for duplicates or empty strings.
            get { return m_buttonNode.XMLRibbonButton.Key; }
            set { m_buttonNode.XMLRibbonButton.Key = value; }
        }

        /// <summary>
        /// 获取或设置显示的标签
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Label"),
        _CustomizeDescriptionAttribute("String_Description_Label")]
        public string Label
        {
            get { return m_buttonNode.XMLRibbonButton.Label; }
            set
            {
                // The model is written first and then the tree node's Text, so the caption in the
                // customize tree matches the stored label; without the second line the tree keeps
                // showing the old text.
                m_buttonNode.XMLRibbonButton.Label = value;
                m_buttonNode.Text = value;
            }
        }

        /// <summary>
        /// 获取或设置可见性
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_Visible"),
        _CustomizeDescriptionAttribute("String_Description_Visible")]
        public bool Visible
        {
            // Visibility passes straight through to the XML button in both directions.
            get { return m_buttonNode.XMLRibbonButton.Visible; }
            set { m_buttonNode.XMLRibbonButton.Visible = value; }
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
                // The script type is worked out from the XML button by the static helper on
                // _CustomizeNodeBase, which the gallery item property also calls with its own
                // model.
                return _CustomizeNodeBase.GetScriptCodeType(m_buttonNode.XMLRibbonButton);

            }
            set
            {
                // Writing depends on the static ActionEditable flag; when it is false the
                // CustomizeResources message is shown and the stored script type stays as it was.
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
        /// 获取或设置选中状态
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_CheckState"),
        _CustomizeDescriptionAttribute("String_Description_CheckState")]
        public bool CheckState
        {
            get
            {
                // Only Checked maps to true, so Unchecked and Indeterminate both read as false.
                if (m_buttonNode.XMLRibbonButton.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // The grid offers a bool, so a write can only produce Checked or Unchecked; a
                // model holding Indeterminate becomes Unchecked once false is written.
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
        /// 获取或设置程序集
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_AssemblyName"),
        _CustomizeDescriptionAttribute("String_Description_AssemblyName"),
        Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        public string AssemblyName
        {
            // Returns the file name as kept in the model, which the setter below stores in
            // relative form.
            get { return m_buttonNode.XMLRibbonButton.AssemblyFileName; }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    // The chosen path is turned into a relative path before it is stored, and this
                    // happens only when ActionEditable is true.
                    string assemblyPath = CommonToolkit.PathWrap.GetRelativePath(value);
                    m_buttonNode.XMLRibbonButton.AssemblyFileName = assemblyPath;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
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
            // OnAction is backed by CtrlActionClass and, like AssemblyName, can be written only
            // while ActionEditable is true.
            get { return m_buttonNode.XMLRibbonButton.CtrlActionClass; }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    m_buttonNode.XMLRibbonButton.CtrlActionClass = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// 获取或设置按钮大小
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_Size"),
        _CustomizeDescriptionAttribute("String_Description_ButtonSize")]
        public ControlSize Size
        {
            get
            {
                // Starts from Normal and switches to Large only when SizeMode is Large, so Small
                // or any other mode reads as Normal.
                ControlSize size = ControlSize.Normal;
                if (m_buttonNode.XMLRibbonButton.SizeMode == CommandSizeMode.Large)
                {
                    size = ControlSize.Large;
                }
                return size;
            }
            set
            {
                // Large is stored as Large, and every other choice, Normal included, is stored as
                // Small, which the getter then reports as Normal.
                if (value == ControlSize.Large)
                {
                    m_buttonNode.XMLRibbonButton.SizeMode = CommandSizeMode.Large;
                }
                else
                {
                    m_buttonNode.XMLRibbonButton.SizeMode = CommandSizeMode.Small;
                }
            }
        }

        /// <summary>
        /// 获取或设置快捷键
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_Shortcut"),
        _CustomizeDescriptionAttribute("String_Description_Shortcut"),
        Editor(typeof(System.Windows.Forms.Design.ShortcutKeysEditor), typeof(UITypeEditor))]
        public Keys Shortcut
        {
            // XMLCommand.Getkeys turns the stored shortcut data into a Keys value, and the setter
            // passes the Keys value to SetShortcutKeys, so the grid can edit it with the standard
            // ShortcutKeysEditor.
            get { return XMLCommand.Getkeys(m_buttonNode.XMLRibbonButton.ShortCutKeys); }
            set { m_buttonNode.XMLRibbonButton.SetShortcutKeys(value); }
        }

        /// <summary>
        /// 获取或设置显示风格
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_Style"),
        _CustomizeDescriptionAttribute("String_Description_Style")]
        public PropertyDisplayStyle Style
        {
            get
            {
                // ImageAndText is the default: TextOnly reads as Text, ImageOnly reads as Image,
                // and any other CommandStyle reads as ImageAndText.
                PropertyDisplayStyle style = PropertyDisplayStyle.ImageAndText;
                if (m_buttonNode.XMLRibbonButton.Style == CommandStyle.TextOnly)
                {
                    style = PropertyDisplayStyle.Text;
                }
                else if (m_buttonNode.XMLRibbonButton.Style == CommandStyle.ImageOnly)
                {
                    style = PropertyDisplayStyle.Image;
                }
                return style;
            }
            set
            {
                // Text and Image map to TextOnly and ImageOnly, and any other value is stored as
                // ImageAndText.
                if (value == PropertyDisplayStyle.Text)
                {
                    m_buttonNode.XMLRibbonButton.Style = CommandStyle.TextOnly;
                }
                else if (value == PropertyDisplayStyle.Image)
                {
                    m_buttonNode.XMLRibbonButton.Style = CommandStyle.ImageOnly;
                }
                else
                {
                    m_buttonNode.XMLRibbonButton.Style = CommandStyle.ImageAndText;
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
            // Unlike AssemblyName and OnAction, Image can be written whatever ActionEditable is.
            get { return m_buttonNode.XMLRibbonButton.ImageFile; }
            set
            {
                // The relative path is stored, as ScreenTipImage below stores it.
                value = CommonToolkit.PathWrap.GetRelativePath(value);
                m_buttonNode.XMLRibbonButton.ImageFile = value;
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
            // Shows the plugin info names read from the XML button.
            get { return m_buttonNode.XMLRibbonButton.GetPluginInfosName(); }
            set
            {
                // A null or empty value is ignored, so clearing the field in the grid leaves the
                // current plugin info in place; any other value is passed to ChangePluginInfo.
                if (!string.IsNullOrEmpty(value))
                {
                    m_buttonNode.XMLRibbonButton.ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// 获取或设置工具提示
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTip"),
        _CustomizeDescriptionAttribute("String_Description_ScreenTip")]
        public string ScreenTip
        {
            // The tooltip text passes straight through to the XML button.
            get { return m_buttonNode.XMLRibbonButton.Tooltip; }
            set { m_buttonNode.XMLRibbonButton.Tooltip = value; }
        }

        /// <summary>
        /// 获取或设置工具提示图标路径
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTipImage"),
        _CustomizeDescriptionAttribute("String_Description_ScreenTipImage"),
        Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string ScreenTipImage
        {
            get { return m_buttonNode.XMLRibbonButton.TooltipImageFile; }
            set
            {
                // The chosen path is stored in relative form, the same conversion the Image setter
                // applies.
                string fileName = CommonToolkit.PathWrap.GetRelativePath(value);
                m_buttonNode.XMLRibbonButton.TooltipImageFile = fileName;
            }
        }

        /// <summary>
        /// 获取或设置帮助文档的URL
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_HelpURL"),
        _CustomizeDescriptionAttribute("String_Description_HelpURL"),
        Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
        public string HelpURL
        {
            // HelpURL, Description and CustomProperty below all pass strings through to the XML
            // button unchanged.
            get { return m_buttonNode.XMLRibbonButton.HelpURL; }
            set { m_buttonNode.XMLRibbonButton.HelpURL = value; }
        }

        /// <summary>
        /// 获取或设置描述
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_Description"),
        _CustomizeDescriptionAttribute("String_Description_Description")]
        public string Description
        {
            get { return m_buttonNode.XMLRibbonButton.Description; }
            set { m_buttonNode.XMLRibbonButton.Description = value; }
        }

        /// <summary>
        /// 自定义属性
        /// </summary>
		[_CustomizeDisplayNameAttribute("String_DisplayName_CustomProperty"),
        _CustomizeDescriptionAttribute("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get { return m_buttonNode.XMLRibbonButton.CustomProperty; }
            set { m_buttonNode.XMLRibbonButton.CustomProperty = value; }
        }

        /// <summary>
        /// 该命令所在节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            // Browsable(false) keeps this out of the grid, while callers can still get the node
            // this property object edits.
            get { return m_buttonNode; }
        }
        #endregion

        #region 构造函数
        internal RibbonButtonProperty(_RibbonButtonNode buttonNode)
        {
            // The node is stored without a null check, and every property dereferences it, so a
            // null node throws on first access.
            this.m_buttonNode = buttonNode;
        }
        #endregion
    }
}
