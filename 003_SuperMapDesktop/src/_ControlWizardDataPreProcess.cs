/*
 * Runs a wizard page where the user picks, for each datasource, which point, line and region
 * datasets go on the map and which Int32 field holds each dataset's GB code, and then fills a
 * second code field from those codes. LoadData builds MappingDataset lists on the shared
 * MappingWizardData, guesses each datasource's standard from a sample value and fills the two
 * grids. Grid edits write straight back into those model objects, and SaveData copies the
 * qualifying datasets into each datasource's Datasets list. The add button starts DoCreate on a
 * task, which locks the page, loads the feature dictionary XML and handles each datasource's
 * datasets in parallel through CreateGB06WithGB1992 or CreateGB06, sending progress to the status
 * cells through Invoke. After each change, ValidateData tells the wizard whether at least one
 * chosen dataset already carries the second code field.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SuperMap.Data;
using System.Xml;
using System.Drawing;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using System.Threading.Tasks;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Each datasource row's Tag holds its MappingDatasource and each dataset row's Tag holds its
    /// MappingDataset, and every handler finds its model object through that Tag.
    /// </summary>
    internal class _ControlWizardDataPreProcess : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Has the same signature as UpdateProgressBar, so worker threads can pass progress to the
        /// UI thread through Control.Invoke.
        /// </summary>
        private delegate void ProgressBarUpdateDelegate(MappingDataset mappingDataset, int percent);
        private string pathFeatureDic = System.Environment.CurrentDirectory + "\\FeatureDictionary.xml";
        private string pathDisplayDic = System.Environment.CurrentDirectory + "\\EmapDisplayStandard.xml";

        /// <summary>
        /// Images indexed by datasource engine type, used for the icon in the datasource column.
        /// </summary>
        private ImageList m_datasourceImageList;
        /// <summary>
        /// Shared wizard model; this page reads and writes its Datasources, its
        /// IgnoreHandledDataset flag and its cancellation state.
        /// </summary>
        private MappingWizardData m_data;
        /// <summary>
        /// Maps the integer 1992 attribute of each dictionary element to its integer 2006
        /// attribute. It stays null until the first 1992 run, when CreateDictionary builds it, and
        /// is kept for later runs.
        /// </summary>
        private Dictionary<int, int> m_dictionary92;
        /// <summary>
        /// Distinct 2006 attribute values from the dictionary, built lazily like m_dictionary92;
        /// CreateGB06 writes a code only if it appears here.
        /// </summary>
        private List<int> m_list06;
        /// <summary>
        /// True while DoCreate runs; the exit handler reads it to decide whether to ask the user
        /// before leaving.
        /// </summary>
        private bool m_isProcessing;
        /// <summary>
        /// Guards the lazy creation of the two lookups, because CreateDictionary is called from
        /// parallel workers.
        /// </summary>
        private readonly object m_dictionaryLock = new object();

        /// <summary>
        /// Field and attribute names are copied from MappingWizardData once, in the constructor.
        /// </summary>
        private string m_defaultGBFieldName;
        private string m_GB06FieldName;
        private string m_xmlDicGB92AttributeName;
        private string m_xmlDicGB06AttributeName;
        /// <summary>
        /// Hidden bar hosted inside the dataset grid; the add button's handler resets its Value
        /// before each run.
        /// </summary>
        private ProgressBar m_progressBar;
        /// <summary>
        /// Feature dictionary document. DoCreate assigns it before any worker calls
        /// CreateDictionary, which reads it.
        /// </summary>
        private XmlDocument m_xmlDoc;


        /// <summary>
        /// InitializeComponent must come first, because InitializeResources and the subscriptions
        /// below use the controls it creates.
        /// </summary>
        public _ControlWizardDataPreProcess(MappingWizardData data)
        {
            InitializeComponent();
            this.InitializeResources();
            this.m_data = data;

            this.m_defaultGBFieldName = MappingWizardData.DefaultGBFieldName;
            this.m_GB06FieldName = MappingWizardData.DefaultGB06FieldName;
            this.m_xmlDicGB92AttributeName = MappingWizardData.AttributeGB92Name;
            this.m_xmlDicGB06AttributeName = MappingWizardData.AttributeGB06Name;
            this.m_progressBar = new ProgressBar();
            this.m_progressBar.Visible = false;
            this.m_dataGridViewDataset.Controls.Add(this.m_progressBar);

            this.m_datasourceImageList = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList;

            // The exit hook lets the page veto leaving, or request a cancel, while a run is
            // active.
            this.m_data.Exitting += new MappingExittingEventHandler(m_data_Exitting);
            // LoadData and the progress notifications detach and reattach these CellValueChanged
            // subscriptions in pairs, so each handler is attached at most once at a time.
            this.m_dataGridViewDatasource.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewDatasource_CellValueChanged);
            this.m_dataGridViewDatasource.SelectionChanged += new EventHandler(m_dataGridViewDatasource_SelectionChanged);
            this.m_dataGridViewDataset.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView1_CellValueChanged);
            this.m_checkBoxIgnoreHandledDataset.CheckedChanged += new EventHandler(m_checkBoxIgnoreHandledDataset_CheckedChanged);
            this.m_buttonAddGB06.Click += new EventHandler(m_buttonAddGB06_Click);
            this.m_buttonEdit.Click += new EventHandler(m_buttonEdit_Click);
        }

        #region 外部接口

        /// <summary>
        /// Rebuilds the Datasets list of each datasource that has a Datasource from its
        /// AllDatasets. A dataset is kept only when it is ticked, names a GB field and that field
        /// exists as Int32, so a named field that is absent or not Int32 drops the dataset.
        /// Datasources without a Datasource keep their old list.
        /// </summary>
        public void SaveData()
        {
            try
            {
                for (int i = 0; i < this.m_data.Datasources.Count; i++)
                {
                    MappingDatasource mappingDatasource = this.m_data.Datasources[i];
                    if (mappingDatasource.Datasource != null)
                    {
                        // Cleared first so that repeated saves don't add duplicates.
                        mappingDatasource.Datasets.Clear();

                        for (int j = 0; j < mappingDatasource.AllDatasets.Count; j++)
                        {
                            MappingDataset mappingDataset = mappingDatasource.AllDatasets[j];
                            if (mappingDataset.AddToMap && !string.IsNullOrEmpty(mappingDataset.GBField) && IsFieldExist(mappingDataset.Dataset, mappingDataset.GBField))
                            {
                                mappingDatasource.Datasets.Add(mappingDataset);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace goes to the output window, and the method returns normally
                // with whatever lists it had already rebuilt.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Builds the model only for datasources whose AllDatasets is still empty, so a later call
        /// keeps earlier choices. It then redraws both grids with the write-back handlers detached,
        /// sets the button states and reports validity.
        /// </summary>
        public void LoadData()
        {
            try
            {
                for (int i = 0; i < this.m_data.Datasources.Count; i++)
                {
                    MappingDatasource mappingDatasource = this.m_data.Datasources[i];
                    if (mappingDatasource.Datasource != null && mappingDatasource.AllDatasets.Count == 0)
                    {
                        for (int j = 0; j < mappingDatasource.Datasource.Datasets.Count; j++)
                        {
                            // Only vector datasets of point, line or region type are offered;
                            // other datasets never enter AllDatasets.
                            DatasetVector dt = mappingDatasource.Datasource.Datasets[j] as DatasetVector;
                            if (dt != null)
                            {
                                if (dt.Type == DatasetType.Point || dt.Type == DatasetType.Line || dt.Type == DatasetType.Region)
                                {
                                    MappingDataset mappingDataset = new MappingDataset();
                                    mappingDataset.Dataset = dt;
                                    mappingDataset.MappingDatasource = mappingDatasource;

                                    // A dataset that already has the default GB field as Int32
                                    // starts ticked with that field chosen. Every other dataset is
                                    // listed unticked with no field.
                                    if (this.IsFieldExist(dt, this.m_defaultGBFieldName))
                                    {
                                        mappingDataset.GBField = this.m_defaultGBFieldName;
                                        mappingDataset.AddToMap = true;

                                        mappingDatasource.Datasets.Add(mappingDataset);
                                    }

                                    mappingDatasource.AllDatasets.Add(mappingDataset);
                                }
                            }
                        }

                        // The standard is guessed only when some dataset was preselected, because
                        // SetGBType samples a ticked dataset's GB field.
                        if (mappingDatasource.Datasets.Count > 0)
                        {
                            this.SetGBType(mappingDatasource);
                        }
                    }
                }

                // Detached so that filling the grids doesn't fire the handlers that copy cell
                // values back into the model and revalidate.
                this.m_dataGridViewDatasource.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridViewDatasource_CellValueChanged);
                this.m_dataGridViewDataset.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridView1_CellValueChanged);
                this.UpdateDataGridViewDatasource();
                // If no datasource row is selected, the dataset grid is just cleared.
                if (this.m_dataGridViewDatasource.SelectedRows.Count > 0)
                {
                    this.UpdateDataGridViewDataset(this.m_dataGridViewDatasource.SelectedRows[0].Tag as MappingDatasource);
                }
                else
                {
                    this.UpdateDataGridViewDataset(null);
                }
                this.m_dataGridViewDatasource.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewDatasource_CellValueChanged);
                this.m_dataGridViewDataset.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView1_CellValueChanged);
                // Commits checkbox and combo edits as soon as they are made, so CellValueChanged
                // fires at once instead of when the user leaves the cell.
                this.m_dataGridViewDataset.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridViewDataset_CurrentCellDirtyStateChanged);
                // Set while the checkbox is unfocused, so its CheckedChanged handler doesn't copy
                // the value back.
                this.m_checkBoxIgnoreHandledDataset.Checked = this.m_data.IgnoreHandledDataset;

                // Button states and validity are derived from the model that was just loaded.
                this.SetAddButtonEnabled();
                this.SetEditButtonEnabled();

                this.m_data.InvokeDataValidated(true, this.ValidateData(), true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region ##界面事件响应

        private void WizardDataPrepare_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only a change made while the box has focus, which is a user click, is copied to the
        /// model; programmatic sets such as the one in LoadData are ignored.
        /// </summary>
        private void m_checkBoxIgnoreHandledDataset_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxIgnoreHandledDataset.Focused)
                {
                    this.m_data.IgnoreHandledDataset = this.m_checkBoxIgnoreHandledDataset.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Shows the datasets of the newly selected datasource. MultiSelect is off, so only the
        /// first selected row matters, and an empty selection leaves the dataset grid as it is.
        /// </summary>
        private void m_dataGridViewDatasource_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dataGridViewDatasource.SelectedRows.Count > 0)
                {
                    this.UpdateDataGridViewDataset(this.m_dataGridViewDatasource.SelectedRows[0].Tag as MappingDatasource);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Maps the chosen combo text back to a GBType through GBTypeWrap and stores it on the
        /// row's datasource; changes in other columns are ignored.
        /// </summary>
        private void m_dataGridViewDatasource_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == this.m_columnGBType.Index)
                {
                    DataGridViewRow row = this.m_dataGridViewDatasource.Rows[e.RowIndex];
                    MappingDatasource mappingDatasource = row.Tag as MappingDatasource;
                    mappingDatasource.GBType = GBTypeWrap.GetGBType(row.Cells[e.ColumnIndex].Value as string);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Without this commit, a checkbox or combo change would only take effect when the current
        /// cell changes, so the button states and validity would lag one edit behind.
        /// </summary>
        private void m_dataGridViewDataset_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dataGridViewDataset.IsCurrentCellDirty)
                {
                    this.m_dataGridViewDataset.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies a committed AddToMap or GB field edit into the row's MappingDataset and refreshes
        /// both buttons. A change in any column triggers revalidation.
        /// </summary>
        private void m_dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Negative row indices belong to header cells, which have no model row.
                if (e.RowIndex >= 0)
                {
                    DataGridViewRow row = this.m_dataGridViewDataset.Rows[e.RowIndex];
                    MappingDataset mappingDataset = row.Tag as MappingDataset;
                    if (e.ColumnIndex == this.m_columnAddToMap.Index)
                    {
                        // The AddToMap cell value is cast straight to bool; a null value throws
                        // here and is logged in the catch below.
                        mappingDataset.AddToMap = (bool)row.Cells[e.ColumnIndex].Value;
                        this.SetAddButtonEnabled();
                        this.SetEditButtonEnabled();
                    }
                    else if (e.ColumnIndex == this.m_columnGBField.Index)
                    {
                        mappingDataset.GBField = row.Cells[e.ColumnIndex].Value as string;
                        this.SetAddButtonEnabled();
                        this.SetEditButtonEnabled();
                    }

                    this.m_data.InvokeDataValidated(true, this.ValidateData(), true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enables the add button when any dataset in any datasource is ticked and names a GB
        /// field, stopping at the first match. Whether the field exists is not checked here.
        /// Enabled is written only when it changes.
        /// </summary>
        private void SetAddButtonEnabled()
        {
            try
            {
                bool isEnabled = false;
                for (int i = 0; i < this.m_data.Datasources.Count; i++)
                {
                    MappingDatasource mappingDatasource = this.m_data.Datasources[i];
                    for (int j = 0; j < mappingDatasource.AllDatasets.Count; j++)
                    {
                        MappingDataset mappingDataset = mappingDatasource.AllDatasets[j];
                        if (mappingDataset.AddToMap && !string.IsNullOrEmpty(mappingDataset.GBField))
                        {
                            isEnabled = true;
                            break;
                        }
                    }

                    if (isEnabled)
                    {
                        break;
                    }
                }

                if (this.m_buttonAddGB06.Enabled != isEnabled)
                {
                    this.m_buttonAddGB06.Enabled = isEnabled;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Uses the same search as SetAddButtonEnabled, but the dataset must also already have the
        /// default second field as Int32, so editing becomes possible only after a run has added
        /// that field.
        /// </summary>
        private void SetEditButtonEnabled()
        {
            try
            {
                bool isEnabled = false;
                for (int i = 0; i < this.m_data.Datasources.Count; i++)
                {
                    MappingDatasource mappingDatasource = this.m_data.Datasources[i];
                    for (int j = 0; j < mappingDatasource.AllDatasets.Count; j++)
                    {
                        MappingDataset mappingDataset = mappingDatasource.AllDatasets[j];
                        if (mappingDataset.AddToMap
                            && IsFieldExist(mappingDataset.Dataset, MappingWizardData.DefaultGB06FieldName)
                            && !string.IsNullOrEmpty(mappingDataset.GBField))
                        {
                            isEnabled = true;
                            break;
                        }
                    }

                    if (isEnabled)
                    {
                        break;
                    }
                }

                if (this.m_buttonEdit.Enabled != isEnabled)
                {
                    this.m_buttonEdit.Enabled = isEnabled;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// Runs DoCreate on a thread-pool task, so the UI thread stays free for progress updates
        /// and the exit prompt; DoCreate itself locks the page.
        /// </summary>
        private void m_buttonAddGB06_Click(object sender, EventArgs e)
        {
            this.m_progressBar.Value = 0;
            Task task = new Task(this.DoCreate);
            task.Start();
        }


        /// <summary>
        /// Collects every ticked dataset that names a GB field and has a dataset object, across all
        /// datasources, and passes them to _FormUndefinedGBEdit. The dialog opens only when the
        /// form's LoadData returns true.
        /// </summary>
        private void m_buttonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                List<MappingDataset> mappingDatasets = new List<MappingDataset>();
                for (int i = 0; i < this.m_data.Datasources.Count; i++)
                {
                    MappingDatasource mappingDatasource = this.m_data.Datasources[i];
                    for (int j = 0; j < mappingDatasource.AllDatasets.Count; j++)
                    {
                        MappingDataset mappingDataset = mappingDatasource.AllDatasets[j];
                        if (mappingDataset.AddToMap && !string.IsNullOrEmpty(mappingDataset.GBField) && mappingDataset.Dataset != null)
                        {
                            mappingDatasets.Add(mappingDataset);
                        }
                    }
                }

                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.UndefinedGBEdit);
                _FormUndefinedGBEdit form = new _FormUndefinedGBEdit();
                form.Datasets = mappingDatasets.ToArray();
                bool isLoadedData = form.LoadData();
                if (isLoadedData)
                {
                    form.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region ##MappingData相关方法
        /// <summary>
        /// Acts only while this page is visible and a run is active. Cancel on the prompt vetoes
        /// leaving, and OK calls m_data.Cancel(). The work stops only where it polls
        /// m_data.IsCancellationRequested: between datasources, at the start of each dataset and
        /// between records of a 1992 conversion.
        /// </summary>
        private void m_data_Exitting(object sender, MappingExittingArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    if (m_isProcessing)
                    {
                        if (MessageBox.Show(AutoMapMakingResources.String_MSG_CancelAddGBField, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            this.m_data.Cancel();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region ##私有方法
        /// <summary>
        /// Turns on the header check box of the AddToMap column and replaces the designer's
        /// placeholder texts with resource strings.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.m_columnAddToMap.HaveHeaderCheckBox = true;
                this.m_columnDatasource.HeaderText = AutoMapMakingResources.String_Column_Datasource;
                this.m_columnGBType.HeaderText = AutoMapMakingResources.String_Column_GBType;
                this.m_columnAddToMap.HeaderText = AutoMapMakingResources.String_Column_AddToMap;
                this.m_columnDataset.HeaderText = AutoMapMakingResources.String_Column_Dataset;
                this.m_columnGBField.HeaderText = AutoMapMakingResources.String_Column_GBField;
                this.m_columnStatus.HeaderText = AutoMapMakingResources.String_Column_Status;
                this.m_checkBoxIgnoreHandledDataset.Text = AutoMapMakingResources.String_CheckBox_IgnoreHandledDataset;
                this.m_buttonAddGB06.Text = AutoMapMakingResources.String_Button_FeatureID;
                this.m_buttonEdit.Text = AutoMapMakingResources.String_Form_UndefinedGBEdit;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Must run on the UI thread, so DoCreate invokes it. It makes the editable columns
        /// read-only and disables the buttons and the checkbox. It detaches the dataset grid's
        /// write-back handler so that status-cell updates during the run don't reach the model. It
        /// reports false where other calls pass ValidateData().
        /// </summary>
        private void NotifyProgressBegin()
        {
            this.m_columnGBType.ReadOnly = true;
            this.m_columnAddToMap.ReadOnly = true;
            this.m_columnGBField.ReadOnly = true;

            this.m_buttonAddGB06.Enabled = false;
            this.m_buttonEdit.Enabled = false;
            this.m_checkBoxIgnoreHandledDataset.Enabled = false;

            this.m_dataGridViewDataset.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridView1_CellValueChanged);
            this.m_data.InvokeDataValidated(false, false, true);
        }

        /// <summary>
        /// Reverses NotifyProgressBegin and revalidates, because the run may have added the second
        /// field to ticked datasets. Both buttons are enabled unconditionally here, not through
        /// SetAddButtonEnabled and SetEditButtonEnabled.
        /// </summary>
        private void NotifyProgressEnd()
        {
            this.m_columnGBType.ReadOnly = false;
            this.m_columnAddToMap.ReadOnly = false;
            this.m_columnGBField.ReadOnly = false;

            this.m_buttonAddGB06.Enabled = true;
            this.m_buttonEdit.Enabled = true;
            this.m_checkBoxIgnoreHandledDataset.Enabled = true;

            this.m_dataGridViewDataset.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView1_CellValueChanged);
            this.m_data.InvokeDataValidated(true, this.ValidateData(), true);
        }

        /// <summary>
        /// Runs on the UI thread and finds the shown row whose Tag is this same dataset object; if
        /// the dataset belongs to a datasource that isn't shown, nothing changes. A value of 100 or
        /// more shows the created text and a negative value shows the exception text. Any other
        /// value clears the text and stores the number, so 37 sets the cell's Value to 37.
        /// </summary>
        private void UpdateProgressBar(MappingDataset mappingDataset, int percent)
        {
            try
            {
                for (int i = 0; i < this.m_dataGridViewDataset.RowCount; i++)
                {
                    if (this.m_dataGridViewDataset.Rows[i].Tag == mappingDataset)
                    {
                        DataGridViewProgressCell progressCell = this.m_dataGridViewDataset[this.m_columnStatus.Index, i] as DataGridViewProgressCell;
                        if (percent >= 100)
                        {
                            progressCell.Text = AutoMapMakingResources.String_FieldCreateStatus_Created;
                        }
                        else if (percent < 0)
                        {
                            progressCell.Text = AutoMapMakingResources.String_FieldCreateStatus_Exception;
                        }
                        else
                        {
                            // Clears any status text left from an earlier state before the number
                            // is stored.
                            if (!string.IsNullOrEmpty(progressCell.Text))
                            {
                                progressCell.Text = string.Empty;
                            }
                            progressCell.Value = percent;
                        }

                        // Redraws only this cell, then stops at the first matching row.
                        this.m_dataGridViewDataset.InvalidateCell(progressCell);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Builds the lookup for the given standard the first time it is needed; later calls from
        /// any worker or later run find it non-null and return. The whole build happens inside the
        /// lock, so a worker that arrives during the build waits and then sees the finished lookup.
        /// Any other GBType builds nothing.
        /// </summary>
        private void CreateDictionary(GBType gbType)
        {
            lock (this.m_dictionaryLock)
            {
                if (gbType == GBType.GB1992)
                {
                    if (this.m_dictionary92 == null)
                    {
                        Dictionary<int, int> dictionary92 = new Dictionary<int, int>();
                        this.m_dictionary92 = dictionary92;
                        this.AddDicRecord92(this.m_xmlDoc.DocumentElement);
                    }
                }
                else if (gbType == GBType.GB2006)
                {
                    if (this.m_list06 == null)
                    {
                        this.m_list06 = new List<int>();
                        this.AddDicRecord06(this.m_xmlDoc.DocumentElement);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the element tree depth-first. An element with the 1992 attribute maps that integer
        /// to the integer in its 2006 attribute, and the first element for a given key wins. If
        /// either value isn't an integer, Convert.ToInt32 throws and the element is skipped. A
        /// missing 2006 attribute counts, because GetAttribute returns it as an empty string. The
        /// element's children are still visited.
        /// </summary>
        private void AddDicRecord92(XmlElement element)
        {
            if (element.HasAttribute(this.m_xmlDicGB92AttributeName))
            {
                try
                {
                    int itemGB92000 = Convert.ToInt32(element.GetAttribute(this.m_xmlDicGB92AttributeName));
                    if (!this.m_dictionary92.ContainsKey(itemGB92000))
                    {
                        this.m_dictionary92.Add(itemGB92000, Convert.ToInt32(element.GetAttribute(this.m_xmlDicGB06AttributeName)));
                    }
                }
                catch
                {

                }
            }

            if (element.HasChildNodes)
            {
                for (int i = 0; i < element.ChildNodes.Count; i++)
                {
                    // Text, comment and other non-element children are skipped, so the cast to
                    // XmlElement yields an element.
                    if (element.ChildNodes[i].NodeType == XmlNodeType.Element)
                    {
                        this.AddDicRecord92(element.ChildNodes[i] as XmlElement);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same walk as AddDicRecord92 to collect each distinct integer 2006 attribute
        /// value once; elements whose value isn't an integer are skipped, but their children are
        /// still visited.
        /// </summary>
        private void AddDicRecord06(XmlElement element)
        {
            if (element.HasAttribute(this.m_xmlDicGB06AttributeName))
            {
                try
                {
                    int itemGB06000 = Convert.ToInt32(element.GetAttribute(this.m_xmlDicGB06AttributeName));
                    if (!this.m_list06.Contains(itemGB06000))
                    {
                        this.m_list06.Add(itemGB06000);
                    }
                }
                catch
                {

                }
            }

            if (element.HasChildNodes)
            {
                for (int i = 0; i < element.ChildNodes.Count; i++)
                {
                    if (element.ChildNodes[i].NodeType == XmlNodeType.Element)
                    {
                        this.AddDicRecord06(element.ChildNodes[i] as XmlElement);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the datasource grid from scratch. Datasources without a Datasource get no row,
        /// which also keeps them out of DoCreate, because DoCreate walks these rows.
        /// </summary>
        private void UpdateDataGridViewDatasource()
        {
            try
            {
                this.m_dataGridViewDatasource.Rows.Clear();

                for (int i = 0; i < this.m_data.Datasources.Count; i++)
                {
                    if (this.m_data.Datasources[i].Datasource != null)
                    {
                        // Rows.Add() returns the new row's index, which is used to fetch that row
                        // for filling.
                        this.UpdateDatasourceRow(this.m_data.Datasources[i], this.m_dataGridViewDatasource.Rows[this.m_dataGridViewDatasource.Rows.Add()]);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Ties the row to its model through Tag and shows the engine-type icon and the alias. It
        /// adds the two standards as combo items on this cell only and selects the name GBTypeWrap
        /// gives for the current GBType.
        /// </summary>
        private void UpdateDatasourceRow(MappingDatasource mappingDatasource, DataGridViewRow row)
        {
            try
            {
                if (mappingDatasource != null && row != null)
                {
                    row.Tag = mappingDatasource;
                    UI.DataGridViewImageAndTextCell cellDatasource = row.Cells[this.m_columnDatasource.Index] as UI.DataGridViewImageAndTextCell;
                    cellDatasource.ImageValue = this.m_datasourceImageList.Images[UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(mappingDatasource.Datasource.EngineType)];
                    cellDatasource.StringValue = mappingDatasource.Datasource.Alias;

                    DataGridViewComboBoxCell cellGBType = row.Cells[this.m_columnGBType.Index] as DataGridViewComboBoxCell;
                    cellGBType.Items.Add(AutoMapMakingResources.String_Mapping_Standard2006);
                    cellGBType.Items.Add(AutoMapMakingResources.String_Mapping_Standard1992);
                    cellGBType.Value = GBTypeWrap.GetGBTypeName(mappingDatasource.GBType);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears the dataset grid and, when a datasource is given, adds one row for each entry of
        /// AllDatasets, including unticked ones.
        /// </summary>
        private void UpdateDataGridViewDataset(MappingDatasource mappingDatasource)
        {
            try
            {
                this.m_dataGridViewDataset.Rows.Clear();

                if (mappingDatasource != null)
                {
                    for (int i = 0; i < mappingDatasource.AllDatasets.Count; i++)
                    {
                        this.UpdateDatasetRow(mappingDatasource.AllDatasets[i], this.m_dataGridViewDataset.Rows[this.m_dataGridViewDataset.Rows.Add()]);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fills one dataset row with the tick, the dataset name and a created status when the
        /// second field already exists as Int32. The GB field combo lists only non-system Int32
        /// fields, because the conversion casts each code to int.
        /// </summary>
        private void UpdateDatasetRow(MappingDataset mappingDataset, DataGridViewRow row)
        {
            try
            {
                if (mappingDataset != null && row != null)
                {
                    row.Tag = mappingDataset;
                    if (mappingDataset.Dataset != null)
                    {
                        (row.Cells[this.m_columnAddToMap.Index] as UI.DataGridViewCheckBoxImageAndTextCell).Checked = mappingDataset.AddToMap;
                        row.Cells[this.m_columnDataset.Index].Value = mappingDataset.Dataset.Name;
                        (row.Cells[this.m_columnStatus.Index] as DataGridViewProgressCell).Text =
                            this.IsFieldExist(mappingDataset.Dataset, MappingWizardData.DefaultGB06FieldName) ? AutoMapMakingResources.String_FieldCreateStatus_Created : string.Empty;
                        DataGridViewComboBoxCell cellGBField = row.Cells[this.m_columnGBField.Index] as DataGridViewComboBoxCell;
                        for (int i = 0; i < mappingDataset.Dataset.FieldCount; i++)
                        {
                            if (mappingDataset.Dataset.FieldInfos[i].Type == FieldType.Int32 && !mappingDataset.Dataset.FieldInfos[i].IsSystemField)
                            {
                                cellGBField.Items.Add(mappingDataset.Dataset.FieldInfos[i].Name);
                            }
                        }
                    }
                    // A dataset with no records is shown unticked. When the dataset grid's
                    // CellValueChanged handler is attached, as on a selection change, this
                    // assignment is copied back into the model, so that dataset's AddToMap becomes
                    // false.
                    row.Cells[this.m_columnAddToMap.Index].Value = mappingDataset.AddToMap && mappingDataset.Dataset.RecordCount > 0;
                    // Set after the combo items are filled, so the value can match one of them.
                    row.Cells[this.m_columnGBField.Index].Value = mappingDataset.GBField;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Samples the GB field of the first record of the first ticked dataset that has records.
        /// It sets the datasource's standard from the length of that value's text: six characters
        /// mean GB2006, any other length GB1992. For example, 210100 gives GB2006 and 41000 gives
        /// GB1992. A null value or a read error leaves GBType unchanged.
        /// </summary>
        private void SetGBType(MappingDatasource mappingDatasource)
        {
            try
            {
                if (mappingDatasource != null)
                {
                    for (int i = 0; i < mappingDatasource.AllDatasets.Count; i++)
                    {
                        MappingDataset mappingDataset = mappingDatasource.AllDatasets[i];
                        if (mappingDataset.AddToMap && mappingDataset.Dataset.RecordCount > 0)
                        {
                            // A static cursor is enough for this one-record sample; the conversion
                            // methods open a dynamic one to write.
                            using (Recordset record = mappingDataset.Dataset.GetRecordset(false, CursorType.Static))
                            {
                                try
                                {
                                    record.MoveFirst();
                                    object fieldValue = record.GetFieldValue(mappingDataset.GBField);
                                    if (fieldValue != null)
                                    {
                                        int gbLength = fieldValue.ToString().Length;
                                        if (gbLength == 6)
                                        {
                                            mappingDatasource.GBType = GBType.GB2006;
                                        }
                                        else
                                        {
                                            mappingDatasource.GBType = GBType.GB1992;
                                        }
                                    }
                                }
                                catch
                                { }
                                // Leaves after the first qualifying dataset, whether or not a
                                // value was read, so no other dataset is tried.
                                break;
                            }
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
        /// For each record, writes the 2006 code that m_dictionary92 gives for the record's 1992
        /// code. The target field is added as Int32 when missing and reused when it is already
        /// Int32; if it exists with another type, the dataset is left alone. Records whose code is
        /// null, outside the five-digit range or missing from the lookup keep their current target
        /// value. DoCreate builds the lookup first through CreateDictionary.
        /// </summary>
        private void CreateGB06WithGB1992(MappingDataset mappingDataset)
        {
            try
            {
                if (mappingDataset != null)
                {
                    bool isNeedCreate = false;
                    // A null result is treated as an absent field, which decides between adding
                    // the field and reusing it.
                    FieldInfo fieldInfo = mappingDataset.Dataset.FieldInfos[this.m_GB06FieldName];
                    if (fieldInfo == null)
                    {
                        isNeedCreate = true;
                    }
                    else
                    {
                        if (fieldInfo != null)
                        {
                            if (fieldInfo.Type == FieldType.Int32)
                            {
                                isNeedCreate = true;
                            }
                        }
                    }
                    if (isNeedCreate)
                    {
                        // 从这开始赋新的GB06值
                        int fieldIndex06 = -1;
                        // When the field was just added, Add returns its index; otherwise the
                        // index is looked up by name.
                        if (fieldInfo == null)
                        {
                            fieldInfo = new FieldInfo(this.m_GB06FieldName, FieldType.Int32);
                            fieldIndex06 = mappingDataset.Dataset.FieldInfos.Add(fieldInfo);
                        }
                        else
                        {
                            fieldIndex06 = mappingDataset.Dataset.FieldInfos.IndexOf(fieldInfo.Name);
                        }

                        using (Recordset record = mappingDataset.Dataset.GetRecordset(false, CursorType.Dynamic))
                        {
                            try
                            {
                                // Edits are buffered and committed 1000 records at a time. The
                                // finally block commits the rest, including after a cancel or an
                                // exception, before the outer catch logs the exception.
                                record.Batch.MaxRecordCount = 1000;
                                record.MoveFirst();
                                record.Batch.Begin();
                                // The source field is read by index and its value is cast to int,
                                // so it has to be an Int32 field, as the combo offers.
                                int fieldIndexGB = mappingDataset.Dataset.FieldInfos.IndexOf(mappingDataset.GBField);
                                int recordIndex = 0;
                                int recordCount = record.RecordCount;
                                while (!record.IsEOF)
                                {
                                    // A cancel stops at the current record; values already set are
                                    // still committed in the finally block.
                                    if (this.m_data.IsCancellationRequested)
                                    {
                                        break;
                                    }

                                    object gbValueObject = record.GetFieldValue(fieldIndexGB);

                                    if (gbValueObject != null)
                                    {
                                        int gbValue = (int)gbValueObject;

                                        // Integer division keeps only codes from 10000 to 99999.
                                        // For example, 41000/10000 is 4 and passes, while 9999
                                        // gives 0 and 210100 gives 21, and both are skipped.
                                        if (gbValue / 10000 >= 1 && gbValue / 10000 <= 9 && this.m_dictionary92.ContainsKey(gbValue))
                                        {
                                            record.SetInt32(fieldIndex06, this.m_dictionary92[gbValue]);
                                        }
                                    }

                                    // The percent is computed before and after counting this
                                    // record, and is reported only when its integer part changes,
                                    // so one dataset sends at most 100 updates. With 250 records,
                                    // the third record moves it from 0 to 1 and is reported.
                                    // Reported values run from 1 to 100, and an empty dataset
                                    // never enters the loop.
                                    int oldPercent = (int)(1.0 * recordIndex / recordCount * 100);
                                    int newPercent = (int)(1.0 * ++recordIndex / recordCount * 100);
                                    if (newPercent != oldPercent)
                                    {
                                        if (this.m_dataGridViewDataset.InvokeRequired)
                                        {
                                            // Invoke blocks this worker until the UI thread has
                                            // updated the cell.
                                            this.m_dataGridViewDataset.Invoke(new ProgressBarUpdateDelegate(this.UpdateProgressBar), mappingDataset, (int)(1.0 * recordIndex / recordCount * 100));
                                        }
                                        else
                                        {
                                            this.UpdateProgressBar(mappingDataset, (int)(1.0 * recordIndex / recordCount * 100));
                                        }
                                    }

                                    record.MoveNext();
                                }
                            }
                            finally
                            {
                                record.Batch.Update();
                            }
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
        /// Same as CreateGB06WithGB1992, but the source field is already in the new standard, so
        /// each value is copied as it is. Unlike that method, this loop does not check
        /// for cancellation and does not flush the batch when it throws.
        /// </summary>
        private void CreateGB06(MappingDataset mappingDataset)
        {
            try
            {
                if (mappingDataset != null)
                {
                    bool isNeedCreate = false;
                    // Uses the same target-field rule as CreateGB06WithGB1992: the field is added
                    // as Int32 if missing and reused if Int32, and a field of any other type means
                    // the dataset is skipped.
                    FieldInfo fieldInfo = mappingDataset.Dataset.FieldInfos[this.m_GB06FieldName];
                    if (fieldInfo == null)
                    {
                        isNeedCreate = true;
                    }
                    else
                    {
                        if (fieldInfo != null)
                        {
                            if (fieldInfo.Type == FieldType.Int32)
                            {
                                isNeedCreate = true;
                            }
                        }
                    }
                    if (isNeedCreate)
                    {
                        // 从这开始赋新的GB06值
                        int fieldIndex06 = -1;
                        if (fieldInfo == null)
                        {
                            fieldInfo = new FieldInfo(this.m_GB06FieldName, FieldType.Int32);
                            fieldIndex06 = mappingDataset.Dataset.FieldInfos.Add(fieldInfo);
                        }
                        else
                        {
                            fieldIndex06 = mappingDataset.Dataset.FieldInfos.IndexOf(fieldInfo.Name);
                        }

                        using (Recordset record = mappingDataset.Dataset.GetRecordset(false, CursorType.Dynamic))
                        {
                            // Edits are committed 1000 records at a time; the Update after the
                            // loop commits the remainder.
                            record.Batch.MaxRecordCount = 1000;
                            record.Batch.Begin();
                            record.MoveFirst();
                            int fieldIndexGB = mappingDataset.Dataset.FieldInfos.IndexOf(mappingDataset.GBField);
                            int recordIndex = 0;
                            int recordCount = record.RecordCount;
                            while (!record.IsEOF)
                            {
                                object gbValueObject = record.GetFieldValue(fieldIndexGB);

                                if (gbValueObject != null)
                                {
                                    // The value is already a six-digit new-standard code, such
                                    // as 210100. It is written only if the dictionary lists it,
                                    // so codes with no entry stay undefined for the editor.
                                    int gbValue = (int)gbValueObject;

                                    if (this.m_list06.Contains(gbValue))
                                    {
                                        record.SetInt32(fieldIndex06, gbValue);
                                    }
                                }

                                // Reports progress only when the integer percent changes, the same
                                // way as the 1992 method.
                                int oldPercent = (int)(1.0 * recordIndex / recordCount * 100);
                                int newPercent = (int)(1.0 * ++recordIndex / recordCount * 100);
                                if (newPercent != oldPercent)
                                {
                                    if (this.m_dataGridViewDataset.InvokeRequired)
                                    {
                                        this.m_dataGridViewDataset.Invoke(new ProgressBarUpdateDelegate(this.UpdateProgressBar), mappingDataset, (int)(1.0 * recordIndex / recordCount * 100));
                                    }
                                    else
                                    {
                                        this.UpdateProgressBar(mappingDataset, (int)(1.0 * recordIndex / recordCount * 100));
                                    }
                                }

                                record.MoveNext();
                            }

                            record.Batch.Update();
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
        /// True only when the dataset has a field of this name and that field is Int32; a field of
        /// another type counts as absent. DoCreate's skip check uses IndexOf instead, and so it
        /// counts a field of any type.
        /// </summary>
        private bool IsFieldExist(DatasetVector dt, string name)
        {
            bool isExist = false;

            FieldInfo field = dt.FieldInfos[name];
            if (field != null)
            {
                if (field.Type == FieldType.Int32)
                {
                    isExist = true;
                }
            }

            return isExist;
        }

        /// <summary>
        /// Runs on a task thread. It locks the page on the UI thread, loads the feature dictionary,
        /// then walks the datasource grid rows in order and handles each datasource's datasets
        /// concurrently with Parallel.For. A dataset that is ticked, names a GB field and has a
        /// dataset object is converted by the method for its datasource's standard. The page is
        /// unlocked at the end unless a cancel was requested.
        /// </summary>
        private void DoCreate()
        {
            try
            {
                this.m_isProcessing = true;

                // Invoke is synchronous, so the controls are locked before any dataset work
                // starts.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.NotifyProgressBegin();
                    }));
                }
                else
                {
                    this.NotifyProgressBegin();
                }

                // Assigned before the loop, because CreateDictionary reads it from the workers.
                this.m_xmlDoc = CommonToolkit.MappingSpecificationWrap.FeatureDictionay;
                XmlElement rootElement = this.m_xmlDoc.DocumentElement;

                // The grid rows drive this loop, not m_data.Datasources, so only datasources shown
                // in the grid are processed.
                for (int i = 0; i < this.m_dataGridViewDatasource.RowCount; i++)
                {
                    if (this.m_data.IsCancellationRequested)
                    {
                        break;
                    }

                    MappingDatasource mappingDatasource = this.m_dataGridViewDatasource.Rows[i].Tag as MappingDatasource;

                    // Datasets of one datasource may run at the same time, each with its own
                    // recordset; the next datasource starts only when all of them have finished.
                    Parallel.For(0, mappingDatasource.AllDatasets.Count, (j, state) =>
                    {
                        if (this.m_data.IsCancellationRequested)
                        {
                            // Stop keeps new iterations from starting; the current iteration
                            // carries on past this point.
                            state.Stop();
                        }

                        MappingDataset mappingDataset = mappingDatasource.AllDatasets[j];
                        if (mappingDataset.AddToMap && !string.IsNullOrEmpty(mappingDataset.GBField) && mappingDataset.Dataset != null)
                        {
                            // When the option is set, a dataset is skipped if it already has a
                            // field of that name of any type.
                            if (this.m_data.IgnoreHandledDataset && mappingDataset.Dataset.FieldInfos.IndexOf(this.m_GB06FieldName) >= 0)
                            {
                                return;
                            }

                            // Every worker calls this, and only the first call for each standard
                            // builds the lookup.
                            this.CreateDictionary(mappingDatasource.GBType);
                            // Any standard other than GB1992 takes the direct copy path.
                            if (mappingDatasource.GBType == GBType.GB1992)
                            {
                                this.CreateGB06WithGB1992(mappingDataset);
                            }
                            else
                            {
                                this.CreateGB06(mappingDataset);
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Cleared before the controls are restored, so the exit handler no longer prompts.
                this.m_isProcessing = false;

                // When a cancel was requested, the controls are not restored and the page stays
                // locked.
                if (!this.m_data.IsCancellationRequested)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new ThreadStart(() =>
                        {
                            this.NotifyProgressEnd();
                        }));
                    }
                    else
                    {
                        this.NotifyProgressEnd();
                    }
                }
            }
        }

        /// <summary>
        /// True when a datasource with a Datasource has a dataset that is ticked, names a GB field
        /// and already has the second field as Int32, so a page where no dataset has been converted
        /// is invalid. The search stops at the first match. An exception is logged and gives false.
        /// </summary>
        private bool ValidateData()
        {
            bool result = false;

            try
            {
                for (int i = 0; i < this.m_data.Datasources.Count; i++)
                {
                    MappingDatasource mappingDatasource = this.m_data.Datasources[i];
                    if (mappingDatasource.Datasource != null)
                    {
                        for (int j = 0; j < mappingDatasource.AllDatasets.Count; j++)
                        {
                            MappingDataset mappingDataset = mappingDatasource.AllDatasets[j];
                            if (mappingDataset.AddToMap && this.IsFieldExist(mappingDataset.Dataset, this.m_GB06FieldName) && !string.IsNullOrEmpty(mappingDataset.GBField))
                            {
                                result = true;
                                break;
                            }
                        }

                        if (result)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }
        #endregion

        #region ##Designer
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonAddGB06 = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridViewDatasource = new System.Windows.Forms.DataGridView();
            this.m_columnDatasource = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            this.m_columnGBType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_checkBoxIgnoreHandledDataset = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonEdit = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridViewDataset = new DoubleBufferDataGridView();
            this.m_columnAddToMap = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_columnDataset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnGBField = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnStatus = new DataGridViewProgressColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDatasource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonAddGB06
            // 
            this.m_buttonAddGB06.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonAddGB06.Location = new System.Drawing.Point(603, 453);
            this.m_buttonAddGB06.Name = "m_buttonAddGB06";
            this.m_buttonAddGB06.Size = new System.Drawing.Size(110, 23);
            this.m_buttonAddGB06.TabIndex = 7;
            this.m_buttonAddGB06.Text = "Add";
            this.m_buttonAddGB06.UseVisualStyleBackColor = true;
            // 
            // m_dataGridViewDatasource
            // 
            this.m_dataGridViewDatasource.AllowUserToAddRows = false;
            this.m_dataGridViewDatasource.AllowUserToDeleteRows = false;
            this.m_dataGridViewDatasource.AllowUserToResizeColumns = false;
            this.m_dataGridViewDatasource.AllowUserToResizeRows = false;
            this.m_dataGridViewDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewDatasource.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewDatasource.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDatasource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewDatasource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDatasource.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDatasource,
            this.m_columnGBType});
            this.m_dataGridViewDatasource.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dataGridViewDatasource.Location = new System.Drawing.Point(3, 3);
            this.m_dataGridViewDatasource.MultiSelect = false;
            this.m_dataGridViewDatasource.Name = "m_dataGridViewDatasource";
            this.m_dataGridViewDatasource.RowHeadersVisible = false;
            this.m_dataGridViewDatasource.RowTemplate.Height = 23;
            this.m_dataGridViewDatasource.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewDatasource.Size = new System.Drawing.Size(256, 477);
            this.m_dataGridViewDatasource.TabIndex = 4;
            // 
            // m_columnDatasource
            // 
            this.m_columnDatasource.HeaderText = "Datasource";
            this.m_columnDatasource.Name = "m_columnDatasource";
            this.m_columnDatasource.ReadOnly = true;
            // 
            // m_columnGBType
            // 
            this.m_columnGBType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnGBType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnGBType.HeaderText = "GBType";
            this.m_columnGBType.Name = "m_columnGBType";
            this.m_columnGBType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnGBType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_checkBoxIgnoreHandledDataset
            // 
            this.m_checkBoxIgnoreHandledDataset.AutoSize = true;
            this.m_checkBoxIgnoreHandledDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIgnoreHandledDataset.Location = new System.Drawing.Point(265, 457);
            this.m_checkBoxIgnoreHandledDataset.Name = "m_checkBoxIgnoreHandledDataset";
            this.m_checkBoxIgnoreHandledDataset.Size = new System.Drawing.Size(144, 16);
            this.m_checkBoxIgnoreHandledDataset.TabIndex = 6;
            this.m_checkBoxIgnoreHandledDataset.Text = "IgnoreHandledDataset";
            this.m_checkBoxIgnoreHandledDataset.UseVisualStyleBackColor = false;
            // 
            // m_buttonEdit
            // 
            this.m_buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonEdit.Location = new System.Drawing.Point(719, 453);
            this.m_buttonEdit.Name = "m_buttonEdit";
            this.m_buttonEdit.Size = new System.Drawing.Size(110, 23);
            this.m_buttonEdit.TabIndex = 8;
            this.m_buttonEdit.Text = "Edit";
            this.m_buttonEdit.UseVisualStyleBackColor = true;
            // 
            // m_dataGridViewDataset
            // 
            this.m_dataGridViewDataset.AllowUserToAddRows = false;
            this.m_dataGridViewDataset.AllowUserToDeleteRows = false;
            this.m_dataGridViewDataset.AllowUserToResizeColumns = false;
            this.m_dataGridViewDataset.AllowUserToResizeRows = false;
            this.m_dataGridViewDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewDataset.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewDataset.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDataset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewDataset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDataset.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnAddToMap,
            this.m_columnDataset,
            this.m_columnGBField,
            this.m_columnStatus});
            this.m_dataGridViewDataset.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dataGridViewDataset.Location = new System.Drawing.Point(265, 3);
            this.m_dataGridViewDataset.MultiSelect = false;
            this.m_dataGridViewDataset.Name = "m_dataGridViewDataset";
            this.m_dataGridViewDataset.RowHeadersVisible = false;
            this.m_dataGridViewDataset.RowTemplate.Height = 23;
            this.m_dataGridViewDataset.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewDataset.Size = new System.Drawing.Size(564, 444);
            this.m_dataGridViewDataset.TabIndex = 5;
            // 
            // m_columnAddToMap
            // 
            this.m_columnAddToMap.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_columnAddToMap.FillWeight = 162.4366F;
            this.m_columnAddToMap.HeaderText = "AddToMap";
            this.m_columnAddToMap.Name = "m_columnAddToMap";
            this.m_columnAddToMap.Width = 80;
            // 
            // m_columnDataset
            // 
            this.m_columnDataset.FillWeight = 79.18781F;
            this.m_columnDataset.HeaderText = "DatasetName";
            this.m_columnDataset.Name = "m_columnDataset";
            this.m_columnDataset.ReadOnly = true;
            // 
            // m_columnGBField
            // 
            this.m_columnGBField.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnGBField.FillWeight = 79.18781F;
            this.m_columnGBField.HeaderText = "GBField";
            this.m_columnGBField.Name = "m_columnGBField";
            this.m_columnGBField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnStatus
            // 
            this.m_columnStatus.FillWeight = 79.18781F;
            this.m_columnStatus.HeaderText = "Status";
            this.m_columnStatus.Name = "m_columnStatus";
            this.m_columnStatus.ReadOnly = true;
            // 
            // _ControlWizardDataPreProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_checkBoxIgnoreHandledDataset);
            this.Controls.Add(this.m_buttonEdit);
            this.Controls.Add(this.m_buttonAddGB06);
            this.Controls.Add(this.m_dataGridViewDatasource);
            this.Controls.Add(this.m_dataGridViewDataset);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "_ControlWizardDataPreProcess";
            this.Size = new System.Drawing.Size(832, 483);
            this.Load += new System.EventHandler(this.WizardDataPrepare_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDatasource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion
        private UI.UIButton m_buttonAddGB06;
        private System.Windows.Forms.DataGridView m_dataGridViewDatasource;
        private UI.DataGridViewImageAndTextColumn m_columnDatasource;
        /// <summary>
        /// Combo column of the datasource grid. UpdateDatasourceRow adds its items cell by cell,
        /// and its edits reach m_dataGridViewDatasource_CellValueChanged.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnGBType;
        private UI.UICheckBox m_checkBoxIgnoreHandledDataset;
        /// <summary>
        /// Its cells are used as UI.DataGridViewCheckBoxImageAndTextCell through their Checked
        /// property, and InitializeResources turns on the column's header check box.
        /// </summary>
        private UI.DataGridViewCheckBoxImageAndTextColumn m_columnAddToMap;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDataset;
        /// <summary>
        /// Each row's combo lists that dataset's non-system Int32 fields.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnGBField;
        /// <summary>
        /// Its cells are cast to DataGridViewProgressCell, which holds either a status Text or a
        /// numeric Value set by UpdateProgressBar.
        /// </summary>
        private DataGridViewProgressColumn m_columnStatus;
        private UI.UIButton m_buttonEdit;
        /// <summary>
        /// Dataset grid; besides the rows, it hosts m_progressBar as a child control.
        /// </summary>
        private DoubleBufferDataGridView m_dataGridViewDataset;
        #endregion

    }
}
