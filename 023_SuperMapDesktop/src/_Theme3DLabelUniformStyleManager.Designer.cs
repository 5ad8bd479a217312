namespace SuperMap.Desktop
{
    internal partial class _Theme3DLabelUniformStyleManager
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
            this.m_labelFontScale = new SuperMap.Desktop.UI.UILabel();
            this.m_labelOpaqueRate = new SuperMap.Desktop.UI.UILabel();
            this.m_labelForeColor = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonForeColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_numericUpDownFontScale = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownOpaqueRate = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOpaqueRate)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelFontScale
            // 
            this.m_labelFontScale.AutoSize = true;
            this.m_labelFontScale.Location = new System.Drawing.Point(7, 64);
            this.m_labelFontScale.Name = "m_labelFontScale";
            this.m_labelFontScale.Size = new System.Drawing.Size(65, 12);
            this.m_labelFontScale.TabIndex = 4;
            this.m_labelFontScale.Text = "FontScale:";
            // 
            // m_labelOpaqueRate
            // 
            this.m_labelOpaqueRate.AutoSize = true;
            this.m_labelOpaqueRate.Location = new System.Drawing.Point(7, 37);
            this.m_labelOpaqueRate.Name = "m_labelOpaqueRate";
            this.m_labelOpaqueRate.Size = new System.Drawing.Size(71, 12);
            this.m_labelOpaqueRate.TabIndex = 2;
            this.m_labelOpaqueRate.Text = "OpaqueRate:";
            // 
            // m_labelForeColor
            // 
            this.m_labelForeColor.AutoSize = true;
            this.m_labelForeColor.Location = new System.Drawing.Point(7, 9);
            this.m_labelForeColor.Name = "m_labelForeColor";
            this.m_labelForeColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelForeColor.TabIndex = 0;
            this.m_labelForeColor.Text = "ForeColor:";
            // 
            // m_colorButtonForeColor
            // 
            this.m_colorButtonForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonForeColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonForeColor.Location = new System.Drawing.Point(84, 4);
            this.m_colorButtonForeColor.Name = "m_colorButtonForeColor";
            this.m_colorButtonForeColor.Size = new System.Drawing.Size(168, 23);
            this.m_colorButtonForeColor.TabIndex = 1;
            this.m_colorButtonForeColor.UseVisualStyleBackColor = true;
            // 
            // m_numericUpDownFontScale
            // 
            this.m_numericUpDownFontScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownFontScale.DecimalPlaces = 2;
            this.m_numericUpDownFontScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_numericUpDownFontScale.Location = new System.Drawing.Point(84, 62);
            this.m_numericUpDownFontScale.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.m_numericUpDownFontScale.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_numericUpDownFontScale.Name = "m_numericUpDownFontScale";
            this.m_numericUpDownFontScale.Size = new System.Drawing.Size(168, 21);
            this.m_numericUpDownFontScale.TabIndex = 5;
            this.m_numericUpDownFontScale.Value = new decimal(new int[] {
            8,
            0,
            0,
            65536});
            this.m_numericUpDownFontScale.ValueChanged += new System.EventHandler(this.m_numericUpDownFontScale_ValueChanged);
            // 
            // m_numericUpDownOpaqueRate
            // 
            this.m_numericUpDownOpaqueRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownOpaqueRate.Location = new System.Drawing.Point(84, 35);
            this.m_numericUpDownOpaqueRate.Name = "m_numericUpDownOpaqueRate";
            this.m_numericUpDownOpaqueRate.Size = new System.Drawing.Size(168, 21);
            this.m_numericUpDownOpaqueRate.TabIndex = 3;
            this.m_numericUpDownOpaqueRate.ValueChanged += new System.EventHandler(this.m_numericUpDownOpaqueRate_ValueChanged);
            // 
            // _Theme3DLabelUniformStyleManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_numericUpDownOpaqueRate);
            this.Controls.Add(this.m_numericUpDownFontScale);
            this.Controls.Add(this.m_colorButtonForeColor);
            this.Controls.Add(this.m_labelFontScale);
            this.Controls.Add(this.m_labelOpaqueRate);
            this.Controls.Add(this.m_labelForeColor);
            this.Name = "_Theme3DLabelUniformStyleManager";
            this.Size = new System.Drawing.Size(254, 307);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOpaqueRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelFontScale;
        private SuperMap.Desktop.UI.UILabel m_labelOpaqueRate;
        private SuperMap.Desktop.UI.UILabel m_labelForeColor;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonForeColor;
        private System.Windows.Forms.NumericUpDown m_numericUpDownFontScale;
        private System.Windows.Forms.NumericUpDown m_numericUpDownOpaqueRate;
    }
}
