using System.Drawing;
using System.Windows.Forms;

using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    partial class _ControlLayer3DPropertyContainer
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
            this.m_checkBoxAutoRefresh = new SuperMap.Desktop.UI.UICheckBox();
            this.m_panelContainer = new SuperMap.Desktop.UI.UIPanel();
            this.m_ButtonApply = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_checkBoxAutoRefresh
            // 
            this.m_checkBoxAutoRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxAutoRefresh.AutoSize = true;
            this.m_checkBoxAutoRefresh.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoRefresh.Checked = true;
            this.m_checkBoxAutoRefresh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAutoRefresh.Location = new System.Drawing.Point(6, 541);
            this.m_checkBoxAutoRefresh.Name = "m_checkBoxAutoRefresh";
            this.m_checkBoxAutoRefresh.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxAutoRefresh.TabIndex = 49;
            this.m_checkBoxAutoRefresh.Text = "AutoRefresh";
            this.m_checkBoxAutoRefresh.UseVisualStyleBackColor = false;
            // 
            // m_panelContainer
            // 
            this.m_panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelContainer.AutoScroll = true;
            this.m_panelContainer.BackColor = System.Drawing.Color.Transparent;
            this.m_panelContainer.Location = new System.Drawing.Point(0, 1);
            this.m_panelContainer.Name = "m_panelContainer";
            this.m_panelContainer.Size = new System.Drawing.Size(300, 529);
            this.m_panelContainer.TabIndex = 1;
            // 
            // m_ButtonApply
            // 
            this.m_ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonApply.Enabled = false;
            this.m_ButtonApply.Location = new System.Drawing.Point(219, 536);
            this.m_ButtonApply.Name = "m_ButtonApply";
            this.m_ButtonApply.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonApply.TabIndex = 50;
            this.m_ButtonApply.Text = "Applay";
            this.m_ButtonApply.UseVisualStyleBackColor = true;
            // 
            // _ControlLayer3DPropertyContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_checkBoxAutoRefresh);
            this.Controls.Add(this.m_panelContainer);
            this.Controls.Add(this.m_ButtonApply);
            this.Name = "_ControlLayer3DPropertyContainer";
            this.Size = new System.Drawing.Size(300, 565);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoRefresh;
        private SuperMap.Desktop.UI.UIPanel m_panelContainer;
        private SuperMap.Desktop.UI.UIButton m_ButtonApply;

    }
}
