namespace SuperMap.Desktop
{
    partial class FormCenterUniform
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
            this.m_checkBoxMaxWeight = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxMaxWeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_comboBoxCenterType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxCenterType = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(167, 69);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(248, 69);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxMaxWeight
            // 
            this.m_checkBoxMaxWeight.AutoSize = true;
            this.m_checkBoxMaxWeight.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMaxWeight.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxMaxWeight.InformationText = "";
            this.m_checkBoxMaxWeight.Location = new System.Drawing.Point(12, 14);
            this.m_checkBoxMaxWeight.Name = "m_checkBoxMaxWeight";
            this.m_checkBoxMaxWeight.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxMaxWeight.TabIndex = 0;
            this.m_checkBoxMaxWeight.Text = "MaxWeight:";
            this.m_checkBoxMaxWeight.UseVisualStyleBackColor = true;
            // 
            // m_textBoxMaxWeight
            // 
            this.m_textBoxMaxWeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMaxWeight.DecimalDigits = 22;
            this.m_textBoxMaxWeight.Information = "";
            this.m_textBoxMaxWeight.Location = new System.Drawing.Point(138, 12);
            this.m_textBoxMaxWeight.Name = "m_textBoxMaxWeight";
            this.m_textBoxMaxWeight.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxMaxWeight.TabIndex = 1;
            this.m_textBoxMaxWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxWeight.Value = 0D;
            // 
            // m_comboBoxCenterType
            // 
            this.m_comboBoxCenterType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxCenterType.AutoDropDownHeight = false;
            this.m_comboBoxCenterType.AutoDropDownWidth = false;
            this.m_comboBoxCenterType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxCenterType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxCenterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCenterType.FormattingEnabled = true;
            this.m_comboBoxCenterType.Information = "";
            this.m_comboBoxCenterType.Location = new System.Drawing.Point(138, 39);
            this.m_comboBoxCenterType.Name = "m_comboBoxCenterType";
            this.m_comboBoxCenterType.Size = new System.Drawing.Size(185, 22);
            this.m_comboBoxCenterType.TabIndex = 3;
            // 
            // m_checkBoxCenterType
            // 
            this.m_checkBoxCenterType.AutoSize = true;
            this.m_checkBoxCenterType.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCenterType.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxCenterType.InformationText = "";
            this.m_checkBoxCenterType.Location = new System.Drawing.Point(12, 41);
            this.m_checkBoxCenterType.Name = "m_checkBoxCenterType";
            this.m_checkBoxCenterType.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxCenterType.TabIndex = 2;
            this.m_checkBoxCenterType.Text = "CenterType";
            this.m_checkBoxCenterType.UseVisualStyleBackColor = true;
            // 
            // FormCenterUniform
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(335, 104);
            this.Controls.Add(this.m_comboBoxCenterType);
            this.Controls.Add(this.m_textBoxMaxWeight);
            this.Controls.Add(this.m_checkBoxCenterType);
            this.Controls.Add(this.m_checkBoxMaxWeight);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCenterUniform";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "FormCenterUniform";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMaxWeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxWeight;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxCenterType;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCenterType;
    }
}
