// Stand-in for Janus.Windows.ButtonBar.ItemCancelEventHandler: handles an item about to be selected.
namespace Janus.Windows.ButtonBar
{
    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);
}
