/*
 * A panel that collects a workspace file path and password and turns them into a
 * WorkspaceConnectionInfo. The file name is valid only when it is non-empty and ends in .sxw,
 * .smw, .sxwu or .smwu, in any case. The password is valid only when it equals the confirmation.
 * Reading WorkspaceConnectionInfo runs both checks. On success it maps the extension to a
 * WorkspaceType and fills in the path and password. On failure it returns null and shows both
 * prompts through the ErrorProvider. Checks run only when that property is read, not while typing,
 * and the browse button fills the path from a save dialog.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using System.IO;
using static SuperMap.Desktop.Application;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    ///  SuperMap Desktop中关于创建或者打开SXW或者SMW文档时的用户控件。
    /// </summary>
    internal partial class _WorkspaceInfoFile : UIUserControl
    {

        /// <summary>
        /// Holds the icons set by ShowFileNameError and ShowPasswordError; passing an empty prompt
        /// to SetError removes an icon again.
        /// </summary>
        private ErrorProvider m_errorProvider;

        public _WorkspaceInfoFile()
        {
            InitializeComponent();   
            m_errorProvider = new ErrorProvider();
            // Must follow InitializeComponent, because the labels it sets are created there.
            ProcessUIString();
        }

        /// <summary>
        /// 当前文件名是否有效
        /// </summary>
        /// <returns></returns>
        private bool IsFileNameValid()
        {
            bool result = false;
            try
            {
                // Valid means the prompt builder returned an empty string; an exception is logged
                // and counts as invalid.
                if (GetFileNameErrorPrompt().Length == 0)
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return result;
        }
        /// <summary>
        ///  当前密码是否有效（即密码和确认密码相同）
        /// </summary>
        /// <returns></returns>
        private bool IsPasswordValid()
        {
            bool result = false;
            try
            {
                // Same rule as IsFileNameValid, applied to the password prompt.
                if (GetPasswordErrorPrompt().Length == 0)
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return result;
        }
        /// <summary>
        ///  显示文件名的错误提示
        /// </summary>
        /// <returns></returns>
        private void ShowFileNameError()
        {
            try
            {
                m_errorProvider.SetIconAlignment(m_textBoxFile, ErrorIconAlignment.MiddleLeft);
                // The prompt is set whether or not there is an error, so calling this for a valid
                // name removes an earlier icon.
                m_errorProvider.SetError(m_textBoxFile, GetFileNameErrorPrompt());
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        ///  显示密码的错误提示
        /// </summary>
        /// <returns></returns>
        private void ShowPasswordError()
        {
            try
            {
                m_errorProvider.SetIconAlignment(m_textBoxPasswordConfirm, ErrorIconAlignment.MiddleLeft);
                // The mismatch is reported on the confirmation box, not on the first password box.
                m_errorProvider.SetError(m_textBoxPasswordConfirm, GetPasswordErrorPrompt());
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 获取当前密码的错误提示
        /// </summary>
        /// <returns></returns>
        private string GetPasswordErrorPrompt()
        {
            string errorPrompt =string.Empty;
            try
            {
                string password = m_textBoxPassword.Text;
                string passwordConfirm = m_textBoxPasswordConfirm.Text;
                // "abc" against "abd" gives the confirm message; two empty boxes match, so an
                // empty password is valid.
                if (!password.Equals(passwordConfirm))
                {
                    errorPrompt = CoreResources.String_ErrorProvider_Password_Confirm;
                }

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return errorPrompt;
        }
        /// <summary>
        ///  获取当前文件名的错误提示
        /// </summary>
        /// <returns></returns>
        private string GetFileNameErrorPrompt()
        {
            string errorPrompt = string.Empty;
            try
            {
                string fileName = m_textBoxFile.Text;
                // Only the first failing check sets the prompt: first empty, then no extension,
                // then unknown extension.
                if (fileName.Length == 0)
                {
                    errorPrompt = CoreResources.String_ErrorProvider_FileName_Empty;
                }
                else
                {
                    // "city" has no extension and gives ExtNone; "city.SMWU" passes after
                    // lowercasing; "city.udb" gives ExtUnknown.
                    string extName = Path.GetExtension(fileName);
                    if (extName.Length == 0)
                    {
                        errorPrompt = CoreResources.String_ErrorProvider_FileName_ExtNone;
                    }
                    else
                    {
                        extName = extName.ToLower();
                        if ((!extName.Equals(".sxw")) && (!extName.Equals(".smw")) && (!extName.Equals(".smwu")) && (!extName.Equals(".sxwu")))
                        {
                            errorPrompt = CoreResources.String_ErrorProvider_FileName_ExtUnknown;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return errorPrompt;
        }
        /// <summary>
        /// 处理界面上的字符串
        /// </summary>
        private void ProcessUIString()
        {
            m_labelFileName.Text = CoreResources.String_WorkspaceFileName;
            m_labelPasswordConfrim.Text = CoreResources.String_LabelWorkspacePassword_Confirm;
            m_labelPassword.Text = CoreResources.String_WorkspacePassword;
        }
        /// <summary>
        /// 获取控件中信息创建的WorkspaceConnectionInfo类对象
        /// </summary>
        public WorkspaceConnectionInfo WorkspaceConnectionInfo
        {
            get 
            {
                WorkspaceConnectionInfo workspaceConnectionInfo = null;
                try
                {
                    // Both checks pass before the mapping below, so the extension is already one
                    // of the four accepted ones.
                    if (IsFileNameValid() && IsPasswordValid())
                    {
                        workspaceConnectionInfo = new WorkspaceConnectionInfo();
                        string extName = Path.GetExtension(m_textBoxFile.Text);
                        // Lowercasing matches the case-insensitive comparison in
                        // GetFileNameErrorPrompt.
                        extName = extName.ToLower();
                        if (extName.Equals(".sxw"))
                        {
                            workspaceConnectionInfo.Type = WorkspaceType.SXW;
                        }
                        else if (extName.Equals(".smw"))
                        {
                            workspaceConnectionInfo.Type = WorkspaceType.SMW;
                        }
                        else if (extName.Equals(".sxwu"))
                        {
                            workspaceConnectionInfo.Type = WorkspaceType.SXWU;
                        }
                        else if (extName.Equals(".smwu"))
                        {
                            workspaceConnectionInfo.Type = WorkspaceType.SMWU;
                        }
                        else
                        {
                            workspaceConnectionInfo = null;
                        }
                        // The path typed by the user goes into Server, and the password goes in
                        // exactly as entered.
                        workspaceConnectionInfo.Server = m_textBoxFile.Text;
                        workspaceConnectionInfo.Password = m_textBoxPassword.Text;

                    }
                    else
                    {
                        // Both prompts are refreshed together, so a field that is now valid loses
                        // its old icon while the failing field shows its message; the result stays
                        // null.
                        ShowFileNameError();
                        ShowPasswordError();
                    }
                }
                catch(Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }

                return workspaceConnectionInfo;
            }
        }
        /// <summary>
        ///  浏览按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = string.Format("{0}|{1}", UI.Properties.ControlsResources.String_WorkspaceSXWFilter, UI.Properties.ControlsResources.String_WorkspaceSXWFilter);
                saveFileDialog.Title = CoreResources.String_WorkspaceSaveAs;
                // The dialog opens on the current path.
                saveFileDialog.FileName = m_textBoxFile.Text;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    m_textBoxFile.Focus();
                    // The chosen path is written back while the path box has focus, then focus
                    // moves to the password box for the next entry.
                    m_textBoxFile.Text = saveFileDialog.FileName;
                    m_textBoxPassword.Focus();
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog are logged and the text box keeps its previous path.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_labelPassword_Click(object sender, EventArgs e)
        {

        }

        private void m_textBoxPassword_TextChanged(object sender, EventArgs e)
        {

        }

        private void m_textBoxFile_TextChanged(object sender, EventArgs e)
        {

        }

        private void m_labelFileName_Click(object sender, EventArgs e)
        {

        }

    }
}
