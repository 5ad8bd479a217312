// Stand-in for Janus.Windows.Ribbon.Ribbon: a ribbon showing its tabs, their groups and their commands, raising the commands' events.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class Ribbon : Control
    {
    }
}
