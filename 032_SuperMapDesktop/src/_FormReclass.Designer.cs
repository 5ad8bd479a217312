using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class _FormReclass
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormReclass));
            this.m_groupBoxSourceDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_comboBoxDataType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelDataType = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxResultDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxCustomNoValue = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxNoValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxCustomMissingValue = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxMissingValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridViewReclassSegments = new System.Windows.Forms.DataGridView();
            this.m_ColumnID = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_columnStartedValues = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_columnEndedValues = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_columnNewValues = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonUnion = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSplit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonImportXML = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonExportXML = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonReverseNewValues = new System.Windows.Forms.ToolStripButton();
            this.m_groupBoxSegmentCountSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_radioButtonReclassModeCount = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_textBoxReclassModeInterval = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxReclassModeCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_radioButtonReclassModeInterval = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_groupBoxCustomNewValue = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_radioButtonLeftOpenRightClose = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonLeftCloseRightOpen = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_labelSegmentSetting = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSourceDataset.SuspendLayout();
            this.m_groupBoxResultDataset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewReclassSegments)).BeginInit();
            this.m_toolStrip.SuspendLayout();
            this.m_groupBoxSegmentCountSetting.SuspendLayout();
            this.m_groupBoxCustomNewValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSourceDataset
            // 
            this.m_groupBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceDataset.Location = new System.Drawing.Point(332, 12);
            this.m_groupBoxSourceDataset.Name = "m_groupBoxSourceDataset";
            this.m_groupBoxSourceDataset.Size = new System.Drawing.Size(314, 79);
            this.m_groupBoxSourceDataset.TabIndex = 2;
            this.m_groupBoxSourceDataset.TabStop = false;
            this.m_groupBoxSourceDataset.Text = "SourceData";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(108, 47);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.SelectedDataset = null;
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(200, 22);
            this.m_comboBoxSourceDataset.TabIndex = 4;
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDataset_SelectedIndexChanged);
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(108, 21);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(200, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 3;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(7, 50);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 3;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(7, 24);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 1;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // m_groupBoxResultDataset
            // 
            this.m_groupBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultDataset.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultDataset.Controls.Add(this.m_comboBoxDataType);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelDataType);
            this.m_groupBoxResultDataset.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultDataset.Location = new System.Drawing.Point(332, 97);
            this.m_groupBoxResultDataset.Name = "m_groupBoxResultDataset";
            this.m_groupBoxResultDataset.Size = new System.Drawing.Size(314, 110);
            this.m_groupBoxResultDataset.TabIndex = 5;
            this.m_groupBoxResultDataset.TabStop = false;
            this.m_groupBoxResultDataset.Text = "ResultData";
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
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(108, 22);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.SelectedDatasource = null;
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(200, 22);
            this.m_comboBoxResultDatasource.TabIndex = 6;
            // 
            // m_comboBoxDataType
            // 
            this.m_comboBoxDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDataType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataType.FormattingEnabled = true;
            this.m_comboBoxDataType.Location = new System.Drawing.Point(108, 77);
            this.m_comboBoxDataType.Name = "m_comboBoxDataType";
            this.m_comboBoxDataType.Size = new System.Drawing.Size(200, 20);
            this.m_comboBoxDataType.TabIndex = 8;
            // 
            // m_labelDataType
            // 
            this.m_labelDataType.AutoSize = true;
            this.m_labelDataType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataType.Location = new System.Drawing.Point(7, 80);
            this.m_labelDataType.Name = "m_labelDataType";
            this.m_labelDataType.Size = new System.Drawing.Size(59, 12);
            this.m_labelDataType.TabIndex = 5;
            this.m_labelDataType.Text = "DataType:";
            // 
            // m_textBoxResultDataset
            // 
            this.m_textBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDataset.Location = new System.Drawing.Point(108, 50);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new System.Drawing.Size(200, 21);
            this.m_textBoxResultDataset.TabIndex = 7;
            this.m_textBoxResultDataset.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(7, 53);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDataset.TabIndex = 3;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(7, 25);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 1;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_checkBoxCustomNoValue
            // 
            this.m_checkBoxCustomNoValue.AutoSize = true;
            this.m_checkBoxCustomNoValue.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCustomNoValue.Location = new System.Drawing.Point(9, 27);
            this.m_checkBoxCustomNoValue.Name = "m_checkBoxCustomNoValue";
            this.m_checkBoxCustomNoValue.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxCustomNoValue.TabIndex = 17;
            this.m_checkBoxCustomNoValue.Text = "NoValueTo:";
            this.m_checkBoxCustomNoValue.UseVisualStyleBackColor = true;
            this.m_checkBoxCustomNoValue.CheckedChanged += new System.EventHandler(this.m_checkBoxCustomNoValue_CheckedChanged);
            // 
            // m_textBoxNoValue
            // 
            this.m_textBoxNoValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxNoValue.DecimalDigits = 22;
            this.m_textBoxNoValue.Enabled = false;
            this.m_textBoxNoValue.Location = new System.Drawing.Point(134, 25);
            this.m_textBoxNoValue.Name = "m_textBoxNoValue";
            this.m_textBoxNoValue.Size = new System.Drawing.Size(174, 21);
            this.m_textBoxNoValue.TabIndex = 18;
            this.m_textBoxNoValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNoValue.Value = 0D;
            // 
            // m_checkBoxCustomMissingValue
            // 
            this.m_checkBoxCustomMissingValue.AutoSize = true;
            this.m_checkBoxCustomMissingValue.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCustomMissingValue.Location = new System.Drawing.Point(9, 55);
            this.m_checkBoxCustomMissingValue.Name = "m_checkBoxCustomMissingValue";
            this.m_checkBoxCustomMissingValue.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxCustomMissingValue.TabIndex = 19;
            this.m_checkBoxCustomMissingValue.Text = "MissingValueTo:";
            this.m_checkBoxCustomMissingValue.UseVisualStyleBackColor = true;
            this.m_checkBoxCustomMissingValue.CheckedChanged += new System.EventHandler(this.m_checkBoxCustomMissingValue_CheckedChanged);
            // 
            // m_textBoxMissingValue
            // 
            this.m_textBoxMissingValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMissingValue.DecimalDigits = 22;
            this.m_textBoxMissingValue.Enabled = false;
            this.m_textBoxMissingValue.Location = new System.Drawing.Point(134, 52);
            this.m_textBoxMissingValue.Name = "m_textBoxMissingValue";
            this.m_textBoxMissingValue.Size = new System.Drawing.Size(174, 21);
            this.m_textBoxMissingValue.TabIndex = 20;
            this.m_textBoxMissingValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMissingValue.Value = 0D;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(490, 425);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 22;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(571, 425);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 23;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_dataGridViewReclassSegments
            // 
            this.m_dataGridViewReclassSegments.AllowUserToAddRows = false;
            this.m_dataGridViewReclassSegments.AllowUserToDeleteRows = false;
            this.m_dataGridViewReclassSegments.AllowUserToResizeRows = false;
            this.m_dataGridViewReclassSegments.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewReclassSegments.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewReclassSegments.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewReclassSegments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewReclassSegments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnID,
            this.m_columnStartedValues,
            this.m_columnEndedValues,
            this.m_columnNewValues});
            this.m_dataGridViewReclassSegments.Location = new System.Drawing.Point(9, 43);
            this.m_dataGridViewReclassSegments.Name = "m_dataGridViewReclassSegments";
            this.m_dataGridViewReclassSegments.RowHeadersVisible = false;
            this.m_dataGridViewReclassSegments.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.m_dataGridViewReclassSegments.RowTemplate.Height = 23;
            this.m_dataGridViewReclassSegments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewReclassSegments.Size = new System.Drawing.Size(317, 373);
            this.m_dataGridViewReclassSegments.TabIndex = 1;
            this.m_dataGridViewReclassSegments.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewReclassSegments_CellValueChanged);
            this.m_dataGridViewReclassSegments.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dataGridViewReclassSegments_CellBeginEdit);
            // 
            // m_ColumnID
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_ColumnID.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_ColumnID.FillWeight = 60.91372F;
            this.m_ColumnID.HeaderText = "ID";
            this.m_ColumnID.Name = "m_ColumnID";
            this.m_ColumnID.ReadOnly = true;
            this.m_ColumnID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_ColumnID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnID.Width = 50;
            // 
            // m_columnStartedValues
            // 
            this.m_columnStartedValues.FillWeight = 113.0288F;
            this.m_columnStartedValues.HeaderText = "StartedValues";
            this.m_columnStartedValues.Name = "m_columnStartedValues";
            this.m_columnStartedValues.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnStartedValues.Width = 90;
            // 
            // m_columnEndedValues
            // 
            this.m_columnEndedValues.FillWeight = 113.0288F;
            this.m_columnEndedValues.HeaderText = "EndedValues";
            this.m_columnEndedValues.Name = "m_columnEndedValues";
            this.m_columnEndedValues.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnEndedValues.Width = 90;
            // 
            // m_columnNewValues
            // 
            this.m_columnNewValues.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnNewValues.FillWeight = 113.0288F;
            this.m_columnNewValues.HeaderText = "NewValues";
            this.m_columnNewValues.Name = "m_columnNewValues";
            this.m_columnNewValues.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInverse,
            this.toolStripSeparator2,
            this.m_toolStripButtonUnion,
            this.m_toolStripButtonSplit,
            this.toolStripSeparator1,
            this.m_toolStripButtonImportXML,
            this.m_toolStripButtonExportXML,
            this.toolStripSeparator3,
            this.m_toolStripButtonReverseNewValues});
            this.m_toolStrip.Location = new System.Drawing.Point(9, 9);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(317, 31);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "toolStripButton3";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectInverse
            // 
            this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInverse.Image")));
            this.m_toolStripButtonSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
            this.m_toolStripButtonSelectInverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectInverse.Text = "toolStripButton4";
            this.m_toolStripButtonSelectInverse.Click += new System.EventHandler(this.m_toolStripButtonSelectInverse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonUnion
            // 
            this.m_toolStripButtonUnion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonUnion.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonUnion.Image")));
            this.m_toolStripButtonUnion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonUnion.Name = "m_toolStripButtonUnion";
            this.m_toolStripButtonUnion.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonUnion.Text = "toolStripButton5";
            this.m_toolStripButtonUnion.Click += new System.EventHandler(this.m_toolStripButtonUnion_Click);
            // 
            // m_toolStripButtonSplit
            // 
            this.m_toolStripButtonSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSplit.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSplit.Image")));
            this.m_toolStripButtonSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSplit.Name = "m_toolStripButtonSplit";
            this.m_toolStripButtonSplit.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSplit.Text = "toolStripButton1";
            this.m_toolStripButtonSplit.Click += new System.EventHandler(this.m_toolStripButtonSplit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonImportXML
            // 
            this.m_toolStripButtonImportXML.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImportXML.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonImportXML.Image")));
            this.m_toolStripButtonImportXML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonImportXML.Name = "m_toolStripButtonImportXML";
            this.m_toolStripButtonImportXML.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonImportXML.Text = "toolStripButton1";
            this.m_toolStripButtonImportXML.Click += new System.EventHandler(this.m_toolStripButtonImportXML_Click);
            // 
            // m_toolStripButtonExportXML
            // 
            this.m_toolStripButtonExportXML.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExportXML.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExportXML.Image")));
            this.m_toolStripButtonExportXML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonExportXML.Name = "m_toolStripButtonExportXML";
            this.m_toolStripButtonExportXML.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonExportXML.Text = "toolStripButton2";
            this.m_toolStripButtonExportXML.Click += new System.EventHandler(this.m_toolStripButtonExportXML_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonReverseNewValues
            // 
            this.m_toolStripButtonReverseNewValues.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonReverseNewValues.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonReverseNewValues.Image")));
            this.m_toolStripButtonReverseNewValues.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonReverseNewValues.Name = "m_toolStripButtonReverseNewValues";
            this.m_toolStripButtonReverseNewValues.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonReverseNewValues.Text = "ReverseNewValues";
            this.m_toolStripButtonReverseNewValues.Click += new System.EventHandler(this.m_toolStripButtonReverseNewValues_Click);
            // 
            // m_groupBoxSegmentCountSetting
            // 
            this.m_groupBoxSegmentCountSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSegmentCountSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSegmentCountSetting.Controls.Add(this.m_radioButtonReclassModeCount);
            this.m_groupBoxSegmentCountSetting.Controls.Add(this.m_textBoxReclassModeInterval);
            this.m_groupBoxSegmentCountSetting.Controls.Add(this.m_textBoxReclassModeCount);
            this.m_groupBoxSegmentCountSetting.Controls.Add(this.m_radioButtonReclassModeInterval);
            this.m_groupBoxSegmentCountSetting.Location = new System.Drawing.Point(333, 239);
            this.m_groupBoxSegmentCountSetting.Name = "m_groupBoxSegmentCountSetting";
            this.m_groupBoxSegmentCountSetting.Size = new System.Drawing.Size(314, 86);
            this.m_groupBoxSegmentCountSetting.TabIndex = 11;
            this.m_groupBoxSegmentCountSetting.TabStop = false;
            this.m_groupBoxSegmentCountSetting.Text = "SegmentCountSetting";
            // 
            // m_radioButtonReclassModeCount
            // 
            this.m_radioButtonReclassModeCount.AutoSize = true;
            this.m_radioButtonReclassModeCount.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonReclassModeCount.Location = new System.Drawing.Point(8, 25);
            this.m_radioButtonReclassModeCount.Name = "m_radioButtonReclassModeCount";
            this.m_radioButtonReclassModeCount.Size = new System.Drawing.Size(59, 16);
            this.m_radioButtonReclassModeCount.TabIndex = 12;
            this.m_radioButtonReclassModeCount.Text = "Count:";
            this.m_radioButtonReclassModeCount.UseVisualStyleBackColor = false;
            this.m_radioButtonReclassModeCount.CheckedChanged += new System.EventHandler(this.m_radioButtonReclassModeCount_CheckedChanged);
            // 
            // m_textBoxReclassModeInterval
            // 
            this.m_textBoxReclassModeInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxReclassModeInterval.NeedLimitDecimalDigits = true;
            this.m_textBoxReclassModeInterval.DecimalDigits = 6;
            this.m_textBoxReclassModeInterval.Location = new System.Drawing.Point(108, 52);
            this.m_textBoxReclassModeInterval.MinValue = 0D;
            this.m_textBoxReclassModeInterval.Name = "m_textBoxReclassModeInterval";
            this.m_textBoxReclassModeInterval.RangeType = RangeType.Exclusive;
            this.m_textBoxReclassModeInterval.Size = new System.Drawing.Size(200, 21);
            this.m_textBoxReclassModeInterval.TabIndex = 15;
            this.m_textBoxReclassModeInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxReclassModeInterval.Value = 0D;
            this.m_textBoxReclassModeInterval.TextChanged += new System.EventHandler(this.m_textBoxReclassModeInterval_TextChanged);
            // 
            // m_textBoxReclassModeCount
            // 
            this.m_textBoxReclassModeCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxReclassModeCount.DecimalDigits = 22;
            this.m_textBoxReclassModeCount.Location = new System.Drawing.Point(108, 25);
            this.m_textBoxReclassModeCount.MaxValue = 2147483647D;
            this.m_textBoxReclassModeCount.MinValue = 1D;
            this.m_textBoxReclassModeCount.Name = "m_textBoxReclassModeCount";
            this.m_textBoxReclassModeCount.Size = new System.Drawing.Size(200, 21);
            this.m_textBoxReclassModeCount.TabIndex = 13;
            this.m_textBoxReclassModeCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxReclassModeCount.Value = 0D;
            this.m_textBoxReclassModeCount.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
            this.m_textBoxReclassModeCount.TextChanged += new System.EventHandler(this.m_textBoxReclassModeCount_TextChanged);
            // 
            // m_radioButtonReclassModeInterval
            // 
            this.m_radioButtonReclassModeInterval.AutoSize = true;
            this.m_radioButtonReclassModeInterval.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonReclassModeInterval.Location = new System.Drawing.Point(8, 53);
            this.m_radioButtonReclassModeInterval.Name = "m_radioButtonReclassModeInterval";
            this.m_radioButtonReclassModeInterval.Size = new System.Drawing.Size(77, 16);
            this.m_radioButtonReclassModeInterval.TabIndex = 14;
            this.m_radioButtonReclassModeInterval.Text = "Interval:";
            this.m_radioButtonReclassModeInterval.UseVisualStyleBackColor = false;
            this.m_radioButtonReclassModeInterval.CheckedChanged += new System.EventHandler(this.m_radioButtonReclassModeInterval_CheckedChanged);
            // 
            // m_groupBoxCustomNewValue
            // 
            this.m_groupBoxCustomNewValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxCustomNewValue.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxCustomNewValue.Controls.Add(this.m_checkBoxCustomNoValue);
            this.m_groupBoxCustomNewValue.Controls.Add(this.m_checkBoxCustomMissingValue);
            this.m_groupBoxCustomNewValue.Controls.Add(this.m_textBoxNoValue);
            this.m_groupBoxCustomNewValue.Controls.Add(this.m_textBoxMissingValue);
            this.m_groupBoxCustomNewValue.Location = new System.Drawing.Point(332, 331);
            this.m_groupBoxCustomNewValue.Name = "m_groupBoxCustomNewValue";
            this.m_groupBoxCustomNewValue.Size = new System.Drawing.Size(314, 85);
            this.m_groupBoxCustomNewValue.TabIndex = 16;
            this.m_groupBoxCustomNewValue.TabStop = false;
            this.m_groupBoxCustomNewValue.Text = "CustomNewValue";
            // 
            // m_radioButtonLeftOpenRightClose
            // 
            this.m_radioButtonLeftOpenRightClose.AutoSize = true;
            this.m_radioButtonLeftOpenRightClose.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonLeftOpenRightClose.Location = new System.Drawing.Point(564, 216);
            this.m_radioButtonLeftOpenRightClose.Name = "m_radioButtonLeftOpenRightClose";
            this.m_radioButtonLeftOpenRightClose.Size = new System.Drawing.Size(77, 16);
            this.m_radioButtonLeftOpenRightClose.TabIndex = 10;
            this.m_radioButtonLeftOpenRightClose.Text = "OpenClose";
            this.m_radioButtonLeftOpenRightClose.UseVisualStyleBackColor = false;
            // 
            // m_radioButtonLeftCloseRightOpen
            // 
            this.m_radioButtonLeftCloseRightOpen.AutoSize = true;
            this.m_radioButtonLeftCloseRightOpen.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonLeftCloseRightOpen.Location = new System.Drawing.Point(442, 216);
            this.m_radioButtonLeftCloseRightOpen.Name = "m_radioButtonLeftCloseRightOpen";
            this.m_radioButtonLeftCloseRightOpen.Size = new System.Drawing.Size(71, 16);
            this.m_radioButtonLeftCloseRightOpen.TabIndex = 9;
            this.m_radioButtonLeftCloseRightOpen.Text = "CloseOpe";
            this.m_radioButtonLeftCloseRightOpen.UseVisualStyleBackColor = false;
            this.m_radioButtonLeftCloseRightOpen.Checked = true;
            // 
            // m_labelSegmentSetting
            // 
            this.m_labelSegmentSetting.AutoSize = true;
            this.m_labelSegmentSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSegmentSetting.Location = new System.Drawing.Point(339, 218);
            this.m_labelSegmentSetting.Name = "m_labelSegmentSetting";
            this.m_labelSegmentSetting.Size = new System.Drawing.Size(95, 12);
            this.m_labelSegmentSetting.TabIndex = 46;
            this.m_labelSegmentSetting.Text = "SegmentSetting:";
            // 
            // _FormReclass
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(659, 458);
            this.Controls.Add(this.m_radioButtonLeftOpenRightClose);
            this.Controls.Add(this.m_groupBoxCustomNewValue);
            this.Controls.Add(this.m_groupBoxSegmentCountSetting);
            this.Controls.Add(this.m_groupBoxSourceDataset);
            this.Controls.Add(this.m_radioButtonLeftCloseRightOpen);
            this.Controls.Add(this.m_groupBoxResultDataset);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_labelSegmentSetting);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_dataGridViewReclassSegments);
            this.Controls.Add(this.m_toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormReclass";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormOfReclass";
            this.Load += new System.EventHandler(this._FormReclass_Load);
            this.m_groupBoxSourceDataset.ResumeLayout(false);
            this.m_groupBoxSourceDataset.PerformLayout();
            this.m_groupBoxResultDataset.ResumeLayout(false);
            this.m_groupBoxResultDataset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewReclassSegments)).EndInit();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.m_groupBoxSegmentCountSetting.ResumeLayout(false);
            this.m_groupBoxSegmentCountSetting.PerformLayout();
            this.m_groupBoxCustomNewValue.ResumeLayout(false);
            this.m_groupBoxCustomNewValue.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDataType;
        private SuperMap.Desktop.UI.UILabel m_labelDataType;
        private SuperMap.Desktop.UI.UITextBox m_textBoxResultDataset;
        private SuperMap.Desktop.UI.UILabel m_labelResultDataset;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCustomNoValue;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCustomMissingValue;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private System.Windows.Forms.DataGridView m_dataGridViewReclassSegments;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonImportXML;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonExportXML;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInverse;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonUnion;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSegmentCountSetting;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonReclassModeCount;
        private TextBoxNumeric m_textBoxReclassModeInterval;
        private TextBoxNumeric m_textBoxReclassModeCount;
        private UIRadioButton m_radioButtonReclassModeInterval;
        private UIGroupBox m_groupBoxCustomNewValue;
        private UIRadioButton m_radioButtonLeftOpenRightClose;
        private UIRadioButton m_radioButtonLeftCloseRightOpen;
        private TextBoxNumeric m_textBoxNoValue;
        private TextBoxNumeric m_textBoxMissingValue;
        private UILabel m_labelSegmentSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSplit;
        private DataGridViewNumbricTextBoxColumn m_ColumnID;
        private DataGridViewNumbricTextBoxColumn m_columnStartedValues;
        private DataGridViewNumbricTextBoxColumn m_columnEndedValues;
        private DataGridViewNumbricTextBoxColumn m_columnNewValues;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonReverseNewValues;
    }
}
