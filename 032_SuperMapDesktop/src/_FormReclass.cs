/*
 * Runs a dialog that reclassifies a grid dataset: the user picks a source grid, edits a table of
 * value ranges each mapped to a new value, and OK writes the result as a new dataset in a writable
 * datasource. The table is generated from a segment count or an interval over the grid's MinValue
 * and MaxValue, then edited by cell, merge, split or reversal, or loaded from and saved to XML.
 * Handlers share m_classCount, m_currentSourceDataset and the m_preCount/m_preInterval fallbacks.
 * They often detach a TextChanged or CellValueChanged handler around a programmatic write so the
 * table is not rebuilt or re-synced by it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal partial class _FormReclass : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Created on each OK click and read by GeneralizeAnalyst_Stepped to report progress and to
        /// learn whether the user cancelled; while it is null, that handler cancels the analysis.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// Passed to both UpdataDataGridView overloads and copied into the mapping table. Range
        /// gives each row a start and an end column; Unique gives a single value.
        /// </summary>
        private ReclassType m_reclassType = ReclassType.Range;
        /// <summary>
        /// The grid dataset the table is built from. It is null when the selected source datasource
        /// has no grid datasets, and both UpdataDataGridView overloads then leave the table empty.
        /// </summary>
        private DatasetGrid m_currentSourceDataset = null;
        /// <summary>
        /// Segment count last applied to the table. The count box handler compares against it so
        /// that rewriting the same value does not rebuild the rows.
        /// </summary>
        private int m_classCount = 1;
        /// <summary>
        /// Shows an icon beside the result dataset name box when CheckDatasetNameEnabled finds the
        /// name unavailable.
        /// </summary>
        private ErrorProvider m_errorProvider;
        //分段模式下的修改前的共享参数
        private double m_preCount;
        /// <summary>
        /// Last valid interval, written back into the interval box when the user switches to count
        /// mode while that box is invalid.
        /// </summary>
        private double m_preInterval;

        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormReclass()
        {
            // Must run first, because InitializeResources sets texts, images and defaults on the
            // controls created here.
            this.InitializeComponent();

            // Sets count mode and raises the count box maximum to 200 before the default count
            // below is assigned.
            this.InitializeResources();
            // Default of 10 segments. The Load handler later turns it into rows, once a source
            // dataset is selected.
            this.m_textBoxReclassModeCount.Value = 10;

            // Replaces the provider already assigned in InitializeResources. From here on,
            // CheckDatasetNameEnabled uses this instance.
            this.m_errorProvider = new ErrorProvider();
        }

        /// <summary>
        /// 界面初始化函数
        /// </summary>
        private void _FormReclass_Load(object sender, EventArgs e)
        {
            // Fills the source datasource list first, because InitializeSourceDataset reads its
            // selection.
            InitializeSourceDatasource();
            // Selecting the first grid here raises the dataset combo's SelectedIndexChanged, which
            // builds the first table from the count box (10 rows by default).
            InitializeSourceDataset();
            // If an active dataset is a grid, it replaces the default selection, and the table is
            // rebuilt for it.
            AddActiveDatasets();
            // Runs after the source side is set, because it prefers the source datasource when
            // that one is writable.
            InitializeResultDatasource();
            // The suggested name depends on the result datasource chosen just above.
            InitializeResultDataset();
            // Preselects the pixel format of whichever source grid ended up selected.
            InitializeComboBoxDataType();
            CheckButtonOKEnabled();
            CheckToolStripEnabled();

            // Attached only now, so the table builds during initialization do not run these
            // handlers.
            this.m_dataGridViewReclassSegments.SelectionChanged += new EventHandler(m_dataGridViewReclassSegments_SelectionChanged);
            this.m_dataGridViewReclassSegments.CellEndEdit += new DataGridViewCellEventHandler(m_dataGridViewReclassSegments_CellEndEdit);
            // Seeds the mode-switch fallbacks. An invalid count falls back to 10 and an invalid
            // interval to 1.
            if (this.m_textBoxReclassModeCount.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
            {
                this.m_preCount = this.m_textBoxReclassModeCount.Value;
            }
            else
            {
                this.m_preCount = 10;
            }
            if (this.m_textBoxReclassModeInterval.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
            {
                this.m_preInterval = this.m_textBoxReclassModeInterval.Value;
            }
            else
            {
                this.m_preInterval = 1;
            }
        }

        /// <summary>
        /// 网格单元编辑的初始化事件
        /// </summary>
        void m_dataGridViewReclassSegments_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // While a cell is being edited, OK and Split stay off. CellEndEdit recomputes them
            // once the edit is committed.
            try
            {
                this.m_buttonOK.Enabled = false;
                this.m_toolStripButtonSplit.Enabled = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Recomputes OK, the tool strip and merge/split from the committed cell values and their
        /// error texts.
        /// </summary>
        void m_dataGridViewReclassSegments_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CheckButtonOKEnabled();
                CheckToolStripEnabled();
                CheckUnionAndSplitEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 网格单元选择改变的刷新toolstrip的按钮状态
        /// </summary>
        void m_dataGridViewReclassSegments_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Select-all and invert-selection are only usable when the table has rows.
                this.m_toolStripButtonSelectInverse.Enabled = this.m_dataGridViewReclassSegments.Rows.Count > 0 ? true : false;
                this.m_toolStripButtonSelectAll.Enabled = this.m_toolStripButtonSelectInverse.Enabled;
                // Export is allowed only while no cell in the table carries an error text, so a
                // saved XML file never holds a value the cells rejected.
                if (IsTableValueCorrect())
                {
                    this.m_toolStripButtonExportXML.Enabled = true;
                }
                else
                {
                    this.m_toolStripButtonExportXML.Enabled = false;
                }
                CheckUnionAndSplitEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据集改变的时候刷新界面
        /// </summary>
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the table for the newly selected grid in whichever mode is active, then
            // mirrors the result into the other mode's box.
            try
            {
                // When the dataset list is empty there is nothing to build, and the current
                // dataset is cleared so later rebuilds produce an empty table.
                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    // The interval box only accepts values above 0 (exclusive minimum) and no
                    // larger than the grid's MaxValue.
                    this.m_textBoxReclassModeInterval.RangeType = RangeType.Exclusive;
                    this.m_currentSourceDataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                    this.m_textBoxReclassModeInterval.MaxValue = m_currentSourceDataset.MaxValue;

                    // Count mode: rows come from the count. The interval box is then set to the
                    // matching width, for example min 0, max 100 and 10 segments give an interval
                    // of 10.
                    if (this.m_radioButtonReclassModeCount.Checked)
                    {
                        m_classCount = (int)this.m_textBoxReclassModeCount.Value;
                        UpdataDataGridView(m_classCount, m_reclassType);

                        // Detached so that writing the derived interval does not rebuild the table
                        // by interval and replace the count-based rows.
                        this.m_textBoxReclassModeInterval.TextChanged -= new EventHandler(this.m_textBoxReclassModeInterval_TextChanged);
                        if (this.m_currentSourceDataset != null)
                        {
                            this.m_textBoxReclassModeInterval.Value = (m_currentSourceDataset.MaxValue - m_currentSourceDataset.MinValue) / m_classCount;
                        }
                        this.m_textBoxReclassModeInterval.TextChanged += new EventHandler(m_textBoxReclassModeInterval_TextChanged);
                    }
                    else
                    {
                        // Interval mode: rows come from the interval, and the count box is set to
                        // the number of rows produced. Its handler is detached so the
                        // interval-based rows survive.
                        UpdataDataGridView(this.m_textBoxReclassModeInterval.Value, m_reclassType);
                        this.m_textBoxReclassModeCount.TextChanged -= new EventHandler(this.m_textBoxReclassModeCount_TextChanged);
                        m_classCount = this.m_dataGridViewReclassSegments.RowCount;
                        this.m_textBoxReclassModeCount.Value = m_classCount;
                        this.m_textBoxReclassModeCount.TextChanged += new EventHandler(this.m_textBoxReclassModeCount_TextChanged);
                    }
                }
                else
                {
                    this.m_currentSourceDataset = null;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 分段数改变事件，修改表格分段数目。
        /// </summary>
        private void m_textBoxReclassModeCount_TextChanged(object sender, EventArgs e)
        {
            // Rebuilds only when the box holds a valid value that differs from the applied count.
            // Writing the same count, or an out-of-range one, leaves the rows as they are.
            try
            {
                if (m_classCount != this.m_textBoxReclassModeCount.Value && this.m_textBoxReclassModeCount.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                {
                    // m_preCount is updated together with m_classCount, so an invalid value typed
                    // later can be replaced by this one when switching modes.
                    m_classCount = (int)this.m_textBoxReclassModeCount.Value;
                    m_preCount = m_classCount;
                    UpdataDataGridView(m_classCount, m_reclassType);
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxReclassModeInterval_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Needs a source grid and a valid interval. The interval's lower bound is
                // exclusive at 0, which keeps the division below and the row loop away from a zero
                // step.
                if (this.m_currentSourceDataset != null && this.m_textBoxReclassModeInterval.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                {
                    m_preInterval = this.m_textBoxReclassModeInterval.Value;
                    // Convert.ToInt32 rounds to the nearest integer. With range 0..100 and
                    // interval 30 this gives 3, while the rebuilt table has 4 rows: 0-30, 30-60,
                    // 60-90, 90-100.
                    m_classCount = System.Convert.ToInt32((m_currentSourceDataset.MaxValue - m_currentSourceDataset.MinValue)
                        / this.m_textBoxReclassModeInterval.Value);

                    UpdataDataGridView(this.m_textBoxReclassModeInterval.Value, m_reclassType);
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// DatagridView值改变事件
        /// </summary>
        private void m_dataGridViewReclassSegments_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Negative indices come from header cells and are skipped. For body cells, an
                // edited boundary is copied into the neighbouring segment, so the ranges stay
                // contiguous.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    // BaseValue is read and converted to double, so the neighbour receives the
                    // value as the edited cell holds it.
                    DataGridViewNumbricTextBoxCell tempCeil = this.m_dataGridViewReclassSegments.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewNumbricTextBoxCell;
                    string columnName = m_dataGridViewReclassSegments.Columns[e.ColumnIndex].Name;
                    switch (columnName)
                    {
                        // A new end value becomes the start of the next row. The last row has no
                        // next row, so its end is copied nowhere.
                        case "m_columnEndedValues":
                            if (e.RowIndex < m_dataGridViewReclassSegments.RowCount - 1)
                            {
                                DataGridViewNumbricTextBoxCell ceil = (m_dataGridViewReclassSegments[this.m_columnStartedValues.Index, e.RowIndex + 1] as DataGridViewNumbricTextBoxCell);
                                ceil.Value = Convert.ToDouble(tempCeil.BaseValue);
                            }
                            break;
                        // A new start value becomes the end of the previous row. The first row has
                        // no previous row.
                        case "m_columnStartedValues":
                            if (e.RowIndex > 0)
                            {
                                DataGridViewNumbricTextBoxCell ceil = (m_dataGridViewReclassSegments[this.m_columnEndedValues.Index, e.RowIndex - 1] as DataGridViewNumbricTextBoxCell);
                                ceil.Value = Convert.ToDouble(tempCeil.BaseValue);
                            }
                            break;
                        default:
                            break;
                    }
                }
                //  三幕场景，检查左右边界问题。
                SetMaxAndMinValue();
                // These two enables are provisional. The calls below recompute Split and OK from
                // the re-validated cells.
                this.m_toolStripButtonSplit.Enabled = true;
                this.m_buttonOK.Enabled = true;
                // Must follow SetMaxAndMinValue, so each cell is checked against the bounds just
                // recomputed from its neighbours.
                CheckCellValues();
                CheckToolStripEnabled();
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region RadioButton事件
        /// <summary>
        /// 分段模式为分段数时候的处理
        /// </summary>
        private void m_radioButtonReclassModeCount_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the count box only in count mode. On entering count mode, the table is
            // rebuilt from the count if there is a grid and the count is valid.
            try
            {
                this.m_textBoxReclassModeCount.Enabled = this.m_radioButtonReclassModeCount.Checked;
                if (this.m_radioButtonReclassModeCount.Checked)
                {
                    if (this.m_currentSourceDataset != null && this.m_textBoxReclassModeCount.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                    {
                        m_classCount = (int)this.m_textBoxReclassModeCount.Value;
                        UpdataDataGridView(m_classCount, m_reclassType);
                    }
                    // CheckButtonOKEnabled rejects an invalid value in either box, even the
                    // disabled one. The last valid interval is therefore put back, with the
                    // handler detached so the table is not rebuilt by interval.
                    if (this.m_textBoxReclassModeInterval.CurrentErrorType != TextBoxNumeric.ErrorType.Normal)
                    {
                        this.m_textBoxReclassModeInterval.TextChanged -= new EventHandler(m_textBoxReclassModeInterval_TextChanged);
                        this.m_textBoxReclassModeInterval.Value = m_preInterval;
                        this.m_textBoxReclassModeInterval.TextChanged += new EventHandler(m_textBoxReclassModeInterval_TextChanged);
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
        /// 分段模式为间距的时候的处理
        /// </summary>
        private void m_radioButtonReclassModeInterval_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the count-mode handler: enables the interval box and rebuilds the table by
            // interval on entering interval mode.
            try
            {
                this.m_textBoxReclassModeInterval.Enabled = this.m_radioButtonReclassModeInterval.Checked;
                if (this.m_radioButtonReclassModeInterval.Checked)
                {
                    if (this.m_currentSourceDataset != null && this.m_textBoxReclassModeInterval.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                    {
                        // Same rounding as in the interval box handler. m_classCount can differ
                        // from the number of rows the interval actually produces.
                        m_classCount = System.Convert.ToInt32((m_currentSourceDataset.MaxValue - m_currentSourceDataset.MinValue)
                            / this.m_textBoxReclassModeInterval.Value);
                        UpdataDataGridView(this.m_textBoxReclassModeInterval.Value, m_reclassType);
                    }
                    // Restores the last valid count into the now-disabled count box so its error
                    // state no longer blocks OK. The handler is detached so the interval rows are
                    // kept.
                    if (this.m_textBoxReclassModeCount.CurrentErrorType != TextBoxNumeric.ErrorType.Normal)
                    {
                        this.m_textBoxReclassModeCount.TextChanged -= new EventHandler(m_textBoxReclassModeCount_TextChanged);
                        this.m_textBoxReclassModeCount.Value = m_preCount;
                        this.m_textBoxReclassModeCount.TextChanged += new EventHandler(m_textBoxReclassModeCount_TextChanged);
                    }
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// 检查图层名
        /// </summary>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every edit of the result name is checked against the result datasource's
                // existing datasets.
                CheckDatasetNameEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxCustomNoValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // GetReclassMappingTable reads this value only while the box is checked. Unchecked
                // means the analysis is told to retain the grid's no-value cells.
                this.m_textBoxNoValue.Enabled = this.m_checkBoxCustomNoValue.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxCustomMissingValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule for missing values: the box value is used only when checked.
                this.m_textBoxMissingValue.Enabled = this.m_checkBoxCustomMissingValue.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Refills the grid list. Its selection of the first grid rebuilds the table, and
                // the checks below then reflect the new table.
                InitializeSourceDataset();
                CheckButtonOKEnabled();
                CheckToolStripEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonImportXML_Click(object sender, EventArgs e)
        {
            try
            {
                // The table is replaced only when the user confirms a file and FromXMLFile reports
                // success. Otherwise the current rows stay.
                ReclassMappingTable table = new ReclassMappingTable();
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = DataProcessResources.String_Reclass_FileFilter;// "XML 文件(*.xml)|*.xml";
                if (dlg.ShowDialog() == DialogResult.OK && table.FromXMLFile(dlg.FileName))
                {
                    this.m_dataGridViewReclassSegments.Rows.Clear();
                    // Detached while rows are added, so filling a start or end cell is not copied
                    // into the neighbouring row before that row exists.
                    this.m_dataGridViewReclassSegments.CellValueChanged -= new DataGridViewCellEventHandler(this.m_dataGridViewReclassSegments_CellValueChanged);

                    for (int i = 0; i < table.Segments.Length; i++)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewNumbricTextBoxCell ceil = new DataGridViewNumbricTextBoxCell();
                        // The ID column shows the 1-based position, not an ID stored in the file.
                        row.Cells.Add(new DataGridViewNumbricTextBoxCell() { CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Integer, Value = i + 1 });

                        // Start, end and new values are taken from the file without decimal-digit
                        // limiting, so they keep their full precision.
                        row.Cells.Add(new DataGridViewNumbricTextBoxCell() { Value = table.Segments[i].StartValue, NeedLimitDecimalDigits = false, DecimalDigits = 22 });
                        row.Cells.Add(new DataGridViewNumbricTextBoxCell() { Value = table.Segments[i].EndValue, NeedLimitDecimalDigits = false, DecimalDigits = 22 });


                        row.Cells.Add(new DataGridViewNumbricTextBoxCell() { Value = table.Segments[i].NewValue, NeedLimitDecimalDigits = false, DecimalDigits = 22 });
                        this.m_dataGridViewReclassSegments.Rows.Add(row);
                    }
                    // Sets each start and end cell's bounds from the loaded neighbours.
                    SetMaxAndMinValue();
                    this.m_textBoxReclassModeCount.TextChanged -= new EventHandler(m_textBoxReclassModeCount_TextChanged);
                    // The count box shows the file's segment count. Its handler is detached so the
                    // loaded rows are not replaced by generated ones.
                    this.m_textBoxReclassModeCount.Value = table.SegmentCount;
                    this.m_textBoxReclassModeCount.TextChanged += new EventHandler(m_textBoxReclassModeCount_TextChanged);
                    // The check boxes mean "change", the table flags mean "retain", so each flag
                    // is inverted.
                    this.m_checkBoxCustomNoValue.Checked = !table.RetainNoValue;
                    this.m_textBoxNoValue.Value = table.ChangeNoValueTo;
                    this.m_checkBoxCustomMissingValue.Checked = !table.RetainMissingValue;
                    this.m_textBoxMissingValue.Value = table.ChangeMissingValueTo;
                    // The file's first segment decides the left-closed or left-open choice for the
                    // whole table. With no segments, indexing [0] throws and the catch below
                    // writes the message to the output.
                    switch (table.Segments[0].SegmentType)
                    {
                        case ReclassSegmentType.CloseOpen:
                            this.m_radioButtonLeftCloseRightOpen.Checked = true;
                            break;
                        case ReclassSegmentType.OpenClose:
                            this.m_radioButtonLeftOpenRightClose.Checked = true;
                            break;
                        default:
                            break;
                    }
                    this.m_dataGridViewReclassSegments.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridViewReclassSegments_CellValueChanged);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one outputs only the exception message.
                Application.ActiveApplication.Output.Output(ex.Message);
            }
        }

        /// <summary>
        /// Saves the current table settings to an XML file the user chooses, suggesting a default
        /// file name.
        /// </summary>
        private void m_toolStripButtonExportXML_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = DataProcessResources.String_Reclass_FileFilter;// "XML 文件(*.xml)|*.xml";
                dlg.FileName = DataProcessResources.String_Reclass_SettingFileName;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ReclassMappingTable table = GetReclassMappingTable();
                    string fileName = dlg.FileName;
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        if (System.IO.File.Exists(fileName))
                        {
                            // An existing file of that name is deleted before ToXMLFile writes the
                            // new one.
                            System.IO.File.Delete(fileName);
                        }
                        table.ToXMLFile(fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region Button事件
        /// <summary>
        /// 点击OK按钮执行重分类操作
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The wait cursor is restored in finally, whether the reclassification succeeds, fails
            // or throws.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                // DoWork runs DoReclass under the progress form. Only a true result refreshes the
                // result datasource's node in the workspace tree and closes the dialog with OK.
                if (this.m_progressForm.DoWork(new System.Func<bool>(this.DoReclass)))
                {
                    //更新数据源节点
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxResultDatasource.SelectedDatasource);
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Stepped handler for the analysis. It forwards message, percent and remaining time to the
        /// progress form, and it sets Cancel when the form is missing or the user cancelled.
        /// </summary>
        private void GeneralizeAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }

                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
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
        /// 表格行全选
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Because the grid uses FullRowSelect, this selects every row, which enables Union
                // when no cell has an error.
                m_dataGridViewReclassSegments.SelectAll();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 表格单元选择反选
        /// </summary>
        private void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips the selection of each row one by one. With rows 0 and 2 of 4 selected,
                // rows 1 and 3 end up selected.
                for (int i = 0; i < m_dataGridViewReclassSegments.Rows.Count; i++)
                {
                    if (m_dataGridViewReclassSegments.Rows[i].Selected)
                    {
                        m_dataGridViewReclassSegments.Rows[i].Selected = false;
                    }
                    else
                    {
                        m_dataGridViewReclassSegments.Rows[i].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 表格行合并
        /// </summary>
        private void m_toolStripButtonUnion_Click(object sender, EventArgs e)
        {
            try
            {
                // Merges the selected rows into one. CheckUnionAndSplitEnabled allows this only
                // for two or more contiguous rows without errors, so SelectedRows[1] exists here.
                this.m_dataGridViewReclassSegments.CellValueChanged -= new DataGridViewCellEventHandler(this.m_dataGridViewReclassSegments_CellValueChanged);
                // Takes the smallest start and largest end over the selection. For 0-10, 10-20 and
                // 20-30 the merged row becomes 0-30.
                double maxValue = double.MinValue;
                double minValue = double.MaxValue;
                int i;
                for (i = 0; i < m_dataGridViewReclassSegments.SelectedRows.Count; i++)
                {
                    maxValue = Math.Max(maxValue, Convert.ToDouble(m_dataGridViewReclassSegments.SelectedRows[i].Cells[this.m_columnEndedValues.Index].Value));
                    minValue = Math.Min(minValue, Convert.ToDouble(m_dataGridViewReclassSegments.SelectedRows[i].Cells[this.m_columnStartedValues.Index].Value));
                }
                // When the first listed selected row starts after the second, the list runs
                // bottom-up. The last listed row (the top one) then gives its new value to
                // SelectedRows[0], the row that is kept.
                double first = Convert.ToDouble(this.m_dataGridViewReclassSegments.SelectedRows[0].Cells[this.m_columnStartedValues.Index].Value);
                double second = Convert.ToDouble(this.m_dataGridViewReclassSegments.SelectedRows[1].Cells[this.m_columnStartedValues.Index].Value);
                if (first > second)
                {
                    (m_dataGridViewReclassSegments.SelectedRows[0].Cells[this.m_columnNewValues.Index] as DataGridViewNumbricTextBoxCell).Value = (this.m_dataGridViewReclassSegments.SelectedRows[this.m_dataGridViewReclassSegments.SelectedRows.Count - 1].Cells[this.m_columnNewValues.Index] as DataGridViewNumbricTextBoxCell).Value;
                }
                // Removes every selected row except SelectedRows[0], walking from the end of the
                // selection list down to index 1.
                for (i = m_dataGridViewReclassSegments.SelectedRows.Count - 1; i > 0; i--)
                {
                    this.m_dataGridViewReclassSegments.Rows.Remove(this.m_dataGridViewReclassSegments.SelectedRows[i]);
                }
                (m_dataGridViewReclassSegments.SelectedRows[0].Cells[this.m_columnEndedValues.Index] as DataGridViewNumbricTextBoxCell).MaxValue = double.MaxValue;
                (m_dataGridViewReclassSegments.SelectedRows[0].Cells[this.m_columnStartedValues.Index] as DataGridViewNumbricTextBoxCell).MinValue = double.MinValue;
                (m_dataGridViewReclassSegments.SelectedRows[0].Cells[this.m_columnEndedValues.Index] as DataGridViewNumbricTextBoxCell).Value = maxValue;
                (m_dataGridViewReclassSegments.SelectedRows[0].Cells[this.m_columnStartedValues.Index] as DataGridViewNumbricTextBoxCell).Value = minValue;
                // Before this, the kept row's end maximum and start minimum were widened to the
                // full double range, so the merged values were not held to the old neighbours'
                // limits. Here the limits are recomputed from the new neighbours.
                SetMaxAndMinValue();
                // Reattached before renumbering, so the ID writes below run the CellValueChanged
                // handler. The ID column is neither start nor end, so nothing is copied to
                // neighbours.
                this.m_dataGridViewReclassSegments.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridViewReclassSegments_CellValueChanged);
                for (i = 0; i < this.m_dataGridViewReclassSegments.Rows.Count; i++)
                {
                    (m_dataGridViewReclassSegments[this.m_ColumnID.Index, i] as DataGridViewNumbricTextBoxCell).Value = i + 1;
                    this.m_dataGridViewReclassSegments[this.m_ColumnID.Index, i].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                // Count mode is selected, and the count box is set to the new row count with its
                // handler detached, so the merged table is not regenerated by that write.
                this.m_radioButtonReclassModeCount.Checked = true;
                this.m_textBoxReclassModeCount.TextChanged -= new EventHandler(m_textBoxReclassModeCount_TextChanged);
                m_textBoxReclassModeCount.Value = m_dataGridViewReclassSegments.RowCount;
                this.m_textBoxReclassModeCount.TextChanged += new EventHandler(m_textBoxReclassModeCount_TextChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 表格行分割
        /// </summary>
        private void m_toolStripButtonSplit_Click(object sender, EventArgs e)
        {
            try
            {
                // Splits the single selected row at its midpoint. For 0-10 the row becomes 0-5,
                // and a new row 5-10 with the same new value is inserted below it.
                this.m_dataGridViewReclassSegments.CellValueChanged -= new DataGridViewCellEventHandler(this.m_dataGridViewReclassSegments_CellValueChanged);
                double startValue = Convert.ToDouble(m_dataGridViewReclassSegments.SelectedRows[0].Cells[this.m_columnStartedValues.Index].Value);
                double endValue = Convert.ToDouble(m_dataGridViewReclassSegments.SelectedRows[0].Cells[this.m_columnEndedValues.Index].Value);
                int index = m_dataGridViewReclassSegments.SelectedRows[0].Index;
                double my = 0;
                my = (endValue - startValue) / 2;
                (m_dataGridViewReclassSegments.SelectedRows[0].Cells[this.m_columnEndedValues.Index] as DataGridViewNumbricTextBoxCell).Value = startValue + my;

                // The inserted row comes from the column templates. Its start and end cells have
                // decimal limiting turned off before their values are set, like the generated
                // rows.
                m_dataGridViewReclassSegments.Rows.Insert(index + 1, 1);
                (m_dataGridViewReclassSegments[this.m_columnEndedValues.Index, index + 1] as DataGridViewNumbricTextBoxCell).NeedLimitDecimalDigits = false;
                (m_dataGridViewReclassSegments[this.m_columnEndedValues.Index, index + 1] as DataGridViewNumbricTextBoxCell).Value = endValue;
                (m_dataGridViewReclassSegments[this.m_columnStartedValues.Index, index + 1] as DataGridViewNumbricTextBoxCell).NeedLimitDecimalDigits = false;
                (m_dataGridViewReclassSegments[this.m_columnStartedValues.Index, index + 1] as DataGridViewNumbricTextBoxCell).Value = startValue + my;
                (m_dataGridViewReclassSegments[this.m_columnNewValues.Index, index + 1] as DataGridViewNumbricTextBoxCell).Value =
                    (m_dataGridViewReclassSegments.SelectedRows[0].Cells[this.m_columnNewValues.Index] as DataGridViewNumbricTextBoxCell).Value;
                // Renumbers the IDs, because every row after the insertion point has moved down
                // one.
                for (int i = 0; i < m_dataGridViewReclassSegments.Rows.Count; i++)
                {
                    (m_dataGridViewReclassSegments[this.m_ColumnID.Index, i] as DataGridViewNumbricTextBoxCell).Value = i + 1;
                    this.m_dataGridViewReclassSegments[this.m_ColumnID.Index, i].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }

                // Recomputes bounds so the two halves and their outer neighbours limit each other.
                SetMaxAndMinValue();

                this.m_dataGridViewReclassSegments.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridViewReclassSegments_CellValueChanged);
                // Same ending as Union: count mode, with the count box set to the new row count
                // and its handler detached.
                this.m_radioButtonReclassModeCount.Checked = true;
                m_textBoxReclassModeCount.TextChanged -= new EventHandler(m_textBoxReclassModeCount_TextChanged);
                m_textBoxReclassModeCount.Value = m_dataGridViewReclassSegments.RowCount;
                this.m_textBoxReclassModeCount.TextChanged += new EventHandler(m_textBoxReclassModeCount_TextChanged);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 倒置呈现值
        /// </summary>
        private void m_toolStripButtonReverseNewValues_Click(object sender, EventArgs e)
        {
            try
            {
                // Swaps new values from both ends toward the middle. With 5 rows holding 1..5 the
                // result is 5,4,3,2,1, and the middle row is left as it is.
                for (int i = 0; i < m_dataGridViewReclassSegments.RowCount / 2; i++)
                {
                    double temp = (m_dataGridViewReclassSegments[this.m_columnNewValues.Index, m_dataGridViewReclassSegments.RowCount - (i + 1)] as DataGridViewNumbricTextBoxCell).Value;
                    (m_dataGridViewReclassSegments[this.m_columnNewValues.Index, m_dataGridViewReclassSegments.RowCount - (i + 1)] as DataGridViewNumbricTextBoxCell).Value =
                        (m_dataGridViewReclassSegments[this.m_columnNewValues.Index, i] as DataGridViewNumbricTextBoxCell).Value;
                    (m_dataGridViewReclassSegments[this.m_columnNewValues.Index, i] as DataGridViewNumbricTextBoxCell).Value = temp;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
        #region 界面元素赋值
        /// <summary>
        /// 界面初始化,初始化显示界面的控件属性。
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Replaces designer placeholder texts and images with localized resource strings
                // and images.
                this.Text = Properties.DataProcessResources.String_FormReclassText;
                this.m_ColumnID.HeaderText = Properties.Resources.String_ColumnHeader_Index;
                this.m_ColumnID.HeaderCell.Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
                this.m_columnStartedValues.HeaderText = Properties.DataProcessResources.String_m_columnStartedValuesHeaderText;
                this.m_columnEndedValues.HeaderText = Properties.DataProcessResources.String_m_columnEndedValuesHeaderText;
                this.m_columnNewValues.HeaderText = Properties.DataProcessResources.String_m_columnNewValuesHeaderText;
                this.m_checkBoxCustomNoValue.Text = Properties.DataProcessResources.String_CustomNoValue;
                this.m_checkBoxCustomMissingValue.Text = Properties.DataProcessResources.String_CustomMissingValue;
                this.m_groupBoxSourceDataset.Text = Properties.Resources.String_GroupBox_SourceData;
                this.m_labelSourceDatasource.Text = Properties.Resources.String_Label_Datasource;
                this.m_labelSourceDataset.Text = Properties.Resources.String_Label_Dataset;
                this.m_groupBoxResultDataset.Text = Properties.Resources.String_GroupBox_ResultData;
                this.m_labelResultDatasource.Text = Properties.Resources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Properties.Resources.String_Label_Dataset;
                this.m_labelDataType.Text = Properties.Resources.String_Label_PixelFormat;
                this.m_labelSegmentSetting.Text = Properties.DataProcessResources.String_m_labelReclassSegmentText;
                this.m_radioButtonLeftOpenRightClose.Text = Properties.DataProcessResources.String_LeftOpenRightClose;
                this.m_radioButtonLeftCloseRightOpen.Text = Properties.DataProcessResources.String_LeftCloseRightOpen;
                this.m_radioButtonReclassModeCount.Text = Properties.DataProcessResources.String_ReclassModeCount;
                this.m_radioButtonReclassModeInterval.Text = Properties.DataProcessResources.String_ReclassModeInterval;
                this.m_groupBoxSegmentCountSetting.Text = Properties.DataProcessResources.String_m_labelSegmentCount;
                this.m_groupBoxCustomNewValue.Text = Properties.DataProcessResources.String_CustomNewValue;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
                this.m_toolStripButtonImportXML.Image = Resources.Image_ToolButton_Import;
                this.m_toolStripButtonExportXML.Image = Resources.Image_ToolButton_Export;
                this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonSelectInverse.Image = Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripButtonSplit.Image = Resources.Image_ToolButton_SplitRow;
                this.m_toolStripButtonUnion.Image = Resources.Image_ToolButton_UnionRow;
                this.m_toolStripButtonReverseNewValues.Image = Resources.Image_ToolButton_Reverse;
                this.m_toolStripButtonImportXML.Text = Properties.DataProcessResources.String_ImportXML;
                this.m_toolStripButtonExportXML.Text = Properties.DataProcessResources.String_ExportXML;
                this.m_toolStripButtonSelectAll.Text = Properties.DataProcessResources.String_SelectAll;
                this.m_toolStripButtonSelectInverse.Text = Properties.Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonUnion.Text = Properties.DataProcessResources.String_Union;
                this.m_toolStripButtonSplit.Text = Properties.DataProcessResources.String_Split;
                this.m_toolStripButtonReverseNewValues.Text = Properties.DataProcessResources.String_ReclassReverseNewValues;
                // The constructor assigns another ErrorProvider right after this method.
                this.m_errorProvider = new ErrorProvider();
                // Segments default to closed on the left and open on the right, and the first
                // table is built in count mode.
                this.m_radioButtonLeftCloseRightOpen.Checked = true;
                this.m_radioButtonReclassModeCount.Checked = true;
                this.m_textBoxNoValue.Enabled = false;
                this.m_textBoxMissingValue.Enabled = false;
                // Only the box of the active mode is enabled. The interval box is enabled when its
                // radio button is checked.
                this.m_textBoxReclassModeInterval.Enabled = false;
                this.m_textBoxReclassModeCount.ValueType = TextBoxNumeric.NumericType.Integer;
                // Caps the count at 200, replacing the maximum of Int32.MaxValue set in
                // InitializeComponent.
                this.m_textBoxReclassModeCount.MaxValue = 200;
                // Both replacement values default to -9999 and stay disabled until their check
                // boxes are checked.
                this.m_textBoxNoValue.Value = -9999;
                this.m_textBoxMissingValue.Value = -9999;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #region 按键是否可用检验
        /// <summary>
        /// 检查按钮的可用性
        /// </summary>
        private void CheckUnionAndSplitEnabled()
        {

            try
            {
                // Split needs exactly one selected row. Union needs more than one contiguous row.
                // Both need all selected cells free of error text.
                this.m_toolStripButtonSplit.Enabled = (this.m_dataGridViewReclassSegments.SelectedRows.Count == 1 && IsToolScriptButtonEnabled()) ? true : false;
                if (this.m_dataGridViewReclassSegments.SelectedRows.Count > 1 && IsSelectionContinyity() && IsToolScriptButtonEnabled())
                {
                    this.m_toolStripButtonUnion.Enabled = true;
                }
                else
                {
                    this.m_toolStripButtonUnion.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns true when the selected row indices form one unbroken run, and false for no
        /// selection.
        /// </summary>
        private bool IsSelectionContinyity()
        {
            bool isContinuity = false;
            try
            {
                List<int> selectetionIndex = new List<int>();
                foreach (DataGridViewRow row in m_dataGridViewReclassSegments.SelectedRows)
                {
                    selectetionIndex.Add(row.Index);
                }
                {
                    if (selectetionIndex.Count > 0)
                    {
                        // After sorting, the run is unbroken exactly when max minus min equals
                        // count minus one. Rows 2,3,4 give 4-2 = 2 = 3-1; rows 2 and 4 give 2,
                        // which is not 1.
                        selectetionIndex.Sort();
                        int max = selectetionIndex[selectetionIndex.Count - 1];
                        int min = selectetionIndex[0];
                        if (Math.Abs(max - min) == selectetionIndex.Count - 1)
                        {
                            isContinuity = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isContinuity;
        }
        /// <summary>
        /// 初始化源数据源
        /// </summary>
        private void InitializeSourceDatasource()
        {
            try
            {
                // Lists every datasource in the workspace, read-only ones included, because the
                // source is only read.
                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                this.m_comboBoxSourceDatasource.Items.Clear();
                for (int i = 0; i < datasources.Count; i++)
                {
                    this.m_comboBoxSourceDatasource.Add(datasources[i]);
                }
                // Without an active datasource the first one is selected, otherwise the first
                // active one. With an empty workspace index 0 is out of range, and the catch
                // reports the exception.
                if (Application.ActiveDatasources.Length == 0)
                {
                    this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                }
                else
                {
                    this.m_comboBoxSourceDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化结果数据源
        /// </summary>
        private void InitializeResultDatasource()
        {
            try
            {
                // Only writable datasources can receive the result dataset.
                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                this.m_comboBoxResultDatasource.Items.Clear();
                for (int i = 0; i < datasources.Count; i++)
                {
                    if (!datasources[i].IsReadOnly)
                    {
                        this.m_comboBoxResultDatasource.Add(datasources[i]);
                    }
                }
                // The source datasource is preferred when writable, otherwise the first writable
                // one. When none is writable the list stays without a selection.
                if (!m_comboBoxSourceDatasource.SelectedDatasource.IsReadOnly)
                {
                    m_comboBoxResultDatasource.SelectedDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
                }
                else
                {
                    if (this.m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 当前激活的数据集如果为网格型则添加
        /// </summary>
        private void AddActiveDatasets()
        {
            try
            {
                // The first active dataset of type Grid becomes the source selection, and the
                // search stops there.
                if (Application.ActiveDatasets.Length > 0)
                {
                    for (int i = 0; i < Application.ActiveDatasets.Length; i++)
                    {
                        if (Application.ActiveDatasets[i].Type == DatasetType.Grid)
                        {
                            this.m_comboBoxSourceDataset.SelectedDataset = Application.ActiveDatasets[i];
                            break;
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
        /// 初始化源数据集
        /// </summary>
        private void InitializeSourceDataset()
        {
            // Lists only grid datasets of the selected source datasource. Selecting index 0 raises
            // SelectedIndexChanged, which rebuilds the table.
            try
            {
                this.m_comboBoxSourceDataset.Items.Clear();
                foreach (Dataset dataset in this.m_comboBoxSourceDatasource.SelectedDatasource.Datasets)
                {
                    if (dataset.Type == DatasetType.Grid)
                    {
                        this.m_comboBoxSourceDataset.Add(dataset);
                    }
                }
                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    this.m_textBoxReclassModeInterval.RangeType = RangeType.Exclusive;
                    this.m_comboBoxSourceDataset.SelectedIndex = 0;
                    this.m_currentSourceDataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                }
                else
                {
                    // Without grids the table cannot be built. The interval box is reset to 1, a
                    // value that passes its exclusive minimum of 0.
                    this.m_currentSourceDataset = null;
                    this.m_textBoxReclassModeInterval.Value = 1;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化结果数据集名称
        /// </summary>
        private void InitializeResultDataset()
        {
            try
            {
                // Suggests a name derived from "ReclassResult" that is not yet taken in the result
                // datasource. Any exception is swallowed and the text box keeps its current value.
                Datasets datasets = m_comboBoxResultDatasource.SelectedDatasource.Datasets;
                this.m_textBoxResultDataset.Text = datasets.GetAvailableDatasetName("ReclassResult");
            }
            catch
            {
            }
        }
        /// <summary>
        /// 初始化像素格式选项
        /// </summary>
        private void InitializeComboBoxDataType()
        {
            try
            {
                // Offers four output pixel formats and preselects the one matching the source
                // grid.
                this.m_comboBoxDataType.Items.Clear();
                this.m_comboBoxDataType.Items.Add(new ComboBoxItem(ReclassPixelFormat.Bit32, Properties.Resources.String_PixelFormat_Bit32));
                this.m_comboBoxDataType.Items.Add(new ComboBoxItem(ReclassPixelFormat.Bit64, Properties.Resources.String_PixelFormat_Bit64));
                this.m_comboBoxDataType.Items.Add(new ComboBoxItem(ReclassPixelFormat.Single, Properties.Resources.String_PixelFormat_Single));
                this.m_comboBoxDataType.Items.Add(new ComboBoxItem(ReclassPixelFormat.Double, Properties.Resources.String_PixelFormat_Double));

                if (this.m_comboBoxSourceDataset.SelectedDataset != null)
                {
                    PixelFormat format = (this.m_comboBoxSourceDataset.SelectedDataset as DatasetGrid).PixelFormat;
                    foreach (ComboBoxItem item in this.m_comboBoxDataType.Items)
                    {
                        // item.Data holds a ReclassPixelFormat. The cast to PixelFormat compares
                        // the two enums by underlying value, and a source format with no
                        // counterpart matches nothing.
                        if (format == (PixelFormat)item.Data)
                        {
                            this.m_comboBoxDataType.SelectedItem = item;
                            break;
                        }
                    }

                }

                // When nothing matched, or no grid is selected, the first format is used so
                // SelectedItem is never null for DoReclass.
                if (this.m_comboBoxDataType.SelectedIndex == -1)
                {
                    this.m_comboBoxDataType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 检查图层名合法性
        /// </summary>
        private void CheckDatasetNameEnabled()
        {
            try
            {
                // An unavailable name sets the error icon and disables OK. An available name
                // clears the icon and runs the full OK check.
                Datasets datasets = m_comboBoxResultDatasource.SelectedDatasource.Datasets;
                if (!datasets.IsAvailableDatasetName(this.m_textBoxResultDataset.Text))
                {
                    m_errorProvider.SetIconAlignment(this.m_textBoxResultDataset, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(this.m_textBoxResultDataset, SuperMap.Desktop.UI.Properties.ControlsResources.String_DatasetName_Illegal);
                    m_buttonOK.Enabled = false;
                }
                else
                {
                    m_errorProvider.Clear();
                    CheckButtonOKEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 检查确定按钮是否可用
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK requires a grid in the list, at least one row, a non-empty result name, no
                // cell error text, and both mode boxes in the Normal state.
                if (this.m_comboBoxSourceDataset.Items.Count == 0
                    || this.m_dataGridViewReclassSegments.Rows.Count == 0
                    || this.m_textBoxResultDataset.Text == ""
                    || !IsTableValueCorrect()
                    || this.m_textBoxReclassModeInterval.CurrentErrorType != TextBoxNumeric.ErrorType.Normal
                    || this.m_textBoxReclassModeCount.CurrentErrorType != TextBoxNumeric.ErrorType.Normal
                    )
                {
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #region 处理重分类操作
        /// <summary>
        /// 进行实际的重分类操作，根据输入返回是否重分类成功
        /// </summary>
        private bool DoReclass()
        {
            // Runs under the progress form and returns whether a result dataset was produced.
            // Exceptions are reported and give false.
            bool isSuccess = false;
            try
            {
                // Paired with FunctionSuccess or FunctionFailed below, depending on whether the
                // analysis returned a dataset.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Reclass);
                DatasetGrid sourceDataset = m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                ReclassMappingTable table = GetReclassMappingTable();
                // Valid because InitializeComboBoxDataType always leaves an item selected.
                ReclassPixelFormat pixelFormat = (ReclassPixelFormat)((m_comboBoxDataType.SelectedItem as ComboBoxItem).Data);
                Datasource targetDatasource = m_comboBoxResultDatasource.SelectedDatasource;
                string resultDatasetName = this.m_textBoxResultDataset.Text;
                DatasetGrid resultDataset = null;
                // Progress reporting is turned on so the Stepped event fires during the analysis.
                GeneralizeAnalyst.AnalystSetting = new GridAnalystSetting()
                {
                    IsShowProgress = true
                };
                // Stepped is a static event, so the handler is removed in finally. Without that,
                // each OK click would add another subscription that outlives this call.
                GeneralizeAnalyst.Stepped += new SteppedEventHandler(this.GeneralizeAnalyst_Stepped);
                // A null return is treated as failure and reported with the source dataset name.
                resultDataset = GeneralizeAnalyst.Reclass(sourceDataset, table, pixelFormat, targetDatasource, resultDatasetName);
                if (resultDataset != null)
                {
                    isSuccess = true;
                    Application.ActiveApplication.Output.Output(string.Format(Properties.DataProcessResources.String_ReclassSuccess,
                        this.m_comboBoxSourceDataset.SelectedDataset.Name, this.m_comboBoxSourceDataset.SelectedDataset.Name));
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Reclass);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(string.Format(Properties.DataProcessResources.String_ReclassFaild,
                        this.m_comboBoxSourceDataset.SelectedDataset.Name));
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Reclass);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex,InfoType.Exception,FunctionID.Reclass);
            }
            finally
            {
                GeneralizeAnalyst.Stepped -= new SteppedEventHandler(this.GeneralizeAnalyst_Stepped);
            }
            return isSuccess;
        }

        /// <summary>
        /// 根据界面设置生成重分类映射表。
        /// </summary>
        private ReclassMappingTable GetReclassMappingTable()
        {
            // Converts the dialog state into a mapping table, one segment per row. If any cell
            // read throws, null is returned.
            ReclassMappingTable table = null;
            try
            {
                table = new ReclassMappingTable();
                table.ReclassType = m_reclassType;
                // The table stores "retain" flags, the inverse of the "change" check boxes. A
                // replacement value is set only when its box is checked.
                table.RetainNoValue = !this.m_checkBoxCustomNoValue.Checked;
                table.RetainMissingValue = !this.m_checkBoxCustomMissingValue.Checked;
                if (!table.RetainMissingValue)
                {
                    table.ChangeMissingValueTo = this.m_textBoxMissingValue.Value;
                }
                if (!table.RetainNoValue)
                {
                    table.ChangeNoValueTo = this.m_textBoxNoValue.Value;
                }
                // The array has exactly as many segments as the table has rows, so an empty table
                // gives an empty segment array.
                ReclassSegment[] segments = new ReclassSegment[m_dataGridViewReclassSegments.RowCount];
                for (int i = 0; i < segments.Length; i++)
                {
                    double startValue = 0;
                    double endValue = 0;
                    // In Range mode a row's start and end become the segment bounds. In Unique
                    // mode one value serves as both.
                    if (m_reclassType == ReclassType.Range)
                    {
                        startValue = (m_dataGridViewReclassSegments[this.m_columnStartedValues.Index, i] as DataGridViewNumbricTextBoxCell).Value;
                        endValue = (m_dataGridViewReclassSegments[this.m_columnEndedValues.Index, i] as DataGridViewNumbricTextBoxCell).Value;
                    }
                    if (m_reclassType == ReclassType.Unique)
                    {
                        endValue = startValue = (m_dataGridViewReclassSegments.Rows[i].Cells["m_columnOrgValue"] as DataGridViewNumbricTextBoxCell).Value;
                    }

                    // Every segment gets the same left-closed or left-open type from the radio
                    // buttons, and its new value from the row's last cell.
                    segments[i] = new ReclassSegment()
                    {
                        SegmentType = this.m_radioButtonLeftCloseRightOpen.Checked ? ReclassSegmentType.CloseOpen : ReclassSegmentType.OpenClose,
                        NewValue = (m_dataGridViewReclassSegments[this.m_columnNewValues.Index, i] as DataGridViewNumbricTextBoxCell).Value,
                        StartValue = startValue,
                        EndValue = endValue
                    };
                }
                table.Segments = segments;
            }

            catch (Exception ex)
            {
                table = null;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return table;
        }
        #endregion
        #region DatagridView数据表格中的各种表格填写或赋值方法

        /// <summary>
        /// 刷新表格
        /// </summary>
        /// <param name="rowCount"></param>
        /// <param name="type"></param>
        private void UpdataDataGridView(int rowCount, ReclassType type)
        {
            // Builds rowCount equal-width rows over the grid's range. With min 0, max 100 and 4
            // rows, step 25 gives 0-25, 25-50, 50-75, 75-100, with new values 1 to 4.
            try
            {
                m_dataGridViewReclassSegments.Rows.Clear();
                if (m_currentSourceDataset != null)
                {
                    // The last end is computed as min + rowCount * step, which lands on the grid's
                    // MaxValue up to floating-point error.
                    double step = (m_currentSourceDataset.MaxValue - m_currentSourceDataset.MinValue) / rowCount;
                    for (int i = 0; i < rowCount; i++)
                    {
                        DataGridViewRow tempRow = new DataGridViewRow();
                        tempRow.Cells.Add(new DataGridViewNumbricTextBoxCell() { CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Integer, Value = i + 1 });
                        switch (type)
                        {
                            case ReclassType.Range:
                                tempRow.Cells.Add(new DataGridViewNumbricTextBoxCell()
                                {
                                    NeedLimitDecimalDigits = false,
                                    Value = m_currentSourceDataset.MinValue + i * step,
                                    DecimalDigits = 22,
                                    RangeType = RangeType.SingleValue
                                });
                                tempRow.Cells.Add(new DataGridViewNumbricTextBoxCell()
                                {
                                    NeedLimitDecimalDigits = false,
                                    Value = (m_currentSourceDataset.MinValue + (i + 1) * step),
                                    DecimalDigits = 22,
                                    RangeType = RangeType.SingleValue
                                });

                                break;
                            case ReclassType.Unique:
                                tempRow.Cells.Add(new DataGridViewNumbricTextBoxCell()
                                {
                                    Value = (m_currentSourceDataset.MinValue + i * step),
                                    DecimalDigits = 22
                                });
                                break;
                            default:
                                break;
                        }
                        // The new value defaults to the row's 1-based position.
                        tempRow.Cells.Add(new DataGridViewNumbricTextBoxCell() { NeedLimitDecimalDigits = false, Value = i + 1 });
                        m_dataGridViewReclassSegments.Rows.Add(tempRow);
                    }
                    // In Unique mode one extra row carrying the grid's MaxValue is appended after
                    // the generated ones.
                    if (type == ReclassType.Unique)
                    {
                        m_dataGridViewReclassSegments.Rows.Add(m_currentSourceDataset.MaxValue, rowCount);
                    }

                }
                // Runs even when no rows were added; with an empty table the bounds loop does
                // nothing.
                SetMaxAndMinValue();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        /// <param name="step">步长</param>
        /// <param name="type">类型</param>
        private void UpdataDataGridView(double step, ReclassType type)
        {
            // Builds rows of width step from the grid's MinValue until its MaxValue is reached.
            // The last row is cut at MaxValue: min 0, max 100, step 30 gives 0-30, 30-60, 60-90,
            // 90-100.
            try
            {
                this.m_dataGridViewReclassSegments.Rows.Clear();
                if (this.m_currentSourceDataset != null)
                {
                    double value = m_currentSourceDataset.MinValue;

                    // count feeds the ID column and i the new value column. Both start at 1 and
                    // advance once per row, so the two stay equal.
                    int count = 1;
                    int i = 1;
                    // Rounding both sides to 6 decimals absorbs summing error. With min 0, max 1,
                    // step 0.1 the sum reaches about 0.9999999999999999, rounds to 1.0 and stops
                    // at 10 rows instead of adding an eleventh.
                    while (Math.Round(value, 6) < Math.Round(m_currentSourceDataset.MaxValue, 6))
                    {
                        DataGridViewRow tempRow = new DataGridViewRow();
                        value += step;
                        tempRow.Cells.Add(new DataGridViewNumbricTextBoxCell() { CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Integer, Value = count++ });

                        switch (type)
                        {
                            case ReclassType.Range:
                                // Start is the previous running total, rounded to 6 decimals, so
                                // it equals the previous row's end.
                                tempRow.Cells.Add(new DataGridViewNumbricTextBoxCell()
                                {
                                    NeedLimitDecimalDigits = false,
                                    Value = Math.Round(value - step, 6),
                                    DecimalDigits = 22,
                                    RangeType = RangeType.SingleValue
                                });


                                // The end is clamped to MaxValue, so the final row never reaches
                                // past the grid's range.
                                tempRow.Cells.Add(new DataGridViewNumbricTextBoxCell()
                                {
                                    NeedLimitDecimalDigits = false,
                                    Value = Math.Round(value < m_currentSourceDataset.MaxValue ? value : m_currentSourceDataset.MaxValue, 6),
                                    DecimalDigits = 22,
                                    RangeType = RangeType.SingleValue
                                });

                                break;
                            case ReclassType.Unique:
                                tempRow.Cells.Add(new DataGridViewNumbricTextBoxCell()
                                {
                                    Value = (value < m_currentSourceDataset.MaxValue ? value : m_currentSourceDataset.MaxValue),
                                    DecimalDigits = 22
                                });
                                break;
                            default:
                                break;
                        }
                        tempRow.Cells.Add(new DataGridViewNumbricTextBoxCell() { NeedLimitDecimalDigits = false, DecimalDigits = 22, Value = i++ });
                        m_dataGridViewReclassSegments.Rows.Add(tempRow);
                    }
                }
                // Recomputes the neighbour bounds for the new rows.
                SetMaxAndMinValue();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数值三幕场景，首行MaxValue=右值和MinValue=Double.MinValue，
        /// 末行MinValue=左值和MaxValue=Double.MaxValue
        /// </summary>
        private void SetMaxAndMinValue()
        {
            // Limits each start and end cell so a boundary can move only between the outer edges
            // of its two adjacent segments. For 0-25, 25-50, 50-100, row 1's start may range over
            // 0..50 and its end over 25..100.
            try
            {
                for (int i = 0; i < m_dataGridViewReclassSegments.RowCount; i++)
                {//三幕场景
                    // First row: its start has no lower limit, and it may not pass its own end.
                    if (i == 0)
                    {
                        double endValue = (m_dataGridViewReclassSegments[this.m_columnEndedValues.Index, i] as DataGridViewNumbricTextBoxCell).Value;
                        (m_dataGridViewReclassSegments[this.m_columnStartedValues.Index, i] as DataGridViewNumbricTextBoxCell).MaxValue = endValue;
                        (m_dataGridViewReclassSegments[this.m_columnStartedValues.Index, i] as DataGridViewNumbricTextBoxCell).MinValue = double.MinValue;
                    }
                    // Other rows: the start may not fall below the previous row's start or rise
                    // above this row's end.
                    if (i >= 1)
                    {
                        double x = (m_dataGridViewReclassSegments[this.m_columnStartedValues.Index, i - 1] as DataGridViewNumbricTextBoxCell).Value;
                        double y = (m_dataGridViewReclassSegments[this.m_columnEndedValues.Index, i] as DataGridViewNumbricTextBoxCell).Value;

                        (m_dataGridViewReclassSegments[this.m_columnStartedValues.Index, i] as DataGridViewNumbricTextBoxCell).MinValue = x;
                        (m_dataGridViewReclassSegments[this.m_columnStartedValues.Index, i] as DataGridViewNumbricTextBoxCell).MaxValue = y;
                    }
                    // Every row but the last: the end may not fall below this row's start or pass
                    // the next row's end.
                    if (i < m_dataGridViewReclassSegments.RowCount - 1)
                    {
                        double x = (m_dataGridViewReclassSegments[this.m_columnStartedValues.Index, i] as DataGridViewNumbricTextBoxCell).Value;
                        double y = (m_dataGridViewReclassSegments[this.m_columnEndedValues.Index, i + 1] as DataGridViewNumbricTextBoxCell).Value;

                        (m_dataGridViewReclassSegments[this.m_columnEndedValues.Index, i] as DataGridViewNumbricTextBoxCell).MinValue = x;
                        (m_dataGridViewReclassSegments[this.m_columnEndedValues.Index, i] as DataGridViewNumbricTextBoxCell).MaxValue = y;
                    }
                    // Last row: its end has no upper limit. A single-row table takes both the
                    // first-row and last-row branches.
                    if (i == m_dataGridViewReclassSegments.RowCount - 1)
                    {
                        double x = (m_dataGridViewReclassSegments[this.m_columnStartedValues.Index, i] as DataGridViewNumbricTextBoxCell).Value;
                        (m_dataGridViewReclassSegments[this.m_columnEndedValues.Index, i] as DataGridViewNumbricTextBoxCell).MinValue = x;
                        (m_dataGridViewReclassSegments[this.m_columnEndedValues.Index, i] as DataGridViewNumbricTextBoxCell).MaxValue = double.MaxValue;
                    }
                }//三幕场景
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新表格，改变表格列的内容
        /// </summary>
        private void AddDataGridViewColumn(ReclassType type)
        {
            // Clears rows and columns, then builds an ID column, either start and end columns
            // (Range) or one original value column (Unique), and a new value column.
            try
            {
                this.m_dataGridViewReclassSegments.Rows.Clear();
                this.m_dataGridViewReclassSegments.Columns.Clear();
                //添加ID列
                this.m_dataGridViewReclassSegments.Columns.Add(new DataGridViewNumbricTextBoxColumn() { Name = "m_columnID", HeaderText = Properties.Resources.String_ColumnHeader_Index });
                switch (type)
                {
                    case ReclassType.Range:
                        this.m_dataGridViewReclassSegments.Columns.Add(new DataGridViewNumbricTextBoxColumn() { Name = "m_columnStartValue", HeaderText = Properties.DataProcessResources.String_m_columnStartedValuesHeaderText });
                        this.m_dataGridViewReclassSegments.Columns.Add(new DataGridViewNumbricTextBoxColumn() { Name = "m_columnEndValue", HeaderText = Properties.DataProcessResources.String_m_columnEndedValuesHeaderText });
                        break;
                    case ReclassType.Unique:
                        this.m_dataGridViewReclassSegments.Columns.Add(new DataGridViewNumbricTextBoxColumn() { Name = "m_columnOrgValue", HeaderText = Properties.DataProcessResources.String_m_columnOrgValuesHeaderText });
                        break;
                    default:
                        break;
                }
                this.m_dataGridViewReclassSegments.Columns.Add(new DataGridViewNumbricTextBoxColumn() { Name = "m_columnNewValue", HeaderText = Properties.DataProcessResources.String_m_columnNewValuesHeaderText });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查单个单元格输入的值是否符合要求
        /// </summary>
        private void CheckCellValues()
        {
            // Writes each start and end value back into its own cell after SetMaxAndMinValue has
            // changed the bounds, so the cell's Value setter runs again against the new limits.
            for (int i = 0; i < this.m_dataGridViewReclassSegments.Rows.Count; i++)
            {
                DataGridViewNumbricTextBoxCell tempStartValueCell = this.m_dataGridViewReclassSegments.Rows[i].Cells["m_columnStartedValues"] as DataGridViewNumbricTextBoxCell;
                tempStartValueCell.Value = tempStartValueCell.Value;
                DataGridViewNumbricTextBoxCell tempEndValueCell = this.m_dataGridViewReclassSegments.Rows[i].Cells["m_columnEndedValues"] as DataGridViewNumbricTextBoxCell;
                tempEndValueCell.Value = tempEndValueCell.Value;
            }
        }

        /// <summary>
        /// 判断DatagridView的值是否正确
        /// </summary>
        private bool IsTableValueCorrect()
        {
            // True when no cell in any row has error text, including when the table has no rows.
            // The break only leaves the current row, but result stays false.
            bool result = true;

            foreach (DataGridViewRow row in this.m_dataGridViewReclassSegments.Rows)
            {
                for (int j = this.m_dataGridViewReclassSegments.ColumnCount - 1; j >= 0; j--)
                {
                    if (!string.IsNullOrEmpty(row.Cells[j].ErrorText))
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same check limited to the selected rows. With nothing selected it returns true, and
        /// callers add their own selection-count conditions.
        /// </summary>
        private bool IsToolScriptButtonEnabled()
        {
            bool result = true;

            foreach (DataGridViewRow row in this.m_dataGridViewReclassSegments.SelectedRows)
            {
                for (int j = this.m_dataGridViewReclassSegments.ColumnCount - 1; j >= 0; j--)
                {
                    if (!string.IsNullOrEmpty(row.Cells[j].ErrorText))
                    {
                        result = false;
                        break;
                    }
                }
            }


            return result;
        }
        #endregion

        #region 按钮，文字框的控制
        /// <summary>
        /// 检查工具条按钮的可用状态
        /// </summary>
        private void CheckToolStripEnabled()
        {
            // Select-all, invert and reverse are usable only with rows, merge and split follow the
            // selection, and export follows the error state of the whole table.
            try
            {
                this.m_toolStripButtonSelectAll.Enabled = m_dataGridViewReclassSegments.RowCount > 0 ? true : false;
                this.m_toolStripButtonSelectInverse.Enabled = this.m_toolStripButtonSelectAll.Enabled;
                this.m_toolStripButtonReverseNewValues.Enabled = this.m_toolStripButtonSelectAll.Enabled;
                this.CheckUnionAndSplitEnabled();
                if (this.IsTableValueCorrect())
                {
                    this.m_toolStripButtonExportXML.Enabled = true;
                }
                else
                {
                    this.m_toolStripButtonExportXML.Enabled = false;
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
