// Stand-in for Janus.Windows.Ribbon.CommandSizeMode: the size that a command takes in its group.
namespace Janus.Windows.Ribbon
{
    public enum CommandSizeMode
    {
        SmallIcon,
        LargeIcon,
        Large,
        Capsule,
        Popup
    }
}
