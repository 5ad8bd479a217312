// Stand-in for Janus.Windows.ButtonBar.ButtonBarStyle: a preset look of a button bar.
namespace Janus.Windows.ButtonBar
{
    public enum ButtonBarStyle
    {
        Default
    }
}
