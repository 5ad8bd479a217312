// Stand-in for Janus.Windows.Ribbon.TabEventHandler: handles an event of a tab.
namespace Janus.Windows.Ribbon
{
    public delegate void TabEventHandler(object sender, TabEventArgs e);
}
