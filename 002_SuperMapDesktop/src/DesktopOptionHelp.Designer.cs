namespace SuperMap.Desktop
{
    partial class DesktopOptionHelp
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
            this.m_labelCaptionHelpSetting = new SuperMap.Desktop.UI.UILabel();
            this.m_radioButtonOnlineLocal = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonLocalOnLine = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonLocal = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonOnLine = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_uiLabelSupport = new SuperMap.Desktop.UI.UILabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_buttonWhatNew = new System.Windows.Forms.Button();
            this.m_buttonHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelCaptionHelpSetting
            // 
            this.m_labelCaptionHelpSetting.AutoSize = true;
            this.m_labelCaptionHelpSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCaptionHelpSetting.Location = new System.Drawing.Point(3, 121);
            this.m_labelCaptionHelpSetting.Name = "m_labelCaptionHelpSetting";
            this.m_labelCaptionHelpSetting.Size = new System.Drawing.Size(113, 12);
            this.m_labelCaptionHelpSetting.TabIndex = 5;
            this.m_labelCaptionHelpSetting.Text = "CaptionHelpSetting";
            // 
            // m_radioButtonOnlineLocal
            // 
            this.m_radioButtonOnlineLocal.AutoSize = true;
            this.m_radioButtonOnlineLocal.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonOnlineLocal.Location = new System.Drawing.Point(10, 142);
            this.m_radioButtonOnlineLocal.Name = "m_radioButtonOnlineLocal";
            this.m_radioButtonOnlineLocal.Size = new System.Drawing.Size(89, 16);
            this.m_radioButtonOnlineLocal.TabIndex = 7;
            this.m_radioButtonOnlineLocal.TabStop = true;
            this.m_radioButtonOnlineLocal.Text = "OnlineLocal";
            this.m_radioButtonOnlineLocal.UseVisualStyleBackColor = false;
            // 
            // m_radioButtonLocalOnLine
            // 
            this.m_radioButtonLocalOnLine.AutoSize = true;
            this.m_radioButtonLocalOnLine.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonLocalOnLine.Location = new System.Drawing.Point(10, 163);
            this.m_radioButtonLocalOnLine.Name = "m_radioButtonLocalOnLine";
            this.m_radioButtonLocalOnLine.Size = new System.Drawing.Size(89, 16);
            this.m_radioButtonLocalOnLine.TabIndex = 7;
            this.m_radioButtonLocalOnLine.TabStop = true;
            this.m_radioButtonLocalOnLine.Text = "LocalOnLine";
            this.m_radioButtonLocalOnLine.UseVisualStyleBackColor = false;
            // 
            // m_radioButtonLocal
            // 
            this.m_radioButtonLocal.AutoSize = true;
            this.m_radioButtonLocal.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonLocal.Location = new System.Drawing.Point(10, 183);
            this.m_radioButtonLocal.Name = "m_radioButtonLocal";
            this.m_radioButtonLocal.Size = new System.Drawing.Size(53, 16);
            this.m_radioButtonLocal.TabIndex = 7;
            this.m_radioButtonLocal.TabStop = true;
            this.m_radioButtonLocal.Text = "Local";
            this.m_radioButtonLocal.UseVisualStyleBackColor = false;
            // 
            // m_radioButtonOnLine
            // 
            this.m_radioButtonOnLine.AutoSize = true;
            this.m_radioButtonOnLine.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonOnLine.Location = new System.Drawing.Point(10, 203);
            this.m_radioButtonOnLine.Name = "m_radioButtonOnLine";
            this.m_radioButtonOnLine.Size = new System.Drawing.Size(59, 16);
            this.m_radioButtonOnLine.TabIndex = 7;
            this.m_radioButtonOnLine.TabStop = true;
            this.m_radioButtonOnLine.Text = "OnLine";
            this.m_radioButtonOnLine.UseVisualStyleBackColor = false;
            // 
            // m_uiLabelSupport
            // 
            this.m_uiLabelSupport.AutoSize = true;
            this.m_uiLabelSupport.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelSupport.Location = new System.Drawing.Point(1, 6);
            this.m_uiLabelSupport.Name = "m_uiLabelSupport";
            this.m_uiLabelSupport.Size = new System.Drawing.Size(47, 12);
            this.m_uiLabelSupport.TabIndex = 5;
            this.m_uiLabelSupport.Text = "Support";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pictureBox3.Location = new System.Drawing.Point(-2, 23);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(437, 1);
            this.pictureBox3.TabIndex = 18;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pictureBox1.Location = new System.Drawing.Point(0, 138);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(437, 1);
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // m_buttonWhatNew
            // 
            this.m_buttonWhatNew.BackColor = System.Drawing.Color.Transparent;
            this.m_buttonWhatNew.FlatAppearance.BorderSize = 0;
            this.m_buttonWhatNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_buttonWhatNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_buttonWhatNew.Location = new System.Drawing.Point(10, 71);
            this.m_buttonWhatNew.Name = "m_buttonWhatNew";
            this.m_buttonWhatNew.Size = new System.Drawing.Size(383, 38);
            this.m_buttonWhatNew.TabIndex = 21;
            this.m_buttonWhatNew.Text = "What's New?";
            this.m_buttonWhatNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_buttonWhatNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_buttonWhatNew.UseVisualStyleBackColor = false;
            this.m_buttonWhatNew.Click += new System.EventHandler(this.m_buttonWhatNew_Click);
            // 
            // m_buttonHelp
            // 
            this.m_buttonHelp.BackColor = System.Drawing.Color.Transparent;
            this.m_buttonHelp.FlatAppearance.BorderSize = 0;
            this.m_buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_buttonHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_buttonHelp.Location = new System.Drawing.Point(10, 27);
            this.m_buttonHelp.Name = "m_buttonHelp";
            this.m_buttonHelp.Size = new System.Drawing.Size(383, 38);
            this.m_buttonHelp.TabIndex = 21;
            this.m_buttonHelp.Text = "Help";
            this.m_buttonHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_buttonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_buttonHelp.UseVisualStyleBackColor = false;
            this.m_buttonHelp.Click += new System.EventHandler(this.m_buttonHelp_Click);
            // 
            // DesktopOptionHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_buttonHelp);
            this.Controls.Add(this.m_buttonWhatNew);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.m_radioButtonOnLine);
            this.Controls.Add(this.m_radioButtonLocal);
            this.Controls.Add(this.m_radioButtonLocalOnLine);
            this.Controls.Add(this.m_radioButtonOnlineLocal);
            this.Controls.Add(this.m_uiLabelSupport);
            this.Controls.Add(this.m_labelCaptionHelpSetting);
            this.Name = "DesktopOptionHelp";
            this.Size = new System.Drawing.Size(420, 230);
            this.Load += new System.EventHandler(this.DesktopOptionHelp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SuperMap.Desktop.UI.UILabel m_labelCaptionHelpSetting;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonOnlineLocal;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonLocalOnLine;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonLocal;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonOnLine;
        private SuperMap.Desktop.UI.UILabel m_uiLabelSupport;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button m_buttonWhatNew;
        private System.Windows.Forms.Button m_buttonHelp;
    }
}
