/*
 * Reuses the inherited 3D layer property panel for several layers at once. It shrinks the filter
 * group to a height of 73, hides the caption label and its text box, and sets the panel to 494 by
 * 274.
 */
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _ControlMultiLayer3D : _ControlMultiLayer3DProperty
    {
        private System.ComponentModel.IContainer components;

        public _ControlMultiLayer3D()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_GroupBoxFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxFilter
            // 
            this.m_GroupBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_GroupBoxFilter.Size = new System.Drawing.Size(249, 73);
            // 
            // m_buttonDisplayFilter
            // 
            this.m_buttonDisplayFilter.Location = new System.Drawing.Point(213, 88);
            // 
            // m_textBoxDisplayFilter
            // 
            this.m_textBoxDisplayFilter.Size = new System.Drawing.Size(200, 21);
            // 
            // m_textBoxLayer3DCaption
            // 
            this.m_textBoxLayer3DCaption.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.m_textBoxLayer3DCaption.Size = new System.Drawing.Size(111, 21);
            this.m_textBoxLayer3DCaption.Visible = false;
            // 
            // m_labelLayer3DCaption
            // 
            this.m_labelLayer3DCaption.Visible = false;
            // 
            // m_comboBoxMaxVisibleHeight
            // 
            this.m_comboBoxMaxVisibleHeight.Size = new System.Drawing.Size(110, 20);
            // 
            // m_comboBoxMinVisibleHeight
            // 
            this.m_comboBoxMinVisibleHeight.Size = new System.Drawing.Size(110, 20);
            // 
            // _ControlMultiLayer3D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "_ControlMultiLayer3D";
            this.Size = new System.Drawing.Size(494, 274);
            this.m_GroupBoxFilter.ResumeLayout(false);
            this.m_GroupBoxFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
