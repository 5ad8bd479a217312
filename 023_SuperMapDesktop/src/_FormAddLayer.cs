/*
 * Borderless, top-most splash window, centred on screen, that shows a background image, a progress
 * image and a one-line message while layers are added to a 3D window. Callers change the text
 * through Message, and on load the text is set to the scene-initialising resource string.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using RealspaceViewProperties = SuperMap.Desktop.Properties.RealspaceViewResources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 添加数据集至三维窗口的时候出现的窗口。
    /// </summary>
	public class _FormAddLayer : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox m_pictureBox;
        private SuperMap.Desktop.UI.UILabel m_labelAddLayerMessage;
        private System.Windows.Forms.PictureBox m_pictureBoxProcess;

		/// <summary>
		/// 构造函数
		/// </summary>
        public _FormAddLayer()
        {
            this.InitializeComponent();
        }

		/// <summary>
		/// 正在添加的图层的信息
		/// </summary>
        public string Message
        {
            set
            {
                this.m_labelAddLayerMessage.Text = value;
                // Refresh repaints at once, so the new text appears even while the caller keeps
                // the UI thread busy.
                this.Refresh();
            }
        }

        private void _FormAddLayer_Load(object sender, EventArgs e)
        {
            // Resource failures are swallowed, so a missing string does not stop the window from
            // loading.
            try
            {
                this.InitializeResources();
            }
            catch
            {
            }
        }

        private void InitializeResources()
        {
            try
            {
                this.Message = RealspaceViewProperties.String_FormScene_Init;
            }
            catch
            {
            }
        }

        #region 自动生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_pictureBox = new System.Windows.Forms.PictureBox();
            this.m_labelAddLayerMessage = new SuperMap.Desktop.UI.UILabel();
            this.m_pictureBoxProcess = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxProcess)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pictureBox
            // 
            this.m_pictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pictureBox.Image = SuperMap.Desktop.Properties.RealspaceViewResources.Image_FormScene;
            this.m_pictureBox.Location = new System.Drawing.Point(0, 0);
            this.m_pictureBox.Name = "m_pictureBox";
            this.m_pictureBox.Size = new System.Drawing.Size(442, 260);
            this.m_pictureBox.TabIndex = 0;
            this.m_pictureBox.TabStop = false;
            this.m_pictureBox.Visible = false;
            // 
            // m_labelAddLayerMessage
            // 
            this.m_labelAddLayerMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelAddLayerMessage.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAddLayerMessage.ForeColor = System.Drawing.SystemColors.Control;
            this.m_labelAddLayerMessage.Location = new System.Drawing.Point(12, 229);
            this.m_labelAddLayerMessage.Name = "m_labelAddLayerMessage";
            this.m_labelAddLayerMessage.Size = new System.Drawing.Size(418, 31);
            this.m_labelAddLayerMessage.TabIndex = 1;
            this.m_labelAddLayerMessage.Text = "AddLayerMessage";
            // 
            // m_pictureBoxProcess
            // 
            this.m_pictureBoxProcess.BackColor = System.Drawing.Color.Transparent;
            this.m_pictureBoxProcess.Image = SuperMap.Desktop.Properties.RealspaceViewResources.Image_AddLayerProcess;
            this.m_pictureBoxProcess.Location = new System.Drawing.Point(96, 193);
            this.m_pictureBoxProcess.Name = "m_pictureBoxProcess";
            this.m_pictureBoxProcess.Size = new System.Drawing.Size(250, 20);
            this.m_pictureBoxProcess.TabIndex = 2;
            this.m_pictureBoxProcess.TabStop = false;
            // 
            // _FormAddLayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = SuperMap.Desktop.Properties.RealspaceViewResources.Image_FormScene;
            this.ClientSize = new System.Drawing.Size(442, 260);
            this.Controls.Add(this.m_pictureBoxProcess);
            this.Controls.Add(this.m_labelAddLayerMessage);
            this.Controls.Add(this.m_pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "_FormAddLayer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormAddLayer";
            this.TopMost = true;
            this.Load += new System.EventHandler(this._FormAddLayer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxProcess)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }

}
