using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    partial class GeometryPropertyTreeMapLayoutControl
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
            this.m_treeViewManager = new SuperMap.Desktop.UI.PropertyTree();
            this.SuspendLayout();
            // 
            // m_treeViewManager
            // 
            this.m_treeViewManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeViewManager.Location = new System.Drawing.Point(0, 0);
            this.m_treeViewManager.Name = "m_treeViewManager";
            this.m_treeViewManager.Size = new System.Drawing.Size(150, 150);
            this.m_treeViewManager.TabIndex = 0;
            this.m_treeViewManager.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_treeViewManager_BeforeSelect);
            // 
            // _GeometryPropertyManagerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_treeViewManager);
            this.Name = "_GeometryPropertyManagerControl";
            this.ResumeLayout(false);

        }

        #endregion

        private PropertyTree m_treeViewManager;
    }
}
