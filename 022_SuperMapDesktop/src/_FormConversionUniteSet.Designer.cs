namespace SuperMap.Desktop
{
    partial class _FormConversionUniteSet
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

        private void InitializeComponent()
        {
            this.m_checkDesDatasource = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkconnctionField = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labeldatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxconnectionField = new SuperMap.Desktop.UI.UIComboBox();
            this.SuspendLayout();
            // 
            // m_checkDesDatasource
            // 
            this.m_checkDesDatasource.AutoSize = true;
            this.m_checkDesDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_checkDesDatasource.Location = new System.Drawing.Point(12, 20);
            this.m_checkDesDatasource.Name = "m_checkDesDatasource";
            this.m_checkDesDatasource.Size = new System.Drawing.Size(126, 16);
            this.m_checkDesDatasource.TabIndex = 1;
            this.m_checkDesDatasource.Text = "SaveAtDatasource:";
            this.m_checkDesDatasource.UseVisualStyleBackColor = false;
            this.m_checkDesDatasource.CheckedChanged += new System.EventHandler(this.m_labelDesDatasource_CheckedChanged);
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(135, 17);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(177, 22);
            this.m_comboBoxDatasource.TabIndex = 2;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(156, 74);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(237, 74);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_checkconnctionField
            // 
            this.m_checkconnctionField.AutoSize = true;
            this.m_checkconnctionField.BackColor = System.Drawing.Color.Transparent;
            this.m_checkconnctionField.Location = new System.Drawing.Point(12, 49);
            this.m_checkconnctionField.Name = "m_checkconnctionField";
            this.m_checkconnctionField.Size = new System.Drawing.Size(108, 16);
            this.m_checkconnctionField.TabIndex = 5;
            this.m_checkconnctionField.Text = "connctionField";
            this.m_checkconnctionField.UseVisualStyleBackColor = false;
            this.m_checkconnctionField.CheckedChanged += new System.EventHandler(this.m_labelsmoothness_CheckedChanged);
            // 
            // m_labeldatasource
            // 
            this.m_labeldatasource.AutoSize = true;
            this.m_labeldatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labeldatasource.Location = new System.Drawing.Point(12, 20);
            this.m_labeldatasource.Name = "m_labeldatasource";
            this.m_labeldatasource.Size = new System.Drawing.Size(65, 12);
            this.m_labeldatasource.TabIndex = 7;
            this.m_labeldatasource.Text = "Datasource";
            this.m_labeldatasource.Visible = false;
            // 
            // m_comboBoxconnectionField
            // 
            this.m_comboBoxconnectionField.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxconnectionField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxconnectionField.FormattingEnabled = true;
            this.m_comboBoxconnectionField.Location = new System.Drawing.Point(135, 45);
            this.m_comboBoxconnectionField.Name = "m_comboBoxconnectionField";
            this.m_comboBoxconnectionField.Size = new System.Drawing.Size(177, 20);
            this.m_comboBoxconnectionField.TabIndex = 8;
            // 
            // _FormConversionUniteSet
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(320, 102);
            this.Controls.Add(this.m_comboBoxconnectionField);
            this.Controls.Add(this.m_labeldatasource);
            this.Controls.Add(this.m_checkconnctionField);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_checkDesDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormConversionUniteSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UniteSet";
            this.Load += new System.EventHandler(this._FormConversionUniteSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UICheckBox m_checkDesDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UICheckBox m_checkconnctionField;
        private SuperMap.Desktop.UI.UILabel m_labeldatasource;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxconnectionField;
    }
}
