namespace SuperMap.Desktop.UI
{
    internal partial class _ControlPointSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UILabel m_labelDegree;
        private UILabel m_labelMarkerColor;
        private UILabel m_labelTip;
        private ColorButton m_buttonMarkerColor;
        private UILabel m_labelMarkerAngle;
        private UILabel m_labelMarkerWidth;
        private UILabel m_labelWidthUnit;
        private UILabel m_labelOpaqueRate;
        private UILabel label2;
        private UILabel m_labelMarkerHeight;
        private UILabel m_labelHeightUnit;
        private UICheckBox m_checkBoxChangeWidthAndHeight;
        private UIGroupBox m_groupBoxMarkerSize;
        private _IntegerUpDownControl m_markerHeightControl;
        private _IntegerUpDownControl m_OpaqueRateControl;
        private _IntegerUpDownControl m_markerAngleControl;
        private _IntegerUpDownControl m_markerWidthControl;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.m_labelDegree = new UILabel();
            this.m_labelMarkerColor = new UILabel();
            this.m_labelTip = new UILabel();
            this.m_labelMarkerAngle = new UILabel();
            this.m_labelMarkerWidth = new UILabel();
            this.m_labelWidthUnit = new UILabel();
            this.m_labelOpaqueRate = new UILabel();
            this.label2 = new UILabel();
            this.m_labelMarkerHeight = new UILabel();
            this.m_labelHeightUnit = new UILabel();
            this.m_checkBoxChangeWidthAndHeight = new UICheckBox();
            this.m_groupBoxMarkerSize = new UIGroupBox();
            this.m_markerHeightControl = new _IntegerUpDownControl();
            this.m_markerWidthControl = new _IntegerUpDownControl();
            this.m_OpaqueRateControl = new _IntegerUpDownControl();
            this.m_markerAngleControl = new _IntegerUpDownControl();
            this.m_buttonMarkerColor = new ColorButton();
            this.m_groupBoxMarkerSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelDegree
            // 
            this.m_labelDegree.AutoSize = true;
            this.m_labelDegree.Location = new System.Drawing.Point(375, 34);
            this.m_labelDegree.Name = "m_labelDegree";
            this.m_labelDegree.Size = new System.Drawing.Size(41, 12);
            this.m_labelDegree.TabIndex = 3;
            this.m_labelDegree.Text = "Degree";
            // 
            // m_labelMarkerColor
            // 
            this.m_labelMarkerColor.AutoSize = true;
            this.m_labelMarkerColor.Location = new System.Drawing.Point(233, 64);
            this.m_labelMarkerColor.Name = "m_labelMarkerColor";
            this.m_labelMarkerColor.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerColor.TabIndex = 7;
            this.m_labelMarkerColor.Text = "MarkerColor:";
            // 
            // m_labelTip
            // 
            this.m_labelTip.AutoSize = true;
            this.m_labelTip.Location = new System.Drawing.Point(376, 64);
            this.m_labelTip.Name = "m_labelTip";
            this.m_labelTip.Size = new System.Drawing.Size(23, 12);
            this.m_labelTip.TabIndex = 9;
            this.m_labelTip.Text = "Tip";
            // 
            // m_labelMarkerAngle
            // 
            this.m_labelMarkerAngle.AutoSize = true;
            this.m_labelMarkerAngle.Location = new System.Drawing.Point(233, 34);
            this.m_labelMarkerAngle.Name = "m_labelMarkerAngle";
            this.m_labelMarkerAngle.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerAngle.TabIndex = 1;
            this.m_labelMarkerAngle.Text = "MarkerAngle:";
            // 
            // m_labelMarkerWidth
            // 
            this.m_labelMarkerWidth.AutoSize = true;
            this.m_labelMarkerWidth.Location = new System.Drawing.Point(10, 25);
            this.m_labelMarkerWidth.Name = "m_labelMarkerWidth";
            this.m_labelMarkerWidth.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerWidth.TabIndex = 0;
            this.m_labelMarkerWidth.Text = "MarkerWidth:";
            // 
            // m_labelWidthUnit
            // 
            this.m_labelWidthUnit.AutoSize = true;
            this.m_labelWidthUnit.Location = new System.Drawing.Point(155, 24);
            this.m_labelWidthUnit.Name = "m_labelWidthUnit";
            this.m_labelWidthUnit.Size = new System.Drawing.Size(35, 12);
            this.m_labelWidthUnit.TabIndex = 2;
            this.m_labelWidthUnit.Text = "0.1mm";
            // 
            // m_labelOpaqueRate
            // 
            this.m_labelOpaqueRate.AutoSize = true;
            this.m_labelOpaqueRate.Location = new System.Drawing.Point(425, 34);
            this.m_labelOpaqueRate.Name = "m_labelOpaqueRate";
            this.m_labelOpaqueRate.Size = new System.Drawing.Size(71, 12);
            this.m_labelOpaqueRate.TabIndex = 4;
            this.m_labelOpaqueRate.Text = "OpaqueRate:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(558, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 11);
            this.label2.TabIndex = 6;
            this.label2.Text = "%";
            // 
            // m_labelMarkerHeight
            // 
            this.m_labelMarkerHeight.AutoSize = true;
            this.m_labelMarkerHeight.Location = new System.Drawing.Point(10, 57);
            this.m_labelMarkerHeight.Name = "m_labelMarkerHeight";
            this.m_labelMarkerHeight.Size = new System.Drawing.Size(83, 12);
            this.m_labelMarkerHeight.TabIndex = 3;
            this.m_labelMarkerHeight.Text = "MarkerHeight:";
            // 
            // m_labelHeightUnit
            // 
            this.m_labelHeightUnit.AutoSize = true;
            this.m_labelHeightUnit.Location = new System.Drawing.Point(155, 56);
            this.m_labelHeightUnit.Name = "m_labelHeightUnit";
            this.m_labelHeightUnit.Size = new System.Drawing.Size(35, 12);
            this.m_labelHeightUnit.TabIndex = 5;
            this.m_labelHeightUnit.Text = "0.1mm";
            // 
            // m_checkBoxChangeWidthAndHeight
            // 
            this.m_checkBoxChangeWidthAndHeight.AutoSize = true;
            this.m_checkBoxChangeWidthAndHeight.Location = new System.Drawing.Point(12, 86);
            this.m_checkBoxChangeWidthAndHeight.Name = "m_checkBoxChangeWidthAndHeight";
            this.m_checkBoxChangeWidthAndHeight.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxChangeWidthAndHeight.TabIndex = 6;
            this.m_checkBoxChangeWidthAndHeight.Text = "FixWidthAndHeight";
            this.m_checkBoxChangeWidthAndHeight.UseVisualStyleBackColor = true;
            this.m_checkBoxChangeWidthAndHeight.CheckedChanged += new System.EventHandler(this.m_checkBoxChangeWidthAndHeight_CheckedChanged);
            // 
            // m_groupBoxMarkerSize
            // 
            this.m_groupBoxMarkerSize.Controls.Add(this.m_checkBoxChangeWidthAndHeight);
            this.m_groupBoxMarkerSize.Controls.Add(this.m_labelHeightUnit);
            this.m_groupBoxMarkerSize.Controls.Add(this.m_markerHeightControl);
            this.m_groupBoxMarkerSize.Controls.Add(this.m_labelMarkerHeight);
            this.m_groupBoxMarkerSize.Controls.Add(this.m_markerWidthControl);
            this.m_groupBoxMarkerSize.Controls.Add(this.m_labelWidthUnit);
            this.m_groupBoxMarkerSize.Controls.Add(this.m_labelMarkerWidth);
            this.m_groupBoxMarkerSize.Location = new System.Drawing.Point(8, 9);
            this.m_groupBoxMarkerSize.Name = "m_groupBoxMarkerSize";
            this.m_groupBoxMarkerSize.Size = new System.Drawing.Size(196, 110);
            this.m_groupBoxMarkerSize.TabIndex = 0;
            this.m_groupBoxMarkerSize.TabStop = false;
            this.m_groupBoxMarkerSize.Text = "MarkerSize";
            // 
            // m_markerHeightControl
            // 
            this.m_markerHeightControl.Location = new System.Drawing.Point(96, 53);
            this.m_markerHeightControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_markerHeightControl.Maximum = 5000;
            this.m_markerHeightControl.Minimum = 1;
            this.m_markerHeightControl.Name = "m_markerHeightControl";
            this.m_markerHeightControl.Size = new System.Drawing.Size(56, 18);
            this.m_markerHeightControl.TabIndex = 4;
            this.m_markerHeightControl.UseFormStyle = false;
            this.m_markerHeightControl.Value = 1;
            // 
            // m_markerWidthControl
            // 
            this.m_markerWidthControl.Location = new System.Drawing.Point(96, 22);
            this.m_markerWidthControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_markerWidthControl.Maximum = 5000;
            this.m_markerWidthControl.Minimum = 1;
            this.m_markerWidthControl.Name = "m_markerWidthControl";
            this.m_markerWidthControl.Size = new System.Drawing.Size(56, 17);
            this.m_markerWidthControl.TabIndex = 1;
            this.m_markerWidthControl.UseFormStyle = false;
            this.m_markerWidthControl.Value = 1;
            // 
            // m_OpaqueRateControl
            // 
            this.m_OpaqueRateControl.Location = new System.Drawing.Point(499, 34);
            this.m_OpaqueRateControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_OpaqueRateControl.Maximum = 100;
            this.m_OpaqueRateControl.Minimum = 0;
            this.m_OpaqueRateControl.Name = "m_OpaqueRateControl";
            this.m_OpaqueRateControl.Size = new System.Drawing.Size(56, 17);
            this.m_OpaqueRateControl.TabIndex = 5;
            this.m_OpaqueRateControl.UseFormStyle = false;
            this.m_OpaqueRateControl.Value = 0;
            // 
            // m_markerAngleControl
            // 
            this.m_markerAngleControl.Location = new System.Drawing.Point(316, 32);
            this.m_markerAngleControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_markerAngleControl.Maximum = 180;
            this.m_markerAngleControl.Minimum = -180;
            this.m_markerAngleControl.Name = "m_markerAngleControl";
            this.m_markerAngleControl.Size = new System.Drawing.Size(56, 17);
            this.m_markerAngleControl.TabIndex = 2;
            this.m_markerAngleControl.UseFormStyle = false;
            this.m_markerAngleControl.Value = 0;
            // 
            // m_buttonMarkerColor
            // 
            this.m_buttonMarkerColor.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonMarkerColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonMarkerColor.Location = new System.Drawing.Point(316, 60);
            this.m_buttonMarkerColor.Name = "m_buttonMarkerColor";
            this.m_buttonMarkerColor.Size = new System.Drawing.Size(58, 20);
            this.m_buttonMarkerColor.TabIndex = 8;
            this.m_buttonMarkerColor.UseVisualStyleBackColor = true;
            this.m_buttonMarkerColor.ColorChanged += new System.EventHandler(this.m_buttonMarkerColor_ColorChanged);
            // 
            // _ControlPointSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_groupBoxMarkerSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_OpaqueRateControl);
            this.Controls.Add(this.m_labelOpaqueRate);
            this.Controls.Add(this.m_markerAngleControl);
            this.Controls.Add(this.m_labelDegree);
            this.Controls.Add(this.m_labelMarkerColor);
            this.Controls.Add(this.m_labelTip);
            this.Controls.Add(this.m_buttonMarkerColor);
            this.Controls.Add(this.m_labelMarkerAngle);
            this.Name = "_ControlPointSetting";
            this.Size = new System.Drawing.Size(575, 126);
            this.m_groupBoxMarkerSize.ResumeLayout(false);
            this.m_groupBoxMarkerSize.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
