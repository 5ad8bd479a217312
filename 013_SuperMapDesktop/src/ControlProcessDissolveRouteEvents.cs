/*
 * Collects the inputs for dissolving route events and runs the dissolve. The embedded route-events
 * parameter control supplies the input event table, and the grid lists that table's non-system
 * fields with checkboxes. Checked rows become the dissolve fields; unchecked rows are handed to
 * the additional-setting dialog as candidate statistic fields. Execute then combines the grid,
 * dissolve type, tolerance, target datasource and name with the dialog's parameter, result fields
 * and statistic types, and calls LinearReferencing.DissolveRouteEvents. IsReady gates execution.
 * The grid's Tag remembers which dataset it was filled from, so the grid is rebuilt only when that
 * dataset changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal partial class ControlProcessDissolveRouteEvents : ControlProcessBase
    {
        /// <summary>
        /// Created once in Initialize, before any handler that touches it is attached, and reused
        /// for every opening, so its Parameter and StatisticFields persist between shows.
        /// </summary>
        private _FormDissolveAdditionalSetting m_formAdditionalSetting;

        public ControlProcessDissolveRouteEvents()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it reads Size, attaches handlers to the
            // designer-created controls and reads the parameter control's Parameter.
            Initialize();
        }

        /// <summary>
        /// 满足条件的数据
        /// </summary>
        internal SuperMap.Data.Datasource TargetDatasource
        {
            get
            {
                // Null when nothing is selected in the combo; IsReady treats that as not ready.
                return m_comboBoxTargetDatasource.SelectedDatasource;
            }
        }

        #region ClientPattern2 需要实现的方法 ...
        /// <summary>
        /// 流程参数
        /// </summary>
        public override IProcess Process
        {
            get
            {
                return m_process;
            }
            set
            {
                m_process = value;
                // Storing a new process only re-points the dataset-name box at the currently
                // selected datasource.
                InitializeParameters();
            }
        }

        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
            if (isAdd)
            {
                // Keeps the target combo in step with datasources added to or removed from the
                // workspace.
                this.m_comboBoxTargetDatasource.Add(datasource);
            }
            else
            {
                this.m_comboBoxTargetDatasource.Remove(datasource);
            }
        }

        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            // Both arguments are ignored; any dataset change simply re-assigns the selected
            // datasource to the name box.
            this.m_textBoxTargetDataset.Datasoruce = this.m_comboBoxTargetDatasource.SelectedDatasource;
        }
        #endregion


        #region event
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void _FormDissolveRouteEvents_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeResources();
            // The name box needs its datasource before the default name is set.
            m_textBoxTargetDataset.Datasoruce = this.m_comboBoxTargetDatasource.SelectedDatasource;
            m_textBoxTargetDataset.Text = "DissolveRouteEventTable";
            // Selects the first datasource only if the combo has items and none is selected yet.
            // The SelectedIndexChanged handler, attached in the constructor, then rebinds the name
            // box as well.
            if (this.m_comboBoxTargetDatasource.Items.Count > 0 && this.m_comboBoxTargetDatasource.SelectedDatasource == null)
            {
                this.m_comboBoxTargetDatasource.SelectedIndex = 0;
        }
                // Index 0 replaces the designer's default dissolve type, and the combo is sorted,
                // so this is the first item in display order.
                m_comboBoxDissolveType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选中需要聚合的字段Grid
        /// </summary>
        private void m_dataGridViewDissolveFields_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // A checkbox click leaves the cell dirty until focus moves. Committing here makes
                // CellValueChanged fire on every click, so the dialog's statistic fields update at
                // once.
                if (this.m_dataGridViewDissolveFields.IsCurrentCellDirty)
                {
                    this.m_dataGridViewDissolveFields.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 行中的数据改变
        /// </summary>
        private void m_dataGridViewDissolveFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Recomputes the unchecked fields on every change. For example, with fields A, B
                // and C where only A is checked, StatisticFields becomes [B, C].
                m_formAdditionalSetting.StatisticFields = GetStatisticFields();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_textBoxTargetDataset.Datasoruce = this.m_comboBoxTargetDatasource.SelectedDatasource;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_routeEventsParameterControl_ParameterChanged(object sender, RouteEventsParameterEventArgs e)
        {
            try
            {
                // The additional-setting button is enabled only while the parameter control
                // reports no error.
                m_buttonAdditionalSetting.Enabled = true;
                if (m_routeEventsParameterControl.IsError)
                {
                    m_buttonAdditionalSetting.Enabled = false;
                }

                // Compares references: the grid, and with it the user's checkbox choices, is
                // rebuilt only when a different dataset object arrives. Other parameter edits keep
                // the current checks.
                if (m_dataGridViewDissolveFields.Tag != m_routeEventsParameterControl.Parameter.EventDataset)
                {
                    m_dataGridViewDissolveFields.Tag = m_routeEventsParameterControl.Parameter.EventDataset;
                    FillDataGridViewDissolveField(m_routeEventsParameterControl.Parameter.EventDataset);
                }

                // The dialog always receives the latest input parameter, which replaces whatever
                // it held before.
                m_formAdditionalSetting.Parameter = m_routeEventsParameterControl.Parameter;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonAdditionalSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel discards edits made in the dialog by resetting its Parameter to the
                // parameter control's current one. OK keeps them, and Execute reads them later.
                if (m_formAdditionalSetting.ShowDialog() == DialogResult.Cancel)
                {
                    m_formAdditionalSetting.Parameter = m_routeEventsParameterControl.Parameter;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion event
        /// <summary>
        /// 进度条
        /// </summary>
        private void LinearReferencing_Stepped(object sender, SteppedEventArgs e)
        {
            // 更新进度条
            this.RefreshProgress(e.Percent);
        }
        /// <summary>
        /// 控件值改变
        /// </summary>
        private void ControlValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Subscribes to progress only when the dissolve actually runs. The finally block
        /// unsubscribes in every case; removing a handler that was never added is a no-op in C#, so
        /// the paths that skip the dissolve are harmless.
        /// </summary>
        protected override void Execute()
        {
            //功能埋点
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DissolveRouteEvents);

            // Holds the repeated-field warning first and is later reused for the success or
            // failure message.
            string information = string.Empty;
            try
            {
                #region 构建聚合分析参数

                // The input parameter comes from the parameter control, while the statistics
                // parameter, result fields and types come from the dialog. They differ if the user
                // changed and accepted the dialog.
                RouteEventsParameter param = m_routeEventsParameterControl.Parameter;
                string[] dissolveFields = GetDissolveFields();
                EventDissolveType dissolveType = m_comboBoxDissolveType.SelectedEventDissolveType;
                Datasource tarDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
                // Derives from the typed text a name not already used in the target datasource, so
                // an existing dataset is not reused as the target.
                string tarDatasetName= tarDatasource.Datasets.GetAvailableDatasetName(m_textBoxTargetDataset.Text);

                RouteEventsParameter statisticParam = m_formAdditionalSetting.Parameter;
                string[] resultFields = m_formAdditionalSetting.ResultFields;
                StatisticsType[] resultTypes = m_formAdditionalSetting.ResultTypes;
                double dissolveTolerance = m_textBoxDissolveTolerance.Value;
                #endregion 构造聚合分析参数

                // 检查输入/结果参数中字段是否重复
                if (IsFieldNameRepeated(param))
                {
                    // The input table is checked first; because of else-if, only one warning is
                    // shown even if both parameters repeat fields.
                    information = string.Format(LinearReferencingResources.String_Warning_FieldNameRepeated, LinearReferencingResources.String_InputEventTable);
                }
                else if (IsFieldNameRepeated(statisticParam))
                {
                    information = string.Format(LinearReferencingResources.String_Warning_FieldNameRepeated, LinearReferencingResources.String_ResultEventTable);
                }

                // 检查各个字段是否重复，弹出提示消息框
                bool checkFiledRepeat = true;
                // The warning box is shown only when a repeat was found. Only a No answer stops
                // the run; any other result proceeds with the dissolve.
                if (information != string.Empty)
                {
                    DialogResult dialogResult = new _FormMessageBox()
                    {
                        IsCheckBoxVisible = false,
                        Text = UI.CommonToolkit.GetMessageBoxTitle(),
                        Information = information
                    }.ShowDialog();
                    if (dialogResult == DialogResult.No)
                    {
                        checkFiledRepeat = false;
                    }
                }

                if (checkFiledRepeat)
                {
                    #region 最终结果提示框
                    // 订阅进度条更新事件
                    LinearReferencing.Stepped += LinearReferencing_Stepped;

                    // Stepped is a static event on LinearReferencing, which is why it is removed
                    // in finally; otherwise each run would add another progress handler.
                    DatasetVector result = LinearReferencing.DissolveRouteEvents(param, dissolveFields, dissolveType, tarDatasource, tarDatasetName, statisticParam, resultFields, resultTypes, dissolveTolerance);
                    if (result != null)
                    {
                        // Success path: mark the process state, refresh the workspace tree for the
                        // target datasource, and report the event table's name.
                        m_process.State = State.Success;

                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(tarDatasource);

                        information = string.Format(LinearReferencingResources.String_Dissolve_Success, param.EventDataset.Name);
                        Application.ActiveApplication.Output.Output(information);
                        // The name just used is now taken, so a fresh available name is proposed
                        // for the next run.
                        this.m_textBoxTargetDataset.Text = this.m_comboBoxTargetDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxTargetDataset.Text);
                        //功能埋点
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DissolveRouteEvents);
                    }
                    else
                    {
                        m_process.State = State.Error;
                        information = string.Format(LinearReferencingResources.String_Dissolve_Failed, param.EventDataset.Name);
                        Application.ActiveApplication.Output.Output(information);
                        // ErrorText is appended to rather than replaced, so messages from repeated
                        // failures accumulate.
                        m_process.ErrorText += information;
                        //功能埋点
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DissolveRouteEvents);
                    }

                  
                    #endregion 最终结果提示框
                }
            }
            catch (Exception ex)
            {
                //功能埋点
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DissolveRouteEvents);
                // Any exception marks the process as failed. The failure text plus the exception
                // message, in full-width parentheses, is appended to ErrorText, and the whole
                // accumulated text is written out.
                m_process.State = State.Error;
                information = string.Format(LinearReferencingResources.String_Dissolve_Failed, m_routeEventsParameterControl.Parameter.EventDataset.Name);
                m_process.ErrorText += information + "（" + ex.Message + "）";
                Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Error);
            }
            finally
            {
                // 取消订阅进度条更新事件
                LinearReferencing.Stepped -= LinearReferencing_Stepped;
                // 确保进度条至100
                m_process.ProgressValue = 100;
                // Runs on success, failure, exception or a No answer alike: progress is forced to
                // 100 and the process container is redrawn.
                m_processContainer.Invalidate();
            }
        }

        /// <summary>
        /// 返回设计／源代码 时进行数据的更新
        /// </summary>
        public override void UpdateSourceData()
        {
            // Refreshing source data is delegated entirely to the parameter control.
            this.m_routeEventsParameterControl.UpdataSOurceData();
        }

        /// <summary>
        /// 获取是否参数环境准备完毕
        /// </summary>
        public override bool IsReady
        {
            get
            {
                // 功能埋点
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DissolveRouteEvents);

                // Ready only when all of these hold: the parameter control has no error, a target
                // datasource is selected, the dataset name is valid, the tolerance box has no
                // error (the designer sets its minimum to 0), and at least one dissolve field is
                // checked. Each read also logs a FunctionRun.
                bool result = true;

                if (m_routeEventsParameterControl.IsError || this.TargetDatasource == null
                    || m_textBoxTargetDataset.IsError || m_textBoxDissolveTolerance.CurrentErrorType != TextBoxNumeric.ErrorType.NoError
                    || !IsSelectedDissolveFields())
                {
                    result = false;
                }

                return result;
            }
        }

        #region Private Methods

        /// <summary>
        /// Compares key field names case-insensitively under the current culture. For line events,
        /// route ID, start measure and end measure are compared pairwise; for point events, route
        /// ID is compared with measure. For example, route ID "RID" and start measure "rid" count
        /// as repeated. Any other event type returns false.
        /// </summary>
        private bool IsFieldNameRepeated(RouteEventsParameter parameter)
        {
            bool repeated = false;

            // 判断结果数据意义字段是否与其他重复
            if (parameter.Type == EventType.LineEvent)
            {
                if (String.Equals(parameter.RouteIDField, parameter.MeasureStartField, StringComparison.CurrentCultureIgnoreCase)
                       || String.Equals(parameter.RouteIDField, parameter.MeasureEndField, StringComparison.CurrentCultureIgnoreCase)
                       || String.Equals(parameter.MeasureStartField, parameter.MeasureEndField, StringComparison.CurrentCultureIgnoreCase))
                {
                    repeated = true;
                }
            }
            if (parameter.Type == EventType.PointEvent)
            {
                if (String.Equals(parameter.RouteIDField, parameter.MeasureField, StringComparison.CurrentCultureIgnoreCase))
                {
                    repeated = true;
                }
            }
            return repeated;
        }

        #region Initialize

        private void Initialize()
        {
            // Records the control's designed size before anything else alters it.
            m_originalControlSize = this.Size;
            m_formAdditionalSetting = new _FormDissolveAdditionalSetting();

            this.m_routeEventsParameterControl.ParameterChanged += new RouteEventsParameterChangedHandler(m_routeEventsParameterControl_ParameterChanged);
            this.m_dataGridViewDissolveFields.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewDissolveFields_CellValueChanged);
            this.m_dataGridViewDissolveFields.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridViewDissolveFields_CurrentCellDirtyStateChanged);
            this.m_comboBoxTargetDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxTargetDatasource_SelectedIndexChanged);
            this.m_textBoxTargetDataset.TextChanged += ControlValueChanged;
            this.m_textBoxDissolveTolerance.ValueChanged += ControlValueChanged;
            
            
            #region 设置布局
            // Centers the checkbox column's header and cells.
            m_selected.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_selected.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            #endregion

            // Repeats the parameter-change logic once so the button, grid and dialog match the
            // parameter control before any change event fires.
            m_buttonAdditionalSetting.Enabled = true;
            if (m_routeEventsParameterControl.IsError)
            {
                m_buttonAdditionalSetting.Enabled = false;
            }

            // Tag starts out null, so the grid is filled here only if the parameter control
            // already has an event dataset.
            if (m_dataGridViewDissolveFields.Tag != m_routeEventsParameterControl.Parameter.EventDataset)
            {
                m_dataGridViewDissolveFields.Tag = m_routeEventsParameterControl.Parameter.EventDataset;
                FillDataGridViewDissolveField(m_routeEventsParameterControl.Parameter.EventDataset);
            }

            m_formAdditionalSetting.Parameter = m_routeEventsParameterControl.Parameter;
        }

        #region 加载可视化参数
        /// <summary>
        /// 从Process参数表中提取参数进行初始化
        /// </summary>
        private void InitializeParameters()
        {
            // The only parameter initialization is rebinding the name box to the selected
            // datasource.
            m_textBoxTargetDataset.Datasoruce = this.m_comboBoxTargetDatasource.SelectedDatasource;
        }
        #endregion

        private void InitializeResources()
        {
            this.Text = LinearReferencingResources.String_Dissolve;
            m_groupBoxDissolveSetting.Text = LinearReferencingResources.String_Dissolve_DissolveSetting;
            m_groupBoxInputParameter.Text = LinearReferencingResources.String_InputEventTable;
            m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
            
            m_labelTargetDatasource.Text = Resources.String_Label_Datasource;
            m_labelTargetDataset.Text = Resources.String_Label_Dataset;
            m_labelDissolveType.Text = LinearReferencingResources.String_Label_DissolveType;
            m_labelDissolveTolerance.Text = LinearReferencingResources.String_Label_DissolveTolerance;
            m_labelSelectDissolveFields.Text = LinearReferencingResources.String_Label_SelectDissolveFields;
            m_buttonAdditionalSetting.Text = LinearReferencingResources.String_Button_AdditionalSetting;

            // Columns are looked up by the names set in the designer; renaming a column there
            // breaks this lookup and the "m_selected" lookups elsewhere.
            m_dataGridViewDissolveFields.Columns["m_fieldName"].HeaderText = Resources.String_ColumnHeader_FieldName;
            m_dataGridViewDissolveFields.Columns["m_fieldType"].HeaderText = Resources.String_ColumnHeader_FieldType;
        }

        /// <summary>
        /// 检查聚合字段面板是否有复选框被选中
        /// </summary>
        /// <returns></returns>
        private bool IsSelectedDissolveFields()
        {
            // An empty grid gives false, which makes IsReady false.
            bool result = false;
            try
            {
                if (m_dataGridViewDissolveFields.Rows.Count > 0)
                {
                    foreach (DataGridViewRow dataGridViewRow in m_dataGridViewDissolveFields.Rows)
                    {
                        DataGridViewCheckBoxImageAndTextCell cell = dataGridViewRow.Cells["m_selected"] as DataGridViewCheckBoxImageAndTextCell;
                        if (cell != null && cell.Checked)
                        {
                            result = true;
                            // Stops at the first checked row, since one is enough.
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

        private void FillDataGridViewDissolveField(DatasetVector dataset)
        {
            try
            {
                // Cleared first, so a null dataset or a switch to another dataset leaves no stale
                // rows.
                m_dataGridViewDissolveFields.Rows.Clear();
                if (dataset != null)
                {
                    foreach (FieldInfo fieldInfo in dataset.FieldInfos)
                    {
                        // 在普通模式下不列出系统字段
                        if (!fieldInfo.IsSystemField)
                        {
                            int index = m_dataGridViewDissolveFields.Rows.Add();
                            DataGridViewRow row = m_dataGridViewDissolveFields.Rows[index];
                            // The row keeps its FieldInfo; GetDissolveFields and
                            // GetStatisticFields read it back from here.
                            row.Tag = fieldInfo;

                            DataGridViewCheckBoxImageAndTextCell cell = row.Cells["m_selected"] as DataGridViewCheckBoxImageAndTextCell;
                            // Every refilled row starts unchecked, so no dissolve field is
                            // selected until the user checks one.
                            cell.Checked = false;

                            DataGridViewTextBoxCell fieldNameCell = row.Cells["m_fieldName"] as DataGridViewTextBoxCell;
                            fieldNameCell.ReadOnly = true;
                            fieldNameCell.Value = fieldInfo.Name;

                            DataGridViewTextBoxCell fieldTypeCell = row.Cells["m_fieldType"] as DataGridViewTextBoxCell;
                            fieldTypeCell.ReadOnly = true;
                            // Shows a display name for the field type instead of the raw enum
                            // value.
                            fieldTypeCell.Value = CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldInfo.Type);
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
        /// 获取聚合字段
        /// </summary>
        private string[] GetDissolveFields()
        {
            // Returns the names of the checked rows in grid order. If an exception occurs, it is
            // logged and the fields collected so far are returned.
            List<string> strFields = new List<string>();
            try
            {
                foreach (DataGridViewRow dataGridViewRow in m_dataGridViewDissolveFields.Rows)
                {
                    DataGridViewCheckBoxImageAndTextCell cell = dataGridViewRow.Cells["m_selected"] as DataGridViewCheckBoxImageAndTextCell;
                    if (cell != null && cell.Checked)
                    {
                        strFields.Add((dataGridViewRow.Tag as FieldInfo).Name);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strFields.ToArray();
        }

        /// <summary>
        /// 获取需要统计信息的字段
        /// </summary>
        /// <returns></returns>
        private FieldInfo[] GetStatisticFields()
        {
            // The complement of GetDissolveFields: the FieldInfo of every unchecked row. The two
            // together split the grid's rows between dissolving and statistics.
            List<FieldInfo> fieldInfos = new List<FieldInfo>();
            try
            {
                foreach (DataGridViewRow dataGridViewRow in m_dataGridViewDissolveFields.Rows)
                {
                    DataGridViewCheckBoxImageAndTextCell cell = dataGridViewRow.Cells["m_selected"] as DataGridViewCheckBoxImageAndTextCell;
                    if (cell != null && !cell.Checked)
                    {
                        fieldInfos.Add(dataGridViewRow.Tag as FieldInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return fieldInfos.ToArray();
        }
        #endregion
        #endregion
    }
}
