/*
 * Models a ribbon button command in the plugin XML. The base class reads the shared attributes,
 * then this class reads the button's check state from its XML node. Clone and SaveToPluginInfo
 * carry that state into copies, and ToXML writes it back together with the other attributes. Each
 * step logs its errors to the application output and yields null instead of throwing.
 */
using System;
using System.Xml;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon上Button的CustomCommand
    /// </summary>
    internal class XMLRibbonButton : XMLRibbonCommand
    {
        /// <summary>
        /// Stays Unchecked until Initialize, a copy or a caller sets it.
        /// </summary>
        private CheckState m_checkState = CheckState.Unchecked;

        /// <summary>
        /// A button never holds child commands.
        /// </summary>
        internal override bool IsContainer
        {
            get
            {
                return false;
            }
        }
        public CheckState CheckState
        {
            get
            {
                return m_checkState;
            }
            set
            {
                m_checkState = value;
            }
        }

        #region 构造函数
        /// <summary>
        /// The base constructor runs first; the command type is set to Button only afterwards.
        /// </summary>
        public XMLRibbonButton(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(pluginInfo, parent)
        {
            m_commandType = XMLCommandType.Button;
        }
        public XMLRibbonButton(XMLCommandBase parent)
            : base(parent)
        {
            m_commandType = XMLCommandType.Button;
        }
        #endregion

        #region 复写父类方法

        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            // Reads the shared attributes first and ignores that result, so this method reports
            // success in every case.
            base.Initialize(xmlNodeCommand);
            try
            {
                // GetAttribute returns an empty string when the attribute is missing. So a node
                // without the check-state attribute, or with any value other than the true
                // constant after lowercasing, ends up Unchecked. An exception here is swallowed
                // and leaves the state as it was.
                if (xmlNodeCommand.GetAttribute(g_AttributionCheckState).ToLower().Equals(g_ValueTrue))
                {
                    CheckState = CheckState.Checked;
                }
                else
                {
                    CheckState = CheckState.Unchecked;
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Copies the base fields through base.Clone, then copies the check state. If the base copy
        /// is not an XMLRibbonButton, the cast yields null and the assignment throws. The exception
        /// is logged and null is returned.
        /// </summary>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLRibbonButton reValue = null;
            try
            {
                reValue = base.Clone(parent) as XMLRibbonButton;

                reValue.CheckState = CheckState;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return reValue;
        }

        /// <summary>
        /// Uses the same copy pattern as Clone but checks for null, so a failed cast simply returns
        /// null.
        /// </summary>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonButton reValue = null;
            try
            {
                reValue = base.SaveToPluginInfo(pluginInfo, parent) as XMLRibbonButton;
                if (reValue != null)
                {
                    reValue.CheckState = CheckState;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return reValue;
        }

        /// <summary>
        /// Creates an element that is not yet attached, so the caller must append it. Returns null
        /// for a null document or on error.
        /// </summary>
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement nodeCommand = null;
            try
            {
                if (document != null)
                {
                    nodeCommand = document.CreateElement(g_ControlButton);
                    nodeCommand.SetAttribute("index", Index.ToString());
                    // Writes the ID only when a key exists and PreLoad only when it is true, so a
                    // missing attribute stands for an empty key or false.
                    if (!string.IsNullOrEmpty(Key))
                    {
                        nodeCommand.SetAttribute(g_AttributionID, Key);
                    }
                    nodeCommand.SetAttribute("label", Label);
                    nodeCommand.SetAttribute(g_AttributionVisible, Visible.ToString().ToLower());
                    if (PreLoad)
                    {
                        nodeCommand.SetAttribute(g_AttributionPreLoad, PreLoad.ToString().ToLower());
                    }
                    // Always written, as "true" or "false": bool.ToString gives "True"/"False",
                    // which is lowercased to match how Initialize reads it back.
                    bool checkedState = CheckState == CheckState.Checked;
                    nodeCommand.SetAttribute(g_AttributionCheckState, checkedState.ToString().ToLower());
                    nodeCommand.SetAttribute(g_AttributionAssemblyName, AssemblyFileName);
                    nodeCommand.SetAttribute(g_OnAction, CtrlActionClass);
                    nodeCommand.SetAttribute(g_AttributionSize, SizeMode.ToString());
                    nodeCommand.SetAttribute("image", ImageFile);
                    nodeCommand.SetAttribute(g_AttributionStyle, Style.ToString());
                    nodeCommand.SetAttribute(g_AttributionShortcutKey, ShortCutKeys);

                    nodeCommand.SetAttribute(g_AttributionScreenTip, Tooltip);
                    nodeCommand.SetAttribute(g_AttributionScreenTipImage, TooltipImageFile);
                    nodeCommand.SetAttribute(g_AttributionHelpURL, HelpURL);
                    nodeCommand.SetAttribute(g_AttributionCustomProperty, CustomProperty);
                    SetAttributeCodeType(nodeCommand);

                    // Adds dynamic code from the base class as a CDATA child, only when there is
                    // some, so its text is not escaped.
                    XmlCDataSection cData = CreateDynamicCodeNode(document);
                    if (cData != null)
                    {
                        nodeCommand.AppendChild(cData);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return nodeCommand;
        }

     

        #endregion
    }
}
