namespace SuperMap.Desktop
{
    internal class _ControlLayerImagePropertyManager : _ControlLayerImageProperty
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public _ControlLayerImagePropertyManager()
        {
            InitializeComponent();
        }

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_PanelImage.SuspendLayout();
            this.m_GroupBoxStretchSettings.SuspendLayout();
            this.m_GroupBoxRaster.SuspendLayout();
            this.m_groupBoxRelateDataset.SuspendLayout();
            this.m_groupBoxVisualControl.SuspendLayout();
            this.SuspendLayout();
            //
            // m_GroupBoxStretchSettings
            //
            this.m_GroupBoxStretchSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_GroupBoxStretchSettings.Location = new System.Drawing.Point(284, 167);
            this.m_GroupBoxStretchSettings.Size = new System.Drawing.Size(275, 197);
            //
            // m_GroupBoxRaster
            //
            this.m_GroupBoxRaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_GroupBoxRaster.Location = new System.Drawing.Point(284, 3);
            this.m_GroupBoxRaster.Size = new System.Drawing.Size(275, 158);
            //
            // m_groupBoxRelateDataset
            //
            this.m_groupBoxRelateDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_groupBoxRelateDataset.Size = new System.Drawing.Size(275, 159);
            //
            // _ControlLayerImagePropertyManager
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "_ControlLayerImagePropertyManager";
            this.Size = new System.Drawing.Size(566, 376);
            this.m_PanelImage.ResumeLayout(false);
            this.m_PanelImage.PerformLayout();
            this.m_GroupBoxStretchSettings.ResumeLayout(false);
            this.m_GroupBoxStretchSettings.PerformLayout();
            this.m_GroupBoxRaster.ResumeLayout(false);
            this.m_GroupBoxRaster.PerformLayout();
            this.m_groupBoxRelateDataset.ResumeLayout(false);
            this.m_groupBoxRelateDataset.PerformLayout();
            this.m_groupBoxVisualControl.ResumeLayout(false);
            this.m_groupBoxVisualControl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
