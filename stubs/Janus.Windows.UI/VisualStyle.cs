// Stand-in for Janus.Windows.UI.VisualStyle: the look that an edit, tab or progress control draws with.
namespace Janus.Windows.UI
{
    public enum VisualStyle
    {
        Standard,
        Office2003,
        Office2007,
        Office2010,
        VisualStudio2005
    }
}
