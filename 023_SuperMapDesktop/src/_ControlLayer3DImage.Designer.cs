using System.Windows.Forms;
namespace SuperMap.Desktop
{
    internal partial class _ControlLayer3DImage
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxImage.SuspendLayout();
            this.m_GroupBoxFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxImage
            // 
            this.m_groupBoxImage.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Top)));
            this.m_groupBoxImage.Size = new System.Drawing.Size(249, 156);
            this.m_groupBoxImage.Location = new System.Drawing.Point(257, 3);
            this.m_trackBarTextBoxTransRate.Size = new System.Drawing.Size(110, 21);
            this.m_trackBarTextBoxTransColorTolerance.Size = new System.Drawing.Size(110, 21);
            this.m_colorButtonTransparentColor.Size = new System.Drawing.Size(110, 23);
            this.m_buttonSetColorTable.Size = new System.Drawing.Size(233, 23);
            // 
            // m_GroupBoxFilter
            // 
            this.m_GroupBoxFilter.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Top)));
            this.m_GroupBoxFilter.Size = new System.Drawing.Size(249, 120);
            //
            //m_buttonDisplayFilter
            //
            this.m_buttonDisplayFilter.Location = new System.Drawing.Point(213, 88);
            this.m_textBoxDisplayFilter.Size = new System.Drawing.Size(200, 21);
            //
            // m_textBoxLayer3DCaption
            //
            this.m_textBoxLayer3DCaption.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Top)));
            this.m_textBoxLayer3DCaption.Size = new System.Drawing.Size(110, 21);
            this.m_comboBoxMaxVisibleHeight.Size = new System.Drawing.Size(110, 20);
            this.m_comboBoxMinVisibleHeight.Size = new System.Drawing.Size(110, 20);
            // _ControlLayer3DImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(514, 249);
            this.Name = "_ControlLayer3DImage";
            this.m_groupBoxImage.ResumeLayout(false);
            this.m_groupBoxImage.PerformLayout();
            this.m_GroupBoxFilter.ResumeLayout(false);
            this.m_GroupBoxFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
} 
