using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class _FormOpenIServerTerrainLayer3D
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UITextBox m_textBoxLayer3DName;
        private UITextBox m_textBoxIServerURL;
        private UILabel m_labelLayer3DName;
        private UILabel m_labelURL;
        private UIButton m_buttonCancel;
        private UIButton m_buttonOk;
        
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
            this.m_textBoxLayer3DName = new UITextBox();
            this.m_textBoxIServerURL = new UITextBox();
            this.m_labelLayer3DName = new UILabel();
            this.m_labelURL = new UILabel();
            this.m_buttonCancel = new UIButton();
            this.m_buttonOk = new UIButton();
            this.SuspendLayout();
            // 
            // m_textBoxLayer3DName
            // 
            this.m_textBoxLayer3DName.Location = new System.Drawing.Point(124, 35);
            this.m_textBoxLayer3DName.Name = "m_textBoxLayer3DName";
            this.m_textBoxLayer3DName.Size = new System.Drawing.Size(200, 21);
            this.m_textBoxLayer3DName.TabIndex = 11;
            // 
            // m_textBoxIServerURL
            // 
            this.m_textBoxIServerURL.Location = new System.Drawing.Point(124, 8);
            this.m_textBoxIServerURL.Name = "m_textBoxIServerURL";
            this.m_textBoxIServerURL.Size = new System.Drawing.Size(200, 21);
            this.m_textBoxIServerURL.TabIndex = 10;
            // 
            // m_labelLayer3DName
            // 
            this.m_labelLayer3DName.AutoSize = true;
            this.m_labelLayer3DName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLayer3DName.Location = new System.Drawing.Point(4, 41);
            this.m_labelLayer3DName.Name = "m_labelLayer3DName";
            this.m_labelLayer3DName.Size = new System.Drawing.Size(41, 12);
            this.m_labelLayer3DName.TabIndex = 9;
            this.m_labelLayer3DName.Text = "label2";
            // 
            // m_labelURL
            // 
            this.m_labelURL.AutoSize = true;
            this.m_labelURL.BackColor = System.Drawing.Color.Transparent;
            this.m_labelURL.Location = new System.Drawing.Point(4, 14);
            this.m_labelURL.Name = "m_labelURL";
            this.m_labelURL.Size = new System.Drawing.Size(41, 12);
            this.m_labelURL.TabIndex = 8;
            this.m_labelURL.Text = "label1";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(249, 62);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "button2";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(168, 62);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 6;
            this.m_buttonOk.Text = "button1";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            // 
            // _FormOpenIServerTerrainLayer3D
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(329, 92);
            this.Controls.Add(this.m_textBoxLayer3DName);
            this.Controls.Add(this.m_textBoxIServerURL);
            this.Controls.Add(this.m_labelLayer3DName);
            this.Controls.Add(this.m_labelURL);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormOpenIServerTerrainLayer3D";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormOpenIServerLayer3D";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
