using SuperMap.Data;
namespace SuperMap.Desktop
{
    partial class _FormServerRelease
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelServer = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxHost = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelAdminName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxAdminName = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxAdminPassword = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelAdminPassword = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxMap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxRealspace = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxSpatialAnalyst = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxTransAnalyst = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonRelease = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxEditable = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxData = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxHost = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxPort = new SuperMap.Desktop.UI.UITextBox();
            this.uiLabel1 = new SuperMap.Desktop.UI.UILabel();
            this.m_radioButtonRemoteHost = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonLocalHost = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_groupBoxUserInfo = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxRestServices = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxOGCServices = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxWMTSCHINA = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxWMTS100 = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxWMS130 = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxWMS111 = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxWPS100 = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxWFS100 = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxWCS112 = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxWCS111 = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxAdditonalSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxHost.SuspendLayout();
            this.m_groupBoxUserInfo.SuspendLayout();
            this.m_groupBoxRestServices.SuspendLayout();
            this.m_groupBoxOGCServices.SuspendLayout();
            this.m_groupBoxAdditonalSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelServer
            // 
            this.m_labelServer.AutoSize = true;
            this.m_labelServer.BackColor = System.Drawing.Color.Transparent;
            this.m_labelServer.Location = new System.Drawing.Point(6, 45);
            this.m_labelServer.Name = "m_labelServer";
            this.m_labelServer.Size = new System.Drawing.Size(47, 12);
            this.m_labelServer.TabIndex = 0;
            this.m_labelServer.Text = "Server:";
            // 
            // m_textBoxHost
            // 
            this.m_textBoxHost.Location = new System.Drawing.Point(98, 42);
            this.m_textBoxHost.Name = "m_textBoxHost";
            this.m_textBoxHost.Size = new System.Drawing.Size(142, 21);
            this.m_textBoxHost.TabIndex = 3;
            this.m_textBoxHost.Text = "localhost";
            // 
            // m_labelAdminName
            // 
            this.m_labelAdminName.AutoSize = true;
            this.m_labelAdminName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAdminName.Location = new System.Drawing.Point(6, 23);
            this.m_labelAdminName.Name = "m_labelAdminName";
            this.m_labelAdminName.Size = new System.Drawing.Size(59, 12);
            this.m_labelAdminName.TabIndex = 2;
            this.m_labelAdminName.Text = "UserName:";
            // 
            // m_textBoxAdminName
            // 
            this.m_textBoxAdminName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_textBoxAdminName.Location = new System.Drawing.Point(98, 20);
            this.m_textBoxAdminName.Name = "m_textBoxAdminName";
            this.m_textBoxAdminName.Size = new System.Drawing.Size(238, 21);
            this.m_textBoxAdminName.TabIndex = 1;
            // 
            // m_textBoxAdminPassword
            // 
            this.m_textBoxAdminPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_textBoxAdminPassword.Location = new System.Drawing.Point(98, 47);
            this.m_textBoxAdminPassword.Name = "m_textBoxAdminPassword";
            this.m_textBoxAdminPassword.Size = new System.Drawing.Size(238, 21);
            this.m_textBoxAdminPassword.TabIndex = 2;
            this.m_textBoxAdminPassword.UseSystemPasswordChar = true;
            // 
            // m_labelAdminPassword
            // 
            this.m_labelAdminPassword.AutoSize = true;
            this.m_labelAdminPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAdminPassword.Location = new System.Drawing.Point(6, 50);
            this.m_labelAdminPassword.Name = "m_labelAdminPassword";
            this.m_labelAdminPassword.Size = new System.Drawing.Size(59, 12);
            this.m_labelAdminPassword.TabIndex = 5;
            this.m_labelAdminPassword.Text = "Password:";
            // 
            // m_checkBoxMap
            // 
            this.m_checkBoxMap.AutoSize = true;
            this.m_checkBoxMap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMap.Location = new System.Drawing.Point(10, 42);
            this.m_checkBoxMap.Name = "m_checkBoxMap";
            this.m_checkBoxMap.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxMap.TabIndex = 3;
            this.m_checkBoxMap.Text = "RestMap";
            this.m_checkBoxMap.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxRealspace
            // 
            this.m_checkBoxRealspace.AutoSize = true;
            this.m_checkBoxRealspace.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRealspace.Location = new System.Drawing.Point(168, 20);
            this.m_checkBoxRealspace.Name = "m_checkBoxRealspace";
            this.m_checkBoxRealspace.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxRealspace.TabIndex = 4;
            this.m_checkBoxRealspace.Text = "RestRealspace";
            this.m_checkBoxRealspace.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxSpatialAnalyst
            // 
            this.m_checkBoxSpatialAnalyst.AutoSize = true;
            this.m_checkBoxSpatialAnalyst.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSpatialAnalyst.Location = new System.Drawing.Point(10, 64);
            this.m_checkBoxSpatialAnalyst.Name = "m_checkBoxSpatialAnalyst";
            this.m_checkBoxSpatialAnalyst.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxSpatialAnalyst.TabIndex = 5;
            this.m_checkBoxSpatialAnalyst.Text = "RestSpatialAnalyst";
            this.m_checkBoxSpatialAnalyst.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxTransAnalyst
            // 
            this.m_checkBoxTransAnalyst.AutoSize = true;
            this.m_checkBoxTransAnalyst.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTransAnalyst.Location = new System.Drawing.Point(168, 42);
            this.m_checkBoxTransAnalyst.Name = "m_checkBoxTransAnalyst";
            this.m_checkBoxTransAnalyst.Size = new System.Drawing.Size(174, 16);
            this.m_checkBoxTransAnalyst.TabIndex = 6;
            this.m_checkBoxTransAnalyst.Text = "RestTransportationAnalyst";
            this.m_checkBoxTransAnalyst.UseVisualStyleBackColor = false;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(281, 434);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Close";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonRelease
            // 
            this.m_buttonRelease.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonRelease.Location = new System.Drawing.Point(196, 434);
            this.m_buttonRelease.Name = "m_buttonRelease";
            this.m_buttonRelease.Size = new System.Drawing.Size(75, 23);
            this.m_buttonRelease.TabIndex = 6;
            this.m_buttonRelease.Text = "Release";
            this.m_buttonRelease.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxEditable
            // 
            this.m_checkBoxEditable.AutoSize = true;
            this.m_checkBoxEditable.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxEditable.Enabled = false;
            this.m_checkBoxEditable.Location = new System.Drawing.Point(10, 19);
            this.m_checkBoxEditable.Name = "m_checkBoxEditable";
            this.m_checkBoxEditable.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxEditable.TabIndex = 2;
            this.m_checkBoxEditable.Text = "IsEditable";
            this.m_checkBoxEditable.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxData
            // 
            this.m_checkBoxData.AutoSize = true;
            this.m_checkBoxData.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxData.Location = new System.Drawing.Point(10, 20);
            this.m_checkBoxData.Name = "m_checkBoxData";
            this.m_checkBoxData.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxData.TabIndex = 1;
            this.m_checkBoxData.Text = "RestData";
            this.m_checkBoxData.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxHost
            // 
            this.m_groupBoxHost.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxHost.Controls.Add(this.m_textBoxPort);
            this.m_groupBoxHost.Controls.Add(this.uiLabel1);
            this.m_groupBoxHost.Controls.Add(this.m_radioButtonRemoteHost);
            this.m_groupBoxHost.Controls.Add(this.m_radioButtonLocalHost);
            this.m_groupBoxHost.Controls.Add(this.m_textBoxHost);
            this.m_groupBoxHost.Controls.Add(this.m_labelServer);
            this.m_groupBoxHost.Location = new System.Drawing.Point(14, 12);
            this.m_groupBoxHost.Name = "m_groupBoxHost";
            this.m_groupBoxHost.Size = new System.Drawing.Size(342, 74);
            this.m_groupBoxHost.TabIndex = 1;
            this.m_groupBoxHost.TabStop = false;
            this.m_groupBoxHost.Text = "Service";
            // 
            // m_textBoxPort
            // 
            this.m_textBoxPort.Location = new System.Drawing.Point(263, 42);
            this.m_textBoxPort.Name = "m_textBoxPort";
            this.m_textBoxPort.Size = new System.Drawing.Size(73, 21);
            this.m_textBoxPort.TabIndex = 4;
            this.m_textBoxPort.Text = "8090";
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel1.Location = new System.Drawing.Point(246, 45);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(11, 12);
            this.uiLabel1.TabIndex = 4;
            this.uiLabel1.Text = ":";
            // 
            // m_radioButtonRemoteHost
            // 
            this.m_radioButtonRemoteHost.AutoSize = true;
            this.m_radioButtonRemoteHost.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonRemoteHost.Location = new System.Drawing.Point(101, 20);
            this.m_radioButtonRemoteHost.Name = "m_radioButtonRemoteHost";
            this.m_radioButtonRemoteHost.Size = new System.Drawing.Size(83, 16);
            this.m_radioButtonRemoteHost.TabIndex = 2;
            this.m_radioButtonRemoteHost.TabStop = true;
            this.m_radioButtonRemoteHost.Text = "RemoteHost";
            this.m_radioButtonRemoteHost.UseVisualStyleBackColor = false;
            // 
            // m_radioButtonLocalHost
            // 
            this.m_radioButtonLocalHost.AutoSize = true;
            this.m_radioButtonLocalHost.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonLocalHost.Location = new System.Drawing.Point(6, 20);
            this.m_radioButtonLocalHost.Name = "m_radioButtonLocalHost";
            this.m_radioButtonLocalHost.Size = new System.Drawing.Size(77, 16);
            this.m_radioButtonLocalHost.TabIndex = 1;
            this.m_radioButtonLocalHost.TabStop = true;
            this.m_radioButtonLocalHost.Text = "LocalHost";
            this.m_radioButtonLocalHost.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxUserInfo
            // 
            this.m_groupBoxUserInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxUserInfo.Controls.Add(this.m_textBoxAdminName);
            this.m_groupBoxUserInfo.Controls.Add(this.m_labelAdminName);
            this.m_groupBoxUserInfo.Controls.Add(this.m_textBoxAdminPassword);
            this.m_groupBoxUserInfo.Controls.Add(this.m_labelAdminPassword);
            this.m_groupBoxUserInfo.Location = new System.Drawing.Point(14, 92);
            this.m_groupBoxUserInfo.Name = "m_groupBoxUserInfo";
            this.m_groupBoxUserInfo.Size = new System.Drawing.Size(342, 79);
            this.m_groupBoxUserInfo.TabIndex = 2;
            this.m_groupBoxUserInfo.TabStop = false;
            this.m_groupBoxUserInfo.Text = "User";
            // 
            // m_groupBoxRestServices
            // 
            this.m_groupBoxRestServices.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRestServices.Controls.Add(this.m_checkBoxData);
            this.m_groupBoxRestServices.Controls.Add(this.m_checkBoxMap);
            this.m_groupBoxRestServices.Controls.Add(this.m_checkBoxRealspace);
            this.m_groupBoxRestServices.Controls.Add(this.m_checkBoxSpatialAnalyst);
            this.m_groupBoxRestServices.Controls.Add(this.m_checkBoxTransAnalyst);
            this.m_groupBoxRestServices.Location = new System.Drawing.Point(14, 177);
            this.m_groupBoxRestServices.Name = "m_groupBoxRestServices";
            this.m_groupBoxRestServices.Size = new System.Drawing.Size(342, 89);
            this.m_groupBoxRestServices.TabIndex = 3;
            this.m_groupBoxRestServices.TabStop = false;
            this.m_groupBoxRestServices.Text = "RestService";
            // 
            // m_groupBoxOGCServices
            // 
            this.m_groupBoxOGCServices.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOGCServices.Controls.Add(this.m_checkBoxWMTSCHINA);
            this.m_groupBoxOGCServices.Controls.Add(this.m_checkBoxWMTS100);
            this.m_groupBoxOGCServices.Controls.Add(this.m_checkBoxWMS130);
            this.m_groupBoxOGCServices.Controls.Add(this.m_checkBoxWMS111);
            this.m_groupBoxOGCServices.Controls.Add(this.m_checkBoxWPS100);
            this.m_groupBoxOGCServices.Controls.Add(this.m_checkBoxWFS100);
            this.m_groupBoxOGCServices.Controls.Add(this.m_checkBoxWCS112);
            this.m_groupBoxOGCServices.Controls.Add(this.m_checkBoxWCS111);
            this.m_groupBoxOGCServices.Location = new System.Drawing.Point(14, 272);
            this.m_groupBoxOGCServices.Name = "m_groupBoxOGCServices";
            this.m_groupBoxOGCServices.Size = new System.Drawing.Size(342, 109);
            this.m_groupBoxOGCServices.TabIndex = 4;
            this.m_groupBoxOGCServices.TabStop = false;
            this.m_groupBoxOGCServices.Text = "OGCService";
            // 
            // m_checkBoxWMTSCHINA
            // 
            this.m_checkBoxWMTSCHINA.AutoSize = true;
            this.m_checkBoxWMTSCHINA.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxWMTSCHINA.Location = new System.Drawing.Point(168, 86);
            this.m_checkBoxWMTSCHINA.Name = "m_checkBoxWMTSCHINA";
            this.m_checkBoxWMTSCHINA.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxWMTSCHINA.TabIndex = 7;
            this.m_checkBoxWMTSCHINA.Text = "WMTS-CHINA";
            this.m_checkBoxWMTSCHINA.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxWMTS100
            // 
            this.m_checkBoxWMTS100.AutoSize = true;
            this.m_checkBoxWMTS100.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxWMTS100.Location = new System.Drawing.Point(168, 64);
            this.m_checkBoxWMTS100.Name = "m_checkBoxWMTS100";
            this.m_checkBoxWMTS100.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxWMTS100.TabIndex = 6;
            this.m_checkBoxWMTS100.Text = "WMTS1.0.0";
            this.m_checkBoxWMTS100.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxWMS130
            // 
            this.m_checkBoxWMS130.AutoSize = true;
            this.m_checkBoxWMS130.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxWMS130.Location = new System.Drawing.Point(168, 42);
            this.m_checkBoxWMS130.Name = "m_checkBoxWMS130";
            this.m_checkBoxWMS130.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxWMS130.TabIndex = 5;
            this.m_checkBoxWMS130.Text = "WMS1.3.0";
            this.m_checkBoxWMS130.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxWMS111
            // 
            this.m_checkBoxWMS111.AutoSize = true;
            this.m_checkBoxWMS111.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxWMS111.Location = new System.Drawing.Point(168, 20);
            this.m_checkBoxWMS111.Name = "m_checkBoxWMS111";
            this.m_checkBoxWMS111.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxWMS111.TabIndex = 4;
            this.m_checkBoxWMS111.Text = "WMS1.1.1";
            this.m_checkBoxWMS111.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxWPS100
            // 
            this.m_checkBoxWPS100.AutoSize = true;
            this.m_checkBoxWPS100.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxWPS100.Location = new System.Drawing.Point(10, 86);
            this.m_checkBoxWPS100.Name = "m_checkBoxWPS100";
            this.m_checkBoxWPS100.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxWPS100.TabIndex = 3;
            this.m_checkBoxWPS100.Text = "WPS1.0.0";
            this.m_checkBoxWPS100.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxWFS100
            // 
            this.m_checkBoxWFS100.AutoSize = true;
            this.m_checkBoxWFS100.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxWFS100.Location = new System.Drawing.Point(10, 64);
            this.m_checkBoxWFS100.Name = "m_checkBoxWFS100";
            this.m_checkBoxWFS100.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxWFS100.TabIndex = 2;
            this.m_checkBoxWFS100.Text = "WFS1.0.0";
            this.m_checkBoxWFS100.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxWCS112
            // 
            this.m_checkBoxWCS112.AutoSize = true;
            this.m_checkBoxWCS112.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxWCS112.Location = new System.Drawing.Point(10, 42);
            this.m_checkBoxWCS112.Name = "m_checkBoxWCS112";
            this.m_checkBoxWCS112.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxWCS112.TabIndex = 1;
            this.m_checkBoxWCS112.Text = "WCS1.1.2";
            this.m_checkBoxWCS112.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxWCS111
            // 
            this.m_checkBoxWCS111.AutoSize = true;
            this.m_checkBoxWCS111.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxWCS111.Location = new System.Drawing.Point(10, 20);
            this.m_checkBoxWCS111.Name = "m_checkBoxWCS111";
            this.m_checkBoxWCS111.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxWCS111.TabIndex = 0;
            this.m_checkBoxWCS111.Text = "WCS1.1.1";
            this.m_checkBoxWCS111.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxAdditonalSetting
            // 
            this.m_groupBoxAdditonalSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxAdditonalSetting.Controls.Add(this.m_checkBoxEditable);
            this.m_groupBoxAdditonalSetting.Location = new System.Drawing.Point(14, 387);
            this.m_groupBoxAdditonalSetting.Name = "m_groupBoxAdditonalSetting";
            this.m_groupBoxAdditonalSetting.Size = new System.Drawing.Size(342, 41);
            this.m_groupBoxAdditonalSetting.TabIndex = 5;
            this.m_groupBoxAdditonalSetting.TabStop = false;
            this.m_groupBoxAdditonalSetting.Text = "AdditonalSetting";
            // 
            // _FormServerRelease
            // 
            this.AcceptButton = this.m_buttonRelease;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(368, 469);
            this.Controls.Add(this.m_groupBoxAdditonalSetting);
            this.Controls.Add(this.m_groupBoxOGCServices);
            this.Controls.Add(this.m_groupBoxRestServices);
            this.Controls.Add(this.m_groupBoxUserInfo);
            this.Controls.Add(this.m_groupBoxHost);
            this.Controls.Add(this.m_buttonRelease);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormServerRelease";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ServerRelease";
            this.m_groupBoxHost.ResumeLayout(false);
            this.m_groupBoxHost.PerformLayout();
            this.m_groupBoxUserInfo.ResumeLayout(false);
            this.m_groupBoxUserInfo.PerformLayout();
            this.m_groupBoxRestServices.ResumeLayout(false);
            this.m_groupBoxRestServices.PerformLayout();
            this.m_groupBoxOGCServices.ResumeLayout(false);
            this.m_groupBoxOGCServices.PerformLayout();
            this.m_groupBoxAdditonalSetting.ResumeLayout(false);
            this.m_groupBoxAdditonalSetting.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.ErrorProvider m_errorProvider;
        private bool m_canRelease; // 本地文件型工作空间中引用的文件夹不再工作空间目录下，这样发布到本地服务器不会出错，但是发布到远程服务器会找不到相关的文件夹而发布失败
        // 因此，此时发布工程要检查是否是本地情况，并且工作空间引用的文件夹相对目录，在上述两种情况下，提示用户无法发布。 
        private SuperMap.Desktop.UI.FormProgressTotal m_formProgress;

        private SuperMap.Desktop.UI.UILabel m_labelServer;
        private SuperMap.Desktop.UI.UITextBox m_textBoxHost;
        private SuperMap.Desktop.UI.UILabel m_labelAdminName;
        private SuperMap.Desktop.UI.UITextBox m_textBoxAdminName;
        private SuperMap.Desktop.UI.UITextBox m_textBoxAdminPassword;
        private SuperMap.Desktop.UI.UILabel m_labelAdminPassword;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMap;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRealspace;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSpatialAnalyst;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxTransAnalyst;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonRelease;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxEditable;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxData;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxHost;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonRemoteHost;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonLocalHost;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxUserInfo;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRestServices;
        private SuperMap.Desktop.UI.UITextBox m_textBoxPort;
        private SuperMap.Desktop.UI.UILabel uiLabel1;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOGCServices;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxWMS130;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxWMS111;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxWPS100;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxWFS100;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxWCS112;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxWCS111;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxWMTSCHINA;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxWMTS100;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxAdditonalSetting;


    }
}
