using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	partial class _FormCalculateSlope : SuperMap.Desktop.UI.UIForm
	{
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
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_groupBoxSettings = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxSlopeType = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelSlopeType = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxZFactor = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelZFactor = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxResultDataset = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxResultDataset = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_groupBoxSourceDataset = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();

			this.m_groupBoxSettings.SuspendLayout();
			this.m_groupBoxResultDataset.SuspendLayout();
			this.m_groupBoxSourceDataset.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Enabled = false;
			this.m_buttonOK.Location = new System.Drawing.Point(177, 250);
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
			this.m_buttonCancel.Location = new System.Drawing.Point(258, 250);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 4;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// groupBoxSettings
			// 
			this.m_groupBoxSettings.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.m_groupBoxSettings.BackColor = Color.Transparent;
			this.m_groupBoxSettings.Controls.Add(this.m_comboBoxSlopeType);
			this.m_groupBoxSettings.Controls.Add(this.m_labelSlopeType);
			this.m_groupBoxSettings.Controls.Add(this.m_textBoxZFactor);
			this.m_groupBoxSettings.Controls.Add(this.m_labelZFactor);
			this.m_groupBoxSettings.Location = new System.Drawing.Point(9, 91);
			this.m_groupBoxSettings.Name = "m_groupBoxSettings";
			this.m_groupBoxSettings.Size = new System.Drawing.Size(324, 74);
			this.m_groupBoxSettings.TabIndex = 1;
			this.m_groupBoxSettings.TabStop = false;
			this.m_groupBoxSettings.Text = "Parameters";
			// 
			// m_comboBoxSlopeType
			// 
			this.m_comboBoxSlopeType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.m_comboBoxSlopeType.BackColor = SystemColors.Control;
			this.m_comboBoxSlopeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSlopeType.FormattingEnabled = true;
			this.m_comboBoxSlopeType.Location = new Point(95, 20);
			this.m_comboBoxSlopeType.Name = "m_comboBoxSlopeType";
			this.m_comboBoxSlopeType.Size = new Size(222, 20);
			this.m_comboBoxSlopeType.TabIndex = 1;
			// 
			// m_labelSlopeType
			// 
			this.m_labelSlopeType.AutoSize = true;
			this.m_labelSlopeType.BackColor = Color.Transparent;
			this.m_labelSlopeType.Location = new System.Drawing.Point(6, 24);
			this.m_labelSlopeType.Name = "m_labelSlopeType";
			this.m_labelSlopeType.Size = new System.Drawing.Size(83, 12);
			this.m_labelSlopeType.TabIndex = 0;
			this.m_labelSlopeType.Text = "Measure Unit:";
			// 
			// m_textBoxZFactor
			// 
			this.m_textBoxZFactor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxZFactor.DecimalDigits = 22;
			this.m_textBoxZFactor.Location = new System.Drawing.Point(95, 46);
			this.m_textBoxZFactor.Name = "m_textBoxZFactor";
			this.m_textBoxZFactor.NeedLimitDecimalDigits = false;
			this.m_textBoxZFactor.Size = new System.Drawing.Size(222, 21);
			this.m_textBoxZFactor.TabIndex = 3;
			this.m_textBoxZFactor.Text = "";
			this.m_textBoxZFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxZFactor.Value = 0;
			this.m_textBoxZFactor.TextChanged += new System.EventHandler(this.m_textBoxZFactor_TextChanged);
			// 
			// m_labelZFactor
			// 
			this.m_labelZFactor.AutoSize = true;
			this.m_labelZFactor.BackColor = System.Drawing.Color.Transparent;
			this.m_labelZFactor.Location = new System.Drawing.Point(6, 50);
			this.m_labelZFactor.Name = "m_labelZFactor";
			this.m_labelZFactor.Size = new System.Drawing.Size(59, 12);
			this.m_labelZFactor.TabIndex = 2;
			this.m_labelZFactor.Text = "Z-Factor:";
			// 
			// m_groupBoxResultDataset
			// 
			this.m_groupBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBoxResultDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxResultDataset.Controls.Add(this.m_textBoxResultDataset);
			this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDataset);
			this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDatasource);
			this.m_groupBoxResultDataset.Controls.Add(this.m_comboBoxResultDatasource);
			this.m_groupBoxResultDataset.Location = new System.Drawing.Point(9, 171);
			this.m_groupBoxResultDataset.Name = "m_groupBoxResultDataset";
			this.m_groupBoxResultDataset.Size = new System.Drawing.Size(324, 73);
			this.m_groupBoxResultDataset.TabIndex = 2;
			this.m_groupBoxResultDataset.TabStop = false;
			this.m_groupBoxResultDataset.Text = "ResultData";
			// 
			// m_textBoxResultDataset
			// 
			this.m_textBoxResultDataset.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.m_textBoxResultDataset.Location = new System.Drawing.Point(95, 46);
			this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
			this.m_textBoxResultDataset.Size = new System.Drawing.Size(222, 21);
			this.m_textBoxResultDataset.TabIndex = 3;
			this.m_textBoxResultDataset.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
			// 
			// m_labelResultDataset
			// 
			this.m_labelResultDataset.AutoSize = true;
			this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelResultDataset.Location = new System.Drawing.Point(6, 50);
			this.m_labelResultDataset.Name = "m_labelResultDataset";
			this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelResultDataset.TabIndex = 2;
			this.m_labelResultDataset.Text = "Dataset:";
			// 
			// m_labelResultDatasource
			// 
			this.m_labelResultDatasource.AutoSize = true;
			this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 24);
			this.m_labelResultDatasource.Name = "m_labelResultDatasource";
			this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelResultDatasource.TabIndex = 0;
			this.m_labelResultDatasource.Text = "Datasource:";
			// 
			// m_comboBoxResultDatasource
			// 
			this.m_comboBoxResultDatasource.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.m_comboBoxResultDatasource.BackColor = SystemColors.Control;
			this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxResultDatasource.FormattingEnabled = true;
			this.m_comboBoxResultDatasource.IncludeReadOnly = false;
			this.m_comboBoxResultDatasource.Location = new Point(95, 19);
			this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
			this.m_comboBoxResultDatasource.Size = new Size(222, 22);
			this.m_comboBoxResultDatasource.TabIndex = 1;
			this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
			// 
			// groupBoxSourceDataset
			// 
			this.m_groupBoxSourceDataset.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.m_groupBoxSourceDataset.BackColor = Color.Transparent;
			this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDataset);
			this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDataset);
			this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDatasource);
			this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDatasource);
			this.m_groupBoxSourceDataset.Location = new System.Drawing.Point(9, 12);
			this.m_groupBoxSourceDataset.Name = "m_groupBoxSourceDataset";
			this.m_groupBoxSourceDataset.Size = new System.Drawing.Size(324, 73);
			this.m_groupBoxSourceDataset.TabIndex = 0;
			this.m_groupBoxSourceDataset.TabStop = false;
			this.m_groupBoxSourceDataset.Text = "SourceData";
			// 
			// m_labelSourceDataset
			// 
			this.m_labelSourceDataset.AutoSize = true;
			this.m_labelSourceDataset.BackColor = Color.Transparent;
			this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 50);
			this.m_labelSourceDataset.Name = "m_labelSourceDataset";
			this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelSourceDataset.TabIndex = 2;
			this.m_labelSourceDataset.Text = "Dataset:";
			// 
			// m_comboBoxSourceDataset
			// 
			this.m_comboBoxSourceDataset.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.m_comboBoxSourceDataset.BackColor = SystemColors.Control;
			this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSourceDataset.FormattingEnabled = true;
			this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
			this.m_comboBoxSourceDataset.Location = new Point(95, 45);
			this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
			this.m_comboBoxSourceDataset.Size = new Size(222, 22);
			this.m_comboBoxSourceDataset.TabIndex = 3;
			// 
			// m_labelSourceDatasource
			// 
			this.m_labelSourceDatasource.AutoSize = true;
			this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 24);
			this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
			this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelSourceDatasource.TabIndex = 0;
			this.m_labelSourceDatasource.Text = "Datasource:";
			// 
			// m_comboBoxSourceDatasource
			// 
			this.m_comboBoxSourceDatasource.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.m_comboBoxSourceDatasource.BackColor = SystemColors.Control;
			this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSourceDatasource.FormattingEnabled = true;
			this.m_comboBoxSourceDatasource.Location = new Point(95, 19);
			this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
			this.m_comboBoxSourceDatasource.Size = new Size(222, 22);
			this.m_comboBoxSourceDatasource.TabIndex = 1;
			this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
			// 
			// _FormCalculateSlope
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(344, 281);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_groupBoxSettings);
			this.Controls.Add(this.m_groupBoxResultDataset);
			this.Controls.Add(this.m_groupBoxSourceDataset);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormCalculateSlope";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Slope";
			this.Load += new System.EventHandler(this._FormCalculateSlope_Load);
			this.m_groupBoxSettings.ResumeLayout(false);
			this.m_groupBoxSettings.PerformLayout();
			this.m_groupBoxResultDataset.ResumeLayout(false);
			this.m_groupBoxResultDataset.PerformLayout();
			this.m_groupBoxSourceDataset.ResumeLayout(false);
			this.m_groupBoxSourceDataset.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		private System.ComponentModel.IContainer components;
		private UIButton m_buttonOK;
		private UIButton m_buttonCancel;
		private UIGroupBox m_groupBoxSettings;
		private UIComboBox m_comboBoxSlopeType;
		private UILabel m_labelSlopeType;
		private TextBoxNumeric m_textBoxZFactor;
		private UILabel m_labelZFactor;
		private UIGroupBox m_groupBoxResultDataset;
		private UITextBox m_textBoxResultDataset;
		private UILabel m_labelResultDataset;
		private UILabel m_labelResultDatasource;
		private ComboBoxDatasource m_comboBoxResultDatasource;
		private UIGroupBox m_groupBoxSourceDataset;
		private UILabel m_labelSourceDataset;
		private ComboBoxDataset m_comboBoxSourceDataset;
		private UILabel m_labelSourceDatasource;
		private ComboBoxDatasource m_comboBoxSourceDatasource;
		private Workspace m_workspace;
		private Datasource m_currentSourceDatasource;	// 当前选中的来源数据源
		private Datasource m_currentResultDatasource;	// 当前选中的结果数据源
		double m_zFactor;
		//Z因子初始值为1
		//创建一个进度对话框
		private SuperMap.Desktop.UI.FormProgressAsyn<bool> m_progressForm;
		private bool m_isSourceDatasetNull;	//“源数据”中Grid是否为空
		private bool m_isZFactorError;	//输入ZFactor值是否为空
		private ErrorProvider m_errorProvider;
	}
}
