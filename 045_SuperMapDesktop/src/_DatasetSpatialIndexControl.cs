/*
 * Lists vector datasets in a grid and lets the user choose a target spatial index type for each
 * one, working together with the SetSpatialIndexControl docked beside it. Datasets arrive through
 * AppendDatasetToGridView, either from a caller or from the browse dialog, and duplicates,
 * unsupported types and read-only datasets are filtered out. Each row's dataset cell carries a
 * DatasetItemInfo in its Tag, and that object is the state shared with the settings panel.
 * Selection changes push the selected rows' infos to the panel, and edits to a row's combo update
 * that row's info. Index changes made in the panel are written back into the combos of the
 * selected rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    internal partial class _DatasetSpatialIndexControl : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// When false, SelectionChanged skips rebuilding the settings panel. Select Invert clears
        /// it while it toggles rows one by one, so the panel is rebuilt once at the end instead of
        /// once per row.
        /// </summary>
        private bool m_bNeedChangGridView = true;
        /// <summary>
        /// Dataset types this control accepts. The list is handed to the browse dialog as its
        /// filter and checked again in AppendDatasetToGridView, so datasets passed in directly are
        /// filtered too.
        /// </summary>
        private List<DatasetType> m_supporttedDatasetTypes = new List<DatasetType>();
        /// <summary>
        /// Combo column for the target index type. Its items are filled per cell from each
        /// dataset's supported types, not on the column itself.
        /// </summary>
        private DataGridViewComboBoxColumn m_DatasetIndexType;
        /// <summary>
        /// Column indices returned by Columns.Add. Every cell lookup uses them, so the column order
        /// set up in the constructor can change without breaking the lookups.
        /// </summary>
        private int m_ImageColumn;
        private int m_dataSourceColumn;
        private int m_OriginalIndexColumn;
        private int m_TargetIndexColumn;

        /// <summary>
        /// Builds the four columns in order: dataset, datasource, current index, and target index.
        /// Only the target column is editable. The remaining grid events are wired in
        /// InitializeComponent.
        /// </summary>
        public _DatasetSpatialIndexControl()
        {
            this.InitializeComponent();
            this.m_supporttedDatasetTypes.Add(DatasetType.Point);
            this.m_supporttedDatasetTypes.Add(DatasetType.Line);
            this.m_supporttedDatasetTypes.Add(DatasetType.Region);
            this.m_supporttedDatasetTypes.Add(DatasetType.Text);
            this.m_supporttedDatasetTypes.Add(DatasetType.CAD);
            this.m_supporttedDatasetTypes.Add(DatasetType.LineM);
            this.m_supporttedDatasetTypes.Add(DatasetType.Network);
            this.m_supporttedDatasetTypes.Add(DatasetType.Network3D);

            this.m_toolStripButtonAdd.Image = Properties.Resources.Image_ToolButton_Add;
            this.m_toolStripButtonAdd.ToolTipText = Properties.Resources.String_ToolBar_Add;
            this.m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonSelectAll.ToolTipText = Properties.Resources.String_ToolBar_SelectAll;
            this.m_toolStripButtonSelectInvert.Image = Properties.Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripButtonSelectInvert.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;
            this.m_toolStripButtonSelectRemove.Image = Properties.Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonSelectRemove.ToolTipText = Properties.Resources.String_ToolBar_Remove;

            this.m_toolStripButtonAdd.Click += new EventHandler(this.m_toolStripButtonAdd_Click);
            this.m_toolStripButtonSelectAll.Click += new EventHandler(this.m_toolStripButtonSelectAll_Click);
            this.m_toolStripButtonSelectInvert.Click += new EventHandler(this.m_toolStripButtonSelectInvert_Click);
            this.m_toolStripButtonSelectRemove.Click += new EventHandler(this.m_toolStripButtonSelectRemove_Click);

            this.m_dataGridView.CellClick += new DataGridViewCellEventHandler(m_dataGridView_CellClick);
            this.m_dataGridView.DataError += new DataGridViewDataErrorEventHandler(m_dataGridView_DataError);

            DataGridViewImageAndTextColumn datasetColumn = new DataGridViewImageAndTextColumn();
            datasetColumn.Name = Properties.DataEditorResources.String_Dataset;
            this.m_ImageColumn = this.m_dataGridView.Columns.Add(datasetColumn);
            datasetColumn.ReadOnly = true;
            datasetColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            datasetColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            datasetColumn.Width = 105;

            DataGridViewImageAndTextColumn datasourceEngineColumn = new DataGridViewImageAndTextColumn();
            datasourceEngineColumn.Name = Properties.DataEditorResources.String_Datasource;
            this.m_dataSourceColumn = this.m_dataGridView.Columns.Add(datasourceEngineColumn);
            datasourceEngineColumn.ReadOnly = true;
            datasourceEngineColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            datasourceEngineColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            datasourceEngineColumn.Width = 105;

            DataGridViewTextBoxColumn originalIndexColumn = new DataGridViewTextBoxColumn();
            originalIndexColumn.Name = Properties.DataEditorResources.String_CurrentInedxType;
            this.m_OriginalIndexColumn = this.m_dataGridView.Columns.Add(originalIndexColumn);            
            originalIndexColumn.ReadOnly = true;
            originalIndexColumn.Width = 100;
            originalIndexColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.m_DatasetIndexType = new DataGridViewComboBoxColumn();
            this.m_DatasetIndexType.Name = Properties.DataEditorResources.String_DealIndexType;            
            this.m_DatasetIndexType.Width = 100;
            this.m_DatasetIndexType.SortMode = DataGridViewColumnSortMode.NotSortable;
            // With display style Nothing the combo cell looks like plain text and shows its
            // drop-down only while it is being edited.
            this.m_DatasetIndexType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_TargetIndexColumn = this.m_dataGridView.Columns.Add(this.m_DatasetIndexType);
            // Fill makes the target column take whatever width the three fixed-width columns leave
            // over.
            m_DatasetIndexType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Index changes made in the side panel flow back into the grid through this handler.
            this.m_setSpatialIndexControl.SpatialIndexChanged += new SetSpatialIndexControl.SpatialIndexChangedEventHandler(m_setSpatialIndexControl_SpatialIndexChanged);
        }

        /// <summary>
        /// Handling DataError keeps the grid from showing its default error dialog, for example
        /// when a combo cell holds a value that is missing from its item list.
        /// </summary>
        void m_dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// With several rows selected, any edit is ended instead of starting one on the clicked
        /// cell. Otherwise BeginEdit(false) opens the editor on the first click. The read-only
        /// columns do not enter edit mode.
        /// </summary>
        void m_dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.m_dataGridView.SelectedRows != null && this.m_dataGridView.SelectedRows.Count > 1)
            {
                this.m_dataGridView.EndEdit();
            }
            else
            {
                this.m_dataGridView.BeginEdit(false);
            }
        }

        private void m_toolStripButtonSelectRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // The loop runs backwards because each removal shrinks SelectedRows. A forward
                // index would skip rows: with 3 selected, removing index 0 shifts the others down.
                for (int i = this.m_dataGridView.SelectedRows.Count - 1; i >= 0; i--)
                {
                    this.m_dataGridView.Rows.Remove(this.m_dataGridView.SelectedRows[i]);
                }

                // Removal changes the selection, so the panel is rebuilt from whatever rows are
                // still selected.
                ReSetSpatialIndexInfo();
            }
            catch
            {
                // ignore
            }
        }

        private void m_toolStripButtonSelectInvert_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_bNeedChangGridView = false;
                // Pending combo edits are committed before the selection is toggled.
                this.m_dataGridView.EndEdit();
                for (int i = 0; i < this.m_dataGridView.Rows.Count; i++)
                {
                    if (this.m_dataGridView.Rows[i].Selected)
                    {
                        this.m_dataGridView.Rows[i].Selected = false;
                    }
                    else
                    {
                        this.m_dataGridView.Rows[i].Selected = true;
                    }
                }

                this.m_bNeedChangGridView = true;
                // One rebuild after the loop, in place of the per-row rebuilds suppressed by the
                // flag.
                this.ReSetSpatialIndexInfo();
            }
            catch
            {
                // ignore
            }
        }

        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_dataGridView.EndEdit();
                // SelectAll raises SelectionChanged, and that handler refreshes the panel, so no
                // explicit call is needed here.
                this.m_dataGridView.SelectAll();
            }
            catch
            {
                // ignore
            }
        }

        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowDatasetBrowseControl();
            }
            catch
            {
                // ignore
            }
        }

        private void ShowDatasetBrowseControl()
        {
            try
            {
                FormDatasetBrowse dlg = new FormDatasetBrowse();
                // The dialog offers only the supported types. On OK its datasets go through the
                // same filtering as any other append.
                dlg.DatasetTypes = this.m_supporttedDatasetTypes.ToArray();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Dataset[] datasets = dlg.ListDatasets.ToArray();
                    this.AppendDatasetToGridView(datasets);
                }
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Fills one row's combo with the display names of the index types the dataset supports.
        /// The items are cleared first, so calling it again does not duplicate entries.
        /// </summary>
        private void FillDatasetIndexTypeComboBox(DataGridViewComboBoxCell comboBox, DatasetVector dataset)
        {
            try
            {
                comboBox.Items.Clear();

                List<SpatialIndexType> spatialIndexTypes = CommonToolkit.DatasetWrap.GetDatasetSupportSpatialIndexTypes(dataset);
                foreach (SpatialIndexType spatialIndexType in spatialIndexTypes)
                {
                    comboBox.Items.Add(CommonToolkit.SpatialIndexTypeWrap.GetSpatialIndexTypeName(spatialIndexType));
                }
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Returns true when a row already holds a dataset with the same name and datasource alias.
        /// An empty grid returns false. An exception, such as a row without a DatasetItemInfo Tag,
        /// ends the scan and returns whatever had been found up to that point.
        /// </summary>
        private bool CheckRepeatDataset(Dataset dataset)
        {
            string datasetName, datasourceAlias;
            bool isRepeat = false;
            try
            {
                for (int i = 0; i < this.m_dataGridView.Rows.Count; i++)
                {
                    // The name is taken from the Tag's string form, while the alias comes from the
                    // dataset the Tag wraps.
                    datasetName = this.m_dataGridView[this.m_ImageColumn, i].Tag.ToString();
                    datasourceAlias = ((this.m_dataGridView[this.m_ImageColumn, i].Tag as DatasetItemInfo).Dataset as Dataset).Datasource.Alias;
                    if (dataset.Name.Equals(datasetName) && dataset.Datasource.Alias.Equals(datasourceAlias))
                    {
                        isRepeat = true;
                    }
                }
            }
            catch
            {
                //ignore
            }
            return isRepeat;
        }

        public void AppendDatasetToGridView(Dataset[] datasets)
        {
            try
            {
                int iOldRow = this.m_dataGridView.Rows.Count;
                // Clearing bChanged makes CellValueChanged ignore the combo values this method
                // sets itself, so they are not treated as user choices.
                this.bChanged = false;
                foreach (Dataset dataset in datasets)
                {
                    bool repeat = false;
                    repeat = this.CheckRepeatDataset(dataset);
                    // Duplicates and unsupported types are skipped without a message. For example,
                    // adding three datasets where one is already listed and one is read-only adds
                    // a single row.
                    if (!repeat && this.m_supporttedDatasetTypes.Contains(dataset.Type))
                    {
                        if (dataset.IsReadOnly)//过滤只读数据集
                        {
                            // The warning names the dataset as name@alias.
                            string message = string.Format(Properties.DataEditorResources.String_DatasetSpatialIndexControl_ReadOnlyDatasetError, dataset.Name + "@" + dataset.Datasource.Alias);
                            Application.ActiveApplication.Output.Output(message, InfoType.Warning);
                            continue;
                        }
                        // All cells are filled after the row is added, since the column indices
                        // address cells of an existing row.
                        int iRow = this.m_dataGridView.Rows.Add();
                        // 数据集
                        int imageIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dataset.Type);
                        this.m_dataGridView[m_ImageColumn, iRow].Value = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[imageIndex];
                        (this.m_dataGridView[m_ImageColumn, iRow] as DataGridViewImageAndTextCell).ImageValue = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[imageIndex];

                        DatasetItemInfo itemInfo = new DatasetItemInfo(dataset as DatasetVector);                        
                        this.m_dataGridView[this.m_ImageColumn, iRow].Tag = itemInfo;

                        // The item's index type starts out as the dataset's current index, so the
                        // panel first shows the existing setting.
                        itemInfo.SpatialIndexInfo.Type = (dataset as DatasetVector).SpatialIndexType;
                        (this.m_dataGridView[this.m_ImageColumn, iRow] as DataGridViewImageAndTextCell).StringValue = itemInfo.ToString();

                        // 数据源
                        int datasourceImageIndex = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);
                        (this.m_dataGridView[this.m_dataSourceColumn, iRow] as DataGridViewImageAndTextCell).ImageValue = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[datasourceImageIndex];
                        (this.m_dataGridView[this.m_dataSourceColumn, iRow] as DataGridViewImageAndTextCell).StringValue = dataset.Datasource.Alias;

                        // The current-index column is fixed text, kept for comparison with the
                        // editable target column.
                        this.m_dataGridView[this.m_OriginalIndexColumn, iRow].Value = CommonToolkit.SpatialIndexTypeWrap.GetSpatialIndexTypeName((dataset as DatasetVector).SpatialIndexType);
                        int itemCount = (this.m_dataGridView.Columns[this.m_TargetIndexColumn] as DataGridViewComboBoxColumn).Items.Count;
                        
                        DataGridViewComboBoxCell comboBox = this.m_dataGridView[this.m_TargetIndexColumn, iRow] as DataGridViewComboBoxCell;
                        FillDatasetIndexTypeComboBox(comboBox, dataset as DatasetVector);

                        // The target combo starts equal to the current index. The value must be
                        // one of the names just added by FillDatasetIndexTypeComboBox.
                        comboBox.Value = CommonToolkit.SpatialIndexTypeWrap.GetSpatialIndexTypeName((dataset as DatasetVector).SpatialIndexType);
                        // Records a function-usage event for the dataset's current index type.
                        FunctionID funId = GetFunID((dataset as DatasetVector).SpatialIndexType);
                        Application.ActiveApplication.UserInfoManage.FunctionRun(funId);
                    }
                }

                // Rows created while the grid was empty may have been selected before their Tags
                // were set, so the panel is refreshed once the rows are complete. Later appends
                // leave the existing selection as it is.
                if (iOldRow < 1)//当第一次添加时,界面更新
                {
                    this.ReSetSpatialIndexInfo();
                }
            }
            catch
            {
                //ignore
            }
        }

        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The refresh is skipped while Select Invert is toggling rows.
                if (this.m_bNeedChangGridView)
                {
                    this.ReSetSpatialIndexInfo();
                }

                // The three buttons depend on whether the grid has any rows, not on whether any
                // are selected.
                this.m_toolStripButtonSelectRemove.Enabled = this.m_dataGridView.Rows.Count > 0 ? true : false;
                this.m_toolStripButtonSelectAll.Enabled = this.m_toolStripButtonSelectRemove.Enabled;
                this.m_toolStripButtonSelectInvert.Enabled = this.m_toolStripButtonSelectRemove.Enabled;
                #region create 按钮的启用条件

                // Lets the host form re-check whether its confirm button should be enabled.
                if (this.CreateButtonEnable != null)
                {
                    this.CreateButtonEnable(sender, e);
                }
                #endregion
            }
            catch
            {
                // ignore
            }
        }

        void m_setSpatialIndexControl_SpatialIndexChanged(object sender, SpatialIndexChangedEventArgs e)
        {
            try
            {
                // Clearing bChanged keeps the combo writes below from running CellValueChanged's
                // user-edit path, which would shrink the panel to a single item.
                this.bChanged = false;
                for (int i = 0; i < this.m_dataGridView.SelectedRows.Count; i++)
                {
                    int curRow = this.m_dataGridView.SelectedRows[i].Index;
                    DataGridViewComboBoxCell comboBox = this.m_dataGridView[this.m_TargetIndexColumn, curRow] as DataGridViewComboBoxCell;
                    comboBox.Value = CommonToolkit.SpatialIndexTypeWrap.GetSpatialIndexTypeName(e.NewSpatialIndexType);
                    // The combo shows the type's name, and its Tag keeps the enum value, the same
                    // pairing CellValueChanged writes.
                    comboBox.Tag = e.NewSpatialIndexType;
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            
        }

        /// <summary>
        /// Gives callers the grid, so they can read the rows and their Tags.
        /// </summary>
        public DataGridView DataGridView
        {
            get
            {
                return this.m_dataGridView;
            }
        }

        /// <summary>
        /// Index of the column whose cell Tags hold the rows' DatasetItemInfo objects.
        /// </summary>
        public int ImageColumn
        {
            get
            {
                return this.m_ImageColumn;
            }
        }

        /// <summary>
        /// 声明form窗体的确定按钮是否启用的事件
        /// </summary>
        internal event EventHandler CreateButtonEnable;
        /// <summary>
        /// 重新设置空间索引的设置界面
        /// </summary>
        private void ReSetSpatialIndexInfo()
        {
            try
            {
                // The infos are collected in SelectedRows order. No selection gives an empty
                // array, and a row whose Tag is not a DatasetItemInfo contributes a null entry.
                DatasetItemInfo[] itemInfos = new DatasetItemInfo[this.m_dataGridView.SelectedRows.Count];
                for (int i = 0; i < this.m_dataGridView.SelectedRows.Count; i++)
                {
                    DatasetItemInfo itemInfo = this.m_dataGridView.SelectedRows[i].Cells[this.m_ImageColumn].Tag as DatasetItemInfo;
                    
                    itemInfos[i] = itemInfo;
                }
                
                this.m_setSpatialIndexControl.DataInfos = itemInfos;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);                              
            }
            
        }

        private void m_dataGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The event carries no position, so the cursor position is converted to grid
                // coordinates for the hit test.
                System.Drawing.Point LocalPoint = System.Windows.Forms.Cursor.Position;
                LocalPoint = this.m_dataGridView.PointToClient(LocalPoint);
                DataGridView.HitTestInfo info = m_dataGridView.HitTest(LocalPoint.X, LocalPoint.Y);
                // Double-clicks on headers or in the target column do not open the dialog, so
                // picking an index type is not interrupted. Empty grid area or any other column
                // opens the browse dialog.
                if (info.Type != DataGridViewHitTestType.ColumnHeader && info.ColumnIndex != this.m_TargetIndexColumn)
                {
                    this.ShowDatasetBrowseControl();
                }
            }
            catch
            {
                // ignore
            }
        }
        // funcid
        private FunctionID GetFunID(SpatialIndexType type)
        {
            // Types not listed in the switch return 0.
            FunctionID funcid = 0;
            SpatialIndexType t = type;
            switch (t)
            {
                case SpatialIndexType.None:
                    funcid = FunctionID.NormalIndex;
                    break;
                case SpatialIndexType.RTree:
                    funcid = FunctionID.RTreeIndex;
                    break;
                case SpatialIndexType.QTree:
                    funcid = FunctionID.MultiIndex;
                    break;
                case SpatialIndexType.Tile:
                    funcid = FunctionID.GridIndex;
                    break;
                case SpatialIndexType.MultiLevelGrid:
                    funcid = FunctionID.ZoreIndex;
                    break;
            }
            return funcid;
        }
        /// <summary>
        /// 内部变量用于判断选择索引类型发生变化
        /// </summary>
        bool bChanged;
        /// <summary>
        /// Runs the user-edit path only when a value change follows a dirty-state commit, and only
        /// for the target column. Programmatic changes and other columns pass through untouched.
        /// </summary>
        private void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            FunctionID funcid = 0;
            try
            {
                if (this.bChanged && e.ColumnIndex == this.m_TargetIndexColumn)
                {
                    DatasetItemInfo itemInfo = this.m_dataGridView.Rows[e.RowIndex].Cells[this.m_ImageColumn].Tag as DatasetItemInfo;

                    // The combo holds the display name, so it is converted back to the enum value.
                    // A null value throws here and is logged with usage id 0.
                    string strIndexType = this.m_dataGridView.Rows[e.RowIndex].Cells[this.m_TargetIndexColumn].Value.ToString();
                    this.m_dataGridView.Rows[e.RowIndex].Cells[this.m_TargetIndexColumn].Tag = CommonToolkit.SpatialIndexTypeWrap.GetSpatialIndexType(strIndexType);

                    itemInfo.SpatialIndexInfo.Type = CommonToolkit.SpatialIndexTypeWrap.GetSpatialIndexType(strIndexType);

                    DatasetItemInfo[] itemInfos = new DatasetItemInfo[] { itemInfo };
                    // After a per-row edit the panel shows just this row's item, not the whole
                    // selection.
                    this.m_setSpatialIndexControl.DataInfos = itemInfos;

                    funcid = GetFunID(itemInfo.SpatialIndexInfo.Type);
                    Application.ActiveApplication.UserInfoManage.FunctionRun(funcid);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex,InfoType.Exception,funcid);
            }

        }

        /// <summary>
        /// Committing as soon as the cell becomes dirty makes CellValueChanged fire when a combo
        /// item is picked, rather than when focus leaves the cell. Setting bChanged marks that
        /// change as the user's.
        /// </summary>
        private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dataGridView.IsCurrentCellDirty)
                {
                    this.bChanged = true;
                    this.m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {
                // ignore
            }
        }

        private void m_dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+A selects every row, and SelectionChanged then refreshes the panel.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    this.m_dataGridView.SelectAll();
                }
                else if (!e.Control && !e.Shift && e.KeyCode == Keys.Delete)
                {
                    // Delete removes the selected rows backwards, like the Remove button. The
                    // grid's own row deletion is turned off in InitializeComponent, so this
                    // handler is the only path.
                    for (int i = this.m_dataGridView.SelectedRows.Count - 1; i >= 0; i--)
                    {
                        this.m_dataGridView.Rows.Remove(this.m_dataGridView.SelectedRows[i]);
                    }

                    this.ReSetSpatialIndexInfo();
                }
            }
            catch
            {
                // ignore
            }
        }
    }
}
