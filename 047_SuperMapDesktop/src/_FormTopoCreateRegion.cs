/*
 * Runs a dialog that builds a region dataset from a line or network dataset through
 * TopologyProcessing.BuildRegions. Load fills the source and target datasource lists, and their
 * change events cascade into the dataset list, the default output name and the OK button state.
 * The error text on the output name box doubles as the validity flag that SetOKButtonEnabled
 * reads. A shared _FormTopologyProcessingSettings instance holds the advanced tolerances and
 * filters, and DoCreate reads them when it builds the options. OK runs DoCreate through a progress
 * form, and a handler on the static Stepped event passes progress and cancel requests through.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Data.Topology;
using SuperMap.Mapping;
using SuperMap.UI;

using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _FormTopoCreateRegion : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Its error string on the output name box is the only record of whether that name is
        /// acceptable, so SetOKButtonEnabled queries it instead of revalidating.
        /// </summary>
        private ErrorProvider m_errorProviderTargetDatasetName;
        /// <summary>
        /// The source dataset seen on the previous selection change, kept so that advanced
        /// tolerances are recomputed only when the selection really moves to a different dataset.
        /// </summary>
        private Dataset m_preSelectedDataset;
        /// <summary>
        /// A single advanced settings dialog that lives as long as this form, so tolerances, SQL
        /// filter and vertex filter dataset persist between openings and are read directly by
        /// DoCreate.
        /// </summary>
        private _FormTopologyProcessingSettings m_advanceForm;
        /// <summary>
        /// The generated default output name, cleared and rebuilt each time the target datasource
        /// changes.
        /// </summary>
        private string m_outputName = string.Empty;
        /// <summary>
        /// Set anew on each OK click and read by TopologyProcessing_Stepped; while it is null, any
        /// Stepped event is cancelled.
        /// </summary>
        private SuperMap.Desktop.UI.FormProgressAsyn<bool> m_progressForm;

        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.UIButton m_buttonCancle;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTargetData;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDataset;
        private SuperMap.Desktop.UI.UITextBox m_textBoxTargetDataset;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResultInMap;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxTopoPretreatment;
        private SuperMap.Desktop.UI.UIButton m_buttonTopoSettings;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTargetDatasource;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTopoProcessing;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCleanOvershoots;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCleanUndershoots;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIntersectLines;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCleanIndenticalVertices;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCleanRepeatLines;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMergeNodes;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCleanPseudoNodes;

        public _FormTopoCreateRegion()
        {
            // The advanced form must exist before Load, because the dataset selection handler and
            // the overshoot and undershoot handlers dereference it without a null check.
            m_advanceForm = new _FormTopologyProcessingSettings();
            InitializeComponent();
            // Created after InitializeComponent and before Load; SetOKButtonEnabled and the name
            // validation both need it.
            m_errorProviderTargetDatasetName = new ErrorProvider();
        }

        private void _FormTopoLine_Load(object sender, EventArgs e)
        {
            // Order matters: labels first, then the datasource lists, whose selection events fill
            // the dataset list and output name, then all seven options are checked, and only then
            // is the OK state computed.
            InitializationResources();
            InitializationDatasourceComboBox();
            SetTopoOptionsChecked();
            SetOKButtonEnabled();
            // Attached after SetTopoOptionsChecked, so checking the boxes at load does not touch
            // the advanced tolerance boxes; their Enabled state follows these checkboxes only from
            // the user's first toggle on.
            this.m_checkBoxCleanOvershoots.CheckedChanged += new EventHandler(m_checkBoxCleanOvershoots_CheckedChanged);
            this.m_checkBoxCleanUndershoots.CheckedChanged += new EventHandler(m_checkBoxCleanUndershoots_CheckedChanged);
           
        }

        /// <summary>
        /// Keeps the undershoot tolerance input in the advanced dialog usable only while undershoot
        /// extension is selected.
        /// </summary>
        private void m_checkBoxCleanUndershoots_CheckedChanged(object sender, EventArgs e)
        {
            this.m_advanceForm.m_textBoxUndershootsTolerance.Enabled = this.m_checkBoxCleanUndershoots.Checked;
        }

        /// <summary>
        /// Keeps the overshoot tolerance input in the advanced dialog usable only while overshoot
        /// cleaning is selected.
        /// </summary>
        private void m_checkBoxCleanOvershoots_CheckedChanged(object sender, EventArgs e)
        {
            this.m_advanceForm.m_textBoxOvershootsTolerance.Enabled = this.m_checkBoxCleanOvershoots.Checked;
        }
               
        /// <summary>
        /// Replaces the designer's placeholder texts with localized resource strings; any failure
        /// is swallowed, which leaves the designer texts in place.
        /// </summary>
        private void InitializationResources()
        {
            try
            {
                this.Text = TopologyResources.String_TopoRegionTitle;
                this.m_labelSourceDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;
                this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
                this.m_labelTargetDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelTargetDataset.Text = Resources.String_Label_Dataset;
                this.m_groupBoxTargetData.Text = Resources.String_GroupBox_ResultData;
                this.m_buttonCancle.Text = Resources.String_Button_Cancel;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonTopoSettings.Text = Resources.String_Button_Advance;
                this.m_checkBoxTopoPretreatment.Text = TopologyResources.String_Topo_Build;
                // Help mode makes the pretreatment checkbox show the tip text set on the next
                // line.
                this.m_checkBoxTopoPretreatment.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.Help;
                this.m_checkBoxTopoPretreatment.InformationText = TopologyResources.String_TopoLineTipsInfo;
                this.m_checkBoxCleanPseudoNodes.Text = TopologyResources.String_CleanPseudoNodes;
                this.m_checkBoxMergeNodes.Text = TopologyResources.String_MergeAdjacentEndpoints;
                this.m_checkBoxIntersectLines.Text = TopologyResources.String_LinesIntersected;
                this.m_checkBoxCleanRepeatLines.Text = TopologyResources.String_CleanDuplicatedLines;
                this.m_checkBoxCleanOvershoots.Text = TopologyResources.String_CleanOvershoots;
                this.m_checkBoxCleanIndenticalVertices.Text = TopologyResources.String_RedundantVertices;
                this.m_checkBoxCleanUndershoots.Text = TopologyResources.String_CleanUndershoots;
                this.m_checkBoxShowResultInMap.Text = TopologyResources.String_TopoRegionShowResultInMap;
            }
            catch
            { 
                //do nothing
            }
        }

        /// <summary>
        /// Handles the process-wide Stepped event while DoCreate runs, forwarding each step's
        /// message, percent and remaining time to the progress form.
        /// </summary>
        private void TopologyProcessing_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }

                // Setting e.Cancel asks the topology engine to stop; this happens when the user
                // cancelled in the progress form or when no progress form exists to report to.
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Captured before the try so the finally block can close the source dataset after the
            // run, whatever the outcome.
            DatasetVector sourceDataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
            try
            {
                if (this.m_comboBoxSourceDataset.SelectedDataset != null && this.m_comboBoxTargetDatasource.SelectedDatasource != null && this.m_textBoxTargetDataset.Text != null)
                {
                    // An open source dataset has to be closed before processing; answering No
                    // aborts the whole operation, and no progress form is created.
                    if (sourceDataset != null && sourceDataset.IsOpen)
                    {
                        DialogResult dialogshow = MessageBox.Show(string.Format(TopologyResources.String_DatasetOpen,
                        sourceDataset.Name), UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo);
                        if (dialogshow == DialogResult.Yes)
                        {
                            sourceDataset.Close();
                        }
                        else
                        {
                            return;
                        }
                    }


                    this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                    Cursor = Cursors.WaitCursor;
                    // DoCreate runs under the progress form; only when DoWork reports true is the
                    // workspace tree refreshed for the target datasource and the dialog result
                    // set, which closes the form when it was shown with ShowDialog.
                    if (m_progressForm.DoWork(DoCreate))
                    {
                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxTargetDatasource.SelectedDatasource);

                        DialogResult = DialogResult.OK;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // The dataset may have been reopened during processing, so it is closed again here
                // on success, failure or exception alike.
                if (sourceDataset != null && sourceDataset.IsOpen)
                {
                    sourceDataset.Close();
                }               
            }
        }
                
        /// <summary>
        /// Builds the regions and returns true only when BuildRegions returned a dataset;
        /// exceptions are logged and yield false. FunctionStart is paired with FunctionSuccess or
        /// FunctionFailed, and an exception skips both.
        /// </summary>
        private bool DoCreate()
        {
            bool result = false;
            string strLog = string.Empty;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.topoLine);  
                //拓扑处理参数设置
                TopologyProcessingOptions options = null;
                DatasetVector sourceDataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector;  
                // Options are built only when pretreatment is on and at least one of the seven
                // operations is checked; otherwise options stays null and the overload without
                // options is used.
                if (this.m_checkBoxTopoPretreatment.Checked && !CheckAllTopoOptionsUnChecked())
                {
                    options = new TopologyProcessingOptions();
                    
                    // The arc filter comes from the SQL expression box of the advanced dialog, and
                    // the three tolerances on the lines below come from its numeric boxes.
                    options.ArcFilterString = this.m_advanceForm.m_textBoxSQLExpression.Text;
                    options.AreAdjacentEndpointsMerged = this.m_checkBoxMergeNodes.Checked;
                    options.AreDuplicatedLinesCleaned = this.m_checkBoxCleanRepeatLines.Checked;
                    options.AreLinesIntersected = this.m_checkBoxIntersectLines.Checked;
                    options.AreOvershootsCleaned = this.m_checkBoxCleanOvershoots.Checked;
                    options.ArePseudoNodesCleaned = this.m_checkBoxCleanPseudoNodes.Checked;
                    options.AreRedundantVerticesCleaned = this.m_checkBoxCleanIndenticalVertices.Checked;
                    options.AreUndershootsExtended = this.m_checkBoxCleanUndershoots.Checked;
                    // ArcAndVertex is the default filter mode; it is replaced below only when line
                    // intersection is requested.
                    options.FilterMode = ArcAndVertexFilterMode.ArcAndVertex;
                    options.OvershootsTolerance = this.m_advanceForm.m_textBoxOvershootsTolerance.Value;
                    options.UndershootsTolerance = this.m_advanceForm.m_textBoxUndershootsTolerance.Value;
                    options.VertexTolerance = this.m_advanceForm.m_textBoxVertexTolerance.Value;
                    // When a vertex filter dataset is picked in the advanced dialog, it is queried
                    // with an empty attribute filter and a dynamic cursor, and the resulting
                    // recordset goes into the options.
                    if (this.m_advanceForm.m_comboBoxVertexFilterDataSet.SelectedDataset != null)
                    {
                        QueryParameter parameter = new QueryParameter();
                        parameter.AttributeFilter = string.Empty;
                        parameter.CursorType = SuperMap.Data.CursorType.Dynamic;
                        options.VertexFilterRecordset = (this.m_advanceForm.m_comboBoxVertexFilterDataSet.SelectedDataset as DatasetVector).Query(parameter);
                    }
                   
                    // The filter mode depends on which filters exist. Intersect checked, SQL text
                    // of spaces only and no vertex dataset gives None; intersect checked with SQL
                    // text "SmID>5" gives ArcOrVertex; intersect unchecked keeps ArcAndVertex.
                    if (options.AreLinesIntersected)
                    {
                        if (string.IsNullOrEmpty(options.ArcFilterString.Trim()) && options.VertexFilterRecordset == null)
                        {
                            options.FilterMode = ArcAndVertexFilterMode.None;
                        }
                        else
                        {
                            options.FilterMode = ArcAndVertexFilterMode.ArcOrVertex;
                        }
                    }
                }

                //构造面执行拓扑处理
                TopologyProcessing.Stepped += new SteppedEventHandler(TopologyProcessing_Stepped);
                // Stepped is a static event, so the subscription above must be removed in the
                // finally block, or later runs would invoke this form's handler too.
                DatasetVector targetDataset;
                // Wall-clock time around BuildRegions only, reported in seconds in the success
                // message.
                DateTime begintime = DateTime.Now;
                if (options != null)
                {
                    targetDataset = TopologyProcessing.BuildRegions(sourceDataset, this.m_comboBoxTargetDatasource.SelectedDatasource,
                        this.m_textBoxTargetDataset.Text, options);
                }
                else
                {
                    targetDataset = TopologyProcessing.BuildRegions(sourceDataset, this.m_comboBoxTargetDatasource.SelectedDatasource,
                        this.m_textBoxTargetDataset.Text);
                }
                double time = (DateTime.Now - begintime).TotalSeconds;

                // A null result is treated as failure, and in that case no success message is
                // written.
                if (targetDataset != null)
                {
                    result = true;
                    strLog = string.Format(TopologyResources.String_TopoRegionSucceed, this.m_textBoxTargetDataset.Text, targetDataset.RecordCount, time);
                    // The checkbox is hidden by InitializeComponent, so this branch runs only if
                    // something else sets Checked; it opens a new map window and adds the result
                    // as a layer.
                    if (this.m_checkBoxShowResultInMap.Checked)
                    {
                        IFormMap mapWindow = Application.ActiveApplication.CreateMapWindow();
                        (mapWindow as Form).Text = TopologyResources.String_TopoRegionTitle;
                        Map map = mapWindow.MapControl.Map;
                        map.Layers.Add(targetDataset, true);
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.topoLine);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.topoLine);
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.topoLine);
            }
            finally
            {
                // A new delegate for the same target and method compares equal to the subscribed
                // one, so this removal detaches the handler added earlier.
                TopologyProcessing.Stepped -= new SteppedEventHandler(TopologyProcessing_Stepped);
            }
            // The success message is written after the handler is detached; strLog is filled only
            // when a result dataset was returned.
            if (!string.IsNullOrEmpty(strLog))
            {                
                Application.ActiveApplication.Output.Output(strLog, InfoType.Information);
            }

            return result;
        }

        /// <summary>
        /// A new source datasource resets the advanced dialog's vertex filter list and refills the
        /// dataset list; with no line or network dataset available, pretreatment and all its option
        /// controls are disabled.
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (this.m_comboBoxSourceDatasource.SelectedIndex > -1)
            {
                if (this.m_advanceForm != null)
                {
                    this.m_advanceForm.ResetComboBox(m_comboBoxSourceDatasource.SelectedDatasource);
                }
                InitializationDatasetsComboBox(this.m_comboBoxSourceDatasource.SelectedDatasource);
                if (this.m_comboBoxSourceDataset.Items.Count <= 0)
                {
                    this.m_checkBoxTopoPretreatment.Enabled = false;
                    SetTopoOptionsControlsEnabled();
                }
            }
        }

        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the generated name first ensures a stale suffix from the previous
            // datasource is never reused.
            this.m_outputName = string.Empty;
            SetOKButtonEnabled();           
            Datasource outputDatasource = this.m_comboBoxTargetDatasource.SelectedDatasource;           
            // A new name is generated only when the box is empty or still holds a BuildRegion
            // name, so a name the user typed survives a change of target datasource.
            if (string.IsNullOrEmpty(this.m_textBoxTargetDataset.Text) || this.m_textBoxTargetDataset.Text.Contains("BuildRegion"))
            {
                int count = 1;
                if (outputDatasource != null)
                {
                    // The suffix comes from the last BuildRegion dataset in collection order, not
                    // from the highest one. For "BuildRegion_3" the text after the first
                    // underscore is "3", so count is 4 and the name becomes "BuildRegion_4".
                    for (int i = 0; i < outputDatasource.Datasets.Count; i++)
                    {
                        string name = outputDatasource.Datasets[i].Name;
                        if (name.Contains("BuildRegion"))
                        {
                            try
                            {
                                // For a plain "BuildRegion", IndexOf returns -1, Substring(0) is
                                // the whole name, and the conversion throws, so count falls back
                                // to 1 and the name becomes "BuildRegion_1".
                                count = Convert.ToInt32(name.Substring(name.IndexOf('_') + 1)) + 1;
                            }
                            catch
                            {
                                count = 1;
                            }
                            this.m_outputName = "BuildRegion_" + count.ToString();
                        }
                    }
                    // No BuildRegion dataset exists in the target, so the plain base name is used.
                    // Assigning the text fires TextChanged, which validates the name.
                    if (string.IsNullOrEmpty(this.m_outputName))
                    {
                        this.m_outputName = "BuildRegion";
                    }
                    this.m_textBoxTargetDataset.Text = this.m_outputName;                    
                }
            }
        }

        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Tolerances are recomputed from the newly selected dataset only when it differs
                // from the previous one, so reselecting the same dataset keeps the user's edits in
                // the advanced dialog.
                if (this.m_comboBoxSourceDataset.SelectedDataset != null && this.m_comboBoxSourceDataset.SelectedDataset != m_preSelectedDataset && this.m_advanceForm != null)
                {
                    this.m_advanceForm.ResetTolerance(this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector);
                }
                this.m_preSelectedDataset = this.m_comboBoxSourceDataset.SelectedDataset;
                // The advanced dialog is always told the current source dataset, even when it is
                // null or not a vector dataset.
                this.m_advanceForm.TargetDataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector;

                SetOKButtonEnabled();
                SetTopoOptionsControlsEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializationDatasetsComboBox(Datasource datasource)
        {
            try
            {
                // Only line and network datasets are listed, because regions are built from their
                // lines.
                this.m_comboBoxSourceDataset.Items.Clear();             

                Datasource sourceDatasource = datasource;
                foreach (Dataset dataset in sourceDatasource.Datasets)
                {
                    //线、网络数据集
                    if (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Network)
                    {
                        this.m_comboBoxSourceDataset.Add(dataset);
                    }                    
                }
                
                Dataset newPreSelectedDataset = null;
                // The first active line or network dataset is preferred as the selection;
                // otherwise the first listed item is used, and with no candidates OK is disabled.
                if (Application.ActiveDatasets.Length > 0)
                {
                    //激活数据集列表中第一个线或网络数据集
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        if (dataset.Type == DatasetType.Network || dataset.Type == DatasetType.Line)
                        {
                            newPreSelectedDataset = dataset;
                            break;
                        }
                    }
                }
                if (newPreSelectedDataset != null)
                {
                    this.m_comboBoxSourceDataset.SelectedDataset = newPreSelectedDataset;
                }
                else if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    this.m_comboBoxSourceDataset.SelectedIndex = 0;
                }
                else
                {
                    this.m_buttonOK.Enabled = false;
                }
                // Changing Enabled raises EnabledChanged, which in turn refreshes the option
                // controls through SetTopoOptionsControlsEnabled.
                this.m_checkBoxTopoPretreatment.Enabled = this.m_comboBoxSourceDataset.Items.Count > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializationDatasourceComboBox()
        {
            try
            {
                this.m_comboBoxSourceDatasource.Items.Clear();
                this.m_comboBoxTargetDatasource.Items.Clear();

                // The first active datasource, matched by alias, is preselected in both lists; an
                // empty alias means no active datasource, and the first item is then selected
                // instead.
                string activeDatasourceName = Application.ActiveDatasources.Length > 0 ? Application.ActiveDatasources[0].Alias : string.Empty;
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    this.m_comboBoxSourceDatasource.Add(datasource);
                    if (datasource.Alias == activeDatasourceName)
                    {
                        this.m_comboBoxSourceDatasource.SelectedDatasource = datasource;
                    }
                    // Read-only datasources can be a source but never a target, since the result
                    // dataset must be written there.
                    if (!datasource.IsReadOnly)
                    {
                        this.m_comboBoxTargetDatasource.Add(datasource);
                        if (datasource.Alias == activeDatasourceName)
                        {
                            this.m_comboBoxTargetDatasource.SelectedDatasource = datasource;
                        }
                    }
                }
                if (this.m_comboBoxSourceDatasource.Items.Count > 0 && this.m_comboBoxSourceDatasource.SelectedIndex < 0)
                {
                    this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                }
                if (this.m_comboBoxTargetDatasource.Items.Count > 0 && this.m_comboBoxTargetDatasource.SelectedIndex < 0)
                {
                    this.m_comboBoxTargetDatasource.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxTargetDataset_TextChanged(object sender, EventArgs e)
        {           
            Datasource outputDatasource = this.m_comboBoxTargetDatasource.SelectedDatasource;
            if (outputDatasource != null)
            {
                // A name is rejected when a dataset with that name already exists or the
                // datasource reports it as unavailable; the resulting error text is what keeps OK
                // disabled.
                if (outputDatasource.Datasets.Contains(this.m_textBoxTargetDataset.Text ) || !outputDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxTargetDataset.Text))
                {
                    this.m_errorProviderTargetDatasetName.SetError(this.m_textBoxTargetDataset, TopologyResources.String_ErrorName);
                    this.m_errorProviderTargetDatasetName.SetIconAlignment(this.m_textBoxTargetDataset, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    this.m_errorProviderTargetDatasetName.Clear();
                }
            }
            SetOKButtonEnabled();
        }

        /// <summary>
        /// OK is enabled only when three conditions hold: the output name has no error, a source
        /// dataset is selected and a target datasource is selected.
        /// </summary>
        private void SetOKButtonEnabled()
        {
            if (string.IsNullOrEmpty(this.m_errorProviderTargetDatasetName.GetError(this.m_textBoxTargetDataset))
                && this.m_comboBoxSourceDataset.SelectedDataset != null  && this.m_comboBoxTargetDatasource.SelectedDatasource != null)
            {
                this.m_buttonOK.Enabled = true;
            }
            else
            { 
                this.m_buttonOK.Enabled = false;
            }
        }

        private void m_checkBoxTopoPretreatment_CheckedChanged(object sender, EventArgs e)
        {
            SetTopoOptionsControlsEnabled();
        }

        /// <summary>
        /// Opens the advanced dialog only when the selection is a vector dataset; the dialog is
        /// recreated and reseeded only if it has been cleared.
        /// </summary>
        private void m_buttonTopoSettings_Click(object sender, EventArgs e)
        {
            DatasetVector sourceDataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
            if (sourceDataset != null)
            {
                if (this.m_advanceForm == null)
                {
                    this.m_advanceForm = new _FormTopologyProcessingSettings();
                    this.m_advanceForm.ResetComboBox(this.m_comboBoxSourceDatasource.SelectedDatasource);
                    this.m_advanceForm.ResetTolerance(sourceDataset);
                }
                this.m_advanceForm.ShowDialog();
            }
        }

        /// <summary>
        /// Returns true when none of the seven operation checkboxes is checked, which makes
        /// DoCreate skip building options.
        /// </summary>
        private bool CheckAllTopoOptionsUnChecked()
        {
            bool allUnChecked = true;
            if (this.m_checkBoxCleanPseudoNodes.Checked || this.m_checkBoxMergeNodes.Checked ||
                this.m_checkBoxIntersectLines.Checked || this.m_checkBoxCleanRepeatLines.Checked ||
                this.m_checkBoxCleanOvershoots.Checked || this.m_checkBoxCleanIndenticalVertices.Checked ||
                this.m_checkBoxCleanUndershoots.Checked)
            {
                allUnChecked = false;
            }
            return allUnChecked;
        }

        /// <summary>
        /// All seven operations start checked, and the user unchecks the ones not wanted.
        /// </summary>
        private void SetTopoOptionsChecked()
        {
            bool isChecked = true;
            this.m_checkBoxCleanPseudoNodes.Checked = isChecked;
            this.m_checkBoxMergeNodes.Checked = isChecked;
            this.m_checkBoxCleanRepeatLines.Checked = isChecked;
            this.m_checkBoxCleanOvershoots.Checked = isChecked;
            this.m_checkBoxCleanUndershoots.Checked = isChecked;
            this.m_checkBoxIntersectLines.Checked = isChecked;
            this.m_checkBoxCleanIndenticalVertices.Checked = isChecked;
        }

        private void SetTopoOptionsControlsEnabled()
        {
            try
            {
                // Option controls are usable only when pretreatment is both checked and enabled;
                // disabling pretreatment because there are no datasets greys them out even while
                // it stays checked.
                bool isEnabled = this.m_checkBoxTopoPretreatment.Checked
                            && this.m_checkBoxTopoPretreatment.Enabled;
                this.m_checkBoxCleanPseudoNodes.Enabled = isEnabled;
                this.m_checkBoxMergeNodes.Enabled = isEnabled;
                this.m_checkBoxCleanRepeatLines.Enabled = isEnabled;
                this.m_checkBoxCleanOvershoots.Enabled = isEnabled;
                this.m_checkBoxCleanUndershoots.Enabled = isEnabled;
                this.m_checkBoxIntersectLines.Enabled = isEnabled;
                this.m_checkBoxCleanIndenticalVertices.Enabled = isEnabled;
                this.m_buttonTopoSettings.Enabled = isEnabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxTargetDataset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key as handled drops it, so any character contained in the
            // String_RegexString resource cannot be typed into the name box.
            e.Handled = TopologyResources.String_RegexString.Contains(e.KeyChar.ToString());
        }

        private void m_checkBoxTopoPretreatment_EnabledChanged(object sender, EventArgs e)
        {
            SetTopoOptionsControlsEnabled();
        }

        /// <summary>
        /// Standard designer disposal of the components container, followed by the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it creates and positions all controls and wires their events. The
        /// output name starts as "BuildRegion", the show-in-map box is hidden, and OK and Cancel
        /// act as the accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormTopoCreateRegion));
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxTopoPretreatment = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonTopoSettings = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancle = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxTargetData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_textBoxTargetDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTargetDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxShowResultInMap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxTopoProcessing = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxCleanOvershoots = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxCleanUndershoots = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIntersectLines = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxCleanIndenticalVertices = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxCleanRepeatLines = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMergeNodes = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxCleanPseudoNodes = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxTargetData.SuspendLayout();
            this.m_groupBoxTopoProcessing.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(261, 83);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(88, 54);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.SelectedDataset = null;
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(167, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(88, 22);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(167, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(12, 27);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(12, 58);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_checkBoxTopoPretreatment
            // 
            this.m_checkBoxTopoPretreatment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.m_checkBoxTopoPretreatment.AutoSize = true;
            this.m_checkBoxTopoPretreatment.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTopoPretreatment.Location = new System.Drawing.Point(19, 101);
            this.m_checkBoxTopoPretreatment.Name = "m_checkBoxTopoPretreatment";
            this.m_checkBoxTopoPretreatment.Size = new System.Drawing.Size(144, 16);
            this.m_checkBoxTopoPretreatment.TabIndex = 1;
            this.m_checkBoxTopoPretreatment.Text = "TopologyPretreatment";
            this.m_checkBoxTopoPretreatment.UseVisualStyleBackColor = true;
            this.m_checkBoxTopoPretreatment.CheckedChanged += new System.EventHandler(this.m_checkBoxTopoPretreatment_CheckedChanged);
            this.m_checkBoxTopoPretreatment.EnabledChanged += new System.EventHandler(this.m_checkBoxTopoPretreatment_EnabledChanged);
            // 
            // m_buttonTopoSettings
            // 
            this.m_buttonTopoSettings.Enabled = false;
            this.m_buttonTopoSettings.Location = new System.Drawing.Point(142, 88);
            this.m_buttonTopoSettings.Name = "m_buttonTopoSettings";
            this.m_buttonTopoSettings.Size = new System.Drawing.Size(75, 23);
            this.m_buttonTopoSettings.TabIndex = 7;
            this.m_buttonTopoSettings.Text = "Advance";
            this.m_buttonTopoSettings.UseVisualStyleBackColor = true;
            this.m_buttonTopoSettings.Click += new System.EventHandler(this.m_buttonTopoSettings_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(197, 318);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 5;
            this.m_buttonCancle.Text = "Cancle";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonOK.Location = new System.Drawing.Point(116, 318);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_groupBoxTargetData
            // 
            this.m_groupBoxTargetData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_groupBoxTargetData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_groupBoxTargetData.Controls.Add(this.m_textBoxTargetDataset);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasource);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDataset);
            this.m_groupBoxTargetData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_groupBoxTargetData.Location = new System.Drawing.Point(12, 226);
            this.m_groupBoxTargetData.Name = "m_groupBoxTargetData";
            this.m_groupBoxTargetData.Size = new System.Drawing.Size(261, 82);
            this.m_groupBoxTargetData.TabIndex = 3;
            this.m_groupBoxTargetData.TabStop = false;
            this.m_groupBoxTargetData.Text = "ResultData";
            // 
            // m_comboBoxTargetDatasource
            // 
            this.m_comboBoxTargetDatasource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.IncludeReadOnly = false;
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(88, 22);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.SelectedDatasource = null;
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(167, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 1;
            this.m_comboBoxTargetDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasource_SelectedIndexChanged);
            // 
            // m_textBoxTargetDataset
            // 
            this.m_textBoxTargetDataset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_textBoxTargetDataset.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxTargetDataset.Location = new System.Drawing.Point(88, 54);
            this.m_textBoxTargetDataset.Name = "m_textBoxTargetDataset";
            this.m_textBoxTargetDataset.Size = new System.Drawing.Size(167, 21);
            this.m_textBoxTargetDataset.TabIndex = 3;
            this.m_textBoxTargetDataset.Text = "BuildRegion";
            this.m_textBoxTargetDataset.TextChanged += new System.EventHandler(this.m_textBoxTargetDataset_TextChanged);
            this.m_textBoxTargetDataset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_textBoxTargetDataset_KeyPress);
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(12, 26);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelTargetDatasource.TabIndex = 0;
            this.m_labelTargetDatasource.Text = "Datasource:";
            // 
            // m_labelTargetDataset
            // 
            this.m_labelTargetDataset.AutoSize = true;
            this.m_labelTargetDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDataset.Location = new System.Drawing.Point(12, 57);
            this.m_labelTargetDataset.Name = "m_labelTargetDataset";
            this.m_labelTargetDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelTargetDataset.TabIndex = 2;
            this.m_labelTargetDataset.Text = "Dataset:";
            // 
            // m_checkBoxShowResultInMap
            // 
            this.m_checkBoxShowResultInMap.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.m_checkBoxShowResultInMap.AutoSize = true;
            this.m_checkBoxShowResultInMap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowResultInMap.Location = new System.Drawing.Point(12, 323);
            this.m_checkBoxShowResultInMap.Name = "m_checkBoxShowResultInMap";
            this.m_checkBoxShowResultInMap.Size = new System.Drawing.Size(150, 16);
            this.m_checkBoxShowResultInMap.TabIndex = 4;
            this.m_checkBoxShowResultInMap.Text = "ShowResultInMapWindow";
            this.m_checkBoxShowResultInMap.UseVisualStyleBackColor = true;
            this.m_checkBoxShowResultInMap.Visible = false;
            // 
            // m_groupBoxTopoProcessing
            // 
            this.m_groupBoxTopoProcessing.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_groupBoxTopoProcessing.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTopoProcessing.Controls.Add(this.m_checkBoxCleanOvershoots);
            this.m_groupBoxTopoProcessing.Controls.Add(this.m_checkBoxCleanUndershoots);
            this.m_groupBoxTopoProcessing.Controls.Add(this.m_checkBoxIntersectLines);
            this.m_groupBoxTopoProcessing.Controls.Add(this.m_buttonTopoSettings);
            this.m_groupBoxTopoProcessing.Controls.Add(this.m_checkBoxCleanIndenticalVertices);
            this.m_groupBoxTopoProcessing.Controls.Add(this.m_checkBoxCleanRepeatLines);
            this.m_groupBoxTopoProcessing.Controls.Add(this.m_checkBoxMergeNodes);
            this.m_groupBoxTopoProcessing.Controls.Add(this.m_checkBoxCleanPseudoNodes);
            this.m_groupBoxTopoProcessing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_groupBoxTopoProcessing.Location = new System.Drawing.Point(12, 101);
            this.m_groupBoxTopoProcessing.Name = "m_groupBoxTopoProcessing";
            this.m_groupBoxTopoProcessing.Size = new System.Drawing.Size(261, 119);
            this.m_groupBoxTopoProcessing.TabIndex = 2;
            this.m_groupBoxTopoProcessing.TabStop = false;
            // 
            // m_checkBoxCleanOvershoots
            // 
            this.m_checkBoxCleanOvershoots.AutoSize = true;
            this.m_checkBoxCleanOvershoots.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCleanOvershoots.Location = new System.Drawing.Point(12, 44);
            this.m_checkBoxCleanOvershoots.Name = "m_checkBoxCleanOvershoots";
            this.m_checkBoxCleanOvershoots.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxCleanOvershoots.TabIndex = 4;
            this.m_checkBoxCleanOvershoots.Text = "CleanOvershoots";
            this.m_checkBoxCleanOvershoots.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxCleanUndershoots
            // 
            this.m_checkBoxCleanUndershoots.AutoSize = true;
            this.m_checkBoxCleanUndershoots.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCleanUndershoots.Location = new System.Drawing.Point(142, 44);
            this.m_checkBoxCleanUndershoots.Name = "m_checkBoxCleanUndershoots";
            this.m_checkBoxCleanUndershoots.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxCleanUndershoots.TabIndex = 5;
            this.m_checkBoxCleanUndershoots.Text = "CleanUndershoots";
            this.m_checkBoxCleanUndershoots.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIntersectLines
            // 
            this.m_checkBoxIntersectLines.AutoSize = true;
            this.m_checkBoxIntersectLines.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIntersectLines.Location = new System.Drawing.Point(12, 22);
            this.m_checkBoxIntersectLines.Name = "m_checkBoxIntersectLines";
            this.m_checkBoxIntersectLines.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxIntersectLines.TabIndex = 6;
            this.m_checkBoxIntersectLines.Text = "LinesIntersected";
            this.m_checkBoxIntersectLines.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxCleanIndenticalVertices
            // 
            this.m_checkBoxCleanIndenticalVertices.AutoSize = true;
            this.m_checkBoxCleanIndenticalVertices.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCleanIndenticalVertices.Location = new System.Drawing.Point(142, 67);
            this.m_checkBoxCleanIndenticalVertices.Name = "m_checkBoxCleanIndenticalVertices";
            this.m_checkBoxCleanIndenticalVertices.Size = new System.Drawing.Size(156, 16);
            this.m_checkBoxCleanIndenticalVertices.TabIndex = 1;
            this.m_checkBoxCleanIndenticalVertices.Text = "CleanRedundantVertices";
            this.m_checkBoxCleanIndenticalVertices.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxCleanRepeatLines
            // 
            this.m_checkBoxCleanRepeatLines.AutoSize = true;
            this.m_checkBoxCleanRepeatLines.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCleanRepeatLines.Location = new System.Drawing.Point(142, 22);
            this.m_checkBoxCleanRepeatLines.Name = "m_checkBoxCleanRepeatLines";
            this.m_checkBoxCleanRepeatLines.Size = new System.Drawing.Size(144, 16);
            this.m_checkBoxCleanRepeatLines.TabIndex = 3;
            this.m_checkBoxCleanRepeatLines.Text = "CleanDuplicatedLines";
            this.m_checkBoxCleanRepeatLines.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxMergeNodes
            // 
            this.m_checkBoxMergeNodes.AutoSize = true;
            this.m_checkBoxMergeNodes.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMergeNodes.Location = new System.Drawing.Point(12, 91);
            this.m_checkBoxMergeNodes.Name = "m_checkBoxMergeNodes";
            this.m_checkBoxMergeNodes.Size = new System.Drawing.Size(156, 16);
            this.m_checkBoxMergeNodes.TabIndex = 2;
            this.m_checkBoxMergeNodes.Text = "MergeAdjacentEndpoints";
            this.m_checkBoxMergeNodes.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxCleanPseudoNodes
            // 
            this.m_checkBoxCleanPseudoNodes.AutoSize = true;
            this.m_checkBoxCleanPseudoNodes.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCleanPseudoNodes.Location = new System.Drawing.Point(12, 67);
            this.m_checkBoxCleanPseudoNodes.Name = "m_checkBoxCleanPseudoNodes";
            this.m_checkBoxCleanPseudoNodes.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxCleanPseudoNodes.TabIndex = 0;
            this.m_checkBoxCleanPseudoNodes.Text = "CleanPseudoNodes";
            this.m_checkBoxCleanPseudoNodes.UseVisualStyleBackColor = true;
            // 
            // _FormTopoCreateRegion
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(284, 353);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_checkBoxTopoPretreatment);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxTargetData);
            this.Controls.Add(this.m_groupBoxTopoProcessing);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.Controls.Add(this.m_checkBoxShowResultInMap);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTopoCreateRegion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CreateRegionFromLines";
            this.Load += new System.EventHandler(this._FormTopoLine_Load);
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxTargetData.ResumeLayout(false);
            this.m_groupBoxTargetData.PerformLayout();
            this.m_groupBoxTopoProcessing.ResumeLayout(false);
            this.m_groupBoxTopoProcessing.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
