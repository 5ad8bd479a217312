// Stand-in for Janus.Windows.ButtonBar.ItemEventHandler: handles an event of an item.
using System;

namespace Janus.Windows.ButtonBar
{
    public delegate void ItemEventHandler(object sender, ItemEventArgs e);
}
