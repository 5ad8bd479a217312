namespace SuperMap.Desktop.UI
{
    partial class ThemeLabelMatrixSymbolItemProperty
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
            this.m_numericUpDownSymbolAngle = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownSymbolSize = new System.Windows.Forms.NumericUpDown();
            this.m_comboBoxSymbolID = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelSymbolAngle = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSymbolColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSymbolSize = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSymbolID = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonSymbolColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_labelSymbolColorTip = new SuperMap.Desktop.UI.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSymbolAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSymbolSize)).BeginInit();
            this.SuspendLayout();
            // 
            // m_numericUpDownSymbolAngle
            // 
            this.m_numericUpDownSymbolAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownSymbolAngle.Location = new System.Drawing.Point(88, 108);
            this.m_numericUpDownSymbolAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownSymbolAngle.Name = "m_numericUpDownSymbolAngle";
            this.m_numericUpDownSymbolAngle.Size = new System.Drawing.Size(174, 21);
            this.m_numericUpDownSymbolAngle.TabIndex = 7;
            this.m_numericUpDownSymbolAngle.ValueChanged += new System.EventHandler(this.m_numericUpDownSymbolAngle_ValueChanged);
            // 
            // m_numericUpDownSymbolSize
            // 
            this.m_numericUpDownSymbolSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownSymbolSize.Location = new System.Drawing.Point(88, 28);
            this.m_numericUpDownSymbolSize.Name = "m_numericUpDownSymbolSize";
            this.m_numericUpDownSymbolSize.Size = new System.Drawing.Size(174, 21);
            this.m_numericUpDownSymbolSize.TabIndex = 3;
            this.m_numericUpDownSymbolSize.ValueChanged += new System.EventHandler(this.m_numericUpDownSymbolSize_ValueChanged);
            // 
            // m_comboBoxSymbolID
            // 
            this.m_comboBoxSymbolID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSymbolID.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSymbolID.FormattingEnabled = true;
            this.m_comboBoxSymbolID.Location = new System.Drawing.Point(88, 3);
            this.m_comboBoxSymbolID.Name = "m_comboBoxSymbolID";
            this.m_comboBoxSymbolID.Size = new System.Drawing.Size(174, 20);
            this.m_comboBoxSymbolID.TabIndex = 1;
            this.m_comboBoxSymbolID.TextChanged += new System.EventHandler(this.m_comboBoxSymbolID_TextChanged);
            // 
            // m_labelSymbolAngle
            // 
            this.m_labelSymbolAngle.AutoSize = true;
            this.m_labelSymbolAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSymbolAngle.Location = new System.Drawing.Point(5, 110);
            this.m_labelSymbolAngle.Name = "m_labelSymbolAngle";
            this.m_labelSymbolAngle.Size = new System.Drawing.Size(77, 12);
            this.m_labelSymbolAngle.TabIndex = 6;
            this.m_labelSymbolAngle.Text = "SymbolAngle:";
            // 
            // m_labelSymbolColor
            // 
            this.m_labelSymbolColor.AutoSize = true;
            this.m_labelSymbolColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSymbolColor.Location = new System.Drawing.Point(5, 56);
            this.m_labelSymbolColor.Name = "m_labelSymbolColor";
            this.m_labelSymbolColor.Size = new System.Drawing.Size(77, 12);
            this.m_labelSymbolColor.TabIndex = 4;
            this.m_labelSymbolColor.Text = "SymbolColor:";
            // 
            // m_labelSymbolSize
            // 
            this.m_labelSymbolSize.AutoSize = true;
            this.m_labelSymbolSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSymbolSize.Location = new System.Drawing.Point(5, 30);
            this.m_labelSymbolSize.Name = "m_labelSymbolSize";
            this.m_labelSymbolSize.Size = new System.Drawing.Size(71, 12);
            this.m_labelSymbolSize.TabIndex = 2;
            this.m_labelSymbolSize.Text = "SymbolSize:";
            // 
            // m_labelSymbolID
            // 
            this.m_labelSymbolID.AutoSize = true;
            this.m_labelSymbolID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSymbolID.Location = new System.Drawing.Point(5, 6);
            this.m_labelSymbolID.Name = "m_labelSymbolID";
            this.m_labelSymbolID.Size = new System.Drawing.Size(59, 12);
            this.m_labelSymbolID.TabIndex = 0;
            this.m_labelSymbolID.Text = "SymbolID:";
            this.m_labelSymbolID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_buttonSymbolColor
            // 
            this.m_buttonSymbolColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSymbolColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonSymbolColor.Location = new System.Drawing.Point(88, 53);
            this.m_buttonSymbolColor.Name = "m_buttonSymbolColor";
            this.m_buttonSymbolColor.Size = new System.Drawing.Size(174, 23);
            this.m_buttonSymbolColor.TabIndex = 5;
            this.m_buttonSymbolColor.UseVisualStyleBackColor = true;
            // 
            // m_labelSymbolColorTip
            // 
            this.m_labelSymbolColorTip.AutoSize = true;
            this.m_labelSymbolColorTip.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSymbolColorTip.Location = new System.Drawing.Point(86, 86);
            this.m_labelSymbolColorTip.Name = "m_labelSymbolColorTip";
            this.m_labelSymbolColorTip.Size = new System.Drawing.Size(173, 12);
            this.m_labelSymbolColorTip.TabIndex = 9;
            this.m_labelSymbolColorTip.Text = "SymbolGrid, Don\'t set color.";
            // 
            // ThemeLabelMatrixSymbolItemProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_labelSymbolColorTip);
            this.Controls.Add(this.m_buttonSymbolColor);
            this.Controls.Add(this.m_numericUpDownSymbolAngle);
            this.Controls.Add(this.m_numericUpDownSymbolSize);
            this.Controls.Add(this.m_comboBoxSymbolID);
            this.Controls.Add(this.m_labelSymbolAngle);
            this.Controls.Add(this.m_labelSymbolColor);
            this.Controls.Add(this.m_labelSymbolSize);
            this.Controls.Add(this.m_labelSymbolID);
            this.Name = "ThemeLabelMatrixSymbolItemProperty";
            this.Size = new System.Drawing.Size(265, 138);
            this.Load += new System.EventHandler(this.ThemeLabelMatrixSymbolItemProperty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSymbolAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSymbolSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.NumericUpDown m_numericUpDownSymbolAngle;
        private System.Windows.Forms.NumericUpDown m_numericUpDownSymbolSize;
        private UIComboBox m_comboBoxSymbolID;
        private UILabel m_labelSymbolAngle;
        private UILabel m_labelSymbolColor;
        private UILabel m_labelSymbolSize;
        private UILabel m_labelSymbolID;
        private ColorButton m_buttonSymbolColor;
        private UILabel m_labelSymbolColorTip;

        #endregion 组件设计器生成的代码
    }
}
