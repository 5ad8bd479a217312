namespace SuperMap.Desktop
{
    partial class ControlProcessFlowAccumulation
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.m_GroupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_TextBoxResultDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_ComboBoxResultDatasouce = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_ComboBoxWeightDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_ComboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_GroupBoxWeightData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxWeightData = new SuperMap.Desktop.UI.UICheckBox();
            this.m_ComboBoxWeightDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelWeightDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelWeightDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelSrcDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxDirectData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_ComboBoxSourceDatasouce = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_LabelSrcDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxResultData.SuspendLayout();
            this.m_GroupBoxWeightData.SuspendLayout();
            this.m_GroupBoxDirectData.SuspendLayout();
            this.SuspendLayout();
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
            this.m_GroupBoxResultData.Location = new System.Drawing.Point(12, 165);
            this.m_GroupBoxResultData.Name = "m_GroupBoxResultData";
            this.m_GroupBoxResultData.Size = new System.Drawing.Size(321, 75);
            this.m_GroupBoxResultData.TabIndex = 8;
            this.m_GroupBoxResultData.TabStop = false;
            this.m_GroupBoxResultData.Text = "ResultData";
            // 
            // m_TextBoxResultDataset
            // 
            this.m_TextBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBoxResultDataset.ComboboxDatasource = null;
            this.m_TextBoxResultDataset.Datasoruce = null;
            this.m_TextBoxResultDataset.Information = "";
            this.m_TextBoxResultDataset.Location = new System.Drawing.Point(100, 44);
            this.m_TextBoxResultDataset.Name = "m_TextBoxResultDataset";
            this.m_TextBoxResultDataset.Size = new System.Drawing.Size(215, 21);
            this.m_TextBoxResultDataset.TabIndex = 3;
            this.m_TextBoxResultDataset.TextChanged += new System.EventHandler(this.m_TextBoxResultDataset_TextChanged);
            // 
            // m_ComboBoxResultDatasouce
            // 
            this.m_ComboBoxResultDatasouce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxResultDatasouce.BackColor = System.Drawing.SystemColors.Control;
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
            // m_ComboBoxWeightDataset
            // 
            this.m_ComboBoxWeightDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxWeightDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxWeightDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_ComboBoxWeightDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxWeightDataset.FormattingEnabled = true;
            this.m_ComboBoxWeightDataset.Information = "";
            this.m_ComboBoxWeightDataset.IsFirstItemEmpty = false;
            this.m_ComboBoxWeightDataset.Location = new System.Drawing.Point(100, 44);
            this.m_ComboBoxWeightDataset.Name = "m_ComboBoxWeightDataset";
            this.m_ComboBoxWeightDataset.Size = new System.Drawing.Size(215, 22);
            this.m_ComboBoxWeightDataset.TabIndex = 3;
            this.m_ComboBoxWeightDataset.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxWeightDataset_SelectedIndexChanged);
            // 
            // m_ComboBoxSourceDataset
            // 
            this.m_ComboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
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
            // m_GroupBoxWeightData
            // 
            this.m_GroupBoxWeightData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxWeightData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxWeightData.Controls.Add(this.m_checkBoxWeightData);
            this.m_GroupBoxWeightData.Controls.Add(this.m_ComboBoxWeightDataset);
            this.m_GroupBoxWeightData.Controls.Add(this.m_ComboBoxWeightDatasource);
            this.m_GroupBoxWeightData.Controls.Add(this.m_LabelWeightDatasource);
            this.m_GroupBoxWeightData.Controls.Add(this.m_LabelWeightDataset);
            this.m_GroupBoxWeightData.Location = new System.Drawing.Point(12, 84);
            this.m_GroupBoxWeightData.Name = "m_GroupBoxWeightData";
            this.m_GroupBoxWeightData.Size = new System.Drawing.Size(321, 75);
            this.m_GroupBoxWeightData.TabIndex = 7;
            this.m_GroupBoxWeightData.TabStop = false;
            this.m_GroupBoxWeightData.Text = "            ";
            // 
            // m_checkBoxWeightData
            // 
            this.m_checkBoxWeightData.AutoSize = true;
            this.m_checkBoxWeightData.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxWeightData.InformationText = "";
            this.m_checkBoxWeightData.Location = new System.Drawing.Point(8, 0);
            this.m_checkBoxWeightData.Name = "m_checkBoxWeightData";
            this.m_checkBoxWeightData.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxWeightData.TabIndex = 5;
            this.m_checkBoxWeightData.Text = "WeightData";
            this.m_checkBoxWeightData.UseVisualStyleBackColor = false;
            this.m_checkBoxWeightData.CheckedChanged += new System.EventHandler(this.m_checkBoxWeightData_CheckedChanged);
            // 
            // m_ComboBoxWeightDatasource
            // 
            this.m_ComboBoxWeightDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxWeightDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxWeightDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxWeightDatasource.FormattingEnabled = true;
            this.m_ComboBoxWeightDatasource.Location = new System.Drawing.Point(100, 16);
            this.m_ComboBoxWeightDatasource.Name = "m_ComboBoxWeightDatasource";
            this.m_ComboBoxWeightDatasource.Size = new System.Drawing.Size(215, 22);
            this.m_ComboBoxWeightDatasource.TabIndex = 1;
            this.m_ComboBoxWeightDatasource.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxWeightDatasource_SelectedIndexChanged);
            // 
            // m_LabelWeightDatasource
            // 
            this.m_LabelWeightDatasource.AutoSize = true;
            this.m_LabelWeightDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelWeightDatasource.Location = new System.Drawing.Point(6, 21);
            this.m_LabelWeightDatasource.Name = "m_LabelWeightDatasource";
            this.m_LabelWeightDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelWeightDatasource.TabIndex = 0;
            this.m_LabelWeightDatasource.Text = "Datasource:";
            // 
            // m_LabelWeightDataset
            // 
            this.m_LabelWeightDataset.AutoSize = true;
            this.m_LabelWeightDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelWeightDataset.Location = new System.Drawing.Point(6, 49);
            this.m_LabelWeightDataset.Name = "m_LabelWeightDataset";
            this.m_LabelWeightDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelWeightDataset.TabIndex = 2;
            this.m_LabelWeightDataset.Text = "Dataset:";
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
            // m_GroupBoxDirectData
            // 
            this.m_GroupBoxDirectData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxDirectData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxDirectData.Controls.Add(this.m_ComboBoxSourceDataset);
            this.m_GroupBoxDirectData.Controls.Add(this.m_ComboBoxSourceDatasouce);
            this.m_GroupBoxDirectData.Controls.Add(this.m_LabelSrcDataset);
            this.m_GroupBoxDirectData.Controls.Add(this.m_LabelSrcDatasource);
            this.m_GroupBoxDirectData.Location = new System.Drawing.Point(12, 3);
            this.m_GroupBoxDirectData.Name = "m_GroupBoxDirectData";
            this.m_GroupBoxDirectData.Size = new System.Drawing.Size(321, 75);
            this.m_GroupBoxDirectData.TabIndex = 6;
            this.m_GroupBoxDirectData.TabStop = false;
            this.m_GroupBoxDirectData.Text = "DirectData";
            // 
            // m_ComboBoxSourceDatasouce
            // 
            this.m_ComboBoxSourceDatasouce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxSourceDatasouce.BackColor = System.Drawing.SystemColors.Control;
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
            // ControlProcessFlowAccumulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_GroupBoxResultData);
            this.Controls.Add(this.m_GroupBoxWeightData);
            this.Controls.Add(this.m_GroupBoxDirectData);
            this.Name = "ControlProcessFlowAccumulation";
            this.Size = new System.Drawing.Size(345, 246);
            this.Load += new System.EventHandler(this.NodeFlowAccumulation_Load);
            this.m_GroupBoxResultData.ResumeLayout(false);
            this.m_GroupBoxResultData.PerformLayout();
            this.m_GroupBoxWeightData.ResumeLayout(false);
            this.m_GroupBoxWeightData.PerformLayout();
            this.m_GroupBoxDirectData.ResumeLayout(false);
            this.m_GroupBoxDirectData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxResultData;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_TextBoxResultDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_ComboBoxResultDatasouce;
        private SuperMap.Desktop.UI.UILabel m_LabelResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_LabelResultDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_ComboBoxWeightDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_ComboBoxSourceDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxWeightData;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_ComboBoxWeightDatasource;
        private SuperMap.Desktop.UI.UILabel m_LabelWeightDatasource;
        private SuperMap.Desktop.UI.UILabel m_LabelWeightDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelSrcDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxDirectData;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_ComboBoxSourceDatasouce;
        private SuperMap.Desktop.UI.UILabel m_LabelSrcDatasource;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxWeightData;
    }
}
