// Stand-in for Janus.Windows.Ribbon.DropDownButtonStyle: whether a drop-down's button runs its command or only drops its list down.
namespace Janus.Windows.Ribbon
{
    public enum DropDownButtonStyle
    {
        DropDown,
        DropDownButton,
        AutoPopup
    }
}
