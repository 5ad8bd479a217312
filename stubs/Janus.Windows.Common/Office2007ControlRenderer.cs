// Stand-in for Janus.Windows.Common.Office2007ControlRenderer: paints check boxes in the shades of a
// base colour.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Common
{
    public class Office2007ControlRenderer
    {
        private readonly Office2010ControlRenderer m_colors;

        public Office2007ControlRenderer(Color baseColor)
        {
            m_colors = new Office2010ControlRenderer(baseColor);
        }

        public void PaintCheckBox(Graphics g, Rectangle rect, CheckState checkState, bool hot, bool pressed, bool disabled)
        {
            m_colors.PaintCheckBox(g, rect, checkState, hot, pressed, disabled);
        }
    }
}
