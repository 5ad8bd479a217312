/*
 * Resamples a grid or image dataset to a new cell size through GeneralizeAnalyst.Resample, writing
 * the result into a chosen writable datasource. On load it fills the source datasource and dataset
 * lists, the result datasource list, a free result name and the resample modes, then derives a
 * default cell size and the row and column counts from the chosen dataset. Event handlers are
 * attached only after this setup, so filling the controls does not trigger them. After that, a new
 * source dataset recomputes cell size and counts, a new cell size recomputes counts, and a new
 * result datasource or name rechecks that the name is free. OK runs DoResample inside a progress
 * form, and the Stepped handler uses the shared m_progressForm field to report progress and pass
 * on cancellation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 栅格重采样窗体
    /// </summary>
    internal partial class _FormGridResample : UIForm
    {
        /// <summary>
        /// Created in the OK handler just before DoWork runs DoResample; GeneralizeAnalyst_Stepped
        /// reads it to show progress, and treats a null value as a request to cancel.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;

        public _FormGridResample()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void _FormGridResample_Load(object sender, EventArgs e)
        {
            // Order matters: the result datasource choice reads the selected source datasource,
            // the dataset list needs the source datasource, the result name needs the result
            // datasource, active datasets may change the selected dataset before the cell size is
            // read from it, counts need the cell size, and the OK state needs the counts. Each
            // step catches its own exceptions, so a failing step leaves its controls unfilled
            // while the later steps still run.
            try
            {
                this.InitializeResources();
                this.InitializeSourceDatasource();
                this.InitializeResultDatasource();
                this.InitializeSourceDataset();
                this.InitializeResultDataset();
                this.InitializeComboBoxResampleMode();
                this.AddActiveDatasets();
                this.InitializeCellsize();
                this.ResetRowAndColumnCount();
                this.CheckButtonOKEnabled();

                this.RegisterEvents();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Called once from Load after all defaults are set. The resample mode combo gets no
        /// handler because the mode affects neither cell size nor counts, and the row and column
        /// boxes are read-only.
        /// </summary>
        private void RegisterEvents()
        {
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDataset_SelectedIndexChanged);
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            this.m_textBoxResultDataset.TextChanged += new EventHandler(this.m_textBoxResultDataset_TextChanged);
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            this.m_textBoxCellSize.TextChanged += new EventHandler(this.m_textBoxCellSize_TextChanged);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = Properties.DataProcessResources.String_FormGridResampleText;
                this.m_groupBoxSourceDataset.Text = Properties.Resources.String_GroupBox_SourceData;
                this.m_labelSourceDatasource.Text = Properties.Resources.String_Label_Datasource;
                this.m_labelSourceDataset.Text = Properties.Resources.String_Label_Dataset;
                this.m_groupBoxResultDataset.Text = Properties.Resources.String_GroupBox_ResultData;
                this.m_labelResultDatasource.Text = Properties.Resources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Properties.Resources.String_Label_Dataset;
                this.m_groupBoxSettings.Text = Properties.Resources.String_GroupBox_ParamSetting;
                this.m_labelResampleMode.Text = Properties.DataProcessResources.String_m_labelResampleModeText;
                this.m_labelCellSize.Text = Properties.Resources.String_Label_Resolution;
                this.m_labelRowCount.Text = Properties.Resources.String_Label_RowNum;
                this.m_labelColumnCount.Text = Properties.Resources.String_Label_ColumnNum;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;

                // MinValue is 0 from the designer, so this range applies to the cell size from
                // below. The counts are whole numbers of cells, hence the Integer type, and cell
                // size keeps all of its decimals because resolutions can be small fractions.
                this.m_textBoxCellSize.RangeType = RangeType.MinValueLessThan;
                this.m_textBoxColumnCount.ValueType = TextBoxNumeric.NumericType.Integer;
                this.m_textBoxRowCount.ValueType = TextBoxNumeric.NumericType.Integer;
                this.m_textBoxCellSize.NeedLimitDecimalDigits = false;
                this.m_textBoxCellSize.Value = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化重采样类型
        /// </summary>
        private void InitializeComboBoxResampleMode()
        {
            try
            {
                // Items are added in this order, so index 0, Nearest, is the default. DoResample
                // casts the selected item's Data back to ResampleMode.
                ComboBoxItem item = new ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.ResampleMode.Nearest, SuperMap.Desktop.Properties.DataProcessResources.String_ResampleMode_Nearest);
                this.m_comboBoxResampleMode.Items.Add(item);
                item = new ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.ResampleMode.Bilinear, SuperMap.Desktop.Properties.DataProcessResources.String_ResampleMode_Bilinear);
                this.m_comboBoxResampleMode.Items.Add(item);
                item = new ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.ResampleMode.Cubic, SuperMap.Desktop.Properties.DataProcessResources.String_ResampleMode_Cubic);
                this.m_comboBoxResampleMode.Items.Add(item);

                this.m_comboBoxResampleMode.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化源数据源
        /// </summary>
        private void InitializeSourceDatasource()
        {
            try
            {
                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;

                // Clearing first means a repeated call does not list a datasource twice.
                this.m_comboBoxSourceDatasource.Items.Clear();

                for (int i = 0; i < datasources.Count; i++)
                {
                    this.m_comboBoxSourceDatasource.Add(datasources[i]);	
                }

                //如果存在激活数据源，则默认选择激活数据源
                if (Application.ActiveDatasources.Length == 0)
                {
                    this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                }
                else
                {
                    this.m_comboBoxSourceDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化结果数据源
        /// </summary>
        private void InitializeResultDatasource()
        {
            try
            {
                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;

                this.m_comboBoxResultDatasource.Items.Clear();

                for (int i = 0; i < datasources.Count; i++)
                {
                    // Only writable datasources can receive the result, so read-only ones are left
                    // out of this list.
                    if (!datasources[i].IsReadOnly)
                    {
                        this.m_comboBoxResultDatasource.Add(datasources[i]);
                    }                    
                }


                // The source datasource is preferred when it is writable, otherwise the first
                // writable one. If no writable datasource exists, nothing is selected, and the
                // later steps that read the result datasource fail inside their own catch blocks.
                if (!this.m_comboBoxSourceDatasource.SelectedDatasource.IsReadOnly)
                {
                    this.m_comboBoxResultDatasource.SelectedDatasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
                }
                else if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    this.m_comboBoxResultDatasource.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化源数据集
        /// </summary>
        private void InitializeSourceDataset()
        {
            try
            {
                this.m_comboBoxSourceDataset.Items.Clear();

                // Only Grid and Image datasets can be resampled here, so vector datasets are
                // skipped and the first raster found becomes the default.
                foreach (Dataset dataset in this.m_comboBoxSourceDatasource.SelectedDatasource.Datasets)
                {
                    if (dataset.Type == DatasetType.Grid || dataset.Type == DatasetType.Image)
                    {
                        this.m_comboBoxSourceDataset.Add(dataset);
                    }
                }

                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    this.m_comboBoxSourceDataset.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化结果数据集名称
        /// </summary>
        private void InitializeResultDataset()
        {
            try
            {
                Datasets datasets = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets;
            
                // Asks the result datasource for a name based on "ResampleResult" that no dataset
                // there already uses. The empty catch leaves the text blank, and a blank name
                // keeps OK disabled.
                this.m_textBoxResultDataset.Text = datasets.GetAvailableDatasetName("ResampleResult");
            }
            catch
            {
            }
        }

        /// <summary>
        /// 添加激活数据集，如果有激活的栅格数据集，那么就默认选择栅格重采样
        /// </summary>
        private void AddActiveDatasets()
        {
            try
            {
                // Overrides the default with the first active dataset that is a grid or image, so
                // a raster the user was already working on is picked without further clicks.
                if (Application.ActiveDatasets.Length > 0)
                {
                    for (int i = 0; i < Application.ActiveDatasets.Length; i++)
                    {
                        if (Application.ActiveDatasets[i].Type == DatasetType.Grid || Application.ActiveDatasets[i].Type == DatasetType.Image)
                        {
                            this.m_comboBoxSourceDataset.SelectedDataset = Application.ActiveDatasets[i];
                            break;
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
        /// 计算并初始化采样分辨率
        /// </summary>
        private void InitializeCellsize()
        {
            try
            {
                // With no raster listed, the else branch sets the range to NoneMax and the value
                // to 0, and a zero cell size leads to zero counts and a disabled OK button.
                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    this.m_textBoxCellSize.RangeType = RangeType.MinValueLessThan;
                    Rectangle2D bounds = this.m_comboBoxSourceDataset.SelectedDataset.Bounds;
                    double boundsTemp = bounds.Width > bounds.Height ? bounds.Width : bounds.Height;

                    double dRatio = 0;

                    if (this.m_comboBoxSourceDataset.SelectedDataset.Type == DatasetType.Grid)
                    {
                        DatasetGrid datasetGrid = this.m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                        double shorterSide = datasetGrid.Height > datasetGrid.Width ? datasetGrid.Width : datasetGrid.Height;
                        // Extent height divided by pixel rows gives the current cell height; for
                        // example, bounds 1000 high over 500 rows gives dRatio = 2.
                        dRatio = datasetGrid.Bounds.Height / datasetGrid.Height;
                    }
                    else if (this.m_comboBoxSourceDataset.SelectedDataset.Type == DatasetType.Image)
                    {
                        DatasetImage datasetGrid = this.m_comboBoxSourceDataset.SelectedDataset as DatasetImage;
                        dRatio = datasetGrid.Bounds.Height / datasetGrid.Height;
                    }

                    // The maximum cell size is the shorter side of the extent, so one cell can
                    // never exceed the dataset's narrower dimension.
                    this.m_textBoxCellSize.MaxValue = bounds.Width < bounds.Height ? bounds.Width : bounds.Height;
                    // The default is twice the current cell size, which halves the resolution:
                    // with dRatio = 2 the value is 4, and a 1000-high extent then gets (int)(1000
                    // / 4 + 0.5) = 250 rows.
                    this.m_textBoxCellSize.Value = dRatio * 2;
                }
                else
                {
                    this.m_textBoxCellSize.RangeType = RangeType.NoneMax;
                    this.m_textBoxCellSize.Value = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化采样行列数
        /// </summary>
        private void InitializeColumnAndRowCount()
        {
            try
            {
                // Copies the raster's own pixel dimensions, Height as rows and Width as columns,
                // so the counts show the unchanged size instead of values derived from the cell
                // size.
                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    //设置行列数。
                    if (this.m_comboBoxSourceDataset.SelectedDataset.Type == DatasetType.Grid)
                    {
                        DatasetGrid datasetGrid = this.m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                        this.m_textBoxRowCount.Value = datasetGrid.Height;
                        this.m_textBoxColumnCount.Value = datasetGrid.Width;
                    }
                    else if (this.m_comboBoxSourceDataset.SelectedDataset.Type == DatasetType.Image)
                    {
                        DatasetImage datasetGrid = this.m_comboBoxSourceDataset.SelectedDataset as DatasetImage;
                        this.m_textBoxRowCount.Value = datasetGrid.Height;
                        this.m_textBoxColumnCount.Value = datasetGrid.Width;
                    }
                }                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 栅格重采样
        /// </summary>
        /// <returns>执行结果，成功true，否则false</returns>
        private bool DoResample()
        {
            // Runs as the work delegate of the progress form and returns whether a result dataset
            // was created; an exception is logged with the function ID and false is returned.
            bool result = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.GridResample);
                SuperMap.Analyst.SpatialAnalyst.ResampleMode resampleMode =
                    (SuperMap.Analyst.SpatialAnalyst.ResampleMode)(this.m_comboBoxResampleMode.SelectedItem as ComboBoxItem).Data;

                // IsShowProgress makes the analyst raise Stepped events during the run, which feed
                // the progress form.
                SuperMap.Analyst.SpatialAnalyst.GeneralizeAnalyst.AnalystSetting =
                    new SuperMap.Analyst.SpatialAnalyst.GridAnalystSetting() { IsShowProgress = true };
                // Subscribed just before Resample and removed in finally, so each run leaves no
                // extra handler behind. The removal with a new delegate instance works because
                // delegates for the same target and method compare equal.
                SuperMap.Analyst.SpatialAnalyst.GeneralizeAnalyst.Stepped += new SteppedEventHandler(GeneralizeAnalyst_Stepped);

                // Takes the current cell size value and the result name straight from the
                // controls, so what the dialog shows at OK time is what gets resampled.
                Dataset datasetResult = SuperMap.Analyst.SpatialAnalyst.GeneralizeAnalyst.Resample(
                    this.m_comboBoxSourceDataset.SelectedDataset,
                    this.m_textBoxCellSize.Value,
                    resampleMode,
                    this.m_comboBoxResultDatasource.SelectedDatasource,
                    this.m_textBoxResultDataset.Text);

                // Success is judged only by a non-null dataset, and that result decides the
                // success or failure message and the usage record.
                result = datasetResult != null;

                if (result)
                {
                    Application.ActiveApplication.Output.Output(string.Format(SuperMap.Desktop.Properties.DataProcessResources.String_ResampleSucccess,this.m_comboBoxSourceDataset.SelectedDataset.Name));
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.GridResample);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(string.Format(SuperMap.Desktop.Properties.DataProcessResources.String_ResampleFailed, this.m_comboBoxSourceDataset.SelectedDataset.Name));
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.GridResample);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GridResample);
            }
            finally
            {
                SuperMap.Analyst.SpatialAnalyst.GeneralizeAnalyst.Stepped -= new SteppedEventHandler(GeneralizeAnalyst_Stepped);
            }

            return result;
        }


        /// <summary>
        /// Refills the raster list for the new datasource. Selecting its first dataset then
        /// triggers the dataset handler, which refreshes the cell size and counts.
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.InitializeSourceDataset();

                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK needs a raster in the list, a non-empty result name, a non-empty cell size
                // and non-zero counts. Counts become zero whenever the cell size is 0 or less, so
                // a zero or empty cell size also disables OK. Whether the name is free is checked
                // separately in CheckDatasetNameEnabled.
                if (this.m_comboBoxSourceDataset.Items.Count == 0 ||
                    this.m_textBoxResultDataset.Text == "" ||
                     this.m_textBoxCellSize.Text == "" ||
                     this.m_textBoxColumnCount.Value == 0 ||
                     this.m_textBoxRowCount.Value == 0)
                {
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Cell size must be derived before the counts, because ResetRowAndColumnCount
                // divides the extent by it.
                this.InitializeCellsize();
                this.ResetRowAndColumnCount();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void ResetRowAndColumnCount()
        {
            try
            {
                // With no selected dataset the counts keep their previous values.
                if (m_comboBoxSourceDataset.SelectedDataset != null)
                {
                    // A cell size of 0 or less would divide by zero or give negative counts, so
                    // both counts are set to 0 instead, which also keeps OK disabled.
                    if (this.m_textBoxCellSize.Value <= 0)
                    {
                        this.m_textBoxRowCount.Value = 0;
                        this.m_textBoxColumnCount.Value = 0;
                    }
                    else
                    {
                        Rectangle2D bounds = m_comboBoxSourceDataset.SelectedDataset.Bounds;
                        // Adding 0.5 before truncating rounds half up: a height of 1001 with cell
                        // size 2 gives 500.5 + 0.5 = 501 rows, and a width of 1000 with cell size
                        // 3 gives 333.33 + 0.5, truncated to 333 columns.
                        this.m_textBoxRowCount.Value =
                            (int)(bounds.Height / this.m_textBoxCellSize.Value + 0.5);
                        this.m_textBoxColumnCount.Value =
                            (int)(bounds.Width / this.m_textBoxCellSize.Value + 0.5);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                this.CheckDatasetNameEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Checks the typed name against the currently selected result datasource, so both name
        /// edits and datasource changes come through here.
        /// </summary>
        private void CheckDatasetNameEnabled()
        {
            try
            {
                // 数据集名字
                Datasets datasets = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets;


                //判断数据集名称是否可用。
                if (!datasets.IsAvailableDatasetName(this.m_textBoxResultDataset.Text))
                {
                    m_errorProviderDatasetName.SetIconAlignment(m_textBoxResultDataset, ErrorIconAlignment.MiddleLeft);
                    m_errorProviderDatasetName.SetError(m_textBoxResultDataset,
                        SuperMap.Desktop.UI.Properties.ControlsResources.String_DatasetName_Illegal);

                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    // A valid name clears the error icon, and the other OK conditions are then
                    // evaluated as usual.
                    m_errorProviderDatasetName.Clear();
                    CheckButtonOKEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.CheckDatasetNameEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxCellSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Restores MinValueLessThan each time, since InitializeCellsize sets NoneMax when
                // no raster is listed. Counts are recomputed before the OK check because that
                // check reads them.
                this.m_textBoxCellSize.RangeType = RangeType.MinValueLessThan;
                this.ResetRowAndColumnCount();
                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                // This catch logs through the Output overload that takes no InfoType, unlike the
                // other handlers.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Focus();
                // The progress form takes the dialog title. DoWork runs DoResample and returns its
                // bool, while the Stepped handler updates this same instance.
                m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                this.Cursor = Cursors.WaitCursor;
                // Only on success is the workspace tree refreshed for the result datasource and
                // DialogResult set to OK, which closes the modal dialog. On failure the dialog
                // stays open so the settings can be changed and OK pressed again.
                if (m_progressForm.DoWork(this.DoResample))
                {
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxResultDatasource.SelectedDatasource);
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The wait cursor is reset in finally, so it is restored even after an exception
                // or a failed run.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Forwards each analyst step's message, percent and remaining time to the progress form.
        /// </summary>
        private void GeneralizeAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }

                // Setting e.Cancel tells the analyst to stop. This happens when the user cancels
                // in the progress form, or when no progress form exists to report to.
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
        /// The designer also gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton. Close ends the dialog here, and any exception during closing is ignored.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // 关闭当前窗口
            try
            {
                this.Close();
            }
            catch
            {
                // ignored
            }
        }


    }
}
