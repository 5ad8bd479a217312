// Stand-in for Janus.Windows.Ribbon.SeparatorCommand: a separator between ribbon commands.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class SeparatorCommand : CommandBase
    {
    }
}
