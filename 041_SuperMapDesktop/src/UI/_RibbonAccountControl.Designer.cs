namespace SuperMap.Desktop.UI
{
    partial class _RibbonAccountControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.m_pictureBoxPhtoto = new System.Windows.Forms.PictureBox();
            this.m_labelUserName = new System.Windows.Forms.Label();
            this.m_labelState = new System.Windows.Forms.Label();
            this.m_buttonLogin = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxPhtoto)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pictureBoxPhtoto
            // 
            this.m_pictureBoxPhtoto.Location = new System.Drawing.Point(3, 3);
            this.m_pictureBoxPhtoto.Name = "m_pictureBoxPhtoto";
            this.m_pictureBoxPhtoto.Size = new System.Drawing.Size(100, 98);
            this.m_pictureBoxPhtoto.TabIndex = 12;
            this.m_pictureBoxPhtoto.TabStop = false;
            // 
            // m_labelUserName
            // 
            this.m_labelUserName.AutoSize = true;
            this.m_labelUserName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labelUserName.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_labelUserName.Location = new System.Drawing.Point(109, 3);
            this.m_labelUserName.Name = "m_labelUserName";
            this.m_labelUserName.Size = new System.Drawing.Size(29, 12);
            this.m_labelUserName.TabIndex = 11;
            this.m_labelUserName.Text = "User";
            // 
            // m_labelState
            // 
            this.m_labelState.AutoSize = true;
            this.m_labelState.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labelState.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_labelState.Location = new System.Drawing.Point(109, 40);
            this.m_labelState.Name = "m_labelState";
            this.m_labelState.Size = new System.Drawing.Size(47, 12);
            this.m_labelState.TabIndex = 8;
            this.m_labelState.Text = "IsLogin";
            // 
            // m_buttonLogin
            // 
            this.m_buttonLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_buttonLogin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_buttonLogin.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_buttonLogin.Location = new System.Drawing.Point(109, 78);
            this.m_buttonLogin.Name = "m_buttonLogin";
            this.m_buttonLogin.Size = new System.Drawing.Size(75, 23);
            this.m_buttonLogin.TabIndex = 10;
            this.m_buttonLogin.Text = "Logff";
            this.m_buttonLogin.UseVisualStyleBackColor = true;
            this.m_buttonLogin.Click += new System.EventHandler(this.m_buttonLogin_Click);
            // 
            // _RibbonAccountControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_pictureBoxPhtoto);
            this.Controls.Add(this.m_labelUserName);
            this.Controls.Add(this.m_labelState);
            this.Controls.Add(this.m_buttonLogin);
            this.Name = "_RibbonAccountControl";
            this.Size = new System.Drawing.Size(223, 129);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxPhtoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox m_pictureBoxPhtoto;
        private System.Windows.Forms.Label m_labelUserName;
        private System.Windows.Forms.Label m_labelState;
        private System.Windows.Forms.Button m_buttonLogin;
    }
}
