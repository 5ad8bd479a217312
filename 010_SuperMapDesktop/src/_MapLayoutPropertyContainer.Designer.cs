namespace SuperMap.Desktop
{
    internal partial class _MapLayoutPropertyContainer
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIPanel m_panelContainer;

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
            this.m_panelContainer = new SuperMap.Desktop.UI.UIPanel();
            this.SuspendLayout();
            // 
            // m_panelContainer
            // 
            this.m_panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panelContainer.Name = "m_panelContainer";
            this.m_panelContainer.Size = new System.Drawing.Size(350, 656);
            this.m_panelContainer.TabIndex = 0;
            // 
            // _MapLayoutPropertyContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panelContainer);
            this.Name = "_MapLayoutPropertyContainer";
            this.Size = new System.Drawing.Size(350, 656);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
