// Stand-in for Janus.Windows.UI.Dock.MdiTabEventHandler: handles an event of an MDI child tab.
namespace Janus.Windows.UI.Dock
{
    public delegate void MdiTabEventHandler(object sender, MdiTabEventArgs e);
}
