namespace SuperMap.Desktop.UI
{
    partial class _WorkspaceInfoFileSave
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
            this.m_labelFileName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxFile = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxPassword = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelPassword = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonBrowse = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxPasswordConfirm = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelPasswordConfrim = new SuperMap.Desktop.UI.UILabel();
            this.m_labelVersion = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxVersion = new SuperMap.Desktop.UI.UIComboBox();
            this.SuspendLayout();
            // 
            // m_labelFileName
            // 
            this.m_labelFileName.AutoSize = true;
            this.m_labelFileName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFileName.Location = new System.Drawing.Point(3, 7);
            this.m_labelFileName.Name = "m_labelFileName";
            this.m_labelFileName.Size = new System.Drawing.Size(113, 12);
            this.m_labelFileName.TabIndex = 0;
            this.m_labelFileName.Text = "workspaceFileName:";
            this.m_labelFileName.Click += new System.EventHandler(this.m_labelFileName_Click);
            // 
            // m_textBoxFile
            // 
            this.m_textBoxFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxFile.Location = new System.Drawing.Point(126, 5);
            this.m_textBoxFile.Name = "m_textBoxFile";
            this.m_textBoxFile.Size = new System.Drawing.Size(119, 21);
            this.m_textBoxFile.TabIndex = 1;
            this.m_textBoxFile.TextChanged += new System.EventHandler(this.m_textBoxFile_TextChanged);
            // 
            // m_textBoxPassword
            // 
            this.m_textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPassword.Location = new System.Drawing.Point(126, 29);
            this.m_textBoxPassword.Name = "m_textBoxPassword";
            this.m_textBoxPassword.Size = new System.Drawing.Size(161, 21);
            this.m_textBoxPassword.TabIndex = 4;
            this.m_textBoxPassword.UseSystemPasswordChar = true;
            this.m_textBoxPassword.TextChanged += new System.EventHandler(this.m_textBoxPassword_TextChanged);
            // 
            // m_labelPassword
            // 
            this.m_labelPassword.AutoSize = true;
            this.m_labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPassword.Location = new System.Drawing.Point(3, 31);
            this.m_labelPassword.Name = "m_labelPassword";
            this.m_labelPassword.Size = new System.Drawing.Size(59, 12);
            this.m_labelPassword.TabIndex = 3;
            this.m_labelPassword.Text = "password:";
            this.m_labelPassword.Click += new System.EventHandler(this.m_labelPassword_Click);
            // 
            // m_buttonBrowse
            // 
            this.m_buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonBrowse.Location = new System.Drawing.Point(251, 5);
            this.m_buttonBrowse.Name = "m_buttonBrowse";
            this.m_buttonBrowse.Size = new System.Drawing.Size(36, 21);
            this.m_buttonBrowse.TabIndex = 2;
            this.m_buttonBrowse.Text = "...";
            this.m_buttonBrowse.UseVisualStyleBackColor = true;
            this.m_buttonBrowse.Click += new System.EventHandler(this.m_buttonBrowse_Click);
            // 
            // m_textBoxPasswordConfirm
            // 
            this.m_textBoxPasswordConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPasswordConfirm.Location = new System.Drawing.Point(126, 53);
            this.m_textBoxPasswordConfirm.Name = "m_textBoxPasswordConfirm";
            this.m_textBoxPasswordConfirm.Size = new System.Drawing.Size(161, 21);
            this.m_textBoxPasswordConfirm.TabIndex = 6;
            this.m_textBoxPasswordConfirm.UseSystemPasswordChar = true;
            // 
            // m_labelPasswordConfrim
            // 
            this.m_labelPasswordConfrim.AutoSize = true;
            this.m_labelPasswordConfrim.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPasswordConfrim.Location = new System.Drawing.Point(3, 55);
            this.m_labelPasswordConfrim.Name = "m_labelPasswordConfrim";
            this.m_labelPasswordConfrim.Size = new System.Drawing.Size(101, 12);
            this.m_labelPasswordConfrim.TabIndex = 5;
            this.m_labelPasswordConfrim.Text = "PasswordConfrim:";
            // 
            // m_labelVersion
            // 
            this.m_labelVersion.AutoSize = true;
            this.m_labelVersion.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVersion.Location = new System.Drawing.Point(3, 79);
            this.m_labelVersion.Name = "m_labelVersion";
            this.m_labelVersion.Size = new System.Drawing.Size(107, 12);
            this.m_labelVersion.TabIndex = 7;
            this.m_labelVersion.Text = "workspaceVersion:";
            // 
            // m_comboBoxVersion
            // 
            this.m_comboBoxVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxVersion.AutoDropDownHeight = true;
            this.m_comboBoxVersion.AutoDropDownWidth = true;
            this.m_comboBoxVersion.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxVersion.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxVersion.FormattingEnabled = true;
            this.m_comboBoxVersion.Information = "";
            this.m_comboBoxVersion.Location = new System.Drawing.Point(126, 77);
            this.m_comboBoxVersion.Name = "m_comboBoxVersion";
            this.m_comboBoxVersion.Size = new System.Drawing.Size(161, 22);
            this.m_comboBoxVersion.TabIndex = 8;
            this.m_comboBoxVersion.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxVersion_SelectedIndexChanged);
            // 
            // _WorkspaceInfoFileSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_comboBoxVersion);
            this.Controls.Add(this.m_labelVersion);
            this.Controls.Add(this.m_labelPasswordConfrim);
            this.Controls.Add(this.m_labelPassword);
            this.Controls.Add(this.m_buttonBrowse);
            this.Controls.Add(this.m_textBoxPasswordConfirm);
            this.Controls.Add(this.m_textBoxPassword);
            this.Controls.Add(this.m_textBoxFile);
            this.Controls.Add(this.m_labelFileName);
            this.Name = "_WorkspaceInfoFileSave";
            this.Size = new System.Drawing.Size(290, 102);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private UILabel m_labelFileName;
        private UITextBox m_textBoxFile;
        private UITextBox m_textBoxPassword;
        private UILabel m_labelPassword;
        private UIButton m_buttonBrowse;
        private UITextBox m_textBoxPasswordConfirm;
        private UILabel m_labelPasswordConfrim;
        private UILabel m_labelVersion;
        private UIComboBox m_comboBoxVersion;


    }
}
