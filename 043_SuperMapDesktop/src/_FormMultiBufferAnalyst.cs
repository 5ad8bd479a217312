/*
 * Builds several concentric buffers and writes them into a new region dataset. The source is
 * either the features selected in the active map or scene, or a whole point, line, network or
 * region dataset. The radius list is kept twice: as grid rows and as the parallel list m_radiuses,
 * which the grid's add, remove and value-changed handlers keep aligned so row i matches element i.
 * Load gathers the selections and fills the combo boxes; OK validates the radii and runs the
 * analysis behind a progress form. On success the result is shown in map and scene windows that
 * are then bound together; on failure the new dataset is deleted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Holds both the hand-written logic and the designer layout. Almost every handler logs the
    /// exception stack trace to the application output instead of letting it escape, so a step that
    /// fails leaves the dialog open in whatever state it had reached.
    /// </summary>
    internal class _FormMultiBufferAnalyst : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Buffer settings carried into the run. SemicircleLineSegment starts at 100; it is
        /// overwritten, together with RadiusUnit and EndType, by CreateMultiBuffer just before the
        /// analysis.
        /// </summary>
        private SuperMap.Analyst.SpatialAnalyst.BufferAnalystParameter m_bufferAnalystParameter;
        /// <summary>
        /// Radius values in grid row order. The list is created in Load, not in the constructor, so
        /// the grid handlers that index it must only be attached after Load. Element i mirrors
        /// column 1 of row i, and the OK check needs at least one element.
        /// </summary>
        private List<double> m_radiuses;
        /// <summary>
        /// Map and scene windows that received the result; RelatingBrowse binds them once the list
        /// holds two or more.
        /// </summary>
        private List<IForm> m_formList;
        /// <summary>
        /// Recordsets built from the active window's selection at load time. This form owns them
        /// and releases them in reverse order when its handle is destroyed; a non-empty list
        /// switches on the selected-records-only mode.
        /// </summary>
        private List<Recordset> m_recordsets;
        /// <summary>
        /// Progress dialog for the current run. It is stored in a field so BufferAnalyst_Stepped,
        /// which runs during the analysis, can report to it and read its cancel flag.
        /// </summary>
        private SuperMap.Desktop.UI.FormProgressAsyn<BufferAnalystResult> m_progressForm;
        /// <summary>
        /// Set by BufferAnalyst_Stepped when the run is cancelled, so DoAnalyst can tell a user
        /// cancel from a failure when the result is false. It is reset at the start of each run.
        /// </summary>
        private bool m_isCancel;
        private string m_totalProgressMsg;

        /// <summary>
        /// Builds the designer controls and the lists, then hooks Load and HandleDestroyed. Setup
        /// that depends on data waits for Load, so it reads the application's active window and
        /// workspace only when the form is shown.
        /// </summary>
        public _FormMultiBufferAnalyst()
        {
            InitializeComponent();
            m_totalProgressMsg = string.Empty;
            m_isCancel = false;
            m_formList = new List<IForm>();
            m_recordsets = new List<Recordset>();
            try
            {
                // The selection recordsets are freed when the window handle goes away, not in
                // Dispose.
                this.HandleDestroyed += new EventHandler(_FormMultiBufferAnalyst_HandleDestroyed);
                this.Load += new EventHandler(_FormMultiBufferAnalyst_Load);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The order of steps matters. The lists and the parameter are created first, then the
        /// selections are read into m_recordsets. Next come the source datasource (which prefers
        /// the first recordset's datasource and fills the dataset list), the result datasource, the
        /// units and the texts. The grid and source-dataset handlers are attached last, so filling
        /// the controls does not trigger them early.
        /// </summary>
        private void _FormMultiBufferAnalyst_Load(object sender, EventArgs e)
        {
            try
            {
                m_radiuses = new List<double>();
                m_bufferAnalystParameter = new SuperMap.Analyst.SpatialAnalyst.BufferAnalystParameter();
                // The parameter and the numeric box both start at 100 segments, inside the 4–200
                // range that CheckButtonOKEnabled demands; the designer value of 0 would keep OK
                // disabled.
                m_bufferAnalystParameter.SemicircleLineSegment = 100;
                m_textBoxSemicircleLineSegment.Value = 100d;
                // Item 0 is the left side and item 1 the right; the buffer methods turn
                // SelectedIndex == 0 into isLeft.
                m_comboBoxRadiuses.Items.Add(SuperMap.Desktop.Properties.SpatialAnalystResources.String_LeftRiduses);
                m_comboBoxRadiuses.Items.Add(SuperMap.Desktop.Properties.SpatialAnalystResources.String_RightRiduses);
                m_comboBoxRadiuses.SelectedIndex = 0;
                // Default base name for the result. CheckButtonOKEnabled requires it to be free in
                // the selected result datasource, and CreateMultiBuffer still passes it through
                // GetAvailableDatasetName.
                m_textBoxNewDatasetName.Text = "Buffer";
                // Only these four types can be buffered here; selections on layers of any other
                // type are skipped. InitializeSourceDataset filters the dataset list by the same
                // four types.
                List<DatasetType> types = new List<DatasetType>() { DatasetType.Point, DatasetType.Region, DatasetType.Line, DatasetType.Network };
                if (Application.ActiveForm is IFormMap)
                {
                    // Each accepted selection is converted to a recordset that this form must
                    // release later.
                    SuperMap.Mapping.Selection[] selections = (Application.ActiveForm as IFormMap).MapControl.Map.FindSelection(true);
                    if (selections != null)
                    {
                        foreach (SuperMap.Mapping.Selection selection in selections)
                        {
                            if (types.Contains(selection.Dataset.Type))
                            {
                                m_recordsets.Add(selection.ToRecordset());
                            }
                        }
                    }
                }
                else if (Application.ActiveForm is IFormScene)
                {
                    // Scene selections follow the same type rule, except that the recordset is
                    // built first so its dataset type can be tested; a null recordset is skipped.
                    SuperMap.Realspace.Selection3D[] selections3D = (Application.ActiveForm as IFormScene).SceneControl.Scene.FindSelection(true);
                    if (selections3D != null)
                    {
                        foreach (SuperMap.Realspace.Selection3D selection3D in selections3D)
                        {
                            Recordset recordset = selection3D.ToRecordset();
                            if (recordset != null && types.Contains(recordset.Dataset.Type))
                            {
                                m_recordsets.Add(selection3D.ToRecordset());
                            }
                        }
                    }
                }
                // When selected records exist, the checkbox is enabled and ticked. Through its
                // CheckedChanged handler this disables the source combo boxes. Without selected
                // records it stays disabled, as set in the designer.
                if (m_recordsets.Count > 0)
                {
                    m_checkBoxBufferRecordsetOnly.Enabled = true;
                    m_checkBoxBufferRecordsetOnly.Checked = true;
                }
                InitializeSourceDatasource();
                InitializeResultDatasource();
                InitRadiusUnit();
                InitializeResources();
                // The grid is empty at load, so the select tools start disabled until a range is
                // added. The remove and move buttons wait for a row selection, which
                // SelectionChanged evaluates.
                if (m_dataGridViewRadiuses.Rows.Count == 0)
                {
                    m_buttonRadiusesSelectAll.Enabled = false;
                    m_buttonRadiusesSelectReverse.Enabled = false;
                }
                m_buttonRadiusesRemove.Enabled = false;
                m_buttonRadiusesMoveUp.Enabled = false;
                m_buttonRadiusesMoveDown.Enabled = false;
                // CurrentCellDirtyStateChanged and KeyDown are wired by the designer; these
                // handlers are attached here, after m_radiuses exists.
                m_dataGridViewRadiuses.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewRadiuses_CellValueChanged);
                m_dataGridViewRadiuses.RowsAdded += new DataGridViewRowsAddedEventHandler(m_dataGridViewRadiuses_RowsAdded);
                m_dataGridViewRadiuses.RowsRemoved += new DataGridViewRowsRemovedEventHandler(m_dataGridViewRadiuses_RowsRemoved);
                m_dataGridViewRadiuses.SelectionChanged += new EventHandler(m_dataGridViewRadiuses_SelectionChanged);
                m_dataGridViewRadiuses.CellEndEdit += new DataGridViewCellEventHandler(m_dataGridViewRadiuses_CellEndEdit);
                m_comboBoxSourceDataset.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDataset_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Walks backwards so RemoveAt never shifts an element that has not been visited yet.
        /// Exceptions are swallowed because the window is already being torn down.
        /// </summary>
        private void _FormMultiBufferAnalyst_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                for (int i = m_recordsets.Count - 1; i >= 0; i--)
                {
                    Recordset recordset = m_recordsets[i];
                    CommonToolkit.ReleaseRecordset(ref recordset);
                    m_recordsets.RemoveAt(i);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Point and region sources have no line ends, so the end-type radios and the side selector
        /// are disabled. For lines and networks, the side selector is re-enabled only when Flat is
        /// checked, because only the flat path of the buffer methods reads the side. If no dataset
        /// is selected, the property access throws and the exception is only logged.
        /// </summary>
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_comboBoxSourceDataset.SelectedDataset.Type == DatasetType.Point || m_comboBoxSourceDataset.SelectedDataset.Type == DatasetType.Region)
                {
                    m_radioButtonEndTypeRound.Enabled = false;
                    m_radioButtonEndTypeFlat.Enabled = false;
                    m_comboBoxRadiuses.Enabled = false;
                }
                else
                {
                    m_radioButtonEndTypeRound.Enabled = true;
                    m_radioButtonEndTypeFlat.Enabled = true;
                    if (m_radioButtonEndTypeFlat.Checked)
                    {
                        m_comboBoxRadiuses.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Refills the dataset list for the new datasource, then applies the same end-type enabling
        /// as the dataset handler. That step is guarded so an empty dataset list leaves the radios
        /// as they were.
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitializeSourceDataset();
                if (m_comboBoxSourceDataset.SelectedDataset != null)
                {
                    if (m_comboBoxSourceDataset.SelectedDataset.Type == DatasetType.Point || m_comboBoxSourceDataset.SelectedDataset.Type == DatasetType.Region)
                    {
                        m_radioButtonEndTypeRound.Enabled = false;
                        m_radioButtonEndTypeFlat.Enabled = false;
                        m_comboBoxRadiuses.Enabled = false;
                    }
                    else
                    {
                        m_radioButtonEndTypeRound.Enabled = true;
                        m_radioButtonEndTypeFlat.Enabled = true;
                        if (m_radioButtonEndTypeFlat.Checked)
                        {
                            m_comboBoxRadiuses.Enabled = true;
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
        /// In selected-records mode the run ignores the source combo boxes, so they are disabled.
        /// OK is re-evaluated because this checkbox alone can satisfy the source condition.
        /// </summary>
        private void m_checkBoxRecordsetBufferOnly_CheckedChanged(object sender, EventArgs e)
        {
            m_comboBoxSourceDatasource.Enabled = !m_checkBoxBufferRecordsetOnly.Checked;
            m_comboBoxSourceDataset.Enabled = !m_checkBoxBufferRecordsetOnly.Checked;
            CheckButtonOKEnabled();
        }

        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitializeResultDatasetTextBox();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Any edit of the name re-runs the OK check, which tests the name against the selected
        /// result datasource.
        /// </summary>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Union and retaining attributes exclude each other here. Ticking Union clears and locks
        /// Retain Attribute; unticking Union only unlocks it and leaves it cleared.
        /// </summary>
        private void m_checkBoxUnion_CheckedChanged(object sender, EventArgs e)
        {
            if (m_checkBoxUnion.Checked)
            {
                m_checkBoxRetainAttribute.Checked = false;
            }
            m_checkBoxRetainAttribute.Enabled = !m_checkBoxUnion.Checked;
        }

        /// <summary>
        /// The box is integer-typed and limited to 4–200; the OK check casts Value to int and
        /// repeats the range test.
        /// </summary>
        private void m_textBoxSemicircleLineSegment_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Commits each keystroke at once, so CellValueChanged fires while the cell is still being
        /// edited. This keeps m_radiuses in step with the grid without waiting for the cell to lose
        /// focus.
        /// </summary>
        private void m_dataGridViewRadiuses_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridViewRadiuses.IsCurrentCellDirty)
                {
                    m_dataGridViewRadiuses.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only column 1 holds radii; column 0 is the read-only serial that ResetIndexes writes. A
        /// value that parses and is non-negative is stored at the same index in m_radiuses;
        /// anything else restores the cell from m_radiuses. Example: editing 10 to abc fails
        /// TryParse and the cell reverts to 10; editing it to -5 reverts as well.
        /// </summary>
        private void m_dataGridViewRadiuses_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1)
                {
                    double radius = 0d;
                    string radiusText = string.Empty;
                    if (m_dataGridViewRadiuses[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        radiusText = m_dataGridViewRadiuses[e.ColumnIndex, e.RowIndex].Value.ToString();
                    }
                    if (double.TryParse(radiusText, out radius) && radius >= 0d)
                    {
                        m_radiuses[e.RowIndex] = radius;
                        CheckButtonOKEnabled();
                    }
                    else
                    {
                        // Writing the stored value back raises CellValueChanged again. A stored
                        // non-negative value passes the test on that second call and ends the
                        // loop.
                        m_dataGridViewRadiuses[e.ColumnIndex, e.RowIndex].Value = m_radiuses[e.RowIndex];
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Button states depend only on which rows are selected; SelectionChanged computes them.
        /// </summary>
        private void m_dataGridViewRadiuses_SelectionChanged(object sender, EventArgs e)
        {
            SelectionChanged();
        }

        /// <summary>
        /// Removes the matching radius to keep the list aligned, refreshes the buttons, then
        /// renumbers the serial column from the removed position down. Example: removing row 1 of
        /// three renumbers the rows now at 1 and 2 to serials 2 and 3.
        /// </summary>
        private void m_dataGridViewRadiuses_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // One list entry is dropped per event; the removal paths in this form each take
                // out a single row per call.
                m_radiuses.RemoveAt(e.RowIndex);
                SelectionChanged();
                CheckButtonOKEnabled();
                ResetIndexes(e.RowIndex);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reads the radius from column 1 of the new row and inserts it at the same index, so a row
        /// added in the middle shifts later radii just as the grid does. Text that does not parse
        /// becomes 0, which the OK handler then rejects as a zero radius.
        /// </summary>
        private void m_dataGridViewRadiuses_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                double radius = 0d;
                double.TryParse(m_dataGridViewRadiuses[1, e.RowIndex].Value.ToString(), out radius);
                m_radiuses.Insert(e.RowIndex, radius);
                SelectionChanged();
                CheckButtonOKEnabled();
                // Renumbering from the inserted row replaces the serial the caller passed in with
                // position + 1. Example: the Add handler gives the first row 0, and it is shown as
                // 1.
                ResetIndexes(e.RowIndex);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewRadiuses_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Ctrl+A selects every row. Plain Delete removes the selected rows from last to first,
        /// because each removal shrinks SelectedRows, and a forward walk would skip rows or run
        /// past the end.
        /// </summary>
        private void m_dataGridViewRadiuses_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.A)
                {
                    m_dataGridViewRadiuses.SelectAll();
                }
                if (!e.Control && !e.Shift && e.KeyCode == Keys.Delete)
                {
                    int count = m_dataGridViewRadiuses.SelectedRows.Count;
                    for (int i = count - 1; i >= 0; i--)
                    {
                        m_dataGridViewRadiuses.Rows.Remove(m_dataGridViewRadiuses.SelectedRows[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Forwards to the single-add handler with null arguments, which that handler does not
        /// read.
        /// </summary>
        private void m_buttonRadiusesAdds_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                m_buttonRadiusesAdd_Click(null, null);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Appends a row with the default radius 10. Its serial is m_radiuses.Count, the zero-based
        /// position, which RowsAdded then rewrites as the one-based serial.
        /// </summary>
        private void m_buttonRadiusesAdd_Click(object sender, EventArgs e)
        {
            try
            {
                double radius = 10d;
                int index = m_radiuses.Count;
                m_dataGridViewRadiuses.Rows.Add(new object[] { index, radius });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The range dialog receives the grid itself and adds rows to it directly, so RowsAdded
        /// keeps m_radiuses in step. Afterwards the select tools are enabled if any row exists.
        /// </summary>
        private void m_buttonRadiusesAddRange_Click(object sender, EventArgs e)
        {
            try
            {
                _FormRadiusesAddRange formAddRange = new _FormRadiusesAddRange(m_dataGridViewRadiuses);
                formAddRange.ShowDialog();
                if (m_dataGridViewRadiuses.Rows.Count > 0)
                {
                    m_buttonRadiusesSelectAll.Enabled = true;
                    m_buttonRadiusesSelectReverse.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Inserts a radius-10 row before the first selected row, or appends it when nothing is
        /// selected (GetFirstRow returns -1). Example: with row 2 selected, the new row becomes row
        /// 2 and the old one moves to 3; RowsAdded inserts 10 at index 2 of m_radiuses and
        /// renumbers from there.
        /// </summary>
        private void m_buttonRadiusesInsert_Click(object sender, EventArgs e)
        {
            try
            {
                int index = m_dataGridViewRadiuses.Rows.GetFirstRow(DataGridViewElementStates.Selected);
                if (index < 0)
                {
                    index = m_dataGridViewRadiuses.RowCount;
                }
                double radius = 10d;
                m_dataGridViewRadiuses.Rows.Insert(index, new object[] { index, radius });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes from back to front for the same reason as Delete in KeyDown, and RowsRemoved
        /// drops each radius. When the grid becomes empty, the select tools are disabled again.
        /// </summary>
        private void m_buttonRadiusesRemove_Click(object sender, EventArgs e)
        {
            try
            {
                int count = m_dataGridViewRadiuses.SelectedRows.Count;
                for (int i = count - 1; i >= 0; i--)
                {
                    m_dataGridViewRadiuses.Rows.Remove(m_dataGridViewRadiuses.SelectedRows[i]);
                }
                if (m_dataGridViewRadiuses.Rows.Count == 0)
                {
                    m_buttonRadiusesSelectAll.Enabled = false;
                    m_buttonRadiusesSelectReverse.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Setting Selected on each row raises the grid's SelectionChanged, which refreshes the
        /// remove and move buttons.
        /// </summary>
        private void m_buttonRadiusesSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridViewRadiuses.Rows)
                {
                    row.Selected = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Inverts each row's selection; the button refresh follows through the grid's
        /// SelectionChanged event, as in select-all.
        /// </summary>
        private void m_buttonRadiusesSelectReverse_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridViewRadiuses.Rows)
                {
                    row.Selected = !row.Selected;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Moves each selected row up one place by taking the row above it out and reinserting it
        /// below. Rows are handled top-down by GetSortedSelectedRows. Example: in [A,B,C,D,E] with
        /// C and D selected, B moves after C, giving [A,C,B,D,E], then after D, giving [A,C,D,B,E].
        /// This relies on Move Up being disabled while row 0 is selected, otherwise index - 1 would
        /// be -1. Each step passes through RowsRemoved and RowsAdded, so m_radiuses and the serials
        /// follow the rows.
        /// </summary>
        private void m_buttonRadiusesMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                SortedList<int, DataGridViewRow> selectedRows = GetSortedSelectedRows();
                int count = selectedRows.Count;
                DataGridViewRow previousRow = null;
                int index = -1;
                for (int i = 0; i < count; i++)
                {
                    index = selectedRows.Values[i].Index;
                    previousRow = m_dataGridViewRadiuses.Rows[index - 1];
                    m_dataGridViewRadiuses.Rows.RemoveAt(index - 1);
                    m_dataGridViewRadiuses.Rows.Insert(index, previousRow);
                }
                // After the move, the buttons are recomputed from whether the first or the last
                // row is now selected.
                m_buttonRadiusesMoveUp.Enabled = !m_dataGridViewRadiuses.Rows[0].Selected;
                m_buttonRadiusesMoveDown.Enabled = !m_dataGridViewRadiuses.Rows[m_dataGridViewRadiuses.RowCount - 1].Selected;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirror of Move Up: selected rows are handled bottom-up, and the row below each one is
        /// lifted above it. Example: in [A,B,C,D] with B and C selected, D goes before C, giving
        /// [A,B,D,C], then before B, giving [A,D,B,C]. This needs Move Down to be disabled while
        /// the last row is selected.
        /// </summary>
        private void m_buttonRadiusesMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                SortedList<int, DataGridViewRow> selectedRows = GetSortedSelectedRows();
                int count = selectedRows.Count;
                DataGridViewRow nextRow = null;
                int index = -1;
                for (int i = count - 1; i >= 0; i--)
                {
                    index = selectedRows.Values[i].Index;
                    nextRow = m_dataGridViewRadiuses.Rows[index + 1];
                    m_dataGridViewRadiuses.Rows.RemoveAt(index + 1);
                    m_dataGridViewRadiuses.Rows.Insert(index, nextRow);
                }
                m_buttonRadiusesMoveUp.Enabled = !m_dataGridViewRadiuses.Rows[0].Selected;
                m_buttonRadiusesMoveDown.Enabled = !m_dataGridViewRadiuses.Rows[m_dataGridViewRadiuses.RowCount - 1].Selected;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Closes the dialog with a Cancel result, the same outcome as the Cancel button.
        /// </summary>
        private void m_buttonTurnToBufferAnalyst_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs inside the progress form's DoWork. It subscribes to the static Stepped event for
        /// one run and unsubscribes in finally, so later runs do not keep calling this form. It
        /// logs success, cancel or failure, and tells cancel apart only through m_isCancel. It
        /// returns null if an exception reaches its catch.
        /// </summary>
        private BufferAnalystResult DoAnalyst()
        {
            BufferAnalystResult result = null;
            try
            {
                m_isCancel = false;
                SuperMap.Analyst.SpatialAnalyst.BufferAnalyst.Stepped += new SteppedEventHandler(BufferAnalyst_Stepped);
                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_MutilBufferCreating);
                result = CreateMultiBuffer();
                if (result.Result)
                {
                    Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_MutilBufferCreatedSuccess);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MultiBufferAnalyst);
                }
                else if (m_isCancel)
                {
                    Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_MutilBufferCreatedCancel);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_MutilBufferCreatedFailed);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.MultiBufferAnalyst);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MultiBufferAnalyst);
            }
            finally
            {
                // A new delegate instance still removes the subscription, because delegates
                // compare equal by target and method.
                SuperMap.Analyst.SpatialAnalyst.BufferAnalyst.Stepped -= new SteppedEventHandler(BufferAnalyst_Stepped);
            }
            return result;
        }

        /// <summary>
        /// Checks every radius first: a value within 1e-9 of zero is rejected, and a negative value
        /// is allowed only for region sources. Example: radii 10 and -5 fail on a line dataset but
        /// pass on a region dataset. With valid input it runs DoAnalyst behind the progress form.
        /// On failure or cancel it deletes the dataset that was created. On success it refreshes
        /// the workspace tree, shows the result and binds the windows.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.MultiBufferAnalyst);
                bool isValid = true;
                for (int i = 0; i < m_radiuses.Count; i++)
                {
                    // A tolerance is used instead of == 0, so tiny parsed values also count as
                    // zero.
                    if (Math.Abs(m_radiuses[i]) < 1e-09)
                    {
                        isValid = false;
                        break;
                    }
                    if (m_radiuses[i] < 0d && m_comboBoxSourceDataset.SelectedDataset.Type != DatasetType.Region && m_comboBoxSourceDataset.SelectedDataset.Type != DatasetType.Region3D)
                    {
                        isValid = false;
                        break;
                    }
                }
                if (!isValid)
                {
                    MessageBox.Show(SuperMap.Desktop.Properties.SpatialAnalystResources.String_NoValid_BufferRadius, SuperMap.Desktop.Properties.CommonResources.String_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The field is set before DoWork so BufferAnalyst_Stepped can reach this form
                    // while the analysis runs.
                    m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<BufferAnalystResult>(this.Text, true);
                    BufferAnalystResult result = m_progressForm.DoWork(new Func<BufferAnalystResult>(DoAnalyst));
                    // A null result means DoAnalyst caught an exception; nothing is deleted or
                    // shown in that case.
                    if (result != null)
                    {
                        if (!result.Result)
                        {
                            if (result.Dataset != null)
                            {
                                // Deletes the result by name through its own datasource, removing
                                // the region dataset that CreateMultiBuffer created before the
                                // buffering failed or was cancelled.
                                result.Dataset.Datasource.Datasets.Delete(result.Dataset.Name);
                            }
                        }
                        else
                        {
                            // For a dialog shown modally, setting DialogResult closes it once this
                            // handler returns.
                            this.DialogResult = DialogResult.OK;
                            SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(result.Dataset.Datasource);
                            FunctionID funID = FunctionID.MultiBufferAnalyst;
                            // The scene is handled first, then the map; each adds its window to
                            // m_formList, and RelatingBrowse links them when the list holds at
                            // least two windows.
                            if (result.ShowInScene)
                            {
                                ShowResultInScene(result.Dataset, funID);
                            }
                            if (result.ShowInMap)
                            {
                                ShowResultInMap(result.Dataset, funID);
                            }
                            RelatingBrowse();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Restores the cursor on every path, including a failed check and exceptions.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Called for each step of the analysis during DoWork. It forwards the message, percent and
        /// remaining time to the progress form. It sets e.Cancel when the form reports a cancel, or
        /// when no form exists, and records this in m_isCancel so DoAnalyst logs a cancel rather
        /// than a failure.
        /// </summary>
        private void BufferAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                    m_isCancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Cancel changes no data; the selection recordsets are still released by the
        /// HandleDestroyed handler.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void m_radioButtonEndTypeFlat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_comboBoxRadiuses.Enabled = !m_comboBoxRadiuses.Enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Replaces the designer texts with resource strings. Load calls it after the combo boxes
        /// are filled, and it touches only captions, header texts and tooltips.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_MutilBufferAnalyst_Capital;
                m_groupBoxSourceData.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SourceBufferData;
                m_groupBoxResultData.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_ResultData;
                m_labelSourceDatasource.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_Datasource;
                m_labelSourceDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                m_checkBoxBufferRecordsetOnly.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_CheckeBox_BufferSelectedRecordset;
                m_labelResultDatasource.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_Datasource;
                m_labelResultDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                m_labelUnit.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_BufferRadiusUnit;
                m_groupBoxResultParameter.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_ResultSetting;
                m_checkBoxUnion.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_UnionBufferItem;
                m_checkBoxRetainAttribute.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_RetainAttribute;
                m_checkBoxIsRing.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_MutilBufferAnalyst_IsRing;
                m_checkBoxShowResultInMap.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_DisplayInMap;
                m_checkBoxShowResultInScene.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_DisplayInScene;
                m_labelSemicircleLineSegment.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_SemicircleLineSegment;
                m_groupBoxRadiuses.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_MutilBuffer_RadiusList;
                m_columnIndex.HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Index;
                m_columnRadiuses.HeaderText = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Radius;
                m_groupBoxEndType.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_BufferType;
                m_radioButtonEndTypeRound.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_BufferTypeRound;
                m_radioButtonEndTypeFlat.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_BufferTypeFlat;
                m_buttonRadiusesAddRange.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_AddRange;
                m_buttonRadiusesInsert.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Insert;
                m_buttonRadiusesRemove.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                m_buttonRadiusesSelectAll.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
                m_buttonRadiusesSelectReverse.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
                m_buttonRadiusesMoveUp.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_MoveUp;
                m_buttonRadiusesMoveDown.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_MoveDown;
                m_buttonRadiusesAddRange.ToolTipText = SuperMap.Desktop.UI.Properties.ControlsResources.String_AddRange;
                m_buttonRadiusesInsert.ToolTipText = SuperMap.Desktop.UI.Properties.ControlsResources.String_Insert;
                m_buttonRadiusesRemove.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
                m_buttonRadiusesSelectAll.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
                m_buttonRadiusesSelectReverse.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
                m_buttonRadiusesMoveUp.ToolTipText = SuperMap.Desktop.UI.Properties.ControlsResources.String_MoveUp;
                m_buttonRadiusesMoveDown.ToolTipText = SuperMap.Desktop.UI.Properties.ControlsResources.String_MoveDown;
                m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                // Centers the serial column in its header and in its cells.
                m_columnIndex.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_columnIndex.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Lists every workspace datasource, then picks one in order: the datasource of the first
        /// selection recordset, the first active datasource, or the first entry. Setting
        /// SelectedIndex = 0 raises SelectedIndexChanged, whose handler fills the dataset list.
        /// With no datasources at all, the dataset list is initialised directly so
        /// CheckButtonOKEnabled still runs.
        /// </summary>
        private void InitializeSourceDatasource()
        {
            Recordset recordset = null;
            try
            {
                m_comboBoxSourceDatasource.Items.Clear();
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    m_comboBoxSourceDatasource.Add(datasource);
                }
                if (m_comboBoxSourceDatasource.Items.Count > 0)
                {
                    if (m_recordsets.Count > 0)
                    {
                        m_comboBoxSourceDatasource.SelectedDatasource = m_recordsets[0].Dataset.Datasource;
                    }
                    else if (Application.ActiveDatasources.Length > 0)
                    {
                        m_comboBoxSourceDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                    }
                    else
                    {
                        m_comboBoxSourceDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    InitializeSourceDataset();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        /// <summary>
        /// Fills the dataset list with the point, line, network and region datasets of the selected
        /// source datasource. It then picks, in order, the first selection recordset's dataset, the
        /// first active dataset of a listed type in this same datasource, or the first entry. It
        /// ends with the OK check, which fails the source condition when the list is empty and
        /// selected-records mode is off.
        /// </summary>
        private void InitializeSourceDataset()
        {
            Recordset recordset = null;
            try
            {
                m_comboBoxSourceDataset.Items.Clear();
                List<DatasetType> types = new List<DatasetType>();
                types.Add(DatasetType.Point);
                types.Add(DatasetType.Line);
                types.Add(DatasetType.Network);
                types.Add(DatasetType.Region);
                if (m_comboBoxSourceDatasource.SelectedDatasource != null)
                {
                    foreach (Dataset dataset in m_comboBoxSourceDatasource.SelectedDatasource.Datasets)
                    {
                        if (types.Contains(dataset.Type))
                        {
                            m_comboBoxSourceDataset.Add(dataset);
                        }
                    }
                    if (m_comboBoxSourceDataset.Items.Count > 0)
                    {
                        if (m_recordsets.Count > 0)
                        {
                            m_comboBoxSourceDataset.SelectedDataset = m_recordsets[0].Dataset;
                        }
                        else
                        {
                            Dataset activeDataset = null;
                            foreach (Dataset dataset in Application.ActiveDatasets)
                            {
                                // The datasource test keeps an active dataset from another
                                // datasource from being chosen, since that dataset would not be in
                                // this list.
                                if (types.Contains(dataset.Type) && m_comboBoxSourceDatasource.SelectedDatasource == dataset.Datasource)
                                {
                                    activeDataset = dataset;
                                    break;
                                }
                            }
                            if (activeDataset != null)
                            {
                                m_comboBoxSourceDataset.SelectedDataset = activeDataset;
                            }
                            else
                            {
                                m_comboBoxSourceDataset.SelectedIndex = 0;
                            }
                        }
                    }
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        /// <summary>
        /// Lists only writable datasources, because the result dataset is created there. The
        /// preferred target is the source datasource when it is writable, then the first writable
        /// active datasource, then the first list entry.
        /// </summary>
        private void InitializeResultDatasource()
        {
            try
            {
                m_comboBoxResultDatasource.Items.Clear();
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        m_comboBoxResultDatasource.Add(datasource);
                    }
                }
                Datasource resultDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
                if (resultDatasource != null && resultDatasource.IsReadOnly)
                {
                    resultDatasource = null;
                }
                if (resultDatasource == null)
                {
                    foreach (Datasource datasource in Application.ActiveDatasources)
                    {
                        if (!datasource.IsReadOnly)
                        {
                            resultDatasource = datasource;
                            break;
                        }
                    }
                }
                if (m_comboBoxResultDatasource.Items.Count > 0)
                {
                    if (resultDatasource != null)
                    {
                        m_comboBoxResultDatasource.SelectedDatasource = resultDatasource;
                    }
                    else
                    {
                        m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no writable datasource, the name box is still attached to the empty
                    // combo box.
                    InitializeResultDatasetTextBox();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Attaches the result datasource combo box to the name box. This runs on each change of
        /// result datasource and once when that list is empty.
        /// </summary>
        private void InitializeResultDatasetTextBox()
        {
            try
            {
                m_textBoxNewDatasetName.ComboboxDatasource = m_comboBoxResultDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Keeps the selections whose dataset type appears in types, in their input order. If
        /// either argument is null, it returns an empty array.
        /// </summary>
        private SuperMap.Mapping.Selection[] InitBufferRecordsetElements(SuperMap.Mapping.Selection[] selections, List<DatasetType> types)
        {
            List<SuperMap.Mapping.Selection> result = new List<SuperMap.Mapping.Selection>();
            try
            {
                if (selections != null && types != null)
                {
                    foreach (SuperMap.Mapping.Selection selection in selections)
                    {
                        foreach (DatasetType type in types)
                        {
                            if (selection.Dataset.Type == type)
                            {
                                result.Add(selection);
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
            return result.ToArray();
        }

        /// <summary>
        /// Fills the unit list with every distance unit except degree and preselects meters.
        /// CreateMultiBuffer maps the chosen name back through GetDistanceUnitType and
        /// GetRadiusUnit.
        /// </summary>
        private void InitRadiusUnit()
        {
            try
            {
                string unitName = string.Empty;
                if (m_checkBoxBufferRecordsetOnly.Checked)
                {
                    unitName = CommonToolkit.UnitWrap.DistanceUnitNames[Unit.Meter];
                }
                else
                {
                    unitName = CommonToolkit.UnitWrap.DistanceUnitNames[Unit.Meter];
                }
                foreach (KeyValuePair<Unit, string> pair in CommonToolkit.UnitWrap.DistanceUnitNames)
                {
                    if (pair.Key != Unit.Degree)
                    {
                        m_comboBoxUnit.Items.Add(pair.Value);
                    }
                }
                m_comboBoxUnit.Text = unitName;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Requires a source: a listed dataset or selected-records mode. When a result datasource
        /// is selected, it also requires a non-empty name that is free there. Then it requires at
        /// least one radius and a segment count, cast to int, within 4–200. Example: a segment
        /// count of 3 disables OK even when the name and radii are valid.
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                bool enabled = false;
                enabled = m_comboBoxSourceDataset.Items.Count > 0 || m_checkBoxBufferRecordsetOnly.Checked;
                if (enabled && m_comboBoxResultDatasource.Items.Count > 0 && m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    enabled = m_textBoxNewDatasetName.Text.Length > 0 && m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(m_textBoxNewDatasetName.Text);
                }
                if (enabled)
                {
                    enabled = m_radiuses.Count > 0;
                }
                if (enabled)
                {
                    // The cast truncates a fraction, so 200.9 counts as 200.
                    int segment = (int)m_textBoxSemicircleLineSegment.Value;
                    enabled = segment >= 4 && segment <= 200;
                }
                m_buttonOK.Enabled = enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns false for a null list or for any radius at or below zero, and true for an empty
        /// list. Example: [5, 0] gives false, [5, 2] gives true.
        /// </summary>
        private bool AllGreaterThanZero(List<double> radiuses)
        {
            bool result = radiuses != null;
            try
            {
                if (result)
                {
                    foreach (double radius in radiuses)
                    {
                        if (radius <= 0d)
                        {
                            result = false;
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

        /// <summary>
        /// Remove is enabled for any selection. Move Up is enabled only when row 0 is not selected,
        /// and Move Down only when the last row is not selected, so the move handlers always have a
        /// neighbour row to swap with. On an empty grid the Count test short-circuits before
        /// Rows[0] is read.
        /// </summary>
        private void SelectionChanged()
        {
            try
            {
                m_buttonRadiusesRemove.Enabled = m_dataGridViewRadiuses.SelectedRows.Count > 0;
                m_buttonRadiusesMoveUp.Enabled = m_dataGridViewRadiuses.SelectedRows.Count > 0 && !m_dataGridViewRadiuses.Rows[0].Selected;
                m_buttonRadiusesMoveDown.Enabled = m_dataGridViewRadiuses.SelectedRows.Count > 0 && !m_dataGridViewRadiuses.Rows[m_dataGridViewRadiuses.RowCount - 1].Selected;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rewrites the serial column from index to the end as position + 1. Starting at the
        /// changed row is enough, because the rows above it keep their places. Exceptions are
        /// ignored.
        /// </summary>
        private void ResetIndexes(int index)
        {
            try
            {
                for (int count = m_dataGridViewRadiuses.RowCount, i = index; i < count; i++)
                {
                    m_dataGridViewRadiuses[0, i].Value = i + 1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keys each selected row by its current index, so Values come out in ascending row order
        /// whatever order SelectedRows uses. Row indices are unique, so Add never meets a duplicate
        /// key.
        /// </summary>
        private SortedList<int, DataGridViewRow> GetSortedSelectedRows()
        {
            SortedList<int, DataGridViewRow> rows = new SortedList<int, DataGridViewRow>();
            try
            {
                foreach (DataGridViewRow row in m_dataGridViewRadiuses.SelectedRows)
                {
                    rows.Add(row.Index, row);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return rows;
        }

        /// <summary>
        /// Buffers each selection recordset into the same result dataset. The result takes the
        /// active map's coordinate system when a map window is active, and otherwise that of the
        /// first recordset's dataset. Lines and networks with Flat ends get a one-sided buffer on
        /// the chosen side; other types, or Round ends, get full buffers. All calls share the
        /// radii, unit and segment count that CreateMultiBuffer set, plus the union,
        /// retain-attribute and ring options.
        /// </summary>
        private bool CreateRecordsetBuffer(DatasetVector resultDataset, FunctionID funID)
        {
            bool result = false;
            try
            {
                bool prjCoordSysSet = false;
                if (Application.ActiveForm is IFormMap)
                {
                    resultDataset.PrjCoordSys = (Application.ActiveForm as IFormMap).MapControl.Map.PrjCoordSys;
                    prjCoordSysSet = true;
                }
                bool isLine = false;
                foreach (Recordset recordset in m_recordsets)
                {
                    if (!prjCoordSysSet)
                    {
                        resultDataset.PrjCoordSys = recordset.Dataset.PrjCoordSys;
                        prjCoordSysSet = true;
                    }
                    isLine = recordset.Dataset.Type == DatasetType.Line || recordset.Dataset.Type == DatasetType.Network;
                    if (isLine && m_radioButtonEndTypeFlat.Checked)
                    {
                        bool isLeft = m_comboBoxRadiuses.SelectedIndex == 0;
                        result = SuperMap.Analyst.SpatialAnalyst.BufferAnalyst.CreateLineOneSideMultiBuffer(recordset, resultDataset, m_radiuses.ToArray(), m_bufferAnalystParameter.RadiusUnit, m_bufferAnalystParameter.SemicircleLineSegment, isLeft, m_checkBoxUnion.Checked, m_checkBoxRetainAttribute.Checked, m_checkBoxIsRing.Checked);
                    }
                    else
                    {
                        result = SuperMap.Analyst.SpatialAnalyst.BufferAnalyst.CreateMultiBuffer(recordset, resultDataset, m_radiuses.ToArray(), m_bufferAnalystParameter.RadiusUnit, m_bufferAnalystParameter.SemicircleLineSegment, m_checkBoxUnion.Checked, m_checkBoxRetainAttribute.Checked, m_checkBoxIsRing.Checked);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return result;
        }

        /// <summary>
        /// Makes the same choice between one-sided and full buffers as CreateRecordsetBuffer,
        /// applied to the whole selected source dataset. The result takes the source dataset's
        /// coordinate system.
        /// </summary>
        private bool CreateDatasetBuffer(DatasetVector resultDataset, FunctionID funID)
        {
            bool result = false;
            try
            {
                bool isLine = false;
                DatasetVector sourceDataset = m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                resultDataset.PrjCoordSys = sourceDataset.PrjCoordSys;
                if (sourceDataset != null)
                {
                    isLine = sourceDataset.Type == DatasetType.Line || sourceDataset.Type == DatasetType.Network;
                    if (isLine && m_radioButtonEndTypeFlat.Checked)
                    {
                        bool isLeft = m_comboBoxRadiuses.SelectedIndex == 0;
                        result = SuperMap.Analyst.SpatialAnalyst.BufferAnalyst.CreateLineOneSideMultiBuffer(sourceDataset, resultDataset, m_radiuses.ToArray(), m_bufferAnalystParameter.RadiusUnit, m_bufferAnalystParameter.SemicircleLineSegment, isLeft, m_checkBoxUnion.Checked, m_checkBoxRetainAttribute.Checked, m_checkBoxIsRing.Checked);
                    }
                    else
                    {
                        result = SuperMap.Analyst.SpatialAnalyst.BufferAnalyst.CreateMultiBuffer(sourceDataset, resultDataset, m_radiuses.ToArray(), m_bufferAnalystParameter.RadiusUnit, m_bufferAnalystParameter.SemicircleLineSegment, m_checkBoxUnion.Checked, m_checkBoxRetainAttribute.Checked, m_checkBoxIsRing.Checked);
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return result;
        }

        /// <summary>
        /// Maps the desktop unit to the analyst's radius unit one to one; any unit not listed here
        /// falls back to meter.
        /// </summary>
        private SuperMap.Analyst.SpatialAnalyst.BufferRadiusUnit GetRadiusUnit(Unit unit)
        {
            SuperMap.Analyst.SpatialAnalyst.BufferRadiusUnit radiusUnit = SuperMap.Analyst.SpatialAnalyst.BufferRadiusUnit.Meter;
            try
            {
                switch (unit)
                {
                    case Unit.Millimeter:
                        radiusUnit = SuperMap.Analyst.SpatialAnalyst.BufferRadiusUnit.MiliMeter;
                        break;
                    case Unit.Centimeter:
                        radiusUnit = SuperMap.Analyst.SpatialAnalyst.BufferRadiusUnit.CentiMeter;
                        break;
                    case Unit.Inch:
                        radiusUnit = SuperMap.Analyst.SpatialAnalyst.BufferRadiusUnit.Inch;
                        break;
                    case Unit.Decimeter:
                        radiusUnit = SuperMap.Analyst.SpatialAnalyst.BufferRadiusUnit.DeciMeter;
                        break;
                    case Unit.Foot:
                        radiusUnit = SuperMap.Analyst.SpatialAnalyst.BufferRadiusUnit.Foot;
                        break;
                    case Unit.Yard:
                        radiusUnit = SuperMap.Analyst.SpatialAnalyst.BufferRadiusUnit.Yard;
                        break;
                    case Unit.Meter:
                        radiusUnit = SuperMap.Analyst.SpatialAnalyst.BufferRadiusUnit.Meter;
                        break;
                    case Unit.Kilometer:
                        radiusUnit = SuperMap.Analyst.SpatialAnalyst.BufferRadiusUnit.KiloMeter;
                        break;
                    case Unit.Mile:
                        radiusUnit = SuperMap.Analyst.SpatialAnalyst.BufferRadiusUnit.Mile;
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return radiusUnit;
        }

        /// <summary>
        /// Copies the segment count, unit and end type into the shared parameter. It then creates a
        /// region dataset in the result datasource under a free name derived from the name box, and
        /// buffers either the selection recordsets or the whole dataset into it. It returns a
        /// result object even after an exception, carrying whatever dataset was created so the OK
        /// handler can delete it, plus the show-in-map and show-in-scene choices.
        /// </summary>
        private BufferAnalystResult CreateMultiBuffer()
        {
            bool result = false;
            DatasetVector resultDataset = null;
            try
            {
                // The cast drops any fraction from the numeric box.
                m_bufferAnalystParameter.SemicircleLineSegment = (int)m_textBoxSemicircleLineSegment.Value;
                m_bufferAnalystParameter.RadiusUnit = GetRadiusUnit(CommonToolkit.UnitWrap.GetDistanceUnitType(m_comboBoxUnit.Text));
                if (m_radioButtonEndTypeFlat.Checked)
                {
                    m_bufferAnalystParameter.EndType = SuperMap.Analyst.SpatialAnalyst.BufferEndType.Flat;
                }
                else
                {
                    m_bufferAnalystParameter.EndType = SuperMap.Analyst.SpatialAnalyst.BufferEndType.Round;
                }
                if (m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    // GetAvailableDatasetName adjusts the requested name when needed, so creation
                    // does not clash with a name taken after the OK check.
                    string datasetName = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_textBoxNewDatasetName.Text);
                    // Buffers are polygons, so the result is a region dataset whatever the source
                    // type.
                    DatasetVectorInfo info = new DatasetVectorInfo(datasetName, DatasetType.Region);
                    resultDataset = m_comboBoxResultDatasource.SelectedDatasource.Datasets.Create(info);
                }
                if (resultDataset != null)
                {
                    if (m_checkBoxBufferRecordsetOnly.Checked)
                    {
                        result = CreateRecordsetBuffer(resultDataset, FunctionID.MultiBufferAnalyst);
                    }
                    else
                    {
                        result = CreateDatasetBuffer(resultDataset, FunctionID.MultiBufferAnalyst);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return new BufferAnalystResult(result, resultDataset, m_checkBoxShowResultInMap.Checked, m_checkBoxShowResultInScene.Checked);
        }

        /// <summary>
        /// Finds a map window in order: the active form, the first map window in the form manager,
        /// or a new one. The window gets an unused name built from dataset@datasource alias; for
        /// example, Buffer in alias World gives Buffer@World. It is recorded in m_formList for
        /// binding and receives the result as a layer, which it zooms to and redraws. An existing
        /// map window is renamed too.
        /// </summary>
        private void ShowResultInMap(DatasetVector resultDataset, FunctionID funID)
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap == null)
                {
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        if (Application.ActiveApplication.MainForm.FormManager[i] is IFormMap)
                        {
                            formMap = Application.ActiveApplication.MainForm.FormManager[i] as IFormMap;
                            break;
                        }
                    }
                }
                if (formMap == null)
                {
                    formMap = Application.ActiveApplication.CreateMapWindow();
                }
                if (formMap != null)
                {
                    (formMap as Form).Text = CommonToolkit.MapWrap.GetAvailableMapName(string.Format("{0}@{1}", resultDataset.Name, resultDataset.Datasource.Alias), true);
                    m_formList.Add(formMap);
                    SuperMap.Mapping.Layer layer = CommonToolkit.MapWrap.AddDatasetToMap(formMap.MapControl.Map, resultDataset, true);
                    formMap.MapControl.Map.EnsureVisible(layer);
                    formMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        /// <summary>
        /// Uses the same window search as ShowResultInMap, but for scenes. The result is added as a
        /// 3D dataset layer styled by NewLayerStyle, and the scene is zoomed to it.
        /// </summary>
        private void ShowResultInScene(DatasetVector resultDataset, FunctionID funID)
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene == null)
                {
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        if (Application.ActiveApplication.MainForm.FormManager[i] is IFormScene)
                        {
                            formScene = Application.ActiveApplication.MainForm.FormManager[i] as IFormScene;
                            break;
                        }
                    }
                }
                if (formScene == null)
                {
                    formScene = Application.ActiveApplication.CreateSceneWindow();
                }
                if (formScene != null)
                {
                    (formScene as Form).Text = CommonToolkit.SceneWrap.GetAvailableSceneName(string.Format("{0}@{1}", resultDataset.Name, resultDataset.Datasource.Alias), true);
                    m_formList.Add(formScene);
                    SuperMap.Realspace.Layer3DSettingVector setting = new SuperMap.Realspace.Layer3DSettingVector();
                    setting.Style = NewLayerStyle();
                    SuperMap.Realspace.Layer3DDataset layer = formScene.SceneControl.Scene.Layers.Add(resultDataset, setting, true);
                    formScene.SceneControl.Scene.EnsureVisible(layer);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        /// <summary>
        /// Builds the 3D style for the result layer: line and fill using the shared default fill
        /// and line colors, a line width of 1, and sea-green markers of size 6. If setting a
        /// property fails, its message is logged and the partly set style is still returned.
        /// </summary>
        internal GeoStyle3D NewLayerStyle()
        {
            GeoStyle3D style = new GeoStyle3D();
            try
            {
                style.FillMode = FillMode3D.LineAndFill;
                style.FillForeColor = CommonToolkit.GeoStyleWrap.FillColor;
                style.LineColor = CommonToolkit.GeoStyleWrap.LineColor;
                style.LineWidth = 1d;
                style.MarkerColor = System.Drawing.Color.MediumSeaGreen;
                style.MarkerSize = 6d;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            return style;
        }

        /// <summary>
        /// Binding needs at least two windows, so with only a map or only a scene nothing is
        /// linked.
        /// </summary>
        private void RelatingBrowse()
        {
            try
            {
                if (m_formList.Count >= 2)
                {
                    _Toolkit.BindForms(m_formList.ToArray(), true, true, true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components; the recordsets in m_recordsets are released
            // earlier, in the HandleDestroyed handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

       /// <summary>
       /// Required method for Designer support - do not modify
       /// the contents of this method with the code editor.
       /// </summary>
       private void InitializeComponent()
       {
           this.components = new System.ComponentModel.Container();
           this.m_textBoxSemicircleLineSegment = new SuperMap.Desktop.UI.TextBoxNumeric();
           this.m_labelSemicircleLineSegment = new SuperMap.Desktop.UI.UILabel();
           this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
           this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
           this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
           this.m_textBoxNewDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
           this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
           this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
           this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
           this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
           this.m_checkBoxBufferRecordsetOnly = new SuperMap.Desktop.UI.UICheckBox();
           this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
           this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
           this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
           this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
           this.m_groupBoxRadiuses = new SuperMap.Desktop.UI.UIGroupBox();
           this.m_comboBoxUnit = new SuperMap.Desktop.UI.UIComboBox();
           this.m_labelUnit = new SuperMap.Desktop.UI.UILabel();
           this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
           this.m_buttonRadiusesAddRange = new System.Windows.Forms.ToolStripButton();
           this.m_buttonRadiusesInsert = new System.Windows.Forms.ToolStripButton();
           this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
           this.m_buttonRadiusesSelectAll = new System.Windows.Forms.ToolStripButton();
           this.m_buttonRadiusesSelectReverse = new System.Windows.Forms.ToolStripButton();
           this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
           this.m_buttonRadiusesRemove = new System.Windows.Forms.ToolStripButton();
           this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
           this.m_buttonRadiusesMoveUp = new System.Windows.Forms.ToolStripButton();
           this.m_buttonRadiusesMoveDown = new System.Windows.Forms.ToolStripButton();
           this.m_dataGridViewRadiuses = new System.Windows.Forms.DataGridView();
           this.m_columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
           this.m_columnRadiuses = new System.Windows.Forms.DataGridViewTextBoxColumn();
           this.m_groupBoxResultParameter = new SuperMap.Desktop.UI.UIGroupBox();
           this.m_checkBoxIsRing = new SuperMap.Desktop.UI.UICheckBox();
           this.m_checkBoxShowResultInMap = new SuperMap.Desktop.UI.UICheckBox();
           this.m_checkBoxRetainAttribute = new SuperMap.Desktop.UI.UICheckBox();
           this.m_checkBoxUnion = new SuperMap.Desktop.UI.UICheckBox();
           this.m_groupBoxEndType = new SuperMap.Desktop.UI.UIGroupBox();
           this.m_comboBoxRadiuses = new SuperMap.Desktop.UI.UIComboBox();
           this.m_radioButtonEndTypeFlat = new SuperMap.Desktop.UI.UIRadioButton();
           this.m_radioButtonEndTypeRound = new SuperMap.Desktop.UI.UIRadioButton();
           this.m_checkBoxShowResultInScene = new SuperMap.Desktop.UI.UICheckBox();
           this.m_groupBoxResultData.SuspendLayout();
           this.m_groupBoxSourceData.SuspendLayout();
           this.m_groupBoxRadiuses.SuspendLayout();
           this.toolStrip1.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRadiuses)).BeginInit();
           this.m_groupBoxResultParameter.SuspendLayout();
           this.m_groupBoxEndType.SuspendLayout();
           this.SuspendLayout();
           // 
           // m_textBoxSemicircleLineSegment
           // 
           this.m_textBoxSemicircleLineSegment.DecimalDigits = 22;
           this.m_textBoxSemicircleLineSegment.DefaultText = "0.";
           this.m_textBoxSemicircleLineSegment.Location = new System.Drawing.Point(132, 86);
           this.m_textBoxSemicircleLineSegment.MaxValue = 200D;
           this.m_textBoxSemicircleLineSegment.MinValue = 4D;
           this.m_textBoxSemicircleLineSegment.Name = "m_textBoxSemicircleLineSegment";
           this.m_textBoxSemicircleLineSegment.NeedLimitDecimalDigits = false;
           this.m_textBoxSemicircleLineSegment.Size = new System.Drawing.Size(120, 21);
           this.m_textBoxSemicircleLineSegment.TabIndex = 6;
           this.m_textBoxSemicircleLineSegment.Text = "";
           this.m_textBoxSemicircleLineSegment.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
           this.m_textBoxSemicircleLineSegment.Value = 0D;
           this.m_textBoxSemicircleLineSegment.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
           this.m_textBoxSemicircleLineSegment.TextChanged += new System.EventHandler(this.m_textBoxSemicircleLineSegment_TextChanged);
           // 
           // m_labelSemicircleLineSegment
           // 
           this.m_labelSemicircleLineSegment.AutoSize = true;
           this.m_labelSemicircleLineSegment.BackColor = System.Drawing.Color.Transparent;
           this.m_labelSemicircleLineSegment.Location = new System.Drawing.Point(8, 89);
           this.m_labelSemicircleLineSegment.Name = "m_labelSemicircleLineSegment";
           this.m_labelSemicircleLineSegment.Size = new System.Drawing.Size(125, 12);
           this.m_labelSemicircleLineSegment.TabIndex = 5;
           this.m_labelSemicircleLineSegment.Text = "Line Segment(4-200):";
           // 
           // m_buttonCancel
           // 
           this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
           this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
           this.m_buttonCancel.Location = new System.Drawing.Point(459, 378);
           this.m_buttonCancel.Name = "m_buttonCancel";
           this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
           this.m_buttonCancel.TabIndex = 6;
           this.m_buttonCancel.Text = "Cancel";
           this.m_buttonCancel.UseVisualStyleBackColor = true;
           this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
           // 
           // m_buttonOK
           // 
           this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
           this.m_buttonOK.Enabled = false;
           this.m_buttonOK.Location = new System.Drawing.Point(378, 378);
           this.m_buttonOK.Name = "m_buttonOK";
           this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
           this.m_buttonOK.TabIndex = 5;
           this.m_buttonOK.Text = "OK";
           this.m_buttonOK.UseVisualStyleBackColor = true;
           this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
           // 
           // m_groupBoxResultData
           // 
           this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
           this.m_groupBoxResultData.Controls.Add(this.m_textBoxNewDatasetName);
           this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
           this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
           this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
           this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 299);
           this.m_groupBoxResultData.Name = "m_groupBoxResultData";
           this.m_groupBoxResultData.Size = new System.Drawing.Size(258, 73);
           this.m_groupBoxResultData.TabIndex = 3;
           this.m_groupBoxResultData.TabStop = false;
           this.m_groupBoxResultData.Text = "Result Buffer Data";
           // 
           // m_textBoxNewDatasetName
           // 
           this.m_textBoxNewDatasetName.ComboboxDatasource = null;
           this.m_textBoxNewDatasetName.Datasoruce = null;
           this.m_textBoxNewDatasetName.Location = new System.Drawing.Point(104, 46);
           this.m_textBoxNewDatasetName.Name = "m_textBoxNewDatasetName";
           this.m_textBoxNewDatasetName.Size = new System.Drawing.Size(148, 21);
           this.m_textBoxNewDatasetName.TabIndex = 3;
           this.m_textBoxNewDatasetName.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
           // 
           // m_labelResultDataset
           // 
           this.m_labelResultDataset.AutoSize = true;
           this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
           this.m_labelResultDataset.Location = new System.Drawing.Point(8, 49);
           this.m_labelResultDataset.Name = "m_labelResultDataset";
           this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
           this.m_labelResultDataset.TabIndex = 2;
           this.m_labelResultDataset.Text = "Dataset:";
           // 
           // m_comboBoxResultDatasource
           // 
           this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
           this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
           this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.m_comboBoxResultDatasource.FormattingEnabled = true;
           this.m_comboBoxResultDatasource.IncludeReadOnly = false;
           this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(104, 20);
           this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
           this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(148, 22);
           this.m_comboBoxResultDatasource.TabIndex = 1;
           this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
           // 
           // m_labelResultDatasource
           // 
           this.m_labelResultDatasource.AutoSize = true;
           this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
           this.m_labelResultDatasource.Location = new System.Drawing.Point(8, 23);
           this.m_labelResultDatasource.Name = "m_labelResultDatasource";
           this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
           this.m_labelResultDatasource.TabIndex = 0;
           this.m_labelResultDatasource.Text = "Datasource:";
           // 
           // m_groupBoxSourceData
           // 
           this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
           this.m_groupBoxSourceData.Controls.Add(this.m_checkBoxBufferRecordsetOnly);
           this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
           this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
           this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
           this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
           this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
           this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
           this.m_groupBoxSourceData.Size = new System.Drawing.Size(258, 94);
           this.m_groupBoxSourceData.TabIndex = 0;
           this.m_groupBoxSourceData.TabStop = false;
           this.m_groupBoxSourceData.Text = "Source Buffer Data";
           // 
           // m_checkBoxBufferRecordsetOnly
           // 
           this.m_checkBoxBufferRecordsetOnly.AutoSize = true;
           this.m_checkBoxBufferRecordsetOnly.BackColor = System.Drawing.Color.Transparent;
           this.m_checkBoxBufferRecordsetOnly.Enabled = false;
           this.m_checkBoxBufferRecordsetOnly.Location = new System.Drawing.Point(8, 72);
           this.m_checkBoxBufferRecordsetOnly.Name = "m_checkBoxBufferRecordsetOnly";
           this.m_checkBoxBufferRecordsetOnly.Size = new System.Drawing.Size(150, 16);
           this.m_checkBoxBufferRecordsetOnly.TabIndex = 4;
           this.m_checkBoxBufferRecordsetOnly.Text = "Buffer Recordset Only";
           this.m_checkBoxBufferRecordsetOnly.UseVisualStyleBackColor = true;
           this.m_checkBoxBufferRecordsetOnly.CheckedChanged += new System.EventHandler(this.m_checkBoxRecordsetBufferOnly_CheckedChanged);
           // 
           // m_comboBoxSourceDataset
           // 
           this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
           this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
           this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.m_comboBoxSourceDataset.FormattingEnabled = true;
           this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
           this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(104, 46);
           this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
           this.m_comboBoxSourceDataset.SelectedDataset = null;
           this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(148, 22);
           this.m_comboBoxSourceDataset.TabIndex = 3;
           // 
           // m_labelSourceDataset
           // 
           this.m_labelSourceDataset.AutoSize = true;
           this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
           this.m_labelSourceDataset.Location = new System.Drawing.Point(8, 49);
           this.m_labelSourceDataset.Name = "m_labelSourceDataset";
           this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
           this.m_labelSourceDataset.TabIndex = 2;
           this.m_labelSourceDataset.Text = "Dataset:";
           // 
           // m_labelSourceDatasource
           // 
           this.m_labelSourceDatasource.AutoSize = true;
           this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
           this.m_labelSourceDatasource.Location = new System.Drawing.Point(8, 23);
           this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
           this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
           this.m_labelSourceDatasource.TabIndex = 0;
           this.m_labelSourceDatasource.Text = "Datasource:";
           // 
           // m_comboBoxSourceDatasource
           // 
           this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
           this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
           this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.m_comboBoxSourceDatasource.FormattingEnabled = true;
           this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(104, 20);
           this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
           this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(148, 22);
           this.m_comboBoxSourceDatasource.TabIndex = 1;
           this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
           // 
           // m_groupBoxRadiuses
           // 
           this.m_groupBoxRadiuses.BackColor = System.Drawing.Color.Transparent;
           this.m_groupBoxRadiuses.Controls.Add(this.m_comboBoxUnit);
           this.m_groupBoxRadiuses.Controls.Add(this.m_labelUnit);
           this.m_groupBoxRadiuses.Controls.Add(this.toolStrip1);
           this.m_groupBoxRadiuses.Controls.Add(this.m_dataGridViewRadiuses);
           this.m_groupBoxRadiuses.Location = new System.Drawing.Point(276, 12);
           this.m_groupBoxRadiuses.Name = "m_groupBoxRadiuses";
           this.m_groupBoxRadiuses.Size = new System.Drawing.Size(258, 360);
           this.m_groupBoxRadiuses.TabIndex = 4;
           this.m_groupBoxRadiuses.TabStop = false;
           this.m_groupBoxRadiuses.Text = "Buffer Radius List";
           // 
           // m_comboBoxUnit
           // 
           this.m_comboBoxUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
           this.m_comboBoxUnit.BackColor = System.Drawing.SystemColors.Control;
           this.m_comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.m_comboBoxUnit.FormattingEnabled = true;
           this.m_comboBoxUnit.Location = new System.Drawing.Point(104, 333);
           this.m_comboBoxUnit.Name = "m_comboBoxUnit";
           this.m_comboBoxUnit.Size = new System.Drawing.Size(148, 20);
           this.m_comboBoxUnit.TabIndex = 3;
           // 
           // m_labelUnit
           // 
           this.m_labelUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
           this.m_labelUnit.AutoSize = true;
           this.m_labelUnit.BackColor = System.Drawing.Color.Transparent;
           this.m_labelUnit.Location = new System.Drawing.Point(6, 336);
           this.m_labelUnit.Name = "m_labelUnit";
           this.m_labelUnit.Size = new System.Drawing.Size(35, 12);
           this.m_labelUnit.TabIndex = 2;
           this.m_labelUnit.Text = "Unit:";
           // 
           // toolStrip1
           // 
           this.toolStrip1.AutoSize = false;
           this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
           this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
           this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_buttonRadiusesAddRange,
            this.m_buttonRadiusesInsert,
            this.toolStripSeparator2,
            this.m_buttonRadiusesSelectAll,
            this.m_buttonRadiusesSelectReverse,
            this.toolStripSeparator3,
            this.m_buttonRadiusesRemove,
            this.toolStripSeparator1,
            this.m_buttonRadiusesMoveUp,
            this.m_buttonRadiusesMoveDown});
           this.toolStrip1.Location = new System.Drawing.Point(8, 17);
           this.toolStrip1.Name = "toolStrip1";
           this.toolStrip1.Size = new System.Drawing.Size(244, 30);
           this.toolStrip1.TabIndex = 0;
           this.toolStrip1.Text = "toolStrip1";
           // 
           // m_buttonRadiusesAddRange
           // 
           this.m_buttonRadiusesAddRange.AutoSize = false;
           this.m_buttonRadiusesAddRange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           this.m_buttonRadiusesAddRange.Image = global::SuperMap.Desktop.Properties.SpatialAnalystResources.Image_AddRangeValue;
           this.m_buttonRadiusesAddRange.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
           this.m_buttonRadiusesAddRange.ImageTransparentColor = System.Drawing.Color.Magenta;
           this.m_buttonRadiusesAddRange.Name = "m_buttonRadiusesAddRange";
           this.m_buttonRadiusesAddRange.Size = new System.Drawing.Size(28, 28);
           this.m_buttonRadiusesAddRange.Text = "Add Range";
           this.m_buttonRadiusesAddRange.Click += new System.EventHandler(this.m_buttonRadiusesAddRange_Click);
           // 
           // m_buttonRadiusesInsert
           // 
           this.m_buttonRadiusesInsert.AutoSize = false;
           this.m_buttonRadiusesInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           this.m_buttonRadiusesInsert.Image = global::SuperMap.Desktop.Properties.SpatialAnalystResources.Image_Insert;
           this.m_buttonRadiusesInsert.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
           this.m_buttonRadiusesInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
           this.m_buttonRadiusesInsert.Name = "m_buttonRadiusesInsert";
           this.m_buttonRadiusesInsert.Size = new System.Drawing.Size(28, 28);
           this.m_buttonRadiusesInsert.Text = "Insert";
           this.m_buttonRadiusesInsert.Click += new System.EventHandler(this.m_buttonRadiusesInsert_Click);
           // 
           // toolStripSeparator2
           // 
           this.toolStripSeparator2.Name = "toolStripSeparator2";
           this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
           // 
           // m_buttonRadiusesSelectAll
           // 
           this.m_buttonRadiusesSelectAll.AutoSize = false;
           this.m_buttonRadiusesSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           this.m_buttonRadiusesSelectAll.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
           this.m_buttonRadiusesSelectAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
           this.m_buttonRadiusesSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
           this.m_buttonRadiusesSelectAll.Name = "m_buttonRadiusesSelectAll";
           this.m_buttonRadiusesSelectAll.Size = new System.Drawing.Size(28, 28);
           this.m_buttonRadiusesSelectAll.Text = "Select All";
           this.m_buttonRadiusesSelectAll.Click += new System.EventHandler(this.m_buttonRadiusesSelectAll_Click);
           // 
           // m_buttonRadiusesSelectReverse
           // 
           this.m_buttonRadiusesSelectReverse.AutoSize = false;
           this.m_buttonRadiusesSelectReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           this.m_buttonRadiusesSelectReverse.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
           this.m_buttonRadiusesSelectReverse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
           this.m_buttonRadiusesSelectReverse.ImageTransparentColor = System.Drawing.Color.Magenta;
           this.m_buttonRadiusesSelectReverse.Name = "m_buttonRadiusesSelectReverse";
           this.m_buttonRadiusesSelectReverse.Size = new System.Drawing.Size(28, 28);
           this.m_buttonRadiusesSelectReverse.Text = "Select Invert";
           this.m_buttonRadiusesSelectReverse.Click += new System.EventHandler(this.m_buttonRadiusesSelectReverse_Click);
           // 
           // toolStripSeparator3
           // 
           this.toolStripSeparator3.Name = "toolStripSeparator3";
           this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
           // 
           // m_buttonRadiusesRemove
           // 
           this.m_buttonRadiusesRemove.AutoSize = false;
           this.m_buttonRadiusesRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           this.m_buttonRadiusesRemove.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
           this.m_buttonRadiusesRemove.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
           this.m_buttonRadiusesRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
           this.m_buttonRadiusesRemove.Name = "m_buttonRadiusesRemove";
           this.m_buttonRadiusesRemove.Size = new System.Drawing.Size(28, 28);
           this.m_buttonRadiusesRemove.Text = "Remove";
           this.m_buttonRadiusesRemove.Click += new System.EventHandler(this.m_buttonRadiusesRemove_Click);
           // 
           // toolStripSeparator1
           // 
           this.toolStripSeparator1.Name = "toolStripSeparator1";
           this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
           // 
           // m_buttonRadiusesMoveUp
           // 
           this.m_buttonRadiusesMoveUp.AutoSize = false;
           this.m_buttonRadiusesMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           this.m_buttonRadiusesMoveUp.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveUp;
           this.m_buttonRadiusesMoveUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
           this.m_buttonRadiusesMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
           this.m_buttonRadiusesMoveUp.Name = "m_buttonRadiusesMoveUp";
           this.m_buttonRadiusesMoveUp.Size = new System.Drawing.Size(28, 28);
           this.m_buttonRadiusesMoveUp.Text = "Move Up";
           this.m_buttonRadiusesMoveUp.Click += new System.EventHandler(this.m_buttonRadiusesMoveUp_Click);
           // 
           // m_buttonRadiusesMoveDown
           // 
           this.m_buttonRadiusesMoveDown.AutoSize = false;
           this.m_buttonRadiusesMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           this.m_buttonRadiusesMoveDown.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveDown;
           this.m_buttonRadiusesMoveDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
           this.m_buttonRadiusesMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
           this.m_buttonRadiusesMoveDown.Name = "m_buttonRadiusesMoveDown";
           this.m_buttonRadiusesMoveDown.Size = new System.Drawing.Size(28, 28);
           this.m_buttonRadiusesMoveDown.Text = "Move Down";
           this.m_buttonRadiusesMoveDown.Click += new System.EventHandler(this.m_buttonRadiusesMoveDown_Click);
           // 
           // m_dataGridViewRadiuses
           // 
           this.m_dataGridViewRadiuses.AllowUserToAddRows = false;
           this.m_dataGridViewRadiuses.AllowUserToDeleteRows = false;
           this.m_dataGridViewRadiuses.AllowUserToResizeColumns = false;
           this.m_dataGridViewRadiuses.AllowUserToResizeRows = false;
           this.m_dataGridViewRadiuses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left)
                       | System.Windows.Forms.AnchorStyles.Right)));
           this.m_dataGridViewRadiuses.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
           this.m_dataGridViewRadiuses.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
           this.m_dataGridViewRadiuses.BackgroundColor = System.Drawing.SystemColors.Window;
           this.m_dataGridViewRadiuses.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
           this.m_dataGridViewRadiuses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
           this.m_dataGridViewRadiuses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnIndex,
            this.m_columnRadiuses});
           this.m_dataGridViewRadiuses.Location = new System.Drawing.Point(6, 50);
           this.m_dataGridViewRadiuses.Name = "m_dataGridViewRadiuses";
           this.m_dataGridViewRadiuses.RowHeadersVisible = false;
           this.m_dataGridViewRadiuses.RowTemplate.Height = 23;
           this.m_dataGridViewRadiuses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
           this.m_dataGridViewRadiuses.Size = new System.Drawing.Size(246, 274);
           this.m_dataGridViewRadiuses.TabIndex = 1;
           this.m_dataGridViewRadiuses.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewRadiuses_CurrentCellDirtyStateChanged);
           this.m_dataGridViewRadiuses.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dataGridViewRadiuses_KeyDown);
           // 
           // m_columnIndex
           // 
           this.m_columnIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
           this.m_columnIndex.HeaderText = "Serial";
           this.m_columnIndex.Name = "m_columnIndex";
           this.m_columnIndex.ReadOnly = true;
           this.m_columnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
           this.m_columnIndex.Width = 50;
           // 
           // m_columnRadiuses
           // 
           this.m_columnRadiuses.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
           this.m_columnRadiuses.HeaderText = "Radius";
           this.m_columnRadiuses.Name = "m_columnRadiuses";
           this.m_columnRadiuses.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
           // 
           // m_groupBoxResultParameter
           // 
           this.m_groupBoxResultParameter.BackColor = System.Drawing.Color.Transparent;
           this.m_groupBoxResultParameter.Controls.Add(this.m_checkBoxShowResultInScene);
           this.m_groupBoxResultParameter.Controls.Add(this.m_checkBoxIsRing);
           this.m_groupBoxResultParameter.Controls.Add(this.m_checkBoxShowResultInMap);
           this.m_groupBoxResultParameter.Controls.Add(this.m_textBoxSemicircleLineSegment);
           this.m_groupBoxResultParameter.Controls.Add(this.m_checkBoxRetainAttribute);
           this.m_groupBoxResultParameter.Controls.Add(this.m_labelSemicircleLineSegment);
           this.m_groupBoxResultParameter.Controls.Add(this.m_checkBoxUnion);
           this.m_groupBoxResultParameter.Location = new System.Drawing.Point(12, 178);
           this.m_groupBoxResultParameter.Name = "m_groupBoxResultParameter";
           this.m_groupBoxResultParameter.Size = new System.Drawing.Size(258, 115);
           this.m_groupBoxResultParameter.TabIndex = 2;
           this.m_groupBoxResultParameter.TabStop = false;
           this.m_groupBoxResultParameter.Text = "Result Setting";
           // 
           // m_checkBoxIsRing
           // 
           this.m_checkBoxIsRing.AutoSize = true;
           this.m_checkBoxIsRing.BackColor = System.Drawing.Color.Transparent;
           this.m_checkBoxIsRing.Checked = true;
           this.m_checkBoxIsRing.CheckState = System.Windows.Forms.CheckState.Checked;
           this.m_checkBoxIsRing.Location = new System.Drawing.Point(132, 20);
           this.m_checkBoxIsRing.Name = "m_checkBoxIsRing";
           this.m_checkBoxIsRing.Size = new System.Drawing.Size(60, 16);
           this.m_checkBoxIsRing.TabIndex = 1;
           this.m_checkBoxIsRing.Text = "IsRing";
           this.m_checkBoxIsRing.UseVisualStyleBackColor = true;
           // 
           // m_checkBoxShowResultInMap
           // 
           this.m_checkBoxShowResultInMap.AutoSize = true;
           this.m_checkBoxShowResultInMap.BackColor = System.Drawing.Color.Transparent;
           this.m_checkBoxShowResultInMap.Checked = true;
           this.m_checkBoxShowResultInMap.CheckState = System.Windows.Forms.CheckState.Checked;
           this.m_checkBoxShowResultInMap.Location = new System.Drawing.Point(6, 64);
           this.m_checkBoxShowResultInMap.Name = "m_checkBoxShowResultInMap";
           this.m_checkBoxShowResultInMap.Size = new System.Drawing.Size(132, 16);
           this.m_checkBoxShowResultInMap.TabIndex = 3;
           this.m_checkBoxShowResultInMap.Text = "Show Result In Map";
           this.m_checkBoxShowResultInMap.UseVisualStyleBackColor = true;
           // 
           // m_checkBoxRetainAttribute
           // 
           this.m_checkBoxRetainAttribute.AutoSize = true;
           this.m_checkBoxRetainAttribute.BackColor = System.Drawing.Color.Transparent;
           this.m_checkBoxRetainAttribute.Checked = true;
           this.m_checkBoxRetainAttribute.CheckState = System.Windows.Forms.CheckState.Checked;
           this.m_checkBoxRetainAttribute.Location = new System.Drawing.Point(8, 42);
           this.m_checkBoxRetainAttribute.Name = "m_checkBoxRetainAttribute";
           this.m_checkBoxRetainAttribute.Size = new System.Drawing.Size(120, 16);
           this.m_checkBoxRetainAttribute.TabIndex = 2;
           this.m_checkBoxRetainAttribute.Text = "Retain Attribute";
           this.m_checkBoxRetainAttribute.UseVisualStyleBackColor = true;
           // 
           // m_checkBoxUnion
           // 
           this.m_checkBoxUnion.AutoSize = true;
           this.m_checkBoxUnion.BackColor = System.Drawing.Color.Transparent;
           this.m_checkBoxUnion.Location = new System.Drawing.Point(8, 20);
           this.m_checkBoxUnion.Name = "m_checkBoxUnion";
           this.m_checkBoxUnion.Size = new System.Drawing.Size(102, 16);
           this.m_checkBoxUnion.TabIndex = 0;
           this.m_checkBoxUnion.Text = "Union Buffers";
           this.m_checkBoxUnion.UseVisualStyleBackColor = true;
           this.m_checkBoxUnion.CheckedChanged += new System.EventHandler(this.m_checkBoxUnion_CheckedChanged);
           // 
           // m_groupBoxEndType
           // 
           this.m_groupBoxEndType.BackColor = System.Drawing.Color.Transparent;
           this.m_groupBoxEndType.Controls.Add(this.m_comboBoxRadiuses);
           this.m_groupBoxEndType.Controls.Add(this.m_radioButtonEndTypeFlat);
           this.m_groupBoxEndType.Controls.Add(this.m_radioButtonEndTypeRound);
           this.m_groupBoxEndType.Location = new System.Drawing.Point(12, 109);
           this.m_groupBoxEndType.Name = "m_groupBoxEndType";
           this.m_groupBoxEndType.Size = new System.Drawing.Size(258, 66);
           this.m_groupBoxEndType.TabIndex = 1;
           this.m_groupBoxEndType.TabStop = false;
           this.m_groupBoxEndType.Text = "Buffer Type";
           // 
           // m_comboBoxRadiuses
           // 
           this.m_comboBoxRadiuses.BackColor = System.Drawing.SystemColors.Control;
           this.m_comboBoxRadiuses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.m_comboBoxRadiuses.Enabled = false;
           this.m_comboBoxRadiuses.FormattingEnabled = true;
           this.m_comboBoxRadiuses.Location = new System.Drawing.Point(104, 40);
           this.m_comboBoxRadiuses.Name = "m_comboBoxRadiuses";
           this.m_comboBoxRadiuses.Size = new System.Drawing.Size(148, 20);
           this.m_comboBoxRadiuses.TabIndex = 2;
           // 
           // m_radioButtonEndTypeFlat
           // 
           this.m_radioButtonEndTypeFlat.AutoSize = true;
           this.m_radioButtonEndTypeFlat.BackColor = System.Drawing.Color.Transparent;
           this.m_radioButtonEndTypeFlat.Location = new System.Drawing.Point(8, 41);
           this.m_radioButtonEndTypeFlat.Name = "m_radioButtonEndTypeFlat";
           this.m_radioButtonEndTypeFlat.Size = new System.Drawing.Size(77, 16);
           this.m_radioButtonEndTypeFlat.TabIndex = 1;
           this.m_radioButtonEndTypeFlat.Text = "Flat Type";
           this.m_radioButtonEndTypeFlat.UseVisualStyleBackColor = false;
           this.m_radioButtonEndTypeFlat.CheckedChanged += new System.EventHandler(this.m_radioButtonEndTypeFlat_CheckedChanged);
           // 
           // m_radioButtonEndTypeRound
           // 
           this.m_radioButtonEndTypeRound.AutoSize = true;
           this.m_radioButtonEndTypeRound.BackColor = System.Drawing.Color.Transparent;
           this.m_radioButtonEndTypeRound.Checked = true;
           this.m_radioButtonEndTypeRound.Location = new System.Drawing.Point(8, 20);
           this.m_radioButtonEndTypeRound.Name = "m_radioButtonEndTypeRound";
           this.m_radioButtonEndTypeRound.Size = new System.Drawing.Size(83, 16);
           this.m_radioButtonEndTypeRound.TabIndex = 0;
           this.m_radioButtonEndTypeRound.TabStop = true;
           this.m_radioButtonEndTypeRound.Text = "Round Type";
           this.m_radioButtonEndTypeRound.UseVisualStyleBackColor = false;
           // 
           // m_checkBoxShowResultInScene
           // 
           this.m_checkBoxShowResultInScene.AutoSize = true;
           this.m_checkBoxShowResultInScene.BackColor = System.Drawing.Color.Transparent;
           this.m_checkBoxShowResultInScene.Checked = false;
           this.m_checkBoxShowResultInScene.CheckState = System.Windows.Forms.CheckState.Unchecked;
           this.m_checkBoxShowResultInScene.Location = new System.Drawing.Point(132, 64);
           this.m_checkBoxShowResultInScene.Name = "m_checkBoxShowResultInScene";
           this.m_checkBoxShowResultInScene.Size = new System.Drawing.Size(144, 16);
           this.m_checkBoxShowResultInScene.TabIndex = 4;
           this.m_checkBoxShowResultInScene.Text = "Show Result In Scene";
           this.m_checkBoxShowResultInScene.UseVisualStyleBackColor = true;
           // 
           // _FormMultiBufferAnalyst
           // 
           this.AcceptButton = this.m_buttonOK;
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.CancelButton = this.m_buttonCancel;
           this.ClientSize = new System.Drawing.Size(546, 412);
           this.Controls.Add(this.m_groupBoxEndType);
           this.Controls.Add(this.m_groupBoxRadiuses);
           this.Controls.Add(this.m_buttonCancel);
           this.Controls.Add(this.m_buttonOK);
           this.Controls.Add(this.m_groupBoxResultParameter);
           this.Controls.Add(this.m_groupBoxResultData);
           this.Controls.Add(this.m_groupBoxSourceData);
           this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
           this.MaximizeBox = false;
           this.MinimizeBox = false;
           this.Name = "_FormMultiBufferAnalyst";
           this.ShowIcon = false;
           this.ShowInTaskbar = false;
           this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
           this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
           this.Text = "Create Mutil Buffer";
           this.m_groupBoxResultData.ResumeLayout(false);
           this.m_groupBoxResultData.PerformLayout();
           this.m_groupBoxSourceData.ResumeLayout(false);
           this.m_groupBoxSourceData.PerformLayout();
           this.m_groupBoxRadiuses.ResumeLayout(false);
           this.m_groupBoxRadiuses.PerformLayout();
           this.toolStrip1.ResumeLayout(false);
           this.toolStrip1.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRadiuses)).EndInit();
           this.m_groupBoxResultParameter.ResumeLayout(false);
           this.m_groupBoxResultParameter.PerformLayout();
           this.m_groupBoxEndType.ResumeLayout(false);
           this.m_groupBoxEndType.PerformLayout();
           this.ResumeLayout(false);

       }

        #endregion Designer generated code

        /// <summary>
        /// Integer box limited to 4–200; its TextChanged re-runs the OK check.
        /// </summary>
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSemicircleLineSegment;
        private SuperMap.Desktop.UI.UILabel m_labelSemicircleLineSegment;
        /// <summary>
        /// Also the form's CancelButton, with a Cancel DialogResult set by the designer.
        /// </summary>
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        /// <summary>
        /// Disabled by the designer and turned on only by CheckButtonOKEnabled; it is also the
        /// form's AcceptButton.
        /// </summary>
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        /// <summary>
        /// Its text is the requested result name, and it is attached to the result datasource combo
        /// box.
        /// </summary>
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxNewDatasetName;
        private SuperMap.Desktop.UI.UILabel m_labelResultDataset;
        /// <summary>
        /// The designer sets IncludeReadOnly to false, and InitializeResultDatasource also filters
        /// out read-only datasources itself.
        /// </summary>
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        /// <summary>
        /// Disabled by the designer; Load enables it only when selection recordsets exist.
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxBufferRecordsetOnly;
        /// <summary>
        /// IsFirstItemEmpty is false, so index 0 is a real dataset when InitializeSourceDataset
        /// falls back to SelectedIndex 0.
        /// </summary>
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRadiuses;
        /// <summary>
        /// Column 0 is the read-only serial and column 1 the editable radius. Users cannot add or
        /// delete rows directly, so each row change goes through this form's handlers and the
        /// RowsAdded and RowsRemoved events.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dataGridViewRadiuses;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultParameter;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResultInMap;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRetainAttribute;
        /// <summary>
        /// Ticking it clears and locks Retain Attribute.
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxUnion;
        private SuperMap.Desktop.UI.UIToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_buttonRadiusesAddRange;
        private System.Windows.Forms.ToolStripButton m_buttonRadiusesInsert;
        private System.Windows.Forms.ToolStripButton m_buttonRadiusesRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_buttonRadiusesSelectAll;
        private System.Windows.Forms.ToolStripButton m_buttonRadiusesSelectReverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_buttonRadiusesMoveUp;
        private System.Windows.Forms.ToolStripButton m_buttonRadiusesMoveDown;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnRadiuses;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private SuperMap.Desktop.UI.UILabel m_labelUnit;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxUnit;
        
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxEndType;
        /// <summary>
        /// Side selector for one-sided line buffers: index 0 is left and 1 is right. It is disabled
        /// in the designer.
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxRadiuses;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonEndTypeFlat;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonEndTypeRound;
       
        /// <summary>
        /// Ring option passed to each buffer call; the designer checks it by default.
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsRing;
        /// <summary>
        /// The designer leaves it unchecked, unlike show-in-map.
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResultInScene;
    }
}
