// Stand-in for Janus.Windows.Ribbon.BackstageMenu: the start menu of a ribbon.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class BackstageMenu
    {
    }
}
