/*
 * Runs a dissolve of a line, region or 3D line vector dataset as a modal dialog. The user picks a
 * source dataset, a mode, a tolerance, an SQL filter, a null-value option, dissolve fields,
 * statistic fields and a result datasource and name. Selection handlers cascade: choosing a source
 * datasource rebuilds the dataset list, and choosing a dataset resets the tolerance and refills
 * both field grids; choosing a result datasource renames the result to a free name. The OK button
 * is recomputed from three conditions: the result name is valid, a source dataset is selected and
 * at least one dissolve field is checked. On OK, Dissolve runs inside a progress form and calls
 * the 2D or 3D generalization API, while the Stepped handlers forward progress and pass
 * cancellation back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using SuperMap.Realspace.SpatialAnalyst;
using DataProcess = SuperMap.Desktop.Properties.DataProcessResources;
using DesktopType = SuperMap.Desktop.LicenseType;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Keeps the last seen selections in the m_current fields so the combo-box handlers can tell a
    /// real change from a repeated selection of the same object.
    /// </summary>
    internal class _FormDissolve : SuperMap.Desktop.UI.UIForm
    {
        #region 字段
        /// <summary>
        /// Source datasource the dataset list was last built from; it is compared by reference so
        /// that reselecting the same datasource does not rebuild the list.
        /// </summary>
        private Datasource m_currentDissolveDatasource;
        /// <summary>
        /// Result datasource the result name was last checked against; a change triggers
        /// InitializeResultDataset.
        /// </summary>
        private Datasource m_currentResultDatasource;
        /// <summary>
        /// Dataset whose fields fill both grids; it is null when the chosen datasource holds no
        /// line, region or 3D line dataset.
        /// </summary>
        private DatasetVector m_currentSourceDataset;
        /// <summary>
        /// Gate for the dissolve-grid CellValueChanged handler; the constructor sets it to true and
        /// nothing in this class changes it.
        /// </summary>
        private bool m_dataGridViewCellCheckedByMouse;
        /// <summary>
        /// Progress form created on each OK click; both Stepped handlers read it, and they request
        /// cancellation when it is null.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// Marks an invalid result dataset name; CheckButtonOKEnabled treats a non-empty error
        /// string on the result text box as blocking OK.
        /// </summary>
        private ErrorProvider m_errorProvider;
        /// <summary>
        /// Set by the Stepped handlers when cancellation is requested, so Dissolve can report a
        /// null result as canceled rather than failed.
        /// </summary>
        private bool m_isProgressCanceled;

        #endregion

        #region 控件
        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIGroupBox m_groupBoxDissolveDataset;
        private UILabel m_labelDissolveDataset;
        private ComboBoxDataset m_comboBoxSourceDataset;
        private UILabel m_labelDissolveDatasource;
        private ComboBoxDatasource m_comboBoxSourceDatasource;
        private UIGroupBox m_groupBoxDissolveParameter;
        private UITextBox m_textBoxDissolveFilter;
        private UILabel m_labelDissolveFilter;
        private TextBoxNumeric m_textBoxDissolveTolerance;
        private UILabel m_labelDissolveTolerance;
        private UILabel m_labelDissolveMode;
        private UIComboBox m_comboBoxDissolveMode;
        private UICheckBox m_checkBoxDissolveNullValue;
        private UIGroupBox m_groupBoxResultDataset;
        private UITextBox m_textBoxResultDataset;
        private UILabel m_labelResultDataset;
        private UILabel m_labelResultDatasource;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        private UIButton m_buttonDissolveFilter;
        private UIGroupBox m_groupBoxDissolveFields;
        private UIGroupBox m_groupBoxStatisticFields;
        private UIButton m_buttonCancel;
        private UIButton m_buttonOK;
        private DataGridView m_dataGridViewDissolveFields;
        private DataGridView m_dataGridViewStatisticFields;
        private DataGridViewCheckBoxImageAndTextColumn m_dataGridViewTextBoxColumnDissolveFields;
        private DataGridViewTextBoxColumn m_dataGridViewTextBoxColumnDissolveFieldNames;
        private DataGridViewTextBoxColumn m_dataGridViewTextBoxColumnDissolveFieldTypes;
        private DataGridViewCheckBoxImageAndTextColumn m_dataGridViewCheckBoxColumnStatisticFields;
        private DataGridViewTextBoxColumn m_dataGridViewTextBoxColumnStatisticFieldNames;
        private DataGridViewTextBoxColumn m_dataGridViewTextBoxColumnStatisticFieldTypes;
        private DataGridViewComboBoxColumn m_dataGridViewCombotBoxColumnStatisticTypes;
        #endregion

        /// <summary>
        /// Setup order matters: controls first, then texts, validation helpers, the datasource
        /// lists (whose selection handlers cascade), and the dissolve modes.
        /// </summary>
        public _FormDissolve()
        {
            // Must run first, because every later statement touches controls that it creates.
            InitializeComponent();
            // Replaces the designer placeholder texts with localized resource strings.
            InitializeResources();
            this.Load += new System.EventHandler(_FormDissolve_Load);

            // Must exist before InitializeResultDatasource runs: selecting a result datasource
            // reaches InitializeResultDataset and the result text box TextChanged handler, which
            // both use the provider.
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider();
            m_dataGridViewCellCheckedByMouse = true;

            // Tolerance accepts floats of at least 0 with 15 decimal places; this replaces the
            // designer value of 22 digits.
            this.m_textBoxDissolveTolerance.ValueType = TextBoxNumeric.NumericType.Float;
            this.m_textBoxDissolveTolerance.DecimalDigits = 15;
            this.m_textBoxDissolveTolerance.RangeType = RangeType.GreaterThanEqual;
            this.m_textBoxDissolveTolerance.MinValue = 0;
            this.m_textBoxDissolveTolerance.NeedLimitDecimalDigits = false;

            // Filling the source list selects an item, which cascades through the datasource
            // handler into InitializeSourceDataset and then into the dataset handler, setting the
            // tolerance and the field grids.
            InitializeSourceDatasource();
            // Only writable datasources are listed; the selection cascades into
            // InitializeResultDataset to propose a free result name.
            InitializeResultDatasource();

            InitializeDissolveMode();

            // Adds select-all header checkboxes to both grids; the designer leaves them off.
            m_dataGridViewTextBoxColumnDissolveFields.HaveHeaderCheckBox = true;
            m_dataGridViewCheckBoxColumnStatisticFields.HaveHeaderCheckBox = true;

            // Keeps the filter "..." button as tall as the filter text box.
            this.m_textBoxDissolveFilter.SizeChanged += new EventHandler(m_textBoxDissolveFilter_SizeChanged);
        }

        #region 窗口加载初始化函数
        //窗口开始显示的时候调用该方法
        void _FormDissolve_Load(object sender, System.EventArgs e)
        {
            IsAnyDissolveFieldChecked();
            // Recomputes OK once the form is shown, after all the selection handlers fired during
            // construction have settled.
            CheckButtonOKEnabled();
        }

        /// <summary>
        /// Any exception is logged with its stack trace, and the controls not yet reached keep
        /// their designer texts.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // 窗口
                this.Text = DataProcess.String_Dissolve_Capital;

                // 数据集
                m_groupBoxDissolveDataset.Text = Resources.String_GroupBox_SourceData;
                this.m_labelDissolveDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelDissolveDataset.Text = Resources.String_Label_Dataset;

                // 结果
                m_groupBoxResultDataset.Text = Resources.String_GroupBox_ResultData;
                this.m_labelResultDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Resources.String_Label_Dataset;

                // 参数设置
                m_groupBoxDissolveParameter.Text = Resources.String_GroupBox_ParamSetting;
                m_labelDissolveMode.Text = DataProcess.String_Dissolve_DissolveMode;
                this.m_labelDissolveTolerance.Text = DataProcess.String_Dissolve_DissolveTolerance;
                this.m_labelDissolveFilter.Text = DataProcess.String_Dissolve_DissolveNullValue;
                this.m_checkBoxDissolveNullValue.Text = DataProcess.String_Dissolve_DissolveFilter;


                // 溶合字段
                m_groupBoxDissolveFields.Text = DataProcess.String_Dissolve_DissolveField;

                m_dataGridViewTextBoxColumnDissolveFields.HaveHeaderCheckBox = true;
                // Centres the checkbox column's header and cells, overriding the MiddleLeft style
                // set in the designer.
                m_dataGridViewTextBoxColumnDissolveFields.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_dataGridViewTextBoxColumnDissolveFields.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Both grids share the same name and type header strings from the controls
                // resources.
                m_dataGridViewTextBoxColumnDissolveFieldNames.HeaderText = UI.Properties.ControlsResources.String_GeometryPropertyTabularControl_DataGridViewColumnFieldName;
                m_dataGridViewTextBoxColumnDissolveFieldTypes.HeaderText = UI.Properties.ControlsResources.String_GeometryPropertyTabularControl_DatGridViewColumnFieldType;

                // 统计字段
                m_groupBoxStatisticFields.Text = DataProcess.String_Dissolve_StaticField;

                m_dataGridViewCheckBoxColumnStatisticFields.HaveHeaderCheckBox = true;
                m_dataGridViewCheckBoxColumnStatisticFields.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_dataGridViewCheckBoxColumnStatisticFields.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                m_dataGridViewTextBoxColumnStatisticFieldNames.HeaderText = UI.Properties.ControlsResources.String_GeometryPropertyTabularControl_DataGridViewColumnFieldName;
                m_dataGridViewTextBoxColumnStatisticFieldTypes.HeaderText = UI.Properties.ControlsResources.String_GeometryPropertyTabularControl_DatGridViewColumnFieldType;
                m_dataGridViewCombotBoxColumnStatisticTypes.HeaderText = DataProcess.String_ColumnHeader_FieldStaticTypes;

                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化溶合方式
        /// </summary>
        private void InitializeDissolveMode()
        {
            // Each ComboBoxItem carries its DissolveType in Data, which Dissolve casts back when
            // it builds the parameters; items are added in the order OnlyMultiPart, Single,
            // MultiPart.
            try
            {
                ComboBoxItem comItem = new ComboBoxItem(DissolveType.OnlyMultiPart, DataProcess.String_DissolveType_OnlyMultiPart);
                m_comboBoxDissolveMode.Items.Add(comItem);
                comItem = new ComboBoxItem(DissolveType.Single, DataProcess.String_DissolveType_Single);
                m_comboBoxDissolveMode.Items.Add(comItem);
                comItem = new ComboBoxItem(DissolveType.MultiPart, DataProcess.String_DissolveType_MultiPart);
                m_comboBoxDissolveMode.Items.Add(comItem);
                // Index 1 makes Single the default mode, given the insertion order above.
                m_comboBoxDissolveMode.SelectedIndex = 1;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化统计类型
        /// </summary>
        private void InitializeStatisticTypeColumn()
        {
            try
            {
                Array enumArray = Enum.GetValues(typeof(SuperMap.Analyst.SpatialAnalyst.StatisticType));
                foreach (SuperMap.Analyst.SpatialAnalyst.StatisticType statisticType in enumArray)
                {
                    this.m_dataGridViewCombotBoxColumnStatisticTypes.Items.Add(GetStatisticTypeName(statisticType));
                }                
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化数据源列表
        /// </summary>
        private void InitializeSourceDatasource()
        {
            // Lists every workspace datasource, then prefers the first active datasource and falls
            // back to the first item.
            try
            {
                this.m_comboBoxSourceDatasource.Items.Clear();
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    this.m_comboBoxSourceDatasource.Add(datasource);
                }

                // When the workspace has no datasources nothing is selected, so no dataset list is
                // built and OK stays disabled.
                if (this.m_comboBoxSourceDatasource.Items.Count > 0)
                {
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        this.m_comboBoxSourceDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                    }
                    else
                    {
                        this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //数据源选择发生变化时执行该方法
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Reference comparison skips the rebuild when the same datasource is reselected.
                if (!object.ReferenceEquals(this.m_currentDissolveDatasource, this.m_comboBoxSourceDatasource.SelectedDatasource))
                {
                    this.m_currentDissolveDatasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
                    this.InitializeSourceDataset();

                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化数据集列表
        /// </summary>
        private void InitializeSourceDataset()
        {
            try
            {
                // Only Line, Region and Line3D datasets are listed, the types Dissolve has a
                // branch for.
                this.m_comboBoxSourceDataset.Items.Clear();
                foreach (Dataset dataset in this.m_currentDissolveDatasource.Datasets)
                {
                    if (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Region || dataset.Type == DatasetType.Line3D)
                    {
                        this.m_comboBoxSourceDataset.Add(dataset);
                    }
                }


                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    // Prefers the first active dataset of an allowed type; if that leaves no
                    // selection, the check below falls back to the first listed dataset.
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        if (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Region || dataset.Type == DatasetType.Line3D)
                        {
                            this.m_comboBoxSourceDataset.SelectedDataset = dataset;
                            break;
                        }
                    }

                    if (this.m_comboBoxSourceDataset.SelectedDataset == null)
                    {
                        this.m_comboBoxSourceDataset.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With an empty list the handler is called directly, because the index may
                    // already be -1, and then no change event fires; the call clears the current
                    // dataset, empties the grids and disables the parameter controls.
                    this.m_comboBoxSourceDataset.SelectedIndex = -1;
                    m_comboBoxSourceDataset_SelectedIndexChanged(null, null);
                }
            }
            catch (System.Exception ex)
            {
                // Unlike the other handlers, this one logs both the message and the stack trace.
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Fail);
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化结果数据源列表
        /// </summary>
        private void InitializeResultDatasource()
        {
            try
            {
                // Read-only datasources are skipped, so the dissolve can only write into a
                // writable datasource.
                this.m_comboBoxResultDatasource.Items.Clear();
                foreach (Datasource datasouce in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (!datasouce.IsReadOnly)
                    {
                        this.m_comboBoxResultDatasource.Add(datasouce);
                    }
                }

                // Prefers the first writable active datasource, else the first listed one; with no
                // writable datasource nothing is selected and m_currentResultDatasource stays
                // null.
                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    foreach (Datasource datasource in Application.ActiveDatasources)
                    {
                        if (!datasource.IsReadOnly)
                        {
                            this.m_comboBoxResultDatasource.SelectedDatasource = datasource;
                            break;
                        }
                    }

                    if (this.m_comboBoxResultDatasource.SelectedDatasource == null)
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        //结果数据源选择发生变化时执行该方法
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Reference comparison avoids re-proposing a name when the same datasource is
                // reselected.
                if (!object.ReferenceEquals(this.m_currentResultDatasource, this.m_comboBoxResultDatasource.SelectedDatasource))
                {
                    this.m_currentResultDatasource = this.m_comboBoxResultDatasource.SelectedDatasource;
                    this.InitializeResultDataset();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化结果数据集列表
        /// </summary>
        private void InitializeResultDataset()
        {
            try
            {
                // The typed name is kept as the base, and "DissolveResult" is used when the box is
                // empty; GetAvailableDatasetName then adjusts it to a name not taken in the new
                // datasource.
                string datasetName = this.m_textBoxResultDataset.Text;
                if (string.IsNullOrEmpty(datasetName))
                {
                    datasetName = "DissolveResult";
                }
                if (this.m_currentResultDatasource != null)
                {
                    datasetName = this.m_currentResultDatasource.Datasets.GetAvailableDatasetName(datasetName);
                }

                // Setting Text fires the TextChanged validation; the provider is cleared
                // afterwards, since the name was just made available.
                this.m_textBoxResultDataset.Text = datasetName;
                this.m_errorProvider.Clear();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //数据集选择发生变化时执行该方法
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The as-cast yields null when nothing is selected, which the rest of the handler
                // treats as "no dataset".
                DatasetVector vecdataSource = this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                double tolerance = 0;
                if (!object.ReferenceEquals(vecdataSource, this.m_currentSourceDataset))
                {
                    this.m_currentSourceDataset = vecdataSource;
                    // OK is disabled until the grids are rebuilt and a dissolve field is checked
                    // again.
                    this.m_buttonOK.Enabled = false;


                    if (this.m_currentSourceDataset != null)
                    {
                        // The default node-snap tolerance is computed for the dataset; if the
                        // dataset's own NodeSnap is zero, the default is written into the
                        // dataset's tolerance.
                        tolerance = _Toolkit.GetDefaultTolerance(vecdataSource).NodeSnap;
                        if (_Toolkit.IsZero(m_currentSourceDataset.Tolerance.NodeSnap))
                        {
                            m_currentSourceDataset.Tolerance.NodeSnap = tolerance;
                        }
                        // The box shows the default tolerance rounded to 15 decimals, not the
                        // dataset's own NodeSnap.
                        m_textBoxDissolveTolerance.Value = Math.Round(tolerance, 15);
                        // The upper bound is 10000 times the default; for example, a default of
                        // 0.0001 allows values up to 1.
                        m_textBoxDissolveTolerance.MaxValue = _Toolkit.GetDefaultTolerance(vecdataSource).NodeSnap * 10000;
                    }

                    this.InitializeListViewFields();
                }

                // These enable flags are applied even when the dataset did not change, so they
                // always match whether a dataset is selected.
                bool enabled = this.m_currentSourceDataset != null;
                this.m_textBoxDissolveFilter.Enabled = enabled;
                this.m_buttonDissolveFilter.Enabled = enabled;
                this.m_comboBoxDissolveMode.Enabled = enabled;
                this.m_textBoxDissolveTolerance.Enabled = enabled;
                this.m_checkBoxDissolveNullValue.Enabled = enabled;
                this.m_comboBoxResultDatasource.Enabled = enabled;
                this.m_textBoxResultDataset.Enabled = enabled;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化字段列表
        /// </summary>
        private void InitializeListViewFields()
        {
            try
            {
                this.m_buttonOK.Enabled = false;
                // Detached while rows are added, so that setting Checked=false on each new row
                // does not run the OK recomputation; removing the handler first also keeps it from
                // being attached twice.
                this.m_dataGridViewDissolveFields.CellValueChanged -= m_dataGridViewDissolveFields_CellValueChanged;
                this.m_dataGridViewDissolveFields.Rows.Clear();
                this.m_dataGridViewStatisticFields.Rows.Clear();

                if (this.m_currentSourceDataset != null)
                {
                    FieldInfos fieldInfos = this.m_currentSourceDataset.FieldInfos;
                    FieldInfo fieldInfo = null;

                    for (int i = 0; i < fieldInfos.Count; i++)
                    {
                        fieldInfo = fieldInfos[i];

                        // System fields, DateTime and LongBinary fields are skipped. Every kept
                        // field adds one row to each grid, so row i of both grids refers to the
                        // same field.
                        if (fieldInfo.IsSystemField == false && fieldInfo.Type != FieldType.DateTime && fieldInfo.Type != FieldType.LongBinary)
                        {
                            this.m_dataGridViewDissolveFields.Rows.Add();
                            (this.m_dataGridViewDissolveFields[0, this.m_dataGridViewDissolveFields.RowCount - 1] as DataGridViewCheckBoxImageAndTextCell).Checked = false;
                            this.m_dataGridViewDissolveFields[1, this.m_dataGridViewDissolveFields.RowCount - 1].Value = fieldInfo.Name;
                            this.m_dataGridViewDissolveFields[2, this.m_dataGridViewDissolveFields.RowCount - 1].Value = CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldInfo.Type);

                            this.m_dataGridViewStatisticFields.Rows.Add();

                            (this.m_dataGridViewStatisticFields[0, this.m_dataGridViewStatisticFields.RowCount - 1] as DataGridViewCheckBoxImageAndTextCell).Checked = false;
                            this.m_dataGridViewStatisticFields[1, this.m_dataGridViewStatisticFields.RowCount - 1].Value = fieldInfo.Name;
                            this.m_dataGridViewStatisticFields[2, this.m_dataGridViewStatisticFields.RowCount - 1].Value = CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldInfo.Type);
                            // Char, Text and WText fields offer only First and Last, defaulting to
                            // First; every other kept type offers Max, Min, Sum, Mean, First and
                            // Last, defaulting to Max. The options live in each cell's own Items
                            // list.
                            if (fieldInfo.Type == FieldType.Char || fieldInfo.Type == FieldType.Text|| fieldInfo.Type == FieldType.WText)
                            {
                                // 文本类型只填充 第一个值 最后一个值
                                DataGridViewComboBoxCell dataGridViewComboBoxCell = this.m_dataGridViewStatisticFields[3, this.m_dataGridViewStatisticFields.RowCount - 1] as DataGridViewComboBoxCell;
                                dataGridViewComboBoxCell.Items.Add(GetStatisticTypeName(StatisticType.First));
                                dataGridViewComboBoxCell.Items.Add(GetStatisticTypeName(StatisticType.Last));
                                this.m_dataGridViewStatisticFields[3, this.m_dataGridViewStatisticFields.RowCount - 1].Value = GetStatisticTypeName(StatisticType.First);
                            }
                            else
                            {
                                DataGridViewComboBoxCell dataGridViewComboBoxCell = this.m_dataGridViewStatisticFields[3, this.m_dataGridViewStatisticFields.RowCount - 1] as DataGridViewComboBoxCell;
                                dataGridViewComboBoxCell.Items.Add(GetStatisticTypeName(StatisticType.Max));
                                dataGridViewComboBoxCell.Items.Add(GetStatisticTypeName(StatisticType.Min));
                                dataGridViewComboBoxCell.Items.Add(GetStatisticTypeName(StatisticType.Sum));
                                dataGridViewComboBoxCell.Items.Add(GetStatisticTypeName(StatisticType.Mean));
                                dataGridViewComboBoxCell.Items.Add(GetStatisticTypeName(StatisticType.First));
                                dataGridViewComboBoxCell.Items.Add(GetStatisticTypeName(StatisticType.Last));                                
                                this.m_dataGridViewStatisticFields[3, this.m_dataGridViewStatisticFields.RowCount - 1].Value = GetStatisticTypeName(StatisticType.Max); 
                            }
                            
                        }
                    }
                    // The handler is reattached only when rows exist; with no rows it stays
                    // detached until a later rebuild adds some.
                    if (this.m_dataGridViewDissolveFields.RowCount > 0)
                    {
                        this.m_dataGridViewDissolveFields.CellValueChanged += m_dataGridViewDissolveFields_CellValueChanged;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Maps a statistic type to its localized display string, which Dissolve later maps back
        /// through GetStatisticType; unlisted enum values fall back to the Max string.
        /// </summary>
        internal static string GetStatisticTypeName(StatisticType statisticType)
        {
            string statisticName = DataProcess.String_StatisticType_Max;

            try
            {
                if (statisticType == StatisticType.Max)
                {
                    statisticName = DataProcess.String_StatisticType_Max;
                }
                else if (statisticType == StatisticType.Min)
                {
                    statisticName = DataProcess.String_StatisticType_Min;
                }
                else if (statisticType == StatisticType.Sum)
                {
                    statisticName = DataProcess.String_StatisticType_Sum;
                }
                else if (statisticType == StatisticType.Mean)
                {
                    statisticName = DataProcess.String_StatisticType_Mean;
                }
                else if (statisticType == StatisticType.First)
                {
                    statisticName = DataProcess.String_StatisticType_First;
                }
                else if (statisticType == StatisticType.Last)
                {
                    statisticName = DataProcess.String_StatisticType_Last;
                }
            }
            catch
            {
            }

            return statisticName;
        }

        /// <summary>
        /// Reverse of GetStatisticTypeName, matching by exact string equality with the localized
        /// names; unmatched text gives Max, and a null argument throws inside the try, is
        /// swallowed, and also gives Max.
        /// </summary>
        internal static StatisticType GetStatisticType(string statisticType)
        {
            StatisticType statisticTypeEnum = StatisticType.Max;

            try
            {
                if (statisticType.Equals(DataProcess.String_StatisticType_Max))
                {
                    statisticTypeEnum = StatisticType.Max;
                }
                else if (statisticType.Equals(DataProcess.String_StatisticType_Min))
                {
                    statisticTypeEnum = StatisticType.Min;
                }
                else if (statisticType.Equals(DataProcess.String_StatisticType_Sum))
                {
                    statisticTypeEnum = StatisticType.Sum;
                }
                else if (statisticType.Equals(DataProcess.String_StatisticType_Mean))
                {
                    statisticTypeEnum = StatisticType.Mean;
                }
                else if (statisticType.Equals(DataProcess.String_StatisticType_First))
                {
                    statisticTypeEnum = StatisticType.First;
                }
                else if (statisticType.Equals(DataProcess.String_StatisticType_Last))
                {
                    statisticTypeEnum = StatisticType.Last;
                }
            }
            catch
            {
            }

            return statisticTypeEnum;
        }

        /// <summary>
        /// Same string matching as GetStatisticType, but yields the 3D statistics enum for the
        /// Line3D branch; unmatched or null input gives MAX.
        /// </summary>
        internal static SuperMap.Realspace.SpatialAnalyst.StatisticsType3D GetStatisticType3D(string statisticType3D)
        {
            SuperMap.Realspace.SpatialAnalyst.StatisticsType3D statisticTypeEnum = StatisticsType3D.MAX;

            try
            {
                if (statisticType3D.Equals(DataProcess.String_StatisticType_Max))
                {
                    statisticTypeEnum = StatisticsType3D.MAX;
                }
                else if (statisticType3D.Equals(DataProcess.String_StatisticType_Min))
                {
                    statisticTypeEnum = StatisticsType3D.MIN;
                }
                else if (statisticType3D.Equals(DataProcess.String_StatisticType_Sum))
                {
                    statisticTypeEnum = StatisticsType3D.SUM;
                }
                else if (statisticType3D.Equals(DataProcess.String_StatisticType_Mean))
                {
                    statisticTypeEnum = StatisticsType3D.MEAN;
                }
                else if (statisticType3D.Equals(DataProcess.String_StatisticType_First))
                {
                    statisticTypeEnum = StatisticsType3D.First;
                }
                else if (statisticType3D.Equals(DataProcess.String_StatisticType_Last))
                {
                    statisticTypeEnum = StatisticsType3D.Last;
                }
            }
            catch
            {
            }

            return statisticTypeEnum;
        }

        /// <summary>
        /// Because the checkbox edit is committed immediately, this handler fires on each click.
        /// The gated assignment is then superseded by CheckButtonOKEnabled, which runs outside the
        /// try and applies the full three-part rule.
        /// </summary>
        private void m_dataGridViewDissolveFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.m_dataGridViewCellCheckedByMouse)
                {
                    this.m_buttonOK.Enabled = this.IsAnyDissolveFieldChecked();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            this.CheckButtonOKEnabled();
        }

        #endregion


        /// <summary>
        /// 利用鼠标操作checkBox时“呼应点击状态”
        /// </summary>
        private void m_dataGridViewDissolveFields_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Commits the checkbox edit at once; without this, DataGridView raises
                // CellValueChanged only after the cell loses focus, so OK would lag one click
                // behind.
                if (this.m_dataGridViewDissolveFields.IsCurrentCellDirty)
                {
                    this.m_dataGridViewDissolveFields.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Scans the rows and stops at the first checked one; an empty grid returns false, and an
        /// exception returns the value read so far.
        /// </summary>
        private bool IsAnyDissolveFieldChecked()
        {
            bool isChecked = false;

            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewDissolveFields.Rows)
                {
                    isChecked = (row.Cells[0] as DataGridViewCheckBoxImageAndTextCell).Checked;
                    if (isChecked)
                    {
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isChecked;
        }

        #region 结果数据偏移事件
        /// <summary>
        /// 结果数据TextBox发生变化
        /// </summary>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Validates against the selected result datasource; with no datasource selected
                // the call throws, the exception is logged, and both the error state and OK are
                // left unchanged.
                if (!this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxResultDataset.Text))
                {
                    this.m_errorProvider.SetError(this.m_textBoxResultDataset, DataProcess.String_ResultDatasetName_Illegal);
                    // Places the error icon to the left of the result name box.
                    this.m_errorProvider.SetIconAlignment(this.m_textBoxResultDataset, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    this.m_errorProvider.Clear();
                }
                CheckButtonOKEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        private void CheckButtonOKEnabled()
        {
            // OK needs all three: no error on the result name, a selected source dataset, and at
            // least one checked dissolve field.
            if (string.IsNullOrEmpty(this.m_errorProvider.GetError(m_textBoxResultDataset)) && (this.m_comboBoxSourceDataset.SelectedDataset != null) && (IsAnyDissolveFieldChecked()))
            {
                this.m_buttonOK.Enabled = true;
            }
            else
            {
                this.m_buttonOK.Enabled = false;
            }
        }

        private void m_checkBoxResultDataset_CheckedChanged(object sender, EventArgs e)
        {
        }

        #region 参数相关处理

        private void InitializeParameter()
        {
        }

        private void m_textBoxDissolveTolerance_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double tolerance = 0;
                if (double.TryParse(this.m_textBoxDissolveTolerance.Text, out tolerance))
                { }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxDissolveFilter_SizeChanged(object sender, EventArgs e)
        {
            // Matches the heights so the button lines up with the text box when its size changes.
            this.m_buttonDissolveFilter.Height = this.m_textBoxDissolveFilter.Height;
        }

        private void m_buttonDissolveFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the SQL expression dialog for the current source dataset, preloaded with
                // the existing filter; only a DialogResult of OK copies the edited expression
                // back.
                SuperMap.Desktop.UI.SQLExpressionForm sqlExpressionForm = new SuperMap.Desktop.UI.SQLExpressionForm(new Dataset[] { this.m_currentSourceDataset });
                sqlExpressionForm.SQLSentence = this.m_textBoxDissolveFilter.Text;
                if (sqlExpressionForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.m_textBoxDissolveFilter.Text = sqlExpressionForm.SQLSentence;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 执行方法
        /// <summary>
        /// Runs as the progress form's work function and returns true only when a result dataset
        /// was created; a missing result datasource, an exception or a cancellation all return
        /// false.
        /// </summary>
        private bool Dissolve()
        {
            bool result = false;
            // The same function ID is reported to UserInfoManage at run, start, success and
            // failure, and it is passed with any logged exception.
            FunctionID functionID = (FunctionID)139521;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)139521);
                Application.ActiveApplication.Output.Output(DataProcess.String_SurfaceAnalyst_ExtractStart);
                DateTime startTime = System.DateTime.Now;

                // Without a result datasource nothing runs and false is returned.
                if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(functionID);
                    DatasetVector sourceDataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                    // The name is made available again at run time, so a name taken since it was
                    // typed is adjusted rather than rejected.
                    string resultDatasetName = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxResultDataset.Text);
                    DatasetVector resultDataset = null;
                    // The 3D branch requires the Desktop3D flag in the license bitmask.
                    bool is3D = (CommonToolkit.ApplicationInfoWrap.DesktopType & DesktopType.Desktop3D) == DesktopType.Desktop3D;
                
                    if (sourceDataset.Type == DatasetType.Line3D)
                    {
                        // Without the 3D license nothing is run, resultDataset stays null, and the
                        // no-permission branch below reports it.
                        if (is3D)
                        {
                            DissolveParameter3D pramater = new DissolveParameter3D();
                            pramater.IsNullValue = this.m_checkBoxDissolveNullValue.Checked;
                            pramater.DissolveType = (DissolveType3D)(this.m_comboBoxDissolveMode.SelectedItem as ComboBoxItem).Data;

                            List<string> fieldNames = new List<string>();
                            foreach (DataGridViewRow row in this.m_dataGridViewDissolveFields.Rows)
                            {
                                // Only checked rows with a non-empty name in column 1 become
                                // dissolve fields.
                                if ((row.Cells[0] as DataGridViewCheckBoxImageAndTextCell).Checked && row.Cells[1].Value != null && row.Cells[1].Value.ToString().Length > 0)
                                {
                                    fieldNames.Add(row.Cells[1].Value.ToString());
                                }
                            }
                            pramater.FieldNames = fieldNames.ToArray();
                            pramater.FilterString = this.m_textBoxDissolveFilter.Text;

                            List<string> staticFieldNames = new List<string>();
                            List<StatisticsType3D> staticTypes = new List<StatisticsType3D>();
                            foreach (DataGridViewRow row in this.m_dataGridViewStatisticFields.Rows)
                            {
                                // A field and its statistic type are appended together, so index i
                                // in the names array matches index i in the types array.
                                if ((row.Cells[0] as DataGridViewCheckBoxImageAndTextCell).Checked && row.Cells[1].Value != null && row.Cells[1].Value.ToString().Length > 0 && row.Cells[3].Value != null && row.Cells[3].Value.ToString().Length > 0)
                                {
                                    staticFieldNames.Add(row.Cells[1].Value.ToString());          
                                    string tempStrTye = row.Cells[3].Value.ToString();                                                                       
                                        staticTypes.Add(GetStatisticType3D(tempStrTye));
                                }
                            }
                            pramater.StatisticsFieldNames = staticFieldNames.ToArray();
                            pramater.StatisticsTypes = staticTypes.ToArray();

                            pramater.Tolerance = Convert.ToDouble(this.m_textBoxDissolveTolerance.Text);

                            // 绑定进程
                            Generalization3D.Stepped += Generalization3D_Stepped;
                            resultDataset = Generalization3D.Dissolve(sourceDataset, this.m_comboBoxResultDatasource.SelectedDatasource, resultDatasetName, pramater);
                        }
                    }
                    else
                    {
                        if (sourceDataset.Type == DatasetType.Line || sourceDataset.Type == DatasetType.Region)
                        {
                            DissolveParameter pramater = new DissolveParameter();
                            pramater.IsNullValue = this.m_checkBoxDissolveNullValue.Checked;
                            pramater.DissolveType = (DissolveType)(this.m_comboBoxDissolveMode.SelectedItem as ComboBoxItem).Data;

                            List<string> fieldNames = new List<string>();
                            foreach (DataGridViewRow row in this.m_dataGridViewDissolveFields.Rows)
                            {
                                if ((row.Cells[0] as DataGridViewCheckBoxImageAndTextCell).Checked && row.Cells[1].Value != null && row.Cells[1].Value.ToString().Length > 0)
                                {
                                    fieldNames.Add(row.Cells[1].Value.ToString());
                                }
                            }
                            pramater.FieldNames = fieldNames.ToArray();
                            pramater.FilterString = this.m_textBoxDissolveFilter.Text;
                            // Only the 2D parameters set pre-processing.
                            pramater.IsPreProcess = true;

                            List<string> staticFieldNames = new List<string>();
                            List<StatisticType> staticTypes = new List<StatisticType>();
                            foreach (DataGridViewRow row in this.m_dataGridViewStatisticFields.Rows)
                            {
                                if ((row.Cells[0] as DataGridViewCheckBoxImageAndTextCell).Checked && row.Cells[1].Value != null && row.Cells[1].Value.ToString().Length > 0 && row.Cells[3].Value != null && row.Cells[3].Value.ToString().Length > 0)
                                {
                                    staticFieldNames.Add(row.Cells[1].Value.ToString());
                                    string tempStrTye = row.Cells[3].Value.ToString();
                                    staticTypes.Add(GetStatisticType(tempStrTye));
                                }
                            }
                            pramater.StatisticsFieldNames = staticFieldNames.ToArray();
                            pramater.StatisticsTypes = staticTypes.ToArray();

                            pramater.Tolerance = Convert.ToDouble(this.m_textBoxDissolveTolerance.Text);

                            // 绑定进程
                            Generalization.Stepped += Generalization_Stepped;
                            // Blocks until the dissolve finishes or Generalization_Stepped
                            // requests cancellation; it returns null when nothing was produced.
                            resultDataset = Generalization.Dissolve(sourceDataset, this.m_comboBoxResultDatasource.SelectedDatasource, resultDatasetName, pramater);
                        }
                    }

                    if (resultDataset != null)
                    {
                        result = true;

                        // The elapsed time since startTime is formatted into the success message
                        // together with the source dataset name.
                        string timeSpan = _Toolkit.FormatTimeSpan(System.DateTime.Now - startTime);
                        Application.ActiveApplication.Output.Output(string.Format(DataProcess.String_Dissolve_Successed, (sourceDataset).Name, timeSpan));
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(functionID);
                    }
                    else
                    {
                        // A null result after cancellation is reported as canceled rather than as
                        // a failure.
                        if (m_isProgressCanceled)
                        {
                            Application.ActiveApplication.Output.Output(UI.Properties.ControlsResources.String_Progress_Canceled);
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(functionID);
                        }
                        else
                        {
                            // This case is the 3D branch skipped for lack of a license, so the
                            // no-permission message is shown instead of the generic failure.
                            if (!is3D && sourceDataset.Type == DatasetType.Line3D)
                            {
                                Application.ActiveApplication.Output.Output(DataProcess.String_NoAdminsion);
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(DataProcess.String_Dissolve_Failed);
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(functionID);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);

            }
            finally
            {
                // Both handlers are removed whichever branch ran; removing a handler that was
                // never added has no effect.
                Generalization3D.Stepped -= Generalization3D_Stepped;
                Generalization.Stepped -= Generalization_Stepped;
            }
            return result;
        }

        /// <summary>
        /// Forwards each step's message, percent and remaining time to the progress form, and sets
        /// e.Cancel once the user cancels or no progress form exists.
        /// </summary>
        private void Generalization3D_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                    m_isProgressCanceled = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// Creates a fresh progress form and runs Dissolve through it; on true, it refreshes the
        /// workspace tree for the result datasource and sets DialogResult to OK, which closes the
        /// dialog, while on false the dialog stays open for another attempt.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                if (m_progressForm.DoWork(new Func<bool>(Dissolve)))
                {
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxResultDatasource.SelectedDatasource);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Restores the cursor whether the run succeeded, failed or threw.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The 2D counterpart of Generalization3D_Stepped, with the same progress forwarding and
        /// cancellation rule.
        /// </summary>
        private void Generalization_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                    m_isProgressCanceled = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Sets Cancel explicitly and closes, which also ends the dialog when it is shown
            // modelessly.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        #region 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, and then lets the base
            // form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The cell indexes used elsewhere depend on the column order set here: 0 is the checkbox,
        /// 1 the field name, 2 the field type and, in the statistic grid, 3 the statistic-type
        /// combo box. The designer leaves OK and the filter controls disabled until a dataset is
        /// selected, and its placeholder texts are replaced by InitializeResources.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_groupBoxDissolveDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelDissolveDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelDissolveDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxDissolveParameter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonDissolveFilter = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxDissolveNullValue = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxDissolveFilter = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelDissolveFilter = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxDissolveTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelDissolveTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDissolveMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDissolveMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxResultDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxDissolveFields = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_dataGridViewDissolveFields = new System.Windows.Forms.DataGridView();
            this.m_dataGridViewTextBoxColumnDissolveFields = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_dataGridViewTextBoxColumnDissolveFieldNames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dataGridViewTextBoxColumnDissolveFieldTypes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_groupBoxStatisticFields = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_dataGridViewStatisticFields = new System.Windows.Forms.DataGridView();
            this.m_dataGridViewCheckBoxColumnStatisticFields = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_dataGridViewTextBoxColumnStatisticFieldNames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dataGridViewTextBoxColumnStatisticFieldTypes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dataGridViewCombotBoxColumnStatisticTypes = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxDissolveDataset.SuspendLayout();
            this.m_groupBoxDissolveParameter.SuspendLayout();
            this.m_groupBoxResultDataset.SuspendLayout();
            this.m_groupBoxDissolveFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDissolveFields)).BeginInit();
            this.m_groupBoxStatisticFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewStatisticFields)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxDissolveDataset
            // 
            this.m_groupBoxDissolveDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDissolveDataset.Controls.Add(this.m_labelDissolveDataset);
            this.m_groupBoxDissolveDataset.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxDissolveDataset.Controls.Add(this.m_labelDissolveDatasource);
            this.m_groupBoxDissolveDataset.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxDissolveDataset.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxDissolveDataset.Name = "m_groupBoxDissolveDataset";
            this.m_groupBoxDissolveDataset.Size = new System.Drawing.Size(218, 76);
            this.m_groupBoxDissolveDataset.TabIndex = 0;
            this.m_groupBoxDissolveDataset.TabStop = false;
            this.m_groupBoxDissolveDataset.Text = "SourceData";
            // 
            // m_labelDissolveDataset
            // 
            this.m_labelDissolveDataset.AutoSize = true;
            this.m_labelDissolveDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDissolveDataset.Location = new System.Drawing.Point(6, 50);
            this.m_labelDissolveDataset.Name = "m_labelDissolveDataset";
            this.m_labelDissolveDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDissolveDataset.TabIndex = 3;
            this.m_labelDissolveDataset.Text = "Dataset:";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Information = "";
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(83, 47);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(128, 22);
            this.m_comboBoxSourceDataset.TabIndex = 2;
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDataset_SelectedIndexChanged);
            // 
            // m_labelDissolveDatasource
            // 
            this.m_labelDissolveDatasource.AutoSize = true;
            this.m_labelDissolveDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDissolveDatasource.Location = new System.Drawing.Point(6, 24);
            this.m_labelDissolveDatasource.Name = "m_labelDissolveDatasource";
            this.m_labelDissolveDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDissolveDatasource.TabIndex = 1;
            this.m_labelDissolveDatasource.Text = "Datasoruce:";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(83, 21);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(128, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 0;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_groupBoxDissolveParameter
            // 
            this.m_groupBoxDissolveParameter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDissolveParameter.Controls.Add(this.m_buttonDissolveFilter);
            this.m_groupBoxDissolveParameter.Controls.Add(this.m_checkBoxDissolveNullValue);
            this.m_groupBoxDissolveParameter.Controls.Add(this.m_textBoxDissolveFilter);
            this.m_groupBoxDissolveParameter.Controls.Add(this.m_labelDissolveFilter);
            this.m_groupBoxDissolveParameter.Controls.Add(this.m_textBoxDissolveTolerance);
            this.m_groupBoxDissolveParameter.Controls.Add(this.m_labelDissolveTolerance);
            this.m_groupBoxDissolveParameter.Controls.Add(this.m_labelDissolveMode);
            this.m_groupBoxDissolveParameter.Controls.Add(this.m_comboBoxDissolveMode);
            this.m_groupBoxDissolveParameter.Location = new System.Drawing.Point(12, 101);
            this.m_groupBoxDissolveParameter.Name = "m_groupBoxDissolveParameter";
            this.m_groupBoxDissolveParameter.Size = new System.Drawing.Size(218, 125);
            this.m_groupBoxDissolveParameter.TabIndex = 1;
            this.m_groupBoxDissolveParameter.TabStop = false;
            this.m_groupBoxDissolveParameter.Text = "DissolveParameter";
            // 
            // m_buttonDissolveFilter
            // 
            this.m_buttonDissolveFilter.Enabled = false;
            this.m_buttonDissolveFilter.Location = new System.Drawing.Point(183, 74);
            this.m_buttonDissolveFilter.Name = "m_buttonDissolveFilter";
            this.m_buttonDissolveFilter.Size = new System.Drawing.Size(29, 21);
            this.m_buttonDissolveFilter.TabIndex = 7;
            this.m_buttonDissolveFilter.Text = "...";
            this.m_buttonDissolveFilter.UseVisualStyleBackColor = true;
            this.m_buttonDissolveFilter.Click += new System.EventHandler(this.m_buttonDissolveFilter_Click);
            // 
            // m_checkBoxDissolveNullValue
            // 
            this.m_checkBoxDissolveNullValue.AutoSize = true;
            this.m_checkBoxDissolveNullValue.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDissolveNullValue.InformationMode = default(SuperMap.Desktop.UI.UICheckBox.InformationType);
            this.m_checkBoxDissolveNullValue.InformationText = "";
            this.m_checkBoxDissolveNullValue.Location = new System.Drawing.Point(8, 101);
            this.m_checkBoxDissolveNullValue.Name = "m_checkBoxDissolveNullValue";
            this.m_checkBoxDissolveNullValue.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxDissolveNullValue.TabIndex = 8;
            this.m_checkBoxDissolveNullValue.Text = "DissolveNullValue";
            this.m_checkBoxDissolveNullValue.UseVisualStyleBackColor = true;
            // 
            // m_textBoxDissolveFilter
            // 
            this.m_textBoxDissolveFilter.Enabled = false;
            this.m_textBoxDissolveFilter.Information = "";
            this.m_textBoxDissolveFilter.Location = new System.Drawing.Point(83, 74);
            this.m_textBoxDissolveFilter.Name = "m_textBoxDissolveFilter";
            this.m_textBoxDissolveFilter.Size = new System.Drawing.Size(102, 21);
            this.m_textBoxDissolveFilter.TabIndex = 6;
            // 
            // m_labelDissolveFilter
            // 
            this.m_labelDissolveFilter.AutoSize = true;
            this.m_labelDissolveFilter.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDissolveFilter.Location = new System.Drawing.Point(6, 77);
            this.m_labelDissolveFilter.Name = "m_labelDissolveFilter";
            this.m_labelDissolveFilter.Size = new System.Drawing.Size(95, 12);
            this.m_labelDissolveFilter.TabIndex = 5;
            this.m_labelDissolveFilter.Text = "DissolveFilter:";
            // 
            // m_textBoxDissolveTolerance
            // 
            this.m_textBoxDissolveTolerance.DecimalDigits = 22;
            this.m_textBoxDissolveTolerance.Information = "";
            this.m_textBoxDissolveTolerance.Location = new System.Drawing.Point(83, 47);
            this.m_textBoxDissolveTolerance.Name = "m_textBoxDissolveTolerance";
            this.m_textBoxDissolveTolerance.NeedLimitDecimalDigits = false;
            this.m_textBoxDissolveTolerance.Size = new System.Drawing.Size(128, 21);
            this.m_textBoxDissolveTolerance.TabIndex = 4;
            this.m_textBoxDissolveTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxDissolveTolerance.Value = 0D;
            this.m_textBoxDissolveTolerance.TextChanged += new System.EventHandler(this.m_textBoxDissolveTolerance_TextChanged);
            // 
            // m_labelDissolveTolerance
            // 
            this.m_labelDissolveTolerance.AutoSize = true;
            this.m_labelDissolveTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDissolveTolerance.Location = new System.Drawing.Point(6, 50);
            this.m_labelDissolveTolerance.Name = "m_labelDissolveTolerance";
            this.m_labelDissolveTolerance.Size = new System.Drawing.Size(113, 12);
            this.m_labelDissolveTolerance.TabIndex = 3;
            this.m_labelDissolveTolerance.Text = "DissolveTolerance:";
            // 
            // m_labelDissolveMode
            // 
            this.m_labelDissolveMode.AutoSize = true;
            this.m_labelDissolveMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDissolveMode.Location = new System.Drawing.Point(6, 24);
            this.m_labelDissolveMode.Name = "m_labelDissolveMode";
            this.m_labelDissolveMode.Size = new System.Drawing.Size(83, 12);
            this.m_labelDissolveMode.TabIndex = 1;
            this.m_labelDissolveMode.Text = "DissolveMode:";
            // 
            // m_comboBoxDissolveMode
            // 
            this.m_comboBoxDissolveMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDissolveMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDissolveMode.FormattingEnabled = true;
            this.m_comboBoxDissolveMode.Information = "";
            this.m_comboBoxDissolveMode.Location = new System.Drawing.Point(83, 21);
            this.m_comboBoxDissolveMode.Name = "m_comboBoxDissolveMode";
            this.m_comboBoxDissolveMode.Size = new System.Drawing.Size(128, 20);
            this.m_comboBoxDissolveMode.TabIndex = 0;
            // 
            // m_groupBoxResultDataset
            // 
            this.m_groupBoxResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultDataset.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultDataset.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultDataset.Location = new System.Drawing.Point(12, 238);
            this.m_groupBoxResultDataset.Name = "m_groupBoxResultDataset";
            this.m_groupBoxResultDataset.Size = new System.Drawing.Size(218, 74);
            this.m_groupBoxResultDataset.TabIndex = 2;
            this.m_groupBoxResultDataset.TabStop = false;
            this.m_groupBoxResultDataset.Text = "ResultData";
            // 
            // m_textBoxResultDataset
            // 
            this.m_textBoxResultDataset.Information = "";
            this.m_textBoxResultDataset.Location = new System.Drawing.Point(83, 47);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new System.Drawing.Size(128, 21);
            this.m_textBoxResultDataset.TabIndex = 4;
            this.m_textBoxResultDataset.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(6, 50);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDataset.TabIndex = 3;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 24);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 1;
            this.m_labelResultDatasource.Text = "Datasoruce:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Information = "";
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(83, 21);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(128, 22);
            this.m_comboBoxResultDatasource.TabIndex = 2;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_groupBoxDissolveFields
            // 
            this.m_groupBoxDissolveFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxDissolveFields.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDissolveFields.Controls.Add(this.m_dataGridViewDissolveFields);
            this.m_groupBoxDissolveFields.Location = new System.Drawing.Point(236, 12);
            this.m_groupBoxDissolveFields.Name = "m_groupBoxDissolveFields";
            this.m_groupBoxDissolveFields.Size = new System.Drawing.Size(347, 147);
            this.m_groupBoxDissolveFields.TabIndex = 3;
            this.m_groupBoxDissolveFields.TabStop = false;
            this.m_groupBoxDissolveFields.Text = "DissolveField";
            // 
            // m_dataGridViewDissolveFields
            // 
            this.m_dataGridViewDissolveFields.AllowUserToAddRows = false;
            this.m_dataGridViewDissolveFields.AllowUserToDeleteRows = false;
            this.m_dataGridViewDissolveFields.AllowUserToResizeRows = false;
            this.m_dataGridViewDissolveFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewDissolveFields.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewDissolveFields.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDissolveFields.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewDissolveFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDissolveFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_dataGridViewTextBoxColumnDissolveFields,
            this.m_dataGridViewTextBoxColumnDissolveFieldNames,
            this.m_dataGridViewTextBoxColumnDissolveFieldTypes});
            this.m_dataGridViewDissolveFields.Location = new System.Drawing.Point(6, 20);
            this.m_dataGridViewDissolveFields.Name = "m_dataGridViewDissolveFields";
            this.m_dataGridViewDissolveFields.RowHeadersVisible = false;
            this.m_dataGridViewDissolveFields.RowTemplate.Height = 23;
            this.m_dataGridViewDissolveFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewDissolveFields.Size = new System.Drawing.Size(335, 120);
            this.m_dataGridViewDissolveFields.StandardTab = true;
            this.m_dataGridViewDissolveFields.TabIndex = 0;
            this.m_dataGridViewDissolveFields.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewDissolveFields_CurrentCellDirtyStateChanged);
            // 
            // m_dataGridViewTextBoxColumnDissolveFields
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.NullValue = false;
            this.m_dataGridViewTextBoxColumnDissolveFields.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridViewTextBoxColumnDissolveFields.HaveHeaderCheckBox = false;
            this.m_dataGridViewTextBoxColumnDissolveFields.HeaderText = "";
            this.m_dataGridViewTextBoxColumnDissolveFields.Name = "m_dataGridViewTextBoxColumnDissolveFields";
            this.m_dataGridViewTextBoxColumnDissolveFields.ReadOnly = true;
            this.m_dataGridViewTextBoxColumnDissolveFields.Width = 40;
            // 
            // m_dataGridViewTextBoxColumnDissolveFieldNames
            // 
            this.m_dataGridViewTextBoxColumnDissolveFieldNames.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_dataGridViewTextBoxColumnDissolveFieldNames.FillWeight = 88.36803F;
            this.m_dataGridViewTextBoxColumnDissolveFieldNames.HeaderText = "name";
            this.m_dataGridViewTextBoxColumnDissolveFieldNames.Name = "m_dataGridViewTextBoxColumnDissolveFieldNames";
            this.m_dataGridViewTextBoxColumnDissolveFieldNames.ReadOnly = true;
            this.m_dataGridViewTextBoxColumnDissolveFieldNames.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_dataGridViewTextBoxColumnDissolveFieldTypes
            // 
            this.m_dataGridViewTextBoxColumnDissolveFieldTypes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_dataGridViewTextBoxColumnDissolveFieldTypes.FillWeight = 88.36803F;
            this.m_dataGridViewTextBoxColumnDissolveFieldTypes.HeaderText = "type";
            this.m_dataGridViewTextBoxColumnDissolveFieldTypes.Name = "m_dataGridViewTextBoxColumnDissolveFieldTypes";
            this.m_dataGridViewTextBoxColumnDissolveFieldTypes.ReadOnly = true;
            this.m_dataGridViewTextBoxColumnDissolveFieldTypes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_groupBoxStatisticFields
            // 
            this.m_groupBoxStatisticFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxStatisticFields.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxStatisticFields.Controls.Add(this.m_dataGridViewStatisticFields);
            this.m_groupBoxStatisticFields.Location = new System.Drawing.Point(236, 165);
            this.m_groupBoxStatisticFields.Name = "m_groupBoxStatisticFields";
            this.m_groupBoxStatisticFields.Size = new System.Drawing.Size(347, 147);
            this.m_groupBoxStatisticFields.TabIndex = 4;
            this.m_groupBoxStatisticFields.TabStop = false;
            this.m_groupBoxStatisticFields.Text = "StaticField";
            // 
            // m_dataGridViewStatisticFields
            // 
            this.m_dataGridViewStatisticFields.AllowUserToAddRows = false;
            this.m_dataGridViewStatisticFields.AllowUserToDeleteRows = false;
            this.m_dataGridViewStatisticFields.AllowUserToResizeRows = false;
            this.m_dataGridViewStatisticFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewStatisticFields.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewStatisticFields.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewStatisticFields.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewStatisticFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewStatisticFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_dataGridViewCheckBoxColumnStatisticFields,
            this.m_dataGridViewTextBoxColumnStatisticFieldNames,
            this.m_dataGridViewTextBoxColumnStatisticFieldTypes,
            this.m_dataGridViewCombotBoxColumnStatisticTypes});
            this.m_dataGridViewStatisticFields.Location = new System.Drawing.Point(6, 20);
            this.m_dataGridViewStatisticFields.Name = "m_dataGridViewStatisticFields";
            this.m_dataGridViewStatisticFields.RowHeadersVisible = false;
            this.m_dataGridViewStatisticFields.RowTemplate.Height = 23;
            this.m_dataGridViewStatisticFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewStatisticFields.Size = new System.Drawing.Size(335, 120);
            this.m_dataGridViewStatisticFields.StandardTab = true;
            this.m_dataGridViewStatisticFields.TabIndex = 0;
            // 
            // m_dataGridViewCheckBoxColumnStatisticFields
            // 
            this.m_dataGridViewCheckBoxColumnStatisticFields.HaveHeaderCheckBox = false;
            this.m_dataGridViewCheckBoxColumnStatisticFields.HeaderText = "";
            this.m_dataGridViewCheckBoxColumnStatisticFields.Name = "m_dataGridViewCheckBoxColumnStatisticFields";
            this.m_dataGridViewCheckBoxColumnStatisticFields.ReadOnly = true;
            this.m_dataGridViewCheckBoxColumnStatisticFields.Width = 40;
            // 
            // m_dataGridViewTextBoxColumnStatisticFieldNames
            // 
            this.m_dataGridViewTextBoxColumnStatisticFieldNames.HeaderText = "name";
            this.m_dataGridViewTextBoxColumnStatisticFieldNames.Name = "m_dataGridViewTextBoxColumnStatisticFieldNames";
            this.m_dataGridViewTextBoxColumnStatisticFieldNames.ReadOnly = true;
            this.m_dataGridViewTextBoxColumnStatisticFieldNames.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_dataGridViewTextBoxColumnStatisticFieldNames.Width = 90;
            // 
            // m_dataGridViewTextBoxColumnStatisticFieldTypes
            // 
            this.m_dataGridViewTextBoxColumnStatisticFieldTypes.HeaderText = "type";
            this.m_dataGridViewTextBoxColumnStatisticFieldTypes.Name = "m_dataGridViewTextBoxColumnStatisticFieldTypes";
            this.m_dataGridViewTextBoxColumnStatisticFieldTypes.ReadOnly = true;
            this.m_dataGridViewTextBoxColumnStatisticFieldTypes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_dataGridViewTextBoxColumnStatisticFieldTypes.Width = 70;
            // 
            // m_dataGridViewCombotBoxColumnStatisticTypes
            // 
            this.m_dataGridViewCombotBoxColumnStatisticTypes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_dataGridViewCombotBoxColumnStatisticTypes.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_dataGridViewCombotBoxColumnStatisticTypes.HeaderText = "static type";
            this.m_dataGridViewCombotBoxColumnStatisticTypes.Name = "m_dataGridViewCombotBoxColumnStatisticTypes";
            this.m_dataGridViewCombotBoxColumnStatisticTypes.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(506, 320);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(425, 320);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // _FormDissolve
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(593, 355);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxStatisticFields);
            this.Controls.Add(this.m_groupBoxDissolveFields);
            this.Controls.Add(this.m_groupBoxResultDataset);
            this.Controls.Add(this.m_groupBoxDissolveParameter);
            this.Controls.Add(this.m_groupBoxDissolveDataset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormDissolve";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dataset Dissolve";
            this.m_groupBoxDissolveDataset.ResumeLayout(false);
            this.m_groupBoxDissolveDataset.PerformLayout();
            this.m_groupBoxDissolveParameter.ResumeLayout(false);
            this.m_groupBoxDissolveParameter.PerformLayout();
            this.m_groupBoxResultDataset.ResumeLayout(false);
            this.m_groupBoxResultDataset.PerformLayout();
            this.m_groupBoxDissolveFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDissolveFields)).EndInit();
            this.m_groupBoxStatisticFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewStatisticFields)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
