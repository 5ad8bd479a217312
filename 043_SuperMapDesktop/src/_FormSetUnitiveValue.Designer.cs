namespace SuperMap.Desktop
{
    partial class _FormSetUnitiveValue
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
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxClip = new SuperMap.Desktop.UI.UICheckBox();
            this.m_radioButtonNotClip = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonClip = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxTargetDatasource = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_checkBoxClipType = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxEraseDataset = new SuperMap.Desktop.UI.UICheckBox();
            this.m_radioButtonEraseYes = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonOutsideRegion = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonInsideRegion = new SuperMap.Desktop.UI.UIRadioButton();
            this.panel1 = new SuperMap.Desktop.UI.UIPanel();
            this.panel2 = new SuperMap.Desktop.UI.UIPanel();
            this.m_radioButtonEraseNo = new SuperMap.Desktop.UI.UIRadioButton();
            this.panel3 = new SuperMap.Desktop.UI.UIPanel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(6, 116);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(301, 2);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // m_checkBoxClip
            // 
            this.m_checkBoxClip.AutoSize = true;
            this.m_checkBoxClip.Location = new System.Drawing.Point(12, 40);
            this.m_checkBoxClip.Name = "m_checkBoxClip";
            this.m_checkBoxClip.Size = new System.Drawing.Size(54, 16);
            this.m_checkBoxClip.TabIndex = 2;
            this.m_checkBoxClip.Text = "Clip:";
            this.m_checkBoxClip.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonNotClip
            // 
            this.m_radioButtonNotClip.AutoSize = true;
            this.m_radioButtonNotClip.Checked = true;
            this.m_radioButtonNotClip.Location = new System.Drawing.Point(11, 1);
            this.m_radioButtonNotClip.Name = "m_radioButtonNotClip";
            this.m_radioButtonNotClip.Size = new System.Drawing.Size(35, 16);
            this.m_radioButtonNotClip.TabIndex = 0;
            this.m_radioButtonNotClip.TabStop = true;
            this.m_radioButtonNotClip.Text = "No";
            this.m_radioButtonNotClip.UseVisualStyleBackColor = true;
            this.m_radioButtonNotClip.CheckedChanged += new System.EventHandler(this.m_radioButtonNotClip_CheckedChanged);
            // 
            // m_radioButtonClip
            // 
            this.m_radioButtonClip.AutoSize = true;
            this.m_radioButtonClip.Location = new System.Drawing.Point(100, 2);
            this.m_radioButtonClip.Name = "m_radioButtonClip";
            this.m_radioButtonClip.Size = new System.Drawing.Size(41, 16);
            this.m_radioButtonClip.TabIndex = 1;
            this.m_radioButtonClip.Text = "Yes";
            this.m_radioButtonClip.UseVisualStyleBackColor = true;
            this.m_radioButtonClip.CheckedChanged += new System.EventHandler(this.m_radioButtonClip_CheckedChanged);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(232, 124);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 10;
            this.m_buttonCancel.Text = "Cencel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(151, 124);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 9;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_checkBoxTargetDatasource
            // 
            this.m_checkBoxTargetDatasource.AutoSize = true;
            this.m_checkBoxTargetDatasource.Location = new System.Drawing.Point(12, 14);
            this.m_checkBoxTargetDatasource.Name = "m_checkBoxTargetDatasource";
            this.m_checkBoxTargetDatasource.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxTargetDatasource.TabIndex = 0;
            this.m_checkBoxTargetDatasource.Text = "TargetDatasource:";
            this.m_checkBoxTargetDatasource.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxTargetDatasource
            // 
            this.m_comboBoxTargetDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(138, 12);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.SelectedDatasource = null;
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(165, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 1;
            this.m_comboBoxTargetDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasource_SelectedIndexChanged);
            // 
            // m_checkBoxClipType
            // 
            this.m_checkBoxClipType.AutoSize = true;
            this.m_checkBoxClipType.Location = new System.Drawing.Point(12, 66);
            this.m_checkBoxClipType.Name = "m_checkBoxClipType";
            this.m_checkBoxClipType.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxClipType.TabIndex = 4;
            this.m_checkBoxClipType.Text = "ClipType:";
            this.m_checkBoxClipType.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxEraseDataset
            // 
            this.m_checkBoxEraseDataset.AutoSize = true;
            this.m_checkBoxEraseDataset.Location = new System.Drawing.Point(12, 92);
            this.m_checkBoxEraseDataset.Name = "m_checkBoxEraseDataset";
            this.m_checkBoxEraseDataset.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxEraseDataset.TabIndex = 6;
            this.m_checkBoxEraseDataset.Text = "EraseDataset:";
            this.m_checkBoxEraseDataset.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonEraseYes
            // 
            this.m_radioButtonEraseYes.AutoSize = true;
            this.m_radioButtonEraseYes.Location = new System.Drawing.Point(100, 3);
            this.m_radioButtonEraseYes.Name = "m_radioButtonEraseYes";
            this.m_radioButtonEraseYes.Size = new System.Drawing.Size(41, 16);
            this.m_radioButtonEraseYes.TabIndex = 1;
            this.m_radioButtonEraseYes.Text = "Yes";
            this.m_radioButtonEraseYes.UseVisualStyleBackColor = true;
            this.m_radioButtonEraseYes.CheckedChanged += new System.EventHandler(this.m_radioButtonEraseYes_CheckedChanged);
            // 
            // m_radioButtonOutsideRegion
            // 
            this.m_radioButtonOutsideRegion.AutoSize = true;
            this.m_radioButtonOutsideRegion.Location = new System.Drawing.Point(100, 2);
            this.m_radioButtonOutsideRegion.Name = "m_radioButtonOutsideRegion";
            this.m_radioButtonOutsideRegion.Size = new System.Drawing.Size(65, 16);
            this.m_radioButtonOutsideRegion.TabIndex = 1;
            this.m_radioButtonOutsideRegion.Text = "Outside";
            this.m_radioButtonOutsideRegion.UseVisualStyleBackColor = true;
            this.m_radioButtonOutsideRegion.CheckedChanged += new System.EventHandler(this.m_radioButtonOutsideRegion_CheckedChanged);
            // 
            // m_radioButtonInsideRegion
            // 
            this.m_radioButtonInsideRegion.AutoSize = true;
            this.m_radioButtonInsideRegion.Checked = true;
            this.m_radioButtonInsideRegion.Location = new System.Drawing.Point(11, 2);
            this.m_radioButtonInsideRegion.Name = "m_radioButtonInsideRegion";
            this.m_radioButtonInsideRegion.Size = new System.Drawing.Size(59, 16);
            this.m_radioButtonInsideRegion.TabIndex = 0;
            this.m_radioButtonInsideRegion.TabStop = true;
            this.m_radioButtonInsideRegion.Text = "Inside";
            this.m_radioButtonInsideRegion.UseVisualStyleBackColor = true;
            this.m_radioButtonInsideRegion.CheckedChanged += new System.EventHandler(this.m_radioButtonInsideRegion_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_radioButtonNotClip);
            this.panel1.Controls.Add(this.m_radioButtonClip);
            this.panel1.Location = new System.Drawing.Point(128, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(175, 21);
            this.panel1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_radioButtonInsideRegion);
            this.panel2.Controls.Add(this.m_radioButtonOutsideRegion);
            this.panel2.Location = new System.Drawing.Point(128, 63);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(175, 21);
            this.panel2.TabIndex = 5;
            // 
            // m_radioButtonEraseNo
            // 
            this.m_radioButtonEraseNo.AutoSize = true;
            this.m_radioButtonEraseNo.Checked = true;
            this.m_radioButtonEraseNo.Location = new System.Drawing.Point(11, 3);
            this.m_radioButtonEraseNo.Name = "m_radioButtonEraseNo";
            this.m_radioButtonEraseNo.Size = new System.Drawing.Size(35, 16);
            this.m_radioButtonEraseNo.TabIndex = 0;
            this.m_radioButtonEraseNo.TabStop = true;
            this.m_radioButtonEraseNo.Text = "No";
            this.m_radioButtonEraseNo.UseVisualStyleBackColor = true;
            this.m_radioButtonEraseNo.CheckedChanged += new System.EventHandler(this.m_radioButtonEraseNo_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_radioButtonEraseNo);
            this.panel3.Controls.Add(this.m_radioButtonEraseYes);
            this.panel3.Location = new System.Drawing.Point(128, 88);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(175, 21);
            this.panel3.TabIndex = 7;
            // 
            // _FormSetUnitiveValue
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 159);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_comboBoxTargetDatasource);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_checkBoxEraseDataset);
            this.Controls.Add(this.m_checkBoxClipType);
            this.Controls.Add(this.m_checkBoxClip);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_checkBoxTargetDatasource);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSetUnitiveValue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SetUnitiveValue";
            this.Load += new System.EventHandler(this._FormSetUnitiveValue_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox groupBox1;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxClip;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonNotClip;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonClip;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOk;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxTargetDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTargetDatasource;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxClipType;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxEraseDataset;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonEraseYes;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonOutsideRegion;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonInsideRegion;
        private SuperMap.Desktop.UI.UIPanel panel1;
        private SuperMap.Desktop.UI.UIPanel panel2;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonEraseNo;
        private SuperMap.Desktop.UI.UIPanel panel3;
    }
}
