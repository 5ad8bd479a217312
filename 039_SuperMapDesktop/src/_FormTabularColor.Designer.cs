namespace SuperMap.Desktop
{
    partial class _FormTabularColor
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonEditTextColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_groupBoxEditZone = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelEditTextColor = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonEditBackColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_labelEditbackColor = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxBackgroupColor = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelbackgroupColor = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonbackgroupColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_groupBoxNotEditZone = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelNotEditBackColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelNotEditTextColor = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonNotEditBackColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_colorButtonNotEditTextColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonReverse = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxselectedcell = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_trackBarTextBoxOpacity = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_labelOpacity = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSelectedBackcolor = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonselectedCellcolor = new SuperMap.Desktop.UI.ColorButton();
            this.m_groupBoxEditZone.SuspendLayout();
            this.m_groupBoxBackgroupColor.SuspendLayout();
            this.m_groupBoxNotEditZone.SuspendLayout();
            this.m_groupBoxselectedcell.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonEditTextColor
            // 
            this.m_buttonEditTextColor.AlphaEnabled = false;
            this.m_buttonEditTextColor.Color = System.Drawing.Color.Empty;
            this.m_buttonEditTextColor.Location = new System.Drawing.Point(90, 17);
            this.m_buttonEditTextColor.Name = "m_buttonEditTextColor";
            this.m_buttonEditTextColor.ShowOtherColor = false;
            this.m_buttonEditTextColor.Size = new System.Drawing.Size(73, 23);
            this.m_buttonEditTextColor.TabIndex = 2;
            this.m_buttonEditTextColor.Text = "uiButton1";
            this.m_buttonEditTextColor.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxEditZone
            // 
            this.m_groupBoxEditZone.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxEditZone.Controls.Add(this.m_labelEditTextColor);
            this.m_groupBoxEditZone.Controls.Add(this.m_colorButtonEditBackColor);
            this.m_groupBoxEditZone.Controls.Add(this.m_labelEditbackColor);
            this.m_groupBoxEditZone.Controls.Add(this.m_buttonEditTextColor);
            this.m_groupBoxEditZone.Location = new System.Drawing.Point(12, 8);
            this.m_groupBoxEditZone.Name = "m_groupBoxEditZone";
            this.m_groupBoxEditZone.Size = new System.Drawing.Size(170, 71);
            this.m_groupBoxEditZone.TabIndex = 0;
            this.m_groupBoxEditZone.TabStop = false;
            this.m_groupBoxEditZone.Text = "EditZone";
            // 
            // m_labelEditTextColor
            // 
            this.m_labelEditTextColor.AutoSize = true;
            this.m_labelEditTextColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEditTextColor.Location = new System.Drawing.Point(6, 23);
            this.m_labelEditTextColor.Name = "m_labelEditTextColor";
            this.m_labelEditTextColor.Size = new System.Drawing.Size(83, 12);
            this.m_labelEditTextColor.TabIndex = 1;
            this.m_labelEditTextColor.Text = "EditTextColor";
            // 
            // m_colorButtonEditBackColor
            // 
            this.m_colorButtonEditBackColor.AlphaEnabled = false;
            this.m_colorButtonEditBackColor.Color = System.Drawing.Color.Empty;
            this.m_colorButtonEditBackColor.Location = new System.Drawing.Point(90, 42);
            this.m_colorButtonEditBackColor.Name = "m_colorButtonEditBackColor";
            this.m_colorButtonEditBackColor.ShowOtherColor = false;
            this.m_colorButtonEditBackColor.Size = new System.Drawing.Size(73, 23);
            this.m_colorButtonEditBackColor.TabIndex = 4;
            this.m_colorButtonEditBackColor.Text = "uiButton1";
            this.m_colorButtonEditBackColor.UseVisualStyleBackColor = true;
            // 
            // m_labelEditbackColor
            // 
            this.m_labelEditbackColor.AutoSize = true;
            this.m_labelEditbackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEditbackColor.Location = new System.Drawing.Point(6, 46);
            this.m_labelEditbackColor.Name = "m_labelEditbackColor";
            this.m_labelEditbackColor.Size = new System.Drawing.Size(83, 12);
            this.m_labelEditbackColor.TabIndex = 3;
            this.m_labelEditbackColor.Text = "EditbackColor";
            // 
            // m_groupBoxBackgroupColor
            // 
            this.m_groupBoxBackgroupColor.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBackgroupColor.Controls.Add(this.m_labelbackgroupColor);
            this.m_groupBoxBackgroupColor.Controls.Add(this.m_colorButtonbackgroupColor);
            this.m_groupBoxBackgroupColor.Location = new System.Drawing.Point(188, 85);
            this.m_groupBoxBackgroupColor.Name = "m_groupBoxBackgroupColor";
            this.m_groupBoxBackgroupColor.Size = new System.Drawing.Size(173, 48);
            this.m_groupBoxBackgroupColor.TabIndex = 15;
            this.m_groupBoxBackgroupColor.TabStop = false;
            this.m_groupBoxBackgroupColor.Text = "BackgroupColor";
            // 
            // m_labelbackgroupColor
            // 
            this.m_labelbackgroupColor.AutoSize = true;
            this.m_labelbackgroupColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelbackgroupColor.Location = new System.Drawing.Point(6, 22);
            this.m_labelbackgroupColor.Name = "m_labelbackgroupColor";
            this.m_labelbackgroupColor.Size = new System.Drawing.Size(89, 12);
            this.m_labelbackgroupColor.TabIndex = 16;
            this.m_labelbackgroupColor.Text = "backgroupColor";
            // 
            // m_colorButtonbackgroupColor
            // 
            this.m_colorButtonbackgroupColor.AlphaEnabled = false;
            this.m_colorButtonbackgroupColor.Color = System.Drawing.Color.Empty;
            this.m_colorButtonbackgroupColor.Location = new System.Drawing.Point(90, 17);
            this.m_colorButtonbackgroupColor.Name = "m_colorButtonbackgroupColor";
            this.m_colorButtonbackgroupColor.ShowOtherColor = false;
            this.m_colorButtonbackgroupColor.Size = new System.Drawing.Size(73, 23);
            this.m_colorButtonbackgroupColor.TabIndex = 17;
            this.m_colorButtonbackgroupColor.Text = "uiButton1";
            this.m_colorButtonbackgroupColor.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxNotEditZone
            // 
            this.m_groupBoxNotEditZone.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxNotEditZone.Controls.Add(this.m_labelNotEditBackColor);
            this.m_groupBoxNotEditZone.Controls.Add(this.m_labelNotEditTextColor);
            this.m_groupBoxNotEditZone.Controls.Add(this.m_colorButtonNotEditBackColor);
            this.m_groupBoxNotEditZone.Controls.Add(this.m_colorButtonNotEditTextColor);
            this.m_groupBoxNotEditZone.Location = new System.Drawing.Point(12, 85);
            this.m_groupBoxNotEditZone.Name = "m_groupBoxNotEditZone";
            this.m_groupBoxNotEditZone.Size = new System.Drawing.Size(170, 70);
            this.m_groupBoxNotEditZone.TabIndex = 10;
            this.m_groupBoxNotEditZone.TabStop = false;
            this.m_groupBoxNotEditZone.Text = "NotEditZone";
            // 
            // m_labelNotEditBackColor
            // 
            this.m_labelNotEditBackColor.AutoSize = true;
            this.m_labelNotEditBackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNotEditBackColor.Location = new System.Drawing.Point(6, 46);
            this.m_labelNotEditBackColor.Name = "m_labelNotEditBackColor";
            this.m_labelNotEditBackColor.Size = new System.Drawing.Size(101, 12);
            this.m_labelNotEditBackColor.TabIndex = 13;
            this.m_labelNotEditBackColor.Text = "NotEditBackColor";
            // 
            // m_labelNotEditTextColor
            // 
            this.m_labelNotEditTextColor.AutoSize = true;
            this.m_labelNotEditTextColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNotEditTextColor.Location = new System.Drawing.Point(6, 23);
            this.m_labelNotEditTextColor.Name = "m_labelNotEditTextColor";
            this.m_labelNotEditTextColor.Size = new System.Drawing.Size(101, 12);
            this.m_labelNotEditTextColor.TabIndex = 11;
            this.m_labelNotEditTextColor.Text = "NotEditTextColor";
            // 
            // m_colorButtonNotEditBackColor
            // 
            this.m_colorButtonNotEditBackColor.AlphaEnabled = false;
            this.m_colorButtonNotEditBackColor.Color = System.Drawing.Color.Empty;
            this.m_colorButtonNotEditBackColor.Location = new System.Drawing.Point(90, 41);
            this.m_colorButtonNotEditBackColor.Name = "m_colorButtonNotEditBackColor";
            this.m_colorButtonNotEditBackColor.ShowOtherColor = false;
            this.m_colorButtonNotEditBackColor.Size = new System.Drawing.Size(73, 23);
            this.m_colorButtonNotEditBackColor.TabIndex = 14;
            this.m_colorButtonNotEditBackColor.Text = "uiButton1";
            this.m_colorButtonNotEditBackColor.UseVisualStyleBackColor = true;
            // 
            // m_colorButtonNotEditTextColor
            // 
            this.m_colorButtonNotEditTextColor.AlphaEnabled = false;
            this.m_colorButtonNotEditTextColor.Color = System.Drawing.Color.Empty;
            this.m_colorButtonNotEditTextColor.Location = new System.Drawing.Point(90, 17);
            this.m_colorButtonNotEditTextColor.Name = "m_colorButtonNotEditTextColor";
            this.m_colorButtonNotEditTextColor.ShowOtherColor = false;
            this.m_colorButtonNotEditTextColor.Size = new System.Drawing.Size(73, 23);
            this.m_colorButtonNotEditTextColor.TabIndex = 12;
            this.m_colorButtonNotEditTextColor.Text = "uiButton1";
            this.m_colorButtonNotEditTextColor.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(124, 167);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 18;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(205, 167);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 19;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonReverse
            // 
            this.m_buttonReverse.Location = new System.Drawing.Point(286, 167);
            this.m_buttonReverse.Name = "m_buttonReverse";
            this.m_buttonReverse.Size = new System.Drawing.Size(75, 23);
            this.m_buttonReverse.TabIndex = 20;
            this.m_buttonReverse.Text = "Reverse";
            this.m_buttonReverse.UseVisualStyleBackColor = true;
            this.m_buttonReverse.Click += new System.EventHandler(this.m_buttonReverse_Click);
            // 
            // m_groupBoxselectedcell
            // 
            this.m_groupBoxselectedcell.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxselectedcell.Controls.Add(this.m_trackBarTextBoxOpacity);
            this.m_groupBoxselectedcell.Controls.Add(this.m_labelOpacity);
            this.m_groupBoxselectedcell.Controls.Add(this.m_labelSelectedBackcolor);
            this.m_groupBoxselectedcell.Controls.Add(this.m_colorButtonselectedCellcolor);
            this.m_groupBoxselectedcell.Location = new System.Drawing.Point(188, 8);
            this.m_groupBoxselectedcell.Name = "m_groupBoxselectedcell";
            this.m_groupBoxselectedcell.Size = new System.Drawing.Size(173, 71);
            this.m_groupBoxselectedcell.TabIndex = 5;
            this.m_groupBoxselectedcell.TabStop = false;
            this.m_groupBoxselectedcell.Text = "selectedcell";
            // 
            // m_trackBarTextBoxOpacity
            // 
            this.m_trackBarTextBoxOpacity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_trackBarTextBoxOpacity.Increment = 1;
            this.m_trackBarTextBoxOpacity.Location = new System.Drawing.Point(90, 42);
            this.m_trackBarTextBoxOpacity.MaxValue = 100;
            this.m_trackBarTextBoxOpacity.MinValue = 0;
            this.m_trackBarTextBoxOpacity.Name = "m_trackBarTextBoxOpacity";
            this.m_trackBarTextBoxOpacity.ReadOnly = false;
            this.m_trackBarTextBoxOpacity.Size = new System.Drawing.Size(73, 21);
            this.m_trackBarTextBoxOpacity.TabIndex = 9;
            this.m_trackBarTextBoxOpacity.Value = 0;
            // 
            // m_labelOpacity
            // 
            this.m_labelOpacity.AutoSize = true;
            this.m_labelOpacity.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOpacity.Location = new System.Drawing.Point(6, 46);
            this.m_labelOpacity.Name = "m_labelOpacity";
            this.m_labelOpacity.Size = new System.Drawing.Size(47, 12);
            this.m_labelOpacity.TabIndex = 8;
            this.m_labelOpacity.Text = "Opacity";
            // 
            // m_labelSelectedBackcolor
            // 
            this.m_labelSelectedBackcolor.AutoSize = true;
            this.m_labelSelectedBackcolor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSelectedBackcolor.Location = new System.Drawing.Point(6, 23);
            this.m_labelSelectedBackcolor.Name = "m_labelSelectedBackcolor";
            this.m_labelSelectedBackcolor.Size = new System.Drawing.Size(107, 12);
            this.m_labelSelectedBackcolor.TabIndex = 6;
            this.m_labelSelectedBackcolor.Text = "SelectedBackcolor";
            // 
            // m_colorButtonselectedCellcolor
            // 
            this.m_colorButtonselectedCellcolor.AlphaEnabled = false;
            this.m_colorButtonselectedCellcolor.Color = System.Drawing.Color.Empty;
            this.m_colorButtonselectedCellcolor.Location = new System.Drawing.Point(90, 17);
            this.m_colorButtonselectedCellcolor.Name = "m_colorButtonselectedCellcolor";
            this.m_colorButtonselectedCellcolor.ShowOtherColor = false;
            this.m_colorButtonselectedCellcolor.Size = new System.Drawing.Size(73, 23);
            this.m_colorButtonselectedCellcolor.TabIndex = 7;
            this.m_colorButtonselectedCellcolor.Text = "uiButton1";
            this.m_colorButtonselectedCellcolor.UseVisualStyleBackColor = true;
            // 
            // _FormTabularColor
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(370, 202);
            this.Controls.Add(this.m_groupBoxBackgroupColor);
            this.Controls.Add(this.m_buttonReverse);
            this.Controls.Add(this.m_groupBoxEditZone);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxselectedcell);
            this.Controls.Add(this.m_groupBoxNotEditZone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTabularColor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormTabularColor";
            this.Load += new System.EventHandler(this._FormTabularColor_Load);
            this.m_groupBoxEditZone.ResumeLayout(false);
            this.m_groupBoxEditZone.PerformLayout();
            this.m_groupBoxBackgroupColor.ResumeLayout(false);
            this.m_groupBoxBackgroupColor.PerformLayout();
            this.m_groupBoxNotEditZone.ResumeLayout(false);
            this.m_groupBoxNotEditZone.PerformLayout();
            this.m_groupBoxselectedcell.ResumeLayout(false);
            this.m_groupBoxselectedcell.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.ColorButton m_buttonEditTextColor;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxEditZone;
        private SuperMap.Desktop.UI.UILabel m_labelEditbackColor;
        private SuperMap.Desktop.UI.UILabel m_labelEditTextColor;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonEditBackColor;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBackgroupColor;
        private SuperMap.Desktop.UI.UILabel m_labelbackgroupColor;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonbackgroupColor;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxNotEditZone;
        private SuperMap.Desktop.UI.UILabel m_labelNotEditBackColor;
        private SuperMap.Desktop.UI.UILabel m_labelNotEditTextColor;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonNotEditBackColor;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonNotEditTextColor;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonReverse;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxselectedcell;
        private SuperMap.Desktop.UI.UILabel m_labelOpacity;
        private SuperMap.Desktop.UI.UILabel m_labelSelectedBackcolor;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonselectedCellcolor;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_trackBarTextBoxOpacity;
    }
}
