/*
 * Shows one Plugin as a row in a list and handles its buttons. The constructor stores the plugin,
 * and InitPluginInfo then sets the info panels, button states, type label, data context and logo
 * from PluginInfo. Removing a plugin deletes its folder, updates the shared lists in
 * ManagerApp.ListManager, deletes matching work-environment config files and refreshes the main
 * window. Enabling or disabling goes through SetPluginEnable, which first copies a config file
 * into the current work environment when the plugin has none. The score and comment handlers open
 * dialogs for logged-in users on online plugins, and otherwise redirect. Errors are written
 * through _Toolkit.OutputLog rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace PluginsManager
{
	/// <summary>
	/// 本地的插件列表项
	/// </summary>
	public partial class ListItemLocal : UserControl, IPluginList
	{
		/// <summary>
		/// Set once in the constructor and read by every handler in this control.
		/// </summary>
		private Plugin m_plugin;

		/// <summary>
		/// 初始化控件
		/// </summary>
		/// <param name="plugin">插件对象</param>
		public ListItemLocal(Plugin plugin)
		{
			// Must run before InitPluginInfo, because that method uses the named controls this
			// call creates.
			InitializeComponent();

			m_plugin = plugin;
			InitPluginInfo();
		}

		/// <summary>
		/// 插件对象
		/// </summary>
		public Plugin Plugin
		{
			get
			{
				return m_plugin;
			}
		}

		/// <summary>
		/// 图标控件
		/// </summary>
		public System.Windows.Controls.Image LogoImage
		{
			get { return m_logo; }
		}

		/// <summary>
		/// 初始化插件内容信息
		/// </summary>
		private void InitPluginInfo()
		{
			// PluginInfo.ID picks the panel. Above 0 shows the info grid. At 0 the row shows the
			// not-online text. From -100 to -1 it is a base plugin and only Remove is disabled.
			// Below -100 it is a core plugin and both buttons are disabled; for example, ID -150
			// gives the core case.
			try
			{
				// Both buttons are re-enabled first, so only the negative-ID branches below can
				// leave them disabled.
				m_buttonRemove.IsEnabled = true;
				m_buttonEnable.IsEnabled = true;
				//在线插件或发布在线的插件
				if (m_plugin.PluginInfo.ID > 0)
				{
					m_gridInfo.Visibility = Visibility.Visible;
					m_gridNoInfo.Visibility = Visibility.Hidden;
				}
				//本地无LogoInfo信息的插件
				else
				{
					m_gridInfo.Visibility = Visibility.Hidden;
					m_gridNoInfo.Visibility = Visibility.Visible;
					//为在线插件
					if (m_plugin.PluginInfo.ID == 0)
					{
						m_textBlockNoInfo.Text = Properties.Resources.String_NotOnlinePlugin;
					}
					//为基本功能插件
					else if (m_plugin.PluginInfo.ID < 0)
					{
						if (m_plugin.PluginInfo.ID < -100)
						{
							m_textBlockNoInfo.Text = Properties.Resources.String_DescriptionCorePlugin;
							m_buttonRemove.IsEnabled = false;
							m_buttonEnable.IsEnabled = false;
						}
						else
						{
							m_textBlockNoInfo.Text = Properties.Resources.String_DescriptionBasePlugin;
							m_buttonRemove.IsEnabled = false;
						}
					}
				}
				//插件类型
				if (this.Plugin.PluginInfo.PluginType == PluginType.beta)
				{
					m_textBlockPluginType.Visibility = Visibility.Visible;
					m_textBlockPluginType.Text = Properties.Resources.String_PluginType_Beta;
				}
				else if (this.Plugin.PluginInfo.PluginType==PluginType.share)
				{
					m_textBlockPluginType.Visibility = Visibility.Visible;
					m_textBlockPluginType.Text = Properties.Resources.String_PluginType_Share;
				}
				else
				{
					m_textBlockPluginType.Visibility = Visibility.Hidden;
				}

				// Makes PluginInfo the binding source for everything under _ContainGrid.
				_ContainGrid.DataContext = m_plugin.PluginInfo;
				
				// A logo is searched only when none is recorded and ID is not negative. The first
				// top-level file in the plugin folder that matches one of the listed logo names is
				// stored back on PluginInfo.
				if (this.Plugin.PluginInfo.LogoLocalPath.Length == 0 && this.Plugin.PluginInfo.ID >= 0)
				{
					string[] files = _Toolkit.GetFiles(m_plugin.LocalPath, "logo.jpeg|logo.gif|logo.jpg|logo.png|logo.bmp", SearchOption.TopDirectoryOnly);
					if (files.Length > 0)
					{
						m_plugin.PluginInfo.LogoLocalPath = files[0];
					}
				}
			
				// The action panel appears only for installed plugins. The button shows the
				// opposite action: an enabled plugin gets String_Unuse.
				if (m_plugin.IsInstalled)
				{
					m_panelAction.Visibility = System.Windows.Visibility.Visible;
					m_buttonEnable.Content = m_plugin.Enabled ? Properties.Resources.String_Unuse : Properties.Resources.String_Using;
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}

		/// <summary>
		/// 移除插件事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonRemove_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Removal is refused with a warning while _Toolkit.GetDeskproProcess returns any
				// process.
				if (_Toolkit.GetDeskproProcess().Length > 0)
				{
					MessageBox.Show(Properties.Resources.String_Msg_WarnCloseDeskpro, Properties.Resources.String_Title, MessageBoxButton.OK);
					return;
				}
				if (MessageBox.Show(Properties.Resources.String_Msg_Remove, Properties.Resources.String_Title, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
				{
					// The logo path is cleared before the plugin folder and everything in it is
					// deleted.
					this.Plugin.PluginInfo.LogoLocalPath = string.Empty;
					System.IO.Directory.Delete(m_plugin.LocalPath, true);

					// The plugin is dropped by name from both LocalPlugins and ReleasePlugins.
					ManagerApp.ListManager.LocalPlugins.Remove(m_plugin.PluginInfo.Name);

					ManagerApp.ListManager.ReleasePlugins.Remove(m_plugin.PluginInfo.Name);
					// If the start index now equals the count, the current page is empty, so it
					// moves back one page. Example: with ListCount 10 and 11 plugins, StartIndex
					// is 10; after removing one, Count is 10, so StartIndex becomes 0.
					if (ManagerApp.ListManager.LocalPlugins.StartIndex == ManagerApp.ListManager.LocalPlugins.Count)
					{
						ManagerApp.ListManager.LocalPlugins.StartIndex -= _Config.Setting.ListCount;
					}

					//更改列表中插件是否已安装状况
					Plugin plugin = ManagerApp.ListManager.OnlinePlugins[m_plugin.PluginInfo.Name];
					// Online and hot lists are looked up separately by name, and each result is
					// null-checked before being marked as not installed.
					if (plugin != null)
					{
						plugin.IsInstalled = false;
					}
					plugin = ManagerApp.ListManager.HotPlugins[m_plugin.PluginInfo.Name];
					if (plugin != null)
					{
						plugin.IsInstalled = false;
					}

					#region 在当前工作环境中查找删除该插件的配置流文件

					// Every .config file under the work environment directory, at any depth, is
					// checked. Files whose _Toolkit.GetPluginName value matches this plugin's
					// name, ignoring case, are deleted; null names are skipped.
					string[] configFiles = Directory.GetFiles(_Toolkit.GetFullPath(_Config.cfg_WorkEnvDir), "*.config", SearchOption.AllDirectories);
					foreach (string configFile in configFiles)
					{
						//判断配置文件的标记是否与当前插件匹配
						string pluginName = _Toolkit.GetPluginName(configFile);
						if (pluginName != null)
						{
							if (pluginName.Equals(this.Plugin.PluginInfo.Name, StringComparison.OrdinalIgnoreCase))
							{
								//直接删除（以便下次不出现“此插件没开启，但却存在配置流文件”的问题）
								File.Delete(configFile);
							}
						}
					}
					#endregion

					// Runs last, so the list redraws only after all lists and files have been
					// updated.
					ManagerApp.WindowMain.RefreshListBox(false);
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}

		/// <summary>
		/// 运行该插件事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonRun_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Enabled is flipped before SetPluginEnable receives the new value. The button
				// caption is updated only when that call reports success.
				m_plugin.Enabled = !m_plugin.Enabled;
				if (SetPluginEnable(m_plugin.Enabled))
				{
					if (m_plugin.Enabled)
					{
						m_buttonEnable.Content = Properties.Resources.String_Unuse;
					}
					else
					{
						m_buttonEnable.Content = Properties.Resources.String_Using;
					}
				}
				else
				{
					MessageBox.Show(Properties.Resources.String_EnablePluginFaild, Properties.Resources.String_Title);
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}

		/// <summary>
		/// 设置当前插件的状态
		/// </summary>
		/// <param name="enable">是否可用</param>
		/// <returns>是否成功</returns>
		private bool SetPluginEnable(bool enable)
		{
			// Stays false unless SetPluginConfigEnable succeeds. Any exception is logged and also
			// yields false.
			bool running = false;
			try
			{
			
				// With no config path yet, the code first looks for <Name>.config in the plugin's
				// folder under cfg_PluginsPath, then for the first top-level *.config there.
				// Whichever is found is copied, overwriting, to
				// cfg_WorkEnvDir/CurrentWorkEnvironment/<Name>.config, and that copy becomes
				// ConfigFilePath. For a plugin named Foo, Foo.config is tried first.
				if (string.IsNullOrEmpty(this.Plugin.ConfigFilePath))
				{
					#region 如果ConfigFilePath为空，则可能只是安装，或者proj未启动

					//--获取插件目录
					string strPath = _Toolkit.GetFullPath(_Config.cfg_PluginsPath + this.Plugin.PluginInfo.Name + Path.DirectorySeparatorChar);
					//--获取插件目录中的配置文件（先获取名称规格化的）
					string strConfigFile = strPath + this.Plugin.PluginInfo.Name + ".config";
					if (!File.Exists(strConfigFile))
					{
						string[] others = Directory.GetFiles(strPath, "*.config", SearchOption.TopDirectoryOnly);
						if (others.Length > 0)
						{
							strConfigFile = others[0];
						}
					}
					//--如果获得到了配置文件
					if (File.Exists(strConfigFile))
					{
						//--获得目标文件路径
						string strToCfgFile = _Toolkit.CombinePath(new string[] { _Config.cfg_WorkEnvDir, ManagerApp.ListManager.CurrentWorkEnvironment, this.Plugin.PluginInfo.Name + ".config" });
						//--复制一份配置文件过去（覆盖）
						File.Copy(_Toolkit.GetFullPath(strConfigFile), strToCfgFile, true);
						this.Plugin.ConfigFilePath = strToCfgFile;
					}
					#endregion
				}
				// After a successful change, SendWorkEnvNeedChange announces that the work
				// environment has changed.
				if (_Toolkit.SetPluginConfigEnable(this.Plugin.ConfigFilePath, enable))
				{
					//设置成功后，发送工作环境变动消息
					running = true;
					_Toolkit.SendWorkEnvNeedChange();
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
			return running;
		}

		/// <summary>
		/// 点击名称，跳转到详细信息界面
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_name_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			ManagerApp.WindowMain.SetTab(TabType.Detail);
		}

		/// <summary>
		/// 打分
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _GiveScore_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// Scoring is offered only for online plugins (ID above 0) and needs a non-empty
			// cookie, otherwise the login view opens. Other plugins go to the detail tab.
			if (m_plugin.PluginInfo.ID > 0)
			{
				if (_Config.User.Cookie != null && _Config.User.Cookie.Length > 0)
				{
					WindowScore score = new WindowScore(this.Plugin.PluginInfo);
					score.Owner = ManagerApp.WindowMain;
					score.ShowDialog();
				}
				else
				{
					ManagerApp.WindowMain.ShowLogin();
				}
			}
			else
			{
				ManagerApp.WindowMain.SetTab(TabType.Detail);
			}
		}

		/// <summary>
		/// 评论
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _Comment_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			if (m_plugin.PluginInfo.ID > 0)
			{
				if (_Config.User.Cookie != null && _Config.User.Cookie.Length > 0)
				{
					WindowComment comment = new WindowComment(this.Plugin.PluginInfo);
					comment.Owner = ManagerApp.WindowMain;
					comment.ShowDialog();
				}
				else
				{
					ManagerApp.WindowMain.ShowLogin();
				}
			}
			else
			{
				ManagerApp.WindowMain.SetTab(TabType.Detail);
			}
		}

		/// <summary>
		/// 评分
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_score_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// Marks the click handled so the routed event stops here. Unlike the handlers above,
			// this one also checks that _Config.User is not null.
			e.Handled = true;
			if (m_plugin.PluginInfo.ID > 0)
			{
				if (_Config.User != null && _Config.User.Cookie != null && _Config.User.Cookie.Length > 0)
				{
					WindowScore ws = new WindowScore(this.Plugin.PluginInfo);
					ws.Owner = ManagerApp.WindowMain;
					ws.ShowDialog();
				}
				else
				{
					ManagerApp.WindowMain.ShowLogin();
				}
			}
			else
			{
				ManagerApp.WindowMain.SetTab(TabType.Detail);
			}
		}

		/// <summary>
		/// 每个列表项遵循其父级容器的宽度
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_controlItemLocal_Loaded(object sender, RoutedEventArgs e)
		{
			// Binds Width to the ViewportWidth of the nearest ScrollViewer ancestor, so the row
			// follows the visible width of its list and not the width of its content.
			System.Windows.Data.Binding itemWidthBinding = new System.Windows.Data.Binding("ViewportWidth");
			itemWidthBinding.RelativeSource = new System.Windows.Data.RelativeSource(System.Windows.Data.RelativeSourceMode.FindAncestor, typeof(ScrollViewer), 1);
			System.Windows.Data.BindingOperations.SetBinding(this, WidthProperty, itemWidthBinding);
		}
	}
}
