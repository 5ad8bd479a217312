/*
 * Hosts a progress control with pause and stop buttons, and reports each interruption through the
 * single ProgressCancel event. Stop clicks and close attempts raise the event with Cancel set to
 * true, while pause clicks raise it with Cancel set to false, so a subscriber tells them apart by
 * that flag. Both button clicks also clear the IsExecuting flag. While anything subscribes to
 * ProgressCancel, the form refuses its own close and leaves closing to that code.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 处理进度窗体
    /// </summary>
    internal partial class ProgressForm : UIForm
    {       
        /// <summary>
        /// Cleared by either button click; nothing in this class sets it back to true, so only a
        /// caller of the setter can.
        /// </summary>
        private bool m_isExecuting;
        public bool IsExecuting
        {
            get
            {
                return m_isExecuting;
            }
            set
            {
                m_isExecuting = value;
            }
        }

        public ProgressForm()
        {
            this.InitializeComponent();
            // Handlers are attached after InitializeComponent, so the buttons exist by the time
            // Load relabels them.
            this.Load += new EventHandler(ProcessingForm_Load);
            this.FormClosing += new FormClosingEventHandler(ProgressForm_FormClosing);
        }

        private void ProcessingForm_Load(object sender, EventArgs e)
        {
            this.ProcessUIString();
            // The pause button is hidden on every load whatever ButtonPauseEnable says, and
            // nothing in this class shows it again.
            this.m_buttonPause.Visible = false;
        }

        //本地化字符串
        private void ProcessUIString()
        {
            this.m_buttonPause.Text = ControlsResources.String_Pause;
            this.m_buttonStop.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
        }

        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.ProgressCancel != null)
            {
                CancelEventArgs event2 = new CancelEventArgs(true);
                this.ProgressCancel(this, event2);
                // The close is cancelled even after the handler has run, so while a subscriber is
                // attached every close attempt, including one made from code, leaves the form
                // open; with no subscriber the form closes normally.
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Setting this to false hides the whole control box, which also removes the title-bar
        /// close button.
        /// </summary>
        public bool SupportCancel
        {
            get
            {
                return this.ControlBox;
            }
            set
            {
                this.ControlBox = value;
            }
        }

        public ProgressControl ProgressControl
        {
            get
            {
                return this.m_progressControl;
            }
        }

        public bool ButtonPauseEnable
        {
            get
            {
                return this.m_buttonPause.Enabled;
            }
            set
            {
                this.m_buttonPause.Enabled = value;
            }
        }

        public bool ButtonStopEnable
        {
            get
            {
                return this.m_buttonStop.Enabled;
            }
            set
            {
                this.m_buttonStop.Enabled = value;
            }
        }

        public bool ButtonStopVisible
        {
            get
            {
                return this.m_buttonStop.Visible;
            }
            set
            {
                this.m_buttonStop.Visible = value;
            }
        }

        public event CancelEventHandler ProgressCancel;

        private void m_buttonPause_Click(object sender, EventArgs e)
        {
            this.m_isExecuting = false;
            if (this.ProgressCancel != null)
            {
                // Cancel false is what marks this as a pause request rather than a stop.
                CancelEventArgs event2 = new CancelEventArgs(false);
                this.ProgressCancel(this, event2);
            }
        }

        /// <summary>
        /// Stop raises the same Cancel true signal as closing the form, so a subscriber cannot tell
        /// the two apart.
        /// </summary>
        private void m_buttonStop_Click(object sender, EventArgs e)
        {
            this.m_isExecuting = false;
            if (this.ProgressCancel != null)
            {
                CancelEventArgs event2 = new CancelEventArgs(true);
                this.ProgressCancel(this, event2);
            }
        }
    }
}
