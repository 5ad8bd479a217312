namespace SuperMap.Desktop
{
    partial class _GeoParticleSettingControl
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelScale = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPosition = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelStyleAltitudeMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxStyleAltitudeMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelPostionZ = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPostionY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPostionX = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxPositionZ = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxPositionY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxPositionX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_uiLabelRotation = new SuperMap.Desktop.UI.UILabel();
            this.m_uiTextBoxNumericArrayAngle = new SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray();
            this.m_uiTextBoxNumericArrayScale = new SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray();
            this.m_labelIsUnder = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDataFrom = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelScale
            // 
            this.m_labelScale.AutoSize = true;
            this.m_labelScale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelScale.Location = new System.Drawing.Point(15, 167);
            this.m_labelScale.Name = "m_labelScale";
            this.m_labelScale.Size = new System.Drawing.Size(41, 12);
            this.m_labelScale.TabIndex = 1;
            this.m_labelScale.Text = "Scale:";
            // 
            // m_groupBoxPosition
            // 
            this.m_groupBoxPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPosition.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPosition.Controls.Add(this.m_comboBoxDataFrom);
            this.m_groupBoxPosition.Controls.Add(this.m_labelIsUnder);
            this.m_groupBoxPosition.Controls.Add(this.m_labelStyleAltitudeMode);
            this.m_groupBoxPosition.Controls.Add(this.m_comboBoxStyleAltitudeMode);
            this.m_groupBoxPosition.Controls.Add(this.m_labelPostionZ);
            this.m_groupBoxPosition.Controls.Add(this.m_labelPostionY);
            this.m_groupBoxPosition.Controls.Add(this.m_labelPostionX);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionZ);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionY);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionX);
            this.m_groupBoxPosition.Location = new System.Drawing.Point(3, 7);
            this.m_groupBoxPosition.Name = "m_groupBoxPosition";
            this.m_groupBoxPosition.Size = new System.Drawing.Size(232, 151);
            this.m_groupBoxPosition.TabIndex = 0;
            this.m_groupBoxPosition.TabStop = false;
            this.m_groupBoxPosition.Text = "Position";
            // 
            // m_labelStyleAltitudeMode
            // 
            this.m_labelStyleAltitudeMode.AutoSize = true;
            this.m_labelStyleAltitudeMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStyleAltitudeMode.Location = new System.Drawing.Point(12, 20);
            this.m_labelStyleAltitudeMode.Name = "m_labelStyleAltitudeMode";
            this.m_labelStyleAltitudeMode.Size = new System.Drawing.Size(83, 12);
            this.m_labelStyleAltitudeMode.TabIndex = 0;
            this.m_labelStyleAltitudeMode.Text = "AltitudeMode:";
            // 
            // m_comboBoxStyleAltitudeMode
            // 
            this.m_comboBoxStyleAltitudeMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStyleAltitudeMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStyleAltitudeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStyleAltitudeMode.FormattingEnabled = true;
            this.m_comboBoxStyleAltitudeMode.Location = new System.Drawing.Point(88, 17);
            this.m_comboBoxStyleAltitudeMode.Name = "m_comboBoxStyleAltitudeMode";
            this.m_comboBoxStyleAltitudeMode.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxStyleAltitudeMode.TabIndex = 1;
            // 
            // m_labelPostionZ
            // 
            this.m_labelPostionZ.AutoSize = true;
            this.m_labelPostionZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPostionZ.Location = new System.Drawing.Point(12, 127);
            this.m_labelPostionZ.Name = "m_labelPostionZ";
            this.m_labelPostionZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelPostionZ.TabIndex = 6;
            this.m_labelPostionZ.Text = "Z:";
            // 
            // m_labelPostionY
            // 
            this.m_labelPostionY.AutoSize = true;
            this.m_labelPostionY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPostionY.Location = new System.Drawing.Point(12, 100);
            this.m_labelPostionY.Name = "m_labelPostionY";
            this.m_labelPostionY.Size = new System.Drawing.Size(17, 12);
            this.m_labelPostionY.TabIndex = 4;
            this.m_labelPostionY.Text = "Y:";
            // 
            // m_labelPostionX
            // 
            this.m_labelPostionX.AutoSize = true;
            this.m_labelPostionX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPostionX.Location = new System.Drawing.Point(12, 73);
            this.m_labelPostionX.Name = "m_labelPostionX";
            this.m_labelPostionX.Size = new System.Drawing.Size(17, 12);
            this.m_labelPostionX.TabIndex = 2;
            this.m_labelPostionX.Text = "X:";
            // 
            // m_textBoxPositionZ
            // 
            this.m_textBoxPositionZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPositionZ.DecimalDigits = 17;
            this.m_textBoxPositionZ.Location = new System.Drawing.Point(88, 123);
            this.m_textBoxPositionZ.Name = "m_textBoxPositionZ";
            this.m_textBoxPositionZ.Size = new System.Drawing.Size(135, 21);
            this.m_textBoxPositionZ.TabIndex = 7;
            this.m_textBoxPositionZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPositionZ.Value = 0D;
            // 
            // m_textBoxPositionY
            // 
            this.m_textBoxPositionY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPositionY.DecimalDigits = 17;
            this.m_textBoxPositionY.Location = new System.Drawing.Point(88, 96);
            this.m_textBoxPositionY.MaxValue = 90D;
            this.m_textBoxPositionY.MinValue = -90D;
            this.m_textBoxPositionY.Name = "m_textBoxPositionY";
            this.m_textBoxPositionY.Size = new System.Drawing.Size(135, 21);
            this.m_textBoxPositionY.TabIndex = 5;
            this.m_textBoxPositionY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPositionY.Value = 0D;
            // 
            // m_textBoxPositionX
            // 
            this.m_textBoxPositionX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPositionX.DecimalDigits = 17;
            this.m_textBoxPositionX.Location = new System.Drawing.Point(88, 69);
            this.m_textBoxPositionX.MaxValue = 180D;
            this.m_textBoxPositionX.MinValue = -180D;
            this.m_textBoxPositionX.Name = "m_textBoxPositionX";
            this.m_textBoxPositionX.Size = new System.Drawing.Size(135, 21);
            this.m_textBoxPositionX.TabIndex = 3;
            this.m_textBoxPositionX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPositionX.Value = 0D;
            // 
            // m_uiLabelRotation
            // 
            this.m_uiLabelRotation.AutoSize = true;
            this.m_uiLabelRotation.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelRotation.Location = new System.Drawing.Point(15, 194);
            this.m_uiLabelRotation.Name = "m_uiLabelRotation";
            this.m_uiLabelRotation.Size = new System.Drawing.Size(59, 12);
            this.m_uiLabelRotation.TabIndex = 3;
            this.m_uiLabelRotation.Text = "Rotation:";
            // 
            // m_uiTextBoxNumericArrayAngle
            // 
            this.m_uiTextBoxNumericArrayAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTextBoxNumericArrayAngle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTextBoxNumericArrayAngle.Headers = new string[] {
        "1 :",
        "1 :",
        "1 :"};
            this.m_uiTextBoxNumericArrayAngle.ItemCount = 3;
            this.m_uiTextBoxNumericArrayAngle.Location = new System.Drawing.Point(91, 191);
            this.m_uiTextBoxNumericArrayAngle.MaxValue = double.MaxValue;
            this.m_uiTextBoxNumericArrayAngle.MinValue = double.MinValue;
            this.m_uiTextBoxNumericArrayAngle.Name = "m_uiTextBoxNumericArrayAngle";
            this.m_uiTextBoxNumericArrayAngle.Size = new System.Drawing.Size(135, 21);
            this.m_uiTextBoxNumericArrayAngle.TabIndex = 4;
            this.m_uiTextBoxNumericArrayAngle.Values = new object[] {
        0D,
        0D,
        0D};
            // 
            // m_uiTextBoxNumericArrayScale
            // 
            this.m_uiTextBoxNumericArrayScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTextBoxNumericArrayScale.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTextBoxNumericArrayScale.Headers = new string[] {
        "1 :",
        "1 :",
        "1 :"};
            this.m_uiTextBoxNumericArrayScale.ItemCount = 3;
            this.m_uiTextBoxNumericArrayScale.Location = new System.Drawing.Point(91, 164);
            this.m_uiTextBoxNumericArrayScale.MaxValue = double.MaxValue;
            this.m_uiTextBoxNumericArrayScale.MinValue = double.MinValue;
            this.m_uiTextBoxNumericArrayScale.Name = "m_uiTextBoxNumericArrayScale";
            this.m_uiTextBoxNumericArrayScale.Size = new System.Drawing.Size(135, 21);
            this.m_uiTextBoxNumericArrayScale.TabIndex = 2;
            this.m_uiTextBoxNumericArrayScale.Values = new object[] {
        0D,
        0D,
        0D};
            // 
            // m_labelIsUnder
            // 
            this.m_labelIsUnder.AutoSize = true;
            this.m_labelIsUnder.BackColor = System.Drawing.Color.Transparent;
            this.m_labelIsUnder.Location = new System.Drawing.Point(12, 46);
            this.m_labelIsUnder.Name = "m_labelIsUnder";
            this.m_labelIsUnder.Size = new System.Drawing.Size(77, 12);
            this.m_labelIsUnder.TabIndex = 8;
            this.m_labelIsUnder.Text = "IsUnderMode:";
            // 
            // m_comboBoxDataFrom
            // 
            this.m_comboBoxDataFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDataFrom.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDataFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataFrom.FormattingEnabled = true;
            this.m_comboBoxDataFrom.Location = new System.Drawing.Point(88, 43);
            this.m_comboBoxDataFrom.Name = "m_comboBoxIsUnder";
            this.m_comboBoxDataFrom.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxDataFrom.TabIndex = 2;
            // 
            // _GeoParticleSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_uiTextBoxNumericArrayAngle);
            this.Controls.Add(this.m_uiTextBoxNumericArrayScale);
            this.Controls.Add(this.m_uiLabelRotation);
            this.Controls.Add(this.m_labelScale);
            this.Controls.Add(this.m_groupBoxPosition);
            this.Name = "_GeoParticleSettingControl";
            this.Size = new System.Drawing.Size(240, 220);
            this.Load += new System.EventHandler(this._GeoParticleSettingControl_Load);
            this.m_groupBoxPosition.ResumeLayout(false);
            this.m_groupBoxPosition.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelScale;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPosition;
        private SuperMap.Desktop.UI.UILabel m_labelStyleAltitudeMode;
        private SuperMap.Desktop.UI.UILabel m_labelPostionZ;
        private SuperMap.Desktop.UI.UILabel m_labelPostionY;
        private SuperMap.Desktop.UI.UILabel m_labelPostionX;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPositionZ;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPositionY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPositionX;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxStyleAltitudeMode;
        private SuperMap.Desktop.UI.UILabel m_uiLabelRotation;
        private SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray m_uiTextBoxNumericArrayScale;
        private SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray m_uiTextBoxNumericArrayAngle;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDataFrom;
        private SuperMap.Desktop.UI.UILabel m_labelIsUnder;
    }
}
