namespace SuperMap.Desktop
{
    partial class FormPassword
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
            this.m_textBoxConfirm = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxPassword = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelConfirm = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPassword = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_textBoxConfirm
            // 
            this.m_textBoxConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_textBoxConfirm.Location = new System.Drawing.Point(77, 39);
            this.m_textBoxConfirm.Name = "m_textBoxConfirm";
            this.m_textBoxConfirm.Size = new System.Drawing.Size(191, 21);
            this.m_textBoxConfirm.TabIndex = 10;
            this.m_textBoxConfirm.UseSystemPasswordChar = true;
            this.m_textBoxConfirm.TextChanged += new System.EventHandler(this.m_textBoxConfirm_TextChanged);
            // 
            // m_textBoxPassword
            // 
            this.m_textBoxPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_textBoxPassword.Location = new System.Drawing.Point(77, 12);
            this.m_textBoxPassword.Name = "m_textBoxPassword";
            this.m_textBoxPassword.Size = new System.Drawing.Size(191, 21);
            this.m_textBoxPassword.TabIndex = 9;
            this.m_textBoxPassword.UseSystemPasswordChar = true;
            this.m_textBoxPassword.TextChanged += new System.EventHandler(this.m_textBoxPassword_TextChanged);
            // 
            // m_labelConfirm
            // 
            this.m_labelConfirm.AutoSize = true;
            this.m_labelConfirm.Location = new System.Drawing.Point(12, 42);
            this.m_labelConfirm.Name = "m_labelConfirm";
            this.m_labelConfirm.Size = new System.Drawing.Size(53, 12);
            this.m_labelConfirm.TabIndex = 12;
            this.m_labelConfirm.Text = "Confirm:";
            // 
            // m_labelPassword
            // 
            this.m_labelPassword.AutoSize = true;
            this.m_labelPassword.Location = new System.Drawing.Point(12, 15);
            this.m_labelPassword.Name = "m_labelPassword";
            this.m_labelPassword.Size = new System.Drawing.Size(59, 12);
            this.m_labelPassword.TabIndex = 11;
            this.m_labelPassword.Text = "Password:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(112, 66);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 13;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(193, 66);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 14;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // FormPassword
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(280, 99);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_textBoxConfirm);
            this.Controls.Add(this.m_textBoxPassword);
            this.Controls.Add(this.m_labelConfirm);
            this.Controls.Add(this.m_labelPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FromPassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FromPassword";
            this.Load += new System.EventHandler(this.FromPassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UITextBox m_textBoxConfirm;
        private SuperMap.Desktop.UI.UITextBox m_textBoxPassword;
        private SuperMap.Desktop.UI.UILabel m_labelConfirm;
        private SuperMap.Desktop.UI.UILabel m_labelPassword;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
    }
}
