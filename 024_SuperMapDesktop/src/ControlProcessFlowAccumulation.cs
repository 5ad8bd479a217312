/*
 * Sets up and runs a flow accumulation step in a process chain: the user chooses a direction grid,
 * an optional weight grid, and a result datasource and name, and HydrologyAnalyst.FlowAccumulation
 * writes the result grid. Setting Process while a container exists creates six NodeParameters and
 * registers them with the ProcessManager. The combo box handlers keep each parameter's Value in
 * step with what is selected. TransferParas links the source datasource and direction grid to the
 * outputs of a preceding flow direction control. IsReady chooses between passed-on and locally
 * selected inputs. Execute then resolves the grids, runs the analysis and publishes the result
 * grid. Most handlers dereference the parameter fields, so they depend on Process having been set
 * first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Analyst.TerrainAnalyst;



namespace SuperMap.Desktop
{

    /// <summary>
    /// 流域分析--流水累积计算控件
    /// </summary>
    internal partial class ControlProcessFlowAccumulation : ControlProcessBase
    {
        /// <summary>
        /// Input parameter holding the datasource that contains the direction grid; it can be
        /// linked to an upstream node's target datasource.
        /// </summary>
        private NodeParameter m_sourceDatasource = null;
        /// <summary>
        /// Input parameter for the direction grid; its Value is set by the source dataset combo,
        /// and its ID is the key for looking up an upstream result grid.
        /// </summary>
        private NodeParameter m_directionGrid = null;
        private NodeParameter m_weightDatasource = null;        
        /// <summary>
        /// Input parameter for the weight grid; it is read only when the weight check box is
        /// ticked.
        /// </summary>
        private NodeParameter m_weightDataset = null;
        private NodeParameter m_resultDatasource = null;
        /// <summary>
        /// Output parameter: Caption follows the result name text box and Value receives the grid
        /// that Execute creates, so later nodes can consume it.
        /// </summary>
        private NodeParameter m_acumulationGrid = null;
        /// <summary>
        /// Name used for the next run, which is made unique in the result datasource before use;
        /// m_defaultResultName is the base from which a fresh free name is generated after each
        /// run.
        /// </summary>
        private string m_resultDatasetName;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ControlProcessFlowAccumulation()
        {
            InitializeComponent();

            // Captured right after InitializeComponent, so it records the designer size of 345 by
            // 246 before any later resizing.
            this.m_originalControlSize = new System.Drawing.Size(this.Size.Width, this.Size.Height);

            // Both dataset combos list only grid datasets, because flow accumulation takes grid
            // inputs.
            this.m_ComboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            this.m_ComboBoxWeightDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            // Both names start out equal; they differ only once the user types a name or a run
            // replaces the text box contents.
            this.m_resultDatasetName = "FlowAccumulationResult";
            this.m_defaultResultName = "FlowAccumulationResult";
        }

        #region 属性

        /// <summary>
        /// 当前控件对应的节点
        /// </summary>
        public override SuperMap.Desktop.IProcess Process
        {
            get
            {
                return base.m_process;
            }
            set
            {
                base.m_process = value;
                // Parameters are created only when a container exists, because
                // InitializeParameters draws every ID from m_processContainer.AvailableParaID.
                // Each assignment that passes this check registers a new set of parameters.
                if (base.m_processContainer != null)
                {
                    this.InitializeParameters();
                }
            }
        }


        /// <summary>
        /// 传递参数，此时PreProcessNode为控件对应的节点的上一个节点
        /// </summary>
        /// <param name="PreProcessNode"></param>
        public override void TransferParas(SuperMap.Desktop.IProcess PreProcessNode)
        {
            // Only a preceding flow direction control can feed this node; any other predecessor
            // gives a null cast here.
            ControlProcessFlowDirection pOutPara = PreProcessNode.ControlProcess as ControlProcessFlowDirection;
            if (pOutPara != null)
            {
                // Maps this node's parameter IDs to the upstream TargetDatasource and ResultGrid
                // IDs, so GetTransferParaByID on these IDs later returns the upstream parameters.
                Application.ActiveApplication.ProcessManager.AddTransferParas(this.SourceDatasource.ID, pOutPara.TargetDatasource.ID);
                Application.ActiveApplication.ProcessManager.AddTransferParas(this.DirectionGrid.ID, pOutPara.ResultGrid.ID);
            }
            else
            {
                // With no usable predecessor, both inputs are flagged to ignore passed-on values
                // and come only from this control's own selections.
                this.SourceDatasource.GiveUpPassOn = true;
                this.DirectionGrid.GiveUpPassOn = true;
            }
        }

        //输入栅格数据集数据源
        public NodeParameter SourceDatasource
        {
            get { return m_sourceDatasource; }
            set { m_sourceDatasource = value; }
        }

        //输入方向栅格数据集
        public NodeParameter DirectionGrid
        {
            get { return m_directionGrid; }
            set { m_directionGrid = value; }
        }

        //输入权值栅格数据集数据源
        public NodeParameter WeightDatasource
        {
            get { return m_weightDatasource; }
            set { m_weightDatasource = value; }
        }

        //输入权值栅格数据集
        public NodeParameter WeightDataset
        {
            get { return m_weightDataset; }
            set { m_weightDataset = value; }
        }

        //输出栅格数据集数据源
        public NodeParameter ResultDatasource
        {
            get { return m_resultDatasource; }
            set { m_resultDatasource = value; }
        }

        //结果数据集
        public NodeParameter AcumulationGrid
        {
            get { return m_acumulationGrid; }
            set { m_acumulationGrid = value; }
        }
        #endregion

        #region 公共方法

        public override bool IsReady
        {
            get
            {
                // Records a run of the function on every read of this property, not only when a
                // run follows.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FlowAccumulation);
                bool isReady = true;

                // The passed-on datasource is used only if the upstream node is Ready and the
                // combo still shows that same datasource. Picking a different datasource switches
                // back to local input.
                NodeParameter para = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_sourceDatasource.ID);
                if (para != null && para.ProcessNode.State == State.Ready && this.m_ComboBoxSourceDatasouce.SelectedDatasource == para.Value as Datasource)
                {
                    this.m_sourceDatasource.GiveUpPassOn = false;
                }
                else
                {
                    this.m_sourceDatasource.GiveUpPassOn = true;
                }

                NodeParameter paraDirectionGrid = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
                // The direction grid is matched by comparing the upstream parameter's Caption with
                // the combo's SelectedText, not by comparing the dataset objects.
                if (paraDirectionGrid != null && paraDirectionGrid.ProcessNode.State == State.Ready && this.m_ComboBoxSourceDataset.SelectedText == paraDirectionGrid.Caption)
                {
                    this.m_directionGrid.GiveUpPassOn = false;
                }
                else
                {
                    this.m_directionGrid.GiveUpPassOn = true;
                }

                // A missing direction grid blocks the node only when no passed-on grid is in use.
                // Example: the upstream node is Ready and its caption matches, so GiveUpPassOn is
                // false and an empty SelectedDataset is still accepted. The weight grid is not
                // checked, because it is optional.
                if (this.m_ComboBoxSourceDatasouce.SelectedDatasource == null ||
                    this.m_ComboBoxResultDatasouce.SelectedDatasource == null ||
                    (this.m_directionGrid.GiveUpPassOn && this.m_ComboBoxSourceDataset.SelectedDataset == null) ||
                    this.m_TextBoxResultDataset.IsError)
                {
                    isReady = false;
                }

                return isReady;
            }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void InitializeParameters()
        {
            //输入数据源
            this.m_sourceDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            // Each parameter is marked as input or output, tied to this process and given a type.
            // The datasource parameters start with the current combo selection, while the grid
            // parameters stay empty until a selection handler fills them.
            this.m_sourceDatasource.IsInput = true;
            this.m_sourceDatasource.ProcessNode = this.m_process;
            this.m_sourceDatasource.Type = ParameterType.Datasource;
            this.m_sourceDatasource.Value = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_sourceDatasource);

            //输入数据集
            this.m_directionGrid = new NodeParameter(m_processContainer.AvailableParaID);
            this.m_directionGrid.IsInput = true;
            this.m_directionGrid.ProcessNode = m_process;
            this.m_directionGrid.Type = ParameterType.DatasetGrid;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_directionGrid);

            //输入数据源
            this.m_weightDatasource = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_weightDatasource.IsInput = true;
            this.m_weightDatasource.ProcessNode = this.m_process;
            this.m_weightDatasource.Type = ParameterType.Datasource;
            this.m_weightDatasource.Value = this.m_ComboBoxWeightDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_weightDatasource);

            //输入数据集
            this.m_weightDataset = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_weightDataset.IsInput = true;
            this.m_weightDataset.ProcessNode = m_process;
            this.m_weightDataset.Type = ParameterType.DatasetGrid;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_weightDataset);

            //输出数据源
            this.m_resultDatasource = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_resultDatasource.IsOutput = true;
            this.m_resultDatasource.ProcessNode = this.m_process;
            this.m_resultDatasource.Type = ParameterType.Datasource;
            this.m_resultDatasource.Value = this.m_ComboBoxResultDatasouce.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_resultDatasource);
            // Binds the result name box to the same datasource that the result parameter was
            // given.
            this.m_TextBoxResultDataset.Datasoruce = this.m_ComboBoxResultDatasouce.SelectedDatasource;

            //输出数据集
            this.m_acumulationGrid = new NodeParameter(this.m_processContainer.AvailableParaID);
            // Registered as an output so that downstream nodes can look it up; Execute sets its
            // Value once a result grid exists.
            this.m_acumulationGrid.IsOutput = true;
            this.m_acumulationGrid.ProcessNode = this.m_process;
            this.m_acumulationGrid.Type = ParameterType.DatasetGrid;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_acumulationGrid);

        }
         /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void InitializeResources()
        {
            // Localized texts replace the English placeholder texts from the designer.
            this.m_GroupBoxDirectData.Text = HydrologyAnalystResources.String_DirectData;
            this.m_LabelSrcDatasource.Text = Resources.String_Label_Datasource;
            this.m_LabelSrcDataset.Text = Resources.String_Label_Dataset;

            this.m_checkBoxWeightData.Text = HydrologyAnalystResources.String_WeightData;
            this.m_LabelWeightDatasource.Text = Resources.String_Label_Datasource;
            this.m_LabelWeightDataset.Text = Resources.String_Label_Dataset;

            this.m_GroupBoxResultData.Text = CoreResources.String_Control_ResultData;
            this.m_LabelResultDatasource.Text = Resources.String_Label_Datasource;
            this.m_LabelResultDataset.Text = Resources.String_Label_Dataset;

            // The weight inputs start unchecked and disabled. Unticking does not raise
            // CheckedChanged when the box was already unchecked, so the two Enabled lines do the
            // disabling themselves.
            this.m_ComboBoxWeightDataset.IsFirstItemEmpty = false;
            this.m_checkBoxWeightData.Checked = false;
            this.m_ComboBoxWeightDatasource.Enabled = false;
            this.m_ComboBoxWeightDataset.Enabled = false;
        }
        /// <summary>
        /// 填充方向数据集表格数据
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="datasource"></param>
        private void FillSourceDataset(ComboBoxDataset comboBox, Datasource datasource)
        {
            try
            {
                // Clears the combo first, then adds only grid datasets; a null datasource leaves
                // the combo empty. Any exception is logged by its stack trace only.
                comboBox.Items.Clear();
                if (datasource != null)
                {
                    foreach (Dataset variant in datasource.Datasets)
                    {
                        if (variant.Type == DatasetType.Grid)
                        {
                            comboBox.Add(variant);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充权值栅格数据集的组合框
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="datasource"></param>
        private void FillWeightDataset(ComboBoxDataset comboBox, Datasource datasource)
        {
            try
            {
                comboBox.Items.Clear();
                if (datasource != null)
                {
                    // A leading null entry lets the user pick no weight grid, unlike the direction
                    // grid combo, which has no empty entry.
                    comboBox.Add(null);
                    foreach (Dataset variant in datasource.Datasets)
                    {
                        if (variant.Type == DatasetType.Grid)
                        {
                            comboBox.Add(variant);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择活动的数据源
        /// </summary>
        private void SelectActiveDatasource()
        {
            try
            {
                // The first active datasource seeds all three datasource combos at once.
                if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
                {
                    this.m_ComboBoxSourceDatasouce.SelectedDatasource = Application.ActiveDatasources[0];
                    this.m_ComboBoxWeightDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                    this.m_ComboBoxResultDatasouce.SelectedDatasource = Application.ActiveDatasources[0];
                }
                else
                {
                    // With no active datasource, the first entry is selected; on an empty combo
                    // this throws, and the catch below logs it.
                    this.m_ComboBoxSourceDatasouce.SelectedIndex = 0;
                    this.m_ComboBoxWeightDatasource.SelectedIndex = 0;
                    this.m_ComboBoxResultDatasouce.SelectedIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择活动的数据集
        /// </summary>
        private void SelectActiveDataset()
        {
            try
            {
                if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                {
                    // Selects the first grid among the active datasets and skips other types; with
                    // no grid present, the current selection stays as it is.
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        if (dataset.Type == DatasetType.Grid)
                        {
                            m_ComboBoxSourceDataset.SelectedDataset = dataset;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion


        #region 流域分析相关事件和方法

        /// <summary>
        /// 执行流域分析
        /// </summary>
        protected override void Execute()
        {
            // Marks the start of the function; each exit below reports success or failure, except
            // the catch path, which logs through Output with the function ID.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FlowAccumulation);
            string info = string.Empty;

            try
            {
                // Progress events drive RefreshProgress during the run. The finally block removes
                // the handler, so handlers do not pile up across runs; removal with a new delegate
                // works because delegates compare equal by target and method.
                HydrologyAnalyst.Stepped += new SuperMap.Data.SteppedEventHandler(HydrologyAnalyst_Stepped);

                DatasetGrid result = null;
                // The weight grid is null when the box is unticked or nothing resolves, and null
                // is passed straight to FlowAccumulation.
                DatasetGrid direcGrid = GetDirectionGrid();
                DatasetGrid weightGrid = GetWeightGrid();

                // The result datasource is taken from the parameter, not from the combo. A null
                // here throws on the next line, and the catch block handles it.
                Datasource resultDatasource = this.m_resultDatasource.Value as Datasource;
                // Replaces the name with one not yet used in the result datasource; resultName
                // keeps that exact name for the success message.
                this.m_resultDatasetName = resultDatasource.Datasets.GetAvailableDatasetName(this.m_resultDatasetName);
                string resultName = m_resultDatasetName;

                // Without a direction grid the analysis is not called at all. ErrorText is
                // appended to, so messages from repeated failures add up.
                if (direcGrid == null)
                {
                    this.m_process.State = State.Failed;
                    this.m_process.ErrorText += HydrologyAnalystResources.String_DirectionIsNull;

                    Application.ActiveApplication.Output.Output(this.m_process.ErrorText, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FlowAccumulation);
                }
                else
                {
                    // The wall clock time of the analysis call, in seconds, is passed into the
                    // success message.
                    var now = System.DateTime.Now;
                    result = HydrologyAnalyst.FlowAccumulation(direcGrid, weightGrid, resultDatasource, this.m_resultDatasetName);
                    double timerTotal = (System.DateTime.Now - now).TotalSeconds;
                    // The name just used is now taken, so the box gets a fresh free name based on
                    // m_defaultResultName. This raises TextChanged, which updates
                    // m_resultDatasetName and the output Caption for the next run.
                    this.m_TextBoxResultDataset.Text = resultDatasource.Datasets.GetAvailableDatasetName(this.m_defaultResultName);

                    if (result != null)
                    {
                        // Publishing the grid on the output parameter is what makes it available
                        // to later nodes.
                        this.m_acumulationGrid.Value = result;
                        this.m_process.State = State.Succeeded;
                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(resultDatasource);

                        info = string.Format(HydrologyAnalystResources.String_ExcuteSuccess, HydrologyAnalystResources.String_FlowAccumulation, resultName, timerTotal);
                        Application.ActiveApplication.Output.Output(info, InfoType.Information);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FlowAccumulation);
                    }
                    else
                    {
                        this.m_process.State = State.Failed;
                        info = string.Format(HydrologyAnalystResources.String_ExcuteFailed, HydrologyAnalystResources.String_FlowAccumulation);

                        Application.ActiveApplication.Output.Output(info, InfoType.Information);
                        this.m_process.ErrorText += info;
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FlowAccumulation);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from the analysis itself, marks the node Failed and
                // appends the exception message to ErrorText.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FlowAccumulation);
                this.m_process.State = State.Failed;
                info = string.Format(HydrologyAnalystResources.String_ExcuteFailed, HydrologyAnalystResources.String_FlowAccumulation);
                this.m_process.ErrorText += info + "（" + ex.Message + "）";

                Application.ActiveApplication.Output.Output(this.m_process.ErrorText, InfoType.Information);
            }
            finally
            {
                // Runs on every path: the handler is removed, progress is forced to 100 and the
                // container is redrawn, even after a failure.
                HydrologyAnalyst.Stepped -= new SuperMap.Data.SteppedEventHandler(HydrologyAnalyst_Stepped);
                this.m_process.ProgressValue = 100;
                this.m_processContainer.Draw();
            }
        }

        /// <summary>
        /// 返回方向栅格数据集
        /// </summary>
        /// <returns></returns>
        private SuperMap.Data.DatasetGrid GetDirectionGrid()
        {
            DatasetGrid direcGrid = null;
            // A grid chosen in the combo wins and is read from m_directionGrid.Value, which the
            // selection handler sets. Otherwise the upstream parameter linked to this ID is used,
            // but only if it is typed DatasetGrid and holds a value. If neither applies, the
            // result is null.
            if (this.m_ComboBoxSourceDataset.SelectedDataset != null)
            {
                direcGrid = this.m_directionGrid.Value as DatasetGrid;
            }
            else
            {
                NodeParameter nodeDirection = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
                if (nodeDirection != null && nodeDirection.Type == ParameterType.DatasetGrid)
                {
                    if (nodeDirection.Value != null)
                    {
                        direcGrid = nodeDirection.Value as DatasetGrid;
                    }
                }
            }

            return direcGrid;
        }

        /// <summary>
        /// 返回权值栅格数据集
        /// </summary>
        /// <returns></returns>
        private DatasetGrid GetWeightGrid()
        {
            DatasetGrid weightGrid = null;

            // An unticked box always yields null, whatever the weight combos show.
            if (this.m_checkBoxWeightData.Checked)
            {
                if (this.m_ComboBoxWeightDataset.SelectedDataset != null)
                {
                    weightGrid = this.m_weightDataset.Value as DatasetGrid;
                }
                else
                {
                    // With no local selection, falls back to an upstream parameter linked to the
                    // weight dataset ID, with the same type and null checks as the direction grid.
                    NodeParameter para = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_weightDataset.ID);
                    if (para != null && para.Type == ParameterType.DatasetGrid && para.Value != null)
                    {
                        weightGrid = para.Value as DatasetGrid;
                    }
                }
            }

            return weightGrid;
        }
        /// <summary>
        /// 添加或删除数据源
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="isAdd"></param>
        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
            // A new datasource is offered in all three datasource combos.
            if (isAdd)
            {
                this.m_ComboBoxSourceDatasouce.Add(datasource);
                this.m_ComboBoxWeightDatasource.Add(datasource);
                this.m_ComboBoxResultDatasouce.Add(datasource);
            }
            else
            {
                bool isReset = false;
                // For each combo that currently shows the removed datasource, the dependent
                // dataset combo and parameter are cleared before the entry itself is removed.
                if (this.m_ComboBoxSourceDatasouce.SelectedDatasource == datasource)
                {
                    this.m_ComboBoxSourceDataset.Datasource = null;
                    this.m_sourceDatasource.Value = null;
                    isReset = true;
                }

                this.m_ComboBoxSourceDatasouce.Remove(datasource);

                if (this.m_ComboBoxWeightDatasource.SelectedDatasource == datasource)
                {
                    this.m_ComboBoxWeightDataset.Datasource = null;
                    this.m_weightDataset.Value = null;
                    isReset = true;
                }

                this.m_ComboBoxWeightDatasource.Remove(datasource);

                if (this.m_ComboBoxResultDatasouce.SelectedDatasource == datasource)
                {
                    this.m_TextBoxResultDataset.Datasoruce = null;
                    isReset = true;
                }
                // Any reset drops a Ready node back to Waitting, so it has to be confirmed again;
                // other states are left unchanged.
                if (isReset)
                {
                    this.Process.State = this.Process.State == State.Ready ? State.Waitting : this.Process.State;
                }

                this.m_ComboBoxResultDatasouce.Remove(datasource);
            }
        }

        /// <summary>
        /// 添加或删除数据集
        /// </summary>
        /// <param name="datasetName"></param>
        /// <param name="isAdd"></param>
        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            try
            {
                // When an upstream Ready node passes on a captioned direction grid, the source
                // dataset combo is rebuilt around that passed-on entry instead of being updated by
                // name.
                NodeParameter para = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
                if (para != null && para.ProcessNode.State == State.Ready
                    && para.Caption != string.Empty)
                {
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
                    this.m_ComboBoxSourceDataset.Datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                    this.m_ComboBoxSourceDataset.SetPassOnDataset(para.Caption, DatasetType.Grid);
                    // Reselects the grid held by the parameter; without one, the first entry is
                    // selected.
                    if (this.m_directionGrid.Value != null)
                    {
                        this.m_ComboBoxSourceDataset.SelectedDataset = this.m_directionGrid.Value as DatasetGrid;
                    }
                    else
                    {
                        this.m_ComboBoxSourceDataset.SelectedIndex = 0;
                    }
                }
                else if (isAdd)
                {
                    // An added dataset is appended only to combos whose selected datasource
                    // contains that name and only if it is a grid.
                    Datasource source = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                    if (source != null && source.Datasets.Contains(datasetName))
                    {
                        Dataset dataset = source.Datasets[datasetName];
                        if (dataset.Type == DatasetType.Grid)
                        {
                            this.m_ComboBoxSourceDataset.Add(dataset);
                        }
                    }

                    Datasource weightData = this.m_ComboBoxWeightDatasource.SelectedDatasource;
                    if (weightData != null && weightData.Datasets.Contains(datasetName))
                    {
                        Dataset dataset = weightData.Datasets[datasetName];
                        if (dataset.Type == DatasetType.Grid)
                        {
                            this.m_ComboBoxWeightDataset.Add(dataset);
                        }
                    }
                }
                else
                {
                    // On removal the name is dropped from both dataset combos, whichever
                    // datasource it belonged to.
                    this.m_ComboBoxSourceDataset.Remove(datasetName);
                    this.m_ComboBoxWeightDataset.Remove(datasetName);
                }

                //结果数据源
                this.m_TextBoxResultDataset.Datasoruce = this.m_ComboBoxResultDatasouce.SelectedDatasource;
                // Adding a dataset can take the typed name, so m_resultDatasetName is recomputed
                // as a free name based on the box text. Example: the box holds "A" and a dataset
                // "A" was just added, so the field changes to another available name while the box
                // still shows "A".
                if (this.m_ComboBoxResultDatasouce.SelectedDatasource != null)
                {
                    this.m_resultDatasetName = this.m_ComboBoxResultDatasouce.SelectedDatasource.Datasets.GetAvailableDatasetName
                            (this.m_TextBoxResultDataset.Text);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 更新方向栅格数据集进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HydrologyAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            // Forwards the analysis percentage to the base progress display.
            this.RefreshProgress(e.Percent);
        }
        /// <summary>
        /// 更新原始数据
        /// </summary>
        public override void UpdateSourceData()
        {
            // Automatic selection is turned off so that the active dataset does not replace the
            // passed-on grid.
            this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;

            Datasource source = base.GetTransferDatasource(this.m_sourceDatasource);
            if (source != null)
            {
                // 先初始化数据源，以使下面可以设置数据集
                this.m_ComboBoxSourceDatasouce.SelectedDatasource = source;
                this.m_ComboBoxSourceDataset.Datasource = source;
            }

            NodeParameter para = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
            if (para != null && para.ProcessNode.State == State.Ready
                              && para.Caption != string.Empty)
            {
                this.m_ComboBoxSourceDataset.SetPassOnDataset(para.Caption, DatasetType.Grid);
                // m_directionGrid belongs to this node, so its stored grid is reselected only
                // while this node is Ready; otherwise the first entry is selected.
                if (this.m_directionGrid.Value != null && this.m_directionGrid.ProcessNode.State == State.Ready)
                {
                    this.m_ComboBoxSourceDataset.SelectedDataset = this.m_directionGrid.Value as DatasetGrid;
                }
                else
                {
                    this.m_ComboBoxSourceDataset.SelectedIndex = 0;
                }
            }
            else
            {
                // With no passed-on grid, the grid last stored in the parameter is selected again.
                if (this.m_directionGrid.Value != null)
                {
                    this.m_ComboBoxSourceDataset.SelectedDataset = this.m_directionGrid.Value as DatasetGrid;
                }
            }

            if (this.m_ComboBoxResultDatasouce.SelectedDatasource != null)
            {
                // Refreshes the box with a free name, because the datasource may have gained a
                // dataset with the current name.
                this.m_TextBoxResultDataset.Text = this.m_ComboBoxResultDatasouce.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_resultDatasetName);

            }
        }
        #endregion

        #region 控件事件和方法
        /// <summary>
        /// 方向栅格数据集的数据源发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboBoxSourceDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selection is ignored, so the parameters keep their previous values.
                if (this.m_ComboBoxSourceDatasouce.SelectedDatasource != null)
                {
                    NodeParameter para = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_sourceDatasource.ID);
                    // Choosing the datasource that a Ready upstream node passes on restores the
                    // passed-on inputs; any other choice turns on automatic selection and reloads
                    // the dataset combo from the chosen datasource.
                    if (para != null && para.ProcessNode.State == State.Ready && this.m_ComboBoxSourceDatasouce.SelectedDatasource == para.Value as Datasource)
                    {
                        this.UpdateSourceData();
                    }
                    else
                    {
                        this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = true;
                        this.m_ComboBoxSourceDataset.Datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                        this.m_sourceDatasource.Value = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///  权值栅格数据集数据源发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboBoxWeightDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ComboBoxWeightDatasource.SelectedDatasource != null)
                {
                    // Unlike the source datasource, the weight datasource has no passed-on check;
                    // the weight combo is always reloaded from the selection.
                    this.m_ComboBoxWeightDataset.AutoSelectActiveDataset = true;
                    this.m_ComboBoxWeightDataset.Datasource = this.m_ComboBoxWeightDatasource.SelectedDatasource;
                    this.m_weightDatasource.Value = this.m_ComboBoxWeightDatasource.SelectedDatasource;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 结果数据源发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboBoxResultDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ComboBoxResultDatasouce.SelectedDatasource != null)
                {
                    // Binds the name box to the new datasource and gives it the default name when
                    // it is empty, then records the datasource on the output parameter.
                    this.m_TextBoxResultDataset.Datasoruce = this.m_ComboBoxResultDatasouce.SelectedDatasource;
                    this.m_TextBoxResultDataset.ComboboxDatasource = this.m_ComboBoxResultDatasouce;
                    if (string.IsNullOrEmpty(this.m_TextBoxResultDataset.Text))
                    {
                        this.m_TextBoxResultDataset.Text = @"FlowAccumulationResult";
                    }
                    m_resultDatasource.Value = this.m_ComboBoxResultDatasouce.SelectedDatasource;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 结果数据集名称发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TextBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every change, including the ones made in code at Execute and UpdateSourceData,
                // updates the pending name and the output Caption.
                this.m_resultDatasetName = this.m_TextBoxResultDataset.Text;
                this.m_acumulationGrid.Caption = this.m_resultDatasetName;
                // The base name changes only when the user types a valid name while the box has
                // focus, so names generated in code do not replace it.
                if (this.m_TextBoxResultDataset.Focused && !m_TextBoxResultDataset.IsError)
                {
                    this.m_defaultResultName = this.m_TextBoxResultDataset.Text;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 控件加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NodeFlowAccumulation_Load(object sender, EventArgs e)
        {
            try
            {
                // Resources are applied first, because InitializeResources also resets the weight
                // check box and combos.
                InitializeResources();
                NodeParameter pPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_sourceDatasource.ID);
                // Automatic selection stays off while the selected datasource is the one a Ready
                // upstream node passes on, so the passed-on grid is kept.
                if (pPara != null && pPara.ProcessNode.State == State.Ready
                    && this.m_ComboBoxSourceDatasouce.SelectedDatasource == pPara.Value as Datasource)
                {
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
                }
                else
                {
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = true;
                }
                this.m_ComboBoxSourceDataset.Datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                // 权值
                this.m_ComboBoxWeightDataset.Datasource = this.m_ComboBoxWeightDatasource.SelectedDatasource;
                // 结果的结果数据集
                this.m_TextBoxResultDataset.ComboboxDatasource = this.m_ComboBoxSourceDatasouce;
                // Keeps a name set earlier, falling back to the default when none exists.
                if (!string.IsNullOrEmpty(this.m_resultDatasetName))
                {
                    this.m_TextBoxResultDataset.Text = this.m_resultDatasetName;
                }
                else
                {
                    this.m_TextBoxResultDataset.Text = @"FlowAccumulationResult";
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择的方向栅格数据发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null or non-grid selection stores null; any exception is swallowed without
                // logging.
                this.m_directionGrid.Value = this.m_ComboBoxSourceDataset.SelectedDataset as DatasetGrid;
            }
            catch
            { }
        }

        /// <summary>
        /// 选择的权值栅格数据发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboBoxWeightDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selection, such as the leading empty entry, leaves the parameter's
                // previous grid in place.
                if (this.m_ComboBoxWeightDataset.SelectedDataset != null)
                {
                    this.m_weightDataset.Value = this.m_ComboBoxWeightDataset.SelectedDataset as DatasetGrid;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 选择权值数据发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxWeightData_CheckedChanged(object sender, EventArgs e)
        {
            // Only the enabled state follows the box here; GetWeightGrid checks Checked itself, so
            // unticking excludes the weight grid whatever is selected.
            this.m_ComboBoxWeightDatasource.Enabled = this.m_checkBoxWeightData.Checked;
            this.m_ComboBoxWeightDataset.Enabled = this.m_checkBoxWeightData.Checked;
        }
        #endregion



    }

}
