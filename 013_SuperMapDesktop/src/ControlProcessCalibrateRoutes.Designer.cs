namespace SuperMap.Desktop
{
    partial class ControlProcessCalibrateRoutes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_checkBoxIgnoringGaps = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxUnit = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelCalibrateTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_errorProviderFieldName = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_comboBoxErrInfoField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxRetainingAllRoutes = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxCalibrateTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelErrInfoField = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxResultDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelCalibrateMode = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxCalibrateMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxOptionSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelRouteIDField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRouteDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_groupBoxCalibrateDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelPointMeasureField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxPointMeasureField = new SuperMap.Desktop.UI.ComboBoxMeasureField();
            this.m_labelPointRouteIDField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxPointRouteIDField = new SuperMap.Desktop.UI.ComboBoxRouteIDField();
            this.m_labelPointDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxPointDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxPointDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelPointDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRouteDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRouteDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelRouteDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_errorProviderDatasetName = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_groupBoxRouteDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxRouteIDField = new SuperMap.Desktop.UI.ComboBoxRouteIDField();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderFieldName)).BeginInit();
            this.m_groupBoxResultDataset.SuspendLayout();
            this.m_groupBoxOptionSetting.SuspendLayout();
            this.m_groupBoxCalibrateDataset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderDatasetName)).BeginInit();
            this.m_groupBoxRouteDataset.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxIgnoringGaps
            // 
            this.m_checkBoxIgnoringGaps.AutoSize = true;
            this.m_checkBoxIgnoringGaps.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIgnoringGaps.Location = new System.Drawing.Point(6, 93);
            this.m_checkBoxIgnoringGaps.Name = "m_checkBoxIgnoringGaps";
            this.m_checkBoxIgnoringGaps.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxIgnoringGaps.TabIndex = 7;
            this.m_checkBoxIgnoringGaps.Text = "IgnoringGaps";
            this.m_checkBoxIgnoringGaps.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxUnit
            // 
            this.m_comboBoxUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxUnit.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxUnit.FormattingEnabled = true;
            this.m_comboBoxUnit.Location = new System.Drawing.Point(264, 67);
            this.m_comboBoxUnit.Name = "m_comboBoxUnit";
            this.m_comboBoxUnit.Size = new System.Drawing.Size(53, 20);
            this.m_comboBoxUnit.TabIndex = 6;
            // 
            // m_labelCalibrateTolerance
            // 
            this.m_labelCalibrateTolerance.AutoSize = true;
            this.m_labelCalibrateTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCalibrateTolerance.Location = new System.Drawing.Point(6, 71);
            this.m_labelCalibrateTolerance.Name = "m_labelCalibrateTolerance";
            this.m_labelCalibrateTolerance.Size = new System.Drawing.Size(65, 12);
            this.m_labelCalibrateTolerance.TabIndex = 4;
            this.m_labelCalibrateTolerance.Text = "Tolerance:";
            // 
            // m_errorProviderFieldName
            // 
            this.m_errorProviderFieldName.ContainerControl = this;
            // 
            // m_comboBoxErrInfoField
            // 
            this.m_comboBoxErrInfoField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxErrInfoField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxErrInfoField.FormattingEnabled = true;
            this.m_comboBoxErrInfoField.Location = new System.Drawing.Point(136, 41);
            this.m_comboBoxErrInfoField.Name = "m_comboBoxErrInfoField";
            this.m_comboBoxErrInfoField.Size = new System.Drawing.Size(182, 20);
            this.m_comboBoxErrInfoField.TabIndex = 3;
            // 
            // m_checkBoxRetainingAllRoutes
            // 
            this.m_checkBoxRetainingAllRoutes.AutoSize = true;
            this.m_checkBoxRetainingAllRoutes.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRetainingAllRoutes.Location = new System.Drawing.Point(6, 115);
            this.m_checkBoxRetainingAllRoutes.Name = "m_checkBoxRetainingAllRoutes";
            this.m_checkBoxRetainingAllRoutes.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxRetainingAllRoutes.TabIndex = 8;
            this.m_checkBoxRetainingAllRoutes.Text = "RetainingAllRoutes";
            this.m_checkBoxRetainingAllRoutes.UseVisualStyleBackColor = true;
            // 
            // m_textBoxCalibrateTolerance
            // 
            this.m_textBoxCalibrateTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxCalibrateTolerance.DecimalDigits = 22;
            this.m_textBoxCalibrateTolerance.Location = new System.Drawing.Point(136, 67);
            this.m_textBoxCalibrateTolerance.Name = "m_textBoxCalibrateTolerance";
            this.m_textBoxCalibrateTolerance.Size = new System.Drawing.Size(122, 21);
            this.m_textBoxCalibrateTolerance.TabIndex = 5;
            this.m_textBoxCalibrateTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxCalibrateTolerance.Value = 0D;
            this.m_textBoxCalibrateTolerance.TextChanged += new System.EventHandler(this.m_textBoxCalibrateTolerance_TextChanged);
            // 
            // m_labelErrInfoField
            // 
            this.m_labelErrInfoField.AutoSize = true;
            this.m_labelErrInfoField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelErrInfoField.Location = new System.Drawing.Point(6, 45);
            this.m_labelErrInfoField.Name = "m_labelErrInfoField";
            this.m_labelErrInfoField.Size = new System.Drawing.Size(95, 12);
            this.m_labelErrInfoField.TabIndex = 2;
            this.m_labelErrInfoField.Text = "ErrorInfoField:";
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDatasetName.ComboboxDatasource = null;
            this.m_textBoxResultDatasetName.Datasoruce = null;
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(136, 43);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(182, 21);
            this.m_textBoxResultDatasetName.TabIndex = 3;
            this.m_textBoxResultDatasetName.TextChanged += new System.EventHandler(this.m_textBoxResultDatasetName_TextChanged);
            // 
            // m_labelCalibrateMode
            // 
            this.m_labelCalibrateMode.AutoSize = true;
            this.m_labelCalibrateMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCalibrateMode.Location = new System.Drawing.Point(6, 19);
            this.m_labelCalibrateMode.Name = "m_labelCalibrateMode";
            this.m_labelCalibrateMode.Size = new System.Drawing.Size(89, 12);
            this.m_labelCalibrateMode.TabIndex = 0;
            this.m_labelCalibrateMode.Text = "CalibrateMode:";
            // 
            // m_groupBoxResultDataset
            // 
            this.m_groupBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultDataset.Controls.Add(this.m_textBoxResultDatasetName);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultDataset.Location = new System.Drawing.Point(12, 383);
            this.m_groupBoxResultDataset.Name = "m_groupBoxResultDataset";
            this.m_groupBoxResultDataset.Size = new System.Drawing.Size(324, 72);
            this.m_groupBoxResultDataset.TabIndex = 3;
            this.m_groupBoxResultDataset.TabStop = false;
            this.m_groupBoxResultDataset.Text = "ResultDataset";
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(6, 47);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(136, 15);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(182, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 20);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_comboBoxCalibrateMode
            // 
            this.m_comboBoxCalibrateMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxCalibrateMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxCalibrateMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCalibrateMode.FormattingEnabled = true;
            this.m_comboBoxCalibrateMode.Location = new System.Drawing.Point(136, 15);
            this.m_comboBoxCalibrateMode.Name = "m_comboBoxCalibrateMode";
            this.m_comboBoxCalibrateMode.Size = new System.Drawing.Size(182, 20);
            this.m_comboBoxCalibrateMode.TabIndex = 1;
            // 
            // m_groupBoxOptionSetting
            // 
            this.m_groupBoxOptionSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxOptionSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOptionSetting.Controls.Add(this.m_comboBoxErrInfoField);
            this.m_groupBoxOptionSetting.Controls.Add(this.m_checkBoxRetainingAllRoutes);
            this.m_groupBoxOptionSetting.Controls.Add(this.m_checkBoxIgnoringGaps);
            this.m_groupBoxOptionSetting.Controls.Add(this.m_comboBoxUnit);
            this.m_groupBoxOptionSetting.Controls.Add(this.m_labelCalibrateTolerance);
            this.m_groupBoxOptionSetting.Controls.Add(this.m_textBoxCalibrateTolerance);
            this.m_groupBoxOptionSetting.Controls.Add(this.m_labelErrInfoField);
            this.m_groupBoxOptionSetting.Controls.Add(this.m_labelCalibrateMode);
            this.m_groupBoxOptionSetting.Controls.Add(this.m_comboBoxCalibrateMode);
            this.m_groupBoxOptionSetting.Location = new System.Drawing.Point(12, 242);
            this.m_groupBoxOptionSetting.Name = "m_groupBoxOptionSetting";
            this.m_groupBoxOptionSetting.Size = new System.Drawing.Size(324, 135);
            this.m_groupBoxOptionSetting.TabIndex = 2;
            this.m_groupBoxOptionSetting.TabStop = false;
            this.m_groupBoxOptionSetting.Text = "OptionsSetting";
            // 
            // m_labelRouteIDField
            // 
            this.m_labelRouteIDField.AutoSize = true;
            this.m_labelRouteIDField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRouteIDField.Location = new System.Drawing.Point(7, 75);
            this.m_labelRouteIDField.Name = "m_labelRouteIDField";
            this.m_labelRouteIDField.Size = new System.Drawing.Size(83, 12);
            this.m_labelRouteIDField.TabIndex = 4;
            this.m_labelRouteIDField.Text = "RouteIDField:";
            // 
            // m_comboBoxRouteDataset
            // 
            this.m_comboBoxRouteDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRouteDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRouteDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxRouteDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRouteDataset.FormattingEnabled = true;
            this.m_comboBoxRouteDataset.IsFirstItemEmpty = false;
            this.m_comboBoxRouteDataset.Location = new System.Drawing.Point(136, 43);
            this.m_comboBoxRouteDataset.Name = "m_comboBoxRouteDataset";
            this.m_comboBoxRouteDataset.Size = new System.Drawing.Size(182, 22);
            this.m_comboBoxRouteDataset.TabIndex = 3;
            this.m_comboBoxRouteDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRouteDataset_SelectedIndexChanged);
            // 
            // m_groupBoxCalibrateDataset
            // 
            this.m_groupBoxCalibrateDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxCalibrateDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxCalibrateDataset.Controls.Add(this.m_labelPointMeasureField);
            this.m_groupBoxCalibrateDataset.Controls.Add(this.m_comboBoxPointMeasureField);
            this.m_groupBoxCalibrateDataset.Controls.Add(this.m_labelPointRouteIDField);
            this.m_groupBoxCalibrateDataset.Controls.Add(this.m_comboBoxPointRouteIDField);
            this.m_groupBoxCalibrateDataset.Controls.Add(this.m_labelPointDataset);
            this.m_groupBoxCalibrateDataset.Controls.Add(this.m_comboBoxPointDataset);
            this.m_groupBoxCalibrateDataset.Controls.Add(this.m_comboBoxPointDatasource);
            this.m_groupBoxCalibrateDataset.Controls.Add(this.m_labelPointDatasource);
            this.m_groupBoxCalibrateDataset.Location = new System.Drawing.Point(12, 110);
            this.m_groupBoxCalibrateDataset.Name = "m_groupBoxCalibrateDataset";
            this.m_groupBoxCalibrateDataset.Size = new System.Drawing.Size(324, 126);
            this.m_groupBoxCalibrateDataset.TabIndex = 1;
            this.m_groupBoxCalibrateDataset.TabStop = false;
            this.m_groupBoxCalibrateDataset.Text = "CalibrateDataset";
            // 
            // m_labelPointMeasureField
            // 
            this.m_labelPointMeasureField.AutoSize = true;
            this.m_labelPointMeasureField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPointMeasureField.Location = new System.Drawing.Point(7, 101);
            this.m_labelPointMeasureField.Name = "m_labelPointMeasureField";
            this.m_labelPointMeasureField.Size = new System.Drawing.Size(83, 12);
            this.m_labelPointMeasureField.TabIndex = 6;
            this.m_labelPointMeasureField.Text = "MeasureField:";
            // 
            // m_comboBoxPointMeasureField
            // 
            this.m_comboBoxPointMeasureField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPointMeasureField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPointMeasureField.DefaultMeasureField = null;
            this.m_comboBoxPointMeasureField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPointMeasureField.FormattingEnabled = true;
            this.m_comboBoxPointMeasureField.Location = new System.Drawing.Point(136, 97);
            this.m_comboBoxPointMeasureField.Name = "m_comboBoxPointMeasureField";
            this.m_comboBoxPointMeasureField.Size = new System.Drawing.Size(181, 20);
            this.m_comboBoxPointMeasureField.SourceDataset = null;
            this.m_comboBoxPointMeasureField.TabIndex = 7;
            // 
            // m_labelPointRouteIDField
            // 
            this.m_labelPointRouteIDField.AutoSize = true;
            this.m_labelPointRouteIDField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPointRouteIDField.Location = new System.Drawing.Point(7, 75);
            this.m_labelPointRouteIDField.Name = "m_labelPointRouteIDField";
            this.m_labelPointRouteIDField.Size = new System.Drawing.Size(83, 12);
            this.m_labelPointRouteIDField.TabIndex = 4;
            this.m_labelPointRouteIDField.Text = "RouteIDField:";
            // 
            // m_comboBoxPointRouteIDField
            // 
            this.m_comboBoxPointRouteIDField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPointRouteIDField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPointRouteIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPointRouteIDField.FormattingEnabled = true;
            this.m_comboBoxPointRouteIDField.Location = new System.Drawing.Point(136, 71);
            this.m_comboBoxPointRouteIDField.Name = "m_comboBoxPointRouteIDField";
            this.m_comboBoxPointRouteIDField.Size = new System.Drawing.Size(182, 20);
            this.m_comboBoxPointRouteIDField.SourceDataset = null;
            this.m_comboBoxPointRouteIDField.TabIndex = 5;
            // 
            // m_labelPointDataset
            // 
            this.m_labelPointDataset.AutoSize = true;
            this.m_labelPointDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPointDataset.Location = new System.Drawing.Point(7, 48);
            this.m_labelPointDataset.Name = "m_labelPointDataset";
            this.m_labelPointDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelPointDataset.TabIndex = 2;
            this.m_labelPointDataset.Text = "Dataset:";
            // 
            // m_comboBoxPointDataset
            // 
            this.m_comboBoxPointDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPointDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPointDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxPointDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPointDataset.FormattingEnabled = true;
            this.m_comboBoxPointDataset.IsFirstItemEmpty = false;
            this.m_comboBoxPointDataset.Location = new System.Drawing.Point(136, 43);
            this.m_comboBoxPointDataset.Name = "m_comboBoxPointDataset";
            this.m_comboBoxPointDataset.Size = new System.Drawing.Size(182, 22);
            this.m_comboBoxPointDataset.TabIndex = 3;
            this.m_comboBoxPointDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPointDataset_SelectedIndexChanged);
            // 
            // m_comboBoxPointDatasource
            // 
            this.m_comboBoxPointDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPointDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPointDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxPointDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPointDatasource.FormattingEnabled = true;
            this.m_comboBoxPointDatasource.Location = new System.Drawing.Point(136, 15);
            this.m_comboBoxPointDatasource.Name = "m_comboBoxPointDatasource";
            this.m_comboBoxPointDatasource.Size = new System.Drawing.Size(182, 22);
            this.m_comboBoxPointDatasource.TabIndex = 1;
            this.m_comboBoxPointDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPointDatasource_SelectedIndexChanged);
            // 
            // m_labelPointDatasource
            // 
            this.m_labelPointDatasource.AutoSize = true;
            this.m_labelPointDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPointDatasource.Location = new System.Drawing.Point(7, 20);
            this.m_labelPointDatasource.Name = "m_labelPointDatasource";
            this.m_labelPointDatasource.Size = new System.Drawing.Size(65, 12);
            this.m_labelPointDatasource.TabIndex = 0;
            this.m_labelPointDatasource.Text = "Datasoure:";
            // 
            // m_labelRouteDataset
            // 
            this.m_labelRouteDataset.AutoSize = true;
            this.m_labelRouteDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRouteDataset.Location = new System.Drawing.Point(7, 48);
            this.m_labelRouteDataset.Name = "m_labelRouteDataset";
            this.m_labelRouteDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelRouteDataset.TabIndex = 2;
            this.m_labelRouteDataset.Text = "Dataset:";
            // 
            // m_comboBoxRouteDatasource
            // 
            this.m_comboBoxRouteDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRouteDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRouteDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxRouteDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRouteDatasource.FormattingEnabled = true;
            this.m_comboBoxRouteDatasource.Location = new System.Drawing.Point(136, 15);
            this.m_comboBoxRouteDatasource.Name = "m_comboBoxRouteDatasource";
            this.m_comboBoxRouteDatasource.Size = new System.Drawing.Size(182, 22);
            this.m_comboBoxRouteDatasource.TabIndex = 1;
            this.m_comboBoxRouteDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRouteDatasource_SelectedIndexChanged);
            // 
            // m_labelRouteDatasource
            // 
            this.m_labelRouteDatasource.AutoSize = true;
            this.m_labelRouteDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRouteDatasource.Location = new System.Drawing.Point(7, 20);
            this.m_labelRouteDatasource.Name = "m_labelRouteDatasource";
            this.m_labelRouteDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelRouteDatasource.TabIndex = 0;
            this.m_labelRouteDatasource.Text = "Datasource:";
            // 
            // m_errorProviderDatasetName
            // 
            this.m_errorProviderDatasetName.ContainerControl = this;
            // 
            // m_groupBoxRouteDataset
            // 
            this.m_groupBoxRouteDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxRouteDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRouteDataset.Controls.Add(this.m_labelRouteIDField);
            this.m_groupBoxRouteDataset.Controls.Add(this.m_comboBoxRouteIDField);
            this.m_groupBoxRouteDataset.Controls.Add(this.m_comboBoxRouteDataset);
            this.m_groupBoxRouteDataset.Controls.Add(this.m_labelRouteDataset);
            this.m_groupBoxRouteDataset.Controls.Add(this.m_comboBoxRouteDatasource);
            this.m_groupBoxRouteDataset.Controls.Add(this.m_labelRouteDatasource);
            this.m_groupBoxRouteDataset.Location = new System.Drawing.Point(12, 3);
            this.m_groupBoxRouteDataset.Name = "m_groupBoxRouteDataset";
            this.m_groupBoxRouteDataset.Size = new System.Drawing.Size(324, 101);
            this.m_groupBoxRouteDataset.TabIndex = 0;
            this.m_groupBoxRouteDataset.TabStop = false;
            this.m_groupBoxRouteDataset.Text = "RouteDataset";
            // 
            // m_comboBoxRouteIDField
            // 
            this.m_comboBoxRouteIDField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRouteIDField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRouteIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRouteIDField.FormattingEnabled = true;
            this.m_comboBoxRouteIDField.Location = new System.Drawing.Point(136, 71);
            this.m_comboBoxRouteIDField.Name = "m_comboBoxRouteIDField";
            this.m_comboBoxRouteIDField.Size = new System.Drawing.Size(181, 20);
            this.m_comboBoxRouteIDField.SourceDataset = null;
            this.m_comboBoxRouteIDField.TabIndex = 5;
            // 
            // ControlProcessCalibrateRoutes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxResultDataset);
            this.Controls.Add(this.m_groupBoxOptionSetting);
            this.Controls.Add(this.m_groupBoxCalibrateDataset);
            this.Controls.Add(this.m_groupBoxRouteDataset);
            this.Name = "ControlProcessCalibrateRoutes";
            this.Size = new System.Drawing.Size(350, 461);
            this.Load += new System.EventHandler(this._FormCalibrateRoutes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderFieldName)).EndInit();
            this.m_groupBoxResultDataset.ResumeLayout(false);
            this.m_groupBoxResultDataset.PerformLayout();
            this.m_groupBoxOptionSetting.ResumeLayout(false);
            this.m_groupBoxOptionSetting.PerformLayout();
            this.m_groupBoxCalibrateDataset.ResumeLayout(false);
            this.m_groupBoxCalibrateDataset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderDatasetName)).EndInit();
            this.m_groupBoxRouteDataset.ResumeLayout(false);
            this.m_groupBoxRouteDataset.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIgnoringGaps;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxUnit;
        private SuperMap.Desktop.UI.UILabel m_labelCalibrateTolerance;
        private System.Windows.Forms.ErrorProvider m_errorProviderFieldName;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultDataset;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResultDatasetName;
        private SuperMap.Desktop.UI.UILabel m_labelResultDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOptionSetting;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxErrInfoField;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRetainingAllRoutes;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxCalibrateTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelErrInfoField;
        private SuperMap.Desktop.UI.UILabel m_labelCalibrateMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxCalibrateMode;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxCalibrateDataset;
        private SuperMap.Desktop.UI.UILabel m_labelPointMeasureField;
        private SuperMap.Desktop.UI.ComboBoxMeasureField m_comboBoxPointMeasureField;
        private SuperMap.Desktop.UI.UILabel m_labelPointRouteIDField;
        private SuperMap.Desktop.UI.ComboBoxRouteIDField m_comboBoxPointRouteIDField;
        private SuperMap.Desktop.UI.UILabel m_labelPointDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxPointDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxPointDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelPointDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRouteDataset;
        private SuperMap.Desktop.UI.UILabel m_labelRouteIDField;
        private SuperMap.Desktop.UI.ComboBoxRouteIDField m_comboBoxRouteIDField;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxRouteDataset;
        private SuperMap.Desktop.UI.UILabel m_labelRouteDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxRouteDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelRouteDatasource;
        private System.Windows.Forms.ErrorProvider m_errorProviderDatasetName;
    }
}
