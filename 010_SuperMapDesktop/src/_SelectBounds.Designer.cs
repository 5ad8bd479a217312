namespace SuperMap.Desktop
{
    partial class _SelectBounds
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelTopUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRightUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBottomUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLeftUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxBoundsRight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxBoundsLeft = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxBoundsBottom = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBoundsRight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBoundsLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxBoundsTop = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBoundsBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBoundsTop = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSelectBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonMouseSelect = new SuperMap.Desktop.UI.UIButton();
            this.m_radioButtonMouseDraw = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonFullMapBounds = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonCurrentWindow = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_groupBoxBounds.SuspendLayout();
            this.m_groupBoxSelectBounds.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxBounds
            // 
            this.m_groupBoxBounds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxBounds.AutoSize = true;
            this.m_groupBoxBounds.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_groupBoxBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBounds.Controls.Add(this.m_labelTopUnit);
            this.m_groupBoxBounds.Controls.Add(this.m_labelRightUnit);
            this.m_groupBoxBounds.Controls.Add(this.m_labelBottomUnit);
            this.m_groupBoxBounds.Controls.Add(this.m_labelLeftUnit);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxBoundsRight);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxBoundsLeft);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxBoundsBottom);
            this.m_groupBoxBounds.Controls.Add(this.m_labelBoundsRight);
            this.m_groupBoxBounds.Controls.Add(this.m_labelBoundsLeft);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxBoundsTop);
            this.m_groupBoxBounds.Controls.Add(this.m_labelBoundsBottom);
            this.m_groupBoxBounds.Controls.Add(this.m_labelBoundsTop);
            this.m_groupBoxBounds.Location = new System.Drawing.Point(3, 121);
            this.m_groupBoxBounds.Name = "m_groupBoxBounds";
            this.m_groupBoxBounds.Size = new System.Drawing.Size(239, 143);
            this.m_groupBoxBounds.TabIndex = 1;
            this.m_groupBoxBounds.TabStop = false;
            this.m_groupBoxBounds.Text = "outPutBounds";
            // 
            // m_labelTopUnit
            // 
            this.m_labelTopUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelTopUnit.AutoSize = true;
            this.m_labelTopUnit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTopUnit.Location = new System.Drawing.Point(186, 50);
            this.m_labelTopUnit.Name = "m_labelTopUnit";
            this.m_labelTopUnit.Size = new System.Drawing.Size(35, 12);
            this.m_labelTopUnit.TabIndex = 5;
            this.m_labelTopUnit.Text = "0.1mm";
            // 
            // m_labelRightUnit
            // 
            this.m_labelRightUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelRightUnit.AutoSize = true;
            this.m_labelRightUnit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRightUnit.Location = new System.Drawing.Point(186, 77);
            this.m_labelRightUnit.Name = "m_labelRightUnit";
            this.m_labelRightUnit.Size = new System.Drawing.Size(35, 12);
            this.m_labelRightUnit.TabIndex = 8;
            this.m_labelRightUnit.Text = "0.1mm";
            // 
            // m_labelBottomUnit
            // 
            this.m_labelBottomUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelBottomUnit.AutoSize = true;
            this.m_labelBottomUnit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottomUnit.Location = new System.Drawing.Point(186, 105);
            this.m_labelBottomUnit.Name = "m_labelBottomUnit";
            this.m_labelBottomUnit.Size = new System.Drawing.Size(35, 12);
            this.m_labelBottomUnit.TabIndex = 11;
            this.m_labelBottomUnit.Text = "0.1mm";
            // 
            // m_labelLeftUnit
            // 
            this.m_labelLeftUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelLeftUnit.AutoSize = true;
            this.m_labelLeftUnit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLeftUnit.Location = new System.Drawing.Point(186, 24);
            this.m_labelLeftUnit.Name = "m_labelLeftUnit";
            this.m_labelLeftUnit.Size = new System.Drawing.Size(35, 12);
            this.m_labelLeftUnit.TabIndex = 2;
            this.m_labelLeftUnit.Text = "0.1mm";
            // 
            // m_textBoxBoundsRight
            // 
            this.m_textBoxBoundsRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBoundsRight.DecimalDigits = 15;
            this.m_textBoxBoundsRight.Location = new System.Drawing.Point(66, 74);
            this.m_textBoxBoundsRight.Name = "m_textBoxBoundsRight";
            this.m_textBoxBoundsRight.NeedLimitDecimalDigits = false;
            this.m_textBoxBoundsRight.Size = new System.Drawing.Size(113, 21);
            this.m_textBoxBoundsRight.TabIndex = 7;
            this.m_textBoxBoundsRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBoundsRight.Value = 0D;
            // 
            // m_textBoxBoundsLeft
            // 
            this.m_textBoxBoundsLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBoundsLeft.DecimalDigits = 15;
            this.m_textBoxBoundsLeft.Location = new System.Drawing.Point(66, 20);
            this.m_textBoxBoundsLeft.Name = "m_textBoxBoundsLeft";
            this.m_textBoxBoundsLeft.NeedLimitDecimalDigits = false;
            this.m_textBoxBoundsLeft.Size = new System.Drawing.Size(113, 21);
            this.m_textBoxBoundsLeft.TabIndex = 1;
            this.m_textBoxBoundsLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBoundsLeft.Value = 0D;
            // 
            // m_textBoxBoundsBottom
            // 
            this.m_textBoxBoundsBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBoundsBottom.DecimalDigits = 15;
            this.m_textBoxBoundsBottom.Location = new System.Drawing.Point(66, 102);
            this.m_textBoxBoundsBottom.Name = "m_textBoxBoundsBottom";
            this.m_textBoxBoundsBottom.NeedLimitDecimalDigits = false;
            this.m_textBoxBoundsBottom.Size = new System.Drawing.Size(113, 21);
            this.m_textBoxBoundsBottom.TabIndex = 10;
            this.m_textBoxBoundsBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBoundsBottom.Value = 0D;
            // 
            // m_labelBoundsRight
            // 
            this.m_labelBoundsRight.AutoSize = true;
            this.m_labelBoundsRight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBoundsRight.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_labelBoundsRight.Location = new System.Drawing.Point(13, 77);
            this.m_labelBoundsRight.Name = "m_labelBoundsRight";
            this.m_labelBoundsRight.Size = new System.Drawing.Size(41, 12);
            this.m_labelBoundsRight.TabIndex = 6;
            this.m_labelBoundsRight.Text = "right:";
            // 
            // m_labelBoundsLeft
            // 
            this.m_labelBoundsLeft.AutoSize = true;
            this.m_labelBoundsLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBoundsLeft.Location = new System.Drawing.Point(13, 24);
            this.m_labelBoundsLeft.Name = "m_labelBoundsLeft";
            this.m_labelBoundsLeft.Size = new System.Drawing.Size(35, 12);
            this.m_labelBoundsLeft.TabIndex = 0;
            this.m_labelBoundsLeft.Text = "left:";
            // 
            // m_textBoxBoundsTop
            // 
            this.m_textBoxBoundsTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBoundsTop.DecimalDigits = 15;
            this.m_textBoxBoundsTop.Location = new System.Drawing.Point(66, 47);
            this.m_textBoxBoundsTop.Name = "m_textBoxBoundsTop";
            this.m_textBoxBoundsTop.NeedLimitDecimalDigits = false;
            this.m_textBoxBoundsTop.Size = new System.Drawing.Size(113, 21);
            this.m_textBoxBoundsTop.TabIndex = 4;
            this.m_textBoxBoundsTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBoundsTop.Value = 0D;
            // 
            // m_labelBoundsBottom
            // 
            this.m_labelBoundsBottom.AutoSize = true;
            this.m_labelBoundsBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBoundsBottom.Location = new System.Drawing.Point(13, 105);
            this.m_labelBoundsBottom.Name = "m_labelBoundsBottom";
            this.m_labelBoundsBottom.Size = new System.Drawing.Size(47, 12);
            this.m_labelBoundsBottom.TabIndex = 9;
            this.m_labelBoundsBottom.Text = "bottom:";
            // 
            // m_labelBoundsTop
            // 
            this.m_labelBoundsTop.AutoSize = true;
            this.m_labelBoundsTop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBoundsTop.Location = new System.Drawing.Point(13, 50);
            this.m_labelBoundsTop.Name = "m_labelBoundsTop";
            this.m_labelBoundsTop.Size = new System.Drawing.Size(29, 12);
            this.m_labelBoundsTop.TabIndex = 3;
            this.m_labelBoundsTop.Text = "top:";
            // 
            // m_groupBoxSelectBounds
            // 
            this.m_groupBoxSelectBounds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSelectBounds.AutoSize = true;
            this.m_groupBoxSelectBounds.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_groupBoxSelectBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSelectBounds.Controls.Add(this.m_buttonMouseSelect);
            this.m_groupBoxSelectBounds.Controls.Add(this.m_radioButtonMouseDraw);
            this.m_groupBoxSelectBounds.Controls.Add(this.m_radioButtonFullMapBounds);
            this.m_groupBoxSelectBounds.Controls.Add(this.m_radioButtonCurrentWindow);
            this.m_groupBoxSelectBounds.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxSelectBounds.Name = "m_groupBoxSelectBounds";
            this.m_groupBoxSelectBounds.Size = new System.Drawing.Size(239, 118);
            this.m_groupBoxSelectBounds.TabIndex = 0;
            this.m_groupBoxSelectBounds.TabStop = false;
            this.m_groupBoxSelectBounds.Text = "SelectBounds";
            this.m_groupBoxSelectBounds.UseCompatibleTextRendering = true;
            // 
            // m_buttonMouseSelect
            // 
            this.m_buttonMouseSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonMouseSelect.Location = new System.Drawing.Point(132, 75);
            this.m_buttonMouseSelect.Name = "m_buttonMouseSelect";
            this.m_buttonMouseSelect.Size = new System.Drawing.Size(95, 23);
            this.m_buttonMouseSelect.TabIndex = 3;
            this.m_buttonMouseSelect.Text = "MouseSelect";
            this.m_buttonMouseSelect.UseVisualStyleBackColor = true;
            this.m_buttonMouseSelect.Click += new System.EventHandler(this.m_buttonMouseSelect_Click);
            // 
            // m_radioButtonMouseDraw
            // 
            this.m_radioButtonMouseDraw.AutoSize = true;
            this.m_radioButtonMouseDraw.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonMouseDraw.Location = new System.Drawing.Point(13, 78);
            this.m_radioButtonMouseDraw.Name = "m_radioButtonMouseDraw";
            this.m_radioButtonMouseDraw.Size = new System.Drawing.Size(77, 16);
            this.m_radioButtonMouseDraw.TabIndex = 2;
            this.m_radioButtonMouseDraw.TabStop = true;
            this.m_radioButtonMouseDraw.Text = "MouseDraw";
            this.m_radioButtonMouseDraw.UseVisualStyleBackColor = false;
            this.m_radioButtonMouseDraw.CheckedChanged += new System.EventHandler(this.m_radioButtonMouseDraw_CheckedChanged);
            // 
            // m_radioButtonFullMapBounds
            // 
            this.m_radioButtonFullMapBounds.AutoSize = true;
            this.m_radioButtonFullMapBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonFullMapBounds.Location = new System.Drawing.Point(13, 51);
            this.m_radioButtonFullMapBounds.Name = "m_radioButtonFullMapBounds";
            this.m_radioButtonFullMapBounds.Size = new System.Drawing.Size(113, 16);
            this.m_radioButtonFullMapBounds.TabIndex = 1;
            this.m_radioButtonFullMapBounds.TabStop = true;
            this.m_radioButtonFullMapBounds.Text = "MapLayoutBounds";
            this.m_radioButtonFullMapBounds.UseVisualStyleBackColor = false;
            this.m_radioButtonFullMapBounds.CheckedChanged += new System.EventHandler(this.m_radioButtonFullMapBounds_CheckedChanged);
            // 
            // m_radioButtonCurrentWindow
            // 
            this.m_radioButtonCurrentWindow.AutoSize = true;
            this.m_radioButtonCurrentWindow.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonCurrentWindow.Location = new System.Drawing.Point(13, 24);
            this.m_radioButtonCurrentWindow.Name = "m_radioButtonCurrentWindow";
            this.m_radioButtonCurrentWindow.Size = new System.Drawing.Size(83, 16);
            this.m_radioButtonCurrentWindow.TabIndex = 0;
            this.m_radioButtonCurrentWindow.TabStop = true;
            this.m_radioButtonCurrentWindow.Text = "ViewBounds";
            this.m_radioButtonCurrentWindow.UseVisualStyleBackColor = false;
            this.m_radioButtonCurrentWindow.CheckedChanged += new System.EventHandler(this.m_radioButtonCurrentWindow_CheckedChanged);
            // 
            // _SelectBounds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.m_groupBoxBounds);
            this.Controls.Add(this.m_groupBoxSelectBounds);
            this.Name = "_SelectBounds";
            this.Size = new System.Drawing.Size(245, 267);
            this.m_groupBoxBounds.ResumeLayout(false);
            this.m_groupBoxBounds.PerformLayout();
            this.m_groupBoxSelectBounds.ResumeLayout(false);
            this.m_groupBoxSelectBounds.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBounds;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBoundsRight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBoundsLeft;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBoundsTop;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBoundsBottom;
        private SuperMap.Desktop.UI.UILabel m_labelBoundsRight;
        private SuperMap.Desktop.UI.UILabel m_labelBoundsLeft;
        private SuperMap.Desktop.UI.UILabel m_labelBoundsBottom;
        private SuperMap.Desktop.UI.UILabel m_labelBoundsTop;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSelectBounds;
        private SuperMap.Desktop.UI.UIButton m_buttonMouseSelect;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonMouseDraw;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonFullMapBounds;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonCurrentWindow;
        private SuperMap.Desktop.UI.UILabel m_labelLeftUnit;
        private SuperMap.Desktop.UI.UILabel m_labelTopUnit;
        private SuperMap.Desktop.UI.UILabel m_labelRightUnit;
        private SuperMap.Desktop.UI.UILabel m_labelBottomUnit;
    }
}
