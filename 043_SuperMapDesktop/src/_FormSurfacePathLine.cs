/*
 * Runs a surface path-line analysis on a DEM grid between two caller-supplied points, and writes
 * the resulting line to a new line dataset. The caller sets AnalystDataset, StartPoint and
 * EndPoint. The constructor fills the controls, and Load then applies defaults and sets the OK
 * button's state. Every input handler re-runs CheckButtonOKEnabled. On OK, DoAnalyse runs inside a
 * progress form, and DistanceAnalyst_Stepped feeds that form through the shared m_progressForm
 * field. DoAnalyse also stores the built parameters in m_param, where the OK handler reads them to
 * save the line into the chosen datasource. ShowResult then adds the dataset to the active map or
 * scene and reports the path cost.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 成本路径分析窗体
    /// </summary>
    public partial class _FormSurfacePathLine : SuperMap.Desktop.UI.UIForm
    {
        #region 字段

        /// <summary>
        /// Set by the caller. It preselects the DEM in SetDefaultValue, and its projection decides
        /// whether DoAnalyse converts the points; the analysed grid itself comes from the DEM combo
        /// box.
        /// </summary>
        private DatasetGrid m_datasetGrid;
        /// <summary>
        /// Both points are kept exactly as supplied; DoAnalyse works on converted copies and never
        /// writes back here.
        /// </summary>
        private Point2D m_startPoint;
        private Point2D m_endPoint;

        /// <summary>
        /// A new one is created on each OK click. The static Stepped handler reads it to report
        /// progress and to decide on cancellation.
        /// </summary>
        private FormProgressAsyn<PathLineResult> m_progressForm;
        /// <summary>
        /// Rebuilt on each analysis run. The OK handler reads it only after a non-null result,
        /// which can exist only after this run assigned it.
        /// </summary>
        private DistanceAnalystParameter m_param;

        #endregion 字段

        #region 属性,索引器

        /// <summary>
        /// 成本路径分析数据集
        /// </summary>
        internal SuperMap.Data.DatasetGrid AnalystDataset
        {
            get
            {
                return this.m_datasetGrid;
            }
            set
            {
                this.m_datasetGrid = value;
            }
        }

        /// <summary>
        /// 开始点
        /// </summary>
        internal Point2D StartPoint
        {
            get
            {
                return this.m_startPoint;
            }
            set
            {
                this.m_startPoint = value;
            }
        }

        /// <summary>
        /// 结束点
        /// </summary>
        internal Point2D EndPoint
        {
            get
            {
                return this.m_endPoint;
            }
            set
            {
                this.m_endPoint = value;
            }
        }
        #endregion 属性,索引器

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormSurfacePathLine()
        {
            // InitializeSmoothMethod selects item 0 before RegisterEvents attaches the
            // smooth-method handler, so that handler does not fire here; SetDefaultValue applies
            // the matching enable state at Load.
            InitializeComponent();
            InitializeResources();
            InitializeSmoothMethod();
            RegisterEvents();

        }

        #endregion 构造函数

        #region 事件

        private void _FormSurfacePathLine_Load(object sender, EventArgs e)
        {
            // Defaults are applied at Load, not in the constructor, so the AnalystDataset set
            // after construction is already available.
            SetDefaultValue();
            CheckButtonOKEnabled();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // FunctionStart is paired with FunctionFailed on a null result or FunctionSuccess
                // at the end; when an exception is thrown, only the exception is output.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.surfacePathLineCreateResult);
                this.Cursor = Cursors.WaitCursor;
                // Assigned to the field before DoWork, so DistanceAnalyst_Stepped can reach the
                // form while the analysis runs.
                this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<PathLineResult>(this.Text, true);
                string targetDatasetName = this.m_textBoxResultDatasetName.Text.Trim();

                // DoAnalyse catches its own exceptions and returns null for any failure or empty
                // path, so this null check covers every failed run.
                PathLineResult pathLine = this.m_progressForm.DoWork(DoAnalyse);

                if (null == pathLine)
                {
                    string strError = SpatialAnalystResources.String_CostPathLine_Failed;
                    Application.ActiveApplication.Output.Output(strError);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.surfacePathLineCreateResult);
                    return;
                }

                // Target datasource and projection come from m_param as built during this run, so
                // the saved line carries the analysed grid's coordinate system.
                DatasetVector result = this.SaveResult(pathLine, m_param.TargetDatasource, this.m_param.SurfaceGrid.PrjCoordSys, targetDatasetName);
                SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxResultDatasource.SelectedDatasource);
                this.DialogResult = DialogResult.OK;
                // The form's DialogResult is already OK when the result is added to the active
                // window and the cost is reported.
                this.ShowResult(result, pathLine.Cost);
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.surfacePathLineCreateResult);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.surfacePathLineCreateResult);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Gathers the settings, converts the points when needed, and runs
        /// DistanceAnalyst.SurfacePathLine. It returns the result, or null when the result is null,
        /// has no path line, or its path line has zero parts.
        /// </summary>
        private PathLineResult DoAnalyse()
        {
            PathLineResult result = null;
            try
            {
                DatasetGrid surfaceGrid = this.m_datasetGrid;
                // The combo box always has a selection here, because InitializeSmoothMethod
                // selects index 0 and the list is a drop-down list.
                SmoothMethod smoothMethod = (SmoothMethod)((this.m_comboBoxSmoothMethod.SelectedItem as ComboBoxItem).Data);
                
                // AnalystSetting and Stepped are static members of DistanceAnalyst, so they are
                // assigned again on every run.
                DistanceAnalyst.AnalystSetting = new GridAnalystSetting { IsShowProgress = true };
                // Subscribed per run and removed in the finally block, so repeated OK clicks do
                // not stack handlers on the static event.
                DistanceAnalyst.Stepped += new SteppedEventHandler(this.DistanceAnalyst_Stepped);
                // In a 3D scene with a projected, non-geographic grid, the picked points are run
                // through CoordSysTranslator.Forward into the grid's planar coordinates. Only the
                // points passed on are replaced, and only when the conversion reports success, so
                // a second run converts the picked points again, not the converted ones.
                Point2D startPoint = this.m_startPoint;
                Point2D endPoint = this.m_endPoint;
                if (Application.ActiveForm is IFormScene && surfaceGrid.HasPrjCoordSys && surfaceGrid.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude)
                {
                    Point2Ds points = new Point2Ds();
                    points.Add(this.m_startPoint);
                    points.Add(this.m_endPoint);
                    bool convertResult = CoordSysTranslator.Forward(points, surfaceGrid.PrjCoordSys);
                    if (convertResult)
                    {
                        startPoint = points[0];
                        endPoint = points[1];
                    }
                }
                // SurfaceGrid is read from the DEM combo box, not from m_datasetGrid. The smooth
                // degree's double value is truncated to int, so 3.0 becomes 3.
                m_param = new DistanceAnalystParameter
                {
                    
                    SurfaceGrid = m_comboBoxDEMDataset.SelectedDataset as DatasetGrid,
                    PathLineSmoothMethod = smoothMethod,
                    PathLineSmoothDegree = (int)m_textboxSmoothDegree.Value,
                    MaxUpslopeDegree = m_textBoxMaxUpslopeDegree.Value,
                    MaxDownslopeDegree = m_textBoxMaxDownslopeDegree.Value,
                    TargetDatasource = m_comboBoxResultDatasource.SelectedDatasource
                };

                result = DistanceAnalyst.SurfacePathLine(startPoint, endPoint, m_param);

                // A path line with zero or fewer parts counts as a failure, just like a missing
                // result.
                if (result == null || result.PathLine == null || result.PathLine.PartCount <= 0)
                {
                    result = null;
                }
                

            }
            catch (Exception exeption)
            {
                Application.ActiveApplication.Output.Output(exeption, InfoType.Exception, FunctionID.surfacePathLineCreateResult);
            }
            finally
            {
                // Removing a newly built delegate works because delegate equality compares target
                // and method, so this removes the handler added above.
                SuperMap.Analyst.SpatialAnalyst.DistanceAnalyst.Stepped -= new SuperMap.Data.SteppedEventHandler(this.DistanceAnalyst_Stepped);
            }

            return result;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Called by the analysis on each progress step; it forwards message, percent and remaining
        /// time to the progress form.
        /// </summary>
        private void DistanceAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }

                // Setting e.Cancel asks the analysis to stop; that happens when the user cancels
                // in the progress form or when no progress form exists.
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxDEMDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The Focused guard limits this to user-driven changes, so setting the selection
                // in code, as SetDefaultValue does, does not reset the dataset list.
                if (this.m_comboBoxDEMDatasource.Focused)
                {
                    this.m_comboBoxDEMDataset.Datasource = this.m_comboBoxDEMDatasource.SelectedDatasource;
                    if (this.m_comboBoxDEMDataset.Items.Count > 0)
                    {
                        // After the datasource changes, the first dataset in the new list is
                        // selected, or none if the list is empty.
                        this.m_comboBoxDEMDataset.SelectedIndex = 0;
                    }
                    this.CheckButtonOKEnabled();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        private void m_comboBoxDEMDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.CheckButtonOKEnabled();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        private void m_comboBoxSmoothMethod_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The degree box is enabled by comparing the displayed text with the None label, so it
            // is disabled only while None is selected.
            this.m_textboxSmoothDegree.Enabled = !this.m_comboBoxSmoothMethod.Text.Equals(SpatialAnalystResources.String_SmoothMethod_None);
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
            // Points the name box at the newly chosen datasource before the OK state is
            // re-evaluated.
            m_textBoxResultDatasetName.Datasoruce = m_comboBoxResultDatasource.SelectedDatasource;
            this.CheckButtonOKEnabled();
        }
        private void m_textBoxResultDatasetName_TextChanged(object sender, EventArgs e)
        {
            // Only text typed by the user triggers a check here; the default name set in code is
            // covered by the check that Load runs.
            if (this.m_textBoxResultDatasetName.Focused)
            {
                this.CheckButtonOKEnabled();
            }
        }

        private void m_textboxSmoothDegree_TextChanged(object sender, EventArgs e)
        {
            this.CheckButtonOKEnabled();
         }

        #endregion 事件

        #region 方法

        /// <summary>
        /// Replaces the designer's placeholder texts with localized resource strings; the source
        /// and result datasource labels share one resource.
        /// </summary>
        private void InitializeResources()
        {
            this.Text = SpatialAnalystResources.String_Form_SurfacePathLine;
            this.m_groupBoxDEMData.Text = Resources.String_GroupBox_SourceData;
            this.m_labelDEMDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelDEMDataset.Text = Resources.String_Label_Dataset;
            this.m_groupBoxSetting.Text = Resources.String_GroupBox_ParamSetting;
            this.m_labelSmoothMethod.Text = SpatialAnalystResources.String_Label_SmoothMethod;
            this.m_labelSmoothDegree.Text = SpatialAnalystResources.String_Label_SmoothDegree;
            this.m_labelMaxUpslopeDegree.Text = SpatialAnalystResources.String_Label_MaxUpslopeDegree;
            this.m_labelMaxDownslopeDegree.Text = SpatialAnalystResources.String_Label_MaxDownslopeDegree;
            this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
            this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelResultDatasetName.Text = Resources.String_Label_Dataset;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        /// <summary>
        /// Item 0 must stay None, because the constructor selects index 0 and the degree box's
        /// enable rule tests for the None label.
        /// </summary>
        private void InitializeSmoothMethod()
        {
            this.m_comboBoxSmoothMethod.Items.Add(new ComboBoxItem(SmoothMethod.None, SpatialAnalystResources.String_SmoothMethod_None));
            this.m_comboBoxSmoothMethod.Items.Add(new ComboBoxItem(SmoothMethod.BSpline, SpatialAnalystResources.String_SmoothMethod_BSpline));
            this.m_comboBoxSmoothMethod.Items.Add(new ComboBoxItem(SmoothMethod.Polish, SpatialAnalystResources.String_SmoothMethod_Polish));
            this.m_comboBoxSmoothMethod.SelectedIndex = 0;


        }

        private void RegisterEvents()
        {
            this.m_comboBoxDEMDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxDEMDatasource_SelectedIndexChanged);
            this.m_comboBoxDEMDataset.SelectedIndexChanged += new EventHandler(m_comboBoxDEMDataset_SelectedIndexChanged);
            this.m_comboBoxSmoothMethod.SelectedIndexChanged += new EventHandler(this.m_comboBoxSmoothMethod_SelectedIndexChanged);
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            this.m_textBoxMaxDownslopeDegree.TextChanged += new EventHandler(this.m_textBoxMaxDownslopeDegree_TextChanged);
            this.m_textBoxMaxUpslopeDegree.TextChanged += new EventHandler(this.m_textBoxMaxUpslopeDegree_TextChanged);
            this.m_textboxSmoothDegree.TextChanged += new EventHandler(this.m_textboxSmoothDegree_TextChanged);
            this.m_textBoxResultDatasetName.TextChanged += new EventHandler(this.m_textBoxResultDatasetName_TextChanged);
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            this.Load += new EventHandler(this._FormSurfacePathLine_Load);
        }

        /// <summary>
        /// 赋予默认值
        /// </summary>
        private void SetDefaultValue()
        {
            try
            {
                Dataset dataset = this.m_datasetGrid;
                IForm activeForm = Application.ActiveForm;

                // The dataset combo box is limited to grid datasets before any datasource is
                // assigned to it.
                this.m_comboBoxDEMDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
                if (dataset != null)
                {
                    // With a preset grid, its datasource becomes both the DEM source and the
                    // result target.
                    this.m_comboBoxDEMDatasource.SelectedDatasource = dataset.Datasource;
                    this.m_comboBoxDEMDataset.Datasource = dataset.Datasource;
                    this.m_comboBoxDEMDataset.SelectedDataset = dataset;
                    this.m_comboBoxResultDatasource.SelectedDatasource = dataset.Datasource;

                }
                else if (this.m_comboBoxDEMDatasource.Items.Count > 0)
                {
                    // Without a preset grid, the first datasource is used for both the DEM and the
                    // result. This branch runs only when at least one datasource is listed.
                    this.m_comboBoxDEMDatasource.SelectedIndex = 0;
                    this.m_comboBoxDEMDataset.Datasource = this.m_comboBoxDEMDatasource.SelectedDatasource;
                    // Index 1 is selected first and then index 0; with two or more datasets, for
                    // example, the selection ends at 0. The net effect is that the first dataset
                    // is selected whenever any exist.
                    if (this.m_comboBoxDEMDataset.Items.Count >= 2)
                    {
                        this.m_comboBoxDEMDataset.SelectedIndex = 1;
                    }
                    if (this.m_comboBoxDEMDataset.Items.Count > 0)
                    {
                        this.m_comboBoxDEMDataset.SelectedIndex = 0;
                    }
                    this.m_comboBoxResultDatasource.SelectedIndex = 0;
                }

                // Links the name box to the result combo box; this runs after the selections
                // above.
                this.m_textBoxResultDatasetName.ComboboxDatasource = this.m_comboBoxResultDatasource;

                if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    this.m_textBoxResultDatasetName.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;
                    // The default result name is the name the datasource reports as available for
                    // "DEMPathLine".
                    this.m_textBoxResultDatasetName.Text = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName("DEMPathLine");
                }

                this.m_textboxSmoothDegree.Enabled = !this.m_comboBoxSmoothMethod.Text.Equals(SpatialAnalystResources.String_SmoothMethod_None);
                // Narrows the designer's range of 0 to int.MaxValue to whole numbers from 2 to 10;
                // the designer's default of 2 stays valid.
                this.m_textboxSmoothDegree.MinValue = 2;
                this.m_textboxSmoothDegree.MaxValue = 10;
                this.m_textboxSmoothDegree.RangeType = RangeType.IntegerValidRange;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }


        /// <summary>
        /// Creates a new line dataset named from targetDatasetName, applies the grid projection
        /// when one is given, and writes the path line as a single record. It returns the dataset,
        /// or null if inputs are missing or creation fails.
        /// </summary>
        private DatasetVector SaveResult(PathLineResult result, Datasource targetDatasource,PrjCoordSys prjCoordSys, string targetDatasetName)
        {
            DatasetVector resultDataset = null;
            try
            {
                if (result != null && result.PathLine!=null && targetDatasource != null)
                {
                    // The stored name can differ from the typed one if the datasource reports a
                    // different available name at save time.
                    string datasetName = targetDatasource.Datasets.GetAvailableDatasetName(targetDatasetName);
                    DatasetVectorInfo info = new DatasetVectorInfo(datasetName, DatasetType.Line);

                    resultDataset = targetDatasource.Datasets.Create(info);
                    if (resultDataset != null)
                    {
                        if (prjCoordSys != null)
                        {
                            resultDataset.PrjCoordSys = prjCoordSys;
                        }

                        // A dynamic cursor over the whole dataset is opened for editing. It is
                        // released in the finally block, even when adding the record throws.
                        Recordset recordset = resultDataset.GetRecordset(true, CursorType.Dynamic);
                        if (recordset != null)
                        {
                            try
                            {
                                recordset.Edit();
                                recordset.AddNew(result.PathLine);
                                recordset.Update();
                            }
                            catch (Exception exception)
                            {
                                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                            }
                            finally
                            {
                                CommonToolkit.ReleaseRecordset(ref recordset);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            // The dataset is returned even when writing the record threw; that exception is only
            // output.
            return resultDataset;
        }

        /// <summary>
        /// Shows the saved dataset in the active map or scene, then outputs a success message with
        /// the rounded cost. If result is null, it outputs the failure message instead.
        /// </summary>
        private void ShowResult(DatasetVector result,double cost)
        {
            try
            {
                // The cost is labelled with the unit name for meters.
                string unit = CommonToolkit.UnitWrap.GetDistanceUnitName(Unit.Meter);
                string strOutput = SpatialAnalystResources.String_CostPathLine_Failed;

                if (result != null)
                {
                    DatasetVector resultTemp = result;
                    if (Application.ActiveForm is IFormMap)
                    {
                        IFormMap formMap = Application.ActiveForm as IFormMap;
                        if (formMap != null)
                        {
                            // In a 2D map the dataset is added through the map helper and the map
                            // is refreshed, so the line appears at once.
                            CommonToolkit.MapWrap.AddDatasetToMap(formMap.MapControl.Map, resultTemp, true);
                            formMap.MapControl.Map.Refresh();
                        }
                    }
                    else if (Application.ActiveForm is IFormScene)
                    {
                        IFormScene formScene = Application.ActiveForm as IFormScene;
                        if (formScene != null)
                        {

                            // In a 3D scene the line is clamped to the terrain and drawn in steel
                            // blue with width 2, so it follows the surface.
                            SuperMap.Realspace.Layer3DSettingVector setting = new SuperMap.Realspace.Layer3DSettingVector();
                            setting.Style = new GeoStyle3D();
                            setting.Style.AltitudeMode = AltitudeMode.ClampToGround;

                            //设置整体显示风格
                            setting.Style.LineColor = Color.SteelBlue;
                            setting.Style.LineWidth = 2;
                            formScene.SceneControl.Scene.Layers.Add(resultTemp, setting, true);
                        }
                    }

                    // The cost is rounded to two decimals before the unit is appended; for
                    // example, 1234.5678 is output as 1234.57 followed by the meter unit name.
                    strOutput = string.Format(SpatialAnalystResources.String_SurfacePathLine_Successed, result.Name, Math.Round(cost,2).ToString() + unit);

                }

                Application.ActiveApplication.Output.Output(strOutput);


            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查OK按钮是否可用
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK is enabled only when a DEM dataset is selected and all three numeric boxes
                // report no error. A result datasource must also be chosen, with a non-empty
                // result name that the name box does not flag as an error.
                if (this.m_comboBoxDEMDataset.SelectedDataset != null
                    && this.m_textboxSmoothDegree.CurrentErrorType == TextBoxNumeric.ErrorType.NoError
                    && this.m_textBoxMaxDownslopeDegree.CurrentErrorType == TextBoxNumeric.ErrorType.NoError
                    && this.m_textBoxMaxUpslopeDegree.CurrentErrorType == TextBoxNumeric.ErrorType.NoError
                    && m_comboBoxResultDatasource.SelectedDatasource != null
                    && !this.m_textBoxResultDatasetName.IsError
                    && !string.IsNullOrEmpty(this.m_textBoxResultDatasetName.Text))
                {
                    this.m_buttonOK.Enabled = true;
                }
                else
                {
                    this.m_buttonOK.Enabled = false;

                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }


        }
         #endregion  方法

    }
}
