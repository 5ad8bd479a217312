/*
 * Holds the state and helpers of the generate-routes process control. Five NodeParameter fields
 * connect it to the process flow. They are created and registered with the process manager when
 * Process is assigned, and the event handlers then keep them in step with the combos. IsReady
 * checks that the controls for the chosen generate type hold valid selections. Datasource and
 * dataset add/remove notifications keep the combos in sync, and GetLineSourceDataset falls back to
 * a dataset passed from an upstream node when no line dataset is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using Analyst = SuperMap.Analyst.SpatialAnalyst;
namespace SuperMap.Desktop
{
    internal partial class ControlProcessGenerateRoutes : ControlProcessBase
    {
        /// <summary>
        /// These node parameters stay null until the Process setter calls InitializeParameters.
        /// </summary>
        private NodeParameter m_sourceLineDatasource = null;//输入（Line）数据源
        private NodeParameter m_sourceLineDataset = null;//输入（Line）数据集
        private NodeParameter m_resultRouteDatasource = null;//输出数据源
        private NodeParameter m_resultRouteDataset = null;//输出数据集
        private NodeParameter m_resultRouteIDFiled = null;//输出路由属性字段

        /// <summary>
        /// These are the last chosen point route ID and measure field names. They let a choice
        /// survive switching to another point dataset with the same fields, and they are restored
        /// after a run. An empty string means no remembered field.
        /// </summary>
        private string m_pointRouteIDField = "";//路由属性字段
        private string m_pointMeasureField = "";//度量字段
        private Point m_resultLocation;

        /// <summary>
        /// m_originalControlSize and m_resultLocation capture the designer size and the route group
        /// box position right after InitializeComponent, before the generate-type handler moves
        /// anything. The dataset combos are restricted to line and point datasets.
        /// </summary>
        public ControlProcessGenerateRoutes()
        {
            InitializeComponent();
            m_originalControlSize = this.Size;
            m_resultLocation = this.m_groupBoxRouteDataset.Location;
            this.m_comboBoxLineDataset.DatasetTypes = new DatasetType[] { DatasetType.Line };
            this.m_comboBoxPointDataset.DatasetTypes = new DatasetType[] { DatasetType.Point };
        }

        public override void TransferParas(IProcess PreProcessNode)
        {
        }

        /// <summary>
        /// These accessors return the node parameter objects themselves, which are null until
        /// Process has been assigned.
        /// </summary>
        public NodeParameter SourceLineDatasource
        {
            get { return m_sourceLineDatasource; }
            set { m_sourceLineDatasource = value; }
        }

        public NodeParameter SourceLineDataset
        {
            get { return m_sourceLineDataset; }
            set { m_sourceLineDataset = value; }
        }

        public NodeParameter ResultRouteDatasource
        {
            get { return m_resultRouteDatasource; }
            set { m_resultRouteDatasource = value; }
        }

        public NodeParameter ResultRouteDataset
        {
            get { return m_resultRouteDataset; }
            set { m_resultRouteDataset = value; }
        }

        public NodeParameter ResultRouteIDFiled
        {
            get { return m_resultRouteIDFiled; }
            set { m_resultRouteIDFiled = value; }
        }

        /// <summary>
        /// 是否满足执行条件
        /// </summary>
        public override bool IsReady
        {
            get
            {
                // FunctionRun is reported on every read of IsReady, not once per run.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GenerateRoutes);
                bool isReady = true;
                try
                {
                    // Each datasource and dataset check applies only to an enabled combo. The
                    // point combos sit inside m_groupBoxPointDataset, so they read as disabled for
                    // every type except ByPoint. A non-empty error on the error field or on the
                    // output name also blocks execution.
                    if ((this.m_comboBoxLineDatasource.Enabled && this.m_comboBoxLineDatasource.SelectedDatasource == null)
                        || (this.m_comboBoxPointDatasource.Enabled && this.m_comboBoxPointDatasource.SelectedDatasource == null)
                        || (this.m_comboBoxRouteDatasource.Enabled && this.m_comboBoxRouteDatasource.SelectedDatasource == null)
                        || (this.m_comboBoxLineDataset.Enabled && this.m_comboBoxLineDataset.SelectedDataset == null)
                        || (this.m_comboBoxPointDataset.Enabled && this.m_comboBoxPointDataset.SelectedDataset == null)
                        || !string.IsNullOrEmpty(this.m_errorProviderErrorInfoField.GetError(this.m_comboBoxErrInfoField))
                        || !this.m_errorProviderDatasetName.GetError(this.m_textBoxRouteDataset).Equals(string.Empty))
                    {
                        isReady = false;
                    }
                    switch ((GenerateType)(this.m_comboBoxGererateType.SelectedItem as ComboBoxItem).Data)
                    {
                        case GenerateType.ByPoint:
                            // ByPoint additionally needs a point dataset and point route ID and
                            // measure fields listed, and no error in the ratio or tolerance boxes.
                            if (this.m_comboBoxPointDataset.Items.Count <= 0
                                || this.m_comboBoxPointRouteIDField.Items.Count <= 0
                                || this.m_comboBoxPointMeasureField.Items.Count <= 0
                                || this.m_textBoxRatio.CurrentErrorType != TextBoxNumeric.ErrorType.None
                                || this.m_textBoxTolerance.CurrentErrorType != TextBoxNumeric.ErrorType.None)
                            {
                                isReady = false;
                            }
                            break;
                        case GenerateType.ByDoubleFields:
                            // The field-based types need their measure combos filled: both start
                            // and end for double fields, only end for single field. ByLength adds
                            // no check.
                            if (this.m_comboBoxStartField.Items.Count <= 0 || this.m_comboBoxEndField.Items.Count <= 0)
                            {
                                isReady = false;
                            }
                            break;
                        case GenerateType.BySingleField:
                            if (this.m_comboBoxEndField.Items.Count <= 0)
                            {
                                isReady = false;
                            }
                            break;
                        default:
                            break;
                    }
                }
                catch
                {
                }
                // Any exception, including a null SelectedItem in the type combo, is swallowed.
                // isReady then keeps whatever value it had when the exception occurred.
                return isReady;
            }
        }

        public override IProcess Process
        {
            get { return m_process; }
            set
            {
                // Every assignment creates and registers a fresh set of node parameters for the
                // new process.
                m_process = value;
                InitializeParameters();
            }
        }

        /// <summary>
        /// 初始化参数容器
        /// </summary>
        private void InitializeParameters()
        {
            // Each parameter takes the container's next available ID and is tied to this process
            // node before registration. The line dataset parameter gets no value here; the line
            // dataset handler fills it later.
            m_sourceLineDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            m_sourceLineDatasource.IsInput = true;
            m_sourceLineDatasource.ProcessNode = m_process;
            m_sourceLineDatasource.Type = ParameterType.InputDatasource;
            m_sourceLineDatasource.Value = this.m_comboBoxLineDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(m_sourceLineDatasource);

            m_sourceLineDataset = new NodeParameter(m_processContainer.AvailableParaID);
            m_sourceLineDataset.IsInput = true;
            m_sourceLineDataset.ProcessNode = m_process;
            m_sourceLineDataset.Type = ParameterType.InputDataset;
            Application.ActiveApplication.ProcessManager.AddParameter(m_sourceLineDataset);

            // The output datasource parameter is marked IsOutput and takes the route combo's
            // selection.
            m_resultRouteDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            m_resultRouteDatasource.IsOutput = true;
            m_resultRouteDatasource.ProcessNode = m_process;
            m_resultRouteDatasource.Type = ParameterType.InputDatasource;
            m_resultRouteDatasource.Value = this.m_comboBoxRouteDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(m_resultRouteDatasource);
            // The route name box is pointed at the same datasource, so its name checks run against
            // the output target.
            this.m_textBoxRouteDataset.Datasoruce = this.m_comboBoxRouteDatasource.SelectedDatasource;

            m_resultRouteDataset = new NodeParameter(m_processContainer.AvailableParaID);
            m_resultRouteDataset.IsOutput = true;
            m_resultRouteDataset.ProcessNode = m_process;
            m_resultRouteDataset.Type = ParameterType.InputDataset;
            Application.ActiveApplication.ProcessManager.AddParameter(m_resultRouteDataset);

            // The route ID field is passed on as a String parameter, with the field name as both
            // value and caption.
            m_resultRouteIDFiled = new NodeParameter(m_processContainer.AvailableParaID);
            m_resultRouteIDFiled.IsOutput = true;
            m_resultRouteIDFiled.ProcessNode = m_process;
            m_resultRouteIDFiled.Type = ParameterType.String;
            m_resultRouteIDFiled.Value = this.m_comboBoxLineRouteField.SelectedRouteIDField;
            m_resultRouteIDFiled.Caption = this.m_comboBoxLineRouteField.SelectedRouteIDField;
            Application.ActiveApplication.ProcessManager.AddParameter(m_resultRouteIDFiled);
        }

        /// <summary>
        /// 初始化界面资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Texts come from resource strings and replace the designer's placeholder texts.
                // The datasource and dataset labels share the same strings across all three
                // groups.
                this.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateRoutes;

                //输入（LineDataset）
                this.m_groupBoxLineDataset.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateRoutes_LineDataset;
                this.m_labelLineDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                this.m_labelLineDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_labelLineRouteIDField.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_Label_RouteIDField;
                this.m_labelStartField.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_Label_StartField;
                this.m_labelEndField.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_Label_EndField;

                //高级参数
                this.m_groupBoxOtherParameter.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateRoutes_OtherParameter;
                this.m_labelGenerateType.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateType;
                this.m_labelMeasureOffset.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateRoutes_MeasureOffset;
                this.m_labelRatio.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateRoutes_Ratio;
                this.m_checkBoxIgnoringGaps.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateRoutes_IgnoringGaps;

                //输入（PointDataset）
                this.m_groupBoxPointDataset.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateRoutes_PointDataset;
                this.m_labelPointDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                this.m_labelPointDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_labelPointRouteIDField.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_Label_RouteIDField;
                this.m_labelPointMeasureField.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateRoutes_MeasureField;
                this.m_labelErrInfoField.Text = SuperMap.Desktop.Properties.LinearReferencingResources.String_Label_ErrorInfoField;
                this.m_labelTolerance.Text = SuperMap.Desktop.Properties.Resources.String_Label_Tolerance;

                //输出（路由数据集）
                this.m_groupBoxRouteDataset.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_ResultData;
                this.m_labelRouteDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                this.m_labelRouteDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;

                //初始化参数
                this.m_textBoxRatio.MinValue = 0;
                // The ratio defaults to 1 with a minimum of 0, and gaps are ignored by default.
                // This runs on load, before any user input.
                this.m_textBoxRatio.Value = 1;
                this.m_checkBoxIgnoringGaps.Checked = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeGenerateType(SuperMap.Desktop.UI.UIComboBox comboBox)
        {
            try
            {
                // Items are added in a fixed order, so SelectedIndex 3 is ByPoint, the default.
                // Reordering the items changes which type index 3 selects. Setting the index fires
                // the type handler that lays out the panels. Any exception is swallowed.
                comboBox.Items.Clear();
                comboBox.Items.Add(new ComboBoxItem() { Data = GenerateType.ByLength, Name = SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateType_ByLength });
                comboBox.Items.Add(new ComboBoxItem() { Data = GenerateType.BySingleField, Name = SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateType_BySingleField });
                comboBox.Items.Add(new ComboBoxItem() { Data = GenerateType.ByDoubleFields, Name = SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateType_ByDoubleFields });
                comboBox.Items.Add(new ComboBoxItem() { Data = GenerateType.ByPoint, Name = SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateType_ByPoint });
                comboBox.SelectedIndex = 3;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化结果数据集名称UITextBox控件
        /// </summary>
        private void InitializeRouteDatasetName()
        {
            try
            {
                if (this.m_comboBoxRouteDatasource.SelectedDatasource != null)
                {
                    // The box receives an available name derived from Routes, while
                    // m_defaultResultName keeps the base name Routes.
                    this.m_textBoxRouteDataset.Text = this.m_comboBoxRouteDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName("Routes");
                    this.m_defaultResultName = "Routes";
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化错误信息字段
        /// </summary>
        private void InitializeErrInfoField()
        {
            try
            {
                // The list order is: an empty entry first, which Execute treats as no error field;
                // then an available new field name based on Error; then every existing Char, Text
                // or WText field. With no point datasets the list stays empty.
                this.m_comboBoxErrInfoField.Items.Clear();
                if (this.m_comboBoxPointDataset.Items != null && this.m_comboBoxPointDataset.Items.Count > 0)
                {
                    DatasetVector dataset = this.m_comboBoxPointDataset.SelectedDataset as DatasetVector;
                    this.m_comboBoxErrInfoField.Items.Add("");
                    this.m_comboBoxErrInfoField.Items.Add(dataset.GetAvailableFieldName("Error"));
                    foreach (FieldInfo item in dataset.FieldInfos)
                    {
                        if (item.Type == FieldType.Char || item.Type == FieldType.Text || item.Type == FieldType.WText)
                        {
                            this.m_comboBoxErrInfoField.Items.Add(item.Name);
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
        /// 检查数据集名称有效性
        /// </summary>
        private void CheckDatasetNameEnabled()
        {
            try
            {
                // This sets the error that IsReady reads. With no output datasource selected the
                // lookup throws, only the message is written, and the previous error state stays.
                Datasets datasets = this.m_comboBoxRouteDatasource.SelectedDatasource.Datasets;
                if (!datasets.IsAvailableDatasetName(this.m_textBoxRouteDataset.Text))
                {
                    this.m_errorProviderDatasetName.SetIconAlignment(this.m_textBoxRouteDataset, ErrorIconAlignment.MiddleLeft);
                    this.m_errorProviderDatasetName.SetError(this.m_textBoxRouteDataset, SuperMap.Desktop.Properties.LinearReferencingResources.String_ResultDatasetName_Illegal);
                }
                else
                {
                    this.m_errorProviderDatasetName.Clear();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message);
            }
        }

        /// <summary>
        /// 设置默认容差
        /// </summary>
        /// <returns></returns>
        private double GetDefauleTolerance(DatasetVector dataset)
        {
            // The default tolerance is the dataset's node snap tolerance, or 0 for a null dataset.
            // As a side effect the tolerance box is limited to 0 through 10000 times that value;
            // for example, a snap of 0.001 allows up to 10.
            double defauleTolerance = 0;
            try
            {
                if (dataset != null)
                {
                    defauleTolerance = _Toolkit.GetDefaultTolerance(dataset).NodeSnap;
                }
                this.m_textBoxTolerance.MinValue = 0;
                this.m_textBoxTolerance.MaxValue = 10000 * defauleTolerance;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return defauleTolerance;
        }

        /// <summary>
        /// 默认选中数据源
        /// </summary>
        private void SelectActiveDatasource()
        {
            try
            {
                // Each datasource combo falls back to its first item only when nothing is
                // selected. The dataset combos are then rebuilt from those selections, even if
                // handlers fired by the index changes already did so.
                if (this.m_comboBoxPointDatasource.SelectedDatasource == null && this.m_comboBoxPointDatasource.Items.Count > 0)
                {
                    this.m_comboBoxPointDatasource.SelectedIndex = 0;
                }
                if (this.m_comboBoxLineDatasource.SelectedDatasource == null && this.m_comboBoxLineDatasource.Items.Count > 0)
                {
                    this.m_comboBoxLineDatasource.SelectedIndex = 0;
                }
                if (this.m_comboBoxRouteDatasource.SelectedDatasource == null && this.m_comboBoxRouteDatasource.Items.Count > 0)
                {
                    this.m_comboBoxRouteDatasource.SelectedIndex = 0;
                }
                InitializeDataset(this.m_comboBoxLineDatasource.SelectedDatasource, DatasetType.Line, this.m_comboBoxLineDataset);
                InitializeDataset(this.m_comboBoxPointDatasource.SelectedDatasource, DatasetType.Point, this.m_comboBoxPointDataset);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 默认选中数据集
        /// </summary>
        private void SelectActiveDataset(ComboBoxDataset comboBox, DatasetType datasetType)
        {
            try
            {
                // The first active dataset of the requested type is selected. With no match the
                // combo keeps what InitializeDataset chose.
                if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                {
                    foreach (Dataset item in Application.ActiveDatasets)
                    {
                        if (item.Type == datasetType)
                        {
                            comboBox.SelectedDataset = item;
                            break;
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
        /// 选中ComboBoxDatasource时，相应对Dataset初始化
        /// </summary>
        private void InitializeDataset(Datasource datasource, DatasetType datasetType, ComboBoxDataset comboBox)
        {
            try
            {
                // The combo is cleared first, so a null datasource, which throws in the loop,
                // leaves it empty. Only datasets of the requested type are added, and the first
                // one is selected when any exist, which fires the combo's SelectedIndexChanged
                // handler.
                comboBox.Items.Clear();
                foreach (Dataset item in datasource.Datasets)
                {
                    if (item.Type == datasetType)
                    {
                        comboBox.Add(item);
                    }
                }
                if (comboBox.Items.Count > 0)
                {
                    comboBox.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
                
        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
            if (isAdd)
            {
                // A newly opened datasource is offered in all three datasource combos.
                this.m_comboBoxLineDatasource.Add(datasource);
                this.m_comboBoxPointDatasource.Add(datasource);
                this.m_comboBoxRouteDatasource.Add(datasource);
            }
            else
            {
                // When a removed datasource is selected in a combo, the dependent dataset combo or
                // name box is detached first; for the line input the dataset parameter is cleared
                // as well. If any of the three was selected, a Ready process drops to Unready, and
                // other states are kept.
                bool isClearTree = false;
                if (this.m_comboBoxLineDatasource.SelectedDatasource == datasource)
                {
                    this.m_comboBoxLineDataset.Datasource = null;
                    this.m_sourceLineDataset.Value = null;
                    isClearTree = true;
                }
                this.m_comboBoxLineDatasource.Remove(datasource);

                if (this.m_comboBoxPointDatasource.SelectedDatasource == datasource)
                {
                    this.m_comboBoxPointDataset.Datasource = null;
                    isClearTree = true;
                }
                this.m_comboBoxPointDatasource.Remove(datasource);

                if (this.m_comboBoxRouteDatasource.SelectedDatasource == datasource)
                {
                    this.m_textBoxRouteDataset.Datasoruce = null;
                    isClearTree = true;
                }

                if (isClearTree)
                {
                    this.Process.State = this.Process.State == State.Ready ? State.Unready : this.Process.State;
                }
                this.m_comboBoxRouteDatasource.Remove(datasource);
            }
        }

        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            try
            {
                // Added line datasets are looked up in the datasource selected in the line combo
                // box, and point datasets in the one selected in the point combo box.
                Datasource currentDatasource = m_comboBoxPointDatasource.SelectedDatasource;
                // Added datasets go into the line or point list only on a type match. On removal
                // the name is dropped from both dataset lists, which happens only when a point
                // datasource is selected. Afterwards the output name is revalidated, since the
                // change may affect whether that name is available.
                if (isAdd != false)
                {
                    Datasource lineDatasource = m_comboBoxLineDatasource.SelectedDatasource;
                    Dataset lineDataset = lineDatasource != null ? lineDatasource.Datasets[datasetName] : null;
                    if (lineDataset != null && lineDataset.Type == DatasetType.Line)
                    {
                        this.m_comboBoxLineDataset.Add(lineDataset);
                    }
                    Dataset dataset = currentDatasource != null ? currentDatasource.Datasets[datasetName] : null;
                    if (dataset != null && dataset.Type == DatasetType.Point)
                    {
                        this.m_comboBoxPointDataset.Add(dataset);
                    }
                }
                else if (currentDatasource != null && isAdd == false)
                {
                    this.m_comboBoxLineDataset.Remove(datasetName);
                    this.m_comboBoxPointDataset.Remove(datasetName);
                }
                CheckDatasetNameEnabled();
                this.m_textBoxRouteDataset.Datasoruce = m_comboBoxRouteDatasource.SelectedDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新源数据
        /// </summary>
        public override void UpdateSourceData()
        {
            try
            {
                // Each dataset combo is rebuilt from its datasource with AutoSelectActiveDataset
                // off, and the previous selection is set back, so refreshing does not jump to the
                // application's active dataset. The output name is then replaced by an available
                // one in case the current name has been taken.
                Dataset selectedDataset = this.m_comboBoxLineDataset.SelectedDataset;
                this.m_comboBoxLineDataset.AutoSelectActiveDataset = false;
                this.m_comboBoxLineDataset.Datasource = this.m_comboBoxLineDatasource.SelectedDatasource;
                this.m_comboBoxLineDataset.SelectedDataset = selectedDataset;

                selectedDataset = this.m_comboBoxPointDataset.SelectedDataset;
                this.m_comboBoxPointDataset.AutoSelectActiveDataset = false;
                this.m_comboBoxPointDataset.Datasource = this.m_comboBoxPointDatasource.SelectedDatasource;
                this.m_comboBoxPointDataset.SelectedDataset = selectedDataset;

                if (this.m_comboBoxRouteDatasource.SelectedDatasource != null)
                {
                    this.m_textBoxRouteDataset.Text = this.m_comboBoxRouteDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxRouteDataset.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取用户所选择的当前源数据集 “创建路由”功能中曲线数据源
        /// </summary>
        /// <returns></returns>
        private DatasetVector GetLineSourceDataset()
        {
            DatasetVector sourceLineDataset = null;
            // With a line dataset selected, the value copied into m_sourceLineDataset by the
            // dataset handler is used. Otherwise the parameter transferred to this node under the
            // same ID is looked up, and its value is used only if it is an InputDataset parameter
            // with a value. Null is returned when neither applies.
            if (m_comboBoxLineDataset.SelectedDataset != null)
            {
                sourceLineDataset = this.m_sourceLineDataset.Value as DatasetVector;
            }
            else
            {
                NodeParameter currentLineDatasetParameter = Application.ActiveApplication.ProcessManager.GetTransferParaByID(this.m_sourceLineDataset.ID);
                if (currentLineDatasetParameter != null && currentLineDatasetParameter.Type == ParameterType.InputDataset && currentLineDatasetParameter.Value != null)
                {
                    sourceLineDataset = currentLineDatasetParameter.Value as DatasetVector;
                }
            }
            return sourceLineDataset;
        }
    }
}
