/*
 * Converts region datasets to border-line datasets in batch. Grid rows hold a source region
 * dataset, a writable target datasource, a target dataset name and a pre-processing flag. Load
 * fills the grid from the active region datasets, and the Add button or a double-click on empty
 * grid space adds more; edits to a target datasource or name are turned into names that are free
 * in that datasource. OK runs DoWork through a progress form, calling
 * TopologyProcessing.PickupBorder once per row. The Stepped handler reads the shared
 * m_progressForm and m_currentDataset to show overall progress and to pass cancellation on. Most
 * methods catch exceptions and write the stack trace to the application output instead of
 * rethrowing.
 */
using SuperMap.Data;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Data.Topology;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ImageWrap = SuperMap.Desktop.UI.CommonToolkit.ImageWrap;
using System.Diagnostics;
using SuperMap.Mapping;
using SuperMap.Desktop.UI.Properties;
using TopologyResource = SuperMap.Desktop.Properties.TopologyResources;
using ControlsResource = SuperMap.Desktop.UI.Properties.ControlsResources;

namespace SuperMap.Desktop
{
    public partial class _FormRegionToBorderLine : UIForm
    {
        #region 变量

        /// <summary>
        /// Created anew on each OK click; DoWork, UpdateProgress and the Stepped handler read it
        /// for the cancel state and for progress updates.
        /// </summary>
        private FormProgressTotalAsyn<bool> m_progressForm;
        /// <summary>
        /// True only while ShowDatasetBrowseControl fills new rows, so CellValueChanged ignores the
        /// target datasource values written during that fill.
        /// </summary>
        private bool m_isNewRowAdded;
        /// <summary>
        /// Zero-based index of the row DoWork is processing; UpdateProgress uses it as the count of
        /// rows already finished.
        /// </summary>
        private int m_currentDataset;

        #endregion 变量

        #region 构造函数

        /// <summary>
        /// Only builds the designer controls; texts, datasource choices and rows are filled later
        /// by the Load handler.
        /// </summary>
        public _FormRegionToBorderLine()
        {
            InitializeComponent();
        }

        #endregion 构造函数

        #region 初始化控件

