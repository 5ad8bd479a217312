/*
 * Carries the plugin that has just been unloaded to handlers of a plugin-unloaded event.
 */
using System;

namespace SuperMap.Desktop
{
	public class PluginUnloadedEventArgs:EventArgs
	{
		public PluginUnloadedEventArgs(Plugin plugin)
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
