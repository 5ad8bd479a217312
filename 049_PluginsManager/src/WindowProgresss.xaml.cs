/*
 * Progress window that runs a worker thread supplied through DoWorkThread. The thread must be
 * assigned before the window loads, because Window_Loaded is what starts it. The worker updates
 * TitleMessage and Value from its own thread, and the setters pass those updates to the UI thread.
 * The close and cancel buttons suspend the worker while asking for confirmation, then either abort
 * it and close with false, or let it continue.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Threading;


namespace PluginsManager
{
    /// <summary>
    /// WindowProgresss.xaml 的交互逻辑
    /// </summary>
    public partial class WindowProgresss : Window
    {
        private Thread m_doWorkThread;

        /// <summary>
        /// 下载进度窗口实例化
        /// </summary>
        public WindowProgresss()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗口加载后执行该方法
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
// ReSharper disable once EmptyGeneralCatchClause
            try
            {
                // An unstarted thread passes this check and is started; if the thread was already
                // started, Start throws ThreadStateException and the empty catch discards it.
                if (m_doWorkThread != null && m_doWorkThread.ThreadState != ThreadState.Running)
                {
                    m_doWorkThread.Start();
                }
            }
                // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
                
            }
        }
        /// <summary>
        /// 执行下载等工作的线程
        /// </summary>
        public Thread DoWorkThread
        {
            get
            {
                return m_doWorkThread;
            }
            set
            {
                m_doWorkThread = value;
            }
        }

        /// <summary>
        /// 当前工作的主提示信息
        /// </summary>
        public string TitleMessage
        {
            get
            {
                return m_textBlockTitleMessage.Text;
            }
            set
            {
// ReSharper disable once AssignNullToNotNullAttribute
                Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(delegate
                {
                    try
                    {
                        m_textBlockTitleMessage.Text = value;
                    }
                    catch (Exception ex)
                    {
                        _Toolkit.OutputLog(ex);
                    }
                }));
            }
        }

        /// <summary>
        /// 当前进度条的值
        /// </summary>
        public double Value
        {
            get
            {
                return m_progressBarImport.Value;
            }
            set
            {
// ReSharper disable once AssignNullToNotNullAttribute
                Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(delegate
                {
                    try
                    {
                        m_progressBarImport.Value = value;
                    }
                    catch (Exception ex)
                    {
                        _Toolkit.OutputLog(ex);
                    }
                }));
            }
        }

        /// <summary>
        /// 刷新进度信息
        /// </summary>
        /// <param name="message">提示信息</param>
        /// <param name="value">进度条的值</param>
        public void UpdateValue(string message, double value)
        {
            try
            {
                // Goes through the Value setter, so it may be called from the worker thread.
                Value = value;
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }
        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void m_buttonClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The worker is suspended so it makes no progress while the confirmation box is
                // open.
                m_doWorkThread.Suspend();
                if (MessageBox.Show(Properties.Resources.String_Msg_ConfirmCancel, Properties.Resources.String_Title, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Resume must come before Abort, because aborting a suspended thread throws
                    // ThreadStateException; DialogResult false then closes the window.
                    m_doWorkThread.Resume();
                    m_doWorkThread.Abort();
                    DialogResult = false;
                }
                else
                {
                    // Declining resumes the worker so the work carries on.
                    m_doWorkThread.Resume();
                    DialogResult = null;
                }
            }
            catch (Exception ex)
            {
                // A null DoWorkThread, or a thread in a state that cannot be suspended, ends up
                // here and is only logged.
                _Toolkit.OutputLog(ex);
            }

        }
        /// <summary>
        /// 鼠标按下
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (e.GetPosition(this).Y < 45 && this.WindowState != System.Windows.WindowState.Maximized)
                    this.DragMove();
            }
        }
        /// <summary>
        /// 取消下载
        /// </summary>
        private void m_buttonCancle_Click(object sender, RoutedEventArgs e)
        {
            // Cancel and close share one confirmation path.
            m_buttonClose_Click(sender, e);
        }
    }
}
