// Stand-in for Janus.Windows.UI.BackgroundImageDrawMode: how a format style draws its background image.
namespace Janus.Windows.UI
{
    public enum BackgroundImageDrawMode
    {
        None = 1,
        Tile = 2,
        Center = 3,
        Stretch = 4
    }
}
