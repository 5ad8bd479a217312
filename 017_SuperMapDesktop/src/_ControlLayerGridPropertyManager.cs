/*
 * A layout-only subclass of _ControlLayerGridProperty: InitializeComponent moves and resizes
 * controls the base already creates, such as the raster value box, the color buttons and the
 * raster and related-dataset group boxes, and sets the whole control to 568 by 373.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _ControlLayerGridPropertyManager : _ControlLayerGridProperty
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public _ControlLayerGridPropertyManager()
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
            this.m_PanelGrid.SuspendLayout();
            this.m_GroupBoxRaster.SuspendLayout();
            this.m_groupBoxRelateDataset.SuspendLayout();
            this.m_groupBoxVisualControl.SuspendLayout();
            this.SuspendLayout();
            //
            // m_textBoxRasterValue
            //
            this.m_textBoxRasterValue.Location = new System.Drawing.Point(101, 29);
            this.m_textBoxRasterValue.Size = new System.Drawing.Size(161, 21);
            //
            // m_colorButtonSetRasterColor
            //
            this.m_colorButtonSetRasterColor.Location = new System.Drawing.Point(101, 56);
            this.m_colorButtonSetRasterColor.Size = new System.Drawing.Size(161, 23);
            //
            // m_buttonSetColorTable
            //
            this.m_buttonSetColorTable.Location = new System.Drawing.Point(101, 0);
            this.m_buttonSetColorTable.Size = new System.Drawing.Size(162, 23);
            //
            // m_GroupBoxRaster
            //
            this.m_GroupBoxRaster.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.m_GroupBoxRaster.Location = new System.Drawing.Point(284, 3);
            this.m_GroupBoxRaster.Size = new System.Drawing.Size(275, 361);
            //
            // m_groupBoxRelateDataset
            //
            this.m_groupBoxRelateDataset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.m_groupBoxRelateDataset.Size = new System.Drawing.Size(275, 159);
            //
            // _ControlLayerGridPropertyManager
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "_ControlLayerGridPropertyManager";
            this.Size = new System.Drawing.Size(568, 373);
            this.m_PanelGrid.ResumeLayout(false);
            this.m_PanelGrid.PerformLayout();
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
