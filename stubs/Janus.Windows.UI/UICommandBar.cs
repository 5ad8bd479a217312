// Stand-in for Janus.Windows.UI.CommandBars.UICommandBar (named where its callers look for it): a bar that paints its background in its manager's custom colour.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Janus.Windows.UI
{
    public class UICommandBar : Control
    {
        public UICommandManager CommandManager { get; set; }

        public VisualStyle VisualStyle { get; set; }

        public OfficeColorScheme OfficeColorScheme { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color baseColor = this.OfficeColorScheme == OfficeColorScheme.Custom && this.CommandManager != null && !this.CommandManager.OfficeCustomColor.IsEmpty
                ? this.CommandManager.OfficeCustomColor : SystemColors.Control;
            if (this.Width <= 0 || this.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, ControlPaint.LightLight(baseColor), baseColor, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
        }
    }
}
