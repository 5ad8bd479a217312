namespace SuperMap.Desktop
{
    partial class ControlProcessFillSink
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.ComboBoxDataset m_ComboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelSrcDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_ComboBoxSourceDatasouce;
        private SuperMap.Desktop.UI.UILabel m_LabelSrcDatasource;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_TextBoxResultDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxSourceData;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_ComboBoxResultDatasouce;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxResultData;
        private SuperMap.Desktop.UI.UILabel m_LabelResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_LabelResultDataset;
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
            this.m_ComboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_LabelSrcDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_ComboBoxSourceDatasouce = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelSrcDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_TextBoxResultDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_GroupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_ComboBoxResultDatasouce = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_GroupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_LabelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxSourceData.SuspendLayout();
            this.m_GroupBoxResultData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ComboBoxSourceDataset
            // 
            this.m_ComboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSourceDataset.FormattingEnabled = true;
            this.m_ComboBoxSourceDataset.Information = "";
            this.m_ComboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_ComboBoxSourceDataset.Location = new System.Drawing.Point(100, 44);
            this.m_ComboBoxSourceDataset.Name = "m_ComboBoxSourceDataset";
            this.m_ComboBoxSourceDataset.Size = new System.Drawing.Size(215, 22);
            this.m_ComboBoxSourceDataset.TabIndex = 3;
            this.m_ComboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSourceDataset_SelectedIndexChanged);
            // 
            // m_LabelSrcDataset
            // 
            this.m_LabelSrcDataset.AutoSize = true;
            this.m_LabelSrcDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSrcDataset.Location = new System.Drawing.Point(6, 49);
            this.m_LabelSrcDataset.Name = "m_LabelSrcDataset";
            this.m_LabelSrcDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelSrcDataset.TabIndex = 2;
            this.m_LabelSrcDataset.Text = "Dataset:";
            // 
            // m_ComboBoxSourceDatasouce
            // 
            this.m_ComboBoxSourceDatasouce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxSourceDatasouce.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxSourceDatasouce.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxSourceDatasouce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSourceDatasouce.FormattingEnabled = true;
            this.m_ComboBoxSourceDatasouce.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxSourceDatasouce.Name = "m_ComboBoxSourceDatasouce";
            this.m_ComboBoxSourceDatasouce.Size = new System.Drawing.Size(215, 22);
            this.m_ComboBoxSourceDatasouce.TabIndex = 1;
            this.m_ComboBoxSourceDatasouce.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSourceDatasouce_SelectedIndexChanged);
            // 
            // m_LabelSrcDatasource
            // 
            this.m_LabelSrcDatasource.AutoSize = true;
            this.m_LabelSrcDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSrcDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_LabelSrcDatasource.Name = "m_LabelSrcDatasource";
            this.m_LabelSrcDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelSrcDatasource.TabIndex = 0;
            this.m_LabelSrcDatasource.Text = "Datasource:";
            // 
            // m_TextBoxResultDataset
            // 
            this.m_TextBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBoxResultDataset.ComboboxDatasource = null;
            this.m_TextBoxResultDataset.Datasoruce = null;
            this.m_TextBoxResultDataset.Location = new System.Drawing.Point(100, 44);
            this.m_TextBoxResultDataset.Name = "m_TextBoxResultDataset";
            this.m_TextBoxResultDataset.Size = new System.Drawing.Size(215, 21);
            this.m_TextBoxResultDataset.TabIndex = 3;
            this.m_TextBoxResultDataset.TextChanged += new System.EventHandler(this.m_TextBoxResultDataset_TextChanged);
            // 
            // m_GroupBoxSourceData
            // 
            this.m_GroupBoxSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxSourceData.Controls.Add(this.m_ComboBoxSourceDataset);
            this.m_GroupBoxSourceData.Controls.Add(this.m_ComboBoxSourceDatasouce);
            this.m_GroupBoxSourceData.Controls.Add(this.m_LabelSrcDataset);
            this.m_GroupBoxSourceData.Controls.Add(this.m_LabelSrcDatasource);
            this.m_GroupBoxSourceData.Location = new System.Drawing.Point(12, 3);
            this.m_GroupBoxSourceData.Name = "m_GroupBoxSourceData";
            this.m_GroupBoxSourceData.Size = new System.Drawing.Size(321, 78);
            this.m_GroupBoxSourceData.TabIndex = 8;
            this.m_GroupBoxSourceData.TabStop = false;
            this.m_GroupBoxSourceData.Text = "SourceData";
            // 
            // m_ComboBoxResultDatasouce
            // 
            this.m_ComboBoxResultDatasouce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxResultDatasouce.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxResultDatasouce.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxResultDatasouce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxResultDatasouce.FormattingEnabled = true;
            this.m_ComboBoxResultDatasouce.IncludeReadOnly = false;
            this.m_ComboBoxResultDatasouce.Information = "";
            this.m_ComboBoxResultDatasouce.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxResultDatasouce.Name = "m_ComboBoxResultDatasouce";
            this.m_ComboBoxResultDatasouce.Size = new System.Drawing.Size(215, 22);
            this.m_ComboBoxResultDatasouce.TabIndex = 1;
            this.m_ComboBoxResultDatasouce.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxResultDatasouce_SelectedIndexChanged);
            // 
            // m_GroupBoxResultData
            // 
            this.m_GroupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxResultData.Controls.Add(this.m_TextBoxResultDataset);
            this.m_GroupBoxResultData.Controls.Add(this.m_ComboBoxResultDatasouce);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelResultDatasource);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelResultDataset);
            this.m_GroupBoxResultData.Location = new System.Drawing.Point(12, 87);
            this.m_GroupBoxResultData.Name = "m_GroupBoxResultData";
            this.m_GroupBoxResultData.Size = new System.Drawing.Size(321, 78);
            this.m_GroupBoxResultData.TabIndex = 9;
            this.m_GroupBoxResultData.TabStop = false;
            this.m_GroupBoxResultData.Text = "ResultData";
            // 
            // m_LabelResultDatasource
            // 
            this.m_LabelResultDatasource.AutoSize = true;
            this.m_LabelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelResultDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_LabelResultDatasource.Name = "m_LabelResultDatasource";
            this.m_LabelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelResultDatasource.TabIndex = 0;
            this.m_LabelResultDatasource.Text = "Datasource:";
            // 
            // m_LabelResultDataset
            // 
            this.m_LabelResultDataset.AutoSize = true;
            this.m_LabelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelResultDataset.Location = new System.Drawing.Point(6, 48);
            this.m_LabelResultDataset.Name = "m_LabelResultDataset";
            this.m_LabelResultDataset.Size = new System.Drawing.Size(71, 12);
            this.m_LabelResultDataset.TabIndex = 2;
            this.m_LabelResultDataset.Text = "Dataset:";
            // 
            // ControlProcessFillSink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_GroupBoxSourceData);
            this.Controls.Add(this.m_GroupBoxResultData);
            this.Name = "ControlProcessFillSink";
            this.Size = new System.Drawing.Size(345, 175);
            this.Load += new System.EventHandler(this.ControlProcessFillSink_Load);
            this.m_GroupBoxSourceData.ResumeLayout(false);
            this.m_GroupBoxSourceData.PerformLayout();
            this.m_GroupBoxResultData.ResumeLayout(false);
            this.m_GroupBoxResultData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
