namespace SuperMap.UpdateNotifier
{
    partial class ProductUpdateControl
    {
        private System.Windows.Forms.Label m_labelName;
        private System.Windows.Forms.Label m_labelCurrent;
        private System.Windows.Forms.Label m_labelUpdate;
        private System.Windows.Forms.PictureBox m_pictureBoxIcon;
        private System.Windows.Forms.LinkLabel m_linkLabelOpen;
        private System.Windows.Forms.LinkLabel m_linkLabelUpdate;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductUpdateControl));
            this.m_labelName = new System.Windows.Forms.Label();
            this.m_labelCurrent = new System.Windows.Forms.Label();
            this.m_labelUpdate = new System.Windows.Forms.Label();
            this.m_pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.m_linkLabelOpen = new System.Windows.Forms.LinkLabel();
            this.m_linkLabelUpdate = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labelName.Location = new System.Drawing.Point(48, 10);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(89, 12);
            this.m_labelName.TabIndex = 0;
            this.m_labelName.Text = "Product Name";
            // 
            // m_labelCurrent
            // 
            this.m_labelCurrent.AutoSize = true;
            this.m_labelCurrent.Location = new System.Drawing.Point(48, 33);
            this.m_labelCurrent.Name = "m_labelCurrent";
            this.m_labelCurrent.Size = new System.Drawing.Size(95, 12);
            this.m_labelCurrent.TabIndex = 2;
            this.m_labelCurrent.Text = "CurrentVersion:";
            // 
            // m_labelUpdate
            // 
            this.m_labelUpdate.AutoSize = true;
            this.m_labelUpdate.Location = new System.Drawing.Point(48, 56);
            this.m_labelUpdate.Name = "m_labelUpdate";
            this.m_labelUpdate.Size = new System.Drawing.Size(89, 12);
            this.m_labelUpdate.TabIndex = 2;
            this.m_labelUpdate.Text = "TargetVersion:";
            // 
            // m_pictureBoxIcon
            // 
            this.m_pictureBoxIcon.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxIcon.Image")));
            this.m_pictureBoxIcon.Location = new System.Drawing.Point(6, 10);
            this.m_pictureBoxIcon.Name = "m_pictureBoxIcon";
            this.m_pictureBoxIcon.Size = new System.Drawing.Size(36, 36);
            this.m_pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_pictureBoxIcon.TabIndex = 3;
            this.m_pictureBoxIcon.TabStop = false;
            // 
            // m_linkLabelOpen
            // 
            this.m_linkLabelOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_linkLabelOpen.AutoSize = true;
            this.m_linkLabelOpen.Location = new System.Drawing.Point(198, 57);
            this.m_linkLabelOpen.Name = "m_linkLabelOpen";
            this.m_linkLabelOpen.Size = new System.Drawing.Size(77, 12);
            this.m_linkLabelOpen.TabIndex = 4;
            this.m_linkLabelOpen.TabStop = true;
            this.m_linkLabelOpen.Text = "OpenContents";
            this.m_linkLabelOpen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOpen_LinkClicked);
            // 
            // m_linkLabelUpdate
            // 
            this.m_linkLabelUpdate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_linkLabelUpdate.AutoSize = true;
            this.m_linkLabelUpdate.Location = new System.Drawing.Point(198, 34);
            this.m_linkLabelUpdate.Name = "m_linkLabelUpdate";
            this.m_linkLabelUpdate.Size = new System.Drawing.Size(41, 12);
            this.m_linkLabelUpdate.TabIndex = 5;
            this.m_linkLabelUpdate.TabStop = true;
            this.m_linkLabelUpdate.Text = "Update";
            this.m_linkLabelUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUpdate_LinkClicked);
            // 
            // ProductUpdateControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_linkLabelUpdate);
            this.Controls.Add(this.m_linkLabelOpen);
            this.Controls.Add(this.m_pictureBoxIcon);
            this.Controls.Add(this.m_labelUpdate);
            this.Controls.Add(this.m_labelCurrent);
            this.Controls.Add(this.m_labelName);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ProductUpdateControl";
            this.Size = new System.Drawing.Size(282, 80);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
