/*
 * Shows the current user's name and login state, with a single button that logs in or logs off,
 * all read from UserConfig.User. SetUserInfo writes the three texts from the login state. A click
 * on the button either logs off, saves the user to UserConfig.UserDataPath and refreshes, or opens
 * the login dialog modally over the main form.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 功能区中显示当前用户登录信息的账户控件。
    /// </summary>
    internal partial class _RibbonAccountControl : UserControl
    {
        public _RibbonAccountControl()
        {
            InitializeComponent();
            // The labels are filled before the default user picture is assigned and stretched to
            // fit the picture box.
            SetUserInfo();
            m_pictureBoxPhtoto.SizeMode = PictureBoxSizeMode.StretchImage;
            m_pictureBoxPhtoto.Image = ControlsResources.Image_UserDefault;
        }

        private void m_buttonLogin_FontChanged(object sender, EventArgs e)
        {
            try
            {
                m_buttonLogin.Font = m_labelState.Font;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据当前用户的登录状态刷新显示的信息。
        /// </summary>
        internal void SetUserInfo()
        {
            // A logged-in user sees their name and a log-off caption; anyone else sees the visitor
            // text and a login caption.
            if (UserConfig.User.IsLogin)
            {
                m_labelUserName.Text = UserConfig.User.Name;
                m_labelState.Text = ControlsResources.String_UserManage_IsLogin;
                m_buttonLogin.Text = ControlsResources.String_UserManage_Logoff;
                return;
            }
            m_labelUserName.Text = SuperMap.Desktop.Properties.CoreResources.String_UserManage_Visitor;
            m_labelState.Text = ControlsResources.String_UserManage_LoginPlease;
            m_buttonLogin.Text = ControlsResources.String_UserManage_Login;
        }

        private void m_buttonLogin_Click(object sender, EventArgs e)
        {
            if (UserConfig.User.IsLogin)
            {
                UserConfig.User.Logoff();
                // Saving right after Logoff persists the logged-off state to the user data file
                // before the labels are refreshed.
                User.SerializeToFile(UserConfig.User, UserConfig.UserDataPath);
                SetUserInfo();
                return;
            }
            // The texts are refreshed before the modal login dialog opens; this method does not
            // refresh them again after the dialog returns.
            SetUserInfo();
            _FormLogin formLogin = new _FormLogin();
            formLogin.ShowDialog(Application.ActiveApplication.MainForm as Form);
        }
    }
}
