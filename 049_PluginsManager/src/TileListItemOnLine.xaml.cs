/*
 * A WPF tile that shows one online plugin and its actions. The constructor binds the XAML grid to
 * the plugin's PluginInfo and calls InitPluginInfo. That method sets the download button, a type
 * badge and any running download's progress, and it starts a thread to find a logo file when none
 * is known. The download, score and comment handlers check login through _Config.User.Cookie and
 * the plugin's ID, then open a dialog, the login screen or the detail tab. When the progress
 * control is hidden again, the action area comes back and InitPluginInfo runs again to refresh the
 * button.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.IO;
using System.Threading;

namespace PluginsManager
{
    /// <summary>
    /// 示例分缩略图
    /// </summary>
    public partial class TileListItemOnLine : UserControl, IPluginList
    {
        private Plugin m_plugin;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="plugin">插件</param>
        public TileListItemOnLine(Plugin plugin)
        {
            m_plugin = plugin;
            // InitializeComponent must run first, because _ContainGrid and the other named
            // controls exist only after it.
            InitializeComponent();

            _ContainGrid.DataContext = m_plugin.PluginInfo;
            InitPluginInfo();
        }
        /// <summary>
        /// 插件类
        /// </summary>
        public Plugin Plugin
        {
            get { return m_plugin; }
        }

        /// <summary>
        /// Logo图片控件
        /// </summary>
        public Image LogoImage
        {
            get { return m_logo; }
        }

        public DownloadInfo DownloadInfo
        {
            get
            {
                // The download is kept on the progress control's TransInfo. The as-cast yields
                // null if TransInfo holds some other type.
                return m_progress.TransInfo as DownloadInfo;
            }
            set
            {
                m_progress.TransInfo = value;
            }
        }

        private void InitPluginInfo()
        {
            try
            {
                m_buttonDownload.Content = m_plugin.IsInstalled ? Properties.Resources.String_Installed : Properties.Resources.String_Download;
                // IsEnabled is reset to true so that a second call, after a finished download,
                // starts from a clean state before the installed check below.
                m_buttonDownload.IsEnabled = true;

                // Only beta and share plugins show a badge. Every other type collapses it.
                if (Plugin.PluginInfo.PluginType == PluginType.beta)
                {
                    m_textBlockPluginType.Visibility = Visibility.Visible;
                    m_textBlockPluginType.Text = Properties.Resources.String_PluginType_Beta;   
                }
                else if (Plugin.PluginInfo.PluginType == PluginType.share)
                {
                    m_textBlockPluginType.Visibility = Visibility.Visible;
                    m_textBlockPluginType.Text = Properties.Resources.String_PluginType_Share;
                }
                else
                {
                    m_textBlockPluginType.Visibility = Visibility.Collapsed; 
                }

                if (m_plugin.IsInstalled)
                {
                    m_buttonDownload.Content = Properties.Resources.String_Installed;
                    m_buttonDownload.IsEnabled = false; 
                }
                else
                {
                    // Looks up whatever DownloadInfos holds under this plugin's name, so a tile
                    // created while a download is running can show its progress.
                    this.DownloadInfo = ManagerApp.ListManager.Transport.DownloadInfos[m_plugin.PluginInfo.Name];
                }
               
                // Exceptions in this method are swallowed, including those raised from the
                // constructor call. The logo thread is a plain Thread, so it runs in the
                // foreground by default.
                if (this.Plugin.PluginInfo.LogoLocalPath == string.Empty || !File.Exists(this.Plugin.PluginInfo.LogoLocalPath))
                {
                    Thread t = new Thread(InitLogo);
                    t.Start();                  
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Runs on a worker thread. lock(this) keeps concurrent runs for the same tile from
        /// interleaving. Candidates are tried in order: files under LocalPath (only for installed
        /// plugins or when the local list is current), then the cached logo by ID, then
        /// _Toolkit.SaveLogo.
        /// </summary>
        private void InitLogo()
        {
            try
            {
                lock (this)
                {
                    if (Plugin.IsInstalled || ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.LocalPlugins)
                    {
                        string logoPath = m_plugin.LocalPath + "logo.png";
                        if (!File.Exists(logoPath))
                        {
                            logoPath = m_plugin.LocalPath + "logo.jpg";
                        }
                        if (!File.Exists(logoPath))
                        {
                            logoPath = m_plugin.LocalPath + "logo.jpeg";
                        }
                        if (!File.Exists(logoPath))
                        {
                            logoPath = m_plugin.LocalPath + "logo.gif";
                        }
                        if (!File.Exists(logoPath))
                        {
                            logoPath = m_plugin.LocalPath + "logo.bmp";
                        }
                        // If only logo.gif exists, the chain stops there. If no file exists,
                        // logo.bmp is assigned anyway, and the existence check below moves on to
                        // the cache path.
                        this.Plugin.PluginInfo.LogoLocalPath = logoPath;
                    }
                    if (!File.Exists(this.Plugin.PluginInfo.LogoLocalPath))
                    {
                        this.Plugin.PluginInfo.LogoLocalPath = _Config.GetCacheLogoPath(m_plugin.PluginInfo.ID);
                    }
                    if (!File.Exists(this.Plugin.PluginInfo.LogoLocalPath))
                    {
                        this.Plugin.PluginInfo.LogoLocalPath = _Toolkit.SaveLogo(this.Plugin.PluginInfo.ID);
                    }
                }
            }
            catch (System.Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_buttonDownload_Click(object sender, RoutedEventArgs e)
        {
            // A download needs a user with a non-empty cookie. Without one, the login view is
            // shown.
            if (_Config.User != null && _Config.User.Cookie.Length > 0)
            {
                Plugin p = ManagerApp.ListManager.LocalPlugins[m_plugin.PluginInfo.Name];
                // A new download starts only when there is no local plugin of that name or its ID
                // is 0. The DownloadInfo is added to the shared list and attached to the progress
                // control before Start, so the tile shows the download from the start.
                if (p == null || p.PluginInfo.ID == 0)
                {
                    ManagerApp.WindowMain.SetStatusBarText(string.Format(Properties.Resources.String_NewDownload, m_plugin.PluginInfo.Caption), false);
                    DownloadInfo info = new DownloadInfo(m_plugin);
                    info.InitializeDownload(true);
                    ManagerApp.ListManager.Transport.DownloadInfos.Add(info);
                    this.DownloadInfo = info;
                    info.Start();
                }
                ManagerApp.WindowMain.RefreshDisplayCount();
            }
            else
            {
                ManagerApp.WindowMain.ShowLogin();
            }
        }

        private void m_name_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Clicking the name switches the main window to the detail tab.
            ManagerApp.WindowMain.SetTab(TabType.Detail);
        }

        private void m_giveScore_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Plugins without a positive ID cannot be scored from the tile and go to the detail
            // tab instead.
            if (m_plugin.PluginInfo.ID > 0)
            {
                if (_Config.User.Cookie != null && _Config.User.Cookie.Length > 0)
                {
                    WindowScore window = new WindowScore(this.Plugin.PluginInfo);
                    window.Owner = ManagerApp.WindowMain;
                    window.ShowDialog();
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
            // Uses the same ID and cookie checks as the score handler, but opens the comment
            // dialog.
            if (m_plugin.PluginInfo.ID > 0)
            {
                if (_Config.User.Cookie != null && _Config.User.Cookie.Length > 0)
                {
                    WindowComment window = new WindowComment(this.Plugin.PluginInfo);
                    window.Owner = ManagerApp.WindowMain;
                    window.ShowDialog();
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
            // Marking the event handled stops it from bubbling up to the tile's parent elements.
            e.Handled = true;
            if (m_plugin.PluginInfo.ID > 0)
            {
                if (_Config.User != null && _Config.User.Cookie != null && _Config.User.Cookie.Length > 0)
                {
                    WindowScore window = new WindowScore(this.Plugin.PluginInfo);
                    window.Owner = ManagerApp.WindowMain;
                    window.ShowDialog();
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

        private void m_progress_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // The action buttons are hidden while progress shows. When the progress control
                // hides, InitPluginInfo runs again so the button reflects the new install state.
                if (m_progress.Visibility == Visibility.Visible)
                {
                    m_canvasActionOnline.Visibility = Visibility.Collapsed;
                }
                else
                {
                    m_canvasActionOnline.Visibility = Visibility.Visible;
                    InitPluginInfo();
                }
            }
            catch (System.Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_controlItemOnline_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
