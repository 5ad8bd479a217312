/*
 * Represents a ribbon separator. It tags itself as a Separator command, reports itself as not
 * being a container, and reads its XML through the base class. It writes itself back as an element
 * that carries index, an optional id, label and custom property.
 */
using System;
using System.Xml;

namespace SuperMap.Desktop
{
    internal class XMLRibbonSeparator : XMLRibbonCommand
    {
        #region 基类的一些抽象方法的重载

        internal override bool IsContainer
        {
            get
            {
                // Returning false keeps separators out of the key-uniqueness checks in
                // RibbonCommandDefaultValueCreator, which compare only the keys of containers.
                return false;
            }
        }
        #endregion

        public XMLRibbonSeparator(XMLCommandBase parent)
            : base(parent)
        {
            // Both constructors set the command type after the base constructor has run, so this
            // value overrides anything the base sets.
            this.m_commandType = XMLCommandType.Separator;
        }

        public XMLRibbonSeparator(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(pluginInfo, parent)
        {
            this.m_commandType = XMLCommandType.Separator;
        }

        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            return base.Initialize(xmlNodeCommand);
        }

        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement xmlNodeCommand = null;
            try
            {
                if (document != null)
                {
                    xmlNodeCommand = document.CreateElement(g_ControlSeparator);
                    xmlNodeCommand.SetAttribute("index", this.Index.ToString());

                    // The id attribute is written only when Key is non-empty, while index, label
                    // and custom property are always written.
                    if (!string.IsNullOrEmpty(this.Key))
                    {
                        xmlNodeCommand.SetAttribute(g_AttributionID, this.Key);
                    }

                    xmlNodeCommand.SetAttribute("label", this.Label);

                    xmlNodeCommand.SetAttribute(g_AttributionCustomProperty, this.CustomProperty);
                }
            }
            catch (Exception e)
            {
                // On failure the stack trace is logged, and the element built so far, or null, is
                // returned. A null document also yields null.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return xmlNodeCommand;
        }
    }
}
