/*
 * Adapts a status-bar label node for the property grid. Every property reads or writes a field of
 * the node's XMLRibbonLabel, and display names and descriptions are given to the _Customize
 * attributes as name strings. CommandType and Index are read-only. Node, ScreenTip, ScreenTipImage
 * and HelpURL are hidden from the grid with Browsable(false) but can still be used from code.
 * Setters write straight into the XML object, so there is no separate apply step.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class LabelStatusbarProperty : IProperty
    {
        /// <summary>
        /// The wrapped node. Every property dereferences it and its XMLRibbonLabel, so it must be
        /// non-null for the grid to read any value.
        /// </summary>
        private _LabelStatusbarNode m_labelNode;

        /// <summary>
        /// Hidden from the grid but exposed through IProperty, so type editors can reach the node
        /// from context.Instance, as _DockBarControlTypeEditor does.
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get { return m_labelNode; }
        }

        internal LabelStatusbarProperty(_LabelStatusbarNode labelNode)
        {
            this.m_labelNode = labelNode;
        }


        [_CustomizeDisplayNameAttribute("String_DisplayName_CommandType"), _CustomizeDescriptionAttribute("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            get { return this.m_labelNode.XMLRibbonLabel.CommandType; }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_Index"), _CustomizeDescriptionAttribute("String_Description_Index")]
        public int Index
        {
            get { return this.m_labelNode.XMLRibbonLabel.Index; }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_Label"), _CustomizeDescriptionAttribute("String_Description_Label")]
        public string Label
        {
            get { return this.m_labelNode.XMLRibbonLabel.Label; }
            // Updates both the XML label and the tree node's Text, so the tree shows the new
            // caption as soon as the grid commits the value.
            set
            {
                this.m_labelNode.XMLRibbonLabel.Label = value;
                this.m_labelNode.Text = value;

            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTip"), _CustomizeDescriptionAttribute("String_Description_ScreenTip"), Browsable(false)]
        public string ScreenTip
        {
            get { return this.m_labelNode.XMLRibbonLabel.Tooltip; }
            set { this.m_labelNode.XMLRibbonLabel.Tooltip = value; }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_ScreenTipImage"), _CustomizeDescriptionAttribute("String_Description_ScreenTipImage"), Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor)), Browsable(false)]
        public string ScreenTipImage
        {
            get { return this.m_labelNode.XMLRibbonLabel.TooltipImageFile; }
            set
            {
                // Stores the result of CommonToolkit.PathWrap.GetRelativePath rather than the
                // chosen value. The getter therefore returns this converted form, not what the
                // editor supplied.
                string strRelativePath = CommonToolkit.PathWrap.GetRelativePath(value);
                this.m_labelNode.XMLRibbonLabel.TooltipImageFile = strRelativePath;
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_Visible"), _CustomizeDescriptionAttribute("String_Description_Visible")]
        public bool Visible
        {
            get { return this.m_labelNode.XMLRibbonLabel.Visible; }
            set { this.m_labelNode.XMLRibbonLabel.Visible = value; }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_HelpURL"), _CustomizeDescriptionAttribute("String_Description_HelpURL"), Browsable(false), Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
        public string HelpURL
        {
            get { return this.m_labelNode.XMLRibbonLabel.HelpURL; }
            set { this.m_labelNode.XMLRibbonLabel.HelpURL = value; }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_PluginInfo"), _CustomizeDescriptionAttribute("String_Description_PluginInfo"), Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            // The getter shows a name from GetPluginInfosName, while the setter hands the edited
            // string to ChangePluginInfo.
            get
            {
                return this.m_labelNode.XMLRibbonLabel.GetPluginInfosName();
            }
            set
            {
                // Null or empty input is ignored, so clearing the field in the grid keeps the
                // current plugin info instead of removing it.
                if (!string.IsNullOrEmpty(value))
                {
                    this.m_labelNode.XMLRibbonLabel.ChangePluginInfo(value);
                }
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_CustomProperty"), _CustomizeDescriptionAttribute("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get { return this.m_labelNode.XMLRibbonLabel.CustomProperty; }
            set { this.m_labelNode.XMLRibbonLabel.CustomProperty = value; }
        }
    }
}
