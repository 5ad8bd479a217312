using System;
using System.Drawing;
using SuperMap.Analyst.TerrainAnalyst;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The workflow's first step, fill sinks: a surface grid of a source datasource, filled into a new grid of the
    /// result datasource. The flow direction step reads its inputs from the two outputs (the result datasource and
    /// grid, ControlProcessFlowDirection.TransferParas).
    /// </summary>
    internal partial class ControlProcessFillSink : ControlProcessBase
    {
        private NodeParameter m_sourceDatasource;
        private NodeParameter m_surfaceGrid;
        private NodeParameter m_targetDatasource;
        private NodeParameter m_resultGrid;
        private string m_resultGridName;

        public ControlProcessFillSink()
        {
            InitializeComponent();
            m_originalControlSize = new Size(Size.Width, Size.Height);
            // Only grid datasets are offered as the surface.
            m_ComboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            m_resultGridName = "FillSinkResult";
            m_defaultResultName = "FillSinkResult";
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
                if (m_processContainer != null)
                {
                    m_sourceDatasource = NewParameter(ParameterType.Datasource, false);
                    m_sourceDatasource.Value = m_ComboBoxSourceDatasouce.SelectedDatasource;
                    m_surfaceGrid = NewParameter(ParameterType.Grid, false);
                    m_targetDatasource = NewParameter(ParameterType.Datasource, true);
                    m_targetDatasource.Value = m_ComboBoxResultDatasouce.SelectedDatasource;
                    m_resultGrid = NewParameter(ParameterType.Grid, true);
                    m_resultGrid.Caption = m_resultGridName;
                }
            }
        }

        /// <summary>
        /// 获取结果数据源参数
        /// </summary>
        public NodeParameter TargetDatasource
        {
            get
            {
                return m_targetDatasource;
            }
        }

        /// <summary>
        /// 获取填洼结果栅格参数
        /// </summary>
        public NodeParameter ResultGrid
        {
            get
            {
                return m_resultGrid;
            }
        }

        /// <summary>
        /// Ready with a source datasource and grid, a result datasource and a result name it can take.
        /// </summary>
        public override bool IsReady
        {
            get
            {
                return m_ComboBoxSourceDatasouce.SelectedDatasource != null && m_ComboBoxSourceDataset.SelectedDataset is DatasetGrid
                    && m_ComboBoxResultDatasouce.SelectedDatasource != null && !m_TextBoxResultDataset.IsError;
            }
        }

        private NodeParameter NewParameter(ParameterType type, bool isOutput)
        {
            NodeParameter parameter = new NodeParameter(m_processContainer.AvailableParaID);
            parameter.IsInput = !isOutput;
            parameter.IsOutput = isOutput;
            parameter.ProcessNode = m_process;
            parameter.Type = type;
            Application.ActiveApplication.ProcessManager.AddParameter(parameter);
            return parameter;
        }

        /// <summary>
        /// Fills the sinks of the surface grid into the result grid, which the next step takes over.
        /// </summary>
        protected override void Execute()
        {
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FillSink);
            string info = string.Empty;
            try
            {
                HydrologyAnalyst.Stepped += new SteppedEventHandler(HydrologyAnalyst_Stepped);
                DatasetGrid surfaceGrid = m_surfaceGrid.Value as DatasetGrid;
                Datasource targetDatasource = m_targetDatasource.Value as Datasource;
                if (surfaceGrid == null || targetDatasource == null)
                {
                    m_process.State = State.Failed;
                    m_process.ErrorText += SuperMap.Desktop.Properties.HydrologyAnalystResources.String_SourceDatasetIsNull;
                    Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Dialog);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FillSink);
                    return;
                }
                m_resultGridName = targetDatasource.Datasets.GetAvailableDatasetName(m_resultGridName);
                string resultName = m_resultGridName;
                DateTime start = DateTime.Now;
                DatasetGrid resultGrid = HydrologyAnalyst.FillSink(surfaceGrid, targetDatasource, resultName);
                double seconds = (DateTime.Now - start).TotalSeconds;
                if (resultGrid != null)
                {
                    m_process.State = State.Succeeded;
                    m_resultGrid.Caption = resultGrid.Name;
                    m_resultGrid.Value = resultGrid;
                    m_TextBoxResultDataset.Text = targetDatasource.Datasets.GetAvailableDatasetName(m_defaultResultName);
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(targetDatasource);
                    info = string.Format(SuperMap.Desktop.Properties.HydrologyAnalystResources.String_ExcuteSuccess, m_process.NodeText, resultName, seconds);
                    Application.ActiveApplication.Output.Output(info, InfoType.Dialog);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FillSink);
                }
                else
                {
                    m_process.State = State.Failed;
                    info = string.Format(SuperMap.Desktop.Properties.HydrologyAnalystResources.String_ExcuteFailed, m_process.NodeText);
                    Application.ActiveApplication.Output.Output(info, InfoType.Dialog);
                    m_process.ErrorText += info;
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FillSink);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FillSink);
                m_process.State = State.Failed;
                info = string.Format(SuperMap.Desktop.Properties.HydrologyAnalystResources.String_ExcuteFailed, m_process.NodeText);
                m_process.ErrorText += info + "（" + ex.Message + "）";
                Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Dialog);
            }
            finally
            {
                HydrologyAnalyst.Stepped -= new SteppedEventHandler(HydrologyAnalyst_Stepped);
                m_process.ProgressValue = 100;
                m_processContainer.Draw();
            }
        }

        private void HydrologyAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            RefreshProgress(e.Percent);
        }

        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
            if (isAdd)
            {
                m_ComboBoxSourceDatasouce.Add(datasource);
                m_ComboBoxResultDatasouce.Add(datasource);
            }
            else
            {
                if (m_ComboBoxSourceDatasouce.SelectedDatasource == datasource)
                {
                    m_ComboBoxSourceDataset.Datasource = null;
                    m_sourceDatasource.Value = null;
                }
                if (m_ComboBoxResultDatasouce.SelectedDatasource == datasource)
                {
                    m_TextBoxResultDataset.Datasoruce = null;
                }
                m_ComboBoxSourceDatasouce.Remove(datasource);
                m_ComboBoxResultDatasouce.Remove(datasource);
            }
        }

        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            try
            {
                Datasource datasource = m_ComboBoxSourceDatasouce.SelectedDatasource;
                if (!isAdd)
                {
                    m_ComboBoxSourceDataset.Remove(datasetName);
                }
                else if (datasource != null && datasource.Datasets.Contains(datasetName) && datasource.Datasets[datasetName].Type == DatasetType.Grid)
                {
                    m_ComboBoxSourceDataset.Add(datasource.Datasets[datasetName]);
                }
                m_TextBoxResultDataset.Datasoruce = m_ComboBoxResultDatasouce.SelectedDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void ControlProcessFillSink_Load(object sender, EventArgs e)
        {
            try
            {
                m_GroupBoxSourceData.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GroupBox_SourceDataset;
                m_LabelSrcDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                m_LabelSrcDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                m_GroupBoxResultData.Text = SuperMap.Desktop.Properties.CoreResources.String_Control_ResultData;
                m_LabelResultDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                m_LabelResultDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;

                m_ComboBoxSourceDataset.Datasource = m_ComboBoxSourceDatasouce.SelectedDatasource;
                m_TextBoxResultDataset.ComboboxDatasource = m_ComboBoxResultDatasouce;
                m_ComboBoxResultDatasouce.SelectedDatasource = m_targetDatasource.Value as Datasource;
                m_TextBoxResultDataset.Datasoruce = m_ComboBoxResultDatasouce.SelectedDatasource;
                m_TextBoxResultDataset.Text = m_resultGridName;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_ComboBoxSourceDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ComboBoxSourceDataset.Datasource = m_ComboBoxSourceDatasouce.SelectedDatasource;
            if (m_sourceDatasource != null)
            {
                m_sourceDatasource.Value = m_ComboBoxSourceDatasouce.SelectedDatasource;
            }
        }

        private void m_ComboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_surfaceGrid != null)
            {
                m_surfaceGrid.Value = m_ComboBoxSourceDataset.SelectedDataset as DatasetGrid;
            }
        }

        private void m_ComboBoxResultDatasouce_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_TextBoxResultDataset.Datasoruce = m_ComboBoxResultDatasouce.SelectedDatasource;
            if (m_targetDatasource != null)
            {
                m_targetDatasource.Value = m_ComboBoxResultDatasouce.SelectedDatasource;
            }
        }

        private void m_TextBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            m_resultGridName = m_TextBoxResultDataset.Text;
            if (m_resultGrid != null)
            {
                m_resultGrid.Caption = m_resultGridName;
            }
        }
    }
}
