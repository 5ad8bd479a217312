/*
 * Subclass of the image-and-grid layer property panel that adds no controls of its own; its
 * designer code only anchors the inherited group boxes and inputs to the top-left, moves the
 * raster group to x 284 and sizes the panel to 594×485.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 图层属性管理——影像图层和格网图层
    /// </summary>
    internal class _ControlLayerImageAndGridPropertyManager : _ControlLayerImageAndGridProperty
    {
        /// <summary>
        /// Only InitializeComponent could fill this container and it does not, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public _ControlLayerImageAndGridPropertyManager()
        {
            // Suspends layout on the three inherited group boxes, applies the new geometry, then
            // resumes them.
            InitializeComponent();
        }

        #region 组件设计器生成的代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_GroupBoxRaster.SuspendLayout();
            this.m_groupBoxRelateDataset.SuspendLayout();
            this.m_groupBoxVisualControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxRaster
            // 
            this.m_GroupBoxRaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_GroupBoxRaster.Location = new System.Drawing.Point(284, 3);
            this.m_GroupBoxRaster.Size = new System.Drawing.Size(275, 361);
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
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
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
            // _ControlLayerImageAndGridPropertyManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "_ControlLayerImageAndGridPropertyManager";
            this.Size = new System.Drawing.Size(594, 485);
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
