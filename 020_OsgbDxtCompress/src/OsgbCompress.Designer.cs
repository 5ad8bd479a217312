namespace OsgbDxtCompress
{
    partial class OsgbCompress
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

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_SrcOSGBPath = new System.Windows.Forms.TextBox();
            this.tb_DestOSGBPath = new System.Windows.Forms.TextBox();
            this.btn_BrowseSrcOSGB = new System.Windows.Forms.Button();
            this.btn_DestOSGBPath = new System.Windows.Forms.Button();
            this.btn_Compress = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "源osgb文件存放路径";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "目标osgb文件存放路径";
            // 
            // tb_SrcOSGBPath
            // 
            this.tb_SrcOSGBPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SrcOSGBPath.Location = new System.Drawing.Point(128, 6);
            this.tb_SrcOSGBPath.Name = "tb_SrcOSGBPath";
            this.tb_SrcOSGBPath.Size = new System.Drawing.Size(266, 21);
            this.tb_SrcOSGBPath.TabIndex = 5;
            this.tb_SrcOSGBPath.TextChanged += new System.EventHandler(this.tb_SrcOSGBPath_TextChanged);
            // 
            // tb_DestOSGBPath
            // 
            this.tb_DestOSGBPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_DestOSGBPath.Location = new System.Drawing.Point(128, 41);
            this.tb_DestOSGBPath.Name = "tb_DestOSGBPath";
            this.tb_DestOSGBPath.Size = new System.Drawing.Size(266, 21);
            this.tb_DestOSGBPath.TabIndex = 6;
            this.tb_DestOSGBPath.TextChanged += new System.EventHandler(this.tb_DestOSGBPath_TextChanged);
            // 
            // btn_BrowseSrcOSGB
            // 
            this.btn_BrowseSrcOSGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_BrowseSrcOSGB.Location = new System.Drawing.Point(400, 4);
            this.btn_BrowseSrcOSGB.Name = "btn_BrowseSrcOSGB";
            this.btn_BrowseSrcOSGB.Size = new System.Drawing.Size(60, 23);
            this.btn_BrowseSrcOSGB.TabIndex = 7;
            this.btn_BrowseSrcOSGB.Text = "浏览...";
            this.btn_BrowseSrcOSGB.UseVisualStyleBackColor = true;
            this.btn_BrowseSrcOSGB.Click += new System.EventHandler(this.btn_BrowseSrcOSGB_Click);
            // 
            // btn_DestOSGBPath
            // 
            this.btn_DestOSGBPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_DestOSGBPath.Location = new System.Drawing.Point(400, 39);
            this.btn_DestOSGBPath.Name = "btn_DestOSGBPath";
            this.btn_DestOSGBPath.Size = new System.Drawing.Size(60, 23);
            this.btn_DestOSGBPath.TabIndex = 8;
            this.btn_DestOSGBPath.Text = "浏览...";
            this.btn_DestOSGBPath.UseVisualStyleBackColor = true;
            this.btn_DestOSGBPath.Click += new System.EventHandler(this.btn_DestOSGBPath_Click);
            // 
            // btn_Compress
            // 
            this.btn_Compress.Location = new System.Drawing.Point(290, 133);
            this.btn_Compress.Name = "btn_Compress";
            this.btn_Compress.Size = new System.Drawing.Size(75, 23);
            this.btn_Compress.TabIndex = 9;
            this.btn_Compress.Text = "执行压缩";
            this.btn_Compress.UseVisualStyleBackColor = true;
            this.btn_Compress.Click += new System.EventHandler(this.btn_Compress_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(383, 133);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.Text = "关闭";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(5, 85);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(453, 23);
            this.progressBar.TabIndex = 11;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "osgconv.exe";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 162);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Compress);
            this.Controls.Add(this.btn_DestOSGBPath);
            this.Controls.Add(this.btn_BrowseSrcOSGB);
            this.Controls.Add(this.tb_DestOSGBPath);
            this.Controls.Add(this.tb_SrcOSGBPath);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.MaximumSize = new System.Drawing.Size(800, 200);
            this.MinimumSize = new System.Drawing.Size(480, 200);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OSGB纹理压缩工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_SrcOSGBPath;
        private System.Windows.Forms.TextBox tb_DestOSGBPath;
        private System.Windows.Forms.Button btn_BrowseSrcOSGB;
        private System.Windows.Forms.Button btn_DestOSGBPath;
        private System.Windows.Forms.Button btn_Compress;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
