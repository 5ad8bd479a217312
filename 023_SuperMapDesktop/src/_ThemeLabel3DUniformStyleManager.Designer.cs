namespace SuperMap.Desktop
{
    internal partial class _ThemeLabel3DUniformStyleManager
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_textStylePicker = new SuperMap.Desktop.UI.TextStylePicker();
            this.SuspendLayout();
            // 
            // m_textStylePicker
            // 
            this.m_textStylePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textStylePicker.BackColor = System.Drawing.SystemColors.Control;
            this.m_textStylePicker.BelongTheme = true;
            this.m_textStylePicker.Location = new System.Drawing.Point(3, 3);
            this.m_textStylePicker.MapObject = null;
            this.m_textStylePicker.Name = "m_textStylePicker";
            this.m_textStylePicker.Size = new System.Drawing.Size(203, 355);
            this.m_textStylePicker.TabIndex = 0;
            this.m_textStylePicker.TextStyle = null;
            // 
            // _ThemeLabel3DUniformStyleManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_textStylePicker);
            this.Name = "_ThemeLabel3DUniformStyleManager";
            this.Size = new System.Drawing.Size(207, 355);
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.TextStylePicker m_textStylePicker;
    }
}
