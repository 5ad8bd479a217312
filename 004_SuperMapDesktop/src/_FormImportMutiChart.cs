/*
 * Collects chart files into a grid, lets the user set a target datasource, projection flag and
 * encode type per row, and imports them. The constructor fills the datasource column with aliases
 * of writable workspace datasources and the encode-type column with fixed names, remembering which
 * entry matches the first active datasource. Adding files creates rows with those defaults, and
 * the advanced button writes batch values into all selected rows. On import, DoImportChart runs
 * under a progress form and builds one ImportSettingChartS57 per row. dataImport_Stepped forwards
 * progress to that form through the shared m_formProgress field and passes cancellation back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Chart.Conversion;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _FormImportMutiChart : UIForm
    {
        /// <summary>
        /// 导入进度对话框
        /// </summary>
        private FormProgressTotalAsyn<ImportResultChart> m_formProgress;
        /// <summary>
        /// Index into m_columnDesDatasource.Items of the default target for new rows; it stays -1
        /// when there is no active datasource or the first active one is null or read-only, and new
        /// rows then fall back to Items[0].
        /// </summary>
        private int m_nIndex = -1;

        /// <summary>
        /// The designer images and Chinese captions are replaced here by resource images and
        /// strings, so changing text in the designer alone has no visible effect.
        /// </summary>
        public _FormImportMutiChart()
        {
            InitializeComponent();
            this.m_toolStripButtonAdd.Image = Properties.Resources.Image_ToolButton_Add;
            this.m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonSelectInverse.Image = Properties.Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripButtonRemove.Image = Properties.Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonAdvanced.Image = Properties.Resources.Image_ToolButton_SetBatch;

            this.Text = Properties.ChartModuleResources.String_ImportChartData;
            this.m_buttonImport.Text = Properties.Resources.String_Button_Import;
            this.m_buttonClose.Text = Properties.Resources.String_Button_Close;
            m_toolStripButtonAdd.ToolTipText = Properties.Resources.String_ToolBar_Add;
            m_toolStripButtonSelectAll.ToolTipText = Properties.Resources.String_ToolBar_SelectAll;
            m_toolStripButtonSelectInverse.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;
            m_toolStripButtonRemove.ToolTipText = Properties.Resources.String_ToolBar_Delete;
            m_toolStripButtonAdvanced.ToolTipText = Properties.CoreResources.String_toolStripButtonAdvanced;
            this.m_checkBoxAutoClose.Text = Properties.Resources.String_CheckBox_CloseDialog;
            this.m_checkBoxShowProgressBar.Text = Properties.ChartModuleResources.String_ShowProcess;
            this.m_ColumnIndex.HeaderText = Properties.Resources.String_ColumnHeader_Index;
            this.m_columnSrcData.HeaderText = Properties.ChartModuleResources.String_FormImport_ClmOriginalData;
            this.m_columnDesDatasource.HeaderText= Properties.ChartModuleResources.String_DesDatasource;
            this.m_columnProjection.HeaderText=Properties.ChartModuleResources.String_ProjectConvert;
            this.m_columnEncodeType.HeaderText = Properties.ChartModuleResources.String_EncodeType;

            // Auto close defaults to checked, overriding the designer value; when it is on, a
            // fully successful import closes the dialog.
            this.m_checkBoxAutoClose.Checked = true;

            this.Load += new EventHandler(_FormImportMutiChart_Load);
            this.m_dataGridViewChart.KeyDown += new KeyEventHandler(m_dataGridViewChart_KeyDown);
            this.m_dataGridViewChart.DoubleClick += new EventHandler(m_dataGridViewChart_DoubleClick);
            this.m_dataGridViewChart.SelectionChanged += new EventHandler(m_dataGridViewChart_SelectionChanged);

            // RefreshControlEnabledState at the end of the constructor recomputes this from the
            // empty grid as well.
            this.m_toolStripButtonAdvanced.Enabled = false;

            this.m_columnDesDatasource.Items.Clear();
            Datasource defaultDatasource = null;
            // Only the first active datasource is used as the preferred default target.
            if (Application.ActiveDatasources.Length > 0)
            {
                defaultDatasource = Application.ActiveDatasources[0];
            }
            for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
            {
                Datasource datasource = Application.ActiveApplication.Workspace.Datasources[i];
                // Read-only datasources are skipped, so the combo item indices do not line up with
                // workspace indices.
                if (datasource == null || datasource.IsReadOnly)
                {
                    continue;
                }
                int index = this.m_columnDesDatasource.Items.Add(datasource.Alias);
                // The -1 test keeps the first match, and ReferenceEquals compares object identity.
                // Example: workspace A (read-only), B, C with C active gives items [B, C] and
                // m_nIndex = 1.
                if (m_nIndex == -1 && ReferenceEquals(datasource, defaultDatasource))
                {
                    m_nIndex = index;
                }
            }
            // The order matters: Items[0], the "none" name, is the default for new rows, and
            // GetEncodeTypeByName maps these same resource strings back to EncodeType values.
            this.m_columnEncodeType.Items.Clear();
            this.m_columnEncodeType.Items.Add(Properties.Resources.String_EncodeType_None);
            this.m_columnEncodeType.Items.Add(Properties.Resources.String_EncodeType_Byte);
            this.m_columnEncodeType.Items.Add(Properties.Resources.String_EncodeType_Int16);
            this.m_columnEncodeType.Items.Add(Properties.Resources.String_EncodeType_Int24);
            this.m_columnEncodeType.Items.Add(Properties.Resources.String_EncodeType_Int32);

            this.RefreshControlEnabledState();
        }

        /// <summary>
        /// Selection changes affect Select All, Remove and Advanced, so their enabled state is
        /// recomputed here.
        /// </summary>
        private void m_dataGridViewChart_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshControlEnabledState();
            }
            catch
            { }
        }

        /// <summary>
        /// The cursor position is converted to grid client coordinates and hit-tested. Only a
        /// double click on blank grid area opens the file dialog, so double clicking a cell to edit
        /// it adds no files.
        /// </summary>
        private void m_dataGridViewChart_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Point point = Cursor.Position;
                point = this.m_dataGridViewChart.PointToClient(point);
                DataGridView.HitTestInfo hitTestInfo = this.m_dataGridViewChart.HitTest(point.X, point.Y);
                if (hitTestInfo.Type == DataGridViewHitTestType.None)
                {
                    AddChartDataToGridView();
                }
                this.RefreshControlEnabledState();
            }
            catch
            { }
        }

        private void m_dataGridViewChart_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes modifiers, so only a bare Delete key removes the selected rows.
                if (e.KeyData == Keys.Delete)
                {
                    RemoveFilesFromDataGridView();
                }

                // Ctrl+A selects every row through the same call the Select All button uses.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    this.m_dataGridViewChart.SelectAll();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes a total-time line, then one line per succeeded and per failed setting. For each
        /// of them it refreshes the workspace tree of the setting's target datasource so new
        /// datasets show up. A null result produces a single failure message instead.
        /// </summary>
        private void OutputResultMessage(ImportResultChart result, TimeSpan timeSpan)
        {
            try
            {
                // The formatted duration is placed into the end-conversion template, and that text
                // is then placed into the operation-over template.
                string totalTimespanInfo = _Toolkit.FormatTimeSpan(timeSpan);
                totalTimespanInfo = String.Format(Properties.ChartModuleResources.String_EndConversionMessage, totalTimespanInfo);
                string message = String.Format(Properties.ChartModuleResources.String_OperateOver, totalTimespanInfo);

                Application.ActiveApplication.Output.Output(message, InfoType.Message);
                if (result != null)
                {
                    foreach (ImportSettingChart setting in result.SucceedSettings)
                    {
                        message = String.Format(Properties.ChartModuleResources.String_ImportChartSuccess, setting.SourceFilePath);
                        Application.ActiveApplication.Output.Output(message, InfoType.Message);
                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(setting.TargetDatasource);
                    }

                    foreach (ImportSettingChart setting in result.FailedSettings)
                    {
                        message = String.Format(Properties.ChartModuleResources.String_ImportChartFailed, setting.SourceFilePath);
                        Application.ActiveApplication.Output.Output(message, InfoType.Message);
                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(setting.TargetDatasource);
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(Properties.ChartModuleResources.String_ImportFilesFailed, InfoType.Message);
                }
            }
            catch
            { }
        }

        private void _FormImportMutiChart_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps a display name from the encode-type column back to EncodeType by comparing it with
        /// the resource strings that filled the column. Names that match nothing fall back to None.
        /// A null name throws inside the try and also yields None.
        /// </summary>
        private EncodeType GetEncodeTypeByName(string strTypeName)
        {
            EncodeType encType = EncodeType.None;
            try
            {
                if (strTypeName.Equals(Properties.Resources.String_EncodeType_None))
                {
                    encType = EncodeType.None;
                }
                else if (strTypeName.Equals(Properties.Resources.String_EncodeType_Byte))
                {
                    encType = EncodeType.Byte;
                }
                else if (strTypeName.Equals(Properties.Resources.String_EncodeType_Int16))
                {
                    encType = EncodeType.Int16;
                }
                else if (strTypeName.Equals(Properties.Resources.String_EncodeType_Int24))
                {
                    encType = EncodeType.Int24;
                }
                else if (strTypeName.Equals(Properties.Resources.String_EncodeType_Int32))
                {
                    encType = EncodeType.Int32;
                }
            }
            catch
            { }
            return encType;
        }

        /// <summary>
        /// Opens a multi-select file dialog and adds one row per chosen file, in the order the
        /// dialog returns them. It returns Cancel only when the dialog is dismissed. It returns OK
        /// when files were chosen and also when an exception was swallowed.
        /// </summary>
        internal DialogResult AddChartDataToGridView()
        {
            DialogResult result = DialogResult.OK;
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filter = Properties.ChartModuleResources.String_S57Filter;
                fileDialog.Multiselect = true;

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (String filename in fileDialog.FileNames)
                    {
                        AddChartDataToGridView(filename);
                    }
                }
                else
                {
                    result = DialogResult.Cancel;
                }

                // Import is enabled as soon as any row exists, including rows added by earlier
                // calls.
                this.m_buttonImport.Enabled = this.m_dataGridViewChart.Rows.Count > 0;
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Adds one row for a file path and fills it with defaults. The projection cell is left
        /// empty, which Convert.ToBoolean later reads as false.
        /// </summary>
        private void AddChartDataToGridView(String strFileName)
        {
            try
            {
                // The row is added first, so if a later step throws, the row stays in the grid
                // with only the fields set so far.
                int rowIndex = this.m_dataGridViewChart.Rows.Add();
                // The number column is 1-based: the third row, rowIndex 2, shows "3".
                this.m_dataGridViewChart[this.m_ColumnIndex.Index, rowIndex].Value = (rowIndex + 1).ToString();
                this.m_dataGridViewChart[this.m_columnSrcData.Index, rowIndex].Value = strFileName;
                if (m_nIndex != -1)
                {
                    this.m_dataGridViewChart[this.m_columnDesDatasource.Index, rowIndex].Value = this.m_columnDesDatasource.Items[m_nIndex];
                }
                else
                {
                    // With no writable datasource the items list is empty, Items[0] throws, and
                    // the swallowed exception leaves the datasource and encode-type cells unset.
                    this.m_dataGridViewChart[this.m_columnDesDatasource.Index, rowIndex].Value = this.m_columnDesDatasource.Items[0];
                }
                // New rows start with the first encode-type name, which maps to EncodeType.None.
                this.m_dataGridViewChart[this.m_columnEncodeType.Index, rowIndex].Value = this.m_columnEncodeType.Items[0];
            }
            catch
            { }
        }

        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            this.AddChartDataToGridView();
            this.RefreshControlEnabledState();
        }

        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_dataGridViewChart.SelectAll();
            }
            catch
            { }
        }

        /// <summary>
        /// Toggles each row's Selected flag individually. Example: with rows 1 and 3 of three
        /// selected, only row 2 is selected afterwards.
        /// </summary>
        private void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.m_dataGridViewChart.Rows.Count; i++)
                {
                    this.m_dataGridViewChart.Rows[i].Selected = !this.m_dataGridViewChart.Rows[i].Selected;
                }
                this.RefreshControlEnabledState();
            }
            catch
            { }
        }

        /// <summary>
        /// Removes the selected rows, renumbers the rest and updates the Import button.
        /// </summary>
        private void RemoveFilesFromDataGridView()
        {
            try
            {
                // The loop runs backwards over SelectedRows because each removal shrinks that
                // collection, and a forward index would skip entries.
                for (int i = this.m_dataGridViewChart.SelectedRows.Count - 1; i >= 0; i--)
                {
                    this.m_dataGridViewChart.Rows.Remove(this.m_dataGridViewChart.SelectedRows[i]);
                }
                // Renumbering keeps the number column at 1..N. Example: removing row 2 of three
                // turns the old row 3 into "2".
                for (int i = 0; i < this.m_dataGridViewChart.RowCount; i++)
                {
                    this.m_dataGridViewChart.Rows[i].Cells[this.m_ColumnIndex.Index].Value = (i + 1).ToString();
                }
                this.m_buttonImport.Enabled = this.m_dataGridViewChart.RowCount > 0;
            }
            catch
            { }
        }

        /// <summary>
        /// Enablement rules: Select All needs rows and at least one unselected row. Invert needs
        /// rows, Remove needs a selection, Advanced needs two or more selected rows, and Import
        /// needs rows.
        /// </summary>
        private void RefreshControlEnabledState()
        {
            try
            {
                this.m_toolStripButtonSelectAll.Enabled = this.m_dataGridViewChart.RowCount > 0
                    && this.m_dataGridViewChart.SelectedRows.Count < this.m_dataGridViewChart.RowCount;
                this.m_toolStripButtonSelectInverse.Enabled = this.m_dataGridViewChart.RowCount > 0;
                this.m_toolStripButtonRemove.Enabled = this.m_dataGridViewChart.SelectedRows.Count > 0;
                this.m_toolStripButtonAdvanced.Enabled = this.m_dataGridViewChart.SelectedRows.Count > 1;
                this.m_buttonImport.Enabled = this.m_dataGridViewChart.RowCount > 0;
            }
            catch
            { }
        }

        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            this.RemoveFilesFromDataGridView();
            this.RefreshControlEnabledState();
        }

        /// <summary>
        /// Opens the batch-settings dialog for the selected rows and writes back only the settings
        /// the dialog marks as set.
        /// </summary>
        private void m_toolStripButtonAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                List<bool> projects = new List<bool>();
                bool allEqual = true;
                bool convert = false;

                // The loop checks whether all selected rows share one projection flag. The first
                // value is recorded, and any later value that differs from it clears allEqual and
                // stops the loop.
                for (int i = 0; i < this.m_dataGridViewChart.SelectedRows.Count; i++)
                {
                    convert = Convert.ToBoolean(this.m_dataGridViewChart.SelectedRows[i].Cells[this.m_columnProjection.Index].Value);
                    if (projects.Count == 0)
                    {
                        projects.Add(convert);
                    }
                    else if (projects.Count > 0 && !projects.Contains(convert))
                    {
                        allEqual = false;
                        break;
                    }
                }

                _FormImportAdvanceSetting form = new _FormImportAdvanceSetting();
                if (allEqual)
                {
                    // When all flags agree, convert holds the shared value. Example: flags true,
                    // true gives Checked; true, false gives Indeterminate below.
                    form.ConvertToMercator = convert ? CheckState.Checked : CheckState.Unchecked;
                }
                else
                {
                    form.ConvertToMercator = CheckState.Indeterminate;
                }

                // Target datasource and encode type are applied only when the dialog's
                // SetDatasource or SetEncodeType flag is true.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (form.SetDatasource)
                    {
                        for (int i = 0; i < this.m_dataGridViewChart.SelectedRows.Count; i++)
                        {
                            this.m_dataGridViewChart.SelectedRows[i].Cells[this.m_columnDesDatasource.Index].Value = form.Alias;
                        }
                    }
                    if (form.SetEncodeType)
                    {
                        for (int i = 0; i < this.m_dataGridViewChart.SelectedRows.Count; i++)
                        {
                            this.m_dataGridViewChart.SelectedRows[i].Cells[this.m_columnEncodeType.Index].Value = form.EncodeTypeName;
                        }
                    }
                    // Indeterminate means "leave as is", so each row keeps its own projection
                    // flag. Checked or Unchecked overwrites all selected rows.
                    if (form.ConvertToMercator != CheckState.Indeterminate)
                    {
                        for (int i = 0; i < this.m_dataGridViewChart.SelectedRows.Count; i++)
                        {
                            this.m_dataGridViewChart.SelectedRows[i].Cells[this.m_columnProjection.Index].Value = (form.ConvertToMercator == CheckState.Checked);
                        }
                    }
                }
                this.RefreshControlEnabledState();
            }
            catch
            { }
        }

        /// <summary>
        /// The elapsed time includes creating the progress form and the whole import run.
        /// </summary>
        private void m_buttonImport_Click(object sender, EventArgs e)
        {
            DateTime beginTime = DateTime.Now;
            try
            {
                // The progress form is stored in the field before DoWork, because
                // dataImport_Stepped reads m_formProgress to report progress and detect
                // cancellation.
                m_formProgress = UI.CommonToolkit.CreateProgressFormTotal<ImportResultChart>(this.Text, false);
                ImportResultChart result = m_formProgress.DoWork(new Func<ImportResultChart>(DoImportChart));
                if (result != null)
                {
                    DateTime endTime = DateTime.Now;
                    TimeSpan timeSpan = endTime - beginTime;

                    this.OutputResultMessage(result, timeSpan);

                    // The dialog closes with OK and the function is recorded as successful only
                    // when nothing failed and auto close is checked. Otherwise it stays open so
                    // the user can adjust rows.
                    if (result.FailedSettings.Length == 0 && this.m_checkBoxAutoClose.Checked)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ImportChartData);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else if (m_formProgress == null || m_formProgress.IsCancel)
                    {
                        Application.ActiveApplication.Output.Output(Properties.ChartModuleResources.String_ImportFileCancel);
                    }
                }
                else
                {
                    // A null result means DoImportChart caught an exception or Run returned
                    // nothing, and it is recorded as a failed function use.
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ImportChartData);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ImportChartData);
            }
        }

        /// <summary>
        /// Runs inside the progress form's DoWork. It builds one ImportSettingChartS57 per grid row
        /// in row order and runs them all in a single DataImportChart. Any exception is written to
        /// the output as a stack trace and makes the method return null.
        /// </summary>
        private ImportResultChart DoImportChart()
        {
            ImportResultChart result = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ImportChartData);
                DataImportChart dataImport = new DataImportChart();
                ImportSettingChartS57 setting = null;

                for (int i = 0; i < this.m_dataGridViewChart.Rows.Count; i++)
                {
                    setting = new ImportSettingChartS57();
                    DataGridViewRow row = this.m_dataGridViewChart.Rows[i];
                    // A row whose source, datasource or encode-type cell is empty throws on
                    // ToString here, and the whole import then returns null.
                    setting.SourceFilePath = row.Cells[this.m_columnSrcData.Index].Value.ToString();

                    String strDsName = row.Cells[this.m_columnDesDatasource.Index].Value.ToString();
                    // The cell holds the alias text chosen from the combo, and that string is used
                    // as the key into the workspace Datasources collection.
                    setting.TargetDatasource = Application.ActiveApplication.Workspace.Datasources[strDsName];

                    // An empty projection cell converts to false, so new rows import without
                    // Mercator conversion unless the user ticks it.
                    setting.ConvertToMercator = Convert.ToBoolean(row.Cells[this.m_columnProjection.Index].Value);
                    
                    String strTypeName = row.Cells[this.m_columnEncodeType.Index].Value.ToString();
                    setting.TargetEncodeType = GetEncodeTypeByName(strTypeName);

                    dataImport.ImportSettingCharts.Add(setting);
                }

                // The handler is attached only for the duration of Run, so progress events reach
                // the form while this import runs.
                dataImport.Stepped += new ImportChartSteppedEventHandler(dataImport_Stepped);
                result = dataImport.Run();
                dataImport.Stepped -= new ImportChartSteppedEventHandler(dataImport_Stepped);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// Pushes each step's title, message, sub and total percentages to the progress form, with
        /// a line naming the file being imported. It sets e.Cancel when the user has cancelled or
        /// no progress form exists, which stops the import.
        /// </summary>
        private void dataImport_Stepped(object sender, ImportChartSteppedEventArgs e)
        {
            try
            {
                if (m_formProgress != null)
                {
                    String message = String.Format(Properties.ChartModuleResources.String_ImportingData, e.CurrentTask.SourceFilePath);
                    m_formProgress.UpdateProgress(e.Title, e.Message, e.SubPercent, message, e.TotalPercent, TimeSpan.Zero);
                }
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

        /// <summary>
        /// Closing returns Cancel, the same result the designer assigns to this button.
        /// </summary>
        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch
            { }
        }
    }
}
