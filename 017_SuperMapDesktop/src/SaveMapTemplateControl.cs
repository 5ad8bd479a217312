/*
 * A WinForms user control that shows a map grid above a one-pixel separator line and four buttons.
 * Only the OK and cancel buttons are wired to click handlers, and each one re-raises the click as
 * SaveMapTemplateOK or SaveMapTemplateCancle with this control as the sender, so the host decides
 * what to do.
 */
using System;
using SuperMap.Desktop.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class SaveMapTemplateControl : UIUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridView m_mapdataGridView;
        /// <summary>
        /// Sized 1 pixel high with a dark back color, it draws a horizontal rule between the grid
        /// and the buttons.
        /// </summary>
        private PictureBox m_pictureBox;
        private UIButton m_buttonSelectAll;
        private UIButton m_buttonPrevious;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancle;

        private int m_checkBoxColumn = 0;
        private int m_mapNameColumn;
        private int m_templateNameColumn;
        private int m_outputPathColumn;
        private int m_buttonPathColumn;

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
            this.m_mapdataGridView = new System.Windows.Forms.DataGridView();
            this.m_pictureBox = new System.Windows.Forms.PictureBox();
            this.m_buttonSelectAll = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonPrevious = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancle = new SuperMap.Desktop.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_mapdataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_mapdataGridView
            // 
            this.m_mapdataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mapdataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_mapdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_mapdataGridView.Location = new System.Drawing.Point(2, 2);
            this.m_mapdataGridView.Name = "m_mapdataGridView";
            this.m_mapdataGridView.RowTemplate.Height = 23;
            this.m_mapdataGridView.Size = new System.Drawing.Size(417, 213);
            this.m_mapdataGridView.TabIndex = 0;
            // 
            // m_pictureBox
            // 
            this.m_pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pictureBox.BackColor = System.Drawing.SystemColors.ControlDark;
            this.m_pictureBox.Location = new System.Drawing.Point(2, 220);
            this.m_pictureBox.Name = "m_pictureBox";
            this.m_pictureBox.Size = new System.Drawing.Size(417, 1);
            this.m_pictureBox.TabIndex = 1;
            this.m_pictureBox.TabStop = false;
            // 
            // m_buttonSelectAll
            // 
            this.m_buttonSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonSelectAll.Location = new System.Drawing.Point(3, 225);
            this.m_buttonSelectAll.Name = "m_buttonSelectAll";
            this.m_buttonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSelectAll.TabIndex = 2;
            this.m_buttonSelectAll.Text = "SelectAll";
            this.m_buttonSelectAll.UseVisualStyleBackColor = true;
            // 
            // m_buttonPrevious
            // 
            this.m_buttonPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonPrevious.Location = new System.Drawing.Point(84, 225);
            this.m_buttonPrevious.Name = "m_buttonPrevious";
            this.m_buttonPrevious.Size = new System.Drawing.Size(75, 23);
            this.m_buttonPrevious.TabIndex = 3;
            this.m_buttonPrevious.Text = "reverse";
            this.m_buttonPrevious.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(265, 225);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(72, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "ok";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancle.Location = new System.Drawing.Point(343, 225);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(72, 23);
            this.m_buttonCancle.TabIndex = 5;
            this.m_buttonCancle.Text = "cancel";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
            // 
            // SaveMapTemplateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonPrevious);
            this.Controls.Add(this.m_buttonSelectAll);
            this.Controls.Add(this.m_pictureBox);
            this.Controls.Add(this.m_mapdataGridView);
            this.Name = "SaveMapTemplateControl";
            this.Size = new System.Drawing.Size(419, 251);
            ((System.ComponentModel.ISupportInitialize)(this.m_mapdataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        internal event EventHandler SaveMapTemplateOK;
        internal event EventHandler SaveMapTemplateCancle;

        public SaveMapTemplateControl()
        {
            InitializeComponent();
        }
 
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The event is raised only when a handler is attached; with none, the click has no
            // effect.
            if (SaveMapTemplateOK != null)
            {
                SaveMapTemplateOK(this, new System.EventArgs());
            }
        }

        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            if (SaveMapTemplateCancle != null)
            {
                SaveMapTemplateCancle(this, new System.EventArgs());
            }
        }
    }
}
