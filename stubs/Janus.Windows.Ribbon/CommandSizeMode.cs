// Stand-in for Janus.Windows.Ribbon.CommandSizeMode: the size a command takes in its group.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public enum CommandSizeMode
    {
    }
}
