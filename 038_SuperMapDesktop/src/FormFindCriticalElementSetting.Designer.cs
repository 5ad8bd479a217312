namespace SuperMap.Desktop
{
    partial class FormFindCriticalElementSetting
    {
        private System.ComponentModel.IContainer components = null;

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
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxPoint = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxLine = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxType = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxDirection = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelDirection = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxType.SuspendLayout();
            this.m_groupBoxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(116, 69);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(197, 69);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxPoint
            // 
            this.m_checkBoxPoint.AutoSize = true;
            this.m_checkBoxPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxPoint.Checked = true;
            this.m_checkBoxPoint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxPoint.Location = new System.Drawing.Point(8, 20);
            this.m_checkBoxPoint.Name = "m_checkBoxPoint";
            this.m_checkBoxPoint.Size = new System.Drawing.Size(54, 16);
            this.m_checkBoxPoint.TabIndex = 0;
            this.m_checkBoxPoint.Text = "Point";
            this.m_checkBoxPoint.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxLine
            // 
            this.m_checkBoxLine.AutoSize = true;
            this.m_checkBoxLine.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLine.Checked = true;
            this.m_checkBoxLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxLine.Location = new System.Drawing.Point(125, 20);
            this.m_checkBoxLine.Name = "m_checkBoxLine";
            this.m_checkBoxLine.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxLine.TabIndex = 1;
            this.m_checkBoxLine.Text = "Line";
            this.m_checkBoxLine.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxType
            // 
            this.m_groupBoxType.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxType.Controls.Add(this.m_checkBoxPoint);
            this.m_groupBoxType.Controls.Add(this.m_checkBoxLine);
            this.m_groupBoxType.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxType.Name = "m_groupBoxType";
            this.m_groupBoxType.Size = new System.Drawing.Size(260, 46);
            this.m_groupBoxType.TabIndex = 1;
            this.m_groupBoxType.TabStop = false;
            this.m_groupBoxType.Text = "Type";
            // 
            // m_groupBoxSetting
            // 
            this.m_groupBoxSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxDirection);
            this.m_groupBoxSetting.Controls.Add(this.m_labelDirection);
            this.m_groupBoxSetting.Location = new System.Drawing.Point(20, 108);
            this.m_groupBoxSetting.Name = "m_groupBoxSetting";
            this.m_groupBoxSetting.Size = new System.Drawing.Size(260, 50);
            this.m_groupBoxSetting.TabIndex = 2;
            this.m_groupBoxSetting.TabStop = false;
            this.m_groupBoxSetting.Text = "Setting";
            this.m_groupBoxSetting.Visible = false;
            // 
            // m_comboBoxDirection
            // 
            this.m_comboBoxDirection.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDirection.FormattingEnabled = true;
            this.m_comboBoxDirection.Location = new System.Drawing.Point(104, 20);
            this.m_comboBoxDirection.Name = "m_comboBoxDirection";
            this.m_comboBoxDirection.Size = new System.Drawing.Size(150, 20);
            this.m_comboBoxDirection.TabIndex = 1;
            // 
            // m_labelDirection
            // 
            this.m_labelDirection.AutoSize = true;
            this.m_labelDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDirection.Location = new System.Drawing.Point(6, 24);
            this.m_labelDirection.Name = "m_labelDirection";
            this.m_labelDirection.Size = new System.Drawing.Size(65, 12);
            this.m_labelDirection.TabIndex = 0;
            this.m_labelDirection.Text = "Direction:";
            // 
            // FormFindCriticalElementSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 104);
            this.Controls.Add(this.m_groupBoxSetting);
            this.Controls.Add(this.m_groupBoxType);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFindCriticalElementSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormFindConnectedElementSetting";
            this.m_groupBoxType.ResumeLayout(false);
            this.m_groupBoxType.PerformLayout();
            this.m_groupBoxSetting.ResumeLayout(false);
            this.m_groupBoxSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxPoint;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxLine;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxType;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSetting;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDirection;
        private SuperMap.Desktop.UI.UILabel m_labelDirection;
    }
}
