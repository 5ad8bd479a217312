using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// The sign-in prompt of a map release for a user not signed in: name and password, signed in through the
    /// desktop's user (User.Login). OK when signed in, No when the sign-in failed, Cancel when the user gave up.
    /// </summary>
    internal class _FormLoginConfirm : UIForm
    {
        private readonly Label m_labelUserName = new Label();
        private readonly Label m_labelPassword = new Label();
        private readonly TextBox m_textBoxUserName = new TextBox();
        private readonly TextBox m_textBoxPassword = new TextBox();
        private readonly Button m_buttonLogin = new Button();
        private readonly Button m_buttonCancel = new Button();
        private readonly ErrorProvider m_errorProvider = new ErrorProvider();

        public _FormLoginConfirm()
        {
            this.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_UserManage_Login;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(340, 110);

            this.m_labelUserName.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_FormLogin_UserName;
            this.m_labelUserName.SetBounds(12, 15, 110, 20);
            this.m_textBoxUserName.Name = "m_textBoxUserName";
            this.m_textBoxUserName.SetBounds(128, 12, 190, 20);
            this.m_textBoxUserName.Text = UserConfig.User.Name;
            this.m_textBoxUserName.TextChanged += delegate { this.m_errorProvider.Clear(); };
            this.m_labelPassword.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_FormLogin_Password;
            this.m_labelPassword.SetBounds(12, 45, 110, 20);
            this.m_textBoxPassword.Name = "m_textBoxPassword";
            this.m_textBoxPassword.SetBounds(128, 42, 190, 20);
            this.m_textBoxPassword.UseSystemPasswordChar = true;

            this.m_buttonLogin.Name = "m_buttonLogin";
            this.m_buttonLogin.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_UserManage_Login;
            this.m_buttonLogin.SetBounds(152, 76, 80, 24);
            this.m_buttonLogin.Click += new EventHandler(this.m_buttonLogin_Click);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_buttonCancel.SetBounds(238, 76, 80, 24);
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { this.m_labelUserName, this.m_textBoxUserName, this.m_labelPassword, this.m_textBoxPassword, this.m_buttonLogin, this.m_buttonCancel });
            this.AcceptButton = this.m_buttonLogin;
            this.CancelButton = this.m_buttonCancel;
        }

        /// <summary>An empty name is refused on the spot and the prompt stays; otherwise the dialog ends with the sign-in's outcome.</summary>
        private void m_buttonLogin_Click(object sender, EventArgs e)
        {
            if (this.m_textBoxUserName.Text.Trim().Length == 0)
            {
                this.m_errorProvider.SetError(this.m_textBoxUserName, SuperMap.Desktop.Properties.CoreResources.String_UserName_Empty);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            UserConfig.User.Name = this.m_textBoxUserName.Text;
            UserConfig.User.PassWord = this.m_textBoxPassword.Text;
            UserConfig.User.Login();
            this.Cursor = Cursors.Default;
            this.DialogResult = UserConfig.User.IsLogin ? DialogResult.OK : DialogResult.No;
        }
    }
}
