namespace SuperMap.Desktop
{
    partial class InterpolationRBFControl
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonValidate = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxRestParameter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxSmooth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelSmooth = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTension = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelTension = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxRestParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonValidate
            // 
            this.m_buttonValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonValidate.Enabled = false;
            this.m_buttonValidate.Location = new System.Drawing.Point(409, 197);
            this.m_buttonValidate.Name = "m_buttonValidate";
            this.m_buttonValidate.Size = new System.Drawing.Size(119, 23);
            this.m_buttonValidate.TabIndex = 2;
            this.m_buttonValidate.Text = "Validate";
            this.m_buttonValidate.UseVisualStyleBackColor = true;
            this.m_buttonValidate.Click += new System.EventHandler(this.m_buttonValidate_Click);
            // 
            // m_groupBoxRestParameter
            // 
            this.m_groupBoxRestParameter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_groupBoxRestParameter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRestParameter.Controls.Add(this.m_textBoxSmooth);
            this.m_groupBoxRestParameter.Controls.Add(this.m_labelSmooth);
            this.m_groupBoxRestParameter.Controls.Add(this.m_textBoxTension);
            this.m_groupBoxRestParameter.Controls.Add(this.m_labelTension);
            this.m_groupBoxRestParameter.Location = new System.Drawing.Point(3, 119);
            this.m_groupBoxRestParameter.Name = "m_groupBoxRestParameter";
            this.m_groupBoxRestParameter.Size = new System.Drawing.Size(527, 74);
            this.m_groupBoxRestParameter.TabIndex = 1;
            this.m_groupBoxRestParameter.TabStop = false;
            this.m_groupBoxRestParameter.Text = "Other Parameters";
            // 
            // m_textBoxSmooth
            // 
            this.m_textBoxSmooth.DecimalDigits = 22;
            this.m_textBoxSmooth.Location = new System.Drawing.Point(95, 47);
            this.m_textBoxSmooth.MaxValue = 1D;
            this.m_textBoxSmooth.MinValue = 0D;
            this.m_textBoxSmooth.Name = "m_textBoxSmooth";
            this.m_textBoxSmooth.NeedLimitDecimalDigits = false;
            this.m_textBoxSmooth.Size = new System.Drawing.Size(424, 21);
            this.m_textBoxSmooth.TabIndex = 3;
            this.m_textBoxSmooth.Text = "";
            this.m_textBoxSmooth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSmooth.Value = 0D;
            this.m_textBoxSmooth.TextChanged += new System.EventHandler(this.m_textBoxSmooth_TextChanged);
            // 
            // m_labelSmooth
            // 
            this.m_labelSmooth.AutoSize = true;
            this.m_labelSmooth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSmooth.Location = new System.Drawing.Point(6, 50);
            this.m_labelSmooth.Name = "m_labelSmooth";
            this.m_labelSmooth.Size = new System.Drawing.Size(47, 12);
            this.m_labelSmooth.TabIndex = 2;
            this.m_labelSmooth.Text = "Smooth:";
            // 
            // m_textBoxTension
            // 
            this.m_textBoxTension.DecimalDigits = 22;
            this.m_textBoxTension.Location = new System.Drawing.Point(95, 20);
            this.m_textBoxTension.MinValue = 0D;
            this.m_textBoxTension.Name = "m_textBoxTension";
            this.m_textBoxTension.NeedLimitDecimalDigits = false;
            this.m_textBoxTension.Size = new System.Drawing.Size(424, 21);
            this.m_textBoxTension.TabIndex = 1;
            this.m_textBoxTension.Text = "";
            this.m_textBoxTension.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTension.Value = 0D;
            this.m_textBoxTension.TextChanged += new System.EventHandler(this.m_textBoxTension_TextChanged);
            // 
            // m_labelTension
            // 
            this.m_labelTension.AutoSize = true;
            this.m_labelTension.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTension.Location = new System.Drawing.Point(6, 23);
            this.m_labelTension.Name = "m_labelTension";
            this.m_labelTension.Size = new System.Drawing.Size(53, 12);
            this.m_labelTension.TabIndex = 0;
            this.m_labelTension.Text = "Tension:";
            // 
            // InterpolationRBFControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = false;
            this.Controls.Add(this.m_buttonValidate);
            this.Controls.Add(this.m_groupBoxRestParameter);
            this.Name = "InterpolationRBFControl";
            this.Size = new System.Drawing.Size(534, 223);
            this.Controls.SetChildIndex(this.m_groupBoxRestParameter, 0);
            this.Controls.SetChildIndex(this.m_buttonValidate, 0);
            this.m_groupBoxRestParameter.ResumeLayout(false);
            this.m_groupBoxRestParameter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonValidate;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRestParameter;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTension;
        private SuperMap.Desktop.UI.UILabel m_labelTension;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSmooth;
        private SuperMap.Desktop.UI.UILabel m_labelSmooth;

    }
}
