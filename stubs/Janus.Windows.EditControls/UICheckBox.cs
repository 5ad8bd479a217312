// Stand-in for Janus.Windows.EditControls.UICheckBox: a check box.
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{

    public class UICheckBox : CheckBox
    {
        public VisualStyle VisualStyle { get; set; }

        public OfficeColorScheme OfficeColorScheme { get; set; }

        public Color OfficeCustomColor { get; set; }

        public bool ShowFocusRectangle { get; set; }
    }
}
