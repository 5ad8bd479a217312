/*
 * Shows a plugin's detail web page in a hosted WinForms browser and turns some link clicks on that
 * page into native actions. The constructor navigates to the detail URL, and the Navigating
 * handler inspects each target URL. Comment, report and favorite links call authenticated web
 * APIs, and download links queue a download. When the control leaves its visual parent, the
 * browser and the plugin reference are released.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PluginsManager.Properties;
using DataFormats = System.Windows.Forms.DataFormats;
using DragEventArgs = System.Windows.Forms.DragEventArgs;
using DragEventHandler = System.Windows.Forms.DragEventHandler;
using IDataObject = System.Windows.Forms.IDataObject;
using MessageBox = System.Windows.MessageBox;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using UserControl = System.Windows.Controls.UserControl;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Windows.Markup;

namespace PluginsManager
{
    public partial class TabDetail : UserControl,IComponentConnector
    {
        /// <summary>
        /// Wraps the browser created over _WebBroserBorder, and m_webBroser is its WebBrowser; both
        /// are released in OnVisualParentChanged.
        /// </summary>
        private WebBrowserWinForm m_webBrowserO;
        private System.Windows.Forms.WebBrowser m_webBroser;
        private Plugin m_plugin;
        /// <summary>
        /// Detail page URL; the handler lets this exact URL load and navigates back to it after a
        /// comment or report succeeds.
        /// </summary>
        private string m_url;

        public TabDetail(Plugin plugin)
        {
            try
            {
                InitializeComponent();
                m_plugin = plugin;
                // Only a positive ID gets a browser. A negative ID shows the base-plugin text
                // instead, and an ID of zero leaves both empty.
                if (plugin.PluginInfo.ID > 0)
                {
                    m_webBrowserO = new WebBrowserWinForm(_WebBroserBorder);
                    m_webBroser = m_webBrowserO.WebBrowser;
                    m_url = _WebAPIs.GetDetailPageUrl(plugin.PluginInfo.ID);
                    m_webBroser.Navigate(m_url);
                    m_webBroser.ScriptErrorsSuppressed = false;
                    m_webBroser.IsWebBrowserContextMenuEnabled = false;
                    m_webBroser.WebBrowserShortcutsEnabled = false;
                    m_webBroser.AllowWebBrowserDrop = false;
                    m_webBroser.ScrollBarsEnabled = true;
                    m_webBroser.Navigating += m_webBroser_Navigating;
                }
                else if (plugin.PluginInfo.ID < 0)
                {
                    m_textBlockInfo.Text = Properties.Resources.String_DescriptionBasePlugin;
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the control can appear with the browser partly
                // set up.
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// Branches are tried in order: the exact page URL, then the comment, expose and addfavor
        /// query keys, then a download query, then the "id" check. A URL carrying both comment and
        /// expose keys is therefore handled as a comment.
        /// </summary>
        private void m_webBroser_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            try
            {
                var dict = _Toolkit.AnalystUrlQuary(e.Url.OriginalString);

                if (e.Url.OriginalString == m_url)
                {

                }
                else if (dict.ContainsKey("comment"))
                {
                    // Cancelling keeps the browser on the current page; the comment text comes
                    // from the query value.
                    e.Cancel = true;
                    var comment = dict["comment"];

                    // The length must exceed the minimum strictly. With a minimum of 5, a
                    // five-character comment gets the input prompt instead.
                    if (comment.Length > _Config.param_MinCommentCount)
                    {
                        if (!_Config.User.IsLogin)
                        {
                            ManagerApp.WindowMain.ShowLogin();
                        }

                        // IsLogin is checked again after ShowLogin, so the request is sent only if
                        // the user is logged in by then; otherwise nothing happens.
                        if (_Config.User.IsLogin)
                        {
                            var json = _Toolkit.GetWebContent(_WebAPIs.GetGiveCommentUrl(_Config.User.ID, m_plugin.PluginInfo.ID, string.Empty, comment), _Config.User.Cookie);

                            // Any non-empty response counts as success. The page is reloaded, then
                            // scrolled to coordinates equal to the window size.
                            if (json.Length > 0)
                            {
                                m_webBroser.Navigate(m_url);
                                MessageBox.Show(Properties.Resources.String_CommentSuccess);

                                m_webBroser.Document.Window.ScrollTo(m_webBroser.Document.Window.Size.Width, m_webBroser.Document.Window.Size.Height);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.String_InputCommentInfo);
                    }
                }
                else if (dict.ContainsKey("expose"))
                {
                    // Works like the comment branch, with the same minimum length and prompt, but
                    // sends the reason to the expose API.
                    e.Cancel = true;
                    var reason = dict["expose"];

                    if (reason.Length > _Config.param_MinCommentCount)
                    {
                        if (!_Config.User.IsLogin)
                        {
                            ManagerApp.WindowMain.ShowLogin();
                        }

                        if (_Config.User.IsLogin)
                        {
                            var json = _Toolkit.GetWebContent(_WebAPIs.GetExposeUrl(_Config.User.ID, m_plugin.PluginInfo.ID, reason), _Config.User.Cookie);

                            if (json.Length > 0)
                            {
                                m_webBroser.Navigate(m_url);
                                MessageBox.Show(Properties.Resources.String_ExposeSuccess);
                                m_webBroser.Document.Window.ScrollTo(m_webBroser.Document.Window.Size.Width, m_webBroser.Document.Window.Size.Height);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.String_InputCommentInfo);
                    }
                }
                else if (dict.ContainsKey("addfavor"))
                {
                    // Favoriting needs no text, only a logged-in user, and the page is not
                    // reloaded afterwards.
                    e.Cancel = true;

                    if (!_Config.User.IsLogin)
                    {
                        ManagerApp.WindowMain.ShowLogin();
                    }

                    if (_Config.User.IsLogin)
                    {
                        var json = _Toolkit.GetWebContent(_WebAPIs.GetAddFavorUrl(_Config.User.ID, m_plugin.PluginInfo.ID), _Config.User.Cookie);

                        if (json.Length > 0)
                        {
                            MessageBox.Show(Properties.Resources.String_AddFavorSuccess, Properties.Resources.String_Title);
                        }
                    }
                }
                else if (e.Url.Query.ToLower().Contains("method=download"))
                {
                    e.Cancel = true;

                    if (m_plugin.IsInstalled)
                    {
                        MessageBox.Show(Properties.Resources.String_Installed, Properties.Resources.String_Title);
                    }
                    else if (ManagerApp.ListManager.Transport.DownloadInfos[m_plugin.PluginInfo.Name] != null)
                    {
                        MessageBox.Show(Properties.Resources.String_Msg_DowloadExist, Properties.Resources.String_Title);
                    }
                    else
                    {
                        ManagerApp.WindowMain.SetStatusBarText(string.Format(Properties.Resources.String_NewDownload, m_plugin.PluginInfo.Caption), false);
                        // The download is initialized, added to the transport list and started,
                        // and the main window's counts are then refreshed.
                        var downObj = new DownloadInfo(m_plugin);
                        downObj.InitializeDownload(true);
                        ManagerApp.ListManager.Transport.DownloadInfos.Add(downObj);
                        downObj.Start();
                        ManagerApp.WindowMain.RefreshDisplayCount();
                    }
                }
                else if (!e.Url.ToString().ToLower().Contains("id"))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_buttonReturn_Click(object sender, RoutedEventArgs e)
        {
            ManagerApp.WindowMain.SetTab(TabType.List);
        }

        /// <summary>
        /// Runs only when the control had an old parent. It closes the host, disposes the browser,
        /// clears the plugin and forces a collection, which leaves all three fields null.
        /// </summary>
        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            if (oldParent != null)
            {
                if (m_webBrowserO != null)
                {
                    m_webBrowserO.Close();
                    m_webBrowserO = null;
                }

                if (m_webBroser != null)
                {
                    m_webBroser.Dispose();
                    m_webBroser = null;
                }

                m_plugin = null;

                GC.Collect();
            }
            base.OnVisualParentChanged(oldParent);
        }

    }
}
