// Stand-in for Janus.Windows.Ribbon.CommandCancelEventArgs: names the command of an event that a handler can cancel.
using System.ComponentModel;

namespace Janus.Windows.Ribbon
{

    public class CommandCancelEventArgs : CancelEventArgs
    {
        public CommandCancelEventArgs(CommandBase command)
        {
            Command = command;
        }

        public CommandBase Command { get; private set; }
    }
}
