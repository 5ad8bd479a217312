/*
 * Runs the spatial analyst's common statistics on a grid dataset and writes the result as a new
 * dataset into a chosen datasource. The source grid is compared either with one numeric value or
 * with a list of other grid datasets. On load the form picks default datasources, and every input
 * change re-runs CheckButtonOKEnabled to enable or disable OK. OK runs DoAnalyse inside the
 * progress form held in m_progressForm. DoAnalyse attaches StatisticsAnalyst_Stepped to the static
 * Stepped event only for the duration of the call, and that handler reports progress to
 * m_progressForm and passes cancellation back to the analyst.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Analyst.SpatialAnalyst;

using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 栅格统计
    /// </summary>
    public class _FormCommmonStatistics : SuperMap.Desktop.UI.UIForm
    {
        #region 控件申明
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResultDatasetName;
        private SuperMap.Desktop.UI.UILabel m_labelResultDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasoure;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxParamSetting;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxCompareValue;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsIgnoreNoValue;
        private ComboboxStatisticsCompareType m_comboBoxCompareType;
        private SuperMap.Desktop.UI.UILabel m_labelCompareType;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonDatasetsGrid;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonDatasetGrids;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonCompareValue;
        #endregion

        private System.ComponentModel.IContainer components = null;

        //声明的全局变量
        private _FormDatasetsGridSettings m_form;
        /// <summary>
        /// Comparison grids taken from the settings dialog. The field stays null until that dialog
        /// first returns OK, and CheckButtonOKEnabled treats null or empty as no selection in grid
        /// mode.
        /// </summary>
        private DatasetGrid[] m_datasetsGrid;
        /// <summary>
        /// Assigned in m_buttonOK_Click before DoWork starts, because StatisticsAnalyst_Stepped
        /// reads it. If the field is null, the step handler cancels the analysis.
        /// </summary>
        private FormProgressAsyn<DatasetGrid> m_progressForm;

        public _FormCommmonStatistics()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chooses a default datasource: the first active datasource, else the first one in the
        /// workspace, else none.
        /// </summary>
        private void _FormCommmon_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeResources();

                SuperMap.Data.Datasource datasourceSelected = null;
                if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
                {
                    datasourceSelected = Application.ActiveDatasources[0];
                }
                else if (Application.ActiveApplication != null && Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    datasourceSelected = Application.ActiveApplication.Workspace.Datasources[0];
                }

                this.m_comboBoxSourceDatasource.SelectedDatasource = datasourceSelected;

                // The result combo is built with IncludeReadOnly = false, so the source datasource
                // is reused only when it is writable. Otherwise the combo falls back to its first
                // item, and stays empty if it has no items.
                if (datasourceSelected != null && datasourceSelected.IsReadOnly == false)
                {
                    this.m_comboBoxResultDatasource.SelectedDatasource = datasourceSelected;
                }
                else
                {
                    if (this.m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }

                // Only grid datasets are offered, which matches the DatasetGrid casts in DoAnalyse
                // and m_buttonOK_Click.
                this.m_comboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
                this.m_comboBoxSourceDataset.Datasource = this.m_comboBoxSourceDatasource.SelectedDatasource;

                this.m_checkBoxIsIgnoreNoValue.Checked = true;
                // Compare-value mode is the default, so the grid settings button starts disabled
                // until the grid radio is chosen.
                this.m_radioButtonCompareValue.Checked = true;
                this.m_buttonDatasetsGrid.Enabled = false;

                // Links the name box to the result datasource combo, so the name is checked
                // against that datasource.
                this.m_textBoxResultDatasetName.ComboboxDatasource = this.m_comboBoxResultDatasource;
                this.m_textBoxResultDatasetName.Text = "CommonStatistics";

                // The combo is Sorted, so index 0 is whichever compare type comes first in sorted
                // order.
                this.m_comboBoxCompareType.SelectedIndex = 0;

                // Evaluated last, after every default is in place, because each of those defaults
                // feeds the check.
                this.m_buttonOK.Enabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                // A failure here is only logged, and the form still opens with whatever defaults
                // were set before the exception.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloading the dataset list can change the selected dataset or leave it null, so
                // OK is re-evaluated. Any exception is swallowed without being logged.
                this.m_comboBoxSourceDataset.Datasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
                this.m_buttonOK.Enabled = this.CheckButtonOKEnabled();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 初始化控件资源
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer placeholder texts using two resource classes. If one lookup
            // throws, the labels after it keep their placeholder text.
            try
            {
                // 更改窗体 title，布局等
                this.Text = SpatialAnalystResources.String_CommonStatistic;

                this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
                this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;

                this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
                this.m_labelResultDatasoure.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Resources.String_Label_Dataset;

                this.m_groupBoxParamSetting.Text = Resources.String_GroupBox_ParamSetting;
                this.m_labelCompareType.Text = SpatialAnalystResources.String_CompareType;
                this.m_radioButtonCompareValue.Text = SpatialAnalystResources.String_LabelCompareValue;
                this.m_radioButtonDatasetGrids.Text = SpatialAnalystResources.String_DatasetsGrid;
                this.m_checkBoxIsIgnoreNoValue.Text = SpatialAnalystResources.String_IgnoreNoValue;
                this.m_buttonDatasetsGrid.Text = SpatialAnalystResources.String_DatasetsGridSetting;

                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置确定按钮的可用性
        /// </summary>
        private bool CheckButtonOKEnabled()
        {
            // Starts false, so an exception also leaves OK disabled. Example: compare-value mode
            // with a valid number, a source grid, a result datasource and a valid name gives true.
            // Switching to grid mode while m_datasetsGrid is null makes both mode flags false, so
            // the result is false.
            bool result = false;
            try
            {
                bool isDatasetSelected = this.m_comboBoxSourceDataset.SelectedDataset != null;
                bool isDatasourceSelected = this.m_comboBoxResultDatasource.SelectedDatasource != null;
                bool isNameLegel = !this.m_textBoxResultDatasetName.IsError;
                // Each mode flag includes its own radio's Checked state, so only the active mode's
                // input counts toward enabling OK.
                bool isDatasetGridSelected = m_radioButtonDatasetGrids.Checked && this.m_datasetsGrid != null && this.m_datasetsGrid.Length > 0;
                bool isInputCmpValue = m_radioButtonCompareValue.Checked && this.m_textBoxCompareValue.CurrentErrorType == TextBoxNumeric.ErrorType.None;

                if (isDatasetSelected && isDatasourceSelected && isNameLegel && (isDatasetGridSelected || isInputCmpValue))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 打开选择格网数据集窗口，获取DatasetGrid参数
        /// </summary>
        private void m_buttonDatasetsGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is created once and reused, so its earlier selection is still there
                // when it is reopened.
                if (m_form == null)
                {
                    m_form = new _FormDatasetsGridSettings();
                }

                // Set on every opening, because the source dataset may have changed since the
                // dialog was last shown.
                m_form.ExcludeDataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;

                // On Cancel, m_datasetsGrid keeps its previous selection, but OK is still
                // re-evaluated below.
                if (m_form.ShowDialog() == DialogResult.OK)
                {
                    m_datasetsGrid = this.m_form.ListDatasetsGrid.ToArray();
                }

                m_buttonOK.Enabled = CheckButtonOKEnabled(); 
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// Returns null when the analysis throws or when neither radio is checked. m_buttonOK_Click
        /// treats null as no result.
        /// </summary>
        private DatasetGrid DoAnalyse()
        {
            DatasetGrid result = null;
            try
            {
               
                DatasetGrid datasetSource = m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                StatisticsCompareType compareType = m_comboBoxCompareType.SelectedStatisticsCompareType;
                bool isIgnoreNoValue = m_checkBoxIsIgnoreNoValue.Checked;
                Datasource datasourceResult = this.m_comboBoxResultDatasource.SelectedDatasource;
                string datasetResultName = this.m_textBoxResultDatasetName.Text;

                //捕获进度信息
                StatisticsAnalyst.Stepped += new SteppedEventHandler(StatisticsAnalyst_Stepped);

                if (this.m_radioButtonDatasetGrids.Checked == true)
                {
                    // Grid mode passes the array taken from the settings dialog. Value mode,
                    // below, passes the number from the numeric box.
                    result = StatisticsAnalyst.CommonStatistics(datasetSource, this.m_datasetsGrid, compareType, isIgnoreNoValue, datasourceResult, datasetResultName);
                }
                else if (this.m_radioButtonCompareValue.Checked == true)
                {
                    result =StatisticsAnalyst.CommonStatistics(datasetSource, m_textBoxCompareValue.Value, compareType, isIgnoreNoValue, datasourceResult, datasetResultName);
                }

            }
            catch (Exception ex)
            {
                // The exception is logged with the function ID, and result stays null.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CommonStatistic);
            }
            finally
            {
                SuperMap.Analyst.SpatialAnalyst.StatisticsAnalyst.Stepped -= StatisticsAnalyst_Stepped;
               
            }
            return result;
        }

        /// <summary>
        /// 确定，完成栅格统计
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Records the start of the function for usage tracking. Success and failure are
                // recorded in the branches below.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CommonStatistic);
                
                string strInfo = string.Empty;
                DatasetGrid datasetSource = m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                this.Cursor = Cursors.WaitCursor;

                //使用进度条窗体
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<DatasetGrid>(Text, true);
                DatasetGrid datasetResult =m_progressForm.DoWork(DoAnalyse);
                // A non-null result refreshes the workspace tree for the result datasource, then
                // setting DialogResult closes the modal dialog.
                if (datasetResult != null)
                {

                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxResultDatasource.SelectedDatasource);
                    this.DialogResult = DialogResult.OK;
                    strInfo = string.Format(SpatialAnalystResources.String_CommonStatisticSuccess, datasetSource.Name, datasetResult.Name);
                    Application.ActiveApplication.Output.Output(strInfo);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CommonStatistic);
                }
                
                else if(m_progressForm.IsCancel)
                {
                    strInfo = string.Format(SpatialAnalystResources.String_CommomStatisticFailed, datasetSource.Name);
                    Application.ActiveApplication.Output.Output(strInfo);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CommonStatistic);
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CommonStatistic);
            }
            finally
            {
                // Restored in finally, so an exception does not leave the wait cursor showing.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Forwards the step's message, percent and remaining time to the progress form. Setting
        /// e.Cancel asks the analyst to stop when the user cancelled or no progress form exists.
        /// </summary>
        private void StatisticsAnalyst_Stepped(object sender, SteppedEventArgs e)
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
                }
                  
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The name box's IsError feeds CheckButtonOKEnabled, so OK is re-checked on every edit.
        /// </summary>
        private void m_textBoxResultDatasetName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_buttonOK.Enabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// CurrentErrorType follows the typed text, so an unparsable value disables OK while
        /// compare-value mode is active.
        /// </summary>
        private void m_textBoxCompareValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_buttonOK.Enabled = CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Both radios sit in the same group box, so checking one unchecks the other and both
        /// handlers run. This keeps exactly one mode's input control enabled.
        /// </summary>
        private void m_radioButtonCompareValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxCompareValue.Enabled = this.m_radioButtonCompareValue.Checked;
                this.m_buttonOK.Enabled = this.CheckButtonOKEnabled();
            }
            catch
            {
                // ignored
            }
        }

        private void m_radioButtonDatasetGrids_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_buttonDatasetsGrid.Enabled = this.m_radioButtonDatasetGrids.Checked;
                this.m_buttonOK.Enabled = this.CheckButtonOKEnabled();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base form
        /// release its own resources.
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
        /// Builds three group boxes: source data at the top left, result data below it, and
        /// parameters on the right. It also wires the change handlers. Cancel carries
        /// DialogResult.Cancel and is the CancelButton, so pressing Esc closes the dialog. The
        /// designer texts and the null ComboboxDatasource are replaced during Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasoure = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxParamSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_radioButtonDatasetGrids = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonCompareValue = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_buttonDatasetsGrid = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxCompareValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxIsIgnoreNoValue = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxCompareType = new ComboboxStatisticsCompareType();
            this.m_labelCompareType = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxParamSetting.SuspendLayout();
            this.m_groupBoxSourceData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasoure);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 98);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(268, 75);
            this.m_groupBoxResultData.TabIndex = 1;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.ComboboxDatasource = null;
            this.m_textBoxResultDatasetName.Datasoruce = null;
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(107, 48);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(155, 21);
            this.m_textBoxResultDatasetName.TabIndex = 3;
            this.m_textBoxResultDatasetName.TextChanged += new System.EventHandler(this.m_textBoxResultDatasetName_TextChanged);
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(7, 51);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(107, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(155, 20);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            // 
            // m_labelResultDatasoure
            // 
            this.m_labelResultDatasoure.AutoSize = true;
            this.m_labelResultDatasoure.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasoure.Location = new System.Drawing.Point(7, 23);
            this.m_labelResultDatasoure.Name = "m_labelResultDatasoure";
            this.m_labelResultDatasoure.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasoure.TabIndex = 0;
            this.m_labelResultDatasoure.Text = "Datasource:";
            // 
            // m_groupBoxParamSetting
            // 
            this.m_groupBoxParamSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParamSetting.Controls.Add(this.m_radioButtonDatasetGrids);
            this.m_groupBoxParamSetting.Controls.Add(this.m_radioButtonCompareValue);
            this.m_groupBoxParamSetting.Controls.Add(this.m_buttonDatasetsGrid);
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxCompareValue);
            this.m_groupBoxParamSetting.Controls.Add(this.m_checkBoxIsIgnoreNoValue);
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxCompareType);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelCompareType);
            this.m_groupBoxParamSetting.Location = new System.Drawing.Point(286, 12);
            this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
            this.m_groupBoxParamSetting.Size = new System.Drawing.Size(284, 161);
            this.m_groupBoxParamSetting.TabIndex = 2;
            this.m_groupBoxParamSetting.TabStop = false;
            this.m_groupBoxParamSetting.Text = "ParamSetting";
            // 
            // m_radioButtonDatasetGrids
            // 
            this.m_radioButtonDatasetGrids.AutoSize = true;
            this.m_radioButtonDatasetGrids.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonDatasetGrids.Location = new System.Drawing.Point(8, 78);
            this.m_radioButtonDatasetGrids.Name = "m_radioButtonDatasetGrids";
            this.m_radioButtonDatasetGrids.Size = new System.Drawing.Size(95, 16);
            this.m_radioButtonDatasetGrids.TabIndex = 4;
            this.m_radioButtonDatasetGrids.TabStop = true;
            this.m_radioButtonDatasetGrids.Text = "DatasetGrid:";
            this.m_radioButtonDatasetGrids.UseVisualStyleBackColor = false;
            this.m_radioButtonDatasetGrids.CheckedChanged += new System.EventHandler(this.m_radioButtonDatasetGrids_CheckedChanged);
            // 
            // m_radioButtonCompareValue
            // 
            this.m_radioButtonCompareValue.AutoSize = true;
            this.m_radioButtonCompareValue.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonCompareValue.Location = new System.Drawing.Point(8, 49);
            this.m_radioButtonCompareValue.Name = "m_radioButtonCompareValue";
            this.m_radioButtonCompareValue.Size = new System.Drawing.Size(95, 16);
            this.m_radioButtonCompareValue.TabIndex = 2;
            this.m_radioButtonCompareValue.TabStop = true;
            this.m_radioButtonCompareValue.Text = "CmpareVlaue:";
            this.m_radioButtonCompareValue.UseVisualStyleBackColor = false;
            this.m_radioButtonCompareValue.CheckedChanged += new System.EventHandler(this.m_radioButtonCompareValue_CheckedChanged);
            // 
            // m_buttonDatasetsGrid
            // 
            this.m_buttonDatasetsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonDatasetsGrid.Location = new System.Drawing.Point(132, 75);
            this.m_buttonDatasetsGrid.Name = "m_buttonDatasetsGrid";
            this.m_buttonDatasetsGrid.Size = new System.Drawing.Size(146, 23);
            this.m_buttonDatasetsGrid.TabIndex = 5;
            this.m_buttonDatasetsGrid.Text = "SeleceDatasetsGrid";
            this.m_buttonDatasetsGrid.UseVisualStyleBackColor = true;
            this.m_buttonDatasetsGrid.Click += new System.EventHandler(this.m_buttonDatasetsGrid_Click);
            // 
            // m_textBoxCompareValue
            // 
            this.m_textBoxCompareValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxCompareValue.DecimalDigits = 22;
            this.m_textBoxCompareValue.Location = new System.Drawing.Point(132, 48);
            this.m_textBoxCompareValue.Name = "m_textBoxCompareValue";
            this.m_textBoxCompareValue.Size = new System.Drawing.Size(146, 21);
            this.m_textBoxCompareValue.TabIndex = 3;
            this.m_textBoxCompareValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxCompareValue.Value = 0D;
            this.m_textBoxCompareValue.TextChanged += new System.EventHandler(this.m_textBoxCompareValue_TextChanged);
            // 
            // m_checkBoxIsIgnoreNoValue
            // 
            this.m_checkBoxIsIgnoreNoValue.AutoSize = true;
            this.m_checkBoxIsIgnoreNoValue.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsIgnoreNoValue.Location = new System.Drawing.Point(8, 108);
            this.m_checkBoxIsIgnoreNoValue.Name = "m_checkBoxIsIgnoreNoValue";
            this.m_checkBoxIsIgnoreNoValue.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxIsIgnoreNoValue.TabIndex = 6;
            this.m_checkBoxIsIgnoreNoValue.Text = "IsIgnoreNoValue";
            this.m_checkBoxIsIgnoreNoValue.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxCompareType
            // 
            this.m_comboBoxCompareType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxCompareType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxCompareType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCompareType.FormattingEnabled = true;
            this.m_comboBoxCompareType.Location = new System.Drawing.Point(132, 20);
            this.m_comboBoxCompareType.Name = "m_comboBoxCompareType";
            this.m_comboBoxCompareType.Size = new System.Drawing.Size(146, 20);
            this.m_comboBoxCompareType.Sorted = true;
            this.m_comboBoxCompareType.TabIndex = 1;
            // 
            // m_labelCompareType
            // 
            this.m_labelCompareType.AutoSize = true;
            this.m_labelCompareType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCompareType.Location = new System.Drawing.Point(6, 23);
            this.m_labelCompareType.Name = "m_labelCompareType";
            this.m_labelCompareType.Size = new System.Drawing.Size(77, 12);
            this.m_labelCompareType.TabIndex = 0;
            this.m_labelCompareType.Text = "CompareType:";
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(268, 76);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(107, 48);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(155, 20);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(107, 20);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(155, 20);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(411, 183);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(492, 183);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormCommmonStatistics
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(580, 217);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxParamSetting);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCommmonStatistics";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormCommmon";
            this.Load += new System.EventHandler(this._FormCommmon_Load);
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxParamSetting.ResumeLayout(false);
            this.m_groupBoxParamSetting.PerformLayout();
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
