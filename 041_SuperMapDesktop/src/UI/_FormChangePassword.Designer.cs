using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    internal class _FormChangePassword : UIForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private string m_strOldPassword;
        private string m_strNewPassword;
        private UIButton m_ButtonCancel;
        private UIButton m_ButtonOK;
        private UITextBox m_textBoxCurrent;
        private UITextBox m_textBoxNew;
        private UITextBox m_textBoxConfirm;
        private UILabel m_labelCurrent;
        private UILabel m_labelNewPassword;
        private UILabel m_labelNewPasswordConfim;

        public _FormChangePassword()
        {
            InitializeComponent();
            this.m_strOldPassword = string.Empty;
            this.m_strNewPassword = string.Empty;
            InitializeResources();
        }

        private void InitializeResources()
        {
            this.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_ChangePassword;
            this.m_ButtonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_ButtonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_labelCurrent.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_label_CurrentPassword;
            this.m_labelNewPassword.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_NewPassword;
            this.m_labelNewPasswordConfim.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_NewPassword_Confim;
        }
        public string OldPassword
        {
            set
            {
                this.m_strOldPassword = value;
            }
        }

        public string NewPassword
        {
            get
            {
                return this.m_strNewPassword;
            }
        }

        private void m_ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void m_ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxCurrent.Text.Length > 0 || m_textBoxNew.Text.Length > 0 || m_textBoxConfirm.Text.Length > 0)
                {
                    if (m_textBoxNew.Text.Equals(m_textBoxConfirm.Text))
                    {
                        if (m_strOldPassword.Equals(m_textBoxCurrent.Text))
                        {
                            m_strNewPassword = m_textBoxConfirm.Text;

                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_CurrentPasswordWrong, SuperMap.Desktop.Properties.CoreResources.String_Prompt);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_InputPasswordDiff, SuperMap.Desktop.Properties.CoreResources.String_Prompt);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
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
            this.m_ButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxCurrent = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxNew = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxConfirm = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelCurrent = new SuperMap.Desktop.UI.UILabel();
            this.m_labelNewPassword = new SuperMap.Desktop.UI.UILabel();
            this.m_labelNewPasswordConfim = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonCancel.Location = new System.Drawing.Point(245, 93);
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            this.m_ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonCancel.TabIndex = 7;
            this.m_ButtonCancel.Text = "Cancel";
            this.m_ButtonCancel.UseVisualStyleBackColor = true;
            this.m_ButtonCancel.Click += new System.EventHandler(this.m_ButtonCancel_Click);
            // 
            // m_ButtonOK
            // 
            this.m_ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonOK.Location = new System.Drawing.Point(164, 93);
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonOK.TabIndex = 6;
            this.m_ButtonOK.Text = "OK";
            this.m_ButtonOK.UseVisualStyleBackColor = true;
            this.m_ButtonOK.Click += new System.EventHandler(this.m_ButtonOK_Click);
            // 
            // m_textBoxCurrent
            // 
            this.m_textBoxCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxCurrent.Location = new System.Drawing.Point(95, 12);
            this.m_textBoxCurrent.Name = "m_textBoxCurrent";
            this.m_textBoxCurrent.PasswordChar = '*';
            this.m_textBoxCurrent.Size = new System.Drawing.Size(225, 21);
            this.m_textBoxCurrent.TabIndex = 1;
            // 
            // m_textBoxNew
            // 
            this.m_textBoxNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxNew.Location = new System.Drawing.Point(95, 39);
            this.m_textBoxNew.Name = "m_textBoxNew";
            this.m_textBoxNew.PasswordChar = '*';
            this.m_textBoxNew.Size = new System.Drawing.Size(225, 21);
            this.m_textBoxNew.TabIndex = 3;
            // 
            // m_textBoxConfirm
            // 
            this.m_textBoxConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxConfirm.Location = new System.Drawing.Point(95, 66);
            this.m_textBoxConfirm.Name = "m_textBoxConfirm";
            this.m_textBoxConfirm.PasswordChar = '*';
            this.m_textBoxConfirm.Size = new System.Drawing.Size(225, 21);
            this.m_textBoxConfirm.TabIndex = 5;
            // 
            // m_labelCurrent
            // 
            this.m_labelCurrent.AutoSize = true;
            this.m_labelCurrent.Location = new System.Drawing.Point(12, 15);
            this.m_labelCurrent.Name = "m_labelCurrent";
            this.m_labelCurrent.Size = new System.Drawing.Size(59, 12);
            this.m_labelCurrent.TabIndex = 0;
            this.m_labelCurrent.Text = "Current Password:";
            // 
            // m_labelNewPassword
            // 
            this.m_labelNewPassword.AutoSize = true;
            this.m_labelNewPassword.Location = new System.Drawing.Point(12, 42);
            this.m_labelNewPassword.Name = "m_labelNewPassword";
            this.m_labelNewPassword.Size = new System.Drawing.Size(47, 12);
            this.m_labelNewPassword.TabIndex = 2;
            this.m_labelNewPassword.Text = "New Password:";
            // 
            // m_labelNewPasswordConfim
            // 
            this.m_labelNewPasswordConfim.AutoSize = true;
            this.m_labelNewPasswordConfim.Location = new System.Drawing.Point(12, 69);
            this.m_labelNewPasswordConfim.Name = "label3";
            this.m_labelNewPasswordConfim.Size = new System.Drawing.Size(71, 12);
            this.m_labelNewPasswordConfim.TabIndex = 4;
            this.m_labelNewPasswordConfim.Text = "New Password Confim:";
            // 
            // _FormChangePassword
            // 
            this.AcceptButton = this.m_ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_ButtonCancel;
            this.ClientSize = new System.Drawing.Size(332, 128);
            this.Controls.Add(this.m_labelNewPasswordConfim);
            this.Controls.Add(this.m_labelNewPassword);
            this.Controls.Add(this.m_labelCurrent);
            this.Controls.Add(this.m_textBoxConfirm);
            this.Controls.Add(this.m_textBoxNew);
            this.Controls.Add(this.m_textBoxCurrent);
            this.Controls.Add(this.m_ButtonCancel);
            this.Controls.Add(this.m_ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(338, 156);
            this.Name = "_FormChangePassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Password";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
