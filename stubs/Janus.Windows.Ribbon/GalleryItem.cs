// Stand-in for Janus.Windows.Ribbon.GalleryItem: one item of a ribbon gallery.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class GalleryItem
    {
    }
}
