/*
 * Models the dialog box launcher of a ribbon group, and construction ties it to an XMLRibbonGroup.
 * Removing it clears that group's launcher slot. ToXML writes visibility, action, tooltip, help
 * and custom attributes, but no index, label, key, image or check state. The check state is
 * carried through Clone and SaveToPluginInfo but is neither read from XML nor written to it.
 */
using System;
using System.Windows.Forms;
using System.Xml;
namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon中Group的CustomCommand
    /// </summary>
    internal class XMLRibbonGroupDialogBoxLauncher : XMLRibbonCommand
    {
        /// <summary>
        /// Stays Unchecked unless Clone, SaveToPluginInfo or an outside caller changes it.
        /// </summary>
        private CheckState m_checkState = CheckState.Unchecked;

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
        /// The constructors accept only an XMLRibbonGroup as parent, and DoRemove relies on this
        /// when it casts Parent back.
        /// </summary>
        public XMLRibbonGroupDialogBoxLauncher(XMLRibbonGroup parent)
            : base(parent)
        {
            m_commandType = XMLCommandType.DialogBoxLauncher;
        }

        public XMLRibbonGroupDialogBoxLauncher(PluginInfo pluginInfo, XMLRibbonGroup parent)
            : base(pluginInfo, parent)
        {
            m_commandType = XMLCommandType.DialogBoxLauncher;
        }
        #endregion

        #region 复写父类方法

        /// <summary>
        /// Reads only the shared attributes and returns true whatever the base reports.
        /// </summary>
        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            base.Initialize(xmlNodeCommand);
            return true;
        }

        /// <summary>
        /// Copies the check state after the base copy. If the copy is not a launcher, the cast
        /// gives null and the assignment throws; the error is logged and null is returned.
        /// </summary>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLRibbonGroupDialogBoxLauncher reValue = null;
            try
            {
                reValue = base.Clone(parent) as XMLRibbonGroupDialogBoxLauncher;

                reValue.CheckState = CheckState;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return reValue;
        }

        /// <summary>
        /// Detaches the launcher by clearing the group's launcher property and returns true. If the
        /// parent is not an XMLRibbonGroup, the cast gives null, the exception is logged and the
        /// result stays false.
        /// </summary>
        protected override bool DoRemove()
        {
            bool reValue = false;
            try
            {
                XMLRibbonGroup parent = this.Parent as XMLRibbonGroup;
                parent.DialogBoxLauncher = null;
                reValue = true;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return reValue;
        }

        /// <summary>
        /// Checks for null before copying, so a copy of another type returns null without an
        /// exception.
        /// </summary>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonGroupDialogBoxLauncher reValue = null;
            try
            {
                reValue = base.SaveToPluginInfo(pluginInfo, parent) as XMLRibbonGroupDialogBoxLauncher;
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
        /// Returns an element that is not yet attached, for the caller to append, or null for a
        /// null document or on error. PreLoad is written only when it is true.
        /// </summary>
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement nodeCommand = null;
            try
            {
                if (document != null)
                {
                    nodeCommand = document.CreateElement(g_ControlDialogBoxLauncher);
                    nodeCommand.SetAttribute(g_AttributionVisible, Visible.ToString().ToLower());
                    if (PreLoad)
                    {
                        nodeCommand.SetAttribute(g_AttributionPreLoad, PreLoad.ToString().ToLower());
                    }
                    nodeCommand.SetAttribute(g_AttributionAssemblyName, AssemblyFileName);
                    nodeCommand.SetAttribute(g_OnAction, CtrlActionClass);
                    nodeCommand.SetAttribute(g_AttributionScreenTip, Tooltip);
                    nodeCommand.SetAttribute(g_AttributionScreenTipImage, TooltipImageFile);
                    nodeCommand.SetAttribute(g_AttributionHelpURL, HelpURL);
                    nodeCommand.SetAttribute(g_AttributionCustomProperty, CustomProperty);

                    SetAttributeCodeType(nodeCommand);
                    // Appends dynamic code as a CDATA child only when the base class creates one.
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
