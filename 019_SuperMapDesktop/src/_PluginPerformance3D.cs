/*
 * Plugin entry for the 3D performance feature. Initialize and ExitInstance only report success,
 * and the default configuration comes from a resource string.
 */
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	internal class _PluginPerformance3D : Plugin
    {
        public _PluginPerformance3D(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
        }

        public override bool Initialize()
        {
            return true;
        }

        public override string GetDefaultConfigString()
        {
            return Properties.Performance3DResources.SuperMap_Desktop_Performance3D;
        }
        public override bool ExitInstance()
        {
            return true;
        }
    }
}
