/*
 * Dialog that configures and runs extraction of isolines or isoregions from a grid dataset,
 * depending on ExtractType, which the caller sets before the form loads. On load the form closes
 * itself for any other type, then picks a free default result name and lists only grid datasets.
 * Picking a source datasource fills the grid list and chooses a target datasource; picking a grid
 * fills its value range, proposes an interval and previews the resulting levels. Each parameter
 * box writes accepted input into the shared SurfaceExtractParameter and restores from it on
 * LostFocus, while SetOKButtonEnable gates the OK button. OK runs DoSurfaceAnalyst through a
 * progress form, which subscribes to SurfaceAnalyst.Stepped, calls ExecuteExtract and reports the
 * outcome.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Analyst.SpatialAnalyst;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 全部抽取的对话框
    /// </summary>
    public class _FormSurfaceExtractAll : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTargetData;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultInfo;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxParaSetting;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private UILabel m_labelSrcDataset;
        private UILabel m_labelSrcDatasource;
        private ComboBoxDatasource m_comboBoxSrcDatasource;
        private ComboBoxDataset m_comboBoxSrcDataset;
        private ComboBoxDatasource m_comboBoxTargetDatasource;
        private UILabel m_labelTargetDatasource;
        private UILabel m_labelTargetDataset;
        /// <summary>
        /// Read-only result boxes: the max and min value boxes are filled from the selected grid,
        /// and the level and count boxes are filled by SetResultInfo.
        /// </summary>
        private TextBoxNumeric m_nTextBoxIsoLineCount;
        private TextBoxNumeric m_nTextBoxMinIsoLine;
        private TextBoxNumeric m_nTextBoxMaxIsoLine;
        private TextBoxNumeric m_nTextBoxMinValue;
        private TextBoxNumeric m_nTextBoxMaxValue;
        private UILabel m_labelMaxIsoLine;
        private UILabel m_labelMinValue;
        private UILabel m_labelMaxValue;
        private UILabel m_labelIsoLineCount;
        private UILabel m_labelMinIsoLine;
        /// <summary>
        /// Resample tolerance input; negative values are flagged by its TextChanged handler and
        /// rolled back on LostFocus.
        /// </summary>
        private TextBoxNumeric m_nTextBoxFilterParam;
        /// <summary>
        /// Interval input; only values above zero are accepted into the parameter object, anything
        /// else is rolled back on LostFocus.
        /// </summary>
        private TextBoxNumeric m_nTextBoxIsoSpan;
        /// <summary>
        /// Smoothness input, an unsigned integer limited to 2 through 5 by the designer, enabled
        /// only while a real smoothing method is chosen.
        /// </summary>
        private TextBoxNumeric m_nTextBoxSmoothFactor;
        private UILabel m_labelBaseValue;
        private UILabel m_labelIsoSpan;
        private UILabel m_labelSmoothMethod;
        private TextBoxNumeric m_nTextBoxBaseValue;
        private UILabel m_labelSmoothFactor;
        private UILabel m_labelFilterParam;
        /// <summary>
        /// Holds the three localized method names added in the constructor, which
        /// GetSmoothMethodByString maps back to enum values.
        /// </summary>
        private UIComboBox m_comboBoxSmoothMethod;
        private UITextBox m_textBoxTargetDataset;

        /// <summary>
        /// 抽取参数
        /// </summary>
        private SurfaceExtractParameter m_extractPrarm;
        /// <summary>
        /// 当前选择数据集
        /// </summary>
        private SuperMap.Data.DatasetGrid m_datasetGrid;
        /// <summary>
        /// 目标数据集名称
        /// </summary>
        private string m_toDatasetName;
        /// <summary>
        /// 目标数据源
        /// </summary>
        private Datasource m_toDatasource;
        /// <summary>
        /// 错误提示
        /// </summary>
        private ErrorProvider m_errorProvider;
        /// <summary>
        /// 抽取类型，
        /// </summary>
        private DatasetType m_extractType;
        // 显示进度的窗体
        private SuperMap.Desktop.UI.FormProgressAsyn<bool> m_progressForm;

        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public _FormSurfaceExtractAll()
            : base()
        {
            // Must run first, because every later line in the constructor touches controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.InitializeResources();

            // Single parameter object shared by all handlers; it holds the last accepted value of
            // each input and is passed unchanged to the extraction call.
            this.m_extractPrarm = new SurfaceExtractParameter();
            // Defaults to isolines; the caller switches to regions through ExtractType before
            // Load, which reads this field.
            this.m_extractType = DatasetType.Line;
            this.m_datasetGrid = null;

            // The item text must match the resource strings GetSmoothMethodByString compares
            // against, or the choice falls back to INVALID.
            this.m_comboBoxSmoothMethod.Items.Add(SpatialAnalystResources.String_SmoothMethod_None);
            this.m_comboBoxSmoothMethod.Items.Add(SpatialAnalystResources.String_SufaceAnalyst_SmoothMethod_BSPLINE);
            this.m_comboBoxSmoothMethod.Items.Add(SpatialAnalystResources.String_SmoothMethod_Polish);

            this.m_errorProvider = new ErrorProvider();

            // LostFocus handlers are wired in code rather than in the designer; each one either
            // accepts the typed value or restores the last accepted one.
            this.m_textBoxTargetDataset.LostFocus += new System.EventHandler(this.m_textBoxTargetDataset_LostFocus);
            this.m_nTextBoxFilterParam.LostFocus += new System.EventHandler(this.m_nTextBoxFilterParam_LostFocus);
            this.m_nTextBoxSmoothFactor.LostFocus += new System.EventHandler(this.m_nTextBoxSmoothFactor_LostFocus);
            this.m_nTextBoxIsoSpan.LostFocus += new System.EventHandler(this.m_nTextBoxIsoSpan_LostFocus);

            // 设置默认参数值
            this.m_nTextBoxBaseValue.Value = 0;
            // The parameter object is set separately from the text boxes because handlers read it
            // back on LostFocus to restore the last accepted value. The smoothness here is taken
            // from the box value of 2 and then follows valid entries typed in the box.
            this.m_extractPrarm.DatumValue = 0;
            this.m_nTextBoxSmoothFactor.Value = 2;
            this.m_extractPrarm.Smoothness = (Int32)this.m_nTextBoxSmoothFactor.Value;
            // Resample tolerance starts at 0 in both the box and the parameter object, so the
            // LostFocus rollback has a valid value from the start.
            this.m_nTextBoxFilterParam.Value = 0;
            this.m_extractPrarm.ResampleTolerance = 0;
            // Selecting None maps to INVALID, and the smoothing handler keeps the smoothness box
            // disabled for it; the next line sets the parameter directly as well.
            this.m_comboBoxSmoothMethod.SelectedItem = SpatialAnalystResources.String_SmoothMethod_None;
            this.m_extractPrarm.SmoothMethod = SmoothMethod.INVALID;
        }
        #endregion

        #region LazyLoad
        /// <summary>
        /// 窗体加载函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void convexHullFrom_Load(object sender, EventArgs e)
        {
            // Only Line and Region have extraction paths. Close does not leave this method, so
            // InitControlValue still runs after it.
            if((this.m_extractType != DatasetType.Line) && (this.m_extractType != DatasetType.Region))
            {
                this.Close();
            }          
            this.InitControlValue();
        }

        /// <summary>
        /// 加载资源文件
        /// </summary>
        private void InitializeResources()
        {
            // Any failure is only logged; labels set before the failure keep their localized text
            // and the rest keep the designer defaults.
            try
            {
                // 加载窗体标题
                this.m_groupBoxSourceData.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_SourceData;
                this.m_labelSrcDatasource.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_Datasource;
                this.m_labelSrcDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_groupBoxTargetData.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_TargetData;
                this.m_labelTargetDatasource.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_Datasource;
                this.m_labelTargetDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_groupBoxResultInfo.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_ResultInfo;
                this.m_labelMaxValue.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_MaxGridValue;
                this.m_labelMinValue.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_MinGridValue;
                this.m_labelIsoLineCount.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_IsoCount;
                this.m_groupBoxParaSetting.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_ParamSetting;
                this.m_labelBaseValue.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_BaseValue;
                this.m_labelIsoSpan.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_IsoSpan;
                this.m_labelSmoothMethod.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_SmoothMethod;
                this.m_labelSmoothFactor.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_SmoothDegree;
                this.m_labelFilterParam.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_FilterFactor;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 抽取类型，线为等值线，面为等值面（外部调用）
        /// </summary>
        internal SuperMap.Data.DatasetType ExtractType
        {
            // Returns the stored type without checks, so it can hold a type that Load later
            // rejects.
            get
            {
                return this.m_extractType;
            }
            set
            {
                // The value is stored first; types other than Line and Region leave the title and
                // level labels at their previous text.
                this.m_extractType = value;

                if (value == DatasetType.Line)
                {
                    // Title and the max/min level labels switch between line and region wording so
                    // one dialog serves both modes.
                    this.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_ExtractAllIsoLine;
                    this.m_labelMaxIsoLine.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_MaxIsoLine;
                    this.m_labelMinIsoLine.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_MinIsoLine;
                }
                else if (value == DatasetType.Region)
                {
                    this.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_ExtractAllIsoRegion;
                    this.m_labelMaxIsoLine.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_MaxIsoRegion;
                    this.m_labelMinIsoLine.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_MinIsoRegion;
                }
            }
        }

        /// <summary>
        /// 根据平滑方法的标识，获取平滑方法的枚举值
        /// </summary>
        /// <param name="methodString">平滑方法的标识</param>
        /// <returns>平滑方法的枚举值</returns>
        private SuperMap.Analyst.SpatialAnalyst.SmoothMethod GetSmoothMethodByString(String methodString)
        {
            // 默认值为INVALID
            SmoothMethod destMethod = SmoothMethod.INVALID;
            // Compares against the same resource strings the constructor put in the combo. The
            // None string or any unknown text matches neither branch and returns INVALID, as does
            // an exception.
            try
            {
                if (methodString == SuperMap.Desktop.Properties.SpatialAnalystResources.String_SufaceAnalyst_SmoothMethod_BSPLINE)
                {
                    destMethod = SmoothMethod.BSPLINE;
                }
                else if (methodString == SuperMap.Desktop.Properties.SpatialAnalystResources.String_SmoothMethod_Polish)
                {
                    destMethod = SmoothMethod.POLISH;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return destMethod;
        }

        /// <summary>
        /// 初始化控件的值
        /// </summary>
        private void InitControlValue()
        {
            // Runs once from Load, after ExtractType is known, because the default result name
            // depends on the type.
            try
            {
                // Cached here because ExecuteExtract and the name checks read m_toDatasource
                // rather than the combo.
                this.m_toDatasource = this.m_comboBoxTargetDatasource.SelectedDatasource;
                // Fallback name kept if the type is neither Line nor Region.
                this.m_toDatasetName = "IsoLine";

                // 初始化默认抽取数据集名称
                if (this.m_extractType == DatasetType.Line)
                {
                    this.m_toDatasetName = "IsoLine";
                    if (this.m_comboBoxTargetDatasource.SelectedDatasource != null)
                    {
                        // Asks the target datasource for an available name derived from the
                        // default, so the proposal does not collide with an existing dataset.
                        this.m_toDatasetName = this.m_comboBoxTargetDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_toDatasetName);
                    }
                }
                else if (this.m_extractType == DatasetType.Region)
                {
                    this.m_toDatasetName = "IsoRegion";
                    if (this.m_comboBoxTargetDatasource.SelectedDatasource != null)
                    {
                        this.m_toDatasetName = this.m_comboBoxTargetDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_toDatasetName);
                    }
                }
                // Text box and m_toDatasetName are kept equal here; the LostFocus handler restores
                // the text from the field when the input is rejected.
                this.m_textBoxTargetDataset.Text = this.m_toDatasetName;

                // 源数据集只列出栅格数据集
                this.m_comboBoxSrcDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
                this.m_comboBoxSrcDataset.Datasource = this.m_comboBoxSrcDatasource.SelectedDatasource;

                // 设置确定按钮的状态
                this.SetOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取默认的等值距
        /// </summary>
        /// <returns>默认的等值距</returns>
        private Double GetDefaultSpan()
        {
            // Returned unchanged when the value range is zero or negative, or when reading the
            // grid fails, for example if m_datasetGrid is null.
            Double destSpan = 1.0;
            try
            {
                // 默认生成等值线的数量
                Double count = 12D;

                Double valueRange = this.m_datasetGrid.MaxValue - this.m_datasetGrid.MinValue;
                // A flat grid (MaxValue equal to MinValue) skips rounding and keeps the 1.0
                // default.
                if (valueRange > 0)
                {
                    Double result = valueRange / count;
                    // Rounds range/12 down to a whole unit, ten or hundred by magnitude. Range 60
                    // gives 5; range 1000 gives 83.3, then 80; range 3000 gives 250, then 200.
                    if (result > 1.0 && result <= 10.0)
                    {
                        destSpan = (Int32)result;
                    }
                    else if (result > 10.0 && result <= 100.0)
                    {
                        destSpan = (Int32)(result / 10.0) * 10;
                    }
                    else if (result > 100.0)
                    {
                        destSpan = (Int32)(result / 100.0) * 100;
                    }
                    else
                    {
                        // Values at or below 1.0 are kept exactly, so range 6 gives 0.5 and range
                        // 12 gives 1.0.
                        destSpan = result;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return destSpan;
        }

        /// <summary>
        /// 设置抽取结果部分的控件值
        /// </summary>
        private void SetResultInfo()
        {
            // Previews the levels the extraction would produce: every value base + k*span that
            // lies inside the grid's value range. It reads the base and span from the text boxes,
            // not from the parameter object.
            try
            {
                // 获取数据
                Double baseValue = this.m_nTextBoxBaseValue.Value;
                // Callers reach this with the span from GetDefaultSpan or only after checking the
                // typed span is positive; the base value handler checks only the base box.
                Double span = this.m_nTextBoxIsoSpan.Value;

                // 计算结果子数据集个数、最高值和最小值
                Int32 resultCount = 0;
                Double resultMaxValue = 0;
                Double resultMinValue = 0;
                // Offset of the level grid. With doubles, C# % keeps the sign of the base, so base
                // -3 with span 5 gives -3, and base 12 gives 2.
                Double targetValue = baseValue % span;

                // Top level is the highest base+k*span not above MaxValue, bottom is the lowest
                // not below MinValue. Base 2, span 5, range 3.2 to 47.8: offset 2, max 9*5+2=47,
                // min 1*5+2=7, count (47-7)/5+1=9.
                resultMaxValue = (System.Math.Truncate((this.m_datasetGrid.MaxValue - targetValue) / span) * span) + targetValue;
                resultMinValue = (System.Math.Ceiling((this.m_datasetGrid.MinValue - targetValue) / span) * span) + targetValue;
                resultCount = (Int32)((resultMaxValue - resultMinValue) / span) + 1;

                // 当结果超出了数据集的值域时，清空结果信息
                if (resultMaxValue > this.m_datasetGrid.MaxValue || resultMinValue < this.m_datasetGrid.MinValue)
                {
                    this.m_nTextBoxMaxIsoLine.Text = String.Empty;
                    this.m_nTextBoxMinIsoLine.Text = String.Empty;
                    this.m_nTextBoxIsoLineCount.Text = String.Empty;
                }
                else
                {
                    this.m_nTextBoxMaxIsoLine.Value = resultMaxValue;
                    this.m_nTextBoxMinIsoLine.Value = resultMinValue;
                    this.m_nTextBoxIsoLineCount.Value = resultCount;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置没有数据集时候的状态
        /// </summary>
        private void SetNoDatasetState()
        {
            // Returns the form to the no-source state: parameters and OK disabled, preview and
            // target name cleared, and the grid reference dropped.
            try
            {
                this.m_groupBoxParaSetting.Enabled = false;
                this.m_nTextBoxMaxValue.Text = String.Empty;
                this.m_nTextBoxMinValue.Text = String.Empty;
                this.m_nTextBoxMaxIsoLine.Text = String.Empty;
                this.m_nTextBoxMinIsoLine.Text = String.Empty;
                this.m_nTextBoxIsoLineCount.Text = String.Empty;
                this.m_textBoxTargetDataset.Text = String.Empty;
                // Cleared together with the text box so the name LostFocus rollback cannot bring
                // back a stale name.
                this.m_toDatasetName = String.Empty;
                this.m_datasetGrid = null;
                this.m_buttonOK.Enabled = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// 当前的功能ID，用来记录功能的运行情况
        /// </summary>
        private FunctionID FunID
        {
            get
            {
                // Selects the usage-tracking ID passed to FunctionStart, FunctionSuccess and
                // FunctionFailed; unsupported types map to none.
                if (this.m_extractType == DatasetType.Line)
                {
                    return FunctionID.surfaceIsoline;
                }
                else if (this.m_extractType == DatasetType.Region)
                {
                    return FunctionID.surfaceIsoregion;
                }
                else
                {
                    return FunctionID.none;
                }
            }
        }

        /// <summary>
        /// 执行抽取操作，返回抽取后的数据集
        /// </summary>
        /// <returns>返回抽取后的数据集</returns>
        private DatasetVector ExecuteExtract()
        {
            // Stays null when the type is neither Line nor Region or when the call throws;
            // DoSurfaceAnalyst treats null as failure.
            DatasetVector destData = null;
            try
            {
                // Tracking starts before extraction so the success or failure recorded below pairs
                // with it.
                Application.ActiveApplication.UserInfoManage.FunctionStart(this.FunID);
                // Clip region from the shared grid analysis settings, passed to both extraction
                // calls; it may be null.
                SuperMap.Data.GeoRegion clipRegion = _PluginSpatialAnalyst.FormGridAnalystSetting.ClipRegion;

                // 根据ExtractType
                if (this.m_extractType == DatasetType.Line)
                {
                    // All inputs come from state gathered by the handlers: parameters, selected
                    // grid, target datasource and the accepted result name.
                    destData = SurfaceAnalyst.ExtractIsoline(this.m_extractPrarm, this.m_datasetGrid,
                        this.m_toDatasource, this.m_toDatasetName, clipRegion);
                }
                else if (this.m_extractType == DatasetType.Region)
                {
                    destData = SurfaceAnalyst.ExtractIsoregion(this.m_extractPrarm, this.m_datasetGrid,
                        this.m_toDatasource, this.m_toDatasetName, clipRegion);
                }

                // 记录本方法运行的结果，是否成功
                if (destData != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.FunID);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(this.FunID);
                }

                // The region is released once extraction returns.
                if (clipRegion != null)
                {
                    clipRegion.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.FunID);
            }
            return destData;
        }

        /// <summary>
        /// 源数据的数据源列表选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSrcDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception, including a null SelectedDatasource, is logged and leaves the lists
            // as they were.
            try
            {
                // Clears the list before refilling so grids from the previously selected
                // datasource do not remain.
                this.m_comboBoxSrcDataset.Items.Clear();
                foreach (SuperMap.Data.Dataset dataset in this.m_comboBoxSrcDatasource.SelectedDatasource.Datasets)
                {
                    // Only grid datasets are added, matching the Grid filter set in
                    // InitControlValue.
                    if (dataset.Type == DatasetType.Grid)
                    {
                        this.m_comboBoxSrcDataset.Add(dataset);
                    }
                }

                // 设置目标数据源为当前数据源之一
                if (!this.m_comboBoxSrcDatasource.SelectedDatasource.IsReadOnly)
                {
                    this.m_comboBoxTargetDatasource.SelectedDatasource = this.m_comboBoxSrcDatasource.SelectedDatasource;
                }
                else if (this.m_comboBoxTargetDatasource.SelectedIndex == -1 && this.m_comboBoxTargetDatasource.Items.Count > 0)
                {
                    this.m_comboBoxTargetDatasource.SelectedIndex = 0;
                }

                // Selecting the first grid raises the dataset selection handler, which fills the
                // value range and preview.
                if (this.m_comboBoxSrcDataset.Items.Count > 0)
                {
                    this.m_comboBoxSrcDataset.SelectedIndex = 0;
                }
                else
                {
                    // With no grid in this datasource the dialog falls back to the no-source state
                    // and OK is disabled.
                    this.SetNoDatasetState();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 源数据集的选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSrcDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // 获取数据集，不处理混合数据集
                this.m_datasetGrid = this.m_comboBoxSrcDataset.SelectedDataset as SuperMap.Data.DatasetGrid;
                if (this.m_datasetGrid != null)
                {
                    this.m_nTextBoxMaxValue.Value = this.m_datasetGrid.MaxValue;
                    this.m_nTextBoxMinValue.Value = this.m_datasetGrid.MinValue;

                    // The proposed interval is also copied into Interval, so a rollback on the
                    // span box returns to it rather than to an old value.
                    this.m_nTextBoxIsoSpan.Value = this.GetDefaultSpan();
                    this.m_extractPrarm.Interval = m_nTextBoxIsoSpan.Value;
                    // Called after the span box is set, because SetResultInfo reads the span from
                    // that box.
                    this.SetResultInfo();

                    this.m_groupBoxParaSetting.Enabled = true;
                    // Without a target datasource the name is not regenerated and OK is not
                    // enabled here.
                    if (this.m_comboBoxTargetDatasource.SelectedDatasource != null)
                    {
                        if (this.m_extractType == DatasetType.Line)
                        {
                            // The name restarts from the type default on each grid change, and the
                            // next line makes it unique in the target datasource.
                            this.m_textBoxTargetDataset.Text = "IsoLine";
                        }
                        else if (this.m_extractType == DatasetType.Region)
                        {
                            this.m_textBoxTargetDataset.Text = "IsoRegion";
                        }
                        this.m_textBoxTargetDataset.Text = this.m_comboBoxTargetDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxTargetDataset.Text);
                        this.m_toDatasetName = this.m_textBoxTargetDataset.Text;
                        // Enabled here directly; later edits re-evaluate it through
                        // SetOKButtonEnable.
                        this.m_buttonOK.Enabled = true;
                    }
                }
                else
                {
                    this.SetNoDatasetState();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 目标数据集的数据源列表选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the cached target in step with the combo, since name checks and extraction
            // read the field.
            try
            {
                this.m_toDatasource = this.m_comboBoxTargetDatasource.SelectedDatasource;
                // A name already entered is made unique again for the new datasource; an empty
                // name is left for the LostFocus rollback.
                if (this.m_toDatasource != null && this.m_textBoxTargetDataset.Text != string.Empty)
                {
                    this.m_textBoxTargetDataset.Text = this.m_toDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxTargetDataset.Text);
                    this.m_toDatasetName = this.m_textBoxTargetDataset.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 等值距输入框的TextChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_nTextBoxIsoSpan_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only edits made while the box has focus are validated and stored; other text
                // changes just re-evaluate the OK button.
                if (this.m_nTextBoxIsoSpan.Focused)
                {
                    // >0，则设置结果值，并且返回参数。否则，现实错误提示
                    if (m_nTextBoxIsoSpan.Value > 0)
                    {
                        this.SetResultInfo();
                        this.m_extractPrarm.Interval = this.m_nTextBoxIsoSpan.Value;
                        this.m_errorProvider.Clear();
                    }
                    else
                    {
                        // An empty box is not flagged while typing; LostFocus restores the last
                        // accepted Interval instead.
                        if (this.m_nTextBoxIsoSpan.Text != string.Empty)
                        {
                            this.m_errorProvider.SetIconAlignment(m_nTextBoxIsoSpan, ErrorIconAlignment.MiddleLeft);
                            this.m_errorProvider.SetError(m_nTextBoxIsoSpan, SpatialAnalystResources.String_SurfaceAnalyst_Error_IsoSpan);
                        }
                    }
                }
                // SetOKButtonEnable also reads this box's error entry, so a flagged span keeps OK
                // disabled.
                this.SetOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 等值距输入框的LostFocus事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_nTextBoxIsoSpan_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Rolls back to the last accepted Interval when the box is flagged, empty, or
                // holds zero or less, then clears all provider errors.
                if (this.m_errorProvider.GetError(m_nTextBoxIsoSpan) != string.Empty || this.m_nTextBoxIsoSpan.Text == string.Empty
                    || this.m_nTextBoxIsoSpan.Value <= 0)
                {
                    this.m_nTextBoxIsoSpan.Value = this.m_extractPrarm.Interval;
                    this.m_errorProvider.Clear();
                }
                this.SetOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 基准值输入框的TextChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_nTextBoxBaseValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The base value is stored only while the user edits and the numeric box reports
                // no input error; the preview then shifts to the new base.
                if (this.m_nTextBoxBaseValue.Focused && this.m_nTextBoxBaseValue.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    this.SetResultInfo();
                    this.m_extractPrarm.DatumValue = this.m_nTextBoxBaseValue.Value;
                }
                this.SetOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 平滑方法的SelectedIndexChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSmoothMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The text of the chosen item is mapped back to an enum value; a null selection
                // throws and is logged.
                this.m_extractPrarm.SmoothMethod = GetSmoothMethodByString(this.m_comboBoxSmoothMethod.SelectedItem.ToString());
                // Smoothness matters only with a real smoothing method, so the box is disabled for
                // INVALID.
                this.m_nTextBoxSmoothFactor.Enabled = this.m_extractPrarm.SmoothMethod != SmoothMethod.INVALID;
                this.SetOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 平滑度输入框的TextChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_nTextBoxSmoothFactor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The inner handler logs the error itself, so the outer catch is reached only if
                // that logging throws.
                try
                {              
                    // Only valid, non-empty input is stored; otherwise Smoothness keeps its last
                    // value, starting at 2 from the constructor.
                    if (this.m_nTextBoxSmoothFactor.CurrentErrorType == TextBoxNumeric.ErrorType.None && this.m_nTextBoxSmoothFactor.Text != string.Empty)
                    {
                        // The cast drops any fraction, so 3.7 would be stored as 3.
                        this.m_extractPrarm.Smoothness = (Int32)this.m_nTextBoxSmoothFactor.Value;
                    }
                    this.SetOKButtonEnable();
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 平滑度输入框的LostFocus事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_nTextBoxSmoothFactor_LostFocus(object sender, EventArgs e)
        {
            // Unlike the other inputs, this box is not rolled back on LostFocus; the OK state is
            // only recomputed.
            try
            {
                this.SetOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 重采样因子输入框的TextChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_nTextBoxFilterParam_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the span box, this check runs without a focus test. A zero or positive
                // value clears all provider errors.
                if (this.m_nTextBoxFilterParam.Value >= 0)
                {
                    this.m_errorProvider.Clear();
                }
                else
                {
                    // An empty box is not flagged here; LostFocus restores the stored tolerance.
                    if (this.m_nTextBoxFilterParam.Text != string.Empty)
                    {
                        this.m_errorProvider.SetIconAlignment(this.m_nTextBoxFilterParam, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(this.m_nTextBoxFilterParam, SpatialAnalystResources.String_SurfaceAnalyst_Error_ResampleFactor);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 重采样因子输入框的LostFocus事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_nTextBoxFilterParam_LostFocus(object sender, EventArgs e)
        {
            try
            {
                 // 如果有错误，则表示还原为原始值
                if (this.m_errorProvider.GetError(m_nTextBoxFilterParam) == string.Empty && this.m_nTextBoxFilterParam.Text != string.Empty)
                {
                    // Accepted only when not flagged and not empty.
                    this.m_extractPrarm.ResampleTolerance = m_nTextBoxFilterParam.Value;
                }
                else
                {
                    // Otherwise the box returns to the last accepted tolerance, initially 0.
                    this.m_nTextBoxFilterParam.Value = m_extractPrarm.ResampleTolerance;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 目标数据集的TextChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxTargetDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // 不为空或存在同名数据集时
                if (this.m_textBoxTargetDataset.Text == string.Empty ||
                    (this.m_toDatasource != null && this.m_toDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxTargetDataset.Text)))
                {
                    this.m_errorProvider.Clear();
                }
                else
                {
                    this.m_errorProvider.SetIconAlignment(this.m_textBoxTargetDataset, ErrorIconAlignment.MiddleLeft);
                    this.m_errorProvider.SetError(this.m_textBoxTargetDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 目标数据集的LostFocus事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxTargetDataset_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // A flagged or empty name is replaced by the last accepted one; a valid name
                // becomes the new accepted name used by ExecuteExtract.
                if (this.m_errorProvider.GetError(this.m_textBoxTargetDataset) != string.Empty || this.m_textBoxTargetDataset.Text == string.Empty)
                {
                    this.m_textBoxTargetDataset.Text = this.m_toDatasetName;
                }
                else
                {
                    this.m_toDatasetName = this.m_textBoxTargetDataset.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 结果预览
        /// <summary>
        /// 确定按钮的Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The progress form must exist before DoWork, because DoSurfaceAnalyst and the
                // Stepped handler read its cancel state.
                this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                this.m_progressForm.DoWork(DoSurfaceAnalyst);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将整个过程交由代理进行
        /// </summary>
        private bool DoSurfaceAnalyst()
        {
            // Returned to the progress form; true only when a dataset was produced and the user
            // did not cancel.
            bool success = false;

            try
            {
                // 记录开始时间
                DateTime startTime = DateTime.Now;

                // 添加进度处理事件
                SurfaceAnalyst.Stepped += new SteppedEventHandler(this.SurfaceAnalyst_Stepped);
                
                // 输出开始表面分析
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_ExtractStart);
                // A dataset returned after a cancel request still counts as not successful here
                // and goes to the else branch.
                if (this.ExecuteExtract() != null && !m_progressForm.IsCancel)
                {
                    success = true;
                    string resultInfo = _Toolkit.FormatTimeSpan(DateTime.Now - startTime);
                    if (this.m_extractType == DatasetType.Line)
                    {
                        Application.ActiveApplication.Output.Output(String.Format(
                            SpatialAnalystResources.String_SurfaceAnalyst_ExtractLineSuccess, m_toDatasetName, resultInfo));
                    }
                    else if (this.m_extractType == DatasetType.Region)
                    {
                        Application.ActiveApplication.Output.Output(String.Format(
                            SpatialAnalystResources.String_SurfaceAnalyst_ExtractRegionSuccess, m_toDatasetName, resultInfo));
                    }

                    // Setting DialogResult closes the dialog when it is shown modally and reports
                    // OK to the caller.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Cancellation is reported without recording a failure; other failures are
                    // logged with a type-specific message.
                    if (m_progressForm.IsCancel)
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Progress_Canceled);
                    }
                    else if (this.m_extractType == DatasetType.Line)
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_ExtractLineFailed);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.surfaceIsoline);
                    }
                    else if (this.m_extractType == DatasetType.Region)
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_ExtractRegionFailed);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.surfaceIsoregion);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // 移除进度处理事件【无论设置是否成功，都移除，不会影响其他地方】
                SurfaceAnalyst.Stepped -= new SteppedEventHandler(SurfaceAnalyst_Stepped);

                // 让工作空间管理器刷新
                SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_toDatasource);
            }

            return success;
        }

        /// <summary>
        /// 用来接收分析过程中，控制是否按中断、现实进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="steppedEventArg"></param>
        private void SurfaceAnalyst_Stepped(object sender, SteppedEventArgs steppedEventArg)
        {
            // Runs for each progress step of the analysis; the argument carries message, percent
            // and remaining time.
            try
            {
                // 判断窗口是否已经被中断过来，如果中断，则不再弹框；同时判断窗口是否为空
                if (this.m_progressForm != null && !m_progressForm.IsCancel)
                {
                    this.m_progressForm.UpdateProgress(this.Text, steppedEventArg.Message, steppedEventArg.Percent,
                        steppedEventArg.RemainTime);
                }
                else
                {
                    steppedEventArg.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 退出按钮的Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the dialog with Cancel when shown modally, matching the button's designer
                // DialogResult.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// 设置OK按钮的状态
        /// </summary>
        private void SetOKButtonEnable()
        {
            // Called after almost every input change to recompute whether extraction can start.
            try
            {
                bool enable = true;             
                // Disabled when any of the three numeric inputs reports an input error, the span
                // box carries a provider error, no source dataset is selected, or no target
                // datasource exists.
                if (
                    this.m_nTextBoxBaseValue.CurrentErrorType != TextBoxNumeric.ErrorType.None ||
                    this.m_nTextBoxIsoSpan.CurrentErrorType != TextBoxNumeric.ErrorType.None ||
                    this.m_nTextBoxSmoothFactor.CurrentErrorType != TextBoxNumeric.ErrorType.None ||
                    !String.IsNullOrEmpty(this.m_errorProvider.GetError(this.m_nTextBoxIsoSpan)) ||
                    this.m_comboBoxSrcDataset.SelectedDataset == null || this.m_comboBoxTargetDatasource.SelectedDatasource == null
                    )
                {
                    enable = false;
                }
                else
                {
                    enable = true;
                }
                this.m_buttonOK.Enabled = enable;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: managed components are released only on an explicit
            // Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSrcDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxSrcDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSrcDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSrcDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTargetData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxTargetDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTargetDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultInfo = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_nTextBoxIsoLineCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_nTextBoxMinIsoLine = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_nTextBoxMaxIsoLine = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_nTextBoxMinValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_nTextBoxMaxValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelIsoLineCount = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMinIsoLine = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMaxIsoLine = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMinValue = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMaxValue = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxParaSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSmoothMethod = new SuperMap.Desktop.UI.UIComboBox();
            this.m_nTextBoxFilterParam = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_nTextBoxIsoSpan = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_nTextBoxSmoothFactor = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBaseValue = new SuperMap.Desktop.UI.UILabel();
            this.m_labelIsoSpan = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSmoothMethod = new SuperMap.Desktop.UI.UILabel();
            this.m_nTextBoxBaseValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelSmoothFactor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFilterParam = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxTargetData.SuspendLayout();
            this.m_groupBoxResultInfo.SuspendLayout();
            this.m_groupBoxParaSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSrcDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSrcDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSrcDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSrcDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(236, 77);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_comboBoxSrcDataset
            // 
            this.m_comboBoxSrcDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSrcDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSrcDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSrcDataset.FormattingEnabled = true;
            this.m_comboBoxSrcDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSrcDataset.Location = new System.Drawing.Point(95, 46);
            this.m_comboBoxSrcDataset.Name = "m_comboBoxSrcDataset";
            this.m_comboBoxSrcDataset.SelectedDataset = null;
            this.m_comboBoxSrcDataset.Size = new System.Drawing.Size(135, 22);
            this.m_comboBoxSrcDataset.TabIndex = 3;
            this.m_comboBoxSrcDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSrcDataset_SelectedIndexChanged);
            // 
            // m_comboBoxSrcDatasource
            // 
            this.m_comboBoxSrcDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSrcDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSrcDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSrcDatasource.FormattingEnabled = true;
            this.m_comboBoxSrcDatasource.Location = new System.Drawing.Point(95, 20);
            this.m_comboBoxSrcDatasource.Name = "m_comboBoxSrcDatasource";
            this.m_comboBoxSrcDatasource.Size = new System.Drawing.Size(135, 22);
            this.m_comboBoxSrcDatasource.TabIndex = 1;
            this.m_comboBoxSrcDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSrcDatasource_SelectedIndexChanged);
            // 
            // m_labelSrcDataset
            // 
            this.m_labelSrcDataset.AutoSize = true;
            this.m_labelSrcDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSrcDataset.Location = new System.Drawing.Point(6, 49);
            this.m_labelSrcDataset.Name = "m_labelSrcDataset";
            this.m_labelSrcDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSrcDataset.TabIndex = 2;
            this.m_labelSrcDataset.Text = "Dataset:";
            // 
            // m_labelSrcDatasource
            // 
            this.m_labelSrcDatasource.AutoSize = true;
            this.m_labelSrcDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSrcDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelSrcDatasource.Name = "m_labelSrcDatasource";
            this.m_labelSrcDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSrcDatasource.TabIndex = 0;
            this.m_labelSrcDatasource.Text = "Datasource:";
            // 
            // m_groupBoxTargetData
            // 
            this.m_groupBoxTargetData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetData.Controls.Add(this.m_textBoxTargetDataset);
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasource);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDataset);
            this.m_groupBoxTargetData.Location = new System.Drawing.Point(254, 12);
            this.m_groupBoxTargetData.Name = "m_groupBoxTargetData";
            this.m_groupBoxTargetData.Size = new System.Drawing.Size(239, 77);
            this.m_groupBoxTargetData.TabIndex = 1;
            this.m_groupBoxTargetData.TabStop = false;
            this.m_groupBoxTargetData.Text = "TargetData";
            // 
            // m_textBoxTargetDataset
            // 
            this.m_textBoxTargetDataset.Location = new System.Drawing.Point(98, 46);
            this.m_textBoxTargetDataset.Name = "m_textBoxTargetDataset";
            this.m_textBoxTargetDataset.Size = new System.Drawing.Size(135, 21);
            this.m_textBoxTargetDataset.TabIndex = 3;
            this.m_textBoxTargetDataset.TextChanged += new System.EventHandler(this.m_textBoxTargetDataset_TextChanged);
            // 
            // m_comboBoxTargetDatasource
            // 
            this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.IncludeReadOnly = false;
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(98, 20);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(135, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 1;
            this.m_comboBoxTargetDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasource_SelectedIndexChanged);
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(5, 23);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelTargetDatasource.TabIndex = 0;
            this.m_labelTargetDatasource.Text = "Datasource:";
            // 
            // m_labelTargetDataset
            // 
            this.m_labelTargetDataset.AutoSize = true;
            this.m_labelTargetDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDataset.Location = new System.Drawing.Point(5, 49);
            this.m_labelTargetDataset.Name = "m_labelTargetDataset";
            this.m_labelTargetDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelTargetDataset.TabIndex = 2;
            this.m_labelTargetDataset.Text = "Dataset:";
            // 
            // m_groupBoxResultInfo
            // 
            this.m_groupBoxResultInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultInfo.Controls.Add(this.m_nTextBoxIsoLineCount);
            this.m_groupBoxResultInfo.Controls.Add(this.m_nTextBoxMinIsoLine);
            this.m_groupBoxResultInfo.Controls.Add(this.m_nTextBoxMaxIsoLine);
            this.m_groupBoxResultInfo.Controls.Add(this.m_nTextBoxMinValue);
            this.m_groupBoxResultInfo.Controls.Add(this.m_nTextBoxMaxValue);
            this.m_groupBoxResultInfo.Controls.Add(this.m_labelIsoLineCount);
            this.m_groupBoxResultInfo.Controls.Add(this.m_labelMinIsoLine);
            this.m_groupBoxResultInfo.Controls.Add(this.m_labelMaxIsoLine);
            this.m_groupBoxResultInfo.Controls.Add(this.m_labelMinValue);
            this.m_groupBoxResultInfo.Controls.Add(this.m_labelMaxValue);
            this.m_groupBoxResultInfo.Location = new System.Drawing.Point(12, 95);
            this.m_groupBoxResultInfo.Name = "m_groupBoxResultInfo";
            this.m_groupBoxResultInfo.Size = new System.Drawing.Size(236, 160);
            this.m_groupBoxResultInfo.TabIndex = 2;
            this.m_groupBoxResultInfo.TabStop = false;
            this.m_groupBoxResultInfo.Text = "ResultInfo";
            // 
            // m_nTextBoxIsoLineCount
            // 
            this.m_nTextBoxIsoLineCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_nTextBoxIsoLineCount.DecimalDigits = 22;
            this.m_nTextBoxIsoLineCount.Value = 0D;
            this.m_nTextBoxIsoLineCount.Location = new System.Drawing.Point(95, 128);
            this.m_nTextBoxIsoLineCount.Name = "m_nTextBoxIsoLineCount";
            this.m_nTextBoxIsoLineCount.NeedLimitDecimalDigits = false;
            this.m_nTextBoxIsoLineCount.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.IntegerUnsigned;
            this.m_nTextBoxIsoLineCount.ReadOnly = true;
            this.m_nTextBoxIsoLineCount.Size = new System.Drawing.Size(135, 21);
            this.m_nTextBoxIsoLineCount.TabIndex = 9;
            this.m_nTextBoxIsoLineCount.Text = "";
            this.m_nTextBoxIsoLineCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_nTextBoxMinIsoLine
            // 
            this.m_nTextBoxMinIsoLine.BackColor = System.Drawing.SystemColors.Control;
            this.m_nTextBoxMinIsoLine.DecimalDigits = 22;
            this.m_nTextBoxMinIsoLine.Value = 0D;
            this.m_nTextBoxMinIsoLine.Location = new System.Drawing.Point(95, 101);
            this.m_nTextBoxMinIsoLine.Name = "m_nTextBoxMinIsoLine";
            this.m_nTextBoxMinIsoLine.NeedLimitDecimalDigits = false;
            this.m_nTextBoxMinIsoLine.ReadOnly = true;
            this.m_nTextBoxMinIsoLine.Size = new System.Drawing.Size(135, 21);
            this.m_nTextBoxMinIsoLine.TabIndex = 7;
            this.m_nTextBoxMinIsoLine.Text = "";
            this.m_nTextBoxMinIsoLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_nTextBoxMaxIsoLine
            // 
            this.m_nTextBoxMaxIsoLine.BackColor = System.Drawing.SystemColors.Control;
            this.m_nTextBoxMaxIsoLine.DecimalDigits = 22;
            this.m_nTextBoxMaxIsoLine.Value = 0D;
            this.m_nTextBoxMaxIsoLine.Location = new System.Drawing.Point(95, 74);
            this.m_nTextBoxMaxIsoLine.Name = "m_nTextBoxMaxIsoLine";
            this.m_nTextBoxMaxIsoLine.NeedLimitDecimalDigits = false;
            this.m_nTextBoxMaxIsoLine.ReadOnly = true;
            this.m_nTextBoxMaxIsoLine.Size = new System.Drawing.Size(135, 21);
            this.m_nTextBoxMaxIsoLine.TabIndex = 5;
            this.m_nTextBoxMaxIsoLine.Text = "";
            this.m_nTextBoxMaxIsoLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_nTextBoxMinValue
            // 
            this.m_nTextBoxMinValue.BackColor = System.Drawing.SystemColors.Control;
            this.m_nTextBoxMinValue.DecimalDigits = 22;
            this.m_nTextBoxMinValue.Value = 0D;
            this.m_nTextBoxMinValue.Location = new System.Drawing.Point(95, 47);
            this.m_nTextBoxMinValue.Name = "m_nTextBoxMinValue";
            this.m_nTextBoxMinValue.ReadOnly = true;
            this.m_nTextBoxMinValue.Size = new System.Drawing.Size(135, 21);
            this.m_nTextBoxMinValue.TabIndex = 3;
            this.m_nTextBoxMinValue.Text = "";
            this.m_nTextBoxMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_nTextBoxMaxValue
            // 
            this.m_nTextBoxMaxValue.BackColor = System.Drawing.SystemColors.Control;
            this.m_nTextBoxMaxValue.DecimalDigits = 22;
            this.m_nTextBoxMaxValue.Value = 0D;
            this.m_nTextBoxMaxValue.Location = new System.Drawing.Point(95, 20);
            this.m_nTextBoxMaxValue.Name = "m_nTextBoxMaxValue";
            this.m_nTextBoxMaxValue.ReadOnly = true;
            this.m_nTextBoxMaxValue.Size = new System.Drawing.Size(135, 21);
            this.m_nTextBoxMaxValue.TabIndex = 1;
            this.m_nTextBoxMaxValue.Text = "";
            this.m_nTextBoxMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_labelIsoLineCount
            // 
            this.m_labelIsoLineCount.AutoSize = true;
            this.m_labelIsoLineCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelIsoLineCount.Location = new System.Drawing.Point(6, 131);
            this.m_labelIsoLineCount.Name = "m_labelIsoLineCount";
            this.m_labelIsoLineCount.Size = new System.Drawing.Size(83, 12);
            this.m_labelIsoLineCount.TabIndex = 8;
            this.m_labelIsoLineCount.Text = "IsoLineCount:";
            // 
            // m_labelMinIsoLine
            // 
            this.m_labelMinIsoLine.AutoSize = true;
            this.m_labelMinIsoLine.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinIsoLine.Location = new System.Drawing.Point(6, 104);
            this.m_labelMinIsoLine.Name = "m_labelMinIsoLine";
            this.m_labelMinIsoLine.Size = new System.Drawing.Size(71, 12);
            this.m_labelMinIsoLine.TabIndex = 6;
            this.m_labelMinIsoLine.Text = "MinIsoLine:";
            // 
            // m_labelMaxIsoLine
            // 
            this.m_labelMaxIsoLine.AutoSize = true;
            this.m_labelMaxIsoLine.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxIsoLine.Location = new System.Drawing.Point(6, 77);
            this.m_labelMaxIsoLine.Name = "m_labelMaxIsoLine";
            this.m_labelMaxIsoLine.Size = new System.Drawing.Size(71, 12);
            this.m_labelMaxIsoLine.TabIndex = 4;
            this.m_labelMaxIsoLine.Text = "MaxIsoLine:";
            // 
            // m_labelMinValue
            // 
            this.m_labelMinValue.AutoSize = true;
            this.m_labelMinValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinValue.Location = new System.Drawing.Point(6, 50);
            this.m_labelMinValue.Name = "m_labelMinValue";
            this.m_labelMinValue.Size = new System.Drawing.Size(59, 12);
            this.m_labelMinValue.TabIndex = 2;
            this.m_labelMinValue.Text = "MinValue:";
            // 
            // m_labelMaxValue
            // 
            this.m_labelMaxValue.AutoSize = true;
            this.m_labelMaxValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxValue.Location = new System.Drawing.Point(6, 23);
            this.m_labelMaxValue.Name = "m_labelMaxValue";
            this.m_labelMaxValue.Size = new System.Drawing.Size(59, 12);
            this.m_labelMaxValue.TabIndex = 0;
            this.m_labelMaxValue.Text = "MaxValue:";
            // 
            // m_groupBoxParaSetting
            // 
            this.m_groupBoxParaSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParaSetting.Controls.Add(this.m_comboBoxSmoothMethod);
            this.m_groupBoxParaSetting.Controls.Add(this.m_nTextBoxFilterParam);
            this.m_groupBoxParaSetting.Controls.Add(this.m_nTextBoxIsoSpan);
            this.m_groupBoxParaSetting.Controls.Add(this.m_nTextBoxSmoothFactor);
            this.m_groupBoxParaSetting.Controls.Add(this.m_labelBaseValue);
            this.m_groupBoxParaSetting.Controls.Add(this.m_labelIsoSpan);
            this.m_groupBoxParaSetting.Controls.Add(this.m_labelSmoothMethod);
            this.m_groupBoxParaSetting.Controls.Add(this.m_nTextBoxBaseValue);
            this.m_groupBoxParaSetting.Controls.Add(this.m_labelSmoothFactor);
            this.m_groupBoxParaSetting.Controls.Add(this.m_labelFilterParam);
            this.m_groupBoxParaSetting.Location = new System.Drawing.Point(254, 95);
            this.m_groupBoxParaSetting.Name = "m_groupBoxParaSetting";
            this.m_groupBoxParaSetting.Size = new System.Drawing.Size(239, 160);
            this.m_groupBoxParaSetting.TabIndex = 3;
            this.m_groupBoxParaSetting.TabStop = false;
            this.m_groupBoxParaSetting.Text = "ParaSetting";
            // 
            // m_comboBoxSmoothMethod
            // 
            this.m_comboBoxSmoothMethod.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSmoothMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSmoothMethod.FormattingEnabled = true;
            this.m_comboBoxSmoothMethod.Location = new System.Drawing.Point(98, 101);
            this.m_comboBoxSmoothMethod.Name = "m_comboBoxSmoothMethod";
            this.m_comboBoxSmoothMethod.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxSmoothMethod.TabIndex = 7;
            this.m_comboBoxSmoothMethod.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSmoothMethod_SelectedIndexChanged);
            // 
            // m_nTextBoxFilterParam
            // 
            this.m_nTextBoxFilterParam.DecimalDigits = 22;
            this.m_nTextBoxFilterParam.Value = 0D;
            this.m_nTextBoxFilterParam.Location = new System.Drawing.Point(98, 74);
            this.m_nTextBoxFilterParam.Name = "m_nTextBoxFilterParam";
            this.m_nTextBoxFilterParam.NeedLimitDecimalDigits = false;
            this.m_nTextBoxFilterParam.ShowErrorTip = false;
            this.m_nTextBoxFilterParam.Size = new System.Drawing.Size(135, 21);
            this.m_nTextBoxFilterParam.TabIndex = 5;
            this.m_nTextBoxFilterParam.Text = "";
            this.m_nTextBoxFilterParam.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_nTextBoxFilterParam.TextChanged += new System.EventHandler(this.m_nTextBoxFilterParam_TextChanged);
            // 
            // m_nTextBoxIsoSpan
            // 
            this.m_nTextBoxIsoSpan.DecimalDigits = 22;
            this.m_nTextBoxIsoSpan.Value = 0D;
            this.m_nTextBoxIsoSpan.Location = new System.Drawing.Point(98, 47);
            this.m_nTextBoxIsoSpan.Name = "m_nTextBoxIsoSpan";
            this.m_nTextBoxIsoSpan.NeedLimitDecimalDigits = false;
            this.m_nTextBoxIsoSpan.ShowErrorTip = false;
            this.m_nTextBoxIsoSpan.Size = new System.Drawing.Size(135, 21);
            this.m_nTextBoxIsoSpan.TabIndex = 3;
            this.m_nTextBoxIsoSpan.Text = "";
            this.m_nTextBoxIsoSpan.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_nTextBoxIsoSpan.TextChanged += new System.EventHandler(this.m_nTextBoxIsoSpan_TextChanged);
            // 
            // m_nTextBoxSmoothFactor
            // 
            this.m_nTextBoxSmoothFactor.DecimalDigits = 22;
            this.m_nTextBoxSmoothFactor.Value = 0D;
            this.m_nTextBoxSmoothFactor.Enabled = false;
            this.m_nTextBoxSmoothFactor.Location = new System.Drawing.Point(98, 127);
            this.m_nTextBoxSmoothFactor.MinValue = 2D;
            this.m_nTextBoxSmoothFactor.MaxValue = 5D;
            this.m_nTextBoxSmoothFactor.Name = "m_nTextBoxSmoothFactor";
            this.m_nTextBoxSmoothFactor.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.IntegerUnsigned;
            this.m_nTextBoxSmoothFactor.Size = new System.Drawing.Size(135, 21);
            this.m_nTextBoxSmoothFactor.TabIndex = 9;
            this.m_nTextBoxSmoothFactor.Text = "";
            this.m_nTextBoxSmoothFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_nTextBoxSmoothFactor.TextChanged += new System.EventHandler(this.m_nTextBoxSmoothFactor_TextChanged);
            // 
            // m_labelBaseValue
            // 
            this.m_labelBaseValue.AutoSize = true;
            this.m_labelBaseValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBaseValue.Location = new System.Drawing.Point(9, 23);
            this.m_labelBaseValue.Name = "m_labelBaseValue";
            this.m_labelBaseValue.Size = new System.Drawing.Size(65, 12);
            this.m_labelBaseValue.TabIndex = 0;
            this.m_labelBaseValue.Text = "BaseValue:";
            // 
            // m_labelIsoSpan
            // 
            this.m_labelIsoSpan.AutoSize = true;
            this.m_labelIsoSpan.BackColor = System.Drawing.Color.Transparent;
            this.m_labelIsoSpan.Location = new System.Drawing.Point(9, 50);
            this.m_labelIsoSpan.Name = "m_labelIsoSpan";
            this.m_labelIsoSpan.Size = new System.Drawing.Size(53, 12);
            this.m_labelIsoSpan.TabIndex = 2;
            this.m_labelIsoSpan.Text = "IsoSpan:";
            // 
            // m_labelSmoothMethod
            // 
            this.m_labelSmoothMethod.AutoSize = true;
            this.m_labelSmoothMethod.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSmoothMethod.Location = new System.Drawing.Point(9, 103);
            this.m_labelSmoothMethod.Name = "m_labelSmoothMethod";
            this.m_labelSmoothMethod.Size = new System.Drawing.Size(83, 12);
            this.m_labelSmoothMethod.TabIndex = 6;
            this.m_labelSmoothMethod.Text = "SmoothMethod:";
            // 
            // m_nTextBoxBaseValue
            // 
            this.m_nTextBoxBaseValue.DecimalDigits = 22;
            this.m_nTextBoxBaseValue.Value = 0D;
            this.m_nTextBoxBaseValue.Location = new System.Drawing.Point(98, 20);
            this.m_nTextBoxBaseValue.Name = "m_nTextBoxBaseValue";
            this.m_nTextBoxBaseValue.NeedLimitDecimalDigits = false;
            this.m_nTextBoxBaseValue.ShowErrorTip = true;
            this.m_nTextBoxBaseValue.Size = new System.Drawing.Size(135, 21);
            this.m_nTextBoxBaseValue.TabIndex = 1;
            this.m_nTextBoxBaseValue.Text = "";
            this.m_nTextBoxBaseValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_nTextBoxBaseValue.TextChanged += new System.EventHandler(this.m_nTextBoxBaseValue_TextChanged);
            // 
            // m_labelSmoothFactor
            // 
            this.m_labelSmoothFactor.AutoSize = true;
            this.m_labelSmoothFactor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSmoothFactor.Location = new System.Drawing.Point(9, 130);
            this.m_labelSmoothFactor.Name = "m_labelSmoothFactor";
            this.m_labelSmoothFactor.Size = new System.Drawing.Size(83, 12);
            this.m_labelSmoothFactor.TabIndex = 8;
            this.m_labelSmoothFactor.Text = "SmoothFactor:";
            // 
            // m_labelFilterParam
            // 
            this.m_labelFilterParam.AutoSize = true;
            this.m_labelFilterParam.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFilterParam.Location = new System.Drawing.Point(9, 77);
            this.m_labelFilterParam.Name = "m_labelFilterParam";
            this.m_labelFilterParam.Size = new System.Drawing.Size(77, 12);
            this.m_labelFilterParam.TabIndex = 4;
            this.m_labelFilterParam.Text = "FilterParam:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(338, 261);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(419, 261);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormSurfaceExtractAll
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(502, 295);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxTargetData);
            this.Controls.Add(this.m_groupBoxParaSetting);
            this.Controls.Add(this.m_groupBoxResultInfo);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSurfaceExtractAll";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormSurfaceExtractAll";
            this.Load += new System.EventHandler(this.convexHullFrom_Load);
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxTargetData.ResumeLayout(false);
            this.m_groupBoxTargetData.PerformLayout();
            this.m_groupBoxResultInfo.ResumeLayout(false);
            this.m_groupBoxResultInfo.PerformLayout();
            this.m_groupBoxParaSetting.ResumeLayout(false);
            this.m_groupBoxParaSetting.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
