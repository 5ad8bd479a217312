/*
 * Provides a panel that builds terrain profiles by sampling a grid dataset along each line record
 * of a line dataset, writing the results into a chosen result datasource. On load, SetDefaultValue
 * picks the source, line and result datasources from the active datasets or datasources, and the
 * two datasource handlers refill their dataset lists. Each selection change re-runs IsReady
 * through SetButtonOKEnabled to enable or disable an OK button that the host supplies. Execute
 * opens a progress form and runs DoCalculate inside it. DoCalculate reports progress and checks
 * for cancellation through UpdateProgressForm, which reads the form that Execute stored in
 * m_progressForm.
 */
using System;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 生成剖面分析控制类
	/// </summary>
	public class ControlProcessCalculateProfile : UIUserControl
	{
		/// <summary>
		/// Created in Execute before DoCalculate starts and read by UpdateProgressForm during the
		/// loop, so it must be assigned before any progress update.
		/// </summary>
		private FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// Not created in InitializeComponent; the host assigns it through ButtonOK, and
        /// SetButtonOKEnabled dereferences it from every selection and text handler.
        /// </summary>
        private UIButton m_buttonOK;
        private System.ComponentModel.IContainer components;
        private UIGroupBox m_groupBoxResultData;
        private TextBoxDatasetName m_textBoxResultDatasetName;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        private UILabel m_labelResultDatasetName;
        private UILabel m_labelResultDatasource;
        private UIGroupBox m_groupBoxLine;
        private ComboBoxDataset m_comboBoxLineDataset;
        private ComboBoxDatasource m_comboBoxLineDatasource;
        private UILabel m_labelLineDataset;
        private UILabel m_labelLineDatasource;
        private UIGroupBox m_groupBoxSourceData;
        private ComboBoxDataset m_comboBoxSourceDataset;
        private ComboBoxDatasource m_comboBoxSourceDatasource;
        private UILabel m_labelSourceDataset;
        private UILabel m_labelSourceDatasource;
        /// <summary>
        /// Decides whether ProfileFactory.Make also produces a resample dataset, and so whether
        /// DoCalculate expects two result datasets or one per line.
        /// </summary>
        private UICheckBox m_checkBoxCreateResampleDataset;

	    /// <summary>
	    /// 控件的“确定”按钮
	    /// </summary>
	    public UIButton ButtonOK
	    {
	        get
	        {
	            return m_buttonOK;
	        }
	        set
	        {
	            m_buttonOK = value;
	        }
	    }
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public ControlProcessCalculateProfile()
		{
			// Order matters: the child controls must exist before InitializeResources sets their
			// text and RegisterEvents attaches handlers to them.
			InitializeComponent();

            InitializeResources();

            // Handlers are attached only after designer setup, so setting properties in
            // InitializeComponent never triggers dataset refills or IsReady checks.
            RegisterEvents();
		}

        /// <summary>
        /// 注册内部控件的事件
        /// </summary>
        private void RegisterEvents()
        {
            this.Load += new EventHandler(ControlProcessCalculateProfile_Load);
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDatasource_SelectedIndexChanged);
            this.m_comboBoxLineDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxLineDatasource_SelectedIndexChanged);
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxResultDatasource_SelectedIndexChanged);
            this.m_textBoxResultDatasetName.TextChanged += new EventHandler(m_textBoxResultDatasetName_TextChanged);
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ControlProcessCalculateProfile_Load(object sender, EventArgs e)
        {
            try
            {
                // Defaults are chosen at Load rather than in the constructor, once the datasource
                // combo boxes have their items.
                this.SetDefaultValue();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 结果数据源改变事件响应
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebinds the name box to the new datasource, then re-derives the name from the
                // current text. A name already used in the new datasource is replaced by whatever
                // GetAvailableDatasetName returns.
                this.m_textBoxResultDatasetName.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;
                if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    this.m_textBoxResultDatasetName.Text = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxResultDatasetName.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        private void SetDefaultValue()
        {
            try
            {
                #region 排除地理场景所在的数据源
                // Removes datasources with engine type HDFSImage from the result list. The loop
                // walks backward so that RemoveAt does not shift the indices still to be visited.
                if (this.m_comboBoxResultDatasource.Items != null && this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    for (int i = this.m_comboBoxResultDatasource.Items.Count - 1; i >= 0; i--)
                    {
                        Datasource datasourceTemp = (Datasource)(this.m_comboBoxResultDatasource.Items[i] as ComboBoxItem).Data;
                        if (datasourceTemp.EngineType == EngineType.HDFSImage)
                        {
                            this.m_comboBoxResultDatasource.Items.RemoveAt(i);
                        }
                    }
                }
                #endregion

                Dataset defaultDataset = null;
                // A default dataset exists only when the first active dataset is a grid; any other
                // active type falls through to the datasource-based branches.
                if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0 && Application.ActiveDatasets[0].Type == DatasetType.Grid)
                {
                    defaultDataset = Application.ActiveDatasets[0];
                }

                if (defaultDataset != null)
                {
                    this.m_comboBoxSourceDatasource.SelectedDatasource = defaultDataset.Datasource;
                    // The handler is called directly so the grid list is rebuilt even if the
                    // assignment raised no change event. If the event also fired, the second run
                    // only clears and refills the same list.
                    this.m_comboBoxSourceDatasource_SelectedIndexChanged(null, null);
                    this.m_comboBoxLineDatasource.SelectedDatasource = defaultDataset.Datasource;
                    this.m_comboBoxLineDatasource_SelectedIndexChanged(null, null);

                    if (this.m_comboBoxResultDatasource.Items != null && this.m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        // The grid's own datasource is used for output unless it is HDFSImage. In
                        // that case the first non-HDFSImage active datasource is used, and failing
                        // that, the first item.
                        if (defaultDataset.Datasource.EngineType != EngineType.HDFSImage) // 不是地理场景数据源
                        {
                            this.m_comboBoxResultDatasource.SelectedDatasource = defaultDataset.Datasource;
                        }
                        else if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
                        {
                            foreach (Datasource datasource in Application.ActiveDatasources)
                            {
                                if (datasource.EngineType != EngineType.HDFSImage)
                                {
                                    this.m_comboBoxResultDatasource.SelectedDatasource = datasource;
                                    break;
                                }
                            }
                        }
                        else if (Application.ActiveApplication.Workspace.Datasources.Count > 0)// 激活数据源为空
                        {
                            this.m_comboBoxResultDatasource.SelectedIndex = 0;
                        }
                    }

                    // Must follow the handler call at 146, which clears the grid list and selects
                    // index 0; this then moves the selection to the active grid.
                    this.m_comboBoxSourceDataset.SelectedDataset = defaultDataset;
                }
                else if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
                {
                    this.m_comboBoxSourceDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                    this.m_comboBoxSourceDatasource_SelectedIndexChanged(null, null);
                    this.m_comboBoxLineDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                    this.m_comboBoxLineDatasource_SelectedIndexChanged(null, null);

                    if (this.m_comboBoxResultDatasource.Items != null && this.m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        foreach (Datasource datasource in Application.ActiveDatasources)
                        {
                            if (datasource.EngineType != EngineType.HDFSImage)
                            {
                                this.m_comboBoxResultDatasource.SelectedDatasource = datasource;
                                break;
                            }
                        }
                        // If none of the active datasources is selectable, SelectedIndex stays -1,
                        // so the first remaining item is taken instead.
                        if (this.m_comboBoxResultDatasource.SelectedIndex == -1)
                        {
                            this.m_comboBoxResultDatasource.SelectedIndex = 0;
                        }
                    }
                }
                else if (Application.ActiveApplication.Workspace.Datasources.Count > 0) // 激活数据源为空
                {
                    // With no active datasets or datasources, every combo box falls back to its
                    // first item.
                    this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                    this.m_comboBoxSourceDatasource_SelectedIndexChanged(null, null);
                    this.m_comboBoxLineDatasource.SelectedIndex = 0;
                    this.m_comboBoxLineDatasource_SelectedIndexChanged(null, null);
                    if (this.m_comboBoxResultDatasource.Items != null && this.m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }

                this.m_textBoxResultDatasetName.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;
                if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    // The suggested result name is derived from "Profile" against the selected
                    // result datasource. When no result datasource is selected, the name box keeps
                    // its text and IsReady stays false.
                    this.m_textBoxResultDatasetName.Text = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName("Profile");
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 初始化窗口中各资源类
        /// </summary>
        private void InitializeResources()
        {
            this.Text = SpatialAnalystResources.String_Form_CalculateProfile;
            this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
            this.m_groupBoxLine.Text = SpatialAnalystResources.String_GroupBox_ReferenceLineData;
            this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
            this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelLineDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;
            this.m_labelLineDataset.Text = Resources.String_Label_Dataset;
            this.m_labelResultDatasetName.Text = Resources.String_Label_Dataset;
            this.m_checkBoxCreateResampleDataset.Text = SpatialAnalystResources.String_CheckBox_CreateResultResampleDataset;
        }

        /// <summary>
        /// 原数据数据源选中项改变后响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so grids from the previous datasource never remain listed; an
                // empty or null datasource leaves the list empty and the OK button disabled.
                this.m_comboBoxSourceDataset.Items.Clear();
                if (m_comboBoxSourceDatasource.SelectedDatasource != null)
                {
                    foreach (Dataset dataset in m_comboBoxSourceDatasource.SelectedDatasource.Datasets)
                    {
                        // Only grid datasets are offered, because DoCalculate casts the selection
                        // to DatasetGrid for ProfileFactory.Make.
                        if (dataset.Type == DatasetType.Grid)
                        {
                            m_comboBoxSourceDataset.Add(dataset);
                        }
                    }

                    if (this.m_comboBoxSourceDataset.Items.Count > 0)
                    {
                        this.m_comboBoxSourceDataset.SelectedIndex = 0;
                    }
                }
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 参考线路数据源发生改变是的响应
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        void m_comboBoxLineDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_comboBoxLineDataset.Items.Clear();
                if (m_comboBoxLineDatasource.SelectedDatasource != null)
                {
                    foreach (Dataset dataset in m_comboBoxLineDatasource.SelectedDatasource.Datasets)
                    {
                        // Only line datasets are listed, since DoCalculate reads each record's
                        // geometry as a GeoLine.
                        if (dataset.Type == DatasetType.Line)
                        {
                            m_comboBoxLineDataset.Add(dataset);
                        }
                    }

                    if (this.m_comboBoxLineDataset.Items.Count > 0)
                    {
                        this.m_comboBoxLineDataset.SelectedIndex = 0;
                    }
                }

                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 结果数据集名称改变的响应事件
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void m_textBoxResultDatasetName_TextChanged(object sender, EventArgs e)
        {
            // Typing in the name box re-checks IsReady, which rejects an empty name or one the box
            // flags as an error.
            SetButtonOKEnabled();
        }

        /// <summary>
        /// 开始进行生成剖面操作
        /// </summary>
        internal bool DoCalculate()
        {
            // Runs inside the progress form's DoWork. It returns true only when the inputs pass
            // the check below and no line record fails.
            bool result = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ProfileCalculatedByPointAndLine);
                string resultDatasetName = this.m_textBoxResultDatasetName.Text.Trim();

                // If either dataset is missing or the name is not available in the result
                // datasource, nothing is computed and the method returns false.
                if (this.m_comboBoxSourceDataset.SelectedDataset != null
                    && this.m_comboBoxLineDataset.SelectedDataset != null
                    && this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(resultDatasetName))
                {
                    Recordset recordset = null;
                    bool bCanceled = false;
                    // The list filled by the line-datasource handler holds only Line datasets,
                    // which this cast treats as vector datasets.
                    DatasetVector line = this.m_comboBoxLineDataset.SelectedDataset as DatasetVector;

                    int totalCount = 0;
                    int failedCount = 0;

                    // Holds the last reported percentage so that the progress form is updated only
                    // when the whole-number percent rises, at most once per percent.
                    int updateCount = 0;
                    // For an empty line dataset, an error is written and FunctionFailed is
                    // recorded. failedCount stays 0, so result is set to true.
                    if (line.RecordCount > 0)
                    {
                        recordset = line.GetRecordset(false, CursorType.Static);
                        recordset.MoveFirst();
                        ProfileFactory factory = new ProfileFactory();
                        // Processes one line record per pass; every record is handed to the
                        // factory with the same grid, datasource, name and resample flag.
                        while (!recordset.IsEOF)
                        {
                            GeoLine geoLine = recordset.GetGeometry() as GeoLine;

                            // 1.生成剖面
                            Dataset[] datasets = factory.Make(this.m_comboBoxSourceDataset.SelectedDataset as DatasetGrid
                                , geoLine
                                , 2
                                , this.m_comboBoxResultDatasource.SelectedDatasource
                                , resultDatasetName
                                , this.m_checkBoxCreateResampleDataset.Checked);

                            string titleMessage = SpatialAnalystResources.String_CalculateProfile_ProgressMessage;
                            string message = SpatialAnalystResources.String_CalculateProfile_Failed;

                            // Success depends on the checkbox. Two datasets count when resampling
                            // is on, one when it is off; any other count or a null result is a
                            // failure logged with the record's ID.
                            if (datasets != null && datasets.Length == 2 && this.m_checkBoxCreateResampleDataset.Checked)
                            {
                                totalCount++;
                                message = string.Format(SpatialAnalystResources.String_CalculateProfile_SuccessedWithPoints, datasets[0].Name, datasets[1].Name);
                            }
                            else if (datasets != null && datasets.Length == 1 && !this.m_checkBoxCreateResampleDataset.Checked)
                            {
                                totalCount++;
                                message = string.Format(SpatialAnalystResources.String_CalculateProfile_Successed, datasets[0].Name);
                            }
                            else
                            {
                                failedCount++;

                                message = string.Format(message, recordset.GetID().ToString());
                            }
                            Application.ActiveApplication.Output.Output(message);
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ProfileCalculatedByPointAndLine);

                            // 更新进度提示消息
                            titleMessage = string.Format(titleMessage,
                                                         totalCount,
                                                         line.RecordCount,
                                                         failedCount);

                            // 2.进度条
                            string tilte = SpatialAnalystResources.String_CalculateProfile_ProgressTitle;
                            // Only successes advance the bar. For example, 3 successes out of 8
                            // records gives (3 / 8) * 100 = 37.5, truncated to 37; failed records
                            // leave the value unchanged.
                            int progressValue = (int)(((double)totalCount / (double)line.RecordCount) * 100);
                            if (progressValue > updateCount)
                            {
                                updateCount = progressValue;
                                // A true return means the user cancelled, and the loop stops
                                // before MoveNext. The recordset is then released and result
                                // reflects only the failures counted so far.
                                bCanceled = this.UpdateProgressForm(updateCount, tilte, titleMessage);
                                if (bCanceled)
                                {
                                    break;
                                }
                            }

                            recordset.MoveNext();
                        }

                        // Reached after normal completion or a cancel break; an exception inside
                        // the loop skips this release and goes to the catch.
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CalculateProfile_LineDatasetEmptyError);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ProfileCalculatedByPointAndLine);
                    }
                    // True when no record failed, including a run stopped early by cancellation.
                    result = failedCount == 0;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null result datasource in the check above or a failing
                // factory call, makes the run report false.
                result = false;
                Application.ActiveApplication.Output.Output(ex,InfoType.Exception,FunctionID.ProfileCalculatedByPointAndLine);
            }
            return result;
        }

        /// <summary>
        /// 开始进行生成剖面操作
        /// </summary>
        internal bool Execute()
        {
            //执行状态标记
            bool result = false;
            try
            {
                // The wait cursor is restored in finally, even if creating or running the progress
                // form throws.
                this.Cursor = Cursors.WaitCursor;
                // The form must be stored in the field before DoWork runs DoCalculate, because
                // UpdateProgressForm reads it from inside the loop.
                this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                // DoWork runs DoCalculate and returns its bool, which becomes the result of
                // Execute.
                result = this.m_progressForm.DoWork(new Func<bool>(this.DoCalculate));
                // Refreshes the tree for the result datasource after the run, whether or not the
                // calculation succeeded.
                UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxResultDatasource.SelectedDatasource);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            return result;
        }

        /// <summary>
        /// 更新提示进度窗口
        /// </summary>
        /// <param name="percent"></param>
        /// <param name="title"></param>
        /// <param name="message"></param>
        private bool UpdateProgressForm(int percent, string title, string message)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    // TimeSpan.Zero is passed as the time argument; only title, message and
                    // percent change between calls.
                    this.m_progressForm.UpdateProgress(title, message, percent, TimeSpan.Zero);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // Returns the progress form's cancel flag, which DoCalculate checks to stop processing
            // further records.
            return m_progressForm.IsCancel;
        }

        /// <summary>
        /// 控件是否已经准备好
        /// </summary>
        internal bool IsReady
        {
            get
            {
                // Starts true and is cleared by any failing check. All three datasources, both
                // datasets and a non-empty, non-error result name are required.
                bool result = true;
                if (this.m_comboBoxSourceDatasource.SelectedDatasource == null)
                {
                    result = false;
                }
                if (this.m_comboBoxLineDatasource.SelectedDatasource == null)
                {
                    result = false;
                }
                if (this.m_comboBoxResultDatasource.SelectedDatasource == null)
                {
                    result = false;
                }
                if (this.m_comboBoxSourceDataset.SelectedDataset == null)
                {
                    result = false;
                }
                if (this.m_comboBoxLineDataset.SelectedDataset == null)
                {
                    result = false;
                }
                if (this.m_textBoxResultDatasetName.IsError || this.m_textBoxResultDatasetName.Text.Equals(string.Empty))
                {
                    result = false;
                }
                return result;
            }
        }

        /// <summary>
        /// 设置控件的“确定”按钮是否可用
        /// </summary>
        private void SetButtonOKEnabled()
        {
            // Called by every selection and name change, so the button always matches the current
            // IsReady state.
            this.m_buttonOK.Enabled = IsReady;
        }

        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            // Frees designer-managed components only during explicit disposal, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three group boxes for source grid, reference line and result. The result
        /// datasource combo excludes read-only datasources, and layout is suspended while children
        /// are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxCreateResampleDataset = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxResultDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasetName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLine = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxLineDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxLineDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelLineDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLineDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxLine.SuspendLayout();
            this.m_groupBoxSourceData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_checkBoxCreateResampleDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 166);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(255, 98);
            this.m_groupBoxResultData.TabIndex = 2;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_checkBoxCreateResampleDataset
            // 
            this.m_checkBoxCreateResampleDataset.AutoSize = true;
            this.m_checkBoxCreateResampleDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCreateResampleDataset.Location = new System.Drawing.Point(6, 75);
            this.m_checkBoxCreateResampleDataset.Name = "m_checkBoxCreateResampleDataset";
            this.m_checkBoxCreateResampleDataset.Size = new System.Drawing.Size(150, 16);
            this.m_checkBoxCreateResampleDataset.TabIndex = 4;
            this.m_checkBoxCreateResampleDataset.Text = "CreateResampleDataset";
            this.m_checkBoxCreateResampleDataset.UseVisualStyleBackColor = false;
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDatasetName.ComboboxDatasource = null;
            this.m_textBoxResultDatasetName.Datasoruce = null;
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(89, 46);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(160, 21);
            this.m_textBoxResultDatasetName.TabIndex = 3;
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
							| System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(89, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(160, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            // 
            // m_labelResultDatasetName
            // 
            this.m_labelResultDatasetName.AutoSize = true;
            this.m_labelResultDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasetName.Location = new System.Drawing.Point(6, 49);
            this.m_labelResultDatasetName.Name = "m_labelResultDatasetName";
            this.m_labelResultDatasetName.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDatasetName.TabIndex = 2;
            this.m_labelResultDatasetName.Text = "Dataset:";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_groupBoxLine
            // 
            this.m_groupBoxLine.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_groupBoxLine.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLine.Controls.Add(this.m_comboBoxLineDataset);
            this.m_groupBoxLine.Controls.Add(this.m_comboBoxLineDatasource);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineDataset);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineDatasource);
            this.m_groupBoxLine.Location = new System.Drawing.Point(12, 84);
            this.m_groupBoxLine.Name = "m_groupBoxLine";
            this.m_groupBoxLine.Size = new System.Drawing.Size(255, 76);
            this.m_groupBoxLine.TabIndex = 1;
            this.m_groupBoxLine.TabStop = false;
            this.m_groupBoxLine.Text = "ReferenceLine";
            // 
            // m_comboBoxLineDataset
            // 
            this.m_comboBoxLineDataset.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLineDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLineDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxLineDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLineDataset.FormattingEnabled = true;
            this.m_comboBoxLineDataset.IsFirstItemEmpty = false;
            this.m_comboBoxLineDataset.Location = new System.Drawing.Point(89, 46);
            this.m_comboBoxLineDataset.Name = "m_comboBoxLineDataset";
            this.m_comboBoxLineDataset.Size = new System.Drawing.Size(160, 22);
            this.m_comboBoxLineDataset.TabIndex = 3;
            // 
            // m_comboBoxLineDatasource
            // 
            this.m_comboBoxLineDatasource.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLineDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLineDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxLineDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLineDatasource.FormattingEnabled = true;
            this.m_comboBoxLineDatasource.Location = new System.Drawing.Point(89, 18);
            this.m_comboBoxLineDatasource.Name = "m_comboBoxLineDatasource";
            this.m_comboBoxLineDatasource.Size = new System.Drawing.Size(160, 22);
            this.m_comboBoxLineDatasource.TabIndex = 1;
            // 
            // m_labelLineDataset
            // 
            this.m_labelLineDataset.AutoSize = true;
            this.m_labelLineDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelLineDataset.Name = "m_labelLineDataset";
            this.m_labelLineDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelLineDataset.TabIndex = 2;
            this.m_labelLineDataset.Text = "Dataset:";
            // 
            // m_labelLineDatasource
            // 
            this.m_labelLineDatasource.AutoSize = true;
            this.m_labelLineDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelLineDatasource.Name = "m_labelLineDatasource";
            this.m_labelLineDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelLineDatasource.TabIndex = 0;
            this.m_labelLineDatasource.Text = "Datasource:";
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 3);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(255, 75);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Information = "";
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(89, 45);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(160, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(89, 19);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(160, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 48);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 22);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // ControlProcessCalculateProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxLine);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.Name = "ControlProcessCalculateProfile";
            this.Size = new System.Drawing.Size(281, 279);
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxLine.ResumeLayout(false);
            this.m_groupBoxLine.PerformLayout();
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion
	}
}
