namespace SuperMap.Desktop
{
    partial class ControlProcessGenerateRoutes
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_groupBoxLineDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelEndField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxEndField = new SuperMap.Desktop.UI.ComboBoxMeasureField();
            this.m_comboBoxStartField = new SuperMap.Desktop.UI.ComboBoxMeasureField();
            this.m_labelStartField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLineRouteField = new SuperMap.Desktop.UI.ComboBoxRouteIDField();
            this.m_labelLineRouteIDField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLineDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelLineDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLineDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelLineDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxErrInfoField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_textBoxTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_labelErrInfoField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxPointMeasureField = new SuperMap.Desktop.UI.ComboBoxMeasureField();
            this.m_textBoxRatio = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelPointMeasureField = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxIgnoringGaps = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxPointRouteIDField = new SuperMap.Desktop.UI.ComboBoxRouteIDField();
            this.m_labelRatio = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxRouteDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_textBoxMeasureOffset = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_groupBoxRouteDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelRouteDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRouteDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelRouteDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_errorProviderDatasetName = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_labelMeasureOffset = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxOtherParameter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelPointDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxPointDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxPointDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelPointRouteIDField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxPointDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelPointDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_errorProviderFieldName = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_comboBoxGererateType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelGenerateType = new SuperMap.Desktop.UI.UILabel();
            this.m_panelPointDtInfo = new SuperMap.Desktop.UI.UIPanel();
            this.m_errorProviderErrorInfoField = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_groupBoxLineDataset.SuspendLayout();
            this.m_groupBoxRouteDataset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderDatasetName)).BeginInit();
            this.m_groupBoxOtherParameter.SuspendLayout();
            this.m_groupBoxPointDataset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderFieldName)).BeginInit();
            this.m_panelPointDtInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderErrorInfoField)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxLineDataset
            // 
            this.m_groupBoxLineDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLineDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLineDataset.Controls.Add(this.m_labelEndField);
            this.m_groupBoxLineDataset.Controls.Add(this.m_comboBoxEndField);
            this.m_groupBoxLineDataset.Controls.Add(this.m_comboBoxStartField);
            this.m_groupBoxLineDataset.Controls.Add(this.m_labelStartField);
            this.m_groupBoxLineDataset.Controls.Add(this.m_comboBoxLineRouteField);
            this.m_groupBoxLineDataset.Controls.Add(this.m_labelLineRouteIDField);
            this.m_groupBoxLineDataset.Controls.Add(this.m_comboBoxLineDataset);
            this.m_groupBoxLineDataset.Controls.Add(this.m_labelLineDataset);
            this.m_groupBoxLineDataset.Controls.Add(this.m_comboBoxLineDatasource);
            this.m_groupBoxLineDataset.Controls.Add(this.m_labelLineDatasource);
            this.m_groupBoxLineDataset.Location = new System.Drawing.Point(12, 30);
            this.m_groupBoxLineDataset.Name = "m_groupBoxLineDataset";
            this.m_groupBoxLineDataset.Size = new System.Drawing.Size(392, 148);
            this.m_groupBoxLineDataset.TabIndex = 2;
            this.m_groupBoxLineDataset.TabStop = false;
            this.m_groupBoxLineDataset.Text = "lineDataset";
            // 
            // m_labelEndField
            // 
            this.m_labelEndField.AutoSize = true;
            this.m_labelEndField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndField.Location = new System.Drawing.Point(7, 127);
            this.m_labelEndField.Name = "m_labelEndField";
            this.m_labelEndField.Size = new System.Drawing.Size(59, 12);
            this.m_labelEndField.TabIndex = 8;
            this.m_labelEndField.Text = "EndField:";
            // 
            // m_comboBoxEndField
            // 
            this.m_comboBoxEndField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxEndField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEndField.DefaultMeasureField = null;
            this.m_comboBoxEndField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEndField.FormattingEnabled = true;
            this.m_comboBoxEndField.Information = "";
            this.m_comboBoxEndField.Location = new System.Drawing.Point(136, 123);
            this.m_comboBoxEndField.Name = "m_comboBoxEndField";
            this.m_comboBoxEndField.Size = new System.Drawing.Size(244, 20);
            this.m_comboBoxEndField.SourceDataset = null;
            this.m_comboBoxEndField.TabIndex = 9;
            // 
            // m_comboBoxStartField
            // 
            this.m_comboBoxStartField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStartField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStartField.DefaultMeasureField = null;
            this.m_comboBoxStartField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStartField.FormattingEnabled = true;
            this.m_comboBoxStartField.Information = "";
            this.m_comboBoxStartField.Location = new System.Drawing.Point(136, 97);
            this.m_comboBoxStartField.Name = "m_comboBoxStartField";
            this.m_comboBoxStartField.Size = new System.Drawing.Size(244, 20);
            this.m_comboBoxStartField.SourceDataset = null;
            this.m_comboBoxStartField.TabIndex = 7;
            // 
            // m_labelStartField
            // 
            this.m_labelStartField.AutoSize = true;
            this.m_labelStartField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStartField.Location = new System.Drawing.Point(7, 101);
            this.m_labelStartField.Name = "m_labelStartField";
            this.m_labelStartField.Size = new System.Drawing.Size(71, 12);
            this.m_labelStartField.TabIndex = 6;
            this.m_labelStartField.Text = "StartField:";
            // 
            // m_comboBoxLineRouteField
            // 
            this.m_comboBoxLineRouteField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLineRouteField.AutoSetSelectedItem = true;
            this.m_comboBoxLineRouteField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLineRouteField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLineRouteField.FormattingEnabled = true;
            this.m_comboBoxLineRouteField.Information = "";
            this.m_comboBoxLineRouteField.Location = new System.Drawing.Point(136, 71);
            this.m_comboBoxLineRouteField.Name = "m_comboBoxLineRouteField";
            this.m_comboBoxLineRouteField.Size = new System.Drawing.Size(244, 20);
            this.m_comboBoxLineRouteField.SourceDataset = null;
            this.m_comboBoxLineRouteField.TabIndex = 5;
            // 
            // m_labelLineRouteIDField
            // 
            this.m_labelLineRouteIDField.AutoSize = true;
            this.m_labelLineRouteIDField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineRouteIDField.Location = new System.Drawing.Point(7, 75);
            this.m_labelLineRouteIDField.Name = "m_labelLineRouteIDField";
            this.m_labelLineRouteIDField.Size = new System.Drawing.Size(83, 12);
            this.m_labelLineRouteIDField.TabIndex = 4;
            this.m_labelLineRouteIDField.Text = "RouteIDField:";
            // 
            // m_comboBoxLineDataset
            // 
            this.m_comboBoxLineDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLineDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLineDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxLineDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLineDataset.FormattingEnabled = true;
            this.m_comboBoxLineDataset.Information = "";
            this.m_comboBoxLineDataset.IsFirstItemEmpty = false;
            this.m_comboBoxLineDataset.Location = new System.Drawing.Point(136, 43);
            this.m_comboBoxLineDataset.Name = "m_comboBoxLineDataset";
            this.m_comboBoxLineDataset.Size = new System.Drawing.Size(244, 22);
            this.m_comboBoxLineDataset.TabIndex = 3;
            this.m_comboBoxLineDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLineDataset_SelectedIndexChanged);
            // 
            // m_labelLineDataset
            // 
            this.m_labelLineDataset.AutoSize = true;
            this.m_labelLineDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineDataset.Location = new System.Drawing.Point(7, 48);
            this.m_labelLineDataset.Name = "m_labelLineDataset";
            this.m_labelLineDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelLineDataset.TabIndex = 2;
            this.m_labelLineDataset.Text = "Dataset:";
            // 
            // m_comboBoxLineDatasource
            // 
            this.m_comboBoxLineDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLineDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLineDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLineDatasource.FormattingEnabled = true;
            this.m_comboBoxLineDatasource.Location = new System.Drawing.Point(136, 15);
            this.m_comboBoxLineDatasource.Name = "m_comboBoxLineDatasource";
            this.m_comboBoxLineDatasource.Size = new System.Drawing.Size(245, 22);
            this.m_comboBoxLineDatasource.TabIndex = 1;
            this.m_comboBoxLineDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLineDatasource_SelectedIndexChanged);
            // 
            // m_labelLineDatasource
            // 
            this.m_labelLineDatasource.AutoSize = true;
            this.m_labelLineDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineDatasource.Location = new System.Drawing.Point(7, 20);
            this.m_labelLineDatasource.Name = "m_labelLineDatasource";
            this.m_labelLineDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelLineDatasource.TabIndex = 0;
            this.m_labelLineDatasource.Text = "Datasource:";
            // 
            // m_comboBoxErrInfoField
            // 
            this.m_comboBoxErrInfoField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxErrInfoField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxErrInfoField.FormattingEnabled = true;
            this.m_comboBoxErrInfoField.Information = "";
            this.m_comboBoxErrInfoField.Location = new System.Drawing.Point(135, 123);
            this.m_comboBoxErrInfoField.Name = "m_comboBoxErrInfoField";
            this.m_comboBoxErrInfoField.Size = new System.Drawing.Size(244, 20);
            this.m_comboBoxErrInfoField.TabIndex = 9;
            this.m_comboBoxErrInfoField.TextChanged += new System.EventHandler(this.m_comboBoxErrInfoField_TextChanged);
            // 
            // m_textBoxTolerance
            // 
            this.m_textBoxTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTolerance.DecimalDigits = 22;
            this.m_textBoxTolerance.Information = "";
            this.m_textBoxTolerance.Location = new System.Drawing.Point(135, 149);
            this.m_textBoxTolerance.Name = "m_textBoxTolerance";
            this.m_textBoxTolerance.Size = new System.Drawing.Size(244, 21);
            this.m_textBoxTolerance.TabIndex = 11;
            this.m_textBoxTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTolerance.Value = 0D;
            this.m_textBoxTolerance.TextChanged += new System.EventHandler(this.m_textBoxTolerance_TextChanged);
            // 
            // m_labelTolerance
            // 
            this.m_labelTolerance.AutoSize = true;
            this.m_labelTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTolerance.Location = new System.Drawing.Point(6, 153);
            this.m_labelTolerance.Name = "m_labelTolerance";
            this.m_labelTolerance.Size = new System.Drawing.Size(65, 12);
            this.m_labelTolerance.TabIndex = 10;
            this.m_labelTolerance.Text = "Tolerance:";
            // 
            // m_labelErrInfoField
            // 
            this.m_labelErrInfoField.AutoSize = true;
            this.m_labelErrInfoField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelErrInfoField.Location = new System.Drawing.Point(6, 127);
            this.m_labelErrInfoField.Name = "m_labelErrInfoField";
            this.m_labelErrInfoField.Size = new System.Drawing.Size(83, 12);
            this.m_labelErrInfoField.TabIndex = 8;
            this.m_labelErrInfoField.Text = "ErrInfoField:";
            // 
            // m_comboBoxPointMeasureField
            // 
            this.m_comboBoxPointMeasureField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPointMeasureField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPointMeasureField.DefaultMeasureField = null;
            this.m_comboBoxPointMeasureField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPointMeasureField.FormattingEnabled = true;
            this.m_comboBoxPointMeasureField.Information = "";
            this.m_comboBoxPointMeasureField.Location = new System.Drawing.Point(135, 97);
            this.m_comboBoxPointMeasureField.Name = "m_comboBoxPointMeasureField";
            this.m_comboBoxPointMeasureField.Size = new System.Drawing.Size(244, 20);
            this.m_comboBoxPointMeasureField.SourceDataset = null;
            this.m_comboBoxPointMeasureField.TabIndex = 7;
            this.m_comboBoxPointMeasureField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPointMeasureField_SelectedIndexChanged);
            // 
            // m_textBoxRatio
            // 
            this.m_textBoxRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRatio.DecimalDigits = 22;
            this.m_textBoxRatio.Information = "";
            this.m_textBoxRatio.Location = new System.Drawing.Point(136, 42);
            this.m_textBoxRatio.Name = "m_textBoxRatio";
            this.m_textBoxRatio.RangeType = SuperMap.Desktop.RangeType.Greater;
            this.m_textBoxRatio.Size = new System.Drawing.Size(244, 21);
            this.m_textBoxRatio.TabIndex = 3;
            this.m_textBoxRatio.Text = "1";
            this.m_textBoxRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRatio.Value = 1D;
            this.m_textBoxRatio.TextChanged += new System.EventHandler(this.m_textBoxRatio_TextChanged);
            // 
            // m_labelPointMeasureField
            // 
            this.m_labelPointMeasureField.AutoSize = true;
            this.m_labelPointMeasureField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPointMeasureField.Location = new System.Drawing.Point(6, 101);
            this.m_labelPointMeasureField.Name = "m_labelPointMeasureField";
            this.m_labelPointMeasureField.Size = new System.Drawing.Size(83, 12);
            this.m_labelPointMeasureField.TabIndex = 6;
            this.m_labelPointMeasureField.Text = "MeasureField:";
            // 
            // m_checkBoxIgnoringGaps
            // 
            this.m_checkBoxIgnoringGaps.AutoSize = true;
            this.m_checkBoxIgnoringGaps.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIgnoringGaps.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.Default;
            this.m_checkBoxIgnoringGaps.InformationText = "";
            this.m_checkBoxIgnoringGaps.Location = new System.Drawing.Point(6, 67);
            this.m_checkBoxIgnoringGaps.Name = "m_checkBoxIgnoringGaps";
            this.m_checkBoxIgnoringGaps.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxIgnoringGaps.TabIndex = 4;
            this.m_checkBoxIgnoringGaps.Text = "IgnoringGaps";
            this.m_checkBoxIgnoringGaps.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxPointRouteIDField
            // 
            this.m_comboBoxPointRouteIDField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPointRouteIDField.AutoSetSelectedItem = true;
            this.m_comboBoxPointRouteIDField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPointRouteIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPointRouteIDField.FormattingEnabled = true;
            this.m_comboBoxPointRouteIDField.Information = "";
            this.m_comboBoxPointRouteIDField.Location = new System.Drawing.Point(135, 71);
            this.m_comboBoxPointRouteIDField.Name = "m_comboBoxPointRouteIDField";
            this.m_comboBoxPointRouteIDField.Size = new System.Drawing.Size(244, 20);
            this.m_comboBoxPointRouteIDField.SourceDataset = null;
            this.m_comboBoxPointRouteIDField.TabIndex = 5;
            this.m_comboBoxPointRouteIDField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPointRouteIDField_SelectedIndexChanged);
            // 
            // m_labelRatio
            // 
            this.m_labelRatio.AutoSize = true;
            this.m_labelRatio.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRatio.Location = new System.Drawing.Point(7, 46);
            this.m_labelRatio.Name = "m_labelRatio";
            this.m_labelRatio.Size = new System.Drawing.Size(41, 12);
            this.m_labelRatio.TabIndex = 2;
            this.m_labelRatio.Text = "Ratio:";
            // 
            // m_textBoxRouteDataset
            // 
            this.m_textBoxRouteDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRouteDataset.ComboboxDatasource = null;
            this.m_textBoxRouteDataset.Datasoruce = null;
            this.m_textBoxRouteDataset.Information = "";
            this.m_textBoxRouteDataset.Location = new System.Drawing.Point(135, 43);
            this.m_textBoxRouteDataset.Name = "m_textBoxRouteDataset";
            this.m_textBoxRouteDataset.Size = new System.Drawing.Size(245, 21);
            this.m_textBoxRouteDataset.TabIndex = 3;
            this.m_textBoxRouteDataset.TextChanged += new System.EventHandler(this.m_textBoxRouteDataset_TextChanged);
            // 
            // m_textBoxMeasureOffset
            // 
            this.m_textBoxMeasureOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMeasureOffset.DecimalDigits = 22;
            this.m_textBoxMeasureOffset.Information = "";
            this.m_textBoxMeasureOffset.Location = new System.Drawing.Point(137, 15);
            this.m_textBoxMeasureOffset.Name = "m_textBoxMeasureOffset";
            this.m_textBoxMeasureOffset.Size = new System.Drawing.Size(244, 21);
            this.m_textBoxMeasureOffset.TabIndex = 1;
            this.m_textBoxMeasureOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMeasureOffset.Value = 0D;
            // 
            // m_groupBoxRouteDataset
            // 
            this.m_groupBoxRouteDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxRouteDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRouteDataset.Controls.Add(this.m_textBoxRouteDataset);
            this.m_groupBoxRouteDataset.Controls.Add(this.m_labelRouteDataset);
            this.m_groupBoxRouteDataset.Controls.Add(this.m_comboBoxRouteDatasource);
            this.m_groupBoxRouteDataset.Controls.Add(this.m_labelRouteDatasource);
            this.m_groupBoxRouteDataset.Location = new System.Drawing.Point(13, 465);
            this.m_groupBoxRouteDataset.Name = "m_groupBoxRouteDataset";
            this.m_groupBoxRouteDataset.Size = new System.Drawing.Size(391, 72);
            this.m_groupBoxRouteDataset.TabIndex = 5;
            this.m_groupBoxRouteDataset.TabStop = false;
            this.m_groupBoxRouteDataset.Text = "RouteDataset";
            // 
            // m_labelRouteDataset
            // 
            this.m_labelRouteDataset.AutoSize = true;
            this.m_labelRouteDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRouteDataset.Location = new System.Drawing.Point(8, 47);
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
            this.m_comboBoxRouteDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRouteDatasource.FormattingEnabled = true;
            this.m_comboBoxRouteDatasource.IncludeReadOnly = false;
            this.m_comboBoxRouteDatasource.Location = new System.Drawing.Point(135, 15);
            this.m_comboBoxRouteDatasource.Name = "m_comboBoxRouteDatasource";
            this.m_comboBoxRouteDatasource.Size = new System.Drawing.Size(245, 22);
            this.m_comboBoxRouteDatasource.TabIndex = 1;
            this.m_comboBoxRouteDatasource.TextChanged += new System.EventHandler(this.m_comboBoxRouteDatasource_SelectedIndexChanged);
            // 
            // m_labelRouteDatasource
            // 
            this.m_labelRouteDatasource.AutoSize = true;
            this.m_labelRouteDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRouteDatasource.Location = new System.Drawing.Point(8, 20);
            this.m_labelRouteDatasource.Name = "m_labelRouteDatasource";
            this.m_labelRouteDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelRouteDatasource.TabIndex = 0;
            this.m_labelRouteDatasource.Text = "Datasource:";
            // 
            // m_errorProviderDatasetName
            // 
            this.m_errorProviderDatasetName.ContainerControl = this;
            // 
            // m_labelMeasureOffset
            // 
            this.m_labelMeasureOffset.AutoSize = true;
            this.m_labelMeasureOffset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMeasureOffset.Location = new System.Drawing.Point(8, 19);
            this.m_labelMeasureOffset.Name = "m_labelMeasureOffset";
            this.m_labelMeasureOffset.Size = new System.Drawing.Size(89, 12);
            this.m_labelMeasureOffset.TabIndex = 0;
            this.m_labelMeasureOffset.Text = "MeasureOffset:";
            // 
            // m_groupBoxOtherParameter
            // 
            this.m_groupBoxOtherParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxOtherParameter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOtherParameter.Controls.Add(this.m_checkBoxIgnoringGaps);
            this.m_groupBoxOtherParameter.Controls.Add(this.m_textBoxRatio);
            this.m_groupBoxOtherParameter.Controls.Add(this.m_labelRatio);
            this.m_groupBoxOtherParameter.Controls.Add(this.m_textBoxMeasureOffset);
            this.m_groupBoxOtherParameter.Controls.Add(this.m_labelMeasureOffset);
            this.m_groupBoxOtherParameter.Location = new System.Drawing.Point(13, 184);
            this.m_groupBoxOtherParameter.Name = "m_groupBoxOtherParameter";
            this.m_groupBoxOtherParameter.Size = new System.Drawing.Size(392, 89);
            this.m_groupBoxOtherParameter.TabIndex = 3;
            this.m_groupBoxOtherParameter.TabStop = false;
            this.m_groupBoxOtherParameter.Text = "OtherParameter";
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
            // m_comboBoxPointDatasource
            // 
            this.m_comboBoxPointDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPointDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPointDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPointDatasource.FormattingEnabled = true;
            this.m_comboBoxPointDatasource.Location = new System.Drawing.Point(135, 15);
            this.m_comboBoxPointDatasource.Name = "m_comboBoxPointDatasource";
            this.m_comboBoxPointDatasource.Size = new System.Drawing.Size(244, 22);
            this.m_comboBoxPointDatasource.TabIndex = 1;
            this.m_comboBoxPointDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPointDatasource_SelectedIndexChanged);
            // 
            // m_groupBoxPointDataset
            // 
            this.m_groupBoxPointDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPointDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPointDataset.Controls.Add(this.m_comboBoxErrInfoField);
            this.m_groupBoxPointDataset.Controls.Add(this.m_textBoxTolerance);
            this.m_groupBoxPointDataset.Controls.Add(this.m_labelTolerance);
            this.m_groupBoxPointDataset.Controls.Add(this.m_labelErrInfoField);
            this.m_groupBoxPointDataset.Controls.Add(this.m_comboBoxPointMeasureField);
            this.m_groupBoxPointDataset.Controls.Add(this.m_labelPointMeasureField);
            this.m_groupBoxPointDataset.Controls.Add(this.m_comboBoxPointRouteIDField);
            this.m_groupBoxPointDataset.Controls.Add(this.m_comboBoxPointDatasource);
            this.m_groupBoxPointDataset.Controls.Add(this.m_labelPointRouteIDField);
            this.m_groupBoxPointDataset.Controls.Add(this.m_comboBoxPointDataset);
            this.m_groupBoxPointDataset.Controls.Add(this.m_labelPointDataset);
            this.m_groupBoxPointDataset.Controls.Add(this.m_labelPointDatasource);
            this.m_groupBoxPointDataset.Location = new System.Drawing.Point(0, 0);
            this.m_groupBoxPointDataset.Name = "m_groupBoxPointDataset";
            this.m_groupBoxPointDataset.Size = new System.Drawing.Size(390, 179);
            this.m_groupBoxPointDataset.TabIndex = 0;
            this.m_groupBoxPointDataset.TabStop = false;
            this.m_groupBoxPointDataset.Text = "PointDataset";
            // 
            // m_labelPointRouteIDField
            // 
            this.m_labelPointRouteIDField.AutoSize = true;
            this.m_labelPointRouteIDField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPointRouteIDField.Location = new System.Drawing.Point(6, 75);
            this.m_labelPointRouteIDField.Name = "m_labelPointRouteIDField";
            this.m_labelPointRouteIDField.Size = new System.Drawing.Size(83, 12);
            this.m_labelPointRouteIDField.TabIndex = 4;
            this.m_labelPointRouteIDField.Text = "RouteIDField:";
            // 
            // m_comboBoxPointDataset
            // 
            this.m_comboBoxPointDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPointDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPointDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxPointDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPointDataset.FormattingEnabled = true;
            this.m_comboBoxPointDataset.Information = "";
            this.m_comboBoxPointDataset.IsFirstItemEmpty = false;
            this.m_comboBoxPointDataset.Location = new System.Drawing.Point(135, 43);
            this.m_comboBoxPointDataset.Name = "m_comboBoxPointDataset";
            this.m_comboBoxPointDataset.Size = new System.Drawing.Size(244, 22);
            this.m_comboBoxPointDataset.TabIndex = 3;
            this.m_comboBoxPointDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPointDataset_SelectedIndexChanged);
            // 
            // m_labelPointDatasource
            // 
            this.m_labelPointDatasource.AutoSize = true;
            this.m_labelPointDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPointDatasource.Location = new System.Drawing.Point(6, 20);
            this.m_labelPointDatasource.Name = "m_labelPointDatasource";
            this.m_labelPointDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelPointDatasource.TabIndex = 0;
            this.m_labelPointDatasource.Text = "Datasource:";
            // 
            // m_errorProviderFieldName
            // 
            this.m_errorProviderFieldName.ContainerControl = this;
            // 
            // m_comboBoxGererateType
            // 
            this.m_comboBoxGererateType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxGererateType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxGererateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGererateType.FormattingEnabled = true;
            this.m_comboBoxGererateType.Information = "";
            this.m_comboBoxGererateType.Location = new System.Drawing.Point(148, 4);
            this.m_comboBoxGererateType.Name = "m_comboBoxGererateType";
            this.m_comboBoxGererateType.Size = new System.Drawing.Size(244, 20);
            this.m_comboBoxGererateType.TabIndex = 1;
            this.m_comboBoxGererateType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGererateType_SelectedIndexChanged);
            // 
            // m_labelGenerateType
            // 
            this.m_labelGenerateType.AutoSize = true;
            this.m_labelGenerateType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGenerateType.Location = new System.Drawing.Point(19, 8);
            this.m_labelGenerateType.Name = "m_labelGenerateType";
            this.m_labelGenerateType.Size = new System.Drawing.Size(83, 12);
            this.m_labelGenerateType.TabIndex = 0;
            this.m_labelGenerateType.Text = "GenerateType:";
            // 
            // m_panelPointDtInfo
            // 
            this.m_panelPointDtInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelPointDtInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_panelPointDtInfo.Controls.Add(this.m_groupBoxPointDataset);
            this.m_panelPointDtInfo.Location = new System.Drawing.Point(13, 280);
            this.m_panelPointDtInfo.Name = "m_panelPointDtInfo";
            this.m_panelPointDtInfo.Size = new System.Drawing.Size(390, 179);
            this.m_panelPointDtInfo.TabIndex = 4;
            // 
            // m_errorProviderErrorInfoField
            // 
            this.m_errorProviderErrorInfoField.ContainerControl = this;
            // 
            // ControlProcessGenerateRoutes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panelPointDtInfo);
            this.Controls.Add(this.m_comboBoxGererateType);
            this.Controls.Add(this.m_labelGenerateType);
            this.Controls.Add(this.m_groupBoxLineDataset);
            this.Controls.Add(this.m_groupBoxRouteDataset);
            this.Controls.Add(this.m_groupBoxOtherParameter);
            this.Name = "ControlProcessGenerateRoutes";
            this.Size = new System.Drawing.Size(416, 547);
            this.Load += new System.EventHandler(this._FormGenerateRoutes_Load);
            this.m_groupBoxLineDataset.ResumeLayout(false);
            this.m_groupBoxLineDataset.PerformLayout();
            this.m_groupBoxRouteDataset.ResumeLayout(false);
            this.m_groupBoxRouteDataset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderDatasetName)).EndInit();
            this.m_groupBoxOtherParameter.ResumeLayout(false);
            this.m_groupBoxOtherParameter.PerformLayout();
            this.m_groupBoxPointDataset.ResumeLayout(false);
            this.m_groupBoxPointDataset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderFieldName)).EndInit();
            this.m_panelPointDtInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderErrorInfoField)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLineDataset;
        private SuperMap.Desktop.UI.UILabel m_labelEndField;
        private SuperMap.Desktop.UI.ComboBoxMeasureField m_comboBoxEndField;
        private SuperMap.Desktop.UI.ComboBoxMeasureField m_comboBoxStartField;
        private SuperMap.Desktop.UI.UILabel m_labelStartField;
        private SuperMap.Desktop.UI.ComboBoxRouteIDField m_comboBoxLineRouteField;
        private SuperMap.Desktop.UI.UILabel m_labelLineRouteIDField;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxLineDataset;
        private SuperMap.Desktop.UI.UILabel m_labelLineDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxLineDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelLineDatasource;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxErrInfoField;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelErrInfoField;
        private SuperMap.Desktop.UI.ComboBoxMeasureField m_comboBoxPointMeasureField;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRatio;
        private SuperMap.Desktop.UI.UILabel m_labelPointMeasureField;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIgnoringGaps;
        private SuperMap.Desktop.UI.ComboBoxRouteIDField m_comboBoxPointRouteIDField;
        private SuperMap.Desktop.UI.UILabel m_labelRatio;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxRouteDataset;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMeasureOffset;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRouteDataset;
        private SuperMap.Desktop.UI.UILabel m_labelRouteDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxRouteDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelRouteDatasource;
        private System.Windows.Forms.ErrorProvider m_errorProviderDatasetName;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOtherParameter;
        private SuperMap.Desktop.UI.UILabel m_labelMeasureOffset;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPointDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxPointDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelPointRouteIDField;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxPointDataset;
        private SuperMap.Desktop.UI.UILabel m_labelPointDataset;
        private SuperMap.Desktop.UI.UILabel m_labelPointDatasource;
        private System.Windows.Forms.ErrorProvider m_errorProviderFieldName;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxGererateType;
        private SuperMap.Desktop.UI.UILabel m_labelGenerateType;
        private SuperMap.Desktop.UI.UIPanel m_panelPointDtInfo;
        private System.Windows.Forms.ErrorProvider m_errorProviderErrorInfoField;
    }
}
