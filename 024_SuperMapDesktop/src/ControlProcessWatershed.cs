/*
 * Provides the settings panel for one watershed step in a chain of processing nodes. The user
 * picks a flow-direction grid, a pour-point dataset (grid or point) with an optional attribute
 * filter, and a result datasource and name. Setting Process while a container is attached runs
 * InitializeParameters, which registers six node parameters with the process manager. The combo
 * handlers keep those parameters' values in step with the UI. When an upstream flow-direction or
 * pour-point node is linked, TransferParas maps its outputs onto these inputs, and IsReady,
 * UpdateSourceData and the dataset handlers decide for each input whether the passed-on value or
 * the user's own choice applies. Execute resolves the inputs, runs the hydrology watershed
 * analysis on a pour-point grid or on points read from the SMX/SMY fields, and reports the outcome
 * through the process state, the error text and the output window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Analyst.TerrainAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using HydrologyAnalyst = SuperMap.Analyst.TerrainAnalyst.HydrologyAnalyst;
using System.Drawing;
using System.Diagnostics;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 汇水区域操作控件
    /// </summary>
    internal partial class ControlProcessWatershed : ControlProcessBase
    {
        /// <summary>
        /// The first four node parameters are inputs and the last two are outputs, all created by
        /// InitializeParameters. Their IDs are the keys passed to
        /// ProcessManager.GetTransferParaByID to find a linked upstream value. Load, IsReady and
        /// the handlers all read them, so they must exist before any of these run.
        /// </summary>
        private NodeParameter m_directionDatasource;
        private NodeParameter m_directionGrid;
        private NodeParameter m_pourPointsDatasorce;
        private NodeParameter m_pourPointsDataset;
        private NodeParameter m_targetDatasource;
        private NodeParameter m_watershedGrid;
        /// <summary>
        /// Working name of the output grid. The result box's TextChanged handler keeps it equal to
        /// the box text. Execute overwrites it with a free name derived from m_defaultResultName
        /// before running.
        /// </summary>
        private string m_resultGridName;
        public ControlProcessWatershed()
        {
            InitializeComponent();
            // Captured after InitializeComponent, so it holds the designer size of 279 by 284.
            this.m_originalControlSize = new System.Drawing.Size(this.Size.Width, this.Size.Height);
            // Direction input must be a grid. The pour-point combo also admits point datasets,
            // which Execute handles through a separate coordinate path.
            this.m_ComboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            this.m_ComboBoxPourPointsDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid, DatasetType.Point };
            this.m_resultGridName = "WatershedResult";
            // Both names start equal. Execute builds the real output name from the default, and
            // the working name follows the text box.
            this.m_defaultResultName = "WatershedResult";
        }

        public override IProcess Process
        {
            get
            {
                return m_process;
            }
            set
            {
                m_process = value;
                // Parameters are only built when a container is already attached, because each one
                // takes its ID from m_processContainer.AvailableParaID. The container must
                // therefore be set before the process.
                if (m_processContainer != null)
                {
                    this.InitializeParameters();
                }
            }
        }

        /// <summary>
        /// Links this node to an upstream node. For a flow-direction node, its target datasource
        /// and result grid feed this node's direction inputs. For a pour-point node, its target
        /// datasource and pour-point grid feed the pour-point inputs. Any other process type is
        /// ignored.
        /// </summary>
        public override void TransferParas(IProcess PreProcessNode)
        {
            if (PreProcessNode.ProcessType == "FlowDirection")
            {
                // The as-cast yields null when the upstream node's control has another type, which
                // sends execution to the else branch.
                ControlProcessFlowDirection controlFlowDirection = PreProcessNode.ControlProcess as ControlProcessFlowDirection;
                if (controlFlowDirection != null)
                {
                    // AddTransferParas pairs this node's input ID with the upstream output ID.
                    // Later GetTransferParaByID calls made with the input ID read through this
                    // link.
                    Application.ActiveApplication.ProcessManager.AddTransferParas(this.DirectionDatasource.ID, controlFlowDirection.TargetDatasource.ID);
                    Application.ActiveApplication.ProcessManager.AddTransferParas(this.DirectionGrid.ID, controlFlowDirection.ResultGrid.ID);
                }
                else
                {
                    // Without a usable upstream control, both direction inputs fall back to the
                    // user's combo selections.
                    this.DirectionDatasource.GiveUpPassOn = true;
                    this.DirectionGrid.GiveUpPassOn = true;
                }
            }
            else if (PreProcessNode.ProcessType == "PourPoint")
            {
                ControlProcessPourPoint controlPourPoint = PreProcessNode.ControlProcess as ControlProcessPourPoint;
                if (controlPourPoint != null)
                {
                    Application.ActiveApplication.ProcessManager.AddTransferParas(this.PourPointsDatasorce.ID, controlPourPoint.TargetDatasource.ID);
                    Application.ActiveApplication.ProcessManager.AddTransferParas(this.PourPointsDataset.ID, controlPourPoint.PourPointGrid.ID);
                }
                else
                {
                    this.PourPointsDatasorce.GiveUpPassOn = true;
                    this.PourPointsDataset.GiveUpPassOn = true;
                }
            }
        }

        /// <summary>
        /// Plain accessors over the node parameter fields. Other nodes' controls read these (for
        /// example TargetDatasource and WatershedGrid) to wire transfers by ID.
        /// </summary>
        public NodeParameter DirectionDatasource
        {
            get
            {
                return m_directionDatasource;
            }
            set
            {
                m_directionDatasource = value;
            }
        }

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

        public NodeParameter PourPointsDatasorce
        {
            get
            {
                return m_pourPointsDatasorce;
            }
            set
            {
                m_pourPointsDatasorce = value;
            }
        }

        public NodeParameter PourPointsDataset
        {
            get
            {
                return m_pourPointsDataset;
            }
            set
            {
                m_pourPointsDataset = value;
            }
        }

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

        public NodeParameter WatershedGrid
        {
            get
            {
                return m_watershedGrid;
            }
            set
            {
                m_watershedGrid = value;
            }
        }

        /// <summary>
        /// Recomputes readiness on every read. As a side effect it settles GiveUpPassOn for each
        /// input. A transferred parameter stays in force only when it exists, its node is Ready,
        /// and the combo still matches it: the same datasource object, or the same dataset caption
        /// text. In every other case the user's own selection counts.
        /// </summary>
        public override bool IsReady
        {
            get
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Watershed);
                bool isReady = true;

                // 处理直接数据和临时数据
                NodeParameter direcDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionDatasource.ID);
                // Datasource matching is by reference. Choosing any other datasource in the combo
                // switches that input to the user's own value.
                if (direcDatasource != null && direcDatasource.ProcessNode.State == State.Ready &&
                this.m_ComboBoxSourceDatasouce.SelectedDatasource == direcDatasource.Value as Datasource)
                {
                    this.m_directionDatasource.GiveUpPassOn = false;
                }
                else
                {
                    this.m_directionDatasource.GiveUpPassOn = true;
                }

                NodeParameter directionGrid = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
                // The grid is matched by comparing the combo's selected text with the transferred
                // parameter's caption. If the two texts differ, the pass-on is turned off.
                if (directionGrid != null && directionGrid.ProcessNode.State == State.Ready &&
                    this.m_ComboBoxSourceDataset.SelectedText == directionGrid.Caption)
                {
                    this.m_directionGrid.GiveUpPassOn = false;
                }
                else
                {
                    this.m_directionGrid.GiveUpPassOn = true;
                }

                // 处理直接数据和临时数据
                NodeParameter pourPointsDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_pourPointsDatasorce.ID);
                if (pourPointsDatasource != null && pourPointsDatasource.ProcessNode.State == State.Ready &&
                this.m_ComboBoxPourPointsDatasource.SelectedDatasource == pourPointsDatasource.Value as Datasource)
                {
                    this.m_pourPointsDatasorce.GiveUpPassOn = false;
                }
                else
                {
                    this.m_pourPointsDatasorce.GiveUpPassOn = true;
                }

                NodeParameter pourPointsDataset = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_pourPointsDataset.ID);
                // Same rule for the pour-point dataset, again compared by caption text.
                if (pourPointsDataset != null && pourPointsDataset.ProcessNode.State == State.Ready &&
                    this.m_ComboBoxPourPointsDataset.SelectedText == pourPointsDataset.Caption)
                {
                    this.m_pourPointsDataset.GiveUpPassOn = false;
                }
                else
                {
                    this.m_pourPointsDataset.GiveUpPassOn = true;
                }

                // 处理结果参数
                if (this.m_ComboBoxSourceDatasouce.SelectedDatasource == null ||
                    (m_directionGrid.GiveUpPassOn && this.m_ComboBoxSourceDataset.SelectedDataset == null) ||
                    this.m_ComboBoxPourPointsDatasource.SelectedDatasource == null ||
                    (m_pourPointsDataset.GiveUpPassOn && this.m_ComboBoxPourPointsDataset.SelectedDataset == null) ||
                    this.m_ComboBoxResultDatasouce.SelectedDatasource == null ||
                    this.m_TextBoxResultDataset.IsError)
                {
                    // Not ready when any of these holds: a datasource combo is empty, the result
                    // name box reports an error, or a dataset combo is empty while its pass-on is
                    // abandoned. Example: a live upstream flow-direction grid (GiveUpPassOn false)
                    // lets the direction dataset combo stay empty without blocking readiness.
                    isReady = false;
                }
                return isReady;
            }
        }

        /// <summary>
        /// Creates and registers the four input and two output parameters. Each takes the next
        /// AvailableParaID from the container and points at the current process. The datasource
        /// parameters are seeded from the current combo selections. The dataset parameters start
        /// without a value; the dataset combo handlers fill them.
        /// </summary>
        private void InitializeParameters()
        {
            // 输入节点参数
            this.m_directionDatasource = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_directionDatasource.IsInput = true;
            this.m_directionDatasource.ProcessNode = this.m_process;
            this.m_directionDatasource.Type = ParameterType.Datasource;
            // Captures whatever the source datasource combo holds at this moment. Later changes
            // reach the parameter through the SelectedIndexChanged handler.
            this.m_directionDatasource.Value = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_directionDatasource);

            this.m_directionGrid = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_directionGrid.IsInput = true;
            this.m_directionGrid.ProcessNode = this.m_process;
            this.m_directionGrid.Type = ParameterType.DatasetGrid;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_directionGrid);

            this.m_pourPointsDatasorce = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_pourPointsDatasorce.IsInput = true;
            this.m_pourPointsDatasorce.ProcessNode = this.m_process;
            this.m_pourPointsDatasorce.Type = ParameterType.Datasource;
            this.m_pourPointsDatasorce.Value = this.m_ComboBoxPourPointsDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_pourPointsDatasorce);

            this.m_pourPointsDataset = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_pourPointsDataset.IsInput = true;
            this.m_pourPointsDataset.ProcessNode = this.m_process;
            this.m_pourPointsDataset.Type =ParameterType.DatasetGrid;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_pourPointsDataset);

            // 输出节点参数
            this.m_targetDatasource = new NodeParameter(this.m_processContainer.AvailableParaID);
            // Output parameters are the ones a downstream node links to through TransferParas on
            // its side.
            this.m_targetDatasource.IsOutput = true;
            this.m_targetDatasource.ProcessNode = this.m_process;
            this.m_targetDatasource.Type = ParameterType.Datasource;
            this.m_targetDatasource.Value = this.m_ComboBoxResultDatasouce.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_targetDatasource);
            // The result name box checks names against this datasource. Without it, the box cannot
            // validate the typed name.
            this.m_TextBoxResultDataset.Datasoruce = this.m_ComboBoxResultDatasouce.SelectedDatasource;

            this.m_watershedGrid = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_watershedGrid.IsOutput = true;
            this.m_watershedGrid.ProcessNode = this.m_process;
            // The caption of this output is kept equal to the result name by the text box handler,
            // so downstream nodes see the name the grid will be written under.
            this.m_watershedGrid.Type = ParameterType.DatasetGrid;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_watershedGrid);
        }

        /// <summary>
        /// 初始化资源以及资源变化更新事件
        /// </summary>
        private void InitializeResources()
        {
            // Called from Load, so these localized texts replace the designer's placeholder
            // captions before the user sees them.
            this.m_GroupBoxDirectData.Text = HydrologyAnalystResources.String_DirectData;
            this.m_LabelSrcDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
            this.m_LabelSrcDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;

            this.m_GroupBoxPourPointsData.Text = HydrologyAnalystResources.String_PourPointsData;
            this.m_LabelPourPointsDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
            this.m_LabelPourPointsDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;

            this.m_GroupBoxResultData.Text = SuperMap.Desktop.Properties.CoreResources.String_Control_ResultData;
            this.m_LabelResultDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
            this.m_LabelResultDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;

            this.m_labelFilter.Text = HydrologyAnalystResources.String_Filter;
        }

        /// <summary>
        /// Rebuilds the pour-point dataset list from the pour-point datasource combo. Only grid and
        /// point datasets are kept, and the first entry is selected when any were added. With no
        /// datasource selected, the list is left untouched. Exceptions are swallowed, leaving the
        /// list as far as the loop got.
        /// </summary>
        private void FillComboboxPourPintsDatasets(ComboBoxDataset comboBox, Datasource datasource)
        {
            try
            {
                if (this.m_ComboBoxPourPointsDatasource.SelectedDatasource != null)
                {
                    this.m_ComboBoxPourPointsDataset.Items.Clear();
                    foreach (Dataset dataset in this.m_ComboBoxPourPointsDatasource.SelectedDatasource.Datasets)
                    {
                        if (dataset.Type == DatasetType.Grid || dataset.Type == DatasetType.Point)
                        {
                            this.m_ComboBoxPourPointsDataset.Add(dataset);
                        }
                    }
                    if (this.m_ComboBoxPourPointsDataset.Items != null && this.m_ComboBoxPourPointsDataset.Items.Count > 0)
                    {
                        this.m_ComboBoxPourPointsDataset.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the given combo and refills it with the grid datasets of the datasource. A null
        /// datasource leaves it empty. An exception writes its stack trace to the output window
        /// instead of propagating.
        /// </summary>
        private void FillComboBoxDataset(ComboBoxDataset comboBox, Datasource datasource)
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
        /// Runs the watershed analysis. It subscribes to the analyst's progress event, resolves
        /// inputs from the combos or from transferred parameters, and reserves a free result name
        /// before validating. At most one analysis call runs. The grid overload is used when no
        /// pour-point dataset is selected (transferred grid) or the selected one is a grid. The
        /// point overload is used for a point dataset.
        /// </summary>
        protected override void Execute()
        {
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Watershed);
            string info = string.Empty;
            try
            {
                // Stepped is a static event on the analyst type, so it is detached in finally.
                // Otherwise this control would keep receiving progress from later analyses.
                HydrologyAnalyst.Stepped += new SteppedEventHandler(this.HydrologyAnalyst_Stepped);
                DatasetGrid watershedGrid = null;
                DatasetGrid directionGrid = this.GetDirectionGrid();
                DatasetGrid pourPointGrid = this.GetPourPointsGrid();
                DatasetVector pourPointVector = this.GetPourPointsVector();
                // Taken from the target parameter, which the result datasource handler keeps
                // current. If it is null, the next line throws and the catch block reports the
                // failure.
                Datasource resultDatasource = this.m_targetDatasource.Value as Datasource;
                // Returns a name not yet used in the datasource, based on the default. If the
                // default is still free, it is used unchanged.
                m_resultGridName = resultDatasource.Datasets.GetAvailableDatasetName(m_defaultResultName);
                string strResultName = this.m_resultGridName;

                // 先检查输入是否合法
                if (directionGrid == null && this.m_ComboBoxSourceDataset.SelectedDataset == null)
                {
                    // Fails only when neither a transferred nor a selected direction grid is
                    // available. ErrorText is appended to with +=, so messages from earlier runs
                    // remain.
                    this.m_process.State = State.Failed;
                    this.m_process.ErrorText += HydrologyAnalystResources.String_DirectionIsNull;
                    Application.ActiveApplication.Output.Output(this.m_process.ErrorText, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Watershed);
                }
                else if (pourPointGrid == null && this.m_ComboBoxPourPointsDataset.SelectedDataset == null)
                {
                    // Same check for pour points. A selected point dataset passes here even though
                    // pourPointGrid is null.
                    this.m_process.State = State.Failed;
                    this.m_process.ErrorText += HydrologyAnalystResources.String_PourPointsIsNull;
                    Application.ActiveApplication.Output.Output(this.m_process.ErrorText, InfoType.Information);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Watershed);
                }
                else
                {
                    // Duration in seconds of the analysis call alone, measured around each call
                    // and shown in the success message.
                    double time = 0;
                    // No selected pour-point dataset means the grid came from the transferred
                    // upstream parameter.
                    if (this.m_ComboBoxPourPointsDataset.SelectedDataset == null)
                    {
                        DateTime startTime = DateTime.Now;
                        watershedGrid = SuperMap.Analyst.TerrainAnalyst.HydrologyAnalyst.Watershed(directionGrid, pourPointGrid, resultDatasource, strResultName);
                        time = ((TimeSpan)(DateTime.Now - startTime)).TotalSeconds;
                    }
                    else
                    {
                        // The selected dataset's type chooses the overload. Grids go straight to
                        // the analysis; points are first turned into coordinates.
                        if (this.m_ComboBoxPourPointsDataset.SelectedDataset.Type == DatasetType.Grid)
                        {
                            DateTime startTime = DateTime.Now;
                            watershedGrid = SuperMap.Analyst.TerrainAnalyst.HydrologyAnalyst.Watershed(directionGrid, pourPointGrid, resultDatasource, strResultName);
                            time = ((TimeSpan)(DateTime.Now - startTime)).TotalSeconds;
                        }
                        else if (this.m_ComboBoxPourPointsDataset.SelectedDataset.Type == DatasetType.Point)
                        {
                            Point2Ds point2Ds = new Point2Ds();
                            Recordset recordset = null;
                            // An empty filter reads every record through a static cursor.
                            // Otherwise the text becomes the attribute filter of a query, so only
                            // matching pour points are used.
                            if (this.m_textBoxFilter.Text.Equals(string.Empty))
                            {
                                recordset = pourPointVector.GetRecordset(false, CursorType.Static);
                            }
                            else
                            {
                                QueryParameter parameter = new QueryParameter();
                                parameter.AttributeFilter = this.m_textBoxFilter.Text;
                                recordset = pourPointVector.Query(parameter);
                            }

                            if (recordset != null)
                            {
                                // The cursor is rewound first, then walked to EOF, adding one
                                // point per record whose coordinates parse.
                                recordset.MoveFirst();
                                while (!recordset.IsEOF)
                                {
                                    double x = 0;
                                    double y = 0;

                                    // Coordinates come from the SMX and SMY fields by parsing
                                    // their string form. A record where either value fails to
                                    // parse is skipped, so fewer points than records can reach the
                                    // analysis.
                                    if (Double.TryParse(recordset.GetFieldValue("SMX").ToString(), out x) &&
                                        Double.TryParse(recordset.GetFieldValue("SMY").ToString(), out y))
                                    {
                                        Point2D pt = new Point2D(x, y);
                                        point2Ds.Add(pt);
                                    }
                                    recordset.MoveNext();
                                }
                            }
                            // If the recordset was null, point2Ds stays empty and the analysis is
                            // still called with it.
                            DateTime startTime = DateTime.Now;
                            watershedGrid = SuperMap.Analyst.TerrainAnalyst.HydrologyAnalyst.Watershed(directionGrid, point2Ds, resultDatasource, this.m_resultGridName);
                            time = ((TimeSpan)(DateTime.Now - startTime)).TotalSeconds;

                        }
                    }

                    // The grid just written now occupies m_resultGridName, so this yields the next
                    // free name for a later run. Its TextChanged handler also updates the working
                    // name and the output caption.
                    this.m_TextBoxResultDataset.Text = resultDatasource.Datasets.GetAvailableDatasetName(this.m_resultGridName);
                    // A null result counts as failure even when no exception was thrown.
                    if (watershedGrid != null)
                    {
                        this.m_process.State = State.Finished;
                        // Refreshes the workspace tree so the new grid appears under the result
                        // datasource.
                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(resultDatasource);
                        // The format receives the operation name, the actual grid name and the
                        // elapsed seconds.
                        info = string.Format(HydrologyAnalystResources.String_ExcuteSuccess, HydrologyAnalystResources.String_Watershed, watershedGrid.Name, time);
                        Application.ActiveApplication.Output.Output(info, InfoType.Information);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Watershed);
                    }
                    else
                    {
                        this.m_process.State = State.Failed;
                        info = string.Format(HydrologyAnalystResources.String_ExcuteFailed, HydrologyAnalystResources.String_Watershed);
                        Application.ActiveApplication.Output.Output(info, InfoType.Information);
                        this.m_process.ErrorText += info;
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Watershed);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from input lookup, querying or the analysis marks the process
                // failed. The message is appended in parentheses to the error text, which is also
                // echoed to the output.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Watershed);
                this.m_process.State = State.Failed;
                info = string.Format(HydrologyAnalystResources.String_ExcuteFailed, HydrologyAnalystResources.String_Watershed);
                this.m_process.ErrorText += info + "（" + ex.Message + "）";
                Application.ActiveApplication.Output.Output(this.m_process.ErrorText, InfoType.Information);
            }
            finally
            {
                HydrologyAnalyst.Stepped -= new SteppedEventHandler(this.HydrologyAnalyst_Stepped);
                // Progress is forced to 100 on every outcome, then the container is redrawn to
                // show the final node state.
                this.m_process.ProgressValue = 100;
                this.m_processContainer.Draw();
            }
        }

        /// <summary>
        /// When a direction dataset is selected, the value comes from this node's own parameter,
        /// which the combo handler keeps in sync. Otherwise it falls back to the transferred
        /// upstream parameter, accepted only if it is typed as a grid and has a value. Returns null
        /// when neither source yields a grid.
        /// </summary>
        private DatasetGrid GetDirectionGrid()
        {
            DatasetGrid directionGrid = null;
            if (this.m_ComboBoxSourceDataset.SelectedDataset != null)
            {
                directionGrid = m_directionGrid.Value as DatasetGrid;
            }
            else
            {
                NodeParameter paraDataset = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
                if (paraDataset != null && paraDataset.Type == ParameterType.DatasetGrid && paraDataset.Value != null)
                {
                    directionGrid = paraDataset.Value as DatasetGrid;
                }
            }
            return directionGrid;
        }

        /// <summary>
        /// Same lookup as the direction grid. When the selected pour-point dataset is a point
        /// dataset, the as-cast yields null and Execute takes the point path instead.
        /// </summary>
        private DatasetGrid GetPourPointsGrid()
        {
            DatasetGrid pourPointsGrid = null;
            if (this.m_ComboBoxPourPointsDataset.SelectedDataset != null)
            {
                pourPointsGrid = m_pourPointsDataset.Value as DatasetGrid;
            }
            else
            {
                NodeParameter paraDataset = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_pourPointsDataset.ID);
                if (paraDataset != null && paraDataset.Type == ParameterType.DatasetGrid && paraDataset.Value != null)
                {
                    pourPointsGrid = paraDataset.Value as DatasetGrid;
                }
            }
            return pourPointsGrid;
        }

        /// <summary>
        /// Returns the selection as a vector only when it is a point dataset. Grids and an empty
        /// selection yield null.
        /// </summary>
        private DatasetVector GetPourPointsVector()
        {
            DatasetVector rasterVector = null;
            if (this.m_ComboBoxPourPointsDataset.SelectedDataset != null && this.m_ComboBoxPourPointsDataset.SelectedDataset.Type == DatasetType.Point)
            {
                rasterVector = this.m_ComboBoxPourPointsDataset.SelectedDataset as DatasetVector;
            }
            return rasterVector;
        }

        /// <summary>
        /// 更新源数据
        /// </summary>
        public override void UpdateSourceData()
        {
            // 处理方向栅格数据集不能为空的异常数据输入
            this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
            // Syncs the direction combos with the upstream node. A transferred datasource, when
            // present, becomes both the datasource selection and the source of the dataset list.
            // Auto-selection was turned off just before, unlike the manual-selection handler,
            // which turns it on.
            Datasource sourceDatasource = base.GetTransferDatasource(this.m_directionDatasource);
            if (sourceDatasource != null)
            {
                // 源数据源赋值
                this.m_ComboBoxSourceDatasouce.SelectedDatasource = sourceDatasource;
                this.m_ComboBoxSourceDataset.Datasource = sourceDatasource;
            }
            // 源数据集赋值
            NodeParameter direParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
            // With a live upstream grid (node Ready, non-empty caption), its caption is registered
            // through SetPassOnDataset. The own stored value is then selected if this node is
            // Ready, otherwise the first entry. Without a live upstream grid, only an existing own
            // value is re-selected.
            if (direParameter != null && direParameter.ProcessNode.State == State.Ready && direParameter.Caption != string.Empty)
            {
                this.m_ComboBoxSourceDataset.SetPassOnDataset(direParameter.Caption, DatasetType.Grid);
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
                if (this.m_directionGrid.Value != null)
                {
                    this.m_ComboBoxSourceDataset.SelectedDataset = this.m_directionGrid.Value as DatasetGrid;
                }
            }

            // 处理数据集不能为空的异常数据输入
            this.m_ComboBoxPourPointsDataset.AutoSelectActiveDataset = false;
            // Same sync for the pour-point datasource and its dataset list.
            Datasource pourPointsDatasource = base.GetTransferDatasource(this.m_pourPointsDatasorce);
            if (pourPointsDatasource != null)
            {
                this.m_ComboBoxPourPointsDatasource.SelectedDatasource = pourPointsDatasource;
                this.m_ComboBoxPourPointsDataset.Datasource = pourPointsDatasource;
            }

            // 处理数据集不能为空的异常数据输入
            NodeParameter pourPointsParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_pourPointsDataset.ID);
            // The passed-on pour-point entry is registered as a grid. The stored own value may be
            // a grid or a vector and is selected under its actual type.
            if (pourPointsParameter != null && pourPointsParameter.ProcessNode.State == State.Ready && pourPointsParameter.Caption != string.Empty)
            {
                this.m_ComboBoxPourPointsDataset.SetPassOnDataset(pourPointsParameter.Caption, DatasetType.Grid);
                if (this.m_pourPointsDataset.Value != null && this.m_pourPointsDataset.ProcessNode.State == State.Ready)
                {
                    if (this.m_pourPointsDataset.Value is DatasetGrid)
                    {
                        this.m_ComboBoxPourPointsDataset.SelectedDataset = this.m_pourPointsDataset.Value as DatasetGrid;
                    }
                    else if (this.m_pourPointsDataset.Value is DatasetVector)
                    {
                        this.m_ComboBoxPourPointsDataset.SelectedDataset = this.m_pourPointsDataset.Value as DatasetVector;
                    }
                }
                else
                {
                    // Falls back to the first entry when there is no stored value or this node is
                    // not Ready.
                    this.m_ComboBoxPourPointsDataset.SelectedIndex = 0;
                }
            }
            else
            {
                if (this.m_pourPointsDataset.Value != null)
                {
                    if (this.m_pourPointsDataset.Value is DatasetGrid)
                    {
                        this.m_ComboBoxPourPointsDataset.SelectedDataset = this.m_pourPointsDataset.Value as DatasetGrid;
                    }
                    else if (this.m_pourPointsDataset.Value is DatasetVector)
                    {
                        this.m_ComboBoxPourPointsDataset.SelectedDataset = this.m_pourPointsDataset.Value as DatasetVector;
                    }
                }
            }

            // 结果数据源于名称
            if (this.m_ComboBoxResultDatasouce.SelectedDatasource != null)
            {
                // Refreshes the name box to a free name based on the working name, so a name taken
                // meanwhile is not reused.
                this.m_TextBoxResultDataset.Text = this.m_ComboBoxResultDatasouce.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_resultGridName);
            }
        }

        /// <summary>
        /// 在数据源中添加或移除数据源
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="isAdd"></param>
        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
            // Keeps all three datasource combos in step with the workspace. On add, the datasource
            // is appended to each combo. On removal, each section whose selection was the removed
            // datasource is cleared first: its dataset list, parameter value or name box
            // datasource. If any section was cleared, a Ready process drops to UnReady and other
            // states are kept.
            if (isAdd)
            {
                this.m_ComboBoxSourceDatasouce.Add(datasource);
                this.m_ComboBoxPourPointsDatasource.Add(datasource);
                this.m_ComboBoxResultDatasouce.Add(datasource);
            }
            else
            {
                bool isChanged = false;
                // The selection is checked before Remove runs, because the check needs the
                // selection as it was while the item was still in the list.
                if (this.m_ComboBoxSourceDatasouce.SelectedDatasource == datasource)
                {
                    this.m_ComboBoxSourceDataset.Datasource = null;
                    this.m_directionDatasource.Value = null;
                    isChanged = true;
                }
                this.m_ComboBoxSourceDatasouce.Remove(datasource);

                if (this.m_ComboBoxPourPointsDatasource.SelectedDatasource == datasource)
                {
                    this.m_ComboBoxPourPointsDataset.Datasource = null;
                    this.m_pourPointsDatasorce.Value = null;
                    isChanged = true;
                }
                this.m_ComboBoxPourPointsDatasource.Remove(datasource);

                // The result section only clears the name box's datasource. The target parameter
                // keeps its value.
                if (this.m_ComboBoxResultDatasouce.SelectedDatasource == datasource)
                {
                    this.m_TextBoxResultDataset.Datasoruce = null;
                    isChanged = true;
                }
                if (isChanged)
                {
                    // Only Ready is downgraded. Failed, Finished and other states are left as they
                    // are.
                    this.Process.State = this.Process.State == State.Ready ? State.UnReady : this.Process.State;
                }
                this.m_ComboBoxResultDatasouce.Remove(datasource);
            }
        }

        /// <summary>
        /// Reacts to a dataset added or removed by name. For the direction and pour-point combos, a
        /// live upstream parameter takes priority: the list is reloaded from the selected
        /// datasource, the passed-on caption is registered, and the stored value or the first entry
        /// is selected. Otherwise an added dataset is appended if it belongs to the selected
        /// datasource and has an allowed type, and a removed one is dropped by name.
        /// </summary>
        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            try
            {
                NodeParameter directionGrid = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
                if (directionGrid != null && directionGrid.ProcessNode.State == State.Ready && directionGrid.Caption != string.Empty)
                {
                    // Auto-selection is disabled before reloading so the passed-on entry, not the
                    // active dataset, ends up selected.
                    this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
                    this.m_ComboBoxSourceDataset.Datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                    this.m_ComboBoxSourceDataset.SetPassOnDataset(directionGrid.Caption, DatasetType.Grid);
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
                    Datasource datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                    // The name only counts if it belongs to the currently selected datasource.
                    // Datasets added elsewhere leave the list unchanged.
                    if (datasource != null && datasource.Datasets.Contains(datasetName))
                    {
                        Dataset dataset = datasource.Datasets[datasetName];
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

                NodeParameter pourPointsGrids = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_pourPointsDataset.ID);
                if (pourPointsGrids != null && pourPointsGrids.ProcessNode.State == State.Ready && pourPointsGrids.Caption != string.Empty)
                {
                    this.m_ComboBoxPourPointsDataset.AutoSelectActiveDataset = false;
                    this.m_ComboBoxPourPointsDataset.Datasource = this.m_ComboBoxPourPointsDatasource.SelectedDatasource;
                    this.m_ComboBoxPourPointsDataset.SetPassOnDataset(pourPointsGrids.Caption, DatasetType.Grid);
                    // 设置为临时的值
                    if (this.m_pourPointsDataset.Value != null)
                    {
                        this.m_ComboBoxPourPointsDataset.SelectedDataset = this.m_pourPointsDataset.Value as DatasetGrid;
                    }
                    else
                    {
                        this.m_ComboBoxPourPointsDataset.SelectedIndex = 0;
                    }
                }
                else if (isAdd)
                {
                    Datasource datasource = this.m_ComboBoxPourPointsDatasource.SelectedDatasource;
                    if (datasource != null && datasource.Datasets.Contains(datasetName))
                    {
                        Dataset dataset = datasource.Datasets[datasetName];
                        // Pour points accept grid and point datasets, matching the constructor's
                        // filter on this combo.
                        if (dataset.Type == DatasetType.Grid || dataset.Type == DatasetType.Point)
                        {
                            this.m_ComboBoxPourPointsDataset.Add(dataset);
                        }
                    }
                }
                else
                {
                    this.m_ComboBoxPourPointsDataset.Remove(datasetName);
                }

                // Rebinds the name box in case the result datasource's contents changed, so its
                // duplicate check sees the new dataset set.
                this.m_TextBoxResultDataset.Datasoruce = this.m_ComboBoxResultDatasouce.SelectedDatasource;
                if (this.m_ComboBoxResultDatasouce.SelectedDatasource != null)
                {
                    // The working name becomes a free variant of the typed text, for example after
                    // a dataset with that exact name was added. The box text itself is not
                    // changed.
                    this.m_resultGridName = this.m_ComboBoxResultDatasouce.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_TextBoxResultDataset.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Forwards the analyst's percentage to the node's progress display. It is subscribed only
        /// while Execute runs.
        /// </summary>
        private void HydrologyAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            this.RefreshProgress(e.Percent);
        }

        private void NodeWatershed_Load(object sender, EventArgs e)
        {
            // Applies localized captions, then restores the stored datasource selections into the
            // combos.
            this.InitializeResources();

            if (this.m_directionDatasource.Value != null)
            {
                this.m_ComboBoxSourceDatasouce.SelectedDatasource = this.m_directionDatasource.Value as Datasource;
            }
            if (this.m_pourPointsDatasorce.Value != null)
            {
                this.m_ComboBoxPourPointsDatasource.SelectedDatasource = this.m_pourPointsDatasorce.Value as Datasource;
            }

            // 处理方向栅格数据集不能为空的异常数据输入
            NodeParameter pareDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionDatasource.ID);
            // Auto-selection of the active dataset is disabled only when the chosen datasource is
            // the one passed on from a Ready upstream node. The flag is set before Datasource is
            // assigned so the following fill honours it.
            if (pareDatasource != null && pareDatasource.ProcessNode.State == State.Ready &&
                this.m_ComboBoxSourceDatasouce.SelectedDatasource == pareDatasource.Value as Datasource)
            {
                this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = false;
            }
            else
            {
                this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = true;
            }
            this.m_ComboBoxSourceDataset.Datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;

            NodeParameter paPointsreDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_pourPointsDatasorce.ID);
            if (paPointsreDatasource != null && paPointsreDatasource.ProcessNode.State == State.Ready &&
                this.m_ComboBoxPourPointsDatasource.SelectedDatasource == paPointsreDatasource.Value as Datasource)
            {
                this.m_ComboBoxPourPointsDataset.AutoSelectActiveDataset = false;
            }
            else
            {
                this.m_ComboBoxPourPointsDataset.AutoSelectActiveDataset = true;
            }
            this.m_ComboBoxPourPointsDataset.Datasource = this.m_ComboBoxPourPointsDatasource.SelectedDatasource;

            // Binds the name box to the result datasource combo, then shows the working name, or
            // the literal default when the working name is empty.
            this.m_TextBoxResultDataset.ComboboxDatasource = this.m_ComboBoxResultDatasouce;
            if (!string.IsNullOrEmpty(m_resultGridName))
            {
                this.m_TextBoxResultDataset.Text = m_resultGridName;
            }
            else
            {
                this.m_TextBoxResultDataset.Text = "WatershedResult";
            }
        }

        /// <summary>
        /// On a manual datasource pick, if it matches the one passed on from a Ready upstream node,
        /// UpdateSourceData restores the linked selections. Otherwise the dataset combo
        /// auto-selects from the new datasource and the parameter takes the user's choice. A null
        /// selection changes nothing.
        /// </summary>
        private void m_ComboBoxSourceDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ComboBoxSourceDatasouce.SelectedDatasource != null)
                {
                    // 处理方向栅格数据集不能为空的异常数据输入
                    NodeParameter pareDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionDatasource.ID);
                    if (pareDatasource != null && pareDatasource.ProcessNode.State == State.Ready &&
                        this.m_ComboBoxSourceDatasouce.SelectedDatasource == pareDatasource.Value as Datasource)
                    {
                        this.UpdateSourceData();
                    }
                    else
                    {
                        this.m_ComboBoxSourceDataset.AutoSelectActiveDataset = true;
                        this.m_ComboBoxSourceDataset.Datasource = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                        // From here the direction datasource parameter holds the user's own
                        // choice. IsReady then sets GiveUpPassOn for this input because the
                        // datasource no longer matches.
                        this.m_directionDatasource.Value = this.m_ComboBoxSourceDatasouce.SelectedDatasource;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }

        private void m_ComboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the chosen grid. An empty or non-grid selection sets the parameter to
                // null.
                this.m_directionGrid.Value = this.m_ComboBoxSourceDataset.SelectedDataset as DatasetGrid;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }

        /// <summary>
        /// Same logic as the direction datasource handler, applied to the pour-point datasource,
        /// its dataset list and parameter.
        /// </summary>
        private void m_ComboBoxPourPointsDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ComboBoxPourPointsDatasource.SelectedDatasource != null)
                {
                    // 处理数据集不能为空的异常数据输入
                    NodeParameter pareDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_pourPointsDatasorce.ID);
                    if (pareDatasource != null && pareDatasource.ProcessNode.State == State.Ready &&
                        this.m_ComboBoxPourPointsDatasource.SelectedDatasource == pareDatasource.Value as Datasource)
                    {
                        this.UpdateSourceData();
                    }
                    else
                    {
                        this.m_ComboBoxPourPointsDataset.AutoSelectActiveDataset = true;
                        this.m_ComboBoxPourPointsDataset.Datasource = this.m_ComboBoxPourPointsDatasource.SelectedDatasource;
                        this.m_pourPointsDatasorce.Value = this.m_ComboBoxPourPointsDatasource.SelectedDatasource;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }

        private void m_ComboBoxPourPointsDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the selection as is, grid or point, so GetPourPointsGrid and
                // GetPourPointsVector can tell the two apart later.
                this.m_pourPointsDataset.Value = this.m_ComboBoxPourPointsDataset.SelectedDataset;
                if (this.m_ComboBoxPourPointsDataset.SelectedDataset != null)
                {
                    // The filter box and its button are enabled only for non-grid datasets,
                    // because Execute uses the filter only when reading point records.
                    if (this.m_ComboBoxPourPointsDataset.SelectedDataset.Type == DatasetType.Grid)
                    {
                        this.m_textBoxFilter.Enabled = false;
                        this.m_buttonGetFilter.Enabled = false;
                    }
                    else
                    {
                        this.m_textBoxFilter.Enabled = true;
                        this.m_buttonGetFilter.Enabled = true;
                    }
                }
                else
                {
                    // With no selection, both are disabled only when the direction grid's upstream
                    // parameter is live. Otherwise their state is left as it was.
                    NodeParameter direParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_directionGrid.ID);
                    if (direParameter != null && direParameter.ProcessNode.State == State.Ready && direParameter.Caption != string.Empty)
                    {
                        this.m_textBoxFilter.Enabled = false;
                        this.m_buttonGetFilter.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Points the name box and the target parameter at the newly chosen result datasource. A
        /// null selection leaves both unchanged.
        /// </summary>
        private void m_ComboBoxResultDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ComboBoxResultDatasouce.SelectedDatasource != null)
                {
                    this.m_TextBoxResultDataset.Datasoruce = this.m_ComboBoxResultDatasouce.SelectedDatasource;
                    this.m_targetDatasource.Value = this.m_ComboBoxResultDatasouce.SelectedDatasource;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }

        private void m_TextBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the working name and the output parameter's caption equal to the box text.
                this.m_resultGridName = this.m_TextBoxResultDataset.Text;
                this.m_watershedGrid.Caption = this.m_resultGridName;
                // Only text typed by the user (box focused) and without an error becomes the new
                // default that Execute builds its free name from. Programmatic updates, such as
                // the one after a run, leave the default unchanged.
                if (this.m_TextBoxResultDataset.Focused && !this.m_TextBoxResultDataset.IsError)
                {
                    this.m_defaultResultName = this.m_TextBoxResultDataset.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Opens the SQL expression dialog for the selected point dataset, pre-filled with the
        /// current filter. The filter text is replaced only when the dialog returns OK. For grids
        /// or no selection, nothing happens.
        /// </summary>
        private void m_buttonGetFilter_Click(object sender, EventArgs e)
        {
            if (this.m_ComboBoxPourPointsDataset.SelectedDataset != null && this.m_ComboBoxPourPointsDataset.SelectedDataset.Type == DatasetType.Point)
            {
                Dataset[] datasets = { this.m_ComboBoxPourPointsDataset.SelectedDataset };
                SQLExpressionForm form = new SQLExpressionForm(datasets);
                // The dialog is shown centred on the screen, not relative to the parent window.
                form.StartPosition = FormStartPosition.CenterScreen;
                form.SQLSentence = this.m_textBoxFilter.Text;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.m_textBoxFilter.Text = form.SQLSentence;
                }
            }
        }
    }
}
