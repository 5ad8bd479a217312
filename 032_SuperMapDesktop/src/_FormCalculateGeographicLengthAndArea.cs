/*
 * Dialog that lists the longitude/latitude datasets of one datasource and lets the user tick which
 * ones get a geographic area, perimeter or length field. Choosing a datasource or switching
 * between the area and length radio buttons rebuilds the grid through InitializeDatasets. That
 * rebuild keeps only datasets whose coordinate system is EarthLongitudeLatitude. Every change to
 * the tick column, whether by click, Check All or Reverse, ends in CheckButtonOKEnabled, which
 * enables OK only while at least one row is ticked. Exceptions in the handlers are written to the
 * application output instead of being raised.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 计算经纬度长度和面积窗体
	/// </summary>
	internal partial class _FormCalculateGeographicLengthAndArea : Form
	{
		private Workspace m_workspace;

		// 当前数据源
		private Datasource m_currentDatasource;

		/// <summary>
		/// 计算面积和长度的数据源分别是面数据集和线(面)数据集
		/// </summary>
		public _FormCalculateGeographicLengthAndArea()
		{
			InitializeComponent();

			// Must be set before InitializeDatasource, because selecting the first datasource
			// there fires SelectedIndexChanged, which looks datasources up in this workspace.
			m_workspace = Application.ActiveApplication.Workspace;

			// 初始化数据源
			InitializeDatasource();

			// Subscribed after the first grid fill, so building rows in the constructor does not
			// raise it; InitializeDatasets updates the OK button itself instead.
			m_dataGridViewDatasets.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewDatasets_CellValueChanged);
		}

		/// <summary>
		/// 选中的状态改变时设置确定按钮的状态
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewDatasets_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// 如果是选中状态改变则重新设置确定按钮的状态
				if (e.ColumnIndex == 0)
				{
					CheckButtonOKEnabled();
				}
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}
		/// <summary>
		/// 初始化数据源
		/// </summary>
		private void InitializeDatasource()
		{
			// With no datasources, setting SelectedIndex to 0 throws and is only logged, which
			// leaves the grid empty and OK disabled.
			try
			{
				//先清空原来的数据源集合
				m_comboBoxDatasource.Items.Clear();

				// 添加工作空间中的数据源到ComboBox列表中
				foreach (Datasource datasource in m_workspace.Datasources)
				{
					m_comboBoxDatasource.Add(datasource);
				}

				// 默认为第一个数据源
				m_comboBoxDatasource.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 选择数据源改变时更换当前数据源
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The datasource is found by the name shown in the combo box. Re-selecting the
			// datasource that is already current skips the rebuild, so existing ticks are kept.
			try
			{
				// 当前数据源指向ComboBox中选中的数据源
				Datasource tempDatasource = m_workspace.Datasources[m_comboBoxDatasource.Text];

				// 更换了数据源则初始化
				if (!object.ReferenceEquals(m_currentDatasource, tempDatasource))
				{
					m_currentDatasource = tempDatasource;
					InitializeDatasets();
				}
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 初始化数据集
		/// </summary>
		private void InitializeDatasets()
		{
			try
			{
				//先移除
				m_dataGridViewDatasets.Rows.Clear();
				if (m_currentDatasource != null)
				{
					int rowIndex = -1;

					// 选中"计算面积"则加入数据集的类型为面数据集的名称和经纬度面积字段
					if (m_radioButtonArea.Checked)
					{
						foreach (Dataset dataset in m_currentDatasource.Datasets)
						{
							if (dataset.Type == DatasetType.Region)
							{
								if (CheckEarthLongitudeLatitudeProjection(dataset))
								{
									// Columns are 0 for the tick (new rows start ticked), 1 for
									// the type icon, 2 for the name with the Dataset kept in Tag,
									// and 3 for the target field name; image 1 is the region icon.
									rowIndex = m_dataGridViewDatasets.Rows.Add();
									m_dataGridViewDatasets[0, rowIndex].Value = true;
									m_dataGridViewDatasets[1, rowIndex].Value = m_imageListDatasetType.Images[1];
									m_dataGridViewDatasets[2, rowIndex].Value = dataset.Name;
									m_dataGridViewDatasets[2, rowIndex].Tag = dataset;
									m_dataGridViewDatasets[3, rowIndex].Value = "AreaBL";
								}
							}
						}
					}
					else // 选中"计算长度"则加入数据集类型为线(面)数据集的数据集名称和经纬度长度字段
					{
						// In length mode, region datasets get a PerimeterBL field and line
						// datasets get a LengthBL field with the line icon; other dataset types
						// are left out in both modes.
						foreach (Dataset dataset in m_currentDatasource.Datasets)
						{
							if (dataset.Type == DatasetType.Region)
							{
								if (CheckEarthLongitudeLatitudeProjection(dataset))
								{
									rowIndex = m_dataGridViewDatasets.Rows.Add();
									m_dataGridViewDatasets[0, rowIndex].Value = true;
									m_dataGridViewDatasets[1, rowIndex].Value = m_imageListDatasetType.Images[1];
									m_dataGridViewDatasets[2, rowIndex].Value = dataset.Name;
									m_dataGridViewDatasets[2, rowIndex].Tag = dataset;
									m_dataGridViewDatasets[3, rowIndex].Value = "PerimeterBL";
								}
							}
							else if (dataset.Type == DatasetType.Line)
							{
								if (CheckEarthLongitudeLatitudeProjection(dataset))
								{
									rowIndex = m_dataGridViewDatasets.Rows.Add();
									m_dataGridViewDatasets[0, rowIndex].Value = true;
									m_dataGridViewDatasets[1, rowIndex].Value = m_imageListDatasetType.Images[0];
									m_dataGridViewDatasets[2, rowIndex].Value = dataset.Name;
									m_dataGridViewDatasets[2, rowIndex].Tag = dataset;
									m_dataGridViewDatasets[3, rowIndex].Value = "LengthBL";
								}
							}
						}
					}
				}

				// Check All and Reverse are usable only when the grid has rows.
				m_buttonCheckAll.Enabled = m_dataGridViewDatasets.RowCount > 0;
				m_buttonCheckReverse.Enabled = m_buttonCheckAll.Enabled;
				CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 设置确定按钮状态的方法
		/// </summary>
		private void CheckButtonOKEnabled()
		{
			try
			{
				int count = m_dataGridViewDatasets.RowCount;

				// 默认数据集集合框中没有数据所以设置确定按钮为不可用
				m_buttonOK.Enabled = false;

				if (count > 0)
				{
					foreach (DataGridViewRow row in m_dataGridViewDatasets.Rows)
					{
						// A missing value converts to false, so an untouched or cleared cell
						// counts as unticked.
						if (Convert.ToBoolean(row.Cells[0].Value))
						{
							m_buttonOK.Enabled = true;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 用来判断是否是经纬度坐标系的
		/// </summary>
		/// <param name="dataset"></param>
		/// <returns></returns>
		private bool CheckEarthLongitudeLatitudeProjection(Dataset dataset)
		{
			// Returns false when reading the coordinate system throws, so such a dataset is left
			// out of the grid.
			bool isCorrectProjection = false;
			try
			{
				//获取数据集的坐标系
				PrjCoordSys prj = dataset.PrjCoordSys;

				// 坐标系类型为经纬度
				isCorrectProjection = (prj.Type == PrjCoordSysType.EarthLongitudeLatitude);
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
			return isCorrectProjection;
		}

		/// <summary>
		/// “计算面积”按钮事件，初始化数据sets
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_radioButtonArea_CheckedChanged(object sender, EventArgs e)
		{
			// 选中"计算面积"则data表格的字段加为"经纬度面积字段"
			if (m_radioButtonArea.Checked)
			{
				m_columnFieldName.HeaderText = "经纬度面积字段";
			}
			else
			{
				m_columnFieldName.HeaderText = "经纬度长度字段";
			}
			// Only the area button has this handler, but the two radio buttons are exclusive, so
			// it fires whenever either one is picked and the rows are rebuilt for the new mode.
			InitializeDatasets();
		}

		/// <summary>
		/// 全选按钮事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonCheckAll_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow row in m_dataGridViewDatasets.Rows)
				{
					row.Cells[0].Value = true;
				}
				// Ticking every row leaves at least one ticked whenever rows exist, so OK becomes
				// enabled.
				CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 反选按钮事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonCheckReverse_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow row in m_dataGridViewDatasets.Rows)
				{
					// Flips each row. Rows that are ticked, unticked and ticked become unticked,
					// ticked and unticked, and OK stays enabled.
					row.Cells[0].Value = !Convert.ToBoolean(row.Cells[0].Value);
				}
				CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 修改“数据集”表格的状态，checkBox列选中立即改变状态
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewDatasets_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			try
			{
				// A checkbox click only marks the cell dirty. Committing at once raises
				// CellValueChanged immediately rather than when the cell loses focus, so OK reacts
				// to each click.
				if (m_dataGridViewDatasets.IsCurrentCellDirty)
				{
					m_dataGridViewDatasets.CommitEdit(DataGridViewDataErrorContexts.Commit);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 确定并关闭窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			CalculateGeographicLengthOrArea();
			DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// 关闭窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void CalculateGeographicLengthOrArea()
		{
		}
	}
}
