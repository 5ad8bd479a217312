/*
 * Keeps the ordered list of loaded plugins and raises events around loading and unloading. Load
 * raises PluginLoading, and a handler can cancel there. Otherwise the plugin's Initialize must
 * return true before the plugin is added and PluginLoaded fires. Unload runs in the same way with
 * PluginUnloading and PluginUnloaded. Its failures are logged to the application output instead of
 * being thrown. Each event field is updated by a lock-free compare-and-swap loop.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 插件管理器类
	/// </summary>
	public class PluginManager
	{
		private List<Plugin> m_plugins;
		private PluginLoadingEventHandler _pluginLoading;
		private PluginLoadedEventHandler _pluginLoaded;
		private PluginUnloadingEventHandler _pluginUnloading;
		private PluginUnloadedEventHandler _pluginUnloaded;

        /// <summary>
        /// 根据索引获取插件
        /// </summary>
        /// <param name="index">插件索引</param>
        /// <returns>返回获取到的插件，如果没有则返回 null</returns>
		public Plugin this[int index]
		{
			get
			{
				Plugin plugin = null;

				try
				{
					// An out-of-range index throws inside the list. The catch turns that into a
					// null result, so callers test for null instead of checking Count first.
					plugin = m_plugins[index];
				}
				catch
				{
					plugin = null;
				}

				return plugin;
			}
		}

        internal Plugin this[string assemblyName] 
        {
            get 
            {
                Plugin plugin = null;

                try
                {
                    // The comparison is ordinal and case-sensitive, and the first match wins. An
                    // exception, such as a plugin without PluginInfo, ends the search with null.
                    for (int i = 0; i < this.Count; i++)
                    {
                        if (m_plugins[i].PluginInfo.AssemblyName.Equals(assemblyName))
                        {
                            plugin = m_plugins[i];
                            break;
                        }
                    }
                }
                catch
                {
                    plugin = null;
                }

                return plugin;
            }
        }

		/// <summary>
		/// 获取插件的个数
		/// </summary>
		/// <value>插件的个数</value>
		public int Count
		{
			get
			{
				return m_plugins.Count;
			}
		}

		/// <summary>
		/// 加载一个插件
		/// </summary>
		/// <param name="plugin">插件</param>
		/// <param name="index">插件的序号</param>
		internal void Load(Plugin plugin, int index)
		{
			try
			{
				// A plugin that is already in the list is ignored without raising any event.
				if (!m_plugins.Contains(plugin))
				{
					PluginLoadingEventArgs arg = new PluginLoadingEventArgs(plugin);
					arg.Cancel = false;
					if (this._pluginLoading != null)
					{
						this._pluginLoading(this, arg);
					}

					// Handlers see Cancel as false first, and any one of them may set it.
					// Initialize is only called when nothing cancelled, and the plugin is added
					// only if Initialize returns true.
					if (!arg.Cancel && plugin.Initialize())
					{
						// An index of -1 appends the plugin. Any other value inserts it at that
						// position, and an index out of range throws into the catch below.
						if (index == -1)
						{
							m_plugins.Add(plugin);
						}
						else
						{
							m_plugins.Insert(index, plugin);
						}
						if (this._pluginLoaded != null)
						{
							PluginLoadedEventArgs argLoaded = new PluginLoadedEventArgs(plugin);
							this._pluginLoaded(this, argLoaded);
						}
					}
				}
			}
			catch (System.Exception error)
			{
				// This also runs when a PluginLoaded handler throws after the insert, so the
				// plugin leaves the list again. Remove does nothing if the plugin was never added.
				m_plugins.Remove(plugin);
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 卸载一个插件
		/// </summary>
		/// <param name="plugin">插件对象</param>
		internal void Unload(Plugin plugin, bool isSaveConfig, bool reloadDockBar)
		{
			try
			{
				PluginUnloadingEventArgs arg = new PluginUnloadingEventArgs();
				arg.Cancel = false;
				if (this._pluginUnloading != null)
				{
					this._pluginUnloading(this, arg);
				}
				// Config saving and ExitInstance are guarded separately. If either fails, the
				// plugin is still removed and PluginUnloaded is still raised.
				if (!arg.Cancel)
				{
					try
					{
						if(isSaveConfig)
						{
							_ProcessPlugin.SaveToFile(plugin.PluginInfo);
						}
						
                        plugin.ExitInstance();
					}
					catch (System.Exception error)
					{
						Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
					}
					m_plugins.Remove(plugin);

					if (this._pluginUnloaded != null)
					{
						PluginUnloadedEventArgs argUnLoaded = new PluginUnloadedEventArgs(plugin);
						this._pluginUnloaded(this, argUnLoaded);
					}
				}
			}
			catch (System.Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
		}

		internal PluginManager()
		{
			m_plugins = new List<Plugin>();
		}

		/// <summary>
		/// 插件正在加载时触发
		/// </summary>
		public event PluginLoadingEventHandler PluginLoading
		{
			add
			{
				PluginLoadingEventHandler handler;
				PluginLoadingEventHandler pluginLoading = this._pluginLoading;
				do
				{
					handler = pluginLoading;
					PluginLoadingEventHandler newHandler = (PluginLoadingEventHandler)System.Delegate.Combine(handler, value);
					// CompareExchange stores the combined delegate only if the field still holds
					// the snapshot. If another thread changed it in the meantime, the returned
					// value differs from the snapshot and the loop retries with the new value. The
					// same loop is used by every accessor in this class.
					pluginLoading = System.Threading.Interlocked.CompareExchange<PluginLoadingEventHandler>(ref this._pluginLoading, newHandler, handler);
				}
				while ((object)pluginLoading != (object)handler);
			}
			remove
			{
				PluginLoadingEventHandler handler;
				PluginLoadingEventHandler pluginLoading = this._pluginLoading;
				do
				{
					handler = pluginLoading;
					PluginLoadingEventHandler newHandler = (PluginLoadingEventHandler)System.Delegate.Remove(handler, value);
					pluginLoading = System.Threading.Interlocked.CompareExchange<PluginLoadingEventHandler>(ref this._pluginLoading, newHandler, handler);
				}
				while ((object)pluginLoading != (object)handler);
			}
		}

        /// <summary>
        /// 插件加载完成后触发
        /// </summary>
		public event PluginLoadedEventHandler PluginLoaded
		{
			add
			{
				PluginLoadedEventHandler handler;
				PluginLoadedEventHandler pluginLoaded = this._pluginLoaded;
				do
				{
					handler = pluginLoaded;
					PluginLoadedEventHandler newHandler = (PluginLoadedEventHandler)System.Delegate.Combine(handler, value);
					pluginLoaded = System.Threading.Interlocked.CompareExchange<PluginLoadedEventHandler>(ref this._pluginLoaded, newHandler, handler);
				}
				while ((object)pluginLoaded != (object)handler);
			}
			remove
			{
				PluginLoadedEventHandler handler;
				PluginLoadedEventHandler pluginLoaded = this._pluginLoaded;
				do
				{
					handler = pluginLoaded;
					PluginLoadedEventHandler newHandler = (PluginLoadedEventHandler)System.Delegate.Remove(handler, value);
					pluginLoaded = System.Threading.Interlocked.CompareExchange<PluginLoadedEventHandler>(ref this._pluginLoaded, newHandler, handler);
				}
				while ((object)pluginLoaded != (object)handler);
			}
		}

        /// <summary>
        /// 插件正在卸载时触发
        /// </summary>
		public event PluginUnloadingEventHandler PluginUnloading
		{
			add
			{
				PluginUnloadingEventHandler handler;
				PluginUnloadingEventHandler pluginUnloading = this._pluginUnloading;
				do
				{
					handler = pluginUnloading;
					PluginUnloadingEventHandler newHandler = (PluginUnloadingEventHandler)System.Delegate.Combine(handler, value);
					pluginUnloading = System.Threading.Interlocked.CompareExchange<PluginUnloadingEventHandler>(ref this._pluginUnloading, newHandler, handler);
				}
				while ((object)pluginUnloading != (object)handler);
			}
			remove
			{
				PluginUnloadingEventHandler handler;
				PluginUnloadingEventHandler pluginUnloading = this._pluginUnloading;
				do
				{
					handler = pluginUnloading;
					PluginUnloadingEventHandler newHandler = (PluginUnloadingEventHandler)System.Delegate.Remove(handler, value);
					pluginUnloading = System.Threading.Interlocked.CompareExchange<PluginUnloadingEventHandler>(ref this._pluginUnloading, newHandler, handler);
				}
				while ((object)pluginUnloading != (object)handler);
			}
		}

        /// <summary>
        /// 插件卸载完成后触发
        /// </summary>
		public event PluginUnloadedEventHandler PluginUnloaded
		{
			add
			{
				PluginUnloadedEventHandler handler;
				PluginUnloadedEventHandler pluginUnloaded = this._pluginUnloaded;
				do
				{
					handler = pluginUnloaded;
					PluginUnloadedEventHandler newHandler = (PluginUnloadedEventHandler)System.Delegate.Combine(handler, value);
					pluginUnloaded = System.Threading.Interlocked.CompareExchange<PluginUnloadedEventHandler>(ref this._pluginUnloaded, newHandler, handler);
				}
				while ((object)pluginUnloaded != (object)handler);
			}
			remove
			{
				PluginUnloadedEventHandler handler;
				PluginUnloadedEventHandler pluginUnloaded = this._pluginUnloaded;
				do
				{
					handler = pluginUnloaded;
					PluginUnloadedEventHandler newHandler = (PluginUnloadedEventHandler)System.Delegate.Remove(handler, value);
					pluginUnloaded = System.Threading.Interlocked.CompareExchange<PluginUnloadedEventHandler>(ref this._pluginUnloaded, newHandler, handler);
				}
				while ((object)pluginUnloaded != (object)handler);
			}
		}
	}
}
