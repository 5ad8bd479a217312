namespace SuperMap.Desktop
{
    partial class ParamSettingControl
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
            this.m_groupBoxOffset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxRelativeDistance = new SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray();
            this.m_labelRelativeDistance = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxBottomAltitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBottomAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxOtherParam = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelPitch = new System.Windows.Forms.Label();
            this.m_labelDirection = new System.Windows.Forms.Label();
            this.m_textBoxPitch = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxDirection = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_buttonHiddenAreaColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_buttonVisibleAreaColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_labelAnalystQuality = new SuperMap.Desktop.UI.UILabel();
            this.m_labelHiddenAreaColor = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxAnalystQuality = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelVisibleAreaColor = new SuperMap.Desktop.UI.UILabel();
            this.m_panel = new System.Windows.Forms.Panel();
            this.m_groupBoxOffset.SuspendLayout();
            this.m_groupBoxOtherParam.SuspendLayout();
            this.m_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxOffset
            // 
            this.m_groupBoxOffset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOffset.Controls.Add(this.m_textBoxRelativeDistance);
            this.m_groupBoxOffset.Controls.Add(this.m_labelRelativeDistance);
            this.m_groupBoxOffset.Controls.Add(this.m_textBoxBottomAltitude);
            this.m_groupBoxOffset.Controls.Add(this.m_labelBottomAltitude);
            this.m_groupBoxOffset.Location = new System.Drawing.Point(7, 3);
            this.m_groupBoxOffset.Name = "m_groupBoxOffset";
            this.m_groupBoxOffset.Size = new System.Drawing.Size(293, 78);
            this.m_groupBoxOffset.TabIndex = 0;
            this.m_groupBoxOffset.TabStop = false;
            this.m_groupBoxOffset.Text = "Offset";
            // 
            // m_textBoxRelativeDistance
            // 
            this.m_textBoxRelativeDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRelativeDistance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxRelativeDistance.Headers = new string[] {
        "1 :",
        "1 :",
        "1 :"};
            this.m_textBoxRelativeDistance.ItemCount = 3;
            this.m_textBoxRelativeDistance.Location = new System.Drawing.Point(121, 47);
            this.m_textBoxRelativeDistance.MaxValue = double.MaxValue;
            this.m_textBoxRelativeDistance.MinValue = -1.7976931348623157E+308D;
            this.m_textBoxRelativeDistance.Name = "m_textBoxRelativeDistance";
            this.m_textBoxRelativeDistance.Size = new System.Drawing.Size(166, 21);
            this.m_textBoxRelativeDistance.TabIndex = 3;
            this.m_textBoxRelativeDistance.Values = new object[] {
        0D,
        0D,
        0D};
            this.m_textBoxRelativeDistance.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray.ValueChangedEventHandler(this.m_textBoxRelativeDistance_ValueChanged);
            this.m_textBoxRelativeDistance.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            // 
            // m_labelRelativeDistance
            // 
            this.m_labelRelativeDistance.AutoSize = true;
            this.m_labelRelativeDistance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRelativeDistance.Location = new System.Drawing.Point(7, 50);
            this.m_labelRelativeDistance.Name = "m_labelRelativeDistance";
            this.m_labelRelativeDistance.Size = new System.Drawing.Size(125, 12);
            this.m_labelRelativeDistance.TabIndex = 2;
            this.m_labelRelativeDistance.Text = "RelativeDistance(m):";
            // 
            // m_textBoxBottomAltitude
            // 
            this.m_textBoxBottomAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBottomAltitude.DecimalDigits = 22;
            this.m_textBoxBottomAltitude.Location = new System.Drawing.Point(121, 20);
            this.m_textBoxBottomAltitude.Name = "m_textBoxBottomAltitude";
            this.m_textBoxBottomAltitude.Size = new System.Drawing.Size(166, 21);
            this.m_textBoxBottomAltitude.TabIndex = 1;
            this.m_textBoxBottomAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBottomAltitude.Value = 0D;
            this.m_textBoxBottomAltitude.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxBottomAltitude_ValueChanged);
            this.m_textBoxBottomAltitude.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            // 
            // m_labelBottomAltitude
            // 
            this.m_labelBottomAltitude.AutoSize = true;
            this.m_labelBottomAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottomAltitude.Location = new System.Drawing.Point(7, 23);
            this.m_labelBottomAltitude.Name = "m_labelBottomAltitude";
            this.m_labelBottomAltitude.Size = new System.Drawing.Size(113, 12);
            this.m_labelBottomAltitude.TabIndex = 0;
            this.m_labelBottomAltitude.Text = "BottomAltitude(m):";
            // 
            // m_groupBoxOtherParam
            // 
            this.m_groupBoxOtherParam.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOtherParam.Controls.Add(this.m_labelPitch);
            this.m_groupBoxOtherParam.Controls.Add(this.m_labelDirection);
            this.m_groupBoxOtherParam.Controls.Add(this.m_textBoxPitch);
            this.m_groupBoxOtherParam.Controls.Add(this.m_textBoxDirection);
            this.m_groupBoxOtherParam.Controls.Add(this.m_buttonHiddenAreaColor);
            this.m_groupBoxOtherParam.Controls.Add(this.m_buttonVisibleAreaColor);
            this.m_groupBoxOtherParam.Controls.Add(this.m_labelAnalystQuality);
            this.m_groupBoxOtherParam.Controls.Add(this.m_labelHiddenAreaColor);
            this.m_groupBoxOtherParam.Controls.Add(this.m_comboBoxAnalystQuality);
            this.m_groupBoxOtherParam.Controls.Add(this.m_labelVisibleAreaColor);
            this.m_groupBoxOtherParam.Location = new System.Drawing.Point(7, 87);
            this.m_groupBoxOtherParam.Name = "m_groupBoxOtherParam";
            this.m_groupBoxOtherParam.Size = new System.Drawing.Size(293, 161);
            this.m_groupBoxOtherParam.TabIndex = 1;
            this.m_groupBoxOtherParam.TabStop = false;
            this.m_groupBoxOtherParam.Text = "OtherParam";
            // 
            // m_labelPitch
            // 
            this.m_labelPitch.AutoSize = true;
            this.m_labelPitch.Location = new System.Drawing.Point(7, 50);
            this.m_labelPitch.Name = "m_labelPitch";
            this.m_labelPitch.Size = new System.Drawing.Size(41, 12);
            this.m_labelPitch.TabIndex = 2;
            this.m_labelPitch.Text = "Pitch:";
            // 
            // m_labelDirection
            // 
            this.m_labelDirection.AutoSize = true;
            this.m_labelDirection.Location = new System.Drawing.Point(7, 23);
            this.m_labelDirection.Name = "m_labelDirection";
            this.m_labelDirection.Size = new System.Drawing.Size(65, 12);
            this.m_labelDirection.TabIndex = 0;
            this.m_labelDirection.Text = "Direction:";
            // 
            // m_textBoxPitch
            // 
            this.m_textBoxPitch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPitch.DecimalDigits = 22;
            this.m_textBoxPitch.Location = new System.Drawing.Point(121, 47);
            this.m_textBoxPitch.Name = "m_textBoxPitch";
            this.m_textBoxPitch.Size = new System.Drawing.Size(166, 21);
            this.m_textBoxPitch.TabIndex = 3;
            this.m_textBoxPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPitch.Value = 0D;
            this.m_textBoxPitch.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxPitch_ValueChanged);
            this.m_textBoxPitch.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            // 
            // m_textBoxDirection
            // 
            this.m_textBoxDirection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDirection.DecimalDigits = 22;
            this.m_textBoxDirection.Location = new System.Drawing.Point(121, 20);
            this.m_textBoxDirection.Name = "m_textBoxDirection";
            this.m_textBoxDirection.Size = new System.Drawing.Size(166, 21);
            this.m_textBoxDirection.TabIndex = 1;
            this.m_textBoxDirection.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxDirection.Value = 0D;
            this.m_textBoxDirection.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxDirection_ValueChanged);
            this.m_textBoxDirection.LostFocus += new System.EventHandler(this.TextBox_LostFocus);
            // 
            // m_buttonHiddenAreaColor
            // 
            this.m_buttonHiddenAreaColor.AlphaEnabled = false;
            this.m_buttonHiddenAreaColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonHiddenAreaColor.Color = System.Drawing.Color.Empty;
            this.m_buttonHiddenAreaColor.Location = new System.Drawing.Point(121, 109);
            this.m_buttonHiddenAreaColor.Name = "m_buttonHiddenAreaColor";
            this.m_buttonHiddenAreaColor.Size = new System.Drawing.Size(166, 23);
            this.m_buttonHiddenAreaColor.TabIndex = 7;
            this.m_buttonHiddenAreaColor.Text = "button2";
            this.m_buttonHiddenAreaColor.UseVisualStyleBackColor = true;
            this.m_buttonHiddenAreaColor.Click += new System.EventHandler(this.ColorButton_Click);
            this.m_buttonHiddenAreaColor.ColorChanged += new System.EventHandler(this.m_buttonHiddenAreaColor_ColorChanged);
            this.m_buttonHiddenAreaColor.ColorDropDownClosed += new System.EventHandler(this.ColorButton_ColorDropDownClosed);
            // 
            // m_buttonVisibleAreaColor
            // 
            this.m_buttonVisibleAreaColor.AlphaEnabled = false;
            this.m_buttonVisibleAreaColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonVisibleAreaColor.Color = System.Drawing.Color.Empty;
            this.m_buttonVisibleAreaColor.Location = new System.Drawing.Point(121, 80);
            this.m_buttonVisibleAreaColor.Name = "m_buttonVisibleAreaColor";
            this.m_buttonVisibleAreaColor.Size = new System.Drawing.Size(166, 23);
            this.m_buttonVisibleAreaColor.TabIndex = 5;
            this.m_buttonVisibleAreaColor.Text = "button1";
            this.m_buttonVisibleAreaColor.UseVisualStyleBackColor = true;
            this.m_buttonVisibleAreaColor.Click += new System.EventHandler(this.ColorButton_Click);
            this.m_buttonVisibleAreaColor.ColorChanged += new System.EventHandler(this.m_buttonVisibleAreaColor_ColorChanged);
            this.m_buttonVisibleAreaColor.ColorDropDownClosed += new System.EventHandler(this.ColorButton_ColorDropDownClosed);
            // 
            // m_labelAnalystQuality
            // 
            this.m_labelAnalystQuality.AutoSize = true;
            this.m_labelAnalystQuality.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAnalystQuality.Location = new System.Drawing.Point(7, 137);
            this.m_labelAnalystQuality.Name = "m_labelAnalystQuality";
            this.m_labelAnalystQuality.Size = new System.Drawing.Size(95, 12);
            this.m_labelAnalystQuality.TabIndex = 8;
            this.m_labelAnalystQuality.Text = "AnalystQuality:";
            // 
            // m_labelHiddenAreaColor
            // 
            this.m_labelHiddenAreaColor.AutoSize = true;
            this.m_labelHiddenAreaColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHiddenAreaColor.Location = new System.Drawing.Point(7, 110);
            this.m_labelHiddenAreaColor.Name = "m_labelHiddenAreaColor";
            this.m_labelHiddenAreaColor.Size = new System.Drawing.Size(101, 12);
            this.m_labelHiddenAreaColor.TabIndex = 6;
            this.m_labelHiddenAreaColor.Text = "HiddenAreaColor:";
            // 
            // m_comboBoxAnalystQuality
            // 
            this.m_comboBoxAnalystQuality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxAnalystQuality.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxAnalystQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAnalystQuality.FormattingEnabled = true;
            this.m_comboBoxAnalystQuality.Location = new System.Drawing.Point(121, 134);
            this.m_comboBoxAnalystQuality.Name = "m_comboBoxAnalystQuality";
            this.m_comboBoxAnalystQuality.Size = new System.Drawing.Size(166, 20);
            this.m_comboBoxAnalystQuality.TabIndex = 9;
            this.m_comboBoxAnalystQuality.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAnalystQuality_SelectedIndexChanged);
            // 
            // m_labelVisibleAreaColor
            // 
            this.m_labelVisibleAreaColor.AutoSize = true;
            this.m_labelVisibleAreaColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVisibleAreaColor.Location = new System.Drawing.Point(7, 81);
            this.m_labelVisibleAreaColor.Name = "m_labelVisibleAreaColor";
            this.m_labelVisibleAreaColor.Size = new System.Drawing.Size(107, 12);
            this.m_labelVisibleAreaColor.TabIndex = 4;
            this.m_labelVisibleAreaColor.Text = "VisibleAreaColor:";
            // 
            // m_panel
            // 
            this.m_panel.Controls.Add(this.m_groupBoxOffset);
            this.m_panel.Controls.Add(this.m_groupBoxOtherParam);
            this.m_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel.Location = new System.Drawing.Point(0, 0);
            this.m_panel.Name = "m_panel";
            this.m_panel.Size = new System.Drawing.Size(305, 256);
            this.m_panel.TabIndex = 2;
            // 
            // ParamSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel);
            this.Name = "ParamSettingControl";
            this.Size = new System.Drawing.Size(305, 256);
            this.m_groupBoxOffset.ResumeLayout(false);
            this.m_groupBoxOffset.PerformLayout();
            this.m_groupBoxOtherParam.ResumeLayout(false);
            this.m_groupBoxOtherParam.PerformLayout();
            this.m_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOffset;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBottomAltitude;
        private SuperMap.Desktop.UI.UILabel m_labelBottomAltitude;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOtherParam;
        private SuperMap.Desktop.UI.ColorButton m_buttonHiddenAreaColor;
        private SuperMap.Desktop.UI.ColorButton m_buttonVisibleAreaColor;
        private SuperMap.Desktop.UI.UILabel m_labelAnalystQuality;
        private SuperMap.Desktop.UI.UILabel m_labelHiddenAreaColor;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxAnalystQuality;
        private SuperMap.Desktop.UI.UILabel m_labelVisibleAreaColor;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPitch;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxDirection;
        private SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray m_textBoxRelativeDistance;
        private SuperMap.Desktop.UI.UILabel m_labelRelativeDistance;
        private System.Windows.Forms.Label m_labelPitch;
        private System.Windows.Forms.Label m_labelDirection;
        private System.Windows.Forms.Panel m_panel;
    }
}
