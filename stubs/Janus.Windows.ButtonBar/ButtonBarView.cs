// Stand-in for Janus.Windows.ButtonBar.ButtonBarView: whether a group shows its items small or large.
namespace Janus.Windows.ButtonBar
{
    public enum ButtonBarView
    {
        Small,
        Large
    }
}
