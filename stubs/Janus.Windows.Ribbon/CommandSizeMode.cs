// Stand-in for Janus.Windows.Ribbon.CommandSizeMode: the size that a command takes in its group.
// Numbered so that the desktop's SizeStyle (Default 0, Large 1, Small 2, Middle 3) cast to it gives the same size.
namespace Janus.Windows.Ribbon
{
    public enum CommandSizeMode
    {
        LargeIcon = 1,
        SmallIcon = 2,
        Capsule = 3,
        Large = 4,
        Popup = 5
    }
}
