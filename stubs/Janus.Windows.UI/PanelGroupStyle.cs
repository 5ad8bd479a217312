// Stand-in for Janus.Windows.UI.Dock.PanelGroupStyle: how a panel group lays out its panels.
namespace Janus.Windows.UI.Dock
{
    public enum PanelGroupStyle
    {
        Tabbed,
        Horizontal,
        Vertical,
        HorizontalTiles,
        VerticalTiles,
        /// <summary>The name that part 015 uses for Tabbed.</summary>
        Tab = Tabbed
    }
}
