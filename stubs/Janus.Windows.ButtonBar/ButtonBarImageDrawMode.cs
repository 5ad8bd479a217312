// Stand-in for Janus.Windows.ButtonBar.ButtonBarImageDrawMode: how a button bar draws its background image.
namespace Janus.Windows.ButtonBar
{
    public enum ButtonBarImageDrawMode
    {
        Stretch
    }
}
