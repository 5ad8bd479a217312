/*
 * Shows the active application workspace's connection server, type name, version and description
 * in a property pane, and lets the user edit only the description. Apply writes that description
 * back and saves the workspace, and Reset reloads every field. The inherited IsModifyed flag
 * records unsaved edits and is kept in step with the Apply and Reset buttons. The control
 * subscribes to workspace Opened and Closed to refresh, and to two static toolkit events. Through
 * those events it can ask the user to save pending edits, or veto a dock-bar close or data change
 * when the user answers Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 工作空间属性控件
    /// </summary>
    public class WorkspacePropertyControl : DataPropertyControl
    {

        #region 属性

        private IContainer components = null;
        private UITextBox m_textBoxDescription;
        private UITextBox m_textBoxEdition;
        private UITextBox m_textBoxStyle;
        private UITextBox m_textBoxFileName;
        private UILabel m_labelDescription;
        private UILabel m_labelVersion;
        private UILabel m_labelType;
        private UILabel m_labelFileName;
        private UIButton m_buttonResume;
        private UIButton m_buttonApply;
        private UIButton m_buttonChangePassword;

        /// <summary>
        /// Held in a field so the delegate passed to the weak wrapper stays referenced by this
        /// control for as long as the control lives.
        /// </summary>
        private WorkspaceClosedEventHandler WeakWorkspaceClosedDelegate;
        private WorkspaceOpenedEventHandler WeakWorkspaceOpenedDelegate;

        /// <summary>
        /// Only stored here; every read and write in UpdataWorkspaceInfo goes to
        /// Application.ActiveApplication.Workspace instead.
        /// </summary>
        private Workspace m_workspace;
        /// <summary>
        /// 此控件的工作空间对象属性
        /// </summary>
        public Workspace Workspace
        {
            get
            {
                return m_workspace;
            }
            set
            {
                m_workspace = value;
                // Setting the property only triggers a reload of the fields, so assigning any
                // value, including null, refreshes from the active workspace.
                UpdataWorkspaceInfo(false);
            }
        }

        #endregion

        #region 构造器

        /// <summary>
        /// 工作空间属性控件
        /// </summary>
        public WorkspacePropertyControl()
        {
            InitializeComponent();
            this.Load += new EventHandler(WorkspacePropertyControl_Load);
            //事件处理
            m_textBoxDescription.TextChanged += new EventHandler(m_textBoxDescription_TextChanged);
            WeakWorkspaceClosedDelegate = new WorkspaceClosedEventHandler(Workspace_Closed);
            // The RemoveDelegateCode lambda hands the wrapper a way to take the given handler back
            // off the active workspace's Closed event.
            Application.ActiveApplication.Workspace.Closed += new WeakWorkspaceClosedEventHandler(WeakWorkspaceClosedDelegate){
                RemoveDelegateCode = weakWorkspaceClosedEventHandler =>
                    {
                        Application.ActiveApplication.Workspace.Closed -= weakWorkspaceClosedEventHandler;
                    }};
            WeakWorkspaceOpenedDelegate = new WorkspaceOpenedEventHandler(Workspace_Opened);
            // Same pattern as Closed, so a newly opened workspace repopulates the fields through
            // Workspace_Opened.
            Application.ActiveApplication.Workspace.Opened += new WeakWorkspaceOpenedEventHandler(WeakWorkspaceOpenedDelegate)
            {
                RemoveDelegateCode = weakWorkspaceOpenedEventHandler =>
                {
                    Application.ActiveApplication.Workspace.Opened -= weakWorkspaceOpenedEventHandler;
                }
            };
            // Static events keep a reference to this control until Dispose removes both
            // subscriptions.
            UI.CommonToolkit.DockControlBarClosingEvent += _Toolkit_DockControlBarClosingEvent;
            UI.CommonToolkit.PropertyControlDataChangingEvent += _Toolkit_PropertyControlDataChaningEvent;
            // Runs after InitializeComponent, so it overrides the SystemColors.Control background
            // the designer code sets.
            this.BackColor = Color.Transparent;
            //初始化数据为未改变状态
            this.SetModifyed(false);
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Removes the two static CommonToolkit subscriptions made in the constructor before
        /// disposing the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UI.CommonToolkit.DockControlBarClosingEvent -= _Toolkit_DockControlBarClosingEvent;
                UI.CommonToolkit.PropertyControlDataChangingEvent -= _Toolkit_PropertyControlDataChaningEvent;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the multiline description box is editable; the other three boxes are ReadOnly. The
        /// label and button texts are placeholders that ProcessUIString replaces on Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_textBoxDescription = new UITextBox();
            this.m_textBoxEdition = new UITextBox();
            this.m_textBoxStyle = new UITextBox();
            this.m_textBoxFileName = new UITextBox();
            this.m_labelDescription = new UILabel();
            this.m_labelVersion = new UILabel();
            this.m_labelType = new UILabel();
            this.m_labelFileName = new UILabel();
            this.m_buttonResume = new UIButton();
            this.m_buttonApply = new UIButton();
            this.m_buttonChangePassword = new UIButton();
            this.SuspendLayout();
            // 
            // m_textBoxDescription
            // 
            this.m_textBoxDescription.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.m_textBoxDescription.Location = new System.Drawing.Point(104, 83);
            this.m_textBoxDescription.Multiline = true;
            this.m_textBoxDescription.Name = "m_textBoxDescription";
            this.m_textBoxDescription.ScrollBars = ScrollBars.Vertical;
            this.m_textBoxDescription.Size = new System.Drawing.Size(277, 184);
            this.m_textBoxDescription.TabIndex = 7;
            // 
            // m_textBoxEdition
            // 
            this.m_textBoxEdition.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.m_textBoxEdition.Location = new System.Drawing.Point(104, 58);
            this.m_textBoxEdition.Name = "m_textBoxEdition";
            this.m_textBoxEdition.ReadOnly = true;
            this.m_textBoxEdition.Size = new System.Drawing.Size(277, 21);
            this.m_textBoxEdition.TabIndex = 5;
            // 
            // m_textBoxStyle
            // 
            this.m_textBoxStyle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.m_textBoxStyle.Location = new System.Drawing.Point(104, 33);
            this.m_textBoxStyle.Name = "m_textBoxStyle";
            this.m_textBoxStyle.ReadOnly = true;
            this.m_textBoxStyle.Size = new System.Drawing.Size(277, 21);
            this.m_textBoxStyle.TabIndex = 3;
            // 
            // m_textBoxFileName
            // 
            this.m_textBoxFileName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.m_textBoxFileName.Location = new System.Drawing.Point(104, 8);
            this.m_textBoxFileName.Name = "m_textBoxFileName";
            this.m_textBoxFileName.ReadOnly = true;
            this.m_textBoxFileName.Size = new System.Drawing.Size(277, 21);
            this.m_textBoxFileName.TabIndex = 1;
            // 
            // m_labelDescription
            // 
            this.m_labelDescription.AutoSize = true;
            this.m_labelDescription.Location = new System.Drawing.Point(3, 86);
            this.m_labelDescription.Name = "m_labelDescription";
            this.m_labelDescription.Size = new System.Drawing.Size(77, 12);
            this.m_labelDescription.TabIndex = 6;
            this.m_labelDescription.Text = "Description:";
            // 
            // m_labelVersion
            // 
            this.m_labelVersion.AutoSize = true;
            this.m_labelVersion.Location = new System.Drawing.Point(3, 61);
            this.m_labelVersion.Name = "m_labelVersion";
            this.m_labelVersion.Size = new System.Drawing.Size(53, 12);
            this.m_labelVersion.TabIndex = 4;
            this.m_labelVersion.Text = "Version:";
            // 
            // m_labelType
            // 
            this.m_labelType.AutoSize = true;
            this.m_labelType.Location = new System.Drawing.Point(3, 36);
            this.m_labelType.Name = "m_labelType";
            this.m_labelType.Size = new System.Drawing.Size(35, 12);
            this.m_labelType.TabIndex = 2;
            this.m_labelType.Text = "type:";
            // 
            // m_labelFileName
            // 
            this.m_labelFileName.AutoSize = true;
            this.m_labelFileName.Location = new System.Drawing.Point(3, 11);
            this.m_labelFileName.Name = "m_labelFileName";
            this.m_labelFileName.Size = new System.Drawing.Size(47, 12);
            this.m_labelFileName.TabIndex = 0;
            this.m_labelFileName.Text = "Server:";
            // 
            // m_buttonResume
            // 
            this.m_buttonResume.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonResume.Location = new System.Drawing.Point(225, 273);
            this.m_buttonResume.Name = "m_buttonResume";
            this.m_buttonResume.Size = new System.Drawing.Size(75, 23);
            this.m_buttonResume.TabIndex = 14;
            this.m_buttonResume.Text = "reset";
            this.m_buttonResume.UseVisualStyleBackColor = true;
            this.m_buttonResume.Click += new EventHandler(this.m_buttonResume_Click);
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(306, 273);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 15;
            this.m_buttonApply.Text = "apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new EventHandler(this.m_buttonApply_Click);
            // 
            // m_buttonChangePassword
            // 
            this.m_buttonChangePassword.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.m_buttonChangePassword.Location = new System.Drawing.Point(5, 274);
            this.m_buttonChangePassword.Name = "m_buttonChangePassword";
            this.m_buttonChangePassword.Size = new System.Drawing.Size(100, 21);
            this.m_buttonChangePassword.TabIndex = 16;
            this.m_buttonChangePassword.Text = "Change Password...";
            this.m_buttonChangePassword.Click += new EventHandler(this.m_buttonChangePassword_Click);
            // 
            // WorkspacePropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_buttonChangePassword);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_buttonResume);
            this.Controls.Add(this.m_textBoxDescription);
            this.Controls.Add(this.m_textBoxEdition);
            this.Controls.Add(this.m_textBoxStyle);
            this.Controls.Add(this.m_textBoxFileName);
            this.Controls.Add(this.m_labelDescription);
            this.Controls.Add(this.m_labelVersion);
            this.Controls.Add(this.m_labelType);
            this.Controls.Add(this.m_labelFileName);
            this.MinimumSize = new System.Drawing.Size(389, 299);
            this.Name = "WorkspacePropertyControl";
            this.Size = new System.Drawing.Size(389, 299);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 属性界面文本框等事件处理

        private void TextBoxPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetModifyed(true);
            }
            catch
            { }
        }

        #endregion

        #region 工作空间
        /// <summary>
        /// 获得工作空间打开后的消息
        /// </summary>
        private void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
        {
            // Refreshing on open means the fields follow whichever workspace is now active.
            // Failures are logged to the output window as a stack trace.
            try
            {
                this.UpdataWorkspaceInfo(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 获得工作空间关闭后的消息
        /// </summary>
        private void Workspace_Closed(object sender, WorkspaceClosedEventArgs args)
        {
            try
            {
                // After a close the fields are reloaded from
                // Application.ActiveApplication.Workspace, whatever it now holds.
                this.UpdataWorkspaceInfo(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// Reacts only when the property dock bar is closing with no left-hand control, meaning
        /// this pane is shown without a tree beside it.
        /// </summary>
        private void _Toolkit_DockControlBarClosingEvent(object sender, UI.CommonToolkit.DockControlBarClosingEventArgs e)
        {
            try
            {
                if (!e.Cancel
                    && (e.Type == DockControlBarType.PropertyControl)
                    && (e.LeftControl == null))
                {
                    // Yes saves and No discards, and both let the close go ahead; only Cancel
                    // stops it.
                    if (SavePreSelectedControlInfo() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same prompt as above, but raised when the property pane's data is about to change and
        /// the event carries no control.
        /// </summary>
        private void _Toolkit_PropertyControlDataChaningEvent(object sender, UI.CommonToolkit.PropertyControlChangingEventArgs e)
        {
            try
            {
                if (!e.Cancel
                    && (e.Control == null))
                {
                    if (SavePreSelectedControlInfo() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        private void m_textBoxDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any keystroke in the description, including one undone back to the original
                // text, marks the pane modified and enables Apply and Reset.
                SetModifyed(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 窗口等事件

        private void WorkspacePropertyControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Localized texts are applied before the first load of the fields.
                this.ProcessUIString();
                this.UpdataWorkspaceInfo(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonResume_Click(object sender, EventArgs e)
        {
            try
            {
                // Discards edits by rereading the workspace; the reload ends by clearing the
                // modified state.
                this.UpdataWorkspaceInfo(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves first and then raises OnDataPropertyChanged, so listeners see the already
                // saved description.
                this.UpdataWorkspaceInfo(true);
                this.OnDataPropertyChanged();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonChangePassword_Click(object sender, EventArgs e)
        {
            try
            {
                // FunctionRun is recorded before the dialog opens, while FunctionSuccess is
                // recorded only after ChangePassword returns true.
                Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.Ribbon_Data_ChangePassword);

                _FormChangePassword formChangePassword = new _FormChangePassword();
                // The dialog's old password is prefilled from the current connection info, and
                // that same value is passed to ChangePassword.
                formChangePassword.OldPassword = Application.ActiveApplication.Workspace.ConnectionInfo.Password;
                if (formChangePassword.ShowDialog() == DialogResult.OK)
                {
                    bool result = Application.ActiveApplication.Workspace.ChangePassword(Application.ActiveApplication.Workspace.ConnectionInfo.Password, formChangePassword.NewPassword);
                    // A false result produces no output and no success record.
                    if (result)
                    {
                        Application.ActiveApplication.Output.Output(DataViewResources.String_WorkspaceChangePassword_Success, InfoType.Information);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(SuperMap.Desktop.FunctionID.Ribbon_Data_ChangePassword);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Ribbon_Data_ChangePassword);
            }
        }

        private void ProcessUIString()
        {
            this.m_buttonApply.Text = Resources.String_Button_Apply;
            this.m_buttonResume.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Button_ReSet;
            this.m_labelFileName.Text = DataViewResources.String_WorkspacePropertyControl_LabelFileName;
            this.m_labelVersion.Text = DataViewResources.String_WorkspacePropertyControl_LabelVersion;
            this.m_labelType.Text = DataViewResources.String_WorkspacePropertyControl_LabelType;
            this.m_labelDescription.Text = DataViewResources.LabelDescription;
            this.m_buttonChangePassword.Text = CoreResources.String_ChangePassword;
        }
        #endregion

        #region 数据绑定刷新

        //处理数据保存的情况时。消息界面应该警示之提醒用户！。
        //两种方案。 
        //返回 DialogResult.Cancel 代表要取消当次请求。
        //返回其它就是可以执行请求。
        private DialogResult SavePreSelectedControlInfo()
        {
            // Starts at No, so when nothing is modified, or the lookup throws, callers treat the
            // request as allowed.
            DialogResult result = DialogResult.No;
            try
            {
                // Checks the pane currently in the property dock bar's right-hand slot, which need
                // not be this instance.
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                PropertyControl control = dockbar.Control as PropertyControl;

                WorkspacePropertyControl c = control.RightControl as WorkspacePropertyControl;
                if ((null != c) && c.IsModifyed)
                {
                    result = MessageBox.Show(Desktop.UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify
                        , UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Yes)
                    {
                        // Yes writes the description and saves; because result stays Yes, the
                        // caller proceeds.
                        c.UpdataWorkspaceInfo(true);
                    }
                    else if (result == DialogResult.No)
                    {
                        // No clears only the flag; the text box keeps the unsaved text and is not
                        // reloaded.
                        c.IsModifyed = false;
                    }
                    else
                    { }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        // 更改工作空间连接密码
        private bool ChangeWorkspacePassWord()
        {
            bool result = true;
            return result;
        }

        // 设置界面文本框等可改动状态。
        private void SetModifyed(bool bModifyed)
        {
            try
            {
                // Keeps the flag and the Apply and Reset buttons' enabled state together: Apply
                // and Reset are usable exactly when there are unsaved edits.
                this.IsModifyed = bModifyed;
                m_buttonApply.Enabled = bModifyed;
                m_buttonResume.Enabled = bModifyed;
            }
            catch
            { }
        }

        /// <summary>
        /// With bSave true, it copies the description into the workspace and saves. With bSave
        /// false, it fills all four boxes from the active workspace. Both paths finish by clearing
        /// the modified state.
        /// </summary>
        internal void UpdataWorkspaceInfo(bool bSave)
        {
            try
            {
                bool result = true;
                if (bSave)
                {
                    result = ChangeWorkspacePassWord();
                    Application.ActiveApplication.Workspace.Description = this.m_textBoxDescription.Text;
                    Application.ActiveApplication.Workspace.Save();
                }
                else
                {
                    this.m_textBoxFileName.Text = Application.ActiveApplication.Workspace.ConnectionInfo.Server;

                    // The check is case-insensitive under the current culture, so a server such as
                    // "a.SXWU" disables Change Password, while any other ending enables it.
                    if (Application.ActiveApplication.Workspace.ConnectionInfo.Server.EndsWith(".sxwu", StringComparison.CurrentCultureIgnoreCase))
                    {
                        m_buttonChangePassword.Enabled = false;
                    }
                    else
                    {
                        m_buttonChangePassword.Enabled = true;
                    }

                    this.m_textBoxStyle.Text = SuperMap.Desktop.CommonToolkit.WorkspaceTypeWrap.GetWorkspaceTypeName(Application.ActiveApplication.Workspace.Type);
                    this.m_textBoxEdition.Text = Application.ActiveApplication.Workspace.Version.ToString();
                    // Assigning the text raises TextChanged, which marks the pane modified; the
                    // SetModifyed(false) below must therefore run after this line.
                    this.m_textBoxDescription.Text = Application.ActiveApplication.Workspace.Description;
                }

                if (result)
                {
                    // Clearing last undoes the modified mark set by the text assignment above,
                    // leaving Apply and Reset disabled after a load or save.
                    this.SetModifyed(false);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

    }
}
