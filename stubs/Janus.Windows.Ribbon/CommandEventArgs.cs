// Stand-in for Janus.Windows.Ribbon.CommandEventArgs: names the command that an event happened to.
using System;

namespace Janus.Windows.Ribbon
{

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(CommandBase command)
        {
            Command = command;
        }

        public CommandBase Command { get; private set; }
    }
}
