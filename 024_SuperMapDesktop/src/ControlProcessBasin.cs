/*
 * Hosts the input and output settings of one basin step in a process workflow and runs the basin
 * analysis on a flow-direction grid. InitializeParameters registers four NodeParameters with the
 * process manager: two inputs and two outputs. The combo-box and text-box handlers keep the values
 * of these parameters in step with the user's choices. When a flow-direction step precedes this
 * one, TransferParas maps its outputs onto these inputs, and IsReady, UpdateSourceData and the
 * load handler compare the passed-on values with the combo selections to decide which to use.
 * Execute reads the direction grid and target datasource from the parameters, writes the result
 * grid, and stores it in the basin-grid output parameter.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Analyst.TerrainAnalyst;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using Resources = SuperMap.Desktop.Properties.Resources;
    using SuperMap.Desktop.UI;

    /// <summary>
    /// Workflow step control for the basin computation: the input is a flow-direction grid, either
    /// picked in the source combos or passed on from a preceding flow-direction step, and the
    /// output is a new grid whose name is made unique in the result datasource.
    /// </summary>
    internal class ControlProcessBasin : ControlProcessBase
    {
        /// <summary>
        /// Input parameter for the source datasource; it is created in InitializeParameters, so it
        /// stays null until Process is set while a container exists.
        /// </summary>
        private NodeParameter m_sourceDatasource = null;
        /// <summary>
        /// Input parameter whose Value is the flow-direction grid picked in the dataset combo; its
        /// ID is also the key used to look up a grid passed on from a preceding step.
        /// </summary>
        private NodeParameter m_directionGrid = null;
        /// <summary>
        /// Output parameter for the datasource that receives the result; Execute reads the result
        /// datasource from its Value rather than from the combo.
        /// </summary>
        private NodeParameter m_targetDatasource = null;
        /// <summary>
        /// Output parameter whose Value becomes the result grid after a successful run and whose
        /// Caption follows the result-name text box.
        /// </summary>
        private NodeParameter m_basinGrid = null;
        /// <summary>
        /// Requested result name; Execute replaces it with an unused name in the target datasource
        /// before running, and the text-box handler overwrites it on every edit.
        /// </summary>
        private string m_resultGridName = string.Empty;
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIGroupBox m_GroupBoxResultData;
        private TextBoxDatasetName m_TextBoxResultDataset;
        private ComboBoxDatasource m_ComboBoxResultDatasouce;
        private UILabel m_LabelResultDatasource;
        private UILabel m_LabelResultDataset;
        private UIGroupBox m_GroupBoxDirectData;
        private ComboBoxDataset m_ComboBoxSourceDataset;
        private ComboBoxDatasource m_ComboBoxSourceDatasouce;
        private UILabel m_LabelSrcDataset;
        private UILabel m_LabelSrcDatasource;

        /// <summary>
        /// The original size is captured after InitializeComponent, so it reflects the designer
        /// layout of 345 by 164. Restricting the dataset combo to grid types keeps non-grid
        /// datasets out of the direction choice.
        /// </summary>
        public ControlProcessBasin()
        {
            this.InitializeComponent();
            this.m_originalControlSize = new Size(this.Size.Width, this.Size.Height);
            this.m_ComboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            this.m_resultGridName = "BasinResult";
            this.m_defaultResultName = "BasinResult";
        }

        /// <summary>
        /// Setting the process builds and registers a fresh set of parameters only when a container
        /// is already assigned. The container must therefore be set first; otherwise the parameter
        /// fields stay null while IsReady, Execute and the handlers read their IDs and values.
        /// </summary>
        public override IProcess Process
        {
            get
            {
                return this.m_process;
            }
            set
            {
                this.m_process = value;
                if (this.m_processContainer != null)
                {
                    this.InitializeParameters();
                }
            }
        }

        /// <summary>
        /// Only a flow-direction step is accepted as a source: its target datasource and result
        /// grid become the sources of this step's datasource and direction-grid inputs. For any
        /// other predecessor, both inputs give up the pass-on, so the user's combo choices are used
        /// instead.
        /// </summary>
        public override void TransferParas(IProcess PreProcessNode)
        {
            ControlProcessFlowDirection ctrol = PreProcessNode.ControlProcess as ControlProcessFlowDirection;
            if (ctrol != null)
            {
                Application.ActiveApplication.ProcessManager.AddTransferParas(this.SourceDatasource.ID, ctrol.TargetDatasource.ID);
                Application.ActiveApplication.ProcessManager.AddTransferParas(this.DirectionGrid.ID, ctrol.ResultGrid.ID);
            }
            else
            {
                this.SourceDatasource.GiveUpPassOn = true;
                this.DirectionGrid.GiveUpPassOn = true;
            }
        }

        public NodeParameter SourceDatasource
        {
            get
            {
                return this.m_sourceDatasource;
            }
            set
            {
                this.m_sourceDatasource = value;
            }
        }

        public NodeParameter DirectionGrid
        {
            get
            {
                return this.m_directionGrid;
            }
            set
            {
                this.m_directionGrid = value;
            }
        }

        public NodeParameter TargetDatasource
        {
            get
            {
                return this.m_targetDatasource;
            }
            set
            {
                this.m_targetDatasource = value;
            }
        }

        public NodeParameter BasinGrid
        {
            get
            {
                return this.m_basinGrid;
            }
            set
            {
                this.m_basinGrid = value;
            }
        }

        /// <summary>
        /// GiveUpPassOn is recomputed for both inputs on every read. A passed-on value is kept only
        /// when its producing step is Ready and the combo still shows it: the same datasource
        /// object, and a dataset caption equal to the combo text. Example: the predecessor is Ready
        /// and its grid caption equals the combo text while SelectedDataset is null, so
        /// GiveUpPassOn is false and the dataset check at the end does not block readiness.
        /// </summary>
        public override bool IsReady
        {
            get
            {
                // A use of the basin function is recorded each time this property is read.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Basin);
                bool result = true;
                NodeParameter para = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_sourceDatasource.ID);
                if ((para != null) && (para.ProcessNode.State == State.Ready))
                {
                    if (this.m_ComboBoxSourceDatasouce.SelectedDatasource == (para.Value as Datasource))
                    {
                        this.m_sourceDatasource.GiveUpPassOn = false;
                    }
                    else
                    {
                        this.m_sourceDatasource.GiveUpPassOn = true;
                    }
                }
                else
                {
                    this.m_sourceDatasource.GiveUpPassOn = true;
                }
                NodeParameter directionGridPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
                if ((directionGridPara != null) && (directionGridPara.ProcessNode.State == State.Ready))
                {
                    // The grid is matched by caption against the combo's displayed text, because
                    // SetPassOnDataset places the passed-on grid in the combo under its caption.
                    if (this.m_ComboBoxSourceDataset.SelectedText == directionGridPara.Caption)
                    {
                        this.m_directionGrid.GiveUpPassOn = false;
                    }
                    else
                    {
                        this.m_directionGrid.GiveUpPassOn = true;
                    }
                }
                else
                {
                    this.m_directionGrid.GiveUpPassOn = true;
                }

                // The step is ready only with a source datasource, a result datasource and a name
                // the text box does not flag. A dataset selection is required only when the grid
                // is not passed on.
                if (this.m_ComboBoxSourceDatasouce.SelectedDatasource == null
                    || ((this.m_directionGrid.GiveUpPassOn && this.m_ComboBoxSourceDataset.SelectedDataset == null))
                    || this.m_ComboBoxResultDatasouce.SelectedDatasource == null
                    || this.m_TextBoxResultDataset.IsError)
                {
                    result = false;
                }
                return result;
            }
        }

        /// <summary>
        /// Each call takes four new IDs from the container and registers the parameters with the
        /// process manager. The two datasource parameters start from the current combo selections,
        /// while the two grid parameters start with no value.
        /// </summary>
        private void InitializeParameters()
        {
            #region 设置输入点的输入流

            m_sourceDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            m_sourceDatasource.IsInput = true;
            m_sourceDatasource.ProcessNode = m_process;
            m_sourceDatasource.Type = ParameterType.Datasource;
            m_sourceDatasource.Value = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(m_sourceDatasource);

            m_directionGrid = new NodeParameter(m_processContainer.AvailableParaID);
            m_directionGrid.IsInput = true;
            m_directionGrid.ProcessNode = m_process;
            m_directionGrid.Type = ParameterType.GridDataset;
            Application.ActiveApplication.ProcessManager.AddParameter(m_directionGrid);
            #endregion

            #region 设置输出点的输出流
            m_targetDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            m_targetDatasource.IsOutput = true;
            m_targetDatasource.ProcessNode = m_process;
            m_targetDatasource.Type = ParameterType.Datasource;
            m_targetDatasource.Value = this.m_ComboBoxResultDatasouce.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(m_targetDatasource);

            this.m_TextBoxResultDataset.Datasoruce = this.m_ComboBoxResultDatasouce.SelectedDatasource;
            this.m_basinGrid = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_basinGrid.IsOutput = true;
            this.m_basinGrid.ProcessNode = this.m_process;
            this.m_basinGrid.Type = ParameterType.GridDataset;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_basinGrid);

            #endregion
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings; the load handler calls
        /// this before it restores any selection.
        /// </summary>
        private void InitializeResources()
        {
            // 直接数据范围
            this.m_GroupBoxDirectData.Text = HydrologyAnalystResources.String_DirectData;
            this.m_LabelSrcDatasource.Text = Resources.String_Label_Datasource;
            this.m_LabelSrcDataset.Text = Resources.String_Label_Dataset;

            // 生成的结果数据相关控件GroupBox
            this.m_GroupBoxResultData.Text = CoreResources.String_Control_ResultData;
            this.m_LabelResultDatasource.Text = Resources.String_Label_Datasource;
            this.m_LabelResultDataset.Text = Resources.String_Label_Dataset;
        }

        /// <summary>
        /// Fills the combo box dataset.
        /// </summary>
        /// <param name="comboBox">The combo box.</param>
        /// <param name="datasource">The datasource.</param>
        private void FillComboBoxDataset(ComboBoxDataset comboBox, Datasource datasource)
        {
            try
            {
                // The combo is cleared first so that repeated calls do not duplicate items. A null
                // datasource leaves the combo empty, and only grid datasets are added.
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
                // An exception during enumeration is only reported as a stack trace, and the combo
                // keeps whatever items were added before it.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The progress handler stays attached for the duration of the run. The finally block
        /// detaches it, sets progress to 100 and redraws the container whether the run succeeded,
        /// failed or threw. The step ends as Finished only when Basin returns a non-null grid;
        /// every other path marks it Failed and appends to ErrorText.
        /// </summary>
        protected override void Execute()
        {
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Basin);
            string info = "";
            try
            {
                // This connects analysis progress to this step's progress display. The finally
                // block can remove it with a new delegate because delegates for the same method
                // and target compare equal.
                HydrologyAnalyst.Stepped += new SteppedEventHandler(this.HydrologyAnalyst_Stepped);
                DatasetGrid directionGrid = this.GetDirectionGrid();
                // The result is written into the datasource chosen in the result combo.
                Datasource srcDatasource = m_targetDatasource.Value as Datasource;
                // The name is made unique before the run, so the result does not reuse the name of
                // an existing dataset. datsetname keeps this final name for the success message.
                m_resultGridName = srcDatasource.Datasets.GetAvailableDatasetName(m_resultGridName);
                string datsetname = m_resultGridName;
                // This check comes after the name lookup, so a null result datasource throws first
                // and is handled by the catch block rather than here.
                if (directionGrid == null)
                {
                    m_process.State = State.Failed;
                    m_process.ErrorText += HydrologyAnalystResources.String_DirectionIsNull;
                    Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Basin);
                    return;
                }
                // Wall-clock seconds measured around the Basin call only; the value appears in the
                // success message.
                DateTime start = DateTime.Now;
                var directionResult = HydrologyAnalyst.Basin(directionGrid, srcDatasource, m_resultGridName);
                double time = (DateTime.Now - start).TotalSeconds;
                // A fresh unused name based on m_defaultResultName is offered after the run, so a
                // rerun is not given the name of the grid just created. Setting Text also raises
                // the text-changed handler, which updates m_resultGridName and the output caption.
                this.m_TextBoxResultDataset.Text = srcDatasource.Datasets.GetAvailableDatasetName(m_defaultResultName);
                if (directionResult != null)
                {
                    // The output parameter now carries the created grid, and Finished is set only
                    // on this path.
                    this.m_basinGrid.Value = directionResult;
                    this.m_process.State = State.Finished;
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(srcDatasource);
                    info = string.Format(HydrologyAnalystResources.String_ExcuteSuccess, HydrologyAnalystResources.String_Basin, datsetname, time);
                    Application.ActiveApplication.Output.Output(info, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Basin);
                }
                else
                {
                    m_process.State = State.Failed;
                    info = string.Format(HydrologyAnalystResources.String_ExcuteFailed, HydrologyAnalystResources.String_Basin);
                    Application.ActiveApplication.Output.Output(info, InfoType.Information);
                    m_process.ErrorText += info;
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Basin);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Basin);
                this.m_process.State = State.Failed;
                info = string.Format(HydrologyAnalystResources.String_ExcuteFailed, HydrologyAnalystResources.String_Basin);
                // The exception message is appended in parentheses after the localized failure
                // text, and the whole ErrorText is then written to the output.
                this.m_process.ErrorText += info + "（" + ex.Message + "）";
                Application.ActiveApplication.Output.Output(this.m_process.ErrorText, InfoType.Information);
            }
            finally
            {
                HydrologyAnalyst.Stepped -= new SteppedEventHandler(this.HydrologyAnalyst_Stepped);
                // Progress is forced to 100 even on failure, so the node is never left partly
                // filled.
                this.m_process.ProgressValue = 100;
                this.m_processContainer.Draw();
            }
        }

        /// <summary>
        /// The grid the user selected is preferred; it is read from the direction parameter, which
        /// the dataset-combo handler keeps current. Only with no selection does the method fall
        /// back to the transferred parameter, and only when that parameter is typed as a grid
        /// dataset and has a value. Otherwise it returns null, which Execute reports as a missing
        /// direction grid.
        /// </summary>
        private DatasetGrid GetDirectionGrid()
        {
            DatasetGrid directionGrid = null;
            NodeParameter parameter;

            if (this.m_ComboBoxSourceDataset.SelectedDataset != null)
            {
                directionGrid = this.m_directionGrid.Value as DatasetGrid;
            }
            else
            {
                parameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
                if ((parameter != null) && (parameter.Type == ParameterType.GridDataset)
                    && (parameter.Value != null))
                {
                    directionGrid = parameter.Value as DatasetGrid;
                }
            }
            return directionGrid;
        }

        public override void UpdateSourceData()
        {
            // Auto-selection is switched off before the dataset combo is pointed at a datasource,
            // so the selection chosen below is not replaced.
            this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
            Datasource datasource = base.GetTransferDatasource(this.m_sourceDatasource);
            if (datasource != null)
			{
                this.m_ComboBoxSourceDatasouce.SelectedDatasource = datasource;
                this.m_ComboBoxSourceDataset.Datasource = datasource;
			}
            NodeParameter parameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
            // When a Ready predecessor passes on a named grid, the combo shows it by caption. The
            // actual grid is selected only if the direction value exists and this step's own node
            // is Ready; otherwise the first item is taken.
            if ((parameter != null) && (parameter.ProcessNode.State == State.Ready)
                && (parameter.Caption != String.Empty))
            {
                this.m_ComboBoxSourceDataset.SetPassOnDataset(parameter.Caption, DatasetType.Grid);
                if ((m_directionGrid.Value != null) && (m_directionGrid.ProcessNode.State == State.Ready))
                {
                    this.m_ComboBoxSourceDataset.SelectedDataset = m_directionGrid.Value as DatasetGrid;
                }
                else
                {
                    this.m_ComboBoxSourceDataset.SelectedIndex = 0;
                }
            }
            else if (m_directionGrid.Value != null)
            {
                this.m_ComboBoxSourceDataset.SelectedDataset = m_directionGrid.Value as DatasetGrid;
            }
            // The name box gets an unused name based on the current m_resultGridName.
            if (m_ComboBoxResultDatasouce.SelectedDatasource != null)
            {
                this.m_TextBoxResultDataset.Text = m_ComboBoxResultDatasouce.SelectedDatasource.Datasets.GetAvailableDatasetName(m_resultGridName);
            }

        }

        /// <summary>
        /// Keeps both datasource combos in step with datasources being added or removed. On
        /// removal, the current selections are compared before each Remove, because removing first
        /// would change SelectedDatasource and the comparison would miss.
        /// </summary>
        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
            if (isAdd)
            {
                this.m_ComboBoxSourceDatasouce.Add(datasource);
                this.m_ComboBoxResultDatasouce.Add(datasource);
            }
            else
            {
                bool isDatasourceFlag = false;

                // Removing the selected source datasource detaches the dataset combo and clears
                // the input parameter.
                if (this.m_ComboBoxSourceDatasouce.SelectedDatasource == datasource)
                {
                    this.m_ComboBoxSourceDataset.Datasource = null;
                    this.m_sourceDatasource.Value = null;
                    isDatasourceFlag = true;
                }

                this.m_ComboBoxSourceDatasouce.Remove(datasource);

                if (this.m_ComboBoxResultDatasouce.SelectedDatasource == datasource)
                {
                    this.m_TextBoxResultDataset.Datasoruce = null;
                    isDatasourceFlag = true;
                }

                if (isDatasourceFlag)
                {
                    // Only a Ready step drops to UnReady; Failed, Finished or other states are
                    // left unchanged.
                    this.Process.State = this.Process.State == State.Ready ? State.UnReady : this.Process.State;
                }

                this.m_ComboBoxResultDatasouce.Remove(datasource);
            }
        }

        /// <summary>
        /// With an active pass-on, the dataset combo is rebuilt from the source datasource and the
        /// passed-on grid is shown again. Otherwise, a single added grid of the selected source
        /// datasource is inserted, or a removed dataset is dropped by name. In both cases, the name
        /// box is then rebound to the result datasource.
        /// </summary>
        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            try
            {
                // 随着数据源的改变，方向栅格数据源也可能改变，将数据集ComboBox对应修改
                NodeParameter parameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
                if ((parameter != null) && (parameter.ProcessNode.State == State.Ready)
                    && (parameter.Caption != String.Empty))
                {
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
                    this.m_ComboBoxSourceDataset.Datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                    this.m_ComboBoxSourceDataset.SetPassOnDataset(parameter.Caption, DatasetType.Grid);
                    if (m_directionGrid.Value != null)
                    {
                        this.m_ComboBoxSourceDataset.SelectedDataset = m_directionGrid.Value as DatasetGrid;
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
                        Datasource srcDatasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                        if ((srcDatasource != null) && srcDatasource.Datasets.Contains(datasetName))
                        {
                            Dataset dataset = srcDatasource.Datasets[datasetName];
                            // Only grids join the combo, matching the grid-only filter set in the
                            // constructor.
                            if (dataset.Type == DatasetType.Grid)
                            {
                                this.m_ComboBoxSourceDataset.Add(dataset);
                            }
                        }
                    }
                    else
                    {
                        this.m_ComboBoxSourceDataset.Remove(datasetName);
                    }
                }
                m_TextBoxResultDataset.Datasoruce = m_ComboBoxResultDatasouce.SelectedDatasource;
                if (m_ComboBoxResultDatasouce.SelectedDatasource != null)
                {
                    // The requested name is made unique against the result datasource, since the
                    // added dataset may now hold the typed name.
                    m_resultGridName = m_ComboBoxResultDatasouce.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_TextBoxResultDataset.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The analysis percentage is forwarded to the base class's progress display.
        /// </summary>
        private void HydrologyAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            base.RefreshProgress(e.Percent);
        }

        /// <summary>
        /// After the localized texts are applied, selections are restored from the parameter
        /// values. Auto-selection is turned off only when the restored source datasource is the one
        /// passed on by a Ready predecessor, so its passed-on grid choice is kept. The name box
        /// falls back to BasinResult when m_resultGridName is empty.
        /// </summary>
        private void NodeBasin_Load(object sender, EventArgs e)
        {
            InitializeResources();
            //当传入参数有对应的控件时，相应控件进行刷新
            if (this.m_sourceDatasource.Value != null)
            {
                this.m_ComboBoxSourceDatasouce.SelectedDatasource = SourceDatasource.Value as Datasource;

                NodeParameter parameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_sourceDatasource.ID);
                if (parameter != null && parameter.ProcessNode.State == State.Ready && this.m_ComboBoxSourceDatasouce.SelectedDatasource == parameter.Value as Datasource)
                {
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
                }
                else
                {
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = true;
                }
                this.m_ComboBoxSourceDataset.Datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
            }

            if (this.m_targetDatasource.Value != null)
            {
                this.m_ComboBoxResultDatasouce.SelectedDatasource = this.m_targetDatasource.Value as Datasource;
            }

            this.m_TextBoxResultDataset.ComboboxDatasource = this.m_ComboBoxResultDatasouce;
            if (!string.IsNullOrEmpty(m_resultGridName))
            {
                m_TextBoxResultDataset.Text = m_resultGridName;
            }
            else
            {
                this.m_TextBoxResultDataset.Text = "BasinResult";
            }
        }

        /// <summary>
        /// Only a non-null selection is copied into the target parameter, so a cleared combo leaves
        /// the last datasource in place.
        /// </summary>
        private void m_ComboBoxResultDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ComboBoxResultDatasouce.SelectedDatasource != null)
                {
                    this.m_targetDatasource.Value = this.m_ComboBoxResultDatasouce.SelectedDatasource;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Information);
            }
        }

        /// <summary>
        /// Every edit updates the requested name and the output caption. Only an error-free name
        /// typed while the box has focus becomes the new default, so updates made in code, such as
        /// the one in Execute, leave the default unchanged.
        /// </summary>
        private void m_TextBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_resultGridName = this.m_TextBoxResultDataset.Text;
                m_basinGrid.Caption = m_resultGridName;
                if (m_TextBoxResultDataset.Focused && !m_TextBoxResultDataset.IsError)
                    m_defaultResultName = m_TextBoxResultDataset.Text;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Information);
            }
        }

        /// <summary>
        /// Choosing the datasource passed on by a Ready predecessor restores the pass-on view
        /// through UpdateSourceData, without writing the input parameter. Any other choice turns on
        /// auto-selection, rebinds the dataset combo and stores the datasource in the input
        /// parameter.
        /// </summary>
        private void m_ComboBoxSourceDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ComboBoxSourceDatasouce.SelectedDatasource != null)
                {
                    NodeParameter parameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_sourceDatasource.ID);
                    if (parameter != null && parameter.ProcessNode.State == State.Ready && this.m_ComboBoxSourceDatasouce.SelectedDatasource == parameter.Value as Datasource)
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
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Information);
            }
        }

        private void m_ComboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The as cast stores null when nothing is selected or the selection is not a grid.
                this.m_directionGrid.Value = this.m_ComboBoxSourceDataset.SelectedDataset as DatasetGrid;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Information);
            }
        }

        /// <summary>
        /// The designer container is disposed only when disposing from code and when one was
        /// created; the base class then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the source group sits above the result group, each 321 by 75 at x 12
        /// and y 3 and 84. The combos, name box and group boxes are anchored left and right, so
        /// they stretch with the control. The change handlers and Load are wired here, and the
        /// texts set here are placeholders that InitializeResources replaces on load.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_GroupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_TextBoxResultDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_ComboBoxResultDatasouce = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxDirectData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_ComboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_ComboBoxSourceDatasouce = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelSrcDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelSrcDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxResultData.SuspendLayout();
            this.m_GroupBoxDirectData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxResultData
            // 
            this.m_GroupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxResultData.Controls.Add(this.m_TextBoxResultDataset);
            this.m_GroupBoxResultData.Controls.Add(this.m_ComboBoxResultDatasouce);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelResultDatasource);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelResultDataset);
            this.m_GroupBoxResultData.Location = new System.Drawing.Point(12, 84);
            this.m_GroupBoxResultData.Name = "m_GroupBoxResultData";
            this.m_GroupBoxResultData.Size = new System.Drawing.Size(321, 75);
            this.m_GroupBoxResultData.TabIndex = 1;
            this.m_GroupBoxResultData.TabStop = false;
            this.m_GroupBoxResultData.Text = "ResultData";
            // 
            // m_TextBoxResultDataset
            // 
            this.m_TextBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBoxResultDataset.ComboboxDatasource = null;
            this.m_TextBoxResultDataset.Datasoruce = null;
            this.m_TextBoxResultDataset.Location = new System.Drawing.Point(100, 44);
            this.m_TextBoxResultDataset.Name = "m_TextBoxResultDataset";
            this.m_TextBoxResultDataset.Size = new System.Drawing.Size(215, 21);
            this.m_TextBoxResultDataset.TabIndex = 3;
            this.m_TextBoxResultDataset.TextChanged += new System.EventHandler(this.m_TextBoxResultDataset_TextChanged);
            // 
            // m_ComboBoxResultDatasouce
            // 
            this.m_ComboBoxResultDatasouce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxResultDatasouce.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxResultDatasouce.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxResultDatasouce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxResultDatasouce.FormattingEnabled = true;
            this.m_ComboBoxResultDatasouce.IncludeReadOnly = false;
            this.m_ComboBoxResultDatasouce.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxResultDatasouce.Name = "m_ComboBoxResultDatasouce";
            this.m_ComboBoxResultDatasouce.Size = new System.Drawing.Size(215, 22);
            this.m_ComboBoxResultDatasouce.TabIndex = 1;
            this.m_ComboBoxResultDatasouce.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxResultDatasouce_SelectedIndexChanged);
            // 
            // m_LabelResultDatasource
            // 
            this.m_LabelResultDatasource.AutoSize = true;
            this.m_LabelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelResultDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_LabelResultDatasource.Name = "m_LabelResultDatasource";
            this.m_LabelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelResultDatasource.TabIndex = 0;
            this.m_LabelResultDatasource.Text = "Datasource:";
            // 
            // m_LabelResultDataset
            // 
            this.m_LabelResultDataset.AutoSize = true;
            this.m_LabelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelResultDataset.Location = new System.Drawing.Point(6, 48);
            this.m_LabelResultDataset.Name = "m_LabelResultDataset";
            this.m_LabelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelResultDataset.TabIndex = 2;
            this.m_LabelResultDataset.Text = "Dataset:";
            // 
            // m_GroupBoxDirectData
            // 
            this.m_GroupBoxDirectData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxDirectData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxDirectData.Controls.Add(this.m_ComboBoxSourceDataset);
            this.m_GroupBoxDirectData.Controls.Add(this.m_ComboBoxSourceDatasouce);
            this.m_GroupBoxDirectData.Controls.Add(this.m_LabelSrcDataset);
            this.m_GroupBoxDirectData.Controls.Add(this.m_LabelSrcDatasource);
            this.m_GroupBoxDirectData.Location = new System.Drawing.Point(12, 3);
            this.m_GroupBoxDirectData.Name = "m_GroupBoxDirectData";
            this.m_GroupBoxDirectData.Size = new System.Drawing.Size(321, 75);
            this.m_GroupBoxDirectData.TabIndex = 0;
            this.m_GroupBoxDirectData.TabStop = false;
            this.m_GroupBoxDirectData.Text = "SourceData";
            // 
            // m_ComboBoxSourceDataset
            // 
            this.m_ComboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSourceDataset.FormattingEnabled = true;
            this.m_ComboBoxSourceDataset.Information = "";
            this.m_ComboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_ComboBoxSourceDataset.Location = new System.Drawing.Point(100, 44);
            this.m_ComboBoxSourceDataset.Name = "m_ComboBoxSourceDataset";
            this.m_ComboBoxSourceDataset.Size = new System.Drawing.Size(215, 22);
            this.m_ComboBoxSourceDataset.TabIndex = 3;
            this.m_ComboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSourceDataset_SelectedIndexChanged);
            // 
            // m_ComboBoxSourceDatasouce
            // 
            this.m_ComboBoxSourceDatasouce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxSourceDatasouce.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxSourceDatasouce.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxSourceDatasouce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSourceDatasouce.FormattingEnabled = true;
            this.m_ComboBoxSourceDatasouce.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxSourceDatasouce.Name = "m_ComboBoxSourceDatasouce";
            this.m_ComboBoxSourceDatasouce.Size = new System.Drawing.Size(215, 22);
            this.m_ComboBoxSourceDatasouce.TabIndex = 1;
            this.m_ComboBoxSourceDatasouce.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSourceDatasouce_SelectedIndexChanged);
            // 
            // m_LabelSrcDataset
            // 
            this.m_LabelSrcDataset.AutoSize = true;
            this.m_LabelSrcDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSrcDataset.Location = new System.Drawing.Point(6, 49);
            this.m_LabelSrcDataset.Name = "m_LabelSrcDataset";
            this.m_LabelSrcDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelSrcDataset.TabIndex = 2;
            this.m_LabelSrcDataset.Text = "Dataset:";
            // 
            // m_LabelSrcDatasource
            // 
            this.m_LabelSrcDatasource.AutoSize = true;
            this.m_LabelSrcDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSrcDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_LabelSrcDatasource.Name = "m_LabelSrcDatasource";
            this.m_LabelSrcDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelSrcDatasource.TabIndex = 0;
            this.m_LabelSrcDatasource.Text = "Datasource:";
            // 
            // ControlProcessBasin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_GroupBoxResultData);
            this.Controls.Add(this.m_GroupBoxDirectData);
            this.Name = "ControlProcessBasin";
            this.Size = new System.Drawing.Size(345, 164);
            this.Load += new System.EventHandler(this.NodeBasin_Load);
            this.m_GroupBoxResultData.ResumeLayout(false);
            this.m_GroupBoxResultData.PerformLayout();
            this.m_GroupBoxDirectData.ResumeLayout(false);
            this.m_GroupBoxDirectData.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
