// Stand-in for Janus.Windows.GridEX.ButtonAppearance: how an edit box draws its button.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum ButtonAppearance
    {
    }
}
