/*
 * Event data raised before a plugin loads; it exposes the plugin plus the Cancel flag inherited
 * from CancelEventArgs.
 */
namespace SuperMap.Desktop
{
	public class PluginLoadingEventArgs:System.ComponentModel.CancelEventArgs
	{
		public PluginLoadingEventArgs(Plugin plugin)
		{
			m_plugin = plugin;
		}

		private Plugin m_plugin;
		
		public Plugin Plugin
		{
			get
			{
				return m_plugin;
			}
		}
	}
}
