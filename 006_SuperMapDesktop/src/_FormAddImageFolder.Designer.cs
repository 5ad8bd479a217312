namespace SuperMap.Desktop
{
    partial class _FormAddImageFolder
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_uiCheckBoxIMG = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxTIFF = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxJPEG = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxPNG = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxGIF = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxSubDir = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxBMP = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxFileTypes = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxWithButtonDirectory = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_labelDirectory = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxFileTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(191, 120);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(272, 120);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_uiCheckBoxIMG
            // 
            this.m_uiCheckBoxIMG.AutoSize = true;
            this.m_uiCheckBoxIMG.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxIMG.Location = new System.Drawing.Point(6, 20);
            this.m_uiCheckBoxIMG.Name = "m_uiCheckBoxIMG";
            this.m_uiCheckBoxIMG.Size = new System.Drawing.Size(72, 16);
            this.m_uiCheckBoxIMG.TabIndex = 0;
            this.m_uiCheckBoxIMG.Text = "IMG File";
            this.m_uiCheckBoxIMG.UseVisualStyleBackColor = false;
            // 
            // m_uiCheckBoxTIFF
            // 
            this.m_uiCheckBoxTIFF.AutoSize = true;
            this.m_uiCheckBoxTIFF.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxTIFF.Location = new System.Drawing.Point(122, 20);
            this.m_uiCheckBoxTIFF.Name = "m_uiCheckBoxTIFF";
            this.m_uiCheckBoxTIFF.Size = new System.Drawing.Size(78, 16);
            this.m_uiCheckBoxTIFF.TabIndex = 1;
            this.m_uiCheckBoxTIFF.Text = "TIFF File";
            this.m_uiCheckBoxTIFF.UseVisualStyleBackColor = false;
            // 
            // m_uiCheckBoxJPEG
            // 
            this.m_uiCheckBoxJPEG.AutoSize = true;
            this.m_uiCheckBoxJPEG.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxJPEG.Location = new System.Drawing.Point(6, 42);
            this.m_uiCheckBoxJPEG.Name = "m_uiCheckBoxJPEG";
            this.m_uiCheckBoxJPEG.Size = new System.Drawing.Size(78, 16);
            this.m_uiCheckBoxJPEG.TabIndex = 3;
            this.m_uiCheckBoxJPEG.Text = "JPEG File";
            this.m_uiCheckBoxJPEG.UseVisualStyleBackColor = false;
            // 
            // m_uiCheckBoxPNG
            // 
            this.m_uiCheckBoxPNG.AutoSize = true;
            this.m_uiCheckBoxPNG.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxPNG.Location = new System.Drawing.Point(239, 20);
            this.m_uiCheckBoxPNG.Name = "m_uiCheckBoxPNG";
            this.m_uiCheckBoxPNG.Size = new System.Drawing.Size(72, 16);
            this.m_uiCheckBoxPNG.TabIndex = 2;
            this.m_uiCheckBoxPNG.Text = "PNG File";
            this.m_uiCheckBoxPNG.UseVisualStyleBackColor = false;
            // 
            // m_uiCheckBoxGIF
            // 
            this.m_uiCheckBoxGIF.AutoSize = true;
            this.m_uiCheckBoxGIF.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxGIF.Location = new System.Drawing.Point(239, 42);
            this.m_uiCheckBoxGIF.Name = "m_uiCheckBoxGIF";
            this.m_uiCheckBoxGIF.Size = new System.Drawing.Size(72, 16);
            this.m_uiCheckBoxGIF.TabIndex = 5;
            this.m_uiCheckBoxGIF.Text = "GIF File";
            this.m_uiCheckBoxGIF.UseVisualStyleBackColor = false;
            // 
            // m_uiCheckBoxSubDir
            // 
            this.m_uiCheckBoxSubDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_uiCheckBoxSubDir.AutoSize = true;
            this.m_uiCheckBoxSubDir.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxSubDir.Location = new System.Drawing.Point(12, 123);
            this.m_uiCheckBoxSubDir.Name = "m_uiCheckBoxSubDir";
            this.m_uiCheckBoxSubDir.Size = new System.Drawing.Size(156, 16);
            this.m_uiCheckBoxSubDir.TabIndex = 3;
            this.m_uiCheckBoxSubDir.Text = "Search sub directories";
            this.m_uiCheckBoxSubDir.UseVisualStyleBackColor = false;
            // 
            // m_uiCheckBoxBMP
            // 
            this.m_uiCheckBoxBMP.AutoSize = true;
            this.m_uiCheckBoxBMP.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxBMP.Location = new System.Drawing.Point(122, 42);
            this.m_uiCheckBoxBMP.Name = "m_uiCheckBoxBMP";
            this.m_uiCheckBoxBMP.Size = new System.Drawing.Size(90, 16);
            this.m_uiCheckBoxBMP.TabIndex = 4;
            this.m_uiCheckBoxBMP.Text = "Bitmap File";
            this.m_uiCheckBoxBMP.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxFileTypes
            // 
            this.m_groupBoxFileTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFileTypes.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFileTypes.Controls.Add(this.m_uiCheckBoxIMG);
            this.m_groupBoxFileTypes.Controls.Add(this.m_uiCheckBoxTIFF);
            this.m_groupBoxFileTypes.Controls.Add(this.m_uiCheckBoxBMP);
            this.m_groupBoxFileTypes.Controls.Add(this.m_uiCheckBoxJPEG);
            this.m_groupBoxFileTypes.Controls.Add(this.m_uiCheckBoxGIF);
            this.m_groupBoxFileTypes.Controls.Add(this.m_uiCheckBoxPNG);
            this.m_groupBoxFileTypes.Location = new System.Drawing.Point(12, 41);
            this.m_groupBoxFileTypes.Name = "m_groupBoxFileTypes";
            this.m_groupBoxFileTypes.Size = new System.Drawing.Size(335, 67);
            this.m_groupBoxFileTypes.TabIndex = 2;
            this.m_groupBoxFileTypes.TabStop = false;
            this.m_groupBoxFileTypes.Text = "Supported file types:";
            // 
            // m_textBoxWithButtonDirectory
            // 
            this.m_textBoxWithButtonDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxWithButtonDirectory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonDirectory.Description = "";
            this.m_textBoxWithButtonDirectory.FileDialogType = SuperMap.Desktop.UI.FileDialogType.FolderDialog;
            this.m_textBoxWithButtonDirectory.Filter = "";
            this.m_textBoxWithButtonDirectory.InitialDirectory = null;
            this.m_textBoxWithButtonDirectory.Location = new System.Drawing.Point(134, 12);
            this.m_textBoxWithButtonDirectory.MultiSelect = false;
            this.m_textBoxWithButtonDirectory.Name = "m_textBoxWithButtonDirectory";
            this.m_textBoxWithButtonDirectory.Size = new System.Drawing.Size(213, 21);
            this.m_textBoxWithButtonDirectory.TabIndex = 1;
            this.m_textBoxWithButtonDirectory.Title = "";
            // 
            // m_labelDirectory
            // 
            this.m_labelDirectory.AutoSize = true;
            this.m_labelDirectory.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDirectory.Location = new System.Drawing.Point(15, 16);
            this.m_labelDirectory.Name = "m_labelDirectory";
            this.m_labelDirectory.Size = new System.Drawing.Size(65, 12);
            this.m_labelDirectory.TabIndex = 0;
            this.m_labelDirectory.Text = "Directory:";
            // 
            // _FormAddImageFolder
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(359, 155);
            this.Controls.Add(this.m_textBoxWithButtonDirectory);
            this.Controls.Add(this.m_labelDirectory);
            this.Controls.Add(this.m_groupBoxFileTypes);
            this.Controls.Add(this.m_uiCheckBoxSubDir);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormAddImageFolder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormAddImageFolder";
            this.Load += new System.EventHandler(this.FormFileSearchOption_Load);
            this.m_groupBoxFileTypes.ResumeLayout(false);
            this.m_groupBoxFileTypes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxIMG;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxTIFF;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxJPEG;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxPNG;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxGIF;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxSubDir;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxBMP;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxFileTypes;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonDirectory;
        private SuperMap.Desktop.UI.UILabel m_labelDirectory;
    }
}
