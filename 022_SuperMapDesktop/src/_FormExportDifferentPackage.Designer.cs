namespace SuperMap.Desktop
{
    partial class _FormExportDifferentPackage 
    {
        /// <summary>
        /// 设计器必需的变量。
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
            this.m_comboBoxDuplcates = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelDuplicates = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDiffDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDiffDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTargetData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxTargetDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelDiffPackageName = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxTaragetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxIsClose = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonExportDiffPackage = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxTargetData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDuplcates);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDuplicates);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDiffDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDiffDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(314, 74);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_comboBoxDuplcates
            // 
            this.m_comboBoxDuplcates.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDuplcates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDuplcates.FormattingEnabled = true;
            this.m_comboBoxDuplcates.Location = new System.Drawing.Point(118, 44);
            this.m_comboBoxDuplcates.Name = "m_comboBoxDuplcates";
            this.m_comboBoxDuplcates.Size = new System.Drawing.Size(190, 20);
            this.m_comboBoxDuplcates.TabIndex = 3;
            // 
            // m_labelDuplicates
            // 
            this.m_labelDuplicates.AutoSize = true;
            this.m_labelDuplicates.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDuplicates.Location = new System.Drawing.Point(6, 47);
            this.m_labelDuplicates.Name = "m_labelDuplicates";
            this.m_labelDuplicates.Size = new System.Drawing.Size(65, 12);
            this.m_labelDuplicates.TabIndex = 2;
            this.m_labelDuplicates.Text = "Duplcates:";
            // 
            // m_comboBoxDiffDatasource
            // 
            this.m_comboBoxDiffDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDiffDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDiffDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDiffDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDiffDatasource.FormattingEnabled = true;
            this.m_comboBoxDiffDatasource.Location = new System.Drawing.Point(118, 14);
            this.m_comboBoxDiffDatasource.Name = "m_comboBoxDiffDatasource";
            this.m_comboBoxDiffDatasource.SelectedDatasource = null;
            this.m_comboBoxDiffDatasource.Size = new System.Drawing.Size(190, 22);
            this.m_comboBoxDiffDatasource.TabIndex = 1;
            // 
            // m_labelDiffDatasource
            // 
            this.m_labelDiffDatasource.AutoSize = true;
            this.m_labelDiffDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDiffDatasource.Location = new System.Drawing.Point(6, 17);
            this.m_labelDiffDatasource.Name = "m_labelDiffDatasource";
            this.m_labelDiffDatasource.Size = new System.Drawing.Size(95, 12);
            this.m_labelDiffDatasource.TabIndex = 0;
            this.m_labelDiffDatasource.Text = "DiffDatasource:";
            // 
            // m_groupBoxTargetData
            // 
            this.m_groupBoxTargetData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTargetData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetData.Controls.Add(this.m_textBoxTargetDataset);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelDiffPackageName);
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxTaragetDatasource);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasource);
            this.m_groupBoxTargetData.Location = new System.Drawing.Point(12, 92);
            this.m_groupBoxTargetData.Name = "m_groupBoxTargetData";
            this.m_groupBoxTargetData.Size = new System.Drawing.Size(314, 75);
            this.m_groupBoxTargetData.TabIndex = 1;
            this.m_groupBoxTargetData.TabStop = false;
            this.m_groupBoxTargetData.Text = "TargetData";
            // 
            // m_textBoxTargetDataset
            // 
            this.m_textBoxTargetDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTargetDataset.Location = new System.Drawing.Point(118, 44);
            this.m_textBoxTargetDataset.Name = "m_textBoxTargetDataset";
            this.m_textBoxTargetDataset.Size = new System.Drawing.Size(190, 21);
            this.m_textBoxTargetDataset.TabIndex = 5;
            // 
            // m_labelDiffPackageName
            // 
            this.m_labelDiffPackageName.AutoSize = true;
            this.m_labelDiffPackageName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDiffPackageName.Location = new System.Drawing.Point(6, 47);
            this.m_labelDiffPackageName.Name = "m_labelDiffPackageName";
            this.m_labelDiffPackageName.Size = new System.Drawing.Size(101, 12);
            this.m_labelDiffPackageName.TabIndex = 4;
            this.m_labelDiffPackageName.Text = "DiffPackageName:";
            // 
            // m_comboBoxTaragetDatasource
            // 
            this.m_comboBoxTaragetDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTaragetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTaragetDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTaragetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTaragetDatasource.FormattingEnabled = true;
            this.m_comboBoxTaragetDatasource.Location = new System.Drawing.Point(118, 14);
            this.m_comboBoxTaragetDatasource.Name = "m_comboBoxTaragetDatasource";
            this.m_comboBoxTaragetDatasource.SelectedDatasource = null;
            this.m_comboBoxTaragetDatasource.Size = new System.Drawing.Size(190, 22);
            this.m_comboBoxTaragetDatasource.TabIndex = 3;
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(6, 17);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(107, 12);
            this.m_labelTargetDatasource.TabIndex = 2;
            this.m_labelTargetDatasource.Text = "TargetDatasource:";
            // 
            // m_checkBoxIsClose
            // 
            this.m_checkBoxIsClose.AutoSize = true;
            this.m_checkBoxIsClose.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsClose.Location = new System.Drawing.Point(12, 177);
            this.m_checkBoxIsClose.Name = "m_checkBoxIsClose";
            this.m_checkBoxIsClose.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxIsClose.TabIndex = 2;
            this.m_checkBoxIsClose.Text = "IsClose";
            this.m_checkBoxIsClose.UseVisualStyleBackColor = true;
            // 
            // m_buttonExportDiffPackage
            // 
            this.m_buttonExportDiffPackage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom| System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonExportDiffPackage.Location = new System.Drawing.Point(251, 173);
            this.m_buttonExportDiffPackage.Name = "m_buttonExportDiffPackage";
            this.m_buttonExportDiffPackage.Size = new System.Drawing.Size(75, 23);
            this.m_buttonExportDiffPackage.TabIndex = 3;
            this.m_buttonExportDiffPackage.Text = "Export";
            this.m_buttonExportDiffPackage.UseVisualStyleBackColor = true;
            this.m_buttonExportDiffPackage.Click += new System.EventHandler(this.m_buttonExportDiffPackage_Click);
            // 
            // FormExportDifferentPackage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 204);
            this.Controls.Add(this.m_buttonExportDiffPackage);
            this.Controls.Add(this.m_checkBoxIsClose);
            this.Controls.Add(this.m_groupBoxTargetData);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormExportDifferentPackage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormExportDifferentPackage";
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxTargetData.ResumeLayout(false);
            this.m_groupBoxTargetData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 源数据集
        /// </summary>
        public SuperMap.Data.Datasource SourceDatasource 
        {
            get 
            {
                return m_sourceDataSource;
            }
            set 
            {
                m_sourceDataSource = value;
            }
        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.UILabel m_labelDiffDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDiffDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTargetData;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDatasource;
        private SuperMap.Desktop.UI.UITextBox m_textBoxTargetDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDiffPackageName;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsClose;
        private SuperMap.Desktop.UI.UIButton m_buttonExportDiffPackage;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTaragetDatasource;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDuplcates;
        private SuperMap.Desktop.UI.UILabel m_labelDuplicates;
        private SuperMap.Data.Datasource m_sourceDataSource;
    }
}
