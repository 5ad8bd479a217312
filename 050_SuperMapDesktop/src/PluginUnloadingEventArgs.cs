/*
 * Unload event data holding only a settable Cancel flag, false at construction; unlike its
 * siblings it carries no plugin.
 */
using System;

namespace SuperMap.Desktop
{
	public class PluginUnloadingEventArgs:EventArgs
	{
		public PluginUnloadingEventArgs()
		{
			m_cancel = false;
		}

		private bool m_cancel;

		public bool Cancel
		{
			get
			{
				return m_cancel;
			}
			set
			{
				m_cancel = value;
			}
		}
	}
}
