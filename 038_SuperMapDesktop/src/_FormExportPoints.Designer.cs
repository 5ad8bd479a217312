namespace SuperMap.Desktop
{
    internal partial class _FormExportPoints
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_textBoxTargetDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelTargetDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxNodeTypeField = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_labelNodeTypeField = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxRelateField = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_labelRelateField = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxSaveSelected = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(12, 15);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(107, 12);
            this.m_labelTargetDatasource.TabIndex = 0;
            this.m_labelTargetDatasource.Text = "TargetDatasource:";
            //
            // m_comboBoxTargetDatasource
            //
            this.m_comboBoxTargetDatasource.AutoDropDownHeight = false;
            this.m_comboBoxTargetDatasource.AutoDropDownWidth = false;
            this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.IncludeReadOnly = false;
            this.m_comboBoxTargetDatasource.Information = "";
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(150, 12);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(154, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 1;
            // 
            // m_textBoxTargetDataset
            // 
            this.m_textBoxTargetDataset.ComboboxDatasource = null;
            this.m_textBoxTargetDataset.Datasoruce = null;
            this.m_textBoxTargetDataset.Information = "";
            this.m_textBoxTargetDataset.Location = new System.Drawing.Point(150, 40);
            this.m_textBoxTargetDataset.Name = "m_textBoxTargetDataset";
            this.m_textBoxTargetDataset.Size = new System.Drawing.Size(154, 21);
            this.m_textBoxTargetDataset.TabIndex = 3;
            // 
            // m_labelTargetDataset
            // 
            this.m_labelTargetDataset.AutoSize = true;
            this.m_labelTargetDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDataset.Location = new System.Drawing.Point(12, 43);
            this.m_labelTargetDataset.Name = "m_labelTargetDataset";
            this.m_labelTargetDataset.Size = new System.Drawing.Size(89, 12);
            this.m_labelTargetDataset.TabIndex = 2;
            this.m_labelTargetDataset.Text = "TargetDataset:";
            // 
            // m_textBoxNodeTypeField
            // 
            this.m_textBoxNodeTypeField.Information = "";
            this.m_textBoxNodeTypeField.Location = new System.Drawing.Point(150, 67);
            this.m_textBoxNodeTypeField.Name = "m_textBoxNodeTypeField";
            this.m_textBoxNodeTypeField.Size = new System.Drawing.Size(154, 21);
            this.m_textBoxNodeTypeField.TabIndex = 5;
            // 
            // m_labelNodeTypeField
            // 
            this.m_labelNodeTypeField.AutoSize = true;
            this.m_labelNodeTypeField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNodeTypeField.Location = new System.Drawing.Point(12, 70);
            this.m_labelNodeTypeField.Name = "m_labelNodeTypeField";
            this.m_labelNodeTypeField.Size = new System.Drawing.Size(89, 12);
            this.m_labelNodeTypeField.TabIndex = 4;
            this.m_labelNodeTypeField.Text = "NodeTypeField:";
            // 
            // m_textBoxRelateField
            // 
            this.m_textBoxRelateField.Location = new System.Drawing.Point(150, 94);
            this.m_textBoxRelateField.Name = "m_textBoxRelateField";
            this.m_textBoxRelateField.Size = new System.Drawing.Size(154, 21);
            this.m_textBoxRelateField.TabIndex = 7;
            // 
            // m_labelRelateField
            // 
            this.m_labelRelateField.AutoSize = true;
            this.m_labelRelateField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRelateField.Location = new System.Drawing.Point(12, 97);
            this.m_labelRelateField.Name = "m_labelRelateField";
            this.m_labelRelateField.Size = new System.Drawing.Size(77, 12);
            this.m_labelRelateField.TabIndex = 6;
            this.m_labelRelateField.Text = "RelateField:";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(229, 144);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 10;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(148, 144);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 9;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxSaveSelected
            // 
            this.m_checkBoxSaveSelected.AutoSize = true;
            this.m_checkBoxSaveSelected.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSaveSelected.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.Info;
            this.m_checkBoxSaveSelected.InformationText = "";
            this.m_checkBoxSaveSelected.Location = new System.Drawing.Point(14, 122);
            this.m_checkBoxSaveSelected.Name = "m_checkBoxSaveSelected";
            this.m_checkBoxSaveSelected.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxSaveSelected.TabIndex = 8;
            this.m_checkBoxSaveSelected.Text = "OnlySaveSelected";
            this.m_checkBoxSaveSelected.UseVisualStyleBackColor = false;
            // 
            // _FormExportPoints
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(316, 179);
            this.Controls.Add(this.m_checkBoxSaveSelected);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelRelateField);
            this.Controls.Add(this.m_textBoxRelateField);
            this.Controls.Add(this.m_labelNodeTypeField);
            this.Controls.Add(this.m_textBoxNodeTypeField);
            this.Controls.Add(this.m_labelTargetDataset);
            this.Controls.Add(this.m_textBoxTargetDataset);
            this.Controls.Add(this.m_comboBoxTargetDatasource);
            this.Controls.Add(this.m_labelTargetDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormExportPoints";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormExportPoints";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelTargetDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTargetDatasource;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxTargetDataset;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDataset;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxNodeTypeField;
        private SuperMap.Desktop.UI.UILabel m_labelNodeTypeField;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxRelateField;
        private SuperMap.Desktop.UI.UILabel m_labelRelateField;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSaveSelected;

    }
}
