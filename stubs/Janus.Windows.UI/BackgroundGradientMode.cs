// Stand-in for Janus.Windows.UI.BackgroundGradientMode: the direction of a format style's background gradient.
namespace Janus.Windows.UI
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
