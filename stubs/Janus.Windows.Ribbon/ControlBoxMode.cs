// Stand-in for Janus.Windows.Ribbon.ControlBoxMode: which menus a ribbon's control box shows.
namespace Janus.Windows.Ribbon
{
    public enum ControlBoxMode
    {
        SystemMenuOnly,
        TextMenuAndSystemMenu,
        RightMost,
        TopLeftRightMost
    }
}
