/*
 * Wraps a progress bar in a UIUserControl: at run time it hosts a Janus UIProgressBar, in the
 * designer a standard WinForms ProgressBar. The constructor picks which one to create through
 * IsDesignTime, and Value, Minimum and Maximum forward to whichever exists, reading 0 when neither
 * does. PerformStep advances the Janus bar by the locally held step, capped at Maximum.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;

	/// <summary>
	/// 组件转换为UI风格的进度条
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(UIProgressBar), "Resources.Toolbox.UIProgressBar.png")]
	public class UIProgressBar : SuperMap.Desktop.UI.UIUserControl
	{

		private System.ComponentModel.IContainer components;
	    /// <summary>
	    /// Created only at design time; stays null at run time.
	    /// </summary>
	    private ProgressBar m_progressBar;
        /// <summary>
        /// Created only at run time; VisualStyle and PerformStep use this bar alone.
        /// </summary>
        private Janus.Windows.EditControls.UIProgressBar m_uiProgressBar;
		/// <summary>
		/// The step is held by this control because stepping is done here; it is 10 after a normal
		/// construction.
		/// </summary>
		private int m_step;

		protected override void Dispose(bool disposing)
		{
			if ((disposing && (components != null)))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            m_uiProgressBar = new Janus.Windows.EditControls.UIProgressBar();

            this.SuspendLayout();

			// 
			// progressBar component
			// 
		    this.m_uiProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uiProgressBar.Location = new System.Drawing.Point(0, 0);
            this.m_uiProgressBar.Name = "m_uiProgressBar";
            this.m_uiProgressBar.Size = new System.Drawing.Size(135, 27);
            this.m_uiProgressBar.TabIndex = 0;

			// 
			// UIProgressBar
			// 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		    this.Controls.Add(this.m_uiProgressBar);
			this.Name = "UIProgressBar";
			this.Size = new System.Drawing.Size(135, 27);

			this.ResumeLayout(false);
		}

		/// <summary>
		/// 初始化Desgin状态下的页面
		/// </summary>
		private void InitializeDesignComponent()
		{
		    this.m_progressBar = new ProgressBar();

		    this.SuspendLayout();

			// 
			// progressBar component
			// 
		    this.m_progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.m_progressBar.Location = new System.Drawing.Point(0, 0);
		    this.m_progressBar.Name = "m_uiProgressBar";
		    this.m_progressBar.Size = new System.Drawing.Size(135, 27);
		    this.m_progressBar.TabIndex = 0;

			// 
			// UIProgressBar
			// 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		    this.Controls.Add(this.m_progressBar);
		    this.Name = "UIProgressBar";
		    this.Size = new System.Drawing.Size(135, 27);

		    this.ResumeLayout(false);
		}

		/// <summary>
		/// 进度条当前值
		/// </summary>
		[DefaultValue(0)]
		public int Value
		{
			get
			{
				int defaultValue = 0;
			    if (this.m_uiProgressBar != null)
			    {
                    defaultValue = this.m_uiProgressBar.Value;
			    }
			    else if (this.m_progressBar != null)
			    {
			        defaultValue = this.m_progressBar.Value;
			    }
				// Returns 0 when neither inner bar was created.
				return defaultValue;
			}
			set
			{
			    if (this.m_uiProgressBar != null)
			    {
                    this.m_uiProgressBar.Value = value;
			    }
			    else if (this.m_progressBar != null)
			    {
			        this.m_progressBar.Value = value;
			    }
			}
		}

		/// <summary>
		/// 进度条最小值
		/// </summary>
		[DefaultValue(0)]
		public int Minimum
		{
			get
			{
				int defaultValue = 0;
                if (this.m_uiProgressBar != null)
			    {
                    defaultValue = this.m_uiProgressBar.Minimum;
			    }
			    else if (this.m_progressBar != null)
			    {
			        defaultValue = this.m_progressBar.Minimum;
			    }
				return defaultValue;
			}
			set
			{
                if (this.m_uiProgressBar != null)
			    {
                    this.m_uiProgressBar.Minimum = value;
			    }
			    else if (this.m_progressBar != null)
			    {
			        this.m_progressBar.Minimum = value;
			    }
			}
		}

		/// <summary>
		/// 进度条最大值
		/// </summary>
		[DefaultValue(100)]
		public int Maximum
		{
			get
			{
				int defaultValue = 0;
                if (this.m_uiProgressBar != null)
			    {
                    defaultValue = this.m_uiProgressBar.Maximum;
			    }
			    else if (this.m_progressBar != null)
			    {
			        defaultValue = this.m_progressBar.Maximum;
			    }
				return defaultValue;
			}
			set
			{
                if (this.m_uiProgressBar != null)
			    {
                    this.m_uiProgressBar.Maximum = value;
			    }
			    else if (this.m_progressBar != null)
			    {
			        this.m_progressBar.Maximum = value;
			    }
			}
		}

		/// <summary>
		/// 进度条步长
		/// </summary>
		[DefaultValue(10)]
		public int Step
		{
			get
			{
				return this.m_step;
			}
			set
			{
				// Negative steps are ignored and the previous step is kept.
				if (value >= 0)
				{
					this.m_step = value;
				}
			}
		}

		/// <summary>
		/// The look of the inner Janus bar; without one (design time) it reads as the default.
		/// </summary>
		public Janus.Windows.UI.VisualStyle VisualStyle
		{
			get
			{
				return this.m_uiProgressBar != null ? this.m_uiProgressBar.VisualStyle : default(Janus.Windows.UI.VisualStyle);
			}
			set
			{
				if (this.m_uiProgressBar != null)
				{
					this.m_uiProgressBar.VisualStyle = value;
				}
			}
		}

		/// <summary>
		/// UIProgressBar 默认构造函数
		/// </summary>
		public UIProgressBar()
		{
			try
			{
                // The choice made here decides which inner bar field is non-null, and with it
                // where every property is forwarded.
                if (this.IsDesignTime())
				{
					this.InitializeDesignComponent();
				}
				else
				{
					this.InitializeComponent();
				}
				// If setup throws before this line, the exception is swallowed and the step stays
				// 0.
				this.m_step = 10;
			}
			catch
			{

			}
		}

		/// <summary>
		/// 执行单个进度条操作
		/// </summary>
		public void PerformStep()
		{
			try
			{
				if (this.m_step >= 0)
				{
					// Adds the step and caps at Maximum; e.g. Value 95, Step 10, Maximum 100 gives
					// 100.
					int value = Math.Min(this.m_uiProgressBar.Value + this.m_step, this.Maximum);
				    this.m_uiProgressBar.Value = value;
				}
			}
			catch (Exception ex)
			{
				// Failures are not rethrown; the stack trace is written to the application's
				// output instead.
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 判断当前是否为Design状态
		/// </summary>
		/// <returns>Design状态返回true，否则返回false</returns>
        internal bool IsDesignTime()
		{
			bool isDesignTime = false;
			// Design mode is detected either by LicenseManager or by the lowercased current
			// process name equalling the resource value.
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || Process.GetCurrentProcess().ProcessName.ToLower().Equals(SuperMap.Desktop.UI.Properties.ControlsResources.String_VSProcessName))
			{
				isDesignTime = true;
			}
			return isDesignTime;
		}
	}
}
