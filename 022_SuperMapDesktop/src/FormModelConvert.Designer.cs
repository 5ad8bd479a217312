namespace SuperMap.Desktop
{
    partial class FormModelConvert
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_tabControl = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageMultiModelConver = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_checkBoxAutoCloseDialogM = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelProcess = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonMConvert = new SuperMap.Desktop.UI.UIButton();
            this.m_progressBar = new System.Windows.Forms.ProgressBar();
            this.m_buttonMCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxKeepCatalog = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxWithButtonMSGM = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_labelMSGMModelPath = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxWithButtonM3DS = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_labelM3DSModelPath = new SuperMap.Desktop.UI.UILabel();
            this.m_tabPageSingleModel = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_checkBoxAutoCloseDialogS = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonSCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonSConvert = new SuperMap.Desktop.UI.UIButton();
            this.m_labelSSGMModelPath = new SuperMap.Desktop.UI.UILabel();
            this.m_labelS3DSModelPath = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxWithButtonSSGM = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_textBoxWithButtonS3DS = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_tabControl.SuspendLayout();
            this.m_tabPageMultiModelConver.SuspendLayout();
            this.m_tabPageSingleModel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabControl
            // 
            this.m_tabControl.Controls.Add(this.m_tabPageMultiModelConver);
            this.m_tabControl.Controls.Add(this.m_tabPageSingleModel);
            this.m_tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tabControl.HotTrack = true;
            this.m_tabControl.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new System.Drawing.Size(416, 191);
            this.m_tabControl.TabIndex = 0;
            this.m_tabControl.SelectedIndexChanged += new System.EventHandler(this.m_tabControl_SelectedIndexChanged);
            // 
            // m_tabPageMultiModelConver
            // 
            this.m_tabPageMultiModelConver.Controls.Add(this.m_checkBoxAutoCloseDialogM);
            this.m_tabPageMultiModelConver.Controls.Add(this.m_labelProcess);
            this.m_tabPageMultiModelConver.Controls.Add(this.m_buttonMConvert);
            this.m_tabPageMultiModelConver.Controls.Add(this.m_progressBar);
            this.m_tabPageMultiModelConver.Controls.Add(this.m_buttonMCancel);
            this.m_tabPageMultiModelConver.Controls.Add(this.m_checkBoxKeepCatalog);
            this.m_tabPageMultiModelConver.Controls.Add(this.m_textBoxWithButtonMSGM);
            this.m_tabPageMultiModelConver.Controls.Add(this.m_labelMSGMModelPath);
            this.m_tabPageMultiModelConver.Controls.Add(this.m_textBoxWithButtonM3DS);
            this.m_tabPageMultiModelConver.Controls.Add(this.m_labelM3DSModelPath);
            this.m_tabPageMultiModelConver.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageMultiModelConver.Name = "m_tabPageMultiModelConver";
            this.m_tabPageMultiModelConver.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageMultiModelConver.Size = new System.Drawing.Size(408, 160);
            this.m_tabPageMultiModelConver.TabIndex = 0;
            this.m_tabPageMultiModelConver.Text = "MultiModel";
            this.m_tabPageMultiModelConver.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxAutoCloseDialogM
            // 
            this.m_checkBoxAutoCloseDialogM.AutoSize = true;
            this.m_checkBoxAutoCloseDialogM.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoCloseDialogM.Checked = true;
            this.m_checkBoxAutoCloseDialogM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAutoCloseDialogM.Location = new System.Drawing.Point(11, 138);
            this.m_checkBoxAutoCloseDialogM.Name = "m_checkBoxAutoCloseDialogM";
            this.m_checkBoxAutoCloseDialogM.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxAutoCloseDialogM.TabIndex = 10;
            this.m_checkBoxAutoCloseDialogM.Text = "AutoCloseDialog";
            this.m_checkBoxAutoCloseDialogM.UseVisualStyleBackColor = true;
            this.m_checkBoxAutoCloseDialogM.CheckedChanged += new System.EventHandler(this.m_checkBoxAutoCloseDialogM_CheckedChanged);
            // 
            // m_labelProcess
            // 
            this.m_labelProcess.AutoSize = true;
            this.m_labelProcess.BackColor = System.Drawing.Color.Transparent;
            this.m_labelProcess.Location = new System.Drawing.Point(8, 118);
            this.m_labelProcess.Name = "m_labelProcess";
            this.m_labelProcess.Size = new System.Drawing.Size(53, 12);
            this.m_labelProcess.TabIndex = 9;
            this.m_labelProcess.Text = "Process:";
            // 
            // m_buttonMConvert
            // 
            this.m_buttonMConvert.Enabled = false;
            this.m_buttonMConvert.Location = new System.Drawing.Point(244, 131);
            this.m_buttonMConvert.Name = "m_buttonMConvert";
            this.m_buttonMConvert.Size = new System.Drawing.Size(75, 23);
            this.m_buttonMConvert.TabIndex = 6;
            this.m_buttonMConvert.Text = "Convert";
            this.m_buttonMConvert.UseVisualStyleBackColor = true;
            this.m_buttonMConvert.Click += new System.EventHandler(this.m_buttonMConvert_Click);
            // 
            // m_progressBar
            // 
            this.m_progressBar.Location = new System.Drawing.Point(10, 93);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(390, 16);
            this.m_progressBar.TabIndex = 8;
            // 
            // m_buttonMCancel
            // 
            this.m_buttonMCancel.Location = new System.Drawing.Point(325, 131);
            this.m_buttonMCancel.Name = "m_buttonMCancel";
            this.m_buttonMCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonMCancel.TabIndex = 7;
            this.m_buttonMCancel.Text = "Cancel";
            this.m_buttonMCancel.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxKeepCatalog
            // 
            this.m_checkBoxKeepCatalog.AutoSize = true;
            this.m_checkBoxKeepCatalog.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxKeepCatalog.Checked = true;
            this.m_checkBoxKeepCatalog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxKeepCatalog.Location = new System.Drawing.Point(10, 71);
            this.m_checkBoxKeepCatalog.Name = "m_checkBoxKeepCatalog";
            this.m_checkBoxKeepCatalog.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxKeepCatalog.TabIndex = 5;
            this.m_checkBoxKeepCatalog.Text = "KeepCatalog";
            this.m_checkBoxKeepCatalog.UseVisualStyleBackColor = true;
            // 
            // m_textBoxWithButtonMSGM
            // 
            this.m_textBoxWithButtonMSGM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxWithButtonMSGM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonMSGM.Description = "";
            this.m_textBoxWithButtonMSGM.FileDialogType = SuperMap.Desktop.UI.FileDialogType.FolderBrowserDialog;
            this.m_textBoxWithButtonMSGM.Filter = "";
            this.m_textBoxWithButtonMSGM.InitialDirectory = null;
            this.m_textBoxWithButtonMSGM.Location = new System.Drawing.Point(128, 42);
            this.m_textBoxWithButtonMSGM.MultiSelect = false;
            this.m_textBoxWithButtonMSGM.Name = "m_textBoxWithButtonMSGM";
            this.m_textBoxWithButtonMSGM.Size = new System.Drawing.Size(272, 21);
            this.m_textBoxWithButtonMSGM.TabIndex = 3;
            this.m_textBoxWithButtonMSGM.Title = "";
            // 
            // m_labelMSGMModelPath
            // 
            this.m_labelMSGMModelPath.AutoSize = true;
            this.m_labelMSGMModelPath.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMSGMModelPath.Location = new System.Drawing.Point(9, 46);
            this.m_labelMSGMModelPath.Name = "m_labelMSGMModelPath";
            this.m_labelMSGMModelPath.Size = new System.Drawing.Size(83, 12);
            this.m_labelMSGMModelPath.TabIndex = 2;
            this.m_labelMSGMModelPath.Text = "SGMModelPath:";
            // 
            // m_textBoxWithButtonM3DS
            // 
            this.m_textBoxWithButtonM3DS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxWithButtonM3DS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonM3DS.Description = "";
            this.m_textBoxWithButtonM3DS.FileDialogType = SuperMap.Desktop.UI.FileDialogType.FolderBrowserDialog;
            this.m_textBoxWithButtonM3DS.Filter = "";
            this.m_textBoxWithButtonM3DS.InitialDirectory = null;
            this.m_textBoxWithButtonM3DS.Location = new System.Drawing.Point(128, 15);
            this.m_textBoxWithButtonM3DS.MultiSelect = false;
            this.m_textBoxWithButtonM3DS.Name = "m_textBoxWithButtonM3DS";
            this.m_textBoxWithButtonM3DS.Size = new System.Drawing.Size(272, 21);
            this.m_textBoxWithButtonM3DS.TabIndex = 1;
            this.m_textBoxWithButtonM3DS.Title = "";
            // 
            // m_labelM3DSModelPath
            // 
            this.m_labelM3DSModelPath.AutoSize = true;
            this.m_labelM3DSModelPath.BackColor = System.Drawing.Color.Transparent;
            this.m_labelM3DSModelPath.Location = new System.Drawing.Point(9, 19);
            this.m_labelM3DSModelPath.Name = "m_labelM3DSModelPath";
            this.m_labelM3DSModelPath.Size = new System.Drawing.Size(83, 12);
            this.m_labelM3DSModelPath.TabIndex = 0;
            this.m_labelM3DSModelPath.Text = "3DSModelPath:";
            // 
            // m_tabPageSingleModel
            // 
            this.m_tabPageSingleModel.Controls.Add(this.m_checkBoxAutoCloseDialogS);
            this.m_tabPageSingleModel.Controls.Add(this.m_buttonSCancel);
            this.m_tabPageSingleModel.Controls.Add(this.m_buttonSConvert);
            this.m_tabPageSingleModel.Controls.Add(this.m_labelSSGMModelPath);
            this.m_tabPageSingleModel.Controls.Add(this.m_labelS3DSModelPath);
            this.m_tabPageSingleModel.Controls.Add(this.m_textBoxWithButtonSSGM);
            this.m_tabPageSingleModel.Controls.Add(this.m_textBoxWithButtonS3DS);
            this.m_tabPageSingleModel.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageSingleModel.Name = "m_tabPageSingleModel";
            this.m_tabPageSingleModel.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageSingleModel.Size = new System.Drawing.Size(408, 160);
            this.m_tabPageSingleModel.TabIndex = 1;
            this.m_tabPageSingleModel.Text = "SingleModel";
            this.m_tabPageSingleModel.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxAutoCloseDialogS
            // 
            this.m_checkBoxAutoCloseDialogS.AutoSize = true;
            this.m_checkBoxAutoCloseDialogS.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoCloseDialogS.Checked = true;
            this.m_checkBoxAutoCloseDialogS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAutoCloseDialogS.Location = new System.Drawing.Point(11, 138);
            this.m_checkBoxAutoCloseDialogS.Name = "m_checkBoxAutoCloseDialogS";
            this.m_checkBoxAutoCloseDialogS.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxAutoCloseDialogS.TabIndex = 7;
            this.m_checkBoxAutoCloseDialogS.Text = "AutoCloseDialog";
            this.m_checkBoxAutoCloseDialogS.UseVisualStyleBackColor = true;
            this.m_checkBoxAutoCloseDialogS.CheckedChanged += new System.EventHandler(this.m_checkBoxAutoCloseDialogS_CheckedChanged);
            // 
            // m_buttonSCancel
            // 
            this.m_buttonSCancel.Location = new System.Drawing.Point(325, 131);
            this.m_buttonSCancel.Name = "m_buttonSCancel";
            this.m_buttonSCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSCancel.TabIndex = 6;
            this.m_buttonSCancel.Text = "Cancel";
            this.m_buttonSCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonSConvert
            // 
            this.m_buttonSConvert.Enabled = false;
            this.m_buttonSConvert.Location = new System.Drawing.Point(244, 131);
            this.m_buttonSConvert.Name = "m_buttonSConvert";
            this.m_buttonSConvert.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSConvert.TabIndex = 5;
            this.m_buttonSConvert.Text = "Convert";
            this.m_buttonSConvert.UseVisualStyleBackColor = true;
            this.m_buttonSConvert.Click += new System.EventHandler(this.m_buttonSConvert_Click);
            // 
            // m_labelSSGMModelPath
            // 
            this.m_labelSSGMModelPath.AutoSize = true;
            this.m_labelSSGMModelPath.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSSGMModelPath.Location = new System.Drawing.Point(9, 46);
            this.m_labelSSGMModelPath.Name = "m_labelSSGMModelPath";
            this.m_labelSSGMModelPath.Size = new System.Drawing.Size(83, 12);
            this.m_labelSSGMModelPath.TabIndex = 2;
            this.m_labelSSGMModelPath.Text = "SGMModelPath:";
            // 
            // m_labelS3DSModelPath
            // 
            this.m_labelS3DSModelPath.AutoSize = true;
            this.m_labelS3DSModelPath.BackColor = System.Drawing.Color.Transparent;
            this.m_labelS3DSModelPath.Location = new System.Drawing.Point(9, 19);
            this.m_labelS3DSModelPath.Name = "m_labelS3DSModelPath";
            this.m_labelS3DSModelPath.Size = new System.Drawing.Size(83, 12);
            this.m_labelS3DSModelPath.TabIndex = 0;
            this.m_labelS3DSModelPath.Text = "3DSModelPath:";
            // 
            // m_textBoxWithButtonSSGM
            // 
            this.m_textBoxWithButtonSSGM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxWithButtonSSGM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonSSGM.Description = "";
            this.m_textBoxWithButtonSSGM.FileDialogType = SuperMap.Desktop.UI.FileDialogType.SaveFileDialog;
            this.m_textBoxWithButtonSSGM.Filter = "";
            this.m_textBoxWithButtonSSGM.InitialDirectory = null;
            this.m_textBoxWithButtonSSGM.Location = new System.Drawing.Point(128, 42);
            this.m_textBoxWithButtonSSGM.MultiSelect = false;
            this.m_textBoxWithButtonSSGM.Name = "m_textBoxWithButtonSSGM";
            this.m_textBoxWithButtonSSGM.Size = new System.Drawing.Size(272, 21);
            this.m_textBoxWithButtonSSGM.TabIndex = 3;
            this.m_textBoxWithButtonSSGM.Title = "";
            // 
            // m_textBoxWithButtonS3DS
            // 
            this.m_textBoxWithButtonS3DS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxWithButtonS3DS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonS3DS.Description = "";
            this.m_textBoxWithButtonS3DS.FileDialogType = SuperMap.Desktop.UI.FileDialogType.OpenFileDialog;
            this.m_textBoxWithButtonS3DS.Filter = "";
            this.m_textBoxWithButtonS3DS.InitialDirectory = null;
            this.m_textBoxWithButtonS3DS.Location = new System.Drawing.Point(128, 15);
            this.m_textBoxWithButtonS3DS.MultiSelect = false;
            this.m_textBoxWithButtonS3DS.Name = "m_textBoxWithButtonS3DS";
            this.m_textBoxWithButtonS3DS.Size = new System.Drawing.Size(272, 21);
            this.m_textBoxWithButtonS3DS.TabIndex = 1;
            this.m_textBoxWithButtonS3DS.Title = "";
            // 
            // FormModelConvert
            // 
            this.AcceptButton = this.m_buttonMConvert;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonMCancel;
            this.ClientSize = new System.Drawing.Size(416, 194);
            this.Controls.Add(this.m_tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModelConvert";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormModelConvert";
            this.Load += new System.EventHandler(this.FormModelConvert_Load);
            this.m_tabControl.ResumeLayout(false);
            this.m_tabPageMultiModelConver.ResumeLayout(false);
            this.m_tabPageMultiModelConver.PerformLayout();
            this.m_tabPageSingleModel.ResumeLayout(false);
            this.m_tabPageSingleModel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UITabControl m_tabControl;
        private SuperMap.Desktop.UI.UITabPage m_tabPageMultiModelConver;
        private SuperMap.Desktop.UI.UITabPage m_tabPageSingleModel;
        private SuperMap.Desktop.UI.UILabel m_labelM3DSModelPath;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonMSGM;
        private SuperMap.Desktop.UI.UILabel m_labelMSGMModelPath;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonM3DS;
        private SuperMap.Desktop.UI.UIButton m_buttonMCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonMConvert;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxKeepCatalog;
        private SuperMap.Desktop.UI.UIButton m_buttonSCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonSConvert;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonSSGM;
        private SuperMap.Desktop.UI.UILabel m_labelSSGMModelPath;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonS3DS;
        private SuperMap.Desktop.UI.UILabel m_labelS3DSModelPath;
        private System.Windows.Forms.ProgressBar m_progressBar;
        private SuperMap.Desktop.UI.UILabel m_labelProcess;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoCloseDialogM;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoCloseDialogS;
    }
}
