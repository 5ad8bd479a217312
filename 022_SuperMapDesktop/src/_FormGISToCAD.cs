/*
 * Converts the vector datasets chosen in the shared conversion control into one CAD dataset in a
 * writable datasource of the current workspace. The constructor fills the source grid, and Load
 * fills the target datasource list and a default dataset name. Every change to the target
 * datasource or name runs CheckConversionSetting, which sets or clears an error on the name box,
 * and SetButtonOKEnabled reads that error to gate the OK button. OK calls Conversion, which builds
 * m_srcDatasetList and runs DoConversion inside the progress form stored in m_progressForm.
 * Conversion passes the progress form's cancel flag back to the click handler through m_isSuspend.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 矢量数据转换为CAD数据对话框
	/// </summary>
    public partial class _FormGISToCAD : SuperMap.Desktop.UI.UIForm
	{
        /// <summary>
        /// Order matters: InitializeComponent creates the controls that InitializeResource and the
        /// grid setup write to. The error provider is created here, before Load runs, because
        /// CheckConversionSetting and SetButtonOKEnabled read it.
        /// </summary>
        public _FormGISToCAD()
		{
            InitializeComponent();
            InitializeResource();
            // The application's active datasets become the source rows the user picks from.
            m_dataConversionCommonControl.InitializeDataGridView(Application.ActiveDatasets);
            this.m_imageList = SuperMap.Desktop.UI.CommonToolkit.ImageWrap.DatasetTypeImageList;
            this.m_errorProvider = new ErrorProvider();
            // The OK handler sets this after a cancelled run and resets it to false at the end of
            // every click.
            this.m_isSuspend = false;
		}

        /// <summary>
        /// 用资源文件初始化窗口
        /// </summary>
        private void InitializeResource()
        {
            this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_ConversionGISToCAD;

            // Tells the shared control that it is serving a GIS-to-CAD conversion.
            this.m_dataConversionCommonControl.ConversionType = DataConversionType.DCT_GIS_CAD;
            this.m_labelDesData.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_TargetData;
            this.m_labelDesDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
            this.m_labelDesDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
            this.m_labelRootData.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_SourceData;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormModelConvert_buttonMConvert;
        }

        /// <summary>
        /// FillControls sets the combo selection, which can raise SelectedIndexChanged and so run
        /// CheckConversionSetting. SetButtonOKEnabled then sets the first OK state, and the
        /// EnableButtonOK subscription comes last, so only later notifications from the shared
        /// control reach the form. On an exception the stack trace is logged and the form stays
        /// open.
        /// </summary>
        private void _FormGISToCAD_Load(object sender, EventArgs e)
        {
            try
            {
                this.FillControls();
                this.SetButtonOKEnabled();
                this.m_dataConversionCommonControl.EnableButtonOK += new EventHandler(m_dataConversionCommonControl_EnableButtonOK);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Relays the shared control's notification so that a change in the source selection
        /// re-evaluates the OK button.
        /// </summary>
        private void m_dataConversionCommonControl_EnableButtonOK(object sender, EventArgs e)
        {
            try
            {
                SetButtonOKEnabled();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化源和目标数据集下拉列表
        /// </summary>
        private void FillControls()
        {
            try
            {
                Workspace workspace = Application.ActiveApplication.Workspace;
                Datasources dss = workspace.Datasources;
                int dssCount = dss.Count;

                // With no datasources in the workspace, the combo and the name box are left as
                // they are, so OK stays disabled.
                if (dssCount > 0)
                {
                    m_comboBoxDesDatasource.Items.Clear();
                    foreach (Datasource ds in dss)
                    {
                        if (ds.IsConnected)
                        {
                            // An item is built for every connected datasource, but only writable
                            // ones are added, so read-only datasources can never become the
                            // target.
                            ComboBoxItem item = new ComboBoxItem(ds, ds.Alias);
                            if (ds.IsReadOnly == false)
                            {
                                this.m_comboBoxDesDatasource.Items.Add(item);
                            }
                        }
                    }

                    // Prefers the first active datasource. FindString returns the first item whose
                    // text begins with the given string, or -1. For example, -1 comes back when
                    // the active datasource is read-only and was filtered out, and then the first
                    // item is taken instead.
                    if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
                    {
                        Datasource ds = Application.ActiveDatasources[0];
                        int index = this.m_comboBoxDesDatasource.FindString(ds.Alias);
                        if (index > -1)
                        {
                            this.m_comboBoxDesDatasource.SelectedIndex = index;
                        }
                        else
                        {
                            if (this.m_comboBoxDesDatasource.Items.Count > 0)
                            {
                                this.m_comboBoxDesDatasource.SelectedIndex = 0;
                            }
                        }
                    }

                    // Covers the case with no active datasource, where nothing has been selected
                    // yet.
                    if (this.m_comboBoxDesDatasource.SelectedIndex < 0)
                    {
                        if (this.m_comboBoxDesDatasource.Items.Count > 0)
                        {
                            this.m_comboBoxDesDatasource.SelectedIndex = 0;
                        }
                    }

                    //新建默认数据集名称
                    if (this.m_comboBoxDesDatasource.SelectedItem != null)
                    {
                        // The name is passed through GetAvailableDatasetName so the box starts
                        // with a name the target accepts. Setting Text raises TextChanged, which
                        // validates it.
                        Datasource ds = this.m_comboBoxDesDatasource.SelectedDatasource;
                        string datasetName = "NewCAD";
                        this.m_textBoxDesDataset.Text = ds.Datasets.GetAvailableDatasetName(datasetName);
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Keeps the user's name unless it is blank, but passes it through GetAvailableDatasetName
        /// for the newly chosen datasource. For example, a name of "  " becomes empty once spaces
        /// are removed, so the default "NewCAD" is used instead.
        /// </summary>
        private void m_comboBoxDesDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource tempDatasource = this.m_comboBoxDesDatasource.SelectedDatasource;
                if (tempDatasource != null)
                {
                    string datasetName = this.m_textBoxDesDataset.Text;
                    if (datasetName != null && datasetName != string.Empty && datasetName.Replace(" ", "").Length > 0)
                    {
                        datasetName = tempDatasource.Datasets.GetAvailableDatasetName(datasetName);
                    }
                    else
                    {
                        datasetName = tempDatasource.Datasets.GetAvailableDatasetName("NewCAD");
                    }
                    this.m_textBoxDesDataset.Text = datasetName;

                    CheckConversionSetting();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Each edit of the target name re-runs validation and so the OK gate.
        /// </summary>
        private void m_textBoxDesDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CheckConversionSetting();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 转换数据
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The finally block restores the cursor even when an exception is thrown.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.StartConversionMessage();
                DateTime dtBegin = System.DateTime.Now;
                // Records the start of the function here. DoConversion later records success or
                // failure for the same FunctionID.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.GISToCAD);
                Conversion();
                // A cancelled run leaves the dialog open. The target name is refreshed so a retry
                // does not reuse a name already taken by a dataset created during the cancelled
                // run.
                if (m_isSuspend)
                {
                    Datasource ds = this.m_comboBoxDesDatasource.SelectedDatasource;
                    if (ds != null)
                    {
                        this.m_textBoxDesDataset.Text = ds.Datasets.GetAvailableDatasetName(this.m_textBoxDesDataset.Text);
                    }
                }
                else
                {
                    // Execution continues after Close, so the end message below is still written
                    // for a completed run.
                    this.Close();
                }

                if (!m_isSuspend)
                {
                    DateTime dtEnd = System.DateTime.Now;
                    // The elapsed time covers the whole run, including the time spent in the
                    // progress form.
                    TimeSpan timeSpan = dtEnd - dtBegin;
                    this.EndConversionMessage(timeSpan);
                }
                m_isSuspend = false;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs inside the progress form. It creates the target dataset once and converts every
        /// source into that same dataset. It returns false if any single conversion fails, and true
        /// when there was nothing to convert or an exception stopped the run before any failure was
        /// recorded.
        /// </summary>
        private bool DoConversion()
        {
            bool bReturn = true;

            try
            {
                // m_srcDatasetList is built from this same list in Conversion, so both counts
                // normally agree.
                if (m_dataConversionCommonControl.ConversionList.Count > 0)
                {
                    int nCount = m_srcDatasetList.Count;
                    if (nCount > 0)
                    {
                        SuperMap.Data.DatasetVector desDataset = null;
                        Datasource desDatasource = this.m_comboBoxDesDatasource.SelectedDatasource;
                        string desDatasetName = this.m_textBoxDesDataset.Text;
                        SuperMap.Data.DatasetVector srcDataset = null;

                        bool bConverSucceed = false;
                        string promptLineMessage = string.Empty;
                        string failLineMessage = string.Empty;

                        for (int i = 0; i < nCount; i++)
                        {
                            srcDataset = m_srcDatasetList[i];
                            // The target is created on the first pass, with the first source
                            // passed to CreatDatasetVector. If creation returns null, the next
                            // iteration tries again with the next source.
                            if (desDataset == null && desDatasource != null)
                            {
                                if (m_progressForm != null)
                                {
                                    m_progressForm.Message = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_ConversionCreatDatasetMessage, desDatasetName);
                                }
                                desDataset = CommonToolkit.DatasetWrap.CreatDatasetVector(srcDataset, desDatasource, desDatasetName, DatasetType.CAD);
                            }

                            if (desDataset != null)
                            {
                                // The progress position is 1-based for display: the third of five
                                // datasets shows 3 of 5.
                                int j = i + 1;
                                this.UpdataProcess(srcDataset.Name, j, nCount);

                                DateTime dtBegin = System.DateTime.Now;
                                // Each dataset is timed on its own, so the cost message refers to
                                // this dataset only.
                                bConverSucceed = _DataConversion.GISToCAD(srcDataset, desDataset, FunctionID.GISToCAD);
                                DateTime dtEnd = System.DateTime.Now;
                                TimeSpan timeSpan = dtEnd - dtBegin;

                                if (bConverSucceed)
                                {
                                    string strMessage = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_GIS2CAD_Successed, srcDataset.Name, srcDataset.Datasource.Alias, desDataset.Name, desDataset.Datasource.Alias);
                                    Application.ActiveApplication.Output.Output(strMessage);
                                    strMessage = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_GIS2CAD_Cost, _Toolkit.FormatTimeSpan(timeSpan));
                                    Application.ActiveApplication.Output.Output(strMessage);
                                }
                                else
                                {
                                    string strMessage = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_GIS2CAD_Failed, srcDataset.Name, srcDataset.Datasource.Alias, desDataset.Name, desDataset.Datasource.Alias);
                                    Application.ActiveApplication.Output.Output(strMessage);
                                    // One failure marks the whole run as failed, but the loop
                                    // still converts the remaining datasets.
                                    bReturn = false;
                                }
                            }

                            if (desDataset != null)
                            {
                                // Bounds are recomputed after each source so the target's extent
                                // includes the features just written.
                                desDataset.ComputeBounds();
                            }
                        }
                        if (bReturn == false)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.GISToCAD);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.GISToCAD);
                        }
                        // m_progressForm is assigned in Conversion before DoWork starts, so it is
                        // set when this method runs through that path.
                        if (m_progressForm.IsCancel)
                        {
                            string strMessageCancel = SuperMap.Desktop.Properties.AssistanceResources.String_MessageCancelConversion;
                            Application.ActiveApplication.Output.Output(strMessageCancel, InfoType.Message);
                        }
                        else
                        {
                            if (promptLineMessage != string.Empty)
                            {
                                promptLineMessage = SuperMap.Desktop.Properties.AssistanceResources.String_LabelSampleDataset + promptLineMessage;
                                promptLineMessage = promptLineMessage + string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_SampleToCADSuccess, desDataset.Name);
                                Application.ActiveApplication.Output.Output(promptLineMessage, InfoType.Message);
                            }

                            if (failLineMessage != string.Empty)
                            {
                                failLineMessage = SuperMap.Desktop.Properties.AssistanceResources.String_LabelSampleDataset + failLineMessage;
                                failLineMessage = failLineMessage + string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_SampleToCADFailed, desDataset.Name);
                                Application.ActiveApplication.Output.Output(failLineMessage, InfoType.Message);
                            }
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                // The exception is logged with the function ID; bReturn keeps whatever value it
                // had when the exception was thrown.
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.GISToCAD);
            }
            return bReturn;
        }

        private void Conversion()
        {
            try
            {
                List<DataConversionResultInfo> conversinList = m_dataConversionCommonControl.ConversionList;
                if (conversinList.Count > 0)
                {
                    // A new list is built on every run, in ConversionList order; DoConversion
                    // reads it through the field.
                    this.m_srcDatasetList = new List<DatasetVector>();
                    int i;
                    for (i = 0; i < conversinList.Count; i++)
                    {
                        m_srcDatasetList.Add(conversinList[i].SrcDataset);
                    }

                    int nCount = m_srcDatasetList.Count;
                    if (nCount > 0)
                    {
                        // The same progress form is handed to _DataConversion.FormProgress so the
                        // conversion routine can report to it.
                        m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                        SuperMap.Desktop._DataConversion.FormProgress = m_progressForm;
                        // After DoWork returns, IsCancel is read to see whether the user stopped
                        // the run.
                        m_progressForm.DoWork(DoConversion);

                        // Carries the cancel state back to the OK handler, which decides whether
                        // to close the dialog.
                        this.m_isSuspend = m_progressForm.IsCancel;

                        // The workspace tree refresh for the target datasource runs whether or not
                        // the run was cancelled.
                        SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxDesDatasource.SelectedDatasource);
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.GISToCAD);
            }
        }

        /// <summary>
        /// Clears old errors first, then flags the name if the target datasource rejects it.
        /// SetButtonOKEnabled runs last because it reads that error text. With no target datasource
        /// no error is set, but OK is still disabled by the missing selection.
        /// </summary>
        private void CheckConversionSetting()
        {
            try
            {
                this.m_errorProvider.Clear();
                Datasource tempDatasource = this.m_comboBoxDesDatasource.SelectedDatasource;
                if (tempDatasource != null)
                {
                    string datasetName = this.m_textBoxDesDataset.Text;
                    // For example, a name already used in the datasource fails this check and
                    // shows an error icon at the left of the box.
                    if (false == tempDatasource.Datasets.IsAvailableDatasetName(datasetName))
                    {
                        this.m_errorProvider.SetIconAlignment(this.m_textBoxDesDataset, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(this.m_textBoxDesDataset, SuperMap.Desktop.Properties.AssistanceResources.String_DatasetNameIsLawless);
                    }
                }

                this.SetButtonOKEnabled();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消转换数据
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes "dataset name, position, total" into the progress form's time message, for
        /// example the values 2 and 4 for the second of four datasets.
        /// </summary>
        private void UpdataProcess(string srcDataset, int nCurrent, int nTotal)
        {
            try
            {
                string timeMessage = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_ConversionDatasetMessage, srcDataset, nCurrent, nTotal);
                this.m_progressForm.TimeMessage = timeMessage;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Logged before timing starts, so the start message is written even if the run fails.
        /// </summary>
        private void StartConversionMessage()
        {
            try
            {
                string message = SuperMap.Desktop.Properties.AssistanceResources.String_StartConversionMessage;
                Application.ActiveApplication.Output.Output(message, InfoType.Message);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Formats the total run time with the shared toolkit formatter and writes it as a message.
        /// </summary>
        private void EndConversionMessage(TimeSpan timeSpan)
        {
            try
            {
                string timeMessage = _Toolkit.FormatTimeSpan(timeSpan);
                string message = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_EndConversionMessage, timeMessage);
                Application.ActiveApplication.Output.Output(message, InfoType.Message);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewSrcData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only edits in the first column of data rows count; a RowIndex of -1 is the
                // header row.
                if (e.ColumnIndex == 0 && e.RowIndex > -1)
                {
                    this.SetButtonOKEnabled();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// OK is enabled only when all three checks pass, and the first one that fails decides. The
        /// checks are: the shared control allows OK, a target datasource is selected, and the name
        /// box has no error text. For example, a valid selection with a duplicate name still
        /// disables OK at the third check.
        /// </summary>
        private void SetButtonOKEnabled()
        {
            try
            {
                bool hasSrcDataset = true;

                if (m_dataConversionCommonControl.ButtonOK == false)
                {
                    hasSrcDataset = false;
                }
                else if (this.m_comboBoxDesDatasource.SelectedItem == null)
                {
                    hasSrcDataset = false;
                }
                else if (this.m_errorProvider.GetError(this.m_textBoxDesDataset).Length > 0)
                {
                    hasSrcDataset = false;
                }

                this.m_buttonOK.Enabled = hasSrcDataset;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
