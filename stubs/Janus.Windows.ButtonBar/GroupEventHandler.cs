// Stand-in for Janus.Windows.ButtonBar.GroupEventHandler: handles an event of a group.
namespace Janus.Windows.ButtonBar
{
    public delegate void GroupEventHandler(object sender, GroupEventArgs e);
}
