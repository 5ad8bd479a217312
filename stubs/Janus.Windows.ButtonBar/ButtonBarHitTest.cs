// Stand-in for Janus.Windows.ButtonBar.ButtonBarHitTest: what part of a button bar lies under a point.
namespace Janus.Windows.ButtonBar
{
    public enum ButtonBarHitTest
    {
        Nowhere,
        Group,
        Item
    }
}
