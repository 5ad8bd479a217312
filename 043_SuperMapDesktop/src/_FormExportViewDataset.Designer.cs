namespace SuperMap.Desktop
{
    partial class _FormExportViewDataset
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
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_textBoxDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxDirection = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxPitch = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxDistance = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxDirection = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_textBoxPitch = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_textBoxDistance = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxInstanceName = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_checkBoxInstanceName = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(13, 13);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(99, 9);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(164, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Location = new System.Drawing.Point(99, 35);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(164, 21);
            this.m_textBoxDataset.TabIndex = 3;
            this.m_textBoxDataset.TextChanged += new System.EventHandler(this.m_textBoxDataset_TextChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(13, 40);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_checkBoxDirection
            // 
            this.m_checkBoxDirection.AutoSize = true;
            this.m_checkBoxDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDirection.Location = new System.Drawing.Point(15, 92);
            this.m_checkBoxDirection.Name = "m_checkBoxDirection";
            this.m_checkBoxDirection.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxDirection.TabIndex = 6;
            this.m_checkBoxDirection.Text = "Direction:";
            this.m_checkBoxDirection.UseVisualStyleBackColor = true;
            this.m_checkBoxDirection.CheckedChanged += new System.EventHandler(this.m_checkBoxDirection_CheckedChanged);
            // 
            // m_checkBoxPitch
            // 
            this.m_checkBoxPitch.AutoSize = true;
            this.m_checkBoxPitch.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxPitch.Location = new System.Drawing.Point(15, 119);
            this.m_checkBoxPitch.Name = "m_checkBoxPitch";
            this.m_checkBoxPitch.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxPitch.TabIndex = 8;
            this.m_checkBoxPitch.Text = "Pitch:";
            this.m_checkBoxPitch.UseVisualStyleBackColor = true;
            this.m_checkBoxPitch.CheckedChanged += new System.EventHandler(this.m_checkBoxPitch_CheckedChanged);
            // 
            // m_checkBoxDistance
            // 
            this.m_checkBoxDistance.AutoSize = true;
            this.m_checkBoxDistance.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDistance.Location = new System.Drawing.Point(15, 146);
            this.m_checkBoxDistance.Name = "m_checkBoxDistance";
            this.m_checkBoxDistance.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxDistance.TabIndex = 10;
            this.m_checkBoxDistance.Text = "Distance:";
            this.m_checkBoxDistance.UseVisualStyleBackColor = true;
            this.m_checkBoxDistance.CheckedChanged += new System.EventHandler(this.m_checkBoxDistance_CheckedChanged);
            // 
            // m_textBoxDirection
            // 
            this.m_textBoxDirection.Location = new System.Drawing.Point(99, 90);
            this.m_textBoxDirection.Name = "m_textBoxDirection";
            this.m_textBoxDirection.Size = new System.Drawing.Size(164, 21);
            this.m_textBoxDirection.TabIndex = 7;
            this.m_textBoxDirection.TextChanged += new System.EventHandler(this.m_textBoxDirection_TextChanged);
            // 
            // m_textBoxPitch
            // 
            this.m_textBoxPitch.Location = new System.Drawing.Point(99, 117);
            this.m_textBoxPitch.Name = "m_textBoxPitch";
            this.m_textBoxPitch.Size = new System.Drawing.Size(164, 21);
            this.m_textBoxPitch.TabIndex = 9;
            this.m_textBoxPitch.TextChanged += new System.EventHandler(this.m_textBoxPitch_TextChanged);
            // 
            // m_textBoxDistance
            // 
            this.m_textBoxDistance.Location = new System.Drawing.Point(99, 144);
            this.m_textBoxDistance.Name = "m_textBoxDistance";
            this.m_textBoxDistance.Size = new System.Drawing.Size(164, 21);
            this.m_textBoxDistance.TabIndex = 11;
            this.m_textBoxDistance.TextChanged += new System.EventHandler(this.m_textBoxDistance_TextChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(107, 174);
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
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(188, 174);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 13;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_textBoxInstanceName
            // 
            this.m_textBoxInstanceName.Location = new System.Drawing.Point(99, 62);
            this.m_textBoxInstanceName.Name = "m_textBoxInstanceName";
            this.m_textBoxInstanceName.Size = new System.Drawing.Size(164, 21);
            this.m_textBoxInstanceName.TabIndex = 5;
            this.m_textBoxInstanceName.TextChanged += new System.EventHandler(this.m_textBoxInstanceName_TextChanged);
            // 
            // m_checkBoxInstanceName
            // 
            this.m_checkBoxInstanceName.AutoSize = true;
            this.m_checkBoxInstanceName.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxInstanceName.Location = new System.Drawing.Point(15, 64);
            this.m_checkBoxInstanceName.Name = "m_checkBoxInstanceName";
            this.m_checkBoxInstanceName.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxInstanceName.TabIndex = 4;
            this.m_checkBoxInstanceName.Text = "Direction:";
            this.m_checkBoxInstanceName.UseVisualStyleBackColor = true;
            this.m_checkBoxInstanceName.CheckedChanged += new System.EventHandler(this.m_checkBoxInstanceName_CheckedChanged);
            // 
            // _FormExportViewDataset
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(276, 207);
            this.Controls.Add(this.m_textBoxInstanceName);
            this.Controls.Add(this.m_checkBoxInstanceName);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_textBoxDistance);
            this.Controls.Add(this.m_textBoxPitch);
            this.Controls.Add(this.m_textBoxDirection);
            this.Controls.Add(this.m_checkBoxDistance);
            this.Controls.Add(this.m_checkBoxPitch);
            this.Controls.Add(this.m_checkBoxDirection);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_textBoxDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormExportViewDataset";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormExportViewDataset";
            this.Load += new System.EventHandler(this._FormExportViewDataset_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UI.UILabel m_labelDatasource;
        private UI.ComboBoxDatasource m_comboBoxDatasource;
        private UI.TextBoxDatasetName m_textBoxDataset;
        private UI.UILabel m_labelDataset;
        private UI.UICheckBox m_checkBoxDirection;
        private UI.UICheckBox m_checkBoxPitch;
        private UI.UICheckBox m_checkBoxDistance;
        private UI.TextBoxFieldName m_textBoxDirection;
        private UI.TextBoxFieldName m_textBoxPitch;
        private UI.TextBoxFieldName m_textBoxDistance;
        private UI.UIButton m_buttonOK;
        private UI.UIButton m_buttonCancel;
        private UI.TextBoxFieldName m_textBoxInstanceName;
        private UI.UICheckBox m_checkBoxInstanceName;
    }
}
