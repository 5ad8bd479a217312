/*
 * Shows one locally installed plugin as a tile with remove and enable buttons, plus score and
 * comment links. InitPluginInfo sets the tile's state once, from the plugin's ID, type, logo and
 * install flag. The remove handler deletes the plugin's folder and every work environment config
 * for it, then updates the shared plugin lists. The enable button flips the plugin's enabled state
 * and writes it, through SetPluginEnable, into the current work environment's config file. Score,
 * comment and name clicks open the score, comment, login or detail views.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.IO;
using System.Windows.Input;
using PluginsManager.Properties;
using System.Media;
using System.Windows.Controls.Primitives;
namespace PluginsManager
{
    public partial class TileListItemLocal : UserControl, IPluginList
    {
        private Plugin m_plugin;
        public TileListItemLocal(Plugin plugin)
        {
            InitializeComponent();
            m_plugin = plugin;
            InitPluginInfo();
        }
        public Plugin Plugin
        {
            get { return m_plugin; }
        }
        public Image LogoImage
        {
            get
            {
                return m_logo;
            }
        }
        private void InitPluginInfo()
        {
            try
            {
                // Both buttons are enabled first, so the ID checks below only ever need to turn
                // them off.
                this.m_buttonRemove.IsEnabled = true;
                this.m_buttonEnable.IsEnabled = true;
                // The ID decides the info area. Above zero shows scores, and zero marks a plugin
                // with no online entry. Below -100 is a core plugin that can be neither removed
                // nor toggled, while -1 to -100 is a base plugin that can be toggled but not
                // removed. Example: ID -150 disables both buttons, and ID -5 disables only remove.
                if (m_plugin.PluginInfo.ID > 0)
                {
                    this.m_textBlockNoInfo.Visibility = Visibility.Collapsed;
                    this.m_gridScore.Visibility = Visibility.Visible;
                }
                else
                {
                    this.m_textBlockNoInfo.Visibility = Visibility.Visible;
                    this.m_gridScore.Visibility = Visibility.Collapsed;
                    if (m_plugin.PluginInfo.ID == 0)
                    {
                        this.m_textBlockNoInfo.Text = PluginsManager.Properties.Resources.String_NotOnlinePlugin;
                    }
                    else if (m_plugin.PluginInfo.ID < 0)
                    {
                        if (m_plugin.PluginInfo.ID < -100)
                        {
                            this.m_textBlockNoInfo.Text = PluginsManager.Properties.Resources.String_DescriptionCorePlugin;
                            this.m_buttonRemove.IsEnabled = false;
                            this.m_buttonEnable.IsEnabled = false;
                        }
                        else
                        {
                            this.m_textBlockNoInfo.Text = PluginsManager.Properties.Resources.String_DescriptionBasePlugin;
                            this.m_buttonRemove.IsEnabled = false;
                        }
                    }
                }


                if (this.Plugin.PluginInfo.PluginType == PluginType.beta)
                {
                    this.m_textBlockPluginType.Visibility = Visibility.Visible;
                    this.m_textBlockPluginType.Text = PluginsManager.Properties.Resources.String_PluginType_Beta;
                }
                else if (this.Plugin.PluginInfo.PluginType == PluginType.share)
                {
                    this.m_textBlockPluginType.Visibility = Visibility.Visible;
                    this.m_textBlockPluginType.Text = PluginsManager.Properties.Resources.String_PluginType_Share;
                }
                else
                {
                    this.m_textBlockPluginType.Visibility = Visibility.Collapsed;
                }
                _ContainGrid.DataContext = m_plugin.PluginInfo;
                // The plugin folder is searched for a logo only when no path is stored and the ID
                // is zero or above, so core and base plugins keep an empty path. When several logo
                // files match, the first one returned is used.
                if (this.Plugin.PluginInfo.LogoLocalPath.Length == 0 && this.Plugin.PluginInfo.ID >= 0)
                {
                    //从该插件文件夹查找logo
                    string[] files = _Toolkit.GetFiles(m_plugin.LocalPath, "logo.jpeg|logo.gif|logo.jpg|logo.png|logo.bmp", System.IO.SearchOption.TopDirectoryOnly);
                    if (files.Length > 0)
                    {
                        m_plugin.PluginInfo.LogoLocalPath = files[0];
                    }
                }


                // The action panel appears only for installed plugins. The enable button names the
                // opposite action: String_Unuse while the plugin is enabled, String_Using while it
                // is disabled.
                if (m_plugin.IsInstalled)
                {
                    this.m_panelAction.Visibility = Visibility.Visible;
                    this.m_buttonEnable.Content = m_plugin.Enabled ? PluginsManager.Properties.Resources.String_Unuse : PluginsManager.Properties.Resources.String_Using;
                }
            }
            catch (Exception error)
            {
                _Toolkit.OutputLog(error);
            }
        }
        private void m_buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Removal is refused while _Toolkit.GetDeskproProcess returns any process;
                // otherwise it needs the user's OK.
                if (_Toolkit.GetDeskproProcess().Length > 0)
                {
                    MessageBox.Show(PluginsManager.Properties.Resources.String_Msg_WarnCloseDeskpro, PluginsManager.Properties.Resources.String_Title, MessageBoxButton.OK);
                }
                else
                {
                    MessageBoxResult result = MessageBox.Show(PluginsManager.Properties.Resources.String_Msg_Remove, PluginsManager.Properties.Resources.String_Title, MessageBoxButton.OKCancel);
                    if (result == MessageBoxResult.OK)
                    {
                        // The logo path is cleared before the folder is deleted, because the logo
                        // may have been found inside that folder.
                        this.Plugin.PluginInfo.LogoLocalPath = string.Empty;
                        //将列表中已安装信息置为false
                        System.IO.Directory.Delete(m_plugin.LocalPath, true);
                        // The plugin is dropped by name from both the local and the release lists.
                        ManagerApp.ListManager.LocalPlugins.Remove(m_plugin.PluginInfo.Name);
                        ManagerApp.ListManager.ReleasePlugins.Remove(m_plugin.PluginInfo.Name);
                        // If the removed plugin was the only one on the last page, StartIndex now
                        // equals Count and moves back one page. Example: with ListCount 10, 11
                        // plugins and StartIndex 10, removal leaves Count at 10, so StartIndex
                        // becomes 0.
                        if (ManagerApp.ListManager.LocalPlugins.StartIndex == ManagerApp.ListManager.LocalPlugins.Count)
                        {
                            ManagerApp.ListManager.LocalPlugins.StartIndex -= _Config.Setting.ListCount;
                        }

                        // The online and hot lists keep the plugin but mark it as not installed; a
                        // null lookup means that list does not hold it.
                        Plugin plugin = ManagerApp.ListManager.OnlinePlugins[m_plugin.PluginInfo.Name];
                        if (plugin != null)
                        {
                            plugin.IsInstalled = false;
                        }
                        plugin = ManagerApp.ListManager.HotPlugins[m_plugin.PluginInfo.Name];
                        if (plugin != null)
                        {
                            plugin.IsInstalled = false;
                        }
                        //搜索所有工作环境，将配置文件干掉
                        string[] cfgFiles = System.IO.Directory.GetFiles(_Toolkit.GetFullPath(_Config.cfg_WorkEnvDir), "*.config", SearchOption.AllDirectories);
                        // Every *.config file under the work environment folder and its subfolders
                        // is checked. A file is deleted when its plugin name matches this plugin,
                        // ignoring case, and files for which GetPluginName returns null are
                        // skipped.
                        foreach (string cfg in cfgFiles)
                        {
                            string strName = _Toolkit.GetPluginName(cfg);
                            if (strName != null && strName.Equals(this.Plugin.PluginInfo.Name, StringComparison.OrdinalIgnoreCase))
                            {
                                File.Delete(cfg);
                            }
                        }
                        ManagerApp.WindowMain.RefreshListBox(false);
                    }
                }
            }
            catch (Exception error)
            {
                // A failure at any step, such as a locked file during the folder deletion, is only
                // logged, and the steps after it do not run.
                _Toolkit.OutputLog(error);
            }
        }
        private void m_buttonRun_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Enabled is flipped before the write, so SetPluginEnable receives the new state
                // and the button text follows it when the write succeeds.
                m_plugin.Enabled = !m_plugin.Enabled;
                if (SetPluginEnable(m_plugin.Enabled))
                {
                    if (m_plugin.Enabled)
                    {
                        m_buttonEnable.Content = PluginsManager.Properties.Resources.String_Unuse;
                    }
                    else
                    {
                        m_buttonEnable.Content = PluginsManager.Properties.Resources.String_Using;
                    }
                }
                else
                {
                    MessageBox.Show(PluginsManager.Properties.Resources.String_EnablePluginFaild, PluginsManager.Properties.Resources.String_Title);
                }
            }
            catch (Exception error)
            {
                _Toolkit.OutputLog(error);
            }
        }
        /// <summary>
        /// Writes the enabled flag into the plugin's config in the current work environment.
        /// Returns true only when _Toolkit.SetPluginConfigEnable succeeds, and any exception yields
        /// false.
        /// </summary>
        private bool SetPluginEnable(bool enable)
        {
            bool written = false;
            try
            {
                // With no config path yet, a config is first copied from the plugin's folder,
                // preferring <Name>.config and otherwise taking the first *.config found there.
                // The copy goes into the current work environment folder as <Name>.config,
                // overwriting any existing file. It then becomes ConfigFilePath, so later calls
                // skip this step.
                if (this.Plugin.ConfigFilePath == null || this.Plugin.ConfigFilePath.Length == 0)
                {
                    string dir = _Toolkit.GetFullPath(_Config.cfg_PluginsPath + this.Plugin.PluginInfo.Name + System.IO.Path.DirectorySeparatorChar);
                    string cfgPath = dir + this.Plugin.PluginInfo.Name + ".config";
                    if (!System.IO.File.Exists(cfgPath))
                    {
                        string[] cfgFiles = System.IO.Directory.GetFiles(dir, "*.config", System.IO.SearchOption.TopDirectoryOnly);
                        if (cfgFiles.Length > 0)
                        {
                            cfgPath = cfgFiles[0];
                        }
                    }
                    if (System.IO.File.Exists(cfgPath))
                    {
                        string newCfg = _Toolkit.CombinePath(_Config.cfg_WorkEnvDir, ManagerApp.ListManager.CurrentWorkEnvironment, this.Plugin.PluginInfo.Name + ".config");
                        System.IO.File.Copy(_Toolkit.GetFullPath(cfgPath), newCfg, true);
                        this.Plugin.ConfigFilePath = newCfg;
                    }
                }
                // Only a successful write is followed by _Toolkit.SendWorkEnvNeedChange; a failed
                // write sends nothing and returns false.
                if (_Toolkit.SetPluginConfigEnable(this.Plugin.ConfigFilePath, enable))
                {
                    written = true;
                    _Toolkit.SendWorkEnvNeedChange();
                }
            }
            catch (Exception error)
            {
                _Toolkit.OutputLog(error);
            }
            return written;
        }
        private void m_name_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //进入详细介绍页面
            ManagerApp.WindowMain.SetTab(TabType.Detail);
        }
        /// <summary>
        /// Scoring and commenting need a positive online ID and a non-empty login cookie. Without
        /// the cookie the login window opens, and plugins without an online ID open the detail tab.
        /// </summary>
        private void _GiveScore_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (m_plugin.PluginInfo.ID > 0)
            {
                if (_Config.User.Cookie != null && _Config.User.Cookie.Length > 0)
                {
                    new WindowScore(this.Plugin.PluginInfo) { Owner = ManagerApp.WindowMain }.ShowDialog();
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
        private void _Comment_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (m_plugin.PluginInfo.ID > 0)
            {
                if (_Config.User.Cookie != null && _Config.User.Cookie.Length > 0)
                {
                    new WindowComment(this.Plugin.PluginInfo) { Owner = ManagerApp.WindowMain }.ShowDialog();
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
        private void m_score_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Handled stops the click from bubbling to parent elements. Unlike the other score
            // handler, this one also checks _Config.User for null before reading the cookie.
            e.Handled = true;
            if (m_plugin.PluginInfo.ID > 0)
            {
                if (_Config.User != null && _Config.User.Cookie != null && _Config.User.Cookie.Length > 0)
                {
                    new WindowScore(this.Plugin.PluginInfo) { Owner = ManagerApp.WindowMain }.ShowDialog();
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

        private void m_controlItemLocal_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
