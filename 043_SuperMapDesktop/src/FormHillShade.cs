/*
 * Dialog that turns a grid dataset into a hillshade grid: the user picks a source grid, light
 * azimuth, light altitude angle, elevation factor, and a target datasource and name. The
 * constructor and designer code wire every input to CheckButtonOKEnabled, which keeps OK enabled
 * only while all inputs are valid. Initialize runs on Load to set defaults. The OK handler
 * validates the selections and stores them in m_sourceDataset, m_targetDatasource and
 * m_targetDatasetName. It then runs DoAnalyse through a progress form, and DoAnalyse reads those
 * fields, so they must be set first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /* 
     * HillShade分析窗体
     */

    internal class FormHillShade : UIForm
    {
        /// <summary>
        /// Designer container, only disposed here; no component is added to it in the shown code.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComboBoxDataset m_comboBoxSourceDataset;
        private UILabel m_labelSourceDatasource;
        private TextBoxNumeric m_textBoxNumericZFactor;
        private UIGroupBox m_groupBoxTargetData;
        private TextBoxDatasetName m_textBoxTargetDatasetName;
        private UILabel m_labelTargetDatasetName;
        private UILabel m_labelTargetDatasource;
        private ComboBoxDatasource m_comboBoxTargetDatasource;
        private UILabel m_labelSourceDataset;
        private UILabel m_uiLabelLightAltitudeAngle;
        private UILabel m_uiLabelZFactor;
        private UILabel m_uiLabelLightAzimuth;
        private UIButton m_buttonOK;
        private UIGroupBox m_uiGroupBoxLightParams;
        private UIButton m_buttonCancel;
        private ComboBoxDatasource m_comboBoxSourceDatasource;
        private UIGroupBox m_groupBoxSourceData;
        private TextBoxNumeric m_textBoxNumericLightAltitudeAngle;
        private TextBoxNumeric m_textBoxNumericLightAzimuth;
        private UIGroupBox m_uiGroupBoxParams;

        // 进度条窗体
        private FormProgressAsyn<DatasetGrid> m_progressForm = null;

        // 数据源
        private DatasetGrid m_sourceDataset = null;

        // 目标数据源
        private Datasource m_targetDatasource = null;

        // 目标数据集名称
        private string m_targetDatasetName;

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release its own
        /// resources.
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
        /// Designer layout: the texts set here are replaced by LocalizeResources, and the numeric
        /// bounds and values are reset by Initialize when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_comboBoxSourceDataset = new ComboBoxDataset();
            this.m_labelSourceDatasource = new UILabel();
            this.m_textBoxNumericZFactor = new TextBoxNumeric();
            this.m_groupBoxTargetData = new UIGroupBox();
            this.m_textBoxTargetDatasetName = new TextBoxDatasetName();
            this.m_labelTargetDatasetName = new UILabel();
            this.m_labelTargetDatasource = new UILabel();
            this.m_comboBoxTargetDatasource = new ComboBoxDatasource();
            this.m_labelSourceDataset = new UILabel();
            this.m_uiLabelLightAltitudeAngle = new UILabel();
            this.m_uiLabelZFactor = new UILabel();
            this.m_uiLabelLightAzimuth = new UILabel();
            this.m_buttonOK = new UIButton();
            this.m_uiGroupBoxLightParams = new UIGroupBox();
            this.m_textBoxNumericLightAltitudeAngle = new TextBoxNumeric();
            this.m_textBoxNumericLightAzimuth = new TextBoxNumeric();
            this.m_buttonCancel = new UIButton();
            this.m_comboBoxSourceDatasource = new ComboBoxDatasource();
            this.m_groupBoxSourceData = new UIGroupBox();
            this.m_uiGroupBoxParams = new UIGroupBox();
            this.m_groupBoxTargetData.SuspendLayout();
            this.m_uiGroupBoxLightParams.SuspendLayout();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_uiGroupBoxParams.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(95, 48);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(119, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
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
            // m_textBoxNumericZFactor
            // 
            this.m_textBoxNumericZFactor.DecimalDigits = 22;
            this.m_textBoxNumericZFactor.Location = new System.Drawing.Point(155, 20);
            this.m_textBoxNumericZFactor.MaxValue = 10000D;
            this.m_textBoxNumericZFactor.MinValue = 0D;
            this.m_textBoxNumericZFactor.Name = "m_textBoxNumericZFactor";
            this.m_textBoxNumericZFactor.RangeType = RangeType.MinEqualMaxEqual;
            this.m_textBoxNumericZFactor.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxNumericZFactor.TabIndex = 1;
            this.m_textBoxNumericZFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericZFactor.Value = 0D;
            // 
            // m_groupBoxTargetData
            // 
            this.m_groupBoxTargetData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetData.Controls.Add(this.m_textBoxTargetDatasetName);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasetName);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasource);
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_groupBoxTargetData.Location = new System.Drawing.Point(12, 97);
            this.m_groupBoxTargetData.Name = "m_groupBoxTargetData";
            this.m_groupBoxTargetData.Size = new System.Drawing.Size(230, 82);
            this.m_groupBoxTargetData.TabIndex = 1;
            this.m_groupBoxTargetData.TabStop = false;
            this.m_groupBoxTargetData.Text = "TargetData";
            // 
            // m_textBoxTargetDatasetName
            // 
            this.m_textBoxTargetDatasetName.ComboboxDatasource = null;
            this.m_textBoxTargetDatasetName.Datasoruce = null;
            this.m_textBoxTargetDatasetName.Location = new System.Drawing.Point(95, 48);
            this.m_textBoxTargetDatasetName.Name = "m_textBoxTargetDatasetName";
            this.m_textBoxTargetDatasetName.Size = new System.Drawing.Size(119, 21);
            this.m_textBoxTargetDatasetName.TabIndex = 3;
            // 
            // m_labelTargetDatasetName
            // 
            this.m_labelTargetDatasetName.AutoSize = true;
            this.m_labelTargetDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasetName.Location = new System.Drawing.Point(6, 51);
            this.m_labelTargetDatasetName.Name = "m_labelTargetDatasetName";
            this.m_labelTargetDatasetName.Size = new System.Drawing.Size(77, 12);
            this.m_labelTargetDatasetName.TabIndex = 2;
            this.m_labelTargetDatasetName.Text = "DatasetName:";
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelTargetDatasource.TabIndex = 0;
            this.m_labelTargetDatasource.Text = "Datasource:";
            // 
            // m_comboBoxTargetDatasource
            // 
            this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.IncludeReadOnly = false;
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(95, 20);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(119, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 1;
            this.m_comboBoxTargetDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasource_SelectedIndexChanged);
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
            // m_uiLabelLightAltitudeAngle
            // 
            this.m_uiLabelLightAltitudeAngle.AutoSize = true;
            this.m_uiLabelLightAltitudeAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelLightAltitudeAngle.Location = new System.Drawing.Point(6, 50);
            this.m_uiLabelLightAltitudeAngle.Name = "m_uiLabelLightAltitudeAngle";
            this.m_uiLabelLightAltitudeAngle.Size = new System.Drawing.Size(143, 12);
            this.m_uiLabelLightAltitudeAngle.TabIndex = 2;
            this.m_uiLabelLightAltitudeAngle.Text = "Altitude Angle(Degree):";
            // 
            // m_uiLabelZFactor
            // 
            this.m_uiLabelZFactor.AutoSize = true;
            this.m_uiLabelZFactor.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelZFactor.Location = new System.Drawing.Point(7, 24);
            this.m_uiLabelZFactor.Name = "m_uiLabelZFactor";
            this.m_uiLabelZFactor.Size = new System.Drawing.Size(107, 12);
            this.m_uiLabelZFactor.TabIndex = 0;
            this.m_uiLabelZFactor.Text = "Elevation Factor:";
            // 
            // m_uiLabelLightAzimuth
            // 
            this.m_uiLabelLightAzimuth.AutoSize = true;
            this.m_uiLabelLightAzimuth.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelLightAzimuth.Location = new System.Drawing.Point(6, 23);
            this.m_uiLabelLightAzimuth.Name = "m_uiLabelLightAzimuth";
            this.m_uiLabelLightAzimuth.Size = new System.Drawing.Size(101, 12);
            this.m_uiLabelLightAzimuth.TabIndex = 0;
            this.m_uiLabelLightAzimuth.Text = "Azimuth(Degree):";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(391, 185);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_uiButtonOK_Click);
            // 
            // m_uiGroupBoxLightParams
            // 
            this.m_uiGroupBoxLightParams.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxLightParams.Controls.Add(this.m_textBoxNumericLightAltitudeAngle);
            this.m_uiGroupBoxLightParams.Controls.Add(this.m_textBoxNumericLightAzimuth);
            this.m_uiGroupBoxLightParams.Controls.Add(this.m_uiLabelLightAltitudeAngle);
            this.m_uiGroupBoxLightParams.Controls.Add(this.m_uiLabelLightAzimuth);
            this.m_uiGroupBoxLightParams.Location = new System.Drawing.Point(248, 12);
            this.m_uiGroupBoxLightParams.Name = "m_uiGroupBoxLightParams";
            this.m_uiGroupBoxLightParams.Size = new System.Drawing.Size(287, 79);
            this.m_uiGroupBoxLightParams.TabIndex = 2;
            this.m_uiGroupBoxLightParams.TabStop = false;
            this.m_uiGroupBoxLightParams.Text = "Light Parameters";
            // 
            // m_textBoxNumericLightAltitudeAngle
            // 
            this.m_textBoxNumericLightAltitudeAngle.DecimalDigits = 22;
            this.m_textBoxNumericLightAltitudeAngle.Location = new System.Drawing.Point(155, 47);
            this.m_textBoxNumericLightAltitudeAngle.MaxValue = 90D;
            this.m_textBoxNumericLightAltitudeAngle.MinValue = 0D;
            this.m_textBoxNumericLightAltitudeAngle.Name = "m_textBoxNumericLightAltitudeAngle";
            this.m_textBoxNumericLightAltitudeAngle.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxNumericLightAltitudeAngle.TabIndex = 3;
            this.m_textBoxNumericLightAltitudeAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericLightAltitudeAngle.Value = 0D;
            // 
            // m_textBoxNumericLightAzimuth
            // 
            this.m_textBoxNumericLightAzimuth.DecimalDigits = 22;
            this.m_textBoxNumericLightAzimuth.Location = new System.Drawing.Point(155, 20);
            this.m_textBoxNumericLightAzimuth.MaxValue = 360D;
            this.m_textBoxNumericLightAzimuth.MinValue = 0D;
            this.m_textBoxNumericLightAzimuth.Name = "m_textBoxNumericLightAzimuth";
            this.m_textBoxNumericLightAzimuth.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxNumericLightAzimuth.TabIndex = 1;
            this.m_textBoxNumericLightAzimuth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericLightAzimuth.Value = 0D;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(472, 185);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(95, 20);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(119, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(230, 79);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_uiGroupBoxParams
            // 
            this.m_uiGroupBoxParams.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxParams.Controls.Add(this.m_textBoxNumericZFactor);
            this.m_uiGroupBoxParams.Controls.Add(this.m_uiLabelZFactor);
            this.m_uiGroupBoxParams.Location = new System.Drawing.Point(248, 97);
            this.m_uiGroupBoxParams.Name = "m_uiGroupBoxParams";
            this.m_uiGroupBoxParams.Size = new System.Drawing.Size(287, 82);
            this.m_uiGroupBoxParams.TabIndex = 3;
            this.m_uiGroupBoxParams.TabStop = false;
            this.m_uiGroupBoxParams.Text = "Parameters";
            // 
            // FormHillShade
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(556, 220);
            this.Controls.Add(this.m_groupBoxTargetData);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_uiGroupBoxParams);
            this.Controls.Add(this.m_uiGroupBoxLightParams);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHillShade";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormHillShade";
            this.Load += new System.EventHandler(this.FormHillShade_Load);
            this.m_groupBoxTargetData.ResumeLayout(false);
            this.m_groupBoxTargetData.PerformLayout();
            this.m_uiGroupBoxLightParams.ResumeLayout(false);
            this.m_uiGroupBoxLightParams.PerformLayout();
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_uiGroupBoxParams.ResumeLayout(false);
            this.m_uiGroupBoxParams.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Controls must exist before handlers can be attached, so InitializeComponent runs first;
        /// the three numeric boxes share one ValueChanged handler.
        /// </summary>
        public FormHillShade()
        {
            InitializeComponent();

            // 注册numericTextBox的值改变事件
            this.m_textBoxNumericZFactor.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(TextBoxNumeric_ValueChanged);
            this.m_textBoxNumericLightAltitudeAngle.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(TextBoxNumeric_ValueChanged);
            this.m_textBoxNumericLightAzimuth.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(TextBoxNumeric_ValueChanged);

            // 注册TextBoxDatasetName的TextChanged事件
            this.m_textBoxTargetDatasetName.TextChanged += new EventHandler(TextBoxDatasetName_TextChanged);
        }

        // 当我们的TextBoxNumeric的Value改变的时候触发...
        private void TextBoxNumeric_ValueChanged(object sender, EventArgs e)
        {
            // Any edit to the azimuth, altitude or elevation factor re-evaluates OK; exceptions
            // are written to the output window rather than escaping the event.
            try
            {
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Replaces designer placeholder texts with resource strings; the target dataset-name label
        /// reuses the same dataset label string as the source side.
        /// </summary>
        protected override void LocalizeResources()
        {
            base.LocalizeResources();

            this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
            this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;

            this.m_groupBoxTargetData.Text = Resources.String_GroupBox_ResultData;
            this.m_labelTargetDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelTargetDatasetName.Text = Resources.String_Label_Dataset;

            this.m_uiGroupBoxParams.Text = Properties.Resources.String_GroupBox_ParamSetting;

            this.m_uiGroupBoxLightParams.Text = SpatialAnalystResources.String_GroupBox_LightSetting;
            this.m_uiLabelZFactor.Text = SpatialAnalystResources.String_CalculateSlope_ZFactor;
            this.m_uiLabelLightAzimuth.Text = SpatialAnalystResources.String_Label_LightAzimuth;
            this.m_uiLabelLightAltitudeAngle.Text = SpatialAnalystResources.String_Label_LightAltitudeAngle;
            this.Text = SpatialAnalystResources.String_FormText_HillShade;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        /// <summary>
        /// Deferring setup to Load means the datasource combo boxes already hold their selections
        /// when Initialize reads them.
        /// </summary>
        private void FormHillShade_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void Initialize()
        {
            // 初始化数据集ComboBox
            this.m_comboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            // The grid-only filter is set before the datasource, and the dataset list follows
            // whatever source datasource is currently selected.
            this.m_comboBoxSourceDataset.Datasource = this.m_comboBoxSourceDatasource.SelectedDatasource;

            // 设置光源方位值,高度角,垂直方向夸张系数在0到360,0到90,0到10000之间,默认设置分别为315,45和1
            this.m_textBoxNumericLightAzimuth.MinValue = 0;
            this.m_textBoxNumericLightAzimuth.MaxValue = 360;
            // Assigning Value raises ValueChanged, so each default also re-runs
            // CheckButtonOKEnabled; the defaults are 315, 45 and 1.
            this.m_textBoxNumericLightAzimuth.Value = 315;

            this.m_textBoxNumericLightAltitudeAngle.MinValue = 0;
            this.m_textBoxNumericLightAltitudeAngle.MaxValue = 90;
            this.m_textBoxNumericLightAltitudeAngle.Value = 45;

            this.m_textBoxNumericZFactor.MinValue = 0;
            this.m_textBoxNumericZFactor.MaxValue = 10000;
            this.m_textBoxNumericZFactor.Value = 1;

            // 初始化结果数据集 
            Datasource currenDatasource = this.m_comboBoxTargetDatasource.SelectedDatasource;

            // GetAvailableDatasetName derives a name from "HillShade" for the selected datasource;
            // with no datasource the bare base name is used.
            if (currenDatasource != null)
            {
                this.m_textBoxTargetDatasetName.Text = currenDatasource.Datasets.GetAvailableDatasetName("HillShade");
            }
            else
            {
                this.m_textBoxTargetDatasetName.Text = "HillShade";
            }
            // Links the name box to the target combo and its datasource so the box can check the
            // name against that datasource.
            this.m_textBoxTargetDatasetName.ComboboxDatasource = this.m_comboBoxTargetDatasource;
            this.m_textBoxTargetDatasetName.Datasoruce = currenDatasource;

            // Sets the initial OK state once all defaults and the target name are in place.
            CheckButtonOKEnabled();
        }

        /// <summary>
        /// When the target datasource changes, the current name is turned into one available in the
        /// new datasource; if nothing is selected the text is left unchanged.
        /// </summary>
        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            Datasource currentDatasource = this.m_comboBoxTargetDatasource.SelectedDatasource;

            if (currentDatasource != null)
            {
                this.m_textBoxTargetDatasetName.Text = currentDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxTargetDatasetName.Text);
            }

            CheckButtonOKEnabled();
        }

        //执行分析
        private DatasetGrid DoAnalyse()
        {
            // 注册进度条Stepped事件
            CalculationTerrain.Stepped += new SteppedEventHandler(CalculationTerrain_Stepped);
            // Stepped is subscribed on CalculationTerrain itself, so the handler is added just
            // before the calculation and removed in finally even when the call throws.
            DatasetGrid result = null;

            try
            {
                // Uses illumination mode with the values read from the numeric boxes and the
                // fields stored by the OK handler.
                result = CalculationTerrain.CalculateHillShade(this.m_sourceDataset, ShadowMode.Illumination, this.m_textBoxNumericLightAzimuth.Value, this.m_textBoxNumericLightAltitudeAngle.Value, this.m_textBoxNumericZFactor.Value, this.m_targetDatasource, this.m_targetDatasetName);
                if (result != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.HillShade);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.HillShade);
                }
            }
            catch (Exception ex)
            {
                // On an exception result stays null, so the caller reports failure.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.HillShade);
            }
            finally
            {
                // Removal with a new delegate instance works because delegates compare equal when
                // their target and method match.
                CalculationTerrain.Stepped -= new SteppedEventHandler(CalculationTerrain_Stepped);
            }

            return result;
        }

        /// <summary>
        /// Flow: fetch the source grid, then the target datasource, then check the name; each
        /// failed check logs a message, records a failed function and returns before any analysis.
        /// </summary>
        private void m_uiButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.HillShade);
                // 得到数据源
                this.m_sourceDataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                if (this.m_sourceDataset == null)
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_MSG_SourceDataset_FetchFailed);
                    // The OK button carries DialogResult.OK, which would close the dialog;
                    // resetting it to None keeps the dialog open after a failed check.
                    this.DialogResult = DialogResult.None;
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.HillShade);
                    return;
                }

                // 得到分析结果数据源
                this.m_targetDatasource = this.m_comboBoxTargetDatasource.SelectedDatasource;
                if (this.m_targetDatasource == null)
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_MSG_ResultDatasource_FetchFailed);
                    this.DialogResult = DialogResult.None;
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.HillShade);
                    return;
                }

                // 得到目标数据集名称
                this.m_targetDatasetName = this.m_textBoxTargetDatasetName.Text;
                string info;
                // The name is checked again here because the datasource's datasets can change
                // between typing and clicking OK.
                if (!this.m_targetDatasource.Datasets.IsAvailableDatasetName(this.m_targetDatasetName))
                {
                    info = string.Format(SpatialAnalystResources.String_MapClip_DatasetNameErrorOne, this.m_targetDatasetName + "@" + this.m_targetDatasource.Alias);
                    Application.ActiveApplication.Output.Output(info);
                    this.DialogResult = DialogResult.None;
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.HillShade);
                    return;
                }

                // The wait cursor is reset in finally, so early returns and exceptions also
                // restore the default cursor.
                this.Cursor = Cursors.WaitCursor;

                // 执行分析并设置HillShad返回值,默认为失败
                this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<DatasetGrid>(this.Text, true);
                // DoWork runs DoAnalyse under the progress form and returns the grid it produced,
                // or null on failure or cancel.
                DatasetGrid result = this.m_progressForm.DoWork(DoAnalyse);
                string infoId = result != null ? SpatialAnalystResources.String_MSG_CreateHillShade_Successed : SpatialAnalystResources.String_MSG_CreateHillShade_Failed;
                info = string.Format(infoId, this.m_targetDatasetName + "@" + this.m_targetDatasource.Alias);
                Application.ActiveApplication.Output.Output(info);

                // Only a created grid refreshes the workspace tree for the target datasource and
                // sets OK.
                if (result != null)
                {
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_targetDatasource);
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged here; exceptions from the calculation itself are
                // already caught inside DoAnalyse.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        // 检查OK按钮是否合法
        private void CheckButtonOKEnabled()
        {
            // OK requires a selected source dataset, NoError on all three numeric boxes and a name
            // box not in error; for example, a valid dataset with the name box flagged in error
            // leaves OK disabled.
            try
            {
                // 设置光源方位值,高度角,垂直方向夸张系数的值在0到360,0到90,0到10000之间
                if (this.m_comboBoxSourceDataset.SelectedDataset != null
                    && this.m_textBoxNumericZFactor.CurrentErrorType == TextBoxNumeric.ErrorType.NoError
                    && this.m_textBoxNumericLightAzimuth.CurrentErrorType == TextBoxNumeric.ErrorType.NoError
                    && this.m_textBoxNumericLightAltitudeAngle.CurrentErrorType == TextBoxNumeric.ErrorType.NoError
                    && this.m_textBoxTargetDatasetName.IsError == false)
                {
                    this.m_buttonOK.Enabled = true;
                }
                else
                {
                    this.m_buttonOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Called on every calculation step: pushes message, percent and remaining time to the
        /// progress form, and sets Cancel when the form is missing or the user cancelled, so the
        /// calculation stops.
        /// </summary>
        private void CalculationTerrain_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // 在进度条窗体上设置当前进度
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }

                // 判断是否退出分析
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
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
        /// Switching the source datasource repoints the dataset list, which can change or clear the
        /// selected dataset, so OK is re-checked.
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_comboBoxSourceDataset.Datasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
            CheckButtonOKEnabled();
        }

        // 当TextBoxDatasetName的TextChanged触发时执行...
        private void TextBoxDatasetName_TextChanged(object sender, EventArgs e)
        {
            // Re-checks OK whenever the target name text changes, so an invalid name disables OK
            // immediately.
            try
            {
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
