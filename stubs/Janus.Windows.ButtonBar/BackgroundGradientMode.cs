// Stand-in for Janus.Windows.ButtonBar.BackgroundGradientMode: the direction of a format style's background gradient.
namespace Janus.Windows.ButtonBar
{
    public enum BackgroundGradientMode
    {
        Solid = 1,
        Vertical = 2,
        Horizontal = 3,
        Diagonal = 4,
        DiagonalBackwards = 5
    }
}
