using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
    partial class _FormPaperSetting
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tabControl = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPagePaper = new SuperMap.Desktop.UI.UITabPage();
            this.m_tabPagePaperMargin = new SuperMap.Desktop.UI.UITabPage();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabControl
            // 
            this.m_tabControl.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.m_tabControl.Controls.Add(this.m_tabPagePaper);
            this.m_tabControl.Controls.Add(this.m_tabPagePaperMargin);
            this.m_tabControl.Location = new System.Drawing.Point(5, 3);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new System.Drawing.Size(364, 391);
            this.m_tabControl.TabIndex = 0;
            // 
            // m_tabPagePaper
            // 
            this.m_tabPagePaper.Location = new System.Drawing.Point(4, 22);
            this.m_tabPagePaper.Name = "m_tabPagePaper";
            this.m_tabPagePaper.Padding = new global::System.Windows.Forms.Padding(3);
            this.m_tabPagePaper.Size = new System.Drawing.Size(356, 365);
            this.m_tabPagePaper.TabIndex = 1;
            this.m_tabPagePaper.Text = "Paper";
            this.m_tabPagePaper.UseVisualStyleBackColor = true;
            // 
            // m_tabPagePaperMargin
            // 
            this.m_tabPagePaperMargin.Location = new System.Drawing.Point(4, 22);
            this.m_tabPagePaperMargin.Name = "m_tabPagePaperMargin";
            this.m_tabPagePaperMargin.Padding = new global::System.Windows.Forms.Padding(3);
            this.m_tabPagePaperMargin.Size = new System.Drawing.Size(356, 365);
            this.m_tabPagePaperMargin.TabIndex = 2;
            this.m_tabPagePaperMargin.Text = "PaperMargin";
            this.m_tabPagePaperMargin.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(193, 402);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(82, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "ok";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(281, 402);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(82, 23);
            this.m_buttonCancel.TabIndex = 1;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // _FormPaperSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(373, 431);
            this.Controls.Add(this.m_tabControl);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormPaperSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PaperSetting";
            this.m_tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private SuperMap.Desktop.UI.UITabControl m_tabControl;
        private SuperMap.Desktop.UI.UITabPage m_tabPagePaper;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UITabPage m_tabPagePaperMargin;
    }
}
