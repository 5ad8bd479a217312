namespace SuperMap.Desktop.UI
{
    partial class GeoCompoundPropertyControl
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
            this.m_textBoxGeometryType = new UITextBox();
            this.m_labelGeometryType = new UILabel();
            this.m_textBoxTotalNodeCount = new UITextBox();
            this.m_textBoxPartCount = new UITextBox();
            this.m_labelTotalNodeCount = new UILabel();
            this.m_labelPartCount = new UILabel();
            this.SuspendLayout();
            // 
            // m_textBoxGeometryType
            // 
            this.m_textBoxGeometryType.Location = new System.Drawing.Point(279, 10);
            this.m_textBoxGeometryType.Name = "m_textBoxGeometryType";
            this.m_textBoxGeometryType.ReadOnly = true;
            this.m_textBoxGeometryType.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxGeometryType.TabIndex = 3;
            // 
            // m_labelGeometryType
            // 
            this.m_labelGeometryType.AutoSize = true;
            this.m_labelGeometryType.Location = new System.Drawing.Point(190, 13);
            this.m_labelGeometryType.Name = "m_labelGeometryType";
            this.m_labelGeometryType.Size = new System.Drawing.Size(83, 12);
            this.m_labelGeometryType.TabIndex = 2;
            this.m_labelGeometryType.Text = "geometryType:";
            // 
            // m_textBoxTotalNodeCount
            // 
            this.m_textBoxTotalNodeCount.Location = new System.Drawing.Point(114, 37);
            this.m_textBoxTotalNodeCount.Name = "m_textBoxTotalNodeCount";
            this.m_textBoxTotalNodeCount.ReadOnly = true;
            this.m_textBoxTotalNodeCount.Size = new System.Drawing.Size(61, 21);
            this.m_textBoxTotalNodeCount.TabIndex = 5;
            // 
            // m_textBoxPartCount
            // 
            this.m_textBoxPartCount.Location = new System.Drawing.Point(114, 10);
            this.m_textBoxPartCount.Name = "m_textBoxPartCount";
            this.m_textBoxPartCount.ReadOnly = true;
            this.m_textBoxPartCount.Size = new System.Drawing.Size(61, 21);
            this.m_textBoxPartCount.TabIndex = 1;
            // 
            // m_labelTotalNodeCount
            // 
            this.m_labelTotalNodeCount.AutoSize = true;
            this.m_labelTotalNodeCount.Location = new System.Drawing.Point(13, 40);
            this.m_labelTotalNodeCount.Name = "m_labelTotalNodeCount";
            this.m_labelTotalNodeCount.Size = new System.Drawing.Size(95, 12);
            this.m_labelTotalNodeCount.TabIndex = 4;
            this.m_labelTotalNodeCount.Text = "totalNodeCount:";
            // 
            // m_labelPartCount
            // 
            this.m_labelPartCount.AutoSize = true;
            this.m_labelPartCount.Location = new System.Drawing.Point(13, 13);
            this.m_labelPartCount.Name = "m_labelPartCount";
            this.m_labelPartCount.Size = new System.Drawing.Size(65, 12);
            this.m_labelPartCount.TabIndex = 0;
            this.m_labelPartCount.Text = "partCount:";
            // 
            // GeoCompoundPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_textBoxGeometryType);
            this.Controls.Add(this.m_labelGeometryType);
            this.Controls.Add(this.m_textBoxTotalNodeCount);
            this.Controls.Add(this.m_textBoxPartCount);
            this.Controls.Add(this.m_labelTotalNodeCount);
            this.Controls.Add(this.m_labelPartCount);
            this.Name = "GeoCompoundPropertyControl";
            this.Size = new System.Drawing.Size(416, 83);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private UITextBox m_textBoxGeometryType;
        private UILabel m_labelGeometryType;
        private UITextBox m_textBoxTotalNodeCount;
        private UITextBox m_textBoxPartCount;
        private UILabel m_labelTotalNodeCount;
        private UILabel m_labelPartCount;
    }
}
