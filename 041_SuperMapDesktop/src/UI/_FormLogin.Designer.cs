namespace SuperMap.Desktop.UI
{
    internal partial class _FormLogin
    {
        private System.ComponentModel.IContainer components;
        protected UILabel m_labelUserName;
        protected UITextBox m_textBoxUserName;
        protected UITextBox m_textBoxPassword;
        protected UILabel m_labelPassword;
        protected UICheckBox m_checkBoxSavePassword;
        protected UICheckBox m_checkBoxAutoLogin;
        protected UIButton m_buttonClose;
        protected UIButton m_buttonLogin;
        protected System.Windows.Forms.LinkLabel m_linkLabelRegister;
        protected System.Windows.Forms.LinkLabel m_linkLabelGetPassword;
        private System.Windows.Forms.ErrorProvider m_errorProvider;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_labelUserName = new UILabel();
            this.m_textBoxUserName = new UITextBox();
            this.m_textBoxPassword = new UITextBox();
            this.m_labelPassword = new UILabel();
            this.m_checkBoxSavePassword = new UICheckBox();
            this.m_checkBoxAutoLogin = new UICheckBox();
            this.m_buttonClose = new UIButton();
            this.m_buttonLogin = new UIButton();
            this.m_linkLabelRegister = new System.Windows.Forms.LinkLabel();
            this.m_linkLabelGetPassword = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // m_labelUserName
            // 
            this.m_labelUserName.AutoSize = true;
            this.m_labelUserName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUserName.Location = new System.Drawing.Point(12, 15);
            this.m_labelUserName.Name = "m_labelUserName";
            this.m_labelUserName.Size = new System.Drawing.Size(59, 12);
            this.m_labelUserName.TabIndex = 0;
            this.m_labelUserName.Text = "UserName:";
            // 
            // m_textBoxUserName
            // 
            this.m_textBoxUserName.Location = new System.Drawing.Point(88, 12);
            this.m_textBoxUserName.Name = "m_textBoxUserName";
            this.m_textBoxUserName.Size = new System.Drawing.Size(176, 21);
            this.m_textBoxUserName.TabIndex = 1;
            this.m_textBoxUserName.TextChanged += new System.EventHandler(this.m_textBoxUserName_TextChanged);
            // 
            // m_textBoxPassword
            // 
            this.m_textBoxPassword.Location = new System.Drawing.Point(88, 39);
            this.m_textBoxPassword.Name = "m_textBoxPassword";
            this.m_textBoxPassword.Size = new System.Drawing.Size(176, 21);
            this.m_textBoxPassword.TabIndex = 2;
            this.m_textBoxPassword.UseSystemPasswordChar = true;
            this.m_textBoxPassword.TextChanged += new System.EventHandler(this.m_textBoxPassword_TextChanged);
            // 
            // m_labelPassword
            // 
            this.m_labelPassword.AutoSize = true;
            this.m_labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPassword.Location = new System.Drawing.Point(12, 42);
            this.m_labelPassword.Name = "m_labelPassword";
            this.m_labelPassword.Size = new System.Drawing.Size(59, 12);
            this.m_labelPassword.TabIndex = 3;
            this.m_labelPassword.Text = "Password:";
            // 
            // m_checkBoxSavePassword
            // 
            this.m_checkBoxSavePassword.AutoSize = true;
            this.m_checkBoxSavePassword.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSavePassword.Location = new System.Drawing.Point(88, 66);
            this.m_checkBoxSavePassword.Name = "m_checkBoxSavePassword";
            this.m_checkBoxSavePassword.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxSavePassword.TabIndex = 5;
            this.m_checkBoxSavePassword.Text = "SavePassword";
            this.m_checkBoxSavePassword.UseVisualStyleBackColor = false;
            this.m_checkBoxSavePassword.CheckedChanged += new System.EventHandler(this.m_checkBoxSavePassword_CheckedChanged);
            // 
            // m_checkBoxAutoLogin
            // 
            this.m_checkBoxAutoLogin.AutoSize = true;
            this.m_checkBoxAutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoLogin.Location = new System.Drawing.Point(184, 66);
            this.m_checkBoxAutoLogin.Name = "m_checkBoxAutoLogin";
            this.m_checkBoxAutoLogin.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxAutoLogin.TabIndex = 6;
            this.m_checkBoxAutoLogin.Text = "AutoLogin";
            this.m_checkBoxAutoLogin.UseVisualStyleBackColor = false;
            this.m_checkBoxAutoLogin.CheckedChanged += new System.EventHandler(this.m_checkBoxAutoLogin_CheckedChanged);
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(269, 91);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 7;
            this.m_buttonClose.Text = "Close";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            // 
            // m_buttonLogin
            // 
            this.m_buttonLogin.Location = new System.Drawing.Point(181, 91);
            this.m_buttonLogin.Name = "m_buttonLogin";
            this.m_buttonLogin.Size = new System.Drawing.Size(75, 23);
            this.m_buttonLogin.TabIndex = 8;
            this.m_buttonLogin.Text = "Login";
            this.m_buttonLogin.UseVisualStyleBackColor = true;
            this.m_buttonLogin.Click += new System.EventHandler(this.m_buttonLogin_Click);
            // 
            // m_linkLabelRegister
            // 
            this.m_linkLabelRegister.AutoSize = true;
            this.m_linkLabelRegister.BackColor = System.Drawing.Color.Transparent;
            this.m_linkLabelRegister.Location = new System.Drawing.Point(281, 15);
            this.m_linkLabelRegister.Name = "m_linkLabelRegister";
            this.m_linkLabelRegister.Size = new System.Drawing.Size(53, 12);
            this.m_linkLabelRegister.TabIndex = 9;
            this.m_linkLabelRegister.TabStop = true;
            this.m_linkLabelRegister.Text = "Register";
            this.m_linkLabelRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_linkLabelRegister_LinkClicked);
            // 
            // m_linkLabelGetPassword
            // 
            this.m_linkLabelGetPassword.AutoSize = true;
            this.m_linkLabelGetPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_linkLabelGetPassword.Location = new System.Drawing.Point(281, 42);
            this.m_linkLabelGetPassword.Name = "m_linkLabelGetPassword";
            this.m_linkLabelGetPassword.Size = new System.Drawing.Size(47, 12);
            this.m_linkLabelGetPassword.TabIndex = 10;
            this.m_linkLabelGetPassword.TabStop = true;
            this.m_linkLabelGetPassword.Text = "GetBack";
            this.m_linkLabelGetPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_linkLabelGetPassword_LinkClicked);
            // 
            // _FormLogin
            // 
            this.AcceptButton = this.m_buttonLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(356, 126);
            this.Controls.Add(this.m_linkLabelGetPassword);
            this.Controls.Add(this.m_linkLabelRegister);
            this.Controls.Add(this.m_buttonLogin);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_checkBoxAutoLogin);
            this.Controls.Add(this.m_checkBoxSavePassword);
            this.Controls.Add(this.m_labelPassword);
            this.Controls.Add(this.m_textBoxPassword);
            this.Controls.Add(this.m_textBoxUserName);
            this.Controls.Add(this.m_labelUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormLogin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
