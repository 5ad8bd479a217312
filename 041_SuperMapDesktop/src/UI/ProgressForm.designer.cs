namespace SuperMap.Desktop.UI
{
	partial class ProgressForm
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.m_buttonPause = new UIButton();
            this.m_buttonStop = new UIButton();
            this.m_progressControl = new ProgressControl();
            this.SuspendLayout();
            // 
            // m_buttonPause
            // 
            this.m_buttonPause.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonPause.Location = new System.Drawing.Point(284, 122);
            this.m_buttonPause.Name = "m_buttonPause";
            this.m_buttonPause.Size = new System.Drawing.Size(78, 23);
            this.m_buttonPause.TabIndex = 1;
            this.m_buttonPause.Text = "Pause";
            this.m_buttonPause.UseVisualStyleBackColor = true;
            this.m_buttonPause.Click += new System.EventHandler(this.m_buttonPause_Click);
            // 
            // m_buttonStop
            // 
            this.m_buttonStop.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonStop.Location = new System.Drawing.Point(373, 122);
            this.m_buttonStop.Name = "m_buttonStop";
            this.m_buttonStop.Size = new System.Drawing.Size(68, 23);
            this.m_buttonStop.TabIndex = 2;
            this.m_buttonStop.Text = "Stop";
            this.m_buttonStop.UseVisualStyleBackColor = true;
            this.m_buttonStop.Click += new System.EventHandler(this.m_buttonStop_Click);
            // 
            // m_progressControl
            // 
            this.m_progressControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_progressControl.BackColor = System.Drawing.Color.Transparent;
            this.m_progressControl.Location = new System.Drawing.Point(0, 0);
            this.m_progressControl.Name = "m_progressControl";
            this.m_progressControl.ProgressInfo = "总进度";
            this.m_progressControl.ProgressValue = 0;
            this.m_progressControl.Size = new System.Drawing.Size(453, 118);
            this.m_progressControl.StepCount = 100;
            this.m_progressControl.TabIndex = 0;
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 153);
            this.Controls.Add(this.m_buttonStop);
            this.Controls.Add(this.m_buttonPause);
            this.Controls.Add(this.m_progressControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Form1";
            this.ResumeLayout(false);
        }

		#endregion

		private ProgressControl m_progressControl;
		private UIButton m_buttonPause;
		private UIButton m_buttonStop;
	}
}
