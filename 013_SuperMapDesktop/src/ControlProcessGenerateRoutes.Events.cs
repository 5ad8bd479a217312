/*
 * Handles the events of the generate-routes control and runs the analysis. On load it fills the
 * datasource, dataset, generate-type and output-name controls. After that, selection changes
 * cascade from datasource to dataset to field combos, and each choice is copied into the
 * NodeParameter objects and the remembered point field names. The generate-type handler enables
 * the inputs that type uses and moves the output group box. Execute reads the controls into a
 * GenerateRoutesParameter and runs LinearReferencing.GenerateRoutes on the line dataset, with
 * progress forwarded from the Stepped event. It then records success or failure on the process
 * node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using Analyst = SuperMap.Analyst.SpatialAnalyst;

namespace SuperMap.Desktop
{
    internal partial class ControlProcessGenerateRoutes
    {
        /// <summary>
        /// Load order matters. Texts are localised first, then default datasources are chosen,
        /// which fills the dataset combos. Next come the active line and point datasets, then the
        /// generate type, whose handler lays out the panels. The output name and the error-field
        /// list come last because they read the selected output datasource and point dataset.
        /// </summary>
        private void _FormGenerateRoutes_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeResources();
                this.SelectActiveDatasource();
                //默认设置为当前线数据集
                this.SelectActiveDataset(this.m_comboBoxLineDataset, DatasetType.Line);
                //默认设置为当前点数据集
                this.SelectActiveDataset(this.m_comboBoxPointDataset, DatasetType.Point);
                // Setting the selected type inside InitializeGenerateType fires
                // m_comboBoxGererateType_SelectedIndexChanged, so the layout for the default type
                // is applied during load.
                InitializeGenerateType(this.m_comboBoxGererateType);
                InitializeRouteDatasetName();
                InitializeErrInfoField();
                // The line route field handler is attached only after all the initial selections.
                // Selection changes made while loading therefore never reach it.
                this.m_comboBoxLineRouteField.SelectedIndexChanged += new EventHandler(m_comboBoxLineRouteField_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                // A failure at any step skips the remaining load steps, and only the stack trace
                // is written to the output window.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 执行操作
        /// </summary>
        protected override void Execute()
        {
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.GenerateRoutes);
            // isRefreshControl stays true unless the user declines to remove an open layer. The
            // finally block uses it to choose between the normal wrap-up and resetting the process
            // state.
            bool isRefreshControl = true;
            string info = string.Empty;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Subscribing before the analysis lets LinearReferencing_Stepped forward progress.
                // The wrap-up in finally unsubscribes with a new delegate, which removes this one
                // because delegates compare by target and method.
                LinearReferencing.Stepped += new SteppedEventHandler(LinearReferencing_Stepped);
                GenerateRoutesParameter parameter = new GenerateRoutesParameter();
                // The selected item's Data holds the GenerateType stored by
                // InitializeGenerateType. A null SelectedItem throws here and is handled by the
                // catch below.
                switch ((GenerateType)(this.m_comboBoxGererateType.SelectedItem as ComboBoxItem).Data)
                {
                    // By point: measures come from the chosen point dataset and its route ID and
                    // measure fields. Tolerance and error field are passed only when their boxes
                    // hold text; otherwise the parameter keeps its own values.
                    case GenerateType.ByPoint:
                        parameter.DatasetPoint = this.m_comboBoxPointDataset.SelectedDataset as DatasetVector;
                        parameter.LineRouteIDField = this.m_comboBoxLineRouteField.Text;
                        parameter.PointRouteIDField = this.m_comboBoxPointRouteIDField.Text;
                        parameter.MeasureField = this.m_comboBoxPointMeasureField.Text;
                        if (!string.IsNullOrEmpty(this.m_textBoxTolerance.Text))
                        {
                            parameter.Tolerance = this.m_textBoxTolerance.Value;
                        }
                        if (!string.IsNullOrEmpty(this.m_comboBoxErrInfoField.Text))
                        {
                            parameter.ErrorInfoField = this.m_comboBoxErrInfoField.Text;
                        }

                        // Every open map window is scanned for a layer showing the selected point
                        // dataset. If the user agrees, that layer is removed. If the user
                        // declines, Execute ends without running the analysis and reports the
                        // function as failed.
                        for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                        {
                            if (Application.ActiveApplication.MainForm.FormManager[i] is IFormMap)
                            {
                                List<Layer> layers = CommonToolkit.MapWrap.GetLayers((Application.ActiveApplication.MainForm.FormManager[i] as IFormMap).MapControl.Map);
                                foreach (Layer layer in layers)
                                {
                                    if (layer.Dataset == this.m_comboBoxPointDataset.SelectedDataset)
                                    {
                                        string message = string.Format(SuperMap.Desktop.Properties.LinearReferencingResources.String_OpenedDatasetInfo, this.m_comboBoxPointDataset.SelectedDataset.Name);
                                        if (MessageBox.Show(message, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            CommonToolkit.MapWrap.ReomveLayer((Application.ActiveApplication.MainForm.FormManager[i] as IFormMap).MapControl.Map, layer);
                                            // break leaves only this map's layer loop. The outer
                                            // for goes on to later map windows, so the same
                                            // dataset can prompt once per window.
                                            break;
                                        }
                                        else
                                        {
                                            isRefreshControl = false;
                                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.GenerateRoutes);
                                            // Returning inside try still runs finally, where
                                            // isRefreshControl being false sets the process state
                                            // back to Normal instead of doing the wrap-up.
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Double-field routes take start and end measures from two line fields.
                    // Single-field routes pass only the end field, which matches the type handler
                    // leaving just the end combo enabled.
                    case GenerateType.ByDoubleFields:
                        parameter.MeasureEndField = this.m_comboBoxEndField.Text;
                        parameter.MeasureStartField = this.m_comboBoxStartField.Text;
                        break;
                    case GenerateType.BySingleField:
                        parameter.MeasureEndField = this.m_comboBoxEndField.Text;
                        break;
                    // By length needs no extra fields and falls through to the common settings
                    // below.
                    default:
                        break;
                }
                // These settings apply to every type. The route ID field is set again here, so it
                // is filled even for types that skip the ByPoint branch.
                parameter.Type = (GenerateType)(this.m_comboBoxGererateType.SelectedItem as ComboBoxItem).Data;
                parameter.LineRouteIDField = this.m_comboBoxLineRouteField.Text;
                parameter.IgnoringGaps = this.m_checkBoxIgnoringGaps.Checked;
                parameter.OutputDatasource = m_comboBoxRouteDatasource.SelectedDatasource;
                // The output name is the datasource's available name for the text box value, not
                // the raw text.
                parameter.OutputDatasetName = m_comboBoxRouteDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxRouteDataset.Text);
                // Ratio and measure offset are set only when their boxes are non-empty; an empty
                // box leaves the parameter's own value.
                if (!string.IsNullOrEmpty(this.m_textBoxRatio.Text))
                {
                    parameter.Ratio = this.m_textBoxRatio.Value;
                }
                if (!string.IsNullOrEmpty(this.m_textBoxMeasureOffset.Text))
                {
                    parameter.MeasureOffset = this.m_textBoxMeasureOffset.Value;
                }

                DatasetVector resultDataset = null;
                {
                    // GetLineSourceDataset returns the combo selection or, when there is none, the
                    // dataset handed over by an upstream node.
                    DatasetVector inputDataset = GetLineSourceDataset();
                    resultDataset = LinearReferencing.GenerateRoutes(inputDataset, parameter);

                    // A null result counts as failure; exceptions from the analysis go to the
                    // catch block instead.
                    if (resultDataset != null)
                    {
                        // On success the output parameter receives the new dataset so later nodes
                        // can read it. The name box then moves on to the next available name,
                        // since the current one is now taken by the result.
                        m_resultRouteDataset.Value = resultDataset;
                        m_process.State = State.Success;
                        this.m_textBoxRouteDataset.Text = m_comboBoxRouteDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxRouteDataset.Text);
                        SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxRouteDatasource.SelectedDatasource);
                        // The field combos are set back to the remembered point route ID and
                        // measure fields and to the line route field used for this run.
                        this.m_comboBoxPointRouteIDField.SelectedItem = this.m_pointRouteIDField;
                        this.m_comboBoxPointMeasureField.SelectedItem = this.m_pointMeasureField;
                        this.m_comboBoxLineRouteField.SelectedItem = parameter.LineRouteIDField;
                        info = string.Format(SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateRoutesSuccess, this.m_comboBoxLineDataset.SelectedDataset.Name, resultDataset.Name);
                        Application.ActiveApplication.Output.Output(info);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.GenerateRoutes);
                    }
                    else
                    {
                        // Failure text is appended to ErrorText with +=, so messages from repeated
                        // runs build up.
                        m_process.State = State.Failed;
                        info = string.Format(SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateRoutesFailed, this.m_comboBoxLineDataset.SelectedDataset.Name);
                        Application.ActiveApplication.Output.Output(info);
                        m_process.ErrorText += info;
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.GenerateRoutes);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception marks the process failed. The failure text, with the exception
                // message in full-width parentheses, is appended to ErrorText, which is then
                // written as an error.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GenerateRoutes);
                m_process.State = State.Failed;
                info = string.Format(SuperMap.Desktop.Properties.LinearReferencingResources.String_GenerateRoutesFailed, this.m_comboBoxLineDataset.SelectedDataset.Name);
                m_process.ErrorText += info + "（" + ex.Message + "）";
                Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Error);
            }
            finally
            {
                // Normal wrap-up for both success and failure: the cursor is restored, the
                // progress handler dropped, the bar shown full and the process container
                // repainted.
                if (isRefreshControl)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    LinearReferencing.Stepped -= new SteppedEventHandler(LinearReferencing_Stepped);
                    m_process.ProgressValue = 100;
                    m_processContainer.Invalidate();
                }
                else
                {
                    m_process.State = State.Normal;
                }
            }
        }

        /// <summary>
        /// 进度
        /// </summary>
        private void LinearReferencing_Stepped(object sender, SteppedEventArgs e)
        {
            // The percent from the analysis is passed straight to the base class progress display.
            base.RefreshProgress(e.Percent);
        }

        /// <summary>
        /// 曲线数据集中的“数据源”控件的值发生变化后发生
        /// </summary>
        private void m_comboBoxLineDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebuilding the list selects the first line dataset when one exists, which fires
                // the dataset handler and refills the field combos. With no line datasets nothing
                // is selected, so the field combos are cleared here rather than keeping the
                // previous dataset's fields.
                InitializeDataset(m_comboBoxLineDatasource.SelectedDatasource, DatasetType.Line, this.m_comboBoxLineDataset);
                if (this.m_comboBoxLineDataset.Items == null || this.m_comboBoxLineDataset.Items.Count <= 0)
                {
                    this.m_comboBoxLineRouteField.Items.Clear();
                    this.m_comboBoxStartField.Items.Clear();
                    this.m_comboBoxEndField.Items.Clear();
                }
                // The input datasource node parameter follows the combo selection.
                m_sourceLineDatasource.Value = m_comboBoxLineDatasource.SelectedDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 曲线数据集中的“数据集”控件的值发生变化后发生
        /// </summary>
        private void m_comboBoxLineDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // AutoSetSelectedItem is turned off so the route field combo does not choose an
                // item by itself. The code below selects the first field when m_resultRouteIDFiled
                // holds no name, or the recorded name otherwise, which keeps the user's choice
                // across dataset changes.
                this.m_comboBoxLineRouteField.AutoSetSelectedItem = false;
                this.m_comboBoxLineRouteField.SourceDataset = this.m_comboBoxLineDataset.SelectedDataset as DatasetVector;
                if (m_resultRouteIDFiled.Value == null || m_resultRouteIDFiled.Value.ToString().Equals(string.Empty))
                {
                    this.m_comboBoxLineRouteField.SelectedIndex = 0; 
                }
                else
                {
                    this.m_comboBoxLineRouteField.SelectedItem = m_resultRouteIDFiled.Value.ToString();   
                }
                // The start and end measure combos list fields from the same line dataset.
                this.m_comboBoxStartField.SourceDataset = this.m_comboBoxLineDataset.SelectedDataset as DatasetVector;
                this.m_comboBoxEndField.SourceDataset = this.m_comboBoxLineDataset.SelectedDataset as DatasetVector;
                // The node parameters are updated last, so they hold the route field actually
                // selected after repopulation.
                m_sourceLineDataset.Value = this.m_comboBoxLineDataset.SelectedDataset;
                m_resultRouteIDFiled.Value = this.m_comboBoxLineRouteField.SelectedRouteIDField;
                m_resultRouteIDFiled.Caption = this.m_comboBoxLineRouteField.SelectedRouteIDField;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 生成类型变化后更改编辑状态
        /// </summary>
        private void m_comboBoxGererateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each type enables only the inputs it uses and resizes m_panelPointDtInfo to
                // place the output group box. For ByPoint with the designer sizes, the point group
                // box is 179 high, so the panel becomes 184. A panel at y 280 then puts the route
                // group box at 280 + 184 + 5 = 469.
                switch ((GenerateType)(this.m_comboBoxGererateType.SelectedItem as ComboBoxItem).Data)
                {
                    case GenerateType.ByPoint:
                        this.m_panelPointDtInfo.Size = new Size(this.m_panelPointDtInfo.Width, this.m_groupBoxPointDataset.Height + 5);
                        this.m_groupBoxRouteDataset.Location = new Point(this.m_panelPointDtInfo.Location.X, this.m_panelPointDtInfo.Location.Y + this.m_panelPointDtInfo.Height + 5);
                        this.m_groupBoxPointDataset.Enabled = true;
                        this.m_comboBoxStartField.Enabled = false;
                        this.m_labelStartField.Enabled = false;
                        this.m_comboBoxEndField.Enabled = false;
                        this.m_labelEndField.Enabled = false;
                        break;
                    case GenerateType.ByDoubleFields:
                        // The other types collapse the panel to zero height and put the route
                        // group box where the panel starts, which closes the gap.
                        this.m_panelPointDtInfo.Size = new Size(this.m_panelPointDtInfo.Width, 0);
                        this.m_groupBoxRouteDataset.Location = this.m_panelPointDtInfo.Location;
                        // Disabling the point group box makes its child combos report Enabled as
                        // false, and IsReady relies on that to skip the point checks.
                        this.m_groupBoxPointDataset.Enabled = false;
                        this.m_comboBoxStartField.Enabled = true;
                        this.m_labelStartField.Enabled = true;
                        this.m_comboBoxEndField.Enabled = true;
                        this.m_labelEndField.Enabled = true;
                        break;
                    case GenerateType.BySingleField:
                        this.m_panelPointDtInfo.Size = new Size(this.m_panelPointDtInfo.Width, 0);
                        this.m_groupBoxRouteDataset.Location = this.m_panelPointDtInfo.Location;
                        this.m_groupBoxPointDataset.Enabled = false;
                        this.m_comboBoxStartField.Enabled = false;
                        this.m_labelStartField.Enabled = false;
                        // Single field uses only the end measure field.
                        this.m_comboBoxEndField.Enabled = true;
                        this.m_labelEndField.Enabled = true;
                        break;
                    // By length uses no measure fields and no point inputs.
                    case GenerateType.ByLength:
                        this.m_panelPointDtInfo.Size = new Size(this.m_panelPointDtInfo.Width, 0);
                        this.m_groupBoxRouteDataset.Location = this.m_panelPointDtInfo.Location;
                        this.m_groupBoxPointDataset.Enabled = false;
                        this.m_comboBoxStartField.Enabled = false;
                        this.m_labelStartField.Enabled = false;
                        this.m_comboBoxEndField.Enabled = false;
                        this.m_labelEndField.Enabled = false;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 变化后初始化控件中项
        /// </summary>
        private void m_comboBoxPointDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This follows the same cascade as the line datasource. The point dataset list is
                // rebuilt, then the error field list is rebuilt from the new selection. The point
                // field combos are cleared when there is no point dataset, and the tolerance is
                // reset, which gives 0 when nothing is selected.
                InitializeDataset(m_comboBoxPointDatasource.SelectedDatasource, DatasetType.Point, this.m_comboBoxPointDataset);
                InitializeErrInfoField();
                if (this.m_comboBoxPointDataset.Items == null || this.m_comboBoxPointDataset.Items.Count <= 0)
                {
                    this.m_comboBoxPointRouteIDField.Items.Clear();
                    this.m_comboBoxPointMeasureField.Items.Clear();
                    this.m_comboBoxErrInfoField.Items.Clear();
                }
                this.m_textBoxTolerance.Value = GetDefauleTolerance(this.m_comboBoxPointDataset.SelectedDataset as DatasetVector);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 点数据集中的“数据集”控件的值发生变化后发生
        /// </summary>
        private void m_comboBoxPointDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The route field combo is refilled from the new dataset. The remembered
                // m_pointRouteIDField is reselected when the dataset has a field of that name;
                // otherwise the first field is chosen, and with no fields the remembered name is
                // cleared. Example: RouteID is remembered but the new dataset lacks it, so the
                // first listed field is selected.
                this.m_comboBoxPointRouteIDField.AutoSetSelectedItem = false;
                this.m_comboBoxPointRouteIDField.SourceDataset = this.m_comboBoxPointDataset.SelectedDataset as DatasetVector;

                //保存属性字段
                if (!string.IsNullOrEmpty(m_pointRouteIDField) && (this.m_comboBoxPointDataset.SelectedDataset as DatasetVector).FieldInfos.IndexOf(m_pointRouteIDField) >= 0)
                {
                    this.m_comboBoxPointRouteIDField.SelectedItem = m_pointRouteIDField;  
                }
                else if (this.m_comboBoxPointRouteIDField.Items.Count > 0)
                {
                    this.m_comboBoxPointRouteIDField.SelectedIndex = 0;
                }
                else
                {
                    m_pointRouteIDField = string.Empty;
                }
                //保存度量字段
                string pointMeasureField = this.m_pointMeasureField;
                // The remembered measure field was copied into a local just above. If refilling
                // this combo raises SelectedIndexChanged, its handler overwrites
                // m_pointMeasureField, and the local still holds the earlier choice for the check
                // below.
                this.m_comboBoxPointMeasureField.SourceDataset = this.m_comboBoxPointDataset.SelectedDataset as DatasetVector;
                if (!string.IsNullOrEmpty(pointMeasureField) && (this.m_comboBoxPointDataset.SelectedDataset as DatasetVector).FieldInfos.IndexOf(pointMeasureField) >= 0)
                {
                    this.m_comboBoxPointMeasureField.SelectedItem = pointMeasureField;
                }
                else if (this.m_comboBoxPointMeasureField.Items.Count > 0)
                {
                    this.m_comboBoxPointMeasureField.SelectedIndex = 0;
                }
                else
                {
                    this.m_pointMeasureField = string.Empty;
                }

                // The error field list and the tolerance depend on the dataset, so both are
                // rebuilt after the field combos.
                InitializeErrInfoField();
                this.m_textBoxTolerance.Value = GetDefauleTolerance(this.m_comboBoxPointDataset.SelectedDataset as DatasetVector);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 当目标路由数据集名称UITextBox中的Text发生变化时引发
        /// </summary>
        private void m_textBoxRouteDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Each edit revalidates the name against the output datasource and updates the
                // output parameter caption. Only edits made while the box has focus and has no
                // error become m_defaultResultName, so text set from code while the box is not
                // focused does not replace it.
                CheckDatasetNameEnabled();
                m_resultRouteDataset.Caption = this.m_textBoxRouteDataset.Text;
                if (m_textBoxRouteDataset.Focused && !m_textBoxRouteDataset.IsError)
                {
                    this.m_defaultResultName = this.m_textBoxRouteDataset.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message);
            }
        }

        /// <summary>
        /// 当数据路由集“数据源”控件的值发生变化后发生
        /// </summary>
        private void m_comboBoxRouteDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The name box validates against the datasource it holds, so it is repointed
                // before CheckDatasetNameEnabled runs. The designer wires this handler to the
                // combo's TextChanged event.
                this.m_textBoxRouteDataset.Datasoruce = this.m_comboBoxRouteDatasource.SelectedDatasource;
                CheckDatasetNameEnabled();
                m_resultRouteDatasource.Value = this.m_comboBoxRouteDatasource.SelectedDatasource;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxRatio_TextChanged(object sender, EventArgs e)
        {
        }

        private void m_textBoxTolerance_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 路由属性字段控件变化后保存属性字段
        /// </summary>
        private void m_comboBoxLineRouteField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parameters exist only after the Process setter has run InitializeParameters, hence
            // the null check.
            if (m_resultRouteIDFiled != null)
            {
                m_resultRouteIDFiled.Value = this.m_comboBoxLineRouteField.SelectedRouteIDField;
                m_resultRouteIDFiled.Caption = this.m_comboBoxLineRouteField.SelectedRouteIDField;
            }            
        }

        /// <summary>
        /// 点数据集中“属性字段”控件的值发生变化后发生
        /// </summary>
        private void m_comboBoxPointRouteIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The remembered name is reused when the point dataset changes and again after a
            // successful run.
            m_pointRouteIDField = this.m_comboBoxPointRouteIDField.SelectedRouteIDField;
        }

        /// <summary>
        /// 点数据集中的“度量字段”控件的值发生变化后发生
        /// </summary>
        private void m_comboBoxPointMeasureField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This name is kept for the same reason, so an equally named measure field is
            // reselected in the next point dataset.
            m_pointMeasureField = this.m_comboBoxPointMeasureField.SelectedMeasureField;
        }

        /// <summary>
        /// 错误信息字段发生改变后检测错误信息字段合法性
        /// </summary>
        private void m_comboBoxErrInfoField_TextChanged(object sender, EventArgs e)
        {
            // An existing field is accepted only when it is Char, Text or WText. A name not in the
            // dataset is accepted when it is empty or when the dataset reports it as an available
            // field name. Every other case sets an error, which makes IsReady return false.
            // Example: picking an integer field shows the error, while typing a new, unused name
            // clears it.
            if (this.m_comboBoxPointDataset.SelectedDataset != null)
            {
                DatasetVector dataset = this.m_comboBoxPointDataset.SelectedDataset as DatasetVector;
                if (dataset.FieldInfos.IndexOf(this.m_comboBoxErrInfoField.Text) >= 0)
                {
                    FieldInfo fieldInfo = dataset.FieldInfos[this.m_comboBoxErrInfoField.Text];                   
                    if (fieldInfo.Type == FieldType.Char || fieldInfo.Type == FieldType.Text || fieldInfo.Type == FieldType.WText)
                    {
                        this.m_errorProviderErrorInfoField.Clear();
                    }
                    else
                    {
                        this.m_errorProviderErrorInfoField.SetIconAlignment(this.m_comboBoxErrInfoField, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProviderErrorInfoField.SetError(this.m_comboBoxErrInfoField, SuperMap.Desktop.Properties.LinearReferencingResources.String_FieldName_Illegal);
                    }
                }
                else
                {
                    if (this.m_comboBoxErrInfoField.Text.Equals(string.Empty) || dataset.IsAvailableFieldName(this.m_comboBoxErrInfoField.Text))
                    {
                        this.m_errorProviderErrorInfoField.Clear();
                    }
                    else
                    {
                        this.m_errorProviderErrorInfoField.SetIconAlignment(this.m_comboBoxErrInfoField, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProviderErrorInfoField.SetError(this.m_comboBoxErrInfoField, SuperMap.Desktop.Properties.LinearReferencingResources.String_FieldName_Illegal);
                    }
                }
            }
        }
    }
}
