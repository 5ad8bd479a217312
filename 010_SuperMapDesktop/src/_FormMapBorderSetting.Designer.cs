namespace SuperMap.Desktop
{
    partial class _FormMapBorderSetting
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tabControlFill = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageBorderFill = new SuperMap.Desktop.UI.UITabPage();
            this.m_tabPageCornerFill = new SuperMap.Desktop.UI.UITabPage();
            this.m_tabControlFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabControlFill
            // 
            this.m_tabControlFill.Controls.Add(this.m_tabPageBorderFill);
            this.m_tabControlFill.Controls.Add(this.m_tabPageCornerFill);
            this.m_tabControlFill.Location = new System.Drawing.Point(-2, 147);
            this.m_tabControlFill.Name = "m_tabControlFill";
            this.m_tabControlFill.SelectedIndex = 0;
            this.m_tabControlFill.Size = new System.Drawing.Size(546, 125);
            this.m_tabControlFill.TabIndex = 0;
            // 
            // m_tabPageBorderFill
            // 
            this.m_tabPageBorderFill.Location = new System.Drawing.Point(4, 21);
            this.m_tabPageBorderFill.Name = "m_tabPageBorderFill";
            this.m_tabPageBorderFill.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageBorderFill.Size = new System.Drawing.Size(538, 100);
            this.m_tabPageBorderFill.TabIndex = 0;
            this.m_tabPageBorderFill.Text = "BorderFill";
            this.m_tabPageBorderFill.UseVisualStyleBackColor = true;
            // 
            // m_tabPageCornerFill
            // 
            this.m_tabPageCornerFill.Location = new System.Drawing.Point(4, 21);
            this.m_tabPageCornerFill.Name = "m_tabPageCornerFill";
            this.m_tabPageCornerFill.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageCornerFill.Size = new System.Drawing.Size(538, 100);
            this.m_tabPageCornerFill.TabIndex = 1;
            this.m_tabPageCornerFill.Text = "CornerFill";
            this.m_tabPageCornerFill.UseVisualStyleBackColor = true;
            // 
            // _FormMapBorderSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 303);
            this.Controls.Add(this.m_tabControlFill);
            this.Name = "_FormMapBorderSetting";
            this.ShowIcon = false;
            this.Text = "MapBorderSetting";
            this.m_tabControlFill.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private SuperMap.Desktop.UI.UITabControl m_tabControlFill;
        private SuperMap.Desktop.UI.UITabPage m_tabPageBorderFill;
        private SuperMap.Desktop.UI.UITabPage m_tabPageCornerFill;
    }
}
