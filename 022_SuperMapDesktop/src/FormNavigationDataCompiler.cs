/*
 * Collects the inputs for compiling navigation data from one datasource and runs the compile
 * behind a progress form. Construction fills the datasource list and the export path. Choosing a
 * datasource sets the district name from its alias and refills six dataset pickers by dataset
 * type, preselecting names built from that alias. Each input change ends in CheckButtonOKEnabed,
 * which gates OK and the map-ID picker and copies the inputs into the shared m_compileParameter,
 * the object the map-ID and bounds dialogs also receive. OK runs DoCompiler through the progress
 * form, whose Stepped handler relays progress and cancellation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SuperMap.Analyst.Navigation;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class FormNavigationDataCompiler : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Set only by the datasource selection handler; InitDatasetSetting and
        /// InitDatasetComboBoxByDatasetType read it, so it must be assigned before they run.
        /// </summary>
        private Datasource m_currentSourceDatasource;
        /// <summary>
        /// Starts at "C:\\" and is overwritten with each export path that passes the directory
        /// check, so it holds the last valid folder typed or chosen.
        /// </summary>
        private string m_defaultExportPath = "C:\\";
        /// <summary>
        /// Kept apart from the designer's help-tip provider so that CheckButtonOKEnabed can read
        /// this box's error text on its own; an empty string means the name is acceptable.
        /// </summary>
        private ErrorProvider m_districtNameError = new ErrorProvider();
        /// <summary>
        /// Same role as the district-name provider, for the export folder box.
        /// </summary>
        private ErrorProvider m_exportPathError = new ErrorProvider();
        /// <summary>
        /// Created in the OK handler and read by dataCompiler_Stepped while the compile runs; it
        /// stays null until the first OK press.
        /// </summary>
        private FormProgressAsyn<bool> m_formProgress = null;
        /// <summary>
        /// One instance lives for the whole form: CheckButtonOKEnabed and the OK handler write into
        /// it, and the map-ID and bounds dialogs are handed this same object.
        /// </summary>
        private CompilerParameter m_compileParameter = new CompilerParameter();
        /// <summary>
        /// Filled from the map-ID picker on OK; null when the picker's selected entry carries no ID
        /// list, as the initial "all" entry does.
        /// </summary>
        private int[] m_compileMapIds = null;

        public FormNavigationDataCompiler()
        {
            // Order matters: the handlers are wired before InitCompilerSetting, so the datasource
            // selection and export path set there go through the selection and text-change
            // handlers that fill the dataset pickers and run validation.
            InitializeComponent();

            InitResources();
            RegistryEvents();

            InitCompilerSetting();
        }

        private void InitResources()
        {
            this.Text = Properties.AssistanceResources.String_FormDataCompiler_Text;
            this.m_GroupBoxDatasetSetting.Text = Properties.AssistanceResources.String_FormDataCompiler_GroupBoxDatasetSetting;
            this.m_GroupBoxResultSetting.Text = Properties.AssistanceResources.String_FormDataCompiler_GroupBoxResultSetting;
            this.m_LabelAdminCodeDataset.Text = Properties.AssistanceResources.String_FormDataCompiler_LabelAdminCodeDataset;
            this.m_LabelRoadLineDataset.Text = Properties.AssistanceResources.String_FormDataCompiler_LabelRoadLineDataset;
            this.m_LabelDatasource.Text = Properties.AssistanceResources.String_FormDataCompiler_LabelDatasource;
            this.m_LabelCondPointDataset.Text = Properties.AssistanceResources.String_FormDataCompiler_LabelCondPointDataset;
            this.m_LabelRoadPointDataset.Text = Properties.AssistanceResources.String_FormDataCompiler_LabelRoadPointDataset;
            this.m_LabelRoadNameDataset.Text = Properties.AssistanceResources.String_FormDataCompiler_LabelRoadNameDataset;
            this.m_LabelRoadNameLinkDataset.Text = Properties.AssistanceResources.String_FormDataCompiler_LabelRoadNameLinkDataset;
            this.m_LabelCompileType.Text = Properties.AssistanceResources.String_FormDataCompiler_CompileType;
            this.m_CheckBoxCompileBaseRoad.Text = Properties.AssistanceResources.String_FormDataCompiler_CompileBaseRoad;
            this.m_CheckBoxCompileGuideData.Text = Properties.AssistanceResources.String_FormDataCompiler_CompileGuideData;
            this.m_CheckBoxCompileTopoData.Text = Properties.AssistanceResources.String_FormDataCompiler_CompileTopoData;
            this.m_LabelCompileBounds.Text = Properties.AssistanceResources.String_FormDataCompiler_CompileBounds;
            this.m_LabelDistrictName.Text = Properties.AssistanceResources.String_FormDataCompiler_LabelDistrictName;
            this.m_LabelExportPath.Text = Properties.AssistanceResources.String_FormDataCompiler_LabelExportPath;
            this.m_ButtonOK.Text = Properties.AssistanceResources.String_FormDataCompiler_ButtonOK;
            this.m_ButtonCancel.Text = Properties.AssistanceResources.String_FormDataCompiler_ButtonCanel;
            // Switches the path box to a folder picker, since the export path is validated as an
            // existing directory.
            this.m_textBoxWithButton.FileDialogType = UI.FileDialogType.FolderDialog;
            // 提示信息设置
            this.m_errorProviderInformation.SetIconAlignment(this.m_comboBoxDatasetRoadNameLink, ErrorIconAlignment.MiddleRight);
            // This provider is used as a permanent help hint, not as validation: the help icon, no
            // blinking and a fixed message on the RoadNameLink picker. CheckButtonOKEnabed never
            // reads it, so it does not block OK.
            this.m_errorProviderInformation.Icon = UI.Properties.ControlsResources.Icon_Help;
            this.m_errorProviderInformation.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.m_errorProviderInformation.SetError(this.m_comboBoxDatasetRoadNameLink, Properties.AssistanceResources.String_FormDataCompiler_RoadNameLinkTip);
        }

        private void RegistryEvents()
        {
            // Each input handler below ends in CheckButtonOKEnabed, so the OK state follows every
            // edit.
            this.Load += new EventHandler(FormNavigationDataCompiler_Load);
            this.m_ButtonOK.Click += new EventHandler(m_ButtonOK_Click);
            this.m_ButtonCancel.Click += new EventHandler(m_ButtonCanel_Click);
            this.m_TextBoxDistrictName.TextChanged += new EventHandler(m_TextBoxDistrictName_TextChanged);
            this.m_textBoxWithButton.TextChanged += new EventHandler(m_textBoxWithButton_TextChanged);
            this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxDatasource_SelectedIndexChanged);
            this.m_CheckBoxCompileBaseRoad.CheckedChanged += new EventHandler(m_CheckBoxCompileType_CheckedChanged);
            this.m_CheckBoxCompileGuideData.CheckedChanged += new EventHandler(m_CheckBoxCompileType_CheckedChanged);
            this.m_CheckBoxCompileTopoData.CheckedChanged += new EventHandler(m_CheckBoxCompileType_CheckedChanged);
            // SelectionChangeCommitted fires only on user choices, not on SelectedIndex
            // assignments in code, so the resets to index 0 inside the handler do not re-enter it.
            this.m_ComboBoxMapID.SelectionChangeCommitted += new EventHandler(m_ComboBoxMapID_SelectionChangeCommitted);
        }       

        /// <summary>
        /// Handles the two action entries in the map-ID picker. Choosing either opens a dialog; on
        /// OK the result list becomes a new first entry, and on cancel the selection goes back to
        /// index 0.
        /// </summary>
        void m_ComboBoxMapID_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                UIComboBox comboBox = sender as UIComboBox;
                if (comboBox != null)
                {
                    // The selected entry's text is compared with the resource strings to tell the
                    // action entries apart from the value entries.
                    if (comboBox.SelectedItem.ToString() == Properties.AssistanceResources.String_FormDataCompiler_CompileSelcetMapID)
                    {
                        // The dialog gets the shared m_compileParameter; the picker is enabled
                        // only when CheckButtonOKEnabed has just filled that object, so the dialog
                        // sees the current datasource and dataset names.
                        _FormMapIDSelect form = new _FormMapIDSelect(m_compileParameter, null);
                        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // If index 0 is not the "all" entry, it is an earlier user-defined
                            // entry, and it is removed so that at most one such entry exists.
                            // Example: items [custom, all, select IDs, select bounds] become [all,
                            // ...] before any new insert.
                            if (comboBox.Items[0].ToString() != Properties.AssistanceResources.String_FormDataCompiler_CompileAllMapID)
                            {
                                comboBox.Items.RemoveAt(0);
                            }
                            // An empty or null result inserts nothing, so index 0 then falls back
                            // to the "all" entry.
                            if (form.SelectedValues != null && form.SelectedValues.Count > 0)
                            {
                                ComboBoxItem item = new ComboBoxItem(form.SelectedValues, Properties.AssistanceResources.String_DataCompiler_UserDefinedMapID);
                                comboBox.Items.Insert(0, item);
                                // Logs the chosen IDs as space-separated text; for IDs 3 and 7 the
                                // inserted value is "3 7 ".
                                Application.ActiveApplication.Output.Output(string.Format(Properties.AssistanceResources.String_DataCompiler_SelectedMapID, GetValuesText(form.SelectedValues)));
                            }
                            comboBox.SelectedIndex = 0;
                        }
                        else
                        {
                            comboBox.SelectedIndex = 0;
                        }
                    }
                    else if (comboBox.SelectedItem.ToString() == Properties.AssistanceResources.String_FormDataCompiler_CompileSelcetBounds)
                    {
                        // The bounds dialog also yields an integer list, which is stored under the
                        // same user-defined label as a map-ID selection.
                        _FormBoundsSelect form = new _FormBoundsSelect(m_compileParameter);
                        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            if (comboBox.Items[0].ToString() != Properties.AssistanceResources.String_FormDataCompiler_CompileAllMapID)
                            {
                                comboBox.Items.RemoveAt(0);
                            }
                            if (form.SelectedValues != null && form.SelectedValues.Count > 0)
                            {
                                ComboBoxItem item = new ComboBoxItem(form.SelectedValues, Properties.AssistanceResources.String_DataCompiler_UserDefinedMapID);
                                comboBox.Items.Insert(0, item);
                                Application.ActiveApplication.Output.Output(string.Format(Properties.AssistanceResources.String_DataCompiler_SelectedMapID, GetValuesText(form.SelectedValues)));
                            }
                            comboBox.SelectedIndex = 0;
                        }
                        else
                        {
                            comboBox.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Shared by all three compile-type check boxes; OK needs at least one of them checked.
        /// </summary>
        void m_CheckBoxCompileType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckButtonOKEnabed();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Checking each box raises CheckedChanged and revalidates. The map-ID picker is filled
        /// here rather than in the constructor, and its first entry, "all", is selected.
        /// </summary>
        private void FormNavigationDataCompiler_Load(object sender, EventArgs e)
        {
            this.m_CheckBoxCompileBaseRoad.Checked = true;
            this.m_CheckBoxCompileGuideData.Checked = true;
            this.m_CheckBoxCompileTopoData.Checked = true;
            InitializeValueCombobox(m_ComboBoxMapID);
        }

        /// <summary>
        /// The path is valid only when it is non-empty and names an existing directory; any other
        /// text sets the error, and that keeps OK disabled.
        /// </summary>
        void m_textBoxWithButton_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string exportPath = this.m_textBoxWithButton.Text;

                m_exportPathError.SetIconAlignment(m_textBoxWithButton, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);

                if (exportPath != string.Empty)
                {
                    if (Directory.Exists(exportPath))
                    {
                        // An empty error string clears the icon, and CheckButtonOKEnabed treats an
                        // empty string as valid.
                        m_exportPathError.SetError(m_textBoxWithButton, "");
                        m_defaultExportPath = exportPath;
                    }
                    else
                    {
                        m_exportPathError.SetError(m_textBoxWithButton, Properties.AssistanceResources.String_FormDataCompiler_ExportPathError);
                    }
                }
                else
                {
                    m_exportPathError.SetError(m_textBoxWithButton, Properties.AssistanceResources.String_FormDataCompiler_ExportPathError);
                }
                CheckButtonOKEnabed();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The error is cleared first and then set only for empty text, so a name made only of
        /// spaces passes.
        /// </summary>
        void m_TextBoxDistrictName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_districtNameError.SetIconAlignment(this.m_TextBoxDistrictName, ErrorIconAlignment.MiddleLeft);
                m_districtNameError.SetError(this.m_TextBoxDistrictName, "");
                if (this.m_TextBoxDistrictName.Text == "")
                {
                    m_districtNameError.SetError(this.m_TextBoxDistrictName, Properties.AssistanceResources.String_FormDataCompiler_DistrictNameError);
                }
                CheckButtonOKEnabed();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_ButtonCanel_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult closes the modal form; the designer already gives this
                // button DialogResult.Cancel.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies the inputs again at click time, collects the checked package types, reads the map
        /// IDs and runs DoCompiler inside the progress form. The dialog closes with OK only when
        /// the compile succeeds; on failure it stays open so the user can adjust and retry.
        /// </summary>
        private void m_ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_compileParameter.Datasource = m_currentSourceDatasource;
                m_compileParameter.DistrictName = this.m_TextBoxDistrictName.Text;
                m_compileParameter.NameAdminCode = this.m_comboBoxDatasetAdminCode.SelectedText;
                m_compileParameter.NameCondPoint = this.m_comboBoxDatasetCondPoint.SelectedText;
                m_compileParameter.NameRoadLine = this.m_comboBoxDatasetRoadLine.SelectedText;
                m_compileParameter.NameRoadName = this.m_comboBoxDatasetRoadName.SelectedText;
                m_compileParameter.NameRoadNameLink = this.m_comboBoxDatasetRoadNameLink.SelectedText;
                m_compileParameter.NameRoadPoint = this.m_comboBoxDatasetRoadPoint.SelectedText;
                m_compileParameter.ExportPath = this.m_textBoxWithButton.Text;

                // Types are added in the order base road, topology, guide, which matches the order
                // DoCompiler runs the stages.
                List<PackageType> packageTypes = new List<PackageType>();
                if (this.m_CheckBoxCompileBaseRoad.Checked)
                {
                    packageTypes.Add(PackageType.BaseRoad);
                }
                if (this.m_CheckBoxCompileTopoData.Checked)
                {
                    packageTypes.Add(PackageType.Topology);                    
                }
                if (this.m_CheckBoxCompileGuideData.Checked)
                {
                    packageTypes.Add(PackageType.Guide);                    
                }
                m_compileParameter.PackageTypes = packageTypes.ToArray();

                // Null here stands for the "all" entry and is passed unchanged to each compile
                // stage.
                m_compileMapIds = GetValues(m_ComboBoxMapID);     

                // Must be assigned before DoWork, because dataCompiler_Stepped reads this field
                // and requests cancellation while it is null.
                m_formProgress = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                bool bSucc = false;
                bSucc = m_formProgress.DoWork(DoCompiler);
                if (bSucc)
                {
                    Application.ActiveApplication.Output.Output(Properties.AssistanceResources.String_FormDataCompiler_PackageDataSuccess);
                    // Reports the output folder as the export path joined with the district name.
                    // Example: "C:\\" and "City" give "C:\\City".
                    Application.ActiveApplication.Output.Output(string.Format(Properties.AssistanceResources.String_FormDataCompiler_DataPath, Path.Combine(m_compileParameter.ExportPath, m_compileParameter.DistrictName)));
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    Application.ActiveApplication.Output.Output(Properties.AssistanceResources.String_FormDataCompiler_CompilerDataFail);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }   

        /// <summary>
        /// Looks the datasource up in the workspace by the picker's text. The reference check skips
        /// the work when the same datasource is picked again, so a district name the user edited is
        /// not overwritten.
        /// </summary>
        void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var workspace = Application.ActiveApplication.Workspace;
                var datasource = workspace.Datasources[this.m_comboBoxDatasource.Text];
                if (!ReferenceEquals(m_currentSourceDatasource, datasource))
                {
                    // Assigned before InitDatasetSetting, which reads it. Setting the district
                    // name text next raises its validation handler.
                    m_currentSourceDatasource = datasource;
                    this.m_TextBoxDistrictName.Text = m_currentSourceDatasource.Alias;
                    InitDatasetSetting();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Lists every workspace datasource and prefers the first active one, otherwise index 0.
        /// The resulting selection change fills the dataset pickers. An exception anywhere in this
        /// block also skips setting the export path.
        /// </summary>
        private void InitCompilerSetting()
        {
            try
            {
                var workspace = Application.ActiveApplication.Workspace;
                #region 初始化数据源组合框
                this.m_comboBoxDatasource.Items.Clear();
                foreach (Datasource datasource in workspace.Datasources)
                {
                    this.m_comboBoxDatasource.Add(datasource);
                }

                if (Application.ActiveDatasources.Length > 0)
                {
                    this.m_comboBoxDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                }
                else
                {
                    this.m_comboBoxDatasource.SelectedIndex = 0;
                }
                #endregion

                // Assigning the text runs the path check, so "C:\\" is validated like typed input.
                this.m_textBoxWithButton.Text = m_defaultExportPath;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Each picker lists only datasets of the required type and preselects a default name built
        /// from the alias. Example: alias "BJ" gives "RBJL", "CBJP", "NBJP", "R_NameBJA" and
        /// "R_LNameBJA"; the admin-code table is always looked up as "AdminCode".
        /// </summary>
        private void InitDatasetSetting()
        {
            try
            {
                InitDatasetComboBoxByDatasetType(m_comboBoxDatasetAdminCode, DatasetType.Tabular, "AdminCode");

                string dataName = "R" + m_currentSourceDatasource.Alias + "L";
                InitDatasetComboBoxByDatasetType(m_comboBoxDatasetRoadLine, DatasetType.Line, dataName);

                dataName = "C" + m_currentSourceDatasource.Alias + "P";
                InitDatasetComboBoxByDatasetType(m_comboBoxDatasetCondPoint, DatasetType.Point, dataName);

                dataName = "N" + m_currentSourceDatasource.Alias + "P";
                InitDatasetComboBoxByDatasetType(m_comboBoxDatasetRoadPoint, DatasetType.Point, dataName);

                dataName = "R_Name" + m_currentSourceDatasource.Alias + "A";
                InitDatasetComboBoxByDatasetType(m_comboBoxDatasetRoadName, DatasetType.Tabular, dataName);

                dataName = "R_LName" + m_currentSourceDatasource.Alias + "A";
                InitDatasetComboBoxByDatasetType(m_comboBoxDatasetRoadNameLink, DatasetType.Tabular, dataName);

                // Revalidates after all six pickers are refilled, since a picker left empty
                // disables OK.
                CheckButtonOKEnabed();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Adds the "all" entry followed by the two action entries, and selects "all", which
        /// carries no IDs.
        /// </summary>
        private void InitializeValueCombobox(UIComboBox comboBox)
        {
            comboBox.Items.Add(new ComboBoxItem(null, Properties.AssistanceResources.String_FormDataCompiler_CompileAllMapID));
            comboBox.Items.Add(new ComboBoxItem(null, Properties.AssistanceResources.String_FormDataCompiler_CompileSelcetMapID));
            comboBox.Items.Add(new ComboBoxItem(null, Properties.AssistanceResources.String_FormDataCompiler_CompileSelcetBounds));

            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the list from datasets of the given type. The entry whose name equals dataName
        /// is selected; if none matches, resultIndex stays 0 and the first dataset is selected.
        /// With no matching datasets the list stays empty and nothing is selected. When no
        /// datasource is set, the old items are left in place.
        /// </summary>
        private void InitDatasetComboBoxByDatasetType(ComboBoxDataset comboBoxDataset, DatasetType datasetType, string dataName)
        {
            try
            {
                if (m_currentSourceDatasource != null)
                {
                    comboBoxDataset.Items.Clear();
                    int resultIndex = 0, index = 0;
                    foreach (Dataset dataset in m_currentSourceDatasource.Datasets)
                    {
                        if (datasetType == dataset.Type)
                        {
                            index = comboBoxDataset.Add(dataset);
                            // If more than one dataset had this name, the last one added would be
                            // selected.
                            if (dataset.Name == dataName)
                            {
                                resultIndex = index;
                            }
                        }
                    }
                    if (comboBoxDataset.Items.Count > 0)
                    {
                        comboBoxDataset.SelectedIndex = resultIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs the checked stages in order: base road, topology, guide. It returns true only when
        /// every stage run and the packaging succeed. Packaging always runs afterwards whatever the
        /// stage results. An exception skips unsubscribing and Dispose and returns false.
        /// </summary>
        private bool DoCompiler()
        {
            // stageFailed keeps an earlier stage's failure from being hidden, because bSucc is
            // overwritten by each later stage.
            bool bSucc = false;
            bool stageFailed = false;
            try
            {
                DataCompiler compiler = new DataCompiler();
                // Progress and cancellation reach the progress form through this subscription
                // while the stages run.
                compiler.Stepped += new SteppedEventHandler(dataCompiler_Stepped);

                if (this.m_CheckBoxCompileBaseRoad.Checked)
                {
                    // The result of UpdatePathName is overwritten by the next line, so only
                    // CompileBaseRoad decides this stage's outcome.
                    bSucc = compiler.UpdatePathName(m_compileParameter);
                    bSucc = compiler.CompileBaseRoad(m_compileParameter, m_compileMapIds);
                    if (!bSucc)
                    {
                        Application.ActiveApplication.Output.Output(Properties.AssistanceResources.String_FormDataCompiler_CompilerBaseRoadFail);
                        stageFailed = true;
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(Properties.AssistanceResources.String_FormDataCompiler_CompileBaseRoadSuccess);
                    }
                   
                }
                if (this.m_CheckBoxCompileTopoData.Checked)
                {
                    bSucc = compiler.CompileTopologyData(m_compileParameter, m_compileMapIds);
                    if (!bSucc)
                    {
                        Application.ActiveApplication.Output.Output(Properties.AssistanceResources.String_FormDataCompiler_CompilerTopologyDataFail);
                        stageFailed = true;
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(Properties.AssistanceResources.String_FormDataCompiler_CompilerTopologyDataSuccess);
                    }
                }
                if (this.m_CheckBoxCompileGuideData.Checked)
                {
                    bSucc = compiler.CompileGuideData(m_compileParameter, m_compileMapIds);
                    if (!bSucc)
                    {
                        Application.ActiveApplication.Output.Output(Properties.AssistanceResources.String_FormDataCompiler_CompileGuideDataFail);
                        stageFailed = true;
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(Properties.AssistanceResources.String_FormDataCompiler_CompileGuideDataSuccess);
                    }
                }
                
                // A packaging failure makes the result false.
                bool packaged = compiler.PackageData(m_compileParameter, null);
                bSucc = packaged && !stageFailed;

                compiler.Stepped -= new SteppedEventHandler(dataCompiler_Stepped);
                compiler.Dispose();
            }
            catch (Exception ex)
            {
                bSucc = false;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return bSucc;
        }

        /// <summary>
        /// Enables the map-ID picker only when all six dataset pickers have items. OK additionally
        /// needs both validation providers to hold empty error text and at least one stage checked.
        /// ErrorProvider.GetError returns an empty string for a control with no error set, so OK
        /// can be enabled before either text box has been edited.
        /// </summary>
        private void CheckButtonOKEnabed()
        {
            try
            {
                bool compileSucc = false;
                compileSucc = this.m_comboBoxDatasetAdminCode.Items.Count > 0 && this.m_comboBoxDatasetRoadLine.Items.Count > 0 &&
                    this.m_comboBoxDatasetCondPoint.Items.Count > 0 && this.m_comboBoxDatasetRoadName.Items.Count > 0 &&
                    this.m_comboBoxDatasetRoadPoint.Items.Count > 0 && this.m_comboBoxDatasetRoadNameLink.Items.Count > 0;
                this.m_ComboBoxMapID.Enabled = compileSucc;

                this.m_ButtonOK.Enabled = compileSucc && 
                    m_districtNameError.GetError(this.m_TextBoxDistrictName).Equals(string.Empty) &&
                    m_exportPathError.GetError(m_textBoxWithButton).Equals(string.Empty) &&
                    (this.m_CheckBoxCompileBaseRoad.Checked || this.m_CheckBoxCompileGuideData.Checked || this.m_CheckBoxCompileTopoData.Checked);

                // The parameter is refreshed only in the valid-datasets case, the same case that
                // enables the map-ID picker, so the dialogs opened from it receive current values.
                if (compileSucc)
                {
                    m_compileParameter.Datasource = m_currentSourceDatasource;
                    m_compileParameter.DistrictName = this.m_TextBoxDistrictName.Text;
                    m_compileParameter.NameAdminCode = this.m_comboBoxDatasetAdminCode.SelectedText;
                    m_compileParameter.NameCondPoint = this.m_comboBoxDatasetCondPoint.SelectedText;
                    m_compileParameter.NameRoadLine = this.m_comboBoxDatasetRoadLine.SelectedText;
                    m_compileParameter.NameRoadName = this.m_comboBoxDatasetRoadName.SelectedText;
                    m_compileParameter.NameRoadNameLink = this.m_comboBoxDatasetRoadNameLink.SelectedText;
                    m_compileParameter.NameRoadPoint = this.m_comboBoxDatasetRoadPoint.SelectedText;
                    m_compileParameter.ExportPath = this.m_textBoxWithButton.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Joins the IDs with a trailing space after each one; an empty list yields an empty
        /// string.
        /// </summary>
        private string GetValuesText(List<int> arrayList)
        {
            string strValues = string.Empty;
            try
            {
                StringBuilder builder = new StringBuilder();
                foreach (int id in arrayList)
                {
                    builder.Append(id.ToString());
                    builder.Append(" ");
                }
                strValues = builder.ToString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strValues;
        }

        #region 事件
        /// <summary>
        /// Runs for each compiler step. It forwards message, percent and remaining time to the
        /// progress form and sets Cancel when there is no progress form or the user has cancelled
        /// there.
        /// </summary>
        void dataCompiler_Stepped(object sender, SteppedEventArgs e)
        {
            if (m_formProgress != null)
            {
                m_formProgress.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
            }

            if (m_formProgress == null || m_formProgress.IsCancel)
            {
                e.Cancel = true;
            }
        }
        #endregion

        /// <summary>
        /// Copies the ID list stored in the selected entry into a new array. It returns null when
        /// there is no combo box, the selected item is not a ComboBoxItem, its data is not a
        /// List&lt;int&gt;, or the list is empty. Example: data {5, 9} gives [5, 9], and the "all"
        /// entry gives null.
        /// </summary>
        private int[] GetValues(UIComboBox comboBox)
        {
            int[] values = null;
            List<int> tempValues = new List<int>();
            if (comboBox != null)
            {
                ComboBoxItem item = comboBox.SelectedItem as ComboBoxItem;
                if (item != null)
                {
                    List<int> mapIDList = item.Data as List<int>;
                    if (mapIDList != null && mapIDList.Count > 0)
                    {
                        foreach (int id in mapIDList)
                        {
                            tempValues.Add(id);
                        }
                    }
                }
            }
            if (tempValues != null && tempValues.Count > 0)
            {
                values = tempValues.ToArray();
            }

            return values;
        }
    }
}
