namespace SuperMap.Desktop
{
    partial class _FormPathGuidePlayStyleSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows form designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_labelSumWeight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSumTime = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSpeed = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSymbol = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSumWeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxSumTime = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_buttonSymbolSetting = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxSpeed = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.SuspendLayout();
            // 
            // m_labelSumWeight
            // 
            this.m_labelSumWeight.AutoSize = true;
            this.m_labelSumWeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSumWeight.Location = new System.Drawing.Point(12, 15);
            this.m_labelSumWeight.Name = "m_labelSumWeight";
            this.m_labelSumWeight.Size = new System.Drawing.Size(95, 12);
            this.m_labelSumWeight.TabIndex = 0;
            this.m_labelSumWeight.Text = "SumWeight({0}):";
            // 
            // m_labelSumTime
            // 
            this.m_labelSumTime.AutoSize = true;
            this.m_labelSumTime.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSumTime.Location = new System.Drawing.Point(12, 42);
            this.m_labelSumTime.Name = "m_labelSumTime";
            this.m_labelSumTime.Size = new System.Drawing.Size(71, 12);
            this.m_labelSumTime.TabIndex = 2;
            this.m_labelSumTime.Text = "SumTime(s):";
            // 
            // m_labelSpeed
            // 
            this.m_labelSpeed.AutoSize = true;
            this.m_labelSpeed.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSpeed.Location = new System.Drawing.Point(12, 70);
            this.m_labelSpeed.Name = "m_labelSpeed";
            this.m_labelSpeed.Size = new System.Drawing.Size(83, 12);
            this.m_labelSpeed.TabIndex = 4;
            this.m_labelSpeed.Text = "Speed({0}/s):";
            // 
            // m_labelSymbol
            // 
            this.m_labelSymbol.AutoSize = true;
            this.m_labelSymbol.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSymbol.Location = new System.Drawing.Point(12, 98);
            this.m_labelSymbol.Name = "m_labelSymbol";
            this.m_labelSymbol.Size = new System.Drawing.Size(47, 12);
            this.m_labelSymbol.TabIndex = 6;
            this.m_labelSymbol.Text = "Symbol:";
            // 
            // m_textBoxSumWeight
            // 
            this.m_textBoxSumWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSumWeight.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxSumWeight.DecimalDigits = ((int)(22));
            this.m_textBoxSumWeight.Information = "";
            this.m_textBoxSumWeight.Location = new System.Drawing.Point(172, 12);
            this.m_textBoxSumWeight.Name = "m_textBoxSumWeight";
            this.m_textBoxSumWeight.ReadOnly = true;
            this.m_textBoxSumWeight.Size = new System.Drawing.Size(186, 21);
            this.m_textBoxSumWeight.TabIndex = 1;
            this.m_textBoxSumWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSumWeight.Value = 0D;
            // 
            // m_textBoxSumTime
            // 
            this.m_textBoxSumTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSumTime.DecimalDigits = ((int)(22));
            this.m_textBoxSumTime.Information = "";
            this.m_textBoxSumTime.Location = new System.Drawing.Point(172, 39);
            this.m_textBoxSumTime.Name = "m_textBoxSumTime";
            this.m_textBoxSumTime.Size = new System.Drawing.Size(186, 21);
            this.m_textBoxSumTime.TabIndex = 3;
            this.m_textBoxSumTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSumTime.Value = 0D;
            this.m_textBoxSumTime.TextChanged += new System.EventHandler(this.m_textBoxSumTime_TextChanged);
            // 
            // m_buttonSymbolSetting
            // 
            this.m_buttonSymbolSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSymbolSetting.Location = new System.Drawing.Point(172, 93);
            this.m_buttonSymbolSetting.Name = "m_buttonSymbolSetting";
            this.m_buttonSymbolSetting.Size = new System.Drawing.Size(186, 23);
            this.m_buttonSymbolSetting.TabIndex = 7;
            this.m_buttonSymbolSetting.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(194, 122);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(283, 122);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_textBoxSpeed
            // 
            this.m_textBoxSpeed.DecimalDigits = ((int)(22));
            this.m_textBoxSpeed.Information = "";
            this.m_textBoxSpeed.Location = new System.Drawing.Point(172, 66);
            this.m_textBoxSpeed.Name = "m_textBoxSpeed";
            this.m_textBoxSpeed.Size = new System.Drawing.Size(186, 21);
            this.m_textBoxSpeed.TabIndex = 11;
            this.m_textBoxSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSpeed.Value = 0D;
            // 
            // _FormPathGuidePlayStyleSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(365, 155);
            this.Controls.Add(this.m_textBoxSpeed);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonSymbolSetting);
            this.Controls.Add(this.m_textBoxSumTime);
            this.Controls.Add(this.m_textBoxSumWeight);
            this.Controls.Add(this.m_labelSymbol);
            this.Controls.Add(this.m_labelSpeed);
            this.Controls.Add(this.m_labelSumTime);
            this.Controls.Add(this.m_labelSumWeight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormPathGuidePlayStyleSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormPathGuidePlayStyleSetting";
            this.Load += new System.EventHandler(this._FormPathGuidePlayStyleSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelSumWeight;
        private SuperMap.Desktop.UI.UILabel m_labelSumTime;
        private SuperMap.Desktop.UI.UILabel m_labelSpeed;
        private SuperMap.Desktop.UI.UILabel m_labelSymbol;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonSymbolSetting;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSumWeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSumTime;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSpeed;
    }
}
