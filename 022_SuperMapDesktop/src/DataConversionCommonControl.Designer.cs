namespace SuperMap.Desktop
{
	partial class DataConversionCommonControl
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataConversionCommonControl));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.m_dataGridView = new System.Windows.Forms.DataGridView();
			this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
			this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonSelectedAll = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonReverseSelected = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonUndifySet = new System.Windows.Forms.ToolStripButton();
			this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dataGridViewComboBoxColumn3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dataGridViewComboBoxColumn4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dataGridViewComboBoxColumn5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_columnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_ColumnType = new System.Windows.Forms.DataGridViewImageColumn();
			this.m_ColumnDataset = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
			this.m_ColumnDatasource = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
			this.m_ColumnDesDatasource = new SuperMap.Desktop.UI.DataGridViewComboBoxDatasourceColumn();
			this.m_ColumnDesDataset = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_ColumnX = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_ColumnY = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_ColumnZ = new SuperMap.Desktop.UI.DataGridViewComboEditBoxColumn();
			this.m_ColumnLineFromZ = new SuperMap.Desktop.UI.DataGridViewComboEditBoxColumn();
			this.m_ColumnLineToZ = new SuperMap.Desktop.UI.DataGridViewComboEditBoxColumn();
			this.m_ColumnConversionField = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_smoothness = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_dataGridView
			// 
			this.m_dataGridView.AllowUserToAddRows = false;
			this.m_dataGridView.AllowUserToResizeRows = false;
			this.m_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.m_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_columnNumber,
			this.m_ColumnType,
			this.m_ColumnDataset,
			this.m_ColumnDatasource,
			this.m_ColumnDesDatasource,
			this.m_ColumnDesDataset,
			this.m_ColumnX,
			this.m_ColumnY,
			this.m_ColumnZ,
			this.m_ColumnLineFromZ,
			this.m_ColumnLineToZ,
			this.m_ColumnConversionField,
			this.m_smoothness});
			this.m_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.m_dataGridView.Location = new System.Drawing.Point(0, 31);
			this.m_dataGridView.Name = "m_dataGridView";
			this.m_dataGridView.RowHeadersVisible = false;
			this.m_dataGridView.RowTemplate.Height = 23;
			this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridView.Size = new System.Drawing.Size(540, 239);
			this.m_dataGridView.TabIndex = 0;
			this.m_dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellValueChanged);
			this.m_dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridView_CurrentCellDirtyStateChanged);
			this.m_dataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dataGridView_RowsAdded);
			this.m_dataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.m_dataGridView_RowsRemoved);
			this.m_dataGridView.SelectionChanged += new System.EventHandler(this.m_dataGridView_SelectionChanged);
			this.m_dataGridView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridView_MouseClick);
			this.m_dataGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridView_MouseDoubleClick);
			// 
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_toolStripButtonAdd,
			this.toolStripSeparator1,
			this.m_toolStripButtonSelectedAll,
			this.m_toolStripButtonReverseSelected,
			this.toolStripSeparator2,
			this.m_toolStripButtonRemove,
			this.m_toolStripSeparator1,
			this.m_toolStripButtonUndifySet});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(540, 31);
			this.toolStrip1.TabIndex = 1;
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
			this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
			// 
			// m_toolStripButtonSelectedAll
			// 
			this.m_toolStripButtonSelectedAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSelectedAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectedAll.Image")));
			this.m_toolStripButtonSelectedAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSelectedAll.Name = "m_toolStripButtonSelectedAll";
			this.m_toolStripButtonSelectedAll.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSelectedAll.Text = "SelectedAll";
			this.m_toolStripButtonSelectedAll.Click += new System.EventHandler(this.m_toolStripButtonSelectedAll_Click);
			// 
			// m_toolStripButtonReverseSelected
			// 
			this.m_toolStripButtonReverseSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonReverseSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonReverseSelected.Image")));
			this.m_toolStripButtonReverseSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonReverseSelected.Name = "m_toolStripButtonReverseSelected";
			this.m_toolStripButtonReverseSelected.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonReverseSelected.Text = "ReverseSelected";
			this.m_toolStripButtonReverseSelected.Click += new System.EventHandler(this.m_toolStripButtonReverseSelected_Click);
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
			this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
			// 
			// m_toolStripSeparator1
			// 
			this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
			this.m_toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
			// 
			// m_toolStripButtonUndifySet
			// 
			this.m_toolStripButtonUndifySet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonUndifySet.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonUndifySet.Image")));
			this.m_toolStripButtonUndifySet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonUndifySet.Name = "m_toolStripButtonUndifySet";
			this.m_toolStripButtonUndifySet.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonUndifySet.Text = "UndifySet";
			this.m_toolStripButtonUndifySet.Click += new System.EventHandler(this.m_toolStripButtonUndifySet_Click);
			// 
			// dataGridViewComboBoxColumn1
			// 
			this.dataGridViewComboBoxColumn1.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.dataGridViewComboBoxColumn1.HeaderText = "SaveAtDatasource";
			this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
			this.dataGridViewComboBoxColumn1.Width = 120;
			// 
			// dataGridViewComboBoxColumn2
			// 
			this.dataGridViewComboBoxColumn2.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.dataGridViewComboBoxColumn2.HeaderText = "X";
			this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
			this.dataGridViewComboBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewComboBoxColumn2.Visible = false;
			// 
			// dataGridViewComboBoxColumn3
			// 
			this.dataGridViewComboBoxColumn3.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.dataGridViewComboBoxColumn3.HeaderText = "Y";
			this.dataGridViewComboBoxColumn3.Name = "dataGridViewComboBoxColumn3";
			this.dataGridViewComboBoxColumn3.Visible = false;
			// 
			// dataGridViewComboBoxColumn4
			// 
			this.dataGridViewComboBoxColumn4.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.dataGridViewComboBoxColumn4.HeaderText = "Z";
			this.dataGridViewComboBoxColumn4.Name = "dataGridViewComboBoxColumn4";
			this.dataGridViewComboBoxColumn4.Visible = false;
			// 
			// dataGridViewComboBoxColumn5
			// 
			this.dataGridViewComboBoxColumn5.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.dataGridViewComboBoxColumn5.HeaderText = "Field";
			this.dataGridViewComboBoxColumn5.Name = "dataGridViewComboBoxColumn5";
			this.dataGridViewComboBoxColumn5.Visible = false;
			// 
			// m_columnNumber
			// 
			this.m_columnNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.m_columnNumber.DefaultCellStyle = dataGridViewCellStyle1;
			this.m_columnNumber.HeaderText = "Index";
			this.m_columnNumber.Name = "m_columnNumber";
			this.m_columnNumber.ReadOnly = true;
			this.m_columnNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// m_ColumnType
			// 
			this.m_ColumnType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_ColumnType.HeaderText = "Type";
			this.m_ColumnType.Name = "m_ColumnType";
			this.m_ColumnType.ReadOnly = true;
			this.m_ColumnType.Visible = false;
			// 
			// m_ColumnDataset
			// 
			this.m_ColumnDataset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_ColumnDataset.HeaderText = "Dataset";
			this.m_ColumnDataset.Name = "m_ColumnDataset";
			this.m_ColumnDataset.ReadOnly = true;
			// 
			// m_ColumnDatasource
			// 
			this.m_ColumnDatasource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_ColumnDatasource.HeaderText = "Datasource";
			this.m_ColumnDatasource.Name = "m_ColumnDatasource";
			this.m_ColumnDatasource.ReadOnly = true;
			// 
			// m_ColumnDesDatasource
			// 
			this.m_ColumnDesDatasource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_ColumnDesDatasource.HeaderText = "SaveAtDatasource";
			this.m_ColumnDesDatasource.Name = "m_ColumnDesDatasource";
			// 
			// m_ColumnDesDataset
			// 
			this.m_ColumnDesDataset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_ColumnDesDataset.HeaderText = "SaveDataset";
			this.m_ColumnDesDataset.Name = "m_ColumnDesDataset";
			// 
			// m_ColumnX
			// 
			this.m_ColumnX.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_ColumnX.HeaderText = "X";
			this.m_ColumnX.Name = "m_ColumnX";
			this.m_ColumnX.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_ColumnX.Visible = false;
			// 
			// m_ColumnY
			// 
			this.m_ColumnY.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_ColumnY.HeaderText = "Y";
			this.m_ColumnY.Name = "m_ColumnY";
			this.m_ColumnY.Visible = false;
			// 
			// m_ColumnZ
			// 
			this.m_ColumnZ.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_ColumnZ.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_ColumnZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.m_ColumnZ.HeaderText = "Z";
			this.m_ColumnZ.Name = "m_ColumnZ";
			this.m_ColumnZ.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_ColumnZ.Visible = false;
			// 
			// m_ColumnLineFromZ
			// 
			this.m_ColumnLineFromZ.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_ColumnLineFromZ.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_ColumnLineFromZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.m_ColumnLineFromZ.HeaderText = "Z";
			this.m_ColumnLineFromZ.Name = "m_ColumnLineFromZ";
			this.m_ColumnLineFromZ.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_ColumnLineFromZ.Visible = false;
			// 
			// m_ColumnLineToZ
			// 
			this.m_ColumnLineToZ.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.m_ColumnLineToZ.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_ColumnLineToZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.m_ColumnLineToZ.HeaderText = "Z";
			this.m_ColumnLineToZ.Name = "m_ColumnLineToZ";
			this.m_ColumnLineToZ.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_ColumnLineToZ.Visible = false;
			// 
			// m_ColumnConversionField
			// 
			this.m_ColumnConversionField.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_ColumnConversionField.HeaderText = "Field";
			this.m_ColumnConversionField.Name = "m_ColumnConversionField";
			this.m_ColumnConversionField.Visible = false;
			// 
			// m_smoothness
			// 
			this.m_smoothness.HeaderText = "smoothness";
			this.m_smoothness.Name = "m_smoothness";
			this.m_smoothness.Visible = false;
			// 
			// DataConversionCommonControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_dataGridView);
			this.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "DataConversionCommonControl";
			this.Size = new System.Drawing.Size(540, 270);
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView m_dataGridView;
		private SuperMap.Desktop.UI.UIToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectedAll;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonReverseSelected;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
		private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonUndifySet;
		private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
		private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
		private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
		private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn4;
		private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnNumber;
		private System.Windows.Forms.DataGridViewImageColumn m_ColumnType;
		private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn m_ColumnDataset;
		private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn m_ColumnDatasource;
		private SuperMap.Desktop.UI.DataGridViewComboBoxDatasourceColumn m_ColumnDesDatasource;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnDesDataset;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnX;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnY;
		private SuperMap.Desktop.UI.DataGridViewComboEditBoxColumn m_ColumnZ;
		private SuperMap.Desktop.UI.DataGridViewComboEditBoxColumn m_ColumnLineFromZ;
		private SuperMap.Desktop.UI.DataGridViewComboEditBoxColumn m_ColumnLineToZ;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnConversionField;
		private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_smoothness;
	}
}
