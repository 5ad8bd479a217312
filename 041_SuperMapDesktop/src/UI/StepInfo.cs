using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 表示一步的执行信息，包括进度条和说明信息
	/// </summary>
	internal class StepInfo
	{
		/// <summary>
		/// These are the bar and label owned by ProgressControl, so every change here shows at
		/// once.
		/// </summary>
		private ProgressBar m_progressBar;
		private Label m_label;

		internal StepInfo (ProgressBar progress, Label label)
		{
			m_progressBar = progress;
			m_label = label;
		}

        /// <summary>
        /// 当前步的进度最大值
        /// </summary>
		public int MaxValue
		{
			get
			{
				return m_progressBar.Maximum;
			}
            set
            {
                m_progressBar.Maximum = value;
            }

		}
        /// <summary>
        /// 当前步的进度最小值
        /// </summary>
		public int MinValue
		{
			get
			{
				return m_progressBar.Minimum;
			}
            set
            {
                this.m_progressBar.Minimum = value;
            }
		}

        /// <summary>
        /// 当前步的进度
        /// </summary>
		public int Value
		{
			get
			{
				return m_progressBar.Value;
			}
            set
            {
                this.m_progressBar.Value = value;
            }

		}

        /// <summary>
        /// 当前步的说明
        /// </summary>
		public string Message
		{
			get
			{
				return m_label.Text;
			}
            set
            {
                this.m_label.Text = value;
            }
		}

        /// <summary>
        /// 每次前进的值
        /// </summary>
		public int Step
		{
			get
			{
				return m_progressBar.Step;
			}
            set
            {
                this.m_progressBar.Step = value;
            }
		}

        /// <summary>
        /// 按当前Step设置，向前跳转一次
        /// </summary>
        /// <returns>总是返回false</returns>
		public bool Next()
		{
			bool ret = false;
			// PerformStep clamps the value at MaxValue. The method always returns false.
			m_progressBar.PerformStep();
			return ret;
		}

		internal void Reset()
		{
			// Afterwards the range is 0 to 0 with Step 1. MaxValue must be raised before Value is
			// set for the new step, or it throws; Next stays at 0 until then.
			this.m_progressBar.Minimum = 0;
			this.m_progressBar.Value = 0;
			this.m_progressBar.Maximum = 0;
			this.m_progressBar.Step = 1;
			this.m_label.Text = string.Empty;
		}
	}
}
