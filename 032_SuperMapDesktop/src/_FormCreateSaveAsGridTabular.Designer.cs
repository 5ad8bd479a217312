namespace SuperMap.Desktop
{
    internal partial class _FormCreateSaveAsGridTabular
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
            this.m_labelDatasource = new System.Windows.Forms.Label();
            this.m_labelDataset = new System.Windows.Forms.Label();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_buttonOk = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_textBoxDataset = new System.Windows.Forms.TextBox();
            this.m_checkBoxStatistic = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(10, 38);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "数据源:";
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(10, 64);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelDataset.TabIndex = 0;
            this.m_labelDataset.Text = "数据集:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(81, 35);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.SelectedDatasource = null;
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(164, 22);
            this.m_comboBoxDatasource.TabIndex = 2;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(89, 87);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 3;
            this.m_buttonOk.Text = "确定";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(170, 87);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "取消";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Location = new System.Drawing.Point(81, 61);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(164, 21);
            this.m_textBoxDataset.TabIndex = 4;
            // 
            // m_checkBoxStatistic
            // 
            this.m_checkBoxStatistic.AutoSize = true;
            this.m_checkBoxStatistic.Location = new System.Drawing.Point(12, 12);
            this.m_checkBoxStatistic.Name = "m_checkBoxStatistic";
            this.m_checkBoxStatistic.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxStatistic.TabIndex = 5;
            this.m_checkBoxStatistic.Text = "统计信息";
            this.m_checkBoxStatistic.UseVisualStyleBackColor = true;
            this.m_checkBoxStatistic.CheckedChanged += new System.EventHandler(this.m_checkBoxStatistic_CheckedChanged);
            // 
            // _FormCreateSaveAsGridTabular
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(257, 120);
            this.Controls.Add(this.m_checkBoxStatistic);
            this.Controls.Add(this.m_textBoxDataset);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCreateSaveAsGridTabular";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "创建栅格属性表数据集";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_labelDatasource;
        private System.Windows.Forms.Label m_labelDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private System.Windows.Forms.Button m_buttonOk;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.TextBox m_textBoxDataset;
        private System.Windows.Forms.CheckBox m_checkBoxStatistic;
    }
}
