/*
 * Asks for confirmation when a workspace is closed, and also lets the user turn this prompt off.
 * The checkbox starts as the inverse of GlobalParameters.ShowWorkspaceClosingMemory. Only the Yes
 * button writes the inverse back, so a checkbox change followed by No, or by Esc through
 * CancelButton, is discarded. The Yes and No buttons carry DialogResult values, and Enter and Esc
 * map to them through AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _FormShowWorkspaceCloseMemoryTip : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        public _FormShowWorkspaceCloseMemoryTip(string message)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            this.InitializeComponent();

            // The designer's placeholder texts ("OK", "NO", the control names) are replaced with
            // resource strings after InitializeComponent has created the controls.
            this.m_checkBoxNoTip.Text = SuperMap.Desktop.Properties.Resources.String_checkMessage;
            this.m_buttonNO.Text = SuperMap.Desktop.Properties.Resources.String_buttonNO;
            this.m_buttonYes.Text = SuperMap.Desktop.Properties.Resources.String_buttonOK;
            this.Text = SuperMap.Desktop.Properties.Resources.String_Title_CloseWorkspace;
            // When the checkbox is checked it means the prompt is not shown, so it holds the
            // inverse of the global setting.
            this.m_checkBoxNoTip.Checked = !GlobalParameters.ShowWorkspaceClosingMemory;
            this.m_labelOutputMessage.Text = message;
            this.m_buttonYes.Focus();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private System.Windows.Forms.Button m_buttonYes;
        private System.Windows.Forms.Button m_buttonNO;
        private System.Windows.Forms.CheckBox m_checkBoxNoTip;
        private System.Windows.Forms.Label m_labelOutputMessage;
        private System.Windows.Forms.Panel panel1;
        private void InitializeComponent()
        {
            this.m_buttonYes = new System.Windows.Forms.Button();
            this.m_buttonNO = new System.Windows.Forms.Button();
            this.m_checkBoxNoTip = new System.Windows.Forms.CheckBox();
            this.m_labelOutputMessage = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonYes
            // 
            this.m_buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.m_buttonYes.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_buttonYes.Location = new System.Drawing.Point(270, 102);
            this.m_buttonYes.Name = "m_buttonYes";
            this.m_buttonYes.Size = new System.Drawing.Size(83, 29);
            this.m_buttonYes.TabIndex = 3;
            this.m_buttonYes.Text = "OK";
            this.m_buttonYes.UseVisualStyleBackColor = true;
            this.m_buttonYes.Click += new System.EventHandler(this.m_buttonYes_Click);
            // 
            // m_buttonNO
            // 
            this.m_buttonNO.DialogResult = System.Windows.Forms.DialogResult.No;
            this.m_buttonNO.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_buttonNO.Location = new System.Drawing.Point(359, 102);
            this.m_buttonNO.Name = "m_buttonNO";
            this.m_buttonNO.Size = new System.Drawing.Size(83, 29);
            this.m_buttonNO.TabIndex = 4;
            this.m_buttonNO.Text = "NO";
            this.m_buttonNO.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxNoTip
            // 
            this.m_checkBoxNoTip.AutoSize = true;
            this.m_checkBoxNoTip.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxNoTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_checkBoxNoTip.Location = new System.Drawing.Point(12, 102);
            this.m_checkBoxNoTip.Name = "m_checkBoxNoTip";
            this.m_checkBoxNoTip.Size = new System.Drawing.Size(118, 21);
            this.m_checkBoxNoTip.TabIndex = 2;
            this.m_checkBoxNoTip.Text = "checkBoxNoTip";
            this.m_checkBoxNoTip.UseVisualStyleBackColor = false;
            // 
            // m_labelOutputMessage
            // 
            this.m_labelOutputMessage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labelOutputMessage.Location = new System.Drawing.Point(9, 30);
            this.m_labelOutputMessage.Name = "m_labelOutputMessage";
            this.m_labelOutputMessage.Size = new System.Drawing.Size(443, 39);
            this.m_labelOutputMessage.TabIndex = 1;
            this.m_labelOutputMessage.Text = "OutputMessage";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.m_labelOutputMessage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 92);
            this.panel1.TabIndex = 0;
            // 
            // _FormShowWorkspaceCloseMemoryTip
            // 
            this.AcceptButton = this.m_buttonYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonNO;
            this.ClientSize = new System.Drawing.Size(464, 143);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_checkBoxNoTip);
            this.Controls.Add(this.m_buttonNO);
            this.Controls.Add(this.m_buttonYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormShowWorkspaceCloseMemoryTip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormShowWorkspaceCloseMemoryTip";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// This is the only handler attached. It runs on Yes and stores the inverse of the
        /// checkbox, so a checked box turns the prompt off.
        /// </summary>
        private void m_buttonYes_Click(object sender, System.EventArgs e)
        {
            GlobalParameters.ShowWorkspaceClosingMemory = !this.m_checkBoxNoTip.Checked;
        }
    }
}
