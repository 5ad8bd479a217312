// Stand-in for Janus.Windows.ButtonBar.ItemEventArgs: names the item that an event happened to.
using System;

namespace Janus.Windows.ButtonBar
{

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(ButtonBarItem item)
        {
            Item = item;
        }

        public ButtonBarItem Item { get; private set; }
    }
}
