/*
 * Backs a property-grid view of one context-menu drop-down button node through its
 * XMLContextMenuButtonDropDown element. Plain properties are passed straight through to that
 * element. Label also renames the tree node. ID is checked against the parent's key rules before
 * it is stored. Dynamic code, assembly and action class can only be changed while
 * _PluginCustomize.ActionEditable is true. Style converts between the element's CommandStyle and
 * the grid's PropertyDisplayStyle. IsContextMenuNode and Node are hidden markers that code uses to
 * tell what kind of node is behind the object.
 */
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
    internal class ContextMenuButtonDropDownProperty : IProperty
    {
        /// <summary>
        /// The node that every property reads and writes through its XMLContextMenuButtonDropDown
        /// element. It is assigned once in the constructor.
        /// </summary>
        private _ContextMenuButtonDropDownNode m_buttonNode;

        internal ContextMenuButtonDropDownProperty(_ContextMenuButtonDropDownNode buttonNode)
        {
            this.m_buttonNode = buttonNode;
        }
        #region IProperty 成员

        [_CustomizeDescriptionAttribute("String_Description_Type"), _CustomizeDisplayNameAttribute("String_DisplayName_Type")]
        public string Type
        {
            get
            {
                // The namespace-qualified runtime type of the node, shown read-only in the grid.
                return m_buttonNode.GetType().ToString();
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_Index"), _CustomizeDescriptionAttribute("String_Description_Index")]
        public int Index
        {
            get
            {
                return this.m_buttonNode.XMLContextMenuButtonDropDown.Index;
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_Label"), _CustomizeDescriptionAttribute("String_Description_Label")]
        public string Label
        {
            get
            {
                return m_buttonNode.XMLContextMenuButtonDropDown.Label;
            }
            set
            {
                // The label is written to the XML element and to the tree node's Text, so both
                // show the same caption.
                m_buttonNode.XMLContextMenuButtonDropDown.Label = value;
                this.m_buttonNode.Text = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_ID"), _CustomizeDisplayNameAttribute("String_DisplayName_Id")]
        public string ID
        {
            get
            {
                return this.m_buttonNode.XMLContextMenuButtonDropDown.Key;
            }
            set
            {
                // When the element has no parent, the setter does nothing and the key stays as it
                // was.
                if (this.m_buttonNode.XMLContextMenuButtonDropDown.Parent != null)
                {
                    // The parent returns the key it will allow for the requested value. Any answer
                    // that differs from the request counts as a clash: String_RepeatID is shown
                    // and the old key is kept. Only an exact match is stored.
                    string rightID = this.m_buttonNode.XMLContextMenuButtonDropDown.Parent.GetEnabledKey(value);
                    if (rightID != value)
                    {
                        MessageBox.Show(CustomizeResources.String_RepeatID);
                        return;
                    }
                    this.m_buttonNode.XMLContextMenuButtonDropDown.Key = value;
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Visible"), _CustomizeDisplayNameAttribute("String_DisplayName_Visible")]
        public bool Visible
        {
            get
            {
                return this.m_buttonNode.XMLContextMenuButtonDropDown.Visible;
            }
            set
            {
                this.m_buttonNode.XMLContextMenuButtonDropDown.Visible = value;
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_DynamicCode"), _CustomizeDescriptionAttribute("String_Description_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            get
            {
                // Read and written through the static helpers on _CustomizeNodeBase rather than a
                // field of the element, so the helpers decide how the script type is kept.
                return _CustomizeNodeBase.GetScriptCodeType(this.m_buttonNode.XMLContextMenuButtonDropDown);
            }
            set
            {
                // Writes pass only while _PluginCustomize.ActionEditable is true. Otherwise
                // String_LicsenceText is shown and the grid value is discarded.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(this.m_buttonNode.XMLContextMenuButtonDropDown, value);
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// Uses the WinForms CheckState enum, so the grid offers Unchecked, Checked and
        /// Indeterminate.
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_CheckState"), _CustomizeDescriptionAttribute("String_Description_CheckState")]
        public CheckState CheckState
        {
            get
            {
                return this.m_buttonNode.XMLContextMenuButtonDropDown.CheckState;
            }
            set
            {
                this.m_buttonNode.XMLContextMenuButtonDropDown.CheckState = value;
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_AssemblyName"), Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor)), _CustomizeDescriptionAttribute("String_Description_AssemblyName")]
        public string AssemblyName
        {
            get
            {
                return m_buttonNode.XMLContextMenuButtonDropDown.AssemblyFileName;
            }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    // Same ActionEditable rule as DynamicCode. An accepted path is stored in the
                    // form PathWrap.GetRelativePath returns.
                    m_buttonNode.XMLContextMenuButtonDropDown.AssemblyFileName = PathWrap.GetRelativePath(value);
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_OnAction"), _CustomizeDescriptionAttribute("String_Description_OnAction"), Editor(typeof(_OnActionTypeEditor), typeof(UITypeEditor))]
        public string OnAction
        {
            get
            {
                return this.m_buttonNode.XMLContextMenuButtonDropDown.CtrlActionClass;
            }
            set
            {
                // The action class name is stored only when editing is allowed. Otherwise the
                // message is shown and the value is discarded.
                if (_PluginCustomize.ActionEditable)
                {
                    this.m_buttonNode.XMLContextMenuButtonDropDown.CtrlActionClass = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// Maps the element's CommandStyle to PropertyDisplayStyle: ImageAndText and Image map one
        /// to one, and every other CommandStyle is shown as Text.
        /// </summary>
        [_CustomizeDescriptionAttribute("String_Description_Style"), _CustomizeDisplayNameAttribute("String_DisplayName_Style")]
        public PropertyDisplayStyle Style
        {
            get
            {
                // Text is the fallback. For example, a CommandStyle other than Image or
                // ImageAndText reads as Text, and writing Text back stores CommandStyle.Text.
                PropertyDisplayStyle result = PropertyDisplayStyle.Text;
                if (m_buttonNode.XMLContextMenuButtonDropDown.Style == CommandStyle.ImageAndText)
                {
                    result = PropertyDisplayStyle.ImageAndText;
                }
                else if (m_buttonNode.XMLContextMenuButtonDropDown.Style == CommandStyle.Image)
                {
                    result = PropertyDisplayStyle.Image;
                }
                return result;
            }
            set
            {
                // The reverse mapping: any value other than ImageAndText or Image is stored as
                // CommandStyle.Text.
                if (value == PropertyDisplayStyle.ImageAndText)
                {
                    this.m_buttonNode.XMLContextMenuButtonDropDown.Style = CommandStyle.ImageAndText;
                }
                else if (value == PropertyDisplayStyle.Image)
                {
                    this.m_buttonNode.XMLContextMenuButtonDropDown.Style = CommandStyle.Image;
                }
                else
                {
                    this.m_buttonNode.XMLContextMenuButtonDropDown.Style = CommandStyle.Text;
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Image"), _CustomizeDisplayNameAttribute("String_DisplayName_Image"), Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string Image
        {
            get
            {
                return this.m_buttonNode.XMLContextMenuButtonDropDown.ImageFile;
            }
            set
            {
                // The file name chosen through _BitmapTypeEditor is written without any path
                // change.
                this.m_buttonNode.XMLContextMenuButtonDropDown.ImageFile = value;
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_PluginInfo"), _CustomizeDescriptionAttribute("String_Description_PluginInfo"), Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                return this.m_buttonNode.XMLContextMenuButtonDropDown.GetPluginInfosName();
            }
            set
            {
                // Null or empty input leaves the current plugin unchanged. Any other string is
                // passed to ChangePluginInfo.
                if (!string.IsNullOrEmpty(value))
                {
                    this.m_buttonNode.XMLContextMenuButtonDropDown.ChangePluginInfo(value);
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_CustomProperty"), _CustomizeDisplayNameAttribute("String_DisplayName_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                return m_buttonNode.XMLContextMenuButtonDropDown.CustomProperty;
            }
            set
            {
                m_buttonNode.XMLContextMenuButtonDropDown.CustomProperty = value;
            }
        }

        /// <summary>
        /// Always true. It is hidden from the grid and only lets code recognise objects built for
        /// context-menu nodes.
        /// </summary>
        [Browsable(false)]
        public bool IsContextMenuNode
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Hidden from the grid. Returns the node this object was built for.
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                return m_buttonNode;
            }
        }
        #endregion
    }
}
