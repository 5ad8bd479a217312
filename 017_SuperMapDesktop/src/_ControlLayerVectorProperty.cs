/*
 * Shows the vector-specific display settings of a map layer in a WinForms user control and writes
 * the user's edits back into a LayerVectorPropertyController. The constructor builds the designer
 * controls, adds the two fixed symbol-scale items, sets localized texts, and then attaches the
 * extra event handlers. OnSetControls pulls every value from the controller into the controls,
 * assigning only where the shown value differs. It then fills the display-order field list from
 * the first layer's dataset and finishes with SetControlsEnabled. The event handlers push edits
 * back to the controller, most of them only while m_isInitial is false, and record usage through
 * UserInfoManage.FunctionRun. Exceptions are caught and written to the application output rather
 * than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// <para type="description"> 矢量图层属性控件类。</para>
    /// </summary>
    partial class _ControlLayerVectorProperty : _ControlLayerProperty
    {
        /// <summary>
        /// <para type="description">矢量图层属性控制器。</para>
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LayerVectorPropertyController VectorController
        {
            get
            {
                // The as cast gives null if Controller holds some other controller type. The
                // Controller getter below creates a LayerVectorPropertyController when
                // m_controller is still null, so in that case the cast succeeds.
                return this.Controller as LayerVectorPropertyController;
            }
        }

        /// <summary>
        /// <para type="description">图层属性控制器。</para>
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override LayerPropertyController Controller
        {
            get
            {
                // The controller is created lazily on first access. Later reads return the same
                // instance until m_controller is replaced.
                if (this.m_controller == null)
                {
                    this.m_controller = new LayerVectorPropertyController();
                }
                return this.m_controller;
            }
        }

        /// <summary>
        /// <para type="description">控件是否聚焦。</para>
        /// </summary>
        public override bool Focused
        {
            get
            {
                // Reports focus when the base control or any of the listed child controls has it.
                // Controls that are not in this list do not count.
                return base.Focused || this.m_checkBoxCompleteLineDis.Focused || this.m_checkBoxCrossroadOptimized.Focused ||
                this.m_checkBoxSymbolScale.Focused || m_comboBoxWithTextBoxSymbolScale.Focused || m_textBoxMinVisibleSize.Focused ||
                m_textBoxDisplayFilter.Focused || m_buttonDisplayFilter.Focused || m_buttonSetJoinItems.Focused;
            }
        }

        /// <summary>
        /// <para type="description"> 矢量图层属性控件的构造函数。</para>
        /// </summary>
        public _ControlLayerVectorProperty()
        {
            // InitializeComponent must run first, because every later step uses the fields it
            // creates.
            InitializeComponent();

            this.InitializeControls();

            this.InitializeResources();

            // Handlers are attached last, so the item setup in InitializeControls is done before
            // these custom handlers are subscribed.
            this.RegisterEvents();
        }

        private void RegisterEvents()
        {
            // These three subscriptions are made in code rather than in InitializeComponent: text
            // validation and index change of the custom scale combo, and LostFocus of the filter
            // box.
            m_comboBoxWithTextBoxSymbolScale.TextValidated += new EventHandler(m_comboBoxWithTextBoxSymbolScale_TextValidated);
            m_comboBoxWithTextBoxSymbolScale.SelectedIndexChanged += new EventHandler(m_comboBoxWithTextBoxSymbolScale_SelectedIndexChanged);
            m_textBoxDisplayFilter.LostFocus += new EventHandler(m_textBoxDisplayFilter_LostFocus);
        }

        #region 初始化方法
        private void InitializeControls()
        {
            this.m_comboBoxWithTextBoxSymbolScale.Items.Clear();
            // The item order matters: the SelectedIndexChanged handler treats index 0 as "set
            // current scale" and index 1 as "clear".
            this.m_comboBoxWithTextBoxSymbolScale.Items.Add(MapViewResources.String_SetCurrentScale);
            this.m_comboBoxWithTextBoxSymbolScale.Items.Add(MapViewResources.String_Clear);

            // Both checkboxes get explanatory text from resources in Manual information mode.
            this.m_checkBoxIsAntialias.InformationMode = UICheckBox.InformationType.Manual;
            this.m_checkBoxIsAntialias.InformationText = MapViewResources.String_CheckBox_IsLayerAntialiasInfomation;

            this.m_checkBoxIsOverlapDisplayed.InformationMode = UICheckBox.InformationType.Manual;
            this.m_checkBoxIsOverlapDisplayed.InformationText = MapViewResources.String_CheckBox_IsLayerOverlayDisplayedInfomation;

            this.m_checkBoxIsDesc.CheckState = CheckState.Unchecked;
        }

        private void InitializeResources()
        {
            // If a resource lookup throws, the stack trace is logged and the constructor
            // continues. Any control not yet reached keeps the text set by the designer.
            try
            {
                this.m_GroupBoxVector.Text = MapViewResources.String_LayerProperty_Vector;
                this.m_checkBoxCompleteLineDis.Text = MapViewResources.String_LayerControl_CompleteLineSymbolDisplayed;
                this.m_checkBoxCrossroadOptimized.Text = MapViewResources.String_LayerControl_CrossroadOptimized;
                this.m_checkBoxSymbolScale.Text = MapViewResources.String_LayerControl_SymbolScalable;
                this.m_checkBoxIsAntialias.Text = MapViewResources.String_CheckBox_IsLayerAntialias;
                this.m_checkBoxIsOverlapDisplayed.Text = MapViewResources.String_CheckBox_IsOverlapDisplayed;
                this.m_labelZoomSymbolScale.Text = MapViewResources.String_LayerControl_SymbolScale;
                this.m_labelMinVisibleSize.Text = MapViewResources.String_LayerControl_MinVisibleGeometrySize;
                this.m_labelDisplayFilter.Text = MapViewResources.String_LayerControl_DisplayFilter;
                this.m_buttonSetJoinItems.Text = MapViewResources.String_LayerControl_SetJoinItems;
                this.m_labelObjectDisplayOrder.Text = MapViewResources.String_LayerControl_ObjShowOrderFiled;
                this.m_checkBoxIsDesc.Text = MapViewResources.String_LayerControl_Descending;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Information);
            }
        }
        #endregion

        /// <summary>
        /// 根据指定图层更新当前控件显示信息。
        /// </summary>
        /// <param name="layers">要显示属性信息的图层集合，当前要求集合中的图层只有一个。</param>
        protected override void OnSetControls(Layer[] layers)
        {
            // Base handling runs before any vector-specific value is read from VectorController.
            base.OnSetControls(layers);
            
            //完整符号显示
            CheckState checkState = this.ConvertCheckState(this.VectorController.IsCompleteLineSymbolDisplayed);
            // Each checkbox is assigned only when its state differs, so unchanged values raise no
            // CheckedChanged.
            if (this.m_checkBoxCompleteLineDis.CheckState != checkState)
            {
                this.m_checkBoxCompleteLineDis.CheckState = checkState;
            }
            //节点优化
            checkState = this.ConvertCheckState(this.VectorController.IsCrossroadOptimized);
            if (this.m_checkBoxCrossroadOptimized.CheckState != checkState)
            {
                this.m_checkBoxCrossroadOptimized.CheckState = checkState;
            }
            //符号随图缩放
            checkState = this.ConvertCheckState(this.VectorController.IsSymbolScalable);
            if (this.m_checkBoxSymbolScale.CheckState != checkState)
            {
                this.m_checkBoxSymbolScale.CheckState = checkState;
            }
            //平滑操作
            checkState = this.ConvertCheckState(this.VectorController.IsAntialias);
            if (this.m_checkBoxIsAntialias.CheckState != checkState)
            {
                this.m_checkBoxIsAntialias.CheckState = checkState;
            }
            //重叠区域显示
            checkState = this.ConvertCheckState(this.VectorController.IsOverlapDisplayed);
            if (this.m_checkBoxIsOverlapDisplayed.CheckState != checkState)
            {
                this.m_checkBoxIsOverlapDisplayed.CheckState = checkState;
            }
            //符号显示比例尺
            string strScale = (VectorController.SymbolScale == null) ?
                string.Empty :
                ScaleWrap.ConvertStringToScale(VectorController.SymbolScale.Value);

            if (this.m_comboBoxWithTextBoxSymbolScale.Text != strScale)
            {
                this.m_comboBoxWithTextBoxSymbolScale.Text = strScale;
            }

            //最小可见尺寸
            if (this.VectorController.MinVisibleGeometrySize == null)
            {
                this.m_textBoxMinVisibleSize.Text = string.Empty;
            }
            else
            {
                double doubleValue = this.VectorController.MinVisibleGeometrySize.Value;
                if (this.m_textBoxMinVisibleSize.Value != doubleValue)
                {
                    this.m_textBoxMinVisibleSize.Value = doubleValue;
                }
            }

            //显示过滤条件
            string stringValue = (this.VectorController.DisplayAttributeFilter == null) ?
                string.Empty :
                this.VectorController.DisplayAttributeFilter;
            if (this.m_textBoxDisplayFilter.Text != stringValue)
            {
                this.m_textBoxDisplayFilter.Text = stringValue;
            }

            // The list is emptied even when no layer is given. With a null or empty array it stays
            // empty, so a stored field name finds no item to select.
            this.m_comboBoxObjectDisOrderField.Items.Clear();
            if (layers != null && layers.Length > 0)
            {
                // Only the first layer's dataset supplies the candidate fields.
                FillComboBoxObjectOrderField(layers[0]);
            }

            //目标显示顺序
            string orderField = (this.VectorController.ObjectDisplayOrderField == null) ?
                 string.Empty :
                 this.VectorController.ObjectDisplayOrderField;

            // A null selection counts as the empty string, and the comparison ignores case. For
            // example, a stored "Roads.Width" against a selected "roads.width" counts as equal,
            // and the selection is left alone.
            if (!string.Equals((this.m_comboBoxObjectDisOrderField.SelectedItem ?? string.Empty).ToString(), orderField, StringComparison.CurrentCultureIgnoreCase))
            {
                try
                {
                    // A failure here only affects which item is selected, so it is logged and
                    // whatever selection the fill step left stays in place.
                    SetComboBoxObjectOrderFieldSelected(orderField);
                }
                catch (Exception ex)
                {
                    //只是设置选中状态，设置失败使用默认项
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Information);
                }
            }

            // The descending flag is applied after the field, and it is shown whether or not a
            // field is selected.
            checkState = this.ConvertCheckState(this.VectorController.IsObjectDisplayDesc);
            if (this.m_checkBoxIsDesc.CheckState != checkState)
            {
                this.m_checkBoxIsDesc.CheckState = checkState;
            }

            // Enabled states are refreshed last, after all values have been loaded from the
            // controller.
            this.SetControlsEnabled();
        }

        private void FillComboBoxObjectOrderField(Layer layer)
        {
            try
            {
                // A layer whose dataset is not a DatasetVector ends up with only the blank entry,
                // and no item is selected.
                DatasetVector dataset = layer.Dataset as DatasetVector;
                this.m_comboBoxObjectDisOrderField.Items.Clear();
                // The leading blank entry stands for "no display-order field".
                // SetComboBoxObjectOrderFieldSelected and the index-change handler both depend on
                // it being at index 0.
                this.m_comboBoxObjectDisOrderField.Items.Add(string.Empty);
                if (dataset != null)
                {
                    for (int i = 0; i < dataset.FieldInfos.Count; i++)
                    {
                        // Only date and numeric field types are offered. For example, table
                        // "Roads" with an Int32 field "Width" and a text field "Name" yields the
                        // items "" and "Roads.Width".
                        FieldInfo info = dataset.FieldInfos[i];
                        // 这些类型才能作为指定目标绘制所按的字段的类型
                        if (info.Type == FieldType.DateTime || info.Type == FieldType.Double
                            || info.Type == FieldType.Int16 || info.Type == FieldType.Int32
                            || info.Type == FieldType.Int64 || info.Type == FieldType.Single)
                        {
                            // Items use the form TableName.FieldName. The selection handler stores
                            // this exact text in the controller, so a stored value matches its
                            // item when the control is filled again.
                            this.m_comboBoxObjectDisOrderField.Items.Add(dataset.TableName + "." + info.Name);
                        }
                    }

                    // Selecting index 0 raises SelectedIndexChanged. Its handler writes to the
                    // controller only when m_isInitial is false.
                    this.m_comboBoxObjectDisOrderField.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Information);
            }
        }

        /// <summary>
        /// An empty name selects the blank entry at index 0. Otherwise the first item that matches
        /// case-insensitively is selected, and if none matches the current selection is left
        /// unchanged.
        /// </summary>
        private void SetComboBoxObjectOrderFieldSelected(string selectedField)
        {
            // When the list is empty, setting index 0 throws. The caller in OnSetControls catches
            // that and logs it.
            if (string.IsNullOrEmpty(selectedField))
            {
                this.m_comboBoxObjectDisOrderField.SelectedIndex = 0;
                return;
            }
            for (int i = 0; i < this.m_comboBoxObjectDisOrderField.Items.Count; i++)
            {
                string fieldName = this.m_comboBoxObjectDisOrderField.Items[i].ToString();
                if (string.Equals(fieldName, selectedField, StringComparison.CurrentCultureIgnoreCase))
                {
                    this.m_comboBoxObjectDisOrderField.SelectedIndex = i;
                    return;
                }
            }
        }

        #region 事件处理
        /// <summary>
        /// Every checkbox handler follows one pattern: nothing happens while m_isInitial is true;
        /// otherwise it records the function use, where there is one, and writes Checked to the
        /// controller.
        /// </summary>
        private void m_checkBoxCompleteLineDis_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerCompleteSymbolDisplay);
                    this.VectorController.IsCompleteLineSymbolDisplayed = this.m_checkBoxCompleteLineDis.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Information, FunctionID.LayerCompleteSymbolDisplay);
            }
        }

        private void m_checkBoxCrossroadOptimized_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerCrossroadOptimized);
                    this.VectorController.IsCrossroadOptimized = this.m_checkBoxCrossroadOptimized.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Information, FunctionID.LayerCrossroadOptimized);
            }
        }

        private void m_checkBoxSymbolScale_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerSymbolScaled);
                    // Checked is a plain bool, but the controller property is read back below as a
                    // nullable value.
                    this.VectorController.IsSymbolScalable = this.m_checkBoxSymbolScale.Checked;
                    //如果要设置符合随图缩放时，符号显示比例为0时，则设置为当前地图的窗口比例尺；
                    if (VectorController.IsSymbolScalable != null)
                    {
                        // When scaling has just been turned on and the stored symbol scale is
                        // effectively zero (below 1e-10), the current map scale is used instead.
                        // For example, after "clear" stored 0, ticking the box stores Map.Scale
                        // and shows it.
                        if (this.VectorController.IsSymbolScalable.Value == true)
                        {
                            if (this.VectorController.SymbolScale != null)
                            {
                                if (this.VectorController.SymbolScale < Math.Pow(10, -10) && VectorController.SymbolScale != null)
                                {
                                    VectorController.SymbolScale = Map.Scale;
                                    this.m_comboBoxWithTextBoxSymbolScale.Text = ScaleWrap.ConvertStringToScale(VectorController.SymbolScale.Value);
                                }
                            }
                        }
                    }
                    // Enabled states are taken again from the controller after the scalable flag
                    // is written.
                    this.SetControlsEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Information, FunctionID.LayerSymbolScaled);
            }
        }

        private void m_checkBoxIsAntialias_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    this.VectorController.IsAntialias = this.m_checkBoxIsAntialias.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Information, FunctionID.LayerSymbolScaled);
            }
        }

        private void m_checkBoxIsOverlapDisplayed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_isInitial)
                {
                    this.VectorController.IsOverlapDisplayed = this.m_checkBoxIsOverlapDisplayed.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Information);
            }
        }

        private void m_textBoxMinVisibleSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The value reaches the controller only when the numeric box reports no error, so
                // text that fails validation (the designer sets MinValue 0) is not written.
                if (!this.m_isInitial && this.m_textBoxMinVisibleSize.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerMinVisibleGeometrySizeChanged);
                    this.VectorController.MinVisibleGeometrySize = this.m_textBoxMinVisibleSize.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Information, FunctionID.LayerMinVisibleGeometrySizeChanged);
            }
        }

        private void m_buttonDisplayFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // The layer's own dataset comes first. After it come the foreign tables of the
                // display filter's join items, so the expression dialog can offer their fields.
                List<Dataset> datasets = new List<Dataset>();
                // Uses PropertyLayers[0], so at least one property layer must be present.
                // Otherwise the exception is caught and logged below.
                datasets.Add(this.VectorController.PropertyLayers[0].Dataset);

                if (this.VectorController.PropertyLayers[0].DisplayFilter != null && this.VectorController.PropertyLayers[0].DisplayFilter.JoinItems.Count > 0)
                {
                    Datasource dt = this.VectorController.PropertyLayers[0].Dataset.Datasource;
                    foreach (JoinItem item in this.VectorController.PropertyLayers[0].DisplayFilter.JoinItems)
                    {
                        // Join items whose foreign table is not a dataset in the same datasource
                        // are skipped.
                        if (dt.Datasets.Contains(item.ForeignTable))
                        {
                            Dataset ds = dt.Datasets[item.ForeignTable];
                            datasets.Add(ds);
                        }
                    }
                }
                SQLExpressionForm form = new SQLExpressionForm(datasets.ToArray());
                // The dialog opens with the current filter text. Only on OK is the edited sentence
                // copied back and committed through RefreshDisplayFilter.
                form.SQLSentence = this.m_textBoxDisplayFilter.Text;
                Form mainShell = Application.ActiveApplication.MainForm as Form;
                if (form.ShowDialog(mainShell) == DialogResult.OK)
                {
                    this.m_textBoxDisplayFilter.Text = form.SQLSentence;
                    this.RefreshDisplayFilter();
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerDisplayFilterChanged);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Information, FunctionID.LayerDisplayFilterChanged);
            }
        }

        private void m_textBoxDisplayFilter_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // A function-use record is made for every key pressed, but only Enter commits the
                // text. Other edits are committed when the box loses focus.
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerDisplayFilterChanged);
                    if (e.KeyCode == Keys.Enter)
                    {
                        this.RefreshDisplayFilter();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Information, FunctionID.LayerDisplayFilterChanged);
            }
        }

        private void m_textBoxDisplayFilter_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box commits its text, but RefreshDisplayFilter writes only when the
                // text differs from the stored filter.
                if (!this.m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerDisplayFilterChanged);
                    this.RefreshDisplayFilter();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Information, FunctionID.LayerDisplayFilterChanged);
            }
        }

        private void m_buttonSetJoinItems_Click(object sender, EventArgs e)
        {
            try
            {
                FormJoinItems joinFrm = new FormJoinItems();
                // The join dialog opens at the mouse position. It is seeded with the existing join
                // items only when the layer already has a display filter.
                joinFrm.QueryDataset = this.VectorController.PropertyLayers[0].Dataset as DatasetVector;
                joinFrm.Location = Cursor.Position;
                if (this.VectorController.PropertyLayers[0].DisplayFilter != null)
                {
                    joinFrm.JoinItems = this.VectorController.PropertyLayers[0].DisplayFilter.JoinItems;
                }
                Form mainShell = Application.ActiveApplication.MainForm as Form;
                // Only an OK result replaces the controller's join items. Cancel leaves them
                // untouched.
                if (joinFrm.ShowDialog(mainShell) == DialogResult.OK)
                {
                    this.VectorController.JoinItems = joinFrm.JoinItems;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Information);
            }
        }

        /// <summary>
        /// This handler does not check m_isInitial, so it writes to the controller whenever the
        /// selected index changes.
        /// </summary>
        private void m_comboBoxWithTextBoxSymbolScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerSymbolScaleChanged);
                if (this.m_comboBoxWithTextBoxSymbolScale.SelectedIndex == 0)
                {
                    // Index 0 stores the current map scale and shows it formatted.
                    this.VectorController.SymbolScale = Map.Scale;
                    this.m_comboBoxWithTextBoxSymbolScale.Text = ScaleWrap.ConvertStringToScale(this.Map.Scale);
                }
                else if (this.m_comboBoxWithTextBoxSymbolScale.SelectedIndex == 1)//所选"清除"时。符号显示比例尺设置为0
                {
                    // Index 1 stores 0 and shows the formatted zero. The symbol-scale checkbox
                    // handler later treats that 0 as empty and replaces it.
                    this.VectorController.SymbolScale = 0;
                    this.m_comboBoxWithTextBoxSymbolScale.Text = ScaleWrap.ConvertStringToScale(0);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Information, FunctionID.LayerSymbolScaleChanged);
            }
        }

        private void m_comboBoxWithTextBoxSymbolScale_TextValidated(object sender, EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerSymbolScaleChanged);
                string strValue = this.m_comboBoxWithTextBoxSymbolScale.Text;
                // An empty result from ScaleWrap.ConvertStringToScale marks input that could not
                // be read as a scale. In that case the previous stored scale is shown again, or
                // empty text if none is stored.
                string scale = ScaleWrap.ConvertStringToScale(strValue);
                if (string.IsNullOrEmpty(scale))
                {
                    this.m_comboBoxWithTextBoxSymbolScale.Text = this.VectorController.SymbolScale == null ?
                        string.Empty :
                        ScaleWrap.ConvertStringToScale(this.VectorController.SymbolScale.Value);
                }
                else
                {
                    // The box shows the normalized text, while the stored value is parsed from the
                    // raw input with ConvertStringToScaleValue.
                    this.m_comboBoxWithTextBoxSymbolScale.Text = scale;
                    this.VectorController.SymbolScale = ScaleWrap.ConvertStringToScaleValue(strValue);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Information, FunctionID.LayerSymbolScaleChanged);
            }
        }

        private void m_comboBoxObjectDisOrderField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.m_isInitial)
            {
                // The blank entry or no selection stores an empty string, which clears the
                // display-order field.
                string field = m_comboBoxObjectDisOrderField.SelectedItem == null ? string.Empty : m_comboBoxObjectDisOrderField.SelectedItem.ToString();
                this.VectorController.ObjectDisplayOrderField = field;
            }
        }

        private void m_checkBoxIsDesc_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.m_isInitial)
            {
                this.VectorController.IsObjectDisplayDesc = this.m_checkBoxIsDesc.Checked;
            }
        }
        #endregion

        /// <summary>
        /// 设置控件是否可用
        /// </summary>
        private void SetControlsEnabled()
        {
            // Each control is enabled to match the controller's matching flag, and assignment
            // happens only on change. The dependent controls copy the Enabled state of their
            // partners, so each partner must be set before them: the scale label after the scale
            // combo, the size label after the size box, and the filter button after the filter
            // text box.
            if (this.m_checkBoxSymbolScale.Enabled != this.VectorController.IsSymbolScalableEnabled)
            {
                this.m_checkBoxSymbolScale.Enabled = this.VectorController.IsSymbolScalableEnabled;
            }
            if (this.m_checkBoxCompleteLineDis.Enabled != this.VectorController.IsCompleteLineSymbolDisplayedEnabled)
            {
                this.m_checkBoxCompleteLineDis.Enabled = this.VectorController.IsCompleteLineSymbolDisplayedEnabled;
            }
            if (this.m_checkBoxCrossroadOptimized.Enabled != this.VectorController.IsCrossroadOptimizedEnabled)
            {
                this.m_checkBoxCrossroadOptimized.Enabled = this.VectorController.IsCrossroadOptimizedEnabled;
            }
            if (this.m_checkBoxIsAntialias.Enabled != this.VectorController.IsAntialiasEnabled)
            {
                this.m_checkBoxIsAntialias.Enabled = this.VectorController.IsAntialiasEnabled;
            }
            if (this.m_checkBoxIsOverlapDisplayed.Enabled != this.VectorController.IsOverlapDisplayedEnabled)
            {
                this.m_checkBoxIsOverlapDisplayed.Enabled = this.VectorController.IsOverlapDisplayedEnabled;
            }
            if (this.m_comboBoxWithTextBoxSymbolScale.Enabled != this.VectorController.SymbolScaleEnabled)
            {
                this.m_comboBoxWithTextBoxSymbolScale.Enabled = this.VectorController.SymbolScaleEnabled;
            }
            if (this.m_labelZoomSymbolScale.Enabled != this.m_comboBoxWithTextBoxSymbolScale.Enabled)
            {
                this.m_labelZoomSymbolScale.Enabled = this.m_comboBoxWithTextBoxSymbolScale.Enabled;
            }
            if (this.m_textBoxMinVisibleSize.Enabled != this.VectorController.MinVisibleGeometrySizeEnabled)
            {
                this.m_textBoxMinVisibleSize.Enabled = this.VectorController.MinVisibleGeometrySizeEnabled;
            }
            if (this.m_labelMinVisibleSize.Enabled != this.m_textBoxMinVisibleSize.Enabled)
            {
                this.m_labelMinVisibleSize.Enabled = this.m_textBoxMinVisibleSize.Enabled;
            }
            if (this.m_textBoxDisplayFilter.Enabled != this.VectorController.DisplayAttributeFilterEnabled)
            {
                this.m_textBoxDisplayFilter.Enabled = this.VectorController.DisplayAttributeFilterEnabled;
            }
            if (this.m_buttonDisplayFilter.Enabled != this.m_textBoxDisplayFilter.Enabled)
            {
                this.m_buttonDisplayFilter.Enabled = this.m_textBoxDisplayFilter.Enabled;
            }
            if (this.m_buttonSetJoinItems.Enabled != this.VectorController.JoinItemsEnabled)
            {
                this.m_buttonSetJoinItems.Enabled = this.VectorController.JoinItemsEnabled;
            }
            // The order-field combo and the descending checkbox share one flag,
            // ObjectDisplayOrderEnabled.
            if (this.m_comboBoxObjectDisOrderField.Enabled != this.VectorController.ObjectDisplayOrderEnabled)
            {
                this.m_comboBoxObjectDisOrderField.Enabled = this.VectorController.ObjectDisplayOrderEnabled;
            }
            if (this.m_checkBoxIsDesc.Enabled != this.VectorController.ObjectDisplayOrderEnabled)
            {
                this.m_checkBoxIsDesc.Enabled = this.VectorController.ObjectDisplayOrderEnabled;
            }
        }

        private void RefreshDisplayFilter()
        {
            // The comparison is case-sensitive under the current culture, so repeated Enter or
            // focus loss with the same text writes nothing. Empty text against a null stored
            // filter counts as different, so an empty string is written.
            if (!string.Equals(this.m_textBoxDisplayFilter.Text, this.VectorController.DisplayAttributeFilter, StringComparison.CurrentCulture))
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerDisplayFilterChanged);
                this.VectorController.DisplayAttributeFilter = this.m_textBoxDisplayFilter.Text;
            }
        }
    }
}
