// Stand-in for Janus.Windows.GridEX.EditControls.EditBox: a text box.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    public class EditBox : TextBox
    {
    }
}
