/*
 * Drives the main window of a plugin manager. It switches the shared list in
 * ManagerApp.ListManager.CurrentList between the local, hot, online, update and release plugin
 * collections, and renders the current page of that list into m_listBoxPluginInfos. Tab clicks,
 * search, sorting and paging all end in FillToListBox. FillToListBox builds one item control per
 * plugin, starting at Plugins.StartIndex, and then syncs the sort buttons, selection and page
 * control through SetButtonListState. Hot and online lists load on worker threads and are drawn
 * through Dispatcher.Invoke only if the user is still on that list. Whenever SearchPlugins is set,
 * it takes precedence over CurrentList for refreshing and sorting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.ComponentModel;
using System.IO;
using Ionic.Zip;
using Microsoft.Win32;
using System.Threading;
using System.Xml.Serialization;
using System.Xml;

namespace PluginsManager
{
    public partial class WindowMain : WindowNoBorder
    {
        /// <summary>
        /// True only while m_pageControl_PageViewsChanged is filling the list. During that time
        /// SetButtonListState does not recompute TotalPage and CurrentPage, so the page the user
        /// just chose is kept.
        /// </summary>
        bool m_isChangePage;
        /// <summary>
        /// Time of the last sort-button click. ToolBarSortButton_Click uses it to ignore a repeated
        /// click on the Name button that comes within half a second.
        /// </summary>
        DateTime m_sortClickTime;
        /// <summary>
        /// Set when the Update or Release tab forces the List layout while the saved preference is
        /// Tile. Later Local, Hot and All clicks check it to reapply the saved layout without
        /// saving it.
        /// </summary>
        bool m_needResotreListViewType;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WindowMain()
        {
            // The current tab type starts as List, matching the list grid that the window shows
            // first.
            InitializeComponent();
            m_isChangePage = false;
            m_currentTabType = TabType.List;
            m_sortClickTime = DateTime.Now;
            m_needResotreListViewType = false;

            #region 根据配置文件状态，恢复用户上次使用使用的列表类型
            // Restores the layout toggle from the saved setting. Any stored value other than List
            // checks the Tile button.
            if (_Config.Setting.ListViewType == (int)ListViewType.List)
            {
                m_buttonListTypeList.IsChecked = true;
            }
            else
            {
                m_buttonListTypeTile.IsChecked = true;
            }

            #endregion

            // SetLoginState runs on every activation, so the login button text is refreshed
            // whenever the user returns to this window, for example after the login dialog closes.
            Activated += new EventHandler(WindowMain_Activated);
        }

        void WindowMain_Activated(object sender, EventArgs e)
        {
            // SetLoginState marshals itself through the Dispatcher, so this call is the same
            // whether or not it comes from the UI thread.
            this.SetLoginState();
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void WindowNoBorder_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The working environment must be set before InitWorkEnvComboBox, because that
                // method selects the combo entry matching CurrentWorkEnvironment.
                ManagerApp.ListManager.CurrentWorkEnvironment = ManagerApp.ListManager.GetWorkingEnvironment();// 获取当前工作环境
                RefreshDisplayCount(); //刷新显示待下载数，待更新数等
                InitWorkEnvComboBox(); //初始化工作环境选择框
                // Hot is the default tab. SetListToHot returns at once, and its worker thread
                // fills the list later.
                SetListToHot(); //默认显示热门列表
                // Any failure in these startup steps is logged, and the steps after it are
                // skipped.
                _Toolkit.FlushMemory();
                GC.Collect();
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }


        /// <summary>
        /// 刷新显示数目，包括下载数量和更新数量
        /// </summary>
        public void RefreshDisplayCount()
        {
            //下载数量
            int downloadCount = 0;
            // Counts local plugins that are not installed, on the calling thread, so only the UI
            // writes below need the Dispatcher. For example, 5 local plugins of which 2 are not
            // installed give a badge of 2.
            foreach (Plugin plugin in ManagerApp.ListManager.LocalPlugins)
            {
                if (!plugin.IsInstalled)
                {
                    downloadCount++;
                }
            }
            // Invoke is synchronous, so the badges are up to date when this method returns, even
            // when it is called from a worker thread.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(delegate()
            {
                try
                {
                    //更新数量
                    m_borderUpdateCount.Visibility = ManagerApp.ListManager.UpdatePlugins.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
                    // The update badge reads UpdatePlugins.Count directly and is collapsed at
                    // zero, so an empty list shows no "0" bubble.
                    m_textBlockUpdateCount.Text = ManagerApp.ListManager.UpdatePlugins.Count.ToString();
                    //下载数量
                    m_borderDownloadCount.Visibility = downloadCount > 0 ? Visibility.Visible : Visibility.Collapsed;
                    // Same rule as the update badge: a download count of 0 collapses the border
                    // and shows nothing.
                    m_textBlockDownloadCount.Text = downloadCount.ToString();
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
            }));
        }

        /// <summary>
        /// 当前显示的标签页类型
        /// </summary>
        TabType m_currentTabType;
        /// <summary>
        /// Set by SetTab before it swaps the container content, so it reflects the last tab
        /// requested.
        /// </summary>
        internal TabType CurrentTabType
        {
            get { return m_currentTabType; }
            set { m_currentTabType = value; }
        }

        /// <summary>
        /// 查询的结果集
        /// </summary>
        Plugins m_searchPlugins;
        internal Plugins SearchPlugins
        {
            get { return m_searchPlugins; }
            // The setter also drives the search banner. Null hides m_gridListInfo. Any list shows
            // the current search text and the result count, so assigning a new empty Plugins shows
            // a count of 0.
            set
            {
                m_searchPlugins = value;
                if (m_searchPlugins == null)
                {
                    m_gridListInfo.Visibility = Visibility.Collapsed;
                }
                else
                {
                    m_gridListInfo.Visibility = Visibility.Visible;
                    // Uses value.Count, so the banner shows the size of the list at the moment of
                    // assignment and is not updated if the list is filled later.
                    m_textBlockListInfo.Text = string.Format(Properties.Resources.String_SearchInfo, m_textboxSearch.Text, value.Count);
                }
            }
        }

        /// <summary>
        /// 从本地的插件文件中导入并安装插件
        /// </summary>
        /// <param name="filePath"></param>
        internal void ImportPackage(string filePath, bool isUpload)
        {
            try
            {
                // The package must have exactly one non-empty first-layer entry. That entry's name
                // becomes the plugin name in the upload path.
                string[] firstLayer = _Toolkit.Zip.GetZipFirstLayer(filePath);
                if (firstLayer.Length == 1 && firstLayer[0].Length > 0)
                {
                    // Upload mode installs nothing. It builds a bare Plugin named after the
                    // package's top entry and opens an upload tab with the file path attached.
                    if (isUpload)
                    {
                        Plugin pluginNew = new Plugin();
                        pluginNew.PluginInfo.Name = firstLayer[0];
                        pluginNew.PluginInfo.Caption = firstLayer[0];
                        // The description combines a resource label with the full file path the
                        // package was imported from.
                        pluginNew.PluginInfo.Description = Properties.Resources.String_LabelInport + filePath;
                        TabUpload tabUpload = new TabUpload(pluginNew, filePath);
                        this.m_borderContainer.Child = tabUpload;
                    }
                    else
                    {
                        // result and pluginFolder are captured by the worker delegate and written
                        // on that thread. They are read here only after ShowDialog returns.
                        bool result = false;
                        string pluginFolder = "";
                        WindowProgresss winProgress = new WindowProgresss();
                        winProgress.TitleMessage = Properties.Resources.String_Importing;
                        winProgress.Owner = this;
                        // The progress window receives the worker through DoWorkThread. When the
                        // install finishes, the worker closes the dialog by setting DialogResult
                        // true on the UI thread, which is why Dispatcher.Invoke is needed.
                        winProgress.DoWorkThread = new Thread(delegate()
                        {
                            // winProgress.UpdateValue is passed as the progress callback, so the
                            // install reports progress into the modal dialog.
                            result = _Toolkit.IntallPlugin(filePath, false, out pluginFolder, new UpdateValueDelegate(winProgress.UpdateValue));
                            Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() => { winProgress.DialogResult = true; }));
                        });

                        // A false dialog result means the dialog closed without the worker's true
                        // result. The partly created plugin folder is then deleted, and a cancel
                        // message goes to the status bar.
                        if (winProgress.ShowDialog() == false)
                        {
                            _Toolkit.DeleteDirectory(pluginFolder);
                            SetStatusBarText(Properties.Resources.String_State_CancelImport);
                        }
                        else
                        {
                            if (result)
                            {
                                // The visible list is rebuilt only when the local list is on
                                // screen, because that is the list the new plugin joins.
                                if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.LocalPlugins)
                                {
                                    RefreshListBox();
                                }
                                // On success the same formatted message appears both in a message
                                // box and in the status bar.
                                MessageBox.Show(string.Format(Properties.Resources.String_Msg_InstallSucess, filePath), Properties.Resources.String_Title);
                                SetStatusBarText(string.Format(Properties.Resources.String_Msg_InstallSucess, filePath));
                            }
                            else
                            {
                                MessageBox.Show(Properties.Resources.String_Msg_InstallUnsucess, Properties.Resources.String_Title);
                                SetStatusBarText(string.Format(Properties.Resources.String_Msg_InstallUnsucess, filePath));
                            }
                        }
                    }
                }
                else
                {
                    // Packages with zero or several top-level entries, or an empty one, are
                    // rejected with a message, and no install is attempted.
                    MessageBox.Show(Properties.Resources.String_NotAvaiblePackage);
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void WindowNoBorder_Closing(object sender, CancelEventArgs e)
        {
            // Transfers are stopped before the transfer list is written, so the saved file
            // reflects the stopped state. The user record is then saved to its configured file.
            ManagerApp.ListManager.Transport.StopAll();
            ManagerApp.ListManager.Transport.ToFile(_Config.cfg_TransListFile);
            User.SerializeToFile(_Config.User, _Toolkit.GetFullPath(_Config.cfg_userFile));
            _Toolkit.OutputLog(Properties.Resources.String_OutputClose);
        }


        /// <summary>
        /// Public overload for callers on any thread. A null text is ignored, and isDispatch routes
        /// the write through the Dispatcher for use from worker threads.
        /// </summary>
        public void SetStatusBarText(string text, bool isDispatch)
        {
            if (text != null)
            {
                if (isDispatch)
                {
                    // Invoke blocks the caller until the status text has been written on the UI
                    // thread.
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(delegate()
                    {
                        m_textboxStatus.Text = text;
                    }));
                }
                else
                {
                    m_textboxStatus.Text = text;
                }
            }
        }

        /// <summary>
        /// Adds every known environment. The one equal to CurrentWorkEnvironment, ignoring case,
        /// becomes the combo text. If none matches, the text is left as it was.
        /// </summary>
        private void InitWorkEnvComboBox()
        {
            try
            {
                if (ManagerApp.ListManager.WorkEnvironments != null)
                {
                    foreach (string environment in ManagerApp.ListManager.WorkEnvironments)
                    {
                        m_comboBoxWorkEnv.Items.Add(environment);
                        // A case-insensitive match lets a stored value such as "release" select
                        // the item "Release".
                        if (environment.Equals(ManagerApp.ListManager.CurrentWorkEnvironment, StringComparison.OrdinalIgnoreCase))
                        {
                            m_comboBoxWorkEnv.Text = environment;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// Lets worker threads request a redraw. With isDispatcher true, the private RefreshListBox
        /// runs synchronously on the UI thread.
        /// </summary>
        public void RefreshListBox(bool isDispatcher)
        {
            if (isDispatcher)
            {
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(delegate()
                {
                    RefreshListBox();
                }));
            }
            else
            {
                RefreshListBox();
            }
        }

        /// <summary>
        /// UI-thread-only overload with no null check. It is used by code already on the dispatcher
        /// thread.
        /// </summary>
        private void SetStatusBarText(string text)
        {
            m_textboxStatus.Text = text;
        }

        private void m_textboxUserFunc2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // With a non-empty cookie the user counts as logged in and the login dialog is
                // shown. Otherwise the browser opens the registration page.
                if (_Config.User != null && _Config.User.Cookie.Length > 0)
                {
                    this.ShowLogin();
                }
                else
                {
                    _Toolkit.OpenInBrowser(_WebAPIs.WebRegisterUrl);
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// Opens the login dialog modally, prefilled with the stored user name. The login display
        /// is refreshed only when the dialog returns true and a user record exists.
        /// </summary>
        internal void ShowLogin()
        {
            try
            {
                string userName = string.Empty;
                if (_Config.User != null)
                {
                    userName = _Config.User.Name;
                }

                WindowLogin windowLogin = new WindowLogin();
                windowLogin.Owner = this;
                windowLogin.UserName = userName;
                windowLogin.ShowDialog();
                // Convert.ToBoolean turns a null DialogResult into false, so closing the dialog
                // without a result counts as a failed login.
                if (Convert.ToBoolean(windowLogin.DialogResult) && _Config.User != null)
                {
                    SetLoginState();
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// Sets the login button text from the cookie state and reloads the upload state in both
        /// cases. Everything runs through Dispatcher.Invoke so callers on any thread can use it.
        /// </summary>
        public void SetLoginState()
        {
            try
            {
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(delegate()
                {
                    if (_Config.User != null && _Config.User.Cookie.Length > 0)
                    {
                        m_textBlockLogin.Text = Properties.Resources.String_Logout;
                        ManagerApp.ListManager.Transport.LoadUploadState();
                    }
                    else
                    {
                        m_textBlockLogin.Text = Properties.Resources.String_LabelLogin;
                        ManagerApp.ListManager.Transport.LoadUploadState();
                        // After logout the release list has no valid content for this user, so its
                        // displayed items are cleared if it is on screen.
                        if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.ReleasePlugins)
                        {
                            m_listBoxPluginInfos.Items.Clear();
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 刷新条件按钮(_SortByName,_SortByScore,_SortByUpdateTime,_SortByDownloadCount)的IsChecked状态
        /// 设置工具栏的排序状态的游标
        /// </summary>
        private void SetExplorerBackPosition()
        {
            try
            {
                double position = 0;
                if (_SortByName.IsChecked == true)
                {
                    // Every sort button uses the same offset of 67 added to its Canvas left.
                    // Buttons are tested in the order Name, Score, DownloadCount, UpdateTime, and
                    // the first checked one wins.
                    position = Canvas.GetLeft(_SortByName) + 67;
                }
                else if (_SortByScore.IsChecked == true)
                {
                    position = Canvas.GetLeft(_SortByScore) + 67;
                }
                else if (_SortByDownloadCount.IsChecked == true)
                {
                    position = Canvas.GetLeft(_SortByDownloadCount) + 67;
                }
                else if (_SortByUpdateTime.IsChecked == true)
                {
                    position = Canvas.GetLeft(_SortByUpdateTime) + 67;
                }

                // When no sort button is checked, position stays 0 and the background width is
                // left unchanged.
                if (position > 0)
                {
                    m_gridExplorerCheckedBack.Width = position;
                }

            }
            catch (Exception e)
            {
                _Toolkit.OutputLog(e);
            }
        }

        /// <summary>
        /// Called when the sort-highlight animation ends, so the background width settles on the
        /// checked button's position.
        /// </summary>
        private void Storyboard_Completed(object sender, EventArgs e)
        {
            SetExplorerBackPosition();
        }

        private void m_pageControl_PageViewsChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag stays set through FillToListBox, so SetButtonListState does not
                // overwrite the page the user just selected. The finally block clears it even if
                // filling fails.
                m_isChangePage = true;
                // Pages are 1-based. For example, with ListCount 20 and CurrentPage 3, startIndex
                // is (3-1)*20 = 40, so items 40 to 59 are shown.
                int startIndex = (m_pageControl.CurrentPage - 1) * _Config.Setting.ListCount;
                ListBase currentList = ManagerApp.ListManager.CurrentList;
                if (currentList != null && ManagerApp.ListManager.CurrentList is Plugins)
                {
                    (currentList as Plugins).StartIndex = startIndex;
                    // Paging always works on CurrentList, not on SearchPlugins, because the start
                    // index is written to the current list.
                    this.FillToListBox(currentList as Plugins);
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            finally
            {
                m_isChangePage = false;
            }
        }

        #region 窗口事件响应

        /// <summary>
        /// 左键拖动窗口
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A drag starts only from the top 100 pixels of the window, and only when it is not
            // maximized. A maximized window is dragged through Window_MouseMove instead.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Point position = e.GetPosition(this);
                if (position.Y < 100 && this.WindowState != System.Windows.WindowState.Maximized)
                {
                    this.DragMove();
                }

            }
        }
        /// <summary>
        /// 双击最大化或恢复窗口
        /// </summary>
        private void Window_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click in the top 30 pixels toggles between maximized and normal.
            if (e.ChangedButton == MouseButton.Left)
            {
                Point position = e.GetPosition(this);
                if (position.Y < 30)
                {
                    if (this.WindowState == System.Windows.WindowState.Maximized)
                    {
                        this.WindowState = System.Windows.WindowState.Normal;
                    }
                    else
                    {
                        this.WindowState = System.Windows.WindowState.Maximized;
                    }
                }
            }
        }

        /// <summary>
        /// Dragging the top 30 pixels of a maximized window restores it and places it so the cursor
        /// keeps its relative horizontal position.
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Point position = e.GetPosition(this);
                if (position.Y < 30)
                {
                    if (this.WindowState == System.Windows.WindowState.Maximized)
                    {
                        Point Position = e.GetPosition(this);
                        double position_x = Position.X;
                        double width = this.Width;
                        this.WindowState = System.Windows.WindowState.Normal;
                        // RestoreBounds.Width is read after the state change and compared with the
                        // Width read before it.
                        double width2 = this.RestoreBounds.Width;
                        // Scales the cursor's x position to the restored width. For example, with
                        // a restored width of 800, a width of 1920 read before restoring and the
                        // cursor at x 960, new_position_x is 800*960/1920 = 400.
                        double new_position_x = width2 * position_x / width;
                        // Continuing the example, Left = 960 - 400 = 560, which keeps the cursor
                        // at the same fraction of the window. Top is pinned to the screen top
                        // before DragMove takes over.
                        this.Left = position_x - new_position_x;
                        this.Top = 0;
                        this.DragMove();
                    }
                }
            }
        }
        #endregion 窗口事件响应

        /// <summary>
        /// 列表框尺寸改变事件
        /// </summary>
        private void m_listBoxPluginInfos_SizeChanged(object sender, SizeChangedEventArgs e)
        {

        }

        /// <summary>
        ///  多选或单选插件进行上传
        /// </summary>
        private void m_buttonUpload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Acts only on the local list and uses the first selected item. With no selection,
                // indexing throws and the exception is logged.
                if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.LocalPlugins)
                {
                    IPluginList itemLoacl = m_listBoxPluginInfos.SelectedItems[0] as IPluginList;
                    int id = itemLoacl.Plugin.PluginInfo.ID;

                    // An ID of 0 on an installed plugin selects the upload path. Every other local
                    // item, whatever its ID or install state, takes the download path below.
                    if (id == 0 && itemLoacl.Plugin.IsInstalled)//本地为本机已经安装的插件
                    {
                        // The user is asked to log in first. The cookie is checked again
                        // afterwards, so a cancelled login ends here with no upload tab.
                        if (_Config.User == null || _Config.User.Cookie.Length == 0)
                        {
                            ManagerApp.WindowMain.ShowLogin();
                        }
                        if (_Config.User != null && _Config.User.Cookie.Length > 0)
                        {
                            if (itemLoacl != null)
                            {
                                Plugin plugin = itemLoacl.Plugin;
                                // The upload list is keyed by plugin name. If an entry already
                                // exists for this name, a second upload tab is refused with a
                                // message.
                                if (ManagerApp.ListManager.Transport.UploadInfos[plugin.PluginInfo.Name] == null)
                                {
                                    TabUpload uploadPlugin = new TabUpload(plugin, null);
                                    this.m_borderContainer.Child = uploadPlugin;
                                }
                                else
                                {
                                    MessageBox.Show(Properties.Resources.String_Msg_HasUpload);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The download list is looked up by plugin ID with a true flag. A match
                        // means this plugin is already being downloaded, and a message is shown
                        // instead.
                        if (ManagerApp.ListManager.Transport.DownloadInfos[itemLoacl.Plugin.PluginInfo.ID, true] == null)
                        {
                            ManagerApp.WindowMain.SetStatusBarText(string.Format(Properties.Resources.String_Msg_NewDownLoad, itemLoacl.Plugin.PluginInfo.Caption));
                            DownloadInfo downloadInfo = new DownloadInfo(itemLoacl.Plugin);
                            downloadInfo.InitializeDownload(true);
                            // The download is added to the shared transfer list before Start, so
                            // it is already listed and saved on close while it runs.
                            ManagerApp.ListManager.Transport.DownloadInfos.Add(downloadInfo);
                            downloadInfo.Start();
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.String_Msg_DowloadExist);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_listBoxPluginInfos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Only selections that add an item are stored. The removal events raised when
                // FillToListBox clears the items do not reset the saved index. The stored index is
                // relative to the displayed page.
                if (e.AddedItems.Count > 0)
                {
                    ManagerApp.ListManager.CurrentList.SelectedIndex = m_listBoxPluginInfos.SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_comboBoxWorkEnv_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only changes made while the combo box has keyboard focus are applied. Programmatic
            // changes, such as those made by InitWorkEnvComboBox at load, leave
            // CurrentWorkEnvironment alone.
            if (m_comboBoxWorkEnv.IsKeyboardFocusWithin && e.AddedItems.Count > 0 && e.AddedItems[0].ToString().Length > 0)
            {
                ManagerApp.ListManager.CurrentWorkEnvironment = e.AddedItems[0].ToString();
            }
        }

        /// <summary>
        /// 设置顶部TAB的选中状态
        /// </summary>
        private void SetDockPanelTabButtonCheckState()
        {
            try
            {
                // Checks the tab button that matches CurrentList. When an action fails without
                // changing the list, such as a cancelled login on the release tab, this puts the
                // highlight back on the tab still shown.
                if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.LocalPlugins && m_buttonLocal.IsChecked == false)
                {
                    m_buttonLocal.IsChecked = true;
                }
                else if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.OnlinePlugins && m_buttonAll.IsChecked == false)
                {
                    m_buttonAll.IsChecked = true;
                }
                else if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.HotPlugins && m_buttonHot.IsChecked == false)
                {
                    m_buttonHot.IsChecked = true;
                }
                else if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.ReleasePlugins && m_buttonRelease.IsChecked == false)
                {
                    m_buttonRelease.IsChecked = true;
                }
                else if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.UpdatePlugins && m_buttonUpdate.IsChecked == false)
                {
                    m_buttonUpdate.IsChecked = true;
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 显示热门插件
        /// </summary>
        private void SetListToHot()
        {
            try
            {
                // Resets search, paging view and the import button before switching. The wait text
                // stays visible until the worker either fills the list or reports an empty or
                // failed load.
                SearchPlugins = null;
                m_listBoxPluginInfos.Items.Clear();
                m_gridListInfo.Visibility = Visibility.Collapsed;
                this.SetTab(TabType.List);
                m_buttonInport.Visibility = Visibility.Collapsed;
                ManagerApp.ListManager.CurrentList = ManagerApp.ListManager.HotPlugins;
                m_textBlockWait.Visibility = Visibility.Visible;

                // The load runs off the UI thread. Every UI change inside it goes through
                // Dispatcher.Invoke, and any exception is logged.
                Thread thread = new Thread(delegate()
                {
                  try
                  {
                    if (_Toolkit.CheckInternet())
                    {
                        // The hot list is loaded once. After it has items, later visits reuse them
                        // and skip both the cache file and the server.
                        if (ManagerApp.ListManager.HotPlugins.Count == 0)
                        {
                            string content = string.Empty;
                            // A cached hot-list file is preferred when it exists. The server is
                            // asked only when no cache file is present.
                            if (File.Exists(_Toolkit.GetFullPath(_Config.cfg_CacheHotPluginListFile)))
                            {
                                using (FileStream fs = new FileStream(_Toolkit.GetFullPath(_Config.cfg_CacheHotPluginListFile), FileMode.Open, FileAccess.Read))
                                {
                                    StreamReader sr = new StreamReader(fs);
                                    content = sr.ReadToEnd();
                                }
                            }
                            else if (_Toolkit.CheckInternet())
                            {
                                string url = _WebAPIs.GetOnlineUrl("hot");
                                content = _Toolkit.GetWebContent(url);
                            }
                            // An empty response leaves the list empty, and the empty-list message
                            // below then takes over.
                            if (content.Length > 0)
                            {
                                XmlDocument doc = new XmlDocument();
                                doc.LoadXml(content);
                                // The plugin list is read from the document's second top-level
                                // child node, and that node's outer XML is passed to FromXml.
                                XmlNode node = doc.ChildNodes[1];
                                ManagerApp.ListManager.HotPlugins.FromXml(node.OuterXml);
                            }

                        }
                        // The user may have switched tabs while the load was running. The list is
                        // drawn only if Hot is still current.
                        if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.HotPlugins)
                        {
                            this.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(delegate()
                            {
                                if (ManagerApp.ListManager.CurrentList.Count > 0)
                                {
                                    this.FillToListBox(ManagerApp.ListManager.CurrentList as Plugins);
                                }
                                else
                                {
                                    SetListEmptyInformation(Properties.Resources.String_Info_Title_ListEmpty, Properties.Resources.String_Info_DataNotFound);
                                }
                            }));
                        }
                    }
                    else if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.HotPlugins)
                    {
                        // Without an internet connection, the hot list is emptied so the next
                        // visit retries the load, and a connection-failure message is shown.
                        this.Dispatcher.Invoke(DispatcherPriority.Normal,
                           new ThreadStart(
                               delegate()
                               {
                                   ManagerApp.ListManager.HotPlugins.Clear();
                                   SetListEmptyInformation(Properties.Resources.String_Info_Title_ConnectFaild, Properties.Resources.String_Info_ConnectFaild);
                               }));
                    }
                  }
                  catch (Exception ex)
                  {
                      _Toolkit.OutputLog(ex);
                  }
                });
                thread.Start();

            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 显示在线插件
        /// </summary>
        private void SetListToOnline()
        {
            try
            {
                SearchPlugins = null;
                m_listBoxPluginInfos.Items.Clear();
                m_gridListInfo.Visibility = Visibility.Collapsed;
                this.SetTab(TabType.List);
                m_buttonInport.Visibility = Visibility.Collapsed;
                // The online list follows the same steps as SetListToHot, with the online cache
                // file and the "all" query in place of the hot ones.
                ManagerApp.ListManager.CurrentList = ManagerApp.ListManager.OnlinePlugins;
                m_textBlockWait.Visibility = Visibility.Visible;

                // As in the hot-list worker, any exception here is caught, and the wait text can
                // then stay visible.
                Thread thread = new Thread(delegate()
                {
                    try
                    {
                        if (_Toolkit.CheckInternet())
                        {
                            // The load runs only when the list is empty. A filled online list is
                            // reused on each visit.
                            if (ManagerApp.ListManager.OnlinePlugins.Count == 0)
                            {
                                string content = string.Empty;
                                if (File.Exists(_Toolkit.GetFullPath(_Config.cfg_CacheOnlinePluginListFile)))
                                {
                                    using (FileStream fs = new FileStream(_Toolkit.GetFullPath(_Config.cfg_CacheOnlinePluginListFile), FileMode.Open, FileAccess.Read))
                                    {
                                        StreamReader sr = new StreamReader(fs);
                                        content = sr.ReadToEnd();
                                    }
                                }
                                else
                                {
                                    string url = _WebAPIs.GetOnlineUrl("all");
                                    content = _Toolkit.GetWebContent(url);
                                }
                                // Empty content leaves the list empty, and the empty-data message
                                // is shown.
                                if (content.Length > 0)
                                {
                                    XmlDocument doc = new XmlDocument();
                                    doc.LoadXml(content);
                                    XmlNode node = doc.ChildNodes[1];
                                    ManagerApp.ListManager.OnlinePlugins.FromXml(node.OuterXml);
                                }
                            }
                            // The list is drawn only if the user is still on the online tab when
                            // loading finishes.
                            if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.OnlinePlugins)
                            {
                                this.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(delegate()
                                {
                                    if (ManagerApp.ListManager.CurrentList.Count > 0)
                                    {
                                        this.FillToListBox(ManagerApp.ListManager.CurrentList as Plugins);
                                    }
                                    else
                                    {
                                        SetListEmptyInformation(Properties.Resources.String_Info_Title_ListEmpty, Properties.Resources.String_Info_DataNotFound);
                                    }
                                }));
                            }
                        }
                        else if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.OnlinePlugins)
                        {
                            this.Dispatcher.Invoke(DispatcherPriority.Normal,
                                new ThreadStart(
                                    delegate()
                                    {
                                        ManagerApp.ListManager.OnlinePlugins.Clear();
                                        SetListEmptyInformation(Properties.Resources.String_Info_Title_ConnectFaild, Properties.Resources.String_Info_ConnectFaild);
                                    }));
                        }
                    }
                    catch
                    {
                    }

                });
                thread.Start();

            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 显示待发布插件
        /// </summary>
        private void SetListToUpload()
        {
            try
            {
                // A user who is not logged in is prompted first. The cookie is then checked, so
                // the release list opens only after a successful login.
                if (!_Config.User.IsLogin) 
                {
                    ShowLogin();
                }
                if (_Config.User.Cookie != null && _Config.User.Cookie.Length > 0)
                {
                    SearchPlugins = null;
                    m_listBoxPluginInfos.Items.Clear();
                    m_gridListInfo.Visibility = Visibility.Collapsed;
                    this.SetTab(TabType.List);
                    ManagerApp.ListManager.CurrentList = ManagerApp.ListManager.ReleasePlugins;
                    // The release list is drawn synchronously from memory. If it is empty, an
                    // explanatory message is shown in place of items.
                    FillToListBox((Plugins)ManagerApp.ListManager.CurrentList);
                    if (ManagerApp.ListManager.CurrentList.Count == 0)
                    {
                        SetListEmptyInformation(Properties.Resources.String_Info_Title_NoPluginToRelease, Properties.Resources.String_Info_NoPluginToRelease);
                    }
                    // 显示导入安装包，导入之后可以进行发布操作
                    m_buttonInport.Visibility = System.Windows.Visibility.Visible;
                    m_buttonInport.Content = Properties.Resources.String_ImportFileUpload;

                }
                else
                {
                    // Without a login the list is not switched, so the tab highlight is moved back
                    // to the list still shown.
                    SetDockPanelTabButtonCheckState();
                }


            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// WindowMainDockPanel顶部按钮事件，用于切换列表类型
        /// </summary>
        private void DockPanelTab_ButtonClick(object sender, RoutedEventArgs e)
        {
            // The wait cursor covers the switch. Exceptions are caught and logged, so the arrow
            // cursor at the end is always restored.
            this.Cursor = Cursors.Wait;
            try
            {
                SetListEmptyInformation(string.Empty, string.Empty);
                // Any tab switch resets the pager to a single first page. FillToListBox recomputes
                // the real totals once the list is drawn.
                m_pageControl.TotalPage = 1;
                m_pageControl.CurrentPage = 1;
                m_toolBarListType.Visibility = Visibility.Visible;
                if (e.Source == m_buttonLocal)
                {
                    // Local, Hot and All reapply the saved layout when Update or Release had
                    // forced List. Passing false means nothing is saved and no refresh runs here,
                    // because the code below redraws the list anyway.
                    if (m_needResotreListViewType)
                    {
                        SetListViewType((ListViewType)_Config.Setting.ListViewType, false);
                    }
                    SearchPlugins = null;
                    m_listBoxPluginInfos.Items.Clear();
                    m_gridListInfo.Visibility = Visibility.Collapsed;
                    this.SetTab(TabType.List);
                    // The local list is in memory, so it is drawn at once. The import button is
                    // labelled for installing a package.
                    ManagerApp.ListManager.CurrentList = ManagerApp.ListManager.LocalPlugins;
                    this.FillToListBox((Plugins)ManagerApp.ListManager.CurrentList);
                    m_buttonInport.Visibility = System.Windows.Visibility.Visible;
                    m_buttonInport.Content = Properties.Resources.String_ImportPackageInstall;
                }
                else if (e.Source == m_buttonHot)
                {
                    if (m_needResotreListViewType)
                    {
                        SetListViewType((ListViewType)_Config.Setting.ListViewType, false);
                    }
                    this.SetListToHot();
                }
                else if (e.Source == m_buttonAll)
                {
                    if (m_needResotreListViewType)
                    {
                        SetListViewType((ListViewType)_Config.Setting.ListViewType, false);
                    }
                    this.SetListToOnline();
                }
                else if (e.Source == m_buttonUpdate)
                {
                    // Update and Release always use the List layout. If Tile was saved, List is
                    // applied without saving, and the flag is set so the next Local, Hot or All
                    // click restores Tile.
                    if (_Config.Setting.ListViewType == (int)ListViewType.Tile)
                    {
                        SetListViewType(ListViewType.List, false);
                        m_needResotreListViewType = true;
                    }
                    m_toolBarListType.Visibility = Visibility.Collapsed;
                    SearchPlugins = null;
                    m_listBoxPluginInfos.Items.Clear();
                    m_gridListInfo.Visibility = Visibility.Collapsed;
                    this.SetTab(TabType.List);
                    // Hidden, not Collapsed, so the import button keeps its layout space on the
                    // update tab.
                    m_buttonInport.Visibility = Visibility.Hidden;
                    ManagerApp.ListManager.CurrentList = ManagerApp.ListManager.UpdatePlugins;
                    FillToListBox((Plugins)ManagerApp.ListManager.CurrentList);
                    if (ManagerApp.ListManager.CurrentList.Count == 0)
                    {
                        SetListEmptyInformation(Properties.Resources.String_Info_Title_NoPluginToUpdate, Properties.Resources.String_Info__NoPluginToUpdateTip);
                    }
                }

                else if (e.Source == m_buttonRelease)
                {
                    if (_Config.Setting.ListViewType == (int)ListViewType.Tile)
                    {
                        SetListViewType(ListViewType.List, false);
                        m_needResotreListViewType = true;
                    }
                    m_toolBarListType.Visibility = Visibility.Collapsed;
                    // The release tab, with its login check, is handled by SetListToUpload, after
                    // the layout toolbar has been hidden.
                    this.SetListToUpload();
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            this.Cursor = Cursors.Arrow;
        }

        private void RefreshListBox()
        {
            try
            {
                // Active search results win over the current list. They are cleared by tab
                // switches, the clear-search button and empty searches.
                if (SearchPlugins != null)
                {
                    FillToListBox(SearchPlugins);
                }
                else
                {
                    object listPlugins = ManagerApp.ListManager.CurrentList;
                    if (listPlugins != null && listPlugins is Plugins)
                    {
                        FillToListBox(listPlugins as Plugins);
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void FillToListBox(Plugins listPlugins)
        {
            try
            {
                SetListEmptyInformation(string.Empty, string.Empty);
                if (m_toolBarSort.Visibility != Visibility.Visible)
                {
                    m_toolBarSort.Visibility = Visibility.Visible;
                }
                m_listBoxPluginInfos.Items.Clear();
                // Fills one page, from StartIndex, stopping at ListCount items or the end of the
                // list. For example, with StartIndex 40, Count 45 and ListCount 20, items 40 to 44
                // are added and the page holds 5.
                for (int i = listPlugins.StartIndex; i < listPlugins.Count; i++)
                {
                    if (m_listBoxPluginInfos.Items.Count >= _Config.Setting.ListCount)
                    {
                        break;
                    }
                    Control item = null;
                    // The item type follows CurrentList, not the list being drawn, so search
                    // results appear with the item style of the tab they came from.
                    if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.LocalPlugins)
                    {
                        item = GetLocalListItem(listPlugins[i]);
                    }
                    else if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.OnlinePlugins || ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.HotPlugins)
                    {
                        item = GetOnlineListItem(listPlugins[i]);
                    }
                    else if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.ReleasePlugins)
                    {
                        item = new ListItemUpload(listPlugins[i]);
                    }
                    else if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.UpdatePlugins)
                    {
                        item = new ListItemUpdate(listPlugins[i]);
                    }
                    // A current list that matches none of these cases adds no items, leaving the
                    // page empty.
                    if (item != null)
                    {
                        m_listBoxPluginInfos.Items.Add(item);
                    }
                }
                // Runs after the items exist, so the restored SelectedIndex refers to controls
                // already in the list box, and the selection can then be scrolled into view.
                this.SetButtonListState(listPlugins);
                if (m_listBoxPluginInfos.SelectedItems.Count > 0)
                {
                    m_listBoxPluginInfos.ScrollIntoView(m_listBoxPluginInfos.SelectedItems[0]);
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            // Runs after the try block, so memory is flushed even when filling failed and was
            // logged.
            _Toolkit.FlushMemory();
        }

        private Control GetLocalListItem(Plugin plugin)
        {
            Control item = null;
            // An installed plugin, or one with no download entry under its name, gets a local item
            // in the saved layout. A plugin not installed but being downloaded gets an online item
            // instead.
            if (plugin.IsInstalled || ManagerApp.ListManager.Transport.DownloadInfos[plugin.PluginInfo.Name] == null)
            {
                if (_Config.Setting.ListViewType == (int)ListViewType.Tile)
                {
                    item = new TileListItemLocal(plugin);
                }
                else
                {
                    item = new ListItemLocal(plugin);
                }
            }
            else
            {
                item = this.GetOnlineListItem(plugin);
            }
            return item;
        }

        private Control GetOnlineListItem(Plugin plugin)
        {
            Control item = null;
            // Tile or list item by the saved layout value. Any value other than Tile gives the
            // list item.
            if (_Config.Setting.ListViewType == (int)ListViewType.Tile)
            {
                item = new TileListItemOnLine(plugin);
            }
            else
            {
                item = new ListItemOnLine(plugin);
            }
            return item;
        }

        private void SetButtonListState(Plugins listPlugins)
        {
            try
            {
                // Checks the button for the list's current sort field only if it is not already
                // checked, and moves the highlight background to it using the same 67 offset as
                // SetExplorerBackPosition.
                if (listPlugins.CurrentSortField == SortField.Name && _SortByName.IsChecked == false)
                {
                    m_gridExplorerCheckedBack.Width = Canvas.GetLeft(_SortByName) + 67;
                    _SortByName.IsChecked = true;
                }
                else if (listPlugins.CurrentSortField == SortField.Score && _SortByScore.IsChecked == false)
                {
                    m_gridExplorerCheckedBack.Width = Canvas.GetLeft(_SortByScore) + 67;
                    _SortByScore.IsChecked = true;
                }
                else if (listPlugins.CurrentSortField == SortField.DownloadCount && _SortByDownloadCount.IsChecked == false)
                {
                    m_gridExplorerCheckedBack.Width = Canvas.GetLeft(_SortByDownloadCount) + 67;
                    _SortByDownloadCount.IsChecked = true;
                }
                else if (listPlugins.CurrentSortField == SortField.UpdateTime && _SortByUpdateTime.IsChecked == false)
                {
                    m_gridExplorerCheckedBack.Width = Canvas.GetLeft(_SortByUpdateTime) + 67;
                    _SortByUpdateTime.IsChecked = true;
                }
                // Restores the selection stored by the SelectionChanged handler. Since Items.Clear
                // raised no added-item event, this index is the one chosen before the redraw.
                m_listBoxPluginInfos.SelectedIndex = listPlugins.SelectedIndex;

                if (m_isChangePage == false)
                {
                    // Whole-list paging. For example, with Count 45 and ListCount 20, TotalPage is
                    // ceil(2.25) = 3. With StartIndex 40, CurrentPage is floor(40/20)+1 = 3.
                    m_pageControl.TotalPage = (int)Math.Ceiling((double)listPlugins.Count / (double)_Config.Setting.ListCount);
                    m_pageControl.CurrentPage = (int)Math.Floor((double)listPlugins.StartIndex / (double)_Config.Setting.ListCount) + 1;
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_buttonSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A search runs only with text and a non-empty current list. Otherwise the search
                // is dropped and the plain current list is redrawn.
                if (m_textboxSearch.Text.Length > 0 && ManagerApp.ListManager.CurrentList.Count > 0)
                {
                    // An empty result list is assigned first, so if the server returns nothing the
                    // banner shows 0 results and an empty list is drawn.
                    SearchPlugins = new Plugins();
                    ManagerApp.ListManager.KeyWord = m_textboxSearch.Text;
                    if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.OnlinePlugins || ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.HotPlugins)
                    {

                        // The hot and online tabs search on the server by caption. The last
                        // argument tells the server whether the hot tab is active. The reply is
                        // parsed from its second top-level node, as when the lists load.
                        string url = _WebAPIs.GetSearchUrl(m_textboxSearch.Text, "caption", true, ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.HotPlugins);
                        string content = _Toolkit.GetWebContent(url);
                        if (content.Length > 0)
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.LoadXml(content);
                            XmlNode node = doc.ChildNodes[1];
                            Plugins searchResult = new Plugins();
                            searchResult.FromXml(node.OuterXml);
                            SearchPlugins = searchResult;
                        }
                    }
                    else
                    {
                        // The other tabs search the in-memory list. If the result is not a Plugins
                        // instance, the cast yields null and the banner is hidden.
                        SearchPlugins = ManagerApp.ListManager.CurrentList.Search(m_textboxSearch.Text) as Plugins;
                    }

                    FillToListBox(SearchPlugins);
                }
                else
                {
                    SearchPlugins = null;
                    RefreshListBox();
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_buttonClearSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchPlugins = null;
                m_gridListInfo.Visibility = Visibility.Collapsed;
                m_textboxSearch.Text = string.Empty;
                m_textboxSearch.Focus();
                ManagerApp.ListManager.KeyWord = string.Empty;
                // On the online tab the full list is reloaded from the server if it is empty, then
                // drawn directly. Other tabs redraw through RefreshListBox, which now ignores the
                // cleared search.
                if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.OnlinePlugins)
                {
                    if (ManagerApp.ListManager.OnlinePlugins == null || ManagerApp.ListManager.OnlinePlugins.Count == 0)
                    {
                        string url = _WebAPIs.GetOnlineUrl("all");
                        string content = _Toolkit.GetWebContent(url);
                        if (content.Length > 0)
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.LoadXml(content);
                            XmlNode node = doc.ChildNodes[1];
                            ManagerApp.ListManager.OnlinePlugins.FromXml(node.OuterXml);
                        }
                    }
                    FillToListBox(ManagerApp.ListManager.OnlinePlugins);
                }
                else
                {
                    RefreshListBox();
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_textboxSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter runs the same handler as the search button. That handler does not use its
                // event argument, so null is passed.
                m_buttonSearch_Click(sender, null);
            }
        }

        private void m_textboxSearch_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // The search box border image changes with focus: the normal image on losing
                // focus, the focused one on gaining it.
                BitmapImage bitmapImage = new BitmapImage(new Uri("pack://application:,,,/Resources/Img_SearchBorderNormal.png"));
                ImageBrush backgroundBrush = new ImageBrush(bitmapImage);
                m_gridSearch.Background = backgroundBrush;
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_textboxSearch_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                BitmapImage bitmapImage = new BitmapImage(new Uri("pack://application:,,,/Resources/Img_SearchBorderFocused.png"));
                ImageBrush backgroundBrush = new ImageBrush(bitmapImage);
                m_gridSearch.Background = backgroundBrush;
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void ToolBarSortButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The click is marked handled so it does not bubble further up the toolbar.
                e.Handled = true;
                Plugins ListForSort = null;
                // Sorting applies to the displayed search results when there are any, otherwise to
                // the current list.
                if (SearchPlugins != null)
                {
                    ListForSort = SearchPlugins;
                }
                else
                {
                    ListForSort = ManagerApp.ListManager.CurrentList as Plugins;
                }
                if (ListForSort != null)
                {
                    SortField sortField = SortField.Name;
                    bool isAsc = true;
                    if (e.Source == _SortByName)
                    {
                        sortField = SortField.Name;
                        // Only the Name button can pass isAsc false. It passes true when Name is
                        // already the field and the list is not reversed, and false otherwise. The
                        // other buttons always pass true.
                        isAsc = ListForSort.CurrentSortField == sortField && !ListForSort.IsRevert;
                    }
                    else if (e.Source == _SortByScore)
                    {
                        sortField = SortField.Score;
                    }
                    else if (e.Source == _SortByDownloadCount)
                    {
                        sortField = SortField.DownloadCount;
                    }
                    else if (e.Source == _SortByUpdateTime)
                    {
                        sortField = SortField.UpdateTime;
                    }
                    double clickDeltaSeconds = (DateTime.Now - m_sortClickTime).TotalSeconds;
                    // A new field is always sorted. The current field is sorted again only when it
                    // is Name and at least 0.5 seconds have passed. For example, a second Score
                    // click while Score is current does nothing.
                    if (ListForSort.CurrentSortField == SortField.Name && clickDeltaSeconds > 0.5
                        || ListForSort.CurrentSortField != sortField)
                    {
                        // The saved selection on CurrentList is dropped before sorting, because
                        // after reordering the old index would point at a different plugin.
                        ManagerApp.ListManager.CurrentList.SelectedIndex = -1;
                        ListForSort.Sort(sortField, isAsc);
                        if (ListForSort.Count > 0)
                        {
                            FillToListBox(ListForSort);
                        }
                    }
                }
                // The click time is updated for every click, including ignored ones, so quick
                // repeated Name clicks keep resetting the half-second window.
                m_sortClickTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_listBoxPluginInfos_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            UserControl control = m_listBoxPluginInfos.SelectedItem as UserControl;
            if (control != null && e.ChangedButton == MouseButton.Left)
            {
                Point position = e.GetPosition(control);
                // Opens the plugin only if the click falls within the item's Width. If that Width
                // is unset (NaN), the comparison is false and nothing opens.
                if (position.X < control.Width)
                {
                    // On the release list a double-click opens the upload tab for the clicked
                    // plugin. Elsewhere it opens the detail tab for the selection.
                    if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.ReleasePlugins)
                    {
                        SetTab(TabType.Upload, (control as IPluginList).Plugin);
                    }
                    else
                    {
                        SetTab(TabType.Detail);
                    }

                }
            }
        }

        public void SetListEmptyInformation(string title, string msg)
        {
            try
            {
                // Null and empty both count as "no message". Both empty clears the overlay.
                // Otherwise the overlay is shown over a pale list background. The wait text is
                // hidden in both cases.
                if ((title == null || title == string.Empty) && (msg == null || msg == string.Empty))
                {
                    m_textBlockWait.Visibility = Visibility.Collapsed;
                    m_infoControlList.Visibility = Visibility.Collapsed;
                    m_listBoxPluginInfos.Background = SystemColors.WindowBrush;
                }
                else
                {
                    m_textBlockWait.Visibility = Visibility.Collapsed;
                    m_listBoxPluginInfos.Background = new SolidColorBrush(Colors.AliceBlue);
                    m_infoControlList.Visibility = Visibility.Visible;
                    m_infoControlList.Title = title;
                    m_infoControlList.Message = msg;
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        public void SetTabInformation(string title, string msg)
        {
            try
            {
                // Replaces whatever tab is in the container with a new information panel holding
                // the title and message.
                InformationControl infomationControl = new InformationControl(title, msg);
                this.m_borderContainer.Child = infomationControl;
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        public void SetTab(TabType tabType)
        {
            // Uses the plugin of the selected item. With no selection, null is passed, which the
            // Detail and Upload branches then receive as their plugin.
            IPluginList item = m_listBoxPluginInfos.SelectedItem as IPluginList;
            if (item != null)
            {
                this.SetTab(tabType, item.Plugin);
            }
            else
            {
                this.SetTab(tabType, null);
            }
        }

        public void SetTab(TabType tabType, Plugin plugin)
        {
            try
            {
                CurrentTabType = tabType;
                // The list grid is put back only if it is not already the container content, so a
                // repeated List request leaves the visual tree alone.
                if (tabType == TabType.List && this.m_borderContainer.Child != m_girdMainList)
                {
                    this.m_borderContainer.Child = m_girdMainList;
                }
                else if (tabType == TabType.Detail)
                {
                    TabDetail detail = new TabDetail(plugin);
                    this.m_borderContainer.Child = detail;
                }
                else if (tabType == TabType.About)
                {
                    this.m_borderContainer.Child = new TabAbout();
                }
                else if (tabType == TabType.Upload)
                {
                    // Upload requires a plugin, because the upload entry is looked up by the
                    // plugin's name.
                    UploadInfo uploadInfo = ManagerApp.ListManager.Transport.UploadInfos[plugin.PluginInfo.Name];
                    TabUpload uploadPlugin = null;
                    // A new upload tab opens only for a plugin with no upload entry, or one whose
                    // upload has not begun. An unstarted entry reopens with its saved file name. A
                    // running upload leaves the container unchanged.
                    if (uploadInfo == null || !uploadInfo.IsBeginUpload)
                    {
                        if (uploadInfo != null)
                        {
                            uploadPlugin = new TabUpload(plugin, uploadInfo.UploadData.FileName);
                        }
                        else
                        {
                            uploadPlugin = new TabUpload(plugin, null);
                        }
                        this.m_borderContainer.Child = uploadPlugin;
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_panelHotWord_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only clicks that land on a TextBlock count. Its text becomes the search query,
                // and the search button handler runs with null arguments.
                TextBlock textBlock = e.Source as TextBlock;
                if (textBlock != null)
                {
                    m_textboxSearch.Text = textBlock.Text;
                    m_buttonSearch_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        #region 拖动文件操作

        protected override void OnDragOver(System.Windows.DragEventArgs e)
        {
            // The default is no drop, marked handled. Only a drag of exactly one file with a .zip
            // extension, in any letter case, gets the Link effect.
            e.Effects = DragDropEffects.None;
            e.Handled = true;

            try
            {
                string format = System.Windows.DataFormats.FileDrop;
                if (e.Data.GetDataPresent(format))
                {
                    string[] data = e.Data.GetData(format) as string[];
                    if (data != null && data.Length == 1)
                    {
                        if (System.IO.Path.GetExtension(data[0]).ToLower() == ".zip")
                        {
                            e.Effects = DragDropEffects.Link;
                            e.Handled = true;
                        }
                    }
                }
            }
            catch(Exception)
            {
            }
        }

        protected override void OnDrop(System.Windows.DragEventArgs e)
        {
            try
            {
                string format = System.Windows.DataFormats.FileDrop;
                e.Effects = DragDropEffects.None;
                e.Handled = true;
                // The drop applies the same single-zip rule as OnDragOver. The file is handed to a
                // modal import window owned by this window.
                if (e.Data.GetDataPresent(format))
                {
                    string[] data = e.Data.GetData(format) as string[];
                    if (data != null && data.Length == 1)
                    {
                        //导入 
                        if (System.IO.Path.GetExtension(data[0]).ToLower() == ".zip")
                        {
                            WindowImport windowImport = new WindowImport(data[0]);
                            windowImport.Owner = this;
                            windowImport.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }
        #endregion

        private void m_checkBoxHideBasePlugin_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ManagerApp.ListManager.LocalPlugins.Count > 0)
                {
                    // Iterates from the end, so RemoveAt(i) does not shift items that are still to
                    // be checked. Every plugin with a negative ID is moved to LocalHidePlugins.
                    for (int i = ManagerApp.ListManager.LocalPlugins.Count - 1; i >= 0; i--)
                    {
                        if (ManagerApp.ListManager.LocalPlugins[i].PluginInfo.ID < 0)
                        {
                            ManagerApp.ListManager.LocalHidePlugins.Add(ManagerApp.ListManager.LocalPlugins[i]);
                            ManagerApp.ListManager.LocalPlugins.RemoveAt(i);
                        }
                    }
                    // When there were local plugins, the list is sorted on its current field with
                    // false here, and then sorted again below with its IsRevert value.
                    ManagerApp.ListManager.LocalPlugins.Sort(ManagerApp.ListManager.LocalPlugins.CurrentSortField, false);
                }

                ManagerApp.ListManager.LocalPlugins.Sort(ManagerApp.ListManager.LocalPlugins.CurrentSortField, ManagerApp.ListManager.LocalPlugins.IsRevert);
                // The view goes back to the first page, since hiding plugins can leave the old
                // start index past the end of the list.
                ManagerApp.ListManager.LocalPlugins.StartIndex = 0;
                this.RefreshListBox();
                // Settings are saved after every toggle, so the setting persists across sessions.
                _Config.Setting.Save();
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_checkBoxHideBasePlugin_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ManagerApp.ListManager.LocalHidePlugins.Count > 0)
                {
                    // The reverse of the Checked handler. Hidden plugins with negative IDs are
                    // moved back to the local list, iterating backwards for the same RemoveAt
                    // reason.
                    for (int i = ManagerApp.ListManager.LocalHidePlugins.Count - 1; i >= 0; i--)
                    {
                        if (ManagerApp.ListManager.LocalHidePlugins[i].PluginInfo.ID < 0)
                        {
                            ManagerApp.ListManager.LocalPlugins.Add(ManagerApp.ListManager.LocalHidePlugins[i]);
                            ManagerApp.ListManager.LocalHidePlugins.RemoveAt(i);
                        }
                    }
                }

                // Re-sorting puts the returned plugins in their places under the current sort
                // field and direction. The view then returns to the first page.
                ManagerApp.ListManager.LocalPlugins.Sort(ManagerApp.ListManager.LocalPlugins.CurrentSortField, ManagerApp.ListManager.LocalPlugins.IsRevert);
                ManagerApp.ListManager.LocalPlugins.StartIndex = 0;
                this.RefreshListBox();
                _Config.Setting.Save();
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_stackPanelFormHeader_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The header buttons share one routed Click handler and are told apart by
                // e.Source.
                if (e.Source == m_buttonLogin)
                {
                    // Logging out only empties the cookie, and SetLoginState then reflects it.
                    // When logged out, the display is refreshed first, and then the login dialog
                    // opens.
                    if (_Config.User != null && _Config.User.Cookie.Length > 0)
                    {
                        _Config.User.Cookie = string.Empty;
                        SetLoginState();
                    }
                    else
                    {
                        SetLoginState();
                        ShowLogin();
                    }
                }

                else if (e.Source == m_buttonSetting)
                {
                    WindowSetting windowSetting = new WindowSetting();                    
                    windowSetting.Owner = this;
                    windowSetting.ShowDialog();
                }
                else if (e.Source == m_buttonMinimize)
                {
                    this.WindowState = System.Windows.WindowState.Minimized;

                }
                else if (e.Source == m_buttonMaximize)
                {
                    this.WindowState = System.Windows.WindowState.Maximized;
                }

                else if (e.Source == m_buttonRestore)
                {
                    this.WindowState = System.Windows.WindowState.Normal;
                }
                else if (e.Source == m_buttonClose)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_imageLogo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _Toolkit.OpenInBrowser(_WebAPIs.WebHomePageUrl);
        }

        private void m_buttonInport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // On the local tab the chosen package is installed (isUpload false). On the
                // release tab it opens an upload tab (isUpload true), but only after a login check
                // that can prompt the user.
                if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.LocalPlugins)
                {
                     OpenFileDialog openFileDlg = new OpenFileDialog();
                     openFileDlg.Filter = Properties.Resources.String_Filter_PluginPackage;
                    if (openFileDlg.ShowDialog()==true)
                    {
                        ImportPackage(openFileDlg.FileName, false);
                    }
                }
                else if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.ReleasePlugins)
                {
                    if (!_Config.User.IsLogin)
                    {
                        ManagerApp.WindowMain.ShowLogin();
                    }
                    // IsLogin is checked again after the prompt, so a cancelled login opens no
                    // file dialog.
                    if (_Config.User.IsLogin)
                    {
                        OpenFileDialog openFileDlg = new OpenFileDialog();
                        openFileDlg.Filter = Properties.Resources.String_Filter_PluginPackage;
                        if (openFileDlg.ShowDialog()==true)
                        {
                            ImportPackage(openFileDlg.FileName, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }

        }

        private void m_toolBarListType_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list button selects the List layout, and any other source selects Tile. Both
                // count as user changes, so the choice is saved and the list redrawn.
                if (e.Source == m_buttonListTypeList)
                {
                    SetListViewType(ListViewType.List, true);
                }
                else
                {
                    SetListViewType(ListViewType.Tile, true);
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void SetListViewType(ListViewType listViewType, bool isByUserChange)
        {
            try
            {
                FrameworkElementFactory factoryPanel = null;
                object itemStyle = null;
                if (listViewType == ListViewType.List)
                {
                    // List layout uses a plain WrapPanel with the list item style.
                    factoryPanel = new FrameworkElementFactory(typeof(WrapPanel));
                    itemStyle = this.TryFindResource("Style_ListBoxItemList");
                }
                else
                {
                    // Tile layout uses FillWrapPanel with item widths between 202 and 260, a
                    // 10-unit outer margin, 5 between items and 8 between rows, plus the tile item
                    // style.
                    factoryPanel = new FrameworkElementFactory(typeof(FillWrapPanel));
                    factoryPanel.SetValue(FillWrapPanel.MaxItemWidthProperty, 260D);
                    factoryPanel.SetValue(FillWrapPanel.MinItemWidthProperty, 202D);
                    factoryPanel.SetValue(FillWrapPanel.MarginProperty, new Thickness(10D)); //由于属性继承问题，在此设置容器属性
                    factoryPanel.SetValue(FillWrapPanel.ItemMarginProperty, 5D);
                    factoryPanel.SetValue(FillWrapPanel.RowMarginProperty, 8D);
                    itemStyle = this.TryFindResource("Style_ListBoxItemTile");
                }
                // A new ItemsPanelTemplate replaces the panel for every item. The container style
                // changes only when the resource is found and is a Style.
                m_listBoxPluginInfos.ItemsPanel = new ItemsPanelTemplate(factoryPanel);
                if (itemStyle != null && itemStyle is Style)
                {
                    m_listBoxPluginInfos.ItemContainerStyle = itemStyle as Style;
                }
                // The layout is saved and the list redrawn only when it differs from the saved
                // value and the user chose it. Forced layouts from tab switches apply the panel
                // but leave the setting and the current items alone.
                if (_Config.Setting.ListViewType != (int)listViewType)
                {
                    if (isByUserChange)
                    {
                        _Config.Setting.ListViewType = (int)listViewType;
                        _Config.Setting.Save();
                        this.RefreshListBox();
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }



    }
}
