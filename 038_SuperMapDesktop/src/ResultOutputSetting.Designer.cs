namespace SuperMap.Desktop
{
    partial class ResultOutputSetting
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
            this.m_textBoxStopStatisticsInfo = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxSaveEdgeInfo = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxSaveNodeInfo = new SuperMap.Desktop.UI.UITextBox();
            this.m_checkBoxStopStatisticsInfo = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxSaveEdgeInfo = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxSaveNodeInfo = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxOpenPathGuide = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_textBoxStopStatisticsInfo
            // 
            this.m_textBoxStopStatisticsInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxStopStatisticsInfo.Enabled = false;
            this.m_textBoxStopStatisticsInfo.Location = new System.Drawing.Point(140, 61);
            this.m_textBoxStopStatisticsInfo.Name = "m_textBoxStopStatisticsInfo";
            this.m_textBoxStopStatisticsInfo.Size = new System.Drawing.Size(188, 21);
            this.m_textBoxStopStatisticsInfo.TabIndex = 5;
            this.m_textBoxStopStatisticsInfo.TextChanged += new System.EventHandler(this.m_textBoxStopStatisticsInfo_TextChanged);
            // 
            // m_textBoxSaveEdgeInfo
            // 
            this.m_textBoxSaveEdgeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSaveEdgeInfo.Enabled = false;
            this.m_textBoxSaveEdgeInfo.Location = new System.Drawing.Point(140, 34);
            this.m_textBoxSaveEdgeInfo.Name = "m_textBoxSaveEdgeInfo";
            this.m_textBoxSaveEdgeInfo.Size = new System.Drawing.Size(188, 21);
            this.m_textBoxSaveEdgeInfo.TabIndex = 3;
            this.m_textBoxSaveEdgeInfo.TextChanged += new System.EventHandler(this.m_textBoxSaveEdgeInfo_TextChanged);
            // 
            // m_textBoxSaveNodeInfo
            // 
            this.m_textBoxSaveNodeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSaveNodeInfo.Enabled = false;
            this.m_textBoxSaveNodeInfo.Location = new System.Drawing.Point(140, 7);
            this.m_textBoxSaveNodeInfo.Name = "m_textBoxSaveNodeInfo";
            this.m_textBoxSaveNodeInfo.Size = new System.Drawing.Size(188, 21);
            this.m_textBoxSaveNodeInfo.TabIndex = 1;
            this.m_textBoxSaveNodeInfo.TextChanged += new System.EventHandler(this.m_textBoxSaveNodeInfo_TextChanged);
            // 
            // m_checkBoxStopStatisticsInfo
            // 
            this.m_checkBoxStopStatisticsInfo.AutoSize = true;
            this.m_checkBoxStopStatisticsInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxStopStatisticsInfo.Location = new System.Drawing.Point(10, 63);
            this.m_checkBoxStopStatisticsInfo.Name = "m_checkBoxStopStatisticsInfo";
            this.m_checkBoxStopStatisticsInfo.Size = new System.Drawing.Size(138, 16);
            this.m_checkBoxStopStatisticsInfo.TabIndex = 4;
            this.m_checkBoxStopStatisticsInfo.Text = "StopStatisticsInfo:";
            this.m_checkBoxStopStatisticsInfo.UseVisualStyleBackColor = false;
            this.m_checkBoxStopStatisticsInfo.CheckedChanged += new System.EventHandler(this.m_checkBoxStopStatisticsInfo_CheckedChanged);
            // 
            // m_checkBoxSaveEdgeInfo
            // 
            this.m_checkBoxSaveEdgeInfo.AutoSize = true;
            this.m_checkBoxSaveEdgeInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSaveEdgeInfo.Location = new System.Drawing.Point(10, 36);
            this.m_checkBoxSaveEdgeInfo.Name = "m_checkBoxSaveEdgeInfo";
            this.m_checkBoxSaveEdgeInfo.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxSaveEdgeInfo.TabIndex = 2;
            this.m_checkBoxSaveEdgeInfo.Text = "SaveEdgeInfo:";
            this.m_checkBoxSaveEdgeInfo.UseVisualStyleBackColor = false;
            this.m_checkBoxSaveEdgeInfo.CheckedChanged += new System.EventHandler(this.m_checkBoxSaveEdgeInfo_CheckedChanged);
            // 
            // m_checkBoxSaveNodeInfo
            // 
            this.m_checkBoxSaveNodeInfo.AutoSize = true;
            this.m_checkBoxSaveNodeInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSaveNodeInfo.Location = new System.Drawing.Point(10, 9);
            this.m_checkBoxSaveNodeInfo.Name = "m_checkBoxSaveNodeInfo";
            this.m_checkBoxSaveNodeInfo.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxSaveNodeInfo.TabIndex = 0;
            this.m_checkBoxSaveNodeInfo.Text = "SaveNodeInfo:";
            this.m_checkBoxSaveNodeInfo.UseVisualStyleBackColor = false;
            this.m_checkBoxSaveNodeInfo.CheckedChanged += new System.EventHandler(this.m_checkBoxSaveNodeInfo_CheckedChanged);
            // 
            // m_checkBoxOpenPathGuide
            // 
            this.m_checkBoxOpenPathGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxOpenPathGuide.AutoSize = true;
            this.m_checkBoxOpenPathGuide.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxOpenPathGuide.Location = new System.Drawing.Point(10, 90);
            this.m_checkBoxOpenPathGuide.Name = "m_checkBoxOpenPathGuide";
            this.m_checkBoxOpenPathGuide.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxOpenPathGuide.TabIndex = 6;
            this.m_checkBoxOpenPathGuide.Text = "OpenPathGuide";
            this.m_checkBoxOpenPathGuide.UseVisualStyleBackColor = false;
            // 
            // ResultOutputSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_checkBoxOpenPathGuide);
            this.Controls.Add(this.m_textBoxStopStatisticsInfo);
            this.Controls.Add(this.m_textBoxSaveEdgeInfo);
            this.Controls.Add(this.m_textBoxSaveNodeInfo);
            this.Controls.Add(this.m_checkBoxStopStatisticsInfo);
            this.Controls.Add(this.m_checkBoxSaveEdgeInfo);
            this.Controls.Add(this.m_checkBoxSaveNodeInfo);
            this.Name = "ResultOutputSetting";
            this.Size = new System.Drawing.Size(339, 119);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UITextBox m_textBoxStopStatisticsInfo;
        private SuperMap.Desktop.UI.UITextBox m_textBoxSaveEdgeInfo;
        private SuperMap.Desktop.UI.UITextBox m_textBoxSaveNodeInfo;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxStopStatisticsInfo;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSaveEdgeInfo;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSaveNodeInfo;   
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxOpenPathGuide;

        private SuperMap.Data.Datasource m_datasource;

        private System.Windows.Forms.ErrorProvider m_errorProviderNode;
        private System.Windows.Forms.ErrorProvider m_errorProviderEdge;
        private System.Windows.Forms.ErrorProvider m_errorProviderInfo;

        private NetInstance m_netInstance;
    }
}
