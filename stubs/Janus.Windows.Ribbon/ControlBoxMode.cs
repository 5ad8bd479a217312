// Stand-in for Janus.Windows.Ribbon.ControlBoxMode: which menus a ribbon's control box shows.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public enum ControlBoxMode
    {
    }
}
