// Stand-in for Janus.Windows.Ribbon.DropDownButtonStyle: whether a drop-down's button runs a command or only drops down.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public enum DropDownButtonStyle
    {
    }
}
