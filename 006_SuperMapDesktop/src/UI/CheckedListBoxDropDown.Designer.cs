using System.ComponentModel;
using System.Windows.Forms;
namespace SuperMap.Desktop.UI
{
    partial class CheckedListBoxDropDown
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
            this.m_uiTextBox = new SuperMap.Desktop.UI.UITextBox();
            this.m_uiButton = new SuperMap.Desktop.UI.ArrowButton();
            this.SuspendLayout();
            // 
            // m_uiTextBox
            // 
            this.m_uiTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiTextBox.Information = "";
            this.m_uiTextBox.Location = new System.Drawing.Point(0, 0);
            this.m_uiTextBox.Name = "m_uiTextBox";
            this.m_uiTextBox.ReadOnly = true;
            this.m_uiTextBox.Size = new System.Drawing.Size(217, 21);
            this.m_uiTextBox.TabIndex = 0;
            // 
            // m_uiButton
            // 
            this.m_uiButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButton.Location = new System.Drawing.Point(216, 0);
            this.m_uiButton.Name = "m_uiButton";
            this.m_uiButton.Size = new System.Drawing.Size(21, 21);
            this.m_uiButton.TabIndex = 1;
            this.m_uiButton.UseVisualStyleBackColor = true;
            this.m_uiButton.Click += new System.EventHandler(this.m_uiButton_Click);
            // 
            // CheckedListBoxDropDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_uiButton);
            this.Controls.Add(this.m_uiTextBox);
            this.Name = "CheckedListBoxDropDown"; 
            this.Size = new System.Drawing.Size(239, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UITextBox m_uiTextBox;
        private ArrowButton m_uiButton;
    }
}
