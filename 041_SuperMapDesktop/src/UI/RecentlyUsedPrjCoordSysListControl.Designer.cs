namespace SuperMap.Desktop.UI
{
    partial class RecentlyUsedPrjCoordSysListControl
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
            this.m_listViewRecentlyList = new System.Windows.Forms.ListView();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_buttonPrjDesign = new UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_listViewRecentlyList
            // 
            this.m_listViewRecentlyList.BackColor = System.Drawing.SystemColors.Window;
            this.m_listViewRecentlyList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_listViewRecentlyList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_listViewRecentlyList.Location = new System.Drawing.Point(0, 1);
            this.m_listViewRecentlyList.MaximumSize = new System.Drawing.Size(275, 346);
            this.m_listViewRecentlyList.MinimumSize = new System.Drawing.Size(275, 346);
            this.m_listViewRecentlyList.MultiSelect = false;
            this.m_listViewRecentlyList.Name = "m_listViewRecentlyList";
            this.m_listViewRecentlyList.ShowItemToolTips = true;
            this.m_listViewRecentlyList.Size = new System.Drawing.Size(275, 346);
            this.m_listViewRecentlyList.TabIndex = 0;
            this.m_listViewRecentlyList.UseCompatibleStateImageBehavior = false;
            this.m_listViewRecentlyList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_listViewRecentlyList_MouseClick);
            this.m_listViewRecentlyList.MouseHover += new System.EventHandler(this.m_listViewRecentlyList_MouseHover);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pictureBox2.Location = new System.Drawing.Point(27, 351);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(1, 28);
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pictureBox1.Location = new System.Drawing.Point(0, 350);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(271, 1);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // m_buttonPrjDesign
            // 
            this.m_buttonPrjDesign.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_buttonPrjDesign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_buttonPrjDesign.Location = new System.Drawing.Point(36, 355);
            this.m_buttonPrjDesign.Name = "m_buttonPrjDesign";
            this.m_buttonPrjDesign.Size = new System.Drawing.Size(234, 23);
            this.m_buttonPrjDesign.TabIndex = 6;
            this.m_buttonPrjDesign.Text = "prjCoordSysDesign...";
            this.m_buttonPrjDesign.UseVisualStyleBackColor = true;
            this.m_buttonPrjDesign.Click += new System.EventHandler(this.m_buttonPrjDesign_Click);
            // 
            // RecentlyUsedPrjCoordSysListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_buttonPrjDesign);
            this.Controls.Add(this.m_listViewRecentlyList);
            this.Name = "RecentlyUsedPrjCoordSysListControl";
            this.Size = new System.Drawing.Size(275, 383);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView m_listViewRecentlyList;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private UIButton m_buttonPrjDesign;
        private System.Windows.Forms.ImageList m_imageList;
    }
}
