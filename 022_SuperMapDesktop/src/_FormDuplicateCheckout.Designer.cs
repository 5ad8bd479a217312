namespace SuperMap.Desktop
{
    public partial class _FormDuplicateCheckout
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonCheckout;
        private SuperMap.Desktop.UI.UILabel m_labelTolerance;
        private SuperMap.Desktop.UI.UIButton m_buttonSQL;
        private SuperMap.Desktop.UI.UITextBox m_textBoxFilter;
        private SuperMap.Desktop.UI.UIGroupBox groupBox1;
        private SuperMap.Desktop.UI.UIGroupBox groupBox2;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxExchangeState;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDuplicateType;
        private SuperMap.Desktop.UI.UITextBox m_uiTextBoxDescription;
        private SuperMap.Desktop.UI.UILabel uiLabel4;
        private SuperMap.Desktop.UI.UILabel uiLabel3;
        private SuperMap.Desktop.UI.UILabel uiLabel2;
        private SuperMap.Desktop.UI.UITextBox m_uiTextBoxDuplicateName;
        private SuperMap.Desktop.UI.UILabel uiLabel1;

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCheckout = new SuperMap.Desktop.UI.UIButton();
            this.m_labelTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonSQL = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxFilter = new SuperMap.Desktop.UI.UITextBox();
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.groupBox2 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxExchangeState = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxDuplicateType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_uiTextBoxDescription = new SuperMap.Desktop.UI.UITextBox();
            this.uiLabel2 = new SuperMap.Desktop.UI.UILabel();
            this.uiLabel4 = new SuperMap.Desktop.UI.UILabel();
            this.uiLabel3 = new SuperMap.Desktop.UI.UILabel();
            this.m_uiTextBoxDuplicateName = new SuperMap.Desktop.UI.UITextBox();
            this.uiLabel1 = new SuperMap.Desktop.UI.UILabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(327, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.SelectedDatasource = null;
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(128, 22);
            this.m_comboBoxResultDatasource.TabIndex = 21;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(245, 23);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 20;
            this.m_labelResultDatasource.Text = "目标数据源:";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(91, 20);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.SelectedDatasource = null;
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(128, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 17;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(11, 51);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(59, 12);
            this.m_labelSourceDataset.TabIndex = 18;
            this.m_labelSourceDataset.Text = "源数据集:";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(91, 48);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.SelectedDataset = null;
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(128, 22);
            this.m_comboBoxSourceDataset.TabIndex = 19;
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDataset_SelectedIndexChanged);
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(11, 23);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(59, 12);
            this.m_labelSourceDatasource.TabIndex = 16;
            this.m_labelSourceDatasource.Text = "源数据源:";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(398, 212);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 14;
            this.m_buttonCancel.Text = "取消";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonCheckout
            // 
            this.m_buttonCheckout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCheckout.Location = new System.Drawing.Point(317, 212);
            this.m_buttonCheckout.Name = "m_buttonCheckout";
            this.m_buttonCheckout.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCheckout.TabIndex = 15;
            this.m_buttonCheckout.Text = "检出";
            this.m_buttonCheckout.UseVisualStyleBackColor = true;
            this.m_buttonCheckout.Click += new System.EventHandler(this.m_buttonCheckout_Click);
            // 
            // m_labelTolerance
            // 
            this.m_labelTolerance.AutoSize = true;
            this.m_labelTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTolerance.Location = new System.Drawing.Point(11, 80);
            this.m_labelTolerance.Name = "m_labelTolerance";
            this.m_labelTolerance.Size = new System.Drawing.Size(59, 12);
            this.m_labelTolerance.TabIndex = 26;
            this.m_labelTolerance.Text = "过滤条件:";
            // 
            // m_buttonSQL
            // 
            this.m_buttonSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSQL.Enabled = false;
            this.m_buttonSQL.Location = new System.Drawing.Point(432, 76);
            this.m_buttonSQL.Name = "m_buttonSQL";
            this.m_buttonSQL.Size = new System.Drawing.Size(23, 21);
            this.m_buttonSQL.TabIndex = 30;
            this.m_buttonSQL.Text = "...";
            this.m_buttonSQL.UseVisualStyleBackColor = true;
            this.m_buttonSQL.Click += new System.EventHandler(this.m_buttonSQL_Click);
            // 
            // m_textBoxFilter
            // 
            this.m_textBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxFilter.Enabled = false;
            this.m_textBoxFilter.Location = new System.Drawing.Point(91, 76);
            this.m_textBoxFilter.Name = "m_textBoxFilter";
            this.m_textBoxFilter.Size = new System.Drawing.Size(338, 21);
            this.m_textBoxFilter.TabIndex = 29;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.m_comboBoxSourceDatasource);
            this.groupBox1.Controls.Add(this.m_labelSourceDatasource);
            this.groupBox1.Controls.Add(this.m_textBoxFilter);
            this.groupBox1.Controls.Add(this.m_comboBoxResultDatasource);
            this.groupBox1.Controls.Add(this.m_labelResultDatasource);
            this.groupBox1.Controls.Add(this.m_labelTolerance);
            this.groupBox1.Controls.Add(this.m_uiTextBoxDuplicateName);
            this.groupBox1.Controls.Add(this.uiLabel1);
            this.groupBox1.Controls.Add(this.m_buttonSQL);
            this.groupBox1.Controls.Add(this.m_comboBoxSourceDataset);
            this.groupBox1.Controls.Add(this.m_labelSourceDataset);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(461, 105);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "检出数据";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.m_comboBoxExchangeState);
            this.groupBox2.Controls.Add(this.m_comboBoxDuplicateType);
            this.groupBox2.Controls.Add(this.m_uiTextBoxDescription);
            this.groupBox2.Controls.Add(this.uiLabel2);
            this.groupBox2.Controls.Add(this.uiLabel4);
            this.groupBox2.Controls.Add(this.uiLabel3);
            this.groupBox2.Location = new System.Drawing.Point(12, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(461, 81);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "检出参数";
            // 
            // m_comboBoxExchangeState
            // 
            this.m_comboBoxExchangeState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxExchangeState.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxExchangeState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxExchangeState.FormattingEnabled = true;
            this.m_comboBoxExchangeState.Location = new System.Drawing.Point(91, 55);
            this.m_comboBoxExchangeState.Name = "m_comboBoxExchangeState";
            this.m_comboBoxExchangeState.Size = new System.Drawing.Size(128, 20);
            this.m_comboBoxExchangeState.TabIndex = 24;
            // 
            // m_comboBoxDuplicateType
            // 
            this.m_comboBoxDuplicateType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDuplicateType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDuplicateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDuplicateType.FormattingEnabled = true;
            this.m_comboBoxDuplicateType.Location = new System.Drawing.Point(91, 27);
            this.m_comboBoxDuplicateType.Name = "m_comboBoxDuplicateType";
            this.m_comboBoxDuplicateType.Size = new System.Drawing.Size(128, 20);
            this.m_comboBoxDuplicateType.TabIndex = 24;
            this.m_comboBoxDuplicateType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDuplicateType_SelectedIndexChanged);
            // 
            // m_uiTextBoxDescription
            // 
            this.m_uiTextBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTextBoxDescription.Location = new System.Drawing.Point(243, 36);
            this.m_uiTextBoxDescription.Multiline = true;
            this.m_uiTextBoxDescription.Name = "m_uiTextBoxDescription";
            this.m_uiTextBoxDescription.Size = new System.Drawing.Size(208, 39);
            this.m_uiTextBoxDescription.TabIndex = 23;
            this.m_uiTextBoxDescription.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
            // 
            // uiLabel2
            // 
            this.uiLabel2.AutoSize = true;
            this.uiLabel2.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel2.Location = new System.Drawing.Point(245, 17);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(59, 12);
            this.uiLabel2.TabIndex = 22;
            this.uiLabel2.Text = "详细描述:";
            // 
            // uiLabel4
            // 
            this.uiLabel4.AutoSize = true;
            this.uiLabel4.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel4.Location = new System.Drawing.Point(11, 58);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(59, 12);
            this.uiLabel4.TabIndex = 22;
            this.uiLabel4.Text = "交换状态:";
            // 
            // uiLabel3
            // 
            this.uiLabel3.AutoSize = true;
            this.uiLabel3.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel3.Location = new System.Drawing.Point(11, 30);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(59, 12);
            this.uiLabel3.TabIndex = 22;
            this.uiLabel3.Text = "复本类型:";
            // 
            // m_uiTextBoxDuplicateName
            // 
            this.m_uiTextBoxDuplicateName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTextBoxDuplicateName.Location = new System.Drawing.Point(327, 48);
            this.m_uiTextBoxDuplicateName.Name = "m_uiTextBoxDuplicateName";
            this.m_uiTextBoxDuplicateName.Size = new System.Drawing.Size(128, 21);
            this.m_uiTextBoxDuplicateName.TabIndex = 23;
            this.m_uiTextBoxDuplicateName.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel1.Location = new System.Drawing.Point(247, 51);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(59, 12);
            this.uiLabel1.TabIndex = 22;
            this.uiLabel1.Text = "复本名称:";
            // 
            // _FormDuplicateCheckout
            // 
            this.AcceptButton = this.m_buttonCheckout;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(485, 247);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonCheckout);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormDuplicateCheckout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检出";
            this.Load += new System.EventHandler(this._FormDuplicateCheckout_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
