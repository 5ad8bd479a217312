// Stand-in for Janus.Windows.EditControls.ComboStyle: whether a combo box's text can be typed or only picked from the list.
namespace Janus.Windows.EditControls
{
    public enum ComboStyle
    {
        DropDown,
        DropDownList
    }
}
