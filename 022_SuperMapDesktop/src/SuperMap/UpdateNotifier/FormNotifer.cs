using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UpdateNotifier
{
    /// <summary>
    /// The notice that updates were found: the products with a new update, each in its ProductUpdateControl,
    /// in a small window at the screen's lower right that fades in from transparent.
    /// </summary>
    internal class FormNotifer : Form
    {
        private Timer m_timer = new Timer();

        public FormNotifer()
        {
            this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_FindNeededUpdate;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            FlowLayoutPanel panel = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            if (VersionCheck.Instance != null)
            {
                foreach (ProductUpdate product in VersionCheck.Instance.Products)
                {
                    if (product.NewUpdate)
                    {
                        panel.Controls.Add(new ProductUpdateControl() { Product = product });
                    }
                }
            }
            this.Controls.Add(panel);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);
            m_timer.Interval = 50;
            m_timer.Tick += (sender, e) =>
            {
                this.Opacity = Math.Min(1.0, this.Opacity + 0.1);
                if (this.Opacity >= 1.0)
                {
                    m_timer.Stop();
                }
            };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
