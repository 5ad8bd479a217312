namespace SuperMap.Desktop
{
	partial class _FormCombinLittlePolygon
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormCombinLittlePolygon));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
			this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonSetUniteValue = new System.Windows.Forms.ToolStripButton();
			this.m_dataGridViewformCombinLittlePolygon = new System.Windows.Forms.DataGridView();
			this.m_checkBoxAutoCloseDialog = new SuperMap.Desktop.UI.UICheckBox();
			this.m_columnDataset = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
			this.m_columnDatasource = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
			this.m_columnNodeSnapTolerance = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
			this.m_columnPolygonAreaTolerance = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
			this.m_columnCombineMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_columnDeleteSingleRegion = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
			this.m_toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewformCombinLittlePolygon)).BeginInit();
			this.SuspendLayout();
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(467, 276);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 2;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(548, 276);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 3;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_toolStrip
			// 
			this.m_toolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
			this.m_toolStripButtonRemove,
			this.toolStripSeparator3,
			this.m_toolStripButtonSetUniteValue});
			this.m_toolStrip.Location = new System.Drawing.Point(12, 0);
			this.m_toolStrip.Name = "m_toolStrip";
			this.m_toolStrip.Size = new System.Drawing.Size(611, 31);
			this.m_toolStrip.TabIndex = 0;
			// 
			// m_toolStripButtonAdd
			// 
			this.m_toolStripButtonAdd.AutoSize = false;
			this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
			this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
			this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
			// 
			// m_toolStripButtonSelectAll
			// 
			this.m_toolStripButtonSelectAll.AutoSize = false;
			this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
			this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
			this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
			// 
			// m_toolStripButtonSelectInverse
			// 
			this.m_toolStripButtonSelectInverse.AutoSize = false;
			this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSelectInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInverse.Image")));
			this.m_toolStripButtonSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
			this.m_toolStripButtonSelectInverse.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSelectInverse.Click += new System.EventHandler(this.m_toolStripButtonSelectInvert_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
			// 
			// m_toolStripButtonRemove
			// 
			this.m_toolStripButtonRemove.AutoSize = false;
			this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
			this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
			this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
			// 
			// m_toolStripButtonSetUniteValue
			// 
			this.m_toolStripButtonSetUniteValue.AutoSize = false;
			this.m_toolStripButtonSetUniteValue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSetUniteValue.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSetUniteValue.Image")));
			this.m_toolStripButtonSetUniteValue.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSetUniteValue.Name = "m_toolStripButtonSetUniteValue";
			this.m_toolStripButtonSetUniteValue.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSetUniteValue.Click += new System.EventHandler(this.m_toolStripButtonSetUniteValue_Click);
			// 
			// m_dataGridViewformCombinLittlePolygon
			// 
			this.m_dataGridViewformCombinLittlePolygon.AllowUserToAddRows = false;
			this.m_dataGridViewformCombinLittlePolygon.AllowUserToDeleteRows = false;
			this.m_dataGridViewformCombinLittlePolygon.AllowUserToResizeRows = false;
			this.m_dataGridViewformCombinLittlePolygon.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_dataGridViewformCombinLittlePolygon.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewformCombinLittlePolygon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewformCombinLittlePolygon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewformCombinLittlePolygon.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_columnDataset,
			this.m_columnDatasource,
			this.m_columnNodeSnapTolerance,
			this.m_columnPolygonAreaTolerance,
			this.m_columnCombineMode,
			this.m_columnDeleteSingleRegion});
			this.m_dataGridViewformCombinLittlePolygon.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.m_dataGridViewformCombinLittlePolygon.Location = new System.Drawing.Point(12, 34);
			this.m_dataGridViewformCombinLittlePolygon.Name = "m_dataGridViewformCombinLittlePolygon";
			this.m_dataGridViewformCombinLittlePolygon.RowHeadersVisible = false;
			this.m_dataGridViewformCombinLittlePolygon.RowTemplate.Height = 23;
			this.m_dataGridViewformCombinLittlePolygon.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewformCombinLittlePolygon.Size = new System.Drawing.Size(611, 233);
			this.m_dataGridViewformCombinLittlePolygon.TabIndex = 1;
			this.m_dataGridViewformCombinLittlePolygon.TabStop = false;
			this.m_dataGridViewformCombinLittlePolygon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewformCombinLittlePolygon_MouseDoubleClick);
			this.m_dataGridViewformCombinLittlePolygon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dataGridViewformCombinLittlePolygon_KeyDown);
			this.m_dataGridViewformCombinLittlePolygon.SelectionChanged += new System.EventHandler(this.m_dataGridViewformCombinLittlePolygon_SelectionChanged);
			// 
			// m_checkBoxAutoCloseDialog
			// 
			this.m_checkBoxAutoCloseDialog.AutoSize = true;
			this.m_checkBoxAutoCloseDialog.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxAutoCloseDialog.Checked = true;
			this.m_checkBoxAutoCloseDialog.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxAutoCloseDialog.Location = new System.Drawing.Point(12, 280);
			this.m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
			this.m_checkBoxAutoCloseDialog.Size = new System.Drawing.Size(114, 16);
			this.m_checkBoxAutoCloseDialog.TabIndex = 4;
			this.m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
			this.m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
			// 
			// m_columnDataset
			// 
			this.m_columnDataset.FillWeight = 228.4264F;
			this.m_columnDataset.HeaderText = "Dataset";
			this.m_columnDataset.Name = "m_columnDataset";
			this.m_columnDataset.ReadOnly = true;
			this.m_columnDataset.Width = 120;
			// 
			// m_columnDatasource
			// 
			this.m_columnDatasource.FillWeight = 67.8934F;
			this.m_columnDatasource.HeaderText = "Datasource";
			this.m_columnDatasource.Name = "m_columnDatasource";
			this.m_columnDatasource.ReadOnly = true;
			this.m_columnDatasource.Width = 120;
			// 
			// m_columnNodeSnapTolerance
			// 
			this.m_columnNodeSnapTolerance.FillWeight = 59.90594F;
			this.m_columnNodeSnapTolerance.HeaderText = "NodeSnapTolerance";
			this.m_columnNodeSnapTolerance.Name = "m_columnNodeSnapTolerance";
			this.m_columnNodeSnapTolerance.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnNodeSnapTolerance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.m_columnNodeSnapTolerance.Width = 120;
			// 
			// m_columnPolygonAreaTolerance
			// 
			this.m_columnPolygonAreaTolerance.FillWeight = 59.90594F;
			this.m_columnPolygonAreaTolerance.HeaderText = "PolygonAreaTolerance";
			this.m_columnPolygonAreaTolerance.Name = "m_columnPolygonAreaTolerance";
			this.m_columnPolygonAreaTolerance.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnPolygonAreaTolerance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.m_columnPolygonAreaTolerance.Width = 120;
			// 
			// m_columnCombineMode
			// 
			this.m_columnCombineMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnCombineMode.FillWeight = 40F;
			this.m_columnCombineMode.HeaderText = "CombineMode";
			this.m_columnCombineMode.Name = "m_columnCombineMode";
			this.m_columnCombineMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// m_columnDeleteSingleRegion
			// 
			this.m_columnDeleteSingleRegion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.NullValue = false;
			this.m_columnDeleteSingleRegion.DefaultCellStyle = dataGridViewCellStyle1;
			this.m_columnDeleteSingleRegion.FillWeight = 59.90594F;
			this.m_columnDeleteSingleRegion.HaveHeaderCheckBox = false;
			this.m_columnDeleteSingleRegion.HeaderText = "";
			this.m_columnDeleteSingleRegion.Name = "m_columnDeleteSingleRegion";
			this.m_columnDeleteSingleRegion.ReadOnly = true;
			// 
			// _FormCombinLittlePolygon
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(635, 308);
			this.Controls.Add(this.m_checkBoxAutoCloseDialog);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_toolStrip);
			this.Controls.Add(this.m_dataGridViewformCombinLittlePolygon);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormCombinLittlePolygon";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CombinLittlePolygon";
			this.Load += new System.EventHandler(this._FormCombinLittlePolygon_Load);
			this.m_toolStrip.ResumeLayout(false);
			this.m_toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewformCombinLittlePolygon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInverse;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
		private System.Windows.Forms.DataGridView m_dataGridViewformCombinLittlePolygon;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSetUniteValue;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoCloseDialog;
		private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn m_columnDataset;
		private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn m_columnDatasource;
		private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_columnNodeSnapTolerance;
		private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_columnPolygonAreaTolerance;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_columnCombineMode;
		private SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn m_columnDeleteSingleRegion;
	}
}
