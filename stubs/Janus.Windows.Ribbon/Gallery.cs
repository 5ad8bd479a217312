// Stand-in for Janus.Windows.Ribbon.Gallery: a ribbon gallery: a drop-down showing its items, keeping the one picked as its selected item.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{

    public class Gallery : DropDownCommand
    {
        private GalleryItem m_selectedItem;

        public Gallery()
        {
            GalleryItems = new GalleryItemCollection(this);
        }

        public event EventHandler SelectedItemChanged;

        public GalleryItemCollection GalleryItems { get; private set; }

        public Size ImageSize { get; set; }

        public ContentAlignment ItemsImageAlignment { get; set; }

        public ContentAlignment ItemsTextAlignment { get; set; }

        public TextImageRelation ItemsTextImageRelation { get; set; }

        public CommandStyle ItemsStyle { get; set; }

        public int ItemsWidth { get; set; }

        public int MaxGalleryColumns { get; set; }

        public int MinGalleryColumns { get; set; }

        public int MaxGalleryRows { get; set; }

        public bool AllowDropDownResize { get; set; }

        public GalleryItem SelectedItem
        {
            get { return m_selectedItem; }
            set
            {
                if (m_selectedItem == value)
                {
                    return;
                }
                m_selectedItem = value;
                if (SelectedItemChanged != null)
                {
                    SelectedItemChanged(this, EventArgs.Empty);
                }
            }
        }

        internal void Item_Click(object sender, CommandEventArgs e)
        {
            SelectedItem = e.Command as GalleryItem;
        }
    }
}
