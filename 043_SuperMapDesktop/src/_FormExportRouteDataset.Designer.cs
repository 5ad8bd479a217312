namespace SuperMap.Desktop
{
    partial class _FormExportRouteDataset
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxInstanceName = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_textBoxDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxDistance = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxInstanceName = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_textBoxDistance = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.SuspendLayout();
            // 
            // m_checkBoxInstanceName
            // 
            this.m_checkBoxInstanceName.AutoSize = true;
            this.m_checkBoxInstanceName.Location = new System.Drawing.Point(14, 62);
            this.m_checkBoxInstanceName.Name = "m_checkBoxInstanceName";
            this.m_checkBoxInstanceName.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxInstanceName.TabIndex = 4;
            this.m_checkBoxInstanceName.Text = "InstanceName:";
            this.m_checkBoxInstanceName.UseVisualStyleBackColor = true;
            this.m_checkBoxInstanceName.CheckedChanged += new System.EventHandler(this.m_checkBoxInstanceName_CheckedChanged);
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(12, 9);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(122, 6);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(167, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDataset.Location = new System.Drawing.Point(122, 32);
            this.m_textBoxDataset.Name = "m_comboBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(167, 20);
            this.m_textBoxDataset.TabIndex = 3;
            this.m_textBoxDataset.TextChanged += new System.EventHandler(this.m_textBoxDataset_TextChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 35);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_checkBoxDistance
            // 
            this.m_checkBoxDistance.AutoSize = true;
            this.m_checkBoxDistance.Location = new System.Drawing.Point(14, 90);
            this.m_checkBoxDistance.Name = "m_checkBoxDistance";
            this.m_checkBoxDistance.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxDistance.TabIndex = 6;
            this.m_checkBoxDistance.Text = "Distance:";
            this.m_checkBoxDistance.UseVisualStyleBackColor = true;
            this.m_checkBoxDistance.CheckedChanged += new System.EventHandler(this.m_checkBoxDistance_CheckedChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(133, 117);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(214, 117);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_textBoxInstanceName
            // 
            this.m_textBoxInstanceName.Location = new System.Drawing.Point(122, 60);
            this.m_textBoxInstanceName.Name = "m_textBoxInstanceName";
            this.m_textBoxInstanceName.Size = new System.Drawing.Size(167, 21);
            this.m_textBoxInstanceName.TabIndex = 5;
            this.m_textBoxInstanceName.TextChanged += new System.EventHandler(this.m_textBoxInstanceName_TextChanged);
            // 
            // m_textBoxDistance
            // 
            this.m_textBoxDistance.Location = new System.Drawing.Point(122, 88);
            this.m_textBoxDistance.Name = "m_textBoxDistance";
            this.m_textBoxDistance.Size = new System.Drawing.Size(167, 21);
            this.m_textBoxDistance.TabIndex = 7;
            this.m_textBoxDistance.TextChanged += new System.EventHandler(this.m_textBoxDistance_TextChanged);
            // 
            // _FormExportRouteDataset
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(301, 150);
            this.Controls.Add(this.m_textBoxDistance);
            this.Controls.Add(this.m_textBoxInstanceName);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_checkBoxDistance);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_textBoxDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.Controls.Add(this.m_checkBoxInstanceName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormExportRouteDataset";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormExportRouteDataset";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private SuperMap.Desktop.UI.UICheckBox m_checkBoxInstanceName;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDistance;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxInstanceName;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxDistance;
    }
}
