/*
 * Runs a dialog that gathers the inputs for zonal statistics over a raster value dataset and then
 * runs the analysis with progress reporting. On load it fills the value, zone and output
 * datasource pickers from the application's active datasources. Each datasource change flows into
 * its dataset list, then into the zone field list, and ends in a recheck of the OK button. Every
 * selection and text change calls CheckOkButtonEnable, which keeps OK disabled until the inputs
 * agree. On OK, the click handler fills m_parameter and m_progressForm before DoAnalyse runs
 * through the progress form, and StatisticsAnalyst_Stepped reads m_progressForm to report progress
 * and request cancellation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _FormZonalStatistic : UIForm
    {
        /// <summary>
        /// Created in the OK handler just before the analysis starts and read by
        /// StatisticsAnalyst_Stepped; while it is null, every progress step asks the analysis to
        /// cancel.
        /// </summary>
        private FormProgressAsyn<ZonalStatisticsAnalystResult> m_progressForm;
        /// <summary>
        /// Shows the duplicate-name error icon beside either output name box; both TextChanged
        /// handlers share this one provider.
        /// </summary>
        private ErrorProvider m_errorProvider;
        /// <summary>
        /// 参数信息
        /// </summary>
        private ZonalStatisticsAnalystParameter m_parameter;
        /// <summary>
        /// InitializeComponent must run first so the controls exist; all data-dependent setup waits
        /// for the Load event.
        /// </summary>
        public _FormZonalStatistic()
        {
            InitializeComponent();
            m_errorProvider = new ErrorProvider();
            Load += _FormZonalStatistic_Load;
        }

        /// <summary>
        /// Order matters here: the dataset type filters and field types are set before any
        /// datasource is selected, so the dataset lists built by the SelectedIndexChanged handlers
        /// are already filtered.
        /// </summary>
        private void _FormZonalStatistic_Load(object sender, EventArgs e)
        {
            try
            {
                // 国际化资源
                InitializeResources();

                // These default names are set while the boxes have no focus, so the TextChanged
                // handlers skip the duplicate-name check and only recheck the OK button.
                m_textBoxOutputDataset.Text = "ZonalRaster";
                m_textBoxTableDataset.Text = "ZonalTabular";

                //统计字段格式为int
                m_comboBoxZonalField.FieldTypes = new FieldType[] { FieldType.Int32 };

                //信息面数据集类型为面和栅格
                DatasetType[] filterTypes = new DatasetType[] { DatasetType.Region, DatasetType.Grid };
                // Region and Grid datasets are both accepted as zones; a Grid zone needs no field,
                // which CheckOkButtonEnable also allows.
                m_comboBoxZonalDataset.DatasetTypes = filterTypes;
                //值数据集只支持栅格
                filterTypes = new DatasetType[] { DatasetType.Grid };
                m_comboBoxValueDataset.DatasetTypes = filterTypes;

                // 获取可用（可写）且是当前数据源的数据源
                Datasource activeDatasource = null, activeReadyWriteDatasource = null;
                // activeDatasource ends up as the first writable datasource, or the last one
                // visited if none is writable. For example, with [A read-only, B writable, C],
                // both variables become B; with [A read-only, C read-only], activeDatasource is C
                // and activeReadyWriteDatasource stays null.
                foreach (Datasource datasource in SuperMap.Desktop.Application.ActiveDatasources)
                {
                    activeDatasource = datasource;
                    if (!datasource.IsReadOnly)
                    {
                        activeReadyWriteDatasource = datasource;
                        break;
                    }
                }

                // 初始化值数据数据源
                if (m_comboBoxValueDatasource.Items.Count > 0)
                {
                    // 选中值数据所在数据源
                    if (activeDatasource != null)
                    {
                        // The handler is still called directly afterwards, whether or not this
                        // assignment raised SelectedIndexChanged. This is safe because the
                        // handlers never read sender or e.
                        m_comboBoxValueDatasource.SelectedDatasource = activeDatasource;
                    }
                    else
                    {
                        m_comboBoxValueDatasource.SelectedIndex = 0;
                    }
                    // 显示值数据集
                    m_comboBoxValueDatasource_SelectedIndexChanged(null, null);
                }

                // 初始化信息面数据源
                if (m_comboBoxZonalDatasource.Items.Count > 0)
                {
                    // 选中信息面数据所在数据源
                    if (activeDatasource != null)
                    {
                        m_comboBoxZonalDatasource.SelectedDatasource = activeDatasource;
                    }
                    else
                    {
                        m_comboBoxZonalDatasource.SelectedIndex = 0;
                    }
                    // 显示信息面数据集
                    m_comboBoxZonalDatasource_SelectedIndexChanged(null, null);
                }

                // 初始化结果数据集数据源
                if (m_comboBoxOutputDatasource.Items.Count > 0)
                {
                    // 选中输出数据所在数据源
                    if (activeReadyWriteDatasource != null)
                    {
                        // Output goes to a writable datasource when one is active; otherwise the
                        // first list entry is used, and that list is built with IncludeReadOnly
                        // set to false.
                        m_comboBoxOutputDatasource.SelectedDatasource = activeReadyWriteDatasource;
                    }
                    else
                    {
                        m_comboBoxOutputDatasource.SelectedIndex = 0;
                    }
                    // 显示输出数据集
                    m_comboBoxOutputDatasource_SelectedIndexChanged(null, null);
                }

                // Shows the pixel format rule for zone grids next to the zone dataset picker,
                // matching the filter applied in m_comboBoxZonalDatasource_SelectedIndexChanged.
                m_comboBoxZonalDataset.Information = SpatialAnalystResources.String_ZonalStatistic_PixelFormatInfo;
                // Defaults are ignore NoValue on and the Mean statistic; the user can change
                // either before pressing OK.
                m_checkBoxNoValue.Checked = true;
                m_comboBoxStatisticMode.SelectedStatisticsMode = GridStatisticsMode.Mean;

                this.CheckOkButtonEnable();
            }
            catch (Exception exception)
            {
                // Any failure during load is only written to the output window as a stack trace,
                // so the dialog still opens, perhaps with empty pickers.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 国际资源化
        /// </summary>
        private void InitializeResources()
        {
            // Overwrites the placeholder texts from the designer with localized strings; a failure
            // here leaves the placeholders in place and is only logged.
            try
            {
                this.Text = SpatialAnalystResources.String_ZonalStatistic;
                this.m_groupBoxZonalData.Text = SpatialAnalystResources.String_ZonalStatistic_ZonalData;
                this.m_labelZonalDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelZonalDataset.Text = Resources.String_Label_Dataset;
                this.m_labelZonalField.Text = SpatialAnalystResources.String_Label_StatisticFeild;
                this.m_groupBoxValueData.Text = SpatialAnalystResources.String_ZonalStatistic_ValueData;
                this.m_labelValueDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelValueDataset.Text = Resources.String_Label_Dataset;
                this.m_groupBoxResultSetting.Text = Resources.String_GroupBox_ParamSetting;
                this.m_labelStatisticMode.Text = SpatialAnalystResources.String_Label_StatisticType;
                this.m_checkBoxNoValue.Text = SpatialAnalystResources.String_IgnoreNoValue;
                this.m_groupBoxResult.Text = Resources.String_GroupBox_ResultData;
                this.m_labelOutputDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelOutputDataset.Text = SpatialAnalystResources.String_Label_StatisticResult_Grid;
                this.m_labelTableDataset.Text = SpatialAnalystResources.String_Label_StatisticResult_Tabular;
                this.m_buttonOk.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rebuilds the zone dataset list for the chosen datasource, removes grids with unsupported
        /// pixel formats, and then selects a default entry.
        /// </summary>
        private void m_comboBoxZonalDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // 显示信息面数据集
                m_comboBoxZonalDataset.Datasource = m_comboBoxZonalDatasource.SelectedDatasource;
                // 信息面数据集的PixelFormat只能是1、4、８、16Bit
                List<PixelFormat> supportedPixelFormats = new List<PixelFormat>() { PixelFormat.UBit1, PixelFormat.UBit4, PixelFormat.UBit8, PixelFormat.UBit16 };
                // Walks backwards so RemoveAt does not shift the items still to be checked. With
                // items [grid UBit8, grid of another format, region], index 2 is kept because it
                // is not a grid, index 1 is removed, and index 0 is kept.
                for (int i = m_comboBoxZonalDataset.Items.Count - 1; i >= 0; i--)
                {
                    // Non-grid items such as Region datasets give null here and are never removed.
                    DatasetGrid currentDataset = (m_comboBoxZonalDataset.Items[i] as ComboBoxItem).Data as DatasetGrid;
                    if (currentDataset != null && !supportedPixelFormats.Contains(currentDataset.PixelFormat))
                    {
                        m_comboBoxZonalDataset.Items.RemoveAt(i);
                    }
                }

                // 选定当前可用的信息面数据集
                List<Dataset> listZoneDatasets = new List<Dataset>();
                // Snapshots the datasets that survived the filter so the active datasets can be
                // matched against them.
                for (int i = 0; i < m_comboBoxZonalDataset.Items.Count; i++)
                {
                    Dataset currentDataset = (m_comboBoxZonalDataset.Items[i] as ComboBoxItem).Data as Dataset;
                    listZoneDatasets.Add(currentDataset);

                }
                if (m_comboBoxZonalDataset.Items.Count > 0)
                {
                    Dataset currentDataset = null;
                    // Prefers the first active dataset that is also in the filtered list; if none
                    // matches, the first list entry is selected.
                    foreach (Dataset petationDataset in SuperMap.Desktop.Application.ActiveDatasets)
                    {
                        if (listZoneDatasets.Contains(petationDataset))
                        {
                            currentDataset = petationDataset;
                            break;
                        }
                    }

                    if (currentDataset != null)
                    {
                        m_comboBoxZonalDataset.SelectedDataset = currentDataset;
                    }
                    else
                    {
                        m_comboBoxZonalDataset.SelectedIndex = 0;
                    }
                }

                this.CheckOkButtonEnable();
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Turns on the field picker only for vector zones and reloads its fields from the selected
        /// dataset; for a Grid zone the picker is disabled and its dataset is set to null.
        /// </summary>
        private void m_comboBoxZonalDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DatasetVector datasetVector = m_comboBoxZonalDataset.SelectedDataset as DatasetVector;
                // FieldTypes was limited to Int32 during load, so only integer fields are offered
                // here.
                m_comboBoxZonalField.Enabled = datasetVector != null ? true : false;
                m_comboBoxZonalField.Dataset = datasetVector;
                if (m_comboBoxZonalField.Items.Count > 0)
                {
                    m_comboBoxZonalField.SelectedIndex = 0;
                }

                this.CheckOkButtonEnable();
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fills the value dataset list, which holds only Grid datasets after the filter set at
        /// load, and then picks a default.
        /// </summary>
        private void m_comboBoxValueDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // 显示值数据集
                m_comboBoxValueDataset.Datasource = m_comboBoxValueDatasource.SelectedDatasource;

                // 只支持栅格值数据集
                List<DatasetType> filterTypes = new List<DatasetType>() { DatasetType.Grid };
                if (m_comboBoxValueDataset.Items.Count > 0)
                {
                    Dataset currentDataset = null;
                    // Picks the first active dataset whose type is Grid, with no check that it
                    // lies in the chosen datasource; if none is active, the first list entry is
                    // selected.
                    foreach (Dataset dataset in SuperMap.Desktop.Application.ActiveDatasets)
                    {
                        if (filterTypes.Contains(dataset.Type))
                        {
                            currentDataset = dataset;
                            break;
                        }
                    }

                    if (currentDataset != null)
                    {
                        m_comboBoxValueDataset.SelectedDataset = currentDataset;
                    }
                    else
                    {
                        m_comboBoxValueDataset.SelectedIndex = 0;
                    }
                }

                this.CheckOkButtonEnable();
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The two output name boxes are usable only while a value dataset is selected.
        /// </summary>
        private void m_comboBoxValueDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Dataset dataset = m_comboBoxValueDataset.SelectedDataset;
                m_textBoxOutputDataset.Enabled = dataset != null;
                m_textBoxTableDataset.Enabled = dataset != null;

                this.CheckOkButtonEnable();
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Binds both name boxes to the output datasource combo; this binding is what their IsError
        /// state, read by CheckOkButtonEnable, depends on.
        /// </summary>
        private void m_comboBoxOutputDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_textBoxOutputDataset.ComboboxDatasource = m_comboBoxOutputDatasource;
                m_textBoxTableDataset.ComboboxDatasource = m_comboBoxOutputDatasource;
                this.CheckOkButtonEnable();
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The duplicate check runs only while the user is typing in this box, so text set by code
        /// does not raise an error icon.
        /// </summary>
        private void m_textBoxOutputDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxOutputDataset.Focused)
                {
                    // 检查名字重复
                    if (m_textBoxOutputDataset.Text.Equals(m_textBoxTableDataset.Text))
                    {
                        m_errorProvider.SetError(m_textBoxOutputDataset, SpatialAnalystResources.String_ZonalStatistic_ErrorSameName);
                        m_errorProvider.SetIconAlignment(m_textBoxOutputDataset, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        // Clear removes the error from both boxes, not only this one, so fixing
                        // the name in either box clears both icons.
                        m_errorProvider.Clear();
                    }
                }
                this.CheckOkButtonEnable();
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirrors m_textBoxOutputDataset_TextChanged, with the error icon placed beside the table
        /// name box.
        /// </summary>
        private void m_textBoxTableDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxTableDataset.Focused)
                {
                    if (m_textBoxOutputDataset.Text.Equals(m_textBoxTableDataset.Text))
                    {
                        m_errorProvider.SetError(m_textBoxTableDataset, SpatialAnalystResources.String_ZonalStatistic_ErrorSameName);
                        m_errorProvider.SetIconAlignment(m_textBoxTableDataset, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        m_errorProvider.Clear();
                    }
                }
                this.CheckOkButtonEnable();
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 后台执行
        /// </summary>
        /// <returns></returns>
        private ZonalStatisticsAnalystResult DoAnalyse()
        {
            // Runs inside the progress form's DoWork. Any exception is logged here and the method
            // returns null, which the OK handler then treats as canceled or failed.
            ZonalStatisticsAnalystResult result = null;
            try
            {
                // Stepped is a static event, so the handler is added only for this call and
                // removed in finally; without the removal, each later run would add one more
                // subscription and report progress more than once.
                StatisticsAnalyst.Stepped += new SteppedEventHandler(StatisticsAnalyst_Stepped);
                // Reads m_parameter, so the OK handler must fully fill that field before DoWork is
                // called.
                result = StatisticsAnalyst.ZonalStatisticsOnRasterValue(m_parameter);
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.ZonalStatisticalAnalysis);
            }
            finally
            {
                StatisticsAnalyst.Stepped -= new SteppedEventHandler(StatisticsAnalyst_Stepped);
            }
            return result;
        }

        /// <summary>
        /// Records the function start, builds the analysis parameter from the current selections,
        /// runs the analysis with a progress form, and reports success, cancellation or failure.
        /// The wait cursor is restored in finally whatever the outcome.
        /// </summary>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ZonalStatisticalAnalysis);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Dataset zonalDataset = m_comboBoxZonalDataset.SelectedDataset;
                Dataset valueDataset = m_comboBoxValueDataset.SelectedDataset;
                Datasource resultDatasource = m_comboBoxOutputDatasource.SelectedDatasource;
                //  开始分析
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_ZonalStatistic_Start);
                // A new parameter object is built for every click, so values from an earlier run
                // are not carried over.
                m_parameter = new ZonalStatisticsAnalystParameter();
                m_parameter.ZonalDataset = zonalDataset;
                m_parameter.ValueDataset = valueDataset;
                m_parameter.IsIgnoreNoValue = m_checkBoxNoValue.Checked;
                // The field name is only needed for Region zones; for Grid zones it is left unset,
                // which matches CheckOkButtonEnable not requiring a field for grids.
                if (zonalDataset.Type == DatasetType.Region)
                {
                    m_parameter.ZonalFieldName = m_comboBoxZonalField.SelectedField.Name;
                }
                m_parameter.StatisticsMode = m_comboBoxStatisticMode.SelectedStatisticsMode;
                m_parameter.TargetDatasource = resultDatasource;
                m_parameter.TargetDatasetName = m_textBoxOutputDataset.Text;
                m_parameter.TargetTableName = m_textBoxTableDataset.Text;
                this.Cursor = Cursors.WaitCursor;
                // The progress form is stored in the field before DoWork so
                // StatisticsAnalyst_Stepped can report to it and read IsCancel.
                m_progressForm = UI.CommonToolkit.CreateProgressForm<ZonalStatisticsAnalystResult>(this.Text, true);
                ZonalStatisticsAnalystResult result = m_progressForm.DoWork(DoAnalyse);

                // A run counts as a success only when both the result table and the result grid
                // are returned; a partial result takes the cancel or failure branch.
                if (result != null && result.ResultTable != null && result.ResultDatasetGrid != null)
                {
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(result.ResultDatasetGrid.Datasource);
                    // Setting DialogResult closes the dialog when it is shown modally, so only a
                    // successful run closes it; after a cancel or failure it stays open for
                    // another try.
                    DialogResult = DialogResult.OK;
                    string message = string.Format(SpatialAnalystResources.String_ZonalStatistic_Successed, zonalDataset.Name, valueDataset.Name, result.ResultTable.Name);
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(message);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ZonalStatisticalAnalysis);
                }
                else if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    // Cancellation is logged without calling FunctionFailed, so a canceled run is
                    // not recorded as a failure.
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(Desktop.UI.Properties.ControlsResources.String_Progress_Canceled);
                }
                else
                {
                    string message = string.Format(SpatialAnalystResources.String_ZonalStatistic_Failed, zonalDataset.Name, valueDataset.Name);
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(message);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ZonalStatisticalAnalysis);
                }
            }
            catch (Exception exception)
            {
                // This message text is matched as a plain substring, and a match shows the
                // localized pixel format message instead of the raw exception.
                if (exception.Message.Contains("Only support UBIT1 or UBIT4 or UBIT8 or UBIT16"))
                {
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_ZonalStatistic_ErrorMessage);
                }
                else
                {
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.ZonalStatisticalAnalysis);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Called on every analysis step. It forwards message, percent and remaining time to the
        /// progress form, and sets e.Cancel once the user cancels or if no progress form exists.
        /// </summary>
        private void StatisticsAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查是否能按确定按键
        /// </summary>
        private void CheckOkButtonEnable()
        {
            // Every handler calls this check, so the OK button always reflects the current inputs.
            // Any exception is logged and leaves the button as it was.
            try
            {
                bool enable = true;
                // Both the zone and the value dataset must be selected; the later checks read
                // SelectedDataset.Type and so depend on this.
                if (m_comboBoxZonalDataset.SelectedDataset == null || m_comboBoxValueDataset.SelectedDataset == null)
                {
                    enable = false;
                }
                // Non-grid zones, which means Region here, also need an integer zone field. For
                // example, a Region zone that has no Int32 field leaves the field picker empty, so
                // OK stays disabled.
                if (enable && m_comboBoxZonalDataset.SelectedDataset.Type != DatasetType.Grid && m_comboBoxZonalField.SelectedField == null)
                {
                    enable = false;
                }

                if (enable)
                {
                    // The text comparison is case-sensitive and runs even when the error icon was
                    // not shown. For example, the defaults ZonalRaster and ZonalTabular pass,
                    // while two identical names disable OK.
                    if (m_comboBoxOutputDatasource.SelectedDatasource == null || m_textBoxOutputDataset.IsError
                        || m_textBoxTableDataset.IsError || m_textBoxOutputDataset.Text.Equals(m_textBoxTableDataset.Text))
                    {
                        enable = false;
                    }
                }
                m_buttonOk.Enabled = enable;
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
