/*
 * Carries the plugin that has just finished loading to handlers of a plugin-loaded event.
 */
using System;

namespace SuperMap.Desktop
{
	public class PluginLoadedEventArgs: EventArgs
	{
		public PluginLoadedEventArgs(Plugin plugin)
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
