namespace SuperMap.Desktop
{
    partial class FormExportSightlineToDataset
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_checkBoxInstanceName = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxInstanceName = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_textBoxPointName = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_checkBoxPointName = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxRole = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_checkBoxRole = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxIsVisible = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_checkBoxIsVisible = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(12, 15);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(122, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(140, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 41);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_textBoxDatasetName
            // 
            this.m_textBoxDatasetName.Location = new System.Drawing.Point(122, 38);
            this.m_textBoxDatasetName.Name = "m_textBoxDatasetName";
            this.m_textBoxDatasetName.Size = new System.Drawing.Size(140, 21);
            this.m_textBoxDatasetName.TabIndex = 3;
            this.m_textBoxDatasetName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // m_checkBoxInstanceName
            // 
            this.m_checkBoxInstanceName.AutoSize = true;
            this.m_checkBoxInstanceName.Location = new System.Drawing.Point(14, 67);
            this.m_checkBoxInstanceName.Name = "m_checkBoxInstanceName";
            this.m_checkBoxInstanceName.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxInstanceName.TabIndex = 4;
            this.m_checkBoxInstanceName.Text = "InstanceName:";
            this.m_checkBoxInstanceName.UseVisualStyleBackColor = true;
            this.m_checkBoxInstanceName.CheckedChanged += new System.EventHandler(this.m_checkBoxInstanceName_CheckedChanged);
            // 
            // m_textBoxInstanceName
            // 
            this.m_textBoxInstanceName.Location = new System.Drawing.Point(122, 65);
            this.m_textBoxInstanceName.Name = "m_textBoxInstanceName";
            this.m_textBoxInstanceName.Size = new System.Drawing.Size(140, 21);
            this.m_textBoxInstanceName.TabIndex = 5;
            this.m_textBoxInstanceName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // m_textBoxPointName
            // 
            this.m_textBoxPointName.Location = new System.Drawing.Point(122, 92);
            this.m_textBoxPointName.Name = "m_textBoxPointName";
            this.m_textBoxPointName.Size = new System.Drawing.Size(140, 21);
            this.m_textBoxPointName.TabIndex = 7;
            this.m_textBoxPointName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // m_checkBoxPointName
            // 
            this.m_checkBoxPointName.AutoSize = true;
            this.m_checkBoxPointName.Location = new System.Drawing.Point(14, 94);
            this.m_checkBoxPointName.Name = "m_checkBoxPointName";
            this.m_checkBoxPointName.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxPointName.TabIndex = 6;
            this.m_checkBoxPointName.Text = "PointName:";
            this.m_checkBoxPointName.UseVisualStyleBackColor = true;
            this.m_checkBoxPointName.CheckedChanged += new System.EventHandler(this.m_checkBoxPointName_CheckedChanged);
            // 
            // m_textBoxRole
            // 
            this.m_textBoxRole.Location = new System.Drawing.Point(122, 119);
            this.m_textBoxRole.Name = "m_textBoxRole";
            this.m_textBoxRole.Size = new System.Drawing.Size(140, 21);
            this.m_textBoxRole.TabIndex = 9;
            this.m_textBoxRole.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // m_checkBoxRole
            // 
            this.m_checkBoxRole.AutoSize = true;
            this.m_checkBoxRole.Location = new System.Drawing.Point(14, 121);
            this.m_checkBoxRole.Name = "m_checkBoxRole";
            this.m_checkBoxRole.Size = new System.Drawing.Size(54, 16);
            this.m_checkBoxRole.TabIndex = 8;
            this.m_checkBoxRole.Text = "Role:";
            this.m_checkBoxRole.UseVisualStyleBackColor = true;
            this.m_checkBoxRole.CheckedChanged += new System.EventHandler(this.m_checkBoxRole_CheckedChanged);
            // 
            // m_textBoxIsVisible
            // 
            this.m_textBoxIsVisible.Location = new System.Drawing.Point(122, 146);
            this.m_textBoxIsVisible.Name = "m_textBoxIsVisible";
            this.m_textBoxIsVisible.Size = new System.Drawing.Size(140, 21);
            this.m_textBoxIsVisible.TabIndex = 11;
            this.m_textBoxIsVisible.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // m_checkBoxIsVisible
            // 
            this.m_checkBoxIsVisible.AutoSize = true;
            this.m_checkBoxIsVisible.Location = new System.Drawing.Point(14, 148);
            this.m_checkBoxIsVisible.Name = "m_checkBoxIsVisible";
            this.m_checkBoxIsVisible.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxIsVisible.TabIndex = 10;
            this.m_checkBoxIsVisible.Text = "IsVisible:";
            this.m_checkBoxIsVisible.UseVisualStyleBackColor = true;
            this.m_checkBoxIsVisible.CheckedChanged += new System.EventHandler(this.m_checkBoxIsVisible_CheckedChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(106, 173);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 12;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Location = new System.Drawing.Point(187, 173);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 13;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // FormExportSightlineToDataset
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(274, 203);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_textBoxIsVisible);
            this.Controls.Add(this.m_checkBoxIsVisible);
            this.Controls.Add(this.m_textBoxRole);
            this.Controls.Add(this.m_checkBoxRole);
            this.Controls.Add(this.m_textBoxPointName);
            this.Controls.Add(this.m_checkBoxPointName);
            this.Controls.Add(this.m_textBoxInstanceName);
            this.Controls.Add(this.m_checkBoxInstanceName);
            this.Controls.Add(this.m_textBoxDatasetName);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportSightlineToDataset";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExportSightlineToDataset";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxDatasetName;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxInstanceName;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxInstanceName;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxPointName;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxPointName;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxRole;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRole;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxIsVisible;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsVisible;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
    }
}
