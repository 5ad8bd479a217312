namespace SuperMap.Desktop
{
    partial class _FormOpenWebMapCacheDatasource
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
            this.m_labelURL = new SuperMap.Desktop.UI.UILabel();
            this.m_labelKey = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxURLAll = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxKey = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_labelURLPart = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxURLPart = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelAlias = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxAlias = new SuperMap.Desktop.UI.UITextBox();
            this.SuspendLayout();
            // 
            // m_labelURL
            // 
            this.m_labelURL.AutoSize = true;
            this.m_labelURL.Location = new System.Drawing.Point(12, 19);
            this.m_labelURL.Name = "m_labelURL";
            this.m_labelURL.Size = new System.Drawing.Size(29, 12);
            this.m_labelURL.TabIndex = 0;
            this.m_labelURL.Text = "URL:";
            // 
            // m_labelKey
            // 
            this.m_labelKey.AutoSize = true;
            this.m_labelKey.Location = new System.Drawing.Point(12, 46);
            this.m_labelKey.Name = "m_labelKey";
            this.m_labelKey.Size = new System.Drawing.Size(29, 12);
            this.m_labelKey.TabIndex = 4;
            this.m_labelKey.Text = "Key:";
            // 
            // m_textBoxURLAll
            // 
            this.m_textBoxURLAll.Location = new System.Drawing.Point(94, 16);
            this.m_textBoxURLAll.Name = "m_textBoxURLAll";
            this.m_textBoxURLAll.Size = new System.Drawing.Size(388, 21);
            this.m_textBoxURLAll.TabIndex = 1;
            // 
            // m_textBoxKey
            // 
            this.m_textBoxKey.Location = new System.Drawing.Point(94, 43);
            this.m_textBoxKey.MaxLength = 256;
            this.m_textBoxKey.Name = "m_textBoxKey";
            this.m_textBoxKey.Size = new System.Drawing.Size(388, 21);
            this.m_textBoxKey.TabIndex = 5;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(407, 102);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 21);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(326, 102);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 21);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "open";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_labelURLPart
            // 
            this.m_labelURLPart.BackColor = System.Drawing.SystemColors.Window;
            this.m_labelURLPart.Location = new System.Drawing.Point(97, 19);
            this.m_labelURLPart.Name = "m_labelURLPart";
            this.m_labelURLPart.Size = new System.Drawing.Size(53, 14);
            this.m_labelURLPart.TabIndex = 2;
            this.m_labelURLPart.Text = "http://";
            this.m_labelURLPart.Click += new System.EventHandler(this.m_labelURLPart_Click);
            // 
            // m_textBoxURLPart
            // 
            this.m_textBoxURLPart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_textBoxURLPart.Location = new System.Drawing.Point(142, 19);
            this.m_textBoxURLPart.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_textBoxURLPart.Name = "m_textBoxURLPart";
            this.m_textBoxURLPart.Size = new System.Drawing.Size(338, 14);
            this.m_textBoxURLPart.TabIndex = 3;
            this.m_textBoxURLPart.TextChanged += new System.EventHandler(this.m_textBoxURLPart_TextChanged);
            // 
            // m_labelAlias
            // 
            this.m_labelAlias.AutoSize = true;
            this.m_labelAlias.Location = new System.Drawing.Point(12, 73);
            this.m_labelAlias.Name = "m_labelAlias";
            this.m_labelAlias.Size = new System.Drawing.Size(41, 12);
            this.m_labelAlias.TabIndex = 6;
            this.m_labelAlias.Text = "Alias:";
            // 
            // m_textBoxAlias
            // 
            this.m_textBoxAlias.Location = new System.Drawing.Point(94, 70);
            this.m_textBoxAlias.Name = "m_textBoxAlias";
            this.m_textBoxAlias.Size = new System.Drawing.Size(388, 21);
            this.m_textBoxAlias.TabIndex = 7;
            // 
            // _FormOpenWebMapCacheDatasource
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(494, 135);
            this.Controls.Add(this.m_textBoxAlias);
            this.Controls.Add(this.m_labelAlias);
            this.Controls.Add(this.m_textBoxURLPart);
            this.Controls.Add(this.m_labelURLPart);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_textBoxKey);
            this.Controls.Add(this.m_textBoxURLAll);
            this.Controls.Add(this.m_labelKey);
            this.Controls.Add(this.m_labelURL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(473, 160);
            this.Name = "_FormOpenWebMapCacheDatasource";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormOpenWebMapCacheDatasource";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UI.UILabel m_labelURL;
        private UI.UILabel m_labelKey;
        private UI.UITextBox m_textBoxURLAll;
        private UI.UITextBox m_textBoxKey;
        private UI.UIButton m_buttonCancel;
        private UI.UIButton m_buttonOK;
        private UI.UILabel m_labelURLPart;
        private UI.UITextBox m_textBoxURLPart;
        private UI.UILabel m_labelAlias;
        private UI.UITextBox m_textBoxAlias;


    }
}
