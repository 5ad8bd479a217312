// Stand-in for Janus.Windows.ButtonBar.GroupCancelEventHandler: handles an event of a group that can be cancelled.
using System;

namespace Janus.Windows.ButtonBar
{
    public delegate void GroupCancelEventHandler(object sender, GroupCancelEventArgs e);
}
