// Stand-in for Janus.Windows.GridEX.VisualStyle: the look of a grid or of its edit controls.
namespace Janus.Windows.GridEX
{
    public enum VisualStyle
    {
        Standard,
        Office2003,
        JustifyEdit,
        Office2007
    }
}
