// Stand-in for Janus.Windows.UI.Dock.PanelVisualStyle: the look of docked panels and group boxes.
namespace Janus.Windows.UI.Dock
{
    public enum PanelVisualStyle
    {
        Office2007,
        Office2010,
        OfficeFlat
    }
}
