/*
 * A progress dialog with two bars: one for the current step and one for the total, plus a
 * remaining-time label and an optional Cancel button. When the form is shown it runs the DoWork
 * delegate on the UI thread and sets DialogResult from its result. DoWork is expected to call
 * UpdateProgress, which moves to the UI thread when needed, clamps both percentages and refreshes
 * the labels. It then pumps messages with DoEvents, so the window repaints and Cancel clicks are
 * handled during the work. A Cancel click sets a flag that CancelBuilding handlers can veto, and
 * the work polls it through IsCancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
	internal class MyFormProgressTotal : UIForm
	{
		/// <summary>
		/// Set true by a Cancel click unless a CancelBuilding handler vetoes it, and cleared when
		/// the form starts closing.
		/// </summary>
		private bool m_isCancel;
		private System.ComponentModel.IContainer components;
		private UIButton buttonCancel;
		private UILabel m_labelRemainTime;
		private UILabel m_labelMessage;
		private UILabel m_labelTotal;
		private UIProgressBar m_progressBarPercent;
		private UIProgressBar m_progressBarTotal;

		public MyFormProgressTotal()
		{
			InitializeComponent();
			InitializeResources();
			this.m_progressBarPercent.VisualStyle = Janus.Windows.UI.VisualStyle.VisualStudio2005;
			this.m_progressBarTotal.VisualStyle = Janus.Windows.UI.VisualStyle.VisualStudio2005;
			// Cancel is hidden by default and callers opt in through CancelButtonVisible. While it
			// is hidden, IsCancel reads false.
			this.buttonCancel.Visible = false;
			// Removes the title-bar close box, so the user cannot close the dialog that way while
			// the work runs.
			this.ControlBox = false;
			this.m_isCancel = false;
		}

		private void InitializeResources()
		{
			// Any failure here is swallowed. The designer texts then stay, and if the failure
			// happens before the handler is attached, Cancel clicks do nothing.
			try
			{
				this.m_labelMessage.Text = ControlsResources.String_SuspensionPoints;
				this.m_labelTotal.Text = ControlsResources.String_SuspensionPoints;
				this.m_labelRemainTime.Text = ControlsResources.String_FormProgressBar_RemainTime;
				this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
				this.Text = CommonToolkit.GetMessageBoxTitle();
				this.buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
			}
			catch
			{
			}
		}

		internal bool IsShowRemainTime
		{
			get
			{
				return this.m_labelRemainTime.Visible;
			}
			set
			{
				if (value)
				{
					this.m_labelRemainTime.Visible = true;
				}
				else
				{
					this.m_labelRemainTime.Visible = false;
				}
			}
		}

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

		/// <summary>
		/// Returns false whenever the Cancel button is hidden, even if the flag was set earlier.
		/// </summary>
		public bool IsCancel
		{
			get
			{
				bool result = this.m_isCancel;
				if (!this.CancelButtonVisible)
				{
					result = false;
				}
				return result;
			}
		}

		/// <summary>
		/// Handlers receive CancelEventArgs with Cancel set to false. Setting it to true vetoes the
		/// click, leaving IsCancel false.
		/// </summary>
		public event EventHandler<CancelEventArgs> CancelBuilding = null;
		
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// The work runs synchronously after the base handler has shown the window. With DoWork
			// null, nothing runs and the dialog stays open.
			if (this.DoWork != null)
            {
				bool succeeded = this.DoWork();
				if (succeeded)
				{
					this.DialogResult = DialogResult.OK;
				}
				else
				{
					this.DialogResult = DialogResult.Cancel;
				}
			}
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			this.m_isCancel = false;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.m_isCancel = true;
			if (this.CancelBuilding != null)
			{
				CancelEventArgs args = new CancelEventArgs();
				args.Cancel = false;
				this.CancelBuilding(this, args);
				// A handler that sets args.Cancel to true turns the flag back to false. If no
				// handler sets it, the flag stays true from the click.
				this.m_isCancel = !args.Cancel;
			}
		}

		public void UpdateProgress(string title, string message, int percent, string totalMessage, int totalPercent, string timeMessage, TimeSpan remainTime)
		{
			// A worker thread goes through Invoke, which blocks until the UI thread has applied
			// the update.
			if (this.InvokeRequired)
			{
				Delegate method = new UpdateProgressTotal(this.UpdateProgressValue);
				object[] arg = { title, message, percent, totalMessage, totalPercent, timeMessage, remainTime };
				this.Invoke(method, arg);
			}
			else
			{
				this.UpdateProgressValue(title, message, percent, totalMessage, totalPercent, timeMessage, remainTime);
			}
		}

		private void UpdateProgressValue(string title, string message, int percent, string totalMessage, int totalPercent, string timeMessage, TimeSpan remainTime)
		{
			try
			{
                // An empty title keeps the current caption.
                if (title != string.Empty)
				{
					this.Text = title;
				}

				// Out-of-range values are pinned to the bar's limits. For example, with a range of
				// 0–100, 130 becomes 100 and -5 becomes 0.
				if (percent < m_progressBarPercent.Minimum)
				{
					percent = m_progressBarPercent.Minimum;
                }
				else if (percent > m_progressBarPercent.Maximum)
				{
					percent = m_progressBarPercent.Maximum; 
				}

				if (totalPercent < m_progressBarTotal.Minimum)
				{
					totalPercent = m_progressBarTotal.Minimum;
				}
				else if (totalPercent > this.m_progressBarTotal.Maximum)
				{
					totalPercent = m_progressBarTotal.Maximum;
				}

				this.m_progressBarPercent.Value = percent;
                this.m_labelMessage.Text = message;
				this.m_progressBarTotal.Value = totalPercent;
				this.m_labelTotal.Text = totalMessage;

				// Only remainTime equal to this exact parsed value prints "00:00". Any other span
				// prints via ToString, so 65 seconds shows as "00:01:05".
				TimeSpan maxTimeSpan = TimeSpan.Parse("24305.13:20:00");
				if (remainTime != maxTimeSpan)
				{
					this.m_labelRemainTime.Text = timeMessage + remainTime.ToString();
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
				// Runs even after an exception, letting paint and click messages through while
				// DoWork holds the UI thread.
				System.Windows.Forms.Application.DoEvents();
			}
		}

		/// <summary>
		/// Assign before showing the form. Returning true yields DialogResult.OK and false yields
		/// Cancel.
		/// </summary>
		public DoWorkDelegate DoWork;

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
			this.buttonCancel = new UIButton();
			this.m_labelRemainTime = new UILabel();
			this.m_labelMessage = new UILabel();
			this.m_labelTotal = new UILabel();
			this.m_progressBarPercent = new UIProgressBar();
			this.m_progressBarTotal = new UIProgressBar();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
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
			this.m_labelRemainTime.Location = new System.Drawing.Point(5, 126);
			this.m_labelRemainTime.Name = "m_labelRemainTime";
			this.m_labelRemainTime.Size = new System.Drawing.Size(71, 12);
			this.m_labelRemainTime.TabIndex = 5;
			this.m_labelRemainTime.Text = "RemainTime:";
			// 
			// m_labelMessage
			// 
			this.m_labelMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_labelMessage.AutoEllipsis = true;
			this.m_labelMessage.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMessage.Location = new System.Drawing.Point(7, 9);
			this.m_labelMessage.Name = "m_labelMessage";
			this.m_labelMessage.Size = new System.Drawing.Size(363, 12);
			this.m_labelMessage.TabIndex = 4;
			this.m_labelMessage.Text = "Message";
			// 
			// m_labelTotal
			// 
			this.m_labelTotal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_labelTotal.AutoEllipsis = true;
			this.m_labelTotal.BackColor = System.Drawing.Color.Transparent;
			this.m_labelTotal.Location = new System.Drawing.Point(7, 70);
			this.m_labelTotal.Name = "m_labelTotal";
			this.m_labelTotal.Size = new System.Drawing.Size(363, 12);
			this.m_labelTotal.TabIndex = 8;
			this.m_labelTotal.Text = "Message";
			// 
			// m_progressBarPercent
			// 
			this.m_progressBarPercent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_progressBarPercent.Location = new System.Drawing.Point(7, 35);
			this.m_progressBarPercent.Name = "m_progressBarPercent";
			this.m_progressBarPercent.Size = new System.Drawing.Size(357, 23);
			this.m_progressBarPercent.TabIndex = 1;
			// 
			// m_progressBarTotal
			// 
			this.m_progressBarTotal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_progressBarTotal.Location = new System.Drawing.Point(7, 94);
			this.m_progressBarTotal.Name = "m_progressBarTotal";
			this.m_progressBarTotal.Size = new System.Drawing.Size(357, 23);
			this.m_progressBarTotal.TabIndex = 2;
			// 
			// MyFormProgressTotal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(379, 183);
			this.Controls.Add(this.m_progressBarTotal);
			this.Controls.Add(this.m_progressBarPercent);
			this.Controls.Add(this.m_labelTotal);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.m_labelRemainTime);
			this.Controls.Add(this.m_labelMessage);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MyFormProgressTotal";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "FormProgressTotal";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public delegate bool DoWorkDelegate();

		public delegate void UpdateProgressTotal(string title, string message, int percent, string totalMessage, int totalPercent, string timeMessage, TimeSpan remainTime);
	}
}
