// Stand-in for Janus.Windows.Ribbon.GalleryItemCollection: the items of a ribbon gallery.
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.Ribbon
{

    public class GalleryItemCollection : IEnumerable
    {
        private readonly List<GalleryItem> m_items = new List<GalleryItem>();
        private readonly Gallery m_gallery;

        internal GalleryItemCollection(Gallery gallery)
        {
            m_gallery = gallery;
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        public GalleryItem this[int index]
        {
            get { return m_items[index]; }
        }

        public void Add(GalleryItem item)
        {
            Insert(m_items.Count, item);
        }

        public void Insert(int index, GalleryItem item)
        {
            m_items.Insert(index, item);
            item.Owner = m_gallery;
            item.Click += m_gallery.Item_Click;
        }

        public bool Contains(GalleryItem item)
        {
            return m_items.Contains(item);
        }

        public int IndexOf(GalleryItem item)
        {
            return m_items.IndexOf(item);
        }

        public void Remove(GalleryItem item)
        {
            if (m_items.Remove(item))
            {
                item.Owner = null;
                item.Click -= m_gallery.Item_Click;
            }
        }

        public void RemoveAt(int index)
        {
            Remove(m_items[index]);
        }

        public void Clear()
        {
            while (m_items.Count > 0)
            {
                RemoveAt(m_items.Count - 1);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }
    }
}
