/*
 * Runs a kernel density analysis on a point or line dataset and writes the result as a new dataset
 * into a writable datasource. The constructor fills the datasource combos, and selection changes
 * cascade from there: the source datasource refills the dataset list, and the chosen dataset
 * refills the numeric field list and seeds bounds, search radius and resolution. Every edit
 * re-runs CheckButtonEnabed to decide whether OK is enabled. On OK the control values are copied
 * into fields, and DoAnalyst reads those fields under a progress form while the
 * DensityAnalyst.Stepped event reports progress and carries cancellation back.
 */
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using SuperMap.UI;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using ProResources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Dev controls")]
    public partial class FormKernelDensityAnalyst : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// The order matters here: InitResources relabels controls that InitializeComponent
        /// creates, the three error providers must exist before any handler that uses them can
        /// fire, and handlers must be attached before InitializeDatasources selects items, because
        /// those selections are what fill the dataset, field, bounds, radius and resolution
        /// controls.
        /// </summary>
        public FormKernelDensityAnalyst()
        {
            this.InitializeComponent();
            this.InitResources();
            m_errorProviderDatasetName = new ErrorProvider();
            m_errorProviderResolution = new ErrorProvider();
            m_errorProviderSearchRadius = new ErrorProvider();
            RegistryEvents();
            //赋初值
            InitializeDatasources();
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with localized strings; both datasource
        /// labels share one resource string, as do both dataset labels.
        /// </summary>
        private void InitResources()
        {
            this.Text = SpatialAnalystResources.String_DesityAnalyst_Title;
            this.m_groupBoxSourceDataset.Text = ProResources.String_GroupBox_SourceData;

            this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelSourceDataset.Text = ProResources.String_Label_Dataset;
            this.m_labelValueFieldName.Text = SpatialAnalystResources.String_DesityAnalyst_DesityField;

            this.m_labelBoundsLeft.Text = ControlsResources.String_LabelLeft;
            this.m_labelBoundsRight.Text = ControlsResources.String_LabelRight;
            this.m_labelBoundsTop.Text = ControlsResources.String_LabelTop;
            this.m_labelBoundsBottom.Text = ControlsResources.String_LabelBottom;

            this.m_groupBoxResultData.Text = ProResources.String_GroupBox_ResultData;
            this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelResultDataset.Text = ProResources.String_Label_Dataset;
            this.m_labelResolution.Text = ProResources.String_Label_Resolution;


            this.m_GroupBoxBounds.Text = SpatialAnalystResources.String_DensityAnalyst_Bounds;
            this.m_LabelSearchRadius.Text = SpatialAnalystResources.String_DensityAnalyst_SearchRadius;

            this.m_ButtonOK.Text = ProResources.String_Button_OK;
            this.m_ButtonCancel.Text = ProResources.String_Button_Cancel;

        }

        /// <summary>
        /// The handlers are attached only after InitializeComponent has set the numeric boxes to 0,
        /// so those designer assignments raise no validation; the first validation happens when
        /// InitializeDatasources triggers a dataset selection.
        /// </summary>
        private void RegistryEvents()
        {
            try
            {
                //数据
                this.m_textBoxResolution.TextChanged += new EventHandler(this.m_textBoxResolution_TextChanged);
                this.m_textBoxSearchRadius.TextChanged += new EventHandler(this.m_textBoxSearchRadius_TextChanged);
                this.m_textBoxBoundsBottom.TextChanged += new EventHandler(this.m_textBoxBoundsBottom_TextChanged);
                this.m_textBoxBoundsTop.TextChanged += new EventHandler(this.m_textBoxBoundsTop_TextChanged);
                this.m_textBoxBoundsRight.TextChanged += new EventHandler(this.m_textBoxBoundsRight_TextChanged);
                this.m_textBoxBoundsLeft.TextChanged += new EventHandler(this.m_textBoxBoundsLeft_TextChanged);
                //数据集
                this.m_comboBoxSourceDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
                // This handler is the one that fills the field list and seeds the numeric
                // parameters, so the whole cascade after a datasource choice depends on it.
                this.m_comboBoxSourceDataset.SelectedIndexChanged += new EventHandler(this.m_comboBoxSourceDataset_SelectedIndexChanged);
                
                this.m_comboBoxResultDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
                this.m_textBoxResultDataset.TextChanged += new EventHandler(this.m_textBoxResultDataset_TextChanged);

                this.m_ButtonOK.Click += new EventHandler(this.m_ButtonOK_Click);
                this.m_ButtonCancel.Click += new EventHandler(this.m_ButtonCancel_Click);

            }
            catch (Exception ex)
            {
                // Every handler in this form follows the same pattern: an exception writes only
                // its stack trace to the application output, and the form stays open in whatever
                // state it reached.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 参数Bounds的Right值变化响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxBoundsRight_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 参数Bounds的Left值变化响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxBoundsLeft_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 参数Bounds的Top值变化响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxBoundsTop_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 参数Bounds的Bottom值变化响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxBoundsBottom_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 参数SearchRadius值变化响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxSearchRadius_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A radius of zero or below marks the box with an icon at its left edge, and a
                // positive value clears the provider; OK is rechecked either way, since
                // CheckButtonEnabed also enforces the MaxValue limit that this test does not.
                if (this.m_textBoxSearchRadius.Value <= 0)
                {
                    m_errorProviderSearchRadius.SetError(this.m_textBoxSearchRadius, SpatialAnalystResources.String_Illegal_Resolution);
                    m_errorProviderSearchRadius.SetIconAlignment(m_textBoxSearchRadius, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    m_errorProviderSearchRadius.Clear();
                 }
                CheckButtonEnabed();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 参数Resolution值变化响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxResolution_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as for the radius: a non-positive resolution, such as the initial 0
                // left when a dataset's extent has a zero side, is marked as an error.
                if (m_textBoxResolution.Value <= 0)
                {
                    m_errorProviderResolution.SetError(this.m_textBoxResolution, SpatialAnalystResources.String_Illegal_Resolution);
                    m_errorProviderResolution.SetIconAlignment(m_textBoxResolution, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    m_errorProviderResolution.Clear();
                }
                CheckButtonEnabed();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 取消按钮响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Reports No to whoever opened the dialog; any DialogResult other than None closes
                // a form that is shown modally.
                this.DialogResult = DialogResult.No;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 确定按钮响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A new progress form is made on each click and kept in a field, because
                // DensityAnalyst_Stepped and DoAnalyst read it to update progress and to detect
                // cancellation.
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<Dataset>(Text, true);                
                m_densityParam = new DensityAnalystParameter();
                // The four bounds boxes are read back as they stand; they start out as the source
                // dataset's extent from ChangeParameterBounds, but the user may have edited them.
                Rectangle2D bounds = new Rectangle2D();
                bounds.Bottom = m_textBoxBoundsBottom.Value;
                bounds.Top = m_textBoxBoundsTop.Value;
                bounds.Right = m_textBoxBoundsRight.Value;
                bounds.Left = m_textBoxBoundsLeft.Value;
                m_densityParam.Bounds = bounds;
                m_densityParam.Resolution = m_textBoxResolution.Value;
                m_densityParam.SearchRadius = m_textBoxSearchRadius.Value;
                // All inputs are copied from the controls into fields before DoWork, and DoAnalyst
                // reads only these fields.
                m_targetDatasource = m_comboBoxResultDatasource.SelectedDatasource;
                // The typed name is passed through GetAvailableDatasetName, so the stored name is
                // one the target datasource accepts; it also becomes the base name proposed when
                // the result datasource changes later.
                m_resultDatasetName = m_targetDatasource.Datasets.GetAvailableDatasetName(m_textBoxResultDataset.Text);
                m_fieldName = m_comboBoxValueFieldName.Text;
                // The as cast yields null when the selection is not a DatasetVector.
                m_sourceDataset = m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                // DoWork runs DoAnalyst and hands back its return value, which is null on failure,
                // on cancellation, or after an exception caught inside DoAnalyst.
                Dataset result = m_progressForm.DoWork(DoAnalyst);
                if (result != null)
                {
                    // Only a successful run refreshes the workspace tree for the result's
                    // datasource, so that the new dataset appears there.
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(result.Datasource);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Has three outcomes: a returned dataset means success and ends the dialog with OK; null
        /// with the progress form missing or cancelled is logged as a cancel; any other null is
        /// logged as a failure that names the source dataset and field.
        /// </summary>
        private Dataset DoAnalyst()
        {
            Dataset dataset = null;
            try
            {

                // Stepped is attached through the type name, and only for the length of this call;
                // removing it in finally keeps handlers from piling up over repeated runs and
                // keeps them from holding on to this form.
                DensityAnalyst.Stepped += new SteppedEventHandler(DensityAnalyst_Stepped);
                var now = DateTime.Now;
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_DesityAnalyst_Start);
                dataset = DensityAnalyst.KernelDensity(m_densityParam, m_sourceDataset, m_fieldName, m_targetDatasource, m_resultDatasetName);
                if (dataset != null)
                {
                    var span = DateTime.Now - now;
                    // The elapsed time, measured from just before the call, goes into the success
                    // message together with the source dataset name and field name.
                    Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_DesityAnalyst_Info_Successed, m_sourceDataset.Name, m_fieldName, _Toolkit.FormatTimeSpan(span)));
                    // Only success ends the dialog; after a failure or cancel the form stays open,
                    // so the user can change the parameters and run again.
                    this.DialogResult = DialogResult.OK;
                }
                else if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Progress_Canceled);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_DesityAnalyst_Info_Failed, m_sourceDataset.Name, m_fieldName));
                }


            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally {
                // Removing a freshly created delegate works because delegates compare equal when
                // they wrap the same method on the same target.
                DensityAnalyst.Stepped -= new SteppedEventHandler(DensityAnalyst_Stepped);
            }
            return dataset;
        }

        /// <summary>
        /// Forwards each step's message, percent and remaining time to the progress form, and sets
        /// e.Cancel when the progress form is missing or reports IsCancel; DoAnalyst then gets null
        /// and takes its cancelled branch, which tests the same condition.
        /// </summary>
        private void DensityAnalyst_Stepped(object sender, SteppedEventArgs e)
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


        /// <summary>
        /// 目标数据源下拉框selectedIndexChanged事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            String availableName = String.Empty;

            try
            {
                
                // The proposed name is rebuilt from m_resultDatasetName, which holds the default
                // until a run stores its own name, not from what the user typed; setting Text then
                // raises m_textBoxResultDataset_TextChanged, which checks the name against the new
                // datasource.
                availableName = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_resultDatasetName);
                m_textBoxResultDataset.Text = availableName;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 待分析数据集下拉框selectedIndexChanged事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Fields are refilled first, so that CheckButtonEnabed, called from the radius and
                // resolution handlers that the assignments below raise, sees the new field count.
                this.InitializeValueFieldName();

                Rectangle2D bounds = this.m_comboBoxSourceDataset.SelectedDataset.Bounds;
                //给视域范围
                ChangeParameterBounds(bounds);
                //初始化搜索半径
                double maxValue = Math.Max(bounds.Width, bounds.Height);
                // The radius is seeded from the longer side of the extent: for a 3000 by 1500
                // extent, maxValue is 3000, so the radius becomes 100 and must stay below 3000.
                this.m_textBoxSearchRadius.Value = maxValue / 30d;
                this.m_textBoxSearchRadius.MaxValue = maxValue;


                //范围要求大于0
                if (bounds.Height != 0 && bounds.Width != 0)
                {
                    // Resolution is seeded only when both sides are nonzero, so an extent with a
                    // zero side, such as points all on one vertical line, keeps the previous
                    // value. Each side is split into 500 cells and the smaller cell size wins:
                    // 3000/500 = 6 and 1500/500 = 3 give 3.
                    double resolutionX = bounds.Width / 500d;
                    double resolutionY = bounds.Height / 500d;

                    //分辨率
                    this.m_textBoxResolution.Value = resolutionX > resolutionY ? resolutionY : resolutionX;

                    // Resolution gets the same upper limit as the radius, the longer side of the
                    // extent.
                    this.m_textBoxResolution.MaxValue = maxValue;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Refills the dataset list only when the chosen datasource has actually changed.
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Workspace activeWorkspace = Application.ActiveApplication.Workspace;
                // The datasource is looked up in the workspace by the combo's displayed text.
                Datasource datasource = activeWorkspace.Datasources[this.m_comboBoxSourceDatasource.Text];

                // ReferenceEquals keeps a reselection of the same datasource from clearing the
                // dataset list and resetting the chosen dataset, fields and parameters.
                if (!ReferenceEquals(this.m_currentSourceDatasource, datasource))
                {
                    this.m_currentSourceDatasource = datasource;
                    this.InitializeSourceDataset();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            
        }

        /// <summary>
        /// 初始化分析数据下拉框（填充内容）
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "SuperMap.Core.Dispose() will dispose the datasource")]
        private void InitializeSourceDataset()
        {
            try
            {
                this.m_comboBoxSourceDataset.Items.Clear();
                foreach (Dataset dataset in this.m_currentSourceDatasource.Datasets)
                {
                    // Only point and line datasets are offered as sources; a datasource with
                    // neither leaves the list empty.
                    if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Line)
                    {                    
                        this.m_comboBoxSourceDataset.Add(dataset);
                    }
                }
                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    bool selected = false;

                    // The first active dataset that is a point or line is preferred; assigning
                    // SelectedDataset, like SelectedIndex below, raises the dataset handler that
                    // fills the fields and parameters.
                    if (Application.ActiveDatasets.Length > 0)
                    {
                        foreach (Dataset dataset in Application.ActiveDatasets)
                        {
                            if ((dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Line))
                            {
                                m_comboBoxSourceDataset.SelectedDataset = dataset;
                                selected = true;
                                break;
                            }
                        }
                    }

                    if (!selected)
                    {
                        this.m_comboBoxSourceDataset.SelectedIndex = 0;
                    }
                    
                }
                else
                {
                    // With no candidates no selection change happens, so the field list is
                    // refreshed directly; with no selected dataset it ends up empty, which keeps
                    // OK disabled.
                    this.InitializeValueFieldName();
                }

                CheckButtonEnabed();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// OK is enabled only when all of these hold: a source dataset is selected, at least one
        /// field is listed, resolution and radius are each above 0 and strictly below their
        /// MaxValue, a result datasource is selected, and the typed name is available in it. For
        /// example, radius 100 with MaxValue 3000 passes, while 0 or exactly 3000 fails. The null
        /// test on the result datasource comes before the name test, so &amp;&amp; stops before
        /// dereferencing it.
        /// </summary>
        private void CheckButtonEnabed()
        {
            this.m_ButtonOK.Enabled = (m_comboBoxSourceDataset.SelectedDataset != null) && (m_comboBoxValueFieldName.Items.Count > 0) && (m_textBoxResolution.Value < m_textBoxResolution.MaxValue) && m_textBoxResolution.Value > 0 && (m_textBoxSearchRadius.Value < m_textBoxSearchRadius.MaxValue && m_textBoxSearchRadius.Value > 0)
                 && (m_comboBoxResultDatasource.SelectedDatasource != null) && m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(m_textBoxResultDataset.Text);

            
        }

        /// <summary>
        /// 初始化两个下拉框（填充内容）
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "SuperMap.Core.Dispose() will dispose the datasource")]
        private void InitializeDatasources()
        {
            try
            {
                m_comboBoxSourceDatasource.Items.Clear();
                m_comboBoxResultDatasource.Items.Clear();
                Workspace activeWorkspace = Application.ActiveApplication.Workspace;
                // Every datasource can be a source, but only writable ones are offered as targets,
                // since the result dataset is created in the target.
                foreach (Datasource datasource in activeWorkspace.Datasources)
                {
                    m_comboBoxSourceDatasource.Add(datasource);
                    //可编辑的才加进去
                    if (!datasource.IsReadOnly)
                    {
                        m_comboBoxResultDatasource.Add(datasource);
                    }
                }
                //有激活数据源，就选中
                if (Application.ActiveDatasources.Length > 0)
                {
                    // An active datasource is preferred as the source; selecting it raises the
                    // source datasource handler, which starts the cascade down to the fields and
                    // parameters.
                    this.m_comboBoxSourceDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                }
                else
                {
                    this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                }

                //结果数据源下拉框也一样
                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    bool selected = false;
                    // For the target, the first writable active datasource wins and read-only ones
                    // are skipped; with none, the first writable entry is used. Either selection
                    // raises the result datasource handler, which proposes the result name.
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        foreach (Datasource datasource in Application.ActiveDatasources)
                        {
                            if (!datasource.IsReadOnly)
                            {
                                m_comboBoxResultDatasource.SelectedDatasource = datasource;
                                selected = true;
                                break;
                            }
                        }
                    }
                    if (!selected)
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化分析字段下拉框
        /// </summary>
        private void InitializeValueFieldName()
        {
            try
            {
                this.m_comboBoxValueFieldName.Items.Clear();
                // With no selected dataset, or one that is not a DatasetVector, the list stays
                // empty after Clear.
                DatasetVector dataset = m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                if (dataset != null)
                {                    
                    FieldInfos fieldInfos = dataset.FieldInfos;

                    foreach (FieldInfo fieldInfo in fieldInfos)
                    {
                        //排除掉字符型
                        if (fieldInfo.Type == FieldType.Boolean || fieldInfo.Type == FieldType.Byte || fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Single || fieldInfo.Type == FieldType.Double)
                        {
                            // Only Boolean, Byte, Int16, Int32, Single and Double fields are
                            // listed; fields of every other type are left out.
                            this.m_comboBoxValueFieldName.Items.Add(fieldInfo.Name);
                        }
                    }
                }
                // The first field is preselected because m_ButtonOK_Click takes the field name
                // from the combo's Text.
                if (this.m_comboBoxValueFieldName.Items.Count > 0)
                {
                    this.m_comboBoxValueFieldName.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 改变Bounds参数
        /// </summary>
        /// <param name="rectangle2D"></param>
        private void ChangeParameterBounds(Rectangle2D rectangle2D)
        {
            // Fills the four bounds boxes from the given extent; m_ButtonOK_Click reads them back,
            // so any edit the user makes afterwards becomes the analysis Bounds.
            try
            {
                this.m_textBoxBoundsBottom.Value = rectangle2D.Bottom;
                this.m_textBoxBoundsTop.Value = rectangle2D.Top;
                this.m_textBoxBoundsRight.Value = rectangle2D.Right;
                this.m_textBoxBoundsLeft.Value = rectangle2D.Left;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 目的数据集变化响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Without any writable datasource there is nothing to check the name against, so
                // the error provider is left as it is; CheckButtonEnabed still runs and keeps OK
                // disabled through its null test.
                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    // A name that the selected datasource reports as unavailable gets the error
                    // icon at the box's left edge; an available one clears the provider.
                    if (!this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxResultDataset.Text))
                    {
                        m_errorProviderDatasetName.SetError(m_textBoxResultDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                        m_errorProviderDatasetName.SetIconAlignment(m_textBoxResultDataset, ErrorIconAlignment.MiddleLeft);

                    }
                    else
                    {
                        m_errorProviderDatasetName.Clear();
                    }
                }
                CheckButtonEnabed();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }
}
