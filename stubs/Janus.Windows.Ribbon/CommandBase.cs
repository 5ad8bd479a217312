// Stand-in for Janus.Windows.Ribbon.CommandBase: a command of a ribbon: button, label, box, gallery and the rest.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class CommandBase
    {
    }
}
