/*
 * Shows a fixed-size dialog about the product license and how much license time remains. The
 * constructor builds the controls, stores the remaining time, fills every text and image from
 * resources, and then wires the button handlers. The suggestion line is the only text that depends
 * on the license mode and the remaining time. "Buy now", Enter and the website link all open the
 * product center URL, and the support link opens a separate resource link. "Buy later" and Esc
 * close the dialog with Cancel. Each handler writes the stack trace of any exception to the
 * application output instead of rethrowing it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
    public class _FormLicenseTip : UIForm
    {
        private TimeSpan m_remainTime;
        private System.ComponentModel.IContainer components;
        private UILabel m_labelCopyright;
        private UILabel m_labelProductVersion;
        private UILabel m_labelAbout;
        private UILabel m_labelContact;
        private PictureBox m_pictureBoxWarn;
        private UILabel m_labelSuggestion;
        private UILabel m_labelTrialProductType;
        private PictureBox m_pictureBoxLogo;
        private UIButton m_buttonBuyNow;
        private UIButton m_buttonBuyLater;
        private PictureBox m_pictureBoxSpliter;
        private LinkLabel m_linkLabelTechnicSupport;
        private Label m_labelWebsite;
        private LinkLabel m_linkLabelWebsite;

        public _FormLicenseTip(TimeSpan remainTime)
        {
            InitializeComponent();
            // Two orderings matter here: InitializeComponent must run before InitializeResources,
            // which sets text on the controls it creates, and m_remainTime must be assigned before
            // InitializeResources, which reads it.
            m_remainTime = remainTime;
            InitializeResources();
            // The website link is wired inside InitializeComponent, but the support link is wired
            // only here.
            m_linkLabelTechnicSupport.LinkClicked += new LinkLabelLinkClickedEventHandler(m_linkLabelTechnicSupport_LinkClicked);
            RegisterEvent();
        }

        private void m_linkLabelTechnicSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Process.Start with a URL string opens it in the system's default handler, and a
                // failure there is logged rather than shown to the user.
                Process.Start(CoreResources.String_TechnicSupport_Link);
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, so the exception message does not appear in the
                // output.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public void InitializeResources()
        {
            try
            {
                this.Text = CoreResources.String_LicenseTip;
                m_labelTrialProductType.Text = CoreResources.String_Label_TrialProductType;
                string suggestion = CoreResources.String_Label_InvalidationSuggestion;
                LicenseMode licenseMode = CommonToolkit.ApplicationInfoWrap.LicenseMode;
                // In Lease and Trial modes, the generic invalidation suggestion is replaced by a
                // tip built from the mode and m_remainTime, and every other mode keeps the generic
                // text.
                if (licenseMode == LicenseMode.Lease || licenseMode == LicenseMode.Trial)
                {
                    suggestion = CommonToolkit.ApplicationInfoWrap.GetLicenseRemainTimeTip(licenseMode, m_remainTime);
                }
                m_labelSuggestion.Text = suggestion;
                m_labelContact.Text = CoreResources.String_Label_Contact;
                m_labelWebsite.Text = CoreResources.String_Label_Website;
                // The link shows the same URL that clicking it opens.
                m_linkLabelWebsite.Text = CommonURL.ProductCenterURL;
                m_labelAbout.Text = CoreResources.String_AboutProduct;
                m_labelProductVersion.Text = CoreResources.String_ProductVersion;
                m_labelCopyright.Text = CoreResources.String_Copyright;
                m_linkLabelTechnicSupport.Text = CoreResources.String_Label_TechnicSupport;
                m_buttonBuyNow.Text = CoreResources.String_Button_BuyNow;
                m_buttonBuyLater.Text = CoreResources.String_Button_BuyLater;
                m_pictureBoxLogo.Image = FrameResources.Image_LicenseTip_Logo;
                m_pictureBoxWarn.Image = FrameResources.Image_LicenseTip_Warn;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void RegisterEvent()
        {
            try
            {
                m_buttonBuyNow.Click += new EventHandler(m_buttonBuyNow_Click);
                m_buttonBuyLater.Click += new EventHandler(m_buttonBuyLater_Click);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonBuyNow_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(CommonURL.ProductCenterURL);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonBuyLater_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult closes a modal dialog. The designer also gives this button
                // DialogResult.Cancel and makes it the CancelButton, so Esc gives the same result.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_linkLabelWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(CommonURL.ProductCenterURL);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent never creates it, so the check
            // prevents a null dereference.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with a 502x288 client area. AcceptButton is "buy now", so pressing Enter
        /// opens the product center.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelCopyright = new UILabel();
            this.m_labelProductVersion = new UILabel();
            this.m_labelAbout = new UILabel();
            this.m_labelContact = new UILabel();
            this.m_pictureBoxWarn = new PictureBox();
            this.m_labelSuggestion = new UILabel();
            this.m_labelTrialProductType = new UILabel();
            this.m_pictureBoxLogo = new PictureBox();
            this.m_buttonBuyNow = new UIButton();
            this.m_buttonBuyLater = new UIButton();
            this.m_pictureBoxSpliter = new PictureBox();
            this.m_linkLabelTechnicSupport = new LinkLabel();
            this.m_labelWebsite = new Label();
            this.m_linkLabelWebsite = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxWarn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxSpliter)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelCopyright
            // 
            this.m_labelCopyright.AutoSize = true;
            this.m_labelCopyright.BackColor = Color.Transparent;
            this.m_labelCopyright.Location = new Point(19, 187);
            this.m_labelCopyright.Name = "m_labelCopyright";
            this.m_labelCopyright.Size = new Size(59, 12);
            this.m_labelCopyright.TabIndex = 7;
            this.m_labelCopyright.Text = "Copyright";
            // 
            // m_labelProductVersion
            // 
            this.m_labelProductVersion.AutoSize = true;
            this.m_labelProductVersion.BackColor = Color.Transparent;
            this.m_labelProductVersion.Location = new Point(19, 164);
            this.m_labelProductVersion.Name = "m_labelProductVersion";
            this.m_labelProductVersion.Size = new Size(89, 12);
            this.m_labelProductVersion.TabIndex = 6;
            this.m_labelProductVersion.Text = "ProductVersion";
            // 
            // m_labelAbout
            // 
            this.m_labelAbout.AutoSize = true;
            this.m_labelAbout.BackColor = Color.Transparent;
            this.m_labelAbout.Font = new Font("宋体", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.m_labelAbout.Location = new Point(17, 140);
            this.m_labelAbout.Name = "m_labelAbout";
            this.m_labelAbout.Size = new Size(47, 13);
            this.m_labelAbout.TabIndex = 5;
            this.m_labelAbout.Text = "About";
            // 
            // m_labelContact
            // 
            this.m_labelContact.AutoSize = true;
            this.m_labelContact.BackColor = Color.Transparent;
            this.m_labelContact.Location = new Point(78, 94);
            this.m_labelContact.Name = "m_labelContact";
            this.m_labelContact.Size = new Size(47, 12);
            this.m_labelContact.TabIndex = 2;
            this.m_labelContact.Text = "Contact";
            // 
            // m_pictureBoxWarn
            // 
            this.m_pictureBoxWarn.BackColor = Color.Transparent;
            this.m_pictureBoxWarn.Location = new Point(85, 68);
            this.m_pictureBoxWarn.Name = "m_pictureBoxWarn";
            this.m_pictureBoxWarn.Size = new Size(16, 16);
            this.m_pictureBoxWarn.TabIndex = 20;
            this.m_pictureBoxWarn.TabStop = false;
            // 
            // m_labelSuggestion
            // 
            this.m_labelSuggestion.AutoSize = true;
            this.m_labelSuggestion.BackColor = Color.Transparent;
            this.m_labelSuggestion.Location = new Point(105, 71);
            this.m_labelSuggestion.Name = "m_labelSuggestion";
            this.m_labelSuggestion.Size = new Size(65, 12);
            this.m_labelSuggestion.TabIndex = 1;
            this.m_labelSuggestion.Text = "Suggestion";
            // 
            // m_labelTrialProductType
            // 
            this.m_labelTrialProductType.AutoSize = true;
            this.m_labelTrialProductType.BackColor = Color.Transparent;
            this.m_labelTrialProductType.Font = new Font("宋体", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.m_labelTrialProductType.ForeColor = SystemColors.ControlText;
            this.m_labelTrialProductType.Location = new Point(77, 15);
            this.m_labelTrialProductType.Name = "m_labelTrialProductType";
            this.m_labelTrialProductType.Size = new Size(141, 19);
            this.m_labelTrialProductType.TabIndex = 0;
            this.m_labelTrialProductType.Text = "TrialProduct";
            // 
            // m_pictureBoxLogo
            // 
            this.m_pictureBoxLogo.BackColor = Color.Transparent;
            this.m_pictureBoxLogo.Location = new Point(19, 15);
            this.m_pictureBoxLogo.Margin = new Padding(3, 4, 3, 4);
            this.m_pictureBoxLogo.Name = "m_pictureBoxLogo";
            this.m_pictureBoxLogo.Size = new Size(52, 68);
            this.m_pictureBoxLogo.TabIndex = 15;
            this.m_pictureBoxLogo.TabStop = false;
            // 
            // m_buttonBuyNow
            // 
            this.m_buttonBuyNow.Location = new Point(331, 253);
            this.m_buttonBuyNow.Name = "m_buttonBuyNow";
            this.m_buttonBuyNow.Size = new Size(75, 23);
            this.m_buttonBuyNow.TabIndex = 9;
            this.m_buttonBuyNow.Text = "BuyNow";
            this.m_buttonBuyNow.UseVisualStyleBackColor = true;
            // 
            // m_buttonBuyLater
            // 
            this.m_buttonBuyLater.DialogResult = DialogResult.Cancel;
            this.m_buttonBuyLater.Location = new Point(412, 253);
            this.m_buttonBuyLater.Name = "m_buttonBuyLater";
            this.m_buttonBuyLater.Size = new Size(75, 23);
            this.m_buttonBuyLater.TabIndex = 10;
            this.m_buttonBuyLater.Text = "BuyLater";
            this.m_buttonBuyLater.UseVisualStyleBackColor = true;
            // 
            // m_pictureBoxSpliter
            // 
            this.m_pictureBoxSpliter.BackColor = SystemColors.ControlDark;
            this.m_pictureBoxSpliter.Location = new Point(19, 156);
            this.m_pictureBoxSpliter.Name = "m_pictureBoxSpliter";
            this.m_pictureBoxSpliter.Size = new Size(468, 1);
            this.m_pictureBoxSpliter.TabIndex = 20;
            this.m_pictureBoxSpliter.TabStop = false;
            // 
            // m_linkLabelTechnicSupport
            // 
            this.m_linkLabelTechnicSupport.AutoSize = true;
            this.m_linkLabelTechnicSupport.BackColor = Color.Transparent;
            this.m_linkLabelTechnicSupport.Location = new Point(19, 210);
            this.m_linkLabelTechnicSupport.Name = "m_linkLabelTechnicSupport";
            this.m_linkLabelTechnicSupport.Size = new Size(89, 12);
            this.m_linkLabelTechnicSupport.TabIndex = 8;
            this.m_linkLabelTechnicSupport.TabStop = true;
            this.m_linkLabelTechnicSupport.Text = "TechnicSupport";
            // 
            // m_labelWebsite
            // 
            this.m_labelWebsite.AutoSize = true;
            this.m_labelWebsite.Location = new Point(79, 116);
            this.m_labelWebsite.Name = "m_labelWebsite";
            this.m_labelWebsite.Size = new Size(47, 12);
            this.m_labelWebsite.TabIndex = 3;
            this.m_labelWebsite.Text = "Website";
            // 
            // m_linkLabelWebsite
            // 
            this.m_linkLabelWebsite.AutoSize = true;
            this.m_linkLabelWebsite.Location = new Point(159, 116);
            this.m_linkLabelWebsite.Name = "m_linkLabelWebsite";
            this.m_linkLabelWebsite.Size = new Size(83, 12);
            this.m_linkLabelWebsite.TabIndex = 4;
            this.m_linkLabelWebsite.TabStop = true;
            this.m_linkLabelWebsite.Text = "ProductCenter";
            this.m_linkLabelWebsite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.m_linkLabelWebsite_LinkClicked);
            // 
            // _FormLicenseTip
            // 
            this.AcceptButton = this.m_buttonBuyNow;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonBuyLater;
            this.ClientSize = new Size(502, 288);
            this.Controls.Add(this.m_linkLabelWebsite);
            this.Controls.Add(this.m_labelWebsite);
            this.Controls.Add(this.m_linkLabelTechnicSupport);
            this.Controls.Add(this.m_buttonBuyLater);
            this.Controls.Add(this.m_buttonBuyNow);
            this.Controls.Add(this.m_labelCopyright);
            this.Controls.Add(this.m_labelProductVersion);
            this.Controls.Add(this.m_labelAbout);
            this.Controls.Add(this.m_labelContact);
            this.Controls.Add(this.m_pictureBoxSpliter);
            this.Controls.Add(this.m_pictureBoxWarn);
            this.Controls.Add(this.m_labelSuggestion);
            this.Controls.Add(this.m_labelTrialProductType);
            this.Controls.Add(this.m_pictureBoxLogo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormLicenseTip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "_FormLicenseTip";
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxWarn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxSpliter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
