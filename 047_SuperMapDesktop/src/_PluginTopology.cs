/*
 * Plugin entry point that refuses to load unless the application is a desktop build whose module
 * flags include DesktopDemo. Initialize and ExitInstance just report success, and the default
 * configuration comes from a resource string.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Desktop.Properties;
    using System.ComponentModel;

    internal class _PluginTopology : Plugin
    {
        public _PluginTopology(PluginInfo pluginInfo) : base(pluginInfo)
        {
            // Bitmask test: the flag bit must be set, whatever other bits DesktopType holds.
            // Otherwise a LicenseException aborts construction.
            if (!(CommonToolkit.ApplicationInfoWrap.IsDesktop() && (CommonToolkit.ApplicationInfoWrap.DesktopType & CommonToolkit.ApplicationInfoWrap.DesktopModule.DesktopDemo) == CommonToolkit.ApplicationInfoWrap.DesktopModule.DesktopDemo))
            {
                throw new LicenseException(typeof(Application));
            }
        }

        public override bool ExitInstance()
        {
            return true;
        }

        public override string GetDefaultConfigString()
        {
            return TopologyResources.SuperMap_Desktop_Topology;
        }

        public override bool Initialize()
        {
            return true;
        }
    }
}
