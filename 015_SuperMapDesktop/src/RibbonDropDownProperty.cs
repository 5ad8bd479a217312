/*
 * Makes one ribbon drop-down button node editable in a property grid: each public property reads
 * or writes a field of the node's XMLRibbonButtonDropDown, and the two custom attributes on each
 * row name the resource strings for its display name and description. Some setters do more than
 * copy. ID refuses a key the parent hands back changed, Label also renames the tree node, and
 * DynamicCode, AssemblyName and OnAction go through only when _PluginCustomize.ActionEditable is
 * true. File paths are stored relative, and the grid's own enums are mapped to and from the
 * ribbon's CommandSizeMode, CommandStyle and CheckState values.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using Janus.Windows.UI.Tab;
using SuperMap.Desktop.Properties;
using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
    internal class RibbonDropDownProperty : IProperty
    {
        /// <summary>
        /// The wrapped tree node. Every property reaches the command data through its
        /// XMLRibbonButtonDropDown, so edits go straight into that object rather than into any copy
        /// held here.
        /// </summary>
        private _RibbonButtonDropDownNode m_buttonNode;

        internal RibbonDropDownProperty(_RibbonButtonDropDownNode buttonNode)
        {
            m_buttonNode = buttonNode;
        }

        /// <summary>
        /// With no setter, the grid shows CommandType as a read-only row; Type and Index below work
        /// the same way.
        /// </summary>
        [_CustomizeDescriptionAttribute("String_Description_CommandType")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_CommandType")]
        public XMLCommandType CommandType
        {
            get
            {
                return m_buttonNode.XMLRibbonButtonDropDown.CommandType;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Type")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Type")]
        public String Type
        {
            get
            {
                // Reports the runtime class of the tree node, not of the XML command, as a full
                // name such as SuperMap.Desktop._RibbonButtonDropDownNode, or the name of a
                // derived class if one is passed in.
                return m_buttonNode.GetType().ToString();
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Index")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Index")]
        public int Index
        {
            get
            {
                return m_buttonNode.XMLRibbonButtonDropDown.Index;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_ID")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Id")]
        public string ID
        {
            get
            {
                return m_buttonNode.XMLRibbonButtonDropDown.Key;
            }
            set
            {
                // When the command has no parent, the new key is dropped without a message and the
                // old ID stays.
                if(m_buttonNode.XMLRibbonButtonDropDown.Parent !=null)
                {
                    // GetEnabledKey is asked for a usable key based on the requested one. An
                    // answer that differs from value is treated as a repeated ID: the user sees
                    // String_RepeatID and the key is left unchanged.
                    string strKey = m_buttonNode.XMLRibbonButtonDropDown.Parent.GetEnabledKey(value);
                
                    if (strKey != value)
                    {
                        MessageBox.Show(CustomizeResources.String_RepeatID);
                        return;
                    }

                    m_buttonNode.XMLRibbonButtonDropDown.Key = value;
                }

            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Label")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Label")]
        public string Label
        {
            get
            {
                return m_buttonNode.XMLRibbonButtonDropDown.Label;
            }
            set
            {
                // Both the XML label and the tree node text are set, so the customize tree shows
                // the new caption at once instead of the old one.
                m_buttonNode.XMLRibbonButtonDropDown.Label = value;
                m_buttonNode.Text = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Visible")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Visible")]
        public bool Visible
        {
            get
            {
                return m_buttonNode.XMLRibbonButtonDropDown.Visible;
            }
            set
            {
                m_buttonNode.XMLRibbonButtonDropDown.Visible = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_DynamicCode")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_DynamicCode")]

        public ScriptCodeType DynamicCode
        {
            get
            {
                // The script code type is read and written through static helpers on
                // _CustomizeNodeBase that are given the XML command; the text box property uses
                // the same helpers.
                return _CustomizeNodeBase.GetScriptCodeType(m_buttonNode.XMLRibbonButtonDropDown);
            }
            set
            {
                // Action settings pass only when ActionEditable is true, which needs the SDK,
                // Professional or Basic desktop flag. Otherwise the value is discarded, the
                // licence message is shown, and the row keeps its old value.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(m_buttonNode.XMLRibbonButtonDropDown, value);
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_CheckState")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_CheckState")]
        public bool CheckState
        {
            get
            {
                // Only Checked reads as true; Unchecked and Indeterminate both read as false.
                if (m_buttonNode.XMLRibbonButtonDropDown.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // Writing false stores Unchecked, so an Indeterminate state is replaced once this
                // row is edited.
                if (value == true)
                {
                    m_buttonNode.XMLRibbonButtonDropDown.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    m_buttonNode.XMLRibbonButtonDropDown.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_AssemblyName")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_AssemblyName")]
        [Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        public string AssemblyName
        {
            get
            {
                return m_buttonNode.XMLRibbonButtonDropDown.AssemblyFileName;
            }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    // The chosen path is passed through GetRelativePath before it is stored; the
                    // getter returns the stored form as is.
                    value = CommonToolkit.PathWrap.GetRelativePath(value);
                    m_buttonNode.XMLRibbonButtonDropDown.AssemblyFileName = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_OnAction")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_OnAction")]
        [Editor(typeof(_OnActionTypeEditor), typeof(UITypeEditor))]
        public string OnAction
        {
            get
            {
                return m_buttonNode.XMLRibbonButtonDropDown.CtrlActionClass;
            }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    m_buttonNode.XMLRibbonButtonDropDown.CtrlActionClass = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_ButtonSize")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Size")]
        public ControlSize Size
        {
            get
            {
                // Only CommandSizeMode.Large shows as Large; Small and any other mode show as
                // Normal.
                ControlSize result = ControlSize.Normal;

                if (m_buttonNode.XMLRibbonButtonDropDown.SizeMode == CommandSizeMode.Large)
                {
                    result = ControlSize.Large;

                }
                return result;
            }
            set
            {
                // Normal is written back as CommandSizeMode.Small and every other ControlSize as
                // Large, so a mode that was neither Small nor Large becomes Small once this row is
                // set to Normal.
                if (value == ControlSize.Normal)
                {
                    m_buttonNode.XMLRibbonButtonDropDown.SizeMode = CommandSizeMode.Small;
                }
                else
                {
                    m_buttonNode.XMLRibbonButtonDropDown.SizeMode = CommandSizeMode.Large;
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Shortcut")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Shortcut")]
        [Editor(typeof(System.Windows.Forms.Design.ShortcutKeysEditor), typeof(UITypeEditor))]
        public Keys Shortcut
        {
            get
            {
                // XMLCommand.Getkeys turns the stored ShortCutKeys into a Keys value for the
                // ShortcutKeysEditor. The setter hands the Keys value to SetShortcutKeys, which
                // decides the stored form.
                return XMLCommand.Getkeys(m_buttonNode.XMLRibbonButtonDropDown.ShortCutKeys);
            }
            set
            {
                m_buttonNode.XMLRibbonButtonDropDown.SetShortcutKeys(value);
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Style")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Style")]
        public PropertyDisplayStyle Style
        {
            get
            {
                // ImageAndText is the fallback: Text and Image map one to one, and any other
                // CommandStyle reads as ImageAndText.
                PropertyDisplayStyle result = PropertyDisplayStyle.ImageAndText;

                if (m_buttonNode.XMLRibbonButtonDropDown.Style == Janus.Windows.Ribbon.CommandStyle.Text)
                {
                    result = PropertyDisplayStyle.Text;
                }
                else if (m_buttonNode.XMLRibbonButtonDropDown.Style == Janus.Windows.Ribbon.CommandStyle.Image)
                {
                    result = PropertyDisplayStyle.Image;
                }
                return result;
            }
            set
            {
                // The setter mirrors the getter, so every value besides Text and Image is stored
                // as ImageAndText.
                if (value == PropertyDisplayStyle.Text)
                {
                    m_buttonNode.XMLRibbonButtonDropDown.Style = Janus.Windows.Ribbon.CommandStyle.Text;
                }
                else if (value == PropertyDisplayStyle.Image)
                {
                    m_buttonNode.XMLRibbonButtonDropDown.Style = Janus.Windows.Ribbon.CommandStyle.Image;
                }
                else
                {
                    m_buttonNode.XMLRibbonButtonDropDown.Style = Janus.Windows.Ribbon.CommandStyle.ImageAndText;
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Image")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Image")]
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string Image
        {
            get
            {
                return m_buttonNode.XMLRibbonButtonDropDown.ImageFile;
            }
            set
            {
                // Stored relative like AssemblyName, but with no ActionEditable check, so the
                // image changes whatever ActionEditable returns.
                value = CommonToolkit.PathWrap.GetRelativePath(value);
                m_buttonNode.XMLRibbonButtonDropDown.ImageFile = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_PluginInfo")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                // The grid shows the plugin info by the name GetPluginInfosName returns, and
                // _ConfigTypeEditor supplies any new value.
                return m_buttonNode.XMLRibbonButtonDropDown.GetPluginInfosName();
            }
            set
            {
                // A null or empty value is ignored, so the row cannot be cleared and the current
                // plugin info stays.
                if (!string.IsNullOrEmpty(value))
                {
                    m_buttonNode.XMLRibbonButtonDropDown.ChangePluginInfo(value);
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_ScreenTip")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTip")]
        public string ScreenTip
        {
            get
            {
                return m_buttonNode.XMLRibbonButtonDropDown.Tooltip;
            }
            set
            {
                m_buttonNode.XMLRibbonButtonDropDown.Tooltip = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_ScreenTipImage")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTipImage")]
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string ScreenTipImage
        {
            get
            {
                return m_buttonNode.XMLRibbonButtonDropDown.TooltipImageFile;
            }
            set
            {
                // Tooltip images get the same relative-path conversion as Image, also without a
                // licence check.
                value = CommonToolkit.PathWrap.GetRelativePath(value);
                m_buttonNode.XMLRibbonButtonDropDown.TooltipImageFile = value;
            }
        }

        /// <summary>
        /// Hidden from the grid; it lets callers get from this property object back to its tree
        /// node.
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                return m_buttonNode;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_HelpURL")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_HelpURL")]
        [Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
        public string HelpURL
        {
            get
            {
                // Stored as entered; unlike the file paths, the help URL is not made relative.
                return m_buttonNode.XMLRibbonButtonDropDown.HelpURL;
            }
            set
            {
                m_buttonNode.XMLRibbonButtonDropDown.HelpURL = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Description")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Description")]
        public string Description
        {
            get
            {
                return m_buttonNode.XMLRibbonButtonDropDown.Description;
            }
            set
            {
                m_buttonNode.XMLRibbonButtonDropDown.Description = value;
            }
        }


        [_CustomizeDescriptionAttribute("String_Description_CustomProperty")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_CustomProperty")]
        public  string CustomProperty
        {
            get
            {
                // Passed through as free text, with no conversion or check.
                return m_buttonNode.XMLRibbonButtonDropDown.CustomProperty;
            }
            set 
            {
                m_buttonNode.XMLRibbonButtonDropDown.CustomProperty = value;
            }
        }
    }
}
