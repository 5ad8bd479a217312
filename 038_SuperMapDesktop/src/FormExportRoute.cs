/*
 * Shows a dialog that saves a network analysis result, held in a net instance and a collection of
 * net elements, as a new dataset in a chosen datasource, optionally with a numeric statistics
 * field. On load it selects the instance's target datasource, proposes an unused dataset name and
 * lists the numeric fields of the network dataset. OK runs DoExport through a progress form, and
 * the instance's Stepped events feed that form and carry its cancel request back. The dialog
 * closes with OK only when the progress form's work returns true.
 */
namespace SuperMap.Desktop
{
    using Properties;
    using SuperMap.Data;
    using SuperMap.Desktop.UI;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    /// <summary>
    /// 路线分析生成结果数据集的窗口。
    /// </summary>
    class FormExportRoute : UIForm
    {
        /// <summary>
        /// Shared by DoExport and the Stepped subscription; its instance type decides which save
        /// call runs.
        /// </summary>
        private NetInstance m_netInstance;
        private Datasource m_datasource;
        private string m_resultName;
        /// <summary>
        /// Created anew on each OK click and read by ActiveNetInstance_Stepped; while it is null,
        /// every step is cancelled.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;
        private string m_statisticsField;
        /// <summary>
        /// When null, DoExport saves nothing and returns false, so the dialog stays open.
        /// </summary>
        private NetElementCollection m_elements;

        /// <summary>
        /// 数据源。
        /// </summary>
        public Datasource Datasource
        {
            get
            {
                return this.m_datasource;
            }
            set
            {
                this.m_datasource = value;
                // Keeps the name text box checking names against the same datasource the export
                // writes to.
                this.m_textBoxResultName.Datasoruce = value;
            }
        }

        /// <summary>
        /// 结果数据集名称。
        /// </summary>
        public string ResultName
        {
            get
            {
                return this.m_resultName;
            }
            set
            {
                this.m_resultName = value;
            }
        }

