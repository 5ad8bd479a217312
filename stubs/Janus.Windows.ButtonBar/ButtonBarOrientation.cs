// Stand-in for Janus.Windows.ButtonBar.ButtonBarOrientation: whether a button bar lays its items out downwards or across.
namespace Janus.Windows.ButtonBar
{
    public enum ButtonBarOrientation
    {
        Vertical
    }
}
