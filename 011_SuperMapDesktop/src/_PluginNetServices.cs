namespace SuperMap.Desktop
{
    /// <summary>
    /// The plugin that the network services assembly (the map release wizard) is registered by, so that the
    /// desktop's loader reads its .config and builds its commands; it adds nothing of its own.
    /// </summary>
    internal class _PluginNetServices : Plugin
    {
        public _PluginNetServices(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
        }
    }
}
