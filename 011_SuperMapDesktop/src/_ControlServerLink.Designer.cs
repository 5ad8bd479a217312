namespace SuperMap.Desktop
{
    internal partial class _ControlServerLink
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelServerType = new SuperMap.Desktop.UI.UILabel();
            this.m_linkLabelServer = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // m_labelServerType
            // 
            this.m_labelServerType.AutoSize = true;
            this.m_labelServerType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelServerType.Location = new System.Drawing.Point(3, 9);
            this.m_labelServerType.Name = "m_labelServerType";
            this.m_labelServerType.Size = new System.Drawing.Size(71, 12);
            this.m_labelServerType.TabIndex = 0;
            this.m_labelServerType.Text = "ServerType:";
            // 
            // m_linkLabelServer
            // 
            this.m_linkLabelServer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_linkLabelServer.AutoEllipsis = true;
            this.m_linkLabelServer.Location = new System.Drawing.Point(146, 0);
            this.m_linkLabelServer.Name = "m_linkLabelServer";
            this.m_linkLabelServer.Size = new System.Drawing.Size(439, 31);
            this.m_linkLabelServer.TabIndex = 1;
            this.m_linkLabelServer.TabStop = true;
            this.m_linkLabelServer.Text = "null";
            this.m_linkLabelServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_linkLabelServer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_linkLabelServer_LinkClicked);
            // 
            // _ControlServerLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_linkLabelServer);
            this.Controls.Add(this.m_labelServerType);
            this.Name = "_ControlServerLink";
            this.Size = new System.Drawing.Size(588, 31);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelServerType;
        private System.Windows.Forms.LinkLabel m_linkLabelServer;
    }
}
