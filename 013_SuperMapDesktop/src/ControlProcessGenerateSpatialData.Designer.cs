namespace SuperMap.Desktop
{
    partial class ControlProcessGenerateSpatialData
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_GroupBoxEventTable = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxOffsetField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxFromMField = new SuperMap.Desktop.UI.ComboBoxMeasureField();
            this.m_comboBoxErrorInfoField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxToMField = new SuperMap.Desktop.UI.ComboBoxMeasureField();
            this.m_comboBoxEventType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxEventTableIDField = new SuperMap.Desktop.UI.ComboBoxRouteIDField();
            this.m_LabelEventType = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelOffsetField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxEventTableDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_LabelToMField = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelErrorInfoField = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelFromMField = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelEventTableDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelEventTableIDField = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRouteDataIDField = new SuperMap.Desktop.UI.ComboBoxRouteIDField();
            this.m_comboBoxRouteDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_LabelRouteDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_TextBoxResultDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_GroupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelRetainedFields = new SuperMap.Desktop.UI.UILabel();
            this.m_dataGridViewRetainedFields = new System.Windows.Forms.DataGridView();
            this.m_columnIsRetained = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_columnFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnFieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_LabelEventTableDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelRouteDataIDField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxEventTableDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_GroupBoxRouteData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_GroupBoxEventTable.SuspendLayout();
            this.m_GroupBoxResultData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRetainedFields)).BeginInit();
            this.m_GroupBoxRouteData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxEventTable
            // 
            this.m_GroupBoxEventTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxEventTable.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxEventTable.Controls.Add(this.m_comboBoxOffsetField);
            this.m_GroupBoxEventTable.Controls.Add(this.m_comboBoxFromMField);
            this.m_GroupBoxEventTable.Controls.Add(this.m_comboBoxErrorInfoField);
            this.m_GroupBoxEventTable.Controls.Add(this.m_comboBoxToMField);
            this.m_GroupBoxEventTable.Controls.Add(this.m_comboBoxEventType);
            this.m_GroupBoxEventTable.Controls.Add(this.m_comboBoxEventTableIDField);
            this.m_GroupBoxEventTable.Controls.Add(this.m_LabelEventType);
            this.m_GroupBoxEventTable.Controls.Add(this.m_LabelOffsetField);
            this.m_GroupBoxEventTable.Controls.Add(this.m_comboBoxEventTableDataset);
            this.m_GroupBoxEventTable.Controls.Add(this.m_LabelToMField);
            this.m_GroupBoxEventTable.Controls.Add(this.m_LabelErrorInfoField);
            this.m_GroupBoxEventTable.Controls.Add(this.m_LabelFromMField);
            this.m_GroupBoxEventTable.Controls.Add(this.m_LabelEventTableDataset);
            this.m_GroupBoxEventTable.Controls.Add(this.m_LabelEventTableIDField);
            this.m_GroupBoxEventTable.Location = new System.Drawing.Point(8, 50);
            this.m_GroupBoxEventTable.Name = "m_GroupBoxEventTable";
            this.m_GroupBoxEventTable.Size = new System.Drawing.Size(388, 204);
            this.m_GroupBoxEventTable.TabIndex = 4;
            this.m_GroupBoxEventTable.TabStop = false;
            this.m_GroupBoxEventTable.Text = "Event Table";
            // 
            // m_comboBoxOffsetField
            // 
            this.m_comboBoxOffsetField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxOffsetField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxOffsetField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxOffsetField.FormattingEnabled = true;
            this.m_comboBoxOffsetField.Location = new System.Drawing.Point(129, 149);
            this.m_comboBoxOffsetField.Name = "m_comboBoxOffsetField";
            this.m_comboBoxOffsetField.Size = new System.Drawing.Size(253, 20);
            this.m_comboBoxOffsetField.TabIndex = 9;
            // 
            // m_comboBoxFromMField
            // 
            this.m_comboBoxFromMField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFromMField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFromMField.DefaultMeasureField = null;
            this.m_comboBoxFromMField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFromMField.FormattingEnabled = true;
            this.m_comboBoxFromMField.Location = new System.Drawing.Point(129, 97);
            this.m_comboBoxFromMField.Name = "m_comboBoxFromMField";
            this.m_comboBoxFromMField.Size = new System.Drawing.Size(253, 20);
            this.m_comboBoxFromMField.SourceDataset = null;
            this.m_comboBoxFromMField.TabIndex = 5;
            this.m_comboBoxFromMField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFromMField_SelectedIndexChanged);
            // 
            // m_comboBoxErrorInfoField
            // 
            this.m_comboBoxErrorInfoField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxErrorInfoField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxErrorInfoField.FormattingEnabled = true;
            this.m_comboBoxErrorInfoField.Location = new System.Drawing.Point(129, 175);
            this.m_comboBoxErrorInfoField.Name = "m_comboBoxErrorInfoField";
            this.m_comboBoxErrorInfoField.Size = new System.Drawing.Size(253, 20);
            this.m_comboBoxErrorInfoField.TabIndex = 11;
            this.m_comboBoxErrorInfoField.TextChanged += new System.EventHandler(this.m_comboBoxErrorInfoField_TextChanged);
            // 
            // m_comboBoxToMField
            // 
            this.m_comboBoxToMField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxToMField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxToMField.DefaultMeasureField = null;
            this.m_comboBoxToMField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxToMField.FormattingEnabled = true;
            this.m_comboBoxToMField.Location = new System.Drawing.Point(130, 123);
            this.m_comboBoxToMField.Name = "m_comboBoxToMField";
            this.m_comboBoxToMField.Size = new System.Drawing.Size(253, 20);
            this.m_comboBoxToMField.SourceDataset = null;
            this.m_comboBoxToMField.TabIndex = 7;
            this.m_comboBoxToMField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxToMField_SelectedIndexChanged);
            // 
            // m_comboBoxEventType
            // 
            this.m_comboBoxEventType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxEventType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEventType.FormattingEnabled = true;
            this.m_comboBoxEventType.Location = new System.Drawing.Point(130, 44);
            this.m_comboBoxEventType.Name = "m_comboBoxEventType";
            this.m_comboBoxEventType.Size = new System.Drawing.Size(253, 20);
            this.m_comboBoxEventType.TabIndex = 3;
            this.m_comboBoxEventType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxEventType_SelectedIndexChanged);
            // 
            // m_comboBoxEventTableIDField
            // 
            this.m_comboBoxEventTableIDField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxEventTableIDField.AutoSetSelectedItem = true;
            this.m_comboBoxEventTableIDField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEventTableIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEventTableIDField.FormattingEnabled = true;
            this.m_comboBoxEventTableIDField.Location = new System.Drawing.Point(129, 70);
            this.m_comboBoxEventTableIDField.Name = "m_comboBoxEventTableIDField";
            this.m_comboBoxEventTableIDField.Size = new System.Drawing.Size(253, 20);
            this.m_comboBoxEventTableIDField.SourceDataset = null;
            this.m_comboBoxEventTableIDField.TabIndex = 3;
            this.m_comboBoxEventTableIDField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxEventTableIDField_SelectedIndexChanged);
            // 
            // m_LabelEventType
            // 
            this.m_LabelEventType.AutoSize = true;
            this.m_LabelEventType.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelEventType.Location = new System.Drawing.Point(7, 48);
            this.m_LabelEventType.Name = "m_LabelEventType";
            this.m_LabelEventType.Size = new System.Drawing.Size(71, 12);
            this.m_LabelEventType.TabIndex = 2;
            this.m_LabelEventType.Text = "Event Type:";
            // 
            // m_LabelOffsetField
            // 
            this.m_LabelOffsetField.AutoSize = true;
            this.m_LabelOffsetField.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelOffsetField.Location = new System.Drawing.Point(6, 153);
            this.m_LabelOffsetField.Name = "m_LabelOffsetField";
            this.m_LabelOffsetField.Size = new System.Drawing.Size(83, 12);
            this.m_LabelOffsetField.TabIndex = 8;
            this.m_LabelOffsetField.Text = "Offset Field:";
            // 
            // m_comboBoxEventTableDataset
            // 
            this.m_comboBoxEventTableDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxEventTableDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEventTableDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEventTableDataset.FormattingEnabled = true;
            this.m_comboBoxEventTableDataset.Location = new System.Drawing.Point(129, 16);
            this.m_comboBoxEventTableDataset.Name = "m_comboBoxEventTableDataset";
            this.m_comboBoxEventTableDataset.Size = new System.Drawing.Size(253, 22);
            this.m_comboBoxEventTableDataset.TabIndex = 1;
            this.m_comboBoxEventTableDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxEventTableDataset_SelectedIndexChanged);
            // 
            // m_LabelToMField
            // 
            this.m_LabelToMField.AutoSize = true;
            this.m_LabelToMField.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelToMField.Location = new System.Drawing.Point(6, 127);
            this.m_LabelToMField.Name = "m_LabelToMField";
            this.m_LabelToMField.Size = new System.Drawing.Size(107, 12);
            this.m_LabelToMField.TabIndex = 6;
            this.m_LabelToMField.Text = "To-Measure Field:";
            // 
            // m_LabelErrorInfoField
            // 
            this.m_LabelErrorInfoField.AutoSize = true;
            this.m_LabelErrorInfoField.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelErrorInfoField.Location = new System.Drawing.Point(7, 179);
            this.m_LabelErrorInfoField.Name = "m_LabelErrorInfoField";
            this.m_LabelErrorInfoField.Size = new System.Drawing.Size(101, 12);
            this.m_LabelErrorInfoField.TabIndex = 10;
            this.m_LabelErrorInfoField.Text = "ErrorInfo Field:";
            // 
            // m_LabelFromMField
            // 
            this.m_LabelFromMField.AutoSize = true;
            this.m_LabelFromMField.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelFromMField.Location = new System.Drawing.Point(6, 101);
            this.m_LabelFromMField.Name = "m_LabelFromMField";
            this.m_LabelFromMField.Size = new System.Drawing.Size(119, 12);
            this.m_LabelFromMField.TabIndex = 4;
            this.m_LabelFromMField.Text = "From-Measure Field:";
            // 
            // m_LabelEventTableDataset
            // 
            this.m_LabelEventTableDataset.AutoSize = true;
            this.m_LabelEventTableDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelEventTableDataset.Location = new System.Drawing.Point(6, 21);
            this.m_LabelEventTableDataset.Name = "m_LabelEventTableDataset";
            this.m_LabelEventTableDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelEventTableDataset.TabIndex = 0;
            this.m_LabelEventTableDataset.Text = "Dataset:";
            // 
            // m_LabelEventTableIDField
            // 
            this.m_LabelEventTableIDField.AutoSize = true;
            this.m_LabelEventTableIDField.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelEventTableIDField.Location = new System.Drawing.Point(6, 74);
            this.m_LabelEventTableIDField.Name = "m_LabelEventTableIDField";
            this.m_LabelEventTableIDField.Size = new System.Drawing.Size(95, 12);
            this.m_LabelEventTableIDField.TabIndex = 2;
            this.m_LabelEventTableIDField.Text = "Route ID Field:";
            // 
            // m_LabelResultDataset
            // 
            this.m_LabelResultDataset.AutoSize = true;
            this.m_LabelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelResultDataset.Location = new System.Drawing.Point(5, 20);
            this.m_LabelResultDataset.Name = "m_LabelResultDataset";
            this.m_LabelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelResultDataset.TabIndex = 0;
            this.m_LabelResultDataset.Text = "Dataset:";
            // 
            // m_comboBoxRouteDataIDField
            // 
            this.m_comboBoxRouteDataIDField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRouteDataIDField.AutoSetSelectedItem = true;
            this.m_comboBoxRouteDataIDField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRouteDataIDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRouteDataIDField.FormattingEnabled = true;
            this.m_comboBoxRouteDataIDField.Location = new System.Drawing.Point(129, 45);
            this.m_comboBoxRouteDataIDField.Name = "m_comboBoxRouteDataIDField";
            this.m_comboBoxRouteDataIDField.Size = new System.Drawing.Size(253, 20);
            this.m_comboBoxRouteDataIDField.SourceDataset = null;
            this.m_comboBoxRouteDataIDField.TabIndex = 3;
            this.m_comboBoxRouteDataIDField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRouteDataIDField_SelectedIndexChanged);
            // 
            // m_comboBoxRouteDataset
            // 
            this.m_comboBoxRouteDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRouteDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRouteDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRouteDataset.FormattingEnabled = true;
            this.m_comboBoxRouteDataset.Location = new System.Drawing.Point(129, 17);
            this.m_comboBoxRouteDataset.Name = "m_comboBoxRouteDataset";
            this.m_comboBoxRouteDataset.Size = new System.Drawing.Size(253, 22);
            this.m_comboBoxRouteDataset.TabIndex = 1;
            this.m_comboBoxRouteDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRouteDataset_SelectedIndexChanged);
            // 
            // m_LabelRouteDataset
            // 
            this.m_LabelRouteDataset.AutoSize = true;
            this.m_LabelRouteDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRouteDataset.Location = new System.Drawing.Point(6, 22);
            this.m_LabelRouteDataset.Name = "m_LabelRouteDataset";
            this.m_LabelRouteDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelRouteDataset.TabIndex = 0;
            this.m_LabelRouteDataset.Text = "Dataset:";
            // 
            // m_TextBoxResultDataset
            // 
            this.m_TextBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBoxResultDataset.ComboboxDatasource = null;
            this.m_TextBoxResultDataset.Datasoruce = null;
            this.m_TextBoxResultDataset.Location = new System.Drawing.Point(128, 16);
            this.m_TextBoxResultDataset.Name = "m_TextBoxResultDataset";
            this.m_TextBoxResultDataset.Size = new System.Drawing.Size(253, 21);
            this.m_TextBoxResultDataset.TabIndex = 1;
            this.m_TextBoxResultDataset.TextChanged += new System.EventHandler(this.m_TextBoxResultDataset_TextChanged);
            // 
            // m_GroupBoxResultData
            // 
            this.m_GroupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxResultData.Controls.Add(this.m_labelRetainedFields);
            this.m_GroupBoxResultData.Controls.Add(this.m_dataGridViewRetainedFields);
            this.m_GroupBoxResultData.Controls.Add(this.m_TextBoxResultDataset);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelResultDataset);
            this.m_GroupBoxResultData.Location = new System.Drawing.Point(8, 342);
            this.m_GroupBoxResultData.Name = "m_GroupBoxResultData";
            this.m_GroupBoxResultData.Size = new System.Drawing.Size(387, 186);
            this.m_GroupBoxResultData.TabIndex = 6;
            this.m_GroupBoxResultData.TabStop = false;
            this.m_GroupBoxResultData.Text = "Result Data";
            // 
            // m_labelRetainedFields
            // 
            this.m_labelRetainedFields.AutoSize = true;
            this.m_labelRetainedFields.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRetainedFields.Location = new System.Drawing.Point(6, 46);
            this.m_labelRetainedFields.Name = "m_labelRetainedFields";
            this.m_labelRetainedFields.Size = new System.Drawing.Size(155, 12);
            this.m_labelRetainedFields.TabIndex = 3;
            this.m_labelRetainedFields.Text = "EventTableRetainedFields:";
            // 
            // m_dataGridViewRetainedFields
            // 
            this.m_dataGridViewRetainedFields.AllowUserToAddRows = false;
            this.m_dataGridViewRetainedFields.AllowUserToResizeRows = false;
            this.m_dataGridViewRetainedFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewRetainedFields.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewRetainedFields.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewRetainedFields.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridViewRetainedFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewRetainedFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnIsRetained,
            this.m_columnFieldName,
            this.m_columnFieldType});
            this.m_dataGridViewRetainedFields.GridColor = System.Drawing.SystemColors.Control;
            this.m_dataGridViewRetainedFields.Location = new System.Drawing.Point(6, 72);
            this.m_dataGridViewRetainedFields.Name = "m_dataGridViewRetainedFields";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewRetainedFields.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dataGridViewRetainedFields.RowHeadersVisible = false;
            this.m_dataGridViewRetainedFields.RowTemplate.Height = 23;
            this.m_dataGridViewRetainedFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewRetainedFields.Size = new System.Drawing.Size(375, 108);
            this.m_dataGridViewRetainedFields.TabIndex = 2;
            // 
            // m_columnIsRetained
            // 
            this.m_columnIsRetained.HaveHeaderCheckBox = false;
            this.m_columnIsRetained.HeaderText = "";
            this.m_columnIsRetained.Name = "m_columnIsRetained";
            this.m_columnIsRetained.ReadOnly = true;
            this.m_columnIsRetained.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnIsRetained.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_columnIsRetained.Width = 50;
            // 
            // m_columnFieldName
            // 
            this.m_columnFieldName.HeaderText = "FieldName";
            this.m_columnFieldName.Name = "m_columnFieldName";
            // 
            // m_columnFieldType
            // 
            this.m_columnFieldType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnFieldType.HeaderText = "FieldType";
            this.m_columnFieldType.Name = "m_columnFieldType";
            // 
            // m_LabelEventTableDatasource
            // 
            this.m_LabelEventTableDatasource.AutoSize = true;
            this.m_LabelEventTableDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelEventTableDatasource.Location = new System.Drawing.Point(13, 15);
            this.m_LabelEventTableDatasource.Name = "m_LabelEventTableDatasource";
            this.m_LabelEventTableDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelEventTableDatasource.TabIndex = 0;
            this.m_LabelEventTableDatasource.Text = "Datasource:";
            // 
            // m_LabelRouteDataIDField
            // 
            this.m_LabelRouteDataIDField.AutoSize = true;
            this.m_LabelRouteDataIDField.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRouteDataIDField.Location = new System.Drawing.Point(6, 49);
            this.m_LabelRouteDataIDField.Name = "m_LabelRouteDataIDField";
            this.m_LabelRouteDataIDField.Size = new System.Drawing.Size(95, 12);
            this.m_LabelRouteDataIDField.TabIndex = 2;
            this.m_LabelRouteDataIDField.Text = "Route ID Field:";
            // 
            // m_comboBoxEventTableDatasource
            // 
            this.m_comboBoxEventTableDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxEventTableDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEventTableDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEventTableDatasource.FormattingEnabled = true;
            this.m_comboBoxEventTableDatasource.IncludeReadOnly = false;
            this.m_comboBoxEventTableDatasource.Location = new System.Drawing.Point(136, 12);
            this.m_comboBoxEventTableDatasource.Name = "m_comboBoxEventTableDatasource";
            this.m_comboBoxEventTableDatasource.Size = new System.Drawing.Size(253, 22);
            this.m_comboBoxEventTableDatasource.TabIndex = 1;
            this.m_comboBoxEventTableDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxEventTableDatasource_SelectedIndexChanged);
            // 
            // m_GroupBoxRouteData
            // 
            this.m_GroupBoxRouteData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxRouteData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxRouteData.Controls.Add(this.m_comboBoxRouteDataIDField);
            this.m_GroupBoxRouteData.Controls.Add(this.m_comboBoxRouteDataset);
            this.m_GroupBoxRouteData.Controls.Add(this.m_LabelRouteDataset);
            this.m_GroupBoxRouteData.Controls.Add(this.m_LabelRouteDataIDField);
            this.m_GroupBoxRouteData.Location = new System.Drawing.Point(7, 260);
            this.m_GroupBoxRouteData.Name = "m_GroupBoxRouteData";
            this.m_GroupBoxRouteData.Size = new System.Drawing.Size(388, 76);
            this.m_GroupBoxRouteData.TabIndex = 5;
            this.m_GroupBoxRouteData.TabStop = false;
            this.m_GroupBoxRouteData.Text = "Route Data";
            // 
            // ControlProcessGenerateSpatialData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_GroupBoxEventTable);
            this.Controls.Add(this.m_GroupBoxResultData);
            this.Controls.Add(this.m_LabelEventTableDatasource);
            this.Controls.Add(this.m_comboBoxEventTableDatasource);
            this.Controls.Add(this.m_GroupBoxRouteData);
            this.Name = "ControlProcessGenerateSpatialData";
            this.Size = new System.Drawing.Size(407, 531);
            this.Load += new System.EventHandler(this._FormGenerateSpatialData_Load);
            this.m_GroupBoxEventTable.ResumeLayout(false);
            this.m_GroupBoxEventTable.PerformLayout();
            this.m_GroupBoxResultData.ResumeLayout(false);
            this.m_GroupBoxResultData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRetainedFields)).EndInit();
            this.m_GroupBoxRouteData.ResumeLayout(false);
            this.m_GroupBoxRouteData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxEventTable;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxErrorInfoField;
        private SuperMap.Desktop.UI.ComboBoxRouteIDField m_comboBoxEventTableIDField;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxEventTableDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelErrorInfoField;
        private SuperMap.Desktop.UI.UILabel m_LabelEventTableDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelEventTableIDField;
        private SuperMap.Desktop.UI.UILabel m_LabelResultDataset;
        private SuperMap.Desktop.UI.ComboBoxRouteIDField m_comboBoxRouteDataIDField;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxRouteDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelRouteDataset;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_TextBoxResultDataset;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxOffsetField;
        private SuperMap.Desktop.UI.ComboBoxMeasureField m_comboBoxFromMField;
        private SuperMap.Desktop.UI.ComboBoxMeasureField m_comboBoxToMField;
        private SuperMap.Desktop.UI.UILabel m_LabelOffsetField;
        private SuperMap.Desktop.UI.UILabel m_LabelToMField;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxEventType;
        private SuperMap.Desktop.UI.UILabel m_LabelFromMField;
        private SuperMap.Desktop.UI.UILabel m_LabelEventType;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxResultData;
        private SuperMap.Desktop.UI.UILabel m_LabelEventTableDatasource;
        private SuperMap.Desktop.UI.UILabel m_LabelRouteDataIDField;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxEventTableDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxRouteData;
        private System.Windows.Forms.DataGridView m_dataGridViewRetainedFields;
        private SuperMap.Desktop.UI.UILabel m_labelRetainedFields;
        private SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn m_columnIsRetained;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnFieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnFieldType;
    }
}
