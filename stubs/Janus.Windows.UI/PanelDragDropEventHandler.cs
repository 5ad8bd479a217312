// Stand-in for Janus.Windows.UI.Dock.PanelDragDropEventHandler: handles a panel dropped after a drag.
namespace Janus.Windows.UI.Dock
{
    public delegate void PanelDragDropEventHandler(object sender, PanelDragDropEventArgs e);
}
