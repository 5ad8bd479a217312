/*
 * Represents a ribbon color button described by an XML element. On top of the base button state,
 * it keeps a flag for offering a transparent color. That flag is read from the element in
 * Initialize, copied by Clone and SaveToPluginInfo, and written back by ToXML. Boolean attributes
 * are written in lower case, which matches the lower-cased comparison used when reading.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 颜色按钮
    /// </summary>
    class XMLRibbonColorButton : XMLRibbonButton
    {
        bool m_showTransparentColor;
        /// <summary>
        /// Always false: a color button holds no child commands.
        /// </summary>
        internal override bool IsContainer
        {
            get
            {

                return false;
            }
        }
        public bool ShowTransparentColor
        {
            get
            {
                return m_showTransparentColor;
            }
            set
            {
                m_showTransparentColor = value;
            }
        }

        /// <summary>
        /// Both constructors run the base constructor first and then mark the command type as
        /// ColorButton.
        /// </summary>
        public XMLRibbonColorButton(XMLCommandBase parent)
            : base(parent)
        {
            m_commandType = XMLCommandType.ColorButton;
        }

        public XMLRibbonColorButton(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(pluginInfo, parent)
        {
            m_commandType = XMLCommandType.ColorButton;
        }

        /// <summary>
        /// The base result is ignored and true is always returned. A missing attribute gives an
        /// empty string from GetAttribute, so the flag becomes false. Any exception here is
        /// swallowed and leaves the flag as it was.
        /// </summary>
        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            base.Initialize(xmlNodeCommand);

            try
            {
                string strIsShowTransparentColor = xmlNodeCommand.GetAttribute(g_AttributionIsShowTransparentColor);
                // Lower-casing makes the test case-insensitive, so "True" and "TRUE" both count as
                // set.
                m_showTransparentColor = strIsShowTransparentColor.ToLower().Equals(g_ValueTrue);
            }
            catch
            { }

            return true;
        }



        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            // Relies on base.Clone creating an XMLRibbonColorButton; any other type makes the
            // as-cast null, and the next line then throws.
            XMLRibbonColorButton command = base.Clone(parent) as XMLRibbonColorButton;
            command.ShowTransparentColor = this.ShowTransparentColor;
            return command;
        }

        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonColorButton comand = null;
            try
            {
                comand = base.SaveToPluginInfo(pluginInfo, parent) as XMLRibbonColorButton;
                // A null result from the base, or from the as-cast, is returned as null without
                // copying the flag.
                if (comand != null)
                {
                    comand.ShowTransparentColor = this.ShowTransparentColor;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return comand;
        }

        internal override System.Xml.XmlElement ToXML(System.Xml.XmlDocument document)
        {
            // Returns null for a null document. If an exception occurs part-way, it is logged and
            // the partly built element is returned.
            XmlElement nodeControlColorButton = null;
            try
            {
                if (document != null)
                {

                    nodeControlColorButton = document.CreateElement(g_ControlColorButton);
                    nodeControlColorButton.SetAttribute("index", this.Index.ToString());

                    // The ID attribute is left out for an empty key. The label and most other
                    // attributes are always written, even when empty.
                    if (!string.IsNullOrEmpty(this.Key))
                    {
                        nodeControlColorButton.SetAttribute(g_AttributionID, this.Key);
                    }

                    nodeControlColorButton.SetAttribute("label", this.Label);
                    nodeControlColorButton.SetAttribute(g_AttributionVisible, this.Visible.ToString().ToLower());

                    // PreLoad is written only when true, so a missing attribute stands for false.
                    if (PreLoad)
                    {
                        nodeControlColorButton.SetAttribute(g_AttributionPreLoad, this.PreLoad.ToString().ToLower());
                    }

                    // Only Checked maps to "true"; Unchecked and Indeterminate are both saved as
                    // "false".
                    bool pressState = this.CheckState == CheckState.Checked;
                    nodeControlColorButton.SetAttribute(g_AttributionCheckState, pressState.ToString().ToLower());

                    nodeControlColorButton.SetAttribute(g_AttributionIsShowTransparentColor, ShowTransparentColor.ToString().ToLower());
                    nodeControlColorButton.SetAttribute(g_AttributionAssemblyName, this.AssemblyFileName);
                    nodeControlColorButton.SetAttribute(g_OnAction, this.CtrlActionClass);
                    nodeControlColorButton.SetAttribute(g_AttributionSize, this.SizeMode.ToString());
                    nodeControlColorButton.SetAttribute("image", this.ImageFile);
                    nodeControlColorButton.SetAttribute(g_AttributionStyle, this.Style.ToString());
                    nodeControlColorButton.SetAttribute(g_AttributionScreenTip, this.Tooltip);
                    nodeControlColorButton.SetAttribute(g_AttributionScreenTipImage, this.TooltipImageFile);
                    nodeControlColorButton.SetAttribute(g_AttributionHelpURL, this.HelpURL);
                    nodeControlColorButton.SetAttribute(g_AttributionCustomProperty, this.CustomProperty);

                    this.SetAttributeCodeType(nodeControlColorButton);

                    // Dynamic code, when present, is stored as a CDATA child so its text is kept
                    // as is.
                    XmlCDataSection xmlCData = this.CreateDynamicCodeNode(document);
                    if (xmlCData != null)
                    {
                        nodeControlColorButton.AppendChild(xmlCData);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return nodeControlColorButton;
        }

    }
}
