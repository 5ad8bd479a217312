using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _FormAppendChartData
    {
        private System.ComponentModel.IContainer components;
        private UILabel m_labelDesDatasource;
        private ComboBoxDatasource m_comboBoxDesDatasource;
        private UILabel m_labelSrcChartData;
        private UITextBoxWithButton m_textBoxSelectSrcFile;
        private UIGroupBox groupBox1;
        private UIButton m_buttonAppend;
        private UIButton m_buttonClose;
        private _FormProgressBar m_formProgress;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_labelDesDatasource = new UILabel();
            this.m_comboBoxDesDatasource = new ComboBoxDatasource();
            this.m_labelSrcChartData = new UILabel();
            this.m_textBoxSelectSrcFile = new UITextBoxWithButton();
            this.groupBox1 = new UIGroupBox();
            this.m_buttonAppend = new UIButton();
            this.m_buttonClose = new UIButton();
            this.SuspendLayout();
            // 
            // m_labelDesDatasource
            // 
            this.m_labelDesDatasource.AutoSize = true;
            this.m_labelDesDatasource.Location = new System.Drawing.Point(12, 9);
            this.m_labelDesDatasource.Name = "m_labelDesDatasource";
            this.m_labelDesDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDesDatasource.TabIndex = 0;
            this.m_labelDesDatasource.Text = "目标数据源:";
            // 
            // m_comboBoxDesDatasource
            // 
            this.m_comboBoxDesDatasource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxDesDatasource.FormattingEnabled = true;
            this.m_comboBoxDesDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDesDatasource.Location = new System.Drawing.Point(93, 6);
            this.m_comboBoxDesDatasource.Name = "m_comboBoxDesDatasource";
            this.m_comboBoxDesDatasource.Size = new System.Drawing.Size(258, 20);
            this.m_comboBoxDesDatasource.TabIndex = 1;
            // 
            // m_labelSrcChartData
            // 
            this.m_labelSrcChartData.AutoSize = true;
            this.m_labelSrcChartData.Location = new System.Drawing.Point(12, 42);
            this.m_labelSrcChartData.Name = "m_labelSrcChartData";
            this.m_labelSrcChartData.Size = new System.Drawing.Size(71, 12);
            this.m_labelSrcChartData.TabIndex = 0;
            this.m_labelSrcChartData.Text = "海图数据:";
            // 
            // m_textBoxSelectSrcFile
            // 
            this.m_textBoxSelectSrcFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_textBoxSelectSrcFile.Location = new System.Drawing.Point(93, 39);
            this.m_textBoxSelectSrcFile.Name = "m_textBoxSelectSrcFile";
            this.m_textBoxSelectSrcFile.Size = new System.Drawing.Size(258, 21);
            this.m_textBoxSelectSrcFile.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Location = new System.Drawing.Point(5, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 5);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // m_buttonAppend
            // 
            this.m_buttonAppend.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonAppend.Location = new System.Drawing.Point(203, 78);
            this.m_buttonAppend.Name = "m_buttonAppend";
            this.m_buttonAppend.Size = new System.Drawing.Size(75, 23);
            this.m_buttonAppend.TabIndex = 15;
            this.m_buttonAppend.Text = "追加";
            this.m_buttonAppend.UseVisualStyleBackColor = true;
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(284, 78);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 15;
            this.m_buttonClose.Text = "关闭";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            // 
            // _FormAppendChartData
            // 
            this.AcceptButton = this.m_buttonAppend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(363, 106);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_buttonAppend);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_textBoxSelectSrcFile);
            this.Controls.Add(this.m_comboBoxDesDatasource);
            this.Controls.Add(this.m_labelSrcChartData);
            this.Controls.Add(this.m_labelDesDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(369, 134);
            this.Name = "_FormAppendChartData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "追加海图数据";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
