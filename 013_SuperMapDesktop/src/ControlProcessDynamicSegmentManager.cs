/*
 * Lists the dynamic segment relationships of one chosen datasource in a grid, one row per route
 * dataset, event table and spatial dataset, and lets the user search, select, delete and open
 * them. The constructor sets the supported engine types and wires events, Load fills the
 * search-range list and picks a datasource, and every datasource change or dataset add/remove
 * rebuilds the grid through InitializeDynamicSegments. Each row keeps its DynamicSegmentInfo in
 * Tag, and deletion and search read cells by column name, which must equal the DynamicSegmentRole
 * member names. m_registeredDatasource records which datasource's dataset events are attached, so
 * detaching must happen before attaching to a new one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	//线型对象-动态分段管理
	internal partial class ControlProcessDynamicSegmentManager :  ControlProcessBase
	{
		/// <summary>
		/// Datasource whose Datasets.Deleting, Datasets.Renamed and Disconnected events are
		/// currently attached, or null when none are. UnRegisterDatasourceEvents detaches from this
		/// stored object rather than from the combo's current selection, so it still works after
		/// the selection has already moved.
		/// </summary>
		private Datasource m_registeredDatasource;
		public ControlProcessDynamicSegmentManager()
		{
			// Controls must exist before InitializeResources sets their texts and before
			// SetSupportedEngineTypes touches the datasource combo.
			InitializeComponent();
			InitializeResources();
            // SelectedIndexChanged is wired only afterwards, so a selection made inside this call
            // attaches no events and fills no grid; that happens later through Load.
            SetSupportedEngineTypes();
			this.Load += new EventHandler(ControlProcessDynamicSegmentManager_Load);
			// A double-click on a data cell opens a map window and an attribute table for that
			// row's relationship, bound to each other.
			this.m_dataGridViewDynamicRelations.MouseDoubleClick+=new MouseEventHandler(m_dataGridViewDynamicRelations_MouseDoubleClick);//动态分段还原至场景
            this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxDatasource_SelectedIndexChanged);
            this.m_toolStripButtonSelectAll.Click +=new EventHandler(m_toolStripButtonSelectAll_Click);
            this.m_toolStripButtonInverse.Click += new EventHandler(m_toolStripButtonInverse_Click);
            this.m_toolStripButtonSearch.Click += new EventHandler(m_toolStripButtonSearch_Click);
            this.m_toolStripTextBoxFilter.KeyDown += new KeyEventHandler(m_toolStripTextBoxFilter_KeyDown);
        }

		/// <summary>
		/// Update数据源之间的对应
		/// </summary>
		public override void UpdateSourceData()
		{
			// Rebuilds the grid for the currently selected datasource; any failure is written to
			// the output window as a stack trace and the grid keeps what it had.
			try
			{
                InitializeDynamicSegments();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
		{
			if (isAdd)
			{
				// A datasource joins the list only when its engine type is in the combo's
				// EnginTypes; SetSupportedEngineTypes fills that with every EngineType value, so
				// every non-null datasource passes.
				if (datasource != null && IsEngineTypeContained(m_comboBoxDatasource.EnginTypes, datasource.EngineType))
				{
					m_comboBoxDatasource.Add(datasource);
				}
			}
			else
			{
                // When the removed datasource was the selected one and nothing else is selected,
                // the grid would still show its relationships, so it is emptied below.
                m_comboBoxDatasource.Remove(datasource);
                //当前没有选中任何数据源的话
                //就将表格清式
                if (m_comboBoxDatasource.SelectedDatasource == null)
                {
                    this.m_dataGridViewDynamicRelations.Rows.Clear();
                }
			}
		}

		/// <summary>
		/// Any dataset added or removed, in any datasource and under any name, triggers a full
		/// rebuild of the grid for the selected datasource.
		/// </summary>
		protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
		{
			InitializeDynamicSegments();
		}

		#region Load Control
		/// <summary>
		/// 加载控件时执行相应的操作
		/// 先加载数据源列表
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ControlProcessDynamicSegmentManager_Load(object sender, EventArgs e)
		{
            // The three entries are the same header strings Search compares against the combo's
            // Text, so a change to one must be made in all three places.
            m_toolStripComboBoxSearchRange.Items.Clear();
            m_toolStripComboBoxSearchRange.Items.Add(LinearReferencingResources.String_GroupBox_RouteData);
            // The trailing colon is trimmed so this entry equals the EventTable column header and
            // the string Search compares with.
            m_toolStripComboBoxSearchRange.Items.Add(LinearReferencingResources.String_Lable_EventTable.TrimEnd(new char[]{':'}));
            m_toolStripComboBoxSearchRange.Items.Add(LinearReferencingResources.String_Control_SpatialData);
            m_toolStripComboBoxSearchRange.SelectedIndex = 0;
            // Runs after the search range is filled, so by the time the grid has rows a valid
            // search column is already selected.
            InitializeDatasource();
		}
		#endregion

		#region Window Event
		/// <summary>
		/// 双击时，还原至地图，属性结合。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewDynamicRelations_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				// Usage is reported as run and started on every double-click, but FunctionSuccess
				// is reported only when a row was actually opened.
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DynamicSegmentManager);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DynamicSegmentManager);
				// Only clicks on a cell in a data row count; headers and the empty grid area give
				// another hit type or a negative RowIndex and are ignored.
				DataGridView.HitTestInfo hitTestInfoCurrent = this.m_dataGridViewDynamicRelations.HitTest(e.X, e.Y);
				if (hitTestInfoCurrent != null && hitTestInfoCurrent.Type == DataGridViewHitTestType.Cell && hitTestInfoCurrent.RowIndex >= 0)
				{
					// Tag holds the DynamicSegmentInfo set by InitializeDynamicSegments; if it is
					// missing the cast gives null and BindWindows does nothing.
					BindWindows(this.m_dataGridViewDynamicRelations.Rows[hitTestInfoCurrent.RowIndex].Tag as DynamicSegmentInfo);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DynamicSegmentManager);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DynamicSegmentManager);
			}
		}

        #endregion

        #region 事件

        void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            //无论数据源列表中的数据源是否改变，都需要重新解注册。
            //因为当前数据源可能被使用者断开连接
            UnRegisterDatasourceEvents();
            // Events are attached only when a datasource is selected, and the earlier detach means
            // handlers are never attached twice or left on the previous datasource.
            if (this.m_comboBoxDatasource.SelectedDatasource != null)
            {
                RegisterDatasourceEvents();
            }
            // The grid is rebuilt even when nothing is selected; InitializeDynamicSegments then
            // leaves it unchanged.
            InitializeDynamicSegments();
        }
        /// <summary>
        /// 当前选中的数据源断开后
        /// </summary>
        void SelectedDatasource_Disconnected(object sender, DatasourceDisconnectedEventArgs e)
        {
            // Only detaches the events; the rows already in the grid stay until the next rebuild.
            UnRegisterDatasourceEvents();
        }

        void Datasets_Deleting(object sender, DatasetDeletingEventArgs e)
        {
            Datasets datasets = sender as Datasets;
            // The lookup runs while the dataset still exists, which is needed to compare its
            // datasource with the selected one before it is gone.
            Dataset disconnectedDataset = datasets[e.DatasetName];
            if (disconnectedDataset != null && disconnectedDataset.Datasource == this.m_comboBoxDatasource.SelectedDatasource)
            {
                // Matching rows are collected first and removed afterwards, because removing rows
                // while enumerating Rows would break the loop.
                List<DataGridViewRow> items = new List<DataGridViewRow>();
                foreach (DataGridViewRow row in this.m_dataGridViewDynamicRelations.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Exact, case-sensitive match on any of the three cells; for example
                        // deleting "Roads" removes a row whose route cell is "Roads" but not one
                        // whose cell is "Roads2". The break keeps a row from being added twice.
                        if (cell.Value.ToString() == disconnectedDataset.Name)
                        {
                            items.Add(row);
                            break;
                        }
                    }
                }

                foreach(DataGridViewRow item in items)
                {
                    this.m_dataGridViewDynamicRelations.Rows.Remove(item);
                }
            }
        }

        void Datasets_Renamed(object sender, DatasetRenamedEventArgs e)
        {
            Datasets datasets = sender as Datasets;
            // The rename has already happened, so the dataset is found under its new name.
            Dataset currentDataset = datasets[e.NewName];
            if (currentDataset != null && currentDataset.Datasource == this.m_comboBoxDatasource.SelectedDatasource)
            {
                foreach (DataGridViewRow row in this.m_dataGridViewDynamicRelations.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Matching ignores case using the current culture, and every cell holding
                        // the old name is updated; the row's Tag is not changed.
                        if (string.Equals(cell.Value.ToString(), e.OldName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            cell.Value = e.NewName;
                        }
                    }
                }
            }
        }
        #endregion

        #region m_toolStripDataSets
        /// <summary>
        /// 点击搜索按钮时，执行搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// 按钮 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Selecting each row also raises SelectionChanged, which sets the edit controls;
                // the delete button is enabled here as well, and any error is silently ignored.
                foreach (DataGridViewRow row in this.m_dataGridViewDynamicRelations.Rows)
                {
                    row.Selected = true;
                }
                this.m_ButtonDeleteRelationship.Enabled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按钮 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonInverse_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewDynamicRelations.Rows)
                {
                    // Flips each row's selection; the delete button then follows whether anything
                    // is still selected, e.g. all rows selected gives none selected and a disabled
                    // button.
                    row.Selected = !row.Selected;
                }
                if (this.m_dataGridViewDynamicRelations.SelectedRows.Count > 0)
                {
                    this.m_ButtonDeleteRelationship.Enabled = true;
                }
                else
                {
                    this.m_ButtonDeleteRelationship.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 当前动态分段列表中的焦点在搜索输入框时按下回车键
        /// 搜索
        /// </summary>
        void m_toolStripTextBoxFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter while the filter box has focus runs the same search as the search button.
            if (e.KeyCode == Keys.Return && this.m_toolStripTextBoxFilter.Focused)
            {
                // Passing null event args is harmless because the click handler only calls Search.
                m_toolStripButtonSearch_Click(this.m_toolStripButtonSearch, null);
            }
        }
        #endregion

        #region 删除
        private void m_dataGridViewDynamicRelations_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (!e.Row.IsNewRow)
            {
                // Deletes relationships and spatial datasets for all selected rows, not only
                // e.Row; the grid's own removal is cancelled when the user answers No or the last
                // removal or delete failed.
                if (!DeleteDynamicSegments(true))
                {
                    // 为了动态分段管理中的行不被删除，所以这里要求取消删除动作
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The button always removes the spatial datasets together with the relationships; the
        /// context menu offers the choice.
        /// </summary>
        private void m_ButtonDeleteRelationship_Click(object sender, EventArgs e)
        {
            DeleteDynamicSegments(true);
        }
        #endregion

        #region 编辑
        private void m_buttonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DynamicSegmentManager);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DynamicSegmentManager);
                if (this.m_dataGridViewDynamicRelations.SelectedRows.Count == 1)
                {
                    BindWindows(this.m_dataGridViewDynamicRelations.SelectedRows[0].Tag as DynamicSegmentInfo);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DynamicSegmentManager);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DynamicSegmentManager);
            }
        }
        #endregion

        private void m_dataGridViewDynamicRelations_SelectionChanged(object sender, EventArgs e)
        {
            int count = this.m_dataGridViewDynamicRelations.SelectedRows.Count;
            this.m_ButtonDeleteRelationship.Enabled = count > 0;
            // Edit works on exactly one row, so both edit entry points are enabled only for a
            // single selection, while delete accepts one or more.
            this.m_editToolStripMenuItem.Enabled = count == 1;
            this.m_buttonEdit.Enabled = count == 1;
        }

        private void m_toolStripTextBoxFilter_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only a plain Enter searches; Shift+Enter does not.
            if (e.KeyData == Keys.Return)
            {
                //按回车键 查找
                this.Search();
            }
        }

        /// <summary>
        /// Same as the edit button but reports no usage events and logs only the stack trace on
        /// failure.
        /// </summary>
        private void EditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int selCount = this.m_dataGridViewDynamicRelations.SelectedRows.Count;
                if (selCount == 1)
                {
                    //还原至地图，属性结合
                    DynamicSegmentInfo dynsegInfo = this.m_dataGridViewDynamicRelations.SelectedRows[0].Tag as DynamicSegmentInfo;
                    BindWindows(dynsegInfo);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void SelectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewDynamicRelations.Rows)
                {
                    row.Selected = true;
                }
                this.m_ButtonDeleteRelationship.Enabled = true;
            }
            catch
            {
            }
        }

        private void inverseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewDynamicRelations.Rows)
                {
                    row.Selected = !row.Selected;
                }
                if (this.m_dataGridViewDynamicRelations.SelectedRows.Count > 0)
                {
                    this.m_ButtonDeleteRelationship.Enabled = true;
                }
                else
                {
                    this.m_ButtonDeleteRelationship.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes only the relationships and keeps the spatial datasets, after which the grid is
        /// rebuilt.
        /// </summary>
        private void deleteRelationshipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteDynamicSegments(false);
        }

        /// <summary>
        /// Removes the relationships and then deletes the spatial datasets themselves.
        /// </summary>
        private void deleteRelationshipAndDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteDynamicSegments(true);
        }

        #region 非事件方法

        /// <summary>
        /// 数据源类型是否包含备选的数据源类型
        /// </summary>
        /// <param name="types"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool IsEngineTypeContained(EngineType[] types, EngineType type)
        {
            // Linear scan of the allowed types; a null or empty array gives false, and an error is
            // logged and also gives false.
            bool contained = false;
            try
            {
                if (null != types && types.Length > 0)
                {
                    for (int i = 0; i < types.Length; i++)
                    {
                        if (types[i] == type)
                        {
                            contained = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return contained;
        }

        /// <summary>
        /// 加载数据源
        /// </summary>
        private void InitializeDatasource()
        {
            try
            {
                Datasource activeDatasource = null;
                // With an empty list nothing is selected, and the rebuild below then does nothing.
                if (this.m_comboBoxDatasource.Items.Count > 0)
                {
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        //作为默认数据源的是第一个数据源控件
                        activeDatasource = Application.ActiveDatasources[0];
                        if (this.m_comboBoxDatasource.ContainsDatasource(activeDatasource))
                        {
                            //如果数据源集合中包含这个数据源，则选中他
                            this.m_comboBoxDatasource.SelectedDatasource = activeDatasource;
                        }
                    }

                    // Falls back to the first list entry when the first active datasource is not
                    // in the list or there is no active datasource.
                    if (this.m_comboBoxDatasource.SelectedDatasource == null)
                    {
                        //如果没有选中数据源，则选择第一个。
                        this.m_comboBoxDatasource.SelectedIndex = 0;
                    }
                }
                //刷新当前数据源的动态分段
                InitializeDynamicSegments();
            }
            catch
            {
            }
        }

		/// <summary>
		/// Sets only display texts and images; column Names stay as set in the designer, which
		/// keeps the cell lookups by role name working.
		/// </summary>
		private void InitializeResources()
		{
            this.m_toolStripLabelSearch.Text = ControlsResources.String_Button_Search;
			this.m_toolStripButtonSearch.ToolTipText = ControlsResources.String_Button_Search;
			this.m_toolStripButtonSelectAll.ToolTipText = Resources.String_ToolBar_SelectAll;
			this.m_toolStripButtonInverse.ToolTipText = Resources.String_ToolBar_SelectInverse;
			this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
			this.m_toolStripButtonInverse.Image = Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripButtonSearch.Image = CoreResources.Image_FindFiles;
            this.m_ButtonDeleteRelationship.Text = Resources.String_ToolBar_Delete;
            this.m_buttonEdit.Text = CoreResources.String_Control_Edit;
            this.m_editToolStripMenuItem.Text = CoreResources.String_Control_Edit;
            this.m_selectAllToolStripMenuItem.Text = Resources.String_ToolBar_SelectAll;
            this.m_inverseToolStripMenuItem.Text = Resources.String_ToolBar_SelectInverse;
            this.m_deleteRelationshipToolStripMenuItem.Text = LinearReferencingResources.String_Control_DeleteRelationship;
            this.m_deleteRelationshipAndDataToolStripMenuItem.Text = LinearReferencingResources.String_Control_DeleteRelationshipAndData;

            // The headers use the same strings as the search-range entries, including the colon
            // trim, so Search can tell which column was picked.
            this.RouteData.HeaderText = LinearReferencingResources.String_GroupBox_RouteData;
            this.EventTable.HeaderText = LinearReferencingResources.String_Lable_EventTable.TrimEnd(new char[]{':'});
            this.SpatialData.HeaderText = LinearReferencingResources.String_Control_SpatialData;
		}

		/// <summary>
		/// 初始化动态分段,将当前数据源下的动态分段添加到列表中
		/// </summary>
		private void InitializeDynamicSegments()
		{
			try
			{
				// Without a selected datasource or without columns the method does nothing and
				// leaves the grid and button states as they were.
				if (m_comboBoxDatasource.SelectedDatasource != null && m_dataGridViewDynamicRelations.ColumnCount > 0)
				{
					// Fetched before the grid is cleared, so if this call throws, the old rows
					// stay visible.
					DynamicSegmentInfo[] dynamicSegments = DynamicSegmentManager.GetAllDynamicSegmentInfos(m_comboBoxDatasource.SelectedDatasource);
                    m_dataGridViewDynamicRelations.Rows.Clear();
					if (dynamicSegments.Length > 0)
					{
						for (int i = 0; i < dynamicSegments.Length; i++)
						{
                            DynamicSegmentInfo segInfo = dynamicSegments[i];
							if (segInfo != null)
							{
                                DatasetVector routeData = segInfo.GetDataset(DynamicSegmentRole.RouteData);
                                DatasetVector EventTable = segInfo.GetDataset(DynamicSegmentRole.EventTable);
                                DatasetVector SpatialData = segInfo.GetDataset(DynamicSegmentRole.SpatialData);
                                // A relationship appears only when all three datasets are found;
                                // for example three infos where one lacks its event table give two
                                // rows.
                                if (routeData != null && EventTable != null && SpatialData != null)
								{
									int index = m_dataGridViewDynamicRelations.Rows.Add();
                                    DataGridViewRow row = m_dataGridViewDynamicRelations.Rows[index];
                                    if (row != null)
                                    {
                                        row.Cells[0].Value = routeData.Name;
                                        row.Cells[1].Value = EventTable.Name;
                                        row.Cells[2].Value = SpatialData.Name;
                                        // Cells are filled by position, so column order must stay
                                        // route data, event table, spatial data; Tag keeps the
                                        // info object for opening and binding.
                                        row.Tag = segInfo;
                                    }
								}
							}
						}
                    }
                    // A non-empty grid enables select-all and inverse; delete is only switched on
                    // here, never off, when rows are already selected.
                    if (m_dataGridViewDynamicRelations.Rows.Count > 0)
                    {
                        m_toolStripButtonSelectAll.Enabled = true;
                        m_toolStripButtonInverse.Enabled = true;
                        if (m_dataGridViewDynamicRelations.SelectedRows.Count>0)
                        {
                            m_ButtonDeleteRelationship.Enabled = true;
                        }
                    }
                    else
                    {
                        // An empty grid disables all three, since there is nothing to select or
                        // delete.
                        m_toolStripButtonSelectAll.Enabled = false;
                        m_toolStripButtonInverse.Enabled = false;
                        m_ButtonDeleteRelationship.Enabled = false;
                    }
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Removes the relationships of the selected rows and, when deleteSpatialData is true,
		/// deletes their spatial datasets. Returns the outcome of the last removal or delete
		/// performed, or false when nothing is selected, the user answers No, or an error occurs
		/// first.
		/// </summary>
		private bool DeleteDynamicSegments(bool deleteSpatialData)
		{
            bool result = false;
			try
			{
                string warning = LinearReferencingResources.String_warning_DeleteRelationShip;
				if (deleteSpatialData)
				{
					warning = LinearReferencingResources.String_warning_DeleteRelationShipAndData;
				}
                // The confirmation is shown only when rows are selected; the warning text depends
                // on whether datasets will also be deleted.
                if (this.m_dataGridViewDynamicRelations.SelectedRows.Count > 0 && MessageBox.Show(warning, CoreResources.String_Prompt, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					List<string> dynamicSegmentSpatialName = new List<string>();
					foreach (DataGridViewRow row in this.m_dataGridViewDynamicRelations.SelectedRows)
					{
                        // Cells are read by column name, which must equal the DynamicSegmentRole
                        // member name returned by ToString.
                        string routeData = row.Cells[DynamicSegmentRole.RouteData.ToString()].Value.ToString();
                        string eventTable = row.Cells[DynamicSegmentRole.EventTable.ToString()].Value.ToString();
                        string spatialData = row.Cells[DynamicSegmentRole.SpatialData.ToString()].Value.ToString();
                        // The relationship is removed through its spatial dataset, looked up by
                        // name in the selected datasource; a row whose dataset is not found is
                        // skipped without any message.
                        DatasetVector spatialDataset = GetDatasetVectorByName(spatialData);
                        if (spatialDataset != null)
						{
                            // result is overwritten each row; with two rows where the first fails
                            // and the second succeeds, it ends true.
                            result = DynamicSegmentManager.RemoveDynamicSegmentInfos(spatialDataset);
                            string info = "";
                            if (result)
                            {
                                info = string.Format(LinearReferencingResources.String_Info_DynamicSegmentDelete_Success,
                                    routeData, eventTable, spatialData);
                            }
                            else
                            {
                                info = string.Format(LinearReferencingResources.String_Info_DynamicSegmentDelete_Failed,
                                     routeData, eventTable, spatialData);
                            }
							Application.ActiveApplication.Output.Output(info, InfoType.Message);
							// Names are recorded whether or not the removal succeeded, so the
							// dataset delete below is tried for each found spatial dataset.
							dynamicSegmentSpatialName.Add(spatialData);
						}
					}
					// Deletion runs after the loop over SelectedRows, since deleting a dataset
					// raises Datasets.Deleting, whose handler removes rows from the grid.
					foreach (string dtName in dynamicSegmentSpatialName)
					{
						if (deleteSpatialData)
						{
                            // When the datasource's events are attached, Datasets_Deleting drops
                            // the matching rows, so no rebuild is needed in this case.
                            result = this.m_comboBoxDatasource.SelectedDatasource.Datasets.Delete(dtName);
                            string info = "";
                            if (result)
                            {
                                info = string.Format(LinearReferencingResources.String_DeleteSpatialData_Success, dtName);
                            }
                            else
                            {
                                info = string.Format(LinearReferencingResources.String_DeleteSpatialData_Failed, dtName);
                            }
							Application.ActiveApplication.Output.Output(info, InfoType.Message);
						}	
					}
                    // When only relationships were removed no dataset event fires, so the grid is
                    // rebuilt to drop them.
                    if (!deleteSpatialData)
                    {
                        InitializeDynamicSegments();
                    }
                    // The toolbar is disabled once the grid is empty, whichever path emptied it.
                    if (m_dataGridViewDynamicRelations.Rows.Count == 0)
                    {
                        m_toolStripButtonSelectAll.Enabled = false;
                        m_toolStripButtonInverse.Enabled = false;
                        m_ButtonDeleteRelationship.Enabled = false;
                    }
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Message);
			}
            // On an exception the message is logged as plain information and result keeps the
            // value from the last completed step.
            return result;
		}

        /// <summary>
        /// 注册事件
        /// 包括：
        /// Datasets的事件
        /// </summary>
        private void RegisterDatasourceEvents()
        {
            if (this.m_comboBoxDatasource.SelectedDatasource != null)
            {
                // The datasource is stored before attaching so that a later detach removes the
                // handlers from this same object.
                this.m_registeredDatasource = this.m_comboBoxDatasource.SelectedDatasource;
                this.m_comboBoxDatasource.SelectedDatasource.Datasets.Deleting += new DatasetDeletingEventHandler(Datasets_Deleting);
                this.m_comboBoxDatasource.SelectedDatasource.Datasets.Renamed += new DatasetRenamedEventHandler(Datasets_Renamed);
                this.m_comboBoxDatasource.SelectedDatasource.Disconnected += new DatasourceDisconnectedEventHandler(SelectedDatasource_Disconnected);
            }
        }

        /// <summary>
        /// 解注册方法
        /// </summary>
        private void UnRegisterDatasourceEvents()
        {
            if (this.m_registeredDatasource != null)
            {
                // A new delegate for the same method and target equals the attached one, so -=
                // removes the existing subscription.
                this.m_registeredDatasource.Datasets.Deleting -= new DatasetDeletingEventHandler(Datasets_Deleting);
                this.m_registeredDatasource.Datasets.Renamed -= new DatasetRenamedEventHandler(Datasets_Renamed);
                this.m_registeredDatasource.Disconnected -= new DatasourceDisconnectedEventHandler(SelectedDatasource_Disconnected);
                // Cleared so a second call does nothing and a later attach starts fresh.
                this.m_registeredDatasource = null;
            }
        }

		/// <summary>
		/// 设置支持的数据源类型
		/// </summary>
		private void SetSupportedEngineTypes()
		{
			try
			{
                //动态分段管理支持所有类型的数据源
                Array engineTypes = Enum.GetValues(typeof(EngineType));
                // Every value of the EngineType enum is allowed, so the list is never filtered by
                // engine type.
                if (engineTypes != null)
                {
                    List<EngineType> types = new List<EngineType>();
                    foreach (var e in engineTypes)
                    {
                        types.Add((EngineType)e);
                    }
                    // AddOrRemoveDatasource checks newly added datasources against this array.
                    m_comboBoxDatasource.EnginTypes = types.ToArray();
                    #region 将数据源添加入列表

                    // Prefers the first active datasource and otherwise the first entry; unlike
                    // InitializeDatasource this does not first check that the active datasource is
                    // in the list.
                    if (this.m_comboBoxDatasource.Items.Count > 0)
                    {
                        if (Application.ActiveDatasources.Length > 0)
                        {
                            //作为默认数据源的是第一个数据源控件
                            this.m_comboBoxDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                        }
                        else
                        {
                            //如果没有选中数据源，则选择第一个。
                            this.m_comboBoxDatasource.SelectedIndex = 0;
                        }
                    }

                    #endregion
                }
			}
			catch (Exception expt)
			{
                Application.ActiveApplication.Output.Output(expt.StackTrace, InfoType.Exception);
			}
		}
		#endregion
		
		/// <summary>
		/// 通过数据集的名称，得到数据集
		/// </summary>
		/// <param name="dtName"></param>
		/// <returns></returns>
		private DatasetVector GetDatasetVectorByName(string dtName)
		{
			DatasetVector dtReturn = null;
			try
			{
				// Throws when no datasource is selected; the empty catch then makes the method
				// return null.
				foreach (Dataset item in this.m_comboBoxDatasource.SelectedDatasource.Datasets)
				{
					// Case-sensitive exact match; the first match wins, and a dataset that is not
					// a vector dataset gives null.
					if (item.Name.Equals(dtName))
					{
						dtReturn = item as DatasetVector;
						break;
					}
				}
			}
			catch
			{
			}
			// Null means not found, not a vector dataset, or an error; DeleteDynamicSegments skips
			// the row in that case.
			return dtReturn;
		}

        /// <summary>
        /// 包装动态分段管理的还原类型
        /// </summary>
        /// <param name="segmentInfo"></param>
        private void BindWindows(DynamicSegmentInfo segmentInfo)
        {
            // Opens a new map window with the route and spatial datasets and a table window with
            // the event table, binds the two, and links map features to table records by event ID.
            // A null info does nothing, and any failure is logged as a stack trace.
            try
            {
                if (null != segmentInfo)
                {
                    DatasetVector tabularDataset = segmentInfo.GetDataset(DynamicSegmentRole.EventTable);
                    // Each call opens a new map window; nothing checks for a window already
                    // showing this relationship.
                    IFormMap formMap = Application.ActiveApplication.CreateMapWindow();
                    if (null != formMap)
                    {
                        List<IForm> forms = new List<IForm>();
                        //添加线数据到地图窗口
                        Dataset lineDataset = segmentInfo.GetDataset(DynamicSegmentRole.RouteData);
                        Dataset pointDataset = segmentInfo.GetDataset(DynamicSegmentRole.SpatialData);
                        // The route dataset is added through the shared map helper; the spatial
                        // dataset is added below with its own style.
                        CommonToolkit.MapWrap.AddDatasetToMap(formMap.MapControl.Map, lineDataset, true);
                        //添加点数据到地图窗口
                        GeoStyle style = new GeoStyle() { LineColor = Color.Orange, LineWidth = 0.8 };
                        // Orange lines of width 0.8 are the style for a newly added spatial layer;
                        // a reused layer keeps its own style.
                        LayerSettingVector setting = new LayerSettingVector() { Style = style };
                        // An empty ID list means the layer's selection is only cleared, not
                        // filled. The window title is "name@alias" of the spatial dataset, passed
                        // through GetAvailableMapName to get a usable map name.
                        AddLayerToCurrentMap(formMap, pointDataset, setting, new List<int>());
                        (formMap as Form).Text = CommonToolkit.MapWrap.GetAvailableMapName(string.Format("{0}@{1}", pointDataset.Name, pointDataset.Datasource.Alias), true);
                        //添加数据库窗口
                        IFormSuperTabular tabularForm = Application.ActiveApplication.CreateTabularWindow();
                        // The table window shows the event table through a dynamic cursor
                        // recordset.
                        tabularForm.SuperTabular.Recordset = tabularDataset.GetRecordset(false, SuperMap.Data.CursorType.Dynamic);
                        forms.Add(formMap);
                        forms.Add(tabularForm);
                        // Binds the map and table windows so they act together.
                        _Toolkit.BindForms(forms.ToArray(), true, true, true);
                        FormBase activeFormBase = Application.ActiveApplication.MainForm as FormBase;
                        // Only the first bind group of the main form is configured; with no
                        // groups, the windows stay bound but without field linkage.
                        if (activeFormBase.BindGroupManager.Count > 0)
                        {
                            //设置绑定组
                            BindGroup bindGroup = activeFormBase.BindGroupManager[0] as BindGroup;
                            bindGroup.InstantRefreshMap = true;
                            bindGroup.LayerBindDataset = pointDataset;
                            bindGroup.TabularBindDataset = tabularDataset;
                            // Links a map feature's Event_SMID field to the SMID of the event
                            // table record, e.g. a feature with Event_SMID 7 matches table record
                            // SMID 7.
                            bindGroup.LayerBindFieldName = "Event_SMID";
                            bindGroup.TabularBindFieldName = "SMID";
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        /// <summary>
		/// 地图显示结果图层
		/// </summary>
		/// <param name="formMap"></param>
		/// <param name="searchedDataset"></param>
		/// <param name="layerSetting"></param>
		/// <param name="smIDs"></param>
		private void AddLayerToCurrentMap(IFormMap formMap, Dataset searchedDataset, LayerSetting layerSetting, List<int> smIDs)
		{
			try
			{
				if (formMap != null)
				{
					Layer layerMatched = null;
					// Reuses the first unthemed layer that already shows this dataset, so the same
					// data is not added twice.
					List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
					foreach (Layer layer in layers)
					{
						// Thematic layers are skipped because their selection would not act as a
						// plain highlight layer.
						if (layer.Theme == null && searchedDataset == layer.Dataset)
						{
							layerMatched = layer;
							break;
						}
					}
					//如果没有找到指定的数据集，则添加新的数据集
					if (layerMatched == null)
					{
						// The layer setting applies only to a newly added layer.
						layerMatched = formMap.MapControl.Map.Layers.Add(searchedDataset, layerSetting, true);
					}
					//在地图中选中
					if (layerMatched != null)
					{
						// Even an existing layer gets its selection reset to the given IDs.
						HightLightResultsOnMapWnd(layerMatched, smIDs);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 设置高亮显示的结果
		/// </summary>
		/// <param name="layer"></param>
		/// <param name="smIDs"></param>
		private void HightLightResultsOnMapWnd(Layer layer, List<int> smIDs)
		{
			try
			{
				if (layer != null)
				{
					// Clearing first makes the selection hold only the given IDs; with an empty
					// list the layer ends with nothing selected.
					layer.Selection.Clear();
					// The default selection style is turned off so the style set below is the one
					// used.
					layer.Selection.IsDefaultStyleEnabled = false;
					//添加所有的SMID到查询结果图层中去。
					layer.Selection.AddRange(smIDs.ToArray());
					// Highlight style: fill symbol 0, light blue fill (255, 179, 179, 255) and
					// blue outline (255, 0, 0, 255).
					GeoStyle geoStyle = layer.Selection.Style;
					geoStyle.FillSymbolID = 0;
					geoStyle.FillForeColor = Color.FromArgb(255, 179, 179, 255);
					geoStyle.LineColor = Color.FromArgb(255, 0, 0, 255);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 搜索的主调度方法
		/// </summary>
		private void Search()
		{
			try
			{
                // The grid is rebuilt from the datasource first, so each search filters the full
                // list rather than the result of the previous one.
                this.InitializeDynamicSegments();
				List<DataGridViewRow> filledRows = new List<DataGridViewRow>();
				foreach (DataGridViewRow row in m_dataGridViewDynamicRelations.Rows)
				{
					string currentTextFromRow = "";
                    // The column to search is chosen by comparing the range combo's text with the
                    // header strings; when none match, the text stays empty and only an empty
                    // filter keeps the row.
                    if (this.m_toolStripComboBoxSearchRange.Text.Equals(LinearReferencingResources.String_GroupBox_RouteData))
                    {
                        currentTextFromRow = row.Cells[DynamicSegmentRole.RouteData.ToString()].Value.ToString();
                    }
                    else if (this.m_toolStripComboBoxSearchRange.Text.Equals(LinearReferencingResources.String_Lable_EventTable.TrimEnd(new char[]{':'})))
                    {
                        currentTextFromRow = row.Cells[DynamicSegmentRole.EventTable.ToString()].Value.ToString();
                    }
                    else if (this.m_toolStripComboBoxSearchRange.Text.Equals(LinearReferencingResources.String_Control_SpatialData))
                    {
                        currentTextFromRow = row.Cells[DynamicSegmentRole.SpatialData.ToString()].Value.ToString();
                    }
					// Case-insensitive substring match; for example filter "road" on route data
					// keeps "Roads1" and drops "Rail", and an empty filter keeps every row.
					if (currentTextFromRow.ToLower().Contains(m_toolStripTextBoxFilter.Text.ToLower()))
					{
						filledRows.Add(row);
					}
				}
                // Clearing detaches the kept rows from the grid, so the same row objects, with
                // their Tag, can be added back.
                this.m_dataGridViewDynamicRelations.Rows.Clear();
                foreach (DataGridViewRow row in filledRows)
				{
                    // Rows are re-added in their original order.
                    this.m_dataGridViewDynamicRelations.Rows.Add(row);
				}
                // Only select-all and inverse are switched off for an empty result; the delete and
                // edit controls follow the selection.
                if (this.m_dataGridViewDynamicRelations.Rows.Count == 0)
                {
                    //列表中没有任何行
                    this.m_toolStripButtonSelectAll.Enabled = false;
                    this.m_toolStripButtonInverse.Enabled = false;
                }
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
