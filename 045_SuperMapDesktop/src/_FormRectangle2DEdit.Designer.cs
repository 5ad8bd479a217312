namespace SuperMap.Desktop
{
    partial class _FormRectangle2DEdit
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxLocationSize = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxLocationSizeLeftTop = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelLocationSizeTopY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLocationSizeLeftX = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLocationSizeTopY = new SuperMap.Desktop._TextBoxNumber();
            this.m_textBoxLocationSizeLeftX = new SuperMap.Desktop._TextBoxNumber();
            this.m_labelLocationSizeAll = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLocationSizeAll = new SuperMap.Desktop.UI.UITextBox();
            this.m_groupBoxLocationSizeWidthHeight = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelLocationSizeHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLocationSizeWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLocationSizeHeight = new SuperMap.Desktop._TextBoxNumber();
            this.m_textBoxLocationSizeWidth = new SuperMap.Desktop._TextBoxNumber();
            this.m_groupBoxTBLR = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxTBLRRightBottom = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelTBLRBottomY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTBLRRightX = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTBLRBottomY = new SuperMap.Desktop._TextBoxNumber();
            this.m_textBoxTBLRRightX = new SuperMap.Desktop._TextBoxNumber();
            this.m_groupBoxTBLRLeftTop = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelTBLRTopY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTBLRLeftX = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTBLRTopY = new SuperMap.Desktop._TextBoxNumber();
            this.m_textBoxTBLRLeftX = new SuperMap.Desktop._TextBoxNumber();
            this.m_labelTBLRAll = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTBLRAll = new SuperMap.Desktop.UI.UITextBox();
            this.m_groupBoxLocationSize.SuspendLayout();
            this.m_groupBoxLocationSizeLeftTop.SuspendLayout();
            this.m_groupBoxLocationSizeWidthHeight.SuspendLayout();
            this.m_groupBoxTBLR.SuspendLayout();
            this.m_groupBoxTBLRRightBottom.SuspendLayout();
            this.m_groupBoxTBLRLeftTop.SuspendLayout();
            this.SuspendLayout();
            //
            // m_buttonCancel
            //
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(398, 259);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 21);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            //
            // m_buttonOK
            //
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(317, 259);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 21);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            //
            // m_groupBoxLocationSize
            //
            this.m_groupBoxLocationSize.Controls.Add(this.m_groupBoxLocationSizeLeftTop);
            this.m_groupBoxLocationSize.Controls.Add(this.m_labelLocationSizeAll);
            this.m_groupBoxLocationSize.Controls.Add(this.m_textBoxLocationSizeAll);
            this.m_groupBoxLocationSize.Controls.Add(this.m_groupBoxLocationSizeWidthHeight);
            this.m_groupBoxLocationSize.Location = new System.Drawing.Point(12, 11);
            this.m_groupBoxLocationSize.Name = "m_groupBoxLocationSize";
            this.m_groupBoxLocationSize.Size = new System.Drawing.Size(464, 118);
            this.m_groupBoxLocationSize.TabIndex = 0;
            this.m_groupBoxLocationSize.TabStop = false;
            this.m_groupBoxLocationSize.Text = "LocationSizeType";
            //
            // m_groupBoxLocationSizeLeftTop
            //
            this.m_groupBoxLocationSizeLeftTop.Controls.Add(this.m_labelLocationSizeTopY);
            this.m_groupBoxLocationSizeLeftTop.Controls.Add(this.m_labelLocationSizeLeftX);
            this.m_groupBoxLocationSizeLeftTop.Controls.Add(this.m_textBoxLocationSizeTopY);
            this.m_groupBoxLocationSizeLeftTop.Controls.Add(this.m_textBoxLocationSizeLeftX);
            this.m_groupBoxLocationSizeLeftTop.Location = new System.Drawing.Point(6, 18);
            this.m_groupBoxLocationSizeLeftTop.Name = "m_groupBoxLocationSizeLeftTop";
            this.m_groupBoxLocationSizeLeftTop.Size = new System.Drawing.Size(244, 68);
            this.m_groupBoxLocationSizeLeftTop.TabIndex = 0;
            this.m_groupBoxLocationSizeLeftTop.TabStop = false;
            this.m_groupBoxLocationSizeLeftTop.Text = "LocationSizeLeftTop";
            //
            // m_labelLocationSizeTopY
            //
            this.m_labelLocationSizeTopY.AutoSize = true;
            this.m_labelLocationSizeTopY.Location = new System.Drawing.Point(14, 44);
            this.m_labelLocationSizeTopY.Name = "m_labelLocationSizeTopY";
            this.m_labelLocationSizeTopY.Size = new System.Drawing.Size(71, 12);
            this.m_labelLocationSizeTopY.TabIndex = 0;
            this.m_labelLocationSizeTopY.Text = "TBLRRightY:";
            //
            // m_labelLocationSizeLeftX
            //
            this.m_labelLocationSizeLeftX.AutoSize = true;
            this.m_labelLocationSizeLeftX.Location = new System.Drawing.Point(14, 20);
            this.m_labelLocationSizeLeftX.Name = "m_labelLocationSizeLeftX";
            this.m_labelLocationSizeLeftX.Size = new System.Drawing.Size(71, 12);
            this.m_labelLocationSizeLeftX.TabIndex = 0;
            this.m_labelLocationSizeLeftX.Text = "TBLRRightX:";
            //
            // m_textBoxLocationSizeTopY
            //
            this.m_textBoxLocationSizeTopY.HideSelection = false;
            this.m_textBoxLocationSizeTopY.Location = new System.Drawing.Point(121, 41);
            this.m_textBoxLocationSizeTopY.Name = "m_textBoxLocationSizeTopY";
            this.m_textBoxLocationSizeTopY.Size = new System.Drawing.Size(117, 21);
            this.m_textBoxLocationSizeTopY.TabIndex = 1;
            this.m_textBoxLocationSizeTopY.Text = "0";
            //
            // m_textBoxLocationSizeLeftX
            //
            this.m_textBoxLocationSizeLeftX.AcceptsReturn = true;
            this.m_textBoxLocationSizeLeftX.HideSelection = false;
            this.m_textBoxLocationSizeLeftX.Location = new System.Drawing.Point(121, 17);
            this.m_textBoxLocationSizeLeftX.Name = "m_textBoxLocationSizeLeftX";
            this.m_textBoxLocationSizeLeftX.Size = new System.Drawing.Size(117, 21);
            this.m_textBoxLocationSizeLeftX.TabIndex = 0;
            this.m_textBoxLocationSizeLeftX.Text = "0";
            //
            // m_labelLocationSizeAll
            //
            this.m_labelLocationSizeAll.AutoSize = true;
            this.m_labelLocationSizeAll.Location = new System.Drawing.Point(3, 94);
            this.m_labelLocationSizeAll.Name = "m_labelLocationSizeAll";
            this.m_labelLocationSizeAll.Size = new System.Drawing.Size(107, 12);
            this.m_labelLocationSizeAll.TabIndex = 0;
            this.m_labelLocationSizeAll.Text = "RangeInformation:";
            //
            // m_textBoxLocationSizeAll
            //
            this.m_textBoxLocationSizeAll.Location = new System.Drawing.Point(127, 91);
            this.m_textBoxLocationSizeAll.Name = "m_textBoxLocationSizeAll";
            this.m_textBoxLocationSizeAll.ReadOnly = true;
            this.m_textBoxLocationSizeAll.Size = new System.Drawing.Size(331, 21);
            this.m_textBoxLocationSizeAll.TabIndex = 2;
            //
            // m_groupBoxLocationSizeWidthHeight
            //
            this.m_groupBoxLocationSizeWidthHeight.Controls.Add(this.m_labelLocationSizeHeight);
            this.m_groupBoxLocationSizeWidthHeight.Controls.Add(this.m_labelLocationSizeWidth);
            this.m_groupBoxLocationSizeWidthHeight.Controls.Add(this.m_textBoxLocationSizeHeight);
            this.m_groupBoxLocationSizeWidthHeight.Controls.Add(this.m_textBoxLocationSizeWidth);
            this.m_groupBoxLocationSizeWidthHeight.Location = new System.Drawing.Point(256, 20);
            this.m_groupBoxLocationSizeWidthHeight.Name = "m_groupBoxLocationSizeWidthHeight";
            this.m_groupBoxLocationSizeWidthHeight.Size = new System.Drawing.Size(202, 68);
            this.m_groupBoxLocationSizeWidthHeight.TabIndex = 1;
            this.m_groupBoxLocationSizeWidthHeight.TabStop = false;
            this.m_groupBoxLocationSizeWidthHeight.Text = "Szie";
            //
            // m_labelLocationSizeHeight
            //
            this.m_labelLocationSizeHeight.AutoSize = true;
            this.m_labelLocationSizeHeight.Location = new System.Drawing.Point(6, 44);
            this.m_labelLocationSizeHeight.Name = "m_labelLocationSizeHeight";
            this.m_labelLocationSizeHeight.Size = new System.Drawing.Size(47, 12);
            this.m_labelLocationSizeHeight.TabIndex = 3;
            this.m_labelLocationSizeHeight.Text = "Height:";
            //
            // m_labelLocationSizeWidth
            //
            this.m_labelLocationSizeWidth.AutoSize = true;
            this.m_labelLocationSizeWidth.Location = new System.Drawing.Point(6, 21);
            this.m_labelLocationSizeWidth.Name = "m_labelLocationSizeWidth";
            this.m_labelLocationSizeWidth.Size = new System.Drawing.Size(41, 12);
            this.m_labelLocationSizeWidth.TabIndex = 2;
            this.m_labelLocationSizeWidth.Text = "Width:";
            //
            // m_textBoxLocationSizeHeight
            //
            this.m_textBoxLocationSizeHeight.Location = new System.Drawing.Point(96, 43);
            this.m_textBoxLocationSizeHeight.Name = "m_textBoxLocationSizeHeight";
            this.m_textBoxLocationSizeHeight.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxLocationSizeHeight.TabIndex = 1;
            this.m_textBoxLocationSizeHeight.Text = "0";
            //
            // m_textBoxLocationSizeWidth
            //
            this.m_textBoxLocationSizeWidth.Location = new System.Drawing.Point(96, 15);
            this.m_textBoxLocationSizeWidth.Name = "m_textBoxLocationSizeWidth";
            this.m_textBoxLocationSizeWidth.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxLocationSizeWidth.TabIndex = 0;
            this.m_textBoxLocationSizeWidth.Text = "0";
            //
            // m_groupBoxTBLR
            //
            this.m_groupBoxTBLR.Controls.Add(this.m_groupBoxTBLRRightBottom);
            this.m_groupBoxTBLR.Controls.Add(this.m_groupBoxTBLRLeftTop);
            this.m_groupBoxTBLR.Controls.Add(this.m_labelTBLRAll);
            this.m_groupBoxTBLR.Controls.Add(this.m_textBoxTBLRAll);
            this.m_groupBoxTBLR.Location = new System.Drawing.Point(13, 135);
            this.m_groupBoxTBLR.Name = "m_groupBoxTBLR";
            this.m_groupBoxTBLR.Size = new System.Drawing.Size(463, 118);
            this.m_groupBoxTBLR.TabIndex = 1;
            this.m_groupBoxTBLR.TabStop = false;
            this.m_groupBoxTBLR.Text = "TBLR";
            //
            // m_groupBoxTBLRRightBottom
            //
            this.m_groupBoxTBLRRightBottom.Controls.Add(this.m_labelTBLRBottomY);
            this.m_groupBoxTBLRRightBottom.Controls.Add(this.m_labelTBLRRightX);
            this.m_groupBoxTBLRRightBottom.Controls.Add(this.m_textBoxTBLRBottomY);
            this.m_groupBoxTBLRRightBottom.Controls.Add(this.m_textBoxTBLRRightX);
            this.m_groupBoxTBLRRightBottom.Location = new System.Drawing.Point(255, 18);
            this.m_groupBoxTBLRRightBottom.Name = "m_groupBoxTBLRRightBottom";
            this.m_groupBoxTBLRRightBottom.Size = new System.Drawing.Size(202, 68);
            this.m_groupBoxTBLRRightBottom.TabIndex = 1;
            this.m_groupBoxTBLRRightBottom.TabStop = false;
            this.m_groupBoxTBLRRightBottom.Text = "TBLRRightBottom";
            //
            // m_labelTBLRBottomY
            //
            this.m_labelTBLRBottomY.AutoSize = true;
            this.m_labelTBLRBottomY.Location = new System.Drawing.Point(6, 44);
            this.m_labelTBLRBottomY.Name = "m_labelTBLRBottomY";
            this.m_labelTBLRBottomY.Size = new System.Drawing.Size(77, 12);
            this.m_labelTBLRBottomY.TabIndex = 0;
            this.m_labelTBLRBottomY.Text = "TBLRBottomY:";
            //
            // m_labelTBLRRightX
            //
            this.m_labelTBLRRightX.AutoSize = true;
            this.m_labelTBLRRightX.Location = new System.Drawing.Point(6, 20);
            this.m_labelTBLRRightX.Name = "m_labelTBLRRightX";
            this.m_labelTBLRRightX.Size = new System.Drawing.Size(71, 12);
            this.m_labelTBLRRightX.TabIndex = 0;
            this.m_labelTBLRRightX.Text = "TBLRRightX:";
            //
            // m_textBoxTBLRBottomY
            //
            this.m_textBoxTBLRBottomY.Location = new System.Drawing.Point(96, 42);
            this.m_textBoxTBLRBottomY.Name = "m_textBoxTBLRBottomY";
            this.m_textBoxTBLRBottomY.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxTBLRBottomY.TabIndex = 1;
            this.m_textBoxTBLRBottomY.Text = "0";
            //
            // m_textBoxTBLRRightX
            //
            this.m_textBoxTBLRRightX.Location = new System.Drawing.Point(96, 18);
            this.m_textBoxTBLRRightX.Name = "m_textBoxTBLRRightX";
            this.m_textBoxTBLRRightX.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxTBLRRightX.TabIndex = 0;
            this.m_textBoxTBLRRightX.Text = "0";
            //
            // m_groupBoxTBLRLeftTop
            //
            this.m_groupBoxTBLRLeftTop.Controls.Add(this.m_labelTBLRTopY);
            this.m_groupBoxTBLRLeftTop.Controls.Add(this.m_labelTBLRLeftX);
            this.m_groupBoxTBLRLeftTop.Controls.Add(this.m_textBoxTBLRTopY);
            this.m_groupBoxTBLRLeftTop.Controls.Add(this.m_textBoxTBLRLeftX);
            this.m_groupBoxTBLRLeftTop.Location = new System.Drawing.Point(6, 18);
            this.m_groupBoxTBLRLeftTop.Name = "m_groupBoxTBLRLeftTop";
            this.m_groupBoxTBLRLeftTop.Size = new System.Drawing.Size(243, 68);
            this.m_groupBoxTBLRLeftTop.TabIndex = 0;
            this.m_groupBoxTBLRLeftTop.TabStop = false;
            this.m_groupBoxTBLRLeftTop.Text = "TBLRLeftTop";
            //
            // m_labelTBLRTopY
            //
            this.m_labelTBLRTopY.AutoSize = true;
            this.m_labelTBLRTopY.Location = new System.Drawing.Point(14, 44);
            this.m_labelTBLRTopY.Name = "m_labelTBLRTopY";
            this.m_labelTBLRTopY.Size = new System.Drawing.Size(59, 12);
            this.m_labelTBLRTopY.TabIndex = 0;
            this.m_labelTBLRTopY.Text = "TBLRTopY:";
            //
            // m_labelTBLRLeftX
            //
            this.m_labelTBLRLeftX.AutoSize = true;
            this.m_labelTBLRLeftX.Location = new System.Drawing.Point(14, 20);
            this.m_labelTBLRLeftX.Name = "m_labelTBLRLeftX";
            this.m_labelTBLRLeftX.Size = new System.Drawing.Size(65, 12);
            this.m_labelTBLRLeftX.TabIndex = 0;
            this.m_labelTBLRLeftX.Text = "TBLRLeftX:";
            //
            // m_textBoxTBLRTopY
            //
            this.m_textBoxTBLRTopY.Location = new System.Drawing.Point(120, 41);
            this.m_textBoxTBLRTopY.Name = "m_textBoxTBLRTopY";
            this.m_textBoxTBLRTopY.Size = new System.Drawing.Size(117, 21);
            this.m_textBoxTBLRTopY.TabIndex = 1;
            this.m_textBoxTBLRTopY.Text = "0";
            //
            // m_textBoxTBLRLeftX
            //
            this.m_textBoxTBLRLeftX.Location = new System.Drawing.Point(120, 17);
            this.m_textBoxTBLRLeftX.Name = "m_textBoxTBLRLeftX";
            this.m_textBoxTBLRLeftX.Size = new System.Drawing.Size(117, 21);
            this.m_textBoxTBLRLeftX.TabIndex = 0;
            this.m_textBoxTBLRLeftX.Text = "0";
            //
            // m_labelTBLRAll
            //
            this.m_labelTBLRAll.AutoSize = true;
            this.m_labelTBLRAll.Location = new System.Drawing.Point(6, 94);
            this.m_labelTBLRAll.Name = "m_labelTBLRAll";
            this.m_labelTBLRAll.Size = new System.Drawing.Size(107, 12);
            this.m_labelTBLRAll.TabIndex = 0;
            this.m_labelTBLRAll.Text = "RangeInformation:";
            //
            // m_textBoxTBLRAll
            //
            this.m_textBoxTBLRAll.Location = new System.Drawing.Point(126, 91);
            this.m_textBoxTBLRAll.Name = "m_textBoxTBLRAll";
            this.m_textBoxTBLRAll.ReadOnly = true;
            this.m_textBoxTBLRAll.Size = new System.Drawing.Size(331, 21);
            this.m_textBoxTBLRAll.TabIndex = 2;
            //
            // _FormRectangle2DEdit
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(485, 292);
            this.Controls.Add(this.m_groupBoxTBLR);
            this.Controls.Add(this.m_groupBoxLocationSize);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(491, 324);
            this.Name = "_FormRectangle2DEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RangeEditor";
            this.m_groupBoxLocationSize.ResumeLayout(false);
            this.m_groupBoxLocationSize.PerformLayout();
            this.m_groupBoxLocationSizeLeftTop.ResumeLayout(false);
            this.m_groupBoxLocationSizeLeftTop.PerformLayout();
            this.m_groupBoxLocationSizeWidthHeight.ResumeLayout(false);
            this.m_groupBoxLocationSizeWidthHeight.PerformLayout();
            this.m_groupBoxTBLR.ResumeLayout(false);
            this.m_groupBoxTBLR.PerformLayout();
            this.m_groupBoxTBLRRightBottom.ResumeLayout(false);
            this.m_groupBoxTBLRRightBottom.PerformLayout();
            this.m_groupBoxTBLRLeftTop.ResumeLayout(false);
            this.m_groupBoxTBLRLeftTop.PerformLayout();
            this.ResumeLayout(false);
        }
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLocationSize;
        private SuperMap.Desktop._TextBoxNumber m_textBoxLocationSizeHeight;
        private SuperMap.Desktop._TextBoxNumber m_textBoxLocationSizeWidth;
        private SuperMap.Desktop.UI.UILabel m_labelLocationSizeHeight;
        private SuperMap.Desktop.UI.UILabel m_labelLocationSizeWidth;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLocationSizeWidthHeight;
        private SuperMap.Desktop.UI.UILabel m_labelLocationSizeAll;
        private SuperMap.Desktop.UI.UITextBox m_textBoxLocationSizeAll;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTBLR;
        private SuperMap.Desktop.UI.UILabel m_labelTBLRTopY;
        private SuperMap.Desktop.UI.UILabel m_labelTBLRLeftX;
        private SuperMap.Desktop._TextBoxNumber m_textBoxTBLRTopY;
        private SuperMap.Desktop._TextBoxNumber m_textBoxTBLRLeftX;
        private SuperMap.Desktop.UI.UILabel m_labelTBLRAll;
        private SuperMap.Desktop.UI.UITextBox m_textBoxTBLRAll;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTBLRRightBottom;
        private SuperMap.Desktop.UI.UILabel m_labelTBLRBottomY;
        private SuperMap.Desktop.UI.UILabel m_labelTBLRRightX;
        private SuperMap.Desktop._TextBoxNumber m_textBoxTBLRBottomY;
        private SuperMap.Desktop._TextBoxNumber m_textBoxTBLRRightX;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTBLRLeftTop;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLocationSizeLeftTop;
        private SuperMap.Desktop.UI.UILabel m_labelLocationSizeTopY;
        private SuperMap.Desktop.UI.UILabel m_labelLocationSizeLeftX;
        private SuperMap.Desktop._TextBoxNumber m_textBoxLocationSizeTopY;
        private SuperMap.Desktop._TextBoxNumber m_textBoxLocationSizeLeftX;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;

        #endregion
    }
}
