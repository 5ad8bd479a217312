/*
 * Adapts a gallery item group tree node to a property grid, backed by its
 * XMLRibbonGalleryItemGroup. CommandType and Index are read-only. The ID setter checks uniqueness
 * against the owning gallery. Label updates both the XML element and the tree node text. Visible
 * goes through the node's IsControlVisible rather than the XML element.
 */
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing.Design;

namespace SuperMap.Desktop
{
    internal class RibbonGalleryItemGroupProperty : IProperty
    {
        private _RibbonGalleryItemGroupNode m_node;
        internal RibbonGalleryItemGroupProperty(_RibbonGalleryItemGroupNode node)
        {
            m_node = node;
        }
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get { return m_node; }
        }
        [_CustomizeDescription("String_Description_CommandType"), _CustomizeDisplayName("String_DisplayName_CommandType")]
        public XMLCommandType CommandType
        {
            get { return m_node.XMLRibbonGalleryItemGroup.CommandType; }
        }
        [_CustomizeDescription("String_Description_Index"), _CustomizeDisplayName("String_DisplayName_Index")]
        public int Index
        {
            get { return m_node.XMLRibbonGalleryItemGroup.Index; }
        }
        [_CustomizeDisplayName("String_DisplayName_Id"), _CustomizeDescription("String_Description_ID")]
        public string ID
        {
            get { return m_node.XMLRibbonGalleryItemGroup.Key; }
            set
            {
                // A parent is required for any change; with no parent the new ID is dropped
                // without a message.
                if (m_node.XMLRibbonGalleryItemGroup.Parent != null)
                {
                    // Uniqueness is checked against the Gallery rather than the direct parent, and
                    // only among GalleryItemGroup commands. If the returned key differs from the
                    // input, a repeat-ID message is shown and the key is kept.
                    XMLRibbonGallery xmlGallery = m_node.XMLRibbonGalleryItemGroup.Gallery;
                    string key = xmlGallery.GetEnabledKey(XMLCommandType.GalleryItemGroup, value);
                    if (key != value)
                    {
                        MessageBox.Show(global::SuperMap.Desktop.Properties.CustomizeResources.String_RepeatID);
                    }
                    else
                    {
                        m_node.XMLRibbonGalleryItemGroup.Key = value;
                    }
                }
            }
        }
        /// <summary>
        /// 可见性
        /// </summary>
        [_CustomizeDescription("String_Description_Visible"), _CustomizeDisplayName("String_DisplayName_Visible")]
        public bool Visible
        {
            get { return m_node.IsControlVisible; }
            set { m_node.IsControlVisible = value; }
        }
        [_CustomizeDescription("String_Description_Label"), _CustomizeDisplayName("String_DisplayName_Label")]
        public string Label
        {
            get { return m_node.XMLRibbonGalleryItemGroup.Label; }
            // Setting Text as well keeps the tree label in step with the XML label.
            set { m_node.XMLRibbonGalleryItemGroup.Label = value; m_node.Text = value; }
        }
        [_CustomizeDescription("String_Description_PluginInfo"),
        _CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get { return m_node.XMLRibbonGalleryItemGroup.GetPluginInfosName(); }
            set
            {
                // Null or empty input leaves the plugin info unchanged.
                if (!string.IsNullOrEmpty(value))
                {
                    m_node.XMLRibbonGalleryItemGroup.ChangePluginInfo(value);
                }
                else
                {
                    return;
                }
            }
        }
    }
}
