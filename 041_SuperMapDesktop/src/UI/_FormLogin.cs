/*
 * Login dialog that fills its fields from the shared UserConfig and keeps Login enabled only while
 * both text boxes hold text. It sends the typed credentials through UserConfig.User.Login() and
 * uses the response's state code to decide where an error appears. Only a successful login writes
 * the check-box choices back to UserConfig and its file. Handlers log caught exceptions to the
 * application output.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    internal partial class _FormLogin : UIForm
    {
        public _FormLogin()
        {
            this.InitializeComponent();
            this.InitializeResources();

            // Created here, before the text boxes are filled below, because setting their text
            // fires the TextChanged handlers that call Clear on it.
            this.m_errorProvider = new ErrorProvider();
            this.m_errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;

            if (!this.DesignMode)
            {
                // Saved values are copied only when present and non-empty, so an empty saved name
                // or password leaves its box as it is.
                if (UserConfig.User != null)
                {
                    if (UserConfig.User.Name.Length > 0)
                    {
                        this.m_textBoxUserName.Text = UserConfig.User.Name;
                    }
                    if (UserConfig.User.PassWord.Length > 0)
                    {
                        this.m_textBoxPassword.Text = UserConfig.User.PassWord;
                    }
                }

                // Auto-login implies saving the password, so the stored setting is forced on as
                // well, and the next test then checks the save-password box.
                if (UserConfig.IsAutoLogin)
                {
                    this.m_checkBoxAutoLogin.Checked = true;
                    UserConfig.IsSavePassword = true;
                }

                if (UserConfig.IsSavePassword)
                {
                    this.m_checkBoxSavePassword.Checked = true;
                }

                //请求输入焦点
                this.m_textBoxUserName.Focus();

                // Recomputed after prefilling, so a fully saved login opens with the button
                // already enabled.
                this.SetButtonLoginEnabled();
            }
        }

        private void m_textBoxUserName_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.m_errorProvider.Clear();
                this.SetButtonLoginEnabled();
            }
            catch (Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResources()
        {
            this.Text = ControlsResources.String_UserManage_Login;
            this.m_labelUserName.Text = ControlsResources.String_FormLogin_UserName;
            this.m_labelPassword.Text = ControlsResources.String_FormLogin_Password;
            this.m_checkBoxSavePassword.Text = ControlsResources.String_FormLogin_SavePassword;
            this.m_checkBoxAutoLogin.Text = ControlsResources.String_FormLogin_AutoLogin;
            this.m_linkLabelRegister.Text = ControlsResources.String_FormLogin_Register;
            this.m_linkLabelGetPassword.Text = ControlsResources.String_FormLogin_GetBack;
            this.m_buttonLogin.Text = ControlsResources.String_UserManage_Login;
            this.m_buttonClose.Text = Resources.String_Button_Close;
        }

        /// <summary>
        /// Both boxes must hold text; for example, the name "admin" with an empty password leaves
        /// the button disabled.
        /// </summary>
        private void SetButtonLoginEnabled()
        {
            try
            {
                this.m_buttonLogin.Enabled = !string.IsNullOrEmpty(this.m_textBoxUserName.Text) &&
                    !string.IsNullOrEmpty(this.m_textBoxPassword.Text);
            }
            catch (Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonLogin_Click(object sender, System.EventArgs e)
        {
            // The cursor is reset after the try/catch, so it returns to default even when an
            // exception is caught.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The shared user object is updated before Login, so the typed values stay on it
                // even when the login fails.
                UserConfig.User.Name = this.m_textBoxUserName.Text;
                UserConfig.User.PassWord = this.m_textBoxPassword.Text;

                ResponseMessage respondMessage = UserConfig.User.Login();

                if (respondMessage.IsSuccess)
                {
                    // The check-box choices reach UserConfig and its file only on success, so a
                    // failed attempt keeps the earlier settings.
                    UserConfig.IsSavePassword = this.m_checkBoxSavePassword.Checked;
                    UserConfig.IsAutoLogin = this.m_checkBoxAutoLogin.Checked;
                    UserConfig.SaveToFile();
                }
                else if (respondMessage.StateCode == StateCode.UserNoExisting)
                {
                    // An unknown user is flagged on the user-name box, and the message also goes
                    // to the output window.
                    this.m_errorProvider.Clear();
                    this.m_errorProvider.SetError(this.m_textBoxUserName, respondMessage.Message);
                    Application.ActiveApplication.Output.Output(respondMessage.Message);
                }
                else if (respondMessage.StateCode == StateCode.ErrorPassword)
                {
                    this.m_errorProvider.Clear();
                    this.m_errorProvider.SetError(this.m_textBoxPassword, respondMessage.Message);
                    Application.ActiveApplication.Output.Output(respondMessage.Message);
                }
                else if (respondMessage.StateCode == StateCode.WrongUrl)
                {
                    // A wrong address is also flagged on the user-name box, since the form has no
                    // field for it.
                    this.m_errorProvider.Clear();
                    this.m_errorProvider.SetError(this.m_textBoxUserName, respondMessage.Message);
                    Application.ActiveApplication.Output.Output(respondMessage.Message);
                }
                else
                {
                    // Any other state code is shown in a message box only, with nothing marked on
                    // the fields.
                    System.Windows.Forms.MessageBox.Show(respondMessage.Message);
                }

                // Runs after every response, successful or not, but is skipped when Login or an
                // earlier step throws.
                User.SerializeToFile(UserConfig.User, UserConfig.UserDataPath);
            }
            catch (System.Net.WebException e1)
            {
                // Network errors are shown to the user and logged as a warning; any other
                // exception only logs its stack trace.
                System.Windows.Forms.MessageBox.Show(e1.Message);
                Application.ActiveApplication.Output.Output(e1.Message, InfoType.Warning);

            }
            catch (Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
            }

            this.Cursor = Cursors.Default;

            // The result comes from IsLogin, not from the response. A failed login leaves
            // DialogResult at None, so the dialog stays open for another attempt.
            if (UserConfig.User.IsLogin)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.None;
            }
        }

        private void m_linkLabelRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Hands the address to the shell, which opens it in the default handler; any
                // failure to launch is caught and logged.
                System.Diagnostics.Process.Start(User.GetRegisterURL());
            }
            catch (Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxPassword_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.m_errorProvider.Clear();
                this.SetButtonLoginEnabled();
            }
            catch (Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
            }
        }

        private void m_linkLabelGetPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The same shell launch as registration, using the password recovery address.
                System.Diagnostics.Process.Start(User.GetPasswordURL());
            }
            catch (Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The Focused test limits this coupling to the user's own clicks, so the constructor's
        /// programmatic Checked changes do not trigger it.
        /// </summary>
        private void m_checkBoxAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            // 当用户选择自动登录时，默认保存上次的登录，密码
            if (this.m_checkBoxAutoLogin.Focused && this.m_checkBoxAutoLogin.Checked)
            {
                this.m_checkBoxSavePassword.Checked = true;
            }
        }

        /// <summary>
        /// Because both handlers test Focused, the coupling never loops: unchecking save-password
        /// while it has focus clears auto-login, and that box's handler then finds itself unfocused
        /// and does nothing.
        /// </summary>
        private void m_checkBoxSavePassword_CheckedChanged(object sender, EventArgs e)
        {
            // 当用户不选择保存密码将会取消自动登录
            if (this.m_checkBoxSavePassword.Focused && !this.m_checkBoxSavePassword.Checked)
            {
                this.m_checkBoxAutoLogin.Checked = false;
            }
        }
    }
}
