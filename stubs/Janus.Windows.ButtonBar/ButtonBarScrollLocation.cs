// Stand-in for Janus.Windows.ButtonBar.ButtonBarScrollLocation: where a button bar shows its scroll buttons.
namespace Janus.Windows.ButtonBar
{
    public enum ButtonBarScrollLocation
    {
        ItemsLevel
    }
}
