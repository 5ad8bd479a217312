namespace SuperMap.Desktop
{
    partial class DatasourcePropertyControl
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxDatasourceInfo = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelOpenMode = new SuperMap.Desktop.UI.UILabel();
            this.m_labelServer = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEngineType = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxDescription = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelDescription = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxOpenType = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxServer = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxEnginType = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridViewDtStatistics = new System.Windows.Forms.DataGridView();
            this.m_clmDatasetType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmStatisticResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_buttonResume = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxStatistics = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonChangePassword = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxDatasourceInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDtStatistics)).BeginInit();
            this.m_groupBoxStatistics.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxDatasourceInfo
            // 
            this.m_groupBoxDatasourceInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxDatasourceInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDatasourceInfo.Controls.Add(this.m_labelOpenMode);
            this.m_groupBoxDatasourceInfo.Controls.Add(this.m_labelServer);
            this.m_groupBoxDatasourceInfo.Controls.Add(this.m_labelEngineType);
            this.m_groupBoxDatasourceInfo.Controls.Add(this.m_textBoxDescription);
            this.m_groupBoxDatasourceInfo.Controls.Add(this.m_labelDescription);
            this.m_groupBoxDatasourceInfo.Controls.Add(this.m_textBoxOpenType);
            this.m_groupBoxDatasourceInfo.Controls.Add(this.m_textBoxServer);
            this.m_groupBoxDatasourceInfo.Controls.Add(this.m_textBoxEnginType);
            this.m_groupBoxDatasourceInfo.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxDatasourceInfo.Name = "m_groupBoxDatasourceInfo";
            this.m_groupBoxDatasourceInfo.Size = new System.Drawing.Size(425, 306);
            this.m_groupBoxDatasourceInfo.TabIndex = 0;
            this.m_groupBoxDatasourceInfo.TabStop = false;
            this.m_groupBoxDatasourceInfo.Text = "DatasourceInfo";
            // 
            // m_labelOpenMode
            // 
            this.m_labelOpenMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelOpenMode.AutoSize = true;
            this.m_labelOpenMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOpenMode.Location = new System.Drawing.Point(11, 70);
            this.m_labelOpenMode.Name = "m_labelOpenMode";
            this.m_labelOpenMode.Size = new System.Drawing.Size(71, 12);
            this.m_labelOpenMode.TabIndex = 4;
            this.m_labelOpenMode.Text = "IsReadOnly:";
            // 
            // m_labelServer
            // 
            this.m_labelServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelServer.AutoSize = true;
            this.m_labelServer.BackColor = System.Drawing.Color.Transparent;
            this.m_labelServer.Location = new System.Drawing.Point(11, 20);
            this.m_labelServer.Name = "m_labelServer";
            this.m_labelServer.Size = new System.Drawing.Size(47, 12);
            this.m_labelServer.TabIndex = 0;
            this.m_labelServer.Text = "Server:";
            // 
            // m_labelEngineType
            // 
            this.m_labelEngineType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelEngineType.AutoSize = true;
            this.m_labelEngineType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEngineType.Location = new System.Drawing.Point(11, 45);
            this.m_labelEngineType.Name = "m_labelEngineType";
            this.m_labelEngineType.Size = new System.Drawing.Size(71, 12);
            this.m_labelEngineType.TabIndex = 2;
            this.m_labelEngineType.Text = "EngineType:";
            // 
            // m_textBoxDescription
            // 
            this.m_textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDescription.Location = new System.Drawing.Point(112, 92);
            this.m_textBoxDescription.Multiline = true;
            this.m_textBoxDescription.Name = "m_textBoxDescription";
            this.m_textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_textBoxDescription.Size = new System.Drawing.Size(307, 207);
            this.m_textBoxDescription.TabIndex = 7;
            this.m_textBoxDescription.TextChanged += new System.EventHandler(this.m_textBoxDescription_TextChanged);
            // 
            // m_labelDescription
            // 
            this.m_labelDescription.AutoSize = true;
            this.m_labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDescription.Location = new System.Drawing.Point(11, 100);
            this.m_labelDescription.Name = "m_labelDescription";
            this.m_labelDescription.Size = new System.Drawing.Size(77, 12);
            this.m_labelDescription.TabIndex = 6;
            this.m_labelDescription.Text = "Description:";
            // 
            // m_textBoxOpenType
            // 
            this.m_textBoxOpenType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxOpenType.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxOpenType.Location = new System.Drawing.Point(112, 67);
            this.m_textBoxOpenType.Name = "m_textBoxOpenType";
            this.m_textBoxOpenType.ReadOnly = true;
            this.m_textBoxOpenType.Size = new System.Drawing.Size(307, 21);
            this.m_textBoxOpenType.TabIndex = 5;
            // 
            // m_textBoxServer
            // 
            this.m_textBoxServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxServer.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxServer.Location = new System.Drawing.Point(112, 17);
            this.m_textBoxServer.Name = "m_textBoxServer";
            this.m_textBoxServer.ReadOnly = true;
            this.m_textBoxServer.Size = new System.Drawing.Size(307, 21);
            this.m_textBoxServer.TabIndex = 1;
            // 
            // m_textBoxEnginType
            // 
            this.m_textBoxEnginType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxEnginType.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxEnginType.Location = new System.Drawing.Point(112, 42);
            this.m_textBoxEnginType.Name = "m_textBoxEnginType";
            this.m_textBoxEnginType.ReadOnly = true;
            this.m_textBoxEnginType.Size = new System.Drawing.Size(307, 21);
            this.m_textBoxEnginType.TabIndex = 3;
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(560, 315);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 21);
            this.m_buttonApply.TabIndex = 3;
            this.m_buttonApply.Text = "apply";
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_dataGridViewDtStatistics
            // 
            this.m_dataGridViewDtStatistics.AllowUserToAddRows = false;
            this.m_dataGridViewDtStatistics.AllowUserToDeleteRows = false;
            this.m_dataGridViewDtStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewDtStatistics.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDtStatistics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDtStatistics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_clmDatasetType,
            this.m_clmStatisticResult});
            this.m_dataGridViewDtStatistics.Location = new System.Drawing.Point(9, 17);
            this.m_dataGridViewDtStatistics.Name = "m_dataGridViewDtStatistics";
            this.m_dataGridViewDtStatistics.ReadOnly = true;
            this.m_dataGridViewDtStatistics.RowHeadersVisible = false;
            this.m_dataGridViewDtStatistics.RowTemplate.Height = 23;
            this.m_dataGridViewDtStatistics.Size = new System.Drawing.Size(192, 282);
            this.m_dataGridViewDtStatistics.TabIndex = 0;
            // 
            // m_clmDatasetType
            // 
            this.m_clmDatasetType.HeaderText = "DatasetType";
            this.m_clmDatasetType.Name = "m_clmDatasetType";
            this.m_clmDatasetType.ReadOnly = true;
            // 
            // m_clmStatisticResult
            // 
            this.m_clmStatisticResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_clmStatisticResult.HeaderText = "StatisticResult";
            this.m_clmStatisticResult.Name = "m_clmStatisticResult";
            this.m_clmStatisticResult.ReadOnly = true;
            // 
            // m_buttonResume
            // 
            this.m_buttonResume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonResume.Location = new System.Drawing.Point(479, 315);
            this.m_buttonResume.Name = "m_buttonResume";
            this.m_buttonResume.Size = new System.Drawing.Size(75, 21);
            this.m_buttonResume.TabIndex = 2;
            this.m_buttonResume.Text = "reset";
            this.m_buttonResume.Click += new System.EventHandler(this.m_buttonResume_Click);
            // 
            // m_groupBoxStatistics
            // 
            this.m_groupBoxStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxStatistics.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxStatistics.Controls.Add(this.m_dataGridViewDtStatistics);
            this.m_groupBoxStatistics.Location = new System.Drawing.Point(434, 3);
            this.m_groupBoxStatistics.Name = "m_groupBoxStatistics";
            this.m_groupBoxStatistics.Size = new System.Drawing.Size(207, 306);
            this.m_groupBoxStatistics.TabIndex = 1;
            this.m_groupBoxStatistics.TabStop = false;
            this.m_groupBoxStatistics.Text = "Statistics";
            // 
            // m_buttonChangePassword
            // 
            this.m_buttonChangePassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonChangePassword.Location = new System.Drawing.Point(9, 315);
            this.m_buttonChangePassword.Name = "m_buttonChangePassword";
            this.m_buttonChangePassword.Size = new System.Drawing.Size(100, 21);
            this.m_buttonChangePassword.TabIndex = 4;
            this.m_buttonChangePassword.Text = "Change Password...";
            this.m_buttonChangePassword.Click += new System.EventHandler(this.m_buttonChangePassword_Click);
            // 
            // DatasourcePropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_buttonChangePassword);
            this.Controls.Add(this.m_groupBoxDatasourceInfo);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_buttonResume);
            this.Controls.Add(this.m_groupBoxStatistics);
            this.MinimumSize = new System.Drawing.Size(645, 324);
            this.Name = "DatasourcePropertyControl";
            this.Size = new System.Drawing.Size(645, 342);
            this.m_groupBoxDatasourceInfo.ResumeLayout(false);
            this.m_groupBoxDatasourceInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDtStatistics)).EndInit();
            this.m_groupBoxStatistics.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDatasourceInfo;
        private SuperMap.Desktop.UI.UILabel m_labelOpenMode;
        private SuperMap.Desktop.UI.UILabel m_labelServer;
        private SuperMap.Desktop.UI.UILabel m_labelEngineType;
        private SuperMap.Desktop.UI.UITextBox m_textBoxDescription;
        private SuperMap.Desktop.UI.UILabel m_labelDescription;
        private SuperMap.Desktop.UI.UITextBox m_textBoxOpenType;
        private SuperMap.Desktop.UI.UITextBox m_textBoxServer;
        private SuperMap.Desktop.UI.UITextBox m_textBoxEnginType;
        private SuperMap.Desktop.UI.UIButton m_buttonApply;
        private System.Windows.Forms.DataGridView m_dataGridViewDtStatistics;
        private SuperMap.Desktop.UI.UIButton m_buttonResume;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxStatistics;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmDatasetType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmStatisticResult;
        private SuperMap.Desktop.UI.UIButton m_buttonChangePassword;
    }
}
