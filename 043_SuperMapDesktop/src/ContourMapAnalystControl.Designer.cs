namespace SuperMap.Desktop
{
    partial class ContourMapAnalystControl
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            m_groupBoxParamSetting = new System.Windows.Forms.GroupBox();
            m_textBoxMaxVisibleAltitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            m_textBoxMinVisibleAltitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            m_labelMaxVisibleAltitude = new SuperMap.Desktop.UI.UILabel();
            m_labelMinVisibleAltitude = new SuperMap.Desktop.UI.UILabel();
            m_textBoxInterval = new SuperMap.Desktop.UI.TextBoxNumeric();
            m_labelInterval = new SuperMap.Desktop.UI.UILabel();
            m_trackBarTextBoxOpacity = new SuperMap.Desktop.UI.UITrackBarTextBox();
            m_buttonLineColor = new SuperMap.Desktop.UI.ColorButton();
            m_labelOpacity = new SuperMap.Desktop.UI.UILabel();
            m_labelColorTable = new SuperMap.Desktop.UI.UILabel();
            m_comboBoxColorTable = new SuperMap.Desktop.UI.ComboBoxColorScheme();
            m_labelLineColor = new SuperMap.Desktop.UI.UILabel();
            m_comboBoxDisplayStyle = new SuperMap.Desktop.UI.UIComboBox();
            m_labelDisplayStyle = new SuperMap.Desktop.UI.UILabel();
            m_groupBoxParamSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxParamSetting
            // 
            m_groupBoxParamSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            m_groupBoxParamSetting.Controls.Add(m_textBoxMaxVisibleAltitude);
            m_groupBoxParamSetting.Controls.Add(m_textBoxMinVisibleAltitude);
            m_groupBoxParamSetting.Controls.Add(m_labelMaxVisibleAltitude);
            m_groupBoxParamSetting.Controls.Add(m_labelMinVisibleAltitude);
            m_groupBoxParamSetting.Controls.Add(m_textBoxInterval);
            m_groupBoxParamSetting.Controls.Add(m_labelInterval);
            m_groupBoxParamSetting.Controls.Add(m_trackBarTextBoxOpacity);
            m_groupBoxParamSetting.Controls.Add(m_buttonLineColor);
            m_groupBoxParamSetting.Controls.Add(m_labelOpacity);
            m_groupBoxParamSetting.Controls.Add(m_labelColorTable);
            m_groupBoxParamSetting.Controls.Add(m_comboBoxColorTable);
            m_groupBoxParamSetting.Controls.Add(m_labelLineColor);
            m_groupBoxParamSetting.Controls.Add(m_comboBoxDisplayStyle);
            m_groupBoxParamSetting.Controls.Add(m_labelDisplayStyle);
            m_groupBoxParamSetting.Location = new System.Drawing.Point(3, 3);
            m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
            m_groupBoxParamSetting.Size = new System.Drawing.Size(272, 214);
            m_groupBoxParamSetting.TabIndex = 0;
            m_groupBoxParamSetting.TabStop = false;
            m_groupBoxParamSetting.Text = "ParamSetting";
            // 
            // m_textBoxMaxVisibleAltitude
            // 
            m_textBoxMaxVisibleAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            m_textBoxMaxVisibleAltitude.DecimalDigits = 22;
            m_textBoxMaxVisibleAltitude.Location = new System.Drawing.Point(99, 158);
            m_textBoxMaxVisibleAltitude.Name = "m_textBoxMaxVisibleAltitude";
            m_textBoxMaxVisibleAltitude.Size = new System.Drawing.Size(166, 21);
            m_textBoxMaxVisibleAltitude.TabIndex = 11;
            m_textBoxMaxVisibleAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_textBoxMaxVisibleAltitude.Value = 0D;
            m_textBoxMaxVisibleAltitude.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxMaxVisibleAltitude_ValueChanged);
            // 
            // m_textBoxMinVisibleAltitude
            // 
            m_textBoxMinVisibleAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            m_textBoxMinVisibleAltitude.DecimalDigits = 22;
            m_textBoxMinVisibleAltitude.Location = new System.Drawing.Point(99, 131);
            m_textBoxMinVisibleAltitude.Name = "m_textBoxMinVisibleAltitude";
            m_textBoxMinVisibleAltitude.Size = new System.Drawing.Size(166, 21);
            m_textBoxMinVisibleAltitude.TabIndex = 9;
            m_textBoxMinVisibleAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_textBoxMinVisibleAltitude.Value = 0D;
            m_textBoxMinVisibleAltitude.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxMinVisibleAltitude_ValueChanged);
            // 
            // m_labelMaxVisibleAltitude
            // 
            m_labelMaxVisibleAltitude.AutoSize = true;
            m_labelMaxVisibleAltitude.BackColor = System.Drawing.Color.Transparent;
            m_labelMaxVisibleAltitude.Location = new System.Drawing.Point(10, 161);
            m_labelMaxVisibleAltitude.Name = "m_labelMaxVisibleAltitude";
            m_labelMaxVisibleAltitude.Size = new System.Drawing.Size(77, 12);
            m_labelMaxVisibleAltitude.TabIndex = 10;
            m_labelMaxVisibleAltitude.Text = "MaxAltitude:";
            // 
            // m_labelMinVisibleAltitude
            // 
            m_labelMinVisibleAltitude.AutoSize = true;
            m_labelMinVisibleAltitude.BackColor = System.Drawing.Color.Transparent;
            m_labelMinVisibleAltitude.Location = new System.Drawing.Point(10, 134);
            m_labelMinVisibleAltitude.Name = "m_labelMinVisibleAltitude";
            m_labelMinVisibleAltitude.Size = new System.Drawing.Size(77, 12);
            m_labelMinVisibleAltitude.TabIndex = 8;
            m_labelMinVisibleAltitude.Text = "MinAltitude:";
            // 
            // m_textBoxInterval
            // 
            m_textBoxInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            m_textBoxInterval.DecimalDigits = 22;
            m_textBoxInterval.Location = new System.Drawing.Point(99, 185);
            m_textBoxInterval.Name = "m_textBoxInterval";
            m_textBoxInterval.Size = new System.Drawing.Size(166, 21);
            m_textBoxInterval.TabIndex = 13;
            m_textBoxInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_textBoxInterval.Value = 0D;
            m_textBoxInterval.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxInterval_ValueChanged);
            // 
            // m_labelInterval
            // 
            m_labelInterval.AutoSize = true;
            m_labelInterval.BackColor = System.Drawing.Color.Transparent;
            m_labelInterval.Location = new System.Drawing.Point(10, 188);
            m_labelInterval.Name = "m_labelInterval";
            m_labelInterval.Size = new System.Drawing.Size(59, 12);
            m_labelInterval.TabIndex = 12;
            m_labelInterval.Text = "Interval:";
            // 
            // m_trackBarTextBoxOpacity
            // 
            m_trackBarTextBoxOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            m_trackBarTextBoxOpacity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            m_trackBarTextBoxOpacity.Increment = 1;
            m_trackBarTextBoxOpacity.Location = new System.Drawing.Point(99, 104);
            m_trackBarTextBoxOpacity.MaxValue = int.MaxValue;
            m_trackBarTextBoxOpacity.MinValue = int.MinValue;
            m_trackBarTextBoxOpacity.Name = "m_trackBarTextBoxOpacity";
            m_trackBarTextBoxOpacity.ReadOnly = false;
            m_trackBarTextBoxOpacity.Size = new System.Drawing.Size(166, 21);
            m_trackBarTextBoxOpacity.TabIndex = 7;
            m_trackBarTextBoxOpacity.Value = 0;
            m_trackBarTextBoxOpacity.TextChanged += new System.EventHandler(m_trackBarTextBoxOpacity_TextChanged);
            // 
            // m_buttonLineColor
            // 
            m_buttonLineColor.AlphaEnabled = false;
            m_buttonLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            m_buttonLineColor.Color = System.Drawing.Color.Empty;
            m_buttonLineColor.Location = new System.Drawing.Point(99, 47);
            m_buttonLineColor.Name = "m_buttonLineColor";
            m_buttonLineColor.Size = new System.Drawing.Size(166, 23);
            m_buttonLineColor.TabIndex = 3;
            m_buttonLineColor.Text = "button2";
            m_buttonLineColor.UseVisualStyleBackColor = true;
            m_buttonLineColor.ColorChanged += new System.EventHandler(m_buttonLineColor_ColorChanged);
            // 
            // m_labelOpacity
            // 
            m_labelOpacity.AutoSize = true;
            m_labelOpacity.BackColor = System.Drawing.Color.Transparent;
            m_labelOpacity.Location = new System.Drawing.Point(10, 107);
            m_labelOpacity.Name = "m_labelOpacity";
            m_labelOpacity.Size = new System.Drawing.Size(53, 12);
            m_labelOpacity.TabIndex = 6;
            m_labelOpacity.Text = "Opacity:";
            // 
            // m_labelColorTable
            // 
            m_labelColorTable.AutoSize = true;
            m_labelColorTable.BackColor = System.Drawing.Color.Transparent;
            m_labelColorTable.Location = new System.Drawing.Point(10, 80);
            m_labelColorTable.Name = "m_labelColorTable";
            m_labelColorTable.Size = new System.Drawing.Size(71, 12);
            m_labelColorTable.TabIndex = 4;
            m_labelColorTable.Text = "ColorTable:";
            // 
            // m_comboBoxColorTable
            // 
            m_comboBoxColorTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            m_comboBoxColorTable.BackColor = System.Drawing.SystemColors.Window;
            m_comboBoxColorTable.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            m_comboBoxColorTable.DropDownHeight = 200;
            m_comboBoxColorTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_comboBoxColorTable.FormattingEnabled = true;
            m_comboBoxColorTable.IntegralHeight = false;
            m_comboBoxColorTable.Location = new System.Drawing.Point(99, 76);
            m_comboBoxColorTable.MaxDropDownItems = 22;
            m_comboBoxColorTable.Name = "m_comboBoxColorTable";
            m_comboBoxColorTable.Size = new System.Drawing.Size(166, 22);
            m_comboBoxColorTable.TabIndex = 5;
            m_comboBoxColorTable.SelectedIndexChanged += new System.EventHandler(m_comboBoxColorTable_SelectedIndexChanged);
            // 
            // m_labelLineColor
            // 
            m_labelLineColor.AutoSize = true;
            m_labelLineColor.BackColor = System.Drawing.Color.Transparent;
            m_labelLineColor.Location = new System.Drawing.Point(10, 52);
            m_labelLineColor.Name = "m_labelLineColor";
            m_labelLineColor.Size = new System.Drawing.Size(65, 12);
            m_labelLineColor.TabIndex = 2;
            m_labelLineColor.Text = "LineColor:";
            // 
            // m_comboBoxDisplayStyle
            // 
            m_comboBoxDisplayStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            m_comboBoxDisplayStyle.BackColor = System.Drawing.SystemColors.Window;
            m_comboBoxDisplayStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_comboBoxDisplayStyle.FormattingEnabled = true;
            m_comboBoxDisplayStyle.Location = new System.Drawing.Point(99, 20);
            m_comboBoxDisplayStyle.Name = "m_comboBoxDisplayStyle";
            m_comboBoxDisplayStyle.Size = new System.Drawing.Size(166, 20);
            m_comboBoxDisplayStyle.TabIndex = 1;
            m_comboBoxDisplayStyle.SelectedIndexChanged += new System.EventHandler(m_comboBoxDisplayStyle_SelectedIndexChanged);
            // 
            // m_labelDisplayStyle
            // 
            m_labelDisplayStyle.AutoSize = true;
            m_labelDisplayStyle.BackColor = System.Drawing.Color.Transparent;
            m_labelDisplayStyle.Location = new System.Drawing.Point(10, 23);
            m_labelDisplayStyle.Name = "m_labelDisplayStyle";
            m_labelDisplayStyle.Size = new System.Drawing.Size(83, 12);
            m_labelDisplayStyle.TabIndex = 0;
            m_labelDisplayStyle.Text = "DisplayStyle:";
            // 
            // ContourMapAnalystControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(m_groupBoxParamSetting);
            this.Name = "ContourMapControl";
            this.Size = new System.Drawing.Size(279, 347);
            m_groupBoxParamSetting.ResumeLayout(false);
            m_groupBoxParamSetting.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox m_groupBoxParamSetting;
        private UI.TextBoxNumeric m_textBoxInterval;
        private UI.UILabel m_labelInterval;
        private UI.UITrackBarTextBox m_trackBarTextBoxOpacity;
        private UI.ColorButton m_buttonLineColor;
        private UI.UILabel m_labelOpacity;
        private UI.UILabel m_labelColorTable;
        private UI.ComboBoxColorScheme m_comboBoxColorTable;
        private UI.UILabel m_labelLineColor;
        private UI.UIComboBox m_comboBoxDisplayStyle;
        private UI.UILabel m_labelDisplayStyle;
        private UI.TextBoxNumeric m_textBoxMaxVisibleAltitude;
        private UI.TextBoxNumeric m_textBoxMinVisibleAltitude;
        private UI.UILabel m_labelMaxVisibleAltitude;
        private UI.UILabel m_labelMinVisibleAltitude;
    }
}
