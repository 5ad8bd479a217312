/*
 * Lets the user collect point, line and network datasets in a grid and build a network dataset
 * from them into a chosen datasource under a chosen name. The grid rows carry each source dataset
 * in their Tag, and every action that changes the rows (add, delete, double-click) calls
 * GetTolerance and CheckButtonOKEnabled again, so the split tolerance and the OK button always
 * follow the current list. Clicking OK runs DoBuild inside a progress form, and DoBuild reports
 * NetworkBuilder steps back to that form through NetworkBuilder_Stepped. An optional
 * field-selection form, created on first use, decides which attribute fields are carried into the
 * result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
	public partial class _FormTopoBuildNetwork : SuperMap.Desktop.UI.UIForm
	{
		/// <summary>
		/// Stays null until the field-setting button is first clicked; while null, DoBuild carries
		/// every non-system field of the sources into the network.
		/// </summary>
		private  _FormTopoBuildNetworkField m_formField;

		/// <summary>
		/// 路网构建进度条
		/// </summary>
		private SuperMap.Desktop.UI.FormProgressAsyn<bool> m_progressForm;

		/// <summary>
		/// The designer texts are placeholders, so InitializeResources must run after
		/// InitializeComponent to replace them with localized strings.
		/// </summary>
		public _FormTopoBuildNetwork()
		{
			InitializeComponent();
			InitializeResources();

			this.ColumnID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

			this.m_formField = null;
			// Turns off the digit limit so very small tolerances computed by GetTolerance are not
			// rounded away.
			this.m_textBoxSplitTolerance.NeedLimitDecimalDigits = false;
		}

		#region 窗口事件
		/// <summary>
		/// Event handlers are attached here instead of in the designer, so they only start firing
		/// once the form is loading.
		/// </summary>
		private void _FormTopoBuildNetwork_Load(object sender, EventArgs e)
		{
			InitializeDataSources();

			// Negative tolerances are rejected; the upper limit is set later by GetTolerance.
			this.m_textBoxSplitTolerance.MinValue = 0;
			m_textBoxDataSetName.KeyUp += new KeyEventHandler(m_textBoxDataSetName_KeyUp);
			this.m_textBoxSplitTolerance.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxSplitTolerance_ValueChanged);
			this.m_dataGridViewDataset.SelectionChanged += new EventHandler(m_dataGridViewDataset_SelectionChanged);
			this.m_dataGridViewDataset.MouseDoubleClick += new MouseEventHandler(m_dataGridViewDataset_MouseDoubleClick);
			this.m_dataGridViewDataset.KeyUp+=new KeyEventHandler(m_dataGridViewDataset_KeyUp);
			this.Disposed += new EventHandler(_FormTopoBuildNetwork_Disposed);
			//事件响应
			m_toolStripButtonDelete.Enabled = false;
			// Every list action starts disabled because the grid is still empty; SelectionChanged
			// turns them on once rows exist.
			m_toolStripButtonInverse.Enabled = false;
			m_toolStripButtonSelectAll.Enabled = false;
			m_buttonFieldsSet.Enabled = false;
			m_buttonOK.Enabled = false;
			// Point-splits-line is the default split mode.
			this.m_checkBoxPointSplitLine.Checked = true;

			// Prefills the grid from the datasets active in the workspace, then derives the
			// tolerance from them and re-evaluates OK.
			InitializeDataGridView();
			GetTolerance();
			CheckButtonOKEnabled();
		}

		private void m_textBoxDataSetName_KeyUp(object sender, KeyEventArgs e)
		{
			// With no target datasource the name cannot be checked, so any existing error state is
			// left as it is.
			Datasource datasource = this.m_comboBoxDataSource.SelectedDatasource;
			if (datasource != null)
			{
				Datasets datasets = datasource.Datasets;
				try
				{
					// A name is refused when the target datasource's datasets report it as
					// unavailable.
					if (!datasets.IsAvailableDatasetName(this.m_textBoxDataSetName.Text))
					{
						this.m_errorProvider.SetIconAlignment(this.m_textBoxDataSetName, ErrorIconAlignment.MiddleLeft);
						// CheckButtonOKEnabled reads this error text back, so any non-empty error
						// here keeps OK disabled.
						this.m_errorProvider.SetError(this.m_textBoxDataSetName, NetworkAnalystResources.String_ErrorName);
					}
					else
					{
						// Clear removes every error on the provider, which is enough here because
						// the name box is the only control it marks.
						this.m_errorProvider.Clear();
					}

					CheckButtonOKEnabled();
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}
		}

		private void m_textBoxSplitTolerance_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// The numeric box's error state, such as a value above MaxValue, is one of the
				// conditions for enabling OK.
				CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		#region 初始化资源
		/// <summary>
		/// 初始化 界面资源
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				// Designer text, header and tooltip placeholders are all replaced with resource
				// strings here.
				this.Text = NetworkAnalystResources.String_NetWorkBuilder;

				this.m_toolStripButtonAdd.Image = Properties.Resources.Image_ToolButton_Add;
				this.m_toolStripButtonDelete.Image = Properties.Resources.Image_ToolButton_Delete;
				this.m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
				this.m_toolStripButtonInverse.Image = Properties.Resources.Image_ToolButton_SelectInverse;
				this.m_toolStripButtonAdd.ToolTipText = Properties.Resources.String_ToolBar_Add;
				this.m_toolStripButtonDelete.ToolTipText = Properties.Resources.String_ToolBar_Remove;
				this.m_toolStripButtonInverse.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;
				this.m_toolStripButtonSelectAll.ToolTipText = Properties.Resources.String_ToolBar_SelectAll;
			
				this.m_labelDataSource.Text = Properties.Resources.String_Label_Datasource;
				this.m_labelDataSet.Text = Properties.Resources.String_Label_Dataset;
				this.m_labelResultField.Text = Properties.NetworkAnalystResources.String_ResultFields;
				this.m_labelSplitTolerance.Text = Properties.NetworkAnalystResources.String_SplitTolerance;
				this.m_buttonFieldsSet.Text = Properties.NetworkAnalystResources.String_SetFields;

				this.m_groupBoxResultsSet.Text = Properties.Resources.String_GroupBox_ResultSetting;
				this.m_groupBoxSplitSet.Text = Properties.NetworkAnalystResources.String_SetSplit;
				this.m_checkBoxPointSplitLine.Text = Properties.NetworkAnalystResources.String_LineSplitByPoint;
				this.m_checkBoxLineSplitLine.Text = Properties.NetworkAnalystResources.String_LineSplitByPointAndLine;

				this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
				this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;


				this.ColumnID.HeaderText = Properties.Resources.String_ColumnHeader_Index;
				this.ColumnDataSource.HeaderText = Properties.Resources.String_ColumnHeader_Datasource;
				this.ColumnDataSet.HeaderText = Properties.Resources.String_ColumnHeader_Dataset;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		#region 前期初始化
		/// <summary>
		/// 初始化当前数据集的信息到控件上
		/// </summary>
		private void InitializeDataSources()
		{
			// Acts only when the combo has entries and nothing is selected yet, so an existing
			// choice is kept.
			if (m_comboBoxDataSource.Items.Count > 0 && m_comboBoxDataSource.SelectedDatasource == null)
			{
				if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
				{
					// The first active datasource is preferred as the default target; otherwise
					// the first entry in the list is used.
					m_comboBoxDataSource.SelectedDatasource = Application.ActiveDatasources[0];
				}
				else
				{
					// Changing SelectedIndex raises SelectedIndexChanged, which proposes a free
					// dataset name for the chosen datasource.
					m_comboBoxDataSource.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// 添加数据集，用于构建
		/// </summary>
		private void InitializeDataGridView()
		{
			try
			{
				int index;
				// Each active dataset of a supported type becomes one row; other types are skipped
				// silently.
				foreach (Dataset dataset in Application.ActiveDatasets)
				{
					//添加点、线、网络数据集
					if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Network)
					{
						index = m_dataGridViewDataset.Rows.Add();
						// The index column is 1-based, so row 0 shows 1.
						this.m_dataGridViewDataset[this.ColumnID.Index, index].Value = index + 1;
						int datasetImageIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dataset.Type);
						int datasourceImageIndex = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);
						this.m_dataGridViewDataset[this.ColumnDataSet.Index, index].Value = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[datasetImageIndex];
						(this.m_dataGridViewDataset[this.ColumnDataSet.Index, index] as DataGridViewImageAndTextCell).ImageValue = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[datasetImageIndex];
						(this.m_dataGridViewDataset[this.ColumnDataSet.Index, index] as DataGridViewImageAndTextCell).StringValue = dataset.Name;
						// The row Tag holds the dataset itself; UpdateSourceDataset, GetTolerance
						// and the field button all read it from here.
						this.m_dataGridViewDataset.Rows[index].Tag = dataset as DatasetVector;
						this.m_dataGridViewDataset[this.ColumnDataSource.Index, index].Value = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[datasourceImageIndex];
						(this.m_dataGridViewDataset[this.ColumnDataSource.Index, index] as DataGridViewImageAndTextCell).ImageValue = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[datasourceImageIndex];
						(this.m_dataGridViewDataset[this.ColumnDataSource.Index, index] as DataGridViewImageAndTextCell).StringValue = dataset.Datasource.Alias;
						// The datasource cell Tag holds the Datasource, so
						// ShowDatasetBrowseControl can switch the target to the first row's
						// datasource.
						this.m_dataGridViewDataset[this.ColumnDataSource.Index, index].Tag = dataset.Datasource;

						this.m_dataGridViewDataset[ColumnID.Index, index].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}

		#endregion

		#region dataGridViewDataset的三排按钮
		/// <summary>
		/// 对dataGridView的数据集进行操作
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		private void toolStripButtonAdd_Click(object sender, EventArgs e)
		{
			// After the browse dialog closes, OK availability and tolerance are recomputed from
			// the new row list.
			ShowDatasetBrowseControl();
			CheckButtonOKEnabled();
			GetTolerance();
		}
		private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
		{
			try
			{
				// Removes every selected row, then renumbers the rest so the index column stays
				// continuous.
				foreach (DataGridViewRow row in this.m_dataGridViewDataset.SelectedRows)
				{
					this.m_dataGridViewDataset.Rows.Remove(row);
				}

				for (int i = 0; i < m_dataGridViewDataset.Rows.Count; i++)
				{
					// Renumbering uses the row's current position, e.g. removing row 2 of 3 turns
					// the old third row's label from 3 into 2.
					this.m_dataGridViewDataset[this.ColumnID.Index, i].Value = this.m_dataGridViewDataset[this.ColumnID.Index, i].RowIndex + 1;
				}

				GetTolerance();
				CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				// SelectAll works row by row because the grid uses full-row selection.
				this.m_dataGridViewDataset.SelectAll();
			}
			catch
			{

			}
		}
		private void m_toolStripButtonInverse_Click(object sender, EventArgs e)
		{
			try
			{
				// Flips the selection state of each row, so two selected rows out of five become
				// the other three.
				for (int i = 0; i < m_dataGridViewDataset.Rows.Count; i++)
				{
					if (m_dataGridViewDataset.Rows[i].Selected)
					{
						m_dataGridViewDataset.Rows[i].Selected = false;
					}
					else
					{
						m_dataGridViewDataset.Rows[i].Selected = true;
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		private void m_dataGridViewDataset_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Double-clicking the grid opens the same browse dialog as the Add button.
			ShowDatasetBrowseControl();
			CheckButtonOKEnabled();
			GetTolerance();
		}

		/// <summary>
		/// 检查数据集是否已经添加
		/// </summary>
		/// <param name="dataset"></param>
		/// <returns></returns>
		private bool CheckRepeatDataset(Dataset dataset)
		{
			// Two datasets are the same entry when both the dataset name and the datasource alias
			// match an existing row.
			string datasetName;
			string datasourceName;
			bool isRepeated = false;
			try
			{
				// The scan goes on through every row even after a match; on an exception it logs
				// and returns whatever was found so far.
				for (int i = 0; i < this.m_dataGridViewDataset.Rows.Count; i++)
				{
					//检查是否已有同名数据源中的同名数据集
					datasetName = (this.m_dataGridViewDataset[this.ColumnDataSet.Index, i] as DataGridViewImageAndTextCell).StringValue;
					datasourceName = (this.m_dataGridViewDataset[this.ColumnDataSource.Index, i] as DataGridViewImageAndTextCell).StringValue;
					if (dataset.Name.Equals(datasetName) && dataset.Datasource.Alias.Equals(datasourceName))
					{
						isRepeated = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return isRepeated;
		}

		//打开数据集浏览器
		private void ShowDatasetBrowseControl()
		{
			try
			{
				// The browser is limited to the same three dataset types that the grid accepts at
				// startup.
				FormDatasetBrowse formDatasetBrowse = new FormDatasetBrowse();
				List<DatasetType> datasetTypes = new List<DatasetType>();
				datasetTypes.Add(DatasetType.Point);
				datasetTypes.Add(DatasetType.Line);
				datasetTypes.Add(DatasetType.Network);
				formDatasetBrowse.DatasetTypes = datasetTypes.ToArray();
				if (formDatasetBrowse.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
                    //清除上一次选择的所有项
					foreach (DataGridViewRow dataGridViewRow in this.m_dataGridViewDataset.SelectedRows)
					{
						// The old selection is cleared so that afterwards only the rows just added
						// are selected.
						dataGridViewRow.Selected = false;
					}
					Dataset[] selectedDatasets = formDatasetBrowse.ListDatasets.ToArray();
					bool isAddedDataset = false;
					for (int i = 0; i < selectedDatasets.Length; i++)
					{
						isAddedDataset = false;
						// Datasets already in the grid are skipped, so choosing the same dataset
						// twice adds one row.
						isAddedDataset = CheckRepeatDataset(selectedDatasets[i]);
						if (!isAddedDataset)
						{
							int rowIndex = this.m_dataGridViewDataset.Rows.Add();
							// A new row is numbered from its position, e.g. the fourth row gets 4.
							this.m_dataGridViewDataset[this.ColumnID.Index, rowIndex].Value = this.m_dataGridViewDataset[this.ColumnID.Index, rowIndex].RowIndex + 1;
							this.m_dataGridViewDataset.Rows[rowIndex].Selected = true;
							this.m_dataGridViewDataset[this.ColumnID.Index, rowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
							int datasetImageIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(selectedDatasets[i].Type);
							int datasourceImageIndex = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(selectedDatasets[i].Datasource.EngineType);
							this.m_dataGridViewDataset[this.ColumnDataSet.Index, rowIndex].Value = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[datasetImageIndex];
							(this.m_dataGridViewDataset[this.ColumnDataSet.Index, rowIndex] as DataGridViewImageAndTextCell).ImageValue = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[datasetImageIndex];
							(this.m_dataGridViewDataset[this.ColumnDataSet.Index, rowIndex] as DataGridViewImageAndTextCell).StringValue = selectedDatasets[i].Name;
							this.m_dataGridViewDataset.Rows[rowIndex].Tag = selectedDatasets[i] as DatasetVector;
							this.m_dataGridViewDataset[this.ColumnDataSource.Index, rowIndex].Value = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[datasourceImageIndex];
							(this.m_dataGridViewDataset[this.ColumnDataSource.Index, rowIndex] as DataGridViewImageAndTextCell).ImageValue = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[datasourceImageIndex];
							(this.m_dataGridViewDataset[this.ColumnDataSource.Index, rowIndex] as DataGridViewImageAndTextCell).StringValue = selectedDatasets[i].Datasource.Alias;
							this.m_dataGridViewDataset[this.ColumnDataSource.Index, rowIndex].Tag = selectedDatasets[i].Datasource;
						}
					}

					//根据所选数据集的情况给出适当的容限
					GetTolerance();

					//将目标数据源设为第一个数据集所在的数据源
					if (this.m_comboBoxDataSource.SelectedDatasource != (this.m_dataGridViewDataset[this.ColumnDataSource.Index, 0].Tag as Datasource))
					{
						// The target datasource follows the first grid row, not the last dataset
						// added.
						this.m_comboBoxDataSource.SelectedDatasource = this.m_dataGridViewDataset[this.ColumnDataSource.Index, 0].Tag as Datasource;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}

		/// <summary>
		/// 提取构建路网的源数据
		/// </summary>
		/// <param name="points"></param>
		/// <param name="lines"></param>
		private void UpdateSourceDataset(ref List<DatasetVector> points, ref List<DatasetVector> lines)
		{
			try
			{

				// The lists are passed by ref so a null list is replaced with a new one and an
				// existing list is emptied before it is filled.
				if (points == null)
				{
					points = new List<DatasetVector>();
				}
				else
				{
					points.Clear();
				}

				if (lines == null)
				{
					lines = new List<DatasetVector>();
				}
				else
				{
					lines.Clear();
				}

                DatasetVector datasetVector;
				foreach (DataGridViewRow dataGridViewRow in (IEnumerable)this.m_dataGridViewDataset.Rows)
				{
					datasetVector = dataGridViewRow.Tag as DatasetVector;
					// Point datasets go to the point list; line datasets go to the line list.
					if (datasetVector.Type == DatasetType.Point)
					{
						points.Add(datasetVector);
					}
					else if (datasetVector.Type == DatasetType.Line || datasetVector.Type == DatasetType.Network)
					{
						lines.Add(datasetVector);
						// A network row counts as lines and also puts its child dataset into the
						// point list.
						if (datasetVector.Type == DatasetType.Network)
						{
							points.Add(datasetVector.ChildDataset);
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
   		/// Gathers field names for the build when no field selection was made on the field form.
   		/// </summary>
   		private void UpdataDatasetFields(ref List<string> datasetFields, List<DatasetVector> datasets)
		{
			try
			{
	
				if (datasetFields == null)
				{
					datasetFields = new List<string>();
				}
				else
				{
					datasetFields.Clear();
				}

				// Names from every dataset are appended in order, so a field present in two
				// datasets appears twice.
				for (int i = 0; i < datasets.Count; i++)
				{
					for (int j = 0; j < datasets[i].FieldInfos.Count; j++)
					{
						// System fields and a field named smuserID, in any letter case, are left
						// out.
						if (!datasets[i].FieldInfos[j].IsSystemField && !string.Equals(datasets[i].FieldInfos[j].Name, "smuserID", StringComparison.CurrentCultureIgnoreCase))
						{
							datasetFields.Add(datasets[i].FieldInfos[j].Name.ToString());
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
		/// The suggested split tolerance is the largest default node snap among the rows, and the
		/// allowed maximum is 10000 times that.
		/// </summary>
		private void GetTolerance()
		{
			try
			{
				//容限赋值
				double nodeSnap = 0.0;
				// For example, NodeSnap values of 0.001 and 0.005 give a value of 0.005 and a
				// maximum of 50; an empty grid gives 0 for both.
				foreach (DataGridViewRow dataGridViewRow in (IEnumerable)this.m_dataGridViewDataset.Rows)
				{
					Tolerance defaultTolerance = _Toolkit.GetDefaultTolerance(dataGridViewRow.Tag as DatasetVector);
					nodeSnap = Math.Max(nodeSnap, defaultTolerance.NodeSnap);
				}
				this.m_textBoxSplitTolerance.Value = nodeSnap;
				this.m_textBoxSplitTolerance.MaxValue = nodeSnap * 10000;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 数据集为空的时候，对会不可编辑，有数据集的时候可编辑
		/// </summary>
		private void m_dataGridViewDataset_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// List actions other than Delete only need at least one row to exist.
				m_toolStripButtonDelete.Enabled =  m_dataGridViewDataset.Rows.Count > 0 ? true : false;
				m_toolStripButtonInverse.Enabled = m_toolStripButtonDelete.Enabled;
				m_toolStripButtonSelectAll.Enabled = m_toolStripButtonDelete.Enabled;
				m_buttonFieldsSet.Enabled = m_toolStripButtonDelete.Enabled;
				// Delete is then reassigned because it also needs at least one selected row.
				m_toolStripButtonDelete.Enabled = this.m_dataGridViewDataset.SelectedRows.Count > 0 ? true : false;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 快捷符响应删除
		/// </summary>
		private void m_dataGridViewDataset_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// The Delete key does the same as the Delete toolbar button, but only while some
				// row is selected.
				if (e.KeyCode == Keys.Delete && m_dataGridViewDataset.SelectedRows.Count > 0)
				{
					foreach (DataGridViewRow row in this.m_dataGridViewDataset.SelectedRows)
					{
						this.m_dataGridViewDataset.Rows.Remove(row);
					}

					for (int i = 0; i < m_dataGridViewDataset.Rows.Count; i++)
					{
						this.m_dataGridViewDataset[this.ColumnID.Index, i].Value = this.m_dataGridViewDataset[this.ColumnID.Index, i].RowIndex + 1;
					}
					GetTolerance();
					CheckButtonOKEnabled();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 检测构建按钮是否可用
		/// </summary>
		private void CheckButtonOKEnabled()
		{
			try
			{
				// OK needs at least one row, a target datasource, no error on the name box and a
				// valid tolerance value.
				if (this.m_dataGridViewDataset.Rows.Count > 0 && this.m_comboBoxDataSource.SelectedDatasource != null && string.IsNullOrEmpty(this.m_errorProvider.GetError(this.m_textBoxDataSetName)) && m_textBoxSplitTolerance.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
				{
					this.m_buttonOK.Enabled = true;
				}
				else
				{
					this.m_buttonOK.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}

		/// <summary>
		/// 构建路网
		/// </summary>
		private bool DoBuild()
		{
			// Runs through the progress form; the result tells m_buttonOK_Click whether the build
			// succeeded.
			bool isBuilt =false;
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TopologyBuildNetWork);
				Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_BuilderNetWorkStart);
				
				List<DatasetVector> datasetPoints = new List<DatasetVector>();
				List<DatasetVector> datasetLines = new List<DatasetVector>();
                //传入源数据
				UpdateSourceDataset(ref datasetPoints, ref datasetLines);
				// At least one line or network dataset is needed; with only points the build is
				// reported as failed and not attempted.
				if (datasetLines.Count == 0)
				{
					Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_BuilderNetworkFaild);
				}
				else
				{
					try
					{
                        //路网构建使用进度条
                        NetworkBuilder.Stepped += new SteppedEventHandler(NetworkBuilder_Stepped);
                        //构建路网时构造拓扑的方式 NotSplit：不打断，进行拓扑处理,PointSplitLine：点打断线, LineSplitLine：线打断线.
						NetworkSplitMode splitMode = NetworkSplitMode.PointSplitLine;
						// Line-splits-line wins over point-splits-line; NotSplit is used only when
						// neither box is checked.
						if (this.m_checkBoxLineSplitLine.Checked)
						{
							splitMode = NetworkSplitMode.LineSplitLine;
						}
						else if (!this.m_checkBoxPointSplitLine.Checked)
						{
							splitMode = NetworkSplitMode.NotSplit;
						}

						//构建路网是否成功
                        DatasetVector datasetNetWork = null;
						double splitTime = 0;

                        //利用路网字段赋值构建路网，并统计构建过程的时间
						if (this.m_formField != null)
						{
							// Field choices made on the field form are used as they stand.
							string[] fieldPointsSelect = this.m_formField.SelectPointDatasetFields;
							string[] fieldLinesSelect = this.m_formField.SelectLineDatasetFields;

							DateTime dt = DateTime.Now;
							// The tolerance passed here is the current value of the tolerance box,
							// which GetTolerance may have reset after the user's last edit.
							datasetNetWork = NetworkBuilder.BuildNetwork(datasetLines.ToArray(), datasetPoints.ToArray(),
								fieldLinesSelect, fieldPointsSelect, this.m_comboBoxDataSource.SelectedDatasource, this.m_textBoxDataSetName.Text as string,
								splitMode, this.m_textBoxSplitTolerance.Value);
							isBuilt = datasetNetWork != null;
							// Time covers only the BuildNetwork call and is reported in seconds in
							// the success message.
							splitTime = (DateTime.Now - dt).TotalSeconds;
						}
						else if (m_formField == null)
						{
							List<String> fieldPointsSelect = new List<String>();
							List<String> fieldLinesSelect = new List<String>();

							// Without a field form, every non-system field of the sources is
							// carried over.
							if (datasetPoints.Count != 0)
							{
								UpdataDatasetFields(ref fieldPointsSelect, datasetPoints);
							}

							if (datasetLines.Count != 0)
							{
								UpdataDatasetFields(ref fieldLinesSelect, datasetLines);
							}

							DateTime dt = DateTime.Now;
							Datasource targetDatasource = this.m_comboBoxDataSource.SelectedDatasource;
							string networkName = this.m_textBoxDataSetName.Text as string;
							double tolerance = this.m_textBoxSplitTolerance.Value;
							datasetNetWork = NetworkBuilder.BuildNetwork(datasetLines.ToArray(), datasetPoints.ToArray(),
								fieldLinesSelect.ToArray(), fieldPointsSelect.ToArray(), targetDatasource, networkName, splitMode, tolerance);
							isBuilt = datasetNetWork != null;
							splitTime = (DateTime.Now - dt).TotalSeconds;
						}

						if (!isBuilt)
						{
							Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_BuilderNetworkFaild);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.TopologyBuildNetWork);
						}
						else
						{
							Application.ActiveApplication.Output.Output(string.Format(NetworkAnalystResources.String_BuilderNetWorkSuccess,
								this.m_textBoxDataSetName.Text, this.m_comboBoxDataSource.Text, splitTime));
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.TopologyBuildNetWork);
						}
					}
					catch (Exception e)
					{
						Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.TopologyBuildNetWork);
					}
					finally
					{
						// The static event is unsubscribed on every path, so later builds do not
						// report to this form's progress handler.
						NetworkBuilder.Stepped -= new SteppedEventHandler(NetworkBuilder_Stepped);
						if (this.m_comboBoxDataSource != null && this.m_comboBoxDataSource.Items.Count > 0 && this.m_comboBoxDataSource.SelectedDatasource != null)
						{
							// A new free name is proposed after each attempt, so a second build
							// does not reuse the name just taken.
							this.m_textBoxDataSetName.Text = this.m_comboBoxDataSource.SelectedDatasource.Datasets.GetAvailableDatasetName("BuildNetwork");
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.TopologyBuildNetWork);
			}
			return isBuilt;
		}

		/// <summary>
		/// Called by NetworkBuilder for each step of the build while DoBuild runs.
		/// </summary>
		private void NetworkBuilder_Stepped(object sender, SteppedEventArgs e)
		{

			try
			{
				if (m_progressForm != null)
				{
					m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
				}
				// The build is cancelled if there is no progress form or the user pressed cancel
				// on it.
				if ((m_progressForm == null) || m_progressForm.IsCancel)
				{
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}

		#region 构建按钮
		/// <summary>
		/// 在进度条中执行路网构建
		/// </summary>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				// The wait cursor is reset in finally whether the build succeeds, fails or throws.
				this.Cursor = Cursors.WaitCursor;
				// 显示以及运行进度条
				this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
				// DoWork runs DoBuild while the progress form is shown and returns DoBuild's
				// result; m_progressForm must be set before this call because
				// NetworkBuilder_Stepped reads it.
				Boolean isSuccessBuild = this.m_progressForm.DoWork(new Func<bool>(this.DoBuild));
				if (isSuccessBuild)
				{
					UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxDataSource.SelectedDatasource);
					// Setting DialogResult on this modal dialog closes it; on failure the form
					// stays open so the user can adjust and retry.
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

		}
		#endregion

		#region 设置首字段
		/// <summary>
		/// The field form is created once and kept, so earlier field choices survive between
		/// openings.
		/// </summary>
		private void m_buttonFieldsSet_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.m_formField == null)
				{
					this.m_formField = new _FormTopoBuildNetworkField();
				}
				// 视图刷新一定要放在此处，否则视图不更新
				List<DatasetVector> datasetVector = new List<DatasetVector>();
				foreach (DataGridViewRow dataGridViewRow in (IEnumerable)this.m_dataGridViewDataset.Rows)
				{
					DatasetVector rowDataset = dataGridViewRow.Tag as DatasetVector;
					datasetVector.Add(rowDataset);
					// A network row also adds its child dataset, in the same way as
					// UpdateSourceDataset does.
					if (rowDataset.Type == DatasetType.Network)
					{
						datasetVector.Add(rowDataset.ChildDataset);
					}
				}
				this.m_formField.AddFields(datasetVector);
				this.m_formField.RemoveFields(datasetVector);

				this.m_formField.ShowDialog();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}
		#endregion

		private void m_checkBoxLineSplitLine_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Splitting lines by lines implies splitting by points too, so the point box is
				// forced on and locked while this box is checked.
				if (this.m_checkBoxLineSplitLine.Checked)
				{
					this.m_checkBoxPointSplitLine.Checked = true;
					this.m_checkBoxPointSplitLine.Enabled = false;
				}
				else
				{
					this.m_checkBoxPointSplitLine.Enabled = true;
				}
			}
			catch
			{

			}
		}

		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
			this.Close();
			}
			catch
			{
			}
		}
		/// <summary>
		/// The field form is not a child control of this form, so it has to be disposed here
		/// explicitly.
		/// </summary>
		private void _FormTopoBuildNetwork_Disposed(object sender, EventArgs e)
		{
			if (m_formField != null)
			{
				m_formField.Dispose();
			}
		}

		private void m_comboBoxDataSource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Datasource datasource = this.m_comboBoxDataSource.SelectedDatasource;
				if (datasource != null)
				{
					// Each time the target changes, a dataset name based on BuildNetwork that is
					// free in the new datasource is proposed.
					this.m_textBoxDataSetName.Text = datasource.Datasets.GetAvailableDatasetName("BuildNetwork");
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}


	}
}
