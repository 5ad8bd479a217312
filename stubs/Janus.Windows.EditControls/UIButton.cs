// Stand-in for Janus.Windows.EditControls.UIButton: a button.
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{

    public class UIButton : Button
    {
        public VisualStyle VisualStyle { get; set; }

        public OfficeColorScheme OfficeColorScheme { get; set; }

        public Color OfficeCustomColor { get; set; }

        public bool UseThemes { get; set; }

        public ImageHorizontalAlignment ImageHorizontalAlignment
        {
            get { return ImageAlign == ContentAlignment.MiddleLeft ? ImageHorizontalAlignment.Near : ImageAlign == ContentAlignment.MiddleRight ? ImageHorizontalAlignment.Far : ImageHorizontalAlignment.Center; }
            set { ImageAlign = value == ImageHorizontalAlignment.Near ? ContentAlignment.MiddleLeft : value == ImageHorizontalAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter; }
        }
    }
}
