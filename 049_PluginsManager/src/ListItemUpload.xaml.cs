/*
 * Shows one local plugin as a row in the upload list, switching between a progress view and an
 * action panel based on the upload record stored under the plugin's name. The constructor binds
 * the plugin and runs InitPluginInfo, which looks up that record in the shared transport table and
 * calls SetUploadState to set visibility, button text and logo. When the progress control is
 * hidden again, InitPluginInfo runs again so the row shows the upload's new state. The upload
 * button needs a logged-in user with a cookie and opens the upload tab. The remove button drops
 * the plugin's entries from the release list and the transport table, then refreshes the main
 * list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.IO;
using System.Windows.Media.Imaging;
using PluginsManager.Properties;

namespace PluginsManager
{
    /// <summary>
    /// ListItemUpload.xaml 的交互逻辑
    /// </summary>
    public partial class ListItemUpload : UserControl,IPluginList
    {

        /// <summary>
        /// Plugin this row shows, set once by the constructor; its PluginInfo.Name is the key into
        /// the release list and the upload table.
        /// </summary>
        private Plugin m_plugin;

        public ListItemUpload(Plugin plugin)
        {
            InitializeComponent();
            m_plugin = plugin;
            // Runs after InitializeComponent because it touches named controls such as m_progress
            // and _ContainGrid.
            InitPluginInfo();
        }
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
        public UploadInfo UploadInfo
        {
            get
            {
                // The progress control holds the upload record; the as cast gives null if the
                // stored record is not an UploadInfo.
                return m_progress.TransInfo as UploadInfo;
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
                // The record is assigned before SetUploadState because that method reads it
                // through the UploadInfo property.
                UploadInfo = ManagerApp.ListManager.Transport.UploadInfos[m_plugin.PluginInfo.Name];
                SetUploadState();
                _ContainGrid.DataContext = m_plugin.PluginInfo;

                // With no logo path recorded, the first match for the listed logo file names in
                // the plugin's top folder is used; with no match the path stays empty.
                if (Plugin.PluginInfo.LogoLocalPath.Length == 0)
                {
                    string[] files = _Toolkit.GetFiles(m_plugin.LocalPath, "logo.jpeg|logo.gif|logo.jpg|logo.png|logo.bmp", System.IO.SearchOption.TopDirectoryOnly);
                    if (files.Length > 0)
                    {
                        m_plugin.PluginInfo.LogoLocalPath = files[0];
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void SetUploadState()
        {
            try
            {

                // A missing record, one not yet begun, or a finished one shows the action panel
                // and the no-info grid; only a begun, unfinished upload shows the progress
                // control.
                if (UploadInfo == null || !UploadInfo.IsBeginUpload || UploadInfo.CurrentState == TransInfoBase.State.Finish)
                {
                    m_progress.Visibility = System.Windows.Visibility.Collapsed;
                    m_panelAction.Visibility = System.Windows.Visibility.Visible;
                    m_gridNoInfo.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    m_progress.Visibility = System.Windows.Visibility.Visible;
                    m_panelAction.Visibility = System.Windows.Visibility.Collapsed;
                    m_gridNoInfo.Visibility = System.Windows.Visibility.Collapsed;

                }

                // The description shows the plugin folder, or the package file name when the
                // plugin has no local path.
                string path = m_plugin.LocalPath;
                if (path == null || path.Length == 0)
                {
                    path = UploadInfo.UploadData.FileName;
                }
                m_description.Text = string.Format(Properties.Resources.String_PluginPath, path);
                // A finished upload disables the button and shows the wait-for-check text, so the
                // plugin cannot be sent again from this row.
                if (UploadInfo != null && UploadInfo.CurrentState == TransInfoBase.State.Finish)
                {
                    m_buttonUpload.IsEnabled = false;
                    m_buttonUpload.Content = Properties.Resources.String_Button_WaitForCheck;
                    m_textBlockNoInfo.Text = Properties.Resources.String_Button_PluginUploaded;
                }
                else
                {
                    m_buttonUpload.IsEnabled = true;
                    m_buttonUpload.Content = Properties.Resources.String_ButtonUpload;
                    m_textBlockNoInfo.Text = Properties.Resources.String_NotOnlinePlugin;
                    // The remove button appears only for records built from a package file.
                    if (UploadInfo.UploadData.FileName != null && UploadInfo.UploadData.FileName.Length>0)
                    {
                        m_buttonRemove.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        m_buttonRemove.Visibility = Visibility.Collapsed;
                    }
                   
                }
                // The logo is loaded only when the upload data names an existing file; otherwise
                // m_logo keeps its current source.
                if (UploadInfo!=null && UploadInfo.UploadData != null && UploadInfo.UploadData.LogoPath.Length > 0 && File.Exists(UploadInfo.UploadData.LogoPath))
                {
                    BitmapImage image = new BitmapImage(); 
                    image.BeginInit();
                    image.UriSource = new Uri(UploadInfo.UploadData.LogoPath, UriKind.Absolute);
                    image.EndInit();
                    // Freezing makes the bitmap read-only, so it can be shared across threads.
                    image.Freeze();
                    m_logo.Source = image;
                }

            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }

        }
        private void m_buttonUpload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no user or an empty cookie the login window is shown first; the check below
                // repeats so the click goes on only if a login now exists.
                if (_Config.User == null || _Config.User.Cookie.Length == 0)
                {
                    ManagerApp.WindowMain.ShowLogin();
                }
                if (_Config.User != null &&_Config.User.Cookie.Length > 0)
                {
                    UploadInfo info =ManagerApp.ListManager.Transport.UploadInfos[m_plugin.PluginInfo.Name];
                    // An upload that has not begun opens the upload tab for this plugin; one
                    // already begun only shows a message.
                    if (info == null || !info.IsBeginUpload)
                    {
                        ManagerApp.WindowMain.SetTab(TabType.Upload, Plugin);
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.String_Msg_HasUpload);
                    }
                }
                
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_progress_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Hiding the progress control means the upload has ended or stopped, so the row
                // reloads its record and state.
                if (m_progress.Visibility == Visibility.Visible)
                {
                    m_panelAction.Visibility = Visibility.Collapsed;
                }
                else
                {
                    m_panelAction.Visibility = Visibility.Visible;
                    InitPluginInfo();
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            // Both removals use the plugin name as key; the main window then rebuilds its list.
            ManagerApp.ListManager.ReleasePlugins.Remove(m_plugin.PluginInfo.Name);
            ManagerApp.ListManager.Transport.UploadInfos.Remove(m_plugin.PluginInfo.Name);
            ManagerApp.WindowMain.RefreshListBox(true);
        }

        private void m_controlItemUpload_Loaded(object sender, RoutedEventArgs e)
        {
            Binding widthBinding = new Binding("ViewportWidth");
            // Ties the row width to the viewport width of the nearest ScrollViewer ancestor, so
            // the row fills the visible width.
            widthBinding.RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ScrollViewer), 1);    
            BindingOperations.SetBinding(this, UserControl.WidthProperty, widthBinding);
        }

        private void m_name_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ManagerApp.WindowMain.SetTab(TabType.Upload, Plugin);
        }
    }
}
