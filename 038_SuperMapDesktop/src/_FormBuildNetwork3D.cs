/*
 * Dialog that builds a 3D network dataset from a Point3D dataset of nodes and a Line3D dataset of
 * edges, writing the result into a writable datasource. Choices cascade: picking a source
 * datasource fills its dataset combo, picking a dataset fills its integer-field combos, and each
 * chosen field name is copied into a string field that the build later reads. The OK button is
 * enabled only while both datasets and a result datasource are selected and the result name has no
 * error. OK runs DoBuild inside a progress form, and the builder's Stepped event reports progress
 * and carries cancellation back to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Realspace.NetworkAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Holds the current datasource selections and the chosen field names. All of this shared state
    /// is written by the event handlers and read by DoBuild.
    /// </summary>
    public class _FormBuildNetwork3D : UIForm
    {
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Default name fragments used to preselect fields, matched case-insensitively as
        /// substrings. For example, a field named "MyNodeID" contains "nodeid", so it would be
        /// preselected for the node ID. InitializeResources fills them in when they are empty.
        /// </summary>
        private string m_nodeIDField = string.Empty;
        private string m_edgeIDField = string.Empty;
        private string m_fromNodeField = string.Empty;
        private string m_toNodeField = string.Empty;

        private List<string> m_pointDatasetFields = new List<string>();
        private List<string> m_lineDatasetFields = new List<string>();

        /// <summary>
        /// The last datasource seen by each combo. Handlers compare by reference so that
        /// reselecting the same datasource does not rebuild its lists.
        /// </summary>
        private Datasource m_currentDatasourcePoint;
        private Datasource m_currentDatasourceLine;
        private Datasource m_currentResultDatasource;

        /// <summary>
        /// Base name for the result dataset. A result name that contains this base followed by "_"
        /// counts as generated, so it is regenerated from the base when the result datasource
        /// changes.
        /// </summary>
        private string m_resultNetwork = "ResultNetWork";
        /// <summary>
        /// Field names passed to NetworkBuilder3D.BuildNetwork. The Update*Field methods set them,
        /// and the field combos' SelectedIndexChanged handlers keep them in sync with later user
        /// picks.
        /// </summary>
        private string m_nodeID;
        private string m_edgeID;
        private string m_fnodeID;
        private string m_tnodeID;
        /// <summary>
        /// Created on each OK click and read by NetworkBuilder3D_Stepped. If this is null when a
        /// step is reported, the build is cancelled.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;

        /// <summary>
        /// The order here matters. Controls must exist before they are touched. Handlers are
        /// registered before the datasource combos are filled, so setting a selection cascades into
        /// the dataset and field lists. The default field fragments are set in InitializeResources
        /// before any field list is matched against them.
        /// </summary>
        public _FormBuildNetwork3D()
        {
            InitializeComponent();
            m_comboBoxDatasource.IncludeReadOnly = false;
            RegistEvent();
            InitializeResources();
            InitializeSourceDatasource();
            // Runs last. Selecting a result datasource raises its handler, which generates the
            // initial result name.
            InitializeResultDatasource();
        }

        private void InitializeResources()
        {
            this.Text = Properties.NetworkAnalystResources.String_NetWork3DBuilder;
            m_labelLineDatasource.Text = Properties.Resources.String_Label_Datasource;
            m_labelPointDatasource.Text = Properties.Resources.String_Label_Datasource;
            m_labelResultDatasource.Text = Properties.Resources.String_Label_Datasource;
            m_labelFNodeField.Text = Properties.NetworkAnalystResources.String_FNodeIDField + ":";
            m_labelTNodeField.Text = Properties.NetworkAnalystResources.String_SmTNode + ":";
            m_labelNodeIDField.Text = Properties.NetworkAnalystResources.String_NodeField;
            m_buttonOK.Text = Properties.Resources.String_Button_OK;
            m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            m_groupBoxPoint.Text = Properties.NetworkAnalystResources.String_NetworkPoint;
            m_groupBoxResult.Text = Properties.Resources.String_GroupBox_ResultSetting;
            m_groupBoxLine.Text = Properties.NetworkAnalystResources.String_NetworkLine;
            m_labelEdgeField.Text = Properties.NetworkAnalystResources.String_BuildFacility_EdgeIDField;
            m_labelDatasetPoint.Text = Properties.NetworkAnalystResources.String_Label_Point;
            m_labelDatasetLine.Text = Properties.NetworkAnalystResources.String_Label_Line;
            m_labelResultName.Text = Properties.Resources.String_Label_Dataset;

            // All four fragments start out empty, so in this code each is always set to its
            // default here.
            if (m_nodeIDField == string.Empty)
            {
                m_nodeIDField = "NodeID";
            }
            if (m_edgeIDField == string.Empty)
            {
                m_edgeIDField = "EdgeID";
            }
            if (m_fromNodeField == string.Empty)
            {
                m_fromNodeField = "FNode";
            }
            if (m_toNodeField == string.Empty)
            {
                m_toNodeField = "TNode";
            }
        }

        /// <summary>
        /// Only the datasource, dataset, name and button events are wired here. The four field
        /// combos get their handlers in InitializeComponent.
        /// </summary>
        private void RegistEvent()
        {
            m_comboBoxDatasourcePoint.SelectedIndexChanged += new EventHandler(m_comboBoxDatasourcePoint_SelectedIndexChanged);
            m_comboBoxDatasourceLine.SelectedIndexChanged += new EventHandler(m_comboBoxDatasourceLine_SelectedIndexChanged);
            m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxDatasource_SelectedIndexChanged);
            m_comboBoxDatasetpoint.SelectedIndexChanged += new EventHandler(m_comboBoxDatasetpoint_SelectedIndexChanged);
            m_comboBoxDatasetLine.SelectedIndexChanged += new EventHandler(m_comboBoxDatasetLine_SelectedIndexChanged);
            m_textBoxResultName.TextChanged += new EventHandler(m_textBoxResultName_TextChanged);
            m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// DoWork runs DoBuild under the progress form, and its boolean result decides whether the
        /// workspace tree of the result datasource is refreshed and DialogResult is set to OK.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Stored in a field rather than a local so the Stepped handler can update the form
                // and read its cancel flag.
                m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                if (m_progressForm.DoWork(new Func<bool>(DoBuild)))
                {
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxDatasource.SelectedDatasource);
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output. The finally block still restores
                // the cursor.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Both source combos list every workspace datasource, including read-only ones. The first
        /// active datasource is preferred, otherwise the first item is used. Each assignment raises
        /// SelectedIndexChanged, which loads that side's dataset list.
        /// </summary>
        private void InitializeSourceDatasource()
        {
            try
            {
                m_comboBoxDatasourcePoint.Items.Clear();
                m_comboBoxDatasourceLine.Items.Clear();
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    m_comboBoxDatasourcePoint.Add(datasource);
                    m_comboBoxDatasourceLine.Add(datasource);
                }

                if (m_comboBoxDatasourcePoint.Items.Count > 0)
                {
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        m_comboBoxDatasourcePoint.SelectedDatasource = Application.ActiveDatasources[0];
                    }
                    else
                    {
                        m_comboBoxDatasourcePoint.SelectedIndex = 0;
                    }
                }

                if (m_comboBoxDatasourceLine.Items.Count > 0)
                {
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        m_comboBoxDatasourceLine.SelectedDatasource = Application.ActiveDatasources[0];
                    }
                    else
                    {
                        m_comboBoxDatasourceLine.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only writable datasources are listed, because the network is written into the chosen
        /// one. The first writable active datasource is preferred. For example, if the active
        /// datasources are [read-only A, writable B], B is selected.
        /// </summary>
        private void InitializeResultDatasource()
        {
            try
            {
                m_comboBoxDatasource.Items.Clear();
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        m_comboBoxDatasource.Add(datasource);
                    }
                }

                if (m_comboBoxDatasource.Items.Count > 0)
                {
                    foreach (Datasource activeDatasource in Application.ActiveDatasources)
                    {
                        if (!activeDatasource.IsReadOnly)
                        {
                            m_comboBoxDatasource.SelectedDatasource = activeDatasource;
                            break;
                        }
                    }
                    // When no active datasource was writable, nothing has been selected yet, so
                    // the first listed datasource is used.
                    if (m_comboBoxDatasource.SelectedDatasource == null)
                    {
                        m_comboBoxDatasource.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Lists only the Point3D datasets of m_currentDatasourcePoint. It prefers the first
        /// Point3D dataset among the active datasets and falls back to index 0 when that leaves no
        /// selection.
        /// </summary>
        private void InitializeSourceDatasetPoint3D()
        {
            try
            {
                m_comboBoxDatasetpoint.Items.Clear();
                m_comboBoxDatasetpoint.Text = null;
                foreach (Dataset dataset in m_currentDatasourcePoint.Datasets)
                {
                    if (dataset.Type == DatasetType.Point3D)
                    {
                        m_comboBoxDatasetpoint.Add(dataset);
                    }
                }

                if (m_comboBoxDatasetpoint.Items.Count > 0)
                {
                    foreach (Dataset activeDataset in Application.ActiveDatasets)
                    {
                        if (activeDataset.Type == DatasetType.Point3D)
                        {
                            m_comboBoxDatasetpoint.SelectedDataset = activeDataset;
                            break;
                        }
                    }
                    if (m_comboBoxDatasetpoint.SelectedDataset == null)
                    {
                        m_comboBoxDatasetpoint.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Items.Clear has already left the index at -1, so assigning -1 need not raise
                    // SelectedIndexChanged. The handler is called directly so the node-field list
                    // is emptied and the OK button is rechecked.
                    m_comboBoxDatasetpoint.SelectedIndex = -1;
                    m_comboBoxDatasetpoint_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                // The message is logged as information, separately from the stack trace.
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Information);
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same as InitializeSourceDatasetPoint3D, but for Line3D datasets of
        /// m_currentDatasourceLine, and it feeds the edge, from-node and to-node field lists.
        /// </summary>
        private void InitializeSourceDatasetLine3D()
        {
            try
            {
                m_comboBoxDatasetLine.Items.Clear();
                m_comboBoxDatasetLine.Text = null;
                foreach (Dataset dataset in m_currentDatasourceLine.Datasets)
                {
                    if (dataset.Type == DatasetType.Line3D)
                    {
                        m_comboBoxDatasetLine.Add(dataset);
                    }
                }

                if (m_comboBoxDatasetLine.Items.Count > 0)
                {
                    foreach (Dataset activeDataset in Application.ActiveDatasets)
                    {
                        if (activeDataset.Type == DatasetType.Line3D)
                        {
                            m_comboBoxDatasetLine.SelectedDataset = activeDataset;
                            break;
                        }
                    }
                    if (m_comboBoxDatasetLine.SelectedDataset == null)
                    {
                        m_comboBoxDatasetLine.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_comboBoxDatasetLine.SelectedIndex = -1;
                    m_comboBoxDatasetLine_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Information);
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rebuilds the node field list from the non-system Int32 and Int16 fields of the selected
        /// point dataset. When no dataset is selected the list is only cleared and m_nodeID keeps
        /// its old value. The OK button is disabled in that case anyway.
        /// </summary>
        private void UpdateComboBoxNodeIDField()
        {
            m_comboBoxNodeIDField.Text = null;
            m_comboBoxNodeIDField.Items.Clear();
            if (m_comboBoxDatasetpoint.SelectedDataset != null)
            {
                DatasetVector datasetVector = m_comboBoxDatasetpoint.SelectedDataset as DatasetVector;
                int selectedIndex = -1;
                if (datasetVector != null)
                {
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        if (!fieldInfo.IsSystemField)
                        {
                            if (fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int16)
                            {
                                int index = m_comboBoxNodeIDField.Items.Add(fieldInfo.Name);
                                // Every match overwrites selectedIndex, so the last match wins.
                                // For fields "NodeID" and "NodeID2", both contain "nodeid", so
                                // index 1 ("NodeID2") is selected.
                                if (fieldInfo.Name.ToLower().Contains(m_nodeIDField.ToLower()))
                                {
                                    selectedIndex = index;
                                }
                            }
                        }
                    }

                    if (selectedIndex > -1)
                    {
                        m_comboBoxNodeIDField.SelectedIndex = selectedIndex;
                    }
                    else if (m_comboBoxNodeIDField.Items.Count > 0)
                    {
                        m_comboBoxNodeIDField.SelectedIndex = 0;
                    }
                    // Set explicitly as well as through the combo's handler. When the list is
                    // empty, the text cleared above leaves the name empty.
                    m_nodeID = m_comboBoxNodeIDField.Text;
                }
            }
        }

        /// <summary>
        /// Like UpdateComboBoxNodeIDField, but it reads the line dataset and matches against
        /// m_edgeIDField.
        /// </summary>
        private void UpdateComboBoxEdgeIDField()
        {
            m_comboBoxEdgeIDField.Text = null;
            m_comboBoxEdgeIDField.Items.Clear();
            if (m_comboBoxDatasetLine.SelectedDataset != null)
            {
                DatasetVector datasetVector = m_comboBoxDatasetLine.SelectedDataset as DatasetVector;
                int selectedIndex = -1;
                if (datasetVector != null)
                {
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        // Because && binds tighter than ||, a field named "smid" in any letter
                        // case is offered regardless of its type or system flag. Other fields must
                        // be non-system Int32 or Int16.
                        if (!fieldInfo.IsSystemField && (fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int16) || fieldInfo.Name.ToLower() == "smid")
                        {
                            int index = m_comboBoxEdgeIDField.Items.Add(fieldInfo.Name);
                            if (fieldInfo.Name.ToLower().Contains(m_edgeIDField.ToLower()))
                            {
                                selectedIndex = index;
                            }
                        }
                    }

                    if (selectedIndex > -1)
                    {
                        m_comboBoxEdgeIDField.SelectedIndex = selectedIndex;
                    }
                    else
                    {
                        m_comboBoxEdgeIDField.SelectedIndex = 0;
                    }
                    m_edgeID = m_comboBoxEdgeIDField.Text;
                }
            }
        }

        /// <summary>
        /// The from-node, to-node and edge combos all offer the same integer fields. Only their
        /// fragments differ. With fields EdgeID, FNode and TNode, this combo picks FNode, because
        /// "fnode" is not a substring of "tnode".
        /// </summary>
        private void UpdateComboBoxFNodeField()
        {
            m_comboBoxFNodeField.Text = null;
            m_comboBoxFNodeField.Items.Clear();
            if (m_comboBoxDatasetLine.SelectedDataset != null)
            {
                DatasetVector datasetVector = m_comboBoxDatasetLine.SelectedDataset as DatasetVector;
                int selectedIndex = -1;
                if (datasetVector != null)
                {
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        if (!fieldInfo.IsSystemField)
                        {
                            if (fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int16)
                            {
                                int index = m_comboBoxFNodeField.Items.Add(fieldInfo.Name);
                                if (fieldInfo.Name.ToLower().Contains(m_fromNodeField.ToLower()))
                                {
                                    selectedIndex = index;
                                }
                            }
                        }
                    }

                    if (selectedIndex > -1)
                    {
                        m_comboBoxFNodeField.SelectedIndex = selectedIndex;
                    }
                    else if (m_comboBoxFNodeField.Items.Count > 0)
                    {
                        m_comboBoxFNodeField.SelectedIndex = 0;
                    }
                    m_fnodeID = m_comboBoxFNodeField.Text;
                }
            }
        }

        /// <summary>
        /// Mirrors UpdateComboBoxFNodeField, matching against m_toNodeField and writing m_tnodeID.
        /// </summary>
        private void UpdateComboBoxTNodeField()
        {
            m_comboBoxTNodeField.Text = null;
            m_comboBoxTNodeField.Items.Clear();
            if (m_comboBoxDatasetLine.SelectedDataset != null)
            {
                DatasetVector datasetVector = m_comboBoxDatasetLine.SelectedDataset as DatasetVector;
                int selectedIndex = -1;
                if (datasetVector != null)
                {
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        if (!fieldInfo.IsSystemField)
                        {
                            if (fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int16)
                            {
                                int index = m_comboBoxTNodeField.Items.Add(fieldInfo.Name);
                                if (fieldInfo.Name.ToLower().Contains(m_toNodeField.ToLower()))
                                {
                                    selectedIndex = index;
                                }
                            }
                        }
                    }

                    if (selectedIndex > -1)
                    {
                        m_comboBoxTNodeField.SelectedIndex = selectedIndex;
                    }
                    else if (m_comboBoxTNodeField.Items.Count > 0)
                    {
                        m_comboBoxTNodeField.SelectedIndex = 0;
                    }
                    m_tnodeID = m_comboBoxTNodeField.Text;
                }
            }
        }

        /// <summary>
        /// Runs inside the progress form's DoWork and returns whether a result dataset was created.
        /// Exceptions are logged and yield false.
        /// </summary>
        private bool DoBuild()
        {
            bool result = false;
            try
            {
                Application.ActiveApplication.Output.Output(Properties.NetworkAnalystResources.String_BuilderNetWorkStart);
                // Stepped is static on NetworkBuilder3D, so it is subscribed only for the duration
                // of this build. The finally block removes it again. Removing a new delegate
                // instance works because delegates with the same target and method compare equal.
                NetworkBuilder3D.Stepped += new SteppedEventHandler(NetworkBuilder3D_Stepped);

                DatasetVector resultDataset = null;
                DatasetVector pointDataset = m_comboBoxDatasetpoint.SelectedDataset as DatasetVector;
                DatasetVector lineDataset = m_comboBoxDatasetLine.SelectedDataset as DatasetVector;
                DateTime startTime = DateTime.Now;
                // The build runs only when the line and point datasets have equal projections.
                // Otherwise resultDataset stays null and the failure message is written.
                if (lineDataset.PrjCoordSys.Equals(pointDataset.PrjCoordSys))
                {
                    resultDataset = NetworkBuilder3D.BuildNetwork(lineDataset, pointDataset, m_edgeID, m_fnodeID, m_tnodeID, m_nodeID, m_comboBoxDatasource.SelectedDatasource, m_textBoxResultName.Text);
                }
                result = resultDataset != null;

                // Elapsed time covers only the projection check and the build call. It is passed
                // to the success message together with the result name and datasource text.
                double totalSeconds = (DateTime.Now - startTime).TotalSeconds;
                if (resultDataset == null)
                {
                    Application.ActiveApplication.Output.Output(Properties.NetworkAnalystResources.String_BuilderNetworkFaild);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(string.Format(Properties.NetworkAnalystResources.String_BuilderNetWorkSuccess, m_textBoxResultName.Text, m_comboBoxDatasource.Text, totalSeconds));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                NetworkBuilder3D.Stepped -= new SteppedEventHandler(NetworkBuilder3D_Stepped);
            }
            return result;
        }

        /// <summary>
        /// Validates the name against the selected result datasource. The error text set on the
        /// text box is what CheckButtonOKEnabled reads to disable OK.
        /// </summary>
        private void m_textBoxResultName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_comboBoxDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(m_textBoxResultName.Text))
                {
                    m_errorProvider.SetError(m_textBoxResultName, Properties.NetworkAnalystResources.String_DatasetNameNotNull);
                    m_errorProvider.SetIconAlignment(m_textBoxResultName, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    m_errorProvider.Clear();
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A new line dataset changes all three line-field lists, so they are rebuilt before the OK
        /// state is rechecked.
        /// </summary>
        private void m_comboBoxDatasetLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateComboBoxEdgeIDField();
            UpdateComboBoxFNodeField();
            UpdateComboBoxTNodeField();
            CheckButtonOKEnabled();
        }

        private void m_comboBoxDatasetpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateComboBoxNodeIDField();
            CheckButtonOKEnabled();
        }

        /// <summary>
        /// Any stale name error is cleared first. Setting the text below raises TextChanged, which
        /// validates the new name and sets the error again if needed.
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_errorProvider.Clear();
            try
            {
                if (!object.ReferenceEquals(m_currentResultDatasource, m_comboBoxDatasource.SelectedDatasource))
                {
                    m_currentResultDatasource = m_comboBoxDatasource.SelectedDatasource;
                    string resultName = m_textBoxResultName.Text;
                    // A name the user typed is kept unless it is empty or looks generated. For
                    // example, "ResultNetWork_1" contains "ResultNetWork_", so the name is
                    // regenerated from "ResultNetWork" for the new datasource.
                    if (string.IsNullOrEmpty(resultName) || m_textBoxResultName.Text.Contains(m_resultNetwork + "_"))
                    {
                        resultName = m_resultNetwork;
                    }
                    if (m_currentResultDatasource != null)
                    {
                        m_textBoxResultName.Text = m_currentResultDatasource.Datasets.GetAvailableDatasetName(resultName);
                    }
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The reference check skips reloading when the same datasource is reported again, which
        /// also keeps the user's dataset choice.
        /// </summary>
        private void m_comboBoxDatasourceLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!object.ReferenceEquals(m_currentDatasourceLine, m_comboBoxDatasourceLine.SelectedDatasource))
                {
                    m_currentDatasourceLine = m_comboBoxDatasourceLine.SelectedDatasource;
                    InitializeSourceDatasetLine3D();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxDatasourcePoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!object.ReferenceEquals(m_currentDatasourcePoint, m_comboBoxDatasourcePoint.SelectedDatasource))
                {
                    m_currentDatasourcePoint = m_comboBoxDatasourcePoint.SelectedDatasource;
                    InitializeSourceDatasetPoint3D();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rechecks the OK state once the form has loaded, after all the initial selections have
        /// cascaded.
        /// </summary>
        private void _FormBuildNetwork3D_Load(object sender, EventArgs e)
        {
            CheckButtonOKEnabled();
        }

        /// <summary>
        /// Only the dataset and datasource selections and the name error are checked. Field choices
        /// are not, so an empty field selection still allows OK.
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                if (m_comboBoxDatasetLine.SelectedDataset != null
                    && m_comboBoxDatasetpoint.SelectedDataset != null
                    && m_comboBoxDatasource.SelectedDatasource != null
                    && string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxResultName)))
                {
                    m_buttonOK.Enabled = true;
                }
                else
                {
                    m_buttonOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Called by the builder for each progress step. It forwards message, percent and remaining
        /// time to the progress form, and it requests cancellation when the form is missing or the
        /// user pressed cancel.
        /// </summary>
        private void NetworkBuilder3D_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // The outer empty catch swallows anything thrown by the logging in the inner
                // catch, so this handler never throws back into the builder.
                try
                {
                    if (m_progressForm != null)
                    {
                        m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                    }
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
            catch
            {
            }
        }

        /// <summary>
        /// These four handlers are wired in InitializeComponent and keep the name passed to
        /// BuildNetwork equal to the current combo text.
        /// </summary>
        private void m_comboBoxNodeIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_nodeID = m_comboBoxNodeIDField.Text;
        }

        private void m_comboBoxEdgeIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_edgeID = m_comboBoxEdgeIDField.Text;
        }

        private void m_comboBoxFNodeField_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_fnodeID = m_comboBoxFNodeField.Text;
        }

        private void m_comboBoxTNodeField_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_tnodeID = m_comboBoxTNodeField.Text;
        }

        #region 组件初始化
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns m_errorProvider, which was created with it, so
            // disposing the container releases it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_groupBoxPoint = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxNodeIDField = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_labelNodeIDField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasetpoint = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDatasourcePoint = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasetPoint = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPointDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLine = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxTNodeField = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_comboBoxFNodeField = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_comboBoxEdgeIDField = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_comboBoxDatasetLine = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDatasourceLine = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelTNodeField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFNodeField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEdgeField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDatasetLine = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLineDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultName = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelResultName = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_groupBoxPoint.SuspendLayout();
            this.m_groupBoxLine.SuspendLayout();
            this.m_groupBoxResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxPoint
            // 
            this.m_groupBoxPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPoint.Controls.Add(this.m_comboBoxNodeIDField);
            this.m_groupBoxPoint.Controls.Add(this.m_labelNodeIDField);
            this.m_groupBoxPoint.Controls.Add(this.m_comboBoxDatasetpoint);
            this.m_groupBoxPoint.Controls.Add(this.m_comboBoxDatasourcePoint);
            this.m_groupBoxPoint.Controls.Add(this.m_labelDatasetPoint);
            this.m_groupBoxPoint.Controls.Add(this.m_labelPointDatasource);
            this.m_groupBoxPoint.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxPoint.Name = "m_groupBoxPoint";
            this.m_groupBoxPoint.Size = new System.Drawing.Size(286, 101);
            this.m_groupBoxPoint.TabIndex = 0;
            this.m_groupBoxPoint.TabStop = false;
            this.m_groupBoxPoint.Text = "groupBoxPoint";
            // 
            // m_comboBoxNodeIDField
            // 
            this.m_comboBoxNodeIDField.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxNodeIDField.Dataset = null;
            this.m_comboBoxNodeIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxNodeIDField.FieldTypes = new  SuperMap.Data.FieldType[0];
            this.m_comboBoxNodeIDField.FormattingEnabled = true;
            this.m_comboBoxNodeIDField.IncludeSystemFields = true;
            this.m_comboBoxNodeIDField.IsFirstItemEmpty = false;
            this.m_comboBoxNodeIDField.Location = new System.Drawing.Point(126, 73);
            this.m_comboBoxNodeIDField.Name = "m_comboBoxNodeIDField";
            this.m_comboBoxNodeIDField.Size = new System.Drawing.Size(152, 20);
            this.m_comboBoxNodeIDField.SuggestFieldNames = new string[0];
            this.m_comboBoxNodeIDField.TabIndex = 5;
            this.m_comboBoxNodeIDField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxNodeIDField_SelectedIndexChanged);
            // 
            // m_labelNodeIDField
            // 
            this.m_labelNodeIDField.AutoSize = true;
            this.m_labelNodeIDField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNodeIDField.Location = new System.Drawing.Point(6, 76);
            this.m_labelNodeIDField.Name = "m_labelNodeIDField";
            this.m_labelNodeIDField.Size = new System.Drawing.Size(71, 12);
            this.m_labelNodeIDField.TabIndex = 4;
            this.m_labelNodeIDField.Text = "NodeIDField";
            // 
            // m_comboBoxDatasetpoint
            // 
            this.m_comboBoxDatasetpoint.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasetpoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetpoint.FormattingEnabled = true;
            this.m_comboBoxDatasetpoint.Location = new System.Drawing.Point(126, 45);
            this.m_comboBoxDatasetpoint.Name = "m_comboBoxDatasetpoint";
            this.m_comboBoxDatasetpoint.Size = new System.Drawing.Size(152, 22);
            this.m_comboBoxDatasetpoint.TabIndex = 3;
            // 
            // m_comboBoxDatasourcePoint
            // 
            this.m_comboBoxDatasourcePoint.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasourcePoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasourcePoint.FormattingEnabled = true;
            this.m_comboBoxDatasourcePoint.Location = new System.Drawing.Point(126, 17);
            this.m_comboBoxDatasourcePoint.Name = "m_comboBoxDatasourcePoint";
            this.m_comboBoxDatasourcePoint.Size = new System.Drawing.Size(152, 22);
            this.m_comboBoxDatasourcePoint.TabIndex = 2;
            // 
            // m_labelDatasetPoint
            // 
            this.m_labelDatasetPoint.AutoSize = true;
            this.m_labelDatasetPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasetPoint.Location = new System.Drawing.Point(6, 48);
            this.m_labelDatasetPoint.Name = "m_labelDatasetPoint";
            this.m_labelDatasetPoint.Size = new System.Drawing.Size(47, 12);
            this.m_labelDatasetPoint.TabIndex = 1;
            this.m_labelDatasetPoint.Text = "Dataset";
            // 
            // m_labelPointDatasource
            // 
            this.m_labelPointDatasource.AutoSize = true;
            this.m_labelPointDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPointDatasource.Location = new System.Drawing.Point(6, 20);
            this.m_labelPointDatasource.Name = "m_labelPointDatasource";
            this.m_labelPointDatasource.Size = new System.Drawing.Size(65, 12);
            this.m_labelPointDatasource.TabIndex = 0;
            this.m_labelPointDatasource.Text = "Datasource";
            // 
            // m_groupBoxLine
            // 
            this.m_groupBoxLine.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLine.Controls.Add(this.m_comboBoxTNodeField);
            this.m_groupBoxLine.Controls.Add(this.m_comboBoxFNodeField);
            this.m_groupBoxLine.Controls.Add(this.m_comboBoxEdgeIDField);
            this.m_groupBoxLine.Controls.Add(this.m_comboBoxDatasetLine);
            this.m_groupBoxLine.Controls.Add(this.m_comboBoxDatasourceLine);
            this.m_groupBoxLine.Controls.Add(this.m_labelTNodeField);
            this.m_groupBoxLine.Controls.Add(this.m_labelFNodeField);
            this.m_groupBoxLine.Controls.Add(this.m_labelEdgeField);
            this.m_groupBoxLine.Controls.Add(this.m_labelDatasetLine);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineDatasource);
            this.m_groupBoxLine.Location = new System.Drawing.Point(12, 119);
            this.m_groupBoxLine.Name = "m_groupBoxLine";
            this.m_groupBoxLine.Size = new System.Drawing.Size(286, 159);
            this.m_groupBoxLine.TabIndex = 1;
            this.m_groupBoxLine.TabStop = false;
            this.m_groupBoxLine.Text = "groupBoxline";
            // 
            // m_comboBoxTNodeField
            // 
            this.m_comboBoxTNodeField.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxTNodeField.Dataset = null;
            this.m_comboBoxTNodeField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTNodeField.FieldTypes = new  SuperMap.Data.FieldType[0];
            this.m_comboBoxTNodeField.FormattingEnabled = true;
            this.m_comboBoxTNodeField.IncludeSystemFields = true;
            this.m_comboBoxTNodeField.IsFirstItemEmpty = false;
            this.m_comboBoxTNodeField.Location = new System.Drawing.Point(126, 130);
            this.m_comboBoxTNodeField.Name = "m_comboBoxTNodeField";
            this.m_comboBoxTNodeField.Size = new System.Drawing.Size(152, 20);
            this.m_comboBoxTNodeField.SuggestFieldNames = new string[0];
            this.m_comboBoxTNodeField.TabIndex = 9;
            this.m_comboBoxTNodeField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTNodeField_SelectedIndexChanged);
            // 
            // m_comboBoxFNodeField
            // 
            this.m_comboBoxFNodeField.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxFNodeField.Dataset = null;
            this.m_comboBoxFNodeField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFNodeField.FieldTypes = new  SuperMap.Data.FieldType[0];
            this.m_comboBoxFNodeField.FormattingEnabled = true;
            this.m_comboBoxFNodeField.IncludeSystemFields = true;
            this.m_comboBoxFNodeField.IsFirstItemEmpty = false;
            this.m_comboBoxFNodeField.Location = new System.Drawing.Point(126, 102);
            this.m_comboBoxFNodeField.Name = "m_comboBoxFNodeField";
            this.m_comboBoxFNodeField.Size = new System.Drawing.Size(152, 20);
            this.m_comboBoxFNodeField.SuggestFieldNames = new string[0];
            this.m_comboBoxFNodeField.TabIndex = 8;
            this.m_comboBoxFNodeField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFNodeField_SelectedIndexChanged);
            // 
            // m_comboBoxEdgeIDField
            // 
            this.m_comboBoxEdgeIDField.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxEdgeIDField.Dataset = null;
            this.m_comboBoxEdgeIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEdgeIDField.FieldTypes = new  SuperMap.Data.FieldType[0];
            this.m_comboBoxEdgeIDField.FormattingEnabled = true;
            this.m_comboBoxEdgeIDField.IncludeSystemFields = true;
            this.m_comboBoxEdgeIDField.IsFirstItemEmpty = false;
            this.m_comboBoxEdgeIDField.Location = new System.Drawing.Point(126, 76);
            this.m_comboBoxEdgeIDField.Name = "m_comboBoxEdgeIDField";
            this.m_comboBoxEdgeIDField.Size = new System.Drawing.Size(152, 20);
            this.m_comboBoxEdgeIDField.SuggestFieldNames = new string[0];
            this.m_comboBoxEdgeIDField.TabIndex = 7;
            this.m_comboBoxEdgeIDField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxEdgeIDField_SelectedIndexChanged);
            // 
            // m_comboBoxDatasetLine
            // 
            this.m_comboBoxDatasetLine.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasetLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetLine.FormattingEnabled = true;
            this.m_comboBoxDatasetLine.Location = new System.Drawing.Point(126, 45);
            this.m_comboBoxDatasetLine.Name = "m_comboBoxDatasetLine";
            this.m_comboBoxDatasetLine.Size = new System.Drawing.Size(152, 22);
            this.m_comboBoxDatasetLine.TabIndex = 6;
            // 
            // m_comboBoxDatasourceLine
            // 
            this.m_comboBoxDatasourceLine.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasourceLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasourceLine.FormattingEnabled = true;
            this.m_comboBoxDatasourceLine.Location = new System.Drawing.Point(126, 17);
            this.m_comboBoxDatasourceLine.Name = "m_comboBoxDatasourceLine";
            this.m_comboBoxDatasourceLine.Size = new System.Drawing.Size(152, 22);
            this.m_comboBoxDatasourceLine.TabIndex = 5;
            // 
            // m_labelTNodeField
            // 
            this.m_labelTNodeField.AutoSize = true;
            this.m_labelTNodeField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTNodeField.Location = new System.Drawing.Point(6, 133);
            this.m_labelTNodeField.Name = "m_labelTNodeField";
            this.m_labelTNodeField.Size = new System.Drawing.Size(65, 12);
            this.m_labelTNodeField.TabIndex = 4;
            this.m_labelTNodeField.Text = "TNodeField";
            // 
            // m_labelFNodeField
            // 
            this.m_labelFNodeField.AutoSize = true;
            this.m_labelFNodeField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFNodeField.Location = new System.Drawing.Point(6, 105);
            this.m_labelFNodeField.Name = "m_labelFNodeField";
            this.m_labelFNodeField.Size = new System.Drawing.Size(65, 12);
            this.m_labelFNodeField.TabIndex = 3;
            this.m_labelFNodeField.Text = "FNodeField";
            // 
            // m_labelEdgeField
            // 
            this.m_labelEdgeField.AutoSize = true;
            this.m_labelEdgeField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEdgeField.Location = new System.Drawing.Point(6, 79);
            this.m_labelEdgeField.Name = "m_labelEdgeField";
            this.m_labelEdgeField.Size = new System.Drawing.Size(71, 12);
            this.m_labelEdgeField.TabIndex = 2;
            this.m_labelEdgeField.Text = "EdgeIDField";
            // 
            // m_labelDatasetLine
            // 
            this.m_labelDatasetLine.AutoSize = true;
            this.m_labelDatasetLine.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasetLine.Location = new System.Drawing.Point(6, 48);
            this.m_labelDatasetLine.Name = "m_labelDatasetLine";
            this.m_labelDatasetLine.Size = new System.Drawing.Size(47, 12);
            this.m_labelDatasetLine.TabIndex = 1;
            this.m_labelDatasetLine.Text = "Dataset";
            // 
            // m_labelLineDatasource
            // 
            this.m_labelLineDatasource.AutoSize = true;
            this.m_labelLineDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineDatasource.Location = new System.Drawing.Point(6, 20);
            this.m_labelLineDatasource.Name = "m_labelLineDatasource";
            this.m_labelLineDatasource.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineDatasource.TabIndex = 0;
            this.m_labelLineDatasource.Text = "Datasource";
            // 
            // m_groupBoxResult
            // 
            this.m_groupBoxResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResult.Controls.Add(this.m_textBoxResultName);
            this.m_groupBoxResult.Controls.Add(this.m_labelResultName);
            this.m_groupBoxResult.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxResult.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResult.Location = new System.Drawing.Point(12, 284);
            this.m_groupBoxResult.Name = "m_groupBoxResult";
            this.m_groupBoxResult.Size = new System.Drawing.Size(286, 70);
            this.m_groupBoxResult.TabIndex = 2;
            this.m_groupBoxResult.TabStop = false;
            this.m_groupBoxResult.Text = "Result";
            // 
            // m_textBoxResultName
            // 
            this.m_textBoxResultName.Location = new System.Drawing.Point(126, 44);
            this.m_textBoxResultName.Name = "m_textBoxResultName";
            this.m_textBoxResultName.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxResultName.TabIndex = 3;
            // 
            // m_labelResultName
            // 
            this.m_labelResultName.AutoSize = true;
            this.m_labelResultName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultName.Location = new System.Drawing.Point(6, 47);
            this.m_labelResultName.Name = "m_labelResultName";
            this.m_labelResultName.Size = new System.Drawing.Size(65, 12);
            this.m_labelResultName.TabIndex = 2;
            this.m_labelResultName.Text = "ResultName";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(126, 16);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(152, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 19);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(65, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(142, 360);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(223, 360);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.ContainerControl = this;
            // 
            // _FormBuildNetwork3D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 391);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxResult);
            this.Controls.Add(this.m_groupBoxLine);
            this.Controls.Add(this.m_groupBoxPoint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormBuildNetwork3D";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormBuildNetwork3D";
            this.Load += new System.EventHandler(this._FormBuildNetwork3D_Load);
            this.m_groupBoxPoint.ResumeLayout(false);
            this.m_groupBoxPoint.PerformLayout();
            this.m_groupBoxLine.ResumeLayout(false);
            this.m_groupBoxLine.PerformLayout();
            this.m_groupBoxResult.ResumeLayout(false);
            this.m_groupBoxResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        private UIGroupBox m_groupBoxPoint;
        private ComboBoxField m_comboBoxNodeIDField;
        private UILabel m_labelNodeIDField;
        private ComboBoxDataset m_comboBoxDatasetpoint;
        private ComboBoxDatasource m_comboBoxDatasourcePoint;
        private UILabel m_labelDatasetPoint;
        private UILabel m_labelPointDatasource;
        private UIGroupBox m_groupBoxLine;
        private ComboBoxField m_comboBoxTNodeField;
        private ComboBoxField m_comboBoxFNodeField;
        private ComboBoxField m_comboBoxEdgeIDField;
        private ComboBoxDataset m_comboBoxDatasetLine;
        private ComboBoxDatasource m_comboBoxDatasourceLine;
        private UILabel m_labelTNodeField;
        private UILabel m_labelFNodeField;
        private UILabel m_labelEdgeField;
        private UILabel m_labelDatasetLine;
        private UILabel m_labelLineDatasource;
        private UIGroupBox m_groupBoxResult;
        private UITextBox m_textBoxResultName;
        private UILabel m_labelResultName;
        private ComboBoxDatasource m_comboBoxDatasource;
        private UILabel m_labelResultDatasource;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        /// <summary>
        /// Holds the result name error. CheckButtonOKEnabled treats any non-empty error text as a
        /// reason to disable OK.
        /// </summary>
        private System.Windows.Forms.ErrorProvider m_errorProvider;
    }
}
