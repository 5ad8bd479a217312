// Stand-in for Janus.Windows.Ribbon.CommandCancelEventArgs: names the command of an event that can be cancelled.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class CommandCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
    }
}
