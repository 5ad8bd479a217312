namespace SuperMap.Desktop
{
    partial class _FormUpdateProperty : SuperMap.Desktop.UI.UIForm 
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxSelectedObjectOnly = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxParameter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxIsBorderNotContained = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelUpdateType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxUpdateType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxSpatialRelation = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelSpatialRelation = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxInfoField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxTargetData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxSaveStatisticInfo = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxTargetDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelTargetDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_dataGridViewFields = new System.Windows.Forms.DataGridView();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxUpdateFieldSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_columnIndex = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_columnTargetField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnSourceField = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnFieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxParameter.SuspendLayout();
            this.m_groupBoxTargetData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFields)).BeginInit();
            this.m_groupBoxUpdateFieldSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 254);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(261, 78);
            this.m_groupBoxSourceData.TabIndex = 2;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(126, 20);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.SelectedDatasource = null;
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(129, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(126, 48);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.SelectedDataset = null;
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(129, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_checkBoxSelectedObjectOnly
            // 
            this.m_checkBoxSelectedObjectOnly.AutoSize = true;
            this.m_checkBoxSelectedObjectOnly.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSelectedObjectOnly.Location = new System.Drawing.Point(8, 77);
            this.m_checkBoxSelectedObjectOnly.Name = "m_checkBoxSelectedObjectOnly";
            this.m_checkBoxSelectedObjectOnly.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxSelectedObjectOnly.TabIndex = 4;
            this.m_checkBoxSelectedObjectOnly.Text = "SelectedObjectOnly";
            this.m_checkBoxSelectedObjectOnly.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxParameter
            // 
            this.m_groupBoxParameter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParameter.Controls.Add(this.m_checkBoxIsBorderNotContained);
            this.m_groupBoxParameter.Controls.Add(this.m_labelUpdateType);
            this.m_groupBoxParameter.Controls.Add(this.m_comboBoxUpdateType);
            this.m_groupBoxParameter.Controls.Add(this.m_comboBoxSpatialRelation);
            this.m_groupBoxParameter.Controls.Add(this.m_labelSpatialRelation);
            this.m_groupBoxParameter.Location = new System.Drawing.Point(12, 149);
            this.m_groupBoxParameter.Name = "m_groupBoxParameter";
            this.m_groupBoxParameter.Size = new System.Drawing.Size(261, 99);
            this.m_groupBoxParameter.TabIndex = 1;
            this.m_groupBoxParameter.TabStop = false;
            this.m_groupBoxParameter.Text = "Parameter";
            // 
            // m_checkBoxIsBorderNotContained
            // 
            this.m_checkBoxIsBorderNotContained.AutoSize = true;
            this.m_checkBoxIsBorderNotContained.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsBorderNotContained.Location = new System.Drawing.Point(8, 47);
            this.m_checkBoxIsBorderNotContained.Name = "m_checkBoxIsBorderNotContained";
            this.m_checkBoxIsBorderNotContained.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxIsBorderNotContained.TabIndex = 4;
            this.m_checkBoxIsBorderNotContained.Text = "IsBorderContained";
            this.m_checkBoxIsBorderNotContained.UseVisualStyleBackColor = true;
            // 
            // m_labelUpdateType
            // 
            this.m_labelUpdateType.AutoSize = true;
            this.m_labelUpdateType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUpdateType.Location = new System.Drawing.Point(6, 72);
            this.m_labelUpdateType.Name = "m_labelUpdateType";
            this.m_labelUpdateType.Size = new System.Drawing.Size(71, 12);
            this.m_labelUpdateType.TabIndex = 2;
            this.m_labelUpdateType.Text = "UpdateType:";
            // 
            // m_comboBoxUpdateType
            // 
            this.m_comboBoxUpdateType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxUpdateType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxUpdateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxUpdateType.FormattingEnabled = true;
            this.m_comboBoxUpdateType.Location = new System.Drawing.Point(126, 69);
            this.m_comboBoxUpdateType.Name = "m_comboBoxUpdateType";
            this.m_comboBoxUpdateType.Size = new System.Drawing.Size(129, 20);
            this.m_comboBoxUpdateType.TabIndex = 3;
            // 
            // m_comboBoxSpatialRelation
            // 
            this.m_comboBoxSpatialRelation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSpatialRelation.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSpatialRelation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSpatialRelation.FormattingEnabled = true;
            this.m_comboBoxSpatialRelation.Location = new System.Drawing.Point(126, 20);
            this.m_comboBoxSpatialRelation.Name = "m_comboBoxSpatialRelation";
            this.m_comboBoxSpatialRelation.Size = new System.Drawing.Size(129, 20);
            this.m_comboBoxSpatialRelation.TabIndex = 1;
            // 
            // m_labelSpatialRelation
            // 
            this.m_labelSpatialRelation.AutoSize = true;
            this.m_labelSpatialRelation.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSpatialRelation.Location = new System.Drawing.Point(6, 23);
            this.m_labelSpatialRelation.Name = "m_labelSpatialRelation";
            this.m_labelSpatialRelation.Size = new System.Drawing.Size(101, 12);
            this.m_labelSpatialRelation.TabIndex = 0;
            this.m_labelSpatialRelation.Text = "SpatialRelation:";
            // 
            // m_comboBoxInfoField
            // 
            this.m_comboBoxInfoField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxInfoField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxInfoField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxInfoField.FormattingEnabled = true;
            this.m_comboBoxInfoField.Location = new System.Drawing.Point(126, 99);
            this.m_comboBoxInfoField.Name = "m_comboBoxInfoField";
            this.m_comboBoxInfoField.Size = new System.Drawing.Size(129, 20);
            this.m_comboBoxInfoField.TabIndex = 7;
            // 
            // m_groupBoxTargetData
            // 
            this.m_groupBoxTargetData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxInfoField);
            this.m_groupBoxTargetData.Controls.Add(this.m_checkBoxSelectedObjectOnly);
            this.m_groupBoxTargetData.Controls.Add(this.m_checkBoxSaveStatisticInfo);
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxTargetDataset);
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDataset);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasource);
            this.m_groupBoxTargetData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxTargetData.Name = "m_groupBoxTargetData";
            this.m_groupBoxTargetData.Size = new System.Drawing.Size(261, 131);
            this.m_groupBoxTargetData.TabIndex = 0;
            this.m_groupBoxTargetData.TabStop = false;
            this.m_groupBoxTargetData.Text = "TargetData";
            // 
            // m_checkBoxSaveStatisticInfo
            // 
            this.m_checkBoxSaveStatisticInfo.AutoSize = true;
            this.m_checkBoxSaveStatisticInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSaveStatisticInfo.Location = new System.Drawing.Point(8, 101);
            this.m_checkBoxSaveStatisticInfo.Name = "m_checkBoxSaveStatisticInfo";
            this.m_checkBoxSaveStatisticInfo.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxSaveStatisticInfo.TabIndex = 5;
            this.m_checkBoxSaveStatisticInfo.Text = "SaveStatisticInfo";
            this.m_checkBoxSaveStatisticInfo.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxTargetDataset
            // 
            this.m_comboBoxTargetDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTargetDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTargetDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDataset.FormattingEnabled = true;
            this.m_comboBoxTargetDataset.IsFirstItemEmpty = false;
            this.m_comboBoxTargetDataset.Location = new System.Drawing.Point(126, 48);
            this.m_comboBoxTargetDataset.Name = "m_comboBoxTargetDataset";
            this.m_comboBoxTargetDataset.SelectedDataset = null;
            this.m_comboBoxTargetDataset.Size = new System.Drawing.Size(129, 22);
            this.m_comboBoxTargetDataset.TabIndex = 3;
            // 
            // m_comboBoxTargetDatasource
            // 
            this.m_comboBoxTargetDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(126, 20);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.SelectedDatasource = null;
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(129, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 1;
            // 
            // m_labelTargetDataset
            // 
            this.m_labelTargetDataset.AutoSize = true;
            this.m_labelTargetDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelTargetDataset.Name = "m_labelTargetDataset";
            this.m_labelTargetDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelTargetDataset.TabIndex = 2;
            this.m_labelTargetDataset.Text = "Dataset:";
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelTargetDatasource.TabIndex = 0;
            this.m_labelTargetDatasource.Text = "Datasource:";
            // 
            // m_dataGridViewFields
            // 
            this.m_dataGridViewFields.AllowUserToAddRows = false;
            this.m_dataGridViewFields.AllowUserToDeleteRows = false;
            this.m_dataGridViewFields.AllowUserToResizeRows = false;
            this.m_dataGridViewFields.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewFields.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnIndex,
            this.m_columnTargetField,
            this.m_columnSourceField,
            this.m_columnFieldType});
            this.m_dataGridViewFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridViewFields.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dataGridViewFields.Location = new System.Drawing.Point(3, 17);
            this.m_dataGridViewFields.Name = "m_dataGridViewFields";
            this.m_dataGridViewFields.RowHeadersVisible = false;
            this.m_dataGridViewFields.RowTemplate.Height = 23;
            this.m_dataGridViewFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewFields.Size = new System.Drawing.Size(403, 300);
            this.m_dataGridViewFields.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonOK.Location = new System.Drawing.Point(526, 343);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(607, 343);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxUpdateFieldSetting
            // 
            this.m_groupBoxUpdateFieldSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxUpdateFieldSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxUpdateFieldSetting.Controls.Add(this.m_dataGridViewFields);
            this.m_groupBoxUpdateFieldSetting.Location = new System.Drawing.Point(279, 12);
            this.m_groupBoxUpdateFieldSetting.Name = "m_groupBoxUpdateFieldSetting";
            this.m_groupBoxUpdateFieldSetting.Size = new System.Drawing.Size(409, 320);
            this.m_groupBoxUpdateFieldSetting.TabIndex = 3;
            this.m_groupBoxUpdateFieldSetting.TabStop = false;
            this.m_groupBoxUpdateFieldSetting.Text = "UpdateFieldSetting";
            // 
            // m_columnIndex
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnIndex.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnIndex.HaveHeaderCheckBox = false;
            this.m_columnIndex.HeaderText = "";
            this.m_columnIndex.Name = "m_columnIndex";
            this.m_columnIndex.ReadOnly = true;
            this.m_columnIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnIndex.Width = 40;
            // 
            // m_columnTargetField
            // 
            this.m_columnTargetField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnTargetField.HeaderText = "TargetField";
            this.m_columnTargetField.Name = "m_columnTargetField";
            this.m_columnTargetField.ReadOnly = true;
            this.m_columnTargetField.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnTargetField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnSourceField
            // 
            this.m_columnSourceField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnSourceField.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnSourceField.HeaderText = "SourceField";
            this.m_columnSourceField.Name = "m_columnSourceField";
            this.m_columnSourceField.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_columnFieldType
            // 
            this.m_columnFieldType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnFieldType.HeaderText = "FieldType";
            this.m_columnFieldType.Name = "m_columnFieldType";
            this.m_columnFieldType.ReadOnly = true;
            this.m_columnFieldType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // _FormUpdateProperty
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(694, 376);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.Controls.Add(this.m_groupBoxParameter);
            this.Controls.Add(this.m_groupBoxTargetData);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxUpdateFieldSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormUpdateProperty";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UpdateProperty";
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxParameter.ResumeLayout(false);
            this.m_groupBoxParameter.PerformLayout();
            this.m_groupBoxTargetData.ResumeLayout(false);
            this.m_groupBoxTargetData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFields)).EndInit();
            this.m_groupBoxUpdateFieldSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxParameter;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSpatialRelation;
        private SuperMap.Desktop.UI.UILabel m_labelSpatialRelation;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTargetData;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxInfoField;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTargetDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDataset;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDatasource;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxTargetDataset;
        private System.Windows.Forms.DataGridView m_dataGridViewFields;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxUpdateFieldSetting;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSelectedObjectOnly;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSaveStatisticInfo;
        private SuperMap.Desktop.UI.UILabel m_labelUpdateType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxUpdateType;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsBorderNotContained;
        private SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn m_columnIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnTargetField;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnSourceField;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnFieldType;
    }
}
