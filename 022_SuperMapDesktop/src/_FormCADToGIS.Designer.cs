using SuperMap.Desktop.UI;
namespace SuperMap.Desktop
{
    partial class _FormCADToGIS
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UILabel m_labelSrcDatasource;
        private UILabel m_labelSrcDataset;
        private UILabel m_labelDesDatasource;
        private ComboBoxDatasource m_comboBoxSrcDatasource;
        private ComboBoxDataset m_comboBoxSrcDataset;
        private ComboBoxDatasource m_comboBoxDesDatasource;
        private UICheckBox m_checkBoxPointDataset;
        private UICheckBox m_checkBoxLineDataset;
        private UICheckBox m_checkBoxRegionDataset;
        private UICheckBox m_checkBoxTextDataset;
        private UITextBox m_textBoxPointDataset;
        private UITextBox m_textBoxLineDataset;
        private UITextBox m_textBoxRegionDataset;
        private UITextBox m_textBoxTextDataset;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UIGroupBox m_groupBoxRootData;
        private UIGroupBox m_groupBoxDesData;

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
            this.m_labelSrcDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSrcDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDesDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSrcDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_comboBoxSrcDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDesDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_checkBoxPointDataset = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxLineDataset = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxRegionDataset = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxTextDataset = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxPointDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxLineDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxRegionDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxTextDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxRootData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxDesData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxRootData.SuspendLayout();
            this.m_groupBoxDesData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelSrcDatasource
            // 
            this.m_labelSrcDatasource.AutoSize = true;
            this.m_labelSrcDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSrcDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelSrcDatasource.Name = "m_labelSrcDatasource";
            this.m_labelSrcDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSrcDatasource.TabIndex = 2;
            this.m_labelSrcDatasource.Text = "Datasource:";
            // 
            // m_labelSrcDataset
            // 
            this.m_labelSrcDataset.AutoSize = true;
            this.m_labelSrcDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSrcDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelSrcDataset.Name = "m_labelSrcDataset";
            this.m_labelSrcDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSrcDataset.TabIndex = 4;
            this.m_labelSrcDataset.Text = "Dataset:";
            // 
            // m_labelDesDatasource
            // 
            this.m_labelDesDatasource.AutoSize = true;
            this.m_labelDesDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDesDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelDesDatasource.Name = "m_labelDesDatasource";
            this.m_labelDesDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDesDatasource.TabIndex = 8;
            this.m_labelDesDatasource.Text = "Datasource:";
            // 
            // m_comboBoxSrcDatasource
            // 
            this.m_comboBoxSrcDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSrcDatasource.AutoDropDownHeight = false;
            this.m_comboBoxSrcDatasource.AutoDropDownWidth = false;
            this.m_comboBoxSrcDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSrcDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSrcDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSrcDatasource.FormattingEnabled = true;
            this.m_comboBoxSrcDatasource.Information = "";
            this.m_comboBoxSrcDatasource.Location = new System.Drawing.Point(135, 20);
            this.m_comboBoxSrcDatasource.Name = "m_comboBoxSrcDatasource";
            this.m_comboBoxSrcDatasource.Size = new System.Drawing.Size(155, 22);
            this.m_comboBoxSrcDatasource.TabIndex = 3;
            this.m_comboBoxSrcDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSrcDatasource_SelectedIndexChanged);
            // 
            // m_comboBoxSrcDataset
            // 
            this.m_comboBoxSrcDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSrcDataset.AutoDropDownWidth = false;
            this.m_comboBoxSrcDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSrcDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSrcDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSrcDataset.FormattingEnabled = true;
            this.m_comboBoxSrcDataset.Information = "";
            this.m_comboBoxSrcDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSrcDataset.Location = new System.Drawing.Point(135, 48);
            this.m_comboBoxSrcDataset.Name = "m_comboBoxSrcDataset";
            this.m_comboBoxSrcDataset.Size = new System.Drawing.Size(155, 22);
            this.m_comboBoxSrcDataset.TabIndex = 5;
            this.m_comboBoxSrcDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSrcDataset_SelectedIndexChanged);
            // 
            // m_comboBoxDesDatasource
            // 
            this.m_comboBoxDesDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDesDatasource.AutoDropDownHeight = false;
            this.m_comboBoxDesDatasource.AutoDropDownWidth = false;
            this.m_comboBoxDesDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDesDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDesDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDesDatasource.FormattingEnabled = true;
            this.m_comboBoxDesDatasource.IncludeReadOnly = false;
            this.m_comboBoxDesDatasource.Information = "";
            this.m_comboBoxDesDatasource.Location = new System.Drawing.Point(135, 20);
            this.m_comboBoxDesDatasource.Name = "m_comboBoxDesDatasource";
            this.m_comboBoxDesDatasource.Size = new System.Drawing.Size(155, 22);
            this.m_comboBoxDesDatasource.TabIndex = 9;
            this.m_comboBoxDesDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDesDatasource_SelectedIndexChanged);
            // 
            // m_checkBoxPointDataset
            // 
            this.m_checkBoxPointDataset.AutoSize = true;
            this.m_checkBoxPointDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxPointDataset.Checked = true;
            this.m_checkBoxPointDataset.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxPointDataset.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxPointDataset.InformationText = "";
            this.m_checkBoxPointDataset.Location = new System.Drawing.Point(6, 53);
            this.m_checkBoxPointDataset.Name = "m_checkBoxPointDataset";
            this.m_checkBoxPointDataset.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxPointDataset.TabIndex = 10;
            this.m_checkBoxPointDataset.Text = "PointDataset:";
            this.m_checkBoxPointDataset.UseVisualStyleBackColor = true;
            this.m_checkBoxPointDataset.CheckedChanged += new System.EventHandler(this.m_checkBoxPointDataset_CheckedChanged);
            // 
            // m_checkBoxLineDataset
            // 
            this.m_checkBoxLineDataset.AutoSize = true;
            this.m_checkBoxLineDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLineDataset.Checked = true;
            this.m_checkBoxLineDataset.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxLineDataset.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxLineDataset.InformationText = "";
            this.m_checkBoxLineDataset.Location = new System.Drawing.Point(6, 80);
            this.m_checkBoxLineDataset.Name = "m_checkBoxLineDataset";
            this.m_checkBoxLineDataset.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxLineDataset.TabIndex = 12;
            this.m_checkBoxLineDataset.Text = "LineDataset:";
            this.m_checkBoxLineDataset.UseVisualStyleBackColor = true;
            this.m_checkBoxLineDataset.CheckedChanged += new System.EventHandler(this.m_checkBoxLineDataset_CheckedChanged);
            // 
            // m_checkBoxRegionDataset
            // 
            this.m_checkBoxRegionDataset.AutoSize = true;
            this.m_checkBoxRegionDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRegionDataset.Checked = true;
            this.m_checkBoxRegionDataset.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxRegionDataset.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxRegionDataset.InformationText = "";
            this.m_checkBoxRegionDataset.Location = new System.Drawing.Point(6, 104);
            this.m_checkBoxRegionDataset.Name = "m_checkBoxRegionDataset";
            this.m_checkBoxRegionDataset.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxRegionDataset.TabIndex = 14;
            this.m_checkBoxRegionDataset.Text = "RegionDataset:";
            this.m_checkBoxRegionDataset.UseVisualStyleBackColor = true;
            this.m_checkBoxRegionDataset.CheckedChanged += new System.EventHandler(this.m_checkBoxRegionDataset_CheckedChanged);
            // 
            // m_checkBoxTextDataset
            // 
            this.m_checkBoxTextDataset.AutoSize = true;
            this.m_checkBoxTextDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTextDataset.Checked = true;
            this.m_checkBoxTextDataset.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxTextDataset.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxTextDataset.InformationText = "";
            this.m_checkBoxTextDataset.Location = new System.Drawing.Point(6, 131);
            this.m_checkBoxTextDataset.Name = "m_checkBoxTextDataset";
            this.m_checkBoxTextDataset.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxTextDataset.TabIndex = 16;
            this.m_checkBoxTextDataset.Text = "TextDataset:";
            this.m_checkBoxTextDataset.UseVisualStyleBackColor = true;
            this.m_checkBoxTextDataset.CheckedChanged += new System.EventHandler(this.m_checkBoxTextDataset_CheckedChanged);
            // 
            // m_textBoxPointDataset
            // 
            this.m_textBoxPointDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPointDataset.Location = new System.Drawing.Point(135, 48);
            this.m_textBoxPointDataset.Name = "m_textBoxPointDataset";
            this.m_textBoxPointDataset.Size = new System.Drawing.Size(155, 21);
            this.m_textBoxPointDataset.TabIndex = 11;
            this.m_textBoxPointDataset.TextChanged += new System.EventHandler(this.m_textBoxPointDataset_TextChanged);
            // 
            // m_textBoxLineDataset
            // 
            this.m_textBoxLineDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLineDataset.Location = new System.Drawing.Point(135, 75);
            this.m_textBoxLineDataset.Name = "m_textBoxLineDataset";
            this.m_textBoxLineDataset.Size = new System.Drawing.Size(155, 21);
            this.m_textBoxLineDataset.TabIndex = 13;
            this.m_textBoxLineDataset.TextChanged += new System.EventHandler(this.m_textBoxLineDataset_TextChanged);
            // 
            // m_textBoxRegionDataset
            // 
            this.m_textBoxRegionDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRegionDataset.Location = new System.Drawing.Point(135, 102);
            this.m_textBoxRegionDataset.Name = "m_textBoxRegionDataset";
            this.m_textBoxRegionDataset.Size = new System.Drawing.Size(155, 21);
            this.m_textBoxRegionDataset.TabIndex = 15;
            this.m_textBoxRegionDataset.TextChanged += new System.EventHandler(this.m_textBoxRegionDataset_TextChanged);
            // 
            // m_textBoxTextDataset
            // 
            this.m_textBoxTextDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTextDataset.Location = new System.Drawing.Point(135, 129);
            this.m_textBoxTextDataset.Name = "m_textBoxTextDataset";
            this.m_textBoxTextDataset.Size = new System.Drawing.Size(155, 21);
            this.m_textBoxTextDataset.TabIndex = 17;
            this.m_textBoxTextDataset.TextChanged += new System.EventHandler(this.m_textBoxTextDataset_TextChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(152, 257);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 19;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(233, 257);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 20;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_groupBoxRootData
            // 
            this.m_groupBoxRootData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxRootData.Controls.Add(this.m_comboBoxSrcDatasource);
            this.m_groupBoxRootData.Controls.Add(this.m_labelSrcDatasource);
            this.m_groupBoxRootData.Controls.Add(this.m_comboBoxSrcDataset);
            this.m_groupBoxRootData.Controls.Add(this.m_labelSrcDataset);
            this.m_groupBoxRootData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxRootData.Name = "m_groupBoxRootData";
            this.m_groupBoxRootData.Size = new System.Drawing.Size(296, 75);
            this.m_groupBoxRootData.TabIndex = 21;
            this.m_groupBoxRootData.TabStop = false;
            this.m_groupBoxRootData.Text = "RootData";
            // 
            // m_groupBoxDesData
            // 
            this.m_groupBoxDesData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxDesData.Controls.Add(this.m_comboBoxDesDatasource);
            this.m_groupBoxDesData.Controls.Add(this.m_labelDesDatasource);
            this.m_groupBoxDesData.Controls.Add(this.m_textBoxPointDataset);
            this.m_groupBoxDesData.Controls.Add(this.m_checkBoxPointDataset);
            this.m_groupBoxDesData.Controls.Add(this.m_textBoxLineDataset);
            this.m_groupBoxDesData.Controls.Add(this.m_textBoxRegionDataset);
            this.m_groupBoxDesData.Controls.Add(this.m_checkBoxTextDataset);
            this.m_groupBoxDesData.Controls.Add(this.m_textBoxTextDataset);
            this.m_groupBoxDesData.Controls.Add(this.m_checkBoxRegionDataset);
            this.m_groupBoxDesData.Controls.Add(this.m_checkBoxLineDataset);
            this.m_groupBoxDesData.Location = new System.Drawing.Point(12, 93);
            this.m_groupBoxDesData.Name = "m_groupBoxDesData";
            this.m_groupBoxDesData.Size = new System.Drawing.Size(296, 156);
            this.m_groupBoxDesData.TabIndex = 21;
            this.m_groupBoxDesData.TabStop = false;
            this.m_groupBoxDesData.Text = "DesData";
            // 
            // _FormCADToGIS
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(320, 292);
            this.Controls.Add(this.m_groupBoxDesData);
            this.Controls.Add(this.m_groupBoxRootData);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCADToGIS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CADToGIS";
            this.Load += new System.EventHandler(this._FormCADToGIS_Load);
            this.m_groupBoxRootData.ResumeLayout(false);
            this.m_groupBoxRootData.PerformLayout();
            this.m_groupBoxDesData.ResumeLayout(false);
            this.m_groupBoxDesData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
