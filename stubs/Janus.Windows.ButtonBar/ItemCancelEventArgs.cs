// Stand-in for Janus.Windows.ButtonBar.ItemCancelEventArgs: names the item of an event that can be cancelled.
using System;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public class ItemCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
    }
}
