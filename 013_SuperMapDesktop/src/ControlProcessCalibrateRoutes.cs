/*
 * Builds the parameter page for calibrating routes: the user picks a LineM route dataset with its
 * route ID field, a point dataset with route ID and measure fields, calibration options, and a
 * result datasource and name, and Execute passes all of these to
 * LinearReferencing.CalibrateRoutes. Selection changes cascade through event handlers: a
 * datasource choice reloads its dataset list, a dataset choice reloads its field lists, and a
 * point dataset choice also resets the tolerance and its allowed range. Datasource and dataset
 * add/remove notifications keep the lists in step with the workspace. IsReady gates execution on
 * non-empty lists and valid text boxes, and Execute records the outcome in m_process.State and
 * ErrorText.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Analyst.SpatialAnalyst;
using LinearReferencingResources = SuperMap.Desktop.Properties.LinearReferencingResources;
using SuperMap.Mapping;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 线性校准制作航线窗口
    /// </summary>
    internal partial class ControlProcessCalibrateRoutes :ControlProcessBase
    {
        /// <summary>
        /// Creates the designer controls, then restricts the two dataset lists so the route list
        /// holds only LineM datasets and the calibration list holds only point datasets.
        /// </summary>
        public ControlProcessCalibrateRoutes()
        {
            InitializeComponent();
            // Recorded after InitializeComponent, so this is the designed size of the control and
            // not a size changed later by layout.
            m_originalControlSize = this.Size;
            this.m_comboBoxRouteDataset.DatasetTypes = new DatasetType[] { DatasetType.LineM };
            this.m_comboBoxPointDataset.DatasetTypes = new DatasetType[] { DatasetType.Point };
        }

        /// <summary>
        /// IsReady属性，当处理方法准备就绪的时候，返回true，否则返回false。该属性为只读属性。
        /// </summary>
        public override bool IsReady
        {
            // Each read of this property also reports a run of the calibrate-routes function to
            // the user-info manager, so every readiness check is counted.
            get
            {
                //埋点：FunctionID：Function_CalibrateRoutes
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CalibrateRoutes);
                bool ready = true;
                // Ready needs a route dataset, route ID fields on both datasets and a measure
                // field on the point dataset. The tolerance box must report no error and the
                // result name box must not be flagged. An empty point dataset list is caught
                // through the point field lists, which are cleared or left unfilled in that case.
                if (m_comboBoxRouteDataset.Items.Count <= 0 || m_comboBoxRouteIDField.Items.Count <= 0 ||
                    m_comboBoxPointRouteIDField.Items.Count <= 0 || m_comboBoxPointMeasureField.Items.Count <= 0 ||
                    m_textBoxCalibrateTolerance.CurrentErrorType != TextBoxNumeric.ErrorType.None || 
                    m_textBoxResultDatasetName.IsError)
                {
                    ready = false;
                }
                else
                {
                    ready = true;
                }

                return ready;
            }
        }

        /// <summary>
        /// Setting the process stores it and then rebinds the result name box to the result
        /// datasource, so a page given a new process starts with current name checking.
        /// </summary>
        public override IProcess Process
        {
            get
            {
                return m_process;
            }
            set
            {
                m_process = value;
                InitializeParameters();
            }
        }

        /// <summary>
        /// Mirrors a datasource being opened or closed into all three datasource lists. On removal,
        /// any list that has the departing datasource selected first has its dependent control
        /// unbound, and only then is the entry removed.
        /// </summary>
        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
            if (isAdd)
            {
                m_comboBoxRouteDatasource.Add(datasource);
                m_comboBoxPointDatasource.Add(datasource);
                m_comboBoxResultDatasource.Add(datasource);
            }
            else
            {
                bool isChange = false;
                // The comparison must run before Remove, because after removal the selection would
                // no longer point at the departing datasource.
                if (m_comboBoxRouteDatasource.SelectedDatasource == datasource)
                {
                    m_comboBoxRouteDataset.Datasource = null;
                    isChange = true;
                }
                m_comboBoxRouteDatasource.Remove(datasource);
                if (m_comboBoxPointDatasource.SelectedDatasource == datasource)
                {
                    m_comboBoxPointDataset.Datasource = null;
                    isChange = true;
                }
                m_comboBoxPointDatasource.Remove(datasource);
              
                if (m_comboBoxResultDatasource.SelectedDatasource==datasource)
                {
                    m_textBoxResultDatasetName.Datasoruce = null;
                    isChange = true;
                }
                // Only when a selected datasource was lost does a process in the Readed state drop
                // back to Paramseted. Any other state is written back unchanged.
                if (isChange)
                {
                    this.Process.State = this.Process.State == State.Readed ? State.Paramseted : this.Process.State;
                }
                // The result list is emptied of the datasource last, after its selection has been
                // checked above.
                m_comboBoxResultDatasource.Remove(datasource);
            }
        }

        /// <summary>
        /// Applies a dataset added or removed by name to the route and point lists. The name is
        /// resolved only against the datasource currently selected in each list.
        /// </summary>
        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            try
            {
                SuperMap.Data.Datasource pointDSource = m_comboBoxPointDatasource.SelectedDatasource;
                SuperMap.Data.Datasource routeDSource = m_comboBoxRouteDatasource.SelectedDatasource;

                if (isAdd)
                {
                    if (pointDSource != null)
                    {
                        // An added dataset enters the point list only if it exists in the selected
                        // point datasource and is of type Point. A LineM dataset of the same name
                        // in the route datasource goes to the route list independently.
                        Dataset dataset = pointDSource.Datasets[datasetName];
                        if (dataset != null && dataset.Type == SuperMap.Data.DatasetType.Point)
                        {
                            m_comboBoxPointDataset.Add(dataset);
                        }
                    }

                    if (routeDSource != null)
                    {
                        Dataset dataset = routeDSource.Datasets[datasetName];
                        if (dataset != null && dataset.Type == SuperMap.Data.DatasetType.LineM)
                        {
                            m_comboBoxRouteDataset.Add(dataset);
                        }
                    }
                }
                else
                {
                    // Removal is by name only, so a dataset of that name is removed from both
                    // lists whenever their datasource is selected, without checking which
                    // datasource raised the change.
                    if (pointDSource != null)
                    {
                        m_comboBoxPointDataset.Remove(datasetName);
                    }
                    if (routeDSource != null)
                    {
                        m_comboBoxRouteDataset.Remove(datasetName);
                    }
                }

                // After every add or remove the result datasource is reassigned to the name box,
                // whatever branch ran.
                m_textBoxResultDatasetName.Datasoruce = m_comboBoxResultDatasource.SelectedDatasource;

            }
            catch (System.Exception ex)
            {
                // Any exception is only written to the output window as a stack trace, so the
                // lists may be left partly updated.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 控件事件

        /// <summary>
        /// The order matters. Texts come first. Then datasources are selected and their dataset
        /// lists filled, before the active datasets are matched against those lists. Mode, unit,
        /// result name and error-field lists come after, because the error-field list reads the
        /// point dataset selected by then.
        /// </summary>
        private void _FormCalibrateRoutes_Load(object sender, EventArgs e)
        {
            this.InitializeResources();
            this.SelectActiveDatasource();
            this.SelectActiveDataset(this.m_comboBoxRouteDataset, DatasetType.LineM);
            this.SelectActiveDataset(this.m_comboBoxPointDataset, DatasetType.Point);

            this.InitializeCalibrateMode(this.m_comboBoxCalibrateMode);
            this.InitializeToleranceUnit(this.m_comboBoxUnit);
            this.InitializeResultDatasetName();
            this.InitializeErrInfoField();
        }

        /// <summary>
        /// Rebinding the dataset list to the newly selected datasource reloads it. Its own
        /// selection handler then refreshes the route ID field list.
        /// </summary>
        private void m_comboBoxRouteDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_comboBoxRouteDataset.Datasource = this.m_comboBoxRouteDatasource.SelectedDatasource;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxPointDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // When the new datasource offers no point dataset, the three field lists are
                // cleared here directly, so fields of the earlier point dataset do not remain.
                this.m_comboBoxPointDataset.Datasource = this.m_comboBoxPointDatasource.SelectedDatasource;
                if (this.m_comboBoxPointDataset.Items == null || this.m_comboBoxPointDataset.Items.Count <= 0)
                {
                    this.m_comboBoxPointMeasureField.Items.Clear();
                    this.m_comboBoxPointRouteIDField.Items.Clear();

                    this.m_comboBoxErrInfoField.Items.Clear();
                }

                // The tolerance is reset to the new dataset's default. With no selected dataset
                // GetDefauleTolernce returns 0 and leaves the allowed range as it was.
                this.m_textBoxCalibrateTolerance.Value=GetDefauleTolernce(this.m_comboBoxPointDataset.SelectedDataset as DatasetVector);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxRouteDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null cast result, from no selection or a non-vector dataset, is passed
                // straight to the field list as its source dataset.
                this.m_comboBoxRouteIDField.SourceDataset = this.m_comboBoxRouteDataset.SelectedDataset as DatasetVector;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxPointDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both point field lists share the same source dataset. The error-field list is
                // rebuilt from it and the tolerance is reset to its default, so changing the point
                // dataset discards a tolerance the user typed.
                this.m_comboBoxPointRouteIDField.SourceDataset = this.m_comboBoxPointDataset.SelectedDataset as DatasetVector;
                this.m_comboBoxPointMeasureField.SourceDataset = this.m_comboBoxPointDataset.SelectedDataset as DatasetVector;
                InitializeErrInfoField();
                this.m_textBoxCalibrateTolerance.Value = GetDefauleTolernce(this.m_comboBoxPointDataset.SelectedDataset as DatasetVector);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Binding the result datasource to the name box lets the name box judge the typed
                // name against that datasource.
                this.m_textBoxResultDatasetName.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// Attached in InitializeComponent but empty; the name is only read again when IsReady or
        /// Execute runs.
        /// </summary>
        private void m_textBoxResultDatasetName_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Attached in InitializeComponent but empty; tolerance errors surface through
        /// CurrentErrorType in IsReady.
        /// </summary>
        private void m_textBoxCalibrateTolerance_TextChanged(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Forwards the analyst's progress percentage to the page's progress display while
        /// CalibrateRoutes runs.
        /// </summary>
        void LinearReferencing_Stepped(object sender, SteppedEventArgs e)
        {
           this.RefreshProgress(e.Percent);
        }
        #endregion

        /// <summary>
        /// 执行处理方法
        /// </summary>
        protected override void Execute()
        {
            //埋点：FunctionID：Function_CalibrateRoutes
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CalibrateRoutes);
            // Becomes false only when the user declines to close a map layer showing the point
            // dataset; that value selects the else branch of the finally block.
            bool result = true;
            //描述执行结果的字符串
            string strExcuteResult = string.Empty;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //Load Map中已经打开的图层，如果发现同名数据集，则提示是否关闭图层，如果不关闭则直接提示返回。
                if (Application.ActiveApplication.MainForm.FormManager.Count > 0)
                {
                    // Every open map window is searched for a layer whose dataset is the selected
                    // point dataset. Yes removes that layer, and the break ends the scan of that
                    // map after its first match. No abandons the run before any analysis starts.
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        if (Application.ActiveApplication.MainForm.FormManager[i] is IFormMap)
                        {
                            SuperMap.Desktop.IFormMap map = Application.ActiveApplication.MainForm.FormManager[i] as IFormMap;
                            List<Layer> layers = CommonToolkit.MapWrap.GetLayers(map.MapControl.Map);

                            foreach (Layer layer in layers)
                            {
                                if (layer.Dataset == this.m_comboBoxPointDataset.SelectedDataset)
                                {
                                    string strMessage = string.Format(LinearReferencingResources.String_OpenedDatasetInfo,
                                        this.m_comboBoxPointDataset.SelectedDataset.Name);
                                    if (MessageBox.Show(strMessage, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        CommonToolkit.MapWrap.ReomveLayer(map.MapControl.Map, layer);
                                        break;
                                    }
                                    else
                                    {
                                        result = false;
                                        //埋点：FunctionID：Function_CalibrateRoutes
                                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CalibrateRoutes);
                                        return; 
                                    }
                                }
 
                            }
                        }
                    }
                }

                //开始执行
                SuperMap.Analyst.SpatialAnalyst.LinearReferencing.Stepped += LinearReferencing_Stepped;

                // Field names are taken from the Text of each list, so whatever text the list
                // currently shows is what CalibrateRoutes receives.
                DatasetVector routeDataset = this.m_comboBoxRouteDataset.SelectedDataset as DatasetVector;
                string routeIDField = this.m_comboBoxRouteIDField.Text;
                DatasetVector pointDataset = this.m_comboBoxPointDataset.SelectedDataset as DatasetVector;
                string pointRouteIDField = this.m_comboBoxPointRouteIDField.Text;
                string pointMeasureField = this.m_comboBoxPointMeasureField.Text;

                CalibrateOptions calibrateOptions = new CalibrateOptions();

                // The empty first entry of the error-field list means no error field, so
                // ErrorInfoField is set only for a non-empty choice.
                if (!string.IsNullOrEmpty(m_comboBoxErrInfoField.Text))
                {
                    calibrateOptions.ErrorInfoField = m_comboBoxErrInfoField.Text;
                }

                // Both casts rely on InitializeCalibrateMode and InitializeToleranceUnit having
                // filled these lists with ComboBoxItem entries carrying CalibrateMode and Unit
                // values.
                calibrateOptions.RouteCalibrationMode =(CalibrateMode)((this.m_comboBoxCalibrateMode.SelectedItem as ComboBoxItem).Data);
                calibrateOptions.Tolerance = this.m_textBoxCalibrateTolerance.Value;
                calibrateOptions.ToleranceUnit = (SuperMap.Data.Unit)((this.m_comboBoxUnit.SelectedItem as ComboBoxItem).Data);
                calibrateOptions.RetainingAllRoutes = this.m_checkBoxRetainingAllRoutes.Checked;
                calibrateOptions.IgnoringGaps = this.m_checkBoxIgnoringGaps.Checked;

                Datasource resultDatasource = this.m_comboBoxResultDatasource.SelectedDatasource;
                // The typed name is passed through GetAvailableDatasetName, so an existing dataset
                // of that name is not overwritten and the result may be saved under an adjusted
                // name.
                string resultDatasetName = resultDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxResultDatasetName.Text);

                DatasetVector resultDataset = SuperMap.Analyst.SpatialAnalyst.LinearReferencing.CalibrateRoutes(routeDataset, routeIDField,
                    pointDataset, pointRouteIDField, pointMeasureField, calibrateOptions, resultDatasource, resultDatasetName);

                // A null result from CalibrateRoutes is treated as failure without an exception.
                if (resultDataset != null)
                {
                    m_process.State = State.Success;

                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxRouteDatasource.SelectedDatasource);

                    strExcuteResult = string.Format(LinearReferencingResources.String_CalibrateRouteSuccess,
                        routeDataset.Name, resultDatasetName);
                    Application.ActiveApplication.Output.Output(strExcuteResult);

                    // After success the name box is advanced to the next available name, so
                    // running again at once does not reuse the name just created.
                    this.m_textBoxResultDatasetName.Text = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxResultDatasetName.Text);
                    //埋点：FunctionID：Function_CalibrateRoutes
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CalibrateRoutes);
                }
                else
                {
                    m_process.State = State.Failed;

                    strExcuteResult = string.Format(LinearReferencingResources.String_CalibrateRouteFailed, this.m_comboBoxRouteDataset.SelectedDataset.Name);
                    Application.ActiveApplication.Output.Output(strExcuteResult);

                    // Failure text is appended, not assigned, so ErrorText accumulates across
                    // failed runs of the same process.
                    m_process.ErrorText += strExcuteResult;

                    //埋点：FunctionID：Function_CalibrateRoutes
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CalibrateRoutes);
                }
            }
            catch (Exception exception)
            {
                //埋点：FunctionID：Function_CalibrateRoutes
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.CalibrateRoutes);
                m_process.State = State.Failed;
                strExcuteResult = string.Format(LinearReferencingResources.String_CalibrateRouteFailed, this.m_comboBoxRouteDataset.SelectedDataset.Name);
                // The exception message is appended in full-width parentheses after the localized
                // failure text, and the combined ErrorText is echoed to the output window.
                m_process.ErrorText += strExcuteResult + "（" + exception.Message + "）";
                Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Failed);
            }
            finally
            {
                // On every path except the declined-layer return, the cursor is restored, the
                // Stepped handler is detached, progress is forced to 100 and the container
                // repaints. The declined path instead marks the process UnReady.
                if (result)
                {
                    this.Cursor = Cursors.Default;
                    SuperMap.Analyst.SpatialAnalyst.LinearReferencing.Stepped -= LinearReferencing_Stepped;
                    m_process.ProgressValue = 100;
                    this.m_processContainer.Invalidate();
                }
                else
                {
                    m_process.State=State.UnReady;
                }

            }
        }

        /// <summary>
        /// 由于切换到“结果设置”后，数据源需要发生变化， 总体的输入数据源如果没有改变到新的数据源，
        /// 因此返回处理框时更新源数据数据集列表。
        /// </summary>
        public override void UpdateSourceData()
        {
            // Each list's current dataset is saved and automatic selection of the active dataset
            // turned off before reloading, so the user's choice is restored rather than replaced.
            Dataset backup = this.m_comboBoxRouteDataset.SelectedDataset;
            this.m_comboBoxRouteDataset.AutoSelectActiveDataset = false;
            // The route dataset list and the point list are each reloaded from their own
            // datasource.
            this.m_comboBoxRouteDataset.Datasource = this.m_comboBoxRouteDatasource.SelectedDatasource;
            this.m_comboBoxRouteDataset.SelectedDataset = backup;
            backup = this.m_comboBoxPointDataset.SelectedDataset;
            this.m_comboBoxPointDataset.AutoSelectActiveDataset = false;
            this.m_comboBoxPointDataset.Datasource = this.m_comboBoxPointDatasource.SelectedDatasource;
            this.m_comboBoxPointDataset.SelectedDataset = backup;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 对处理的参数设置初始状态
        /// </summary>
        private void InitializeParameters()
        {
            // Only binds the result datasource to the name box; other controls are set up in the
            // Load handler.
            this.m_textBoxResultDatasetName.Datasoruce = m_comboBoxResultDatasource.SelectedDatasource;
        }

        /// <summary>
        /// 初始化界面资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Overwrites the designer's placeholder texts with localized resources and sets
                // both check boxes checked as defaults. Any failure is only logged, leaving the
                // designer texts.
                this.Text = LinearReferencingResources.String_CalibrateRoute;
                //groupbox
                this.m_groupBoxRouteDataset.Text = LinearReferencingResources.String_GroupBox_RouteData;
                this.m_labelRouteDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelRouteDataset.Text = Resources.String_Label_Dataset;
                this.m_labelRouteIDField.Text = LinearReferencingResources.String_Label_RouteIDField;

                this.m_groupBoxCalibrateDataset.Text = LinearReferencingResources.String_GenerateRoutes_PointDataset;
                this.m_labelPointDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelPointDataset.Text = Resources.String_Label_Dataset;
                this.m_labelPointRouteIDField.Text = LinearReferencingResources.String_Label_RouteIDField;
                this.m_labelPointMeasureField.Text = LinearReferencingResources.String_GenerateRoutes_MeasureField;

                this.m_groupBoxOptionSetting.Text = LinearReferencingResources.String_GenerateRoutes_OtherParameter;
                this.m_labelCalibrateMode.Text = LinearReferencingResources.String_CalibrateMode;
                this.m_labelErrInfoField.Text = LinearReferencingResources.String_Label_ErrorInfoField;
                this.m_labelCalibrateTolerance.Text = Resources.String_Label_Tolerance;
                this.m_checkBoxIgnoringGaps.Text = LinearReferencingResources.String_GenerateRoutes_IgnoringGaps;
                this.m_checkBoxRetainingAllRoutes.Text = LinearReferencingResources.String_RetainingAllRoutes;

                this.m_groupBoxResultDataset.Text = Resources.String_GroupBox_ResultData;
                this.m_labelResultDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Resources.String_Label_Dataset;
                this.m_checkBoxIgnoringGaps.Checked = true;
                this.m_checkBoxRetainingAllRoutes.Checked = true;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化“校准模式”下拉框，添加枚举成员
        /// </summary>
        /// <param name="comboBox"></param>
        private void InitializeCalibrateMode(UIComboBox comboBox)
        {
            try
            {
                // Item order fixes the meaning of the index: 0 is ByDistance, the default, and 1
                // is ByMeasure. Execute reads the mode from the selected item's Data.
                comboBox.Items.Clear();
                ComboBoxItem item = new ComboBoxItem();
                item.Data = CalibrateMode.ByDistance;
                item.Name = LinearReferencingResources.String_CalibtrateMode_ByDistance;
                comboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Data = CalibrateMode.ByMeasure;
                item.Name = LinearReferencingResources.String_CalibrateMode_ByMeasure;
                comboBox.Items.Add(item);

                comboBox.SelectedIndex = 0;

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    /// <summary>
    /// 获取默认容错值
    /// </summary>
    /// <param name="dataset"></param>
        private double GetDefauleTolernce(DatasetVector dataset)
        {
            // Returns the NodeSnap value of the dataset's default tolerance and widens the
            // tolerance box's range to 0 through 10000 times that value. For a NodeSnap of 0.0001
            // the maximum becomes 1. A null dataset or a failed lookup returns 0.
            double defaultTolerance = 0;
            try
            {
                if (dataset != null)
                {
                    defaultTolerance = _Toolkit.GetDefaultTolerance(dataset).NodeSnap;
                    //参数“容错值”，添加单位和数值范围。数值范围：0-10000*DatasetVector的默认容限值，保留22位小数。
                    this.m_textBoxCalibrateTolerance.MinValue = 0;
                    this.m_textBoxCalibrateTolerance.MaxValue = defaultTolerance * 10000;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return defaultTolerance;
        }

        /// <summary>
        /// 初始化“容错值”单位
        /// </summary>
        /// <param name="comboBox"></param>
        private void InitializeToleranceUnit(UIComboBox comboBox)
        {
            try
            {
                // Thirteen units are added in a fixed order, four angle units then nine distance
                // units. Index 10 is Meter, so metres are selected by default. Reordering the
                // additions changes that default.
                comboBox.Items.Clear();
                ComboBoxItem item = new ComboBoxItem();
                item.Data = SuperMap.Data.Unit.Degree;
                item.Name = Resources.String_AngleUnit_Degree;
                comboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Data = SuperMap.Data.Unit.ArcMinute;
                item.Name = Resources.String_AngleUnit_Minute;
                comboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Data = SuperMap.Data.Unit.ArcSecond;
                item.Name = Resources.String_AngleUnit_Second;
                comboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Data = SuperMap.Data.Unit.Radian;
                item.Name = Resources.String_AngleUnit_Radian;
                comboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Data = SuperMap.Data.Unit.Millimeter;
                item.Name = Resources.String_DistanceUnit_Millimeter;
                comboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Data = SuperMap.Data.Unit.Centimeter;
                item.Name = Resources.String_DistanceUnit_Centimeter;
                comboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Data = SuperMap.Data.Unit.Inch;
                item.Name = Resources.String_DistanceUnit_Inch;
                comboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Data = SuperMap.Data.Unit.Decimeter;
                item.Name = Resources.String_DistanceUnit_Decimeter;
                comboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Data = SuperMap.Data.Unit.Foot;
                item.Name = Resources.String_DistanceUnit_Foot;
                comboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Data = SuperMap.Data.Unit.Yard;
                item.Name = Resources.String_DistanceUnit_Yard;
                comboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Data = SuperMap.Data.Unit.Meter;
                item.Name = Resources.String_DistanceUnit_Meter;
                comboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Data = SuperMap.Data.Unit.Kilometer;
                item.Name = Resources.String_DistanceUnit_Kilometer;
                comboBox.Items.Add(item);

                item = new ComboBoxItem();
                item.Data = SuperMap.Data.Unit.Mile;
                item.Name = Resources.String_DistanceUnit_Mile;
                comboBox.Items.Add(item);

                comboBox.SelectedIndex = 10;

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化结果数据集默认名称
        /// </summary>
        private void InitializeResultDatasetName()
        {
            try
            {
                if (m_comboBoxRouteDatasource.SelectedDatasource != null)
                {
                    // The result name starts from "Routes", adjusted by the result datasource to a
                    // name not yet in use, and the base name is kept in m_defaultResultName.
                    this.m_textBoxResultDatasetName.Text = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName("Routes");
                    m_defaultResultName = "Routes";
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化错误信息字段列表
        /// </summary>
        private void InitializeErrInfoField()
        {
            try
            {
                // The list is rebuilt from scratch. First comes an empty entry for no error field,
                // then a new field name derived from "Error" that does not clash with the dataset,
                // then every existing Char, Text or WText field.
                m_comboBoxErrInfoField.Items.Clear();
                if (this.m_comboBoxPointDataset.Items != null && this.m_comboBoxPointDataset.Items.Count > 0)
                {
                    DatasetVector datasetVector = this.m_comboBoxPointDataset.SelectedDataset as DatasetVector;
                    m_comboBoxErrInfoField.Items.Add("");
                    m_comboBoxErrInfoField.Items.Add(datasetVector.GetAvailableFieldName("Error"));
                    foreach (FieldInfo item in datasetVector.FieldInfos)
                    {
                        if (item.Type == FieldType.Char || item.Type == FieldType.Text || item.Type == FieldType.WText)
                        {
                            m_comboBoxErrInfoField.Items.Add(item.Name);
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
        /// Any of the three datasource lists with no selection falls back to its first entry when
        /// it has one. Then the route and point dataset lists are refilled from their datasources.
        /// </summary>
        private void SelectActiveDatasource()
        {
            try
            {
                if (this.m_comboBoxPointDatasource.SelectedDatasource == null &&
                    this.m_comboBoxPointDatasource.Items.Count > 0)
                {
                    this.m_comboBoxPointDatasource.SelectedIndex = 0;
                }

                if (this.m_comboBoxRouteDatasource.SelectedDatasource == null &&
                    this.m_comboBoxRouteDatasource.Items.Count > 0)
                {
                    this.m_comboBoxRouteDatasource.SelectedIndex = 0;
                }

                if (this.m_comboBoxResultDatasource.SelectedDatasource == null &&
                     this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    this.m_comboBoxResultDatasource.SelectedIndex = 0;
                }

                InitializeDataset(m_comboBoxRouteDatasource.SelectedDatasource, SuperMap.Data.DatasetType.LineM, m_comboBoxRouteDataset);
                InitializeDataset(m_comboBoxPointDatasource.SelectedDatasource, SuperMap.Data.DatasetType.Point, m_comboBoxPointDataset);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 依据类型选择当前激活数据集
        /// </summary>
        /// <param name="datasetType"></param>
        private void SelectActiveDataset(ComboBoxDataset comboBox, DatasetType datasetType)
        {
            try
            {
                // The first active dataset of the requested type is selected and the rest are
                // ignored. With no match, or no active datasets, the current selection stays.
                if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                {
                    foreach (Dataset item in Application.ActiveDatasets)
                    {
                        if (item.Type == datasetType)
                        {
                            comboBox.SelectedDataset = item;
                            break;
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
        /// Clears the list, adds each dataset of the requested type in the datasource's order, and
        /// selects the first when any exist. A failure, such as a null datasource, is logged and
        /// the list is left as far as it got.
        /// </summary>
        private void InitializeDataset(Datasource datasource, SuperMap.Data.DatasetType datasetType, ComboBoxDataset comboBox)
        {
            try
            {
                comboBox.Items.Clear();
                foreach (Dataset item in datasource.Datasets)
                {
                    if (item.Type == datasetType)
                    {
                        comboBox.Add(item);
                    }
                }

                if (comboBox.Items.Count > 0)
                {
                    comboBox.SelectedIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
