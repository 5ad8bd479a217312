// Stand-in for Janus.Windows.Ribbon.VisualStyle: the look of a ribbon.
namespace Janus.Windows.Ribbon
{
    public enum VisualStyle
    {
        Office2007,
        Office2010
    }
}
