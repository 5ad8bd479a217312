/*
 * Represents a backstage tab from the ribbon XML configuration whose content is a WinForms control
 * named by its class. Initialize reads the control class and help URL on top of the base
 * attributes. Clone and SaveToPluginInfo carry those two values over, and ToXML writes them back
 * out. CreateControl finds or loads the configured assembly and creates the control, docked to
 * fill its host.
 */
using System;
using System.Xml;
using System.Reflection;
using static SuperMap.Desktop.CommonToolkit;
using System.IO;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 实现了Ribbon的BackstageTab的实现类 
    /// </summary>
    internal class XMLBackstageTab : XMLRibbonCommand
    {
        internal override bool IsContainer
        {
            get
            {
                // Reports that the tab holds no child commands.
                return false;
            }
        }

        public string ControlClass
        {
            get
            {
                return m_controlClass;
            }

            set
            {
                m_controlClass = value;
            }
        }
        /// <summary>
        /// The full type name passed to Assembly.CreateInstance. If it is empty, CreateControl
        /// returns null.
        /// </summary>
        protected string m_controlClass = string.Empty;

        /// <summary>
        /// 实现了Ribbon的BackstageTab的构造方法 
        /// </summary>
        /// <param name="pluginInfo"></param>
        public XMLBackstageTab(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(pluginInfo, parent)
        {
            this.m_commandType = XMLCommandType.BackstageTab;
        }

        /// <summary>
        /// 实现了Ribbon的BackstageTab的构造方法 
        /// </summary>
        public XMLBackstageTab(XMLCommandBase parent)
            : base(parent)
        {
            this.m_commandType = XMLCommandType.BackstageTab;
        }

        internal override bool Initialize(XmlElement xmlNode)
        {
            try
            {
                base.Initialize(xmlNode);
                // Each attribute is read in its own try with an empty catch, so a failure on one
                // does not skip the other. XmlElement.GetAttribute returns an empty string for a
                // missing attribute rather than throwing.
                try
                {
                    this.m_controlClass = xmlNode.GetAttribute(XMLCommand.g_AttributionControl);
                }
                catch
                {
                }

                try
                {
                    this.HelpURL = xmlNode.GetAttribute(XMLCommand.g_AttributionHelpURL);
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            
            // Always returns true, even when base initialization threw and was logged.
            return true;
        }

        /// <summary>
        /// 复制对象
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLBackstageTab newTab = null;
            try
            {
                // base.Clone must produce an XMLBackstageTab. Otherwise the next line throws, the
                // exception is logged, and null is returned.
                newTab = base.Clone(parent) as XMLBackstageTab;
                newTab.ControlClass = this.m_controlClass;
                newTab.HelpURL = this.HelpURL;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return newTab;
        }

        /// <summary>
        /// Assemblies already loaded in the current AppDomain are searched first, and only if none
        /// matches is the file loaded. Every exception is swallowed, so a missing file, an unknown
        /// class or a class that is not a Control all produce null.
        /// </summary>
        public Control CreateControl()
        {
            Control control = null;
            try
            {
                Assembly fileAssembly = null;
                Assembly[] arrayAssembly = System.AppDomain.CurrentDomain.GetAssemblies();
                // The name is taken without its extension, so "Foo.dll" becomes "Foo" for matching
                // against loaded assembly names.
                string fileName = Path.GetFileNameWithoutExtension(AssemblyFileName);
                foreach (Assembly assem in arrayAssembly)
                {
                    // Reset on each pass so that fileAssembly is null after the loop when nothing
                    // matched.
                    fileAssembly = null;
                    // A loaded assembly matches when its FullName starts with that name, ignoring
                    // case, and the next character is a comma. So "Foo" matches "Foo, Version=…"
                    // but not "FooBar, Version=…".
                    if (AssemblyFileName.Length > 0
                        && assem.FullName.ToLower().IndexOf(fileName.ToLower()) == 0
                        && assem.FullName[fileName.Length] == ',')
                    {
                        fileAssembly = assem;
                        break;
                    }
                }

                if (fileAssembly == null)
                {
                    // The configured file name is turned into a full path before
                    // Assembly.LoadFrom, which throws if the file is missing; the empty catch then
                    // yields null.
                    string path = PathWrap.GetFullPathName(AssemblyFileName);
                    fileAssembly = Assembly.LoadFrom(path);
                }

                if (fileAssembly != null
                    && m_controlClass != null
                    && m_controlClass != string.Empty)
                {
                    // CreateInstance returns null for an unknown type, and the as-cast yields null
                    // for a type that is not a Control.
                    control = fileAssembly.CreateInstance(m_controlClass) as Control;
                    if (control != null)
                    {
                        // Docked to fill, so the control takes the whole backstage page it is
                        // placed in.
                        control.Dock = DockStyle.Fill;
                    }
                }
            }
            catch
            {
            }

            return control;
        }

        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLBackstageTab newTab = null;
            try
            {
                newTab = base.SaveToPluginInfo(pluginInfo, parent) as XMLBackstageTab;
                if (newTab != null)
                {
                    // Only the control class and help URL are copied here; the base handles the
                    // rest.
                    newTab.ControlClass = this.m_controlClass;
                    newTab.HelpURL = this.HelpURL;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return newTab;
        }

        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement xmlNode = null;
            try
            {
                if (document != null)
                {
                    // Writes index, label, visibility, control class, assembly, tooltip, help URL
                    // and custom property. Unlike the dropdown, it writes no ID or image
                    // attribute.
                    xmlNode = document.CreateElement(XMLCommand.g_BackstageTab);
                    xmlNode.SetAttribute("index", this.Index.ToString());
                    xmlNode.SetAttribute("label", this.Label);
                    xmlNode.SetAttribute(XMLCommand.g_AttributionVisible, this.Visible.ToString().ToLower());
                    xmlNode.SetAttribute(XMLCommand.g_AttributionControl, this.ControlClass);
                    xmlNode.SetAttribute(XMLCommand.g_AttributionAssemblyName, this.AssemblyFileName);
                    xmlNode.SetAttribute(XMLCommand.g_AttributionScreenTip, this.Tooltip);
                    xmlNode.SetAttribute(XMLCommand.g_AttributionScreenTipImage, this.TooltipImageFile);
                    xmlNode.SetAttribute(XMLCommand.g_AttributionHelpURL, this.HelpURL);
                    xmlNode.SetAttribute(XMLCommand.g_AttributionCustomProperty, this.CustomProperty);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return xmlNode;
        }
    }
}
