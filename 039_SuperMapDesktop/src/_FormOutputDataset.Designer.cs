using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
	internal partial class _FormOutputDataset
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

		#region 组件设计器生成的代码

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_labelDatasetType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasetType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelCodeType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxCodeType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxSelection = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(12, 14);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(110, 10);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(185, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 39);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxDataset.ComboboxDatasource = null;
            this.m_textBoxDataset.Datasoruce = null;
            this.m_textBoxDataset.Location = new System.Drawing.Point(110, 36);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxDataset.TabIndex = 3;
            this.m_textBoxDataset.TextChanged += new System.EventHandler(this.m_textBoxDataset_TextChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(136, 143);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(77, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(217, 143);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(77, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_labelDatasetType
            // 
            this.m_labelDatasetType.AutoSize = true;
            this.m_labelDatasetType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasetType.Location = new System.Drawing.Point(12, 66);
            this.m_labelDatasetType.Name = "m_labelDatasetType";
            this.m_labelDatasetType.Size = new System.Drawing.Size(77, 12);
            this.m_labelDatasetType.TabIndex = 6;
            this.m_labelDatasetType.Text = "DatasetType:";
            // 
            // m_comboBoxDatasetType
            // 
            this.m_comboBoxDatasetType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_comboBoxDatasetType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasetType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxDatasetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetType.FormattingEnabled = true;
            this.m_comboBoxDatasetType.Location = new System.Drawing.Point(110, 63);
            this.m_comboBoxDatasetType.Name = "m_comboBoxDatasetType";
            this.m_comboBoxDatasetType.Size = new System.Drawing.Size(185, 22);
            this.m_comboBoxDatasetType.TabIndex = 7;
            // 
            // m_labelCodeType
            // 
            this.m_labelCodeType.AutoSize = true;
            this.m_labelCodeType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCodeType.Location = new System.Drawing.Point(12, 92);
            this.m_labelCodeType.Name = "m_labelCodeType";
            this.m_labelCodeType.Size = new System.Drawing.Size(59, 12);
            this.m_labelCodeType.TabIndex = 8;
            this.m_labelCodeType.Text = "CodeType:";
            // 
            // m_comboBoxCodeType
            // 
            this.m_comboBoxCodeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_comboBoxCodeType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCodeType.FormattingEnabled = true;
            this.m_comboBoxCodeType.Location = new System.Drawing.Point(110, 89);
            this.m_comboBoxCodeType.Name = "m_comboBoxCodeType";
            this.m_comboBoxCodeType.Size = new System.Drawing.Size(186, 20);
            this.m_comboBoxCodeType.TabIndex = 9;
            // 
            // m_checkBoxSelection
            // 
            this.m_checkBoxSelection.AutoSize = true;
            this.m_checkBoxSelection.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSelection.Location = new System.Drawing.Point(12, 115);
            this.m_checkBoxSelection.Name = "m_checkBoxSelection";
            this.m_checkBoxSelection.Size = new System.Drawing.Size(138, 16);
            this.m_checkBoxSelection.TabIndex = 10;
            this.m_checkBoxSelection.Text = "Save Selection Only";
            this.m_checkBoxSelection.UseVisualStyleBackColor = true;
            // 
            // _FormOutputDataset
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(306, 178);
            this.Controls.Add(this.m_checkBoxSelection);
            this.Controls.Add(this.m_comboBoxCodeType);
            this.Controls.Add(this.m_labelCodeType);
            this.Controls.Add(this.m_comboBoxDatasetType);
            this.Controls.Add(this.m_labelDatasetType);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_textBoxDataset);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(312, 175);
            this.Name = "_FormOutputDataset";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormOutputDataset";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxDataset;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UILabel m_labelDatasetType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDatasetType;
        private SuperMap.Desktop.UI.UILabel m_labelCodeType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxCodeType;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSelection;
    }
}
