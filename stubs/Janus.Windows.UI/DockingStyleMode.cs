// Stand-in for Janus.Windows.UI.Dock.DockingStyleMode: how MDI tabs can be docked.
namespace Janus.Windows.UI.Dock
{
    public enum DockingStyleMode
    {
        FullDocking
    }
}
