/*
 * Shows one IFunction as a row with its name, a status message, a progress bar and start/pause and
 * cancel buttons, inside a _FormTaskManager that owns the rows. The two-argument constructor binds
 * the function and manager and subscribes to FunctionCompleted. Because the function runs on a
 * Task started by Execute, completion updates are routed through InvokeRefresh so the labels and
 * bar are only touched on the control's own thread. The pause button toggles on the function's
 * FunctionState, and cancel tears the row's link to the manager down.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal partial class ControlFunctionTask : UserControl
    {
        /// <summary>
        /// Leaves m_function and m_formTaskManager unset, while the click and completion handlers
        /// dereference both, so working rows rely on the two-argument constructor.
        /// </summary>
        public ControlFunctionTask()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read-only; it returns null once the cancel button has been clicked.
        /// </summary>
        public _FormTaskManager FormTaskManager
        {
            get { return m_formTaskManager; }
            
        }
        public ControlFunctionTask(IFunction function, _FormTaskManager formTaskManager)
        {
            InitializeComponent();
            // Docking to the top stacks each task row under the previous one in the parent.
            this.Dock = DockStyle.Top;
            this.m_function = function;
            this.m_formTaskManager = formTaskManager;
            this.m_function.FunctionCompleted += new FunctionCompletedEventHandler(m_function_FunctionCompleted);
            this.m_labelName.Text = this.m_function.Name;
        }

        void m_function_FunctionCompleted(object sender, FunctionCompletedEventArgs e)
        {
            // Only Success and Cancel update the row; any other completed state leaves the message
            // and bar as they were. Success fills the bar to 100 and shows a balloon tip through
            // the manager's NotifyIcom for 1000 ms; Cancel resets the bar to 0.
            if (e.CompletedState == FunctionCompletedState.Success)
            {
                InvokeRefresh(e.Function.Name + "执行成功。",100);
                m_formTaskManager.NotifyIcom.ShowBalloonTip(1000, m_function.Name + "执行成功。", m_function.Name + "执行成功。", ToolTipIcon.None);
            }
            else if (e.CompletedState == FunctionCompletedState.Cancel)
            {
                InvokeRefresh(e.Function.Name + "操作已取消。",  0);
            }
        }

        void m_function_FuncionProgress(object sender, FunctionProgressEventArgs e)
        {
        }

        private void m_buttonPause_Click(object sender, EventArgs e)
        {
            // A paused function is resumed by starting it again on a new task; in any other state
            // the click pauses it and resets the button text.
            if (m_function.FunctionState == FunctionState.Paused)
            {
                Execute();
            }
            else
            {
                m_function.Pause();
                // Cancelling the token only keeps a not-yet-started task from running; a running
                // Execute is stopped by the Pause call above.
                m_cts.Cancel();
                m_buttonPause.Text = "开始";
            }            
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            m_function.Cancel();
            m_cts.Cancel();
            // The manager drops the row first, then the reference is cleared so this row no longer
            // reaches the form.
            m_formTaskManager.RemoveFunction(m_function);            
            m_formTaskManager = null;
        }

        #region 界面更新

        private void InvokeRefresh(string message, int progress)
        {
            if (this.InvokeRequired)
            {
                // Argument order must match Refresh(string, int), which Invoke calls with these
                // values.
                object[] objs = { message, progress };
                Action<string, int> action = this.Refresh;
                this.Invoke(action, objs);
            }
            else
            {
                this.Refresh(message, progress);
            }
        }

        /// <summary>
        /// A private overload of Control.Refresh; the Action&lt;string, int&gt; in InvokeRefresh
        /// selects this one.
        /// </summary>
        private void Refresh(string message, int progress)
        {
            this.m_labelMessage.Text = message;
            this.m_progressBar.Value = progress;
        }
        #endregion
        /// <summary>
        /// Stays null until Execute first runs; each Execute replaces it.
        /// </summary>
        private System.Threading.CancellationTokenSource m_cts;
        private _FormTaskManager m_formTaskManager;
        private IFunction m_function;

        /// <summary>
        /// Runs the function on a worker thread with a fresh token source, which pause and cancel
        /// then cancel.
        /// </summary>
        private void Execute()
        {
            // A cancelled source cannot be reset, so each start needs a new one.
            m_cts = new System.Threading.CancellationTokenSource();
            m_buttonPause.Text = "暂停";
            System.Threading.Tasks.Task.Factory.StartNew(m_function.Execute, m_cts.Token);
        }
    }


}
