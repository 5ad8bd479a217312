/*
 * Builds a map grid as a new Point, Line or CAD vector dataset that covers a rectangular extent,
 * measured either in plane units or in longitude and latitude. On Load, InitializeResources sets
 * the captions and FillControl seeds one shared MapGridParam. FillControl takes the extent and
 * coordinate system from the given map, or from the first active dataset when no map is given, and
 * copies the param's edges, cell sizes and line counts into the boxes. After that, edits flow one
 * way: the degree-minute-second boxes copy into the numeric boxes, whose handlers write valid
 * values into m_param and refresh the read-only row and column counts. CheckButtonOKEnabled then
 * decides whether OK may be pressed. OK picks a builder by the chosen dataset type; the Line and
 * CAD builders draw horizontal and vertical polylines through CreateGridLineX and CreateGridLineY,
 * with extra nodes set by the smoothness value, and a supplied map receives the result as a
 * visible layer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.UI.Controls;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls.SymbolDialogs;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Desktop.Commom;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    public partial class _FormMapGridTool : UIForm
    {
        /// <summary>
        /// 是否显示高级设置
        /// </summary>
        private bool m_showAdvancedSetting = false;
        /// <summary>
        /// 图廓工具参数类
        /// </summary>
        private MapGridParam m_param;
        /// <summary>
        /// 当前页面所需要的数据集
        /// </summary>
        private SuperMap.Data.Dataset m_activeDataset;
        /// <summary>
        /// 生成格网所依据的地图
        /// </summary>
        private Map m_Map;

        /// <summary>
        /// The map may be null, and then FillControl takes the extent and coordinate system from
        /// the first active dataset instead. Nothing is read from the map until the Load event
        /// runs, and m_param does not exist before then either, so no handler that touches m_param
        /// may run before Load.
        /// </summary>
        public _FormMapGridTool(Map map = null)
        {
            InitializeComponent();
            m_Map = map;
        }

        /// <summary>
        /// 填充控件
        /// </summary>
        private void FillControl()
        {
            try
            {
                // m_param is created here and nowhere else, and every handler reads or writes it.
                // When there is neither a map nor an active dataset, GridType and Bounds keep
                // whatever a new MapGridParam holds.
                m_param = new MapGridParam();
                m_comboBoxDatasource.AutoSelectActiveDatasource = true;
                m_comboBoxDatasource.AutoDropDownWidth = true;
                // Read-only datasources are not offered, since the result dataset is written into
                // the selected one.
                m_comboBoxDatasource.IncludeReadOnly = false;
                m_textBoxDatasetName.ComboboxDatasource = this.m_comboBoxDatasource;
                // The default name is only a suggestion: on OK the typed text is passed through
                // GetAvailableDatasetName, and that returned name is the one actually created and
                // reported.
                this.m_textBoxDatasetName.Text = "MapGrid";

                if (m_Map != null)
                {
                    // A longitude-latitude system selects the graticule and clamps the outer
                    // limits of the edge boxes to the degree range; any other system gives a
                    // measured grid and leaves those limits as they were.
                    if (m_Map.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        this.m_param.GridType = MapGridType.Graticule;
                        this.m_textBoxMinX.MinValue = -180;
                        this.m_textBoxMaxX.MaxValue = 180;
                        this.m_textBoxMinY.MinValue = -90;
                        this.m_textBoxMaxY.MaxValue = 90;
                    }
                    else
                    {
                        this.m_param.GridType = MapGridType.MeasuredGrid;
                    }
                    // GridType is set before Bounds, and the edges, cell sizes and line counts
                    // read further down all come from the param, so they are whatever MapGridParam
                    // holds for these bounds.
                    this.m_param.Bounds = this.m_Map.Bounds;
                }
                else
                {
                    // Only the first active dataset is used; with none, m_activeDataset stays null
                    // and the param keeps its initial grid type and bounds.
                    if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                    {
                        this.m_activeDataset = Application.ActiveDatasets[0];
                    }
                    if (m_activeDataset != null)
                    {
                        if (m_activeDataset.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                        {
                            this.m_param.GridType = MapGridType.Graticule;
                            this.m_textBoxMinX.MinValue = -180;
                            this.m_textBoxMaxX.MaxValue = 180;
                            this.m_textBoxMinY.MinValue = -90;
                            this.m_textBoxMaxY.MaxValue = 90;
                        }
                        else
                        {
                            this.m_param.GridType = MapGridType.MeasuredGrid;
                        }
                        this.m_param.Bounds = this.m_activeDataset.Bounds;
                    }
                }

                // Setting Checked raises CheckedChanged, which runs
                // m_radioButtonKiloMeterGrid_CheckedChanged: it rewrites GridType from the radio
                // state, sets the edge limits and captions, and shows or hides the degree boxes. A
                // projected source also disables the longitude-latitude choice, so a measured grid
                // can't be switched to a graticule; a graticule source leaves both choices open.
                if (this.m_param.GridType == MapGridType.MeasuredGrid)
                {
                    this.m_radioButtonKiloMeterGrid.Checked = true;
                    this.m_radioButtonLonAndLatGrid.Enabled = false;
                }
                else
                {
                    this.m_radioButtonLonAndLatGrid.Checked = true;
                }

                this.m_textBoxMinX.Value = this.m_param.Left;
                this.m_textBoxMaxX.Value = this.m_param.Right;
                this.m_textBoxMinY.Value = this.m_param.Bottom;
                this.m_textBoxMaxY.Value = this.m_param.Top;

                // The minimum boxes are capped by the opposite edge and the MaxY box is floored at
                // Bottom; m_textBoxBounds_ValueChanged moves these limits again whenever an edge
                // is edited.
                this.m_textBoxMinX.MaxValue = this.m_param.Right;
                this.m_textBoxMaxY.MinValue = this.m_param.Left;
                this.m_textBoxMinY.MaxValue = this.m_param.Top;
                this.m_textBoxMaxY.MinValue = this.m_param.Bottom;

                this.m_textBoxHeight.Value = this.m_param.CellHeight;
                this.m_textBoxWidth.Value = this.m_param.CellWidth;

                // Cell sizes get a lower limit of 0 and an upper limit taken from the extent, so
                // one cell can't be larger than the whole grid in that direction.
                this.m_textBoxHeight.RangeType = RangeType.OpenedLowerAndHigher;
                this.m_textBoxHeight.MinValue = 0;
                // For a graticule the height cap is 90 when the extent is taller: an extent 170
                // degrees tall allows at most 90, while a measured extent 5000 units tall allows
                // up to 5000.
                this.m_textBoxHeight.MaxValue = this.m_param.Bounds.Height > 90 && this.m_param.GridType == MapGridType.Graticule ? 90 : this.m_param.Bounds.Height;

                this.m_textBoxWidth.RangeType = RangeType.OpenedLowerAndHigher;
                this.m_textBoxWidth.MinValue = 0;
                // Width follows the same rule with 180: a graticule extent 360 degrees wide allows
                // at most 180.
                this.m_textBoxWidth.MaxValue = this.m_param.Bounds.Width > 180 && this.m_param.GridType == MapGridType.Graticule ? 180 : this.m_param.Bounds.Width;

                if (this.m_param.GridType == MapGridType.Graticule)
                {
                    // The degree boxes are filled with their handlers detached. Those handlers
                    // copy each value into the matching numeric box and set its Text, which raises
                    // TextChanged and writes into m_param; detaching keeps the fill from feeding
                    // back. All six handlers are attached again once the values are in.
                    this.m_textboxDMSMinX.DoubleValueChanged -= m_textboxDMSBounds_DoubleValueChanged;
                    this.m_textboxDMSMaxX.DoubleValueChanged -= m_textboxDMSBounds_DoubleValueChanged;
                    this.m_textboxDMSMinY.DoubleValueChanged -= m_textboxDMSBounds_DoubleValueChanged;
                    this.m_textboxDMSMaxY.DoubleValueChanged -= m_textboxDMSBounds_DoubleValueChanged;
                    this.m_textboxDMSWidth.DoubleValueChanged -= m_textboxDMSWidthAndHeight_DoubleValueChanged;
                    this.m_textboxDMSHeight.DoubleValueChanged -= m_textboxDMSWidthAndHeight_DoubleValueChanged;

                    this.m_textboxDMSMinX.DoubleValue = this.m_param.Left;
                    this.m_textboxDMSMaxX.DoubleValue = this.m_param.Right;
                    this.m_textboxDMSMinY.DoubleValue = this.m_param.Bottom;
                    this.m_textboxDMSMaxY.DoubleValue = this.m_param.Top;
                    this.m_textboxDMSWidth.DoubleValue = this.m_param.CellWidth;
                    this.m_textboxDMSHeight.DoubleValue = this.m_param.CellHeight;

                    this.m_textboxDMSMinX.DoubleValueChanged += m_textboxDMSBounds_DoubleValueChanged;
                    this.m_textboxDMSMaxX.DoubleValueChanged += m_textboxDMSBounds_DoubleValueChanged;
                    this.m_textboxDMSMinY.DoubleValueChanged += m_textboxDMSBounds_DoubleValueChanged;
                    this.m_textboxDMSMaxY.DoubleValueChanged += m_textboxDMSBounds_DoubleValueChanged;
                    this.m_textboxDMSWidth.DoubleValueChanged += m_textboxDMSWidthAndHeight_DoubleValueChanged;
                    this.m_textboxDMSHeight.DoubleValueChanged += m_textboxDMSWidthAndHeight_DoubleValueChanged;
                }

                // The row and column boxes are read-only and show the line counts the param
                // derives; they change only when an edge or cell-size handler refreshes them.
                this.m_textBoxColumnNum.Value = this.m_param.ColumnLineCount;
                this.m_textBoxRowNum.Value = this.m_param.RowLineCount;
                // Smoothness is a whole number from 1 to 5 inclusive. The builders turn a
                // smoothness of s into 2^s - 2 extra nodes per cell, so the range runs from 0
                // nodes at 1 up to 30 nodes at 5.
                this.m_textBoxSmoothness.ValueType = TextBoxNumeric.NumericType.UnsignedInterger;
                this.m_textBoxSmoothness.MinValue = 1;
                this.m_textBoxSmoothness.MaxValue = 5;
                this.m_textBoxSmoothness.RangeType = RangeType.ClosedRange;

                this.m_textBoxSmoothness.Value = this.m_param.Smoothness;
                // The label and major-division checkboxes take the param's flags; their handlers
                // write the same flags back, so the boxes and the param stay in step.
                this.m_checkBoxAddLabel.Checked = this.m_param.HasLabel;
                this.m_buttonSettingStyle.Style = this.m_param.LabelStyle;

                this.m_checkBoxShowMajorDivision.Checked = this.m_param.ShowMajorDivision;

                // The type list is built last because selecting its default entry runs
                // m_comboBoxDatasetType_SelectedIndexChanged, which enables or disables the label,
                // style, smoothness and major-division controls set above. The OK check then sees
                // every box already filled.
                InitializeDatasetType();
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                // A failure leaves the form open with whatever had been filled so far, and only
                // the stack trace goes to the output window; every handler below reports errors
                // the same way.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 本地化资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Captions come from two resource sets. The edge and interval captions set here
                // are the plane-grid ones, and the grid-type handler replaces them with longitude
                // and latitude captions when the graticule is chosen.
                this.Text = AssistanceResources.String_Title_MapGridTool;
                this.m_labelGridType.Text = AssistanceResources.String_Label_GridType;
                this.m_radioButtonKiloMeterGrid.Text = AssistanceResources.String_RadioButton_MeasuredGrid;
                this.m_radioButtonLonAndLatGrid.Text = AssistanceResources.String_RadioButton_Graticule;
                this.m_checkBoxAddLabel.Text = AssistanceResources.String_CheckBox_AddLabel;

                this.m_groupBoxXDirection.Text = AssistanceResources.String_GroupBox_XDirection;
                this.m_groupBoxYDirection.Text = AssistanceResources.String_GroupBox_YDirection;
                this.m_labelMinX.Text = AssistanceResources.String_Label_MinX;
                this.m_labelMaxX.Text = AssistanceResources.String_Label_MaxX;
                this.m_labelMinY.Text = AssistanceResources.String_Label_MinY;
                this.m_labelMaxY.Text = AssistanceResources.String_Label_MaxY;
                this.m_labelHeight.Text = AssistanceResources.String_Label_YInterval;
                this.m_labelWidth.Text = AssistanceResources.String_Label_XInterval;
                this.m_labelRowNum.Text = Resources.String_Label_RowNum;
                this.m_labelColummNum.Text = Resources.String_Label_ColumnNum;

                this.m_groupBoxResultSetting.Text = Resources.String_GroupBox_ResultSetting;
                this.m_labelDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelDataset.Text = Resources.String_Label_Dataset;

                this.m_groupBoxParamSetting.Text = AssistanceResources.String_GroupBox_Advanced;
                this.m_labelDatasetType.Text = AssistanceResources.String_Label_DatasetType;
                this.m_labelSmoothness.Text = AssistanceResources.String_Label_Smoothness;
                this.m_checkBoxShowMajorDivision.Text = AssistanceResources.String_CheckBox_ShowMajorDivision;

                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化生成的数据集类型
        /// </summary>
        private void InitializeDatasetType()
        {
            try
            {
                // The list is cleared first so a second call doesn't duplicate the three entries.
                this.m_comboBoxDatasetType.Items.Clear();
                // Each item carries its DatasetType in Data, which both the type handler and the
                // OK handler cast back; the display name comes from the shared type-name lookup.
                this.m_comboBoxDatasetType.Items.Add(new ComboBoxItem()
                {
                    Data = DatasetType.Point,
                    Name = CommonToolkit.DatasetTypeWrap.FindName(DatasetType.Point)
                });
                this.m_comboBoxDatasetType.Items.Add(new ComboBoxItem()
                {
                    Data = DatasetType.Line,
                    Name = CommonToolkit.DatasetTypeWrap.FindName(DatasetType.Line)
                });
                this.m_comboBoxDatasetType.Items.Add(new ComboBoxItem()
                {
                    Data = DatasetType.CAD,
                    Name = CommonToolkit.DatasetTypeWrap.FindName(DatasetType.CAD)
                });
                // Index 2 is the CAD entry, so CAD is the default. Assigning the index raises
                // SelectedIndexChanged, which enables the CAD options.
                this.m_comboBoxDatasetType.SelectedIndex = 2;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Toggles the advanced group and resizes the form by the group's height plus 36 pixels;
        /// with the 130-pixel group the form grows or shrinks by 166. The two branches mirror each
        /// other, so an even number of clicks restores the original height.
        /// </summary>
        private void m_linkLabelAdvancedSetting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.m_showAdvancedSetting = !this.m_showAdvancedSetting;
                if (this.m_showAdvancedSetting)
                {
                    int height = this.Height + this.m_groupBoxParamSetting.Height + 36;
                    this.Size = new Size(this.Width, height);
                    this.m_groupBoxParamSetting.Visible = true;
                }
                else if (!this.m_showAdvancedSetting)
                {
                    int height = this.Height - this.m_groupBoxParamSetting.Height - 36;
                    this.Size = new Size(this.Width, height);
                    this.m_groupBoxParamSetting.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择指定的数据集类型
        /// </summary>
        private void m_comboBoxDatasetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Options per type: Line enables smoothness and major division but not labels, CAD
                // enables all three, and Point disables all three. The style button is enabled
                // only when AddLabel is both enabled and checked, so it turns off for Point and
                // Line even if AddLabel stays checked.
                if ((DatasetType)(this.m_comboBoxDatasetType.SelectedItem as ComboBoxItem).Data == DatasetType.Line)
                {
                    this.m_textBoxSmoothness.Enabled = true;
                    this.m_checkBoxAddLabel.Enabled = false;
                    this.m_buttonSettingStyle.Enabled = this.m_checkBoxAddLabel.Enabled && this.m_checkBoxAddLabel.Checked;
                    this.m_checkBoxShowMajorDivision.Enabled = true;
                }
                else
                {
                    this.m_textBoxSmoothness.Enabled = (DatasetType)(this.m_comboBoxDatasetType.SelectedItem as ComboBoxItem).Data == DatasetType.CAD;
                    this.m_checkBoxAddLabel.Enabled = (DatasetType)(this.m_comboBoxDatasetType.SelectedItem as ComboBoxItem).Data == DatasetType.CAD;
                    this.m_buttonSettingStyle.Enabled = this.m_checkBoxAddLabel.Enabled && this.m_checkBoxAddLabel.Checked;
                    this.m_checkBoxShowMajorDivision.Enabled = (DatasetType)(this.m_comboBoxDatasetType.SelectedItem as ComboBoxItem).Data == DatasetType.CAD;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 高度与宽度发生改变事件
        /// </summary>
        private void m_textBoxHeightAndWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler is wired to TextChanged of both cell-size boxes, and sender tells
                // which one raised it. Only a value the box reports as Normal reaches m_param, so
                // an out-of-range size leaves the last good size in the param and the count box
                // unchanged.
                if (sender.Equals(this.m_textBoxHeight))
                {
                    if (this.m_textBoxHeight.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                    {
                        m_param.CellHeight = this.m_textBoxHeight.Value;
                        // RowLineCount is read back from the param after the new cell height is
                        // stored, and shown in the read-only row box.
                        this.m_textBoxRowNum.Value = (double)this.m_param.RowLineCount;
                    }
                }

                else if (sender.Equals(this.m_textBoxWidth))
                {
                    if (this.m_textBoxWidth.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                    {
                        this.m_param.CellWidth = this.m_textBoxWidth.Value;
                        this.m_textBoxColumnNum.Value = (double)this.m_param.ColumnLineCount;
                    }
                }

                // The OK check runs even for an invalid entry, so the button is disabled while any
                // box is in error.
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 经度纬度宽度与高度发生改变事件
        /// </summary>
        private void m_textboxDMSWidthAndHeight_DoubleValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The degree boxes keep no values of their own in m_param: each change is copied
                // into the numeric box beneath. Setting Text raises its TextChanged, which runs
                // m_textBoxHeightAndWidth_ValueChanged; that handler validates the value and
                // updates the param and the counts.
                if (sender.Equals(this.m_textboxDMSWidth))
                {
                    this.m_textBoxWidth.Value = this.m_textboxDMSWidth.DoubleValue;
                    this.m_textBoxWidth.Text = this.m_textboxDMSWidth.DoubleValue.ToString();
                }
                else if (sender.Equals(this.m_textboxDMSHeight))
                {
                    this.m_textBoxHeight.Value = this.m_textboxDMSHeight.DoubleValue;
                    this.m_textBoxHeight.Text = this.m_textboxDMSHeight.DoubleValue.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 栅格平滑度发生改变事件
        /// </summary>
        private void m_textBoxNodesForCellX_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast truncates, but the box accepts only unsigned integers from 1 to 5, so a
                // valid entry is kept as typed. Unlike the edge and cell-size handlers, this one
                // stores the value without checking the box's error type first.
                m_param.Smoothness = (int)this.m_textBoxSmoothness.Value;
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据集名称文本更改事件
        /// </summary>
        private void m_textBoxDatasetName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The name only affects whether OK is enabled; the text itself is read when OK is
                // pressed.
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择网格类型事件 
        /// </summary>
        private void m_radioButtonKiloMeterGrid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both radio buttons share this handler, so a switch raises it twice: once for the
                // button losing its check and once for the one gaining it. Each run derives
                // GridType from the longitude-latitude button alone, so both runs give the same
                // result.
                this.m_param.GridType = this.m_radioButtonLonAndLatGrid.Checked == true ? MapGridType.Graticule : MapGridType.MeasuredGrid;

                if (!m_radioButtonKiloMeterGrid.Checked)
                {
                    // A graticule clamps the outer edges to -180..180 longitude and -90..90
                    // latitude and switches the captions to longitude and latitude wording.
                    this.m_textBoxMinX.MinValue = -180;
                    this.m_textBoxMaxX.MaxValue = 180;
                    this.m_textBoxMinY.MinValue = -90;
                    this.m_textBoxMaxY.MaxValue = 90;

                    this.m_labelMinX.Text = AssistanceResources.String_Label_LonMinValue;
                    this.m_labelMaxX.Text = AssistanceResources.String_Label_LonMaxValue;
                    this.m_labelMinY.Text = AssistanceResources.String_Label_LatMinValue;
                    this.m_labelMaxY.Text = AssistanceResources.String_Label_LatMaxValue;
                    this.m_labelHeight.Text = AssistanceResources.String_Label_LatInterval;
                    this.m_labelWidth.Text = AssistanceResources.String_Label_LonInterval;
                }
                else
                {
                    // A measured grid lifts the outer limits to the full double range and restores
                    // the X/Y captions. Only the outer limits change; the inner limits set by the
                    // edge handlers stay as they are.
                    this.m_textBoxMinX.MinValue = double.MinValue;
                    this.m_textBoxMaxX.MaxValue = double.MaxValue;
                    this.m_textBoxMinY.MinValue = double.MinValue;
                    this.m_textBoxMaxY.MaxValue = double.MaxValue;
                    this.m_labelMinX.Text = AssistanceResources.String_Label_MinX;
                    this.m_labelMaxX.Text = AssistanceResources.String_Label_MaxX;
                    this.m_labelMinY.Text = AssistanceResources.String_Label_MinY;
                    this.m_labelMaxY.Text = AssistanceResources.String_Label_MaxY;
                    this.m_labelHeight.Text = AssistanceResources.String_Label_YInterval;
                    this.m_labelWidth.Text = AssistanceResources.String_Label_XInterval;
                }

                // The degree boxes are shown only for a graticule. They sit at the same positions
                // as the numeric boxes and cover them, so for a measured grid the numeric boxes
                // are the ones typed into.
                this.CheckTextboxDegreeMinuteSecondVisbled();
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否添加图框标注
        /// </summary>
        private void m_checkBoxAddLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This applies the same rule as the type handler: the style button needs AddLabel
                // both enabled and checked.
                this.m_buttonSettingStyle.Enabled = this.m_checkBoxAddLabel.Enabled && this.m_checkBoxAddLabel.Checked;
                // HasLabel is stored even while the checkbox is disabled; only the CAD builder
                // reads it.
                this.m_param.HasLabel = this.m_checkBoxAddLabel.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否突出格网线的起始线
        /// </summary>
        private void m_checkBoxShowMajorDivision_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CreateGridLineX and CreateGridLineY read this flag from m_param. When it is set,
                // each grid line reaches one fifth of a cell past both of its ends.
                this.m_param.ShowMajorDivision = this.m_checkBoxShowMajorDivision.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 控件加载事件
        /// </summary>
        private void MapStandardMarginTool_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters here. FillControl checks a radio button, and for a graticule its
                // handler sets longitude and latitude captions; running InitializeResources after
                // it would overwrite those with the X/Y captions.
                InitializeResources();
                FillControl();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 经度INPUT发生改变的事件
        /// </summary>
        private void m_checkBoxInputByMSD_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Visibility is refreshed first, then the degree boxes are reloaded from m_param
                // with their handlers detached. This keeps the assignments from flowing back
                // through the numeric boxes into m_param.
                this.CheckTextboxDegreeMinuteSecondVisbled();
                this.m_textboxDMSMinX.DoubleValueChanged -= m_textboxDMSBounds_DoubleValueChanged;
                this.m_textboxDMSMaxX.DoubleValueChanged -= m_textboxDMSBounds_DoubleValueChanged;
                this.m_textboxDMSMinY.DoubleValueChanged -= m_textboxDMSBounds_DoubleValueChanged;
                this.m_textboxDMSMaxY.DoubleValueChanged -= m_textboxDMSBounds_DoubleValueChanged;
                this.m_textboxDMSWidth.DoubleValueChanged -= m_textboxDMSWidthAndHeight_DoubleValueChanged;
                this.m_textboxDMSHeight.DoubleValueChanged -= m_textboxDMSWidthAndHeight_DoubleValueChanged;

                this.m_textboxDMSMinX.DoubleValue = this.m_param.Left;
                this.m_textboxDMSMaxX.DoubleValue = this.m_param.Right;
                this.m_textboxDMSMinY.DoubleValue = this.m_param.Bottom;
                this.m_textboxDMSMaxY.DoubleValue = this.m_param.Top;
                this.m_textboxDMSWidth.DoubleValue = this.m_param.CellWidth;
                this.m_textboxDMSHeight.DoubleValue = this.m_param.CellHeight;

                this.m_textboxDMSMinX.DoubleValueChanged += m_textboxDMSBounds_DoubleValueChanged;
                this.m_textboxDMSMaxX.DoubleValueChanged += m_textboxDMSBounds_DoubleValueChanged;
                this.m_textboxDMSMinY.DoubleValueChanged += m_textboxDMSBounds_DoubleValueChanged;
                this.m_textboxDMSMaxY.DoubleValueChanged += m_textboxDMSBounds_DoubleValueChanged;
                this.m_textboxDMSWidth.DoubleValueChanged += m_textboxDMSWidthAndHeight_DoubleValueChanged;
                this.m_textboxDMSHeight.DoubleValueChanged += m_textboxDMSWidthAndHeight_DoubleValueChanged;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查经度纬度Textbox可用性
        /// </summary>
        private void CheckTextboxDegreeMinuteSecondVisbled()
        {
            try
            {
                // All six degree boxes follow the longitude-latitude radio button, and the first
                // box's Visible value is reused for the other five.
                this.m_textboxDMSMinX.Visible = this.m_radioButtonLonAndLatGrid.Checked;
                this.m_textboxDMSMaxX.Visible = this.m_textboxDMSMinX.Visible;
                this.m_textboxDMSMinY.Visible = this.m_textboxDMSMinX.Visible;
                this.m_textboxDMSMaxY.Visible = this.m_textboxDMSMinX.Visible;
                this.m_textboxDMSWidth.Visible = this.m_textboxDMSMinX.Visible;
                this.m_textboxDMSHeight.Visible = this.m_textboxDMSMinX.Visible;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 确定OKButton是否可用
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK is enabled only when all seven numeric boxes report Normal, a datasource is
                // selected and the name box reports no error. m_buttonOK_Click relies on this for
                // its non-null datasource.
                if (this.m_textBoxMinX.CurrentErrorType == SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.Normal &&
                    this.m_textBoxMaxX.CurrentErrorType == SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.Normal &&
                    this.m_textBoxMinY.CurrentErrorType == SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.Normal &&
                    this.m_textBoxMaxY.CurrentErrorType == SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.Normal &&
                    this.m_textBoxWidth.CurrentErrorType == SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.Normal &&
                    this.m_textBoxHeight.CurrentErrorType == SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.Normal &&
                    this.m_textBoxSmoothness.CurrentErrorType == SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.Normal &&
                    this.m_comboBoxDatasource.SelectedDatasource != null &&
                    this.m_textBoxDatasetName.IsError == false)
                {
                    this.m_buttonOK.Enabled = true;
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
        /// 确定按钮事件，生成格网数据集
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Datasource targetDatasource = this.m_comboBoxDatasource.SelectedDatasource;
            // The name used is the one GetAvailableDatasetName returns for the typed text; the
            // success message reports this returned name, not the typed one.
            string datasetName = targetDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxDatasetName.Text);

            DatasetVector result = null;

            // The type comes from the combo's selected item, which InitializeDatasetType always
            // sets. Each builder receives m_param as it stands after the last valid edit.
            if ((DatasetType)(this.m_comboBoxDatasetType.SelectedItem as ComboBoxItem).Data == DatasetType.Line)
            {
                result = CreateMarginLine(this.m_param, targetDatasource, datasetName);
            }
            else if ((DatasetType)(this.m_comboBoxDatasetType.SelectedItem as ComboBoxItem).Data == DatasetType.Point)
            {
                result = CreateMarginPoint(this.m_param, targetDatasource, datasetName);
            }
            else if ((DatasetType)(this.m_comboBoxDatasetType.SelectedItem as ComboBoxItem).Data == DatasetType.CAD)
            {
                result = CreateMarginCAD(this.m_param, targetDatasource, datasetName);
            }

            // The builders return the dataset once it has been created, even when filling it later
            // failed, so a non-null result means the dataset exists. Setting DialogResult closes a
            // form shown with ShowDialog; on failure the dialog stays open for another try.
            if (result != null)
            {
                Application.ActiveApplication.Output.Output(string.Format(AssistanceResources.String_Message_CreateGridSuccess, datasetName));
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                Application.ActiveApplication.Output.Output(AssistanceResources.String_Message_CreateGridFailed);
            }

            // The result is added as a layer, zoomed to and redrawn only when the form was given a
            // map; otherwise it just stays in the datasource.
            if (this.m_Map != null && result != null)
            {
                SuperMap.Mapping.Layer layer = m_Map.Layers.Add(result, true);
                m_Map.EnsureVisible(layer);
                m_Map.Refresh();
            }
        }

        private void m_buttonSettingStyle_StyleChanged(object sender, ButtonTextStyleChangedEventArgs e)
        {
            try
            {
                // The style button's Style is cast to TextStyle and kept in the param for the CAD
                // labels.
                this.m_param.LabelStyle = (TextStyle)(this.m_buttonSettingStyle.Style);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 经纬度边界发生改变事件
        /// </summary>
        private void m_textboxDMSBounds_DoubleValueChanged(object sender, EventArgs e)
        {
            try
            {
                // This follows the same pattern as the cell-size degree boxes. Each degree edge is
                // copied into its numeric box, and setting Text runs m_textBoxBounds_ValueChanged,
                // which validates the value and updates the edge in m_param.
                if (sender.Equals(this.m_textboxDMSMaxX))
                {
                    this.m_textBoxMaxX.Value = this.m_textboxDMSMaxX.DoubleValue;
                    this.m_textBoxMaxX.Text = this.m_textboxDMSMaxX.DoubleValue.ToString();
                }
                else if (sender.Equals(this.m_textboxDMSMinX))
                {
                    this.m_textBoxMinX.Value = this.m_textboxDMSMinX.DoubleValue;
                    this.m_textBoxMinX.Text = this.m_textboxDMSMinX.DoubleValue.ToString();
                }
                else if (sender.Equals(this.m_textboxDMSMaxY))
                {
                    this.m_textBoxMaxY.Value = this.m_textboxDMSMaxY.DoubleValue;
                    this.m_textBoxMaxY.Text = this.m_textboxDMSMaxY.DoubleValue.ToString();
                }
                else if (sender.Equals(this.m_textboxDMSMinY))
                {
                    this.m_textBoxMinY.Value = this.m_textboxDMSMinY.DoubleValue;
                    this.m_textBoxMinY.Text = this.m_textboxDMSMinY.DoubleValue.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 文本框的值发生改变事件
        /// </summary>
        private void m_textBoxBounds_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Each edge first moves the limit of the opposite box, even when its own value is
                // invalid. For example, MaxX at 100 means MinX may be at most 100. Only a Normal
                // value then becomes the param's edge.
                if (sender.Equals(this.m_textBoxMaxX))
                {
                    this.m_textBoxMinX.MaxValue = this.m_textBoxMaxX.Value;

                    if (this.m_textBoxMaxX.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                    {

                        this.m_param.Right = this.m_textBoxMaxX.Value;
                        // Once the edge is stored, the column count and the cell-width cap are
                        // recomputed from the param. With Left -180 and Right 180 on a graticule
                        // the width is 360, so the cap is 180; a measured extent from 0 to 100
                        // caps the width at 100.
                        this.m_textBoxColumnNum.Value = (double)this.m_param.ColumnLineCount;

                        this.m_textBoxWidth.MaxValue = this.m_param.Bounds.Width > 180 && this.m_param.GridType == MapGridType.Graticule ? 180 : this.m_param.Bounds.Width;
                    }
                }

                else if (sender.Equals(this.m_textBoxMinX))
                {
                    this.m_textBoxMaxX.MinValue = this.m_textBoxMinX.Value;

                    if (this.m_textBoxMinX.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                    {
                        this.m_param.Left = this.m_textBoxMinX.Value;
                        this.m_textBoxColumnNum.Value = (double)this.m_param.ColumnLineCount;

                        this.m_textBoxWidth.MaxValue = this.m_param.Bounds.Width > 180 && this.m_param.GridType == MapGridType.Graticule ? 180 : this.m_param.Bounds.Width;
                    }
                }

                else if (sender.Equals(this.m_textBoxMaxY))
                {
                    this.m_textBoxMinY.MaxValue = this.m_textBoxMaxY.Value;

                    if (this.m_textBoxMaxY.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                    {
                        this.m_param.Top = this.m_textBoxMaxY.Value;
                        // The Y edges mirror the X edges: the row count and the cell-height cap
                        // follow, and the cap stops at 90 for a graticule taller than 90 degrees.
                        this.m_textBoxRowNum.Value = (double)this.m_param.RowLineCount;

                        this.m_textBoxHeight.MaxValue = this.m_param.Bounds.Height > 90 && this.m_param.GridType == MapGridType.Graticule ? 90 : this.m_param.Bounds.Height;
                    }
                }

                else if (sender.Equals(this.m_textBoxMinY))
                {
                    this.m_textBoxMaxY.MinValue = this.m_textBoxMinY.Value;

                    if (this.m_textBoxMinY.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                    {
                        this.m_param.Bottom = this.m_textBoxMinY.Value;
                        this.m_textBoxRowNum.Value = (double)this.m_param.RowLineCount;

                        this.m_textBoxHeight.MaxValue = this.m_param.Bounds.Height > 90 && this.m_param.GridType == MapGridType.Graticule ? 90 : this.m_param.Bounds.Height;
                    }
                }

                // OK is rechecked after every edge edit, valid or not.
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 把结果在地图窗口显示
        /// </summary>
        /// <param name="resultDataset">结果数据集</param>
        private void ShowResultInMap(DatasetVector resultDataset)
        {
            try
            {
                // The dataset is first added to the map held by m_Map through the shared map
                // helper, and then added again as a styled layer to a map window.
                CommonToolkit.MapWrap.AddDatasetToMap(m_Map.m_mapControl.Map, resultDataset, true);

                // A map window is looked for in order: the active form, then the first map form in
                // the form manager. A new window is created only if neither exists.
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
                // The window gets an unused map name built from "dataset@datasource alias". The
                // layer is drawn with a fixed line colour and width 1, and the map is zoomed to
                // it.
                if (formMap != null)
                {
                    (formMap as Form).Text = CommonToolkit.MapWrap.GetAvailableMapName(string.Format("{0}@{1}", resultDataset.Name, resultDataset.Datasource.Alias), true);
                    LayerSettingVector settingVector = new LayerSettingVector();
                    GeoStyle style = new GeoStyle()
                    {
                        LineColor = Color.FromArgb(153, 217, 234),
                        LineWidth = 1
                    };
                    settingVector.Style = style;
                    SuperMap.Mapping.Layer layer = formMap.MapControl.Map.Layers.Add(resultDataset, settingVector, true);
                    formMap.MapControl.Map.EnsureVisible(layer);
                    formMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 生成Line类型图框数据集
        /// </summary>
        private DatasetVector CreateMarginLine(MapGridParam param, Datasource targetDatasource, string datasetName)
        {
            // This starts null, so a failure before Create returns null. Once Create succeeds, the
            // dataset is returned even if a later step throws.
            DatasetVector createDatasetVector = null;

            try
            {
                // 首先创建数据集
                DatasetVectorInfo datasetInfo = new DatasetVectorInfo(datasetName, DatasetType.Line);
                createDatasetVector = targetDatasource.Datasets.Create(datasetInfo);

                //创建初始化数据
                int rowLineCount = param.RowLineCount;
                int columnLineCount = param.ColumnLineCount;
                double startX = param.Left;
                double startY = param.Bottom;
                double cellWidth = param.CellWidth;
                double cellHeight = param.CellHeight;

                // The dataset's coordinate system follows the grid type: a measured grid is a
                // plane system in meters, and a graticule is longitude-latitude on WGS 1984. The
                // coordinates written are the param's values as they stand in both cases, with no
                // projection.
                if (param.GridType == MapGridType.MeasuredGrid)
                {
                    createDatasetVector.PrjCoordSys.Type = PrjCoordSysType.NonEarth;
                    createDatasetVector.PrjCoordSys.DistanceUnit = Unit.Meter;
                }
                else if (param.GridType == MapGridType.Graticule)
                {
                    createDatasetVector.PrjCoordSys.Type = PrjCoordSysType.EarthLongitudeLatitude;
                    createDatasetVector.PrjCoordSys.GeoCoordSys.Type = GeoCoordSysType.GCS_WGS_1984;
                }

                Recordset recordset = createDatasetVector.GetRecordset(true, CursorType.Dynamic);
                // Records are added in batch mode and written by Batch.Update after both loops.
                recordset.Batch.Begin();

                // A smoothness of s gives 2^s - 2 extra nodes, or 2^s - 1 segments, per cell: s =
                // 1 gives 0 extra nodes and straight cells, s = 3 gives 6, and s = 5 gives 30.
                int nodesBetweenNode = (int)Math.Pow(2, param.Smoothness) - 2;

                // 生成行线实体的几何对象
                for (int i = 0; i < rowLineCount; i++)
                {
                    // Row lines are horizontal and step up from Bottom by cellHeight; each spans
                    // ColumnLineCount - 1 cells from Left. With Bottom 0, cellHeight 10 and
                    // RowLineCount 6, the lines sit at y = 0, 10, ..., 50.
                    double ptStartOriY = startY + i * cellHeight;

                    GeoLine geoLine = this.CreateGridLineX(startX, ptStartOriY, nodesBetweenNode, param.ColumnLineCount - 1, param);
                    recordset.AddNew(geoLine);
                    CommonToolkit.ReleaseGeometry(ref geoLine);
                }

                // 生成列线实体的几何对象
                for (int i = 0; i < columnLineCount; i++)
                {
                    // Column lines are vertical, step right from Left by cellWidth and span
                    // RowLineCount - 1 cells from Bottom, so the two sets of lines meet at every
                    // grid node.
                    double ptStartOriX = startX + i * cellWidth;

                    GeoLine geoLine = this.CreateGridLineY(ptStartOriX, startY, nodesBetweenNode, param.RowLineCount - 1, param);
                    recordset.AddNew(geoLine);
                    CommonToolkit.ReleaseGeometry(ref geoLine);
                }

                recordset.Batch.Update();

                if (recordset != null)
                {
                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return createDatasetVector;
        }

        /// <summary>
        /// 生成点类型图框数据集
        /// </summary>
        /// <param name="param">格网参数</param>
        /// <param name="targetDatasource">目标数据源</param>
        /// <param name="datasetName">数据集名称</param>
        /// <returns>生成的数据集</returns>
        private DatasetVector CreateMarginPoint(MapGridParam param, Datasource targetDatasource, string datasetName)
        {
            DatasetVector createDatasetVector = null;

            try
            {
                // 首先创建数据集
                DatasetVectorInfo datasetInfo = new DatasetVectorInfo(datasetName, DatasetType.Point);
                createDatasetVector = targetDatasource.Datasets.Create(datasetInfo);

                // The coordinate system follows the same grid-type rule as the Line builder.
                if (param.GridType == MapGridType.MeasuredGrid)
                {
                    createDatasetVector.PrjCoordSys.Type = PrjCoordSysType.NonEarth;
                    createDatasetVector.PrjCoordSys.DistanceUnit = Unit.Meter;
                }
                else if (param.GridType == MapGridType.Graticule)
                {
                    createDatasetVector.PrjCoordSys.Type = PrjCoordSysType.EarthLongitudeLatitude;
                    createDatasetVector.PrjCoordSys.GeoCoordSys.Type = GeoCoordSysType.GCS_WGS_1984;
                }

                Recordset recordset = createDatasetVector.GetRecordset(false, CursorType.Dynamic);

                int rowLineCount = param.RowLineCount;
                int columnLineCount = param.ColumnLineCount;

                recordset.Batch.Begin();
                // One point is written per grid node, column by column: for each x stepping from
                // Left by CellWidth, every y stepping from Bottom by CellHeight. With 11 column
                // lines and 6 row lines that gives 66 points, the same nodes where the Line
                // builder's lines cross. Smoothness, labels and major division play no part here.
                for (int i = 0; i < columnLineCount; i++)
                {
                    double x = param.Left + i * param.CellWidth;
                    for (int j = 0; j < rowLineCount; j++)
                    {
                        double y = param.Bottom + j * param.CellHeight;

                        GeoPoint geoPoint = new GeoPoint(x, y);
                        recordset.AddNew(geoPoint);
                        CommonToolkit.ReleaseGeometry(ref geoPoint);
                    }
                }

                recordset.Batch.Update();

                if (recordset != null)
                {
                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return createDatasetVector;
        }

        /// <summary>
        /// 生产CAD类型的数据集
        /// </summary>
        private DatasetVector CreateMarginCAD(MapGridParam param, Datasource targetDatasource, string datasetName)
        {
            DatasetVector createDatasetVector = null;
            try
            {
                // 首先创建数据集
                DatasetVectorInfo datasetInfo = new DatasetVectorInfo(datasetName, DatasetType.CAD);
                createDatasetVector = targetDatasource.Datasets.Create(datasetInfo);

                int rowLineCount = param.RowLineCount;
                int columnLineCount = param.ColumnLineCount;
                double startX = param.Left;
                double startY = param.Bottom;
                double cellWidth = param.CellWidth;
                double cellHeight = param.CellHeight;
                // This uses the same node count as the Line builder: 2^s - 2 extra nodes per cell.
                int nodesBetweenNode = (int)Math.Pow(2, param.Smoothness) - 2;

                // The grid type is read from m_param, not from param; the OK handler passes
                // m_param, so the two are the same object there.
                MapGridType mapGridType = m_param.GridType;
                if (param.GridType == MapGridType.MeasuredGrid)
                {
                    createDatasetVector.PrjCoordSys.Type = PrjCoordSysType.NonEarth;
                    createDatasetVector.PrjCoordSys.DistanceUnit = Unit.Meter;
                }
                else if (param.GridType == MapGridType.Graticule)
                {
                    createDatasetVector.PrjCoordSys.Type = PrjCoordSysType.EarthLongitudeLatitude;
                    createDatasetVector.PrjCoordSys.GeoCoordSys.Type = GeoCoordSysType.GCS_WGS_1984;
                }

                Recordset recordset = createDatasetVector.GetRecordset(false, CursorType.Dynamic);
                recordset.Batch.Begin();

                // 生成行线实体的几何对象
                for (int i = 0; i < rowLineCount; i++)
                {
                    // 计算行线Y坐标
                    double startPointY = startY + i * cellHeight;
                    // Lines and labels share one CAD dataset, so each line record is followed by
                    // its two text records.
                    GeoLine geoLine = CreateGridLineX(startX, startPointY, nodesBetweenNode, param.ColumnLineCount - 1, param);
                    recordset.AddNew(geoLine);

                    // 创建图框标注
                    if (param.HasLabel)
                    {
                        // A label shows the line's coordinate: a degree-minute-second string for a
                        // graticule, otherwise the value rounded to 2 decimals, so 1234.567 prints
                        // as 1234.57.
                        string textContent = mapGridType == MapGridType.Graticule ? CommonToolkit.UnitWrap.ConvertDegreeToDMS(startPointY) : Math.Round(startPointY, 2).ToString();
                        // The row labels sit at the line's y, one fifth of a cell width outside
                        // each end of the line's bounds. With cellWidth 10 and a line from 0 to
                        // 100 they go at x = -2 and 102, or at -4 and 104 when major division
                        // already stretches the line to -2 and 102.
                        Point2D point = new Point2D(geoLine.Bounds.Left - cellWidth / 5, geoLine.Bounds.Bottom);
                        TextPart textPart = new TextPart(textContent, point);

                        GeoText geoText = new GeoText(textPart, param.LabelStyle);

                        recordset.AddNew(geoText);

                        point = new Point2D(geoLine.Bounds.Right + cellWidth / 5, geoLine.Bounds.Bottom);
                        textPart = new TextPart(textContent, point);
                        geoText = new GeoText(textPart, param.LabelStyle);
                        recordset.AddNew(geoText);

                        CommonToolkit.ReleaseGeometry(ref geoText);
                    }

                    CommonToolkit.ReleaseGeometry(ref geoLine);
                 }

                // 生成列线实体的几何对象
                for (int i = 0; i < columnLineCount; i++)
                {
                    double startPointX = startX + i * cellWidth;

                    GeoLine geoLine = this.CreateGridLineY(startPointX, startY, nodesBetweenNode, param.RowLineCount - 1, param);
                    recordset.AddNew(geoLine);

                    // 创建图框标注
                    if (param.HasLabel)
                    {
                        string textContent = mapGridType == MapGridType.Graticule ? CommonToolkit.UnitWrap.ConvertDegreeToDMS(startPointX) : Math.Round(startPointX, 2).ToString();
                        // Column labels go one fifth of a cell height below the bottom end and
                        // above the top end of the vertical line. Both use the line's own x, since
                        // Left and Right of a vertical line are equal.
                        Point2D point = new Point2D(geoLine.Bounds.Left, geoLine.Bounds.Bottom - cellHeight / 5);
                        TextPart textPart = new TextPart(textContent, point);

                        TextStyle textStyle = this.m_param.LabelStyle;
                        GeoText geoText = new GeoText(textPart, textStyle);

                        recordset.AddNew(geoText);

                        point = new Point2D(geoLine.Bounds.Right, geoLine.Bounds.Top + cellHeight / 5);
                        textPart = new TextPart(textContent, point);

                        geoText = new GeoText(textPart, textStyle);
                        recordset.AddNew(geoText);

                        CommonToolkit.ReleaseGeometry(ref geoText);
                    }

                    CommonToolkit.ReleaseGeometry(ref geoLine);
                }

                recordset.Batch.Update();

                if (recordset != null)
                {
                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return createDatasetVector;
        }

        /// <summary>
        /// 调用Gemoetry创建Line类型几何对象
        /// </summary>
        private GeoLine CreateGridLineX(double startPointX, double startPointY, int cellNodesCount, int cellCount, MapGridParam param)
        {
            // The line is created before the try, so callers get a line object back even when
            // building its points failed.
            GeoLine geoLine = new GeoLine();
            try
            {
                // Nodes inside one cell are spaced CellWidth / (cellNodesCount + 1) apart: with
                // CellWidth 10 and 2 extra nodes the spacing is 10/3, about 3.33.
                double nodesBetweenNode = param.CellWidth / (cellNodesCount + 1);
                Point2Ds points = new Point2Ds();
                // The major-division flag comes from m_param, not from the param argument.
                bool isShowMajorDivision = this.m_param.ShowMajorDivision;
                // Each cell adds its own start point and its extra nodes, and the grid's far end
                // is added once after the last cell, so no point is duplicated. With start 0,
                // CellWidth 10, 2 cells and 2 extra nodes the points are 0, 3.33, 6.67, 10, 13.33,
                // 16.67 and 20. With cellCount 0 or less no point is added, and the part handed to
                // AddPart is empty.
                for (int i = 0; i < cellCount; i++)
                {
                    double x = startPointX + i * param.CellWidth;

                    if (isShowMajorDivision && i == 0)
                    {
                        // With major division on, the line starts one fifth of a cell before the
                        // first node, at -2 in that example.
                        Point2D ptStartLineX = new Point2D(x - param.CellWidth / 5, startPointY);
                        points.Add(ptStartLineX);
                    }

                    Point2D pt = new Point2D(x, startPointY);
                    points.Add(pt);

                    for (int j = 1; j <= cellNodesCount; j++)
                    {
                        Point2D ptBetweenNode = new Point2D(x + nodesBetweenNode * j, startPointY);
                        points.Add(ptBetweenNode);
                    }

                    if (i == cellCount - 1)
                    {
                        // The end point is computed from the start rather than by stepping, so it
                        // lands on startPointX + cellCount * CellWidth.
                        Point2D ptEnd = new Point2D(startPointX + cellCount * param.CellWidth, startPointY);
                        points.Add(ptEnd);
                        if (isShowMajorDivision)
                        {
                            // Going 0.2 of a cell past the end matches the one-fifth extension at
                            // the start, giving 22 in the example.
                            Point2D ptEndLineX = new Point2D(startPointX + (cellCount + 0.2) * param.CellWidth, startPointY);
                            points.Add(ptEndLineX);
                        }

                    }
                }
                geoLine.AddPart(points);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return geoLine;
        }

        /// <summary>
        /// 调用Gemoetry创建Line类型几何对象
        /// </summary>
        private GeoLine CreateGridLineY(double startPointX, double startPointY, int cellNodesCount, int cellCount, MapGridParam param)
        {
            GeoLine geoLine = new GeoLine();
            try
            {
                // This is the vertical counterpart of CreateGridLineX: x stays fixed while y steps
                // by CellHeight from startPointY, with CellHeight / (cellNodesCount + 1) between
                // nodes.
                double nodesBetweenNode = param.CellHeight / (cellNodesCount + 1);
                Point2Ds points = new Point2Ds();


                bool isShowMajorDivision = this.m_param.ShowMajorDivision;
                for (int i = 0; i < cellCount; i++)
                {
                    double y = startPointY + i * param.CellHeight;

                    if (isShowMajorDivision && i == 0)
                    {
                        // With major division on, the line starts one fifth of a cell height below
                        // the bottom node.
                        Point2D ptStartLineY = new Point2D(startPointX, y - param.CellHeight / 5);
                        points.Add(ptStartLineY);
                    }

                    Point2D pt = new Point2D(startPointX, y);
                    points.Add(pt);

                    for (int j = 1; j <= cellNodesCount; j++)
                    {
                        Point2D ptBetweenNode = new Point2D(startPointX, y + nodesBetweenNode * j);
                        points.Add(ptBetweenNode);
                    }

                    if (i == cellCount - 1)
                    {
                        // The top end is computed from the start, so it lands on startPointY +
                        // cellCount * CellHeight.
                        Point2D ptEnd = new Point2D(startPointX, startPointY + cellCount * param.CellHeight);
                        points.Add(ptEnd);

                        if (isShowMajorDivision)
                        {
                            // The extra 0.2 of a cell above the top mirrors the one-fifth
                            // extension below the bottom.
                            Point2D ptEndLineY = new Point2D(startPointX, startPointY + (cellCount + 0.2) * param.CellHeight);
                            points.Add(ptEndLineY);
                        }
                    }
                }

                geoLine.AddPart(points);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return geoLine;
        }
    }
}
