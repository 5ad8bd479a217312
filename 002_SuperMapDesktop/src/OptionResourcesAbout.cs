/*
 * Builds the "about" page shown inside the options form. The constructor lays out the controls,
 * fills their text from resources and license info, and hides the version-check link when
 * auto-update is off, moving the controls below it up by the freed gap. It also shows the warning
 * icon, suggestion and contact rows only for the Professional or Personal license modes. It
 * subscribes to the OptionsForm events through the type and removes both handlers when
 * OptionFormClose fires. Each link click starts a process, and any failure is logged to the
 * application output as a stack trace.
 */
using SuperMap.Desktop.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SuperMap.Desktop
{ 
    internal class OptionResourcesAbout : UI.UIUserControl
    {
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UILabel m_labelCaptionAbout;
        private System.Windows.Forms.PictureBox pictureBox1;
        private SuperMap.Desktop.UI.UILabel m_labelVersion;
        private SuperMap.Desktop.UI.UILabel m_labelCopyright;
        private System.Windows.Forms.LinkLabel m_linkLabelTechnicSupport;
        private System.Windows.Forms.LinkLabel m_linkLabelVersionCheck;
        private SuperMap.Desktop.UI.UILabel m_labelSuggestion;
        private System.Windows.Forms.PictureBox m_pictureBoxWarn;
        private SuperMap.Desktop.UI.UILabel m_labelContact;
        private System.Windows.Forms.LinkLabel m_linkLabelWebsite;

        /// <summary>
        /// Disposes the components container only on the explicit Dispose path and only if it
        /// exists; base.Dispose then disposes the child controls added in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.m_labelCaptionAbout = new SuperMap.Desktop.UI.UILabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_labelVersion = new SuperMap.Desktop.UI.UILabel();
            this.m_labelCopyright = new SuperMap.Desktop.UI.UILabel();
            this.m_linkLabelTechnicSupport = new System.Windows.Forms.LinkLabel();
            this.m_linkLabelVersionCheck = new System.Windows.Forms.LinkLabel();
            this.m_labelSuggestion = new SuperMap.Desktop.UI.UILabel();
            this.m_pictureBoxWarn = new System.Windows.Forms.PictureBox();
            this.m_labelContact = new SuperMap.Desktop.UI.UILabel();
            this.m_linkLabelWebsite = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxWarn)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelCaptionAbout
            // 
            this.m_labelCaptionAbout.AutoSize = true;
            this.m_labelCaptionAbout.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCaptionAbout.Location = new System.Drawing.Point(18, 4);
            this.m_labelCaptionAbout.Name = "m_labelCaptionAbout";
            this.m_labelCaptionAbout.Size = new System.Drawing.Size(77, 12);
            this.m_labelCaptionAbout.TabIndex = 0;
            this.m_labelCaptionAbout.Text = "CaptionAbout";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pictureBox1.Location = new System.Drawing.Point(18, 18);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(270, 1);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // m_labelVersion
            // 
            this.m_labelVersion.AutoSize = true;
            this.m_labelVersion.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVersion.Location = new System.Drawing.Point(22, 27);
            this.m_labelVersion.Name = "m_labelVersion";
            this.m_labelVersion.Size = new System.Drawing.Size(47, 12);
            this.m_labelVersion.TabIndex = 1;
            this.m_labelVersion.Text = "Version";
            // 
            // m_labelCopyright
            // 
            this.m_labelCopyright.AutoSize = true;
            this.m_labelCopyright.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCopyright.Location = new System.Drawing.Point(22, 78);
            this.m_labelCopyright.Name = "m_labelCopyright";
            this.m_labelCopyright.Size = new System.Drawing.Size(59, 12);
            this.m_labelCopyright.TabIndex = 3;
            this.m_labelCopyright.Text = "Copyright";
            // 
            // m_linkLabelTechnicSupport
            // 
            this.m_linkLabelTechnicSupport.AutoSize = true;
            this.m_linkLabelTechnicSupport.BackColor = System.Drawing.Color.Transparent;
            this.m_linkLabelTechnicSupport.Location = new System.Drawing.Point(22, 101);
            this.m_linkLabelTechnicSupport.Name = "m_linkLabelTechnicSupport";
            this.m_linkLabelTechnicSupport.Size = new System.Drawing.Size(89, 12);
            this.m_linkLabelTechnicSupport.TabIndex = 4;
            this.m_linkLabelTechnicSupport.TabStop = true;
            this.m_linkLabelTechnicSupport.Text = "TechnicSupport";
            // 
            // m_linkLabelVersionCheck
            // 
            this.m_linkLabelVersionCheck.AutoSize = true;
            this.m_linkLabelVersionCheck.BackColor = System.Drawing.Color.Transparent;
            this.m_linkLabelVersionCheck.Location = new System.Drawing.Point(22, 50);
            this.m_linkLabelVersionCheck.Name = "m_linkLabelVersionCheck";
            this.m_linkLabelVersionCheck.Size = new System.Drawing.Size(77, 12);
            this.m_linkLabelVersionCheck.TabIndex = 2;
            this.m_linkLabelVersionCheck.TabStop = true;
            this.m_linkLabelVersionCheck.Text = "VersionCheck";
            this.m_linkLabelVersionCheck.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_linkLabelVersionCheck_LinkClicked);
            // 
            // m_labelSuggestion
            // 
            this.m_labelSuggestion.AutoSize = true;
            this.m_labelSuggestion.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSuggestion.Location = new System.Drawing.Point(44, 151);
            this.m_labelSuggestion.Name = "m_labelSuggestion";
            this.m_labelSuggestion.Size = new System.Drawing.Size(65, 12);
            this.m_labelSuggestion.TabIndex = 6;
            this.m_labelSuggestion.Text = "Suggestion";
            // 
            // m_pictureBoxWarn
            // 
            this.m_pictureBoxWarn.Location = new System.Drawing.Point(24, 149);
            this.m_pictureBoxWarn.Name = "m_pictureBoxWarn";
            this.m_pictureBoxWarn.Size = new System.Drawing.Size(16, 16);
            this.m_pictureBoxWarn.TabIndex = 23;
            this.m_pictureBoxWarn.TabStop = false;
            // 
            // m_labelContact
            // 
            this.m_labelContact.AutoSize = true;
            this.m_labelContact.BackColor = System.Drawing.Color.Transparent;
            this.m_labelContact.Location = new System.Drawing.Point(22, 174);
            this.m_labelContact.Name = "m_labelContact";
            this.m_labelContact.Size = new System.Drawing.Size(47, 12);
            this.m_labelContact.TabIndex = 7;
            this.m_labelContact.Text = "Contact";
            // 
            // m_linkLabelWebsite
            // 
            this.m_linkLabelWebsite.AutoSize = true;
            this.m_linkLabelWebsite.Location = new System.Drawing.Point(22, 125);
            this.m_linkLabelWebsite.Name = "m_linkLabelWebsite";
            this.m_linkLabelWebsite.Size = new System.Drawing.Size(83, 12);
            this.m_linkLabelWebsite.TabIndex = 5;
            this.m_linkLabelWebsite.TabStop = true;
            this.m_linkLabelWebsite.Text = "ProductCenter";
            this.m_linkLabelWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_linkLabelWebsite_LinkClicked);
            // 
            // OptionResourcesAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_linkLabelWebsite);
            this.Controls.Add(this.m_labelContact);
            this.Controls.Add(this.m_pictureBoxWarn);
            this.Controls.Add(this.m_labelSuggestion);
            this.Controls.Add(this.m_linkLabelVersionCheck);
            this.Controls.Add(this.m_linkLabelTechnicSupport);
            this.Controls.Add(this.m_labelCopyright);
            this.Controls.Add(this.m_labelVersion);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_labelCaptionAbout);
            this.Name = "OptionResourcesAbout";
            this.Size = new System.Drawing.Size(303, 203);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxWarn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 自定义方法 事件

        /// <summary>
        /// InitializeComponent must run first, because ProcessUIString and the layout code below
        /// dereference the controls it creates.
        /// </summary>
        public OptionResourcesAbout()
        {
            this.InitializeComponent();
            this.ProcessUIString();

            // 检测更新
            this.m_linkLabelVersionCheck.Visible = SuperMap.Desktop.GlobalParameters.LaunchAutoUpdate;
            if (!this.m_linkLabelVersionCheck.Visible)
            {
                Point start = this.m_labelCopyright.Location;
                int height = start.Y - this.m_linkLabelVersionCheck.Location.Y;
                this.m_labelCopyright.Location = new Point(this.m_labelCopyright.Location.X, this.m_labelCopyright.Location.Y - height);
                this.m_linkLabelTechnicSupport.Location = new Point(this.m_linkLabelTechnicSupport.Location.X, this.m_linkLabelTechnicSupport.Location.Y - height);
                this.m_linkLabelWebsite.Location = new Point(this.m_linkLabelWebsite.Location.X, this.m_linkLabelWebsite.Location.Y - height);
                this.m_pictureBoxWarn.Location = new Point(this.m_pictureBoxWarn.Location.X, this.m_pictureBoxWarn.Location.Y - height);
                this.m_labelSuggestion.Location = new Point(this.m_labelSuggestion.Location.X, this.m_labelSuggestion.Location.Y - height);
                this.m_labelContact.Location = new Point(this.m_labelContact.Location.X, this.m_labelContact.Location.Y - height);
            }

            // Only the Professional and Personal modes set the flag; for every other mode the
            // warning icon, the suggestion text and the contact label stay hidden.
            bool isTempLicense = false;
            if (CommonToolkit.ApplicationInfoWrap.LicenseMode == LicenseMode.Professional
                || CommonToolkit.ApplicationInfoWrap.LicenseMode == LicenseMode.Personal)
            {
                isTempLicense = true;
            }

            this.m_pictureBoxWarn.Visible = isTempLicense;
            this.m_labelSuggestion.Visible = isTempLicense;
            this.m_labelContact.Visible = isTempLicense;

            // Unlike the other two links, which are wired in InitializeComponent, this handler is
            // attached here.
            this.m_linkLabelTechnicSupport.LinkClicked += new LinkLabelLinkClickedEventHandler(m_linkLabelTechnicSupport_LinkClicked);

            // 事件
            UI.OptionsForm.SaveOptions += new EventHandler(OptionsForm_SaveOptions);
            // Both handlers are attached through the OptionsForm type, so they keep this control
            // referenced until OptionsForm_OptionFormClose removes them.
            UI.OptionsForm.OptionFormClose += new EventHandler(OptionsForm_OptionFormClose);
        }

        /// <summary>
        /// 检测更新点击事件
        /// </summary>
        private void m_linkLabelVersionCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // 启动升级程序
                var updaterPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"..\Updater.exe");
                ProcessStartInfo startInfo = new ProcessStartInfo(updaterPath);
                Process.Start(startInfo);
            }
            catch (Exception exception)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 技术支持链接
        /// </summary>
        private void m_linkLabelTechnicSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The resource string is handed to Process.Start, which opens it through the
                // shell.
                Process.Start(SuperMap.Desktop.Properties.CoreResources.String_TechnicSupport_Link);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 产品中心链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_linkLabelWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the product center address through the shell, the same way as the
                // technical support link.
                Process.Start(CommonURL.ProductCenterURL);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 当退出OptionsForm这个界面的时候解注册事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionsForm_OptionFormClose(object sender, EventArgs e)
        {
            // Removing with a new delegate works because delegates compare equal when they have
            // the same target and method.
            UI.OptionsForm.SaveOptions -= new EventHandler(OptionsForm_SaveOptions);
            UI.OptionsForm.OptionFormClose -= new EventHandler(OptionsForm_OptionFormClose);
        }

        /// <summary>
        /// 重绘时设置标题字体为粗体
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The bold variant of this control's current font is reapplied on each paint, so the
            // caption follows any later change to Font.
            this.m_labelCaptionAbout.Font = new Font(this.Font, FontStyle.Bold);
        }
        #endregion


        private void OptionsForm_SaveOptions(object sender, EventArgs e)
        {
        }

        private void ProcessUIString()
        {
            // The product-name resource is a format string, and the message-box title fills its
            // placeholder.
            this.m_labelCaptionAbout.Text = string.Format(SuperMap.Desktop.Properties.CoreResources.String_ProductName, UI.CommonToolkit.GetMessageBoxTitle());

            // Remaining time is ExpiredDate minus today as a TimeSpan. An expiry ten days after
            // today gives ten days, and a past expiry gives a negative span; the span and the
            // license mode produce the tip text.
            string licenseTip = CommonToolkit.ApplicationInfoWrap.GetLicenseRemainTimeTip(CommonToolkit.ApplicationInfoWrap.LicenseMode, CommonToolkit.ApplicationInfoWrap.ExpiredDate - DateTime.Today);
            this.m_labelVersion.Text = SuperMap.Desktop.Properties.CoreResources.String_ProductVersion;
            this.m_labelCopyright.Text = SuperMap.Desktop.Properties.CoreResources.String_Copyright;
            this.m_linkLabelVersionCheck.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_VersionCheck;
            this.m_linkLabelTechnicSupport.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_TechnicSupport;
            this.m_linkLabelWebsite.Text = SuperMap.Desktop.Properties.CoreResources.String_LinkLabel_ProductCenter;
            this.m_labelSuggestion.Text = licenseTip;
            this.m_labelContact.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_Contact;

            // The warning image is set even when the icon is later hidden by the license check.
            this.m_pictureBoxWarn.Image = FrameResources.Image_LicenseTip_Warn;
        }

        private void m_buttonAbout_Click(object sender, EventArgs e)
        {
            if (Application.ActiveApplication.SplashForm != null)
            {
                Application.ActiveApplication.SplashForm.Show();
            }
        }
    }
}
