/*
 * Builds and keeps the inputs for a point-interpolation run, producing the active algorithm's
 * parameter object, source point dataset, Z field and scale, output datasource, dataset name and
 * pixel format for a host to read. The constructor fills the lists, and the selection handlers
 * then cascade: source datasource, then point dataset, then Z field, then pixel format, while a
 * dataset change also recomputes bounds and resolution. One parameter object is cached per
 * algorithm, and m_interpolationParameter always points at the active one, which the bounds and
 * resolution boxes edit directly. After most edits the control raises ParameterValidStateChanged
 * so the host can re-read ParameterValid.
 */
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 插值控件
    /// </summary>
    internal partial class InterpolationBaseControl : UIUserControl
    {
        #region 变量


        /// <summary>
        /// Workspace whose datasources fill both datasource lists and are looked up by name when
        /// the source datasource changes; it must be set before InitializeDatasources runs.
        /// </summary>
        private Workspace m_workspace;
        /// <summary>
        /// Datasource whose point datasets are currently listed. The source-datasource handler
        /// compares it by reference so that reselecting the same datasource does not rebuild the
        /// dataset list, and InitializeSourceDataset uses it to pick only active datasets that
        /// belong to it.
        /// </summary>
        private Datasource m_currentSourceDatasource;
        /// <summary>
        /// Each validated input gets its own ErrorProvider because ErrorProvider.Clear removes
        /// every error on that provider; with shared providers, clearing the resolution error would
        /// also erase a dataset-name or Z-scale error.
        /// </summary>
        private ErrorProvider m_errorProviderDatasetName;
        private ErrorProvider m_errorProviderResolution;
        private ErrorProvider m_errorProviderZValue;


        /// <summary>
        /// The active parameter object. It is null until the first
        /// ActiveInterpolationByAlgorithmType call and afterwards always refers to one of the five
        /// cached objects below; InitializeBoundsTextBox does nothing while it is null.
        /// </summary>
        private InterpolationParameter m_interpolationParameter = null;
        /// <summary>
        /// One cached parameter per algorithm, created lazily on first activation, so switching
        /// back to an algorithm restores its own settings, while resolution and bounds are copied
        /// over from the parameter being left.
        /// </summary>
        private InterpolationIDWParameter m_interpolationIDWParameter = null;
        private InterpolationKrigingParameter m_interpolationKrigingParameter = null;
        private InterpolationKrigingParameter m_interpolationSimpleKrigingParameter = null;
        private InterpolationKrigingParameter m_interpolationUniversalKrigingParameter = null;
        private InterpolationRBFParameter m_interpolationRBFParameter = null;
        /// <summary>
        /// Shared grid settings taken from the plugin's settings form. BoundsType and CellSizeType
        /// decide whether bounds and resolution come from the dataset or from the user values, both
        /// at first activation and on every dataset change.
        /// </summary>
        private GridAnalystSetting m_gridAnalystSetting = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// The caller chooses which algorithm starts active. The order of the steps below matters
        /// because several of them fire selection handlers that read state set by earlier steps.
        /// </summary>
        public InterpolationBaseControl(InterpolationAlgorithmType type)
        {
            InitializeComponent();
            InitializeResources();

            this.m_errorProviderDatasetName = new ErrorProvider();
            this.m_errorProviderResolution = new ErrorProvider();
            this.m_errorProviderZValue = new ErrorProvider();

            // The pixel-format list must be filled before the datasources are chosen, because the
            // cascade down to the Z field selection searches these items to pick a matching
            // format.
            this.InitializePixelFormat();
            // Must be set before ActiveInterpolationByAlgorithmType, whose GetBounds and
            // GetResolution read BoundsType, CellSizeType and the user values from it.
            this.m_gridAnalystSetting = _PluginSpatialAnalyst.FormGridAnalystSetting.GridAnalystSetting;
            this.m_textBoxZValueScale.Value = 1.0;
            this.m_textBoxResolution.Value = 0.0;
            this.m_workspace = Application.ActiveApplication.Workspace;
            // Selecting datasources here cascades into the source dataset and field lists; at this
            // point m_interpolationParameter is still null, so InitializeBoundsTextBox does
            // nothing until an algorithm is activated; the bounds are filled from the selected
            // dataset once it is, below.
            this.InitializeDatasources();

            #region 算法类型
            // Each image is keyed by its algorithm's display string and added in the same order as
            // the items below, so image index 0 to 4 matches item 0 to 4.
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(32, 32);
            imageList.Images.Add(SpatialAnalystResources.String_InterpolationAnalyst_IDW, SpatialAnalystResources.Image_InterpolationIDW);
            imageList.Images.Add(SpatialAnalystResources.String_InterpolationAnalyst_RBF, SpatialAnalystResources.Image_InterpolationRBF);
            imageList.Images.Add(SpatialAnalystResources.String_InterpolationAnalyst_Kriging, SpatialAnalystResources.Image_InterpolationKriging);
            imageList.Images.Add(SpatialAnalystResources.String_InterpolationAnalyst_SimpleKriging, SpatialAnalystResources.Image_InterpolationSimpleKriging);
            imageList.Images.Add(SpatialAnalystResources.String_InterpolationAnalyst_UniversalKriging, SpatialAnalystResources.Image_InterpolationUniversalKriging);
            this.m_listViewInterpolationAlgorithmType.LargeImageList = imageList;
            this.m_listViewInterpolationAlgorithmType.SmallImageList = imageList;
            // The second constructor argument is the image index into the list above; the
            // positions used here (IDW, RBF, Kriging, SimpleKriging, UniversalKriging) must stay
            // aligned with the tags set in InitializeInterpolationAlgorithmType and the Items[n]
            // selections in ActiveInterpolationByAlgorithmType.
            ListViewItem item1 = new ListViewItem(SpatialAnalystResources.String_InterpolationAnalyst_IDW, 0);
            ListViewItem item2 = new ListViewItem(SpatialAnalystResources.String_InterpolationAnalyst_RBF, 1);
            ListViewItem item3 = new ListViewItem(SpatialAnalystResources.String_InterpolationAnalyst_Kriging, 2);
            ListViewItem item4 = new ListViewItem(SpatialAnalystResources.String_InterpolationAnalyst_SimpleKriging, 3);
            ListViewItem item5 = new ListViewItem(SpatialAnalystResources.String_InterpolationAnalyst_UniversalKriging, 4);
            this.m_listViewInterpolationAlgorithmType.Items.AddRange(new ListViewItem[] { item1, item2, item3, item4, item5 });
            #endregion

            // Tags can only be assigned once the five items exist, and they must be in place
            // before any selection event, because the list view handler casts the selected item's
            // Tag.
            this.InitializeInterpolationAlgorithmType();

            // Creates the first parameter from GetBounds and GetResolution and selects the
            // matching list item; that selection raises SelectedIndexChanged, but the handler sees
            // the same Type and does not re-activate.
            this.ActiveInterpolationByAlgorithmType(type);
            // Runs with datasetChanged true so that, unless the grid settings are user-defined,
            // bounds come from the selected dataset and resolution is derived from them. This is
            // the first call where the parameter is non-null, so it also fills the bound,
            // resolution and count boxes.
            this.InitializeBoundsTextBox(true);

            // Used when the result datasource has no dataset by this name; otherwise
            // GetAvailableDatasetName returns a free variant of it.
            string defaultDatasetName = "Interpolation";

            if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
            {
                defaultDatasetName = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(defaultDatasetName);
            }

            this.m_textBoxResultDataset.Text = defaultDatasetName;
        }
        #endregion

        #region 属性
        /// <summary>
        /// True only when a point dataset is selected, it has at least one usable Z field, the
        /// resolution is positive, a writable result datasource is selected, and the typed dataset
        /// name is available in that datasource. Hosts re-read this after
        /// ParameterValidStateChanged.
        /// </summary>
        public bool ParameterValid
        {
            get
            {
                return this.m_comboBoxSourceDataset.SelectedDataset != null &&
                    this.m_comboBoxZValueFieldName.Items.Count > 0 &&
                    this.m_textBoxResolution.Value > 0 &&
                    this.m_comboBoxResultDatasource.SelectedDatasource != null &&
                    this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxResultDataset.Text);
            }
        }
        /// <summary>
        /// Returns the live active object, not a copy; later edits in the control change the same
        /// object the caller holds.
        /// </summary>
        public InterpolationParameter Parameter
        {
            get
            {
                return this.m_interpolationParameter;
            }
        }
        /// <summary>
        /// The source list only holds point datasets, so this cast yields null only when nothing is
        /// selected.
        /// </summary>
        public DatasetVector DatasetPoint
        {
            get
            {
                return this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
            }
        }
        /// <summary>
        /// Text of the selected item, which is the field name; it is empty when the list has no
        /// fields.
        /// </summary>
        public string ZValueFieldName
        {
            get
            {
                return this.m_comboBoxZValueFieldName.Text;
            }
        }
        /// <summary>
        /// Read straight from the box; a zero value only shows an error icon and is not checked by
        /// ParameterValid.
        /// </summary>
        public double ZValueScale
        {
            get
            {
                return this.m_textBoxZValueScale.Value;
            }
        }
        public Datasource OutputDatasource
        {
            get
            {
                return this.m_comboBoxResultDatasource.SelectedDatasource;
            }
        }
        /// <summary>
        /// The returned name may differ from the typed text: when the name is taken,
        /// GetAvailableDatasetName supplies a free one. On failure the exception is logged and the
        /// typed text is returned unchanged.
        /// </summary>
        public string OutputDatasetName
        {
            get
            {
                string outputDatasetName = this.m_textBoxResultDataset.Text;
                try
                {
                    if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                    {
                        outputDatasetName = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(outputDatasetName);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return outputDatasetName;
            }
        }
        /// <summary>
        /// The selected item's Data holds the PixelFormat value stored by InitializePixelFormat.
        /// </summary>
        public PixelFormat PixelFormat
        {
            get
            {
                ComboBoxItem item = this.m_comboBoxPixelFormat.SelectedItem as ComboBoxItem;
                return (PixelFormat)item.Data;
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Raised with this control as sender and empty EventArgs after the source dataset list,
        /// resolution, bounds or result name change, so the host can re-evaluate ParameterValid.
        /// </summary>
        public event EventHandler ParameterValidStateChanged;
        #endregion

        #region 初始化控件
        /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's placeholder texts with localized strings; a failure is
            // written to the application output and leaves the remaining labels unchanged.
            try
            {
                //源数据
                this.m_groupBoxSourceDataset.Text = Resources.String_GroupBox_SourceData;
                this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;
                this.m_labelZValueFieldName.Text = SpatialAnalystResources.String_InterpolationAnalyst_Field;
                this.m_labelZValueScale.Text = SpatialAnalystResources.String_InterpolationAnalyst_Scale;

                //处理范围
                this.m_groupBoxBounds.Text = SpatialAnalystResources.String_InterpolationAnalyst_Bounds;
                this.m_labelBoundsLeft.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_LabelLeft;
                this.m_labelBoundsRight.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_LabelRight;
                this.m_labelBoundsTop.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_LabelTop;
                this.m_labelBoundsBottom.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_LabelBottom;

                //结果数据
                this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
                this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Resources.String_Label_Dataset;
                this.m_labelResolution.Text = Resources.String_Label_Resolution;
                this.m_labelPixelFormat.Text = Resources.String_Label_PixelFormat;
                this.m_labelColumnCount.Text = SpatialAnalystResources.String_InterpolationAnalyst_Columns;
                this.m_labelRowCount.Text = SpatialAnalystResources.String_InterpolationAnalyst_Rows;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化像元格式
        /// </summary>
        private void InitializePixelFormat()
        {
            try
            {
                this.m_comboBoxPixelFormat.Items.Clear();
                // Enum.GetValues returns the members in ascending order of their underlying value,
                // so the combo order follows the enum, not the order of the cases below.
                Array pixelFormatArray = Enum.GetValues(typeof(PixelFormat));
                ComboBoxItem item = null;
                string pixelFormatName = string.Empty;
                foreach (PixelFormat pixelFormat in pixelFormatArray)
                {
                    // Only five formats are offered; any other member, including BIT8, falls to
                    // default and is not listed.
                    switch (pixelFormat)
                    {
                        case PixelFormat.BIT1:
                        case PixelFormat.BIT16:
                        case PixelFormat.SINGLE:
                        case PixelFormat.BIT32:
                        case PixelFormat.DOUBLE:
                            // The item keeps the enum value as Data and shows the toolkit's
                            // display name, so selection matching by format compares Data, not
                            // text.
                            pixelFormatName = CommonToolkit.PixelFormatWrap.GetPixelFormatName(pixelFormat);
                            item = new ComboBoxItem(pixelFormat, pixelFormatName);
                            this.m_comboBoxPixelFormat.Items.Add(item);
                            break;
                        default:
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
        /// 初始化插值算法类型
        /// </summary>
        private void InitializeInterpolationAlgorithmType()
        {
            try
            {
                this.m_listViewInterpolationAlgorithmType.MultiSelect = false;
                // Each Tag is the algorithm enum value that the selection handler casts back; the
                // index must match the item order built in the constructor.
                this.m_listViewInterpolationAlgorithmType.Items[0].Tag = InterpolationAlgorithmType.IDW;
                this.m_listViewInterpolationAlgorithmType.Items[1].Tag = InterpolationAlgorithmType.RBF;
                this.m_listViewInterpolationAlgorithmType.Items[2].Tag = InterpolationAlgorithmType.Kriging;
                this.m_listViewInterpolationAlgorithmType.Items[3].Tag = InterpolationAlgorithmType.SimpleKriging;
                this.m_listViewInterpolationAlgorithmType.Items[4].Tag = InterpolationAlgorithmType.UniversalKriging;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化处理范围
        /// </summary>
        /// <param name="datasetChanged">是否是数据集发生改变</param>
        private void InitializeBoundsTextBox(bool datasetChanged)
        {
            // Refreshes bounds, resolution and row and column counts from the active parameter.
            // With datasetChanged false it only mirrors the parameter into the boxes; with true it
            // first recomputes those values from the selected dataset where the grid settings
            // allow.
            try
            {
                if (this.m_interpolationParameter != null)
                {
                    // User-defined bounds are never overwritten by a dataset change; they stay
                    // whatever the parameter already holds.
                    if (this.m_gridAnalystSetting.BoundsType != BoundsType.User)
                    {
                        // Without a selected dataset the parameter keeps its previous bounds.
                        if (datasetChanged && this.m_comboBoxSourceDataset.SelectedDataset != null)
                        {
                            this.m_interpolationParameter.Bounds = this.m_comboBoxSourceDataset.SelectedDataset.Bounds;
                        }
                    }
                    // Read after the possible dataset update, so the boxes and the resolution
                    // below use the bounds now in the parameter.
                    Rectangle2D bounds = this.m_interpolationParameter.Bounds;
                    // User-defined cell size is kept; otherwise resolution is the shorter side
                    // divided by 500, so the shorter side spans 500 cells.
                    if (this.m_gridAnalystSetting.CellSizeType != CellSizeType.User)
                    {
                        // A zero width or height would give a zero resolution, which the
                        // resolution box treats as invalid, so the old resolution is kept in that
                        // case.
                        if (datasetChanged && bounds.Height != 0 && bounds.Width != 0)
                        {
                            // Example: bounds 1000 wide and 600 high give 2 and 1.2; the smaller,
                            // 1.2, becomes the resolution, giving 500 rows and about 834 columns.
                            double resolution = bounds.Width / 500;
                            double otherResolution = bounds.Height / 500;
                            this.m_interpolationParameter.Resolution = (resolution > otherResolution) ? otherResolution : resolution;
                        }
                    }
                    // Must run before the counts are reset, because ResetColumnCount and
                    // ResetRowCount divide by the resolution box value rather than the
                    // parameter's.
                    this.InitializeResolution();
                    // The edge boxes have TextChanged handlers that write each edge back into the
                    // parameter bounds and recompute counts.
                    this.m_textBoxBoundsLeft.Value = bounds.Left;
                    this.m_textBoxBoundsBottom.Value = bounds.Bottom;
                    this.m_textBoxBoundsRight.Value = bounds.Right;
                    this.m_textBoxBoundsTop.Value = bounds.Top;
                    // Called again after all four edges are set so the counts reflect the full
                    // rectangle.
                    this.ResetColumnCount();
                    this.ResetRowCount();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void InitializeResolution()
        {
            try
            {
                // Pushes the parameter's resolution into the box that row, column and validity
                // checks read, then notifies the host since resolution is part of ParameterValid.
                this.m_textBoxResolution.Value = this.m_interpolationParameter.Resolution;
                if (this.ParameterValidStateChanged != null)
                {
                    this.ParameterValidStateChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 插值算法类型发生改变
        /// </summary>
        private void m_listViewInterpolationAlgorithmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // MultiSelect is false, but a selection change also passes through a state with
                // zero selected items; that state is ignored so the current algorithm stays
                // active.
                if (this.m_listViewInterpolationAlgorithmType.SelectedItems.Count == 1)
                {
                    InterpolationAlgorithmType interpolationAlgorithmType = (InterpolationAlgorithmType)this.m_listViewInterpolationAlgorithmType.SelectedItems[0].Tag;
                    // Skips re-activation when the chosen algorithm is already active; this also
                    // ends the re-entry caused by ActiveInterpolationByAlgorithmType selecting the
                    // item itself.
                    if (this.m_interpolationParameter == null || this.m_interpolationParameter.Type != interpolationAlgorithmType)
                    {
                        this.ActiveInterpolationByAlgorithmType(interpolationAlgorithmType);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化数据源
        /// </summary>
        private void InitializeDatasources()
        {
            try
            {
                // Every datasource is offered as a source, but only writable ones as a result
                // target, matching the result combo's IncludeReadOnly setting.
                this.m_comboBoxSourceDatasource.Items.Clear();
                this.m_comboBoxResultDatasource.Items.Clear();
                foreach (Datasource datasource in this.m_workspace.Datasources)
                {
                    this.m_comboBoxSourceDatasource.Add(datasource);
                    if (!datasource.IsReadOnly)
                    {
                        this.m_comboBoxResultDatasource.Add(datasource);
                    }
                }
                // Prefers the first active datasource as source; otherwise the first listed one.
                if (Application.ActiveDatasources.Length > 0)
                {
                    this.m_comboBoxSourceDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                }
                else
                {
                    this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                }
                // The result target is the first writable datasource among the active ones,
                // falling back to the first writable datasource in the list; with none writable,
                // no result datasource is selected and ParameterValid stays false.
                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    bool initialized = false;
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        foreach (Datasource datasource in Application.ActiveDatasources)
                        {
                            if (!datasource.IsReadOnly)
                            {
                                this.m_comboBoxResultDatasource.SelectedDatasource = datasource;
                                initialized = true;
                                break;
                            }
                        }
                    }
                    if (!initialized)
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
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The datasource is found by the combo's displayed text, which is expected to
                // equal its alias in the workspace.
                Datasource selectedDatasource = this.m_workspace.Datasources[this.m_comboBoxSourceDatasource.Text];
                // Reference comparison avoids reloading datasets and resetting the dataset
                // selection when the same datasource is chosen again.
                if (!object.ReferenceEquals(this.m_currentSourceDatasource, selectedDatasource))
                {
                    this.m_currentSourceDatasource = selectedDatasource;
                    this.InitializeSourceDataset();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化数据集
        /// </summary>
        private void InitializeSourceDataset()
        {
            try
            {
                // Only point datasets are listed, since the control interpolates from point
                // samples.
                this.m_comboBoxSourceDataset.Items.Clear();
                foreach (Dataset dataset in this.m_currentSourceDatasource.Datasets)
                {
                    if (dataset.Type == DatasetType.Point)
                    {
                        this.m_comboBoxSourceDataset.Add(dataset);
                    }
                }
                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    bool initialized = false;
                    // An active point dataset is preferred only if it belongs to the datasource
                    // just loaded; active datasets from other datasources are ignored.
                    if (Application.ActiveDatasets.Length > 0)
                    {
                        foreach (Dataset dataset in Application.ActiveDatasets)
                        {
                            if (dataset.Type == DatasetType.Point && object.ReferenceEquals(dataset.Datasource, this.m_currentSourceDatasource))
                            {
                                this.m_comboBoxSourceDataset.SelectedDataset = dataset;
                                initialized = true;
                                break;
                            }
                        }
                    }
                    // Falls back to the first point dataset when no active one qualifies.
                    if (!initialized)
                    {
                        this.m_comboBoxSourceDataset.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no point datasets no dataset selection event follows, so the Z field
                    // list is refreshed here directly; it ends up empty, which makes
                    // ParameterValid false.
                    this.InitializeZValueFieldName();
                }

                // Raised in both branches because the dataset and field lists affect
                // ParameterValid.
                if (this.ParameterValidStateChanged != null)
                {
                    this.ParameterValidStateChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 数据集发生改变
        /// </summary>
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Fields must be refreshed before bounds, since the field selection sets the pixel
                // format and, for simple kriging, the mean from the newly chosen dataset.
                this.InitializeZValueFieldName();

                // True so that bounds and resolution are recomputed from the new dataset, subject
                // to the grid settings.
                this.InitializeBoundsTextBox(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void InitializeZValueFieldName()
        {
            try
            {
                // The list is rebuilt on every dataset change; when the selection is not a vector
                // dataset it stays empty.
                this.m_comboBoxZValueFieldName.Items.Clear();
                ComboBoxItem item = null;
                DatasetVector dataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                if (dataset != null)
                {
                    FieldInfos fieldInfos = dataset.FieldInfos;
                    foreach (FieldInfo fieldInfo in fieldInfos)
                    {
                        // Only non-system numeric or Boolean fields qualify; text, date and 64-bit
                        // integer fields are excluded.
                        if (!fieldInfo.IsSystemField && (fieldInfo.Type == FieldType.Boolean || fieldInfo.Type == FieldType.Byte || fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Single || fieldInfo.Type == FieldType.Double))
                        {
                            // Each item stores the pixel format matching its field type as Data,
                            // which the field selection handler uses to choose the output format.
                            item = new ComboBoxItem(this.TranslateFieldTypToPixelFormat(fieldInfo.Type), fieldInfo.Name);
                            this.m_comboBoxZValueFieldName.Items.Add(item);
                        }
                    }
                }
                // Selecting the first field triggers the field handler, which updates the pixel
                // format; with no fields, nothing is selected.
                if (this.m_comboBoxZValueFieldName.Items.Count > 0)
                {
                    this.m_comboBoxZValueFieldName.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Maps a Z field type to the raster format of the same width; any type not listed keeps
        /// the default DOUBLE.
        /// </summary>
        private PixelFormat TranslateFieldTypToPixelFormat(FieldType fieldType)
        {
            PixelFormat pixelFormat = PixelFormat.DOUBLE;
            try
            {
                FieldType type = fieldType;
                switch (type)
                {
                    case FieldType.Boolean:
                        pixelFormat = PixelFormat.BIT1;
                        break;
                    case FieldType.Byte:
                        pixelFormat = PixelFormat.BIT8;
                        break;
                    case FieldType.Int16:
                        pixelFormat = PixelFormat.BIT16;
                        break;
                    case FieldType.Int32:
                        pixelFormat = PixelFormat.BIT32;
                        break;
                    case FieldType.Single:
                        pixelFormat = PixelFormat.SINGLE;
                        break;
                    case FieldType.Double:
                        pixelFormat = PixelFormat.DOUBLE;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            return pixelFormat;
        }
        /// <summary>
        /// The reverse of TranslateFieldTypToPixelFormat; any format not listed maps to Double.
        /// </summary>
        private FieldType TranslatePixelFormatToFieldTyp(PixelFormat pixelFormat)
        {
            FieldType fieldType = FieldType.Double;
            try
            {
                PixelFormat type = pixelFormat;
                switch (type)
                {
                    case PixelFormat.BIT1:
                        fieldType = FieldType.Boolean;
                        break;
                    case PixelFormat.BIT8:
                        fieldType = FieldType.Byte;
                        break;
                    case PixelFormat.BIT16:
                        fieldType = FieldType.Int16;
                        break;
                    case PixelFormat.BIT32:
                        fieldType = FieldType.Int32;
                        break;
                    case PixelFormat.SINGLE:
                        fieldType = FieldType.Single;
                        break;
                    case PixelFormat.DOUBLE:
                        fieldType = FieldType.Double;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            return fieldType;
        }
        private void m_comboBoxZValueFieldName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Picks the output pixel format whose Data equals the format stored on the chosen
                // field item.
                if (this.m_comboBoxZValueFieldName.SelectedItem != null)
                {
                    ComboBoxItem item1 = this.m_comboBoxZValueFieldName.SelectedItem as ComboBoxItem;
                    for (int i = 0; i < this.m_comboBoxPixelFormat.Items.Count; i++)
                    {
                        ComboBoxItem item2 = this.m_comboBoxPixelFormat.Items[i] as ComboBoxItem;
                        // When no listed format matches, as for a Byte field whose BIT8 is not
                        // offered, the loop ends without changing the current pixel format.
                        if (((PixelFormat)item1.Data).Equals((PixelFormat)item2.Data))
                        {
                            this.m_comboBoxPixelFormat.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    // With no field selected the last listed format is chosen, which is the member
                    // of the five with the highest enum value.
                    this.m_comboBoxPixelFormat.SelectedIndex = this.m_comboBoxPixelFormat.Items.Count - 1;
                }
                // The simple kriging mean follows the selected Z field only once that algorithm's
                // parameter has been created; before then its creation computes the mean itself.
                if (this.m_interpolationSimpleKrigingParameter != null)
                {
                    if (this.m_comboBoxZValueFieldName.SelectedItem != null)
                    {
                        this.m_interpolationSimpleKrigingParameter.Mean = this.GetMean(this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector, this.m_comboBoxZValueFieldName.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Columns come from the absolute bounds width and the resolution box; a zero resolution
        /// leaves the previous count shown.
        /// </summary>
        private void ResetColumnCount()
        {
            try
            {
                if (this.m_textBoxResolution.Value != 0)
                {
                    // The cast truncates toward zero; the check below rounds up so the grid covers
                    // the full width.
                    int columnCount = (int)(Math.Abs(this.m_interpolationParameter.Bounds.Width) / this.m_textBoxResolution.Value);
                    // Example: width 1000, resolution 1.2: 1000 / 1.2 is 833.33, truncated to 833,
                    // and 833 × 1.2 = 999.6 is short of 1000, so the count becomes 834.
                    if (columnCount * this.m_textBoxResolution.Value < Math.Abs(this.m_interpolationParameter.Bounds.Width))
                    {
                        columnCount++;
                    }
                    m_textBoxColumnCount.Value = columnCount;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Same rounding-up rule as ResetColumnCount, applied to the bounds height.
        /// </summary>
        private void ResetRowCount()
        {
            try
            {
                if (this.m_textBoxResolution.Value != 0)
                {
                    // Example: height 600, resolution 7 gives 85.7, truncated to 85; 85 × 7 = 595
                    // < 600, so 86 rows. With resolution 6 the quotient is exactly 100 and stays
                    // 100.
                    int rowCount = (int)(Math.Abs(this.m_interpolationParameter.Bounds.Height) / this.m_textBoxResolution.Value);
                    if (rowCount * this.m_textBoxResolution.Value < Math.Abs(this.m_interpolationParameter.Bounds.Height))
                    {
                        rowCount++;
                    }
                    m_textBoxRowCount.Value = rowCount;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Initial bounds for a newly created parameter, chosen by the grid settings' BoundsType;
        /// any type not handled below, or a failure, yields a zero rectangle.
        /// </summary>
        private Rectangle2D GetBounds()
        {
            Rectangle2D bounds = new Rectangle2D(0, 0, 0, 0);
            try
            {
                // SourceData and Join both take the selected dataset's bounds here; without a
                // selected dataset the zero rectangle is kept.
                if (this.m_gridAnalystSetting.BoundsType == BoundsType.SourceData)
                {
                    if (this.m_comboBoxSourceDataset.SelectedDataset != null)
                    {
                        bounds = this.m_comboBoxSourceDataset.SelectedDataset.Bounds;
                    }
                }
                else if (this.m_gridAnalystSetting.BoundsType == BoundsType.Join)
                {
                    if (this.m_comboBoxSourceDataset.SelectedDataset != null)
                    {
                        bounds = this.m_comboBoxSourceDataset.SelectedDataset.Bounds;
                    }
                }
                else if (this.m_gridAnalystSetting.BoundsType == BoundsType.User)
                {
                    // User bounds come straight from the shared grid settings, regardless of the
                    // dataset.
                    bounds = this.m_gridAnalystSetting.Bounds;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bounds;
        }
        /// <summary>
        /// Initial resolution for a newly created parameter; it stays 1 when no dataset is
        /// selected, for unhandled cell-size types, or on failure.
        /// </summary>
        private double GetResolution()
        {
            double resolution = 1;
            try
            {
                // Geometric and Arithmetic give the same result here: the shorter bounds side
                // divided by 500.
                if (this.m_gridAnalystSetting.CellSizeType == CellSizeType.Geometric)
                {
                    if (this.m_comboBoxSourceDataset.SelectedDataset != null)
                    {
                        Rectangle2D bounds = this.m_comboBoxSourceDataset.SelectedDataset.Bounds;
                        double bound1 = bounds.Width / 500;
                        double bound2 = bounds.Height / 500;
                        resolution = Math.Min(bound1, bound2);
                    }
                }
                else if (this.m_gridAnalystSetting.CellSizeType == CellSizeType.Arithmetic)
                {
                    if (this.m_comboBoxSourceDataset.SelectedDataset != null)
                    {
                        Rectangle2D bounds = this.m_comboBoxSourceDataset.SelectedDataset.Bounds;
                        double bound1 = bounds.Width / 500;
                        double bound2 = bounds.Height / 500;
                        resolution = Math.Min(bound1, bound2);
                    }
                }
                else if (this.m_gridAnalystSetting.CellSizeType == CellSizeType.User)
                {
                    // User cell size is taken as is from the grid settings.
                    resolution = this.m_gridAnalystSetting.CellSize;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return resolution;
        }
        /// <summary>
        /// Average of a field over every record of the dataset, used as the simple kriging mean; it
        /// returns 0 when the dataset is null, the name is empty, or the statistic fails.
        /// </summary>
        private double GetMean(DatasetVector dtVector, string fieldName)
        {
            double mean = 0;
            Recordset recordset = null;
            try
            {
                if (dtVector != null)
                {
                    if (fieldName.Length > 0)
                    {
                        // A static, non-query recordset over all records; it is opened only after
                        // both inputs are checked.
                        recordset = dtVector.GetRecordset(false, CursorType.Static);
                        mean = recordset.Statistic(fieldName, StatisticMode.Mean);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Placed outside the try so the recordset is released whether the statistic succeeded
            // or threw; the ref parameter lets the toolkit clear the caller's variable.
            CommonToolkit.ReleaseRecordset(ref recordset);
            return mean;
        }
        /// <summary>
        /// Only shows or clears an error icon; the scale value itself is read through ZValueScale
        /// and is not stored in any parameter.
        /// </summary>
        private void m_textBoxZValueScale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A zero scale is flagged; negative values pass this check.
                if (this.m_textBoxZValueScale.Value == 0)
                {
                    this.m_errorProviderZValue.SetError(this.m_textBoxZValueScale, SpatialAnalystResources.String_Illegal_ZValue);
                    this.m_errorProviderZValue.SetIconAlignment(this.m_textBoxZValueScale, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    this.m_errorProviderZValue.Clear();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Each edge box writes its value into the parameter's bounds: the rectangle is read, one
        /// edge is changed, and the whole rectangle is assigned back so the parameter receives the
        /// change.
        /// </summary>
        private void m_textBoxBoundsLeft_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Rectangle2D bounds = this.m_interpolationParameter.Bounds;
                bounds.Left = this.m_textBoxBoundsLeft.Value;
                this.m_interpolationParameter.Bounds = bounds;
                // Left and right affect only the width, so only the column count is recomputed.
                ResetColumnCount();

                if (this.ParameterValidStateChanged != null)
                {
                    this.ParameterValidStateChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Bottom and top affect only the height, so only the row count is recomputed; otherwise
        /// this handler works like the left edge handler.
        /// </summary>
        private void m_textBoxBoundsBottom_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Rectangle2D bounds = this.m_interpolationParameter.Bounds;
                bounds.Bottom = this.m_textBoxBoundsBottom.Value;
                this.m_interpolationParameter.Bounds = bounds;
                ResetRowCount();

                if (this.ParameterValidStateChanged != null)
                {
                    this.ParameterValidStateChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Same read, modify and assign steps as the left edge, for the right edge; the column
        /// count follows the new width.
        /// </summary>
        private void m_textBoxBoundsRight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Rectangle2D bounds = this.m_interpolationParameter.Bounds;
                bounds.Right = this.m_textBoxBoundsRight.Value;
                this.m_interpolationParameter.Bounds = bounds;
                ResetColumnCount();

                if (this.ParameterValidStateChanged != null)
                {
                    this.ParameterValidStateChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Same as the bottom edge handler, for the top edge; the row count follows the new height.
        /// </summary>
        private void m_textBoxBoundsTop_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Rectangle2D bounds = this.m_interpolationParameter.Bounds;
                bounds.Top = this.m_textBoxBoundsTop.Value;
                this.m_interpolationParameter.Bounds = bounds;
                ResetRowCount();

                if (this.ParameterValidStateChanged != null)
                {
                    this.ParameterValidStateChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// A new result datasource can make the typed name unavailable, so the name is re-derived
        /// against it.
        /// </summary>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitializeResultDataset();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Keeps the user's name where possible, replacing it with a free variant only when it is
        /// taken in the selected result datasource.
        /// </summary>
        private void InitializeResultDataset()
        {
            try
            {
                string availableDatasetName = this.m_textBoxResultDataset.Text;
                // An empty box falls back to "NewRaster" before the availability check.
                if (string.IsNullOrEmpty(availableDatasetName))
                {
                    availableDatasetName = "NewRaster";
                }
                if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    // GetAvailableDatasetName returns the name itself when it is free, otherwise a
                    // variant that is.
                    availableDatasetName = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(availableDatasetName);
                }
                this.m_textBoxResultDataset.Text = availableDatasetName;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Makes the given algorithm's cached parameter the active one, creating it on first use,
        /// selects its list item and refreshes the boxes. Any exception is caught and discarded
        /// without output.
        /// </summary>
        private void ActiveInterpolationByAlgorithmType(InterpolationAlgorithmType interpolationAlgorithmType)
        {
            try
            {
                switch (interpolationAlgorithmType)
                {
                    case InterpolationAlgorithmType.IDW:
                        // 添加功能点采集
                        Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.IDWInterpolation);

                        // First activation of this algorithm: with no previous parameter it starts
                        // from the grid-setting bounds and resolution; otherwise it inherits
                        // resolution, search mode, radius, expected count and bounds from the
                        // parameter being left.
                        if (this.m_interpolationIDWParameter == null)
                        {
                            if (this.m_interpolationParameter == null)
                            {
                                this.m_interpolationIDWParameter = new InterpolationIDWParameter();
                                this.m_interpolationIDWParameter.Bounds = this.GetBounds();
                                this.m_interpolationIDWParameter.Resolution = this.GetResolution();
                                // A power of 2 is the default for a newly built IDW parameter; the
                                // constructor below passes the same value.
                                this.m_interpolationIDWParameter.Power = 2;
                            }
                            else
                            {
                                // QUADTREE is replaced before copying, here and for simple and
                                // universal kriging. The change is written to the parameter being
                                // left, so that algorithm's cached object also keeps
                                // KDTREE_FIXED_COUNT afterwards.
                                if (this.m_interpolationParameter.SearchMode == SearchMode.QUADTREE)
                                {
                                    this.m_interpolationParameter.SearchMode = SearchMode.KDTREE_FIXED_COUNT;
                                }
                                this.m_interpolationIDWParameter = new InterpolationIDWParameter(this.m_interpolationParameter.Resolution, this.m_interpolationParameter.SearchMode, this.m_interpolationParameter.SearchRadius, this.m_interpolationParameter.ExpectedCount, 2);
                                this.m_interpolationIDWParameter.Bounds = this.m_interpolationParameter.Bounds;
                            }
                        }
                        else
                        {
                            // A cached parameter keeps its own algorithm-specific settings and
                            // only takes the current resolution and bounds, so the grid stays the
                            // same across algorithm switches.
                            this.m_interpolationIDWParameter.Resolution = this.m_interpolationParameter.Resolution;
                            this.m_interpolationIDWParameter.Bounds = this.m_interpolationParameter.Bounds;
                        }
                        // Must happen before the item is selected: selecting raises the list
                        // view's SelectedIndexChanged, and that handler only re-activates when the
                        // active parameter's Type differs from the item's tag.
                        this.m_interpolationParameter = this.m_interpolationIDWParameter;

                        // Keeps the list selection in step when activation comes from the
                        // constructor rather than a click.
                        this.m_listViewInterpolationAlgorithmType.Items[0].Selected = true;
                        break;
                    case InterpolationAlgorithmType.RBF:

                        // 添加功能点采集
                        Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RBFInterpolation);

                        if (this.m_interpolationRBFParameter == null)
                        {
                            if (this.m_interpolationParameter == null)
                            {
                                this.m_interpolationRBFParameter = new InterpolationRBFParameter();
                                this.m_interpolationRBFParameter.Bounds = this.GetBounds();
                                this.m_interpolationRBFParameter.Resolution = this.GetResolution();
                            }
                            else
                            {
                                // The RBF branch copies the search mode unchanged; the two leading
                                // constants are the constructor's RBF-specific values.
                                this.m_interpolationRBFParameter = new InterpolationRBFParameter(40, 0.1, this.m_interpolationParameter.Resolution, this.m_interpolationParameter.SearchMode, this.m_interpolationParameter.SearchRadius, this.m_interpolationParameter.ExpectedCount);
                                this.m_interpolationRBFParameter.Bounds = this.m_interpolationParameter.Bounds;
                            }
                        }
                        else
                        {
                            this.m_interpolationRBFParameter.Resolution = this.m_interpolationParameter.Resolution;
                            this.m_interpolationRBFParameter.Bounds = this.m_interpolationParameter.Bounds;
                        }
                        this.m_interpolationParameter = this.m_interpolationRBFParameter;

                        this.m_listViewInterpolationAlgorithmType.Items[1].Selected = true;
                        break;
                    case InterpolationAlgorithmType.Kriging:

                        // 添加功能点采集
                        Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.KrigingInterpolation);

                        if (this.m_interpolationKrigingParameter == null)
                        {
                            if (this.m_interpolationParameter == null)
                            {
                                // Ordinary kriging is built with the OLS variogram mode in both
                                // branches, and its search mode is copied without the QUADTREE
                                // replacement.
                                this.m_interpolationKrigingParameter = new InterpolationKrigingParameter(interpolationAlgorithmType);
                                this.m_interpolationKrigingParameter.Bounds = this.GetBounds();
                                this.m_interpolationKrigingParameter.Resolution = this.GetResolution();
                                this.m_interpolationKrigingParameter.VariogramMode = SuperMap.Analyst.SpatialAnalyst.VariogramMode.OLS;
                            }
                            else
                            {
                                this.m_interpolationKrigingParameter = new InterpolationKrigingParameter(interpolationAlgorithmType, this.m_interpolationParameter.Resolution, this.m_interpolationParameter.SearchMode, this.m_interpolationParameter.SearchRadius, this.m_interpolationParameter.ExpectedCount, SuperMap.Analyst.SpatialAnalyst.VariogramMode.OLS);
                                this.m_interpolationKrigingParameter.Bounds = this.m_interpolationParameter.Bounds;
                            }
                        }
                        else
                        {
                            this.m_interpolationKrigingParameter.Resolution = this.m_interpolationParameter.Resolution;
                            this.m_interpolationKrigingParameter.Bounds = this.m_interpolationParameter.Bounds;
                        }
                        this.m_interpolationParameter = this.m_interpolationKrigingParameter;

                        this.m_listViewInterpolationAlgorithmType.Items[2].Selected = true;
                        break;
                    case InterpolationAlgorithmType.SimpleKriging:

                        // 添加功能点采集
                        Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SimpleKrigingInterpolation);

                        if (this.m_interpolationSimpleKrigingParameter == null)
                        {
                            if (this.m_interpolationParameter == null)
                            {
                                this.m_interpolationSimpleKrigingParameter = new InterpolationKrigingParameter(interpolationAlgorithmType);
                                this.m_interpolationSimpleKrigingParameter.Bounds = this.GetBounds();
                                this.m_interpolationSimpleKrigingParameter.Resolution = this.GetResolution();
                                this.m_interpolationSimpleKrigingParameter.VariogramMode = SuperMap.Analyst.SpatialAnalyst.VariogramMode.OLS;
                            }
                            else
                            {
                                // Same QUADTREE replacement as IDW, applied to the outgoing
                                // parameter before its settings are copied.
                                if (this.m_interpolationParameter.SearchMode == SearchMode.QUADTREE)
                                {
                                    this.m_interpolationParameter.SearchMode = SearchMode.KDTREE_FIXED_COUNT;
                                }
                                this.m_interpolationSimpleKrigingParameter = new InterpolationKrigingParameter(interpolationAlgorithmType, this.m_interpolationParameter.Resolution, this.m_interpolationParameter.SearchMode, this.m_interpolationParameter.SearchRadius, this.m_interpolationParameter.ExpectedCount, SuperMap.Analyst.SpatialAnalyst.VariogramMode.OLS);
                                this.m_interpolationSimpleKrigingParameter.Bounds = this.m_interpolationParameter.Bounds;
                            }
                            // The mean is computed only on first creation and only when a Z field
                            // is selected; later field changes update it in the field selection
                            // handler.
                            if (this.m_comboBoxZValueFieldName.SelectedItem != null)
                            {
                                this.m_interpolationSimpleKrigingParameter.Mean = this.GetMean(this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector, this.m_comboBoxZValueFieldName.Text);
                            }
                        }
                        else
                        {
                            // A cached simple kriging parameter keeps its existing mean; only
                            // resolution and bounds are refreshed.
                            this.m_interpolationSimpleKrigingParameter.Resolution = this.m_interpolationParameter.Resolution;
                            this.m_interpolationSimpleKrigingParameter.Bounds = this.m_interpolationParameter.Bounds;
                        }
                        this.m_interpolationParameter = this.m_interpolationSimpleKrigingParameter;

                        this.m_listViewInterpolationAlgorithmType.Items[3].Selected = true;
                        break;
                    case InterpolationAlgorithmType.UniversalKriging:

                        // 添加功能点采集
                        Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.UniversalKriging);

                        if (this.m_interpolationUniversalKrigingParameter == null)
                        {
                            if (this.m_interpolationParameter == null)
                            {
                                this.m_interpolationUniversalKrigingParameter = new InterpolationKrigingParameter(interpolationAlgorithmType);
                                this.m_interpolationUniversalKrigingParameter.Bounds = this.GetBounds();
                                this.m_interpolationUniversalKrigingParameter.Resolution = this.GetResolution();
                                this.m_interpolationUniversalKrigingParameter.VariogramMode = SuperMap.Analyst.SpatialAnalyst.VariogramMode.OLS;
                            }
                            else
                            {
                                // Universal kriging applies the same replacement and otherwise
                                // mirrors the simple kriging branch, without setting a mean.
                                if (this.m_interpolationParameter.SearchMode == SearchMode.QUADTREE)
                                {
                                    this.m_interpolationParameter.SearchMode = SearchMode.KDTREE_FIXED_COUNT;
                                }
                                this.m_interpolationUniversalKrigingParameter = new InterpolationKrigingParameter(interpolationAlgorithmType, this.m_interpolationParameter.Resolution, this.m_interpolationParameter.SearchMode, this.m_interpolationParameter.SearchRadius, this.m_interpolationParameter.ExpectedCount, SuperMap.Analyst.SpatialAnalyst.VariogramMode.OLS);
                                this.m_interpolationUniversalKrigingParameter.Bounds = this.m_interpolationParameter.Bounds;
                            }
                        }
                        else
                        {
                            this.m_interpolationUniversalKrigingParameter.Resolution = this.m_interpolationParameter.Resolution;
                            this.m_interpolationUniversalKrigingParameter.Bounds = this.m_interpolationParameter.Bounds;
                        }
                        this.m_interpolationParameter = this.m_interpolationUniversalKrigingParameter;

                        this.m_listViewInterpolationAlgorithmType.Items[4].Selected = true;
                        break;
                    default:
                        break;
                }

                // False here, so the boxes show the active parameter's own bounds and resolution
                // without recomputing them from the dataset.
                this.InitializeBoundsTextBox(false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows an error icon when the typed name is not available in the selected result
        /// datasource, and always notifies the host because the name is part of ParameterValid.
        /// </summary>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    // The check is skipped when no writable datasource is listed, so an empty
                    // result list shows no name error.
                    if (!this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxResultDataset.Text))
                    {
                        this.m_errorProviderDatasetName.SetError(this.m_textBoxResultDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                        this.m_errorProviderDatasetName.SetIconAlignment(this.m_textBoxResultDataset, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        this.m_errorProviderDatasetName.Clear();
                    }
                }

                if (this.ParameterValidStateChanged != null)
                {
                    this.ParameterValidStateChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        /// <summary>
        /// Only a positive resolution is written into the active parameter; zero or negative values
        /// show an error and leave the parameter's previous resolution.
        /// </summary>
        private void m_textBoxResolution_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxResolution.Value <= 0 )
                {
                    this.m_errorProviderResolution.SetError(this.m_textBoxResolution, SpatialAnalystResources.String_Illegal_Resolution);
                    this.m_errorProviderResolution.SetIconAlignment(this.m_textBoxResolution, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    // Both counts divide by the box value, so they can be refreshed before the
                    // parameter is updated.
                    this.ResetColumnCount();
                    this.ResetRowCount();
                    // Stores the accepted value so an algorithm switch copies it to the next
                    // parameter.
                    this.m_interpolationParameter.Resolution = this.m_textBoxResolution.Value;
                    this.m_errorProviderResolution.Clear();
                }

                if (this.ParameterValidStateChanged != null)
                {
                    this.ParameterValidStateChanged(this, new EventArgs());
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
