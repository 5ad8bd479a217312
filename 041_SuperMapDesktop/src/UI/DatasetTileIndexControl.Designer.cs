namespace SuperMap.Desktop.UI
{
    partial class DatasetTileIndexControl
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
            this.m_labelHeight = new UILabel();
            this.m_labelWidth = new UILabel();
            this.m_groupBox = new UIGroupBox();
            this.m_textBoxHeigth = new TextBoxNumeric();
            this.m_textBoxWidth = new TextBoxNumeric();
            this.m_radioButtonRgn = new UIRadioButton();
            this.m_comboBoxField = new UIComboBox();
            this.m_radioButtonField = new UIRadioButton();
            this.m_textBoxMTIndex = new UITextBox();
            this.m_labelDescription = new UILabel();
            this.m_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.Location = new System.Drawing.Point(50, 101);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(47, 12);
            this.m_labelHeight.TabIndex = 5;
            this.m_labelHeight.Text = "Height:";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.Location = new System.Drawing.Point(50, 76);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(41, 12);
            this.m_labelWidth.TabIndex = 3;
            this.m_labelWidth.Text = "Width:";
            // 
            // m_groupBox
            // 
            this.m_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBox.Controls.Add(this.m_textBoxHeigth);
            this.m_groupBox.Controls.Add(this.m_textBoxWidth);
            this.m_groupBox.Controls.Add(this.m_radioButtonRgn);
            this.m_groupBox.Controls.Add(this.m_comboBoxField);
            this.m_groupBox.Controls.Add(this.m_radioButtonField);
            this.m_groupBox.Controls.Add(this.m_textBoxMTIndex);
            this.m_groupBox.Controls.Add(this.m_labelDescription);
            this.m_groupBox.Controls.Add(this.m_labelHeight);
            this.m_groupBox.Controls.Add(this.m_labelWidth);
            this.m_groupBox.Location = new System.Drawing.Point(1, 0);
            this.m_groupBox.Name = "m_groupBox";
            this.m_groupBox.Size = new System.Drawing.Size(244, 317);
            this.m_groupBox.TabIndex = 0;
            this.m_groupBox.TabStop = false;
            this.m_groupBox.Text = "parameter";
            // 
            // m_textBoxHeigth
            // 
            this.m_textBoxHeigth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxHeigth.Value = 0D;
            this.m_textBoxHeigth.Location = new System.Drawing.Point(103, 98);
            this.m_textBoxHeigth.Name = "m_textBoxHeigth";
            this.m_textBoxHeigth.ShowErrorTip = true;
            this.m_textBoxHeigth.Size = new System.Drawing.Size(129, 21);
            this.m_textBoxHeigth.TabIndex = 10;
            this.m_textBoxHeigth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_textBoxWidth
            // 
            this.m_textBoxWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxWidth.Value = 0D;
            this.m_textBoxWidth.Location = new System.Drawing.Point(103, 72);
            this.m_textBoxWidth.Name = "m_textBoxWidth";
            this.m_textBoxWidth.ShowErrorTip = true;
            this.m_textBoxWidth.Size = new System.Drawing.Size(129, 21);
            this.m_textBoxWidth.TabIndex = 9;
            this.m_textBoxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_radioButtonRgn
            // 
            this.m_radioButtonRgn.AutoSize = true;
            this.m_radioButtonRgn.Location = new System.Drawing.Point(14, 47);
            this.m_radioButtonRgn.Name = "m_radioButtonRgn";
            this.m_radioButtonRgn.Size = new System.Drawing.Size(59, 16);
            this.m_radioButtonRgn.TabIndex = 2;
            this.m_radioButtonRgn.TabStop = true;
            this.m_radioButtonRgn.Text = "region";
            this.m_radioButtonRgn.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxField
            // 
            this.m_comboBoxField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxField.FormattingEnabled = true;
            this.m_comboBoxField.Location = new System.Drawing.Point(103, 21);
            this.m_comboBoxField.Name = "m_comboBoxField";
            this.m_comboBoxField.Size = new System.Drawing.Size(129, 20);
            this.m_comboBoxField.TabIndex = 1;
            this.m_comboBoxField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxField_SelectedIndexChanged);
            // 
            // m_radioButtonField
            // 
            this.m_radioButtonField.AutoSize = true;
            this.m_radioButtonField.Location = new System.Drawing.Point(14, 22);
            this.m_radioButtonField.Name = "m_radioButtonField";
            this.m_radioButtonField.Size = new System.Drawing.Size(53, 16);
            this.m_radioButtonField.TabIndex = 0;
            this.m_radioButtonField.TabStop = true;
            this.m_radioButtonField.Text = "Field";
            this.m_radioButtonField.UseVisualStyleBackColor = true;
            this.m_radioButtonField.CheckedChanged += new System.EventHandler(this.m_radioButtonField_CheckedChanged);
            // 
            // m_textBoxMTIndex
            // 
            this.m_textBoxMTIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMTIndex.Location = new System.Drawing.Point(14, 135);
            this.m_textBoxMTIndex.Multiline = true;
            this.m_textBoxMTIndex.Name = "m_textBoxMTIndex";
            this.m_textBoxMTIndex.ReadOnly = true;
            this.m_textBoxMTIndex.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.m_textBoxMTIndex.Size = new System.Drawing.Size(218, 176);
            this.m_textBoxMTIndex.TabIndex = 8;
            // 
            // m_labelDescription
            // 
            this.m_labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelDescription.AutoSize = true;
            this.m_labelDescription.Location = new System.Drawing.Point(20, 120);
            this.m_labelDescription.Name = "m_labelDescription";
            this.m_labelDescription.Size = new System.Drawing.Size(77, 12);
            this.m_labelDescription.TabIndex = 7;
            this.m_labelDescription.Text = "Description:";
            // 
            // DatasetTileIndexControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBox);
            this.Name = "DatasetTileIndexControl";
            this.Size = new System.Drawing.Size(247, 320);
            this.m_groupBox.ResumeLayout(false);
            this.m_groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private UILabel m_labelHeight;
        private UILabel m_labelWidth;
        private UIGroupBox m_groupBox;
        private UITextBox m_textBoxMTIndex;
        private UILabel m_labelDescription;
        private UIRadioButton m_radioButtonRgn;
        private UIComboBox m_comboBoxField;
        private UIRadioButton m_radioButtonField;
        private TextBoxNumeric m_textBoxHeigth;
        private TextBoxNumeric m_textBoxWidth;
    }
}
