namespace SuperMap.Desktop
{
    partial class _FormSurfaceExtractRangeValue
    {
       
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
      
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelIsoSpan = new SuperMap.Desktop.UI.UILabel();
            this.m_nTextBoxIsoCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_nTextBoxEndValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_nTextBoxIsoSpan = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_nTextBoxStartValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelIsoCount = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEndValue = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStartValue = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_labelIsoSpan
            // 
            this.m_labelIsoSpan.AutoSize = true;
            this.m_labelIsoSpan.BackColor = System.Drawing.Color.Transparent;
            this.m_labelIsoSpan.Location = new System.Drawing.Point(15, 69);
            this.m_labelIsoSpan.Name = "m_labelIsoSpan";
            this.m_labelIsoSpan.Size = new System.Drawing.Size(53, 12);
            this.m_labelIsoSpan.TabIndex = 5;
            this.m_labelIsoSpan.Text = "IsoSpan:";
            // 
            // m_nTextBoxIsoCount
            // 
            this.m_nTextBoxIsoCount.DecimalDigits = 22;
            this.m_nTextBoxIsoCount.Location = new System.Drawing.Point(126, 93);
            this.m_nTextBoxIsoCount.MaxValue = 2147483647;
            this.m_nTextBoxIsoCount.Name = "m_nTextBoxIsoCount";
            this.m_nTextBoxIsoCount.Size = new System.Drawing.Size(180, 21);
            this.m_nTextBoxIsoCount.TabIndex = 7;
            this.m_nTextBoxIsoCount.Text = "";
            this.m_nTextBoxIsoCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_nTextBoxIsoCount.Value = 0D;
            this.m_nTextBoxIsoCount.ValueType =  SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
            this.m_nTextBoxIsoCount.TextChanged += new System.EventHandler(this.m_nTextBoxIsoCount_TextChanged);
            // 
            // m_nTextBoxEndValue
            // 
            this.m_nTextBoxEndValue.DecimalDigits = 22;
            this.m_nTextBoxEndValue.Location = new System.Drawing.Point(126, 39);
            this.m_nTextBoxEndValue.Name = "m_nTextBoxEndValue";
            this.m_nTextBoxEndValue.Size = new System.Drawing.Size(180, 21);
            this.m_nTextBoxEndValue.TabIndex = 1;
            this.m_nTextBoxEndValue.Text = "";
            this.m_nTextBoxEndValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_nTextBoxEndValue.Value = 0D;
            this.m_nTextBoxEndValue.TextChanged += new System.EventHandler(this.m_nTextBoxEndValue_TextChanged);
            // 
            // m_nTextBoxIsoSpan
            // 
            this.m_nTextBoxIsoSpan.DecimalDigits = 22;
            this.m_nTextBoxIsoSpan.Location = new System.Drawing.Point(126, 66);
            this.m_nTextBoxIsoSpan.Name = "m_nTextBoxIsoSpan";
            this.m_nTextBoxIsoSpan.ShowErrorTip = false;
            this.m_nTextBoxIsoSpan.Size = new System.Drawing.Size(180, 21);
            this.m_nTextBoxIsoSpan.TabIndex = 2;
            this.m_nTextBoxIsoSpan.Text = "";
            this.m_nTextBoxIsoSpan.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_nTextBoxIsoSpan.Value = 0D;
            this.m_nTextBoxIsoSpan.TextChanged += new System.EventHandler(this.m_nTextBoxIsoSpan_TextChanged);
            // 
            // m_nTextBoxStartValue
            // 
            this.m_nTextBoxStartValue.DecimalDigits = 22;
            this.m_nTextBoxStartValue.Location = new System.Drawing.Point(126, 12);
            this.m_nTextBoxStartValue.Name = "m_nTextBoxStartValue";
            this.m_nTextBoxStartValue.Size = new System.Drawing.Size(180, 21);
            this.m_nTextBoxStartValue.TabIndex = 0;
            this.m_nTextBoxStartValue.Text = "";
            this.m_nTextBoxStartValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_nTextBoxStartValue.Value = 0D;
            this.m_nTextBoxStartValue.TextChanged += new System.EventHandler(this.m_nTextBoxStartValue_TextChanged);
            // 
            // m_labelIsoCount
            // 
            this.m_labelIsoCount.AutoSize = true;
            this.m_labelIsoCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelIsoCount.Location = new System.Drawing.Point(15, 96);
            this.m_labelIsoCount.Name = "m_labelIsoCount";
            this.m_labelIsoCount.Size = new System.Drawing.Size(83, 12);
            this.m_labelIsoCount.TabIndex = 6;
            this.m_labelIsoCount.Text = "IsoLineCount:";
            // 
            // m_labelEndValue
            // 
            this.m_labelEndValue.AutoSize = true;
            this.m_labelEndValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndValue.Location = new System.Drawing.Point(15, 42);
            this.m_labelEndValue.Name = "m_labelEndValue";
            this.m_labelEndValue.Size = new System.Drawing.Size(71, 12);
            this.m_labelEndValue.TabIndex = 4;
            this.m_labelEndValue.Text = "MaxIsoLine:";
            // 
            // m_labelStartValue
            // 
            this.m_labelStartValue.AutoSize = true;
            this.m_labelStartValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStartValue.Location = new System.Drawing.Point(15, 15);
            this.m_labelStartValue.Name = "m_labelStartValue";
            this.m_labelStartValue.Size = new System.Drawing.Size(71, 12);
            this.m_labelStartValue.TabIndex = 3;
            this.m_labelStartValue.Text = "StartValue:";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ( System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(231, 123);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ( System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.m_buttonOK.Location = new System.Drawing.Point(150, 123);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // _FormSurfaceExtractRangeValue
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(318, 158);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_labelIsoSpan);
            this.Controls.Add(this.m_nTextBoxIsoCount);
            this.Controls.Add(this.m_nTextBoxEndValue);
            this.Controls.Add(this.m_nTextBoxIsoSpan);
            this.Controls.Add(this.m_nTextBoxStartValue);
            this.Controls.Add(this.m_labelIsoCount);
            this.Controls.Add(this.m_labelEndValue);
            this.Controls.Add(this.m_labelStartValue);
            this.FormBorderStyle =  System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSurfaceExtractRangeValue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition =  System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormSurfaceExtractRangeValue";
            this.Load += new System.EventHandler(this._FormSurfaceExtractRangeValue_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UILabel m_labelIsoSpan;
        private SuperMap.Desktop.UI.TextBoxNumeric m_nTextBoxIsoCount;
        private SuperMap.Desktop.UI.TextBoxNumeric m_nTextBoxEndValue;
        private SuperMap.Desktop.UI.TextBoxNumeric m_nTextBoxIsoSpan;
        private SuperMap.Desktop.UI.TextBoxNumeric m_nTextBoxStartValue;
        private SuperMap.Desktop.UI.UILabel m_labelIsoCount;
        private SuperMap.Desktop.UI.UILabel m_labelEndValue;
        private SuperMap.Desktop.UI.UILabel m_labelStartValue;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
    }
}
