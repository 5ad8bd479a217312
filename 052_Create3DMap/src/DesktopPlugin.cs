/*
 * Plugin entry point whose Initialize and ExitInstance only return true, so loading and unloading
 * always succeed.
 */
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Desktop;

using SuperMap.Mapping;


namespace Create3DMap
{
    public class DesktopPlugin : Plugin 
    {
        public DesktopPlugin(PluginInfo pluginInfo) : base(pluginInfo) { }

        public override bool Initialize()
        {
            return true;
        }
        public override bool ExitInstance()
        {
            return true;
        }
    }
}
