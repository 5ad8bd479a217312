/*
 * Collects point, line and network vector datasets in a grid, lets the user choose a target
 * datasource, a dataset name, a split mode, a tolerance and optional fields, and then calls
 * NetworkBuilder.BuildNetwork to create the network dataset. Each grid row is paired with its
 * dataset through the m_datasets dictionary, which is keyed by the row object itself; AddDataset
 * creates both halves and the removal handlers prune them. After datasets are added on load or
 * with the Add button, and after rows are removed, ComputeTolerance derives an allowed tolerance
 * range from the widest dataset bounds and seeds the tolerance box. The text-changed handler keeps
 * m_isLegal in step with that range. The OK button checks m_isLegal, rejects a name that already
 * exists in the current datasource, and only then runs BuildNetWork, whose result decides whether
 * the dialog ends.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// <para><b> 网络数据集构建窗体。 </b></para>
    /// </summary>
    public partial class _FormNetWorkBuilder : SuperMap.Desktop.UI.UIForm
    {
        #region 字段
        /// <summary>
        /// Keyed by the row object rather than by row index, so the pairing still holds after the
        /// grid is sorted or renumbered; any code that reads a grid row expects an entry to exist
        /// here.
        /// </summary>
        private Dictionary<DataGridViewRow, DatasetVector> m_datasets;// 记录 dataGridViewDatasetList 中的数据集
        /// <summary>
        /// Entries are '@'-joined strings: the first part is matched against the Dataset cell, the
        /// second against the Datasource cell, and the third part is the field name passed to the
        /// builder.
        /// </summary>
        private List<string> m_selFields;// 选择功能字段的列表

        /// <summary>
        /// Set only by SetAvailableDatasetNameNewAdd when the datasource combo changes; both the
        /// name check and BuildNetWork use it as the target datasource.
        /// </summary>
        private Datasource m_currentDatasource; //当前数据源

        /// <summary>
        /// Same '@' format as m_selFields; these may be set to null, so readers test for null
        /// before using Count.
        /// </summary>
        private List<string> m_selPointFields; //选择节点功能字段的列表
        private List<string> m_selLineFields;//选择弧段功能字段的列表

        /// <summary>
        /// Returned by BuildNetWork; it stays true unless the build does not produce a dataset.
        /// </summary>
        private bool result;

        #region 参数合理性判断
        /// <summary>
        /// Starts true and is changed only by the tolerance text handler, so before any tolerance
        /// is typed the OK button is not blocked by it.
        /// </summary>
        private bool m_isLegal;// 连接容限合法性判断
        /// <summary>
        /// Both bounds stay 0 until ComputeTolerance runs; the text handler compares against them
        /// inclusively.
        /// </summary>
        private double m_minValue;// 满足构建网络合法连接容限的最小值
        private double m_maxValue;// 满足构建网络合法连接容限的最大值
        #endregion

        /// <summary>
        /// Direction used by the next click on the Type header; the click handler flips it after
        /// each sort.
        /// </summary>
        private System.ComponentModel.ListSortDirection m_listSortDirection; // 数据集列表排序方式
        #endregion

        #region 构造函数和初始化
        /// <summary>
        /// 构建网络图的窗体
        /// </summary>
        public _FormNetWorkBuilder()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the placeholder texts that the
            // designer has just assigned.
            InitializeResources();
            m_datasets = new Dictionary<DataGridViewRow, DatasetVector>();
            m_selFields = new List<string>();
            // Stays null until the datasource combo fires SelectedIndexChanged during Load.
            m_currentDatasource = null;

            m_selPointFields = new List<string>();
            m_selLineFields = new List<string>();

            m_isLegal = true;
            m_minValue = 0;
            m_maxValue = 0;

            m_listSortDirection = System.ComponentModel.ListSortDirection.Ascending;
        }

        /// <summary>
        /// 初始化一些资源设置（如文本等）。
        /// </summary>
        private void InitializeResources()
        {
            Text = SuperMap.Desktop.Properties.AssistanceResources.String_NetFormWorkBuilder;
            m_columnNumber.HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Index;
            m_columnType.HeaderText = SuperMap.Desktop.Properties.AssistanceResources.String_NetFormWorkColumnType;
            m_columnDatasource.HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Datasource;
            m_columnDataset.HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Dataset;
            m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            m_buttonSetFieldsInfo.Text = SuperMap.Desktop.Properties.AssistanceResources.String_NetFormWorkButtonFieldsInfo;
            m_buttonOk.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            m_groupBoxNetWorkData.Text = SuperMap.Desktop.Properties.AssistanceResources.String_NetFormWorkGroupBoxNetWorkData;
            m_groupBoxSetSplitMode.Text = SuperMap.Desktop.Properties.AssistanceResources.String_NetFormWorkGroupBoxSetSplitMode;
            m_labelDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
            m_labelDataSource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
            m_labelFieldsInfo.Text = SuperMap.Desktop.Properties.AssistanceResources.String_NetFormWorkLabelFieldsInfo;
            m_labelSplitToleration.Text = SuperMap.Desktop.Properties.AssistanceResources.String_NetFormWorkLabelSplitToleration;
            m_checkBoxLinesSplit.Text = SuperMap.Desktop.Properties.AssistanceResources.String_NetFormWorkCheckBoxLinesSplit;
            m_checkBoxPointLineSplit.Text = SuperMap.Desktop.Properties.AssistanceResources.String_NetFormWorkCheckBoxPointLineSplit;
            m_checkBoxAutoCloseDialog.Text = SuperMap.Desktop.Properties.Resources.String_CheckBox_CloseDialog;
            m_toolStripButtonAdd.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Add;
            m_toolStripButtonInvert.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
            m_toolStripButtonRemove.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
            m_toolStripButtonSelectAll.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
            m_toolStripButtonAdd.Text = SuperMap.Desktop.Properties.AssistanceResources.String_CacheBuilder3D_ButtonAdd;
            m_toolStripButtonInvert.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
            m_toolStripButtonRemove.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
            m_toolStripButtonSelectAll.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void _FormNetWorkBuilder_Load(object sender, EventArgs e)
        {
            try
            {
                //初始化数据源列表
                ComboBoxItem item = null;
                // Only writable datasources are offered as targets, but every datasource is
                // wrapped in an item first; read-only ones are simply not added.
                Workspace workspace = Application.ActiveApplication.Workspace;
                for (int i = 0; i < workspace.Datasources.Count; i++)
                {
                    item = new ComboBoxItem(workspace.Datasources[i], workspace.Datasources[i].Alias);
                    if (!workspace.Datasources[i].IsReadOnly)
                    {
                        m_comboBoxDataSource.Items.Add(item);
                    }
                }
                if (m_comboBoxDataSource.Items.Count > 0)
                {
                    // Setting the index raises SelectedIndexChanged, which stores
                    // m_currentDatasource and adjusts the dataset name from the still-empty text
                    // box; the next line then replaces that name with one built from "NetDT".
                    m_comboBoxDataSource.SelectedIndex = 0;
                    // The datasource is looked up again by the selected item's text, and
                    // GetAvailableDatasetName turns "NetDT" into a name not yet used in that
                    // datasource.
                    m_textBoxDataset.Text = workspace.Datasources[m_comboBoxDataSource.SelectedItem.ToString()].Datasets.GetAvailableDatasetName("NetDT");
                }
                // Buttons start disabled; adding rows below raises RowsAdded, which enables them
                // again.
                SetEnabled(false);
                //当在工作空间管理器中，选中的是数据集时，自动添加选中数据集
                if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                {
                    //初始化视图上数据集列表
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        // Only point, line and network datasets from the workspace manager
                        // selection are taken; other selected types are ignored without a message.
                        if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Network)
                        {
                            DatasetVector datasetVector = dataset as DatasetVector;
                            AddDataset(datasetVector, datasetVector.Type);
                        }
                    }
                    if (m_dataGridViewDatasetList.Rows.Count > 0)
                    {
                        // This factor equals the lower bound used in ComputeTolerance, so the
                        // seeded value sits at the bottom of the legal range. Example: widest
                        // bounds 2500 gives a range of 0.00025 to 0.025 and a default of 0.00025.
                        double  toleranceFactor = 0.0000001;
                        double  tolerance = toleranceFactor * ComputeTolerance();
                        m_textBoxSplitToleration.Value = tolerance;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 按钮的可用及禁用时相关控件的响应
        /// </summary>
        private void SetEnabled(bool enable)
        {
            try
            {
                m_toolStripButtonSelectAll.Enabled = enable;
                m_toolStripButtonInvert.Enabled = enable;
                m_buttonOk.Enabled = enable;
                m_buttonSetFieldsInfo.Enabled = enable;
                m_toolStripButtonRemove.Enabled = enable;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加按钮响应
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The dataset browser adds rows through AddDataset; the tolerance is recomputed
                // only if at least one row exists afterward.
                ShowDatasetBrowse();
                if (m_dataGridViewDatasetList.Rows.Count > 0)
                {
                    double toleranceFactor = 0.0000001;
                    double tolerance = toleranceFactor * ComputeTolerance();
                    m_textBoxSplitToleration.Value = tolerance;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Scans every grid row's dataset for the widest Bounds.Width, stores 1e-5 and 1e-7 times
        /// that width as the maximum and minimum tolerance, pushes both bounds into the numeric
        /// box, and returns the width itself. Callers multiply the returned width by 1e-7 to get
        /// the default value.
        /// </summary>
        private double ComputeTolerance()
        {
            double maximumWidth = 0.0;
            try
            {
                // Each grid row must have an entry in m_datasets, or the lookup throws and the
                // catch leaves the bounds unchanged while still returning the width found so far.
                foreach (DataGridViewRow row in m_dataGridViewDatasetList.Rows)
                {
                    if (m_datasets[row].Bounds.Width > maximumWidth)
                    {
                        maximumWidth = m_datasets[row].Bounds.Width;
                    }
                }
                // The "0.##########" format rounds to ten decimals before converting back.
                // Example: width 1000 gives a maximum of 0.01; width 0.0001 gives a minimum of
                // 1e-11, which rounds to 0.
                m_maxValue = Convert.ToDouble((0.00001 * maximumWidth).ToString("0.##########"));
                m_textBoxSplitToleration.MaxValue = m_maxValue;
                m_minValue = Convert.ToDouble((0.0000001 * maximumWidth).ToString("0.##########"));
                m_textBoxSplitToleration.MinValue = m_minValue;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Returns 0 when the grid is empty, which makes the caller's default tolerance 0.
            return maximumWidth;
        }

        /// <summary>
        /// 弹出数据集浏览窗口
        /// </summary>
        private void ShowDatasetBrowse()
        {
            try
            {
                // The browser is limited to point, line and network types, matching the types
                // AddDataset gives icons and codes to.
                FormDatasetBrowse form = new FormDatasetBrowse();
                List<DatasetType> datasetType = new List<DatasetType>();
                datasetType.Add(DatasetType.Point);
                datasetType.Add(DatasetType.Line);
                datasetType.Add(DatasetType.Network);
                form.DatasetTypes = datasetType.ToArray();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Each returned dataset is cast to DatasetVector; the type passed to
                    // AddDataset is read from the dataset itself.
                    foreach (Dataset localData in form.ListDatasets.ToArray())
                    {
                        DatasetVector dataset = localData as DatasetVector;
                        AddDataset(dataset, dataset.Type);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 向数据集列表视图添加数据集
        /// </summary>
        /// <param name="dataset">添加的数据集</param>
        private void AddDataset(DatasetVector dataset, DatasetType datasetType)
        {
            try
            {
                // A dataset already present in the grid is skipped, so adding the same dataset
                // twice leaves one row.
                bool isAdd = false;

                foreach (DataGridViewRow row in m_dataGridViewDatasetList.Rows)
                {
                    // Compares the stored dataset with the new one using ==, so a match depends on
                    // how DatasetVector equality behaves for the two objects.
                    if (m_datasets != null && m_datasets[row] == dataset)
                    {
                        isAdd = true;
                        break;
                    }
                }

                if (!isAdd)
                {
                    int  rowCount = 0;
                    // Rows.Add raises RowsAdded before any cell or dictionary entry is filled, so
                    // that handler only touches button states.
                    m_dataGridViewDatasetList.Rows.Add();
                    rowCount = m_dataGridViewDatasetList.Rows.Count;
                    // The new row is taken as the last one; its Number cell is the 1-based row
                    // count. Example: with two rows present, the new row gets "3".
                    m_dataGridViewDatasetList[0, rowCount - 1].Value = rowCount.ToString();
                    if (datasetType == DatasetType.Point)
                    {
                        m_dataGridViewDatasetList[1, rowCount - 1].Value = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetPoint_Normal;
                        // Column 4 is the hidden type-code column: 0 for point, 1 for line, 2 for
                        // network. Clicking the Type header sorts by these codes.
                        m_dataGridViewDatasetList[4, rowCount - 1].Value = 0;
                    }
                    else if (datasetType == DatasetType.Line)
                    {
                        m_dataGridViewDatasetList[1, rowCount - 1].Value = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetLine_Normal;
                        m_dataGridViewDatasetList[4, rowCount - 1].Value = 1;
                    }
                    else if (datasetType == DatasetType.Network)
                    {
                        m_dataGridViewDatasetList[1, rowCount - 1].Value = SuperMap.Desktop.Properties.AssistanceResources.Image_DatasetNetwork_Normal;
                        m_dataGridViewDatasetList[4, rowCount - 1].Value = 2;
                    }

                    m_dataGridViewDatasetList[2, rowCount - 1].Value = dataset.Datasource.Alias;
                    m_dataGridViewDatasetList[3, rowCount - 1].Value = dataset.Name;
                    // Registers the row-to-dataset pair only after the cells are filled; every
                    // later lookup in this form goes through this entry.
                    m_datasets[m_dataGridViewDatasetList.Rows[rowCount - 1]] = dataset;
                    // Clears the selection the grid may put on a new row, so added rows start
                    // unselected and the Remove button reflects only user choices.
                    m_dataGridViewDatasetList.Rows[rowCount - 1].Selected = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 全选按钮
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < m_dataGridViewDatasetList.Rows.Count; i++)
                {
                    // Each row is selected one by one; SelectionChanged then enables the Remove
                    // button.
                    m_dataGridViewDatasetList.Rows[i].Selected = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择相反按钮
        /// </summary>
        private void m_toolStripButtonInvert_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < m_dataGridViewDatasetList.Rows.Count; i++)
                {
                    // Flips each row's own selection state, so selected rows become unselected and
                    // the rest become selected.
                    m_dataGridViewDatasetList.Rows[i].Selected = !m_dataGridViewDatasetList.Rows[i].Selected;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除按钮
        /// </summary>
        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected rows are copied first because removing a row changes SelectedRows
                // while it is being enumerated.
                List<DataGridViewRow> rowList = new List<DataGridViewRow>();

                foreach (DataGridViewRow row in m_dataGridViewDatasetList.SelectedRows)
                {
                    rowList.Add(row);
                }

                foreach (DataGridViewRow row in rowList)
                {
                    // Rows.Remove raises RowsRemoved before the dictionary entry is dropped; that
                    // handler only looks up rows still in the grid, so the stale entry does no
                    // harm.
                    m_dataGridViewDatasetList.Rows.Remove(row);
                    m_datasets.Remove(row);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 资料集行数移除事件，刷新数据集列表显示
        /// </summary>
        private void m_dataGridViewDatasetList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // When the last row goes, the buttons are disabled, the field selections are
                // cleared and the tolerance box is reset to an unrestricted range with value 0.
                if (m_dataGridViewDatasetList.Rows.Count == 0)
                {
                    SetEnabled(false);
                    // double.MinValue is the most negative double, so together these bounds accept
                    // any value, including negative ones.
                    m_textBoxSplitToleration.MaxValue = double.MaxValue;
                    m_textBoxSplitToleration.MinValue = double.MinValue;
                    m_textBoxSplitToleration.Value = 0.0;
                    m_selFields.Clear();
                    // The per-type lists become null rather than empty; readers of these lists
                    // test for null.
                    m_selLineFields = null;
                    m_selPointFields = null;
                }
                else
                {
                    if (m_selFields.Count > 0)
                    {
                        List<string> removeList = new List<string>();
                        // Removes each selected field whose dataset and datasource no longer match
                        // any remaining row, and drops it from the per-type lists as well.
                        foreach (string fieldInfo in m_selFields)
                        {
                            string[] fieldInfos = fieldInfo.Split('@');
                            int i = 0;
                            for (; i < m_dataGridViewDatasetList.Rows.Count; i++)
                            {
                                DataGridViewRow row = m_dataGridViewDatasetList.Rows[i];
                                // Rebuilds "dataset@datasource" from the Dataset and Datasource
                                // cells to compare with the first two parts of the stored field
                                // string.
                                string dataInfo = row.Cells[3].Value.ToString() + "@" + row.Cells[2].Value.ToString();
                                string fieldsData_0_1 = fieldInfos[0] + "@" + fieldInfos[1];

                                if (dataInfo == fieldsData_0_1)
                                {
                                    break;
                                }
                            }
                            // Reaching the end of the loop without a break means no remaining row
                            // matched, so the field belongs to a removed dataset.
                            if (i >= m_dataGridViewDatasetList.Rows.Count)
                            {
                                if (m_selPointFields != null && m_selPointFields.Contains(fieldInfo))
                                {
                                    m_selPointFields.Remove(fieldInfo);
                                }

                                if (m_selLineFields != null && m_selLineFields.Contains(fieldInfo))
                                {
                                    m_selLineFields.Remove(fieldInfo);
                                }
                                removeList.Add(fieldInfo);
                            }
                        }
                        foreach (string removedField in removeList)
                        {
                            m_selFields.Remove(removedField);
                        }
                    }

                    // Renumbers the Number column from 1, so the numbers stay continuous after a
                    // removal.
                    for (int i = 0; i < m_dataGridViewDatasetList.Rows.Count; i++)
                    {
                        m_dataGridViewDatasetList[0, i].Value = Convert.ToString(i + 1);
                    }
                    // The range and default are recomputed from the remaining rows, so removing
                    // the widest dataset narrows the legal range.
                    double toleranceFactor = 0.0000001;
                    double tolerance = toleranceFactor * ComputeTolerance();
                    m_textBoxSplitToleration.Value = tolerance;   
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据集行数增加事件，用于设置相关按钮的可用性
        /// </summary>
        private void m_dataGridViewDatasetList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Enables the buttons whenever rows exist, then sets Remove according to whether any
            // row is selected.
            if (m_dataGridViewDatasetList.Rows.Count > 0)
            {
                SetEnabled(true);
                // Right after a row is added, AddDataset has not yet cleared its selection, so the
                // state set here can change again through SelectionChanged.
                if (m_dataGridViewDatasetList.SelectedRows != null && m_dataGridViewDatasetList.SelectedRows.Count > 0)
                {
                    m_toolStripButtonRemove.Enabled = true;
                }
                else
                {
                    m_toolStripButtonRemove.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Keeps the Remove button usable only while at least one row is selected.
        /// </summary>
        private void m_dataGridViewDatasetList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridViewDatasetList.SelectedRows != null && m_dataGridViewDatasetList.SelectedRows.Count > 0)
                {
                    m_toolStripButtonRemove.Enabled = true;
                }
                else
                {
                    m_toolStripButtonRemove.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 双击弹出数据集浏览窗口
        /// </summary>
        private void m_dataGridViewDatasetList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo info = m_dataGridViewDatasetList.HitTest(e.X, e.Y);
                // A hit type of None means the click landed on empty grid space rather than on a
                // cell or header, and only then does the dataset browser open.
                if (info.Type == DataGridViewHitTestType.None)
                {
                    ShowDatasetBrowse();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Drops dictionary entries whose rows the user deleted with the keyboard; it prunes only
        /// while at least one row remains in the grid.
        /// </summary>
        private void m_dataGridViewDatasetList_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                List<DataGridViewRow> deleteRowList = new List<DataGridViewRow>();
                if (m_dataGridViewDatasetList.Rows.Count > 0)
                {
                    // Entries to remove are gathered first because the dictionary cannot be
                    // changed while its keys are being enumerated.
                    foreach (DataGridViewRow row in m_datasets.Keys)
                    {
                        if (!m_dataGridViewDatasetList.Rows.Contains(row))
                        {
                            deleteRowList.Add(row);
                        }
                    }
                    foreach (DataGridViewRow row in deleteRowList)
                    {
                        m_datasets.Remove(row);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 生线相关控件的依存关系
        /// </summary>
        private void m_checkBoxLinesSplit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Line-with-line splitting forces point splitting on and locks that box, so
                // BuildNetWork never sees the lines box checked with the point box cleared.
                if (m_checkBoxLinesSplit.Checked)
                {
                    m_checkBoxPointLineSplit.Checked = true;
                    m_checkBoxPointLineSplit.Enabled = false;
                }
                else
                {
                    // Unchecking re-enables the point box but leaves it checked, so point
                    // splitting stays on until the user clears it.
                    m_checkBoxPointLineSplit.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据源切换事件
        /// </summary>
        private void m_comboBoxDataSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Every datasource change updates m_currentDatasource and adjusts the typed
                // dataset name for the new datasource.
                SetAvailableDatasetNameNewAdd();          
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 新添加时确定名称
        /// </summary>
        private void SetAvailableDatasetNameNewAdd()
        {
            try
            {
                // The combo holds ComboBoxItem objects whose Data is the Datasource; with no
                // selection both the item and the datasource stay null and nothing changes.
                ComboBoxItem item = m_comboBoxDataSource.SelectedItem as ComboBoxItem;
                Datasource datasource = null;
                if (item != null)
                {
                    datasource = item.Data as Datasource;
                    m_currentDatasource = datasource;
                }
                if (datasource != null)
                {
                    // Passes the current text as the base name, so a name already free in this
                    // datasource should be kept, and a taken one replaced with an available one.
                    m_textBoxDataset.Text = datasource.Datasets.GetAvailableDatasetName(m_textBoxDataset.Text);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///修改名称时确定名称
        /// </summary>
        private bool SetAvailableDatasetNameModified()
        {
            // Returns true when the typed name equals an existing dataset name in
            // m_currentDatasource; the OK handler then stops and leaves the focus in the name box.
            bool isExist = false;
            try
            {
                if (m_currentDatasource != null)
                {
                    string datasetName = m_textBoxDataset.Text;
                    for (int i = 0; i < m_currentDatasource.Datasets.Count; i++)
                    {
                        string datasetNameTemp = m_currentDatasource.Datasets[i].Name;
                        // The comparison uses string.Equals, so it is ordinal and case-sensitive.
                        if (datasetNameTemp.Equals(datasetName))
                        {
                            // A message box shown with text only has a single OK button, so on a
                            // name match this branch is taken and the text box is focused with its
                            // text selected.
                            if (MessageBox.Show(SuperMap.Desktop.Properties.AssistanceResources.String_NetFormWorkIsExistMessage) == DialogResult.OK)
                            {
                                m_textBoxDataset.Focus();
                                m_textBoxDataset.SelectionStart = m_textBoxDataset.Text.Length;
                                m_textBoxDataset.SelectAll();
                                isExist = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Returns false when m_currentDatasource is null or no name matched, which lets the
            // build go ahead.
            return isExist;
        }

        /// <summary>
        /// 设置字段按钮点击事件
        /// </summary>
        private void m_buttonSetFieldsInfo_Click(object sender, EventArgs e)
        {
            try
            {
                List<DatasetVector> datasetList = new List<DatasetVector>();
                // Collects the datasets in current grid order, including rows that are not
                // selected.
                if (m_datasets != null)
                {
                    foreach (DataGridViewRow row in m_dataGridViewDatasetList.Rows)
                    {
                        // Each grid row must have an entry in m_datasets; a missing one throws and
                        // the field dialog is not shown.
                        datasetList.Add(m_datasets[row]);
                    }
                }

                if (datasetList.Count > 0)
                {
                    // The current selection is handed in so the field dialog can show it; the
                    // per-type lists are cleared when the dialog returns empty ones.
                    _FormSetFieldInfo formSetFieldInfo = new _FormSetFieldInfo(datasetList, m_selFields);
                    if (formSetFieldInfo.ShowDialog() == DialogResult.OK)
                    {
                        if (formSetFieldInfo.SelPointFieldList != null && formSetFieldInfo.SelPointFieldList.Count > 0)
                        {
                            m_selPointFields = formSetFieldInfo.SelPointFieldList;
                        }
                        else
                        {
                            m_selPointFields = null;
                        }
                        if (formSetFieldInfo.SelLineFieldList != null && formSetFieldInfo.SelLineFieldList.Count > 0)
                        {
                            m_selLineFields = formSetFieldInfo.SelLineFieldList;
                        }
                        else
                        {
                            m_selLineFields = null;
                        }
                        // m_selFields is always replaced on OK, like the per-type lists above.
                        m_selFields = formSetFieldInfo.SelFields;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Marks the typed tolerance legal only when it lies inside the inclusive range from
        /// ComputeTolerance and at least one row exists. Example: with a range of 0.0001 to 0.01,
        /// 0.005 is legal and 0.02 is not.
        /// </summary>
        private void m_textBoxSplitToleration_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty text leaves m_isLegal as it was.
                if (m_textBoxSplitToleration.Text != null && !m_textBoxSplitToleration.Text.Equals(string.Empty))
                {
                    double textTolerance = Convert.ToDouble(m_textBoxSplitToleration.Text);
                    // With no rows the value is not checked at all, so m_isLegal keeps its last
                    // value.
                    if (m_dataGridViewDatasetList.Rows.Count > 0)
                    {
                        if (textTolerance <= m_maxValue && textTolerance >= m_minValue)
                        {
                            m_isLegal = true;
                        }
                        else
                        {
                            m_isLegal = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 构建网络
        /// </summary>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // An illegal tolerance makes the click do nothing, with no message shown.
                if (m_isLegal)
                {
                    // Stops when the typed name already exists in the target datasource.
                    if (!SetAvailableDatasetNameModified())
                    {
                        if (BuildNetWork())
                        {
                            // DialogResult becomes OK only after a successful build.
                            DialogResult = DialogResult.OK;
                            if (m_checkBoxAutoCloseDialog.Checked)
                            {
                                this.Close();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // This handler reports the exception message, while the other handlers report the
                // stack trace.
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 构建网络图
        /// </summary>
        private bool BuildNetWork()
        {
            DatasetVector resultset = null;
            string datasetName=null;
            // Reset on each call so a failure from an earlier attempt does not carry over.
            result = true;
            try
            {
                if (m_dataGridViewDatasetList.Rows.Count > 0)
                {
                    double tolerance;
                    NetworkSplitMode splitMode;
                    List<DatasetVector> pointDatasetList = new List<DatasetVector>();
                    List<DatasetVector> lineDatasetList = new List<DatasetVector>();
                    datasetName = m_textBoxDataset.Text;
                    // Reads the tolerance from the text box, so it uses the typed text even when
                    // that text lies outside the legal range.
                    tolerance = Convert.ToDouble(m_textBoxSplitToleration.Text);

                    // Point-only splitting is chosen only while the lines box is clear; any
                    // checked lines box selects splitting by points and lines.
                    if (m_checkBoxPointLineSplit.Checked && !m_checkBoxLinesSplit.Checked)
                    {
                        splitMode = NetworkSplitMode.LineSplitByPoint;
                    }
                    else if (m_checkBoxLinesSplit.Checked)
                    {
                        splitMode = NetworkSplitMode.LineSplitByPointAndLine;
                    }
                    else
                    {
                        splitMode = NetworkSplitMode.NoSplit;
                    }

                    // Network datasets join the line list, so they are passed to the builder as
                    // line input.
                    foreach (DataGridViewRow row in m_dataGridViewDatasetList.Rows)
                    {
                        if (m_datasets[row].Type == DatasetType.Point)
                        {
                            pointDatasetList.Add(m_datasets[row]);
                        }
                        else if (m_datasets[row].Type == DatasetType.Line)
                        {
                            lineDatasetList.Add(m_datasets[row]);
                        }
                        else if (m_datasets[row].Type == DatasetType.Network)
                        {
                            lineDatasetList.Add(m_datasets[row]);
                        }
                    }

                    // Points alone cannot build a network, so this case logs a failure message and
                    // returns false without calling the builder.
                    if (lineDatasetList.Count == 0 && pointDatasetList.Count > 0)
                    {
                        result = false;
                        string pointOnlyOneMessage = SuperMap.Desktop.Properties.AssistanceResources.String_NetWorkBuilderFailedError;
                        Application.ActiveApplication.Output.Output(pointOnlyOneMessage, InfoType.Busy);
                    }
                    else
                    {
                        // With no field selection of either kind the overload without field arrays
                        // is used.
                        if ((m_selLineFields == null || m_selLineFields.Count == 0) && (m_selPointFields == null || m_selPointFields.Count == 0))
                        {
                            resultset = NetworkBuilder.BuildNetwork(lineDatasetList.ToArray(), pointDatasetList.ToArray(), m_currentDatasource, datasetName, splitMode, tolerance);
                        }
                        else
                        {
                            string[] pointSelectedFields = null;
                            string[] lineSelectedFields = null;
                            if (m_selLineFields == null || m_selLineFields.Count == 0)
                            {
                                pointSelectedFields = GetPointFields();
                                // The missing side gets a one-element array holding null rather
                                // than an empty array.
                                lineSelectedFields = new string[] { null };
                            }
                            else if (m_selPointFields == null || m_selPointFields.Count == 0)
                            {
                                lineSelectedFields = GetLineFields();
                                pointSelectedFields = new string[] { null };
                            }
                            else
                            {
                                pointSelectedFields = GetPointFields();
                                lineSelectedFields = GetLineFields();
                            }

                            // The line fields are passed before the point fields, matching the
                            // order of the dataset arrays.
                            resultset = NetworkBuilder.BuildNetwork(lineDatasetList.ToArray(), pointDatasetList.ToArray(), lineSelectedFields, pointSelectedFields, m_currentDatasource, datasetName, splitMode, tolerance);
                        }

                        // A null result from the builder is treated as failure and logged with the
                        // dataset name.
                        if (resultset != null)
                        {
                            string outputStr = SuperMap.Desktop.Properties.AssistanceResources.String_NetWorkBuilderSuccess;
                            string info = string.Format(outputStr, datasetName);
                            Application.ActiveApplication.Output.Output(info, InfoType.Busy);
                        }
                        else
                        {
                            result = false;
                            string outputStr = SuperMap.Desktop.Properties.AssistanceResources.String_NetWorkBuilderFailed;
                            string info = string.Format(outputStr, datasetName);
                            Application.ActiveApplication.Output.Output(info, InfoType.Busy);
                        }        
                    }
                }
            }
            catch (System.Exception ex)
            {
                result = false;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Builds the point field names from the third '@' part of each m_selPointFields entry.
        /// Example: "Roads@Data@Speed" gives "Speed".
        /// </summary>
        private string[] GetPointFields()
        {
            string[] pointFileds = null;
            try
            {
                List<string> fieldNames = new List<string>();
                foreach (string selectedField in m_selPointFields)
                {
                    string[] infos = selectedField.Split('@');
                    // An entry with fewer than three '@' parts throws here; the catch logs it and
                    // the method returns null.
                    fieldNames.Add(infos[2]);
                }
                pointFileds = fieldNames.ToArray();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return pointFileds;
        }

        /// <summary>
        /// Same as GetPointFields but for m_selLineFields; it returns null when that list is null.
        /// </summary>
        private string[] GetLineFields()
        {
            string[] lineFileds = null;
            try
            {
                if (m_selLineFields != null)
                {
                    List<string> fieldNames = new List<string>();
                    foreach (string selectedField in m_selLineFields)
                    {
                        string[] infos = selectedField.Split('@');
                        fieldNames.Add(infos[2]);
                    }
                    lineFileds = fieldNames.ToArray();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return lineFileds;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets Cancel explicitly before closing, matching the DialogResult the designer
                // gave the button.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// After any sort, rewrites the Number column as 1, 2, 3… so it shows display order; the
        /// row-to-dataset pairing is unaffected because it is keyed by row.
        /// </summary>
        private void m_dataGridViewDatasetList_Sorted(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridViewDatasetList.Rows != null && m_dataGridViewDatasetList.Rows.Count > 0)
                {
                    for (int i = 0; i < m_dataGridViewDatasetList.Rows.Count; i++)
                    {
                        m_dataGridViewDatasetList[0, i].Value = Convert.ToString(i + 1);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The Type column holds images and is left unsortable by default, so clicking its header
        /// sorts by the hidden type codes in column 4 instead.
        /// </summary>
        private void m_dataGridViewDatasetList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                // The first click sorts ascending: points (0), then lines (1), then networks (2).
                m_dataGridViewDatasetList.Sort(m_dataGridViewDatasetList.Columns[4], m_listSortDirection);
                // The direction flips after each sort, so the next click on this header reverses
                // the order.
                if (m_listSortDirection == System.ComponentModel.ListSortDirection.Ascending)
                {
                    m_listSortDirection = System.ComponentModel.ListSortDirection.Descending;
                }
                else
                {
                    m_listSortDirection = System.ComponentModel.ListSortDirection.Ascending;
                }
            }
        }
        #endregion
    }
}
