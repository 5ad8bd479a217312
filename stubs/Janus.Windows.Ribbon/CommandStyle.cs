// Stand-in for Janus.Windows.Ribbon.CommandStyle: whether a command shows its image, its text or both.
namespace Janus.Windows.Ribbon
{
    public enum CommandStyle
    {
        Image,
        Text,
        ImageAndText,
        TextImage,
        ImageOnly,
        TextOnly
    }
}
