namespace SuperMap.Desktop
{
	partial class _ControlPathGuide3D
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ControlPathGuide3D));
			this.m_dataGridViewResultShow = new System.Windows.Forms.DataGridView();
			this.m_columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnNavigation = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnDistance = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_uiToolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
			this.m_toolStripLabelRoute = new System.Windows.Forms.ToolStripLabel();
			this.m_toolStripComboBoxRoute = new System.Windows.Forms.ToolStripComboBox();
			this.m_toolStripButtonSpeedUp = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonPlay = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonSpeedReduiction = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewResultShow)).BeginInit();
			this.m_uiToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_dataGridViewResultShow
			// 
			this.m_dataGridViewResultShow.AllowUserToAddRows = false;
			this.m_dataGridViewResultShow.AllowUserToResizeRows = false;
			this.m_dataGridViewResultShow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_dataGridViewResultShow.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewResultShow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewResultShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewResultShow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.m_columnIndex,
				this.m_columnNavigation,
				this.m_columnWeight,
				this.m_columnDistance});
			this.m_dataGridViewResultShow.Location = new System.Drawing.Point(4, 37);
			this.m_dataGridViewResultShow.Name = "m_dataGridViewResultShow";
			this.m_dataGridViewResultShow.RowHeadersVisible = false;
			this.m_dataGridViewResultShow.RowTemplate.Height = 23;
			this.m_dataGridViewResultShow.Size = new System.Drawing.Size(822, 176);
			this.m_dataGridViewResultShow.TabIndex = 1;
			this.m_dataGridViewResultShow.Visible = false;
			// 
			// m_columnIndex
			// 
			this.m_columnIndex.HeaderText = "Index";
			this.m_columnIndex.Name = "m_columnIndex";
			this.m_columnIndex.Width = 50;
			// 
			// m_columnNavigation
			// 
			this.m_columnNavigation.HeaderText = "Navigation";
			this.m_columnNavigation.Name = "m_columnNavigation";
			this.m_columnNavigation.Width = 450;
			// 
			// m_columnWeight
			// 
			this.m_columnWeight.HeaderText = "Weight";
			this.m_columnWeight.Name = "m_columnWeight";
			this.m_columnWeight.Width = 150;
			// 
			// m_columnDistance
			// 
			this.m_columnDistance.HeaderText = "Distance";
			this.m_columnDistance.Name = "m_columnDistance";
			this.m_columnDistance.Width = 173;
			// 
			// m_uiToolStrip
			// 
			this.m_uiToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_uiToolStrip.AutoSize = false;
			this.m_uiToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.m_uiToolStrip.Enabled = false;
			this.m_uiToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_uiToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.m_uiToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_toolStripLabelRoute,
				this.m_toolStripComboBoxRoute,
				this.m_toolStripButtonSpeedUp,
				this.m_toolStripButtonPlay,
				this.m_toolStripButtonSpeedReduiction});
			this.m_uiToolStrip.Location = new System.Drawing.Point(4, 4);
			this.m_uiToolStrip.Name = "m_uiToolStrip";
			this.m_uiToolStrip.Size = new System.Drawing.Size(822, 30);
			this.m_uiToolStrip.TabIndex = 2;
			this.m_uiToolStrip.Text = "uiToolStrip1";
			// 
			// m_toolStripLabelRoute
			// 
			this.m_toolStripLabelRoute.Name = "m_toolStripLabelRoute";
			this.m_toolStripLabelRoute.Size = new System.Drawing.Size(42, 27);
			this.m_toolStripLabelRoute.Text = "Route";
			// 
			// m_toolStripComboBoxRoute
			// 
			this.m_toolStripComboBoxRoute.Name = "m_toolStripComboBoxRoute";
			this.m_toolStripComboBoxRoute.Size = new System.Drawing.Size(121, 30);
			// 
			// m_toolStripButtonSpeedUp
			// 
			this.m_toolStripButtonSpeedUp.AutoSize = false;
			this.m_toolStripButtonSpeedUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSpeedUp.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSpeedUp.Image")));
			this.m_toolStripButtonSpeedUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSpeedUp.Name = "m_toolStripButtonSpeedUp";
			this.m_toolStripButtonSpeedUp.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSpeedUp.Text = "SpeedUp";
			this.m_toolStripButtonSpeedUp.Click += new System.EventHandler(this.m_toolStripButtonSpeedUp_Click);
			// 
			// m_toolStripButtonPlay
			// 
			this.m_toolStripButtonPlay.AutoSize = false;
			this.m_toolStripButtonPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonPlay.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonPlay.Image")));
			this.m_toolStripButtonPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonPlay.Name = "m_toolStripButtonPlay";
			this.m_toolStripButtonPlay.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonPlay.Text = "Play";
			this.m_toolStripButtonPlay.Click += new System.EventHandler(this.m_toolStripButtonPlay_Click);
			// 
			// m_toolStripButtonSpeedReduiction
			// 
			this.m_toolStripButtonSpeedReduiction.AutoSize = false;
			this.m_toolStripButtonSpeedReduiction.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSpeedReduiction.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSpeedReduiction.Image")));
			this.m_toolStripButtonSpeedReduiction.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSpeedReduiction.Name = "m_toolStripButtonSpeedReduiction";
			this.m_toolStripButtonSpeedReduiction.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSpeedReduiction.Text = "SpeedReduction";
			this.m_toolStripButtonSpeedReduiction.Click += new System.EventHandler(this.m_toolStripButtonSpeedReduiction_Click);
			// 
			// _ControlPathGuide3D
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.m_uiToolStrip);
			this.Controls.Add(this.m_dataGridViewResultShow);
			this.Name = "_ControlPathGuide3D";
			this.Size = new System.Drawing.Size(829, 216);
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewResultShow)).EndInit();
			this.m_uiToolStrip.ResumeLayout(false);
			this.m_uiToolStrip.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView m_dataGridViewResultShow;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnIndex;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnNavigation;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnWeight;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDistance;
		private SuperMap.Desktop.UI.UIToolStrip m_uiToolStrip;
		private System.Windows.Forms.ToolStripLabel m_toolStripLabelRoute;
		private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxRoute;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSpeedUp;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonPlay;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSpeedReduiction;
	}
}
