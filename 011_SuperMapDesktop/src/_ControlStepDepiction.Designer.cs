namespace SuperMap.Desktop
{
    partial class _ControlStepDepiction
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.uiLabel1 = new SuperMap.Desktop.UI.UILabel();
            this.m_label = new System.Windows.Forms.Label();
            this.m_textBoxCaption = new System.Windows.Forms.TextBox();
            this.m_textBoxDescription = new System.Windows.Forms.RichTextBox();
            this.m_textBoxDetail = new System.Windows.Forms.RichTextBox();
            this.m_labelDetail = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDescription = new SuperMap.Desktop.UI.UILabel();
            this.m_labelCaption = new SuperMap.Desktop.UI.UILabel();
            this.m_pictureBoxLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // uiLabel1
            // 
            this.uiLabel1.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel1.Location = new System.Drawing.Point(4, 146);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(162, 12);
            this.uiLabel1.TabIndex = 8;
            this.uiLabel1.Text = "Click to add icon";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_label
            // 
            this.m_label.Location = new System.Drawing.Point(3, 167);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(162, 12);
            this.m_label.TabIndex = 7;
            this.m_label.Text = "size(100 × 100)";
            this.m_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_textBoxCaption
            // 
            this.m_textBoxCaption.Location = new System.Drawing.Point(280, 31);
            this.m_textBoxCaption.Name = "m_textBoxCaption";
            this.m_textBoxCaption.Size = new System.Drawing.Size(242, 21);
            this.m_textBoxCaption.TabIndex = 1;
            // 
            // m_textBoxDescription
            // 
            this.m_textBoxDescription.Location = new System.Drawing.Point(280, 67);
            this.m_textBoxDescription.Name = "m_textBoxDescription";
            this.m_textBoxDescription.Size = new System.Drawing.Size(242, 58);
            this.m_textBoxDescription.TabIndex = 2;
            this.m_textBoxDescription.Text = "";
            // 
            // m_textBoxDetail
            // 
            this.m_textBoxDetail.Location = new System.Drawing.Point(280, 131);
            this.m_textBoxDetail.Name = "m_textBoxDetail";
            this.m_textBoxDetail.Size = new System.Drawing.Size(242, 72);
            this.m_textBoxDetail.TabIndex = 3;
            this.m_textBoxDetail.Text = "";
            // 
            // m_labelDetail
            // 
            this.m_labelDetail.AutoSize = true;
            this.m_labelDetail.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDetail.Location = new System.Drawing.Point(180, 131);
            this.m_labelDetail.Name = "m_labelDetail";
            this.m_labelDetail.Size = new System.Drawing.Size(47, 12);
            this.m_labelDetail.TabIndex = 3;
            this.m_labelDetail.Text = "Detail:";
            // 
            // m_labelDescription
            // 
            this.m_labelDescription.AutoSize = true;
            this.m_labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDescription.Location = new System.Drawing.Point(180, 67);
            this.m_labelDescription.Name = "m_labelDescription";
            this.m_labelDescription.Size = new System.Drawing.Size(65, 12);
            this.m_labelDescription.TabIndex = 2;
            this.m_labelDescription.Text = "Introduce:";
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.AutoSize = true;
            this.m_labelCaption.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCaption.Location = new System.Drawing.Point(180, 34);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(53, 12);
            this.m_labelCaption.TabIndex = 1;
            this.m_labelCaption.Text = "Caption:";
            // 
            // m_pictureBoxLogo
            // 
            this.m_pictureBoxLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pictureBoxLogo.Location = new System.Drawing.Point(35, 43);
            this.m_pictureBoxLogo.Name = "m_pictureBoxLogo";
            this.m_pictureBoxLogo.Size = new System.Drawing.Size(100, 100);
            this.m_pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pictureBoxLogo.TabIndex = 0;
            this.m_pictureBoxLogo.TabStop = false;
            // 
            // _ControlStepDepiction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.m_label);
            this.Controls.Add(this.m_textBoxCaption);
            this.Controls.Add(this.m_textBoxDescription);
            this.Controls.Add(this.m_textBoxDetail);
            this.Controls.Add(this.m_labelDetail);
            this.Controls.Add(this.m_labelDescription);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_pictureBoxLogo);
            this.Name = "_ControlStepDepiction";
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox m_pictureBoxLogo;
        private SuperMap.Desktop.UI.UILabel m_labelCaption;
        private SuperMap.Desktop.UI.UILabel m_labelDescription;
        private SuperMap.Desktop.UI.UILabel m_labelDetail;
        private System.Windows.Forms.RichTextBox m_textBoxDetail;
        private System.Windows.Forms.RichTextBox m_textBoxDescription;
        private System.Windows.Forms.TextBox m_textBoxCaption;
        private System.Windows.Forms.Label m_label;
        private SuperMap.Desktop.UI.UILabel uiLabel1;
    }
}
