// Stand-in for Janus.Windows.ButtonBar.ButtonBarBorderStyle: the border a button bar draws.
namespace Janus.Windows.ButtonBar
{
    public enum ButtonBarBorderStyle
    {
        Flat
    }
}
