// Stand-in for Janus.Windows.Ribbon.BoxStyle: how a command box lays out its commands.
namespace Janus.Windows.Ribbon
{
    public enum BoxStyle
    {
        Horizontal,
        Vertical,
        RightToLeft,
        TopToBottom
    }
}
