// Stand-in for Janus.Windows.UI.Dock.TabDisplayMode: which tab of an auto-hidden group shows.
namespace Janus.Windows.UI.Dock
{
    public enum TabDisplayMode
    {
        ActiveTabOtherwiseFirstInGroup
    }
}
