/*
 * Collects where the service-area results are saved and then saves them through the network
 * instance. The results are a route dataset and a region dataset, each with its own datasource and
 * name, plus an optional numeric statistics field. On load, both datasource combos are set to the
 * network environment's target datasource and both name boxes get an available dataset name. The
 * statistics combo is filled with the numeric fields of the network dataset. OK runs DoExport
 * inside a progress form, with ActiveNetInstance_Stepped subscribed to the instance's Stepped
 * event for that run only, so progress is shown and the user's cancel reaches the instance.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 服务区分析，保存结果到数据集
    /// </summary>
    internal partial class FormExportServiceArea : UIForm
    {
        /// <summary>
        /// The network instance and elements are supplied by the constructor and are read by both
        /// Load and DoExport.
        /// </summary>
        private NetInstance m_netInstance;
        private Datasource m_routeDatasource;
        private Datasource m_regionDatasource;
        /// <summary>
        /// Set in m_buttonOK_Click before DoExport runs; the Stepped handler reads it to report
        /// progress and to detect cancel.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;
        private string m_statisticsField;
        private StatisticMode m_statisticMode;
        private string m_routeResultName;
        private string m_regionResultName;

        private NetElementCollection m_elements;


        /// <summary>
        /// 结果数据集存储的数据源
        /// </summary>
        public Datasource RouteDatasource
        {
            get
            {
                return this.m_routeDatasource;
            }
        }

        public Datasource RegionDatasource
        {
            get
            {
                return this.m_regionDatasource;
            }
        }

        public string RouteResultName
        {
            get
            {
                return this.m_routeResultName;
            }
            set
            {
                this.m_routeResultName = value;
            }
        }

        public string RegionResultName
        {
            get
            {
                return this.m_regionResultName;
            }
            set
            {
                this.m_regionResultName = value;
            }
        }


        /// <summary>
        /// 统计字段
        /// </summary>
        public string StatisticsField
        {
            // When the check box is off, the stored field is cleared here, so callers get an empty
            // string even though DoExport has just copied the combo text into m_statisticsField.
            // For example, with field "Length" listed but the box unchecked, SaveAllResult
            // receives "".
            get
            {
                if (!this.m_checkBoxStatisticsInfo.Checked)
                {
                    this.m_statisticsField = string.Empty;
                }
                return this.m_statisticsField;
            }
            set
            {
                this.m_statisticsField = value;
            }
        }

        public StatisticMode StatisticMode
        {
            get
            {
                return this.m_statisticMode;
            }
            set
            {
                this.m_statisticMode = value;
            }
        }

        /// <summary>
        /// The collaborators are stored before InitializeComponent, and Load later uses
        /// m_netInstance to fill the controls.
        /// </summary>
        public FormExportServiceArea(NetElementCollection elements, NetInstance netInstance)
        {
            this.m_elements = elements;
            this.m_netInstance = netInstance;
            InitializeComponent();
        }

        private void FormExportServiceArea_Load(object sender, EventArgs e)
        {
            // 语言资源化
            this.Text = NetworkAnalystResources.String_SaveResultToDataset;
            m_groupBoxRouteResult.Text = NetworkAnalystResources.String_RouteResultSetting;
            m_labelRouteDatasource.Text = Resources.String_Label_Datasource;
            m_labelRouteDataset.Text = Resources.String_Label_Dataset;

            m_groupBoxRegionResult.Text = NetworkAnalystResources.String_ServiceAreaResultSetting;
            m_labelRegionDatasource.Text = Resources.String_Label_Datasource;
            m_labelRegionDataset.Text = Resources.String_Label_Dataset;

            m_labelStatisticField.Text = NetworkAnalystResources.String_Lable_StatisticsField;
            m_checkBoxStatisticsInfo.Text = NetworkAnalystResources.String_StatisticsInfo;
            m_buttonOK.Text = Resources.String_Button_OK;
            m_buttonCancel.Text = Resources.String_Button_Cancel;

            // The selection is read back from the combo rather than taken from the target
            // datasource, so m_routeDatasource matches what the combo shows. If it is null, the
            // name box is left empty.
            this.m_comboBoxRouteDatasource.SelectedDatasource = m_netInstance.NetLayer.NetEnvironment.TargetDatasource;
            this.m_routeDatasource = m_comboBoxRouteDatasource.SelectedDatasource;
            if (m_routeDatasource != null)
            {
                this.m_textBoxRouteResultName.Datasoruce = m_routeDatasource;
                // The base name is the instance name, an underscore and the resource text; for an
                // instance named "Net1" that gives "Net1_" followed by the route text. The
                // datasource is then asked for an available dataset name built from it.
                this.m_textBoxRouteResultName.Text = m_routeDatasource.Datasets.GetAvailableDatasetName(this.m_netInstance.Name + "_" + NetworkAnalystResources.String_ResultRoute);
            }

            this.m_comboBoxRegionDatasource.SelectedDatasource = m_netInstance.NetLayer.NetEnvironment.TargetDatasource;
            this.m_regionDatasource = m_comboBoxRegionDatasource.SelectedDatasource;
            if (m_regionDatasource != null)
            {
                this.m_textBoxRegionResultName.Datasoruce = m_regionDatasource;
                this.m_textBoxRegionResultName.Text = m_regionDatasource.Datasets.GetAvailableDatasetName(this.m_netInstance.Name + "_" + NetworkAnalystResources.String_ServiceRegion);
            }

            DatasetVector dataset = m_netInstance.NetLayer.NetEnvironment.NetDataset;
            if (dataset != null)
            {
                // Clearing first keeps the list free of duplicates if Load runs again.
                this.m_comboBoxStatisticField.Items.Clear();
                foreach (FieldInfo fieldInfo in dataset.FieldInfos)
                {
                    // Only Double, Single, Int32, Int16 and Int64 fields are offered; text,
                    // boolean and other field types are left out.
                    if (fieldInfo.Type == FieldType.Double || fieldInfo.Type == FieldType.Single || fieldInfo.Type == FieldType.Int32 ||
                        fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int64)
                    {
                        this.m_comboBoxStatisticField.Items.Add(fieldInfo.Name);
                    }
                }
            }
            // Selecting the first item gives the combo non-empty text for DoExport; with no
            // numeric fields its text stays empty.
            if (m_comboBoxStatisticField.Items.Count > 0)
            {
                m_comboBoxStatisticField.SelectedIndex = 0;
            }

            // Marks the function as opened; DoExport later reports its start, success or failure
            // under the same ID.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ServiceAreaSolutionDatasetResult);
        }

        /// <summary>
        /// Run by the progress form's DoWork. It returns true only when the instance is a
        /// service-area instance, elements were supplied and the save did not throw. Exceptions are
        /// logged and not rethrown, so a failure returns false and the dialog stays open.
        /// </summary>
        private bool DoExport()
        {
            bool result = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ServiceAreaSolutionDatasetResult);

                if (m_netInstance.InstanceType == InstanceType.FindServiceArea && m_elements != null)
                {
                    // 进度信息
                    this.m_netInstance.ProgressPercent = 0;
                    // The combo box shows field names, so the value handed on as the statistics
                    // field is a field name. It is read here, before the save
                    // starts, so a later change to the combo box does not affect this run.
                    this.m_statisticsField = this.m_comboBoxStatisticField.Text;
                    // 注册消息处理方法
                    this.m_netInstance.Stepped += new NetInstance.SteppedHandler(ActiveNetInstance_Stepped);

                    // The controls are read again at save time. The TextChanged handlers copy a
                    // name only while the box reports no error, but here the current text is taken
                    // either way.
                    this.m_routeDatasource = this.m_comboBoxRouteDatasource.SelectedDatasource;
                    this.m_regionDatasource = this.m_comboBoxRegionDatasource.SelectedDatasource;
                    this.m_routeResultName = this.m_textBoxRouteResultName.Text;
                    this.m_regionResultName = this.m_textBoxRegionResultName.Text;

                    InstanceFindServiceArea serviceArea = m_netInstance as InstanceFindServiceArea;
                    // The StatisticsField property is passed rather than the field, so its
                    // check-box test applies.
                    serviceArea.SaveAllResult(this.m_elements, this.RouteDatasource, this.RegionDatasource, this.RouteResultName,
                        this.RegionResultName, this.StatisticsField);

                    result = true;
                    // Success is reported only after SaveAllResult returns without throwing.
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ServiceAreaSolutionDatasetResult);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ServiceAreaSolutionDatasetResult);
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ServiceAreaSolutionDatasetResult);
            }
            finally
            {
                //注销消息处理方法
                this.m_netInstance.Stepped -= new NetInstance.SteppedHandler(ActiveNetInstance_Stepped);
            }
            return result;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Stored in the field so ActiveNetInstance_Stepped, which runs during DoWork, can
                // update this progress form and read its cancel state.
                m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                bool success = m_progressForm.DoWork(DoExport);
                if (success)
                {
                    // The route datasource's tree is always refreshed; the region datasource is
                    // refreshed as well only when it is a different object, so a shared datasource
                    // is not refreshed twice.
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.RouteDatasource);
                    if (this.RouteDatasource != this.RegionDatasource)
                    {
                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.RegionDatasource);
                    }
                    // Setting DialogResult to OK happens only on success; after a failed or
                    // skipped export the dialog stays as it is.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace text is written to the output here.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs on every path, so the wait cursor never outlives the click.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Forwards each step's title, message, percent and remaining time to the progress form. It
        /// sets e.Cancel when the user has cancelled or when no progress form exists, which is how
        /// a cancel reaches the running instance.
        /// </summary>
        private void ActiveNetInstance_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(e.Title, e.Message, e.Percent, e.RemainTime);
                }
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ServiceAreaSolutionDatasetResult);
            }
        }

        /// <summary>
        /// The designer starts the label and combo disabled; this keeps both enabled exactly while
        /// the box is checked.
        /// </summary>
        private void m_checkBoxStatisticsInfo_CheckedChanged(object sender, EventArgs e)
        {
            this.m_labelStatisticField.Enabled = this.m_checkBoxStatisticsInfo.Checked;
            this.m_comboBoxStatisticField.Enabled = this.m_checkBoxStatisticsInfo.Checked;
        }

        /// <summary>
        /// An invalid name leaves the last valid name in place. DoExport still reads the box text
        /// directly before saving.
        /// </summary>
        private void m_textBoxRouteResultName_TextChanged(object sender, EventArgs e)
        {
            if (!this.m_textBoxRouteResultName.IsError)
            {
                this.m_routeResultName = this.m_textBoxRouteResultName.Text;
            }
        }

        private void m_textBoxRegionResultName_TextChanged(object sender, EventArgs e)
        {
            if (!this.m_textBoxRegionResultName.IsError)
            {
                this.m_regionResultName = this.m_textBoxRegionResultName.Text;
            }
        }
    }
}
