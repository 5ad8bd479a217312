namespace SuperMap.Desktop
{
	partial class _ControlLayerImageAndGridProperty
	{
		/// <summary>
		/// 设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region 组件设计器生成的代码

		/// <summary> 
		/// 释放所有正在使用的资源。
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

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_GroupBoxRaster = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_trackBarTextBoxContrast = new SuperMap.Desktop.UI.UITrackBarTextBox();
			this.m_labelContrast = new SuperMap.Desktop.UI.UILabel();
			this.m_trackBarTextBoxBrightness = new SuperMap.Desktop.UI.UITrackBarTextBox();
			this.m_labelBrightness = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxRelateDataset.SuspendLayout();
			this.m_groupBoxVisualControl.SuspendLayout();
			this.m_GroupBoxRaster.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_GroupBoxRaster
			// 
			this.m_GroupBoxRaster.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_GroupBoxRaster.BackColor = System.Drawing.Color.Transparent;
			this.m_GroupBoxRaster.Controls.Add(this.m_trackBarTextBoxContrast);
			this.m_GroupBoxRaster.Controls.Add(this.m_labelContrast);
			this.m_GroupBoxRaster.Controls.Add(this.m_trackBarTextBoxBrightness);
			this.m_GroupBoxRaster.Controls.Add(this.m_labelBrightness);
			this.m_GroupBoxRaster.Location = new System.Drawing.Point(3, 286);
			this.m_GroupBoxRaster.Name = "m_GroupBoxRaster";
			this.m_GroupBoxRaster.Size = new System.Drawing.Size(275, 77);
			this.m_GroupBoxRaster.TabIndex = 2;
			this.m_GroupBoxRaster.TabStop = false;
			this.m_GroupBoxRaster.Text = "GridProperty";
			// 
			// m_trackBarTextBoxContrast
			// 
			this.m_trackBarTextBoxContrast.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_trackBarTextBoxContrast.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_trackBarTextBoxContrast.Increment = 1;
			this.m_trackBarTextBoxContrast.Location = new System.Drawing.Point(107, 43);
			this.m_trackBarTextBoxContrast.MaxValue = 100;
			this.m_trackBarTextBoxContrast.MinValue = -100;
			this.m_trackBarTextBoxContrast.Name = "m_trackBarTextBoxContrast";
			this.m_trackBarTextBoxContrast.ReadOnly = false;
			this.m_trackBarTextBoxContrast.Size = new System.Drawing.Size(162, 21);
			this.m_trackBarTextBoxContrast.TabIndex = 3;
			this.m_trackBarTextBoxContrast.Value = 0;
			// 
			// m_labelContrast
			// 
			this.m_labelContrast.AutoSize = true;
			this.m_labelContrast.BackColor = System.Drawing.Color.Transparent;
			this.m_labelContrast.Location = new System.Drawing.Point(7, 45);
			this.m_labelContrast.Name = "m_labelContrast";
			this.m_labelContrast.Size = new System.Drawing.Size(59, 12);
			this.m_labelContrast.TabIndex = 2;
			this.m_labelContrast.Text = "Contrast:";
			// 
			// m_trackBarTextBoxBrightness
			// 
			this.m_trackBarTextBoxBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_trackBarTextBoxBrightness.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_trackBarTextBoxBrightness.Increment = 1;
			this.m_trackBarTextBoxBrightness.Location = new System.Drawing.Point(107, 16);
			this.m_trackBarTextBoxBrightness.MaxValue = 100;
			this.m_trackBarTextBoxBrightness.MinValue = -100;
			this.m_trackBarTextBoxBrightness.Name = "m_trackBarTextBoxBrightness";
			this.m_trackBarTextBoxBrightness.ReadOnly = false;
			this.m_trackBarTextBoxBrightness.Size = new System.Drawing.Size(162, 21);
			this.m_trackBarTextBoxBrightness.TabIndex = 1;
			this.m_trackBarTextBoxBrightness.Value = 0;
			// 
			// m_labelBrightness
			// 
			this.m_labelBrightness.AutoSize = true;
			this.m_labelBrightness.BackColor = System.Drawing.Color.Transparent;
			this.m_labelBrightness.Location = new System.Drawing.Point(7, 22);
			this.m_labelBrightness.Name = "m_labelBrightness";
			this.m_labelBrightness.Size = new System.Drawing.Size(71, 12);
			this.m_labelBrightness.TabIndex = 0;
			this.m_labelBrightness.Text = "Brightness:";
			// 
			// _ControlLayerImageAndGridProperty
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_GroupBoxRaster);
			this.Name = "_ControlLayerImageAndGridProperty";
			this.Size = new System.Drawing.Size(281, 470);
			this.Controls.SetChildIndex(this.m_groupBoxVisualControl, 0);
			this.Controls.SetChildIndex(this.m_groupBoxRelateDataset, 0);
			this.Controls.SetChildIndex(this.m_GroupBoxRaster, 0);
			this.m_groupBoxRelateDataset.ResumeLayout(false);
			this.m_groupBoxRelateDataset.PerformLayout();
			this.m_groupBoxVisualControl.ResumeLayout(false);
			this.m_groupBoxVisualControl.PerformLayout();
			this.m_GroupBoxRaster.ResumeLayout(false);
			this.m_GroupBoxRaster.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		protected UI.UIGroupBox m_GroupBoxRaster;
		protected UI.UITrackBarTextBox m_trackBarTextBoxContrast;
		protected UI.UILabel m_labelContrast;
		protected UI.UITrackBarTextBox m_trackBarTextBoxBrightness;
		protected UI.UILabel m_labelBrightness;

	}
}
