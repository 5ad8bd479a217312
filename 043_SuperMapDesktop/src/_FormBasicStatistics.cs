/*
 * Runs basic statistics on a grid dataset picked through a datasource combo box and a dataset
 * combo box, and shows the minimum, maximum, mean, standard deviation and variance in read-only
 * numeric boxes. On load it limits the dataset list to grids, selects the first active datasource
 * or else the first item, and calls the datasource handler directly so the dataset list is filled
 * before the buttons are checked. Changing the datasource refills the dataset list and prefers an
 * active grid from that datasource, while changing the dataset resets every result box to zero.
 * The Statistics and histogram buttons are enabled only while a dataset is selected, and most
 * handlers catch exceptions and write them to the application output at debug level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Analyst.SpatialAnalyst;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal partial class _FormBasicStatistics : SuperMap.Desktop.UI.UIForm
    {
        public _FormBasicStatistics()
        {
            InitializeComponent();
            // Setup that reads the active datasources and datasets is deferred to the Load event
            // instead of running in the constructor.
            this.Load += new System.EventHandler(_FormBasicStatistics_Load);
        }

        #region 事件

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormBasicStatistics_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.InitializeResources();

                // The type filter is set before any datasource is given to the dataset combo box,
                // so it already applies when that list is filled in the steps below.
                this.m_comboBoxDataset.DatasetTypes = new DatasetType[] { SuperMap.Data.DatasetType.Grid };
                if (this.m_comboBoxDatasource.Items.Count > 0)
                {
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        this.m_comboBoxDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                    }
                    else
                    {
                        this.m_comboBoxDatasource.SelectedIndex = 0;
                    }
                    // Called directly so the dataset list gets filled even if the selection above
                    // raised no SelectedIndexChanged, as when that item was already selected; the
                    // handler does not use either argument.
                    m_comboBoxDatasource_SelectedIndexChanged(null, null);
                }

                // With no grid dataset to choose, the result boxes are blanked instead of showing
                // zeros, so no result is implied.
                if (this.m_comboBoxDataset.Items.Count == 0)
                {
                    this.m_textBoxMaxValue.Text = String.Empty;
                    this.m_textBoxMinValue.Text = String.Empty;
                    this.m_textBoxMean.Text = String.Empty;
                    this.m_textBoxStandardDeviation.Text = String.Empty;
                    this.m_textBoxVariance.Text = String.Empty;
                }
                // Also needed when the datasource list is empty, because then the datasource
                // handler never ran and the buttons were never updated.
                this.CheckOKButtonEnable();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Debug);
            }
        }

        /// <summary>
        /// 初始化多国语
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_BasicStatistics;
                this.m_groupBoxData.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_SourceData;
                this.m_labelDatasource.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_Datasource;
                this.m_labelDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_groupBoxStatisticsResult.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_StatisticsResult;
                this.m_labelMaxValue.Text = SuperMap.Desktop.Properties.Resources.String_Label_MaxValue;
                this.m_labelMinValue.Text = SuperMap.Desktop.Properties.Resources.String_Label_MinValue;
                this.m_labelMean.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_Mean;
                this.m_labelStandardDeviation.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_StandardDeviation;
                this.m_labelVariance.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Variance;
                this.m_buttonGraphHistogram.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_GraphHistogram;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Statistics;
                this.m_buttonCancel.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Button_Close;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Debug);
            }
        }

        /// <summary>
        /// 选择数据源变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Assigning the datasource refills the dataset list; the selection made below can
                // raise the dataset handler, which resets the results.
                this.m_comboBoxDataset.Datasource = this.m_comboBoxDatasource.SelectedDatasource;
                if (this.m_comboBoxDataset.Items.Count > 0)
                {
                    List<DatasetType> datasetType = new List<DatasetType> { DatasetType.Grid };

                    SuperMap.Data.Dataset dataset = null;
                    // Takes the first active dataset that is a grid and belongs to the selected
                    // datasource. For example, if the datasource holds grids A and B and only B is
                    // active, B is selected; with no match the first list item is used.
                    foreach (var item in Application.ActiveDatasets)
                    {
                        // The list is the type filter, so adding a type to it widens which active
                        // datasets can be preselected.
                        if (datasetType.Contains(item.Type) && this.m_comboBoxDatasource.SelectedDatasource == item.Datasource)
                        {
                            dataset = item;
                            break;
                        }
                    }

                    if (dataset != null)
                    {
                        this.m_comboBoxDataset.SelectedDataset = dataset;
                    }
                    else
                    {
                        this.m_comboBoxDataset.SelectedIndex = 0;
                    }
                }

                // Runs whether or not the new datasource had any datasets, so the buttons turn off
                // when the list is empty.
                this.CheckOKButtonEnable();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Debug);
            }
        }

        /// <summary>
        /// 选择数据集变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDataset_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Every dataset change zeroes the results, so figures from the previous dataset
                // never appear next to the newly selected one.
                this.m_textBoxMaxValue.Value = 0;
                this.m_textBoxMinValue.Value = 0;
                this.m_textBoxMean.Value = 0;
                this.m_textBoxStandardDeviation.Value = 0;
                this.m_textBoxVariance.Value = 0;
                this.CheckOKButtonEnable();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Debug);
            }
        }

        /// <summary>
        /// "OK"按钮被按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            this.BasicStatistics();
        }

        /// <summary>
        /// "Cancel"按钮被按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            // DialogResult is set here as well as on the button in the designer, and the form is
            // then closed explicitly.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 直方图按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonGraphHistogram_Click(object sender, System.EventArgs e)
        {
            // The cursor is restored after the try/catch, so an exception does not leave the wait
            // cursor showing.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                bool runAnalyst = true;
                var grid = this.m_comboBoxDataset.SelectedDataset as DatasetGrid;
                // A grid more than 3000 cells wide or high asks for confirmation first. For
                // example, a 3001 by 10 grid prompts, while a 3000 by 3000 grid does not; any
                // answer other than Yes skips the histogram.
                if (grid.Width > 3000 || grid.Height > 3000)
                {
                    if (MessageBox.Show(string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_IsStatisticContinue, grid.Name), UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        runAnalyst = false;
                    }
                }
                if (runAnalyst)
                {
                    // The histogram form is modal, so this handler resumes only after the user
                    // closes it.
                    _FormGraphHistogram fromGraphHistgram = new _FormGraphHistogram(this.m_comboBoxDataset.SelectedDataset as DatasetGrid);
                    fromGraphHistgram.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Debug);
            }

            this.Cursor = Cursors.Default;
        }

        #endregion 事件

        #region 基本统计分析

        /// <summary>
        /// 基本统计分析
        /// </summary>
        private void BasicStatistics()
        {
            // Same cursor pattern as the histogram handler: wait cursor during analysis and
            // default cursor after the catch.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                BasicStatisticsAnalystResult result = null;
                var dataset = this.m_comboBoxDataset.SelectedDataset as DatasetGrid;
                if (dataset != null)
                {
                    //记录用户使用基本统计分析量算
                    Application.ActiveApplication.UserInfoManage.FunctionStart(SuperMap.Desktop.FunctionID.Statistics);
                    // Usage tracking is started only when a grid is selected, just before the
                    // analysis, and is closed below as success or failure depending on whether a
                    // result came back.
                    result = StatisticsAnalyst.BasicStatistics(dataset);
                }
                if (result != null)
                {
                    this.m_textBoxMinValue.Value = result.Min;
                    this.m_textBoxMaxValue.Value = result.Max;
                    this.m_textBoxMean.Value = result.Mean;
                    this.m_textBoxStandardDeviation.Value = result.StandardDeviation;
                    // Variance is derived as the square of the standard deviation and not read
                    // from the result: a standard deviation of 2.5 shows a variance of 6.25.
                    this.m_textBoxVariance.Value = Math.Pow(result.StandardDeviation, 2);

                    // The dataset name fills the placeholder of the localized success message
                    // written to the output window.
                    string output = String.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_BasicStatistics_Successed, dataset.Name);
                    Application.ActiveApplication.Output.Output(output);

                    //记录功能使用信息
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(SuperMap.Desktop.FunctionID.Statistics);
                }
                else
                {
                    // A null result from the analyst is reported as a failure, both in the output
                    // window and in the usage record.
                    string output = String.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_BasicStatistics_Failed, dataset.Name);
                    Application.ActiveApplication.Output.Output(output);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(SuperMap.Desktop.FunctionID.Statistics);
                }
            }
            catch (System.Exception ex)
            {
                // Unlike the other handlers, this one passes the whole exception and the
                // statistics function id to the output, not just the stack trace.
                Application.ActiveApplication.Output.Output(ex, InfoType.Debug, SuperMap.Desktop.FunctionID.Statistics);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 检查"ok"按钮是否可用
        /// </summary>
        private void CheckOKButtonEnable()
        {
            try
            {
                // The Statistics button's state depends only on whether a dataset is selected, and
                // the histogram button copies it on the next line.
                this.m_buttonOK.Enabled = this.m_comboBoxDataset.SelectedDataset == null ? false : true;
                this.m_buttonGraphHistogram.Enabled = this.m_buttonOK.Enabled;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Debug);
            }
        }

        #endregion 基本统计分析
    }
}
