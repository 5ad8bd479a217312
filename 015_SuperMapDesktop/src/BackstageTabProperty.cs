/*
 * Backs a property-grid view of one backstage tab node, reading and writing the XMLBackstageTab
 * element of the node passed to the constructor. Most setters pass values straight through to that
 * element. Label also renames the tree node, and path properties are stored in relative form.
 * AssemblyName can only be changed while _PluginCustomize.ActionEditable is true. The
 * Browsable(false) properties are hidden from the grid but still work from code.
 */
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class BackstageTabProperty : IProperty
    {
        /// <summary>
        /// The node whose XMLBackstageTab element every property reads and writes. It is set once
        /// in the constructor and never replaced, so edits go to that node's element.
        /// </summary>
        _BackstageTabNode m_node;
        #region IProperty
        /// <summary>
        /// Hidden from the grid so that the property list shows only the tab's settings. Callers
        /// still use it to reach the node behind this object.
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                return m_node;
            }
        }
        #endregion
        public BackstageTabProperty(_BackstageTabNode node)
        {
            m_node = node;
        }

        /// <summary>
        /// The grid opens _DockBarControlTypeEditor to pick a value. Whatever string it returns is
        /// stored as ControlClass without any check here.
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Control"), Editor(typeof(_DockBarControlTypeEditor), typeof(UITypeEditor)), _CustomizeDescriptionAttribute("String_Description_Control")]
        public string Control
        {
            get
            {
                return m_node.XMLBackstageTab.ControlClass;
            }
            set 
            { 
                m_node.XMLBackstageTab.ControlClass = value; 
            }
        }
        /// <summary>
        /// Has no setter, so the grid shows the command type as read-only.
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_CommandType"), _CustomizeDescriptionAttribute("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            get
            {
                return m_node.XMLBackstageTab.CommandType;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Type"), _CustomizeDisplayNameAttribute("String_DisplayName_Type")]
        public string Type
        {
            get
            {
                // The runtime type of the node, not of the XML element, so a subclass of the node
                // type shows its own name.
                return m_node.GetType().ToString();
            }
        }

        /// <summary>
        /// Read-only. The position comes from the XML element, not from the node's place in the
        /// tree.
        /// </summary>
        [_CustomizeDescriptionAttribute("String_Description_Index"), _CustomizeDisplayNameAttribute("String_DisplayName_Index")]
        public int Index
        {
            get
            {
                return m_node.XMLBackstageTab.Index;
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_Label"), _CustomizeDescriptionAttribute("String_Description_Label")]
        public string Label
        {
            get
            {
                return m_node.XMLBackstageTab.Label;
            }
            set
            {
                // Both the XML label and the tree node's Text are set, so the tree shows the new
                // caption at once. Setting only the XML would leave the old text in the tree.
                m_node.XMLBackstageTab.Label = value;
                m_node.Text = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Visible"), _CustomizeDisplayNameAttribute("String_DisplayName_Visible")]
        public bool Visible
        {
            get
            {
                return m_node.XMLBackstageTab.Visible;
            }
            set
            {
                m_node.XMLBackstageTab.Visible = value;
            }
        }
        [_CustomizeDisplayNameAttribute("String_DisplayName_AssemblyName"), _CustomizeDescriptionAttribute("String_Description_AssemblyName"), Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        public string AssemblyName
        {
            get
            {
                return m_node.XMLBackstageTab.AssemblyFileName;
            }
            set
            {
                // Changing the assembly is allowed only while _PluginCustomize.ActionEditable is
                // true. Otherwise String_LicsenceText is shown and the new value is dropped,
                // keeping the old file name.
                if (_PluginCustomize.ActionEditable)
                {
                    // The picked path is saved in the form PathWrap.GetRelativePath returns, so
                    // the same form comes back from the getter.
                    m_node.XMLBackstageTab.AssemblyFileName = PathWrap.GetRelativePath(value);
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_PluginInfo"), _CustomizeDescriptionAttribute("String_Description_PluginInfo"), Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                return m_node.XMLBackstageTab.GetPluginInfosName();
            }
            set
            {
                // Null or empty input is ignored, so clearing the cell in the grid keeps the
                // current plugin. Any other string goes to ChangePluginInfo.
                if (!string.IsNullOrEmpty(value))
                {
                    m_node.XMLBackstageTab.ChangePluginInfo(value);
                }
            }
        }


        /// <summary>
        /// Browsable(false) keeps this and the next two properties out of the grid. Their getters
        /// and setters still act on the XML element when called from code.
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTip"), Browsable(false), _CustomizeDescriptionAttribute("String_Description_ScreenTip")]
        public string ScreenTip
        {
            get
            {
                return m_node.XMLBackstageTab.Tooltip;
            }
            set
            {
                m_node.XMLBackstageTab.Tooltip = value;
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTipImage"), Browsable(false), Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor)), _CustomizeDescriptionAttribute("String_Description_ScreenTipImage")]
        public string ScreenTipImage
        {
            get
            {
                return m_node.XMLBackstageTab.TooltipImageFile;
            }
            set
            {
                // Like AssemblyName, the image path is stored in relative form, but no
                // ActionEditable check applies here.
                m_node.XMLBackstageTab.TooltipImageFile =PathWrap.GetRelativePath(value);
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_HelpURL"), Browsable(false), Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor)), _CustomizeDescriptionAttribute("String_Description_HelpURL")]
        public string HelpURL
        {
            get
            {
                return m_node.XMLBackstageTab.HelpURL;
            }
            set
            {
                m_node.XMLBackstageTab.HelpURL = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_Description"), _CustomizeDisplayNameAttribute("String_DisplayName_Description")]
        public string Description
        {
            get
            {
                return m_node.XMLBackstageTab.Description;
            }
            set
            {
                m_node.XMLBackstageTab.Description = value;
            }
        }

        [_CustomizeDescriptionAttribute("String_Description_CustomProperty"), _CustomizeDisplayNameAttribute("String_DisplayName_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                return m_node.XMLBackstageTab.CustomProperty;
            }
            set
            {
                m_node.XMLBackstageTab.CustomProperty = value;
            }
        }
    }
}
