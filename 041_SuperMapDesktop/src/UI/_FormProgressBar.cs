/*
 * A progress dialog that runs its own message loop on a separate thread and is driven by a worker
 * thread. BeginShow starts a thread that calls ShowDialog. OnLoad signals an event that
 * WaitForLoaded waits on, and Close waits for that signal before it marshals the real close to the
 * dialog's thread. The worker pushes Value, which is marshalled with Invoke, reads
 * ProgressFormAction and can block on ResetEvent. The Pause and Cancel buttons change the action,
 * raise ProgressActionChanged and set ResetEvent whenever the new action is not Pause. Close
 * requests that do not come through CloseForm are refused.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    internal class _FormProgressBar : UIForm
    {
        /// <summary>
        /// Raised with the new action each time a button changes it, so a handler does not need to
        /// read the form's property.
        /// </summary>
        public class ProgressEventArgs : EventArgs
        {
            private ProgressFormAction m_progressFormAction;

            public ProgressFormAction ProgressFormAction
            {
                get { return this.m_progressFormAction; }
            }

            public ProgressEventArgs(ProgressFormAction progressFormAction)
            {
                this.m_progressFormAction = progressFormAction;
            }
        }

        /// <summary>
        /// 调用窗体调用的事件
        /// </summary>
        public event EventHandler<ProgressEventArgs> ProgressActionChanged;

        /// <summary>
        /// This is the action the worker reads. Only the button handlers change it after
        /// construction, and it starts as Continue.
        /// </summary>
        private ProgressFormAction m_progressFormAction;
        /// <summary>
        /// Set only by CloseForm. FormClosing uses it to tell a close made by code from a close
        /// made by the user.
        /// </summary>
        private bool m_isCloseForm;
        private string m_cancelMessage;
        /// <summary>
        /// Nothing in this class sets this event, so the WaitOne in Value always times out after 1
        /// ms.
        /// </summary>
        private System.Threading.AutoResetEvent m_resetForWait;
        /// <summary>
        /// Signalled by OnLoad and consumed by WaitForLoaded. Because it auto-resets, one signal
        /// releases one wait.
        /// </summary>
        private System.Threading.AutoResetEvent m_autoResetWait;
        private bool m_isFormLoaded;
        /// <summary>
        /// The time of the last short wait in the Value setter.
        /// </summary>
        private DateTime m_timeForWait;
        private bool m_useDoEvnets;
        /// <summary>
        /// Signalled when the action becomes Continue or Cancel. It is closed and nulled when the
        /// form really closes, so ResetEvent returns null after that.
        /// </summary>
        private System.Threading.AutoResetEvent m_reset;
        /// <summary>
        /// The owner passed to ShowDialog. It stays null unless BeginShow(Form) was used.
        /// </summary>
        private Form m_parentForm;

        private System.ComponentModel.IContainer components;
        private Janus.Windows.EditControls.UIProgressBar m_progressBar;
        private UILabel m_labelProgressTitle;
        private UILabel m_labelProgressMessage;
        private UIButton m_buttonPause;
        private UIButton m_buttonCancel;

        /// <summary>
        /// The bar starts at 0 within 0..100. The action starts as Continue, and all three wait
        /// events start unsignalled. The form is TopMost so it stays above other windows while the
        /// work runs.
        /// </summary>
        public _FormProgressBar()
        {
            InitializeComponent();
            this.m_progressBar.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.m_progressBar.Maximum = 100;
            this.m_progressBar.Minimum = 0;
            this.m_progressBar.Value = 0;
            this.m_labelProgressTitle.Text = ControlsResources.String_ProgressStart;
            this.m_progressFormAction = ProgressFormAction.Continue;
            this.m_isCloseForm = false;
            this.m_cancelMessage = ControlsResources.String_MessageBoxIsCancel;
            this.m_reset = new System.Threading.AutoResetEvent(false);
            this.m_resetForWait = new System.Threading.AutoResetEvent(false);
            this.m_autoResetWait = new System.Threading.AutoResetEvent(false);
            // The message label starts visible, so by default the Load handler also makes room for
            // it.
            this.CurrentMessageVisible = true;
            this.Text = CommonToolkit.GetMessageBoxTitle();
            this.m_buttonPause.Text = ControlsResources.String_Pause;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_useDoEvnets = true;
            this.TopMost = true;
            this.m_timeForWait = DateTime.Now;
        }

        /// <summary>
        /// The client height grows by 3 plus the button height when either button is visible, and
        /// by 3 plus the label height when the message is visible. With the designer sizes, the
        /// height goes 72 → 98 → 113. The buttons are anchored to the bottom, so this growth moves
        /// them down below the bar.
        /// </summary>
        private void _FormProgressBar_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.m_buttonCancel.Visible || this.m_buttonPause.Visible)
                {
                    this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + this.m_buttonCancel.Height + 3);
                }
                if (this.m_labelProgressMessage.Visible)
                {
                    this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + this.m_labelProgressMessage.Height + 3);
                }
            }
            catch
            { 
            }
        }

        public bool PauseButtonVisiable
        {
            get
            {
                return this.m_buttonPause.Visible;
            }
            set
            {
                this.m_buttonPause.Visible = value;
            }
        }

        public bool CancelButtonVisiable
        {
            get
            {
                return this.m_buttonCancel.Visible;
            }
            set
            {
                this.m_buttonCancel.Visible = value;
            }
        }
        public string Title
        {
            set
            {
                this.Text = value;
            }
        }

        public bool UseDoEvnets
        {
            get
            {
                return this.m_useDoEvnets;
            }
            set
            {
                this.m_useDoEvnets = value;
            }
        }

        public ProgressFormAction ProgressFormAction
        {
            get
            {
                return this.m_progressFormAction;
            }
        }

        public int Maximum
        {
            get
            {
                return this.m_progressBar.Maximum;
            }
            set
            {
                this.m_progressBar.Maximum = value;
            }
        }
        
        public int Minimum
        {
            get
            {
                return this.m_progressBar.Minimum;
            }
            set
            {
                this.m_progressBar.Minimum = value;
            }
        }

        public int Value
        {
            get
            {
                return this.m_progressBar.Value;
            }
            set
            {
                try
                {
                    // When a worker thread sets the value, the setter re-enters itself on the
                    // dialog's thread through Invoke and returns. The rest of the setter therefore
                    // always runs on the thread that owns the bar.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate { this.Value = value; }));
                        return;
                    }
                    // The bar is repainted only when the value actually changes. Repeated equal
                    // values do nothing.
                    if (this.m_progressBar.Value != value)
                    {
                        this.m_progressBar.Value = value;
                        this.m_progressBar.Invalidate();
                    }
                    //之所以加上以下代码是为了让进度刷新的更流畅一点
                    if ((DateTime.Now - m_timeForWait).TotalSeconds > 5)
                    {
                        // At most once per five seconds, the dialog's thread blocks for about 1
                        // ms, and the timer restarts afterwards.
                        m_resetForWait.WaitOne(1, false);
                        m_timeForWait = DateTime.Now;
                    }
                }
                catch
                { 
                }
            }
        }

        public string ProgressTitle
        {
            get
            {
                return this.m_labelProgressTitle.Text;
            }
            set
            {
                this.m_labelProgressTitle.Text = value;
            }
        }
        
        public string ProgressMessage
        {
            set
            {
                this.m_labelProgressMessage.Text = value;
            }
        }

        public bool CurrentMessageVisible
        {
            get
            {
                return this.m_labelProgressMessage.Visible;
            }
            set
            {
                this.m_labelProgressMessage.Visible = value;
            }
        }

        public string CancelMessage
        {
            get
            {
                return this.m_cancelMessage;
            }
            set
            {
                this.m_cancelMessage = value;
            }
        }

        /// <summary>
        /// A worker can wait on this event while the action is Pause. Each Set releases one waiting
        /// thread. It returns null once the form has really closed.
        /// </summary>
        public System.Threading.AutoResetEvent ResetEvent
        {
            get
            {
                return this.m_reset;
            }
        }

        /// <summary>
        /// Returns at once, while the dialog shows on a new thread from ThreadWrap. The flag is
        /// cleared first so that WaitForLoaded waits for this showing. Callers that need the window
        /// to exist should call WaitForLoaded next.
        /// </summary>
        public void BeginShow()
        {
            this.m_isFormLoaded = false;
            System.Threading.Thread thread = global::SuperMap.Desktop.CommonToolkit.ThreadWrap.CreateThread(new System.Threading.ThreadStart(ShowProgress));
            thread.Start();
        }

        /// <summary>
        /// The loaded flag is set before the event is signalled, so a later WaitForLoaded can skip
        /// the wait. An exception is written to the application output with its stack trace and is
        /// not rethrown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                this.m_isFormLoaded = true;
                this.m_autoResetWait.Set();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Waits at most 5000 ms. If load has not happened by then, this returns anyway, and
        /// callers proceed without knowing whether the window exists.
        /// </summary>
        public void WaitForLoaded()
        {
            if (!this.m_isFormLoaded)
            {
                this.m_autoResetWait.WaitOne(5 * 1000, false);
            }
        }

        /// <summary>
        /// Stores the owner first, because ShowProgress reads it on the new thread.
        /// </summary>
        public void BeginShow(Form parentForm)
        {
            this.m_parentForm = parentForm;
            this.BeginShow();
        }

        /// <summary>
        /// 显示进度条
        /// </summary>
        private void ShowProgress()
        {
            // ShowDialog blocks the display thread until the form really closes. That thread is
            // the one Invoke calls are marshalled to.
            if (this.m_parentForm != null)
            {
                this.ShowDialog(this.m_parentForm);    
            }
            else
            {
                this.ShowDialog();
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // A confirmed cancel happens only when the cancel message is non-empty and the
                // button is visible. That path raises Pause so the worker stops while the message
                // asks; Yes raises Cancel and disables the button so it can't be pressed twice,
                // No raises Continue.
                if (this.m_cancelMessage != null && this.m_cancelMessage != string.Empty && this.CancelButtonVisiable)
                {
                    //先让按钮为暂停状态,不然操作类可能还没有响应退出。
                    this.m_progressFormAction = ProgressFormAction.Pause;
                    if (this.ProgressActionChanged != null)
                    {
                        this.ProgressActionChanged(this, new ProgressEventArgs(ProgressFormAction.Pause));
                    }
                    if (MessageBox.Show(this, this.m_cancelMessage, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.m_progressFormAction = ProgressFormAction.Cancel;
                        this.m_buttonCancel.Enabled = false;
                        // The status line changes at once, even though the worker only stops when
                        // it next checks the action.
                        this.m_labelProgressMessage.Text = ControlsResources.String_Canceling;
                        if (this.ProgressActionChanged != null)
                        {
                            this.ProgressActionChanged(this, new ProgressEventArgs(ProgressFormAction.Cancel));
                        }
                    }
                    else
                    {
                        this.m_progressFormAction = ProgressFormAction.Continue;
                        if (this.ProgressActionChanged != null)
                        {
                            this.ProgressActionChanged(this, new ProgressEventArgs(ProgressFormAction.Continue));
                        }
                    }
                }
                else
                {
                    // When there is no message or the button is hidden, cancelling takes effect
                    // without asking. This also happens when FormClosing calls this handler.
                    this.m_progressFormAction = ProgressFormAction.Cancel;
                    this.m_labelProgressMessage.Text = ControlsResources.String_Canceling;
                    if (this.ProgressActionChanged != null)
                    {
                        this.ProgressActionChanged(this, new ProgressEventArgs(ProgressFormAction.Cancel));
                    }
                }

                // Every branch above leaves the action at Cancel or Continue, so m_reset is set
                // here and a worker waiting on ResetEvent is released.
                if (this.ProgressFormAction != ProgressFormAction.Pause)
                {
                    this.m_reset.Set();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggles between Pause and Continue, flipping the caption to match. Only resuming sets
        /// m_reset, which releases one worker waiting on ResetEvent.
        /// </summary>
        private void m_buttonPause_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_progressFormAction != ProgressFormAction.Pause)
                {
                    this.m_progressFormAction = ProgressFormAction.Pause;
                    if (this.ProgressActionChanged != null)
                    {
                        this.ProgressActionChanged(this, new ProgressEventArgs(ProgressFormAction.Pause));
                    }
                    this.m_buttonPause.Text = ControlsResources.String_Continue;
                }
                else
                {
                    this.m_progressFormAction = ProgressFormAction.Continue;
                    if (this.ProgressActionChanged != null)
                    {
                        this.ProgressActionChanged(this, new ProgressEventArgs(ProgressFormAction.Continue));
                    }
                    this.m_buttonPause.Text = ControlsResources.String_Pause;
                }

                if (this.ProgressFormAction != ProgressFormAction.Pause)
                {
                    this.m_reset.Set();
                }
            }
            catch
            {
            }
        }

        private void _FormMapClipProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A close that does not come through CloseForm is cancelled. Until the work is
                // cancelled, such a request asks as the cancel button does; later ones are only
                // refused.
                if (!this.m_isCloseForm)
                {
                    if (this.ProgressFormAction != ProgressFormAction.Cancel)
                    {
                        m_buttonCancel_Click(sender, e);
                    }
                    e.Cancel = true;
                }
                else
                {
                    // The event is disposed only on a real close. Any worker still holding the
                    // object should not wait on it after Close.
                    if (this.m_reset != null)
                    {
                        this.m_reset.Close();
                        this.m_reset = null;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides Form.Close. It first waits up to 5 s for load, so a close requested right after
        /// BeginShow is not sent before the dialog exists. It then clears the loaded flag and runs
        /// CloseForm on the dialog's thread, through Invoke when called from another thread.
        /// </summary>
        public void Close()
        {
            this.WaitForLoaded();
            this.m_isFormLoaded = false;

            if (this.InvokeRequired)
            {
                CloseFormDelegate closeForm = new CloseFormDelegate(this.CloseForm);
                this.Invoke(closeForm);
            }
            else
            {
                this.CloseForm();
            }
        }

        private delegate void CloseFormDelegate();

        /// <summary>
        /// The flag must be set before base.Close, because FormClosing checks it to let this close
        /// through.
        /// </summary>
        private void CloseForm()
        {
            try
            {
                this.m_isCloseForm = true;
                base.Close();
            }
            catch
            { 
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Load and FormClosing handlers are attached here. Because the buttons are anchored to
        /// the bottom right, the height added by the Load handler moves them below the bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_progressBar = new Janus.Windows.EditControls.UIProgressBar();
            this.m_labelProgressTitle = new UILabel();
            this.m_labelProgressMessage = new UILabel();
            this.m_buttonPause = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.SuspendLayout();
            // 
            // m_progressBar
            // 
            this.m_progressBar.Location = new System.Drawing.Point(12, 31);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(334, 23);
            this.m_progressBar.TabIndex = 3;
            // 
            // m_labelProgressTitle
            // 
            this.m_labelProgressTitle.AutoSize = true;
            this.m_labelProgressTitle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelProgressTitle.Location = new System.Drawing.Point(12, 9);
            this.m_labelProgressTitle.Name = "m_labelProgressTitle";
            this.m_labelProgressTitle.Size = new System.Drawing.Size(119, 12);
            this.m_labelProgressTitle.TabIndex = 2;
            this.m_labelProgressTitle.Text = "正在处理()条记录...";
            // 
            // m_labelProgressMessage
            // 
            this.m_labelProgressMessage.AutoSize = true;
            this.m_labelProgressMessage.BackColor = System.Drawing.Color.Transparent;
            this.m_labelProgressMessage.Location = new System.Drawing.Point(12, 62);
            this.m_labelProgressMessage.Name = "m_labelProgressMessage";
            this.m_labelProgressMessage.Size = new System.Drawing.Size(0, 12);
            this.m_labelProgressMessage.TabIndex = 4;
            // 
            // m_buttonPause
            // 
            this.m_buttonPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonPause.Location = new System.Drawing.Point(190, 39);
            this.m_buttonPause.Name = "m_buttonPause";
            this.m_buttonPause.Size = new System.Drawing.Size(75, 23);
            this.m_buttonPause.TabIndex = 0;
            this.m_buttonPause.Text = "Pause";
            this.m_buttonPause.UseVisualStyleBackColor = true;
            this.m_buttonPause.Click += new System.EventHandler(this.m_buttonPause_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(271, 39);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 1;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 72);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonPause);
            this.Controls.Add(this.m_labelProgressMessage);
            this.Controls.Add(this.m_labelProgressTitle);
            this.Controls.Add(this.m_progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormProgressBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SuperMap";
            this.Load += new System.EventHandler(this._FormProgressBar_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._FormMapClipProgress_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
