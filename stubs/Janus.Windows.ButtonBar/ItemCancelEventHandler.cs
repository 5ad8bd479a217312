// Stand-in for Janus.Windows.ButtonBar.ItemCancelEventHandler: handles an event of an item that can be cancelled.
using System;

namespace Janus.Windows.ButtonBar
{
    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);
}
