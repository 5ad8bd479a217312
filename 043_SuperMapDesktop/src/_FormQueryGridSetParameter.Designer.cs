namespace SuperMap.Desktop
{
    partial class _FormQueryGridSetParameter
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxGridValue = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxslopAspectValue = new SuperMap.Desktop.UI.UICheckBox();
            this.uiGroupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxNumericZfactor = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelZFactor = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxGridValue
            // 
            this.m_checkBoxGridValue.AutoSize = true;
            this.m_checkBoxGridValue.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxGridValue.Location = new System.Drawing.Point(12, 12);
            this.m_checkBoxGridValue.Name = "m_checkBoxGridValue";
            this.m_checkBoxGridValue.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxGridValue.TabIndex = 0;
            this.m_checkBoxGridValue.Text = "GridValue";
            this.m_checkBoxGridValue.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxslopAspectValue
            // 
            this.m_checkBoxslopAspectValue.AutoSize = true;
            this.m_checkBoxslopAspectValue.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxslopAspectValue.Location = new System.Drawing.Point(12, 34);
            this.m_checkBoxslopAspectValue.Name = "m_checkBoxslopAspectValue";
            this.m_checkBoxslopAspectValue.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxslopAspectValue.TabIndex = 0;
            this.m_checkBoxslopAspectValue.Text = "slopAspectValue";
            this.m_checkBoxslopAspectValue.UseVisualStyleBackColor = false;
            this.m_checkBoxslopAspectValue.CheckedChanged += new System.EventHandler(this.m_checkBoxslopAspectValue_CheckedChanged);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Controls.Add(this.m_textBoxNumericZfactor);
            this.uiGroupBox1.Controls.Add(this.m_labelZFactor);
            this.uiGroupBox1.Location = new System.Drawing.Point(12, 34);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(251, 55);
            this.uiGroupBox1.TabIndex = 1;
            this.uiGroupBox1.TabStop = false;
            // 
            // m_textBoxNumericZfactor
            // 
            this.m_textBoxNumericZfactor.DecimalDigits = ((byte)(22));
            this.m_textBoxNumericZfactor.Location = new System.Drawing.Point(115, 25);
            this.m_textBoxNumericZfactor.MinValue = 0;
            this.m_textBoxNumericZfactor.Name = "m_textBoxNumericZfactor";
            this.m_textBoxNumericZfactor.RangeType = SuperMap.Desktop.RangeType.GreaterThanOrEqualTo;
            this.m_textBoxNumericZfactor.Size = new System.Drawing.Size(130, 21);
            this.m_textBoxNumericZfactor.TabIndex = 2;
            this.m_textBoxNumericZfactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericZfactor.Value = 0;
            this.m_textBoxNumericZfactor.TextChanged += new System.EventHandler(this.m_textBoxNumericZfactor_TextChanged);
            // 
            // m_labelZFactor
            // 
            this.m_labelZFactor.AutoSize = true;
            this.m_labelZFactor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelZFactor.Location = new System.Drawing.Point(6, 28);
            this.m_labelZFactor.Name = "m_labelZFactor";
            this.m_labelZFactor.Size = new System.Drawing.Size(47, 12);
            this.m_labelZFactor.TabIndex = 1;
            this.m_labelZFactor.Text = "ZFactor";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(107, 95);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Location = new System.Drawing.Point(188, 95);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormQueryGridSetParameter
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(266, 133);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_checkBoxslopAspectValue);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.m_checkBoxGridValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormQueryGridSetParameter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormQueryGridSetParameter";
            this.Load += new System.EventHandler(this._FormQueryGridSetParameter_Load);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UI.UICheckBox m_checkBoxGridValue;
        private UI.UICheckBox m_checkBoxslopAspectValue;
        private UI.UIGroupBox uiGroupBox1;
        private UI.TextBoxNumeric m_textBoxNumericZfactor;
        private UI.UILabel m_labelZFactor;
        private UI.UIButton m_buttonOK;
        private UI.UIButton m_buttonCancel;
    }
}
