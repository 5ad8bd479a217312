/*
 * Shows a save-as dialog with a list of workspace kinds beside a panel that holds one settings
 * control per kind: file, SQL and, when the OraclePlus engine is loaded, Oracle. Each list item's
 * Tag points to its control, and selecting an item shows that control and hides the others. On
 * Save, the selected control supplies a WorkspaceConnectionInfo and the application workspace is
 * saved to it. The outcome is reported to the usage tracker and to the output window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 另存为窗体
	/// </summary>
	internal partial class _FormWorkspaceSaveAs : UIForm
	{
		/// <summary>
		/// The type argument picks which item starts selected. Type_PGSQL, or Type_Oracle without
		/// OraclePlus, leaves nothing selected, so no settings panel shows until the user picks
		/// one.
		/// </summary>
		public _FormWorkspaceSaveAs(WorkspaceSaveType type)
		{
			this.InitializeComponent();

			#region ImageList
			// Images are added by key at index 0 (file), 1 (Oracle) and 2 (SQL); index 3 is a
			// disabled Oracle image added without a key.
			ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(32, 32);
			imageList.Images.Add(CoreResources.String_WorkspaceType_File, ControlsResources.Image_WorkspaceFile);
			imageList.Images.Add(CoreResources.String_WorkspaceType_Oracle, ControlsResources.Image_WorkspaceOracle);
			imageList.Images.Add(CoreResources.String_WorkspaceType_SQL, ControlsResources.Image_WorkspaceSQL);
            imageList.Images.Add(ControlsResources.Image_WorkspaceOracleDisenable);
			this.m_listViewWorkspaceType.LargeImageList = imageList;
			this.m_listViewWorkspaceType.SmallImageList = imageList;
			#endregion

			#region item
			ListViewItem item1 = new ListViewItem(CoreResources.String_WorkspaceType_File, 0);
			ListViewItem item3 = new ListViewItem(CoreResources.String_WorkspaceType_SQL, 2);
			// Items are added as file, SQL, then Oracle, so indexes 0, 1 and 2 in the code below
			// refer to those kinds in that order.
			this.m_listViewWorkspaceType.Items.AddRange(new ListViewItem[] { item1, item3 });
			if (this.OraclePlusLoaded())
			{
				// The Oracle item starts with image index 3 and is switched to index 1 once its
				// control is attached below.
				ListViewItem item2 = new ListViewItem(CoreResources.String_WorkspaceType_Oracle, 3);
				this.m_listViewWorkspaceType.Items.Add(item2);
			}
			#endregion

			this.Text = ControlsResources.String_WorkspaceSaveAs;

			this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            this.m_buttonSave.Text = ControlsResources.String_Save;

			this.m_splitContainer.BackColor = Color.Transparent;
			this.m_splitContainer.Panel2.BackColor = Color.Transparent;
			try
			{
				#region v5

				// Each control is added hidden to Panel2 and linked through its item's Tag;
				// SelectedIndexChanged relies on that Tag to decide which control to show.
				UserControl infoControl = new _WorkspaceInfoFileSave();
				this.m_splitContainer.Panel2.Controls.Add(infoControl);
				this.m_listViewWorkspaceType.Items[0].Tag = infoControl;
				infoControl.BackColor = Color.Transparent;
				infoControl.Dock = DockStyle.Fill;
				infoControl.Tag = WorkspaceType.SMW;
				infoControl.Visible = false;

				infoControl = new _WorkspaceInfoSQLSave();
				this.m_splitContainer.Panel2.Controls.Add(infoControl);
				this.m_listViewWorkspaceType.Items[1].Tag = infoControl;
				infoControl.BackColor = Color.Transparent;
				infoControl.Dock = DockStyle.Fill;
				infoControl.Tag = WorkspaceType.SQL;
				infoControl.Visible = false;

				if (this.OraclePlusLoaded())
				{
					infoControl = new _WorkspaceInfoOracleSave();
					this.m_splitContainer.Panel2.Controls.Add(infoControl);
					this.m_listViewWorkspaceType.Items[2].Tag = infoControl;
					infoControl.BackColor = Color.Transparent;
					infoControl.Dock = DockStyle.Fill;
					infoControl.Tag = WorkspaceType.Oracle;
					infoControl.Visible = false;
					this.m_listViewWorkspaceType.Items[2].ImageIndex = 1;
				}

				// Setting Selected raises SelectedIndexChanged, which makes the matching control
				// visible. The Oracle case checks the engine again because Items[2] exists only
				// when OraclePlus is loaded.
				switch (type)
				{
					case WorkspaceSaveType.Type_File:
						this.m_listViewWorkspaceType.Items[0].Selected = true;
						break;
					case WorkspaceSaveType.Type_SQL:
						this.m_listViewWorkspaceType.Items[1].Selected = true;
						break;
					case WorkspaceSaveType.Type_Oracle:
						if (this.OraclePlusLoaded())
						{
							this.m_listViewWorkspaceType.Items[2].Selected = true;
						}
						break;
					default:
						break;
				}
				//焦点
				_WorkspaceInfoFileSave fileUserControl = this.m_listViewWorkspaceType.Items[0].Tag as _WorkspaceInfoFileSave;
				// Focus goes to the file control whatever type was requested.
				this.ActiveControl = fileUserControl;
				#endregion
			}
			catch (Exception ex)
			{
				// Only the stack trace is written; the dialog still opens with whatever items and
				// controls were set up before the failure.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}

		/// <summary>
		/// Oracle
		/// </summary>
		/// <returns></returns>
		public bool OraclePlusLoaded()
		{
			// Returns true only if OraclePlus is among the currently loaded engines; any exception
			// while reading the engine list yields false.
			bool isLoaded = false;
			try
			{
				EngineType[] engines = SuperMap.Data.Environment.CurrentLoadedEngine;
				foreach (EngineType engine in engines)
				{
					if (engine == EngineType.OraclePlus)
					{
						isLoaded = true;
						break;
					}
				}
			}
			catch
			{
				//ignore
			}

			return isLoaded;
		}

		/// <summary>
		/// 切换选中的类型
		/// </summary>
		private void m_listViewWorkspaceType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Changing the selection first deselects the old item, which raises this event
				// with no selected items, so that pass does nothing.
				if (this.m_listViewWorkspaceType.SelectedItems.Count > 0)
				{
					UserControl selectedUserControl = this.m_listViewWorkspaceType.SelectedItems[0].Tag as UserControl;
					if (selectedUserControl is _WorkspaceInfoFileSave)
					{
						// Each kind reports its own function ID to the usage tracker when chosen.
						Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SaveAsWorkspace);
					}
					else if (selectedUserControl is _WorkspaceInfoSQLSave)
					{
						Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SaveAsSqlServerWorkspace);
					}
					else if (selectedUserControl is _WorkspaceInfoOracleSave)
					{
						Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SaveAsOracleWorkspace);
					}
					// Items whose Tag is not a UserControl, for example after a failed setup, are
					// skipped.
					foreach (ListViewItem item in this.m_listViewWorkspaceType.Items)
					{
						UserControl element = item.Tag as UserControl;

						if (element != null)
						{
							if (element == selectedUserControl)
							{
								selectedUserControl.BringToFront();
								selectedUserControl.Visible = true;
							}
							else
							{
								element.Visible = false;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_buttonSave_Click(object sender, EventArgs e)
		{
			// Cleared first because the Save button carries DialogResult.OK; the form closes only
			// when the save below succeeds and sets OK again.
			this.DialogResult = DialogResult.None;
			FunctionID methodName = FunctionID.None;
			try
			{
				// With nothing selected this throws, and the catch below only logs it, so the
				// dialog stays open.
				UserControl selectedUserControl = this.m_listViewWorkspaceType.SelectedItems[0].Tag as UserControl;
				WorkspaceConnectionInfo connectionInfo = null;
				// The file control is used without validation, while SQL and Oracle must pass
				// AmendInvalidParamter. When that check fails, connectionInfo stays null and
				// nothing is saved.
				if (selectedUserControl is _WorkspaceInfoFileSave)
				{
					_WorkspaceInfoFileSave fileControl = selectedUserControl as _WorkspaceInfoFileSave;
					connectionInfo = fileControl.WorkspaceConnectionInfo;
					methodName = FunctionID.SaveAsWorkspace;
				}
				else if ((selectedUserControl is _WorkspaceInfoSQLSave) && ((selectedUserControl as _WorkspaceInfoSQLSave).AmendInvalidParamter()))
				{
					_WorkspaceInfoSQLSave sqlControl = selectedUserControl as _WorkspaceInfoSQLSave;
					connectionInfo = sqlControl.WorkspaceConnectionInfo;
					methodName = FunctionID.SaveAsSqlServerWorkspace;
				}
				else if ((selectedUserControl is _WorkspaceInfoOracleSave) && ((selectedUserControl as _WorkspaceInfoOracleSave).AmendInvalidParamter()))
				{
					_WorkspaceInfoOracleSave oracleUserControl = selectedUserControl as _WorkspaceInfoOracleSave;
					connectionInfo = oracleUserControl.WorkspaceConnectionInfo;
					methodName = FunctionID.SaveAsOracleWorkspace;
				}
				if (connectionInfo != null)
				{
					bool enableTryCatch = true;
					Workspace workspace = Application.ActiveApplication.Workspace;
					// Saving to a target with a lower version than the current workspace needs
					// confirmation; Cancel skips the save and leaves the dialog open.
					if (workspace.Version > connectionInfo.Version)
					{
						enableTryCatch = (MessageBox.Show(ControlsResources.String_WorkspaceSaveAs_Confirm, ControlsResources.String_WorkspaceSaveAs, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK);
					}
					if (enableTryCatch)
					{
						Application.ActiveApplication.UserInfoManage.FunctionStart(methodName);
						string oriCaption = string.Empty;
						oriCaption = workspace.Caption;
						// The caption becomes the database workspace name, or for other types the
						// file name without extension. For example, server "D:\data\city.smwu"
						// gives "city".
						if (connectionInfo.Type == WorkspaceType.Oracle)
						{
							workspace.Caption = connectionInfo.Name;
						}
						else if (connectionInfo.Type == WorkspaceType.SQL)
						{
							workspace.Caption = connectionInfo.Name;
						}
						else
						{
							workspace.Caption = System.IO.Path.GetFileNameWithoutExtension(connectionInfo.Server);
						}
						// Errors are cleared so that GetLastErrors after a failed save returns
						// only errors from this attempt.
						Toolkit.ClearErrors();
						bool isSaved = Application.ActiveApplication.Workspace.SaveAs(connectionInfo);
						if (isSaved)
						{
							this.DialogResult = DialogResult.OK;
							// Only file-based workspace types are added to the recent-file list,
							// keyed by the file path in Server.
							if ((workspace.Type == WorkspaceType.SMW) || (workspace.Type == WorkspaceType.SXW)
								|| (workspace.Type == WorkspaceType.SMWU) || (workspace.Type == WorkspaceType.SXWU))
							{
								_Toolkit.AddWorkspaceFileToRecentFile(connectionInfo.Server, methodName);
							}
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(methodName);
						}
						else
						{
							Application.ActiveApplication.Output.Output(ControlsResources.String_SaveWorkspace_Failed);
							// At most the last three engine errors are written as warnings.
							ErrorInfo[] errors = Toolkit.GetLastErrors(3);
							for (int i = 0; i < errors.Length; i++)
							{
								Application.ActiveApplication.Output.Output(errors[i].Message, InfoType.Warn);
							}
							Application.ActiveApplication.UserInfoManage.FunctionFailed(methodName);
						}
						// Restores the previous caption if the save path left it empty, for
						// example when the chosen name or file name was empty.
						if (workspace.Caption.Length == 0 && oriCaption.Length != 0)
						{
							workspace.Caption = oriCaption;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, methodName);
			}
		}

		/// <summary>
		/// Several names are aliases: WorkspaceSaveAs and Default equal Type_File, Oracle equals
		/// Type_Oracle, and SqlWorkspace equals Type_SQL. Type_PGSQL has no case in the
		/// constructor.
		/// </summary>
		public enum WorkspaceSaveType
		{
			Type_File = 0,
			Type_Oracle = 1,
			Type_SQL = 2,
			Type_PGSQL = 3,
		    WorkspaceSaveAs = Type_File,
		    Oracle = Type_Oracle,
		    SqlWorkspace = Type_SQL,
		    Default = Type_File,
		}
	}
}
