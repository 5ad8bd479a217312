/*
 * Progress dialog whose bar is animated by a 100 ms timer from load until closing, not by real
 * progress; the Cancel button only raises the Cancel event for its subscribers.
 */
using System;
using System.Windows.Forms;

using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public partial class _FormProgress : UIForm
    {
        
        private Timer m_timer;

        public _FormProgress()
        {
            InitializeComponent();

            m_buttonCancel.Text = Resources.String_Button_Cancel;

            // 此计时器只是为了造成进度的效果
            m_timer = new Timer();
            m_timer.Interval = 100;
            m_timer.Tick += new EventHandler(m_timer_Tick);
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            // Steps 10 per tick and wraps to 0 once Maximum is reached; with a Maximum of 100,
            // values run 0, 10, ..., 100 then 0, a cycle of 11 ticks or about 1.1 s.
            if (this.m_progressBar.Value >= m_progressBar.Maximum)
            {
                m_progressBar.Value = 0;
            }
            else
            {
                m_progressBar.Value += 10;
            }
        }

        private void _FormProcess_Load(object sender, EventArgs e)
        {
            m_timer.Start();
        }

        private void _FormProcess_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_timer.Stop();
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // With no subscriber, clicking Cancel does nothing; this handler does not close the
            // form.
            if (Cancel != null)
            {
                Cancel(sender, e);
            }
        }
        
    }
}
