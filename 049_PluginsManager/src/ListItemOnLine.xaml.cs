/*
 * A list row that shows one online plugin and lets the user download it, rate it or comment on it.
 * The constructor binds the row to the plugin's info and runs InitPluginInfo, which sets the
 * button text, the type badge and the download progress from the shared download list, and starts
 * a background thread to find a logo when none is on disk. When the progress control hides,
 * InitPluginInfo runs again so the row shows the new install state. Rating and commenting need a
 * logged-in user with a cookie; without one they open the login window.
 */
using PluginsManager.Properties;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.IO;

namespace PluginsManager 
{
    /// <summary>
    /// ListItemOnLine.xaml 的交互逻辑
    /// </summary>
    public partial class ListItemOnLine : UserControl ,IPluginList
    {

        public ListItemOnLine(Plugin plugin)
        {
            // The plugin is stored before InitializeComponent and InitPluginInfo, and both of
            // those read m_plugin.
            m_plugin = plugin;
            InitializeComponent();

            // XAML bindings inside the grid resolve against PluginInfo, not against the Plugin
            // wrapper.
            _ContainGrid.DataContext = m_plugin.PluginInfo;
            InitPluginInfo();
        }
        private Plugin m_plugin;
        /// <summary>
        /// 插件
        /// </summary>
        public Plugin Plugin
        {
            get
            {
                return m_plugin;
            }
        }
        public Image LogoImage
        {
            get
            {
                return m_logo;
            }
        }
        public DownloadInfo DownloadInfo
        {
            // The progress control holds the transfer; this property casts it back, so it is null
            // when the transfer is not a DownloadInfo.
            get { return m_progress.TransInfo as DownloadInfo; }
            set { m_progress.TransInfo = value; }
        }
        /// <summary>
        /// Runs from the constructor and again each time the progress control hides, so every step
        /// must give the same result when repeated.
        /// </summary>
        private void InitPluginInfo()
        {
            try
            {
                m_buttonDownload.Content = m_plugin.IsInstalled ? Properties.Resources.String_Installed : Properties.Resources.String_Download;
                m_buttonDownload.IsEnabled = true;

                //内测版发布版……
                if (this.Plugin.PluginInfo.PluginType == PluginType.beta)
                {
                    m_textBlockPluginType.Visibility = Visibility.Visible;
                    m_textBlockPluginType.Text = Properties.Resources.String_PluginType_Beta;
                }
                else if (this.Plugin.PluginInfo.PluginType == PluginType.share)
                {
                    m_textBlockPluginType.Visibility = Visibility.Visible;
                    m_textBlockPluginType.Text = Properties.Resources.String_PluginType_Share;
                }
                else
                {
                    m_textBlockPluginType.Visibility = Visibility.Collapsed;
                }

                // An installed plugin gets a disabled button and is not linked to any download.
                if (m_plugin.IsInstalled)
                {
                    m_buttonDownload.Content = Properties.Resources.String_Installed;
                    m_buttonDownload.IsEnabled = false;
                }
                else
                {
                    // Links this row to the download already registered under the plugin's name,
                    // so the progress control picks it up.
                    this.DownloadInfo = ManagerApp.ListManager.Transport.DownloadInfos[m_plugin.PluginInfo.Name];
                }
                //加载图片
                if (this.Plugin.PluginInfo.LogoLocalPath == string.Empty || !File.Exists(this.Plugin.PluginInfo.LogoLocalPath))
                {
                    Thread t = new Thread(InitLogo);
                    t.Start();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Tries each source in turn and keeps the first one that exists. The plugin folder is
        /// checked first, then the cache path for the plugin's ID, and last _Toolkit.SaveLogo,
        /// whose result is stored as it is.
        /// </summary>
        private void InitLogo()
        {
            try
            {
                // The lock on this stops two InitLogo threads for the same row from rewriting
                // LogoLocalPath at the same time.
                lock (this)
                {
                    //首先从插件文件夹读取
                    if (this.Plugin.IsInstalled || ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.LocalPlugins)
                    {
                        // LocalPath is joined to the file name with no separator, so it must
                        // already end with one. If none of the five names exists, the path is left
                        // at logo.bmp and the check below moves on to the cache.
                        string logoLocalPath = m_plugin.LocalPath + "logo.png";
                        if (!File.Exists(logoLocalPath)) { logoLocalPath = m_plugin.LocalPath + "logo.jpg"; }
                        if (!File.Exists(logoLocalPath)) { logoLocalPath = m_plugin.LocalPath + "logo.jpeg"; }
                        if (!File.Exists(logoLocalPath)) { logoLocalPath = m_plugin.LocalPath + "logo.gif"; }
                        if (!File.Exists(logoLocalPath)) { logoLocalPath = m_plugin.LocalPath + "logo.bmp"; }
                        this.Plugin.PluginInfo.LogoLocalPath = logoLocalPath;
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
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }


        //下载或者安装按钮
        private void m_buttonDownload_Click(object sender, RoutedEventArgs e)
        {
            // Downloading needs a stored user with a non-empty cookie; otherwise the login window
            // opens instead.
            if (_Config.User != null && _Config.User.Cookie.Length > 0)
            {
                Plugin newPlugin = ManagerApp.ListManager.LocalPlugins[m_plugin.PluginInfo.Name];
                // A new download starts only if no local plugin has this name, or the local entry
                // has ID 0.
                if (newPlugin == null || newPlugin.PluginInfo.ID == 0)
                {
                    ManagerApp.WindowMain.SetStatusBarText(string.Format(Properties.Resources.String_NewDownload, m_plugin.PluginInfo.Caption), false);
                    DownloadInfo downloadInfo = new DownloadInfo(m_plugin);
                    downloadInfo.InitializeDownload(true);
                    ManagerApp.ListManager.Transport.DownloadInfos.Add(downloadInfo);
                    // Setting this row's DownloadInfo before Start lets the progress control show
                    // the transfer from its first update.
                    this.DownloadInfo = downloadInfo;
                    downloadInfo.Start();
                }
                ManagerApp.WindowMain.RefreshDisplayCount();
            }
            else
            {
                ManagerApp.WindowMain.ShowLogin();
            }
        }
        //点击插件名称
        private void m_name_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ManagerApp.WindowMain.SetTab(TabType.Detail);
        }
        //给插件评分
        private void m_giveScore_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A plugin with ID 0 or less cannot be rated here, so the user is sent to the Detail
            // tab instead.
            if (m_plugin.PluginInfo.ID > 0)
            {
                if (_Config.User != null && _Config.User.Cookie != null && _Config.User.Cookie.Length > 0)
                {
                    WindowScore windowScore = new WindowScore(this.Plugin.PluginInfo);
                    windowScore.Owner = ManagerApp.WindowMain;
                    windowScore.ShowDialog();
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
        //评论
        private void _Comment_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (m_plugin.PluginInfo.ID > 0)
            {
                if (_Config.User != null && _Config.User.Cookie != null && _Config.User.Cookie.Length > 0)
                {
                    WindowComment windowComment = new WindowComment(this.Plugin.PluginInfo);
                    windowComment.Owner = ManagerApp.WindowMain;
                    windowComment.ShowDialog();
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
            // Marking the event handled stops this mouse-up from reaching handlers on parent
            // elements.
            e.Handled = true;
            if (m_plugin.PluginInfo.ID > 0)
            {
                if (_Config.User != null && _Config.User.Cookie != null && _Config.User.Cookie.Length > 0)
                {
                    WindowScore windowScore = new WindowScore(this.Plugin.PluginInfo);
                    windowScore.Owner = ManagerApp.WindowMain;
                    windowScore.ShowDialog();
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
        /// The action buttons and the progress control take turns being shown. When the progress
        /// hides, InitPluginInfo refreshes the button, for example to Installed after a download
        /// finishes.
        /// </summary>
        private void m_progress_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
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
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_controlItemOnline_Loaded(object sender, RoutedEventArgs e)
        {
            //宽度跟随父ScrollViewer的ViewportWidth
            System.Windows.Data.Binding binding = new Binding("ViewportWidth");
            // Ancestor level 1 means the nearest enclosing ScrollViewer.
            binding.RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ScrollViewer), 1);

            // The row's width follows the visible width of the scroll area, so it resizes with the
            // list and never causes horizontal scrolling.
            BindingOperations.SetBinding(this, ListItemOnLine.WidthProperty, binding);
        }
    }
}
