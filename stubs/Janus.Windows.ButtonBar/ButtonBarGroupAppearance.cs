// Stand-in for Janus.Windows.ButtonBar.ButtonBarGroupAppearance: how a button bar draws its groups.
namespace Janus.Windows.ButtonBar
{
    public enum ButtonBarGroupAppearance
    {
        Flat
    }
}
