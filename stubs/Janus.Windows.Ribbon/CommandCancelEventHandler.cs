// Stand-in for Janus.Windows.Ribbon.CommandCancelEventHandler: handles an event of a command that a handler can cancel.
namespace Janus.Windows.Ribbon
{
    public delegate void CommandCancelEventHandler(object sender, CommandCancelEventArgs e);
}
