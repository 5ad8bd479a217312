using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Brief：This is the workspace password's form. when you open a Workspace openFile 
    /// that be set password,show this form to allow user to input password for
    /// checking,when check password successful, If password error, you will open
    /// failed.
    /// </summary>
    internal partial class _FormWorkspaceOpenFilePassword : UIForm
    {
        /// <summary>
        /// Starts as an empty string, not null. It changes only when OK is clicked.
        /// </summary>
        private string m_password;

        #region Constructor methods

        /// <summary>
        /// Constructor methods initialization some componets's states
        /// </summary>
        public _FormWorkspaceOpenFilePassword(string workspaceFileName)
        {
            this.InitializeComponent();
            m_password = string.Empty;
            // Shows which workspace file the password is for.
            this.m_textBoxWorkspaceName.Text = workspaceFileName;
            ProcessUIString();
        }

        private void ProcessUIString()
        {
            this.m_buttonOK.Text = Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Desktop.Properties.Resources.String_Button_Cancel;
            this.m_labelPrompt.Text = Desktop.Properties.CoreResources.String_WorkspacePasswordPrompt;
            this.Text = Desktop.Properties.CoreResources.String_Password;
        }
        #endregion

        /// <summary>
        /// when user canceled this method this method be used for close this form
        /// </summary>
        private void m_cancel_Click(object sender, EventArgs e)
        {
            // The designer already gives this button DialogResult.Cancel. Setting it here keeps
            // the result Cancel even if that property changes.
            DialogResult=DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// to get the user password when the user pass the validataions
        /// </summary>
        public string Password
        {
            get
            {
                return m_password;
            }
        }

        private void m_ok_Click(object sender, EventArgs e)
        {
            // The text is taken as typed, and an empty password is accepted. Read Password only
            // after ShowDialog returns OK.
            m_password = this.m_textBoxPassword.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
