// Stand-in for Janus.Windows.UI.UIFormatStyle: the colours, gradient and font that a part of a panel draws with.
using System.Drawing;

namespace Janus.Windows.UI
{

    public class UIFormatStyle
    {
        public UIFormatStyle()
        {
            Alpha = 255;
        }

        public int Alpha { get; set; }

        public Color BackColor { get; set; }

        public AlphaMode BackColorAlphaMode { get; set; }

        public Color BackColorGradient { get; set; }

        public BackgroundGradientMode BackgroundGradientMode { get; set; }

        public Image BackgroundImage { get; set; }

        public BackgroundImageDrawMode BackgroundImageDrawMode { get; set; }

        public float Blend { get; set; }

        public float BlendGradient { get; set; }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public AlphaMode ForeColorAlphaMode { get; set; }

        /// <summary>
        /// The back colour as it is drawn: with the style's alpha when the alpha is used.
        /// </summary>
        internal Color EffectiveBackColor
        {
            get { return BackColorAlphaMode == AlphaMode.UseAlpha && !BackColor.IsEmpty ? Color.FromArgb(Alpha, BackColor) : BackColor; }
        }
    }
}
