/*
 * Drives the part of the buffer dialog that buffers point and region data, either a whole dataset
 * chosen through the source datasource and dataset combos or the selected recordsets held by the
 * parent form. Load fills the combos in a chain: picking a source datasource refills the dataset
 * list, and picking a dataset refills the numeric radius field list, while the result datasource
 * list prefers the source datasource. Each input handler updates the shared BufferAnalystParameter
 * and recomputes CheckButtonOKEnabled, passing the answer to the parent's ButtonOKEnabled. The
 * parent then calls CreateBuffer, which completes the parameter from the unit and segment boxes,
 * creates a region dataset in the result datasource and buffers into it. Most methods catch
 * exceptions and write them to the application output instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 点面数据缓冲面板
    /// </summary>
    internal partial class _PointAndRegionBufferUserControl : UIUserControl
    {

        #region 字段

        /// <summary>
        /// Owning dialog; supplies PointAndRegionRecordsets, the selected recordsets that decide
        /// the default source and the recordset-only mode, and receives the OK button state after
        /// every change.
        /// </summary>
        private _FormBufferAnalyst m_formParent;
        /// <summary>
        /// Filled step by step while the user edits: LeftDistance holds either a double radius or a
        /// field name or expression string, and CreateBuffer adds segment count, end type and
        /// radius unit just before the analysis runs.
        /// </summary>
        private BufferAnalystParameter m_bufferAnalystParameter = new BufferAnalystParameter();
        private List<IForm> m_formList;       

        #endregion

        
        #region 新建控件的事件

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="formParent"></param>
        public _PointAndRegionBufferUserControl(_FormBufferAnalyst formParent)
        {
            // Controls must exist before the parent reference is stored and before Load runs,
            // since Load reads and sets them.
            InitializeComponent();
            this.m_formParent = formParent;
            this.m_formList = new List<IForm>();
            // The setup runs on Load, not in the constructor, so the parent's recordsets and the
            // active form are read when the panel is shown.
            this.Load += new EventHandler(_PointAndRegionBufferUserControl_Load);
        }

        private void _PointAndRegionBufferUserControl_Load(object sender, EventArgs e)
        {
            try
            {
                //设置初始值
                m_numericTextBoxNumericRadius.Value = 10;

                // Restricts the segment box to positive integers; CheckButtonOKEnabled still
                // enforces the 4 to 200 range on top of this.
                m_textBoxSemicircleLineSegment.RangeType = RangeType.IntergerPositive;
                m_textBoxSemicircleLineSegment.Value = 100;

                // Set by hand because the radius TextChanged handler only copies the value while
                // the box has focus, so the programmatic 10 above does not reach the parameter.
                m_bufferAnalystParameter.LeftDistance = 10;

                this.m_textBoxNewDatasetName.Text = "Buffer";
                // Calls FindSelection(true) on the active map before the parent's recordset count
                // is read below.
                if (Application.ActiveForm is IFormMap)
                {
                    (Application.ActiveForm as IFormMap).MapControl.Map.FindSelection(true);
                }
                //如果有选中的对象,默认所有选择对象缓冲
                if (this.m_formParent.PointAndRegionRecordsets.Count > 0)
                {
                    // Checking the box raises its CheckedChanged handler, which disables the
                    // source combos; this happens before those combos are filled.
                    this.m_checkBoxBufferRecordsetOnly.Enabled = true;
                    this.m_checkBoxBufferRecordsetOnly.Checked = true;
                }

                //初始化源数据集
                this.InitializeSourceDatasource();

                //初始化结果数据集
                this.InitializeResultDatasource();

                //初始化单位
                this.InitRadiusUnit();

                //初始化资源文件
                this.InitializeResources();
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Refilling the dataset list sets a selection, which raises the dataset handler
                // and so refreshes fields and the OK state in turn.
                this.InitializeSourceDataset();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The radius field list depends on the chosen dataset, so it is rebuilt before the
                // OK state is checked.
                this.InitializeFieldRadius();

                this.UpdateRaidusUnit();

                m_formParent.ButtonOKEnabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxBufferRecordsetOnly_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // In recordset-only mode the buffer input comes from the parent's recordsets, so
                // the source combos are locked while the box is checked and unlocked when it is
                // cleared.
                this.m_comboBoxSourceDatasource.Enabled = !this.m_checkBoxBufferRecordsetOnly.Checked;
                this.m_comboBoxSourceDataset.Enabled = !this.m_checkBoxBufferRecordsetOnly.Checked;

                this.UpdateRaidusUnit();

                m_formParent.ButtonOKEnabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebinds the name box to the result combo so it works against the newly chosen
                // datasource before the name is checked for availability.
                this.InitializeResultDatasetTextBox();

                m_formParent.ButtonOKEnabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxNewDatasetName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_formParent.ButtonOKEnabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only the Numeric button raises this handler; because both radio buttons share one group
        /// box, choosing Field unchecks Numeric and still lands here.
        /// </summary>
        private void m_radioButtonNumericRadius_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_numericTextBoxNumericRadius.Enabled = this.m_radioButtonNumericRadius.Checked;
                this.m_comboBoxFieldRadius.Enabled = this.m_radioButtonFieldRadius.Checked;

                // Switching mode replaces LeftDistance with the active source: the double from the
                // numeric box or the text of the field combo, e.g. 10 or a field name.
                if (m_radioButtonNumericRadius.Checked)
                {
                    m_bufferAnalystParameter.LeftDistance = m_numericTextBoxNumericRadius.Value;
                }
                else
                {
                    m_bufferAnalystParameter.LeftDistance = this.m_comboBoxFieldRadius.Text;
                }

                m_formParent.ButtonOKEnabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericTextBoxNumericRadius_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The focus guard skips programmatic Value sets such as the initial 10 in Load, so
                // only user typing changes LeftDistance.
                if (m_numericTextBoxNumericRadius.Focused)
                {
                    m_bufferAnalystParameter.LeftDistance = m_numericTextBoxNumericRadius.Value;
                }

                m_formParent.ButtonOKEnabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Also attached to the unit combo's SelectedIndexChanged; a unit change fails the focus
        /// test below and only refreshes the OK state.
        /// </summary>
        private void m_comboBoxFieldRadius_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The guard keeps programmatic selections made by InitializeFieldRadius from
                // opening the expression dialog.
                if (m_comboBoxFieldRadius.Focused)
                {
                    //如果是添加字段过滤
                    if (this.m_comboBoxFieldRadius.SelectedIndex + 1 == this.m_comboBoxFieldRadius.Items.Count)
                    {
                        // The filter entry is always the last item, e.g. items [Height, filter]
                        // with SelectedIndex 1 gives 1 + 1 == 2; the current LeftDistance text is
                        // passed so a cancelled dialog can restore the previous choice.
                        this.SelectExpression(this.m_comboBoxFieldRadius, m_bufferAnalystParameter.LeftDistance.ToString());
                    }

                    // Read after SelectExpression so the inserted or reselected expression becomes
                    // the radius.
                    m_bufferAnalystParameter.LeftDistance = m_comboBoxFieldRadius.Text;
                }

                m_formParent.ButtonOKEnabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxUnion_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Union forces Retain Attribute off and locks it; clearing Union re-enables the
                // box but leaves it unchecked.
                if (this.m_checkBoxUnion.Checked)
                {
                    this.m_checkBoxRetainAttribute.Checked = false;
                }

                this.m_checkBoxRetainAttribute.Enabled = !this.m_checkBoxUnion.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxSemicircleLineSegment_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Out-of-range segment counts disable OK through the range test in
                // CheckButtonOKEnabled.
                this.m_formParent.ButtonOKEnabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 

        #region 窗体初始 初始化资源文件

        /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's English texts with resource strings; Load calls it after the
            // combos are filled.
            try
            {
                this.m_groupBoxSourceData.Text = SpatialAnalystResources.String_SourceBufferData;
                this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
                this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;
                this.m_checkBoxBufferRecordsetOnly.Text = SpatialAnalystResources.String_CheckeBox_BufferSelectedRecordset;
                this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Resources.String_Label_Dataset;
                this.m_groupBoxBufferRadius.Text = SpatialAnalystResources.String_BufferRadius;
                this.m_labelUnit.Text = SpatialAnalystResources.String_BufferRadiusUnit;
                this.m_radioButtonNumericRadius.Text = SpatialAnalystResources.String_NumericBufferRadius;
                this.m_radioButtonFieldRadius.Text = SpatialAnalystResources.String_FieldBufferRadius;
                this.m_groupBoxResultParameter.Text = Resources.String_GroupBox_ResultSetting;
                this.m_checkBoxUnion.Text = SpatialAnalystResources.String_UnionBufferItem;
                this.m_checkBoxRetainAttribute.Text = SpatialAnalystResources.String_RetainAttribute;
                this.m_checkBoxShowResultInMap.Text = SpatialAnalystResources.String_DisplayInMap;
                this.m_checkBoxShowResultInScene.Text = SpatialAnalystResources.String_DisplayInScene;
                this.m_labelSemicircleLineSegment.Text = SpatialAnalystResources.String_Label_SemicircleLineSegment;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs four tests in sequence, each only while the previous passed: a source exists, the
        /// result name is usable, the radius is valid and the segment count is in range.
        /// </summary>
        internal bool CheckButtonOKEnabled()
        {
            bool bResult = false;
            try
            {
                // 检查是否可用。
                bResult = m_comboBoxSourceDataset.Items.Count > 0 || this.m_checkBoxBufferRecordsetOnly.Checked;

                // When no result datasource is listed or selected, this name check is skipped and
                // the earlier result carries over.
                if (this.m_comboBoxResultDatasource.Items.Count > 0 && m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    if (bResult)
                    {
                        // The name must be non-empty and accepted by IsAvailableDatasetName of the
                        // chosen result datasource.
                        bResult = this.m_textBoxNewDatasetName.Text.Length > 0
                            && m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxNewDatasetName.Text);
                    }
                }
                
                if (bResult)
                {
                    // The numeric box value is read in both modes but only used in numeric mode.
                    double dValue = this.m_numericTextBoxNumericRadius.Value;

                    if (this.m_radioButtonNumericRadius.Checked)
                    {
                        // Positive radii always pass; a negative radius passes only for a region
                        // dataset, e.g. -5 passes for a region and fails for a point, and 0 fails
                        // for both. SelectedDataset is only read when the value is not positive.
                        bResult = dValue > 0 || (this.m_comboBoxSourceDataset.SelectedDataset.Type == DatasetType.Region && dValue != 0);
                    }
                    else
                    {
                        // Field mode only asks for a non-empty list; InitializeFieldRadius adds
                        // the filter entry whenever a dataset is selected, so this holds even
                        // without numeric fields.
                        bResult = this.m_comboBoxFieldRadius.Items.Count>0;
                    }

                    
                }

                if (bResult)
                {
                    // 弧线
                    var lineS = (int)this.m_textBoxSemicircleLineSegment.Value;

                    // The bounds match the label text: 4 and 200 pass, 3 and 201 fail; the value
                    // is truncated to int first.
                    bResult = lineS >= 4 && lineS <= 200;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return bResult;
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// 初始化数据源组件
        /// </summary>
        private void InitializeSourceDatasource()
        {
            Recordset recordset = null;
            try
            {
                // Cleared first so repeated calls do not duplicate entries.
                this.m_comboBoxSourceDatasource.Items.Clear();

                #region 初始化数据源列表框

                foreach (Datasource data in Application.ActiveApplication.Workspace.Datasources)
                {
                    m_comboBoxSourceDatasource.Add(data);
                }

                if (this.m_comboBoxSourceDatasource.Items.Count > 0)
                {
                    // Selection priority is the first selected recordset's datasource, then the
                    // first active datasource, then the first listed one; setting the selection
                    // raises SelectedIndexChanged and so fills the dataset list.
                    if (m_formParent.PointAndRegionRecordsets.Count > 0)
                    {
                        this.m_comboBoxSourceDatasource.SelectedDatasource = m_formParent.PointAndRegionRecordsets[0].Dataset.Datasource;
                    }
                    else if (Application.ActiveDatasources.Length > 0)
                    {
                        this.m_comboBoxSourceDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                    }
                    else
                    {
                        this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no datasources no selection event fires, so the dataset list is
                    // refreshed directly and ends up empty.
                    this.InitializeSourceDataset();
                }
                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

           
            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        /// <summary>
        /// 初始化源数据集组件
        /// </summary>
        private void InitializeSourceDataset()
        {
            Recordset recordset = null;
            try
            {
                this.m_comboBoxSourceDataset.Items.Clear();

                if (this.m_comboBoxSourceDatasource.SelectedDatasource != null)
                {
                    // Only point and region datasets are offered, matching what this panel
                    // buffers.
                    List<DatasetType> sourceType = new List<DatasetType>();
                    sourceType.Add(DatasetType.Point);
                    sourceType.Add(DatasetType.Region);

                    foreach (Dataset data in m_comboBoxSourceDatasource.SelectedDatasource.Datasets)
                    {
                        if (sourceType.Contains(data.Type))
                        {
                            m_comboBoxSourceDataset.Add(data);
                        }
                    }
                }

                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    // Selection priority is the first selected recordset's dataset, then the first
                    // active point or region dataset belonging to the chosen datasource, then the
                    // first listed dataset.
                    if (m_formParent.PointAndRegionRecordsets.Count > 0)
                    {
                        m_comboBoxSourceDataset.SelectedDataset = m_formParent.PointAndRegionRecordsets[0].Dataset;
                    }
                    else
                    {
                        List<DatasetType> sourceEnableTypeList = new List<DatasetType>();

                        sourceEnableTypeList.Add(DatasetType.Point);
                        sourceEnableTypeList.Add(DatasetType.Region);

                        Dataset dataset = null;
                        foreach (Dataset item in Application.ActiveDatasets)
                        {
                            // The datasource test keeps an active dataset from a different
                            // datasource from being chosen when it is not in this list.
                            if (sourceEnableTypeList.Contains(item.Type) && m_comboBoxSourceDatasource.SelectedDatasource == item.Datasource)
                            {
                                dataset = item;
                                break;
                            }
                        }
                        if (dataset != null)
                        {
                            m_comboBoxSourceDataset.SelectedDataset = dataset;
                        }
                        else
                        {
                            this.m_comboBoxSourceDataset.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    // With an empty list no selection event fires, so the field list is rebuilt
                    // directly and, with no dataset selected, stays empty.
                    this.InitializeFieldRadius();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            
            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        /// <summary>
        /// 初始化结果数据源下拉列表
        /// </summary>
        private void InitializeResultDatasource()
        {
            try
            {
                // Read-only datasources are left out because the result dataset is created in the
                // chosen datasource.
                this.m_comboBoxResultDatasource.Items.Clear();

                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        m_comboBoxResultDatasource.Add(datasource);
                    }
                }

                // The default result datasource is the source datasource when it is writable,
                // otherwise the first writable active datasource, otherwise the first listed one.
                Datasource defaultDatasouce = this.m_comboBoxSourceDatasource.SelectedDatasource;

                if (defaultDatasouce != null && defaultDatasouce.IsReadOnly)
                {
                    defaultDatasouce = null;
                }

                if (defaultDatasouce == null)
                {
                    foreach (Datasource datasource in Application.ActiveDatasources)
                    {
                        if (!datasource.IsReadOnly)
                        {
                            defaultDatasouce = datasource;
                            break;
                        }
                    }
                }

                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    if (defaultDatasouce != null)
                    {
                        this.m_comboBoxResultDatasource.SelectedDatasource = defaultDatasouce;
                    }
                    else
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no writable datasource no selection event fires, so the name box is
                    // bound here directly.
                    this.InitializeResultDatasetTextBox();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化结果数据集文本框
        /// </summary>
        private void InitializeResultDatasetTextBox()
        {
            try
            {
                // Gives the name box a reference to the result datasource combo; it is reset on
                // each result datasource change.
                this.m_textBoxNewDatasetName.ComboboxDatasource = this.m_comboBoxResultDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化缓冲半径单位组件
        /// </summary>
        private void InitRadiusUnit()
        {
            try
            {
                // 初始化缓冲半径单位组件。
                string strCurrentUnitName = string.Empty;
                // Both branches pick the meter name as the default unit.
                if (this.m_checkBoxBufferRecordsetOnly.Checked)
                {
                    strCurrentUnitName = CommonToolkit.UnitWrap.DistanceUnitNames[Unit.Meter];
                }
                else
                {
                    strCurrentUnitName = CommonToolkit.UnitWrap.DistanceUnitNames[Unit.Meter];
                }

                foreach (KeyValuePair<Unit, string> entry in CommonToolkit.UnitWrap.DistanceUnitNames)
                {
                    // Every distance unit name is added except the entry whose key casts to
                    // 1001745329. Items are appended without clearing, so this runs once, from
                    // Load.
                    if ((int)entry.Key != 1001745329)
                    {
                        this.m_comboBoxUnit.Items.Add(entry.Value);
                    }
                }

                // 若当前单位在组件中存在，选中之，否则显示之
                this.m_comboBoxUnit.Text = strCurrentUnitName;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化字段列表框
        /// </summary>
        private void InitializeFieldRadius()
        {
            try
            {
                // Cleared on each dataset change so fields of the previous dataset do not remain.
                this.m_comboBoxFieldRadius.Items.Clear();

                if (this.m_comboBoxSourceDataset.SelectedDataset != null)
                {
                    // The cast assumes a vector dataset; the dataset list only holds point and
                    // region datasets.
                    FieldInfos sourceFieldInTable = (this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector).FieldInfos;

                    foreach (FieldInfo data in sourceFieldInTable)
                    {
                        if (!data.IsSystemField)
                        {
                            // Only non-system Int16, Int32, Single and Double fields can serve as
                            // a radius, the same types later offered in the expression dialog.
                            if (data.Type == FieldType.Int16 || data.Type == FieldType.Int32 || data.Type == FieldType.Single || data.Type == FieldType.Double)
                            {
                                this.m_comboBoxFieldRadius.Items.Add(data.Name);
                            }
                        }
                    }

                    // Appended last on purpose: the field handler and SelectExpression treat the
                    // final item as the entry that opens the expression dialog.
                    this.m_comboBoxFieldRadius.Items.Add(SpatialAnalystResources.String_BufferRadiusFieldFilter);
                }

                if (this.m_comboBoxFieldRadius.Items.Count > 0)
                {
                    // Selects the first numeric field, or the filter entry when there is none,
                    // e.g. [filter] alone selects the filter; the focus guard in the handler keeps
                    // this from opening the dialog.
                    this.m_comboBoxFieldRadius.SelectedIndex = 0;

                    if (this.m_radioButtonFieldRadius.Checked)
                    {
                        // LeftDistance follows the list only in field mode, so a numeric radius
                        // survives dataset changes.
                        m_bufferAnalystParameter.LeftDistance = this.m_comboBoxFieldRadius.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 根据数据集类型初始化数据集列表框        

        /// <summary>
        /// 根据数据集类型初始化数据集列表框
        /// </summary>
        /// <param name="selections"></param>
        /// <param name="types"></param>
        /// <returns></returns>
        private Selection[] InitBufferRecordsetElements(Selection[] selections, List<DatasetType> types)
        {
            // Returns the selections whose dataset type appears in types, keeping their order;
            // null arguments give an empty array.
            List<Selection> returnList = new List<Selection>();
            try
            {
                if (selections != null && types != null)
                {
                    foreach (Selection selection in selections)
                    {
                        foreach (DatasetType type in types)
                        {
                            if (selection.Dataset.Type == type)
                            {
                                returnList.Add(selection);
                                // Stops after the first matching type so a selection is added at
                                // most once even if types repeats an entry.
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

            return returnList.ToArray();
        }

        #endregion

        /// <summary>
        /// 打开地图表达式对话框
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="preSelectedItem"></param>
        private void SelectExpression(ComboBox comboBox, string preSelectedItem)
        {
            try
            {
                // The dialog is limited to the same numeric field types the field list accepts,
                // and system fields are hidden.
                FieldType[] aliasTypeList = new FieldType[]{FieldType.Int16, FieldType.Int32, FieldType.Single, FieldType.Double};

                SQLExpressionForm form = new SQLExpressionForm(new Dataset[] { this.m_comboBoxSourceDataset.SelectedDataset });

                form.FieldTypes = aliasTypeList;
                form.IsSupportSystemField = false;

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // 新添加的语句
                    int nInsertIndex = 0;
                    if (comboBox.Items.Count > 0)
                    {
                        // Inserting before the last item keeps the filter entry last, e.g. [A, B,
                        // filter] with count 3 inserts at 2 giving [A, B, expr, filter].
                        nInsertIndex = comboBox.Items.Count - 1;
                    }

                    // An expression already in the list is reselected instead of being inserted
                    // twice.
                    if (comboBox.Items.Contains(form.SQLSentence))
                    {
                        comboBox.SelectedIndex = comboBox.Items.IndexOf(form.SQLSentence);
                    }
                    else
                    {
                        comboBox.Items.Insert(nInsertIndex, form.SQLSentence);
                        
                        comboBox.SelectedIndex = nInsertIndex;
                    }
                }
                else
                {
                    // On cancel the previous item is reselected only if it is still in the list.
                    if (comboBox.Items.Contains(preSelectedItem))
                    {
                        comboBox.SelectedItem = preSelectedItem;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新缓冲半径的单位
        /// </summary>
        private void UpdateRaidusUnit()
        {
            try
            {
                // 根据缓冲的类型设置预设单位类型
                string strCurrentUnitName = string.Empty;

                if (this.m_checkBoxBufferRecordsetOnly.Checked)
                {
                    strCurrentUnitName = CommonToolkit.UnitWrap.DistanceUnitNames[Unit.Meter];
                }
                else
                {
                    strCurrentUnitName = CommonToolkit.UnitWrap.DistanceUnitNames[Unit.Meter];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 创建矢量记录集缓冲区
        /// </summary>
        /// <param name="resultDataset"></param>
        /// <param name="funID"></param>
        private bool CreateRecordsetBuffer(DatasetVector resultDataset, FunctionID funID)
        {
            // An empty recordset list leaves the loop unrun and returns true.
            bool bResult = true;
            try
            {                
                // 获取需要进行缓冲的记录集
                
                bool bHasSetPrj = false;

                // The result takes the active map's projection when a map is active, otherwise the
                // projection of the first recordset's dataset.
                if (Application.ActiveForm is IFormMap)
                {
                    resultDataset.PrjCoordSys = (Application.ActiveForm as IFormMap).MapControl.Map.PrjCoordSys;
                    bHasSetPrj = true;
                }

                foreach (Recordset recordset in m_formParent.PointAndRegionRecordsets)
                {
                    if (!bHasSetPrj)
                    {
                        resultDataset.PrjCoordSys = recordset.Dataset.PrjCoordSys;
                        bHasSetPrj = true;
                    }

                    // All recordsets are buffered into the same result dataset with one shared
                    // parameter; each iteration overwrites bResult, so the return value is that of
                    // the last call.
                    bResult = BufferAnalyst.CreateBuffer(recordset, resultDataset, m_bufferAnalystParameter, this.m_checkBoxUnion.Checked, this.m_checkBoxRetainAttribute.Checked);
                }
            }
            catch (Exception ex)
            {
                bResult = false;
                // This overload receives the exception object and the function id, unlike the
                // stack-trace-only logging elsewhere.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }

            return bResult;
        }

        /// <summary>
        /// 创建矢量数据集缓冲区
        /// </summary>
        /// <param name="resultDataset"></param>
        /// <param name="funID"></param>
        private bool CreateDatasetBuffer(DatasetVector resultDataset, FunctionID funID)
        {
            // Returns false when no vector source dataset is selected or when CreateBuffer throws.
            bool bResult = true;
            try
            {
                // 下面代码和上一方法非常类似
                DatasetVector datasetVectorSourceData = this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector;

                resultDataset.PrjCoordSys = datasetVectorSourceData.PrjCoordSys;

                if (datasetVectorSourceData != null)
                {
                    // The whole selected dataset is buffered, using the same union and
                    // retain-attribute flags as the recordset path.
                    bResult = BufferAnalyst.CreateBuffer(datasetVectorSourceData, resultDataset, m_bufferAnalystParameter, this.m_checkBoxUnion.Checked, this.m_checkBoxRetainAttribute.Checked);
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception ex)
            {
                bResult = false;
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }

            return bResult;
        }

        /// <summary>
        /// 获取缓冲区单位
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        private BufferRadiusUnit GetRadiusUnit(Unit unit)
        {
            // Meter is the fallback, so any Unit not listed in the switch returns
            // BufferRadiusUnit.Meter.
            BufferRadiusUnit result = BufferRadiusUnit.Meter;
            try
            {
                switch (unit)
                {
                    case Unit.Centimeter:
                        result = BufferRadiusUnit.Centimeter;
                        break;
                    case Unit.Decimeter:
                        result = BufferRadiusUnit.Decimeter;
                        break;
                    case Unit.Inch:
                        result = BufferRadiusUnit.Inch;
                        break;
                    case Unit.Kilometer:
                        result = BufferRadiusUnit.Kilometer;
                        break;
                    case Unit.Foot:
                        result = BufferRadiusUnit.Foot;
                        break;
                    case Unit.Yard:
                        result = BufferRadiusUnit.Yard;
                        break;
                    case Unit.Meter:
                        result = BufferRadiusUnit.Meter;
                        break;
                    case Unit.Mile:
                        result = BufferRadiusUnit.Mile;
                        break;
                    case Unit.Millimeter:
                        result = BufferRadiusUnit.Millimeter;
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        #endregion

        #region Public Method

        /// <summary>
        /// 执行缓冲区分析。
        /// </summary>
        /// <returns></returns>
        public BufferAnalystResult CreateBuffer(FunctionID funID)
        {
            bool bResult = false;
            DatasetVector resultDatasetVector = null;

            try
            {
                // The segment count is truncated to int; CheckButtonOKEnabled has already limited
                // it to 4 to 200 when OK was enabled.
                m_bufferAnalystParameter.SemicircleLineSegment = (int)m_textBoxSemicircleLineSegment.Value;
                // End type is always Round for point and region buffers.
                m_bufferAnalystParameter.EndType = BufferEndType.Round;

                string strCurrentUnitName = this.m_comboBoxUnit.Text;
                // The combo text is mapped back to a Unit by name and then to a BufferRadiusUnit,
                // e.g. the meter name gives BufferRadiusUnit.Meter.
                m_bufferAnalystParameter.RadiusUnit = GetRadiusUnit(CommonToolkit.UnitWrap.GetDistanceUnitType(strCurrentUnitName));

                // 判断是集合还是数据集，然后进行相应操作
                // 创建结果记录集。
                if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    // The typed name is passed through GetAvailableDatasetName before the result
                    // is created in the chosen datasource.
                    string availableName = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxNewDatasetName.Text);

                    DatasetVectorInfo datasetVectorinfo = new DatasetVectorInfo(availableName, DatasetType.Region);
                    // The result is always a region dataset; if creation yields null, no buffer
                    // runs and bResult stays false.
                    resultDatasetVector = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.Create(datasetVectorinfo);
                }

                // 当数据创建成功之后，执行缓冲区分析过程
                if (resultDatasetVector != null)
                {
                    // 判断用户是缓冲选中的记录集还是整个数据集
                    if (this.m_checkBoxBufferRecordsetOnly.Checked)
                    {
                        // 选中记录集
                        bResult = CreateRecordsetBuffer(resultDatasetVector, funID);
                    }
                    else
                    {
                        // 整个数据集
                        bResult = CreateDatasetBuffer(resultDatasetVector, funID);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here leaves bResult false, while resultDatasetVector may already
                // point at a created dataset.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }

            // 生成结果集
            BufferAnalystResult result = new BufferAnalystResult(bResult, resultDatasetVector, this.m_checkBoxShowResultInMap.Checked, this.m_checkBoxShowResultInScene.Checked);

            // A result is returned in every case, carrying the success flag, the dataset (possibly
            // null) and the two display choices for the caller.
            return result;
        } 
        #endregion
    }
}
