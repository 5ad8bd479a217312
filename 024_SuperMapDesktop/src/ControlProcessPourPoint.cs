/*
 * Computes pour points from a flow-direction grid and a flow-accumulation grid, and is the
 * settings panel for that step in a process flow. Execute passes both grids, an integer area limit
 * and a result name to HydrologyAnalyst.PourPoints, which writes a new grid into the chosen result
 * datasource. Once a process is assigned and a container exists, InitializeParameters registers
 * four input and two output NodeParameters with the process manager. TransferParas links the
 * inputs to a predecessor's outputs by ID. The combo-box handlers keep parameter values in step
 * with the UI, while IsReady, UpdateSourceData and the load handler choose, per input, between a
 * passed-on value from a StandBy upstream node and the local selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Analyst.TerrainAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class ControlProcessPourPoint : ControlProcessBase
    {
        /// <summary>
        /// Input datasource parameter paired with the direction grid; created in
        /// InitializeParameters and linked to a flow-direction node's target datasource in
        /// TransferParas.
        /// </summary>
        NodeParameter m_sourceDatasource;
        /// <summary>
        /// Input grid parameter whose Value follows m_ComboBoxSourceDataset; GetDirectionGrid reads
        /// it when that combo has a selection.
        /// </summary>
        NodeParameter m_directionGrid;
        /// <summary>
        /// Input datasource parameter paired with the accumulation grid; linked to a
        /// flow-accumulation node's result datasource in TransferParas.
        /// </summary>
        NodeParameter m_accumulationDatasource;
        /// <summary>
        /// Input grid parameter whose Value follows m_ComboBoxAccumulateDataset;
        /// GetAccumulationGrid reads it when that combo has a selection.
        /// </summary>
        NodeParameter m_accumulationGrid;
        /// <summary>
        /// Output datasource parameter; Execute reads its Value as the datasource that receives the
        /// result grid.
        /// </summary>
        NodeParameter m_targetDatasource;
        /// <summary>
        /// Output grid parameter; its Caption tracks the result name text box, and its Value is set
        /// to the grid that PourPoints returns.
        /// </summary>
        NodeParameter m_pourPointGrid;

        /// <summary>
        /// Integer copy of the area limit text box, refreshed by the text-change handler and again
        /// just before the analysis runs.
        /// </summary>
        int m_areaLimit;
        /// <summary>
        /// Result grid name currently in use; it starts as "PourPointsResult" and is overwritten by
        /// the result text box's TextChanged handler and by the available-name lookups.
        /// </summary>
        string m_resultGridName;

        public ControlProcessPourPoint()
        {
            // The designer layout must exist before the combo boxes and text box below are
            // configured, and its size is recorded as the base reference size.
            InitializeComponent();
            m_originalControlSize = new Size(this.Size.Width, this.Size.Height);

            // Only grid datasets are offered for the direction and accumulation inputs, because
            // both are later cast to DatasetGrid.
            m_ComboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            m_ComboBoxAccumulateDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };

            m_resultGridName = "PourPointsResult";
            m_defaultResultName = "PourPointsResult";
            // Default area limit of 1000; the designer value of 0 is replaced here.
            m_TextBoxAreaLimit.Value = 1000;
        }
        /// <summary>
        /// 过程对象
        /// </summary>
        public override IProcess Process
        {
            get
            {
                // Returns whatever was assigned last; the setter does not reset it to null.
                return m_process;
            }
            set
            {
                // NodeParameters are built only when a container is present, because
                // InitializeParameters takes each ID from m_processContainer.AvailableParaID. If
                // the process is set first, the parameter fields stay null, and members that read
                // their IDs, such as IsReady, dereference null. Each assignment with a container
                // present builds and registers a fresh set of six parameters.
                m_process = value;

                if (m_processContainer != null)
                {
                    InitializeParameters();

                }
            }
        }
        /// <summary>
        /// 接收前一个流程节点传递来的参数
        /// </summary>
        /// <param name="PreProcessNode">前一个流程节点</param>
        public override void TransferParas(IProcess PreProcessNode)
        {
            // Only predecessors whose ProcessType is "FlowDirection" or "FlowAccumulation" are
            // handled; any other type leaves the parameters untouched.
            if (PreProcessNode.ProcessType == "FlowDirection")
            {
                // The predecessor's ControlProcess must really be a ControlProcessFlowDirection;
                // otherwise the as-cast yields null and pass-on is abandoned for both direction
                // inputs.
                ControlProcessFlowDirection flowDirectionNode = (PreProcessNode.ControlProcess as ControlProcessFlowDirection);
                if (flowDirectionNode != null)
                {
                    // Registers this node's input ID against the predecessor's output ID, so that
                    // later GetTransferParaByID calls for this ID return the upstream value.
                    Application.ActiveApplication.ProcessManager.AddTransferParas(this.SourceDatasource.ID, flowDirectionNode.TargetDatasource.ID);//结果数据源
                    Application.ActiveApplication.ProcessManager.AddTransferParas(this.DirectionGrid.ID, flowDirectionNode.ResultGrid.ID);
                }
                else
                {
                    // With no usable predecessor control, both inputs are marked GiveUpPassOn, so
                    // IsReady then requires local selections for them.
                    this.SourceDatasource.GiveUpPassOn = true;
                    this.DirectionGrid.GiveUpPassOn = true;
                }
            }
            else if (PreProcessNode.ProcessType == "FlowAccumulation")
            {
                // Same pattern as the flow-direction branch, but it binds the accumulation
                // datasource and grid to the predecessor's ResultDatasource and AcumulationGrid.
                ControlProcessFlowAccumulation flowAccumilationNode = (PreProcessNode.ControlProcess as ControlProcessFlowAccumulation);
                if (flowAccumilationNode != null)
                {
                    Application.ActiveApplication.ProcessManager.AddTransferParas(this.AccumulationDatasource.ID, flowAccumilationNode.ResultDatasource.ID);//结果数据源
                    Application.ActiveApplication.ProcessManager.AddTransferParas(this.AccumulationGrid.ID, flowAccumilationNode.AcumulationGrid.ID);
                }
                else
                {
                    this.AccumulationDatasource.GiveUpPassOn = true;
                    this.AccumulationGrid.GiveUpPassOn = true;
                }
            }
        }

        /// <summary>
        /// 输入数据源
        /// </summary>
        public NodeParameter SourceDatasource
        {
            // Null until InitializeParameters has run or a value is assigned.
            get
            {
                return m_sourceDatasource;
            }
            set
            {
                m_sourceDatasource = value;
            }
        }
        /// <summary>
        /// 方向栅格数据
        /// </summary>
        public NodeParameter DirectionGrid
        {
            get
            {
                return m_directionGrid;
            }
            set
            {
                m_directionGrid = value;
            }
        }
        /// <summary>
        /// 输入数据源
        /// </summary>
        public NodeParameter AccumulationDatasource
        {
            // Holds the datasource for the accumulation grid, which is separate from
            // SourceDatasource, so each grid may come from a different datasource.
            get
            {
                return m_accumulationDatasource;
            }
            set
            {
                m_accumulationDatasource = value;
            }
        }
        /// <summary>
        /// 汇流累积栅格
        /// </summary>
        public NodeParameter AccumulationGrid
        {
            get
            {
                return m_accumulationGrid;
            }
            set
            {
                m_accumulationGrid = value;
            }
        }
        /// <summary>
        /// 结果数据源
        /// </summary>
        public NodeParameter TargetDatasource
        {
            get
            {
                return m_targetDatasource;
            }
            set
            {
                m_targetDatasource = value;
            }
        }
        /// <summary>
        /// 结果栅格
        /// </summary>
        public NodeParameter PourPointGrid
        {
            get
            {
                // Its Value stays null until a successful Execute stores the returned grid.
                return m_pourPointGrid;
            }
            
            set
            {
                m_pourPointGrid = value;
            }
        }
        /// <summary>
        /// 分析参数是否已经设置完整
        /// </summary>
        public override bool IsReady
        {
            get
            {
                // Reading this property also reports a FunctionRun for the pour-point function, so
                // each check of readiness leaves a usage record.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.PourPoint);
                bool result = true;
                //判断直接获取数据源
                NodeParameter nodeParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_sourceDatasource.ID);
                if (nodeParameter != null && nodeParameter.ProcessNode.State == State.StandBy &&
                    m_ComboBoxSourceDatasouce.SelectedDatasource == nodeParameter.Value as Datasource)
                {
                    m_sourceDatasource.GiveUpPassOn = false;
                }
                else
                {
                    m_sourceDatasource.GiveUpPassOn = true;
                }

                //判断方向格网参数
                NodeParameter accumulateDataset = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_directionGrid.ID);
                // The variable accumulateDataset holds the parameter looked up by the direction
                // grid's ID. The match is by caption against the combo's SelectedText, not by
                // dataset reference.
                if (accumulateDataset != null && accumulateDataset.ProcessNode.State == State.StandBy &&
                    m_ComboBoxSourceDataset.SelectedText == accumulateDataset.Caption)
                {
                    m_directionGrid.GiveUpPassOn = false;
                }
                else
                {
                    m_directionGrid.GiveUpPassOn = true;
                }

                //判断直接获取数据源
                NodeParameter accumulateDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulationDatasource.ID);
                if (accumulateDatasource != null && accumulateDatasource.ProcessNode.State == State.StandBy &&
                    m_ComboBoxAccumulateDatasource.SelectedDatasource == accumulateDatasource.Value as Datasource)
                {
                    m_accumulationDatasource.GiveUpPassOn = false;
                }
                else
                {
                    m_accumulationDatasource.GiveUpPassOn = true;
                }

                //判断accumulate格网参数
                NodeParameter flowDirection = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulationGrid.ID);
                if (flowDirection != null && flowDirection.ProcessNode.State == State.StandBy &&
                    m_ComboBoxAccumulateDataset.SelectedText == flowDirection.Caption)
                {
                    m_accumulationGrid.GiveUpPassOn = false;
                }
                else
                {
                    m_accumulationGrid.GiveUpPassOn = true;
                }

                // Because && binds tighter than ||, each grid clause reads "pass-on abandoned and
                // nothing selected". For example, if the direction pass-on is kept, so
                // GiveUpPassOn is false, and SelectedDataset is null, that clause is false and no
                // local direction grid is needed. All three datasources must always be selected,
                // the result name must be free of errors, and the area limit box must report
                // ErrorType.Null, meaning no error.
                if (m_ComboBoxSourceDatasouce.SelectedDatasource == null ||
                    m_directionGrid.GiveUpPassOn && m_ComboBoxSourceDataset.SelectedDataset == null ||
                      m_ComboBoxAccumulateDatasource.SelectedDatasource == null ||
                    m_accumulationGrid.GiveUpPassOn && m_ComboBoxAccumulateDataset.SelectedDataset == null ||
                    m_ComboBoxResultDatasouce.SelectedDatasource == null ||
                    m_TextBoxResultDataset.IsError ||
                    m_TextBoxAreaLimit.CurrentErrorType != TextBoxNumeric.ErrorType.Null)
                {
                    result = false;
                }

                return result;
            }
        }

        /// <summary>
        /// The four inputs are registered before the two outputs, and each takes the ID the
        /// container reports at that moment. The datasource parameters start from the current combo
        /// selections, while the grid parameters get their Value later from the dataset combo
        /// handlers.
        /// </summary>
        private void InitializeParameters()
        {
            //添加输入参数
            this.m_sourceDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            this.m_sourceDatasource.IsInput = true;
            this.m_sourceDatasource.ProcessNode = this.m_process;
            this.m_sourceDatasource.Type = ParameterType.Datasource;
            this.m_sourceDatasource.Value = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_sourceDatasource);

            //添加输入参数
            this.m_directionGrid = new NodeParameter(m_processContainer.AvailableParaID);
            this.m_directionGrid.IsInput = true;
            this.m_directionGrid.ProcessNode = this.m_process;
            this.m_directionGrid.Type = ParameterType.DatasetGrid;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_directionGrid);

            //添加输入参数
            this.m_accumulationDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            this.m_accumulationDatasource.IsInput = true;
            this.m_accumulationDatasource.ProcessNode = this.m_process;
            this.m_accumulationDatasource.Type = ParameterType.Datasource;
            this.m_accumulationDatasource.Value = this.m_ComboBoxAccumulateDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_accumulationDatasource);

            //添加输入参数
            this.m_accumulationGrid = new NodeParameter(m_processContainer.AvailableParaID);
            this.m_accumulationGrid.IsInput = true;
            this.m_accumulationGrid.ProcessNode = this.m_process;
            this.m_accumulationGrid.Type = ParameterType.DatasetGrid;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_accumulationGrid);
            //添加输出参数
            this.m_targetDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            this.m_targetDatasource.IsOutput = true;
            this.m_targetDatasource.ProcessNode = this.m_process;
            this.m_targetDatasource.Type = ParameterType.Datasource;
            this.m_targetDatasource.Value = this.m_ComboBoxResultDatasouce.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_targetDatasource);

            // The name text box is bound to the result datasource, so name checks run against the
            // datasource the output will be written to.
            m_TextBoxResultDataset.Datasoruce = m_ComboBoxResultDatasouce.SelectedDatasource;

            //添加输出参数
            this.m_pourPointGrid = new NodeParameter(m_processContainer.AvailableParaID);
            this.m_pourPointGrid.IsOutput = true;
            this.m_pourPointGrid.ProcessNode = this.m_process;
            this.m_pourPointGrid.Type = ParameterType.DatasetGrid;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_pourPointGrid);
        }

        /// <summary>
        /// Replaces the designer's placeholder English captions with resource strings; it is called
        /// from the Load handler.
        /// </summary>
        private void InitializeResources()
        {
            m_GroupBoxDirectData.Text = HydrologyAnalystResources.String_DirectData;
            m_LabelDirectDatasource.Text = Resources.String_Label_Datasource;
            m_LabelDirectDataset.Text = Resources.String_Label_Dataset;
            m_GroupBoxAccumulationData.Text = HydrologyAnalystResources.String_AccumulationData;
            m_LabelAccumulateDataseource.Text = Resources.String_Label_Datasource;
            m_LabelAccumulateDataset.Text = Resources.String_Label_Dataset;
            m_GroupBoxResultData.Text = CoreResources.String_Control_ResultData;
            m_LabelResultDatasource.Text = Resources.String_Label_Datasource;
            m_LabelResultDataset.Text = Resources.String_Label_Dataset;
            m_LabelAreaLimit.Text = HydrologyAnalystResources.String_AreaLimit;
        }

        /// <summary>
        /// Rebuilds the combo from scratch with only the grid datasets of the given datasource. A
        /// null datasource leaves the combo empty, and any exception is written as a stack trace to
        /// the output window rather than thrown.
        /// </summary>
        private void FillComboBoxDataset(UI.ComboBoxDataset comboBox,SuperMap.Data.Datasource datasource)
        {
            try
            {
                comboBox.Items.Clear();
                if (datasource != null)
                {
                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        if (dataset.Type == DatasetType.Grid)
                        {
                            comboBox.Add(dataset);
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
        /// 执行分析
        /// </summary>
        protected override void Execute()
        {
            // Every path after this start record ends in FunctionSuccess, FunctionFailed or the
            // exception output that carries the function ID.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.PourPoint);
            string result = String.Empty;
            try
            {
                // Forwards analysis progress to the node. The matching removal in finally uses a
                // new delegate instance, which still works because delegates compare equal when
                // their target and method match.
                HydrologyAnalyst.Stepped += new SteppedEventHandler(HydrologyAnalyst_Stepped);

                DatasetGrid directionGrid = GetDirectionGrid();
                DatasetGrid flowAccumulationGrid = GetAccumulationGrid();
                // A datasource that is null, or not a Datasource, leads to a
                // NullReferenceException on the next line, and the catch block then marks the node
                // failed.
                Datasource resultDatasource = m_targetDatasource.Value as Datasource;
                m_areaLimit = (int)m_TextBoxAreaLimit.Value;
                // Replaces the requested name with one the result datasource reports as available.
                // resultNameSuccess keeps this name for the success message, because the text box
                // update after the run rewrites m_resultGridName through its TextChanged handler.
                m_resultGridName = resultDatasource.Datasets.GetAvailableDatasetName(m_resultGridName);
                string resultNameSuccess = m_resultGridName;
                // A missing grid fails the node without calling the analyst. The return still
                // passes through finally, so progress is set to 100 and the container redraws.
                if (directionGrid == null)
                {
                    m_process.State = State.Fail;
                    m_process.ErrorText = m_process.ErrorText + HydrologyAnalystResources.String_DirectionIsNull;
                    Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.PourPoint);
                    return;
                }
                if (flowAccumulationGrid == null)
                {
                    m_process.State = State.Fail;
                    m_process.ErrorText = m_process.ErrorText + HydrologyAnalystResources.String_AccumulateIsNull;
                    Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.PourPoint);
                    return;
                }

                // Wall-clock timing around the analysis only, reported in seconds, for example
                // 2.5, in the success message.
                DateTime StartTime = System.DateTime.Now;
                DatasetGrid pourPointsResult = HydrologyAnalyst.PourPoints(directionGrid, flowAccumulationGrid, m_areaLimit, resultDatasource, m_resultGridName);
                double useTimes = (DateTime.Now - StartTime).TotalSeconds;
                // Proposes the next free name from m_defaultResultName for another run. Since the
                // box is not focused during this programmatic set, the TextChanged handler updates
                // m_resultGridName and the caption but leaves m_defaultResultName as it is.
                m_TextBoxResultDataset.Text = resultDatasource.Datasets.GetAvailableDatasetName(this.m_defaultResultName);

                if (pourPointsResult != null)
                {
                    // Publishes the result grid on the output parameter before the state turns to
                    // Success.
                    m_pourPointGrid.Value = pourPointsResult;
                    m_process.State = State.Success;
                    // Refreshes the workspace tree for the result datasource so the new grid
                    // appears in it.
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(resultDatasource);
                    result = string.Format(HydrologyAnalystResources.String_ExcuteSuccess, HydrologyAnalystResources.String_PourPoints, resultNameSuccess, useTimes);
                    Application.ActiveApplication.Output.Output(result, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.PourPoint);

                }
                else
                {
                    m_process.State = State.Fail;
                    result = string.Format(HydrologyAnalystResources.String_ExcuteFailed, HydrologyAnalystResources.String_PourPoints);
                    Application.ActiveApplication.Output.Output(result, InfoType.Information);
                    m_process.ErrorText = m_process.ErrorText + result;
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.PourPoint);
                }

            }
            catch (Exception ex)
            {
                // The exception itself is logged with the function ID, and its message is then
                // appended in full-width parentheses to the node's accumulated ErrorText.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.PourPoint);
                m_process.State = SuperMap.Desktop.State.Fail;
                result = string.Format(HydrologyAnalystResources.String_ExcuteFailed, HydrologyAnalystResources.String_PourPoints);
                m_process.ErrorText = m_process.ErrorText + result + "（" + ex.Message + "）";
                Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Information);
            }
            finally
            {
                // Runs on every path, including early returns, so the handler is never left
                // attached and the node always shows complete progress.
                HydrologyAnalyst.Stepped -= new SteppedEventHandler(HydrologyAnalyst_Stepped);
                this.m_process.ProgressValue = 100;
                this.m_processContainer.Draw();
            }
        }

        /// <summary>
        /// A local selection takes precedence: the parameter Value that the combo handler set is
        /// used. Only when nothing is selected does it fall back to the upstream parameter
        /// registered for this ID, which must be typed DatasetGrid and non-null. Otherwise it
        /// returns null.
        /// </summary>
        private DatasetGrid GetDirectionGrid()
        {
            DatasetGrid grid = null;
            if (m_ComboBoxSourceDataset.SelectedDataset != null)
            {
                grid = m_directionGrid.Value as DatasetGrid;
            }
            else
            {
                NodeParameter flowDirectionParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_directionGrid.ID);
                if (flowDirectionParameter != null && flowDirectionParameter.Type == ParameterType.DatasetGrid && flowDirectionParameter.Value != null)
                {
                    grid = flowDirectionParameter.Value as DatasetGrid;
                }
            }
            return grid;
        }

        /// <summary>
        /// Same resolution as GetDirectionGrid, applied to the accumulation combo and parameter.
        /// </summary>
        private DatasetGrid GetAccumulationGrid()
        {
            DatasetGrid grid = null;
            if (m_ComboBoxAccumulateDataset.SelectedDataset != null)
            {
                grid = m_accumulationGrid.Value as DatasetGrid;
            }
            else
            {
                NodeParameter flowAccumulationParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulationGrid.ID);
                if (flowAccumulationParameter != null && flowAccumulationParameter.Type == ParameterType.DatasetGrid && flowAccumulationParameter.Value != null)
                {
                    grid = flowAccumulationParameter.Value as DatasetGrid;
                }
            }
            return grid;
        }

        /// <summary>
        /// Re-syncs both input groups from the process manager, accumulation first and direction
        /// second. Auto-selection is switched off so that the combo does not override the passed-on
        /// dataset. When a StandBy upstream parameter with a caption exists, the combo gets a
        /// pass-on entry named by that caption and selects either this node's own grid or index 0.
        /// </summary>
        public override void UpdateSourceData()
        {
            this.m_ComboBoxAccumulateDataset.AutoSelectActiveDataset = false;
            SuperMap.Data.Datasource nodeParameter = GetTransferDatasource(m_accumulationDatasource);
            if (nodeParameter != null)
            {
                m_ComboBoxAccumulateDatasource.SelectedDatasource = nodeParameter;
                m_ComboBoxAccumulateDataset.Datasource = nodeParameter;
            }
            // Without an active upstream grid, a previously chosen local grid is reselected if
            // there is one.
            NodeParameter sourceParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulationGrid.ID);
            if (sourceParameter != null && sourceParameter.ProcessNode.State == State.StandBy &&
                sourceParameter.Caption != string.Empty)
            {
                m_ComboBoxAccumulateDataset.SetPassOnDataset(sourceParameter.Caption, DatasetType.Grid);
                if (m_accumulationGrid.Value != null && m_accumulationGrid.ProcessNode.State == State.StandBy)
                {
                    m_ComboBoxAccumulateDataset.SelectedDataset = m_accumulationGrid.Value as DatasetGrid;
                }
                else
                {
                    this.m_ComboBoxAccumulateDataset.SelectedIndex = 0;
                }
            }
            else if (m_accumulationGrid.Value != null)
            {
                m_ComboBoxAccumulateDataset.SelectedDataset = m_accumulationGrid.Value as DatasetGrid;
            }
            this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
            SuperMap.Data.Datasource nodeParameter2 = GetTransferDatasource(m_sourceDatasource);
            if (nodeParameter2 != null)
            {
                m_ComboBoxSourceDatasouce.SelectedDatasource = nodeParameter2;
                m_ComboBoxSourceDataset.Datasource = nodeParameter2;
            }
            NodeParameter directionParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_directionGrid.ID);
            if (directionParameter != null && directionParameter.ProcessNode.State == State.StandBy &&
                directionParameter.Caption != string.Empty)
            {
                m_ComboBoxSourceDataset.SetPassOnDataset(directionParameter.Caption, DatasetType.Grid);
                if (m_directionGrid.Value != null && m_directionGrid.ProcessNode.State == State.StandBy)
                {
                    m_ComboBoxSourceDataset.SelectedDataset = m_directionGrid.Value as DatasetGrid;
                }
                else
                {
                    this.m_ComboBoxSourceDataset.SelectedIndex = 0;
                }
            }
            else if (m_directionGrid.Value != null)
            {
                m_ComboBoxSourceDataset.SelectedDataset = m_directionGrid.Value as DatasetGrid;
            }
            // Refreshes the proposed result name against the current result datasource, using the
            // available-name lookup on m_resultGridName.
            if (m_ComboBoxResultDatasouce.SelectedDatasource != null)
            {
                m_TextBoxResultDataset.Text = m_ComboBoxResultDatasouce.SelectedDatasource.Datasets.GetAvailableDatasetName(m_resultGridName);
            }
        }

        /// <summary>
        /// On add, the datasource is offered in all three combos. On removal, each selection is
        /// compared before Remove is called, so the check sees what the user had chosen. Dependent
        /// dataset combos and parameter values are then cleared.
        /// </summary>
        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
            if (isAdd)
            {
                m_ComboBoxSourceDatasouce.Add(datasource);
                m_ComboBoxAccumulateDatasource.Add(datasource);
                m_ComboBoxResultDatasouce.Add(datasource);
            }
            else
            {
                bool isChanged = false;
                if (m_ComboBoxSourceDatasouce.SelectedDatasource == datasource)
                {
                    m_ComboBoxSourceDataset.Datasource = null;
                    m_sourceDatasource.Value = null;
                    isChanged = true;
                }
                m_ComboBoxSourceDatasouce.Remove(datasource);
                if (m_ComboBoxAccumulateDatasource.SelectedDatasource == datasource)
                {
                    m_ComboBoxAccumulateDataset.Datasource = null;
                    m_accumulationDatasource.Value = null;
                    isChanged = true;
                }
                m_ComboBoxAccumulateDatasource.Remove(datasource);
                if (m_ComboBoxResultDatasouce.SelectedDatasource == datasource)
                {
                    m_TextBoxResultDataset.Datasoruce = null;
                    isChanged = true;
                }
                if (isChanged)
                {
                    // A node that was StandBy is demoted to NoValidate when a selected datasource
                    // disappears. Other states, such as Success or Fail, are kept as they are.
                    Process.State = Process.State == State.StandBy ? State.NoValidate : Process.State;
                }
                m_ComboBoxResultDatasouce.Remove(datasource);
            }
        }

        /// <summary>
        /// Keeps both dataset combos in step when a dataset named datasetName is added or removed.
        /// Where an active upstream grid is passed on, the combo is rebuilt with the pass-on entry.
        /// Otherwise only that one name is added or removed, and an addition is accepted only if
        /// the dataset is a grid in the selected datasource. Errors are written as a stack trace to
        /// the output window.
        /// </summary>
        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            try
            {
                NodeParameter accumulationParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulationGrid.ID);
                if (accumulationParameter != null && accumulationParameter.ProcessNode.State == State.StandBy &&
                    accumulationParameter.Caption != string.Empty)
                {
                    m_ComboBoxAccumulateDataset.AutoSelectActiveDataset = false;
                    m_ComboBoxAccumulateDataset.Datasource = m_ComboBoxAccumulateDatasource.SelectedDatasource;
                    m_ComboBoxAccumulateDataset.SetPassOnDataset(accumulationParameter.Caption, DatasetType.Grid);
                    // Reselects this node's own grid if it has one; otherwise the first item,
                    // index 0, is selected.
                    if (m_accumulationGrid.Value != null)
                    {
                        m_ComboBoxAccumulateDataset.SelectedDataset = m_accumulationGrid.Value as DatasetGrid;
                    }
                    else
                    {
                        m_ComboBoxAccumulateDataset.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (isAdd)
                    {
                        Datasource datasource = m_ComboBoxAccumulateDatasource.SelectedDatasource;
                        if (datasource != null && datasource.Datasets.Contains(datasetName))
                        {
                            Dataset dataset = datasource.Datasets[datasetName];
                            if (dataset.Type == DatasetType.Grid)
                            {
                                m_ComboBoxAccumulateDataset.Add(dataset);
                            }
                        }
                    }
                    else
                    {
                        m_ComboBoxAccumulateDataset.Remove(datasetName);
                    }
                }
                NodeParameter directionParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_directionGrid.ID);
                if (directionParameter != null && directionParameter.ProcessNode.State == State.StandBy &&
                    directionParameter.Caption != string.Empty)
                {
                    m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
                    m_ComboBoxSourceDataset.Datasource = m_ComboBoxSourceDatasouce.SelectedDatasource;
                    m_ComboBoxSourceDataset.SetPassOnDataset(directionParameter.Caption, DatasetType.Grid);
                    if (m_directionGrid.Value != null)
                    {
                        m_ComboBoxSourceDataset.SelectedDataset = m_directionGrid.Value as DatasetGrid;
                    }
                    else
                    {
                        m_ComboBoxSourceDataset.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (isAdd)
                    {
                        Datasource datasource = m_ComboBoxSourceDatasouce.SelectedDatasource;
                        if (datasource != null && datasource.Datasets.Contains(datasetName))
                        {
                            Dataset dataset = datasource.Datasets[datasetName];
                            if (dataset.Type == DatasetType.Grid)
                            {
                                m_ComboBoxSourceDataset.Add(dataset);
                            }
                        }
                    }
                    else
                    {
                        m_ComboBoxSourceDataset.Remove(datasetName);
                    }
                }
                // The name text box is rebound, and m_resultGridName becomes the available form of
                // the typed name, because the added or removed dataset may have freed or taken
                // that name.
                m_TextBoxResultDataset.Datasoruce = m_ComboBoxResultDatasouce.SelectedDatasource;
                if (m_ComboBoxResultDatasouce.SelectedDatasource != null)
                {
                    m_resultGridName = m_ComboBoxResultDatasouce.SelectedDatasource.Datasets.GetAvailableDatasetName(m_TextBoxResultDataset.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
        #region 事件
        /// <summary>
        /// Runs when the control loads. Auto-selection of the active dataset is disabled only where
        /// the selected datasource is the one passed from a StandBy upstream node, so the passed-on
        /// grid is kept; otherwise the combo may pick the active dataset. The dataset combos are
        /// then bound to their datasources.
        /// </summary>
        private void NodePourPoint_Load(object sender, EventArgs e)
        {
            InitializeResources();
            NodeParameter sourceNodeParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_sourceDatasource.ID);
            if (sourceNodeParameter != null && sourceNodeParameter.ProcessNode.State == State.StandBy &&
                    m_ComboBoxSourceDatasouce.SelectedDatasource == sourceNodeParameter.Value as Datasource)
            {
                m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
            }
            else
            {
                m_ComboBoxSourceDataset.AutoSelectActiveDataset = true;
            }
            m_ComboBoxSourceDataset.Datasource = m_ComboBoxSourceDatasouce.SelectedDatasource;

            NodeParameter sourceNodeParameter2 = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulationDatasource.ID);
            if (sourceNodeParameter2 != null && sourceNodeParameter2.ProcessNode.State == State.StandBy &&
                    m_ComboBoxAccumulateDatasource.SelectedDatasource == sourceNodeParameter2.Value as Datasource)
            {
                m_ComboBoxAccumulateDataset.AutoSelectActiveDataset = false;
            }
            else
            {
                m_ComboBoxAccumulateDataset.AutoSelectActiveDataset = true;
            }
            m_ComboBoxAccumulateDataset.Datasource = m_ComboBoxAccumulateDatasource.SelectedDatasource;
            // Connects the name box to the result datasource combo, and restores the stored name,
            // or "PourPointsResult" if it is null or empty.
            m_TextBoxResultDataset.ComboboxDatasource = m_ComboBoxResultDatasouce;
            if (!String.IsNullOrEmpty(m_resultGridName))
            {
                m_TextBoxResultDataset.Text = m_resultGridName;
            }
            else
            {
                m_TextBoxResultDataset.Text = "PourPointsResult";
            }
            if (!String.IsNullOrEmpty(m_areaLimit.ToString()))
            {
                // Writes the stored m_areaLimit back into the area limit text box.
                m_TextBoxAreaLimit.Value = m_areaLimit;
            }
        }
        
        private void HydrologyAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            // Relays the analyst's percentage to the node's progress display.
            RefreshProgress(e.Percent);
        }

        private void m_ComboBoxAccumulateDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any selection that is not a grid, or no selection, sets the parameter Value to
                // null through the as-cast.
                m_accumulationGrid.Value = m_ComboBoxAccumulateDataset.SelectedDataset as DatasetGrid;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Information);
            }
        }

        /// <summary>
        /// An empty selection is ignored. If the chosen datasource is the one passed from a StandBy
        /// upstream node, UpdateSourceData re-syncs both input groups. Otherwise the user's own
        /// datasource is used: the dataset combo is rebound with auto-select on, and the parameter
        /// Value is updated.
        /// </summary>
        private void m_ComboBoxAccumulateDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ComboBoxAccumulateDatasource.SelectedDatasource != null)
                {
                    NodeParameter sourceParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_accumulationDatasource.ID);
                    if (sourceParameter != null && sourceParameter.ProcessNode.State == State.StandBy &&
                        m_ComboBoxAccumulateDatasource.SelectedDatasource == sourceParameter.Value as Datasource)
                    {
                        UpdateSourceData();
                    }
                    else
                    {
                        m_ComboBoxAccumulateDataset.AutoSelectActiveDataset = true;
                        m_ComboBoxAccumulateDataset.Datasource = m_ComboBoxAccumulateDatasource.SelectedDatasource;
                        m_accumulationDatasource.Value = m_ComboBoxAccumulateDatasource.SelectedDatasource;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Information);
            }
        }

        private void m_ComboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the direction parameter in step with the combo, which GetDirectionGrid
                // relies on when a dataset is selected.
                m_directionGrid.Value = m_ComboBoxSourceDataset.SelectedDataset as DatasetGrid;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Information);
            }
        }

        /// <summary>
        /// Mirrors the accumulation datasource handler for the direction inputs, including the call
        /// to UpdateSourceData, which refreshes both groups.
        /// </summary>
        private void m_ComboBoxSourceDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ComboBoxSourceDatasouce.SelectedDatasource != null)
                {
                    NodeParameter sourceParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_sourceDatasource.ID);
                    if (sourceParameter != null && sourceParameter.ProcessNode.State == State.StandBy &&
                        m_ComboBoxSourceDatasouce.SelectedDatasource == sourceParameter.Value as Datasource)
                    {
                        UpdateSourceData();
                    }
                    else
                    {
                        m_ComboBoxSourceDataset.AutoSelectActiveDataset = true;
                        m_ComboBoxSourceDataset.Datasource = m_ComboBoxSourceDatasouce.SelectedDatasource;
                        m_sourceDatasource.Value = m_ComboBoxSourceDatasouce.SelectedDatasource;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Information);
            }
        }

        /// <summary>
        /// Wired to SelectedValueChanged in the designer. It keeps both the name box's datasource
        /// and the output parameter on the current selection, which may be null.
        /// </summary>
        private void m_ComboBoxResultDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_TextBoxResultDataset.Datasoruce = m_ComboBoxResultDatasouce.SelectedDatasource;
                m_targetDatasource.Value = m_ComboBoxResultDatasouce.SelectedDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Information);
            }

        }

        private void m_TextBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The output parameter's caption follows every text change, including changes made
                // in code.
                m_resultGridName = m_TextBoxResultDataset.Text;
                m_pourPointGrid.Caption = m_resultGridName;
                // Only focused and valid edits become the new default. For example, typing
                // "Basin1" while the box has focus sets m_defaultResultName, but the name Execute
                // writes back after a run does not.
                if (m_TextBoxResultDataset.Focused && !m_TextBoxResultDataset.IsError)
                {
                    m_defaultResultName = m_TextBoxResultDataset.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Information);
            }

        }

        /// <summary>
        /// Wired to the text box's TextChanged event in the designer. The double value is cast to
        /// int, which truncates toward zero, so 1000.9 becomes 1000.
        /// </summary>
        private void m_TextBoxAreaLimit_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                m_areaLimit = (int)m_TextBoxAreaLimit.Value;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Information);
            }
        }
        #endregion

    }
}
