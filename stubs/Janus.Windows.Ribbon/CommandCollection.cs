// Stand-in for Janus.Windows.Ribbon.CommandCollection: the commands of a group, box, drop-down or menu.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class CommandCollection
    {
    }
}
