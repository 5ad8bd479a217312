// Stand-in for Janus.Windows.EditControls.UIGroupBox: a group box that fills itself with its format style's colours and draws its frame.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;

namespace Janus.Windows.EditControls
{

    public class UIGroupBox : Control
    {
        public UIGroupBox()
        {
            FormatStyle = new UIFormatStyle();
            FrameStyle = FrameStyle.Frame;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public bool UseThemes { get; set; }

        public BackgroundStyle BackgroundStyle { get; set; }

        public FrameStyle FrameStyle { get; set; }

        public PanelVisualStyle VisualStyle { get; set; }

        public OfficeColorScheme OfficeColorScheme { get; set; }

        public Color OfficeCustomColor { get; set; }

        public Color BorderColor { get; set; }

        public UIFormatStyle FormatStyle { get; private set; }

        /// <summary>
        /// Fills with the format style's colours (as a gradient when it has one), else with the custom
        /// colour when themes are used, else with the back colour; then draws the frame.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            Color back = !FormatStyle.BackColor.IsEmpty ? (FormatStyle.BackColorAlphaMode == AlphaMode.UseAlpha ? Color.FromArgb(FormatStyle.Alpha, FormatStyle.BackColor) : FormatStyle.BackColor) : UseThemes && !OfficeCustomColor.IsEmpty ? OfficeCustomColor : BackColor;
            if (!FormatStyle.BackColorGradient.IsEmpty)
            {
                LinearGradientMode mode = FormatStyle.BackgroundGradientMode == BackgroundGradientMode.Vertical ? LinearGradientMode.Vertical : LinearGradientMode.BackwardDiagonal;
                using (LinearGradientBrush brush = new LinearGradientBrush(r, back, FormatStyle.BackColorGradient, mode))
                {
                    e.Graphics.FillRectangle(brush, r);
                }
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(back))
                {
                    e.Graphics.FillRectangle(brush, r);
                }
            }
            if (FormatStyle.BackgroundImage != null)
            {
                e.Graphics.DrawImage(FormatStyle.BackgroundImage, r);
            }
            if (FrameStyle != FrameStyle.None && BorderColor.A > 0)
            {
                using (Pen pen = new Pen(BorderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, r.Width - 1, r.Height - 1);
                }
            }
        }
    }
}
