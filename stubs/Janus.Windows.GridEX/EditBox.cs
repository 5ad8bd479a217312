// Stand-in for Janus.Windows.GridEX.EditControls.EditBox: a text box of the grid's edit controls.
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace Janus.Windows.GridEX.EditControls
{

    public class EditBox : TextBox
    {
        public EditBox()
        {
            ControlStyle = new EditControlStyle();
        }

        public EditControlStyle ControlStyle { get; private set; }

        public VisualStyle VisualStyle { get; set; }

        public OfficeColorScheme OfficeColorScheme { get; set; }

        public Color OfficeCustomColor { get; set; }
    }
}
