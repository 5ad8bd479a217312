// Stand-in for Janus.Windows.Ribbon.TabCancelEventArgs: names the tab of an event that can be cancelled.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class TabCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
    }
}
