using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI.Controls;
namespace SuperMap.Desktop
{
    partial class _DatasourceNewUDB
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SuperMap.Desktop.UI.UITextBox m_textBoxAlias;
        private SuperMap.Desktop.UI.UILabel m_labelAlias;
        private SuperMap.Desktop.UI.UILabel m_labelPasswordConfirm;
        private SuperMap.Desktop.UI.UILabel m_labelPassword;
        private SuperMap.Desktop.UI.UIButton m_buttonBrowse;
        private SuperMap.Desktop.UI.UITextBox m_textBoxPasswordConfirm;
        private SuperMap.Desktop.UI.UITextBox m_textBoxPassword;
        private SuperMap.Desktop.UI.UITextBox m_textBoxFile;
        private SuperMap.Desktop.UI.UILabel m_labelFileName;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_textBoxAlias = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelAlias = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPasswordConfirm = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPassword = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonBrowse = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxPasswordConfirm = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxPassword = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxFile = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelFileName = new SuperMap.Desktop.UI.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_textBoxAlias
            // 
            this.m_textBoxAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxAlias.Location = new System.Drawing.Point(120, 79);
            this.m_textBoxAlias.Name = "m_textBoxAlias";
            this.m_textBoxAlias.Size = new System.Drawing.Size(264, 21);
            this.m_textBoxAlias.TabIndex = 9;
            // 
            // m_labelAlias
            // 
            this.m_labelAlias.AutoSize = true;
            this.m_labelAlias.Location = new System.Drawing.Point(4, 82);
            this.m_labelAlias.Name = "m_labelAlias";
            this.m_labelAlias.Size = new System.Drawing.Size(95, 12);
            this.m_labelAlias.TabIndex = 8;
            this.m_labelAlias.Text = "datasourceAlia:";
            // 
            // m_labelPasswordConfirm
            // 
            this.m_labelPasswordConfirm.AutoSize = true;
            this.m_labelPasswordConfirm.Location = new System.Drawing.Point(4, 57);
            this.m_labelPasswordConfirm.Name = "m_labelPasswordConfirm";
            this.m_labelPasswordConfirm.Size = new System.Drawing.Size(101, 12);
            this.m_labelPasswordConfirm.TabIndex = 6;
            this.m_labelPasswordConfirm.Text = "PasswordConfirm:";
            // 
            // m_labelPassword
            // 
            this.m_labelPassword.AutoSize = true;
            this.m_labelPassword.Location = new System.Drawing.Point(4, 34);
            this.m_labelPassword.Name = "m_labelPassword";
            this.m_labelPassword.Size = new System.Drawing.Size(59, 12);
            this.m_labelPassword.TabIndex = 4;
            this.m_labelPassword.Text = "password:";
            // 
            // m_buttonBrowse
            // 
            this.m_buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonBrowse.Location = new System.Drawing.Point(385, 6);
            this.m_buttonBrowse.Name = "m_buttonBrowse";
            this.m_buttonBrowse.Size = new System.Drawing.Size(33, 21);
            this.m_buttonBrowse.TabIndex = 3;
            this.m_buttonBrowse.Text = "...";
            this.m_buttonBrowse.UseVisualStyleBackColor = true;
            this.m_buttonBrowse.Click += new System.EventHandler(this.m_buttonBrowse_Click);
            // 
            // m_textBoxPasswordConfirm
            // 
            this.m_textBoxPasswordConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxPasswordConfirm.Location = new System.Drawing.Point(120, 55);
            this.m_textBoxPasswordConfirm.Name = "m_textBoxPasswordConfirm";
            this.m_textBoxPasswordConfirm.Size = new System.Drawing.Size(264, 21);
            this.m_textBoxPasswordConfirm.TabIndex = 7;
            this.m_textBoxPasswordConfirm.UseSystemPasswordChar = true;
            // 
            // m_textBoxPassword
            // 
            this.m_textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxPassword.Location = new System.Drawing.Point(120, 31);
            this.m_textBoxPassword.Name = "m_textBoxPassword";
            this.m_textBoxPassword.Size = new System.Drawing.Size(264, 21);
            this.m_textBoxPassword.TabIndex = 5;
            this.m_textBoxPassword.UseSystemPasswordChar = true;
            // 
            // m_textBoxFile
            // 
            this.m_textBoxFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxFile.Location = new System.Drawing.Point(120, 7);
            this.m_textBoxFile.Name = "m_textBoxFile";
            this.m_textBoxFile.Size = new System.Drawing.Size(264, 21);
            this.m_textBoxFile.TabIndex = 2;
            this.m_textBoxFile.TextChanged += new System.EventHandler(this.m_textBoxFile_TextChanged);
            // 
            // m_labelFileName
            // 
            this.m_labelFileName.AutoSize = true;
            this.m_labelFileName.Location = new System.Drawing.Point(4, 10);
            this.m_labelFileName.Name = "m_labelFileName";
            this.m_labelFileName.Size = new System.Drawing.Size(47, 12);
            this.m_labelFileName.TabIndex = 1;
            this.m_labelFileName.Text = "server:";
            // 
            // _DatasourceNewUDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_textBoxAlias);
            this.Controls.Add(this.m_labelAlias);
            this.Controls.Add(this.m_labelPasswordConfirm);
            this.Controls.Add(this.m_labelPassword);
            this.Controls.Add(this.m_buttonBrowse);
            this.Controls.Add(this.m_textBoxPasswordConfirm);
            this.Controls.Add(this.m_textBoxPassword);
            this.Controls.Add(this.m_textBoxFile);
            this.Controls.Add(this.m_labelFileName);
            this.DatasourceConnectionInfo = new SuperMap.Data.DatasourceConnectionInfo[0];
            this.Name = "_DatasourceNewUDB";
            this.Size = new System.Drawing.Size(417, 106);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
