// Stand-in for Janus.Windows.ButtonBar.ButtonBarDragStyle: how a drag over a button bar is shown.
namespace Janus.Windows.ButtonBar
{
    public enum ButtonBarDragStyle
    {
        DropLine
    }
}
