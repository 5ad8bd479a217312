// Stand-in for Janus.Windows.ButtonBar.ItemCancelEventArgs: names the item about to be selected, which a handler can cancel.
using System.ComponentModel;

namespace Janus.Windows.ButtonBar
{

    public class ItemCancelEventArgs : CancelEventArgs
    {
        public ItemCancelEventArgs(ButtonBarItem item)
        {
            Item = item;
        }

        public ButtonBarItem Item { get; private set; }
    }
}
