/*
 * Makes one ribbon text box node editable in a property grid: each row maps to a field of the
 * node's XMLRibbonTextBox, and the two custom attributes on each row name the resource strings for
 * its display name and description. Most setters copy the value straight through. Label also
 * renames the tree node, DynamicCode, AssemblyName and OnAction are accepted only when
 * _PluginCustomize.ActionEditable is true, and the assembly and tooltip image paths are stored
 * relative.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class RibbonTextBoxProperty : IProperty
    {
        /// <summary>
        /// The wrapped tree node, whose XMLRibbonTextBox holds every value this class reads and
        /// writes.
        /// </summary>
        private _RibbonTextBoxNode m_editNode;

        internal RibbonTextBoxProperty(_RibbonTextBoxNode editNode)
        {
            m_editNode = editNode;
        }

       

     

        /// <summary>
        /// Hidden from the grid by Browsable(false). Label's setter also goes through it to rename
        /// the tree item.
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                return m_editNode;
            }
        }

        /// <summary>
        /// Get-only, so the grid shows it read-only; Index below works the same way.
        /// </summary>
        [_CustomizeDescriptionAttribute("String_Description_CommandType")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_CommandType")]
        public XMLCommandType CommandType
        {
            get
            {
                return m_editNode.XMLRibbonTextBox.CommandType;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Index")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Index")]
        public int Index
        {
            get
            {
                return m_editNode.XMLRibbonTextBox.Index;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_ID")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Id")]
        public string ID
        {
            get
            {
                return m_editNode.XMLRibbonTextBox.Key;
            }
            set
            {
                // The key is stored as given; no parent lookup or repeat check happens here.
                m_editNode.XMLRibbonTextBox.Key = value;
            }
        }


        [_CustomizeDescriptionAttribute("String_Description_DynamicCode")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            get
            {
                // Read and written through static helpers on _CustomizeNodeBase that are given the
                // XML text box.
                return _CustomizeNodeBase.GetScriptCodeType(m_editNode.XMLRibbonTextBox);

            }
            set
            {
                // When ActionEditable is false, the new value is discarded and the licence message
                // is shown instead.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(m_editNode.XMLRibbonTextBox, value);
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }


        [_CustomizeDescriptionAttribute("String_Description_Text")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Text")]
        public string Text
        {
            get
            {
                // Text is stored on the XML object only; unlike Label, it does not touch the tree
                // node.
                return m_editNode.XMLRibbonTextBox.Text;
            }
            set
            {
                m_editNode.XMLRibbonTextBox.Text = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Label")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Label")]
        public string Label
        {
            get
            {
                return m_editNode.XMLRibbonTextBox.Label;
            }
            set
            {
                m_editNode.XMLRibbonTextBox.Label = value;
                // this.Node returns m_editNode, so the tree caption follows the new label, just as
                // it does for the drop-down button property.
                this.Node.Text = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Visible")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Visible")]
        public bool Visible
        {
            get
            {
                // Visible and ReadOnly are plain pass-throughs to the XML object.
                return m_editNode.XMLRibbonTextBox.Visible;
            }
            set
            {
                m_editNode.XMLRibbonTextBox.Visible = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_ReadOnly")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_ReadOnly")]
        public bool ReadOnly
        {
            get
            {
                // Maps straight to IsReadOnly, with no licence check.
                return m_editNode.XMLRibbonTextBox.IsReadOnly;
            }
            set
            {
                m_editNode.XMLRibbonTextBox.IsReadOnly = value;
            }
        }



        [_CustomizeDescriptionAttribute("String_Description_AssemblyName")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_AssemblyName")]
        [Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        public string AssemblyName
        {
            get
            {
                return m_editNode.XMLRibbonTextBox.AssemblyFileName;
            }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    // GetRelativePath runs only after the licence check passes, so a rejected edit
                    // changes nothing.
                    value = CommonToolkit.PathWrap.GetRelativePath(value);
                    m_editNode.XMLRibbonTextBox.AssemblyFileName = value;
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
                return m_editNode.XMLRibbonTextBox.CtrlActionClass;
            }
            set
            {
                // The action class name is stored as given; _OnActionTypeEditor supplies the value
                // in the grid.
                if (_PluginCustomize.ActionEditable)
                {
                    m_editNode.XMLRibbonTextBox.CtrlActionClass = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_ScreenTip")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTip")]
        public string ScreenTip
        {
            get
            {
                return m_editNode.XMLRibbonTextBox.Tooltip;
            }
            set
            {
                m_editNode.XMLRibbonTextBox.Tooltip = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_ScreenTipImage")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTipImage")]
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string ScreenTipImage
        {
            get
            {
                return m_editNode.XMLRibbonTextBox.TooltipImageFile;
            }
            set
            {
                // The tooltip image path is made relative with no licence check. The result goes
                // to a new local, which has the same effect as the other setters reassigning
                // value.
                String strValue = CommonToolkit.PathWrap.GetRelativePath(value);
                m_editNode.XMLRibbonTextBox.TooltipImageFile = strValue;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Width")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Width")]
        public int Width
        {
            get
            {
                // Width is stored as given with no range check, so zero or negative values reach
                // the XML object unchanged.
                return m_editNode.XMLRibbonTextBox.Width;

            }
            set
            {
                m_editNode.XMLRibbonTextBox.Width = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_HelpURL")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_HelpURL")]
        [Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
        public string HelpURL
        {
            get
            {
                return m_editNode.XMLRibbonTextBox.HelpURL;
            }
            set
            {
                // Stored as entered; the help URL is not made relative like the file paths.
                m_editNode.XMLRibbonTextBox.HelpURL = value;
            }
        }


        [_CustomizeDescriptionAttribute("String_Description_PluginInfo")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                return m_editNode.XMLRibbonTextBox.GetPluginInfosName();
            }
            set
            {

                // Null or empty values are ignored, leaving the current plugin info in place.
                if (!string.IsNullOrEmpty(value))
                {
                    m_editNode.XMLRibbonTextBox.ChangePluginInfo(value);
                }
            }
        }


        [_CustomizeDescriptionAttribute("String_Description_CustomProperty")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                return m_editNode.XMLRibbonTextBox.CustomProperty;
            }
            set
            {
                // Free text, stored with no conversion.
                m_editNode.XMLRibbonTextBox.CustomProperty = value;
            }
        }

       
    }
}
