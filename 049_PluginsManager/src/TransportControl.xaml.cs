/*
 * Shows one transfer, a download or an upload, as a progress bar, a status text, a run button and
 * a remove button. Assigning TransInfo registers the control's StateChanged and Step handlers on
 * the transfer and detaches them from the previous one. Because these handlers may be called from
 * the transfer's thread, every UI update goes through the control's dispatcher. Step throttles
 * progress redraws to about two per second, while state changes relabel the run button. The run
 * button pauses, resumes or retries the transfer, and installs a finished download.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace PluginsManager
{
    public partial class TransportControl : UserControl
    {
        /// <summary>
        /// Transfer being shown; when it is null, SetState collapses the control.
        /// </summary>
        private TransInfoBase m_transInfo;
        /// <summary>
        /// Time of the last progress redraw, used by Step for throttling.
        /// </summary>
        private DateTime m_dateTime;

        public TransportControl()
        {
            this.InitializeComponent();
            m_dateTime = DateTime.Now;
        }

        #region Private Method
        /// <summary>
        /// 上传、下载的时间
        /// </summary>
        /// <param name="sender"></param>
        private void Step(object sender)
        {
            // Redraws only when more than 500 ms have passed since the last redraw, so frequent
            // progress callbacks cost at most about two redraws per second.
            if ((DateTime.Now - m_dateTime).TotalMilliseconds > 500)
            {
                UpdateInfo();
                m_dateTime = DateTime.Now;
            }
        }

        /// <summary>
        /// 更新控件状态
        /// </summary>
        public void UpdateInfo()
        {
            try
            {
                // Invoke runs the update on the UI thread and waits for it, so callers on a
                // transfer thread can call this directly.
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(() =>
                {
                    try
                    {
                        double percentage = m_transInfo.Percentage;

                        m_progressBar.Value = percentage;
                        // 0 prints as "0%", 100 as the completed text, and anything else with two
                        // decimals; for example, 37.5 gives "37.50%".
                        if (percentage == 0)
                        {
                            m_textBlockProgress.Text = string.Format("{0}%", percentage.ToString());
                        }
                        else if (percentage == 100)
                        {
                            m_textBlockProgress.Text = Properties.Resources.String_ProgressOK;
                        }
                        else
                        {
                            m_textBlockProgress.Text = string.Format("{0}%", percentage.ToString("f2"));
                        }
                        // A failed or unknown state replaces the percentage text with the failure
                        // message.
                        if (m_transInfo.CurrentState == TransInfoBase.State.Faild || m_transInfo.CurrentState == TransInfoBase.State.Unknow)
                        {
                            m_textBlockProgress.Text = Properties.Resources.String_Unsuccessfull;
                        }
                    }
                    catch (Exception ex)
                    {
                        _Toolkit.OutputLog(ex);
                    }
                }));
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 状态改变时响应方法
        /// </summary>
        /// <param name="sender"></param>
        private void StateChanged(object sender)
        {
            SetState();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 传输信息，修改时修改界面信息
        /// </summary>
        public TransInfoBase TransInfo
        {
            get
            {
                return m_transInfo;
            }
            set
            {
                // Handlers are removed from the old transfer first, so it no longer updates this
                // control after being replaced.
                if (m_transInfo != null)
                {
                    m_transInfo.StateChanged.Remove(StateChanged);
                    m_transInfo.Step.Remove(Step);
                }
                m_transInfo = value;
                if (m_transInfo != null)
                {
                    // The Contains checks avoid registering the same handler twice when the same
                    // transfer is assigned again.
                    if (!value.StateChanged.Contains(StateChanged))
                    {
                        value.StateChanged.Add(StateChanged);
                    }
                    if (!value.Step.Contains(Step))
                    {
                        value.Step.Add(Step);
                    }

                    // Applies the new transfer's state and progress at once instead of waiting for
                    // its first callback.
                    SetState();
                    UpdateInfo();
                }
            }
        }
        #endregion

        /// <summary>
        /// 设置控件显示状态
        /// </summary>
        private void SetState()
        {
            try
            {
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(() =>
                {
                    try
                    {
                        // A null transfer collapses the control instead of leaving old progress
                        // visible.
                        if (m_transInfo != null)
                        {
                            this.Visibility = Visibility.Visible;
                            m_progressBar.Value = m_transInfo.Percentage;
                            m_buttonDownloadRun.IsEnabled = true;
                            // A finished download offers installation on the button. A finished
                            // upload disables the button and labels it as done.
                            if (m_transInfo.CurrentState == TransInfoBase.State.Finish)
                            {
                                if (m_transInfo is DownloadInfo)
                                {
                                    m_buttonDownloadRun.Content = Properties.Resources.String_Installation;
                                    m_textBlockProgress.Text = Properties.Resources.String_ProgressOK;
                                }
                                else
                                {
                                    m_buttonDownloadRun.IsEnabled = false;
                                    m_buttonDownloadRun.Content = Properties.Resources.String_ProgressOK;
                                }
                            }
                            else if (m_transInfo.CurrentState == TransInfoBase.State.Run)
                            {
                                // Running shows Pause, and paused or stopped shows Continue.
                                // Failed shows Retry plus a message specific to upload or
                                // download.
                                m_buttonDownloadRun.Content = Properties.Resources.String_Pause;
                            }
                            else if (m_transInfo.CurrentState == TransInfoBase.State.Pause || m_transInfo.CurrentState == TransInfoBase.State.Stop)
                            {
                                m_buttonDownloadRun.Content = Properties.Resources.String_Continue;
                            }
                            else if (m_transInfo.CurrentState == TransInfoBase.State.Faild)
                            {
                                m_buttonDownloadRun.Content = Properties.Resources.String_Retry;
                                if (m_transInfo is UploadInfo)
                                {
                                    m_textBlockProgress.Text = Properties.Resources.String_Msg_UploadUnsucess;
                                }
                                else if (m_transInfo is DownloadInfo)
                                {
                                    m_textBlockProgress.Text = Properties.Resources.String_DownLoadFaild;
                                }
                            }
                        }
                        else
                        {
                            this.Visibility = Visibility.Collapsed;
                        }
                    }
                    catch (Exception ex)
                    {
                        _Toolkit.OutputLog(ex);
                    }
                }));
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 开始/暂停按钮点击消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonRun_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each state maps to one action: running pauses, paused or stopped resumes, failed
                // or unknown restarts, and finished installs the file when the transfer is a
                // download.
                switch (m_transInfo.CurrentState)
                {
                    case TransInfoBase.State.Run:
                        m_transInfo.Pause();
                        break;
                    case TransInfoBase.State.Pause:
                    case TransInfoBase.State.Stop:
                        m_transInfo.Start();
                        break;
                    case TransInfoBase.State.Finish:
                        if (m_transInfo is DownloadInfo)
                        {
                            string message;
                            // On success, the download entry is removed by plugin name and the
                            // list is refreshed. On failure, a message box reports it and the
                            // entry stays.
                            if (_Toolkit.IntallPlugin(m_transInfo.FileFullName, true, out message, null))
                            {
                                ManagerApp.ListManager.Transport.DownloadInfos.Remove(m_transInfo.Plugin.PluginInfo.Name);
                                ManagerApp.WindowMain.SetStatusBarText(string.Format(Properties.Resources.String_Msg_InstallSucess, m_transInfo.Plugin.PluginInfo.Caption), true);
                                ManagerApp.WindowMain.RefreshListBox(true);
                                // The logo cache path is read before TransInfo is cleared, because
                                // clearing it sets m_transInfo to null.
                                string logoCachePath = _Config.GetCacheLogoPath(m_transInfo.Plugin.PluginInfo.ID);
                                TransInfo = null;
                                if (File.Exists(logoCachePath))
                                {
                                    File.Delete(logoCachePath);
                                }
                            }
                            else
                            {
                                MessageBox.Show(string.Format(Properties.Resources.String_Msg_InstallUnsucess, m_transInfo.Plugin.PluginInfo.Caption), Properties.Resources.String_Title);
                            }
                        }
                        // Counts are refreshed after any click on a finished transfer, including
                        // uploads, which otherwise do nothing here.
                        ManagerApp.WindowMain.RefreshDisplayCount();
                        break;
                    case TransInfoBase.State.Faild:
                    case TransInfoBase.State.Unknow:
                        m_transInfo.Start();
                        break;
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 删除按钮点击消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Keeps asking the transfer to stop, waiting up to 100 ms each round on its closed
                // signal, until it reports Stop, so the file is no longer being written when it is
                // deleted.
                while (TransInfo.CurrentState != TransInfoBase.State.Stop)
                {
                    m_transInfo.Stop();
                    m_transInfo.AutoResetClosed.WaitOne(100);
                }
                // Any partially or fully transferred file is deleted.
                if(File.Exists(m_transInfo.FileFullName))
                {
                    File.Delete(m_transInfo.FileFullName);
                }

                if (m_transInfo is DownloadInfo)
                {
                    ManagerApp.ListManager.Transport.DownloadInfos.Remove(m_transInfo.Plugin.PluginInfo.Name);
                    // Unless the current list is UpdatePlugins, a local entry with the same name
                    // and a positive ID is also removed from LocalPlugins.
                    if (ManagerApp.ListManager.CurrentList != ManagerApp.ListManager.UpdatePlugins)
                    {
                        Plugin plugin = ManagerApp.ListManager.LocalPlugins[m_transInfo.Plugin.PluginInfo.Name];
                        if (plugin != null && plugin.PluginInfo.ID > 0)
                        {
                            ManagerApp.ListManager.LocalPlugins.Remove(plugin);
                        }
                    }
                }
                else
                {
                    ManagerApp.ListManager.Transport.UploadInfos.Remove(m_transInfo.Plugin.PluginInfo.Name);
                    TransInfo = null;
                }
                // Detaching the transfer also collapses this control through SetState.
                TransInfo = null;
                ManagerApp.WindowMain.RefreshListBox(false);
                ManagerApp.WindowMain.RefreshDisplayCount();
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        #region 事件处理
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Runs only when the transport tab is current. The field is cleared directly rather
            // than through TransInfo, so neither the setter's handler removal nor SetState runs
            // here.
            if (ManagerApp.WindowMain.CurrentTabType == TabType.Transport)
            {
                m_transInfo = null;
                this.RemoveLogicalChild(this.LogicalChildren);
                this.Content = null;
            }
        }
        #endregion 事件处理
    }
}
