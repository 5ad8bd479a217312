/*
 * Represents a checkBox node of the plugin XML. It behaves like the button command it extends and
 * adds a Width: Initialize reads it from the g_AttributionWidth attribute, Clone and
 * SaveToPluginInfo copy it onto the new command, and ToXML writes it back. Both constructors set
 * the command type to CheckBox, and ToXML turns CheckState into a true/false attribute.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// XMLRibbonCheckBox 在XML插件文件中是一个checkBox节点， 对应 CommandCheckBox。
    /// </summary>
    internal class XMLRibbonCheckBox : XMLRibbonButton
    {
        /// <summary>
        /// The width read from the XML; 0 when the attribute is missing or not a whole number.
        /// </summary>
        private int m_width;

        #region 属性以及属性赋值
        internal override bool IsContainer
        {
            get
            {
                return false;
            }
        }

        public int Width
        {
            get { return this.m_width; }
            set { this.m_width = value; }
        }
        #endregion

        #region 构造函数

        public XMLRibbonCheckBox(XMLCommandBase parent)
            : base(parent)
        {
            this.m_commandType = XMLCommandType.CheckBox;
        }

        public XMLRibbonCheckBox(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(pluginInfo, parent)
        {
            this.m_commandType = XMLCommandType.CheckBox;
        }
        #endregion

        #region 方法
        /// <summary>
        /// The base reads the shared button attributes first; width is then reset to 0 so that a
        /// failed parse leaves no earlier value behind.
        /// </summary>
        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            base.Initialize(xmlNodeCommand);
            this.m_width = 0;
            try
            {
                // A missing attribute yields an empty string, which Convert.ToInt32 rejects with
                // an exception that is swallowed; for example "120" gives 120, while "abc" or ""
                // leave 0.
                this.m_width = Convert.ToInt32(xmlNodeCommand.GetAttribute(g_AttributionWidth));
            }
            catch
            {
            }
            // Returns true even when the base Initialize reports failure.
            return true;
        }
        /// <summary>
        /// Relies on base.Clone creating an XMLRibbonCheckBox; any other type makes the cast null,
        /// and the Width assignment then throws.
        /// </summary>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLRibbonCheckBox command = base.Clone(parent) as XMLRibbonCheckBox;
            command.Width = this.Width;
            return command;
        }

        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonCheckBox command = null;
            try
            {
                // Width is copied only when the base returns a check box; an exception is logged
                // and the result, possibly null, is returned.
                command = base.SaveToPluginInfo(pluginInfo, parent) as XMLRibbonCheckBox;
                if (command != null)
                {
                    command.Width = this.Width;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return command;
        }

        /// <summary>
        /// Returns null for a null document, or when building the element fails, in which case the
        /// failure is logged.
        /// </summary>
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement xmlElement = null;
            try
            {
                if (document != null)
                {
                    xmlElement = document.CreateElement("checkBox");

                    xmlElement.SetAttribute("index", this.Index.ToString());

                    if (!string.IsNullOrEmpty(this.Key))
                    {
                        xmlElement.SetAttribute(XMLCommandBase.g_AttributionID, this.Key);
                    }
                    xmlElement.SetAttribute("label", this.Label);

                    xmlElement.SetAttribute(XMLCommandBase.g_AttributionVisible, this.Visible.ToString().ToLower());
                    // PreLoad is written only when it is true.
                    if (this.PreLoad)
                    {
                        xmlElement.SetAttribute(XMLCommandBase.g_AttributionPreLoad, this.PreLoad.ToString().ToLower());
                    }
                    // Only Checked is written as true; Unchecked and Indeterminate both become
                    // false, so an indeterminate state is not kept.
                    bool ss = this.CheckState == CheckState.Checked;
                    xmlElement.SetAttribute(XMLCommandBase.g_AttributionCheckState, ss.ToString().ToLower());
                    // Width is always written, as 0 when none was read.
                    xmlElement.SetAttribute(XMLCommandBase.g_AttributionWidth, this.Width.ToString());

                    xmlElement.SetAttribute(XMLCommandBase.g_AttributionAssemblyName, this.AssemblyFileName);
                    xmlElement.SetAttribute(XMLCommandBase.g_OnAction, this.CtrlActionClass);
                    xmlElement.SetAttribute(XMLCommandBase.g_AttributionSize, this.SizeMode.ToString());
                    xmlElement.SetAttribute(XMLCommandBase.g_AttributionScreenTip, this.Tooltip);
                    xmlElement.SetAttribute(XMLCommandBase.g_AttributionScreenTipImage, this.TooltipImageFile);
                    xmlElement.SetAttribute(XMLCommandBase.g_AttributionHelpURL, this.HelpURL);
                    xmlElement.SetAttribute(XMLCommandBase.g_AttributionCustomProperty, this.CustomProperty);

                    // CodeType 为添加以下属性，否则load读取不到了
                    SetAttributeCodeType(xmlElement);

                    // 添加脚本代码节点
                    XmlCDataSection cdataSection = CreateDynamicCodeNode(document);
                    // Script code is added as a CDATA child only when CreateDynamicCodeNode
                    // returns one.
                    if (cdataSection != null)
                    {
                        xmlElement.AppendChild(cdataSection);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return xmlElement;
        }

        #endregion

    }
}
