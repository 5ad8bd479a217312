namespace SuperMap.Desktop
{
    partial class _ControlLayerVectorPropertyManager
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_GroupBoxVector.SuspendLayout();
            this.m_groupBoxRelateDataset.SuspendLayout();
            this.m_groupBoxVisualControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxVector
            // 
            this.m_GroupBoxVector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_GroupBoxVector.Location = new System.Drawing.Point(284, 3);
            this.m_GroupBoxVector.Size = new System.Drawing.Size(275, 361);
            // 
            // m_trackBarTextBoxOpaqueRate
            // 
            this.m_trackBarTextBoxOpaqueRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // m_groupBoxRelateDataset
            // 
            this.m_groupBoxRelateDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_groupBoxRelateDataset.Size = new System.Drawing.Size(275, 159);
            // 
            // m_textBoxLayerCaption
            // 
            this.m_textBoxLayerCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // m_textBoxLayerName
            // 
            this.m_textBoxLayerName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // m_comboBoxWithTextBoxMinVisibleScale
            // 
            this.m_comboBoxWithTextBoxMinVisibleScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // m_comboBoxWithTextBoxMaxVisibleScale
            // 
            this.m_comboBoxWithTextBoxMaxVisibleScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // _ControlLayerVectorPropertyManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "_ControlLayerVectorPropertyManager";
            this.Size = new System.Drawing.Size(565, 399);
            this.m_GroupBoxVector.ResumeLayout(false);
            this.m_GroupBoxVector.PerformLayout();
            this.m_groupBoxRelateDataset.ResumeLayout(false);
            this.m_groupBoxRelateDataset.PerformLayout();
            this.m_groupBoxVisualControl.ResumeLayout(false);
            this.m_groupBoxVisualControl.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
