/*
 * Drives a raster mosaic dialog: the user picks Grid or Image as the source type, gathers datasets
 * of that type into an ordered grid, and sets the join method, pixel format, encoding, no-value or
 * ignored color, tolerance, output extent and cell size; OK hands all of it to RasterMosaic.Mosaic
 * on a progress form. Every handler writes its piece into the shared m_rasterMosaicSetting object,
 * which ExecuteRasterMosaic reads at the end. Grid rows store only a datasource alias and a
 * dataset name, and the datasets are looked up in the workspace each time pixel formats, bounds or
 * the final source list are needed. Row order matters, because the first and last rules read the
 * end rows and Mosaic receives the datasets in row order. Load fills the combo boxes before
 * attaching most of their change handlers, so it copies the initial pixel format into the settings
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.Desktop
{
    public partial class _FormRasterMosaic : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Creates the shared settings object and caches the grid column indexes; no dataset is
        /// looked up here, that waits for Load.
        /// </summary>
        public _FormRasterMosaic()
        {
            // Must run first, since the column Index reads below need the columns that
            // InitializeComponent adds to the grid.
            InitializeComponent();

            this.m_rasterMosaicSetting = new _RasterMosaicSettingData();
            // The resource default name is only a starting point; Load and the datasource handler
            // pass it through GetAvailableDatasetName, so the text box gets a name not already
            // taken in the target datasource.
            this.m_rasterMosaicSetting.TargetDatasetName = Desktop.Properties.DataProcessResources.String_MosaicResult;
            // Cached once because cell lookups throughout the class (duplicate checks, workspace
            // lookups, renumbering) address cells by these positions rather than by column object.
            this.m_columnIndexIndex = this.m_columnIndex.Index;
            this.m_columnDatasourceIndex = this.m_columnDatasource.Index;
            this.m_columnDatasetIndex = this.m_columnDataset.Index;
            // Kept parallel to the join method combo box items, so IndexOf on the list gives the
            // combo box index of a RasterJoinType; m_customizePixelFormatList plays the same role
            // for the customize pixel format combo box.
            this.m_rasterJoinTypeList = new List<RasterJoinType>();
            this.m_customizePixelFormatList = new List<RasterJoinPixelFormat>();
            // Two separate providers: m_errorProviderArea holds the extent box errors and is
            // cleared as a whole, so clearing it never wipes the dataset name error kept in
            // m_errorProviderTargetDatasetName.
            this.m_errorProviderArea = new ErrorProvider();
            this.m_errorProviderTargetDatasetName = new ErrorProvider();
            this.m_currentPreResultName = m_rasterMosaicSetting.TargetDatasetName;
            this.m_datasetList = new List<Dataset>();
            // Shared image lists, indexed by GetDatasourceImageIndexByType and
            // GetDatasetImageIndexByType when rows are added.
            this.m_datasourceImageList = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList;
            this.m_datasetImageList = UI.CommonToolkit.ImageWrap.DatasetTypeImageList;
        }

        /// <summary>
        /// Runs the setup in a fixed order: resources and the type items first, then any preloaded
        /// rows, then the combo boxes, and only then the change handlers.
        /// </summary>
        private void _FormRasterMosaic_Load(object sender, EventArgs e)
        {
            // Adds the Grid and Image items and selects the first, which the fallback branch below
            // reads; the type handler is not attached yet, so this selection fires nothing.
            InitializeResources();
            this.m_columnIndex.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Gives Grid or Image by majority among the application's active datasets, or Tabular
            // when none of them is a raster.
            DatasetType activeDatasetType = GetActiveDatasetType();

            // With rasters active, those of the winning type are preloaded as rows and the extent
            // combo box is built from them; with none, the extent boxes are zeroed and disabled.
            if (activeDatasetType == DatasetType.Grid || activeDatasetType == DatasetType.Image)
            {
                LoadDatasetType(activeDatasetType);
                UpdateResultAreaComboBox();
            }
            else
            {
                // Falls back to the toolbar selection, which is Grid because InitializeResources
                // selects index 0.
                activeDatasetType = (DatasetType)((ComboBoxItem)m_toolStripComboBoxDatasetType.SelectedItem).Data;

                this.ShowAreaInfo(null);
            }
            m_rasterMosaicSetting.SourceDatasetType = activeDatasetType;

            // Starting both fields equal means the first real change in the toolbar combo box is
            // detected as a type switch.
            this.m_selectedDatasetType = activeDatasetType;
            this.m_preSelectedDatasetType = this.m_selectedDatasetType;

            // Order matters: FillCustomizePixelFormatComboBox reads the selected item of the rule
            // combo box, so that one must be filled first, and SetCustomizePixelFormatComboBox
            // needs both filled and the rows loaded before it can choose an entry.
            FillRasterJoinMethodComboBox(activeDatasetType);
            FillRasterJoinPixelFormatTypeComboBox();
            FillCustomizePixelFormatComboBox();
            SetCustomizePixelFormatComboBox();

            // The customize combo box's change handler is not attached yet, so its current pick is
            // copied into the settings by hand; otherwise RasterJoinPixelFormatType would not
            // match what the combo box shows.
            m_rasterMosaicSetting.RasterJoinPixelFormatType = (RasterJoinPixelFormat)((ComboBoxItem)m_uiComboBoxCustomizePixelFormat.SelectedItem).Data;
            // Builds the encode list for this type and pixel format; the per-format choices are in
            // UpdateEncodeTypeComboBox.
            UpdateEncodeTypeComboBox(activeDatasetType, m_rasterMosaicSetting.RasterJoinPixelFormatType);
            // Shows either the no-value box (Grid) or the ignore color button (Image); when
            // Enabled actually changes, their EnabledChanged handlers copy the active control's
            // value into BackOrNoValue.
            UpdateIgnoreOrColorControl(activeDatasetType);
            UpdateControlEnabledStatus();

            // Attached only now, so the initial fills above do not reach these handlers; from here
            // on a change in any of these combo boxes updates the settings directly.
            m_toolStripComboBoxDatasetType.SelectedIndexChanged += new EventHandler(m_toolStripComboBoxDatasetType_SelectedIndexChanged);
            m_uiComboBoxRasterJoinPixelFormatType.SelectedIndexChanged += new EventHandler(m_uiComboBoxRasterJoinPixelFormatType_SelectedIndexChanged);
            m_uiComboBoxCustomizePixelFormat.SelectedIndexChanged += new EventHandler(m_uiComboBoxCustomizePixelFormat_SelectedIndexChanged);
            m_uiComboBoxEncodeType.SelectedIndexChanged += new EventHandler(m_uiComboBoxEncodeType_SelectedIndexChanged);
            // With a DataError handler attached, the grid does not show its default error dialog
            // when a cell value fails.
            m_dataGridView.DataError += new DataGridViewDataErrorEventHandler(m_dataGridView_DataError);

            // When a datasource is selected, it becomes the target and the name box gets a free
            // name based on the default; setting the text runs the name check.
            if (m_comboBoxDatasource.SelectedDatasource != null)
            {
                this.m_rasterMosaicSetting.TargetDatasource = m_comboBoxDatasource.SelectedDatasource;
                this.m_uiTextBoxTargetDatasetName.Text = m_rasterMosaicSetting.TargetDatasource.Datasets.GetAvailableDatasetName(m_rasterMosaicSetting.TargetDatasetName);
            }

            // Run again so the OK button reflects the target datasource and name set just above.
            UpdateControlEnabledStatus();
        }

        private void m_dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataGridViewRow dataGridViewRow = this.m_dataGridView.Rows[e.RowIndex];
        }

        private void SetImageIcon()
        {

        }

        /// <summary>
        /// Handles a source type switch. UpdateControlEnabledStatus disables this combo box while
        /// the grid has rows, so a switch only happens on an empty grid.
        /// </summary>
        private void m_toolStripComboBoxDatasetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Object objSelected = ((ComboBoxItem)m_toolStripComboBoxDatasetType.SelectedItem).Data;

                if (objSelected != null)
                {
                    this.m_selectedDatasetType = (DatasetType)objSelected;
                    this.m_rasterMosaicSetting.SourceDatasetType = this.m_selectedDatasetType;

                    // Swaps which of the no-value box and the color button is shown, even when the
                    // type did not change.
                    UpdateIgnoreOrColorControl(m_selectedDatasetType);

                    // The heavier updates run only on a real change of type: the tolerance box's
                    // range, the customize pixel list (Image adds RGB and RGBA, Grid adds float
                    // and double) and the join method list.
                    if (m_preSelectedDatasetType != m_selectedDatasetType)
                    {
                        SetBackColorOrNoValueRange(m_selectedDatasetType);

                        FillCustomizePixelFormatComboBox();

                        // Saved before refilling, because FillRasterJoinMethodComboBox selects
                        // index 0, which through the join method handler resets the setting to
                        // RJMFirst. Example: RJMMax chosen, the refill resets to RJMFirst, RJMMax
                        // is found at index 2 and selected again.
                        RasterJoinType rasterJoinMethod = m_rasterMosaicSetting.RasterJoinMethod;
                        int selectedIndex = 0;
                        this.FillRasterJoinMethodComboBox(m_selectedDatasetType);
                        if (this.m_rasterJoinTypeList.Contains(rasterJoinMethod))
                        {
                            selectedIndex = this.m_rasterJoinTypeList.IndexOf(rasterJoinMethod);
                        }
                        m_uiComboBoxRasterJoinMethod.SelectedIndex = selectedIndex;
                    }

                    // Recorded after the comparison, so the next change is compared against this
                    // type.
                    this.m_preSelectedDatasetType = this.m_selectedDatasetType;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Keeps the toolbar in step with the selection: delete and move up/down work on any number
        /// of selected rows, but move top/bottom act on SelectedRows[0] only, so they are enabled
        /// just for a single selection.
        /// </summary>
        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridView.SelectedRows.Count >= 1)
                {
                    if (m_dataGridView.SelectedRows.Count == 1)
                    {
                        this.m_toolStripButtonMoveTop.Enabled = true;
                        this.m_toolStripButtonMoveBottom.Enabled = true;
                    }
                    else
                    {
                        this.m_toolStripButtonMoveTop.Enabled = false;
                        this.m_toolStripButtonMoveBottom.Enabled = false;
                    }
                    this.m_toolStripButtonDeleteDatasets.Enabled = true;
                    this.m_toolStripButtonMoveUp.Enabled = true;
                    this.m_toolStripButtonMoveDown.Enabled = true;
                }
                else
                {
                    this.m_toolStripButtonDeleteDatasets.Enabled = false;
                    this.m_toolStripButtonMoveUp.Enabled = false;
                    this.m_toolStripButtonMoveDown.Enabled = false;
                    this.m_toolStripButtonMoveTop.Enabled = false;
                    this.m_toolStripButtonMoveBottom.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Double-clicking in the grid opens the same dataset browser as the Add button.
        /// </summary>
        private void m_dataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ShowDatasetBrowseForm();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// The Delete key does the same as the Delete button: it removes the selected rows and then
        /// refreshes everything that depends on the row list.
        /// </summary>
        private void m_dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete && m_dataGridView.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow Row in m_dataGridView.SelectedRows)
                    {
                        m_dataGridView.Rows.Remove(Row);
                    }

                    // With the customize box unticked the pixel format follows the chosen rule,
                    // which depends on the rows that remain; with no rows left the rule getters
                    // would only give their default, so the pick is skipped.
                    if (m_dataGridView.RowCount > 0 && !m_uiCheckBoxRasterJoinPixelFormatType.Checked)
                    {
                        SetCustomizePixelFormatComboBox();
                    }

                    // After removal the rows are renumbered 1..n, the extent list is rebuilt from
                    // the remaining rows, and the OK and type controls are evaluated again.
                    this.UpdateDataGridViewIndex();
                    this.UpdateResultAreaComboBox();
                    this.UpdateControlEnabledStatus();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Add opens the dataset browser limited to the current source type.
        /// </summary>
        private void m_toolStripButtonAddDatasets_Click(object sender, EventArgs e)
        {
            try
            {
                ShowDatasetBrowseForm();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_toolStripButtonDeleteDatasets_Click(object sender, EventArgs e)
        {
            try
            {
                // Same steps as the Delete key handler; keep the two in step when changing either.
                if (m_dataGridView.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow Row in m_dataGridView.SelectedRows)
                    {
                        m_dataGridView.Rows.Remove(Row);
                    }

                    if (m_dataGridView.RowCount > 0 && !m_uiCheckBoxRasterJoinPixelFormatType.Checked)
                    {
                        SetCustomizePixelFormatComboBox();
                    }

                    UpdateDataGridViewIndex();
                    this.UpdateResultAreaComboBox();
                    this.UpdateControlEnabledStatus();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Selects every row; SelectionChanged then updates the move and delete buttons.
                foreach (DataGridViewRow Row in m_dataGridView.Rows)
                {
                    Row.Selected = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_toolStripButtonSelectReverse_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips each row's selection. Example: with rows 1 and 3 of four selected, rows 2
                // and 4 end up selected.
                foreach (DataGridViewRow Row in m_dataGridView.Rows)
                {
                    Row.Selected = !Row.Selected;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Moves every selected row up one place, keeping their relative order.
        /// </summary>
        private void m_toolStripButtonMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing moves if any selected row is already first, so a block touching the top
                // stays as it is.
                if (m_dataGridView.SelectedRows.Count > 0 && m_dataGridView.RowCount > 1)
                {
                    foreach (DataGridViewRow dataGridViewRow in m_dataGridView.SelectedRows)
                    {
                        if (dataGridViewRow.Index == 0)
                        {
                            return;
                        }
                    }

                    // Collects the selected indexes and sorts them, since the loop below depends
                    // on handling them from the lowest up.
                    List<int> TempList = new List<int>();
                    foreach (DataGridViewRow Row in m_dataGridView.SelectedRows)
                    {
                        int x = Row.Index;
                        TempList.Add(x);
                    }
                    TempList.Sort(new Int32Comparer());
                    // For each selected index k, the row above (k-1) is taken out and put back at
                    // k, so the selected row moves up one. Example, rows A B C D with C and D
                    // selected: B is moved below C giving A C B D, then below D giving A C D B.
                    for (int i = 0; i < TempList.Count; i++)
                    {
                        DataGridViewRow tempRow = this.m_dataGridView.Rows[TempList[i] - 1];
                        this.m_dataGridView.Rows.RemoveAt(TempList[i] - 1);
                        this.m_dataGridView.Rows.Insert(TempList[i], tempRow);
                    }

                    UpdateDataGridViewIndex();

                    // Scrolls so the first moved row, now at its old index minus one, is at the
                    // top of the visible area.
                    int scrollPos = 0;
                    if (TempList[0] > 0)
                    {
                        scrollPos = TempList[0] - 1;
                    }
                    this.m_dataGridView.FirstDisplayedScrollingRowIndex = scrollPos;

                    // Row order changes the result of the first and last rules, so the automatic
                    // pixel format is chosen again unless the user has fixed one.
                    if (!m_uiCheckBoxRasterJoinPixelFormatType.Checked)
                    {
                        SetCustomizePixelFormatComboBox();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Mirror of the move up handler: every selected row moves down one place.
        /// </summary>
        private void m_toolStripButtonMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridView.SelectedRows.Count > 0 && m_dataGridView.RowCount > 1)
                {
                    int lastIndex = this.m_dataGridView.Rows.Count-1;                    
                    List<int> TempList = new List<int>();

                    // Stops with no change if the last row is among the selected rows.
                    foreach (DataGridViewRow dataGridViewRow in m_dataGridView.SelectedRows)
                    {                        
                        TempList.Add(dataGridViewRow.Index);

                        if (dataGridViewRow.Index == lastIndex)
                        {
                            return;
                        }
                    }
                    
                    TempList.Sort(new Int32Comparer());

                    // Walking from the highest index down, the row below each selected row (k+1)
                    // is put back at k. Example, rows A B C D with A and B selected: C goes above
                    // B giving A C B D, then above A giving C A B D.
                    for (int i = TempList.Count - 1; i >= 0; i--)
                    {
                        DataGridViewRow tempRow = this.m_dataGridView.Rows[TempList[i] + 1];
                        this.m_dataGridView.Rows.RemoveAt(TempList[i] + 1);
                        this.m_dataGridView.Rows.Insert(TempList[i], tempRow);
                    }

                    UpdateDataGridViewIndex();

                    // TempList[0] is the old index of the top moved row, which now holds the row
                    // that hopped over the block, so the moved block stays in view.
                    this.m_dataGridView.FirstDisplayedScrollingRowIndex = TempList[0];

                    if (!m_uiCheckBoxRasterJoinPixelFormatType.Checked)
                    {
                        SetCustomizePixelFormatComboBox();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Moves the single selected row to position 0 and keeps it selected.
        /// </summary>
        private void m_toolStripButtonMoveTop_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridView.SelectedRows.Count > 0 && m_dataGridView.RowCount > 1)
                {
                    // Only SelectedRows[0] is used; the button is enabled only when exactly one
                    // row is selected.
                    DataGridViewRow dataGridViewRow = m_dataGridView.SelectedRows[0];
                    int lastIndex = dataGridViewRow.Index;
                    this.m_dataGridView.Rows.RemoveAt(lastIndex);
                    this.m_dataGridView.Rows.Insert(0, dataGridViewRow);

                    // The reinserted row is selected again explicitly, so the toolbar state and
                    // any further moves keep following it.
                    m_dataGridView.ClearSelection();
                    m_dataGridView.Rows[0].Selected = true;

                    UpdateDataGridViewIndex();
                    this.m_dataGridView.FirstDisplayedScrollingRowIndex = 0;

                    if (!m_uiCheckBoxRasterJoinPixelFormatType.Checked)
                    {
                        SetCustomizePixelFormatComboBox();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Moves the single selected row to the end; after RemoveAt the row count is one less, so
        /// inserting at Rows.Count appends it.
        /// </summary>
        private void m_toolStripButtonMoveBottom_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridView.SelectedRows.Count > 0 && m_dataGridView.RowCount > 1)
                {
                    DataGridViewRow dataGridViewRow = m_dataGridView.SelectedRows[0];
                    int lastIndex = dataGridViewRow.Index;
                    this.m_dataGridView.Rows.RemoveAt(lastIndex);
                    this.m_dataGridView.Rows.Insert(this.m_dataGridView.Rows.Count, dataGridViewRow);

                    m_dataGridView.ClearSelection();
                    m_dataGridView.Rows[this.m_dataGridView.Rows.Count - 1].Selected = true;

                    UpdateDataGridViewIndex();

                    this.m_dataGridView.FirstDisplayedScrollingRowIndex = this.m_dataGridView.Rows.Count-1;
                    if (!m_uiCheckBoxRasterJoinPixelFormatType.Checked)
                    {
                        SetCustomizePixelFormatComboBox();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Changing the target datasource derives a free dataset name from the last accepted name;
        /// setting the text runs the name check again against the new datasource.
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource datasource = m_comboBoxDatasource.SelectedDatasource;
                m_rasterMosaicSetting.TargetDatasource = datasource;
                string datasetName = datasource.Datasets.GetAvailableDatasetName(m_rasterMosaicSetting.TargetDatasetName);
                m_uiTextBoxTargetDatasetName.Text = datasetName;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_uiComboBoxEncodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the chosen encoding into the settings; an item without data maps to
                // EncodeType.None.
                Object objSelected = ((ComboBoxItem)m_uiComboBoxEncodeType.SelectedItem).Data;

                if (objSelected != null)
                {
                    this.m_rasterMosaicSetting.EncodeType = (EncodeType)objSelected;
                }
                else
                {
                    this.m_rasterMosaicSetting.EncodeType = EncodeType.None;
                } 
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        
        private void m_uiTextBoxTargetDatasetName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Checks the typed name against the selected datasource. A name that already
                // exists or is refused by IsAvailableDatasetName gets an error icon and is not
                // stored, so TargetDatasetName keeps the last valid name; a valid name clears the
                // error and is stored.
                Datasource datasource = m_comboBoxDatasource.SelectedDatasource;

                if (datasource != null)
                {
                    if (datasource.Datasets.Contains(m_uiTextBoxTargetDatasetName.Text) || !datasource.Datasets.IsAvailableDatasetName(m_uiTextBoxTargetDatasetName.Text))
                    {
                        this.m_errorProviderTargetDatasetName.SetError(m_uiTextBoxTargetDatasetName, Desktop.Properties.DataProcessResources.String_ResultDatasetName_Illegal);
                        this.m_errorProviderTargetDatasetName.SetIconAlignment(m_uiTextBoxTargetDatasetName, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        this.m_errorProviderTargetDatasetName.Clear();
                        m_rasterMosaicSetting.TargetDatasetName = m_uiTextBoxTargetDatasetName.Text;
                        m_currentPreResultName = m_uiTextBoxTargetDatasetName.Text;
                    }
                }

                // Runs in both cases, so the OK button is disabled while the name error is shown.
                UpdateControlEnabledStatus();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_uiCheckBoxBuildPyramid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only stored here; ExecuteRasterMosaic reads it after the mosaic to decide
                // whether to build pyramids.
                m_rasterMosaicSetting.BuildResultPyramid = m_uiCheckBoxBuildPyramid.Checked;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_uiComboBoxRasterJoinMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the chosen join method; an item with no data falls back to RJMFirst.
                Object objSelected = ((ComboBoxItem)m_uiComboBoxRasterJoinMethod.SelectedItem).Data;

                if (objSelected != null)
                {
                    this.m_rasterMosaicSetting.RasterJoinMethod = (RasterJoinType)objSelected;
                }
                else
                {
                    this.m_rasterMosaicSetting.RasterJoinMethod = RasterJoinType.RJMFirst;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_uiComboBoxRasterJoinPixelFormatType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A new rule (first, last, max, min, majority) is applied at once by choosing the
                // matching entry in the customize combo box. The rule combo box is disabled while
                // the customize check box is ticked, so a rule only applies when the user has not
                // picked a format.
                SetCustomizePixelFormatComboBox();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_uiCheckBoxRasterJoinPixelFormatType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Exactly one of the two pixel format combo boxes is enabled: ticked enables the
                // explicit list, unticked the rule list.
                m_uiComboBoxCustomizePixelFormat.Enabled = m_uiCheckBoxRasterJoinPixelFormatType.Checked;
                m_uiComboBoxRasterJoinPixelFormatType.Enabled = !m_uiCheckBoxRasterJoinPixelFormatType.Checked;

                // On unticking, the explicit pick is replaced by the rule's result, so the
                // settings follow the rule again.
                if (!m_uiComboBoxCustomizePixelFormat.Enabled)
                {
                    SetCustomizePixelFormatComboBox();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_uiComboBoxCustomizePixelFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the explicit or rule-derived pixel format and rebuilds the encode list,
                // since the allowed encodings depend on it; the rebuild selects index 0 and so
                // resets the encoding to None.
                Object objSelected = ((ComboBoxItem)m_uiComboBoxCustomizePixelFormat.SelectedItem).Data;

                if (objSelected != null)
                {
                    RasterJoinPixelFormat pixelFormat = (RasterJoinPixelFormat)objSelected;
                    this.m_rasterMosaicSetting.RasterJoinPixelFormatType = pixelFormat;
                    this.UpdateEncodeTypeComboBox(m_rasterMosaicSetting.SourceDatasetType, m_rasterMosaicSetting.RasterJoinPixelFormatType);
                }
                else
                {
                    // Fallback when the item carries no data.
                    this.m_rasterMosaicSetting.RasterJoinPixelFormatType = RasterJoinPixelFormat.RJPFirst;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_colorButtonIgnoreBackColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                // The color is stored as an OLE color integer in BackOrNoValue, the same field the
                // grid no-value box writes; only the control matching the source type is enabled,
                // so the field follows that one.
                this.m_rasterMosaicSetting.BackOrNoValue = System.Drawing.ColorTranslator.ToOle(m_colorButtonIgnoreBackColor.Color);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_colorButtonIgnoreBackColor_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // When the color button becomes enabled (switch to Image), its current color
                // replaces any no-value number left in BackOrNoValue.
                if (m_colorButtonIgnoreBackColor.Enabled)
                {
                    this.m_rasterMosaicSetting.BackOrNoValue = System.Drawing.ColorTranslator.ToOle(m_colorButtonIgnoreBackColor.Color);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_numericTextBoxNoValue_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // When the no-value box becomes enabled (switch to Grid), its number replaces any
                // OLE color left in BackOrNoValue.
                if (m_numericTextBoxNoValue.Enabled)
                {
                    this.m_rasterMosaicSetting.BackOrNoValue = m_numericTextBoxNoValue.Value;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_numericTextBoxNoValue_Leave(object sender, EventArgs e)
        {
            try
            {
                // Picks up the typed no-value number when focus leaves; edits are not stored while
                // typing.
                if (m_numericTextBoxNoValue.Enabled)
                {
                    this.m_rasterMosaicSetting.BackOrNoValue = m_numericTextBoxNoValue.Value;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        
        private void m_numericTextBoxIgnoreTolerance_Leave(object sender, EventArgs e)
        {
            try
            {
                // Clamps the tolerance by resetting it to 0: for Grid any negative value, for
                // Image anything outside 0..255. Example: an Image tolerance of 300 becomes 0, not
                // 255.
                if (this.m_rasterMosaicSetting.SourceDatasetType == DatasetType.Grid)
                {
                    if (m_numericTextBoxIgnoreTolerance.Value < 0)
                    {
                        m_numericTextBoxIgnoreTolerance.Text = "0";
                    }
                }
                else if (this.m_rasterMosaicSetting.SourceDatasetType == DatasetType.Image)
                {
                    if (m_numericTextBoxIgnoreTolerance.Value < 0 || m_numericTextBoxIgnoreTolerance.Value > 255)
                    {
                        m_numericTextBoxIgnoreTolerance.Text = "0";
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// “有效范围”组合框选择值改变，更新m_SetAnalysisArea的值
        /// </summary>
        private void m_uiComboBoxValidRect_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The settings object is created in the constructor after InitializeComponent, so
                // a selection change before then is ignored.
                if (m_rasterMosaicSetting != null)
                {
                    this.SetAreaInfo(m_rasterMosaicSetting);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// “左”输入框文本改变 如果左大于右则报错
        /// </summary>
        private void m_numericTextBoxAreaLeft_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Flags left >= right only when the grid has rows, so the zeroed boxes of an empty
                // grid show no error. Example: left 100 with right 50 sets the error. A valid
                // value clears every extent error, since Clear acts on all controls of this
                // provider, and then recomputes the row and column counts.
                if (m_numericTextBoxAreaLeft.Value >= m_numericTextBoxAreaRight.Value && m_dataGridView.Rows.Count > 0)
                {
                    m_errorProviderArea.SetError(m_numericTextBoxAreaLeft, Desktop.Properties.DataProcessResources.String_InputErrer_Left);
                    m_errorProviderArea.SetIconAlignment(m_numericTextBoxAreaLeft, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    this.m_errorProviderArea.Clear();
                    this.UpdateRowCountAndColumnCount();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// “左”输入框离开 如果错误还原原来的值
        /// </summary>
        private void m_numericTextBoxAreaLeft_Leave(object sender, EventArgs e)
        {
            try
            {
                // An error still shown when focus leaves means the typed left was rejected, so the
                // box is reset from ValidRect; otherwise ValidRect is rebuilt with the new left
                // and the other three sides kept.
                if (!m_errorProviderArea.GetError(m_numericTextBoxAreaLeft).Equals(string.Empty))
                {
                    m_numericTextBoxAreaLeft.Text = m_rasterMosaicSetting.ValidRect.Left.ToString();
                    return;
                }
                else
                {
                    // Rectangle2D takes left, bottom, right, top in that order, as all four Leave
                    // handlers use it.
                    m_rasterMosaicSetting.ValidRect = new Rectangle2D(m_numericTextBoxAreaLeft.Value, m_rasterMosaicSetting.ValidRect.Bottom, m_rasterMosaicSetting.ValidRect.Right, m_rasterMosaicSetting.ValidRect.Top);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// “下”输入框文本改变 如果下大于上则报错
        /// </summary>
        private void m_numericTextBoxAreaBottom_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule for the bottom: bottom >= top is an error when rows exist. Example:
                // bottom 80 with top 80 is rejected, since equal edges give zero height.
                if (m_numericTextBoxAreaBottom.Value >= m_numericTextBoxAreaTop.Value && m_dataGridView.Rows.Count > 0)
                {

                    m_errorProviderArea.SetError(m_numericTextBoxAreaBottom, Desktop.Properties.DataProcessResources.String_InputErrer_Bottom);
                    m_errorProviderArea.SetIconAlignment(m_numericTextBoxAreaBottom, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    this.m_errorProviderArea.Clear();
                    this.UpdateRowCountAndColumnCount();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// “下”输入框离开 如果错误还原原来的值
        /// </summary>
        private void m_numericTextBoxAreaBottom_Leave(object sender, EventArgs e)
        {
            try
            {
                // A rejected bottom is restored from ValidRect; an accepted bottom goes into a new
                // ValidRect with the other sides kept.
                if (!m_errorProviderArea.GetError(m_numericTextBoxAreaBottom).Equals(string.Empty))
                {
                    m_numericTextBoxAreaBottom.Text = m_rasterMosaicSetting.ValidRect.Bottom.ToString();
                    return;
                }
                else
                {
                    m_rasterMosaicSetting.ValidRect = new Rectangle2D(m_rasterMosaicSetting.ValidRect.Left, m_numericTextBoxAreaBottom.Value, m_rasterMosaicSetting.ValidRect.Right, m_rasterMosaicSetting.ValidRect.Top);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// “右”输入框文本改变 如果右小于左则报错
        /// </summary>
        private void m_numericTextBoxAreaRight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Right must be strictly greater than left; right <= left is an error when rows
                // exist.
                if (m_numericTextBoxAreaRight.Value <= m_numericTextBoxAreaLeft.Value && m_dataGridView.Rows.Count > 0)
                {
                    m_errorProviderArea.SetError(m_numericTextBoxAreaRight, Desktop.Properties.DataProcessResources.String_InputErrer_Right);
                    m_errorProviderArea.SetIconAlignment(m_numericTextBoxAreaRight, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    this.m_errorProviderArea.Clear();
                    this.UpdateRowCountAndColumnCount();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// “右”输入框离开 如果错误还原原来的值
        /// </summary>
        private void m_numericTextBoxAreaRight_Leave(object sender, EventArgs e)
        {
            try
            {
                // A rejected right is restored from ValidRect; an accepted right replaces only the
                // right side.
                if (!m_errorProviderArea.GetError(m_numericTextBoxAreaRight).Equals(string.Empty))
                {
                    m_numericTextBoxAreaRight.Text = m_rasterMosaicSetting.ValidRect.Right.ToString();
                    return;
                }
                else
                {
                    m_rasterMosaicSetting.ValidRect = new Rectangle2D(m_rasterMosaicSetting.ValidRect.Left, m_rasterMosaicSetting.ValidRect.Bottom, m_numericTextBoxAreaRight.Value, m_rasterMosaicSetting.ValidRect.Top);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// “上”输入框文本改变 如果上小于下则报错
        /// </summary>
        private void m_numericTextBoxAreaTop_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Top must be strictly greater than bottom; top <= bottom is an error when rows
                // exist.
                if (m_numericTextBoxAreaTop.Value <= m_numericTextBoxAreaBottom.Value && m_dataGridView.Rows.Count > 0)
                {

                    m_errorProviderArea.SetError(m_numericTextBoxAreaTop, Desktop.Properties.DataProcessResources.String_InputErrer_Top);
                    m_errorProviderArea.SetIconAlignment(m_numericTextBoxAreaTop, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    this.m_errorProviderArea.Clear();
                    this.UpdateRowCountAndColumnCount();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// “上”输入框离开 如果错误还原原来的值
        /// </summary>
        private void m_numericTextBoxAreaTop_Leave(object sender, EventArgs e)
        {
            try
            {
                // A rejected top is restored from ValidRect; an accepted top replaces only the top
                // side.
                if (!m_errorProviderArea.GetError(m_numericTextBoxAreaTop).Equals(string.Empty))
                {
                    m_numericTextBoxAreaTop.Text = m_rasterMosaicSetting.ValidRect.Top.ToString();
                    return;
                }
                else
                {
                    m_rasterMosaicSetting.ValidRect = new Rectangle2D(m_rasterMosaicSetting.ValidRect.Left, m_rasterMosaicSetting.ValidRect.Bottom, m_rasterMosaicSetting.ValidRect.Right, m_numericTextBoxAreaTop.Value);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// “格网大小”输入框文本改变，更新行数列数
        /// </summary>
        private void m_numericTextBoxAreaCellsize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Row and column counts are derived values, recomputed on each keystroke; the cell
                // size itself is stored only on Leave.
                UpdateRowCountAndColumnCount();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// “格网大小”输入框离开 判断格网大小数值是否合法
        /// </summary>
        private void m_numericTextBoxAreaCellsize_Leave(object sender, EventArgs e)
        {
            try
            {
                // A zero or negative cell size is rejected by restoring the last stored CellSize.
                if (m_numericTextBoxAreaCellsize.Value <= 0)
                {
                    m_numericTextBoxAreaCellsize.Text = this.m_rasterMosaicSetting.CellSize.ToString();
                    return;
                }
                else
                {
                    this.m_rasterMosaicSetting.CellSize = m_numericTextBoxAreaCellsize.Value;
                }
            }
            catch (System.Exception ex)
            {
               Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_uiButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // FunctionStart is recorded before any check; the mosaic only starts with at least
                // two rows, a non-empty target name and no name error, otherwise the click does
                // nothing further.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.RasterMosaic);
                if (m_dataGridView.Rows.Count > 1 && m_rasterMosaicSetting.TargetDatasetName != string.Empty && m_errorProviderTargetDatasetName.GetError(m_uiTextBoxTargetDatasetName).Equals(string.Empty))
                {
                    //判断影像范围是否合法
                    if (IsAreaIllegal())
                    {
                        // Any extent error stops the run with a message and records the function
                        // as failed.
                        Application.ActiveApplication.Output.Output(Desktop.Properties.DataProcessResources.String_MosaicResultMessage_AreaError);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.RasterMosaic);
                        return;
                    }
                    // RasterMosaic_Stepped reports into this same m_progressForm field, so it must
                    // be assigned before DoWork runs DoMosaic; DoWork's result decides the success
                    // branch.
                    m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                    Cursor = Cursors.WaitCursor;
                    if (this.m_progressForm.DoWork(DoMosaic))
                    {
                        // On success the workspace tree for the target datasource is refreshed,
                        // and the dialog closes only if the auto close box is ticked (ticked by
                        // default in InitializeResources).
                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxDatasource.SelectedDatasource);
                        Application.ActiveApplication.Output.Output(Desktop.Properties.DataProcessResources.String_MosaicResultMessage_Success);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.RasterMosaic);                        
                        if (m_checkBoxAutoCloseDialog.Checked)
                        {
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.RasterMosaic);
                    }
                }                
            }

            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The wait cursor set before the run is restored on every path, including
                // exceptions.
                this.Cursor = Cursors.Default;
            }
        }

        #region 重写DrawItem事件

        /// <summary>
        /// 当comboBox的内容发生改变时，重新计算DropDownWidth
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiComboBoxValidRect_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            try
            {
                // Widens the drop-down to the widest item text plus 5 pixels and never shrinks it.
                // Example: an item 180 pixels wide with DropDownWidth 166 sets it to 185.
                SizeF sizeF = e.Graphics.MeasureString(m_uiComboBoxValidRect.Items[e.Index].ToString(), m_uiComboBoxValidRect.Font);
                if (sizeF.Width + 5 > m_uiComboBoxValidRect.DropDownWidth)
                {
                    m_uiComboBoxValidRect.DropDownWidth = (int)(sizeF.Width + 5);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 重写DrawItem事件,使ComboBox在Disenabled的情况下显示内容也是灰色.
        /// </summary>
        private void m_uiComboBoxValidRect_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Skips the -1 index passed when there is no item to draw.
            if (e.Index >= 0 && e.Index < m_uiComboBoxValidRect.Items.Count)
            {
                string itemText = m_uiComboBoxValidRect.Items[e.Index].ToString();

                if (itemText == null)
                {
                    return;
                }

                // The brush names are the other way round from their use: foreGround fills the
                // item background with e.BackColor and backGround draws the text with e.ForeColor.
                // When the combo box is disabled the text is gray on the control color.
                Brush foreGround = new SolidBrush(e.BackColor);
                Brush backGround = new SolidBrush(e.ForeColor);
                if (!m_uiComboBoxValidRect.Enabled)
                {
                    backGround = new SolidBrush(Color.Gray);
                    foreGround = new SolidBrush(SystemColors.Control);
                }

                e.Graphics.FillRectangle(foreGround, e.Bounds);
                StringFormat stringFormat = new StringFormat();

                stringFormat.LineAlignment = StringAlignment.Near;
                if (foreGround != null)
                {
                    foreGround.Dispose();
                }
                // The text starts 2 pixels from the left edge and 1 below the item top, with the
                // height trimmed by 2.
                RectangleF rectangleF = new RectangleF();
                rectangleF.Location = new Point(2, e.Bounds.Top + 1);
                rectangleF.Height = e.Bounds.Height - 2;
                e.Graphics.DrawString(itemText, e.Font, backGround, rectangleF, stringFormat);
                if (backGround != null)
                {
                    backGround.Dispose();
                }
            }
        }

        private void m_uiComboBoxValidRect_DropDownClosed(object sender, EventArgs e) 
        {
            // Repaints the group box after the drop-down closes, so the combo box and the labels
            // around it are redrawn.
            m_uiGroupBoxEnvironmentSetting.Refresh();
        }
        #endregion

        #region -----------我是分割线，以下是函数----------

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Toolbar icons and all captions come from resource tables, replacing the
                // placeholder texts set in InitializeComponent.
                this.m_toolStripButtonAddDatasets.Image = Desktop.Properties.Resources.Image_ToolButton_Add;
                this.m_toolStripButtonDeleteDatasets.Image = Desktop.Properties.Resources.Image_ToolButton_Delete;
                this.m_toolStripButtonSelectAll.Image = Desktop.Properties.Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonSelectReverse.Image = Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripButtonMoveUp.Image = Desktop.Properties.Resources.Image_ToolButton_MoveUp;
                this.m_toolStripButtonMoveDown.Image = Desktop.Properties.Resources.Image_ToolButton_MoveDown;
                this.m_toolStripButtonMoveTop.Image = Desktop.Properties.Resources.Image_ToolButton_MoveFirst;
                this.m_toolStripButtonMoveBottom.Image = Desktop.Properties.Resources.Image_ToolButton_MoveLast;

                this.Text = Desktop.Properties.DataProcessResources.String_Form_RasterMosaic;
                m_toolStripLabelDatasetType.Text = Desktop.Properties.DataProcessResources.String_Label_MosaicType;
                this.m_toolStripButtonAddDatasets.Text = Desktop.Properties.Resources.String_ToolBar_Add;
                this.m_toolStripButtonDeleteDatasets.Text = Desktop.Properties.Resources.String_ToolBar_Delete;
                this.m_toolStripButtonSelectAll.Text = Desktop.Properties.DataProcessResources.String_SelectAll;
                this.m_toolStripButtonSelectReverse.Text = Desktop.Properties.Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonMoveUp.Text = Desktop.UI.Properties.ControlsResources.String_MoveUp;
                this.m_toolStripButtonMoveDown.Text = Desktop.UI.Properties.ControlsResources.String_MoveDown;
                this.m_toolStripButtonMoveTop.Text = Desktop.UI.Properties.ControlsResources.String_MoveFirst;
                this.m_toolStripButtonMoveBottom.Text = Desktop.UI.Properties.ControlsResources.String_MoveLast;

	 
                m_columnIndex.HeaderText = Desktop.Properties.Resources.String_ColumnHeader_Index;
                // Centres the index numbers in their cells; Load centres the header cell
                // separately.
                DataGridViewCellStyle indexHeaderCellStyle = new DataGridViewCellStyle();
                indexHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.m_columnIndex.DefaultCellStyle = indexHeaderCellStyle;
                this.m_columnDatasource.HeaderText = Desktop.Properties.Resources.String_ColumnHeader_Datasource;
                this.m_columnDataset.HeaderText = Desktop.Properties.Resources.String_ColumnHeader_Dataset;
                this.m_tabPageSetting.Text = Desktop.Properties.DataProcessResources.String_TabPageText_Setting;
                this.m_tabPageEnvironment.Text = Desktop.Properties.DataProcessResources.String_TabPageText_Environment;
                
                this.m_uiGroupBoxResultData.Text = Desktop.Properties.Resources.String_GroupBox_ResultData;
                this.m_uiGroupBoxParameterSetting.Text = Desktop.Properties.Resources.String_GroupBox_ParamSetting;
                this.m_uiGroupBoxEnvironmentSetting.Text = Desktop.Properties.DataProcessResources.String_GroupBox_EnvironmentSetting;

                this.m_uiLabelDatasource.Text = Desktop.Properties.Resources.String_Label_Datasource;
                this.m_uiLabelEncodeType.Text = Desktop.Properties.Resources.String_Label_EncodeType;
                this.m_uiLabelDataset.Text = Desktop.Properties.Resources.String_Label_Dataset;
                this.m_uiCheckBoxBuildPyramid.Text = Desktop.Properties.DataProcessResources.String_CheckBox_BuildPyramid;
                this.m_uiLabelRasterJoinMethod.Text = Desktop.Properties.DataProcessResources.String_Label_RasterJoinMethod;
                this.m_uiLabelRasterJoinPixelFormatType.Text = Desktop.Properties.Resources.String_Label_PixelFormat;
                this.m_uiCheckBoxRasterJoinPixelFormatType.Text = Desktop.Properties.DataProcessResources.String_CheckBox_RasterJoinPixelFormatType;
                this.m_uiLabelIgnoreBackColor.Text = Desktop.Properties.DataProcessResources.String_Label_IgnoreBackColor;
                this.m_uiLabelNoValue.Text = Desktop.Properties.Resources.String_Label_NoValue;
                this.m_uiLabelTolerance.Text = Desktop.Properties.Resources.String_Label_Tolerance;

                
                this.m_uiLabelArea.Text = Desktop.Properties.DataProcessResources.String_Label_Area;
                this.m_uiLabelLeft.Text = Desktop.UI.Properties.ControlsResources.String_LabelLeft;
                this.m_uiLabelRight.Text = Desktop.UI.Properties.ControlsResources.String_LabelRight;
                this.m_uiLabelBottom.Text = Desktop.UI.Properties.ControlsResources.String_LabelBottom;
                this.m_uiLabelTop.Text = Desktop.UI.Properties.ControlsResources.String_LabelTop;
                this.m_uiLabelCellsize.Text = Desktop.Properties.Resources.String_Label_Resolution;
                this.m_uiLabelRowCount.Text = Desktop.Properties.Resources.String_Label_RowNum;
                this.m_uiLabelColumnCount.Text = Desktop.Properties.Resources.String_Label_ColumnNum;
                
                this.m_uiButtonOK.Text = Desktop.Properties.Resources.String_Button_OK;
                this.m_uiButtonCancel.Text = Desktop.Properties.Resources.String_Button_Cancel;
                this.m_checkBoxAutoCloseDialog.Text = Desktop.Properties.Resources.String_CheckBox_CloseDialog;
                // Auto close is on by default, so a successful run closes the dialog unless the
                // user unticks it.
                this.m_checkBoxAutoCloseDialog.Checked = true;
                // Grid is added first, so index 0, the default selection, is Grid; Load relies on
                // this when no raster is active.
                this.m_toolStripComboBoxDatasetType.Items.Add(new ComboBoxItem(DatasetType.Grid, Desktop.Properties.DataProcessResources.String_RasterType_Grid));
                this.m_toolStripComboBoxDatasetType.Items.Add(new ComboBoxItem(DatasetType.Image, Desktop.Properties.DataProcessResources.String_RasterType_Image));
                this.m_toolStripComboBoxDatasetType.SelectedIndex = 0;
            }
            catch(System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private DatasetType GetActiveDatasetType()
        {
            // Counts grid and image datasets among the active datasets. Ties go to Grid: two grids
            // and two images give Grid, one grid and two images give Image, and no rasters give
            // Tabular, which Load treats as nothing to preload.
            int gridCount = 0;
            int imageCount = 0;
            foreach (Dataset item in Application.ActiveDatasets)
            {
                if (item.Type == DatasetType.Grid)
                {
                    gridCount++;
                }
                else if (item.Type == DatasetType.Image)
                {
                    imageCount++;
                }
            }
            if (gridCount > 0 || imageCount > 0)
            {
                if (gridCount >= imageCount)
                {
                    return DatasetType.Grid;
                }
                else
                {
                    return DatasetType.Image;
                }
            }
            return DatasetType.Tabular;
        }

        private string GetUniqueDatasetName(Datasource datasource, string name)
        {
            return string.Empty;
        }

        /// <summary>
        /// 显示数据集浏览窗口
        /// </summary>
        private void ShowDatasetBrowseForm()
        {
            try
            {
                // Opens the dataset browser limited to the current source type and appends each
                // returned dataset that is not already in the grid.
                bool isAddDataset = false;
                List<DatasetType> datasetTypes = new List<DatasetType>();
                datasetTypes.Add((DatasetType)((ComboBoxItem)this.m_toolStripComboBoxDatasetType.SelectedItem).Data);
                FormDatasetBrowse formDatasetBrowse = new FormDatasetBrowse();
                formDatasetBrowse.DatasetTypes = datasetTypes.ToArray();

				if (formDatasetBrowse.ShowDialog() == DialogResult.OK)
				{
                    // SelectionChanged is detached while rows are added and selected, so the
                    // toolbar is updated once after the loop, by the direct call with null
                    // arguments, instead of once per row.
                    this.m_dataGridView.SelectionChanged -= new EventHandler(m_dataGridView_SelectionChanged);
                    // Afterwards only the newly added rows and any existing matches (selected by
                    // CheckDatasetExisted) are selected.
                    this.m_dataGridView.ClearSelection();
                    foreach (Dataset vectorData in formDatasetBrowse.ListDatasets)
					{
                        if (!this.CheckDatasetExisted(m_dataGridView, vectorData.Datasource.Alias, vectorData.Name))
                        {                            
                            int newDatasetRow = m_dataGridView.Rows.Add();
                            m_dataGridView.Rows[newDatasetRow].Selected = true;
                            int datasourceImageIndex = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(vectorData.Datasource.EngineType);
                            int datasetImageIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(vectorData.Type);
                            
                            isAddDataset = true;
                            // Rows are appended, so the row count equals the new row's 1-based
                            // position.
                            this.m_dataGridView[m_columnIndex.Index, newDatasetRow].Value = this.m_dataGridView.Rows.Count.ToString();
                            (this.m_dataGridView[this.m_columnDatasource.Index, newDatasetRow] as DataGridViewImageAndTextCell).StringValue = vectorData.Datasource.Alias;
                            (this.m_dataGridView[this.m_columnDataset.Index, newDatasetRow] as DataGridViewImageAndTextCell).StringValue = vectorData.Name;
                            (this.m_dataGridView[this.m_columnDatasource.Index, newDatasetRow] as DataGridViewImageAndTextCell).ImageValue = m_datasourceImageList.Images[datasourceImageIndex];
                            (this.m_dataGridView[this.m_columnDataset.Index, newDatasetRow] as DataGridViewImageAndTextCell).ImageValue = m_datasetImageList.Images[datasetImageIndex];
                            
                        }
					}
                    this.m_dataGridView_SelectionChanged(null, null);
                    this.m_dataGridView.SelectionChanged += new EventHandler(m_dataGridView_SelectionChanged); 

                    // The pixel format, OK state and extent list are refreshed only when a new row
                    // was added; picking only duplicates changes nothing but the selection.
                    if (isAddDataset)
                    {
                        if (!this.m_uiCheckBoxRasterJoinPixelFormatType.Checked)
                        {
                            this.SetCustomizePixelFormatComboBox();
                        }
                        this.UpdateControlEnabledStatus();
                        this.UpdateResultAreaComboBox();
                    }
				}
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 检查把要添加的数据集是否已经存在于格网中，如果已经存在，则选中数据集
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="datasourceName"></param>
        /// <param name="datasetName"></param>
        /// <returns></returns>
        private bool CheckDatasetExisted(DataGridView dataGridView, string datasourceName, string datasetName)
        {
            try 
	        {
                // Rows are matched on both datasource alias and dataset name; the first match is
                // selected as a side effect, which ShowDatasetBrowseForm uses to highlight
                // duplicates. An exception is logged and reported as not found.
                bool isExisted = false;
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    if ((row.Cells[this.m_columnDatasourceIndex] as DataGridViewImageAndTextCell).StringValue.Equals(datasourceName) && (row.Cells[this.m_columnDatasetIndex] as DataGridViewImageAndTextCell).StringValue.Equals(datasetName))
                    {
                        row.Selected = true;
                        isExisted = true;
                        break;
                    }
                }

                return isExisted;
	        }
	        catch (System.Exception ex)
	        {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
                return false;
	        }
        }

        private void UpdateControlEnabledStatus()
        {
            // Rows lock the source type, since every row must be of the one selected type. OK
            // needs at least two rows, a selected target datasource and no dataset name error.
            // Example: one row with a valid name still leaves OK disabled.
            if (this.m_dataGridView.Rows.Count > 0)
            {
                this.m_toolStripComboBoxDatasetType.Enabled = false;

                this.m_toolStripButtonSelectAll.Enabled = true;
                this.m_toolStripButtonSelectReverse.Enabled = true;
                if (this.m_dataGridView.Rows.Count > 1 && m_comboBoxDatasource.SelectedDatasource != null && string.IsNullOrEmpty(this.m_errorProviderTargetDatasetName.GetError(this.m_uiTextBoxTargetDatasetName)))
                {
                    this.m_uiButtonOK.Enabled = true;
                }
                else
                {
                    this.m_uiButtonOK.Enabled = false;
                }
            }
            else
            {
                this.m_toolStripComboBoxDatasetType.Enabled = true;
                this.m_toolStripButtonSelectAll.Enabled = false;
                this.m_toolStripButtonSelectReverse.Enabled = false;
                this.m_uiButtonOK.Enabled = false;
            }
        }

        private void UpdateDataGridViewIndex()
        {
            try
            {
                // Rewrites the index column as 1..n in current row order, after deletions and
                // moves.
                if (this.m_dataGridView.Columns.Count > 0)
                {
                    int indexIndex = this.m_columnIndexIndex;
                    int i = 1;
                    foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                    {
                        row.Cells[indexIndex].Value = i.ToString();
                        i++;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void FillRasterJoinMethodComboBox(DatasetType datasetType)
        {
            try
            {
                // The combo box items and m_rasterJoinTypeList are cleared and filled together so
                // their positions stay aligned; the same five methods are added for both types.
                this.m_uiComboBoxRasterJoinMethod.Items.Clear();
                this.m_rasterJoinTypeList.Clear();

                m_uiComboBoxRasterJoinMethod.Items.Add(new ComboBoxItem(RasterJoinType.RJMFirst, Desktop.Properties.DataProcessResources.String_RasterJoinType_RJMFirst));
                this.m_rasterJoinTypeList.Add(RasterJoinType.RJMFirst);

                m_uiComboBoxRasterJoinMethod.Items.Add(new ComboBoxItem(RasterJoinType.RJMLast, Desktop.Properties.DataProcessResources.String_RasterJoinType_RJMLast));
                this.m_rasterJoinTypeList.Add(RasterJoinType.RJMLast);

                m_uiComboBoxRasterJoinMethod.Items.Add(new ComboBoxItem(RasterJoinType.RJMMax, Desktop.Properties.DataProcessResources.String_RasterJoinType_RJMMax));
                this.m_rasterJoinTypeList.Add(RasterJoinType.RJMMax);

                m_uiComboBoxRasterJoinMethod.Items.Add(new ComboBoxItem(RasterJoinType.RJMMin, Desktop.Properties.DataProcessResources.String_RasterJoinType_RJMMin));
                this.m_rasterJoinTypeList.Add(RasterJoinType.RJMMin);

                m_uiComboBoxRasterJoinMethod.Items.Add(new ComboBoxItem(RasterJoinType.RJMMean, Desktop.Properties.DataProcessResources.String_RasterJoinType_RJMMean));
                this.m_rasterJoinTypeList.Add(RasterJoinType.RJMMean);

                // Selecting index 0 fires the join method handler attached in InitializeComponent,
                // so the setting becomes RJMFirst.
                this.m_uiComboBoxRasterJoinMethod.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void FillRasterJoinPixelFormatTypeComboBox()
        {
            try
            {
                // Five rules, with RJPFirst at index 0 as the default;
                // SetCustomizePixelFormatComboBox turns the chosen rule into a concrete pixel
                // format.
                this.m_uiComboBoxRasterJoinPixelFormatType.Items.Clear();

                m_uiComboBoxRasterJoinPixelFormatType.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPFirst, Desktop.Properties.DataProcessResources.String_RasterJoinPixelFormat_RJPFirst));
                m_uiComboBoxRasterJoinPixelFormatType.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPLast, Desktop.Properties.DataProcessResources.String_RasterJoinPixelFormat_RJPLast));
                m_uiComboBoxRasterJoinPixelFormatType.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPMax, Desktop.Properties.DataProcessResources.String_RasterJoinPixelFormat_RJPMax));
                m_uiComboBoxRasterJoinPixelFormatType.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPMin, Desktop.Properties.DataProcessResources.String_RasterJoinPixelFormat_RJPMin));
                m_uiComboBoxRasterJoinPixelFormatType.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPMajority, Desktop.Properties.DataProcessResources.String_RasterJoinPixelFormat_RJPMajority));

                this.m_uiComboBoxRasterJoinPixelFormatType.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void FillCustomizePixelFormatComboBox()
        {
            try
            {
                // The list depends on the source type selected in the toolbar; both lists have
                // eight entries. Grid: RJPMono, RJPFBit, RJPByte, RJPTByte, RJPLong, RJPLongLong,
                // RJPFloat, RJPDouble. Image: the first four, then RJPRGB, RJPRGBAFBit, RJPLong,
                // RJPLongLong.
                object objSelect = ((ComboBoxItem)m_toolStripComboBoxDatasetType.SelectedItem).Data;

                this.m_uiComboBoxCustomizePixelFormat.Items.Clear();

                if (objSelect != null)
                {
                    DatasetType selectDatasetType = (DatasetType)objSelect;
                    RasterJoinPixelFormat rasterJoinPixelFormatType = (RasterJoinPixelFormat)((ComboBoxItem)m_uiComboBoxRasterJoinPixelFormatType.SelectedItem).Data;

                    this.m_customizePixelFormatList.Clear();

                    m_uiComboBoxCustomizePixelFormat.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPMono, Desktop.Properties.Resources.String_PixelFormat_UBit1));
                    this.m_customizePixelFormatList.Add(RasterJoinPixelFormat.RJPMono);

                    m_uiComboBoxCustomizePixelFormat.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPFBit, Desktop.Properties.Resources.String_PixelFormat_UBit4));
                    this.m_customizePixelFormatList.Add(RasterJoinPixelFormat.RJPFBit);

                    m_uiComboBoxCustomizePixelFormat.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPByte, Desktop.Properties.Resources.String_PixelFormat_UBit8));
                    this.m_customizePixelFormatList.Add(RasterJoinPixelFormat.RJPByte);

                    m_uiComboBoxCustomizePixelFormat.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPTByte, Desktop.Properties.Resources.String_PixelFormat_Bit16));
                    this.m_customizePixelFormatList.Add(RasterJoinPixelFormat.RJPTByte);

                    //当数据源类型为影像类型
                    if (selectDatasetType == DatasetType.Image)
                    {
                        //RGB24
                        m_uiComboBoxCustomizePixelFormat.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPRGB, CommonToolkit.PixelFormatWrap.GetPixelFormatName(PixelFormat.RGB)));
                        this.m_customizePixelFormatList.Add(RasterJoinPixelFormat.RJPRGB);

                        //RGB32
                        m_uiComboBoxCustomizePixelFormat.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPRGBAFBit, CommonToolkit.PixelFormatWrap.GetPixelFormatName(PixelFormat.RGBA)));
                        this.m_customizePixelFormatList.Add(RasterJoinPixelFormat.RJPRGBAFBit);
                    }

                    //Bit32
                    m_uiComboBoxCustomizePixelFormat.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPLong, Desktop.Properties.Resources.String_PixelFormat_Bit32));
                    this.m_customizePixelFormatList.Add(RasterJoinPixelFormat.RJPLong);

                    //Bit64
                    m_uiComboBoxCustomizePixelFormat.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPLongLong, Desktop.Properties.Resources.String_PixelFormat_Bit64));
                    this.m_customizePixelFormatList.Add(RasterJoinPixelFormat.RJPLongLong);

                    //单精度float类型
                    if (selectDatasetType == DatasetType.Grid)
                    {
                        m_uiComboBoxCustomizePixelFormat.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPFloat, Desktop.Properties.Resources.String_PixelFormat_Single));
                        this.m_customizePixelFormatList.Add(RasterJoinPixelFormat.RJPFloat);


                        //双精度double类型
                        m_uiComboBoxCustomizePixelFormat.Items.Add(new ComboBoxItem(RasterJoinPixelFormat.RJPDouble, Desktop.Properties.Resources.String_PixelFormat_Double));
                        this.m_customizePixelFormatList.Add(RasterJoinPixelFormat.RJPDouble);
                    }

                    // Index 3 is RJPTByte in both lists, the starting pick until a rule or the
                    // user chooses another.
                    m_uiComboBoxCustomizePixelFormat.SelectedIndex = 3;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void UpdateEncodeTypeComboBox(DatasetType datasetType, RasterJoinPixelFormat pixelFormat)
        {
            try
            {
                // None is always the first entry and is selected at the end, so every rebuild
                // resets the encoding to None.
                this.m_uiComboBoxEncodeType.Items.Clear();
                m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.None, Desktop.Properties.DataProcessResources.String_EncodeType_None));

                // Grid: RJPLongLong offers None only, RJPMono and RJPFBit add LZW, and every other
                // format adds SGL and LZW.
                if (datasetType == DatasetType.Grid)
                {
                    switch (pixelFormat)
                    {
                        case RasterJoinPixelFormat.RJPLongLong:
                            break;
                        case RasterJoinPixelFormat.RJPMono:
                            m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.LZW, Desktop.Properties.DataProcessResources.String_EncodeType_LZW));
                            break;
                        case RasterJoinPixelFormat.RJPFBit:
                            m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.LZW, Desktop.Properties.DataProcessResources.String_EncodeType_LZW));
                            break;
                        default:
                            m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.SGL, Desktop.Properties.DataProcessResources.String_EncodeType_SGL));
                            m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.LZW, Desktop.Properties.DataProcessResources.String_EncodeType_LZW));
                            break;
                    }
                }
                else if (datasetType == DatasetType.Image)
                {
                    // Image: RJPMono and RJPFBit add LZW and PNG, RJPTByte adds DCT, LZW and
                    // Compound, and every other format adds DCT, LZW, PNG and Compound.
                    switch (pixelFormat)
                    {
                        case RasterJoinPixelFormat.RJPMono:
                        case RasterJoinPixelFormat.RJPFBit:
                            m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.LZW, Desktop.Properties.DataProcessResources.String_EncodeType_LZW));
                            m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.PNG, Desktop.Properties.DataProcessResources.String_EncodeType_PNG));
                            break;
                        case RasterJoinPixelFormat.RJPTByte:
                            m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.DCT, Desktop.Properties.DataProcessResources.String_EncodeType_DCT));
                            m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.LZW, Desktop.Properties.DataProcessResources.String_EncodeType_LZW));
                            m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.Compound, Desktop.Properties.DataProcessResources.String_EncodeType_Compound));
                            break;
                        default:
                            m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.DCT, Desktop.Properties.DataProcessResources.String_EncodeType_DCT));
                            m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.LZW, Desktop.Properties.DataProcessResources.String_EncodeType_LZW));
                            m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.PNG, Desktop.Properties.DataProcessResources.String_EncodeType_PNG));
                            m_uiComboBoxEncodeType.Items.Add(new ComboBoxItem(EncodeType.Compound, Desktop.Properties.DataProcessResources.String_EncodeType_Compound));
                            break;
                    }
                }

                this.m_uiComboBoxEncodeType.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void UpdateResultAreaComboBox()
        {
            try
            {
                // One DatasetInfo per row, in row order; with two or more rows the union entry, a
                // plain string, is put in front and selected.
                this.m_uiComboBoxValidRect.Items.Clear();

                if (this.m_dataGridView.Rows.Count > 0)
                {
                    foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                    {
                        DatasetInfo datasetInfo = new DatasetInfo((row.Cells[this.m_columnDatasourceIndex] as DataGridViewImageAndTextCell).StringValue, (row.Cells[this.m_columnDatasetIndex] as DataGridViewImageAndTextCell).StringValue);
                        this.m_uiComboBoxValidRect.Items.Add(datasetInfo);
                    }
                    
                    if (this.m_dataGridView.Rows.Count > 1)
                    {
                        // Example with three rows: the items become union, d1, d2, d3, and the
                        // union's extent is computed from items 1 to 3.
                        this.m_uiComboBoxValidRect.Items.Insert(0, Desktop.Properties.DataProcessResources.String_Setting_BoundsUnion);
                    }

                    // Selecting index 0 fires the ValidRect handler, which computes the extent and
                    // cell size through SetAreaInfo.
                    this.m_uiComboBoxValidRect.SelectedIndex = 0;
                }
                else
                {
                    ShowAreaInfo(null);
                }                
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 显示影像范围 格网大小 行列数
        /// </summary>
        private void ShowAreaInfo(_RasterMosaicSettingData mosaicSetting)
        {
            try
            {
                // Filling the text boxes fires their TextChanged handlers, which check the edges
                // and recompute row and column counts; an error raised while the sides are written
                // one at a time is cleared when a later side validates.
                if (mosaicSetting != null)
                {
                    //赋值
                    this.m_numericTextBoxAreaLeft.Text = mosaicSetting.ValidRect.Left.ToString();
                    this.m_numericTextBoxAreaRight.Text = mosaicSetting.ValidRect.Right.ToString();
                    this.m_numericTextBoxAreaBottom.Text = mosaicSetting.ValidRect.Bottom.ToString();
                    this.m_numericTextBoxAreaTop.Text = mosaicSetting.ValidRect.Top.ToString();
                    // Reads the cell size from m_rasterMosaicSetting; the only non-null argument
                    // this class passes in is that same object.
                    this.m_numericTextBoxAreaCellsize.Text = m_rasterMosaicSetting.CellSize.ToString();
                    // Example: an extent 1000 high with cell size 30 gives 1000 / 30 = 33.33,
                    // rounded to 33 rows.
                    double rowCount = Math.Round((double)mosaicSetting.ValidRect.Height / mosaicSetting.CellSize, 0);
                    this.m_numericTextBoxAreaRowCount.Text = rowCount.ToString();
                    double columnCount = Math.Round((double)mosaicSetting.ValidRect.Width / mosaicSetting.CellSize, 0);
                    this.m_numericTextBoxAreaColumnCount.Text = columnCount.ToString();
                    // The extent is editable only while the union entry is present, that is with
                    // two or more rows; a single dataset's extent stays read-only.
                    if (m_uiComboBoxValidRect.Items.Count > 1)
                    {
                        this.m_numericTextBoxAreaLeft.Enabled = true;
                        this.m_numericTextBoxAreaRight.Enabled = true;
                        this.m_numericTextBoxAreaBottom.Enabled = true;
                        this.m_numericTextBoxAreaTop.Enabled = true;
                        this.m_numericTextBoxAreaCellsize.Enabled = true;
                    }
                    else
                    {
                        this.m_numericTextBoxAreaLeft.Enabled = false;
                        this.m_numericTextBoxAreaRight.Enabled = false;
                        this.m_numericTextBoxAreaBottom.Enabled = false;
                        this.m_numericTextBoxAreaTop.Enabled = false;
                        this.m_numericTextBoxAreaCellsize.Enabled = false;
                    }
                }
                else
                {
                    // No settings: every extent box is zeroed and disabled.
                    this.m_numericTextBoxAreaLeft.Text = "0";
                    this.m_numericTextBoxAreaLeft.Enabled = false;
                    this.m_numericTextBoxAreaRight.Text = "0";
                    this.m_numericTextBoxAreaRight.Enabled = false;
                    this.m_numericTextBoxAreaBottom.Text = "0";
                    this.m_numericTextBoxAreaBottom.Enabled = false;
                    this.m_numericTextBoxAreaTop.Text = "0";
                    this.m_numericTextBoxAreaTop.Enabled = false;
                    this.m_numericTextBoxAreaCellsize.Text = "0";
                    this.m_numericTextBoxAreaCellsize.Enabled = false;
                    this.m_numericTextBoxAreaRowCount.Text = "0";
                    this.m_numericTextBoxAreaColumnCount.Text = "0";
                }              
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        /// <summary>
        /// 获得当前可用影像范围的长宽及左上坐标
        /// </summary>
        private void SetAreaInfo(_RasterMosaicSettingData mosaicSetting)
        {
            try
            {
                Dataset dataset = null;
                // Union entry: the extent starts from the dataset at item 1 and is widened by the
                // bounds of every later item. A single dataset entry: its bounds are used
                // directly.
                DatasetInfo datasetInfo = this.m_uiComboBoxValidRect.SelectedItem as DatasetInfo;
                if (datasetInfo == null && this.m_uiComboBoxValidRect.Text == Desktop.Properties.DataProcessResources.String_Setting_BoundsUnion)
                {
                    datasetInfo = this.m_uiComboBoxValidRect.Items[1] as DatasetInfo;
                    if (datasetInfo == null)
                    {
                        return;
                    }
                    // Datasets are found in the workspace by datasource alias and dataset name.
                    dataset = Application.ActiveApplication.Workspace.Datasources[datasetInfo.DatasourceName].Datasets[datasetInfo.DatasetName];
                    Rectangle2D bounds = dataset.Bounds;
                    for (int index = 2; index < this.m_uiComboBoxValidRect.Items.Count; index++)
                    {
                        datasetInfo = this.m_uiComboBoxValidRect.Items[index] as DatasetInfo;
                        if (datasetInfo != null)
                        {
                            dataset = Application.ActiveApplication.Workspace.Datasources[datasetInfo.DatasourceName].Datasets[datasetInfo.DatasetName];
                            bounds.Union(dataset.Bounds);
                        }
                    }
                    mosaicSetting.ValidRect = bounds;
                }
                else if (datasetInfo != null)
                {
                    dataset = Application.ActiveApplication.Workspace.Datasources[datasetInfo.DatasourceName].Datasets[datasetInfo.DatasetName];
                    mosaicSetting.ValidRect = dataset.Bounds;
                }
                // Cell size is the extent height divided by the pixel row count of the last
                // dataset looked up, which in the union case is the last row. Example: bounds 500
                // high over 1000 rows give a cell size of 0.5.
                if (dataset != null)
                {
                    if (dataset.Type == DatasetType.Grid)
                    {
                        DatasetGrid gridDataset = dataset as DatasetGrid;
                        mosaicSetting.CellSize = gridDataset.Bounds.Height / gridDataset.Height;
                    }
                    else if (dataset.Type == DatasetType.Image)
                    {
                        DatasetImage imageDataset = dataset as DatasetImage;
                        mosaicSetting.CellSize = imageDataset.Bounds.Height / imageDataset.Height;
                    }
                }
                // Pushes the new extent and cell size into the boxes.
                this.ShowAreaInfo(mosaicSetting);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 判断影像范围是否合法（与用户输入有关）
        /// </summary>
        /// <returns>如果合法返回false，非法返回true</returns>
        private bool IsAreaIllegal()
        {
            // Joins the error texts of the five extent boxes; any non-empty text makes the area
            // illegal, and the method then returns true.
            bool isAreaIllegal = true;
            string error = m_errorProviderArea.GetError(this.m_numericTextBoxAreaLeft);
            error += m_errorProviderArea.GetError(this.m_numericTextBoxAreaBottom);
            error += m_errorProviderArea.GetError(this.m_numericTextBoxAreaRight);
            error += m_errorProviderArea.GetError(this.m_numericTextBoxAreaTop);
            error += m_errorProviderArea.GetError(this.m_numericTextBoxAreaCellsize);
            if (error.Equals(string.Empty))
            {
                isAreaIllegal = false;
            }
            return isAreaIllegal;
        }

        /// <summary>
        /// 更新影像范围中的行列数
        /// </summary>
        private void UpdateRowCountAndColumnCount()
        {
            try
            {
                // Skips the update for a zero or negative cell size, which would otherwise divide
                // by zero or give negative counts.
                if (this.m_numericTextBoxAreaCellsize.Value <= 0)
                {
                    return;
                }
                // Uses the values in the boxes, not ValidRect, so the counts follow the user's
                // edits before Leave stores them. Example: left 0, right 100, bottom 0, top 50 and
                // cell size 10 give 10 columns and 5 rows.
                double width = this.m_numericTextBoxAreaRight.Value - this.m_numericTextBoxAreaLeft.Value;
                double height = this.m_numericTextBoxAreaTop.Value - this.m_numericTextBoxAreaBottom.Value;

                double rowCount = height / this.m_numericTextBoxAreaCellsize.Value;
                double columnCount = width / this.m_numericTextBoxAreaCellsize.Value;
                this.m_numericTextBoxAreaColumnCount.Text = Math.Round(columnCount, 0).ToString();
                this.m_numericTextBoxAreaRowCount.Text = Math.Round(rowCount, 0).ToString();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private bool DoMosaic()
        {
            // Worker passed to the progress form's DoWork; its result decides success in the OK
            // handler.
            return ExecuteRasterMosaic(m_rasterMosaicSetting);
        }

        /// <summary>
        /// 执行影像镶嵌操作
        /// </summary>
        private bool ExecuteRasterMosaic(_RasterMosaicSettingData mosaicSetting)
        {
            bool succeeded = false;
            try
            {
                // Rebuilt from the grid on each run, so the sources and their order match the rows
                // exactly as shown.
                this.m_rasterMosaicSetting.SourceDatasets.Clear();
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    string datasourceName = (row.Cells[this.m_columnDatasourceIndex] as DataGridViewImageAndTextCell).StringValue;
                    string datasetName = (row.Cells[this.m_columnDatasetIndex] as DataGridViewImageAndTextCell).StringValue;
                    Dataset dataset = Application.ActiveApplication.Workspace.Datasources[datasourceName].Datasets[datasetName];
                    m_rasterMosaicSetting.SourceDatasets.Add(dataset);
                }

                // Progress is reported through the static Stepped event; it is detached in
                // finally, so a failed run does not leave this form subscribed.
                RasterMosaic.Stepped += RasterMosaic_Stepped;
                {
                    // Image tolerance is a gray level 0..255 turned into an OLE color; Grid
                    // tolerance is passed as typed. Example: Image tolerance 10 becomes ToOle of
                    // RGB(10,10,10), 10 + 10*256 + 10*65536 = 657930.
                    double tolerance = 0;
                    if (mosaicSetting.SourceDatasetType == DatasetType.Image)
                    {
                        tolerance = GetColorTolerance((int)this.m_numericTextBoxIgnoreTolerance.Value);
                    }
                    else if (mosaicSetting.SourceDatasetType == DatasetType.Grid)
                    {
                        tolerance = m_numericTextBoxIgnoreTolerance.Value;
                    }

                    // Every parameter comes from the settings object filled by the handlers, plus
                    // the tolerance computed above.
                    Dataset resultDataset = SuperMap.Analyst.SpatialAnalyst.RasterMosaic.Mosaic(m_rasterMosaicSetting.SourceDatasets.ToArray(),
                        m_rasterMosaicSetting.BackOrNoValue, tolerance, 
                        m_rasterMosaicSetting.RasterJoinMethod, 
                        m_rasterMosaicSetting.RasterJoinPixelFormatType, 
                        m_rasterMosaicSetting.CellSize, m_rasterMosaicSetting.EncodeType,
                        m_rasterMosaicSetting.ValidRect, m_rasterMosaicSetting.TargetDatasource, m_rasterMosaicSetting.TargetDatasetName);

					// A null result counts as failure; a pyramid that fails to build is only
					// reported, and the run still counts as a success.
					if (resultDataset != null)
					{
						if (mosaicSetting.BuildResultPyramid)
						{
							if (resultDataset.Type == DatasetType.Grid)
							{

								if ((resultDataset as DatasetGrid).BuildPyramid())
								{
									Application.ActiveApplication.Output.Output(
										string.Format(Desktop.Properties.DataProcessResources.String_BuildPyramidResultMessage_Success, mosaicSetting.TargetDatasetName));
								}
								else
								{
									Application.ActiveApplication.Output.Output(
										string.Format(Desktop.Properties.DataProcessResources.String_BuildPyramidResultMessage_Fail, mosaicSetting.TargetDatasetName));
								}
							}
							else if (resultDataset.Type == DatasetType.Image)
							{

								if ((resultDataset as DatasetImage).BuildPyramid())
								{
									Application.ActiveApplication.Output.Output(
										string.Format(Desktop.Properties.DataProcessResources.String_BuildPyramidResultMessage_Success, mosaicSetting.TargetDatasetName));
								}
								else
								{
									Application.ActiveApplication.Output.Output(
										string.Format(Desktop.Properties.DataProcessResources.String_BuildPyramidResultMessage_Fail, mosaicSetting.TargetDatasetName));
								}
							}
						}

						succeeded = true;
					}
                }              
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged with the function ID and the method returns false.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RasterMosaic);
            }
            finally
            {
                RasterMosaic.Stepped -= RasterMosaic_Stepped;
            }
            return succeeded;
        }

         /// <summary>
        /// 影像镶嵌进度事件
        /// </summary>
        private void RasterMosaic_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // Forwards the message, percent and remaining time to the progress form.
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(Text, e.Message, e.Percent, e.RemainTime);
                }
                // Setting e.Cancel stops the mosaic when the user cancels or when no progress form
                // exists.
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 往格网里添加数据集。
        /// </summary>
        private void LoadDatasetType(DatasetType type)
        {
            try
            {
                // Only Grid or Image are loaded; Tabular from GetActiveDatasetType adds nothing.
                if (type != DatasetType.Grid && type != DatasetType.Image)
                    return;
                foreach (Dataset activeDataset in Application.ActiveDatasets)
                {
                    // Adds each active dataset of the given type as a row, numbered by the running
                    // row count.
                    if (activeDataset.Type == type)
                    {
                        int newRowIndex = m_dataGridView.Rows.Add();

                        int datasourceImageIndex = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(activeDataset.Datasource.EngineType);
                        int datasetImageIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(activeDataset.Type);

                        this.m_dataGridView[m_columnIndex.Index, newRowIndex].Value = this.m_dataGridView.Rows.Count.ToString();
                        (this.m_dataGridView[this.m_columnDatasource.Index, newRowIndex] as DataGridViewImageAndTextCell).StringValue = activeDataset.Datasource.Alias;
                        (this.m_dataGridView[this.m_columnDataset.Index, newRowIndex] as DataGridViewImageAndTextCell).StringValue = activeDataset.Name;
                        (this.m_dataGridView[this.m_columnDatasource.Index, newRowIndex] as DataGridViewImageAndTextCell).ImageValue = m_datasourceImageList.Images[datasourceImageIndex];
                        (this.m_dataGridView[this.m_columnDataset.Index, newRowIndex] as DataGridViewImageAndTextCell).ImageValue = m_datasetImageList.Images[datasetImageIndex];
                    }
                }

                // Sets the toolbar text to the type's display name so the toolbar combo box shows
                // the loaded type.
                if (type == DatasetType.Grid)
                {
                    m_toolStripComboBoxDatasetType.Text = Desktop.Properties.DataProcessResources.String_RasterType_Grid;
                }
                else if (type == DatasetType.Image)
                {
                    m_toolStripComboBoxDatasetType.Text = Desktop.Properties.DataProcessResources.String_RasterType_Image;
                }
            }

            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private RasterJoinPixelFormat GetFirstDatasetPixelFormat()
        {
            // Gives RJPMono when the grid is empty. Otherwise the first row's dataset gives its
            // pixel format (a grid's PixelFormat or an image's band 0; an image with no bands
            // keeps UBit1), converted by numeric value: the PixelFormat's integer becomes the
            // RasterJoinPixelFormat with the same integer.
            RasterJoinPixelFormat firstDatasetPixelFormat = RasterJoinPixelFormat.RJPMono;
            try
            {
                if (this.m_dataGridView.RowCount > 0)
                {
                    DataGridViewRow getPixelFormatRow = this.m_dataGridView.Rows[0];
                    Dataset firstDataset = Application.ActiveApplication.Workspace.Datasources[(getPixelFormatRow.Cells[this.m_columnDatasourceIndex] as DataGridViewImageAndTextCell).StringValue].Datasets[(getPixelFormatRow.Cells[this.m_columnDatasetIndex] as DataGridViewImageAndTextCell).StringValue];

                    PixelFormat firstPixelFormatTemp = PixelFormat.UBit1;

                    if (firstDataset.Type == DatasetType.Grid)
                    {
                        DatasetGrid dataset = firstDataset as DatasetGrid;
                        firstPixelFormatTemp = dataset.PixelFormat;
                    }
                    else if (firstDataset.Type == DatasetType.Image)
                    {
                        DatasetImage dataset = firstDataset as DatasetImage;
                        if (dataset.BandCount > 0)
                        {
                            firstPixelFormatTemp = dataset.GetPixelFormat(0);
                        }
                    }

                    int firstPixelFormat = (int)firstPixelFormatTemp;
                    firstDatasetPixelFormat = (RasterJoinPixelFormat)firstPixelFormat;

                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return firstDatasetPixelFormat;
        }

        private RasterJoinPixelFormat GetLastDatasetPixelFormat()
        {
            // Same as GetFirstDatasetPixelFormat but reads the last row.
            RasterJoinPixelFormat lastDatasetPixelFormat = RasterJoinPixelFormat.RJPMono;
            try
            {
                if (this.m_dataGridView.RowCount > 0)
                {
                    DataGridViewRow getPixelFormatRow = this.m_dataGridView.Rows[this.m_dataGridView.RowCount - 1];
                    Dataset lastDataset = Application.ActiveApplication.Workspace.Datasources[(getPixelFormatRow.Cells[this.m_columnDatasourceIndex] as DataGridViewImageAndTextCell).StringValue].Datasets[(getPixelFormatRow.Cells[this.m_columnDatasetIndex] as DataGridViewImageAndTextCell).StringValue];

                    PixelFormat lastPixelFormatTemp = PixelFormat.UBit1;

                    if (lastDataset.Type == DatasetType.Grid)
                    {
                        DatasetGrid dataset = lastDataset as DatasetGrid;
                        lastPixelFormatTemp = dataset.PixelFormat;
                    }
                    else if (lastDataset.Type == DatasetType.Image)
                    {
                        DatasetImage dataset = lastDataset as DatasetImage;
                        if (dataset.BandCount > 0)
                        {
                            lastPixelFormatTemp = dataset.GetPixelFormat(0);
                        }
                    }

                    int lastPixelFormat = (int)lastPixelFormatTemp;
                    lastDatasetPixelFormat = (RasterJoinPixelFormat)lastPixelFormat;

                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return lastDatasetPixelFormat;
        }

        private RasterJoinPixelFormat GetMaxPixelFormat()
        {
            // Scans every row and keeps the PixelFormat with the largest integer value, starting
            // from UBit1; image datasets without bands are skipped. The result is converted to
            // RasterJoinPixelFormat by numeric value.
            RasterJoinPixelFormat maxPixelFormat = RasterJoinPixelFormat.RJPMono;
            try
            {
                if (this.m_dataGridView.RowCount > 0)
                {
                    PixelFormat pixelFormatTemp = PixelFormat.UBit1;

                    // Rows are read as the type held in the settings, which is the type all rows
                    // share.
                    if (m_rasterMosaicSetting.SourceDatasetType == DatasetType.Grid)
                    {
                        foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                        {

                            Dataset dataset = Application.ActiveApplication.Workspace.Datasources[(row.Cells[this.m_columnDatasourceIndex] as DataGridViewImageAndTextCell).StringValue].Datasets[(row.Cells[this.m_columnDatasetIndex] as DataGridViewImageAndTextCell).StringValue];
                            DatasetGrid datasetGrid = dataset as DatasetGrid;
                            if ((int)datasetGrid.PixelFormat > (int)pixelFormatTemp)
                            {
                                pixelFormatTemp = datasetGrid.PixelFormat;
                            }
                        }
                    }
                    else if (m_rasterMosaicSetting.SourceDatasetType == DatasetType.Image)
                    {
                        foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                        {
                            Dataset dataset = Application.ActiveApplication.Workspace.Datasources[(row.Cells[this.m_columnDatasourceIndex] as DataGridViewImageAndTextCell).StringValue].Datasets[(row.Cells[this.m_columnDatasetIndex] as DataGridViewImageAndTextCell).StringValue];
                            DatasetImage datasetImage = dataset as DatasetImage;
                            if (datasetImage.BandCount > 0)
                            {
                                PixelFormat pixelFormat = datasetImage.GetPixelFormat(0);
                                if ((int)pixelFormat > (int)pixelFormatTemp)
                                {
                                    pixelFormatTemp = pixelFormat;
                                }
                            }
                        }
                    }

                    int maxPixelFormatTemp = (int)pixelFormatTemp;
                    maxPixelFormat = (RasterJoinPixelFormat)maxPixelFormatTemp;

                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return maxPixelFormat;
        }

        private RasterJoinPixelFormat GetMinPixelFormat()
        {
            // Mirror of GetMaxPixelFormat: starts from PixelFormat.Double and keeps the smallest
            // integer value found.
            RasterJoinPixelFormat minPixelFormat = RasterJoinPixelFormat.RJPMono;
            try
            {
                if (this.m_dataGridView.RowCount > 0)
                {
                    PixelFormat pixelFormatTemp = PixelFormat.Double;

                    if (m_rasterMosaicSetting.SourceDatasetType == DatasetType.Grid)
                    {
                        foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                        {

                            Dataset dataset = Application.ActiveApplication.Workspace.Datasources[(row.Cells[this.m_columnDatasourceIndex] as DataGridViewImageAndTextCell).StringValue].Datasets[(row.Cells[this.m_columnDatasetIndex] as DataGridViewImageAndTextCell).StringValue];
                            DatasetGrid datasetGrid = dataset as DatasetGrid;
                            if ((int)datasetGrid.PixelFormat < (int)pixelFormatTemp)
                            {
                                pixelFormatTemp = datasetGrid.PixelFormat;
                            }
                        }
                    }
                    else if (m_rasterMosaicSetting.SourceDatasetType == DatasetType.Image)
                    {
                        foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                        {
                            Dataset dataset = Application.ActiveApplication.Workspace.Datasources[(row.Cells[this.m_columnDatasourceIndex] as DataGridViewImageAndTextCell).StringValue].Datasets[(row.Cells[this.m_columnDatasetIndex] as DataGridViewImageAndTextCell).StringValue];
                            DatasetImage datasetImage = dataset as DatasetImage;
                            if (datasetImage.BandCount > 0)
                            {
                                PixelFormat pixelFormat = datasetImage.GetPixelFormat(0);
                                if ((int)pixelFormat < (int)pixelFormatTemp)
                                {
                                    pixelFormatTemp = pixelFormat;
                                }
                            }
                        }
                    }

                    int minPixelFormatTemp = (int)pixelFormatTemp;
                    minPixelFormat = (RasterJoinPixelFormat)minPixelFormatTemp;

                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return minPixelFormat;
        }

        private RasterJoinPixelFormat GetMajorPixelFormat()
        {
            // Finds the most frequent pixel format among the rows, converted by numeric value like
            // the other rule getters.
            RasterJoinPixelFormat majorPixelFormat = RasterJoinPixelFormat.RJPMono;
            PixelFormat majorPixelFormatTemp = PixelFormat.UBit1;
            try
            {
                if (this.m_dataGridView.RowCount > 0)
                {
                    List<PixelFormat> tempPixelFormatList = new List<PixelFormat>();

                    if (m_rasterMosaicSetting.SourceDatasetType == DatasetType.Grid)
                    {
                        foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                        {

                            Dataset dataset = Application.ActiveApplication.Workspace.Datasources[(row.Cells[this.m_columnDatasourceIndex] as DataGridViewImageAndTextCell).StringValue].Datasets[(row.Cells[this.m_columnDatasetIndex] as DataGridViewImageAndTextCell).StringValue];
                            DatasetGrid datasetGrid = dataset as DatasetGrid;
                            tempPixelFormatList.Add(datasetGrid.PixelFormat);
                        }
                    }
                    else if (m_rasterMosaicSetting.SourceDatasetType == DatasetType.Image)
                    {
                        foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                        {
                            Dataset dataset = Application.ActiveApplication.Workspace.Datasources[(row.Cells[this.m_columnDatasourceIndex] as DataGridViewImageAndTextCell).StringValue].Datasets[(row.Cells[this.m_columnDatasetIndex] as DataGridViewImageAndTextCell).StringValue];
                            DatasetImage datasetImage = dataset as DatasetImage;
                            if (datasetImage.BandCount > 0)
                            {
                                PixelFormat pixelFormat = datasetImage.GetPixelFormat(0);
                                tempPixelFormatList.Add(pixelFormat);
                            }
                        }
                    }
                    // Each pass takes the first remaining format, removes all equal entries
                    // scanning from the end so RemoveAt does not shift unvisited items, and keeps
                    // it if its count beats the best so far; ties keep the earlier format. The
                    // loop ends once the entries left cannot beat the best count. Example A B A B
                    // C: A counts 2, B also 2 which is not more, one C is left and cannot beat 2,
                    // so A wins.
                    int sameCount = 0;
                    int maxSameCount = 0;
                    int listCount = tempPixelFormatList.Count;
                    PixelFormat temPixelFormat = PixelFormat.UBit1;
                    while (tempPixelFormatList.Count > maxSameCount)
                    {
                        temPixelFormat = tempPixelFormatList[0];
                        listCount = tempPixelFormatList.Count;
                        for (int i = listCount - 1; i >= 0; i--)
                        {
                            PixelFormat currentPixelFormat = tempPixelFormatList[i];
                            if (currentPixelFormat == temPixelFormat)
                            {
                                sameCount++;
                                tempPixelFormatList.RemoveAt(i);
                            }
                        }
                        if (sameCount > maxSameCount)
                        {
                            majorPixelFormatTemp = temPixelFormat;
                            maxSameCount = sameCount;
                        }
                        sameCount = 0;
                    }


                    // An empty list leaves UBit1, converted like the counted result.
                    int majorPixelFormatTemp1 = (int)majorPixelFormatTemp;
                    majorPixelFormat = (RasterJoinPixelFormat)majorPixelFormatTemp1;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return majorPixelFormat;
        }

        private void SetCustomizePixelFormatComboBox()
        {
            try
            {
                // Turns the selected rule into a pixel format read from the rows and selects it in
                // the customize combo box.
                RasterJoinPixelFormat selectedPixelFormat = RasterJoinPixelFormat.RJPMono;
                RasterJoinPixelFormat rasterJoinPixelFormatType = (RasterJoinPixelFormat)((ComboBoxItem)m_uiComboBoxRasterJoinPixelFormatType.SelectedItem).Data;


                switch (rasterJoinPixelFormatType)
                {
                    case RasterJoinPixelFormat.RJPFirst:
                        selectedPixelFormat = GetFirstDatasetPixelFormat();
                        break;
                    case RasterJoinPixelFormat.RJPLast:
                        selectedPixelFormat = GetLastDatasetPixelFormat();
                        break;
                    case RasterJoinPixelFormat.RJPMax:
                        selectedPixelFormat = GetMaxPixelFormat();
                        break;
                    case RasterJoinPixelFormat.RJPMin:
                        selectedPixelFormat = GetMinPixelFormat();
                        break;
                    case RasterJoinPixelFormat.RJPMajority:
                        selectedPixelFormat = GetMajorPixelFormat();
                        break;
                    default:
                        break;
                }

                DatasetType selectDatasetType = (DatasetType)((ComboBoxItem)m_toolStripComboBoxDatasetType.SelectedItem).Data;

                // The Image list has no float or double entries, so those results become RJPRGB.
                if (selectDatasetType == DatasetType.Image)
                {
                    if (selectedPixelFormat == RasterJoinPixelFormat.RJPFloat || selectedPixelFormat == RasterJoinPixelFormat.RJPDouble)
                    {
                        selectedPixelFormat = RasterJoinPixelFormat.RJPRGB;
                    }
                }

                // A result not in the current list leaves the selection unchanged. A new index
                // fires the customize handler once Load has attached it, which stores the format
                // and rebuilds the encode list.
                if (m_customizePixelFormatList.Contains(selectedPixelFormat))
                {
                    this.m_uiComboBoxCustomizePixelFormat.SelectedIndex = m_customizePixelFormatList.IndexOf(selectedPixelFormat);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void UpdateIgnoreOrColorControl(DatasetType type)
        {
            try
            {
                // The no-value and ignore color labels share one position in the layout, so
                // exactly one pair is visible.
                if (type == DatasetType.Grid)
                {
                    this.m_colorButtonIgnoreBackColor.Enabled = false;
                    this.m_uiLabelIgnoreBackColor.Visible = false;
                    this.m_colorButtonIgnoreBackColor.Visible = false;

                    this.m_numericTextBoxNoValue.Enabled = true;
                    this.m_numericTextBoxNoValue.Visible = true;
                    this.m_uiLabelNoValue.Visible = true;
                }
                else if (type == DatasetType.Image)
                {
                    this.m_colorButtonIgnoreBackColor.Enabled = true;
                    this.m_uiLabelIgnoreBackColor.Visible = true;
                    this.m_colorButtonIgnoreBackColor.Visible = true;

                    this.m_numericTextBoxNoValue.Enabled = false;
                    this.m_numericTextBoxNoValue.Visible = false;
                    this.m_uiLabelNoValue.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private int GetColorTolerance(int value)
        {
            // A gray level 0..255 becomes an OLE color with equal red, green and blue; any value
            // outside the range gives 0. Example: 255 gives 255 + 255*256 + 255*65536 = 16777215.
            int bkTransparentColorValue = 0;
            try
            {
                if (value >= 0 && value <= 255)
                {
                    Color bkTransparentValue = Color.FromArgb(value, value, value);
                    bkTransparentColorValue = System.Drawing.ColorTranslator.ToOle(bkTransparentValue);
                }
               
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return bkTransparentColorValue;
        }

        private void SetBackColorOrNoValueRange(DatasetType datasetType)
        {
            try
            {
                // Switching to Image: the current tolerance is turned into an integer gray level,
                // and the box becomes an integer box limited to 0..255.
                if (datasetType == DatasetType.Image)
                {
                    int bkTransparentColor = 0;
                    TextBoxNumeric.NumericType type = m_numericTextBoxIgnoreTolerance.ValueType;

                    if (type == TextBoxNumeric.NumericType.Int)
                    {
                        bkTransparentColor = (int)m_numericTextBoxIgnoreTolerance.Value;
                    }
                    else if (type == TextBoxNumeric.NumericType.Double)
                    {
                        // Example: 12.7 becomes 13 through Convert.ToInt32, while 300 becomes 0.
                        if(m_numericTextBoxIgnoreTolerance.Value > 255 || m_numericTextBoxIgnoreTolerance.Value < 0)
                        {
                            bkTransparentColor = 0;
                        }
                        else
                        {
                            bkTransparentColor = Convert.ToInt32(m_numericTextBoxIgnoreTolerance.Value);
                        }
                    }
                    else
                    {
                        bkTransparentColor = Convert.ToInt32(m_numericTextBoxIgnoreTolerance.Value);
                    }

                    m_numericTextBoxIgnoreTolerance.ValueType = TextBoxNumeric.NumericType.Int;
                    m_numericTextBoxIgnoreTolerance.MinValue = 0;
                    m_numericTextBoxIgnoreTolerance.MaxValue = 255;
                    m_numericTextBoxIgnoreTolerance.Text = bkTransparentColor.ToString();
                }
                else if (datasetType == DatasetType.Grid)
                {
                    // Switching to Grid: the box accepts any non-negative double, and the current
                    // value is written back after the type change.
                    m_numericTextBoxIgnoreTolerance.ValueType = TextBoxNumeric.NumericType.Double;
                    m_numericTextBoxIgnoreTolerance.MinValue = 0;
                    m_numericTextBoxIgnoreTolerance.MaxValue = double.MaxValue;
                    m_numericTextBoxIgnoreTolerance.Value = m_numericTextBoxIgnoreTolerance.Value;
                }
               
            }
            catch
            {
            }
        }
        #endregion
    }
}
