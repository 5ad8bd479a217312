/*
 * Collects region datasets into a grid, lets the user edit merge parameters for each one, and then
 * runs Generalization.Eliminate on each row in turn under a progress form. Each grid row carries a
 * CombineParam in its Tag. Cell edits are validated in the CellValueChanged handler and copied
 * into that object, and DoEliminate later reads only the Tag objects, not the cells. Rows come
 * from the application's active datasets at load and from the dataset browser, with duplicates
 * detected by datasource alias and dataset name. The OK button creates the progress and
 * message-box forms once and hands DoEliminate to the progress form; the cancel, close-all and
 * current-row state is shared with the Stepped handler through fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 合并小多边形参数设置窗体。
	/// </summary>
	public partial class _FormCombinLittlePolygon : UIForm
	{
		#region 全局变量
		// 数据集列索引
		private int m_columnDatasetIndex;
		// 数据源列索引
		private int m_columnDatasourceIndex;
		// 节点捕捉阈值列索引
		private int m_columnNodeSnapToleranceIndex;
		// 多边形阈值列索引
		private int m_columnPolygonAreaToleranceIndex;
		// 合并模式列索引
		private int m_columnCombineModeIndex;
		// 删除单区域多边形列索引
		private int m_columnDeleteSingleRegionIndex;
		// 数据集图标
		private ImageList m_datasetImageList;
		// 数据源图标
		private ImageList m_datasourceImageList;
		// 窗口LIST位置列计数
		private List<int> m_selectedIndexList;
		// 进度方法对象
		private FormProgressTotalAsyn<bool> m_progressForm;
		// 消息框窗口对象
		private _FormMessageBox m_messageBoxForm;
		// 当前执行的行号
		private int m_currentRowIndex;
		// 是否全部close数据集
		private bool m_isCloseAll = false;
		// 是否取消操作
		private bool m_cancelProgress = false;
		#endregion

		/// <summary>
		/// 构造方法
		/// </summary>
		public _FormCombinLittlePolygon()
		{
			// Columns exist only after InitializeComponent, so their indexes are cached here, and
			// every later cell access goes through these cached indexes.
			InitializeComponent();
			this.m_columnDatasetIndex = this.m_columnDataset.Index;
			this.m_columnDatasourceIndex = this.m_columnDatasource.Index;
			this.m_columnNodeSnapToleranceIndex = this.m_columnNodeSnapTolerance.Index;
			this.m_columnPolygonAreaToleranceIndex = this.m_columnPolygonAreaTolerance.Index;
			// The combine-mode column is hidden but keeps its index, so AppendRow still fills it
			// and the CellValueChanged and double-click handlers still test against it.
			this.m_columnCombineMode.Visible = false;
			this.m_columnCombineModeIndex = this.m_columnCombineMode.Index;
			this.m_columnDeleteSingleRegionIndex = this.m_columnDeleteSingleRegion.Index;
			this.m_selectedIndexList = new List<int>();
			// Shared image lists from the toolkit; AppendRow picks images from them by indexes
			// looked up from the datasource engine type and the dataset type.
			this.m_datasourceImageList = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList;
			this.m_datasetImageList = UI.CommonToolkit.ImageWrap.DatasetTypeImageList;
		}

		/// <summary>
		/// 窗体加载事件
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void _FormCombinLittlePolygon_Load(object sender, EventArgs e)
		{
			try
			{
				// Resources go first because they add the by-area string to the combo column's
				// items, which AppendRow then assigns as each new row's combo value.
				this.InitializeResources();
				// Only region datasets among the active ones are added.
				this.AddActiveDatasets();
				this.SetButtonEnable();

				// Remove and set-unite depend on the selection rather than the row count, so they
				// are set here and then kept current by the SelectionChanged handler.
				this.m_toolStripButtonRemove.Enabled = this.m_dataGridViewformCombinLittlePolygon.SelectedRows.Count > 0;
				this.m_toolStripButtonSetUniteValue.Enabled = this.m_dataGridViewformCombinLittlePolygon.SelectedRows.Count > 0;

				// The header check box is switched on here, and both the body cells and the header
				// cell of this column are centered.
				this.m_columnDeleteSingleRegion.HaveHeaderCheckBox = true;
				this.m_columnDeleteSingleRegion.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.m_columnDeleteSingleRegion.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

				// Both handlers are attached only after the initial rows are filled, so
				// AppendRow's cell writes during load do not go through validation.
				this.m_dataGridViewformCombinLittlePolygon.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewformCombinLittlePolygon_CurrentCellDirtyStateChanged);
				this.m_dataGridViewformCombinLittlePolygon.CellValueChanged += m_dataGridViewformCombinLittlePolygon_CellValueChanged;
			}
			catch (Exception ex)
			{
				// Errors are only written to the output window as a stack trace, and the form
				// stays open.
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 添加数据集按钮事件
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
		{
			try
			{
				// The browser may add rows, so the buttons that depend on the row count are
				// refreshed afterwards.
				this.ShowDatasetBrowseForm();
				this.SetButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 全选
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				// Selecting rows raises SelectionChanged, which enables Remove and set-unite.
				foreach (DataGridViewRow dataGridViewRow in this.m_dataGridViewformCombinLittlePolygon.Rows)
				{
					dataGridViewRow.Selected = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 反选
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void m_toolStripButtonSelectInvert_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow dataGridViewRow in this.m_dataGridViewformCombinLittlePolygon.Rows)
				{
					// Flips each row's selection: with three rows where only the first is
					// selected, the second and third end up selected.
					dataGridViewRow.Selected = !dataGridViewRow.Selected;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 移除
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
		{
			try
			{
				// Removes every selected row; SetButtonEnable then disables select-all, invert and
				// OK once the grid is empty.
				foreach (DataGridViewRow dataGridViewRow in this.m_dataGridViewformCombinLittlePolygon.SelectedRows)
				{
					this.m_dataGridViewformCombinLittlePolygon.Rows.Remove(dataGridViewRow);
				}
				this.SetButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 设置多个值按钮事件
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void m_toolStripButtonSetUniteValue_Click(object sender, EventArgs e)
		{
			try
			{
				// Detached so that the bulk writes below skip per-cell validation, with each row's
				// CombineParam updated directly instead; the finally block reattaches the handler
				// whether the dialog is confirmed, cancelled or throws.
				this.m_dataGridViewformCombinLittlePolygon.CellValueChanged -= this.m_dataGridViewformCombinLittlePolygon_CellValueChanged;
				_FormSetUniteValue formSetUniteValue = new _FormSetUniteValue();
				// Each of the three values is applied only when its check box in the dialog is
				// ticked, and only to the rows that are currently selected.
				if (formSetUniteValue.ShowDialog() == DialogResult.OK)
				{
					if (formSetUniteValue.m_checkBoxNodeSnapTolerance.Checked)
					{
						foreach (DataGridViewRow dataGridViewRow in this.m_dataGridViewformCombinLittlePolygon.SelectedRows)
						{
							(dataGridViewRow.Cells[this.m_columnNodeSnapToleranceIndex] as DataGridViewNumbricTextBoxCell).Value =
								formSetUniteValue.NodeSnapTolerance;
							// A row whose Tag is not a CombineParam gets the new cell value but no
							// parameter change.
							CombineParam combineParam = dataGridViewRow.Tag as CombineParam;
							if (combineParam != null)
							{
								combineParam.VertexTolerance = formSetUniteValue.NodeSnapTolerance;
							}
						}
					}
					if (formSetUniteValue.m_checkBoxPolygonAreaTolerance.Checked)
					{
						foreach (DataGridViewRow dataGridViewRow in this.m_dataGridViewformCombinLittlePolygon.SelectedRows)
						{
							(dataGridViewRow.Cells[this.m_columnPolygonAreaToleranceIndex] as DataGridViewNumbricTextBoxCell).Value =
								formSetUniteValue.PolygonAreaTolerance;
							CombineParam combineParam = dataGridViewRow.Tag as CombineParam;
							if (combineParam != null)
							{
								combineParam.PolygonAreaTolerance = formSetUniteValue.PolygonAreaTolerance;
							}
						}
					}
					if (formSetUniteValue.m_checkBoxDeleteSingleRegion.Checked)
					{
						foreach (DataGridViewRow dataGridViewRow in this.m_dataGridViewformCombinLittlePolygon.SelectedRows)
						{
							(dataGridViewRow.Cells[this.m_columnDeleteSingleRegionIndex] as DataGridViewCheckBoxImageAndTextCell).Checked =
								formSetUniteValue.DeleteSingleRegion;
							CombineParam combineParam = dataGridViewRow.Tag as CombineParam;
							if (combineParam != null)
							{
								combineParam.IsDeleteSingleRegion = formSetUniteValue.DeleteSingleRegion;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
			finally
			{
				this.m_dataGridViewformCombinLittlePolygon.CellValueChanged += this.m_dataGridViewformCombinLittlePolygon_CellValueChanged;
			}
		}

		/// <summary>
		/// 鼠标双击事件，弹出数据集窗口
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void m_dataGridViewformCombinLittlePolygon_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				// The hit test uses the current cursor position converted to grid coordinates
				// rather than the event's location.
				Point pt = m_dataGridViewformCombinLittlePolygon.PointToClient(Cursor.Position);
				DataGridView.HitTestInfo iHitInfo = m_dataGridViewformCombinLittlePolygon.HitTest(pt.X, pt.Y);
				// Double-clicks on the parameter columns are left to cell editing. Anywhere else
				// opens the dataset browser, including the dataset and datasource columns and the
				// empty area below the rows, where ColumnIndex is -1.
				if (iHitInfo.ColumnIndex == m_columnNodeSnapToleranceIndex ||
					iHitInfo.ColumnIndex == m_columnPolygonAreaToleranceIndex ||
					iHitInfo.ColumnIndex == m_columnCombineModeIndex ||
					iHitInfo.ColumnIndex == m_columnDeleteSingleRegionIndex)
				{
					return;
				}
				this.ShowDatasetBrowseForm();
				this.SetButtonEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// KeyDown事件
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void m_dataGridViewformCombinLittlePolygon_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// The Delete key removes the selected rows just as the Remove button does.
				if (e.KeyCode == Keys.Delete)
				{
					foreach (DataGridViewRow dataGridViewRow in this.m_dataGridViewformCombinLittlePolygon.SelectedRows)
					{
						this.m_dataGridViewformCombinLittlePolygon.Rows.Remove(dataGridViewRow);
					}
					this.SetButtonEnable();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 选中行改变事件
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void m_dataGridViewformCombinLittlePolygon_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// When nothing is selected, both buttons that act on the selection are disabled.
				this.m_toolStripButtonRemove.Enabled = this.m_dataGridViewformCombinLittlePolygon.SelectedRows.Count > 0;
				this.m_toolStripButtonSetUniteValue.Enabled = this.m_dataGridViewformCombinLittlePolygon.SelectedRows.Count > 0;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 当当前格值改变时触发事件，如果为“合并模式”，则立即触发提交事件，以响应value事件
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void m_dataGridViewformCombinLittlePolygon_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// A combo box cell normally commits only when the user leaves it. Committing as soon
			// as it becomes dirty makes CellValueChanged fire, and the CombineParam update happen,
			// right after a new item is picked.
			if (this.m_dataGridViewformCombinLittlePolygon.IsCurrentCellDirty &&
				this.m_dataGridViewformCombinLittlePolygon.CurrentCell.ColumnIndex == this.m_columnCombineModeIndex)
			{
				this.m_dataGridViewformCombinLittlePolygon.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// 当格值改变时触发事件
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void m_dataGridViewformCombinLittlePolygon_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// The handler detaches itself because it may write the cell back below, which
				// would raise CellValueChanged again and re-enter it; finally always reattaches
				// it.
				this.m_dataGridViewformCombinLittlePolygon.CellValueChanged -= this.m_dataGridViewformCombinLittlePolygon_CellValueChanged;
				// Rows without a CombineParam tag are ignored.
				CombineParam combineParam = this.m_dataGridViewformCombinLittlePolygon.Rows[e.RowIndex].Tag as CombineParam;
				if (combineParam != null)
				{
					if (e.ColumnIndex == this.m_columnNodeSnapToleranceIndex ||
						e.ColumnIndex == this.m_columnPolygonAreaToleranceIndex)
					{
						DataGridViewNumbricTextBoxCell value = this.m_dataGridViewformCombinLittlePolygon[e.ColumnIndex, e.RowIndex] as DataGridViewNumbricTextBoxCell;
						double currentValue = 0;
						bool isValidValue = false;
						// Accepts only numbers that parse and are zero or more. Typing 0.5 stores
						// 0.5 in the parameter and writes the double back to the cell. Typing -5
						// or abc fails the test, and the cell is reset to the value the
						// CombineParam already holds. A null cell value makes ToString throw, and
						// the catch logs it.
						if (double.TryParse(value.Value.ToString(), out currentValue) && currentValue >= 0)
						{
							isValidValue = true;
						}
						if (isValidValue)
						{
							if (e.ColumnIndex == this.m_columnNodeSnapToleranceIndex)
							{
								combineParam.VertexTolerance = currentValue;
							}
							else if (e.ColumnIndex == this.m_columnPolygonAreaToleranceIndex)
							{
								combineParam.PolygonAreaTolerance = currentValue;
							}
							// Writing the parsed double back makes the cell hold a number rather
							// than the typed text.
							value.Value = currentValue;
						}
						else//不合法，还原
						{
							if (e.ColumnIndex == this.m_columnNodeSnapToleranceIndex)
							{
								value.Value = combineParam.VertexTolerance;
							}
							else if (e.ColumnIndex == this.m_columnPolygonAreaToleranceIndex)
							{
								value.Value = combineParam.PolygonAreaTolerance;
							}
						}
					}
					else if (e.ColumnIndex == this.m_columnCombineModeIndex)
					{
						DataGridViewCell value = this.m_dataGridViewformCombinLittlePolygon[e.ColumnIndex, e.RowIndex];
						// The displayed item text is mapped back to an EliminateMode, and text
						// that matches neither mode falls back to by-area.
						combineParam.Mode = this.GetCombineMode(value.Value.ToString());
					}
					else if (e.ColumnIndex == this.m_columnDeleteSingleRegionIndex)
					{
						DataGridViewCheckBoxImageAndTextCell value = this.m_dataGridViewformCombinLittlePolygon[e.ColumnIndex, e.RowIndex] as DataGridViewCheckBoxImageAndTextCell;
						// The check box state is copied into the parameter as entered.
						combineParam.IsDeleteSingleRegion = value.Checked;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
			finally
			{
				this.m_dataGridViewformCombinLittlePolygon.CellValueChanged += this.m_dataGridViewformCombinLittlePolygon_CellValueChanged;
			}
		}

		/// <summary>
		/// 执行合并小多边形
		/// </summary>
		/// <returns>是否成功执行</returns>
		private bool DoEliminate()
		{
			// Stays true only while every processed row succeeds: after the first failure it
			// becomes false, and later successes do not restore it. Rows skipped because their
			// dataset stays open do not change it, and a cancel makes it false.
			bool result = true;
			// Remembers the last answer to the open-dataset prompt, which decides later rows once
			// the user has ticked close-all.
			bool isCloseDataset = true;
			// Reset on each run so that the first open dataset always prompts again.
			this.m_isCloseAll = false;
			try
			{
				// Stepped is attached for the whole run and removed in finally, so progress from
				// later Generalization calls elsewhere does not reach this form.
				Generalization.Stepped += new SteppedEventHandler(Generalization_Stepped);
				for (int i = 0; i < this.m_dataGridViewformCombinLittlePolygon.RowCount; i++)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FunctionPolygonMergingLittlePolygon_Start);
					// Cancel is checked at the start of each row. The Stepped handler sets the
					// flag when the progress form reports cancellation, so the loop ends once the
					// current row stops.
					if (this.m_cancelProgress)
					{
						result = false;
						break;
					}

					// Stored for the Stepped handler, which uses it for the overall percentage and
					// the step label.
					this.m_currentRowIndex = i;
					DataGridViewRow dataGridViewRow = this.m_dataGridViewformCombinLittlePolygon.Rows[i];
					CombineParam param = dataGridViewRow.Tag as CombineParam;

					// An open dataset is closed before it is processed. Trace: the first open
					// dataset prompts. Answering Yes with close-all ticked closes it and every
					// later open dataset without asking. Answering No with close-all ticked skips
					// it and every later open dataset. With close-all unticked, each open dataset
					// prompts again.
					if (param.SourceDataset.IsOpen)
					{
						if (this.m_isCloseAll)
						{
							if (!isCloseDataset)
							{
								continue;
							}
							param.SourceDataset.Close();
						}
						else
						{
							DialogResult dialogResult = DialogResult.Yes;
							dialogResult = this.ShowMessageBoxForm(
								string.Format(DataProcessResources.String_InfoDatasetOpened,
								param.SourceDataset.Name));
							if (dialogResult == DialogResult.Yes)
							{
								isCloseDataset = true;
								param.SourceDataset.Close();
							}
							else
							{
								isCloseDataset = false;
								continue;
							}
						}
					}

					// Eliminate runs for every row that reaches this point, even after an earlier
					// row has failed.
					bool eliminateResult = this.Eliminate(param);
					if (result)
					{
						result = eliminateResult;
					}
					if (!eliminateResult)
					{
						if (this.m_progressForm != null)
						{
							// A failed row resets the current-step bar to zero through the same
							// handler that normal progress uses.
							this.Generalization_Stepped(null, new SteppedEventArgs(0, 0, this.Text, string.Empty, string.Empty));
						}

						Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_Eliminate_Failed, param.SourceDataset.Name));
						Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FunctionPolygonMergingLittlePolygon_Start);
					}
					else
					{
						Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_Eliminate_Succeed, param.SourceDataset.Name));
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FunctionPolygonMergingLittlePolygon_Start);
					}
				}
			}
			catch (Exception ex)
			{
				// An exception stops the loop, and result keeps the value it had when the
				// exception was thrown.
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionPolygonMergingLittlePolygon_Start);
			}
			finally
			{
				// Reset so that a later run's progress starts counting from the first row.
				this.m_currentRowIndex = 0;
				Generalization.Stepped -= new SteppedEventHandler(Generalization_Stepped);
			}
			return result;
		}


		/// <summary>
		/// 执行具体的操作
		/// </summary>
		/// <param name="param">参数</param>
		/// <returns>是否执行成功</returns>
		private bool Eliminate(CombineParam param)
		{
			bool result = false;
			// A null parameter, or a parameter without a source dataset, yields false without
			// calling the library.
			if (param != null &&
				param.SourceDataset != null)
			{
				// The argument order puts the area tolerance before the vertex tolerance, the
				// reverse of the column order in the grid.
				result = Generalization.Eliminate(
					param.SourceDataset,
					param.PolygonAreaTolerance,
					param.VertexTolerance,
					param.Mode,
					param.IsDeleteSingleRegion);
			}
			return result;
		}

		/// <summary>
		/// 进度条处理
		/// </summary>
		private void ProgressForm()
		{
			try
			{
				// Both forms are created once and reused on later OK clicks, so the cancel
				// subscription is added only once.
				if (this.m_progressForm == null)
				{
					this.m_progressForm = new FormProgressTotalAsyn<bool>();
					this.m_progressForm.Text = this.Text;
					this.m_progressForm.TopMost = false;
					this.m_progressForm.CancelBuilding += this.m_formProgressBar_CancelBuilding;
				}
				if (this.m_messageBoxForm == null)
				{
					this.m_messageBoxForm = new _FormMessageBox();
					this.m_messageBoxForm.Text = UI.CommonToolkit.GetMessageBoxTitle();
					// Kept on top so that the open-dataset prompt shows above the progress form.
					this.m_messageBoxForm.TopMost = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 设置进度条显示
		/// 支持不同线程调用该方法
		/// </summary>
		/// <param name="visible">是否显示</param>
		private void SetProgressFormVisible(bool visible)
		{
			if (this.m_progressForm != null)
			{
				// When this is called from a thread other than the progress form's, the visibility
				// change is passed to that form's thread through Invoke.
				if (this.m_progressForm.InvokeRequired)
				{
					this.m_progressForm.Invoke(new Action<bool>(formVisible =>
					{
						this.m_progressForm.Visible = formVisible;
					}), visible);
				}
				else
				{
					this.m_progressForm.Visible = visible;
				}
			}
		}

		/// <summary>
		/// 设置对话框提示框的“是否全部关闭”控件显示
		/// 支持不同线程调用该方法
		/// </summary>
		/// <param name="message">提示框要显示的信息</param>
		/// <returns>选择结果</returns>
		private DialogResult ShowMessageBoxForm(string message)
		{
			// Defaults to No, so if an exception occurs the caller treats the dataset as one to
			// skip.
			var dialogResult = DialogResult.No;
			try
			{
				if (this.m_messageBoxForm != null)
				{
					// InvokeRequired is read on the progress form so the prompt runs on the thread
					// that created both forms. Invoke waits for the delegate, so the dialogResult
					// written inside it is set before the method returns.
					if (this.m_progressForm.InvokeRequired)
					{
						this.m_progressForm.Invoke(new Action<string>(infomation =>
						{
							this.m_messageBoxForm.Information = infomation;
							// The close-all check box starts ticked each time, and its final state
							// becomes m_isCloseAll for DoEliminate.
							this.m_messageBoxForm.IsChecked = true;
							dialogResult = this.m_messageBoxForm.ShowDialog();
							this.m_isCloseAll = this.m_messageBoxForm.IsChecked;
						}), message);
					}
					else
					{
						this.m_messageBoxForm.Information = message;
						this.m_messageBoxForm.IsChecked = true;
						dialogResult = this.m_messageBoxForm.ShowDialog();
						this.m_isCloseAll = this.m_messageBoxForm.IsChecked;
					}
				}
				else
				{
					// Without a message-box form, this dataset and every later open dataset are
					// closed without prompting.
					dialogResult = DialogResult.Yes;
					this.m_isCloseAll = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return dialogResult;
		}

		/// <summary>
		/// 取消结果集更新
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void m_formProgressBar_CancelBuilding(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only sets the flag; DoEliminate checks it before each row.
			this.m_cancelProgress = true;
		}

		/// <summary>
		/// 确定按钮
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				// ProgressForm must run before DoWork, because DoWork is called on the progress
				// form that ProgressForm creates.
				this.Cursor = Cursors.WaitCursor;
				this.ProgressForm();
				// The success value of DoEliminate is not consulted: the dialog closes after OK
				// whenever the auto-close box is ticked.
				this.m_progressForm.DoWork(this.DoEliminate);

				if (this.m_checkBoxAutoCloseDialog.Checked)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				// Cleared so that a cancel in this run does not stop the next OK click at once.
				this.m_cancelProgress = false;
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 进度条。。。
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void Generalization_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				if (this.m_progressForm != null)
				{
					// Overall progress is the rows already passed out of the row count, in integer
					// arithmetic. With four rows and m_currentRowIndex 2 it is 200 / 4 = 50, and
					// the step label shows row 3. OK is disabled on an empty grid, so the count is
					// nonzero during a run.
					this.m_progressForm.UpdateProgress(this.Text, e.Message,
						e.Percent, string.Format(DataProcessResources.String_Message_StepDataset,
						(this.m_currentRowIndex + 1).ToString()),
						(this.m_currentRowIndex * 100) / this.m_dataGridViewformCombinLittlePolygon.RowCount, e.RemainTime);
				}
				// A missing progress form or a user cancel asks the library to stop the current
				// operation and also ends DoEliminate's loop.
				if (this.m_progressForm == null || this.m_progressForm.IsCancel)
				{
					e.Cancel = true;
					this.m_cancelProgress = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 取消按钮
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">参数</param>
		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// Closes with a Cancel result without running anything.
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 初始化资源
		/// </summary>
		private void InitializeResources()
		{
			// Replaces the designer's texts and images with localized resources.
			this.Text = DataProcessResources.String_FormCombineLittlePolygon_Title;
			this.m_columnDataset.HeaderText = Resources.String_ColumnHeader_Dataset;
			this.m_columnDatasource.HeaderText = Resources.String_ColumnHeader_Datasource;
			this.m_columnNodeSnapTolerance.HeaderText = DataProcessResources.String_ColumnNodeSnapTolerance;
			this.m_columnPolygonAreaTolerance.HeaderText = DataProcessResources.String_ColumnPolygonAreaTolerance;
			this.m_columnCombineMode.HeaderText = DataProcessResources.String_ColumnCombineMode;
			this.m_columnDeleteSingleRegion.HeaderText = DataProcessResources.String_ColumnDeleteSingleRegion;

			this.m_toolStripButtonAdd.Text = Resources.String_ToolBar_Add;
			this.m_toolStripButtonRemove.Text = Resources.String_ToolBar_Remove;
			this.m_toolStripButtonSelectAll.Text = DataProcessResources.String_SelectAll;
			this.m_toolStripButtonSelectInverse.Text = Resources.String_ToolBar_SelectInverse;
			this.m_toolStripButtonSetUniteValue.Text = DataProcessResources.String_SetUniteValue;

			this.m_checkBoxAutoCloseDialog.Text = Resources.String_CheckBox_CloseDialog;
			this.m_buttonOK.Text = Resources.String_Button_OK;
			this.m_buttonCancel.Text = Resources.String_Button_Cancel;

			this.m_toolStripButtonAdd.Image = Resources.Image_ToolButton_Add;
			this.m_toolStripButtonRemove.Image = Resources.Image_ToolButton_Delete;
			this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
			this.m_toolStripButtonSelectInverse.Image = Resources.Image_ToolButton_SelectInverse;
			this.m_toolStripButtonSetUniteValue.Image = Resources.Image_ToolButton_Setting;

			this.m_checkBoxAutoCloseDialog.Checked = true;
			// Only the by-area string is offered in the combo list, and it is added here before
			// any row is appended.
			this.m_columnCombineMode.Items.Add(DataProcessResources.String_EliminateModeByArea);
		}

		/// <summary>
		/// 添加数据集
		/// </summary>
		/// <param name="dataset">数据集</param>
		/// <returns>数据行</returns>
		private DataGridViewRow AppendRow(Dataset dataset)
		{
			DataGridViewRow dataGridViewRow = null;
			try
			{
				// Rows.Add returns the new row's index, which is used for all cell access below.
				int rowIndex = this.m_dataGridViewformCombinLittlePolygon.Rows.Add();
				dataGridViewRow = this.m_dataGridViewformCombinLittlePolygon.Rows[rowIndex];

				// The CombineParam made here lives in the row's Tag and is what DoEliminate later
				// processes; the cells below are filled from its initial values.
				var param = new CombineParam(dataset as DatasetVector);
				dataGridViewRow.Tag = param;

				// The image indexes come from the datasource engine type and the dataset type, and
				// they select images from the shared image lists.
				int datasourceImageIndex = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);
				int datasetImageIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dataset.Type);

				(this.m_dataGridViewformCombinLittlePolygon[this.m_columnDatasetIndex, rowIndex] as DataGridViewImageAndTextCell).StringValue = dataset.Name;
				(this.m_dataGridViewformCombinLittlePolygon[this.m_columnDatasetIndex, rowIndex] as DataGridViewImageAndTextCell).ImageValue = this.m_datasetImageList.Images[datasetImageIndex];
				(this.m_dataGridViewformCombinLittlePolygon[this.m_columnDatasourceIndex, rowIndex] as DataGridViewImageAndTextCell).StringValue = dataset.Datasource.Alias;
				(this.m_dataGridViewformCombinLittlePolygon[this.m_columnDatasourceIndex, rowIndex] as DataGridViewImageAndTextCell).ImageValue = this.m_datasourceImageList.Images[datasourceImageIndex];
				DataGridViewNumbricTextBoxCell NumbricTextBoxCell = this.m_dataGridViewformCombinLittlePolygon[this.m_columnNodeSnapToleranceIndex, rowIndex] as DataGridViewNumbricTextBoxCell;
				NumbricTextBoxCell.Value = param.VertexTolerance;
				NumbricTextBoxCell = this.m_dataGridViewformCombinLittlePolygon[this.m_columnPolygonAreaToleranceIndex, rowIndex] as DataGridViewNumbricTextBoxCell;
				NumbricTextBoxCell.Value = param.PolygonAreaTolerance;
				(this.m_dataGridViewformCombinLittlePolygon[this.m_columnCombineModeIndex, rowIndex] as DataGridViewComboBoxCell).Value
					= this.GetCombineModeName(param.Mode);
				(this.m_dataGridViewformCombinLittlePolygon[this.m_columnDeleteSingleRegionIndex, rowIndex] as DataGridViewCheckBoxImageAndTextCell).Checked
					= param.IsDeleteSingleRegion;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
			// Returns null if the failure happened before the row was fetched; otherwise it
			// returns the row, even if the row is only partly filled.
			return dataGridViewRow;
		}

		/// <summary>
		/// 获取当前打开的数据集
		/// </summary>
		private void AddActiveDatasets()
		{
			try
			{
				foreach (Dataset dataset in Application.ActiveDatasets)
				{
					// Only region datasets are listed, matching the type filter of the browse
					// dialog.
					if (dataset.Type == DatasetType.Region)
					{
						this.AppendRow(dataset);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 弹出数据集窗口
		/// </summary>
		private void ShowDatasetBrowseForm()
		{
			try
			{
				List<DatasetType> listDatasetTypes = new List<DatasetType>();
				// The browser is limited to region datasets.
				listDatasetTypes.Add(DatasetType.Region);

				FormDatasetBrowse formDatasetBrowse = new FormDatasetBrowse();
				formDatasetBrowse.DatasetTypes = listDatasetTypes.ToArray();

				if (formDatasetBrowse.ShowDialog() == DialogResult.OK)
				{
					// Both handlers are detached while rows are appended and selected, so
					// AppendRow's writes skip validation and the selection handler does not run
					// once per row.
					this.m_dataGridViewformCombinLittlePolygon.CellValueChanged -= this.m_dataGridViewformCombinLittlePolygon_CellValueChanged;
					this.m_dataGridViewformCombinLittlePolygon.SelectionChanged -= this.m_dataGridViewformCombinLittlePolygon_SelectionChanged;
					// Clearing first leaves only the newly added rows and any already-listed
					// matches selected.
					this.m_dataGridViewformCombinLittlePolygon.ClearSelection();
					foreach (Dataset dataset in formDatasetBrowse.ListDatasets)
					{
						// A dataset already in the grid is not added again; CheckDatasetExisted
						// selects its existing row instead.
						if (!this.CheckDatasetExisted(this.m_dataGridViewformCombinLittlePolygon, dataset.Datasource.Alias, dataset.Name))
						{
							DataGridViewRow dataGridViewRow = this.AppendRow(dataset);
							dataGridViewRow.Selected = true;
						}
					}
					// Called once directly so that Remove and set-unite match the final selection,
					// since the handler was detached while rows were added.
					this.m_dataGridViewformCombinLittlePolygon_SelectionChanged(null, null);
					this.m_dataGridViewformCombinLittlePolygon.SelectionChanged += this.m_dataGridViewformCombinLittlePolygon_SelectionChanged;
					this.m_dataGridViewformCombinLittlePolygon.CellValueChanged += this.m_dataGridViewformCombinLittlePolygon_CellValueChanged;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 检查行是否已存在
		/// </summary>
		/// <param name="dataGridView"></param>
		/// <param name="datasourceName"></param>
		/// <param name="datasetName"></param>
		/// <returns></returns>
		private bool CheckDatasetExisted(DataGridView dataGridView, string datasourceName, string datasetName)
		{
			bool result = false;
			try
			{
				// Matches on both the datasource alias and the dataset name using case-sensitive
				// ordinal string comparison. The first match is selected as a side effect and ends
				// the search.
				foreach (DataGridViewRow dataGridViewRow in dataGridView.Rows)
				{
					if ((dataGridViewRow.Cells[this.m_columnDatasourceIndex] as DataGridViewImageAndTextCell).StringValue.Equals(datasourceName) &&
						(dataGridViewRow.Cells[this.m_columnDatasetIndex] as DataGridViewImageAndTextCell).StringValue.Equals(datasetName))
					{
						dataGridViewRow.Selected = true;
						result = true;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
			return result;
		}

		/// <summary>
		/// 按键使能处理
		/// </summary>
		private void SetButtonEnable()
		{
			try
			{
				// These three buttons depend only on whether any row exists; Remove and set-unite
				// follow the selection instead.
				bool isEnable = this.m_dataGridViewformCombinLittlePolygon.RowCount > 0;
				this.m_toolStripButtonSelectAll.Enabled = isEnable;
				this.m_toolStripButtonSelectInverse.Enabled = isEnable;
				this.m_buttonOK.Enabled = isEnable;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 获取合并模式类型
		/// </summary>
		/// <param name="combineMode"></param>
		/// <returns></returns>
		private EliminateMode GetCombineMode(string combineMode)
		{
			EliminateMode result = EliminateMode.EliminateByArea;
			try
			{
				// Maps the display string to a mode. Any other text gives by-area, and a null
				// string throws inside the try and also yields by-area.
				if (combineMode.Equals(DataProcessResources.String_EliminateModeByArea))
				{
					result = EliminateMode.EliminateByArea;
				}
				else if (combineMode.Equals(DataProcessResources.String_EliminateModeByBorder))
				{
					result = EliminateMode.EliminateByBorder;
				}
				else
				{
					result = EliminateMode.EliminateByArea;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
			return result;
		}

		/// <summary>
		/// 获取合并模式
		/// </summary>
		/// <param name="combineMode"></param>
		/// <returns></returns>
		private string GetCombineModeName(EliminateMode combineMode)
		{
			string result = string.Empty;
			try
			{
				// The reverse mapping; any other mode value is shown as the by-area string.
				if (combineMode == EliminateMode.EliminateByArea)
				{
					result = DataProcessResources.String_EliminateModeByArea;
				}
				else if (combineMode == EliminateMode.EliminateByBorder)
				{
					result = DataProcessResources.String_EliminateModeByBorder;
				}
				else
				{
					result = DataProcessResources.String_EliminateModeByArea;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
			return result;
		}
	}
}
