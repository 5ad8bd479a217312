namespace SuperMap.Desktop
{
	partial class _FormTwoPointVisibleAnalyst
	{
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
            this.m_okButton = new SuperMap.Desktop.UI.UIButton();
            this.m_cancelButton = new SuperMap.Desktop.UI.UIButton();
            this.m_startPointLabel = new SuperMap.Desktop.UI.UILabel();
            this.m_startPointTextBox = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_endPointLabel = new SuperMap.Desktop.UI.UILabel();
            this.m_endPointTextBox = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_groupBoxStartPoint = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxStartPointZ = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxStartPointY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxStartPointX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_StartPointZ = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStartPointY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStartPointX = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxEndPoint = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxEndPointZ = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxEndPointY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxEndPointX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelEndPointZ = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEndPointY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEndPointX = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxStartPoint.SuspendLayout();
            this.m_groupBoxEndPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_okButton
            // 
            this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_okButton.Location = new System.Drawing.Point(345, 155);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(75, 23);
            this.m_okButton.TabIndex = 1;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.m_okButton_Click);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancelButton.Location = new System.Drawing.Point(426, 155);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_cancelButton.TabIndex = 2;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.m_cancelButton_Click);
            // 
            // m_startPointLabel
            // 
            this.m_startPointLabel.AutoSize = true;
            this.m_startPointLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_startPointLabel.Location = new System.Drawing.Point(6, 104);
            this.m_startPointLabel.Name = "m_startPointLabel";
            this.m_startPointLabel.Size = new System.Drawing.Size(71, 12);
            this.m_startPointLabel.TabIndex = 3;
            this.m_startPointLabel.Text = "StartPoint:";
            // 
            // m_startPointTextBox
            // 
            this.m_startPointTextBox.DecimalDigits = 22;
            this.m_startPointTextBox.Location = new System.Drawing.Point(83, 101);
            this.m_startPointTextBox.Name = "m_startPointTextBox";
            this.m_startPointTextBox.NeedLimitDecimalDigits = false;
            this.m_startPointTextBox.Size = new System.Drawing.Size(150, 21);
            this.m_startPointTextBox.TabIndex = 0;
            this.m_startPointTextBox.Text = "";
            this.m_startPointTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_startPointTextBox.Value = 0D;
            this.m_startPointTextBox.TextChanged += new System.EventHandler(this.m_startPointTextBox_TextChanged);
            // 
            // m_endPointLabel
            // 
            this.m_endPointLabel.AutoSize = true;
            this.m_endPointLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_endPointLabel.Location = new System.Drawing.Point(6, 104);
            this.m_endPointLabel.Name = "m_endPointLabel";
            this.m_endPointLabel.Size = new System.Drawing.Size(59, 12);
            this.m_endPointLabel.TabIndex = 4;
            this.m_endPointLabel.Text = "EndPoint:";
            // 
            // m_endPointTextBox
            // 
            this.m_endPointTextBox.DecimalDigits = 22;
            this.m_endPointTextBox.Location = new System.Drawing.Point(83, 101);
            this.m_endPointTextBox.Name = "m_endPointTextBox";
            this.m_endPointTextBox.NeedLimitDecimalDigits = false;
            this.m_endPointTextBox.Size = new System.Drawing.Size(150, 21);
            this.m_endPointTextBox.TabIndex = 5;
            this.m_endPointTextBox.Text = "";
            this.m_endPointTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_endPointTextBox.Value = 0D;
            this.m_endPointTextBox.TextChanged += new System.EventHandler(this.m_endPointTextBox_TextChanged);
            // 
            // m_groupBoxStartPoint
            // 
            this.m_groupBoxStartPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxStartPoint.Controls.Add(this.m_textBoxStartPointZ);
            this.m_groupBoxStartPoint.Controls.Add(this.m_textBoxStartPointY);
            this.m_groupBoxStartPoint.Controls.Add(this.m_textBoxStartPointX);
            this.m_groupBoxStartPoint.Controls.Add(this.m_startPointLabel);
            this.m_groupBoxStartPoint.Controls.Add(this.m_startPointTextBox);
            this.m_groupBoxStartPoint.Controls.Add(this.m_StartPointZ);
            this.m_groupBoxStartPoint.Controls.Add(this.m_labelStartPointY);
            this.m_groupBoxStartPoint.Controls.Add(this.m_labelStartPointX);
            this.m_groupBoxStartPoint.Location = new System.Drawing.Point(9, 12);
            this.m_groupBoxStartPoint.Name = "m_groupBoxStartPoint";
            this.m_groupBoxStartPoint.Size = new System.Drawing.Size(243, 135);
            this.m_groupBoxStartPoint.TabIndex = 6;
            this.m_groupBoxStartPoint.TabStop = false;
            this.m_groupBoxStartPoint.Text = "Start Point";
            // 
            // m_textBoxStartPointZ
            // 
            this.m_textBoxStartPointZ.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxStartPointZ.DecimalDigits = 22;
            this.m_textBoxStartPointZ.Location = new System.Drawing.Point(83, 74);
            this.m_textBoxStartPointZ.Name = "m_textBoxStartPointZ";
            this.m_textBoxStartPointZ.ReadOnly = true;
            this.m_textBoxStartPointZ.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxStartPointZ.TabIndex = 4;
            this.m_textBoxStartPointZ.Text = "";
            this.m_textBoxStartPointZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStartPointZ.Value = 0D;
            // 
            // m_textBoxStartPointY
            // 
            this.m_textBoxStartPointY.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxStartPointY.DecimalDigits = 22;
            this.m_textBoxStartPointY.Location = new System.Drawing.Point(83, 47);
            this.m_textBoxStartPointY.Name = "m_textBoxStartPointY";
            this.m_textBoxStartPointY.ReadOnly = true;
            this.m_textBoxStartPointY.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxStartPointY.TabIndex = 4;
            this.m_textBoxStartPointY.Text = "";
            this.m_textBoxStartPointY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStartPointY.Value = 0D;
            // 
            // m_textBoxStartPointX
            // 
            this.m_textBoxStartPointX.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxStartPointX.DecimalDigits = 22;
            this.m_textBoxStartPointX.Location = new System.Drawing.Point(83, 20);
            this.m_textBoxStartPointX.Name = "m_textBoxStartPointX";
            this.m_textBoxStartPointX.ReadOnly = true;
            this.m_textBoxStartPointX.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxStartPointX.TabIndex = 4;
            this.m_textBoxStartPointX.Text = "";
            this.m_textBoxStartPointX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStartPointX.Value = 0D;
            // 
            // m_StartPointZ
            // 
            this.m_StartPointZ.AutoSize = true;
            this.m_StartPointZ.BackColor = System.Drawing.Color.Transparent;
            this.m_StartPointZ.Location = new System.Drawing.Point(6, 77);
            this.m_StartPointZ.Name = "m_StartPointZ";
            this.m_StartPointZ.Size = new System.Drawing.Size(17, 12);
            this.m_StartPointZ.TabIndex = 3;
            this.m_StartPointZ.Text = "Z:";
            // 
            // m_labelStartPointY
            // 
            this.m_labelStartPointY.AutoSize = true;
            this.m_labelStartPointY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStartPointY.Location = new System.Drawing.Point(6, 50);
            this.m_labelStartPointY.Name = "m_labelStartPointY";
            this.m_labelStartPointY.Size = new System.Drawing.Size(17, 12);
            this.m_labelStartPointY.TabIndex = 3;
            this.m_labelStartPointY.Text = "Y:";
            // 
            // m_labelStartPointX
            // 
            this.m_labelStartPointX.AutoSize = true;
            this.m_labelStartPointX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStartPointX.Location = new System.Drawing.Point(6, 23);
            this.m_labelStartPointX.Name = "m_labelStartPointX";
            this.m_labelStartPointX.Size = new System.Drawing.Size(17, 12);
            this.m_labelStartPointX.TabIndex = 3;
            this.m_labelStartPointX.Text = "X:";
            // 
            // m_groupBoxEndPoint
            // 
            this.m_groupBoxEndPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxEndPoint.Controls.Add(this.m_textBoxEndPointZ);
            this.m_groupBoxEndPoint.Controls.Add(this.m_textBoxEndPointY);
            this.m_groupBoxEndPoint.Controls.Add(this.m_endPointTextBox);
            this.m_groupBoxEndPoint.Controls.Add(this.m_textBoxEndPointX);
            this.m_groupBoxEndPoint.Controls.Add(this.m_endPointLabel);
            this.m_groupBoxEndPoint.Controls.Add(this.m_labelEndPointZ);
            this.m_groupBoxEndPoint.Controls.Add(this.m_labelEndPointY);
            this.m_groupBoxEndPoint.Controls.Add(this.m_labelEndPointX);
            this.m_groupBoxEndPoint.Location = new System.Drawing.Point(258, 12);
            this.m_groupBoxEndPoint.Name = "m_groupBoxEndPoint";
            this.m_groupBoxEndPoint.Size = new System.Drawing.Size(243, 135);
            this.m_groupBoxEndPoint.TabIndex = 6;
            this.m_groupBoxEndPoint.TabStop = false;
            this.m_groupBoxEndPoint.Text = "End Point";
            // 
            // m_textBoxEndPointZ
            // 
            this.m_textBoxEndPointZ.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxEndPointZ.DecimalDigits = 22;
            this.m_textBoxEndPointZ.Location = new System.Drawing.Point(83, 74);
            this.m_textBoxEndPointZ.Name = "m_textBoxEndPointZ";
            this.m_textBoxEndPointZ.ReadOnly = true;
            this.m_textBoxEndPointZ.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxEndPointZ.TabIndex = 4;
            this.m_textBoxEndPointZ.Text = "";
            this.m_textBoxEndPointZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxEndPointZ.Value = 0D;
            // 
            // m_textBoxEndPointY
            // 
            this.m_textBoxEndPointY.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxEndPointY.DecimalDigits = 22;
            this.m_textBoxEndPointY.Location = new System.Drawing.Point(83, 47);
            this.m_textBoxEndPointY.Name = "m_textBoxEndPointY";
            this.m_textBoxEndPointY.ReadOnly = true;
            this.m_textBoxEndPointY.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxEndPointY.TabIndex = 4;
            this.m_textBoxEndPointY.Text = "";
            this.m_textBoxEndPointY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxEndPointY.Value = 0D;
            // 
            // m_textBoxEndPointX
            // 
            this.m_textBoxEndPointX.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxEndPointX.DecimalDigits = 22;
            this.m_textBoxEndPointX.Location = new System.Drawing.Point(83, 20);
            this.m_textBoxEndPointX.Name = "m_textBoxEndPointX";
            this.m_textBoxEndPointX.ReadOnly = true;
            this.m_textBoxEndPointX.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxEndPointX.TabIndex = 4;
            this.m_textBoxEndPointX.Text = "";
            this.m_textBoxEndPointX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxEndPointX.Value = 0D;
            // 
            // m_labelEndPointZ
            // 
            this.m_labelEndPointZ.AutoSize = true;
            this.m_labelEndPointZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndPointZ.Location = new System.Drawing.Point(6, 77);
            this.m_labelEndPointZ.Name = "m_labelEndPointZ";
            this.m_labelEndPointZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelEndPointZ.TabIndex = 3;
            this.m_labelEndPointZ.Text = "Z:";
            // 
            // m_labelEndPointY
            // 
            this.m_labelEndPointY.AutoSize = true;
            this.m_labelEndPointY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndPointY.Location = new System.Drawing.Point(6, 50);
            this.m_labelEndPointY.Name = "m_labelEndPointY";
            this.m_labelEndPointY.Size = new System.Drawing.Size(17, 12);
            this.m_labelEndPointY.TabIndex = 3;
            this.m_labelEndPointY.Text = "Y:";
            // 
            // m_labelEndPointX
            // 
            this.m_labelEndPointX.AutoSize = true;
            this.m_labelEndPointX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndPointX.Location = new System.Drawing.Point(6, 23);
            this.m_labelEndPointX.Name = "m_labelEndPointX";
            this.m_labelEndPointX.Size = new System.Drawing.Size(17, 12);
            this.m_labelEndPointX.TabIndex = 3;
            this.m_labelEndPointX.Text = "X:";
            // 
            // _FormTwoPointVisibleAnalyst
            // 
            this.AcceptButton = this.m_okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancelButton;
            this.ClientSize = new System.Drawing.Size(509, 190);
            this.Controls.Add(this.m_groupBoxEndPoint);
            this.Controls.Add(this.m_groupBoxStartPoint);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTwoPointVisibleAnalyst";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "_FormAlongLineText";
            this.m_groupBoxStartPoint.ResumeLayout(false);
            this.m_groupBoxStartPoint.PerformLayout();
            this.m_groupBoxEndPoint.ResumeLayout(false);
            this.m_groupBoxEndPoint.PerformLayout();
            this.ResumeLayout(false);
		}
		#region 
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIButton m_okButton;
        private SuperMap.Desktop.UI.UIButton m_cancelButton;
        private SuperMap.Desktop.UI.UILabel m_startPointLabel;
        private SuperMap.Desktop.UI.TextBoxNumeric m_startPointTextBox;
        private SuperMap.Desktop.UI.UILabel m_endPointLabel;
        private SuperMap.Desktop.UI.TextBoxNumeric m_endPointTextBox;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxStartPoint;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxStartPointX;
        private SuperMap.Desktop.UI.UILabel m_labelStartPointX;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxStartPointZ;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxStartPointY;
        private SuperMap.Desktop.UI.UILabel m_labelStartPointY;
        private SuperMap.Desktop.UI.UILabel m_StartPointZ;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxEndPoint;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxEndPointZ;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxEndPointY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxEndPointX;
        private SuperMap.Desktop.UI.UILabel m_labelEndPointZ;
        private SuperMap.Desktop.UI.UILabel m_labelEndPointY;
        private SuperMap.Desktop.UI.UILabel m_labelEndPointX;
        #endregion
    }
}
