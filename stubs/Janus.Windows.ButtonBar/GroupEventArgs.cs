// Stand-in for Janus.Windows.ButtonBar.GroupEventArgs: names the group that an event happened to.
using System;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public class GroupEventArgs : EventArgs
    {
    }
}
