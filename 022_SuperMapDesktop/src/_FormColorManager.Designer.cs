namespace SuperMap.Desktop
{
	partial class _FormColorManager  
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button m_buttonSave;
		private System.Windows.Forms.Button m_buttonClose;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonEdit;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInvert;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonImport;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonExport;
		private System.Windows.Forms.DataGridView m_dataGridViewColor;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnSequence;
		private System.Windows.Forms.DataGridViewImageColumn m_ColumnColor;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnColorName;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnColorValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnHue;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnSaturation;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnLightness;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormColorManager));
            this.m_buttonSave = new System.Windows.Forms.Button();
            this.m_buttonClose = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInvert = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.m_dataGridViewColor = new System.Windows.Forms.DataGridView();
            this.m_ColumnSequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnColor = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_ColumnColorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnColorValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnHue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnSaturation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnLightness = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewColor)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonSave
            // 
            this.m_buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSave.Location = new System.Drawing.Point(459, 332);
            this.m_buttonSave.Name = "m_buttonSave";
            this.m_buttonSave.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSave.TabIndex = 0;
            this.m_buttonSave.Text = "保存";
            this.m_buttonSave.UseVisualStyleBackColor = true;
            this.m_buttonSave.Click += new System.EventHandler(this.m_buttonSave_Click);
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(540, 332);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 1;
            this.m_buttonClose.Text = "关闭";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonEdit,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInvert,
            this.toolStripSeparator3,
            this.m_toolStripButtonRemove,
            this.toolStripSeparator2,
            this.m_toolStripButtonImport,
            this.m_toolStripButtonExport});
            this.toolStrip1.Location = new System.Drawing.Point(9, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(595, 31);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdd.Text = "添加";
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // m_toolStripButtonEdit
            // 
            this.m_toolStripButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonEdit.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonEdit.Image")));
            this.m_toolStripButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonEdit.Name = "m_toolStripButtonEdit";
            this.m_toolStripButtonEdit.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonEdit.Text = "编辑";
            this.m_toolStripButtonEdit.Click += new System.EventHandler(this.m_toolStripButtonEdit_Click);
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
            this.m_toolStripButtonSelectAll.Text = "全选";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectInvert
            // 
            this.m_toolStripButtonSelectInvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInvert.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInvert.Image")));
            this.m_toolStripButtonSelectInvert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInvert.Name = "m_toolStripButtonSelectInvert";
            this.m_toolStripButtonSelectInvert.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectInvert.Text = "反选";
            this.m_toolStripButtonSelectInvert.Click += new System.EventHandler(this.m_toolStripButtonSelectInvert_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRemove.Text = "删除";
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonImport
            // 
            this.m_toolStripButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonImport.Image")));
            this.m_toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonImport.Name = "m_toolStripButtonImport";
            this.m_toolStripButtonImport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonImport.Text = "导入";
            this.m_toolStripButtonImport.Click += new System.EventHandler(this.m_toolStripButtonImport_Click);
            // 
            // m_toolStripButtonExport
            // 
            this.m_toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExport.Image")));
            this.m_toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
            this.m_toolStripButtonExport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonExport.Text = "导出";
            this.m_toolStripButtonExport.Click += new System.EventHandler(this.m_toolStripButtonExport_Click);
            // 
            // m_dataGridViewColor
            // 
            this.m_dataGridViewColor.AllowUserToAddRows = false;
            this.m_dataGridViewColor.AllowUserToDeleteRows = false;
            this.m_dataGridViewColor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewColor.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewColor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewColor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnSequence,
            this.m_ColumnColor,
            this.m_ColumnColorName,
            this.m_ColumnColorValue,
            this.m_ColumnHue,
            this.m_ColumnSaturation,
            this.m_ColumnLightness});
            this.m_dataGridViewColor.Location = new System.Drawing.Point(12, 34);
            this.m_dataGridViewColor.Name = "m_dataGridViewColor";
            this.m_dataGridViewColor.RowHeadersVisible = false;
            this.m_dataGridViewColor.RowTemplate.Height = 23;
            this.m_dataGridViewColor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewColor.Size = new System.Drawing.Size(603, 292);
            this.m_dataGridViewColor.TabIndex = 3;
            this.m_dataGridViewColor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewColor_MouseDoubleClick);
            // 
            // m_ColumnSequence
            // 
            this.m_ColumnSequence.HeaderText = "序号";
            this.m_ColumnSequence.Name = "m_ColumnSequence";
            this.m_ColumnSequence.ReadOnly = true;
            this.m_ColumnSequence.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnSequence.Width = 50;
            // 
            // m_ColumnColor
            // 
            this.m_ColumnColor.HeaderText = "颜色";
            this.m_ColumnColor.Name = "m_ColumnColor";
            this.m_ColumnColor.ReadOnly = true;
            this.m_ColumnColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_ColumnColorName
            // 
            this.m_ColumnColorName.HeaderText = "名称";
            this.m_ColumnColorName.Name = "m_ColumnColorName";
            this.m_ColumnColorName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnColorName.Width = 110;
            // 
            // m_ColumnColorValue
            // 
            this.m_ColumnColorValue.HeaderText = "颜色值";
            this.m_ColumnColorValue.Name = "m_ColumnColorValue";
            this.m_ColumnColorValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnColorValue.Width = 80;
            // 
            // m_ColumnHue
            // 
            this.m_ColumnHue.HeaderText = "色调";
            this.m_ColumnHue.Name = "m_ColumnHue";
            this.m_ColumnHue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnHue.Width = 80;
            // 
            // m_ColumnSaturation
            // 
            this.m_ColumnSaturation.HeaderText = "饱和度";
            this.m_ColumnSaturation.Name = "m_ColumnSaturation";
            this.m_ColumnSaturation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_ColumnSaturation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnSaturation.Width = 80;
            // 
            // m_ColumnLightness
            // 
            this.m_ColumnLightness.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnLightness.HeaderText = "亮度";
            this.m_ColumnLightness.Name = "m_ColumnLightness";
            this.m_ColumnLightness.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_ColumnLightness.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _FormColorManager
            // 
            this.AcceptButton = this.m_buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(627, 362);
            this.Controls.Add(this.m_dataGridViewColor);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_buttonSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormColorManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "自定义颜色管理";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewColor)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
