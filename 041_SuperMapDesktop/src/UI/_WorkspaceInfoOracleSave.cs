/*
 * Collects the settings for saving a workspace to an Oracle database: instance, database name,
 * user, password, workspace name and version. The instance list is rebuilt each time it drops
 * down, from the net service names in tnsnames.ora under each ORACLE_HOME found in the registry.
 * The workspace-name list is filled from the server through the connection info that the
 * WorkspaceConnectionInfo property builds from the controls. AmendInvalidParamter marks the
 * required fields that are still empty with error icons, and editing those fields clears the
 * icons. Leaving the workspace-name box warns when that name already exists and empties the box
 * unless the user agrees to replace it.
 */
using SuperMap.Data;
using SuperMap.Desktop;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Oracle工作空间设置控件
    /// </summary>
	internal class _WorkspaceInfoOracleSave : UIUserControl
	{
        /// <summary>
        /// Holds the icons set by ShowErrorPrompt; any change to the instance, user or
        /// workspace-name field clears all of them.
        /// </summary>
        private ErrorProvider m_errorProvider;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// 服务器标签
        /// </summary>
		private UILabel m_labelServer;
        /// <summary>
        /// 数据库名称标签
        /// </summary>
		private UILabel m_labelDatabase;
        /// <summary>
        /// 数据库访问用户名标签
        /// </summary>
		private UILabel m_labelUser;
        /// <summary>
        /// 数据库访问密码标签
        /// </summary>
		private UILabel m_labelPassword;
        /// <summary>
        /// 数据库名称文本框
        /// </summary>
		private UITextBox m_textBoxDatabase;
        /// <summary>
        /// 数据库访问用户名文本框（必填）
        /// </summary>
		private UITextBox m_textBoxUser;
        /// <summary>
        /// 数据库访问密码文本框
        /// </summary>
		private UITextBox m_textBoxPassword;

		private UILabel m_labelName;
		/// <summary>
		/// Editable list of workspace names, refilled from the server when it drops down; its text
		/// is checked against existing names when it loses focus.
		/// </summary>
		private UIComboBox m_comboBoxWorkspaceName;
		/// <summary>
		/// Editable list of Oracle instances; whatever text it holds, typed or picked, becomes
		/// WorkspaceConnectionInfo.Server.
		/// </summary>
		private UIComboBox m_comboBoxServer;
        /// <summary>
        /// List of ComboBoxItem entries whose Data holds a WorkspaceVersion; typing is disabled, so
        /// only listed versions can be chosen.
        /// </summary>
        private UIComboBox m_comboBoxVersion;
        private UILabel m_labelVersion;
		#region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
		public _WorkspaceInfoOracleSave()
		{
			// The designer controls must exist before InitializeControls fills the version list
			// and ProcessUIString replaces the designer's placeholder label text with resource
			// strings.
			this.InitializeComponent();
            m_errorProvider = new ErrorProvider();
            InitializeControls();
            ProcessUIString();
		}

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeControls()
        {
            try
            {
                // 版本号
                ComboBoxItem workspaceVersionItem = new ComboBoxItem(WorkspaceVersion.UGC70, WorkspaceWrap.GetWorkspaceVersionName(WorkspaceVersion.UGC70));
                // Each item pairs the WorkspaceVersion value, later read back from Data, with its
                // display name.
                this.m_comboBoxVersion.Items.Add(workspaceVersionItem);
            
                workspaceVersionItem = new ComboBoxItem(WorkspaceVersion.UGC60, WorkspaceWrap.GetWorkspaceVersionName(WorkspaceVersion.UGC60));
                this.m_comboBoxVersion.Items.Add(workspaceVersionItem);
                // Index 0 is UGC70, the first item added, so it is preselected.
                this.m_comboBoxVersion.SelectedIndex = 0;
            }
            catch
            { 
                // do nothing
            }
        }

        /// <summary>
        /// 实始化界面的UI字符资源
        /// </summary>
        private void ProcessUIString()
        {
            this.m_labelServer.Text = SuperMap.Desktop.Properties.Resources.String_Label_DataSource_Instance;
            this.m_labelDatabase.Text = SuperMap.Desktop.Properties.Resources.String_Label_DatabaseName;
            this.m_labelUser.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_DataUser;
            this.m_labelPassword.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_DataPassword;
            this.m_labelName.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_WorkspaceName;
            this.m_labelVersion.Text = Properties.ControlsResources.String_Label_WorkspaceVersion;
        }

		#endregion

		#region 属性

        /// <summary>
        /// 获取工作空间信息
        /// </summary>
		public WorkspaceConnectionInfo WorkspaceConnectionInfo
		{
			get
			{
				// A new object is built on every read, so it always reflects the controls' current
				// contents.
				WorkspaceConnectionInfo connetionInfo = new WorkspaceConnectionInfo();
                // If any step throws, the fields not yet set keep their new-object defaults and no
                // error is reported.
                try
                {
                	connetionInfo.Server = this.m_comboBoxServer.Text;
					connetionInfo.Database = m_textBoxDatabase.Text;
					connetionInfo.User = m_textBoxUser.Text;
					connetionInfo.Password = m_textBoxPassword.Text;
					connetionInfo.Type = WorkspaceType.Oracle;
					connetionInfo.Name = this.m_comboBoxWorkspaceName.Text;
					// With no selected item the cast gives null and reading Data throws; the catch
					// below swallows this after every other field has been set.
					connetionInfo.Version = (WorkspaceVersion)(this.m_comboBoxVersion.SelectedItem as ComboBoxItem).Data;
                }
                catch
                {
                    // do nothing
                }

				return connetionInfo;
			}
		}

		#endregion

		#region 方法

        /// <summary>
        /// 弹出信息提示框
        /// </summary>
        /// <param name="errorPrompts">key:参数所在的控件，value:该控件的错误提示信息</param>
        private void ShowErrorPrompt(Dictionary<Control, string> errorPrompts)
        {
            try
            {
                // Each flagged control gets an icon on its middle-left, with its message as the
                // icon's tooltip.
                foreach (KeyValuePair<Control, string> item in errorPrompts)
                {
                    // 设置控制项的影响提示信息
                    m_errorProvider.SetIconAlignment(item.Key, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(item.Key, item.Value);
                }
            }
            catch
            { 
                // do nothing
            }
        }

        /// <summary>
        /// 获取Oracle实例
        /// </summary>
        /// <param name="oracleHome"></param>
        private void ReadInstance(string oracleHome)
        {
            try
            {
                string sign = string.Empty;
                string entry = string.Empty;
                // Builds the path oracleHome\network\ADMIN\tnsnames.ora; if the file cannot be
                // opened, the catch ends the call and nothing is added.
                string path = oracleHome + "\\network\\ADMIN\\tnsnames.ora";
                StreamReader reader = File.OpenText(path);

                while(!reader.EndOfStream)
                {
                    sign = reader.ReadLine();
                    sign = sign.Trim();
                    // Blank lines and lines starting with "#" are skipped; a line without "="
                    // leaves entry empty, so it adds nothing.
                    if ((sign.Length != 0) && !sign.Substring(0, 1).Equals("#"))
                    {
                        entry = string.Empty;
                        // An entry starts at a line containing "=" and continues through the
                        // following non-blank lines, each one trimmed and appended, so a
                        // multi-line entry becomes one string that ends at the next blank line.
                        if (sign.Contains("="))
                        {
                            sign = sign.Trim();
                            entry = entry + sign;
                            while (!reader.EndOfStream)
                            {
                                sign = reader.ReadLine();
                                sign = sign.Trim();
                                if (sign.Length == 0)
                                {
                                    break;
                                }
                                entry = entry + sign;
                            }
                        }
                        // Only entries containing both "=" and "HOST" are used. Lines "ORCL =",
                        // "(DESCRIPTION =" and "(ADDRESS = (PROTOCOL = TCP)(HOST = db1)(PORT =
                        // 1521))" join into one string, and the text before its first "=" gives
                        // the name "ORCL".
                        int index = entry.IndexOf("=");
                        int startIndex = entry.IndexOf("HOST");
                        if ((startIndex >= 0) && (index >= 0))
                        {
                            sign = entry.Substring(0, index);
                            sign = sign.Trim();
                            // The same name found under several Oracle homes is listed once.
                            if (!this.m_comboBoxServer.Items.Contains(sign))
                            {
                                this.m_comboBoxServer.Items.Add(sign);
                            }
                            // Cuts the host value out: from "HOST" up to the next ")", then after
                            // the "=", so "HOST = db1)(PORT = 1521))" yields "db1". A HOST with no
                            // ")" after it throws, which ends the whole read; names added before
                            // that stay in the list.
                            sign = entry.Substring(startIndex);
                            startIndex = sign.IndexOf(")");
                            sign = sign.Substring(0, startIndex);
                            startIndex = sign.IndexOf("=");
                            sign = sign.Substring(startIndex + 1, (sign.Length - startIndex) - 1);
                            sign = sign.Trim();
                        }
                    }
                }
            }
            catch
            { 
                // do nothing
            }
        }

        /// <summary>
        /// 弹出是否覆盖已存在的工作空间（另存为）的提示信息
        /// </summary>
        /// <returns></returns>
        private DialogResult ShowSaveAsMessageBox(string workspaceName)
        {
            // If building or showing the message throws, No is returned, so the caller empties the
            // name.
            DialogResult dialogResult = DialogResult.No;

            try
            {
                string message = String.Format(Properties.ControlsResources.String_Message_WorkspaceExist, workspaceName) + "\n" + Properties.ControlsResources.String_Message_IsReplace;
                dialogResult = MessageBox.Show(message, Properties.ControlsResources.String_Title_SaveAs, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return dialogResult;
        }
		#endregion

		#region 事件

        /// <summary>
        /// Oracle实例下拉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void m_comboBoxServer_DropDown(object sender, EventArgs e)
		{
			// The list is cleared and rebuilt on every drop-down, so it follows changes to the
			// installed Oracle homes.
			this.m_comboBoxServer.Items.Clear();
			// ORACLE_HOME is read first directly under HKLM\SOFTWARE\Oracle, then under each of
			// its subkeys; a missing value gives null, and ReadInstance then adds nothing.
			string value = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Oracle", "ORACLE_HOME", null) as string;
			this.ReadInstance(value);
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Oracle");
			if (key != null)
			{
				string[] subKeyNames = key.GetSubKeyNames();
				for (short i = 0; i < key.SubKeyCount; i = (short)(i + 1))
				{
					Microsoft.Win32.RegistryKey homeKey = key.OpenSubKey(subKeyNames[i]);
					value = homeKey.GetValue("ORACLE_HOME") as string;
					this.ReadInstance(value);
				}
			}
			// Selecting the first name fills the box's text, and the resulting
			// SelectedIndexChanged clears any error icons.
			if (this.m_comboBoxServer.Items.Count > 0)
			{
				this.m_comboBoxServer.SelectedIndex = 0;
			}
        }

        /// <summary>
        /// ComboBox下拉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxWorkspaceName_DropDown(object sender, EventArgs e)
        {
            // The wait cursor is set on this control and restored after the catch, so it resets
            // even if the query fails.
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // 先判断连接信息对不对
                if (WorkspaceWrap.IsConenctionInfoValid(WorkspaceConnectionInfo))
                {
                    // The list is cleared only after the connection info passes validation, so
                    // invalid settings leave the old names in place.
                    this.m_comboBoxWorkspaceName.Items.Clear();
                    string[] workspaceNames = Workspace.GetWorkspaceName(WorkspaceConnectionInfo);
                    foreach (string workspaceName in workspaceNames)
                    {
                        this.m_comboBoxWorkspaceName.Items.Add(workspaceName);
                    }
                }
            }
            catch
            {
                // do nothing
            }
            Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 修改无效的参数
        /// </summary>
		public bool AmendInvalidParamter()
        {
            // Stays false if the check itself throws.
            bool result = false;
            try
            {
                Dictionary<Control, string> errorPrompts = GetErrorPrompts();
                // A null dictionary counts the same as an empty one, meaning every required field
                // is filled.
                if (errorPrompts == null || errorPrompts.Count == 0)
                {
                    result = true;
                }
                else
                {
                    // 提示设置的参数错误
                    ShowErrorPrompt(errorPrompts);
                    result = false;

                }
            }
            catch
            { 
                // do nothing
            }
            return result;
        }

        /// <summary>
        /// 参数设置有误，将提示放在字典中返回
        /// </summary>
        /// <returns>参数设置有误的提示集合</returns>
        private Dictionary<Control, string> GetErrorPrompts()
        {
            Dictionary<Control, string> errorPrompts = null;
            try
            {
                // 放入哈希表中，以控件和错误提示信息作为key/value
                errorPrompts = new Dictionary<Control, string>();

                // Only the instance, user and workspace-name fields are required; the database
                // name and password may be empty, and whitespace-only text counts as filled.
                if (m_comboBoxServer.Text.Length == 0)
                {
                    errorPrompts.Add(m_comboBoxServer, CoreResources.String_InstanceName_Empty);
                }
                if (m_textBoxUser.Text.Length == 0)
                {
                    errorPrompts.Add(m_textBoxUser, CoreResources.String_UserName_Empty);
                }
                if (m_comboBoxWorkspaceName.Text.Length == 0)
                {
                    errorPrompts.Add(m_comboBoxWorkspaceName, CoreResources.String_WorkspaceName_Empty);
                }
            }
            catch
            {
                // do nothing
            }
            return errorPrompts;
        }

        /// <summary>
        /// Oracle实例选中下拉框值发生改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears every icon, not only this field's, so editing one field hides the others
            // until the next check.
            m_errorProvider.Clear();
        }

        /// <summary>
        /// 当用户名文本框的值发生改变时触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxUser_TextChanged(object sender, EventArgs e)
        {
            m_errorProvider.Clear();
        }

		private void m_comboBoxWorkspaceName_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_errorProvider.Clear();
		}

		private void m_comboBoxWorkspaceName_LostFocus(object sender, EventArgs e)
		{
            try
            {
                string workspaceName = this.m_comboBoxWorkspaceName.Text;
                if (!string.IsNullOrEmpty(workspaceName))
                {
                    // Asks the server for its workspace names using the current connection info;
                    // any failure is written to the output window rather than shown to the user.
                    string[] workspaceNames = Workspace.GetWorkspaceName(WorkspaceConnectionInfo);
                    if (workspaceNames != null && workspaceNames.Length > 0)
                    {
                        for (int i = 0; i < workspaceNames.Length; i++)
                        {
                            // Case is ignored, so "Map" matches an existing "MAP".
                            if (workspaceName.Equals(workspaceNames[i], StringComparison.CurrentCultureIgnoreCase))
                            {
                                DialogResult result = this.ShowSaveAsMessageBox(workspaceName);
                                // Answering No empties the box, so the next AmendInvalidParamter
                                // call flags it; Yes keeps the name so the existing workspace is
                                // replaced.
                                if (result == DialogResult.No)
                                {
                                    this.m_comboBoxWorkspaceName.Text = string.Empty;
                                }
                                // Stopping at the first match shows the prompt once.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
		}
		#endregion

		#region 组码生成器代码

		/// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
		{
            // The designer container, when present, is disposed before the base control and its
            // child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
			base.Dispose(disposing);
		}

        /// <summary>
        /// 设计器支持，不能修改
        /// </summary>
		private void InitializeComponent()
		{
            this.m_labelServer = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDatabase = new SuperMap.Desktop.UI.UILabel();
            this.m_labelUser = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPassword = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxDatabase = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxUser = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxPassword = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelName = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxWorkspaceName = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxServer = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxVersion = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelVersion = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // mLabelServer
            // 
            this.m_labelServer.AutoSize = true;
            this.m_labelServer.BackColor = System.Drawing.Color.Transparent;
            this.m_labelServer.Location = new System.Drawing.Point(3, 9);
            this.m_labelServer.Name = "m_labelServer";
            this.m_labelServer.Size = new System.Drawing.Size(47, 12);
            this.m_labelServer.TabIndex = 0;
            this.m_labelServer.Text = "Server:";
            // 
            // mLabelDatabase
            // 
            this.m_labelDatabase.AutoSize = true;
            this.m_labelDatabase.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatabase.Location = new System.Drawing.Point(3, 33);
            this.m_labelDatabase.Name = "m_labelDatabase";
            this.m_labelDatabase.Size = new System.Drawing.Size(83, 12);
            this.m_labelDatabase.TabIndex = 2;
            this.m_labelDatabase.Text = "DatabaseName:";
            // 
            // mLabelUser
            // 
            this.m_labelUser.AutoSize = true;
            this.m_labelUser.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUser.Location = new System.Drawing.Point(3, 58);
            this.m_labelUser.Name = "m_labelUser";
            this.m_labelUser.Size = new System.Drawing.Size(59, 12);
            this.m_labelUser.TabIndex = 4;
            this.m_labelUser.Text = "UserName:";
            // 
            // mLabelPassword
            // 
            this.m_labelPassword.AutoSize = true;
            this.m_labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPassword.Location = new System.Drawing.Point(3, 83);
            this.m_labelPassword.Name = "m_labelPassword";
            this.m_labelPassword.Size = new System.Drawing.Size(59, 12);
            this.m_labelPassword.TabIndex = 6;
            this.m_labelPassword.Text = "Password:";
            // 
            // mTextBoxDatabase
            // 
            this.m_textBoxDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDatabase.Location = new System.Drawing.Point(120, 30);
            this.m_textBoxDatabase.Name = "m_textBoxDatabase";
            this.m_textBoxDatabase.Size = new System.Drawing.Size(239, 21);
            this.m_textBoxDatabase.TabIndex = 3;
            // 
            // mTextBoxUser
            // 
            this.m_textBoxUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxUser.Location = new System.Drawing.Point(120, 55);
            this.m_textBoxUser.Name = "m_textBoxUser";
            this.m_textBoxUser.Size = new System.Drawing.Size(239, 21);
            this.m_textBoxUser.TabIndex = 5;
            this.m_textBoxUser.TextChanged += new System.EventHandler(this.m_textBoxUser_TextChanged);
            // 
            // mTextBoxPassword
            // 
            this.m_textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPassword.Location = new System.Drawing.Point(120, 80);
            this.m_textBoxPassword.Name = "m_textBoxPassword";
            this.m_textBoxPassword.Size = new System.Drawing.Size(239, 21);
            this.m_textBoxPassword.TabIndex = 7;
            this.m_textBoxPassword.UseSystemPasswordChar = true;
            // 
            // mLabelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelName.Location = new System.Drawing.Point(3, 108);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(89, 12);
            this.m_labelName.TabIndex = 8;
            this.m_labelName.Text = "workspaceName:";
            // 
            // mComboBoxWorkspaceName
            // 
            this.m_comboBoxWorkspaceName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxWorkspaceName.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxWorkspaceName.FormattingEnabled = true;
            this.m_comboBoxWorkspaceName.Location = new System.Drawing.Point(120, 105);
            this.m_comboBoxWorkspaceName.Name = "m_comboBoxWorkspaceName";
            this.m_comboBoxWorkspaceName.Size = new System.Drawing.Size(239, 20);
            this.m_comboBoxWorkspaceName.TabIndex = 9;
            this.m_comboBoxWorkspaceName.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxWorkspaceName_SelectedIndexChanged);
            this.m_comboBoxWorkspaceName.DropDown += new System.EventHandler(this.m_comboBoxWorkspaceName_DropDown);
            this.m_comboBoxWorkspaceName.LostFocus += new System.EventHandler(this.m_comboBoxWorkspaceName_LostFocus);
            // 
            // mComboBoxServer
            // 
            this.m_comboBoxServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxServer.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxServer.FormattingEnabled = true;
            this.m_comboBoxServer.Location = new System.Drawing.Point(120, 6);
            this.m_comboBoxServer.Name = "m_comboBoxServer";
            this.m_comboBoxServer.Size = new System.Drawing.Size(239, 20);
            this.m_comboBoxServer.TabIndex = 1;
            this.m_comboBoxServer.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxServer_SelectedIndexChanged);
            this.m_comboBoxServer.DropDown += new System.EventHandler(this.m_comboBoxServer_DropDown);
            // 
            // mComboBoxVersion
            // 
            this.m_comboBoxVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxVersion.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxVersion.FormattingEnabled = true;
            this.m_comboBoxVersion.Location = new System.Drawing.Point(120, 129);
            this.m_comboBoxVersion.Name = "m_comboBoxVersion";
            this.m_comboBoxVersion.Size = new System.Drawing.Size(239, 20);
            this.m_comboBoxVersion.TabIndex = 11;
            // 
            // mLabelVersion
            // 
            this.m_labelVersion.AutoSize = true;
            this.m_labelVersion.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVersion.Location = new System.Drawing.Point(3, 132);
            this.m_labelVersion.Name = "m_labelVersion";
            this.m_labelVersion.Size = new System.Drawing.Size(107, 12);
            this.m_labelVersion.TabIndex = 10;
            this.m_labelVersion.Text = "workspaceVersion:";
            // 
            // WorkspaceInfoOracleSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_comboBoxVersion);
            this.Controls.Add(this.m_labelVersion);
            this.Controls.Add(this.m_comboBoxServer);
            this.Controls.Add(this.m_comboBoxWorkspaceName);
            this.Controls.Add(this.m_labelName);
            this.Controls.Add(this.m_textBoxPassword);
            this.Controls.Add(this.m_textBoxUser);
            this.Controls.Add(this.m_textBoxDatabase);
            this.Controls.Add(this.m_labelPassword);
            this.Controls.Add(this.m_labelUser);
            this.Controls.Add(this.m_labelDatabase);
            this.Controls.Add(this.m_labelServer);
            this.Name = "_WorkspaceInfoOracleSave";
            this.Size = new System.Drawing.Size(362, 153);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
	}
}
