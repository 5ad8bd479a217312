/*
 * Describes one dock-bar entry of a command XML. It reads the label, control class, assembly name
 * and help URL from an element, and writes them back together with the docking layout inherited
 * from the base class. It also builds the hosted control on demand by reflection. Initialize fills
 * the fields from XML, Clone and SaveToPluginInfo copy them onto an object produced by the base
 * class, and ToXML serializes them. CreateControl, Clone, SaveToPluginInfo and ToXML write errors
 * to the application output rather than throwing, so callers must expect null results.
 */
using System;
using System.IO;
using System.Xml;
using static SuperMap.Desktop.CommonToolkit;
using System.Security.Policy;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 命令面板xml项
    /// </summary>
    internal class XMLDockBar : XMLDockBarBase
    {
        /// <summary>
        /// Fields start as empty strings so that serialization and the emptiness checks in
        /// CreateControl work before Initialize runs.
        /// </summary>
        protected String m_label = String.Empty;
        protected String m_controlClass = String.Empty;
        protected String m_assemblyName = String.Empty;
        protected String m_helpURL = String.Empty;

        /// <summary>
        /// Null when the parent passed to a constructor is not an XMLDockBarGroup, because the
        /// constructors use an as-cast.
        /// </summary>
        protected XMLDockBarGroup m_group;

        /// <summary>
        /// 构造夹板项
        /// </summary>
        /// <param name="pluginInfo"></param>
        /// <param name="group"></param>
        public XMLDockBar(PluginInfo pluginInfo, XMLCommandBase group)
            : base(pluginInfo, group)
        {
            // Set after the base constructor has run, marking this entry as a dock bar.
            m_commandType = XMLCommandType.DockBar;
            this.Goup = group as XMLDockBarGroup;

        }

        public XMLDockBar(XMLCommandBase group)
            : base(group)
        {
            m_commandType = XMLCommandType.DockBar;
            this.Goup = group as XMLDockBarGroup;
        }

        internal override bool Initialize(XmlElement xmlNode)
        {
            // The base result is ignored; this override always returns true.
            base.Initialize(xmlNode);

            try
            {
                // XmlElement.GetAttribute returns an empty string for a missing attribute, so
                // absent attributes leave the fields empty rather than null. Each read has its own
                // try block, so one failure does not skip the remaining reads.
                m_label = xmlNode.GetAttribute("label");
            }
            catch
            {
            }

            try
            {
                m_assemblyName = xmlNode.GetAttribute(g_AttributionAssemblyName);
            }
            catch
            {
            }

            try
            {
                m_controlClass = xmlNode.GetAttribute(g_AttributionControl);
            }
            catch
            {
            }

            try
            {
                m_helpURL = xmlNode.GetAttribute(g_AttributionHelpURL);
            }
            catch
            {
            }

            return true;
        }

        internal override bool IsContainer
        {
            get
            {
                // A dock bar is a leaf entry and holds no child commands.
                return false;
            }
        }

        /// <summary>
        /// 绑定的Control标签名称
        /// </summary>
        public String Label
        {
            get
            {
                return m_label;
            }
            set
            {
                m_label = value;
            }
        }


        /// <summary>
        /// 绑定的控件，程序集中类的名称
        /// </summary>
        public String ControlClass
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
        /// 绑定的控件，程序集名称
        /// </summary>
        public String AssemblyName
        {
            get
            {
                return m_assemblyName;
            }
            set
            {
                m_assemblyName = value;
            }
        }

        /// <summary>
        /// 弹出面板帮助信息索引号
        /// </summary>
        public String HelpURL
        {
            get
            {
                return m_helpURL;
            }
            set
            {
                m_helpURL = value;
            }
        }

        /// <summary>
        /// 夹板组
        /// </summary>
        public XMLDockBarGroup Goup
        {
            get
            {
                return m_group;
            }
            set
            {
                m_group = value;
            }
        }

        /// <summary>
        /// 创建控件
        /// </summary>
        /// <returns></returns>
        public Control CreateControl()
        {
            Control createdControl = null;

            try
            {
                //命令XML文件异常处理
                if ((m_assemblyName == null || m_assemblyName == String.Empty) &&
                    PluginInfoList != null && PluginInfoList.Count > 0 && PluginInfoList[0] != null)
                {
                    m_assemblyName = PluginInfoList[0].AssemblyName;
                }

                if (m_assemblyName == null || m_assemblyName == String.Empty)
                {
                    return null;
                }

                Assembly asm = null;
                Assembly[] asms = System.AppDomain.CurrentDomain.GetAssemblies();

                // Reduces the stored name to a bare file name for matching, e.g.
                // "Plugins\\Foo.dll" becomes "Foo".
                string strFile = Path.GetFileNameWithoutExtension(m_assemblyName);

                foreach (Assembly assem in asms)
                {
                    asm = null;
                    // An already-loaded assembly matches when its full name, compared
                    // case-insensitively, starts with the bare name and the next character is a
                    // comma. For example, "Foo, Version=..." matches but "FooBar, Version=..."
                    // does not.
                    if (m_assemblyName.Length != 0 &&
                        assem.FullName.ToLower().IndexOf(strFile.ToLower()) == 0 &&
                        assem.FullName[strFile.Length] == ',')
                    {
                        asm = assem;
                        break;
                    }
                }

                if (asm == null)
                {
                    // The file is loaded from disk only when no loaded assembly matched, and its
                    // name is first resolved to a full path.
                    string strFullName = PathWrap.GetFullPathName(m_assemblyName);
                    asm = Assembly.LoadFrom(strFullName);

                }

                if (asm != null && m_controlClass != null && m_controlClass != String.Empty)
                {
                    // CreateInstance yields null for an unknown type, and the as-cast yields null
                    // for a type that is not a Control, so both cases end with a null result.
                    createdControl = asm.CreateInstance(this.m_controlClass) as Control;

                    if (createdControl != null)
                    {
                        createdControl.Dock = DockStyle.Fill;
                    }

                }
                if (createdControl != null)
                {
                    // The control is sized to the stored dock size less 24 pixels of height, e.g.
                    // a 300 by 400 size gives a 300 by 376 control.
                    createdControl.Size = new Size(this.Size.Width, this.Size.Height - 24);
                }

            }

            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return createdControl;
        }

        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLDockBar dockBar = null;
            try
            {
                // The base class copies the shared state; this override then copies the four
                // fields the base class does not handle.
                dockBar = base.Clone(parent) as XMLDockBar;

                dockBar.Label = this.m_label;
                dockBar.ControlClass = this.m_controlClass;
                dockBar.AssemblyName = this.m_assemblyName;
                dockBar.HelpURL = this.m_helpURL;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return dockBar;
        }

        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLDockBar dockBar = null;

            try
            {
                // Returns null when the base produces something other than an XMLDockBar, and the
                // fields are then not copied.
                dockBar = base.SaveToPluginInfo(pluginInfo, parent) as XMLDockBar;

                if (dockBar != null)
                {
                    dockBar.Label = this.m_label;
                    dockBar.ControlClass = this.m_controlClass;
                    dockBar.AssemblyName = this.m_assemblyName;
                    dockBar.HelpURL = this.m_helpURL;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return dockBar;
        }

        /// <summary>
        /// 序列化成xml
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement element = null;
            try
            {
                if (document != null)
                {
                    // Returns null when document is null. The element is created but not appended,
                    // so the caller must attach it.
                    element = document.CreateElement(g_ControlBarName);

                    element.SetAttribute("index", this.Index.ToString());
                    element.SetAttribute("label", this.Label);
                    element.SetAttribute(g_AttributionDockstate, this.DockState.ToString());
                    element.SetAttribute(g_AttributionDocksite, this.DockStyle.ToString());
                    // Booleans are written in lower case, e.g. "true", while DockState and
                    // DockStyle are written as their enum names.
                    element.SetAttribute(g_AttributionVisible, this.Visible.ToString().ToLower());
                    element.SetAttribute(g_AttributionAutoHide, this.AutoHide.ToString().ToLower());
                    element.SetAttribute(g_AttributionFloatingLocation, XMLDockBarBase.ConvertToString(this.FloatingLocation));
                    element.SetAttribute(g_AttributionSize, XMLDockBarBase.ConvertToString(this.Size));
                    element.SetAttribute(g_AttributionControl, this.ControlClass);
                    element.SetAttribute(g_AttributionAssemblyName, this.AssemblyName);
                    element.SetAttribute(g_AttributionHelpURL, this.HelpURL);
                    element.SetAttribute(g_AttributionCustomProperty, this.CustomProperty);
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
