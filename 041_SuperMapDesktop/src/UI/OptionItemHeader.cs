/*
 * Defines a user control that is filled entirely by one docked button, which keeps the text and
 * colour set in InitializeComponent.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SuperMap.Desktop.Properties;



namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 设置选项数的节点
    /// </summary>
    internal class OptionItemHeader : UIUserControl
    {
        private UIButton button1;



        private void InitializeComponent()
        {
            this.button1 = new UIButton();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Desktop;
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(525, 58);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // OptionItemHeader
            // 
            this.AutoSize = true;
            this.Controls.Add(this.button1);
            this.Name = "OptionItemHeader";
            this.Size = new System.Drawing.Size(525, 58);
            this.ResumeLayout(false);

        }

        public OptionItemHeader()
        {
            InitializeComponent();
        }
    }
}
