namespace SuperMap.Desktop
{
    partial class _MapOverlapOptionsControl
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.m_checkBoxAllowThemeGraduatedSymbolOverlap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxAllowThemeGraphOverlap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxAllowTextOverlap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxAllowTextAndPointOverlap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxAllowPointOverlap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxOverlapItems = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxAllowPointWithTextDisplay = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxOverlapBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxOverlapHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxOverlapWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxOverlapItems.SuspendLayout();
            this.m_groupBoxOverlapBounds.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxAllowThemeGraduatedSymbolOverlap
            // 
            this.m_checkBoxAllowThemeGraduatedSymbolOverlap.AutoSize = true;
            this.m_checkBoxAllowThemeGraduatedSymbolOverlap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAllowThemeGraduatedSymbolOverlap.Location = new System.Drawing.Point(6, 108);
            this.m_checkBoxAllowThemeGraduatedSymbolOverlap.Name = "m_checkBoxAllowThemeGraduatedSymbolOverlap";
            this.m_checkBoxAllowThemeGraduatedSymbolOverlap.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxAllowThemeGraduatedSymbolOverlap.TabIndex = 4;
            this.m_checkBoxAllowThemeGraduatedSymbolOverlap.Text = "AllowGraphOverlap";
            this.m_checkBoxAllowThemeGraduatedSymbolOverlap.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxAllowThemeGraphOverlap
            // 
            this.m_checkBoxAllowThemeGraphOverlap.AutoSize = true;
            this.m_checkBoxAllowThemeGraphOverlap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAllowThemeGraphOverlap.Location = new System.Drawing.Point(6, 130);
            this.m_checkBoxAllowThemeGraphOverlap.Name = "m_checkBoxAllowThemeGraphOverlap";
            this.m_checkBoxAllowThemeGraphOverlap.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxAllowThemeGraphOverlap.TabIndex = 5;
            this.m_checkBoxAllowThemeGraphOverlap.Text = "AllowSymbolOverlap";
            this.m_checkBoxAllowThemeGraphOverlap.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxAllowTextOverlap
            // 
            this.m_checkBoxAllowTextOverlap.AutoSize = true;
            this.m_checkBoxAllowTextOverlap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAllowTextOverlap.Location = new System.Drawing.Point(6, 86);
            this.m_checkBoxAllowTextOverlap.Name = "m_checkBoxAllowTextOverlap";
            this.m_checkBoxAllowTextOverlap.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxAllowTextOverlap.TabIndex = 3;
            this.m_checkBoxAllowTextOverlap.Text = "AllowTextOverlap";
            this.m_checkBoxAllowTextOverlap.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxAllowTextAndPointOverlap
            // 
            this.m_checkBoxAllowTextAndPointOverlap.AutoSize = true;
            this.m_checkBoxAllowTextAndPointOverlap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAllowTextAndPointOverlap.Location = new System.Drawing.Point(6, 64);
            this.m_checkBoxAllowTextAndPointOverlap.Name = "m_checkBoxAllowTextAndPointOverlap";
            this.m_checkBoxAllowTextAndPointOverlap.Size = new System.Drawing.Size(150, 16);
            this.m_checkBoxAllowTextAndPointOverlap.TabIndex = 2;
            this.m_checkBoxAllowTextAndPointOverlap.Text = "AllowTextPointOverlap";
            this.m_checkBoxAllowTextAndPointOverlap.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxAllowPointOverlap
            // 
            this.m_checkBoxAllowPointOverlap.AutoSize = true;
            this.m_checkBoxAllowPointOverlap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAllowPointOverlap.Location = new System.Drawing.Point(6, 42);
            this.m_checkBoxAllowPointOverlap.Name = "m_checkBoxAllowPointOverlap";
            this.m_checkBoxAllowPointOverlap.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxAllowPointOverlap.TabIndex = 1;
            this.m_checkBoxAllowPointOverlap.Text = "AllowPointOverlap";
            this.m_checkBoxAllowPointOverlap.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxOverlapItems
            // 
            this.m_groupBoxOverlapItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxOverlapItems.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOverlapItems.Controls.Add(this.m_checkBoxAllowPointOverlap);
            this.m_groupBoxOverlapItems.Controls.Add(this.m_checkBoxAllowTextAndPointOverlap);
            this.m_groupBoxOverlapItems.Controls.Add(this.m_checkBoxAllowPointWithTextDisplay);
            this.m_groupBoxOverlapItems.Controls.Add(this.m_checkBoxAllowTextOverlap);
            this.m_groupBoxOverlapItems.Controls.Add(this.m_checkBoxAllowThemeGraduatedSymbolOverlap);
            this.m_groupBoxOverlapItems.Controls.Add(this.m_checkBoxAllowThemeGraphOverlap);
            this.m_groupBoxOverlapItems.Location = new System.Drawing.Point(3, 5);
            this.m_groupBoxOverlapItems.Name = "m_groupBoxOverlapItems";
            this.m_groupBoxOverlapItems.Size = new System.Drawing.Size(232, 155);
            this.m_groupBoxOverlapItems.TabIndex = 0;
            this.m_groupBoxOverlapItems.TabStop = false;
            this.m_groupBoxOverlapItems.Text = "OverlapItems";
            // 
            // m_checkBoxAllowPointWithTextDisplay
            // 
            this.m_checkBoxAllowPointWithTextDisplay.AutoSize = true;
            this.m_checkBoxAllowPointWithTextDisplay.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAllowPointWithTextDisplay.Location = new System.Drawing.Point(6, 20);
            this.m_checkBoxAllowPointWithTextDisplay.Name = "m_checkBoxAllowPointWithTextDisplay";
            this.m_checkBoxAllowPointWithTextDisplay.Size = new System.Drawing.Size(144, 16);
            this.m_checkBoxAllowPointWithTextDisplay.TabIndex = 0;
            this.m_checkBoxAllowPointWithTextDisplay.Text = "PointWithTextDisplay";
            this.m_checkBoxAllowPointWithTextDisplay.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxOverlapBounds
            // 
            this.m_groupBoxOverlapBounds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxOverlapBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOverlapBounds.Controls.Add(this.m_textBoxOverlapHeight);
            this.m_groupBoxOverlapBounds.Controls.Add(this.m_textBoxOverlapWidth);
            this.m_groupBoxOverlapBounds.Controls.Add(this.m_labelHeight);
            this.m_groupBoxOverlapBounds.Controls.Add(this.m_labelWidth);
            this.m_groupBoxOverlapBounds.Location = new System.Drawing.Point(3, 166);
            this.m_groupBoxOverlapBounds.Name = "m_groupBoxOverlapBounds";
            this.m_groupBoxOverlapBounds.Size = new System.Drawing.Size(232, 78);
            this.m_groupBoxOverlapBounds.TabIndex = 1;
            this.m_groupBoxOverlapBounds.TabStop = false;
            this.m_groupBoxOverlapBounds.Text = "OverlapBounds";
            // 
            // m_textBoxOverlapHeight
            // 
            this.m_textBoxOverlapHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxOverlapHeight.DecimalDigits = ((byte)(22));
            this.m_textBoxOverlapHeight.Location = new System.Drawing.Point(81, 47);
            this.m_textBoxOverlapHeight.Name = "m_textBoxOverlapHeight";
            this.m_textBoxOverlapHeight.Size = new System.Drawing.Size(145, 21);
            this.m_textBoxOverlapHeight.TabIndex = 3;
            this.m_textBoxOverlapHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxOverlapHeight.Value = 0D;
            // 
            // m_textBoxOverlapWidth
            // 
            this.m_textBoxOverlapWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxOverlapWidth.DecimalDigits = ((byte)(22));
            this.m_textBoxOverlapWidth.Location = new System.Drawing.Point(81, 20);
            this.m_textBoxOverlapWidth.Name = "m_textBoxOverlapWidth";
            this.m_textBoxOverlapWidth.Size = new System.Drawing.Size(145, 21);
            this.m_textBoxOverlapWidth.TabIndex = 1;
            this.m_textBoxOverlapWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxOverlapWidth.Value = 0D;
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(6, 52);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(47, 12);
            this.m_labelHeight.TabIndex = 2;
            this.m_labelHeight.Text = "Height:";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWidth.Location = new System.Drawing.Point(6, 25);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(41, 12);
            this.m_labelWidth.TabIndex = 0;
            this.m_labelWidth.Text = "Width:";
            // 
            // _MapOverlapOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxOverlapBounds);
            this.Controls.Add(this.m_groupBoxOverlapItems);
            this.Name = "_MapOverlapOptionsControl";
            this.Size = new System.Drawing.Size(242, 247);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this._MapOverlapOptionsControl_Paint);
            this.m_groupBoxOverlapItems.ResumeLayout(false);
            this.m_groupBoxOverlapItems.PerformLayout();
            this.m_groupBoxOverlapBounds.ResumeLayout(false);
            this.m_groupBoxOverlapBounds.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAllowThemeGraduatedSymbolOverlap;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAllowThemeGraphOverlap;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAllowTextOverlap;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAllowTextAndPointOverlap;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAllowPointOverlap;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOverlapItems;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOverlapBounds;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxOverlapHeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxOverlapWidth;
        private SuperMap.Desktop.UI.UILabel m_labelHeight;
        private SuperMap.Desktop.UI.UILabel m_labelWidth;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAllowPointWithTextDisplay;
    };
}
