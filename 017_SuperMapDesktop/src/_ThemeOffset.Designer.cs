namespace SuperMap.Desktop
{
    partial class _ThemeOffset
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

        private void InitializeComponent()
        {
            this.m_groupBoxOffset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxOffsetUnit = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxOffsetY = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelOffsetUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxOffsetX = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelUnitX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelOffsetX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelUnitY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelOffsetY = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxOffset.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxOffset
            // 
            this.m_groupBoxOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxOffset.Controls.Add(this.m_comboBoxOffsetUnit);
            this.m_groupBoxOffset.Controls.Add(this.m_comboBoxOffsetY);
            this.m_groupBoxOffset.Controls.Add(this.m_labelOffsetUnit);
            this.m_groupBoxOffset.Controls.Add(this.m_comboBoxOffsetX);
            this.m_groupBoxOffset.Controls.Add(this.m_labelUnitX);
            this.m_groupBoxOffset.Controls.Add(this.m_labelOffsetX);
            this.m_groupBoxOffset.Controls.Add(this.m_labelUnitY);
            this.m_groupBoxOffset.Controls.Add(this.m_labelOffsetY);
            this.m_groupBoxOffset.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxOffset.Name = "m_groupBoxOffset";
            this.m_groupBoxOffset.Size = new System.Drawing.Size(207, 103);
            this.m_groupBoxOffset.TabIndex = 0;
            this.m_groupBoxOffset.TabStop = false;
            this.m_groupBoxOffset.Text = "Offset";
            // 
            // m_comboBoxOffsetUnit
            // 
            this.m_comboBoxOffsetUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxOffsetUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxOffsetUnit.FormattingEnabled = true;
            this.m_comboBoxOffsetUnit.Location = new System.Drawing.Point(91, 20);
            this.m_comboBoxOffsetUnit.Name = "m_comboBoxOffsetUnit";
            this.m_comboBoxOffsetUnit.Size = new System.Drawing.Size(107, 20);
            this.m_comboBoxOffsetUnit.TabIndex = 1;
            // 
            // m_comboBoxOffsetY
            // 
            this.m_comboBoxOffsetY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxOffsetY.FormattingEnabled = true;
            this.m_comboBoxOffsetY.Location = new System.Drawing.Point(91, 72);
            this.m_comboBoxOffsetY.Name = "m_comboBoxOffsetY";
            this.m_comboBoxOffsetY.Size = new System.Drawing.Size(78, 20);
            this.m_comboBoxOffsetY.TabIndex = 6;
            // 
            // m_labelOffsetUnit
            // 
            this.m_labelOffsetUnit.AutoSize = true;
            this.m_labelOffsetUnit.Location = new System.Drawing.Point(7, 23);
            this.m_labelOffsetUnit.Name = "m_labelOffsetUnit";
            this.m_labelOffsetUnit.Size = new System.Drawing.Size(35, 12);
            this.m_labelOffsetUnit.TabIndex = 0;
            this.m_labelOffsetUnit.Text = "Unit:";
            // 
            // m_comboBoxOffsetX
            // 
            this.m_comboBoxOffsetX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxOffsetX.FormattingEnabled = true;
            this.m_comboBoxOffsetX.Location = new System.Drawing.Point(91, 47);
            this.m_comboBoxOffsetX.Name = "m_comboBoxOffsetX";
            this.m_comboBoxOffsetX.Size = new System.Drawing.Size(78, 20);
            this.m_comboBoxOffsetX.TabIndex = 3;
            // 
            // m_labelUnitX
            // 
            this.m_labelUnitX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelUnitX.AutoSize = true;
            this.m_labelUnitX.Location = new System.Drawing.Point(169, 51);
            this.m_labelUnitX.Name = "m_labelUnitX";
            this.m_labelUnitX.Size = new System.Drawing.Size(35, 12);
            this.m_labelUnitX.TabIndex = 4;
            this.m_labelUnitX.Text = "UnitX";
            // 
            // m_labelOffsetX
            // 
            this.m_labelOffsetX.AutoSize = true;
            this.m_labelOffsetX.Location = new System.Drawing.Point(7, 50);
            this.m_labelOffsetX.Name = "m_labelOffsetX";
            this.m_labelOffsetX.Size = new System.Drawing.Size(53, 12);
            this.m_labelOffsetX.TabIndex = 2;
            this.m_labelOffsetX.Text = "OffsetX:";
            // 
            // m_labelUnitY
            // 
            this.m_labelUnitY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelUnitY.AutoSize = true;
            this.m_labelUnitY.Location = new System.Drawing.Point(169, 75);
            this.m_labelUnitY.Name = "m_labelUnitY";
            this.m_labelUnitY.Size = new System.Drawing.Size(35, 12);
            this.m_labelUnitY.TabIndex = 7;
            this.m_labelUnitY.Text = "UnitY";
            // 
            // m_labelOffsetY
            // 
            this.m_labelOffsetY.AutoSize = true;
            this.m_labelOffsetY.Location = new System.Drawing.Point(7, 75);
            this.m_labelOffsetY.Name = "m_labelOffsetY";
            this.m_labelOffsetY.Size = new System.Drawing.Size(53, 12);
            this.m_labelOffsetY.TabIndex = 5;
            this.m_labelOffsetY.Text = "OffsetY:";
            // 
            // _ThemeOffset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_groupBoxOffset);
            this.Name = "_ThemeOffset";
            this.Size = new System.Drawing.Size(213, 114);
            this.m_groupBoxOffset.ResumeLayout(false);
            this.m_groupBoxOffset.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOffset;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxOffsetUnit;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxOffsetY;
        private SuperMap.Desktop.UI.UILabel m_labelOffsetUnit;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxOffsetX;
        private SuperMap.Desktop.UI.UILabel m_labelUnitX;
        private SuperMap.Desktop.UI.UILabel m_labelOffsetX;
        private SuperMap.Desktop.UI.UILabel m_labelUnitY;
        private SuperMap.Desktop.UI.UILabel m_labelOffsetY;
    }
}
