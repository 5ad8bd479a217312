using System;

namespace SuperMap.Desktop.UI
{
    public partial class UINumericUpDown:UIUserControl
    {
        private System.ComponentModel.IContainer components;
        private _NumericUpDown m_numrericUpDown;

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

        private void InitializeComponent()
        {
            this.m_numrericUpDown = new _NumericUpDown();
            this.SuspendLayout();
            // 
            // m_numrericUpDown
            // 
            this.m_numrericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numrericUpDown.Location = new System.Drawing.Point(0, 0);
            this.m_numrericUpDown.Maximum = 100;
            this.m_numrericUpDown.Minimum = 0;
            this.m_numrericUpDown.Name = "m_numrericUpDown";
            this.m_numrericUpDown.Size = new System.Drawing.Size(100, 21);
            this.m_numrericUpDown.TabIndex = 0;
            this.m_numrericUpDown.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // UINumrericUpDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_numrericUpDown);
            this.Name = "UINumrericUpDown";
            this.Size = new System.Drawing.Size(101, 22);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void m_numrericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }            
        }
    }
}
