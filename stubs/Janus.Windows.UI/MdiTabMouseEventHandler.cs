// Stand-in for Janus.Windows.UI.Dock.MdiTabMouseEventHandler: handles a mouse event on an MDI child tab.
namespace Janus.Windows.UI.Dock
{
    public delegate void MdiTabMouseEventHandler(object sender, MdiTabMouseEventArgs e);
}
