namespace SuperMap.Desktop
{
    public partial class _FormTrafficModelBuilder
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView m_dataGridViewWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnWeightNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnWeightField;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnWeightName;
        private SuperMap.Desktop.UI.UILabel m_labelLineName;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxLineName;
        private SuperMap.Desktop.UI.UILabel m_labelLineAlias;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxLineAlias;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFareStep;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFirstTime;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxLineType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxInterval;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSpeed;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxLastTime;
        private SuperMap.Desktop.UI.UILabel m_labelFareStep;
        private SuperMap.Desktop.UI.UILabel m_labelFirstTime;
        private SuperMap.Desktop.UI.UILabel m_labelLineType;
        private SuperMap.Desktop.UI.UILabel m_labelInterval;
        private SuperMap.Desktop.UI.UILabel m_labelSpeed;
        private SuperMap.Desktop.UI.UILabel m_labelLastTime;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxProperties;
        private SuperMap.Desktop.UI.UITextBox m_textBoxDataset;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxWalkingTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelWalkingTolerance;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSnapTolerance;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMergeTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelMergeTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelSnapTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UITabControl m_tabControl;
        private SuperMap.Desktop.UI.UITabPage m_tabPageLine;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxStartFareRange;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxStartFare;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFareType;
        private SuperMap.Desktop.UI.UILabel m_labelStartFareRange;
        private SuperMap.Desktop.UI.UILabel m_labelStartFare;
        private SuperMap.Desktop.UI.UILabel m_labelFareType;
        private SuperMap.Desktop.UI.UIButton m_buttonRemove;
        private SuperMap.Desktop.UI.UIButton m_buttonAdd;
        private SuperMap.Desktop.UI.UITabPage m_tabPageStop;
        private SuperMap.Desktop.UI.UILabel m_labelStopName;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxStopName;
        private SuperMap.Desktop.UI.UILabel m_labelStopAlias;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxStopAlias;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonInvert;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
        private System.Windows.Forms.DataGridView m_dataGridViewDataset;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDatasetNumber;
        private System.Windows.Forms.DataGridViewImageColumn m_columnDatasetType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDatasource;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDataset;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoCloseAfterBuild;
        private SuperMap.Desktop.UI.UIButton m_buttonOk;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;

