namespace SuperMap.Desktop
{
	internal partial class FormMapPerformance
	{
		private System.ComponentModel.IContainer components;
		private SuperMap.Desktop.UI.UIButton m_buttonClose;
		private System.Windows.Forms.ToolStripLabel m_toolStripLabelViewMode;
		private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxViewMode;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonExport;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSetting;
		private SuperMap.Desktop.UI.UIToolStrip m_toolStripMenu;
		private System.Windows.Forms.DataVisualization.Charting.Chart m_chartLayers;
		private System.Windows.Forms.TreeView m_treeViewScale;
		private EaglePictureBox m_pictureBoxEagle;
		private System.Windows.Forms.DataVisualization.Charting.Chart m_chartScales;
		private SuperMap.Desktop.UI.UIPanel m_panelLayers;
		private SuperMap.Desktop.UI.UIPanel m_panelScales;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsRealTime;
		private SuperMap.Desktop.UI.UIButton m_buttonPreformance;
		private System.Windows.Forms.ToolStripSplitButton m_toolStripButtonClear;
		private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuClear;
		private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuClearAll;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">是否释放托管资源。</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMapPerformance));
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
			this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
			this.m_toolStripLabelViewMode = new System.Windows.Forms.ToolStripLabel();
			this.m_toolStripComboBoxViewMode = new System.Windows.Forms.ToolStripComboBox();
			this.m_toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonSetting = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripMenu = new SuperMap.Desktop.UI.UIToolStrip(this.components);
			this.m_toolStripButtonClear = new System.Windows.Forms.ToolStripSplitButton();
			this.m_toolStripMenuClear = new System.Windows.Forms.ToolStripMenuItem();
			this.m_toolStripMenuClearAll = new System.Windows.Forms.ToolStripMenuItem();
			this.m_chartLayers = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.m_treeViewScale = new System.Windows.Forms.TreeView();
			this.m_chartScales = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.m_panelLayers = new SuperMap.Desktop.UI.UIPanel();
			this.m_panelScales = new SuperMap.Desktop.UI.UIPanel();
			this.m_checkBoxIsRealTime = new SuperMap.Desktop.UI.UICheckBox();
			this.m_buttonPreformance = new SuperMap.Desktop.UI.UIButton();
			this.m_pictureBoxEagle = new EaglePictureBox();
			this.m_toolStripMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_chartLayers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chartScales)).BeginInit();
			this.m_panelLayers.SuspendLayout();
			this.m_panelScales.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxEagle)).BeginInit();
			this.SuspendLayout();
			// 
			// m_buttonClose
			// 
			this.m_buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonClose.Location = new System.Drawing.Point(670, 460);
			this.m_buttonClose.Name = "m_buttonClose";
			this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
			this.m_buttonClose.TabIndex = 4;
			this.m_buttonClose.Text = "Close";
			this.m_buttonClose.UseVisualStyleBackColor = true;
			this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
			// 
			// m_toolStripLabelViewMode
			// 
			this.m_toolStripLabelViewMode.Name = "m_toolStripLabelViewMode";
			this.m_toolStripLabelViewMode.Size = new System.Drawing.Size(70, 28);
			this.m_toolStripLabelViewMode.Text = "ViewMode";
			// 
			// m_toolStripComboBoxViewMode
			// 
			this.m_toolStripComboBoxViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_toolStripComboBoxViewMode.Name = "m_toolStripComboBoxViewMode";
			this.m_toolStripComboBoxViewMode.Size = new System.Drawing.Size(121, 31);
			// 
			// m_toolStripButtonExport
			// 
			this.m_toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExport.Image")));
			this.m_toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
			this.m_toolStripButtonExport.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonExport.Text = "Export";
			this.m_toolStripButtonExport.Click += new System.EventHandler(this.m_toolStripButtonExport_Click);
			// 
			// m_toolStripButtonSetting
			// 
			this.m_toolStripButtonSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSetting.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSetting.Image")));
			this.m_toolStripButtonSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSetting.Name = "m_toolStripButtonSetting";
			this.m_toolStripButtonSetting.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSetting.Text = "Setting";
			this.m_toolStripButtonSetting.Click += new System.EventHandler(this.m_toolStripButtonSetting_Click);
			// 
			// m_toolStripMenu
			// 
			this.m_toolStripMenu.AutoSize = false;
			this.m_toolStripMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.m_toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_toolStripLabelViewMode,
			this.m_toolStripComboBoxViewMode,
			this.m_toolStripButtonClear,
			this.m_toolStripButtonExport,
			this.m_toolStripButtonSetting});
			this.m_toolStripMenu.Location = new System.Drawing.Point(0, 0);
			this.m_toolStripMenu.Name = "m_toolStripMenu";
			this.m_toolStripMenu.Size = new System.Drawing.Size(757, 31);
			this.m_toolStripMenu.TabIndex = 0;
			this.m_toolStripMenu.Text = "toolStrip1";
			// 
			// m_toolStripButtonClear
			// 
			this.m_toolStripButtonClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonClear.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_toolStripMenuClear,
			this.m_toolStripMenuClearAll});
			this.m_toolStripButtonClear.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonClear.Image")));
			this.m_toolStripButtonClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonClear.Name = "m_toolStripButtonClear";
			this.m_toolStripButtonClear.Size = new System.Drawing.Size(40, 28);
			this.m_toolStripButtonClear.Text = "toolStripSplitButton1";
			this.m_toolStripButtonClear.ButtonClick += new System.EventHandler(this.m_toolStripButtonClear_ButtonClick);
			// 
			// m_toolStripMenuClear
			// 
			this.m_toolStripMenuClear.Name = "m_toolStripMenuClear";
			this.m_toolStripMenuClear.Size = new System.Drawing.Size(224, 22);
			this.m_toolStripMenuClear.Text = "m_toolStripButtonClear";
			this.m_toolStripMenuClear.Click += new System.EventHandler(this.m_toolStripMenuClear_Click);
			// 
			// m_toolStripMenuClearAll
			// 
			this.m_toolStripMenuClearAll.Name = "m_toolStripMenuClearAll";
			this.m_toolStripMenuClearAll.Size = new System.Drawing.Size(224, 22);
			this.m_toolStripMenuClearAll.Text = "m_toolStripButtonClearAll";
			this.m_toolStripMenuClearAll.Click += new System.EventHandler(this.m_toolStripMenuClearAll_Click);
			// 
			// m_chartLayers
			// 
			this.m_chartLayers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_chartLayers.BorderSkin.BorderWidth = 10;
			chartArea1.Name = "ChartArea1";
			this.m_chartLayers.ChartAreas.Add(chartArea1);
			legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
			legend1.IsTextAutoFit = false;
			legend1.Name = "Legend1";
			this.m_chartLayers.Legends.Add(legend1);
			this.m_chartLayers.Location = new System.Drawing.Point(0, 3);
			this.m_chartLayers.Name = "m_chartLayers";
			series1.ChartArea = "ChartArea1";
			series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
			series1.Color = System.Drawing.Color.Red;
			series1.Legend = "Legend1";
			series1.Name = "Series1";
			series2.ChartArea = "ChartArea1";
			series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
			series2.Legend = "Legend1";
			series2.Name = "Series2";
			this.m_chartLayers.Series.Add(series1);
			this.m_chartLayers.Series.Add(series2);
			this.m_chartLayers.Size = new System.Drawing.Size(567, 291);
			this.m_chartLayers.TabIndex = 0;
			this.m_chartLayers.Text = "m_chartLayers";
			title1.Name = "Title1";
			title1.Text = "LayerCharts";
			this.m_chartLayers.Titles.Add(title1);
			this.m_chartLayers.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ChartLayers_MouseClick);
			this.m_chartLayers.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChartLayers_MouseMove);
			// 
			// m_treeViewScale
			// 
			this.m_treeViewScale.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.m_treeViewScale.ItemHeight = 18;
			this.m_treeViewScale.Location = new System.Drawing.Point(12, 34);
			this.m_treeViewScale.Name = "m_treeViewScale";
			this.m_treeViewScale.ShowNodeToolTips = true;
			this.m_treeViewScale.Size = new System.Drawing.Size(160, 420);
			this.m_treeViewScale.TabIndex = 1;
			this.m_treeViewScale.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_treeViewScale_BeforeSelect);
			this.m_treeViewScale.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeViewScale_AfterSelect);
			// 
			// m_chartScales
			// 
			this.m_chartScales.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_chartScales.BorderlineWidth = 10;
			chartArea2.Name = "ChartArea1";
			this.m_chartScales.ChartAreas.Add(chartArea2);
			this.m_chartScales.Location = new System.Drawing.Point(0, 0);
			this.m_chartScales.Name = "m_chartScales";
			series3.ChartArea = "ChartArea1";
			series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
			series3.Name = "Series1";
			series4.ChartArea = "ChartArea1";
			series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
			series4.Name = "Series2";
			this.m_chartScales.Series.Add(series3);
			this.m_chartScales.Series.Add(series4);
			this.m_chartScales.Size = new System.Drawing.Size(561, 120);
			this.m_chartScales.TabIndex = 0;
			this.m_chartScales.Text = "m_chartScales";
			title2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
			title2.Name = "Title1";
			title2.Text = "All Chart";
			title2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Stacked;
			this.m_chartScales.Titles.Add(title2);
			this.m_chartScales.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ChartScales_MouseClick);
			this.m_chartScales.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChartScales_MouseMove);
			// 
			// m_panelLayers
			// 
			this.m_panelLayers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_panelLayers.BackColor = System.Drawing.Color.Transparent;
			this.m_panelLayers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_panelLayers.Controls.Add(this.m_chartLayers);
			this.m_panelLayers.Location = new System.Drawing.Point(178, 34);
			this.m_panelLayers.Name = "m_panelLayers";
			this.m_panelLayers.Size = new System.Drawing.Size(567, 294);
			this.m_panelLayers.TabIndex = 6;
			// 
			// m_panelScales
			// 
			this.m_panelScales.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_panelScales.BackColor = System.Drawing.Color.Transparent;
			this.m_panelScales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_panelScales.Controls.Add(this.m_chartScales);
			this.m_panelScales.Location = new System.Drawing.Point(179, 334);
			this.m_panelScales.Name = "m_panelScales";
			this.m_panelScales.Size = new System.Drawing.Size(566, 120);
			this.m_panelScales.TabIndex = 7;
			// 
			// m_checkBoxIsRealTime
			// 
			this.m_checkBoxIsRealTime.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.m_checkBoxIsRealTime.AutoSize = true;
			this.m_checkBoxIsRealTime.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxIsRealTime.Location = new System.Drawing.Point(12, 467);
			this.m_checkBoxIsRealTime.Name = "m_checkBoxIsRealTime";
			this.m_checkBoxIsRealTime.Size = new System.Drawing.Size(84, 16);
			this.m_checkBoxIsRealTime.TabIndex = 2;
			this.m_checkBoxIsRealTime.Text = "IsRealTime";
			this.m_checkBoxIsRealTime.UseVisualStyleBackColor = true;
			this.m_checkBoxIsRealTime.CheckedChanged += new System.EventHandler(this.m_checkBoxIsRealTime_CheckedChanged);
			// 
			// m_buttonPreformance
			// 
			this.m_buttonPreformance.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.m_buttonPreformance.Location = new System.Drawing.Point(589, 460);
			this.m_buttonPreformance.Name = "m_buttonPreformance";
			this.m_buttonPreformance.Size = new System.Drawing.Size(75, 23);
			this.m_buttonPreformance.TabIndex = 3;
			this.m_buttonPreformance.Text = "Preformance";
			this.m_buttonPreformance.UseVisualStyleBackColor = true;
			this.m_buttonPreformance.Click += new System.EventHandler(this.m_buttonPreformance_Click);
			// 
			// m_pictureBoxEagle
			// 
			this.m_pictureBoxEagle.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.m_pictureBoxEagle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_pictureBoxEagle.EagleRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.m_pictureBoxEagle.Location = new System.Drawing.Point(565, 334);
			this.m_pictureBoxEagle.Name = "m_pictureBoxEagle";
			this.m_pictureBoxEagle.Size = new System.Drawing.Size(180, 120);
			this.m_pictureBoxEagle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.m_pictureBoxEagle.TabIndex = 4;
			this.m_pictureBoxEagle.TabStop = false;
			this.m_pictureBoxEagle.Visible = false;
			// 
			// FormMapPerformance
			// 
			this.AcceptButton = this.m_buttonPreformance;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonClose;
			this.ClientSize = new System.Drawing.Size(757, 495);
			this.Controls.Add(this.m_checkBoxIsRealTime);
			this.Controls.Add(this.m_panelScales);
			this.Controls.Add(this.m_panelLayers);
			this.Controls.Add(this.m_pictureBoxEagle);
			this.Controls.Add(this.m_treeViewScale);
			this.Controls.Add(this.m_toolStripMenu);
			this.Controls.Add(this.m_buttonPreformance);
			this.Controls.Add(this.m_buttonClose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(418, 265);
			this.Name = "FormMapPerformance";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "FormMapPerformance";
			this.m_toolStripMenu.ResumeLayout(false);
			this.m_toolStripMenu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_chartLayers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_chartScales)).EndInit();
			this.m_panelLayers.ResumeLayout(false);
			this.m_panelScales.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxEagle)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
