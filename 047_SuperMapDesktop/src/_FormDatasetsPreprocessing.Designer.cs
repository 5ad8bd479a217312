namespace SuperMap.Desktop
{
    partial class _FormDatasetsPreprocessing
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormDatasetsPreprocessing));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxParamSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxConsultDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelConsultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxVertexesSnapped = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxVertexArcInserted = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxPolygonsChecked = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxArcsInserted = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDataset = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            this.m_columnDatasource = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            this.m_columnPrecisionOrders = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_groupBoxParamSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInverse,
            this.toolStripSeparator2,
            this.m_toolStripButtonDelete});
            this.m_toolStrip.Location = new System.Drawing.Point(9, 3);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(481, 31);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "uiToolStrip1";
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdd.Text = "toolStripButton1";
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
            this.m_toolStripButtonSelectAll.Text = "toolStripButton1";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectInverse
            // 
            this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInverse.Image")));
            this.m_toolStripButtonSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
            this.m_toolStripButtonSelectInverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectInverse.Text = "toolStripButton2";
            this.m_toolStripButtonSelectInverse.Click += new System.EventHandler(this.m_toolStripButtonSelectInverse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDelete.Image")));
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDelete.Text = "toolStripButton3";
            this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnIndex,
            this.m_columnDataset,
            this.m_columnDatasource,
            this.m_columnPrecisionOrders});
            this.m_dataGridView.Location = new System.Drawing.Point(9, 37);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(481, 184);
            this.m_dataGridView.TabIndex = 1;
            this.m_dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellEndEdit);
            this.m_dataGridView.SelectionChanged += new System.EventHandler(this.m_dataGridView_SelectionChanged);
            this.m_dataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_dataGridView_KeyUp);
            this.m_dataGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridView_MouseDoubleClick);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(334, 335);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(415, 335);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxParamSetting
            // 
            this.m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxConsultDataset);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelConsultDataset);
            this.m_groupBoxParamSetting.Controls.Add(this.m_checkBoxVertexesSnapped);
            this.m_groupBoxParamSetting.Controls.Add(this.m_checkBoxVertexArcInserted);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelTolerance);
            this.m_groupBoxParamSetting.Controls.Add(this.m_checkBoxPolygonsChecked);
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxTolerance);
            this.m_groupBoxParamSetting.Controls.Add(this.m_checkBoxArcsInserted);
            this.m_groupBoxParamSetting.Location = new System.Drawing.Point(9, 227);
            this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
            this.m_groupBoxParamSetting.Size = new System.Drawing.Size(481, 101);
            this.m_groupBoxParamSetting.TabIndex = 2;
            this.m_groupBoxParamSetting.TabStop = false;
            this.m_groupBoxParamSetting.Text = "ParamSetting";
            // 
            // m_comboBoxConsultDataset
            // 
            this.m_comboBoxConsultDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxConsultDataset.FormattingEnabled = true;
            this.m_comboBoxConsultDataset.Location = new System.Drawing.Point(111, 68);
            this.m_comboBoxConsultDataset.Name = "m_comboBoxConsultDataset";
            this.m_comboBoxConsultDataset.Size = new System.Drawing.Size(133, 20);
            this.m_comboBoxConsultDataset.TabIndex = 4;
            // 
            // m_labelConsultDataset
            // 
            this.m_labelConsultDataset.AutoSize = true;
            this.m_labelConsultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelConsultDataset.Location = new System.Drawing.Point(10, 71);
            this.m_labelConsultDataset.Name = "m_labelConsultDataset";
            this.m_labelConsultDataset.Size = new System.Drawing.Size(95, 12);
            this.m_labelConsultDataset.TabIndex = 3;
            this.m_labelConsultDataset.Text = "ConsultDataset:";
            // 
            // m_checkBoxVertexesSnapped
            // 
            this.m_checkBoxVertexesSnapped.AutoSize = true;
            this.m_checkBoxVertexesSnapped.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxVertexesSnapped.Location = new System.Drawing.Point(12, 44);
            this.m_checkBoxVertexesSnapped.Name = "m_checkBoxVertexesSnapped";
            this.m_checkBoxVertexesSnapped.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxVertexesSnapped.TabIndex = 2;
            this.m_checkBoxVertexesSnapped.Text = "VertexesSnapped";
            this.m_checkBoxVertexesSnapped.UseVisualStyleBackColor = true;
            this.m_checkBoxVertexesSnapped.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // m_checkBoxVertexArcInserted
            // 
            this.m_checkBoxVertexArcInserted.AutoSize = true;
            this.m_checkBoxVertexArcInserted.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxVertexArcInserted.Location = new System.Drawing.Point(286, 20);
            this.m_checkBoxVertexArcInserted.Name = "m_checkBoxVertexArcInserted";
            this.m_checkBoxVertexArcInserted.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxVertexArcInserted.TabIndex = 5;
            this.m_checkBoxVertexArcInserted.Text = "VertexArcInserted";
            this.m_checkBoxVertexArcInserted.UseVisualStyleBackColor = true;
            this.m_checkBoxVertexArcInserted.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // m_checkBoxPolygonsChecked
            // 
            this.m_checkBoxPolygonsChecked.AutoSize = true;
            this.m_checkBoxPolygonsChecked.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxPolygonsChecked.Location = new System.Drawing.Point(286, 70);
            this.m_checkBoxPolygonsChecked.Name = "m_checkBoxPolygonsChecked";
            this.m_checkBoxPolygonsChecked.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxPolygonsChecked.TabIndex = 7;
            this.m_checkBoxPolygonsChecked.Text = "PolygonsChecked";
            this.m_checkBoxPolygonsChecked.UseVisualStyleBackColor = true;
            this.m_checkBoxPolygonsChecked.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // m_labelTolerance
            // 
            this.m_labelTolerance.AutoSize = true;
            this.m_labelTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTolerance.Location = new System.Drawing.Point(10, 21);
            this.m_labelTolerance.Name = "m_labelTolerance";
            this.m_labelTolerance.Size = new System.Drawing.Size(65, 12);
            this.m_labelTolerance.TabIndex = 0;
            this.m_labelTolerance.Text = "Tolerance:";
            // 
            // m_checkBoxArcsInserted
            // 
            this.m_checkBoxArcsInserted.AutoSize = true;
            this.m_checkBoxArcsInserted.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxArcsInserted.Location = new System.Drawing.Point(286, 44);
            this.m_checkBoxArcsInserted.Name = "m_checkBoxArcsInserted";
            this.m_checkBoxArcsInserted.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxArcsInserted.TabIndex = 6;
            this.m_checkBoxArcsInserted.Text = "ArcsInserted";
            this.m_checkBoxArcsInserted.UseVisualStyleBackColor = true;
            this.m_checkBoxArcsInserted.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // m_textBoxTolerance
            // 
            this.m_textBoxTolerance.DecimalDigits = 22;
            this.m_textBoxTolerance.Location = new System.Drawing.Point(111, 18);
            this.m_textBoxTolerance.Name = "m_textBoxTolerance";
            this.m_textBoxTolerance.Size = new System.Drawing.Size(133, 21);
            this.m_textBoxTolerance.TabIndex = 1;
            this.m_textBoxTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTolerance.Value = 0D;
            this.m_textBoxTolerance.TextChanged += new System.EventHandler(this.m_textBoxTolerance_TextChanged);
            // 
            // m_columnIndex
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnIndex.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnIndex.HeaderText = "Index";
            this.m_columnIndex.Name = "m_columnIndex";
            this.m_columnIndex.ReadOnly = true;
            // 
            // m_columnDataset
            // 
            this.m_columnDataset.HeaderText = "Dataset";
            this.m_columnDataset.Name = "m_columnDataset";
            this.m_columnDataset.Width = 200;
            // 
            // m_columnDatasource
            // 
            this.m_columnDatasource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDatasource.HeaderText = "Datasource";
            this.m_columnDatasource.Name = "m_columnDatasource";
            // 
            // m_columnPrecisionOrders
            // 
            this.m_columnPrecisionOrders.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnPrecisionOrders.HeaderText = "PrecisionOrders";
            this.m_columnPrecisionOrders.Name = "m_columnPrecisionOrders";
            this.m_columnPrecisionOrders.Visible = false;
            // 
            // _FormDatasetsPreprocessing
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(499, 366);
            this.Controls.Add(this.m_groupBoxParamSetting);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_dataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormDatasetsPreprocessing";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DatasetsPreprocessing";
            this.Load += new System.EventHandler(this._FormDatasetsPreprocessing_Load);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_groupBoxParamSetting.ResumeLayout(false);
            this.m_groupBoxParamSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTolerance;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxParamSetting;
        private SuperMap.Desktop.UI.UILabel m_labelTolerance;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxVertexesSnapped;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxVertexArcInserted;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxPolygonsChecked;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxArcsInserted;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxConsultDataset;
        private SuperMap.Desktop.UI.UILabel m_labelConsultDataset;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnIndex;
        private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn m_columnDataset;
        private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn m_columnDatasource;
        private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_columnPrecisionOrders;
    }
}
