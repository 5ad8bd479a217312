/*
 * A window implementing ITaskManager that hosts one ControlFunctionTask control for each running
 * IFunction. Controls are kept in a dictionary keyed by the function's hash code so RemoveFunction
 * can find them. While m_close is false, closing hides the window instead of destroying it.
 * Minimizing also hides it and shows a tray balloon, and double-clicking the tray icon or clicking
 * the balloon brings it back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	internal class _FormTaskManager : SuperMap.Desktop.UI.UIForm, ITaskManager
	{
		private System.ComponentModel.IContainer components;
		private NotifyIcon m_notifyIcon;
		private bool m_close;
		/// <summary>
		/// Keyed by function.GetHashCode(). Adding a function whose hash code is already present
		/// overwrites that entry.
		/// </summary>
		private System.Collections.Generic.Dictionary<int, ControlFunctionTask> m_controlFunctions;

		public _FormTaskManager()
		{
			this.InitializeComponent();
			this.InitializeNotifyIcon();
			this.m_controlFunctions = new System.Collections.Generic.Dictionary<int, ControlFunctionTask>();
			this.m_close = false;
		}

		private void InitializeNotifyIcon()
		{
			this.m_notifyIcon.Icon = CoreResources.Icon_iDesktop;
			this.m_notifyIcon.BalloonTipIcon = ToolTipIcon.None;
			this.m_notifyIcon.BalloonTipText = "任务正在执行，点击查看详情";
			this.m_notifyIcon.BalloonTipTitle = "SuperMap iDesktop任务管理器";
			this.m_notifyIcon.Text = "SuperMap iDesktop后台任务正在运行";
			this.m_notifyIcon.BalloonTipClicked += new EventHandler(m_notifyIcon_BalloonTipClicked);
			this.m_notifyIcon.DoubleClick += new EventHandler(m_notifyIcon_DoubleClick);
		}

		public void CreateTask(IFunction function)
		{
			this.AddFunction(function);
			this.Show();

			// Raises the window to the front through the Win32 call, then restores it if it was
			// minimized.
			_FormTaskManager.SetForegroundWindow(this.Handle);

			this.WindowState = FormWindowState.Normal;
		}

		private int AddFunction(IFunction function)
		{
			ControlFunctionTask controlFunction = new ControlFunctionTask(function, this);

			int hashCode = function.GetHashCode();
			this.m_controlFunctions[hashCode] = controlFunction;
			this.Controls.Add(controlFunction);

			return hashCode;
		}	

		internal void RemoveFunction(IFunction function)
		{
			// The dictionary indexer throws KeyNotFoundException for a function that was never
			// added.
			this.Controls.Remove(this.m_controlFunctions[function.GetHashCode()]);
			this.m_controlFunctions.Remove(function.GetHashCode());
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			// m_close starts false, so the close is cancelled and the window is hidden, keeping
			// its task controls alive.
			if (!this.m_close)
			{
				this.WindowState = FormWindowState.Minimized;
				this.Visible = false;
				e.Cancel = true;
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.Visible = false;
				// The argument is the balloon timeout in milliseconds.
				this.m_notifyIcon.ShowBalloonTip(1000);
			}
		}

		private void m_notifyIcon_DoubleClick(object sender, EventArgs e)
		{
			// Restores only when hidden, so a visible window is left as it is.
			if (!this.Visible)
			{
				this.Visible = true;
				this.WindowState = FormWindowState.Normal;
			}
		}

		private void m_notifyIcon_BalloonTipClicked(object sender, EventArgs e)
		{
			if (!this.Visible)
			{
				this.Visible = true;
				this.WindowState = FormWindowState.Normal;
			}
		}

		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
		public static extern bool SetForegroundWindow(System.IntPtr hWnd);

		/// <summary>
		/// Exposes the tray icon so its text or balloon can be changed by other code.
		/// </summary>
		public NotifyIcon NotifyIcom
		{
			get
			{
				return this.m_notifyIcon;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_notifyIcon = new NotifyIcon(this.components);
			this.SuspendLayout();
			// 
			// m_notifyIcon
			// 
			this.m_notifyIcon.Text = "notifyIcon1";
			this.m_notifyIcon.Visible = true;
			// 
			// _FormTaskManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(463, 264);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormTaskManager";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "SuperMap iDesktop 任务管理器";
			this.ResumeLayout(false);
		}
	}
}
