/*
 * A login control made of a link label filling the space to the left of a user picture docked on
 * the right. Clicking the label opens the login dialog modally when no user is logged in.
 * Otherwise it refreshes an account panel and pops it up at the cursor inside a ToolStripDropDown.
 * The label text follows the session through the User LoggedIn and LoggedOff events, which are
 * subscribed only outside design time. Layout makes the picture as wide as the control is tall
 * whenever the control is wider than both.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using static SuperMap.Desktop.UserConfig;
    using System.Diagnostics;
    using SuperMap.Desktop.UI.Properties;

    /// <summary>
    /// 登陆的控件
    /// </summary>
    internal class _RibbonLoginControl : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// 显示登陆的信息
        /// </summary>
        private LinkLabel m_linkLabel;
        PictureBox m_pictureBox;

        /// <summary>
        /// The drop-down, its host and the account control are built once in the constructor and
        /// reused for every click.
        /// </summary>
        private ToolStripDropDown m_dropDown;
        private _RibbonAccountControl m_controlUserAccount;
        ToolStripControlHost m_host;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_linkLabel = new System.Windows.Forms.LinkLabel();
            this.m_pictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_linkLabel
            // 
            this.m_linkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.m_linkLabel.Location = new System.Drawing.Point(0, 0);
            this.m_linkLabel.Name = "m_linkLabel";
            this.m_linkLabel.Size = new System.Drawing.Size(184, 132);
            this.m_linkLabel.TabIndex = 1;
            this.m_linkLabel.TabStop = true;
            this.m_linkLabel.Text = "登录";
            this.m_linkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_linkLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_label_MouseClick);
            // 
            // m_pictureBox
            // 
            this.m_pictureBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_pictureBox.Location = new System.Drawing.Point(184, 0);
            this.m_pictureBox.Name = "m_pictureBox";
            this.m_pictureBox.Size = new System.Drawing.Size(101, 132);
            this.m_pictureBox.TabIndex = 2;
            this.m_pictureBox.TabStop = false;
            // 
            // _RibbonLoginControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_linkLabel);
            this.Controls.Add(this.m_pictureBox);
            this.Name = "_RibbonLoginControl";
            this.Size = new System.Drawing.Size(285, 132);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public _RibbonLoginControl()
        {
            InitializeComponent();
            this.m_pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.m_pictureBox.Image = ControlsResources.Image_UserDefault;
            this.m_dropDown = new ToolStripDropDown();
            m_controlUserAccount = new _RibbonAccountControl();
            m_host = new ToolStripControlHost(m_controlUserAccount);
            m_dropDown.Items.Add(m_host);

            // When hosted by a designer, the session events are not subscribed, so the label keeps
            // its initial text.
            if (!IsDesignTime())
            {
                User.LoggedIn += new EventHandler(User_LoggedIn);
                User.LoggedOff += new EventHandler(User_LoggedOff);
            }

        }
        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_label_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {

                // The label itself is updated only by the LoggedIn and LoggedOff handlers, not by
                // this click handler.
                if (!User.IsLogin)
                {
                    _FormLogin form = new _FormLogin();
                    form.ShowDialog();
                }
                else
                {
                    // Account details are refreshed before each display so the panel shows the
                    // current user.
                    m_controlUserAccount.SetUserInfo();
                    m_dropDown.Show(Cursor.Position);
                }

            }
            catch (Exception ex)
            {
                // Every handler in this control writes only the stack trace to the application
                // output, with the Exception info type, and does not rethrow.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }  
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The picture width is adjusted on load as well as on every size change.
            ReSize();
        }
        /// <summary>
        /// 退出登陆
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void User_LoggedOff(object sender, EventArgs e)
        {
            try
            {
                this.m_linkLabel.Text = ControlsResources.String_UserManage_Login;
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 登陆成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void User_LoggedIn(object sender, EventArgs e)
        {
            try
            {
                this.m_linkLabel.Text = User.Name;
              
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ReSize();
        }
        private void ReSize()
        {
            try
            {
                // Example: at the designer size of 285 by 132, the picture width of 101 is less
                // than 285 and the height of 132 is less than 285, so the picture becomes 132
                // wide. Because it is docked right at full height, this makes it square.
                if (this.m_pictureBox.Width < this.Width && this.Height < this.Width)
                {
                    this.m_pictureBox.Width = this.Height;
                }
            }
            catch (Exception e)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否是设计环境
        /// </summary>
        /// <returns></returns>
        internal bool IsDesignTime()
        {
            bool isDesignTime = false;

            // Either test is enough: the license manager usage mode, or the current process name,
            // lowercased, equal to a resource string.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime
                || Process.GetCurrentProcess().ProcessName.ToLower().Equals(ControlsResources.String_VSProcessName))
            {
                isDesignTime = true;
            }

            return isDesignTime;
        }
    }

}
