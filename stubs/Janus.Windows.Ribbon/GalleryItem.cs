// Stand-in for Janus.Windows.Ribbon.GalleryItem: one item of a ribbon gallery.
namespace Janus.Windows.Ribbon
{
    public class GalleryItem : CommandBase
    {
        public GalleryItemType ItemType { get; set; }
    }
}
