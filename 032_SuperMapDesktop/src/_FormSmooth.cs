/*
 * Shows a dialog that lists writable line, region and network datasets and gives each a
 * whole-number smoothing ratio from 2 to 10, defaulting to 2. Rows come from the application's
 * active datasets when the form loads, and later from a browse dialog. Each row keeps its dataset
 * in Row.Tag, and the dataset and datasource cells keep its name and alias. The OK button is
 * enabled only while there are rows and no ratio cell has error text; adding rows, deleting rows
 * and changes to error text all recheck this. On OK, a progress form runs DoSmooth, which smooths
 * each row's dataset in grid order, while datasetVector_Stepped sends progress to that form and
 * stops the work if it was cancelled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System.Drawing;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    public partial class _FormSmooth : UIForm
    {
        /// <summary>
        /// Created in m_buttonOK_Click and read by DoSmooth and datasetVector_Stepped. Both treat a
        /// null value the same as a cancelled progress form.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// Set to each row's dataset name just before that dataset is smoothed in DoSmooth.
        /// </summary>
        private string m_datasetName;

        /// <summary>
        /// Only the designer controls are built here. Text, images and grid rows are filled in the
        /// Load handler.
        /// </summary>
        public _FormSmooth()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeResources runs first: it disables the three selection-dependent toolbar
        /// buttons and hooks double-click and SelectionChanged. The grid is filled next, and only
        /// then is the OK state computed from the rows that now exist.
        /// </summary>
        private void _FormSmooth_Load(object sender, EventArgs e)
        {
            InitializeResources();
            
            InitializeDataGridView();
            // With no writable line, region or network dataset among the active datasets, the grid
            // is empty and OK starts disabled.
            m_buttonOK.Enabled = CheckButtonOKEnabled();

            // Delete-key removal and ratio-cell error changes both end by recomputing whether OK
            // is enabled.
            m_dataGridViewDataset.KeyUp += new KeyEventHandler(m_dataGridViewDataset_KeyUp);
            m_dataGridViewDataset.CellErrorTextChanged += new DataGridViewCellEventHandler(m_dataGridViewDataset_CellErrorTextChanged);
        }

        #region 国际化资源

        /// <summary>
        /// Applies localized text and images to the toolbar, column headers, buttons and checkbox.
        /// Any exception is written to the application output as a stack trace, so the form still
        /// opens with whatever was already set.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = DataProcessResources.String_Smooth;
                //工具条
                m_toolStripButtonAdd.Text = Resources.String_ToolBar_Add;
                m_toolStripButtonDelete.Text = Resources.String_ToolBar_Remove;
                m_toolStripButtonSelectAll.Text = DataProcessResources.String_SelectAll;
                m_toolStripButtonSelectInverse.Text = Resources.String_ToolBar_SelectInverse;
                //工具条的图片
                m_toolStripButtonAdd.Image = Resources.Image_ToolButton_Add;
                m_toolStripButtonDelete.Image = Resources.Image_ToolButton_Delete;
                m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
                m_toolStripButtonSelectInverse.Image = Resources.Image_ToolButton_SelectInverse;
                //dataGridView
                this.m_columnID.HeaderText = Resources.String_ColumnHeader_Index;
                this.m_columnID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.m_columnDatasource.HeaderText = Resources.String_ColumnHeader_Datasource;
                this.m_columnDataset.HeaderText = Resources.String_ColumnHeader_Dataset;
                this.m_columnSmoothRatio.HeaderText = DataProcessResources.String_SmoothRatio;
                //控件文本
                m_buttonOK.Text = Resources.String_Button_OK;
                m_buttonCancel.Text = Resources.String_Button_Cancel;
                m_checkBoxAutoCloseDialog.Text = Resources.String_CheckBox_CloseDialog;
                // Checked by default, so a finished OK click closes the dialog unless the user
                // clears this box.
                m_checkBoxAutoCloseDialog.Checked = true;

                // These start disabled and are re-enabled only by the SelectionChanged handler
                // once rows exist or are selected.
                m_toolStripButtonSelectAll.Enabled = false;
                m_toolStripButtonDelete.Enabled = false;
                m_toolStripButtonSelectInverse.Enabled = false;

                m_dataGridViewDataset.MouseDoubleClick += new MouseEventHandler(m_dataGridViewDataset_MouseDoubleClick);
                m_dataGridViewDataset.SelectionChanged += new EventHandler(m_dataGridViewDataset_SelectionChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// A left double-click on the grid opens the same add-dataset dialog as the Add toolbar
        /// button. Exceptions here are swallowed without logging.
        /// </summary>
        void m_dataGridViewDataset_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    DataGridView.HitTestInfo info = m_dataGridViewDataset.HitTest(e.X, e.Y);
                    // Any hit that is not a cell, such as a column header or the blank area below
                    // the last row, counts, so double-clicking an existing row does not open the
                    // dialog.
                    if (info.Type != DataGridViewHitTestType.Cell)
                    {
                        ShowDatasetBrowseControl();
                        m_buttonOK.Enabled = CheckButtonOKEnabled();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 选择行改变的事件，为了联动响应
        /// </summary>
        void m_dataGridViewDataset_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Remove needs at least one selected row, while Select All and Select Inverse only
                // need the grid to have rows.
                m_toolStripButtonDelete.Enabled = m_dataGridViewDataset.SelectedRows.Count > 0;
                m_toolStripButtonSelectAll.Enabled = m_dataGridViewDataset.Rows.Count > 0;
                m_toolStripButtonSelectInverse.Enabled = m_toolStripButtonSelectAll.Enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 用户选中一行,按键盘上的Delete同样可以删除此行
        /// </summary>
        private void m_dataGridViewDataset_KeyUp(object sender, KeyEventArgs e)
        {
            // Gives the Delete key the same effect as the Remove toolbar button: selected rows are
            // removed, the IDs are renumbered and the OK state is rechecked.
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    if (m_dataGridViewDataset.SelectedRows.Count > 0)
                    {
                        foreach (DataGridViewRow selectRow in m_dataGridViewDataset.SelectedRows)
                        {
                            m_dataGridViewDataset.Rows.Remove(selectRow);
                        }

                        // Renumbers the ID column so it stays 1..n. For example, after deleting
                        // the second of four rows, the remaining rows show 1, 2, 3.
                        for (int i = 0; i < m_dataGridViewDataset.Rows.Count; i++)
                        {
                            m_dataGridViewDataset[m_columnID.Index, i].Value = m_dataGridViewDataset[m_columnID.Index, i].RowIndex + 1;
                        }

                        m_buttonOK.Enabled = CheckButtonOKEnabled();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化DataGridView的内容
        /// </summary>
        private void InitializeDataGridView()
        {
            // Adds one row for each active dataset of type Line, Region or Network that is not
            // read-only. Each row's ratio cell is set to integer type, range 2 to 10 with both
            // bounds enforced, and value 2. This path does not call CheckRepeatDataset.
            try
            {
                if (Application.ActiveDatasets != null)
                {
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        if (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Region || dataset.Type == DatasetType.Network)
                        {
                            if (!dataset.IsReadOnly)
                            {
                                // The ID shown is one more than the row index, so the first row
                                // reads 1.
                                int rowIndex = m_dataGridViewDataset.Rows.Add();
                                m_dataGridViewDataset[m_columnID.Index, rowIndex].Value = rowIndex + 1;

                                // Picks the icon index from the dataset type and the datasource
                                // engine type, then uses it in the shared image lists below.
                                int datasetImageListIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dataset.Type);
                                int datasourceImageListIndex = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);

                                // The cell gets the image both as its Value and as its ImageValue.
                                // StringValue holds the dataset name, which CheckRepeatDataset
                                // later compares.
                                m_dataGridViewDataset[m_columnDataset.Index, rowIndex].Value = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[datasetImageListIndex];
                                (m_dataGridViewDataset[m_columnDataset.Index, rowIndex] as DataGridViewImageAndTextCell).ImageValue = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[datasetImageListIndex];
                                (m_dataGridViewDataset[m_columnDataset.Index, rowIndex] as DataGridViewImageAndTextCell).StringValue = dataset.Name;
                                // DoSmooth reads the dataset back from this Tag, so the row and
                                // the dataset it smooths stay paired even after other rows are
                                // deleted.
                                m_dataGridViewDataset.Rows[rowIndex].Tag = dataset as DatasetVector;
                                // The datasource cell's StringValue is set to the alias, which is
                                // the second key used in the duplicate check.
                                m_dataGridViewDataset[m_columnDatasource.Index, rowIndex].Value = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[datasourceImageListIndex];
                                (m_dataGridViewDataset[m_columnDatasource.Index, rowIndex] as DataGridViewImageAndTextCell).ImageValue = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[datasourceImageListIndex];
                                (m_dataGridViewDataset[m_columnDatasource.Index, rowIndex] as DataGridViewImageAndTextCell).StringValue = dataset.Datasource.Alias;

                                (m_dataGridViewDataset[m_columnSmoothRatio.Index, rowIndex] as DataGridViewNumbricTextBoxCell).CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Int;
                                (m_dataGridViewDataset[m_columnSmoothRatio.Index, rowIndex] as DataGridViewNumbricTextBoxCell).MinValue = 2;
                                (m_dataGridViewDataset[m_columnSmoothRatio.Index, rowIndex] as DataGridViewNumbricTextBoxCell).MaxValue = 10;
                                (m_dataGridViewDataset[m_columnSmoothRatio.Index, rowIndex] as DataGridViewNumbricTextBoxCell).Value = 2d;
                                (m_dataGridViewDataset[m_columnSmoothRatio.Index, rowIndex] as DataGridViewNumbricTextBoxCell).RangeType = RangeType.Both;
                                // Centers the ID cell to match the centered ID header set in
                                // InitializeResources.
                                m_dataGridViewDataset[m_columnID.Index, rowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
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

        #region 处理工具条的事件

        /// <summary>
        /// 添加数据集的功能，先弹出一个选择数据集的对话框
        /// </summary>
        private void ShowDatasetBrowseControl()
        {
            // Opens the dataset browser limited to the three smoothable types. Each chosen dataset
            // is added as a row unless it is already listed or is read-only, in which case it is
            // skipped without a message. New rows get the same ratio settings as the initial rows:
            // integer, 2 to 10, default 2.
            try
            {
                FormDatasetBrowse form = new FormDatasetBrowse();
                List<DatasetType> datasetTypes = new List<DatasetType>();
                datasetTypes.Add(DatasetType.Line);
                datasetTypes.Add(DatasetType.Region);
                datasetTypes.Add(DatasetType.Network);
                form.DatasetTypes = datasetTypes.ToArray();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Copies the dialog's selection into an array before rows are added.
                    Dataset[] datasets = form.ListDatasets.ToArray();

                    bool isRepeat = false;
                    foreach (Dataset item in datasets)
                    {
                        isRepeat = false;
                        // A dataset counts as a repeat when an existing row has the same dataset
                        // name and the same datasource alias.
                        isRepeat = CheckRepeatDataset(item);

                        if (!isRepeat)
                        {
                            if (!item.IsReadOnly)
                            {
                                int rowIndex = m_dataGridViewDataset.Rows.Add();
                                // The cell's RowIndex is the newly added row's index, so this
                                // again gives 1-based numbering.
                                m_dataGridViewDataset[m_columnID.Index, rowIndex].Value = m_dataGridViewDataset[m_columnID.Index, rowIndex].RowIndex + 1;
                                m_dataGridViewDataset[m_columnID.Index, rowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                                int datasetImageListIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(item.Type);
                                int datasourceImageListIndex = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(item.Datasource.EngineType);
                                m_dataGridViewDataset[m_columnDataset.Index, rowIndex].Value = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[datasetImageListIndex];
                                (m_dataGridViewDataset[m_columnDataset.Index, rowIndex] as DataGridViewImageAndTextCell).ImageValue = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[datasetImageListIndex];
                                (m_dataGridViewDataset[m_columnDataset.Index, rowIndex] as DataGridViewImageAndTextCell).StringValue = item.Name;
                                // Stored so DoSmooth can smooth this dataset.
                                m_dataGridViewDataset.Rows[rowIndex].Tag = item as DatasetVector;
                                m_dataGridViewDataset[m_columnDatasource.Index, rowIndex].Value = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[datasourceImageListIndex];
                                (m_dataGridViewDataset[m_columnDatasource.Index, rowIndex] as DataGridViewImageAndTextCell).ImageValue = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[datasourceImageListIndex];
                                (m_dataGridViewDataset[m_columnDatasource.Index, rowIndex] as DataGridViewImageAndTextCell).StringValue = item.Datasource.Alias;

                                (m_dataGridViewDataset[m_columnSmoothRatio.Index, rowIndex] as DataGridViewNumbricTextBoxCell).CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Int;
                                (m_dataGridViewDataset[m_columnSmoothRatio.Index, rowIndex] as DataGridViewNumbricTextBoxCell).MinValue = 2;
                                (m_dataGridViewDataset[m_columnSmoothRatio.Index, rowIndex] as DataGridViewNumbricTextBoxCell).MaxValue = 10;
                                (m_dataGridViewDataset[m_columnSmoothRatio.Index, rowIndex] as DataGridViewNumbricTextBoxCell).Value = 2d;
                                (m_dataGridViewDataset[m_columnSmoothRatio.Index, rowIndex] as DataGridViewNumbricTextBoxCell).RangeType = RangeType.Both;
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
        /// 检测当前数据集是否已经添加
        /// </summary>
        private bool CheckRepeatDataset(Dataset dataset)
        {
            // Scans every row and compares the name and alias text case-sensitively with
            // String.Equals. If an exception occurs, it is logged and the result found so far is
            // returned, which is false if no match had been seen yet.
            bool isRepeat = false;

            string datasetName;
            string datasourceName;
            try
            {
                for (int i = 0; i < m_dataGridViewDataset.Rows.Count; i++)
                {
                    datasetName = (m_dataGridViewDataset[m_columnDataset.Index, i] as DataGridViewImageAndTextCell).StringValue;
                    datasourceName = (m_dataGridViewDataset[m_columnDatasource.Index, i] as DataGridViewImageAndTextCell).StringValue;
                    // Both parts must match, so two datasets with the same name in different
                    // datasources can both be listed.
                    if (dataset.Name.Equals(datasetName) && dataset.Datasource.Alias.Equals(datasourceName))
                    {
                        isRepeat = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isRepeat;
        }

        /// <summary>
        /// 检测是否有可以进行平滑的数据集
        /// </summary>
        private bool CheckButtonOKEnabled()
        {
            // Returns false when the grid is empty or when any row's ratio cell has non-empty
            // ErrorText; otherwise it returns true.
            bool enable = true;
            try
            {
                //如果数据行为0时，说明没有可以用来进行平滑的数据集
                if (m_dataGridViewDataset.RowCount > 0)
                {
                    foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
                    {
                        //如果有一行的平滑系数带有错误信息，说明此数据集值输入有误
                        if (!string.IsNullOrEmpty(row.Cells[m_columnSmoothRatio.Index].ErrorText))
                        {
                            // One bad ratio is enough, so the scan stops at the first error.
                            enable = false;
                            break;
                        }
                    }
                }
                else
                {
                    enable = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return enable;
        }

        /// <summary>
        /// 增加数据集
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            // After the browse dialog closes, OK is rechecked because rows may have been added.
            try
            {
                ShowDatasetBrowseControl();
                m_buttonOK.Enabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除数据集
        /// </summary>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes every selected row, then renumbers the IDs and rechecks OK, just like
                // the Delete key handler.
                foreach (DataGridViewRow selectRow in m_dataGridViewDataset.SelectedRows)
                {
                    m_dataGridViewDataset.Rows.Remove(selectRow);
                }

                for (int i = 0; i < m_dataGridViewDataset.Rows.Count; i++)
                {
                    m_dataGridViewDataset[m_columnID.Index, i].Value = m_dataGridViewDataset[m_columnID.Index, i].RowIndex + 1;
                }

                m_buttonOK.Enabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择所有数据集
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Because the grid uses FullRowSelect, this selects every row, which also raises
                // SelectionChanged.
                m_dataGridViewDataset.SelectAll();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 反向选择数据集
        /// </summary>
        private void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips each row's selection, so with rows 1 and 3 of 3 selected, only row 2 ends
                // up selected.
                for (int index = 0; index < m_dataGridViewDataset.Rows.Count; index++)
                {
                    if (m_dataGridViewDataset.Rows[index].Selected)
                    {
                        m_dataGridViewDataset.Rows[index].Selected = false;
                    }
                    else
                    {
                        m_dataGridViewDataset.Rows[index].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 处理工具条的事件

        void m_dataGridViewDataset_CellErrorTextChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Recomputes OK as soon as a ratio cell gains or loses error text, so an invalid
                // entry blocks OK right away.
                m_buttonOK.Enabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button also has DialogResult.Cancel and is the form's CancelButton, so
            // Escape closes the form too.
            this.Close();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is restored in the finally block whether or not the work throws.
                this.Cursor = Cursors.WaitCursor;
                // The progress form is titled with this form's caption and is kept in
                // m_progressForm so the Stepped handler can report to it and check for
                // cancellation.
                m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                m_progressForm.DoWork(DoSmooth);
            }
            catch (Exception ex)
            {
                // Errors from starting the work are logged under the Smooth function ID rather
                // than as a bare stack trace.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Smooth);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // The dialog closes when this box is checked, whether smoothing succeeded, failed
                // or threw.
                if (m_checkBoxAutoCloseDialog.Checked)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        #region 平滑的处理

        /// <summary>
        /// Smooths each row's dataset in grid order and returns true only if no dataset failed and
        /// no exception occurred. The flag smoothAllSuccess is set to true on a failure, and
        /// success is its negation.
        /// </summary>
        private bool DoSmooth()
        {
            bool success = false;

            try
            {
                bool smoothResult = false;
                bool smoothAllSuccess = false;

                // Marks the Smooth function as started once; success or failure is then recorded
                // separately for each dataset.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Smooth);

                for (int index = 0; index < m_dataGridViewDataset.RowCount; index++)
                {
                    DatasetVector datasetVector = m_dataGridViewDataset.Rows[index].Tag as DatasetVector;
                    m_datasetName = datasetVector.Name;

                    // Converts the stored ratio to an int, so the default 2d becomes 2 smoothing
                    // passes.
                    int times = Convert.ToInt32((m_dataGridViewDataset[m_columnSmoothRatio.Index, index] as DataGridViewNumbricTextBoxCell).Value);

                    try
                    {
                        // The handler is attached for each dataset and removed in finally, so it
                        // never stacks up across rows and is not left attached if Smooth throws.
                        datasetVector.Stepped += new SteppedEventHandler(datasetVector_Stepped);
                        smoothResult = datasetVector.Smooth(times, true);
                    }
                    finally
                    {
                        datasetVector.Stepped -= new SteppedEventHandler(datasetVector_Stepped);
                    }
                    // Each dataset's outcome is written to the output with its name, so the user
                    // can see which datasets failed during a batch.
                    if (smoothResult)
                    {
                        Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_SmoothSuccess, datasetVector.Name));
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Smooth);
                    }
                    else
                    {
                        //记录最后的结果，发生了失败需要把结果记录下来
                        smoothAllSuccess = true;
                        Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_SmoothFailed, datasetVector.Name));
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Smooth);
                        //可能会有IsCancel为true同时m_progressForm已经被释放的情况，如果为null则一定IsCancel为true。
                        if (m_progressForm == null || m_progressForm.IsCancel)
                        {
                            break;
                        }
                    }
                }
                // For example, three rows with the second one failing and no cancel gives
                // smoothAllSuccess true and a return of false, though rows one and three were
                // still smoothed.
                success = !smoothAllSuccess;
            }
            catch (Exception ex)
            {
                // An exception ends the whole loop, so rows after the failing one are not
                // processed.
                success = false;
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Smooth);
            }

            return success;
        }

        /// <summary>
        /// Sends each progress step from the dataset to the progress form. It sets e.Cancel when
        /// the form is gone or its cancel flag is set, which is how a user cancel reaches the
        /// running smooth.
        /// </summary>
        void datasetVector_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // The update is skipped once the progress form is null, but the cancel check below
                // still runs.
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(e.Title, e.Message, e.Percent, e.RemainTime);
                }
                //也有可能出现IsCancel为true同时m_progressForm已经被释放的情况，如果m_progressForm为null的时候一定是IsCancel=true
                if ((m_progressForm == null) || m_progressForm.IsCancel)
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

        #endregion
    }
}
