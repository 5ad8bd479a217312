/*
 * A panel that collects SQL Server workspace details: server, database, user, password, workspace
 * name and one of two workspace versions. WorkspaceConnectionInfo builds a fresh connection info
 * from the fields on each read. AmendInvalidParamter checks that server and workspace name are
 * filled, shows an error icon beside each empty one and returns whether all passed. The server
 * list is refilled each time it opens, from the first column of DatasourceWrap.CurrentDataTable.
 * The workspace-name list is refilled from the database only when the current details are valid.
 * Changing the server or workspace-name selection, or the user text, clears every error icon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using static SuperMap.Desktop.CommonToolkit;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 输入SQLServer数据库的基本信息的界面，打开和另存略有不同
    /// </summary>
    internal class _WorkspaceInfoSQLSave : UIUserControl
    {
        public _WorkspaceInfoSQLSave()
        {
            // Controls must exist before InitializeControls and ProcessUIString fill and relabel
            // them.
            InitializeComponent();
            m_errorProvider = new ErrorProvider();
            this.InitializeControls();
            this.ProcessUIString();
        }

        private void InitializeControls()
        {
            try
            {
                ComboBoxItem item = new ComboBoxItem(WorkspaceVersion.UGC60, WorkspaceWrap.GetWorkspaceVersionName(WorkspaceVersion.UGC60));
                m_comboBoxVersion.Items.Add(item);
                item = new ComboBoxItem(WorkspaceVersion.SFC60, WorkspaceWrap.GetWorkspaceVersionName(WorkspaceVersion.SFC60));
                m_comboBoxVersion.Items.Add(item);
                // The version list holds exactly UGC60 then SFC60, with UGC60 preselected, so the
                // getter's cast of SelectedItem normally has an item to read.
                m_comboBoxVersion.SelectedIndex = 0;
            }
            catch
            { }
        }

        private void ProcessUIString()
        {
            // Replaces the designer's placeholder label texts with localized resource strings.
            this.m_labelServer.Text = SuperMap.Desktop.Properties.Resources.String_Label_DataSource_Server;
            this.m_labelDatabase.Text = SuperMap.Desktop.Properties.Resources.String_Label_DatabaseName;
            this.m_labelUser.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_DataUser;
            this.m_labelPassword.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_DataPassword;
            this.m_labelName.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_WorkspaceName;
            this.m_labelVersion.Text = Properties.ControlsResources.String_Label_WorkspaceVersion;
        }
        #region 属性

        /// <summary>
        /// 返回连接字符串信息
        /// </summary>
        public WorkspaceConnectionInfo WorkspaceConnectionInfo
        {
            get
            {
                // A new object on every read. Type is always SQL and the driver comes from a
                // resource string; if a step throws, the partly filled object is still returned.
                WorkspaceConnectionInfo info = new WorkspaceConnectionInfo();
                try
                {
                    info.Server = this.m_comboBoxServer.Text;
                    info.Database = this.m_textBoxDatabase.Text;
                    info.User = this.m_textBoxUser.Text;
                    info.Password = this.m_textBoxPassword.Text;
                    info.Type = WorkspaceType.SQL;
                    info.Name = this.m_comboBoxWorkspaceName.Text;
                    info.Driver = SuperMap.Desktop.Properties.CoreResources.String_SQLServer;
                    // The version is stored as the item's Data, so the cast recovers the
                    // WorkspaceVersion enum value.
                    info.Version = (WorkspaceVersion)(this.m_comboBoxVersion.SelectedItem as ComboBoxItem).Data;
                }
                catch
                { }

                return info;
            }
        }
        #endregion 属性

        #region 参数错误提示
        /// <summary>
        /// 显示参数错误提示
        /// </summary>
        /// <param name="errorPrompts"></param>
        private void ShowErrorPrompt(Dictionary<Control, string> errorPrompts)
        {
            try
            {
                foreach (KeyValuePair<Control, string> errorPrompt in errorPrompts)
                {
                    // Icons sit at the middle left of each invalid control.
                    this.m_errorProvider.SetIconAlignment(errorPrompt.Key, ErrorIconAlignment.MiddleLeft);
                    this.m_errorProvider.SetError(errorPrompt.Key, errorPrompt.Value);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 修改非法的参数
        /// </summary>
        public bool AmendInvalidParamter()
        {
            bool amend = false;

            try
            {
                Dictionary<Control, string> errorPrompts = this.GetErrorPrompts();
                // True means every checked field is filled. A failure inside the check also ends
                // up here with an empty or null map and so returns true.
                if (errorPrompts == null || errorPrompts.Count == 0)
                {
                    amend = true;
                }
                else
                {
                    this.ShowErrorPrompt(errorPrompts);
                    amend = false;
                }
            }
            catch
            { }

            return amend;
        }

        /// <summary>
        /// 获取错误提示集合
        /// </summary>
        /// <returns></returns>
        private Dictionary<Control, string> GetErrorPrompts()
        {
            Dictionary<Control, string> errorPrompts = null;

            try
            {
                errorPrompts = new Dictionary<Control, string>();

                // Only server and workspace name are required: with both empty the map holds two
                // entries; database, user and password are not checked.
                if (this.m_comboBoxServer.Text.Length == 0)
                {
                    errorPrompts.Add(this.m_comboBoxServer, SuperMap.Desktop.Properties.CoreResources.String_ServerName_Empty);
                }
                if (this.m_comboBoxWorkspaceName.Text.Length == 0)
                {
                    errorPrompts.Add(this.m_comboBoxWorkspaceName, SuperMap.Desktop.Properties.CoreResources.String_WorkspaceName_Empty);
                }
            }
            catch
            { }

            return errorPrompts;
        }
        #endregion 参数错误提示

        private void m_comboBoxServer_DropDown(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The list is rebuilt on every drop-down; Contains skips servers that appear in
                // several rows.
                this.m_comboBoxServer.Items.Clear();
                System.Data.DataTable table = DatasourceWrap.CurrentDataTable;
                foreach (System.Data.DataRow row in table.Rows)
                {
                    if (!this.m_comboBoxServer.Items.Contains(row[0]))
                    {
                        this.m_comboBoxServer.Items.Add(row[0]);
                    }
                }
                if (this.m_comboBoxServer.Items.Count > 0)
                {
                    this.m_comboBoxServer.SelectedIndex = 0;
                }
            }
            catch
            { }
            // Because the catch swallows errors, the cursor is always reset after the wait cursor.
            this.Cursor = Cursors.Default;
        }

        private void m_comboBoxWorkspaceName_DropDown(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The getter runs twice here and builds two separate but equal info objects; with
                // invalid details the old names stay listed.
                if (WorkspaceWrap.IsConenctionInfoValid(this.WorkspaceConnectionInfo))
                {
                    m_comboBoxWorkspaceName.Items.Clear();
                    string[] items = Workspace.GetWorkspaceName(this.WorkspaceConnectionInfo);
                    foreach (string item in items)
                    {
                        m_comboBoxWorkspaceName.Items.Add(item);
                    }
                }
            }
            catch
            { }
            this.Cursor = Cursors.Default;
        }

        private void m_comboBoxServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears every error icon, not just the server's.
            this.m_errorProvider.Clear();
        }

        private void m_textBoxUser_TextChanged(object sender, EventArgs e)
        {
            this.m_errorProvider.Clear();
        }

        private void m_comboBoxWorkspaceName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_errorProvider.Clear();
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Created in the constructor, not in InitializeComponent; shows the icons set by
        /// ShowErrorPrompt.
        /// </summary>
        private System.Windows.Forms.ErrorProvider m_errorProvider;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UILabel m_labelServer;
        private UILabel m_labelDatabase;
        private UILabel m_labelUser;
        private UILabel m_labelPassword;
        private UITextBox m_textBoxDatabase;
        private UITextBox m_textBoxUser;
        private UITextBox m_textBoxPassword;
        private UILabel m_labelName;
        private UIComboBox m_comboBoxWorkspaceName;
        private UIComboBox m_comboBoxServer;
        private UIComboBox m_comboBoxVersion;
        private UILabel m_labelVersion;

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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelServer = new UILabel();
            this.m_labelDatabase = new UILabel();
            this.m_labelUser = new UILabel();
            this.m_labelPassword = new UILabel();
            this.m_textBoxDatabase = new UITextBox();
            this.m_textBoxUser = new UITextBox();
            this.m_textBoxPassword = new UITextBox();
            this.m_labelName = new UILabel();
            this.m_comboBoxWorkspaceName = new UIComboBox();
            this.m_comboBoxServer = new UIComboBox();
            this.m_comboBoxVersion = new UIComboBox();
            this.m_labelVersion = new UILabel();
            this.SuspendLayout();
            // 
            // m_labelServer
            // 
            this.m_labelServer.AutoSize = true;
            this.m_labelServer.BackColor = System.Drawing.Color.Transparent;
            this.m_labelServer.Location = new System.Drawing.Point(3, 9);
            this.m_labelServer.Name = "m_labelServer";
            this.m_labelServer.Size = new System.Drawing.Size(47, 12);
            this.m_labelServer.TabIndex = 0;
            this.m_labelServer.Text = "Server:";
            // 
            // m_labelDatabase
            // 
            this.m_labelDatabase.AutoSize = true;
            this.m_labelDatabase.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatabase.Location = new System.Drawing.Point(3, 33);
            this.m_labelDatabase.Name = "m_labelDatabase";
            this.m_labelDatabase.Size = new System.Drawing.Size(83, 12);
            this.m_labelDatabase.TabIndex = 2;
            this.m_labelDatabase.Text = "DatabaseName:";
            // 
            // m_labelUser
            // 
            this.m_labelUser.AutoSize = true;
            this.m_labelUser.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUser.Location = new System.Drawing.Point(3, 58);
            this.m_labelUser.Name = "m_labelUser";
            this.m_labelUser.Size = new System.Drawing.Size(59, 12);
            this.m_labelUser.TabIndex = 4;
            this.m_labelUser.Text = "UserName:";
            // 
            // m_labelPassword
            // 
            this.m_labelPassword.AutoSize = true;
            this.m_labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPassword.Location = new System.Drawing.Point(3, 83);
            this.m_labelPassword.Name = "m_labelPassword";
            this.m_labelPassword.Size = new System.Drawing.Size(59, 12);
            this.m_labelPassword.TabIndex = 6;
            this.m_labelPassword.Text = "Password:";
            // 
            // m_textBoxDatabase
            // 
            this.m_textBoxDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDatabase.Location = new System.Drawing.Point(120, 30);
            this.m_textBoxDatabase.Name = "m_textBoxDatabase";
            this.m_textBoxDatabase.Size = new System.Drawing.Size(239, 21);
            this.m_textBoxDatabase.TabIndex = 3;
            // 
            // m_textBoxUser
            // 
            this.m_textBoxUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxUser.Location = new System.Drawing.Point(120, 55);
            this.m_textBoxUser.Name = "m_textBoxUser";
            this.m_textBoxUser.Size = new System.Drawing.Size(239, 21);
            this.m_textBoxUser.TabIndex = 5;
            this.m_textBoxUser.TextChanged += new System.EventHandler(this.m_textBoxUser_TextChanged);
            // 
            // m_textBoxPassword
            // 
            this.m_textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPassword.Location = new System.Drawing.Point(120, 80);
            this.m_textBoxPassword.Name = "m_textBoxPassword";
            this.m_textBoxPassword.Size = new System.Drawing.Size(239, 21);
            this.m_textBoxPassword.TabIndex = 7;
            this.m_textBoxPassword.UseSystemPasswordChar = true;
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelName.Location = new System.Drawing.Point(3, 108);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(89, 12);
            this.m_labelName.TabIndex = 8;
            this.m_labelName.Text = "workspaceName:";
            // 
            // m_comboBoxWorkspaceName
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
            // 
            // m_comboBoxServer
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
            // m_comboBoxVersion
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
            // m_labelVersion
            // 
            this.m_labelVersion.AutoSize = true;
            this.m_labelVersion.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVersion.Location = new System.Drawing.Point(3, 132);
            this.m_labelVersion.Name = "m_labelVersion";
            this.m_labelVersion.Size = new System.Drawing.Size(107, 12);
            this.m_labelVersion.TabIndex = 10;
            this.m_labelVersion.Text = "workspaceVersion:";
            // 
            // _WorkspaceInfoSQLSave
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
            this.Name = "_WorkspaceInfoSQLSave";
            this.Size = new System.Drawing.Size(362, 153);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
