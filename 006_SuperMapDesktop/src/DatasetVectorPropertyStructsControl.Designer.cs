namespace SuperMap.Desktop
{
    partial class DatasetVectorPropertyStructsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_dataGridViewPropertyStructs = new System.Windows.Forms.DataGridView();
            this.m_FieldIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_ColumnMaxLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnDefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnIsRequired = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_buttonDeleteField = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonModifyField = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonApplyField = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxShowDeleteWarning = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonAddField = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonResume = new SuperMap.Desktop.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewPropertyStructs)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dataGridViewPropertyStructs
            // 
            this.m_dataGridViewPropertyStructs.AllowUserToAddRows = false;
            this.m_dataGridViewPropertyStructs.AllowUserToDeleteRows = false;
            this.m_dataGridViewPropertyStructs.AllowUserToResizeRows = false;
            this.m_dataGridViewPropertyStructs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewPropertyStructs.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewPropertyStructs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewPropertyStructs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewPropertyStructs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_FieldIndex,
            this.m_ColumnName,
            this.m_ColumnCaption,
            this.m_ColumnType,
            this.m_ColumnMaxLength,
            this.m_ColumnDefaultValue,
            this.m_ColumnIsRequired});
            this.m_dataGridViewPropertyStructs.Location = new System.Drawing.Point(0, 0);
            this.m_dataGridViewPropertyStructs.Name = "m_dataGridViewPropertyStructs";
            this.m_dataGridViewPropertyStructs.RowHeadersVisible = false;
            this.m_dataGridViewPropertyStructs.RowTemplate.Height = 23;
            this.m_dataGridViewPropertyStructs.Size = new System.Drawing.Size(591, 262);
            this.m_dataGridViewPropertyStructs.TabIndex = 0;
            this.m_dataGridViewPropertyStructs.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dataGridViewPropertyStructs_CellBeginEdit);
            this.m_dataGridViewPropertyStructs.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewPropertyStructs_CurrentCellDirtyStateChanged);
            this.m_dataGridViewPropertyStructs.SelectionChanged += new System.EventHandler(this.m_dataGridViewPropertyStructs_SelectionChanged);
            // 
            // m_FieldIndex
            // 
            this.m_FieldIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.m_FieldIndex.HeaderText = "index";
            this.m_FieldIndex.Name = "m_FieldIndex";
            this.m_FieldIndex.Width = 60;
            // 
            // m_ColumnName
            // 
            this.m_ColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnName.HeaderText = "name";
            this.m_ColumnName.Name = "m_ColumnName";
            // 
            // m_ColumnCaption
            // 
            this.m_ColumnCaption.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnCaption.HeaderText = "CaptionStyle";
            this.m_ColumnCaption.Name = "m_ColumnCaption";
            // 
            // m_ColumnType
            // 
            this.m_ColumnType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_ColumnType.HeaderText = "fieldType";
            this.m_ColumnType.Name = "m_ColumnType";
            this.m_ColumnType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_ColumnType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_ColumnType.Width = 78;
            // 
            // m_ColumnMaxLength
            // 
            this.m_ColumnMaxLength.HeaderText = "maxLength";
            this.m_ColumnMaxLength.Name = "m_ColumnMaxLength";
            this.m_ColumnMaxLength.Width = 66;
            // 
            // m_ColumnDefaultValue
            // 
            this.m_ColumnDefaultValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.m_ColumnDefaultValue.HeaderText = "DefaultValue";
            this.m_ColumnDefaultValue.Name = "m_ColumnDefaultValue";
            this.m_ColumnDefaultValue.Width = 102;
            // 
            // m_ColumnIsRequired
            // 
            this.m_ColumnIsRequired.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_ColumnIsRequired.HeaderText = "IsRequired";
            this.m_ColumnIsRequired.Name = "m_ColumnIsRequired";
            this.m_ColumnIsRequired.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_ColumnIsRequired.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_ColumnIsRequired.Width = 68;
            // 
            // m_buttonDeleteField
            // 
            this.m_buttonDeleteField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonDeleteField.Location = new System.Drawing.Point(94, 268);
            this.m_buttonDeleteField.Name = "m_buttonDeleteField";
            this.m_buttonDeleteField.Size = new System.Drawing.Size(82, 23);
            this.m_buttonDeleteField.TabIndex = 2;
            this.m_buttonDeleteField.Text = "DeleteField";
            this.m_buttonDeleteField.UseVisualStyleBackColor = true;
            this.m_buttonDeleteField.Click += new System.EventHandler(this.m_buttonDeleteField_Click);
            // 
            // m_buttonModifyField
            // 
            this.m_buttonModifyField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonModifyField.Location = new System.Drawing.Point(182, 268);
            this.m_buttonModifyField.Name = "m_buttonModifyField";
            this.m_buttonModifyField.Size = new System.Drawing.Size(82, 23);
            this.m_buttonModifyField.TabIndex = 3;
            this.m_buttonModifyField.Text = "ModifyField";
            this.m_buttonModifyField.UseVisualStyleBackColor = true;
            this.m_buttonModifyField.Click += new System.EventHandler(this.m_buttonModifyField_Click);
            // 
            // m_buttonApplyField
            // 
            this.m_buttonApplyField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApplyField.Location = new System.Drawing.Point(508, 268);
            this.m_buttonApplyField.Name = "m_buttonApplyField";
            this.m_buttonApplyField.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApplyField.TabIndex = 6;
            this.m_buttonApplyField.Text = "apply";
            this.m_buttonApplyField.UseVisualStyleBackColor = true;
            this.m_buttonApplyField.Click += new System.EventHandler(this.m_buttonApplyField_Click);
            // 
            // m_checkBoxShowDeleteWarning
            // 
            this.m_checkBoxShowDeleteWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxShowDeleteWarning.AutoSize = true;
            this.m_checkBoxShowDeleteWarning.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowDeleteWarning.Checked = true;
            this.m_checkBoxShowDeleteWarning.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxShowDeleteWarning.Location = new System.Drawing.Point(295, 272);
            this.m_checkBoxShowDeleteWarning.Name = "m_checkBoxShowDeleteWarning";
            this.m_checkBoxShowDeleteWarning.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxShowDeleteWarning.TabIndex = 4;
            this.m_checkBoxShowDeleteWarning.Text = "ShowDeleteWarning";
            this.m_checkBoxShowDeleteWarning.UseVisualStyleBackColor = true;
            // 
            // m_buttonAddField
            // 
            this.m_buttonAddField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonAddField.Location = new System.Drawing.Point(6, 268);
            this.m_buttonAddField.Name = "m_buttonAddField";
            this.m_buttonAddField.Size = new System.Drawing.Size(82, 23);
            this.m_buttonAddField.TabIndex = 1;
            this.m_buttonAddField.Text = "AddField";
            this.m_buttonAddField.UseVisualStyleBackColor = true;
            this.m_buttonAddField.Click += new System.EventHandler(this.m_buttonAddField_Click);
            // 
            // m_buttonResume
            // 
            this.m_buttonResume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonResume.Location = new System.Drawing.Point(427, 268);
            this.m_buttonResume.Name = "m_buttonResume";
            this.m_buttonResume.Size = new System.Drawing.Size(75, 23);
            this.m_buttonResume.TabIndex = 5;
            this.m_buttonResume.Text = "reset";
            this.m_buttonResume.UseVisualStyleBackColor = true;
            this.m_buttonResume.Click += new System.EventHandler(this.m_buttonResume_Click);
            // 
            // DatasetVectorPropertyStructsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_buttonResume);
            this.Controls.Add(this.m_checkBoxShowDeleteWarning);
            this.Controls.Add(this.m_buttonApplyField);
            this.Controls.Add(this.m_buttonModifyField);
            this.Controls.Add(this.m_buttonAddField);
            this.Controls.Add(this.m_buttonDeleteField);
            this.Controls.Add(this.m_dataGridViewPropertyStructs);
            this.MinimumSize = new System.Drawing.Size(534, 296);
            this.Name = "DatasetVectorPropertyStructsControl";
            this.Size = new System.Drawing.Size(591, 296);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewPropertyStructs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView m_dataGridViewPropertyStructs;
        private SuperMap.Desktop.UI.UIButton m_buttonDeleteField;
        private SuperMap.Desktop.UI.UIButton m_buttonModifyField;
        private SuperMap.Desktop.UI.UIButton m_buttonApplyField;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowDeleteWarning;
        private SuperMap.Desktop.UI.UIButton m_buttonAddField;
        private SuperMap.Desktop.UI.UIButton m_buttonResume;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_FieldIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnCaption;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnMaxLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnDefaultValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnIsRequired;
    }
}
