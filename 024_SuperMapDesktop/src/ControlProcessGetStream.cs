/*
 * Sets up and runs a step in a processing chain that builds a raster expression marking the cells
 * of an accumulation grid whose value exceeds a numeric limit, and writes the result as a new grid
 * into a chosen datasource. When Process is set, InitializeParameters registers four node
 * parameters with the process manager. TransferParas then links the two input parameters to a
 * preceding flow-accumulation step's outputs. IsReady, UpdateSourceData and the add/remove
 * handlers compare those transferred values with the combo box selections to decide each input's
 * GiveUpPassOn flag. Execute reads the controls, calls MathAnalyst.Execute, stores the grid in the
 * StreamGrid parameter and sets the process state, while the event handlers keep parameter values
 * and the result name in step with the UI.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The four NodeParameter fields and the inherited m_process are the state this control shares
    /// with the process manager and with neighbouring steps. The parameters' IDs are the keys that
    /// every GetTransferParaByID lookup uses.
    /// </summary>
    internal class ControlProcessGetStream : ControlProcessBase
    {
        /// <summary>
        /// Input parameter for the accumulation grid's datasource. Its Value is the datasource
        /// object, which is compared by reference against the combo selection.
        /// </summary>
        private NodeParameter m_accumulateDatasource;
        private NodeParameter m_accumulateDataset;
        private NodeParameter m_resultDatasource;
        private NodeParameter m_streamGrid;

        /// <summary>
        /// Working name for the result dataset. It is updated by the name box's TextChanged and by
        /// AddOrRemoveDatasets, and Execute passes it to GetAvailableDatasetName.
        /// </summary>
        private string m_streamGridName;

        /// <summary>
        /// Expression built by the last Execute call. It is empty when no accumulation grid could
        /// be found.
        /// </summary>
        private string m_displayText;

        private IContainer components;
        private UIGroupBox m_GroupBoxAccumulationData;
        private ComboBoxDataset m_ComboBoxAccumulateDataset;
        private ComboBoxDatasource m_ComboBoxAccumulateDatasource;
        private UILabel m_LabelAccumulateDataset;
        private UILabel m_LabelAccumulateDataseource;
        private UIGroupBox m_groupBoxResult;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        private UICheckBox m_checkBoxIgnore;
        private UICheckBox m_checkBoxCompression;
        private ComboBoxPixelFormat m_comboBoxPixelType;
        private TextBoxDatasetName m_textBoxResultDatasetName;
        private UILabel m_labelPixelType;
        private UILabel m_labelResultDatasetName;
        private UILabel m_labelResultDatasource;
        private UILabel m_labelLimit;
        private TextBoxNumeric m_textBoxNumericLimit;

        /// <summary>
        /// The designer sets the limit to 0 and the name box text first. This constructor then
        /// restricts the dataset combo to grids and replaces the limit with 1000.
        /// </summary>
        public ControlProcessGetStream()
        {
            InitializeComponent();
            this.m_originalControlSize = new Size(this.Size.Width, this.Size.Height);
            m_ComboBoxAccumulateDataset.DatasetTypes = new DatasetType[1] { DatasetType.Grid }; ;
            m_streamGridName = "GetStreamResult";
            m_defaultResultName = "GetStreamResult";
            this.m_textBoxNumericLimit.Value = 1000;
        }

        /// <summary>
        /// Parameters are created only if m_processContainer is already set when Process is
        /// assigned, because InitializeParameters takes IDs from the container. The container must
        /// therefore be set first.
        /// </summary>
        public override IProcess Process
        {
            get
            {
                return m_process;
            }
            set
            {
                m_process = value;
                if (m_processContainer != null && null != m_processContainer)
                {
                    InitializeParameters();
                }
            }
        }

        /// <summary>
        /// If the previous node is a flow-accumulation control, this node's accumulation datasource
        /// and dataset IDs are mapped to that node's result datasource and accumulation grid IDs.
        /// Any other predecessor makes both inputs ignore passed-on values. InitializeParameters
        /// must have run first, or the properties are null.
        /// </summary>
        public override void TransferParas(IProcess PreProcessNode)
        {
            ControlProcessFlowAccumulation flowAccumulation = PreProcessNode.ControlProcess as ControlProcessFlowAccumulation;
            if (null != flowAccumulation)
            {
                Application.ActiveApplication.ProcessManager.AddTransferParas(this.AccumulateDatasource.ID, flowAccumulation.ResultDatasource.ID);
                Application.ActiveApplication.ProcessManager.AddTransferParas(this.AccumulateDataset.ID, flowAccumulation.AcumulationGrid.ID);
            }
            else
            {
                this.AccumulateDatasource.GiveUpPassOn = true;
                this.AccumulateDataset.GiveUpPassOn = true;
            }
        }

        public NodeParameter AccumulateDatasource
        {
            get { return m_accumulateDatasource; }
            set { m_accumulateDatasource = value; }
        }

        public NodeParameter AccumulateDataset
        {
            get { return m_accumulateDataset; }
            set { m_accumulateDataset = value; }
        }

        public NodeParameter ResultDatasource
        {
            get { return m_resultDatasource; }
            set { m_resultDatasource = value; }
        }

        public NodeParameter StreamGrid
        {
            get { return m_streamGrid; }
            set { m_streamGrid = value; }
        }

        /// <summary>
        /// Recomputes GiveUpPassOn for both inputs on every query. A passed-on value is used only
        /// when the transferred parameter exists, its node is Finished, and the combo shows it. For
        /// example, if the upstream node is still running, GiveUpPassOn becomes true and a dataset
        /// must be picked by hand.
        /// </summary>
        public override bool IsReady
        {
            get
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GetStream); ;
                bool isReady = true;
                NodeParameter AccumGridTemp = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulateDatasource.ID);
                if (AccumGridTemp != null && AccumGridTemp.ProcessNode.State == State.Finished && m_ComboBoxAccumulateDatasource.SelectedDatasource == AccumGridTemp.Value as Datasource)
                {
                    m_accumulateDatasource.GiveUpPassOn = false;
                }
                else
                {
                    m_accumulateDatasource.GiveUpPassOn = true;
                }

                NodeParameter FlowDirGridTemp = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulateDataset.ID);
                // The dataset is matched by the combo's text against the transferred caption,
                // whereas the datasource above is matched by object reference.
                if (FlowDirGridTemp != null && FlowDirGridTemp.ProcessNode.State == State.Finished && m_ComboBoxAccumulateDataset.SelectedText == FlowDirGridTemp.Caption)
                {
                    m_accumulateDataset.GiveUpPassOn = false;
                }
                else
                {
                    m_accumulateDataset.GiveUpPassOn = true;
                }

                // Not ready if any of these is true: no accumulation datasource; no dataset while
                // not passed on; no result datasource; an invalid result name; or an empty limit
                // text.
                if (null == m_ComboBoxAccumulateDatasource.SelectedDatasource ||
                    (m_accumulateDataset.GiveUpPassOn && null == m_ComboBoxAccumulateDataset.SelectedDataset) ||
                    (null == m_comboBoxResultDatasource.SelectedDatasource || m_textBoxResultDatasetName.IsError ||
                        this.m_textBoxNumericLimit.Text.Equals(String.Empty)))
                {
                    isReady = false;
                }
                return isReady;
            }
        }

        /// <summary>
        /// Runs the analysis. An empty expression means GetAccumGrid found nothing;
        /// GetExpressionText has then already marked the failure, so only the failed function is
        /// recorded here.
        /// </summary>
        protected override void Execute()
        {
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.GetStream);
            string messageInfo = "";
            try
            {
                DatasetGrid result = null;
                GridAnalystSetting gridAnalystSetting = new GridAnalystSetting();
                gridAnalystSetting.IsShowProgress = true;
                MathAnalyst.AnalystSetting = gridAnalystSetting;
                // The handler is attached here and detached in finally, so repeated runs never
                // stack handlers on the shared MathAnalyst event.
                MathAnalyst.Stepped += new SteppedEventHandler(MathAnalyst_Stepped);

                // This cast needs a selected pixel type item. Without one it throws, and the catch
                // below marks the process as failed.
                PixelFormat pixelType = (PixelFormat)((m_comboBoxPixelType.SelectedItem as ComboBoxItem).Data);
                m_displayText = GetExpressionText();
                // The result is written under this available name based on m_streamGridName, and
                // the same name is reported in the success message.
                string availableDatasetName = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_streamGridName);
                if (!m_displayText.Equals(String.Empty))
                {
                    DateTime start = DateTime.Now;
                    result = MathAnalyst.Execute(m_displayText, null, pixelType, m_checkBoxCompression.Checked, m_checkBoxIgnore.Checked, m_comboBoxResultDatasource.SelectedDatasource, availableDatasetName);
                    double runtime = (DateTime.Now - start).TotalSeconds;
                    // After the run, the name box is refilled with an available name based on
                    // m_defaultResultName. This fires TextChanged, which copies the new name into
                    // m_streamGridName and the StreamGrid caption.
                    this.m_textBoxResultDatasetName.Text = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_defaultResultName);

                    if (null != result)
                    {
                        // Downstream nodes read the produced grid through the StreamGrid
                        // parameter's Value.
                        m_streamGrid.Value = result;
                        m_process.State = State.Succeed;
                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxResultDatasource.SelectedDatasource);
                        Application.ActiveApplication.Output.Output(String.Format(HydrologyAnalystResources.String_GetStream_Succeed, availableDatasetName, runtime), InfoType.Normal);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.GetStream);
                    }
                    else
                    {
                        m_process.State = State.Failured;
                        messageInfo = HydrologyAnalystResources.String_GetStream_Failed;
                        Application.ActiveApplication.Output.Output(messageInfo, InfoType.Normal);
                        m_process.ErrorText += messageInfo;
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.GetStream);
                    }
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.GetStream);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GetStream);
                m_process.State = State.Failured;
                messageInfo = HydrologyAnalystResources.String_GetStream_Failed;
                // The exception message is appended in full-width parentheses after the failure
                // text and accumulates with any earlier ErrorText.
                m_process.ErrorText += messageInfo + '（' + ex.Message + '）';
                Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Normal);
            }
            finally
            {
                MathAnalyst.Stepped -= MathAnalyst_Stepped;
                // Progress is forced to 100 and the container redrawn whether the run succeeded,
                // failed or threw.
                m_process.ProgressValue = 100;
                if (null != m_processContainer)
                {
                    m_processContainer.Draw();
                }
            }
        }

        /// <summary>
        /// Pulls a transferred datasource into the accumulation combo. If the upstream output is
        /// Finished and has a caption, it adds a pass-on entry by caption and selects this node's
        /// own stored grid when that node is Finished, otherwise the first entry. With no finished
        /// upstream, it simply reselects any stored grid. Finally it refreshes the proposed result
        /// name.
        /// </summary>
        public override void UpdateSourceData()
        {
            m_ComboBoxAccumulateDataset.AutoSelectActiveDataset = false;
            Datasource datasource = base.GetTransferDatasource(this.m_accumulateDatasource);
            if (null != datasource)
            {
                m_ComboBoxAccumulateDatasource.SelectedDatasource = datasource;
                m_ComboBoxAccumulateDataset.Datasource = datasource;
            }

            //设置 m_ComboBoxAccumulateDataset
            NodeParameter AccumulateDatasetTemp = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulateDataset.ID);
            if (AccumulateDatasetTemp != null && AccumulateDatasetTemp.ProcessNode.State == State.Finished && AccumulateDatasetTemp.Caption != string.Empty)
            {
                // The pass-on entry is added by name and type, so it can be shown from the
                // upstream caption alone.
                m_ComboBoxAccumulateDataset.SetPassOnDataset(AccumulateDatasetTemp.Caption, DatasetType.Grid);
                if (m_accumulateDataset.Value != null && m_accumulateDataset.ProcessNode.State == State.Finished)
                {
                    this.m_ComboBoxAccumulateDataset.SelectedDataset = m_accumulateDataset.Value as DatasetGrid;
                }
                else
                {
                    this.m_ComboBoxAccumulateDataset.SelectedIndex = 0;
                }
            }
            else if (m_accumulateDataset.Value != null)
            {
                this.m_ComboBoxAccumulateDataset.SelectedDataset = m_accumulateDataset.Value as DatasetGrid;
            }


            //设置输出数据集参数
            if (null != this.m_comboBoxResultDatasource.SelectedDatasource)
            {
                // The result name is re-derived from m_streamGridName against the currently
                // selected result datasource.
                this.m_textBoxResultDatasetName.Text = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_streamGridName);
            }
        }

        /// <summary>
        /// 初始化参数。
        /// </summary>
        private void InitializeParameters()
        {
            // Each parameter takes a fresh ID from the container's AvailableParaID and is
            // registered with the process manager. The datasource parameters start with the
            // current combo selections.
            m_accumulateDatasource = new NodeParameter(this.m_processContainer.AvailableParaID)
            {
                IsInput = true,
                ProcessNode = m_process,
                Type = ParameterType.DatasourceDefine,
                Value = this.m_ComboBoxAccumulateDatasource.SelectedDatasource
            };
            Application.ActiveApplication.ProcessManager.AddParameter(m_accumulateDatasource);

            // This parameter starts without a Value. The dataset combo's SelectedIndexChanged
            // handler, hooked in Load, fills it later.
            m_accumulateDataset = new NodeParameter(this.m_processContainer.AvailableParaID)
            { 
                IsInput = true,
                ProcessNode = m_process,
                Type = ParameterType.DatasetGridDefine
            };
            Application.ActiveApplication.ProcessManager.AddParameter(m_accumulateDataset);

            this.m_resultDatasource = new NodeParameter(this.m_processContainer.AvailableParaID)
            {
                IsOutput = true,
                ProcessNode = m_process,
                Type = ParameterType.DatasourceDefine,
                Value = this.m_comboBoxResultDatasource.SelectedDatasource
            };
            Application.ActiveApplication.ProcessManager.AddParameter(m_resultDatasource);
            m_textBoxResultDatasetName.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;
            
            // The caption starts as the default name, and the name box's TextChanged keeps it
            // equal to the typed result name.
            this.m_streamGrid = new NodeParameter(this.m_processContainer.AvailableParaID)
            {
                IsOutput = true,
                ProcessNode = m_process,
                Type = ParameterType.DatasetGridDefine,
                Caption = "GetStreamResult"
            };
            Application.ActiveApplication.ProcessManager.AddParameter(m_streamGrid);
        }

        /// <summary>
        /// 初始化界面资源文本
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's placeholder texts with resource strings. It is called from
            // Load.
            this.m_GroupBoxAccumulationData.Text = HydrologyAnalystResources.String_AccumulationData;
            this.m_LabelAccumulateDataseource.Text = Resources.String_Label_Datasource;
            this.m_LabelAccumulateDataset.Text = Resources.String_Label_Dataset;

            this.m_groupBoxResult.Text = CoreResources.String_Control_ResultData;
            this.m_checkBoxCompression.Text = HydrologyAnalystResources.String_MathAnalyst_Comperssion;
            this.m_checkBoxIgnore.Text = HydrologyAnalystResources.String_MathAnalyst_IgnoreNodata;
            this.m_labelResultDatasource.Text = Resources.String_Label_Datasource;
            this.m_labelResultDatasetName.Text = Resources.String_Label_Dataset;
            this.m_labelPixelType.Text = HydrologyAnalystResources.String_m_labelDataTypeText;

            this.m_labelLimit.Text = HydrologyAnalystResources.String_AccumulationLimit;
        }

        /// <summary>
        /// 初始化数据源。
        /// </summary>
        private void InitializeResultDatasources()
        {
            try
            {
                // Refills the result combo with the workspace's non-read-only datasources and
                // selects the one whose alias matches the first active datasource. If none
                // matches, the first item is selected. Errors are written to output as a stack
                // trace and not rethrown.
                this.m_comboBoxResultDatasource.Items.Clear();
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (!datasource.IsReadOnly)//只读的不添加
                    {
                        this.m_comboBoxResultDatasource.Add(datasource);
                        // Matching is by alias, not by object. If several datasources share that
                        // alias, the last one added wins.
                        if (Application.ActiveDatasources.Length > 0 && datasource.Alias == Application.ActiveDatasources[0].Alias)
                        {
                            this.m_comboBoxResultDatasource.SelectedDatasource = datasource;
                        }
                    }
                }

                if (this.m_comboBoxResultDatasource.Items.Count > 0 && this.m_comboBoxResultDatasource.SelectedIndex == -1)
                {
                    this.m_comboBoxResultDatasource.SelectedIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 执行的进度
        /// </summary>
        private void MathAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            // Forwards the analyst's percentage to the base class progress display.
            base.RefreshProgress(e.Percent);
        }

        /// <summary>
        /// 获取累积汇水量栅格
        /// </summary>
        private DatasetGrid GetAccumGrid()
        {
            // If the combo has a selection, the grid comes from m_accumulateDataset.Value, which
            // the SelectedIndexChanged handler keeps in sync. Otherwise it falls back to the
            // transferred parameter's value, but only if that is a grid definition with a value.
            // Null means neither source supplied a grid.
            DatasetGrid datasetGrid = null;

            if (this.m_ComboBoxAccumulateDataset.SelectedDataset != null)
            {
                datasetGrid = this.m_accumulateDataset.Value as DatasetGrid;
            }
            else
            {
                NodeParameter nodePara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulateDataset.ID);
                if (null != nodePara)
                {
                    if (nodePara.Type == ParameterType.DatasetGridDefine && nodePara.Value != null)
                    {
                        datasetGrid = nodePara.Value as DatasetGrid;
                    }
                }
            }
            return datasetGrid;
        }

        /// <summary>
        /// 获取计算的表达式
        /// </summary>
        private string GetExpressionText()
        {
            // Returns an empty string and marks the process failed when no grid is found.
            // Otherwise, for datasource alias D, grid Acc and limit text 1000, it yields "
            // ([D.Acc]) > 1000".
            string expression = "";

            DatasetGrid accumGrid = GetAccumGrid();
            if (accumGrid == null)
            {
                m_process.State = State.Failured;
                m_process.ErrorText += HydrologyAnalystResources.String_AccumulateIsNull;
                Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Normal);
            }
            else
            {
                string datasourceName = accumGrid.Datasource.Alias;
                // The limit is inserted exactly as typed, using the text box's Text rather than
                // its numeric Value.
                expression = " ([" + datasourceName + "." + accumGrid.Name + "]) > " + this.m_textBoxNumericLimit.Text;
            }

            return expression;
        }

        /// <summary>
        /// An added datasource goes into both combos. On removal, a selected accumulation
        /// datasource clears the dataset combo and parameter, and a selected result datasource
        /// unbinds the name box.
        /// </summary>
        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
            if (isAdd)
            {
                m_ComboBoxAccumulateDatasource.Add(datasource);
                m_comboBoxResultDatasource.Add(datasource);
            }
            else
            {
                bool isRemoved = false;
                if (m_ComboBoxAccumulateDatasource.SelectedDatasource == datasource)
                {
                    m_ComboBoxAccumulateDataset.Datasource = null;
                    m_accumulateDatasource.Value = null;
                    isRemoved = true;
                }
                // The selection test above runs before the item is removed, since the comparison
                // depends on the selection before removal.
                m_ComboBoxAccumulateDatasource.Remove(datasource);

                if (m_comboBoxResultDatasource.SelectedDatasource == datasource)
                {
                    m_textBoxResultDatasetName.Datasoruce = null;
                    isRemoved = true;
                }

                if (isRemoved)
                {
                    // If either removed datasource was selected, a Finished node goes back to
                    // Start so it must run again; other states are kept.
                    Process.State = Process.State == State.Finished ? State.Start : Process.State;
                }
                m_comboBoxResultDatasource.Remove(datasource);
            }
        }

        /// <summary>
        /// When the upstream output is Finished, the dataset combo is rebuilt with the pass-on
        /// entry and reselected. Otherwise a new dataset is added if it is a grid in the selected
        /// accumulation datasource, or a removed one is dropped by name. Errors are only logged.
        /// </summary>
        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            try
            {
                NodeParameter AccumulateDatasetTemp = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulateDataset.ID);
                if (AccumulateDatasetTemp != null && AccumulateDatasetTemp.ProcessNode.State == State.Finished && AccumulateDatasetTemp.Caption != string.Empty)
                {
                    m_ComboBoxAccumulateDataset.AutoSelectActiveDataset = false;
                    m_ComboBoxAccumulateDataset.Datasource = m_ComboBoxAccumulateDatasource.SelectedDatasource;
                    m_ComboBoxAccumulateDataset.SetPassOnDataset(AccumulateDatasetTemp.Caption, DatasetType.Grid);

                    if (m_accumulateDataset.Value != null)
                    {
                        m_ComboBoxAccumulateDataset.SelectedDataset = m_accumulateDataset.Value as DatasetGrid;
                    }
                    else
                    {
                        this.m_ComboBoxAccumulateDataset.SelectedIndex = 0;
                    }
                }
                else if (isAdd)
                {
                    Datasource datasorce = m_ComboBoxAccumulateDatasource.SelectedDatasource;
                    // Contains is checked before the indexer so that a dataset added elsewhere is
                    // not looked up in this datasource.
                    if (datasorce != null && datasorce.Datasets.Contains(datasetName))
                    {
                        Dataset dataset = datasorce.Datasets[datasetName];
                        if (dataset.Type == DatasetType.Grid)
                        {
                            this.m_ComboBoxAccumulateDataset.Add(dataset);
                        }
                    }
                }
                else
                {
                    m_ComboBoxAccumulateDataset.Remove(datasetName);
                }

                this.m_textBoxResultDatasetName.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;
                if (null != this.m_comboBoxResultDatasource.SelectedDatasource)
                {
                    // This updates m_streamGridName to an available variant of the typed name
                    // without changing the text box itself.
                    this.m_streamGridName = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxResultDatasetName.Text);
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Fills texts and result datasources, then restores a previously stored accumulation
        /// datasource. The dataset combo auto-selects only when that datasource did not come from a
        /// finished upstream node.
        /// </summary>
        private void ControlProcessGetStream_Load(object sender, EventArgs e)
        {
            InitializeResources();
            InitializeResultDatasources();

            // From here on, every change of the dataset selection is copied into
            // m_accumulateDataset.Value, which GetAccumGrid reads.
            m_ComboBoxAccumulateDataset.SelectedIndexChanged += new EventHandler(m_ComboBoxAccumulateDataset_SelectedIndexChanged);
            if (null != this.m_accumulateDatasource.Value)
            {
                Datasource dataSource = m_accumulateDatasource.Value as Datasource;
                m_ComboBoxAccumulateDatasource.SelectedDatasource = dataSource;

                NodeParameter AccumNodeTemp = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulateDatasource.ID);
                if (AccumNodeTemp != null && AccumNodeTemp.ProcessNode.State == State.Finished && m_ComboBoxAccumulateDatasource.SelectedDatasource == AccumNodeTemp.Value as Datasource)
                {
                    this.m_ComboBoxAccumulateDataset.AutoSelectActiveDataset = false;
                }
                else
                {
                    this.m_ComboBoxAccumulateDataset.AutoSelectActiveDataset = true;
                }
                this.m_ComboBoxAccumulateDataset.Datasource = m_ComboBoxAccumulateDatasource.SelectedDatasource;
                // The name box is bound to the accumulation datasource here. The result datasource
                // handler rebinds it to the result datasource when that selection changes.
                this.m_textBoxResultDatasetName.Datasoruce = m_ComboBoxAccumulateDatasource.SelectedDatasource;
                this.m_textBoxResultDatasetName.ComboboxDatasource = this.m_ComboBoxAccumulateDatasource;
                // The constructor sets m_streamGridName, so the fallback applies only if
                // TextChanged has since emptied it.
                if (!string.IsNullOrEmpty(this.m_streamGridName))
                {
                    this.m_textBoxResultDatasetName.Text = this.m_streamGridName;
                }
                else
                {
                    this.m_textBoxResultDatasetName.Text = "GetStreamResult";
                }
            }
        }

        private void m_ComboBoxAccumulateDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_accumulateDataset.Value = m_ComboBoxAccumulateDataset.SelectedDataset;
        }

        /// <summary>
        /// A result name that is empty or contains the default name is renumbered. For each dataset
        /// whose name contains the default, the number after its first '_' plus one becomes the
        /// suffix, and the last match wins. For example, GetStreamResult_1 followed by
        /// GetStreamResult_3 gives GetStreamResult_4, while the reverse order gives _2.
        /// </summary>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string datasetName = this.m_textBoxResultDatasetName.Text;
                Datasource datasource = this.m_comboBoxResultDatasource.SelectedDatasource;
                if (datasource != null)
                {
                    if (string.IsNullOrEmpty(datasetName) || datasetName.Contains("GetStreamResult"))
                    {
                        int index = 1;

                        for (int i = 0; i < datasource.Datasets.Count; i++)
                        {
                            string dtName = datasource.Datasets[i].Name;
                            if (dtName.Contains("GetStreamResult"))
                            {
                                try
                                {
                                    // For a name with no '_', IndexOf returns -1 and Substring(0)
                                    // is the whole name. The conversion then fails, and the suffix
                                    // becomes 1.
                                    index = Convert.ToInt32(dtName.Substring(dtName.IndexOf('_') + 1)) + 1;
                                }
                                catch
                                {
                                    index = 1;
                                }
                                datasetName = "GetStreamResult" + "_" + index.ToString();
                            }
                        }
                        // This applies only when the name was empty and no dataset matched, so the
                        // loop never produced a name.
                        if (string.IsNullOrEmpty(datasetName))
                        {
                            datasetName = "GetStreamResult";
                        }
                    }
                }
                this.m_textBoxResultDatasetName.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;
                // The result parameter, the name box binding and the text are updated even when no
                // datasource is selected, in which case null is stored.
                this.m_resultDatasource.Value = this.m_comboBoxResultDatasource.SelectedDatasource;
                this.m_textBoxResultDatasetName.Text = datasetName;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// If the new selection is the finished upstream datasource, UpdateSourceData restores the
        /// pass-on state. Otherwise the dataset combo auto-selects from the new datasource, and the
        /// parameter stores it.
        /// </summary>
        private void m_ComboBoxAccumulateDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null != this.m_ComboBoxAccumulateDatasource.SelectedDatasource)
            {
                NodeParameter AccumNodeTemp = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulateDatasource.ID);
                if (AccumNodeTemp != null && AccumNodeTemp.ProcessNode.State == State.Finished && this.m_ComboBoxAccumulateDatasource.SelectedDatasource == AccumNodeTemp.Value as Datasource)
                {
                    this.UpdateSourceData();
                }
                else
                {
                    this.m_ComboBoxAccumulateDataset.AutoSelectActiveDataset = true;
                    this.m_ComboBoxAccumulateDataset.Datasource = m_ComboBoxAccumulateDatasource.SelectedDatasource;
                    this.m_accumulateDatasource.Value = m_ComboBoxAccumulateDatasource.SelectedDatasource;
                }
            }
        }

        private void m_textBoxNumericLimit_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the name into m_streamGridName and the StreamGrid caption. The name is remembered
        /// as the default for the next run only when the user typed it and it is valid, so names
        /// set by code never change the default.
        /// </summary>
        private void m_textBoxResultDatasetName_TextChanged(object sender, EventArgs e)
        {
            m_streamGridName = this.m_textBoxResultDatasetName.Text;
            // The designer sets the name text inside InitializeComponent, which fires this handler
            // before InitializeParameters has created m_streamGrid.
            if (null != this.m_streamGrid)
            {
                this.m_streamGrid.Caption = m_streamGridName;
            }

            if (this.m_textBoxResultDatasetName.Focused && !this.m_textBoxResultDatasetName.IsError)
            {
                m_defaultResultName = this.m_textBoxResultDatasetName.Text;
            }
        }

        #region 代码生成的

        /// <summary>
        /// Creates and lays out the controls. It wires both datasource combos'
        /// SelectedIndexChanged, the name box's TextChanged, the limit's ValueChanged and Load,
        /// while the dataset combo's handler is attached later in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_GroupBoxAccumulationData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_ComboBoxAccumulateDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_ComboBoxAccumulateDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelAccumulateDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelAccumulateDataseource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_checkBoxIgnore = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxCompression = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxPixelType = new SuperMap.Desktop.UI.ComboBoxPixelFormat();
            this.m_textBoxResultDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelPixelType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasetName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLimit = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxNumericLimit = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_GroupBoxAccumulationData.SuspendLayout();
            this.m_groupBoxResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxAccumulationData
            // 
            this.m_GroupBoxAccumulationData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxAccumulationData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxAccumulationData.Controls.Add(this.m_ComboBoxAccumulateDataset);
            this.m_GroupBoxAccumulationData.Controls.Add(this.m_ComboBoxAccumulateDatasource);
            this.m_GroupBoxAccumulationData.Controls.Add(this.m_LabelAccumulateDataset);
            this.m_GroupBoxAccumulationData.Controls.Add(this.m_LabelAccumulateDataseource);
            this.m_GroupBoxAccumulationData.Location = new System.Drawing.Point(12, 3);
            this.m_GroupBoxAccumulationData.Name = "m_GroupBoxAccumulationData";
            this.m_GroupBoxAccumulationData.Size = new System.Drawing.Size(339, 75);
            this.m_GroupBoxAccumulationData.TabIndex = 12;
            this.m_GroupBoxAccumulationData.TabStop = false;
            this.m_GroupBoxAccumulationData.Text = "AccumulationData";
            // 
            // m_ComboBoxAccumulateDataset
            // 
            this.m_ComboBoxAccumulateDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_ComboBoxAccumulateDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxAccumulateDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxAccumulateDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxAccumulateDataset.FormattingEnabled = true;
            this.m_ComboBoxAccumulateDataset.IsFirstItemEmpty = false;
            this.m_ComboBoxAccumulateDataset.Location = new System.Drawing.Point(100, 44);
            this.m_ComboBoxAccumulateDataset.Name = "m_ComboBoxAccumulateDataset";
            this.m_ComboBoxAccumulateDataset.Size = new System.Drawing.Size(231, 22);
            this.m_ComboBoxAccumulateDataset.TabIndex = 3;
            // 
            // m_ComboBoxAccumulateDatasource
            // 
            this.m_ComboBoxAccumulateDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_ComboBoxAccumulateDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxAccumulateDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxAccumulateDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxAccumulateDatasource.FormattingEnabled = true;
            this.m_ComboBoxAccumulateDatasource.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxAccumulateDatasource.Name = "m_ComboBoxAccumulateDatasource";
            this.m_ComboBoxAccumulateDatasource.Size = new System.Drawing.Size(231, 22);
            this.m_ComboBoxAccumulateDatasource.TabIndex = 1;
            this.m_ComboBoxAccumulateDatasource.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxAccumulateDatasource_SelectedIndexChanged);
            // 
            // m_LabelAccumulateDataset
            // 
            this.m_LabelAccumulateDataset.AutoSize = true;
            this.m_LabelAccumulateDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelAccumulateDataset.Location = new System.Drawing.Point(6, 49);
            this.m_LabelAccumulateDataset.Name = "m_LabelAccumulateDataset";
            this.m_LabelAccumulateDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelAccumulateDataset.TabIndex = 2;
            this.m_LabelAccumulateDataset.Text = "Dataset:";
            // 
            // m_LabelAccumulateDataseource
            // 
            this.m_LabelAccumulateDataseource.AutoSize = true;
            this.m_LabelAccumulateDataseource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelAccumulateDataseource.Location = new System.Drawing.Point(6, 21);
            this.m_LabelAccumulateDataseource.Name = "m_LabelAccumulateDataseource";
            this.m_LabelAccumulateDataseource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelAccumulateDataseource.TabIndex = 0;
            this.m_LabelAccumulateDataseource.Text = "Datasource:";
            // 
            // m_groupBoxResult
            // 
            this.m_groupBoxResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResult.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResult.Controls.Add(this.m_checkBoxIgnore);
            this.m_groupBoxResult.Controls.Add(this.m_checkBoxCompression);
            this.m_groupBoxResult.Controls.Add(this.m_comboBoxPixelType);
            this.m_groupBoxResult.Controls.Add(this.m_textBoxResultDatasetName);
            this.m_groupBoxResult.Controls.Add(this.m_labelPixelType);
            this.m_groupBoxResult.Controls.Add(this.m_labelResultDatasetName);
            this.m_groupBoxResult.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResult.Location = new System.Drawing.Point(12, 129);
            this.m_groupBoxResult.Name = "m_groupBoxResult";
            this.m_groupBoxResult.Size = new System.Drawing.Size(339, 128);
            this.m_groupBoxResult.TabIndex = 15;
            this.m_groupBoxResult.TabStop = false;
            this.m_groupBoxResult.Text = "Result";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(100, 16);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(231, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_checkBoxIgnore
            // 
            this.m_checkBoxIgnore.AutoSize = true;
            this.m_checkBoxIgnore.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIgnore.Checked = true;
            this.m_checkBoxIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxIgnore.Location = new System.Drawing.Point(160, 103);
            this.m_checkBoxIgnore.Name = "m_checkBoxIgnore";
            this.m_checkBoxIgnore.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxIgnore.TabIndex = 7;
            this.m_checkBoxIgnore.Text = "IgnoreNoData";
            this.m_checkBoxIgnore.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxCompression
            // 
            this.m_checkBoxCompression.AutoSize = true;
            this.m_checkBoxCompression.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCompression.Location = new System.Drawing.Point(8, 103);
            this.m_checkBoxCompression.Name = "m_checkBoxCompression";
            this.m_checkBoxCompression.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxCompression.TabIndex = 6;
            this.m_checkBoxCompression.Text = "Compression";
            this.m_checkBoxCompression.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxPixelType
            // 
            this.m_comboBoxPixelType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPixelType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPixelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPixelType.FormattingEnabled = true;
            this.m_comboBoxPixelType.Location = new System.Drawing.Point(102, 71);
            this.m_comboBoxPixelType.Name = "m_comboBoxPixelType";
            this.m_comboBoxPixelType.Size = new System.Drawing.Size(231, 20);
            this.m_comboBoxPixelType.TabIndex = 5;
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDatasetName.ComboboxDatasource = null;
            this.m_textBoxResultDatasetName.Datasoruce = null;
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(102, 44);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(231, 21);
            this.m_textBoxResultDatasetName.TabIndex = 3;
            this.m_textBoxResultDatasetName.Text = "GetStreamResult";
            this.m_textBoxResultDatasetName.TextChanged += new System.EventHandler(this.m_textBoxResultDatasetName_TextChanged);
            // 
            // m_labelPixelType
            // 
            this.m_labelPixelType.AutoSize = true;
            this.m_labelPixelType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPixelType.Location = new System.Drawing.Point(7, 75);
            this.m_labelPixelType.Name = "m_labelPixelType";
            this.m_labelPixelType.Size = new System.Drawing.Size(65, 12);
            this.m_labelPixelType.TabIndex = 4;
            this.m_labelPixelType.Text = "PixelType:";
            // 
            // m_labelResultDatasetName
            // 
            this.m_labelResultDatasetName.AutoSize = true;
            this.m_labelResultDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasetName.Location = new System.Drawing.Point(7, 48);
            this.m_labelResultDatasetName.Name = "m_labelResultDatasetName";
            this.m_labelResultDatasetName.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDatasetName.TabIndex = 2;
            this.m_labelResultDatasetName.Text = "Dataset:";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(7, 21);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";

            // 
            // m_labelLimit
            // 
            this.m_labelLimit.AutoSize = true;
            this.m_labelLimit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLimit.Location = new System.Drawing.Point(18, 98);
            this.m_labelLimit.Name = "m_labelLimit";
            this.m_labelLimit.Size = new System.Drawing.Size(119, 12);
            this.m_labelLimit.TabIndex = 16;
            this.m_labelLimit.Text = "Limit:Accumulation>";
            // 
            // m_textBoxNumericLimit
            // 
            this.m_textBoxNumericLimit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxNumericLimit.DecimalDigits = 22;
            this.m_textBoxNumericLimit.Location = new System.Drawing.Point(138, 95);
            this.m_textBoxNumericLimit.Name = "m_textBoxNumericLimit";
            this.m_textBoxNumericLimit.Size = new System.Drawing.Size(205, 21);
            this.m_textBoxNumericLimit.TabIndex = 17;
            this.m_textBoxNumericLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericLimit.Value = 0D;
            this.m_textBoxNumericLimit.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumericLimit_ValueChanged);
            // 
            // ControlProcessGetStream
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_textBoxNumericLimit);
            this.Controls.Add(this.m_labelLimit);
            this.Controls.Add(this.m_groupBoxResult);
            this.Controls.Add(this.m_GroupBoxAccumulationData);
            this.Name = "ControlProcessGetStream";
            this.Size = new System.Drawing.Size(364, 267);
            this.Load += new System.EventHandler(this.ControlProcessGetStream_Load);
            this.m_GroupBoxAccumulationData.ResumeLayout(false);
            this.m_GroupBoxAccumulationData.PerformLayout();
            this.m_groupBoxResult.ResumeLayout(false);
            this.m_groupBoxResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Disposes the components container when disposing managed resources, then lets the base
        /// class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
