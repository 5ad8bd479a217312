/*
 * Runs a dialog that gathers point and line vector datasets into a grid, lets the user map fields
 * of the selected datasets to line, stop and weight settings, and picks a writable datasource and
 * a free name for the output dataset. Datasets come in through a browse dialog. m_datasets maps
 * each grid row to its dataset, and line rows are inserted before the last m_pointCount rows.
 * Selection changes decide which tab page is shown and fill its combo boxes from the field names
 * the selected datasets share; those names are kept in m_sameNameField for the weight-field
 * picker. While isAdd is set, the selection handler does nothing. Most handlers catch every
 * exception and send its stack trace to the application output instead of letting it leave the
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	public partial class _FormTrafficModelBuilder : SuperMap.Desktop.UI.UIForm
	{
		public _FormTrafficModelBuilder()
		{
			InitializeComponent();

			// The row map and the shared field list are created here, after InitializeComponent
			// has wired the handlers that read them. Those handlers run only once rows exist or
			// the form is shown.
			m_datasets = new Dictionary<DataGridViewRow, DatasetVector>();
			m_sameNameField = new List<string>();
			m_curDatasource = null;
			m_pointCount = 0;
			isAdd = false;
			// Leave is wired here rather than in the designer. TextChanged skips the name check
			// while the box has focus, so this handler runs that check once the user leaves the
			// box.
			this.m_textBoxDataset.Leave += new EventHandler(this.m_textBoxDataset_Leave);
		}

		#region 自定义方法

		private void _FormTrafficModelBuilder_Load(object sender, EventArgs e)
		{
			try
			{
				ComboBoxItem item = null;

				Workspace workspace = Application.ActiveApplication.Workspace;
				// Each datasource is wrapped in a ComboBoxItem that carries the datasource as data
				// and its alias as text. Read-only datasources are skipped, so only writable
				// targets are offered.
				for (int index = 0; index < workspace.Datasources.Count; index++)
				{
					item = new ComboBoxItem(workspace.Datasources[index], workspace.Datasources[index].Alias);

					if (!workspace.Datasources[index].IsReadOnly)
					{
						this.m_comboBoxDatasource.Items.Add(item);
					}
				}

				if (this.m_comboBoxDatasource.Items.Count > 0)
				{
					// Setting the index raises SelectedIndexChanged, which runs
					// SetAvailableDatasetName on the current text. The next line then replaces
					// that text with a name checked against workspace.Datasources[0], the
					// workspace's first datasource. Assigning Text raises TextChanged, which
					// checks the name again against the selected datasource while the box is
					// unfocused.
					this.m_comboBoxDatasource.SelectedIndex = 0;
					this.m_textBoxDataset.Text = workspace.Datasources[0].Datasets.GetAvailableDatasetName("TrafficModel");
				}

				// Everything except the Add tool button and Cancel stays disabled until the
				// dataset grid gets a row; RowsAdded turns them back on.
				this.SetEnabled(false);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 设置窗体控件可用状态的方法
		/// </summary>
		/// <param name="enable"></param>
		private void SetEnabled(bool enable)
		{
			// The Add tool button and Cancel are not touched here, so datasets can always be added
			// and the dialog closed.
			this.m_toolStripButtonInvert.Enabled = enable;
			this.m_toolStripButtonRemove.Enabled = enable;
			this.m_toolStripButtonSelectAll.Enabled = enable;
			this.m_tabControl.Enabled = enable;
			this.m_groupBoxProperties.Enabled = enable;
			this.m_buttonOk.Enabled = enable;
		}

		private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
		{
			try
			{
				FormDatasetBrowse formDatasetBrowse = new FormDatasetBrowse();

				// The browse dialog offers only point and line datasets, the two kinds this form
				// sorts into stop and line rows.
				List<DatasetType> datasetTypeList = new List<DatasetType>() { DatasetType.Point, DatasetType.Line };
				formDatasetBrowse.DatasetTypes = datasetTypeList.ToArray();

				if (formDatasetBrowse.ShowDialog() == DialogResult.OK)
				{
					// Each picked dataset is passed on with its own type. AddDataset drops any
					// dataset that is already in the grid.
					foreach (Dataset dataset in formDatasetBrowse.ListDatasets.ToArray())
					{
						DatasetVector datasetVector = dataset as DatasetVector;

						this.AddDataset(datasetVector, datasetVector.Type);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 添加数据集的方法
		/// </summary>
		/// <param name="dataset">需要添加的数据集</param>
		/// <param name="datasetType">需要添加数据集的类型</param>
		private void AddDataset(DatasetVector dataset, DatasetType datasetType)
		{
			// 添加行时不响应选择改变事件
			this.isAdd = true;
			try
			{
				Boolean hasDataset = false;
				// Duplicate check: each existing row's mapped dataset is compared with the new
				// one. Adding the same dataset twice leaves the grid unchanged.
				foreach (DataGridViewRow row in this.m_dataGridViewDataset.Rows)
				{
					if (this.m_datasets != null && this.m_datasets[row] == dataset)
					{
						hasDataset = true;
						break;
					}
				}

				if (!hasDataset)
				{
					int nNum = 0;

					// With no point rows yet, a dataset of either type is simply appended at the
					// end.
					if (this.m_pointCount == 0)
					{
						nNum = this.m_dataGridViewDataset.Rows.Add();
						this.m_dataGridViewDataset.Rows[nNum].Selected = false;
						this.AddorInsertRow(dataset, datasetType, nNum);
					}
					else if (this.m_pointCount > 0)
					{
						// Point datasets always go to the end, below any line rows.
						if (datasetType.Equals(DatasetType.Point))
						{
							nNum = this.m_dataGridViewDataset.Rows.Add();
							this.m_dataGridViewDataset.Rows[nNum].Selected = false;
							this.AddorInsertRow(dataset, datasetType, nNum);
						}
						else if (datasetType.Equals(DatasetType.Line))
						{
							int nAddLineRow = 0;
							// Line rows go just above the point block. Example: 5 rows, 2 of them
							// points, gives index 3, so the new line lands after the 3 existing
							// lines and before both points.
							nAddLineRow = this.m_dataGridViewDataset.Rows.Count - this.m_pointCount;
							this.m_dataGridViewDataset.Rows.Insert(nAddLineRow, 1);
							this.m_dataGridViewDataset.Rows[nAddLineRow].Selected = false;
							this.AddorInsertRow(dataset, datasetType, nAddLineRow);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			// This reset sits outside the try, so a failed add does not leave selection handling
			// switched off.
			this.isAdd = false;
		}

		/// <summary>
		/// 添加一行数据
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="datasetType"></param>
		/// <param name="rowIndex"></param>
		private void AddorInsertRow(DatasetVector dataset, DatasetType datasetType, int rowIndex)
		{
		}

		private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				for (int i = 0; i < this.m_dataGridViewDataset.Rows.Count; i++)
				{
					this.m_dataGridViewDataset.Rows[i].Selected = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolStripButtonInvert_Click(object sender, EventArgs e)
		{
			try
			{
				for (int i = 0; i < this.m_dataGridViewDataset.Rows.Count; i++)
				{
					// Toggles each row's selection. Each change can raise SelectionChanged, which
					// then rebuilds the tab pages for the final set.
					this.m_dataGridViewDataset.Rows[i].Selected = !this.m_dataGridViewDataset.Rows[i].Selected;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
		{
			try
			{
				// The selected rows are copied first because removing rows changes SelectedRows,
				// which would break a foreach over that collection.
				List<DataGridViewRow> rows = new List<DataGridViewRow>();

				foreach (DataGridViewRow row in this.m_dataGridViewDataset.SelectedRows)
				{
					rows.Add(row);
				}

				foreach (DataGridViewRow row in rows)
				{
					// Removing a row raises RowsRemoved. That handler renumbers the remaining
					// rows, or disables the controls once the grid is empty.
					this.m_dataGridViewDataset.Rows.Remove(row);

					if (this.m_datasets[row].Type == DatasetType.Point)
					{
						// Keeps m_pointCount equal to the number of point rows, so AddDataset
						// still computes the right insert index for lines.
						this.m_pointCount--;
					}
					this.m_datasets.Remove(row);
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewDataset_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			try
			{
				if (this.m_dataGridViewDataset.Rows.Count > 0)
				{
					// SetEnabled turns the tab control on as well. It is switched off again below
					// when no row is selected, because the tab pages have nothing to show without
					// a selection.
					this.SetEnabled(true);

					if (this.m_dataGridViewDataset.SelectedRows == null || this.m_dataGridViewDataset.SelectedRows.Count == 0)
					{
						this.m_tabControl.Enabled = false;
					}
					this.ComputeRowNumber();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewDataset_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			try
			{
				if (this.m_dataGridViewDataset.Rows.Count == 0)
				{
					this.SetEnabled(false);
				}
				else
				{
					this.ComputeRowNumber();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 从dataGridViewDataset中搜索数据集行号并赋值给其中的Number列
		/// </summary>
		private void ComputeRowNumber()
		{
			try
			{
				for (int i = 0; i < this.m_dataGridViewDataset.Rows.Count; ++i)
				{
					// Column 0 is the Number column and gets 1-based text. Example: three rows
					// show "1", "2" and "3", and after the middle row is removed the other two
					// show "1" and "2".
					this.m_dataGridViewDataset[0, i].Value = Convert.ToString(i + 1);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewDataset_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// While AddDataset is running, selection changes are ignored, so a half-added row
				// is not read from m_datasets.
				if (!isAdd)
				{
					// 如果没有选中行
					if (this.m_dataGridViewDataset.SelectedRows == null || this.m_dataGridViewDataset.SelectedRows.Count == 0)
					{
						// Both pages are put back with no selection, so the next selection can
						// remove whichever page does not apply.
						if (!this.m_tabControl.TabPages.Contains(this.m_tabPageLine))
						{
							this.m_tabControl.TabPages.Add(this.m_tabPageLine);
						}

						if (!this.m_tabControl.TabPages.Contains(this.m_tabPageStop))
						{
							this.m_tabControl.TabPages.Add(this.m_tabPageStop);
						}

						// 设置tabCcontrol为不可用
						this.m_tabControl.Enabled = false;

						// 设置相关按钮不可用
						this.m_toolStripButtonRemove.Enabled = false;

						// 清空m_sameNameField
						this.m_sameNameField.Clear();

						// 清空m_dataGridViewWeight中的数据
						this.m_dataGridViewWeight.Rows.Clear();

						// 将属性中的所有下拉列表置为空
						this.m_comboBoxLineAlias.SelectedIndex = -1;
						// Only the selections are cleared; the items stay until FillTabControl
						// refills the combo boxes.
						this.m_comboBoxLineName.SelectedIndex = -1;
						this.m_comboBoxFareStep.SelectedIndex = -1;
						this.m_comboBoxFirstTime.SelectedIndex = -1;
						this.m_comboBoxInterval.SelectedIndex = -1;
						this.m_comboBoxLastTime.SelectedIndex = -1;
						this.m_comboBoxLineType.SelectedIndex = -1;
						this.m_comboBoxSpeed.SelectedIndex = -1;
						this.m_comboBoxFareType.SelectedIndex = -1;
						this.m_comboBoxStartFare.SelectedIndex = -1;
						this.m_comboBoxStartFareRange.SelectedIndex = -1;
						this.m_comboBoxStopAlias.SelectedIndex = -1;
						this.m_comboBoxStopName.SelectedIndex = -1;
					}
					// 如果选中了行
					else if (this.m_dataGridViewDataset.SelectedRows != null && this.m_dataGridViewDataset.SelectedRows.Count > 0)
					{
						// nNum counts the line datasets among the selected rows. Comparing it with
						// the selection count tells apart all-point, all-line and mixed
						// selections.
						int nNum = 0;

						// 设置TabControl可用
						this.m_tabControl.Enabled = true;

						// 相关的button设置为可用状态
						this.m_toolStripButtonRemove.Enabled = true;

						// 清空m_sameNameField
						this.m_sameNameField.Clear();

						// 遍历选中行 计算选中行中线数据集的个数
						foreach (DataGridViewRow row in this.m_dataGridViewDataset.SelectedRows)
						{
							if (this.m_datasets[row].Type.Equals(DatasetType.Line))
							{
								nNum++;
							}
						}

						// 如果选中行中含有线与点
						if (nNum > 0 && nNum < this.m_dataGridViewDataset.SelectedRows.Count)
						{
							// Mixed selection. Example: 3 rows selected, 1 of them a line, gives
							// nNum = 1, which is below 3. Both pages stay visible, the tab control
							// is disabled, and no fields are filled.
							if (!this.m_tabControl.TabPages.Contains(this.m_tabPageLine))
							{
								this.m_tabControl.TabPages.Add(this.m_tabPageLine);
							}
							if (!this.m_tabControl.TabPages.Contains(this.m_tabPageStop))
							{
								this.m_tabControl.TabPages.Add(this.m_tabPageStop);
							}

							// 设置tabCcontrol为不可用
							this.m_tabControl.Enabled = false;
						}
						// 如果选中行中线的个数等于0 则显示点的属性通用字段
						else if (nNum == 0)
						{

							// All selected rows are points, so only the stop page remains and is
							// filled.
							if (this.m_tabControl.TabPages.Contains(this.m_tabPageLine))
							{
								this.m_tabControl.TabPages.Remove(this.m_tabPageLine);
							}
							if (!this.m_tabControl.TabPages.Contains(this.m_tabPageStop))
							{
								this.m_tabControl.TabPages.Add(this.m_tabPageStop);
							}

							// 填充控件
							this.FillTabControl();
						}
						// 如果选中项线的个数等于选中行的个数 则显示线的属性通用字段
						else if (nNum == this.m_dataGridViewDataset.SelectedRows.Count)
						{
							// All selected rows are lines, so only the line page remains and is
							// filled.
							if (this.m_tabControl.TabPages.Contains(this.m_tabPageStop))
							{
								this.m_tabControl.TabPages.Remove(this.m_tabPageStop);
							}
							if (!this.m_tabControl.TabPages.Contains(this.m_tabPageLine))
							{
								this.m_tabControl.TabPages.Add(this.m_tabPageLine);
							}

							// 填充控件
							this.FillTabControl();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 根据选中的数据集填充tabControl中控件的字段方法
		/// </summary>
		private void FillTabControl()
		{
			try
			{
				// tabControl可用时才开始填充字段
				if (this.m_tabControl.Enabled)
				{
					DatasetVector dataset = null;
					string[] sameField = null;
					// With one selected row, every field name of its dataset is offered. With more
					// than one, only the names all selected datasets share are offered.
					if (this.m_dataGridViewDataset.SelectedRows != null && this.m_dataGridViewDataset.SelectedRows.Count == 1)
					{
						dataset = this.m_datasets[this.m_dataGridViewDataset.SelectedRows[0]];
						sameField = new string[dataset.FieldCount];
						for (int i = 0; i < dataset.FieldCount; ++i)
						{
							sameField[i] = dataset.FieldInfos[i].Name.ToString();
						}
					}
					else if (this.m_dataGridViewDataset.SelectedRows != null && this.m_dataGridViewDataset.SelectedRows.Count > 1)
					{
						sameField = this.GetSameNameField();
					}

					if (sameField != null)
					{
						// The names are appended to m_sameNameField, which the selection handler
						// has just cleared. The weight-field picker reads this list.
						for (int i = 0; i < sameField.Length; ++i)
						{
							this.m_sameNameField.Add(sameField[i]);
						}
					}

					// The line page is checked first, and only one page is ever present after
					// filtering, so only that page's combo boxes are refilled.
					if (sameField != null && this.m_tabControl.TabPages.Contains(this.m_tabPageLine))
					{
						this.m_comboBoxLineAlias.Items.Clear();
						this.m_comboBoxLineName.Items.Clear();
						this.m_comboBoxFareStep.Items.Clear();
						this.m_comboBoxFirstTime.Items.Clear();
						this.m_comboBoxInterval.Items.Clear();
						this.m_comboBoxLastTime.Items.Clear();
						this.m_comboBoxLineType.Items.Clear();
						this.m_comboBoxSpeed.Items.Clear();
						this.m_comboBoxFareType.Items.Clear();
						this.m_comboBoxStartFare.Items.Clear();
						this.m_comboBoxStartFareRange.Items.Clear();

						this.m_comboBoxLineAlias.Items.AddRange(sameField);
						this.m_comboBoxLineName.Items.AddRange(sameField);
						this.m_comboBoxFareStep.Items.AddRange(sameField);
						this.m_comboBoxFirstTime.Items.AddRange(sameField);
						this.m_comboBoxInterval.Items.AddRange(sameField);
						this.m_comboBoxLastTime.Items.AddRange(sameField);
						this.m_comboBoxLineType.Items.AddRange(sameField);
						this.m_comboBoxSpeed.Items.AddRange(sameField);
						this.m_comboBoxFareType.Items.AddRange(sameField);
						this.m_comboBoxStartFare.Items.AddRange(sameField);
						this.m_comboBoxStartFareRange.Items.AddRange(sameField);;
					}
					else if (sameField != null && this.m_tabControl.TabPages.Contains(this.m_tabPageStop))
					{
						this.m_comboBoxStopAlias.Items.Clear();
						this.m_comboBoxStopName.Items.Clear();
						this.m_comboBoxStopAlias.Items.AddRange(sameField);
						this.m_comboBoxStopName.Items.AddRange(sameField);
					}

					this.SetComboBoxSelItem();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 选择多个数据集时搜索所有数据集共同的字段名称
		/// </summary>
		/// <returns></returns>
		private string[] GetSameNameField()
		{
			// Stays null when fewer than two rows are selected or when an exception is caught, and
			// FillTabControl then leaves the combo boxes as they are.
			string[] nameArray = null;
			try
			{
				if (this.m_dataGridViewDataset.SelectedRows != null && this.m_dataGridViewDataset.SelectedRows.Count > 1)
				{
					// The first entry of SelectedRows provides both the candidate names and their
					// order in the result.
					DatasetVector dataset = this.m_datasets[this.m_dataGridViewDataset.SelectedRows[0]];
					List<string> commonFieldNames = new List<string>();

					for (int i = 0; i < dataset.FieldCount; ++i)
					{
						string name = dataset.FieldInfos[i].Name;

						int j = 0;
						// For one candidate name, each other selected dataset is scanned. j
						// reaches the selection count only if no dataset was missing the name.
						for (j = 1; j < this.m_dataGridViewDataset.SelectedRows.Count; j++)
						{
							DatasetVector datasettemp = this.m_datasets[this.m_dataGridViewDataset.SelectedRows[j]];

							int dataLen = datasettemp.FieldCount;
							int k = 0;
							for (k = 0; k < dataLen; ++k)
							{
								// The name match uses string.Equals, so it is case-sensitive:
								// "Speed" and "speed" count as different fields.
								if (datasettemp.FieldInfos[k].Name.Equals(name))
								{
									break;
								}
							}

							// When k runs past the last field, this dataset lacks the name. The
							// break leaves j below the count, so the name is dropped.
							if (k >= dataLen)
							{
								break;
							}
						}

						// Example: the first dataset has ID, Name and Speed, and a second has ID
						// and Speed. ID and Speed reach j = 2 and are kept; Name breaks at j = 1.
						// The result is {ID, Speed}.
						if (j >= this.m_dataGridViewDataset.SelectedRows.Count)
						{
							commonFieldNames.Add(name);
						}
					}
					if (commonFieldNames != null)
					{
						nameArray = commonFieldNames.ToArray();
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return nameArray;
		}

		/// <summary>
		/// 设置当前选中项的属性值
		/// </summary>
		private void SetComboBoxSelItem()
		{
		}

		//线属性字段的相关方法
		private void m_comboBoxLineName_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxLineAlias_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxFareStep_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxFirstTime_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxLineType_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxInterval_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxSpeed_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxLastTime_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxFareType_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxStartFare_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxStartFareRange_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		// 总属性 的相关方法

		private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// A new datasource may already hold the typed name, so the name is checked again
				// against it.
				this.SetAvailableDatasetName();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_textBoxDataset_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// While the user is typing, the name is checked when the box loses focus.
				if (!this.m_textBoxDataset.Focused)
				{
					this.SetAvailableDatasetName();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_textBoxDataset_Leave(object sender, EventArgs e)
		{
			try
			{
				this.SetAvailableDatasetName();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void SetAvailableDatasetName()
		{
			try
			{
				// With no datasource selected, m_curDatasource keeps its earlier value and the
				// text box is left unchanged.
				ComboBoxItem dataItem = this.m_comboBoxDatasource.SelectedItem as ComboBoxItem;
				Datasource datasource = null;

				if (dataItem != null)
				{
					datasource = dataItem.Data as Datasource;
					m_curDatasource = datasource;
				}

				if (datasource != null)
				{
					// GetAvailableDatasetName returns a name that does not clash in the chosen
					// datasource. Setting Text here raises TextChanged again, which calls this
					// method once more with the now-available name unless the box has focus.
					this.m_textBoxDataset.Text = datasource.Datasets.GetAvailableDatasetName(this.m_textBoxDataset.Text);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxStopAlias_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void m_comboBoxStopName_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 添加权值字段,并在tableWeight中添加对应的行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonAdd_Click(object sender, EventArgs e)
		{
			try
			{
				// The picker opens only after a single-type selection has filled m_sameNameField,
				// so fields are always chosen from the selected datasets.
				if (this.m_sameNameField != null && this.m_sameNameField.Count > 0)
				{
					_FormSelectWeightField formSelectWeightField = new _FormSelectWeightField(this.m_sameNameField);
					if (formSelectWeightField.ShowDialog() == DialogResult.OK)
					{
						if (formSelectWeightField.SelFieldList != null && formSelectWeightField.SelFieldList.Count > 0)
						{
							List<string> tempList = new List<string>();
							tempList = formSelectWeightField.SelFieldList;

							// Each chosen field goes through AddField one at a time, in the order
							// the picker returns them.
							foreach (string field in tempList)
							{
								this.AddField(field);
							}
							// Clearing the selection raises the weight grid's SelectionChanged,
							// which disables the Remove button until a weight row is picked.
							this.m_dataGridViewWeight.ClearSelection();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 添加权值字段的方法
		/// </summary>
		/// <param name="field"></param>
		private void AddField(string field)
		{

		}

		/// <summary>
		/// 权值字段移除的相关方法
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonRemove_Click(object sender, EventArgs e)
		{
		}

		// 点击空白处时清除选中
		private void m_dataGridViewDataset_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				DataGridView.HitTestInfo hitTestInfo = this.m_dataGridViewDataset.HitTest(e.X, e.Y);

				// A click on empty grid space clears the selection. SelectionChanged then restores
				// both pages and disables the tab control.
				if (hitTestInfo.Type == DataGridViewHitTestType.None)
				{
					this.m_dataGridViewDataset.ClearSelection();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewWeight_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				DataGridView.HitTestInfo hitTestInfo = this.m_dataGridViewWeight.HitTest(e.X, e.Y);

				// A click on empty space in the weight grid clears the selection, and
				// SelectionChanged then disables the Remove button.
				if (hitTestInfo.Type == DataGridViewHitTestType.None)
				{
					this.m_dataGridViewWeight.ClearSelection();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewWeight_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			try
			{
				if (this.m_dataGridViewWeight.Rows.Count > 0)
				{
					// Renumbers column 0 from 1 after a removal. Example: removing row 2 of 3
					// leaves rows numbered "1" and "2".
					for (int i = 0; i < this.m_dataGridViewWeight.Rows.Count; i++)
					{
						this.m_dataGridViewWeight[0, i].Value = Convert.ToString(i + 1);
					}
				}
				else
				{
					// With no weight rows left, nothing can be removed, so the Remove button is
					// disabled.
					this.m_buttonRemove.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewWeight_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_dataGridViewWeight.SelectedRows == null || this.m_dataGridViewWeight.SelectedRows.Count == 0)
				{
					this.m_buttonRemove.Enabled = false;
				}
				else
				{
					this.m_buttonRemove.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_buttonOk_Click(object sender, EventArgs e)
		{
			try
			{
				// If building throws, the catch logs the stack trace, and DialogResult and Close
				// are skipped, so the dialog stays open.
				this.BuildTrafficModel();

				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void BuildTrafficModel()
		{

		}

		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// DialogResult is set before Close, so the caller of ShowDialog gets Cancel.
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewWeight_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void m_dataGridViewWeight_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			try
			{
				// 使dataGridViewWeight中cell改变状态能马上触发cellValueChanged事件
				if (this.m_dataGridViewWeight.IsCurrentCellDirty)
				{
					this.m_dataGridViewWeight.CommitEdit(DataGridViewDataErrorContexts.Commit);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#endregion

	}
}
