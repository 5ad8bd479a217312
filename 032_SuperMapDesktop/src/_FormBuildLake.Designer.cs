using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	partial class _FormBuildLake
	{
		/// <summary>
		/// 设计器变量。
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

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxDatasetDEM = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxDatasourceDEM = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxLakeData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxAltitudeValue = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_radioButtonAltitudeValue = new SuperMap.Desktop.UI.UIRadioButton();
			this.m_comboBoxAltitudeField = new SuperMap.Desktop.UI.UIComboBox();
			this.m_radioButtonAltitudeField = new SuperMap.Desktop.UI.UIRadioButton();
			this.m_comboBoxDatasetLake = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_labelLakeDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxDatasourceLake = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_labelLakeDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_groupBoxSourceData.SuspendLayout();
			this.m_groupBoxLakeData.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxSourceData
			// 
			this.m_groupBoxSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDatasetDEM);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDatasourceDEM);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
			this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
			this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
			this.m_groupBoxSourceData.Size = new System.Drawing.Size(274, 72);
			this.m_groupBoxSourceData.TabIndex = 0;
			this.m_groupBoxSourceData.TabStop = false;
			this.m_groupBoxSourceData.Text = "SourceData";
			// 
			// m_comboBoxDatasetDEM
			// 
			this.m_comboBoxDatasetDEM.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.m_comboBoxDatasetDEM.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDatasetDEM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDatasetDEM.FormattingEnabled = true;
			this.m_comboBoxDatasetDEM.Location = new System.Drawing.Point(118, 46);
			this.m_comboBoxDatasetDEM.Name = "m_comboBoxDatasetDEM";
			this.m_comboBoxDatasetDEM.Size = new System.Drawing.Size(150, 20);
			this.m_comboBoxDatasetDEM.TabIndex = 2;
			this.m_comboBoxDatasetDEM.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasetDEM_SelectedIndexChanged);
			// 
			// m_labelSourceDataset
			// 
			this.m_labelSourceDataset.AutoSize = true;
			this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 49);
			this.m_labelSourceDataset.Name = "m_labelSourceDataset";
			this.m_labelSourceDataset.Size = new System.Drawing.Size(89, 12);
			this.m_labelSourceDataset.TabIndex = 2;
			this.m_labelSourceDataset.Text = "SourceDataset:";
			// 
			// m_comboBoxDatasourceDEM
			// 
			this.m_comboBoxDatasourceDEM.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.m_comboBoxDatasourceDEM.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDatasourceDEM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDatasourceDEM.FormattingEnabled = true;
			this.m_comboBoxDatasourceDEM.IncludeReadOnly = false;
			this.m_comboBoxDatasourceDEM.Location = new System.Drawing.Point(118, 20);
			this.m_comboBoxDatasourceDEM.Name = "m_comboBoxDatasourceDEM";
			this.m_comboBoxDatasourceDEM.Size = new System.Drawing.Size(150, 20);
			this.m_comboBoxDatasourceDEM.TabIndex = 1;
			this.m_comboBoxDatasourceDEM.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasourceDEM_SelectedIndexChanged);
			// 
			// m_labelSourceDatasource
			// 
			this.m_labelSourceDatasource.AutoSize = true;
			this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 23);
			this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
			this.m_labelSourceDatasource.Size = new System.Drawing.Size(107, 12);
			this.m_labelSourceDatasource.TabIndex = 0;
			this.m_labelSourceDatasource.Text = "SourceDatasource:";
			// 
			// m_groupBoxLakeData
			// 
			this.m_groupBoxLakeData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBoxLakeData.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxLakeData.Controls.Add(this.m_textBoxAltitudeValue);
			this.m_groupBoxLakeData.Controls.Add(this.m_radioButtonAltitudeValue);
			this.m_groupBoxLakeData.Controls.Add(this.m_comboBoxAltitudeField);
			this.m_groupBoxLakeData.Controls.Add(this.m_radioButtonAltitudeField);
			this.m_groupBoxLakeData.Controls.Add(this.m_comboBoxDatasetLake);
			this.m_groupBoxLakeData.Controls.Add(this.m_labelLakeDataset);
			this.m_groupBoxLakeData.Controls.Add(this.m_comboBoxDatasourceLake);
			this.m_groupBoxLakeData.Controls.Add(this.m_labelLakeDatasource);
			this.m_groupBoxLakeData.Location = new System.Drawing.Point(12, 90);
			this.m_groupBoxLakeData.Name = "m_groupBoxLakeData";
			this.m_groupBoxLakeData.Size = new System.Drawing.Size(274, 125);
			this.m_groupBoxLakeData.TabIndex = 1;
			this.m_groupBoxLakeData.TabStop = false;
			this.m_groupBoxLakeData.Text = "LakeData";
			// 
			// m_textBoxAltitudeValue
			// 
			this.m_textBoxAltitudeValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxAltitudeValue.DecimalDigits = 22;
			this.m_textBoxAltitudeValue.Enabled = false;
			this.m_textBoxAltitudeValue.Location = new System.Drawing.Point(118, 98);
			this.m_textBoxAltitudeValue.Name = "m_textBoxAltitudeValue";
			this.m_textBoxAltitudeValue.Size = new System.Drawing.Size(150, 21);
			this.m_textBoxAltitudeValue.TabIndex = 6;
			this.m_textBoxAltitudeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxAltitudeValue.Value = 0;
			// 
			// m_radioButtonAltitudeValue
			// 
			this.m_radioButtonAltitudeValue.AutoSize = true;
			this.m_radioButtonAltitudeValue.BackColor = System.Drawing.Color.Transparent;
			this.m_radioButtonAltitudeValue.Location = new System.Drawing.Point(8, 99);
			this.m_radioButtonAltitudeValue.Name = "m_radioButtonAltitudeValue";
			this.m_radioButtonAltitudeValue.Size = new System.Drawing.Size(83, 16);
			this.m_radioButtonAltitudeValue.TabIndex = 5;
			this.m_radioButtonAltitudeValue.Text = "Elevation:";
			this.m_radioButtonAltitudeValue.UseVisualStyleBackColor = false;
			// 
			// m_comboBoxAltitudeField
			// 
			this.m_comboBoxAltitudeField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxAltitudeField.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxAltitudeField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxAltitudeField.FormattingEnabled = true;
			this.m_comboBoxAltitudeField.Location = new System.Drawing.Point(118, 72);
			this.m_comboBoxAltitudeField.Name = "m_comboBoxAltitudeField";
			this.m_comboBoxAltitudeField.Size = new System.Drawing.Size(150, 20);
			this.m_comboBoxAltitudeField.TabIndex = 4;
			this.m_comboBoxAltitudeField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAltitudeField_SelectedIndexChanged);
			// 
			// m_radioButtonAltitudeField
			// 
			this.m_radioButtonAltitudeField.AutoSize = true;
			this.m_radioButtonAltitudeField.BackColor = System.Drawing.Color.Transparent;
			this.m_radioButtonAltitudeField.Checked = true;
			this.m_radioButtonAltitudeField.Location = new System.Drawing.Point(8, 73);
			this.m_radioButtonAltitudeField.Name = "m_radioButtonAltitudeField";
			this.m_radioButtonAltitudeField.Size = new System.Drawing.Size(83, 16);
			this.m_radioButtonAltitudeField.TabIndex = 3;
			this.m_radioButtonAltitudeField.TabStop = true;
			this.m_radioButtonAltitudeField.Text = "LakeField:";
			this.m_radioButtonAltitudeField.UseVisualStyleBackColor = false;
			this.m_radioButtonAltitudeField.CheckedChanged += new System.EventHandler(this.m_radioButtonAltitudeField_CheckedChanged);
			// 
			// m_comboBoxDatasetLake
			// 
			this.m_comboBoxDatasetLake.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.m_comboBoxDatasetLake.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDatasetLake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDatasetLake.FormattingEnabled = true;
			this.m_comboBoxDatasetLake.Location = new System.Drawing.Point(118, 46);
			this.m_comboBoxDatasetLake.Name = "m_comboBoxDatasetLake";
			this.m_comboBoxDatasetLake.Size = new System.Drawing.Size(150, 20);
			this.m_comboBoxDatasetLake.TabIndex = 2;
			this.m_comboBoxDatasetLake.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasetLake_SelectedIndexChanged);
			// 
			// m_labelLakeDataset
			// 
			this.m_labelLakeDataset.AutoSize = true;
			this.m_labelLakeDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelLakeDataset.Location = new System.Drawing.Point(6, 49);
			this.m_labelLakeDataset.Name = "m_labelLakeDataset";
			this.m_labelLakeDataset.Size = new System.Drawing.Size(77, 12);
			this.m_labelLakeDataset.TabIndex = 2;
			this.m_labelLakeDataset.Text = "LakeDataset:";
			// 
			// m_comboBoxDatasourceLake
			// 
			this.m_comboBoxDatasourceLake.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.m_comboBoxDatasourceLake.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDatasourceLake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDatasourceLake.FormattingEnabled = true;
			this.m_comboBoxDatasourceLake.IncludeReadOnly = false;
			this.m_comboBoxDatasourceLake.Location = new System.Drawing.Point(118, 20);
			this.m_comboBoxDatasourceLake.Name = "m_comboBoxDatasourceLake";
			this.m_comboBoxDatasourceLake.Size = new System.Drawing.Size(150, 20);
			this.m_comboBoxDatasourceLake.TabIndex = 1;
			this.m_comboBoxDatasourceLake.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasourceLake_SelectedIndexChanged);
			// 
			// m_labelLakeDatasource
			// 
			this.m_labelLakeDatasource.AutoSize = true;
			this.m_labelLakeDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelLakeDatasource.Location = new System.Drawing.Point(6, 23);
			this.m_labelLakeDatasource.Name = "m_labelLakeDatasource";
			this.m_labelLakeDatasource.Size = new System.Drawing.Size(95, 12);
			this.m_labelLakeDatasource.TabIndex = 0;
			this.m_labelLakeDatasource.Text = "LakeDatasource:";
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Enabled = false;
			this.m_buttonOK.Location = new System.Drawing.Point(130, 225);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 3;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(211, 225);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 4;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// _FormBuildLake
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(298, 260);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_groupBoxLakeData);
			this.Controls.Add(this.m_groupBoxSourceData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormBuildLake";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BuildLake";
			this.m_groupBoxSourceData.ResumeLayout(false);
			this.m_groupBoxSourceData.PerformLayout();
			this.m_groupBoxLakeData.ResumeLayout(false);
			this.m_groupBoxLakeData.PerformLayout();
			this.ResumeLayout(false);

        }

		#endregion

		private UIGroupBox m_groupBoxSourceData;
		private ComboBoxDataset m_comboBoxDatasetDEM;
		private UILabel m_labelSourceDataset;
		private ComboBoxDatasource m_comboBoxDatasourceDEM;
		private UILabel m_labelSourceDatasource;
		private UIGroupBox m_groupBoxLakeData;
		private ComboBoxDataset m_comboBoxDatasetLake;
		private UILabel m_labelLakeDataset;
		private ComboBoxDatasource m_comboBoxDatasourceLake;
		private UILabel m_labelLakeDatasource;
		private UIComboBox m_comboBoxAltitudeField;
		private UIRadioButton m_radioButtonAltitudeField;
		private TextBoxNumeric m_textBoxAltitudeValue;
		private UIRadioButton m_radioButtonAltitudeValue;
		private UIButton m_buttonOK;
		private UIButton m_buttonCancel;
		private Workspace m_workspace = null;
		private Datasource m_datasourceDEM = null;
		private Datasource m_datasourceLake = null;
		private DatasetGrid m_datasetDEM = null;
		private DatasetVector m_datasetLake = null;
		private double m_altitudeValue;
		private SuperMap.Desktop.UI.FormProgressAsyn<bool> m_progressForm = null;
		private string m_lakeField;
    }
}
