namespace SuperMap.Desktop
{
    partial class _ThemeGridRangeProperty
    {
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UILabel m_labelColorScheme;
        private SuperMap.Desktop.UI.ComboBoxColorScheme m_comboBoxColorGradient;
        private System.Windows.Forms.NumericUpDown m_numericUpDownRangeSize;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxRangeCount;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxRangeMethod;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxCaptionFormat;
        private SuperMap.Desktop.UI.UILabel m_labelCaptionFormat;
        private SuperMap.Desktop.UI.UILabel m_labelRangeSize;
        private SuperMap.Desktop.UI.UILabel m_labelRangeCount;
        private SuperMap.Desktop.UI.UILabel m_labelRangeMethod;
        private SuperMap.Desktop.UI.ThemeItemsManager m_themeGridRangeManager;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
        private void InitializeComponent() {
            this.m_labelColorScheme = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxColorGradient = new SuperMap.Desktop.UI.ComboBoxColorScheme();
            this.m_numericUpDownRangeSize = new System.Windows.Forms.NumericUpDown();
            this.m_comboBoxRangeCount = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxRangeMethod = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxCaptionFormat = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelCaptionFormat = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRangeSize = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRangeCount = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRangeMethod = new SuperMap.Desktop.UI.UILabel();
            this.m_themeGridRangeManager = new SuperMap.Desktop.UI.ThemeItemsManager();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRangeSize)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelColorScheme
            // 
            this.m_labelColorScheme.AutoSize = true;
            this.m_labelColorScheme.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColorScheme.Location = new System.Drawing.Point(3, 112);
            this.m_labelColorScheme.Name = "m_labelColorScheme";
            this.m_labelColorScheme.Size = new System.Drawing.Size(77, 12);
            this.m_labelColorScheme.TabIndex = 10;
            this.m_labelColorScheme.Text = "ColorScheme:";
            // 
            // m_comboBoxColorGradient
            // 
            this.m_comboBoxColorGradient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxColorGradient.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxColorGradient.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxColorGradient.DropDownHeight = 200;
            this.m_comboBoxColorGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxColorGradient.FormattingEnabled = true;
            this.m_comboBoxColorGradient.IntegralHeight = false;
            this.m_comboBoxColorGradient.Location = new System.Drawing.Point(99, 109);
            this.m_comboBoxColorGradient.MaxDropDownItems = 22;
            this.m_comboBoxColorGradient.Name = "m_comboBoxColorGradient";
            this.m_comboBoxColorGradient.Size = new System.Drawing.Size(99, 22);
            this.m_comboBoxColorGradient.TabIndex = 11;
            // 
            // m_numericUpDownRangeSize
            // 
            this.m_numericUpDownRangeSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownRangeSize.Location = new System.Drawing.Point(99, 56);
            this.m_numericUpDownRangeSize.Maximum = new decimal(new int[] {
            -1530494976,
            232830,
            0,
            0});
            this.m_numericUpDownRangeSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2146762752});
            this.m_numericUpDownRangeSize.Name = "m_numericUpDownRangeSize";
            this.m_numericUpDownRangeSize.Size = new System.Drawing.Size(99, 21);
            this.m_numericUpDownRangeSize.TabIndex = 5;
            this.m_numericUpDownRangeSize.ValueChanged += new System.EventHandler(this.m_numericUpDownRangeSize_ValueChanged);
            // 
            // m_comboBoxRangeCount
            // 
            this.m_comboBoxRangeCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRangeCount.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxRangeCount.Location = new System.Drawing.Point(99, 30);
            this.m_comboBoxRangeCount.Name = "m_comboBoxRangeCount";
            this.m_comboBoxRangeCount.Size = new System.Drawing.Size(99, 20);
            this.m_comboBoxRangeCount.TabIndex = 3;
            // 
            // m_comboBoxRangeMethod
            // 
            this.m_comboBoxRangeMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxRangeMethod.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxRangeMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRangeMethod.FormattingEnabled = true;
            this.m_comboBoxRangeMethod.Location = new System.Drawing.Point(99, 4);
            this.m_comboBoxRangeMethod.Name = "m_comboBoxRangeMethod";
            this.m_comboBoxRangeMethod.Size = new System.Drawing.Size(99, 20);
            this.m_comboBoxRangeMethod.TabIndex = 1;
            this.m_comboBoxRangeMethod.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRangeMethod_SelectedIndexChanged);
            // 
            // m_comboBoxCaptionFormat
            // 
            this.m_comboBoxCaptionFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxCaptionFormat.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxCaptionFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCaptionFormat.FormattingEnabled = true;
            this.m_comboBoxCaptionFormat.Location = new System.Drawing.Point(99, 83);
            this.m_comboBoxCaptionFormat.Name = "m_comboBoxCaptionFormat";
            this.m_comboBoxCaptionFormat.Size = new System.Drawing.Size(99, 20);
            this.m_comboBoxCaptionFormat.TabIndex = 9;
            this.m_comboBoxCaptionFormat.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxCaptionFormat_SelectedIndexChanged);
            // 
            // m_labelCaptionFormat
            // 
            this.m_labelCaptionFormat.AutoSize = true;
            this.m_labelCaptionFormat.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCaptionFormat.Location = new System.Drawing.Point(3, 86);
            this.m_labelCaptionFormat.Name = "m_labelCaptionFormat";
            this.m_labelCaptionFormat.Size = new System.Drawing.Size(89, 12);
            this.m_labelCaptionFormat.TabIndex = 8;
            this.m_labelCaptionFormat.Text = "CaptionFormat:";
            // 
            // m_labelRangeSize
            // 
            this.m_labelRangeSize.AutoSize = true;
            this.m_labelRangeSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRangeSize.Location = new System.Drawing.Point(3, 60);
            this.m_labelRangeSize.Name = "m_labelRangeSize";
            this.m_labelRangeSize.Size = new System.Drawing.Size(65, 12);
            this.m_labelRangeSize.TabIndex = 4;
            this.m_labelRangeSize.Text = "RangeSize:";
            // 
            // m_labelRangeCount
            // 
            this.m_labelRangeCount.AutoSize = true;
            this.m_labelRangeCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRangeCount.Location = new System.Drawing.Point(3, 33);
            this.m_labelRangeCount.Name = "m_labelRangeCount";
            this.m_labelRangeCount.Size = new System.Drawing.Size(71, 12);
            this.m_labelRangeCount.TabIndex = 2;
            this.m_labelRangeCount.Text = "RangeCount:";
            // 
            // m_labelRangeMethod
            // 
            this.m_labelRangeMethod.AutoSize = true;
            this.m_labelRangeMethod.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRangeMethod.Location = new System.Drawing.Point(3, 8);
            this.m_labelRangeMethod.Name = "m_labelRangeMethod";
            this.m_labelRangeMethod.Size = new System.Drawing.Size(77, 12);
            this.m_labelRangeMethod.TabIndex = 0;
            this.m_labelRangeMethod.Text = "RangeMethod:";
            // 
            // m_themeGridRangeManager
            // 
            this.m_themeGridRangeManager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_themeGridRangeManager.AutoScroll = true;
            this.m_themeGridRangeManager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(231)))), ((int)(((byte)(243)))));
            this.m_themeGridRangeManager.CurrentDataset = null;
            this.m_themeGridRangeManager.CurrentTheme = null;
            this.m_themeGridRangeManager.LableFormat = null;
            this.m_themeGridRangeManager.Location = new System.Drawing.Point(3, 137);
            this.m_themeGridRangeManager.Map = null;
            this.m_themeGridRangeManager.Name = "m_themeGridRangeManager";
            this.m_themeGridRangeManager.Precision = null;
            this.m_themeGridRangeManager.Resouces = null;
            this.m_themeGridRangeManager.Size = new System.Drawing.Size(195, 343);
            this.m_themeGridRangeManager.TabIndex = 12;
            // 
            // _ThemeGridRangeProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_themeGridRangeManager);
            this.Controls.Add(this.m_labelColorScheme);
            this.Controls.Add(this.m_comboBoxColorGradient);
            this.Controls.Add(this.m_numericUpDownRangeSize);
            this.Controls.Add(this.m_comboBoxRangeCount);
            this.Controls.Add(this.m_comboBoxRangeMethod);
            this.Controls.Add(this.m_comboBoxCaptionFormat);
            this.Controls.Add(this.m_labelCaptionFormat);
            this.Controls.Add(this.m_labelRangeSize);
            this.Controls.Add(this.m_labelRangeCount);
            this.Controls.Add(this.m_labelRangeMethod);
            this.Name = "_ThemeGridRangeProperty";
            this.Size = new System.Drawing.Size(201, 479);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRangeSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
