/*
 * Shows one plugin row that compares the locally configured plugin with its online release and
 * lets the user start an update. The constructor does all setup through InitPluginInfo. That
 * method binds the local info and fetches the online info. Only when the online version is newer
 * does it go on to show the new version and date, the type tag and the download progress, and
 * possibly start a logo lookup thread. The click handlers open score, comment, detail or login
 * views depending on the plugin ID and the stored login cookie, and the update button downloads
 * the online plugin.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading;
using System.Windows.Data;
using PluginsManager.Properties;
namespace PluginsManager
{
    /// <summary>
    /// Interaction logic for ListItemUpdate.xaml
    /// </summary>
    public partial class ListItemUpdate : UserControl, IPluginList
    {
        /// <summary>
        /// Read from the local configuration; its PluginInfo is the grid's data context and the
        /// version baseline for any update.
        /// </summary>
        private Plugin m_plugin;//通过配置文件获取到的
        /// <summary>
        /// Holds the online release fetched in InitPluginInfo; the update button downloads this
        /// plugin, not m_plugin.
        /// </summary>
        private Plugin m_pluginUpdate;//联网之后在线获取最新的版本发布信息
        public ListItemUpdate(Plugin plugin)
        {
            this.InitializeComponent();
            m_plugin = plugin;
            InitPluginInfo();
        }
        public Plugin Plugin
        {
            get { return m_plugin; }
        }
        public Image LogoImage
        {
            get { return this.m_logo; }

        }
        private void InitPluginInfo()
        {
            try
            {
                _ContainGrid.DataContext = m_plugin.PluginInfo;
                m_pluginUpdate = new Plugin();
                //在线获取版本信息（http）
                PluginInfo pluginOnline = _Toolkit.GetPluginInfo(m_plugin.PluginInfo.ID);
                // Set even when null, so m_pluginUpdate is never null after this line; the
                // update button checks its PluginInfo instead.
                m_pluginUpdate.PluginInfo = pluginOnline;
                // Only a strictly newer online version fills the new-version texts. A null or
                // not-newer version throws, and the empty catch then skips all the remaining
                // setup, so the type tag, progress binding and logo lookup run only for rows with
                // a real update. Example: local 1.2 and online 1.3 shows 1.3; online 1.2 stops
                // here.
                if (pluginOnline != null && pluginOnline.Version != null && pluginOnline.Version > m_plugin.PluginInfo.Version)
                {
                    this.m_textBlockVersionNew.Text = string.Format(PluginsManager.Properties.Resources.String_UpdateVersionString, pluginOnline.Version.ToString());
                    // Year, month and day are passed as separate numbers, so the resource string
                    // decides their order and format.
                    this.m_textBlockUpdateDateNew.Text = string.Format(PluginsManager.Properties.Resources.String_UpdateDateString, pluginOnline.UpdateDate.Year, pluginOnline.UpdateDate.Month, pluginOnline.UpdateDate.Day);
                }
                else
                {
                    throw new Exception();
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
                // Binds the progress control to the download entry found under this plugin's name,
                // so a download that already exists shows its progress in this row.
                m_progress.TransInfo = ManagerApp.ListManager.Transport.DownloadInfos[m_plugin.PluginInfo.Name];
                //获取Logo
                if (this.Plugin.PluginInfo.LogoLocalPath == string.Empty || !File.Exists(this.Plugin.PluginInfo.LogoLocalPath))
                {
                    // The logo lookup checks the disk and may download from the server, so it runs
                    // on its own thread, and only when no existing local logo path is known.
                    Thread thread = new Thread(new ThreadStart(this.InitLogo));
                    thread.Start();
                }
            }
            catch (Exception error)
            {
            }
        }
        /// <summary>
        /// Stores a logo path in PluginInfo.LogoLocalPath by trying the plugin folder, then the
        /// local cache, then a download from the server; each later step runs only if the path so
        /// far names no existing file. The lock on this instance keeps two runs of this method from
        /// interleaving.
        /// </summary>
        private void InitLogo()
        {
            try
            {
                lock (this)
                {
                    // The plugin folder is searched only for installed plugins or while the local
                    // list is current. Names are tried as png, jpg, jpeg, gif, then bmp, and the
                    // bmp name stays in the path even when no file exists, which the next
                    // existence check catches.
                    if (this.Plugin.IsInstalled || ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.LocalPlugins)
                    {
                        //从该插件文件夹查找logo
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
                        this.Plugin.PluginInfo.LogoLocalPath = logoPath;
                    }
                    if (!File.Exists(this.Plugin.PluginInfo.LogoLocalPath))
                    {
                        //获取插件本地缓存LocaPath
                        this.Plugin.PluginInfo.LogoLocalPath = _Config.GetCacheLogoPath(m_plugin.PluginInfo.ID);
                    }
                    if (!File.Exists(this.Plugin.PluginInfo.LogoLocalPath))
                    {
                        //从服务器获取logo
                        this.Plugin.PluginInfo.LogoLocalPath = _Toolkit.SaveLogo(this.Plugin.PluginInfo.ID);
                    }
                }
            }
            catch (Exception error)
            {
                // Errors, such as a failed server download, are logged and leave whichever path
                // was set last.
                _Toolkit.OutputLog(error);
            }
        }
        private void m_name_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //进入详细介绍页面
            ManagerApp.WindowMain.SetTab(TabType.Detail);
        }
        /// <summary>
        /// Scoring needs an online ID above zero and a non-empty login cookie. Without the cookie
        /// the login window opens, and a plugin with no online ID opens the detail tab instead.
        /// </summary>
        private void m_giveScore_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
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
            // Marking the event handled keeps the click from bubbling up to parent elements such
            // as the row.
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

        private void m_buttonUpdate_Click(object sender, RoutedEventArgs e)
        {
            // A missing user or cookie shows the login window.
            if (_Config.User != null && _Config.User.Cookie.Length > 0)
            {
                // The newer-version test from InitPluginInfo is repeated because
                // m_pluginUpdate.PluginInfo is null or not newer when no update was found.
                if (m_pluginUpdate != null && m_pluginUpdate.PluginInfo != null && m_pluginUpdate.PluginInfo.Version != null && m_pluginUpdate.PluginInfo.Version > m_plugin.PluginInfo.Version)
                {
                    ManagerApp.WindowMain.SetStatusBarText(string.Format(PluginsManager.Properties.Resources.String_NewDownload, m_plugin.PluginInfo.Caption), false);
                    // The download is initialized, added to the shared transport list where rows
                    // look it up by plugin name, and attached to this row's progress control
                    // before it is started.
                    DownloadInfo dlInfo = new DownloadInfo(m_pluginUpdate);
                    dlInfo.InitializeDownload(true);
                    ManagerApp.ListManager.Transport.DownloadInfos.Add(dlInfo);
                    this.m_progress.TransInfo = dlInfo;
                    dlInfo.Start();
                }
            }
            else
            {
                ManagerApp.WindowMain.ShowLogin();
            }
        }

        private void m_controlItemUpdate_Loaded(object sender, RoutedEventArgs e)
        {
            // Binds the row width to the ViewportWidth of the nearest enclosing ScrollViewer, so
            // the row fills the visible area and follows its resizing.
            Binding binding = new Binding("ViewportWidth");
            binding.RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ScrollViewer), 1);
            BindingOperations.SetBinding(this, ListItemUpdate.WidthProperty, binding);


        }
    }
}
