/*
 * Holds a list of model cache files, one grid row each with a name, a source path and an editable
 * target folder, and upgrades each of them. Rows come from a single file picker or from a scan of
 * the direct subfolders of a chosen folder, and duplicate source paths are rejected with a
 * warning. The upgrade imports each source into an in-memory UDB datasource, then builds a vector
 * cache from that dataset into the row's target folder, copying bounds and storage type from the
 * source file's own configuration. Both phases report through one shared progress form, which also
 * carries cancellation back into the import and build callbacks. Toolbar and button states are
 * recomputed from grid events rather than stored.
 */
extern alias RealspaceView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Data.Processing;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using Resources = SuperMap.Desktop.Properties.Resources;
using RowComparer = RealspaceView::SuperMap.Desktop.RowComparer;

namespace SuperMap.Desktop
{
    public partial class FormModelCacheUpgrade : UIForm
    {
        /// <summary>
        /// 列名
        /// </summary>
        private int m_columnNameIndex;
        /// <summary>
        /// 源路径
        /// </summary>
        private int m_ColumnSrcPathIndex;
        /// <summary>
        /// 目标路径
        /// </summary>
        private int m_columnTargetPathIndex;
        /// <summary>
        /// 进度条对象
        /// </summary>
        private FormProgressTotalAsyn<bool> m_formProgress;
        /// <summary>
        /// 缓存名
        /// </summary>
        private string m_cacheName;
        /// <summary>
        /// 缓存文件集合
        /// </summary>
        private List<string> m_listCacheFiles;
        /// <summary>
        /// 当前处理的文件
        /// </summary>
        private int m_currentFile;

        /// <summary>
        /// Sets up the column indices, disables every action that needs rows or a selection, then
        /// applies localized text and attaches the handlers.
        /// </summary>
        public FormModelCacheUpgrade()
        {
            this.InitializeComponent();
            // Indices 0, 1 and 2 follow the order in which the designer adds the name, source and
            // target columns; reordering those columns means changing these values too.
            this.m_columnNameIndex = 0;
            this.m_ColumnSrcPathIndex = 1;
            this.m_columnTargetPathIndex = 2;
            // Remove, select inverse and advanced start disabled because SelectionChanged enables
            // them only once a row is selected, and Upgrade waits for RowsAdded or a valid target
            // path.
            this.m_toolStripBtnRemove.Enabled = false;
            this.m_toolStripBtnSelectAll.Enabled = false;
            this.m_toolStripBtnSelectInverse.Enabled = false;
            this.m_toolStripBtnAdvance.Enabled = false;
            this.m_btnUpgrade.Enabled = false;
            // Auto close defaults to on, so a successful upgrade closes the form unless the user
            // clears it.
            this.m_checkBoxAutoCloseDialog.Checked = true;
            // Localization must run after InitializeComponent, since it overwrites the designer's
            // placeholder texts and attaches the toolbar images.
            this.ProcessUIString();
            // Handlers are attached in code, not in the designer, so they are only live after this
            // call.
            this.RegisterEvents();
        }

