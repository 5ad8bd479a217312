/*
 * A dialog that runs a cost path line analysis between two points set by the caller, over a grid
 * picked as cost data, then writes the resulting line to a new line dataset and shows it. The
 * caller sets AnalystDataset, StartPoint and EndPoint before the form loads; Load fills default
 * choices and the OK button stays disabled until every input passes CheckButtonOKEnabled. Clicking
 * OK runs DoAnalyse inside a progress form, and DistanceAnalyst_Stepped relays progress and
 * cancellation while it runs. DoAnalyse leaves its parameters in m_param, which the click handler
 * reads afterwards to save the result with SaveResult and display it with ShowResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    public partial class _FormCostPathLine : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Grid the dialog opens with; it preselects the cost datasource, dataset and result
        /// datasource, and its coordinate system decides whether the points are converted in a 3D
        /// window.
        /// </summary>
        private DatasetGrid m_datasetGrid = null;
        private Point2D m_startPoint;
        private Point2D m_endPoint;
        /// <summary>
        /// Progress window of the current run; DistanceAnalyst_Stepped reads it to report progress
        /// and to detect a cancel request.
        /// </summary>
        private FormProgressAsyn<PathLineResult> m_progressForm;
        /// <summary>
        /// Parameters of the last run, built by DoAnalyse; the OK handler reads its target
        /// datasource and cost grid after DoAnalyse returns, so it must be read only after a
        /// non-null result.
        /// </summary>
        private DistanceAnalystParameter m_param;
        /// <summary>
        /// Setting this only affects the defaults chosen in SetDefaultValue and the coordinate
        /// check in DoAnalyse; the analysis itself uses the dataset selected in the cost dataset
        /// combo box.
        /// </summary>
        internal DatasetGrid AnalystDataset
        {
            get { return m_datasetGrid; }
            set { m_datasetGrid = value; }
        }

        /// <summary>
        /// The two points are passed unchanged to the analysis, except in a 3D window where
        /// DoAnalyse may convert copies of them to the grid's projection.
        /// </summary>
        internal Point2D StartPoint
        {
            get { return m_startPoint; }
            set { m_startPoint = value; }
        }

        internal Point2D EndPoint
        {
            get { return m_endPoint; }
            set { m_endPoint = value; }
        }
        /// <summary>
        /// The smoothing items are added and selected before RegisterEvents, so selecting the first
        /// item here does not run m_comboBoxSmoothMethod_SelectedIndexChanged.
        /// </summary>
        public _FormCostPathLine()
        {
            InitializeComponent();
            InitializeResources();
            InitializeSmoothMethod();
            RegisterEvents();
        }

        private void _FormCostPathLine_Load(object sender, EventArgs e)
        {
            // Defaults are set in code while no control has focus, so the focus-guarded handlers
            // skip them; the explicit check afterwards brings the OK button up to date.
            SetDefaultValue();
            CheckButtonOKEnabled();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SpatialAnalyst_Cost_PathLine);
                this.Cursor = Cursors.WaitCursor;
                // The progress form is stored in a field before DoWork so the Stepped handler can
                // update it and read its cancel flag during the run.
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<PathLineResult>(this.Text, true);
                // DoAnalyse catches its own exceptions and returns null, in which case nothing is
                // saved and neither success nor failure is recorded.
                PathLineResult pathLine = m_progressForm.DoWork(DoAnalyse);
                if (pathLine != null)
                {
                    string targetDatasetName = m_textBoxResultDatasetName.Text.Trim();
                    // The result dataset takes the projection of the cost grid held in m_param,
                    // and the name typed by the user, trimmed of surrounding spaces.
                    DatasetVector resultDataset = SaveResult(pathLine, m_param.TargetDatasource, m_param.CostGrid.PrjCoordSys, targetDatasetName);
                    if (resultDataset != null)
                    {
                        SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxResultDatasource.SelectedDatasource);
                        // DialogResult is set to OK only after the line dataset was created.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        ShowResult(resultDataset, pathLine.Cost);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SpatialAnalyst_Cost_PathLine);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SpatialAnalyst_Cost_PathLine);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SpatialAnalyst_Cost_PathLine);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Raised by DistanceAnalyst during CostPathLine; setting e.Cancel asks the analysis to
        /// stop.
        /// </summary>
        private void DistanceAnalyst_Stepped(object sender, SuperMap.Data.SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);

                // With no progress form, or after the user pressed cancel in it, every further
                // step is cancelled.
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
        /// Reacts only to user changes of the cost datasource; it reloads the cost dataset list
        /// from the new datasource, selects the first entry if any, and rechecks the OK button.
        /// </summary>
        private void m_comboBoxDEMDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Without the focus test, setting the datasource in SetDefaultValue would also
                // replace the dataset list and override the dataset chosen there.
                if (m_comboBoxCostDatasource.Focused)
                {
                    this.m_comboBoxCostDataset.Datasource = m_comboBoxCostDatasource.SelectedDatasource;
                    if (m_comboBoxCostDataset.Items.Count > 0)
                        m_comboBoxCostDataset.SelectedIndex = 0;

                    this.CheckButtonOKEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_comboBoxDEMDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_comboBoxSmoothMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A degree only matters for a real smoothing method, so the box is disabled when the
            // displayed text equals the None entry.
            m_textboxSmoothDegree.Enabled = !this.m_comboBoxSmoothMethod.Text.Equals(SpatialAnalystResources.String_SmoothMethod_None);
            this.CheckButtonOKEnabled();
        }

        private void m_textBoxMaxUpslopeDegree_TextChanged(object sender, EventArgs e)
        {
            this.CheckButtonOKEnabled();
        }

        private void m_textBoxMaxDownslopeDegree_TextChanged(object sender, EventArgs e)
        {
            this.CheckButtonOKEnabled();
        }

        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the name box tied to the chosen result datasource so its name checks are made
            // against that datasource.
            m_textBoxResultDatasetName.Datasoruce = m_comboBoxResultDatasource.SelectedDatasource;
            this.CheckButtonOKEnabled();
        }

        private void m_textBoxResultDatasetName_TextChanged(object sender, EventArgs e)
        {
            // Programmatic name changes, such as the default name set on load, are not checked
            // here; the Load handler checks once afterwards.
            if (m_textBoxResultDatasetName.Focused)
            {
                this.CheckButtonOKEnabled();
            }
        }

        private void m_textboxSmoothDegree_TextChanged(object sender, EventArgs e)
        {
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// Replaces the placeholder texts of the labels, group boxes, buttons and title with the
        /// localized strings.
        /// </summary>
        private void InitializeResources()
        {
            this.Text = SpatialAnalystResources.String_Form_CostPathLine;
            this.m_groupBoxCostData.Text = SpatialAnalystResources.String_GroupBox_CostData;
            this.m_labelCostDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelCostDataset.Text = Resources.String_Label_Dataset;
            this.m_groupBoxSetting.Text = Resources.String_GroupBox_ParamSetting;
            this.m_labelSmoothMethod.Text = SpatialAnalystResources.String_Label_SmoothMethod;
            this.m_labelSmoothDegree.Text = SpatialAnalystResources.String_Label_SmoothDegree;
            this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
            this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelResultDatasetName.Text = Resources.String_Label_Dataset;

            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        private void InitializeSmoothMethod()
        {
            ///在控件中添加数据
            m_comboBoxSmoothMethod.Items.Add(new UI.ComboBoxItem(SmoothMethod.NONE, SpatialAnalystResources.String_SmoothMethod_None));
            // Each item carries its SmoothMethod value as Data; DoAnalyse casts SelectedItem.Data
            // back to SmoothMethod, so items must keep that type.
            m_comboBoxSmoothMethod.Items.Add(new UI.ComboBoxItem(SmoothMethod.BSPLINE, SpatialAnalystResources.String_SmoothMethod_BSpline));
            m_comboBoxSmoothMethod.Items.Add(new UI.ComboBoxItem(SmoothMethod.POLISH, SpatialAnalystResources.String_SmoothMethod_Polish));
            ///初始化为第一项
            m_comboBoxSmoothMethod.SelectedIndex = 0;
        }

        private void RegisterEvents()
        {
            this.m_comboBoxCostDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxDEMDatasource_SelectedIndexChanged);
            this.m_comboBoxCostDataset.SelectedIndexChanged += new EventHandler(m_comboBoxDEMDataset_SelectedIndexChanged);
            this.m_comboBoxSmoothMethod.SelectedIndexChanged += new EventHandler(m_comboBoxSmoothMethod_SelectedIndexChanged);
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxResultDatasource_SelectedIndexChanged);
            this.m_textboxSmoothDegree.TextChanged += new EventHandler(m_textboxSmoothDegree_TextChanged);
            this.m_textBoxResultDatasetName.TextChanged += new EventHandler(m_textBoxResultDatasetName_TextChanged);
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            // The defaults are deferred to Load so that AnalystDataset, set by the caller after
            // construction, is known when they are chosen.
            this.Load += new EventHandler(_FormCostPathLine_Load);
        }

        /// <summary>
        /// 显示默认的界面
        /// </summary>
        private void SetDefaultValue()
        {
            try
            {
                // Only grid datasets are listed in the cost dataset box, whatever the datasource
                // holds.
                Dataset dataset = this.m_datasetGrid;
                this.m_comboBoxCostDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };

                #region 相关数据集在其它窗体中打开
                // With a given grid, its datasource becomes both the cost datasource and the
                // result datasource, and the grid itself is selected.
                if (dataset != null)
                {
                    this.m_comboBoxCostDatasource.SelectedDatasource = dataset.Datasource;
                    this.m_comboBoxCostDataset.Datasource = dataset.Datasource;
                    this.m_comboBoxCostDataset.SelectedDataset = dataset;

                    this.m_comboBoxResultDatasource.SelectedDatasource = dataset.Datasource;
                }
                #endregion
                else if (m_comboBoxCostDatasource.Items.Count > 0)
                {
                    this.m_comboBoxCostDatasource.SelectedIndex = 0;
                    this.m_comboBoxCostDataset.Datasource = m_comboBoxCostDatasource.SelectedDatasource;
                    if (m_comboBoxCostDataset.Items.Count >= 2)
                        m_comboBoxCostDataset.SelectedIndex = 1;
                    if (m_comboBoxCostDataset.Items.Count > 0)
                        m_comboBoxCostDataset.SelectedIndex = 0;

                    this.m_comboBoxResultDatasource.SelectedIndex = 0;
                }

                // Linking the name box to the result datasource combo box lets it follow later
                // datasource changes.
                this.m_textBoxResultDatasetName.ComboboxDatasource = m_comboBoxResultDatasource;
                if (m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    this.m_textBoxResultDatasetName.Datasoruce = m_comboBoxResultDatasource.SelectedDatasource;
                    // The default name starts from "CostPathLine" and is replaced by a name not
                    // yet used in the result datasource.
                    this.m_textBoxResultDatasetName.Text = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName("CostPathLine");
                }
                // Set directly because the smoothing handler did not run when the first item was
                // selected in the constructor.
                this.m_textboxSmoothDegree.Enabled = !this.m_comboBoxSmoothMethod.Text.Equals(SpatialAnalystResources.String_SmoothMethod_None);
                // These limits replace the 0 to Int32.MaxValue range set at design time; the
                // default value 2 lies inside the new range, so the OK check passes with the
                // default.
                m_textboxSmoothDegree.MinValue = 2;
                m_textboxSmoothDegree.MaxValue = 10;
                m_textboxSmoothDegree.RangeType = RangeType.RightInclude;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs on the progress form's DoWork call; returns the CostPathLine result, or null if
        /// anything throws, after logging the exception.
        /// </summary>
        private PathLineResult DoAnalyse()
        {
            PathLineResult result = null;
            try
            {
                DatasetGrid grid = this.m_datasetGrid;
                GridAnalystSetting analystSetting = new GridAnalystSetting();
                analystSetting.IsShowProgress = true;
                // AnalystSetting and Stepped belong to the DistanceAnalyst class, not to this
                // form, so the setting and the handler apply to every analysis run through it
                // while attached.
                DistanceAnalyst.AnalystSetting = analystSetting;
                // The handler is removed in the finally block, so repeated runs do not leave extra
                // handlers attached to the shared event.
                DistanceAnalyst.Stepped += new SuperMap.Data.SteppedEventHandler(DistanceAnalyst_Stepped);
                SmoothMethod od = (SmoothMethod)((this.m_comboBoxSmoothMethod.SelectedItem as UI.ComboBoxItem).Data);

                // Working copies; only these are replaced by converted values, the fields stay as
                // set by the caller.
                Point2D startPoint = m_startPoint;
                Point2D endPoint = m_endPoint;
                //如果是三维窗口，且操作数据集有坐标系设置，那么需要将坐标点的坐标系转化为数据集坐标系
                if (Application.ActiveForm is IFormScene && grid.HasPrjCoordSys && grid.PrjCoordSys.Type != PrjCoordSysType.NonEarth)
                {
                    Point2Ds points = new Point2Ds();
                    points.Add(m_startPoint);
                    points.Add(m_endPoint);

                    // Forward converts the points in the collection in place. The points passed on
                    // are replaced only when it reports success; otherwise the original points are
                    // passed on as they were.
                    bool isSuccessed = CoordSysTranslator.Forward(points, m_datasetGrid.PrjCoordSys);
                    if (isSuccessed)
                    {
                        // The StartPoint and EndPoint fields keep the picked points, so a second
                        // run converts those again, not the converted ones.
                        startPoint = points[0];
                        endPoint = points[1];
                    }
                }
                
                // A new parameter object per run, so values from an earlier run never carry over.
                m_param = new DistanceAnalystParameter();
                m_param.CostGrid = m_comboBoxCostDataset.SelectedDataset as DatasetGrid;
                m_param.PathLineSmoothMethod = od;
                // The degree is truncated to int and passed even when the method is None; the box
                // only accepts whole numbers from 2 to 10.
                m_param.PathLineSmoothDegree = (int)m_textboxSmoothDegree.Value;
                m_param.TargetDatasource = m_comboBoxResultDatasource.SelectedDatasource;
                result = DistanceAnalyst.CostPathLine(startPoint, endPoint, m_param);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SpatialAnalyst_Cost_PathLine);
            }
            finally
            {
                // Runs on success, failure and exception alike.
                DistanceAnalyst.Stepped -= new SuperMap.Data.SteppedEventHandler(DistanceAnalyst_Stepped);
            }

            return result;
        }

        /// <summary>
        /// 保存分析结果
        /// </summary>
        /// <param name="result">分析结果</param>
        /// <param name="targetDatasource">目标数据源</param>
        /// <param name="prjCoordSys">投影信息</param>
        /// <param name="targetDatasetName">结果数据集名称</param>
        private DatasetVector SaveResult(PathLineResult result, Datasource targetDatasource, PrjCoordSys prjCoordSys, string targetDatasetName)
        {
            DatasetVector dataset = null;
            try
            {
                // Nothing is created when the analysis produced no line or no result datasource is
                // selected; the method then returns null and the OK handler records failure.
                if (result != null && result.PathLine != null && targetDatasource != null)
                {
                    // The name is checked again against the datasource, so a name taken meanwhile
                    // is replaced by an available one instead of failing the create.
                    string datasetName = targetDatasource.Datasets.GetAvailableDatasetName(targetDatasetName);
                    DatasetVectorInfo datasetInfo = new DatasetVectorInfo(datasetName, DatasetType.Line);
                    dataset = targetDatasource.Datasets.Create(datasetInfo);
                    if (dataset != null)
                    {
                        // A null projection leaves the new dataset with its default coordinate
                        // system.
                        if (prjCoordSys != null)
                        {
                            dataset.PrjCoordSys = prjCoordSys;
                        }

                        // The using block releases the recordset whether the write succeeds or
                        // not.
                        using (Recordset targetRecordset = dataset.GetRecordset(false, SuperMap.Data.CursorType.Dynamic))
                        {
                            if (targetRecordset != null)
                            {
                                try
                                {
                                    // Edit, AddNew and Update must run in this order; Update
                                    // commits the single path line record to the dataset.
                                    targetRecordset.Edit();
                                    targetRecordset.AddNew(result.PathLine);
                                    targetRecordset.Update();
                                }
                                catch (Exception ex)
                                {
                                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            
            // The dataset is returned once created, even if writing the line failed, because that
            // inner failure is only logged.
            return dataset;
        }

        /// <summary>
        /// 显示分析结果
        /// </summary>
        private void ShowResult(DatasetVector result,double cost)
        {
            try
            {
                // The failure message is kept when no dataset is given; otherwise it is replaced
                // by the success message.
                string prompt = SpatialAnalystResources.String_CostPathLine_Failed;
                if (result != null && result != null && result != null)
                {
                    DatasetVector dataset = result;
                    // The dataset is added to the active 2D map or 3D scene; with any other active
                    // form it is only reported in the output.
                    if (Application.ActiveForm is IFormMap)
                    {
                        IFormMap map = Application.ActiveForm as IFormMap;
                        if (map != null)
                        {
                            CommonToolkit.MapWrap.AddDatasetToMap(map.MapControl.Map, dataset, true);
                            map.MapControl.Map.Refresh();
                        }
                    }
                    else if (Application.ActiveForm is IFormScene)
                    {
                        IFormScene scene = Application.ActiveForm as IFormScene;
                        if (scene != null)
                        {
                            // 添加三维图层
                            Layer3DSettingVector layerSetting = new Layer3DSettingVector();
                            // In a scene the line is drawn clamped to the ground, two units wide,
                            // in steel blue.
                            layerSetting.Style = new GeoStyle3D();
                            layerSetting.Style.AltitudeMode = AltitudeMode.ClampToGround;
                            layerSetting.Style.LineColor = System.Drawing.Color.SteelBlue;
                            layerSetting.Style.LineWidth = 2;
                            scene.SceneControl.Scene.Layers.Add(dataset, layerSetting, true);
                        }
                    }
                    
                    // The cost is rounded to two decimals for the message, so a cost of 1234.5678
                    // is shown as 1234.57.
                    prompt = string.Format(SpatialAnalystResources.String_CostPathLine_Successed, result.Name,Math.Round(cost,2).ToString());
                }

                Application.ActiveApplication.Output.Output(prompt);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查确定按钮是否可用
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // All five conditions must hold: a cost grid chosen, a valid smoothing degree, a
                // result datasource, and a result name that is non-empty and passes the name box's
                // own check.
                this.m_buttonOK.Enabled = this.m_comboBoxCostDataset.SelectedDataset != null
                && this.m_textboxSmoothDegree.CurrentErrorType == TextBoxNumeric.ErrorType.Success
                && this.m_comboBoxResultDatasource.SelectedDatasource != null
                && !this.m_textBoxResultDatasetName.IsError
                && !string.IsNullOrEmpty(this.m_textBoxResultDatasetName.Text);

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
    }
}
