/*
 * Sets up the property panel for a 3D vector layer by moving and resizing controls that it
 * inherits from _ControlLayer3DVectorProperty. It also makes the style button and its label
 * visible, and fixes the panel size at 513 by 276.
 */
namespace SuperMap.Desktop
{
	internal class _ControlLayer3DVector : _ControlLayer3DVectorProperty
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
			// The designer container may be null when no components were added, so it is only
			// disposed when it exists and managed cleanup was asked for.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxModel.SuspendLayout();
			this.m_groupBoxVector.SuspendLayout();
			this.m_GroupBoxFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxModel
			// 
			this.m_groupBoxModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_groupBoxModel.Location = new System.Drawing.Point(257, 139);
			this.m_groupBoxModel.Size = new System.Drawing.Size(249, 128);
			// 
			// m_trackBarTextBoxPreloadRange
			// 
			this.m_trackBarTextBoxPreloadRange.Size = new System.Drawing.Size(122, 21);
			// 
			// m_textBoxFilterPixelSize
			// 
			this.m_textBoxFilterPixelSize.Size = new System.Drawing.Size(122, 21);
			// 
			// m_textBoxBestLOD1
			// 
			this.m_textBoxBestLOD1.Size = new System.Drawing.Size(122, 21);
			// 
			// m_comboBoxMaxVisibleDistance
			// 
			this.m_comboBoxMaxVisibleDistance.Size = new System.Drawing.Size(122, 20);
			// 
			// m_comboBoxMinVisibleDistance
			// 
			this.m_comboBoxMinVisibleDistance.Size = new System.Drawing.Size(122, 20);
			// 
			// m_textBoxBestLOD2
			// 
			this.m_textBoxBestLOD2.Size = new System.Drawing.Size(122, 21);
			// 
			// m_groupBoxVector
			// 
			this.m_groupBoxVector.Location = new System.Drawing.Point(257, 3);
			this.m_groupBoxVector.Size = new System.Drawing.Size(249, 130);
			// 
			// m_buttonStyle
			// 
			this.m_buttonStyle.Location = new System.Drawing.Point(121, 99);
			this.m_buttonStyle.Size = new System.Drawing.Size(122, 23);
			this.m_buttonStyle.Visible = true;
			// 
			// m_labelStyle
			// 
			this.m_labelStyle.Location = new System.Drawing.Point(8, 104);
			this.m_labelStyle.Visible = true;
			// 
			// m_GroupBoxFilter
			// 
			this.m_GroupBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_GroupBoxFilter.Size = new System.Drawing.Size(249, 120);
			// 
			// m_buttonDisplayFilter
			// 
			this.m_buttonDisplayFilter.Location = new System.Drawing.Point(213, 88);
			// 
			// m_textBoxDisplayFilter
			// 
			this.m_textBoxDisplayFilter.Size = new System.Drawing.Size(197, 21);
			// 
			// m_textBoxLayer3DCaption
			// 
			this.m_textBoxLayer3DCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_textBoxLayer3DCaption.Size = new System.Drawing.Size(114, 21);
			// 
			// m_comboBoxMaxVisibleHeight
			// 
			this.m_comboBoxMaxVisibleHeight.Size = new System.Drawing.Size(110, 20);
			// 
			// m_comboBoxMinVisibleHeight
			// 
			this.m_comboBoxMinVisibleHeight.Size = new System.Drawing.Size(110, 20);
			// 
			// _ControlLayer3DVector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "_ControlLayer3DVector";
			this.Size = new System.Drawing.Size(513, 276);
			this.m_groupBoxModel.ResumeLayout(false);
			this.m_groupBoxModel.PerformLayout();
			this.m_groupBoxVector.ResumeLayout(false);
			this.m_groupBoxVector.PerformLayout();
			this.m_GroupBoxFilter.ResumeLayout(false);
			this.m_GroupBoxFilter.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		public _ControlLayer3DVector()
		{
			// All layout comes from InitializeComponent; the constructor adds nothing else.
			InitializeComponent();
		}
	}
}
