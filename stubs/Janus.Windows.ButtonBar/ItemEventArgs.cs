// Stand-in for Janus.Windows.ButtonBar.ItemEventArgs: names the item that an event happened to.
using System;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public class ItemEventArgs : EventArgs
    {
    }
}
