/*
 * Shows a modal Yes/No prompt with a message and an optional "apply to all datasources" checkbox.
 * It hands back the button choice through DialogResult and the checkbox state through
 * AllDatasourcesExcuteThisOperation. The constructor builds the controls and removes an item from
 * the window's system menu through Win32. It then copies the message and the checkbox-enabled flag
 * into the controls. Either button records the checkbox state before closing, so callers read the
 * property after ShowDialog returns. Exceptions in the resource setup and in the click handlers
 * are written to the application output rather than thrown.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
	/// 提示只读状态的数据源是否要强制打开的类（供外部调用）
	/// </summary>
    internal class FormOpenReadOnlyDatasourceMessageBox : UIForm
    {
        private System.ComponentModel.IContainer components;
        private UILabel m_labelMessage;
        private UICheckBox m_checkBoxAllExcuteThisOperation;
        private UIButton m_buttonYes;
        private UIButton m_buttonNo;
        /// <summary>
        /// Message text is kept here so InitializeResources can copy it into the label once the
        /// controls exist.
        /// </summary>
        private string m_message;
        /// <summary>
        /// Checkbox state captured when either button is clicked; callers can also set it through
        /// the property.
        /// </summary>
        private bool m_allDatasourcesExcuteThisOperation;
        /// <summary>
        /// Whether the checkbox accepts input; InitializeResources also uses it to decide the
        /// initial checked state.
        /// </summary>
        private bool m_checkBoxEnabled;

        #region WindowsDemo生成的代码

        protected override void Dispose( bool disposing )
        {
            // The container is released only when it is non-null and disposal is explicit.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonNo = new UIButton();
            this.m_buttonYes = new UIButton();
            this.m_checkBoxAllExcuteThisOperation = new UICheckBox();
            this.m_labelMessage = new UILabel();
            this.SuspendLayout();

            this.m_buttonNo.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
            this.m_buttonNo.Location = new System.Drawing.Point(406, 97);
            this.m_buttonNo.Name = "m_buttonNo";
            this.m_buttonNo.Size = new System.Drawing.Size(75, 23);
            this.m_buttonNo.TabIndex = 3;
            this.m_buttonNo.Text = "No";
            this.m_buttonNo.UseVisualStyleBackColor = true;
            this.m_buttonNo.Click += new System.EventHandler(this.m_buttonNo_Click);

            this.m_buttonYes.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
            this.m_buttonYes.Location = new System.Drawing.Point(325, 97);
            this.m_buttonYes.Name = "m_buttonYes";
            this.m_buttonYes.Size = new System.Drawing.Size(75, 23);
            this.m_buttonYes.TabIndex = 2;
            this.m_buttonYes.Text = "Yes";
            this.m_buttonYes.UseVisualStyleBackColor = true;
            this.m_buttonYes.Click += new System.EventHandler(this.m_buttonYes_Click);

            this.m_checkBoxAllExcuteThisOperation.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom
                | AnchorStyles.Left ) ) );
            this.m_checkBoxAllExcuteThisOperation.AutoSize = true;
            this.m_checkBoxAllExcuteThisOperation.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAllExcuteThisOperation.Location = new System.Drawing.Point(12, 101);
            this.m_checkBoxAllExcuteThisOperation.Name = "m_checkBoxAllExcuteThisOperation";
            this.m_checkBoxAllExcuteThisOperation.Size = new System.Drawing.Size(222, 16);
            this.m_checkBoxAllExcuteThisOperation.TabIndex = 1;
            this.m_checkBoxAllExcuteThisOperation.Text = "AllDatasourcesExcuteThisOperation";
            this.m_checkBoxAllExcuteThisOperation.UseVisualStyleBackColor = false;

            this.m_labelMessage.Anchor = ( (AnchorStyles)( ( ( ( AnchorStyles.Top
                | AnchorStyles.Bottom )
                | AnchorStyles.Left )
                | AnchorStyles.Right ) ) );
            this.m_labelMessage.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMessage.Location = new System.Drawing.Point(12, 11);
            this.m_labelMessage.Name = "m_labelMessage";
            this.m_labelMessage.Size = new System.Drawing.Size(469, 73);
            this.m_labelMessage.TabIndex = 0;
            this.m_labelMessage.Text = "uiLabel1";

            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 129);
            this.Controls.Add( this.m_buttonNo );
            this.Controls.Add( this.m_buttonYes );
            this.Controls.Add( this.m_checkBoxAllExcuteThisOperation );
            this.Controls.Add( this.m_labelMessage );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOpenReadOnlyDatasourceMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormOpenReadOnlyDatasourceMessageBox";
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 强制打开的MessageBox构造函数
        /// </summary>
        /// <param name="message">显示的消息</param>
        /// <param name="isCheckBoxEnabled">是否启用checkBox</param>
        public FormOpenReadOnlyDatasourceMessageBox( string message, bool isCheckBoxEnabled )
        {
            // The controls must exist before the handle is used and before InitializeResources
            // writes into them.
            InitializeComponent();
            // Reading Handle forces the window handle to be created, which the system-menu calls
            // need.
            RemoveXButton( this.Handle.ToInt32() );

            this.m_message = message;
            this.m_checkBoxEnabled = isCheckBoxEnabled;
            // Runs after both fields are assigned because it reads them.
            this.InitializeResources();
        }

        #endregion

        #region 初始化界面

        /// <summary>
        /// 初始化界面上显示的资源字符串。
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = CoreResources.String_Prompt;
                this.m_labelMessage.Text = this.m_message;
                this.m_checkBoxAllExcuteThisOperation.Text = Properties.ControlsResources.String_CheckBox_AllDatasourceExcuteThis;
                this.m_buttonYes.Text = Properties.ControlsResources.String_Yes;
                this.m_buttonNo.Text = Properties.ControlsResources.String_No;
                // 是否启用checkBox
                this.m_checkBoxAllExcuteThisOperation.Enabled = this.m_checkBoxEnabled;
                // An enabled checkbox starts checked and a disabled one starts unchecked, so with
                // the checkbox disabled a Yes answer reports false.
                this.m_checkBoxAllExcuteThisOperation.Checked = this.m_checkBoxAllExcuteThisOperation.Enabled;
            }
            catch ( Exception ex )
            {
                // Only the stack trace is logged; any control text not yet assigned keeps its
                // designer default, such as "uiLabel1".
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Exception );
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// “Yes”按键按下事件
        /// </summary>
        private void m_buttonYes_Click( object sender, EventArgs e )
        {
            try
            {
                // The value is captured before closing so the property still holds the choice
                // after the form is gone.
                this.m_allDatasourcesExcuteThisOperation = this.m_checkBoxAllExcuteThisOperation.Checked;
            }
            catch ( Exception ex )
            {
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Exception );
            }
            finally
            {
                // Placed in finally so Yes always ends with DialogResult.Yes, even if reading the
                // checkbox threw; setting DialogResult on a modal form closes it.
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            }            
        }

        /// <summary>
        /// “No”按键按下事件
        /// </summary>
        private void m_buttonNo_Click( object sender, EventArgs e )
        {
            try
            {
                // No also records the checkbox, so the checkbox choice is reported for either
                // answer.
                this.m_allDatasourcesExcuteThisOperation = this.m_checkBoxAllExcuteThisOperation.Checked;
                // No maps to Cancel rather than DialogResult.No, so callers must test for Cancel.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            catch ( Exception ex )
            {
                // DialogResult is assigned inside the try here, so if the checkbox read throws,
                // the form stays open.
                Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Exception );
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// 显示的消息
        /// </summary>
        public string Message
        {
            get
            {
                return this.m_message;
            }

            set
            {
                this.m_message = value;
                // Updates the label at once, so the message can be changed while the form is
                // shown.
                this.m_labelMessage.Text = this.m_message;
            }
        }

        /// <summary>
        /// 该操作是否对所有数据源执行
        /// </summary>
        public bool AllDatasourcesExcuteThisOperation
        {
            get
            {
                return this.m_allDatasourcesExcuteThisOperation;
            }           

            set
            {
                this.m_allDatasourcesExcuteThisOperation = value;
                // Keeps the checkbox in step with the field; a later button click overwrites the
                // field with the checkbox state.
                this.m_checkBoxAllExcuteThisOperation.Checked = this.m_allDatasourcesExcuteThisOperation;
            }
        }

        /// <summary>
        /// checkbox是否启用
        /// </summary>
        public bool CheckBoxEnabled
        {
            get
            {
                return this.m_checkBoxEnabled;
            }

            set
            {
                this.m_checkBoxEnabled = value;
                // Only Enabled changes here and Checked keeps its value, unlike the constructor
                // path, which ties Checked to Enabled.
                this.m_checkBoxAllExcuteThisOperation.Enabled = this.m_checkBoxEnabled;
                if ( ! this.m_checkBoxEnabled )
                {
                    this.m_checkBoxAllExcuteThisOperation.Enabled = false;
                }
            }
        }

        #endregion

        #region 外部调用方法

        /// <summary>
        /// Win32 GetSystemMenu; passing 0 for bRevert returns the window's current system menu so
        /// it can be edited.
        /// </summary>
        [DllImport( "USER32.DLL", EntryPoint = "GetSystemMenu" )]
        private static extern int GetSystemMenu( int hwnd, int bRevert );
        [DllImport( "USER32.DLL", EntryPoint = "RemoveMenu" )]
        private static extern int RemoveMenu( int hMenu, int nPosition, int wFlags );

        /// <summary>
        /// 取消窗体右上角叉叉
        /// </summary>
        private int RemoveXButton( int iHWND )
        {
            int iMenu = GetSystemMenu( Handle.ToInt32(), 0 );
            // 0x400 is MF_BYPOSITION, so 6 is read as a zero-based position in the system menu
            // rather than a command ID; the call's result is returned unchanged.
            return RemoveMenu( iMenu, 6, 0x400 );
        }        

        #endregion
    }
}
