/*
 * Dialog that lists every field of a chosen vector dataset and lets the user build or drop a
 * single-field index on the selected rows. Loading fills the datasource list and picks the active
 * datasource and dataset. Each selection change then flows from datasource to dataset list to grid
 * rows to button states. Each grid row keeps its state in two tags: the row Tag holds the existing
 * index name, or an empty string when the field has none, and the field cell Tag holds the real
 * field name while the cell shows the caption. Build and drop read those tags, call the dataset,
 * reread its index list, and rewrite the tag, flag column and output message for each row.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using System.Collections.Generic;
using System.Text;
using SuperMap.Data;
namespace SuperMap.Desktop
{
	internal  class _FormFieldIndexManager:UIForm
	{
		#region 控件定义
		private System.ComponentModel.IContainer components;
		private ComboBoxDataset m_comboBoxDatasets;
		private ComboBoxDatasource m_comboBoxDatasources;
		private UIGroupBox m_uiGroupBoxIndex;
		/// <summary>
		/// Uses full-row selection, and rows are rebuilt on each dataset change, so row tags only
		/// describe the dataset currently selected.
		/// </summary>
		private DataGridView m_dataGridView;
		private UIButton m_uiButtonClose;
		private UIButton m_uiButtonSelectReverse;
		private UIButton m_uiButtonSelectAll;
		private UIButton m_uiButtonDeleteIndex;
		private UIButton m_uiButtonEstablishIndex;
		private UIGroupBox m_uiGroupBoxData;
		private UILabel m_uiLabelDatasources;
		private UILabel m_uiLabelDatasets;
		private DataGridViewTextBoxColumn m_columnId;
		private DataGridViewTextBoxColumn m_columnField;
		private DataGridViewTextBoxColumn m_columnIndexFlag;
		#endregion


		public _FormFieldIndexManager()
		{
			InitializeComponent();
		}

		#region 事件处理
		//初始化
		private void _FormFieldIndexManager_Load(object sender, EventArgs e)
		{
			try
			{
				InitializeResources();
				InitializeDatasoruces();
				// Usage is recorded only after both lists load; an exception before it skips the
				// record and is written to the output under this function id.
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DataEditorDatasetFieldIndex);
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.DataEditorDatasetFieldIndex);
			}
		}

		//数据源改变，加载该数据源下的数据集信息
		private void m_comboBoxDatasources_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Rebuilds the dataset list for the new datasource, which also refreshes the grid
				// and buttons; errors are ignored here.
				InitializeDatasets();
			}
			catch
			{
			}
		}

		//数据集改变
		private void m_comboBoxDatasets_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The grid comes first, then the buttons, because the enabled states are derived
				// from the new rows' tags.
				UpdateDataGridView();
				UpdateControlEnabledStatus();
			}
			catch
			{
			}
		}

		//表格选择改变
		private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// Select all, reverse and row clicks all end here, keeping the build and drop
				// buttons in step with the selected rows.
				UpdateControlEnabledStatus();
			}
			catch
			{
			}
		}

		//建立索引
		private void m_uiButtonEstablishIndex_Click(object sender, EventArgs e)
		{
			// The default cursor is restored after the catch, so it resets whether or not the loop
			// throws.
			this.Cursor = Cursors.WaitCursor;
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DataEditorDatasetFieldIndexBuild);
				// The dataset list holds only vector datasets and their child datasets, so the
				// cast matches what the list offers.
				DatasetVector data = m_comboBoxDatasets.SelectedDataset as DatasetVector;

				string fieldName = string.Empty;
				string indexName = string.Empty;
				// The limit is kept under the stated 32-byte maximum; the name is measured in
				// UTF-8 bytes.
				int nameMaxLength = 30;//set to lower a little of the truth. ( System Max 32bytes)
				// Each selected row is handled on its own, so a failed build does not stop the
				// rest; an exception, however, ends the loop and is logged.
				foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
				{
					indexName = row.Tag as string;
					// Only rows whose tag is exactly the empty string, meaning fields without an
					// index, are built; any other tag is skipped.
					if (indexName != string.Empty)
					{
						continue;
					}
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DataEditorDatasetFieldIndexBuild);
					fieldName = row.Cells[m_columnField.Index].Tag as string;
					// The name is the field name plus hex GUID characters with no dashes. The field
					// part is cut to fit so at least half the limit is left for the GUID, and the
					// GUID fills the rest: for field "Name" this gives 4 + 1 + 25 = 30 bytes.
					string fieldPart = fieldName;
					// With a limit of 30 this gives 30 - 1 - 15 = 14 bytes for the field part,
					// where the 1 is the underscore.
					int fieldMaxBytes = nameMaxLength - 1 - nameMaxLength / 2;
					// Trims one char at a time, so a 20-letter ASCII field becomes 14 letters and
					// the GUID part then takes 30 - 1 - 14 = 15 hex chars.
					while (Encoding.UTF8.GetByteCount(fieldPart) > fieldMaxBytes)
					{
						fieldPart = fieldPart.Substring(0, fieldPart.Length - 1);
					}
					// Trimming by char can split a surrogate pair and leave its high half at the
					// end; that half is dropped so the name holds no broken character.
					if (fieldPart.Length > 0 && char.IsHighSurrogate(fieldPart[fieldPart.Length - 1]))
					{
						fieldPart = fieldPart.Substring(0, fieldPart.Length - 1);
					}
					// Format N gives 32 hex chars, and the length taken is at most 29, reached
					// when the field part is empty.
					string guidPart = Guid.NewGuid().ToString("N").Substring(0, nameMaxLength - 1 - Encoding.UTF8.GetByteCount(fieldPart));
					indexName = string.Format("{0}_{1}", fieldPart, guidPart);

					string strOutPut = string.Empty;
					// The index covers this one field only, and it receives the real field name
					// from the cell tag, not the caption.
					if (data.BuildFieldIndex(new string[] { fieldName }, indexName))
					{
						// 这里再次取一次实际的indexName和前面的可能不一样，所以后边的不需要检查后面带的编号了有没有超最大
						row.Tag = GetFieldIndexName(data.GetFieldIndexes(), fieldName);
						indexName = row.Tag as string;

						row.Cells[m_columnIndexFlag.Index].Value = indexName != string.Empty ? DataEditorResources.String_FieldIndexManager_BuildFlag_Yes : DataEditorResources.String_FieldIndexManager_BuildFlag_No;
						strOutPut = string.Format(DataEditorResources.String_FieldIndexManager_Msg_Build_Successed, data.Name, data.Datasource.Alias, fieldName);
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DataEditorDatasetFieldIndexBuild);
					}
					else
					{
						strOutPut = string.Format(DataEditorResources.String_FieldIndexManager_Msg_Build_Failed, data.Name, data.Datasource.Alias, fieldName);
						Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DataEditorDatasetFieldIndexBuild);
					}
					// One output line is written for each attempted row, whether it succeeded or
					// failed.
					Application.ActiveApplication.Output.Output(strOutPut);
				}
				// Buttons are recomputed because built rows now carry index names.
				UpdateControlEnabledStatus();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.DataEditorDatasetFieldIndexBuild);
			}
			this.Cursor = Cursors.Default;
		}

		//删除索引
		private void m_uiButtonDeleteIndex_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DataEditorDatasetFieldIndexDeleted);
				DatasetVector data = m_comboBoxDatasets.SelectedDataset as DatasetVector;

				string indexName = string.Empty;
				string fieldName = string.Empty;
				// Mirrors the build loop, except that only rows with a non-empty index name are
				// dropped.
				foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
				{
					indexName = row.Tag as string;
					if (indexName == string.Empty)
					{
						continue;
					}
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DataEditorDatasetFieldIndexDeleted);
					string strOutPut = string.Empty;
					fieldName = row.Cells[m_columnField.Index].Tag as string;
					// Drops by the stored index name, then rereads the list; if another index
					// still covers this field, its name becomes the new tag and the flag stays
					// yes.
					if (data.DropFieldIndex(indexName))
					{
						row.Tag = GetFieldIndexName(data.GetFieldIndexes(), fieldName);
						indexName = row.Tag as string;

						row.Cells[m_columnIndexFlag.Index].Value = indexName != string.Empty ? DataEditorResources.String_FieldIndexManager_BuildFlag_Yes : DataEditorResources.String_FieldIndexManager_BuildFlag_No;
						strOutPut = string.Format(DataEditorResources.String_FieldIndexManager_Msg_Drop_Successed, data.Name, data.Datasource.Alias, fieldName);
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DataEditorDatasetFieldIndexDeleted);
					}
					else
					{
						strOutPut = string.Format(DataEditorResources.String_FieldIndexManager_Msg_Drop_Failed, data.Name, data.Datasource.Alias, fieldName);
						Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DataEditorDatasetFieldIndexDeleted);
					}
					Application.ActiveApplication.Output.Output(strOutPut);
				}
				UpdateControlEnabledStatus();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.DataEditorDatasetFieldIndexDeleted);
			}
			this.Cursor = Cursors.Default;
		}

		//全选
		private void m_uiButtonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				// Selecting raises SelectionChanged, which updates the buttons.
				m_dataGridView.SelectAll();
			}
			catch
			{
			}
		}

		//反选
		private void m_uiButtonSelectReverse_Click(object sender, EventArgs e)
		{
			try
			{
				// Toggles each row, so with three rows and only row 1 selected, rows 2 and 3 end
				// up selected.
				foreach (DataGridViewRow row in m_dataGridView.Rows)
				{
					row.Selected = !row.Selected;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace);
			}
		}
		
		//更多索引
		private void m_uiButtonMoreFieldIndex_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens a modal dialog for the current dataset, which is passed through as is even
				// when it is null.
				_FormAddFieldIndex form = new _FormAddFieldIndex();
				form.DatasetVector = m_comboBoxDatasets.SelectedDataset as DatasetVector;
				form.ShowDialog();
			}
			catch(Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		//取消
		private void m_uiButtonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// The close button is also the form's cancel button, so Esc triggers this too.
				Close();
			}
			catch
			{
			}
		}
		#endregion

		#region 界面初始化
		/// <summary>
		/// 资源化界面
		/// </summary>
		private void InitializeResources()
		{
			this.Text = DataEditorResources.String_Dataset_Field_Index;
			m_uiGroupBoxData.Text = DataEditorResources.String_Data_From;
			m_uiLabelDatasources.Text = Properties.Resources.String_Label_Datasource;
			m_uiLabelDatasets.Text = Properties.Resources.String_Label_Dataset;
			m_uiGroupBoxIndex.Text = DataEditorResources.String_Index;
			m_columnId.HeaderText = Properties.Resources.String_ColumnHeader_Index;
			m_columnField.HeaderText = Properties.Resources.String_ColumnHeader_FieldName;
			m_columnIndexFlag.HeaderText = DataEditorResources.String_Column_FiledIndex_Flag;
			m_uiButtonEstablishIndex.Text = DataEditorResources.String_Establish_Index_Ok;
			m_uiButtonDeleteIndex.Text = Properties.Resources.String_ToolBar_Delete;
			m_uiButtonSelectAll.Text = Properties.Resources.String_ToolBar_SelectAll;		
			m_uiButtonSelectReverse.Text = Properties.Resources.String_ToolBar_SelectInverse;
			m_uiButtonClose.Text = Properties.Resources.String_Button_Close;
			m_columnId.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			m_columnId.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		}

		/// <summary>
		/// 初始化数据源到数据源下拉列表框
		/// </summary>
		private void InitializeDatasoruces()
		{
			// Rebuilt from every datasource in the workspace.
			this.m_comboBoxDatasources.Items.Clear();
			//添加工作空间中的数据源
			Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
			foreach (Datasource datasource in datasources)
			{
				m_comboBoxDatasources.Add(datasource);
			}
			if (m_comboBoxDatasources.Items.Count > 0)
			{
				Datasource[] datasourceArray = Application.ActiveDatasources;
				// Only the first active datasource is used; the break exits after one.
				foreach (Datasource datasource in datasourceArray)
				{
					m_comboBoxDatasources.SelectedDatasource = datasource;
					break;
				}
				// When no active datasource was selected, the first entry is chosen instead.
				if (m_comboBoxDatasources.SelectedDatasource == null)
				{
					this.m_comboBoxDatasources.SelectedIndex = 0;
				}
				// Called directly so the dataset list is filled even if the selection above raised
				// no change event.
				InitializeDatasets();

				//选中当前数据集
				if (m_comboBoxDatasets.Items.Count > 0)
				{
					Dataset[] datasetArray = Application.ActiveDatasets;
					// Picks the first active dataset that is vector; if there is none, the first
					// entry chosen by InitializeDatasets stays selected.
					foreach (Dataset dataset in datasetArray)
					{
						if (dataset is DatasetVector)
						{
							m_comboBoxDatasets.SelectedDataset = dataset;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// 仅显示矢量数据集及其子数据集
		/// </summary>
		private void InitializeDatasets()
		{
			try
			{
				this.m_comboBoxDatasets.Items.Clear();
				foreach (Dataset dataset in m_comboBoxDatasources.SelectedDatasource.Datasets)
				{
					DatasetVector datasetVector = dataset as DatasetVector;
					if (datasetVector != null)
					{
						m_comboBoxDatasets.Add(datasetVector);
						// Child datasets are listed right after their parent so their fields can
						// be indexed too.
						if (datasetVector.ChildDataset != null)
						{
							m_comboBoxDatasets.Add(datasetVector.ChildDataset);
						}
					}
				}
				if (this.m_comboBoxDatasets.Items.Count > 0)
				{
					// Defaults to the first dataset, and the grid and buttons are then refreshed
					// explicitly below.
					this.m_comboBoxDatasets.SelectedIndex = 0;
				}

				UpdateDataGridView();
				UpdateControlEnabledStatus();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		#endregion
		
		#region 辅助函数

		//获取指定字段的已经建立的索引名称
		private string GetFieldIndexName(Dictionary<string, string> indexs, string fieldName)
		{
			string result = string.Empty;
			try
			{
				//indexs的结构是 index name – field name
				foreach (KeyValuePair<string, string> kvp in indexs)
				{
					// Matches the field name case-insensitively and returns the first index found;
					// when several cover the field, the dictionary's enumeration order decides
					// which one.
					if (string.Compare(kvp.Value, fieldName, true) == 0)
					{
						result = kvp.Key;
						break;
					}
				}
			}
			catch
			{ }
			// Returns the empty string, not null, when no index covers the field, which is the
			// value row tags are compared against.
			return result;
		}

		private void InitializeRow(DataGridViewRow row, string fieldName, string fieldCaption, string fieldIndexName)
		{
			// Shows a 1-based sequence number, so row index 0 shows 1.
			row.Cells[m_columnId.Index].Value = (row.Index + 1).ToString();
			// Falls back to the field name when the caption is null or empty.
			if (fieldCaption == null || fieldCaption.Length == 0)
			{
				fieldCaption = fieldName;
			}
			row.Cells[m_columnField.Index].Value = fieldCaption;
			row.Cells[m_columnField.Index].Tag = fieldName;
			row.Tag = fieldIndexName;
			row.Cells[m_columnIndexFlag.Index].Value = fieldIndexName != string.Empty ? DataEditorResources.String_FieldIndexManager_BuildFlag_Yes : DataEditorResources.String_FieldIndexManager_BuildFlag_No;
		}

		private void UpdateDataGridView()
		{
			// Rows are cleared before the try, so a failure leaves an empty grid rather than rows
			// from the previous dataset.
			m_dataGridView.Rows.Clear();
			try
			{ 
				DatasetVector data = m_comboBoxDatasets.SelectedDataset as DatasetVector;
				// The map of index name to field name is fetched once and searched for every
				// field.
				Dictionary<string, string> indexs = data.GetFieldIndexes();

				int row = -1;
				foreach (FieldInfo field in data.FieldInfos)
				{
					row = m_dataGridView.Rows.Add();
					InitializeRow(m_dataGridView.Rows[row],  field.Name, field.Caption, GetFieldIndexName(indexs, field.Name));
				}
			}
			catch
			{ }
		}

		private void UpdateControlEnabledStatus()
		{
			// These four are enabled whenever any row exists; build and drop are narrowed just
			// below.
			m_uiButtonEstablishIndex.Enabled = m_dataGridView.Rows.Count > 0;
			m_uiButtonDeleteIndex.Enabled = m_dataGridView.Rows.Count > 0;
			m_uiButtonSelectAll.Enabled = m_dataGridView.Rows.Count > 0;
			m_uiButtonSelectReverse.Enabled = m_dataGridView.Rows.Count > 0;

			if (m_dataGridView.SelectedRows.Count > 0)
			{
				//所有选中项目都建立了字段索引，则建立字段索引这个按钮应该是禁用的
				int select_count = 0;
				foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
				{
					// Counts the selected rows that already have an index.
					if ((string)row.Tag != string.Empty)
					{
						select_count++;
					}
				}
				// For example, with three selected rows of which two are indexed, 2 ≠ 3 so build
				// is on, and drop is on since the count is above zero.
				m_uiButtonEstablishIndex.Enabled = (select_count == m_dataGridView.SelectedRows.Count) ? false : true;

				//只要选中项目中有一个项建立了字段索引，则删除索引按钮应该是可用的
				m_uiButtonDeleteIndex.Enabled = select_count > 0 ? true : false;
			}
			else
			{
				// Without a selection there is nothing to build or drop.
				m_uiButtonEstablishIndex.Enabled = false;
				m_uiButtonDeleteIndex.Enabled = false;
			}
		}
		#endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_comboBoxDatasets = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDatasources = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_uiGroupBoxIndex = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiButtonSelectReverse = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonSelectAll = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonDeleteIndex = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonEstablishIndex = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_uiButtonClose = new SuperMap.Desktop.UI.UIButton();
            this.m_uiGroupBoxData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiLabelDatasets = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelDatasources = new SuperMap.Desktop.UI.UILabel();
            this.m_columnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnIndexFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_uiGroupBoxIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_uiGroupBoxData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_comboBoxDatasets
            // 
            this.m_comboBoxDatasets.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasets.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasets.FormattingEnabled = true;
            this.m_comboBoxDatasets.IsFirstItemEmpty = false;
            this.m_comboBoxDatasets.Location = new System.Drawing.Point(339, 20);
            this.m_comboBoxDatasets.Name = "m_comboBoxDatasets";
            this.m_comboBoxDatasets.SelectedDataset = null;
            this.m_comboBoxDatasets.Size = new System.Drawing.Size(164, 22);
            this.m_comboBoxDatasets.TabIndex = 1;
            this.m_comboBoxDatasets.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasets_SelectedIndexChanged);
            // 
            // m_comboBoxDatasources
            // 
            this.m_comboBoxDatasources.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasources.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasources.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasources.FormattingEnabled = true;
            this.m_comboBoxDatasources.IncludeReadOnly = false;
            this.m_comboBoxDatasources.Location = new System.Drawing.Point(85, 20);
            this.m_comboBoxDatasources.Name = "m_comboBoxDatasources";
            this.m_comboBoxDatasources.SelectedDatasource = null;
            this.m_comboBoxDatasources.Size = new System.Drawing.Size(176, 22);
            this.m_comboBoxDatasources.TabIndex = 1;
            this.m_comboBoxDatasources.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasources_SelectedIndexChanged);
            // 
            // m_uiGroupBoxIndex
            // 
            this.m_uiGroupBoxIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiGroupBoxIndex.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxIndex.Controls.Add(this.m_uiButtonSelectReverse);
            this.m_uiGroupBoxIndex.Controls.Add(this.m_uiButtonSelectAll);
            this.m_uiGroupBoxIndex.Controls.Add(this.m_uiButtonDeleteIndex);
            this.m_uiGroupBoxIndex.Controls.Add(this.m_uiButtonEstablishIndex);
            this.m_uiGroupBoxIndex.Controls.Add(this.m_dataGridView);
            this.m_uiGroupBoxIndex.Location = new System.Drawing.Point(12, 71);
            this.m_uiGroupBoxIndex.Name = "m_uiGroupBoxIndex";
            this.m_uiGroupBoxIndex.Size = new System.Drawing.Size(509, 222);
            this.m_uiGroupBoxIndex.TabIndex = 4;
            this.m_uiGroupBoxIndex.TabStop = false;
            this.m_uiGroupBoxIndex.Text = "Index";
            // 
            // m_uiButtonSelectReverse
            // 
            this.m_uiButtonSelectReverse.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.m_uiButtonSelectReverse.Location = new System.Drawing.Point(428, 107);
            this.m_uiButtonSelectReverse.Name = "m_uiButtonSelectReverse";
            this.m_uiButtonSelectReverse.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonSelectReverse.TabIndex = 4;
            this.m_uiButtonSelectReverse.Text = "Reverse";
            this.m_uiButtonSelectReverse.UseVisualStyleBackColor = true;
            this.m_uiButtonSelectReverse.Click += new System.EventHandler(this.m_uiButtonSelectReverse_Click);
            // 
            // m_uiButtonSelectAll
            // 
            this.m_uiButtonSelectAll.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.m_uiButtonSelectAll.Location = new System.Drawing.Point(428, 78);
            this.m_uiButtonSelectAll.Name = "m_uiButtonSelectAll";
            this.m_uiButtonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonSelectAll.TabIndex = 3;
            this.m_uiButtonSelectAll.Text = "All";
            this.m_uiButtonSelectAll.UseVisualStyleBackColor = true;
            this.m_uiButtonSelectAll.Click += new System.EventHandler(this.m_uiButtonSelectAll_Click);
            // 
            // m_uiButtonDeleteIndex
            // 
            this.m_uiButtonDeleteIndex.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.m_uiButtonDeleteIndex.Location = new System.Drawing.Point(428, 49);
            this.m_uiButtonDeleteIndex.Name = "m_uiButtonDeleteIndex";
            this.m_uiButtonDeleteIndex.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonDeleteIndex.TabIndex = 2;
            this.m_uiButtonDeleteIndex.Text = "Delete";
            this.m_uiButtonDeleteIndex.UseVisualStyleBackColor = true;
            this.m_uiButtonDeleteIndex.Click += new System.EventHandler(this.m_uiButtonDeleteIndex_Click);
            // 
            // m_uiButtonEstablishIndex
            // 
            this.m_uiButtonEstablishIndex.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.m_uiButtonEstablishIndex.Location = new System.Drawing.Point(428, 20);
            this.m_uiButtonEstablishIndex.Name = "m_uiButtonEstablishIndex";
            this.m_uiButtonEstablishIndex.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonEstablishIndex.TabIndex = 1;
            this.m_uiButtonEstablishIndex.Text = "Establish";
            this.m_uiButtonEstablishIndex.UseVisualStyleBackColor = true;
            this.m_uiButtonEstablishIndex.Click += new System.EventHandler(this.m_uiButtonEstablishIndex_Click);
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left);
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnId,
            this.m_columnField,
            this.m_columnIndexFlag});
            this.m_dataGridView.Location = new System.Drawing.Point(6, 20);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(416, 196);
            this.m_dataGridView.TabIndex = 0;
            this.m_dataGridView.SelectionChanged += new System.EventHandler(this.m_dataGridView_SelectionChanged);
            // 
            // m_uiButtonClose
            // 
            this.m_uiButtonClose.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.m_uiButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_uiButtonClose.Location = new System.Drawing.Point(440, 299);
            this.m_uiButtonClose.Name = "m_uiButtonClose";
            this.m_uiButtonClose.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonClose.TabIndex = 6;
            this.m_uiButtonClose.Text = "Close";
            this.m_uiButtonClose.UseVisualStyleBackColor = true;
            this.m_uiButtonClose.Click += new System.EventHandler(this.m_uiButtonCancel_Click);
            // 
            // m_uiGroupBoxData
            // 
            this.m_uiGroupBoxData.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_uiGroupBoxData.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxData.Controls.Add(this.m_uiLabelDatasets);
            this.m_uiGroupBoxData.Controls.Add(this.m_uiLabelDatasources);
            this.m_uiGroupBoxData.Controls.Add(this.m_comboBoxDatasources);
            this.m_uiGroupBoxData.Controls.Add(this.m_comboBoxDatasets);
            this.m_uiGroupBoxData.Location = new System.Drawing.Point(12, 12);
            this.m_uiGroupBoxData.Name = "m_uiGroupBoxData";
            this.m_uiGroupBoxData.Size = new System.Drawing.Size(509, 53);
            this.m_uiGroupBoxData.TabIndex = 7;
            this.m_uiGroupBoxData.TabStop = false;
            this.m_uiGroupBoxData.Text = "Data";
            // 
            // m_uiLabelDatasets
            // 
            this.m_uiLabelDatasets.AutoSize = true;
            this.m_uiLabelDatasets.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelDatasets.Location = new System.Drawing.Point(274, 23);
            this.m_uiLabelDatasets.Name = "m_uiLabelDatasets";
            this.m_uiLabelDatasets.Size = new System.Drawing.Size(59, 12);
            this.m_uiLabelDatasets.TabIndex = 3;
            this.m_uiLabelDatasets.Text = "Datasets:";
            // 
            // m_uiLabelDatasources
            // 
            this.m_uiLabelDatasources.AutoSize = true;
            this.m_uiLabelDatasources.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelDatasources.Location = new System.Drawing.Point(6, 23);
            this.m_uiLabelDatasources.Name = "m_uiLabelDatasources";
            this.m_uiLabelDatasources.Size = new System.Drawing.Size(77, 12);
            this.m_uiLabelDatasources.TabIndex = 2;
            this.m_uiLabelDatasources.Text = "Datasources:";
            // 
            // m_columnId
            // 
            this.m_columnId.HeaderText = "Id";
            this.m_columnId.Name = "m_columnId";
            this.m_columnId.ReadOnly = true;
            this.m_columnId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnId.Width = 50;
            // 
            // m_columnField
            // 
            this.m_columnField.HeaderText = "Field";
            this.m_columnField.Name = "m_columnField";
            this.m_columnField.ReadOnly = true;
            this.m_columnField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnIndexFlag
            // 
            this.m_columnIndexFlag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnIndexFlag.HeaderText = "IndexFlag";
            this.m_columnIndexFlag.Name = "m_columnIndexFlag";
            this.m_columnIndexFlag.ReadOnly = true;
            this.m_columnIndexFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _FormFieldIndexManager
            // 
            this.AcceptButton = this.m_uiButtonEstablishIndex;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_uiButtonClose;
            this.ClientSize = new System.Drawing.Size(535, 331);
            this.Controls.Add(this.m_uiGroupBoxData);
            this.Controls.Add(this.m_uiButtonClose);
            this.Controls.Add(this.m_uiGroupBoxIndex);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormFieldIndexManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DatasetFieldIndex";
            this.Load += new System.EventHandler(this._FormFieldIndexManager_Load);
            this.m_uiGroupBoxIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_uiGroupBoxData.ResumeLayout(false);
            this.m_uiGroupBoxData.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when managed resources are being released and it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
	}
}
