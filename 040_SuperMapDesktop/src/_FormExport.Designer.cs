namespace SuperMap.Desktop
{
    partial class _FormExport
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormExport));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dataGridViewExport = new System.Windows.Forms.DataGridView();
            this.m_clmDatasetType = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            this.m_clmFileType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_clmOverwrite = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_clmState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmTargetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmTargetPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_checkBoxCloseAfterEnd = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonExport = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelWorldFile = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxExportingExternalData = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelCADVersion = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxCADVersion = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelCompression = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxCompression = new SuperMap.Desktop.UI.UITextBox();
            this.m_checkBoxExportingGeoTransformFile = new SuperMap.Desktop.UI.UICheckBox();
            this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAddDataset = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolButtonGiveSameValue = new System.Windows.Forms.ToolStripButton();
            this.m_groupBoxParameter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxConfirmPassword = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelConfirmPassword = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPassword = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxPassword = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxWithButtonWorldFile = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewExport)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.m_groupBoxParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dataGridViewExport
            // 
            this.m_dataGridViewExport.AllowUserToAddRows = false;
            this.m_dataGridViewExport.AllowUserToDeleteRows = false;
            this.m_dataGridViewExport.AllowUserToResizeRows = false;
            this.m_dataGridViewExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewExport.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewExport.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewExport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridViewExport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewExport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_clmDatasetType,
            this.m_clmFileType,
            this.m_clmOverwrite,
            this.m_clmState,
            this.m_clmTargetName,
            this.m_clmTargetPath});
            this.m_dataGridViewExport.Location = new System.Drawing.Point(9, 43);
            this.m_dataGridViewExport.Name = "m_dataGridViewExport";
            this.m_dataGridViewExport.RowHeadersVisible = false;
            this.m_dataGridViewExport.RowTemplate.Height = 23;
            this.m_dataGridViewExport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewExport.Size = new System.Drawing.Size(544, 319);
            this.m_dataGridViewExport.TabIndex = 1;
            // 
            // m_clmDatasetType
            // 
            this.m_clmDatasetType.HeaderText = "Type";
            this.m_clmDatasetType.Name = "m_clmDatasetType";
            this.m_clmDatasetType.ReadOnly = true;
            this.m_clmDatasetType.Width = 150;
            // 
            // m_clmFileType
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_clmFileType.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_clmFileType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_clmFileType.HeaderText = "FileType";
            this.m_clmFileType.Name = "m_clmFileType";
            this.m_clmFileType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clmFileType.Width = 140;
            // 
            // m_clmOverwrite
            // 
            this.m_clmOverwrite.HeaderText = "cover";
            this.m_clmOverwrite.Name = "m_clmOverwrite";
            this.m_clmOverwrite.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clmOverwrite.Width = 35;
            // 
            // m_clmState
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_clmState.DefaultCellStyle = dataGridViewCellStyle3;
            this.m_clmState.HeaderText = "State";
            this.m_clmState.Name = "m_clmState";
            this.m_clmState.ReadOnly = true;
            this.m_clmState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_clmState.Width = 38;
            // 
            // m_clmTargetName
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_clmTargetName.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_clmTargetName.HeaderText = "TargetFileName";
            this.m_clmTargetName.Name = "m_clmTargetName";
            this.m_clmTargetName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_clmTargetName.Width = 95;
            // 
            // m_clmTargetPath
            // 
            this.m_clmTargetPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_clmTargetPath.HeaderText = "TargetPath";
            this.m_clmTargetPath.Name = "m_clmTargetPath";
            this.m_clmTargetPath.ReadOnly = true;
            this.m_clmTargetPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_checkBoxCloseAfterEnd
            // 
            this.m_checkBoxCloseAfterEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxCloseAfterEnd.AutoSize = true;
            this.m_checkBoxCloseAfterEnd.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCloseAfterEnd.Location = new System.Drawing.Point(9, 380);
            this.m_checkBoxCloseAfterEnd.Name = "m_checkBoxCloseAfterEnd";
            this.m_checkBoxCloseAfterEnd.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxCloseAfterEnd.TabIndex = 4;
            this.m_checkBoxCloseAfterEnd.Text = "CloseAfterEnd";
            this.m_checkBoxCloseAfterEnd.UseVisualStyleBackColor = false;
            // 
            // m_buttonExport
            // 
            this.m_buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonExport.Location = new System.Drawing.Point(609, 377);
            this.m_buttonExport.Name = "m_buttonExport";
            this.m_buttonExport.Size = new System.Drawing.Size(75, 23);
            this.m_buttonExport.TabIndex = 5;
            this.m_buttonExport.Text = "export";
            this.m_buttonExport.UseVisualStyleBackColor = true;
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(690, 377);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 6;
            this.m_buttonClose.Text = "close";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(9, 362);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(756, 9);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // m_labelWorldFile
            // 
            this.m_labelWorldFile.AutoSize = true;
            this.m_labelWorldFile.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWorldFile.Location = new System.Drawing.Point(9, 54);
            this.m_labelWorldFile.Name = "m_labelWorldFile";
            this.m_labelWorldFile.Size = new System.Drawing.Size(65, 12);
            this.m_labelWorldFile.TabIndex = 2;
            this.m_labelWorldFile.Text = "WorldFile:";
            // 
            // m_checkBoxExportingExternalData
            // 
            this.m_checkBoxExportingExternalData.AutoSize = true;
            this.m_checkBoxExportingExternalData.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxExportingExternalData.Location = new System.Drawing.Point(12, 148);
            this.m_checkBoxExportingExternalData.Name = "m_checkBoxExportingExternalData";
            this.m_checkBoxExportingExternalData.Size = new System.Drawing.Size(150, 16);
            this.m_checkBoxExportingExternalData.TabIndex = 5;
            this.m_checkBoxExportingExternalData.Text = "ExportingExternalData";
            this.m_checkBoxExportingExternalData.UseVisualStyleBackColor = true;
            // 
            // m_labelCADVersion
            // 
            this.m_labelCADVersion.AutoSize = true;
            this.m_labelCADVersion.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCADVersion.Location = new System.Drawing.Point(12, 177);
            this.m_labelCADVersion.Name = "m_labelCADVersion";
            this.m_labelCADVersion.Size = new System.Drawing.Size(71, 12);
            this.m_labelCADVersion.TabIndex = 6;
            this.m_labelCADVersion.Text = "CADVersion:";
            // 
            // m_comboBoxCADVersion
            // 
            this.m_comboBoxCADVersion.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxCADVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCADVersion.FormattingEnabled = true;
            this.m_comboBoxCADVersion.Location = new System.Drawing.Point(87, 173);
            this.m_comboBoxCADVersion.Name = "m_comboBoxCADVersion";
            this.m_comboBoxCADVersion.Size = new System.Drawing.Size(113, 20);
            this.m_comboBoxCADVersion.TabIndex = 7;
            // 
            // m_labelCompression
            // 
            this.m_labelCompression.AutoSize = true;
            this.m_labelCompression.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCompression.Location = new System.Drawing.Point(12, 24);
            this.m_labelCompression.Name = "m_labelCompression";
            this.m_labelCompression.Size = new System.Drawing.Size(77, 12);
            this.m_labelCompression.TabIndex = 0;
            this.m_labelCompression.Text = "Compression:";
            // 
            // m_textBoxCompression
            // 
            this.m_textBoxCompression.Location = new System.Drawing.Point(92, 21);
            this.m_textBoxCompression.Name = "m_textBoxCompression";
            this.m_textBoxCompression.Size = new System.Drawing.Size(108, 21);
            this.m_textBoxCompression.TabIndex = 1;
            // 
            // m_checkBoxExportingGeoTransformFile
            // 
            this.m_checkBoxExportingGeoTransformFile.AutoSize = true;
            this.m_checkBoxExportingGeoTransformFile.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxExportingGeoTransformFile.Location = new System.Drawing.Point(12, 114);
            this.m_checkBoxExportingGeoTransformFile.Name = "m_checkBoxExportingGeoTransformFile";
            this.m_checkBoxExportingGeoTransformFile.Size = new System.Drawing.Size(174, 16);
            this.m_checkBoxExportingGeoTransformFile.TabIndex = 4;
            this.m_checkBoxExportingGeoTransformFile.Text = "ExportingGeoTransformFile";
            this.m_checkBoxExportingGeoTransformFile.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAddDataset,
            this.m_toolStripButtonDelete,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInverse,
            this.toolStripSeparator1,
            this.m_toolButtonGiveSameValue});
            this.toolStrip1.Location = new System.Drawing.Point(9, 9);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(544, 31);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolStripButtonAddDataset
            // 
            this.m_toolStripButtonAddDataset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddDataset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddDataset.Name = "m_toolStripButtonAddDataset";
            this.m_toolStripButtonAddDataset.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonAddDataset.Text = "添加";
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonDelete.Text = "移除";
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonSelectAll.Text = "全选";
            // 
            // m_toolStripButtonSelectInverse
            // 
            this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
            this.m_toolStripButtonSelectInverse.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonSelectInverse.Text = "反选";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolButtonGiveSameValue
            // 
            this.m_toolButtonGiveSameValue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolButtonGiveSameValue.Image = ((System.Drawing.Image)(resources.GetObject("m_toolButtonGiveSameValue.Image")));
            this.m_toolButtonGiveSameValue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolButtonGiveSameValue.Name = "m_toolButtonGiveSameValue";
            this.m_toolButtonGiveSameValue.Size = new System.Drawing.Size(28, 28);
            this.m_toolButtonGiveSameValue.Text = "uniformAssignment";
            this.m_toolButtonGiveSameValue.ToolTipText = "uniformAssignment";
            // 
            // m_groupBoxParameter
            // 
            this.m_groupBoxParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxParameter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParameter.Controls.Add(this.m_textBoxConfirmPassword);
            this.m_groupBoxParameter.Controls.Add(this.m_labelConfirmPassword);
            this.m_groupBoxParameter.Controls.Add(this.m_labelPassword);
            this.m_groupBoxParameter.Controls.Add(this.m_textBoxPassword);
            this.m_groupBoxParameter.Controls.Add(this.m_checkBoxExportingGeoTransformFile);
            this.m_groupBoxParameter.Controls.Add(this.m_textBoxCompression);
            this.m_groupBoxParameter.Controls.Add(this.m_labelCompression);
            this.m_groupBoxParameter.Controls.Add(this.m_comboBoxCADVersion);
            this.m_groupBoxParameter.Controls.Add(this.m_labelCADVersion);
            this.m_groupBoxParameter.Controls.Add(this.m_checkBoxExportingExternalData);
            this.m_groupBoxParameter.Controls.Add(this.m_labelWorldFile);
            this.m_groupBoxParameter.Controls.Add(this.m_textBoxWithButtonWorldFile);
            this.m_groupBoxParameter.Location = new System.Drawing.Point(559, 13);
            this.m_groupBoxParameter.Name = "m_groupBoxParameter";
            this.m_groupBoxParameter.Size = new System.Drawing.Size(206, 256);
            this.m_groupBoxParameter.TabIndex = 2;
            this.m_groupBoxParameter.TabStop = false;
            this.m_groupBoxParameter.Text = "parameters";
            // 
            // m_textBoxConfirmPassword
            // 
            this.m_textBoxConfirmPassword.Location = new System.Drawing.Point(87, 226);
            this.m_textBoxConfirmPassword.Name = "m_textBoxConfirmPassword";
            this.m_textBoxConfirmPassword.PasswordChar = '*';
            this.m_textBoxConfirmPassword.Size = new System.Drawing.Size(112, 21);
            this.m_textBoxConfirmPassword.TabIndex = 11;
            // 
            // m_labelConfirmPassword
            // 
            this.m_labelConfirmPassword.AutoSize = true;
            this.m_labelConfirmPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_labelConfirmPassword.Location = new System.Drawing.Point(12, 229);
            this.m_labelConfirmPassword.Name = "m_labelConfirmPassword";
            this.m_labelConfirmPassword.Size = new System.Drawing.Size(95, 12);
            this.m_labelConfirmPassword.TabIndex = 10;
            this.m_labelConfirmPassword.Text = "ConfirmPassword";
            // 
            // m_labelPassword
            // 
            this.m_labelPassword.AutoSize = true;
            this.m_labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPassword.Location = new System.Drawing.Point(12, 202);
            this.m_labelPassword.Name = "m_labelPassword";
            this.m_labelPassword.Size = new System.Drawing.Size(59, 12);
            this.m_labelPassword.TabIndex = 9;
            this.m_labelPassword.Text = "Password:";
            // 
            // m_textBoxPassword
            // 
            this.m_textBoxPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_textBoxPassword.Location = new System.Drawing.Point(87, 199);
            this.m_textBoxPassword.Name = "m_textBoxPassword";
            this.m_textBoxPassword.PasswordChar = '*';
            this.m_textBoxPassword.Size = new System.Drawing.Size(113, 21);
            this.m_textBoxPassword.TabIndex = 8;
            // 
            // m_textBoxWithButtonWorldFile
            // 
            this.m_textBoxWithButtonWorldFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonWorldFile.Description = global::SuperMap.Desktop.Properties.ConversionResources.String;
            this.m_textBoxWithButtonWorldFile.FileDialogType = SuperMap.Desktop.UI.FileDialogType.FolderBrowser;
            this.m_textBoxWithButtonWorldFile.Filter = global::SuperMap.Desktop.Properties.ConversionResources.String;
            this.m_textBoxWithButtonWorldFile.InitialDirectory = null;
            this.m_textBoxWithButtonWorldFile.Location = new System.Drawing.Point(12, 69);
            this.m_textBoxWithButtonWorldFile.MultiSelect = false;
            this.m_textBoxWithButtonWorldFile.Name = "m_textBoxWithButtonWorldFile";
            this.m_textBoxWithButtonWorldFile.Size = new System.Drawing.Size(188, 21);
            this.m_textBoxWithButtonWorldFile.TabIndex = 3;
            this.m_textBoxWithButtonWorldFile.Title = global::SuperMap.Desktop.Properties.ConversionResources.String;
            // 
            // dataGridViewComboBoxColumn1
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewComboBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewComboBoxColumn1.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dataGridViewComboBoxColumn1.HeaderText = "FileType";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.Width = 115;
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.ContainerControl = this;
            // 
            // _FormExport
            // 
            this.AcceptButton = this.m_buttonExport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(770, 410);
            this.Controls.Add(this.m_groupBoxParameter);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_checkBoxCloseAfterEnd);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_buttonExport);
            this.Controls.Add(this.m_dataGridViewExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "_FormExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export";
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewExport)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.m_groupBoxParameter.ResumeLayout(false);
            this.m_groupBoxParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView m_dataGridViewExport;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCloseAfterEnd;
        private SuperMap.Desktop.UI.UIButton m_buttonExport;
        private SuperMap.Desktop.UI.UIButton m_buttonClose;
        private SuperMap.Desktop.UI.UIGroupBox groupBox1;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonWorldFile;
        private SuperMap.Desktop.UI.UILabel m_labelWorldFile;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxExportingExternalData;
        private SuperMap.Desktop.UI.UILabel m_labelCADVersion;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxCADVersion;
        private SuperMap.Desktop.UI.UILabel m_labelCompression;
        private SuperMap.Desktop.UI.UITextBox m_textBoxCompression;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxExportingGeoTransformFile;
        private SuperMap.Desktop.UI.UIToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddDataset;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolButtonGiveSameValue;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxParameter;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private SuperMap.Desktop.UI.UILabel m_labelPassword;
        private SuperMap.Desktop.UI.UITextBox m_textBoxPassword;
        private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn m_clmDatasetType;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_clmFileType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_clmOverwrite;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmState;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmTargetName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmTargetPath;
        private SuperMap.Desktop.UI.UITextBox m_textBoxConfirmPassword;
        private SuperMap.Desktop.UI.UILabel m_labelConfirmPassword;
        private System.Windows.Forms.ErrorProvider m_errorProvider;
    }
}
