/*
 * A dialog that shows two progress bars, one for the current step and one for the whole job, with
 * message labels, a remaining-time line and an optional cancel button. Workers call UpdateProgress
 * from any thread, and it marshals to the UI thread through Invoke before setting the bars and
 * labels and pumping messages. OnShown signals an AutoResetEvent that Close waits on, so a close
 * requested before the form has appeared waits up to three seconds. The cancel button sets a flag
 * that CancelBuilding handlers can reverse, and IsCancel reports it only while the button is
 * visible.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using SuperMap.Desktop.Properties;
using System.ComponentModel;

namespace SuperMap.Desktop.UI
{
	internal class FormProgressTotal : UIForm
	{
		// 是否显示进度
		private bool m_isShowPercent = false;

		// 窗口数据"是否显示"标识
		private bool m_isShown = false;
		/// <summary>
		/// Signaled once from OnShown and waited on by Close when the form has not yet been shown.
		/// </summary>
		private AutoResetEvent m_autoResetCreateHandle;

		// 标识是否取消操作
		private bool m_isCancel = false;

		// 剩余时间
		private TimeSpan m_remainTime;

		// 时间信息
		private string m_timeMessage;

		private System.ComponentModel.IContainer components = null;
		private UIButton buttonCancel;
		private UILabel m_labelRemainTime;
		private UILabel m_labelMessage;
		private UILabel m_labelTotal;
		private Janus.Windows.EditControls.UIProgressBar m_progressBarPercent;
		private Janus.Windows.EditControls.UIProgressBar m_progressBarTotal;

		/// <summary>
		/// The cancel button starts hidden, so IsCancel stays false until a caller makes it
		/// visible, and the form has no control box and stays on top.
		/// </summary>
		public FormProgressTotal()
		{
			this.InitializeComponent();
			this.InitializeResources();

			this.m_progressBarPercent.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.m_progressBarTotal.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;

			this.buttonCancel.Visible = false;
			this.m_isShown = false;
			this.m_isShowPercent = false;
			this.m_autoResetCreateHandle = new AutoResetEvent(false);
			this.FormClosing += new FormClosingEventHandler(FormProgressTotal_FormClosing);

            // 应需求 打开进度条禁用关闭按钮
            this.ControlBox = false;
            this.TopMost = true;

			this.m_isCancel = false;
		}

		private void FormProgressTotal_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing clears the cancel flag, so IsCancel reads false after the form is closed.
			this.m_isCancel = false;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			this.m_isShown = true;
			this.m_autoResetCreateHandle.Set();
		}

		public new void Close()
		{
			if (!this.m_isShown)
			{
				// Waits at most 3000 ms for OnShown, and if the form never appears it closes
				// anyway once the timeout ends.
				this.m_autoResetCreateHandle.WaitOne(3000, false);
			}

			base.Close();

			this.m_isShown = false;
		}

		private void InitializeResources()
		{
			try
			{
				this.m_labelMessage.Text = UI.Properties.ControlsResources.String_SuspensionPoints;
				this.m_labelTotal.Text = UI.Properties.ControlsResources.String_SuspensionPoints;
				this.m_labelRemainTime.Text = UI.Properties.ControlsResources.String_FormProgressBar_RemainTime;

				string messageBoxTitle = string.Empty;

				this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
				messageBoxTitle = CommonToolkit.GetMessageBoxTitle();
				// The remaining-time label and the RemainTime property share this prefix until
				// TimeMessage replaces it.
				this.m_timeMessage = UI.Properties.ControlsResources.String_FormProgressBar_RemainTime;

				this.Text = messageBoxTitle;
				this.buttonCancel.Text = Resources.String_Button_Cancel;
			}
			catch
			{
				// ignore
			}
		}

		#region 自定义属性
		/// <summary>
		/// 进度量是否以百分比的形式显示
		/// </summary>
		internal bool IsShowPercent
		{
			get
			{
				return this.m_isShowPercent;
			}
			set
			{
				this.m_isShowPercent = value;
				// Both bars switch together, since they share one flag.
				this.m_progressBarPercent.ShowPercentage = this.m_isShowPercent;
                this.m_progressBarTotal.ShowPercentage = this.m_isShowPercent;
			}
		}

		/// <summary>
		/// 是否显示的剩余时间
		/// </summary>
		internal bool IsShowRemainTime
		{
			get
			{
				return m_labelRemainTime.Visible;
			}
			set
			{
				if (value)
				{
					m_labelRemainTime.Visible = true;
				}
				else
				{
					m_labelRemainTime.Visible = false;
				}
			}
		}

		/// <summary>
		/// 取消按钮是否可见
		/// </summary>
		public bool CancelButtonVisible
		{
			get
			{
				return this.buttonCancel.Visible;
			}
			set
			{
				this.buttonCancel.Visible = value;
			}
		}

		public bool IsCancel
		{
			get
			{
				bool result = this.m_isCancel;

				// A click cannot count once the button is hidden, even if the flag was set
				// earlier.
				if (!this.CancelButtonVisible)
				{
					result = false;
				}

				return result;
			}
		}

		/// <summary>
		/// 提示消息
		/// </summary>
		public string Message
		{
			get
			{
				return this.m_labelMessage.Text;
			}
			set
			{
				this.m_labelMessage.Text = value;
			}
		}

		/// <summary>
		/// 剩余时间
		/// </summary>
		public TimeSpan RemainTime
		{
			get
			{
				return this.m_remainTime;
			}
			set
			{
				this.m_remainTime = value;
                // The fixed TimeSpan parsed here is treated as a special value, and it shows
                // "00:00" instead of the span, while any other value is printed in TimeSpan's
                // default format, for example one minute five seconds as 00:01:05.
                if (this.m_remainTime != TimeSpan.Parse("24305.13:20:00"))
				{
					this.m_labelRemainTime.Text = this.m_timeMessage + this.m_remainTime;
				}
				else
				{
					this.m_labelRemainTime.Text = m_timeMessage + "00:00";
				}
			}
		}

		/// <summary>
		/// 剩余时间提示消息
		/// </summary>
		public string TimeMessage
		{
			get
			{
				return this.m_timeMessage;
			}
			set
			{
				this.m_timeMessage = value;
			}
		}

		/// <summary>
		/// 当前进度
		/// </summary>
		public int ProgressBarPercent
		{
			get
			{
				return this.m_progressBarPercent.Value;
			}
			set
			{
				this.m_progressBarPercent.Value = value;
			}
		}

		/// <summary>
		/// 进度
		/// </summary>
		public string TotalMessage
		{
			get
			{
				return this.m_labelTotal.Text;
			}
			set
			{
				this.m_labelTotal.Text = value;
			}
		}

		/// <summary>
		/// 整体进度
		/// </summary>
		public int TotalProgressBarPercent
		{
			get
			{
				return this.m_progressBarTotal.Value;
			}
			set
			{
				this.m_progressBarTotal.Value = value;
			}
		}
		#endregion 自定义属性
		/// <summary>
		/// 更新进度
		/// </summary>
		/// <param name="title"></param>
		/// <param name="message"></param>
		/// <param name="percent"></param>
		/// <param name="remainTime"></param>
		public void UpdateProgress(string title, string message, int percent, string totalMessage, int totalPercent, string timeMessage, TimeSpan remainTime)
		{
			// Invoke blocks the worker thread until the UI thread has applied the update.
			if (this.InvokeRequired)
			{
				UpdateProgressTotal updateProgress = new UpdateProgressTotal(this.UpdateProgressValue);
				this.Invoke(updateProgress, new object[] { title, message, percent, totalMessage, totalPercent, timeMessage, remainTime });
			}
			else
			{
				this.UpdateProgressValue(title, message, percent, totalMessage, totalPercent, timeMessage, remainTime);
			}
		}

		/// <summary>
		/// 用于更新进度条值
		/// </summary>
		/// <param name="title"></param>
		/// <param name="message"></param>
		/// <param name="percent"></param>
		/// <param name="remainTime"></param>
		private void UpdateProgressValue(string title, string message, int percent, string totalMessage, int totalPercent, string timeMessage, TimeSpan remainTime)
		{
			try
			{
				// Only an empty string keeps the current caption, while any other title replaces
				// it.
				if (title != string.Empty)
				{
					this.Text = title;
				}

				this.m_progressBarPercent.Value = percent;
				this.m_labelMessage.Text = message;

				this.m_progressBarTotal.Value = totalPercent;
				this.m_labelTotal.Text = totalMessage;

                // This uses the timeMessage argument instead of the stored prefix, and it does not
                // update m_remainTime, so the RemainTime property can differ from what is on
                // screen.
                if (remainTime != TimeSpan.Parse("24305.13:20:00"))
				{
                    this.m_labelRemainTime.Text = timeMessage + remainTime;
				}
				else
				{
					this.m_labelRemainTime.Text = timeMessage + "00:00";
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				// Runs after every update, even a failed one, so the dialog repaints when the
				// update is made on the UI thread during long work.
				System.Windows.Forms.Application.DoEvents();
			}
		}

        #region 自定义事件
        /// <summary>
        /// 点击取消按钮触发事件
        /// </summary>
        public event EventHandler<CancelEventArgs> CancelBuilding;
        #endregion

        /// <summary>
        /// 点击取消按钮触发事件
        /// </summary>
        private void buttonCancel_Click(object sender,EventArgs e)
        {
            // With no subscribers the click alone marks the job as cancelled.
            this.m_isCancel = true;
            if (this.CancelBuilding != null)
            {
                CancelEventArgs args = new CancelEventArgs();
                args.Cancel = false;

                this.CancelBuilding(this,args);

                // 因为事件是 Cancel = false 表示不取消，而不取消 this.m_isCancel = !args.Cancel = true
                this.m_isCancel = !args.Cancel;
            }

        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.buttonCancel = new UIButton();
			this.m_labelRemainTime = new UILabel();
			this.m_labelMessage = new UILabel();
			this.m_labelTotal = new UILabel();
			this.m_progressBarPercent = new Janus.Windows.EditControls.UIProgressBar();
			this.m_progressBarTotal = new Janus.Windows.EditControls.UIProgressBar();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(292, 148);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// m_labelRemainTime
			// 
			this.m_labelRemainTime.AutoSize = true;
			this.m_labelRemainTime.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRemainTime.Location = new System.Drawing.Point(16, 126);
			this.m_labelRemainTime.Name = "m_labelRemainTime";
			this.m_labelRemainTime.Size = new System.Drawing.Size(71, 12);
			this.m_labelRemainTime.TabIndex = 5;
			this.m_labelRemainTime.Text = "RemainTime:";
			// 
			// m_labelMessage
			// 
			this.m_labelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelMessage.AutoEllipsis = true;
			this.m_labelMessage.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMessage.Location = new System.Drawing.Point(12, 69);
			this.m_labelMessage.Name = "m_labelMessage";
			this.m_labelMessage.Size = new System.Drawing.Size(363, 12);
			this.m_labelMessage.TabIndex = 4;
			this.m_labelMessage.Text = "Message";
			// 
			// m_labelTotal
			// 
			this.m_labelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelTotal.AutoEllipsis = true;
			this.m_labelTotal.BackColor = System.Drawing.Color.Transparent;
			this.m_labelTotal.Location = new System.Drawing.Point(12, 19);
			this.m_labelTotal.Name = "m_labelTotal";
			this.m_labelTotal.Size = new System.Drawing.Size(363, 12);
			this.m_labelTotal.TabIndex = 8;
			this.m_labelTotal.Text = "Message";
			// 
			// m_progressBarPercent
			// 
			this.m_progressBarPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_progressBarPercent.Location = new System.Drawing.Point(12, 87);
			this.m_progressBarPercent.Name = "m_progressBarPercent";
			this.m_progressBarPercent.Size = new System.Drawing.Size(360, 23);
			this.m_progressBarPercent.TabIndex = 3;
			// 
			// m_progressBarTotal
			// 
			this.m_progressBarTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_progressBarTotal.Location = new System.Drawing.Point(12, 34);
			this.m_progressBarTotal.Name = "m_progressBarTotal";
			this.m_progressBarTotal.Size = new System.Drawing.Size(358, 23);
			this.m_progressBarTotal.TabIndex = 7;
			// 
			// FormProgressTotal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(379, 183);
			this.Controls.Add(this.m_progressBarTotal);
			this.Controls.Add(this.m_progressBarPercent);
			this.Controls.Add(this.m_labelTotal);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.m_labelRemainTime);
			this.Controls.Add(this.m_labelMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProgressTotal";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormProgressTotal";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region 定义委托类型

		/// <summary>
		/// 定义委托类型
		/// </summary>
		/// <param name="title"></param>
		/// <param name="message"></param>
		/// <param name="percent"></param>
		/// <param name="remainTime"></param>
		public delegate void UpdateProgressTotal(string title, string message, int percent, string totalMessage, int totalPercent, string timeMessage, TimeSpan remainTime);

		#endregion 定义委托类型
	}
}
