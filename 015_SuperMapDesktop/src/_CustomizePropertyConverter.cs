/*
 * Property-grid adapters for customize tree nodes, plus two property-grid type editors. Each
 * adapter holds one node and reads or writes that node's XML element directly, so edits reach the
 * XML model at once. The element is fetched either through GetXMLBase with a cast or through the
 * node's typed accessor. Label setters for status-bar buttons, text boxes and context menu buttons
 * also copy the value into the node text. Setters for dynamic code, assembly name and action class
 * apply only when _PluginCustomize.ActionEditable is true, and otherwise show the
 * String_LicsenceText message. Menu and group key setters reject any key the parent would alter.
 */
using System;
using System.ComponentModel;

using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using System.IO;

namespace SuperMap.Desktop
{
    #region 属性相关定义
    /// <summary>
    /// 用于属性窗口中ButtonStatusbarNode对象的属性。
    /// </summary>
    [global::System.Serializable]
    internal class ButtonStatusbarProperty : IProperty
    {
        /// <summary>
        /// The field is typed as the base node class, so any node can be passed in. Every property
        /// casts GetXMLBase() to XMLRibbonButton, so the node must wrap that element type, as
        /// _ButtonStatusbarNode does.
        /// </summary>
        private _CustomizeNodeBase m_buttonNode;

        /// <summary>
        /// The constructor only stores the node. Nothing is read from the element until the grid
        /// asks for a property.
        /// </summary>
        internal ButtonStatusbarProperty(_CustomizeNodeBase buttonNode)
        {
            m_buttonNode = buttonNode;
        }
        #region Browsable(false)
        
        /// <summary>
        /// 此属性所属的节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            // Browsable(false) hides this from the grid, but it stays public, so code holding this
            // object can get back to its tree node.
            get
            {
                return m_buttonNode;
            }
        }
        #endregion

        #region 显示
        /// <summary>
        /// 获取命令节点类型
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CommandType")]
        [_CustomizeDescription("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            // There is only a getter, so the grid shows the command type as read-only.
            get
            {
                return ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).CommandType;
            }
        }

