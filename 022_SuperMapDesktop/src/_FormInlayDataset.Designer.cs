namespace SuperMap.Desktop
{
    partial class _FormInlayDataset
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

        private void InitializeComponent()
        {
            this.m_labelDatasetType = new System.Windows.Forms.Label();
            this.m_comboBoxDatasetType = new System.Windows.Forms.ComboBox();
            this.m_buttonAdd = new System.Windows.Forms.Button();
            this.m_buttonDelete = new System.Windows.Forms.Button();
            this.m_buttonSelectAll = new System.Windows.Forms.Button();
            this.m_buttonSelectReverse = new System.Windows.Forms.Button();
            this.m_buttonUp = new System.Windows.Forms.Button();
            this.m_buttonDown = new System.Windows.Forms.Button();
            this.m_buttonTop = new System.Windows.Forms.Button();
            this.m_buttonBottom = new System.Windows.Forms.Button();
            this.m_groupBoxResultDataset = new System.Windows.Forms.GroupBox();
            this.m_checkBoxCreatePhyramid = new System.Windows.Forms.CheckBox();
            this.m_textBoxDataset = new System.Windows.Forms.TextBox();
            this.m_labelDataset = new System.Windows.Forms.Label();
            this.m_labelEncodeType = new System.Windows.Forms.Label();
            this.m_labelDatasource = new System.Windows.Forms.Label();
            this.m_comboBoxEncodeType = new System.Windows.Forms.ComboBox();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxparameter = new System.Windows.Forms.GroupBox();
            this.m_buttonBackColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_checkBoxIgnoreBackColor = new System.Windows.Forms.CheckBox();
            this.m_textBoxTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelTolerance = new System.Windows.Forms.Label();
            this.m_textBoxNoneValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelNoneValue = new System.Windows.Forms.Label();
            this.m_labelSolveModeOfOverlap = new System.Windows.Forms.Label();
            this.m_labelDIPType = new System.Windows.Forms.Label();
            this.m_comboBoxSolveModeOfOverlap = new System.Windows.Forms.ComboBox();
            this.m_comboBoxDIPType = new System.Windows.Forms.ComboBox();
            this.m_groupBoxEnvironment = new System.Windows.Forms.GroupBox();
            this.m_labelHeight = new System.Windows.Forms.Label();
            this.m_textBoxWidth = new System.Windows.Forms.TextBox();
            this.m_textBoxHeight = new System.Windows.Forms.TextBox();
            this.m_textBoxMaxY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMaxX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelWidth = new System.Windows.Forms.Label();
            this.m_labelMinY = new System.Windows.Forms.Label();
            this.m_textBoxResolution = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMinY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMinX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMaxY = new System.Windows.Forms.Label();
            this.m_labelRange = new System.Windows.Forms.Label();
            this.m_labelResolution = new System.Windows.Forms.Label();
            this.m_comboBoxRange = new System.Windows.Forms.ComboBox();
            this.m_labelMinX = new System.Windows.Forms.Label();
            this.m_labelMaxX = new System.Windows.Forms.Label();
            this.m_buttonOk = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_dataGridViewDataset = new System.Windows.Forms.DataGridView();
            this.m_clmNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmDatasource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmDataset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_groupBoxResultDataset.SuspendLayout();
            this.m_groupBoxparameter.SuspendLayout();
            this.m_groupBoxEnvironment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelDatasetType
            // 
            this.m_labelDatasetType.AutoSize = true;
            this.m_labelDatasetType.Location = new System.Drawing.Point(12, 9);
            this.m_labelDatasetType.Name = "m_labelDatasetType";
            this.m_labelDatasetType.Size = new System.Drawing.Size(179, 12);
            this.m_labelDatasetType.TabIndex = 0;
            this.m_labelDatasetType.Text = "参与栅格数据镶嵌的数据集类型:";
            // 
            // m_comboBoxDatasetType
            // 
            this.m_comboBoxDatasetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetType.FormattingEnabled = true;
            this.m_comboBoxDatasetType.Location = new System.Drawing.Point(232, 6);
            this.m_comboBoxDatasetType.Name = "m_comboBoxDatasetType";
            this.m_comboBoxDatasetType.Size = new System.Drawing.Size(170, 20);
            this.m_comboBoxDatasetType.TabIndex = 1;
            this.m_comboBoxDatasetType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasetType_SelectedIndexChanged);
            // 
            // m_buttonAdd
            // 
            this.m_buttonAdd.Location = new System.Drawing.Point(408, 4);
            this.m_buttonAdd.Name = "m_buttonAdd";
            this.m_buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.m_buttonAdd.TabIndex = 2;
            this.m_buttonAdd.Text = "添加";
            this.m_buttonAdd.UseVisualStyleBackColor = true;
            this.m_buttonAdd.Click += new System.EventHandler(this.m_buttonAdd_Click);
            // 
            // m_buttonDelete
            // 
            this.m_buttonDelete.Location = new System.Drawing.Point(408, 32);
            this.m_buttonDelete.Name = "m_buttonDelete";
            this.m_buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.m_buttonDelete.TabIndex = 4;
            this.m_buttonDelete.Text = "删除";
            this.m_buttonDelete.UseVisualStyleBackColor = true;
            this.m_buttonDelete.Click += new System.EventHandler(this.m_buttonDelete_Click);
            // 
            // m_buttonSelectAll
            // 
            this.m_buttonSelectAll.Location = new System.Drawing.Point(408, 61);
            this.m_buttonSelectAll.Name = "m_buttonSelectAll";
            this.m_buttonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSelectAll.TabIndex = 5;
            this.m_buttonSelectAll.Text = "全选";
            this.m_buttonSelectAll.UseVisualStyleBackColor = true;
            this.m_buttonSelectAll.Click += new System.EventHandler(this.m_buttonSelectAll_Click);
            // 
            // m_buttonSelectReverse
            // 
            this.m_buttonSelectReverse.Location = new System.Drawing.Point(408, 90);
            this.m_buttonSelectReverse.Name = "m_buttonSelectReverse";
            this.m_buttonSelectReverse.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSelectReverse.TabIndex = 6;
            this.m_buttonSelectReverse.Text = "反选";
            this.m_buttonSelectReverse.UseVisualStyleBackColor = true;
            this.m_buttonSelectReverse.Click += new System.EventHandler(this.m_buttonSelectReverse_Click);
            // 
            // m_buttonUp
            // 
            this.m_buttonUp.Location = new System.Drawing.Point(408, 119);
            this.m_buttonUp.Name = "m_buttonUp";
            this.m_buttonUp.Size = new System.Drawing.Size(75, 23);
            this.m_buttonUp.TabIndex = 7;
            this.m_buttonUp.Text = "上移";
            this.m_buttonUp.UseVisualStyleBackColor = true;
            this.m_buttonUp.Click += new System.EventHandler(this.m_buttonUp_Click);
            // 
            // m_buttonDown
            // 
            this.m_buttonDown.Location = new System.Drawing.Point(408, 148);
            this.m_buttonDown.Name = "m_buttonDown";
            this.m_buttonDown.Size = new System.Drawing.Size(75, 23);
            this.m_buttonDown.TabIndex = 8;
            this.m_buttonDown.Text = "下移";
            this.m_buttonDown.UseVisualStyleBackColor = true;
            this.m_buttonDown.Click += new System.EventHandler(this.m_buttonDown_Click);
            // 
            // m_buttonTop
            // 
            this.m_buttonTop.Location = new System.Drawing.Point(408, 177);
            this.m_buttonTop.Name = "m_buttonTop";
            this.m_buttonTop.Size = new System.Drawing.Size(75, 23);
            this.m_buttonTop.TabIndex = 9;
            this.m_buttonTop.Text = "置顶";
            this.m_buttonTop.UseVisualStyleBackColor = true;
            this.m_buttonTop.Click += new System.EventHandler(this.m_buttonTop_Click);
            // 
            // m_buttonBottom
            // 
            this.m_buttonBottom.Location = new System.Drawing.Point(408, 206);
            this.m_buttonBottom.Name = "m_buttonBottom";
            this.m_buttonBottom.Size = new System.Drawing.Size(75, 23);
            this.m_buttonBottom.TabIndex = 10;
            this.m_buttonBottom.Text = "置底";
            this.m_buttonBottom.UseVisualStyleBackColor = true;
            this.m_buttonBottom.Click += new System.EventHandler(this.m_buttonBottom_Click);
            // 
            // m_groupBoxResultDataset
            // 
            this.m_groupBoxResultDataset.Controls.Add(this.m_checkBoxCreatePhyramid);
            this.m_groupBoxResultDataset.Controls.Add(this.m_textBoxDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelEncodeType);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxResultDataset.Controls.Add(this.m_comboBoxEncodeType);
            this.m_groupBoxResultDataset.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxResultDataset.Location = new System.Drawing.Point(14, 235);
            this.m_groupBoxResultDataset.Name = "m_groupBoxResultDataset";
            this.m_groupBoxResultDataset.Size = new System.Drawing.Size(251, 118);
            this.m_groupBoxResultDataset.TabIndex = 11;
            this.m_groupBoxResultDataset.TabStop = false;
            this.m_groupBoxResultDataset.Text = "结果数据";
            // 
            // m_checkBoxCreatePhyramid
            // 
            this.m_checkBoxCreatePhyramid.AutoSize = true;
            this.m_checkBoxCreatePhyramid.Location = new System.Drawing.Point(8, 97);
            this.m_checkBoxCreatePhyramid.Name = "m_checkBoxCreatePhyramid";
            this.m_checkBoxCreatePhyramid.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxCreatePhyramid.TabIndex = 6;
            this.m_checkBoxCreatePhyramid.Text = "创建影像金字塔";
            this.m_checkBoxCreatePhyramid.UseVisualStyleBackColor = true;
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Location = new System.Drawing.Point(124, 67);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxDataset.TabIndex = 5;
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 71);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelDataset.TabIndex = 4;
            this.m_labelDataset.Text = "数据集:";
            // 
            // m_labelEncodeType
            // 
            this.m_labelEncodeType.AutoSize = true;
            this.m_labelEncodeType.Location = new System.Drawing.Point(6, 44);
            this.m_labelEncodeType.Name = "m_labelEncodeType";
            this.m_labelEncodeType.Size = new System.Drawing.Size(59, 12);
            this.m_labelEncodeType.TabIndex = 2;
            this.m_labelEncodeType.Text = "编码方式:";
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 18);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "数据源:";
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEncodeType.FormattingEnabled = true;
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(124, 41);
            this.m_comboBoxEncodeType.Name = "m_comboBoxEncodeType";
            this.m_comboBoxEncodeType.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxEncodeType.TabIndex = 3;
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(124, 15);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.SelectedDatasource = null;
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(121, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_groupBoxparameter
            // 
            this.m_groupBoxparameter.Controls.Add(this.m_buttonBackColor);
            this.m_groupBoxparameter.Controls.Add(this.m_checkBoxIgnoreBackColor);
            this.m_groupBoxparameter.Controls.Add(this.m_textBoxTolerance);
            this.m_groupBoxparameter.Controls.Add(this.m_labelTolerance);
            this.m_groupBoxparameter.Controls.Add(this.m_textBoxNoneValue);
            this.m_groupBoxparameter.Controls.Add(this.m_labelNoneValue);
            this.m_groupBoxparameter.Controls.Add(this.m_labelSolveModeOfOverlap);
            this.m_groupBoxparameter.Controls.Add(this.m_labelDIPType);
            this.m_groupBoxparameter.Controls.Add(this.m_comboBoxSolveModeOfOverlap);
            this.m_groupBoxparameter.Controls.Add(this.m_comboBoxDIPType);
            this.m_groupBoxparameter.Location = new System.Drawing.Point(14, 359);
            this.m_groupBoxparameter.Name = "m_groupBoxparameter";
            this.m_groupBoxparameter.Size = new System.Drawing.Size(251, 152);
            this.m_groupBoxparameter.TabIndex = 13;
            this.m_groupBoxparameter.TabStop = false;
            this.m_groupBoxparameter.Text = "参数设置";
            // 
            // m_buttonBackColor
            // 
            this.m_buttonBackColor.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonBackColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonBackColor.Location = new System.Drawing.Point(124, 66);
            this.m_buttonBackColor.Name = "m_buttonBackColor";
            this.m_buttonBackColor.Size = new System.Drawing.Size(121, 21);
            this.m_buttonBackColor.TabIndex = 5;
            this.m_buttonBackColor.UseVisualStyleBackColor = true;
            this.m_buttonBackColor.Click += new System.EventHandler(this.m_buttonBackColor_Click);
            // 
            // m_checkBoxIgnoreBackColor
            // 
            this.m_checkBoxIgnoreBackColor.AutoSize = true;
            this.m_checkBoxIgnoreBackColor.Location = new System.Drawing.Point(8, 69);
            this.m_checkBoxIgnoreBackColor.Name = "m_checkBoxIgnoreBackColor";
            this.m_checkBoxIgnoreBackColor.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxIgnoreBackColor.TabIndex = 4;
            this.m_checkBoxIgnoreBackColor.Text = "忽略背景色:";
            this.m_checkBoxIgnoreBackColor.UseVisualStyleBackColor = true;
            this.m_checkBoxIgnoreBackColor.CheckedChanged += new System.EventHandler(this.m_checkBoxIgnoreBackColor_CheckedChanged);
            // 
            // m_textBoxTolerance
            // 
            this.m_textBoxTolerance.Value = 0;
            this.m_textBoxTolerance.Location = new System.Drawing.Point(124, 120);
            this.m_textBoxTolerance.Name = "m_textBoxTolerance";
            this.m_textBoxTolerance.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxTolerance.TabIndex = 9;
            this.m_textBoxTolerance.Text = "0";
            // 
            // m_labelTolerance
            // 
            this.m_labelTolerance.AutoSize = true;
            this.m_labelTolerance.Location = new System.Drawing.Point(6, 123);
            this.m_labelTolerance.Name = "m_labelTolerance";
            this.m_labelTolerance.Size = new System.Drawing.Size(35, 12);
            this.m_labelTolerance.TabIndex = 8;
            this.m_labelTolerance.Text = "容限:";
            // 
            // m_textBoxNoneValue
            // 
            this.m_textBoxNoneValue.Value = 0;
            this.m_textBoxNoneValue.Location = new System.Drawing.Point(124, 93);
            this.m_textBoxNoneValue.Name = "m_textBoxNoneValue";
            this.m_textBoxNoneValue.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxNoneValue.TabIndex = 7;
            this.m_textBoxNoneValue.Text = "0";
            // 
            // m_labelNoneValue
            // 
            this.m_labelNoneValue.AutoSize = true;
            this.m_labelNoneValue.Location = new System.Drawing.Point(6, 96);
            this.m_labelNoneValue.Name = "m_labelNoneValue";
            this.m_labelNoneValue.Size = new System.Drawing.Size(59, 12);
            this.m_labelNoneValue.TabIndex = 6;
            this.m_labelNoneValue.Text = "无值数据:";
            // 
            // m_labelSolveModeOfOverlap
            // 
            this.m_labelSolveModeOfOverlap.AutoSize = true;
            this.m_labelSolveModeOfOverlap.Location = new System.Drawing.Point(6, 17);
            this.m_labelSolveModeOfOverlap.Name = "m_labelSolveModeOfOverlap";
            this.m_labelSolveModeOfOverlap.Size = new System.Drawing.Size(83, 12);
            this.m_labelSolveModeOfOverlap.TabIndex = 0;
            this.m_labelSolveModeOfOverlap.Text = "重叠区域处理:";
            // 
            // m_labelDIPType
            // 
            this.m_labelDIPType.AutoSize = true;
            this.m_labelDIPType.Location = new System.Drawing.Point(6, 43);
            this.m_labelDIPType.Name = "m_labelDIPType";
            this.m_labelDIPType.Size = new System.Drawing.Size(59, 12);
            this.m_labelDIPType.TabIndex = 2;
            this.m_labelDIPType.Text = "像素类型:";
            // 
            // m_comboBoxSolveModeOfOverlap
            // 
            this.m_comboBoxSolveModeOfOverlap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSolveModeOfOverlap.FormattingEnabled = true;
            this.m_comboBoxSolveModeOfOverlap.Location = new System.Drawing.Point(124, 14);
            this.m_comboBoxSolveModeOfOverlap.Name = "m_comboBoxSolveModeOfOverlap";
            this.m_comboBoxSolveModeOfOverlap.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxSolveModeOfOverlap.TabIndex = 1;
            // 
            // m_comboBoxDIPType
            // 
            this.m_comboBoxDIPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDIPType.FormattingEnabled = true;
            this.m_comboBoxDIPType.Location = new System.Drawing.Point(124, 40);
            this.m_comboBoxDIPType.Name = "m_comboBoxDIPType";
            this.m_comboBoxDIPType.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxDIPType.TabIndex = 3;
            // 
            // m_groupBoxEnvironment
            // 
            this.m_groupBoxEnvironment.Controls.Add(this.m_labelHeight);
            this.m_groupBoxEnvironment.Controls.Add(this.m_textBoxWidth);
            this.m_groupBoxEnvironment.Controls.Add(this.m_textBoxHeight);
            this.m_groupBoxEnvironment.Controls.Add(this.m_textBoxMaxY);
            this.m_groupBoxEnvironment.Controls.Add(this.m_textBoxMaxX);
            this.m_groupBoxEnvironment.Controls.Add(this.m_labelWidth);
            this.m_groupBoxEnvironment.Controls.Add(this.m_labelMinY);
            this.m_groupBoxEnvironment.Controls.Add(this.m_textBoxResolution);
            this.m_groupBoxEnvironment.Controls.Add(this.m_textBoxMinY);
            this.m_groupBoxEnvironment.Controls.Add(this.m_textBoxMinX);
            this.m_groupBoxEnvironment.Controls.Add(this.m_labelMaxY);
            this.m_groupBoxEnvironment.Controls.Add(this.m_labelRange);
            this.m_groupBoxEnvironment.Controls.Add(this.m_labelResolution);
            this.m_groupBoxEnvironment.Controls.Add(this.m_comboBoxRange);
            this.m_groupBoxEnvironment.Controls.Add(this.m_labelMinX);
            this.m_groupBoxEnvironment.Controls.Add(this.m_labelMaxX);
            this.m_groupBoxEnvironment.Location = new System.Drawing.Point(271, 235);
            this.m_groupBoxEnvironment.Name = "m_groupBoxEnvironment";
            this.m_groupBoxEnvironment.Size = new System.Drawing.Size(214, 235);
            this.m_groupBoxEnvironment.TabIndex = 12;
            this.m_groupBoxEnvironment.TabStop = false;
            this.m_groupBoxEnvironment.Text = "环境设置";
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.Location = new System.Drawing.Point(6, 179);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(35, 12);
            this.m_labelHeight.TabIndex = 12;
            this.m_labelHeight.Text = "行数:";
            // 
            // m_textBoxWidth
            // 
            this.m_textBoxWidth.Location = new System.Drawing.Point(87, 203);
            this.m_textBoxWidth.Name = "m_textBoxWidth";
            this.m_textBoxWidth.ReadOnly = true;
            this.m_textBoxWidth.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxWidth.TabIndex = 15;
            // 
            // m_textBoxHeight
            // 
            this.m_textBoxHeight.Location = new System.Drawing.Point(87, 176);
            this.m_textBoxHeight.Name = "m_textBoxHeight";
            this.m_textBoxHeight.ReadOnly = true;
            this.m_textBoxHeight.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxHeight.TabIndex = 13;
            // 
            // m_textBoxMaxY
            // 
            this.m_textBoxMaxY.Value = 0;
            this.m_textBoxMaxY.Location = new System.Drawing.Point(87, 122);
            this.m_textBoxMaxY.Name = "m_textBoxMaxY";
            this.m_textBoxMaxY.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxMaxY.TabIndex = 9;
            this.m_textBoxMaxY.Text = "0";
            this.m_textBoxMaxY.TextChanged += new System.EventHandler(this.m_textBoxMaxY_TextChanged);
            // 
            // m_textBoxMaxX
            // 
            this.m_textBoxMaxX.Value = 0;
            this.m_textBoxMaxX.Location = new System.Drawing.Point(87, 68);
            this.m_textBoxMaxX.Name = "m_textBoxMaxX";
            this.m_textBoxMaxX.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxMaxX.TabIndex = 5;
            this.m_textBoxMaxX.Text = "0";
            this.m_textBoxMaxX.TextChanged += new System.EventHandler(this.m_textBoxMaxX_TextChanged);
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.Location = new System.Drawing.Point(6, 206);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(35, 12);
            this.m_labelWidth.TabIndex = 14;
            this.m_labelWidth.Text = "列数:";
            // 
            // m_labelMinY
            // 
            this.m_labelMinY.AutoSize = true;
            this.m_labelMinY.Location = new System.Drawing.Point(6, 98);
            this.m_labelMinY.Name = "m_labelMinY";
            this.m_labelMinY.Size = new System.Drawing.Size(53, 12);
            this.m_labelMinY.TabIndex = 6;
            this.m_labelMinY.Text = "最小Y值:";
            // 
            // m_textBoxResolution
            // 
            this.m_textBoxResolution.Value = 0;
            this.m_textBoxResolution.Location = new System.Drawing.Point(87, 149);
            this.m_textBoxResolution.Name = "m_textBoxResolution";
            this.m_textBoxResolution.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxResolution.TabIndex = 11;
            this.m_textBoxResolution.Text = "0";
            this.m_textBoxResolution.TextChanged += new System.EventHandler(this.m_textBoxResolution_TextChanged);
            // 
            // m_textBoxMinY
            // 
            this.m_textBoxMinY.Value = 0;
            this.m_textBoxMinY.Location = new System.Drawing.Point(87, 95);
            this.m_textBoxMinY.Name = "m_textBoxMinY";
            this.m_textBoxMinY.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxMinY.TabIndex = 7;
            this.m_textBoxMinY.Text = "0";
            this.m_textBoxMinY.TextChanged += new System.EventHandler(this.m_textBoxMinY_TextChanged);
            // 
            // m_textBoxMinX
            // 
            this.m_textBoxMinX.Value = 0;
            this.m_textBoxMinX.Location = new System.Drawing.Point(87, 41);
            this.m_textBoxMinX.Name = "m_textBoxMinX";
            this.m_textBoxMinX.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxMinX.TabIndex = 3;
            this.m_textBoxMinX.Text = "0";
            this.m_textBoxMinX.TextChanged += new System.EventHandler(this.m_textBoxMinX_TextChanged);
            // 
            // m_labelMaxY
            // 
            this.m_labelMaxY.AutoSize = true;
            this.m_labelMaxY.Location = new System.Drawing.Point(6, 125);
            this.m_labelMaxY.Name = "m_labelMaxY";
            this.m_labelMaxY.Size = new System.Drawing.Size(53, 12);
            this.m_labelMaxY.TabIndex = 8;
            this.m_labelMaxY.Text = "最大Y值:";
            // 
            // m_labelRange
            // 
            this.m_labelRange.AutoSize = true;
            this.m_labelRange.Location = new System.Drawing.Point(6, 18);
            this.m_labelRange.Name = "m_labelRange";
            this.m_labelRange.Size = new System.Drawing.Size(35, 12);
            this.m_labelRange.TabIndex = 0;
            this.m_labelRange.Text = "范围:";
            // 
            // m_labelResolution
            // 
            this.m_labelResolution.AutoSize = true;
            this.m_labelResolution.Location = new System.Drawing.Point(6, 152);
            this.m_labelResolution.Name = "m_labelResolution";
            this.m_labelResolution.Size = new System.Drawing.Size(47, 12);
            this.m_labelResolution.TabIndex = 10;
            this.m_labelResolution.Text = "分辨率:";
            // 
            // m_comboBoxRange
            // 
            this.m_comboBoxRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRange.FormattingEnabled = true;
            this.m_comboBoxRange.Location = new System.Drawing.Point(87, 15);
            this.m_comboBoxRange.Name = "m_comboBoxRange";
            this.m_comboBoxRange.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxRange.TabIndex = 1;
            this.m_comboBoxRange.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRange_SelectedIndexChanged);
            // 
            // m_labelMinX
            // 
            this.m_labelMinX.AutoSize = true;
            this.m_labelMinX.Location = new System.Drawing.Point(6, 44);
            this.m_labelMinX.Name = "m_labelMinX";
            this.m_labelMinX.Size = new System.Drawing.Size(53, 12);
            this.m_labelMinX.TabIndex = 2;
            this.m_labelMinX.Text = "最小X值:";
            // 
            // m_labelMaxX
            // 
            this.m_labelMaxX.AutoSize = true;
            this.m_labelMaxX.Location = new System.Drawing.Point(6, 71);
            this.m_labelMaxX.Name = "m_labelMaxX";
            this.m_labelMaxX.Size = new System.Drawing.Size(53, 12);
            this.m_labelMaxX.TabIndex = 4;
            this.m_labelMaxX.Text = "最大X值:";
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(329, 521);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 14;
            this.m_buttonOk.Text = "确定";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(410, 521);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 15;
            this.m_buttonCancel.Text = "取消";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_dataGridViewDataset
            // 
            this.m_dataGridViewDataset.AllowUserToAddRows = false;
            this.m_dataGridViewDataset.AllowUserToDeleteRows = false;
            this.m_dataGridViewDataset.AllowUserToResizeRows = false;
            this.m_dataGridViewDataset.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDataset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDataset.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_clmNumber,
            this.m_clmDatasource,
            this.m_clmDataset});
            this.m_dataGridViewDataset.Location = new System.Drawing.Point(14, 32);
            this.m_dataGridViewDataset.Name = "m_dataGridViewDataset";
            this.m_dataGridViewDataset.ReadOnly = true;
            this.m_dataGridViewDataset.RowHeadersVisible = false;
            this.m_dataGridViewDataset.RowTemplate.Height = 23;
            this.m_dataGridViewDataset.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewDataset.Size = new System.Drawing.Size(390, 197);
            this.m_dataGridViewDataset.TabIndex = 10;
            this.m_dataGridViewDataset.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewDataset_MouseDoubleClick);
            this.m_dataGridViewDataset.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dataGridViewDataset_RowsAdded);
            this.m_dataGridViewDataset.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.m_dataGridViewDataset_RowsRemoved);
            this.m_dataGridViewDataset.SelectionChanged += new System.EventHandler(this.m_dataGridViewDataset_SelectionChanged);
            // 
            // m_clmNumber
            // 
            this.m_clmNumber.HeaderText = "序号";
            this.m_clmNumber.Name = "m_clmNumber";
            this.m_clmNumber.ReadOnly = true;
            this.m_clmNumber.Width = 55;
            // 
            // m_clmDatasource
            // 
            this.m_clmDatasource.HeaderText = "数据源名称";
            this.m_clmDatasource.Name = "m_clmDatasource";
            this.m_clmDatasource.ReadOnly = true;
            this.m_clmDatasource.Width = 170;
            // 
            // m_clmDataset
            // 
            this.m_clmDataset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_clmDataset.HeaderText = "数据集名称";
            this.m_clmDataset.Name = "m_clmDataset";
            this.m_clmDataset.ReadOnly = true;
            // 
            // _FormInlayDataset
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(497, 559);
            this.Controls.Add(this.m_dataGridViewDataset);
            this.Controls.Add(this.m_groupBoxparameter);
            this.Controls.Add(this.m_groupBoxEnvironment);
            this.Controls.Add(this.m_groupBoxResultDataset);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonBottom);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_buttonTop);
            this.Controls.Add(this.m_buttonDown);
            this.Controls.Add(this.m_buttonUp);
            this.Controls.Add(this.m_buttonSelectReverse);
            this.Controls.Add(this.m_buttonSelectAll);
            this.Controls.Add(this.m_buttonDelete);
            this.Controls.Add(this.m_buttonAdd);
            this.Controls.Add(this.m_comboBoxDatasetType);
            this.Controls.Add(this.m_labelDatasetType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormInlayDataset";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "栅格数据集镶嵌";
            this.m_groupBoxResultDataset.ResumeLayout(false);
            this.m_groupBoxResultDataset.PerformLayout();
            this.m_groupBoxparameter.ResumeLayout(false);
            this.m_groupBoxparameter.PerformLayout();
            this.m_groupBoxEnvironment.ResumeLayout(false);
            this.m_groupBoxEnvironment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label m_labelDatasetType;
        private System.Windows.Forms.ComboBox m_comboBoxDatasetType;
        private System.Windows.Forms.Button m_buttonAdd;
        private System.Windows.Forms.Button m_buttonDelete;
        private System.Windows.Forms.Button m_buttonSelectAll;
        private System.Windows.Forms.Button m_buttonSelectReverse;
        private System.Windows.Forms.Button m_buttonUp;
        private System.Windows.Forms.Button m_buttonDown;
        private System.Windows.Forms.Button m_buttonTop;
        private System.Windows.Forms.Button m_buttonBottom;
        private System.Windows.Forms.GroupBox m_groupBoxResultDataset;
        private System.Windows.Forms.GroupBox m_groupBoxparameter;
        private System.Windows.Forms.GroupBox m_groupBoxEnvironment;
        private System.Windows.Forms.Button m_buttonOk;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelDataset;
        private System.Windows.Forms.Label m_labelEncodeType;
        private System.Windows.Forms.Label m_labelDatasource;
        private System.Windows.Forms.CheckBox m_checkBoxCreatePhyramid;
        private System.Windows.Forms.TextBox m_textBoxDataset;
        private System.Windows.Forms.ComboBox m_comboBoxEncodeType;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private System.Windows.Forms.CheckBox m_checkBoxIgnoreBackColor;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTolerance;
        private System.Windows.Forms.Label m_labelTolerance;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNoneValue;
        private System.Windows.Forms.Label m_labelNoneValue;
        private System.Windows.Forms.Label m_labelSolveModeOfOverlap;
        private System.Windows.Forms.Label m_labelDIPType;
        private System.Windows.Forms.ComboBox m_comboBoxSolveModeOfOverlap;
        private System.Windows.Forms.ComboBox m_comboBoxDIPType;
        private System.Windows.Forms.Label m_labelHeight;
        private System.Windows.Forms.TextBox m_textBoxWidth;
        private System.Windows.Forms.TextBox m_textBoxHeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxX;
        private System.Windows.Forms.Label m_labelWidth;
        private System.Windows.Forms.Label m_labelMinY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxResolution;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMinY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMinX;
        private System.Windows.Forms.Label m_labelMaxY;
        private System.Windows.Forms.Label m_labelRange;
        private System.Windows.Forms.Label m_labelResolution;
        private System.Windows.Forms.ComboBox m_comboBoxRange;
        private System.Windows.Forms.Label m_labelMinX;
        private System.Windows.Forms.Label m_labelMaxX;
        private SuperMap.Desktop.UI.ColorButton m_buttonBackColor;
        private System.Windows.Forms.DataGridView m_dataGridViewDataset;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmDatasource;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmDataset;
    }
}
