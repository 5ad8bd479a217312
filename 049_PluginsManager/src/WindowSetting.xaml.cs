/*
 * Edits the application settings in Settings.Default through a dialog, saving them on OK and
 * reloading stored values on Cancel. OK makes UrlRoot end with a slash, prepares the log folder
 * when logging is on, saves, and refreshes the main list. If UrlRoot differs from its value when
 * the dialog opened, OK also deletes both cached plugin list files. The dialog also picks the
 * package folder, checks the list count and empties the cache folder.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using PluginsManager.Properties;

namespace PluginsManager
{
    /// <summary>
    /// WindowSetting.xaml 的交互逻辑
    /// </summary>
    public partial class WindowSetting : WindowNoBorder
    {
        /// <summary>
        /// UrlRoot as it was when the dialog opened; OK compares against it to decide whether the
        /// cached plugin lists are deleted.
        /// </summary>
        string m_beforeUrl;
        public WindowSetting()
        {
            InitializeComponent();
            m_beforeUrl = Settings.Default.UrlRoot;
            // Clear cache is enabled only when the cache folder holds at least one file at any
            // depth.
            m_buttonClearCache.IsEnabled = Directory.GetFiles(_Toolkit.GetFullPath(_Config.cfg_CacheFolder), "*", System.IO.SearchOption.AllDirectories).Length > 0;
        }
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // Moving focus to OK makes a text box that still has focus lose it, so pending edits
            // such as the list count are applied before the settings are read.
            m_buttonOK.Focus();
            string url = Settings.Default.UrlRoot;
            // A root with no trailing separator gets a forward slash, so one ending in api becomes
            // api/; a root ending in a backslash is left unchanged.
            if (!(url.EndsWith(Path.AltDirectorySeparatorChar.ToString()) || url.EndsWith(Path.DirectorySeparatorChar.ToString())))
            {                
                url = url +Path.AltDirectorySeparatorChar;
                Settings.Default.UrlRoot = url;
                 
            }
            if (_Config.Setting.IsOutputLog)
            {
                try
                {
                    // A log file path is built from the current time only if none is set. Only its
                    // folder is created here, and errors are ignored.
                    if (_Config.cfg_currentLogFile == null || _Config.cfg_currentLogFile.Length == 0)
                    {
                        _Config.cfg_currentLogFile = _Toolkit.GetFullPath(string.Format(_Config.cfg_logFilePath, _Toolkit.FormatDateTimeForPath(DateTime.Now)));
                    }
                    FileInfo fileInfo = new FileInfo(_Config.cfg_currentLogFile);
                    if (!Directory.Exists(fileInfo.DirectoryName))
                    {
                        Directory.CreateDirectory(fileInfo.DirectoryName);

                    }
                }
                catch
                {
                }
            }
            Settings.Default.Save();
            ManagerApp.WindowMain.RefreshListBox(false);
            // The comparison uses the normalized URL, so adding just the trailing slash also
            // counts as a change and deletes the caches.
            if (!Settings.Default.UrlRoot.Equals(m_beforeUrl))
            {
                System.IO.File.Delete(_Toolkit.GetFullPath(_Config.cfg_CacheHotPluginListFile));
                System.IO.File.Delete(_Toolkit.GetFullPath(_Config.cfg_CacheOnlinePluginListFile));
            }
            DialogResult = true;
        }
        private void m_buttonDefalut_Click(object sender, RoutedEventArgs e)
        {
            Settings.Default.Reset();
        }
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Reload discards edits made while the dialog was open, such as a picked folder or a
            // typed count.
            Settings.Default.Reload();
            DialogResult = false;
        }

        private void ButtonSelectPath_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.Default.PackageForder = folderDialog.SelectedPath;
            }
        }

        private void m_textBoxCount_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = Settings.Default.ListCount;
                // Only a positive integer is stored; 0, -3 or non-numeric text puts the current
                // value back in the box.
                if (Int32.TryParse(m_textBoxCount.Text, out count) && count > 0)
                {
                    Settings.Default.ListCount = count;
                }
                else
                {
                    m_textBoxCount.Text = Settings.Default.ListCount.ToString();
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_buttonClearCache_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string path = _Toolkit.GetFullPath(_Config.cfg_CacheFolder);
                string[] files = Directory.GetFiles(path, "*", System.IO.SearchOption.AllDirectories);
                foreach (string file in files)
                {
                    File.Delete(file);
                }
                // The in-memory hot and online lists are emptied along with the cache files.
                ManagerApp.ListManager.HotPlugins.Clear();
                ManagerApp.ListManager.OnlinePlugins.Clear();
                // The button state is recomputed from the files left on disk after the deletions.
                m_buttonClearCache.IsEnabled = Directory.GetFiles(path, "*", System.IO.SearchOption.AllDirectories).Length > 0;
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }
    }
}
