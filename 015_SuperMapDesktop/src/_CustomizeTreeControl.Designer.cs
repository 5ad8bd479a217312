namespace SuperMap.Desktop
{
    partial class _CustomizeTreeControl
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

            if (disposing)
            {
                if (m_treeView != null)
                {
                    m_treeView.Dispose();
                    m_treeView = null;
                }
                if (m_imageList != null && m_imageList.Images != null)
                {
                    foreach (string key in m_imageList.Images.Keys)
                    {
                        if (m_imageList.Images[key] != null)
                        {
                            m_imageList.Images[key].Dispose();
                            m_imageList.Images.RemoveByKey(key);
                        }
                    }
                    m_imageList.Dispose();
                    m_imageList = null;
                }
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
            this.m_treeView = new UI.UITreeView();
            this.SuspendLayout();
            // 
            // m_treeView
            // 
            this.m_treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeView.Location = new System.Drawing.Point(0, 0);
            this.m_treeView.Name = "m_treeView";
            this.m_treeView.Size = new System.Drawing.Size(171, 241);
            this.m_treeView.TabIndex = 1;
            this.m_treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeView_AfterSelect);
            // 
            // _UIPluginsTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_treeView);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "_UIPluginsTreeControl";
            this.Size = new System.Drawing.Size(171, 241);
            this.ResumeLayout(false);

        }

        #endregion

        private UI.UITreeView m_treeView;
    }
}
