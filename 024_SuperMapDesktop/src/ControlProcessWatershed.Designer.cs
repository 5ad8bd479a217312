namespace SuperMap.Desktop
{
    partial class ControlProcessWatershed
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_GroupBoxPourPointsData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxFilter = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_buttonGetFilter = new SuperMap.Desktop.UI.UIButton();
            this.m_ComboBoxPourPointsDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_ComboBoxPourPointsDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelPourPointsDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFilter = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelPourPointsDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_ComboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_GroupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_TextBoxResultDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_ComboBoxResultDatasouce = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxDirectData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_ComboBoxSourceDatasouce = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelSrcDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelSrcDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxPourPointsData.SuspendLayout();
            this.m_GroupBoxResultData.SuspendLayout();
            this.m_GroupBoxDirectData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxPourPointsData
            // 
            this.m_GroupBoxPourPointsData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_GroupBoxPourPointsData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxPourPointsData.Controls.Add(this.m_textBoxFilter);
            this.m_GroupBoxPourPointsData.Controls.Add(this.m_buttonGetFilter);
            this.m_GroupBoxPourPointsData.Controls.Add(this.m_ComboBoxPourPointsDataset);
            this.m_GroupBoxPourPointsData.Controls.Add(this.m_ComboBoxPourPointsDatasource);
            this.m_GroupBoxPourPointsData.Controls.Add(this.m_LabelPourPointsDatasource);
            this.m_GroupBoxPourPointsData.Controls.Add(this.m_labelFilter);
            this.m_GroupBoxPourPointsData.Controls.Add(this.m_LabelPourPointsDataset);
            this.m_GroupBoxPourPointsData.Location = new System.Drawing.Point(12, 84);
            this.m_GroupBoxPourPointsData.Name = "m_GroupBoxPourPointsData";
            this.m_GroupBoxPourPointsData.Size = new System.Drawing.Size(256, 107);
            this.m_GroupBoxPourPointsData.TabIndex = 1;
            this.m_GroupBoxPourPointsData.TabStop = false;
            this.m_GroupBoxPourPointsData.Text = "PourPointsData";
            // 
            // m_textBoxFilter
            // 
            this.m_textBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxFilter.ComboboxDatasource = null;
            this.m_textBoxFilter.Datasoruce = null;
            this.m_textBoxFilter.Location = new System.Drawing.Point(100, 73);
            this.m_textBoxFilter.Name = "m_textBoxFilter";
            this.m_textBoxFilter.Size = new System.Drawing.Size(107, 21);
            this.m_textBoxFilter.TabIndex = 5;
            this.m_textBoxFilter.TextChanged += new System.EventHandler(this.m_TextBoxResultDataset_TextChanged);
            // 
            // m_buttonGetFilter
            // 
            this.m_buttonGetFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonGetFilter.Location = new System.Drawing.Point(213, 72);
            this.m_buttonGetFilter.Name = "m_buttonGetFilter";
            this.m_buttonGetFilter.Size = new System.Drawing.Size(37, 23);
            this.m_buttonGetFilter.TabIndex = 6;
            this.m_buttonGetFilter.Text = "...";
            this.m_buttonGetFilter.UseVisualStyleBackColor = true;
            this.m_buttonGetFilter.Click += new System.EventHandler(this.m_buttonGetFilter_Click);
            // 
            // m_ComboBoxPourPointsDataset
            // 
            this.m_ComboBoxPourPointsDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxPourPointsDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxPourPointsDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxPourPointsDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxPourPointsDataset.FormattingEnabled = true;
            this.m_ComboBoxPourPointsDataset.IsFirstItemEmpty = false;
            this.m_ComboBoxPourPointsDataset.Location = new System.Drawing.Point(100, 44);
            this.m_ComboBoxPourPointsDataset.Name = "m_ComboBoxPourPointsDataset";
            this.m_ComboBoxPourPointsDataset.Size = new System.Drawing.Size(150, 22);
            this.m_ComboBoxPourPointsDataset.TabIndex = 3;
            this.m_ComboBoxPourPointsDataset.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxPourPointsDataset_SelectedIndexChanged);
            // 
            // m_ComboBoxPourPointsDatasource
            // 
            this.m_ComboBoxPourPointsDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxPourPointsDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxPourPointsDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxPourPointsDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxPourPointsDatasource.FormattingEnabled = true;
            this.m_ComboBoxPourPointsDatasource.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxPourPointsDatasource.Name = "m_ComboBoxPourPointsDatasource";
            this.m_ComboBoxPourPointsDatasource.Size = new System.Drawing.Size(150, 22);
            this.m_ComboBoxPourPointsDatasource.TabIndex = 1;
            this.m_ComboBoxPourPointsDatasource.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxPourPointsDatasource_SelectedIndexChanged);
            // 
            // m_LabelPourPointsDatasource
            // 
            this.m_LabelPourPointsDatasource.AutoSize = true;
            this.m_LabelPourPointsDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelPourPointsDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_LabelPourPointsDatasource.Name = "m_LabelPourPointsDatasource";
            this.m_LabelPourPointsDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelPourPointsDatasource.TabIndex = 0;
            this.m_LabelPourPointsDatasource.Text = "Datasource:";
            // 
            // m_labelFilter
            // 
            this.m_labelFilter.AutoSize = true;
            this.m_labelFilter.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFilter.Location = new System.Drawing.Point(6, 77);
            this.m_labelFilter.Name = "m_labelFilter";
            this.m_labelFilter.Size = new System.Drawing.Size(47, 12);
            this.m_labelFilter.TabIndex = 4;
            this.m_labelFilter.Text = "Filter:";
            // 
            // m_LabelPourPointsDataset
            // 
            this.m_LabelPourPointsDataset.AutoSize = true;
            this.m_LabelPourPointsDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelPourPointsDataset.Location = new System.Drawing.Point(6, 49);
            this.m_LabelPourPointsDataset.Name = "m_LabelPourPointsDataset";
            this.m_LabelPourPointsDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelPourPointsDataset.TabIndex = 2;
            this.m_LabelPourPointsDataset.Text = "Dataset:";
            // 
            // m_ComboBoxSourceDataset
            // 
            this.m_ComboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSourceDataset.FormattingEnabled = true;
            this.m_ComboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_ComboBoxSourceDataset.Location = new System.Drawing.Point(100, 44);
            this.m_ComboBoxSourceDataset.Name = "m_ComboBoxSourceDataset";
            this.m_ComboBoxSourceDataset.Size = new System.Drawing.Size(150, 22);
            this.m_ComboBoxSourceDataset.TabIndex = 3;
            this.m_ComboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSourceDataset_SelectedIndexChanged);
            // 
            // m_GroupBoxResultData
            // 
            this.m_GroupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_GroupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxResultData.Controls.Add(this.m_TextBoxResultDataset);
            this.m_GroupBoxResultData.Controls.Add(this.m_ComboBoxResultDatasouce);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelResultDatasource);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelResultDataset);
            this.m_GroupBoxResultData.Location = new System.Drawing.Point(12, 197);
            this.m_GroupBoxResultData.Name = "m_GroupBoxResultData";
            this.m_GroupBoxResultData.Size = new System.Drawing.Size(256, 75);
            this.m_GroupBoxResultData.TabIndex = 2;
            this.m_GroupBoxResultData.TabStop = false;
            this.m_GroupBoxResultData.Text = "ResultData";
            // 
            // m_TextBoxResultDataset
            // 
            this.m_TextBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBoxResultDataset.ComboboxDatasource = null;
            this.m_TextBoxResultDataset.Datasoruce = null;
            this.m_TextBoxResultDataset.Location = new System.Drawing.Point(100, 44);
            this.m_TextBoxResultDataset.Name = "m_TextBoxResultDataset";
            this.m_TextBoxResultDataset.Size = new System.Drawing.Size(150, 21);
            this.m_TextBoxResultDataset.TabIndex = 3;
            this.m_TextBoxResultDataset.TextChanged += new System.EventHandler(this.m_TextBoxResultDataset_TextChanged);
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
            this.m_ComboBoxResultDatasouce.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxResultDatasouce.Name = "m_ComboBoxResultDatasouce";
            this.m_ComboBoxResultDatasouce.Size = new System.Drawing.Size(150, 22);
            this.m_ComboBoxResultDatasouce.TabIndex = 1;
            this.m_ComboBoxResultDatasouce.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxResultDatasouce_SelectedIndexChanged);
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
            this.m_LabelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelResultDataset.TabIndex = 2;
            this.m_LabelResultDataset.Text = "Dataset:";
            // 
            // m_GroupBoxDirectData
            // 
            this.m_GroupBoxDirectData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_GroupBoxDirectData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxDirectData.Controls.Add(this.m_ComboBoxSourceDataset);
            this.m_GroupBoxDirectData.Controls.Add(this.m_ComboBoxSourceDatasouce);
            this.m_GroupBoxDirectData.Controls.Add(this.m_LabelSrcDataset);
            this.m_GroupBoxDirectData.Controls.Add(this.m_LabelSrcDatasource);
            this.m_GroupBoxDirectData.Location = new System.Drawing.Point(12, 3);
            this.m_GroupBoxDirectData.Name = "m_GroupBoxDirectData";
            this.m_GroupBoxDirectData.Size = new System.Drawing.Size(256, 75);
            this.m_GroupBoxDirectData.TabIndex = 0;
            this.m_GroupBoxDirectData.TabStop = false;
            this.m_GroupBoxDirectData.Text = "DirectData";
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
            this.m_ComboBoxSourceDatasouce.Size = new System.Drawing.Size(150, 22);
            this.m_ComboBoxSourceDatasouce.TabIndex = 0;
            this.m_ComboBoxSourceDatasouce.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSourceDatasouce_SelectedIndexChanged);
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
            // ControlProcessWatershed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_GroupBoxPourPointsData);
            this.Controls.Add(this.m_GroupBoxResultData);
            this.Controls.Add(this.m_GroupBoxDirectData);
            this.Name = "ControlProcessWatershed";
            this.Size = new System.Drawing.Size(279, 284);
            this.Load += new System.EventHandler(this.NodeWatershed_Load);
            this.m_GroupBoxPourPointsData.ResumeLayout(false);
            this.m_GroupBoxPourPointsData.PerformLayout();
            this.m_GroupBoxResultData.ResumeLayout(false);
            this.m_GroupBoxResultData.PerformLayout();
            this.m_GroupBoxDirectData.ResumeLayout(false);
            this.m_GroupBoxDirectData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxPourPointsData;
        private SuperMap.Desktop.UI.ComboBoxDataset m_ComboBoxPourPointsDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_ComboBoxPourPointsDatasource;
        private SuperMap.Desktop.UI.UILabel m_LabelPourPointsDatasource;
        private SuperMap.Desktop.UI.UILabel m_LabelPourPointsDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_ComboBoxSourceDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxResultData;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_TextBoxResultDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_ComboBoxResultDatasouce;
        private SuperMap.Desktop.UI.UILabel m_LabelResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_LabelResultDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxDirectData;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_ComboBoxSourceDatasouce;
        private SuperMap.Desktop.UI.UILabel m_LabelSrcDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelSrcDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonGetFilter;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxFilter;
        private SuperMap.Desktop.UI.UILabel m_labelFilter;

    }
}
