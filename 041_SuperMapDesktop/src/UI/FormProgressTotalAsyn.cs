using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 带总进度的异步进度条窗口：在单个任务的进度下面再显示全部任务的总进度
    /// </summary>
    internal class FormProgressTotalAsyn<TResult> : FormProgressAsyn<TResult>
    {
        private UILabel m_labelTotalMessage;
        private UIProgressBar m_progressBarTotal;

        public FormProgressTotalAsyn()
        {
            this.m_labelTotalMessage = new UILabel();
            this.m_labelTotalMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_labelTotalMessage.AutoEllipsis = true;
            this.m_labelTotalMessage.BackColor = Color.Transparent;
            this.m_labelTotalMessage.Location = new Point(11, 100);
            this.m_labelTotalMessage.Size = new Size(363, 12);
            this.m_labelTotalMessage.Text = string.Empty;
            this.m_progressBarTotal = new UIProgressBar();
            this.m_progressBarTotal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_progressBarTotal.Location = new Point(11, 118);
            this.m_progressBarTotal.Size = new Size(357, 23);
            this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + 60);
            this.Controls.Add(this.m_labelTotalMessage);
            this.Controls.Add(this.m_progressBarTotal);
        }

        /// <summary>
        /// 更新当前任务和总的进度；百分比大于 100 的按 100 显示
        /// </summary>
        public void UpdateProgress(string title, string message, int percent, string totalMessage, int totalPercent, TimeSpan remainTime)
        {
            this.RaiseCancelBuilding();
            this.UpdateProgress(title, message, percent, remainTime);
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string, int>(this.UpdateTotal), totalMessage, totalPercent);
                return;
            }
            this.UpdateTotal(totalMessage, totalPercent);
        }

        private void UpdateTotal(string totalMessage, int totalPercent)
        {
            this.m_labelTotalMessage.Text = totalMessage;
            this.m_progressBarTotal.Value = totalPercent > 100 ? 100 : totalPercent;
        }

        /// <summary>
        /// Raised once, at the first progress update after the user asked to cancel, so the work
        /// can stop between its steps.
        /// </summary>
        public event EventHandler<System.ComponentModel.CancelEventArgs> CancelBuilding;
        private bool m_cancelBuildingRaised;

        private void RaiseCancelBuilding()
        {
            if (this.IsCancel && !this.m_cancelBuildingRaised)
            {
                this.m_cancelBuildingRaised = true;
                if (this.CancelBuilding != null)
                {
                    this.CancelBuilding(this, new System.ComponentModel.CancelEventArgs(true));
                }
            }
        }
    }
}
