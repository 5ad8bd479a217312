// Stand-in for Janus.Windows.ButtonBar.VisualStyle: the look of a button bar.
namespace Janus.Windows.ButtonBar
{
    public enum VisualStyle
    {
        Office2007,
        Custom
    }
}