        /// <summary>
        /// 控件状态栏中的下标位置
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Index")]
        [_CustomizeDescription("String_Description_Index")]
        public int Index
        {
            get
            {
                // This is read-only here. The index changes only through the node's NodeIndex
                // setter, which for buttons writes this same Index field.
                return ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).Index;
            }
        }
        /// <summary>
        /// 常规属性
        /// </summary>
        #region 常规属性
        /// <summary>
        /// Label
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Label")]
        [_CustomizeDescription("String_Description_Label")]
        public string Label
        {
            get
            {
                // The label is read straight from the element on each grid refresh, with no
                // caching.
                return ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).Label;
            }
            set
            {
                ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).Label = value;
                // This keeps the tree text in step with the new label. The raw value is used here,
                // whereas the node constructor passed the label through GetRealText together with
                // the key.
                Node.Text = value;
            }
        }
        /// <summary>
        /// Visible
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Visible")]
        [_CustomizeDescription("String_Description_Visible")]
        public bool Visible
        {
            get
            {
                // Visibility lives only on the XML element, and the tree node is not changed.
                return ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).Visible;
            }
            set
            {
                ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).Visible = value;
            }
        }
        /// <summary>
        /// ShortCuts
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_ShortCuts")]
        [_CustomizeDescription("String_Description_ShortCuts")]
        public string ShortCuts
        {
            get
            {
                // The grid property ShortCuts maps to the element's ShortCutKeys string, and no
                // format check is made here.
                return ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).ShortCutKeys;
            }
            set
            {

                ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).ShortCutKeys = value;
            }
        }

        /// <summary>
        /// DynamicCode
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_DynamicCode")]
        [_CustomizeDescription("String_Description_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            get
            {
                // The static GetScriptCodeType helper on _CustomizeNodeBase works out the script
                // type from the element.
                return _CustomizeNodeBase.GetScriptCodeType((XMLRibbonButton)(m_buttonNode.GetXMLBase()));
            }
            set
            {
                // When action editing is off, the new value is dropped and a message box is shown
                // instead, so the grid reads the old type back on refresh.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType((XMLRibbonButton)(m_buttonNode.GetXMLBase()), value);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(CustomizeResources.String_LicsenceText,CustomizeResources.String_LicsenceTitle);
                }
            }
        }
        #endregion
        /// <summary>
        /// Action
        /// </summary>
        #region Action
        /// <summary>
        /// AssemblyName
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_AssemblyName")]
        [_CustomizeDescription("String_Description_AssemblyName")]
        [Editor(typeof(_AssemblyTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AssemblyName
        {
            get
            {
                // Returns AssemblyFileName as stored on the element.
                return ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).AssemblyFileName;
            }
            set
            {
                // This uses the same gate as DynamicCode, so with editing off the element keeps
                // its previous assembly file.
                if (_PluginCustomize.ActionEditable)
                {
                    string path = CommonToolkit.PathWrap.GetRelativePath(value);
                    ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).AssemblyFileName = value;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(CustomizeResources.String_LicsenceText,CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// OnAction
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_OnAction")]
        [_CustomizeDescription("String_Description_OnAction")]
        [Editor(typeof(_OnActionTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string OnAction
        {
            get
            {
                // OnAction is stored in the element's CtrlActionClass.
                return ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).CtrlActionClass;
            }
            set
            {
                // This is gated like the other action settings, and with editing off the class
                // name stays unchanged.
                if (_PluginCustomize.ActionEditable)
                {
                    ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).CtrlActionClass = value;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }
        #endregion

        /// <summary>
        /// 帮助
        /// </summary>
        #region 帮助
        /// <summary>
        /// HelpTopicURL
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_HelpURL")]
        [_CustomizeDescription("String_Description_HelpURL")]
        [Editor(typeof(_HelpUrlTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string HelpURL
        {
            get
            {
                // The URL is stored as entered. The _HelpUrlTypeEditor named in the attribute
                // supplies the grid's editor.
                return ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).HelpURL;
            }
            set
            {
                ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).HelpURL = value;
            }
        }
        #endregion
        /// <summary>
        /// 提示
        /// </summary>
        #region 提示
        /// <summary>
        /// ToolTip
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_ScreenTip")]
        [_CustomizeDescription("String_Description_ScreenTip")]
        public string ScreenTip
        {
            get
            {
                // ScreenTip maps to the element's Tooltip text.
                return ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).Tooltip;
            }
            set
            {
                ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).Tooltip = value;
            }
        }

        /// <summary>
        /// ToolTipImage
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_ScreenTipImage")]
        [_CustomizeDescription("String_Description_ScreenTipImage")]
        [Editor(typeof(_BitmapTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ScreenTipImage
        {
            get
            {
                return ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).TooltipImageFile;
            }
            set
            {
                // The chosen image path is turned into a relative path by PathWrap.GetRelativePath
                // before it is stored.
                string path = CommonToolkit.PathWrap.GetRelativePath(value);
                ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).TooltipImageFile = path;
            }
        }

        #endregion
        /// <summary>
        /// Style
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Style")]
        [_CustomizeDescription("String_Description_Style")]
        public PropertyDisplayStyle Style
        {
            get
            {
                // The default is Text, so any CommandStyle other than ImageAndText or Image shows
                // as Text. For example, a stored CommandStyle.Image returns
                // PropertyDisplayStyle.Image.
                PropertyDisplayStyle style = PropertyDisplayStyle.Text;
                if (((XMLRibbonButton)(m_buttonNode.GetXMLBase())).Style == Janus.Windows.Ribbon.CommandStyle.ImageAndText)
                {
                    style = PropertyDisplayStyle.ImageAndText;
                }
                else if (((XMLRibbonButton)(m_buttonNode.GetXMLBase())).Style == Janus.Windows.Ribbon.CommandStyle.Image)
                {
                    style = PropertyDisplayStyle.Image;
                }
                return style;
            }
            set
            {
                // This mirrors the getter: ImageAndText and Image map across, and every other
                // display style is written as CommandStyle.Text.
                if (value == PropertyDisplayStyle.ImageAndText)
                {
                    ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).Style = Janus.Windows.Ribbon.CommandStyle.ImageAndText;
                }
                else if (value == PropertyDisplayStyle.Image)
                {
                    ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).Style = Janus.Windows.Ribbon.CommandStyle.Image;
                }
                else
                {
                    ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).Style = Janus.Windows.Ribbon.CommandStyle.Text;
                }
            }
        }

        /// <summary>
        /// 图片文件路径
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Image")]
        [_CustomizeDescription("String_Description_Image")]
        [Editor(typeof(_BitmapTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Image
        {
            get
            {
                // Unlike ScreenTipImage, the image path is stored exactly as given, without
                // conversion to a relative path.
                return ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).ImageFile;
            }
            set
            {
                ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).ImageFile = value;
            }
        }
        /// <summary>
        /// 插件信息集名称
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [_CustomizeDescription("String_Description_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                // Shows the name returned by the element's GetPluginInfosName.
                return ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).GetPluginInfosName();
            }
            set
            {
                // A null or empty choice is ignored, so this property cannot be cleared from the
                // grid.
                if (!String.IsNullOrEmpty(value))
                {
                     ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// CustomProperty
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CustomProperty")]
        [_CustomizeDescription("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                // A free-form string passed through to the element unchanged.
                return ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).CustomProperty;
            }
            set
            {

                ((XMLRibbonButton)(m_buttonNode.GetXMLBase())).CustomProperty = value;
            }
        }
        #endregion
        
    }

    /// <summary>
    /// 用于属性窗口中TextBoxStatusbarNode对象的属性。
    /// </summary>
    internal class TextBoxStatusbarProperty : IProperty
    {
        /// <summary>
        /// The field is typed as _TextBoxStatusbarNode, so DynamicCode can use the node's
        /// XMLRibbonTextBox accessor. That accessor and GetXMLBase return the same element.
        /// </summary>
        private _TextBoxStatusbarNode m_editNode;

        internal TextBoxStatusbarProperty(_TextBoxStatusbarNode editNode)
        {
            // The constructor only stores the node, and all reads and writes happen later through
            // it.
            m_editNode = editNode;
        }
        #region Browsable(false)
        /// <summary>
        /// 此属性所属的节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                // Hidden from the grid, but this lets code reach the owning node.
                return m_editNode;
            }
        }
        
        #endregion

        #region 显示
        /// <summary>
        /// 获取命令节点类型
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CommandType")]
        [_CustomizeDescription("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            get
            {
                // The read-only command type of the text box element.
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).CommandType;
            }
        }

        /// <summary>
        /// 控件状态栏中的下标位置
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Index")]
        [_CustomizeDescription("String_Description_Index")]
        public int Index
        {
            get
            {
                // This is read-only. The text box node's NodeIndex setter also ignores
                // assignments, so this index cannot change from the tree either.
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).Index;
            }
        }

        /// <summary>
        /// 常规属性
        /// </summary>
        #region 常规属性
        /// <summary>
        /// DynamicCode
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_DynamicCode")]
        [_CustomizeDescription("String_Description_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            get
            {
                // This uses the node's typed accessor instead of a cast, but it reaches the same
                // element as the other properties.
                return _CustomizeNodeBase.GetScriptCodeType(m_editNode.XMLRibbonTextBox);
            }
            set
            {
                // With action editing off, the value is dropped and the String_LicsenceText
                // message is shown.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(m_editNode.XMLRibbonTextBox, value);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(CustomizeResources.String_LicsenceText,CustomizeResources.String_LicsenceTitle);
                }
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Text")]
        [_CustomizeDescription("String_Description_Text")]
        public string Text
        {
            get
            {
                // Text is the text box's own contents, separate from Label. Changing it does not
                // touch the tree node text.
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).Text;
            }
            set
            {
                ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).Text = value;
            }
        }
        /// <summary>
        /// Label
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Label")]
        [_CustomizeDescription("String_Description_Label")]
        public string Label
        {
            get
            {
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).Label;
            }
            set
            {
                ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).Label = value;
                // This keeps the tree text equal to the new label.
                Node.Text = value;
            }
        }

        /// <summary>
        /// Visible
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Visible")]
        [_CustomizeDescription("String_Description_Visible")]
        public bool Visible
        {
            get
            {
                // Visibility is read from and written to the element only.
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).Visible;
            }
            set
            {
                ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).Visible = value;
            }
        }
        /// <summary>
        /// ReadOnly
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_ReadOnly")]
        [_CustomizeDescription("String_Description_ReadOnly")]
        public bool ReadOnly
        {
            get
            {
                // The grid's ReadOnly maps to the element's IsReadOnly.
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).IsReadOnly;
            }
            set
            {
                ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).IsReadOnly = value;
            }
        }
        #endregion

        /// <summary>
        /// Action
        /// </summary>
        #region Action
        /// <summary>
        /// AssemblyName
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_AssemblyName")]
        [_CustomizeDescription("String_Description_AssemblyName")]
        [Editor(typeof(_AssemblyTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AssemblyName
        {
            get
            {
                // Returns the stored AssemblyFileName.
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).AssemblyFileName;
            }
            set
            {
                // This is gated by ActionEditable, so otherwise the element keeps its old assembly
                // file.
                if (_PluginCustomize.ActionEditable)
                {
                   string path = CommonToolkit.PathWrap.GetRelativePath(value);
                    ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).AssemblyFileName = value;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// OnAction
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_OnAction")]
        [_CustomizeDescription("String_Description_OnAction")]
        [Editor(typeof(_OnActionTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string OnAction
        {
            get
            {
                // OnAction reads the element's CtrlActionClass.
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).CtrlActionClass;
            }
            set
            {
                // This uses the same gate, and with editing off the class name stays unchanged.
                if (_PluginCustomize.ActionEditable)
                {
                    ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).CtrlActionClass = value;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }
        #endregion

        /// <summary>
        /// 帮助
        /// </summary>
        #region 帮助
        /// <summary>
        /// HelpTopicURL
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_HelpURL")]
        [_CustomizeDescription("String_Description_HelpURL")]
        [Editor(typeof(_HelpUrlTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(false)]
        public string HelpURL
        {
            get
            {
                // Browsable(false) hides this from the grid, but the getter and setter still work
                // for code that calls them.
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).HelpURL;
            }
            set
            {
                ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).HelpURL = value;
            }
        }
        #endregion

        /// <summary>
        /// 提示
        /// </summary>
        #region 提示
        /// <summary>
        /// ToolTip
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_ScreenTip")]
        [_CustomizeDescription("String_Description_ScreenTip")]
        [Browsable(false)]
        public string ScreenTip
        {
            get
            {
                // This is also hidden from the grid, and it maps to the element's Tooltip.
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).Tooltip;
            }
            set
            {
                ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).Tooltip = value;
            }
        }
        /// <summary>
        /// ToolTipImage
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_ScreenTipImage")]
        [_CustomizeDescription("String_Description_ScreenTipImage")]
        [Editor(typeof(_BitmapTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(false)]
        public string ScreenTipImage
        {
            get
            {
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).TooltipImageFile;
            }
            set
            {
                // The value is converted by PathWrap.GetRelativePath, and that result is what gets
                // stored.
                string selectedAbsPath = CommonToolkit.PathWrap.GetRelativePath(value);
                ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).TooltipImageFile = selectedAbsPath;
            }
        }
 
        #endregion
        /// <summary>
        /// 风格
        /// </summary>
        #region 风格
        /// <summary>
        /// Width
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Width")]
        [_CustomizeDescription("String_Description_Width")]
        public int Width
        {
            get
            {
                // The width is read directly from the element.
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).Width;
            }
            // There is no range check here, so any int, including zero or a negative number, goes
            // to the element.
            set
            {
                ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).Width = value;
            }
        }
        #endregion
        /// <summary>
        /// 插件信息集名称
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [_CustomizeDescription("String_Description_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                // Shows the name returned by the element's GetPluginInfosName.
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).GetPluginInfosName();
            }
            set
            {
                // A null or empty value is ignored, so the plugin info cannot be cleared here.
                if (!String.IsNullOrEmpty(value))
                {
                    ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// CustomProperty
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CustomProperty")]
        [_CustomizeDescription("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                // A free-form string, passed through unchanged in both directions.
                return ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).CustomProperty;
            }
            set
            {

                ((XMLRibbonTextBox)(m_editNode.GetXMLBase())).CustomProperty = value;
            }
        }
        #endregion
        
    }
    #endregion






    /// <summary>
    /// Wraps a _ContextMenuNode and edits its XMLContextMenu. Most properties use the node's
    /// XMLContextMenu accessor, while PluginInfo uses GetXMLBase. Both give the same object.
    /// </summary>
    [global::System.Serializable]
    internal class ContextMenuProperty : IProperty
    {
        private _ContextMenuNode m_contextMenuNode;

        internal ContextMenuProperty(_ContextMenuNode contextMenuNode)
        {
            // Only the node is kept, and every property goes back to it on each access.
            m_contextMenuNode = contextMenuNode;
        }
        /// <summary>
        /// 常规属性
        /// </summary>
        #region 常规属性
        /// <summary>
        /// 获取命令节点类型
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Type")]
        public string  Type
        {
            get
            {
                // A fixed string with no setter, so the grid shows it read-only.
                return "ContextMenu";
            }
        }
        /// <summary>
        /// 绑定的控件类
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_FormClass")]
        [_CustomizeDescription("String_Description_StatusBarFormClass")]
        public string BinderContextMenuClass
        {
            get
            {
                // This maps to the menu's ControlClass. The tree node text comes from
                // FormClassName and is not updated by this setter.
                return m_contextMenuNode.XMLContextMenu.ControlClass;
            }
            set
            {
                m_contextMenuNode.XMLContextMenu.ControlClass = value;
            }
        }

        /// <summary>
        /// 右键菜单名称
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_ContextMenu")]
        [_CustomizeDescription("String_Description_ContextMenu")]
        public string ContextMenuName
        {
            get
            {
                // The menu's display name is its Text field.
                return m_contextMenuNode.XMLContextMenu.Text;
            }
            set
            {
                m_contextMenuNode.XMLContextMenu.Text = value;
            }
        }

        /// <summary>
        /// Key
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Id")]
        [_CustomizeDescription("String_IDDescription_ContextMenu")]
        public string ContextMenuID
        {
            get
            {
                // The current key of the XML menu.
                return m_contextMenuNode.XMLContextMenu.Key;
            }
            set
            {
                // A menu with no parent is left unchanged, and no message is shown.
                if (m_contextMenuNode.XMLContextMenu.Parent != null)
                {
                    // GetEnabledKey is asked for a usable key, given this menu and the requested
                    // value.
                    XMLContextMenus xmlCts = m_contextMenuNode.XMLContextMenu.Parent as XMLContextMenus;
                    string key = xmlCts.GetEnabledKey(m_contextMenuNode.XMLContextMenu, value);
                    // Any result other than the requested value is treated as a clash. The
                    // repeat-ID message shows and the key stays as it was.
                    if (key != value)
                    {
                        System.Windows.Forms.MessageBox.Show(CustomizeResources.String_RepeatID);
                        return;
                    }
                    // Only the XML element's key is assigned here. The node's text and the key
                    // given to the base constructor are not touched by this setter.
                    m_contextMenuNode.XMLContextMenu.Key = value;
                }
            }
        }

        /// <summary>
        /// 插件信息集名称
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [_CustomizeDescription("String_Description_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                // Shows the plugin info name of the menu element.
                return ((XMLContextMenu)(m_contextMenuNode.GetXMLBase())).GetPluginInfosName();
            }
            set
            {
                // A null or empty value is ignored, so the existing plugin info stays.
                if (!String.IsNullOrEmpty(value))
                {

                    ((XMLContextMenu)(m_contextMenuNode.GetXMLBase())).ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// CustomProperty
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CustomProperty")]
        [_CustomizeDescription("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                // The custom property is read from and written to the menu element unchanged.
                return m_contextMenuNode.XMLContextMenu.CustomProperty;
            }
            set
            {

                m_contextMenuNode.XMLContextMenu.CustomProperty = value;
            }
        }
        #endregion

        #region Browsable
        /// <summary>
        /// 此属性所属的节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                // Hidden from the grid, this returns the owning menu node.
                return m_contextMenuNode;
            }
        }
        #endregion


    }
    /// <summary>
    /// Wraps a _ContextMenuGroupNode. Properties read through GetXMLBase cast to
    /// XMLContextMenuGroup or through the node's XMLContextMenuGroup accessor, and both reach the
    /// same element.
    /// </summary>
    [global::System.Serializable]
    internal class ContextMenuGroupProperty : IProperty
    {
        private _ContextMenuGroupNode m_groupNode;

        internal ContextMenuGroupProperty(_ContextMenuGroupNode groupNode)
        {
            m_groupNode = groupNode;
        }

        /// <summary>
        /// 获取命令节点类型
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Type")]
        public string Type
        {
            get
            {
                // A fixed string, shown read-only.
                return "ContextMenuGroup";
            }
        }

        /// <summary>
        /// 此分组在右键菜单中的下标
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Index")]
        [_CustomizeDescription("String_Description_Index")]
        public int Index
        {
            get
            {
                // The read-only index of the group element.
                return ((XMLContextMenuGroup)(m_groupNode.GetXMLBase())).Index;
            }
        }

        /// <summary>
        /// 分组Key
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Id")]
        [_CustomizeDescription("String_Description_ID")]
        public string ID
        {
            get
            {
                // The group element's current key.
                return ((XMLContextMenuGroup)(m_groupNode.GetXMLBase())).Key;
            }
            set
            {
                // Without a parent, the new ID is ignored and no message is shown.
                if (m_groupNode.XMLContextMenuGroup.Parent != null)
                {
                    // Unlike the menu check, the parent's GetEnabledKey here takes only the
                    // requested value.
                    string key = m_groupNode.XMLContextMenuGroup.Parent.GetEnabledKey(value);
                    // A different answer means the ID is taken. The repeat-ID message shows and
                    // the key is kept.
                    if (key != value)
                    {
                        System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.Properties.CustomizeResources.String_RepeatID);
                        return;
                    }
                    m_groupNode.XMLContextMenuGroup.Key = value;
                }
            }
        }

        /// <summary>
        /// 分组标签
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Label")]
        [_CustomizeDescription("String_Description_Label")]
        public string Label
        {
            get
            {
                // The group label is its Text. Unlike the button Label setters, this one does not
                // update the tree node text.
                return ((XMLContextMenuGroup)(m_groupNode.GetXMLBase())).Text;
            }
            set
            {
                ((XMLContextMenuGroup)(m_groupNode.GetXMLBase())).Text = value;
            }
        }
        /// <summary>
        /// 可见性
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Visible")]
        [_CustomizeDescription("String_Description_Visible")]
        public bool Visible
        {
            get
            {
                // Visibility is stored on the group element only.
                return ((XMLContextMenuGroup)(m_groupNode.GetXMLBase())).Visible;
            }
            set
            {
                ((XMLContextMenuGroup)(m_groupNode.GetXMLBase())).Visible = value;
            }
        }

        /// <summary>
        /// 插件信息集名称
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [_CustomizeDescription("String_Description_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                return ((XMLContextMenuGroup)(m_groupNode.GetXMLBase())).GetPluginInfosName();
            }
            set
            {
                // A null or empty value is ignored, so the existing plugin info stays.
                if (!String.IsNullOrEmpty(value))
                {

                    ((XMLContextMenuGroup)(m_groupNode.GetXMLBase())).ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// CustomProperty
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CustomProperty")]
        [_CustomizeDescription("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                return m_groupNode.XMLContextMenuGroup.CustomProperty;
            }
            set
            {

                // The value is passed through to the group element unchanged.
                m_groupNode.XMLContextMenuGroup.CustomProperty = value;
            }
        }
           
        #region Browsable
        /// <summary>
        /// 此属性所属的节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                // Hidden from the grid, this returns the owning group node.
                return m_groupNode;
            }
        }
        #endregion
    }
    /// <summary>
    /// 用于属性窗口中ContextMenuButtonNode对象的属性。
    /// </summary>
    [global::System.Serializable]
    internal class ContextMenuButtonProperty : IProperty
    {
        /// <summary>
        /// The field is typed as _ContextMenuButtonNode, so DynamicCode and CheckState can use its
        /// XMLContextMenuButton accessor. The other properties cast GetXMLBase, which returns the
        /// same element.
        /// </summary>
        private _ContextMenuButtonNode m_buttonNode;

        internal ContextMenuButtonProperty(_ContextMenuButtonNode buttonNode)
        {
            m_buttonNode = buttonNode;
        }

        /// <summary>
        /// 获取命令节点类型
        /// </summary>
        #region 显示
        /// <summary>
        /// Type
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Type")]
        [_CustomizeDescription("String_Description_Type")]
        public string Type
        {
            get
            {
                // Shows the node's full runtime type name, for example
                // SuperMap.Desktop._ContextMenuButtonNode, rather than an XML command type.
                return m_buttonNode.GetType().ToString();
            }
        }

        /// <summary>
        /// 此按钮在分组中的下标
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Index")]
        [_CustomizeDescription("String_Description_Index")]
        public int Index
        {
            get
            {
                // This is read-only. The button node's NodeIndex setter is what writes this value.
                return ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).Index;
            }
        }
        /// <summary>
        /// 常规属性
        /// </summary>
        #region 常规属性
        /// <summary>
        /// Label
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Label")]
        [_CustomizeDescription("String_Description_Label")]
        public string Label
        {
            get
            {
                return ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).Label;
            }
            set
            {
                ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).Label = value;
                // This keeps the tree text equal to the new label.
                m_buttonNode.Text = value;
            }
        }
        /// <summary>
        /// Visible
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Visible")]
        [_CustomizeDescription("String_Description_Visible")]
        public bool Visible
        {
            get
            {
                // Visibility is stored on the button element only.
                return ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).Visible;
            }
            set
            {
                ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).Visible = value;
            }
        }

        #endregion

        /// <summary>
        /// DynamicCode
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_DynamicCode")]
        [_CustomizeDescription("String_Description_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            get
            {
                return _CustomizeNodeBase.GetScriptCodeType(m_buttonNode.XMLContextMenuButton);
            }
            set
            {
                // With action editing off, the value is dropped and the String_LicsenceText
                // message is shown.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(m_buttonNode.XMLContextMenuButton, value);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(CustomizeResources.String_LicsenceText,CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// CheckState
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CheckState")]
        [_CustomizeDescription("String_Description_CheckState")]
        public System.Windows.Forms.CheckState CheckState
        {
            get
            {
                // CheckState is a Windows Forms CheckState stored on the element. Unlike the
                // action settings, it has no ActionEditable gate.
                return m_buttonNode.XMLContextMenuButton.CheckState;
            }
            set
            {
                m_buttonNode.XMLContextMenuButton.CheckState = value;
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        #region 属性
        /// <summary>
        /// AssemblyName
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_AssemblyName")]
        [_CustomizeDescription("String_Description_AssemblyName")]
        [Editor(typeof(_AssemblyTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AssemblyName
        {
            get
            {
                return ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).AssemblyFileName;
            }
            set
            {
                // This is gated by ActionEditable, so otherwise the element keeps its old assembly
                // file.
                if (_PluginCustomize.ActionEditable)
                {
                    // The relative path from PathWrap.GetRelativePath is what gets stored here.
                    string selectedAbsPath = CommonToolkit.PathWrap.GetRelativePath(value);
                    ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).AssemblyFileName = selectedAbsPath;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(CustomizeResources.String_LicsenceText,CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// OnAction
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_OnAction")]
        [_CustomizeDescription("String_Description_OnAction")]
        [Editor(typeof(_OnActionTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string OnAction
        {
            get
            {
                return ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).CtrlActionClass;
            }
            set
            {
                // This uses the same gate, and with editing off the class name stays unchanged.
                if (_PluginCustomize.ActionEditable)
                {
                    ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).CtrlActionClass = value;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(CustomizeResources.String_LicsenceText,CustomizeResources.String_LicsenceTitle);
                }
            }
        }
        #endregion

        /// <summary>
        /// 风格
        /// </summary>
        #region 风格
        /// <summary>
        /// Style
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Style")]
        [_CustomizeDescription("String_Description_Style")]
        public PropertyDisplayStyle Style
        {
            get
            {
                // This uses the same mapping as the status-bar button, so styles other than
                // ImageAndText and Image read as Text.
                PropertyDisplayStyle style = PropertyDisplayStyle.Text;
                if (((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).Style == Janus.Windows.Ribbon.CommandStyle.ImageAndText)
                {
                    style = PropertyDisplayStyle.ImageAndText;
                }
                else if (((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).Style == Janus.Windows.Ribbon.CommandStyle.Image)
                {
                    style = PropertyDisplayStyle.Image;
                }
                return style;
            }
            set
            {
                // Anything other than ImageAndText or Image is written as CommandStyle.Text.
                if (value == PropertyDisplayStyle.ImageAndText)
                {
                    ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).Style = Janus.Windows.Ribbon.CommandStyle.ImageAndText;
                }
                else if (value == PropertyDisplayStyle.Image)
                {
                    ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).Style = Janus.Windows.Ribbon.CommandStyle.Image;
                }
                else
                {
                    ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).Style = Janus.Windows.Ribbon.CommandStyle.Text;
                }
            }
        }


        /// <summary>
        /// 图片文件路径
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Image")]
        [_CustomizeDescription("String_Description_Image")]
        [Editor(typeof(_BitmapTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Image
        {
            get
            {
                // The image path is stored as given, with no relative-path conversion.
                return ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).ImageFile;
            }
            set
            {
                ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).ImageFile = value;
            }
        }
        #endregion

        /// <summary>
        /// 插件信息集名称
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [_CustomizeDescription("String_Description_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                // GetPluginInfosName is called on the XMLCommandBase returned by GetXMLBase, with
                // no cast.
                return m_buttonNode.GetXMLBase().GetPluginInfosName();
            }
            set
            {
                // A null or empty value is ignored, so the existing plugin info stays.
                if (!String.IsNullOrEmpty(value))
                {
                    m_buttonNode.GetXMLBase().ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// CustomProperty
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CustomProperty")]
        [_CustomizeDescription("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                // The value is passed through to the button element unchanged.
                return ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).CustomProperty;
            }
            set
            {

                ((XMLContextMenuButton)(m_buttonNode.GetXMLBase())).CustomProperty = value;
            }
        }
        #endregion
        #region Browsable
        /// <summary>
        /// 此属性所属的节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                // Hidden from the grid, this returns the owning button node.
                return m_buttonNode;
            }
        }
        [Browsable(false)]
        public bool IsContextMenuNode
        {
            get
            {
                // Hidden from the grid and true for every instance. No other property class in
                // this file declares it.
                return true;
            }
        }
        #endregion

        
    }

    /// <summary>
    /// A grid editor that picks an assembly file with a file dialog and returns it as a relative
    /// path.
    /// </summary>
    internal class _AssemblyTypeEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// There is one dialog per editor instance, reused for every edit. A previous FileName
        /// therefore stays when the current value does not name an existing file.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog m_ofd;

        public _AssemblyTypeEditor()
        {
            m_ofd = new System.Windows.Forms.OpenFileDialog();
            // The filter string comes from CustomizeResources.
            m_ofd.Filter = CustomizeResources.String_AssemblyFilter;
        }
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal tells the property grid to show a button that opens this editor's dialog.
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // This stays null when the grid passes no context or provider, and that null is what
            // the method returns.
            object returnObj = null;
            if (context != null && provider != null)
            {
                // An unset (null) value preselects nothing.
                if (value != null && System.IO.File.Exists(value.ToString()))
                {
                    // The dialog starts at the current file only if that path exists. File.Exists
                    // resolves a relative path against the process working directory.
                    m_ofd.FileName = value.ToString();
                }
                if (m_ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // On OK, the chosen path is converted by PathWrap.GetRelativePath before it
                    // goes back to the grid.
                    returnObj = CommonToolkit.PathWrap.GetRelativePath(m_ofd.FileName);
                }
                else
                {
                    // On cancel, the base UITypeEditor returns the incoming value, so the property
                    // is unchanged.
                    returnObj = base.EditValue(context, provider, value);
                }
            }
            return returnObj;
        }
    }
    /// <summary>
	/// 插件类名的类型编辑器。
	/// </summary>
	internal class _PluginClassNameTypeEditor : System.Drawing.Design.UITypeEditor
    {
        #region PropertyGrid中某属性的定制类型编辑器
        /// <summary>
        /// 指定编辑器编辑类型
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal style makes the grid offer a button for this editor.
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }
        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Returns the incoming value untouched, so using this editor leaves the property as it
            // was.
            return value;
        }
#endregion
  
    }

}
