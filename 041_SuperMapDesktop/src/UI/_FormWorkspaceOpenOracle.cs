/*
 * A dialog for opening an Oracle workspace. The parameter control is added at Load, and
 * WorkspaceConnectionInfo is read from it. On OK, the code first tries the connection in a
 * throwaway Workspace and logs any errors. If that succeeds, it closes the open windows without
 * save prompts and opens the same connection into the application's workspace, closing the dialog
 * when that works. Usage tracking records start, then success or failure based on the trial open.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop.UI
{
	internal class _FormWorkspaceOpenOracle : UIForm
	{
		/// <summary>
		/// Created in the Load handler, not the constructor, so WorkspaceConnectionInfo can only be
		/// read after Load.
		/// </summary>
		private _WorkspaceInfoOracle m_workspaceInfo;
		private System.ComponentModel.IContainer components;
		private UIPanel m_panel;
		private UIPanel panel1;
		private UIButton m_buttonOK;
		private UIButton m_buttonCancel;

		public _FormWorkspaceOpenOracle()
		{
			this.InitializeComponent();
			this.ProcessUIString();
		}

		private void ProcessUIString()
		{
			this.m_buttonOK.Text = CoreResources.String_Open;
			this.m_buttonCancel.Text = Resources.String_Button_Cancel;
			this.Text = CoreResources.String_WorkspaceOpenOracle;
		}

		private void _FormWorkspaceOpenOracle_Load(object sender, EventArgs e)
		{
			try
			{
				this.m_workspaceInfo = new _WorkspaceInfoOracle();
				this.m_workspaceInfo.BackColor = System.Drawing.Color.Transparent;
				this.m_panel.Controls.Add(this.m_workspaceInfo);
				this.m_panel.BackColor = System.Drawing.Color.Transparent;
				this.m_workspaceInfo.Dock = DockStyle.Fill;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.OpenOracleWorkspace);
			}
		}

		public WorkspaceConnectionInfo WorkspaceConnectionInfo
		{
			get
			{
				return this.m_workspaceInfo.WorkspaceConnectionInfo;
			}
		}

		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				// Cancelling the save prompt stops before anything opens. Each early return resets
				// the cursor itself, because the reset further down is skipped.
				if (_SaveWorkspacePrompt.ContinueWork(this.WorkspaceConnectionInfo) == DialogResult.Cancel)
				{
					this.Cursor = System.Windows.Forms.Cursors.Default;
					return;
				}

				// If the parameters cannot be amended, the dialog stays open and nothing is
				// tracked.
				if (!this.m_workspaceInfo.AmendInvalidParamter())
				{
					this.Cursor = System.Windows.Forms.Cursors.Default;
					return;
				}
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.OpenOracleWorkspace);
				bool opendflag = false;
				bool licenseError = false;

				try
				{
					// The trial open checks the connection without touching the application's
					// workspace, and this object is disposed afterwards.
					Workspace workspace = new Workspace();
					// Clearing first means GetAllErrors lists only errors from this attempt.
					Toolkit.ClearErrors();
					try
					{
						opendflag = workspace.Open(this.WorkspaceConnectionInfo);
					}
					catch (Exception exce)
					{
						// The license error text is matched case-insensitively. It gets its own
						// message and suppresses the error-list dump below.
						if (exce.Message.Equals("supermap_license_error_wronglicensedata", StringComparison.OrdinalIgnoreCase))
						{
							licenseError = true;
							Application.ActiveApplication.Output.Output(CoreResources.String_Wronglicensedata);
						}
						Application.ActiveApplication.Output.Output(exce, InfoType.Exception, FunctionID.OpenOracleWorkspace);
					}
					if (!opendflag && !licenseError)
					{
						ErrorInfo[] errors = Toolkit.GetAllErrors();
						for (int i = 0; i < errors.Length; i++)
						{
							Application.ActiveApplication.Output.Output(errors[i].Message);
						}
					}
					workspace.Dispose();
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.OpenOracleWorkspace);
				}
				if (opendflag)
				{
					if (Application.ActiveApplication.MainForm.FormManager.Count > 0)
					{
						// Marking the windows as not needing save lets CloseAll close them without
						// asking.
						SuperMap.Desktop.CommonToolkit.FormWrap.SetWindowsNeedSaveState(false);
						Application.ActiveApplication.MainForm.FormManager.CloseAll();
					}

					try
					{
						opendflag = Application.ActiveApplication.Workspace.Open(this.WorkspaceConnectionInfo);
					}
					catch (Exception exc)
					{
						if(exc.Message.Equals("supermap_license_error_wronglicensedata", StringComparison.OrdinalIgnoreCase))
						{
							Application.ActiveApplication.Output.Output(CoreResources.String_Wronglicensedata);
						}
						Application.ActiveApplication.Output.Output(exc, InfoType.Exception, FunctionID.OpenOracleWorkspace);
					}
					// If this second open fails, the dialog stays open, but success is still
					// recorded because the trial open succeeded.
					if (opendflag)
					{
						this.Close();
					}

					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.OpenOracleWorkspace);
				}
				else
				{
					Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.OpenOracleWorkspace);
				}

				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.OpenOracleWorkspace);
			}
		}

		/// <summary>
		/// The designer also gives this button DialogResult.Cancel and makes it the form's
		/// CancelButton, so Esc triggers it.
		/// </summary>
		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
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
			this.m_panel = new UIPanel();
			this.panel1 = new UIPanel();
			this.m_buttonOK = new UIButton();
			this.m_buttonCancel = new UIButton();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_panel
			// 
			this.m_panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_panel.AutoSize = true;
			this.m_panel.BackColor = System.Drawing.Color.Transparent;
			this.m_panel.Location = new System.Drawing.Point(12, 11);
			this.m_panel.Name = "m_panel";
			this.m_panel.Size = new System.Drawing.Size(484, 124);
			this.m_panel.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.m_buttonOK);
			this.panel1.Controls.Add(this.m_buttonCancel);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 132);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(508, 42);
			this.panel1.TabIndex = 2;
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_buttonOK.Location = new System.Drawing.Point(340, 9);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 21);
			this.m_buttonOK.TabIndex = 1;
			this.m_buttonOK.Text = "open";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_buttonCancel.DialogResult = DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(421, 9);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 21);
			this.m_buttonCancel.TabIndex = 2;
			this.m_buttonCancel.Text = "cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
			// 
			// _FormWorkspaceOpenOracle
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(508, 174);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.m_panel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormWorkspaceOpenOracle";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "OpenOracleWorkspace";
			this.Load += new EventHandler(this._FormWorkspaceOpenOracle_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
