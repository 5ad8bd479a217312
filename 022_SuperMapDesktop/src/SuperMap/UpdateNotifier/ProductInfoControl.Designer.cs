namespace SuperMap.UpdateNotifier
{
	partial class ProductInfoControl
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductInfoControl));
			this.m_labelCurrent = new System.Windows.Forms.Label();
			this.m_labelDescription = new System.Windows.Forms.Label();
			this.m_labelName = new System.Windows.Forms.Label();
			this.m_linkLabelOpen = new System.Windows.Forms.LinkLabel();
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// m_labelCurrent
			// 
			this.m_labelCurrent.AutoSize = true;
			this.m_labelCurrent.Location = new System.Drawing.Point(48, 56);
			this.m_labelCurrent.Name = "m_labelCurrent";
			this.m_labelCurrent.Size = new System.Drawing.Size(113, 12);
			this.m_labelCurrent.TabIndex = 6;
			this.m_labelCurrent.Text = "IsTheNewestVersion";
			// 
			// m_labelDescription
			// 
			this.m_labelDescription.AutoSize = true;
			this.m_labelDescription.Location = new System.Drawing.Point(48, 33);
			this.m_labelDescription.Name = "m_labelDescription";
			this.m_labelDescription.Size = new System.Drawing.Size(71, 12);
			this.m_labelDescription.TabIndex = 5;
			this.m_labelDescription.Text = "Description";
			// 
			// m_labelName
			// 
			this.m_labelName.AutoSize = true;
			this.m_labelName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_labelName.Location = new System.Drawing.Point(48, 10);
			this.m_labelName.Name = "m_labelName";
			this.m_labelName.Size = new System.Drawing.Size(89, 12);
			this.m_labelName.TabIndex = 4;
			this.m_labelName.Text = "Product Name";
			// 
			// m_linkLabelOpen
			// 
			this.m_linkLabelOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_linkLabelOpen.AutoSize = true;
			this.m_linkLabelOpen.Location = new System.Drawing.Point(220, 56);
			this.m_linkLabelOpen.Name = "m_linkLabelOpen";
			this.m_linkLabelOpen.Size = new System.Drawing.Size(77, 12);
			this.m_linkLabelOpen.TabIndex = 8;
			this.m_linkLabelOpen.TabStop = true;
			this.m_linkLabelOpen.Text = "OpenContents";
			this.m_linkLabelOpen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWeb_LinkClicked);
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon.Image")));
			this.pictureBoxIcon.Location = new System.Drawing.Point(6, 10);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(36, 36);
			this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxIcon.TabIndex = 7;
			this.pictureBoxIcon.TabStop = false;
			// 
			// ProductInfoControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.m_linkLabelOpen);
			this.Controls.Add(this.pictureBoxIcon);
			this.Controls.Add(this.m_labelCurrent);
			this.Controls.Add(this.m_labelDescription);
			this.Controls.Add(this.m_labelName);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ProductInfoControl";
			this.Size = new System.Drawing.Size(299, 80);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.PictureBox pictureBoxIcon;
		private System.Windows.Forms.Label m_labelCurrent;
		private System.Windows.Forms.Label m_labelDescription;
		internal System.Windows.Forms.LinkLabel m_linkLabelOpen;
		private System.Windows.Forms.Label m_labelName;
	}
}
