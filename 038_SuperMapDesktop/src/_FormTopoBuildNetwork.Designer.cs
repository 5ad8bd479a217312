namespace SuperMap.Desktop
{
	partial class _FormTopoBuildNetwork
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormTopoBuildNetwork));
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_dataGridViewDataset = new System.Windows.Forms.DataGridView();
			this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnDataSet = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
			this.ColumnDataSource = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_groupBoxResultsSet = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxDataSetName = new SuperMap.Desktop.UI.UITextBox();
			this.m_comboBoxDataSource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_labelResultField = new SuperMap.Desktop.UI.UILabel();
			this.m_labelDataSet = new SuperMap.Desktop.UI.UILabel();
			this.m_labelDataSource = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonFieldsSet = new SuperMap.Desktop.UI.UIButton();
			this.m_groupBoxSplitSet = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxSplitTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelSplitTolerance = new SuperMap.Desktop.UI.UILabel();
			this.m_checkBoxLineSplitLine = new SuperMap.Desktop.UI.UICheckBox();
			this.m_checkBoxPointSplitLine = new SuperMap.Desktop.UI.UICheckBox();
			this.m_toolStripDataSets = new SuperMap.Desktop.UI.UIToolStrip(this.components);
			this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonInverse = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewImageAndTextColumn1 = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
			this.dataGridViewImageAndTextColumn2 = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).BeginInit();
			this.m_groupBoxResultsSet.SuspendLayout();
			this.m_groupBoxSplitSet.SuspendLayout();
			this.m_toolStripDataSets.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(361, 332);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 11;
			this.m_buttonOK.Text = "m_buttonOK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_dataGridViewDataset
			// 
			this.m_dataGridViewDataset.AllowUserToAddRows = false;
			this.m_dataGridViewDataset.AllowUserToDeleteRows = false;
			this.m_dataGridViewDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_dataGridViewDataset.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.m_dataGridViewDataset.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewDataset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewDataset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewDataset.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ColumnID,
			this.ColumnDataSet,
			this.ColumnDataSource});
			this.m_dataGridViewDataset.Location = new System.Drawing.Point(12, 34);
			this.m_dataGridViewDataset.Name = "m_dataGridViewDataset";
			this.m_dataGridViewDataset.RowHeadersVisible = false;
			this.m_dataGridViewDataset.RowTemplate.Height = 23;
			this.m_dataGridViewDataset.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewDataset.Size = new System.Drawing.Size(513, 183);
			this.m_dataGridViewDataset.TabIndex = 1;
			// 
			// ColumnID
			// 
			this.ColumnID.HeaderText = "ColumnID";
			this.ColumnID.Name = "ColumnID";
			this.ColumnID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnID.Width = 50;
			// 
			// ColumnDataSet
			// 
			this.ColumnDataSet.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnDataSet.HeaderText = "ColumnDataSet";
			this.ColumnDataSet.Name = "ColumnDataSet";
			// 
			// ColumnDataSource
			// 
			this.ColumnDataSource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnDataSource.HeaderText = "ColumnDataSource";
			this.ColumnDataSource.Name = "ColumnDataSource";
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(442, 332);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 12;
			this.m_buttonCancel.Text = "m_buttonCancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_groupBoxResultsSet
			// 
			this.m_groupBoxResultsSet.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxResultsSet.Controls.Add(this.m_textBoxDataSetName);
			this.m_groupBoxResultsSet.Controls.Add(this.m_comboBoxDataSource);
			this.m_groupBoxResultsSet.Controls.Add(this.m_labelResultField);
			this.m_groupBoxResultsSet.Controls.Add(this.m_labelDataSet);
			this.m_groupBoxResultsSet.Controls.Add(this.m_labelDataSource);
			this.m_groupBoxResultsSet.Controls.Add(this.m_buttonFieldsSet);
			this.m_groupBoxResultsSet.Location = new System.Drawing.Point(12, 223);
			this.m_groupBoxResultsSet.Name = "m_groupBoxResultsSet";
			this.m_groupBoxResultsSet.Size = new System.Drawing.Size(266, 104);
			this.m_groupBoxResultsSet.TabIndex = 2;
			this.m_groupBoxResultsSet.TabStop = false;
			this.m_groupBoxResultsSet.Text = "m_groupBoxResultsSet";
			// 
			// m_textBoxDataSetName
			// 
			this.m_textBoxDataSetName.Location = new System.Drawing.Point(110, 46);
			this.m_textBoxDataSetName.Name = "m_textBoxDataSetName";
			this.m_textBoxDataSetName.Size = new System.Drawing.Size(150, 21);
			this.m_textBoxDataSetName.TabIndex = 4;
			// 
			// m_comboBoxDataSource
			// 
			this.m_comboBoxDataSource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDataSource.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDataSource.FormattingEnabled = true;
			this.m_comboBoxDataSource.IncludeReadOnly = false;
			this.m_comboBoxDataSource.Location = new System.Drawing.Point(110, 20);
			this.m_comboBoxDataSource.Name = "m_comboBoxDataSource";
			this.m_comboBoxDataSource.SelectedDatasource = null;
			this.m_comboBoxDataSource.Size = new System.Drawing.Size(150, 22);
			this.m_comboBoxDataSource.TabIndex = 3;
			this.m_comboBoxDataSource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataSource_SelectedIndexChanged);
			// 
			// m_labelResultField
			// 
			this.m_labelResultField.AutoSize = true;
			this.m_labelResultField.BackColor = System.Drawing.Color.Transparent;
			this.m_labelResultField.Location = new System.Drawing.Point(11, 77);
			this.m_labelResultField.Name = "m_labelResultField";
			this.m_labelResultField.Size = new System.Drawing.Size(113, 12);
			this.m_labelResultField.TabIndex = 1;
			this.m_labelResultField.Text = "m_labelResultField";
			// 
			// m_labelDataSet
			// 
			this.m_labelDataSet.AutoSize = true;
			this.m_labelDataSet.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDataSet.Location = new System.Drawing.Point(11, 49);
			this.m_labelDataSet.Name = "m_labelDataSet";
			this.m_labelDataSet.Size = new System.Drawing.Size(89, 12);
			this.m_labelDataSet.TabIndex = 1;
			this.m_labelDataSet.Text = "m_labelDataSet";
			// 
			// m_labelDataSource
			// 
			this.m_labelDataSource.AutoSize = true;
			this.m_labelDataSource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDataSource.Location = new System.Drawing.Point(11, 23);
			this.m_labelDataSource.Name = "m_labelDataSource";
			this.m_labelDataSource.Size = new System.Drawing.Size(107, 12);
			this.m_labelDataSource.TabIndex = 1;
			this.m_labelDataSource.Text = "m_labelDataSource";
			// 
			// m_buttonFieldsSet
			// 
			this.m_buttonFieldsSet.Location = new System.Drawing.Point(110, 72);
			this.m_buttonFieldsSet.Name = "m_buttonFieldsSet";
			this.m_buttonFieldsSet.Size = new System.Drawing.Size(150, 23);
			this.m_buttonFieldsSet.TabIndex = 5;
			this.m_buttonFieldsSet.Text = "m_buttonFieldsSet";
			this.m_buttonFieldsSet.UseVisualStyleBackColor = true;
			this.m_buttonFieldsSet.Click += new System.EventHandler(this.m_buttonFieldsSet_Click);
			// 
			// m_groupBoxSplitSet
			// 
			this.m_groupBoxSplitSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBoxSplitSet.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxSplitSet.Controls.Add(this.m_textBoxSplitTolerance);
			this.m_groupBoxSplitSet.Controls.Add(this.m_labelSplitTolerance);
			this.m_groupBoxSplitSet.Controls.Add(this.m_checkBoxLineSplitLine);
			this.m_groupBoxSplitSet.Controls.Add(this.m_checkBoxPointSplitLine);
			this.m_groupBoxSplitSet.Location = new System.Drawing.Point(284, 223);
			this.m_groupBoxSplitSet.Name = "m_groupBoxSplitSet";
			this.m_groupBoxSplitSet.Size = new System.Drawing.Size(241, 104);
			this.m_groupBoxSplitSet.TabIndex = 6;
			this.m_groupBoxSplitSet.TabStop = false;
			this.m_groupBoxSplitSet.Text = "m_groupBoxSplitSet";
			// 
			// m_textBoxSplitTolerance
			// 
			this.m_textBoxSplitTolerance.DecimalDigits = 22;
			this.m_textBoxSplitTolerance.Location = new System.Drawing.Point(94, 71);
			this.m_textBoxSplitTolerance.Name = "m_textBoxSplitTolerance";
			this.m_textBoxSplitTolerance.Size = new System.Drawing.Size(143, 21);
			this.m_textBoxSplitTolerance.TabIndex = 9;
			this.m_textBoxSplitTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxSplitTolerance.Value = 0D;
			// 
			// m_labelSplitTolerance
			// 
			this.m_labelSplitTolerance.AutoSize = true;
			this.m_labelSplitTolerance.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSplitTolerance.Location = new System.Drawing.Point(9, 74);
			this.m_labelSplitTolerance.Name = "m_labelSplitTolerance";
			this.m_labelSplitTolerance.Size = new System.Drawing.Size(131, 12);
			this.m_labelSplitTolerance.TabIndex = 1;
			this.m_labelSplitTolerance.Text = "m_labelSplitTolerance";
			// 
			// m_checkBoxLineSplitLine
			// 
			this.m_checkBoxLineSplitLine.AutoSize = true;
			this.m_checkBoxLineSplitLine.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxLineSplitLine.Location = new System.Drawing.Point(11, 45);
			this.m_checkBoxLineSplitLine.Name = "m_checkBoxLineSplitLine";
			this.m_checkBoxLineSplitLine.Size = new System.Drawing.Size(162, 16);
			this.m_checkBoxLineSplitLine.TabIndex = 8;
			this.m_checkBoxLineSplitLine.Text = "m_checkBoxLineSplitLine";
			this.m_checkBoxLineSplitLine.UseVisualStyleBackColor = true;
			this.m_checkBoxLineSplitLine.CheckedChanged += new System.EventHandler(this.m_checkBoxLineSplitLine_CheckedChanged);
			// 
			// m_checkBoxPointSplitLine
			// 
			this.m_checkBoxPointSplitLine.AutoSize = true;
			this.m_checkBoxPointSplitLine.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxPointSplitLine.Location = new System.Drawing.Point(11, 20);
			this.m_checkBoxPointSplitLine.Name = "m_checkBoxPointSplitLine";
			this.m_checkBoxPointSplitLine.Size = new System.Drawing.Size(168, 16);
			this.m_checkBoxPointSplitLine.TabIndex = 7;
			this.m_checkBoxPointSplitLine.Text = "m_checkBoxPointSplitLine";
			this.m_checkBoxPointSplitLine.UseVisualStyleBackColor = true;
			// 
			// m_toolStripDataSets
			// 
			this.m_toolStripDataSets.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_toolStripDataSets.AutoSize = false;
			this.m_toolStripDataSets.Dock = System.Windows.Forms.DockStyle.None;
			this.m_toolStripDataSets.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolStripDataSets.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.m_toolStripDataSets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_toolStripButtonAdd,
			this.toolStripSeparator1,
			this.m_toolStripButtonSelectAll,
			this.m_toolStripButtonInverse,
			this.toolStripSeparator2,
			this.m_toolStripButtonDelete});
			this.m_toolStripDataSets.Location = new System.Drawing.Point(12, 0);
			this.m_toolStripDataSets.Name = "m_toolStripDataSets";
			this.m_toolStripDataSets.Size = new System.Drawing.Size(513, 31);
			this.m_toolStripDataSets.Stretch = true;
			this.m_toolStripDataSets.TabIndex = 0;
			this.m_toolStripDataSets.Text = "toolStrip1";
			// 
			// m_toolStripButtonAdd
			// 
			this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
			this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
			this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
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
			this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
			// 
			// m_toolStripButtonInverse
			// 
			this.m_toolStripButtonInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonInverse.Image")));
			this.m_toolStripButtonInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonInverse.Name = "m_toolStripButtonInverse";
			this.m_toolStripButtonInverse.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonInverse.Click += new System.EventHandler(this.m_toolStripButtonInverse_Click);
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
			this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
			// 
			// m_errorProvider
			// 
			this.m_errorProvider.ContainerControl = this;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.HeaderText = "序号";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.Width = 60;
			// 
			// dataGridViewImageAndTextColumn1
			// 
			this.dataGridViewImageAndTextColumn1.HeaderText = "数据源";
			this.dataGridViewImageAndTextColumn1.Name = "dataGridViewImageAndTextColumn1";
			// 
			// dataGridViewImageAndTextColumn2
			// 
			this.dataGridViewImageAndTextColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewImageAndTextColumn2.HeaderText = "数据集";
			this.dataGridViewImageAndTextColumn2.Name = "dataGridViewImageAndTextColumn2";
			// 
			// _FormTopoBuildNetwork
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(537, 363);
			this.Controls.Add(this.m_groupBoxSplitSet);
			this.Controls.Add(this.m_groupBoxResultsSet);
			this.Controls.Add(this.m_toolStripDataSets);
			this.Controls.Add(this.m_dataGridViewDataset);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormTopoBuildNetwork";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "_FormTopoBuildNetwork";
			this.Load += new System.EventHandler(this._FormTopoBuildNetwork_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).EndInit();
			this.m_groupBoxResultsSet.ResumeLayout(false);
			this.m_groupBoxResultsSet.PerformLayout();
			this.m_groupBoxSplitSet.ResumeLayout(false);
			this.m_groupBoxSplitSet.PerformLayout();
			this.m_toolStripDataSets.ResumeLayout(false);
			this.m_toolStripDataSets.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private System.Windows.Forms.DataGridView m_dataGridViewDataset;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultsSet;
		private SuperMap.Desktop.UI.UILabel m_labelDataSource;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSplitSet;
		private SuperMap.Desktop.UI.UILabel m_labelSplitTolerance;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSplitTolerance;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxLineSplitLine;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxPointSplitLine;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDataSource;
		private SuperMap.Desktop.UI.UILabel m_labelResultField;
		private SuperMap.Desktop.UI.UILabel m_labelDataSet;
		private SuperMap.Desktop.UI.UIButton m_buttonFieldsSet;
		private SuperMap.Desktop.UI.UIToolStrip m_toolStripDataSets;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonInverse;
		private SuperMap.Desktop.UI.UITextBox m_textBoxDataSetName;
		private System.Windows.Forms.ErrorProvider m_errorProvider;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn dataGridViewImageAndTextColumn1;
		private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn dataGridViewImageAndTextColumn2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnID;
		private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn ColumnDataSet;
		private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn ColumnDataSource;
	}
}
