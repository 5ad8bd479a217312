/*
 * Builds a standard map-sheet frame dataset from what the user enters in a dialog with a basic tab
 * and a drawing-settings tab. All handlers read or replace the one StandardMargin held in
 * m_standerMargin. The scale list or the sheet-number box creates it, the large-scale and
 * coordinate-system controls refine or rebuild it, and the drawing control on the second tab
 * receives it and hands it back when the basic tab is shown again. After most edits the Apply
 * button is re-enabled or disabled from IsApplyButtonEnable, the drawing control's validity or the
 * dataset-name check. Apply copies the segment, line-width and spacing values into the margin, has
 * StandardMargin write the dataset into the chosen datasource, and closes the dialog with OK on
 * success.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class _FormStandardMargin : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Shows an invalid sheet number on the name box. IsApplyButtonEnable reads this message
        /// back, so this provider should only ever carry that one error.
        /// </summary>
        private ErrorProvider m_errorProvider;
        /// <summary>
        /// Kept apart from m_errorProvider because ErrorProvider.Clear removes every error a
        /// provider holds. Clearing the dataset-name error therefore cannot wipe a sheet-number
        /// error, and the reverse holds too.
        /// </summary>
        private ErrorProvider m_datasetNameerrorProvider;
        /// <summary>
        /// Base name offered for the output dataset. The datasource handler falls back to it and
        /// asks the datasource for a free variant of it.
        /// </summary>
        private string m_resultName = "MarginCAD";
        /// <summary>
        /// The margin being edited. It is null until a scale or a valid sheet number has been
        /// chosen, and most handlers replace it with a new object rather than change it, so a
        /// reference to an older instance goes stale.
        /// </summary>
        private StandardMargin m_standerMargin;

        /// <summary>
        /// The designer controls must exist before the hooks below attach to them, which is why
        /// InitializeComponent runs first.
        /// </summary>
        public _FormStandardMargin()
        {
            InitializeComponent();
            m_standerMargin = null;
            m_errorProvider = new ErrorProvider();
            m_datasetNameerrorProvider = new ErrorProvider();
            // Only writable datasources may be offered, since the new dataset is created inside
            // the selected one.
            m_comboBoxDesDatasource.IncludeReadOnly = false;
            m_textBoxDatasetName.LostFocus += new System.EventHandler(m_textBoxDatasetName_LostFocus);
            m_textBoxDatasetName.TextChanged += new System.EventHandler(m_textBoxDatasetName_TextChanged);
            // The coordinate-system handler parses the zone number with Convert.ToInt32, so this
            // box is limited to integers.
            this.m_textBoxZoneNumber.ValueType = TextBoxNumeric.NumericType.Int;

            this.m_marginLittleScaleControl.ParameterValidStateChanged += new System.EventHandler(m_marginLittleScaleControl_ParameterValidStateChanged);  // 子控件参数发生变化的时候需要更新当前窗体的属性表
            // The drawing control raises these two events to set or clear the form's AcceptButton,
            // which decides whether pressing Enter clicks Apply.
            this.m_marginLittleScaleControl.BindingEnterKey += new System.EventHandler(m_marginLittleScaleControl_BindingEnterKey);
            this.m_marginLittleScaleControl.RemoveBindingEnterkey += new EventHandler(m_marginLittleScaleControl_RemoveBindingEnterkey);
        }

        /// <summary>
        /// With AcceptButton cleared, Enter no longer triggers Apply until BindingEnterKey sets it
        /// again.
        /// </summary>
        void m_marginLittleScaleControl_RemoveBindingEnterkey(object sender, EventArgs e)
        {
            this.AcceptButton = null;
        }

        void m_marginLittleScaleControl_BindingEnterKey(object sender, EventArgs e)
        {
            this.AcceptButton = this.m_buttonApply;
        }

        /// <summary>
        /// Only the child's state is consulted here, not the basic-tab checks in
        /// IsApplyButtonEnable, so a valid child can turn Apply back on by itself.
        /// </summary>
        void m_marginLittleScaleControl_ParameterValidStateChanged(object sender, EventArgs e)
        {
            this.m_buttonApply.Enabled = m_marginLittleScaleControl.IsApplyButtonEnable; //子窗体的验证通过，则判断自己是否可以应用 
        }


        /// <summary>
        /// 初始化数据源的CombobBox
        /// </summary>
        private void InitializeDatasourceComboBox()
        {
            // Fills the target combo with each writable datasource of the workspace and preselects
            // the one whose alias equals the alias of the first active datasource. index stays 0
            // when nothing matches or no datasource is active. Any exception is swallowed, which
            // can leave the combo partly filled.
            try
            {
                int index = 0;
                Datasource tempDatasource = null;
                this.m_comboBoxDesDatasource.Items.Clear();
                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    tempDatasource = Application.ActiveApplication.Workspace.Datasources[i];
                    if (!tempDatasource.IsReadOnly)
                    {
                        if (Application.ActiveDatasources.Length > 0)
                        {
                            if (tempDatasource.Alias.Equals(Application.ActiveDatasources[0].Alias))
                            {
                                index = i;
                            }
                        }
                        this.m_comboBoxDesDatasource.Add(tempDatasource);
                    }
                }
                // Setting SelectedIndex on an empty combo would throw, hence the guard. A
                // successful selection raises SelectedIndexChanged, which proposes a dataset name.
                if (this.m_comboBoxDesDatasource.Items.Count > 0)
                {
                    this.m_comboBoxDesDatasource.SelectedIndex = index;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///  源数据 变化事件
        /// </summary>
        private void m_comboBoxDesDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Proposes a free dataset name for the selected datasource. If the box is empty,
            // "MarginCAD" goes to GetAvailableDatasetName. A box reading "MarginCAD_1" contains
            // "MarginCAD_", so the plain base name is handed over again instead of the suffixed
            // one. A custom name such as "Frame" is kept as the base.
            try
            {
                string availableResultName = this.m_textBoxDatasetName.Text.Length > 0 ? this.m_textBoxDatasetName.Text : this.m_resultName;
                Datasource desDatasource = this.m_comboBoxDesDatasource.SelectedDatasource; 
                if (desDatasource != null)
                {
                    if (string.IsNullOrEmpty(availableResultName) || m_textBoxDatasetName.Text.Contains(m_resultName + "_"))
                    {
                        availableResultName = this.m_resultName;
                    }
                    if (desDatasource != null)
                    {
                        // Assigning Text raises TextChanged, which validates the proposed name and
                        // sets Apply.
                        this.m_textBoxDatasetName.Text = desDatasource.Datasets.GetAvailableDatasetName(availableResultName);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 随着用户填入当前数据集名称 判断数据集名是否合法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxDatasetName_TextChanged(object sender, EventArgs e)
        {
            // A name the datasource rejects gets the error icon on its left and disables Apply. An
            // accepted name clears the error and enables Apply directly. With no datasource
            // selected, SelectedDatasource is null, the access throws and the catch logs the stack
            // trace.
            try
            {
                if (!this.m_comboBoxDesDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxDatasetName.Text))
                {
                    m_datasetNameerrorProvider.SetError(m_textBoxDatasetName, SuperMap.Desktop.Properties.AssistanceResources.String_DatasetNameNotNull);
                    m_datasetNameerrorProvider.SetIconAlignment(m_textBoxDatasetName, ErrorIconAlignment.MiddleLeft);
                    this.m_buttonApply.Enabled = false;
                }
                else
                {
                    m_datasetNameerrorProvider.Clear();
                    this.m_buttonApply.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_textBoxDatasetName
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxDatasetName_LostFocus(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 初始化scaleType集合
        /// </summary>
        private void InitializeScaleTypeComboBox()
        {
            try
            {
                // Enum.GetValues returns the members ordered by value. Both loops walk that array
                // backwards, so the list runs from the last member to the first, and item 0,
                // selected below, is the last member.
                Array arrayScaleType = Enum.GetValues(typeof(StandardMargin.MarginScaleType));
                ComboBoxItem comboBoxItem = null;
                for (int i = arrayScaleType.Length - 1; i >= 4; i--)
                {
                    StandardMargin.MarginScaleType currentScaleType = (StandardMargin.MarginScaleType)arrayScaleType.GetValue(i);
                    // The digits come from the member name, not its value. For Scale10000 the text
                    // is 10000, which times 0.0001 gives 1, so the label is "1:1" followed by the
                    // ten-thousand unit string. A name with no digits after "Scale" is removed
                    // makes Convert.ToInt32 throw, and the list stops there.
                    string label = string.Format("1:{0}" + SuperMap.Desktop.Properties.AssistanceResources.String_Tenthousand, (Convert.ToInt32(currentScaleType.ToString().Replace("Scale", string.Empty)) * 0.0001).ToString());
                    comboBoxItem = new ComboBoxItem(currentScaleType, label);
                    this.m_comboBoxScaleType.Items.Add(comboBoxItem);
                }
                for (int i = 3; i >= 0; i--)
                {
                    StandardMargin.MarginScaleType currentScaleType = (StandardMargin.MarginScaleType)arrayScaleType.GetValue(i);
                    // The four lowest entries keep the plain ratio; Scale500, for example, is
                    // shown as "1:500".
                    string label = string.Format("1:{0}", currentScaleType.ToString().Replace("Scale", string.Empty).ToString());
                    comboBoxItem = new ComboBoxItem(currentScaleType, label);
                    this.m_comboBoxScaleType.Items.Add(comboBoxItem);

                }

                // Selecting an item raises SelectedIndexChanged, which creates m_standerMargin for
                // this scale and sets the large-scale controls.
                this.m_comboBoxScaleType.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化图幅类型集合
        /// </summary>
        private void InitializeLargerScaleSheetType()
        {
            try
            {
                // The insertion order fixes the indices: 0 is 40X50, 1 is 50X50 and 2 is user
                // defined. Selecting index 0 below runs the sheet-type handler, which also puts
                // zero text into Left and Bottom if they are empty.
                ComboBoxItem comboBoxItem = new ComboBoxItem(StandardMargin.MarginLargeScaleSheetType.Scale40X50, SuperMap.Desktop.Properties.AssistanceResources.String_Sheet40x50);
                this.m_comboBoxSheetType.Items.Add(comboBoxItem);
                comboBoxItem = new ComboBoxItem(StandardMargin.MarginLargeScaleSheetType.Scale50X50, SuperMap.Desktop.Properties.AssistanceResources.String_Sheet50x50);
                this.m_comboBoxSheetType.Items.Add(comboBoxItem);
                comboBoxItem = new ComboBoxItem(StandardMargin.MarginLargeScaleSheetType.UserDefine, SuperMap.Desktop.Properties.AssistanceResources.String_SheetUserDefine);
                this.m_comboBoxSheetType.Items.Add(comboBoxItem);

                this.m_comboBoxSheetType.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化大比例尺投影类型
        /// </summary>
        private void InitializelargerScalePrj()
        {
            try
            {
                // UserDefine is index 0 and becomes the default, and through the selection handler
                // this disables the zone-number box.
                ComboBoxItem comboBoxItem = new ComboBoxItem(StandardMargin.MarginLargeScaleCoordSysType.UserDefine, SuperMap.Desktop.Properties.AssistanceResources.String_UserDefineCoordSys);
                this.m_comboBoxLargeScaleCoordSysType.Items.Add(comboBoxItem);
                comboBoxItem = new ComboBoxItem(StandardMargin.MarginLargeScaleCoordSysType.National, SuperMap.Desktop.Properties.AssistanceResources.String_NationalCoordSys);
                this.m_comboBoxLargeScaleCoordSysType.Items.Add(comboBoxItem);

                this.m_comboBoxLargeScaleCoordSysType.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化标准图幅编号格式控件
        /// </summary>
        private void InitialzeTextBoxExplain()
        {
            try
            {
                string descriptionLine1 = SuperMap.Desktop.Properties.AssistanceResources.String_MAPMARGIN_DESCRIPTION1;
                string descriptionLine2 = SuperMap.Desktop.Properties.AssistanceResources.String_MAPMARGIN_DESCRIPTION2;
                string descriptionLine3 = SuperMap.Desktop.Properties.AssistanceResources.String_MAPMARGIN_DESCRIPTION3;
                string descriptionLine4 = SuperMap.Desktop.Properties.AssistanceResources.String_MAPMARGIN_DESCRIPTION4;
                string descriptionLine5 = SuperMap.Desktop.Properties.AssistanceResources.String_MAPMARGIN_DESCRIPTION5;
                string descriptionLine6 = SuperMap.Desktop.Properties.AssistanceResources.String_MAPMARGIN_DESCRIPTION6;
                string descriptionLine7 = SuperMap.Desktop.Properties.AssistanceResources.String_MAPMARGIN_DESCRIPTION7;
                string descriptionLine8 = SuperMap.Desktop.Properties.AssistanceResources.String_MAPMARGIN_DESCRIPTION8;
                string descriptionLine9 = SuperMap.Desktop.Properties.AssistanceResources.String_MAPMARGIN_DESCRIPTION9;
                // The lines are joined with "\r\n", the line break a multiline TextBox shows.
                string explanation = descriptionLine1 + "\r\n" + descriptionLine2 + "\r\n" + descriptionLine3 + "\r\n" + descriptionLine4 + "\r\n" + descriptionLine5 + "\r\n" + descriptionLine6 + "\r\n" + descriptionLine7 + "\r\n" + descriptionLine8 + "\r\n" + descriptionLine9;

                this.m_textBoxExplain.Text = (explanation);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 作为选中的时候有效
        /// </summary>
        private void m_radioButtonMargiScale_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both radio buttons sit in one group box, so this runs on both check and uncheck.
                // It alone drives the enabling, because the sheet-number radio's handler is empty.
                this.m_comboBoxScaleType.Enabled = this.m_radioButtonMargiScale.Checked;
                this.m_textBoxMarginName.Enabled = !this.m_radioButtonMargiScale.Checked;
                if (this.m_radioButtonMargiScale.Checked)
                {
                    // Switching to scale mode drops the sheet-number error, so IsApplyButtonEnable
                    // no longer sees it.
                    if (m_errorProvider != null)
                    {
                        m_errorProvider.Clear();
                    }
                }
                // Whichever input is active again rebuilds the margin from its own value. The
                // handlers are called with null arguments, and neither one reads them.
                if (this.m_comboBoxScaleType.Enabled)
                {
                    this.m_comboBoxScaleType_SelectedIndexChanged(null, null);
                }
                if (this.m_textBoxMarginName.Enabled)
                {
                    this.m_textBoxMarginName_TextChanged(null, null);
                }
                // After either branch, the group enabling is applied again from the margin now
                // held.
                this.EnableGoupLargerScaleSheet(m_standerMargin.ScaleType);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The order matters. The explanation and the scale list come first, because checking the
        /// radio runs a handler that reads the selected scale item. The sheet-type and
        /// coordinate-system lists are filled next. Last, a dataset name is proposed and Apply is
        /// evaluated.
        /// </summary>
        private void _FormStandardMargin_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitialzeTextBoxExplain();
                this.InitializeScaleTypeComboBox();
                this.m_radioButtonMargiScale.Checked = true;
                // The group is forced off here after the radio handler ran. It comes back on only
                // when a later scale or sheet-number change reaches EnableGoupLargerScaleSheet
                // with a 500, 1000 or 2000 type.
                this.m_groupBoxLargeScale.Enabled = false;
                this.InitializeLargerScaleSheetType();
                this.InitializelargerScalePrj();
                // Called directly with null arguments to propose the first dataset name for the
                // datasource the combo already shows.
                this.m_comboBoxDesDatasource_SelectedIndexChanged(null, null);
                this.m_buttonApply.Enabled = IsApplyButtonEnable;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据用户输入获取当前的m_standerMargin
        /// </summary>
        private void GetCurrentStandardMargin()
        {
            // Cleared first, so a sheet number that cannot be parsed leaves null, and Apply then
            // reports that the frame could not be created.
            m_standerMargin = null;
            if (this.m_radioButtonMargiScale.Checked)
            {
                ComboBoxItem comboBoxItem = this.m_comboBoxScaleType.SelectedItem as ComboBoxItem;
                // Combo items carry the enum value in Data. The cast assumes an item is selected.
                StandardMargin.MarginScaleType type = (StandardMargin.MarginScaleType)comboBoxItem.Data;
                m_standerMargin = new StandardMargin(type);
            }
            else
            {
                string marginName = m_textBoxMarginName.Text;
                try
                {
                    // The constructor throws on a sheet number it cannot parse. The catch turns
                    // that into the error icon that IsApplyButtonEnable checks.
                    m_standerMargin = new StandardMargin(marginName);
                    m_errorProvider.Clear();
                }
                catch
                {
                    m_errorProvider.SetIconAlignment(m_textBoxMarginName, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(m_textBoxMarginName, SuperMap.Desktop.Properties.AssistanceResources.String__Error_MappableUnit);
                }
            }
        }

        /// <summary>
        /// Builds the margin if none is held, merges the drawing-tab margin or the basic-tab
        /// parameters into it, then creates the dataset. Every failure goes to the output window
        /// rather than a message box.
        /// </summary>
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_standerMargin == null)
                {
                    this.GetCurrentStandardMargin();
                }
                // Index 1 is the drawing-settings tab. There the child control's margin takes over
                // and the basic-tab parameters are copied onto it. If the control holds no margin,
                // the margin already held is used and no parameters are copied.
                if (this.m_tabControlMargin.SelectedIndex == 1)
                {
                    if (this.m_marginLittleScaleControl.Visible)
                    {
                        if (m_marginLittleScaleControl.CurrentMargin != null)
                        {
                            m_standerMargin = m_marginLittleScaleControl.CurrentMargin;
                            UpDateStandardMarginParams();
                        }
                    }
                }
                else if (m_standerMargin != null)
                {
                    UpDateStandardMarginParams();
                }
                bool isLargerScaleMargin = this.m_groupBoxLargeScale.Enabled;
                Datasource desDatasource = this.m_comboBoxDesDatasource.SelectedDatasource;
                if (desDatasource != null && m_standerMargin != null)
                {
                    string datasetName = this.m_textBoxDatasetName.Text;
                    // The name is passed exactly as typed. Its availability was checked by the
                    // dataset-name TextChanged handler.
                    DatasetVector desDataset = StandardMargin.CreateStandardMarginDataset(desDatasource, datasetName, m_standerMargin);
                    if (desDataset != null)
                    {
                        string msg = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_StandardMargin_CreateSucced, desDataset.Name, desDatasource.Alias);
                        Application.ActiveApplication.Output.Output(msg);
                        // Setting DialogResult on a modal form closes it. On failure the dialog
                        // stays open so the input can be corrected.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.AssistanceResources.String_StandardMargin_CreateFailed);
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.AssistanceResources.String_StandardMargin_CreateFailed);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Has the same effect as the Cancel DialogResult the designer gives this button: the modal
        /// form closes.
        /// </summary>
        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 根据输入的type 控制标准输出图幅的大小
        /// </summary>
        /// <param name="type"></param>
        private void EnableGoupLargerScaleSheet(StandardMargin.MarginScaleType type)
        {
            try
            {
                // Switches between the two input modes. Types 500, 1000 and 2000 use the start and
                // end values in the large-scale group. The smaller scales show the margin's degree
                // bounds in read-only boxes. A member outside both lists matches no case and
                // changes nothing.
                switch (type)
                {
                    case StandardMargin.MarginScaleType.Scale500:
                    case StandardMargin.MarginScaleType.Scale1000:
                    case StandardMargin.MarginScaleType.Scale2000:
                        this.m_groupBoxLargeScale.Enabled = true;
                        this.m_groupBoxSheetBounds.Enabled = false;
                        // Large-scale sheets are not described by these degree boxes, so the
                        // read-only boxes are zeroed.
                        m_textboxlongitude.DoubleValue = 0;
                        m_textBoxlatitude.DoubleValue = 0;
                        m_textBoxWidth.DoubleValue = 0;
                        m_textBoxHeight.DoubleValue = 0;

                        //在大比例尺图幅的条件下更新转换关系
                        ComboBoxItem comboxItemScaleType = this.m_comboBoxScaleType.SelectedItem as ComboBoxItem;
                        StandardMargin.MarginScaleType currentMarginScaleType = (StandardMargin.MarginScaleType)comboxItemScaleType.Data;//当前比例尺类型
                        ComboBoxItem comboBoxLargeSheetType = this.m_comboBoxSheetType.SelectedItem as ComboBoxItem;
                        StandardMargin.MarginLargeScaleSheetType currentLargeScaleSheetType = (StandardMargin.MarginLargeScaleSheetType)comboBoxLargeSheetType.Data; //当前大比例尺图幅类型
                        // Recomputes Right and Top from Left and Bottom for the new scale and the
                        // current sheet type.
                        this.UpdateLargeScaleRange(type, currentLargeScaleSheetType);

                        // Shows the margin's zone number. The box accepts integers only, as set in
                        // the constructor.
                        this.m_textBoxZoneNumber.Text = m_standerMargin.ZoneNumber.ToString();
                        this.m_buttonSetPrjCoordSys.Enabled = false;
                        break;
                    case StandardMargin.MarginScaleType.Scale5000:
                    case StandardMargin.MarginScaleType.Scale10000:
                    case StandardMargin.MarginScaleType.Scale25000:
                    case StandardMargin.MarginScaleType.Scale50000:
                    case StandardMargin.MarginScaleType.Scale100000:
                    case StandardMargin.MarginScaleType.Scale250000:
                    case StandardMargin.MarginScaleType.Scale500000:
                    case StandardMargin.MarginScaleType.Scale1000000:
                        this.m_groupBoxLargeScale.Enabled = false;
                        this.m_groupBoxSheetBounds.Enabled = true;
                        // A projection can only be chosen for these scales; for 500, 1000 and 2000
                        // the button is disabled.
                        this.m_buttonSetPrjCoordSys.Enabled = true;
                        // Fills the degree boxes from m_standerMargin.Bounds, so the margin must
                        // already match the new type.
                        this.UpdataScaleRangeControl();
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Derives the end values from fixed sheet offsets: Right = Left + horizontal step and Top
        /// = Bottom + vertical step. For type 1000 with sheet 40X50, Left "10" and Bottom "20" give
        /// Right 10.5 and Top 20.4. Type 500 uses 0.25/0.2 or 0.25/0.25, and type 2000 uses 1/0.8
        /// or 1/1. UserDefine and other types leave both boxes untouched.
        /// </summary>
        private void UpdateLargeScaleRange(StandardMargin.MarginScaleType type, StandardMargin.MarginLargeScaleSheetType sheetType)
        {
            try
            {
                // The comparison uses the enum's integer value, so it relies on these members
                // being numbered 500, 1000 and 2000.
                if ((int)type == 500)
                {
                    if (sheetType == StandardMargin.MarginLargeScaleSheetType.Scale40X50)
                    {
                        this.m_textBoxRight.Text = (Convert.ToDouble(this.m_textBoxLeft.Text) + 0.25).ToString();//经差
                        this.m_textBoxTop.Text = (Convert.ToDouble(this.m_textBoxBottom.Text) + 0.2).ToString();//纬差
                    }
                    if (sheetType == StandardMargin.MarginLargeScaleSheetType.Scale50X50)
                    {
                        this.m_textBoxRight.Text = (Convert.ToDouble(this.m_textBoxLeft.Text) + 0.25).ToString();
                        this.m_textBoxTop.Text = (Convert.ToDouble(this.m_textBoxBottom.Text) + 0.25).ToString();
                    }
                }
                if ((int)type == 1000)
                {
                    if (sheetType == StandardMargin.MarginLargeScaleSheetType.Scale40X50)
                    {
                        this.m_textBoxRight.Text = (Convert.ToDouble(this.m_textBoxLeft.Text) + 0.5).ToString();
                        this.m_textBoxTop.Text = (Convert.ToDouble(this.m_textBoxBottom.Text) + 0.4).ToString();
                    }
                    if (sheetType == StandardMargin.MarginLargeScaleSheetType.Scale50X50)
                    {
                        this.m_textBoxRight.Text = (Convert.ToDouble(this.m_textBoxLeft.Text) + 0.5).ToString();
                        this.m_textBoxTop.Text = (Convert.ToDouble(this.m_textBoxBottom.Text) + 0.5).ToString();
                    }
                }
                if ((int)type == 2000)
                {
                    if (sheetType == StandardMargin.MarginLargeScaleSheetType.Scale40X50)
                    {
                        this.m_textBoxRight.Text = (Convert.ToDouble(this.m_textBoxLeft.Text) + 1).ToString();
                        this.m_textBoxTop.Text = (Convert.ToDouble(this.m_textBoxBottom.Text) + 0.8).ToString();
                    }
                    if (sheetType == StandardMargin.MarginLargeScaleSheetType.Scale50X50)
                    {
                        this.m_textBoxRight.Text = (Convert.ToDouble(this.m_textBoxLeft.Text) + 1).ToString();
                        this.m_textBoxTop.Text = (Convert.ToDouble(this.m_textBoxBottom.Text) + 1).ToString();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据当前用户输入分幅效果
        /// </summary>
        private void m_comboBoxScaleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each new scale replaces m_standerMargin with a margin built from the type alone.
                // Sheet type, coordinate-system type or projection set on the old object are not
                // carried over.
                ComboBoxItem item = this.m_comboBoxScaleType.SelectedItem as ComboBoxItem;
                StandardMargin.MarginScaleType type = (StandardMargin.MarginScaleType)item.Data;
                m_standerMargin = new StandardMargin(type);
                this.EnableGoupLargerScaleSheet(type);
                // Loads the new margin's segment count, line width and spacing into the parameter
                // boxes. Their TextChanged handlers evaluate Apply as well, and it is set once
                // more below.
                this.UpdataParameter();
                this.m_buttonApply.Enabled = this.IsApplyButtonEnable;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Every check must pass: a margin exists, the datasource combo's text is not null, the
        /// drawing control reports valid, both numeric boxes have no error, and the name box does
        /// not carry the sheet-number error. The dataset-name check is not part of this.
        /// </summary>
        private bool IsApplyButtonEnable// //当前窗体的是否可以生成图幅。
        {
            get
            {
                bool result = false;
                if (m_standerMargin != null)
                {
                    if (this.m_comboBoxDesDatasource.Text != null)
                    {
                        if (m_marginLittleScaleControl.IsApplyButtonEnable)
                        {
                            if (this.m_textBoxOuterBoxLineWidth.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                            {
                                if (this.m_textBoxInsideSpace.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                                {
                                    // Compared by message text; this is the same resource string
                                    // used wherever the sheet-number error is set.
                                    if (m_errorProvider.GetError(m_textBoxMarginName) != SuperMap.Desktop.Properties.AssistanceResources.String__Error_MappableUnit)
                                    {
                                        result = true;
                                    }
                                }
                            }
                        }
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// 自定义名称，响应事件(输入图幅编号时,判断格式是否正确)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxMarginName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Parsing happens in the constructor, so an exception means the text is not a
                // valid sheet number. This runs on every keystroke, which means partial input
                // shows the error until the number is complete. A valid margin is copied into a
                // new instance for m_standerMargin.
                StandardMargin standardMargin = new StandardMargin(this.m_textBoxMarginName.Text);
                m_errorProvider.Clear();
                m_standerMargin = new StandardMargin(standardMargin);
                this.EnableGoupLargerScaleSheet(standardMargin.ScaleType);
                this.m_buttonApply.Enabled = this.IsApplyButtonEnable;
            }
            catch
            {
                // On failure the previous m_standerMargin is kept. Apply is disabled, and the
                // error makes IsApplyButtonEnable stay false until the text parses.
                this.m_buttonApply.Enabled = false;
                this.m_groupBoxLargeScale.Enabled = false;
                m_errorProvider.SetIconAlignment(m_textBoxMarginName, ErrorIconAlignment.MiddleLeft);
                m_errorProvider.SetError(m_textBoxMarginName, SuperMap.Desktop.Properties.AssistanceResources.String__Error_MappableUnit);
            }
        }

        /// <summary>
        /// The margin moves between the tabs. Showing the basic tab takes whatever the drawing
        /// control holds, which may be null. Showing the drawing tab hands the current margin to
        /// the control after setting LargerScale for 500 to 2000.
        /// </summary>
        private void m_tabControlMargin_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int selectIndex = this.m_tabControlMargin.SelectedIndex;
                //基本
                if (selectIndex == 0)
                {
                    // If the control holds no margin, m_standerMargin becomes null and Apply falls
                    // back to GetCurrentStandardMargin.
                    m_standerMargin = m_marginLittleScaleControl.CurrentMargin;
                }
                //绘制设置
                else if (selectIndex == 1)
                {
                    string scaleTypeStr = m_standerMargin.ScaleType.ToString().Replace("Scale", string.Empty);
                    // A null m_standerMargin throws on ScaleType above; the catch logs it, and the
                    // control keeps its previous margin.
                    switch (m_standerMargin.ScaleType)
                    {
                        case StandardMargin.MarginScaleType.Scale500:
                        case StandardMargin.MarginScaleType.Scale1000:
                        case StandardMargin.MarginScaleType.Scale2000:
                            m_marginLittleScaleControl.LargerScale = true;
                            break;
                        case StandardMargin.MarginScaleType.Scale5000:
                        case StandardMargin.MarginScaleType.Scale10000:
                        case StandardMargin.MarginScaleType.Scale25000:
                        case StandardMargin.MarginScaleType.Scale50000:
                        case StandardMargin.MarginScaleType.Scale100000:
                        case StandardMargin.MarginScaleType.Scale250000:
                        case StandardMargin.MarginScaleType.Scale500000:
                        case StandardMargin.MarginScaleType.Scale1000000:
                            m_marginLittleScaleControl.LargerScale = false;
                            break;
                    }
                    m_marginLittleScaleControl.CurrentMargin = m_standerMargin;
                }
                this.m_buttonApply.Enabled = this.IsApplyButtonEnable;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 大比例尺图幅类型发生改变
        /// </summary>
        private void m_comboBoxSheetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItem comboBoxItem = this.m_comboBoxSheetType.SelectedItem as ComboBoxItem;
                if (comboBoxItem != null)
                {
                    StandardMargin.MarginLargeScaleSheetType type = (StandardMargin.MarginLargeScaleSheetType)comboBoxItem.Data;
                    this.m_textBoxLeft.Text = (this.m_textBoxLeft.Text.Length == 0) ? "0.00000" : this.m_textBoxLeft.Text;
                    this.m_textBoxBottom.Text = (this.m_textBoxBottom.Text.Length == 0) ? "0.00000" : this.m_textBoxBottom.Text;

                    // User-defined sheets let the user type Right and Top. Fixed sheets lock both
                    // boxes, which then cannot take focus, and compute them.
                    if (type == StandardMargin.MarginLargeScaleSheetType.UserDefine)
                    {
                        this.m_textBoxRight.Enabled = true;
                        this.m_textBoxTop.Enabled = true;
                    }
                    else
                    {
                        this.m_textBoxRight.Enabled = false;
                        this.m_textBoxTop.Enabled = false;

                        // These are placeholders. For 500, 1000 and 2000, UpdateLargeScaleRange
                        // overwrites both just after from Left and Bottom; for 1:2000 with 50X50
                        // and Left 0, for example, Right and Top both become 1.
                        this.m_textBoxTop.Text = (type == StandardMargin.MarginLargeScaleSheetType.Scale40X50) ? "0.400000" : "0.500000";
                        this.m_textBoxRight.Text = "0.500000";

                        ComboBoxItem comboBoxItemScaleType = this.m_comboBoxScaleType.SelectedItem as ComboBoxItem;
                        StandardMargin.MarginScaleType currentMarginScaleType = (StandardMargin.MarginScaleType)comboBoxItemScaleType.Data;
                        this.UpdateLargeScaleRange(m_standerMargin.ScaleType, type);
                    }
                    // If m_standerMargin is null this throws and is logged, after the boxes have
                    // already been updated.
                    m_standerMargin.LargeScaleSheetType = type;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 大比例尺图幅坐标类型
        /// </summary>
        private void m_comboBoxLargeScaleCoordSysType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItem comboBoxItem = this.m_comboBoxLargeScaleCoordSysType.SelectedItem as ComboBoxItem;
                if (comboBoxItem != null)
                {
                    // National enables the zone number. User-defined disables it and stores the
                    // box's integer in the margin. Empty zone text makes Convert.ToInt32 throw
                    // after the coordinate type has already been set.
                    StandardMargin.MarginLargeScaleCoordSysType type = (StandardMargin.MarginLargeScaleCoordSysType)comboBoxItem.Data;
                    if (type == StandardMargin.MarginLargeScaleCoordSysType.National)
                    {
                        this.m_textBoxZoneNumber.Enabled = true;
                        m_standerMargin.LargeScaleCoordSysType = StandardMargin.MarginLargeScaleCoordSysType.National;
                    }
                    else
                    {
                        this.m_textBoxZoneNumber.Enabled = false;
                        m_standerMargin.LargeScaleCoordSysType = StandardMargin.MarginLargeScaleCoordSysType.UserDefine;
                        m_standerMargin.ZoneNumber = Convert.ToInt32(this.m_textBoxZoneNumber.Text);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 指定图幅编号，选中间或者结束的时候触发
        /// </summary>
        private void m_radioButtonMarginname_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds m_standerMargin from its scale type, the selected sheet type and a Rectangle2D
        /// of the four boxes in the order left, bottom, right, top. Left 10, Bottom 20, Right 10.5
        /// and Top 20.4 give a rectangle spanning 10 to 10.5 across and 20 to 20.4 up. Only these
        /// three values reach the new object, so settings held on the previous one are not passed
        /// on.
        /// </summary>
        private void CreateLargerScaleMargin()
        {
            try
            {
                ComboBoxItem comboBoxSheetType = this.m_comboBoxSheetType.SelectedItem as ComboBoxItem;
                StandardMargin.MarginLargeScaleSheetType currentLargeSheetType = (StandardMargin.MarginLargeScaleSheetType)comboBoxSheetType.Data;
                double left = Convert.ToDouble(this.m_textBoxLeft.Text);
                double bottom = Convert.ToDouble(this.m_textBoxBottom.Text);
                double right = Convert.ToDouble(this.m_textBoxRight.Text);
                double top = Convert.ToDouble(this.m_textBoxTop.Text);
                Rectangle2D proverbVisibleBounds = new Rectangle2D(left, bottom, right, top);
                m_standerMargin = new StandardMargin(m_standerMargin.ScaleType, currentLargeSheetType, proverbVisibleBounds);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs only while the box has focus, so text that code writes into an unfocused box is
        /// ignored. That stops UpdateLargeScaleRange's writes into Right and Top from rebuilding
        /// the margin each time. The empty catch swallows parse errors from partial input such as
        /// "-".
        /// </summary>
        private void m_textBoxLeft_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if ((sender as TextBox).Focused)
                {
                    ComboBoxItem comboBoxScaleType = this.m_comboBoxScaleType.SelectedItem as ComboBoxItem;
                    StandardMargin.MarginScaleType type = (StandardMargin.MarginScaleType)comboBoxScaleType.Data;
                    ComboBoxItem comboBoxSheetType = this.m_comboBoxSheetType.SelectedItem as ComboBoxItem;
                    StandardMargin.MarginLargeScaleSheetType currentLargeSheetType = (StandardMargin.MarginLargeScaleSheetType)comboBoxSheetType.Data;
                    this.UpdateLargeScaleRange(m_standerMargin.ScaleType, currentLargeSheetType);
                    this.CreateLargerScaleMargin();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirrors the Left handler. A typed bottom value moves Top through UpdateLargeScaleRange
        /// before the margin is rebuilt.
        /// </summary>
        private void m_textBoxBottom_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if ((sender as TextBox).Focused)
                {
                    ComboBoxItem comboBoxScaleType = this.m_comboBoxScaleType.SelectedItem as ComboBoxItem;
                    StandardMargin.MarginScaleType type = (StandardMargin.MarginScaleType)comboBoxScaleType.Data;
                    ComboBoxItem comboBoxSheetType = this.m_comboBoxSheetType.SelectedItem as ComboBoxItem;
                    StandardMargin.MarginLargeScaleSheetType currentLargeSheetType = (StandardMargin.MarginLargeScaleSheetType)comboBoxSheetType.Data;
                    this.UpdateLargeScaleRange(m_standerMargin.ScaleType, currentLargeSheetType);
                    this.CreateLargerScaleMargin();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 生成比例尺图幅的右经差（用户自己输入）
        /// </summary>
        private void m_textBoxRight_TextChanged(object sender, EventArgs e)
        {
            // For user-defined sheets the typed end value goes straight into the rebuilt bounds.
            // For fixed sheets this box is disabled and never has focus.
            try
            {
                if ((sender as TextBox).Focused)
                    this.CreateLargerScaleMargin();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 生成比例尺图幅的纬差（用户自己输入）
        /// </summary>
        private void m_textBoxTop_TextChanged(object sender, EventArgs e)
        {
            // Same as Right: the focus guard limits rebuilding to user typing on a user-defined
            // sheet.
            try
            {
                if ((sender as TextBox).Focused)
                    this.CreateLargerScaleMargin();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 生成比例尺图幅的带号
        /// </summary>
        private void m_textBoxZoneNumber_TextChanged(object sender, EventArgs e)
        {
            // The same focus guard applies; the margin is rebuilt from the four bound boxes
            // through CreateLargerScaleMargin.
            try
            {
                if ((sender as TextBox).Focused)
                    this.CreateLargerScaleMargin();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies the margin bounds into the degree boxes, using Left as the start longitude and
        /// Bottom as the start latitude. A null margin throws here and is logged by the caller's
        /// catch.
        /// </summary>
        private void UpdataScaleRangeControl()
        {
            m_textboxlongitude.DoubleValue = m_standerMargin.Bounds.Left;
            m_textBoxlatitude.DoubleValue = m_standerMargin.Bounds.Bottom;
            m_textBoxWidth.DoubleValue = m_standerMargin.Bounds.Width;
            m_textBoxHeight.DoubleValue = m_standerMargin.Bounds.Height;
        }

        /// <summary>
        /// Copies margin values into the parameter boxes; UpDateStandardMarginParams does the
        /// reverse. The designer sets no range on the NumericUpDown, so its default 0 to 100 range
        /// applies, and a SegmentCount outside it makes Value throw, which the caller logs.
        /// </summary>
        private void UpdataParameter()
        {
            this.m_numericUpDownSegmentCount.Value = m_standerMargin.SegmentCount;
            this.m_textBoxOuterBoxLineWidth.Text = m_standerMargin.OuterBoxLineWidth.ToString();
            this.m_textBoxInsideSpace.Text = m_standerMargin.InsideSpace.ToString();
        }

        private void UpDateStandardMarginParams()
        {
            try
            {
                // The NumericUpDown holds whole numbers with its default zero decimal places. If
                // the line-width text then fails to parse, SegmentCount has already been written
                // and the rest stays unchanged.
                m_standerMargin.SegmentCount = Convert.ToInt32(this.m_numericUpDownSegmentCount.Value);
                m_standerMargin.OuterBoxLineWidth = Convert.ToDouble(this.m_textBoxOuterBoxLineWidth.Text);
                m_standerMargin.InsideSpace = Convert.ToDouble(this.m_textBoxInsideSpace.Text);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Opens a modal coordinate-system dialog and stores its projection on the margin only when
        /// the dialog returns OK.
        /// </summary>
        private void m_buttonSetPrjCoordSys_Click(object sender, EventArgs e)
        {
            try
            {
                UIForm uiFormDlg = new FormCoordSysSetting();
                if (uiFormDlg.ShowDialog() == DialogResult.OK)
                {
                    m_standerMargin.PrjCoordSys = (uiFormDlg as FormCoordSysSetting).CurrentPrjCoordSys;
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Re-evaluated on every keystroke, so an error in the spacing box blocks Apply at once.
        /// </summary>
        private void m_textBoxInsideSpace_TextChanged(object sender, EventArgs e)
        {
            this.m_buttonApply.Enabled = IsApplyButtonEnable;
        }

        /// <summary>
        /// Same per-keystroke check for the outer-frame line width.
        /// </summary>
        private void m_textBoxOuterBoxLineWidth_TextChanged(object sender, EventArgs e)
        {
            this.m_buttonApply.Enabled = IsApplyButtonEnable;
        }
    }
}
