/*
 * Turns a point, line or region vector dataset into a new grid dataset, with an optional clip area
 * and a chosen value field, pixel format and cell size. Load fills the source, result and clip
 * combo boxes in a fixed order, then keeps only the region selections of the active map window in
 * m_selections. Change handlers rebuild the lists that depend on a choice and re-run
 * CheckButtonOKEnabled or CheckDatasetNameEnabled, which decide whether OK is enabled. OK checks
 * that the value field holds at least one non-null value, then runs DoConvert inside a progress
 * form. ConversionAnalyst_Stepped passes progress to that form and passes its cancel request back
 * to the analysis.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using Rectangle2D = SuperMap.Data.Rectangle2D;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 矢量转格网的窗体
    /// </summary>
    internal partial class _FormConvertToGrid : UIForm
    {
        //进度条窗体
        private FormProgressAsyn<bool> m_progressForm = null;
        //参与矢量转格网的地图选择集
        private Selection[] m_selections;

        /// <summary>
        /// 初始化
        /// </summary>
        public _FormConvertToGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is shown. Order matters: the source datasource must be selected
        /// before InitializeResultDatasource (it reads its IsReadOnly) and InitializeSourceDataset
        /// (it reads its Datasets). The result datasource must be set before
        /// InitializeResultDataset picks a free name. The clip datasource must be set before
        /// InitializeClipDataset. AddActiveDatasets runs after the source list is built, so it can
        /// replace the default first item with an active dataset.
        /// </summary>
        private void _FormConvertToGrid_Load(object sender, EventArgs e)
        {
            InitializeResources();
            InitializeSourceDatasource();
            InitializeResultDatasource();
            InitializeSourceDataset();
            InitializeResultDataset();
            InitializeClipDataset();
            InitializeGridValueFieldAndCellSize();
            AddActiveDatasets();

            // Cleared first so that, when no map window is active or it has no selection,
            // CheckClipSetEnabled sees null and leaves the manual clip pickers enabled.
            this.m_selections = null;
            Selection[] selections = null;
            // Selections are read only when the active form is a map window. A null or empty
            // result from FindSelection is handled by the check below.
            if (Application.ActiveForm is IFormMap)
            {
                var map = ((SuperMap.UI.MapControl)(Application.ActiveForm as IFormMap).MapControl).Map;
                selections = map.FindSelection(true);
            }
            if (selections != null && selections.Length > 0)
            {
                // Only region selections are kept, because DoConvert casts every selected geometry
                // to GeoRegion to build the clip area.
                List<DatasetType> types = new List<DatasetType>();
                types.Add(DatasetType.Region);
                this.m_selections = this.InitializeClipRecordsetElements(selections, types);
            }

            // Must follow the assignment of m_selections, since it decides from that field whether
            // the selection checkbox is checked or disabled.
            this.CheckClipSetEnabled();
            this.CheckButtonOKEnabled();
        }

        /// <summary>
        /// 将所有激活的数据集放在值转格网的源数据中
        /// </summary>
        private void AddActiveDatasets()
        {
            // Selects the first active dataset of type point, line or region. The break stops at
            // the first match, so with active datasets [Grid, Line, Region] the Line dataset is
            // chosen. When the selection changes, SourceDataset_SelectedIndexChanged rebuilds the
            // field list and the default cell size.
            try
            {
                if (Application.ActiveDatasets != null)
                {
                    for (int i = 0; i < Application.ActiveDatasets.Length; i++)
                    {
                        if (Application.ActiveDatasets[i].Type == DatasetType.Point || Application.ActiveDatasets[i].Type == DatasetType.Line || Application.ActiveDatasets[i].Type == DatasetType.Region)
                        {
                            this.m_comboBoxSourceDataset.SelectedDataset = Application.ActiveDatasets[i];
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the output window as a stack trace and not rethrown, so
                // the form stays open with whatever had already been set; the other handlers in
                // this form follow the same pattern.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化窗体资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Replaces the designer's placeholder texts with localized resource strings.
                this.Text = SpatialAnalystResources.String_Form_ConvertToGridText;
                this.m_groupBoxSourceDataset.Text = Resources.String_GroupBox_SourceData;
                this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;
                this.m_groupBoxResultDataset.Text = Resources.String_GroupBox_ResultData;
                this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Resources.String_Label_Dataset;
                this.m_groupBoxSettings.Text = Resources.String_GroupBox_ParamSetting;
                this.m_labelClipDatasource.Text = SpatialAnalystResources.String_m_labelClipDatasourceText;
                this.m_labelClipDataset.Text = SpatialAnalystResources.String_m_labelClipDatasetText;
                this.m_labelPixelFormat.Text = Resources.String_Label_PixelFormat;
                this.m_labelGridValueField.Text = SpatialAnalystResources.String_m_labelGridValueFieldText;
                this.m_labelCellSize.Text = Resources.String_Label_Resolution;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
                this.m_checkBoxSleectionAsClipData.Text = SpatialAnalystResources.String_SelectionAsClipData;
                // Any number of decimals is accepted. The range type is checked against the
                // MinValue of 0 set in InitializeGridValueFieldAndCellSize. A failed check shows
                // up in CurrentErrorType, which CheckButtonOKEnabled reads.
                this.m_textBoxCellSize.NeedLimitDecimalDigits = false;
                this.m_textBoxCellSize.RangeType = RangeType.LargeThanMin;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化源数据数据库
        /// </summary>
        private void InitializeSourceDatasource()
        {
            try
            {
                // Both the source list and the clip list get every datasource in the workspace,
                // read-only ones included, because both are only read from.
                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                this.m_comboBoxSourceDatasource.Items.Clear();
                this.m_comboBoxClipDatasource.Items.Clear();
                for (int i = 0; i < datasources.Count; i++)
                {
                    this.m_comboBoxSourceDatasource.Add(datasources[i]);
                    this.m_comboBoxClipDatasource.Add(datasources[i]);
                }

                // With no active datasource the first entry is chosen; otherwise the first active
                // datasource is chosen in both lists.
                if (Application.ActiveDatasources.Length == 0)
                {
                    this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                    this.m_comboBoxClipDatasource.SelectedIndex = 0;
                }
                else
                {
                    this.m_comboBoxSourceDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                    this.m_comboBoxClipDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化结果数据数据库
        /// </summary>
        private void InitializeResultDatasource()
        {
            try
            {
                // Only writable datasources are listed, because the new grid dataset is created in
                // the selected one.
                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                this.m_comboBoxResultDatasource.Items.Clear();
                for (int i = 0; i < datasources.Count; i++)
                {
                    if (!datasources[i].IsReadOnly)
                    {
                        this.m_comboBoxResultDatasource.Add(datasources[i]);
                    }
                }
                // Prefers the source datasource when it is writable, else the first writable one.
                // When there are none, nothing is selected and CheckButtonOKEnabled keeps OK
                // disabled through the Items.Count test.
                if (!this.m_comboBoxSourceDatasource.SelectedDatasource.IsReadOnly)
                {
                    this.m_comboBoxResultDatasource.SelectedDatasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
                }
                else if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    this.m_comboBoxResultDatasource.SelectedIndex = 0;
                }

            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化原数据数据集
        /// </summary>
        private void InitializeSourceDataset()
        {
            try
            {
                // Rebuilt from the selected source datasource, keeping only point, line and region
                // datasets, the types that can be rasterized here. The first one is selected. An
                // empty list leaves the field list empty and OK disabled.
                this.m_comboBoxSourceDataset.Items.Clear();
                foreach (Dataset dataset in this.m_comboBoxSourceDatasource.SelectedDatasource.Datasets)
                {
                    if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Region)
                    {
                        this.m_comboBoxSourceDataset.Add(dataset);
                    }
                }

                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    this.m_comboBoxSourceDataset.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化选择集（类型过滤）
        /// </summary>
        private Selection[] InitializeClipRecordsetElements(Selection[] selections, List<DatasetType> types)
        {
            // Keeps each selection whose dataset type appears in types. The inner break stops a
            // selection from being added twice when types holds the same type more than once. A
            // null argument gives an empty array, not null. On an exception, the elements
            // collected up to that point are returned.
            List<Selection> recordsetElements = new List<Selection>();
            try
            {
                if (selections != null && types != null)
                {
                    foreach (Selection element in selections)
                    {
                        foreach (DatasetType type in types)
                        {
                            if (((Dataset)element.Dataset).Type == type)
                            {
                                recordsetElements.Add(element);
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
            return recordsetElements.ToArray();
        }

        /// <summary>
        /// 响应进度条窗体ProgressActionChanged事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_ProgressForm_ProgressActionChanged(object sender, _FormProgressBar.ProgressEventArgs e)
        {
            try
            {
                if (e.ProgressFormAction == ProgressFormAction.Close)
                {
                    this.Close();
                }
                else if (e.ProgressFormAction == ProgressFormAction.StartInvoking)
                {
                    this.Cursor = Cursors.WaitCursor;
                }
                else if (e.ProgressFormAction == ProgressFormAction.EndInvoking)
                {
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择集状态检查
        /// </summary>
        private void CheckClipSetEnabled()
        {
            try
            {

                // Does nothing while there is no source dataset, so the checkbox and pickers keep
                // their current state.
                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    if (this.m_selections != null && this.m_selections.Length > 0)
                    {
                        // With region selections present, the first selection's dataset is shown
                        // as the clip dataset and the manual pickers are locked, because DoConvert
                        // then takes its geometry from the selections. Setting Checked raises
                        // CheckedChanged, which applies the same settings again.
                        this.m_comboBoxClipDataset.SelectedDataset = (Dataset)this.m_selections[0].Dataset;
                        this.m_checkBoxSleectionAsClipData.Checked = true;
                        this.m_comboBoxClipDataset.Enabled = false;
                        this.m_comboBoxClipDatasource.Enabled = false;
                    }
                    else
                    {
                        // With no usable selection the box is unchecked and disabled, so DoConvert
                        // takes the clip-dataset branch.
                        this.m_checkBoxSleectionAsClipData.Checked = false;
                        this.m_checkBoxSleectionAsClipData.Enabled = false;
                        this.m_comboBoxClipDatasource.Enabled = true;
                        this.m_comboBoxClipDataset.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查确定按钮状态
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK is enabled only when all of these hold: a source dataset and a writable
                // result datasource exist, the result name and cell size are non-empty, the cell
                // size passes its range check, and a numeric value field is available. Whether the
                // name is available is checked by CheckDatasetNameEnabled, which calls this method
                // only after the name passes.
                if (this.m_comboBoxSourceDataset.Items.Count == 0 || this.m_comboBoxResultDatasource.Items.Count == 0 || this.m_textBoxResultDataset.Text == "" ||
                    this.m_textBoxCellSize.Text == "" || this.m_textBoxCellSize.CurrentErrorType != TextBoxNumeric.ErrorType.None || this.m_comboBoxGridValueField.Items.Count == 0)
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

        /// <summary>
        /// 源数据集列表框选择变化
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebuilding the source dataset list changes its selection, which in turn
                // refreshes the value fields and cell size before OK is checked again.
                this.InitializeSourceDataset();
                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 源数据列表框选择变化
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A different source dataset has different fields and bounds, so both the field
                // list and the default cell size are derived again.
                this.InitializeGridValueFieldAndCellSize();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化格网值字段和分辨率
        /// </summary>
        private void InitializeGridValueFieldAndCellSize()
        {
            try
            {
                // Rebuilt from the selected source dataset. The source list holds only point, line
                // and region datasets, so the cast yields the vector dataset whose fields are
                // read.
                this.m_comboBoxGridValueField.Items.Clear();
                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    FieldInfos fieldInfos = (this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector).FieldInfos;
                    int index = -1;
                    foreach (FieldInfo fieldInfo in fieldInfos)
                    {
                        if (!fieldInfo.IsSystemField)
                        {
                            // Only non-system fields of numeric type (double, single, 16-, 32- and
                            // 64-bit integers) are listed, since their values become grid cell
                            // values.
                            if (fieldInfo.Type == FieldType.Double || fieldInfo.Type == FieldType.Single || fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 ||
                                fieldInfo.Type == FieldType.Int64)
                            {
                                this.m_comboBoxGridValueField.Items.Add(fieldInfo.Name);
                                // The first field named "value", ignoring case, is remembered.
                                // Once index is set, later matches are ignored. For example, user
                                // fields Height (Double), Name (Text) and VALUE (Int32) give the
                                // list [Height, VALUE] and index 1.
                                if (this.m_comboBoxGridValueField.Items != null && this.m_comboBoxGridValueField.Items.Count > 0 && index == -1)
                                {
                                    if (fieldInfo.Name.Equals("value", StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        index = this.m_comboBoxGridValueField.Items.Count - 1;
                                    }
                                }
                            }
                        }
                    }
                    if (this.m_comboBoxGridValueField.Items.Count > 0)
                    {
                        // Without a field named "value", the first numeric field is selected.
                        if (index == -1)
                        {
                            index = 0;
                        }
                        this.m_comboBoxGridValueField.SelectedIndex = index;
                    }

                    // The default cell size is the longer side of the dataset bounds divided by
                    // 500, so that side spans about 500 cells. Bounds of 2000 by 800 give 2000 /
                    // 500 = 4. Bounds with no extent, such as a single point, give 0.
                    Rectangle2D bounds = this.m_comboBoxSourceDataset.SelectedDataset.Bounds;
                    double boundary = bounds.Width > bounds.Height ? bounds.Width : bounds.Height;
                    var value = boundary / 500;
                    this.m_textBoxCellSize.Value = value;
                    this.m_textBoxCellSize.MinValue = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 结果数据源列表框选择变化
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Whether a name is available depends on the datasets already in the target, so
                // the current name is checked again against the new datasource.
                this.CheckDatasetNameEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化结果数据集
        /// </summary>
        private void InitializeResultDataset()
        {
            try
            {
                // The default name is passed through GetAvailableDatasetName so that it does not
                // clash with a dataset already in the result datasource. Without a selected
                // datasource the plain default is used. When the text changes, TextChanged runs
                // the name check.
                string dataset = "ConvertToRaster";
                if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    Datasets datasets = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets;
                    dataset = datasets.GetAvailableDatasetName(dataset);
                }
                this.m_textBoxResultDataset.Text = dataset;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查结果数据集命名是否规范，如果不规范，显示提示文本框
        /// </summary>
        private void CheckDatasetNameEnabled()
        {
            try
            {
                // An unavailable name shows an error icon to the left of the text box and disables
                // OK. An available name clears the icon and hands over to CheckButtonOKEnabled for
                // the other conditions. With no result datasource, OK stays disabled.
                if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    Datasets datasets = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets;
                    if (!datasets.IsAvailableDatasetName(this.m_textBoxResultDataset.Text))
                    {
                        this.m_errorProviderDatasetName.SetIconAlignment(this.m_textBoxResultDataset, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProviderDatasetName.SetError(this.m_textBoxResultDataset, UI.Properties.ControlsResources.String_DatasetName_Illegal);
                        this.m_buttonOK.Enabled = false;
                    }
                    else
                    {
                        this.m_errorProviderDatasetName.Clear();
                        this.CheckButtonOKEnabled();
                    }
                }
                else
                {
                    this.m_buttonOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 结果数据集名称改变事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every edit of the name is checked against the target datasource, so OK follows
                // the name as it is typed.
                this.CheckDatasetNameEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 裁剪数据源列表框选择变化
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_comboBoxClipDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The clip dataset list depends on the clip datasource, so it is rebuilt on every
                // change.
                this.InitializeClipDataset();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化ClipDataset列表框
        /// </summary>
        private void InitializeClipDataset()
        {
            try
            {
                this.m_comboBoxClipDataset.Items.Clear();
                this.m_comboBoxClipDataset.Update();
                // The null first entry means no clip. It is selected by default, so DoConvert sets
                // no clip region unless the user picks a region dataset.
                this.m_comboBoxClipDataset.Add(null);
                foreach (Dataset dataset in this.m_comboBoxClipDatasource.SelectedDatasource.Datasets)
                {
                    // Only region datasets are listed, since DoConvert reads each clip geometry as
                    // a GeoRegion.
                    if (dataset.Type == DatasetType.Region)
                    {
                        this.m_comboBoxClipDataset.Add(dataset);
                    }
                }
                this.m_comboBoxClipDataset.EndUpdate();
                if (this.m_comboBoxClipDataset.Items.Count > 0)
                {
                    this.m_comboBoxClipDataset.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 分辨率文本改变事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_textBoxCellSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty or out-of-range cell size text disables OK at once.
                this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 矢量转格网执行方法
        /// </summary>
        private bool DoConvert()
        {
            bool result = false;
            try
            {
                // Runs as the worker passed to the progress form's DoWork, and its return value
                // becomes that call's result. Parameters are read straight from the dialog's
                // controls.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.VectorToRaster);
                DatasetGrid dataset = null;
                ConversionAnalystParameter conversionAnalystParameter = new ConversionAnalystParameter();
                conversionAnalystParameter.SourceDataset = this.m_comboBoxSourceDataset.SelectedDataset;
                conversionAnalystParameter.TargetDatasource = this.m_comboBoxResultDatasource.SelectedDatasource;
                conversionAnalystParameter.TargetDatasetName = this.m_textBoxResultDataset.Text;
                conversionAnalystParameter.ValueFieldName = this.m_comboBoxGridValueField.Text;
                // The pixel format is the Data value of the selected combo box item.
                conversionAnalystParameter.PixelFormat = (PixelFormat)((this.m_comboBoxPixelFormat.SelectedItem as ComboBoxItem).Data);
                conversionAnalystParameter.CellSize = this.m_textBoxCellSize.Value;

                // Collects the parts of every clip region into one multi-part region. It is
                // assigned to the parameter only when a clip source is used, and it is released
                // after the conversion.
                GeoRegion clipRegion = new GeoRegion();
                GeoRegion geoRegion = null;
                if (this.m_checkBoxSleectionAsClipData.Checked)
                {
                    // Selection branch: every record of every kept region selection adds all its
                    // parts. For example, two selected regions of one and three parts give a clip
                    // region of four parts.
                    for (int i = 0; i < this.m_selections.Length; i++)
                    {
                        Recordset recordset = this.m_selections[i].ToRecordset();
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            geoRegion = recordset.GetGeometry() as GeoRegion;
                            for (int j = 0; j < geoRegion.PartCount; j++)
                            {
                                clipRegion.AddPart(geoRegion[j]);
                            }
                            // Each fetched geometry is released once its parts have been added,
                            // and each recordset once it has been read.
                            CommonToolkit.ReleaseGeometry(ref geoRegion);
                            recordset.MoveNext();
                        }
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                    conversionAnalystParameter.ClipRegion = clipRegion;
                }
                else
                {
                    // Clip-dataset branch: the null entry leaves ClipRegion unset, so the whole
                    // source dataset is converted.
                    if (this.m_comboBoxClipDataset.SelectedDataset != null)
                    {
                        DatasetVector srcDatasetVector = this.m_comboBoxClipDataset.SelectedDataset as DatasetVector;
                        if (srcDatasetVector != null)
                        {
                            Recordset recordset = srcDatasetVector.GetRecordset(false, CursorType.Static);
                            while (!recordset.IsEOF)
                            {
                                geoRegion = recordset.GetGeometry() as GeoRegion;
                                for (int i = 0; i < geoRegion.PartCount; i++)
                                {
                                    clipRegion.AddPart(geoRegion[i]);
                                }
                                CommonToolkit.ReleaseGeometry(ref geoRegion);
                                recordset.MoveNext();
                            }
                            conversionAnalystParameter.ClipRegion = clipRegion;
                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                    }
                }
                // Stepped is an event on the static analyst class. It is subscribed just before
                // the run and removed in finally, so handlers from earlier runs or failed runs do
                // not pile up.
                ConversionAnalyst.AnalystSetting = new GridAnalystSetting() { IsShowProgress = true };
                ConversionAnalyst.Stepped += new SteppedEventHandler(ConversionAnalyst_Stepped);
                dataset = ConversionAnalyst.VectorToRaster(conversionAnalystParameter);

                // Success means the analysis returned a grid dataset. Exceptions are logged with
                // the function ID, and false is returned.
                result = dataset != null;
                CommonToolkit.ReleaseGeometry(ref clipRegion);
                return result;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.VectorToRaster);
            }
            finally
            {
                ConversionAnalyst.Stepped -= new SteppedEventHandler(ConversionAnalyst_Stepped);
            }
            return result;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                bool gridValueFiledHasValue = false;
                // Before converting, the value field is scanned for any non-null value. For
                // example, records with values null, null and 5 stop at the third record. With no
                // records, the field not found, or all values null, nothing is converted and the
                // dialog stays open with no message.
                DatasetVector sourceDataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                if (sourceDataset != null && sourceDataset.RecordCount > 0)
                {
                    // The field position is looked up by the name shown in the field combo box.
                    int index = sourceDataset.FieldInfos.IndexOf(this.m_comboBoxGridValueField.Text);
                    if (index != -1)
                    {
                        Recordset recordset = sourceDataset.GetRecordset(false, CursorType.Static);
                        try
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                object fieldValue = recordset.GetFieldValue(index);
                                if (fieldValue != null)
                                {
                                    gridValueFiledHasValue = true;
                                    break;
                                }
                                recordset.MoveNext();
                            }
                        }
                        catch
                        {
                            
                        }
                        finally
                        {
                            // The recordset is released even when reading it fails.
                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                    }
                   
                }

                if (gridValueFiledHasValue)
                {
                    // A new progress form is made for each click and stored in the field so that
                    // ConversionAnalyst_Stepped can update it and read its cancel state.
                    this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(Text, true);

                    if (this.m_progressForm.DoWork(this.DoConvert))
                    {
                        // On success the workspace tree is refreshed for the result datasource, so
                        // the new grid appears there. Setting DialogResult closes the modal
                        // dialog.
                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxResultDatasource.SelectedDatasource);
                        DialogResult = DialogResult.OK;
                        Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_VectorToRasterSuccess, this.m_comboBoxSourceDataset.SelectedDataset.Name));
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.VectorToRaster);
                    }
                    else
                    {
                        // On failure the dialog stays open, so the user can change settings and
                        // try again.
                        Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_VectorToRasterFailed, this.m_comboBoxSourceDataset.SelectedDataset.Name));
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.VectorToRaster);
                    }
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp, InfoType.Exception, FunctionID.VectorToRaster);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 更新进度条窗体当前处理的步骤信息
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ConversionAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // Passes the analysis message, percent and remaining time to the progress form.
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                // Setting e.Cancel asks the running analysis to stop. This happens when the user
                // cancelled in the progress form or when there is no progress form to report to.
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

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer also gives this button DialogResult.Cancel and makes it the form's
                // CancelButton, so Escape closes the dialog the same way.
                this.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 裁剪数据集是否设为为选择集
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_checkBoxSleectionAsClipData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checked shows the first selection's dataset in the clip combo box and locks the
                // manual pickers. Unchecked unlocks them. DoConvert reads Checked to choose
                // between the selections and the clip dataset.
                if (this.m_checkBoxSleectionAsClipData.Checked)
                {
                    this.m_comboBoxClipDataset.SelectedDataset = (Dataset)this.m_selections[0].Dataset;
                    this.m_comboBoxClipDataset.Enabled = false;
                    this.m_comboBoxClipDatasource.Enabled = false;
                }
                else
                {
                    this.m_comboBoxClipDataset.Enabled = true;
                    this.m_comboBoxClipDatasource.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
