namespace SuperMap.Desktop.UI
{
    partial class _FormWorkspaceOpenFilePassword
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_labelPrompt = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxPassword = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxWorkspaceName = new SuperMap.Desktop.UI.UITextBox();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_buttonOK.Location = new System.Drawing.Point(173, 84);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 21);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "ok";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_ok_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(254, 84);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 21);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_cancel_Click);
            // 
            // m_labelPrompt
            // 
            this.m_labelPrompt.AutoSize = true;
            this.m_labelPrompt.Location = new System.Drawing.Point(12, 8);
            this.m_labelPrompt.Name = "m_labelPrompt";
            this.m_labelPrompt.Size = new System.Drawing.Size(131, 12);
            this.m_labelPrompt.TabIndex = 2;
            this.m_labelPrompt.Text = "please input password";
            // 
            // m_textBoxPassword
            // 
            this.m_textBoxPassword.Location = new System.Drawing.Point(12, 54);
            this.m_textBoxPassword.Name = "m_textBoxPassword";
            this.m_textBoxPassword.PasswordChar = '*';
            this.m_textBoxPassword.Size = new System.Drawing.Size(317, 21);
            this.m_textBoxPassword.TabIndex = 1;
            // 
            // m_textBoxWorkspaceName
            // 
            this.m_textBoxWorkspaceName.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxWorkspaceName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_textBoxWorkspaceName.Location = new System.Drawing.Point(12, 34);
            this.m_textBoxWorkspaceName.Name = "m_textBoxWorkspaceName";
            this.m_textBoxWorkspaceName.Size = new System.Drawing.Size(317, 14);
            this.m_textBoxWorkspaceName.TabIndex = 3;
            // 
            // _FormWorkspaceOpenFilePassword
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(338, 112);
            this.Controls.Add(this.m_textBoxWorkspaceName);
            this.Controls.Add(this.m_textBoxPassword);
            this.Controls.Add(this.m_labelPrompt);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormWorkspaceOpenFilePassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "password";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UILabel m_labelPrompt; // lable prompt : please input password
        private UITextBox m_textBoxPassword; // workspace password
        private UITextBox m_textBoxWorkspaceName;
    }
}
