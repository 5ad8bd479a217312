namespace SuperMap.Desktop
{
    partial class _FormGiveSameValue
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxOverWrite;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonPath;
        private SuperMap.Desktop.UI.UIButton m_buttonCertain;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxExportType;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxExportType;
        private SuperMap.Desktop.UI.UIRadioButton m_radioOverWrite;
        private SuperMap.Desktop.UI.UIRadioButton m_radioNotOver;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxExportPath;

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
            this.m_checkBoxOverWrite = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxWithButtonPath = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_buttonCertain = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxExportType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxExportType = new SuperMap.Desktop.UI.UICheckBox();
            this.m_radioOverWrite = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioNotOver = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_checkBoxExportPath = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_checkBoxOverWrite
            // 
            this.m_checkBoxOverWrite.AutoSize = true;
            this.m_checkBoxOverWrite.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxOverWrite.Location = new System.Drawing.Point(12, 40);
            this.m_checkBoxOverWrite.Name = "m_checkBoxOverWrite";
            this.m_checkBoxOverWrite.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxOverWrite.TabIndex = 2;
            this.m_checkBoxOverWrite.Text = "OverWrite:";
            this.m_checkBoxOverWrite.UseVisualStyleBackColor = true;
            // 
            // m_textBoxWithButtonPath
            // 
            this.m_textBoxWithButtonPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxWithButtonPath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonPath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
            this.m_textBoxWithButtonPath.InitialDirectory = null;
            this.m_textBoxWithButtonPath.Location = new System.Drawing.Point(142, 63);
            this.m_textBoxWithButtonPath.MultiSelect = false;
            this.m_textBoxWithButtonPath.Name = "m_textBoxWithButtonPath";
            this.m_textBoxWithButtonPath.Size = new System.Drawing.Size(264, 21);
            this.m_textBoxWithButtonPath.TabIndex = 6;
            // 
            // m_buttonCertain
            // 
            this.m_buttonCertain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCertain.Location = new System.Drawing.Point(250, 90);
            this.m_buttonCertain.Name = "m_buttonCertain";
            this.m_buttonCertain.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCertain.TabIndex = 7;
            this.m_buttonCertain.Text = "ok";
            this.m_buttonCertain.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(331, 90);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxExportType
            // 
            this.m_comboBoxExportType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxExportType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxExportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxExportType.FormattingEnabled = true;
            this.m_comboBoxExportType.Location = new System.Drawing.Point(142, 12);
            this.m_comboBoxExportType.Name = "m_comboBoxExportType";
            this.m_comboBoxExportType.Size = new System.Drawing.Size(264, 20);
            this.m_comboBoxExportType.TabIndex = 1;
            // 
            // m_checkBoxExportType
            // 
            this.m_checkBoxExportType.AutoSize = true;
            this.m_checkBoxExportType.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxExportType.Location = new System.Drawing.Point(12, 15);
            this.m_checkBoxExportType.Name = "m_checkBoxExportType";
            this.m_checkBoxExportType.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxExportType.TabIndex = 0;
            this.m_checkBoxExportType.Text = "ExportType:";
            this.m_checkBoxExportType.UseVisualStyleBackColor = true;
            // 
            // m_radioOverWrite
            // 
            this.m_radioOverWrite.AutoSize = true;
            this.m_radioOverWrite.BackColor = System.Drawing.Color.Transparent;
            this.m_radioOverWrite.Location = new System.Drawing.Point(142, 39);
            this.m_radioOverWrite.Name = "m_radioOverWrite";
            this.m_radioOverWrite.Size = new System.Drawing.Size(41, 16);
            this.m_radioOverWrite.TabIndex = 3;
            this.m_radioOverWrite.TabStop = true;
            this.m_radioOverWrite.Text = "yes";
            this.m_radioOverWrite.UseVisualStyleBackColor = false;
            // 
            // m_radioNotOver
            // 
            this.m_radioNotOver.AutoSize = true;
            this.m_radioNotOver.BackColor = System.Drawing.Color.Transparent;
            this.m_radioNotOver.Location = new System.Drawing.Point(244, 39);
            this.m_radioNotOver.Name = "m_radioNotOver";
            this.m_radioNotOver.Size = new System.Drawing.Size(35, 16);
            this.m_radioNotOver.TabIndex = 4;
            this.m_radioNotOver.TabStop = true;
            this.m_radioNotOver.Text = "no";
            this.m_radioNotOver.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxExportPath
            // 
            this.m_checkBoxExportPath.AutoSize = true;
            this.m_checkBoxExportPath.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxExportPath.Location = new System.Drawing.Point(12, 65);
            this.m_checkBoxExportPath.Name = "m_checkBoxExportPath";
            this.m_checkBoxExportPath.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxExportPath.TabIndex = 5;
            this.m_checkBoxExportPath.Text = "ExportPath:";
            this.m_checkBoxExportPath.UseVisualStyleBackColor = true;
            // 
            // _FormGiveSameValue
            // 
            this.AcceptButton = this.m_buttonCertain;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(418, 125);
            this.Controls.Add(this.m_checkBoxExportPath);
            this.Controls.Add(this.m_radioNotOver);
            this.Controls.Add(this.m_radioOverWrite);
            this.Controls.Add(this.m_checkBoxExportType);
            this.Controls.Add(this.m_comboBoxExportType);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonCertain);
            this.Controls.Add(this.m_textBoxWithButtonPath);
            this.Controls.Add(this.m_checkBoxOverWrite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGiveSameValue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "uniformAssignment";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
