// Stand-in for Janus.Windows.ButtonBar.ButtonBarItemAppearance: how a button bar draws its items.
namespace Janus.Windows.ButtonBar
{
    public enum ButtonBarItemAppearance
    {
        Flat
    }
}
