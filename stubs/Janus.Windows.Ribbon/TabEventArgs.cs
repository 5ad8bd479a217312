// Stand-in for Janus.Windows.Ribbon.TabEventArgs: names the tab that an event happened to.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class TabEventArgs : EventArgs
    {
    }
}
