// Stand-in for Janus.Windows.Ribbon.CommandCancelEventHandler: handles an event of a command that can be cancelled.
using System;

namespace Janus.Windows.Ribbon
{
    public delegate void CommandCancelEventHandler(object sender, CommandCancelEventArgs e);
}
