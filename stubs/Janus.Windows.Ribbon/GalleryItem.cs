// Stand-in for Janus.Windows.Ribbon.GalleryItem: one item of a ribbon gallery.
namespace Janus.Windows.Ribbon
{
    public class GalleryItem : CommandBase
    {
        public GalleryItem()
    {
    }

    public GalleryItem(string text)
    {
        Text = text;
    }

    public GalleryItem(string key, string text, System.Drawing.Image image)
    {
        Key = key;
        Text = text;
        Image = image;
    }

    public GalleryItemType ItemType { get; set; }
    }
}
