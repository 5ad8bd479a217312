// Stand-in for Janus.Windows.GridEX.EditControls.EditControlStyle: the look of an edit box's button.
using Janus.Windows.GridEX;

namespace Janus.Windows.GridEX.EditControls
{

    public class EditControlStyle
    {
        public ButtonAppearance ButtonAppearance { get; set; }
    }
}
