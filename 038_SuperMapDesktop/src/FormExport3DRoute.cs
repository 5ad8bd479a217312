/*
 * Saves a 3D network analysis result (the element collection given to the constructor) as a
 * dataset in a datasource the user picks. Load selects the network environment's target
 * datasource, proposes an unused dataset name and lists the numeric fields of the network dataset.
 * OK runs DoExport inside a progress form. DoExport hooks the instance's Stepped event, so
 * progress and cancel requests pass between the instance and that progress form, and unhooks it in
 * finally. The combo and textbox change handlers keep m_datasource and m_resultName current, and
 * the export reads them through Datasource and ResultName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Desktop.UI.Controls.Docking;

namespace SuperMap.Desktop
{
    internal class FormExport3DRoute : SuperMap.Desktop.UI.UIForm
    {
        #region 字段

        /// <summary>
        /// Supplies the target datasource, the network dataset and SaveResultDataset, and raises
        /// Stepped while saving; Load dereferences it, so only the three-argument constructor
        /// leaves the form ready to show.
        /// </summary>
        private NetInstance3D m_netInstance;

        private Datasource m_datasource;
        private string m_resultName;
        /// <summary>
        /// Replaced on every OK click; ActiveNetInstance_Stepped reads it to show progress and to
        /// decide whether to cancel.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;

        // 统计字段
        private string m_statisticsField;

        /// <summary>
        /// Elements to save; when null, DoExport skips the save and returns false.
        /// </summary>
        NetElement3DCollection m_elements = null;

        #endregion 字段

        #region 属性

        /// <summary>
        /// 目标数据源（存储路径信息）
        /// </summary>
        public Datasource Datasource
        {
            get
            {
                return m_datasource;
            }
            set
            {
                m_datasource = value;
                // Keeps the name textbox working against the same datasource that the export will
                // write to.
                m_textBoxResultName.Datasoruce = value;
            }
        }

        /// <summary>
        /// 结果数据集名称
        /// </summary>
        public string ResultName
        {
            get
            {
                return m_resultName;
            }
            set
            {
                m_resultName = value;
            }
        }

        /// <summary>
        /// 统计字段
        /// </summary>
        public string StatisticsField
        {
            get
            {
                // When the checkbox is unchecked the stored field is cleared here, so the export
                // gets an empty string even though DoExport has just copied the combo text into
                // m_statisticsField.
                if (!m_checkBoxStatisticsInfo.Checked)
                {
                    m_statisticsField = string.Empty;
                }

                return m_statisticsField;
            }
            set
            {
                m_statisticsField = value;
            }
        }

        
        #endregion 属性

        #region 构造函数

        public FormExport3DRoute()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="netInstance"></param>
        /// <param name="datasetName"></param>
        public FormExport3DRoute(NetElement3DCollection elements, NetInstance3D netInstance, string datasetName)
        {
            this.m_elements = elements;
            this.m_netInstance = netInstance;
            this.m_resultName = datasetName;
            InitializeComponent();
            //统计信息字段控件暂时屏蔽
            m_checkBoxStatisticsInfo.CheckState = CheckState.Unchecked;
            m_labelStatisticField.Enabled = false;
            m_comboBoxStatisticField.Enabled = false;
        }

        #endregion 构造函数

        #region 内部方法

        private void FormExport3DRoute_Load(object sender, EventArgs e)
        {
            // Hooked before the SelectedDatasource assignment below, so any later user choice
            // updates m_datasource; the next line still sets it directly in case the assignment
            // does not change the index.
            m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxDatasource_SelectedIndexChanged);
            this.Text = NetworkAnalystResources.String_SaveResultToDataset;

            m_groupBoxResultData.Text = CoreResources.String_Control_ResultData;
            m_labelDatasource.Text = Properties.Resources.String_Label_Datasource;
            m_labelDataset.Text = Properties.Resources.String_Label_Dataset;
            m_checkBoxStatisticsInfo.Text = NetworkAnalystResources.String_StatisticsInfo;
            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;

            m_comboBoxDatasource.SelectedDatasource = m_netInstance.NetLayer.NetEnvironment.TargetDatasource;
            m_datasource = m_comboBoxDatasource.SelectedDatasource;

            // 设置默认值
            this.m_checkBoxStatisticsInfo.Checked = false;


            // 默认数据集名称使用传入的 Datasource
            if (m_datasource != null)
            {
                m_textBoxResultName.Datasoruce = m_datasource;
                // Takes a name not yet used in the datasource, built from the constructor's
                // dataset name; setting Text raises TextChanged, which copies it into m_resultName
                // when the textbox reports it valid.
                this.m_textBoxResultName.Text = m_datasource.Datasets.GetAvailableDatasetName(m_resultName);
            }

            m_labelStatisticField.Text = NetworkAnalystResources.String_Lable_StatisticsField;
            DatasetVector datasetVector = m_netInstance.NetLayer.NetEnvironment.NetDataset;
            if (datasetVector != null)
            {
                m_comboBoxStatisticField.Items.Clear();
                foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                {
                    // Only double, single and 16-, 32- and 64-bit integer fields are offered as
                    // statistics fields.
                    if (fieldInfo.Type == FieldType.Double ||
                        fieldInfo.Type == FieldType.Single ||
                        fieldInfo.Type == FieldType.Int16 ||
                        fieldInfo.Type == FieldType.Int32 ||
                        fieldInfo.Type == FieldType.Int64)
                    {
                        this.m_comboBoxStatisticField.Items.Add(fieldInfo.Name);
                    }
                }
            }
            // With no numeric fields nothing is selected and the combo text stays empty.
            if (m_comboBoxStatisticField.Items.Count > 0)
            {
                m_comboBoxStatisticField.SelectedIndex = 0;
            }
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SuperMap_Desktop_Export3DRouteResult);
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_datasource = m_comboBoxDatasource.SelectedDatasource;
        }

        /// <summary>
        /// Runs through the progress form's DoWork. It returns true when elements exist and no
        /// exception occurs, and that includes FindServiceArea instances, for which nothing is
        /// saved.
        /// </summary>
        private bool DoExport()
        {
            bool result = false;
            try
            {
                if (m_elements != null)
                {
                    m_netInstance.ProgressPercent = 0;
                    m_statisticsField = m_comboBoxStatisticField.Text;
                    // Subscribed before the save so each step reaches the progress form. The
                    // finally block removes it with a new delegate, which still matches because
                    // delegates compare by target and method.
                    m_netInstance.Stepped += new NetInstance3D.SteppedHandler(ActiveNetInstance_Stepped);

                    if (m_netInstance.InstanceType != Instance3DType.FindServiceArea)
                    {
                        // StatisticsField is empty here whenever the checkbox is unchecked.
                        m_netInstance.SaveResultDataset(m_elements, Datasource, ResultName, StatisticsField);
                    }

                    result = true;
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SuperMap_Desktop_Export3DRouteResult);
                }
            }
            catch (Exception ex)
            {
                // A failure is recorded and logged but not rethrown, so the caller only sees
                // false.
                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SuperMap_Desktop_Export3DRouteResult);
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SuperMap_Desktop_Export3DRouteResult);
            }
            finally
            {
                m_netInstance.Stepped -= new NetInstance3D.SteppedHandler(ActiveNetInstance_Stepped);
            }
            return result;
        }

        private void ActiveNetInstance_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(e.Title, e.Message, e.Percent, e.RemainTime);
                }
                // Requests cancel when there is no progress form or the user cancelled it.
                // Exceptions are logged and not rethrown, so a failing update cannot break the
                // instance's stepping.
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }


            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SuperMap_Desktop_Export3DRouteResult);
            }
        }

        private void m_checkBoxStatisticsInfo_CheckedChanged(object sender, EventArgs e)
        {
            m_labelStatisticField.Enabled = m_checkBoxStatisticsInfo.Checked;
            m_comboBoxStatisticField.Enabled = m_checkBoxStatisticsInfo.Checked;
        }

        private void m_textBoxResultName_TextChanged(object sender, EventArgs e)
        {
            // Invalid text is ignored, so the export uses the last valid name.
            if (!m_textBoxResultName.IsError)
            {
                m_resultName = m_textBoxResultName.Text;
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
           
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SuperMap_Desktop_Export3DRouteResult);
            try
            {
                this.Cursor = Cursors.WaitCursor;

                this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                // DoWork returns DoExport's result.
                bool result = this.m_progressForm.DoWork(DoExport);
                if (result == true)
                {
                    // 刷新工作空间树
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.Datasource);
                    // On success the tree is refreshed and the modal dialog closes with OK; on
                    // false the dialog stays open.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SuperMap_Desktop_Export3DRouteResult);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton.
            this.Close();
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.uiGroupBox2 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxStatisticField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelStatisticField = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxStatisticsInfo = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxResultData.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultName);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(13, 13);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(278, 82);
            this.m_groupBoxResultData.TabIndex = 0;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "uiGroupBox1";
            // 
            // m_textBoxResultName
            // 
            m_textBoxResultName.ComboboxDatasource = null;
            m_textBoxResultName.Datasoruce = null;
            this.m_textBoxResultName.Location = new System.Drawing.Point(89, 46);
            this.m_textBoxResultName.Name = "m_textBoxResultName";
            this.m_textBoxResultName.Size = new System.Drawing.Size(183, 21);
            this.m_textBoxResultName.TabIndex = 3;
            this.m_textBoxResultName.TextChanged += new System.EventHandler(this.m_textBoxResultName_TextChanged);
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(89, 18);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(183, 22);
            this.m_comboBoxDatasource.TabIndex = 2;
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(7, 49);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(65, 12);
            this.m_labelDataset.TabIndex = 1;
            this.m_labelDataset.Text = "ResultName";
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(7, 21);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(65, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource";
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox2.Controls.Add(this.m_comboBoxStatisticField);
            this.uiGroupBox2.Controls.Add(this.m_labelStatisticField);
            this.uiGroupBox2.Controls.Add(this.m_checkBoxStatisticsInfo);
            this.uiGroupBox2.Location = new System.Drawing.Point(22, 140);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(269, 51);
            this.uiGroupBox2.TabIndex = 1;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Visible = false;
            // 
            // m_comboBoxStatisticField
            // 
            this.m_comboBoxStatisticField.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxStatisticField.FormattingEnabled = true;
            this.m_comboBoxStatisticField.Location = new System.Drawing.Point(89, 23);
            this.m_comboBoxStatisticField.Name = "m_comboBoxStatisticField";
            this.m_comboBoxStatisticField.Size = new System.Drawing.Size(183, 20);
            this.m_comboBoxStatisticField.TabIndex = 2;
            this.m_comboBoxStatisticField.Visible = false;
            // 
            // m_labelStatisticField
            // 
            this.m_labelStatisticField.AutoSize = true;
            this.m_labelStatisticField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStatisticField.Location = new System.Drawing.Point(7, 26);
            this.m_labelStatisticField.Name = "m_labelStatisticField";
            this.m_labelStatisticField.Size = new System.Drawing.Size(89, 12);
            this.m_labelStatisticField.TabIndex = 1;
            this.m_labelStatisticField.Text = "StatisticField";
            this.m_labelStatisticField.Visible = false;
            // 
            // m_checkBoxStatisticsInfo
            // 
            this.m_checkBoxStatisticsInfo.AutoSize = true;
            this.m_checkBoxStatisticsInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxStatisticsInfo.Location = new System.Drawing.Point(6, 0);
            this.m_checkBoxStatisticsInfo.Name = "m_checkBoxStatisticsInfo";
            this.m_checkBoxStatisticsInfo.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxStatisticsInfo.TabIndex = 0;
            this.m_checkBoxStatisticsInfo.Text = "StatisticsField";
            this.m_checkBoxStatisticsInfo.UseVisualStyleBackColor = false;
            this.m_checkBoxStatisticsInfo.Visible = false;
            this.m_checkBoxStatisticsInfo.CheckedChanged += new System.EventHandler(this.m_checkBoxStatisticsInfo_CheckedChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(135, 101);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(216, 101);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // FormExport3DRoute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(303, 138);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.m_groupBoxResultData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExport3DRoute";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormExport3DRoute";
            this.Load += new System.EventHandler(this.FormExport3DRoute_Load);
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion 设计器
        #endregion 内部方法

        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResultName;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.UIGroupBox uiGroupBox2;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxStatisticField;
        private SuperMap.Desktop.UI.UILabel m_labelStatisticField;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxStatisticsInfo;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
    }
}
