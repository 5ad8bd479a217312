namespace SuperMap.Desktop
{
    public partial class _FormBatchTransformation
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSetParameter;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSetResampleParameter;
        private System.Windows.Forms.DataGridView m_dataGridViewDataset;
        private SuperMap.Desktop.UI.UITextBox m_textBoxTransforMode;
        private SuperMap.Desktop.UI.UILabel m_labelTransforMode;
        private SuperMap.Desktop.UI.UILabel m_labelConfigFile;
        private SuperMap.Desktop.UI.UILabel m_labelCellSize;
        private SuperMap.Desktop.UI.UIButton m_buttonOk;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoCloseDialog;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonImportConfigFile;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxUnifySetting;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxResave;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxResampleMode;
        private SuperMap.Desktop.UI.UILabel m_labelResampleMode;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxCellSize;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxResample;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResaveDatasource;
        private System.Windows.Forms.DataGridViewImageColumn m_ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnTargetDataset;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnTargetDatasource;
        private SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn m_ColumnNeedResave;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnResaveDatasource;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnResaveDataset;
        private SuperMap.Desktop.UI.UIToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonInvert;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
        private System.Windows.Forms.ImageList m_datasourceImageList;
        /// <summary>
        /// 正在使用的工作空间
        /// </summary>
        private SuperMap.Data.Workspace m_workspace;
        /// <summary>
        /// 错误信息提示类
        /// </summary>
        private System.Windows.Forms.ErrorProvider m_errorProvider;
        /// <summary>
        /// 数据配准类
        /// </summary>
        private SuperMap.Data.Transformation m_transformation;

        #region 重构 2011.11.21
        /// <summary>
        /// DataGridView 列索引
        /// </summary>
        private int m_columnIndexType;
        private int m_columnIndexTargetDatasource;
        private int m_columnIndexTargetDataset;
        private int m_columnIndexNeedResave;
        private int m_columnIndexResaveDatasource;
        private int m_columnIndexResaveDataset;

        #endregion

        /// <summary>
        /// 当前配置文件所在路径
        /// </summary>
        private string m_prePath;
        // 所有选中数据集
        private SuperMap.Data.Dataset[] m_datasets;
        // 另存数据集
        private SuperMap.Data.Datasource m_resaveDatasource;

        // 进度条
        private SuperMap.Desktop.UI._FormProgressBar m_formProgress;

        // ColumnResaveDatasource 的原始 Color
        private System.Drawing.Color m_columnBackColor;
        private System.Drawing.Color m_columnForeColor;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormBatchTransformation));
            this.m_groupBoxSetParameter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxWithButtonImportConfigFile = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_textBoxTransforMode = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelTransforMode = new SuperMap.Desktop.UI.UILabel();
            this.m_labelConfigFile = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSetResampleParameter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxCellSize = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_comboBoxResampleMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelResampleMode = new SuperMap.Desktop.UI.UILabel();
            this.m_labelCellSize = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxResample = new SuperMap.Desktop.UI.UICheckBox();
            this.m_dataGridViewDataset = new System.Windows.Forms.DataGridView();
            this.m_ColumnType = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_ColumnTargetDataset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnTargetDatasource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnNeedResave = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_ColumnResaveDatasource = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_ColumnResaveDataset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxAutoCloseDialog = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxUnifySetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxResaveDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_checkBoxResave = new SuperMap.Desktop.UI.UICheckBox();
            this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonInvert = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.m_groupBoxSetParameter.SuspendLayout();
            this.m_groupBoxSetResampleParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).BeginInit();
            this.m_groupBoxUnifySetting.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSetParameter
            // 
            this.m_groupBoxSetParameter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetParameter.Controls.Add(this.m_textBoxWithButtonImportConfigFile);
            this.m_groupBoxSetParameter.Controls.Add(this.m_textBoxTransforMode);
            this.m_groupBoxSetParameter.Controls.Add(this.m_labelTransforMode);
            this.m_groupBoxSetParameter.Controls.Add(this.m_labelConfigFile);
            this.m_groupBoxSetParameter.Location = new System.Drawing.Point(12, 229);
            this.m_groupBoxSetParameter.Name = "m_groupBoxSetParameter";
            this.m_groupBoxSetParameter.Size = new System.Drawing.Size(276, 74);
            this.m_groupBoxSetParameter.TabIndex = 1;
            this.m_groupBoxSetParameter.TabStop = false;
            this.m_groupBoxSetParameter.Text = "setParameter";
            // 
            // m_textBoxWithButtonImportConfigFile
            // 
            this.m_textBoxWithButtonImportConfigFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonImportConfigFile.Description = global::SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_Suffix;
            this.m_textBoxWithButtonImportConfigFile.FileDialogType = SuperMap.Desktop.UI.FileDialogType.OpenFileDialog;
            this.m_textBoxWithButtonImportConfigFile.Filter = global::SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_Suffix;
            this.m_textBoxWithButtonImportConfigFile.InitialDirectory = null;
            this.m_textBoxWithButtonImportConfigFile.Location = new System.Drawing.Point(121, 20);
            this.m_textBoxWithButtonImportConfigFile.MultiSelect = false;
            this.m_textBoxWithButtonImportConfigFile.Name = "m_textBoxWithButtonImportConfigFile";
            this.m_textBoxWithButtonImportConfigFile.Size = new System.Drawing.Size(149, 21);
            this.m_textBoxWithButtonImportConfigFile.TabIndex = 0;
            // 
            // m_textBoxTransforMode
            // 
            this.m_textBoxTransforMode.Enabled = false;
            this.m_textBoxTransforMode.Location = new System.Drawing.Point(120, 46);
            this.m_textBoxTransforMode.Name = "m_textBoxTransforMode";
            this.m_textBoxTransforMode.Size = new System.Drawing.Size(149, 21);
            this.m_textBoxTransforMode.TabIndex = 1;
            // 
            // m_labelTransforMode
            // 
            this.m_labelTransforMode.AutoSize = true;
            this.m_labelTransforMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTransforMode.Location = new System.Drawing.Point(6, 49);
            this.m_labelTransforMode.Name = "m_labelTransforMode";
            this.m_labelTransforMode.Size = new System.Drawing.Size(167, 12);
            this.m_labelTransforMode.TabIndex = 1;
            this.m_labelTransforMode.Text = "TransforModeNoneDefinition:";
            // 
            // m_labelConfigFile
            // 
            this.m_labelConfigFile.AutoSize = true;
            this.m_labelConfigFile.BackColor = System.Drawing.Color.Transparent;
            this.m_labelConfigFile.Location = new System.Drawing.Point(7, 23);
            this.m_labelConfigFile.Name = "m_labelConfigFile";
            this.m_labelConfigFile.Size = new System.Drawing.Size(71, 12);
            this.m_labelConfigFile.TabIndex = 0;
            this.m_labelConfigFile.Text = "ConfigFile:";
            // 
            // m_groupBoxSetResampleParameter
            // 
            this.m_groupBoxSetResampleParameter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetResampleParameter.Controls.Add(this.m_textBoxCellSize);
            this.m_groupBoxSetResampleParameter.Controls.Add(this.m_comboBoxResampleMode);
            this.m_groupBoxSetResampleParameter.Controls.Add(this.m_labelResampleMode);
            this.m_groupBoxSetResampleParameter.Controls.Add(this.m_labelCellSize);
            this.m_groupBoxSetResampleParameter.Location = new System.Drawing.Point(295, 229);
            this.m_groupBoxSetResampleParameter.Name = "m_groupBoxSetResampleParameter";
            this.m_groupBoxSetResampleParameter.Size = new System.Drawing.Size(277, 74);
            this.m_groupBoxSetResampleParameter.TabIndex = 2;
            this.m_groupBoxSetResampleParameter.TabStop = false;
            // 
            // m_textBoxCellSize
            // 
            this.m_textBoxCellSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxCellSize.Value = 0D;
            this.m_textBoxCellSize.Location = new System.Drawing.Point(122, 46);
            this.m_textBoxCellSize.Name = "m_textBoxCellSize";
            this.m_textBoxCellSize.NeedLimitDecimalDigits = false;
            this.m_textBoxCellSize.ShowErrorTip = true;
            this.m_textBoxCellSize.Size = new System.Drawing.Size(149, 21);
            this.m_textBoxCellSize.TabIndex = 2;
            this.m_textBoxCellSize.Text = "";
            this.m_textBoxCellSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_comboBoxResampleMode
            // 
            this.m_comboBoxResampleMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResampleMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResampleMode.FormattingEnabled = true;
            this.m_comboBoxResampleMode.Location = new System.Drawing.Point(122, 20);
            this.m_comboBoxResampleMode.Name = "m_comboBoxResampleMode";
            this.m_comboBoxResampleMode.Size = new System.Drawing.Size(149, 20);
            this.m_comboBoxResampleMode.TabIndex = 1;
            // 
            // m_labelResampleMode
            // 
            this.m_labelResampleMode.AutoSize = true;
            this.m_labelResampleMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResampleMode.Location = new System.Drawing.Point(7, 23);
            this.m_labelResampleMode.Name = "m_labelResampleMode";
            this.m_labelResampleMode.Size = new System.Drawing.Size(77, 12);
            this.m_labelResampleMode.TabIndex = 3;
            this.m_labelResampleMode.Text = "ResampleMode";
            // 
            // m_labelCellSize
            // 
            this.m_labelCellSize.AutoSize = true;
            this.m_labelCellSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCellSize.Location = new System.Drawing.Point(7, 49);
            this.m_labelCellSize.Name = "m_labelCellSize";
            this.m_labelCellSize.Size = new System.Drawing.Size(59, 12);
            this.m_labelCellSize.TabIndex = 4;
            this.m_labelCellSize.Text = "CellSize:";
            // 
            // m_checkBoxResample
            // 
            this.m_checkBoxResample.AutoSize = true;
            this.m_checkBoxResample.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxResample.Location = new System.Drawing.Point(304, 229);
            this.m_checkBoxResample.Name = "m_checkBoxResample";
            this.m_checkBoxResample.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxResample.TabIndex = 0;
            this.m_checkBoxResample.Text = "Resample";
            this.m_checkBoxResample.UseVisualStyleBackColor = true;
            // 
            // m_dataGridViewDataset
            // 
            this.m_dataGridViewDataset.AllowUserToAddRows = false;
            this.m_dataGridViewDataset.AllowUserToDeleteRows = false;
            this.m_dataGridViewDataset.AllowUserToResizeRows = false;
            this.m_dataGridViewDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewDataset.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDataset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewDataset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDataset.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnType,
            this.m_ColumnTargetDataset,
            this.m_ColumnTargetDatasource,
            this.m_ColumnNeedResave,
            this.m_ColumnResaveDatasource,
            this.m_ColumnResaveDataset});
            this.m_dataGridViewDataset.Location = new System.Drawing.Point(12, 35);
            this.m_dataGridViewDataset.Name = "m_dataGridViewDataset";
            this.m_dataGridViewDataset.RowHeadersVisible = false;
            this.m_dataGridViewDataset.RowTemplate.Height = 23;
            this.m_dataGridViewDataset.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewDataset.Size = new System.Drawing.Size(560, 188);
            this.m_dataGridViewDataset.TabIndex = 0;
            this.m_dataGridViewDataset.SelectionChanged += new System.EventHandler(this.m_dataGridViewDataset_SelectionChanged);
            this.m_dataGridViewDataset.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewDataset_MouseDoubleClick);
            // 
            // m_ColumnType
            // 
            this.m_ColumnType.FillWeight = 101.5228F;
            this.m_ColumnType.HeaderText = "Type";
            this.m_ColumnType.Name = "m_ColumnType";
            this.m_ColumnType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_ColumnType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_ColumnType.Visible = false;
            this.m_ColumnType.Width = 60;
            // 
            // m_ColumnTargetDataset
            // 
            this.m_ColumnTargetDataset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnTargetDataset.FillWeight = 18.3951F;
            this.m_ColumnTargetDataset.HeaderText = "TargetDataset";
            this.m_ColumnTargetDataset.Name = "m_ColumnTargetDataset";
            this.m_ColumnTargetDataset.ReadOnly = true;
            this.m_ColumnTargetDataset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_ColumnTargetDatasource
            // 
            this.m_ColumnTargetDatasource.FillWeight = 344.9082F;
            this.m_ColumnTargetDatasource.HeaderText = "TargetDatasource";
            this.m_ColumnTargetDatasource.Name = "m_ColumnTargetDatasource";
            this.m_ColumnTargetDatasource.ReadOnly = true;
            this.m_ColumnTargetDatasource.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnTargetDatasource.Width = 95;
            // 
            // m_ColumnNeedResave
            // 
            this.m_ColumnNeedResave.FillWeight = 98.38366F;
            this.m_ColumnNeedResave.HaveHeaderCheckBox = false;
            this.m_ColumnNeedResave.HeaderText = "NeedResave";
            this.m_ColumnNeedResave.Name = "m_ColumnNeedResave";
            this.m_ColumnNeedResave.ReadOnly = true;
            this.m_ColumnNeedResave.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ColumnNeedResave.Width = 80;
            // 
            // m_ColumnResaveDatasource
            // 
            this.m_ColumnResaveDatasource.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_ColumnResaveDatasource.FillWeight = 18.3951F;
            this.m_ColumnResaveDatasource.HeaderText = "ResaveDatasource";
            this.m_ColumnResaveDatasource.Name = "m_ColumnResaveDatasource";
            this.m_ColumnResaveDatasource.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_ColumnResaveDatasource.Width = 95;
            // 
            // m_ColumnResaveDataset
            // 
            this.m_ColumnResaveDataset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnResaveDataset.FillWeight = 18.3951F;
            this.m_ColumnResaveDataset.HeaderText = "ResaveDataset";
            this.m_ColumnResaveDataset.Name = "m_ColumnResaveDataset";
            this.m_ColumnResaveDataset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOk.Location = new System.Drawing.Point(416, 366);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 5;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(497, 366);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxAutoCloseDialog
            // 
            this.m_checkBoxAutoCloseDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxAutoCloseDialog.AutoSize = true;
            this.m_checkBoxAutoCloseDialog.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoCloseDialog.Checked = true;
            this.m_checkBoxAutoCloseDialog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAutoCloseDialog.Location = new System.Drawing.Point(12, 370);
            this.m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxAutoCloseDialog.TabIndex = 4;
            this.m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxUnifySetting
            // 
            this.m_groupBoxUnifySetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxUnifySetting.Controls.Add(this.m_comboBoxResaveDatasource);
            this.m_groupBoxUnifySetting.Controls.Add(this.m_checkBoxResave);
            this.m_groupBoxUnifySetting.Location = new System.Drawing.Point(12, 309);
            this.m_groupBoxUnifySetting.Name = "m_groupBoxUnifySetting";
            this.m_groupBoxUnifySetting.Size = new System.Drawing.Size(282, 49);
            this.m_groupBoxUnifySetting.TabIndex = 3;
            this.m_groupBoxUnifySetting.TabStop = false;
            this.m_groupBoxUnifySetting.Text = "UnifySetting";
            // 
            // m_comboBoxResaveDatasource
            // 
            this.m_comboBoxResaveDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResaveDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxResaveDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResaveDatasource.FormattingEnabled = true;
            this.m_comboBoxResaveDatasource.Location = new System.Drawing.Point(126, 20);
            this.m_comboBoxResaveDatasource.Name = "m_comboBoxResaveDatasource";
            this.m_comboBoxResaveDatasource.SelectedDatasource = null;
            this.m_comboBoxResaveDatasource.Size = new System.Drawing.Size(148, 22);
            this.m_comboBoxResaveDatasource.TabIndex = 1;
            // 
            // m_checkBoxResave
            // 
            this.m_checkBoxResave.AutoSize = true;
            this.m_checkBoxResave.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxResave.Location = new System.Drawing.Point(8, 22);
            this.m_checkBoxResave.Name = "m_checkBoxResave";
            this.m_checkBoxResave.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxResave.TabIndex = 0;
            this.m_checkBoxResave.Text = "Resave";
            this.m_checkBoxResave.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonInvert,
            this.toolStripSeparator2,
            this.m_toolStripButtonRemove});
            this.toolStrip1.Location = new System.Drawing.Point(9, 1);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(560, 31);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdd.Text = "Add";
            this.m_toolStripButtonAdd.ToolTipText = "Add";
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.ToolTipText = "SelectAll";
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
            this.m_toolStripButtonInvert.ToolTipText = "Invert";
            this.m_toolStripButtonInvert.Click += new System.EventHandler(this.m_toolStripButtonInvert_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRemove.Text = "Remove";
            this.m_toolStripButtonRemove.ToolTipText = "Remove";
            this.m_toolStripButtonRemove.CheckStateChanged += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // _FormBatchTransformation
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 401);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.m_checkBoxResample);
            this.Controls.Add(this.m_groupBoxUnifySetting);
            this.Controls.Add(this.m_checkBoxAutoCloseDialog);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_dataGridViewDataset);
            this.Controls.Add(this.m_groupBoxSetParameter);
            this.Controls.Add(this.m_groupBoxSetResampleParameter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormBatchTransformation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BatchTransformation";
            this.Load += new System.EventHandler(this._FormBatchTransformation_Load);
            this.m_groupBoxSetParameter.ResumeLayout(false);
            this.m_groupBoxSetParameter.PerformLayout();
            this.m_groupBoxSetResampleParameter.ResumeLayout(false);
            this.m_groupBoxSetResampleParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).EndInit();
            this.m_groupBoxUnifySetting.ResumeLayout(false);
            this.m_groupBoxUnifySetting.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Properties

        internal System.Drawing.Color ColumnBackColor
        {
            get
            {
                return m_columnBackColor;
            }
        }

        internal System.Drawing.Color ColumnForeColor
        {
            get
            {
                return m_columnForeColor;
            }
        }

        internal SuperMap.Data.Dataset[] Datasets
        {
            get
            {
                return m_datasets;
            }
            set
            {
                if (value != null)
                {
                    m_datasets = value;
                    if (m_datasets.Length != 0)
                    {
                        FillGridView();
                    }
                }
            }
        }

        #endregion

    }
}
