// Stand-in for Janus.Windows.Ribbon.GalleryItemCollection: the items of a ribbon gallery.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class GalleryItemCollection
    {
    }
}
