namespace SuperMap.Desktop.UI
{
    partial class FormInput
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

        private void InitializeComponent()
        {
            this.m_ButtonOK = new UIButton();
            this.m_ButtonCancel = new UIButton();
            this.m_TextBox = new UITextBox();
            this.m_Label = new UILabel();
            this.m_checkBoxAutoSkip = new UICheckBox();
            this.SuspendLayout();
            // 
            // m_ButtonOK
            // 
            this.m_ButtonOK.Location = new System.Drawing.Point(174, 56);
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonOK.TabIndex = 3;
            this.m_ButtonOK.Text = "OK";
            this.m_ButtonOK.UseVisualStyleBackColor = true;
            this.m_ButtonOK.Click += new System.EventHandler(this.m_ButtonOK_Click);
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonCancel.Location = new System.Drawing.Point(255, 56);
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            this.m_ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonCancel.TabIndex = 4;
            this.m_ButtonCancel.Text = "Cancel";
            this.m_ButtonCancel.UseVisualStyleBackColor = true;
            this.m_ButtonCancel.Click += new System.EventHandler(this.m_ButtonCancel_Click);
            // 
            // m_TextBox
            // 
            this.m_TextBox.Location = new System.Drawing.Point(14, 29);
            this.m_TextBox.Name = "m_TextBox";
            this.m_TextBox.Size = new System.Drawing.Size(316, 21);
            this.m_TextBox.TabIndex = 1;
            this.m_TextBox.TextChanged += new System.EventHandler(this.m_TextBox_TextChanged);
            // 
            // m_Label
            // 
            this.m_Label.AutoSize = true;
            this.m_Label.BackColor = System.Drawing.Color.Transparent;
            this.m_Label.Location = new System.Drawing.Point(12, 9);
            this.m_Label.Name = "m_Label";
            this.m_Label.Size = new System.Drawing.Size(41, 12);
            this.m_Label.TabIndex = 0;
            this.m_Label.Text = "input:";
            // 
            // m_checkBoxAutoSkip
            // 
            this.m_checkBoxAutoSkip.AutoSize = true;
            this.m_checkBoxAutoSkip.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoSkip.Location = new System.Drawing.Point(14, 60);
            this.m_checkBoxAutoSkip.Name = "m_checkBoxAutoSkip";
            this.m_checkBoxAutoSkip.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxAutoSkip.TabIndex = 2;
            this.m_checkBoxAutoSkip.Text = "自动跳过";
            this.m_checkBoxAutoSkip.UseVisualStyleBackColor = false;
            this.m_checkBoxAutoSkip.Visible = false;
            // 
            // FormInput
            // 
            this.AcceptButton = this.m_ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_ButtonCancel;
            this.ClientSize = new System.Drawing.Size(338, 86);
            this.Controls.Add(this.m_checkBoxAutoSkip);
            this.Controls.Add(this.m_Label);
            this.Controls.Add(this.m_TextBox);
            this.Controls.Add(this.m_ButtonCancel);
            this.Controls.Add(this.m_ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormInput";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private UIButton m_ButtonOK;
        private UIButton m_ButtonCancel;
        private UITextBox m_TextBox;
        private UILabel m_Label;
        private UICheckBox m_checkBoxAutoSkip;
    }
}
