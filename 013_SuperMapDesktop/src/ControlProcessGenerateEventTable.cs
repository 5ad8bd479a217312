/*
 * Provides the settings panel of a process-flow node that builds an event table from point or line
 * event data located along measured (LineM) route lines, using the SpatialAnalyst
 * LinearReferencing.GenerateEventTable call. Control values flow two ways: UI handlers copy each
 * choice into a shared GenerateEventTableParameter (m_param) for the analysis, and into
 * NodeParameter objects that the ProcessManager uses to wire this node to its neighbours. Route
 * inputs can instead be passed on from a finished upstream node, and IsReady, UpdateSourceData and
 * the route combo handlers decide for each input whether that pass-on value or the user's own
 * choice applies. The Process property must be set before the control loads, because it creates
 * the NodeParameters that Load and later handlers write to. Execute then runs the analysis and
 * reports progress, state and messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using System.Text.RegularExpressions;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
    /// <summary>
    /// The overrides below are the points through which the process-flow framework drives this
    /// control: wiring to the previous node, readiness, running, refreshing passed-on inputs,
    /// enabling inputs and reacting to workspace datasource or dataset changes.
    /// </summary>
    internal class ControlProcessGenerateEventTable : ControlProcessBase
    {
        #region 构造函数
        /// <summary>
        /// Builds the controls, then creates m_param and the other defaults in Initialize before
        /// the dataset combos are configured. Most change handlers are attached later in Load, so
        /// these assignments don't yet reach m_param or the NodeParameters, which don't exist until
        /// Process is set.
        /// </summary>
        public ControlProcessGenerateEventTable()
        {
            InitializeComponent();
            Initialize();
            m_comboBoxEventDataset.DatasetTypes = new DatasetType[] { DatasetType.Point, DatasetType.Line };
            // Binding each dataset combo to its datasource combo's current selection fills both
            // lists before Load runs; the event combo accepts point and line datasets, the route
            // combo only LineM.
            m_comboBoxEventDataset.Datasource = m_comboBoxEventDatasource.SelectedDatasource;
            m_comboBoxRouteDataset.DatasetTypes = new DatasetType[] { DatasetType.LineM };
            m_comboBoxRouteDataset.Datasource = m_comboBoxRouteDatasource.SelectedDatasource;
        }
        #endregion

        #region 值传递
        /// <summary>
        /// Called with the node connected upstream of this one. Only a GenerateRoutes node is
        /// linked: its result datasource, dataset and route ID field become the values of this
        /// node's three route inputs. When that node's control isn't a
        /// ControlProcessGenerateRoutes, the route inputs are flagged GiveUpPassOn so the user's
        /// own selections are used instead; any other upstream type leaves everything unchanged.
        /// </summary>
        public override void TransferParas(IProcess PreProcessNode)
        {
            if (PreProcessNode.ProcessType == "GenerateRoutes")
            {
                ControlProcessGenerateRoutes process =
                    PreProcessNode.ControlProcess as ControlProcessGenerateRoutes;
                if (process != null)
                {
                    // Each call pairs a local input ID with an upstream output ID;
                    // GetTransferParaByID later resolves these pairs in IsReady, UpdateSourceData,
                    // Load and the route handlers.
                    Application.ActiveApplication.ProcessManager.AddTransferParas(
                        this.SourceRouteDatasource.ID,
                        process.ResultRouteDatasource.ID);
                    Application.ActiveApplication.ProcessManager.AddTransferParas(
                        this.SourceRouteDataset.ID,
                        process.ResultRouteDataset.ID);
                    Application.ActiveApplication.ProcessManager.AddTransferParas(
                        this.SourceRouteIDField.ID,
                        process.ResultRouteIDFiled.ID);
                }
                else
                {
                    this.SourceRouteDatasource.GiveUpPassOn = true;
                    this.SourceRouteDataset.GiveUpPassOn = true;
                    this.SourceRouteIDField.GiveUpPassOn = true;
                }
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// These properties expose the NodeParameters created in InitializeParameters. A setter
        /// only swaps the field reference and calls no AddParameter, unlike InitializeParameters,
        /// so the handlers then write to whatever object was assigned.
        /// </summary>
        public NodeParameter SourceEventDatasource
        {
            get
            {
                return m_sourceEventDatasource;
            }
            set
            {
                m_sourceEventDatasource = value;
            }
        }

        public NodeParameter SourceEventDataset
        {
            get
            {
                return m_sourceEventDataset;
            }
            set
            {
                m_sourceEventDataset = value;
            }
        }

        public NodeParameter SourceRouteDatasource
        {
            get
            {
                return m_sourceRouteDatasource;
            }
            set
            {
                m_sourceRouteDatasource = value;
            }
        }

        public NodeParameter SourceRouteDataset
        {
            get
            {
                return m_sourceRouteDataset;
            }
            set
            {
                m_sourceRouteDataset = value;
            }
        }

        public NodeParameter SourceRouteIDField
        {
            get
            {
                return m_sourceRouteIDField;
            }
            set
            {
                m_sourceRouteIDField = value;
            }
        }

        public NodeParameter ResultTableDatasource
        {
            get
            {
                return m_resultTableDatasource;
            }
            set
            {
                m_resultTableDatasource = value;
            }
        }

        public NodeParameter ResultTableDataset
        {
            get
            {
                return m_resultTableDataset;
            }
            set
            {
                m_resultTableDataset = value;
            }
        }

        public NodeParameter ResultRouteIDField
        {
            get
            {
                return m_resultRouteIDField;
            }
            set
            {
                m_resultRouteIDField = value;
            }
        }

        public NodeParameter ResultMFrom
        {
            get
            {
                return m_resultMFrom;
            }
            set
            {
                m_resultMFrom = value;
            }
        }

        public NodeParameter ResultMTo
        {
            get
            {
                return m_resultMTo;
            }
            set
            {
                m_resultMTo = value;
            }
        }

        /// <summary>
        /// Holds the point measure field name of the result; the event dataset handler sets it to
        /// an empty string whenever a line dataset is chosen, since only point events use it.
        /// </summary>
        public NodeParameter ResultMessureField
        {
            get
            {
                return m_resultMessureField;
            }
            set
            {
                m_resultMessureField = value;
            }
        }

        /// <summary>
        /// 确定工具是否可以执行
        /// </summary>
        public override bool IsReady
        {
            // Evaluated by the framework to decide whether the node can run. It first records a
            // function-run event, then refreshes GiveUpPassOn for the three route inputs, so
            // reading it changes state. Each failing check only clears isReady without returning,
            // so every check runs and a field-name clash writes its message to Output on each
            // evaluation.
            get
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GenerateEventTable);
                bool isReady = true;

                // 针对路由数据集的输入进行判断
                // 当类型为Passon的时候是要接受数据的
                NodeParameter sourceRouteDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(
                    m_sourceRouteDatasource.ID);
                // A pass-on value is used only when the upstream node has finished and the user
                // still has that same datasource selected; choosing any other datasource sets
                // GiveUpPassOn, which makes the combo selection mandatory further down.
                if (sourceRouteDatasource != null && sourceRouteDatasource.ProcessNode.State == State.Finish
                    && m_comboBoxRouteDatasource.SelectedDatasource == sourceRouteDatasource.Value as Datasource)
                {
                    m_sourceRouteDatasource.GiveUpPassOn = false;
                }
                else
                {
                    m_sourceRouteDatasource.GiveUpPassOn = true;
                }

                NodeParameter sourceRouteDataset = Application.ActiveApplication.ProcessManager.GetTransferParaByID(
                    m_sourceRouteDataset.ID);
                // The dataset match compares the combo's text with the upstream caption, the same
                // caption UpdateSourceData and AddOrRemoveDatasets place into the combo through
                // SetPassOnDataset.
                if (sourceRouteDataset != null && sourceRouteDataset.ProcessNode.State == State.Finish
                    && m_comboBoxRouteDataset.Text == sourceRouteDataset.Caption)
                {
                    m_sourceRouteDataset.GiveUpPassOn = false;
                }
                else
                {
                    m_sourceRouteDataset.GiveUpPassOn = true;
                }

                NodeParameter sourceRouteIDField = Application.ActiveApplication.ProcessManager.GetTransferParaByID(
                    m_sourceRouteIDField.ID);
                // The field match compares string forms and first guards against null on both
                // sides, since either the upstream value or the combo selection can be missing.
                if (sourceRouteIDField != null && sourceRouteIDField.ProcessNode.State == State.Finish
                    && sourceRouteIDField.Value != null && m_comboBoxRouteIDField.SelectedItem != null
                    && m_comboBoxRouteIDField.SelectedItem.ToString() == sourceRouteIDField.Value.ToString())
                {
                    m_sourceRouteIDField.GiveUpPassOn = false;
                }
                else
                {
                    m_sourceRouteIDField.GiveUpPassOn = true;
                }

                // Input
                if (m_comboBoxEventDatasource.SelectedDatasource == null)
                {
                    isReady = false;
                }
                if (m_comboBoxEventDataset.SelectedDataset == null)
                {
                    isReady = false;
                }
                else
                {
                    string measureStart = m_textBoxMeasureStartField.Text.Trim();
                    string measureEnd = m_textBoxMeasureEndField.Text.Trim();
                    // Line events need valid, distinct From and To field names that also differ
                    // from the result route ID field. Example: start "FromM", end "ToM", route ID
                    // "RouteID" passes; setting end to "FromM" fails and outputs the sameness
                    // message. Equals here is case-sensitive, so "FromM" and "fromm" pass this
                    // test and are left to the confirmation dialog in Execute.
                    if (m_comboBoxEventDataset.SelectedDataset.Type == DatasetType.Line)
                    {
                        if (string.IsNullOrEmpty(measureStart) || string.IsNullOrEmpty(measureEnd))
                        {
                            isReady = false;
                        }
                        else if (!this.IsFieldNameAvailable(measureStart) || !this.IsFieldNameAvailable(measureEnd))
                        {
                            isReady = false;
                        }
                        else if (measureStart.Equals(measureEnd)
                            || measureStart.Equals(m_textBoxResultRouteIDField.Text.Trim())
                            || measureEnd.Equals(m_textBoxResultRouteIDField.Text.Trim()))
                        {
                            isReady = false;
                            Application.ActiveApplication.Output.Output(LinearReferencingResources.String_FieldNameError_Sameness);
                        }
                        // Any error state of the line radius box, whatever its kind, blocks the
                        // run.
                        if (this.m_textBoxSearchRadiusLine.CurrentErrorType != TextBoxNumeric.ErrorType.None)
                        {
                            isReady = false;
                        }
                    }
                    else if (m_comboBoxEventDataset.SelectedDataset.Type == DatasetType.Point)
                    {
                        // Point events need one valid measure field name; an empty or invalid name
                        // ends this else-if chain before the sameness test is reached.
                        string measure = m_textBoxMeasureField.Text.Trim();
                        if (string.IsNullOrEmpty(measure))
                        {
                            isReady = false;
                        }
                        else if (!this.IsFieldNameAvailable(measure))
                        {
                            isReady = false;
                        }
                        else if (measure.Equals(measureEnd)
                            || measure.Equals(m_textBoxResultRouteIDField.Text.Trim())
                            || measureEnd.Equals(m_textBoxResultRouteIDField.Text.Trim()))
                        {
                            isReady = false;
                            Application.ActiveApplication.Output.Output(LinearReferencingResources.String_FieldNameError_Sameness);
                        }
                        if (this.m_textBoxSearchRadiusPoint.CurrentErrorType != TextBoxNumeric.ErrorType.None)
                        {
                            isReady = false;
                        }
                    }
                }


                // RouteData
                // 如果类型为Passon的时候没有输入也不影响
                if (this.m_sourceRouteDatasource.GiveUpPassOn
                    && m_comboBoxRouteDatasource.SelectedDatasource == null)
                {
                    isReady = false;
                }
                if (this.m_sourceRouteDataset.GiveUpPassOn
                    && m_comboBoxRouteDataset.SelectedDataset == null)
                {
                    isReady = false;
                }
                // The route ID field combo must show text whether or not the field was passed on;
                // UpdateSourceData adds the upstream field name as an item when the combo is
                // empty, so a pass-on still fills it.
                if (string.IsNullOrEmpty(m_comboBoxRouteIDField.Text.Trim()))
                {
                    isReady = false;
                }

                // Setting
                if (m_comboBoxResultDatasource.SelectedDatasource == null)
                {
                    isReady = false;
                }
                // IsError is the dataset-name box's own check; the result datasource handler keeps
                // that box pointed at the selected datasource through Datasoruce.
                if (m_textBoxResultDatasetName.IsError)
                {
                    isReady = false;
                }
                // The result route ID field must pass the same naming rule as the measure fields;
                // an invalid name skips the distance-conflict test in the else branch.
                if (!this.IsFieldNameAvailable(m_textBoxResultRouteIDField.Text.Trim()))
                {
                    isReady = false;
                }
                else
                {
                    // Lower-casing makes the conflict test case-insensitive: with the distance
                    // option on in point mode, a measure field "Distance" or a route ID "DISTANCE"
                    // both fail and are reported with the ConflictDistance message.
                    string routeIdField = m_textBoxResultRouteIDField.Text.Trim().ToLower();
                    string pointMeasure = m_textBoxMeasureField.Text.Trim().ToLower();
                    if (m_checkBoxCreateDistanceField.Checked && m_panelPoint.Visible)
                    {
                        if (pointMeasure.Equals("distance")
                            || routeIdField.Equals("distance"))
                        {
                            isReady = false;
                            Application.ActiveApplication.Output.Output(LinearReferencingResources.String_FieldNameError_ConflictDistance);
                        }
                    }
                }

                return isReady;
            }
        }
        /// <summary>
        /// Setting the process creates and registers a fresh set of NodeParameters with new IDs.
        /// Load, the handlers and Execute all dereference these, so this setter has to run before
        /// the control loads; setting it again registers another set and the fields then point to
        /// the new one.
        /// </summary>
        public override IProcess Process
        {
            get
            {
                return this.m_process;
            }
            set
            {
                this.m_process = value;
                this.InitializeParameters();
            }
        }
        #endregion

        #region 控件 Layout 和 绑定事件处理
        /// <summary>
        /// Runs when the control is first loaded. Defaults are written into the controls and
        /// m_param before the handlers are attached, so those writes trigger no validation or
        /// NodeParameter updates; SetPanelVisible then shows the panel for the current event
        /// dataset type.
        /// </summary>
        private void _FormGenerateEventTable_Load(object sender, EventArgs e)
        {
            this.InitializeResources();
            this.InitializeParameter();
            this.SetPanelVisible();
            this.m_comboBoxEventDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxEventDatasource_SelectedIndexChanged);
            this.m_comboBoxEventDataset.SelectedIndexChanged += new EventHandler(m_comboBoxEventDataset_SelectedIndexChanged);
            this.m_comboBoxRouteDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxRouteDatasource_SelectedIndexChanged);
            this.m_comboBoxRouteDataset.SelectedIndexChanged += new EventHandler(m_comboBoxRouteDataset_SelectedIndexChanged);
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxResultDatasource_SelectedIndexChanged);
            this.m_textBoxResultDatasetName.TextChanged += new EventHandler(m_textBoxResultDatasetName_TextChanged);
            this.m_textBoxResultDatasetName.Validated += new EventHandler(m_textBoxResultDatasetName_Validated);
            this.m_textBoxResultRouteIDField.TextChanged += new EventHandler(m_textBoxResultRouteIDField_TextChanged);
            this.m_textBoxResultRouteIDField.Validated += new EventHandler(m_textBoxResultRouteIDField_Validated);
            this.m_textBoxMeasureField.TextChanged += new EventHandler(m_textBoxMeasureField_TextChanged);
            this.m_textBoxMeasureField.Validated += new EventHandler(m_textBoxMeasureField_Validated);
            this.m_textBoxMeasureStartField.TextChanged += new EventHandler(m_textBoxMeasureStartField_TextChanged);
            this.m_textBoxMeasureStartField.Validated += new EventHandler(m_textBoxMeasureStartField_Validated);
            this.m_textBoxMeasureEndField.TextChanged += new EventHandler(m_textBoxMeasureEndField_TextChanged);
            this.m_textBoxMeasureEndField.Validated += new EventHandler(m_textBoxMeasureEndField_Validated);
            this.m_textBoxSearchRadiusPoint.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxSearchRadiusPoint_ValueChanged);
            this.m_textBoxSearchRadiusPoint.Validated += new EventHandler(m_textBoxSearchRadiusPoint_Validated);
            this.m_comboBoxMUnitPoint.SelectedIndexChanged += new EventHandler(m_comboBoxMUnitPoint_SelectedIndexChanged);
            this.m_textBoxSearchRadiusLine.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxSearchRadiusLine_ValueChanged);
            this.m_textBoxSearchRadiusLine.Validated += new EventHandler(m_textBoxSearchRadiusLine_Validated);
            this.m_comboBoxMUnitLine.SelectedIndexChanged += new EventHandler(m_comboBoxMUnitLine_SelectedIndexChanged);
            this.m_checkBoxCreateDistanceField.CheckedChanged += new EventHandler(m_checkBoxCreateDistanceField_CheckedChanged);
            this.m_checkBoxFindClosestRoute.CheckedChanged += new EventHandler(m_checkBoxFindClosestRoute_CheckedChanged);
            this.m_checkBoxRetainAllFieldsPoint.CheckedChanged += new EventHandler(m_checkBoxRetainAllFieldsPoint_CheckedChanged);
            this.m_checkBoxRetainAllFieldsLine.CheckedChanged += new EventHandler(m_checkBoxRetainAllFieldsLine_CheckedChanged);

            // 针对路由数据集的输入进行判断
            // 保证转接状态值正常
            NodeParameter sourceRouteDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(
                    m_sourceRouteDatasource.ID);
            // While a finished upstream node supplies the route datasource still selected here,
            // automatic selection is turned off so the combo's own choice doesn't override the
            // passed-on dataset.
            if (sourceRouteDatasource != null && sourceRouteDatasource.ProcessNode.State == State.Finish
                && m_comboBoxRouteDatasource.SelectedDatasource == sourceRouteDatasource.Value as Datasource)
            {
                m_comboBoxRouteDataset.AutoSelectActiveDataset = false;
            }
            else
            {
                m_comboBoxRouteDataset.AutoSelectActiveDataset = true;
            }
            // Both dataset combos are rebound after the handlers are attached, so any selection
            // change this causes runs through the handlers and reaches m_param and the
            // NodeParameters.
            m_comboBoxRouteDataset.Datasource = m_comboBoxRouteDatasource.SelectedDatasource;
            m_comboBoxEventDataset.AutoSelectActiveDataset = true;
            m_comboBoxEventDataset.Datasource = m_comboBoxEventDatasource.SelectedDatasource;
        }

        // EventProperty
        private void m_comboBoxEventDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds the event dataset combo first, so the dataset read two lines later comes
            // from the new list; a missing or non-vector dataset leaves m_param.EventDataset null.
            // As in most handlers here, an exception only has its stack trace written to Output.
            try
            {
                this.m_comboBoxEventDataset.Datasource = this.m_comboBoxEventDatasource.SelectedDatasource;
                this.m_sourceEventDatasource.Value = this.m_comboBoxEventDatasource.SelectedDatasource;
                m_param.EventDataset = m_comboBoxEventDataset.SelectedDataset as DatasetVector;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Chooses the measure panel for the new event dataset type and keeps the measure output
        /// parameter in step: a line dataset clears it to an empty string, a point dataset copies
        /// the current measure text. SetPanelVisible also copies m_param values into the panel
        /// controls, which fires their TextChanged handlers.
        /// </summary>
        private void m_comboBoxEventDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetPanelVisible();
                m_param.EventDataset = m_comboBoxEventDataset.SelectedDataset as DatasetVector;
                if (this.m_comboBoxEventDataset.SelectedDataset != null)
                {
                    if (this.m_comboBoxEventDataset.SelectedDataset.Type == DatasetType.Line)
                    {
                        this.m_panelLine.Visible = true;
                        this.m_panelPoint.Visible = false;
                        this.m_resultMessureField.Value = "";
                    }
                    else
                    {
                        this.m_panelLine.Visible = false;
                        this.m_panelPoint.Visible = true;
                        this.m_resultMessureField.Value = this.m_textBoxMeasureField.Text;
                    }
                    // The event dataset parameter only changes when a dataset is selected; an
                    // empty selection leaves the previous value in place.
                    this.m_sourceEventDataset.Value = this.m_comboBoxEventDataset.SelectedDataset as DatasetVector;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        // RouteData
        private void m_comboBoxRouteDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 针对路由数据集的输入进行判断
            // 当类型为Passon的时候是要接受数据的
            NodeParameter sourceRouteDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(
                    m_sourceRouteDatasource.ID);
            // When the user has picked the datasource the finished upstream node supplies,
            // UpdateSourceData restores the whole pass-on chain of datasource, dataset and field.
            // Any other choice rebinds the dataset combo with automatic selection on and stores
            // the new datasource as this node's input.
            if (sourceRouteDatasource != null && sourceRouteDatasource.ProcessNode.State == State.Finish
                && m_comboBoxRouteDatasource.SelectedDatasource == sourceRouteDatasource.Value as Datasource)
            {
                this.UpdateSourceData();
            }
            else
            {
                m_comboBoxRouteDataset.AutoSelectActiveDataset = true;
                m_comboBoxRouteDataset.Datasource = this.m_comboBoxRouteDatasource.SelectedDatasource;
                this.m_sourceRouteDatasource.Value = this.m_comboBoxRouteDatasource.SelectedDatasource;
            }
            // With no route dataset left, the field combo loses its source so no field names of an
            // earlier dataset stay selectable.
            if (this.m_comboBoxRouteDataset.SelectedDataset == null)
            {
                m_comboBoxRouteIDField.SourceDataset = null;
            }
        }

        /// <summary>
        /// Stores the chosen route dataset, refills the route ID field choices and takes the
        /// dataset's default node-snap tolerance as the search radius. The previously chosen field
        /// is kept when the new dataset has a field of that name; otherwise the first candidate is
        /// selected, or the field input is cleared when there are none. Example: with "RouteID"
        /// chosen and a new dataset that also has RouteID, it stays; if the dataset lacks it, index
        /// 0 is chosen.
        /// </summary>
        private void m_comboBoxRouteDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxRouteDataset.SelectedDataset != null)
                {
                    this.m_sourceRouteDataset.Value = this.m_comboBoxRouteDataset.SelectedDataset;

                    #region 初始化候选字段
                    // AutoSetSelectedItem is turned off before SourceDataset is assigned, so the
                    // selection made just below decides which field is chosen.
                    this.m_comboBoxRouteIDField.AutoSetSelectedItem = false;
                    m_comboBoxRouteIDField.SourceDataset = this.m_comboBoxRouteDataset.SelectedDataset as DatasetVector;
                    if (m_sourceRouteIDField.Value != null &&
                        !string.IsNullOrEmpty(m_sourceRouteIDField.Value.ToString()) &&
                        (this.m_comboBoxRouteDataset.SelectedDataset as DatasetVector).FieldInfos.IndexOf(
                        m_sourceRouteIDField.Value.ToString()) >= 0)
                    {
                        m_comboBoxRouteIDField.SelectedItem = this.m_sourceRouteIDField.Value;
                    }
                    else if (m_comboBoxRouteIDField.Items.Count > 0)
                    {
                        m_comboBoxRouteIDField.SelectedIndex = 0;
                    }
                    else
                    {
                        m_sourceRouteIDField.Value = string.Empty;
                    }
                    #endregion
                    // One tolerance value feeds m_param and both radius boxes, so point and line
                    // mode start from the same radius; when no tolerance is returned the radius
                    // stays as it was.
                    Tolerance tolerance = _Toolkit.GetDefaultTolerance
                                (this.m_comboBoxRouteDataset.SelectedDataset as DatasetVector);
                    if (tolerance != null)
                    {
                        this.m_param.SearchRadius = tolerance.NodeSnap;
                        this.m_textBoxSearchRadiusLine.Value = this.m_param.SearchRadius;
                        this.m_textBoxSearchRadiusPoint.Value = this.m_param.SearchRadius;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Attached in InitializeComponent, so unlike the other handlers it is live from
        /// construction. It stores the combo text, not the selected object, as the route ID field
        /// input; Execute reads this value back as RouteIDField.
        /// </summary>
        private void m_comboBoxRouteIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_sourceRouteIDField.Value = this.m_comboBoxRouteIDField.Text;
        }

        // SettingData
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The name box is pointed at the new datasource for its own check, and the current
            // name is replaced by one that datasource can accept. GetAvailableDatasetName falls
            // back to the default name when the text is blank and returns an empty string when no
            // datasource is selected.
            try
            {
                this.m_textBoxResultDatasetName.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;
                this.m_param.OutputDatasource = this.m_comboBoxResultDatasource.SelectedDatasource;
                this.m_textBoxResultDatasetName.Text = this.GetAvailableDatasetName(
                    this.m_param.OutputDatasource, this.m_textBoxResultDatasetName.Text);
                this.m_resultTableDatasource.Value = this.m_comboBoxResultDatasource.SelectedDatasource;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Keeps the output dataset caption equal to the trimmed name. m_defaultResultName is
        /// updated only while the user types in the focused box and the name is valid, so names set
        /// by code, such as the free name chosen after a run, don't replace the base name Execute
        /// uses for the next suggestion.
        /// </summary>
        private void m_textBoxResultDatasetName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string name = this.m_textBoxResultDatasetName.Text.Trim();
                this.m_resultTableDataset.Caption = name;

                if (this.m_textBoxResultDatasetName.Focused
                    && !this.m_textBoxResultDatasetName.IsError)
                {
                    m_defaultResultName = this.m_textBoxResultDatasetName.Text;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        private void m_textBoxResultDatasetName_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each field-name text box follows the same two-step pattern. On every change the name is
        /// checked with IsFieldNameAvailable and the error icon set or cleared, while the output
        /// NodeParameter takes the trimmed name even when it is invalid.
        /// </summary>
        private void m_textBoxResultRouteIDField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string name = this.m_textBoxResultRouteIDField.Text.Trim();

                this.TextBoxDataValidate(this.m_textBoxResultRouteIDField, this.IsFieldNameAvailable(name),
                    LinearReferencingResources.String_FieldName_Illegal);
                this.m_resultRouteIDField.Value = name;
                this.m_resultRouteIDField.Caption = name;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// On leaving the box a valid name is committed to m_param and an invalid one is discarded
        /// with its error cleared. Writing m_param's value back then keeps the new name or restores
        /// the last committed one. Example: with "RouteID" committed, typing "2id" and tabbing away
        /// restores "RouteID", and that Text assignment fires TextChanged again, re-checking the
        /// name and resetting the NodeParameter.
        /// </summary>
        private void m_textBoxResultRouteIDField_Validated(object sender, EventArgs e)
        {
            try
            {
                string error = m_errorProvider.GetError(this.m_textBoxResultRouteIDField);
                if (string.IsNullOrEmpty(error))
                {
                    m_param.OutputDatasetRouteField = this.m_textBoxResultRouteIDField.Text.Trim();
                }
                else
                {
                    m_errorProvider.SetError(this.m_textBoxResultRouteIDField, string.Empty);
                }
                this.m_textBoxResultRouteIDField.Text = m_param.OutputDatasetRouteField;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Same pattern for the point measure field; here the Caption takes the untrimmed text
        /// while Value takes the trimmed name.
        /// </summary>
        private void m_textBoxMeasureField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string name = this.m_textBoxMeasureField.Text.Trim();
                this.TextBoxDataValidate(this.m_textBoxMeasureField, this.IsFieldNameAvailable(name),
                    LinearReferencingResources.String_FieldName_Illegal);
                this.ResultMessureField.Value = name;
                this.m_resultMessureField.Caption = this.m_textBoxMeasureField.Text;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Commits a valid measure name to m_param.MeasureField or, for an invalid one, restores
        /// the last committed name; the distance checkbox handler may later rewrite this same
        /// m_param value.
        /// </summary>
        private void m_textBoxMeasureField_Validated(object sender, EventArgs e)
        {
            try
            {
                string error = m_errorProvider.GetError(this.m_textBoxMeasureField);
                if (string.IsNullOrEmpty(error))
                {
                    m_param.MeasureField = this.m_textBoxMeasureField.Text.Trim();
                }
                else
                {
                    m_errorProvider.SetError(this.m_textBoxMeasureField, string.Empty);
                }
                this.m_textBoxMeasureField.Text = m_param.MeasureField;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Start (From) measure field of line events, written to m_resultMFrom as both Value and
        /// Caption.
        /// </summary>
        private void m_textBoxMeasureStartField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string name = this.m_textBoxMeasureStartField.Text.Trim();
                this.TextBoxDataValidate(this.m_textBoxMeasureStartField, this.IsFieldNameAvailable(name),
                    LinearReferencingResources.String_FieldName_Illegal);
                this.m_resultMFrom.Value = name;
                this.m_resultMFrom.Caption = name;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Commits or reverts the start measure name like the route ID handler; Execute compares
        /// this committed value with the committed end name to decide whether to ask for
        /// confirmation.
        /// </summary>
        private void m_textBoxMeasureStartField_Validated(object sender, EventArgs e)
        {
            try
            {
                string error = m_errorProvider.GetError(this.m_textBoxMeasureStartField);
                if (string.IsNullOrEmpty(error))
                {
                    m_param.MeasureStartField = this.m_textBoxMeasureStartField.Text.Trim();
                }
                else
                {
                    m_errorProvider.SetError(this.m_textBoxMeasureStartField, string.Empty);
                }
                this.m_textBoxMeasureStartField.Text = m_param.MeasureStartField;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// End (To) measure field of line events, mirrored into m_resultMTo.
        /// </summary>
        private void m_textBoxMeasureEndField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string name = this.m_textBoxMeasureEndField.Text.Trim();
                this.TextBoxDataValidate(this.m_textBoxMeasureEndField, this.IsFieldNameAvailable(name),
                    LinearReferencingResources.String_FieldName_Illegal);
                this.m_resultMTo.Value = name;
                this.m_resultMTo.Caption = name;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Commits or reverts the end measure name the same way as the start name.
        /// </summary>
        private void m_textBoxMeasureEndField_Validated(object sender, EventArgs e)
        {
            try
            {
                string error = m_errorProvider.GetError(this.m_textBoxMeasureEndField);
                if (string.IsNullOrEmpty(error))
                {
                    m_param.MeasureEndField = this.m_textBoxMeasureEndField.Text.Trim();
                }
                else
                {
                    m_errorProvider.SetError(this.m_textBoxMeasureEndField, string.Empty);
                }
                this.m_textBoxMeasureEndField.Text = m_param.MeasureEndField;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        private void m_textBoxSearchRadiusLine_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When focus leaves the radius box, any error state replaces the entry with 0.0 before it
        /// is copied to m_param. The point box writes the same m_param.SearchRadius, so whichever
        /// box was validated last decides the radius used.
        /// </summary>
        private void m_textBoxSearchRadiusLine_Validated(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxSearchRadiusLine.CurrentErrorType != TextBoxNumeric.ErrorType.None)
                {
                    m_textBoxSearchRadiusLine.Value = 0.0;
                }
                this.m_param.SearchRadius = this.m_textBoxSearchRadiusLine.Value;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// The two unit combos mirror each other because Execute reads the unit only from the point
        /// combo. Setting the other combo's text fires its handler, which writes the same text
        /// back; the selection doesn't change again, so the pair settles after one round.
        /// </summary>
        private void m_comboBoxMUnitLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_comboBoxMUnitPoint.Text = this.m_comboBoxMUnitLine.Text;
        }

        private void m_textBoxSearchRadiusPoint_ValueChanged(object sender, EventArgs e)
        {
        }

        private void m_textBoxSearchRadiusPoint_Validated(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxSearchRadiusPoint.CurrentErrorType != TextBoxNumeric.ErrorType.None)
                {
                    m_textBoxSearchRadiusPoint.Value = 0.0;
                }
                this.m_param.SearchRadius = this.m_textBoxSearchRadiusPoint.Value;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Counterpart of the line unit handler; a unit chosen in point mode reaches the line combo
        /// the same way.
        /// </summary>
        private void m_comboBoxMUnitPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_comboBoxMUnitLine.Text = this.m_comboBoxMUnitPoint.Text;
        }

        /// <summary>
        /// Reacts only to user clicks: the Focused check skips the Checked assignments made in
        /// InitializeParameter and SetPanelVisible. When the measure field is named distance in any
        /// letter case, "_M" is appended on either toggle direction. Example: "Distance" becomes
        /// "Distance_M" in m_param and in the text box, whose TextChanged then updates the measure
        /// output parameter.
        /// </summary>
        private void m_checkBoxCreateDistanceField_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxCreateDistanceField.Focused)
                {
                    m_param.HasDistanceField = m_checkBoxCreateDistanceField.Checked;

                    if (string.Equals(m_param.MeasureField, "distance",
                        StringComparison.CurrentCultureIgnoreCase))
                    {
                        m_param.MeasureField = m_param.MeasureField + "_M";
                        m_textBoxMeasureField.Text = m_param.MeasureField;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Also limited to user clicks through the Focused check; copies the closest-route option
        /// to m_param.
        /// </summary>
        private void m_checkBoxFindClosestRoute_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxFindClosestRoute.Focused)
                {
                    this.m_param.FindingClosestRoute = this.m_checkBoxFindClosestRoute.Checked;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Point and line panels each have a retain-all-fields box but share
        /// m_param.RetainingAllFields, so the last user change in either panel applies;
        /// SetPanelVisible copies that shared value back into whichever panel it shows.
        /// </summary>
        private void m_checkBoxRetainAllFieldsPoint_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxRetainAllFieldsPoint.Focused)
                {
                    this.m_param.RetainingAllFields = this.m_checkBoxRetainAllFieldsPoint.Checked;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        private void m_checkBoxRetainAllFieldsLine_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxRetainAllFieldsLine.Focused)
                {
                    this.m_param.RetainingAllFields = this.m_checkBoxRetainAllFieldsLine.Checked;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Forwards each progress step of the linear-referencing analysis to the node's progress
        /// display.
        /// </summary>
        private void LinearReferencing_Stepped(object sender, SteppedEventArgs e)
        {
            this.RefreshProgress(e.Percent);
        }
        #endregion

        #region 具体功能实现和初始化
        /// <summary>
        /// Runs the analysis. For line events whose start and end field names match ignoring case,
        /// a confirmation dialog appears, and any answer other than Yes skips the run without
        /// changing the process state. Otherwise it fills the remaining m_param values, calls
        /// GenerateEventTable on the route dataset and sets the process state, output messages and
        /// function-usage records from the outcome.
        /// </summary>
        protected override void Execute()
        {
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.GenerateEventTable);

            string message = string.Empty;

            try
            {
                bool isEnabled = true;

                // The progress handler is attached to the static event for this run only; the
                // finally block detaches it so repeated runs don't stack handlers.
                LinearReferencing.Stepped += this.LinearReferencing_Stepped;

                if (m_param.EventDataset != null &&
                    m_param.EventDataset.Type == DatasetType.Line &&
                    string.Equals(m_param.MeasureEndField, m_param.MeasureStartField,
                    StringComparison.CurrentCultureIgnoreCase))
                {
                    // Example: start "FromM" and end "fromm" pass IsReady, which compares
                    // case-sensitively, yet still open this dialog, because this test ignores
                    // case.
                    DialogResult dialogResult = new _FormMessageBox()
                    {
                        IsCheckBoxVisible = false,
                        Text = UI.CommonToolkit.GetMessageBoxTitle(),
                        Information = LinearReferencingResources.String_Warning_StartEndMeatureFieldOverlay
                    }.ShowDialog();

                    if (dialogResult != DialogResult.Yes)
                    {
                        isEnabled = false;
                    }
                }

                if (isEnabled)
                {
                    message = LinearReferencingResources.String_GenerateEventTable_Failed;
                    // route id field
                    this.m_param.RouteIDField = this.m_sourceRouteIDField.Value.ToString();
                    // The unit comes from the point unit combo for both event types, which works
                    // because the mirroring handlers keep the line combo's text identical. The
                    // route ID field a line above is read from the input parameter, so a passed-on
                    // field name counts as well as one picked in the combo.
                    this.m_param.SearchRadiusUnit = CommonToolkit.UnitWrap.GetDistanceUnitType(this.m_comboBoxMUnitPoint.Text);
                    // The output name is made free in the result datasource right before running,
                    // so a dataset created since the name was typed doesn't clash with it.
                    this.m_param.OutputDatasetName = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxResultDatasetName.Text);
                    DatasetVector resultDataset = null;
                    // GetRouteSourceDataset prefers the selected route dataset's parameter value
                    // and falls back to a finished upstream transfer value when nothing is
                    // selected.
                    DatasetVector routeDataset = this.GetRouteSourceDataset();
                    resultDataset = LinearReferencing.GenerateEventTable(routeDataset, this.m_param);
                    // A null result is treated as failure without an exception being raised.
                    if (resultDataset != null)
                    {
                        this.m_resultTableDataset.Value = resultDataset;
                        m_process.State = State.Success;
                        // After success the name box gets the next free name based on
                        // m_defaultResultName, so running again doesn't target the dataset just
                        // created. A programmatic change while the box isn't focused leaves
                        // m_defaultResultName as it is.
                        this.m_textBoxResultDatasetName.Text = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_defaultResultName);

                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxRouteDatasource.SelectedDatasource);
                        // 为了之后再次打开该工具时直接为最初输入的RouteIDField赋值
                        this.m_comboBoxRouteIDField.SelectedItem = this.m_param.RouteIDField;
                        message = LinearReferencingResources.String_GenerateEventTable_Success;
                        message = string.Format(message, resultDataset.Name);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.GenerateEventTable);
                    }
                    else
                    {
                        // The failure text is appended to whatever ErrorText already holds rather
                        // than replacing it.
                        m_process.State = State.Failed;
                        message = LinearReferencingResources.String_GenerateEventTable_Failed;
                        message = string.Format(message, m_param.OutputDatasetName);
                        m_process.ErrorText += message;
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.GenerateEventTable);
                    }
                    Application.ActiveApplication.Output.Output(message);
                }
            }
            catch (Exception exception)
            {
                // An exception is logged with its details, marks the process Failed, and appends
                // the formatted failure text plus the exception message to ErrorText, which is
                // then written out as a failure entry.
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.GenerateEventTable);
                m_process.State = State.Failed;
                message = string.Format(LinearReferencingResources.String_GenerateEventTable_Failed, m_param.OutputDatasetName);
                m_process.ErrorText += message + "（" + exception.Message + "）";
                Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Fail);
            }
            finally
            {
                // Runs on every path, including a declined confirmation: the handler is detached,
                // progress is forced to 100 and the container is repainted.
                LinearReferencing.Stepped -= this.LinearReferencing_Stepped;
                m_process.ProgressValue = 100;
                m_processContainer.Invalidate();
            }
        }

        /// <summary>
        /// Resolves the event dataset in the same way GetRouteSourceDataset resolves the route
        /// dataset: the parameter value when the combo has a selection, otherwise a non-null
        /// upstream transfer value of type DatasetInfo, else null.
        /// </summary>
        private DatasetVector GetEventSourceDataset()
        {
            DatasetVector sourceDataset = null;
            if (this.m_comboBoxEventDataset.SelectedDataset != null)
            {
                sourceDataset = this.m_sourceEventDataset.Value as DatasetVector;
            }
            else
            {
                NodeParameter transferPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(
                this.m_sourceEventDataset.ID);
                if (transferPara != null && transferPara.Type == ParameterType.DatasetInfo &&
                    transferPara.Value != null)
                {
                    sourceDataset = transferPara.Value as DatasetVector;
                }
            }

            return sourceDataset;
        }

        /// <summary>
        /// Returns the route dataset for Execute. With a combo selection it uses
        /// m_sourceRouteDataset.Value, which the dataset handler or UpdateSourceData set; with none
        /// it accepts the transfer parameter only when it is a DatasetInfo with a value, and
        /// returns null when neither source applies.
        /// </summary>
        private DatasetVector GetRouteSourceDataset()
        {
            DatasetVector sourceDataset = null;
            if (this.m_comboBoxRouteDataset.SelectedDataset != null)
            {
                sourceDataset = this.m_sourceRouteDataset.Value as DatasetVector;
            }
            else
            {
                NodeParameter transferPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(
                this.m_sourceRouteDataset.ID);
                if (transferPara != null && transferPara.Type == ParameterType.DatasetInfo &&
                    transferPara.Value != null)
                {
                    sourceDataset = transferPara.Value as DatasetVector;
                }
            }

            return sourceDataset;
        }

        /// <summary>
        /// Rebuilds the route inputs in the order datasource, dataset, field, since each combo
        /// depends on the one above. Automatic dataset selection is turned off first so binding a
        /// datasource doesn't pick a dataset before the passed-on one is placed. It ends by making
        /// the result dataset name free in the result datasource.
        /// </summary>
        public override void UpdateSourceData()
        {
            try
            {
                m_comboBoxRouteDataset.AutoSelectActiveDataset = false;

                #region datasource

                // update datasource combobox
                NodeParameter transferPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(
                    this.m_sourceRouteDatasource.ID);
                // With a finished upstream datasource, that datasource is selected; otherwise the
                // previous input value is reselected, then the event datasource, then the first
                // entry when both are missing. Example: with no prior route input and event
                // datasource D, D becomes the route datasource.
                if (transferPara != null && transferPara.ProcessNode.State == State.Finish)
                {
                    this.m_comboBoxRouteDatasource.SelectedDatasource = transferPara
                        .Value as Datasource;
                    m_comboBoxRouteDataset.Datasource = m_comboBoxRouteDatasource.SelectedDatasource;
                }
                else
                {
                    if (this.m_comboBoxRouteDatasource.Items.Count > 0)
                    {
                        if (this.m_sourceRouteDatasource.Value != null)
                        {
                            this.m_comboBoxRouteDatasource.SelectedDatasource =
                                this.m_sourceRouteDatasource.Value as Datasource;
                        }
                        else if (this.m_comboBoxEventDatasource.SelectedDatasource != null)
                        {
                            this.m_comboBoxRouteDatasource.SelectedDatasource =
                                this.m_comboBoxEventDatasource.SelectedDatasource;
                        }

                        if (this.m_comboBoxRouteDatasource.SelectedDatasource == null)
                        {
                            this.m_comboBoxRouteDatasource.SelectedIndex = 0;
                        }
                    }

                    m_comboBoxRouteDataset.Datasource = this.m_comboBoxRouteDatasource.SelectedDatasource;
                }

                #endregion

                #region dataset
                transferPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(
                    this.m_sourceRouteDataset.ID);
                // A finished upstream dataset with a non-empty caption is placed into the combo
                // through SetPassOnDataset. The input's current value is then selected only if
                // this node's own state is Finish, because m_sourceRouteDataset belongs to this
                // node; otherwise the first entry is chosen and the field list emptied, so the
                // field step below can add the upstream field name.
                if (transferPara != null && transferPara.ProcessNode.State == State.Finish
                    && transferPara.Caption != string.Empty)
                {
                    this.m_comboBoxRouteDataset.SetPassOnDataset(transferPara.Caption, DatasetType.LineM);
                    if (this.m_sourceRouteDataset.Value != null
                        && m_sourceRouteDataset.ProcessNode.State == State.Finish)
                    {
                        this.m_comboBoxRouteDataset.SelectedDataset =
                            this.m_sourceRouteDataset.Value as DatasetVector;
                        this.m_comboBoxRouteIDField.AutoSetSelectedItem = false;
                        m_comboBoxRouteIDField.SourceDataset = this.m_comboBoxRouteDataset.SelectedDataset as DatasetVector;
                    }
                    else
                    {
                        this.m_comboBoxRouteDataset.SelectedIndex = 0;
                        m_comboBoxRouteIDField.Items.Clear();
                    }
                }
                else
                {
                    // Without an upstream dataset, the last input value is reselected and its
                    // fields loaded; when there is none, automatic selection is turned back on and
                    // the combo rebound to the route datasource.
                    if (this.m_sourceRouteDataset.Value != null)
                    {
                        this.m_comboBoxRouteDataset.SelectedDataset =
                            this.m_sourceRouteDataset.Value as DatasetVector;
                        this.m_comboBoxRouteIDField.AutoSetSelectedItem = false;
                        m_comboBoxRouteIDField.SourceDataset = this.m_comboBoxRouteDataset.SelectedDataset as DatasetVector;
                    }
                    else
                    {
                        m_comboBoxRouteDataset.AutoSelectActiveDataset = true;
                        m_comboBoxRouteDataset.Datasource = this.m_comboBoxRouteDatasource.SelectedDatasource;
                    }
                }
                #endregion

                #region fieldinfo
                transferPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(
                    this.m_sourceRouteIDField.ID);
                // For a finished upstream field name, an empty field combo receives that name as
                // its only item and selects it, and the input parameter takes that value. The item
                // is then selected from the parameter value; without an upstream field the last
                // input value is reselected directly.
                if (transferPara != null && transferPara.ProcessNode.State == State.Finish
                    && transferPara.Value != null && transferPara.Value.ToString() != string.Empty)
                {
                    if (this.m_comboBoxRouteIDField.Items.Count == 0)
                    {
                        this.m_comboBoxRouteIDField.Items.Add(transferPara.Value.ToString());
                        this.m_comboBoxRouteIDField.SelectedIndex = 0;
                        this.m_sourceRouteIDField.Value = transferPara.Value;
                    }
                    if (this.m_sourceRouteIDField.Value != null)
                    {
                        this.m_comboBoxRouteIDField.SelectedItem = this.m_sourceRouteIDField.Value;
                    }
                }
                else
                {
                    this.m_comboBoxRouteIDField.SelectedItem = this.m_sourceRouteIDField.Value;
                }
                #endregion

                // Only runs when a result datasource is selected; the current name, possibly left
                // from an earlier run, is replaced by one that datasource can accept.
                if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    this.m_textBoxResultDatasetName.Text =
                        this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(
                        this.m_textBoxResultDatasetName.Text);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enables or disables the route inputs found by matching parameter captions against
        /// resource strings. Enabling the datasource input copies the event datasource as a
        /// starting selection; disabling clears the selections, and the route ID field text is
        /// emptied together with the dataset.
        /// </summary>
        protected override void EnabledInputPara(bool enable)
        {
            if (enable)
            {
                foreach (NodeParameter par in m_process.NodeParameters)
                {
                    if (par.IsInput)
                    {
                        if (par.Caption.Equals(LinearReferencingResources.String_RouteDatasource))
                        {
                            this.m_comboBoxRouteDatasource.Enabled = true;
                            this.m_comboBoxRouteDatasource.SelectedDatasource = m_comboBoxEventDatasource.SelectedDatasource;
                        }
                        else if (par.Caption.Equals(LinearReferencingResources.String_RouteDataset))
                        {
                            this.m_comboBoxRouteDataset.Enabled = true;
                            this.m_comboBoxRouteIDField.Enabled = true;
                        }
                    }
                }
            }
            else
            {
                foreach (NodeParameter par in m_process.NodeParameters)
                {
                    if (par.IsInput)
                    {
                        if (par.Caption.Equals(LinearReferencingResources.String_RouteDatasource))
                        {
                            this.m_comboBoxRouteDatasource.Enabled = false;
                            this.m_comboBoxRouteDatasource.SelectedDatasource = null;
                        }
                        else if (par.Caption.Equals(LinearReferencingResources.String_RouteDataset))
                        {
                            this.m_comboBoxRouteDataset.Enabled = false;
                            this.m_comboBoxRouteDataset.SelectedDataset = null;
                            this.m_comboBoxRouteIDField.Enabled = false;
                            this.m_comboBoxRouteIDField.Text = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the values the constructor needs before any control is bound. Both default names
        /// start as "EventTable": m_defaultDatasetName is the fallback for blank names in
        /// GetAvailableDatasetName, while m_defaultResultName follows valid names the user types.
        /// </summary>
        private void Initialize()
        {
            this.m_originalControlSize = this.Size;
            this.m_defaultDatasetName = "EventTable";
            this.m_defaultResultName = "EventTable";
            this.m_param = new GenerateEventTableParameter();
            this.m_errorProvider = new ErrorProvider();
            this.m_eventDatasetTypes = new List<DatasetType>() { DatasetType.Point, DatasetType.Line };
            this.m_routeDatasetTypes = new List<DatasetType>() { DatasetType.LineM };
        }

        /// <summary>
        /// Creates the node's eleven parameters, five inputs and six outputs, each with an ID from
        /// the container's AvailableParaID, its owning process and a type, then registers each with
        /// the ProcessManager. Inputs take the current combo selections where available; output
        /// field parameters start with an empty Value and the default field name as Caption, which
        /// the TextChanged handlers later keep in step with the text boxes.
        /// </summary>
        private void InitializeParameters()
        {
            // input
            this.m_sourceEventDatasource = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_sourceEventDatasource.IsInput = true;
            this.m_sourceEventDatasource.ProcessNode = this.m_process;
            this.m_sourceEventDatasource.Type = ParameterType.DatasourceInfo;
            this.m_sourceEventDatasource.Value = this.m_comboBoxEventDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_sourceEventDatasource);

            this.m_sourceEventDataset = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_sourceEventDataset.IsInput = true;
            this.m_sourceEventDataset.ProcessNode = this.m_process;
            this.m_sourceEventDataset.Type = ParameterType.DatasetInfo;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_sourceEventDataset);

            this.m_sourceRouteDatasource = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_sourceRouteDatasource.IsInput = true;
            this.m_sourceRouteDatasource.ProcessNode = this.m_process;
            this.m_sourceRouteDatasource.Type = ParameterType.DatasourceInfo;
            this.m_sourceRouteDatasource.Value = this.m_comboBoxRouteDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_sourceRouteDatasource);

            this.m_sourceRouteDataset = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_sourceRouteDataset.IsInput = true;
            this.m_sourceRouteDataset.ProcessNode = this.m_process;
            this.m_sourceRouteDataset.Type = ParameterType.DatasetInfo;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_sourceRouteDataset);

            // The route ID field input starts as an empty string, which the route dataset handler
            // treats as no previous choice.
            this.m_sourceRouteIDField = new NodeParameter(this.m_processContainer.AvailableParaID);
            this.m_sourceRouteIDField.IsInput = true;
            this.m_sourceRouteIDField.ProcessNode = this.m_process;
            this.m_sourceRouteIDField.Type = ParameterType.FieldInfo;
            this.m_sourceRouteIDField.Value = "";
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_sourceRouteIDField);

            // output
            this.m_resultTableDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            this.m_resultTableDatasource.IsOutput = true;
            this.m_resultTableDatasource.ProcessNode = m_process;
            this.m_resultTableDatasource.Type = ParameterType.DatasourceInfo;
            this.m_resultTableDatasource.Value = this.m_comboBoxResultDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_resultTableDatasource);
            // The name box gets the result datasource here as well, as the result datasource
            // handler does on each later change.
            this.m_textBoxResultDatasetName.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;

            this.m_resultTableDataset = new NodeParameter(m_processContainer.AvailableParaID);
            this.m_resultTableDataset.IsOutput = true;
            this.m_resultTableDataset.ProcessNode = m_process;
            this.m_resultTableDataset.Type = ParameterType.DatasetInfo;
            this.m_resultTableDataset.Caption = "";
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_resultTableDataset);

            this.m_resultRouteIDField = new NodeParameter(m_processContainer.AvailableParaID);
            this.m_resultRouteIDField.IsOutput = true;
            this.m_resultRouteIDField.ProcessNode = m_process;
            this.m_resultRouteIDField.Type = ParameterType.FieldInfo;
            this.m_resultRouteIDField.Value = "";
            this.m_resultRouteIDField.Caption = m_routeIDField;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_resultRouteIDField);

            this.m_resultMFrom = new NodeParameter(m_processContainer.AvailableParaID);
            this.m_resultMFrom.IsOutput = true;
            this.m_resultMFrom.ProcessNode = m_process;
            this.m_resultMFrom.Type = ParameterType.FieldInfo;
            this.m_resultMFrom.Value = "";
            this.m_resultMFrom.Caption = m_measureStartField;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_resultMFrom);

            this.m_resultMTo = new NodeParameter(m_processContainer.AvailableParaID);
            this.m_resultMTo.IsOutput = true;
            this.m_resultMTo.ProcessNode = m_process;
            this.m_resultMTo.Type = ParameterType.FieldInfo;
            this.m_resultMTo.Value = "";
            this.m_resultMTo.Caption = m_measureEndField;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_resultMTo);

            this.m_resultMessureField = new NodeParameter(m_processContainer.AvailableParaID);
            this.m_resultMessureField.IsOutput = true;
            this.m_resultMessureField.ProcessNode = m_process;
            this.m_resultMessureField.Type = ParameterType.FieldInfo;
            this.m_resultMessureField.Value = "";
            this.m_resultMessureField.Caption = m_measureField;
            Application.ActiveApplication.ProcessManager.AddParameter(this.m_resultMessureField);
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings; the point and line
        /// panels share the same strings for search radius and retain-all-fields.
        /// </summary>
        private void InitializeResources()
        {
            this.Text = LinearReferencingResources.String_Form_GenerateEventTable;
            this.m_groupBoxEventData.Text = LinearReferencingResources.String_GroupBox_EventData;
            this.m_groupBoxRouteData.Text = LinearReferencingResources.String_GroupBox_RouteData;
            this.m_groupBoxSetting.Text = Properties.Resources.String_GroupBox_ResultSetting;
            this.m_labelEventDatasource.Text = Properties.Resources.String_Label_Datasource;
            this.m_labelEventDataset.Text = Properties.Resources.String_Label_Dataset;
            this.m_labelRouteDatasource.Text = Properties.Resources.String_Label_Datasource;
            this.m_labelRouteDataset.Text = Properties.Resources.String_Label_Dataset;
            this.m_labelRouteDataRouteIDField.Text = LinearReferencingResources.String_Label_RouteIDField;
            this.m_labelResultDatasource.Text = Properties.Resources.String_Label_Datasource;
            this.m_labelResultDatasetName.Text = Properties.Resources.String_Label_Dataset;
            this.m_labelResultRouteIDField.Text = LinearReferencingResources.String_Label_RouteIDField;
            this.m_labelMeasureField.Text = LinearReferencingResources.String_Label_MeasureField;
            this.m_labelMeasureStartField.Text = LinearReferencingResources.String_Label_StartField;
            this.m_labelMeasureEndField.Text = LinearReferencingResources.String_Label_EndField;
            this.m_labelSearchRadiusLine.Text = LinearReferencingResources.String_Label_SearchRadius;
            this.m_labelSearchRadiusPoint.Text = LinearReferencingResources.String_Label_SearchRadius;
            this.m_checkBoxCreateDistanceField.Text = LinearReferencingResources.String_CheckBox_CreateDistanceField;
            this.m_checkBoxFindClosestRoute.Text = LinearReferencingResources.String_CheckBox_FindClosestRoute;
            this.m_checkBoxRetainAllFieldsLine.Text = LinearReferencingResources.String_CheckBox_RetainAllFields;
            this.m_checkBoxRetainAllFieldsPoint.Text = LinearReferencingResources.String_CheckBox_RetainAllFields;
        }

        /// <summary>
        /// Writes the defaults into controls and m_param while no change handlers are attached yet.
        /// The result name is made free in the result datasource, field names take the constants,
        /// all four checkboxes start checked, and both radius boxes take the route dataset's
        /// node-snap tolerance when one is available. m_param then copies everything, reading
        /// retain-all-fields and search radius from the line panel, whose values equal the point
        /// panel's at this point.
        /// </summary>
        private void InitializeParameter()
        {
            this.InitializeUnitComboBox(this.m_comboBoxMUnitPoint);
            this.InitializeUnitComboBox(this.m_comboBoxMUnitLine);
            this.m_textBoxResultDatasetName.Text =
                this.GetAvailableDatasetName(this.m_comboBoxResultDatasource.SelectedDatasource,
                this.m_defaultDatasetName);
            this.ResultTableDataset.Caption = this.m_textBoxResultDatasetName.Text;
            // 字段默认名称修改
            this.m_textBoxResultRouteIDField.Text = m_routeIDField;
            this.m_resultRouteIDField.Value = this.m_textBoxResultRouteIDField.Text;
            this.m_textBoxMeasureField.Text = m_measureField;
            this.m_resultMessureField.Value = this.m_textBoxMeasureField.Text;
            this.m_textBoxMeasureStartField.Text = m_measureStartField;
            this.m_resultMFrom.Value = this.m_textBoxMeasureStartField.Text;
            this.m_textBoxMeasureEndField.Text = m_measureEndField;
            this.m_resultMTo.Value = this.m_textBoxMeasureEndField.Text;
            this.m_checkBoxCreateDistanceField.Checked = true;
            this.m_checkBoxFindClosestRoute.Checked = true;
            this.m_checkBoxRetainAllFieldsLine.Checked = true;
            this.m_checkBoxRetainAllFieldsPoint.Checked = true;
            Tolerance tolerance = _Toolkit.GetDefaultTolerance(this.m_comboBoxRouteDataset.SelectedDataset as
                DatasetVector);

            if (tolerance != null)
            {
                this.m_textBoxSearchRadiusLine.Value = tolerance.NodeSnap;
                this.m_textBoxSearchRadiusPoint.Value = tolerance.NodeSnap;
            }
            this.m_param.EventDataset = this.m_comboBoxEventDataset.SelectedDataset as DatasetVector;
            this.m_param.OutputDatasetRouteField = this.m_textBoxResultRouteIDField.Text;
            this.m_param.OutputDatasource = this.m_comboBoxResultDatasource.SelectedDatasource;
            this.m_param.OutputDatasetName = this.m_textBoxResultDatasetName.Text;

            // RouteIDField is taken from the combo here, but Execute re-reads it from
            // m_sourceRouteIDField, so this first value only holds until a run.
            this.m_param.RouteIDField = this.m_comboBoxRouteIDField.Text;

            this.m_param.MeasureField = this.m_textBoxMeasureField.Text;
            this.m_param.MeasureStartField = this.m_textBoxMeasureStartField.Text;
            this.m_param.MeasureEndField = this.m_textBoxMeasureEndField.Text;
            this.m_param.HasDistanceField = this.m_checkBoxCreateDistanceField.Checked;
            this.m_param.FindingClosestRoute = this.m_checkBoxFindClosestRoute.Checked;
            this.m_param.RetainingAllFields = this.m_checkBoxRetainAllFieldsLine.Checked;
            this.m_param.SearchRadius = this.m_textBoxSearchRadiusLine.Value;
        }

        /// <summary>
        /// Fills a unit combo with ten entries, one degree unit and nine distance units, and
        /// selects meters unless the route dataset uses a non-earth coordinate system, in which
        /// case that system's coordinate unit is shown. Execute turns the chosen text back into a
        /// unit through UnitWrap.GetDistanceUnitType.
        /// </summary>
        private void InitializeUnitComboBox(UIComboBox comboBox)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add(CoreResources.String_Degree_Format_Degree);
            comboBox.Items.Add(Properties.Resources.String_DistanceUnit_Millimeter);
            comboBox.Items.Add(Properties.Resources.String_DistanceUnit_Centimeter);
            comboBox.Items.Add(Properties.Resources.String_DistanceUnit_Decimeter);
            comboBox.Items.Add(Properties.Resources.String_DistanceUnit_Meter);
            comboBox.Items.Add(Properties.Resources.String_DistanceUnit_Kilometer);
            comboBox.Items.Add(Properties.Resources.String_DistanceUnit_Yard);
            comboBox.Items.Add(Properties.Resources.String_DistanceUnit_Inch);
            comboBox.Items.Add(Properties.Resources.String_DistanceUnit_Foot);
            comboBox.Items.Add(Properties.Resources.String_DistanceUnit_Mile);
            Unit unit = Unit.Meter;
            if (m_comboBoxRouteDataset.SelectedDataset != null)
            {
                unit = Unit.Meter;
                if (m_comboBoxRouteDataset.SelectedDataset.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
                {
                    unit = m_comboBoxRouteDataset.SelectedDataset.PrjCoordSys.CoordUnit;
                }
            }
            comboBox.Text = CommonToolkit.UnitWrap.GetDistanceUnitName(unit);
        }



        /// <summary>
        /// Lists the route dataset's integer, char and text fields as route ID candidates, and only
        /// when the selected dataset is LineM; the list is cleared first so a dataset change leaves
        /// no earlier names behind.
        /// </summary>
        private void InitializeRouteIDField()
        {
            this.m_comboBoxRouteIDField.Items.Clear();
            DatasetVector dataset = this.m_comboBoxRouteDataset.SelectedDataset as DatasetVector;
            if (dataset != null && dataset.Type == DatasetType.LineM)
            {
                for (int i = 0; i < dataset.FieldCount; i++)
                {
                    if (dataset.FieldInfos[i].Type == FieldType.Int16 || dataset.FieldInfos[i].Type == FieldType.Int32
                        || dataset.FieldInfos[i].Type == FieldType.Int64 || dataset.FieldInfos[i].Type == FieldType.Char
                        || dataset.FieldInfos[i].Type == FieldType.Text || dataset.FieldInfos[i].Type == FieldType.WText)
                    {
                        this.m_comboBoxRouteIDField.Items.Add(dataset.FieldInfos[i].Name);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a name the datasource can accept for a new dataset. Blank input falls back to
        /// m_defaultDatasetName; a null datasource, or an exception from the lookup, yields an
        /// empty string. Example: "  " becomes "EventTable", which the datasource then adjusts if
        /// that name is taken.
        /// </summary>
        private string GetAvailableDatasetName(Datasource datasource, string name)
        {
            string available = string.Empty;
            name = name.Trim();
            try
            {
                if (string.IsNullOrEmpty(name))
                {
                    name = m_defaultDatasetName;
                }
                if (datasource != null)
                {
                    available = datasource.Datasets.GetAvailableDatasetName(name);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
            return available;
        }

        /// <summary>
        /// Field-name counterpart of GetAvailableDatasetName: an empty string comes back when the
        /// dataset isn't vector or the name is blank, otherwise the dataset proposes a usable field
        /// name.
        /// </summary>
        private string GetAvailableFieldName(Dataset dataset, string name)
        {
            string available = string.Empty;
            name = name.Trim();
            try
            {
                DatasetVector vector = dataset as DatasetVector;
                if (vector != null && !string.IsNullOrEmpty(name))
                {
                    available = vector.GetAvailableFieldName(name);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
            return available;
        }

        /// <summary>
        /// Shows the given message beside the box when available is false, with the icon on its
        /// left, and clears it otherwise. The Validated handlers later read this same error text to
        /// decide whether to commit or revert.
        /// </summary>
        private void TextBoxDataValidate(UITextBox textBox, bool available, string errrorMsg)
        {
            try
            {
                string name = textBox.Text.Trim();
                if (!available)
                {
                    this.m_errorProvider.SetError(textBox, errrorMsg);
                    this.m_errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    this.m_errorProvider.SetError(textBox, string.Empty);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Picks the visible panel from the event dataset type: Point shows the point panel, any
        /// other type the line panel, and with no dataset the panels stay as they are. The visible
        /// panel's controls are refilled from m_param, which restores the committed names and
        /// options after a type switch.
        /// </summary>
        private void SetPanelVisible()
        {
            try
            {
                if (this.m_comboBoxEventDataset.SelectedDataset != null)
                {
                    bool visible = this.m_comboBoxEventDataset.SelectedDataset.Type == DatasetType.Point;
                    this.m_panelPoint.Visible = visible;
                    this.m_panelLine.Visible = !visible;
                    if (this.m_panelPoint.Visible)
                    {
                        this.m_textBoxMeasureField.Text = m_param.MeasureField;
                        this.m_checkBoxCreateDistanceField.Checked = m_param.HasDistanceField;
                        this.m_checkBoxFindClosestRoute.Checked = m_param.FindingClosestRoute;
                        this.m_checkBoxRetainAllFieldsPoint.Checked = m_param.RetainingAllFields;
                    }
                    if (this.m_panelLine.Visible)
                    {
                        this.m_textBoxMeasureStartField.Text = m_param.MeasureStartField;
                        this.m_textBoxMeasureEndField.Text = m_param.MeasureEndField;
                        this.m_checkBoxRetainAllFieldsLine.Checked = m_param.RetainingAllFields;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Enables or disables every measure, radius and option control of both panels together.
        /// </summary>
        private void SetPanelControlsEnable(bool enable)
        {
            this.m_textBoxMeasureField.Enabled = enable;
            this.m_textBoxSearchRadiusPoint.Enabled = enable;
            this.m_checkBoxCreateDistanceField.Enabled = enable;
            this.m_checkBoxFindClosestRoute.Enabled = enable;
            this.m_checkBoxRetainAllFieldsPoint.Enabled = enable;
            this.m_textBoxMeasureStartField.Enabled = enable;
            this.m_textBoxMeasureEndField.Enabled = enable;
            this.m_textBoxSearchRadiusLine.Enabled = enable;
            this.m_checkBoxRetainAllFieldsLine.Enabled = enable;
        }

        /// <summary>
        /// Checks a proposed field name. After trimming and lower-casing, names starting with an
        /// underscore or "sm", a set of type keywords, and names whose untrimmed form starts with a
        /// digit are refused; the rest must match the word-character pattern and be 30 characters
        /// or fewer. Examples: "RouteID" passes, "SmUserID" and "2nd" fail, "from m" fails on the
        /// space, and an empty string fails the pattern.
        /// </summary>
        private bool IsFieldNameAvailable(string fieldName)
        {
            bool available = false;
            string name = fieldName.Trim().ToLower();
            Regex numeric = new Regex("^[\\d]");
            if (name.StartsWith("_") || name.StartsWith("sm") || name.Equals("long") ||
                name.Equals("float") || name.Equals("double") || name.Equals("int") ||
                name.Equals("char") || name.Equals("string") || numeric.IsMatch(fieldName))
            {
                available = false;
            }
            else
            {
                // In .NET \w already covers letters, digits and underscore, so this pattern
                // amounts to one or more word characters and nothing else.
                Regex regAlpha = new Regex("^[\\w][\\w\\d_]{0,}[\\w\\d]{0,}$");
                if (regAlpha.IsMatch(name) && name.Length <= 30)
                {
                    available = true;
                }
            }
            return available;
        }
        #endregion

        #region 数据集和数据源维护
        /// <summary>
        /// Keeps all three datasource combos in step with the workspace. On removal, each combo
        /// whose selection is the removed datasource first drops its dependent dataset binding and
        /// parameter value, and the process state moves from Finish to Modified only if one of
        /// those selections was affected; any other state is kept.
        /// </summary>
        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
            if (isAdd)
            {
                this.m_comboBoxRouteDatasource.Add(datasource);
                this.m_comboBoxEventDatasource.Add(datasource);
                this.m_comboBoxResultDatasource.Add(datasource);
            }
            else
            {
                bool isStateChanged = false;
                if (m_comboBoxRouteDatasource.SelectedDatasource == datasource)
                {
                    this.m_comboBoxRouteDataset.Datasource = null;
                    this.m_sourceRouteDataset.Value = null;
                    this.m_comboBoxRouteIDField.Items.Clear();
                    isStateChanged = true;
                }
                this.m_comboBoxRouteDatasource.Remove(datasource);

                if (m_comboBoxEventDatasource.SelectedDatasource == datasource)
                {
                    this.m_comboBoxEventDataset.Datasource = null;
                    this.m_sourceEventDataset.Value = null;
                    isStateChanged = true;
                }
                this.m_comboBoxEventDatasource.Remove(datasource);

                if (this.m_comboBoxResultDatasource.SelectedDatasource == datasource)
                {
                    this.m_textBoxResultDatasetName.Datasoruce = null;
                    isStateChanged = true;
                }

                if (isStateChanged)
                {
                    m_process.State = m_process.State == State.Finish ? State.Modified : m_process.State;
                }
                // The result combo drops the datasource last, after its selection has been
                // compared with the removed one.
                this.m_comboBoxResultDatasource.Remove(datasource);
            }
        }

        /// <summary>
        /// Updates the dataset combos after a dataset is added or removed by name. With a finished
        /// upstream route dataset the route combo is rebuilt around the passed-on caption;
        /// otherwise an added LineM dataset of the current route datasource is appended or a
        /// removed name is dropped. The event combo is then rebound without automatic selection so
        /// its current choice survives, and automatic selection is switched back on for both
        /// combos.
        /// </summary>
        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            try
            {
                // 针对路由数据集的输入进行判断
                // 保证转接状态的正常
                NodeParameter transferPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(
                            this.m_sourceRouteDataset.ID);
                if (transferPara != null && transferPara.ProcessNode.State == State.Finish
                    && transferPara.Caption != string.Empty)
                {
                    this.m_comboBoxRouteDataset.AutoSelectActiveDataset = false;

                    this.m_comboBoxRouteDataset.Datasource = this.m_comboBoxRouteDatasource.SelectedDatasource;
                    this.m_comboBoxRouteDataset.SetPassOnDataset(transferPara.Caption, DatasetType.LineM);
                    if (this.m_sourceRouteDataset.Value != null)
                    {
                        this.m_comboBoxRouteDataset.SelectedDataset =
                            this.m_sourceRouteDataset.Value as DatasetVector;
                    }
                    else
                    {
                        this.m_comboBoxRouteDataset.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (isAdd)
                    {
                        Datasource currentDatasource =
                        this.m_comboBoxRouteDatasource.SelectedDatasource;
                        if (currentDatasource != null &&
                            currentDatasource.Datasets.Contains(datasetName))
                        {
                            Dataset dataset = currentDatasource.Datasets[datasetName];
                            // Only LineM datasets qualify as routes, matching the type filter the
                            // constructor gives the route combo.
                            if (dataset.Type == DatasetType.LineM)
                            {
                                this.m_comboBoxRouteDataset.Add(dataset);
                            }
                        }
                    }
                    else
                    {
                        this.m_comboBoxRouteDataset.Remove(datasetName);
                    }
                }

                // The current event dataset is captured before rebinding, because rebinding the
                // datasource refills the list.
                Dataset currentEventDataset = this.m_comboBoxEventDataset.SelectedDataset;
                this.m_comboBoxEventDataset.AutoSelectActiveDataset = false;
                this.m_comboBoxEventDataset.Datasource = this.m_comboBoxEventDatasource.SelectedDatasource;
                if (currentEventDataset != null)
                {
                    this.m_comboBoxEventDataset.SelectedDataset = currentEventDataset;
                }
                else
                {
                    this.m_comboBoxEventDataset.SelectedIndex = 0;
                }

                this.m_comboBoxRouteDataset.AutoSelectActiveDataset = true;
                this.m_comboBoxEventDataset.AutoSelectActiveDataset = true;

                this.m_textBoxResultDatasetName.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 控件成员
        /// <summary>
        /// Releases the designer components before the base control disposes itself.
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
        /// Designer layout. The point and line panels sit at the same spot in the Setting group, so
        /// SetPanelVisible shows one of them at a time. The radius boxes keep their design-time
        /// values only until InitializeParameter finds a route tolerance, and the route ID combo's
        /// change handler is attached here rather than in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_comboBoxMUnitLine = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxEventData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelEventDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEventDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxEventDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxEventDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_panelLine = new SuperMap.Desktop.UI.UIPanel();
            this.m_textBoxSearchRadiusLine = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMeasureEndField = new SuperMap.Desktop.UI.UITextBox();
            this.m_checkBoxRetainAllFieldsLine = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelMeasureStartField = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMeasureStartField = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelSearchRadiusLine = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMeasureEndField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMUnitPoint = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxFindClosestRoute = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxSearchRadiusPoint = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxRetainAllFieldsPoint = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxResultDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_textBoxResultRouteIDField = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelResultDatasetName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultRouteIDField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxCreateDistanceField = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelRouteDataRouteIDField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRouteIDField = new SuperMap.Desktop.UI.ComboBoxRouteIDField();
            this.m_groupBoxRouteData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelRouteDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRouteDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRouteDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxRouteDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_panelPoint = new SuperMap.Desktop.UI.UIPanel();
            this.m_textBoxMeasureField = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelMeasureField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSearchRadiusPoint = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxEventData.SuspendLayout();
            this.m_panelLine.SuspendLayout();
            this.m_groupBoxRouteData.SuspendLayout();
            this.m_panelPoint.SuspendLayout();
            this.m_groupBoxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_comboBoxMUnitLine
            // 
            this.m_comboBoxMUnitLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxMUnitLine.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMUnitLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMUnitLine.FormattingEnabled = true;
            this.m_comboBoxMUnitLine.Location = new System.Drawing.Point(274, 58);
            this.m_comboBoxMUnitLine.Name = "m_comboBoxMUnitLine";
            this.m_comboBoxMUnitLine.Size = new System.Drawing.Size(72, 20);
            this.m_comboBoxMUnitLine.TabIndex = 7;
            // 
            // m_groupBoxEventData
            // 
            this.m_groupBoxEventData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxEventData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxEventData.Controls.Add(this.m_labelEventDataset);
            this.m_groupBoxEventData.Controls.Add(this.m_labelEventDatasource);
            this.m_groupBoxEventData.Controls.Add(this.m_comboBoxEventDataset);
            this.m_groupBoxEventData.Controls.Add(this.m_comboBoxEventDatasource);
            this.m_groupBoxEventData.Location = new System.Drawing.Point(12, 3);
            this.m_groupBoxEventData.Name = "m_groupBoxEventData";
            this.m_groupBoxEventData.Size = new System.Drawing.Size(358, 72);
            this.m_groupBoxEventData.TabIndex = 0;
            this.m_groupBoxEventData.TabStop = false;
            this.m_groupBoxEventData.Text = "EventData";
            // 
            // m_labelEventDataset
            // 
            this.m_labelEventDataset.AutoSize = true;
            this.m_labelEventDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEventDataset.Location = new System.Drawing.Point(10, 48);
            this.m_labelEventDataset.Name = "m_labelEventDataset";
            this.m_labelEventDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelEventDataset.TabIndex = 2;
            this.m_labelEventDataset.Text = "Dataset:";
            // 
            // m_labelEventDatasource
            // 
            this.m_labelEventDatasource.AutoSize = true;
            this.m_labelEventDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEventDatasource.Location = new System.Drawing.Point(10, 20);
            this.m_labelEventDatasource.Name = "m_labelEventDatasource";
            this.m_labelEventDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelEventDatasource.TabIndex = 0;
            this.m_labelEventDatasource.Text = "Datasource:";
            // 
            // m_comboBoxEventDataset
            // 
            this.m_comboBoxEventDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxEventDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEventDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxEventDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEventDataset.FormattingEnabled = true;
            this.m_comboBoxEventDataset.IsFirstItemEmpty = false;
            this.m_comboBoxEventDataset.Location = new System.Drawing.Point(136, 43);
            this.m_comboBoxEventDataset.Name = "m_comboBoxEventDataset";
            this.m_comboBoxEventDataset.Size = new System.Drawing.Size(212, 22);
            this.m_comboBoxEventDataset.TabIndex = 3;
            // 
            // m_comboBoxEventDatasource
            // 
            this.m_comboBoxEventDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxEventDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEventDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxEventDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEventDatasource.FormattingEnabled = true;
            this.m_comboBoxEventDatasource.Location = new System.Drawing.Point(136, 15);
            this.m_comboBoxEventDatasource.Name = "m_comboBoxEventDatasource";
            this.m_comboBoxEventDatasource.Size = new System.Drawing.Size(212, 22);
            this.m_comboBoxEventDatasource.TabIndex = 1;
            // 
            // m_panelLine
            // 
            this.m_panelLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelLine.BackColor = System.Drawing.Color.Transparent;
            this.m_panelLine.Controls.Add(this.m_comboBoxMUnitLine);
            this.m_panelLine.Controls.Add(this.m_textBoxSearchRadiusLine);
            this.m_panelLine.Controls.Add(this.m_textBoxMeasureEndField);
            this.m_panelLine.Controls.Add(this.m_checkBoxRetainAllFieldsLine);
            this.m_panelLine.Controls.Add(this.m_labelMeasureStartField);
            this.m_panelLine.Controls.Add(this.m_textBoxMeasureStartField);
            this.m_panelLine.Controls.Add(this.m_labelSearchRadiusLine);
            this.m_panelLine.Controls.Add(this.m_labelMeasureEndField);
            this.m_panelLine.Location = new System.Drawing.Point(2, 101);
            this.m_panelLine.Name = "m_panelLine";
            this.m_panelLine.Size = new System.Drawing.Size(351, 110);
            this.m_panelLine.TabIndex = 7;
            // 
            // m_textBoxSearchRadiusLine
            // 
            this.m_textBoxSearchRadiusLine.AcceptsReturn = true;
            this.m_textBoxSearchRadiusLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSearchRadiusLine.DecimalDigits = 22;
            this.m_textBoxSearchRadiusLine.DefaultText = "2";
            this.m_textBoxSearchRadiusLine.Location = new System.Drawing.Point(134, 58);
            this.m_textBoxSearchRadiusLine.MinValue = 0D;
            this.m_textBoxSearchRadiusLine.Name = "m_textBoxSearchRadiusLine";
            this.m_textBoxSearchRadiusLine.Size = new System.Drawing.Size(134, 21);
            this.m_textBoxSearchRadiusLine.TabIndex = 5;
            this.m_textBoxSearchRadiusLine.Text = "40";
            this.m_textBoxSearchRadiusLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSearchRadiusLine.Value = 40D;
            // 
            // m_textBoxMeasureEndField
            // 
            this.m_textBoxMeasureEndField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMeasureEndField.Location = new System.Drawing.Point(134, 31);
            this.m_textBoxMeasureEndField.Name = "m_textBoxMeasureEndField";
            this.m_textBoxMeasureEndField.Size = new System.Drawing.Size(212, 21);
            this.m_textBoxMeasureEndField.TabIndex = 3;
            // 
            // m_checkBoxRetainAllFieldsLine
            // 
            this.m_checkBoxRetainAllFieldsLine.AutoSize = true;
            this.m_checkBoxRetainAllFieldsLine.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRetainAllFieldsLine.Location = new System.Drawing.Point(9, 87);
            this.m_checkBoxRetainAllFieldsLine.Name = "m_checkBoxRetainAllFieldsLine";
            this.m_checkBoxRetainAllFieldsLine.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxRetainAllFieldsLine.TabIndex = 7;
            this.m_checkBoxRetainAllFieldsLine.Text = "RetainAllFields";
            this.m_checkBoxRetainAllFieldsLine.UseVisualStyleBackColor = true;
            // 
            // m_labelMeasureStartField
            // 
            this.m_labelMeasureStartField.AutoSize = true;
            this.m_labelMeasureStartField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMeasureStartField.Location = new System.Drawing.Point(9, 8);
            this.m_labelMeasureStartField.Name = "m_labelMeasureStartField";
            this.m_labelMeasureStartField.Size = new System.Drawing.Size(71, 12);
            this.m_labelMeasureStartField.TabIndex = 0;
            this.m_labelMeasureStartField.Text = "StartField:";
            // 
            // m_textBoxMeasureStartField
            // 
            this.m_textBoxMeasureStartField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMeasureStartField.Location = new System.Drawing.Point(134, 3);
            this.m_textBoxMeasureStartField.Name = "m_textBoxMeasureStartField";
            this.m_textBoxMeasureStartField.Size = new System.Drawing.Size(212, 21);
            this.m_textBoxMeasureStartField.TabIndex = 1;
            // 
            // m_labelSearchRadiusLine
            // 
            this.m_labelSearchRadiusLine.AutoSize = true;
            this.m_labelSearchRadiusLine.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSearchRadiusLine.Location = new System.Drawing.Point(9, 63);
            this.m_labelSearchRadiusLine.Name = "m_labelSearchRadiusLine";
            this.m_labelSearchRadiusLine.Size = new System.Drawing.Size(83, 12);
            this.m_labelSearchRadiusLine.TabIndex = 4;
            this.m_labelSearchRadiusLine.Text = "SearchRadius:";
            // 
            // m_labelMeasureEndField
            // 
            this.m_labelMeasureEndField.AutoSize = true;
            this.m_labelMeasureEndField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMeasureEndField.Location = new System.Drawing.Point(9, 36);
            this.m_labelMeasureEndField.Name = "m_labelMeasureEndField";
            this.m_labelMeasureEndField.Size = new System.Drawing.Size(59, 12);
            this.m_labelMeasureEndField.TabIndex = 2;
            this.m_labelMeasureEndField.Text = "EndField:";
            // 
            // m_comboBoxMUnitPoint
            // 
            this.m_comboBoxMUnitPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxMUnitPoint.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMUnitPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMUnitPoint.FormattingEnabled = true;
            this.m_comboBoxMUnitPoint.Location = new System.Drawing.Point(287, 30);
            this.m_comboBoxMUnitPoint.Name = "m_comboBoxMUnitPoint";
            this.m_comboBoxMUnitPoint.Size = new System.Drawing.Size(59, 20);
            this.m_comboBoxMUnitPoint.TabIndex = 5;
            // 
            // m_checkBoxFindClosestRoute
            // 
            this.m_checkBoxFindClosestRoute.AutoSize = true;
            this.m_checkBoxFindClosestRoute.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxFindClosestRoute.Location = new System.Drawing.Point(125, 62);
            this.m_checkBoxFindClosestRoute.Name = "m_checkBoxFindClosestRoute";
            this.m_checkBoxFindClosestRoute.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxFindClosestRoute.TabIndex = 6;
            this.m_checkBoxFindClosestRoute.Text = "FindClosestRoute";
            this.m_checkBoxFindClosestRoute.UseVisualStyleBackColor = true;
            // 
            // m_textBoxSearchRadiusPoint
            // 
            this.m_textBoxSearchRadiusPoint.AcceptsReturn = true;
            this.m_textBoxSearchRadiusPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSearchRadiusPoint.DecimalDigits = 22;
            this.m_textBoxSearchRadiusPoint.DefaultText = "2";
            this.m_textBoxSearchRadiusPoint.Location = new System.Drawing.Point(134, 30);
            this.m_textBoxSearchRadiusPoint.MinValue = 0D;
            this.m_textBoxSearchRadiusPoint.Name = "m_textBoxSearchRadiusPoint";
            this.m_textBoxSearchRadiusPoint.Size = new System.Drawing.Size(142, 21);
            this.m_textBoxSearchRadiusPoint.TabIndex = 3;
            this.m_textBoxSearchRadiusPoint.Text = "40";
            this.m_textBoxSearchRadiusPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSearchRadiusPoint.Value = 40D;
            // 
            // m_checkBoxRetainAllFieldsPoint
            // 
            this.m_checkBoxRetainAllFieldsPoint.AutoSize = true;
            this.m_checkBoxRetainAllFieldsPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRetainAllFieldsPoint.Location = new System.Drawing.Point(9, 85);
            this.m_checkBoxRetainAllFieldsPoint.Name = "m_checkBoxRetainAllFieldsPoint";
            this.m_checkBoxRetainAllFieldsPoint.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxRetainAllFieldsPoint.TabIndex = 7;
            this.m_checkBoxRetainAllFieldsPoint.Text = "RetainAllFields";
            this.m_checkBoxRetainAllFieldsPoint.UseVisualStyleBackColor = true;
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDatasetName.ComboboxDatasource = null;
            this.m_textBoxResultDatasetName.Datasoruce = null;
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(136, 49);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(212, 21);
            this.m_textBoxResultDatasetName.TabIndex = 3;
            // 
            // m_textBoxResultRouteIDField
            // 
            this.m_textBoxResultRouteIDField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultRouteIDField.Location = new System.Drawing.Point(136, 76);
            this.m_textBoxResultRouteIDField.Name = "m_textBoxResultRouteIDField";
            this.m_textBoxResultRouteIDField.Size = new System.Drawing.Size(212, 21);
            this.m_textBoxResultRouteIDField.TabIndex = 5;
            // 
            // m_labelResultDatasetName
            // 
            this.m_labelResultDatasetName.AutoSize = true;
            this.m_labelResultDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasetName.Location = new System.Drawing.Point(11, 54);
            this.m_labelResultDatasetName.Name = "m_labelResultDatasetName";
            this.m_labelResultDatasetName.Size = new System.Drawing.Size(89, 12);
            this.m_labelResultDatasetName.TabIndex = 2;
            this.m_labelResultDatasetName.Text = "ResultDataset:";
            // 
            // m_labelResultRouteIDField
            // 
            this.m_labelResultRouteIDField.AutoSize = true;
            this.m_labelResultRouteIDField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultRouteIDField.Location = new System.Drawing.Point(11, 80);
            this.m_labelResultRouteIDField.Name = "m_labelResultRouteIDField";
            this.m_labelResultRouteIDField.Size = new System.Drawing.Size(83, 12);
            this.m_labelResultRouteIDField.TabIndex = 4;
            this.m_labelResultRouteIDField.Text = "RouteIDField:";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(11, 24);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_checkBoxCreateDistanceField
            // 
            this.m_checkBoxCreateDistanceField.AutoSize = true;
            this.m_checkBoxCreateDistanceField.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCreateDistanceField.Location = new System.Drawing.Point(9, 62);
            this.m_checkBoxCreateDistanceField.Name = "m_checkBoxCreateDistanceField";
            this.m_checkBoxCreateDistanceField.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxCreateDistanceField.TabIndex = 5;
            this.m_checkBoxCreateDistanceField.Text = "DistanceField";
            this.m_checkBoxCreateDistanceField.UseVisualStyleBackColor = true;
            // 
            // m_labelRouteDataRouteIDField
            // 
            this.m_labelRouteDataRouteIDField.AutoSize = true;
            this.m_labelRouteDataRouteIDField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRouteDataRouteIDField.Location = new System.Drawing.Point(10, 75);
            this.m_labelRouteDataRouteIDField.Name = "m_labelRouteDataRouteIDField";
            this.m_labelRouteDataRouteIDField.Size = new System.Drawing.Size(83, 12);
            this.m_labelRouteDataRouteIDField.TabIndex = 4;
            this.m_labelRouteDataRouteIDField.Text = "RouteIDField:";
            // 
            // m_comboBoxRouteIDField
            // 
            this.m_comboBoxRouteIDField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRouteIDField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRouteIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRouteIDField.FormattingEnabled = true;
            this.m_comboBoxRouteIDField.Location = new System.Drawing.Point(136, 71);
            this.m_comboBoxRouteIDField.Name = "m_comboBoxRouteIDField";
            this.m_comboBoxRouteIDField.Size = new System.Drawing.Size(212, 20);
            this.m_comboBoxRouteIDField.TabIndex = 5;
            this.m_comboBoxRouteIDField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRouteIDField_SelectedIndexChanged);
            // 
            // m_groupBoxRouteData
            // 
            this.m_groupBoxRouteData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxRouteData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRouteData.Controls.Add(this.m_comboBoxRouteIDField);
            this.m_groupBoxRouteData.Controls.Add(this.m_labelRouteDataRouteIDField);
            this.m_groupBoxRouteData.Controls.Add(this.m_labelRouteDataset);
            this.m_groupBoxRouteData.Controls.Add(this.m_labelRouteDatasource);
            this.m_groupBoxRouteData.Controls.Add(this.m_comboBoxRouteDataset);
            this.m_groupBoxRouteData.Controls.Add(this.m_comboBoxRouteDatasource);
            this.m_groupBoxRouteData.Location = new System.Drawing.Point(14, 81);
            this.m_groupBoxRouteData.Name = "m_groupBoxRouteData";
            this.m_groupBoxRouteData.Size = new System.Drawing.Size(356, 102);
            this.m_groupBoxRouteData.TabIndex = 1;
            this.m_groupBoxRouteData.TabStop = false;
            this.m_groupBoxRouteData.Text = "RouteData";
            // 
            // m_labelRouteDataset
            // 
            this.m_labelRouteDataset.AutoSize = true;
            this.m_labelRouteDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRouteDataset.Location = new System.Drawing.Point(10, 48);
            this.m_labelRouteDataset.Name = "m_labelRouteDataset";
            this.m_labelRouteDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelRouteDataset.TabIndex = 2;
            this.m_labelRouteDataset.Text = "Dataset:";
            // 
            // m_labelRouteDatasource
            // 
            this.m_labelRouteDatasource.AutoSize = true;
            this.m_labelRouteDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRouteDatasource.Location = new System.Drawing.Point(10, 20);
            this.m_labelRouteDatasource.Name = "m_labelRouteDatasource";
            this.m_labelRouteDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelRouteDatasource.TabIndex = 0;
            this.m_labelRouteDatasource.Text = "Datasource:";
            // 
            // m_comboBoxRouteDataset
            // 
            this.m_comboBoxRouteDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRouteDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRouteDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxRouteDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRouteDataset.FormattingEnabled = true;
            this.m_comboBoxRouteDataset.IsFirstItemEmpty = false;
            this.m_comboBoxRouteDataset.Location = new System.Drawing.Point(136, 43);
            this.m_comboBoxRouteDataset.Name = "m_comboBoxRouteDataset";
            this.m_comboBoxRouteDataset.Size = new System.Drawing.Size(212, 22);
            this.m_comboBoxRouteDataset.TabIndex = 3;
            // 
            // m_comboBoxRouteDatasource
            // 
            this.m_comboBoxRouteDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRouteDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRouteDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxRouteDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRouteDatasource.FormattingEnabled = true;
            this.m_comboBoxRouteDatasource.Location = new System.Drawing.Point(136, 15);
            this.m_comboBoxRouteDatasource.Name = "m_comboBoxRouteDatasource";
            this.m_comboBoxRouteDatasource.Size = new System.Drawing.Size(212, 22);
            this.m_comboBoxRouteDatasource.TabIndex = 1;
            // 
            // m_panelPoint
            // 
            this.m_panelPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_panelPoint.Controls.Add(this.m_comboBoxMUnitPoint);
            this.m_panelPoint.Controls.Add(this.m_checkBoxFindClosestRoute);
            this.m_panelPoint.Controls.Add(this.m_textBoxSearchRadiusPoint);
            this.m_panelPoint.Controls.Add(this.m_checkBoxRetainAllFieldsPoint);
            this.m_panelPoint.Controls.Add(this.m_textBoxMeasureField);
            this.m_panelPoint.Controls.Add(this.m_checkBoxCreateDistanceField);
            this.m_panelPoint.Controls.Add(this.m_labelMeasureField);
            this.m_panelPoint.Controls.Add(this.m_labelSearchRadiusPoint);
            this.m_panelPoint.Location = new System.Drawing.Point(2, 101);
            this.m_panelPoint.Name = "m_panelPoint";
            this.m_panelPoint.Size = new System.Drawing.Size(351, 106);
            this.m_panelPoint.TabIndex = 6;
            // 
            // m_textBoxMeasureField
            // 
            this.m_textBoxMeasureField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMeasureField.Location = new System.Drawing.Point(134, 2);
            this.m_textBoxMeasureField.Name = "m_textBoxMeasureField";
            this.m_textBoxMeasureField.Size = new System.Drawing.Size(212, 21);
            this.m_textBoxMeasureField.TabIndex = 1;
            // 
            // m_labelMeasureField
            // 
            this.m_labelMeasureField.AutoSize = true;
            this.m_labelMeasureField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMeasureField.Location = new System.Drawing.Point(9, 8);
            this.m_labelMeasureField.Name = "m_labelMeasureField";
            this.m_labelMeasureField.Size = new System.Drawing.Size(83, 12);
            this.m_labelMeasureField.TabIndex = 0;
            this.m_labelMeasureField.Text = "MeasureField:";
            // 
            // m_labelSearchRadiusPoint
            // 
            this.m_labelSearchRadiusPoint.AutoSize = true;
            this.m_labelSearchRadiusPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSearchRadiusPoint.Location = new System.Drawing.Point(9, 36);
            this.m_labelSearchRadiusPoint.Name = "m_labelSearchRadiusPoint";
            this.m_labelSearchRadiusPoint.Size = new System.Drawing.Size(83, 12);
            this.m_labelSearchRadiusPoint.TabIndex = 2;
            this.m_labelSearchRadiusPoint.Text = "SearchRadius:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(136, 21);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(212, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            // 
            // m_groupBoxSetting
            // 
            this.m_groupBoxSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetting.Controls.Add(this.m_panelPoint);
            this.m_groupBoxSetting.Controls.Add(this.m_textBoxResultDatasetName);
            this.m_groupBoxSetting.Controls.Add(this.m_panelLine);
            this.m_groupBoxSetting.Controls.Add(this.m_textBoxResultRouteIDField);
            this.m_groupBoxSetting.Controls.Add(this.m_labelResultDatasetName);
            this.m_groupBoxSetting.Controls.Add(this.m_labelResultRouteIDField);
            this.m_groupBoxSetting.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxSetting.Location = new System.Drawing.Point(12, 191);
            this.m_groupBoxSetting.Name = "m_groupBoxSetting";
            this.m_groupBoxSetting.Size = new System.Drawing.Size(358, 217);
            this.m_groupBoxSetting.TabIndex = 2;
            this.m_groupBoxSetting.TabStop = false;
            this.m_groupBoxSetting.Text = "Setting";
            // 
            // ControlProcessGenerateEventTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxEventData);
            this.Controls.Add(this.m_groupBoxRouteData);
            this.Controls.Add(this.m_groupBoxSetting);
            this.Name = "ControlProcessGenerateEventTable";
            this.Size = new System.Drawing.Size(383, 416);
            this.Load += new System.EventHandler(this._FormGenerateEventTable_Load);
            this.m_groupBoxEventData.ResumeLayout(false);
            this.m_groupBoxEventData.PerformLayout();
            this.m_panelLine.ResumeLayout(false);
            this.m_panelLine.PerformLayout();
            this.m_groupBoxRouteData.ResumeLayout(false);
            this.m_groupBoxRouteData.PerformLayout();
            this.m_panelPoint.ResumeLayout(false);
            this.m_panelPoint.PerformLayout();
            this.m_groupBoxSetting.ResumeLayout(false);
            this.m_groupBoxSetting.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region 成员变量
        /// <summary>
        /// Default output field names shown in the text boxes and used as the first captions of the
        /// output field parameters.
        /// </summary>
        private const string m_routeIDField = "RouteID";
        private const string m_measureField = "PointM";
        private const string m_measureStartField = "FromM";
        private const string m_measureEndField = "ToM";

        /// <summary>
        /// Node parameters linking this node to others in the process flow; the first five are
        /// inputs and the rest outputs, all created in InitializeParameters.
        /// </summary>
        private NodeParameter m_sourceEventDatasource;
        private NodeParameter m_sourceEventDataset;
        private NodeParameter m_sourceRouteDatasource;
        private NodeParameter m_sourceRouteDataset;
        private NodeParameter m_sourceRouteIDField;
        private NodeParameter m_resultTableDatasource;
        private NodeParameter m_resultTableDataset;
        private NodeParameter m_resultRouteIDField;
        private NodeParameter m_resultMFrom;
        private NodeParameter m_resultMTo;
        private NodeParameter m_resultMessureField;

        /// <summary>
        /// Dataset type lists set in Initialize; the combos receive their own type arrays in the
        /// constructor.
        /// </summary>
        private List<DatasetType> m_eventDatasetTypes;
        private List<DatasetType> m_routeDatasetTypes;
        /// <summary>
        /// Collects every analysis setting as handlers commit them; Execute passes it to
        /// GenerateEventTable together with the route dataset.
        /// </summary>
        private GenerateEventTableParameter m_param;

        /// <summary>
        /// Fallback for blank result names in GetAvailableDatasetName, set in Initialize.
        /// </summary>
        private string m_defaultDatasetName;
        /// <summary>
        /// Holds the field-name error icons; the Validated handlers read its text to decide between
        /// committing and reverting.
        /// </summary>
        private ErrorProvider m_errorProvider;
        private IContainer components = null;
        private UIComboBox m_comboBoxMUnitLine;
        private UIGroupBox m_groupBoxEventData;
        private UILabel m_labelEventDataset;
        private UILabel m_labelEventDatasource;
        private ComboBoxDataset m_comboBoxEventDataset;
        private ComboBoxDatasource m_comboBoxEventDatasource;
        private UIPanel m_panelLine;
        private TextBoxNumeric m_textBoxSearchRadiusLine;
        private UITextBox m_textBoxMeasureEndField;
        private UICheckBox m_checkBoxRetainAllFieldsLine;
        private UILabel m_labelMeasureStartField;
        private UITextBox m_textBoxMeasureStartField;
        private UILabel m_labelSearchRadiusLine;
        private UILabel m_labelMeasureEndField;
        private UIComboBox m_comboBoxMUnitPoint;
        private UICheckBox m_checkBoxFindClosestRoute;
        private TextBoxNumeric m_textBoxSearchRadiusPoint;
        private UICheckBox m_checkBoxRetainAllFieldsPoint;
        private TextBoxDatasetName m_textBoxResultDatasetName;
        private UITextBox m_textBoxResultRouteIDField;
        private UILabel m_labelResultDatasetName;
        private UILabel m_labelResultRouteIDField;
        private UILabel m_labelResultDatasource;
        private UICheckBox m_checkBoxCreateDistanceField;
        private UILabel m_labelRouteDataRouteIDField;
        private ComboBoxRouteIDField m_comboBoxRouteIDField;
        private UIGroupBox m_groupBoxRouteData;
        private UILabel m_labelRouteDataset;
        private UILabel m_labelRouteDatasource;
        private ComboBoxDataset m_comboBoxRouteDataset;
        private ComboBoxDatasource m_comboBoxRouteDatasource;
        private UIPanel m_panelPoint;
        private UITextBox m_textBoxMeasureField;
        private UILabel m_labelMeasureField;
        private UILabel m_labelSearchRadiusPoint;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        private UIGroupBox m_groupBoxSetting;
        #endregion
    }
}
