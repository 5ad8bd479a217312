// Stand-in for Janus.Windows.UI.Dock.MdiGroupOrientation: whether MDI tab groups stand side by side or one above the other.
namespace Janus.Windows.UI.Dock
{
    public enum MdiGroupOrientation
    {
        Horizontal,
        Vertical
    }
}
