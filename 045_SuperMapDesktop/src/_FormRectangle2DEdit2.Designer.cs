namespace SuperMap.Desktop
{
    partial class _FormRectangle2DEdit2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormRectangle2DEdit2));
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_pictureBoxRectangle = new System.Windows.Forms.PictureBox();
            this.m_textBoxNumberLeft = new _TextBoxNumber();
            this.m_textBoxNumberWidth = new _TextBoxNumber();
            this.m_textBoxNumberHeight = new _TextBoxNumber();
            this.m_pictureBoxAxis = new System.Windows.Forms.PictureBox();
            this.m_labelLeftTop = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRightBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxNumberTop = new _TextBoxNumber();
            this.m_textBoxNumberRight = new _TextBoxNumber();
            this.m_textBoxNumberBottom = new _TextBoxNumber();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxRectangle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxAxis)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(258, 240);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(339, 240);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_pictureBoxRectangle
            // 
            this.m_pictureBoxRectangle.BackColor = System.Drawing.Color.Transparent;
            this.m_pictureBoxRectangle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_pictureBoxRectangle.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxRectangle.Image")));
            this.m_pictureBoxRectangle.Location = new System.Drawing.Point(61, 85);
            this.m_pictureBoxRectangle.Name = "m_pictureBoxRectangle";
            this.m_pictureBoxRectangle.Size = new System.Drawing.Size(204, 128);
            this.m_pictureBoxRectangle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pictureBoxRectangle.TabIndex = 4;
            this.m_pictureBoxRectangle.TabStop = false;
            // 
            // m_textBoxNumberLeft
            // 
            this.m_textBoxNumberLeft.BackColor = System.Drawing.SystemColors.Window;
            this.m_textBoxNumberLeft.Location = new System.Drawing.Point(15, 59);
            this.m_textBoxNumberLeft.Name = "m_textBoxNumberLeft";
            this.m_textBoxNumberLeft.Size = new System.Drawing.Size(72, 20);
            this.m_textBoxNumberLeft.TabIndex = 0;
            // 
            // m_textBoxNumberWidth
            // 
            this.m_textBoxNumberWidth.BackColor = System.Drawing.SystemColors.Window;
            this.m_textBoxNumberWidth.Location = new System.Drawing.Point(120, 199);
            this.m_textBoxNumberWidth.Name = "m_textBoxNumberWidth";
            this.m_textBoxNumberWidth.Size = new System.Drawing.Size(100, 20);
            this.m_textBoxNumberWidth.TabIndex = 4;
            // 
            // m_textBoxNumberHeight
            // 
            this.m_textBoxNumberHeight.BackColor = System.Drawing.SystemColors.Window;
            this.m_textBoxNumberHeight.Location = new System.Drawing.Point(15, 131);
            this.m_textBoxNumberHeight.Name = "m_textBoxNumberHeight";
            this.m_textBoxNumberHeight.Size = new System.Drawing.Size(100, 20);
            this.m_textBoxNumberHeight.TabIndex = 5;
            // 
            // m_pictureBoxAxis
            // 
            this.m_pictureBoxAxis.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxAxis.Image")));
            this.m_pictureBoxAxis.Location = new System.Drawing.Point(274, 2);
            this.m_pictureBoxAxis.Name = "m_pictureBoxAxis";
            this.m_pictureBoxAxis.Size = new System.Drawing.Size(100, 82);
            this.m_pictureBoxAxis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pictureBoxAxis.TabIndex = 8;
            this.m_pictureBoxAxis.TabStop = false;
            // 
            // m_labelLeftTop
            // 
            this.m_labelLeftTop.AutoSize = true;
            this.m_labelLeftTop.Location = new System.Drawing.Point(58, 43);
            this.m_labelLeftTop.Name = "m_labelLeftTop";
            this.m_labelLeftTop.Size = new System.Drawing.Size(57, 13);
            this.m_labelLeftTop.TabIndex = 8;
            this.m_labelLeftTop.Text = "( left , top )";
            // 
            // m_labelRightBottom
            // 
            this.m_labelRightBottom.AutoSize = true;
            this.m_labelRightBottom.Location = new System.Drawing.Point(304, 166);
            this.m_labelRightBottom.Name = "m_labelRightBottom";
            this.m_labelRightBottom.Size = new System.Drawing.Size(80, 13);
            this.m_labelRightBottom.TabIndex = 9;
            this.m_labelRightBottom.Text = "( right , bottom )";
            // 
            // m_textBoxNumberTop
            // 
            this.m_textBoxNumberTop.BackColor = System.Drawing.SystemColors.Window;
            this.m_textBoxNumberTop.Location = new System.Drawing.Point(93, 59);
            this.m_textBoxNumberTop.Name = "m_textBoxNumberTop";
            this.m_textBoxNumberTop.Size = new System.Drawing.Size(72, 20);
            this.m_textBoxNumberTop.TabIndex = 1;
            // 
            // m_textBoxNumberRight
            // 
            this.m_textBoxNumberRight.BackColor = System.Drawing.SystemColors.Window;
            this.m_textBoxNumberRight.Location = new System.Drawing.Point(267, 182);
            this.m_textBoxNumberRight.Name = "m_textBoxNumberRight";
            this.m_textBoxNumberRight.Size = new System.Drawing.Size(72, 20);
            this.m_textBoxNumberRight.TabIndex = 2;
            // 
            // m_textBoxNumberBottom
            // 
            this.m_textBoxNumberBottom.BackColor = System.Drawing.SystemColors.Window;
            this.m_textBoxNumberBottom.Location = new System.Drawing.Point(345, 182);
            this.m_textBoxNumberBottom.Name = "m_textBoxNumberBottom";
            this.m_textBoxNumberBottom.Size = new System.Drawing.Size(72, 20);
            this.m_textBoxNumberBottom.TabIndex = 3;
            // 
            // _FormRectangle2DEdit2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(426, 275);
            this.Controls.Add(this.m_labelRightBottom);
            this.Controls.Add(this.m_labelLeftTop);
            this.Controls.Add(this.m_pictureBoxAxis);
            this.Controls.Add(this.m_textBoxNumberHeight);
            this.Controls.Add(this.m_textBoxNumberWidth);
            this.Controls.Add(this.m_textBoxNumberBottom);
            this.Controls.Add(this.m_textBoxNumberRight);
            this.Controls.Add(this.m_textBoxNumberTop);
            this.Controls.Add(this.m_textBoxNumberLeft);
            this.Controls.Add(this.m_pictureBoxRectangle);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormRectangle2DEdit2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RangeEditor";
            this.Load += new System.EventHandler(this._FormRectangle2DEdit2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxRectangle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxAxis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private System.Windows.Forms.PictureBox m_pictureBoxRectangle;
        private _TextBoxNumber m_textBoxNumberLeft;
        private _TextBoxNumber m_textBoxNumberWidth;
        private _TextBoxNumber m_textBoxNumberHeight;
        private System.Windows.Forms.PictureBox m_pictureBoxAxis;
        private SuperMap.Desktop.UI.UILabel m_labelLeftTop;
        private SuperMap.Desktop.UI.UILabel m_labelRightBottom;
        private _TextBoxNumber m_textBoxNumberTop;
        private _TextBoxNumber m_textBoxNumberRight;
        private _TextBoxNumber m_textBoxNumberBottom;
    }
}