        /// <summary>
        /// 统计字段。
        /// </summary>
        public string StatisticsField
        {
            get
            {
                // Reading this property clears the stored field when the box is unchecked, so the
                // save calls get an empty string even though DoExport copied the combo text into
                // the field just before.
                if (!this.m_checkBoxStatisticsInfo.Checked)
                {
                    this.m_statisticsField = string.Empty;
                }
                return this.m_statisticsField;
            }
            set
            {
                this.m_statisticsField = value;
            }
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="netInstance"></param>
        /// <param name="datasetName"></param>
        public FormExportRoute(NetElementCollection elements, NetInstance netInstance, string datasetName)
        {
            this.m_elements = elements;
            this.m_netInstance = netInstance;
            // Only a proposal; the load handler replaces the text box content with an available
            // name built from it.
            this.m_resultName = datasetName;
            this.InitializeComponent();
        }

        private void FormExportRoute_Load(object sender, EventArgs e)
        {
            this.Text = NetworkAnalystResources.String_SaveResultToDataset;
            this.m_groupBoxResultData.Text = CoreResources.String_Control_ResultData;
            this.m_labelDatasource.Text = Desktop.Properties.Resources.String_Label_Datasource;
            this.m_labelDataset.Text = Desktop.Properties.Resources.String_Label_Dataset;
            this.m_checkBoxStatisticsInfo.Text = NetworkAnalystResources.String_StatisticsInfo;
            this.m_buttonOK.Text = Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Desktop.Properties.Resources.String_Button_Cancel;

            // The combo is set first and the datasource read back from it, so m_datasource is
            // whatever the combo actually holds, which may be null.
            this.m_comboBoxDatasource.SelectedDatasource = this.m_netInstance.NetLayer.NetEnvironment.TargetDatasource;
            this.m_datasource = this.m_comboBoxDatasource.SelectedDatasource;
            if (this.m_datasource != null)
            {
                this.m_textBoxResultName.Datasoruce = this.m_datasource;
                // Setting the text raises TextChanged, which stores the proposed name in
                // m_resultName when the text box reports no error.
                this.m_textBoxResultName.Text = this.m_datasource.Datasets.GetAvailableDatasetName(this.m_resultName);
            }
            m_labelStatisticField.Text = NetworkAnalystResources.String_Lable_StatisticsField;
            DatasetVector dataset = this.m_netInstance.NetLayer.NetEnvironment.NetDataset;
            if (dataset != null)
            {
                this.m_comboBoxStatisticField.Items.Clear();
                foreach (FieldInfo info in dataset.FieldInfos)
                {                                        
                    // Only the five numeric field types listed here are offered as statistics
                    // fields.
                    if ((info.Type == FieldType.Double) || (info.Type == FieldType.Int16) || (info.Type == FieldType.Int32) || (info.Type == FieldType.Int64) 
                        || (info.Type == FieldType.Single))
                    {
                        // The field name is listed; this text is what gets passed on as the
                        // statistics field.
                        m_comboBoxStatisticField.Items.Add(info.Name);
                    }
                }
            }
            // Selecting the first entry gives the combo a field name as its text; with no numeric
            // fields its text stays empty.
            if (m_comboBoxStatisticField.Items.Count > 0)
            {
                m_comboBoxStatisticField.SelectedIndex = 0;
            }

            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NetExportRouteForm);
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // 读“确定”按钮
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.NetExportRouteForm);
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                // The bool returned by DoWork decides whether the workspace tree is refreshed and
                // the dialog closed; false leaves the dialog open for another try.
                if (this.m_progressForm.DoWork(new Func<bool>(this.DoExport)))
                {
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.Datasource);
                    // Required because the OK button's DialogResult is None, so a click alone does
                    // not close the form.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.NetExportRouteForm);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private bool DoExport()
        {
            // Stays false when the element collection is null or a save call throws.
            bool isSuccessful = false;
            try
            {
                if (this.m_elements != null)
                {
                    // Resets the instance's progress so each export reports from zero.
                    this.m_netInstance.ProgressPercent = 0;
                    m_statisticsField = m_comboBoxStatisticField.Text;

                    // Subscribed just before saving and removed in the finally block, so repeated
                    // exports, including failed ones, do not leave extra handlers on the instance.
                    this.m_netInstance.Stepped += new NetInstance.SteppedHandler(this.ActiveNetInstance_Stepped);
                    if (this.m_netInstance.InstanceType == InstanceType.FindServiceArea)
                    {
                        // FindServiceArea instances use their own route save call; every other
                        // instance type goes through SaveResultDataset.
                        InstanceFindServiceArea serviceArea = this.m_netInstance as InstanceFindServiceArea;
                        serviceArea.SaveRouteResult(m_elements, this.Datasource, this.ResultName, this.StatisticsField, 100);
                    }
                    else
                    {
                        this.m_netInstance.SaveResultDataset(m_elements, this.Datasource, this.ResultName, this.StatisticsField);
                    }

                    isSuccessful = true;

                    // 操作"导出"按钮成功
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.NetExportRouteForm);
                }
            }
            catch (Exception exception)
            {// 操作"导出"按钮失败
                // The exception is reported and not rethrown, so DoExport's caller only sees a
                // false result.
                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.NetExportRouteForm);
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.NetExportRouteForm);
            }
            finally
            {
                this.m_netInstance.Stepped -= new NetInstance.SteppedHandler(this.ActiveNetInstance_Stepped);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Passes each step's title, message, percent and remaining time to the progress form, then
        /// decides whether the instance should stop.
        /// </summary>
        private void ActiveNetInstance_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(e.Title, e.Message, e.Percent, e.RemainTime);
                }
                // Setting Cancel asks the instance to stop; this happens when the user cancels in
                // the progress form or when no progress form exists.
                if ((this.m_progressForm == null) || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.NetExportRouteForm);
            }
        }

        private void m_checkBoxStatisticsInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the label and combo together; the designer starts both disabled to match the
            // unchecked box.
            this.m_labelStatisticField.Enabled = this.m_checkBoxStatisticsInfo.Checked;
            this.m_comboBoxStatisticField.Enabled = this.m_checkBoxStatisticsInfo.Checked;
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Goes through the Datasource setter so the name text box also follows the newly
            // chosen datasource.
            this.Datasource = this.m_comboBoxDatasource.SelectedDatasource;
        }

        private void m_textBoxResultName_TextChanged(object sender, EventArgs e)
        {
            // Invalid names are not stored, so m_resultName keeps the last valid name and the
            // export uses that.
            if (!this.m_textBoxResultName.IsError)
            {
                this.m_resultName = this.m_textBoxResultName.Text;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// 设计器使用的变量。
        /// </summary>
        private IContainer components = null;

        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UIGroupBox m_groupBoxResultData;
        private TextBoxDatasetName m_textBoxResultName;
        private UILabel m_labelDataset;
        private ComboBoxDatasource m_comboBoxDatasource;
        private UILabel m_labelDatasource;
        private UIComboBox m_comboBoxStatisticField;
        private UILabel m_labelStatisticField;
        private UIGroupBox m_groupBoxStatistics;
        private UICheckBox m_checkBoxStatisticsInfo;

        /// <summary>
        /// Disposes designer components only when called with disposing true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; the OK button is the AcceptButton with DialogResult None, while
        /// Cancel is both CancelButton and DialogResult Cancel, so only Cancel closes the form
        /// directly.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_groupBoxResultData = new UIGroupBox();
            this.m_textBoxResultName = new TextBoxDatasetName();
            this.m_labelDataset = new UILabel();
            this.m_comboBoxDatasource = new ComboBoxDatasource();
            this.m_labelDatasource = new UILabel();
            this.m_comboBoxStatisticField = new UIComboBox();
            this.m_labelStatisticField = new UILabel();
            this.m_groupBoxStatistics = new UIGroupBox();
            this.m_checkBoxStatisticsInfo = new UICheckBox();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxStatistics.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = DialogResult.None;
            this.m_buttonOK.Location = new System.Drawing.Point(180, 157);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(261, 157);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultName);
            this.m_groupBoxResultData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(8, 9);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(328, 80);
            this.m_groupBoxResultData.TabIndex = 0;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxResultName
            // 
            this.m_textBoxResultName.ComboboxDatasource = null;
            this.m_textBoxResultName.Datasoruce = null;
            this.m_textBoxResultName.Information = "";
            this.m_textBoxResultName.Location = new System.Drawing.Point(96, 48);
            this.m_textBoxResultName.Name = "m_textBoxResultName";
            this.m_textBoxResultName.Size = new System.Drawing.Size(226, 21);
            this.m_textBoxResultName.TabIndex = 3;
            this.m_textBoxResultName.TextChanged += new EventHandler(this.m_textBoxResultName_TextChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 52);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.AutoDropDownHeight = false;
            this.m_comboBoxDatasource.AutoDropDownWidth = false;
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DrawMode = DrawMode.Normal;
            this.m_comboBoxDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Information = "";
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(96, 20);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(226, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 25);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_comboBoxStatisticField
            // 
            this.m_comboBoxStatisticField.AutoDropDownHeight = false;
            this.m_comboBoxStatisticField.AutoDropDownWidth = false;
            this.m_comboBoxStatisticField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStatisticField.DrawMode = DrawMode.Normal;
            this.m_comboBoxStatisticField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxStatisticField.Enabled = false;
            this.m_comboBoxStatisticField.FormattingEnabled = true;
            this.m_comboBoxStatisticField.Information = "";
            this.m_comboBoxStatisticField.Location = new System.Drawing.Point(96, 20);
            this.m_comboBoxStatisticField.Name = "m_comboBoxStatisticField";
            this.m_comboBoxStatisticField.Size = new System.Drawing.Size(226, 22);
            this.m_comboBoxStatisticField.TabIndex = 2;
            // 
            // m_labelStatisticField
            // 
            this.m_labelStatisticField.AutoSize = true;
            this.m_labelStatisticField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStatisticField.Enabled = false;
            this.m_labelStatisticField.Location = new System.Drawing.Point(6, 25);
            this.m_labelStatisticField.Name = "m_labelStatisticField";
            this.m_labelStatisticField.Size = new System.Drawing.Size(101, 12);
            this.m_labelStatisticField.TabIndex = 1;
            this.m_labelStatisticField.Text = "StatisticsField:";
            // 
            // m_groupBoxStatistics
            // 
            this.m_groupBoxStatistics.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxStatistics.Controls.Add(this.m_checkBoxStatisticsInfo);
            this.m_groupBoxStatistics.Controls.Add(this.m_labelStatisticField);
            this.m_groupBoxStatistics.Controls.Add(this.m_comboBoxStatisticField);
            this.m_groupBoxStatistics.Location = new System.Drawing.Point(8, 95);
            this.m_groupBoxStatistics.Name = "m_groupBoxStatistics";
            this.m_groupBoxStatistics.Size = new System.Drawing.Size(328, 53);
            this.m_groupBoxStatistics.TabIndex = 1;
            this.m_groupBoxStatistics.TabStop = false;
            this.m_groupBoxStatistics.Text = "               ";
            // 
            // m_checkBoxStatisticsInfo
            // 
            this.m_checkBoxStatisticsInfo.AutoSize = true;
            this.m_checkBoxStatisticsInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxStatisticsInfo.InformationMode = UICheckBox.InformationType.None;
            this.m_checkBoxStatisticsInfo.InformationText = "";
            this.m_checkBoxStatisticsInfo.Location = new System.Drawing.Point(8, 0);
            this.m_checkBoxStatisticsInfo.Name = "m_checkBoxStatisticsInfo";
            this.m_checkBoxStatisticsInfo.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxStatisticsInfo.TabIndex = 0;
            this.m_checkBoxStatisticsInfo.Text = "StatisticsInfo";
            this.m_checkBoxStatisticsInfo.UseVisualStyleBackColor = false;
            this.m_checkBoxStatisticsInfo.CheckedChanged += new EventHandler(this.m_checkBoxStatisticsInfo_CheckedChanged);
            // 
            // FormExportRoute
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(348, 190);
            this.Controls.Add(this.m_groupBoxStatistics);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxResultData);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportRoute";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormExportResult";
            this.Load += new EventHandler(this.FormExportRoute_Load);
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxStatistics.ResumeLayout(false);
            this.m_groupBoxStatistics.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
