using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public class Plugin
    {
        public PluginInfo PluginInfo { get; set; }
        public static global::SuperMap.Desktop.Plugin CreatePlugin(global::SuperMap.Desktop.PluginInfo p0) { return default; }
        public void Initialize() { }
        public void ExitInstance() { }
    }
}
