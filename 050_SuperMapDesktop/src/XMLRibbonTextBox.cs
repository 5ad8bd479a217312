/*
 * Describes a ribbon text box that keeps its text, width and read-only flag on top of the shared
 * ribbon command data. Initialize reads these from XML attributes. Clone and SaveToPluginInfo copy
 * them onto the instance produced by the base class. ToXML writes them back under the element name
 * that BuildCommand maps to this class.
 */
using System;
using System.Xml;

namespace SuperMap.Desktop
{
    internal class XMLRibbonTextBox : XMLRibbonCommand
    {
        private string m_text;
        private int m_width;
        private bool m_readOnly;

        internal override bool IsContainer
        {
            get
            {
                // A text box holds no child controls, so when groups are merged it is copied as a
                // new control rather than merged into one with the same Key.
                return false;
            }
        }

        /// <summary>
        /// 获取或设置Text属性值
        /// </summary>
        public string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
            }
        }
        /// <summary>
        /// 获取或设置Width属性值
        /// </summary>
        public int Width
        {
            get
            {
                return m_width;
            }
            set
            {
                m_width = value;
            }
        }
        /// <summary>
        /// 获取或设置IsReadOnly属性值
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return m_readOnly;
            }
            set
            {
                m_readOnly = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent">父节点</param>
        public XMLRibbonTextBox(XMLCommandBase parent)
            : base(parent)
        {
            m_commandType = XMLCommandType.TextBox;
        }

        public XMLRibbonTextBox(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(pluginInfo, parent)
        {
            // Besides setting the command type, this overload passes the plugin info to the base
            // constructor.
            m_commandType = XMLCommandType.TextBox;
        }

        /// <summary>
        /// 初始化函数
        /// </summary>
        /// <param name="xmlNodeCommand">XML节点</param>
        /// <returns>布尔值</returns>
        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            // The base reads the shared attributes first; each field below is read in its own try,
            // and the method returns true whatever they contain.
            base.Initialize(xmlNodeCommand);
            try
            {
                // Read-only only when the attribute equals g_ValueTrue exactly, case included; a
                // missing attribute gives an empty string and leaves the box editable.
                m_readOnly = xmlNodeCommand.GetAttribute(g_AttributionReadOnly).Equals(g_ValueTrue);
            }
            catch { }
            try
            {
                // A missing text attribute gives an empty string, not null.
                m_text = xmlNodeCommand.GetAttribute("text");
            }
            catch { }
            try
            {
                string width = xmlNodeCommand.GetAttribute(g_AttributionWidth);
                // A missing or non-numeric width leaves the value at 0, since int.TryParse also
                // sets 0 on failure: "abc" gives 0 and "120" gives 120.
                m_width = 0;
                int.TryParse(width, out m_width);
            }
            catch { }
            return true;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="parent">父节点</param>
        /// <returns>克隆后的XMLRibbonTextBox</returns>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            // The copy comes from base.Clone; only the three text box fields are added here.
            XMLRibbonTextBox xmlControl = base.Clone(parent) as XMLRibbonTextBox;
            xmlControl.Text = Text;
            xmlControl.Width = Width;
            xmlControl.IsReadOnly = IsReadOnly;
            return xmlControl;
        }

        /// <summary>
        /// 保存到pluginInfo
        /// </summary>
        /// <param name="pluginInfo">有效的插件信息</param>
        /// <param name="parent">父节点</param>
        /// <returns>XMLCommandBase</returns>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonTextBox newComboBox = null;
            try
            {
                // A null result from the base, or one that is not a text box, is returned as null;
                // if the base throws, the exception is logged and null is returned.
                newComboBox = base.SaveToPluginInfo(pluginInfo, parent) as XMLRibbonTextBox;
                if (newComboBox != null)
                {
                    newComboBox.Text = Text;
                    newComboBox.Width = Width;
                    newComboBox.IsReadOnly = IsReadOnly;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return newComboBox;
        }

        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement element = null;
            try
            {
                // A null document yields null.
                if (document != null)
                {
                    // The element name is g_ControlEditBox, which BuildCommand maps back to
                    // XMLRibbonTextBox when the XML is read.
                    element = document.CreateElement(g_ControlEditBox);
                    element.SetAttribute("index", Index.ToString());
                    // The id attribute is written only for a non-empty Key, and the preload
                    // attribute only when PreLoad is true; the other attributes are always
                    // written.
                    if (!string.IsNullOrEmpty(Key))
                    {
                        element.SetAttribute(g_AttributionID, Key);
                    }
                    element.SetAttribute("label", Label);
                    element.SetAttribute("text", Text);
                    element.SetAttribute(g_AttributionVisible, Visible.ToString().ToLower());
                    if (PreLoad)
                    {
                        element.SetAttribute(g_AttributionPreLoad, PreLoad.ToString().ToLower());
                    }
                    // Booleans are written in lower case, as true or false.
                    element.SetAttribute(g_AttributionReadOnly, IsReadOnly.ToString().ToLower());
                    element.SetAttribute(g_AttributionWidth, Width.ToString());
                    element.SetAttribute(g_AttributionAssemblyName, AssemblyFileName);

                    element.SetAttribute(g_OnAction, CtrlActionClass);
                    element.SetAttribute(g_AttributionScreenTip, Tooltip);
                    element.SetAttribute(g_AttributionScreenTipImage, TooltipImageFile);
                    element.SetAttribute(g_AttributionHelpURL, HelpURL);
                    element.SetAttribute(g_AttributionCustomProperty, CustomProperty);
                    SetAttributeCodeType(element);
                    // Dynamic code is stored as a CDATA child only when CreateDynamicCodeNode
                    // returns a section.
                    XmlCDataSection xmlCData = CreateDynamicCodeNode(document);
                    if (xmlCData != null)
                    {
                        element.AppendChild(xmlCData);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return element;
        }
    }
}
