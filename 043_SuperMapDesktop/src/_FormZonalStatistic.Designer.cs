namespace SuperMap.Desktop
{
	internal partial class _FormZonalStatistic : SuperMap.Desktop.UI.UIForm
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///	清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			this.m_groupBoxZonalData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxZonalField = new SuperMap.Desktop.UI.ComboBoxField();
			this.m_comboBoxZonalDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_labelZonalField = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxZonalDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_labelZonalDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_labelZonalDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxValueData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxValueDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_labelValueDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxValueDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_labelValueDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxResult = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxTableDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
			this.m_comboBoxOutputDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_textBoxOutputDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
			this.m_labelOutputDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_labelOutputDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_labelTableDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_checkBoxNoValue = new SuperMap.Desktop.UI.UICheckBox();
			this.m_groupBoxResultSetting = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxStatisticMode = new SuperMap.Desktop.UI.ComboBoxGridStatisticsMode();
			this.m_labelStatisticMode = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_groupBoxZonalData.SuspendLayout();
			this.m_groupBoxValueData.SuspendLayout();
			this.m_groupBoxResult.SuspendLayout();
			this.m_groupBoxResultSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxZonalData
			// 
			this.m_groupBoxZonalData.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxZonalData.Controls.Add(this.m_comboBoxZonalField);
			this.m_groupBoxZonalData.Controls.Add(this.m_comboBoxZonalDatasource);
			this.m_groupBoxZonalData.Controls.Add(this.m_labelZonalField);
			this.m_groupBoxZonalData.Controls.Add(this.m_comboBoxZonalDataset);
			this.m_groupBoxZonalData.Controls.Add(this.m_labelZonalDataset);
			this.m_groupBoxZonalData.Controls.Add(this.m_labelZonalDatasource);
			this.m_groupBoxZonalData.Location = new System.Drawing.Point(12, 94);
			this.m_groupBoxZonalData.Name = "m_groupBoxZonalData";
			this.m_groupBoxZonalData.Size = new System.Drawing.Size(261, 105);
			this.m_groupBoxZonalData.TabIndex = 1;
			this.m_groupBoxZonalData.TabStop = false;
			this.m_groupBoxZonalData.Text = "ZonalData";
			// 
			// m_comboBoxZonalField
			// 
			this.m_comboBoxZonalField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxZonalField.AutoDropDownHeight = false;
			this.m_comboBoxZonalField.AutoDropDownWidth = false;
			this.m_comboBoxZonalField.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxZonalField.ComboboxFieldMode = SuperMap.Desktop.UI.ComboBoxField.FieldMode.SuggestField;
			this.m_comboBoxZonalField.Dataset = null;
			this.m_comboBoxZonalField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxZonalField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxZonalField.FieldTypes = new SuperMap.Data.FieldType[0];
			this.m_comboBoxZonalField.FormattingEnabled = true;
			this.m_comboBoxZonalField.IncludeSystemFields = true;
			this.m_comboBoxZonalField.IsFirstItemEmpty = false;
			this.m_comboBoxZonalField.Location = new System.Drawing.Point(100, 76);
			this.m_comboBoxZonalField.Name = "m_comboBoxZonalField";
			this.m_comboBoxZonalField.SelectedText = "";
			this.m_comboBoxZonalField.Size = new System.Drawing.Size(155, 22);
			this.m_comboBoxZonalField.SuggestFieldNames = new string[0];
			this.m_comboBoxZonalField.TabIndex = 5;
			// 
			// m_comboBoxZonalDatasource
			// 
			this.m_comboBoxZonalDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxZonalDatasource.AutoDropDownHeight = false;
			this.m_comboBoxZonalDatasource.AutoDropDownWidth = false;
			this.m_comboBoxZonalDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxZonalDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxZonalDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxZonalDatasource.FormattingEnabled = true;
			this.m_comboBoxZonalDatasource.Location = new System.Drawing.Point(100, 20);
			this.m_comboBoxZonalDatasource.Name = "m_comboBoxZonalDatasource";
			this.m_comboBoxZonalDatasource.Size = new System.Drawing.Size(155, 22);
			this.m_comboBoxZonalDatasource.TabIndex = 1;
			this.m_comboBoxZonalDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxZonalDatasource_SelectedIndexChanged);
			// 
			// m_labelZonalField
			// 
			this.m_labelZonalField.AutoSize = true;
			this.m_labelZonalField.BackColor = System.Drawing.Color.Transparent;
			this.m_labelZonalField.Location = new System.Drawing.Point(6, 79);
			this.m_labelZonalField.Name = "m_labelZonalField";
			this.m_labelZonalField.Size = new System.Drawing.Size(89, 12);
			this.m_labelZonalField.TabIndex = 4;
			this.m_labelZonalField.Text = "StatisticFeild";
			// 
			// m_comboBoxZonalDataset
			// 
			this.m_comboBoxZonalDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxZonalDataset.AutoDropDownHeight = false;
			this.m_comboBoxZonalDataset.AutoDropDownWidth = false;
			this.m_comboBoxZonalDataset.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxZonalDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxZonalDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxZonalDataset.FormattingEnabled = true;
			this.m_comboBoxZonalDataset.IsFirstItemEmpty = false;
			this.m_comboBoxZonalDataset.Location = new System.Drawing.Point(100, 48);
			this.m_comboBoxZonalDataset.Name = "m_comboBoxZonalDataset";
			this.m_comboBoxZonalDataset.Size = new System.Drawing.Size(155, 22);
			this.m_comboBoxZonalDataset.TabIndex = 3;
			this.m_comboBoxZonalDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxZonalDataset_SelectedIndexChanged);
			// 
			// m_labelZonalDataset
			// 
			this.m_labelZonalDataset.AutoSize = true;
			this.m_labelZonalDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelZonalDataset.Location = new System.Drawing.Point(6, 51);
			this.m_labelZonalDataset.Name = "m_labelZonalDataset";
			this.m_labelZonalDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelZonalDataset.TabIndex = 2;
			this.m_labelZonalDataset.Text = "Dataset:";
			// 
			// m_labelZonalDatasource
			// 
			this.m_labelZonalDatasource.AutoSize = true;
			this.m_labelZonalDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelZonalDatasource.Location = new System.Drawing.Point(6, 23);
			this.m_labelZonalDatasource.Name = "m_labelZonalDatasource";
			this.m_labelZonalDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelZonalDatasource.TabIndex = 0;
			this.m_labelZonalDatasource.Text = "Datasource:";
			// 
			// m_groupBoxValueData
			// 
			this.m_groupBoxValueData.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxValueData.Controls.Add(this.m_comboBoxValueDataset);
			this.m_groupBoxValueData.Controls.Add(this.m_labelValueDataset);
			this.m_groupBoxValueData.Controls.Add(this.m_comboBoxValueDatasource);
			this.m_groupBoxValueData.Controls.Add(this.m_labelValueDatasource);
			this.m_groupBoxValueData.Location = new System.Drawing.Point(12, 12);
			this.m_groupBoxValueData.Name = "m_groupBoxValueData";
			this.m_groupBoxValueData.Size = new System.Drawing.Size(261, 76);
			this.m_groupBoxValueData.TabIndex = 0;
			this.m_groupBoxValueData.TabStop = false;
			this.m_groupBoxValueData.Text = "ValueData";
			// 
			// m_comboBoxValueDataset
			// 
			this.m_comboBoxValueDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxValueDataset.AutoDropDownHeight = false;
			this.m_comboBoxValueDataset.AutoDropDownWidth = false;
			this.m_comboBoxValueDataset.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxValueDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxValueDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxValueDataset.FormattingEnabled = true;
			this.m_comboBoxValueDataset.IsFirstItemEmpty = false;
			this.m_comboBoxValueDataset.Location = new System.Drawing.Point(100, 48);
			this.m_comboBoxValueDataset.Name = "m_comboBoxValueDataset";
			this.m_comboBoxValueDataset.Size = new System.Drawing.Size(155, 22);
			this.m_comboBoxValueDataset.TabIndex = 3;
			this.m_comboBoxValueDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxValueDataset_SelectedIndexChanged);
			// 
			// m_labelValueDataset
			// 
			this.m_labelValueDataset.AutoSize = true;
			this.m_labelValueDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelValueDataset.Location = new System.Drawing.Point(6, 51);
			this.m_labelValueDataset.Name = "m_labelValueDataset";
			this.m_labelValueDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelValueDataset.TabIndex = 2;
			this.m_labelValueDataset.Text = "dataset:";
			// 
			// m_comboBoxValueDatasource
			// 
			this.m_comboBoxValueDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxValueDatasource.AutoDropDownHeight = false;
			this.m_comboBoxValueDatasource.AutoDropDownWidth = false;
			this.m_comboBoxValueDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxValueDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxValueDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxValueDatasource.FormattingEnabled = true;
			this.m_comboBoxValueDatasource.Location = new System.Drawing.Point(100, 20);
			this.m_comboBoxValueDatasource.Name = "m_comboBoxValueDatasource";
			this.m_comboBoxValueDatasource.Size = new System.Drawing.Size(155, 22);
			this.m_comboBoxValueDatasource.TabIndex = 1;
			this.m_comboBoxValueDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxValueDatasource_SelectedIndexChanged);
			// 
			// m_labelValueDatasource
			// 
			this.m_labelValueDatasource.AutoSize = true;
			this.m_labelValueDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelValueDatasource.Location = new System.Drawing.Point(6, 23);
			this.m_labelValueDatasource.Name = "m_labelValueDatasource";
			this.m_labelValueDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelValueDatasource.TabIndex = 0;
			this.m_labelValueDatasource.Text = "datasource:";
			// 
			// m_groupBoxResult
			// 
			this.m_groupBoxResult.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxResult.Controls.Add(this.m_textBoxTableDataset);
			this.m_groupBoxResult.Controls.Add(this.m_comboBoxOutputDatasource);
			this.m_groupBoxResult.Controls.Add(this.m_textBoxOutputDataset);
			this.m_groupBoxResult.Controls.Add(this.m_labelOutputDatasource);
			this.m_groupBoxResult.Controls.Add(this.m_labelOutputDataset);
			this.m_groupBoxResult.Controls.Add(this.m_labelTableDataset);
			this.m_groupBoxResult.Location = new System.Drawing.Point(279, 96);
			this.m_groupBoxResult.Name = "m_groupBoxResult";
			this.m_groupBoxResult.Size = new System.Drawing.Size(261, 103);
			this.m_groupBoxResult.TabIndex = 3;
			this.m_groupBoxResult.TabStop = false;
			this.m_groupBoxResult.Text = "ResultData";
			// 
			// m_textBoxTableDataset
			// 
			this.m_textBoxTableDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxTableDataset.ComboboxDatasource = null;
			this.m_textBoxTableDataset.Datasoruce = null;			this.m_textBoxTableDataset.Location = new System.Drawing.Point(100, 75);
			this.m_textBoxTableDataset.Name = "m_textBoxTableDataset";
			this.m_textBoxTableDataset.Size = new System.Drawing.Size(154, 21);
			this.m_textBoxTableDataset.TabIndex = 7;
			this.m_textBoxTableDataset.TextChanged += new System.EventHandler(this.m_textBoxTableDataset_TextChanged);
			// 
			// m_comboBoxOutputDatasource
			// 
			this.m_comboBoxOutputDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxOutputDatasource.AutoDropDownHeight = false;
			this.m_comboBoxOutputDatasource.AutoDropDownWidth = false;
			this.m_comboBoxOutputDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxOutputDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxOutputDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxOutputDatasource.FormattingEnabled = true;
			this.m_comboBoxOutputDatasource.IncludeReadOnly = false;
			this.m_comboBoxOutputDatasource.Location = new System.Drawing.Point(100, 20);
			this.m_comboBoxOutputDatasource.Name = "m_comboBoxOutputDatasource";
			this.m_comboBoxOutputDatasource.Size = new System.Drawing.Size(154, 22);
			this.m_comboBoxOutputDatasource.TabIndex = 3;
			this.m_comboBoxOutputDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxOutputDatasource_SelectedIndexChanged);
			// 
			// m_textBoxOutputDataset
			// 
			this.m_textBoxOutputDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxOutputDataset.ComboboxDatasource = null;
			this.m_textBoxOutputDataset.Datasoruce = null;			this.m_textBoxOutputDataset.Location = new System.Drawing.Point(100, 48);
			this.m_textBoxOutputDataset.Name = "m_textBoxOutputDataset";
			this.m_textBoxOutputDataset.Size = new System.Drawing.Size(154, 21);
			this.m_textBoxOutputDataset.TabIndex = 5;
			this.m_textBoxOutputDataset.TextChanged += new System.EventHandler(this.m_textBoxOutputDataset_TextChanged);
			// 
			// m_labelOutputDatasource
			// 
			this.m_labelOutputDatasource.AutoSize = true;
			this.m_labelOutputDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelOutputDatasource.Location = new System.Drawing.Point(6, 23);
			this.m_labelOutputDatasource.Name = "m_labelOutputDatasource";
			this.m_labelOutputDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelOutputDatasource.TabIndex = 2;
			this.m_labelOutputDatasource.Text = "datasource:";
			// 
			// m_labelOutputDataset
			// 
			this.m_labelOutputDataset.AutoSize = true;
			this.m_labelOutputDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelOutputDataset.Location = new System.Drawing.Point(6, 51);
			this.m_labelOutputDataset.Name = "m_labelOutputDataset";
			this.m_labelOutputDataset.Size = new System.Drawing.Size(83, 12);
			this.m_labelOutputDataset.TabIndex = 4;
			this.m_labelOutputDataset.Text = "MiddleResult:";
			// 
			// m_labelTableDataset
			// 
			this.m_labelTableDataset.AutoSize = true;
			this.m_labelTableDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelTableDataset.Location = new System.Drawing.Point(6, 78);
			this.m_labelTableDataset.Name = "m_labelTableDataset";
			this.m_labelTableDataset.Size = new System.Drawing.Size(101, 12);
			this.m_labelTableDataset.TabIndex = 6;
			this.m_labelTableDataset.Text = "StatisticResult:";
			// 
			// m_checkBoxNoValue
			// 
			this.m_checkBoxNoValue.AutoSize = true;
			this.m_checkBoxNoValue.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxNoValue.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxNoValue.InformationText = "";
			this.m_checkBoxNoValue.Location = new System.Drawing.Point(8, 46);
			this.m_checkBoxNoValue.Name = "m_checkBoxNoValue";
			this.m_checkBoxNoValue.Size = new System.Drawing.Size(102, 16);
			this.m_checkBoxNoValue.TabIndex = 2;
			this.m_checkBoxNoValue.Text = "IgnoreNoValue";
			this.m_checkBoxNoValue.UseVisualStyleBackColor = true;
			// 
			// m_groupBoxResultSetting
			// 
			this.m_groupBoxResultSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxResultSetting.Controls.Add(this.m_checkBoxNoValue);
			this.m_groupBoxResultSetting.Controls.Add(this.m_comboBoxStatisticMode);
			this.m_groupBoxResultSetting.Controls.Add(this.m_labelStatisticMode);
			this.m_groupBoxResultSetting.Location = new System.Drawing.Point(279, 12);
			this.m_groupBoxResultSetting.Name = "m_groupBoxResultSetting";
			this.m_groupBoxResultSetting.Size = new System.Drawing.Size(261, 68);
			this.m_groupBoxResultSetting.TabIndex = 2;
			this.m_groupBoxResultSetting.TabStop = false;
			this.m_groupBoxResultSetting.Text = "ParamSetting";
			// 
			// m_comboBoxStatisticMode
			// 
			this.m_comboBoxStatisticMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxStatisticMode.AutoDropDownHeight = false;
			this.m_comboBoxStatisticMode.AutoDropDownWidth = false;
			this.m_comboBoxStatisticMode.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxStatisticMode.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxStatisticMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxStatisticMode.FormattingEnabled = true;
			this.m_comboBoxStatisticMode.Location = new System.Drawing.Point(100, 20);
			this.m_comboBoxStatisticMode.Name = "m_comboBoxStatisticMode";
			this.m_comboBoxStatisticMode.Size = new System.Drawing.Size(154, 22);
			this.m_comboBoxStatisticMode.TabIndex = 1;
			// 
			// m_labelStatisticMode
			// 
			this.m_labelStatisticMode.AutoSize = true;
			this.m_labelStatisticMode.BackColor = System.Drawing.Color.Transparent;
			this.m_labelStatisticMode.Location = new System.Drawing.Point(6, 23);
			this.m_labelStatisticMode.Name = "m_labelStatisticMode";
			this.m_labelStatisticMode.Size = new System.Drawing.Size(89, 12);
			this.m_labelStatisticMode.TabIndex = 0;
			this.m_labelStatisticMode.Text = "StatisticType:";
			// 
			// m_buttonOk
			// 
			this.m_buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOk.Location = new System.Drawing.Point(381, 207);
			this.m_buttonOk.Name = "m_buttonOk";
			this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOk.TabIndex = 4;
			this.m_buttonOk.Text = "OK";
			this.m_buttonOk.UseVisualStyleBackColor = true;
			this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(462, 207);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 5;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// _FormZonalStatistic
			// 
			this.AcceptButton = this.m_buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(549, 242);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOk);
			this.Controls.Add(this.m_groupBoxResult);
			this.Controls.Add(this.m_groupBoxValueData);
			this.Controls.Add(this.m_groupBoxResultSetting);
			this.Controls.Add(this.m_groupBoxZonalData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormZonalStatistic";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ZonalStatistic";
			this.m_groupBoxZonalData.ResumeLayout(false);
			this.m_groupBoxZonalData.PerformLayout();
			this.m_groupBoxValueData.ResumeLayout(false);
			this.m_groupBoxValueData.PerformLayout();
			this.m_groupBoxResult.ResumeLayout(false);
			this.m_groupBoxResult.PerformLayout();
			this.m_groupBoxResultSetting.ResumeLayout(false);
			this.m_groupBoxResultSetting.PerformLayout();
			this.ResumeLayout(false);

		}

	    #endregion

        private UI.UIGroupBox m_groupBoxZonalData;
		private UI.UILabel m_labelZonalField;
		private UI.UILabel m_labelZonalDataset;
		private UI.UILabel m_labelZonalDatasource;
		private UI.UIGroupBox m_groupBoxValueData;
		private UI.UIGroupBox m_groupBoxResult;
		private UI.UIGroupBox m_groupBoxResultSetting;
		private UI.UILabel m_labelStatisticMode;
		private UI.UILabel m_labelValueDataset;
		private UI.UILabel m_labelValueDatasource;
		private UI.UILabel m_labelOutputDataset;
		private UI.UILabel m_labelOutputDatasource;
        private Desktop.UI.ComboBoxField m_comboBoxZonalField;
        private Desktop.UI.ComboBoxDataset m_comboBoxZonalDataset;
        private Desktop.UI.ComboBoxDatasource m_comboBoxZonalDatasource;
        private Desktop.UI.ComboBoxDataset m_comboBoxValueDataset;
        private Desktop.UI.ComboBoxDatasource m_comboBoxValueDatasource;
        private Desktop.UI.UICheckBox m_checkBoxNoValue;
        private Desktop.UI.TextBoxDatasetName m_textBoxTableDataset;
		private Desktop.UI.TextBoxDatasetName m_textBoxOutputDataset;
        private Desktop.UI.ComboBoxDatasource m_comboBoxOutputDatasource;
		private UI.UILabel m_labelTableDataset;
		private Desktop.UI.ComboBoxGridStatisticsMode m_comboBoxStatisticMode;
		private Desktop.UI.UIButton m_buttonOk;
		private Desktop.UI.UIButton m_buttonCancel;
	}
}
