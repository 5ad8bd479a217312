namespace SuperMap.Desktop.UI
{
    partial class SymbolStyleFillPicker
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_listViewSymbol = new SymbolListControl();
            this.m_labelForeColor = new UILabel();
            this.m_labelBackColor = new UILabel();
            this.m_checkBoxBackTransparent = new UICheckBox();
            this.m_labelGradientMode = new UILabel();
            this.m_labelTransparentRate = new UILabel();
            this.m_labelGradientAngle = new UILabel();
            this.m_labelGradientOffsetRatioX = new UILabel();
            this.m_labelGradientOffsetRatioY = new UILabel();
            this.m_buttonForeColor = new UIButton();
            this.m_buttonBackColor = new UIButton();
            this.m_comboBoxGradientMode = new UIComboBox();
            this.m_numericUpDownTransparentRate = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownGradientAngle = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownGradientOffsetRatioX = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownGradientOffsetRatioY = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownTransparentRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownGradientAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownGradientOffsetRatioX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownGradientOffsetRatioY)).BeginInit();
            this.SuspendLayout();
            // 
            // m_listViewSymbol
            // 
            this.m_listViewSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listViewSymbol.BackColor = System.Drawing.Color.Transparent;
            this.m_listViewSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_listViewSymbol.Location = new System.Drawing.Point(3, 3);
            this.m_listViewSymbol.Name = "m_listViewSymbol";
            this.m_listViewSymbol.Size = new System.Drawing.Size(261, 236);
            this.m_listViewSymbol.SymbolID = 0;
            this.m_listViewSymbol.SymbolLibrary = null;
            this.m_listViewSymbol.TabIndex = 8;
            // 
            // m_labelForeColor
            // 
            this.m_labelForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelForeColor.AutoSize = true;
            this.m_labelForeColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelForeColor.Location = new System.Drawing.Point(270, 5);
            this.m_labelForeColor.Name = "m_labelForeColor";
            this.m_labelForeColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelForeColor.TabIndex = 1;
            this.m_labelForeColor.Text = "foreColor:";
            // 
            // m_labelBackColor
            // 
            this.m_labelBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelBackColor.AutoSize = true;
            this.m_labelBackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBackColor.Location = new System.Drawing.Point(270, 29);
            this.m_labelBackColor.Name = "m_labelBackColor";
            this.m_labelBackColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelBackColor.TabIndex = 1;
            this.m_labelBackColor.Text = "BackColor:";
            // 
            // m_checkBoxBackTransparent
            // 
            this.m_checkBoxBackTransparent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxBackTransparent.AutoSize = true;
            this.m_checkBoxBackTransparent.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxBackTransparent.Location = new System.Drawing.Point(407, 52);
            this.m_checkBoxBackTransparent.Name = "m_checkBoxBackTransparent";
            this.m_checkBoxBackTransparent.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxBackTransparent.TabIndex = 2;
            this.m_checkBoxBackTransparent.Text = "BackTransparent";
            this.m_checkBoxBackTransparent.UseVisualStyleBackColor = true;
            this.m_checkBoxBackTransparent.CheckedChanged += new System.EventHandler(this.m_checkBoxBackTransparent_CheckedChanged);
            // 
            // m_labelGradientMode
            // 
            this.m_labelGradientMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelGradientMode.AutoSize = true;
            this.m_labelGradientMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGradientMode.Location = new System.Drawing.Point(270, 75);
            this.m_labelGradientMode.Name = "m_labelGradientMode";
            this.m_labelGradientMode.Size = new System.Drawing.Size(83, 12);
            this.m_labelGradientMode.TabIndex = 1;
            this.m_labelGradientMode.Text = "GradientMode:";
            // 
            // m_labelTransparentRate
            // 
            this.m_labelTransparentRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelTransparentRate.AutoSize = true;
            this.m_labelTransparentRate.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTransparentRate.Location = new System.Drawing.Point(270, 100);
            this.m_labelTransparentRate.Name = "m_labelTransparentRate";
            this.m_labelTransparentRate.Size = new System.Drawing.Size(101, 12);
            this.m_labelTransparentRate.TabIndex = 1;
            this.m_labelTransparentRate.Text = "TransparentRate:";
            // 
            // m_labelGradientAngle
            // 
            this.m_labelGradientAngle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelGradientAngle.AutoSize = true;
            this.m_labelGradientAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGradientAngle.Location = new System.Drawing.Point(270, 124);
            this.m_labelGradientAngle.Name = "m_labelGradientAngle";
            this.m_labelGradientAngle.Size = new System.Drawing.Size(89, 12);
            this.m_labelGradientAngle.TabIndex = 1;
            this.m_labelGradientAngle.Text = "GradientAngle:";
            // 
            // m_labelGradientOffsetRatioX
            // 
            this.m_labelGradientOffsetRatioX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelGradientOffsetRatioX.AutoSize = true;
            this.m_labelGradientOffsetRatioX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGradientOffsetRatioX.Location = new System.Drawing.Point(270, 148);
            this.m_labelGradientOffsetRatioX.Name = "m_labelGradientOffsetRatioX";
            this.m_labelGradientOffsetRatioX.Size = new System.Drawing.Size(131, 12);
            this.m_labelGradientOffsetRatioX.TabIndex = 1;
            this.m_labelGradientOffsetRatioX.Text = "GradientOffsetRatioX:";
            // 
            // m_labelGradientOffsetRatioY
            // 
            this.m_labelGradientOffsetRatioY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelGradientOffsetRatioY.AutoSize = true;
            this.m_labelGradientOffsetRatioY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGradientOffsetRatioY.Location = new System.Drawing.Point(270, 172);
            this.m_labelGradientOffsetRatioY.Name = "m_labelGradientOffsetRatioY";
            this.m_labelGradientOffsetRatioY.Size = new System.Drawing.Size(131, 12);
            this.m_labelGradientOffsetRatioY.TabIndex = 1;
            this.m_labelGradientOffsetRatioY.Text = "GradientOffsetRatioY:";
            // 
            // m_buttonForeColor
            // 
            this.m_buttonForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonForeColor.Location = new System.Drawing.Point(407, 4);
            this.m_buttonForeColor.Name = "m_buttonForeColor";
            this.m_buttonForeColor.Size = new System.Drawing.Size(120, 18);
            this.m_buttonForeColor.TabIndex = 0;
            this.m_buttonForeColor.UseVisualStyleBackColor = true;
            this.m_buttonForeColor.Click += new System.EventHandler(this.m_buttonForeColor_Click);
            // 
            // m_buttonBackColor
            // 
            this.m_buttonBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonBackColor.Location = new System.Drawing.Point(407, 28);
            this.m_buttonBackColor.Name = "m_buttonBackColor";
            this.m_buttonBackColor.Size = new System.Drawing.Size(120, 18);
            this.m_buttonBackColor.TabIndex = 1;
            this.m_buttonBackColor.UseVisualStyleBackColor = true;
            this.m_buttonBackColor.Click += new System.EventHandler(this.m_buttonBackColor_Click);
            // 
            // m_comboBoxGradientMode
            // 
            this.m_comboBoxGradientMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxGradientMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxGradientMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGradientMode.FormattingEnabled = true;
            this.m_comboBoxGradientMode.Location = new System.Drawing.Point(407, 73);
            this.m_comboBoxGradientMode.Name = "m_comboBoxGradientMode";
            this.m_comboBoxGradientMode.Size = new System.Drawing.Size(120, 20);
            this.m_comboBoxGradientMode.TabIndex = 3;
            this.m_comboBoxGradientMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGradientMode_SelectedIndexChanged);
            // 
            // m_numericUpDownTransparentRate
            // 
            this.m_numericUpDownTransparentRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownTransparentRate.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.m_numericUpDownTransparentRate.Location = new System.Drawing.Point(407, 98);
            this.m_numericUpDownTransparentRate.Name = "m_numericUpDownTransparentRate";
            this.m_numericUpDownTransparentRate.Size = new System.Drawing.Size(120, 21);
            this.m_numericUpDownTransparentRate.TabIndex = 4;
            this.m_numericUpDownTransparentRate.ValueChanged += new System.EventHandler(this.m_numericUpDownOpaqueRate_ValueChanged);
            // 
            // m_numericUpDownGradientAngle
            // 
            this.m_numericUpDownGradientAngle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownGradientAngle.Location = new System.Drawing.Point(407, 122);
            this.m_numericUpDownGradientAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownGradientAngle.Name = "m_numericUpDownGradientAngle";
            this.m_numericUpDownGradientAngle.Size = new System.Drawing.Size(120, 21);
            this.m_numericUpDownGradientAngle.TabIndex = 5;
            this.m_numericUpDownGradientAngle.ValueChanged += new System.EventHandler(this.m_numericUpDownGradientAngle_ValueChanged);
            // 
            // m_numericUpDownGradientOffsetRatioX
            // 
            this.m_numericUpDownGradientOffsetRatioX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownGradientOffsetRatioX.Location = new System.Drawing.Point(407, 146);
            this.m_numericUpDownGradientOffsetRatioX.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownGradientOffsetRatioX.Name = "m_numericUpDownGradientOffsetRatioX";
            this.m_numericUpDownGradientOffsetRatioX.Size = new System.Drawing.Size(120, 21);
            this.m_numericUpDownGradientOffsetRatioX.TabIndex = 6;
            this.m_numericUpDownGradientOffsetRatioX.ValueChanged += new System.EventHandler(this.m_numericUpDownGradientOffsetRatioX_ValueChanged);
            // 
            // m_numericUpDownGradientOffsetRatioY
            // 
            this.m_numericUpDownGradientOffsetRatioY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownGradientOffsetRatioY.Location = new System.Drawing.Point(407, 170);
            this.m_numericUpDownGradientOffsetRatioY.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownGradientOffsetRatioY.Name = "m_numericUpDownGradientOffsetRatioY";
            this.m_numericUpDownGradientOffsetRatioY.Size = new System.Drawing.Size(120, 21);
            this.m_numericUpDownGradientOffsetRatioY.TabIndex = 7;
            this.m_numericUpDownGradientOffsetRatioY.ValueChanged += new System.EventHandler(this.m_numericUpDownGradientOffsetRatioY_ValueChanged);
            // 
            // SymbolStyleFillPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_numericUpDownGradientOffsetRatioY);
            this.Controls.Add(this.m_numericUpDownGradientOffsetRatioX);
            this.Controls.Add(this.m_numericUpDownGradientAngle);
            this.Controls.Add(this.m_numericUpDownTransparentRate);
            this.Controls.Add(this.m_comboBoxGradientMode);
            this.Controls.Add(this.m_buttonBackColor);
            this.Controls.Add(this.m_buttonForeColor);
            this.Controls.Add(this.m_checkBoxBackTransparent);
            this.Controls.Add(this.m_labelGradientOffsetRatioY);
            this.Controls.Add(this.m_labelGradientOffsetRatioX);
            this.Controls.Add(this.m_labelGradientAngle);
            this.Controls.Add(this.m_labelTransparentRate);
            this.Controls.Add(this.m_labelGradientMode);
            this.Controls.Add(this.m_labelBackColor);
            this.Controls.Add(this.m_labelForeColor);
            this.Controls.Add(this.m_listViewSymbol);
            this.Name = "SymbolStyleFillPicker";
            this.Size = new System.Drawing.Size(540, 243);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownTransparentRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownGradientAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownGradientOffsetRatioX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownGradientOffsetRatioY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SymbolListControl m_listViewSymbol;
        private UILabel m_labelForeColor;
        private UILabel m_labelBackColor;
        private UICheckBox m_checkBoxBackTransparent;
        private UILabel m_labelGradientMode;
        private UILabel m_labelTransparentRate;
        private UILabel m_labelGradientAngle;
        private UILabel m_labelGradientOffsetRatioX;
        private UILabel m_labelGradientOffsetRatioY;
        private UIButton m_buttonForeColor;
        private UIButton m_buttonBackColor;
        private UIComboBox m_comboBoxGradientMode;
        private System.Windows.Forms.NumericUpDown m_numericUpDownTransparentRate;
        private System.Windows.Forms.NumericUpDown m_numericUpDownGradientAngle;
        private System.Windows.Forms.NumericUpDown m_numericUpDownGradientOffsetRatioX;
        private System.Windows.Forms.NumericUpDown m_numericUpDownGradientOffsetRatioY;
    }
}
