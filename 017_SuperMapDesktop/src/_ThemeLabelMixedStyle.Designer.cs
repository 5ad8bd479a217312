namespace SuperMap.Desktop
{
    partial class _ThemeLabelMixedStyle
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
            this.m_labelSplitMethod = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSplitMethod = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelSeparator = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSeparator = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelSplitCount = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSplitCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelDefaultTextStyle = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonDefaultTextStyle = new SuperMap.Desktop.UI.UIButton();
            this.themeLabelMixedManager = new SuperMap.Desktop.UI.ThemeLabelMixedManager();
            this.SuspendLayout();
            // 
            // labelSplitMethod
            // 
            this.m_labelSplitMethod.AutoSize = true;
            this.m_labelSplitMethod.Location = new System.Drawing.Point(2, 11);
            this.m_labelSplitMethod.Name = "m_labelSplitMethod";
            this.m_labelSplitMethod.Size = new System.Drawing.Size(77, 12);
            this.m_labelSplitMethod.TabIndex = 0;
            this.m_labelSplitMethod.Text = "SplitMethod:";
            // 
            // comboBoxSplitMethod
            // 
            this.m_comboBoxSplitMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSplitMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSplitMethod.FormattingEnabled = true;
            this.m_comboBoxSplitMethod.Location = new System.Drawing.Point(84, 8);
            this.m_comboBoxSplitMethod.Name = "m_comboBoxSplitMethod";
            this.m_comboBoxSplitMethod.Size = new System.Drawing.Size(123, 20);
            this.m_comboBoxSplitMethod.TabIndex = 1;
            this.m_comboBoxSplitMethod.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSplitMethod_SelectedIndexChanged);
            // 
            // labelSeparator
            // 
            this.m_labelSeparator.AutoSize = true;
            this.m_labelSeparator.Location = new System.Drawing.Point(2, 37);
            this.m_labelSeparator.Name = "m_labelSeparator";
            this.m_labelSeparator.Size = new System.Drawing.Size(65, 12);
            this.m_labelSeparator.TabIndex = 2;
            this.m_labelSeparator.Text = "Separator:";
            // 
            // textBoxSeparator
            // 
            this.m_textBoxSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSeparator.Location = new System.Drawing.Point(84, 34);
            this.m_textBoxSeparator.Name = "m_textBoxSeparator";
            this.m_textBoxSeparator.Size = new System.Drawing.Size(123, 21);
            this.m_textBoxSeparator.TabIndex = 3;
            this.m_textBoxSeparator.TextChanged += new System.EventHandler(this.m_textBoxSeparator_TextChanged);
            this.m_textBoxSeparator.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_textBoxSeparator_KeyUp);
            // 
            // labelSplitCount
            // 
            this.m_labelSplitCount.AutoSize = true;
            this.m_labelSplitCount.Location = new System.Drawing.Point(2, 65);
            this.m_labelSplitCount.Name = "m_labelSplitCount";
            this.m_labelSplitCount.Size = new System.Drawing.Size(71, 12);
            this.m_labelSplitCount.TabIndex = 4;
            this.m_labelSplitCount.Text = "SplitCount:";
            // 
            // textBoxSplitCount
            // 
            this.m_textBoxSplitCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSplitCount.Location = new System.Drawing.Point(84, 61);
            this.m_textBoxSplitCount.Name = "m_textBoxSplitCount";
            this.m_textBoxSplitCount.Size = new System.Drawing.Size(123, 21);
            this.m_textBoxSplitCount.TabIndex = 5;
            this.m_textBoxSplitCount.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.IntegerWithoutSign;
            this.m_textBoxSplitCount.ShowErrorTip = false;
            this.m_textBoxSplitCount.LostFocus += new System.EventHandler(this.m_textBoxSplitCount_LostFocus);
            this.m_textBoxSplitCount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_textBoxSplitCount_KeyUp);
            // 
            // labelDefaultTextStyle
            // 
            this.m_labelDefaultTextStyle.AutoSize = true;
            this.m_labelDefaultTextStyle.Location = new System.Drawing.Point(2, 93);
            this.m_labelDefaultTextStyle.Name = "m_labelDefaultTextStyle";
            this.m_labelDefaultTextStyle.Size = new System.Drawing.Size(83, 12);
            this.m_labelDefaultTextStyle.TabIndex = 6;
            this.m_labelDefaultTextStyle.Text = "DefaultStyle:";
            // 
            // buttonDefaultTextStyle
            // 
            this.m_buttonDefaultTextStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonDefaultTextStyle.Location = new System.Drawing.Point(84, 88);
            this.m_buttonDefaultTextStyle.Name = "m_buttonDefaultTextStyle";
            this.m_buttonDefaultTextStyle.Size = new System.Drawing.Size(123, 21);
            this.m_buttonDefaultTextStyle.TabIndex = 7;
            this.m_buttonDefaultTextStyle.Text = "...";
            this.m_buttonDefaultTextStyle.UseVisualStyleBackColor = true;
            this.m_buttonDefaultTextStyle.Click += new System.EventHandler(this.m_buttonDefaultTextStyle_Click);
            //
            // themeLabelMixedManager
            //
            this.themeLabelMixedManager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.themeLabelMixedManager.AutoScroll = true;
            this.themeLabelMixedManager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(231)))), ((int)(((byte)(243)))));
            this.themeLabelMixedManager.Location = new System.Drawing.Point(0, 116);
            this.themeLabelMixedManager.Map = null;
            this.themeLabelMixedManager.Name = "m_themeLabelMixedManager";
            this.themeLabelMixedManager.Size = new System.Drawing.Size(207, 333);
            this.themeLabelMixedManager.TabIndex = 8;
            this.themeLabelMixedManager.ThemeLabel = null;
            // 
            // _ThemeLabelMixedStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.themeLabelMixedManager);
            this.Controls.Add(this.m_buttonDefaultTextStyle);
            this.Controls.Add(this.m_labelDefaultTextStyle);
            this.Controls.Add(this.m_textBoxSplitCount);
            this.Controls.Add(this.m_labelSplitCount);
            this.Controls.Add(this.m_textBoxSeparator);
            this.Controls.Add(this.m_labelSeparator);
            this.Controls.Add(this.m_comboBoxSplitMethod);
            this.Controls.Add(this.m_labelSplitMethod);
            this.Name = "_ThemeLabelMixedStyle";
            this.Size = new System.Drawing.Size(207,452);
            this.ResumeLayout(false);
            this.PerformLayout();
        }



        private SuperMap.Desktop.UI.UILabel m_labelSplitMethod;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSplitMethod;
        private SuperMap.Desktop.UI.UILabel m_labelSeparator;
        private SuperMap.Desktop.UI.UITextBox m_textBoxSeparator;
        private SuperMap.Desktop.UI.UILabel m_labelSplitCount;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSplitCount;
        private SuperMap.Desktop.UI.UILabel m_labelDefaultTextStyle;
        private SuperMap.Desktop.UI.UIButton m_buttonDefaultTextStyle;
        private SuperMap.Desktop.UI.ThemeLabelMixedManager themeLabelMixedManager;

        #endregion
    }
}
