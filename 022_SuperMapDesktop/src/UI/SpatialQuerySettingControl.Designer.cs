namespace SuperMap.Desktop.UI
{
	partial class SpatialQuerySettingControl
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpatialQuerySettingControl));
			this.m_groupBoxDescriptionOfQueryMethod = new UIGroupBox();
			this.m_labelDescriptionOfQueryMethod = new UILabel();
			this.m_pictureBox = new System.Windows.Forms.PictureBox();
			this.m_toolStrip = new UIToolStrip(this.components);
			this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonSelectInvert = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripLabelSearchingLayer = new System.Windows.Forms.ToolStripLabel();
			this.m_toolStripComboBoxSearchingLayer = new System.Windows.Forms.ToolStripComboBox();
			this.m_toolStripLabelSearchedCount = new System.Windows.Forms.ToolStripLabel();
			this.m_dataGridViewObjectSearched = new System.Windows.Forms.DataGridView();
			this.m_ColumnCheck = new DataGridViewCheckBoxImageAndTextColumn();
			this.m_ColumnType = new System.Windows.Forms.DataGridViewImageColumn();
			this.m_ColumnSearchedLayers = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_ColumnSpatialQueryMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_ColumnTabularQueryCondition = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_groupBoxDescriptionOfQueryMethod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).BeginInit();
			this.m_toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewObjectSearched)).BeginInit();
			this.SuspendLayout();
			// 
			// m_groupBoxDescriptionOfQueryMethod
			// 
			this.m_groupBoxDescriptionOfQueryMethod.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxDescriptionOfQueryMethod.Controls.Add(this.m_labelDescriptionOfQueryMethod);
			this.m_groupBoxDescriptionOfQueryMethod.Controls.Add(this.m_pictureBox);
			this.m_groupBoxDescriptionOfQueryMethod.Location = new System.Drawing.Point(3, 188);
			this.m_groupBoxDescriptionOfQueryMethod.Name = "m_groupBoxDescriptionOfQueryMethod";
			this.m_groupBoxDescriptionOfQueryMethod.Size = new System.Drawing.Size(573, 96);
			this.m_groupBoxDescriptionOfQueryMethod.TabIndex = 5;
			this.m_groupBoxDescriptionOfQueryMethod.TabStop = false;
			this.m_groupBoxDescriptionOfQueryMethod.Text = "DescriptionOfQueryMethod";
			// 
			// m_labelDescriptionOfQueryMethod
			// 
			this.m_labelDescriptionOfQueryMethod.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDescriptionOfQueryMethod.Location = new System.Drawing.Point(82, 19);
			this.m_labelDescriptionOfQueryMethod.Name = "m_labelDescriptionOfQueryMethod";
			this.m_labelDescriptionOfQueryMethod.Size = new System.Drawing.Size(485, 70);
			this.m_labelDescriptionOfQueryMethod.TabIndex = 1;
			// 
			// m_pictureBox
			// 
			this.m_pictureBox.Location = new System.Drawing.Point(6, 20);
			this.m_pictureBox.Name = "m_pictureBox";
			this.m_pictureBox.Size = new System.Drawing.Size(70, 70);
			this.m_pictureBox.TabIndex = 0;
			this.m_pictureBox.TabStop = false;
			// 
			// m_toolStrip
			// 
			this.m_toolStrip.AutoSize = false;
			this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_toolStripButtonSelectAll,
			this.m_toolStripButtonSelectInvert,
			this.m_toolStripButtonReset,
			this.m_toolStripSeparator,
			this.m_toolStripLabelSearchingLayer,
			this.m_toolStripComboBoxSearchingLayer,
			this.m_toolStripLabelSearchedCount});
			this.m_toolStrip.Location = new System.Drawing.Point(3, 0);
			this.m_toolStrip.Name = "m_toolStrip";
			this.m_toolStrip.Size = new System.Drawing.Size(573, 31);
			this.m_toolStrip.TabIndex = 3;
			this.m_toolStrip.Text = "toolStrip1";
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
			// m_toolStripButtonSelectInvert
			// 
			this.m_toolStripButtonSelectInvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSelectInvert.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInvert.Image")));
			this.m_toolStripButtonSelectInvert.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSelectInvert.Name = "m_toolStripButtonSelectInvert";
			this.m_toolStripButtonSelectInvert.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSelectInvert.Text = "SelectInvert";
			this.m_toolStripButtonSelectInvert.Click += new System.EventHandler(this.m_toolStripButtonSelectInvert_Click);
			// 
			// m_toolStripButtonReset
			// 
			this.m_toolStripButtonReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonReset.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonReset.Image")));
			this.m_toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonReset.Name = "m_toolStripButtonReset";
			this.m_toolStripButtonReset.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonReset.Text = "Reset";
			this.m_toolStripButtonReset.Click += new System.EventHandler(this.m_toolStripButtonReset_Click);
			// 
			// m_toolStripSeparator
			// 
			this.m_toolStripSeparator.Name = "m_toolStripSeparator";
			this.m_toolStripSeparator.Size = new System.Drawing.Size(6, 31);
			// 
			// m_toolStripLabelSearchingLayer
			// 
			this.m_toolStripLabelSearchingLayer.Name = "m_toolStripLabelSearchingLayer";
			this.m_toolStripLabelSearchingLayer.Size = new System.Drawing.Size(99, 28);
			this.m_toolStripLabelSearchingLayer.Text = "SearchingLayer:";
			// 
			// m_toolStripComboBoxSearchingLayer
			// 
			this.m_toolStripComboBoxSearchingLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_toolStripComboBoxSearchingLayer.Name = "m_toolStripComboBoxSearchingLayer";
			this.m_toolStripComboBoxSearchingLayer.Size = new System.Drawing.Size(200, 31);
			this.m_toolStripComboBoxSearchingLayer.SelectedIndexChanged += new System.EventHandler(this.m_toolStripComboBoxSearchingLayer_SelectedIndexChanged);
			// 
			// m_toolStripLabelSearchedCount
			// 
			this.m_toolStripLabelSearchedCount.Name = "m_toolStripLabelSearchedCount";
			this.m_toolStripLabelSearchedCount.Size = new System.Drawing.Size(129, 28);
			this.m_toolStripLabelSearchedCount.Text = "(0 Features Selected)";
			// 
			// m_dataGridViewObjectSearched
			// 
			this.m_dataGridViewObjectSearched.AllowUserToAddRows = false;
			this.m_dataGridViewObjectSearched.AllowUserToDeleteRows = false;
			this.m_dataGridViewObjectSearched.AllowUserToResizeRows = false;
			this.m_dataGridViewObjectSearched.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.m_dataGridViewObjectSearched.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewObjectSearched.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewObjectSearched.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewObjectSearched.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_ColumnCheck,
			this.m_ColumnType,
			this.m_ColumnSearchedLayers,
			this.m_ColumnSpatialQueryMode,
			this.m_ColumnTabularQueryCondition});
			this.m_dataGridViewObjectSearched.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.m_dataGridViewObjectSearched.Location = new System.Drawing.Point(3, 34);
			this.m_dataGridViewObjectSearched.Name = "m_dataGridViewObjectSearched";
			this.m_dataGridViewObjectSearched.RowHeadersVisible = false;
			this.m_dataGridViewObjectSearched.RowTemplate.Height = 23;
			this.m_dataGridViewObjectSearched.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.m_dataGridViewObjectSearched.Size = new System.Drawing.Size(573, 148);
			this.m_dataGridViewObjectSearched.TabIndex = 4;
			this.m_dataGridViewObjectSearched.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewObjectSearched_CellClick);
			this.m_dataGridViewObjectSearched.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewObjectSearched_CellValueChanged);
			this.m_dataGridViewObjectSearched.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewObjectSearched_CurrentCellDirtyStateChanged);
			this.m_dataGridViewObjectSearched.SelectionChanged += new System.EventHandler(this.m_dataGridViewObjectSearched_SelectionChanged);
			this.m_dataGridViewObjectSearched.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewObjectSearched_MouseClick);
			// 
			// m_ColumnCheck
			// 
			this.m_ColumnCheck.HaveHeaderCheckBox = false;
			this.m_ColumnCheck.HeaderText = "";
			this.m_ColumnCheck.Name = "m_ColumnCheck";
			this.m_ColumnCheck.ReadOnly = true;
			this.m_ColumnCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.m_ColumnCheck.Width = 40;
			// 
			// m_ColumnType
			// 
			this.m_ColumnType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.m_ColumnType.HeaderText = "Type";
			this.m_ColumnType.Name = "m_ColumnType";
			this.m_ColumnType.ReadOnly = true;
			this.m_ColumnType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.m_ColumnType.Width = 40;
			// 
			// m_ColumnSearchedLayers
			// 
			this.m_ColumnSearchedLayers.HeaderText = "SearchedLayers";
			this.m_ColumnSearchedLayers.Name = "m_ColumnSearchedLayers";
			this.m_ColumnSearchedLayers.ReadOnly = true;
			this.m_ColumnSearchedLayers.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.m_ColumnSearchedLayers.Width = 180;
			// 
			// m_ColumnSpatialQueryMode
			// 
			this.m_ColumnSpatialQueryMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_ColumnSpatialQueryMode.HeaderText = "SpatialQueryMode";
			this.m_ColumnSpatialQueryMode.Name = "m_ColumnSpatialQueryMode";
			this.m_ColumnSpatialQueryMode.Width = 140;
			// 
			// m_ColumnTabularQueryCondition
			// 
			this.m_ColumnTabularQueryCondition.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_ColumnTabularQueryCondition.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_ColumnTabularQueryCondition.HeaderText = "TabularQueryCondition";
			this.m_ColumnTabularQueryCondition.MinimumWidth = 140;
			this.m_ColumnTabularQueryCondition.Name = "m_ColumnTabularQueryCondition";
			// 
			// SpatialQuerySettingControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_groupBoxDescriptionOfQueryMethod);
			this.Controls.Add(this.m_toolStrip);
			this.Controls.Add(this.m_dataGridViewObjectSearched);
			this.Name = "SpatialQuerySettingControl";
			this.Size = new System.Drawing.Size(579, 287);
			this.m_groupBoxDescriptionOfQueryMethod.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).EndInit();
			this.m_toolStrip.ResumeLayout(false);
			this.m_toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewObjectSearched)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private UIGroupBox m_groupBoxDescriptionOfQueryMethod;
		private UILabel m_labelDescriptionOfQueryMethod;
		private System.Windows.Forms.PictureBox m_pictureBox;
		private UIToolStrip m_toolStrip;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInvert;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonReset;
		private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator;
		private System.Windows.Forms.ToolStripLabel m_toolStripLabelSearchingLayer;
		private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxSearchingLayer;
		private System.Windows.Forms.ToolStripLabel m_toolStripLabelSearchedCount;
		private System.Windows.Forms.DataGridView m_dataGridViewObjectSearched;
		private DataGridViewCheckBoxImageAndTextColumn m_ColumnCheck;
		private System.Windows.Forms.DataGridViewImageColumn m_ColumnType;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnSearchedLayers;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnSpatialQueryMode;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnTabularQueryCondition;
	}
}
