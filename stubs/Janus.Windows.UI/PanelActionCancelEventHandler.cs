// Stand-in for Janus.Windows.UI.Dock.PanelActionCancelEventHandler: handles an action about to be done to a panel.
namespace Janus.Windows.UI.Dock
{
    public delegate void PanelActionCancelEventHandler(object sender, PanelActionCancelEventArgs e);
}
