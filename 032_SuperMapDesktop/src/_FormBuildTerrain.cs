/*
 * Runs a modal Windows Forms dialog that builds a DEM grid through TerrainBuilder.BuildTerrain.
 * Its inputs are point and line vector datasets, each with an elevation field, plus optional lake,
 * clip and erase region datasets. The chosen datasets live in two parallel list pairs:
 * m_pointDatasets with m_pointAltituteFields, and m_lineDatasets with m_lineAltituteFields. After
 * every add or delete the grid is cleared and refilled from these lists, and each row's Tag points
 * back at its dataset. Each control handler copies its value into a matching m_ field and reruns
 * the Set...Enabled helpers, while the cell size, row and column counts and size estimate come
 * from the union bounds of all inputs. OK runs DoBuild on a progress form, which rebuilds the
 * field lists from the grid, fills a TerrainBuilderParameter and reports progress and cancellation
 * through the static Stepped event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The m_ fields hold the build parameters as they stand. Control handlers keep them current,
    /// and ConstructParameter copies them into the TerrainBuilderParameter.
    /// </summary>
    internal class _FormBuildTerrain : UIForm
    {
        /// <summary>
        /// True while m_dataGridViewSourceData_DoubleClick is attached to the grid's DoubleClick.
        /// It starts true because InitializeComponent attaches it. CurrentCellChanged checks it so
        /// the handler is never added twice, which would open the browse dialog twice per
        /// double-click, and never removed when it is not attached.
        /// </summary>
        private bool m_isRegistorDoubleClick;

        /// <summary>
        /// Target datasource for the new grid. It follows the result datasource combo and is passed
        /// straight to BuildTerrain.
        /// </summary>
        private Datasource m_resultDatasource;
        /// <summary>
        /// Line inputs in the order they were added. Entry i pairs with m_lineAltituteFields[i],
        /// and every add and remove changes both lists together to keep that pairing.
        /// </summary>
        private List<DatasetVector> m_lineDatasets;
        /// <summary>
        /// Point inputs in the order they were added. Entry i pairs with m_pointAltituteFields[i],
        /// kept aligned the same way as the line lists.
        /// </summary>
        private List<DatasetVector> m_pointDatasets;
        /// <summary>
        /// Optional region dataset taken from the lake dataset combo. It is null when the blank
        /// entry is chosen.
        /// </summary>
        private DatasetVector m_lakeDataset;
        /// <summary>
        /// Optional region dataset from the clip combo. It is passed to the parameter as it stands,
        /// null included.
        /// </summary>
        private DatasetVector m_clipDataset;
        /// <summary>
        /// Optional region dataset from the erase combo. Its combos are only enabled for TIN, but
        /// the field is passed to the parameter whatever the interpolation type.
        /// </summary>
        private DatasetVector m_eraseDataset;
        /// <summary>
        /// Elevation field names for m_lineDatasets, in the same order. ConstructParameter rebuilds
        /// this list from the grid before it is used.
        /// </summary>
        private List<string> m_lineAltituteFields;
        /// <summary>
        /// Elevation field names for m_pointDatasets, in the same order as that list.
        /// </summary>
        private List<string> m_pointAltituteFields;
        /// <summary>
        /// Elevation field for the lake dataset, read from the lake field combo. It stays null
        /// until a field is selected.
        /// </summary>
        private string m_lakeAltituteField;

        /// <summary>
        /// Name of the grid to create. It defaults to "DatasetDEM", and m_textBoxResultDataset
        /// checks it against the result datasource; an error there disables OK.
        /// </summary>
        private string m_resultDataset;
        /// <summary>
        /// Resample tolerance. The box is only enabled for TIN with line inputs, yet the value is
        /// always copied into the parameter.
        /// </summary>
        private double m_resampleLen;
        /// <summary>
        /// Vertical scale factor sent to the builder. It defaults to 1.0.
        /// </summary>
        private double m_zfactor;
        /// <summary>
        /// Output cell size in map units. Anything below 1e-10 counts as unset and is replaced by
        /// the input bounds' diagonal divided by 500.
        /// </summary>
        private double m_cellSize;
        private EncodeType m_encodeType;
        private TerrainInterpolateType m_interpolateType;
        /// <summary>
        /// Output pixel format. It also sets the bits per cell used in the size estimate.
        /// </summary>
        private PixelFormat m_pixelFormat;
        private TerrainStatisticType m_statisticType;
        private bool m_isProcessFlatArea;

        /// <summary>
        /// Grid columns are created in code rather than in InitializeComponent. Cells are found by
        /// column Name ("SerialColumn", "DatasetColumn", "DatasourceColumn", "FieldColumn"), so the
        /// display order can change without breaking those lookups.
        /// </summary>
        private DataGridViewTextBoxColumn m_serialColumn;
        private DataGridViewImageAndTextColumn m_datasourceColumn;
        private DataGridViewImageAndTextColumn m_datasetColumn;
        /// <summary>
        /// Per-row combo of numeric field names. Its value is read back as that dataset's elevation
        /// field.
        /// </summary>
        private DataGridViewComboBoxColumn m_fieldColumn;
        /// <summary>
        /// Filled in InitializeImageList. FillRowByDataset indexes into both image lists, so they
        /// must be set before the grid is first filled.
        /// </summary>
        private ImageList m_datasourceImageList;
        private ImageList m_datasetImageList;
        /// <summary>
        /// Created on first use and then reused, so later opens show the same browse dialog with
        /// its point/line filter already set.
        /// </summary>
        private FormDatasetBrowse m_formDatasetBrowse;
        /// <summary>
        /// Progress form of the build in progress. TerrainBuilder_Stepped reads it both to show
        /// progress and to detect a cancel request.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;

        private System.ComponentModel.IContainer components = null;
        private UIGroupBox m_groupBoxResultData;
        private System.Windows.Forms.Label m_labelResultDataset;
        private System.Windows.Forms.Label m_labelResultDatsource;
        private UIGroupBox m_groupBoxSetting;
        private System.Windows.Forms.Label m_labelInterpolateType;
        private System.Windows.Forms.Label m_labelEncodeType;
        private System.Windows.Forms.Label m_labelPixelFormat;
        private TextBoxDatasetName m_textBoxResultDataset;
        private System.Windows.Forms.Label m_labelStatisticType;
        private TextBoxNumeric m_textBoxResampleLength;
        private System.Windows.Forms.Label m_labelResampleLength;
        private TextBoxNumeric m_textBoxZFactor;
        private System.Windows.Forms.Label m_labelZFactor;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private System.Windows.Forms.Label m_labelClipDatasource;
        private ComboBoxDatasource m_comboBoxClipDatasource;
        private System.Windows.Forms.Label m_labelClipDataset;
        private ComboBoxDataset m_comboBoxClipDataset;
        private System.Windows.Forms.Label m_labelEraseDatasource;
        private ComboBoxDatasource m_comboBoxEraseDatasource;
        private System.Windows.Forms.Label m_labelEraseDataset;
        private ComboBoxDataset m_comboBoxEraseDataset;
        private UIGroupBox m_groupBoxEdgeData;
        private System.Windows.Forms.Label m_labelLakeDatasource;
        private ComboBoxDatasource m_comboBoxLakeDatasource;
        private System.Windows.Forms.Label m_labelLakeDataset;
        private ComboBoxDataset m_comboBoxLakeDataset;
        private System.Windows.Forms.Label m_labelLakeFieldName;
        private UIGroupBox m_groupBoxLakeData;
        private UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddDatasets;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInverse;
        private UITextBox m_textBoxColumnsCount;
        private UILabel m_labelColumnsCount;
        private UITextBox m_textBoxRowsCount;
        private UILabel m_labelRowsCount;
        private TextBoxNumeric m_textBoxCellSize;
        private UILabel m_labelCellSize;
        private UITabControl m_tabControlSetting;
        private UITabPage m_tabPageSetting;
        private UITabPage m_tabPageAdditionalData;
        private ComboBoxInterpolateType m_comboBoxInterpolateType;
        private ComboBoxPixelFormat m_comboBoxPixelFormat;
        private ComboBoxEncodeType m_comboBoxEncodeType;
        private ComboBoxTerrainStatisticType m_comboBoxStatisticType;
        private ComboBoxAltitudeFiled m_comboBoxLakeFieldName;
        private System.Windows.Forms.DataGridView m_dataGridViewSourceData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private UITextBox m_textBoxSizeOf;
        private UILabel m_labelSizeOf;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        private UICheckBox m_checkBoxProcessFlatArea;

        /// <summary>
        /// Creates the controls, then adds the grid columns, then creates the four empty lists. The
        /// lists must exist before OnLoad, because InitialiezeByActiveDataset adds to them there.
        /// </summary>
        public _FormBuildTerrain()
        {
            try
            {
                InitializeComponent();
                // Must follow InitializeComponent, which creates m_dataGridViewSourceData.
                InitializeDataGridView();
                this.m_lineDatasets = new List<DatasetVector>();
                this.m_pointDatasets = new List<DatasetVector>();
                this.m_lineAltituteFields = new List<string>();
                this.m_pointAltituteFields = new List<string>();
                this.m_isRegistorDoubleClick = true;
                // Limits the encoding choices offered for the result grid to these three types.
                this.m_comboBoxEncodeType.SupportedEncodeTypes = new EncodeType[] { EncodeType.None, EncodeType.SGL, EncodeType.LZW };
            }
            catch (Exception ex)
            {
                // Each handler in this form catches exceptions and writes the stack trace to the
                // application output, so a failure is logged and the dialog stays open.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region OnLoad

        /// <summary>
        /// The order of these calls matters. Resources name the columns, image lists must exist
        /// before the grid is filled, and parameter fields (including preloaded datasets) must be
        /// set before InitializeControlValue pushes them into controls. The enabled-state helpers
        /// run last so they see the final state.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                InitializeResources();
                InitializeImageList();
                InitializeParameterValue();
                InitializeControlValue();
                this.SetTextBoxResampleLenEnabled();
                this.SetToolStripButtonEnabled();
                this.SetEraseDataEnabled();
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion OnLoad

        #region 控件初始化

        /// <summary>
        /// Builds the serial, dataset, datasource and field columns. The serial column is read-only
        /// and only as wide as its header; the other three share the remaining width.
        /// </summary>
        private void InitializeDataGridView()
        {
            this.m_serialColumn = new DataGridViewTextBoxColumn();
            this.m_serialColumn.ReadOnly = true;
            this.m_serialColumn.Name = "SerialColumn";
            this.m_serialColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_serialColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_serialColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.m_datasourceColumn = new DataGridViewImageAndTextColumn();
            this.m_datasourceColumn.Name = "DatasourceColumn";
            this.m_datasourceColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_datasetColumn = new DataGridViewImageAndTextColumn();
            this.m_datasetColumn.Name = "DatasetColumn";
            this.m_datasetColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_fieldColumn = new DataGridViewComboBoxColumn();
            this.m_fieldColumn.Name = "FieldColumn";
            // Field cells are drawn as plain text, without a drop-down button, until a cell is
            // edited.
            this.m_fieldColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_fieldColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // The dataset column is added before the datasource column, so it shows to the left of
            // it.
            this.m_dataGridViewSourceData.Columns.AddRange(new DataGridViewColumn[] { m_serialColumn, m_datasetColumn, m_datasourceColumn, m_fieldColumn });
        }

        /// <summary>
        /// Sets localised text on every visible control and column header, replacing the
        /// placeholder texts from InitializeComponent.
        /// </summary>
        private void InitializeResources()
        {
            this.m_toolStripButtonAddDatasets.Image = Properties.Resources.Image_ToolButton_Add;
            this.m_toolStripButtonDelete.Image = Properties.Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonSelectInverse.Image = Properties.Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripButtonAddDatasets.Text = Properties.Resources.String_ToolBar_Add;
            this.m_toolStripButtonDelete.Text = Properties.Resources.String_ToolBar_Delete;
            this.m_toolStripButtonSelectAll.Text = DataProcessResources.String_SelectAll;
            this.m_toolStripButtonSelectInverse.Text = Properties.Resources.String_ToolBar_SelectInverse;
            this.m_checkBoxProcessFlatArea.Text = DataProcessResources.String_ProcessFlatArea;
            this.Text = DataProcessResources.String_Form_BuildTerrain;
            this.m_serialColumn.HeaderText = Properties.Resources.String_ColumnHeader_Index;
            this.m_datasourceColumn.HeaderText = Properties.Resources.String_ColumnHeader_Datasource;
            this.m_datasetColumn.HeaderText = Properties.Resources.String_ColumnHeader_Dataset;
            this.m_fieldColumn.HeaderText = DataProcessResources.String_ColumnHeader_AltituteField;
            this.m_tabPageSetting.Text = DataProcessResources.String_TabPageText_Setting;
            this.m_groupBoxSetting.Text = DataProcessResources.String_GroupBox_ParameterSetting_Base;
            this.m_labelInterpolateType.Text = DataProcessResources.String_Label_InterpolateType;
            this.m_labelResampleLength.Text = DataProcessResources.String_Resample_Tolerance;
            this.m_labelStatisticType.Text = DataProcessResources.String_Label_TerrainStatisticType;
            this.m_labelZFactor.Text = DataProcessResources.String_Label_ZFactor;
            this.m_groupBoxResultData.Text = Properties.Resources.String_GroupBox_ResultData;
            this.m_labelResultDatsource.Text = Properties.Resources.String_Label_Datasource;
            this.m_labelResultDataset.Text = Properties.Resources.String_Label_Dataset;
            this.m_labelCellSize.Text = Properties.Resources.String_Label_Resolution;
            this.m_labelRowsCount.Text = Properties.Resources.String_Label_RowNum;
            this.m_labelColumnsCount.Text = Properties.Resources.String_Label_ColumnNum;
            this.m_labelSizeOf.Text = DataProcessResources.String_Label_SizeOf;
            this.m_labelEncodeType.Text = Properties.Resources.String_Label_EncodeType;
            this.m_labelPixelFormat.Text = Properties.Resources.String_Label_PixelFormat;
            this.m_tabPageAdditionalData.Text = DataProcessResources.String_TabPage_AdditionalData;
            this.m_groupBoxLakeData.Text = DataProcessResources.String_BuildTerrain_LakeData;
            this.m_labelLakeDatasource.Text = Properties.Resources.String_Label_Datasource;
            this.m_labelLakeDataset.Text = Properties.Resources.String_Label_Dataset;
            this.m_labelLakeFieldName.Text = DataProcessResources.String_BuildLake_LakeField;
            this.m_groupBoxEdgeData.Text = DataProcessResources.String_GroupBox_EdgeData;
            this.m_labelClipDatasource.Text = DataProcessResources.String_Label_ClipDatasource;
            this.m_labelClipDataset.Text = DataProcessResources.String_Label_ClipDataset;
            this.m_labelEraseDatasource.Text = DataProcessResources.String_Label_EraseDatasource;
            this.m_labelEraseDataset.Text = DataProcessResources.String_Label_EraseDataset;
            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
        }

        private void InitializeImageList()
        {
            // Icons are later picked by index from these lists, using the dataset type or the
            // datasource engine type.
            this.m_datasetImageList = UI.CommonToolkit.ImageWrap.DatasetTypeImageList;
            this.m_datasourceImageList = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList;
        }

        private void InitializeParameterValue()
        {
            // Runs first so the datasets selected in the workspace are preloaded, each with an
            // automatically picked elevation field.
            InitialiezeByActiveDataset();
            this.m_interpolateType = TerrainInterpolateType.IDW;
            this.m_statisticType = TerrainStatisticType.Unique;
            this.m_resampleLen = 0.00;
            this.m_zfactor = 1.0;
            this.m_isProcessFlatArea = false;
            // The combo may have no selection yet, leaving this null. InitializeControlValue then
            // selects index 0, and the SelectedIndexChanged handler refreshes this field.
            this.m_resultDatasource = m_comboBoxResultDatasource.SelectedDatasource;
            this.m_resultDataset = "DatasetDEM";
            this.m_encodeType = EncodeType.None;
            this.m_pixelFormat = PixelFormat.Single;
            this.m_cellSize = 0.00;
            this.m_lakeDataset = null;
            this.m_lakeAltituteField = null;
            this.m_clipDataset = null;
            this.m_eraseDataset = null;
        }

        /// <summary>
        /// Pushes the default field values into the controls and sets up the three optional region
        /// dataset combos. The grid is filled with any preloaded datasets.
        /// </summary>
        private void InitializeControlValue()
        {
            this.m_comboBoxInterpolateType.SelectedTerrainInterpolateType = m_interpolateType;
            this.m_comboBoxStatisticType.SelectedTerrainStatisticType = m_statisticType;
            this.m_textBoxResampleLength.Value = m_resampleLen;
            this.m_textBoxZFactor.Value = m_zfactor;
            this.m_textBoxZFactor.RangeType = RangeType.None;
            this.m_checkBoxProcessFlatArea.Checked = m_isProcessFlatArea;
            // Selects the first datasource when none is selected, so a result target exists
            // whenever any datasource is open.
            if (m_comboBoxResultDatasource.Items.Count > 0 && m_comboBoxResultDatasource.SelectedDatasource == null)
            {
                this.m_comboBoxResultDatasource.SelectedIndex = 0;
            }
            this.m_textBoxResultDataset.Text = m_resultDataset;
            this.m_textBoxResultDataset.Datasoruce = m_resultDatasource;
            this.m_comboBoxEncodeType.SelectedEncodeType = m_encodeType;
            this.m_comboBoxPixelFormat.SelectedPixelFormat = m_pixelFormat;
            this.m_textBoxCellSize.MinValue = 0.00;
            this.m_textBoxCellSize.RangeType = RangeType.None;
            // Passing 0 forces the automatic cell size, the diagonal of the current input bounds
            // divided by 500.
            this.m_textBoxCellSize.Value = CalculateRealCellSize(m_cellSize);
            // Row and column counts are recomputed from m_cellSize. Even while that is still 0,
            // they fall back to the same diagonal/500 value, so they match the cell size box.
            this.SetColumnAndRowCount();
            // Must follow SetColumnAndRowCount, because the estimate is parsed from the row and
            // column boxes.
            this.SetResultSizeOf();
            if (m_comboBoxLakeDatasource.Items.Count > 0 && m_comboBoxLakeDatasource.SelectedDatasource == null)
            {
                this.m_comboBoxLakeDatasource.SelectedIndex = 0;
            }
            // With the first item empty and index 0 selected below, the lake dataset starts blank
            // and stays optional. Only region datasets are listed.
            this.m_comboBoxLakeDataset.IsFirstItemEmpty = true;
            this.m_comboBoxLakeDataset.DatasetTypes = new DatasetType[] { DatasetType.Region };
            this.m_comboBoxLakeDataset.Datasource = m_comboBoxLakeDatasource.SelectedDatasource;
            this.m_comboBoxLakeDataset.SelectedIndex = 0;
            // The lake field list follows the selected lake dataset. The cast gives null when no
            // dataset is selected.
            this.m_comboBoxLakeFieldName.SourceDataset = m_comboBoxLakeDataset.SelectedDataset as DatasetVector;
            if (m_comboBoxClipDatasource.Items.Count > 0 && m_comboBoxClipDatasource.SelectedDatasource == null)
            {
                this.m_comboBoxClipDatasource.SelectedIndex = 0;
            }
            // The clip combo uses the same blank-first, region-only setup as the lake combo.
            this.m_comboBoxClipDataset.IsFirstItemEmpty = true;
            this.m_comboBoxClipDataset.DatasetTypes = new DatasetType[] { DatasetType.Region };
            this.m_comboBoxClipDataset.Datasource = m_comboBoxClipDatasource.SelectedDatasource;
            this.m_comboBoxClipDataset.SelectedIndex = 0;
            if (m_comboBoxEraseDatasource.Items.Count > 0 && m_comboBoxEraseDatasource.SelectedDatasource == null)
            {
                this.m_comboBoxEraseDatasource.SelectedIndex = 0;
            }
            // The erase combo uses the same setup. SetEraseDataEnabled later disables it unless
            // TIN is chosen.
            this.m_comboBoxEraseDataset.IsFirstItemEmpty = true;
            this.m_comboBoxEraseDataset.DatasetTypes = new DatasetType[] { DatasetType.Region };
            this.m_comboBoxEraseDataset.Datasource = m_comboBoxEraseDatasource.SelectedDatasource;
            this.m_comboBoxEraseDataset.SelectedIndex = 0;
            // Shows the datasets preloaded from the workspace selection.
            this.UpdateDataGridView(m_lineDatasets, m_pointDatasets);
        }

        #endregion 控件初始化

        #region 控件事件

        /// <summary>
        /// All list and grid updates for an add happen inside ShowDatasetBrowseForm.
        /// </summary>
        private void m_toolStripButtonAddDatasets_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowDatasetBrowseForm();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes the selected datasets from the lists first, then rebuilds the grid from the
        /// lists so no removed dataset stays on screen. The cell size is then recomputed from the
        /// remaining bounds and the enabled states refreshed.
        /// </summary>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                this.RemoveSelectedRows();
                this.UpdateDataGridView(m_lineDatasets, m_pointDatasets);
                this.ResetCellSize();
                this.SetTextBoxResampleLenEnabled();
                this.SetToolStripButtonEnabled();
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Selects every row, so a following Delete removes all inputs.
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridViewSourceData.Rows)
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
        /// Flips each row's selection.
        /// </summary>
        private void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridViewSourceData.Rows)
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
        /// A double-click anywhere in the grid opens the browse dialog, except while the current
        /// cell is in the field column (see CurrentCellChanged).
        /// </summary>
        private void m_dataGridViewSourceData_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                this.ShowDatasetBrowseForm();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Handles deletion by the Delete key. The lists are updated while the rows and their Tags
        /// still exist. WinForms raises this event once per deleted row, and each call walks every
        /// selected row; the Contains guards in RemoveDatasetFromList make the repeated removals do
        /// nothing.
        /// </summary>
        private void m_dataGridViewSourceData_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                this.RemoveSelectedRows();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The grid has already removed the rows itself. Rebuilding it from the lists renumbers the
        /// serial column, and the cell size and enabled states are refreshed for the smaller input
        /// set.
        /// </summary>
        private void m_dataGridViewSourceData_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                this.UpdateDataGridView(m_lineDatasets, m_pointDatasets);
                this.ResetCellSize();
                this.SetTextBoxResampleLenEnabled();
                this.SetToolStripButtonEnabled();
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewSourceData_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridViewSourceData.CurrentCell != null && m_dataGridViewSourceData.CurrentCell.OwningColumn != null)
                {
                    // Double-clicking a field cell opens its combo editor. So the browse handler
                    // is detached while the current cell is in that column and attached again when
                    // the current cell moves to another column.
                    if (m_dataGridViewSourceData.CurrentCell.OwningColumn.Name == "FieldColumn")
                    {
                        if (this.m_isRegistorDoubleClick)
                        {
                            this.m_dataGridViewSourceData.DoubleClick -= m_dataGridViewSourceData_DoubleClick;
                            this.m_isRegistorDoubleClick = false;
                        }
                    }
                    else
                    {
                        if (!this.m_isRegistorDoubleClick)
                        {
                            this.m_dataGridViewSourceData.DoubleClick += m_dataGridViewSourceData_DoubleClick;
                            this.m_isRegistorDoubleClick = true;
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
        /// Copies a changed field choice into the field list matching the row's dataset type. It
        /// also fires while UpdateDataGridView sets each cell's initial value; Tag is already set
        /// by then, and the same list entry is written back unchanged.
        /// </summary>
        private void m_dataGridViewSourceData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells have index -1, so they are skipped.
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    // Only the field column holds combo cells, so edits in any other column end
                    // here.
                    DataGridViewComboBoxCell fieldCell = m_dataGridViewSourceData[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                    if (fieldCell != null)
                    {
                        // The dataset's index in its own list is the index of its field, which
                        // keeps the pairing.
                        DatasetVector dataset = m_dataGridViewSourceData.Rows[e.RowIndex].Tag as DatasetVector;
                        if (dataset.Type == DatasetType.Line)
                        {
                            int index = m_lineDatasets.IndexOf(dataset);
                            m_lineAltituteFields[index] = fieldCell.Value.ToString();
                        }
                        else if (dataset.Type == DatasetType.Point)
                        {
                            int index = m_pointDatasets.IndexOf(dataset);
                            m_pointAltituteFields[index] = fieldCell.Value.ToString();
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
        /// The chosen interpolation type controls two other inputs: resample length only applies to
        /// TIN with line inputs, and erase data only applies to TIN.
        /// </summary>
        private void m_comboBoxInterpolateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The new type is stored before the two enable helpers run, because both read
                // m_interpolateType.
                this.m_interpolateType = this.m_comboBoxInterpolateType.SelectedTerrainInterpolateType;
                this.SetTextBoxResampleLenEnabled();
                this.SetEraseDataEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxStatisticType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_statisticType = this.m_comboBoxStatisticType.SelectedTerrainStatisticType;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The value is copied on every keystroke. OK is then revalidated, because this box's error
        /// state feeds SetButtonOKEnabled.
        /// </summary>
        private void m_textBoxResampleLength_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_resampleLen = this.m_textBoxResampleLength.Value;
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxZFactor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the resample box: store the value, then recheck OK against this
                // box's error state.
                this.m_zfactor = this.m_textBoxZFactor.Value;
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The name box is given the new datasource so it checks the dataset name against that
        /// datasource.
        /// </summary>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_resultDatasource = m_comboBoxResultDatasource.SelectedDatasource;
                this.m_textBoxResultDataset.Datasoruce = m_resultDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // OK is rechecked because the name box flags an error, for example a name not
                // allowed in the chosen datasource, through IsError.
                this.m_resultDataset = m_textBoxResultDataset.Text;
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxEncodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_encodeType = m_comboBoxEncodeType.SelectedEncodeType;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxPixelFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The pixel format changes only the size estimate, not the row or column counts.
                this.m_pixelFormat = m_comboBoxPixelFormat.SelectedPixelFormat;
                this.SetResultSizeOf();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A typed cell size updates the row and column counts, then the size estimate, then
        /// validation. The order matters because SetResultSizeOf parses the counts just written.
        /// </summary>
        private void m_textBoxCellSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_cellSize = m_textBoxCellSize.Value;
                this.SetColumnAndRowCount();
                this.SetResultSizeOf();
                this.SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxLakeDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Refills the lake dataset combo with the region datasets of the newly selected
                // datasource.
                this.m_comboBoxLakeDataset.Datasource = m_comboBoxLakeDatasource.SelectedDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxLakeDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The lake dataset and the field combo's source are updated together, so the
                // offered fields always belong to the current lake dataset.
                this.m_lakeDataset = m_comboBoxLakeDataset.SelectedDataset as DatasetVector;
                this.m_comboBoxLakeFieldName.SourceDataset = m_comboBoxLakeDataset.SelectedDataset as DatasetVector;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxLakeFieldName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This is the value sent to the builder as the lake elevation field.
                this.m_lakeAltituteField = this.m_comboBoxLakeFieldName.SelectedAltitudeField;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxClipDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Refills the clip dataset combo from the selected datasource.
                this.m_comboBoxClipDataset.Datasource = m_comboBoxClipDatasource.SelectedDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxClipDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A blank or non-vector selection casts to null, and the clip dataset is then
                // omitted.
                this.m_clipDataset = m_comboBoxClipDataset.SelectedDataset as DatasetVector;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxEraseDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Refills the erase dataset combo from the selected datasource.
                this.m_comboBoxEraseDataset.Datasource = m_comboBoxEraseDatasource.SelectedDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxEraseDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A blank or non-vector selection casts to null, and the erase dataset is then
                // omitted.
                this.m_eraseDataset = m_comboBoxEraseDataset.SelectedDataset as DatasetVector;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs DoBuild through the progress form. Only when it returns true is the workspace tree
        /// refreshed for the result datasource and the dialog closed with OK; on failure or cancel
        /// the dialog stays open with its settings. The finally block restores the cursor in every
        /// case.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
            try
            {
                if (m_progressForm.DoWork(DoBuild))
                {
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
        /// Called by TerrainBuilder at each step. It forwards the message, percentage and remaining
        /// time to the progress form. Setting e.Cancel asks the builder to stop, which happens when
        /// the user cancelled or no progress form exists.
        /// </summary>
        private void TerrainBuilder_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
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
        #endregion 控件事件

        #region 方法

        /// <summary>
        /// Drops any typed cell size and recomputes the automatic value for the current inputs. It
        /// is called after every add or delete because the bounds have changed.
        /// </summary>
        private void ResetCellSize()
        {
            this.m_cellSize = CalculateRealCellSize(0.0);
            this.m_textBoxCellSize.Value = m_cellSize;
            this.SetColumnAndRowCount();
            this.SetResultSizeOf();
        }

        /// <summary>
        /// Returns cellSize unless it is below 1e-10, in which case it returns the bounds' diagonal
        /// divided by 500. For example, bounds 3000 wide and 4000 high give a diagonal of 5000 and
        /// a cell size of 10.
        /// </summary>
        private double CalculateRealCellSize(double cellSize)
        {
            double realCellSize = cellSize;
            Rectangle2D bounds = GetResultBounds();
            if (realCellSize < Math.Pow(10, -10))
            {
                //分辨率没有被设置时，按照（最小包围盒对角线距离 / 500）的方式计算分辨率
                realCellSize = Math.Sqrt(Math.Pow(bounds.Height, 2) + Math.Pow(bounds.Width, 2)) / 500.0;
            }
            // A zero diagonal, for example with no input datasets, would give a cell size of 0.
            // The 10.0 fallback keeps the result non-zero.
            if (realCellSize == 0.0)
            {
                realCellSize = 10.0;
            }
            return realCellSize;
        }

        /// <summary>
        /// Counts are truncated, never rounded up. With height 4000, width 3000 and interval 10
        /// this gives 400 rows and 300 columns.
        /// </summary>
        private void SetColumnAndRowCount()
        {
            Rectangle2D bounds = GetResultBounds();
            double interval = m_cellSize;
            if (interval < Math.Pow(10, -10))
            {
                //分辨率没有被设置时，按照（最小包围盒对角线距离 / 500）的方式计算分辨率
                interval = Math.Sqrt(Math.Pow(bounds.Height, 2) + Math.Pow(bounds.Width, 2)) / 500.0;
            }

            // The zero preset stays when the interval is at most 1e-10, avoiding a division by
            // zero. Unlike CalculateRealCellSize, there is no 10.0 fallback here.
            m_textBoxRowsCount.Text = "0";
            m_textBoxColumnsCount.Text = "0";
            if (interval > Math.Pow(10, -10))
            {
                this.m_textBoxRowsCount.Text = Math.Truncate(bounds.Height / interval).ToString();
                this.m_textBoxColumnsCount.Text = Math.Truncate(bounds.Width / interval).ToString();
            }
        }

        /// <summary>
        /// Writes the estimated output size in megabytes, computed from the row and column counts
        /// shown in the text boxes. It must run after SetColumnAndRowCount.
        /// </summary>
        private void SetResultSizeOf()
        {
            this.m_textBoxSizeOf.Text = "0";
            if (m_textBoxRowsCount.Text != string.Empty && m_textBoxColumnsCount.Text != string.Empty)
            {
                double rowCount = Convert.ToDouble(m_textBoxRowsCount.Text);
                double colCount = Convert.ToDouble(m_textBoxColumnsCount.Text);
                // The returned value is bits per pixel, hence the division by 8. With 400 rows,
                // 300 columns and Single (32): 400 × 300 × 32 / 8388608 ≈ 0.45776.
                double pixelBytes = GetPixelFormatBytes(m_pixelFormat);
                //sizeOf=rowCount * colCount * pixelBytes / 8 /1024 /1024 （除8表示1个byte代表8个位，除1024除1024表示从Byte换算为Mb）
                //等式化简得到：rowCount * colCount * pixelBytes / 8388608
                //保留5位小数
                double sizeOf = Math.Round(rowCount * colCount * pixelBytes / 8388608.00, 5);
                this.m_textBoxSizeOf.Text = sizeOf.ToString();
            }
        }

        /// <summary>
        /// Maps each listed pixel format to its bit width, for example RGB to 24 and Double to 64.
        /// Any other format gives 0, which makes the size estimate 0.
        /// </summary>
        private int GetPixelFormatBytes(PixelFormat pixelFormat)
        {
            int bytes;
            switch (pixelFormat)
            {
                case PixelFormat.UBit1:
                    bytes = 1;
                    break;
                case PixelFormat.UBit4:
                    bytes = 4;
                    break;
                case PixelFormat.UBit8:
                    bytes = 8;
                    break;
                case PixelFormat.UBit16:
                    bytes = 16;
                    break;
                case PixelFormat.RGB:
                    bytes = 24;
                    break;
                case PixelFormat.RGBA:
                    bytes = 32;
                    break;
                case PixelFormat.Bit64:
                    bytes = 64;
                    break;
                case PixelFormat.Bit8:
                    bytes = 8;
                    break;
                case PixelFormat.Bit16:
                    bytes = 16;
                    break;
                case PixelFormat.Bit32:
                    bytes = 32;
                    break;
                case PixelFormat.UBit32:
                    bytes = 32;
                    break;
                case PixelFormat.Single:
                    bytes = 32;
                    break;
                case PixelFormat.Double:
                    bytes = 64;
                    break;
                default:
                    bytes = 0;
                    break;
            }
            return bytes;
        }

        /// <summary>
        /// Unions the bounds of the point datasets, then the line datasets. The first dataset seen
        /// seeds the rectangle before unioning, and Rectangle2D.Empty is returned when both lists
        /// are empty.
        /// </summary>
        private Rectangle2D GetResultBounds()
        {
            Rectangle2D bounds = Rectangle2D.Empty;
            foreach (DatasetVector dataset in m_pointDatasets)
            {
                if (bounds == Rectangle2D.Empty)
                {
                    bounds = dataset.Bounds;
                }
                bounds.Union(dataset.Bounds);
            }
            foreach (DatasetVector dataset in m_lineDatasets)
            {
                if (bounds == Rectangle2D.Empty)
                {
                    bounds = dataset.Bounds;
                }
                bounds.Union(dataset.Bounds);
            }
            return bounds;
        }

        /// <summary>
        /// Preloads the workspace's active datasets. Only vector datasets of type Point or Line are
        /// kept, each with its automatically chosen field appended at the same index in the
        /// matching field list.
        /// </summary>
        private void InitialiezeByActiveDataset()
        {
            if (Application.ActiveApplication != null && Application.ActiveDatasets.Length > 0)
            {
                for (int i = 0; i < Application.ActiveDatasets.Length; i++)
                {
                    DatasetVector dataset = Application.ActiveDatasets[i] as DatasetVector;
                    if (dataset != null)
                    {
                        string altituteField = GetSelectedField(dataset);
                        if (dataset.Type == DatasetType.Point)
                        {
                            this.m_pointDatasets.Add(dataset);
                            this.m_pointAltituteFields.Add(altituteField);
                        }
                        else if (dataset.Type == DatasetType.Line)
                        {
                            this.m_lineDatasets.Add(dataset);
                            this.m_lineAltituteFields.Add(altituteField);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the name of the first non-system numeric field (Double, Single, Byte, Int16,
        /// Int32 or Int64) whose name contains filterString, ignoring case. With an empty filter
        /// the first numeric field is returned. The result is an empty string when nothing matches.
        /// </summary>
        private string GetEnabledField(DatasetVector dataset, string filterString)
        {
            string selectedField = string.Empty;
            foreach (FieldInfo fieldInfo in dataset.FieldInfos)
            {
                if (!fieldInfo.IsSystemField)
                {
                    if (fieldInfo.Type == FieldType.Double || fieldInfo.Type == FieldType.Single
                        || fieldInfo.Type == FieldType.Byte || fieldInfo.Type == FieldType.Int16
                        || fieldInfo.Type == FieldType.Int64 || fieldInfo.Type == FieldType.Int32)
                    {
                        if (filterString == string.Empty)
                        {
                            selectedField = fieldInfo.Name;
                        }
                        else if (fieldInfo.Name.ToLower().Contains(filterString.ToLower()))
                        {
                            selectedField = fieldInfo.Name;
                        }
                        // The first match wins, so field order decides between several candidates.
                        if (selectedField != string.Empty)
                        {
                            break;
                        }
                    }
                }
            }
            return selectedField;
        }

        /// <summary>
        /// Tries the name hints in priority order, then any numeric field. Fields "ID_Elev" and
        /// "Height" miss "altitude" and "elevation" but match "elev", giving "ID_Elev". An empty
        /// result means the dataset has no numeric field.
        /// </summary>
        private string GetSelectedField(DatasetVector dataset)
        {
            string selectedField = GetEnabledField(dataset, "altitude");
            if (selectedField == string.Empty)
            {
                selectedField = GetEnabledField(dataset, "elevation");
            }
            if (selectedField == string.Empty)
            {
                selectedField = GetEnabledField(dataset, "elev");
            }
            if (selectedField == string.Empty)
            {
                selectedField = GetEnabledField(dataset, "value");
            }
            if (selectedField == string.Empty)
            {
                selectedField = GetEnabledField(dataset, string.Empty);
            }
            return selectedField;
        }

        /// <summary>
        /// Clears and refills the grid with points first, then lines, each in list order.
        /// FillDatasetsAltituteFields relies on this order to rebuild the field lists.
        /// </summary>
        private void UpdateDataGridView(List<DatasetVector> lineDatasets, List<DatasetVector> pointDatasets)
        {
            m_dataGridViewSourceData.Rows.Clear();
            FillDataGridView(pointDatasets);
            FillDataGridView(lineDatasets);
            // Serial numbers are set after all rows exist, because each one is taken from its
            // row's index.
            this.RefreshSerialNumber();
        }

        private void FillDataGridView(List<DatasetVector> datasets)
        {
            if (datasets != null)
            {
                foreach (DatasetVector dataset in datasets)
                {
                    int newIndex = m_dataGridViewSourceData.Rows.Add();
                    DataGridViewRow dataRow = m_dataGridViewSourceData.Rows[newIndex];
                    // Each dataset's field is looked up at its index in its own list; the
                    // dataset's type picks the point or line field list.
                    int datasetIndex = datasets.IndexOf(dataset);
                    string selectedField = string.Empty;
                    if (dataset.Type == DatasetType.Point)
                    {
                        selectedField = m_pointAltituteFields[datasetIndex];
                    }
                    else if (dataset.Type == DatasetType.Line)
                    {
                        selectedField = m_lineAltituteFields[datasetIndex];
                    }
                    FillRowByDataset(dataset, dataRow, selectedField);
                }
            }
        }

        private void FillRowByDataset(DatasetVector dataset, DataGridViewRow row, string selectedField)
        {
            if (dataset != null && row != null)
            {
                // The Tag is the link back from a row to its dataset. CellValueChanged,
                // RemoveSelectedRows, FillDatasetsAltituteFields and SetSelectedRows all read it.
                row.Tag = dataset;

                DataGridViewImageAndTextCell datasetCell = row.Cells["DatasetColumn"] as DataGridViewImageAndTextCell;
                datasetCell.StringValue = dataset.Name;
                int imageIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dataset.Type);
                datasetCell.ImageValue = this.m_datasetImageList.Images[imageIndex];
                DataGridViewImageAndTextCell datasourceCell = row.Cells["DatasourceColumn"] as DataGridViewImageAndTextCell;
                datasourceCell.StringValue = dataset.Datasource.Alias;
                int sourceTypeIndex = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);
                datasourceCell.ImageValue = this.m_datasourceImageList.Images[sourceTypeIndex];

                DataGridViewComboBoxCell fieldCell = row.Cells["FieldColumn"] as DataGridViewComboBoxCell;
                FillDataGridViewFieldCell(dataset, fieldCell, selectedField);
            }
        }

        /// <summary>
        /// Offers the same non-system numeric fields that GetEnabledField searches, so the
        /// automatically picked name is one of the items.
        /// </summary>
        private void FillDataGridViewFieldCell(DatasetVector dataset, DataGridViewComboBoxCell cell, string selectedField)
        {
            foreach (FieldInfo fieldInfo in dataset.FieldInfos)
            {
                if (!fieldInfo.IsSystemField)
                {
                    if (fieldInfo.Type == FieldType.Double || fieldInfo.Type == FieldType.Single
                        || fieldInfo.Type == FieldType.Byte || fieldInfo.Type == FieldType.Int16
                        || fieldInfo.Type == FieldType.Int64 || fieldInfo.Type == FieldType.Int32)
                    {
                        cell.Items.Add(fieldInfo.Name);
                    }
                }
            }
            // The value is set only when some field is offered. A dataset with no numeric field
            // keeps a null value, which IsAltitutesReady treats as missing.
            if (cell.Items.Count > 0)
            {
                cell.Value = selectedField;
            }
        }

        /// <summary>
        /// Writes 1-based row numbers into the serial column.
        /// </summary>
        private void RefreshSerialNumber()
        {
            if (m_dataGridViewSourceData.Rows.Count > 0)
            {
                foreach (DataGridViewRow dataRow in m_dataGridViewSourceData.Rows)
                {
                    int rowIndex = m_dataGridViewSourceData.Rows.IndexOf(dataRow);
                    DataGridViewTextBoxCell serialCell = dataRow.Cells["SerialColumn"] as DataGridViewTextBoxCell;
                    serialCell.Value = (rowIndex + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Opens the dataset browser, filtered to line and point datasets. Each returned dataset
        /// not already in its list is added with an automatic field, so a dataset appears at most
        /// once. Afterwards the grid is rebuilt, the returned datasets are selected, the cell size
        /// is recomputed and the enabled states are refreshed.
        /// </summary>
        private void ShowDatasetBrowseForm()
        {
            if (m_formDatasetBrowse == null)
            {
                this.m_formDatasetBrowse = new FormDatasetBrowse();
                this.m_formDatasetBrowse.DatasetTypes = new DatasetType[] { DatasetType.Line, DatasetType.Point };
            }
            if (m_formDatasetBrowse.ShowDialog() == DialogResult.OK)
            {
                List<Dataset> datasets = m_formDatasetBrowse.ListDatasets;
                foreach (Dataset dataset in datasets)
                {
                    DatasetVector datasetVector = dataset as DatasetVector;
                    string selectedField = GetSelectedField(datasetVector);
                    if (datasetVector.Type == DatasetType.Point)
                    {
                        if (!m_pointDatasets.Contains(datasetVector))
                        {
                            m_pointDatasets.Add(datasetVector);
                            m_pointAltituteFields.Add(selectedField);
                        }
                    }
                    else if (datasetVector.Type == DatasetType.Line)
                    {
                        if (!m_lineDatasets.Contains(datasetVector))
                        {
                            m_lineDatasets.Add(datasetVector);
                            m_lineAltituteFields.Add(selectedField);
                        }
                    }
                }
                this.UpdateDataGridView(m_lineDatasets, m_pointDatasets);
                // Selects every dataset the dialog returned, including ones that were already
                // listed, and clears any other selection.
                this.SetSelectedRows(datasets);
                this.ResetCellSize();
                this.SetTextBoxResampleLenEnabled();
                this.SetToolStripButtonEnabled();
                this.SetButtonOKEnabled();
            }
        }

        /// <summary>
        /// OK is enabled only when the result name is valid, the numeric boxes have no error
        /// (resample only while enabled), there is at least one input, and every row has a field.
        /// It starts enabled, and the first failing check disables it and returns.
        /// </summary>
        private void SetButtonOKEnabled()
        {
            m_buttonOK.Enabled = true;
            if (m_textBoxResultDataset.IsError)
            {
                m_buttonOK.Enabled = false;
                return;
            }
            if (m_textBoxCellSize.CurrentErrorType != TextBoxNumeric.ErrorType.None ||
                m_textBoxZFactor.CurrentErrorType != TextBoxNumeric.ErrorType.None ||
                (m_textBoxResampleLength.Enabled && m_textBoxResampleLength.CurrentErrorType != TextBoxNumeric.ErrorType.None))
            {
                m_buttonOK.Enabled = false;
                return;
            }
            if (m_lineDatasets.Count == 0 && m_pointDatasets.Count == 0)
            {
                m_buttonOK.Enabled = false;
                return;
            }
            if (!this.IsAltitutesReady())
            {
                m_buttonOK.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// The row tools are disabled when both lists are empty, since there is nothing to select
        /// or delete.
        /// </summary>
        private void SetToolStripButtonEnabled()
        {
            this.m_toolStripButtonDelete.Enabled = true;
            this.m_toolStripButtonSelectAll.Enabled = true;
            this.m_toolStripButtonSelectInverse.Enabled = true;
            if (this.m_lineDatasets.Count == 0 && this.m_pointDatasets.Count == 0)
            {
                this.m_toolStripButtonDelete.Enabled = false;
                this.m_toolStripButtonSelectAll.Enabled = false;
                this.m_toolStripButtonSelectInverse.Enabled = false;
            }
        }

        /// <summary>
        /// Resample length is enabled only when TIN is chosen and there is at least one line
        /// dataset.
        /// </summary>
        private void SetTextBoxResampleLenEnabled()
        {
            if (this.m_lineDatasets.Count > 0 &&
                this.m_interpolateType == TerrainInterpolateType.TIN)
            {
                this.m_textBoxResampleLength.Enabled = true;
                return;
            }
            this.m_textBoxResampleLength.Enabled = false;
        }

        /// <summary>
        /// The erase dataset combos are enabled only for TIN interpolation.
        /// </summary>
        private void SetEraseDataEnabled()
        {
            this.m_comboBoxEraseDatasource.Enabled = true;
            this.m_comboBoxEraseDataset.Enabled = true;
            if (this.m_interpolateType != TerrainInterpolateType.TIN)
            {
                this.m_comboBoxEraseDatasource.Enabled = false;
                this.m_comboBoxEraseDataset.Enabled = false;
            }
        }

        private void SetSelectedRows(List<Dataset> datasets)
        {
            foreach (DataGridViewRow dataRow in m_dataGridViewSourceData.Rows)
            {
                if (dataRow != null && dataRow.Tag != null)
                {
                    // A dataset already listed and returned again is also selected, so every
                    // returned dataset shows as selected.
                    Dataset dataset = dataRow.Tag as Dataset;
                    if (datasets.Contains(dataset))
                    {
                        dataRow.Selected = true;
                    }
                    else
                    {
                        if (dataRow.Selected)
                        {
                            dataRow.Selected = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false as soon as any row's field is null or empty. An empty grid gives true, but
        /// SetButtonOKEnabled rejects that case earlier.
        /// </summary>
        private bool IsAltitutesReady()
        {
            bool status = true;
            foreach (DataGridViewRow dataRow in m_dataGridViewSourceData.Rows)
            {
                if (Convert.ToString(dataRow.Cells["FieldColumn"].Value) == string.Empty)
                {
                    status = false;
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Removes from the lists the dataset behind each selected row. It leaves the grid rows
        /// alone; callers rebuild the grid or let it delete the rows.
        /// </summary>
        private void RemoveSelectedRows()
        {
            foreach (DataGridViewRow dataRow in m_dataGridViewSourceData.SelectedRows)
            {
                DatasetVector datasetVector = dataRow.Tag as DatasetVector;
                RemoveDatasetFromList(datasetVector);
            }
        }

        /// <summary>
        /// The field is removed at the dataset's index before the dataset itself, since the index
        /// can only be read while the dataset is still listed. The Contains checks make a second
        /// call for the same dataset do nothing.
        /// </summary>
        private void RemoveDatasetFromList(DatasetVector datasetVector)
        {
            if (datasetVector != null)
            {
                if (datasetVector.Type == DatasetType.Line && m_lineDatasets.Contains(datasetVector))
                {
                    int index = m_lineDatasets.IndexOf(datasetVector);
                    m_lineAltituteFields.RemoveAt(index);
                    m_lineDatasets.Remove(datasetVector);
                }
                else if (datasetVector.Type == DatasetType.Point && m_pointDatasets.Contains(datasetVector))
                {
                    int index = m_pointDatasets.IndexOf(datasetVector);
                    m_pointAltituteFields.RemoveAt(index);
                    m_pointDatasets.Remove(datasetVector);
                }
            }
        }

        /// <summary>
        /// Refreshes the field lists from the grid before anything is copied, so the parameter gets
        /// the fields shown on screen. The line and point arrays are set only when their lists are
        /// non-empty; otherwise those properties keep the parameter's defaults.
        /// </summary>
        private TerrainBuilderParameter ConstructParameter()
        {
            TerrainBuilderParameter parameter = new TerrainBuilderParameter();
            this.FillDatasetsAltituteFields();
            parameter.CellSize = m_cellSize;
            parameter.ClipDataset = m_clipDataset;
            parameter.EncodeType = m_encodeType;
            parameter.EraseDataset = m_eraseDataset;
            parameter.InterpolateType = m_interpolateType;
            parameter.LakeAltitudeFiled = m_lakeAltituteField;
            parameter.LakeDataset = m_lakeDataset;
            if (m_lineDatasets.Count > 0 && m_lineAltituteFields.Count > 0)
            {
                parameter.LineAltitudeFileds = m_lineAltituteFields.ToArray();
                parameter.LineDatasets = m_lineDatasets.ToArray();
            }
            parameter.PixelFormat = m_pixelFormat;
            if (m_pointDatasets.Count > 0 && m_pointAltituteFields.Count > 0)
            {
                parameter.PointAltitudeFileds = m_pointAltituteFields.ToArray();
                parameter.PointDatasets = m_pointDatasets.ToArray();
            }
            parameter.ResampleLen = m_resampleLen;
            parameter.StatisticType = m_statisticType;
            parameter.ZFactor = m_zfactor;
            parameter.IsProcessFlatArea = this.m_isProcessFlatArea;
            return parameter;
        }

        /// <summary>
        /// Walks the rows in display order. Because the grid lists points then lines, each in list
        /// order, the rebuilt field lists line up index by index with m_pointDatasets and
        /// m_lineDatasets.
        /// </summary>
        private void FillDatasetsAltituteFields()
        {
            m_pointAltituteFields.Clear();
            m_lineAltituteFields.Clear();
            foreach (DataGridViewRow dataRow in m_dataGridViewSourceData.Rows)
            {
                DatasetVector datasetVector = dataRow.Tag as DatasetVector;
                if (datasetVector.Type == DatasetType.Point)
                {
                    m_pointAltituteFields.Add(dataRow.Cells["FieldColumn"].Value.ToString());
                }
                else if (datasetVector.Type == DatasetType.Line)
                {
                    m_lineAltituteFields.Add(dataRow.Cells["FieldColumn"].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Runs the build and returns true only when a grid dataset came back. It also writes
        /// output messages and records the function start, success or failure for usage tracking.
        /// </summary>
        private bool DoBuild()
        {
            bool isBuildSuccessful = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DataProcess);
                bool select = false;
                // Stepped is a static event. The handler is attached before the build and removed
                // in the finally block with an equal delegate (same target and method), so it
                // never stays attached across builds.
                TerrainBuilder.Stepped += new SteppedEventHandler(TerrainBuilder_Stepped);
                // The parameter is built here, after the handler is attached, from the field
                // values as they are when OK is pressed.
                TerrainBuilderParameter parameter = this.ConstructParameter();
                DatasetGrid resultDatasetGrid = null;
                try
                {
                    resultDatasetGrid = TerrainBuilder.BuildTerrain(parameter, m_resultDatasource, m_resultDataset);
                }
                catch (Exception exception)
                {
                    // For an ArgumentException a reason message is written and select is set, so
                    // the generic failure message and FunctionFailed are skipped for this case.
                    if (exception is ArgumentException)
                    {
                        select = true;
                        Application.ActiveApplication.Output.Output(DataProcessResources.String_BuildTerrian_Faild_Reason + DataProcessResources.String_BuildTerrian_Faild);
                    }
                    // Every build exception is logged with its details, the ArgumentException case
                    // included.
                    Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.DataProcess);
                }

                // A null grid means the build failed or threw. Only a returned grid counts as
                // success.
                if (resultDatasetGrid != null)
                {
                    isBuildSuccessful = true;
                    Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_BuildTerrian_Success, resultDatasetGrid.Name));
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DataProcess);
                }
                else
                {
                    if (!select)
                    {
                        Application.ActiveApplication.Output.Output(DataProcessResources.String_BuildTerrian_Faild);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DataProcess);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DataProcess);
            }
            finally
            {
                TerrainBuilder.Stepped -= new SteppedEventHandler(TerrainBuilder_Stepped);
            }
            return isBuildSuccessful;
        }
        #endregion 方法

        private void m_checkBoxProcessFlatArea_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as is and passed to the parameter as IsProcessFlatArea.
            this.m_isProcessFlatArea = this.m_checkBoxProcessFlatArea.Checked;
        }

        /// <summary>
        /// Disposes the component container (tool strip and tab pages are registered in it), then
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets the layout and attaches the event handlers. Its texts are
        /// replaced by InitializeResources, and its default combo values (IDW, Majority) are
        /// overwritten by InitializeControlValue, which sets IDW and Unique. OK starts disabled
        /// until SetButtonOKEnabled runs, and Cancel closes the dialog with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormBuildTerrain));
            this.m_groupBoxResultData = new UIGroupBox();
            this.m_comboBoxResultDatasource = new ComboBoxDatasource();
            this.m_textBoxSizeOf = new UITextBox();
            this.m_labelSizeOf = new UILabel();
            this.m_comboBoxPixelFormat = new ComboBoxPixelFormat();
            this.m_comboBoxEncodeType = new ComboBoxEncodeType();
            this.m_textBoxColumnsCount = new UITextBox();
            this.m_labelColumnsCount = new UILabel();
            this.m_textBoxRowsCount = new UITextBox();
            this.m_labelRowsCount = new UILabel();
            this.m_textBoxCellSize = new TextBoxNumeric();
            this.m_labelCellSize = new UILabel();
            this.m_textBoxResultDataset = new TextBoxDatasetName();
            this.m_labelResultDataset = new System.Windows.Forms.Label();
            this.m_labelResultDatsource = new System.Windows.Forms.Label();
            this.m_labelEncodeType = new System.Windows.Forms.Label();
            this.m_labelPixelFormat = new System.Windows.Forms.Label();
            this.m_groupBoxSetting = new UIGroupBox();
            this.m_checkBoxProcessFlatArea = new UICheckBox();
            this.m_comboBoxStatisticType = new ComboBoxTerrainStatisticType();
            this.m_comboBoxInterpolateType = new ComboBoxInterpolateType();
            this.m_textBoxResampleLength = new TextBoxNumeric();
            this.m_textBoxZFactor = new TextBoxNumeric();
            this.m_labelZFactor = new System.Windows.Forms.Label();
            this.m_labelResampleLength = new System.Windows.Forms.Label();
            this.m_labelStatisticType = new System.Windows.Forms.Label();
            this.m_labelInterpolateType = new System.Windows.Forms.Label();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_labelClipDatasource = new System.Windows.Forms.Label();
            this.m_comboBoxClipDatasource = new ComboBoxDatasource();
            this.m_labelClipDataset = new System.Windows.Forms.Label();
            this.m_comboBoxClipDataset = new ComboBoxDataset();
            this.m_labelEraseDatasource = new System.Windows.Forms.Label();
            this.m_comboBoxEraseDatasource = new ComboBoxDatasource();
            this.m_labelEraseDataset = new System.Windows.Forms.Label();
            this.m_comboBoxEraseDataset = new ComboBoxDataset();
            this.m_groupBoxEdgeData = new UIGroupBox();
            this.m_labelLakeDatasource = new System.Windows.Forms.Label();
            this.m_comboBoxLakeDatasource = new ComboBoxDatasource();
            this.m_labelLakeDataset = new System.Windows.Forms.Label();
            this.m_comboBoxLakeDataset = new ComboBoxDataset();
            this.m_labelLakeFieldName = new System.Windows.Forms.Label();
            this.m_groupBoxLakeData = new UIGroupBox();
            this.m_comboBoxLakeFieldName = new ComboBoxAltitudeFiled();
            this.m_toolStrip = new UIToolStrip(this.components);
            this.m_toolStripButtonAddDatasets = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.m_tabControlSetting = new UITabControl();
            this.m_tabPageSetting = new UITabPage(this.components);
            this.m_tabPageAdditionalData = new UITabPage(this.components);
            this.m_dataGridViewSourceData = new System.Windows.Forms.DataGridView();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxSetting.SuspendLayout();
            this.m_groupBoxEdgeData.SuspendLayout();
            this.m_groupBoxLakeData.SuspendLayout();
            this.m_toolStrip.SuspendLayout();
            this.m_tabControlSetting.SuspendLayout();
            this.m_tabPageSetting.SuspendLayout();
            this.m_tabPageAdditionalData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSourceData)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxSizeOf);
            this.m_groupBoxResultData.Controls.Add(this.m_labelSizeOf);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxPixelFormat);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxEncodeType);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxColumnsCount);
            this.m_groupBoxResultData.Controls.Add(this.m_labelColumnsCount);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxRowsCount);
            this.m_groupBoxResultData.Controls.Add(this.m_labelRowsCount);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxCellSize);
            this.m_groupBoxResultData.Controls.Add(this.m_labelCellSize);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatsource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelEncodeType);
            this.m_groupBoxResultData.Controls.Add(this.m_labelPixelFormat);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(6, 112);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(483, 130);
            this.m_groupBoxResultData.TabIndex = 2;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(104, 18);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(122, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_textBoxSizeOf
            // 
            this.m_textBoxSizeOf.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxSizeOf.Location = new System.Drawing.Point(354, 99);
            this.m_textBoxSizeOf.Name = "m_textBoxSizeOf";
            this.m_textBoxSizeOf.ReadOnly = true;
            this.m_textBoxSizeOf.Size = new System.Drawing.Size(122, 21);
            this.m_textBoxSizeOf.TabIndex = 10;
            // 
            // m_labelSizeOf
            // 
            this.m_labelSizeOf.AutoSize = true;
            this.m_labelSizeOf.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSizeOf.Location = new System.Drawing.Point(237, 102);
            this.m_labelSizeOf.Name = "m_labelSizeOf";
            this.m_labelSizeOf.Size = new System.Drawing.Size(47, 12);
            this.m_labelSizeOf.TabIndex = 9;
            this.m_labelSizeOf.Text = "SizeOf:";
            // 
            // m_comboBoxPixelFormat
            // 
            this.m_comboBoxPixelFormat.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPixelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPixelFormat.FormattingEnabled = true;
            this.m_comboBoxPixelFormat.Location = new System.Drawing.Point(104, 99);
            this.m_comboBoxPixelFormat.Name = "m_comboBoxPixelFormat";
            this.m_comboBoxPixelFormat.Size = new System.Drawing.Size(122, 20);
            this.m_comboBoxPixelFormat.SupportedPixelFormats = new PixelFormat[0];
            this.m_comboBoxPixelFormat.TabIndex = 4;
            this.m_comboBoxPixelFormat.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPixelFormat_SelectedIndexChanged);
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEncodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEncodeType.FormattingEnabled = true;
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(104, 73);
            this.m_comboBoxEncodeType.Name = "m_comboBoxEncodeType";
            this.m_comboBoxEncodeType.SelectedEncodeType = EncodeType.None;
            this.m_comboBoxEncodeType.Size = new System.Drawing.Size(122, 20);
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new EncodeType[0];
            this.m_comboBoxEncodeType.TabIndex = 3;
            this.m_comboBoxEncodeType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxEncodeType_SelectedIndexChanged);
            // 
            // m_textBoxColumnsCount
            // 
            this.m_textBoxColumnsCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxColumnsCount.Location = new System.Drawing.Point(354, 74);
            this.m_textBoxColumnsCount.Name = "m_textBoxColumnsCount";
            this.m_textBoxColumnsCount.ReadOnly = true;
            this.m_textBoxColumnsCount.Size = new System.Drawing.Size(122, 21);
            this.m_textBoxColumnsCount.TabIndex = 7;
            // 
            // m_labelColumnsCount
            // 
            this.m_labelColumnsCount.AutoSize = true;
            this.m_labelColumnsCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColumnsCount.Location = new System.Drawing.Point(237, 77);
            this.m_labelColumnsCount.Name = "m_labelColumnsCount";
            this.m_labelColumnsCount.Size = new System.Drawing.Size(83, 12);
            this.m_labelColumnsCount.TabIndex = 8;
            this.m_labelColumnsCount.Text = "ColumnsCount:";
            // 
            // m_textBoxRowsCount
            // 
            this.m_textBoxRowsCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxRowsCount.Location = new System.Drawing.Point(354, 47);
            this.m_textBoxRowsCount.Name = "m_textBoxRowsCount";
            this.m_textBoxRowsCount.ReadOnly = true;
            this.m_textBoxRowsCount.Size = new System.Drawing.Size(122, 21);
            this.m_textBoxRowsCount.TabIndex = 6;
            // 
            // m_labelRowsCount
            // 
            this.m_labelRowsCount.AutoSize = true;
            this.m_labelRowsCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRowsCount.Location = new System.Drawing.Point(237, 50);
            this.m_labelRowsCount.Name = "m_labelRowsCount";
            this.m_labelRowsCount.Size = new System.Drawing.Size(65, 12);
            this.m_labelRowsCount.TabIndex = 6;
            this.m_labelRowsCount.Text = "RowsCount:";
            // 
            // m_textBoxCellSize
            // 
            this.m_textBoxCellSize.DecimalDigits = 22;
            this.m_textBoxCellSize.Location = new System.Drawing.Point(354, 20);
            this.m_textBoxCellSize.MinValue = 0D;
            this.m_textBoxCellSize.Name = "m_textBoxCellSize";
            this.m_textBoxCellSize.Size = new System.Drawing.Size(122, 21);
            this.m_textBoxCellSize.TabIndex = 5;
            this.m_textBoxCellSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxCellSize.Value = 0D;
            this.m_textBoxCellSize.TextChanged += new System.EventHandler(this.m_textBoxCellSize_TextChanged);
            // 
            // m_labelCellSize
            // 
            this.m_labelCellSize.AutoSize = true;
            this.m_labelCellSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCellSize.Location = new System.Drawing.Point(237, 23);
            this.m_labelCellSize.Name = "m_labelCellSize";
            this.m_labelCellSize.Size = new System.Drawing.Size(59, 12);
            this.m_labelCellSize.TabIndex = 4;
            this.m_labelCellSize.Text = "CellSize:";
            // 
            // m_textBoxResultDataset
            // 
            this.m_textBoxResultDataset.ComboboxDatasource = null;
            this.m_textBoxResultDataset.Datasoruce = null;
            this.m_textBoxResultDataset.Location = new System.Drawing.Point(104, 46);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new System.Drawing.Size(122, 21);
            this.m_textBoxResultDataset.TabIndex = 2;
            this.m_textBoxResultDataset.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.Location = new System.Drawing.Point(6, 49);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(89, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "ResultDataset:";
            // 
            // m_labelResultDatsource
            // 
            this.m_labelResultDatsource.AutoSize = true;
            this.m_labelResultDatsource.Location = new System.Drawing.Point(6, 23);
            this.m_labelResultDatsource.Name = "m_labelResultDatsource";
            this.m_labelResultDatsource.Size = new System.Drawing.Size(101, 12);
            this.m_labelResultDatsource.TabIndex = 0;
            this.m_labelResultDatsource.Text = "ResultDatsource:";
            // 
            // m_labelEncodeType
            // 
            this.m_labelEncodeType.AutoSize = true;
            this.m_labelEncodeType.Location = new System.Drawing.Point(6, 76);
            this.m_labelEncodeType.Name = "m_labelEncodeType";
            this.m_labelEncodeType.Size = new System.Drawing.Size(71, 12);
            this.m_labelEncodeType.TabIndex = 2;
            this.m_labelEncodeType.Text = "EncodeType:";
            // 
            // m_labelPixelFormat
            // 
            this.m_labelPixelFormat.AutoSize = true;
            this.m_labelPixelFormat.Location = new System.Drawing.Point(6, 102);
            this.m_labelPixelFormat.Name = "m_labelPixelFormat";
            this.m_labelPixelFormat.Size = new System.Drawing.Size(77, 12);
            this.m_labelPixelFormat.TabIndex = 0;
            this.m_labelPixelFormat.Text = "PixelFormat:";
            // 
            // m_groupBoxSetting
            // 
            this.m_groupBoxSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetting.Controls.Add(this.m_checkBoxProcessFlatArea);
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxStatisticType);
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxInterpolateType);
            this.m_groupBoxSetting.Controls.Add(this.m_textBoxResampleLength);
            this.m_groupBoxSetting.Controls.Add(this.m_textBoxZFactor);
            this.m_groupBoxSetting.Controls.Add(this.m_labelZFactor);
            this.m_groupBoxSetting.Controls.Add(this.m_labelResampleLength);
            this.m_groupBoxSetting.Controls.Add(this.m_labelStatisticType);
            this.m_groupBoxSetting.Controls.Add(this.m_labelInterpolateType);
            this.m_groupBoxSetting.Location = new System.Drawing.Point(6, 6);
            this.m_groupBoxSetting.Name = "m_groupBoxSetting";
            this.m_groupBoxSetting.Size = new System.Drawing.Size(480, 100);
            this.m_groupBoxSetting.TabIndex = 1;
            this.m_groupBoxSetting.TabStop = false;
            this.m_groupBoxSetting.Text = "Setting";
            // 
            // m_checkBoxProcessFlatArea
            // 
            this.m_checkBoxProcessFlatArea.AutoSize = true;
            this.m_checkBoxProcessFlatArea.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxProcessFlatArea.Location = new System.Drawing.Point(8, 72);
            this.m_checkBoxProcessFlatArea.Name = "m_checkBoxProcessFlatArea";
            this.m_checkBoxProcessFlatArea.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxProcessFlatArea.TabIndex = 13;
            this.m_checkBoxProcessFlatArea.Text = "ProcessFlatArea";
            this.m_checkBoxProcessFlatArea.UseVisualStyleBackColor = false;
            this.m_checkBoxProcessFlatArea.CheckedChanged += new System.EventHandler(this.m_checkBoxProcessFlatArea_CheckedChanged);
            // 
            // m_comboBoxStatisticType
            // 
            this.m_comboBoxStatisticType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStatisticType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStatisticType.FormattingEnabled = true;
            this.m_comboBoxStatisticType.Location = new System.Drawing.Point(104, 46);
            this.m_comboBoxStatisticType.Name = "m_comboBoxStatisticType";
            this.m_comboBoxStatisticType.SelectedTerrainStatisticType = TerrainStatisticType.Majority;
            this.m_comboBoxStatisticType.Size = new System.Drawing.Size(122, 20);
            this.m_comboBoxStatisticType.Sorted = true;
            this.m_comboBoxStatisticType.TabIndex = 2;
            this.m_comboBoxStatisticType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStatisticType_SelectedIndexChanged);
            // 
            // m_comboBoxInterpolateType
            // 
            this.m_comboBoxInterpolateType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxInterpolateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxInterpolateType.FormattingEnabled = true;
            this.m_comboBoxInterpolateType.Location = new System.Drawing.Point(104, 20);
            this.m_comboBoxInterpolateType.Name = "m_comboBoxInterpolateType";
            this.m_comboBoxInterpolateType.SelectedTerrainInterpolateType = TerrainInterpolateType.IDW;
            this.m_comboBoxInterpolateType.Size = new System.Drawing.Size(122, 20);
            this.m_comboBoxInterpolateType.Sorted = true;
            this.m_comboBoxInterpolateType.TabIndex = 1;
            this.m_comboBoxInterpolateType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxInterpolateType_SelectedIndexChanged);
            // 
            // m_textBoxResampleLength
            // 
            this.m_textBoxResampleLength.DecimalDigits = 22;
            this.m_textBoxResampleLength.Location = new System.Drawing.Point(354, 20);
            this.m_textBoxResampleLength.MinValue = 0D;
            this.m_textBoxResampleLength.Name = "m_textBoxResampleLength";
            this.m_textBoxResampleLength.Size = new System.Drawing.Size(122, 21);
            this.m_textBoxResampleLength.TabIndex = 3;
            this.m_textBoxResampleLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxResampleLength.Value = 0D;
            this.m_textBoxResampleLength.TextChanged += new System.EventHandler(this.m_textBoxResampleLength_TextChanged);
            // 
            // m_textBoxZFactor
            // 
            this.m_textBoxZFactor.DecimalDigits = 22;
            this.m_textBoxZFactor.Location = new System.Drawing.Point(354, 45);
            this.m_textBoxZFactor.MinValue = 0D;
            this.m_textBoxZFactor.Name = "m_textBoxZFactor";
            this.m_textBoxZFactor.Size = new System.Drawing.Size(122, 21);
            this.m_textBoxZFactor.TabIndex = 4;
            this.m_textBoxZFactor.Text = "1";
            this.m_textBoxZFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxZFactor.Value = 1D;
            this.m_textBoxZFactor.TextChanged += new System.EventHandler(this.m_textBoxZFactor_TextChanged);
            // 
            // m_labelZFactor
            // 
            this.m_labelZFactor.AutoSize = true;
            this.m_labelZFactor.Location = new System.Drawing.Point(237, 49);
            this.m_labelZFactor.Name = "m_labelZFactor";
            this.m_labelZFactor.Size = new System.Drawing.Size(53, 12);
            this.m_labelZFactor.TabIndex = 10;
            this.m_labelZFactor.Text = "ZFactor:";
            // 
            // m_labelResampleLength
            // 
            this.m_labelResampleLength.AutoSize = true;
            this.m_labelResampleLength.Location = new System.Drawing.Point(237, 23);
            this.m_labelResampleLength.Name = "m_labelResampleLength";
            this.m_labelResampleLength.Size = new System.Drawing.Size(95, 12);
            this.m_labelResampleLength.TabIndex = 12;
            this.m_labelResampleLength.Text = "ResampleLength:";
            // 
            // m_labelStatisticType
            // 
            this.m_labelStatisticType.AutoSize = true;
            this.m_labelStatisticType.Location = new System.Drawing.Point(6, 49);
            this.m_labelStatisticType.Name = "m_labelStatisticType";
            this.m_labelStatisticType.Size = new System.Drawing.Size(89, 12);
            this.m_labelStatisticType.TabIndex = 6;
            this.m_labelStatisticType.Text = "StatisticType:";
            // 
            // m_labelInterpolateType
            // 
            this.m_labelInterpolateType.AutoSize = true;
            this.m_labelInterpolateType.Location = new System.Drawing.Point(6, 23);
            this.m_labelInterpolateType.Name = "m_labelInterpolateType";
            this.m_labelInterpolateType.Size = new System.Drawing.Size(101, 12);
            this.m_labelInterpolateType.TabIndex = 4;
            this.m_labelInterpolateType.Text = "InterpolateType:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(359, 478);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(438, 478);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_labelClipDatasource
            // 
            this.m_labelClipDatasource.AutoSize = true;
            this.m_labelClipDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelClipDatasource.Name = "m_labelClipDatasource";
            this.m_labelClipDatasource.Size = new System.Drawing.Size(95, 12);
            this.m_labelClipDatasource.TabIndex = 0;
            this.m_labelClipDatasource.Text = "ClipDatasource:";
            // 
            // m_comboBoxClipDatasource
            // 
            this.m_comboBoxClipDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxClipDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxClipDatasource.FormattingEnabled = true;
            this.m_comboBoxClipDatasource.Location = new System.Drawing.Point(110, 20);
            this.m_comboBoxClipDatasource.Name = "m_comboBoxClipDatasource";
            this.m_comboBoxClipDatasource.Size = new System.Drawing.Size(122, 22);
            this.m_comboBoxClipDatasource.TabIndex = 1;
            this.m_comboBoxClipDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxClipDatasource_SelectedIndexChanged);
            // 
            // m_labelClipDataset
            // 
            this.m_labelClipDataset.AutoSize = true;
            this.m_labelClipDataset.Location = new System.Drawing.Point(243, 23);
            this.m_labelClipDataset.Name = "m_labelClipDataset";
            this.m_labelClipDataset.Size = new System.Drawing.Size(77, 12);
            this.m_labelClipDataset.TabIndex = 2;
            this.m_labelClipDataset.Text = "ClipDataset:";
            // 
            // m_comboBoxClipDataset
            // 
            this.m_comboBoxClipDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxClipDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxClipDataset.FormattingEnabled = true;
            this.m_comboBoxClipDataset.Location = new System.Drawing.Point(353, 20);
            this.m_comboBoxClipDataset.Name = "m_comboBoxClipDataset";
            this.m_comboBoxClipDataset.Size = new System.Drawing.Size(122, 22);
            this.m_comboBoxClipDataset.TabIndex = 2;
            this.m_comboBoxClipDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxClipDataset_SelectedIndexChanged);
            // 
            // m_labelEraseDatasource
            // 
            this.m_labelEraseDatasource.AutoSize = true;
            this.m_labelEraseDatasource.Location = new System.Drawing.Point(6, 51);
            this.m_labelEraseDatasource.Name = "m_labelEraseDatasource";
            this.m_labelEraseDatasource.Size = new System.Drawing.Size(101, 12);
            this.m_labelEraseDatasource.TabIndex = 4;
            this.m_labelEraseDatasource.Text = "EraseDatasource:";
            // 
            // m_comboBoxEraseDatasource
            // 
            this.m_comboBoxEraseDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEraseDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEraseDatasource.FormattingEnabled = true;
            this.m_comboBoxEraseDatasource.Location = new System.Drawing.Point(110, 48);
            this.m_comboBoxEraseDatasource.Name = "m_comboBoxEraseDatasource";
            this.m_comboBoxEraseDatasource.Size = new System.Drawing.Size(122, 22);
            this.m_comboBoxEraseDatasource.TabIndex = 3;
            this.m_comboBoxEraseDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxEraseDatasource_SelectedIndexChanged);
            // 
            // m_labelEraseDataset
            // 
            this.m_labelEraseDataset.AutoSize = true;
            this.m_labelEraseDataset.Location = new System.Drawing.Point(243, 51);
            this.m_labelEraseDataset.Name = "m_labelEraseDataset";
            this.m_labelEraseDataset.Size = new System.Drawing.Size(83, 12);
            this.m_labelEraseDataset.TabIndex = 6;
            this.m_labelEraseDataset.Text = "EraseDataset:";
            // 
            // m_comboBoxEraseDataset
            // 
            this.m_comboBoxEraseDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEraseDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEraseDataset.FormattingEnabled = true;
            this.m_comboBoxEraseDataset.Location = new System.Drawing.Point(353, 48);
            this.m_comboBoxEraseDataset.Name = "m_comboBoxEraseDataset";
            this.m_comboBoxEraseDataset.Size = new System.Drawing.Size(122, 22);
            this.m_comboBoxEraseDataset.TabIndex = 4;
            this.m_comboBoxEraseDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxEraseDataset_SelectedIndexChanged);
            // 
            // m_groupBoxEdgeData
            // 
            this.m_groupBoxEdgeData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxEdgeData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxEdgeData.Controls.Add(this.m_comboBoxEraseDataset);
            this.m_groupBoxEdgeData.Controls.Add(this.m_labelEraseDataset);
            this.m_groupBoxEdgeData.Controls.Add(this.m_comboBoxClipDataset);
            this.m_groupBoxEdgeData.Controls.Add(this.m_labelClipDataset);
            this.m_groupBoxEdgeData.Controls.Add(this.m_comboBoxClipDatasource);
            this.m_groupBoxEdgeData.Controls.Add(this.m_labelClipDatasource);
            this.m_groupBoxEdgeData.Controls.Add(this.m_labelEraseDatasource);
            this.m_groupBoxEdgeData.Controls.Add(this.m_comboBoxEraseDatasource);
            this.m_groupBoxEdgeData.Location = new System.Drawing.Point(6, 89);
            this.m_groupBoxEdgeData.Name = "m_groupBoxEdgeData";
            this.m_groupBoxEdgeData.Size = new System.Drawing.Size(479, 78);
            this.m_groupBoxEdgeData.TabIndex = 2;
            this.m_groupBoxEdgeData.TabStop = false;
            this.m_groupBoxEdgeData.Text = "EdgeData";
            // 
            // m_labelLakeDatasource
            // 
            this.m_labelLakeDatasource.AutoSize = true;
            this.m_labelLakeDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelLakeDatasource.Name = "m_labelLakeDatasource";
            this.m_labelLakeDatasource.Size = new System.Drawing.Size(95, 12);
            this.m_labelLakeDatasource.TabIndex = 0;
            this.m_labelLakeDatasource.Text = "LakeDatasource:";
            // 
            // m_comboBoxLakeDatasource
            // 
            this.m_comboBoxLakeDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLakeDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLakeDatasource.FormattingEnabled = true;
            this.m_comboBoxLakeDatasource.Location = new System.Drawing.Point(110, 20);
            this.m_comboBoxLakeDatasource.Name = "m_comboBoxLakeDatasource";
            this.m_comboBoxLakeDatasource.Size = new System.Drawing.Size(122, 22);
            this.m_comboBoxLakeDatasource.TabIndex = 1;
            this.m_comboBoxLakeDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLakeDatasource_SelectedIndexChanged);
            // 
            // m_labelLakeDataset
            // 
            this.m_labelLakeDataset.AutoSize = true;
            this.m_labelLakeDataset.Location = new System.Drawing.Point(243, 23);
            this.m_labelLakeDataset.Name = "m_labelLakeDataset";
            this.m_labelLakeDataset.Size = new System.Drawing.Size(77, 12);
            this.m_labelLakeDataset.TabIndex = 2;
            this.m_labelLakeDataset.Text = "LakeDataset:";
            // 
            // m_comboBoxLakeDataset
            // 
            this.m_comboBoxLakeDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLakeDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLakeDataset.FormattingEnabled = true;
            this.m_comboBoxLakeDataset.Location = new System.Drawing.Point(353, 20);
            this.m_comboBoxLakeDataset.Name = "m_comboBoxLakeDataset";
            this.m_comboBoxLakeDataset.Size = new System.Drawing.Size(122, 22);
            this.m_comboBoxLakeDataset.TabIndex = 2;
            this.m_comboBoxLakeDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLakeDataset_SelectedIndexChanged);
            // 
            // m_labelLakeFieldName
            // 
            this.m_labelLakeFieldName.AutoSize = true;
            this.m_labelLakeFieldName.Location = new System.Drawing.Point(6, 51);
            this.m_labelLakeFieldName.Name = "m_labelLakeFieldName";
            this.m_labelLakeFieldName.Size = new System.Drawing.Size(65, 12);
            this.m_labelLakeFieldName.TabIndex = 4;
            this.m_labelLakeFieldName.Text = "FieldName:";
            // 
            // m_groupBoxLakeData
            // 
            this.m_groupBoxLakeData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLakeData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLakeData.Controls.Add(this.m_comboBoxLakeFieldName);
            this.m_groupBoxLakeData.Controls.Add(this.m_labelLakeFieldName);
            this.m_groupBoxLakeData.Controls.Add(this.m_comboBoxLakeDataset);
            this.m_groupBoxLakeData.Controls.Add(this.m_comboBoxLakeDatasource);
            this.m_groupBoxLakeData.Controls.Add(this.m_labelLakeDataset);
            this.m_groupBoxLakeData.Controls.Add(this.m_labelLakeDatasource);
            this.m_groupBoxLakeData.Location = new System.Drawing.Point(6, 6);
            this.m_groupBoxLakeData.Name = "m_groupBoxLakeData";
            this.m_groupBoxLakeData.Size = new System.Drawing.Size(479, 77);
            this.m_groupBoxLakeData.TabIndex = 1;
            this.m_groupBoxLakeData.TabStop = false;
            this.m_groupBoxLakeData.Text = "LakeData";
            // 
            // m_comboBoxLakeFieldName
            // 
            this.m_comboBoxLakeFieldName.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLakeFieldName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLakeFieldName.FormattingEnabled = true;
            this.m_comboBoxLakeFieldName.Location = new System.Drawing.Point(110, 48);
            this.m_comboBoxLakeFieldName.Name = "m_comboBoxLakeFieldName";
            this.m_comboBoxLakeFieldName.Size = new System.Drawing.Size(122, 20);
            this.m_comboBoxLakeFieldName.TabIndex = 3;
            this.m_comboBoxLakeFieldName.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLakeFieldName_SelectedIndexChanged);
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAddDatasets,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInverse,
            this.toolStripSeparator2,
            this.m_toolStripButtonDelete});
            this.m_toolStrip.Location = new System.Drawing.Point(12, 3);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(501, 31);
            this.m_toolStrip.TabIndex = 1;
            this.m_toolStrip.Text = "uiToolStrip1";
            // 
            // m_toolStripButtonAddDatasets
            // 
            this.m_toolStripButtonAddDatasets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddDatasets.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAddDatasets.Image")));
            this.m_toolStripButtonAddDatasets.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddDatasets.Name = "m_toolStripButtonAddDatasets";
            this.m_toolStripButtonAddDatasets.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAddDatasets.Text = "AddDatasets";
            this.m_toolStripButtonAddDatasets.Click += new System.EventHandler(this.m_toolStripButtonAddDatasets_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectInverse
            // 
            this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInverse.Image")));
            this.m_toolStripButtonSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
            this.m_toolStripButtonSelectInverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectInverse.Text = "SelectInverse";
            this.m_toolStripButtonSelectInverse.Click += new System.EventHandler(this.m_toolStripButtonSelectInverse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDelete.Image")));
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDelete.Text = "Delete";
            this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // m_tabControlSetting
            // 
            this.m_tabControlSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabControlSetting.Controls.Add(this.m_tabPageSetting);
            this.m_tabControlSetting.Controls.Add(this.m_tabPageAdditionalData);
            this.m_tabControlSetting.HotTrack = true;
            this.m_tabControlSetting.Location = new System.Drawing.Point(12, 196);
            this.m_tabControlSetting.Name = "m_tabControlSetting";
            this.m_tabControlSetting.SelectedIndex = 0;
            this.m_tabControlSetting.Size = new System.Drawing.Size(503, 276);
            this.m_tabControlSetting.TabIndex = 3;
            // 
            // m_tabPageSetting
            // 
            this.m_tabPageSetting.Controls.Add(this.m_groupBoxSetting);
            this.m_tabPageSetting.Controls.Add(this.m_groupBoxResultData);
            this.m_tabPageSetting.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageSetting.Name = "m_tabPageSetting";
            this.m_tabPageSetting.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageSetting.Size = new System.Drawing.Size(495, 245);
            this.m_tabPageSetting.TabIndex = 0;
            this.m_tabPageSetting.Text = "Setting";
            this.m_tabPageSetting.UseVisualStyleBackColor = true;
            // 
            // m_tabPageAdditionalData
            // 
            this.m_tabPageAdditionalData.Controls.Add(this.m_groupBoxLakeData);
            this.m_tabPageAdditionalData.Controls.Add(this.m_groupBoxEdgeData);
            this.m_tabPageAdditionalData.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageAdditionalData.Name = "m_tabPageAdditionalData";
            this.m_tabPageAdditionalData.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageAdditionalData.Size = new System.Drawing.Size(495, 245);
            this.m_tabPageAdditionalData.TabIndex = 1;
            this.m_tabPageAdditionalData.Text = "AdditionalParameter";
            this.m_tabPageAdditionalData.UseVisualStyleBackColor = true;
            // 
            // m_dataGridViewSourceData
            // 
            this.m_dataGridViewSourceData.AllowUserToAddRows = false;
            this.m_dataGridViewSourceData.AllowUserToResizeRows = false;
            this.m_dataGridViewSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewSourceData.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.m_dataGridViewSourceData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewSourceData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewSourceData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewSourceData.Location = new System.Drawing.Point(12, 37);
            this.m_dataGridViewSourceData.Name = "m_dataGridViewSourceData";
            this.m_dataGridViewSourceData.RowHeadersVisible = false;
            this.m_dataGridViewSourceData.RowTemplate.Height = 23;
            this.m_dataGridViewSourceData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewSourceData.Size = new System.Drawing.Size(501, 153);
            this.m_dataGridViewSourceData.TabIndex = 2;
            this.m_dataGridViewSourceData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewSourceData_CellValueChanged);
            this.m_dataGridViewSourceData.CurrentCellChanged += new System.EventHandler(this.m_dataGridViewSourceData_CurrentCellChanged);
            this.m_dataGridViewSourceData.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.m_dataGridViewSourceData_UserDeletedRow);
            this.m_dataGridViewSourceData.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.m_dataGridViewSourceData_UserDeletingRow);
            this.m_dataGridViewSourceData.DoubleClick += new System.EventHandler(this.m_dataGridViewSourceData_DoubleClick);
            // 
            // _FormBuildTerrain
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(527, 513);
            this.Controls.Add(this.m_tabControlSetting);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_dataGridViewSourceData);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormBuildTerrain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BuildDEM";
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxSetting.ResumeLayout(false);
            this.m_groupBoxSetting.PerformLayout();
            this.m_groupBoxEdgeData.ResumeLayout(false);
            this.m_groupBoxEdgeData.PerformLayout();
            this.m_groupBoxLakeData.ResumeLayout(false);
            this.m_groupBoxLakeData.PerformLayout();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.m_tabControlSetting.ResumeLayout(false);
            this.m_tabPageSetting.ResumeLayout(false);
            this.m_tabPageAdditionalData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSourceData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