        /// <summary>
        /// Turns on the header checkbox of the pre-process column, which the designer leaves off,
        /// and checks auto-close by default. When called from Load the grid is still empty, so the
        /// button checks here disable most actions; Load repeats them after the rows are filled.
        /// </summary>
        private void FillControl()
        {
            try
            {
                this.m_columnPreProgress.HaveHeaderCheckBox = true;
                this.m_checkBoxAutoCloseDialog.Checked = true;

                this.CheckToolButtonEnabled();
                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder images and texts with localized resources. The error
        /// provider gives m_labelBack a permanent, non-blinking warning icon whose tooltip is the
        /// tips text, so it serves as an info hint rather than as input validation.
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                this.Text = TopologyResource.String_RegionToBorderLine;

                this.m_toolStripButtonAdd.Image = Resources.Image_ToolButton_Add;
                this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonSelectInverse.Image = Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripButtonDelete.Image = Resources.Image_ToolButton_Delete;
                this.m_toolStripButtonSettingBatch.Image = Resources.Image_ToolButton_SetBatch;
                this.m_toolStripButtonAdd.ToolTipText = Resources.String_ToolBar_Add;
                this.m_toolStripButtonSelectAll.ToolTipText = Resources.String_ToolBar_SelectAll;
                this.m_toolStripButtonSelectInverse.ToolTipText = Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonDelete.ToolTipText = Resources.String_ToolBar_Delete;
                this.m_toolStripButtonSettingBatch.ToolTipText = Resources.String_ToolBar_SetBatch;

                this.m_columnIndex.HeaderText = Resources.String_ColumnHeader_Index;
                this.m_columnSrcDataset.HeaderText = Resources.String_ColumnHeader_SourceDataset;
                this.m_columnSrcDatasource.HeaderText = Resources.String_ColumnHeader_SourceDatasource;
                this.m_columnTarDataset.HeaderText = Resources.String_ColumnHeader_TargetDataset;
                this.m_columnTarDatasource.HeaderText = Resources.String_ColumnHeader_TargetDatasource;
                this.m_columnPreProgress.HeaderText = TopologyResource.String_Column_IsPreProgress;

                this.m_errorProvider.Icon = ControlsResource.Icon_Warning;
                this.m_errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                this.m_errorProvider.SetIconAlignment(this.m_labelBack, ErrorIconAlignment.MiddleRight);
                this.m_errorProvider.SetError(this.m_labelBack, TopologyResource.String_TopoLineTipsInfo);


                this.m_checkBoxAutoCloseDialog.Text = Resources.String_CheckBox_CloseDialog;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取默认的结果数据源的别名
        /// 1、与源数据集所在数据源相同的结果数据源
        /// 2、非只读的数据源
        /// </summary>
        private string GetAvaliableDatasource(string sourceAlias)
        {
            // Chooses a target alias in this order: the source datasource's own alias if it is in
            // the target column items (the writable datasources), else the first writable active
            // datasource, else the first column item. For example, a read-only source "A" with
            // writable active "B" yields "B". An empty string is returned when no option applies.
            string alias = string.Empty;

            try
            {
                // The items come from InitializeDatasourceColumn, so that method must run before
                // this lookup or the first and last rules never match.
                for (int i = 0; i < m_columnTarDatasource.Items.Count; i++)
                {
                    if (m_columnTarDatasource.Items[i].ToString().Equals(sourceAlias))
                    {
                        alias = sourceAlias;
                        break;
                    }
                }

                // The second rule is tried only when there are active datasets; otherwise the
                // search goes straight to the column's first item.
                if (alias == string.Empty && Application.ActiveDatasets.Length > 0)
                {
                    for (int i = 0; i < Application.ActiveDatasources.Length; i++)
                    {
                        if (!Application.ActiveDatasources[i].IsReadOnly)
                        {
                            alias = Application.ActiveDatasources[i].Alias;
                            break;
                        }
                    }
                }
                // Last fallback. With no writable datasource in the workspace the alias stays
                // empty.
                if (alias == string.Empty && m_columnTarDatasource.Items.Count > 0)
                {
                    alias = m_columnTarDatasource.Items[0].ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return alias;
        }

        /// <summary>
        /// Adds one selected row for each active dataset of Region type; datasets of any other type
        /// are skipped. A single try wraps the whole loop, so an exception on one dataset also
        /// stops the rows for the datasets after it.
        /// </summary>
        private void InitializeDataGridView()
        {
            try
            {
                if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                {
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        if (dataset.Type == DatasetType.Region)
                        {
                            // Rows.Add returns the new zero-based index, and the Index column
                            // shows it plus one, so the third row reads 3.
                            int indexRow = this.m_dataGridView.Rows.Add();
                            this.m_dataGridView.Rows[indexRow].Selected = true;
                            this.m_dataGridView[this.m_columnIndex.Index, indexRow].Value = indexRow + 1;

                            int typeImageIndex = ImageWrap.GetDatasetImageIndexByType(dataset.Type);
                            int datasourceImageIndex = ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);

                            // The image-and-text cell takes the type icon both as Value and as
                            // ImageValue, while StringValue holds the dataset name that
                            // CheckRepeatDataset compares.
                            this.m_dataGridView[this.m_columnSrcDataset.Index, indexRow].Value = ImageWrap.DatasetTypeImageList.Images[typeImageIndex];
                            (this.m_dataGridView[this.m_columnSrcDataset.Index, indexRow] as DataGridViewImageAndTextCell).ImageValue = ImageWrap.DatasetTypeImageList.Images[typeImageIndex];
                            (this.m_dataGridView[this.m_columnSrcDataset.Index, indexRow] as DataGridViewImageAndTextCell).StringValue = dataset.Name;
                            // The Tag carries the dataset itself; DoWork reads it back from this
                            // cell to get the source for PickupBorder.
                            this.m_dataGridView[this.m_columnSrcDataset.Index, indexRow].Tag = dataset as DatasetVector;

                            this.m_dataGridView[this.m_columnSrcDatasource.Index, indexRow].Value = ImageWrap.DatasourceTypeImageList.Images[datasourceImageIndex];
                            (this.m_dataGridView[this.m_columnSrcDatasource.Index, indexRow] as DataGridViewImageAndTextCell).ImageValue = ImageWrap.DatasourceTypeImageList.Images[datasourceImageIndex];
                            (this.m_dataGridView[this.m_columnSrcDatasource.Index, indexRow] as DataGridViewImageAndTextCell).StringValue = dataset.Datasource.Alias;
                            // StringValue carries the source datasource alias, which
                            // CheckRepeatDataset pairs with the dataset name to find duplicates.
                            this.m_dataGridView[this.m_columnSrcDatasource.Index, indexRow].Tag = dataset.Datasource;

                            // The target datasource is looked up by the alias
                            // GetAvaliableDatasource chose, and the proposed name is one that is
                            // available in that target, derived from the source dataset's name.
                            Datasource datasource = Application.ActiveApplication.Workspace.Datasources[GetAvaliableDatasource(dataset.Datasource.Alias)];
                            this.m_dataGridView[this.m_columnTarDatasource.Index, indexRow].Value = datasource.Alias;
                            this.m_dataGridView[this.m_columnTarDataset.Index, indexRow].Value = datasource.Datasets.GetAvailableDatasetName(dataset.Name);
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
        /// Only datasources that are not read-only become choices in the target datasource combo
        /// column, in workspace order. Load runs this before the grid is filled, because the target
        /// choice and the OK check depend on these items.
        /// </summary>
        private void InitializeDatasourceColumn()
        {
            try
            {
                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    Datasource datasource = Application.ActiveApplication.Workspace.Datasources[i];
                    if (!datasource.IsReadOnly)
                    {
                        this.m_columnTarDatasource.Items.Add(datasource.Alias);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 初始化控件

        #region 控件状态更新，调起数据集浏览器，DataGridView辅助，修改数据集名称

        /// <summary>
        /// OK is enabled only when the grid has rows and at least one of them has a non-empty
        /// target datasource alias; an empty grid leaves it disabled.
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                this.m_buttonOK.Enabled = (this.m_dataGridView.RowCount > 0 && this.IsDataGridViewRowAvaliable());
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns true at the first row whose target datasource text is not empty. Any exception
        /// during the scan is logged and yields false, which disables OK.
        /// </summary>
        private bool IsDataGridViewRowAvaliable()
        {
            bool isValue = false;
            try
            {
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    if (!string.IsNullOrEmpty(row.Cells[this.m_columnTarDatasource.Index].Value.ToString()))
                    {
                        isValue = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isValue;
        }

        /// <summary>
        /// 检查工具栏上按钮是否可用
        /// </summary>
        private void CheckToolButtonEnabled()
        {
            try
            {
                // Select All and Select Inverse need at least one row, while Delete and batch
                // setting need a selection; the SelectionChanged handler applies the same rules.
                this.m_toolStripButtonSelectAll.Enabled = this.m_dataGridView.RowCount > 0;
                this.m_toolStripButtonSelectInverse.Enabled = this.m_dataGridView.RowCount > 0;
                this.m_toolStripButtonDelete.Enabled = this.m_dataGridView.SelectedRows.Count > 0;
                this.m_toolStripButtonSettingBatch.Enabled = this.m_dataGridView.SelectedRows.Count > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示数据集选择控件
        /// </summary>
        private void ShowDatasetBrowseControl()
        {
            // The browse dialog is limited to region datasets. After the user confirms, the
            // existing selection is cleared so that only the rows added now end up selected, ready
            // for batch setting.
            try
            {
                FormDatasetBrowse datasetDown = new FormDatasetBrowse()
                {
                    DatasetTypes = new List<DatasetType>() { DatasetType.Region }.ToArray()
                };

                if (datasetDown.ShowDialog() == DialogResult.OK)
                {
                    // Set before any row is written so CellValueChanged skips the target
                    // datasource cells filled below; the name is computed directly in this loop
                    // instead. The finally block clears it on every path.
                    this.m_isNewRowAdded = true;
                    foreach (DataGridViewRow row in this.m_dataGridView.SelectedRows)
                    {
                        row.Selected = false;
                    }
                    Dataset[] datasets = datasetDown.ListDatasets.ToArray();
                    foreach (Dataset dataset in datasets)
                    {
                        bool isRepeat = false;
                        // A dataset already in the grid, with the same name and source datasource
                        // alias, is not added a second time.
                        isRepeat = CheckRepeatDataset(dataset);
                        if (!isRepeat)
                        {
                            //表格里添加一行
                            int indexRow = this.m_dataGridView.Rows.Add();
                            this.m_dataGridView.Rows[indexRow].Selected = true;
                            // The row number follows the new position, so rows added after five
                            // existing ones are numbered from 6.
                            this.m_dataGridView[this.m_columnIndex.Index, indexRow].Value = indexRow + 1;

                            this.m_dataGridView.Rows[indexRow].Selected = true;

                            int typeImageIndex = ImageWrap.GetDatasetImageIndexByType(dataset.Type);
                            int datasourceImageIndex = ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);

                            this.m_dataGridView[this.m_columnSrcDataset.Index, indexRow].Value = ImageWrap.DatasetTypeImageList.Images[typeImageIndex];
                            (this.m_dataGridView[this.m_columnSrcDataset.Index, indexRow] as DataGridViewImageAndTextCell).ImageValue = ImageWrap.DatasetTypeImageList.Images[typeImageIndex];
                            (this.m_dataGridView[this.m_columnSrcDataset.Index, indexRow] as DataGridViewImageAndTextCell).StringValue = dataset.Name;
                            // Same Tag rule as in InitializeDataGridView: DoWork takes the source
                            // dataset from here.
                            this.m_dataGridView[this.m_columnSrcDataset.Index, indexRow].Tag = dataset as DatasetVector;

                            this.m_dataGridView[this.m_columnSrcDatasource.Index, indexRow].Value = ImageWrap.DatasourceTypeImageList.Images[datasourceImageIndex];
                            (this.m_dataGridView[this.m_columnSrcDatasource.Index, indexRow] as DataGridViewImageAndTextCell).ImageValue = ImageWrap.DatasourceTypeImageList.Images[datasourceImageIndex];
                            (this.m_dataGridView[this.m_columnSrcDatasource.Index, indexRow] as DataGridViewImageAndTextCell).StringValue = dataset.Datasource.Alias;
                            this.m_dataGridView[this.m_columnSrcDatasource.Index, indexRow].Tag = dataset.Datasource;

                            // The target follows the same order of preference as in
                            // InitializeDataGridView.
                            string targetAlias = this.GetAvaliableDatasource(dataset.Datasource.Alias);
                            this.m_dataGridView[this.m_columnTarDatasource.Index, indexRow].Value = targetAlias;
                            // The free name is taken from the chosen target datasource, as in
                            // InitializeDataGridView.
                            Datasource targetDatasource = Application.ActiveApplication.Workspace.Datasources[targetAlias];
                            // If the workspace lookup by the chosen alias gives null, the free
                            // name is taken from the source dataset's own datasource instead.
                            this.m_dataGridView[this.m_columnTarDataset.Index, indexRow].Value = (targetDatasource ?? dataset.Datasource).Datasets.GetAvailableDatasetName(dataset.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.m_isNewRowAdded = false;
            }
        }

        /// <summary>
        /// Walks every row and compares the dataset name and source datasource alias against the
        /// StringValue of the two source cells; a match on any row gives true, and an empty grid
        /// gives false.
        /// </summary>
        private bool CheckRepeatDataset(Dataset dataset)
        {
            string name, datasource;
            bool isValue = false;
            try
            {
                for (int i = 0; i < this.m_dataGridView.Rows.Count; i++)
                {
                    name = (this.m_dataGridView[this.m_columnSrcDataset.Index, i] as DataGridViewImageAndTextCell).StringValue;
                    datasource = (this.m_dataGridView[this.m_columnSrcDatasource.Index, i] as DataGridViewImageAndTextCell).StringValue;
                    if (dataset.Name.Equals(name) && dataset.Datasource.Alias.Equals(datasource))
                    {
                        isValue = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isValue;
        }

        /// <summary>
        /// 执行面转线
        /// </summary>
        private bool DoWork()
        {
            // Runs through the progress form started by the OK button. Rows are processed in grid
            // order, and the cancel flag is checked before each row, so a cancel stops the work
            // before the next dataset begins.
            bool isSuccessful = false;
            try
            {
                // The handler is attached for the length of this run so that PickupBorder's steps
                // update the progress form; it is detached after the loop.
                TopologyProcessing.Stepped += new SuperMap.Data.SteppedEventHandler(TopologyProcessing_Stepped);

                for (int i = 0; i < this.m_dataGridView.RowCount; i++)
                {
                    if (m_progressForm.IsCancel)
                    {
                        break;
                    }
                    // Stored before PickupBorder starts so the Stepped handler can weight this
                    // row's step percent against the rows already done.
                    m_currentDataset = i;
                    DatasetVector srcDatasetVector = m_dataGridView[this.m_columnSrcDataset.Index, i].Tag as DatasetVector;
                    string targetDatasourceAlias = this.m_dataGridView[this.m_columnTarDatasource.Index, i].Value.ToString();
                    Datasource targetDatasource = Application.ActiveApplication.Workspace.Datasources[targetDatasourceAlias];
                    string targetDatasetName = this.m_dataGridView[this.m_columnTarDataset.Index, i].Value.ToString();
                    // The row's pre-process checkbox is passed as the last argument of
                    // PickupBorder.
                    bool isPrepair = (this.m_dataGridView[this.m_columnPreProgress.Index, i] as DataGridViewCheckBoxImageAndTextCell).Checked;
                    DatasetVector datasetVector = null;
                    // When the target alias is not found in the workspace, PickupBorder is not
                    // called and the row counts as failed.
                    if (targetDatasource != null)
                    {
                        datasetVector = TopologyProcessing.PickupBorder(srcDatasetVector, targetDatasource, targetDatasetName, isPrepair);
                    }

                    // A non-null result counts as success: a message naming the source dataset is
                    // written and the workspace tree is refreshed for the target datasource. A
                    // null result writes the failure message instead.
                    if (datasetVector != null)
                    {
                        Application.ActiveApplication.Output.Output(string.Format(TopologyResource.String_RegionToBorderLineSuccess, srcDatasetVector.Name));
                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(targetDatasource);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(string.Format(TopologyResource.String_RegionToBorderLineFailed, srcDatasetVector.Name));
                    }
                }
                TopologyProcessing.Stepped -= TopologyProcessing_Stepped;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isSuccessful;
        }

        /// <summary>
        /// 修改表格中数据集的名称--重名
        /// </summary>
        private void UpdateTarDatasetName(Datasource datasource, DataGridViewRow row)
        {
            // Reads the row's current target name and replaces it with a name that is available in
            // the given datasource; batch setting calls it after changing a row's target
            // datasource.
            try
            {
                string datasetName = row.Cells[m_columnTarDataset.Index].Value.ToString();
                row.Cells[m_columnTarDataset.Index].Value = datasource.Datasets.GetAvailableDatasetName(datasetName);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 控件状态更新，调起数据集浏览器，DataGridView辅助，修改数据集名称

        #region 事件

        /// <summary>
        /// Attached in Load after the first fill; it keeps the toolbar states in step with the
        /// selection, using the same rules as CheckToolButtonEnabled.
        /// </summary>
        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_toolStripButtonSelectAll.Enabled = this.m_dataGridView.RowCount > 0;
                this.m_toolStripButtonSelectInverse.Enabled = this.m_dataGridView.RowCount > 0;
                this.m_toolStripButtonDelete.Enabled = this.m_dataGridView.SelectedRows.Count > 0;
                this.m_toolStripButtonSettingBatch.Enabled = this.m_dataGridView.SelectedRows.Count > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Opens the browse dialog, then refreshes the button states because rows may have been
        /// added.
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowDatasetBrowseControl();
                this.CheckToolButtonEnabled();
                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The grid uses full-row selection, so every row becomes selected, and SelectionChanged
        /// updates the toolbar.
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_dataGridView.SelectAll();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Each row flips its own selected state, so with three rows of which only the first is
        /// selected, rows two and three end up selected.
        /// </summary>
        private void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    row.Selected = !row.Selected;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes the selected rows, then renumbers the Index column from 1 so the numbers stay
        /// consecutive; deleting row 2 of 3 leaves rows numbered 1 and 2.
        /// </summary>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridView.SelectedRows)
                {
                    this.m_dataGridView.Rows.Remove(row);
                }
                for (int i = 0; i < this.m_dataGridView.RowCount; i++)
                {
                    this.m_dataGridView[this.m_columnIndex.Index, i].Value = i + 1;
                }
                CheckToolButtonEnabled();
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The order matters: resources first, then the target datasource items that the row
        /// filling needs, then the rows, the button states, and last the grid events. Because the
        /// events are attached after the fill, the initial rows do not trigger the value-changed or
        /// edit handlers.
        /// </summary>
        private void _FormRegionToBorderLine_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitializeResource();
                this.InitializeDatasourceColumn();
                this.FillControl();
                this.InitializeDataGridView();
                this.CheckButtonOKEnabled();
                this.CheckToolButtonEnabled();
                this.m_dataGridView.SelectionChanged += new EventHandler(m_dataGridView_SelectionChanged);
                this.m_dataGridView.MouseDoubleClick += m_dataGridView_MouseDoubleClick;
                this.m_dataGridView.CellEndEdit += new DataGridViewCellEventHandler(m_dataGridView_CellEndEdit);
                this.m_dataGridView.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Acts only on the target datasource column of a real row, outside a browse fill. It
        /// recomputes the target name so that it is free in the newly chosen datasource, falling
        /// back to the source dataset name when the name cell is empty. This handler has no try
        /// block, so its exceptions are not caught here.
        /// </summary>
        private void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (m_isNewRowAdded || e.ColumnIndex != m_columnTarDatasource.Index || e.RowIndex == -1)
            {
                return;
            }

            string targetDatasourceAlias = this.m_dataGridView[e.ColumnIndex, e.RowIndex].Value.ToString();
            Datasource datasource = Application.ActiveApplication.Workspace.Datasources[targetDatasourceAlias];
            string datasetName = this.m_dataGridView[this.m_columnTarDataset.Index, e.RowIndex].Value.ToString();
            if (string.IsNullOrEmpty(datasetName))
            {
                datasetName = (this.m_dataGridView[this.m_columnSrcDataset.Index, e.RowIndex] as DataGridViewImageAndTextCell).StringValue;
            }
            this.m_dataGridView[this.m_columnTarDataset.Index, e.RowIndex].Value = datasource.Datasets.GetAvailableDatasetName(datasetName);
        }

        /// <summary>
        /// A left double-click on empty grid space, not on a cell or column header, opens the
        /// browse dialog the same way the Add button does.
        /// </summary>
        private void m_dataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    DataGridView.HitTestInfo hitTest = m_dataGridView.HitTest(e.X, e.Y);
                    if (hitTest.Type != DataGridViewHitTestType.Cell && hitTest.Type != DataGridViewHitTestType.ColumnHeader)
                    {
                        this.ShowDatasetBrowseControl();
                        this.CheckToolButtonEnabled();
                        this.CheckButtonOKEnabled();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clicking a target datasource cell recomputes the target name for that row using the same
        /// rule as CellValueChanged: the current name, or the source name when empty, made free in
        /// the selected datasource.
        /// </summary>
        private void m_dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == m_columnTarDatasource.Index && e.RowIndex != -1)
                {
                    string targetDatasourceAlias = this.m_dataGridView[e.ColumnIndex, e.RowIndex].Value.ToString();
                    Datasource datasource = Application.ActiveApplication.Workspace.Datasources[targetDatasourceAlias];
                    string datasetName = this.m_dataGridView[this.m_columnTarDataset.Index, e.RowIndex].Value.ToString();
                    if (string.IsNullOrEmpty(datasetName))
                    {
                        datasetName = (this.m_dataGridView[this.m_columnSrcDataset.Index, e.RowIndex] as DataGridViewImageAndTextCell).StringValue;
                    }
                    this.m_dataGridView[this.m_columnTarDataset.Index, e.RowIndex].Value = datasource.Datasets.GetAvailableDatasetName(datasetName);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// After a target name is edited, the typed name is replaced with one that is available in
        /// the row's target datasource; an empty entry is replaced with the source dataset name
        /// first.
        /// </summary>
        private void m_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == m_columnTarDataset.Index)
                {
                    string targetDatasourceAlias = this.m_dataGridView[this.m_columnTarDatasource.Index, e.RowIndex].Value.ToString();
                    Datasource datasource = Application.ActiveApplication.Workspace.Datasources[targetDatasourceAlias];
                    string datasetName = this.m_dataGridView[this.m_columnTarDataset.Index, e.RowIndex].Value.ToString();
                    if (string.IsNullOrEmpty(datasetName))
                    {
                        datasetName = (this.m_dataGridView[this.m_columnSrcDataset.Index, e.RowIndex] as DataGridViewImageAndTextCell).StringValue;
                    }
                    this.m_dataGridView[this.m_columnTarDataset.Index, e.RowIndex].Value = datasource.Datasets.GetAvailableDatasetName(datasetName);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Starts the progress form titled with the dialog text and runs DoWork through it. In the
        /// finally block, with auto-close checked, DialogResult is set to OK, which closes the
        /// dialog whether the run succeeded, failed or threw; unchecked, the dialog stays open for
        /// another run.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_progressForm = UI.CommonToolkit.CreateProgressFormTotal<bool>(this.Text, true);
                m_progressForm.DoWork(DoWork);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (this.m_checkBoxAutoCloseDialog.Checked)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Overall percent = (finished rows + current step percent / 100) / row count * 100. For
        /// example, with 4 rows, row index 1 at 50% gives (1 + 0.5) / 4 * 100 = 37.5, which
        /// Convert.ToInt32 rounds to the even 38. Nothing is updated once the progress form is
        /// cancelled.
        /// </summary>
        private void UpdateProgress(SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null && !m_progressForm.IsCancel)
                {
                    int total = m_dataGridView.RowCount;
                    int totalPercent = Convert.ToInt32(((m_currentDataset + e.Percent / 100.0) / total) * 100);

                    UpdateProgressValue(totalPercent, total, e.Percent, e.Title);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Builds the subtask text from the current step percent and the total text from the
        /// overall percent and row count, then passes both to the progress form with TimeSpan.Zero
        /// as the last argument.
        /// </summary>
        private void UpdateProgressValue(int totalPercent, int total, int currentPercent, string title)
        {
            try
            {
                string subInfoText = string.Format(Resources.String_Message_SubProgress, currentPercent);
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, subInfoText, currentPercent, string.Format(Resources.String_Message_TotalProgress, totalPercent, total), totalPercent, TimeSpan.Zero);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Forwards each step to the progress display. Setting e.Cancel when the progress form is
        /// missing or cancelled asks the running PickupBorder to stop; DoWork's own check before
        /// each row then keeps later rows from starting.
        /// </summary>
        private void TopologyProcessing_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    UpdateProgress(e);
                }

                if (m_progressForm == null || m_progressForm.IsCancel)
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
        /// The batch dialog starts from the first row's target datasource and pre-process flag,
        /// even when that row is not selected. On OK, every selected row gets the chosen datasource
        /// alias, a name that is free in that datasource, and the chosen pre-process flag.
        /// </summary>
        private void m_toolStripButtonSettingBatch_Click(object sender, EventArgs e)
        {
            try
            {
                Datasource targetDatasource = Application.ActiveApplication.Workspace.Datasources[this.m_dataGridView[this.m_columnTarDatasource.Index, 0].Value.ToString()];
                bool IsPreProgress = (this.m_dataGridView[this.m_columnPreProgress.Index, 0] as DataGridViewCheckBoxImageAndTextCell).Checked;
                _FormRegionToBorderLineSetBatch regionToBorderLineSetBatch = new _FormRegionToBorderLineSetBatch(targetDatasource, IsPreProgress);
                if (regionToBorderLineSetBatch.ShowDialog() == DialogResult.OK)
                {
                    foreach (DataGridViewRow row in this.m_dataGridView.SelectedRows)
                    {
                        row.Cells[this.m_columnTarDatasource.Index].Value = regionToBorderLineSetBatch.TargetDatasource.Alias;
                        this.UpdateTarDatasetName(regionToBorderLineSetBatch.TargetDatasource, row);
                        (row.Cells[this.m_columnPreProgress.Index] as DataGridViewCheckBoxImageAndTextCell).Checked = regionToBorderLineSetBatch.IsPreProgress;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Closes the form; the designer also makes this the form's Cancel button, with a
        /// DialogResult of Cancel.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion 事件
    }
}