        #region 自定义变量
        private System.Collections.Generic.Dictionary<System.Windows.Forms.DataGridViewRow, SuperMap.Data.DatasetVector> m_datasets; //数据集行与数据集的对应关系
        private int m_pointCount; //点数据集个数
        private System.Collections.Generic.List<string> m_sameNameField; //选中数据集共同的字段名集合
        private bool isAdd; //判断是否正在添加数据集
        private SuperMap.Data.Datasource m_curDatasource; //记录的当前数据源对象
        #endregion
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != components))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormTrafficModelBuilder));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dataGridViewWeight = new System.Windows.Forms.DataGridView();
            this.m_columnWeightNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnWeightField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnWeightName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_labelLineName = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLineName = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelLineAlias = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLineAlias = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelFareStep = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFirstTime = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLineType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelInterval = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSpeed = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLastTime = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFareStep = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxFirstTime = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxLineType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxInterval = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxSpeed = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxLastTime = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxProperties = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxWalkingTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelWalkingTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSnapTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMergeTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMergeTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSnapTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_tabControl = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageLine = new SuperMap.Desktop.UI.UITabPage();
            this.m_comboBoxStartFareRange = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxStartFare = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxFareType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelStartFareRange = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStartFare = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFareType = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonRemove = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonAdd = new SuperMap.Desktop.UI.UIButton();
            this.m_tabPageStop = new SuperMap.Desktop.UI.UITabPage();
            this.m_labelStopName = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxStopName = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelStopAlias = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxStopAlias = new SuperMap.Desktop.UI.UIComboBox();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip();
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonInvert = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.m_dataGridViewDataset = new System.Windows.Forms.DataGridView();
            this.m_columnDatasetNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDatasetType = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_columnDatasource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDataset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_checkBoxAutoCloseAfterBuild = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewWeight)).BeginInit();
            this.m_groupBoxProperties.SuspendLayout();
            this.m_tabControl.SuspendLayout();
            this.m_tabPageLine.SuspendLayout();
            this.m_tabPageStop.SuspendLayout();
            this.m_toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dataGridViewWeight
            // 
            this.m_dataGridViewWeight.AllowUserToAddRows = false;
            this.m_dataGridViewWeight.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewWeight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewWeight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnWeightNumber,
            this.m_columnWeightField,
            this.m_columnWeightName});
            this.m_dataGridViewWeight.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dataGridViewWeight.Location = new System.Drawing.Point(6, 6);
            this.m_dataGridViewWeight.Name = "m_dataGridViewWeight";
            this.m_dataGridViewWeight.RowHeadersVisible = false;
            this.m_dataGridViewWeight.RowTemplate.Height = 20;
            this.m_dataGridViewWeight.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewWeight.Size = new System.Drawing.Size(410, 90);
            this.m_dataGridViewWeight.TabIndex = 0;
            this.m_dataGridViewWeight.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewWeight_CellValueChanged);
            this.m_dataGridViewWeight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewWeight_MouseClick);
            this.m_dataGridViewWeight.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewWeight_CurrentCellDirtyStateChanged);
            this.m_dataGridViewWeight.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.m_dataGridViewWeight_RowsRemoved);
            this.m_dataGridViewWeight.SelectionChanged += new System.EventHandler(this.m_dataGridViewWeight_SelectionChanged);
            // 
            // m_columnWeightNumber
            // 
            this.m_columnWeightNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnWeightNumber.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnWeightNumber.HeaderText = "Number";
            this.m_columnWeightNumber.Name = "m_columnWeightNumber";
            this.m_columnWeightNumber.ReadOnly = true;
            this.m_columnWeightNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnWeightNumber.Width = 47;
            // 
            // m_columnWeightField
            // 
            this.m_columnWeightField.HeaderText = "WeightField";
            this.m_columnWeightField.Name = "m_columnWeightField";
            this.m_columnWeightField.ReadOnly = true;
            this.m_columnWeightField.Width = 180;
            // 
            // m_columnWeightName
            // 
            this.m_columnWeightName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnWeightName.HeaderText = "WeightName";
            this.m_columnWeightName.Name = "m_columnWeightName";
            // 
            // m_labelLineName
            // 
            this.m_labelLineName.AutoSize = true;
            this.m_labelLineName.Location = new System.Drawing.Point(6, 105);
            this.m_labelLineName.Name = "m_labelLineName";
            this.m_labelLineName.Size = new System.Drawing.Size(35, 12);
            this.m_labelLineName.TabIndex = 3;
            this.m_labelLineName.Text = "Name:";
            // 
            // m_comboBoxLineName
            // 
            this.m_comboBoxLineName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLineName.FormattingEnabled = true;
            this.m_comboBoxLineName.Location = new System.Drawing.Point(99, 102);
            this.m_comboBoxLineName.Name = "m_comboBoxLineName";
            this.m_comboBoxLineName.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxLineName.TabIndex = 4;
            this.m_comboBoxLineName.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLineName_SelectedIndexChanged);
            // 
            // m_labelLineAlias
            // 
            this.m_labelLineAlias.AutoSize = true;
            this.m_labelLineAlias.Location = new System.Drawing.Point(262, 105);
            this.m_labelLineAlias.Name = "m_labelLineAlias";
            this.m_labelLineAlias.Size = new System.Drawing.Size(41, 12);
            this.m_labelLineAlias.TabIndex = 5;
            this.m_labelLineAlias.Text = "Alias:";
            // 
            // m_comboBoxLineAlias
            // 
            this.m_comboBoxLineAlias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLineAlias.FormattingEnabled = true;
            this.m_comboBoxLineAlias.Location = new System.Drawing.Point(356, 102);
            this.m_comboBoxLineAlias.Name = "m_comboBoxLineAlias";
            this.m_comboBoxLineAlias.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxLineAlias.TabIndex = 6;
            this.m_comboBoxLineAlias.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLineAlias_SelectedIndexChanged);
            // 
            // m_labelFareStep
            // 
            this.m_labelFareStep.AutoSize = true;
            this.m_labelFareStep.Location = new System.Drawing.Point(262, 209);
            this.m_labelFareStep.Name = "m_labelFareStep";
            this.m_labelFareStep.Size = new System.Drawing.Size(59, 12);
            this.m_labelFareStep.TabIndex = 21;
            this.m_labelFareStep.Text = "FareStep:";
            // 
            // m_labelFirstTime
            // 
            this.m_labelFirstTime.AutoSize = true;
            this.m_labelFirstTime.Location = new System.Drawing.Point(6, 183);
            this.m_labelFirstTime.Name = "m_labelFirstTime";
            this.m_labelFirstTime.Size = new System.Drawing.Size(65, 12);
            this.m_labelFirstTime.TabIndex = 15;
            this.m_labelFirstTime.Text = "FirstTime:";
            // 
            // m_labelLineType
            // 
            this.m_labelLineType.AutoSize = true;
            this.m_labelLineType.Location = new System.Drawing.Point(6, 157);
            this.m_labelLineType.Name = "m_labelLineType";
            this.m_labelLineType.Size = new System.Drawing.Size(59, 12);
            this.m_labelLineType.TabIndex = 11;
            this.m_labelLineType.Text = "LineType:";
            // 
            // m_labelInterval
            // 
            this.m_labelInterval.AutoSize = true;
            this.m_labelInterval.Location = new System.Drawing.Point(6, 209);
            this.m_labelInterval.Name = "m_labelInterval";
            this.m_labelInterval.Size = new System.Drawing.Size(59, 12);
            this.m_labelInterval.TabIndex = 19;
            this.m_labelInterval.Text = "Interval:";
            // 
            // m_labelSpeed
            // 
            this.m_labelSpeed.AutoSize = true;
            this.m_labelSpeed.Location = new System.Drawing.Point(6, 131);
            this.m_labelSpeed.Name = "m_labelSpeed";
            this.m_labelSpeed.Size = new System.Drawing.Size(41, 12);
            this.m_labelSpeed.TabIndex = 7;
            this.m_labelSpeed.Text = "Speed:";
            // 
            // m_labelLastTime
            // 
            this.m_labelLastTime.AutoSize = true;
            this.m_labelLastTime.Location = new System.Drawing.Point(6, 235);
            this.m_labelLastTime.Name = "m_labelLastTime";
            this.m_labelLastTime.Size = new System.Drawing.Size(59, 12);
            this.m_labelLastTime.TabIndex = 23;
            this.m_labelLastTime.Text = "LastTime:";
            // 
            // m_comboBoxFareStep
            // 
            this.m_comboBoxFareStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFareStep.FormattingEnabled = true;
            this.m_comboBoxFareStep.Location = new System.Drawing.Point(356, 206);
            this.m_comboBoxFareStep.Name = "m_comboBoxFareStep";
            this.m_comboBoxFareStep.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxFareStep.TabIndex = 22;
            this.m_comboBoxFareStep.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFareStep_SelectedIndexChanged);
            // 
            // m_comboBoxFirstTime
            // 
            this.m_comboBoxFirstTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFirstTime.FormattingEnabled = true;
            this.m_comboBoxFirstTime.Location = new System.Drawing.Point(99, 180);
            this.m_comboBoxFirstTime.Name = "m_comboBoxFirstTime";
            this.m_comboBoxFirstTime.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxFirstTime.TabIndex = 16;
            this.m_comboBoxFirstTime.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFirstTime_SelectedIndexChanged);
            // 
            // m_comboBoxLineType
            // 
            this.m_comboBoxLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLineType.FormattingEnabled = true;
            this.m_comboBoxLineType.Location = new System.Drawing.Point(99, 154);
            this.m_comboBoxLineType.Name = "m_comboBoxLineType";
            this.m_comboBoxLineType.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxLineType.TabIndex = 12;
            this.m_comboBoxLineType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLineType_SelectedIndexChanged);
            // 
            // m_comboBoxInterval
            // 
            this.m_comboBoxInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxInterval.FormattingEnabled = true;
            this.m_comboBoxInterval.Location = new System.Drawing.Point(99, 206);
            this.m_comboBoxInterval.Name = "m_comboBoxInterval";
            this.m_comboBoxInterval.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxInterval.TabIndex = 20;
            this.m_comboBoxInterval.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxInterval_SelectedIndexChanged);
            // 
            // m_comboBoxSpeed
            // 
            this.m_comboBoxSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSpeed.FormattingEnabled = true;
            this.m_comboBoxSpeed.Location = new System.Drawing.Point(99, 128);
            this.m_comboBoxSpeed.Name = "m_comboBoxSpeed";
            this.m_comboBoxSpeed.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxSpeed.TabIndex = 8;
            this.m_comboBoxSpeed.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSpeed_SelectedIndexChanged);
            // 
            // m_comboBoxLastTime
            // 
            this.m_comboBoxLastTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLastTime.FormattingEnabled = true;
            this.m_comboBoxLastTime.Location = new System.Drawing.Point(99, 232);
            this.m_comboBoxLastTime.Name = "m_comboBoxLastTime";
            this.m_comboBoxLastTime.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxLastTime.TabIndex = 24;
            this.m_comboBoxLastTime.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLastTime_SelectedIndexChanged);
            // 
            // m_groupBoxProperties
            // 
            this.m_groupBoxProperties.Controls.Add(this.m_textBoxDataset);
            this.m_groupBoxProperties.Controls.Add(this.m_textBoxWalkingTolerance);
            this.m_groupBoxProperties.Controls.Add(this.m_labelWalkingTolerance);
            this.m_groupBoxProperties.Controls.Add(this.m_textBoxSnapTolerance);
            this.m_groupBoxProperties.Controls.Add(this.m_textBoxMergeTolerance);
            this.m_groupBoxProperties.Controls.Add(this.m_labelMergeTolerance);
            this.m_groupBoxProperties.Controls.Add(this.m_labelSnapTolerance);
            this.m_groupBoxProperties.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxProperties.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxProperties.Controls.Add(this.m_labelDataset);
            this.m_groupBoxProperties.Location = new System.Drawing.Point(12, 458);
            this.m_groupBoxProperties.Name = "m_groupBoxProperties";
            this.m_groupBoxProperties.Size = new System.Drawing.Size(520, 101);
            this.m_groupBoxProperties.TabIndex = 3;
            this.m_groupBoxProperties.TabStop = false;
            this.m_groupBoxProperties.Text = "Properties";
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Location = new System.Drawing.Point(360, 45);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxDataset.TabIndex = 9;
            this.m_textBoxDataset.TextChanged += new System.EventHandler(this.m_textBoxDataset_TextChanged);
            // 
            // m_textBoxWalkingTolerance
            // 
            this.m_textBoxWalkingTolerance.Value = 0D;
            this.m_textBoxWalkingTolerance.Location = new System.Drawing.Point(103, 74);
            this.m_textBoxWalkingTolerance.Name = "m_textBoxWalkingTolerance";
            this.m_textBoxWalkingTolerance.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxWalkingTolerance.TabIndex = 5;
            this.m_textBoxWalkingTolerance.Text = "0";
            // 
            // m_labelWalkingTolerance
            // 
            this.m_labelWalkingTolerance.AutoSize = true;
            this.m_labelWalkingTolerance.Location = new System.Drawing.Point(10, 78);
            this.m_labelWalkingTolerance.Name = "m_labelWalkingTolerance";
            this.m_labelWalkingTolerance.Size = new System.Drawing.Size(89, 12);
            this.m_labelWalkingTolerance.TabIndex = 4;
            this.m_labelWalkingTolerance.Text = "WalkTolerance:";
            // 
            // m_textBoxSnapTolerance
            // 
            this.m_textBoxSnapTolerance.Value = 0D;
            this.m_textBoxSnapTolerance.Location = new System.Drawing.Point(103, 47);
            this.m_textBoxSnapTolerance.Name = "m_textBoxSnapTolerance";
            this.m_textBoxSnapTolerance.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxSnapTolerance.TabIndex = 3;
            this.m_textBoxSnapTolerance.Text = "0";
            // 
            // m_textBoxMergeTolerance
            // 
            this.m_textBoxMergeTolerance.Value = 0D;
            this.m_textBoxMergeTolerance.Location = new System.Drawing.Point(103, 20);
            this.m_textBoxMergeTolerance.Name = "m_textBoxMergeTolerance";
            this.m_textBoxMergeTolerance.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxMergeTolerance.TabIndex = 1;
            this.m_textBoxMergeTolerance.Text = "0";
            // 
            // m_labelMergeTolerance
            // 
            this.m_labelMergeTolerance.AutoSize = true;
            this.m_labelMergeTolerance.Location = new System.Drawing.Point(10, 24);
            this.m_labelMergeTolerance.Name = "m_labelMergeTolerance";
            this.m_labelMergeTolerance.Size = new System.Drawing.Size(95, 12);
            this.m_labelMergeTolerance.TabIndex = 0;
            this.m_labelMergeTolerance.Text = "MergeTolerance:";
            // 
            // m_labelSnapTolerance
            // 
            this.m_labelSnapTolerance.AutoSize = true;
            this.m_labelSnapTolerance.Location = new System.Drawing.Point(10, 51);
            this.m_labelSnapTolerance.Name = "m_labelSnapTolerance";
            this.m_labelSnapTolerance.Size = new System.Drawing.Size(89, 12);
            this.m_labelSnapTolerance.TabIndex = 2;
            this.m_labelSnapTolerance.Text = "SnapTolerance:";
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(266, 22);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 6;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(360, 19);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxDatasource.TabIndex = 7;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(266, 48);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 8;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_tabControl
            // 
            this.m_tabControl.Controls.Add(this.m_tabPageLine);
            this.m_tabControl.Controls.Add(this.m_tabPageStop);
            this.m_tabControl.Location = new System.Drawing.Point(12, 168);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new System.Drawing.Size(520, 284);
            this.m_tabControl.TabIndex = 2;
            // 
            // m_tabPageLine
            // 
            this.m_tabPageLine.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabPageLine.Controls.Add(this.m_comboBoxStartFareRange);
            this.m_tabPageLine.Controls.Add(this.m_comboBoxStartFare);
            this.m_tabPageLine.Controls.Add(this.m_comboBoxFareType);
            this.m_tabPageLine.Controls.Add(this.m_labelStartFareRange);
            this.m_tabPageLine.Controls.Add(this.m_labelStartFare);
            this.m_tabPageLine.Controls.Add(this.m_labelFareType);
            this.m_tabPageLine.Controls.Add(this.m_buttonRemove);
            this.m_tabPageLine.Controls.Add(this.m_buttonAdd);
            this.m_tabPageLine.Controls.Add(this.m_comboBoxLastTime);
            this.m_tabPageLine.Controls.Add(this.m_dataGridViewWeight);
            this.m_tabPageLine.Controls.Add(this.m_comboBoxSpeed);
            this.m_tabPageLine.Controls.Add(this.m_labelLineName);
            this.m_tabPageLine.Controls.Add(this.m_comboBoxLineName);
            this.m_tabPageLine.Controls.Add(this.m_comboBoxInterval);
            this.m_tabPageLine.Controls.Add(this.m_labelLineAlias);
            this.m_tabPageLine.Controls.Add(this.m_comboBoxLineType);
            this.m_tabPageLine.Controls.Add(this.m_comboBoxLineAlias);
            this.m_tabPageLine.Controls.Add(this.m_comboBoxFirstTime);
            this.m_tabPageLine.Controls.Add(this.m_labelFareStep);
            this.m_tabPageLine.Controls.Add(this.m_comboBoxFareStep);
            this.m_tabPageLine.Controls.Add(this.m_labelFirstTime);
            this.m_tabPageLine.Controls.Add(this.m_labelLastTime);
            this.m_tabPageLine.Controls.Add(this.m_labelLineType);
            this.m_tabPageLine.Controls.Add(this.m_labelSpeed);
            this.m_tabPageLine.Controls.Add(this.m_labelInterval);
            this.m_tabPageLine.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageLine.Name = "m_tabPageLine";
            this.m_tabPageLine.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageLine.Size = new System.Drawing.Size(512, 258);
            this.m_tabPageLine.TabIndex = 0;
            this.m_tabPageLine.Text = "TransferLine";
            // 
            // m_comboBoxStartFareRange
            // 
            this.m_comboBoxStartFareRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStartFareRange.FormattingEnabled = true;
            this.m_comboBoxStartFareRange.Location = new System.Drawing.Point(356, 180);
            this.m_comboBoxStartFareRange.Name = "m_comboBoxStartFareRange";
            this.m_comboBoxStartFareRange.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxStartFareRange.TabIndex = 18;
            this.m_comboBoxStartFareRange.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStartFareRange_SelectedIndexChanged);
            // 
            // m_comboBoxStartFare
            // 
            this.m_comboBoxStartFare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStartFare.FormattingEnabled = true;
            this.m_comboBoxStartFare.Location = new System.Drawing.Point(356, 154);
            this.m_comboBoxStartFare.Name = "m_comboBoxStartFare";
            this.m_comboBoxStartFare.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxStartFare.TabIndex = 14;
            this.m_comboBoxStartFare.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStartFare_SelectedIndexChanged);
            // 
            // m_comboBoxFareType
            // 
            this.m_comboBoxFareType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFareType.FormattingEnabled = true;
            this.m_comboBoxFareType.Location = new System.Drawing.Point(356, 128);
            this.m_comboBoxFareType.Name = "m_comboBoxFareType";
            this.m_comboBoxFareType.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxFareType.TabIndex = 10;
            this.m_comboBoxFareType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFareType_SelectedIndexChanged);
            // 
            // m_labelStartFareRange
            // 
            this.m_labelStartFareRange.AutoSize = true;
            this.m_labelStartFareRange.Location = new System.Drawing.Point(262, 183);
            this.m_labelStartFareRange.Name = "m_labelStartFareRange";
            this.m_labelStartFareRange.Size = new System.Drawing.Size(95, 12);
            this.m_labelStartFareRange.TabIndex = 17;
            this.m_labelStartFareRange.Text = "StartFareRange:";
            // 
            // m_labelStartFare
            // 
            this.m_labelStartFare.AutoSize = true;
            this.m_labelStartFare.Location = new System.Drawing.Point(262, 157);
            this.m_labelStartFare.Name = "m_labelStartFare";
            this.m_labelStartFare.Size = new System.Drawing.Size(65, 12);
            this.m_labelStartFare.TabIndex = 13;
            this.m_labelStartFare.Text = "StartFare:";
            // 
            // m_labelFareType
            // 
            this.m_labelFareType.AutoSize = true;
            this.m_labelFareType.Location = new System.Drawing.Point(262, 131);
            this.m_labelFareType.Name = "m_labelFareType";
            this.m_labelFareType.Size = new System.Drawing.Size(59, 12);
            this.m_labelFareType.TabIndex = 9;
            this.m_labelFareType.Text = "FareType:";
            // 
            // m_buttonRemove
            // 
            this.m_buttonRemove.Location = new System.Drawing.Point(422, 59);
            this.m_buttonRemove.Name = "m_buttonRemove";
            this.m_buttonRemove.Size = new System.Drawing.Size(84, 23);
            this.m_buttonRemove.TabIndex = 2;
            this.m_buttonRemove.Text = "Remove";
            this.m_buttonRemove.UseVisualStyleBackColor = true;
            this.m_buttonRemove.Click += new System.EventHandler(this.m_buttonRemove_Click);
            // 
            // m_buttonAdd
            // 
            this.m_buttonAdd.Location = new System.Drawing.Point(422, 30);
            this.m_buttonAdd.Name = "m_buttonAdd";
            this.m_buttonAdd.Size = new System.Drawing.Size(84, 23);
            this.m_buttonAdd.TabIndex = 1;
            this.m_buttonAdd.Text = "Add";
            this.m_buttonAdd.UseVisualStyleBackColor = true;
            this.m_buttonAdd.Click += new System.EventHandler(this.m_buttonAdd_Click);
            // 
            // m_tabPageStop
            // 
            this.m_tabPageStop.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabPageStop.Controls.Add(this.m_labelStopName);
            this.m_tabPageStop.Controls.Add(this.m_comboBoxStopName);
            this.m_tabPageStop.Controls.Add(this.m_labelStopAlias);
            this.m_tabPageStop.Controls.Add(this.m_comboBoxStopAlias);
            this.m_tabPageStop.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageStop.Name = "m_tabPageStop";
            this.m_tabPageStop.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageStop.Size = new System.Drawing.Size(512, 258);
            this.m_tabPageStop.TabIndex = 1;
            this.m_tabPageStop.Text = "TransferStop";
            // 
            // m_labelStopName
            // 
            this.m_labelStopName.AutoSize = true;
            this.m_labelStopName.Location = new System.Drawing.Point(6, 39);
            this.m_labelStopName.Name = "m_labelStopName";
            this.m_labelStopName.Size = new System.Drawing.Size(35, 12);
            this.m_labelStopName.TabIndex = 2;
            this.m_labelStopName.Text = "Name:";
            // 
            // m_comboBoxStopName
            // 
            this.m_comboBoxStopName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStopName.FormattingEnabled = true;
            this.m_comboBoxStopName.Location = new System.Drawing.Point(64, 36);
            this.m_comboBoxStopName.Name = "m_comboBoxStopName";
            this.m_comboBoxStopName.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxStopName.TabIndex = 3;
            this.m_comboBoxStopName.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStopName_SelectedIndexChanged);
            // 
            // m_labelStopAlias
            // 
            this.m_labelStopAlias.AutoSize = true;
            this.m_labelStopAlias.Location = new System.Drawing.Point(6, 13);
            this.m_labelStopAlias.Name = "m_labelStopAlias";
            this.m_labelStopAlias.Size = new System.Drawing.Size(41, 12);
            this.m_labelStopAlias.TabIndex = 0;
            this.m_labelStopAlias.Text = "Alias:";
            // 
            // m_comboBoxStopAlias
            // 
            this.m_comboBoxStopAlias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStopAlias.FormattingEnabled = true;
            this.m_comboBoxStopAlias.Location = new System.Drawing.Point(64, 10);
            this.m_comboBoxStopAlias.Name = "m_comboBoxStopAlias";
            this.m_comboBoxStopAlias.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxStopAlias.TabIndex = 1;
            this.m_comboBoxStopAlias.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStopAlias_SelectedIndexChanged);
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonInvert,
            this.m_toolStripButtonRemove});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(544, 31);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "toolStrip2";
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdd.Text = "Add";
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonInvert
            // 
            this.m_toolStripButtonInvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonInvert.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonInvert.Image")));
            this.m_toolStripButtonInvert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonInvert.Name = "m_toolStripButtonInvert";
            this.m_toolStripButtonInvert.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonInvert.Text = "Invert";
            this.m_toolStripButtonInvert.Click += new System.EventHandler(this.m_toolStripButtonInvert_Click);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRemove.Text = "Remove";
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // m_dataGridViewDataset
            // 
            this.m_dataGridViewDataset.AllowUserToAddRows = false;
            this.m_dataGridViewDataset.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDataset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDataset.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDatasetNumber,
            this.m_columnDatasetType,
            this.m_columnDatasource,
            this.m_columnDataset});
            this.m_dataGridViewDataset.Location = new System.Drawing.Point(12, 34);
            this.m_dataGridViewDataset.Name = "m_dataGridViewDataset";
            this.m_dataGridViewDataset.ReadOnly = true;
            this.m_dataGridViewDataset.RowHeadersVisible = false;
            this.m_dataGridViewDataset.RowTemplate.Height = 20;
            this.m_dataGridViewDataset.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewDataset.Size = new System.Drawing.Size(520, 128);
            this.m_dataGridViewDataset.TabIndex = 1;
            this.m_dataGridViewDataset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewDataset_MouseClick);
            this.m_dataGridViewDataset.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dataGridViewDataset_RowsAdded);
            this.m_dataGridViewDataset.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.m_dataGridViewDataset_RowsRemoved);
            this.m_dataGridViewDataset.SelectionChanged += new System.EventHandler(this.m_dataGridViewDataset_SelectionChanged);
            // 
            // m_columnDatasetNumber
            // 
            this.m_columnDatasetNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnDatasetNumber.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_columnDatasetNumber.HeaderText = "Number";
            this.m_columnDatasetNumber.Name = "m_columnDatasetNumber";
            this.m_columnDatasetNumber.ReadOnly = true;
            this.m_columnDatasetNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnDatasetNumber.Width = 47;
            // 
            // m_columnDatasetType
            // 
            this.m_columnDatasetType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.m_columnDatasetType.HeaderText = "Type";
            this.m_columnDatasetType.Name = "m_columnDatasetType";
            this.m_columnDatasetType.ReadOnly = true;
            this.m_columnDatasetType.Width = 35;
            // 
            // m_columnDatasource
            // 
            this.m_columnDatasource.HeaderText = "Datasource";
            this.m_columnDatasource.Name = "m_columnDatasource";
            this.m_columnDatasource.ReadOnly = true;
            this.m_columnDatasource.Width = 200;
            // 
            // m_columnDataset
            // 
            this.m_columnDataset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDataset.HeaderText = "Dataset";
            this.m_columnDataset.Name = "m_columnDataset";
            this.m_columnDataset.ReadOnly = true;
            // 
            // m_checkBoxAutoCloseAfterBuild
            // 
            this.m_checkBoxAutoCloseAfterBuild.AutoSize = true;
            this.m_checkBoxAutoCloseAfterBuild.Checked = true;
            this.m_checkBoxAutoCloseAfterBuild.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAutoCloseAfterBuild.Location = new System.Drawing.Point(12, 569);
            this.m_checkBoxAutoCloseAfterBuild.Name = "m_checkBoxAutoCloseAfterBuild";
            this.m_checkBoxAutoCloseAfterBuild.Size = new System.Drawing.Size(138, 16);
            this.m_checkBoxAutoCloseAfterBuild.TabIndex = 4;
            this.m_checkBoxAutoCloseAfterBuild.Text = "AutoCloseAfterBuild";
            this.m_checkBoxAutoCloseAfterBuild.UseVisualStyleBackColor = true;
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(376, 565);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 5;
            this.m_buttonOk.Text = "Ok";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Location = new System.Drawing.Point(457, 565);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormTrafficModelBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 593);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_checkBoxAutoCloseAfterBuild);
            this.Controls.Add(this.m_tabControl);
            this.Controls.Add(this.m_dataGridViewDataset);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_groupBoxProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTrafficModelBuilder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BuildTrafficTransferModel ";
            this.Load += new System.EventHandler(this._FormTrafficModelBuilder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewWeight)).EndInit();
            this.m_groupBoxProperties.ResumeLayout(false);
            this.m_groupBoxProperties.PerformLayout();
            this.m_tabControl.ResumeLayout(false);
            this.m_tabPageLine.ResumeLayout(false);
            this.m_tabPageLine.PerformLayout();
            this.m_tabPageStop.ResumeLayout(false);
            this.m_tabPageStop.PerformLayout();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
