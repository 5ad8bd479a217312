// Stand-in for Janus.Windows.Ribbon.GalleryItemType: whether a gallery item is an item or a text heading.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public enum GalleryItemType
    {
    }
}
