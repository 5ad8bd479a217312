namespace SuperMap.Desktop
{
	partial class FormImportContourMapRegion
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
			this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxMinAltitude = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelMinAltitude = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxMaxAltitude = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelMaxAltitude = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxInterval = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelInterval = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_comboBoxName = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelName = new SuperMap.Desktop.UI.UILabel();
			this.SuspendLayout();
			// 
			// m_labelDatasource
			// 
			this.m_labelDatasource.AutoSize = true;
			this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDatasource.Location = new System.Drawing.Point(12, 15);
			this.m_labelDatasource.Name = "m_labelDatasource";
			this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelDatasource.TabIndex = 0;
			this.m_labelDatasource.Text = "Datasource:";
			// 
			// m_comboBoxDatasource
			// 
			this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDatasource.FormattingEnabled = true;
			this.m_comboBoxDatasource.Location = new System.Drawing.Point(95, 12);
			this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
			this.m_comboBoxDatasource.Size = new System.Drawing.Size(177, 20);
			this.m_comboBoxDatasource.TabIndex = 1;
			this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
			// 
			// m_comboBoxDataset
			// 
			this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDataset.FormattingEnabled = true;
			this.m_comboBoxDataset.Location = new System.Drawing.Point(95, 38);
			this.m_comboBoxDataset.Name = "m_comboBoxDataset";
			this.m_comboBoxDataset.Size = new System.Drawing.Size(177, 20);
			this.m_comboBoxDataset.TabIndex = 3;
			this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
			// 
			// m_labelDataset
			// 
			this.m_labelDataset.AutoSize = true;
			this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDataset.Location = new System.Drawing.Point(12, 41);
			this.m_labelDataset.Name = "m_labelDataset";
			this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelDataset.TabIndex = 2;
			this.m_labelDataset.Text = "Dataset:";
			// 
			// m_comboBoxMinAltitude
			// 
			this.m_comboBoxMinAltitude.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxMinAltitude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxMinAltitude.FormattingEnabled = true;
			this.m_comboBoxMinAltitude.Location = new System.Drawing.Point(95, 91);
			this.m_comboBoxMinAltitude.Name = "m_comboBoxMinAltitude";
			this.m_comboBoxMinAltitude.Size = new System.Drawing.Size(177, 20);
			this.m_comboBoxMinAltitude.TabIndex = 7;
			// 
			// m_labelMinAltitude
			// 
			this.m_labelMinAltitude.AutoSize = true;
			this.m_labelMinAltitude.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMinAltitude.Location = new System.Drawing.Point(12, 94);
			this.m_labelMinAltitude.Name = "m_labelMinAltitude";
			this.m_labelMinAltitude.Size = new System.Drawing.Size(77, 12);
			this.m_labelMinAltitude.TabIndex = 6;
			this.m_labelMinAltitude.Text = "MinAltitude:";
			// 
			// m_comboBoxMaxAltitude
			// 
			this.m_comboBoxMaxAltitude.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxMaxAltitude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxMaxAltitude.FormattingEnabled = true;
			this.m_comboBoxMaxAltitude.Location = new System.Drawing.Point(95, 117);
			this.m_comboBoxMaxAltitude.Name = "m_comboBoxMaxAltitude";
			this.m_comboBoxMaxAltitude.Size = new System.Drawing.Size(177, 20);
			this.m_comboBoxMaxAltitude.TabIndex = 9;
			// 
			// m_labelMaxAltitude
			// 
			this.m_labelMaxAltitude.AutoSize = true;
			this.m_labelMaxAltitude.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMaxAltitude.Location = new System.Drawing.Point(12, 120);
			this.m_labelMaxAltitude.Name = "m_labelMaxAltitude";
			this.m_labelMaxAltitude.Size = new System.Drawing.Size(77, 12);
			this.m_labelMaxAltitude.TabIndex = 8;
			this.m_labelMaxAltitude.Text = "MaxAltitude:";
			// 
			// m_comboBoxInterval
			// 
			this.m_comboBoxInterval.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxInterval.FormattingEnabled = true;
			this.m_comboBoxInterval.Location = new System.Drawing.Point(95, 143);
			this.m_comboBoxInterval.Name = "m_comboBoxInterval";
			this.m_comboBoxInterval.Size = new System.Drawing.Size(177, 20);
			this.m_comboBoxInterval.TabIndex = 11;
			// 
			// m_labelInterval
			// 
			this.m_labelInterval.AutoSize = true;
			this.m_labelInterval.BackColor = System.Drawing.Color.Transparent;
			this.m_labelInterval.Location = new System.Drawing.Point(12, 146);
			this.m_labelInterval.Name = "m_labelInterval";
			this.m_labelInterval.Size = new System.Drawing.Size(59, 12);
			this.m_labelInterval.TabIndex = 10;
			this.m_labelInterval.Text = "Interval:";
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(116, 173);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 12;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.Location = new System.Drawing.Point(197, 173);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 13;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_comboBoxName
			// 
			this.m_comboBoxName.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxName.FormattingEnabled = true;
			this.m_comboBoxName.Location = new System.Drawing.Point(95, 64);
			this.m_comboBoxName.Name = "m_comboBoxName";
			this.m_comboBoxName.Size = new System.Drawing.Size(177, 20);
			this.m_comboBoxName.TabIndex = 5;
			// 
			// m_labelName
			// 
			this.m_labelName.AutoSize = true;
			this.m_labelName.BackColor = System.Drawing.Color.Transparent;
			this.m_labelName.Location = new System.Drawing.Point(12, 67);
			this.m_labelName.Name = "m_labelName";
			this.m_labelName.Size = new System.Drawing.Size(35, 12);
			this.m_labelName.TabIndex = 4;
			this.m_labelName.Text = "Name:";
			// 
			// FormImportContourMapRegion
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(284, 205);
			this.Controls.Add(this.m_comboBoxName);
			this.Controls.Add(this.m_labelName);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_comboBoxInterval);
			this.Controls.Add(this.m_labelInterval);
			this.Controls.Add(this.m_comboBoxMaxAltitude);
			this.Controls.Add(this.m_labelMaxAltitude);
			this.Controls.Add(this.m_comboBoxMinAltitude);
			this.Controls.Add(this.m_labelMinAltitude);
			this.Controls.Add(this.m_comboBoxDataset);
			this.Controls.Add(this.m_labelDataset);
			this.Controls.Add(this.m_comboBoxDatasource);
			this.Controls.Add(this.m_labelDatasource);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormImportContourMapRegion";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormImportContourMapRegion";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private SuperMap.Desktop.UI.UILabel m_labelDatasource;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
		private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
		private SuperMap.Desktop.UI.UILabel m_labelDataset;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxMinAltitude;
		private SuperMap.Desktop.UI.UILabel m_labelMinAltitude;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxMaxAltitude;
		private SuperMap.Desktop.UI.UILabel m_labelMaxAltitude;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxInterval;
		private SuperMap.Desktop.UI.UILabel m_labelInterval;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxName;
		private SuperMap.Desktop.UI.UILabel m_labelName;
	}
}
