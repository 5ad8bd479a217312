/*
 * Shows a modal progress dialog that runs a caller's job, either on a background task or directly
 * on the UI thread, and hands back the job's result once the dialog closes. The public DoWork
 * wraps the job with thread-culture setup and then blocks in ShowDialog. OnShown starts the
 * private DoWork, which resets state, runs the job and closes the dialog by setting DialogResult.
 * A CancellationTokenSource, recreated for each run, is shared by the Cancel button, OnClosing and
 * the task; cancelling marks the status Cancelling and raises CancelBuilding so the job can stop
 * itself. The job reports progress through the UpdateProgress overloads and the Title, Message,
 * TimeMessage and Value setters, which marshal onto the form's thread when called from another
 * thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    internal class FormProgressAsyn<TResult> : UIForm
    {
        /// <summary>
        /// These three delegate types match the signatures of the private UpdateProgressValue
        /// overloads and UpdateProgressValueNoTime, so BeginInvoke binds to the intended overload
        /// through the delegate type.
        /// </summary>
        private delegate void UpdateProgressSingle(string title, string message, int percent, TimeSpan remainTime);
        private delegate void UpdateProgressSingleNoTime(string title, string message, int percent);
        private delegate void UpdateProgressSingleWithTimeMessage(string title, string message, int percent, string timeSpanMessage);
        /// <summary>
        /// Created anew in Initialize at the start of each run, so it is null until the form has
        /// been shown; IsCancel, OnClosing and the Cancel button all rely on it existing.
        /// </summary>
        private CancellationTokenSource m_cancellationTokenSource;
        private Func<TResult> m_work;
        /// <summary>
        /// Moves from Wait to Running to Completed, passing through Cancelling if a cancel is
        /// requested; OnClosing reads it to decide whether the dialog may close.
        /// </summary>
        private WorkStatus m_workStatus;
        /// <summary>
        /// Holds the job's return value; reset to default in Initialize and returned by the public
        /// DoWork after ShowDialog ends.
        /// </summary>
        private TResult m_result;
        /// <summary>
        /// When false, the job runs synchronously on the UI thread inside OnShown, so the dialog
        /// cannot process messages, including Cancel clicks, until the job returns.
        /// </summary>
        private bool m_isAysn;
        private IContainer components;
        private UIProgressBar m_progressBarPercent;
        private UIButton m_buttonCancel;
        private UILabel m_labelRemainTime;
        private UILabel m_labelMessage;
        /// <summary>
        /// 设置是否异步执行
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsAysn
        {
            get
            {
                return this.m_isAysn;
            }
            set
            {
                this.m_isAysn = value;
            }
        }
        /// <summary>
        /// 获取或设置窗体标题
        /// </summary>
        public string Title
        {
            get
            {
                return this.Text;
            }
            set
            {
                try
                {
                    // Invoke, unlike BeginInvoke, waits for the UI thread, so a worker setting
                    // Title resumes only after the caption has changed; any exception is
                    // discarded.
                    if (this.InvokeRequired)
                    {
                        Action<string> action = delegate(string formTitle)
                        {
                            this.Text = formTitle;
                        };
                        this.Invoke(action, new object[]
						{
							value
						});
                        return;
                    }
                    this.Text = value;
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 获取或设置进度条消息
        /// </summary>
        public string Message
        {
            get
            {
                return this.m_labelMessage.Text;
            }
            // Uses the same waiting Invoke pattern as Title, marshalled through the label rather
            // than the form.
            set
            {
                try
                {
                    if (this.m_labelMessage.InvokeRequired)
                    {
                        this.m_labelMessage.Invoke(new Action<string>(delegate(string message)
                        {
                            this.m_labelMessage.Text = message;
                        }), new object[]
						{
							value
						});
                        return;
                    }
                    this.m_labelMessage.Text = value;
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 获取或设置进度条的时间消息
        /// </summary>
        public string TimeMessage
        {
            get
            {
                return this.m_labelRemainTime.Text;
            }
            set
            {
                try
                {
                    if (this.m_labelRemainTime.InvokeRequired)
                    {
                        this.m_labelRemainTime.Invoke(new Action<string>(delegate(string message)
                        {
                            this.m_labelRemainTime.Text = message;
                        }), new object[]
						{
							value
						});
                        return;
                    }
                    this.m_labelRemainTime.Text = value;
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 获取或者设置时间标签是否可见
        /// </summary>
        public bool IsTimeMessageEnabled
        {
            get
            {
                return this.m_labelRemainTime.Visible;
            }
            // Not marshalled, so set it from the UI thread, for example before ShowDialog.
            set
            {
                this.m_labelRemainTime.Visible = value;
            }
        }
        /// <summary>
        /// 获取或设置完成百分比当前的值
        /// </summary>
        public int Value
        {
            get
            {
                return this.m_progressBarPercent.Value;
            }
            // Unlike the text setters, this neither caps the value at 100 nor catches exceptions,
            // so whatever the progress bar does with an out-of-range value reaches the caller.
            set
            {
                if (this.m_progressBarPercent.InvokeRequired)
                {
                    this.m_progressBarPercent.Invoke(new Action<int>(delegate(int percent)
                    {
                        this.m_progressBarPercent.Value = percent;
                    }), new object[]
					{
						value
					});
                    return;
                }
                this.m_progressBarPercent.Value = value;
            }
        }
        /// <summary>
        /// 获取异步任务的状态
        /// </summary>
        public WorkStatus WorkStatus
        {
            get
            {
                return this.m_workStatus;
            }
        }
        /// <summary>
        /// 是否被取消
        /// </summary>
        public bool IsCancel
        {
            get
            {
                // Reads the token of the current run; valid only after Initialize has created the
                // source, that is, once the form has been shown.
                return this.m_cancellationTokenSource.Token.IsCancellationRequested;
            }
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public FormProgressAsyn()
        {
            this.InitializeComponent();
            this.InitializeResources();
            // Asynchronous mode is the default, matching the DefaultValue attribute on IsAysn.
            this.m_isAysn = true;
            this.m_progressBarPercent.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
        }
        /// <summary>
        /// Hides Form.Close so it can be called from the job's thread by marshalling through
        /// Invoke. OnClosing still applies, so while the job is Running this call requests
        /// cancellation instead of closing.
        /// </summary>
        public void Close()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(delegate
                {
                    base.Close();
                }));
                return;
            }
            base.Close();
        }
        /// <summary>
        /// OnShown事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The job starts only after the dialog is visible; in synchronous mode this call
            // returns only after the job has finished and DialogResult has been set.
            this.DoWork();
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is refused while the job is Running or Cancelling, so the dialog stays open
            // until the continuation marks it Completed. The first close attempt during Running
            // also triggers cancellation; later attempts while Cancelling are simply refused.
            base.OnClosing(e);
            if (this.m_workStatus == WorkStatus.Running || this.m_workStatus == WorkStatus.Cancelling)
            {
                e.Cancel = true;
            }
            if (this.m_workStatus == WorkStatus.Running)
            {
                this.m_cancellationTokenSource.Cancel();
            }
        }
        /// <summary>
        /// Blocks until the dialog closes and then returns m_result. The parameter named DoWork is
        /// the caller's job, wrapped so that the thread running it uses the application's
        /// configured cultures.
        /// </summary>
        public TResult DoWork(Func<TResult> DoWork)
        {
            this.m_work = delegate
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(_XMLTag.g_strCurrentCulture);
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(_XMLTag.g_strCurrentUICulture);
                }
                catch
                {
                    // If either configured culture name cannot be resolved, both culture
                    // properties fall back to zh-CN.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("zh-CN");
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
                }
                return DoWork.Invoke();
            };
            // ShowDialog raises OnShown, which runs the job; it returns only once the completion
            // path has set DialogResult, so m_result has been filled by then.
            this.ShowDialog();
            return this.m_result;
        }
        /// <summary>
        ///  初始设置给类内其他成员赋值信息
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Failures while loading resource strings are ignored, leaving the designer's
                // default texts in place.
                this.m_labelMessage.Text = ControlsResources.String_SuspensionPoints;
                this.m_labelRemainTime.Text = ControlsResources.String_FormProgressBar_RemainTime;
                this.Text = CommonToolkit.GetMessageBoxTitle();
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // Resets the per-run state before each job. The UpdateProgress call with TimeSpan.Zero
            // shows the remain-time prefix followed by 00:00:00.
            this.m_workStatus = WorkStatus.Wait;
            this.m_buttonCancel.Enabled = true;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            this.m_result = default(TResult);
            this.UpdateProgress(this.Text, "...", 0, TimeSpan.Zero);
            this.m_cancellationTokenSource = new CancellationTokenSource();
        }
        /// <summary>
        /// 异步执行
        /// </summary>
        private void DoWork()
        {
            this.Initialize();

            // 需要异步执行
            if (this.m_isAysn)
            {
                CancellationToken token = this.m_cancellationTokenSource.Token;
                // Cancel is called only from buttonCancel_Click and OnClosing, both on the form's
                // thread, and the source runs registered callbacks synchronously inside Cancel, so
                // this callback can touch the button directly. Once the job has started, nothing
                // here stops it; the job must watch for the request itself, for example by
                // handling CancelBuilding.
                token.Register(delegate
                {
                    this.m_workStatus = WorkStatus.Cancelling;
                    this.m_buttonCancel.Enabled = false;
                    this.m_buttonCancel.Text = ControlsResources.String_Canceling;
                    if (this.CancelBuilding != null)
                    {
                        this.CancelBuilding(this, new CancelEventArgs());
                    }
                });
                // The token passed to the Task constructor stops only a job that has not yet
                // started. The status becomes Running on the task's thread just before the job is
                // called.
                Task<TResult> task = new Task<TResult>(delegate(object taskCreateState)
                {
                    this.m_workStatus = WorkStatus.Running;
                    return this.m_work();
                }, token);
                // The continuation is posted to the UI context captured here. DoWork is reached
                // from OnShown, so that context is the form's thread. Completed is set before
                // DialogResult: under Mono setting DialogResult closes the modal form at once, and
                // OnClosing must already see Completed (else the close is refused and the dialog stays).
                // A job that threw, or was cancelled before it began, leaves the default result.
                task.ContinueWith(delegate(Task<TResult> resultTask)
                {
                    if (resultTask.Status == TaskStatus.RanToCompletion)
                    {
                        this.m_result = resultTask.Result;
                    }
                    this.m_workStatus = WorkStatus.Completed;
                    this.DialogResult = DialogResult.OK;
                }, TaskScheduler.FromCurrentSynchronizationContext());
                task.Start();
            }
            else
            {
                // In synchronous mode the job runs on the UI thread, so an exception from it
                // propagates out of OnShown instead of being captured by a task.
                this.m_result = this.m_work();
                this.m_workStatus = WorkStatus.Completed;
                this.DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// 取消按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Calling Cancel on a source that is already cancelled has no further effect, and the
            // registered callback also disables this button after the first click.
            this.m_cancellationTokenSource.Cancel();
        }
        /// <summary>
        /// 更新状态的方法（关键帧的值）
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="percent"></param>
        /// <param name="remainTime"></param>
        public void UpdateProgress(string title, string message, int percent, TimeSpan remainTime)
        {
            // BeginInvoke posts the update and returns at once, so a worker reporting progress is
            // not held up by the UI; queued updates run in the order they were posted.
            if (this.InvokeRequired)
            {
                FormProgressAsyn<TResult>.UpdateProgressSingle method = new FormProgressAsyn<TResult>.UpdateProgressSingle(this.UpdateProgressValue);
                object[] args = new object[]
				{
					title, 
					message, 
					percent, 
					remainTime
				};
                this.BeginInvoke(method, args);
                return;
            }
            this.UpdateProgressValue(title, message, percent, remainTime);
        }
        /// <summary>
        /// 更新状态的方法（显示的字符串值）
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="percent"></param>
        /// <param name="timeSpanMessage"></param>
        public void UpdateProgress(string title, string message, int percent, string timeSpanMessage)
        {
            if (this.InvokeRequired)
            {
                FormProgressAsyn<TResult>.UpdateProgressSingleWithTimeMessage method = new FormProgressAsyn<TResult>.UpdateProgressSingleWithTimeMessage(this.UpdateProgressValue);
                object[] args = new object[]
				{
					title, 
					message, 
					percent, 
					timeSpanMessage
				};
                this.BeginInvoke(method, args);
                return;
            }
            this.UpdateProgressValue(title, message, percent, timeSpanMessage);
        }
        /// <summary>
        /// 没有时间的状况
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="percent"></param>
        public void UpdateProgress(string title, string message, int percent)
        {
            if (this.InvokeRequired)
            {
                FormProgressAsyn<TResult>.UpdateProgressSingleNoTime method = new FormProgressAsyn<TResult>.UpdateProgressSingleNoTime(this.UpdateProgressValueNoTime);
                object[] args = new object[]
				{
					title, 
					message, 
					percent
				};
                this.BeginInvoke(method, args);
                return;
            }
            this.UpdateProgressValueNoTime(title, message, percent);
        }
        /// <summary>
        /// 仅更新剩余时间和进度信息
        /// </summary>
        /// <param name="timeMessage"></param>
        /// <param name="percent"></param>
        public void UpdateProgress(string timeMessage, int percent)
        {
            // Updates only the progress bar and the remain-time label, leaving the title and
            // message unchanged. Unlike the other overloads, this one does not catch exceptions.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string, int>(delegate(string message, int formPercent)
                {
                    this.m_progressBarPercent.Value = ((formPercent > 100) ? 100 : formPercent);
                    this.m_labelRemainTime.Text = message;
                }), new object[]
				{
					timeMessage, 
					percent
				});
                return;
            }
            this.m_progressBarPercent.Value = ((percent > 100) ? 100 : percent);
            this.m_labelRemainTime.Text = timeMessage;
        }
        /// <summary>
        /// 更新状态的方法（关键帧的值）
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="percent"></param>
        /// <param name="remainTime"></param>
        private void UpdateProgressValue(string title, string message, int percent, TimeSpan remainTime)
        {
            try
            {
                // An empty title keeps the current caption. A percent above 100 is capped, so 130
                // shows as 100; values of 100 or less, including negatives, pass through
                // unchanged.
                if (title != string.Empty)
                {
                    this.Text = title;
                }
                this.m_progressBarPercent.Value = ((percent > 100) ? 100 : percent);
                this.m_labelMessage.Text = message;
                // When remainTime equals this one fixed span, only the remain-time prefix is
                // shown. Otherwise the prefix is followed by TimeSpan.ToString, so 90 seconds
                // gives the prefix plus 00:01:30.
                if (remainTime != TimeSpan.Parse("24305.13:20:00"))
                {
                    this.m_labelRemainTime.Text = ControlsResources.String_FormProgressBar_RemainTime + remainTime.ToString();
                }
                else
                {
                    this.m_labelRemainTime.Text = ControlsResources.String_FormProgressBar_RemainTime;
                }
            }
            catch (Exception ex)
            {
                // Update failures are written to the application output as a stack trace instead
                // of being thrown, which keeps them from surfacing on the UI thread that runs the
                // posted callback.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 更新状态的方法（显示的字符串值）
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="percent"></param>
        /// <param name="timeSpanMessage"></param>
        private void UpdateProgressValue(string title, string message, int percent, string timeSpanMessage)
        {
            try
            {
                if (title != string.Empty)
                {
                    this.Text = title;
                }
                this.m_progressBarPercent.Value = ((percent > 100) ? 100 : percent);
                this.m_labelMessage.Text = message;
                // A null value keeps the current remain-time text, while an empty string clears
                // it.
                if (timeSpanMessage != null)
                {
                    this.m_labelRemainTime.Text = timeSpanMessage;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 没有时间的状况
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="percent"></param>
        private void UpdateProgressValueNoTime(string title, string message, int percent)
        {
            // Follows the same steps as the other updaters but leaves the remain-time label
            // untouched.
            try
            {
                if (title != string.Empty)
                {
                    this.Text = title;
                }
                this.m_progressBarPercent.Value = ((percent > 100) ? 100 : percent);
                this.m_labelMessage.Text = message;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the dialog from top to bottom: the message label, the progress bar, the
        /// remain-time label and the Cancel button anchored at the bottom right, whose Click event
        /// is wired to buttonCancel_Click here.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_progressBarPercent = new UIProgressBar();
            this.m_buttonCancel = new UIButton();
            this.m_labelRemainTime = new UILabel();
            this.m_labelMessage = new UILabel();
            this.SuspendLayout();
            // 
            // m_progressBarPercent
            // 
            this.m_progressBarPercent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_progressBarPercent.Location = new Point(11, 42);
            this.m_progressBarPercent.Name = "m_progressBarPercent";
            this.m_progressBarPercent.Size = new Size(357, 23);
            this.m_progressBarPercent.TabIndex = 3;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonCancel.Location = new Point(299, 98);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // m_labelRemainTime
            // 
            this.m_labelRemainTime.AutoSize = true;
            this.m_labelRemainTime.BackColor = Color.Transparent;
            this.m_labelRemainTime.Location = new Point(9, 76);
            this.m_labelRemainTime.Name = "m_labelRemainTime";
            this.m_labelRemainTime.Size = new Size(71, 12);
            this.m_labelRemainTime.TabIndex = 4;
            this.m_labelRemainTime.Text = "RemainTime:";
            // 
            // m_labelMessage
            // 
            this.m_labelMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_labelMessage.AutoEllipsis = true;
            this.m_labelMessage.BackColor = Color.Transparent;
            this.m_labelMessage.Location = new Point(11, 17);
            this.m_labelMessage.Name = "m_labelMessage";
            this.m_labelMessage.Size = new Size(363, 12);
            this.m_labelMessage.TabIndex = 5;
            this.m_labelMessage.Text = "Message";
            // 
            // FormProgressAsyn
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(383, 139);
            this.Controls.Add(this.m_progressBarPercent);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelRemainTime);
            this.Controls.Add(this.m_labelMessage);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProgressAsyn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormProgressAsyn";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Raised when the job is asked to cancel (the Cancel button or closing the form).
        /// </summary>
        public event EventHandler<CancelEventArgs> CancelBuilding;
    }
}
