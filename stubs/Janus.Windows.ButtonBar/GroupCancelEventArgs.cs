// Stand-in for Janus.Windows.ButtonBar.GroupCancelEventArgs: names the group of an event that can be cancelled.
using System;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public class GroupCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
    }
}
