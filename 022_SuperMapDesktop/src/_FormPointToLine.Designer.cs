namespace SuperMap.Desktop
{
    partial class _FormPointToLine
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
            this.components = new System.ComponentModel.Container();
            this.m_labelsrcDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelsrcDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxsrcDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_comboBoxsrcDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxparam = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxSmooth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelsmoothness = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxfield = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelfield = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxresult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxdesDatasetName = new SuperMap.Desktop.UI.UITextBox();
            this.m_comboBoxdesDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labeldesDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_checkBoxsmooth = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxparam.SuspendLayout();
            this.m_groupBoxresult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelsrcDatasource
            // 
            this.m_labelsrcDatasource.AutoSize = true;
            this.m_labelsrcDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelsrcDatasource.Location = new System.Drawing.Point(6, 19);
            this.m_labelsrcDatasource.Name = "m_labelsrcDatasource";
            this.m_labelsrcDatasource.Size = new System.Drawing.Size(65, 12);
            this.m_labelsrcDatasource.TabIndex = 0;
            this.m_labelsrcDatasource.Text = "Datasource";
            // 
            // m_labelsrcDataset
            // 
            this.m_labelsrcDataset.AutoSize = true;
            this.m_labelsrcDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelsrcDataset.Location = new System.Drawing.Point(6, 47);
            this.m_labelsrcDataset.Name = "m_labelsrcDataset";
            this.m_labelsrcDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelsrcDataset.TabIndex = 1;
            this.m_labelsrcDataset.Text = "Dataset";
            // 
            // m_comboBoxsrcDatasource
            // 
            this.m_comboBoxsrcDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxsrcDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxsrcDatasource.FormattingEnabled = true;
            this.m_comboBoxsrcDatasource.Location = new System.Drawing.Point(77, 16);
            this.m_comboBoxsrcDatasource.Name = "m_comboBoxsrcDatasource";
            this.m_comboBoxsrcDatasource.Size = new System.Drawing.Size(211, 22);
            this.m_comboBoxsrcDatasource.TabIndex = 2;
            this.m_comboBoxsrcDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxsrcDatasource_SelectedIndexChanged);
            // 
            // m_comboBoxsrcDataset
            // 
            this.m_comboBoxsrcDataset.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxsrcDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxsrcDataset.FormattingEnabled = true;
            this.m_comboBoxsrcDataset.Location = new System.Drawing.Point(78, 44);
            this.m_comboBoxsrcDataset.Name = "m_comboBoxsrcDataset";
            this.m_comboBoxsrcDataset.Size = new System.Drawing.Size(211, 22);
            this.m_comboBoxsrcDataset.TabIndex = 3;
            this.m_comboBoxsrcDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxsrcDataset_SelectedIndexChanged);
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_labelsrcDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxsrcDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxsrcDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelsrcDataset);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(13, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(295, 74);
            this.m_groupBoxSourceData.TabIndex = 4;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "srcDatasource";
            // 
            // m_groupBoxparam
            // 
            this.m_groupBoxparam.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxparam.Controls.Add(this.m_checkBoxsmooth);
            this.m_groupBoxparam.Controls.Add(this.m_textBoxSmooth);
            this.m_groupBoxparam.Controls.Add(this.m_labelsmoothness);
            this.m_groupBoxparam.Controls.Add(this.m_comboBoxfield);
            this.m_groupBoxparam.Controls.Add(this.m_labelfield);
            this.m_groupBoxparam.Location = new System.Drawing.Point(13, 92);
            this.m_groupBoxparam.Name = "m_groupBoxparam";
            this.m_groupBoxparam.Size = new System.Drawing.Size(295, 99);
            this.m_groupBoxparam.TabIndex = 5;
            this.m_groupBoxparam.TabStop = false;
            this.m_groupBoxparam.Text = "param";
            // 
            // m_textBoxSmooth
            // 
            this.m_textBoxSmooth.DecimalDigits = 22;
            this.m_textBoxSmooth.Location = new System.Drawing.Point(78, 70);
            this.m_textBoxSmooth.MaxValue = 5D;
            this.m_textBoxSmooth.MinValue = 2D;
            this.m_textBoxSmooth.Name = "m_textBoxSmooth";
            this.m_textBoxSmooth.Size = new System.Drawing.Size(211, 21);
            this.m_textBoxSmooth.TabIndex = 4;
            this.m_textBoxSmooth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSmooth.Value = 0D;
            this.m_textBoxSmooth.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int;
            // 
            // m_labelsmoothness
            // 
            this.m_labelsmoothness.AutoSize = true;
            this.m_labelsmoothness.BackColor = System.Drawing.Color.Transparent;
            this.m_labelsmoothness.Location = new System.Drawing.Point(6, 73);
            this.m_labelsmoothness.Name = "m_labelsmoothness";
            this.m_labelsmoothness.Size = new System.Drawing.Size(65, 12);
            this.m_labelsmoothness.TabIndex = 3;
            this.m_labelsmoothness.Text = "smoothness";
            // 
            // m_comboBoxfield
            // 
            this.m_comboBoxfield.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxfield.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxfield.FormattingEnabled = true;
            this.m_comboBoxfield.Location = new System.Drawing.Point(77, 22);
            this.m_comboBoxfield.Name = "m_comboBoxfield";
            this.m_comboBoxfield.Size = new System.Drawing.Size(211, 20);
            this.m_comboBoxfield.TabIndex = 2;
            this.m_comboBoxfield.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxfield_SelectedIndexChanged);
            // 
            // m_labelfield
            // 
            this.m_labelfield.AutoSize = true;
            this.m_labelfield.BackColor = System.Drawing.Color.Transparent;
            this.m_labelfield.Location = new System.Drawing.Point(6, 25);
            this.m_labelfield.Name = "m_labelfield";
            this.m_labelfield.Size = new System.Drawing.Size(35, 12);
            this.m_labelfield.TabIndex = 0;
            this.m_labelfield.Text = "Field";
            // 
            // m_groupBoxresult
            // 
            this.m_groupBoxresult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxresult.Controls.Add(this.m_textBoxdesDatasetName);
            this.m_groupBoxresult.Controls.Add(this.m_comboBoxdesDatasource);
            this.m_groupBoxresult.Controls.Add(this.m_labelDataset);
            this.m_groupBoxresult.Controls.Add(this.m_labeldesDatasource);
            this.m_groupBoxresult.Location = new System.Drawing.Point(13, 197);
            this.m_groupBoxresult.Name = "m_groupBoxresult";
            this.m_groupBoxresult.Size = new System.Drawing.Size(295, 77);
            this.m_groupBoxresult.TabIndex = 6;
            this.m_groupBoxresult.TabStop = false;
            this.m_groupBoxresult.Text = "result";
            // 
            // m_textBoxdesDatasetName
            // 
            this.m_textBoxdesDatasetName.Location = new System.Drawing.Point(78, 46);
            this.m_textBoxdesDatasetName.Name = "m_textBoxdesDatasetName";
            this.m_textBoxdesDatasetName.Size = new System.Drawing.Size(211, 21);
            this.m_textBoxdesDatasetName.TabIndex = 2;
            this.m_textBoxdesDatasetName.TextChanged += new System.EventHandler(this.m_textBoxdesDatasetName_TextChanged);
            // 
            // m_comboBoxdesDatasource
            // 
            this.m_comboBoxdesDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxdesDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxdesDatasource.FormattingEnabled = true;
            this.m_comboBoxdesDatasource.Location = new System.Drawing.Point(78, 18);
            this.m_comboBoxdesDatasource.Name = "m_comboBoxdesDatasource";
            this.m_comboBoxdesDatasource.Size = new System.Drawing.Size(211, 22);
            this.m_comboBoxdesDatasource.TabIndex = 1;
            this.m_comboBoxdesDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxdesDatasource_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 49);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelDataset.TabIndex = 0;
            this.m_labelDataset.Text = "Dataset";
            // 
            // m_labeldesDatasource
            // 
            this.m_labeldesDatasource.AutoSize = true;
            this.m_labeldesDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labeldesDatasource.Location = new System.Drawing.Point(7, 21);
            this.m_labeldesDatasource.Name = "m_labeldesDatasource";
            this.m_labeldesDatasource.Size = new System.Drawing.Size(65, 12);
            this.m_labeldesDatasource.TabIndex = 0;
            this.m_labeldesDatasource.Text = "Datasource";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(152, 280);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 7;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(233, 280);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.ContainerControl = this;
            // 
            // m_checkBoxsmooth
            // 
            this.m_checkBoxsmooth.AutoSize = true;
            this.m_checkBoxsmooth.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxsmooth.Location = new System.Drawing.Point(8, 48);
            this.m_checkBoxsmooth.Name = "m_checkBoxsmooth";
            this.m_checkBoxsmooth.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxsmooth.TabIndex = 5;
            this.m_checkBoxsmooth.Text = "Ischecksmooth";
            this.m_checkBoxsmooth.UseVisualStyleBackColor = false;
            this.m_checkBoxsmooth.CheckedChanged += new System.EventHandler(this.m_checkBoxsmooth_CheckedChanged);
            // 
            // _FormPointToLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 313);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxresult);
            this.Controls.Add(this.m_groupBoxparam);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormPointToLine";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormPointToLine";
            this.Load += new System.EventHandler(this._FormPointToLine_Load);
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxparam.ResumeLayout(false);
            this.m_groupBoxparam.PerformLayout();
            this.m_groupBoxresult.ResumeLayout(false);
            this.m_groupBoxresult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private SuperMap.Desktop.UI.UILabel m_labelsrcDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelsrcDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxsrcDatasource;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxsrcDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxparam;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxfield;
        private SuperMap.Desktop.UI.UILabel m_labelfield;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxresult;
        private SuperMap.Desktop.UI.UITextBox m_textBoxdesDatasetName;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxdesDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UILabel m_labeldesDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSmooth;
        private SuperMap.Desktop.UI.UILabel m_labelsmoothness;
        private System.Windows.Forms.ErrorProvider m_errorProvider;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxsmooth;

    }
}
