/*
 * Backs a property-grid view of one backstage tab item node through the node's XMLRibbonButton
 * element. Reads and most writes go straight to that element. Label also updates the tree text.
 * Assembly and image paths are stored in relative form. Dynamic code, assembly and action class
 * only change while _PluginCustomize.ActionEditable is true; otherwise a message is shown and the
 * value is discarded.
 */
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
    internal class _BackstageTabItemProperty : IProperty
    {
        /// <summary>
        /// The item node whose XMLRibbonButton element holds every value shown here. It is assigned
        /// once in the constructor.
        /// </summary>
        private _BackstageTabItemNode m_buttonNode;

        internal _BackstageTabItemProperty(_BackstageTabItemNode buttonNode)
        {
            this.m_buttonNode = buttonNode;
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_CommandType"), _CustomizeDescriptionAttribute("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            // Has no setter, so the command type is read-only in the grid.
            get
            {
                return this.m_buttonNode.XMLRibbonButton.CommandType;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Type"), _CustomizeDisplayNameAttribute("String_DisplayName_Type")]
        public string Type
        {
            get
            {
                // The namespace-qualified runtime type of the node, not of its XML element.
                return this.m_buttonNode.GetType().ToString();
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_Index"), _CustomizeDescriptionAttribute("String_Description_Index")]
        public int Index
        {
            get
            {
                // Read-only position taken from the XML element.
                return this.m_buttonNode.XMLRibbonButton.Index;
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_Label"), _CustomizeDescriptionAttribute("String_Description_Label")]
        public string Label
        {
            get
            {
                return this.m_buttonNode.XMLRibbonButton.Label;
            }
            set
            {
                // Setting both the XML label and the node's Text keeps the saved caption and the
                // tree caption the same.
                this.m_buttonNode.XMLRibbonButton.Label = value;
                this.m_buttonNode.Text = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Visible"), _CustomizeDisplayNameAttribute("String_DisplayName_Visible")]
        public bool Visible
        {
            get
            {
                return this.m_buttonNode.XMLRibbonButton.Visible;
            }
            set
            {
                this.m_buttonNode.XMLRibbonButton.Visible = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_DynamicCode"), _CustomizeDisplayNameAttribute("String_DisplayName_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            get
            {
                // Script type goes through the static helpers on _CustomizeNodeBase, which take
                // the XML element.
                return _CustomizeNodeBase.GetScriptCodeType(this.m_buttonNode.XMLRibbonButton);
            }
            set
            {
                // When _PluginCustomize.ActionEditable is false, String_LicsenceText is shown and
                // the grid value is dropped.
                if (_PluginCustomize.ActionEditable)
                {
                    _CustomizeNodeBase.SetScriptCodeType(this.m_buttonNode.XMLRibbonButton, value);
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_AssemblyName"), _CustomizeDescriptionAttribute("String_Description_AssemblyName"), Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        public string AssemblyName
        {
            get
            {
                return this.m_buttonNode.XMLRibbonButton.AssemblyFileName;
            }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    // Accepted paths are saved in the form PathWrap.GetRelativePath returns.
                    // Refused edits keep the old file name.
                    this.m_buttonNode.XMLRibbonButton.AssemblyFileName = PathWrap.GetRelativePath(value);
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_OnAction"), Editor(typeof(_OnActionTypeEditor), typeof(UITypeEditor)), _CustomizeDisplayNameAttribute("String_DisplayName_OnAction")]
        public string OnAction
        {
            get
            {
                return this.m_buttonNode.XMLRibbonButton.CtrlActionClass;
            }
            set
            {
                // The action class name is stored only under the same ActionEditable rule.
                if (_PluginCustomize.ActionEditable)
                {
                    this.m_buttonNode.XMLRibbonButton.CtrlActionClass = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Image"), _CustomizeDisplayNameAttribute("String_DisplayName_Image"), Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        public string Image
        {
            get
            {
                return this.m_buttonNode.XMLRibbonButton.ImageFile;
            }
            set
            {
                // The image path is stored as GetRelativePath returns it.
                value = PathWrap.GetRelativePath(value);
                this.m_buttonNode.XMLRibbonButton.ImageFile = value;
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_PluginInfo"), _CustomizeDescriptionAttribute("String_Description_PluginInfo"), Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                return this.m_buttonNode.XMLRibbonButton.GetPluginInfosName();
            }
            set
            {
                // Null or empty input keeps the current plugin. Any other name is handed to
                // ChangePluginInfo.
                if (!string.IsNullOrEmpty(value))
                {
                    this.m_buttonNode.XMLRibbonButton.ChangePluginInfo(value);
                }
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Description"), _CustomizeDisplayNameAttribute("String_DisplayName_Description")]
        public string Description
        {
            get
            {
                return this.m_buttonNode.XMLRibbonButton.Description;
            }
            set
            {
                // The description and custom property are written to the element unchanged.
                this.m_buttonNode.XMLRibbonButton.Description = value;
            }
        }
        [_CustomizeDescriptionAttribute("String_Description_CustomProperty"), _CustomizeDisplayNameAttribute("String_DisplayName_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                return this.m_buttonNode.XMLRibbonButton.CustomProperty;
            }
            set
            {
                this.m_buttonNode.XMLRibbonButton.CustomProperty = value;
            }
        }
        /// <summary>
        /// Hidden from the grid. Returns the item node this object was built for.
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                return this.m_buttonNode;
            }
        }
    }
}
