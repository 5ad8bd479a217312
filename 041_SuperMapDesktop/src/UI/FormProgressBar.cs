/*
 * Shows a fixed-size progress dialog with a message label, a percent bar, a remaining-time label
 * and an optional Cancel button, whose texts are filled from resources at construction. Callers on
 * any thread push values through UpdateProgress, which moves the call onto the UI thread and then
 * pumps pending messages; the single properties each set one control. An AutoResetEvent signalled
 * in OnShown lets Close wait briefly for the form to appear first. Cancelling goes through the
 * button: it raises CancelBuilding, and its handlers decide through the Cancel flag whether
 * IsCancel reports a cancellation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 自定义进度条。
	/// </summary>
	internal class FormProgressBar : SuperMap.Desktop.UI.UIForm
	{
		#region Private Members

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 显示消息的 Label 控件。
		/// </summary>
		private UILabel m_labelMessage;

		/// <summary>
		/// 剩余时间 Label
		/// </summary>
		private UILabel m_labelRemainTime;

		/// <summary>
		/// 进度条占据百分比 ProgressBar 控件。
		/// </summary>
		private Janus.Windows.EditControls.UIProgressBar m_progressBarPercent;

		/// <summary>
		/// 取消按钮。
		/// </summary>
		private UIButton buttonCancel;

		/// <summary>
		/// 窗体是否创建。
		/// </summary>
		private bool m_isShown;

		/// <summary>
		/// 窗体创建标志。
		/// </summary>
		private System.Threading.AutoResetEvent m_autoResetCreateHandle;

		/// <summary>
		/// 是否正在取消操作。
		/// </summary>
		private bool m_isCancel;

		/// <summary>
		/// 剩余时间。
		/// </summary>
		private TimeSpan m_remainTime;
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.m_labelMessage = new UILabel();
			this.m_labelRemainTime = new UILabel();
			this.buttonCancel = new UIButton();
			this.m_progressBarPercent = new Janus.Windows.EditControls.UIProgressBar();
			this.SuspendLayout();
			// 
			// m_labelMessage
			// 
			this.m_labelMessage.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.m_labelMessage.AutoEllipsis = true;
			this.m_labelMessage.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMessage.Location = new System.Drawing.Point(12, 23);
			this.m_labelMessage.Name = "m_labelMessage";
			this.m_labelMessage.Size = new System.Drawing.Size(363, 12);
			this.m_labelMessage.TabIndex = 1;
			this.m_labelMessage.Text = "Message";
			// 
			// m_labelRemainTime
			// 
			this.m_labelRemainTime.AutoSize = true;
			this.m_labelRemainTime.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRemainTime.Location = new System.Drawing.Point(10, 82);
			this.m_labelRemainTime.Name = "m_labelRemainTime";
			this.m_labelRemainTime.Size = new System.Drawing.Size(71, 12);
			this.m_labelRemainTime.TabIndex = 1;
			this.m_labelRemainTime.Text = "RemainTime:";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.Location = new System.Drawing.Point(300, 104);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// m_progressBarPercent
			// 
			this.m_progressBarPercent.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.m_progressBarPercent.Location = new System.Drawing.Point(12, 48);
			this.m_progressBarPercent.Name = "m_progressBarPercent";
			this.m_progressBarPercent.Size = new System.Drawing.Size(357, 23);
			this.m_progressBarPercent.TabIndex = 0;
			// 
			// FormProgressBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(383, 139);
			this.Controls.Add(this.m_progressBarPercent);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.m_labelRemainTime);
			this.Controls.Add(this.m_labelMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProgressBar";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormProgressBar";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProgressBar_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public FormProgressBar()
		{
			this.InitializeComponent();
			// Runs after InitializeComponent so resource texts replace the designer placeholders;
			// if a lookup throws, the texts not yet assigned keep their designer values.
			this.InitializeResources();
			this.m_progressBarPercent.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// Hidden by default, which also makes IsCancel report false until CancelButtonVisible
			// is set to true.
			this.buttonCancel.Visible = false;
			this.m_isShown = false;
			this.m_autoResetCreateHandle = new System.Threading.AutoResetEvent(false);
			// Removes the title-bar buttons, so the dialog offers no close box of its own.
			this.ControlBox = false;
			this.m_isCancel = false;
		}

		/// <summary>
		/// 设置取消按钮是否可见。
		/// </summary>
		public bool CancelButtonVisible
		{
			set
			{
				this.buttonCancel.Visible = value;
			}
			get
			{
				return this.buttonCancel.Visible;
			}
		}

		/// <summary>
		/// 判断窗体是否正在取消操作
		/// </summary>
		public bool IsCancel
		{
			get
			{
				bool isCancel = this.m_isCancel;
				// A cancellation only counts while the button is visible: with it hidden this
				// returns false even if m_isCancel is true.
				if (!this.CancelButtonVisible)
				{
					isCancel = false;
				}
				return isCancel;
			}
		}

		public new void Close()
		{
			// If OnShown has not run yet, waits up to 3000 ms for its signal and closes anyway
			// after the timeout; the wait consumes the signal because the event resets
			// automatically.
			if (!m_isShown)
			{
				m_autoResetCreateHandle.WaitOne(3000, false);
			}
			base.Close();
			m_isShown = false;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			m_autoResetCreateHandle.Set();
			m_isShown = true;
		}

		private void InitializeResources()
		{
			try
			{
				this.m_labelMessage.Text = ControlsResources.String_SuspensionPoints;
				this.m_labelRemainTime.Text = ControlsResources.String_FormProgressBar_RemainTime;
				this.Text = CommonToolkit.GetMessageBoxTitle();
				this.buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 显示的消息或提示
		/// </summary>
		public string Message
		{
			set
			{
				this.m_labelMessage.Text = value;
			}
			get
			{
				return this.m_labelMessage.Text;
			}
		}

		/// <summary>
		/// 剩余时间
		/// </summary>
		public TimeSpan RemainTime
		{
			set
			{
				this.m_remainTime = value;
				// When the value equals this parsed constant, only the label prefix is shown.
				if (this.m_remainTime != TimeSpan.Parse("24305.13:20:00"))
				{
					string strRemain = string.Empty;
					// Uses the two largest units present: 1 day 3 h 20 min gives "1 <days> 3
					// <hours>", 90 s gives "1 <minutes> 30 <seconds>", and under a minute only
					// seconds are shown.
					if (this.m_remainTime.TotalDays >= 1)
					{
						strRemain = string.Format("{0} {1} {2} {3}", this.m_remainTime.Days, CoreResources.String_Time_Days,
							this.m_remainTime.Hours, CoreResources.String_Time_Hours);
					}
					else if (this.m_remainTime.TotalHours >= 1)
					{
						strRemain = string.Format("{0} {1} {2} {3}", this.m_remainTime.Hours, CoreResources.String_Time_Hours,
							this.m_remainTime.Minutes, CoreResources.String_Time_Minutes);
					}
					else if (this.m_remainTime.TotalMinutes >= 1)
					{
						strRemain = string.Format("{0} {1} {2} {3}", this.m_remainTime.Minutes, CoreResources.String_Time_Minutes,
							this.m_remainTime.Seconds, CoreResources.String_Time_Seconds);
					}
					else
					{
						strRemain = string.Format("{0} {1}", this.m_remainTime.Seconds, CoreResources.String_Time_Seconds);
					}
					this.m_labelRemainTime.Text = ControlsResources.String_FormProgressBar_RemainTime + strRemain;
				}
				else
				{
					this.m_labelRemainTime.Text = ControlsResources.String_FormProgressBar_RemainTime;
				}
			}
			get
			{
				return this.m_remainTime;
			}
		}

		/// <summary>
		/// 进度条占据百分比
		/// </summary>
		public int ProgressBarPercent
		{
			set
			{
				this.m_progressBarPercent.Value = value;
			}
			get
			{
				return this.m_progressBarPercent.Value;
			}
		}

		private void FormProgressBar_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// Clears any pending cancellation so IsCancel reads false once the form is
				// closing.
				this.m_isCancel = false;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 一个无返回值的一个委托。
		/// </summary>
		public delegate void UpdateProgressSingle(string title, string message, int percent, TimeSpan remainTime);

		/// <summary>
		/// 更新窗口显示，并处理相关事件。
		/// </summary>
		public void UpdateProgress(string title, string message, int percent, TimeSpan remainTime)
		{
			// Invoke blocks the calling thread until UpdateProgressValue has run on the UI thread.
			if (this.InvokeRequired)
			{
				UpdateProgressSingle update = new UpdateProgressSingle(UpdateProgressValue);
				object[] args = new object[] { title, message, percent, remainTime };
				this.Invoke(update, args);
				return;
			}

			UpdateProgressValue(title, message, percent, remainTime);

		}

		private void UpdateProgressValue(string title, string message, int percent, TimeSpan remainTime)
		{
			try
			{
				// An empty title keeps the current caption; unlike the RemainTime setter, the time
				// here is shown with TimeSpan.ToString rather than in named units.
				if (title != string.Empty)
				{
					this.Text = title;
				}
				this.m_progressBarPercent.Value = percent;

				this.m_labelMessage.Text = message;

				if (remainTime != TimeSpan.Parse("24305.13:20:00"))
				{
					this.m_labelRemainTime.Text = ControlsResources.String_FormProgressBar_RemainTime + remainTime.ToString();
				}
				else
				{
					this.m_labelRemainTime.Text = ControlsResources.String_FormProgressBar_RemainTime;
				}
			}
			catch (Exception e1)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
			}
			finally
			{
				// Processes pending window messages so the form repaints and a Cancel click is
				// handled, even when the long-running work is on this same thread.
				System.Windows.Forms.Application.DoEvents();
			}
		}

		public event EventHandler<CancelEventArgs> CancelBuilding;

		/// <summary>
		/// 取消按钮的单击事件
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			m_isCancel = true;
			if (CancelBuilding != null)
			{
				CancelEventArgs cancel = new CancelEventArgs();
				cancel.Cancel = false;
				this.CancelBuilding(this, cancel);//退出正在进行的操作
				// A handler that sets Cancel to true leaves m_isCancel false; with no subscribers
				// m_isCancel stays true.
				m_isCancel = !cancel.Cancel;   //退出后才允许进度条窗口关闭
			}
		}
	}
}
