namespace SuperMap.Desktop
{
    partial class InterpolationKrigingControl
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
            this.m_buttonStatistics = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxRestParameter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxExponent = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelExponent = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMean = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMean = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxVariogramMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_textBoxNugget = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelNugget = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSill = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelSill = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxRange = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelRange = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxRotation = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelRotation = new SuperMap.Desktop.UI.UILabel();
            this.m_labelVariogramMode = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonValidate = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonVarioGram = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxRestParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonStatistics
            // 
            this.m_buttonStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonStatistics.Location = new System.Drawing.Point(284, 226);
            this.m_buttonStatistics.Name = "m_buttonStatistics";
            this.m_buttonStatistics.Size = new System.Drawing.Size(119, 23);
            this.m_buttonStatistics.TabIndex = 3;
            this.m_buttonStatistics.Text = "Statistics";
            this.m_buttonStatistics.UseVisualStyleBackColor = true;
            this.m_buttonStatistics.Click += new System.EventHandler(this.m_buttonStatistics_Click);
            // 
            // m_groupBoxRestParameter
            // 
            this.m_groupBoxRestParameter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_groupBoxRestParameter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRestParameter.Controls.Add(this.m_comboBoxExponent);
            this.m_groupBoxRestParameter.Controls.Add(this.m_labelExponent);
            this.m_groupBoxRestParameter.Controls.Add(this.m_textBoxMean);
            this.m_groupBoxRestParameter.Controls.Add(this.m_labelMean);
            this.m_groupBoxRestParameter.Controls.Add(this.m_comboBoxVariogramMode);
            this.m_groupBoxRestParameter.Controls.Add(this.m_textBoxNugget);
            this.m_groupBoxRestParameter.Controls.Add(this.m_labelNugget);
            this.m_groupBoxRestParameter.Controls.Add(this.m_textBoxSill);
            this.m_groupBoxRestParameter.Controls.Add(this.m_labelSill);
            this.m_groupBoxRestParameter.Controls.Add(this.m_textBoxRange);
            this.m_groupBoxRestParameter.Controls.Add(this.m_labelRange);
            this.m_groupBoxRestParameter.Controls.Add(this.m_textBoxRotation);
            this.m_groupBoxRestParameter.Controls.Add(this.m_labelRotation);
            this.m_groupBoxRestParameter.Controls.Add(this.m_labelVariogramMode);
            this.m_groupBoxRestParameter.Location = new System.Drawing.Point(1, 119);
            this.m_groupBoxRestParameter.Name = "m_groupBoxRestParameter";
            this.m_groupBoxRestParameter.Size = new System.Drawing.Size(527, 101);
            this.m_groupBoxRestParameter.TabIndex = 1;
            this.m_groupBoxRestParameter.TabStop = false;
            this.m_groupBoxRestParameter.Text = "Other Parameters";
            // 
            // m_comboBoxExponent
            // 
            this.m_comboBoxExponent.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxExponent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxExponent.FormattingEnabled = true;
            this.m_comboBoxExponent.Information = "";
            this.m_comboBoxExponent.Location = new System.Drawing.Point(95, 74);
            this.m_comboBoxExponent.Name = "m_comboBoxExponent";
            this.m_comboBoxExponent.Size = new System.Drawing.Size(158, 20);
            this.m_comboBoxExponent.TabIndex = 10;
            this.m_comboBoxExponent.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxExponent_SelectedIndexChanged);
            // 
            // m_labelExponent
            // 
            this.m_labelExponent.AutoSize = true;
            this.m_labelExponent.BackColor = System.Drawing.Color.Transparent;
            this.m_labelExponent.Location = new System.Drawing.Point(6, 77);
            this.m_labelExponent.Name = "m_labelExponent";
            this.m_labelExponent.Size = new System.Drawing.Size(59, 12);
            this.m_labelExponent.TabIndex = 8;
            this.m_labelExponent.Text = "Exponent:";
            // 
            // m_textBoxMean
            // 
            this.m_textBoxMean.DecimalDigits = 22;
            this.m_textBoxMean.Location = new System.Drawing.Point(95, 74);
            this.m_textBoxMean.Name = "m_textBoxMean";
            this.m_textBoxMean.NeedLimitDecimalDigits = false;
            this.m_textBoxMean.Size = new System.Drawing.Size(158, 21);
            this.m_textBoxMean.TabIndex = 9;
            this.m_textBoxMean.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMean.Value = 0;
            this.m_textBoxMean.TextChanged += new System.EventHandler(this.m_textBoxMean_TextChanged);
            // 
            // m_labelMean
            // 
            this.m_labelMean.AutoSize = true;
            this.m_labelMean.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMean.Location = new System.Drawing.Point(6, 77);
            this.m_labelMean.Name = "m_labelMean";
            this.m_labelMean.Size = new System.Drawing.Size(35, 12);
            this.m_labelMean.TabIndex = 4;
            this.m_labelMean.Text = "Mean:";
            // 
            // m_comboBoxVariogramMode
            // 
            this.m_comboBoxVariogramMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxVariogramMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxVariogramMode.FormattingEnabled = true;
            this.m_comboBoxVariogramMode.Information = "";
            this.m_comboBoxVariogramMode.Location = new System.Drawing.Point(95, 20);
            this.m_comboBoxVariogramMode.Name = "m_comboBoxVariogramMode";
            this.m_comboBoxVariogramMode.Size = new System.Drawing.Size(158, 20);
            this.m_comboBoxVariogramMode.TabIndex = 1;
            this.m_comboBoxVariogramMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxVariogramMode_SelectedIndexChanged);
            // 
            // m_textBoxNugget
            // 
            this.m_textBoxNugget.DecimalDigits = 22;
            this.m_textBoxNugget.Location = new System.Drawing.Point(359, 74);
            this.m_textBoxNugget.Name = "m_textBoxNugget";
            this.m_textBoxNugget.NeedLimitDecimalDigits = false;
            this.m_textBoxNugget.Size = new System.Drawing.Size(158, 21);
            this.m_textBoxNugget.TabIndex = 12;
            this.m_textBoxNugget.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNugget.Value = 0;
            this.m_textBoxNugget.TextChanged += new System.EventHandler(this.m_textBoxNugget_TextChanged);
            // 
            // m_labelNugget
            // 
            this.m_labelNugget.AutoSize = true;
            this.m_labelNugget.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNugget.Location = new System.Drawing.Point(270, 77);
            this.m_labelNugget.Name = "m_labelNugget";
            this.m_labelNugget.Size = new System.Drawing.Size(47, 12);
            this.m_labelNugget.TabIndex = 11;
            this.m_labelNugget.Text = "Nugget:";
            // 
            // m_textBoxSill
            // 
            this.m_textBoxSill.DecimalDigits = 22;
            this.m_textBoxSill.Location = new System.Drawing.Point(359, 20);
            this.m_textBoxSill.Name = "m_textBoxSill";
            this.m_textBoxSill.NeedLimitDecimalDigits = false;
            this.m_textBoxSill.Size = new System.Drawing.Size(158, 21);
            this.m_textBoxSill.TabIndex = 3;
            this.m_textBoxSill.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSill.Value = 0;
            this.m_textBoxSill.TextChanged += new System.EventHandler(this.m_textBoxSill_TextChanged);
            // 
            // m_labelSill
            // 
            this.m_labelSill.AutoSize = true;
            this.m_labelSill.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSill.Location = new System.Drawing.Point(270, 23);
            this.m_labelSill.Name = "m_labelSill";
            this.m_labelSill.Size = new System.Drawing.Size(35, 12);
            this.m_labelSill.TabIndex = 2;
            this.m_labelSill.Text = "Sill:";
            // 
            // m_textBoxRange
            // 
            this.m_textBoxRange.DecimalDigits = 22;
            this.m_textBoxRange.Location = new System.Drawing.Point(359, 47);
            this.m_textBoxRange.MinValue = 0;
            this.m_textBoxRange.Name = "m_textBoxRange";
            this.m_textBoxRange.NeedLimitDecimalDigits = false;
            this.m_textBoxRange.Size = new System.Drawing.Size(158, 21);
            this.m_textBoxRange.TabIndex = 7;
            this.m_textBoxRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRange.Value = 0;
            this.m_textBoxRange.TextChanged += new System.EventHandler(this.m_textBoxRange_TextChanged);
            // 
            // m_labelRange
            // 
            this.m_labelRange.AutoSize = true;
            this.m_labelRange.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRange.Location = new System.Drawing.Point(270, 50);
            this.m_labelRange.Name = "m_labelRange";
            this.m_labelRange.Size = new System.Drawing.Size(41, 12);
            this.m_labelRange.TabIndex = 6;
            this.m_labelRange.Text = "Range:";
            // 
            // m_textBoxRotation
            // 
            this.m_textBoxRotation.DecimalDigits = 22;
            this.m_textBoxRotation.Location = new System.Drawing.Point(95, 47);
            this.m_textBoxRotation.MaxValue = 360;
            this.m_textBoxRotation.MinValue = 0;
            this.m_textBoxRotation.Name = "m_textBoxRotation";
            this.m_textBoxRotation.NeedLimitDecimalDigits = false;
            this.m_textBoxRotation.Size = new System.Drawing.Size(158, 21);
            this.m_textBoxRotation.TabIndex = 5;
            this.m_textBoxRotation.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRotation.Value = 0;
            this.m_textBoxRotation.TextChanged += new System.EventHandler(this.m_textBoxRotation_TextChanged);
            // 
            // m_labelRotation
            // 
            this.m_labelRotation.AutoSize = true;
            this.m_labelRotation.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRotation.Location = new System.Drawing.Point(6, 47);
            this.m_labelRotation.Name = "m_labelRotation";
            this.m_labelRotation.Size = new System.Drawing.Size(59, 12);
            this.m_labelRotation.TabIndex = 4;
            this.m_labelRotation.Text = "Rotation:";
            // 
            // m_labelVariogramMode
            // 
            this.m_labelVariogramMode.AutoSize = true;
            this.m_labelVariogramMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVariogramMode.Location = new System.Drawing.Point(6, 23);
            this.m_labelVariogramMode.Name = "m_labelVariogramMode";
            this.m_labelVariogramMode.Size = new System.Drawing.Size(89, 12);
            this.m_labelVariogramMode.TabIndex = 0;
            this.m_labelVariogramMode.Text = "VariogramMode:";
            // 
            // m_buttonValidate
            // 
            this.m_buttonValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonValidate.Enabled = false;
            this.m_buttonValidate.Location = new System.Drawing.Point(409, 226);
            this.m_buttonValidate.Name = "m_buttonValidate";
            this.m_buttonValidate.Size = new System.Drawing.Size(119, 23);
            this.m_buttonValidate.TabIndex = 4;
            this.m_buttonValidate.Text = "Validate";
            this.m_buttonValidate.UseVisualStyleBackColor = true;
            this.m_buttonValidate.Click += new System.EventHandler(this.m_buttonValidate_Click);
            // 
            // m_buttonVarioGram
            // 
            this.m_buttonVarioGram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonVarioGram.Location = new System.Drawing.Point(159, 226);
            this.m_buttonVarioGram.Name = "m_buttonVarioGram";
            this.m_buttonVarioGram.Size = new System.Drawing.Size(119, 23);
            this.m_buttonVarioGram.TabIndex = 2;
            this.m_buttonVarioGram.Text = "VarioGram";
            this.m_buttonVarioGram.UseVisualStyleBackColor = true;
            this.m_buttonVarioGram.Click += new System.EventHandler(this.m_buttonVarioGram_Click);
            // 
            // InterpolationKrigingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = false;
            this.Controls.Add(this.m_buttonValidate);
            this.Controls.Add(this.m_buttonStatistics);
            this.Controls.Add(this.m_groupBoxRestParameter);
            this.Controls.Add(this.m_buttonVarioGram);
            this.Name = "InterpolationKrigingControl";
            this.Size = new System.Drawing.Size(536, 252);
            this.Controls.SetChildIndex(this.m_buttonVarioGram, 0);
            this.Controls.SetChildIndex(this.m_groupBoxRestParameter, 0);
            this.Controls.SetChildIndex(this.m_buttonStatistics, 0);
            this.Controls.SetChildIndex(this.m_buttonValidate, 0);
            this.m_groupBoxRestParameter.ResumeLayout(false);
            this.m_groupBoxRestParameter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private SuperMap.Desktop.UI.UIButton m_buttonStatistics;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRestParameter;
        private SuperMap.Desktop.UI.UILabel m_labelVariogramMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxVariogramMode;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNugget;
        private SuperMap.Desktop.UI.UILabel m_labelNugget;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSill;
        private SuperMap.Desktop.UI.UILabel m_labelSill;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRange;
        private SuperMap.Desktop.UI.UILabel m_labelRange;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRotation;
        private SuperMap.Desktop.UI.UILabel m_labelRotation;
        private SuperMap.Desktop.UI.UIButton m_buttonValidate;
        private SuperMap.Desktop.UI.UIButton m_buttonVarioGram;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMean;
        private SuperMap.Desktop.UI.UILabel m_labelMean;
        private SuperMap.Desktop.UI.UILabel m_labelExponent;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxExponent;
    }
}
