namespace SuperMap.Desktop
{
    partial class _FormResaveDatasource
    {
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBox;
        private SuperMap.Desktop.UI.UILabel m_labelResaveDatasource;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxResave;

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
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBox = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxResave = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelResaveDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(226, 68);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(145, 68);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_groupBox
            // 
            this.m_groupBox.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBox.Controls.Add(this.m_labelResaveDatasource);
            this.m_groupBox.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBox.Location = new System.Drawing.Point(9, 10);
            this.m_groupBox.Name = "m_groupBox";
            this.m_groupBox.Size = new System.Drawing.Size(290, 50);
            this.m_groupBox.TabIndex = 3;
            this.m_groupBox.TabStop = false;
            // 
            // m_checkBoxResave
            // 
            this.m_checkBoxResave.AutoSize = true;
            this.m_checkBoxResave.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxResave.Location = new System.Drawing.Point(17, 10);
            this.m_checkBoxResave.Name = "m_checkBoxResave";
            this.m_checkBoxResave.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxResave.TabIndex = 3;
            this.m_checkBoxResave.Text = "另存结果数据";
            this.m_checkBoxResave.UseVisualStyleBackColor = true;
            this.m_checkBoxResave.CheckedChanged += new System.EventHandler(this.m_checkBoxResave_CheckedChanged);
            // 
            // m_labelResaveDatasource
            // 
            this.m_labelResaveDatasource.AutoSize = true;
            this.m_labelResaveDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResaveDatasource.Location = new System.Drawing.Point(6, 25);
            this.m_labelResaveDatasource.Name = "m_labelResaveDatasource";
            this.m_labelResaveDatasource.Size = new System.Drawing.Size(107, 12);
            this.m_labelResaveDatasource.TabIndex = 2;
            this.m_labelResaveDatasource.Text = "ResaveDatasource:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(121, 22);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(161, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // _FormResaveDatasource
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(306, 99);
            this.Controls.Add(this.m_checkBoxResave);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBox);
            this.Name = "_FormResaveDatasource";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormResaveDatasource";
            this.m_groupBox.ResumeLayout(false);
            this.m_groupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
