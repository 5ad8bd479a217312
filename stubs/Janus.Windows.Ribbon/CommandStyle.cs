// Stand-in for Janus.Windows.Ribbon.CommandStyle: whether a command shows its image, its text or both.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public enum CommandStyle
    {
    }
}
