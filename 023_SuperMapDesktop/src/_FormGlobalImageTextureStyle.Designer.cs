namespace SuperMap.Desktop
{
    partial class _FormGlobalImageTextureStyle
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
            this.m_labelDepth = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxDepth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_groupBoxSideTexture = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxSideTillingV = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxSideTillingU = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelSideTillingV = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSideTillingU = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSideRepeatMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelSideRepeatMode = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxWithButtonSideTextureFile = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_labelSideTextureFile = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxBottomTexture = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxWithButtonBottomTextureFile = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_textBoxBottomTillingV = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxBottomTillingU = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_comboBoxBottomRepeatMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelBottomTillingV = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBottomTillingU = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBottomRepeatMode = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBottomTextureFile = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxIsTransparent = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxSideTexture.SuspendLayout();
            this.m_groupBoxBottomTexture.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelDepth
            // 
            this.m_labelDepth.AutoSize = true;
            this.m_labelDepth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDepth.Location = new System.Drawing.Point(19, 15);
            this.m_labelDepth.Name = "m_labelDepth";
            this.m_labelDepth.Size = new System.Drawing.Size(41, 12);
            this.m_labelDepth.TabIndex = 0;
            this.m_labelDepth.Text = "Depth:";
            // 
            // m_textBoxDepth
            // 
            this.m_textBoxDepth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDepth.DecimalDigits = 22;
            this.m_textBoxDepth.Location = new System.Drawing.Point(103, 12);
            this.m_textBoxDepth.MinValue = 0;
            this.m_textBoxDepth.Name = "m_textBoxDepth";
            this.m_textBoxDepth.Size = new System.Drawing.Size(179, 21);
            this.m_textBoxDepth.TabIndex = 0;
            this.m_textBoxDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxDepth.Value = 0;
            // 
            // m_groupBoxSideTexture
            // 
            this.m_groupBoxSideTexture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSideTexture.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSideTexture.Controls.Add(this.m_textBoxSideTillingV);
            this.m_groupBoxSideTexture.Controls.Add(this.m_textBoxSideTillingU);
            this.m_groupBoxSideTexture.Controls.Add(this.m_labelSideTillingV);
            this.m_groupBoxSideTexture.Controls.Add(this.m_labelSideTillingU);
            this.m_groupBoxSideTexture.Controls.Add(this.m_comboBoxSideRepeatMode);
            this.m_groupBoxSideTexture.Controls.Add(this.m_labelSideRepeatMode);
            this.m_groupBoxSideTexture.Controls.Add(this.m_textBoxWithButtonSideTextureFile);
            this.m_groupBoxSideTexture.Controls.Add(this.m_labelSideTextureFile);
            this.m_groupBoxSideTexture.Location = new System.Drawing.Point(12, 39);
            this.m_groupBoxSideTexture.Name = "m_groupBoxSideTexture";
            this.m_groupBoxSideTexture.Size = new System.Drawing.Size(276, 131);
            this.m_groupBoxSideTexture.TabIndex = 1;
            this.m_groupBoxSideTexture.TabStop = false;
            this.m_groupBoxSideTexture.Text = "SideTexture";
            // 
            // m_textBoxSideTillingV
            // 
            this.m_textBoxSideTillingV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSideTillingV.DecimalDigits = 22;
            this.m_textBoxSideTillingV.Location = new System.Drawing.Point(91, 100);
            this.m_textBoxSideTillingV.MinValue = 0D;
            this.m_textBoxSideTillingV.Name = "m_textBoxSideTillingV";
            this.m_textBoxSideTillingV.Size = new System.Drawing.Size(179, 21);
            this.m_textBoxSideTillingV.TabIndex = 3;
            this.m_textBoxSideTillingV.Text = "1";
            this.m_textBoxSideTillingV.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSideTillingV.Value = 1D;
            // 
            // m_textBoxSideTillingU
            // 
            this.m_textBoxSideTillingU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSideTillingU.DecimalDigits = 22;
            this.m_textBoxSideTillingU.Location = new System.Drawing.Point(91, 72);
            this.m_textBoxSideTillingU.MinValue = 0D;
            this.m_textBoxSideTillingU.Name = "m_textBoxSideTillingU";
            this.m_textBoxSideTillingU.Size = new System.Drawing.Size(179, 21);
            this.m_textBoxSideTillingU.TabIndex = 2;
            this.m_textBoxSideTillingU.Text = "1";
            this.m_textBoxSideTillingU.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSideTillingU.Value = 1D;
            // 
            // m_labelSideTillingV
            // 
            this.m_labelSideTillingV.AutoSize = true;
            this.m_labelSideTillingV.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSideTillingV.Location = new System.Drawing.Point(7, 103);
            this.m_labelSideTillingV.Name = "m_labelSideTillingV";
            this.m_labelSideTillingV.Size = new System.Drawing.Size(59, 12);
            this.m_labelSideTillingV.TabIndex = 5;
            this.m_labelSideTillingV.Text = "TillingV:";
            // 
            // m_labelSideTillingU
            // 
            this.m_labelSideTillingU.AutoSize = true;
            this.m_labelSideTillingU.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSideTillingU.Location = new System.Drawing.Point(7, 75);
            this.m_labelSideTillingU.Name = "m_labelSideTillingU";
            this.m_labelSideTillingU.Size = new System.Drawing.Size(59, 12);
            this.m_labelSideTillingU.TabIndex = 4;
            this.m_labelSideTillingU.Text = "TillingU:";
            // 
            // m_comboBoxSideRepeatMode
            // 
            this.m_comboBoxSideRepeatMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSideRepeatMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSideRepeatMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSideRepeatMode.FormattingEnabled = true;
            this.m_comboBoxSideRepeatMode.Location = new System.Drawing.Point(91, 45);
            this.m_comboBoxSideRepeatMode.Name = "m_comboBoxSideRepeatMode";
            this.m_comboBoxSideRepeatMode.Size = new System.Drawing.Size(179, 20);
            this.m_comboBoxSideRepeatMode.TabIndex = 1;
            // 
            // m_labelSideRepeatMode
            // 
            this.m_labelSideRepeatMode.AutoSize = true;
            this.m_labelSideRepeatMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSideRepeatMode.Location = new System.Drawing.Point(7, 48);
            this.m_labelSideRepeatMode.Name = "m_labelSideRepeatMode";
            this.m_labelSideRepeatMode.Size = new System.Drawing.Size(71, 12);
            this.m_labelSideRepeatMode.TabIndex = 2;
            this.m_labelSideRepeatMode.Text = "RepeatMode:";
            // 
            // m_textBoxWithButtonSideTextureFile
            // 
            this.m_textBoxWithButtonSideTextureFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxWithButtonSideTextureFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonSideTextureFile.Description = "";
            this.m_textBoxWithButtonSideTextureFile.FileDialogType = SuperMap.Desktop.UI.FileDialogType.File;
            this.m_textBoxWithButtonSideTextureFile.Filter = "";
            this.m_textBoxWithButtonSideTextureFile.InitialDirectory = null;
            this.m_textBoxWithButtonSideTextureFile.Location = new System.Drawing.Point(91, 17);
            this.m_textBoxWithButtonSideTextureFile.MultiSelect = false;
            this.m_textBoxWithButtonSideTextureFile.Name = "m_textBoxWithButtonSideTextureFile";
            this.m_textBoxWithButtonSideTextureFile.Size = new System.Drawing.Size(179, 21);
            this.m_textBoxWithButtonSideTextureFile.TabIndex = 0;
            this.m_textBoxWithButtonSideTextureFile.Title = "打开";
            // 
            // m_labelSideTextureFile
            // 
            this.m_labelSideTextureFile.AutoSize = true;
            this.m_labelSideTextureFile.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSideTextureFile.Location = new System.Drawing.Point(8, 21);
            this.m_labelSideTextureFile.Name = "m_labelSideTextureFile";
            this.m_labelSideTextureFile.Size = new System.Drawing.Size(77, 12);
            this.m_labelSideTextureFile.TabIndex = 0;
            this.m_labelSideTextureFile.Text = "TextureFile:";
            // 
            // m_groupBoxBottomTexture
            // 
            this.m_groupBoxBottomTexture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxBottomTexture.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBottomTexture.Controls.Add(this.m_textBoxWithButtonBottomTextureFile);
            this.m_groupBoxBottomTexture.Controls.Add(this.m_textBoxBottomTillingV);
            this.m_groupBoxBottomTexture.Controls.Add(this.m_textBoxBottomTillingU);
            this.m_groupBoxBottomTexture.Controls.Add(this.m_comboBoxBottomRepeatMode);
            this.m_groupBoxBottomTexture.Controls.Add(this.m_labelBottomTillingV);
            this.m_groupBoxBottomTexture.Controls.Add(this.m_labelBottomTillingU);
            this.m_groupBoxBottomTexture.Controls.Add(this.m_labelBottomRepeatMode);
            this.m_groupBoxBottomTexture.Controls.Add(this.m_labelBottomTextureFile);
            this.m_groupBoxBottomTexture.Location = new System.Drawing.Point(12, 176);
            this.m_groupBoxBottomTexture.Name = "m_groupBoxBottomTexture";
            this.m_groupBoxBottomTexture.Size = new System.Drawing.Size(276, 128);
            this.m_groupBoxBottomTexture.TabIndex = 2;
            this.m_groupBoxBottomTexture.TabStop = false;
            this.m_groupBoxBottomTexture.Text = "BottomTexture";
            // 
            // m_textBoxWithButtonBottomTextureFile
            // 
            this.m_textBoxWithButtonBottomTextureFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxWithButtonBottomTextureFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonBottomTextureFile.Description = "";
            this.m_textBoxWithButtonBottomTextureFile.FileDialogType = SuperMap.Desktop.UI.FileDialogType.File;
            this.m_textBoxWithButtonBottomTextureFile.Filter = "";
            this.m_textBoxWithButtonBottomTextureFile.InitialDirectory = null;
            this.m_textBoxWithButtonBottomTextureFile.Location = new System.Drawing.Point(91, 16);
            this.m_textBoxWithButtonBottomTextureFile.MultiSelect = false;
            this.m_textBoxWithButtonBottomTextureFile.Name = "m_textBoxWithButtonBottomTextureFile";
            this.m_textBoxWithButtonBottomTextureFile.Size = new System.Drawing.Size(179, 21);
            this.m_textBoxWithButtonBottomTextureFile.TabIndex = 0;
            this.m_textBoxWithButtonBottomTextureFile.Title = "打开";
            // 
            // m_textBoxBottomTillingV
            // 
            this.m_textBoxBottomTillingV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBottomTillingV.DecimalDigits = 22;
            this.m_textBoxBottomTillingV.Location = new System.Drawing.Point(91, 96);
            this.m_textBoxBottomTillingV.MinValue = 0D;
            this.m_textBoxBottomTillingV.Name = "m_textBoxBottomTillingV";
            this.m_textBoxBottomTillingV.Size = new System.Drawing.Size(179, 21);
            this.m_textBoxBottomTillingV.TabIndex = 3;
            this.m_textBoxBottomTillingV.Text = "1";
            this.m_textBoxBottomTillingV.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBottomTillingV.Value = 1D;
            // 
            // m_textBoxBottomTillingU
            // 
            this.m_textBoxBottomTillingU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBottomTillingU.DecimalDigits = 22;
            this.m_textBoxBottomTillingU.Location = new System.Drawing.Point(91, 69);
            this.m_textBoxBottomTillingU.MinValue = 0D;
            this.m_textBoxBottomTillingU.Name = "m_textBoxBottomTillingU";
            this.m_textBoxBottomTillingU.Size = new System.Drawing.Size(179, 21);
            this.m_textBoxBottomTillingU.TabIndex = 2;
            this.m_textBoxBottomTillingU.Text = "1";
            this.m_textBoxBottomTillingU.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBottomTillingU.Value = 1D;
            // 
            // m_comboBoxBottomRepeatMode
            // 
            this.m_comboBoxBottomRepeatMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxBottomRepeatMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxBottomRepeatMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxBottomRepeatMode.FormattingEnabled = true;
            this.m_comboBoxBottomRepeatMode.Location = new System.Drawing.Point(91, 43);
            this.m_comboBoxBottomRepeatMode.Name = "m_comboBoxBottomRepeatMode";
            this.m_comboBoxBottomRepeatMode.Size = new System.Drawing.Size(179, 20);
            this.m_comboBoxBottomRepeatMode.TabIndex = 1;
            // 
            // m_labelBottomTillingV
            // 
            this.m_labelBottomTillingV.AutoSize = true;
            this.m_labelBottomTillingV.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottomTillingV.Location = new System.Drawing.Point(7, 99);
            this.m_labelBottomTillingV.Name = "m_labelBottomTillingV";
            this.m_labelBottomTillingV.Size = new System.Drawing.Size(59, 12);
            this.m_labelBottomTillingV.TabIndex = 3;
            this.m_labelBottomTillingV.Text = "TillingV:";
            // 
            // m_labelBottomTillingU
            // 
            this.m_labelBottomTillingU.AutoSize = true;
            this.m_labelBottomTillingU.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottomTillingU.Location = new System.Drawing.Point(8, 72);
            this.m_labelBottomTillingU.Name = "m_labelBottomTillingU";
            this.m_labelBottomTillingU.Size = new System.Drawing.Size(59, 12);
            this.m_labelBottomTillingU.TabIndex = 2;
            this.m_labelBottomTillingU.Text = "TillingU:";
            // 
            // m_labelBottomRepeatMode
            // 
            this.m_labelBottomRepeatMode.AutoSize = true;
            this.m_labelBottomRepeatMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottomRepeatMode.Location = new System.Drawing.Point(8, 46);
            this.m_labelBottomRepeatMode.Name = "m_labelBottomRepeatMode";
            this.m_labelBottomRepeatMode.Size = new System.Drawing.Size(71, 12);
            this.m_labelBottomRepeatMode.TabIndex = 1;
            this.m_labelBottomRepeatMode.Text = "RepeatMode:";
            // 
            // m_labelBottomTextureFile
            // 
            this.m_labelBottomTextureFile.AutoSize = true;
            this.m_labelBottomTextureFile.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottomTextureFile.Location = new System.Drawing.Point(8, 20);
            this.m_labelBottomTextureFile.Name = "m_labelBottomTextureFile";
            this.m_labelBottomTextureFile.Size = new System.Drawing.Size(77, 12);
            this.m_labelBottomTextureFile.TabIndex = 0;
            this.m_labelBottomTextureFile.Text = "TextureFile:";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(207, 310);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(126, 310);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxIsTransparent
            // 
            this.m_checkBoxIsTransparent.AutoSize = true;
            this.m_checkBoxIsTransparent.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsTransparent.Location = new System.Drawing.Point(12, 314);
            this.m_checkBoxIsTransparent.Name = "m_checkBoxIsTransparent";
            this.m_checkBoxIsTransparent.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxIsTransparent.TabIndex = 3;
            this.m_checkBoxIsTransparent.Text = "IsTransparent";
            this.m_checkBoxIsTransparent.UseVisualStyleBackColor = true;
            // 
            // _FormGlobalImageTextureStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(300, 342);
            this.Controls.Add(this.m_checkBoxIsTransparent);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxBottomTexture);
            this.Controls.Add(this.m_groupBoxSideTexture);
            this.Controls.Add(this.m_textBoxDepth);
            this.Controls.Add(this.m_labelDepth);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGlobalImageTextureStyle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormGlobalImageTextureStyle";
            this.m_groupBoxSideTexture.ResumeLayout(false);
            this.m_groupBoxSideTexture.PerformLayout();
            this.m_groupBoxBottomTexture.ResumeLayout(false);
            this.m_groupBoxBottomTexture.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelDepth;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxDepth;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSideTexture;
        private SuperMap.Desktop.UI.UILabel m_labelSideTextureFile;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonSideTextureFile;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSideRepeatMode;
        private SuperMap.Desktop.UI.UILabel m_labelSideRepeatMode;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSideTillingV;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSideTillingU;
        private SuperMap.Desktop.UI.UILabel m_labelSideTillingV;
        private SuperMap.Desktop.UI.UILabel m_labelSideTillingU;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBottomTexture;
        private SuperMap.Desktop.UI.UILabel m_labelBottomTillingV;
        private SuperMap.Desktop.UI.UILabel m_labelBottomTillingU;
        private SuperMap.Desktop.UI.UILabel m_labelBottomRepeatMode;
        private SuperMap.Desktop.UI.UILabel m_labelBottomTextureFile;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtonBottomTextureFile;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBottomTillingV;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBottomTillingU;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxBottomRepeatMode;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsTransparent;
    }
}
