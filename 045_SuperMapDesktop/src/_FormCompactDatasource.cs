/*
 * Lets the user compact UDB datasources listed in a grid. The grid is filled on load with
 * workspace UDB datasources that are not in memory, optionally only the active ones, and more
 * files can be added through a file dialog. Start hands DoCompact to a progress form, which walks
 * the rows whose result cell lacks the success text. For each such row it uses the datasource
 * stored in the row's Tag, or opens the file in a temporary workspace with the password typed in
 * column 1, and writes the outcome into column 2. Stepped events from the current datasource feed
 * the progress form, whose cancel flag ends the loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	public class _FormCompactDatasource : UIForm
	{
		/// <summary>
		/// Kept in step with the grid rows: Load and AddUDBDatasource append to it whenever they
		/// add a row, and the remove handler drops the same index from both.
		/// </summary>
		private List<string> m_serverList = new List<string>();

		#region 进度条
		/// <summary>
		/// Created anew on each Start click; DoCompact and datasource_Stepped read its IsCancel
		/// flag to stop work.
		/// </summary>
		private FormProgressTotalAsyn<bool> m_progressForm;
		/// <summary>
		/// Total row count and the 1-based position of the row being processed; datasource_Stepped
		/// turns them into the overall percentage.
		/// </summary>
		private int m_totalDatasources = 0;
		private int m_currentCounts = 0;
		/// <summary>
		/// Kept in a field while the Opened subscription goes through a weak wrapper, so the form
		/// holds a strong reference to the delegate for its own lifetime.
		/// </summary>
		DatasourceOpenedEventHandler DatasourceOpenedDelegate;
		/// <summary>
		/// Only read in Load, so it has to be set before the form is shown.
		/// </summary>
		private bool m_onlyActiveDarasource;
		#endregion
		/// <summary>
		/// Wires the toolbar and grid handlers that InitializeComponent does not wire, then sets
		/// button states for the still-empty grid, which disables every tool button.
		/// </summary>
		public _FormCompactDatasource()
		{
			InitializeComponent();
			m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
			m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
			m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
			m_toolStripButtonSelectInverse.Click += new System.EventHandler(this.m_toolStripButtonSelectInverse_Click);
			m_dataGridViewDataSource.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(m_dataGridViewDataSource_EditingControlShowing);
			m_dataGridViewDataSource.CellFormatting += new DataGridViewCellFormattingEventHandler(m_dataGridViewDataSource_CellFormatting);
			SetAllButtonEnableStates();
		}

		/// <summary>
		/// Flips the selection of each row, then recomputes the buttons, because Select All and
		/// Remove depend on the selected count.
		/// </summary>
		void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow row in m_dataGridViewDataSource.Rows)
				{
					row.Selected = !row.Selected;
				}

				SetAllButtonEnableStates();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 全选
		/// </summary>
		void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow row in m_dataGridViewDataSource.Rows)
				{
					row.Selected = true;
				}

				SetAllButtonEnableStates();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 删除
		/// </summary>
		void m_toolStripButtonRemove_Click(object sender, EventArgs e)
		{
			try
			{
				// Walks SelectedRows from its last entry to its first and removes the row at that
				// entry's index from both the grid and m_serverList, so the two stay aligned.
				for (int n = this.m_dataGridViewDataSource.SelectedRows.Count; n > 0; n--)
				{
					int iOrder = this.m_dataGridViewDataSource.SelectedRows[n - 1].Index;
					m_serverList.RemoveAt(iOrder);
					this.m_dataGridViewDataSource.Rows.RemoveAt(iOrder);
				}
				SetAllButtonEnableStates();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}


		/// <summary>
		/// 添加
		/// </summary>
		void m_toolStripButtonAdd_Click(object sender, EventArgs e)
		{
			try
			{
				this.AddUDBDatasource();
				SetAllButtonEnableStates();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// When true, Load lists only datasources that also appear in
		/// Application.ActiveDatasources.
		/// </summary>
		internal bool OnlyActiveDarasource
		{
			get
			{
				return m_onlyActiveDarasource;
			}
			set
			{
				m_onlyActiveDarasource = value;
			}
		}
		void m_dataGridViewDataSource_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				// Changes only the displayed value, so "abc" shows as "***" while the cell keeps
				// the real text that DoCompact reads as the password.
				if (e.ColumnIndex == m_ColumnPassword.Index && e.Value != null && e.Value.ToString().Length > 0)
				{
					e.Value = new String('*', e.Value.ToString().Length);
				}
			}
			catch
			{
			}
		}
		void m_dataGridViewDataSource_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			try
			{
				TextBox tb = e.Control as TextBox;
				if (tb != null)
				{
					// The editing TextBox can be reused for other columns, so PasswordChar is
					// reset to '\0' outside the password column, or plain cells would also show
					// asterisks.
					if (m_dataGridViewDataSource.CurrentCell.ColumnIndex == m_ColumnPassword.Index)
					{
						tb.PasswordChar = '*';
					}
					else
					{
						tb.PasswordChar = '\0';
					}
				}

			}
			catch
			{ }
		}

		/// <summary>
		/// 加载
		/// </summary>
		void _FormCompactDatasource_Load(object sender, EventArgs e)
		{
			try
			{
				InitializeResources();
				// Lists every workspace UDB datasource except ":memory:" ones and stores the
				// datasource in the row Tag, so DoCompact compacts that instance instead of
				// reopening the file.
				foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
				{
					if (datasource.EngineType == EngineType.UDB && !datasource.ConnectionInfo.Server.Equals(":memory:", StringComparison.OrdinalIgnoreCase))
					{
						if (OnlyActiveDarasource)
						{
							// Linear search: the datasource is skipped unless the active list
							// contains it.
							Datasource[] datasources = Application.ActiveDatasources;
							bool hasContain = false;
							for (int i = 0; i < datasources.Length; i++)
							{
								if (datasources[i].Equals(datasource))
								{
									hasContain = true;
									break;
								}
							}
							if (!hasContain)
							{
								continue;
							}
						}
						// Adds one empty row and takes the last row as the one to fill.
						m_dataGridViewDataSource.Rows.Add(1);
						DataGridViewRow rowTem = m_dataGridViewDataSource.Rows[m_dataGridViewDataSource.Rows.Count - 1];
						rowTem.Cells[0].Value = datasource.ConnectionInfo.Server;
						rowTem.Tag = datasource;

						m_serverList.Add(datasource.ConnectionInfo.Server);
					}
				}

				SetAllButtonEnableStates();

				// Subscribes to Opened through a weak wrapper. RemoveDelegateCode tells the
				// wrapper how to detach itself from the workspace event.
				this.DatasourceOpenedDelegate = new DatasourceOpenedEventHandler(Datasources_Opened);
				WeakDatasourceOpenedEventHandler datasourceOpenedEventHandler = new WeakDatasourceOpenedEventHandler(this.DatasourceOpenedDelegate);
				datasourceOpenedEventHandler.RemoveDelegateCode = weakDatasourceOpenedEventHandler => Application.ActiveApplication.Workspace.Datasources.Opened -= weakDatasourceOpenedEventHandler;
				Application.ActiveApplication.Workspace.Datasources.Opened += datasourceOpenedEventHandler;

				this.m_buttonStart.Focus();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Opening another datasource only triggers a recomputation of the button states and a
		/// refocus of Start; the grid is not refilled.
		/// </summary>
		void Datasources_Opened(object sender, DatasourceOpenedEventArgs e)
		{
			try
			{
				SetAllButtonEnableStates();
				this.m_buttonStart.Focus();
			}
			catch
			{ }
		}
		#region 公用方法
		/// <summary>
		/// 初始化资源
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				this.Text = DataEditorResources.String_FormCompactDatasource_Title;

				this.m_toolStripButtonAdd.Text = Resources.String_ToolBar_Add;
				this.m_toolStripButtonRemove.Text = Resources.String_ToolBar_Delete;
				this.m_toolStripButtonSelectAll.Text = Resources.String_ToolBar_SelectAll;
				this.m_toolStripButtonSelectInverse.Text = Resources.String_ToolBar_SelectInverse;
				
				this.m_ColumnDataSource.HeaderText = Resources.String_ColumnHeader_Datasource;
				this.m_ColumnPassword.HeaderText = CoreResources.String_Password;
				this.m_ColumnResult.HeaderText = DataEditorResources.String_FormCompactDatasource_ColumnResult;


				this.m_buttonStart.Text = DataEditorResources.String_FormCompactDatasource_buttonStart;
				this.m_buttonCancel.Text = Resources.String_Button_Close;

				this.m_toolStripButtonAdd.Image = Resources.Image_ToolButton_Add;
				this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
				this.m_toolStripButtonSelectInverse.Image = Resources.Image_ToolButton_SelectInverse;
				this.m_toolStripButtonRemove.Image = Resources.Image_ToolButton_Delete;

				this.m_checkBoxAutoCloseDialog.Text = Resources.String_CheckBox_CloseDialog;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Compares paths after turning '/' into the platform separator and lowercasing, so
		/// "C:/Data/A.udb" matches "c:\data\a.udb". Each row's cell 0 must hold a value.
		/// </summary>
		private bool hasContainFile(string fileName)
		{
			bool hasContain = false;
			string currentName = fileName.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar).ToLower();
			for (int i = 0; i < m_dataGridViewDataSource.Rows.Count; i++)
			{
				string tem = m_dataGridViewDataSource.Rows[i].Cells[0].Value.ToString();
				tem = tem.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar).ToLower();
				if (tem.Equals(currentName))
				{
					hasContain = true;
					break;
				}

			}
			return hasContain;
		}

		/// <summary>
		/// Opens a multi-select file dialog filtered to the UDB engine. For each new path it adds a
		/// row, and when an open workspace datasource has the same normalized server path, it
		/// stores that datasource in the row Tag.
		/// </summary>
		private void AddUDBDatasource()
		{
			try
			{
				OpenFileDialog fileDialog = new OpenFileDialog();
				fileDialog.Title = DataEditorResources.String_FormCompactDatasource_OpenDSTitle;

				// A one-element array holding the UDB engine info from the loaded engines, used as
				// the input to the filter builder.
				EngineInfo[] engineInfos = new EngineInfo[1];
				foreach (EngineInfo einfo in SuperMap.Data.Environment.CurrentLoadedEngineInfos)
				{
					if (einfo.Type == EngineType.UDB)
					{
						engineInfos[0] = einfo;
					}
				}

				FileEngineInfo[] fileEngineInfos = SuperMap.Desktop.CommonToolkit.DatasourceWrap.BuildFileEngineFilter(engineInfos);

				string strFilter = SuperMap.Desktop.CommonToolkit.DatasourceWrap.BuildLoadedFileEngineFilter(fileEngineInfos);
				// OpenFileDialog expects description|pattern pairs, and a trailing '|' would leave
				// an incomplete pair, so it is trimmed.
				strFilter = strFilter.TrimEnd(new char[] { '|' });
				fileDialog.Filter = strFilter;
				fileDialog.Multiselect = true;
				fileDialog.CheckFileExists = true;
				if (fileDialog.ShowDialog() == DialogResult.OK)
				{
					foreach (string fileName in fileDialog.FileNames)
					{
						// Paths already in the grid are not added again; they fall through to the
						// "already in list" message below.
						if (!hasContainFile(fileName))
						{
							m_serverList.Add(fileName);
							m_dataGridViewDataSource.Rows.Add(1);
							DataGridViewRow row = m_dataGridViewDataSource.Rows[m_dataGridViewDataSource.Rows.Count - 1];
							row.Cells[0].Value = fileName;
							// A null Tag makes DoCompact open the file from its path; the loop
							// below replaces it with an already-open workspace datasource for the
							// same file.
							row.Tag = null;
							Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
							string serverFileName = fileName.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar).ToLower();
							foreach (Datasource datasource in datasources)
							{
								string sConnection = datasource.ConnectionInfo.Server.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar).ToLower();
								if (sConnection == serverFileName)
								{
									row.Tag = datasource;
									break;
								}
							}
							// Skips the duplicate message for paths that were just added.
							continue;
						}
						string strInfo = string.Format(DataEditorResources.String_HasInList, fileName);
						Application.ActiveApplication.Output.Output(strInfo, InfoType.Information);
					}
				}
				SetAllButtonEnableStates();

			}

			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Start stays enabled while at least one row lacks the success text; the loop stops at the
		/// first such row, so status is only 0 or 1. Select All is enabled only while some row is
		/// unselected: with 3 rows and 3 selected it is disabled.
		/// </summary>
		private void SetAllButtonEnableStates()
		{
			try
			{
				int status = 0;

				foreach (DataGridViewRow row in this.m_dataGridViewDataSource.Rows)
				{
					if (row.Cells[2].Value == null || row.Cells[2].Value.ToString() != DataEditorResources.String_FormCompactDatasource_CompactDatasourceSuccess)
					{
						status++;
						break;
					}
				}
				if (status > 0)
				{
					this.m_buttonStart.Enabled = true;
				}
				else
				{
					this.m_buttonStart.Enabled = false;
				}
				m_toolStripButtonSelectAll.Enabled = m_dataGridViewDataSource.RowCount > 0 && m_dataGridViewDataSource.SelectedRows.Count < m_dataGridViewDataSource.RowCount;
				m_toolStripButtonSelectInverse.Enabled = m_dataGridViewDataSource.RowCount > 0;
				m_toolStripButtonRemove.Enabled = m_dataGridViewDataSource.SelectedRows.Count > 0;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 压缩数据源
		/// </summary>
		/// <returns>压缩成功返回真，否则返回假</returns>
		private bool CompactDatasource(DataGridViewRow row, Datasource datasource)
		{
			// Returns false when datasource is null; that happens when DoCompact could not open
			// the file. In that case the row's failure tooltip is taken from the toolkit's
			// password error.
			bool bCompact = false;
			try
			{
				// The function start is recorded before branching, and each branch then records
				// either success or failure.
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CompactDatasource);
				if (datasource != null)
				{
					string tips = string.Format(DataEditorResources.String_FormCompactDatasource_CompactDatasourceStart, datasource.ConnectionInfo.Server).Replace('/', '\\');
					Application.ActiveApplication.Output.Output(tips, InfoType.Information);
					(Application.ActiveApplication.MainForm as Form).Refresh();
					try
					{
						// An exception here is logged and leaves bCompact false, so the row is
						// still marked as failed below.
						bCompact = Toolkit.CompactDatasource(datasource);
					}
					catch (Exception ex)
					{
						Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CompactDatasource);
					}
					if (bCompact)
					{
						tips = string.Format(DataEditorResources.String_FormCompactDatasource_CompactDatasourceSuccessMessage, datasource.ConnectionInfo.Server).Replace('/', '\\');
						// This exact text is what SetAllButtonEnableStates and DoCompact compare
						// against to treat a row as done, so it must stay identical in all three
						// places.
						row.Cells[2].Value = DataEditorResources.String_FormCompactDatasource_CompactDatasourceSuccess;
						row.Cells[2].ToolTipText = DataEditorResources.String_FormCompactDatasource_CompactDatasourceSuccess;
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CompactDatasource);
					}
					else
					{
						tips = string.Format(DataEditorResources.String_FormCompactDatasource_CompactDatasourceFailedMessage, datasource.ConnectionInfo.Server).Replace('/', '\\');
						row.Cells[2].Value = DataEditorResources.String_FormCompactDatasource_CompactDatasourceFailed;
						row.Cells[2].ToolTipText = DataEditorResources.String_FormCompactDatasource_CompactDatasourceFailed;
						Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CompactDatasource);
					}
					m_dataGridViewDataSource.RefreshEdit();
					Application.ActiveApplication.Output.Output(tips, InfoType.Information);
					(Application.ActiveApplication.MainForm as Form).Refresh();

				}
				else
				{
					Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CompactDatasource);
					row.Cells[2].Value = DataEditorResources.String_FormCompactDatasource_CompactDatasourceFailed;

					// DoCompact clears toolkit errors right before opening, so these errors come
					// from that open attempt. Only an error whose marker is the password marker
					// sets the tooltip; when there are no errors, a generic failure text is used
					// instead.
					ErrorInfo[] errors = Toolkit.GetAllErrors();
					string strTip = string.Empty;
					for (int i = 0; i < errors.Length; i++)
					{
						if (errors[i].Marker == CoreResources.String_UGS_PASSWORD)
						{
							strTip = errors[i].Message;
							row.Cells[2].ToolTipText = strTip;
							break;
						}
					}
					if (errors.Length <= 0)
					{
						strTip = DataEditorResources.String_FormCompactDatasource_CompactDatasourceFailed;
						row.Cells[2].ToolTipText = strTip;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CompactDatasource);
			}
			return bCompact;
		}
		#endregion

		/// <summary>
		/// Runs through DoWork on the progress form. It processes every row that has not yet
		/// succeeded, and the return value is true only when every compaction it attempted
		/// succeeded.
		/// </summary>
		private bool DoCompact()
		{
			bool bSuccess = true;

			// These two values persist across rows: once the prompt's repeat option is ticked,
			// later rows reuse followedResult without asking again.
			bool bFollowedWithSameOperation = false;
			DialogResult followedResult = DialogResult.None;
			try
			{
				// A separate workspace holds files opened from paths, so they stay out of the
				// application's workspace. It is closed and disposed after the loop.
				Workspace workspace = new Workspace();
				m_totalDatasources = 0;
				m_currentCounts = 0;
				// Counts all rows, including ones already compacted and skipped, so
				// m_currentCounts is advanced for every row. For example, 4 rows give progress
				// steps of 25% each.
				m_totalDatasources = m_dataGridViewDataSource.Rows.Count;

				foreach (DataGridViewRow row in m_dataGridViewDataSource.Rows)
				{
					// Cancellation is checked only between rows; datasource_Stepped is what stops
					// a compaction already in progress.
					if (m_progressForm.IsCancel)
					{
						break;
					}
					this.m_currentCounts++;
					if (row.Cells[2].Value == null || row.Cells[2].Value.ToString() != DataEditorResources.String_FormCompactDatasource_CompactDatasourceSuccess)
					{
						Datasource datasource = row.Tag as Datasource;
						if (datasource == null)
						{
							// Builds a writable connection from the row: the path as server, the
							// file name without extension as alias, the UDB engine only for a
							// ".udb" extension, and the password from column 1, which becomes
							// empty when the cell is null.
							DatasourceConnectionInfo datasourceConnectionInfo = new DatasourceConnectionInfo();
							datasourceConnectionInfo.IsReadOnly = false;
							datasourceConnectionInfo.Server = row.Cells[0].Value.ToString();
							datasourceConnectionInfo.Alias = Path.GetFileNameWithoutExtension(datasourceConnectionInfo.Server);
							string sFileExt = Path.GetExtension(datasourceConnectionInfo.Server).ToLower();
							if (sFileExt.Equals(".udb"))
							{
								datasourceConnectionInfo.EngineType = EngineType.UDB;
							}
							if (row.Cells[1].Value == null)
							{
								row.Cells[1].Value = string.Empty;
							}
							datasourceConnectionInfo.Password = row.Cells[1].Value.ToString();
							// Clears old errors so that CompactDatasource sees only the errors
							// from this open.
							Toolkit.ClearErrors();
							try
							{
								datasource = workspace.Datasources.Open(datasourceConnectionInfo);
							}
							catch (Exception ex)
							{
								// A failed open leaves datasource null; only the license error
								// gets its own message, and CompactDatasource then marks the row
								// failed.
								if (ex.Message.Equals("supermap_license_error_wronglicensedata", StringComparison.OrdinalIgnoreCase))
								{
									Application.ActiveApplication.Output.Output(CoreResources.String_Wronglicensedata);
								}
							}
						}
						else
						{
							Func<DialogResult> func = null;
							// 对已经打开的数据源进行关闭
							bool hasOpened = false;
							// Finds whether any dataset of this already-open datasource is open,
							// since those are closed before compacting and only with the user's
							// consent.
							for (int i = 0; i < datasource.Datasets.Count; i++)
							{
								if (datasource.Datasets[i].IsOpen)
								{
									hasOpened = true;
									break;
								}
							}
							if (hasOpened)
							{
								string strMsg = string.Format(DataViewResources.String_CompactDatasourceTip, datasource.Alias);
								DialogResult result = followedResult;
								// Once the user ticks the repeat option, no more prompts are shown
								// and the last answer is reused for every later datasource with
								// open datasets.
								if (!bFollowedWithSameOperation)
								{
									if (func == null)
									{
										func = () => _FormRepeatedMessageBox.Show(this, strMsg, UI.CommonToolkit.GetMessageBoxTitle(), false, ref bFollowedWithSameOperation);
									}
									// Invoke shows the prompt on the form's thread; the ref
									// argument sets the repeat flag when the user ticks it.
									result = (DialogResult)this.Invoke(func);
									followedResult = result;
								}
								// OK closes the open datasets. Any other answer skips the row,
								// leaving its result cell unchanged, and does not count it as a
								// failure.
								if (result == DialogResult.OK)
								{
									foreach (Dataset dataset in datasource.Datasets)
									{
										if (dataset.IsOpen)
										{
											dataset.Close();
										}
									}
								}
								else
								{
									datasource = null;
									continue;
								}
							}
						}
						if (datasource != null)
						{
							// Stepped is attached only for the duration of this compaction and
							// detached after it, so progress events come only from the current
							// datasource.
							datasource.Stepped += new SteppedEventHandler(datasource_Stepped);
						}
						try
						{
							// CompactDatasource is evaluated before bSuccess, so later rows are
							// still compacted after an earlier failure.
							bSuccess = CompactDatasource(row, datasource) && bSuccess;
						}
						catch (Exception ex)
						{
							Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
						}

						if (datasource != null)
						{
							datasource.Stepped -= new SteppedEventHandler(datasource_Stepped);
						}
					}
				}
				SetAllButtonEnableStates();
				workspace.Close();
				workspace.Dispose();
				// Closes the dialog automatically only when the box is checked and no attempted
				// compaction failed.
				if (this.m_checkBoxAutoCloseDialog.Checked)
				{
					if (bSuccess)
					{
						this.Close();
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return bSuccess;
		}

		/// <summary>
		/// 启动
		/// </summary>
		void m_buttonStart_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				
				this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressFormTotal<bool>(this.Text, true);
				// After DoWork runs DoCompact, the workspace tree is refreshed for each row's Tag;
				// rows opened in the temporary workspace pass null.
				this.m_progressForm.DoWork(DoCompact);
				for (int i = 0; i < m_dataGridViewDataSource.RowCount; i++)
				{
					SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_dataGridViewDataSource.Rows[i].Tag as Datasource);
				}
			}
			catch (Exception ex)
			{
				Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Sets the current datasource's step message and percent, plus an overall figure of
		/// current/total*100; for example, row 1 of 3 gives 33.
		/// </summary>
		void datasource_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				if (this.m_progressForm != null)
				{
					m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, string.Format(DataEditorResources.String_DatasourceCompacting, this.m_currentCounts.ToString(), this.m_totalDatasources.ToString()), Convert.ToInt32((double)m_currentCounts / this.m_totalDatasources * 100), e.RemainTime);
				}
				// Setting e.Cancel asks the running compaction to stop when the progress form is
				// missing or has been cancelled.
				if (this.m_progressForm == null || m_progressForm.IsCancel)
				{
					e.Cancel = true;
				}

			}
			catch (Exception ex)
			{
				Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Double-clicking a cell or empty space opens the add dialog, except in the password
		/// column, where a double-click is left for editing.
		/// </summary>
		void m_dataGridViewDataSource_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				DataGridView.HitTestInfo hti = m_dataGridViewDataSource.HitTest(e.X, e.Y);
				if (hti.Type == DataGridViewHitTestType.Cell || hti.Type == DataGridViewHitTestType.None)
				{
					if (hti.ColumnIndex != this.m_ColumnPassword.Index)
					{
						AddUDBDatasource();
					}
				}
			}
			catch (Exception ex)
			{
				Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Selection drives Select All and Remove, so every selection change recomputes the
		/// buttons.
		/// </summary>
		void m_dataGridViewDataSource_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				SetAllButtonEnableStates();
			}
			catch (Exception ex)
			{
				Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#region 窗口布局

		/// <summary>
		/// 清理资源
		/// </summary>
		/// <param name="disposing">是否清理托管资源</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on explicit disposal, then lets the base form
			// release its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The column order DataSource, Password, Result must stay as it is,
		/// because the code addresses cells by index 0, 1 and 2.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new SuperMap.Desktop.UI.UIPanel();
			this.m_dataGridViewDataSource = new System.Windows.Forms.DataGridView();
			this.m_ColumnDataSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_ColumnPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_ColumnResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
			this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
			this.m_buttonStart = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_checkBoxAutoCloseDialog = new SuperMap.Desktop.UI.UICheckBox();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataSource)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.m_dataGridViewDataSource);
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(491, 326);
			this.panel1.TabIndex = 0;
			// 
			// m_dataGridViewDataSource
			// 
			this.m_dataGridViewDataSource.AllowUserToAddRows = false;
			this.m_dataGridViewDataSource.AllowUserToResizeRows = false;
			this.m_dataGridViewDataSource.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewDataSource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewDataSource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewDataSource.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_ColumnDataSource,
			this.m_ColumnPassword,
			this.m_ColumnResult});
			this.m_dataGridViewDataSource.Location = new System.Drawing.Point(12, 34);
			this.m_dataGridViewDataSource.Name = "m_dataGridViewDataSource";
			this.m_dataGridViewDataSource.RowHeadersVisible = false;
			this.m_dataGridViewDataSource.RowHeadersWidth = 20;
			this.m_dataGridViewDataSource.RowTemplate.Height = 23;
			this.m_dataGridViewDataSource.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewDataSource.Size = new System.Drawing.Size(467, 289);
			this.m_dataGridViewDataSource.TabIndex = 0;
			this.m_dataGridViewDataSource.TabStop = false;
			this.m_dataGridViewDataSource.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewDataSource_MouseDoubleClick);
			this.m_dataGridViewDataSource.SelectionChanged += new System.EventHandler(this.m_dataGridViewDataSource_SelectionChanged);
			// 
			// m_ColumnDataSource
			// 
			this.m_ColumnDataSource.HeaderText = "DataSource";
			this.m_ColumnDataSource.Name = "m_ColumnDataSource";
			this.m_ColumnDataSource.ReadOnly = true;
			this.m_ColumnDataSource.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.m_ColumnDataSource.Width = 300;
			// 
			// m_ColumnPassword
			// 
			this.m_ColumnPassword.HeaderText = "Password";
			this.m_ColumnPassword.Name = "m_ColumnPassword";
			this.m_ColumnPassword.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// m_ColumnResult
			// 
			this.m_ColumnResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_ColumnResult.HeaderText = "Result";
			this.m_ColumnResult.Name = "m_ColumnResult";
			this.m_ColumnResult.ReadOnly = true;
			this.m_ColumnResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_toolStripButtonAdd,
			this.toolStripSeparator1,
			this.m_toolStripButtonSelectAll,
			this.m_toolStripButtonSelectInverse,
			this.toolStripSeparator2,
			this.m_toolStripButtonRemove});
			this.toolStrip1.Location = new System.Drawing.Point(12, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(467, 31);
			this.toolStrip1.TabIndex = 6;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// m_toolStripButtonAdd
			// 
			this.m_toolStripButtonAdd.AutoSize = false;
			this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
			this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonAdd.Text = "toolStripButton1";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
			// 
			// m_toolStripButtonSelectAll
			// 
			this.m_toolStripButtonSelectAll.AutoSize = false;
			this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
			this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSelectAll.Text = "toolStripButton1";
			// 
			// m_toolStripButtonSelectInverse
			// 
			this.m_toolStripButtonSelectInverse.AutoSize = false;
			this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
			this.m_toolStripButtonSelectInverse.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSelectInverse.Text = "toolStripButton1";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
			// 
			// m_toolStripButtonRemove
			// 
			this.m_toolStripButtonRemove.AutoSize = false;
			this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
			this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonRemove.Text = "toolStripButton1";
			// 
			// m_buttonStart
			// 
			this.m_buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonStart.Enabled = false;
			this.m_buttonStart.Location = new System.Drawing.Point(323, 332);
			this.m_buttonStart.Name = "m_buttonStart";
			this.m_buttonStart.Size = new System.Drawing.Size(75, 23);
			this.m_buttonStart.TabIndex = 4;
			this.m_buttonStart.Text = "Start";
			this.m_buttonStart.UseVisualStyleBackColor = true;
			this.m_buttonStart.Click += new System.EventHandler(this.m_buttonStart_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(404, 332);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 5;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// m_checkBoxAutoCloseDialog
			// 
			this.m_checkBoxAutoCloseDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_checkBoxAutoCloseDialog.AutoSize = true;
			this.m_checkBoxAutoCloseDialog.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxAutoCloseDialog.Checked = true;
			this.m_checkBoxAutoCloseDialog.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxAutoCloseDialog.Location = new System.Drawing.Point(12, 336);
			this.m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
			this.m_checkBoxAutoCloseDialog.Size = new System.Drawing.Size(114, 16);
			this.m_checkBoxAutoCloseDialog.TabIndex = 1;
			this.m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
			this.m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
			// 
			// _FormCompactDatasource
			// 
			this.AcceptButton = this.m_buttonStart;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(491, 362);
			this.Controls.Add(this.m_checkBoxAutoCloseDialog);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonStart);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormCompactDatasource";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "_FormCompactDatasource";
			this.Load += new System.EventHandler(this._FormCompactDatasource_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataSource)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private IContainer components;

		/// <summary>
		/// Rows hold the path in cell 0, the password in cell 1, the result text in cell 2 and a
		/// Datasource or null in Tag.
		/// </summary>
		private DataGridView m_dataGridViewDataSource;

		private UIButton m_buttonStart;
		private UIButton m_buttonCancel;

		private UICheckBox m_checkBoxAutoCloseDialog;
		private DataGridViewTextBoxColumn m_ColumnDataSource;
		/// <summary>
		/// Masked both when displayed and while edited by the two grid handlers.
		/// </summary>
		private DataGridViewTextBoxColumn m_ColumnPassword;
		private DataGridViewTextBoxColumn m_ColumnResult;
		private UIToolStrip toolStrip1;
		private ToolStripButton m_toolStripButtonAdd;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton m_toolStripButtonSelectAll;
		private ToolStripButton m_toolStripButtonSelectInverse;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton m_toolStripButtonRemove;
		private UIPanel panel1;
		#endregion
	}
}
