// Stand-in for Janus.Windows.Ribbon.CommandEventArgs: names the command that an event happened to.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class CommandEventArgs : EventArgs
    {
    }
}
