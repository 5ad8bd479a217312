// Stand-in for Janus.Windows.ButtonBar.DragMode: how the items of a button bar can be dragged.
namespace Janus.Windows.ButtonBar
{
    public enum DragMode
    {
        Manual,
        Automatic,
        AutomaticNoMove,
        MoveInSameGroup
    }
}
