/*
 * Dialog that confirms importing a package file and passes it to
 * ManagerApp.WindowMain.ImportPackage. The flag passed is true only when the upload radio button
 * is checked, and the dialog closes with DialogResult true once the call returns. The upload
 * choice needs a logged-in user, so the login window is offered first when needed. OK is enabled
 * once the score control reports a change, and the top strip of the window works as a drag handle.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.IO;

namespace PluginsManager
{
    /// <summary>
    /// WindowImport.xaml 的交互逻辑
    /// </summary>
    public partial class WindowImport : Window
    {
        private string m_filePath;
        /// <summary>
        /// 导入控件实例化
        /// </summary>
        /// <param name="filePath">导入文件的路径</param>
        public WindowImport(string filePath)
        {
            m_filePath = filePath;
            InitializeComponent();
            m_textBlockInfo.Text = string.Format(Properties.Resources.String_ImportFile, System.IO.Path.GetFileName(filePath));
        }

        private void m_scoreContrl_SocreChanged(object sender, EventArgs e)
        {
            try
            {
                m_buttonOK.IsEnabled = true;
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }
        /// <summary>
        /// 窗口加载
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// 确定按钮
        /// </summary>
        private void m_buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // IsChecked is a nullable bool, so comparing it to true treats an undetermined
                // state as not checked.
                if (this.m_radioButtonUpload.IsChecked == true)
                {
                    if (!_Config.User.IsLogin)
                    {
                        ManagerApp.WindowMain.ShowLogin();
                    }
                    // Checked again because ShowLogin may or may not leave the user logged in; if
                    // it does not, the dialog closes with false and nothing is imported.
                    if (_Config.User.IsLogin)
                    {
                        ManagerApp.WindowMain.ImportPackage(m_filePath, true);
                        this.DialogResult = true;
                    }
                    else
                    {
                        this.DialogResult = false;
                    }
                }
                else
                {
                    ManagerApp.WindowMain.ImportPackage(m_filePath, false);
                    this.DialogResult = true;
                }
            }
            catch (Exception ex)
            {
                // If ImportPackage throws, the exception is logged and DialogResult is never set,
                // so the window stays open.
                _Toolkit.OutputLog(ex);
            }


        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void m_buttonClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        /// <summary>
        /// 控制点击标题栏拖动窗口
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Only presses within the top 45 pixels start a drag, and never while the window
                // is maximized.
                if (e.GetPosition(this).Y < 45 && this.WindowState != System.Windows.WindowState.Maximized)
                    this.DragMove();
            }
        }
        private void m_textBoxComment_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

    }
}
