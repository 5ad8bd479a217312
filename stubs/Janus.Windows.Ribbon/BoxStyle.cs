// Stand-in for Janus.Windows.Ribbon.BoxStyle: how a command box lays out its commands.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public enum BoxStyle
    {
    }
}
