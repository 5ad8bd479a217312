using SuperMap.Desktop;

namespace $safeprojectname$
{
    /// <summary>
    /// The plugin that the desktop creates from the runtime element of $safeprojectname$.config.
    /// </summary>
    public class $safeprojectname$Plugin : Plugin
    {
        public $safeprojectname$Plugin(PluginInfo pluginInfo)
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
