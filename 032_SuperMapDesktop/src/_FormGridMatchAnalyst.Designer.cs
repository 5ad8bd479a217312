namespace SuperMap.Desktop
{
    partial class _FormGridMatchAnalyst
    {
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;  
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDEMDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDEMDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDEMDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDEMDataset;
        private SuperMap.Desktop.UI.UILabel m_labelVectorDatasource;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxVectorDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxVectorDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelVectorDataset;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxAltiFieldName;
        private SuperMap.Desktop.UI.UILabel m_labelAltiFieldName;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxEXP;
        private SuperMap.Desktop.UI.UILabel m_labelEXP;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRadius;
        private SuperMap.Desktop.UI.UILabel m_labelRadius;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTargetData;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDataset;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDatasource;
        private SuperMap.Desktop.UI.UITextBox m_textBoxTargetDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTargetDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSetting;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelAltiFieldName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDEMDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxAltiFieldName = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxDEMDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelVectorDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelVectorDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxVectorDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDEMDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_comboBoxVectorDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDEMDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxEXP = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelEXP = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxRadius = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelRadius = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTargetData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelTargetDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTargetDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxTargetData.SuspendLayout();
            this.m_groupBoxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_labelAltiFieldName);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDEMDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxAltiFieldName);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDEMDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelVectorDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelVectorDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxVectorDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDEMDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxVectorDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDEMDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 13);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(254, 165);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_labelAltiFieldName
            // 
            this.m_labelAltiFieldName.AutoSize = true;
            this.m_labelAltiFieldName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAltiFieldName.Location = new System.Drawing.Point(6, 140);
            this.m_labelAltiFieldName.Name = "m_labelAltiFieldName";
            this.m_labelAltiFieldName.Size = new System.Drawing.Size(89, 12);
            this.m_labelAltiFieldName.TabIndex = 8;
            this.m_labelAltiFieldName.Text = "AltiFieldName:";
            // 
            // m_labelDEMDataset
            // 
            this.m_labelDEMDataset.AutoSize = true;
            this.m_labelDEMDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDEMDataset.Location = new System.Drawing.Point(6, 52);
            this.m_labelDEMDataset.Name = "m_labelDEMDataset";
            this.m_labelDEMDataset.Size = new System.Drawing.Size(71, 12);
            this.m_labelDEMDataset.TabIndex = 3;
            this.m_labelDEMDataset.Text = "DEMDataset:";
            // 
            // m_comboBoxAltiFieldName
            // 
            this.m_comboBoxAltiFieldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxAltiFieldName.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxAltiFieldName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAltiFieldName.FormattingEnabled = true;
            this.m_comboBoxAltiFieldName.Location = new System.Drawing.Point(113, 137);
            this.m_comboBoxAltiFieldName.Name = "m_comboBoxAltiFieldName";
            this.m_comboBoxAltiFieldName.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxAltiFieldName.TabIndex = 5;
            this.m_comboBoxAltiFieldName.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAltiFieldName_SelectedIndexChanged);
            // 
            // m_comboBoxDEMDataset
            // 
            this.m_comboBoxDEMDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDEMDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDEMDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDEMDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDEMDataset.FormattingEnabled = true;
            this.m_comboBoxDEMDataset.IsFirstItemEmpty = false;
            this.m_comboBoxDEMDataset.Location = new System.Drawing.Point(113, 49);
            this.m_comboBoxDEMDataset.Name = "m_comboBoxDEMDataset";
            this.m_comboBoxDEMDataset.SelectedDataset = null;
            this.m_comboBoxDEMDataset.Size = new System.Drawing.Size(135, 22);
            this.m_comboBoxDEMDataset.TabIndex = 2;
            this.m_comboBoxDEMDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDEMDataset_SelectedIndexChanged);
            // 
            // m_labelVectorDataset
            // 
            this.m_labelVectorDataset.AutoSize = true;
            this.m_labelVectorDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVectorDataset.Location = new System.Drawing.Point(6, 112);
            this.m_labelVectorDataset.Name = "m_labelVectorDataset";
            this.m_labelVectorDataset.Size = new System.Drawing.Size(89, 12);
            this.m_labelVectorDataset.TabIndex = 7;
            this.m_labelVectorDataset.Text = "VectorDataset:";
            // 
            // m_labelVectorDatasource
            // 
            this.m_labelVectorDatasource.AutoSize = true;
            this.m_labelVectorDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVectorDatasource.Location = new System.Drawing.Point(6, 83);
            this.m_labelVectorDatasource.Name = "m_labelVectorDatasource";
            this.m_labelVectorDatasource.Size = new System.Drawing.Size(107, 12);
            this.m_labelVectorDatasource.TabIndex = 6;
            this.m_labelVectorDatasource.Text = "VectorDatasource:";
            // 
            // m_comboBoxVectorDataset
            // 
            this.m_comboBoxVectorDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxVectorDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxVectorDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxVectorDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxVectorDataset.FormattingEnabled = true;
            this.m_comboBoxVectorDataset.IsFirstItemEmpty = false;
            this.m_comboBoxVectorDataset.Location = new System.Drawing.Point(113, 109);
            this.m_comboBoxVectorDataset.Name = "m_comboBoxVectorDataset";
            this.m_comboBoxVectorDataset.SelectedDataset = null;
            this.m_comboBoxVectorDataset.Size = new System.Drawing.Size(135, 22);
            this.m_comboBoxVectorDataset.TabIndex = 4;
            this.m_comboBoxVectorDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxVectorDataset_SelectedIndexChanged);
            // 
            // m_comboBoxDEMDatasource
            // 
            this.m_comboBoxDEMDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDEMDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDEMDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDEMDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDEMDatasource.FormattingEnabled = true;
            this.m_comboBoxDEMDatasource.Location = new System.Drawing.Point(113, 20);
            this.m_comboBoxDEMDatasource.Name = "m_comboBoxDEMDatasource";
            this.m_comboBoxDEMDatasource.Size = new System.Drawing.Size(135, 22);
            this.m_comboBoxDEMDatasource.TabIndex = 1;
            this.m_comboBoxDEMDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDEMDatasource_SelectedIndexChanged);
            // 
            // m_comboBoxVectorDatasource
            // 
            this.m_comboBoxVectorDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxVectorDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxVectorDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxVectorDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxVectorDatasource.FormattingEnabled = true;
            this.m_comboBoxVectorDatasource.Location = new System.Drawing.Point(113, 80);
            this.m_comboBoxVectorDatasource.Name = "m_comboBoxVectorDatasource";
            this.m_comboBoxVectorDatasource.Size = new System.Drawing.Size(135, 22);
            this.m_comboBoxVectorDatasource.TabIndex = 3;
            this.m_comboBoxVectorDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxVectorDatasource_SelectedIndexChanged);
            // 
            // m_labelDEMDatasource
            // 
            this.m_labelDEMDatasource.AutoSize = true;
            this.m_labelDEMDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDEMDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelDEMDatasource.Name = "m_labelDEMDatasource";
            this.m_labelDEMDatasource.Size = new System.Drawing.Size(89, 12);
            this.m_labelDEMDatasource.TabIndex = 0;
            this.m_labelDEMDatasource.Text = "DEMDatasource:";
            // 
            // m_textBoxEXP
            // 
            this.m_textBoxEXP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxEXP.DecimalDigits = 22;
            this.m_textBoxEXP.Value = 2D;
            this.m_textBoxEXP.Value = 2D;
            this.m_textBoxEXP.Location = new System.Drawing.Point(112, 47);
            this.m_textBoxEXP.MinValue = 0D;
            this.m_textBoxEXP.Name = "m_textBoxEXP";
            this.m_textBoxEXP.RangeType = RangeType.Positive;
            this.m_textBoxEXP.Size = new System.Drawing.Size(136, 21);
            this.m_textBoxEXP.TabIndex = 2;
            this.m_textBoxEXP.Text = "";
            this.m_textBoxEXP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxEXP.TextChanged += new System.EventHandler(this.m_textBoxEXP_TextChanged);
            // 
            // m_labelEXP
            // 
            this.m_labelEXP.AutoSize = true;
            this.m_labelEXP.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEXP.Location = new System.Drawing.Point(6, 50);
            this.m_labelEXP.Name = "m_labelEXP";
            this.m_labelEXP.Size = new System.Drawing.Size(29, 12);
            this.m_labelEXP.TabIndex = 12;
            this.m_labelEXP.Text = "EXP:";
            // 
            // m_textBoxRadius
            // 
            this.m_textBoxRadius.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRadius.DecimalDigits = 22;
            this.m_textBoxRadius.Value = 0D;
            this.m_textBoxRadius.Value = 0D;
            this.m_textBoxRadius.Location = new System.Drawing.Point(112, 20);
            this.m_textBoxRadius.MinValue = 0D;
            this.m_textBoxRadius.Name = "m_textBoxRadius";
            this.m_textBoxRadius.RangeType = RangeType.Positive;
            this.m_textBoxRadius.Size = new System.Drawing.Size(136, 21);
            this.m_textBoxRadius.TabIndex = 1;
            this.m_textBoxRadius.Text = "";
            this.m_textBoxRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRadius.TextChanged += new System.EventHandler(this.m_textBoxRadius_TextChanged);
            // 
            // m_labelRadius
            // 
            this.m_labelRadius.AutoSize = true;
            this.m_labelRadius.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRadius.Location = new System.Drawing.Point(6, 23);
            this.m_labelRadius.Name = "m_labelRadius";
            this.m_labelRadius.Size = new System.Drawing.Size(47, 12);
            this.m_labelRadius.TabIndex = 10;
            this.m_labelRadius.Text = "Radius:";
            // 
            // m_groupBoxTargetData
            // 
            this.m_groupBoxTargetData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDataset);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasource);
            this.m_groupBoxTargetData.Controls.Add(this.m_textBoxTargetDataset);
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_groupBoxTargetData.Location = new System.Drawing.Point(272, 99);
            this.m_groupBoxTargetData.Name = "m_groupBoxTargetData";
            this.m_groupBoxTargetData.Size = new System.Drawing.Size(254, 79);
            this.m_groupBoxTargetData.TabIndex = 2;
            this.m_groupBoxTargetData.TabStop = false;
            this.m_groupBoxTargetData.Text = "TargetData";
            // 
            // m_labelTargetDataset
            // 
            this.m_labelTargetDataset.AutoSize = true;
            this.m_labelTargetDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDataset.Location = new System.Drawing.Point(5, 50);
            this.m_labelTargetDataset.Name = "m_labelTargetDataset";
            this.m_labelTargetDataset.Size = new System.Drawing.Size(89, 12);
            this.m_labelTargetDataset.TabIndex = 3;
            this.m_labelTargetDataset.Text = "TargetDataset:";
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(5, 23);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(107, 12);
            this.m_labelTargetDatasource.TabIndex = 2;
            this.m_labelTargetDatasource.Text = "TargetDatasource:";
            // 
            // m_textBoxTargetDataset
            // 
            this.m_textBoxTargetDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTargetDataset.Location = new System.Drawing.Point(112, 47);
            this.m_textBoxTargetDataset.Name = "m_textBoxTargetDataset";
            this.m_textBoxTargetDataset.Size = new System.Drawing.Size(136, 21);
            this.m_textBoxTargetDataset.TabIndex = 2;
            this.m_textBoxTargetDataset.TextChanged += new System.EventHandler(this.m_textBoxTargetDataset_TextChanged);
            // 
            // m_comboBoxTargetDatasource
            // 
            this.m_comboBoxTargetDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.IncludeReadOnly = false;
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(112, 20);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.SelectedDatasource = null;
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(136, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 1;
            this.m_comboBoxTargetDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasource_SelectedIndexChanged);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(451, 186);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(370, 186);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_groupBoxSetting
            // 
            this.m_groupBoxSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetting.Controls.Add(this.m_textBoxRadius);
            this.m_groupBoxSetting.Controls.Add(this.m_labelRadius);
            this.m_groupBoxSetting.Controls.Add(this.m_labelEXP);
            this.m_groupBoxSetting.Controls.Add(this.m_textBoxEXP);
            this.m_groupBoxSetting.Location = new System.Drawing.Point(272, 13);
            this.m_groupBoxSetting.Name = "m_groupBoxSetting";
            this.m_groupBoxSetting.Size = new System.Drawing.Size(254, 80);
            this.m_groupBoxSetting.TabIndex = 1;
            this.m_groupBoxSetting.TabStop = false;
            this.m_groupBoxSetting.Text = "Setting";
            // 
            // _FormGridMatchAnalyst
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(539, 219);
            this.Controls.Add(this.m_groupBoxSetting);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxTargetData);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGridMatchAnalyst";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormGridMatchAnalyst";
            this.Load += new System.EventHandler(this._FormGridMatchAnalyst_Load);
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxTargetData.ResumeLayout(false);
            this.m_groupBoxTargetData.PerformLayout();
            this.m_groupBoxSetting.ResumeLayout(false);
            this.m_groupBoxSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
