/*
 * Collects the settings for buffering line data in a panel hosted by the parent buffer dialog and
 * runs the buffer when that dialog calls CreateBuffer. Control events write the left and right
 * distances into one shared BufferAnalystParameter as they change, and the other settings (segment
 * count, end type, unit) are read only when the buffer runs. Most handlers end by re-running
 * CheckButtonOKEnabled and pushing its result to the parent's OK button. Input is either the
 * parent's selected line recordsets or a whole Line/Network dataset picked in the source combos.
 * Output is a new Region dataset in a writable datasource.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using CommonToolkit = SuperMap.Desktop.CommonToolkit;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal partial class _LineBufferUserControl : SuperMap.Desktop.UI.UIUserControl
    {
        #region 字段
        // 所属父窗口
        private _FormBufferAnalyst m_formParent;
        /// <summary>
        /// Shared buffer settings; the distance handlers keep LeftDistance and RightDistance
        /// current (a boxed double, a field or expression string, or null for a side that is
        /// switched off).
        /// </summary>
        private BufferAnalystParameter m_bufferAnalystParameter;
        private List<IForm> m_formList;

        #endregion 字段

        #region 构造函数
        /// <summary>
        /// _LineBufferUserControl 的构造函数
        /// </summary>
        /// <param name="formParent">所有父窗口指向FormBufferAnalyst</param>
        public _LineBufferUserControl(_FormBufferAnalyst formParent)
        {
            // Created first so the parameter object exists before any event handler can write a
            // distance into it.
            this.m_bufferAnalystParameter = new BufferAnalystParameter();
            InitializeComponent();
            m_formList = new List<IForm>();
            m_formParent = formParent;
            // Defaults and combo contents are filled on Load, not here, so that m_formParent is
            // already set when the cascade of change handlers calls back into the parent.
            this.Load += new EventHandler(_LineBufferUserControl_Load);
        }
        #endregion 构造函数

        #region 空间分析初始化
        /// <summary>
        /// 属性强设数据并下拉菜单可选性处理
        /// </summary>
        private void _LineBufferUserControl_Load(object sender, EventArgs e)
        {
            try
            {
                // These numeric writes may raise the TextChanged handlers, which also copy the
                // values into the parameter; the explicit distance assignments below set the same
                // 10/10 whether or not those handlers ran.
                m_textBoxNumericLeftRadius.Value = 10;
                m_textBoxNumericRightRadius.Value = 10;
                m_textBoxSemicircleLineSegment.RangeType = RangeType.OnlyRightRange;
                m_textBoxSemicircleLineSegment.Value = 100;

                m_bufferAnalystParameter.LeftDistance = 10;
                m_bufferAnalystParameter.RightDistance = 10;
                this.m_textBoxNewDatasetName.Text = "Buffer";

                if ((Application.ActiveForm as IFormMap) != null)
                {
                    IFormMap activeMapForm = Application.ActiveForm as IFormMap;
                    activeMapForm.MapControl.Map.FindSelection(true);
                }

                // With line recordsets already selected, buffering defaults to those records;
                // checking the box fires its handler, which disables the source datasource and
                // dataset combos.
                if (m_formParent.LineRecordsets.Count > 0)
                {
                    m_checkBoxBufferRecordsetOnly.Enabled = true;
                    m_checkBoxBufferRecordsetOnly.Checked = true;
                }
                // Order matters: the source datasource selection cascades into the dataset and
                // field combos, and the result datasource defaults to whatever source datasource
                // was just chosen.
                InitializeSourceDatasource();
                InitializeResultDatasource();
                InitRadiusUnit();
                this.InitializeResources();
                // Called directly to bring the side checkboxes in line with the default end type;
                // with Round checked it forces both sides on, mirrors the left radius to the right
                // and disables the side checkboxes.
                m_radioButtonEndTypeFlat_CheckedChanged(null, null);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion 空间分析初始化

        #region 事件处理
        /// <summary>
        /// 设置输入数据的数据源
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Every change of source datasource rebuilds the dataset list, and the new dataset
                // selection in turn rebuilds the field radius lists.
                InitializeSourceDataset();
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
                // The field lists depend on the chosen dataset's numeric fields, so they are
                // rebuilt before the OK check runs.
                InitializeFieldRadius();
                UpdateRaidusUnit();
                m_formParent.ButtonOKEnabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置缓冲输入对象
        /// </summary>
        private void m_checkBoxBufferRecordsetOnly_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // In recordset mode the input comes from the parent's LineRecordsets, so the
                // source combos are locked; unchecking unlocks them again.
                this.m_comboBoxSourceDatasource.Enabled = !this.m_checkBoxBufferRecordsetOnly.Checked;
                this.m_comboBoxSourceDataset.Enabled = !this.m_checkBoxBufferRecordsetOnly.Checked;
                this.UpdateRaidusUnit();
                this.m_formParent.ButtonOKEnabled = this.CheckButtonOKEnabled();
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
                // Binds the dataset name box to the newly selected datasource before the OK check
                // tests the name against it.
                InitializeResultDatasetTextBox();
                m_formParent.ButtonOKEnabled = CheckButtonOKEnabled();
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
                m_formParent.ButtonOKEnabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// The two end-type radios share a group box, so this handler runs whenever either one
        /// changes, and it is also called once from Load.
        /// </summary>
        private void m_radioButtonEndTypeFlat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Round ends buffer both sides with equal radii, so both sides are forced on and
                // the left radius (numeric and field) is copied to the right.
                if (!this.m_radioButtonEndTypeFlat.Checked)
                {
                    this.m_checkBoxBufferLeft.Checked = true;
                    this.m_checkBoxBufferRight.Checked = true;

                    NumericRadiusIdentity(true);
                    FieldRadiusIdentity(true);
                }
                // Side checkboxes can be toggled only under Flat; under Round they stay checked
                // and disabled.
                this.m_checkBoxBufferLeft.Enabled = this.m_radioButtonEndTypeFlat.Checked;
                this.m_checkBoxBufferRight.Enabled = this.m_radioButtonEndTypeFlat.Checked;

                m_formParent.ButtonOKEnabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxBufferLeft_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The numeric box is usable only when this side is on and Numeric mode is chosen;
                // the field combo only when the side is on and Field mode is chosen.
                m_textBoxNumericLeftRadius.Enabled = m_checkBoxBufferLeft.Checked && this.m_radioButtonNumericRadius.Checked;
                m_comboBoxFieldLeftRadius.Enabled = this.m_checkBoxBufferLeft.Checked && this.m_radioButtonFieldRadius.Checked;

                if (m_textBoxNumericLeftRadius.Enabled || m_comboBoxFieldLeftRadius.Enabled)
                {
                    // Example: left on, Numeric mode, box shows 25, so LeftDistance becomes the
                    // double 25; in Field mode it becomes the combo text, such as a field name or
                    // an expression.
                    m_bufferAnalystParameter.LeftDistance = m_textBoxNumericLeftRadius.Enabled ? (object)(m_textBoxNumericLeftRadius.Value) : (object)(m_comboBoxFieldLeftRadius.Text);
                }
                else
                {
                    // A null distance marks this side as not buffered.
                    m_bufferAnalystParameter.LeftDistance = null;
                }

                m_formParent.ButtonOKEnabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);       
            }
        }

        private void m_checkBoxBufferRight_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as the left side: the side flag and the radius mode together decide
                // which input is live and what RightDistance holds.
                m_textBoxNumericRightRadius.Enabled = m_checkBoxBufferRight.Checked && this.m_radioButtonNumericRadius.Checked;
                m_comboBoxFieldRightRadius.Enabled = m_checkBoxBufferRight.Checked && this.m_radioButtonFieldRadius.Checked;

                if (m_textBoxNumericRightRadius.Enabled || m_comboBoxFieldRightRadius.Enabled)
                {
                    m_bufferAnalystParameter.RightDistance = m_textBoxNumericRightRadius.Enabled ? (object)(m_textBoxNumericRightRadius.Value) : (object)(m_comboBoxFieldRightRadius.Text);
                }
                else
                {
                    m_bufferAnalystParameter.RightDistance = null;
                }

                m_formParent.ButtonOKEnabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);       
            }
        }

        /// <summary>
        /// The Field radio has no handler of its own; because both radios share a group box, this
        /// handler also runs when Field is chosen, so it updates every input and both distances.
        /// </summary>
        private void m_radioButtonNumericRadius_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_textBoxNumericLeftRadius.Enabled = m_checkBoxBufferLeft.Checked && m_radioButtonNumericRadius.Checked;
                m_textBoxNumericRightRadius.Enabled = m_checkBoxBufferRight.Checked && m_radioButtonNumericRadius.Checked;

                m_comboBoxFieldLeftRadius.Enabled = this.m_checkBoxBufferLeft.Checked && this.m_radioButtonFieldRadius.Checked;
                m_comboBoxFieldRightRadius.Enabled = m_checkBoxBufferRight.Checked && this.m_radioButtonFieldRadius.Checked;

                if (m_radioButtonNumericRadius.Checked)
                {
                    // A distance is null when its side is off, otherwise the numeric value or the
                    // field text, depending on the mode.
                    m_bufferAnalystParameter.LeftDistance = m_textBoxNumericLeftRadius.Enabled ? (object)(m_textBoxNumericLeftRadius.Value) : null;
                    m_bufferAnalystParameter.RightDistance = m_textBoxNumericRightRadius.Enabled ? (object)(m_textBoxNumericRightRadius.Value) : null;
                }
                else
                {
                    m_bufferAnalystParameter.LeftDistance = m_comboBoxFieldLeftRadius.Enabled ? (object)(m_comboBoxFieldLeftRadius.Text) : null;
                    m_bufferAnalystParameter.RightDistance = m_comboBoxFieldRightRadius.Enabled ? (object)(m_comboBoxFieldRightRadius.Text) : null;

                }

                m_formParent.ButtonOKEnabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            
        }

        private void m_textBoxNumericLeftRadius_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Stored unconditionally, so programmatic value changes made by
                // NumericRadiusIdentity also reach the parameter.
                m_bufferAnalystParameter.LeftDistance = m_textBoxNumericLeftRadius.Value;

                // Mirroring only on user typing (focused box) stops the copy from bouncing back:
                // writing the right box raises its TextChanged, but that box is not focused, so it
                // does not copy back to the left.
                if (m_textBoxNumericLeftRadius.Focused && m_radioButtonEndTypeRound.Checked)
                {
                    NumericRadiusIdentity(true);
                }

                m_formParent.ButtonOKEnabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxNumericRightRadius_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_bufferAnalystParameter.RightDistance = m_textBoxNumericRightRadius.Value;

                // Mirror image of the left handler: a typed right radius under Round is copied to
                // the left.
                if (m_textBoxNumericRightRadius.Focused && m_radioButtonEndTypeRound.Checked)
                {
                    NumericRadiusIdentity(false);
                }

                m_formParent.ButtonOKEnabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxFieldLeftRadius_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only user-made selections open the expression dialog or mirror; selections set
                // by InitializeFieldRadius, FieldRadiusIdentity or SelectExpression happen while
                // the combo is unfocused or the index is unchanged.
                if (m_comboBoxFieldLeftRadius.Focused)
                {
                    // The last item is always the expression entry appended by
                    // InitializeFieldRadius. Example: items [Width, Dist, expression entry],
                    // picking index 2 gives 2 + 1 == 3, so the expression dialog opens.
                    if (m_comboBoxFieldLeftRadius.SelectedIndex + 1 == m_comboBoxFieldLeftRadius.Items.Count)
                    {
                        // LeftDistance still holds the previous selection here, because it is
                        // updated only at the end of this handler; SelectExpression reselects it
                        // if the dialog is cancelled.
                        this.SelectExpression(m_comboBoxFieldLeftRadius, m_bufferAnalystParameter.LeftDistance.ToString());
                    }

                    if (m_radioButtonEndTypeRound.Checked)
                    {
                        FieldRadiusIdentity(true);
                    }
                }

                // The combo text becomes the left distance only while Field mode is on and the
                // left side is buffered; otherwise the parameter keeps what the numeric path set.
                if (m_radioButtonFieldRadius.Checked && m_checkBoxBufferLeft.Checked)
                {
                    m_bufferAnalystParameter.LeftDistance = m_comboBoxFieldLeftRadius.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxFieldRightRadius_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The designer also attaches this handler to the unit combo's
                // SelectedIndexChanged, so a unit change reruns the final assignment below with
                // the right field combo's text.
                if (m_comboBoxFieldRightRadius.Focused)
                {
                    if (m_comboBoxFieldRightRadius.SelectedIndex + 1 == m_comboBoxFieldRightRadius.Items.Count)
                    {
                        this.SelectExpression(m_comboBoxFieldRightRadius, m_bufferAnalystParameter.RightDistance.ToString());
                    }

                    if (m_radioButtonEndTypeRound.Checked)
                    {
                        FieldRadiusIdentity(false);
                    }
                }

                if (m_radioButtonFieldRadius.Checked && m_checkBoxBufferRight.Checked)
                {
                    m_bufferAnalystParameter.RightDistance = m_comboBoxFieldRightRadius.Text;
                }
            }
            catch ( Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }            
        }

        private void m_checkBoxUnion_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // When union is on, retain attribute is unchecked and locked; turning union off
                // unlocks it but leaves it unchecked.
                if (m_checkBoxUnion.Checked)
                {
                    m_checkBoxRetainAttribute.Checked = false;
                }
                m_checkBoxRetainAttribute.Enabled = !m_checkBoxUnion.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);       
            }
        }

        /// <summary>
        /// 半弧型缓冲分段距离
        /// </summary>
        private void m_textBoxSemicircleLineSegment_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only revalidates; the segment count is read from the box when CreateBuffer runs,
                // and under Round it must lie in 4..200 for OK to be enabled.
                m_formParent.ButtonOKEnabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 事件处理

        #region 初始化资源
        /// <summary>
        /// 更改资源的语言
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's English captions with localized strings; it runs on Load
            // after the combos are filled.
            try
            {
                // 源数据
                this.m_groupBoxSourceData.Text = SpatialAnalystResources.String_SourceBufferData;

                //标签和GroupBox
                this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;

                this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;
                this.m_checkBoxBufferRecordsetOnly.Text = SpatialAnalystResources.String_CheckeBox_BufferSelectedRecordset;

                this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Resources.String_Label_Dataset;

                // 缓冲类型
                this.m_groupBoxEndType.Text = SpatialAnalystResources.String_BufferType;

                this.m_radioButtonEndTypeRound.Text = SpatialAnalystResources.String_BufferTypeRound;
                this.m_radioButtonEndTypeFlat.Text = SpatialAnalystResources.String_BufferTypeFlat;
                this.m_checkBoxBufferLeft.Text = SpatialAnalystResources.String_BufferTypeLeft;
                this.m_checkBoxBufferRight.Text = SpatialAnalystResources.String_BufferTypeRight;

                // 缓冲距离
                this.m_groupBoxBufferRadius.Text = SpatialAnalystResources.String_BufferRadius;
                this.m_labelUnit.Text = SpatialAnalystResources.String_BufferRadiusUnit;

                this.m_radioButtonNumericRadius.Text = SpatialAnalystResources.String_NumericBufferRadius;
                this.m_radioButtonFieldRadius.Text = SpatialAnalystResources.String_FieldBufferRadius;

                this.m_labelNumericLeftRadius.Text = SpatialAnalystResources.String_Label_LeftBufferRadius;
                this.m_labelNumericRightRadius.Text = SpatialAnalystResources.String_Label_RightBufferRadius;
                this.m_labelFieldLeftRadius.Text = SpatialAnalystResources.String_Label_LeftBufferRadius;
                this.m_labelFieldRightRadius.Text = SpatialAnalystResources.String_Label_RightBufferRadius;

                // 结果设置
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
        #endregion 初始化资源

        #region Private方法

        /// <summary>
        /// 初始化数据源
        /// </summary>
        private void InitializeSourceDatasource()
        {
            try
            {
                // 添加源数据
                this.m_comboBoxSourceDatasource.Items.Clear();
                // Every workspace datasource is offered as source, read-only ones included, since
                // the source is only read.
                foreach (SuperMap.Data.Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    m_comboBoxSourceDatasource.Add(datasource);
                }

                // Default source priority: the datasource of the first selected recordset, then
                // the first active datasource, then the first list entry. Setting the selection
                // raises SelectedIndexChanged, which fills the dataset list.
                if (m_comboBoxSourceDatasource.Items.Count > 0)
                {
                    if (m_formParent.LineRecordsets.Count > 0)
                    {
                        this.m_comboBoxSourceDatasource.SelectedDatasource = m_formParent.LineRecordsets[0].Dataset.Datasource;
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
                    // refreshed (emptied) directly.
                    this.InitializeSourceDataset();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeSourceDataset()
        {
            try
            {
                this.m_comboBoxSourceDataset.Items.Clear();
                if (this.m_comboBoxSourceDatasource.SelectedDatasource != null)
                {
                    // Only Line and Network datasets are offered as buffer sources.
                    List<DatasetType> lineTypeList = new List<DatasetType>();
                    lineTypeList.Add(DatasetType.Line);
                    lineTypeList.Add(DatasetType.Network);
                    foreach (Dataset dt in m_comboBoxSourceDatasource.SelectedDatasource.Datasets)
                    {
                        if (lineTypeList.Contains(dt.Type))
                        {
                            m_comboBoxSourceDataset.Add(dt);
                        }
                    }

                    // Default dataset priority: the first selected recordset's dataset, then the
                    // first active line-type dataset in this datasource, then the first entry.
                    if (this.m_comboBoxSourceDataset.Items.Count > 0)
                    {
                        if (this.m_formParent.LineRecordsets.Count > 0)
                        {
                            this.m_comboBoxSourceDataset.SelectedDataset = this.m_formParent.LineRecordsets[0].Dataset;
                        }
                        else
                        {
                            Dataset defaultDataset = null;

                            foreach (Dataset dataset in Application.ActiveDatasets)
                            {
                                if (lineTypeList.Contains(dataset.Type) && m_comboBoxSourceDatasource.SelectedDatasource == dataset.Datasource)
                                {
                                    defaultDataset = dataset;
                                    break;
                                }
                            }
                            if (defaultDataset != null)
                            {
                                this.m_comboBoxSourceDataset.SelectedDataset = defaultDataset;
                            }
                            else
                            {
                                this.m_comboBoxSourceDataset.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        // No dataset means no selection event, so the field combos are refreshed
                        // directly; this leaves them empty.
                        this.InitializeFieldRadius();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResultDatasource()
        {
            try
            {
                // 添加结果数据数据源
                this.m_comboBoxResultDatasource.Items.Clear();
                // Only writable datasources can receive the new result dataset.
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        m_comboBoxResultDatasource.Add(datasource);
                    }
                }
                // Default result target: the source datasource if it is writable, otherwise the
                // first writable active datasource, otherwise the first list entry.
                Datasource defaultDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
                if (defaultDatasource != null && defaultDatasource.IsReadOnly)
                {
                    defaultDatasource = null;
                }
                if (defaultDatasource == null)
                {
                    foreach (Datasource tempDatasource in Application.ActiveDatasources)
                    {
                        if (!tempDatasource.IsReadOnly)
                        {
                            defaultDatasource = tempDatasource;
                            break;
                        }
                    }
                }
                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    if (defaultDatasource != null)
                    {
                        this.m_comboBoxResultDatasource.SelectedDatasource = defaultDatasource;
                    }
                    else
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no writable datasource the selection handler never runs, so the name
                    // box is bound here instead.
                    this.InitializeResultDatasetTextBox();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化结果数据集名称的输出地
        /// </summary>
        private void InitializeResultDatasetTextBox()
        {
            try
            {
                // Points the dataset name box at the result datasource combo so the name is tied
                // to the current target.
                m_textBoxNewDatasetName.ComboboxDatasource = m_comboBoxResultDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化距离单位的下拉框
        /// </summary>
        private void InitRadiusUnit()
        {
            try
            {
                // The default unit is Meter; the selection is made by text, so it has to match the
                // name stored in DistanceUnitNames.
                string defaultInitSelectedItem = string.Empty;

                if (this.m_checkBoxBufferRecordsetOnly.Checked)
                {
                    defaultInitSelectedItem = CommonToolkit.UnitWrap.DistanceUnitNames[Unit.Meter];
                }
                else
                {
                    defaultInitSelectedItem = CommonToolkit.UnitWrap.DistanceUnitNames[Unit.Meter];
                }

                // Degree is left out, so every listed unit is a linear distance unit. Items are
                // appended without clearing, since this runs once, from Load.
                foreach (KeyValuePair<Unit, string> item in CommonToolkit.UnitWrap.DistanceUnitNames)
                {
                    if (item.Key != Unit.Degree)
                    {
                        this.m_comboBoxUnit.Items.Add(item.Value);
                    }
                }
                this.m_comboBoxUnit.Text = defaultInitSelectedItem;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化字段缓冲距离
        /// </summary>
        private void InitializeFieldRadius()
        {
            try
            {
                this.m_comboBoxFieldLeftRadius.Items.Clear();
                this.m_comboBoxFieldRightRadius.Items.Clear();

                if (this.m_comboBoxSourceDataset.SelectedDataset != null)
                {
                    // Line and Network datasets are read here as DatasetVector to reach their
                    // field list.
                    FieldInfos fileds = (this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector).FieldInfos;
                    foreach (FieldInfo fieldInfo in fileds)
                    {
                        if (!fieldInfo.IsSystemField)
                        {
                            // Only user (non-system) fields of Int16, Int32, Single or Double type
                            // can serve as a radius, the same types the expression dialog allows.
                            if (fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Single || fieldInfo.Type == FieldType.Double)
                            {
                                this.m_comboBoxFieldLeftRadius.Items.Add(fieldInfo.Name);
                                this.m_comboBoxFieldRightRadius.Items.Add(fieldInfo.Name);
                            }
                        }

                    }

                    // The expression entry is always added last; the field handlers and
                    // SelectExpression rely on it being the final item.
                    this.m_comboBoxFieldLeftRadius.Items.Add(SpatialAnalystResources.String_BufferRadiusFieldFilter);
                    this.m_comboBoxFieldRightRadius.Items.Add(SpatialAnalystResources.String_BufferRadiusFieldFilter);
                }
                // Index 0 is the first numeric field, or the expression entry itself when there
                // are none; the combos are not focused here, so the dialog does not open.
                if (this.m_comboBoxFieldLeftRadius.Items.Count > 0)
                {
                    this.m_comboBoxFieldLeftRadius.SelectedIndex = 0;
                }
                if (this.m_comboBoxFieldRightRadius.Items.Count > 0)
                {
                    this.m_comboBoxFieldRightRadius.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查对话框的相关数据_校验是否可用OK按钮
        /// 返回true，可用OK按钮；反正，不可用。
        /// </summary>
        internal bool CheckButtonOKEnabled()
        {
            // Each check runs only if all earlier ones passed; an exception leaves whatever value
            // had been reached, and that value is returned.
            bool buttonEnable = false;
            try
            {
                // There must be something to buffer: at least one line dataset listed, or
                // recordset mode on.
                buttonEnable = this.m_comboBoxSourceDataset.Items.Count > 0 || this.m_checkBoxBufferRecordsetOnly.Checked;
                if (buttonEnable)
                {
                    // The name must be non-empty and not already used in the selected result
                    // datasource; this check is not applied when no result datasource is selected.
                    if (this.m_comboBoxResultDatasource.Items.Count > 0 && this.m_comboBoxResultDatasource.SelectedDatasource != null)
                    {
                        buttonEnable = this.m_textBoxNewDatasetName.Text.Length > 0
                                        && this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxNewDatasetName.Text);
                    }
                }

                if (buttonEnable)
                {
                    // At least one side must be buffered; under Round both always are.
                    buttonEnable = this.m_checkBoxBufferLeft.Checked || this.m_checkBoxBufferRight.Checked;
                }

                if (buttonEnable)
                {
                    double leftRadius = this.m_textBoxNumericLeftRadius.Value;
                    double rightRadius = this.m_textBoxNumericRightRadius.Value;
                    if (this.m_checkBoxBufferLeft.Checked)
                    {
                        if (this.m_radioButtonNumericRadius.Checked)
                        {
                            // A numeric radius must be strictly positive. Example: left 10 and
                            // right 0 with both sides on gives true for the left check, then false
                            // for the right one.
                            buttonEnable = leftRadius > 0;
                        }
                        else
                        {
                            // In Field mode any item counts, including the expression entry, so
                            // this holds whenever a dataset is loaded.
                            buttonEnable = this.m_comboBoxFieldLeftRadius.Items.Count > 0;
                        }
                    }

                    if (buttonEnable && this.m_checkBoxBufferRight.Checked)
                    {
                        if (this.m_radioButtonNumericRadius.Checked)
                        {
                            buttonEnable = rightRadius > 0;
                        }
                        else
                        {
                            buttonEnable = this.m_comboBoxFieldRightRadius.Items.Count > 0;
                        }
                    }
                }

                if (buttonEnable)
                {
                    // The segment count limit applies only to Round ends. Example: 100 passes, 3
                    // or 201 fails; under Flat the value is ignored.
                    int semicircleSegmentCount = (int)m_textBoxSemicircleLineSegment.Value;
                    if (this.m_radioButtonEndTypeRound.Checked)
                    {
                        buttonEnable = semicircleSegmentCount >= 4 && semicircleSegmentCount <= 200;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return buttonEnable;
        }


        /// <summary>
        /// 初始化缓冲记录的物体
        /// </summary>
        /// <param name="selections">选具的集合</param>
        /// <param name="types">要素的类型</param>
        private Selection[] InitBufferRecordsetElements(Selection[] selections, List<DatasetType> types)
        {
            // Keeps only selections whose dataset type is in the given list, in their original
            // order; null arguments give an empty array.
            List<Selection> result = new List<Selection>();
            try
            {
                if (selections != null && types != null)
                {
                    foreach (Selection tempSelection in selections)
                    {
                        foreach (DatasetType type in types)
                        {
                            if (tempSelection.Dataset.Type == type)
                            {
                                result.Add(tempSelection);
                                // Stops at the first matching type so a selection is added once
                                // even if the type list holds duplicates.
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
        /// 选择表达式的方法，然后在下拉菜单中选中表达式
        /// </summary>
        /// <param name="comboBox">下拉菜单</param>
        /// <param name="preSelectedItem">选择表达式被打开之前的，下拉菜单中的项</param>
        private void SelectExpression(ComboBox comboBox, string preSelectedItem)
        {
            try
            {
                FieldType[] filedTypes = new FieldType[]{
                                       FieldType.Int16,
                                       FieldType.Int32,
                                       FieldType.Single,
                                       FieldType.Double
                };
                // The dialog is limited to the current source dataset, numeric field types and
                // non-system fields, matching the fields offered in the combo.
                SQLExpressionForm expressionForm = new SQLExpressionForm(new Dataset[] { m_comboBoxSourceDataset.SelectedDataset });
                expressionForm.FieldTypes = filedTypes;
                expressionForm.IsSupportSystemField = false;
                if (expressionForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // A new expression goes just before the last item, so the expression entry
                    // stays last. Example: [A, B, entry] has count 3, so the expression is
                    // inserted at 2, giving [A, B, expr, entry] with index 2 selected.
                    int insertLocation = 0;
                    if (comboBox.Items.Count > 0)
                    {
                        insertLocation = comboBox.Items.Count - 1;
                    }
                    // An expression already in the list is reselected rather than added again.
                    if (comboBox.Items.Contains(expressionForm.SQLSentence))
                    {
                        comboBox.SelectedIndex = comboBox.Items.IndexOf(expressionForm.SQLSentence);
                    }
                    else
                    {
                        comboBox.Items.Insert(insertLocation, expressionForm.SQLSentence);
                        comboBox.SelectedIndex = insertLocation;
                    }
                }
                else
                {
                    // On cancel the previous choice is restored if it is still an item; otherwise
                    // the expression entry stays selected.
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
        /// 当用户指缓冲类型为半圆切割，此时左右的距离缓冲值如果一样，
        /// 将左边的值赋值给右边，此时不需要让用户去修改两个不同的值
        /// 传进去的参数leftToRight，表名修改的是左边向右边赋值
        /// </summary>
        /// <param name="leftToRight">左边到右边赋值</param>
        private void NumericRadiusIdentity(bool leftToRight)
        {
            try
            {
                double leftRadius = m_textBoxNumericLeftRadius.Value;
                double rightRadius = m_textBoxNumericRightRadius.Value;

                // Copies only when the values differ. Writing the other box's Value goes through
                // that box's TextChanged handler when the text changes, so that side's distance in
                // the parameter follows.
                if (leftToRight)
                {
                    if (rightRadius != leftRadius)
                    {
                        rightRadius = leftRadius;
                        m_textBoxNumericRightRadius.Value = rightRadius;
                    }
                }
                else
                {
                    if (leftRadius != rightRadius)
                    {
                        leftRadius = rightRadius;
                        m_textBoxNumericLeftRadius.Value = leftRadius;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);             
            }
        }

        /// <summary>
        /// 当用户指缓冲类型为半圆切割，此时左右的距离缓冲值如果一样，
        /// 将下拉菜单中的值赋值给相应的下拉菜单中，此时不需要让用户去修改两个不同的值
        /// 传进去的参数leftToRight，表名修改的是左边向右边赋值
        /// </summary>
        /// <param name="leftToRight">左边到右边赋值</param>
        private void FieldRadiusIdentity(bool leftToRight)
        {
            try
            {
                ComboBox beginComboboxFiledRadius = null;
                ComboBox endComboboxFiledRadius = null;


                if (leftToRight)
                {
                    beginComboboxFiledRadius = this.m_comboBoxFieldLeftRadius;
                    endComboboxFiledRadius = this.m_comboBoxFieldRightRadius;
                }
                else
                {
                    beginComboboxFiledRadius = this.m_comboBoxFieldRightRadius;
                    endComboboxFiledRadius = this.m_comboBoxFieldLeftRadius;
                }
                // The target list is rebuilt as a copy of the source list, including any inserted
                // expressions, so both combos have the same items at the same indexes.
                endComboboxFiledRadius.Items.Clear();
                foreach (object item in beginComboboxFiledRadius.Items)
                {
                    endComboboxFiledRadius.Items.Add(item);
                }
                if (endComboboxFiledRadius.Items.Count > 0)
                {
                    // Setting the index raises the target's SelectedIndexChanged; the target is
                    // not focused, so it only stores its text as that side's distance (in Field
                    // mode with the side on) and neither opens the dialog nor mirrors back.
                    endComboboxFiledRadius.SelectedIndex = beginComboboxFiledRadius.SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新单位
        /// </summary>
        private void UpdateRaidusUnit()
        {
            try
            {
                string defaultInitSelectedItem = string.Empty;

                if (this.m_checkBoxBufferRecordsetOnly.Checked)
                {
                    defaultInitSelectedItem = CommonToolkit.UnitWrap.DistanceUnitNames[Unit.Meter];
                }
                else
                {
                    defaultInitSelectedItem = CommonToolkit.UnitWrap.DistanceUnitNames[Unit.Meter];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);                
            }
        }
        #endregion Private方法

        #region 缓冲方法

        private bool CreateRecordsetBuffer(DatasetVector resultDataset, FunctionID funID)
        {
            bool buffersResult = true;
            try
            {
                bool hasSetPrjCoordSys = false;

                // The result takes the active map's projection when a map window is active;
                // otherwise it takes the projection of the first recordset's dataset.
                if (Application.ActiveForm is IFormMap)
                {
                    resultDataset.PrjCoordSys = ((Application.ActiveForm as IFormMap).MapControl).Map.PrjCoordSys;
                    hasSetPrjCoordSys = true;
                }
                //缓冲分析
                foreach (var item in this.m_formParent.LineRecordsets)
                {
                    if (!hasSetPrjCoordSys)
                    {
                        resultDataset.PrjCoordSys = item.Dataset.PrjCoordSys;
                        hasSetPrjCoordSys = true;
                    }

                    buffersResult = BufferAnalyst.CreateBuffer(item,
                                                               resultDataset,
                                                               m_bufferAnalystParameter,
                                                               m_checkBoxUnion.Checked,
                                                               m_checkBoxRetainAttribute.Checked);
                }
            }
            catch (Exception ex)
            {
                // Any exception marks the buffer as failed and is logged under the caller's
                // function ID, with the full exception rather than only its stack trace.
                buffersResult = false;
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return buffersResult;
        }

        private bool CreateDatasetBuffer(DatasetVector resultDataset, FunctionID funID)
        {
            bool buffersResult = true;
            try
            {
                DatasetVector sourceDataset = m_comboBoxSourceDataset.SelectedDataset as DatasetVector;

                if (sourceDataset != null)
                {
                    // The result dataset takes the source dataset's projection before buffering.
                    resultDataset.PrjCoordSys = sourceDataset.PrjCoordSys;
                    buffersResult = BufferAnalyst.CreateBuffer(sourceDataset,
                                                               resultDataset,
                                                               m_bufferAnalystParameter,
                                                               m_checkBoxUnion.Checked,
                                                               m_checkBoxRetainAttribute.Checked);
                }
                else
                {
                    // Reports failure when no dataset is selected or the selection is not a vector
                    // dataset.
                    buffersResult = false;
                }
            }
            catch (Exception ex)
            {
                buffersResult = false;
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return buffersResult;
        }

        /// <summary>
        /// Maps a distance unit onto the buffer radius unit; any unit not listed, such as Degree
        /// (which the unit combo never offers), falls back to Meter.
        /// </summary>
        private BufferRadiusUnit GetRadiusUnit(Unit unit)
        {
            BufferRadiusUnit returnValue = BufferRadiusUnit.Meter;
            try
            { 
                switch (unit)
                {
                    case Unit.Centimeter:
                        returnValue = BufferRadiusUnit.Centimeter;
                        break;
                    case Unit.Decimeter:
                        returnValue = BufferRadiusUnit.Decimeter;
                        break;
                    case Unit.Inch:
                        returnValue = BufferRadiusUnit.Inch;
                        break;
                    case Unit.Kilometer:
                        returnValue = BufferRadiusUnit.Kilometer;
                        break;
                    case Unit.Foot:
                        returnValue = BufferRadiusUnit.Foot;
                        break;
                    case Unit.Yard:
                        returnValue = BufferRadiusUnit.Yard;
                        break;
                    case Unit.Meter:
                        returnValue = BufferRadiusUnit.Meter;
                        break;
                    case Unit.Millimeter:
                        returnValue = BufferRadiusUnit.Milimeter;
                        break;
                    case Unit.Mile:
                        returnValue = BufferRadiusUnit.Mile;
                        break;
                    default:
                        returnValue = BufferRadiusUnit.Meter;
                        break;

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return returnValue;
        }


        /// <summary>
        /// 缓冲方法
        /// </summary>
        public BufferAnalystResult CreateBuffer(FunctionID funID)
        {
            bool result = false;
            DatasetVector resultDataset = null;
            try
            {
                // Distances are already kept current by the event handlers; the segment count, end
                // type and unit are read from the controls only at this point.
                m_bufferAnalystParameter.SemicircleLineSegment = (int)m_textBoxSemicircleLineSegment.Value;
                m_bufferAnalystParameter.EndType = this.m_radioButtonEndTypeFlat.Checked ? BufferEndType.Flat : BufferEndType.Round;
                // The unit combo holds display names, so the text is turned back into a Unit and
                // then into a radius unit. Example: the Kilometer name maps to Unit.Kilometer and
                // then to BufferRadiusUnit.Kilometer.
                m_bufferAnalystParameter.RadiusUnit = GetRadiusUnit(CommonToolkit.UnitWrap.GetDistanceUnitType(this.m_comboBoxUnit.Text));

                // 确定结果数据集数据源  
                if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    // GetAvailableDatasetName turns the typed name into one that does not clash
                    // with existing datasets before the Region result dataset is created.
                    string datasetName = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxNewDatasetName.Text);
                    DatasetVectorInfo buffersDatasetInfo = new DatasetVectorInfo(datasetName, DatasetType.Region);
                    resultDataset = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.Create(buffersDatasetInfo);
                }

                #region 缓冲分析
                // With no result datasource or a failed create, no buffering runs and the result
                // stays false.
                if (resultDataset != null)
                {
                    if (this.m_checkBoxBufferRecordsetOnly.Checked)
                    {
                        result = CreateRecordsetBuffer(resultDataset, funID);
                    }
                    else
                    {
                        result = CreateDatasetBuffer(resultDataset, funID);
                    }
                }
                #endregion 缓冲分析
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            // A result object is always returned, even on failure; it carries the created dataset
            // (or null) and the show-in-map and show-in-scene choices.
            return new BufferAnalystResult(result, resultDataset, this.m_checkBoxShowResultInMap.Checked, this.m_checkBoxShowResultInScene.Checked);
        }
        #endregion 缓冲方法
    }
}
