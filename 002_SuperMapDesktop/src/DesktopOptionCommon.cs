/*
 * A WinForms user control for the general options page: it shows a splash-image path and a set of
 * check boxes, and each of these maps to one GlobalParameters setting. The constructor runs three
 * steps in order. InitializeComponent builds the controls, ProcessUIString fills in their resource
 * texts, and InitOptionInfo copies the current GlobalParameters values into them. It then
 * subscribes to two static OptionsForm events: SaveOptions writes the control values back into
 * GlobalParameters, and OptionFormClose removes both subscriptions. Exceptions raised while
 * reading or writing settings are sent to the application output instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public class DesktopOptionCommon : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowSplash;
        private PictureBox pictureBox1;
        private SuperMap.Desktop.UI.UILabel m_labelCaptionStart;
        private PictureBox pictureBox2;
        private SuperMap.Desktop.UI.UILabel m_labelCaptionOperate;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCloseWorkspaceNotyfy;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowDataInNowWindow;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCloseEmptyWindow;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowOuputWhenNewMessage;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxFrameData;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowCloseInfoForm;
        private SuperMap.Desktop.UI.UITextBox m_textBoxSplashImage;
        private SuperMap.Desktop.UI.UIButton m_buttonSplashImage;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowScreenTip;
        private SuperMap.Desktop.UI.UICheckBox m_CheckUserExperiencePlan;
        private SuperMap.Desktop.UI.UILabel m_labelWhatIsUserExperiencePlan;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowNavigationBar;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxLaunchAutoUpdate;
        private UI.UICheckBox m_checkBoxCloseMemoryTip;


        public DesktopOptionCommon()
        {
            // This must run first, because the next two calls set properties on controls that
            // exist only after it has created them.
            this.InitializeComponent();
            this.ProcessUIString();
            this.InitOptionInfo();

            this.m_checkBoxShowCloseInfoForm.Text = FrameResources.String_ShowCloseInfoForm;

            // These events are static, so each subscription keeps this instance reachable from
            // OptionsForm until OptionsForm_OptionFormClose removes it.
            Desktop.UI.OptionsForm.SaveOptions += new EventHandler(OptionsForm_SaveOptions);
            Desktop.UI.OptionsForm.OptionFormClose += new EventHandler(OptionsForm_OptionFormClose);
        }

        void OptionsForm_OptionFormClose(object sender, EventArgs e)
        {
            // Both handlers are removed here, so a later save raised by another OptionsForm does
            // not write this closed page's values into GlobalParameters.
            Desktop.UI.OptionsForm.SaveOptions -= OptionsForm_SaveOptions;
            Desktop.UI.OptionsForm.OptionFormClose -= OptionsForm_OptionFormClose;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // On each paint, bold fonts are built from the control's current Font, so the two
            // section captions follow any change to that font.
            this.m_labelCaptionStart.Font = new Font(this.Font, FontStyle.Bold);
            this.m_labelCaptionOperate.Font = new Font(this.Font, FontStyle.Bold);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // 设置按钮高度与该控件相同，所以此处需要修改ui通用的设计工具对控件默认内置大小的存在
            m_buttonSplashImage.Height = m_textBoxSplashImage.Height;
        }

        /// <summary>
        /// 处理UI资源文本
        /// </summary>
        private void ProcessUIString()
        {
            this.m_labelCaptionStart.Text = FrameResources.String_CaptionStart;
            this.m_labelCaptionOperate.Text = FrameResources.String_CaptionOperate;
            this.m_checkBoxShowSplash.Text = FrameResources.String_ShowSplash;
            this.m_checkBoxCloseWorkspaceNotyfy.Text = FrameResources.String_CloseWorkspaceNotyfy;
            this.m_checkBoxShowDataInNowWindow.Text = FrameResources.String_ShowDataInNowWindow;
            this.m_checkBoxCloseEmptyWindow.Text = FrameResources.String_CloseEmptyWindow;
            this.m_checkBoxShowCloseInfoForm.Text = FrameResources.String_ShowCloseInfoForm;
            this.m_checkBoxShowOuputWhenNewMessage.Text = FrameResources.String_ShowOuputWhenNewMessage;
            this.m_CheckUserExperiencePlan.Text = FrameResources.String_LaunchUserExperiencePlan;
            this.m_labelWhatIsUserExperiencePlan.Text = FrameResources.String_WhatIsUserExperiencePlan;
            this.m_checkBoxLaunchAutoUpdate.Text = FrameResources.String_LaunchUserAutoUpdate;
            this.m_checkBoxShowNavigationBar.Text = FrameResources.String_ShowNavigationBar;
            this.m_checkBoxFrameData.Text = FrameResources.String_FrameData;
            this.m_checkBoxShowScreenTip.Text = FrameResources.String_ShowScreenTip;
            this.m_checkBoxCloseMemoryTip.Text = FrameResources.String_ShowWorkspaceMemorytTip;
        }

        /// <summary>
        /// 初始化操作设置
        /// </summary>
        private void InitOptionInfo()
        {
            // If one getter throws, the assignments after it are skipped and those controls keep
            // their designer defaults. Only the stack trace is logged.
            try
            {
                this.m_checkBoxShowSplash.Checked = GlobalParameters.ShowSplash;
                this.m_textBoxSplashImage.Text = GlobalParameters.SplashFilePath;
                this.m_checkBoxShowDataInNowWindow.Checked = GlobalParameters.AutoNewWindow;
                this.m_checkBoxCloseEmptyWindow.Checked = GlobalParameters.AutoCloseWindow;
                this.m_checkBoxShowCloseInfoForm.Checked = GlobalParameters.ShowFormClosingInfo;
                this.m_checkBoxCloseWorkspaceNotyfy.Checked = GlobalParameters.ShowWorkspaceClosingInfo;
                this.m_checkBoxCloseMemoryTip.Checked = GlobalParameters.ShowWorkspaceClosingMemory;
                this.m_checkBoxShowOuputWhenNewMessage.Checked = GlobalParameters.AutoShowOutputPanel;
                this.m_CheckUserExperiencePlan.Checked = GlobalParameters.LaunchUserExperiencePlan;
                this.m_checkBoxLaunchAutoUpdate.Checked = GlobalParameters.LaunchAutoUpdate;
                this.m_checkBoxFrameData.Checked = GlobalParameters.AutoLoadFrameData;
                this.m_checkBoxShowNavigationBar.Checked = GlobalParameters.ShowNavigationBar;
                this.m_checkBoxShowScreenTip.Checked = GlobalParameters.ShowScreenTip;
            }
            catch (Exception ex)
            {
                // Only the stack trace string is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 保存操作设置
        /// </summary>
        void OptionsForm_SaveOptions(object sender, EventArgs e)
        {
            // This reverses the mapping in InitOptionInfo field by field. If a setter throws
            // partway, the settings before it are already written and the ones after it stay
            // unchanged.
            try
            {
                GlobalParameters.ShowSplash = this.m_checkBoxShowSplash.Checked;
                // The text is stored exactly as it appears in the box. It is a relative path only
                // when it was chosen through m_buttonSplashImage_Click, because text typed by hand
                // is not converted.
                GlobalParameters.SplashFilePath = this.m_textBoxSplashImage.Text;
                GlobalParameters.AutoNewWindow = this.m_checkBoxShowDataInNowWindow.Checked;
                GlobalParameters.AutoCloseWindow = this.m_checkBoxCloseEmptyWindow.Checked;
                GlobalParameters.ShowFormClosingInfo = this.m_checkBoxShowCloseInfoForm.Checked;
                GlobalParameters.ShowWorkspaceClosingInfo = this.m_checkBoxCloseWorkspaceNotyfy.Checked;
                GlobalParameters.ShowWorkspaceClosingMemory = this.m_checkBoxCloseMemoryTip.Checked;
                GlobalParameters.AutoShowOutputPanel = this.m_checkBoxShowOuputWhenNewMessage.Checked;
                GlobalParameters.LaunchUserExperiencePlan = this.m_CheckUserExperiencePlan.Checked;
                GlobalParameters.LaunchAutoUpdate = this.m_checkBoxLaunchAutoUpdate.Checked;
                GlobalParameters.ShowNavigationBar = this.m_checkBoxShowNavigationBar.Checked;
                GlobalParameters.AutoLoadFrameData = this.m_checkBoxFrameData.Checked;
                GlobalParameters.ShowScreenTip = this.m_checkBoxShowScreenTip.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.frame);
            }
        }

        /// <summary>
        /// 选择启动图片，并记录其相对路径
        /// </summary>
        private void m_buttonSplashImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = FrameResources.String_ImageFilter;
            // RestoreDirectory puts the process current directory back after the dialog closes, so
            // browsing here does not change the base folder that
            // m_labelWhatIsUserExperiencePlan_Click reads from Environment.CurrentDirectory.
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The box changes only when the user confirms with OK; cancelling leaves the
                // previous path. The chosen absolute file name is passed through
                // PathWrap.GetRelativePath before it is shown.
                this.m_textBoxSplashImage.Text = CommonToolkit.PathWrap.GetRelativePath(openFileDialog.FileName);
            }
        }

        private void m_labelWhatIsUserExperiencePlan_Click(object sender, EventArgs e)
        {
            // The path is built from the process current directory rather than the executable's
            // folder. For example, a current directory of D:\Work gives
            // D:\Work\UserExperience.html.
            string helpPath = System.Environment.CurrentDirectory + @"\UserExperience.html";
            // Process.Start opens the file with whatever program the shell associates with .html
            // files.
            System.Diagnostics.Process.Start(helpPath);
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call (disposing is true) and only
            // when it is non-null. The base class then releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxShowSplash = new SuperMap.Desktop.UI.UICheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_labelCaptionStart = new SuperMap.Desktop.UI.UILabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.m_labelCaptionOperate = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxCloseWorkspaceNotyfy = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowDataInNowWindow = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxCloseEmptyWindow = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowOuputWhenNewMessage = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxFrameData = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowCloseInfoForm = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxSplashImage = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonSplashImage = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxShowScreenTip = new SuperMap.Desktop.UI.UICheckBox();
            this.m_CheckUserExperiencePlan = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelWhatIsUserExperiencePlan = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxShowNavigationBar = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxLaunchAutoUpdate = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxCloseMemoryTip = new SuperMap.Desktop.UI.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // m_checkBoxShowSplash
            // 
            this.m_checkBoxShowSplash.AutoSize = true;
            this.m_checkBoxShowSplash.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowSplash.Location = new System.Drawing.Point(22, 27);
            this.m_checkBoxShowSplash.Name = "m_checkBoxShowSplash";
            this.m_checkBoxShowSplash.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxShowSplash.TabIndex = 1;
            this.m_checkBoxShowSplash.Text = "ShowSplash";
            this.m_checkBoxShowSplash.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pictureBox1.Location = new System.Drawing.Point(20, 18);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(436, 1);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // m_labelCaptionStart
            // 
            this.m_labelCaptionStart.AutoSize = true;
            this.m_labelCaptionStart.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCaptionStart.Location = new System.Drawing.Point(18, 4);
            this.m_labelCaptionStart.Name = "m_labelCaptionStart";
            this.m_labelCaptionStart.Size = new System.Drawing.Size(77, 12);
            this.m_labelCaptionStart.TabIndex = 0;
            this.m_labelCaptionStart.Text = "CaptionStart";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pictureBox2.Location = new System.Drawing.Point(20, 69);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(436, 1);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // m_labelCaptionOperate
            // 
            this.m_labelCaptionOperate.AutoSize = true;
            this.m_labelCaptionOperate.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCaptionOperate.Location = new System.Drawing.Point(18, 55);
            this.m_labelCaptionOperate.Name = "m_labelCaptionOperate";
            this.m_labelCaptionOperate.Size = new System.Drawing.Size(89, 12);
            this.m_labelCaptionOperate.TabIndex = 4;
            this.m_labelCaptionOperate.Text = "CaptionOperate";
            // 
            // m_checkBoxCloseWorkspaceNotyfy
            // 
            this.m_checkBoxCloseWorkspaceNotyfy.AutoSize = true;
            this.m_checkBoxCloseWorkspaceNotyfy.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCloseWorkspaceNotyfy.Location = new System.Drawing.Point(22, 136);
            this.m_checkBoxCloseWorkspaceNotyfy.Name = "m_checkBoxCloseWorkspaceNotyfy";
            this.m_checkBoxCloseWorkspaceNotyfy.Size = new System.Drawing.Size(144, 16);
            this.m_checkBoxCloseWorkspaceNotyfy.TabIndex = 8;
            this.m_checkBoxCloseWorkspaceNotyfy.Text = "CloseWorkspaceNotyfy";
            this.m_checkBoxCloseWorkspaceNotyfy.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxShowDataInNowWindow
            // 
            this.m_checkBoxShowDataInNowWindow.AutoSize = true;
            this.m_checkBoxShowDataInNowWindow.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowDataInNowWindow.Location = new System.Drawing.Point(22, 73);
            this.m_checkBoxShowDataInNowWindow.Name = "m_checkBoxShowDataInNowWindow";
            this.m_checkBoxShowDataInNowWindow.Size = new System.Drawing.Size(138, 16);
            this.m_checkBoxShowDataInNowWindow.TabIndex = 5;
            this.m_checkBoxShowDataInNowWindow.Text = "ShowDataInNowWindow";
            this.m_checkBoxShowDataInNowWindow.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxCloseEmptyWindow
            // 
            this.m_checkBoxCloseEmptyWindow.AutoSize = true;
            this.m_checkBoxCloseEmptyWindow.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCloseEmptyWindow.Location = new System.Drawing.Point(22, 94);
            this.m_checkBoxCloseEmptyWindow.Name = "m_checkBoxCloseEmptyWindow";
            this.m_checkBoxCloseEmptyWindow.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxCloseEmptyWindow.TabIndex = 6;
            this.m_checkBoxCloseEmptyWindow.Text = "CloseEmptyWindow";
            this.m_checkBoxCloseEmptyWindow.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxShowOuputWhenNewMessage
            // 
            this.m_checkBoxShowOuputWhenNewMessage.AutoSize = true;
            this.m_checkBoxShowOuputWhenNewMessage.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowOuputWhenNewMessage.Location = new System.Drawing.Point(22, 180);
            this.m_checkBoxShowOuputWhenNewMessage.Name = "m_checkBoxShowOuputWhenNewMessage";
            this.m_checkBoxShowOuputWhenNewMessage.Size = new System.Drawing.Size(162, 16);
            this.m_checkBoxShowOuputWhenNewMessage.TabIndex = 9;
            this.m_checkBoxShowOuputWhenNewMessage.Text = "ShowOuputWhenNewMessage";
            this.m_checkBoxShowOuputWhenNewMessage.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxFrameData
            // 
            this.m_checkBoxFrameData.AutoSize = true;
            this.m_checkBoxFrameData.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxFrameData.Location = new System.Drawing.Point(22, 268);
            this.m_checkBoxFrameData.Name = "m_checkBoxFrameData";
            this.m_checkBoxFrameData.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxFrameData.TabIndex = 14;
            this.m_checkBoxFrameData.Text = "FrameData";
            this.m_checkBoxFrameData.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxShowCloseInfoForm
            // 
            this.m_checkBoxShowCloseInfoForm.AutoSize = true;
            this.m_checkBoxShowCloseInfoForm.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowCloseInfoForm.Location = new System.Drawing.Point(22, 115);
            this.m_checkBoxShowCloseInfoForm.Name = "m_checkBoxShowCloseInfoForm";
            this.m_checkBoxShowCloseInfoForm.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxShowCloseInfoForm.TabIndex = 7;
            this.m_checkBoxShowCloseInfoForm.Text = "ShowCloseInfoForm";
            this.m_checkBoxShowCloseInfoForm.UseVisualStyleBackColor = true;
            // 
            // m_textBoxSplashImage
            // 
            this.m_textBoxSplashImage.Location = new System.Drawing.Point(166, 25);
            this.m_textBoxSplashImage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_textBoxSplashImage.Name = "m_textBoxSplashImage";
            this.m_textBoxSplashImage.Size = new System.Drawing.Size(245, 21);
            this.m_textBoxSplashImage.TabIndex = 2;
            // 
            // m_buttonSplashImage
            // 
            this.m_buttonSplashImage.Location = new System.Drawing.Point(415, 25);
            this.m_buttonSplashImage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_buttonSplashImage.Name = "m_buttonSplashImage";
            this.m_buttonSplashImage.Size = new System.Drawing.Size(32, 21);
            this.m_buttonSplashImage.TabIndex = 3;
            this.m_buttonSplashImage.Text = "...";
            this.m_buttonSplashImage.UseVisualStyleBackColor = true;
            this.m_buttonSplashImage.Click += new System.EventHandler(this.m_buttonSplashImage_Click);
            // 
            // m_checkBoxShowScreenTip
            // 
            this.m_checkBoxShowScreenTip.AutoSize = true;
            this.m_checkBoxShowScreenTip.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowScreenTip.Location = new System.Drawing.Point(22, 290);
            this.m_checkBoxShowScreenTip.Name = "m_checkBoxShowScreenTip";
            this.m_checkBoxShowScreenTip.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxShowScreenTip.TabIndex = 15;
            this.m_checkBoxShowScreenTip.Text = "ShowScreenTip";
            this.m_checkBoxShowScreenTip.UseVisualStyleBackColor = true;
            // 
            // m_CheckUserExperiencePlan
            // 
            this.m_CheckUserExperiencePlan.AutoSize = true;
            this.m_CheckUserExperiencePlan.BackColor = System.Drawing.Color.Transparent;
            this.m_CheckUserExperiencePlan.Location = new System.Drawing.Point(22, 202);
            this.m_CheckUserExperiencePlan.Name = "m_CheckUserExperiencePlan";
            this.m_CheckUserExperiencePlan.Size = new System.Drawing.Size(168, 16);
            this.m_CheckUserExperiencePlan.TabIndex = 10;
            this.m_CheckUserExperiencePlan.Text = "LaunchUserExperiencePlan";
            this.m_CheckUserExperiencePlan.UseVisualStyleBackColor = true;
            // 
            // m_labelWhatIsUserExperiencePlan
            // 
            this.m_labelWhatIsUserExperiencePlan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelWhatIsUserExperiencePlan.AutoSize = true;
            this.m_labelWhatIsUserExperiencePlan.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWhatIsUserExperiencePlan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_labelWhatIsUserExperiencePlan.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.m_labelWhatIsUserExperiencePlan.Location = new System.Drawing.Point(316, 182);
            this.m_labelWhatIsUserExperiencePlan.Name = "m_labelWhatIsUserExperiencePlan";
            this.m_labelWhatIsUserExperiencePlan.Size = new System.Drawing.Size(155, 12);
            this.m_labelWhatIsUserExperiencePlan.TabIndex = 11;
            this.m_labelWhatIsUserExperiencePlan.Text = "WhatIsUserExperiencePlan?";
            this.m_labelWhatIsUserExperiencePlan.Click += new System.EventHandler(this.m_labelWhatIsUserExperiencePlan_Click);
            // 
            // m_checkBoxShowNavigationBar
            // 
            this.m_checkBoxShowNavigationBar.AutoSize = true;
            this.m_checkBoxShowNavigationBar.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowNavigationBar.Location = new System.Drawing.Point(22, 246);
            this.m_checkBoxShowNavigationBar.Name = "m_checkBoxShowNavigationBar";
            this.m_checkBoxShowNavigationBar.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxShowNavigationBar.TabIndex = 13;
            this.m_checkBoxShowNavigationBar.Text = "ShowNavigationBar";
            this.m_checkBoxShowNavigationBar.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxLaunchAutoUpdate
            // 
            this.m_checkBoxLaunchAutoUpdate.AutoSize = true;
            this.m_checkBoxLaunchAutoUpdate.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLaunchAutoUpdate.Location = new System.Drawing.Point(22, 224);
            this.m_checkBoxLaunchAutoUpdate.Name = "m_checkBoxLaunchAutoUpdate";
            this.m_checkBoxLaunchAutoUpdate.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxLaunchAutoUpdate.TabIndex = 12;
            this.m_checkBoxLaunchAutoUpdate.Text = "LaunchAutoUpdate";
            this.m_checkBoxLaunchAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxCloseMemoryTip
            // 
            this.m_checkBoxCloseMemoryTip.AutoSize = true;
            this.m_checkBoxCloseMemoryTip.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCloseMemoryTip.Location = new System.Drawing.Point(22, 158);
            this.m_checkBoxCloseMemoryTip.Name = "m_checkBoxCloseMemoryTip";
            this.m_checkBoxCloseMemoryTip.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxCloseMemoryTip.TabIndex = 16;
            this.m_checkBoxCloseMemoryTip.Text = "CloseMemoryTip";
            this.m_checkBoxCloseMemoryTip.UseVisualStyleBackColor = false;
            // 
            // DesktopOptionCommon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_checkBoxCloseMemoryTip);
            this.Controls.Add(this.m_checkBoxLaunchAutoUpdate);
            this.Controls.Add(this.m_checkBoxShowNavigationBar);
            this.Controls.Add(this.m_labelWhatIsUserExperiencePlan);
            this.Controls.Add(this.m_checkBoxShowScreenTip);
            this.Controls.Add(this.m_buttonSplashImage);
            this.Controls.Add(this.m_textBoxSplashImage);
            this.Controls.Add(this.m_checkBoxShowCloseInfoForm);
            this.Controls.Add(this.m_CheckUserExperiencePlan);
            this.Controls.Add(this.m_checkBoxFrameData);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.m_labelCaptionOperate);
            this.Controls.Add(this.m_checkBoxShowOuputWhenNewMessage);
            this.Controls.Add(this.m_checkBoxCloseEmptyWindow);
            this.Controls.Add(this.m_checkBoxShowDataInNowWindow);
            this.Controls.Add(this.m_checkBoxCloseWorkspaceNotyfy);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_labelCaptionStart);
            this.Controls.Add(this.m_checkBoxShowSplash);
            this.Name = "DesktopOptionCommon";
            this.Size = new System.Drawing.Size(471, 307);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
