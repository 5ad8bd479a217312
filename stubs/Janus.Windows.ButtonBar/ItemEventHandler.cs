// Stand-in for Janus.Windows.ButtonBar.ItemEventHandler: handles an event of an item.
namespace Janus.Windows.ButtonBar
{
    public delegate void ItemEventHandler(object sender, ItemEventArgs e);
}
