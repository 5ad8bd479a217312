namespace SuperMap.Desktop
{
	partial class _FormImportBarrier
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxBarrierType;
		private SuperMap.Desktop.UI.UITextBox m_textBoxFilter;
		private SuperMap.Desktop.UI.UILabel m_labelFilter;
		private SuperMap.Desktop.UI.UILabel m_labelBarrierType;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLinkSetting;
		private SuperMap.Desktop.UI.UILabel m_labelLinkDataset;
		private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxLinkDataset;
		private SuperMap.Desktop.UI.UILabel m_labelLinkDatasource;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxLinkDatasource;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxLinkField;
		private SuperMap.Desktop.UI.UILabel m_labelLinkField;
		private SuperMap.Desktop.UI.UILabel m_labelSourceField;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxLinkQuery;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.UITextBox m_textBoxSourceField;
		private SuperMap.Desktop.UI.UIButton m_buttonFilter;
		private SuperMap.Data.DatasetVector m_networkDataset;
		private SuperMap.Data.QueryParameter m_queryParameter;
		private SuperMap.Desktop.NeededGeometryType m_barrierType;
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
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
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonFilter = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxFilter = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelBarrierType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxBarrierType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelFilter = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLinkSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxSourceField = new SuperMap.Desktop.UI.UITextBox();
            this.m_comboBoxLinkField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelSourceField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLinkField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLinkDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLinkDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelLinkDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLinkDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_checkBoxLinkQuery = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxLinkSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_buttonFilter);
            this.m_groupBoxSourceData.Controls.Add(this.m_textBoxFilter);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelBarrierType);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxBarrierType);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelFilter);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(295, 75);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_buttonFilter
            // 
            this.m_buttonFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonFilter.Enabled = false;
            this.m_buttonFilter.Location = new System.Drawing.Point(258, 46);
            this.m_buttonFilter.Name = "m_buttonFilter";
            this.m_buttonFilter.Size = new System.Drawing.Size(31, 21);
            this.m_buttonFilter.TabIndex = 8;
            this.m_buttonFilter.Text = "...";
            this.m_buttonFilter.UseVisualStyleBackColor = true;
            this.m_buttonFilter.Click += new System.EventHandler(this.m_buttonFilter_Click);
            // 
            // m_textBoxFilter
            // 
            this.m_textBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxFilter.Information = "";
            this.m_textBoxFilter.Location = new System.Drawing.Point(104, 46);
            this.m_textBoxFilter.Name = "m_textBoxFilter";
            this.m_textBoxFilter.Size = new System.Drawing.Size(148, 21);
            this.m_textBoxFilter.TabIndex = 3;
            // 
            // m_labelBarrierType
            // 
            this.m_labelBarrierType.AutoSize = true;
            this.m_labelBarrierType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBarrierType.Location = new System.Drawing.Point(6, 23);
            this.m_labelBarrierType.Name = "m_labelBarrierType";
            this.m_labelBarrierType.Size = new System.Drawing.Size(77, 12);
            this.m_labelBarrierType.TabIndex = 0;
            this.m_labelBarrierType.Text = "BarrierType:";
            // 
            // m_comboBoxBarrierType
            // 
            this.m_comboBoxBarrierType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxBarrierType.AutoDropDownHeight = false;
            this.m_comboBoxBarrierType.AutoDropDownWidth = false;
            this.m_comboBoxBarrierType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxBarrierType.FormattingEnabled = true;
            this.m_comboBoxBarrierType.Information = "";
            this.m_comboBoxBarrierType.Location = new System.Drawing.Point(105, 20);
            this.m_comboBoxBarrierType.Name = "m_comboBoxBarrierType";
            this.m_comboBoxBarrierType.Size = new System.Drawing.Size(184, 20);
            this.m_comboBoxBarrierType.TabIndex = 1;
            // 
            // m_labelFilter
            // 
            this.m_labelFilter.AutoSize = true;
            this.m_labelFilter.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFilter.Location = new System.Drawing.Point(6, 50);
            this.m_labelFilter.Name = "m_labelFilter";
            this.m_labelFilter.Size = new System.Drawing.Size(47, 12);
            this.m_labelFilter.TabIndex = 2;
            this.m_labelFilter.Text = "Filter:";
            // 
            // m_groupBoxLinkSetting
            // 
            this.m_groupBoxLinkSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLinkSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLinkSetting.Controls.Add(this.m_textBoxSourceField);
            this.m_groupBoxLinkSetting.Controls.Add(this.m_comboBoxLinkField);
            this.m_groupBoxLinkSetting.Controls.Add(this.m_labelSourceField);
            this.m_groupBoxLinkSetting.Controls.Add(this.m_labelLinkField);
            this.m_groupBoxLinkSetting.Controls.Add(this.m_labelLinkDataset);
            this.m_groupBoxLinkSetting.Controls.Add(this.m_comboBoxLinkDataset);
            this.m_groupBoxLinkSetting.Controls.Add(this.m_labelLinkDatasource);
            this.m_groupBoxLinkSetting.Controls.Add(this.m_comboBoxLinkDatasource);
            this.m_groupBoxLinkSetting.Location = new System.Drawing.Point(12, 93);
            this.m_groupBoxLinkSetting.Name = "m_groupBoxLinkSetting";
            this.m_groupBoxLinkSetting.Size = new System.Drawing.Size(295, 131);
            this.m_groupBoxLinkSetting.TabIndex = 2;
            this.m_groupBoxLinkSetting.TabStop = false;
            // 
            // m_textBoxSourceField
            // 
            this.m_textBoxSourceField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSourceField.Enabled = false;
            this.m_textBoxSourceField.Information = "";
            this.m_textBoxSourceField.Location = new System.Drawing.Point(105, 102);
            this.m_textBoxSourceField.Name = "m_textBoxSourceField";
            this.m_textBoxSourceField.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxSourceField.TabIndex = 7;
            // 
            // m_comboBoxLinkField
            // 
            this.m_comboBoxLinkField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLinkField.AutoDropDownHeight = false;
            this.m_comboBoxLinkField.AutoDropDownWidth = false;
            this.m_comboBoxLinkField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLinkField.FormattingEnabled = true;
            this.m_comboBoxLinkField.Information = "";
            this.m_comboBoxLinkField.Location = new System.Drawing.Point(104, 76);
            this.m_comboBoxLinkField.Name = "m_comboBoxLinkField";
            this.m_comboBoxLinkField.Size = new System.Drawing.Size(185, 20);
            this.m_comboBoxLinkField.TabIndex = 5;
            // 
            // m_labelSourceField
            // 
            this.m_labelSourceField.AutoSize = true;
            this.m_labelSourceField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceField.Location = new System.Drawing.Point(6, 107);
            this.m_labelSourceField.Name = "m_labelSourceField";
            this.m_labelSourceField.Size = new System.Drawing.Size(77, 12);
            this.m_labelSourceField.TabIndex = 6;
            this.m_labelSourceField.Text = "SourceField:";
            // 
            // m_labelLinkField
            // 
            this.m_labelLinkField.AutoSize = true;
            this.m_labelLinkField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLinkField.Location = new System.Drawing.Point(6, 80);
            this.m_labelLinkField.Name = "m_labelLinkField";
            this.m_labelLinkField.Size = new System.Drawing.Size(65, 12);
            this.m_labelLinkField.TabIndex = 4;
            this.m_labelLinkField.Text = "LinkField:";
            // 
            // m_labelLinkDataset
            // 
            this.m_labelLinkDataset.AutoSize = true;
            this.m_labelLinkDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLinkDataset.Location = new System.Drawing.Point(6, 53);
            this.m_labelLinkDataset.Name = "m_labelLinkDataset";
            this.m_labelLinkDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelLinkDataset.TabIndex = 2;
            this.m_labelLinkDataset.Text = "Dataset:";
            // 
            // m_comboBoxLinkDataset
            // 
            this.m_comboBoxLinkDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLinkDataset.AutoDropDownHeight = false;
            this.m_comboBoxLinkDataset.AutoDropDownWidth = false;
            this.m_comboBoxLinkDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLinkDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxLinkDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLinkDataset.FormattingEnabled = true;
            this.m_comboBoxLinkDataset.Information = "";
            this.m_comboBoxLinkDataset.IsFirstItemEmpty = false;
            this.m_comboBoxLinkDataset.Location = new System.Drawing.Point(104, 48);
            this.m_comboBoxLinkDataset.Name = "m_comboBoxLinkDataset";
            this.m_comboBoxLinkDataset.Size = new System.Drawing.Size(185, 22);
            this.m_comboBoxLinkDataset.TabIndex = 3;
            // 
            // m_labelLinkDatasource
            // 
            this.m_labelLinkDatasource.AutoSize = true;
            this.m_labelLinkDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLinkDatasource.Location = new System.Drawing.Point(6, 25);
            this.m_labelLinkDatasource.Name = "m_labelLinkDatasource";
            this.m_labelLinkDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelLinkDatasource.TabIndex = 0;
            this.m_labelLinkDatasource.Text = "Datasource:";
            // 
            // m_comboBoxLinkDatasource
            // 
            this.m_comboBoxLinkDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLinkDatasource.AutoDropDownHeight = false;
            this.m_comboBoxLinkDatasource.AutoDropDownWidth = false;
            this.m_comboBoxLinkDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLinkDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxLinkDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLinkDatasource.FormattingEnabled = true;
            this.m_comboBoxLinkDatasource.Location = new System.Drawing.Point(104, 20);
            this.m_comboBoxLinkDatasource.Name = "m_comboBoxLinkDatasource";
            this.m_comboBoxLinkDatasource.Size = new System.Drawing.Size(185, 22);
            this.m_comboBoxLinkDatasource.TabIndex = 1;
            // 
            // m_checkBoxLinkQuery
            // 
            this.m_checkBoxLinkQuery.AutoSize = true;
            this.m_checkBoxLinkQuery.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLinkQuery.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.Default;
            this.m_checkBoxLinkQuery.InformationText = "";
            this.m_checkBoxLinkQuery.Location = new System.Drawing.Point(17, 93);
            this.m_checkBoxLinkQuery.Name = "m_checkBoxLinkQuery";
            this.m_checkBoxLinkQuery.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxLinkQuery.TabIndex = 1;
            this.m_checkBoxLinkQuery.Text = "LinkQuery";
            this.m_checkBoxLinkQuery.UseVisualStyleBackColor = false;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(151, 232);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(232, 232);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormImportBarrier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 267);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_checkBoxLinkQuery);
            this.Controls.Add(this.m_groupBoxLinkSetting);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormImportBarrier";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormImportBarrier";
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxLinkSetting.ResumeLayout(false);
            this.m_groupBoxLinkSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
	}
}
