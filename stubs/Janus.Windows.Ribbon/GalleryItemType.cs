// Stand-in for Janus.Windows.Ribbon.GalleryItemType: what a gallery item is: an item, a heading, a command.
namespace Janus.Windows.Ribbon
{
    public enum GalleryItemType
    {
        Item,
        Image,
        Text,
        Header,
        Group,
        Command
    }
}
