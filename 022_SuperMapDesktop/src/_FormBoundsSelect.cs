/*
 * Lets the user pick a datasource and one of its region datasets, then collects the SmUserID
 * values of coverage records that intersect those regions. The constructor fills the datasource
 * list, and a change of datasource refills the region list and enables OK only when a region
 * dataset exists. OK runs DoLoadMapIDs under a cancellable progress form, with
 * datacompiler_Stepped relaying progress and cancellation. It then queries each region against the
 * coverage dataset whose name DoLoadMapIDs settled on. Callers read SelectedValues once the dialog
 * returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using SuperMap.Analyst.Navigation;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal partial class _FormBoundsSelect : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Datasource whose region datasets are listed; it is compared by reference in the
        /// selection handler, so the region list is rebuilt only when a different datasource is
        /// picked.
        /// </summary>
        private Datasource m_currentSourceDatasource = null;
        /// <summary>
        /// Supplies the datasource that holds the coverage dataset and is passed to CompileMapID;
        /// it is assigned after InitDatasources, whose handlers never read it.
        /// </summary>
        private CompilerParameter m_compilerParameter;

        /// <summary>
        /// Null until OK is first clicked; later clicks clear and refill the same list, so a
        /// reference a caller kept sees its contents replaced.
        /// </summary>
        private List<int> m_selectedValues = null;
        public List<int> SelectedValues
        {
            get
            {
                return m_selectedValues;
            }
        }
        /// <summary>
        /// Created in the OK handler just before DoWork, so datacompiler_Stepped can report
        /// progress to it and read its cancel state.
        /// </summary>
        private SuperMap.Desktop.UI.FormProgressAsyn<int[]> m_formProgress = null;
        /// <summary>
        /// Starting name for the coverage dataset; DoLoadMapIDs overwrites it with the name
        /// returned by GetAvailableDatasetName, and the OK handler looks the dataset up under that
        /// stored name.
        /// </summary>
        private string m_defaultCovageDataset = "ResultCoverage";
        public _FormBoundsSelect(CompilerParameter compilerParameter)
        {
            InitializeComponent();
            this.InitResources();
            this.RegisterEvent();
            // Runs after RegisterEvent, so a selection change raised while filling the list
            // reaches the handler that loads the region datasets.
            this.InitDatasources();
            m_compilerParameter = compilerParameter;
        }
        private void InitResources()
        {
            this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormBoundsSelect_Text;
            this.m_GroupBoxBounds.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormBoundsSelect_GroupText;
            this.m_LabelDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
            this.m_LabelCovageDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
            this.m_ButtonOK.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormDataCompiler_ButtonOK;
            this.m_ButtonCancel.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FormDataCompiler_ButtonCanel;
        }

        private void InitCovageComboBoxDataset()
        {
            try
            {
                // A null datasource leaves both the region list and the OK button as they were.
                if (m_currentSourceDatasource != null)
                {
                    m_comboBoxCovageDataset.Items.Clear();
                    foreach (Dataset dt in m_currentSourceDatasource.Datasets)
                    {
                        if (dt.Type == DatasetType.Region)
                        {
                            m_comboBoxCovageDataset.Add(dt);
                        }
                    }
                    // With no region dataset, OK is disabled, so the query below never starts
                    // without a selected region dataset.
                    if (this.m_comboBoxCovageDataset.Items.Count > 0)
                    {
                        this.m_comboBoxCovageDataset.SelectedIndex = 0;
                        m_ButtonOK.Enabled = true;
                    }
                    else
                    {
                        m_ButtonOK.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void RegisterEvent()
        {
            this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxDatasource_SelectedIndexChanged);
            this.m_comboBoxCovageDataset.SelectedIndexChanged += new EventHandler(m_comboBoxCovageDataset_SelectedIndexChanged);
            this.m_ButtonOK.Click += new EventHandler(m_ButtonOK_Click);
            this.m_ButtonCancel.Click += new EventHandler(m_ButtonCancel_Click);
        }

        private void InitDatasources()
        {
            Workspace currentWorkspace = Application.ActiveApplication.Workspace;
            this.m_comboBoxDatasource.Items.Clear();
            foreach (Datasource source in currentWorkspace.Datasources)
            {
                this.m_comboBoxDatasource.Add(source);
            }
            // The first active datasource is preferred; otherwise the first entry of the workspace
            // list is selected.
            if (Application.ActiveDatasources.Length > 0)
            {
                this.m_comboBoxDatasource.SelectedDatasource = Application.ActiveDatasources[0];
            }
            else
            {
                this.m_comboBoxDatasource.SelectedIndex = 0;
            }
        }
        #region BehaviorHandle

        private void m_comboBoxCovageDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Workspace currentWorkspace = Application.ActiveApplication.Workspace;
                // The combo box text is used as the key into the workspace's datasource
                // collection.
                Datasource tempDatasource = currentWorkspace.Datasources[this.m_comboBoxDatasource.Text];
                // Reselecting the same datasource skips the rebuild and keeps the current region
                // selection.
                if (!object.ReferenceEquals(m_currentSourceDatasource, tempDatasource))
                {
                    m_currentSourceDatasource = tempDatasource;
                    this.InitCovageComboBoxDataset();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        private void m_ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is emptied rather than replaced, so each OK click starts from an empty
                // result.
                if (m_selectedValues != null)
                {
                    this.m_selectedValues.Clear();
                }
                else
                {
                    this.m_selectedValues = new List<int>();
                }

                this.m_formProgress = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<int[]>(Properties.AssistanceResources.String_FormDataCompiler_FormMapIDRead, true);
                // DoLoadMapIDs also fixes m_defaultCovageDataset, which the lookup below depends
                // on, so it must finish first.
                this.m_formProgress.DoWork(this.DoLoadMapIDs);
                // When the user cancels, the query is skipped, the list stays empty, the
                // empty-result message is output and the dialog still returns OK.
                if (!this.m_formProgress.IsCancel)
                {
                    #region 选中点在ResultCoverage中所处的网面
                    // If no dataset carries this name, the inner check skips every query while the
                    // region records are still walked.
                    Dataset dataset = m_compilerParameter.Datasource.Datasets[m_defaultCovageDataset];
                    Dataset datasetRegion = this.m_comboBoxCovageDataset.SelectedDataset;
                    DatasetVector dataRegion;
                    Recordset recordsetRegion = null;

                    dataRegion = datasetRegion as DatasetVector;
                    if (dataRegion != null)
                    {
                        // Reads every region record with no filter; stays null when the selected
                        // dataset is not vector, so the loop below does nothing.
                        recordsetRegion = dataRegion.GetRecordset(false, CursorType.Static);
                    }

                    QueryParameter queryParameter = new QueryParameter();
                    // Geometry is not needed because only the SmUserID field of each hit is read.
                    queryParameter.HasGeometry = false;
                    queryParameter.SpatialQueryMode = SpatialQueryMode.Intersect;
                    queryParameter.CursorType = CursorType.Dynamic;

                    DatasetVector dataVector = dataset as DatasetVector;
                    // Each region geometry in turn becomes the intersect filter, and every
                    // coverage record it hits adds its SmUserID, so no de-duplication happens: if
                    // regions A and B both touch the record with SmUserID 7, the list gets 7
                    // twice.
                    while (recordsetRegion != null && !recordsetRegion.IsEOF)
                    {
                        if (dataset != null && dataset is DatasetVector)
                        {
                            queryParameter.SpatialQueryObject = recordsetRegion.GetGeometry();
                            Recordset vectorToRegion = dataVector.Query(queryParameter);
                            while (vectorToRegion != null && !vectorToRegion.IsEOF)
                            {
                                int userID;
                                userID = vectorToRegion.GetInt32("SmUserID");
                                m_selectedValues.Add(userID);
                                vectorToRegion.MoveNext();
                            }
                        }
                        recordsetRegion.MoveNext();
                    }
                    #endregion
                }

                if (this.m_selectedValues.Count == 0)
                {
                    Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.AssistanceResources.String_FormBoundsSelect_ErrorText);
                }
                // OK is returned whether or not anything was found, so callers must check
                // SelectedValues.Count.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // When an exception is caught, DialogResult stays unset, so the dialog stays open.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Runs as the progress form's work; Stepped is attached only for the duration of
        /// CompileMapID, then removed before the compiler is disposed.
        /// </summary>
        private int[] DoLoadMapIDs()
        {
            DataCompiler compiler = new DataCompiler();
            compiler.Stepped += new SteppedEventHandler(datacompiler_Stepped);
            m_defaultCovageDataset = m_compilerParameter.Datasource.Datasets.GetAvailableDatasetName(m_defaultCovageDataset);
            int[] mapIDs = compiler.CompileMapID(m_compilerParameter, m_defaultCovageDataset);
            compiler.Stepped -= new SteppedEventHandler(datacompiler_Stepped);
            compiler.Dispose();
            return mapIDs;
        }
        private void datacompiler_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_formProgress != null)
                {
                    m_formProgress.UpdateProgress(Properties.AssistanceResources.String_FormDataCompiler_FormMapIDRead, e.Message, e.Percent, e.RemainTime);
                }
                // Setting e.Cancel asks the compiler to stop when the progress form is missing or
                // the user has cancelled it.
                if (m_formProgress == null || m_formProgress.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion




    }

}
