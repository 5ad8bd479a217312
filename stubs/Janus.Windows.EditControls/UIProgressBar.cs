// Stand-in for Janus.Windows.EditControls.UIProgressBar: a progress bar that can show its percentage.
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{

    public class UIProgressBar : ProgressBar
    {
        private bool m_showPercentage;

        public VisualStyle VisualStyle { get; set; }

        public bool ShowPercentage
        {
            get { return m_showPercentage; }
            set
            {
                m_showPercentage = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_showPercentage && Maximum > Minimum)
            {
                string text = (100 * (Value - Minimum) / (Maximum - Minimum)) + "%";
                TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
