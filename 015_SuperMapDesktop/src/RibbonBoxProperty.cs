/*
 * Backs a property-grid view of one ribbon box node. Most values come from the node's XMLRibbonBox
 * element, but Visible goes through the node's IsControlVisible. An ID is checked with the parent
 * before it is stored, and it then also becomes the node's tree text. CommandType and Index have
 * no setter and show as read-only.
 */
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
    internal class RibbonBoxProperty : IProperty
    {
        /// <summary>
        /// The box node behind every property. It is set once in the constructor.
        /// </summary>
        _RibbonBoxNode m_boxNode;
        internal RibbonBoxProperty(_RibbonBoxNode boxNode)
        {
            m_boxNode = boxNode;
        }

        #region IProperty 成员
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get { return m_boxNode; }
        }
        #endregion

        [_CustomizeDisplayNameAttribute("String_DisplayName_CommandType"), _CustomizeDescriptionAttribute("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            get { return m_boxNode.XMLRibbonBox.CommandType; }
        }
        [_CustomizeDisplayNameAttribute("String_DisplayName_Index"), _CustomizeDescriptionAttribute("String_Description_Index")]
        public int Index
        {
            get { return m_boxNode.XMLRibbonBox.Index; }
        }
        [_CustomizeDescriptionAttribute("String_Description_ID"), _CustomizeDisplayNameAttribute("String_DisplayName_Id")]
        public string ID
        {
            get { return m_boxNode.XMLRibbonBox.Key; }
            set
            {
                // With no parent element the new ID is ignored and the key stays unchanged.
                if (m_boxNode.XMLRibbonBox.Parent != null)
                {
                    // If the parent returns anything other than the requested key, String_RepeatID
                    // is shown and nothing changes. An accepted key is written to the element and,
                    // unlike the label-based nodes, also used as the node's tree text.
                    string rightID = m_boxNode.XMLRibbonBox.Parent.GetEnabledKey(value);
                    if (rightID != value)
                    {
                        MessageBox.Show(CustomizeResources.String_RepeatID);
                        return;
                    }
                    m_boxNode.XMLRibbonBox.Key = value;
                    m_boxNode.Text = value;
                }
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_LayoutStyle"), _CustomizeDescriptionAttribute("String_Description_LayoutStyle")]
        public BoxStyle LayoutStyle
        {
            get { return m_boxNode.XMLRibbonBox.BoxStyle; }
            // The BoxStyle value is passed to the XML element unchanged.
            set { m_boxNode.XMLRibbonBox.BoxStyle = value; }
        }

        [_CustomizeDescriptionAttribute("String_Description_Visible"), _CustomizeDisplayNameAttribute("String_DisplayName_Visible")]
        public bool Visible
        {
            // Visibility is read and written through the node's IsControlVisible rather than the
            // XML element directly, so the node decides how the flag is kept.
            get { return m_boxNode.IsControlVisible; }
            set { m_boxNode.IsControlVisible = value; }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_PluginInfo"), Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor)), _CustomizeDescriptionAttribute("String_Description_PluginInfo")]
        public string PluginInfo
        {
            get
            {
                return m_boxNode.XMLRibbonBox.GetPluginInfosName();
            }
            set
            {
                // Null or empty input is ignored. Any other plugin name goes to ChangePluginInfo.
                if (!string.IsNullOrEmpty(value))
                {
                    m_boxNode.XMLRibbonBox.ChangePluginInfo(value);
                }
            }
        }


        [_CustomizeDescriptionAttribute("String_Description_CustomProperty"), _CustomizeDisplayNameAttribute("String_DisplayName_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                return m_boxNode.XMLRibbonBox.CustomProperty;
            }
            set
            {
                m_boxNode.XMLRibbonBox.CustomProperty = value;
            }
        }
    }
}
