// Stand-in for Janus.Windows.UI.Dock.PanelActionEventHandler: handles an action done to a panel.
namespace Janus.Windows.UI.Dock
{
    public delegate void PanelActionEventHandler(object sender, PanelActionEventArgs e);
}
