/*
 * Builds isolines or isoregions from a grid dataset at a list of values the user supplies, and
 * writes them to a new vector dataset. The user picks a source grid, a target datasource and name,
 * smoothing and resample settings, and enters values in a two-column table by hand, from a range
 * dialog or from a text file. Handlers write committed settings into one shared parameter object,
 * and m_bSetValue keeps the table's handlers quiet while code fills rows. OK runs DoSurfaceAnalyst
 * under a progress form, which calls ExecuteExtract with the de-duplicated values. ExtractType
 * should be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 指定值提取的窗体
	/// </summary>
	public class _FormSurfaceExtractSpacify : UIForm
	{
		/// <summary>
		/// Parameter object passed to the extraction. Smooth method, smoothness and resample
		/// tolerance are written into it as the user commits edits. ExpectedZValues is filled only
		/// inside ExecuteExtract.
		/// </summary>
		private SurfaceExtractParameter m_extractPrarm;
		/// <summary>
		/// Chooses between isoline and isoregion extraction. The constructor defaults it to Line,
		/// and the Load handler closes the form for any other type.
		/// </summary>
		private DatasetType m_extractType;
		/// <summary>
		/// Currently selected source grid, or null when there is none. Null disables range adding,
		/// and rows added by the user then get no value limits.
		/// </summary>
		private DatasetGrid m_datasetGrid;
		/// <summary>
		/// Target name handed to the extraction. Handlers copy it from the name box, and
		/// SetNoDatasetState clears it.
		/// </summary>
		private string m_toDatasetName;
		/// <summary>
		/// Target datasource for the result. The workspace tree for it is refreshed after every
		/// extraction attempt.
		/// </summary>
		private Datasource m_toDatasource;
		//控制TextBox的输入内容
		private ErrorProvider m_errorProvider;
		//是否用代码设置值
		private bool m_bSetValue;
		//表格中修改前的值
		private double m_dBeforeValue;
		//参数进度条窗口
		private FormProgressAsyn<bool> m_progressForm;

		/// <summary>
		/// 提取类型的功能ID
		/// </summary>
		private FunctionID m_functionID;

		/// <summary>
		/// 构造函数
		/// </summary>
		public _FormSurfaceExtractSpacify()
		{
			// Must run first, because every following line touches controls that
			// InitializeComponent creates.
			InitializeComponent();
			InitializeResources();
			m_extractPrarm = new SurfaceExtractParameter();
			this.m_extractType = DatasetType.Line;
			m_datasetGrid = null;

			//添加平滑的方式
			this.m_comboBoxSmoothMethod.Items.Add(SpatialAnalystResources.String_SmoothMethod_None);
			// These display strings are the keys GetSmoothMethodByString matches against, so the
			// two must stay the same.
			this.m_comboBoxSmoothMethod.Items.Add(SpatialAnalystResources.String_SufaceAnalyst_SmoothMethod_BSPLINE);
			this.m_comboBoxSmoothMethod.Items.Add(SpatialAnalystResources.String_SmoothMethod_Polish);

			//初始化控件
			this.m_errorProvider = new ErrorProvider();
			// The three LostFocus handlers are wired here rather than in the designer. They are
			// where edited values are committed into m_extractPrarm or m_toDatasetName.
			this.m_textBoxTargetDataset.LostFocus += new EventHandler(m_textBoxTargetDataset_LostFocus);
			this.m_nTextBoxFilterParam.LostFocus += new EventHandler(m_nTextBoxFilterParam_LostFocus);
			this.m_nTextBoxSmoothFactor.LostFocus += new EventHandler(m_nTextBoxSmoothFactor_LostFocus);

			//设置默认参数
			this.m_comboBoxSmoothMethod.SelectedItem = SpatialAnalystResources.String_SmoothMethod_None;
			// The parameter is set directly as well, so it holds NONE whether or not selecting the
			// item raises the combo's change handler.
			m_extractPrarm.SmoothMethod = SmoothMethod.NONE;
			// A smoothness of 2 is the lower end of the 2–5 integer range the designer gives this
			// box.
			this.m_nTextBoxSmoothFactor.Value = 2;
			m_extractPrarm.Smoothness = 2;
			this.m_bSetValue = false;
			this.m_dBeforeValue = 0;

			//设置工具栏按钮的状态
			m_toolStripButtonExport.Enabled = false;
			m_toolStripButtonRemove.Enabled = false;
			m_toolStripButtonRemoveAll.Enabled = false;
			// Range values come from the selected grid, so adding a range needs a grid dataset.
			m_toolStripButtonAddRange.Enabled = m_comboBoxSrcDataset.SelectedDataset != null;
		}

		/// <summary>
		/// 初始化资源文件
		/// </summary>
		private void InitializeResources()
		{
			// Applies localized captions, tooltips and images over the designer placeholders. As
			// everywhere in this class, an exception is logged with its stack trace and not
			// rethrown.
			try
			{
				this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
				this.m_labelSrcDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
				this.m_labelSrcDataset.Text = Resources.String_Label_Dataset;
				this.m_groupBoxTargetData.Text = Resources.String_GroupBox_TargetData;
				this.m_labelTargetDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
				this.m_labelTargetDataset.Text = Resources.String_Label_Dataset;
				this.m_labelMaxValue.Text = SpatialAnalystResources.String_SurfaceAnalyst_MaxGridValue;
				this.m_labelMinValue.Text = SpatialAnalystResources.String_SurfaceAnalyst_MinGridValue;
				this.m_groupBoxParaSetting.Text = Resources.String_GroupBox_ParamSetting;
				this.m_labelSmoothMethod.Text = SpatialAnalystResources.String_Label_SmoothMethod;
				this.m_labelSmoothFactor.Text = SpatialAnalystResources.String_Label_SmoothDegree;
				this.m_labelFilterParam.Text = SpatialAnalystResources.String_SurfaceAnalyst_FilterFactor;
				this.m_buttonOK.Text = Resources.String_Button_OK;
				this.m_buttonCancel.Text = Resources.String_Button_Cancel;
				this.m_clmIndex.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_Index;
				this.m_clmValue.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_GridValue;
				this.m_toolStripButtonAddRange.Text = SpatialAnalystResources.String_AddRange_Capital;
				this.m_toolStripButtonImport.Text = Resources.String_ToolBar_Import;
				this.m_toolStripButtonExport.Text = Resources.String_ToolBar_Export;
				this.m_toolStripButtonRemove.Text = SpatialAnalystResources.String_SurfaceAnalyst_Remove;
				this.m_toolStripButtonRemoveAll.Text = SpatialAnalystResources.String_SurfaceAnalyst_RemoveAll;
				this.m_toolStripButtonAddRange.ToolTipText = SpatialAnalystResources.String_AddRange_Capital;
				this.m_toolStripButtonImport.ToolTipText = Resources.String_ToolBar_Import;
				this.m_toolStripButtonExport.ToolTipText = Resources.String_ToolBar_Export;
				this.m_toolStripButtonRemove.ToolTipText = SpatialAnalystResources.String_SurfaceAnalyst_Remove;
				this.m_toolStripButtonRemoveAll.ToolTipText = SpatialAnalystResources.String_SurfaceAnalyst_RemoveAll;
				this.m_toolStripButtonAddRange.Image = SpatialAnalystResources.Image_AddRangeValue;
				this.m_toolStripButtonImport.Image = SpatialAnalystResources.Image_ImportTXT;
				this.m_toolStripButtonExport.Image = SpatialAnalystResources.Image_ExportTXT;
				this.m_toolStripButtonRemove.Image = Resources.Image_ToolButton_Delete;
				this.m_toolStripButtonRemoveAll.Image = SpatialAnalystResources.Image_RemoveAll;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 窗体加载事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _FormSurfaceExtractSpacify_Load(object sender, EventArgs e)
		{
			try
			{
				// Only line and region extraction are supported. Any other ExtractType value
				// requests that the dialog close.
				if (this.m_extractType != DatasetType.Line
					&& this.m_extractType != DatasetType.Region)
				{
					//停止
					this.Close();
				}
				InitControlValue();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#region 属性
		/// <summary>
		/// 获取或设置提取类型
		/// </summary>
		internal DatasetType ExtractType
		{
			get
			{
				return m_extractType;
			}
			set
			{
				// The title follows the type. Values other than Line and Region leave the title
				// unchanged.
				this.m_extractType = value;
				if (value == DatasetType.Line)
				{
					this.Text = SpatialAnalystResources.String_SurfaceAnalyst_ExtractSpacifyIsoLine;
				}
				else if (value == DatasetType.Region)
				{
					this.Text = SpatialAnalystResources.String_SurfaceAnalyst_ExtractSpacifyIsoRegion;
				}
			}
		}

		/// <summary>
		/// 获取或设置提取类型的功能ID
		/// </summary>
		internal FunctionID FunctionID
		{
			get
			{
				return m_functionID;
			}
			set
			{
				this.m_functionID = value;
			}
		}

		/// <summary>
		/// \brief
		/// 确定按钮是否可用
		/// \return 
		/// 
		/// \note
		/// 数据源和待提取的数据集发生改变
		/// 数据集发生改变
		/// 目标数据集名称发生改变
		/// </summary>
		private bool ButtonOkEnable
		{
			get
			{
				// OK needs at least one value row, a non-empty target datasource list and a
				// selected source dataset. The smoothing factor must be valid, unless the box is
				// disabled because the method is None. The target name box must not report an
				// error.
				bool result = false;
				try
				{
					if (m_dataGridViewItem.Rows.Count >= 1
						&& this.m_comboBoxTargetDatasource.Items.Count > 0
						&& m_comboBoxSrcDataset.SelectedIndex != -1)
					{
						//平滑参数正确即可。
						if ((this.m_nTextBoxSmoothFactor.CurrentErrorType == TextBoxNumeric.ErrorType.None && this.m_nTextBoxSmoothFactor.Enabled)
							|| this.m_nTextBoxSmoothFactor.Enabled == false)
						{
							//目标数据集与网格数据集重名也可提取.
							if (m_textBoxTargetDataset.IsError == false)
							{
								//除此之外 确定键可以使用
								result = true;
							}
						}
					}

					// The range check runs only while the current cell is in the value column.
					// Each value cell is compared with the MinValue and MaxValue set in RowsAdded.
					// For example, with a grid range of 10–50, a value of 60 turns the result
					// false.
					if (result && m_dataGridViewItem.CurrentCell.ColumnIndex == this.m_clmValue.Index)
					{
						foreach (DataGridViewRow dataGridViewItemRow in m_dataGridViewItem.Rows)
						{
							DataGridViewNumbricTextBoxCell currentValueCell = (this.m_dataGridViewItem[this.m_clmValue.Index, dataGridViewItemRow.Index]) as DataGridViewNumbricTextBoxCell;
							if (currentValueCell.Value > currentValueCell.MaxValue || currentValueCell.Value < currentValueCell.MinValue)
							{
								result = false;
								break;
							}
						}
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}

				return result;
			}
		}
		#endregion

		#region 方法
		/// <summary>
		/// 初始化控件的值
		/// </summary>
		private void InitControlValue()
		{
			try
			{
				this.m_toDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
				// Base name before the type check. GetAvailableDatasetName then returns a name not
				// yet used in the target datasource, for example IsoLine_1 when IsoLine exists.
				this.m_toDatasetName = "IsoLine";
				if (m_extractType == DatasetType.Line)
				{
					this.m_toDatasetName = "IsoLine";
					if (m_comboBoxTargetDatasource.SelectedDatasource != null)
					{
						this.m_toDatasetName = this.m_comboBoxTargetDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_toDatasetName);
					}
				}
				else if (m_extractType == DatasetType.Region)
				{
					this.m_toDatasetName = "IsoRegion";
					if (this.m_comboBoxTargetDatasource.SelectedDatasource != null)
					{
						this.m_toDatasetName = this.m_comboBoxTargetDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_toDatasetName);
					}
				}
				this.m_textBoxTargetDataset.Text = this.m_toDatasetName;

				//初始化网格数据集下拉框
				this.m_comboBoxSrcDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
				this.m_comboBoxSrcDataset.Datasource = m_comboBoxSrcDatasource.SelectedDatasource;

				//设置目标数据集编辑框关联数据源
				this.m_textBoxTargetDataset.ComboboxDatasource = this.m_comboBoxTargetDatasource;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 根据字符串设置getsmoothmethod
		/// </summary>
		/// <param name="methodString"></param>
		/// <returns></returns>
		private SmoothMethod GetSmoothMethodByString(string methodString)
		{
			// Falls back to NONE for the None string and for any unrecognized text.
			SmoothMethod methodSmooth = SmoothMethod.NONE;
			try
			{
				if (methodString == SpatialAnalystResources.String_SufaceAnalyst_SmoothMethod_BSPLINE)
				{
					methodSmooth = SmoothMethod.BSPLINE;
				}
				else if (methodString == SpatialAnalystResources.String_SmoothMethod_Polish)
				{
					methodSmooth = SmoothMethod.POLISH;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return methodSmooth;
		}

		/// <summary>
		/// 设置无栅格数据集的状态
		/// </summary>
		private void SetNoDatasetState()
		{
			// Puts the form in its no-grid state. Parameters are disabled, the min/max display and
			// target name are cleared, and OK and range adding are switched off.
			try
			{
				//参数设置不可用
				this.m_groupBoxParaSetting.Enabled = false;
				this.m_nTextBoxMaxValue.Text = string.Empty;
				this.m_nTextBoxMinValue.Text = string.Empty;
				this.m_textBoxTargetDataset.Text = string.Empty;
				this.m_toDatasetName = string.Empty;
				this.m_datasetGrid = null;
				this.m_buttonOK.Enabled = false;

				//设置工具栏按钮的状态
				m_toolStripButtonAddRange.Enabled = false;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 列表更新的时候，重画Index
		/// </summary>
		/// <param name="minIndex">最小的改变Index</param>
		private void RebuildIndex(int minIndex)
		{
			try
			{
				// Rewrites the Index column as 1-based text from minIndex to the last row. A
				// negative minIndex does nothing. Example: after removing row index 1 of 5,
				// calling with 1 renumbers the remaining rows at indexes 1–3 as 2, 3, 4.
				if (minIndex >= 0)
				{
					for (int i = minIndex; i < m_dataGridViewItem.RowCount; i++)
					{
						this.m_dataGridViewItem.Rows[i].Cells[this.m_clmIndex.Index].Value = (i + 1).ToString();
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 对表格里面的值进行处理，得到离散数组
		/// 并设置参数
		/// </summary>
		/// <returns>离散数组</returns>
		private double[] GetValueFromDataGridView()
		{
			// Values are gathered in row order, skipping the placeholder new row, unparsable cells
			// and repeats. Example: 10, 20, 10, "abc" gives [10, 20]. If a cell throws, such as a
			// null value, the error is logged and the values gathered so far are returned.
			List<double> equalValueArray = new List<double>();
			try
			{
				double destroyDouble;
				foreach (DataGridViewRow dataGridViewItemRow in m_dataGridViewItem.Rows)
				{
					if (!dataGridViewItemRow.IsNewRow)
					{
						destroyDouble = 0;
						if (double.TryParse(dataGridViewItemRow.Cells[this.m_clmValue.Index].Value.ToString(), out destroyDouble)
							&& !equalValueArray.Contains(destroyDouble))
						{
							//使用了自定义排序，在所有数据源下拉框刷新的时候，可能会同时执行一些事件，导致识别数据重复
							//只有未重复时才添加数据
							equalValueArray.Add(destroyDouble);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return equalValueArray.ToArray();
		}

		/// <summary>
		/// 执行等值线面提取
		/// </summary>
		private DatasetVector ExecuteExtract()
		{
			// Stays null when extraction fails or throws. DoSurfaceAnalyst treats null as failure.
			DatasetVector toDataset = null;
			try
			{
				//设置剪出区域
				GeoRegion clipRegion = _PluginSpatialAnalyst.FormGridAnalystSetting.ClipRegion;

				// The values are read from the table only now, so edits made after the last focus
				// change are still included.
				m_extractPrarm.ExpectedZValues = GetValueFromDataGridView();

				if (m_extractType == DatasetType.Line)
				{
					// The clip region comes from the plugin's grid analyst settings and may be
					// null. It is released after the call.
					toDataset = SurfaceAnalyst.ExtractIsoline(m_extractPrarm, m_datasetGrid, m_toDatasource, m_toDatasetName, clipRegion);
				}
				else if (m_extractType == DatasetType.Region)
				{
					toDataset = SurfaceAnalyst.ExtractIsoregion(m_extractPrarm, m_datasetGrid, m_toDatasource, m_toDatasetName, clipRegion);
				}

				//赋值完成数组后，释放剪出区域
				if (clipRegion != null)
				{
					clipRegion.Dispose();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return toDataset;
		}
		#endregion

		#region 事件
		/// <summary>
		/// 当前工作空间下的数据源发生改变
		/// </summary>
		private void m_comboBoxSrcDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//找到数据源下的提取数据类型数据集列表
				this.m_comboBoxSrcDataset.Items.Clear();
				foreach (Dataset dataset in m_comboBoxSrcDatasource.SelectedDatasource.Datasets)
				{
					if (dataset.Type == DatasetType.Grid)
					{
						this.m_comboBoxSrcDataset.Add(dataset);
					}
				}
				//设置目标数据源
				if (m_comboBoxSrcDatasource.SelectedDatasource.IsReadOnly == false)
				{
					// A writable source datasource becomes the target as well. The target combo
					// excludes read-only datasources, so for a read-only source the current target
					// is kept, or the first item is chosen if none is selected.
					this.m_comboBoxTargetDatasource.SelectedDatasource = m_comboBoxSrcDatasource.SelectedDatasource;
				}
				//如果源数据源为只读，则设置目标数据源为第一项，已保证被使用
				else if (this.m_comboBoxTargetDatasource.SelectedIndex == -1)
				{
					if (this.m_comboBoxTargetDatasource.Items.Count > 0)
					{
						this.m_comboBoxTargetDatasource.SelectedIndex = 0;
					}
				}
				//判断是否满足条件
				if (this.m_comboBoxSrcDataset.Items.Count > 0)
				{
					// Selecting index 0 raises the dataset handler, which fills the min/max
					// display and the target name. With no grids, the form switches to the no-grid
					// state instead.
					this.m_comboBoxSrcDataset.SelectedIndex = 0;
				}
				else
				{
					SetNoDatasetState();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 当前数据源下的数据集发生了改变，文本框是否可用根据数据集的个数决定
		/// </summary>
		private void m_comboBoxSrcDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//源数据集
				m_datasetGrid = m_comboBoxSrcDataset.SelectedDataset as DatasetGrid;
				if (m_datasetGrid != null)
				{
					//滤波因子的默认值
					this.m_nTextBoxFilterParam.Value = 0;
					// These read-only boxes show the grid's value range, the same limits RowsAdded
					// applies to new value cells.
					this.m_nTextBoxMaxValue.Value = m_datasetGrid.MaxValue;
					this.m_nTextBoxMinValue.Value = m_datasetGrid.MinValue;

					this.m_groupBoxParaSetting.Enabled = true;
					//目标数据集的名字改变
					if (m_comboBoxTargetDatasource.Items.Count > 0)
					{
						if (m_extractType == DatasetType.Line)
						{
							this.m_textBoxTargetDataset.Text = "IsoLine";
						}
						else if (m_extractType == DatasetType.Region)
						{
							this.m_textBoxTargetDataset.Text = "IsoRegion";
						}
						// The type's base name is made unique within m_toDatasource. Any name the
						// user typed earlier is replaced.
						this.m_textBoxTargetDataset.Text = m_toDatasource.Datasets.GetAvailableDatasetName(m_textBoxTargetDataset.Text);
						this.m_toDatasetName = this.m_textBoxTargetDataset.Text;
					}
				}
				else
				{
					SetNoDatasetState();
				}

				//设置工具栏按钮的状态
				m_toolStripButtonAddRange.Enabled = m_datasetGrid != null;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 目标数据源发生改变
		/// </summary>
		private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Tracks the new target datasource. A non-empty name is made unique again in that
				// datasource, and an empty name is left as is.
				this.m_toDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
				if (m_toDatasource != null && this.m_textBoxTargetDataset.Text != string.Empty)
				{
					this.m_textBoxTargetDataset.Text = m_toDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxTargetDataset.Text);
					this.m_toDatasetName = this.m_textBoxTargetDataset.Text;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 目标数据集发生了改变
		/// </summary>
		private void m_textBoxTargetDataset_TextChanged(object sender, EventArgs e)
		{
			try
			{
				try
				{
					// Only the OK state is refreshed here. m_toDatasetName is taken from the box
					// on LostFocus.
					this.m_buttonOK.Enabled = ButtonOkEnable;
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 改变目标数据集焦点后的事件处理
		/// </summary>
		private void m_textBoxTargetDataset_LostFocus(object sender, EventArgs e)
		{
			try
			{
				//设置确定键是否使用
				this.m_buttonOK.Enabled = ButtonOkEnable;
				// The name is copied only while OK is enabled, so an invalid entry leaves the last
				// good m_toDatasetName in place.
				if (this.m_buttonOK.Enabled)
				{
					this.m_toDatasetName = this.m_textBoxTargetDataset.Text;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 平滑参数发生了改变,对平滑方法和度参数都起作用。
		/// </summary>
		private void m_comboBoxSmoothMethod_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//设置平滑方式
				m_extractPrarm.SmoothMethod = GetSmoothMethodByString(m_comboBoxSmoothMethod.SelectedItem.ToString());
				if (m_extractPrarm.SmoothMethod == SmoothMethod.NONE)
				{
					this.m_nTextBoxSmoothFactor.Enabled = false;
				}
				else
				{
					this.m_nTextBoxSmoothFactor.Enabled = true;
				}

				//设置确定键
				this.m_buttonOK.Enabled = ButtonOkEnable;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 移除toolStripButton按钮的点击事件
		/// </summary>
		private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
		{
			try
			{
				// minIndex starts at the last row and drops to the lowest removed row, so
				// renumbering starts there. A cell whose row is already gone reports RowIndex -1
				// and is skipped, so a row with both cells selected is removed only once.
				int minIndex = m_dataGridViewItem.RowCount - 1;
				foreach (DataGridViewCell SelectedCell in this.m_dataGridViewItem.SelectedCells)
				{
					//非新行，且仍在表格中，可以删除
					if (this.m_dataGridViewItem.NewRowIndex != SelectedCell.RowIndex && SelectedCell.RowIndex != -1)
					{
						if (SelectedCell.RowIndex < minIndex)
						{
							minIndex = SelectedCell.RowIndex;
						}
						this.m_dataGridViewItem.Rows.RemoveAt(SelectedCell.RowIndex);
					}
				}
				RebuildIndex(minIndex);

				//设置确定按钮是否可用
				this.m_buttonOK.Enabled = ButtonOkEnable;
				// Export needs more than one row.
				m_toolStripButtonExport.Enabled = m_dataGridViewItem.RowCount > 1;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 全部移除toolStripButton按钮的点击事件
		/// </summary>
		private void m_toolStripButtonRemoveAll_Click(object sender, EventArgs e)
		{
			try
			{
				// Clears every row, so OK and export are switched off directly without going
				// through ButtonOkEnable.
				m_dataGridViewItem.Rows.Clear();

				//设置确定按钮是否可用
				this.m_buttonOK.Enabled = false;

				m_toolStripButtonExport.Enabled = false;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 范围添加toolStripButton按钮的点击事件
		/// </summary>
		private void m_toolStripButtonAddRange_Click(object sender, EventArgs e)
		{
			try
			{
				// The range dialog works from the current grid. AllowUserToAddRows is false, so
				// NewRowIndex is -1 and the values are inserted from row 0.
				_FormSurfaceExtractRangeValue rangeValueForm = new _FormSurfaceExtractRangeValue(m_datasetGrid);
				//设置插入起始行号
				int rowinsertIndex = m_dataGridViewItem.NewRowIndex >= 0 ? m_dataGridViewItem.NewRowIndex : 0;

				if (rangeValueForm.ShowDialog() == DialogResult.OK)
				{
					//阻止值更改时的过多操作。
					m_bSetValue = true;
					//插入数组的值
					m_dataGridViewItem.Rows.Insert(rowinsertIndex, rangeValueForm.ListResultValue.Count);
					foreach (double resultValue in rangeValueForm.ListResultValue)
					{
						double tempResultValue = resultValue;
						m_dataGridViewItem[this.m_clmIndex.Index, rowinsertIndex].Value = (rowinsertIndex + 1);
						((DataGridViewNumbricTextBoxCell)m_dataGridViewItem[this.m_clmValue.Index, rowinsertIndex]).Value = tempResultValue;
						rowinsertIndex++;
					}
					//重新恢复修改事件的发生
					m_bSetValue = false;
				}

				//设置确定按钮的状态
				this.m_buttonOK.Enabled = ButtonOkEnable;
			}
			catch (Exception ex)
			{
				// Clears the flag on failure so the table handlers are not left silenced.
				m_bSetValue = false;
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 导入
		/// </summary>
		private void m_toolStripButtonImport_Click(object sender, EventArgs e)
		{
			try
			{
				// Imports values from a text file chosen by the user.
				OpenFileDialog importFileDialog = new OpenFileDialog();
				//打开的是txt文件
				importFileDialog.Filter = SpatialAnalystResources.String_SurfaceAnalyst_DialogFilter_TextFile;
				importFileDialog.Multiselect = false;
				importFileDialog.Title = Resources.String_ToolBar_Import;

				int inputCout = 0;
				if (importFileDialog.ShowDialog() == DialogResult.OK)
				{
					// The flag stops RowsAdded from replacing each imported value with the grid
					// minimum.
					m_bSetValue = true;
					//循环读取数据
					using (System.IO.StreamReader streamInputReader = new System.IO.StreamReader(importFileDialog.FileName))
					{
						while (!streamInputReader.EndOfStream)
						{
							double destroyDouble = 0;

							//读一行，解析出数字。
							string inputString = streamInputReader.ReadLine();
							//以空格，逗号，制表符分离数据()
							foreach (string resultItem in inputString.Split(new char[] { ' ', ',', '\t' }))
							{
								//如果能解析出来，则添加新行，
								if (double.TryParse(resultItem, out destroyDouble))
								{
									// The new row's Index is the row count before the add plus
									// one. With 2 existing rows, it is 3.
									m_dataGridViewItem.Rows.Add(new object[]{
										m_dataGridViewItem.RowCount + 1,
										destroyDouble
									});
									inputCout++;
								}
							}
						}
						streamInputReader.Close();
					}

					this.m_buttonOK.Enabled = ButtonOkEnable;
					m_bSetValue = false;

					// The count of added rows is reported, or a failure message when none parsed.
					if (inputCout > 0)
					{
						Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_SurfaceAnalyst_SuccessInportValue, inputCout.ToString()));
					}
					else
					{
						Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_FaildInportGridValue);
					}
				}
			}
			catch (Exception ex)
			{
				m_bSetValue = false;
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 导出
		/// </summary>
		private void m_toolStripButtonExport_Click(object sender, EventArgs e)
		{
			try
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = SpatialAnalystResources.String_SurfaceAnalyst_DialogFilter_TextFile;
				saveFileDialog.Title = Resources.String_ToolBar_Export;
				// Exports the table's values to a text file.
				saveFileDialog.FileName = "IsoValues.txt";

				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					//写入数据
					using (System.IO.StreamWriter streamOutputWriter = new System.IO.StreamWriter(saveFileDialog.FileName))
					{
						//取值
						double[] resultValues = GetValueFromDataGridView();
						System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
						int increment = 0;
						foreach (double resultValue in resultValues)
						{
							double tempValue = resultValue;
							increment++;
							//构造字符串
							strBuilder.Append(tempValue.ToString("r") + " ");
							//每写入6个值换行
							if (increment > 5)
							{
								streamOutputWriter.WriteLine(strBuilder);
								increment = 0;
								//清空字符串
								strBuilder.Remove(0, strBuilder.Length);
							}
						}
						streamOutputWriter.WriteLine(strBuilder);
						streamOutputWriter.Close();
					}

					Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_SurfaceAnalyst_SuccessExportTo, saveFileDialog.FileName));
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 新行添加后的事件
		/// </summary>
		private void m_dataGridViewItem_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			try
			{
				//如果是用代码设置值，则不做任何操作
				if (!m_bSetValue)
				{
					//新行的索引等于当前的行数
					m_dataGridViewItem.Rows[e.RowIndex].Cells[this.m_clmIndex.Index].Value = m_dataGridViewItem.Rows.Count;
					if (m_datasetGrid != null)
					{
						DataGridViewNumbricTextBoxCell currentValueCell = (m_dataGridViewItem.Rows[e.RowIndex].Cells[this.m_clmValue.Index]) as DataGridViewNumbricTextBoxCell;
						currentValueCell.MaxValue = m_datasetGrid.MaxValue;
						currentValueCell.MinValue = m_datasetGrid.MinValue;
						//设置默认值
						currentValueCell.Value = currentValueCell.MinValue;
					}
				}
				m_toolStripButtonExport.Enabled = m_dataGridViewItem.RowCount > 1;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 值内容发生改变。
		/// </summary>
		private void m_dataGridViewItem_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Only value-column edits made while not setting values are handled. The handler
				// is detached during the rewrite so that assigning the cell does not call it
				// again.
				if (!m_bSetValue && e.RowIndex != -1 && e.ColumnIndex == this.m_clmValue.Index)
				{
					m_bSetValue = true;
					double tempResultValue = 0;
					DataGridViewCell currentValueCell = m_dataGridViewItem[e.ColumnIndex, e.RowIndex];
					this.m_dataGridViewItem.CellValueChanged -= new DataGridViewCellEventHandler(this.m_dataGridViewItem_CellValueChanged);
					//当前为数值，就保留。
					if (currentValueCell.Value != null && double.TryParse(currentValueCell.Value.ToString(), out tempResultValue))
					{
						m_dBeforeValue = tempResultValue;
						currentValueCell.Value = tempResultValue;
					}
					//否则返回原始值
					else
					{
						currentValueCell.Value = m_dBeforeValue;
					}
					this.m_dataGridViewItem.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridViewItem_CellValueChanged);
					m_bSetValue = false;
				}
			}
			catch (Exception ex)
			{
				m_bSetValue = false;
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 编辑之前保存原始值。
		/// </summary>
		private void m_dataGridViewItem_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			try
			{
				// Records the cell's value before editing, or 0 when it is empty or not a number.
				// CellValueChanged uses it to restore invalid input.
				double tempResultValue = 0;
				DataGridViewCell currentValueCell = m_dataGridViewItem[e.ColumnIndex, e.RowIndex];
				//当前为数值，就保留。
				if (currentValueCell.Value != null && double.TryParse(currentValueCell.Value.ToString(), out tempResultValue))
				{
					m_dBeforeValue = tempResultValue;
				}
				//否则返回原始值
				else
				{
					m_dBeforeValue = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 键盘按键事件
		/// </summary>
		private void m_dataGridViewItem_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				//删除键
				if (e.KeyCode == Keys.Delete)
				{
					//删除行.
					m_toolStripButtonRemove_Click(sender, e);
				}

				//全选
				if (e.Control && e.KeyCode == Keys.A)
				{
					this.m_dataGridViewItem.SelectAll();
				}

				//取消
				if (e.KeyCode == Keys.Escape)
				{
					// Cancel sets DialogResult to Cancel, which closes the modal dialog.
					this.m_buttonCancel_Click(null, null);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 表格表格内容发生变化
		/// </summary>
		private void m_dataGridViewItem_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// Committing while the cell is still dirty makes value changes reach CellValueChanged
			// and the OK check as soon as the user edits, not only when the cell loses focus.
			if (m_dataGridViewItem.IsCurrentCellDirty)
			{
				//编辑提交
				this.m_dataGridViewItem.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
			//判断确定键是否可用
			this.m_buttonOK.Enabled = ButtonOkEnable;
		}

		/// <summary>
		/// 排序完成事件
		/// </summary>
		private void m_dataGridViewItem_Sorted(object sender, EventArgs e)
		{
			try
			{
				// Sorting reorders rows, so every Index is rewritten from 1. The Index column
				// itself is not sortable.
				RebuildIndex(0);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 选择项发生变化
		/// </summary>
		private void m_dataGridViewItem_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				//设置工具栏按钮的状态
				m_toolStripButtonRemove.Enabled = m_dataGridViewItem.SelectedCells.Count > 0;
				m_toolStripButtonRemoveAll.Enabled = m_dataGridViewItem.SelectedCells.Count > 0;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 确定
		/// </summary>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				// The progress form is kept in a field because DoSurfaceAnalyst and
				// SurfaceAnalyst_Stepped both read its cancel state.
				this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
				m_progressForm.DoWork(DoSurfaceAnalyst);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 执行提取
		/// </summary>
		private bool DoSurfaceAnalyst()
		{
			bool result = false;
			try
			{
				try
				{
					//作为一个功能被调用
					Application.ActiveApplication.UserInfoManage.FunctionStart(this.FunctionID);

					DateTime dateStart = DateTime.Now;
					//进度事件
					SurfaceAnalyst.Stepped += SurfaceAnalyst_Stepped;
					Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_ExtractStart);
					//执行提取
					DatasetVector toDataset = ExecuteExtract();

					//总共花费时间
					string strTimeSpan = _Toolkit.FormatTimeSpan(DateTime.Now - dateStart);
					// Success needs a result dataset and a run that was not cancelled. Setting
					// DialogResult to OK then closes the dialog.
					if (toDataset != null && !m_progressForm.IsCancel)
					{
						result = true;

						if (m_extractType == DatasetType.Line)
						{
							Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_SurfaceAnalyst_ExtractLineSuccess, m_toDatasetName, strTimeSpan));
						}
						else if (m_extractType == DatasetType.Region)
						{
							Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_SurfaceAnalyst_ExtractRegionSuccess, m_toDatasetName, strTimeSpan));
						}

						this.DialogResult = DialogResult.OK;

						Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.FunctionID);
					}
					else
					{
						// A null result is reported as cancelled when the progress form is missing
						// or cancelled, and otherwise as a line or region failure.
						if (this.m_progressForm == null || this.m_progressForm.IsCancel)
						{
							Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Progress_Canceled);
						}
						else
						{
							if (m_extractType == DatasetType.Line)
							{
								Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_ExtractLineFailed);
							}
							else if (m_extractType == DatasetType.Region)
							{
								Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_ExtractRegionFailed);
							}

							Application.ActiveApplication.UserInfoManage.FunctionFailed(this.FunctionID);
						}
					}
				}
				catch (Exception ex)
				{
					// Exceptions are logged with the function ID, and the result stays false.
					Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.FunctionID);
				}
			}
			finally
			{
				SurfaceAnalyst.Stepped -= SurfaceAnalyst_Stepped;
				// Runs on every path, so the target datasource's tree view reflects any dataset
				// created before a failure or cancel.
				SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_toDatasource);
			}
			return result;
		}

		/// <summary>
		/// 等值线面提取进度
		/// </summary>
		private void SurfaceAnalyst_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				// Progress goes to the form while it is active. Once the form is gone or
				// cancelled, setting e.Cancel asks the analysis to stop.
				if (this.m_progressForm != null && !this.m_progressForm.IsCancel)
				{
					this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
				}
				else
				{
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 取消
		/// </summary>
		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// Only the dialog result is set. With a modal dialog, that closes the form.
				this.DialogResult = DialogResult.Cancel;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#region 平滑设置
		/// <summary>
		/// 平滑度参数发生变化的时候
		/// </summary>
		private void m_nTextBoxSmoothFactor_TextChanged(object sender, EventArgs e)
		{
			try
			{
				//设置确定键是否可用
				this.m_buttonOK.Enabled = ButtonOkEnable;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 输入之后失去焦点重设参数
		/// </summary>
		private void m_nTextBoxSmoothFactor_LostFocus(object sender, EventArgs e)
		{
			try
			{
				//设置确定键是否可用
				this.m_buttonOK.Enabled = ButtonOkEnable;
				// Smoothness is committed only while OK is enabled, which requires the factor to
				// be valid. The value is truncated to int for the parameter.
				if (this.m_buttonOK.Enabled)
				{
					m_extractPrarm.Smoothness = (int)this.m_nTextBoxSmoothFactor.Value;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		#region 抽稀参数设置
		/// <summary>
		/// 当抽稀容限发生变化的时候
		/// </summary>
		private void m_nTextBoxFilterParam_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Zero or more clears the error. A negative non-empty entry shows the error icon
				// at the box's left.
				if (this.m_nTextBoxFilterParam.Value >= 0)
				{
					this.m_errorProvider.Clear();
				}
				else
				{
					if (this.m_nTextBoxFilterParam.Text != string.Empty)
					{
						//当前值小于0
						this.m_errorProvider.SetIconAlignment(m_nTextBoxFilterParam, ErrorIconAlignment.MiddleLeft);
						this.m_errorProvider.SetError(m_nTextBoxFilterParam, SpatialAnalystResources.String_SurfaceAnalyst_Error_ResampleFactor);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 当抽稀容限失去焦点
		/// </summary>
		private void m_nTextBoxFilterParam_LostFocus(object sender, EventArgs e)
		{
			try
			{
				// A non-empty value with no error is committed as the resample tolerance.
				// Otherwise the box is reset to the last committed value. Example: typing -1 and
				// leaving the box restores the earlier tolerance, such as 0.
				if (this.m_errorProvider.GetError(m_nTextBoxFilterParam) == string.Empty && this.m_nTextBoxFilterParam.Text != string.Empty)
				{
					m_extractPrarm.ResampleTolerance = this.m_nTextBoxFilterParam.Value;
				}
				else
				{
					this.m_nTextBoxFilterParam.Value = m_extractPrarm.ResampleTolerance;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion
		#endregion

		#region 窗体设计器生成的代码
		/// <summary>
		/// Container for designer-created components such as the toolstrip, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the component container only for an explicit dispose, then lets the base
			// form release its controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires most event handlers. The settings other code depends on are
		/// set here: AllowUserToAddRows false, so NewRowIndex is -1; cell-level selection; a
		/// read-only, non-sortable Index column; a smoothing factor limited to integers 2–5 and
		/// initially disabled; OK disabled; and a target datasource list without read-only sources.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormSurfaceExtractSpacify));
			this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_nTextBoxMinValue = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_nTextBoxMaxValue = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelMinValue = new SuperMap.Desktop.UI.UILabel();
			this.m_labelMaxValue = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxSrcDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_comboBoxSrcDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_labelSrcDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_labelSrcDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxTargetData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxTargetDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
			this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_labelTargetDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxParaSetting = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxSmoothMethod = new SuperMap.Desktop.UI.UIComboBox();
			this.m_nTextBoxFilterParam = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_nTextBoxSmoothFactor = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelSmoothMethod = new SuperMap.Desktop.UI.UILabel();
			this.m_labelSmoothFactor = new SuperMap.Desktop.UI.UILabel();
			this.m_labelFilterParam = new SuperMap.Desktop.UI.UILabel();
			this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_dataGridViewItem = new System.Windows.Forms.DataGridView();
			this.m_clmIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_clmValue = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
			this.m_toolStripLayer = new SuperMap.Desktop.UI.UIToolStrip(this.components);
			this.m_toolStripButtonAddRange = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonRemoveAll = new System.Windows.Forms.ToolStripButton();
			this.m_groupBoxSourceData.SuspendLayout();
			this.m_groupBoxTargetData.SuspendLayout();
			this.m_groupBoxParaSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewItem)).BeginInit();
			this.m_toolStripLayer.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxSourceData
			// 
			this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxSourceData.Controls.Add(this.m_nTextBoxMinValue);
			this.m_groupBoxSourceData.Controls.Add(this.m_nTextBoxMaxValue);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelMinValue);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelMaxValue);
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSrcDataset);
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSrcDatasource);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelSrcDataset);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelSrcDatasource);
			this.m_groupBoxSourceData.Location = new System.Drawing.Point(291, 34);
			this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
			this.m_groupBoxSourceData.Size = new System.Drawing.Size(303, 128);
			this.m_groupBoxSourceData.TabIndex = 2;
			this.m_groupBoxSourceData.TabStop = false;
			this.m_groupBoxSourceData.Text = "SourceData";
			// 
			// m_nTextBoxMinValue
			// 
			this.m_nTextBoxMinValue.BackColor = System.Drawing.SystemColors.Control;
			this.m_nTextBoxMinValue.DecimalDigits = 22;
			this.m_nTextBoxMinValue.Location = new System.Drawing.Point(95, 101);
			this.m_nTextBoxMinValue.Name = "m_nTextBoxMinValue";
			this.m_nTextBoxMinValue.NeedLimitDecimalDigits = false;
			this.m_nTextBoxMinValue.ReadOnly = true;
			this.m_nTextBoxMinValue.Size = new System.Drawing.Size(202, 21);
			this.m_nTextBoxMinValue.TabIndex = 3;
			this.m_nTextBoxMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_nTextBoxMinValue.Value = 0D;
			// 
			// m_nTextBoxMaxValue
			// 
			this.m_nTextBoxMaxValue.BackColor = System.Drawing.SystemColors.Control;
			this.m_nTextBoxMaxValue.DecimalDigits = 22;
			this.m_nTextBoxMaxValue.Location = new System.Drawing.Point(95, 74);
			this.m_nTextBoxMaxValue.Name = "m_nTextBoxMaxValue";
			this.m_nTextBoxMaxValue.NeedLimitDecimalDigits = false;
			this.m_nTextBoxMaxValue.ReadOnly = true;
			this.m_nTextBoxMaxValue.Size = new System.Drawing.Size(202, 21);
			this.m_nTextBoxMaxValue.TabIndex = 2;
			this.m_nTextBoxMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_nTextBoxMaxValue.Value = 0D;
			// 
			// m_labelMinValue
			// 
			this.m_labelMinValue.AutoSize = true;
			this.m_labelMinValue.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMinValue.Location = new System.Drawing.Point(6, 104);
			this.m_labelMinValue.Name = "m_labelMinValue";
			this.m_labelMinValue.Size = new System.Drawing.Size(59, 12);
			this.m_labelMinValue.TabIndex = 7;
			this.m_labelMinValue.Text = "MinValue:";
			// 
			// m_labelMaxValue
			// 
			this.m_labelMaxValue.AutoSize = true;
			this.m_labelMaxValue.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMaxValue.Location = new System.Drawing.Point(6, 77);
			this.m_labelMaxValue.Name = "m_labelMaxValue";
			this.m_labelMaxValue.Size = new System.Drawing.Size(59, 12);
			this.m_labelMaxValue.TabIndex = 6;
			this.m_labelMaxValue.Text = "MaxValue:";
			// 
			// m_comboBoxSrcDataset
			// 
			this.m_comboBoxSrcDataset.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxSrcDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxSrcDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSrcDataset.FormattingEnabled = true;
			this.m_comboBoxSrcDataset.IsFirstItemEmpty = false;
			this.m_comboBoxSrcDataset.Location = new System.Drawing.Point(95, 46);
			this.m_comboBoxSrcDataset.Name = "m_comboBoxSrcDataset";
			this.m_comboBoxSrcDataset.SelectedDataset = null;
			this.m_comboBoxSrcDataset.Size = new System.Drawing.Size(202, 22);
			this.m_comboBoxSrcDataset.TabIndex = 1;
			this.m_comboBoxSrcDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSrcDataset_SelectedIndexChanged);
			// 
			// m_comboBoxSrcDatasource
			// 
			this.m_comboBoxSrcDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxSrcDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxSrcDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSrcDatasource.FormattingEnabled = true;
			this.m_comboBoxSrcDatasource.Location = new System.Drawing.Point(95, 20);
			this.m_comboBoxSrcDatasource.Name = "m_comboBoxSrcDatasource";
			this.m_comboBoxSrcDatasource.Size = new System.Drawing.Size(202, 22);
			this.m_comboBoxSrcDatasource.TabIndex = 0;
			this.m_comboBoxSrcDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSrcDatasource_SelectedIndexChanged);
			// 
			// m_labelSrcDataset
			// 
			this.m_labelSrcDataset.AutoSize = true;
			this.m_labelSrcDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSrcDataset.Location = new System.Drawing.Point(6, 49);
			this.m_labelSrcDataset.Name = "m_labelSrcDataset";
			this.m_labelSrcDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelSrcDataset.TabIndex = 5;
			this.m_labelSrcDataset.Text = "Dataset:";
			// 
			// m_labelSrcDatasource
			// 
			this.m_labelSrcDatasource.AutoSize = true;
			this.m_labelSrcDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSrcDatasource.Location = new System.Drawing.Point(6, 23);
			this.m_labelSrcDatasource.Name = "m_labelSrcDatasource";
			this.m_labelSrcDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelSrcDatasource.TabIndex = 4;
			this.m_labelSrcDatasource.Text = "Datasource:";
			// 
			// m_groupBoxTargetData
			// 
			this.m_groupBoxTargetData.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxTargetData.Controls.Add(this.m_textBoxTargetDataset);
			this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxTargetDatasource);
			this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasource);
			this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDataset);
			this.m_groupBoxTargetData.Location = new System.Drawing.Point(291, 274);
			this.m_groupBoxTargetData.Name = "m_groupBoxTargetData";
			this.m_groupBoxTargetData.Size = new System.Drawing.Size(303, 73);
			this.m_groupBoxTargetData.TabIndex = 4;
			this.m_groupBoxTargetData.TabStop = false;
			this.m_groupBoxTargetData.Text = "TargetData";
			// 
			// m_textBoxTargetDataset
			// 
			this.m_textBoxTargetDataset.Location = new System.Drawing.Point(95, 46);
			this.m_textBoxTargetDataset.Name = "m_textBoxTargetDataset";
			this.m_textBoxTargetDataset.Size = new System.Drawing.Size(202, 21);
			this.m_textBoxTargetDataset.TabIndex = 1;
			this.m_textBoxTargetDataset.TextChanged += new System.EventHandler(this.m_textBoxTargetDataset_TextChanged);
			// 
			// m_comboBoxTargetDatasource
			// 
			this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxTargetDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxTargetDatasource.FormattingEnabled = true;
			this.m_comboBoxTargetDatasource.IncludeReadOnly = false;
			this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(95, 18);
			this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
			this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(202, 22);
			this.m_comboBoxTargetDatasource.TabIndex = 0;
			this.m_comboBoxTargetDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasource_SelectedIndexChanged);
			// 
			// m_labelTargetDatasource
			// 
			this.m_labelTargetDatasource.AutoSize = true;
			this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelTargetDatasource.Location = new System.Drawing.Point(6, 21);
			this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
			this.m_labelTargetDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelTargetDatasource.TabIndex = 2;
			this.m_labelTargetDatasource.Text = "Datasource:";
			// 
			// m_labelTargetDataset
			// 
			this.m_labelTargetDataset.AutoSize = true;
			this.m_labelTargetDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelTargetDataset.Location = new System.Drawing.Point(5, 49);
			this.m_labelTargetDataset.Name = "m_labelTargetDataset";
			this.m_labelTargetDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelTargetDataset.TabIndex = 3;
			this.m_labelTargetDataset.Text = "Dataset:";
			// 
			// m_groupBoxParaSetting
			// 
			this.m_groupBoxParaSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxParaSetting.Controls.Add(this.m_comboBoxSmoothMethod);
			this.m_groupBoxParaSetting.Controls.Add(this.m_nTextBoxFilterParam);
			this.m_groupBoxParaSetting.Controls.Add(this.m_nTextBoxSmoothFactor);
			this.m_groupBoxParaSetting.Controls.Add(this.m_labelSmoothMethod);
			this.m_groupBoxParaSetting.Controls.Add(this.m_labelSmoothFactor);
			this.m_groupBoxParaSetting.Controls.Add(this.m_labelFilterParam);
			this.m_groupBoxParaSetting.Location = new System.Drawing.Point(291, 168);
			this.m_groupBoxParaSetting.Name = "m_groupBoxParaSetting";
			this.m_groupBoxParaSetting.Size = new System.Drawing.Size(303, 100);
			this.m_groupBoxParaSetting.TabIndex = 3;
			this.m_groupBoxParaSetting.TabStop = false;
			this.m_groupBoxParaSetting.Text = "ParaSetting";
			// 
			// m_comboBoxSmoothMethod
			// 
			this.m_comboBoxSmoothMethod.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxSmoothMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSmoothMethod.FormattingEnabled = true;
			this.m_comboBoxSmoothMethod.Location = new System.Drawing.Point(95, 47);
			this.m_comboBoxSmoothMethod.Name = "m_comboBoxSmoothMethod";
			this.m_comboBoxSmoothMethod.Size = new System.Drawing.Size(202, 20);
			this.m_comboBoxSmoothMethod.TabIndex = 1;
			this.m_comboBoxSmoothMethod.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSmoothMethod_SelectedIndexChanged);
			// 
			// m_nTextBoxFilterParam
			// 
			this.m_nTextBoxFilterParam.DecimalDigits = 22;
			this.m_nTextBoxFilterParam.Location = new System.Drawing.Point(95, 20);
			this.m_nTextBoxFilterParam.Name = "m_nTextBoxFilterParam";
			this.m_nTextBoxFilterParam.NeedLimitDecimalDigits = false;
			this.m_nTextBoxFilterParam.ShowErrorTip = false;
			this.m_nTextBoxFilterParam.Size = new System.Drawing.Size(202, 21);
			this.m_nTextBoxFilterParam.TabIndex = 0;
			this.m_nTextBoxFilterParam.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_nTextBoxFilterParam.Value = 0D;
			this.m_nTextBoxFilterParam.TextChanged += new System.EventHandler(this.m_nTextBoxFilterParam_TextChanged);
			// 
			// m_nTextBoxSmoothFactor
			// 
			this.m_nTextBoxSmoothFactor.DecimalDigits = 22;
			this.m_nTextBoxSmoothFactor.Enabled = false;
			this.m_nTextBoxSmoothFactor.Location = new System.Drawing.Point(95, 73);
			this.m_nTextBoxSmoothFactor.MaxValue = 5D;
			this.m_nTextBoxSmoothFactor.MinValue = 2D;
			this.m_nTextBoxSmoothFactor.Name = "m_nTextBoxSmoothFactor";
			this.m_nTextBoxSmoothFactor.Size = new System.Drawing.Size(202, 21);
			this.m_nTextBoxSmoothFactor.TabIndex = 2;
			this.m_nTextBoxSmoothFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_nTextBoxSmoothFactor.Value = 0D;
			this.m_nTextBoxSmoothFactor.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
			this.m_nTextBoxSmoothFactor.TextChanged += new System.EventHandler(this.m_nTextBoxSmoothFactor_TextChanged);
			// 
			// m_labelSmoothMethod
			// 
			this.m_labelSmoothMethod.AutoSize = true;
			this.m_labelSmoothMethod.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSmoothMethod.Location = new System.Drawing.Point(6, 49);
			this.m_labelSmoothMethod.Name = "m_labelSmoothMethod";
			this.m_labelSmoothMethod.Size = new System.Drawing.Size(83, 12);
			this.m_labelSmoothMethod.TabIndex = 4;
			this.m_labelSmoothMethod.Text = "SmoothMethod:";
			// 
			// m_labelSmoothFactor
			// 
			this.m_labelSmoothFactor.AutoSize = true;
			this.m_labelSmoothFactor.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSmoothFactor.Location = new System.Drawing.Point(6, 76);
			this.m_labelSmoothFactor.Name = "m_labelSmoothFactor";
			this.m_labelSmoothFactor.Size = new System.Drawing.Size(83, 12);
			this.m_labelSmoothFactor.TabIndex = 5;
			this.m_labelSmoothFactor.Text = "SmoothFactor:";
			// 
			// m_labelFilterParam
			// 
			this.m_labelFilterParam.AutoSize = true;
			this.m_labelFilterParam.BackColor = System.Drawing.Color.Transparent;
			this.m_labelFilterParam.Location = new System.Drawing.Point(6, 23);
			this.m_labelFilterParam.Name = "m_labelFilterParam";
			this.m_labelFilterParam.Size = new System.Drawing.Size(77, 12);
			this.m_labelFilterParam.TabIndex = 3;
			this.m_labelFilterParam.Text = "FilterParam:";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Location = new System.Drawing.Point(10, 353);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(585, 2);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(519, 361);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 6;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Enabled = false;
			this.m_buttonOK.Location = new System.Drawing.Point(438, 361);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 5;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_dataGridViewItem
			// 
			this.m_dataGridViewItem.AllowUserToAddRows = false;
			this.m_dataGridViewItem.AllowUserToDeleteRows = false;
			this.m_dataGridViewItem.AllowUserToResizeRows = false;
			this.m_dataGridViewItem.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewItem.CausesValidation = false;
			this.m_dataGridViewItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_clmIndex,
			this.m_clmValue});
			this.m_dataGridViewItem.Location = new System.Drawing.Point(12, 34);
			this.m_dataGridViewItem.Name = "m_dataGridViewItem";
			this.m_dataGridViewItem.RowHeadersVisible = false;
			this.m_dataGridViewItem.RowTemplate.Height = 23;
			this.m_dataGridViewItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.m_dataGridViewItem.Size = new System.Drawing.Size(266, 313);
			this.m_dataGridViewItem.TabIndex = 0;
			this.m_dataGridViewItem.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewItem_CellValueChanged);
			this.m_dataGridViewItem.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dataGridViewItem_CellBeginEdit);
			this.m_dataGridViewItem.Sorted += new System.EventHandler(this.m_dataGridViewItem_Sorted);
			this.m_dataGridViewItem.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dataGridViewItem_RowsAdded);
			this.m_dataGridViewItem.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewItem_CurrentCellDirtyStateChanged);
			this.m_dataGridViewItem.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_dataGridViewItem_KeyUp);
			this.m_dataGridViewItem.SelectionChanged += new System.EventHandler(this.m_dataGridViewItem_SelectionChanged);
			// 
			// m_clmIndex
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.m_clmIndex.DefaultCellStyle = dataGridViewCellStyle1;
			this.m_clmIndex.HeaderText = "Index";
			this.m_clmIndex.Name = "m_clmIndex";
			this.m_clmIndex.ReadOnly = true;
			this.m_clmIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.m_clmIndex.Width = 65;
			// 
			// m_clmValue
			// 
			this.m_clmValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_clmValue.HeaderText = "Value";
			this.m_clmValue.Name = "m_clmValue";
			// 
			// m_toolStripLayer
			// 
			this.m_toolStripLayer.AutoSize = false;
			this.m_toolStripLayer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolStripLayer.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.m_toolStripLayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_toolStripButtonAddRange,
			this.m_toolStripButtonImport,
			this.m_toolStripButtonExport,
			this.m_toolStripButtonRemove,
			this.m_toolStripButtonRemoveAll});
			this.m_toolStripLayer.Location = new System.Drawing.Point(0, 0);
			this.m_toolStripLayer.Name = "m_toolStripLayer";
			this.m_toolStripLayer.Size = new System.Drawing.Size(606, 31);
			this.m_toolStripLayer.TabIndex = 1;
			// 
			// m_toolStripButtonAddRange
			// 
			this.m_toolStripButtonAddRange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonAddRange.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAddRange.Image")));
			this.m_toolStripButtonAddRange.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonAddRange.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.m_toolStripButtonAddRange.Name = "m_toolStripButtonAddRange";
			this.m_toolStripButtonAddRange.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonAddRange.Text = "AddRange";
			this.m_toolStripButtonAddRange.Click += new System.EventHandler(this.m_toolStripButtonAddRange_Click);
			// 
			// m_toolStripButtonImport
			// 
			this.m_toolStripButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonImport.Image")));
			this.m_toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonImport.Name = "m_toolStripButtonImport";
			this.m_toolStripButtonImport.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonImport.Text = "Inport";
			this.m_toolStripButtonImport.Click += new System.EventHandler(this.m_toolStripButtonImport_Click);
			// 
			// m_toolStripButtonExport
			// 
			this.m_toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExport.Image")));
			this.m_toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
			this.m_toolStripButtonExport.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonExport.Text = "Export";
			this.m_toolStripButtonExport.Click += new System.EventHandler(this.m_toolStripButtonExport_Click);
			// 
			// m_toolStripButtonRemove
			// 
			this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
			this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
			this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonRemove.Text = "Remove";
			this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
			// 
			// m_toolStripButtonRemoveAll
			// 
			this.m_toolStripButtonRemoveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonRemoveAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemoveAll.Image")));
			this.m_toolStripButtonRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonRemoveAll.Name = "m_toolStripButtonRemoveAll";
			this.m_toolStripButtonRemoveAll.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonRemoveAll.Text = "RemoveAll";
			this.m_toolStripButtonRemoveAll.Click += new System.EventHandler(this.m_toolStripButtonRemoveAll_Click);
			// 
			// _FormSurfaceExtractSpacify
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(606, 396);
			this.Controls.Add(this.m_toolStripLayer);
			this.Controls.Add(this.m_dataGridViewItem);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.m_groupBoxParaSetting);
			this.Controls.Add(this.m_groupBoxTargetData);
			this.Controls.Add(this.m_groupBoxSourceData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormSurfaceExtractSpacify";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "_FormSurfaceExtractSpacify";
			this.Load += new System.EventHandler(this._FormSurfaceExtractSpacify_Load);
			this.m_groupBoxSourceData.ResumeLayout(false);
			this.m_groupBoxSourceData.PerformLayout();
			this.m_groupBoxTargetData.ResumeLayout(false);
			this.m_groupBoxTargetData.PerformLayout();
			this.m_groupBoxParaSetting.ResumeLayout(false);
			this.m_groupBoxParaSetting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewItem)).EndInit();
			this.m_toolStripLayer.ResumeLayout(false);
			this.m_toolStripLayer.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Designer-created controls. Their captions are replaced by InitializeResources.
		/// </summary>
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
		private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSrcDataset;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSrcDatasource;
		private SuperMap.Desktop.UI.UILabel m_labelSrcDataset;
		private SuperMap.Desktop.UI.UILabel m_labelSrcDatasource;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTargetData;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTargetDatasource;
		private SuperMap.Desktop.UI.UILabel m_labelTargetDatasource;
		private SuperMap.Desktop.UI.UILabel m_labelTargetDataset;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxParaSetting;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxSmoothMethod;
		private SuperMap.Desktop.UI.TextBoxNumeric m_nTextBoxFilterParam;
		private SuperMap.Desktop.UI.TextBoxNumeric m_nTextBoxSmoothFactor;
		private SuperMap.Desktop.UI.UILabel m_labelSmoothMethod;
		private SuperMap.Desktop.UI.UILabel m_labelSmoothFactor;
		private SuperMap.Desktop.UI.UILabel m_labelFilterParam;
		private SuperMap.Desktop.UI.UIGroupBox groupBox1;
		/// <summary>
		/// Value table. Column m_clmIndex holds 1-based row numbers kept by RebuildIndex and the
		/// add paths, and m_clmValue holds the extraction values.
		/// </summary>
		private System.Windows.Forms.DataGridView m_dataGridViewItem;
		/// <summary>
		/// Target name box. Its IsError flag is part of the OK check.
		/// </summary>
		private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxTargetDataset;
		private SuperMap.Desktop.UI.UIToolStrip m_toolStripLayer;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonAddRange;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonImport;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonExport;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonRemoveAll;
		/// <summary>
		/// Read-only displays of the selected grid's minimum and maximum values.
		/// </summary>
		private SuperMap.Desktop.UI.TextBoxNumeric m_nTextBoxMinValue;
		private SuperMap.Desktop.UI.TextBoxNumeric m_nTextBoxMaxValue;
		private SuperMap.Desktop.UI.UILabel m_labelMinValue;
		private SuperMap.Desktop.UI.UILabel m_labelMaxValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_clmIndex;
		/// <summary>
		/// Numeric value column. Its cells carry the MinValue and MaxValue limits checked by
		/// ButtonOkEnable.
		/// </summary>
		private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_clmValue;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		/// <summary>
		/// Disabled at design time. It is enabled only through ButtonOkEnable, and never by
		/// SetNoDatasetState or RemoveAll.
		/// </summary>
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		#endregion
	}
}
