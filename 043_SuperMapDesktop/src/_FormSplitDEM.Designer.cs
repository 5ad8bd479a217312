namespace SuperMap.Desktop
{
    partial class _FormSplitDEM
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
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelResultRight = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxResultRight = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelResultLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxResultLeft = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_checkBoxShowResultLeft = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowResultRight = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxResultData.SuspendLayout();
            this.SuspendLayout();
            //
            // m_groupBoxSourceData
            //
            this.m_groupBoxSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(260, 81);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            //
            // m_labelSourceDataset
            //
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 49);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 3;
            this.m_labelSourceDataset.Text = "Dataset:";
            //
            // m_comboBoxSourceDataset
            //
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.AutoDropDownHeight = false;
            this.m_comboBoxSourceDataset.AutoDropDownWidth = false;
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(106, 46);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(148, 22);
            this.m_comboBoxSourceDataset.TabIndex = 2;
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDataset_SelectedIndexChanged);
            //
            // m_labelSourceDatasource
            //
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 1;
            this.m_labelSourceDatasource.Text = "Datasoruce:";
            //
            // m_comboBoxSourceDatasource
            //
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.AutoDropDownHeight = false;
            this.m_comboBoxSourceDatasource.AutoDropDownWidth = false;
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(106, 20);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(148, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 0;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            //
            // m_groupBoxResultData
            //
            this.m_groupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultRight);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultRight);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultLeft);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultLeft);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 99);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(260, 103);
            this.m_groupBoxResultData.TabIndex = 1;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            //
            // m_labelResultRight
            //
            this.m_labelResultRight.AutoSize = true;
            this.m_labelResultRight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultRight.Location = new System.Drawing.Point(6, 76);
            this.m_labelResultRight.Name = "m_labelResultRight";
            this.m_labelResultRight.Size = new System.Drawing.Size(77, 12);
            this.m_labelResultRight.TabIndex = 5;
            this.m_labelResultRight.Text = "ResultRight:";
            //
            // m_textBoxResultRight
            //
            this.m_textBoxResultRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultRight.ComboboxDatasource = null;
            this.m_textBoxResultRight.Datasoruce = null;
            this.m_textBoxResultRight.Location = new System.Drawing.Point(106, 73);
            this.m_textBoxResultRight.Name = "m_textBoxResultRight";
            this.m_textBoxResultRight.Size = new System.Drawing.Size(148, 21);
            this.m_textBoxResultRight.TabIndex = 4;
            this.m_textBoxResultRight.TextChanged += new System.EventHandler(this.m_textBoxResultRight_TextChanged);
            //
            // m_labelResultLeft
            //
            this.m_labelResultLeft.AutoSize = true;
            this.m_labelResultLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultLeft.Location = new System.Drawing.Point(6, 49);
            this.m_labelResultLeft.Name = "m_labelResultLeft";
            this.m_labelResultLeft.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultLeft.TabIndex = 3;
            this.m_labelResultLeft.Text = "ResultLeft:";
            //
            // m_textBoxResultLeft
            //
            this.m_textBoxResultLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultLeft.ComboboxDatasource = null;
            this.m_textBoxResultLeft.Datasoruce = null;
            this.m_textBoxResultLeft.Location = new System.Drawing.Point(106, 46);
            this.m_textBoxResultLeft.Name = "m_textBoxResultLeft";
            this.m_textBoxResultLeft.Size = new System.Drawing.Size(148, 21);
            this.m_textBoxResultLeft.TabIndex = 2;
            this.m_textBoxResultLeft.TextChanged += new System.EventHandler(this.m_textBoxResultLeft_TextChanged);
            //
            // m_labelResultDatasource
            //
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 1;
            this.m_labelResultDatasource.Text = "Datasource:";
            //
            // m_comboBoxResultDatasource
            //
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.AutoDropDownHeight = false;
            this.m_comboBoxResultDatasource.AutoDropDownWidth = false;
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(106, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(148, 22);
            this.m_comboBoxResultDatasource.TabIndex = 0;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            //
            // m_checkBoxShowResultLeft
            //
            this.m_checkBoxShowResultLeft.AutoSize = true;
            this.m_checkBoxShowResultLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowResultLeft.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.Hide;
            this.m_checkBoxShowResultLeft.InformationText = "";
            this.m_checkBoxShowResultLeft.Location = new System.Drawing.Point(20, 208);
            this.m_checkBoxShowResultLeft.Name = "m_checkBoxShowResultLeft";
            this.m_checkBoxShowResultLeft.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxShowResultLeft.TabIndex = 2;
            this.m_checkBoxShowResultLeft.Text = "ShowResultLeft";
            this.m_checkBoxShowResultLeft.UseVisualStyleBackColor = false;
            this.m_checkBoxShowResultLeft.Visible = false;
            this.m_checkBoxShowResultLeft.CheckedChanged += new System.EventHandler(this.m_checkBoxShowResultLeft_CheckedChanged);
            //
            // m_checkBoxShowResultRight
            //
            this.m_checkBoxShowResultRight.AutoSize = true;
            this.m_checkBoxShowResultRight.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowResultRight.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.Hide;
            this.m_checkBoxShowResultRight.InformationText = "";
            this.m_checkBoxShowResultRight.Location = new System.Drawing.Point(20, 230);
            this.m_checkBoxShowResultRight.Name = "m_checkBoxShowResultRight";
            this.m_checkBoxShowResultRight.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxShowResultRight.TabIndex = 3;
            this.m_checkBoxShowResultRight.Text = "ShowResultRight";
            this.m_checkBoxShowResultRight.UseVisualStyleBackColor = false;
            this.m_checkBoxShowResultRight.Visible = false;
            this.m_checkBoxShowResultRight.CheckedChanged += new System.EventHandler(this.m_checkBoxShowResultRight_CheckedChanged);
            //
            // m_buttonCancel
            //
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(197, 211);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            //
            // m_buttonOK
            //
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(116, 211);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            //
            // _FormSplitDEM
            //
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 246);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_checkBoxShowResultRight);
            this.Controls.Add(this.m_checkBoxShowResultLeft);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSplitDEM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormSplitDEM";
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        private SuperMap.Desktop.UI.UILabel m_labelResultRight;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResultRight;
        private SuperMap.Desktop.UI.UILabel m_labelResultLeft;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResultLeft;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResultLeft;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResultRight;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;

    }
}
