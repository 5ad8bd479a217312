namespace SuperMap.Desktop
{
    partial class FormFindClosestFacilitySetting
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
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_resultOutputSetting = new SuperMap.Desktop.ResultOutputSetting();
            this.m_groupBoxResultSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxFindSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxFindRadius = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelFindRadius = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFindDirection = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelFindServiceStopCount = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxFindServiceStopCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelFindDirection = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxFindSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(221, 239);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(308, 239);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_resultOutputSetting
            // 
            this.m_resultOutputSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_resultOutputSetting.Location = new System.Drawing.Point(1, 16);
            this.m_resultOutputSetting.Name = "m_resultOutputSetting";
            this.m_resultOutputSetting.Size = new System.Drawing.Size(378, 92);
            this.m_resultOutputSetting.TabIndex = 0;
            // 
            // m_groupBoxResultSetting
            // 
            this.m_groupBoxResultSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultSetting.Controls.Add(this.m_resultOutputSetting);
            this.m_groupBoxResultSetting.Location = new System.Drawing.Point(6, 118);
            this.m_groupBoxResultSetting.Name = "m_groupBoxResultSetting";
            this.m_groupBoxResultSetting.Size = new System.Drawing.Size(377, 115);
            this.m_groupBoxResultSetting.TabIndex = 1;
            this.m_groupBoxResultSetting.TabStop = false;
            this.m_groupBoxResultSetting.Text = "ResultSetting";
            // 
            // m_groupBoxFindSetting
            // 
            this.m_groupBoxFindSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFindSetting.Controls.Add(this.m_textBoxFindRadius);
            this.m_groupBoxFindSetting.Controls.Add(this.m_labelFindRadius);
            this.m_groupBoxFindSetting.Controls.Add(this.m_comboBoxFindDirection);
            this.m_groupBoxFindSetting.Controls.Add(this.m_labelFindServiceStopCount);
            this.m_groupBoxFindSetting.Controls.Add(this.m_textBoxFindServiceStopCount);
            this.m_groupBoxFindSetting.Controls.Add(this.m_labelFindDirection);
            this.m_groupBoxFindSetting.Location = new System.Drawing.Point(8, 8);
            this.m_groupBoxFindSetting.Name = "m_groupBoxFindSetting";
            this.m_groupBoxFindSetting.Size = new System.Drawing.Size(375, 104);
            this.m_groupBoxFindSetting.TabIndex = 0;
            this.m_groupBoxFindSetting.TabStop = false;
            this.m_groupBoxFindSetting.Text = "FindSetting";
            // 
            // m_textBoxFindRadius
            // 
            this.m_textBoxFindRadius.DecimalDigits = 22;
            this.m_textBoxFindRadius.DefaultText = "100";
            this.m_textBoxFindRadius.Location = new System.Drawing.Point(141, 74);
            this.m_textBoxFindRadius.MinValue = 0D;
            this.m_textBoxFindRadius.Name = "m_textBoxFindRadius";
            this.m_textBoxFindRadius.RangeType = SuperMap.Desktop.RangeType.MinEqual;
            this.m_textBoxFindRadius.Size = new System.Drawing.Size(226, 21);
            this.m_textBoxFindRadius.TabIndex = 5;
            this.m_textBoxFindRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxFindRadius.Value = 0D;
            // 
            // m_labelFindRadius
            // 
            this.m_labelFindRadius.AutoSize = true;
            this.m_labelFindRadius.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFindRadius.Location = new System.Drawing.Point(10, 77);
            this.m_labelFindRadius.Name = "m_labelFindRadius";
            this.m_labelFindRadius.Size = new System.Drawing.Size(47, 12);
            this.m_labelFindRadius.TabIndex = 4;
            this.m_labelFindRadius.Text = "Radius:";
            // 
            // m_comboBoxFindDirection
            // 
            this.m_comboBoxFindDirection.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFindDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFindDirection.FormattingEnabled = true;
            this.m_comboBoxFindDirection.Items.AddRange(new object[] {
            "EventStop -> ServiceStop",
            "ServiceStop-> EventStop"});
            this.m_comboBoxFindDirection.Location = new System.Drawing.Point(141, 19);
            this.m_comboBoxFindDirection.Name = "m_comboBoxFindDirection";
            this.m_comboBoxFindDirection.Size = new System.Drawing.Size(226, 20);
            this.m_comboBoxFindDirection.TabIndex = 1;
            // 
            // m_labelFindServiceStopCount
            // 
            this.m_labelFindServiceStopCount.AutoSize = true;
            this.m_labelFindServiceStopCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFindServiceStopCount.Location = new System.Drawing.Point(10, 50);
            this.m_labelFindServiceStopCount.Name = "m_labelFindServiceStopCount";
            this.m_labelFindServiceStopCount.Size = new System.Drawing.Size(107, 12);
            this.m_labelFindServiceStopCount.TabIndex = 2;
            this.m_labelFindServiceStopCount.Text = "ServiceStopCount:";
            // 
            // m_textBoxFindServiceStopCount
            // 
            this.m_textBoxFindServiceStopCount.DecimalDigits = 22;
            this.m_textBoxFindServiceStopCount.Location = new System.Drawing.Point(141, 47);
            this.m_textBoxFindServiceStopCount.MaxValue = 2147483647D;
            this.m_textBoxFindServiceStopCount.MinValue = 1D;
            this.m_textBoxFindServiceStopCount.Name = "m_textBoxFindServiceStopCount";
            this.m_textBoxFindServiceStopCount.Size = new System.Drawing.Size(226, 21);
            this.m_textBoxFindServiceStopCount.TabIndex = 3;
            this.m_textBoxFindServiceStopCount.Text = "3";
            this.m_textBoxFindServiceStopCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxFindServiceStopCount.Value = 3D;
            this.m_textBoxFindServiceStopCount.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
            this.m_textBoxFindServiceStopCount.TextChanged += new System.EventHandler(this.m_textBoxFindServiceStopCount_TextChanged);
            // 
            // m_labelFindDirection
            // 
            this.m_labelFindDirection.AutoSize = true;
            this.m_labelFindDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFindDirection.Location = new System.Drawing.Point(10, 22);
            this.m_labelFindDirection.Name = "m_labelFindDirection";
            this.m_labelFindDirection.Size = new System.Drawing.Size(65, 12);
            this.m_labelFindDirection.TabIndex = 0;
            this.m_labelFindDirection.Text = "Direction:";
            // 
            // FormFindClosestFacilitySetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(394, 274);
            this.Controls.Add(this.m_groupBoxFindSetting);
            this.Controls.Add(this.m_groupBoxResultSetting);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFindClosestFacilitySetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormFindClosestFacilitySetting";
            this.Load += new System.EventHandler(this.FormFindClosestFacilitySetting_Load);
            this.m_groupBoxFindSetting.ResumeLayout(false);
            this.m_groupBoxFindSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultSetting;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxFindSetting;
        private SuperMap.Desktop.UI.UILabel m_labelFindServiceStopCount;
        private SuperMap.Desktop.UI.UILabel m_labelFindDirection;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxFindServiceStopCount;
        private ResultOutputSetting m_resultOutputSetting;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFindDirection;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxFindRadius;
        private SuperMap.Desktop.UI.UILabel m_labelFindRadius;
    }
}
