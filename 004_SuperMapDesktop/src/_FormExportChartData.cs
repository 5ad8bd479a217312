/*
 * Shows a dialog that lists chart dataset groups in a grid, one row per group, and exports each
 * row either to a single .000 file or to a folder of SHP files, one file per feature dataset. Rows
 * come from the active dataset groups when the form loads, and from a browse dialog opened by the
 * Add button or by double-clicking an empty area. Each row's type, overwrite flag and target path
 * can be edited in the grid, through the path button, or through the batch settings dialog.
 * m_listOutputFile records the target names that rows have claimed, so that new rows and dialog
 * choices get a numbered suffix instead of a duplicate. Export runs DoExportChart under a progress
 * form, whose Stepped handlers report progress and pass on cancellation, and then writes the
 * results to the application output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.UI;
using SuperMap.Chart;
using SuperMap.Desktop.UI;
using SuperMap.Chart.Conversion;


namespace SuperMap.Desktop
{
    /// <summary>
    /// All export settings live in the grid cells. The source DatasetGroup is kept in the Tag of
    /// the source-data cell, and the export code reads every row back from there.
    /// </summary>
    public class _FormExportChartData : UIForm
    {
        private System.ComponentModel.IContainer components;
        private UICheckBox m_checkBoxAutoClose;
        private UICheckBox m_checkBoxShowProgressBar;
        private System.Windows.Forms.DataGridView m_dataGridViewFiles;
        private UIToolStrip m_toolStripTop;
        private ToolStripButton m_toolStripButtonAdd;
        private ToolStripButton m_toolStripButtonSelectAll;
        private ToolStripButton m_toolStripButtonSelectInverse;
        private ToolStripButton m_toolStripButtonRemove;
        private UIButton m_buttonClose;
        private UIButton m_buttonExport;
        /// <summary>
        /// These hold the positions returned by Columns.Add in the constructor, so cells are
        /// addressed by these values rather than by literal numbers. Since the designer code adds
        /// no columns, the index column is the first one added and ends up at position 0.
        /// </summary>
        private int m_nIndexColumn;
        private int m_nOverwriteColumn;
        private int m_nFileNameColumn;
        private int m_nDatasourceColumn;
        private int m_nPathNameColumn;
        private int m_nTypeColumn;
        /// <summary>
        /// Holds the target names given out by AddExportDataToGridView and SetOutputFileName.
        /// GetAvailableFileName checks only this list for clashes, and RemoveFilesFromDataGridView
        /// frees a name again when its row is removed.
        /// </summary>
        private List<string> m_listOutputFile;
        /// <summary>
        /// Set by m_buttonExport_Click before the export starts, so the Stepped handlers can update
        /// it. When it is null, those handlers cancel the export.
        /// </summary>
        private FormProgressTotalAsyn<ExportResultChart> m_formProgress;
        private ImageList m_imageList;
        /// <summary>
        /// Stays true while AddExportDataToGridView fills in a new row, so that setting the initial
        /// type does not make the CellValueChanged handler rewrite the path it is about to set.
        /// </summary>
        private bool m_isInitialize;
        /// <summary>
        /// Created on first use and then kept, so the batch settings dialog shows the values
        /// entered the last time it was used.
        /// </summary>
        private _FormGiveSameValue formGiveSameValue;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_toolStripButtonSetting;

        /// <summary>
        /// Builds the six grid columns in code and stores their positions. It then sets the toolbar
        /// images and the localized texts, and wires the grid events that are not hooked up by
        /// InitializeComponent.
        /// </summary>
        public _FormExportChartData()
        {
            InitializeComponent();

            // 添加序号这一列，其他列设置为“自动填充”模式
            DataGridViewTextBoxColumn columnIndex = new DataGridViewTextBoxColumn();
            columnIndex.Name = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Index;
            // Columns.Add returns the position of the new column, and that value becomes the index
            // used everywhere else for this column.
            this.m_nIndexColumn = m_dataGridViewFiles.Columns.Add(columnIndex);
            columnIndex.ReadOnly = true;
            columnIndex.Resizable = DataGridViewTriState.False;
            columnIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            columnIndex.Width = 40;

            DataGridViewTextBoxColumn columnDatasource = new DataGridViewTextBoxColumn();
            columnDatasource.Name = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_SourceData;
            this.m_nDatasourceColumn = m_dataGridViewFiles.Columns.Add(columnDatasource);
            columnDatasource.ReadOnly = true;
            columnDatasource.Resizable = DataGridViewTriState.True;
            columnDatasource.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            columnDatasource.SortMode = DataGridViewColumnSortMode.NotSortable;

            DataGridViewCheckBoxColumn columnOverwrite = new DataGridViewCheckBoxColumn();
            columnOverwrite.Name = SuperMap.Desktop.Properties.ChartModuleResources.String_Overwrite;
            // The overwrite value is later read with Convert.ToBoolean, so rows are always given a
            // bool false when they are created.
            this.m_nOverwriteColumn = m_dataGridViewFiles.Columns.Add(columnOverwrite);
            columnOverwrite.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            columnOverwrite.SortMode = DataGridViewColumnSortMode.NotSortable;
            columnOverwrite.Width = 50;

            DataGridViewTextBoxColumn columnFileName = new DataGridViewTextBoxColumn();
            columnFileName.Name = SuperMap.Desktop.Properties.ChartModuleResources.String_DesFiles;
            // This is the only editable text column. It holds a full .000 file path for .000 rows
            // and a folder path for SHP rows.
            this.m_nFileNameColumn = m_dataGridViewFiles.Columns.Add(columnFileName);
            columnFileName.ReadOnly = false;
            columnFileName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            columnFileName.Resizable = DataGridViewTriState.True;
            columnFileName.SortMode = DataGridViewColumnSortMode.NotSortable;

            DataGridViewButtonColumn columnPathName = new DataGridViewButtonColumn();
            columnPathName.Name = SuperMap.Desktop.Properties.ChartModuleResources.String_DesSetting;
            // A click on this button column opens a file or folder dialog through
            // m_dataGridViewFiles_CellClick.
            this.m_nPathNameColumn = m_dataGridViewFiles.Columns.Add(columnPathName);
            columnPathName.ReadOnly = true;
            columnPathName.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            columnPathName.SortMode = DataGridViewColumnSortMode.NotSortable;
            columnPathName.Width = 80;

            DataGridViewComboBoxColumn columnType = new DataGridViewComboBoxColumn();
            columnType.Name = Properties.ChartModuleResources.String_Column_TargetType;
            this.m_nTypeColumn = m_dataGridViewFiles.Columns.Add(columnType);
            columnType.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            columnType.SortMode = DataGridViewColumnSortMode.NotSortable;
            // With DisplayStyle set to Nothing, the combo box cell looks like plain text until it
            // is edited.
            columnType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            columnType.Width = 80;
            // The cell value is one of these two resource strings, and the code elsewhere picks
            // the export kind by comparing against them with Equals.
            columnType.Items.Add(SuperMap.Desktop.Properties.ChartModuleResources.String_Item_000File);
            columnType.Items.Add(SuperMap.Desktop.Properties.ChartModuleResources.String_Item_SHPFile);

            //工具栏按钮
            this.m_toolStripButtonAdd.Image = Properties.Resources.Image_ToolButton_Add;
            this.m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonSelectInverse.Image = Properties.Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripButtonRemove.Image = Properties.Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonSetting.Image = Properties.Resources.Image_ToolButton_Setting;

            // 界面显示字符串

            this.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ExportChartData;
            this.m_buttonExport.Text = SuperMap.Desktop.Properties.Resources.String_Button_Export;
            this.m_buttonClose.Text = SuperMap.Desktop.Properties.Resources.String_Button_Close;
            this.m_toolStripButtonAdd.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Add;
            this.m_toolStripButtonSelectAll.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
            this.m_toolStripButtonSelectInverse.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
            this.m_toolStripButtonRemove.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
            this.m_checkBoxAutoClose.Text = SuperMap.Desktop.Properties.Resources.String_CheckBox_CloseDialog;
            this.m_checkBoxShowProgressBar.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ShowProcess;
            this.m_toolStripButtonSetting.ToolTipText = Properties.Resources.String_ToolBar_SetBatch;
            // 绑定事件

            this.Load += new System.EventHandler(this._FormExportChartData_Load);

            // 变量初始化

            m_listOutputFile = new List<string>();

            // 树
            SuperMap.UI.WorkspaceTree workspaceTree = new SuperMap.UI.WorkspaceTree(Desktop.Application.ActiveApplication.Workspace);
            workspaceTree.MapsNode.Remove();
            workspaceTree.LayoutsNode.Remove();
            workspaceTree.ScenesNode.Remove();
            workspaceTree.ResourcesNode.Remove();

            m_imageList = new ImageList();
            m_imageList.Images.Add(Properties.CoreResources.Image_Resources_Normal);

            // 控件默认显示状态

            this.m_checkBoxAutoClose.Checked = true;

            // Export stays disabled until a row exists. Every path that adds or removes rows
            // recalculates this from RowCount.
            this.m_buttonExport.Enabled = false;

            //// 控件事件

            this.m_dataGridViewFiles.DoubleClick += new EventHandler(this.m_dataGridViewFiles_DoubleClick);
            this.m_dataGridViewFiles.SelectionChanged += new EventHandler(this.m_dataGridViewFiles_SelectionChanged);
            // Together with CellValueChanged, this makes a combo box or check box change take
            // effect as soon as it is made, not only when the cell loses focus.
            this.m_dataGridViewFiles.CurrentCellDirtyStateChanged += new EventHandler(this.m_dataGridViewFiles_CurrentCellDirtyStateChanged);
            this.m_dataGridViewFiles.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewFiles_CellValueChanged);
        }

        private void m_dataGridViewFiles_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.m_dataGridViewFiles.IsCurrentCellDirty)
            {
                // Committing the dirty cell right away raises CellValueChanged for the type combo
                // box straight after the user picks an item.
                this.m_dataGridViewFiles.CommitEdit(DataGridViewDataErrorContexts.Commit);
                this.m_dataGridViewFiles.RefreshEdit();
            }
        }

        /// <summary>
        /// Rewrites the target path when the user changes a row's type. A switch to .000 turns a
        /// folder into a file inside that folder, and a switch to SHP turns a file path back into
        /// its folder.
        /// </summary>
        private void m_dataGridViewFiles_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // This handler reacts only to changes in the type column, and not while a row is
                // being filled in by AddExportDataToGridView.
                if (!m_isInitialize && e.ColumnIndex == m_nTypeColumn)
                {
                    // The S57DatasetGroupExtInfo created here supplies the chart cell name that is
                    // used as the file name.
                    DatasetGroup datasetGroup = m_dataGridViewFiles[m_nDatasourceColumn, e.RowIndex].Tag as DatasetGroup;
                    S57DatasetGroupExtInfo dg = new S57DatasetGroupExtInfo(datasetGroup);
                    string outputPath = m_dataGridViewFiles[m_nFileNameColumn, e.RowIndex].Value.ToString();

                    if (m_dataGridViewFiles[e.ColumnIndex, e.RowIndex].Value.Equals(Properties.ChartModuleResources.String_Item_000File))
                    {
                        // Adds a separator only when one is missing. For example, "D:\out" becomes
                        // "D:\out\" plus the cell name plus ".000", and "D:\out\" gets only the
                        // cell name and ".000".
                        if (outputPath[outputPath.Length - 1].ToString() == @"\")
                        {
                            outputPath = outputPath + dg.ChartCellName + ".000";
                        }
                        else
                        {
                            outputPath = outputPath + @"\" + dg.ChartCellName + ".000";
                        }
                    }
                    else if (m_dataGridViewFiles[e.ColumnIndex, e.RowIndex].Value.Equals(Properties.ChartModuleResources.String_Item_SHPFile))
                    {
                        // Cuts the path at its last backslash to get the folder, so
                        // "D:\out\CELL.000" becomes "D:\out". If the path has no backslash, index
                        // is -1, Substring throws, and the catch below logs the error.
                        int index = outputPath.LastIndexOf(@"\");
                        outputPath = outputPath.Substring(0, index);
                        // A cut at a drive root leaves only "D:". The backslash is put back so the
                        // folder stays the root, giving "D:\".
                        if (outputPath[outputPath.Length - 1].ToString() == ":")
                        {
                            outputPath = outputPath.Substring(0, index) + @"\";
                        }
                    }
                    // The rewritten path is stored in the file name column. This changes a
                    // different column from the one being handled, so the type check above does
                    // not run the rewrite again.
                    m_dataGridViewFiles[m_nFileNameColumn, e.RowIndex].Value = outputPath;
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged. The type cell keeps its new value even when the
                // path could not be rewritten.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs whenever the selection changes, so the toolbar buttons always match the current
        /// selection.
        /// </summary>
        private void m_dataGridViewFiles_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                this.RefreshControlsEnableStates();
            }
            catch
            { }
        }

        /// <summary>
        /// Handles double-clicks that land on the index or source-data columns, or outside any
        /// cell. For these, it opens the dataset group browser so more rows can be added.
        /// </summary>
        private void m_dataGridViewFiles_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Point location = Control.MousePosition;
                location = this.m_dataGridViewFiles.PointToClient(location);
                // Control.MousePosition is in screen coordinates, so it is converted to grid
                // coordinates before the hit test.
                DataGridView.HitTestInfo hitTestInfo = this.m_dataGridViewFiles.HitTest(location.X, location.Y);
                // Unlike the Add button, this browser is not limited to S57 groups, but
                // AddExportDataToGridView still skips any group that is not of that type.
                if (hitTestInfo.ColumnIndex == m_nIndexColumn || hitTestInfo.ColumnIndex == m_nDatasourceColumn || hitTestInfo.Type == DataGridViewHitTestType.None)
                {
                    FormDatasetGroupBrowse formBrowser = new FormDatasetGroupBrowse();

                    if (formBrowser.ShowDialog() == DialogResult.OK)
                    {
                        for (int i = 0; i < formBrowser.SelectedGroups.Count; i++)
                        {
                            this.AddExportDataToGridView(formBrowser.SelectedGroups[i]);
                        }
                        // Export is enabled only when at least one row exists after adding.
                        this.m_buttonExport.Enabled = this.m_dataGridViewFiles.RowCount > 0;
                    }
                }

                this.RefreshControlsEnableStates();
            }
            catch
            { }
        }

        /// <summary>
        /// Fills the grid from the application's active dataset groups. A group is added only when
        /// it is an S57 chart group with a non-zero compilation scale.
        /// </summary>
        private void _FormExportChartData_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (DatasetGroup item in Application.ActiveDatasetGroups)
                {
                    // Groups that are null or of another chart type are skipped before a
                    // ChartDatasetGroup instance is created for them.
                    if (item != null && ChartDatasetGroup.GetChartDatasetGroupType(item) == ChartDatasetGroupType.S57DatasetGroup)
                    {
                        using (ChartDatasetGroup ecdg = ChartDatasetGroup.CreateInstance(item))
                        {
                            // IsZero is used instead of == 0 because the compilation scale is a
                            // floating-point value. Groups whose scale is zero are not listed.
                            if (!SuperMap.Data.Toolkit.IsZero(ecdg.CompilationScale))
                            {
                                this.AddExportDataToGridView(item);
                            }
                        }
                    }
                }

                this.m_buttonExport.Enabled = this.m_dataGridViewFiles.RowCount > 0;
                this.RefreshControlsEnableStates();
            }
            catch
            { }
        }

        /// <summary>
        /// Adds one row for a group that passes both the group type check and IsChartDatasetGroup.
        /// The row starts as a .000 export without overwrite, with a default target in the current
        /// directory, and its name is recorded in m_listOutputFile.
        /// </summary>
        private void AddExportDataToGridView(DatasetGroup datasetGroup)
        {
            try
            {
                // Set before anything else and cleared in finally, so that assigning the type cell
                // below is ignored by CellValueChanged, even when adding the row fails.
                this.m_isInitialize = true;

                if (ChartDatasetGroup.GetChartDatasetGroupType(datasetGroup) == ChartDatasetGroupType.S57DatasetGroup)
                {
                    using (S57DatasetGroupExtInfo ecdg = new S57DatasetGroupExtInfo(datasetGroup))
                    {
                        if (ecdg.IsChartDatasetGroup())
                        {
                            // Rows.Add returns the new row's position, and the shown number is
                            // that position plus one, so the first row shows "1".
                            int index = this.m_dataGridViewFiles.Rows.Add();
                            m_dataGridViewFiles[this.m_nIndexColumn, index].Value = (index + 1).ToString();
                            m_dataGridViewFiles[this.m_nDatasourceColumn, index].Value = datasetGroup.Name;
                            m_dataGridViewFiles[this.m_nDatasourceColumn, index].Tag = datasetGroup;
                            m_dataGridViewFiles[this.m_nOverwriteColumn, index].Value = false;
                            m_dataGridViewFiles[this.m_nTypeColumn, index].Value = Properties.ChartModuleResources.String_Item_000File;
                            // The default target folder is the process's current directory, not a
                            // folder the user has chosen.
                            string exePath = System.Environment.CurrentDirectory;
                            // Searches only the last two characters for a backslash and then drops
                            // the last character. A root such as "C:\" becomes "C:", so adding "\"
                            // below gives "C:\" and not "C:\\".
                            if (exePath.IndexOf(@"\", exePath.Length - 2) != -1)
                            {
                                exePath = exePath.Remove(exePath.Length - 1);
                            }
                            string fullName = exePath + @"\" + ecdg.ChartCellName + Properties.ChartModuleResources.String_S57DataExt;
                            // Renaming happens in two steps. The chart toolkit adjusts the name
                            // first, and then the local GetAvailableFileName adds a suffix if
                            // another row has already claimed the same name.
                            _ChartToolkit.GetAvailableFileName(exePath, ref fullName, Properties.ChartModuleResources.String_S57DataExt, 0);
                            // For example, if "C:\data\CELL.000" is already in m_listOutputFile,
                            // this changes it to "C:\data\CELL_1.000".
                            this.GetAvailableFileName(ref fullName, 0);
                            m_dataGridViewFiles[this.m_nFileNameColumn, index].Value = fullName;
                            m_dataGridViewFiles[this.m_nPathNameColumn, index].Value = Properties.ChartModuleResources.String_Omit;
                            // The final name is recorded so that later rows and dialog choices see
                            // it as taken.
                            m_listOutputFile.Add(fullName);
                        }
                    }
                }
            }
            catch
            { }
            finally
            {
                // Clearing the flag in finally keeps CellValueChanged working even after a failed
                // add.
                this.m_isInitialize = false;
            }
        }

        /// <summary>
        /// Adds the groups chosen in the browser, which offers only S57 dataset groups, and then
        /// refreshes the button states.
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Restricting ChartDatasetGroupTypes here limits what the user can pick.
                // AddExportDataToGridView checks the group type again anyway.
                FormDatasetGroupBrowse formBrowser = new FormDatasetGroupBrowse
                {
                    ChartDatasetGroupTypes = new ChartDatasetGroupType[] { ChartDatasetGroupType.S57DatasetGroup }
                };

                if (formBrowser.ShowDialog() == DialogResult.OK)
                {
                    for (int i = 0; i < formBrowser.SelectedGroups.Count; i++)
                    {
                        this.AddExportDataToGridView(formBrowser.SelectedGroups[i]);
                    }
                }

                this.m_buttonExport.Enabled = this.m_dataGridViewFiles.RowCount > 0;
                this.RefreshControlsEnableStates();
            }
            catch
            { }

        }

        /// <summary>
        /// Applies the values from the batch settings dialog to every selected row. Only the parts
        /// the dialog allows are changed: the overwrite flag, the target path and the target type.
        /// </summary>
        private void m_toolStripButtonSetting_Click(object sender, EventArgs e)
        {
            // The dialog is created once and then reused, so it keeps its previous values between
            // uses.
            if (this.formGiveSameValue == null)
            {
                formGiveSameValue = new _FormGiveSameValue();
            }

            if (this.formGiveSameValue.ShowDialog() == DialogResult.OK)
            {
                // Rows are changed in this order: overwrite, then path, then type. The path is
                // therefore built from the row's type as it was before any type change in the same
                // batch.
                foreach (DataGridViewRow data in this.m_dataGridViewFiles.SelectedRows)
                {
                    if (formGiveSameValue.AllowModifyOverWrite)
                    {
                        data.Cells[m_nOverwriteColumn].Value = this.formGiveSameValue.IsOverWrite;
                    }

                    // A .000 row gets the chosen folder plus the cell name plus ".000", with a
                    // separator added when one is missing. An SHP row gets the folder itself.
                    if (this.formGiveSameValue.AllowModifyTargetPath)
                    {
                        string fileName = string.Empty;
                        DatasetGroup datasetGroup = data.Cells[m_nDatasourceColumn].Tag as DatasetGroup;
                        S57DatasetGroupExtInfo ecdg = new S57DatasetGroupExtInfo(datasetGroup);
                        // If the type matches neither item, fileName stays empty and the file name
                        // cell is cleared.
                        if (data.Cells[this.m_nTypeColumn].Value.Equals(Properties.ChartModuleResources.String_Item_000File))
                        {
                            if (formGiveSameValue.TargetPath[formGiveSameValue.TargetPath.Length - 1].ToString() == @"\")
                            {
                                fileName = formGiveSameValue.TargetPath + ecdg.ChartCellName + ".000";
                            }
                            else
                            {
                                fileName = formGiveSameValue.TargetPath + @"\" + ecdg.ChartCellName + ".000";
                            }
                        }
                        else if (data.Cells[this.m_nTypeColumn].Value.Equals(Properties.ChartModuleResources.String_Item_SHPFile))
                        {
                            // SHP targets are folders, and DoExportChart builds one file name per
                            // dataset inside this folder.
                            fileName = formGiveSameValue.TargetPath;
                        }
                        data.Cells[m_nFileNameColumn].Value = fileName;
                    }

                    // Assigning the type cell is a change to the type column, so CellValueChanged
                    // runs for it, because m_isInitialize is false at this point.
                    if (formGiveSameValue.AllowModifyFileType)
                    {
                        data.Cells[m_nTypeColumn].Value = this.formGiveSameValue.FileType;
                    }
                }
            }
        }

        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_dataGridViewFiles.SelectAll();
                this.RefreshControlsEnableStates();
            }
            catch
            { }
        }

        /// <summary>
        /// Flips the selection of every row one by one. With full-row selection, this swaps which
        /// rows are selected.
        /// </summary>
        private void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.m_dataGridViewFiles.Rows.Count; i++)
                {
                    // Each flip raises SelectionChanged, which refreshes the buttons again after
                    // every row.
                    this.m_dataGridViewFiles.Rows[i].Selected = !this.m_dataGridViewFiles.Rows[i].Selected;
                }
                this.RefreshControlsEnableStates();
            }
            catch
            { }
        }

        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                this.RemoveFilesFromDataGridView();
                this.m_buttonExport.Enabled = this.m_dataGridViewFiles.RowCount > 0;
                this.RefreshControlsEnableStates();
            }
            catch
            { }
        }

        /// <summary>
        /// Removes every selected row, releases its target name from m_listOutputFile, and then
        /// numbers the remaining rows again from 1.
        /// </summary>
        private void RemoveFilesFromDataGridView()
        {
            try
            {
                // The loop runs from the end to the start because each removal shrinks
                // SelectedRows. Counting down keeps the indices that are still to be visited
                // valid.
                for (int i = this.m_dataGridViewFiles.SelectedRows.Count - 1; i >= 0; i--)
                {
                    // The file name is read before the row is removed, because after the removal
                    // the row's cells are no longer reachable.
                    string fullName = this.m_dataGridViewFiles.SelectedRows[i].Cells[m_nFileNameColumn].Value.ToString();
                    this.m_dataGridViewFiles.Rows.Remove(this.m_dataGridViewFiles.SelectedRows[i]);
                    m_listOutputFile.Remove(fullName);
                }
                // Cells[0] is the index column, so after removal the rows are numbered again
                // without gaps. For example, removing row 2 of 3 leaves the rows numbered 1 and 2.
                for (int i = 0; i < this.m_dataGridViewFiles.RowCount; i++)
                {
                    this.m_dataGridViewFiles.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
                // When the last row has been removed, this disables Export.
                this.m_buttonExport.Enabled = this.m_dataGridViewFiles.RowCount > 0;
            }
            catch
            { }
        }

        /// <summary>
        /// 新进度条显示
        /// </summary>
        private void NewProcessing()
        {
            // Shows the progress form as a topmost modal window, and does nothing while
            // m_formProgress is null.
            try
            {
                if (m_formProgress != null)
                {
                    // TopMost is set before ShowDialog so the progress window stays above this
                    // dialog.
                    m_formProgress.TopMost = true;
                    m_formProgress.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Closes the progress form and clears the field. The Stepped handlers then see null and
        /// cancel any export still running.
        /// </summary>
        private void CloseProgressBar()
        {
            try
            {
                if (m_formProgress != null)
                {
                    m_formProgress.Close();
                    // Clearing the field means a second call finds null and returns without doing
                    // anything.
                    m_formProgress = null;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Runs the whole export under the progress form, measures the elapsed time, and reports
        /// the results. It closes the dialog only when the returned chart result has no failures
        /// and auto close is checked.
        /// </summary>
        private void m_buttonExport_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime dtStart = System.DateTime.Now;
                // The progress form is created before DoWork so the Stepped handlers have a target
                // for their updates during the export.
                m_formProgress = UI.CommonToolkit.CreateProgressFormTotal<ExportResultChart>(this.Text, false);
                // DoWork runs DoExportChart and returns its result. That result is only the last
                // .000 row's result, so it is null when no .000 row finished, for example when
                // every row is SHP.
                ExportResultChart result = m_formProgress.DoWork(DoExportChart);
                if (result != null)
                {
                    DateTime dtEnd = System.DateTime.Now;
                    TimeSpan timeSpan = dtEnd - dtStart;
                    this.OutputResultMessage(result, timeSpan);

                    // Success is judged only from FailedSettings in the chart result. SHP failures
                    // are reported separately by OutputSHPResultMessage.
                    if (result.FailedSettings.Length == 0 && this.m_checkBoxAutoClose.Checked)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ExportChartData);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else if (m_formProgress == null || m_formProgress.IsCancel)
                    {
                        // The cancel message is written only when the dialog is not auto-closed
                        // and the progress form was either cleared or cancelled.
                        Application.ActiveApplication.Output.Output(Properties.ChartModuleResources.String_ImportFileCancel);
                    }
                }
                else
                {
                    // A null result counts as a failure, including the case where every row was
                    // exported as SHP.
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ExportChartData);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ExportChartData);
            }
        }

        /// <summary>
        /// Exports the rows in grid order. Each .000 row runs its own DataExportChart with one
        /// setting. Each SHP row runs one DataExport with one SHP setting per non-tabular feature
        /// dataset. Failures within a row are logged and the loop goes on to the next row.
        /// </summary>
        private ExportResultChart DoExportChart()
        {
            // This is overwritten by every .000 row, so the caller sees only the result of the
            // last .000 row that ran.
            ExportResultChart resultCharts = null;
            // Collects SHP failures across all rows with |=. For example, a failure in row 1 stays
            // recorded even when row 3 succeeds.
            bool isSHPFailed = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ExportChartData);
                // FunctionStart is called once before the loop, and the caller reports success or
                // failure once afterwards.
                for (int i = 0; i < this.m_dataGridViewFiles.Rows.Count; i++)
                {
                    DataGridViewRow data = this.m_dataGridViewFiles.Rows[i];
                    // A type value that is not the .000 item sends the row to the SHP branch.
                    bool is000File = data.Cells[this.m_nTypeColumn].Value.Equals(Properties.ChartModuleResources.String_Item_000File);
                    if (is000File)
                    {
                        DataExportChart dataExport000File = new DataExportChart();
                        try
                        {
                            ExportSettingChartS57 exportSetting = new ExportSettingChartS57();
                            // A null file name cell becomes an empty target path here, rather than
                            // an exception.
                            exportSetting.TargetFilePath = data.Cells[m_nFileNameColumn].Value == null ? string.Empty : data.Cells[m_nFileNameColumn].Value.ToString();
                            // Convert.ToBoolean turns the check box's bool value into the
                            // overwrite flag, and a null cell value becomes false.
                            exportSetting.IsOverwrite = System.Convert.ToBoolean(data.Cells[this.m_nOverwriteColumn].Value);
                            DatasetGroup datasetGroup = data.Cells[m_nDatasourceColumn].Tag as DatasetGroup;
                            exportSetting.SourceData = datasetGroup;

                            dataExport000File.ExportSettingCharts.Add(exportSetting);

                            dataExport000File.Stepped += new ExportChartSteppedEventHandler(this.dataExport_Stepped);
                            // Run reports progress through Stepped. The handler is attached just
                            // before Run and removed in finally.
                            resultCharts = dataExport000File.Run();
                        }
                        catch (Exception ex)
                        {
                            Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                        }
                        finally
                        {
                            // Removing the handler in finally means this row's exporter no longer
                            // refers to the form, even when Run throws.
                            dataExport000File.Stepped -= new ExportChartSteppedEventHandler(dataExport_Stepped);
                        }
                    }
                    else
                    {
                        // This DataExport is disposed in the finally block at the end of the row,
                        // whether the export succeeded or threw.
                        DataExport dataExportSHPFile = new DataExport();
                        try
                        {
                            DatasetGroup datasetGroup = data.Cells[m_nDatasourceColumn].Tag as DatasetGroup;
                            using (ChartDatasetGroup ecdg = ChartDatasetGroup.CreateInstance(datasetGroup))
                            {
                                // If a group has no feature datasets, or GetFeatureDatasets
                                // returns null, no SHP export runs for that row.
                                DatasetVector[] datasetVectors = ecdg.GetFeatureDatasets();
                                if (datasetVectors != null && datasetVectors.Length > 0)
                                {
                                    string folder = data.Cells[m_nFileNameColumn].Value.ToString();
                                    DatasetVector datasetVector = null;
                                    for (int index = 0; index < datasetVectors.Length; index++)
                                    {
                                        datasetVector = datasetVectors[index];
                                        // Tabular datasets are skipped because SHP output is
                                        // produced only for datasets that have geometry.
                                        if (datasetVector.Type == DatasetType.Tabular) continue;
                                        ExportSetting exportSetting = new ExportSetting();
                                        exportSetting.SourceData = datasetVector;
                                        exportSetting.TargetFileCharset = datasetVector.Charset;
                                        exportSetting.TargetFileType = FileType.SHP;
                                        // Each dataset becomes its own file in the row's folder.
                                        // For example, dataset "LNDARE" in "D:\out" becomes
                                        // "D:\out\LNDARE.SHP".
                                        if (folder[folder.Length - 1].ToString() == @"\")
                                        {
                                            exportSetting.TargetFilePath = folder + datasetVector.Name + ".SHP";
                                        }
                                        else
                                        {
                                            exportSetting.TargetFilePath = folder + @"\" + datasetVector.Name + ".SHP";
                                        }
                                        // All datasets of a row share that row's overwrite flag.
                                        exportSetting.IsOverwrite = System.Convert.ToBoolean(data.Cells[m_nOverwriteColumn].Value);
                                        dataExportSHPFile.ExportSettings.Add(exportSetting);
                                    }

                                    // Run is called only when at least one non-tabular dataset
                                    // produced a setting.
                                    if (dataExportSHPFile.ExportSettings.Count > 0)
                                    {
                                        try
                                        {
                                            dataExportSHPFile.Stepped += new ExportSteppedEventHandler(this.dataExport_Stepped);
                                            ExportResult exportResultSHPFile = dataExportSHPFile.Run();
                                            // Any failed setting marks the SHP part as failed, and
                                            // that blocks the auto close further down.
                                            isSHPFailed |= exportResultSHPFile.FailedSettings.Length > 0;
                                            this.OutputSHPResultMessage(exportResultSHPFile, datasetGroup.Name);
                                        }
                                        finally
                                        {
                                            dataExportSHPFile.Stepped -= new ExportSteppedEventHandler(this.dataExport_Stepped);
                                        }
                                    }
                                }
                            }
                            // Auto close waits for the last row and needs every SHP row and the
                            // last 000 run to have failed nothing; a row that throws skips it.
                            if (this.m_checkBoxAutoClose.Checked && !isSHPFailed && i == this.m_dataGridViewFiles.Rows.Count - 1
                                && (resultCharts == null || resultCharts.FailedSettings.Length == 0))
                            {
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }
                        }
                        finally
                        {
                            // Disposing in finally releases the exporter for every SHP row,
                            // including rows that threw.
                            dataExportSHPFile.Dispose();
                            dataExportSHPFile = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Returns null when no .000 row completed Run. The export click treats that as a
            // failure.
            return resultCharts;
        }

        /// <summary>
        /// Writes one output line for each SHP file that succeeded and one for each that failed,
        /// giving the group name, the dataset name and the target path.
        /// </summary>
        private void OutputSHPResultMessage(ExportResult result, string datasetGroupName)
        {
            try
            {
                string strProcess;
                // The success and failure lists are reported independently, so a row can produce
                // lines of both kinds.
                if (result.SucceedSettings.Length > 0)
                {
                    foreach (var succeedSetting in result.SucceedSettings)
                    {
                        strProcess = string.Format(Properties.ChartModuleResources.String_Message_ExportSHPSuccess, datasetGroupName, (succeedSetting.SourceData as Dataset).Name, succeedSetting.TargetFilePath);
                        Application.ActiveApplication.Output.Output(strProcess);
                    }
                }

                if (result.FailedSettings.Length > 0)
                {
                    foreach (var failedSetting in result.FailedSettings)
                    {
                        strProcess = string.Format(Properties.ChartModuleResources.String_Message_ExportSHPFailed, datasetGroupName, (failedSetting.SourceData as Dataset).Name, failedSetting.TargetFilePath);
                        Application.ActiveApplication.Output.Output(strProcess);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Progress handler for SHP exports. It shows the sub and total percentages with empty
        /// message texts, and cancels the export when the progress form is gone or has been
        /// cancelled.
        /// </summary>
        private void dataExport_Stepped(object sender, ExportSteppedEventArgs e)
        {
            try
            {
                if (this.m_formProgress != null)
                {
                    // SHP step events carry no message or title, so empty strings are passed in
                    // their place.
                    m_formProgress.UpdateProgress(Properties.ChartModuleResources.String_ExportChartData, string.Empty, e.SubPercent, string.Empty, e.TotalPercent, TimeSpan.Zero);
                }
                // Setting e.Cancel asks the running export to stop. This is also done when the
                // progress form has already been cleared.
                if (this.m_formProgress == null || this.m_formProgress.IsCancel)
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
        /// Writes the elapsed time and the success and failure counts of the chart result, and then
        /// refreshes the control states.
        /// </summary>
        private void OutputResultMessage(ExportResultChart result, TimeSpan timeSpan)
        {
            try
            {
                // The time span is formatted first and then inserted into two message templates,
                // one inside the other.
                string strTimeSpan = _Toolkit.FormatTimeSpan(timeSpan);
                strTimeSpan = string.Format(Properties.ChartModuleResources.String_EndConversionMessage, strTimeSpan);
                string msg = string.Format(Properties.ChartModuleResources.String_OperateOver, strTimeSpan);
                Application.ActiveApplication.Output.Output(msg, InfoType.Information);

                if (result != null)
                {
                    // The counts come only from the .000 result. SHP results are reported per file
                    // by OutputSHPResultMessage.
                    msg = string.Format(Properties.ChartModuleResources.String_ConversionMsg, result.SucceedSettings.Length, result.FailedSettings.Length);
                    Application.ActiveApplication.Output.Output(msg, InfoType.Information);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(Properties.ChartModuleResources.String_ExportChartFailed, InfoType.Information);
                }

                this.RefreshControlsEnableStates();
            }
            catch
            { }
        }

        /// <summary>
        /// Progress handler for .000 chart exports. Unlike the SHP handler, it passes on the step's
        /// message and title along with the percentages.
        /// </summary>
        private void dataExport_Stepped(object sender, ExportChartSteppedEventArgs e)
        {
            try
            {
                if (this.m_formProgress != null)
                {
                    // The elapsed-time argument is always TimeSpan.Zero, so only the percentages
                    // and texts change on the progress form.
                    m_formProgress.UpdateProgress(Properties.ChartModuleResources.String_ExportChartData, e.Message, e.SubPercent, e.Title, e.TotalPercent, TimeSpan.Zero);
                }
                if (this.m_formProgress == null || this.m_formProgress.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lets the user pick a new target for the first selected row: a .000 file through a save
        /// dialog, or an SHP folder through a folder browser. The old name is released and the new
        /// one is recorded in m_listOutputFile.
        /// </summary>
        private void SetOutputFileName(bool is000File)
        {
            try
            {
                // The dialog acts on SelectedRows[0], while the caller decides between .000 and
                // SHP from the clicked row's type cell.
                string fileName = m_dataGridViewFiles.SelectedRows[0].Cells[m_nFileNameColumn].Value.ToString();
                SaveFileDialog fileDialog = new SaveFileDialog();

                if (is000File)
                {
                    fileDialog.Filter = Properties.ChartModuleResources.String_S57Filter;
                    fileDialog.Title = Properties.ChartModuleResources.String_OutputChartData;
                    fileDialog.FileName = fileName;
                    fileDialog.CheckFileExists = false;

                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string name = fileDialog.FileName;
                        // The old name is removed before the clash check, so choosing the same
                        // target again does not count as a duplicate.
                        m_listOutputFile.Remove(fileName);
                        // If the chosen name is taken, a suffix is added. For example,
                        // "D:\a\CELL.000" becomes "D:\a\CELL_1.000".
                        if (m_listOutputFile.Contains(name))
                        {
                            this.GetAvailableFileName(ref name, 0);
                        }
                        m_listOutputFile.Add(name);
                        m_dataGridViewFiles.SelectedRows[0].Cells[m_nFileNameColumn].Value = name;
                    }
                }
                else
                {
                    // SHP targets are folders, so a folder browser is used instead of a file
                    // dialog.
                    FolderBrowserDialog fileDialogSHP = new FolderBrowserDialog();
                    fileDialogSHP.SelectedPath = m_dataGridViewFiles.SelectedRows[0].Cells[m_nFileNameColumn].Value.ToString();
                    fileDialogSHP.ShowNewFolderButton = true;
                    fileDialogSHP.Description = "请选择目标文件夹：";

                    if (fileDialogSHP.ShowDialog() == DialogResult.OK)
                    {
                        string path = fileDialogSHP.SelectedPath;
                        m_listOutputFile.Remove(fileName);
                        // Folder paths are checked against the same list as file names. A taken
                        // folder such as "D:\out" would become "D:\out_1".
                        if (m_listOutputFile.Contains(path))
                        {
                            this.GetAvailableFileName(ref path, 0);
                        }
                        m_listOutputFile.Add(path);
                        m_dataGridViewFiles.SelectedRows[0].Cells[m_nFileNameColumn].Value = path;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Recursively adds "_N" before the extension until the name is missing from
        /// m_listOutputFile, raising N by one on each step. Only this list is checked, not the file
        /// system.
        /// </summary>
        private void GetAvailableFileName(ref string strFullName, int nIndex)
        {
            try
            {
                string strDir = System.IO.Path.GetDirectoryName(strFullName);//文件目录
                string strFileName = System.IO.Path.GetFileNameWithoutExtension(strFullName);
                string strFileExt = System.IO.Path.GetExtension(strFullName);
                // When the name is not in the list, strFullName keeps its current value and the
                // recursion ends.
                if (m_listOutputFile.Contains(strFullName))
                {
                    if (nIndex > 0)
                    {
                        // On later steps, the last two characters, which are the "_N" suffix added
                        // on the step before, are removed before the next one is added. For
                        // example, "CELL_1" becomes "CELL", and then "CELL_2" is formed.
                        strFileName = strFileName.Remove(strFileName.Length - 2, 2);
                    }
                    nIndex++;
                    // The first step turns "CELL.000" into "CELL_1.000". The recursive call then
                    // checks this new name against the list.
                    strFileName = string.Format("{0}_{1}", strFileName, nIndex);
                    strFullName = strDir + "\\" + strFileName + strFileExt;
                    GetAvailableFileName(ref strFullName, nIndex);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Recalculates which buttons are usable from the row count and the selection count. Every
        /// event that changes rows or selection calls this.
        /// </summary>
        private void RefreshControlsEnableStates()
        {
            try
            {
                // Remove and batch settings both need at least one selected row.
                this.m_toolStripButtonRemove.Enabled = this.m_dataGridViewFiles.RowCount > 0 && this.m_dataGridViewFiles.SelectedRows.Count > 0;
                // Select all is disabled once every row is already selected. For example, with 3
                // rows and 3 selected, 3 < 3 is false.
                this.m_toolStripButtonSelectAll.Enabled = this.m_dataGridViewFiles.RowCount > 0 && this.m_dataGridViewFiles.SelectedRows.Count < this.m_dataGridViewFiles.RowCount;
                this.m_toolStripButtonSelectInverse.Enabled = this.m_dataGridViewFiles.RowCount > 0;
                this.m_toolStripButtonSetting.Enabled = this.m_dataGridViewFiles.RowCount > 0 && this.m_dataGridViewFiles.SelectedRows.Count > 0;
                this.m_buttonExport.Enabled = this.m_dataGridViewFiles.RowCount > 0;
            }
            catch
            { }
        }

        /// <summary>
        /// A double-click on the path button column also opens the target dialog, using the same
        /// type rule as a single click.
        /// </summary>
        private void m_dataGridViewFiles_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo info = this.m_dataGridViewFiles.HitTest(e.X, e.Y);
                // The hit test uses the event's coordinates only to find the column. The row comes
                // from e.RowIndex.
                if (info.ColumnIndex == m_nPathNameColumn)
                {
                    bool is000File = m_dataGridViewFiles[this.m_nTypeColumn, e.RowIndex].Value.Equals(Properties.ChartModuleResources.String_Item_000File);
                    this.SetOutputFileName(is000File);
                }

                this.RefreshControlsEnableStates();
            }
            catch
            { }

        }

        /// <summary>
        /// A click on the path button column opens a .000 file dialog or an SHP folder dialog,
        /// depending on the clicked row's type cell.
        /// </summary>
        private void m_dataGridViewFiles_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on a header row gives RowIndex -1, so the indexer throws below and the
                // empty catch ignores it.
                if (e.ColumnIndex == m_nPathNameColumn)
                {
                    bool is000File = m_dataGridViewFiles[this.m_nTypeColumn, e.RowIndex].Value.Equals(Properties.ChartModuleResources.String_Item_000File);
                    this.SetOutputFileName(is000File);
                }

                this.RefreshControlsEnableStates();
            }
            catch
            { }
        }

        /// <summary>
        /// Keyboard shortcuts for the grid: Delete removes the selected rows and Ctrl+A selects
        /// every row. After either one, the buttons are refreshed.
        /// </summary>
        private void m_dataGridViewFiles_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes modifier keys, so this matches only Delete pressed on its own.
                if (e.KeyData == Keys.Delete)
                {
                    ////删除处理；
                    this.RemoveFilesFromDataGridView();
                }
                // Ctrl+A is checked separately from Delete, so both checks run on every key press.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    ////ctrl + A处理
                    this.m_dataGridViewFiles.SelectAll();
                }

                this.RefreshControlsEnableStates();
            }
            catch
            { }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container created in InitializeComponent is disposed here. Controls added
            // to the form are disposed by the base class.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormExportChartData));
            this.m_checkBoxAutoClose = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowProgressBar = new SuperMap.Desktop.UI.UICheckBox();
            this.m_dataGridViewFiles = new System.Windows.Forms.DataGridView();
            this.m_toolStripTop = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
            this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonExport = new SuperMap.Desktop.UI.UIButton();
            this.m_toolStripButtonSetting = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFiles)).BeginInit();
            this.m_toolStripTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxAutoClose
            // 
            resources.ApplyResources(this.m_checkBoxAutoClose, "m_checkBoxAutoClose");
            this.m_checkBoxAutoClose.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoClose.Name = "m_checkBoxAutoClose";
            this.m_checkBoxAutoClose.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxShowProgressBar
            // 
            resources.ApplyResources(this.m_checkBoxShowProgressBar, "m_checkBoxShowProgressBar");
            this.m_checkBoxShowProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowProgressBar.Checked = true;
            this.m_checkBoxShowProgressBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxShowProgressBar.Name = "m_checkBoxShowProgressBar";
            this.m_checkBoxShowProgressBar.UseVisualStyleBackColor = false;
            // 
            // m_dataGridViewFiles
            // 
            this.m_dataGridViewFiles.AllowUserToAddRows = false;
            this.m_dataGridViewFiles.AllowUserToDeleteRows = false;
            this.m_dataGridViewFiles.AllowUserToResizeColumns = false;
            this.m_dataGridViewFiles.AllowUserToResizeRows = false;
            resources.ApplyResources(this.m_dataGridViewFiles, "m_dataGridViewFiles");
            this.m_dataGridViewFiles.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewFiles.Name = "m_dataGridViewFiles";
            this.m_dataGridViewFiles.RowHeadersVisible = false;
            this.m_dataGridViewFiles.RowTemplate.Height = 23;
            this.m_dataGridViewFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewFiles.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewFiles_CellClick);
            this.m_dataGridViewFiles.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridViewFiles_CellMouseDoubleClick);
            this.m_dataGridViewFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dataGridViewFiles_KeyDown);
            // 
            // m_toolStripTop
            // 
            resources.ApplyResources(this.m_toolStripTop, "m_toolStripTop");
            this.m_toolStripTop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_toolStripTop.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonRemove,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInverse,
            this.m_toolStripButtonSetting});
            this.m_toolStripTop.Name = "m_toolStripTop";
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_toolStripButtonAdd, "m_toolStripButtonAdd");
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_toolStripButtonRemove, "m_toolStripButtonRemove");
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_toolStripButtonSelectAll, "m_toolStripButtonSelectAll");
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectInverse
            // 
            this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_toolStripButtonSelectInverse, "m_toolStripButtonSelectInverse");
            this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
            this.m_toolStripButtonSelectInverse.Click += new System.EventHandler(this.m_toolStripButtonSelectInverse_Click);
            // 
            // m_buttonClose
            // 
            resources.ApplyResources(this.m_buttonClose, "m_buttonClose");
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // m_buttonExport
            // 
            resources.ApplyResources(this.m_buttonExport, "m_buttonExport");
            this.m_buttonExport.Name = "m_buttonExport";
            this.m_buttonExport.UseVisualStyleBackColor = true;
            this.m_buttonExport.Click += new System.EventHandler(this.m_buttonExport_Click);
            // 
            // m_toolStripButtonSetting
            // 
            this.m_toolStripButtonSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_toolStripButtonSetting, "m_toolStripButtonSetting");
            this.m_toolStripButtonSetting.Name = "m_toolStripButtonSetting";
            this.m_toolStripButtonSetting.Click += new System.EventHandler(this.m_toolStripButtonSetting_Click);
            // 
            // _FormExportChartData
            // 
            this.AcceptButton = this.m_buttonExport;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.Controls.Add(this.m_checkBoxAutoClose);
            this.Controls.Add(this.m_checkBoxShowProgressBar);
            this.Controls.Add(this.m_dataGridViewFiles);
            this.Controls.Add(this.m_toolStripTop);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_buttonExport);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormExportChartData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFiles)).EndInit();
            this.m_toolStripTop.ResumeLayout(false);
            this.m_toolStripTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
