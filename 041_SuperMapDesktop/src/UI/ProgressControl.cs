/*
 * Shows two progress bars with captions: a total bar whose Maximum is StepCount, and a bar for the
 * current step. The step bar and its label are handed to one StepInfo built in the constructor,
 * and Step exposes it, so callers drive the step bar only through that object. On Load both
 * captions are replaced with localized resource strings.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	internal class ProgressControl : UIUserControl
	{
		#region Designer生成的代码
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar m_progressBarStep;
		private System.Windows.Forms.ProgressBar m_progressBarProgress;
		private UILabel m_labelStepInfo;
		private UILabel m_labelProgress;
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.m_progressBarStep = new System.Windows.Forms.ProgressBar();
			this.m_progressBarProgress = new System.Windows.Forms.ProgressBar();
			this.m_labelStepInfo = new UILabel();
			this.m_labelProgress = new UILabel();
			this.SuspendLayout();
			//
			//m_progressBarStep
			//
			this.m_progressBarStep.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.m_progressBarStep.Location = new System.Drawing.Point(12, 32);
			this.m_progressBarStep.Name = "m_progressBarStep";
			this.m_progressBarStep.Size = new System.Drawing.Size(429, 21);
			this.m_progressBarStep.TabIndex = 0;
			//
			//m_progressBarProgress
			//
			this.m_progressBarProgress.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.m_progressBarProgress.Location = new System.Drawing.Point(12, 91);
			this.m_progressBarProgress.Name = "m_progressBarProgress";
			this.m_progressBarProgress.Size = new System.Drawing.Size(429, 21);
			this.m_progressBarProgress.TabIndex = 2;
			//
			//m_labelStepInfo
			//
			this.m_labelStepInfo.AutoSize = true;
			this.m_labelStepInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_labelStepInfo.Location = new System.Drawing.Point(10, 17);
			this.m_labelStepInfo.Name = "m_labelStepInfo";
			this.m_labelStepInfo.Size = new System.Drawing.Size(101, 12);
			this.m_labelStepInfo.TabIndex = 4;
			this.m_labelStepInfo.Text = "StepProgressInfo";
			//
			//m_labelProgress
			//
			this.m_labelProgress.AutoSize = true;
			this.m_labelProgress.BackColor = System.Drawing.Color.Transparent;
			this.m_labelProgress.Location = new System.Drawing.Point(10, 76);
			this.m_labelProgress.Name = "m_labelProgress";
			this.m_labelProgress.Size = new System.Drawing.Size(83, 12);
			this.m_labelProgress.TabIndex = 4;
			this.m_labelProgress.Text = "TotalProgress";
			//
			//ProgressControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.m_labelProgress);
			this.Controls.Add(this.m_labelStepInfo);
			this.Controls.Add(this.m_progressBarProgress);
			this.Controls.Add(this.m_progressBarStep);
			this.Name = "ProgressControl";
			this.Size = new System.Drawing.Size(453, 134);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private StepInfo m_stepInfoCurrent;

		public ProgressControl ()
		{
			InitializeComponent();
			// ProcessUIString runs on Load and overwrites the total caption, so a ProgressInfo
			// value set before the control loads is lost.
			this.Load += new EventHandler(ProgressControl_Load);
			this.m_progressBarProgress.Minimum = 0;
			// StepInfo keeps references to these same designer controls, so its setters change
			// what is on screen directly.
			m_stepInfoCurrent = new StepInfo(m_progressBarStep, m_labelStepInfo);
		}
		private void ProgressControl_Load(object sender, EventArgs e)
		{
			this.ProcessUIString();
		}

		private void ProcessUIString()
		{
			m_labelProgress.Text = Desktop.UI.Properties.ControlsResources.String_ProgressControl_TotalProgress;
			m_labelStepInfo.Text = Desktop.UI.Properties.ControlsResources.String_ProgressControl_CurrentProgress;
		}

        /// <summary>
        /// 步数
        /// </summary>
		public int StepCount
		{
			get
			{
				// ProgressBar rejects a Value outside Minimum to Maximum with
				// ArgumentOutOfRangeException, so ProgressValue must stay between 0 and StepCount.
				return this.m_progressBarProgress.Maximum;
			}
            set
            {
                this.m_progressBarProgress.Maximum = value;
            }
		}

		public string ProgressInfo
		{
			get 
			{
				return m_labelProgress.Text;
			}
            set
            {
                this.m_labelProgress.Text = value;
            }
		}
        /// <summary>
        /// 当前步的状态信息
        /// </summary>
		public StepInfo Step
		{
			get
			{
				return m_stepInfoCurrent;
			}
		}

        /// <summary>
        /// 当前的进度值
        /// </summary>
		public int ProgressValue 
		{
			get
			{
				return m_progressBarProgress.Value;
			}
            set
            {
                this.m_progressBarProgress.Value = value;
            }
		}
		/// <summary>
		/// 进入下一步。这一步会将总进度值按Step前进，并重置当前步的状态信息
		/// </summary>
		/// <returns>总是返回true</returns>
		private bool NextStep() 
		{
			// The total bar's Step is never set here, so it keeps the ProgressBar default of 10.
			// With StepCount 50, five calls reach 50 and a sixth leaves the range and throws.
			m_progressBarProgress.Value += m_progressBarProgress.Step;

			//重置当前步的状态
			m_stepInfoCurrent.Reset();
			return true;
		}
	}
}
