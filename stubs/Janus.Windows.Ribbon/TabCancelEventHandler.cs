// Stand-in for Janus.Windows.Ribbon.TabCancelEventHandler: handles a tab about to be selected.
namespace Janus.Windows.Ribbon
{
    public delegate void TabCancelEventHandler(object sender, TabCancelEventArgs e);
}
