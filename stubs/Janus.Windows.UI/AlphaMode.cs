// Stand-in for Janus.Windows.UI.AlphaMode: whether a format style's colours are drawn with their alpha.
namespace Janus.Windows.UI
{
    public enum AlphaMode
    {
        Opaque,
        UseAlpha
    }
}
