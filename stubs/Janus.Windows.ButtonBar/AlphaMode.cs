// Stand-in for Janus.Windows.ButtonBar.AlphaMode: whether a button bar's colours are drawn with their alpha.
namespace Janus.Windows.ButtonBar
{
    public enum AlphaMode
    {
        Opaque,
        UseAlpha
    }
}
