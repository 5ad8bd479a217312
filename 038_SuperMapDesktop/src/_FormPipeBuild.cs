/*
 * Runs a modal dialog that collects pipe-build settings for a 3D network dataset and then builds
 * the pipes. Choosing a datasource fills the dataset list with 3D network datasets, and choosing a
 * dataset fills four integer-field combos and suggests unique names for eight symbol, rotation and
 * scale fields. Each edit in a text box is validated and, when valid, written by reflection into
 * the shared PipeBuildParam held in m_setting. OK copies every control into m_setting, runs
 * PipeBuilder under a progress form and, on success, points the matching 3D network layer at the
 * new symbol fields and refreshes the scene.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using static SuperMap.Desktop.NetworkAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public partial class _FormPipeBuild : UIForm
    {
        /// <summary>
        /// Created in Initialize once a dataset is found, and stays null until then; SetValue,
        /// GetValue and the OK handler all read and write its PipeFieldsSetting.
        /// </summary>
        private PipeBuildParam m_setting;
        private DatasetVector m_dataset;
        private List<TextBox> m_textBoxs;
        /// <summary>
        /// Maps each of the eight field-name text boxes to the PipeFieldsSetting property it edits;
        /// built in InitializeResource, so it must exist before RegisterEvents or
        /// SetAllTextBoxEnabled runs.
        /// </summary>
        private Dictionary<TextBox, PropertyInfo> m_propertyInfoes;
        /// <summary>
        /// The text box the user last typed into while it had focus; its ErrorProvider error
        /// decides whether SetButtonOKEnabled allows OK.
        /// </summary>
        private TextBox m_currentTextBox;
        private ErrorProvider m_errorProvider;
        /// <summary>
        /// Reused buffer: GetExistFieldNames clears and refills it on each call, so an earlier
        /// returned list changes on the next call.
        /// </summary>
        private List<string> m_existFieldNames = new List<string>();
        private NetEnvironment3D m_environment = null;
        /// <summary>
        /// Set only while the OK handler runs the build; pipeBuilder_Stepped reads it to report
        /// progress and to detect cancellation.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;

        /// <summary>
        /// Environment may be null; when given, its NetDataset becomes the preferred dataset and
        /// its field names become the default combo selections, and GetNetLayer3D can match a layer
        /// against it.
        /// </summary>
        internal _FormPipeBuild(NetEnvironment3D environment)
        {
            InitializeComponent();

            //为了引用到 Desktop 动态生成的控件资源，不能在 InitializeComponent 之前调用 InitializeResource。
            //否则可能出现 m_comboBoxDataset.SelectedDataset 异常
            if (environment != null)
            {
                m_dataset = environment.NetDataset;
                m_environment = environment;
            }
            m_errorProvider = new ErrorProvider();
            // Read-only datasources are left out of the list because the build writes fields into
            // the chosen datasets.
            m_comboBoxDatasource.IncludeReadOnly = false;
            Load += new EventHandler(_FormPipeBuild_Load);
        }

        /// <summary>
        /// Seeds only m_dataset as the preferred dataset; m_environment stays null, so
        /// GetNetLayer3D finds no layer and no layer refresh happens after a build from this
        /// dialog.
        /// </summary>
        internal _FormPipeBuild(DatasetVector dataset, string nodeIDField, string fNodeIDField, string tNodeIDField)
        {
            InitializeComponent();

            //为了引用到 Desktop 动态生成的控件资源，不能在 InitializeComponent 之前调用 InitializeResource。
            //否则可能出现 m_comboBoxDataset.SelectedDataset 异常
            m_dataset = dataset;
            m_errorProvider = new ErrorProvider();
            m_comboBoxDatasource.IncludeReadOnly = false;
            Load += _FormPipeBuild_Load;
        }

        #region 初始化

        /// <summary>
        /// Runs after _FormTraceSingle_Load, which InitializeComponent subscribes first. The order
        /// matters: InitializeResource builds m_textBoxs and m_propertyInfoes, Initialize then
        /// selects datasource and dataset while no selection handlers are attached yet, and only
        /// then RegisterEvents hooks them, so setup does not fire the change handlers.
        /// </summary>
        private void _FormPipeBuild_Load(object sender, EventArgs e)
        {
            InitializeResource();
            Initialize(true);
            RegisterEvents();

            SetAllTextBoxEnabled(m_comboBoxDataset.SelectedDataset != null);
            m_buttonOK.Enabled = m_comboBoxDataset.SelectedDataset != null;

        }

        /// <summary>
        /// OK is allowed only when a dataset is selected, the current text box carries no error,
        /// and all four field combos show a name; with no edited box yet, the error string stays
        /// empty.
        /// </summary>
        private void SetButtonOKEnabled()
        {
            string errorString = string.Empty;
            if (m_currentTextBox != null)
            {
                errorString = m_errorProvider.GetError(m_currentTextBox);
            }
            m_buttonOK.Enabled = m_comboBoxDataset.SelectedDataset != null && string.IsNullOrEmpty(errorString) 
                && !string.IsNullOrEmpty(m_comboBoxTNode.Text) && !string.IsNullOrEmpty(m_comboBoxFNode.Text)
                 && !string.IsNullOrEmpty(m_comboBoxIsValve.Text) && !string.IsNullOrEmpty(m_comboBoxNodeID.Text);
        }

        /// <summary>
        /// Text boxes get both TextChanged for live validation and Validated for restoring the
        /// stored value when focus leaves.
        /// </summary>
        private void RegisterEvents()
        {
            for (int i = 0; i < m_textBoxs.Count; i++)
            {
                m_textBoxs[i].TextChanged += _FormPipeBuild_TextChanged;
                m_textBoxs[i].Validated += _FormPipeBuild_Validated;
            }

            m_comboBoxDatasource.SelectedIndexChanged += m_comboBoxDatasource_SelectedIndexChanged;
            m_comboBoxDataset.SelectedIndexChanged += new EventHandler(m_comboBoxDataset_SelectedIndexChanged);
        }

        /// <summary>
        /// When the first dataset appears after none, Initialize(false) creates m_setting from this
        /// selection; afterwards only its Dataset is replaced.
        /// </summary>
        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            DatasetVector datasetVector = m_comboBoxDataset.SelectedDataset as DatasetVector;

            if (m_setting == null)
            {
                Initialize(false);
            }
            if (m_setting != null)
            {
                m_setting.Dataset = datasetVector;
            }

            if (datasetVector != null)
            {
                // Only Int16, Int32 and Int64 fields are offered for the node, valve and end-node
                // fields.
                FieldType[] filterTypes = new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 };
                // Node ID and valve fields are listed from ChildDataset, while FNode and TNode
                // come from the selected dataset itself.
                InitializeComboBoxField(m_comboBoxNodeID, datasetVector.ChildDataset, filterTypes, true, "NodeID");
                InitializeComboBoxField(m_comboBoxIsValve, datasetVector.ChildDataset, filterTypes, true, "Valve");
                InitializeComboBoxField(m_comboBoxFNode, datasetVector, filterTypes, true, "FNode");
                InitializeComboBoxField(m_comboBoxTNode, datasetVector, filterTypes, true, "TNode");

                for (int i = 0; i < m_textBoxs.Count; i++)
                {
                    // Boxes whose Name contains "line" in any case (m_textBoxLineSymbolID) get a
                    // free name in the selected dataset; all other boxes get one in ChildDataset,
                    // matching the target choice in GetTextBoxFieldErrorMsg.
                    if (m_textBoxs[i].Name.IndexOf("line", StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        m_textBoxs[i].Text = datasetVector.GetAvailableFieldName(m_textBoxs[i].Text);
                    }
                    else
                    {
                        m_textBoxs[i].Text = datasetVector.ChildDataset.GetAvailableFieldName(m_textBoxs[i].Text);
                    }
                }
            }
            SetButtonOKEnabled();
        }

        /// <summary>
        /// Rebuilding the dataset list can change its selection and so run
        /// m_comboBoxDataset_SelectedIndexChanged first; this handler then syncs m_setting and the
        /// enabled state.
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitializeComboBoxDataset(m_comboBoxDatasource.SelectedDatasource);

            if (m_setting != null)
            {
                m_setting.Dataset = m_comboBoxDataset.SelectedDataset as DatasetVector;
            }

            bool isHaveDataset = m_comboBoxDataset.SelectedDataset != null;
            SetAllTextBoxEnabled(isHaveDataset);
            // Without a dataset the field combos are emptied so stale field names from the
            // previous datasource cannot be submitted.
            if (!isHaveDataset)
            {
                m_comboBoxNodeID.Items.Clear();
                m_comboBoxIsValve.Items.Clear();
                m_comboBoxFNode.Items.Clear();
                m_comboBoxTNode.Items.Clear();
            }
            m_buttonOK.Enabled = isHaveDataset;
        }

        private void SetAllTextBoxEnabled(bool enabled)
        {
            for (int i = 0; i < m_textBoxs.Count; i++)
            {
                m_textBoxs[i].Enabled = enabled;
            }
        }

        /// <summary>
        /// Fires when focus leaves a box: if it is the box last edited, its text is replaced by the
        /// value stored in PipeFieldsSetting, so an invalid entry that was never stored reverts to
        /// the last valid name.
        /// </summary>
        private void _FormPipeBuild_Validated(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            m_errorProvider.Clear();

            if (m_setting != null)
            {
                // Reference comparison through object, so only the same control instance matches.
                if (m_currentTextBox != null && (Object)txt == (Object)m_currentTextBox)
                {
                    txt.Text = GetValue(txt);
                }
                m_buttonOK.Enabled = true;
            }
        }

        private void _FormPipeBuild_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            // Only edits made while the box has focus are validated; text assigned by code to an
            // unfocused box, as in Initialize, skips this path.
            if (txt.Focused)
            {
                m_currentTextBox = txt;
                m_errorProvider.Clear();

                string errMsg = GetTextBoxFieldErrorMsg(m_currentTextBox);
                bool bSetValue = false;
                if (!string.IsNullOrEmpty(errMsg))
                {
                    m_errorProvider.SetIconAlignment(m_currentTextBox, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(m_currentTextBox, errMsg);
                }
                else
                {
                    bSetValue = true;
                    // A valid name is trimmed and stored at once, so PipeFieldsSetting follows the
                    // typing; an invalid one leaves the previous stored value and disables OK.
                    SetValue(m_currentTextBox, m_currentTextBox.Text.Trim());
                }

                m_buttonOK.Enabled = bSetValue;
            }
        }

        /// <summary>
        /// Writes val into the PipeFieldsSetting property mapped to textBox; boxes not in
        /// m_propertyInfoes are ignored.
        /// </summary>
        private void SetValue(TextBox textBox, string val)
        {
            if (textBox != null && m_propertyInfoes.ContainsKey(textBox))
            {
                PipeFieldsSetting pipeFieldsSetting = m_setting.PipeFieldsSetting;
                m_propertyInfoes[textBox].SetValue(pipeFieldsSetting, val, null);
            }
        }

        /// <summary>
        /// Returns the mapped property's current value as text, or an empty string for a null or
        /// unmapped box.
        /// </summary>
        private string GetValue(TextBox textBox)
        {
            string value = string.Empty;
            if (textBox != null && m_propertyInfoes.ContainsKey(textBox))
            {
                PipeFieldsSetting pipeFieldsSetting = m_setting.PipeFieldsSetting;
                value = m_propertyInfoes[textBox].GetValue(pipeFieldsSetting, null).ToString();
            }
            return value;
        }

        /// <summary>
        /// With true, the dataset is chosen by InitializeActiveDataset and combo selections are
        /// made there; with false, the dataset already selected in the combo is used. m_setting is
        /// replaced only when a dataset exists, otherwise the earlier one is kept.
        /// </summary>
        private void Initialize(bool bInitializeActiveDataset)
        {
            DatasetVector datasetVector = null;
            //初始化数据集
            if (bInitializeActiveDataset)
            {
                datasetVector = InitializeActiveDataset();
            }
            else
            {
                datasetVector = m_comboBoxDataset.SelectedDataset as DatasetVector;
            }

            m_dataset = datasetVector;
            // 当数据集存在时
            if (datasetVector != null)
            {
                // 过滤字段类型
                FieldType[] filterTypes = new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 };
                string defaultNodeIDFieldName = "NodeID";
                string defaultIsValveFieldName = "Valve";
                string defaultDFNodeIDFieldName = "FNode";
                string defaultTNodeIDFieldName = "TNode";

                // The environment's field names replace the defaults only when its NetDataset is
                // the chosen dataset; the valve default stays "Valve" either way.
                if (m_environment != null && m_environment.NetDataset == datasetVector)
                {
                    defaultNodeIDFieldName = m_environment.NodeIDField;
                    defaultDFNodeIDFieldName = m_environment.FNodeIDField;
                    defaultTNodeIDFieldName = m_environment.TNodeIDField;
                }

                InitializeComboBoxField(m_comboBoxNodeID, datasetVector.ChildDataset, filterTypes, true, defaultNodeIDFieldName);
                InitializeComboBoxField(m_comboBoxIsValve, datasetVector.ChildDataset, filterTypes, true, defaultIsValveFieldName);
                InitializeComboBoxField(m_comboBoxFNode, datasetVector, filterTypes, true, defaultDFNodeIDFieldName);
                InitializeComboBoxField(m_comboBoxTNode, datasetVector, filterTypes, true, defaultTNodeIDFieldName);

                // Built from the combos' displayed text, so it reflects whichever items
                // InitializeComboBoxField selected just above.
                m_setting = new PipeBuildParam(datasetVector, m_comboBoxNodeID.Text,
                    m_comboBoxFNode.Text, m_comboBoxTNode.Text) { ValveField = m_comboBoxIsValve.Text };
            }

            if (m_setting != null)
            {
                // The text boxes show the field names PipeFieldsSetting holds for the new
                // PipeBuildParam.
                PipeFieldsSetting pipeFieldsSetting = m_setting.PipeFieldsSetting;
                m_textBoxLineSymbolID.Text = pipeFieldsSetting.LineSymbolIDField;
                m_textBoxMarkerRotateX.Text = pipeFieldsSetting.Marker3DRotateXField;
                m_textBoxMarkerRotateY.Text = pipeFieldsSetting.Marker3DRotateYField;
                m_textBoxMarkerRotateZ.Text = pipeFieldsSetting.Marker3DRotateZField;
                m_textBoxMarkerScaleX.Text = pipeFieldsSetting.Marker3DScaleXField;
                m_textBoxMarkerScaleY.Text = pipeFieldsSetting.Marker3DScaleYField;
                m_textBoxMarkerScaleZ.Text = pipeFieldsSetting.Marker3DScaleZField;
                m_textBoxMarkerSymbolID.Text = pipeFieldsSetting.MarkerSymbolIDField;
            }           
        }

        /// <summary>
        /// Picks the first writable datasource in this order: the preferred dataset's, the first
        /// active dataset's, the first active datasource, then the first writable one in the
        /// workspace. Within it, the preferred dataset is selected when it lives there, otherwise
        /// the first listed dataset; the result is null when no writable datasource or no listed
        /// dataset exists.
        /// </summary>
        private DatasetVector InitializeActiveDataset()
        {
            DatasetVector datasetVector = null;

            Datasource activeDatasource = null;
            if (m_dataset != null && !m_dataset.Datasource.IsReadOnly)
            {
                activeDatasource = m_dataset.Datasource;
            }
            if (activeDatasource == null && Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0 && !Application.ActiveDatasets[0].Datasource.IsReadOnly)
            {
                activeDatasource = Application.ActiveDatasets[0].Datasource;
            }
            if (activeDatasource == null && Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0 && !Application.ActiveDatasources[0].IsReadOnly)
            {
                activeDatasource = Application.ActiveDatasources[0];
            }
            if (activeDatasource == null)
            {
                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    if (!Application.ActiveApplication.Workspace.Datasources[i].IsReadOnly)
                    {
                        activeDatasource = Application.ActiveApplication.Workspace.Datasources[i];
                        break;
                    }
                }
            }

            m_comboBoxDatasource.SelectedDatasource = activeDatasource;
            if (activeDatasource != null)
            {
                InitializeComboBoxDataset(activeDatasource);

                if (m_dataset != null && m_dataset.Datasource == activeDatasource)
                {
                    m_comboBoxDataset.SelectedDataset = m_dataset as Dataset;
                }
                if (m_comboBoxDataset.SelectedDataset == null && m_comboBoxDataset.Items.Count > 0)
                {
                    m_comboBoxDataset.SelectedIndex = 0;
                }

                datasetVector = m_comboBoxDataset.SelectedDataset as DatasetVector;
            }

            return datasetVector;
        }

        /// <summary>
        /// Rebuilds the list only when the datasource differs from the current selection's, so
        /// reselecting the same datasource keeps the chosen dataset.
        /// </summary>
        private void InitializeComboBoxDataset(Datasource datasource)
        {
            try
            {
                // 如果数据源发生更改时候，判断是否初始化
                bool bSourceChange = true;
                if (m_comboBoxDataset.SelectedDataset != null && m_comboBoxDataset.SelectedDataset.Datasource == datasource)
                {
                    bSourceChange = false;
                }

                if (bSourceChange)
                {
                    m_comboBoxDataset.Items.Clear();

                    if (datasource != null)
                    {
                        List<Dataset> points = new List<Dataset>();
                        for (int i = 0; i < datasource.Datasets.Count; i++)
                        {
                            // Only datasets that NetworkAnalystHelper reports as 3D network
                            // datasets are listed.
                            if (NetworkAnalystHelper.IsNetworkDataset3D(datasource.Datasets[i]))
                            {
                                points.Add(datasource.Datasets[i]);
                            }
                        }

                        if (points.Count > 0)
                        {
                            Dataset firstDataset = null;
                            if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                            {
                                firstDataset = Application.ActiveDatasets[0];
                            }
                            // The first active dataset is preselected only if it is one of the
                            // listed datasets; otherwise the first listed one is.
                            if (firstDataset == null || !points.Contains(firstDataset))
                            {
                                firstDataset = points[0];
                            }

                            m_comboBoxDataset.AddRange(points.ToArray());
                            m_comboBoxDataset.SelectedDataset = firstDataset;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are written to the application output instead of being thrown, leaving
                // the combo in whatever state it reached.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Setting FieldTypes and Dataset refills the combo's items; the first item whose text
        /// contains the prefix, ignoring case, is selected. Example: with items SmID, SmUserID,
        /// FNode and prefix "FNode", index 2 is chosen; with no match, index 0 is chosen when any
        /// item exists.
        /// </summary>
        private void InitializeComboBoxField(ComboBoxField comboBox, DatasetVector datasetVector, FieldType[] filterTypes, bool includeSystemFields, string selectedFieldPrefix)
        {
            if (datasetVector != null)
            {
                comboBox.FieldTypes = filterTypes;
                comboBox.Dataset = datasetVector;

                string lowerPrefix = selectedFieldPrefix.ToLower();
                for (int i = 0; i < comboBox.Items.Count; i++)
                {
                    if (comboBox.Items[i].ToString().ToLower().Contains(lowerPrefix))
                    {
                        comboBox.SelectedIndex = i;
                        break;
                    }
                }
                if (comboBox.SelectedIndex < 0 && comboBox.Items.Count > 0)
                {
                    comboBox.SelectedIndex = 0;
                }
            }
            else
            {
                // A null dataset empties the combo, which also leaves SetButtonOKEnabled failing
                // on its empty text.
                comboBox.Items.Clear();
            }
        }

        private void InitializeResource()
        {
            try
            {
                // Replaces the designer's placeholder captions with localized text.
                Text = NetworkAnalystResources.String_Form_PipeBuild;

                m_groupBoxSetting.Text = NetworkAnalystResources.String_BuildFacility_NetParameter;
                m_groupBoxSymbol.Text = NetworkAnalystResources.String_GroupBox_PipeSymbol;
                m_groupBoxMarkerRotate.Text = NetworkAnalystResources.String_GroupBox_PipeMarkerRotate;
                m_groupBoxMarkerScale.Text = NetworkAnalystResources.String_GroupBox_PipeMarkerScale;

                m_labelDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                m_labelDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;

                m_labelNodeID.Text = NetworkAnalystResources.String_Label_PipeNodeID;
                m_labelValveID.Text = NetworkAnalystResources.String_Label_PipeValveID;
                m_labelFNode.Text = NetworkAnalystResources.String_Label_PipeFNode;
                m_labelTNode.Text = NetworkAnalystResources.String_Label_PipeTNode;

                m_labelMarkerSymbolID.Text = NetworkAnalystResources.String_Label_PipeMarkerSymbolID;
                m_labelLineSymbolID.Text = NetworkAnalystResources.String_Label_PipeLineSymbolID;

                m_checkBoxIsFieldOverWrite.Text = NetworkAnalystResources.String_CheckBox_IsFieldOverWrite;
                m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;

                // 初始化属性控件对应
                Type t = typeof(PipeFieldsSetting);
                // Properties are looked up by name, so renaming a PipeFieldsSetting property
                // requires changing these strings too.
                m_propertyInfoes = new Dictionary<TextBox, PropertyInfo>();
                m_propertyInfoes.Add(m_textBoxMarkerSymbolID, t.GetProperty("MarkerSymbolIDField"));
                m_propertyInfoes.Add(m_textBoxLineSymbolID, t.GetProperty("LineSymbolIDField"));
                m_propertyInfoes.Add(m_textBoxMarkerRotateX, t.GetProperty("Marker3DRotateXField"));
                m_propertyInfoes.Add(m_textBoxMarkerRotateY, t.GetProperty("Marker3DRotateYField"));
                m_propertyInfoes.Add(m_textBoxMarkerRotateZ, t.GetProperty("Marker3DRotateZField"));
                m_propertyInfoes.Add(m_textBoxMarkerScaleX, t.GetProperty("Marker3DScaleXField"));
                m_propertyInfoes.Add(m_textBoxMarkerScaleY, t.GetProperty("Marker3DScaleYField"));
                m_propertyInfoes.Add(m_textBoxMarkerScaleZ, t.GetProperty("Marker3DScaleZField"));

                // Snapshot of the dictionary keys; the loops in RegisterEvents,
                // SetAllTextBoxEnabled, GetExistFieldNames and the dataset handler iterate this
                // list.
                m_textBoxs = m_propertyInfoes.Keys.ToList<TextBox>();
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 操作按钮
        /// <summary>
        /// Copies every combo and trimmed text box into m_setting before building, so edits not yet
        /// stored by TextChanged are still used.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_setting != null)
                {
                    m_setting.Dataset = m_comboBoxDataset.SelectedDataset as DatasetVector;
                    m_setting.NodeIDField = m_comboBoxNodeID.Text;
                    m_setting.ValveField = m_comboBoxIsValve.Text;
                    m_setting.FNodeField = m_comboBoxFNode.Text;
                    m_setting.TNodeField = m_comboBoxTNode.Text;

                    m_setting.PipeFieldsSetting.MarkerSymbolIDField = m_textBoxMarkerSymbolID.Text.Trim();
                    m_setting.PipeFieldsSetting.Marker3DRotateXField = m_textBoxMarkerRotateX.Text.Trim();
                    m_setting.PipeFieldsSetting.Marker3DRotateYField = m_textBoxMarkerRotateY.Text.Trim();
                    m_setting.PipeFieldsSetting.Marker3DRotateZField = m_textBoxMarkerRotateZ.Text.Trim();
                    m_setting.PipeFieldsSetting.Marker3DScaleXField = m_textBoxMarkerScaleX.Text.Trim();
                    m_setting.PipeFieldsSetting.Marker3DScaleYField = m_textBoxMarkerScaleY.Text.Trim();
                    m_setting.PipeFieldsSetting.Marker3DScaleZField = m_textBoxMarkerScaleZ.Text.Trim();
                    m_setting.PipeFieldsSetting.LineSymbolIDField = m_textBoxLineSymbolID.Text.Trim();

                    PipeBuilder pipeBuilder = new PipeBuilder(m_setting);
                    string msg = string.Empty;

                    try
                    {
                        m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                        pipeBuilder.Stepped += pipeBuilder_Stepped;
                        // DoWork runs pipeBuilder.Build under the progress form and returns its
                        // result; Stepped events arrive in pipeBuilder_Stepped during the build.
                        bool result = m_progressForm.DoWork(pipeBuilder.Build);
                        if (result)
                        {
                            msg = string.Format(NetworkAnalystResources.String_Msg_PipeBuildSucceed, m_setting.Dataset.Name);

                            // 执行成功之后进行加载
                            RefreshNetLayer3D();
                        }
                        else
                        {
                            // The failure message is produced only when m_dataset is set; on
                            // success the layer refresh runs before the message is written.
                            if (m_dataset != null)
                                msg = string.Format(NetworkAnalystResources.String_Msg_PipeBuildFailed, m_setting.Dataset.Name);
                        }
                    }
                    finally
                    {
                        if (!string.IsNullOrEmpty(msg))
                        {
                            Application.ActiveApplication.Output.Output(msg);
                        }
                        // Detaching in finally keeps the handler from staying on the builder after
                        // an exception.
                        pipeBuilder.Stepped -= pipeBuilder_Stepped;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs even when the build failed or threw, so the dialog always closes with
                // DialogResult.OK once OK is clicked.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Forwards title, percent and message to the progress form and requests cancellation when
        /// the form is missing or the user cancelled.
        /// </summary>
        private void pipeBuilder_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(NetworkAnalystResources.String_Form_PipeBuild, e.Title, e.Percent, e.Message);
                }
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 生成之后对专题图进行刷新
        /// </summary>
        private void RefreshNetLayer3D()
        {
            try
            {
                // 刷新显示的网络分析图层
                NetLayer3D netLayer = GetNetLayer3D();
                if (netLayer != null)
                {
                    // Only a layer whose active instance is a pipe analysis gets its pipe layers
                    // reloaded or updated.
                    if (netLayer.ActiveNetInstance != null && netLayer.ActiveNetInstance.InstanceType == Instance3DType.PipeAnalyst)
                    {
                        PipeLayerInfo pipeLayerInfo = netLayer.PipeLayerInfo;
                        //若当前没有管网图层则加载管网图层，
                        if (pipeLayerInfo == null)
                        {
                            // With no pipe layer info yet, the whole pipe layer is reloaded and
                            // the field assignments below are skipped.
                            netLayer.ReloadPipeLayer();
                        }
                        else
                        {
                            bool isRefresh = false;
                            // The edge layer receives only the line symbol field; a missing edge
                            // layer is reloaded first.
                            PipeLayer layer = pipeLayerInfo.EdgeLayer;
                            if (layer == null)
                            {
                                layer = netLayer.ReloadPipeEdgeLayer();
                            }
                            if (layer != null)
                            {
                                pipeLayerInfo.EdgeLayer = layer;
                                PipeFieldsSetting setting = layer.FieldsSetting;

                                if (setting != null)
                                {
                                    setting.LineSymbolIDField = m_setting.PipeFieldsSetting.LineSymbolIDField;

                                    //24371 修改符号字段信息后，图层并没有刷新，应该主动调用专题图层的Update方法
                                    //刷新符号字段信息为关键数据时，要先修改设置层，如此图层才刷，所以此处将layer.Update()
                                    //还是放在赋值FieldsSetting之后
                                }
                                layer.Update();
                                isRefresh = true;
                            }

                            // The node layer receives the marker symbol field and the six rotation
                            // and scale fields.
                            layer = pipeLayerInfo.NodeLayer;
                            if (layer == null)
                            {
                                layer = netLayer.ReloadPipeNodeLayer();
                            }
                            if (layer != null)
                            {
                                pipeLayerInfo.NodeLayer = layer;
                                PipeFieldsSetting setting = layer.FieldsSetting;
                                if (setting != null)
                                {
                                    setting.MarkerSymbolIDField = m_setting.PipeFieldsSetting.MarkerSymbolIDField;

                                    setting.Marker3DRotateXField = m_setting.PipeFieldsSetting.Marker3DRotateXField;
                                    setting.Marker3DRotateYField = m_setting.PipeFieldsSetting.Marker3DRotateYField;
                                    setting.Marker3DRotateZField = m_setting.PipeFieldsSetting.Marker3DRotateZField;
                                    setting.Marker3DScaleXField = m_setting.PipeFieldsSetting.Marker3DScaleXField;
                                    setting.Marker3DScaleYField = m_setting.PipeFieldsSetting.Marker3DScaleYField;
                                    setting.Marker3DScaleZField = m_setting.PipeFieldsSetting.Marker3DScaleZField;
                                }
                                layer.Update();
                                isRefresh = true;
                            }

                            // The scene is redrawn only when at least one of the two layers was
                            // updated.
                            if (isRefresh)
                            {
                                IFormScene formScene = netLayer.NetForm.Form as IFormScene;
                                if (formScene != null)
                                {
                                    formScene.SceneControl.Scene.Refresh();
                                }
                            }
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
        /// Returns a layer only when the active form is a scene, an environment was given, and that
        /// scene's active network layer uses the same environment; otherwise null.
        /// </summary>
        private NetLayer3D GetNetLayer3D()
        {
            NetLayer3D netLayer3D = null;
            IFormScene formScene = NetworkAnalyst.NetworkAnalystManager.ActiveForm as IFormScene;
            // 只有当前活动窗口为场景窗口下，才执行
            if (formScene != null && m_environment != null)
            {
                NetForm netForm = NetworkAnalyst.NetworkAnalystManager.NetForms[formScene];
                // 但通过环境判断
                if (netForm != null && netForm.ActiveNetLayer3D != null && netForm.ActiveNetLayer3D.NetEnvironment == m_environment)
                {
                    netLayer3D = netForm.ActiveNetLayer3D;
                }
            }
            return netLayer3D;
        }

        /// <summary>
        /// DialogResult.Cancel from the designer applies as the form closes.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 字段验证、属性赋值
        /// <summary>
        /// Subscribed in InitializeComponent, so it runs before _FormPipeBuild_Load, which calls
        /// InitializeResource again and rebuilds the dictionary and list.
        /// </summary>
        private void _FormTraceSingle_Load(object sender, EventArgs e)
        {
            InitializeResource();
        }

        /// <summary>
        /// Collects the trimmed, lower-cased names from every other text box, so a box is never
        /// compared with itself.
        /// </summary>
        private List<String> GetExistFieldNames(TextBox textBox)
        {
            m_existFieldNames.Clear();
            for (int i = 0; i < m_textBoxs.Count; i++)
            {
                if (m_textBoxs[i] != textBox)
                {
                    m_existFieldNames.Add(m_textBoxs[i].Text.Trim().ToLower());
                }
            }
            return m_existFieldNames;
        }

        /// <summary>
        /// Returns an empty string when the name is usable, otherwise a message; without a selected
        /// dataset the default illegal-name message is returned. Checks run in order: duplicate of
        /// another box, existing field in the target dataset, then the dataset's name rules.
        /// </summary>
        private string GetTextBoxFieldErrorMsg(TextBox textBox)
        {
            string msg = "字段名非法。";
            bool isAvailable = false;

            DatasetVector datasetVector = m_comboBoxDataset.SelectedDataset as DatasetVector;
            if (datasetVector != null)
            {
                DatasetVector parentDataset = datasetVector.ChildDataset;

                List<string> existFieldNames = GetExistFieldNames(textBox);
                string fieldName = textBox.Text.Trim();
                // Case-insensitive: typing "rotatex" while another box holds "RotateX" is reported
                // as a duplicate.
                isAvailable = !existFieldNames.Contains(fieldName.ToLower());

                if (isAvailable)
                {
                    // Same target rule as the dataset handler: boxes named with "line" check the
                    // selected dataset, others check ChildDataset.
                    DatasetVector targetDataset = textBox.Name.ToLower().Contains("line") ? datasetVector : parentDataset;
                    isAvailable = targetDataset.FieldInfos.IndexOf(fieldName) < 0;
                    if (isAvailable)
                    {
                        isAvailable = targetDataset.IsAvailableFieldName(fieldName);
                        if (isAvailable)
                        {
                            msg = string.Empty;
                        }
                        else
                        {
                            msg = string.Format("字段名“{0}”非法。", fieldName);
                        }
                    }
                    else
                    {
                        msg = string.Format("数据集“{0}”已存在同名字段。", targetDataset.Name);
                    }
                }
                else
                {
                    msg = "已设置了同名字段。";
                }
            }
            return msg;
        }
        #endregion
    }
}
