// Stand-in for Janus.Windows.ButtonBar.GroupCancelEventHandler: handles a group about to be selected.
namespace Janus.Windows.ButtonBar
{
    public delegate void GroupCancelEventHandler(object sender, GroupCancelEventArgs e);
}
