/*
 * Shows a dialog for saving the edge and node elements of a 3D network analysis result as two new
 * datasets, with one datasource and one dataset name chosen for each. The constructor picks
 * default names and wires the control events. Load selects the network environment's target
 * datasource in both combo boxes, and the combo handlers then fill each name box with a name
 * available in that datasource. The OK button creates a progress form and runs DoExport through
 * it. DoExport reads the controls, routes progress and cancellation through
 * ActiveNetInstance_Stepped, saves the edges as a line dataset and then the nodes as a point
 * dataset. The four public properties hand the chosen datasources and names back to the caller.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace.NetworkAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导出设施网络分析结果
    /// </summary>
    internal partial class FormExportFacilityAnalyst3DResult : UIForm
    {
        /// <summary>
        /// Edge elements supplied by the caller; DoExport passes them to SaveLineDataset.
        /// </summary>
        private NetElement3DCollection m_edgeElements;
        /// <summary>
        /// Base name for the edge dataset. It starts as the constructor's default, is replaced by
        /// what the user types while the box is focused and valid, and is overwritten with the box
        /// text by DoExport.
        /// </summary>
        private string m_edgeResultName;
        private NetElement3DCollection m_nodeElements;
        private string m_nodeResultName;
        /// <summary>
        /// Created anew on every OK click. DoExport and ActiveNetInstance_Stepped read it, and the
        /// Stepped handler cancels the save while it is null.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;
        private NetInstance3D m_netInstance;
        /// <summary>
        /// Set both by the combo box handlers and again in DoExport, so after an export it is the
        /// datasource the line dataset was written into.
        /// </summary>
        private Datasource m_edgeDatasource;
        private Datasource m_nodeDatasource;

        /// <summary>
        /// Builds the controls only. Without Register and the constructor arguments, no control
        /// events besides Load are wired and the net instance stays null.
        /// </summary>
        public FormExportFacilityAnalyst3DResult()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 导出设施网络分析结果
        /// </summary>
        public FormExportFacilityAnalyst3DResult(NetElement3DCollection edgeElements, string edgeResultName,
            NetElement3DCollection nodeElements, string nodeResultName, NetInstance3D netInstance)
        {
            this.InitializeComponent();
            // Wiring happens before the fields are set; the handlers run only later, when Load or
            // the user changes a control.
            this.Register();
            this.m_edgeElements = edgeElements;
            this.m_nodeElements = nodeElements;
            // A single element names the dataset after its own caption, e.g. one edge captioned
            // "Route" gives the default name "Route". With zero or several elements, the caller's
            // name is used instead.
            if (edgeElements.Count == 1)
            {
                this.m_edgeResultName = edgeElements[0].Caption;
            }
            else
            {
                this.m_edgeResultName = edgeResultName;
            }
            if (nodeElements.Count == 1)
            {
                this.m_nodeResultName = nodeElements[0].Caption;
            }
            else
            {
                this.m_nodeResultName = nodeResultName;
            }
            this.m_netInstance = netInstance;
        }

        /// <summary>
        /// 获取或设置导出结果线数据集所在数据源
        /// </summary>
        public Datasource EdgeDatasource
        {
            get
            {
                return this.m_edgeDatasource;
            }
            set
            {
                this.m_edgeDatasource = value;
            }
        }

        /// <summary>
        /// 导出结果点数据集的所在数据源
        /// </summary>
        public Datasource NodeDatasource
        {
            get
            {
                return this.m_nodeDatasource;
            }
            set
            {
                this.m_nodeDatasource = value;
            }
        }
        /// <summary>
        /// 导出结果线数据集的名称
        /// </summary>
        public string EdgeDatasetName
        {
            // After a successful OK, this holds the name that was passed to SaveLineDataset.
            get
            {
                return this.m_edgeResultName;
            }
            set
            {
                this.m_edgeResultName = value;
            }
        }

        /// <summary>
        /// 导出结果点数据集的名称
        /// </summary>
        public string NodeDatasetName
        {
            get
            {
                return this.m_nodeResultName;
            }
            set
            {
                this.m_nodeResultName = value;
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings and puts the default
        /// result names into both group box captions and both name boxes. The name boxes'
        /// TextChanged handlers run here but do not store the text, because the boxes are not
        /// focused.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = NetworkAnalystResources.String_SaveResultToDataset;
                this.m_groupBoxEdgeData.Text = this.m_edgeResultName;
                this.m_groupBoxNodeData.Text = this.m_nodeResultName;
                this.m_textBoxResultNameEdge.Text = this.m_edgeResultName;
                this.m_textBoxDatasetNameNode.Text = this.m_nodeResultName;
                this.m_labelDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelResultName.Text = Resources.String_Label_Dataset;
                this.m_labelnodeResultName.Text = Resources.String_Label_Dataset;
                this.m_labelnodeDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelDatasource.Text = Resources.String_Label_Datasource;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Register()
        {
            this.m_textBoxDatasetNameNode.TextChanged += new EventHandler(m_textBoxDatasetNameNode_TextChanged);
            this.m_textBoxResultNameEdge.TextChanged += new EventHandler(m_textBoxResultNameEdge_TextChanged);
            this.m_comboBoxDatasourceEdge.SelectedIndexChanged += new EventHandler(m_comboBoxDatasourceEdge_SelectedIndexChanged);
            this.m_comboBoxDatasourceNode.SelectedIndexChanged += new EventHandler(m_comboBoxDatasourceNode_SelectedIndexChanged);

            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
        }


        /// <summary>
        /// Links each name box to its datasource combo box. Exceptions here and in the other
        /// helpers are written to the application output rather than propagated.
        /// </summary>
        private void FillControl()
        {
            try
            {
                this.m_textBoxResultNameEdge.ComboboxDatasource = this.m_comboBoxDatasourceEdge;
                this.m_textBoxDatasetNameNode.ComboboxDatasource = this.m_comboBoxDatasourceNode;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enables OK when neither name box reports an error and disables it otherwise. Every combo
        /// and text change handler calls this.
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                this.m_buttonOK.Enabled = !this.m_textBoxDatasetNameNode.IsError && !this.m_textBoxResultNameEdge.IsError;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Called by the net instance during each save. It forwards title, message, percent and
        /// remaining time to the progress form, and sets e.Cancel when there is no progress form or
        /// the user has pressed cancel in it.
        /// </summary>
        private void ActiveNetInstance_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(e.Title, e.Message, e.Percent, e.RemainTime);
                }

                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FacilityAnalyst3DExportDataset);
            }
        }

        /// <summary>
        /// Runs as the progress form's work, so m_progressForm must already exist; m_buttonOK_Click
        /// creates it before calling DoWork. It returns true once a save has been started, and
        /// false when an input is missing or cancel was pressed before either save.
        /// </summary>
        private bool DoExport()
        {
            bool result = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FacilityAnalyst3DExportDataset);
                this.m_edgeDatasource = this.m_comboBoxDatasourceEdge.SelectedDatasource;
                this.m_nodeDatasource = this.m_comboBoxDatasourceNode.SelectedDatasource;
                this.m_edgeResultName = this.m_textBoxResultNameEdge.Text;
                this.m_nodeResultName = this.m_textBoxDatasetNameNode.Text;
                // All five inputs must be present. If any is null or empty, nothing is saved and
                // the function is recorded as failed.
                if (this.m_netInstance != null && this.m_nodeDatasource != null
                    && this.m_edgeDatasource != null
                    && !string.IsNullOrEmpty(this.m_edgeResultName)
                    && !string.IsNullOrEmpty(this.m_nodeResultName))
                {
                    // 进度
                    this.m_netInstance.ProgressPercent = 0;
                    // Progress is reset and the handler subscribed so both saves report through
                    // ActiveNetInstance_Stepped. The finally block removes the handler, so
                    // repeated OK clicks do not stack subscriptions.
                    this.m_netInstance.Stepped += new NetInstance3D.SteppedHandler(ActiveNetInstance_Stepped);
                    if (this.m_progressForm.IsCancel == false)
                    {
                        result = true;
                        this.m_netInstance.SaveLineDataset(this.m_edgeElements, this.m_edgeDatasource, this.m_edgeResultName, 60);
                    }
                    // Checked again so that a cancel made during the line save skips the point
                    // save.
                    if (this.m_progressForm.IsCancel == false)
                    {
                        result = true;
                        this.m_netInstance.SavePointDataset(this.m_nodeElements, this.m_nodeDatasource, this.m_nodeResultName, 40);
                    }

                    // Success is recorded only when a save was started. The FunctionFailed branch
                    // covers only missing inputs, so a cancel before both saves records neither
                    // outcome.
                    if (result)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FacilityAnalyst3DExportDataset);
                    }
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FacilityAnalyst3DExportDataset);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FacilityAnalyst3DExportDataset);
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FacilityAnalyst3DExportDataset);
            }
            finally
            {
                if (this.m_netInstance != null)
                {
                    // Removing with a new delegate works because delegates compare equal by target
                    // and method.
                    this.m_netInstance.Stepped -= new NetInstance3D.SteppedHandler(ActiveNetInstance_Stepped);
                }
            }
            return result;
        }

        /// <summary>
        /// Runs DoExport under a progress form. Both workspace tree refreshes happen even if the
        /// export failed or was cancelled. DialogResult is set to OK only on success, which closes
        /// the modal dialog; otherwise the dialog stays open for another try.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;


                this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);

                bool result = this.m_progressForm.DoWork(new Func<bool>(DoExport));
                // 刷新工作空间
                UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_edgeDatasource);
                UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_nodeDatasource);
                if (result)
                {
                    this.DialogResult = DialogResult.OK;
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

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Localized texts are set first, then both combo boxes take the network environment's
        /// target datasource. Selecting a datasource is what lets the SelectedIndexChanged handlers
        /// put an available dataset name into each box. If the target datasource is null, the combo
        /// boxes keep their own selection. FillControl then links each name box to its combo box.
        /// </summary>
        private void FormExportFacilityAnalyst3DResult_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitializeResources();
                Datasource workDatasource = this.m_netInstance.NetLayer.NetEnvironment.TargetDatasource;
                if (workDatasource != null)
                {
                    this.m_comboBoxDatasourceEdge.SelectedDatasource = workDatasource;
                    this.m_comboBoxDatasourceNode.SelectedDatasource = workDatasource;
                }
                this.FillControl();
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FacilityAnalyst3DExportDataset);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Points the name box at the newly selected datasource and replaces its text with an
        /// available name derived from the stored base name. The text is set by code while the box
        /// is not focused, so the base name is not overwritten and remains the seed for the next
        /// datasource change.
        /// </summary>
        private void m_comboBoxDatasourceNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_nodeDatasource = this.m_comboBoxDatasourceNode.SelectedDatasource;
            if (this.m_nodeDatasource != null)
            {
                this.m_textBoxDatasetNameNode.Datasoruce = this.m_nodeDatasource;
                this.m_textBoxDatasetNameNode.Text = this.m_nodeDatasource.Datasets.GetAvailableDatasetName(this.m_nodeResultName);
            }
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// Same as the node handler, applied to the edge datasource and edge name box.
        /// </summary>
        private void m_comboBoxDatasourceEdge_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_edgeDatasource = this.m_comboBoxDatasourceEdge.SelectedDatasource;
            if (this.m_edgeDatasource != null)
            {
                this.m_textBoxResultNameEdge.Datasoruce = this.m_edgeDatasource;
                this.m_textBoxResultNameEdge.Text = this.m_edgeDatasource.Datasets.GetAvailableDatasetName(this.m_edgeResultName);
            }
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// Only edits typed by the user, with the box focused and the name valid, update the base
        /// name. Text set by the datasource handlers leaves it unchanged.
        /// </summary>
        private void m_textBoxResultNameEdge_TextChanged(object sender, EventArgs e)
        {
            if (this.m_textBoxResultNameEdge.Focused && !this.m_textBoxResultNameEdge.IsError)
            {
                this.m_edgeResultName = this.m_textBoxResultNameEdge.Text;
            }
            this.CheckButtonOKEnabled();
        }

        private void m_textBoxDatasetNameNode_TextChanged(object sender, EventArgs e)
        {
            if (this.m_textBoxDatasetNameNode.Focused && !this.m_textBoxDatasetNameNode.IsError)
            {
                this.m_nodeResultName = this.m_textBoxDatasetNameNode.Text;
            }
            this.CheckButtonOKEnabled();
        }
    }
}
