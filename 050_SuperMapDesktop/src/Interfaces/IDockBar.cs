using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IDockBar
    {
        string Text { get; set; }
        bool Visible { get; set; }
        global::System.Drawing.Point FloatingLocation { get; set; }
        string ControlName { get; }
        string AssemblyName { get; set; }
        string HelpURL { get; set; }
        PluginInfo PluginInfo { get; }
        Janus.Windows.UI.Dock.PanelDockState DockState { get; set; }
        global::System.Windows.Forms.DockStyle DockStyle { get; set; }
        bool AutoHide { get; set; }
        global::System.Windows.Forms.Control Control { get; set; }
        void Build();
        void Active();
    }
}
