/*
 * Lets the user pick a source dataset, a distance grid, a direction grid, a result datasource and
 * name, and a path type, then runs DistanceAnalyst.CostPath behind a progress form. On Load,
 * SetDefaultValue picks default datasources and fills each dataset list, and it guesses the
 * distance and direction grids from their names. Each datasource combo change refills the matching
 * dataset list and re-runs CheckButtonOKEnabled, which gates the OK button. OK passes DoAnalyse to
 * the progress form. DoAnalyse and the Stepped handler share m_progressForm, so progress and
 * cancellation from the analyst reach the dialog and the user's cancel reaches the analyst.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    public partial class _FormCostPath : UIForm
    {
        /// <summary>
        /// Progress window for the current run, created on each OK click and read by
        /// DistanceAnalyst_Stepped and DoAnalyse. It is null before the first click, and both
        /// readers treat null as a cancelled run.
        /// </summary>
        private FormProgressAsyn<DatasetGrid> m_progressForm;

        public _FormCostPath()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it overwrites the designer's placeholder
            // texts with resource strings.
            InitializeResources();
        }

        /// <summary>
        /// 最短路径分析窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormCostPath_Load(object sender, EventArgs e)
        {
            // Defaults are applied here on Load rather than in the constructor, so datasource and
            // dataset selection happens when the form is shown.
            SetDefaultValue();
        }

        /// <summary>
        /// 源数据数据源选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the source dataset list for the newly chosen datasource. Any exception is
            // written to the application output as a stack trace instead of reaching the user.
            try
            {
                InitializeSourceDataset();
                CheckButtonOKEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 方向图数据源选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDirectionDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitializeDirectionDataset();
                CheckButtonOKEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 距离图数据源选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDistanceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitializeDistanceDataset();
                CheckButtonOKEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 结果数据数据源选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only rebinds the result-name box to the new datasource. The OK state is
                // rechecked by the name box's TextChanged, not here.
                InitializeResultData();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 结果数据输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            // Typing a name can make the name box report IsError or become empty, and either one
            // disables OK.
            CheckButtonOKEnabled();
        }

        /// <summary>
        /// 执行最短路径分析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The form's title is passed as the progress caption. The new instance replaces
                // any earlier one, so the Stepped handler always reports to this run's window.
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<DatasetGrid>(Text, true);
                // DoWork takes DoAnalyse and hands back its DatasetGrid. The result is null on
                // failure, on cancel, or when DoAnalyse caught an exception.
                var result = m_progressForm.DoWork(DoAnalyse);
                // Only a created dataset refreshes the workspace tree for the result datasource
                // and closes the dialog with OK. A null result leaves the dialog open so the user
                // can change inputs and retry.
                if (result != null)
                {
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxResultDatasource.SelectedDatasource);
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Restores the cursor even when the run threw, so the wait cursor never sticks.
                Cursor = Cursors.Default;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Receives progress steps from DistanceAnalyst while CostPath runs and relays the message,
        /// percent and remaining time to the progress window.
        /// </summary>
        private void DistanceAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(Text, e.Message, e.Percent, e.RemainTime);
                }
                // Setting e.Cancel asks the analyst to stop. This happens when the user cancelled
                // in the progress window, or when there is no window to report to.
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Shows a wait cursor when a progress action starts and restores the default cursor when
        /// it ends. Any other action leaves the cursor unchanged.
        /// </summary>
        private void m_progressForm_ProgressActionChanged(object sender, _FormProgressBar.ProgressEventArgs e)
        {
            try
            {
                if (e.ProgressFormAction == ProgressFormAction.ProgressStart)
                {
                    Cursor = Cursors.WaitCursor;
                }
                else if (e.ProgressFormAction == ProgressFormAction.ProgressEnd)
                {
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化窗体中字符串源
        /// </summary>
        private void InitializeResources()
        {
            this.Text = SpatialAnalystResources.String_Form_CostPath_Title;
            // The source group box uses the shared TargetData caption rather than a
            // spatial-analyst string.
            this.m_groupBoxSourceData.Text = Resources.String_GroupBox_TargetData;
            this.m_groupBoxDirectionData.Text = SpatialAnalystResources.String_GroupBox_DirectionData;
            this.m_groupBoxDistanceData.Text = SpatialAnalystResources.String_GroupBox_DistanceData;
            this.m_groupBoxpathType.Text = SpatialAnalystResources.String_GroupBox_PathType;
            this.m_radioButtonCell.Text = SpatialAnalystResources.String_CostPathPathType_Cell;
            this.m_radioButtonAll.Text = SpatialAnalystResources.String_CostPathPathType_All;
            this.m_radioButtonZone.Text = SpatialAnalystResources.String_CostPathPathType_Zone;
            this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
            this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;
            this.m_labelDirectionDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelDirectionDataset.Text = Resources.String_Label_Dataset;
            this.m_labelDistanceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelDistanceDataset.Text = Resources.String_Label_Dataset;
            this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelResultDataset.Text = Resources.String_Label_Dataset;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        /// <summary>
        /// 初始化窗体数据源
        /// </summary>
        private void InitializeDatasources()
        {
            try
            {
                // Prefers the first active datasource and otherwise falls back to the workspace's
                // first datasource. If neither exists, nothing is selected and every dataset list
                // stays empty.
                Datasource defaultDatasource = null;

                //设置数据源，如存在活动数据源，则默认设置为活动数据源
                if (Application.ActiveDatasources.Length > 0)
                {
                    defaultDatasource = Application.ActiveDatasources[0];
                    this.m_comboBoxSourceDatasource.SelectedDatasource = defaultDatasource;
                    this.m_comboBoxDirectionDatasource.SelectedDatasource = defaultDatasource;
                    this.m_comboBoxDistanceDatasource.SelectedDatasource = defaultDatasource;
                    // The result combo lists only writable datasources (the designer sets
                    // IncludeReadOnly false on it). So a read-only active datasource is used for
                    // inputs only, and the result falls back to the combo's first entry. Example:
                    // active datasource read-only with one writable datasource in the workspace,
                    // so all three inputs use the read-only one and the result uses the writable
                    // one.
                    if (!defaultDatasource.IsReadOnly)
                    {
                        this.m_comboBoxResultDatasource.SelectedDatasource = defaultDatasource;
                    }
                    else if (m_comboBoxResultDatasource.Items != null && m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
                else if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    defaultDatasource = Application.ActiveApplication.Workspace.Datasources[0];
                    this.m_comboBoxSourceDatasource.SelectedDatasource = defaultDatasource;
                    this.m_comboBoxDirectionDatasource.SelectedDatasource = defaultDatasource;
                    this.m_comboBoxDistanceDatasource.SelectedDatasource = defaultDatasource;
                    // In this branch the result combo always takes its first entry, even when
                    // defaultDatasource is writable.
                    if (m_comboBoxResultDatasource.Items != null && m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }

                // Fills the three dataset lists and binds the result-name box directly after
                // selecting datasources. This is skipped when no datasource was found, because the
                // fill methods dereference SelectedDatasource.
                if (defaultDatasource != null)
                {
                    InitializeSourceDataset();
                    InitializeDistanceDataset();
                    InitializeDirectionDataset();
                    InitializeResultData();
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        private void SetDefaultValue()
        {
            //设置数据源列表中包含只读数据源
            m_comboBoxSourceDatasource.IncludeReadOnly = true;
            // Input lists must include read-only datasources before InitializeDatasources selects
            // defaults, since inputs are only read. The result combo keeps its designer setting of
            // excluding them.
            m_comboBoxDistanceDatasource.IncludeReadOnly = true;
            m_comboBoxDirectionDatasource.IncludeReadOnly = true;

            // Setting Text raises TextChanged, which runs CheckButtonOKEnabled. At this point the
            // lists are still empty, so OK stays disabled. Cell is the default path type, which
            // also matches GetComputeType's fallback.
            this.m_textBoxResultDataset.Text = "CostPathResult";
            this.m_radioButtonCell.Checked = true;
            InitializeDatasources();
            if (Application.ActiveDatasets.Length > 0)
            {
                Dataset defaultDataset = Application.ActiveDatasets[0];
                // Accepts only the four types the source list is filled with, so the preselection
                // matches an entry the list can hold.
                if (defaultDataset.Type == DatasetType.Point || defaultDataset.Type == DatasetType.Line || defaultDataset.Type == DatasetType.Region || defaultDataset.Type == DatasetType.Grid)
                {
                    this.m_comboBoxSourceDataset.SelectedDataset = defaultDataset;
                }
            }
            List<DatasetType> types = new List<DatasetType>();
            types.Add(DatasetType.Grid);
            // Replaces the first-grid default with a grid whose name hints at its role. Example:
            // with grids Elev, CostDirection and CostDistance, the direction combo gets
            // CostDirection and the distance combo gets CostDistance. If nothing matches, the
            // first grid chosen during filling stays selected.
            Dataset defaultDirectionDataset = SearchDataset(this.m_comboBoxDirectionDatasource.SelectedDatasource, types, "direction");
            if (defaultDirectionDataset != null)
            {
                this.m_comboBoxDirectionDataset.SelectedDataset = defaultDirectionDataset;
            }
            defaultDirectionDataset = SearchDataset(this.m_comboBoxDistanceDatasource.SelectedDatasource, types, "distance");
            if (defaultDirectionDataset != null)
            {
                this.m_comboBoxDistanceDataset.SelectedDataset = defaultDirectionDataset;
            }
        }

        /// <summary>
        /// 初始化源数据集
        /// </summary>
        private void InitializeSourceDataset()
        {
            try
            {
                //清空源数据数据集列表
                this.m_comboBoxSourceDataset.Items.Clear();
                //向源数据数据集列表中添加数据集
                foreach (Dataset dataset in this.m_comboBoxSourceDatasource.SelectedDatasource.Datasets)
                {
                    if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Region || dataset.Type == DatasetType.Grid)
                    {
                        this.m_comboBoxSourceDataset.Add(dataset);
                    }
                }
                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    // Selecting index 0 gives a usable default whenever the datasource has at
                    // least one eligible dataset.
                    this.m_comboBoxSourceDataset.SelectedIndex = 0;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeDirectionDataset()
        {
            try
            {
                this.m_comboBoxDirectionDataset.Items.Clear();
                foreach (Dataset dataset in this.m_comboBoxDirectionDatasource.SelectedDatasource.Datasets)
                {
                    // Direction and distance inputs accept grids only. DoAnalyse casts the
                    // selections to DatasetGrid.
                    if (dataset.Type == DatasetType.Grid)
                    {
                        this.m_comboBoxDirectionDataset.Add(dataset);
                    }
                }
                if (m_comboBoxDirectionDataset.Items.Count > 0)
                {
                    this.m_comboBoxDirectionDataset.SelectedIndex = 0;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeDistanceDataset()
        {
            try
            {
                this.m_comboBoxDistanceDataset.Items.Clear();

                foreach (Dataset dataset in this.m_comboBoxDistanceDatasource.SelectedDatasource.Datasets)
                {
                    if (dataset.Type == DatasetType.Grid)
                    {
                        this.m_comboBoxDistanceDataset.Add(dataset);
                    }
                }
                if (m_comboBoxDistanceDataset.Items.Count > 0)
                {
                    this.m_comboBoxDistanceDataset.SelectedIndex = 0;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化结果数据集
        /// </summary>
        private void InitializeResultData()
        {
            // The name box is bound to the result datasource; the property name is spelled
            // Datasoruce in the API and is used as it stands.
            this.m_textBoxResultDataset.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;
        }

        /// <summary>
        /// 查找数据集
        /// </summary>
        /// <param name="types"></param>
        /// <returns></returns>
        private Dataset SearchDataset(Datasource datasource, List<DatasetType> types, string keyword)
        {
            // Returns the first dataset in datasource order that has an allowed type and whose
            // lowercased name contains the keyword, or null when there is none, or when datasource
            // or types is null. Only the name is lowercased, so callers must pass a lowercase
            // keyword.
            Dataset dataset = null;
            if (datasource != null && types != null)
            {
                foreach (Dataset item in datasource.Datasets)
                {
                    if (types.Contains(item.Type) && item.Name.ToLower().Contains(keyword))
                    {
                        dataset = item;
                        break;
                    }
                }
            }
            return dataset;
        }

        /// <summary>
        /// 检查确认按钮是否可用
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            // Checks that each list has items, not that a dataset is actually selected. It also
            // requires a result name that is non-empty and not flagged as an error by the name
            // box.
            this.m_buttonOK.Enabled = this.m_comboBoxSourceDataset.Items.Count > 0
                && this.m_comboBoxDirectionDataset.Items.Count > 0
                && this.m_comboBoxDistanceDataset.Items.Count > 0
                && this.m_comboBoxResultDatasource.Items.Count > 0
                && !this.m_textBoxResultDataset.IsError
                && !string.IsNullOrEmpty(this.m_textBoxResultDataset.Text);
        }

        /// <summary>
        /// 进行最短路径分析
        /// </summary>
        /// <returns></returns>
        private DatasetGrid DoAnalyse()
        {
            bool success = false;
            DatasetGrid resultDataset = null;
            try
            {
                // Records the start of the cost-path function with the user-info manager. Each run
                // later records exactly one success or failure, except when an exception is
                // thrown.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SpatialAnalystGridCostPath);
                ComputeType computeType = GetComputeType();
                Dataset sourceDataset = this.m_comboBoxSourceDataset.SelectedDataset;
                // The as-cast yields null if nothing is selected or the selection is not a grid,
                // and CostPath then receives null.
                DatasetGrid disDataset = this.m_comboBoxDistanceDataset.SelectedDataset as DatasetGrid;
                DatasetGrid dirDataset = this.m_comboBoxDirectionDataset.SelectedDataset as DatasetGrid;
                // The typed name is passed through GetAvailableDatasetName, so the name actually
                // created may differ from what the user entered.
                string resultDatasetName = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxResultDataset.Text);

                DistanceAnalyst.AnalystSetting = new GridAnalystSetting()
                {
                    IsShowProgress = true
                };
                // Stepped is subscribed on the static DistanceAnalyst type, so the finally block
                // must remove it. Without that, every later run would call this handler once more.
                DistanceAnalyst.Stepped += DistanceAnalyst_Stepped;
                resultDataset = DistanceAnalyst.CostPath(sourceDataset, disDataset, dirDataset, computeType, this.m_comboBoxResultDatasource.SelectedDatasource, resultDatasetName);
                if (resultDataset != null)
                {
                    success = true;
                }

                // Three outcomes. A non-null result reports success with the created name. A null
                // result with a cancelled or missing progress form reports cancellation. Any other
                // null result reports failure.
                if (success)
                {
                    string info = string.Format(SpatialAnalystResources.String_CostPath_Successed, resultDataset.Name);
                    Application.ActiveApplication.Output.Output(info);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SpatialAnalystGridCostPath);
                }
                else if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Progress_Canceled);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SpatialAnalystGridCostPath);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CostPath_Failed);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SpatialAnalystGridCostPath);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged with the function id and leave resultDataset null, so the
                // OK click keeps the dialog open.
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.SpatialAnalystGridCostPath);
            }
            finally
            {
                DistanceAnalyst.Stepped -= DistanceAnalyst_Stepped;
            }
            return resultDataset;
        }

        private ComputeType GetComputeType()
        {
            // Cell is the fallback when no radio button is checked. The three buttons share one
            // group box, so at most one of them is checked.
            ComputeType computeType = ComputeType.Cell;
            if (this.m_radioButtonAll.Checked)
            {
                computeType = ComputeType.All;
            }
            else if (this.m_radioButtonCell.Checked)
            {
                computeType = ComputeType.Cell;
            }
            else if (this.m_radioButtonZone.Checked)
            {
                computeType = ComputeType.Zone;
            }
            return computeType;
        }
    }
}
