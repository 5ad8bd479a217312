/*
 * Entry point the desktop loads for this plugin; startup and shutdown do no extra work and always
 * report success.
 */
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Data;

namespace ImportTxt
{
    /// <summary>
    /// Desktop 插件入口类
    /// </summary>
    public class DesktopPlugin : Plugin
    {
        public DesktopPlugin(PluginInfo pluginInfo)
            : base(pluginInfo)
        {

        }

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
