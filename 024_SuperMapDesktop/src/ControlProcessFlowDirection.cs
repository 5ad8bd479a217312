/*
 * Implements one flow-direction step in a processing chain: the user picks a source grid and a
 * result datasource, names the result grid and an optional drop grid, and Execute runs
 * HydrologyAnalyst.FlowDirection. Setting Process calls InitializeParameters, which registers five
 * NodeParameter objects with the ProcessManager; every later step reads or writes those objects,
 * so the setter must run first. TransferParas links the two inputs to a preceding fill-sink node.
 * IsReady and the selection handlers then decide whether an input uses the upstream value or the
 * control's own selection. Load restores the controls from the stored name and flag fields.
 * Execute writes the produced grid into the result parameter for later nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.TerrainAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 流向分析控件
    /// </summary>
    internal partial class ControlProcessFlowDirection : ControlProcessBase
    {
        /// <summary>
        /// Runs InitializeComponent first, so m_originalControlSize records the size the designer
        /// set (345 by 255).
        /// </summary>
        public ControlProcessFlowDirection()
        {
            InitializeComponent();
            m_originalControlSize = new Size(Size.Width, Size.Height);

            // Limits the source dataset list to grids, so the "as DatasetGrid" casts used
            // elsewhere only get null when nothing is selected.
            m_ComboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };

            // The current names are the ones Execute uses, and Execute makes them unique first.
            // The default names hold the last valid name the user typed. After each run they are
            // used to suggest the next names.
            m_resultGridName = "FlowDirectionResult";
            m_dropGridName = "DropGridResult";

            m_defaultResultName = "FlowDirectionResult";
            m_defaultDropGridName = "DropGridResult";
        }

        #region 变量定义
        /// <summary>
        /// 默认滴栅格名字
        /// </summary>
        private string m_defaultDropGridName;
        /// <summary>
        /// 源数据参数
        /// </summary>
        private NodeParameter m_sourceDatasource;
        /// <summary>
        /// 源数据集参数
        /// </summary>
        private NodeParameter m_surfaceGrid;
        /// <summary>
        /// 结果数据参数
        /// </summary>
        private NodeParameter m_targetDatasource;
        /// <summary>
        /// 结果数据集参数
        /// </summary>
        private NodeParameter m_resultGrid;
        /// <summary>
        /// 滴栅格数据参数
        /// </summary>
        private NodeParameter m_dropGrid;
        /// <summary>
        /// 结果数据名称
        /// </summary>
        private string m_resultGridName;
        /// <summary>
        /// 滴栅格名称
        /// </summary>
        private string m_dropGridName;
        /// <summary>
        /// 边缘流向强制向外
        /// </summary>
        private bool m_forceFlowAtEdge;
        /// <summary>
        /// 滴栅格标志
        /// </summary>
        private bool m_isDropGrid;
        #endregion

        #region 属性
        /// <summary>
        /// 获取或设置父流程节点
        /// </summary>
        public override IProcess Process
        {
            get
            {
                return m_process;
            }
            // Parameters are built only when m_processContainer is already assigned, because their
            // IDs come from its AvailableParaID. Setting Process again creates and registers a new
            // set of five parameters with new IDs.
            set
            {
                m_process = value;
                if (m_processContainer != null)
                {
                    InitializeParameters();
                }
            }
        }
        /// <summary>
        /// 传递参数
        /// </summary>
        /// <param name="PreProcessNode"></param>
        public override void TransferParas(IProcess PreProcessNode)
        {
            // If the previous node's control is not a ControlProcessBase, preControl is null, the
            // "is" test is false, and the else branch runs.
            ControlProcessBase preControl = PreProcessNode.ControlProcess as ControlProcessBase;

            if (preControl is ControlProcessFillSink)
            {
                ControlProcessFillSink preFillSink = preControl as ControlProcessFillSink;
                // Maps this node's source datasource to the fill-sink node's target datasource,
                // and this node's surface grid to its result grid. ProcessManager can then hand
                // those outputs over as transfer parameters keyed by this node's parameter IDs.
                Application.ActiveApplication.ProcessManager.AddTransferParas(this.SourceDatasource.ID, preFillSink.TargetDatasource.ID);
                Application.ActiveApplication.ProcessManager.AddTransferParas(this.SurfaceGrid.ID, preFillSink.ResultGrid.ID);
            }
            else
            {
                // Without a fill-sink predecessor, both inputs are set not to take a passed-on
                // value, so they rely on the combo box selections.
                this.SourceDatasource.GiveUpPassOn = true;
                this.SurfaceGrid.GiveUpPassOn = true;
            }
        }
        /// <summary>
        /// 获取或设置源数据参数
        /// </summary>
        public NodeParameter SourceDatasource
        {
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
        /// 获取或设置源数据集参数
        /// </summary>
        public NodeParameter SurfaceGrid
        {
            get
            {
                return m_surfaceGrid;
            }
            set
            {
                m_surfaceGrid = value;
            }
        }
        /// <summary>
        /// 获取或设置结果数据参数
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
        /// 获取或设置结果数据集参数
        /// </summary>
        public NodeParameter ResultGrid
        {
            get
            {
                return m_resultGrid;
            }
            set
            {
                m_resultGrid = value;
            }
        }
        /// <summary>
        /// 获取控件状态
        /// </summary>
        public override bool IsReady
        {
            get
            {
                 // Reading this getter has side effects. It logs a function run, and it rewrites
                 // GiveUpPassOn on both input parameters.
                 Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FlowDirection);   
              
                bool isReady = true;
                // Uses the upstream datasource only if the upstream node is Finished and the combo
                // currently holds that same Datasource object. Choosing another datasource in the
                // combo turns pass-on off.
                NodeParameter parameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_sourceDatasource.ID);
                if (parameter != null && parameter.ProcessNode.State == State.Finished && m_ComboBoxSourceDatasouce.SelectedDatasource == parameter.Value as Datasource)
                {
                    m_sourceDatasource.GiveUpPassOn = false;
                }
                else
                {
                    m_sourceDatasource.GiveUpPassOn = true;
                }
                NodeParameter surFaceParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_surfaceGrid.ID);
                // The grid is matched by text instead of by object: the combo's SelectedText must
                // equal the caption of the upstream grid parameter. For example, if the upstream
                // caption and the selected text are both "FillResult" and the upstream node is
                // Finished, pass-on stays on. In that case an empty dataset selection is still
                // accepted below.
                if (surFaceParameter != null && surFaceParameter.ProcessNode.State == State.Finished && m_ComboBoxSourceDataset.SelectedText == surFaceParameter.Caption)
                {
                    m_surfaceGrid.GiveUpPassOn = false;
                }
                else
                {
                    m_surfaceGrid.GiveUpPassOn = true;
                }
                // The control is not ready when any of these holds: no source datasource is
                // selected; pass-on is off and no grid is selected; no result datasource is
                // selected; the result name is invalid; or the drop grid is requested and its name
                // is invalid. The drop grid name is not checked while its box is unchecked.
                if (m_ComboBoxSourceDatasouce.SelectedDatasource == null ||
                    (m_surfaceGrid.GiveUpPassOn && m_ComboBoxSourceDataset.SelectedDataset == null) ||
                    m_ComboBoxResultDatasouce.SelectedDatasource == null ||
                    (m_TextBoxResultDataset.IsError == true) ||
                    (m_CheckBoxIsDropGrid.Checked == true && m_textBoxDropGridName.IsError != false))
                {
                    isReady = false;
                }
                return isReady;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化参数
        /// </summary>
        private void InitializeParameters()
        {
            //源数据参数设置
            m_sourceDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            // Inputs are marked IsInput and outputs IsOutput, and each is tied to m_process. The
            // order here is source datasource, surface grid, target datasource, result grid, drop
            // grid. Each takes the next AvailableParaID in that order.
            m_sourceDatasource.IsInput = true;
            m_sourceDatasource.ProcessNode = m_process;
            m_sourceDatasource.Type = ParameterType.Datasource;
            // Copies the combo's selection at this moment. Later changes reach the parameter only
            // through m_ComboBoxSourceDatasouce_SelectedIndexChanged.
            m_sourceDatasource.Value = m_ComboBoxSourceDatasouce.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(m_sourceDatasource);
            //源数据集参数设置
            m_surfaceGrid = new NodeParameter(m_processContainer.AvailableParaID);
            m_surfaceGrid.IsInput = true;
            m_surfaceGrid.ProcessNode = m_process;
            // The grid parameter starts without a value.
            // m_ComboBoxSourceDataset_SelectedIndexChanged fills it when a grid is chosen.
            m_surfaceGrid.Type = ParameterType.Grid;
            Application.ActiveApplication.ProcessManager.AddParameter(m_surfaceGrid);
            //结果数据参数设置
            m_targetDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            m_targetDatasource.IsOutput = true;
            m_targetDatasource.ProcessNode = m_process;
            m_targetDatasource.Type = ParameterType.Datasource;
            m_targetDatasource.Value = m_ComboBoxResultDatasouce.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(m_targetDatasource);
            // Lets the result name box check the typed name against the datasets already in the
            // chosen result datasource.
            m_TextBoxResultDataset.Datasoruce = m_ComboBoxResultDatasouce.SelectedDatasource;
            //结果数据集参数设置
            m_resultGrid = new NodeParameter(m_processContainer.AvailableParaID);
            m_resultGrid.IsOutput = true;
            m_resultGrid.ProcessNode = m_process;
            m_resultGrid.Type = ParameterType.Grid;
            // Left without a value until Execute succeeds and stores the produced grid here. Later
            // nodes read that value.
            Application.ActiveApplication.ProcessManager.AddParameter(m_resultGrid);
            //滴栅格数据参数设置
            m_dropGrid = new NodeParameter(m_processContainer.AvailableParaID);
            m_dropGrid.IsOutput = true;
            m_dropGrid.ProcessNode = m_process;
            m_dropGrid.Type = ParameterType.Grid;
            Application.ActiveApplication.ProcessManager.AddParameter(m_dropGrid);
        }
        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's placeholder captions with localized resource strings. Load
            // calls this before filling any values.
            this.m_GroupBoxSourceData.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GroupBox_SourceDataset;
            this.m_LabelSrcDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
            this.m_LabelSrcDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;

            this.m_GroupBoxResultData.Text = SuperMap.Desktop.Properties.CoreResources.String_Control_ResultData;
            this.m_LabelResultDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
            this.m_LabelDirectionGrid.Text = SuperMap.Desktop.Properties.HydrologyAnalystResources.String_DirectGrid;
            this.m_LabelDropGrid.Text = SuperMap.Desktop.Properties.HydrologyAnalystResources.String_DropGrid;

            this.m_CheckBoxIsForceFlowAtEdge.Text = SuperMap.Desktop.Properties.HydrologyAnalystResources.String_ForceFlowAtEdge;
            this.m_CheckBoxIsDropGrid.Text = SuperMap.Desktop.Properties.HydrologyAnalystResources.String_CreateDropGrid;

            //注册文本框的自动检查事件                   
            this.m_TextBoxResultDataset.TextChanged += new System.EventHandler(this.m_TextBoxResultDataset_TextChanged);
            this.m_textBoxDropGridName.TextChanged += new System.EventHandler(this.m_textBoxDropGridName_TextChanged);
            this.m_CheckBoxIsForceFlowAtEdge.CheckedChanged += new EventHandler(m_CheckBoxIsForceFlowAtEdge_CheckedChanged);
        }
         /// 边缘流向强制流出事件
         private void m_CheckBoxIsForceFlowAtEdge_CheckedChanged(object sender, EventArgs e)
         {
             try
             {
                 // Keeps the flag so Load can restore the checkbox when the control is reopened.
                 // Execute reads the checkbox again before running.
                 m_forceFlowAtEdge = this.m_CheckBoxIsForceFlowAtEdge.Checked;
             }
             catch (Exception ex)
             {
                 Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
             }
         }
         /// <summary>
         /// 滴栅格名称文本改变事件
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         private void m_textBoxDropGridName_TextChanged(object sender, EventArgs e)
         {
             try
             {
                 // The field always follows the text. The default is updated only while the box
                 // has focus and the name is valid. So text set by code, such as Load or Execute
                 // suggesting a name, never replaces the user's last good name.
                 m_dropGridName = this.m_textBoxDropGridName.Text;
                 if (this.m_textBoxDropGridName.Focused && !this.m_textBoxDropGridName.IsError)
                 {
                     //保存上次的有效默认名字
                     m_defaultDropGridName = this.m_textBoxDropGridName.Text;
                 }
             }
             catch (Exception ex)
             {
                 Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
             }
         }
         /// <summary>
         /// 结果数据集文本框文本改变响应事件
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         private void m_TextBoxResultDataset_TextChanged(object sender, EventArgs e)
         {
             try
             {
                 // The caption tracks the typed name, so later nodes can match the result grid by
                 // caption. This is the same way IsReady matches the upstream grid through
                 // SelectedText.
                 m_resultGridName = this.m_TextBoxResultDataset.Text;
                 m_resultGrid.Caption = m_resultGridName;
                 // As with the drop grid box, only focused user edits that pass validation update
                 // m_defaultResultName.
                 if (this.m_TextBoxResultDataset.Focused && !this.m_TextBoxResultDataset.IsError)
                 {
                     //保存上次的有效默认名字
                     m_defaultResultName = this.m_TextBoxResultDataset.Text;
                 }
             }
             catch (Exception ex)
             {
                 Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
             }
         }
        /// <summary>
        /// 选择当前数据源
        /// </summary>
        private void SelectActiveDataSource()
        {
            try
            {
                if (Application.ActiveDatasources != null)
                {
                    int count = Application.ActiveDatasources.Length;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 执行
        /// </summary>
        protected override void Execute()
        {
            // Records the start of the run. Every exit path below then records success or failure
            // and ends in the finally block.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FlowDirection);
            string info = string.Empty;

            try
            {
                // Progress events from the analysis drive RefreshProgress. The finally block
                // removes this handler on every path, including the early return.
                HydrologyAnalyst.Stepped += new SteppedEventHandler(HydrologyAnalyst_Stepped);
                DatasetGrid resultGrid = null;

                //获取源数据数据集 
                DatasetGrid surfaceGrid = GetSurfaceGrid();
                //边缘强制流向外部
                m_forceFlowAtEdge = this.m_CheckBoxIsForceFlowAtEdge.Checked;
                //结果数据源
                Datasource tempDatasource = m_targetDatasource.Value as Datasource;
                //结果数据集名称
                m_resultGridName = tempDatasource.Datasets.GetAvailableDatasetName(m_resultGridName);
                // Each name is replaced with one that is free in the target datasource, so the run
                // never collides with an existing dataset name.
                m_dropGridName = tempDatasource.Datasets.GetAvailableDatasetName(m_dropGridName);
                // Keeps the name actually used for the run. Setting m_TextBoxResultDataset.Text
                // further down fires TextChanged, which overwrites m_resultGridName with the
                // suggested next name.
                string resultNameInfo = m_resultGridName;
                //检测源数据是否为空，即生成是否成功
                if (surfaceGrid == null)
                {
                    // A missing source grid fails the node at this point, before any analysis
                    // call. The error text is appended to the existing text rather than replacing
                    // it.
                    m_process.State = State.Failed;
                    m_process.ErrorText += SuperMap.Desktop.Properties.HydrologyAnalystResources.String_SourceDatasetIsNull;
                    Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Dialog);

                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FlowDirection);
                    return;
                }
                //执行流向分析
                DateTime time1 = DateTime.Now;

                if (m_CheckBoxIsDropGrid.Checked)
                {
                    // The overload with the extra name also writes a drop grid into tempDatasource
                    // under m_dropGridName.
                    resultGrid = HydrologyAnalyst.FlowDirection(surfaceGrid, m_forceFlowAtEdge, tempDatasource, m_resultGridName, m_dropGridName);

                    //保存默认结果数据名称
                    m_TextBoxResultDataset.Text = tempDatasource.Datasets.GetAvailableDatasetName(m_defaultResultName);
                    m_textBoxDropGridName.Text = tempDatasource.Datasets.GetAvailableDatasetName(m_defaultDropGridName);
                }
                else
                {
                      resultGrid = HydrologyAnalyst.FlowDirection(surfaceGrid, m_forceFlowAtEdge, tempDatasource, m_resultGridName);
                    //保存默认结果数据名称
                    m_TextBoxResultDataset.Text = tempDatasource.Datasets.GetAvailableDatasetName(m_defaultResultName);
                }
                
                
                
                

                DateTime time2 = DateTime.Now;
                // Elapsed wall-clock seconds, passed into the success message.
                double sec = (time2 - time1).TotalSeconds;

                //判断是否成功并刷新界面
                if (resultGrid != null)
                {
                    m_process.State = State.Succeeded;
                    string exceuteResultName = string.Empty;
                    // With a drop grid, the message lists both names separated by a comma.
                    if (m_CheckBoxIsDropGrid.Checked)
                        exceuteResultName = resultNameInfo + "," + m_dropGridName;
                    else
                        exceuteResultName = resultNameInfo;
                    // Publishes the produced grid on the output parameter, where later nodes pick
                    // it up.
                    m_resultGrid.Value = resultGrid;


                    // Refreshes the workspace tree for the target datasource so the new datasets
                    // appear.
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(tempDatasource);
                    info = string.Format(SuperMap.Desktop.Properties.HydrologyAnalystResources.String_ExcuteSuccess, SuperMap.Desktop.Properties.HydrologyAnalystResources.String_FlowDirection, exceuteResultName, sec);
                    Application.ActiveApplication.Output.Output(info, InfoType.Dialog);

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FlowDirection);
                }
                else
                {
                    m_process.State = State.Failed;
                    info = string.Format(SuperMap.Desktop.Properties.HydrologyAnalystResources.String_ExcuteFailed, SuperMap.Desktop.Properties.HydrologyAnalystResources.String_FlowDirection);
                    Application.ActiveApplication.Output.Output(info, InfoType.Dialog);
                    m_process.ErrorText += info;

                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FlowDirection);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FlowDirection);

                m_process.State = State.Failed;
                info = string.Format(SuperMap.Desktop.Properties.HydrologyAnalystResources.String_ExcuteFailed, SuperMap.Desktop.Properties.HydrologyAnalystResources.String_FlowDirection);
                // Appends the failure text and the exception message in full-width parentheses,
                // then shows the whole accumulated ErrorText.
                m_process.ErrorText += info + "（" + ex.Message + "）";
                Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Dialog);
            }
            finally
            {
                HydrologyAnalyst.Stepped -= new SteppedEventHandler(HydrologyAnalyst_Stepped);
                // The finally block always sets progress to 100 and redraws the container, whether
                // the run succeeded, failed, or returned early.
                m_process.ProgressValue = 100;
                m_processContainer.Draw();
            }
        }
        /// <summary>
        /// 更新源数据
        /// </summary>
        public override void UpdateSourceData()
        {
            // Stops the dataset combo from jumping to the active dataset, which would replace the
            // passed-on grid chosen below.
            this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;

            //修改数据源（默认焦点为 m_ComboBoxSourceDatasouce）
            Datasource datasourceTemp = GetTransferDatasource(this.m_sourceDatasource);

            // Changes the source datasource only when the upstream transfer resolves to a
            // datasource. Otherwise the current selection stays.
            if (datasourceTemp != null)
            {
                m_ComboBoxSourceDatasouce.SelectedDatasource = datasourceTemp;
                m_ComboBoxSourceDataset.Datasource = datasourceTemp;
            }


            //修改数据集
            NodeParameter parameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_surfaceGrid.ID);
            // Needs a Finished upstream node with a non-empty grid caption. The caption is
            // registered with the combo as a grid entry.
            if (parameter != null && parameter.ProcessNode.State == State.Finished && parameter.Caption != string.Empty)
            {
                m_ComboBoxSourceDataset.SetPassOnDataset(parameter.Caption, DatasetType.Grid);
                // If this node has a grid value and this node is Finished, that grid is
                // reselected. Otherwise the first entry is chosen.
                if (m_surfaceGrid.Value != null&&m_surfaceGrid.ProcessNode.State==State.Finished)
                {
                    m_ComboBoxSourceDataset.SelectedDataset = m_surfaceGrid.Value as DatasetGrid;
                }
                else
                {
                    m_ComboBoxSourceDataset.SelectedIndex = 0;
                }
            }
            else if(m_surfaceGrid.Value!=null)
            {
                m_ComboBoxSourceDataset.SelectedDataset = m_surfaceGrid.Value as DatasetGrid;
            }

            //修改结果数据集
            if (m_ComboBoxResultDatasouce.SelectedDatasource != null)
            {
                // Suggests a result name that is free in the current result datasource, starting
                // from the stored name.
                this.m_TextBoxResultDataset.Text = m_ComboBoxResultDatasouce.SelectedDatasource.Datasets.GetAvailableDatasetName(m_resultGridName);
            }
        }
        /// <summary>
        /// 获取源数据集
        /// </summary>
        /// <returns></returns>
        private DatasetGrid GetSurfaceGrid()
        {
            DatasetGrid surfaceGrid = null;

            // When the combo has a selection, the grid is read from the parameter value, which the
            // combo's SelectedIndexChanged handler keeps in sync, not from the combo itself.
            if (m_ComboBoxSourceDataset.SelectedDataset != null)
            {
                surfaceGrid = m_surfaceGrid.Value as DatasetGrid;
            }
            else
            {
                // With nothing selected, falls back to the upstream transfer parameter. It is used
                // only if its type is Grid and it has a value.
                NodeParameter tempParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_surfaceGrid.ID);
                if (tempParameter != null && tempParameter.Type == ParameterType.Grid && tempParameter.Value != null)
                {
                    surfaceGrid = tempParameter.Value as DatasetGrid;
                }
            }
            // Returns null when neither source gives a grid. Execute then fails with the
            // source-dataset-is-null message.
            return surfaceGrid;
        }
        /// <summary>
        /// 添加和移除数据源
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="isAdd"></param>
        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
            if (isAdd)
            {
                // A newly opened datasource becomes available both as a source and as a result
                // target.
                this.m_ComboBoxSourceDatasouce.Add(datasource);
                this.m_ComboBoxResultDatasouce.Add(datasource);
            }
            else
            {
                bool resetProcess = false;
                // If the removed datasource was the selected source, the dataset list and the
                // source parameter are cleared.
                if (this.m_ComboBoxSourceDatasouce.SelectedDatasource == datasource)
                {
                    m_ComboBoxSourceDataset.Datasource = null;
                    m_sourceDatasource.Value = null;
                    resetProcess = true;
                }
                this.m_ComboBoxSourceDatasouce.Remove(datasource);
                // If it was the selected result target, the result name box is detached from it.
                if (this.m_ComboBoxResultDatasouce.SelectedDatasource == datasource)
                {
                    m_TextBoxResultDataset.Datasoruce = null;
                    resetProcess = true;
                }
                if (resetProcess)
                {
                    // Either case drops a Finished node back to ParametersSetted, so it runs
                    // again. Any other state is left unchanged.
                    Process.State = Process.State == State.Finished ? State.ParametersSetted : Process.State;
                }

                this.m_ComboBoxResultDatasouce.Remove(datasource);
            }
        }
        /// <summary>
        /// 添加或移除数据集
        /// </summary>
        /// <param name="datasetName"></param>
        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            try
            {
                //存在上一节点传递数据
                NodeParameter parameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_surfaceGrid.ID);
                // When a Finished upstream grid with a caption exists, the dataset list is rebuilt
                // from the source datasource and the passed-on entry is added again, instead of
                // editing the list one name at a time.
                if (parameter != null
                    && parameter.ProcessNode.State == State.Finished
                    && parameter.Caption != string.Empty)
                {
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
                    //修改数据源（默认焦点为 m_ComboBoxSourceDatasouce）
                    this.m_ComboBoxSourceDataset.Datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                    this.m_ComboBoxSourceDataset.SetPassOnDataset(parameter.Caption, DatasetType.Grid);
                    // Keeps this node's own grid selected when it has one. Otherwise the first
                    // entry is chosen.
                    if (m_surfaceGrid.Value != null)
                    {
                        this.m_ComboBoxSourceDataset.SelectedDataset = m_surfaceGrid.Value as DatasetGrid;
                    }
                    else
                    {
                        this.m_ComboBoxSourceDataset.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (isAdd)
                    {
                        Datasource dataSource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                        // An added dataset is listed only if it exists in the selected source
                        // datasource and is a grid. Other types and other datasources are ignored.
                        if (dataSource != null && dataSource.Datasets.Contains(datasetName))
                        {
                            SuperMap.Data.Dataset tempDataset = dataSource.Datasets[datasetName];
                            if (tempDataset.Type == DatasetType.Grid)
                            {
                                this.m_ComboBoxSourceDataset.Add(tempDataset);
                            }
                        }
                    }
                    else
                    {
                        // Removal goes by name only, with no type or datasource check.
                        this.m_ComboBoxSourceDataset.Remove(datasetName);
                    }
                }

                // Both name boxes are rebound to the result datasource, so their validation sees
                // the changed dataset set.
                this.m_TextBoxResultDataset.Datasoruce = this.m_ComboBoxResultDatasouce.SelectedDatasource;
                this.m_textBoxDropGridName.Datasoruce = this.m_ComboBoxResultDatasouce.SelectedDatasource;

                if (m_ComboBoxResultDatasouce.SelectedDatasource != null)
                {
                    // Recomputes the stored names so they are free after the change. The text in
                    // the boxes is not rewritten here.
                    m_resultGridName = m_ComboBoxResultDatasouce.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_TextBoxResultDataset.Text);
                    m_dropGridName = m_ComboBoxResultDatasouce.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxDropGridName.Text);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void HydrologyAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            // Passes the analysis percentage through to the node's progress display.
            RefreshProgress(e.Percent);
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 选择源数据源集时，更新源数据集列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboBoxSourceDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                NodeParameter parameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_sourceDatasource.ID);
                // Reselecting the finished upstream datasource restores the passed-on grid through
                // UpdateSourceData. Any other choice turns auto-selection back on, reloads the
                // dataset list, and stores the datasource in the input parameter.
                if (parameter != null && parameter.ProcessNode.State == State.Finished && m_ComboBoxSourceDatasouce.SelectedDatasource == parameter.Value as Datasource)
                {
                    UpdateSourceData();
                }
                else
                {
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = true;
                    m_ComboBoxSourceDataset.Datasource = m_ComboBoxSourceDatasouce.SelectedDatasource;
                    m_sourceDatasource.Value = m_ComboBoxSourceDatasouce.SelectedDatasource;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 滴栅格checked改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CheckBoxIsDropGrid_CheckedChanged(object sender, EventArgs e)
        {
             try
             {
                // The name box and its label are usable only while a drop grid is requested. The
                // flag is kept so Load can restore the checkbox.
                this.m_textBoxDropGridName.Enabled = this.m_CheckBoxIsDropGrid.Checked;
                this.m_LabelDropGrid.Enabled = this.m_CheckBoxIsDropGrid.Checked;
                m_isDropGrid = this.m_CheckBoxIsDropGrid.Checked;
             }
             catch (Exception ex)
             {
                 Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
             }
        }
        /// <summary>
        /// 滴栅格控件的加载(用于在再次打开时取上次设置的值)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NodeFlowDirection_Load(object sender, EventArgs e)
        {
            try
            {
                // Localized captions are applied before any values are filled in.
                InitializeResources();

                //如果有上一节点传递数据
                NodeParameter parameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_sourceDatasource.ID);
                // Uses the same test as the source datasource handler. With a finished upstream
                // datasource selected, auto-selection stays off so the passed-on grid is not
                // replaced.
                if (parameter != null && parameter.ProcessNode.State == State.Finished && m_ComboBoxSourceDatasouce.SelectedDatasource == parameter.Value as Datasource)
                {
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
                }
                else
                {
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = true;
                }

                m_ComboBoxSourceDataset.Datasource = m_ComboBoxSourceDatasouce.SelectedDatasource;
                m_TextBoxResultDataset.Datasoruce = m_ComboBoxSourceDatasouce.SelectedDatasource;
                // Links both name boxes to the result datasource combo for their name checks.
                m_TextBoxResultDataset.ComboboxDatasource = m_ComboBoxResultDatasouce;
                m_textBoxDropGridName.ComboboxDatasource = m_ComboBoxResultDatasouce;

                // Restores the stored names. The literal fallbacks match the constructor defaults
                // and are used when a field is null or empty. Setting Text writes the same value
                // back through TextChanged. The box is not focused at that point, so the defaults
                // are untouched.
                if (!string.IsNullOrEmpty(m_resultGridName))
                {
                    this.m_TextBoxResultDataset.Text = m_resultGridName;
                }
                else
                {
                    this.m_TextBoxResultDataset.Text = "FlowDirectionResult";
                }
                // Selects the result datasource held by the output parameter, so reopening the
                // control shows the earlier target.
                m_ComboBoxResultDatasouce.SelectedDatasource = m_targetDatasource.Value as Datasource;
                if (!string.IsNullOrEmpty(m_dropGridName))
                {
                    this.m_textBoxDropGridName.Text = m_dropGridName;
                }
                else
                {
                    this.m_textBoxDropGridName.Text = "DropGridResult";
                }
                // Restoring the checkboxes fires their CheckedChanged handlers. Those enable or
                // disable the drop grid name box and label to match.
                this.m_CheckBoxIsForceFlowAtEdge.Checked = this.m_forceFlowAtEdge;
                this.m_CheckBoxIsDropGrid.Checked = this.m_isDropGrid;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 改变数据集更改数据集参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null or non-grid selection stores null, because the "as" cast yields null.
                this.m_surfaceGrid.Value = this.m_ComboBoxSourceDataset.SelectedDataset as DatasetGrid;
            }
            catch
            { 
            
            }
        }
        /// <summary>
        /// 修改目标数据源时，目标数据集名称同时变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboBoxResultDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds the result name box for validation and updates the output datasource
            // parameter. Execute reads that parameter to choose where to write.
            this.m_TextBoxResultDataset.Datasoruce = m_ComboBoxResultDatasouce.SelectedDatasource;
            m_targetDatasource.Value = m_ComboBoxResultDatasouce.SelectedDatasource;
        }

        #endregion
    }
}
