using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// A status bar item that holds a control of a plugin, named by the item's assemblyName and
    /// control attributes as a dock bar's control is.
    /// </summary>
    internal class _ControlStatusBar : Panel, IBaseItem
    {
        private ICtrlAction m_ctrlAction;
        private int m_index;
        private IRibbonTip m_tip;

        /// <summary>
        /// Reads id, label, index, width and the control; an assembly or class that cannot be found
        /// leaves the item empty.
        /// </summary>
        internal static _ControlStatusBar FromXml(XmlElement itemNode)
        {
            _ControlStatusBar item = new _ControlStatusBar();
            item.Name = itemNode.GetAttribute("id");
            item.Text = itemNode.GetAttribute("label");
            item.Index = SuperMap.Desktop.UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));
            int width;
            if (int.TryParse(itemNode.GetAttribute("width"), out width) && width > 0)
            {
                item.Width = width;
            }
            Control control = CreateControl(itemNode.GetAttribute(_XMLTag.g_AttributionAssemblyName), itemNode.GetAttribute(_XMLTag.g_AttributionControl));
            if (control != null)
            {
                item.Height = control.Height;
                control.Dock = DockStyle.Fill;
                item.Controls.Add(control);
            }
            return item;
        }

        /// <summary>
        /// A loaded assembly of the name is used first; otherwise the file is loaded.
        /// </summary>
        private static Control CreateControl(string assemblyName, string controlClass)
        {
            Control control = null;
            try
            {
                if (!string.IsNullOrEmpty(assemblyName) && !string.IsNullOrEmpty(controlClass))
                {
                    string name = Path.GetFileNameWithoutExtension(assemblyName);
                    Assembly assembly = null;
                    foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        if (string.Equals(loaded.GetName().Name, name, StringComparison.OrdinalIgnoreCase))
                        {
                            assembly = loaded;
                            break;
                        }
                    }
                    if (assembly == null)
                    {
                        assembly = Assembly.LoadFrom(CommonToolkit.PathWrap.GetFullPathName(assemblyName));
                    }
                    control = assembly.CreateInstance(controlClass) as Control;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return control;
        }

        public ICtrlAction CtrlAction
        {
            get { return this.m_ctrlAction; }
            set { this.m_ctrlAction = value; }
        }

        public string ID
        {
            get { return this.Name; }
        }

        public int Index
        {
            get { return this.m_index; }
            set { this.m_index = value; }
        }

        public IBaseItem RibbonContainer
        {
            get { return null; }
        }

        public IRibbonTip Tip
        {
            get { return this.m_tip; }
            set { this.m_tip = value; }
        }
        // Where the item stands on the screen.
        public System.Drawing.Rectangle DesktopBounds
        {
            get { return this.RectangleToScreen(this.ClientRectangle); }
        }
    }
}
