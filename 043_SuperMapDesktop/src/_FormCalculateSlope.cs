/*
 * Runs a dialog that collects a source grid, a slope unit, a Z factor and a result datasource and
 * name, then computes slope through CalculationTerrain.CalculateSlope. On Load the slope-unit list
 * is filled, the Z factor is set to 1 and the datasource lists are built. Changing the source
 * datasource rebuilds the grid list. The flags m_isSourceDatasetNull and m_isZFactorError, plus
 * any error shown on the result-name box, decide whether OK is enabled. OK runs CalculateSlope
 * inside a progress form, and the Stepped handler reports progress to that form and passes
 * cancellation back to the analysis.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
    /// 由地形起伏计算坡度的窗口
	/// </summary>
	internal partial class _FormCalculateSlope : SuperMap.Desktop.UI.UIForm
	{
		/// <summary>
        /// 构造一个由地形起伏计算坡度的窗口对象
		/// </summary>
		public _FormCalculateSlope()
		{
			// Captions from the designer are replaced below with localized resource strings, so
			// only these assignments control the displayed text.
			InitializeComponent();
            // The error provider is only used on the result-name box, and CheckButtonOKEnabled
            // reads it to tell whether the current name was rejected.
            m_errorProvider = new ErrorProvider();
            // Both flags start false so that the first validation passes can enable OK; later
            // handlers set them.
            this.m_isSourceDatasetNull = false;
            this.m_isZFactorError = false;
		    this.Text = SpatialAnalystResources.String_CalculateSlope;
            this.m_groupBoxSourceDataset.Text = Resources.String_GroupBox_SourceData;
            this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;

            this.m_groupBoxResultDataset.Text = Resources.String_GroupBox_ResultData;
            this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelResultDataset.Text = Resources.String_Label_Dataset;

            this.m_groupBoxSettings.Text = Resources.String_GroupBox_ParamSetting;
            this.m_labelSlopeType.Text = SpatialAnalystResources.String_CalculateSlope_SlopeType;
            this.m_labelZFactor.Text = SpatialAnalystResources.String_CalculateSlope_ZFactor;

            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
		}

        /// <summary>
        /// 初始化窗口mode类型下拉框
        /// </summary>
        private void InitializeComboBoxSlopeType()
        {
            try
            {
                // 填充下拉框
                ComboBoxItem item = new ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.SlopeType.Degree, SpatialAnalystResources.String_SlopeType_Degree);
                // Each item carries its SlopeType in Data, and CalculateSlope casts SelectedItem
                // back to ComboBoxItem to read it, so every item added here must hold a SlopeType.
                this.m_comboBoxSlopeType.Items.Add(item);
                item = new ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.SlopeType.Percent, SpatialAnalystResources.String_SlopeType_Percent);
                this.m_comboBoxSlopeType.Items.Add(item);
                item = new ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.SlopeType.Radian, SpatialAnalystResources.String_SlopeType_Radian);
                this.m_comboBoxSlopeType.Items.Add(item);
                // Index 0 is the first item added, so Degree is the default unit.
                this.m_comboBoxSlopeType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 初始化数据源下拉框
        /// </summary>
        private void InitializeDatasources()
        {
            try
            {
                //清空下拉框
                this.m_comboBoxSourceDatasource.Items.Clear();
                this.m_comboBoxResultDatasource.Items.Clear();
                //添加源数据源和结果数据源
                for (int i = 0; i < this.m_workspace.Datasources.Count; i++)
                {
                    // Every datasource can be a source, but only writable ones are offered as a
                    // result, because the result grid is created inside the chosen result
                    // datasource.
                    this.m_comboBoxSourceDatasource.Add(this.m_workspace.Datasources[i]);
                    if (m_workspace.Datasources[i].IsReadOnly == false)
                    {
                        this.m_comboBoxResultDatasource.Add(m_workspace.Datasources[i]);
                    }
                }

                // The first active datasource is preselected in both lists; with none active, each
                // list falls back to its first item when it has any.
                Datasource[] activeDatasources = Application.ActiveDatasources;
                if (activeDatasources != null && activeDatasources.Length > 0)
                {
                    this.m_comboBoxSourceDatasource.SelectedDatasource = activeDatasources[0];
                    this.m_comboBoxResultDatasource.SelectedDatasource = activeDatasources[0];
                    // A read-only active datasource is missing from the result list, so selecting
                    // it leaves index -1; in that case the first writable datasource is used
                    // instead.
                    if (m_comboBoxResultDatasource.SelectedIndex == -1 && m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (this.m_comboBoxSourceDatasource.Items.Count > 0)
                    {
                        this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                    }
                    if (this.m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
                // m_currentSourceDatasource is still null here, so a selection raised above passes
                // the reference check in the source handler, which fills the grid list.
                this.m_currentSourceDatasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
                this.m_currentResultDatasource = this.m_comboBoxResultDatasource.SelectedDatasource;
                //以避免“结果数据”中数据集默认为空
                if (this.m_currentResultDatasource != null)
                {
                    // Suggests an unused name based on "SlopeResult". Setting Text also raises the
                    // name box's TextChanged, which validates the name.
                    this.m_textBoxResultDataset.Text = this.m_currentResultDatasource.Datasets.GetAvailableDatasetName("SlopeResult");
                    if (!m_isSourceDatasetNull && !m_isZFactorError)
                    {
                        m_buttonOK.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 初始化源数据集下拉组合框
        /// </summary>
        private void InitializeSourceDataset()
        {
            try
            {
                //清空源数据集
                m_comboBoxSourceDataset.Items.Clear();
                //根据选中的数据源名称，得到数据集，并显示在下拉框中
                for (int i = 0; i < this.m_currentSourceDatasource.Datasets.Count; i++)
                {
                    // Only Grid datasets are listed, because CalculateSlope needs a DatasetGrid
                    // input.
                    if (this.m_currentSourceDatasource.Datasets[i].Type == DatasetType.Grid)
                    {
                        m_comboBoxSourceDataset.Add(this.m_currentSourceDatasource.Datasets[i]);
                    }
                }
                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    if (Application.ActiveDatasets.Length > 0)
                    {
                        bool isFoundActiveDataset = false;
                        for (int i = 0; i < Application.ActiveDatasets.Length; i++)
                        {
                            // Setting SelectedDataset to a grid from another datasource leaves
                            // SelectedIndex at -1, so the loop stops at the first active grid that
                            // belongs to the current datasource.
                            if (Application.ActiveDatasets[i] is DatasetGrid)
                            {
                                m_comboBoxSourceDataset.SelectedDataset = Application.ActiveDatasets[i];
                                if (m_comboBoxSourceDataset.SelectedIndex != -1)
                                {
                                    isFoundActiveDataset = true;
                                    break;
                                }
                            }
                        }
                        // If no active grid belongs to the current datasource, the first grid in
                        // the list is selected.
                        if (!isFoundActiveDataset)
                        {
                            m_comboBoxSourceDataset.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_comboBoxSourceDataset.SelectedIndex = 0;
                    }
                }
                // An empty grid list blocks OK through m_isSourceDatasetNull, and the Z-factor
                // handler also checks this flag before it enables OK.
                if (this.m_comboBoxSourceDataset.Items.Count <= 0)
                {
                    m_isSourceDatasetNull = true;
                }
                else
                {
                    m_isSourceDatasetNull = false;
                }
                // This method only ever disables OK; re-enabling is left to its callers, such as
                // the source-datasource handler.
                if (m_isSourceDatasetNull || m_isZFactorError)
                {
                    m_buttonOK.Enabled = false;
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 根据选择的类型计算坡度
        /// </summary>
        private bool CalculateSlope()
        {
            bool result = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Progress is turned on for the analysis so that the Stepped event fires and can
                // drive m_progressForm.
                CalculationTerrain.AnalystSetting = new TerrainAnalystSetting()
                {
                    IsShowProgress = true
                };
                // The handler is attached for each run and detached in the finally block, so
                // repeated runs never stack handlers on an event reached through the type name.
                CalculationTerrain.Stepped += CalculationTerrain_Stepped;
                // The name is resolved again at run time, so a name taken since validation cannot
                // collide. The success message uses this resolved name, which may differ from the
                // text in the box.
                string resultName = m_currentResultDatasource.Datasets.GetAvailableDatasetName(m_textBoxResultDataset.Text);
                DatasetGrid datasetGrid = m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                if (datasetGrid != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Slope);
                    SlopeType slopeType = (SlopeType)(((ComboBoxItem)(this.m_comboBoxSlopeType.SelectedItem)).Data);
                    double zfacotr = m_textBoxZFactor.Value;
                    // The Z factor passed here is m_zFactor, the value parsed in
                    // m_textBoxZFactor_TextChanged.
                    DatasetGrid result2 = CalculationTerrain.CalculateSlope(datasetGrid, slopeType, m_zFactor, this.m_currentResultDatasource, resultName);
                    // A null grid from the analysis counts as failure, and so does a missing
                    // source grid, because result stays false.
                    result = result2 == null ? false : true;
                }
                if (result)
                {
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_currentResultDatasource);
                    // For grids in geographic longitude/latitude coordinates, a Z-factor warning
                    // naming the grid is logged alongside the success message.
                    if (datasetGrid.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        string zFactorWarning = string.Format(SpatialAnalystResources.String_Warning_ZFactor, datasetGrid.Name);
                        Application.ActiveApplication.Output.Output(zFactorWarning);
                    }
                    string sucessMessage = string.Format(SpatialAnalystResources.String_CalculateSlope_Successed, resultName);
                    Application.ActiveApplication.Output.Output(sucessMessage);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Slope);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CalculateSlope_Faild);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Slope);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the Slope function ID, and the method then returns
                // false, so the dialog stays open.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Slope);
            }
            finally
            {
                CalculationTerrain.Stepped -= CalculationTerrain_Stepped;
            }
            // Exceptions are caught above, so the cursor is always restored before the result is
            // returned.
            this.Cursor = Cursors.Default;
            return result;
        }

        #region _Form事件

        //加载窗口时，进行界面填充和初始化控件
        private void _FormCalculateSlope_Load(object sender, System.EventArgs e)
        {
            try
            {
                //初始化模式类型下拉组合框
                InitializeComboBoxSlopeType();
                //基本初始化
                m_zFactor = 1;
                // MinValue 0 with RangeType.MinNotEqual sets a lower limit of 0 for the numeric
                // box; the box itself reports out-of-range input through CurrentErrorType.
                m_textBoxZFactor.MinValue = 0;
                m_textBoxZFactor.RangeType = RangeType.MinNotEqual;
                // The value is written with the current culture, which matches the culture that
                // double.TryParse uses in the TextChanged handler. This assignment raises that
                // handler with "1".
                m_textBoxZFactor.Text = m_zFactor.ToString(CultureInfo.CurrentCulture);
                m_textBoxZFactor.MinValue = 0;
                // The workspace must be set before InitializeDatasources, which loops over its
                // datasources.
                m_workspace = Application.ActiveApplication.Workspace;
                //初始化数据源
                InitializeDatasources();
                // A final check after all the initialization events have run, so OK reflects the
                // complete state.
                CheckButtonOKEnabled();
            }
            catch
            {
            }
        }

        //“源数据”中数据源下拉组合框中选中的项发生改变时
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                Datasource currentDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
                // The reference check skips work when the same datasource is selected again, so
                // the grid list and the result name are rebuilt only on a real change.
                if (!object.ReferenceEquals(this.m_currentSourceDatasource, currentDatasource))
                {
                    this.m_currentSourceDatasource = currentDatasource;
                    this.InitializeSourceDataset();

                    if (m_currentResultDatasource != null)
                    {
                        // Any name the user typed is replaced with a fresh suggestion whenever the
                        // source datasource changes.
                        this.m_textBoxResultDataset.Text = this.m_currentResultDatasource.Datasets.GetAvailableDatasetName("SlopeResult");
                        if (!m_isSourceDatasetNull && !m_isZFactorError)
                        {
                            m_buttonOK.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        //“结果数据”中数据源下拉组合框中选中的项发生改变时
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                Datasource currentDatasource = m_comboBoxResultDatasource.SelectedDatasource;
                // Switching the result datasource checks the typed name again, because a name free
                // in one datasource can be taken in another.
                if (!object.ReferenceEquals(this.m_currentResultDatasource, currentDatasource))
                {
                    this.m_currentResultDatasource = currentDatasource;
                    CheckResultDataset();
                    CheckButtonOKEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 结果数据集名称改变事件
        /// </summary>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            CheckResultDataset();
            CheckButtonOKEnabled();
        }

        /// <summary>
        /// 检查确定按钮的可用性
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK needs a selected grid, a result datasource, a valid Z factor and no error on
                // the result-name box; a failure in any one disables it.
                if (this.m_comboBoxSourceDataset.SelectedDataset == null
                    || this.m_comboBoxResultDatasource.SelectedDatasource == null
                    || m_isZFactorError
                    || !string.IsNullOrEmpty(this.m_errorProvider.GetError(this.m_textBoxResultDataset)))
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

        /// <summary>
        /// 检查结果数据集名称
        /// </summary>
        private void CheckResultDataset()
        {
            try
            {
                //“结果数据集”不为空，合法有效
                if (m_textBoxResultDataset.Text != string.Empty && m_currentResultDatasource != null 
                    && m_currentResultDatasource.Datasets.IsAvailableDatasetName(m_textBoxResultDataset.Text))
                {
                    //将错误提示设置为空
                    m_errorProvider.Clear();
                    if (!m_isSourceDatasetNull && !m_isZFactorError)
                    {
                        m_buttonOK.Enabled = true;
                    }
                }
                else
                {
                    // The error is set when the name is empty, when no result datasource is
                    // selected, or when the datasource reports the name as unavailable.
                    this.m_errorProvider.SetIconAlignment(this.m_textBoxResultDataset, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(m_textBoxResultDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                    m_buttonOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Z因子文本改变事件
        /// </summary>
        private void m_textBoxZFactor_TextChanged(object sender, EventArgs e)
        {
            // On success m_zFactor holds the parsed number, for example "2.5" gives 2.5; on
            // failure TryParse sets it to 0.
            if (double.TryParse(m_textBoxZFactor.Text, out m_zFactor))
            {
                // Text can parse but still be rejected by the control, for example a value outside
                // its configured range; that still counts as a Z-factor error.
                m_isZFactorError = m_textBoxZFactor.CurrentErrorType != TextBoxNumeric.ErrorType.NoError;
                // With no source grid, OK is never enabled here, whatever the Z factor is.
                if (!m_isSourceDatasetNull)
                {
                    //如果输入的Z因子不合法,编辑框提示出错信息,用户只能输入合法的值
                    if (m_textBoxZFactor.CurrentErrorType != TextBoxNumeric.ErrorType.NoError)
                    {
                        m_buttonOK.Enabled = false;
                    }
                    else
                    {
                        m_buttonOK.Enabled = true;
                    }
                }
            }
            else
            {
                // Text such as "" or "abc" does not parse, so the Z factor is marked invalid and
                // OK is disabled.
                if (!double.TryParse(m_textBoxZFactor.Text, out m_zFactor))
                {
                    m_isZFactorError = true;
                    m_buttonOK.Enabled = false;
                }
            }
        }

        //当用户单击界面上的“确定”按钮时
        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The progress form takes this dialog's title. DoWork runs CalculateSlope and
                // returns its bool result.
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                if (m_progressForm.DoWork(CalculateSlope))
                {
                    // The dialog closes only when the slope grid was created; on failure it stays
                    // open so the inputs can be changed.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        //单击“取消”按钮时
        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 进度条回调
        /// </summary>
        private void CalculationTerrain_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // Progress text, percentage and remaining time from the analysis are forwarded to
                // the progress form.
                m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    // Setting e.Cancel is how a cancel request on the progress form reaches the
                    // running analysis.
                    e.Cancel = true;
                }
            }
            catch
            {
                // ignored
            }
        }

        #endregion

	}
}
