/*
 * Dialog that builds a turn table from a network dataset. The user picks a source datasource and
 * one of its network datasets, an optional attribute filter, and a result datasource and dataset
 * name. Load fills the localized captions and proposes a free result name. The result name box and
 * the result datasource combo keep m_datasetName checked and switch the OK button on or off. The
 * OK click calls NetworkBuilder.CreateTurnTable and stores the outcome, which callers read through
 * TurnTable and Datasource after the dialog closes.
 */
using System;
using SuperMap.Data;
using SuperMap.Realspace;
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 自定义转弯对话框
    /// </summary>
    public partial class FormCreateTurnTable : UIForm
    {
        /// <summary>
        /// Result dataset name passed to CreateTurnTable. The result name box's TextChanged handler
        /// keeps it in step, and so do the two places that propose a free name.
        /// </summary>
        private string m_datasetName;
        private NetForm m_netForm;
        /// <summary>
        /// Outputs of the OK click, null until then. m_datasource is also set during Load when a
        /// result datasource is already selected.
        /// </summary>
        private DatasetVector m_resultDataset;
        private Datasource m_datasource;

        /// <summary>
        /// 自定义转弯对话框
        /// </summary>
        /// <param name="netForm">自定义分析窗口</param>
        internal FormCreateTurnTable(NetForm netForm)
        {
            InitializeComponent();
            // InitializeComponent declares the error provider but doesn't create it. It must exist
            // before Load assigns the result name text, because that assignment fires the
            // TextChanged handler that uses it.
            m_errorProvider = new ErrorProvider();
            m_datasetName = string.Empty;
            m_netForm = netForm;
            m_resultDataset = null;
            m_datasource = null;
        }

        /// <summary>
        /// 结果数据集
        /// </summary>
        public DatasetVector TurnTable
        {
            get
            {
                // Null until an OK click has produced a dataset. The OK button also closes the
                // dialog with DialogResult.OK, so a caller should test this for null rather than
                // rely on the dialog result alone.
                return m_resultDataset;
            }
        }

        /// <summary>
        /// 结果数据集数据源
        /// </summary>
        public Datasource Datasource
        {
            get
            {
                return m_datasource;
            }
        }

        #region events

        private void FormCreateTurnTablecs_Load(object sender, EventArgs e)
        {
            this.Text = NetworkAnalystResources.String_CteateTurnTable;
            this.m_groupBoxSouceData.Text = ControlsResources.String_GroupBox_SourceDataset;
            this.m_labelDatasource.Text = Resources.String_Label_Datasource;
            this.m_labelDataset.Text = Resources.String_Label_Dataset;
            this.m_labelNodesFilter.Text = NetworkAnalystResources.String_Label_Filter;
            this.m_groupBoxResultData.Text = ControlsResources.String_ExpressionBuilder_Result;
            this.m_labelResultDatasource.Text = Resources.String_Label_Datasource;
            this.m_labelResultDataset.Text = Resources.String_Label_Dataset;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;

            // Restricting the dataset combo to network datasets means the SelectedDataset read on
            // OK is either a network dataset or null.
            m_comboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Network };
            // Only when the result datasource combo already has a selection: suggests a result
            // name that is free in it, and points the source dataset list at that same datasource.
            if (m_comboBoxResultDatasource.SelectedDatasource != null)
            {
                // Assigning Text fires m_textBoxResultDataset_TextChanged, which checks the name
                // and updates m_datasetName before the next line sets it again.
                m_textBoxResultDataset.Text = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName("TurnTable");
                m_datasetName = m_textBoxResultDataset.Text;

                m_comboBoxSourceDataset.Datasource = m_comboBoxResultDatasource.SelectedDatasource;
                m_datasource = m_comboBoxResultDatasource.SelectedDatasource;
            }

            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NETWORKANALYST_CREATETURNTABLE);
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.NETWORKANALYST_CREATETURNTABLE);
                this.Cursor = Cursors.WaitCursor;

                Datasource resultDatasource = m_comboBoxResultDatasource.SelectedDatasource;
                DatasetVector nodeRegion = m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                // With no result datasource or no dataset selected, nothing is created, the run is
                // logged as failed, and m_resultDataset keeps its previous value.
                if (resultDatasource != null && nodeRegion != null)
                {
                    QueryParameter queryParamter = new QueryParameter();
                    // The filter text is passed as it is, even when empty, as the attribute filter
                    // for the selected network's records.
                    queryParamter.AttributeFilter = m_textBoxFilter.Text;
                    m_resultDataset = NetworkBuilder.CreateTurnTable(nodeRegion, queryParamter, resultDatasource, m_datasetName);
                    m_datasource = resultDatasource;

                    if (m_resultDataset != null)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.NETWORKANALYST_CREATETURNTABLE);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.NETWORKANALYST_CREATETURNTABLE);
                    }
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.NETWORKANALYST_CREATETURNTABLE);
                }
            }
            catch (Exception exception)
            {
                // Exceptions go to the application output instead of propagating, so the click
                // still completes and the dialog closes.
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.NETWORKANALYST_CREATETURNTABLE);
            }
            finally
            {
                // Runs on every path, so the wait cursor set above never stays.
                this.Cursor = Cursors.Default;
            }
        }

        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            // Clearing first resets any earlier error icon and disabled OK button on every edit.
            // For example, typing a name already used in the datasource shows the icon at the
            // box's left and disables OK; editing it to a free name clears both.
            m_errorProvider.Clear();
            m_buttonOK.Enabled = true;
            m_datasetName = m_textBoxResultDataset.Text;
            Datasource resultDatasource = m_comboBoxResultDatasource.SelectedDatasource;
            if (resultDatasource != null)
            {
                if (!resultDatasource.Datasets.IsAvailableDatasetName(m_datasetName))
                {
                    m_errorProvider.SetIconAlignment(m_textBoxResultDataset, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(m_textBoxResultDataset, NetworkAnalystResources.String_ErrorDatasetName);
                    m_buttonOK.Enabled = false;
                }
            }
        }

        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching the source datasource reloads the network dataset list from it. A null
            // selection leaves the list unchanged.
            if (m_comboBoxSourceDatasource.SelectedDatasource != null)
            {
                m_comboBoxSourceDataset.Datasource = m_comboBoxSourceDatasource.SelectedDatasource;
            }
        }

        private void m_buttonSetNodesFilter_Click(object sender, EventArgs e)
        {
            // Does nothing unless a dataset is selected and it has a ChildDataset. The expression
            // builder is given that child, so the filter is written against its fields. It starts
            // from the current filter text, and only an OK result replaces it.
            DatasetVector nodes = m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
            if (nodes != null && nodes.ChildDataset != null)
            {
                Dataset[] datasets = new Dataset[] { nodes.ChildDataset };
                UI.SQLExpressionForm expressionForm = new SuperMap.Desktop.UI.SQLExpressionForm(datasets);
                expressionForm.StartPosition = FormStartPosition.CenterScreen;
                expressionForm.SQLSentence = m_textBoxFilter.Text;
                if (expressionForm.ShowDialog() == DialogResult.OK)
                {
                    m_textBoxFilter.Text = expressionForm.SQLSentence;
                }
            }
        }

        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxResultDatasource.SelectedDatasource != null)
            {
                // Re-derives the name from the current one so that it stays available in the newly
                // chosen datasource. The Text assignment again runs the TextChanged check.
                m_textBoxResultDataset.Text = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_datasetName);
                m_datasetName = m_textBoxResultDataset.Text;
            }
        }

        #endregion
    }
}
