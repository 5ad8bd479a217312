namespace SuperMap.Desktop
{
	partial class _FormCalculateGeographicLengthAndArea
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label m_labelDatasource;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
		private System.Windows.Forms.RadioButton m_radioButtonArea;
		private System.Windows.Forms.RadioButton m_radioButtonLength;
		private System.Windows.Forms.Label m_labelDatasets;
		private System.Windows.Forms.DataGridView m_dataGridViewDatasets;
		private System.Windows.Forms.Button m_buttonCheckAll;
		private System.Windows.Forms.Button m_buttonCheckReverse;
		private System.Windows.Forms.Button m_buttonOK;
		private System.Windows.Forms.Button m_buttonCancel;
		private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnCheckState;
		private System.Windows.Forms.DataGridViewImageColumn m_columnDatasetType;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDataset;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnFieldName;
		private System.Windows.Forms.ImageList m_imageListDatasetType;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormCalculateGeographicLengthAndArea));
			this.m_labelDatasource = new System.Windows.Forms.Label();
			this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_radioButtonArea = new System.Windows.Forms.RadioButton();
			this.m_radioButtonLength = new System.Windows.Forms.RadioButton();
			this.m_labelDatasets = new System.Windows.Forms.Label();
			this.m_dataGridViewDatasets = new System.Windows.Forms.DataGridView();
			this.m_columnCheckState = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.m_columnDatasetType = new System.Windows.Forms.DataGridViewImageColumn();
			this.m_columnDataset = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_buttonCheckAll = new System.Windows.Forms.Button();
			this.m_buttonCheckReverse = new System.Windows.Forms.Button();
			this.m_buttonOK = new System.Windows.Forms.Button();
			this.m_buttonCancel = new System.Windows.Forms.Button();
			this.m_imageListDatasetType = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDatasets)).BeginInit();
			this.SuspendLayout();
			// 
			// m_labelDatasource
			// 
			this.m_labelDatasource.AutoSize = true;
			this.m_labelDatasource.Location = new System.Drawing.Point(12, 15);
			this.m_labelDatasource.Name = "m_labelDatasource";
			this.m_labelDatasource.Size = new System.Drawing.Size(47, 12);
			this.m_labelDatasource.TabIndex = 0;
			this.m_labelDatasource.Text = "数据源:";
			// 
			// m_comboBoxDatasource
			// 
			this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDatasource.FormattingEnabled = true;
			this.m_comboBoxDatasource.Location = new System.Drawing.Point(65, 12);
			this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
			this.m_comboBoxDatasource.Size = new System.Drawing.Size(150, 20);
			this.m_comboBoxDatasource.TabIndex = 1;
			this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
			// 
			// m_radioButtonArea
			// 
			this.m_radioButtonArea.AutoSize = true;
			this.m_radioButtonArea.Checked = true;
			this.m_radioButtonArea.Location = new System.Drawing.Point(12, 38);
			this.m_radioButtonArea.Name = "m_radioButtonArea";
			this.m_radioButtonArea.Size = new System.Drawing.Size(143, 16);
			this.m_radioButtonArea.TabIndex = 2;
			this.m_radioButtonArea.TabStop = true;
			this.m_radioButtonArea.Text = "面数据计算经纬度面积";
			this.m_radioButtonArea.UseVisualStyleBackColor = true;
			this.m_radioButtonArea.CheckedChanged += new System.EventHandler(this.m_radioButtonArea_CheckedChanged);
			// 
			// m_radioButtonLength
			// 
			this.m_radioButtonLength.AutoSize = true;
			this.m_radioButtonLength.Location = new System.Drawing.Point(12, 60);
			this.m_radioButtonLength.Name = "m_radioButtonLength";
			this.m_radioButtonLength.Size = new System.Drawing.Size(203, 16);
			this.m_radioButtonLength.TabIndex = 3;
			this.m_radioButtonLength.Text = "线(面)数据计算经纬度长度(周长)";
			this.m_radioButtonLength.UseVisualStyleBackColor = true;
			// 
			// m_labelDatasets
			// 
			this.m_labelDatasets.AutoSize = true;
			this.m_labelDatasets.Location = new System.Drawing.Point(12, 79);
			this.m_labelDatasets.Name = "m_labelDatasets";
			this.m_labelDatasets.Size = new System.Drawing.Size(47, 12);
			this.m_labelDatasets.TabIndex = 4;
			this.m_labelDatasets.Text = "数据集:";
			// 
			// m_dataGridViewDatasets
			// 
			this.m_dataGridViewDatasets.AllowUserToAddRows = false;
			this.m_dataGridViewDatasets.AllowUserToDeleteRows = false;
			this.m_dataGridViewDatasets.AllowUserToResizeRows = false;
			this.m_dataGridViewDatasets.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.m_dataGridViewDatasets.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.m_dataGridViewDatasets.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewDatasets.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewDatasets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewDatasets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_columnCheckState,
			this.m_columnDatasetType,
			this.m_columnDataset,
			this.m_columnFieldName});
			this.m_dataGridViewDatasets.Location = new System.Drawing.Point(12, 94);
			this.m_dataGridViewDatasets.Name = "m_dataGridViewDatasets";
			this.m_dataGridViewDatasets.RowHeadersVisible = false;
			this.m_dataGridViewDatasets.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_dataGridViewDatasets.RowTemplate.Height = 23;
			this.m_dataGridViewDatasets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewDatasets.Size = new System.Drawing.Size(370, 150);
			this.m_dataGridViewDatasets.TabIndex = 5;
			this.m_dataGridViewDatasets.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewDatasets_CurrentCellDirtyStateChanged);
			// 
			// m_columnCheckState
			// 
			this.m_columnCheckState.FillWeight = 40F;
			this.m_columnCheckState.HeaderText = "";
			this.m_columnCheckState.Name = "m_columnCheckState";
			this.m_columnCheckState.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// m_columnDatasetType
			// 
			this.m_columnDatasetType.FillWeight = 30F;
			this.m_columnDatasetType.HeaderText = "类型";
			this.m_columnDatasetType.Name = "m_columnDatasetType";
			this.m_columnDatasetType.ReadOnly = true;
			// 
			// m_columnDataset
			// 
			this.m_columnDataset.HeaderText = "数据集";
			this.m_columnDataset.Name = "m_columnDataset";
			this.m_columnDataset.ReadOnly = true;
			this.m_columnDataset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// m_columnFieldName
			// 
			this.m_columnFieldName.HeaderText = "经纬度面积字段";
			this.m_columnFieldName.Name = "m_columnFieldName";
			this.m_columnFieldName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.m_columnFieldName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// m_buttonCheckAll
			// 
			this.m_buttonCheckAll.Enabled = false;
			this.m_buttonCheckAll.Location = new System.Drawing.Point(12, 250);
			this.m_buttonCheckAll.Name = "m_buttonCheckAll";
			this.m_buttonCheckAll.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCheckAll.TabIndex = 6;
			this.m_buttonCheckAll.Text = "全选";
			this.m_buttonCheckAll.UseVisualStyleBackColor = true;
			this.m_buttonCheckAll.Click += new System.EventHandler(this.m_buttonCheckAll_Click);
			// 
			// m_buttonCheckReverse
			// 
			this.m_buttonCheckReverse.Enabled = false;
			this.m_buttonCheckReverse.Location = new System.Drawing.Point(93, 250);
			this.m_buttonCheckReverse.Name = "m_buttonCheckReverse";
			this.m_buttonCheckReverse.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCheckReverse.TabIndex = 7;
			this.m_buttonCheckReverse.Text = "反选";
			this.m_buttonCheckReverse.UseVisualStyleBackColor = true;
			this.m_buttonCheckReverse.Click += new System.EventHandler(this.m_buttonCheckReverse_Click);
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Enabled = false;
			this.m_buttonOK.Location = new System.Drawing.Point(226, 250);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 8;
			this.m_buttonOK.Text = "确定";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(307, 250);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 9;
			this.m_buttonCancel.Text = "取消";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_imageListDatasetType
			// 
			this.m_imageListDatasetType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageListDatasetType.ImageStream")));
			this.m_imageListDatasetType.TransparentColor = System.Drawing.Color.Transparent;
			this.m_imageListDatasetType.Images.SetKeyName(0, "Image_DatasetLine_Normal.png");
			this.m_imageListDatasetType.Images.SetKeyName(1, "Image_DatasetRegion_Normal.png");
			// 
			// _FormCalculateGeographicLengthAndArea
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(394, 285);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_buttonCheckReverse);
			this.Controls.Add(this.m_buttonCheckAll);
			this.Controls.Add(this.m_dataGridViewDatasets);
			this.Controls.Add(this.m_labelDatasets);
			this.Controls.Add(this.m_radioButtonLength);
			this.Controls.Add(this.m_radioButtonArea);
			this.Controls.Add(this.m_comboBoxDatasource);
			this.Controls.Add(this.m_labelDatasource);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormCalculateGeographicLengthAndArea";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "经纬计算";
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDatasets)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
