// Stand-in for Janus.Windows.Ribbon.CommandEventHandler: handles an event of a command.
namespace Janus.Windows.Ribbon
{
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);
}
