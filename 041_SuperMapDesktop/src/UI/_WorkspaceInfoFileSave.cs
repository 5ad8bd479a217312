/*
 * Collects the file path, password and version used to save a workspace file, checks them, and
 * turns them into a WorkspaceConnectionInfo. The constructor fills the version combo box. Event
 * handlers then keep the file extension in step with the chosen version, and turn the password
 * boxes off for .sxwu files. Reading the WorkspaceConnectionInfo property shows error icons and
 * returns either a filled object or null. The error provider and the combo box's selected
 * ComboBoxItem are shared state: most methods cast SelectedItem to ComboBoxItem and read its Data
 * as a WorkspaceVersion.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using static SuperMap.Desktop.CommonToolkit;


namespace SuperMap.Desktop.UI
{
    internal partial class _WorkspaceInfoFileSave : UIUserControl
    {
        /// <summary>
        /// One provider serves both the file box and the confirm-password box, so calling Clear on
        /// it removes the icons from both.
        /// </summary>
        private ErrorProvider m_errorProvider;

        public _WorkspaceInfoFileSave()
        {
            // Must run first, because the controls that InitializeControls and ProcessUIString
            // touch are only created here.
            InitializeComponent();
            this.m_errorProvider = new ErrorProvider();
            this.InitializeControls();
            this.ProcessUIString();
        }

        /// <summary>
        /// Adds UGC70 and then UGC60, so index 0 makes UGC70 the default; any exception is
        /// swallowed.
        /// </summary>
        private void InitializeControls()
        {
            try
            {
                ComboBoxItem item = new ComboBoxItem(WorkspaceVersion.UGC70, WorkspaceWrap.GetWorkspaceVersionName(WorkspaceVersion.UGC70));
                this.m_comboBoxVersion.Items.Add(item);
                item = new ComboBoxItem(WorkspaceVersion.UGC60, WorkspaceWrap.GetWorkspaceVersionName(WorkspaceVersion.UGC60));
                this.m_comboBoxVersion.Items.Add(item);
                // Raises SelectedIndexChanged, but the file box is still empty here, so that
                // handler returns without doing anything.
                this.m_comboBoxVersion.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        private bool IsFileNameValid()
        {
            bool valid = false;

            try
            {
                // Runs the full file-name check again, so the result always agrees with the icon
                // that ShowFileNameError shows.
                if (this.GetFileNameErrorPrompt().Length == 0)
                {
                    valid = true;
                }
            }
            catch (Exception exception)
            {
                // On an exception, valid stays false, so a failed check counts as invalid.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return valid;
        }

        private bool IsPasswordValid()
        {
            bool valid = false;

            try
            {
                if (this.GetPasswordErrorPrompt().Length == 0)
                {
                    valid = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return valid;
        }

        /// <summary>
        /// Always sets the prompt, even when it is empty; an empty string removes any icon already
        /// on the file box.
        /// </summary>
        private void ShowFileNameError()
        {
            try
            {
                this.m_errorProvider.SetIconAlignment(this.m_textBoxFile, ErrorIconAlignment.MiddleLeft);
                this.m_errorProvider.SetError(this.m_textBoxFile, this.GetFileNameErrorPrompt());
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void ShowPasswordError()
        {
            try
            {
                // The icon goes beside the confirm box, not the first password box, because the
                // only password rule is that the two entries match.
                this.m_errorProvider.SetIconAlignment(this.m_textBoxPasswordConfirm, ErrorIconAlignment.MiddleLeft);
                this.m_errorProvider.SetError(this.m_textBoxPasswordConfirm, this.GetPasswordErrorPrompt());
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private string GetPasswordErrorPrompt()
        {
            string prompt = string.Empty;

            try
            {
                string pwd = this.m_textBoxPassword.Text;
                string confirmPwd = this.m_textBoxPasswordConfirm.Text;

                // Uses an ordinal, case-sensitive comparison; two empty boxes are equal, so an
                // empty password passes.
                if (!pwd.Equals(confirmPwd))
                {
                    prompt = CoreResources.String_ErrorProvider_Password_Confirm;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return prompt;
        }

        private bool IsSupportWorkspaceFileExt(string ext)
        {
            bool supported = false;

            // Lower-cases the extension first, so ".SMWU" is accepted; an empty extension also
            // counts as supported.
            ext = ext.ToLower();
            if (ext.Length == 0 || ext.Equals(".sxw") || ext.Equals(".smw") || ext.Equals(".sxwu") || ext.Equals(".smwu"))
            {
                supported = true;
            }

            return supported;
        }

        /// <summary>
        /// Checks run in order, and the first failure decides the prompt: empty name, then unknown
        /// extension, then extension not matching the version, then missing directory. An empty
        /// result means valid.
        /// </summary>
        private string GetFileNameErrorPrompt()
        {
            string prompt = string.Empty;

            try
            {
                string fileName = this.m_textBoxFile.Text;
                if (fileName.Length > 0)
                {
                    string ext = Path.GetExtension(fileName);
                    // HasExtension rejects a name with no extension before
                    // IsSupportWorkspaceFileExt can accept it, so "D:\data\ws" gets the
                    // unknown-extension prompt.
                    if (!Path.HasExtension(fileName) ||
                        !this.IsSupportWorkspaceFileExt(ext))
                    {
                        prompt = CoreResources.String_ErrorProvider_FileName_ExtUnknown;
                    }
                    else if(!IsFileTypeMatchWorkspaceVersion(ext, (WorkspaceVersion)(this.m_comboBoxVersion.SelectedItem as ComboBoxItem).Data))
                    {
                        prompt = ControlsResources.String_ErrorProvider_FileName_ExtNotMatch;
                    }
                    else
                    {
                        // GetDirectoryName returns an empty string for a bare name such as
                        // "ws.smwu", and Directory.Exists("") is false, so such a name gets the
                        // missing-path prompt; a null directory (a root path) skips the check.
                        string dir = Path.GetDirectoryName(fileName);
                        if (dir != null && !Directory.Exists(dir))
                        {
                            prompt = ControlsResources.String_Path_UnExisted;
                        }
                    }
                }
                else
                {
                    prompt = CoreResources.String_WorkspaceName_Empty;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return prompt;
        }

        private void ProcessUIString()
        {
            // Replaces the placeholder label texts set in the designer with resource strings.
            this.m_labelFileName.Text = CoreResources.String_WorkspaceFileName;
            this.m_labelPasswordConfrim.Text = CoreResources.String_LabelWorkspacePassword_Confirm;
            this.m_labelPassword.Text = CoreResources.String_WorkspacePassword;
            this.m_labelVersion.Text = Properties.ControlsResources.String_Label_WorkspaceVersion;
        }

        /// <summary>
        /// Reading this property has side effects: it updates both error icons each time. It
        /// returns null when either check fails, when the extension maps to WorkspaceType.Default,
        /// or when an exception occurs.
        /// </summary>
        public WorkspaceConnectionInfo WorkspaceConnectionInfo
        {
            get
            {
                WorkspaceConnectionInfo info = null;

                try
                {
                    this.ShowFileNameError();
                    this.ShowPasswordError();
                    if (this.IsFileNameValid() && this.IsPasswordValid())
                    {
                        info = new WorkspaceConnectionInfo();
                        string ext = Path.GetExtension(this.m_textBoxFile.Text);
                        // The type lookup gets the extension in upper case; for example ".smwu"
                        // becomes ".SMWU".
                        ext = ext.ToUpper();
                        info.Type = WorkspaceTypeWrap.GetWorkspaceTypeByFileExt(ext);
                        // WorkspaceType.Default is treated as an extension with no workspace type,
                        // so no info is returned.
                        if (info.Type == WorkspaceType.Default)
                        {
                            info = null;
                        }
                        else
                        {
                            // Server holds the full path exactly as typed.
                            info.Server = this.m_textBoxFile.Text;
                            info.Password = this.m_textBoxPassword.Text;
                            info.Version = (WorkspaceVersion)(this.m_comboBoxVersion.SelectedItem as ComboBoxItem).Data;
                        }
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }

                return info;
            }
        }

        /// <summary>
        /// 根据工作空间版本得到文件类型的过滤字符串
        /// </summary>
        private string GetWorkspaceFileFilter(WorkspaceVersion version)
        {
            string filter = string.Empty;

            // UGC60 and UGC70 get the .smwu and .sxwu filters, and SFC50 and SFC60 get the .smw
            // and .sxw filters, joined with "|". Any other version gives an empty filter.
            if (version==WorkspaceVersion.UGC60 ||
                version==WorkspaceVersion.UGC70)
            {
                filter = string.Format("{0}|{1}", ControlsResources.String_WorkspaceSMWUFilter, ControlsResources.String_WorkspaceSXWUFilter);
            }
            else if(version==WorkspaceVersion.SFC50 || version==WorkspaceVersion.SFC60)
            {
                filter = string.Format("{0}|{1}", ControlsResources.String_WorkspaceSMWFilter, ControlsResources.String_WorkspaceSXWFilter);
            }

            return filter;
        }

        private void m_buttonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                // The filter follows the version chosen at the moment the dialog opens, so the
                // version should be picked before browsing.
                fileDialog.Filter = this.GetWorkspaceFileFilter((WorkspaceVersion)(this.m_comboBoxVersion.SelectedItem as ComboBoxItem).Data);
                fileDialog.Title = CoreResources.String_WorkspaceSaveAs;
                string fileName = m_textBoxFile.Text;
                string ext = Path.GetExtension(fileName);
                // Strips the extension so the dialog starts from the bare name; for example
                // "D:\a\ws.smwu" becomes "D:\a\ws", cut at the last '.'.
                if (ext != null && (ext.Length!=0))
                {
                    int index = fileName.LastIndexOf('.');
                    fileDialog.FileName = fileName.Substring(0, index);//把扩展名移除
                }
                else
                {
                    fileDialog.FileName = m_textBoxFile.Text; 
                }
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.m_textBoxFile.Focus();
                    // Setting the text raises TextChanged, which checks the new extension again
                    // and turns the password boxes on or off before focus moves to the password
                    // box.
                    m_textBoxFile.Text = fileDialog.FileName;
                    this.m_textBoxPassword.Focus();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_labelPassword_Click(object sender, EventArgs e)
        {

        }

        private void m_textBoxPassword_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every edit. It clears all error icons, shows the file error again only when the
        /// extension does not match the version, and turns off and empties both password boxes for
        /// .sxwu. An empty path changes nothing, and exceptions are swallowed.
        /// </summary>
        private void m_textBoxFile_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string filePath = m_textBoxFile.Text;

                if (filePath.Length != 0)
                {
                    // Clear also removes any password-mismatch icon, which only comes back on the
                    // next read of WorkspaceConnectionInfo.
                    this.m_errorProvider.Clear();
                    string fileExt = Path.GetExtension(filePath);

                    if (!this.IsFileTypeMatchWorkspaceVersion(fileExt, (WorkspaceVersion)(this.m_comboBoxVersion.SelectedItem as ComboBoxItem).Data))//文件类型不匹配时
                    {
                        this.ShowFileNameError();
                    }
                    // The comparison ignores case, so ".SXWU" also turns off the password boxes.
                    if (String.Equals(fileExt, ".sxwu", StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.m_textBoxPassword.Enabled = false;
                        this.m_textBoxPasswordConfirm.Enabled = false;
                        if (this.m_textBoxPassword.Text != string.Empty)
                        {
                            // Both boxes are emptied, so a password typed before switching to
                            // .sxwu is never returned in the connection info.
                            this.m_textBoxPassword.Text = string.Empty;
                        }
                        if (this.m_textBoxPasswordConfirm.Text != string.Empty)
                        {
                            this.m_textBoxPasswordConfirm.Text = string.Empty;
                        }
                    }
                    else
                    {
                        this.m_textBoxPassword.Enabled = true;
                        this.m_textBoxPasswordConfirm.Enabled = true;
                    }
                }
            }
            catch
            { }
        }

        private void m_labelFileName_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Case-insensitive. An empty extension matches any version; .smw and .sxw match only SFC50
        /// and SFC60; .smwu and .sxwu match only UGC60 and UGC70. Every other pair returns false;
        /// for example (".SXWU", UGC60) gives true and (".smw", UGC70) gives false.
        /// </summary>
        private bool IsFileTypeMatchWorkspaceVersion(string fileExt, WorkspaceVersion version)
        {
            bool bRet = false;
            fileExt = fileExt.ToLower();

            if (fileExt.Length == 0)
            {
                bRet = true;
                return bRet;
            }

            if (fileExt.Equals(".smw") || fileExt.Equals(".sxw"))
            {
                if (version == WorkspaceVersion.SFC50 || version == WorkspaceVersion.SFC60)
                {
                    bRet = true;
                    return bRet;
                }
            }

            if (fileExt.Equals(".smwu") || fileExt.Equals(".sxwu"))
            {
                if (version == WorkspaceVersion.UGC60 || version == WorkspaceVersion.UGC70)
                {
                    bRet = true;
                    return bRet;
                }
            }
            return false;
        }

        /// <summary>
        /// When the current extension does not fit the new version, swaps it for the matching one;
        /// for example "a.smw" with UGC70 becomes "a.smwu" and "b.sxwu" with SFC60 becomes "b.sxw".
        /// </summary>
        private void m_comboBoxVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            string fileName = this.m_textBoxFile.Text;
            
            if (fileName.Length != 0)
            {
                string ext = Path.GetExtension(fileName);
                WorkspaceVersion version = (WorkspaceVersion)(this.m_comboBoxVersion.SelectedItem as ComboBoxItem).Data;
                if (!IsFileTypeMatchWorkspaceVersion(ext,version))
                {
                    // If no branch below matches, this stays empty and the file box is cleared.
                    string newFileName = string.Empty;//新的文件名
                    if (version == WorkspaceVersion.SFC50 ||
                      version == WorkspaceVersion.SFC60)
                    {
                        if (fileName.EndsWith(".smwu"))
                        {
                            newFileName = Path.ChangeExtension(fileName, ".smw");
                        }
                        else if (fileName.EndsWith(".sxwu"))
                        {
                            newFileName = Path.ChangeExtension(fileName,".sxw");
                        }
                    }
                    else if (version == WorkspaceVersion.UGC60 ||
                      version == WorkspaceVersion.UGC70)
                    {
                        if (fileName.EndsWith(".smw"))
                        {
                            newFileName = Path.ChangeExtension(fileName, ".smwu");
                        }
                        else if (fileName.EndsWith(".sxw"))
                        {
                            newFileName = Path.ChangeExtension(fileName, ".sxwu");
                        }
                    }
                    // Assigning the text raises TextChanged, which clears the icons, checks the
                    // new name and updates the password boxes.
                    this.m_textBoxFile.Text = newFileName;
                }
                else
                {
                    this.m_errorProvider.Clear();//不然的话，改过新的类型，改到与原来文件名一致时会报错
                }
            }
        }
    }
}
