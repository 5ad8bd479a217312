/*
 * Dialog with three masked text boxes, for the current password, the new password and its
 * confirmation. OK and Cancel close it with the matching DialogResult, and Enter and Escape
 * trigger them through AcceptButton and CancelButton. The shown code only builds the layout and
 * never reads the entered text.
 */
namespace SuperMap.Desktop
{
	internal class _FormChangePassword:SuperMap.Desktop.UI.UIForm
	{
		private System.ComponentModel.IContainer components = null;

		private SuperMap.Desktop.UI.UILabel m_labelCurrentPassword;
		private SuperMap.Desktop.UI.UITextBox m_textBoxCurrentPassword;
		private SuperMap.Desktop.UI.UILabel m_labelNewPassword;
		private SuperMap.Desktop.UI.UITextBox m_textBoxNewPassword;
		private SuperMap.Desktop.UI.UILabel m_labelNewPasswordConfirm;
		private SuperMap.Desktop.UI.UITextBox m_textBoxNewPasswordConfirm;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;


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

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.m_labelCurrentPassword = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxCurrentPassword = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelNewPassword = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxNewPassword = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelNewPasswordConfirm = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxNewPasswordConfirm = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_labelCurrentPassword
            // 
            this.m_labelCurrentPassword.AutoSize = true;
            this.m_labelCurrentPassword.Location = new System.Drawing.Point(12, 8);
            this.m_labelCurrentPassword.Name = "m_labelCurrentPassword";
            this.m_labelCurrentPassword.Size = new System.Drawing.Size(101, 12);
            this.m_labelCurrentPassword.TabIndex = 0;
            this.m_labelCurrentPassword.Text = "CurrentPassword:";
            // 
            // m_textBoxCurrentPassword
            // 
            this.m_textBoxCurrentPassword.Location = new System.Drawing.Point(141, 5);
            this.m_textBoxCurrentPassword.Name = "m_textBoxCurrentPassword";
            this.m_textBoxCurrentPassword.Size = new System.Drawing.Size(179, 21);
            this.m_textBoxCurrentPassword.TabIndex = 1;
            this.m_textBoxCurrentPassword.UseSystemPasswordChar = true;
            // 
            // m_labelNewPassword
            // 
            this.m_labelNewPassword.AutoSize = true;
            this.m_labelNewPassword.Location = new System.Drawing.Point(12, 32);
            this.m_labelNewPassword.Name = "m_labelNewPassword";
            this.m_labelNewPassword.Size = new System.Drawing.Size(77, 12);
            this.m_labelNewPassword.TabIndex = 2;
            this.m_labelNewPassword.Text = "NewPassword:";
            // 
            // m_textBoxNewPassword
            // 
            this.m_textBoxNewPassword.Location = new System.Drawing.Point(141, 29);
            this.m_textBoxNewPassword.Name = "m_textBoxNewPassword";
            this.m_textBoxNewPassword.Size = new System.Drawing.Size(179, 21);
            this.m_textBoxNewPassword.TabIndex = 3;
            this.m_textBoxNewPassword.UseSystemPasswordChar = true;
            // 
            // m_labelNewPasswordConfirm
            // 
            this.m_labelNewPasswordConfirm.AutoSize = true;
            this.m_labelNewPasswordConfirm.Location = new System.Drawing.Point(12, 61);
            this.m_labelNewPasswordConfirm.Name = "m_labelNewPasswordConfirm";
            this.m_labelNewPasswordConfirm.Size = new System.Drawing.Size(119, 12);
            this.m_labelNewPasswordConfirm.TabIndex = 4;
            this.m_labelNewPasswordConfirm.Text = "NewPasswordConfirm:";
            // 
            // m_textBoxNewPasswordConfirm
            // 
            this.m_textBoxNewPasswordConfirm.Location = new System.Drawing.Point(141, 57);
            this.m_textBoxNewPasswordConfirm.Name = "m_textBoxNewPasswordConfirm";
            this.m_textBoxNewPasswordConfirm.Size = new System.Drawing.Size(179, 21);
            this.m_textBoxNewPasswordConfirm.TabIndex = 5;
            this.m_textBoxNewPasswordConfirm.UseSystemPasswordChar = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(164, 84);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 21);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(245, 84);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 21);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Cancle";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormChangePassword
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(323, 110);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_textBoxNewPasswordConfirm);
            this.Controls.Add(this.m_labelNewPasswordConfirm);
            this.Controls.Add(this.m_textBoxNewPassword);
            this.Controls.Add(this.m_labelNewPassword);
            this.Controls.Add(this.m_textBoxCurrentPassword);
            this.Controls.Add(this.m_labelCurrentPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormChangePassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ChangePassword";
            this.ResumeLayout(false);
            this.PerformLayout();


		}


		#endregion
		public _FormChangePassword()
		{
							// Every control field stays null until InitializeComponent creates and
							// places it.
							InitializeComponent();
		}

	}
}
