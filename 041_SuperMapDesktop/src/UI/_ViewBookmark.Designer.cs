namespace SuperMap.Desktop.UI
{
    partial class _ViewBookmark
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
            this.m_labelCorner = new SuperMap.Desktop.UI.UILabel();
            this.m_vScrollBarViewBookmark = new System.Windows.Forms.VScrollBar();
            this.m_buttonDefault = new System.Windows.Forms.Button();
            this.m_panelDefault = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_labelCorner
            // 
            this.m_labelCorner.AutoSize = true;
            this.m_labelCorner.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCorner.Location = new System.Drawing.Point(75, 189);
            this.m_labelCorner.Margin = new System.Windows.Forms.Padding(0);
            this.m_labelCorner.Name = "m_labelCorner";
            this.m_labelCorner.Size = new System.Drawing.Size(65, 12);
            this.m_labelCorner.TabIndex = 0;
            this.m_labelCorner.Text = "移动到角落";
            // 
            // m_vScrollBarViewBookmark
            // 
            this.m_vScrollBarViewBookmark.Location = new System.Drawing.Point(138, 81);
            this.m_vScrollBarViewBookmark.Name = "m_vScrollBarViewBookmark";
            this.m_vScrollBarViewBookmark.Size = new System.Drawing.Size(17, 79);
            this.m_vScrollBarViewBookmark.TabIndex = 1;
            this.m_vScrollBarViewBookmark.Visible = false;
            this.m_vScrollBarViewBookmark.ValueChanged += new System.EventHandler(this.m_vScrollBarViewBookmark_ValueChanged);
            // 
            // m_buttonDefault
            // 
            this.m_buttonDefault.Location = new System.Drawing.Point(17, 52);
            this.m_buttonDefault.Name = "m_buttonDefault";
            this.m_buttonDefault.Size = new System.Drawing.Size(75, 23);
            this.m_buttonDefault.TabIndex = 2;
            this.m_buttonDefault.Text = "button1";
            this.m_buttonDefault.UseVisualStyleBackColor = true;
            // 
            // m_panelDefault
            // 
            this.m_panelDefault.Location = new System.Drawing.Point(17, 81);
            this.m_panelDefault.Name = "m_panelDefault";
            this.m_panelDefault.Size = new System.Drawing.Size(70, 70);
            this.m_panelDefault.TabIndex = 3;
            // 
            // _ViewBookmark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.m_panelDefault);
            this.Controls.Add(this.m_buttonDefault);
            this.Controls.Add(this.m_vScrollBarViewBookmark);
            this.Controls.Add(this.m_labelCorner);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_ViewBookmark";
            this.Size = new System.Drawing.Size(190, 249);
            this.Load += new System.EventHandler(this._ViewBookmark_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this._ViewBookmark_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this._ViewBookmark_MouseClick);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UILabel m_labelCorner;
        private System.Windows.Forms.VScrollBar m_vScrollBarViewBookmark;
        private System.Windows.Forms.Button m_buttonDefault;
        private System.Windows.Forms.Panel m_panelDefault;
    }
}
