/*
 * A borderless dialog for commenting on the given plugin. OK is enabled only once the trimmed text
 * reaches the configured minimum length, and clicking it sends the comment through the web API
 * with the user's ID and cookie, then closes the dialog with a true result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PluginsManager
{
    /// <summary>
    /// WindowComment.xaml 的交互逻辑
    /// </summary>
    public partial class WindowComment : WindowNoBorder
    {
        private PluginInfo m_plubinInfo;

        public WindowComment(PluginInfo pluginInfo)
        {
            m_plubinInfo = pluginInfo;
            InitializeComponent();
        }

        #region 内部函数及事件

        /// <summary>
        /// 窗口加载
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            m_textBoxComment.Focus();
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void m_buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _Toolkit.GetWebContent(
                    _WebAPIs.GetGiveCommentUrl(_Config.User.ID, m_plubinInfo.ID, string.Empty, m_textBoxComment.Text),
                    _Config.User.Cookie);
                // Reached only if the request does not throw. Setting DialogResult closes a window
                // shown with ShowDialog, while an exception leaves the dialog open with the text
                // kept.
                this.DialogResult = true;
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void m_buttonClose_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 移动
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The left-button check matters because DragMove throws when the left button is not
            // pressed; a maximized window is not dragged.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (e.GetPosition(this).Y < 45 && this.WindowState != WindowState.Maximized)    //  只有标题区域才能拖拽
                {
                    this.DragMove();
                }
            }
        }

        /// <summary>
        /// 评论内容改变（用于控制发布按钮状态）
        /// </summary>
        private void m_textBoxComment_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // With a minimum of 5, "  abc  " trims to 3 characters and keeps OK disabled.
                m_buttonOK.IsEnabled = (m_textBoxComment.Text.Trim().Length >= _Config.param_MinCommentCount);
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        #endregion
    }
}