        /// <summary>
        /// 处理界面资源
        /// </summary>
        private void ProcessUIString()
        {
            // Texts and tooltips come from two resource classes; the designer strings such as
            // "Upgrade" or "toolStripButton1" are only placeholders that are replaced here.
            this.Text = AssistanceResources.String_FormModelCacheUpgrade_Title;
            this.m_ColumnName.HeaderText = AssistanceResources.String_ModelCacheName;
            this.m_ColumnSrcPath.HeaderText = AssistanceResources.String_ModelCacheSrcPath;
            this.m_ColumnTargetPath.HeaderText = AssistanceResources.String_TargetFolder;
            this.m_toolStripBtnAdd.ToolTipText = AssistanceResources.String_buttonSingleAdd;
            this.m_toolStripBtnBatchAdd.ToolTipText = AssistanceResources.String_buttonBatchAdd;
            this.m_toolStripBtnRemove.ToolTipText = Resources.String_ToolBar_Delete;
            this.m_toolStripBtnSelectAll.ToolTipText = Resources.String_ToolBar_SelectAll;
            this.m_toolStripBtnSelectInverse.ToolTipText = Resources.String_ToolBar_SelectInverse;
            this.m_toolStripBtnAdvance.ToolTipText = AssistanceResources.StringButtonAdvancedSet;
            this.m_btnUpgrade.Text = AssistanceResources.String_ModelCacheUpgrade;
            this.m_btnClose.Text = Resources.String_Button_Close;
            this.m_checkBoxAutoCloseDialog.Text = Resources.String_CheckBox_CloseDialog;
            // The toolbar buttons are image-only in the designer, so without these images they
            // would show as blank 28 by 28 squares.
            m_toolStripBtnAdd.Image = Resources.Image_ToolButton_Add;
            m_toolStripBtnSelectAll.Image = Resources.Image_ToolButton_SelectAll;
            m_toolStripBtnSelectInverse.Image = Resources.Image_ToolButton_SelectInverse;
            m_toolStripBtnAdvance.Image = Resources.Image_ToolButton_Setting;
            m_toolStripBtnRemove.Image = Resources.Image_ToolButton_Delete;
            m_toolStripBtnBatchAdd.Image = Resources.Image_ToolButton_BatchAdd;
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvents()
        {
            // Upgrade and close are both wired here as well; each grid event below keeps button
            // states or cell validation in step with the rows.
            this.m_toolStripBtnAdd.Click += new EventHandler(this.m_toolStripBtnAdd_Click);
            this.m_toolStripBtnBatchAdd.Click += new EventHandler(this.m_toolStripBtnBatchAdd_Click);
            this.m_toolStripBtnRemove.Click += new EventHandler(this.m_toolStripBtnRemove_Click);
            this.m_toolStripBtnSelectAll.Click += new EventHandler(this.m_toolStripBtnSelectAll_Click);
            this.m_toolStripBtnSelectInverse.Click += new EventHandler(this.m_toolStripBtnSelectInverse_Click);
            this.m_toolStripBtnAdvance.Click += new EventHandler(this.m_toolStripBtnAdvance_Click);
            this.m_btnUpgrade.Click += new EventHandler(this.m_btnUpgrade_Click);
            this.m_btnClose.Click += new EventHandler(this.m_btnClose_Click);
            // grid事件
            this.m_dataGridViewModelCache.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.m_dataGridViewModelCache_CellMouseDoubleClick);
            // Selection drives remove, select inverse and advanced, while RowsAdded and
            // RowsRemoved drive select all and upgrade.
            this.m_dataGridViewModelCache.SelectionChanged += new EventHandler(m_dataGridViewModelCache_SelectionChanged);
            this.m_dataGridViewModelCache.KeyDown += new KeyEventHandler(m_dataGridViewModelCache_KeyDown);
            this.m_dataGridViewModelCache.RowsAdded += new DataGridViewRowsAddedEventHandler(this.m_dataGridViewModelCache_RowsAdded);
            this.m_dataGridViewModelCache.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.m_dataGridViewModelCache_RowsRemoved);
            // CellValueChanged validates the target folder; CurrentCellDirtyStateChanged commits
            // edits early so that validation runs while the cell is still being edited.
            this.m_dataGridViewModelCache.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridViewModelCache_CellValueChanged);
            this.m_dataGridViewModelCache.CurrentCellDirtyStateChanged += new EventHandler(this.m_dataGridViewModelCache_CurrentCellDirtyStateChanged);
        }

        /// <summary>
        /// dataGridView单元格状态改变后立即提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewModelCache_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Committing as soon as the cell turns dirty pushes the typed text into the cell
                // value, which raises CellValueChanged without waiting for the user to leave the
                // cell.
                if (this.m_dataGridViewModelCache.IsCurrentCellDirty)
                {
                    this.m_dataGridViewModelCache.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the application output; the exception message
                // itself is not printed.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// descrition:验证目标路径；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewModelCache_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int columnIndex = e.ColumnIndex;
                int rowIndex = e.RowIndex;
                // Only the target folder column is validated; the name and source columns are
                // read-only in the designer.
                if (e.ColumnIndex == this.m_columnTargetPathIndex)
                {
                    // A null or non-string value gives a null path, which Directory.Exists reports
                    // as missing, so such a cell also gets the error text.
                    string targetPath = this.m_dataGridViewModelCache[columnIndex, rowIndex].Value as string;
                    if (!System.IO.Directory.Exists(targetPath))
                    {
                        // The error text shows an icon in the cell, and Upgrade is disabled based
                        // on this single cell, whatever state the other rows are in.
                        this.m_dataGridViewModelCache[columnIndex, rowIndex].ErrorText = string.Format(AssistanceResources.String_FolderNotExit, targetPath);
                        this.m_btnUpgrade.Enabled = false;
                    }
                    else
                    {
                        // Clearing the error and enabling Upgrade also happens on a row-by-row
                        // basis; a later RowsAdded or RowsRemoved can re-enable Upgrade from the
                        // row count alone.
                        this.m_dataGridViewModelCache[columnIndex, rowIndex].ErrorText = null;
                        this.m_btnUpgrade.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewModelCache_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // Both states depend only on whether any row remains, so removing the last row
                // disables select all and upgrade together.
                this.m_toolStripBtnSelectAll.Enabled = this.m_dataGridViewModelCache.Rows.Count > 0;
                this.m_btnUpgrade.Enabled = this.m_dataGridViewModelCache.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewModelCache_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Mirrors the RowsRemoved handler, so adding any row enables select all and
                // upgrade again, even if some target folder was flagged invalid earlier.
                this.m_toolStripBtnSelectAll.Enabled = this.m_dataGridViewModelCache.Rows.Count > 0;
                this.m_btnUpgrade.Enabled = this.m_dataGridViewModelCache.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 批量添加缓存文件
        /// descrition:批量添加缓存文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripBtnBatchAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog hides the new-folder button because the user is choosing an existing
                // folder to read from, not a place to write.
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                folderDialog.ShowNewFolderButton = false;
                folderDialog.Description = AssistanceResources.String_OpenCacheFolder;
                // The shared list is reset before the dialog opens, so a cancelled dialog leaves
                // it empty and files from earlier scans are never added twice.
                this.m_listCacheFiles = new List<string>();

                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    string folderPath = folderDialog.SelectedPath.ToString();
                    // Fills m_listCacheFiles from the direct subfolders of the chosen folder; the
                    // rows are then added one by one, and each goes through the duplicate check in
                    // AddRow.
                    this.AddCacheFiles(folderPath);
                    for (int i = 0; i < m_listCacheFiles.Count; i++)
                    {
                        string filePath = m_listCacheFiles[i];
                        // The row name is the file name without its extension, for example City
                        // for a file named City.scv.
                        string name = System.IO.Path.GetFileNameWithoutExtension(filePath);

                        this.AddRow(filePath, name);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Adds one row with the name, the source path and a default target folder of C:\, unless
        /// the same source path is already listed.
        /// </summary>
        private void AddRow(string filePath, string name)
        {
            // The duplicate test is an exact, case-sensitive comparison against every existing
            // source path.
            if (!this.hasContainFile(filePath))
            {
                DataGridViewTextBoxCell nameCell = new DataGridViewTextBoxCell();
                nameCell.Value = name;
                DataGridViewTextBoxCell sourcePathCell = new DataGridViewTextBoxCell();
                sourcePathCell.Value = filePath;
                DataGridViewTextBoxCell outputPathCell = new DataGridViewTextBoxCell();
                // Every new row starts with this fixed target; the user changes it by
                // double-clicking the cell, typing into it, or using the advanced button on a
                // selection.
                outputPathCell.Value = "C:\\";//系统默认输出路径为C盘
                System.Windows.Forms.DataGridViewRow row = new DataGridViewRow();
                row.Cells.Add(nameCell);
                row.Cells.Add(sourcePathCell);
                row.Cells.Add(outputPathCell);
                // Adding the row raises RowsAdded, which enables select all and upgrade.
                int index = this.m_dataGridViewModelCache.Rows.Add(row);
                // Index 0 means the grid was empty before this add, so the first row is selected,
                // which in turn enables the selection-based buttons through SelectionChanged.
                if (index == 0)
                {
                    this.m_dataGridViewModelCache.Rows[index].Selected = true;
                }
            }
            else
            {
                // A duplicate is reported as a warning in the output window rather than in a
                // message box, so batch adds keep going.
                string strError = string.Format(AssistanceResources.String_HasInList, filePath) ;
                Application.ActiveApplication.Output.Output(strError, InfoType.Warning);
            }
        }

        /// <summary>
        /// 获取缓存文件
        /// </summary>
        /// <param name="path"></param>
        private void AddCacheFiles(string path)
        {
            // Errors from opening the chosen folder or scanning it are reported by message only;
            // whatever files were collected before the error stay in the list.
            try
            {

                // DirectoryInfo does not touch the disk here; failures from a missing or
                // inaccessible folder surface in SearchCacheFiles.
                System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(path);
                this.SearchCacheFiles(root);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// Scans only the immediate subfolders of the given folder, one level deep: files in the
        /// folder itself and in deeper subfolders are not collected.
        /// </summary>
        private void SearchCacheFiles(System.IO.DirectoryInfo dir)
        {
            try
            {
                System.IO.DirectoryInfo[] subDirs = dir.GetDirectories();
                // The accepted extension is taken from a resource string, and the single-element
                // array lets more extensions be added without changing the loop.
                string fileExt = AssistanceResources.String_Extension_scv;
                string[] fileExts = new string[] { fileExt };
                if (subDirs.Length > 0)
                {
                    foreach (System.IO.DirectoryInfo subdir in subDirs)
                    {
                        // An exception from any subfolder, for example one the user cannot read,
                        // ends the whole scan, keeping the files already found.
                        System.IO.FileInfo[] files = subdir.GetFiles();
                        if (files.Length > 0)
                        {
                            foreach (System.IO.FileInfo file in files)
                            {
                                // The stored path joins the subfolder's full path, the platform
                                // separator and the FileInfo's string form.
                                string filePath = (subdir.FullName.ToString() + System.IO.Path.DirectorySeparatorChar + file).ToString();
                                foreach (string ext in fileExts)
                                {
                                    // The file extension is lowercased before the comparison, so
                                    // the resource extension must be in lowercase to match.
                                    if (file.Extension.ToLower().Equals(ext))
                                    {
                                        this.m_listCacheFiles.Add(filePath);
                                        // The break stops checking further extensions once one has
                                        // matched, so a file is added only once.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选中项发生改变后修改按钮状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewModelCache_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Remove, select inverse and advanced need at least one selected row; select all
                // is governed by the row-count handlers instead.
                bool isEnable = this.m_dataGridViewModelCache.Rows.Count > 0 && this.m_dataGridViewModelCache.SelectedRows.Count > 0;
                this.m_toolStripBtnRemove.Enabled = isEnable;
                this.m_toolStripBtnSelectInverse.Enabled = isEnable;
                this.m_toolStripBtnAdvance.Enabled = isEnable;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// descrition:批量设置输出路径；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripBtnAdvance_Click(object sender, EventArgs e)
        {
            try
            {
                // The new-folder button is shown here because the user is choosing where output
                // will be written.
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                folderDialog.ShowNewFolderButton = true;
                folderDialog.Description = AssistanceResources.String_TargetFolder;

                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    // An empty selected path is ignored, leaving the existing targets unchanged.
                    if (folderDialog.SelectedPath != null && !folderDialog.SelectedPath.Equals(string.Empty))
                    {
                        for (int i = 0; i < this.m_dataGridViewModelCache.SelectedRows.Count; i++)
                        {
                            int index = this.m_dataGridViewModelCache.SelectedRows[i].Index;
                            // Each assignment raises CellValueChanged, so every updated row is
                            // validated and the Upgrade state ends up reflecting the last row
                            // written.
                            this.m_dataGridViewModelCache[this.m_columnTargetPathIndex, index].Value = folderDialog.SelectedPath;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripBtnSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles every row, so with rows 0 and 2 selected out of 0 to 3, rows 1 and 3 end
                // up selected; the SelectionChanged events then update the buttons.
                for (int i = 0; i < this.m_dataGridViewModelCache.Rows.Count; i++)
                {
                    this.m_dataGridViewModelCache.Rows[i].Selected = !this.m_dataGridViewModelCache.Rows[i].Selected;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripBtnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Selecting every row raises SelectionChanged, which enables the selection-based
                // buttons.
                for (int i = 0; i < this.m_dataGridViewModelCache.Rows.Count; i++)
                {
                    this.m_dataGridViewModelCache.Rows[i].Selected = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewModelCache_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the same rows as the remove toolbar button, using the same loop.
            if (e.KeyCode == Keys.Delete)
            {
                List<DataGridViewRow> rowList = this.GetSortedSelectedRows();
                for (int i = rowList.Count - 1; i > -1; i--)
                {
                    // Each row's Index is read right before it is removed, so it always reflects
                    // the grid's current positions even after earlier removals shift rows up.
                    int index = rowList[i].Index;
                    // Every removal raises RowsRemoved, which disables select all and upgrade once
                    // the grid becomes empty.
                    this.m_dataGridViewModelCache.Rows.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// 批量输出的输出路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewModelCache_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The hit test uses the current cursor position instead of the event arguments so
                // that a double-click on the column header can be told apart from a click on a
                // cell.
                Point position = Cursor.Position;
                Point localPoint = this.m_dataGridViewModelCache.PointToClient(position);
                DataGridView.HitTestInfo hitTestInfo = this.m_dataGridViewModelCache.HitTest(localPoint.X, localPoint.Y);
                // Only double-clicks on a target folder cell open the folder picker; the name and
                // source columns do nothing.
                if (hitTestInfo.Type != DataGridViewHitTestType.ColumnHeader && e.ColumnIndex == this.m_columnTargetPathIndex)
                {
                    FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                    folderDialog.ShowNewFolderButton = true;
                    folderDialog.Description = AssistanceResources.String_TargetFolder;

                    if (folderDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (folderDialog.SelectedPath != null && !folderDialog.SelectedPath.Equals(string.Empty))
                        {
                            // Writing the value raises CellValueChanged, which validates the
                            // chosen folder and updates the Upgrade state.
                            this.m_dataGridViewModelCache[e.ColumnIndex, e.RowIndex].Value = folderDialog.SelectedPath;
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
        /// 矢量缓存压缩进度条事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void builder_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // A progress form that is missing or cancelled sets e.Cancel, which asks the cache
                // builder to stop.
                if (this.m_formProgress != null && !this.m_formProgress.IsCancel)
                {
                    // The total uses the grid's row count, so rows skipped during the upgrade
                    // still count toward the total.
                    int filesCount = this.m_dataGridViewModelCache.RowCount;
                    // Overall percent is (files finished plus fraction of the current file) over
                    // the file count; for 4 files, file 2 at 50 percent gives (1 + 0.5) / 4 × 100
                    // = 37.5, which Convert.ToInt32 rounds to 38.
                    int totalPercent = Convert.ToInt32((((m_currentFile - 1.0) + (e.Percent / 100.0)) / filesCount) * 100.0);

                    this.UpdateProgressValue(totalPercent, filesCount, e.Percent, e.Title);
                }
                else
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
        /// 更新进度条
        /// </summary>
        /// <param name="totalPercent">处理的总进度比</param>
        /// <param name="total">总共需要处理的文件数</param>
        /// <param name="subPercent">当前处理的进度比</param>
        /// <param name="title">当前操作名称</param>
        private void UpdateProgressValue(int totalPercent, int total, int subPercent, string title)
        {
            // Shared by the import and build callbacks, so both phases show the same title and the
            // import-progress message formats.
            try
            {
                // The sub message shows the current step's percent; the title argument passed in
                // is not used in the text.
                string subMessage = string.Format(AssistanceResources.String_ProgressControl_SubImportProgress, subPercent);

                if (this.m_formProgress != null)
                {
                    // The remaining time is always passed as zero, so no time estimate is shown.
                    m_formProgress.UpdateProgress(
                        AssistanceResources.String_Form_ImportProgress,
                        subMessage,
                        subPercent,
                        string.Format(AssistanceResources.String_ProgressControl_TotalImportProgress, totalPercent, total),
                        totalPercent,
                        TimeSpan.Zero);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据导入进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataImport_Stepped(object sender, ImportSteppedEventArgs e)
        {
            try
            {
                // Forwards the import event unchanged; any cancellation decision is made in
                // UpdateImportProgress.
                this.UpdateImportProgress(e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 进度条值
        /// </summary>
        /// <param name="e"></param>
        protected void UpdateImportProgress(ImportSteppedEventArgs e)
        {
            try
            {
                // As with the build callback, a missing or cancelled progress form sets e.Cancel
                // to stop the import.
                if (this.m_formProgress != null && !this.m_formProgress.IsCancel)
                {
                    int filesCount = this.m_dataGridViewModelCache.RowCount;
                    // Same overall formula as the build phase, using the import's sub percent; for
                    // 2 files, file 1 at 60 percent gives (0 + 0.6) / 2 × 100 = 30.
                    int totalPercent = Convert.ToInt32((((m_currentFile - 1.0) + (e.SubPercent / 100.0)) / filesCount) * 100.0);
                    // The import's sub percent is halved for display, so 80 percent from the
                    // importer is shown as 40.
                    int subPercent = Convert.ToInt32((e.SubPercent) * 0.5);
                    this.UpdateProgressValue(totalPercent, filesCount, subPercent, e.Title);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///获取有效名
        /// </summary>
        /// <param name="strOutputFolder"></param>
        /// <param name="strCacheName"></param>
        /// <returns></returns>
        private string GetAvailableName(string strOutputFolder, string strCacheName)
        {
            // Returns the first name that has no folder in the output folder, trying the plain
            // name, then name_1, name_2 and so on; with City and City_1 present, the result is
            // City_2.
            string name = strCacheName;
            int index = 1;
            // A null name is tested as the output folder itself; if that folder exists, the
            // candidates become _1, _2 and so on, because null concatenates as empty.
            while (System.IO.Directory.Exists(System.IO.Path.Combine(strOutputFolder, name ?? string.Empty)))
            {
                name = strCacheName + "_" + index;
                index++;
            }
            return name;
        }

        /// <summary>
        /// 获取按照倒序排列的选中行
        /// </summary>
        /// <returns></returns>
        private List<DataGridViewRow> GetSortedSelectedRows()
        {
            // The list is created outside the try block so that an empty or partly filled list is
            // still returned if the sort throws.
            List<DataGridViewRow> rowList = new List<DataGridViewRow>();
            try
            {
                // 添加list
                foreach (DataGridViewRow row in this.m_dataGridViewModelCache.SelectedRows)
                {
                    rowList.Add(row);
                }
                // 按照索引大小进行排序
                rowList.Sort(new RowComparer());
            }
            catch
            {
            }
            return rowList;
        }

        /// <summary>
        /// 执行模型缓存升级
        /// </summary>
        /// <returns></returns>
        private bool DoUpgrade()
        {
            // The result becomes true once any file builds successfully, and a later failure does
            // not reset it, so one success is enough to trigger auto close.
            bool result = false;
            try
            {
                // 创建临时工作空间
                Workspace tempWorkspace = new Workspace();
                try
                {
                    DatasourceConnectionInfo info = new DatasourceConnectionInfo();
                    // A UDB datasource on the ":memory:" server keeps the imported dataset out of
                    // any file on disk.
                    info.Server = ":memory:";
                    info.EngineType = EngineType.UDB;

                    Datasource memoryDatasource = tempWorkspace.Datasources.Create(info);
                    // m_currentFile is shared with both progress callbacks; it is 1-based while a
                    // file is being processed, so the progress formula can subtract 1 to count
                    // finished files.
                    m_currentFile = 0;
                    for (int i = 0; i < this.m_dataGridViewModelCache.Rows.Count; i++)
                    {
                        // 当前第几个文件
                        m_currentFile = i + 1;
                        // A function start is recorded for every row, before any check; rows
                        // skipped for a missing folder log no success or failure.
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ModelCacheUpgradeFromFile);
                        string strTargetFolder = this.m_dataGridViewModelCache[m_columnTargetPathIndex, i].Value as string;

                        // Rows whose target folder no longer exists are skipped with a message,
                        // and the loop moves on to the next row.
                        if (!System.IO.Directory.Exists(strTargetFolder))
                        {
                            Application.ActiveApplication.Output.Output(string.Format(AssistanceResources.String_FolderNotExit, strTargetFolder));
                            continue;
                        }

                        // 删除临时工作空间中遗留的
                        if (memoryDatasource.Datasets.Count > 0)
                        {
                            // Datasets from the previous file are deleted so that index 0 below
                            // refers to the dataset just imported.
                            memoryDatasource.Datasets.DeleteAll();
                        }
                        string strFileName = this.m_dataGridViewModelCache[m_ColumnSrcPathIndex, i].Value as string;
                        ImportSettingSCV setting = new ImportSettingSCV();
                        setting.SourceFilePath = strFileName;
                        setting.TargetDatasource = memoryDatasource;
                        // Overwrite mode lets an import replace an existing dataset with the same
                        // name in the memory datasource.
                        setting.ImportMode = ImportMode.Overwrite;
                        // A null result means the file could not be described for import, which is
                        // reported as a failure of this row.
                        ImportDataInfos dataInfos = setting.GetTargetDataInfos(string.Empty);
                        if (dataInfos != null)
                        {
                            // The row's name is made unique within the memory datasource and used
                            // as the only target dataset name; only the first import info is
                            // renamed.
                            this.m_cacheName = memoryDatasource.Datasets.GetAvailableDatasetName(this.m_dataGridViewModelCache[m_columnNameIndex, i].Value as string);
                            dataInfos[0].TargetName = this.m_cacheName;
                            // 矢量化到临时工作空间
                            DataImport dataImport = new DataImport();
                            dataImport.ImportSettings.Add(setting);
                            dataImport.Stepped += this.dataImport_Stepped;
                            // Run blocks until the import ends; the handler is detached right
                            // after so the next file's DataImport is the only one reporting.
                            dataImport.Run();
                            dataImport.Stepped -= this.dataImport_Stepped;

                            // 矢量缓存的大小
                            VectorCacheBuilder cacheOutConfig = new VectorCacheBuilder();
                            // A second builder is used only to read cache name, bounds and storage
                            // type back from the source file's configuration.
                            cacheOutConfig.FromConfigFile(strFileName);

                            VectorCacheBuilder builder = new VectorCacheBuilder();
                            // Assumes the import produced a vector dataset at index 0; any other
                            // dataset type gives null here.
                            builder.Dataset = memoryDatasource.Datasets[0] as DatasetVector;
                            builder.OutputFolder = strTargetFolder;
                            // The cache name taken from the source configuration is made unique
                            // against existing folders, so an earlier output is never overwritten.
                            builder.CacheName = this.GetAvailableName(builder.OutputFolder, cacheOutConfig.CacheName);
                            builder.Bounds = cacheOutConfig.Bounds;
                            builder.StorageType = cacheOutConfig.StorageType;
                            builder.Stepped += this.builder_Stepped;
                            // Build returns false both on failure and when the progress callback
                            // cancelled it; the branches below tell these apart through the
                            // progress form.
                            bool modelCaheResult = builder.Build();
                            builder.Stepped -= this.builder_Stepped;

                            if (modelCaheResult)
                            {
                                result = modelCaheResult;
                                // 打印结果
                                string strOutputFile = string.Empty;
                                // The output path is only assembled for the message,
                                // folder\name\name.scv, adding a backslash when the folder lacks
                                // one.
                                if (!builder.OutputFolder.EndsWith("\\"))
                                {
                                    strOutputFile = builder.OutputFolder + "\\" + builder.CacheName + "\\" + builder.CacheName + ".scv";
                                }
                                else
                                {
                                    strOutputFile = builder.OutputFolder + builder.CacheName + "\\" + builder.CacheName + ".scv";
                                }
                                Application.ActiveApplication.Output.Output(string.Format(AssistanceResources.String_ModelCacheUpgradeOutputSuccess, strFileName, strOutputFile));
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ModelCacheUpgradeFromFile);
                            }
                            else if (this.m_formProgress == null || this.m_formProgress.IsCancel)
                            {
                                // 用户取消操作，不做相关的处理
                                Application.ActiveApplication.Output.Output("quxiao");
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(AssistanceResources.String_ModelCacheUpgradeOutputFail);
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ModelCacheUpgradeFromFile);
                            }

                        }
                        else
                        {
                            // Reached when GetTargetDataInfos returned null, so no import or build
                            // ran for this row.
                            Application.ActiveApplication.Output.Output(AssistanceResources.String_ModelCacheUpgradeOutputFail);
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ModelCacheUpgradeFromFile);
                        }
                    }

                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                finally
                {
                    // Closing before disposing releases the memory datasource even when an
                    // exception ended the loop.
                    tempWorkspace.Close();
                    tempWorkspace.Dispose();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;

        }

        /// <summary>
        /// 判断指定源是否已经存在列表中；
        /// <param name="fileName">源</param>
        /// </summary>
        private bool hasContainFile(string fileName)
        {
            // Returns true on the first exact match in the source column; an empty grid returns
            // false.
            bool result = false;
            for (int i = 0; i < this.m_dataGridViewModelCache.Rows.Count; i++)
            {
                // ToString is called on the cell value directly, so every row is expected to hold
                // a non-null source path, as AddRow ensures.
                string srcName = this.m_dataGridViewModelCache.Rows[i].Cells[this.m_ColumnSrcPathIndex].Value.ToString();
                if (srcName.Equals(fileName))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer also gives this button DialogResult.Cancel and makes it the form's
                // cancel button, so Esc triggers it as well.
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 执行升级按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnUpgrade_Click(object sender, EventArgs e)
        {
            try
            {
                // The progress form is created before DoWork, and both progress callbacks read it
                // to report progress and detect cancellation.
                this.m_formProgress = UI.CommonToolkit.CreateProgressFormTotal<bool>(this.Text, true);
                // DoWork runs DoUpgrade and returns its result, which is true only if at least one
                // file was built.
                bool result = this.m_formProgress.DoWork(new Func<bool>(this.DoUpgrade));
                // Auto close applies only after a successful run; after a failure or cancel the
                // form stays open.
                if (result && this.m_checkBoxAutoCloseDialog.CheckState == CheckState.Checked)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除选中的行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripBtnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Same removal loop as the Delete key handler; each removed row's index is read at
                // the moment of removal.
                List<DataGridViewRow> rowList = this.GetSortedSelectedRows();
                for (int i = rowList.Count - 1; i > -1; i--)
                {
                    int index = rowList[i].Index;
                    this.m_dataGridViewModelCache.Rows.RemoveAt(index);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单个添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripBtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDlg = new OpenFileDialog();
                // The filter comes from a resource, and the check below still accepts only names
                // ending in ".scv".
                openFileDlg.Filter = AssistanceResources.String_SceneModelCacheFilter;
                openFileDlg.Title = AssistanceResources.String_OpenModelCacheDialogTitle;
                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    string fileName = openFileDlg.FileName;
                    if (fileName != null && !fileName.Equals(string.Empty))
                    {
                        // The comparison is case-sensitive, so a name ending in ".SCV" is silently
                        // ignored with no message.
                        if (fileName.EndsWith(".scv"))
                        {
                            string name = System.IO.Path.GetFileNameWithoutExtension(fileName);
                            // Goes through AddRow, so a file already in the list is reported as a
                            // warning instead of being added again.
                            this.AddRow(fileName, name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
