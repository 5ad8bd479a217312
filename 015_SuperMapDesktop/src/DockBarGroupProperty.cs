/*
 * Adapts a dock bar group tree node to a property grid, reading and writing every value through
 * the node's XMLDockBarGroup. Display names and descriptions are given as resource keys in the
 * custom attributes. GroupStyle translates between the local three-value enum and the Janus panel
 * group style. The ID setter asks the parent for a usable key before changing it, the PluginInfo
 * setter ignores empty input, and Index has no setter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using SuperMap.UI;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// IBarGroup属性类，用于获取IBarGroup的属性值
    /// </summary>
    internal class DockBarGroupProperty : IProperty
    {
        /// <summary>
        /// The node whose XML element backs every property; it is set once, in the constructor.
        /// </summary>
        private _DockBarGroupNode m_barGroupNode;

        /// <summary>
        /// Hidden from the grid; it exists so callers can reach the node through IProperty.
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get { return m_barGroupNode; }
        }

        internal DockBarGroupProperty(_DockBarGroupNode barGroupNode)
        {
            m_barGroupNode = barGroupNode;
        }
        [_CustomizeDescription("String_Description_DockBarGroupStyle"), _CustomizeDisplayName("String_DisplayName_DockBarGroupStyle")]
        public DockBarGroupStyle GroupStyle
        {
            get
            {
                // Tab is the fallback, so any Janus style other than the two tile styles is read
                // as Tab.
                DockBarGroupStyle barGroupStyle = DockBarGroupStyle.Tab;
                if (m_barGroupNode.XMLDockBarGroup.Style == Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles)
                {
                    barGroupStyle = DockBarGroupStyle.Horizontal;
                }
                else if (m_barGroupNode.XMLDockBarGroup.Style == Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles)
                {
                    barGroupStyle = DockBarGroupStyle.Vertical; ;
                }
                return barGroupStyle;
            }

            set
            {
                // Each enum value maps to exactly one Janus style, the reverse of the getter:
                // Horizontal to HorizontalTiles, Vertical to VerticalTiles, Tab to Tab.
                if (value == DockBarGroupStyle.Tab)
                {
                    m_barGroupNode.XMLDockBarGroup.Style = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
                }
                else if (value == DockBarGroupStyle.Horizontal)
                {
                    m_barGroupNode.XMLDockBarGroup.Style = Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles;
                }
                else if (value == DockBarGroupStyle.Vertical)
                {
                    m_barGroupNode.XMLDockBarGroup.Style = Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles;
                }
            }
        }
        [_CustomizeDescription("String_Description_Index"), _CustomizeDisplayName("String_DisplayName_Index")]
        public int Index
        {
            // Read-only in the grid because there is no setter.
            get { return m_barGroupNode.XMLDockBarGroup.Index; }
        }
        [_CustomizeDescription("String_Description_Visible"), _CustomizeDisplayName("String_DisplayName_Visible")]
        public bool Visible
        {
            get
            {
                return m_barGroupNode.XMLDockBarGroup.Visible;
            }
            set
            {
                m_barGroupNode.XMLDockBarGroup.Visible = value;
            }
        }
        [_CustomizeDescription("String_Description_ID"), _CustomizeDisplayName("String_DisplayName_Id")]
        public string ID
        {
            get { return m_barGroupNode.XMLDockBarGroup.Key; }
            set
            {
                // If the group has no parent, the setter does nothing and the old key stays.
                if (m_barGroupNode.XMLDockBarGroup.Parent != null)
                {
                    // The parent's GetEnabledKey result is compared with the requested ID. Any
                    // difference is treated as a duplicate: a repeat-ID message is shown and the
                    // key is left unchanged.
                    string key = m_barGroupNode.XMLDockBarGroup.Parent.GetEnabledKey(value);
                    if (key != value)
                    {
                        MessageBox.Show(global::SuperMap.Desktop.Properties.CustomizeResources.String_RepeatID);
                    }
                    else
                    {
                        m_barGroupNode.XMLDockBarGroup.Key = value;
                    }
                }
            }
        }
        [_CustomizeDescription("String_Description_PluginInfo"),
        _CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            // Shown as the name returned by GetPluginInfosName and edited through
            // _ConfigTypeEditor.
            get { return m_barGroupNode.XMLDockBarGroup.GetPluginInfosName(); }
            set
            {
                // Null or empty input leaves the plugin association as it was.
                if (!string.IsNullOrEmpty(value))
                {
                    m_barGroupNode.XMLDockBarGroup.ChangePluginInfo(value);
                }
                else
                {
                    return;
                }
            }
        }
        [_CustomizeDescription("String_Description_FloatingLocation"), _CustomizeDisplayName("String_DisplayName_FloatingLocation")]
        public Point FloatingLocation
        {
            get { return m_barGroupNode.XMLDockBarGroup.FloatingLocation; }
            set { m_barGroupNode.XMLDockBarGroup.FloatingLocation = value; }
        }
        [_CustomizeDescription("String_Description_DockBarControlSize"), _CustomizeDisplayName("String_DisplayName_Size")]
        public Size Size
        {
            get { return m_barGroupNode.XMLDockBarGroup.Size; }
            set { m_barGroupNode.XMLDockBarGroup.Size = value; }
        }
        [_CustomizeDescription("String_Description_CustomProperty"),
        _CustomizeDisplayName("String_DisplayName_CustomProperty")]
        public string CustomProperty
        {
            get { return m_barGroupNode.XMLDockBarGroup.CustomProperty; }
            set
            {
                m_barGroupNode.XMLDockBarGroup.CustomProperty = value;
            }
        }
    }
}
